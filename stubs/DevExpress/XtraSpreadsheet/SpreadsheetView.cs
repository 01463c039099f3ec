// Stands in for DevExpress.XtraSpreadsheet.SpreadsheetControl (DevExpress is served by no registry
// here): drawing the active worksheet (headers, cells, fills, fonts, borders, merges, frozen panes,
// selection), scrolling, selecting with mouse and keys, in-place editing (text box, or the combo /
// date editor a CustomCellInplaceEditor names for the cell), the context menu built by
// PopupMenuShowing, the sheet tabs and the status bar.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraSpreadsheet.Menu;

namespace DevExpress.XtraSpreadsheet
{
    public partial class SpreadsheetControl
    {
        private const int HeaderHeight = 20;
        private const int RowHeaderWidth = 44;
        private const int TabStripHeight = 22;
        private const int StatusHeight = 22;
        private const double PxPerUnit = 96.0 / 300.0;

        private VScrollBar vScroll;
        private HScrollBar hScroll;
        private Control editor;
        private Cell editCell;
        private bool statusBarShown;
        private SpreadsheetStatusBarItems statusItems;
        private bool selecting;
        private int anchorRow, anchorCol;
        private bool suppressScrollEvents;
        private bool scrollDirty = true;
        private readonly Dictionary<string, Font> fonts = new Dictionary<string, Font>();
        private readonly List<KeyValuePair<Rectangle, Worksheet>> tabRects = new List<KeyValuePair<Rectangle, Worksheet>>();

        private void InitView()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = Color.White;
            vScroll = new VScrollBar { Minimum = 0, SmallChange = 1 };
            hScroll = new HScrollBar { Minimum = 0, SmallChange = 1 };
            vScroll.Scroll += (s, e) => { if (!suppressScrollEvents) { CommitEditor(); ActiveWorksheet.ScrollTopRow = FrozenRows + vScroll.Value; Invalidate(); } };
            hScroll.Scroll += (s, e) => { if (!suppressScrollEvents) { CommitEditor(); ActiveWorksheet.ScrollLeftColumn = FrozenCols + hScroll.Value; Invalidate(); } };
            Controls.Add(vScroll);
            Controls.Add(hScroll);
            document.Changed += (s, e) => { if (!IsDisposed) { scrollDirty = true; Invalidate(); } };
            document.DocumentLoaded += (s, e) =>
            {
                CancelEditor();
                UpdateScrollBars();
                Invalidate();
                EventHandler h = DocumentLoaded;
                if (h != null) h(this, EventArgs.Empty);
            };
            document.Worksheets.ActiveChanged += (oldName, newName) =>
            {
                CancelEditor();
                UpdateScrollBars();
                Invalidate();
                ActiveSheetChangedEventHandler h = ActiveSheetChanged;
                if (h != null) h(this, new ActiveSheetChangedEventArgs(oldName, newName));
            };
            options.View.Changed += (s, e) => Invalidate();
            options.VerticalScrollbar.Changed += (s, e) => LayoutScrollBars();
            options.HorizontalScrollbar.Changed += (s, e) => LayoutScrollBars();
            Size = new Size(400, 300);
            LayoutScrollBars();
        }

        // ================= layout =================
        private Worksheet Sheet { get { return ActiveWorksheet; } }
        private int FrozenRows { get { return Sheet.FrozenRows; } }
        private int FrozenCols { get { return Sheet.FrozenColumns; } }
        private int ColHeaderH { get { return options.View.ShowColumnHeaders ? HeaderHeight : 0; } }
        private int RowHeaderW { get { return options.View.ShowRowHeaders ? RowHeaderWidth : 0; } }
        private bool VScrollShown { get { return options.VerticalScrollbar.Visibility != SpreadsheetScrollbarVisibility.Hidden; } }
        private bool HScrollShown { get { return options.HorizontalScrollbar.Visibility != SpreadsheetScrollbarVisibility.Hidden; } }
        private int BottomBarsHeight { get { return TabStripHeight + (statusBarShown ? StatusHeight : 0); } }

        /// <summary>The area where cells are drawn (headers included).</summary>
        private Rectangle GridArea
        {
            get
            {
                int w = ClientSize.Width - (VScrollShown ? vScroll.Width : 0);
                int h = ClientSize.Height - BottomBarsHeight;
                return new Rectangle(0, 0, Math.Max(0, w), Math.Max(0, h));
            }
        }

        private void LayoutScrollBars()
        {
            if (vScroll == null) return;
            Rectangle g = GridArea;
            vScroll.Visible = VScrollShown;
            vScroll.SetBounds(ClientSize.Width - vScroll.Width, 0, vScroll.Width, Math.Max(0, g.Height));
            int tabsWidth = Math.Max(120, ClientSize.Width * 55 / 100);
            hScroll.Visible = HScrollShown;
            hScroll.SetBounds(tabsWidth, g.Bottom + (TabStripHeight - hScroll.Height) / 2, Math.Max(0, ClientSize.Width - tabsWidth), hScroll.Height);
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutScrollBars();
            UpdateScrollBars();
        }

        private static int Px(double units) { return (int)Math.Round(units * PxPerUnit); }
        private int ColWidthPx(Worksheet ws, int c) { return ws.hiddenColumns.Contains(c) ? 0 : Px(ws.GetColumnWidth(c)); }
        private int RowHeightPx(Worksheet ws, int r) { return ws.hiddenRows.Contains(r) ? 0 : Math.Max(1, Px(ws.GetRowHeight(r))); }

        private struct Span { public int Index, Start, Size; }

        /// <summary>The columns on screen with their x positions: frozen ones, then from the scroll position.</summary>
        private List<Span> VisibleColumns(Worksheet ws)
        {
            List<Span> list = new List<Span>();
            Rectangle g = GridArea;
            int x = g.Left + RowHeaderW;
            for (int c = 0; c < ws.FrozenColumns && x < g.Right; c++) { int w = ColWidthPx(ws, c); list.Add(new Span { Index = c, Start = x, Size = w }); x += w; }
            for (int c = Math.Max(ws.ScrollLeftColumn, ws.FrozenColumns); c < Worksheet.MaxColumns && x < g.Right; c++)
            {
                int w = ColWidthPx(ws, c);
                list.Add(new Span { Index = c, Start = x, Size = w });
                x += w;
            }
            return list;
        }

        private List<Span> VisibleRows(Worksheet ws)
        {
            List<Span> list = new List<Span>();
            Rectangle g = GridArea;
            int y = g.Top + ColHeaderH;
            for (int r = 0; r < ws.FrozenRows && y < g.Bottom; r++) { int h = RowHeightPx(ws, r); list.Add(new Span { Index = r, Start = y, Size = h }); y += h; }
            for (int r = Math.Max(ws.ScrollTopRow, ws.FrozenRows); r < Worksheet.MaxRows && y < g.Bottom; r++)
            {
                int h = RowHeightPx(ws, r);
                list.Add(new Span { Index = r, Start = y, Size = h });
                y += h;
            }
            return list;
        }

        private void UpdateScrollBars()
        {
            if (vScroll == null || Sheet == null) return;
            Worksheet ws = Sheet;
            int lastRow, lastCol;
            ws.GetDataExtent(out lastRow, out lastCol);
            int rowsOnScreen = Math.Max(1, VisibleRows(ws).Count - ws.FrozenRows - 1);
            int colsOnScreen = Math.Max(1, VisibleColumns(ws).Count - ws.FrozenColumns - 1);
            suppressScrollEvents = true;
            try
            {
                int rowRange = Math.Max(Math.Max(lastRow, ws.ActiveCell.RowIndex) + rowsOnScreen, ws.ScrollTopRow + rowsOnScreen) - ws.FrozenRows;
                vScroll.Maximum = Math.Max(0, rowRange);
                vScroll.LargeChange = rowsOnScreen;
                vScroll.Value = Math.Max(0, Math.Min(vScroll.Maximum, ws.ScrollTopRow - ws.FrozenRows < 0 ? 0 : ws.ScrollTopRow - Math.Min(ws.ScrollTopRow, ws.FrozenRows)));
                int colRange = Math.Max(Math.Max(lastCol, ws.ActiveCell.ColumnIndex) + colsOnScreen, ws.ScrollLeftColumn + colsOnScreen) - ws.FrozenColumns;
                hScroll.Maximum = Math.Max(0, colRange);
                hScroll.LargeChange = colsOnScreen;
                hScroll.Value = Math.Max(0, Math.Min(hScroll.Maximum, ws.ScrollLeftColumn - Math.Min(ws.ScrollLeftColumn, ws.FrozenColumns)));
            }
            finally { suppressScrollEvents = false; }
        }

        private void EnsureVisible(int row, int column)
        {
            Worksheet ws = Sheet;
            if (ws == null) return;
            if (row >= ws.FrozenRows)
            {
                if (row < ws.ScrollTopRow) ws.ScrollTopRow = row;
                else
                {
                    List<Span> rows = VisibleRows(ws);
                    Rectangle g = GridArea;
                    bool fully = rows.Any(s => s.Index == row && s.Start + s.Size <= g.Bottom);
                    while (!fully && ws.ScrollTopRow < row)
                    {
                        ws.ScrollTopRow++;
                        rows = VisibleRows(ws);
                        fully = rows.Any(s => s.Index == row && s.Start + s.Size <= g.Bottom);
                    }
                }
            }
            if (column >= ws.FrozenColumns)
            {
                if (column < ws.ScrollLeftColumn) ws.ScrollLeftColumn = column;
                else
                {
                    List<Span> cols = VisibleColumns(ws);
                    Rectangle g = GridArea;
                    bool fully = cols.Any(s => s.Index == column && s.Start + s.Size <= g.Right);
                    while (!fully && ws.ScrollLeftColumn < column)
                    {
                        ws.ScrollLeftColumn++;
                        cols = VisibleColumns(ws);
                        fully = cols.Any(s => s.Index == column && s.Start + s.Size <= g.Right);
                    }
                }
            }
            UpdateScrollBars();
            Invalidate();
        }

        /// <summary>The screen rectangle of a cell, or empty when it is not on screen.</summary>
        private Rectangle CellRect(int row, int column)
        {
            Worksheet ws = Sheet;
            Span? r = null, c = null;
            foreach (Span s in VisibleRows(ws)) if (s.Index == row) { r = s; break; }
            foreach (Span s in VisibleColumns(ws)) if (s.Index == column) { c = s; break; }
            if (r == null || c == null) return Rectangle.Empty;
            return new Rectangle(c.Value.Start, r.Value.Start, c.Value.Size, r.Value.Size);
        }

        private Rectangle RangeRect(int r1, int c1, int r2, int c2, List<Span> rows, List<Span> cols)
        {
            int x1 = int.MaxValue, y1 = int.MaxValue, x2 = int.MinValue, y2 = int.MinValue;
            foreach (Span s in cols) if (s.Index >= c1 && s.Index <= c2) { x1 = Math.Min(x1, s.Start); x2 = Math.Max(x2, s.Start + s.Size); }
            foreach (Span s in rows) if (s.Index >= r1 && s.Index <= r2) { y1 = Math.Min(y1, s.Start); y2 = Math.Max(y2, s.Start + s.Size); }
            if (x1 == int.MaxValue || y1 == int.MaxValue) return Rectangle.Empty;
            return Rectangle.FromLTRB(x1, y1, x2, y2);
        }

        public Cell GetCellFromPoint(PointF point) { return GetCellFromPoint(Point.Round(point)); }

        /// <summary>The cell under a point of the control, or null.</summary>
        public Cell GetCellFromPoint(Point point)
        {
            int row, col;
            if (!HitCell(point, out row, out col) || row < 0 || col < 0) return null;
            return Sheet[row, col];
        }

        /// <summary>Finds the row and column under a point; -1 marks a header.</summary>
        private bool HitCell(Point p, out int row, out int col)
        {
            row = col = -2;
            Rectangle g = GridArea;
            if (!g.Contains(p)) return false;
            Worksheet ws = Sheet;
            if (p.Y < g.Top + ColHeaderH) row = -1;
            else foreach (Span s in VisibleRows(ws)) if (p.Y >= s.Start && p.Y < s.Start + s.Size) { row = s.Index; break; }
            if (p.X < g.Left + RowHeaderW) col = -1;
            else foreach (Span s in VisibleColumns(ws)) if (p.X >= s.Start && p.X < s.Start + s.Size) { col = s.Index; break; }
            return row != -2 && col != -2;
        }

        // ================= painting =================
        private Font FontOf(CellFormat f)
        {
            string key = f.FontName + "|" + f.FontSize + "|" + f.Bold + f.Italic + f.Strike + f.Underline;
            Font font;
            if (!fonts.TryGetValue(key, out font)) { font = Worksheet.FontFor(f); fonts[key] = font; }
            return font;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Worksheet ws = Sheet;
            if (ws == null) return;
            if (scrollDirty) { scrollDirty = false; UpdateScrollBars(); }
            Rectangle area = GridArea;
            List<Span> rows = VisibleRows(ws), cols = VisibleColumns(ws);
            g.SetClip(area);
            using (Pen grid = new Pen(Color.FromArgb(218, 220, 224)))
            {
                Rectangle cellsArea = Rectangle.FromLTRB(area.Left + RowHeaderW, area.Top + ColHeaderH, area.Right, area.Bottom);
                g.SetClip(cellsArea);
                // fills and grid lines
                foreach (Span r in rows)
                    foreach (Span c in cols)
                    {
                        if (c.Size == 0 || r.Size == 0) continue;
                        Rectangle rc = new Rectangle(c.Start, r.Start, c.Size, r.Size);
                        CellFormat f = ws.GetFormat(r.Index, c.Index);
                        FillCell(g, rc, f);
                        if (options.View.ShowGridlines)
                        {
                            g.DrawLine(grid, rc.Right - 1, rc.Top, rc.Right - 1, rc.Bottom - 1);
                            g.DrawLine(grid, rc.Left, rc.Bottom - 1, rc.Right - 1, rc.Bottom - 1);
                        }
                    }
                // merged areas paint over their cells
                List<CellRange> merges = ws.merges.ToList();
                foreach (CellRange m in merges)
                {
                    Rectangle mr = RangeRect(m.TopRowIndex, m.LeftColumnIndex, m.BottomRowIndex, m.RightColumnIndex, rows, cols);
                    if (mr.IsEmpty) continue;
                    CellFormat f = ws.GetFormat(m.TopRowIndex, m.LeftColumnIndex);
                    g.FillRectangle(Brushes.White, mr);
                    FillCell(g, mr, f);
                    if (options.View.ShowGridlines) g.DrawRectangle(grid, mr.X - 1, mr.Y - 1, mr.Width, mr.Height);
                }
                // text: a text value runs on over empty cells to its right
                foreach (Span r in rows)
                {
                    for (int i = 0; i < cols.Count; i++)
                    {
                        Span c = cols[i];
                        if (c.Size == 0 || r.Size == 0) continue;
                        if (ws.FindMerge(r.Index, c.Index) != null) continue;
                        CellData d = ws.FindCell(r.Index, c.Index);
                        if (d == null || !d.HasContent) continue;
                        CellFormat f = ws.GetFormat(r.Index, c.Index);
                        CellValue v = ws.GetValue(r.Index, c.Index);
                        Rectangle rc = new Rectangle(c.Start, r.Start, c.Size, r.Size);
                        Rectangle clip = rc;
                        if (v.IsText && (f.Horizontal == SpreadsheetHorizontalAlignment.General || f.Horizontal == SpreadsheetHorizontalAlignment.Left) && !f.Wrap && f.Rotation == 0)
                        {
                            for (int j = i + 1; j < cols.Count; j++)
                            {
                                CellData n = ws.FindCell(r.Index, cols[j].Index);
                                if ((n != null && n.HasContent) || ws.FindMerge(r.Index, cols[j].Index) != null) break;
                                clip = Rectangle.FromLTRB(clip.Left, clip.Top, cols[j].Start + cols[j].Size, clip.Bottom);
                            }
                        }
                        DrawCellText(g, rc, clip, f, v, ws.GetDisplayText(r.Index, c.Index), cellsArea);
                    }
                }
                foreach (CellRange m in merges)
                {
                    Rectangle mr = RangeRect(m.TopRowIndex, m.LeftColumnIndex, m.BottomRowIndex, m.RightColumnIndex, rows, cols);
                    if (mr.IsEmpty) continue;
                    CellFormat f = ws.GetFormat(m.TopRowIndex, m.LeftColumnIndex);
                    DrawCellText(g, mr, mr, f, ws.GetValue(m.TopRowIndex, m.LeftColumnIndex), ws.GetDisplayText(m.TopRowIndex, m.LeftColumnIndex), cellsArea);
                }
                // borders
                foreach (Span r in rows)
                    foreach (Span c in cols)
                    {
                        if (c.Size == 0 || r.Size == 0 || !ws.HasOwnFormat(r.Index, c.Index) && ws.GetFormat(r.Index, c.Index).Left.Style == BorderLineStyle.None
                            && ws.GetFormat(r.Index, c.Index).Top.Style == BorderLineStyle.None && ws.GetFormat(r.Index, c.Index).Right.Style == BorderLineStyle.None
                            && ws.GetFormat(r.Index, c.Index).Bottom.Style == BorderLineStyle.None) continue;
                        DrawBorders(g, new Rectangle(c.Start, r.Start, c.Size, r.Size), ws.GetFormat(r.Index, c.Index));
                    }
                DrawSelection(g, ws, rows, cols);
                g.SetClip(area);
                // frozen pane lines
                if (ws.FrozenRows > 0)
                {
                    Span last = rows.Where(s => s.Index == ws.FrozenRows - 1).FirstOrDefault();
                    if (last.Size > 0) g.DrawLine(Pens.DimGray, area.Left, last.Start + last.Size - 1, area.Right, last.Start + last.Size - 1);
                }
                if (ws.FrozenColumns > 0)
                {
                    Span last = cols.Where(s => s.Index == ws.FrozenColumns - 1).FirstOrDefault();
                    if (last.Size > 0) g.DrawLine(Pens.DimGray, last.Start + last.Size - 1, area.Top, last.Start + last.Size - 1, area.Bottom);
                }
            }
            DrawHeaders(g, ws, rows, cols, area);
            g.ResetClip();
            DrawTabs(g);
            if (statusBarShown) DrawStatusBar(g);
        }

        private static void FillCell(Graphics g, Rectangle rc, CellFormat f)
        {
            if (f.Pattern == PatternType.None || f.FillColor.IsEmpty && f.Pattern == PatternType.Solid) return;
            Color back = f.FillColor.IsEmpty ? Color.White : f.FillColor;
            using (SolidBrush b = new SolidBrush(back)) g.FillRectangle(b, rc);
            if (f.Pattern != PatternType.Solid)
            {
                Color fore = f.PatternColor.IsEmpty ? Color.Black : f.PatternColor;
                HatchStyle hs = f.Pattern == PatternType.Gray125 || f.Pattern == PatternType.Gray0625 ? HatchStyle.Percent10
                    : f.Pattern == PatternType.LightGray ? HatchStyle.Percent25 : f.Pattern == PatternType.MediumGray ? HatchStyle.Percent50 : HatchStyle.Percent75;
                using (HatchBrush hb = new HatchBrush(hs, Color.FromArgb(90, fore), Color.Transparent)) g.FillRectangle(hb, rc);
            }
        }

        private void DrawCellText(Graphics g, Rectangle rc, Rectangle clip, CellFormat f, CellValue v, string text, Rectangle area)
        {
            if (string.IsNullOrEmpty(text)) return;
            Font font = FontOf(f);
            Color color = f.FontColor.IsEmpty || f.FontColor.A == 0 ? Color.Black : f.FontColor;
            using (StringFormat sf = new StringFormat(StringFormatFlags.NoClip))
            using (SolidBrush b = new SolidBrush(color))
            {
                SpreadsheetHorizontalAlignment h = f.Horizontal;
                if (h == SpreadsheetHorizontalAlignment.General)
                    h = v.IsText ? SpreadsheetHorizontalAlignment.Left : v.IsBoolean || v.IsError ? SpreadsheetHorizontalAlignment.Center : SpreadsheetHorizontalAlignment.Right;
                sf.Alignment = h == SpreadsheetHorizontalAlignment.Center || h == SpreadsheetHorizontalAlignment.CenterContinuous ? StringAlignment.Center
                    : h == SpreadsheetHorizontalAlignment.Right ? StringAlignment.Far : StringAlignment.Near;
                sf.LineAlignment = f.Vertical == SpreadsheetVerticalAlignment.Top ? StringAlignment.Near
                    : f.Vertical == SpreadsheetVerticalAlignment.Center ? StringAlignment.Center : StringAlignment.Far;
                if (!f.Wrap) sf.FormatFlags |= StringFormatFlags.NoWrap;
                Region old = g.Clip;
                g.SetClip(Rectangle.Intersect(clip, area));
                Rectangle textRect = Rectangle.FromLTRB(rc.Left + 2, rc.Top + 1, (sf.Alignment == StringAlignment.Near ? clip.Right : rc.Right) - 3, rc.Bottom - 1);
                if (f.Rotation != 0)
                {
                    GraphicsState st = g.Save();
                    g.TranslateTransform(rc.Left + rc.Width / 2f, rc.Top + rc.Height / 2f);
                    g.RotateTransform(-f.Rotation);
                    g.DrawString(text, font, b, new RectangleF(-rc.Height / 2f, -rc.Width / 2f, rc.Height, rc.Width), sf);
                    g.Restore(st);
                }
                else
                {
                    if (!v.IsText && sf.Alignment == StringAlignment.Far && g.MeasureString(text, font).Width > rc.Width - 4) text = new string('#', Math.Max(1, (rc.Width - 4) / 7));
                    g.DrawString(text, font, b, textRect, sf);
                }
                g.Clip = old;
            }
        }

        private static void DrawBorders(Graphics g, Rectangle rc, CellFormat f)
        {
            DrawBorder(g, f.Left, rc.Left, rc.Top, rc.Left, rc.Bottom - 1);
            DrawBorder(g, f.Right, rc.Right - 1, rc.Top, rc.Right - 1, rc.Bottom - 1);
            DrawBorder(g, f.Top, rc.Left, rc.Top, rc.Right - 1, rc.Top);
            DrawBorder(g, f.Bottom, rc.Left, rc.Bottom - 1, rc.Right - 1, rc.Bottom - 1);
        }

        private static void DrawBorder(Graphics g, BorderSide b, int x1, int y1, int x2, int y2)
        {
            if (b.Style == BorderLineStyle.None) return;
            float w = b.Style == BorderLineStyle.Medium || b.Style == BorderLineStyle.MediumDashed || b.Style == BorderLineStyle.MediumDashDot || b.Style == BorderLineStyle.MediumDashDotDot ? 2
                : b.Style == BorderLineStyle.Thick || b.Style == BorderLineStyle.Double ? 3 : 1;
            using (Pen p = new Pen(b.Color.IsEmpty ? Color.Black : b.Color, w))
            {
                if (b.Style == BorderLineStyle.Dashed || b.Style == BorderLineStyle.MediumDashed) p.DashStyle = DashStyle.Dash;
                else if (b.Style == BorderLineStyle.Dotted || b.Style == BorderLineStyle.Hair) p.DashStyle = DashStyle.Dot;
                else if (b.Style == BorderLineStyle.DashDot || b.Style == BorderLineStyle.MediumDashDot || b.Style == BorderLineStyle.SlantDashDot) p.DashStyle = DashStyle.DashDot;
                else if (b.Style == BorderLineStyle.DashDotDot || b.Style == BorderLineStyle.MediumDashDotDot) p.DashStyle = DashStyle.DashDotDot;
                g.DrawLine(p, x1, y1, x2, y2);
            }
        }

        private void DrawSelection(Graphics g, Worksheet ws, List<Span> rows, List<Span> cols)
        {
            using (SolidBrush tint = new SolidBrush(Color.FromArgb(40, 33, 115, 70)))
            using (Pen edge = new Pen(Color.FromArgb(33, 115, 70), 2))
            {
                foreach (CellRange sel in ws.GetSelectedRanges())
                {
                    Rectangle r = RangeRect(sel.TopRowIndex, sel.LeftColumnIndex, sel.BottomRowIndex, sel.RightColumnIndex, rows, cols);
                    if (r.IsEmpty) continue;
                    if (sel.RowCount > 1 || sel.ColumnCount > 1) g.FillRectangle(tint, r);
                    g.DrawRectangle(edge, r.X, r.Y, r.Width - 1, r.Height - 1);
                }
                Cell a = ws.ActiveCell;
                CellRange m = ws.FindMerge(a.RowIndex, a.ColumnIndex);
                Rectangle ar = m != null ? RangeRect(m.TopRowIndex, m.LeftColumnIndex, m.BottomRowIndex, m.RightColumnIndex, rows, cols)
                    : RangeRect(a.RowIndex, a.ColumnIndex, a.RowIndex, a.ColumnIndex, rows, cols);
                if (!ar.IsEmpty) g.DrawRectangle(edge, ar.X, ar.Y, ar.Width - 1, ar.Height - 1);
            }
        }

        private void DrawHeaders(Graphics g, Worksheet ws, List<Span> rows, List<Span> cols, Rectangle area)
        {
            CellRange sel = ws.Selection;
            using (Font hf = new Font("Segoe UI", 8.25f))
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap })
            using (SolidBrush back = new SolidBrush(Color.FromArgb(242, 242, 242)))
            using (SolidBrush hot = new SolidBrush(Color.FromArgb(210, 210, 210)))
            using (Pen line = new Pen(Color.FromArgb(200, 200, 200)))
            using (GraphicsCache cache = new GraphicsCache(g))
            {
                if (ColHeaderH > 0)
                {
                    g.SetClip(Rectangle.FromLTRB(area.Left + RowHeaderW, area.Top, area.Right, area.Top + ColHeaderH));
                    foreach (Span c in cols)
                    {
                        if (c.Size == 0) continue;
                        Rectangle rc = new Rectangle(c.Start, area.Top, c.Size, ColHeaderH);
                        CustomDrawColumnHeaderEventArgs args = new CustomDrawColumnHeaderEventArgs(cache, rc, c.Index, hf);
                        CustomDrawColumnHeaderEventHandler h = CustomDrawColumnHeader;
                        if (h != null) h(this, args);
                        if (args.Handled) continue;
                        g.FillRectangle(c.Index >= sel.LeftColumnIndex && c.Index <= sel.RightColumnIndex ? hot : back, rc);
                        g.DrawLine(line, rc.Right - 1, rc.Top, rc.Right - 1, rc.Bottom - 1);
                        g.DrawLine(line, rc.Left, rc.Bottom - 1, rc.Right - 1, rc.Bottom - 1);
                        g.DrawString(Worksheet.ColumnName(c.Index), hf, Brushes.Black, rc, sf);
                    }
                }
                if (RowHeaderW > 0)
                {
                    g.SetClip(Rectangle.FromLTRB(area.Left, area.Top + ColHeaderH, area.Left + RowHeaderW, area.Bottom));
                    foreach (Span r in rows)
                    {
                        if (r.Size == 0) continue;
                        Rectangle rc = new Rectangle(area.Left, r.Start, RowHeaderW, r.Size);
                        g.FillRectangle(r.Index >= sel.TopRowIndex && r.Index <= sel.BottomRowIndex ? hot : back, rc);
                        g.DrawLine(line, rc.Right - 1, rc.Top, rc.Right - 1, rc.Bottom - 1);
                        g.DrawLine(line, rc.Left, rc.Bottom - 1, rc.Right - 1, rc.Bottom - 1);
                        g.DrawString((r.Index + 1).ToString(CultureInfo.InvariantCulture), hf, Brushes.Black, rc, sf);
                    }
                }
                g.ResetClip();
                if (ColHeaderH > 0 && RowHeaderW > 0) g.FillRectangle(back, area.Left, area.Top, RowHeaderW - 1, ColHeaderH - 1);
            }
        }

        private void DrawTabs(Graphics g)
        {
            Rectangle area = GridArea;
            int top = area.Bottom;
            int tabsRight = hScroll.Visible ? hScroll.Left : ClientSize.Width;
            g.FillRectangle(SystemBrushes.Control, 0, top, ClientSize.Width, TabStripHeight);
            g.DrawLine(SystemPens.ControlDark, 0, top, ClientSize.Width, top);
            tabRects.Clear();
            int x = 4;
            using (Font f = new Font("Segoe UI", 8.25f))
            using (Font fb = new Font("Segoe UI", 8.25f, FontStyle.Bold))
            {
                foreach (Worksheet ws in document.Worksheets)
                {
                    bool active = ws == ActiveWorksheet;
                    int w = (int)g.MeasureString(ws.Name, active ? fb : f).Width + 16;
                    if (x + w > tabsRight) break;
                    Rectangle r = new Rectangle(x, top, w, TabStripHeight - 2);
                    g.FillRectangle(active ? Brushes.White : SystemBrushes.Control, r);
                    g.DrawRectangle(SystemPens.ControlDark, r);
                    using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                        g.DrawString(ws.Name, active ? fb : f, active ? new SolidBrush(Color.FromArgb(33, 115, 70)) : Brushes.Black, r, sf);
                    tabRects.Add(new KeyValuePair<Rectangle, Worksheet>(r, ws));
                    x += w + 2;
                }
            }
        }

        // ================= status bar =================
        internal void ShowStatusBar(SpreadsheetStatusBarItems items)
        {
            statusBarShown = true;
            statusItems = items;
            LayoutScrollBars();
        }

        private void DrawStatusBar(Graphics g)
        {
            Rectangle r = new Rectangle(0, ClientSize.Height - StatusHeight, ClientSize.Width, StatusHeight);
            g.FillRectangle(SystemBrushes.Control, r);
            g.DrawLine(SystemPens.ControlDark, r.Left, r.Top, r.Right, r.Top);
            List<string> parts = new List<string>();
            double sum = 0, min = double.MaxValue, max = double.MinValue; int count = 0, numbers = 0;
            Worksheet ws = Sheet;
            foreach (CellRange sel in ws.GetSelectedRanges())
            {
                int lastRow, lastCol; ws.GetDataExtent(out lastRow, out lastCol);
                for (int row = sel.TopRowIndex; row <= Math.Min(sel.BottomRowIndex, lastRow); row++)
                    for (int col = sel.LeftColumnIndex; col <= Math.Min(sel.RightColumnIndex, lastCol); col++)
                    {
                        CellValue v = ws.GetValue(row, col);
                        if (v.IsEmpty) continue;
                        count++;
                        if (v.IsNumeric) { numbers++; sum += v.NumericValue; min = Math.Min(min, v.NumericValue); max = Math.Max(max, v.NumericValue); }
                    }
            }
            if (numbers > 0 && (statusItems & SpreadsheetStatusBarItems.Average) != 0) parts.Add("Average: " + NumberFormatter.General(sum / numbers));
            if (count > 1 && (statusItems & SpreadsheetStatusBarItems.Count) != 0) parts.Add("Count: " + count);
            if (numbers > 0 && (statusItems & SpreadsheetStatusBarItems.NumericalCount) != 0) parts.Add("Numerical Count: " + numbers);
            if (numbers > 0 && (statusItems & SpreadsheetStatusBarItems.Min) != 0) parts.Add("Min: " + NumberFormatter.General(min));
            if (numbers > 0 && (statusItems & SpreadsheetStatusBarItems.Max) != 0) parts.Add("Max: " + NumberFormatter.General(max));
            if (numbers > 0 && (statusItems & SpreadsheetStatusBarItems.Sum) != 0) parts.Add("Sum: " + NumberFormatter.General(sum));
            using (Font f = new Font("Segoe UI", 8.25f))
            using (StringFormat left = new StringFormat { LineAlignment = StringAlignment.Center })
            using (StringFormat right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
            {
                g.DrawString(editor != null ? "Edit" : "Ready", f, SystemBrushes.ControlText, new Rectangle(r.X + 6, r.Y, 80, r.Height), left);
                g.DrawString(string.Join("    ", parts), f, SystemBrushes.ControlText, new Rectangle(r.X, r.Y, r.Width - 8, r.Height), right);
            }
        }

        // ================= mouse =================
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!Focused) Focus();
            CommitEditor();
            Worksheet ws = Sheet;
            foreach (KeyValuePair<Rectangle, Worksheet> t in tabRects)
                if (t.Key.Contains(e.Location)) { ActiveWorksheet = t.Value; base.OnMouseDown(e); return; }
            int row, col;
            // Here a plain click always replaces the selection, and header borders cannot be
            // dragged to resize. DevExpress adds a range on Ctrl+click and resizes columns or rows
            // when a header edge is dragged.
            if (HitCell(e.Location, out row, out col))
            {
                bool inSelection = row >= 0 && col >= 0 && ws.GetSelectedRanges().Any(s => s.Contains(row, col));
                if (e.Button == MouseButtons.Right && inSelection) { base.OnMouseDown(e); return; }
                if (row == -1 && col == -1) ws.Selection = ws.Range.FromLTRB(0, 0, Worksheet.MaxColumns - 1, Worksheet.MaxRows - 1);
                else if (row == -1) { SelectRange(0, col, Worksheet.MaxRows - 1, col, 0, col); anchorRow = 0; anchorCol = col; }
                else if (col == -1) { SelectRange(row, 0, row, Worksheet.MaxColumns - 1, row, 0); anchorRow = row; anchorCol = 0; }
                else if ((ModifierKeys & Keys.Shift) != 0 && e.Button == MouseButtons.Left)
                    SelectRange(Math.Min(anchorRow, row), Math.Min(anchorCol, col), Math.Max(anchorRow, row), Math.Max(anchorCol, col), anchorRow, anchorCol);
                else
                {
                    anchorRow = row; anchorCol = col;
                    SelectCell(row, col);
                    selecting = e.Button == MouseButtons.Left;
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!selecting) return;
            int row, col;
            if (!HitCell(e.Location, out row, out col) || row < 0 || col < 0) return;
            SelectRange(Math.Min(anchorRow, row), Math.Min(anchorCol, col), Math.Max(anchorRow, row), Math.Max(anchorCol, col), anchorRow, anchorCol);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            selecting = false;
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right)
            {
                int row, col;
                if (HitCell(e.Location, out row, out col)) ShowContextMenu(e.Location, row == -1 ? SpreadsheetMenuType.Column : col == -1 ? SpreadsheetMenuType.Row : SpreadsheetMenuType.Cell);
                else foreach (KeyValuePair<Rectangle, Worksheet> t in tabRects) if (t.Key.Contains(e.Location)) ShowContextMenu(e.Location, SpreadsheetMenuType.SheetTab);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            int row, col;
            if (e.Button == MouseButtons.Left && HitCell(e.Location, out row, out col) && row >= 0 && col >= 0) BeginEdit(null);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            CommitEditor();
            Worksheet ws = Sheet;
            // The wheel always scrolls three rows here, even with Ctrl held. In DevExpress, Ctrl
            // with the wheel zooms the view.
            int step = -Math.Sign(e.Delta) * 3;
            ws.ScrollTopRow = Math.Max(ws.FrozenRows, Math.Max(ws.ScrollTopRow, ws.FrozenRows) + step);
            UpdateScrollBars();
            Invalidate();
        }

        private void SelectCell(int row, int col)
        {
            Worksheet ws = Sheet;
            CellRange m = ws.FindMerge(row, col);
            if (m != null) { SelectRange(m.TopRowIndex, m.LeftColumnIndex, m.BottomRowIndex, m.RightColumnIndex, m.TopRowIndex, m.LeftColumnIndex); return; }
            ws.Select(row, col);
            AfterSelect(row, col);
        }

        private void SelectRange(int r1, int c1, int r2, int c2, int activeRow, int activeCol)
        {
            Worksheet ws = Sheet;
            ws.SetSelectedRanges(new List<CellRange> { ws.Range.FromLTRB(c1, r1, c2, r2) });
            ws.SelectedCell = ws[activeRow, activeCol];
            AfterSelect(activeRow, activeCol);
        }

        private void AfterSelect(int row, int col)
        {
            EnsureVisible(row, col);
            Invalidate();
            EventHandler h = SelectionChanged;
            if (h != null) h(this, EventArgs.Empty);
        }

        // ================= context menu =================
        private void ShowContextMenu(Point location, SpreadsheetMenuType type)
        {
            SpreadsheetPopupMenu menu = new SpreadsheetPopupMenu();
            // The default menu in this stub has only Copy, Paste and Clear Contents. DevExpress
            // builds a fuller menu, with items such as Cut, Insert and Delete, before raising
            // PopupMenuShowing.
            if (type == SpreadsheetMenuType.Cell || type == SpreadsheetMenuType.Row || type == SpreadsheetMenuType.Column)
            {
                menu.Items.Add(new SpreadsheetMenuItem("Copy", (s, e) => CopySelection()));
                menu.Items.Add(new SpreadsheetMenuItem("Paste", (s, e) => PasteClipboard()));
                menu.Items.Add(new SpreadsheetMenuItem("Clear Contents", (s, e) => ClearSelection()));
            }
            PopupMenuShowingEventArgs args = new PopupMenuShowingEventArgs(menu, type);
            PopupMenuShowingEventHandler h = PopupMenuShowing;
            if (h != null) h(this, args);
            if (args.Menu == null || args.Menu.Items.Count == 0) return;
            ContextMenuStrip strip = new ContextMenuStrip();
            AddMenuItems(strip.Items, args.Menu.Items);
            strip.Closed += (s, e) => BeginInvokeDispose(strip);
            strip.Show(this, location);
        }

        private void BeginInvokeDispose(ContextMenuStrip strip)
        {
            if (IsHandleCreated) BeginInvoke((MethodInvoker)(() => strip.Dispose()));
        }

        private static void AddMenuItems(ToolStripItemCollection target, DXMenuItemCollection items)
        {
            foreach (DXMenuItem item in items)
            {
                if (!item.Visible) continue;
                if (item.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                ToolStripMenuItem t = new ToolStripMenuItem(item.Caption) { Enabled = item.Enabled, Image = item.Image };
                DXSubMenuItem sub = item as DXSubMenuItem;
                if (sub != null && !(item is SpreadsheetPopupMenu)) AddMenuItems(t.DropDownItems, sub.Items);
                else
                {
                    DXMenuItem captured = item;
                    t.Click += (s, e) => captured.PerformClick();
                }
                target.Add(t);
            }
        }

        /// <summary>
        /// Only display text goes to the clipboard here, as tab-separated lines cut off at the data
        /// extent. DevExpress also carries formulas and formats, so they survive a paste inside a
        /// workbook.
        /// </summary>
        private void CopySelection()
        {
            Worksheet ws = Sheet;
            CellRange sel = ws.Selection;
            int lastRow, lastCol; ws.GetDataExtent(out lastRow, out lastCol);
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int r = sel.TopRowIndex; r <= Math.Min(sel.BottomRowIndex, lastRow); r++)
            {
                List<string> cells = new List<string>();
                for (int c = sel.LeftColumnIndex; c <= Math.Min(sel.RightColumnIndex, lastCol); c++) cells.Add(ws.GetDisplayText(r, c));
                sb.Append(string.Join("\t", cells)).Append("\r\n");
            }
            try { if (sb.Length > 0) Clipboard.SetText(sb.ToString()); } catch (Exception) { }
        }

        private void PasteClipboard()
        {
            string text;
            try { text = Clipboard.GetText(); } catch (Exception) { return; }
            if (string.IsNullOrEmpty(text)) return;
            Worksheet ws = Sheet;
            Cell a = ws.ActiveCell;
            string[] lines = text.Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
            document.BeginUpdate();
            for (int i = 0; i < lines.Length; i++)
            {
                string[] cells = lines[i].Split('\t');
                for (int j = 0; j < cells.Length; j++) ws.SetValueFromText(a.RowIndex + i, a.ColumnIndex + j, cells[j]);
            }
            document.EndUpdate();
        }

        private void ClearSelection()
        {
            Worksheet ws = Sheet;
            document.BeginUpdate();
            foreach (CellRange r in ws.GetSelectedRanges()) ws.ClearContents(r);
            document.EndUpdate();
        }

        // ================= keyboard =================
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.Tab: case Keys.Enter: case Keys.Home: case Keys.End: case Keys.PageUp: case Keys.PageDown:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || editor != null) return;
            Worksheet ws = Sheet;
            Cell a = ws.ActiveCell;
            int row = a.RowIndex, col = a.ColumnIndex;
            int page = Math.Max(1, VisibleRows(ws).Count - ws.FrozenRows - 1);
            // In this stub, Ctrl with an arrow key moves only one cell, End does nothing, and no
            // key does cut or undo. DevExpress jumps to the edge of the data on Ctrl+arrow and
            // handles Ctrl+X and Ctrl+Z.
            switch (e.KeyCode)
            {
                case Keys.Up: row--; break;
                case Keys.Down: case Keys.Enter: row++; break;
                case Keys.Left: col--; break;
                case Keys.Right: case Keys.Tab: col++; break;
                case Keys.PageUp: row -= page; break;
                case Keys.PageDown: row += page; break;
                case Keys.Home: col = 0; if (e.Control) row = 0; break;
                case Keys.F2: BeginEdit(null); e.Handled = true; return;
                case Keys.Delete: ClearSelection(); e.Handled = true; return;
                case Keys.C: if (e.Control) { CopySelection(); e.Handled = true; } return;
                case Keys.V: if (e.Control) { PasteClipboard(); e.Handled = true; } return;
                default: return;
            }
            row = Math.Max(0, Math.Min(Worksheet.MaxRows - 1, row));
            col = Math.Max(0, Math.Min(Worksheet.MaxColumns - 1, col));
            if (e.Shift && e.KeyCode != Keys.Tab && e.KeyCode != Keys.Enter)
            {
                CellRange s = ws.Selection;
                int ar = anchorRow, ac = anchorCol;
                if (!s.Contains(ar, ac)) { ar = a.RowIndex; ac = a.ColumnIndex; anchorRow = ar; anchorCol = ac; }
                int r1 = Math.Min(ar, row), r2 = Math.Max(ar, row), c1 = Math.Min(ac, col), c2 = Math.Max(ac, col);
                ws.SetSelectedRanges(new List<CellRange> { ws.Range.FromLTRB(c1, r1, c2, r2) });
                ws.SelectedCell = ws[row, col];
                AfterSelect(row, col);
            }
            else
            {
                anchorRow = row; anchorCol = col;
                SelectCell(row, col);
            }
            e.Handled = true;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || editor != null) return;
            if (char.IsControl(e.KeyChar)) return;
            BeginEdit(e.KeyChar.ToString());
            e.Handled = true;
        }

        // ================= editing =================
        /// <summary>True while a cell editor is open.</summary>
        public bool IsCellEditorActive { get { return editor != null; } }

        private string EditText(Worksheet ws, int row, int col)
        {
            string f = ws.GetFormula(row, col);
            if (f != null) return "=" + f;
            CellValue v = ws.GetValue(row, col);
            if (v.IsEmpty) return string.Empty;
            if (v.IsText) return v.TextValue;
            if (v.IsDateTime) return ws.GetDisplayText(row, col);
            if (v.IsNumeric) return v.NumericValue.ToString("R", CultureInfo.CurrentCulture);
            return ws.GetDisplayText(row, col);
        }

        /// <summary>Opens the editor of the active cell; initial text replaces the value when given.</summary>
        public void ShowCellEditor() { BeginEdit(null); }

        private void BeginEdit(string initialText)
        {
            Worksheet ws = Sheet;
            Cell cell = ws.ActiveCell;
            SpreadsheetCellCancelEventArgs args = new SpreadsheetCellCancelEventArgs(ws, cell);
            CellBeginEditEventHandler h = CellBeginEdit;
            if (h != null) h(this, args);
            if (args.Cancel) return;
            EnsureVisible(cell.RowIndex, cell.ColumnIndex);
            CellRange m = ws.FindMerge(cell.RowIndex, cell.ColumnIndex);
            Rectangle rc = m != null ? RangeRect(m.TopRowIndex, m.LeftColumnIndex, m.BottomRowIndex, m.RightColumnIndex, VisibleRows(ws), VisibleColumns(ws)) : CellRect(cell.RowIndex, cell.ColumnIndex);
            if (rc.IsEmpty) return;
            CustomCellInplaceEditor custom = ws.CustomCellInplaceEditors.GetCustomCellInplaceEditors(cell).FirstOrDefault();
            CellFormat f = ws.GetFormat(cell.RowIndex, cell.ColumnIndex);
            Control ed;
            // Only the list types and DateEdit get their own control here. Any other
            // CustomCellInplaceEditorType falls back to a plain text box, unlike DevExpress, which
            // shows an editor of the named type.
            if (custom != null && (custom.EditorType == CustomCellInplaceEditorType.ComboBox || custom.EditorType == CustomCellInplaceEditorType.DropDown || custom.EditorType == CustomCellInplaceEditorType.ListEditor))
            {
                ComboBox cb = new ComboBox { DropDownStyle = custom.UseOnlyListValues ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown };
                IList<string> items = custom.Value != null ? custom.Value.GetTexts() : new List<string>();
                foreach (string s in items) cb.Items.Add(s);
                string current = initialText ?? ws.GetDisplayText(cell.RowIndex, cell.ColumnIndex);
                int idx = cb.Items.IndexOf(current);
                if (idx >= 0) cb.SelectedIndex = idx;
                else if (cb.DropDownStyle == ComboBoxStyle.DropDown) cb.Text = current;
                cb.SelectionChangeCommitted += (s, e) => { if (editor == cb) BeginInvoke((MethodInvoker)(() => CommitEditor())); };
                ed = cb;
                rc.Height = Math.Max(rc.Height, cb.PreferredHeight);
            }
            else if (custom != null && custom.EditorType == CustomCellInplaceEditorType.DateEdit)
            {
                DateTimePicker dp = new DateTimePicker { Format = DateTimePickerFormat.Short };
                CellValue v = ws.GetValue(cell.RowIndex, cell.ColumnIndex);
                DateTime d = v.IsDateTime || v.IsNumeric ? v.DateTimeValue : DateTime.Today;
                if (v.IsText) DateTime.TryParse(v.TextValue, out d);
                if (d < dp.MinDate || d > dp.MaxDate) d = DateTime.Today;
                dp.Value = d;
                ed = dp;
                rc.Height = Math.Max(rc.Height, dp.PreferredSize.Height);
                rc.Width = Math.Max(rc.Width, 120);
            }
            else
            {
                TextBox tb = new TextBox { BorderStyle = BorderStyle.FixedSingle, Text = initialText ?? EditText(ws, cell.RowIndex, cell.ColumnIndex) };
                tb.Font = FontOf(f);
                tb.Multiline = false;
                ed = tb;
                rc.Width = Math.Max(rc.Width, 60);
            }
            ed.Tag = custom;
            ed.Bounds = rc;
            ed.KeyDown += EditorKeyDown;
            ed.Leave += (s, e) => { if (editor == s) CommitEditor(); };
            editor = ed;
            editCell = cell;
            Controls.Add(ed);
            ed.BringToFront();
            ed.Focus();
            TextBox t = ed as TextBox;
            if (t != null) t.SelectionStart = t.Text.Length;
            Invalidate();
        }

        private void EditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) { CancelEditor(); e.Handled = true; e.SuppressKeyPress = true; Focus(); return; }
            ComboBox cb = sender as ComboBox;
            if (cb != null && cb.DroppedDown && e.KeyCode != Keys.Enter) return;
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                e.Handled = true; e.SuppressKeyPress = true;
                Cell c = editCell;
                if (!CommitEditor()) return;
                Focus();
                int row = c.RowIndex + (e.KeyCode == Keys.Enter ? (e.Shift ? -1 : 1) : 0);
                int col = c.ColumnIndex + (e.KeyCode == Keys.Tab ? (e.Shift ? -1 : 1) : 0);
                anchorRow = Math.Max(0, row); anchorCol = Math.Max(0, col);
                SelectCell(anchorRow, anchorCol);
            }
        }

        /// <summary>Closes the open cell editor, keeping what was typed; false when none was open.</summary>
        public bool CloseCellEditor(CellEditorEnterValueMode mode)
        {
            if (editor == null) return false;
            if (mode == CellEditorEnterValueMode.Cancel) { CancelEditor(); return true; }
            return CommitEditor();
        }

        private bool CommitEditor()
        {
            Control ed = editor;
            if (ed == null) return true;
            Cell cell = editCell;
            Worksheet ws = cell.Worksheet;
            CellValue old = ws.GetValue(cell.RowIndex, cell.ColumnIndex);
            string text;
            DateTimePicker dp = ed as DateTimePicker;
            editor = null;
            editCell = null;
            if (dp != null)
            {
                text = null;
                ws.SetValue(cell.RowIndex, cell.ColumnIndex, dp.Value.Date);
            }
            else
            {
                text = ed.Text;
                CellEndEditEventArgs end = new CellEndEditEventArgs(ws, cell, text);
                CellEndEditEventHandler eh = CellEndEdit;
                if (eh != null) eh(this, end);
                if (!end.Cancel) ws.SetValueFromText(cell.RowIndex, cell.ColumnIndex, end.EditorText);
            }
            RemoveEditor(ed);
            CellValue now = ws.GetValue(cell.RowIndex, cell.ColumnIndex);
            if (old != now)
            {
                CellValueChangedEventHandler h = CellValueChanged;
                if (h != null) h(this, new CellValueChangedEventArgs(ws, cell, old, now));
            }
            Invalidate();
            return true;
        }

        private void CancelEditor()
        {
            Control ed = editor;
            if (ed == null) return;
            editor = null;
            editCell = null;
            RemoveEditor(ed);
            Invalidate();
        }

        private void RemoveEditor(Control ed)
        {
            bool hadFocus = ed.ContainsFocus;
            Controls.Remove(ed);
            if (IsHandleCreated) BeginInvoke((MethodInvoker)(() => ed.Dispose()));
            else ed.Dispose();
            if (hadFocus) Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { foreach (Font f in fonts.Values) f.Dispose(); fonts.Clear(); }
            base.Dispose(disposing);
        }
    }
}
