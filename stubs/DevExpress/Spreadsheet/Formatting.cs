// Stands in for DevExpress.Spreadsheet (DevExpress is served by no registry here): cell formatting
// (fonts, fills, borders, alignment, number formats, protection) and named styles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Spreadsheet
{
    public enum BorderLineStyle { None, Thin, Medium, Dashed, Dotted, Thick, Double, Hair, MediumDashed, DashDot, MediumDashDot, DashDotDot, MediumDashDotDot, SlantDashDot }
    public enum PatternType { None, Solid, MediumGray, DarkGray, LightGray, DarkHorizontal, DarkVertical, DarkDown, DarkUp, DarkGrid, DarkTrellis, LightHorizontal, LightVertical, LightDown, LightUp, LightGrid, LightTrellis, Gray125, Gray0625 }
    public enum SpreadsheetHorizontalAlignment { General, Left, Center, Right, Fill, Justify, CenterContinuous, Distributed }
    public enum SpreadsheetVerticalAlignment { Top, Center, Bottom, Justify, Distributed }
    public enum SpreadsheetFontStyle { Regular, Italic, Bold, BoldItalic }
    public enum UnderlineType { None, Single, Double, SingleAccounting, DoubleAccounting }

    internal struct BorderSide
    {
        public BorderLineStyle Style;
        public Color Color;
        public BorderSide(BorderLineStyle style, Color color) { Style = style; Color = color; }
    }

    /// <summary>All formatting of one cell (or of a row, column, sheet default or named style).</summary>
    internal sealed class CellFormat
    {
        public string FontName = "Calibri";
        public double FontSize = 11;
        public bool Bold, Italic, Strike;
        public UnderlineType Underline;
        public Color FontColor = Color.Empty;
        public Color FillColor = Color.Empty;
        public Color PatternColor = Color.Empty;
        public PatternType Pattern = PatternType.None;
        public BorderSide Left, Right, Top, Bottom;
        public SpreadsheetHorizontalAlignment Horizontal = SpreadsheetHorizontalAlignment.General;
        public SpreadsheetVerticalAlignment Vertical = SpreadsheetVerticalAlignment.Bottom;
        public int Rotation;
        public bool Wrap;
        public int Indent;
        public string NumberFormat = string.Empty;
        public bool Locked = true;
        public bool Hidden;
        public string StyleName;

        public CellFormat Clone() { return (CellFormat)MemberwiseClone(); }

        public void CopyFrom(CellFormat o)
        {
            FontName = o.FontName; FontSize = o.FontSize; Bold = o.Bold; Italic = o.Italic; Strike = o.Strike; Underline = o.Underline;
            FontColor = o.FontColor; FillColor = o.FillColor; PatternColor = o.PatternColor; Pattern = o.Pattern;
            Left = o.Left; Right = o.Right; Top = o.Top; Bottom = o.Bottom;
            Horizontal = o.Horizontal; Vertical = o.Vertical; Rotation = o.Rotation; Wrap = o.Wrap; Indent = o.Indent;
            NumberFormat = o.NumberFormat; Locked = o.Locked; Hidden = o.Hidden; StyleName = o.StyleName;
        }

        public string Key()
        {
            return string.Join("|", FontName, FontSize, Bold, Italic, Strike, Underline, FontColor.ToArgb(), FillColor.ToArgb(), PatternColor.ToArgb(), Pattern,
                Left.Style, Left.Color.ToArgb(), Right.Style, Right.Color.ToArgb(), Top.Style, Top.Color.ToArgb(), Bottom.Style, Bottom.Color.ToArgb(),
                Horizontal, Vertical, Rotation, Wrap, Indent, NumberFormat, Locked, Hidden);
        }
    }

    /// <summary>Something whose formatting can be read and changed: a range of cells or a style.</summary>
    internal interface IFormatHost
    {
        CellFormat ReadFormat();
        void WriteFormat(Action<CellFormat> change);
    }

    public class SpreadsheetFont
    {
        private readonly IFormatHost host;
        internal SpreadsheetFont(IFormatHost host) { this.host = host; }

        public Color Color { get { return host.ReadFormat().FontColor; } set { host.WriteFormat(f => f.FontColor = value); } }
        public bool Bold { get { return host.ReadFormat().Bold; } set { host.WriteFormat(f => f.Bold = value); } }
        public bool Italic { get { return host.ReadFormat().Italic; } set { host.WriteFormat(f => f.Italic = value); } }
        public bool Strikethrough { get { return host.ReadFormat().Strike; } set { host.WriteFormat(f => f.Strike = value); } }
        public UnderlineType UnderlineType { get { return host.ReadFormat().Underline; } set { host.WriteFormat(f => f.Underline = value); } }
        public string Name { get { return host.ReadFormat().FontName; } set { host.WriteFormat(f => f.FontName = value); } }
        public double Size { get { return host.ReadFormat().FontSize; } set { host.WriteFormat(f => f.FontSize = value); } }
        public SpreadsheetFontStyle FontStyle
        {
            get
            {
                CellFormat f = host.ReadFormat();
                return f.Bold ? (f.Italic ? SpreadsheetFontStyle.BoldItalic : SpreadsheetFontStyle.Bold) : (f.Italic ? SpreadsheetFontStyle.Italic : SpreadsheetFontStyle.Regular);
            }
            set
            {
                host.WriteFormat(f =>
                {
                    f.Bold = value == SpreadsheetFontStyle.Bold || value == SpreadsheetFontStyle.BoldItalic;
                    f.Italic = value == SpreadsheetFontStyle.Italic || value == SpreadsheetFontStyle.BoldItalic;
                });
            }
        }
    }

    public class Fill
    {
        private readonly IFormatHost host;
        internal Fill(IFormatHost host) { this.host = host; }

        public Color BackgroundColor
        {
            get { return host.ReadFormat().FillColor; }
            set
            {
                host.WriteFormat(f =>
                {
                    f.FillColor = value;
                    if (value.IsEmpty || value.A == 0) f.Pattern = PatternType.None;
                    else if (f.Pattern == PatternType.None) f.Pattern = PatternType.Solid;
                });
            }
        }
        public Color PatternColor { get { return host.ReadFormat().PatternColor; } set { host.WriteFormat(f => f.PatternColor = value); } }
        public PatternType PatternType { get { return host.ReadFormat().Pattern; } set { host.WriteFormat(f => f.Pattern = value); } }
    }

    public enum BorderSideKind { Left, Right, Top, Bottom }

    public class Border
    {
        private readonly IFormatHost host;
        private readonly BorderSideKind side;
        internal Border(IFormatHost host, BorderSideKind side) { this.host = host; this.side = side; }

        private static BorderSide Get(CellFormat f, BorderSideKind s)
        {
            switch (s) { case BorderSideKind.Left: return f.Left; case BorderSideKind.Right: return f.Right; case BorderSideKind.Top: return f.Top; default: return f.Bottom; }
        }
        internal static void Set(CellFormat f, BorderSideKind s, BorderSide b)
        {
            switch (s) { case BorderSideKind.Left: f.Left = b; break; case BorderSideKind.Right: f.Right = b; break; case BorderSideKind.Top: f.Top = b; break; default: f.Bottom = b; break; }
        }

        public BorderLineStyle LineStyle
        {
            get { return Get(host.ReadFormat(), side).Style; }
            set { host.WriteFormat(f => { BorderSide b = Get(f, side); b.Style = value; if (b.Color.IsEmpty) b.Color = Color.Black; Set(f, side, b); }); }
        }
        public Color Color
        {
            get { return Get(host.ReadFormat(), side).Color; }
            set { host.WriteFormat(f => { BorderSide b = Get(f, side); b.Color = value; Set(f, side, b); }); }
        }
    }

    public class Borders
    {
        private readonly IFormatHost host;
        internal Borders(IFormatHost host) { this.host = host; }

        public Border LeftBorder { get { return new Border(host, BorderSideKind.Left); } }
        public Border RightBorder { get { return new Border(host, BorderSideKind.Right); } }
        public Border TopBorder { get { return new Border(host, BorderSideKind.Top); } }
        public Border BottomBorder { get { return new Border(host, BorderSideKind.Bottom); } }

        public void SetAllBorders(Color color, BorderLineStyle style)
        {
            BorderSide b = new BorderSide(style, color);
            host.WriteFormat(f => { f.Left = b; f.Right = b; f.Top = b; f.Bottom = b; });
        }

        public void SetOutsideBorders(Color color, BorderLineStyle style)
        {
            CellRange r = host as CellRange;
            if (r == null) { SetAllBorders(color, style); return; }
            r.SetOutsideBorders(color, style);
        }

        public void RemoveBorders()
        {
            host.WriteFormat(f => { f.Left = f.Right = f.Top = f.Bottom = default(BorderSide); });
        }
    }

    public class Alignment
    {
        private readonly IFormatHost host;
        internal Alignment(IFormatHost host) { this.host = host; }

        public SpreadsheetHorizontalAlignment Horizontal { get { return host.ReadFormat().Horizontal; } set { host.WriteFormat(f => f.Horizontal = value); } }
        public SpreadsheetVerticalAlignment Vertical { get { return host.ReadFormat().Vertical; } set { host.WriteFormat(f => f.Vertical = value); } }
        public int RotationAngle { get { return host.ReadFormat().Rotation; } set { host.WriteFormat(f => f.Rotation = value); } }
        public bool WrapText { get { return host.ReadFormat().Wrap; } set { host.WriteFormat(f => f.Wrap = value); } }
        public int Indent { get { return host.ReadFormat().Indent; } set { host.WriteFormat(f => f.Indent = value); } }
    }

    public class Protection
    {
        private readonly IFormatHost host;
        internal Protection(IFormatHost host) { this.host = host; }

        public bool Locked { get { return host.ReadFormat().Locked; } set { host.WriteFormat(f => f.Locked = value); } }
        public bool Hidden { get { return host.ReadFormat().Hidden; } set { host.WriteFormat(f => f.Hidden = value); } }
    }

    /// <summary>A named cell style of a workbook.</summary>
    public class Style : IFormatHost
    {
        internal readonly CellFormat Format = new CellFormat();
        private readonly string name;

        internal Style(string name) { this.name = name; Format.StyleName = name; }

        public string Name { get { return name; } }
        public SpreadsheetFont Font { get { return new SpreadsheetFont(this); } }
        public Fill Fill { get { return new Fill(this); } }
        public Borders Borders { get { return new Borders(this); } }
        public Alignment Alignment { get { return new Alignment(this); } }
        public Protection Protection { get { return new Protection(this); } }
        public string NumberFormat { get { return Format.NumberFormat; } set { Format.NumberFormat = value ?? string.Empty; } }

        CellFormat IFormatHost.ReadFormat() { return Format; }
        void IFormatHost.WriteFormat(Action<CellFormat> change) { change(Format); Format.StyleName = name; }

        /// <summary>
        /// Both bodies are empty, so each change to the style takes effect at once. In DevExpress,
        /// changes made between BeginUpdate and EndUpdate are applied together when EndUpdate is
        /// called.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }

    /// <summary>The named styles of a workbook; the indexer gives null for a missing name.</summary>
    public class StyleCollection : IEnumerable<Style>
    {
        private readonly List<Style> styles = new List<Style>();

        /// <summary>
        /// At first only the Normal style exists, so a built-in name such as Good gives null until
        /// it is added. The DevExpress collection also holds the workbook's built-in styles.
        /// </summary>
        internal StyleCollection() { Add("Normal"); }

        public Style this[string name]
        {
            get
            {
                if (name == null) return null;
                foreach (Style s in styles)
                    if (string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase)) return s;
                return null;
            }
        }
        public Style this[int index] { get { return styles[index]; } }
        public int Count { get { return styles.Count; } }
        public Style DefaultStyle { get { return styles[0]; } }

        public Style Add(string name)
        {
            if (this[name] != null) throw new ArgumentException("A style named '" + name + "' already exists.");
            Style s = new Style(name);
            styles.Add(s);
            return s;
        }
        public bool Contains(string name) { return this[name] != null; }
        public void Remove(string name) { Style s = this[name]; if (s != null && styles.IndexOf(s) > 0) styles.Remove(s); }

        public IEnumerator<Style> GetEnumerator() { return styles.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
