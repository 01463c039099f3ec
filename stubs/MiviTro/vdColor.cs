// Plain stand-in for the MiviTro CAD library (MiviTro.Professional.vdObjects): colours and the 256-entry colour-index palette.
using System;
using System.Drawing;

namespace MiviTro.Professional.vdObjects
{
    /// <summary>
    /// The colour-index palette of a CAD drawing: 1-9 fixed colours, 10-249 a wheel of 24 hues
    /// (15 degrees apart) in five shades each, full and pale, and 250-255 greys. Index 0 and 7 are
    /// drawn in the colour that stands out from the background.
    /// </summary>
    public partial class vdPalette
    {
        Color[] mColors = new Color[256];

        public vdPalette()
        {
            Color[] xFixed = { Color.FromArgb(0, 0, 0), Color.FromArgb(255, 0, 0), Color.FromArgb(255, 255, 0),
                Color.FromArgb(0, 255, 0), Color.FromArgb(0, 255, 255), Color.FromArgb(0, 0, 255),
                Color.FromArgb(255, 0, 255), Color.FromArgb(255, 255, 255), Color.FromArgb(128, 128, 128),
                Color.FromArgb(192, 192, 192) };
            for (int i = 0; i < 10; i++) mColors[i] = xFixed[i];

            // Shade levels of the wheel: value (brightness) of pairs 0-1, 2-3, 4-5, 6-7, 8-9.
            int[] xValues = { 255, 165, 127, 76, 38 };
            for (int i = 10; i < 250; i++)
            {
                double xHue = (i / 10 - 1) * 15.0;
                double xSat = (i % 2 == 0) ? 1.0 : 0.5;
                mColors[i] = FromHsv(xHue, xSat, xValues[(i % 10) / 2]);
            }

            int[] xGreys = { 51, 80, 105, 130, 190, 255 };
            for (int i = 0; i < 6; i++) mColors[250 + i] = Color.FromArgb(xGreys[i], xGreys[i], xGreys[i]);
        }

        static Color FromHsv(double hue, double sat, double value)
        {
            double xMin = value * (1 - sat);
            double xSeg = hue / 60.0; int xSector = (int)Math.Floor(xSeg) % 6; double xFrac = xSeg - Math.Floor(xSeg);
            double xUp = xMin + (value - xMin) * xFrac, xDown = value - (value - xMin) * xFrac;
            double r, g, b;
            switch (xSector)
            {
                case 0: r = value; g = xUp; b = xMin; break;
                case 1: r = xDown; g = value; b = xMin; break;
                case 2: r = xMin; g = value; b = xUp; break;
                case 3: r = xMin; g = xDown; b = value; break;
                case 4: r = xUp; g = xMin; b = value; break;
                default: r = value; g = xMin; b = xDown; break;
            }
            return Color.FromArgb((int)r, (int)g, (int)b);
        }

        /// <summary>The background colour of the drawing.</summary>
        public Color Background { get; set; } = Color.Black;

        public int Count { get { return mColors.Length; } }

        public Color this[int index]
        {
            get { return mColors[index]; }
            set { mColors[index] = value; }
        }

        /// <summary>Black or white, whichever stands out from the background.</summary>
        internal Color Contrast
        {
            get { return (Background.R * 299 + Background.G * 587 + Background.B * 114) / 1000 > 127 ? Color.Black : Color.White; }
        }
    }

    /// <summary>
    /// A colour given either by an index into a palette (ColorIndex / OldColorIndex, 0-255) or as a true colour. SystemColor is the RGB colour it stands for.
    /// </summary>
    public partial class vdColor
    {
        static readonly vdPalette mDefaultPalette = new vdPalette();

        short mIndex = -1;
        Color mColor;

        public vdColor() : this(Color.White) { }
        public vdColor(Color color) { mColor = color; }

        /// <summary>The palette the index refers to; the standard palette when none is given.</summary>
        public vdPalette Palette { get; set; }

        /// <summary>The index into the palette, -1 for a true colour.</summary>
        public short ColorIndex
        {
            get { return mIndex; }
            set { mIndex = value; }
        }

        /// <summary>The colour index as an integer; setting it makes the colour that palette entry.</summary>
        public int OldColorIndex
        {
            get { return mIndex; }
            set { mIndex = (short)value; }
        }

        public Color SystemColor
        {
            get
            {
                if (mIndex >= 0 && mIndex < 256) return (Palette ?? mDefaultPalette)[mIndex];
                return mColor;
            }
            set { mColor = value; mIndex = -1; }
        }
    }
}

namespace MiviTro.Professional.vdObjects
{
    public partial class vdColor
    {
        /// <summary>
        /// Sets the colour from text: a palette index ("1"), red, green and blue ("255,0,0"),
        /// a hex value ("#FF0000") or a colour name ("Red"). False, and no change, when the text is none of these.
        /// </summary>
        public bool FromString(string value)
        {
            if (string.IsNullOrWhiteSpace(value)) return false;
            string xText = value.Trim();
            string[] xParts = xText.Split(',');
            if (xParts.Length == 1 && short.TryParse(xText, out short xIndex) && xIndex >= 0 && xIndex < 256)
            {
                ColorIndex = xIndex;
                return true;
            }
            if (xParts.Length == 3 || xParts.Length == 4)
            {
                int[] xValues = new int[xParts.Length];
                for (int i = 0; i < xParts.Length; i++)
                    if (!int.TryParse(xParts[i].Trim(), out xValues[i]) || xValues[i] < 0 || xValues[i] > 255) return false;
                SystemColor = xParts.Length == 3 ? Color.FromArgb(xValues[0], xValues[1], xValues[2]) : Color.FromArgb(xValues[0], xValues[1], xValues[2], xValues[3]);
                return true;
            }
            if (xText.StartsWith("#") && xText.Length == 7 && int.TryParse(xText.Substring(1), System.Globalization.NumberStyles.HexNumber, null, out int xRgb))
            {
                SystemColor = Color.FromArgb((xRgb >> 16) & 255, (xRgb >> 8) & 255, xRgb & 255);
                return true;
            }
            Color xNamed = Color.FromName(xText);
            if (!xNamed.IsKnownColor) return false;
            SystemColor = xNamed;
            return true;
        }
    }
}
