// Stands in for DevExpress.Utils (DevExpress is served by no registry here): menus, tooltips,
// drawing helpers and small enums the program's forms use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum Locations { Default, Left, Top, Right, Bottom }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }

    public interface IBatchUpdateable
    {
        void BeginUpdate();
        void EndUpdate();
        void CancelUpdate();
        bool IsUpdateLocked { get; }
    }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = string.Empty;

        /// <summary>The value as text under the format (dates and numbers use FormatString).</summary>
        public string GetDisplayText(object value)
        {
            if (value == null) return string.Empty;
            // FormatType is never read here: any non-empty FormatString is applied to a value that
            // implements IFormattable, and a FormatException falls back to plain ToString. In
            // DevExpress, a FormatType of None leaves the FormatString unused.
            if (!string.IsNullOrEmpty(FormatString))
            {
                IFormattable f = value as IFormattable;
                if (f != null) { try { return f.ToString(FormatString, null); } catch (FormatException) { } }
            }
            return value.ToString();
        }
    }

    public class ToolTipItem
    {
        public string Text { get; set; }
    }

    public class ToolTipItemCollection : CollectionBase
    {
        public void Add(ToolTipItem item) { List.Add(item); }
        public ToolTipItem this[int index] { get { return (ToolTipItem)List[index]; } }
    }

    public class SuperToolTip
    {
        private readonly ToolTipItemCollection items = new ToolTipItemCollection();
        public ToolTipItemCollection Items { get { return items; } }
        public override string ToString()
        {
            List<string> t = new List<string>();
            foreach (ToolTipItem i in items) t.Add(i.Text);
            return string.Join(Environment.NewLine, t);
        }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseTextOptions { get; set; }
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBorderColor { get; set; }
    }

    /// <summary>Colours and font of a part of a control.</summary>
    public class AppearanceObject
    {
        private readonly AppearanceOptions options = new AppearanceOptions();
        private readonly TextOptions textOptions = new TextOptions();
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
        public Font Font { get; set; }
        public AppearanceOptions Options { get { return options; } }
        public TextOptions TextOptions { get { return textOptions; } }
    }

    public class StateAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }
}

namespace DevExpress.Utils.Drawing
{
    public enum ImageLayoutMode { Default, MiddleLeft, MiddleCenter, MiddleRight, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight, Stretch, ZoomInside, ZoomOutside, Squeeze }

    /// <summary>Brushes and pens for custom drawing, kept until the cache is disposed.</summary>
    public class GraphicsCache : IDisposable
    {
        private readonly Dictionary<Color, SolidBrush> brushes = new Dictionary<Color, SolidBrush>();
        private readonly Dictionary<Color, Pen> pens = new Dictionary<Color, Pen>();

        public GraphicsCache(Graphics graphics) { Graphics = graphics; }

        public Graphics Graphics { get; private set; }

        public SolidBrush GetSolidBrush(Color color)
        {
            SolidBrush b;
            if (!brushes.TryGetValue(color, out b)) { b = new SolidBrush(color); brushes[color] = b; }
            return b;
        }

        public Pen GetPen(Color color)
        {
            Pen p;
            if (!pens.TryGetValue(color, out p)) { p = new Pen(color); pens[color] = p; }
            return p;
        }

        public void FillRectangle(Brush brush, Rectangle rect) { Graphics.FillRectangle(brush, rect); }
        public void DrawString(string text, Font font, Brush brush, Rectangle rect, StringFormat format) { Graphics.DrawString(text, font, brush, rect, format); }

        public void Dispose()
        {
            foreach (SolidBrush b in brushes.Values) b.Dispose();
            foreach (Pen p in pens.Values) p.Dispose();
            brushes.Clear(); pens.Clear();
        }
    }
}

namespace DevExpress.Utils.Menu
{
    /// <summary>A menu item: a caption and a click handler.</summary>
    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) { Caption = caption; if (click != null) Click += click; }

        public string Caption { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }
        public object Tag { get; set; }
        public Image Image { get; set; }

        public event EventHandler Click;

        public void PerformClick() { EventHandler h = Click; if (h != null) h(this, EventArgs.Empty); }
    }

    /// <summary>A menu item that opens a sub-menu of items.</summary>
    public class DXSubMenuItem : DXMenuItem
    {
        private readonly DXMenuItemCollection items = new DXMenuItemCollection();
        public DXSubMenuItem() { }
        public DXSubMenuItem(string caption) : base(caption) { }
        public DXMenuItemCollection Items { get { return items; } }
    }

    public class DXPopupMenu : DXSubMenuItem
    {
    }

    public class DXMenuItemCollection : IEnumerable<DXMenuItem>
    {
        private readonly List<DXMenuItem> items = new List<DXMenuItem>();
        public int Count { get { return items.Count; } }
        public DXMenuItem this[int index] { get { return items[index]; } }
        public DXMenuItem Add(DXMenuItem item) { items.Add(item); return item; }
        public void Insert(int index, DXMenuItem item) { items.Insert(index, item); }
        public void Remove(DXMenuItem item) { items.Remove(item); }
        public void RemoveAt(int index) { items.RemoveAt(index); }
        public void Clear() { items.Clear(); }
        public IEnumerator<DXMenuItem> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public interface IDXMenuManager { }
}
