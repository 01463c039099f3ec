/*
 * Supports tooltip display in the drawing view. vdDummyFontExpandableConverter keeps a font
 * property from expanding into sub-properties in a property grid. ToolTipDisplayProps holds the
 * tooltip's appearance settings: font, alignment, text, background and frame colors, pixel offset,
 * and a search-order flag. It also lets callers set them all at once from plain values.
 * ToolTipBitmap takes those settings and paints a framed text box near a test point onto the
 * render's bitmap graphics.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MiviTro.Professional.vdFigures;
using System.Drawing;
using System.Drawing.Design;
using MiviTro.Professional.vdObjects;
using MiviTro.Serialize;
using System.ComponentModel;
using MiviTro.Geometry;
using System.Runtime.InteropServices;

namespace MiviTro.Professional.Actions
{
    #region vdDummyFontExpandableConverter
    /// <summary>
    /// Font converter that does not expand the font into sub properties.
    /// </summary>
    public class vdDummyFontExpandableConverter : FontConverter
    {
        /// <summary>
        /// With no sub-properties reported, a grid shows the font as a single value, which is the
        /// font's text from ToString.
        /// </summary>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return false;
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            return null;
        }

    }
    #endregion vdDummyFontExpandableConverter

    #region ToolTipDisplayProps

    /// <summary>
    /// Allows you to customize the tooltip text of an entity.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [Guid("B88EFC3C-4F69-467d-85DE-29AA0304F3E7")]
    [ComDefaultInterface(typeof(IToolTipDisplayProps))]
    [ComVisible(true)]
    [TypeConverter(typeof(vdBaseObjectExpandableObjectConverter))]
    public class ToolTipDisplayProps : BaseObject, IToolTipDisplayProps
    {
        /// <summary>
        /// Defaults to true; it is only stored here and is not read within these classes.
        /// </summary>
        bool mUseReverseOrder = true;
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("UseReverseOrder")]
        [GlobalizedDescription("Get/Set the order that used to find a tooltip under the cursor.")]
        public bool UseReverseOrder
        {
            get { return mUseReverseOrder; }
            set { mUseReverseOrder = value; }
        }
        Font mFont;
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("FontStyle")]
        [GlobalizedDescription("Get/Set the font style used to draw the text inside the tooltip window.")]
        [TypeConverter(typeof(vdDummyFontExpandableConverter))]
        public Font FontStyle
        {
            get
            {
                // Falls back to the system default font when the constructor could not create its
                // font or when null was assigned.
                if (mFont == null)
                    mFont = SystemFonts.DefaultFont;
                return mFont;
            }
            set
            {
                mFont = value;
            }
        }


        StringAlignment mToolTipAligment = StringAlignment.Center;
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("ToolTipAligment")]
        [GlobalizedDescription("Specifies the alignment of a text string relative to its layout rectangle.")]
        public StringAlignment ToolTipAligment
        {
            get
            {
                return mToolTipAligment;
            }
            set { mToolTipAligment = value; }
        }

        Color mTextColor = Color.Black;
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("TextColor")]
        [GlobalizedDescription("Get/Set the color used to draw the text inside the tooltip window")]
        public Color TextColor
        {
            get
            {
                return mTextColor;
            }
            set
            {
                mTextColor = value;
            }
        }

        Color mBkColor = Color.WhiteSmoke;
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("BkColor")]
        [GlobalizedDescription("Get/Set the color used to fill the background of the tooltip window.")]
        public Color BkColor
        {
            get
            {
                return mBkColor;
            }
            set
            {
                mBkColor = value;
            }
        }

        Color mFrameColor = Color.Black;
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("FrameColor")]
        [GlobalizedDescription("Get/Set the color used to draw a frame rectangle of the tooltip window.")]
        public Color FrameColor
        {
            get
            {
                return mFrameColor;
            }
            set
            {
                mFrameColor = value;
            }
        }
        Point mToolTipOffset = new Point(0, 0);
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("ToolTipOffset")]
        [GlobalizedDescription("Get/Set a Point that Indicates the offset of the tooltip from the cursor in pixels.")]
        public Point ToolTipOffset
        {
            get
            {
                return mToolTipOffset;
            }
            set
            {
                mToolTipOffset = value;
            }
        }
        /// <summary>
        /// Constructs a new object
        /// </summary>
        public ToolTipDisplayProps()
        {
            try
            {
                // Tries a 12-point generic sans-serif font; if creation throws, mFont stays null
                // and the FontStyle getter supplies the default.
                mFont = new Font(FontFamily.GenericSansSerif, 12, System.Drawing.FontStyle.Regular);
            }
            catch { }
        }
        public override string ToString()
        {
            return FontStyle.ToString();
        }
        /// <summary>
        /// Modifies the property
        /// </summary>
        public void Modify(string FontFamilyName, int FontSize, int FontStyle, int Aligment, string TextColor, string BkColor, string FrameColor)
        {
            // FontSize is in points, and FontStyle is cast bit for bit to
            // System.Drawing.FontStyle, so 1 gives bold and 3 gives bold italic.
            this.FontStyle = new Font(FontFamilyName, FontSize, (System.Drawing.FontStyle)FontStyle, GraphicsUnit.Point);
            // The integer maps onto StringAlignment: 0 Near, 1 Center, 2 Far.
            ToolTipAligment = (StringAlignment)Aligment;
            // One vdColor is reused for three parses, so each SystemColor must be read before the
            // next FromString overwrites it.
            MiviTro.Professional.vdObjects.vdColor col = new MiviTro.Professional.vdObjects.vdColor();
            col.FromString(TextColor);
            this.TextColor = col.SystemColor;
            col.FromString(BkColor);
            this.BkColor = col.SystemColor;
            col.FromString(FrameColor);
            this.FrameColor = col.SystemColor;
        }

        /// <summary>
        /// Sets the X and Y Point structure to specified integers.
        /// </summary>
        public void SetOffsetXY(int x, int y)
        {
            ToolTipOffset = new Point(x, y);
        }
    }
    #endregion ToolTipDisplayProps

    #region ToolTipBitmap
    class ToolTipBitmap
    {
        /// <summary>
        /// Chooses the placement: when false the box sits above the test point, and when true it
        /// sits at the point and is clamped to the bottom edge.
        /// </summary>
        internal bool isDownVerJust;
        
        Point mTestPoint;
        public Point TestPoint
        {
            get { return mTestPoint; }
            set { mTestPoint = value; }
        }
        object mToolObject;
        public object ToolObject
        {
            get { return mToolObject; }
            set { mToolObject = value; }
        }
        string mText = "";
        public string Text
        {
            get { return mText; }
            // A literal backslash-n sequence in the assigned text becomes a real line break, so
            // each one starts a new line in the box.
            set { mText = value.Replace("\\n", "\n"); }
        }
        /// <summary>
        /// Default settings, replaced only when the constructor receives a non-null instance.
        /// </summary>
        public ToolTipDisplayProps mToolTipDispProps = new ToolTipDisplayProps();
        public ToolTipBitmap(ToolTipDisplayProps _ToolTipDispProps)
        {
            if (_ToolTipDispProps != null)
            {
                mToolTipDispProps = _ToolTipDispProps;
            }
        }
        public void Draw(MiviTro.Actions.ActionWrapperRender Render)
        {
            // An empty text draws nothing and does not start the render.
            if (Text == "")
                return;

            // Subtracting and then adding UpperLeft leaves TestPoint unchanged, so only
            // ToolTipOffset moves the box.
            Point point = new Point(TestPoint.X - Render.UpperLeft.X, TestPoint.Y - Render.UpperLeft.Y);
            //ToolTip new location
            point.X = point.X + Render.UpperLeft.X;
            point.Y = point.Y + Render.UpperLeft.Y;
            point.X = (point.X + mToolTipDispProps.ToolTipOffset.X);
            point.Y = (point.Y + mToolTipDispProps.ToolTipOffset.Y);
            // If the render was not already drawing it is started here, and EndDraw is called only
            // in that case, leaving a caller's draw session open.
            bool draw = Render.Started;
            if (!draw)
                Render.StartDraw(true);
            if (Render.Started)
            {
                Render.UnLock(false);
                Graphics gr = Render.BitmapGraphics;
                SizeF sf = gr.MeasureString(Text, mToolTipDispProps.FontStyle);
                string[] str = Text.Split(new char[] { '\n' });
                int number = 1;
                if (str != null)
                    number = str.Length;
                // Example: two lines measuring 100 by 30 give 15 per line. The variable height
                // then holds the box's horizontal size, 1 + 102 = 103, and width holds its
                // vertical size, 1 + 30 + 2.25, truncated to 33.
                float sfHeightOne = sf.Height / number;//height size for one string
                int height = (int)(1f + sf.Width * 1.02f);
                int width = (int)(1f + sf.Height + sfHeightOne * 0.15f);
                // If the box would pass the view's right edge it is shifted left to end at that
                // edge: with Width 800, UpperLeft.X 0, point.X 750 and a box 103 wide, it moves to
                // 697.
                if (point.X + height > Render.Width + Render.UpperLeft.X)
                {
                    point.X = Render.Width + Render.UpperLeft.X - height;
                }
                if (!isDownVerJust)
                {
                    // Above the point, the box is raised by its full height; if point.Y minus that
                    // height again falls above UpperLeft.Y, it is pinned to the top edge.
                    point.Y -= width;
                    if (point.Y - width < Render.UpperLeft.Y)
                        point.Y = Render.UpperLeft.Y;
                }
                else
                {
                    // Below the point, the box is pulled up only when its bottom would pass the
                    // view's lower edge.
                    if (point.Y + width > Render.Height + Render.UpperLeft.Y)
                        point.Y = Render.Height + Render.UpperLeft.Y - width;
                }
                Rectangle r = new Rectangle(point.X, point.Y, height, width);
                gr.FillRectangle(new SolidBrush(mToolTipDispProps.BkColor), r);
                StringFormat sf1 = new StringFormat();
                sf1.Alignment = mToolTipDispProps.ToolTipAligment;
                // Text is centered vertically in the box, and its horizontal placement follows
                // ToolTipAligment.
                sf1.LineAlignment = StringAlignment.Center;
                gr.DrawString(Text, mToolTipDispProps.FontStyle, new SolidBrush(mToolTipDispProps.TextColor), r, sf1);
                Pen pen = new Pen(mToolTipDispProps.FrameColor);
                gr.DrawRectangle(pen, r.Left, r.Top, r.Width, r.Height);
                // The two extra lines, one pixel inside the bottom and right edges, make those
                // sides of the frame thicker than the top and left.
                gr.DrawLine(pen, r.Left, r.Bottom - 1, r.Right, r.Bottom - 1);
                gr.DrawLine(pen, r.Right - 1, r.Bottom, r.Right - 1, r.Top);
                Render.Lock();
                if (!draw)
                    Render.EndDraw();
            }
        }
    }
    #endregion ToolTipBitmap
}
