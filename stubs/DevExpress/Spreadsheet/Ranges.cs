// Stands in for DevExpress.Spreadsheet (DevExpress is served by no registry here): ranges, rows,
// columns and cells of a worksheet. A range is a rectangle of a sheet; its values and formats live
// in the sheet, so any number of range objects may point at the same cells.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DevExpress.Spreadsheet
{
    /// <summary>
    /// Models a rectangle of a worksheet that only holds its clamped corner indices. Cell, Row and
    /// Column are the same rectangle fixed to one cell, one full row or one full column. Every
    /// property and method reads through the Worksheet or writes through it. Reads take the
    /// top-left cell, and writes cover the whole rectangle. Indexers, collections and RangeProvider
    /// build a new range object on each access, so ranges can be compared only by sheet and bounds.
    /// </summary>
    public class CellRange : IFormatHost, IEnumerable<Cell>
    {
        internal readonly Worksheet sheet;
        internal readonly int r1, c1, r2, c2;
        private bool absolute;

        internal CellRange(Worksheet sheet, int top, int left, int bottom, int right)
        {
            this.sheet = sheet;
            r1 = Math.Max(0, Math.Min(top, bottom)); r2 = Math.Min(Worksheet.MaxRows - 1, Math.Max(top, bottom));
            c1 = Math.Max(0, Math.Min(left, right)); c2 = Math.Min(Worksheet.MaxColumns - 1, Math.Max(left, right));
        }

        public Worksheet Worksheet { get { return sheet; } }
        public int TopRowIndex { get { return r1; } }
        public int BottomRowIndex { get { return r2; } }
        public int LeftColumnIndex { get { return c1; } }
        public int RightColumnIndex { get { return c2; } }
        public int RowCount { get { return r2 - r1 + 1; } }
        public int ColumnCount { get { return c2 - c1 + 1; } }
        public int Count { get { long n = (long)RowCount * ColumnCount; return n > int.MaxValue ? int.MaxValue : (int)n; } }

        internal bool IsWholeRows { get { return c1 == 0 && c2 == Worksheet.MaxColumns - 1; } }
        internal bool IsWholeColumns { get { return r1 == 0 && r2 == Worksheet.MaxRows - 1; } }

        /// <summary>The cell at a position counted row by row through the range.</summary>
        public Cell this[int index]
        {
            get
            {
                int cols = ColumnCount;
                return new Cell(sheet, r1 + index / cols, c1 + index % cols);
            }
        }

        /// <summary>The cell at a row and column offset from the range's top left cell.</summary>
        public Cell this[int rowOffset, int columnOffset]
        {
            get { return new Cell(sheet, r1 + rowOffset, c1 + columnOffset); }
        }

        public virtual CellValue Value
        {
            get { return sheet.GetValue(r1, c1); }
            set { sheet.SetValues(this, value); }
        }

        public SpreadsheetFont Font { get { return new SpreadsheetFont(this); } }
        public Fill Fill { get { return new Fill(this); } }
        public Borders Borders { get { return new Borders(this); } }
        public Alignment Alignment { get { return new Alignment(this); } }
        public Protection Protection { get { return new Protection(this); } }
        public Color FillColor
        {
            get { return Fill.BackgroundColor; }
            set { Fill.BackgroundColor = value; }
        }
        public string NumberFormat
        {
            get { return ((IFormatHost)this).ReadFormat().NumberFormat; }
            set { ((IFormatHost)this).WriteFormat(f => f.NumberFormat = value ?? string.Empty); }
        }
        public Style Style
        {
            get
            {
                string name = ((IFormatHost)this).ReadFormat().StyleName;
                StyleCollection styles = sheet.Workbook.Styles;
                return (name != null ? styles[name] : null) ?? styles.DefaultStyle;
            }
            set
            {
                if (value == null) return;
                CellFormat sf = value.Format;
                ((IFormatHost)this).WriteFormat(f => { f.CopyFrom(sf); f.StyleName = value.Name; });
            }
        }

        CellFormat IFormatHost.ReadFormat() { return sheet.GetFormat(r1, c1); }
        void IFormatHost.WriteFormat(Action<CellFormat> change) { sheet.ChangeFormat(this, change); }

        /// <summary>Removes values, formulas and formats of the range.</summary>
        public void Clear() { sheet.Clear(this); }
        public void ClearContents() { sheet.ClearContents(this); }
        public void ClearFormats() { sheet.ClearFormats(this); }

        public void Merge() { sheet.MergeCells(this); }
        public void UnMerge() { sheet.UnMergeCells(this); }

        public IList<CellRange> GetMergedRanges()
        {
            return sheet.MergedRanges.Where(m => m.IntersectsWith(this)).ToList();
        }

        public bool IsMerged { get { return sheet.MergedRanges.Any(m => m.IntersectsWith(this)); } }

        public void SetInsideBorders(Color color, BorderLineStyle style)
        {
            BorderSide b = new BorderSide(style, color);
            sheet.ChangeFormatPerCell(this, (f, r, c) =>
            {
                if (r > r1) f.Top = b;
                if (r < r2) f.Bottom = b;
                if (c > c1) f.Left = b;
                if (c < c2) f.Right = b;
            });
        }

        public void SetOutsideBorders(Color color, BorderLineStyle style)
        {
            BorderSide b = new BorderSide(style, color);
            sheet.ChangeFormatPerCell(this, (f, r, c) =>
            {
                if (r == r1) f.Top = b;
                if (r == r2) f.Bottom = b;
                if (c == c1) f.Left = b;
                if (c == c2) f.Right = b;
            });
        }

        public CellRange GetRangeWithAbsoluteReference()
        {
            CellRange r = new CellRange(sheet, r1, c1, r2, c2);
            r.absolute = true;
            return r;
        }

        public CellRange GetRangeWithRelativeReference() { return new CellRange(sheet, r1, c1, r2, c2); }

        public string GetReferenceA1()
        {
            string a = Worksheet.CellName(r1, c1, absolute);
            return r1 == r2 && c1 == c2 ? a : a + ":" + Worksheet.CellName(r2, c2, absolute);
        }

        public bool IntersectsWith(CellRange other)
        {
            return other != null && other.sheet == sheet && other.r1 <= r2 && other.r2 >= r1 && other.c1 <= c2 && other.c2 >= c1;
        }

        public bool Contains(int row, int column) { return row >= r1 && row <= r2 && column >= c1 && column <= c2; }

        public IEnumerator<Cell> GetEnumerator()
        {
            // A whole row or column is walked only as far as the sheet is used.
            int rb = r2, cb = c2;
            if (IsWholeColumns || IsWholeRows)
            {
                CellRange used = sheet.GetUsedRange();
                if (IsWholeColumns) rb = Math.Min(r2, used.r2);
                if (IsWholeRows) cb = Math.Min(c2, used.c2);
            }
            for (int r = r1; r <= rb; r++)
                for (int c = c1; c <= cb; c++)
                    yield return new Cell(sheet, r, c);
        }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        public override string ToString() { return GetReferenceA1(); }
    }

    public class Cell : CellRange
    {
        internal Cell(Worksheet sheet, int row, int column) : base(sheet, row, column, row, column) { }

        public int RowIndex { get { return r1; } }
        public int ColumnIndex { get { return c1; } }

        public override CellValue Value
        {
            get { return sheet.GetValue(r1, c1); }
            set { sheet.SetValue(r1, c1, value); }
        }

        /// <summary>The value as shown in the cell, formatted by its number format.</summary>
        public string DisplayText { get { return sheet.GetDisplayText(r1, c1); } }

        /// <summary>The formula with a leading '=', or the value as text when the cell holds no formula.</summary>
        public string Formula
        {
            get
            {
                string f = sheet.GetFormula(r1, c1);
                return f != null ? "=" + f : Value.ToString();
            }
            set { sheet.SetFormula(r1, c1, value); }
        }

        public bool HasFormula { get { return sheet.GetFormula(r1, c1) != null; } }

        public object Tag
        {
            get { CellData d = sheet.FindCell(r1, c1); return d == null ? null : d.Tag; }
            set { sheet.GetOrCreateCell(r1, c1).Tag = value; }
        }

        public double ColumnWidth
        {
            get { return sheet.GetColumnWidth(c1); }
            set { sheet.SetColumnWidth(c1, value); }
        }

        public double RowHeight
        {
            get { return sheet.GetRowHeight(r1); }
            set { sheet.SetRowHeight(r1, value); }
        }
    }

    public class Row : CellRange
    {
        internal Row(Worksheet sheet, int index) : base(sheet, index, 0, index, Worksheet.MaxColumns - 1) { }

        public int Index { get { return r1; } }
        /// <summary>The cells of this row under the column heading "A" or the headings "A:D".</summary>
        public CellRange this[string columnHeadings]
        {
            get
            {
                string[] p = columnHeadings.Split(':');
                return new CellRange(sheet, r1, Worksheet.ColumnIndex(p[0]), r1, Worksheet.ColumnIndex(p[p.Length - 1]));
            }
        }
        public double Height { get { return sheet.GetRowHeight(r1); } set { sheet.SetRowHeight(r1, value); } }
        public bool Visible { get { return !sheet.hiddenRows.Contains(r1); } set { if (value) sheet.hiddenRows.Remove(r1); else sheet.hiddenRows.Add(r1); sheet.Touch(); } }
        public void Delete() { sheet.DeleteRows(r1, 1); }
        public void Insert() { sheet.InsertRows(r1, 1); }
    }

    public class Column : CellRange
    {
        internal Column(Worksheet sheet, int index) : base(sheet, 0, index, Worksheet.MaxRows - 1, index) { }

        public int Index { get { return c1; } }
        public string Heading { get { return Worksheet.ColumnName(c1); } }
        public double Width { get { return sheet.GetColumnWidth(c1); } set { sheet.SetColumnWidth(c1, value); } }
        public double WidthInCharacters { get { return Width / 35.0; } set { Width = value * 35.0; } }
        public bool Visible { get { return !sheet.hiddenColumns.Contains(c1); } set { if (value) sheet.hiddenColumns.Remove(c1); else sheet.hiddenColumns.Add(c1); sheet.Touch(); } }
        public void Delete() { sheet.DeleteColumns(c1, 1); }
        public void Insert() { sheet.InsertColumns(c1, 1); }
        public void AutoFit() { sheet.AutoFitColumn(c1); }
    }

    public class RowCollection : IEnumerable<Row>
    {
        private readonly Worksheet sheet;
        internal RowCollection(Worksheet sheet) { this.sheet = sheet; }

        public Row this[int index] { get { return new Row(sheet, index); } }
        /// <summary>A row by its one-based heading, e.g. "5".</summary>
        public Row this[string heading] { get { return new Row(sheet, int.Parse(heading) - 1); } }
        public int LastUsedIndex { get { return sheet.GetUsedRange().BottomRowIndex; } }

        public void Insert(int index) { sheet.InsertRows(index, 1); }
        public void Insert(int index, int count) { sheet.InsertRows(index, count); }
        public void Remove(int index) { sheet.DeleteRows(index, 1); }
        public void Remove(int index, int count) { sheet.DeleteRows(index, count); }
        /// <summary>
        /// The body is empty in this stub, so row heights stay as they are, unlike DevExpress,
        /// which fits the heights of rows first to last to their contents.
        /// </summary>
        public void AutoFit(int first, int last) { }

        public IEnumerator<Row> GetEnumerator()
        {
            int last = sheet.GetUsedRange().BottomRowIndex;
            for (int i = 0; i <= last; i++) yield return new Row(sheet, i);
        }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class ColumnCollection : IEnumerable<Column>
    {
        private readonly Worksheet sheet;
        internal ColumnCollection(Worksheet sheet) { this.sheet = sheet; }

        public Column this[int index] { get { return new Column(sheet, index); } }
        /// <summary>A column by its heading, e.g. "B".</summary>
        public Column this[string heading] { get { return new Column(sheet, Worksheet.ColumnIndex(heading)); } }
        public int LastUsedIndex { get { return sheet.GetUsedRange().RightColumnIndex; } }

        public void Insert(int index) { sheet.InsertColumns(index, 1); }
        public void Insert(int index, int count) { sheet.InsertColumns(index, count); }
        public void Remove(int index) { sheet.DeleteColumns(index, 1); }
        public void Remove(int index, int count) { sheet.DeleteColumns(index, count); }

        /// <summary>Fits the widths of the columns first..last to their contents.</summary>
        public void AutoFit(int first, int last)
        {
            for (int c = first; c <= last; c++) sheet.AutoFitColumn(c);
        }

        public IEnumerator<Column> GetEnumerator()
        {
            int last = sheet.GetUsedRange().RightColumnIndex;
            for (int i = 0; i <= last; i++) yield return new Column(sheet, i);
        }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>All cells of a worksheet.</summary>
    public class CellCollection : CellRange
    {
        internal CellCollection(Worksheet sheet) : base(sheet, 0, 0, Worksheet.MaxRows - 1, Worksheet.MaxColumns - 1) { }

        public Cell this[string reference]
        {
            get { CellRange r = sheet.Range[reference]; return new Cell(sheet, r.TopRowIndex, r.LeftColumnIndex); }
        }

        /// <summary>Removes every value, formula and format of the sheet.</summary>
        public void Clear() { sheet.ClearAll(); }
    }

    /// <summary>Gives ranges of a worksheet by bounds or by A1 reference.</summary>
    public interface IRangeProvider
    {
        CellRange this[string reference] { get; }
        CellRange FromLTRB(int leftColumnIndex, int topRowIndex, int rightColumnIndex, int bottomRowIndex);
        CellRange Parse(string reference);
    }

    internal sealed class RangeProvider : IRangeProvider
    {
        private readonly Worksheet sheet;
        internal RangeProvider(Worksheet sheet) { this.sheet = sheet; }

        public CellRange this[string reference] { get { return Parse(reference); } }

        public CellRange FromLTRB(int leftColumnIndex, int topRowIndex, int rightColumnIndex, int bottomRowIndex)
        {
            return new CellRange(sheet, topRowIndex, leftColumnIndex, bottomRowIndex, rightColumnIndex);
        }

        public CellRange Parse(string reference)
        {
            Worksheet ws = sheet;
            string s = (reference ?? string.Empty).Trim();
            int bang = s.LastIndexOf('!');
            if (bang >= 0)
            {
                string name = s.Substring(0, bang).Trim('\'');
                ws = sheet.Workbook.Worksheets[name];
                s = s.Substring(bang + 1);
            }
            int t, l, b, r;
            if (!RefParser.TryParseArea(s, out t, out l, out b, out r))
                throw new ArgumentException("Invalid range reference: " + reference);
            return new CellRange(ws, t, l, b, r);
        }
    }

    public static class RangeExtensions
    {
        /// <summary>Removes values, formulas and formats of the range.</summary>
        public static void Clear(this CellRange range) { if (range != null) range.Worksheet.Clear(range); }
        public static void ClearContents(this CellRange range) { if (range != null) range.Worksheet.ClearContents(range); }
        public static void ClearFormats(this CellRange range) { if (range != null) range.Worksheet.ClearFormats(range); }
        public static void AutoFitColumns(this CellRange range)
        {
            if (range == null) return;
            for (int c = range.LeftColumnIndex; c <= range.RightColumnIndex && c <= range.Worksheet.GetUsedRange().RightColumnIndex; c++)
                range.Worksheet.AutoFitColumn(c);
        }
        public static void AutoFitRows(this CellRange range) { }
    }
}
