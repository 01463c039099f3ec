// Stands in for DevExpress.Spreadsheet (DevExpress is served by no registry here): a worksheet
// that keeps its cells (values, formulas, tags, formats), row and column sizes, merges, freeze
// panes, selection and in-place editors.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Spreadsheet.Charts;

namespace DevExpress.Spreadsheet
{
    /// <summary>
    /// Keeps a worksheet's cells in a dictionary keyed by row * MaxColumns + column, with a per-row
    /// index of those keys. When a range is shorter than the number of rows in use, clearing,
    /// merging and row-format changes walk only the indexed rows instead of every cell. A cell's
    /// format comes from its own format first, then its row's, then its column's, then the sheet
    /// default; changing a format clones the inherited one into the cell before editing it. Formula
    /// results and the used-area extents are cached against the workbook's Version, and every
    /// change calls the workbook's OnChanged. Inserting or deleting rows or columns moves cells,
    /// row and column formats, sizes, hidden flags and merges by the same offset, dropping cells
    /// that leave the grid.
    /// </summary>
    internal sealed class CellData
    {
        public CellValue Value = CellValue.Empty;
        public string Formula;          // without the leading '='
        public object Tag;
        public CellFormat Format;
        public CellValue Cached;
        public int CachedVersion = -1;
        public bool HasContent { get { return !Value.IsEmpty || Formula != null; } }
    }

    /// <summary>The cells of a sheet by key (row * MaxColumns + column), with the keys of each row at hand.</summary>
    internal sealed class CellStore : IEnumerable<KeyValuePair<long, CellData>>
    {
        private readonly Dictionary<long, CellData> map = new Dictionary<long, CellData>();
        private readonly Dictionary<int, HashSet<long>> byRow = new Dictionary<int, HashSet<long>>();

        private static int RowOf(long key) { return (int)(key / Worksheet.MaxColumns); }

        public int Count { get { return map.Count; } }
        public IEnumerable<long> Keys { get { return map.Keys; } }
        public IEnumerable<CellData> Values { get { return map.Values; } }
        public bool TryGetValue(long key, out CellData d) { return map.TryGetValue(key, out d); }

        public CellData this[long key]
        {
            get { return map[key]; }
            set
            {
                map[key] = value;
                HashSet<long> set;
                int r = RowOf(key);
                if (!byRow.TryGetValue(r, out set)) { set = new HashSet<long>(); byRow[r] = set; }
                set.Add(key);
            }
        }

        public bool Remove(long key)
        {
            if (!map.Remove(key)) return false;
            HashSet<long> set;
            int r = RowOf(key);
            if (byRow.TryGetValue(r, out set)) { set.Remove(key); if (set.Count == 0) byRow.Remove(r); }
            return true;
        }

        public void Clear() { map.Clear(); byRow.Clear(); }

        /// <summary>The keys of the cells of one row.</summary>
        public IEnumerable<long> KeysInRow(int row)
        {
            HashSet<long> set;
            return byRow.TryGetValue(row, out set) ? set.ToList() : new long[0];
        }

        public int RowCountUsed { get { return byRow.Count; } }

        public IEnumerator<KeyValuePair<long, CellData>> GetEnumerator() { return map.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class Worksheet
    {
        public const int MaxRows = 1048576;
        public const int MaxColumns = 16384;

        private readonly Workbook book;
        private string name;
        internal readonly CellStore cells = new CellStore();
        internal readonly Dictionary<int, CellFormat> rowFormats = new Dictionary<int, CellFormat>();
        internal readonly Dictionary<int, CellFormat> columnFormats = new Dictionary<int, CellFormat>();
        internal CellFormat defaultFormat = new CellFormat();
        internal readonly Dictionary<int, double> rowHeights = new Dictionary<int, double>();
        internal readonly Dictionary<int, double> columnWidths = new Dictionary<int, double>();
        internal readonly HashSet<int> hiddenRows = new HashSet<int>();
        internal readonly HashSet<int> hiddenColumns = new HashSet<int>();
        internal readonly List<CellRange> merges = new List<CellRange>();
        private double defaultColumnWidth = 200;   // document units, 1/300 inch
        private double defaultRowHeight = 62.5;
        private List<CellRange> selection = new List<CellRange>();
        private Cell activeCell;
        private readonly RowCollection rows;
        private readonly ColumnCollection columns;
        private readonly CellCollection allCells;
        private readonly RangeProvider ranges;
        private readonly CustomCellInplaceEditorCollection editors;
        private readonly ChartCollection charts;

        internal Worksheet(Workbook book, string name)
        {
            this.book = book;
            this.name = name;
            rows = new RowCollection(this);
            columns = new ColumnCollection(this);
            allCells = new CellCollection(this);
            ranges = new RangeProvider(this);
            editors = new CustomCellInplaceEditorCollection(this);
            charts = new ChartCollection(this);
            activeCell = new Cell(this, 0, 0);
            selection.Add(activeCell);
        }

        internal Workbook Workbook { get { return book; } }
        public IWorkbook Document { get { return book; } }

        public string Name
        {
            get { return name; }
            set
            {
                // This stub rejects only empty names and names already used by another sheet,
                // ignoring case; DevExpress also rejects names longer than 31 characters or
                // containing characters such as : \ / ? * [ ].
                if (string.IsNullOrEmpty(value)) throw new ArgumentException("A sheet name cannot be empty.");
                foreach (Worksheet w in book.Worksheets)
                    if (w != this && string.Equals(w.Name, value, StringComparison.OrdinalIgnoreCase))
                        throw new ArgumentException("A sheet named '" + value + "' already exists.");
                name = value;
                book.OnChanged();
            }
        }

        public int Index { get { return book.Worksheets.IndexOf(this); } }
        public bool Visible { get; set; } = true;

        public RowCollection Rows { get { return rows; } }
        public ColumnCollection Columns { get { return columns; } }
        public CellCollection Cells { get { return allCells; } }
        public IRangeProvider Range { get { return ranges; } }
        public CustomCellInplaceEditorCollection CustomCellInplaceEditors { get { return editors; } }
        public ChartCollection Charts { get { return charts; } }

        public Cell this[int rowIndex, int columnIndex] { get { return new Cell(this, rowIndex, columnIndex); } }
        public CellRange this[string reference] { get { return ranges.Parse(reference); } }

        public double DefaultColumnWidth { get { return defaultColumnWidth; } set { defaultColumnWidth = value; Touch(); } }
        public double DefaultRowHeight { get { return defaultRowHeight; } set { defaultRowHeight = value; Touch(); } }

        // ---------- selection ----------
        public CellRange Selection
        {
            get { return selection.Count > 0 ? selection[0] : activeCell; }
            set
            {
                if (value == null) return;
                selection = new List<CellRange> { value };
                activeCell = new Cell(this, value.TopRowIndex, value.LeftColumnIndex);
                book.OnChanged();
            }
        }
        public CellRange SelectedCell
        {
            get { return activeCell; }
            set { if (value != null) { activeCell = new Cell(this, value.TopRowIndex, value.LeftColumnIndex); book.OnChanged(); } }
        }
        internal Cell ActiveCell { get { return activeCell; } }
        public IList<CellRange> GetSelectedRanges() { return new List<CellRange>(selection); }
        public void SetSelectedRanges(IList<CellRange> ranges)
        {
            if (ranges == null || ranges.Count == 0) return;
            selection = new List<CellRange>(ranges);
            activeCell = new Cell(this, ranges[0].TopRowIndex, ranges[0].LeftColumnIndex);
            book.OnChanged();
        }
        internal void Select(int row, int column)
        {
            activeCell = new Cell(this, row, column);
            selection = new List<CellRange> { activeCell };
        }

        // ---------- freeze panes ----------
        internal int FrozenRows { get; private set; }
        internal int FrozenColumns { get; private set; }
        internal int ScrollTopRow { get; set; }
        internal int ScrollLeftColumn { get; set; }

        /// <summary>Freezes the top rows down to the given offset (0 freezes the first row).</summary>
        public void FreezeRows(int rowOffset) { FrozenRows = Math.Max(0, rowOffset + 1); FrozenColumns = 0; Touch(); }
        public void FreezeColumns(int columnOffset) { FrozenColumns = Math.Max(0, columnOffset + 1); FrozenRows = 0; Touch(); }
        public void FreezePanes(int rowOffset, int columnOffset)
        {
            FrozenRows = Math.Max(0, rowOffset + 1);
            FrozenColumns = Math.Max(0, columnOffset + 1);
            Touch();
        }
        public void UnfreezePanes() { FrozenRows = 0; FrozenColumns = 0; Touch(); }
        internal void SetFrozen(int rows, int cols) { FrozenRows = rows; FrozenColumns = cols; }

        public void ScrollTo(int rowIndex, int columnIndex) { ScrollTopRow = Math.Max(0, rowIndex); ScrollLeftColumn = Math.Max(0, columnIndex); Touch(); }
        public void ScrollToRow(int rowIndex) { ScrollTopRow = Math.Max(0, rowIndex); Touch(); }
        public void ScrollToColumn(int columnIndex) { ScrollLeftColumn = Math.Max(0, columnIndex); Touch(); }

        public void Move(int position) { book.Worksheets.MoveSheet(this, position); }

        // ---------- used range ----------
        private int extentVersion = -1;
        private int usedTop, usedLeft, usedBottom, usedRight, dataLastRow, dataLastColumn;

        /// <summary>Works out the used area and the data extent once per change of the workbook.</summary>
        private void ComputeExtents()
        {
            if (extentVersion == book.Version) return;
            int top = int.MaxValue, left = int.MaxValue, bottom = -1, right = -1;
            int lastRow = -1, lastCol = -1;
            foreach (KeyValuePair<long, CellData> kv in cells)
            {
                CellData d = kv.Value;
                if (!d.HasContent && d.Format == null) continue;
                int r = (int)(kv.Key / MaxColumns), c = (int)(kv.Key % MaxColumns);
                if (r < top) top = r;
                if (r > bottom) bottom = r;
                if (c < left) left = c;
                if (c > right) right = c;
            }
            lastRow = bottom; lastCol = right;
            foreach (CellRange m in merges)
            {
                top = Math.Min(top, m.r1); left = Math.Min(left, m.c1);
                bottom = Math.Max(bottom, m.r2); right = Math.Max(right, m.c2);
            }
            usedTop = top; usedLeft = left; usedBottom = bottom; usedRight = right;
            dataLastRow = lastRow; dataLastColumn = lastCol;
            extentVersion = book.Version;
        }

        public CellRange GetUsedRange()
        {
            ComputeExtents();
            if (usedBottom < 0) return new CellRange(this, 0, 0, 0, 0);
            return new CellRange(this, usedTop, usedLeft, usedBottom, usedRight);
        }

        /// <summary>The last row and column holding a value or formula (-1 when none).</summary>
        internal void GetDataExtent(out int lastRow, out int lastColumn)
        {
            ComputeExtents();
            lastRow = dataLastRow; lastColumn = dataLastColumn;
        }

        // ---------- cell storage ----------
        internal static long Key(int row, int column) { return (long)row * MaxColumns + column; }

        internal CellData FindCell(int row, int column)
        {
            CellData d;
            return cells.TryGetValue(Key(row, column), out d) ? d : null;
        }

        internal CellData GetOrCreateCell(int row, int column)
        {
            if (row < 0 || row >= MaxRows || column < 0 || column >= MaxColumns)
                throw new ArgumentOutOfRangeException("row", "The cell (" + row + ", " + column + ") lies outside the worksheet.");
            long k = Key(row, column);
            CellData d;
            if (!cells.TryGetValue(k, out d)) { d = new CellData(); cells[k] = d; }
            return d;
        }

        internal void Touch() { book.OnChanged(); }

        internal CellValue GetValue(int row, int column)
        {
            CellData d = FindCell(row, column);
            if (d == null) return CellValue.Empty;
            if (d.Formula == null) return d.Value;
            if (d.CachedVersion == book.Version && d.Cached != null) return d.Cached;
            CellValue v = FormulaEngine.Evaluate(this, row, column, d.Formula);
            d.Cached = v; d.CachedVersion = book.Version;
            return v;
        }

        internal void SetValue(int row, int column, CellValue value)
        {
            if (value == null) value = CellValue.Empty;
            CellData d = value.IsEmpty ? FindCell(row, column) : GetOrCreateCell(row, column);
            if (d == null) return;
            d.Value = value;
            d.Formula = null;
            if (value.IsDateTime)
            {
                CellFormat f = GetFormat(row, column);
                if (!NumberFormatter.IsDateFormat(f.NumberFormat))
                {
                    if (d.Format == null) d.Format = f.Clone();
                    DateTime dt = value.DateTimeValue;
                    d.Format.NumberFormat = dt.TimeOfDay == TimeSpan.Zero ? "m/d/yyyy" : "m/d/yyyy h:mm";
                }
            }
            if (d.Format == null && !d.HasContent && d.Tag == null) cells.Remove(Key(row, column));
            bool extentsValid = extentVersion == book.Version && d.HasContent;
            book.OnChanged();
            if (extentsValid)
            {
                // A value added inside or next to the known extents keeps them up to date without a rescan.
                if (usedBottom < 0) { usedTop = usedBottom = row; usedLeft = usedRight = column; }
                else
                {
                    usedTop = Math.Min(usedTop, row); usedBottom = Math.Max(usedBottom, row);
                    usedLeft = Math.Min(usedLeft, column); usedRight = Math.Max(usedRight, column);
                }
                dataLastRow = Math.Max(dataLastRow, row); dataLastColumn = Math.Max(dataLastColumn, column);
                extentVersion = book.Version;
            }
        }

        internal void SetValues(CellRange range, CellValue value)
        {
            foreach (Cell c in range) SetValue(c.RowIndex, c.ColumnIndex, value);
        }

        internal string GetFormula(int row, int column)
        {
            CellData d = FindCell(row, column);
            return d == null ? null : d.Formula;
        }

        internal void SetFormula(int row, int column, string formula)
        {
            if (string.IsNullOrEmpty(formula)) { SetValue(row, column, CellValue.Empty); return; }
            string f = formula.Trim();
            if (!f.StartsWith("="))
            {
                SetValue(row, column, ParseInput(f));
                return;
            }
            CellData d = GetOrCreateCell(row, column);
            d.Formula = f.Substring(1);
            d.Value = CellValue.Empty;
            d.CachedVersion = -1;
            book.OnChanged();
        }

        /// <summary>Turns typed text into a number, date, boolean or text, as a user's entry is read.</summary>
        internal static CellValue ParseInput(string text)
        {
            if (text == null || text.Length == 0) return CellValue.Empty;
            double d;
            if (double.TryParse(text, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.CurrentCulture, out d))
                return d;
            if (string.Equals(text, "TRUE", StringComparison.OrdinalIgnoreCase)) return true;
            if (string.Equals(text, "FALSE", StringComparison.OrdinalIgnoreCase)) return false;
            DateTime dt;
            if (text.IndexOfAny(new[] { '/', '-' }) > 0 && DateTime.TryParse(text, System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out dt))
                return dt;
            return text;
        }

        /// <summary>Sets a cell from text typed by a user: a leading '=' makes a formula.</summary>
        internal void SetValueFromText(int row, int column, string text)
        {
            if (text != null && text.StartsWith("=") && text.Length > 1) SetFormula(row, column, text);
            else SetValue(row, column, ParseInput(text));
        }

        internal string GetDisplayText(int row, int column)
        {
            return NumberFormatter.Format(GetValue(row, column), GetFormat(row, column).NumberFormat);
        }

        // ---------- formats ----------
        internal CellFormat GetFormat(int row, int column)
        {
            CellData d = FindCell(row, column);
            if (d != null && d.Format != null) return d.Format;
            CellFormat f;
            if (rowFormats.TryGetValue(row, out f)) return f;
            if (columnFormats.TryGetValue(column, out f)) return f;
            return defaultFormat;
        }

        internal bool HasOwnFormat(int row, int column)
        {
            CellData d = FindCell(row, column);
            return d != null && d.Format != null;
        }

        internal void ChangeFormat(CellRange range, Action<CellFormat> change)
        {
            bool wholeRows = range.IsWholeRows, wholeCols = range.IsWholeColumns;
            if (wholeRows && wholeCols)
            {
                change(defaultFormat);
                foreach (CellFormat f in rowFormats.Values) change(f);
                foreach (CellFormat f in columnFormats.Values) change(f);
                foreach (CellData d in cells.Values) if (d.Format != null) change(d.Format);
            }
            else if (wholeRows || wholeCols)
            {
                Dictionary<int, CellFormat> lines = wholeRows ? rowFormats : columnFormats;
                int a = wholeRows ? range.r1 : range.c1, b = wholeRows ? range.r2 : range.c2;
                for (int i = a; i <= b; i++)
                {
                    CellFormat f;
                    if (!lines.TryGetValue(i, out f)) { f = defaultFormat.Clone(); lines[i] = f; }
                    change(f);
                }
                IEnumerable<long> keys = wholeRows && (long)(b - a + 1) < cells.RowCountUsed ? Enumerable.Range(a, b - a + 1).SelectMany(r => cells.KeysInRow(r)) : cells.Keys.ToList();
                foreach (long key in keys)
                {
                    CellData cd = cells[key];
                    int r = (int)(key / MaxColumns), c = (int)(key % MaxColumns);
                    int i = wholeRows ? r : c;
                    if (i < a || i > b) continue;
                    if (cd.Format == null) cd.Format = EffectiveFormatExceptCell(r, c).Clone();
                    if (!ReferenceEquals(cd.Format, lines[i])) change(cd.Format);
                }
            }
            else
            {
                ChangeFormatPerCell(range, (f, r, c) => change(f));
                return;
            }
            // Formats of whole rows or columns add no cells, so the known extents stay right.
            bool extentsValid = extentVersion == book.Version;
            book.OnChanged();
            if (extentsValid) extentVersion = book.Version;
        }

        private CellFormat EffectiveFormatExceptCell(int row, int column)
        {
            CellFormat f;
            if (rowFormats.TryGetValue(row, out f)) return f;
            if (columnFormats.TryGetValue(column, out f)) return f;
            return defaultFormat;
        }

        internal void ChangeFormatPerCell(CellRange range, Action<CellFormat, int, int> change)
        {
            int rb = range.r2, cb = range.c2;
            if (range.IsWholeRows || range.IsWholeColumns)
            {
                CellRange used = GetUsedRange();
                if (range.IsWholeColumns) rb = Math.Min(rb, used.r2);
                if (range.IsWholeRows) cb = Math.Min(cb, used.c2);
            }
            for (int r = range.r1; r <= rb; r++)
                for (int c = range.c1; c <= cb; c++)
                {
                    CellData d = GetOrCreateCell(r, c);
                    if (d.Format == null) d.Format = EffectiveFormatExceptCell(r, c).Clone();
                    change(d.Format, r, c);
                }
            bool extentsValid = extentVersion == book.Version && rb >= range.r1 && cb >= range.c1;
            book.OnChanged();
            if (extentsValid)
            {
                if (usedBottom < 0) { usedTop = range.r1; usedLeft = range.c1; usedBottom = rb; usedRight = cb; }
                else
                {
                    usedTop = Math.Min(usedTop, range.r1); usedLeft = Math.Min(usedLeft, range.c1);
                    usedBottom = Math.Max(usedBottom, rb); usedRight = Math.Max(usedRight, cb);
                }
                dataLastRow = Math.Max(dataLastRow, rb); dataLastColumn = Math.Max(dataLastColumn, cb);
                extentVersion = book.Version;
            }
        }

        // ---------- clearing ----------
        public void Clear(CellRange range)
        {
            if (range == null) return;
            if (range.IsWholeRows && range.IsWholeColumns) { ClearAll(); return; }
            foreach (long k in KeysIn(range)) cells.Remove(k);
            merges.RemoveAll(m => m.IntersectsWith(range));
            if (range.IsWholeRows) for (int r = range.r1; r <= range.r2; r++) rowFormats.Remove(r);
            if (range.IsWholeColumns) for (int c = range.c1; c <= range.c2; c++) columnFormats.Remove(c);
            book.OnChanged();
        }

        public void ClearContents(CellRange range)
        {
            if (range == null) return;
            foreach (long k in KeysIn(range))
            {
                CellData d = cells[k];
                d.Value = CellValue.Empty; d.Formula = null;
                if (d.Format == null && d.Tag == null) cells.Remove(k);
            }
            book.OnChanged();
        }

        public void ClearFormats(CellRange range)
        {
            if (range == null) return;
            foreach (long k in KeysIn(range))
            {
                CellData d = cells[k];
                d.Format = null;
                if (!d.HasContent && d.Tag == null) cells.Remove(k);
            }
            if (range.IsWholeRows) for (int r = range.r1; r <= range.r2; r++) rowFormats.Remove(r);
            if (range.IsWholeColumns) for (int c = range.c1; c <= range.c2; c++) columnFormats.Remove(c);
            if (range.IsWholeRows && range.IsWholeColumns) defaultFormat = new CellFormat();
            book.OnChanged();
        }

        internal void ClearAll()
        {
            cells.Clear(); rowFormats.Clear(); columnFormats.Clear(); merges.Clear();
            defaultFormat = new CellFormat();
            book.OnChanged();
        }

        private List<long> KeysIn(CellRange range)
        {
            List<long> keys = new List<long>();
            if ((long)range.RowCount < cells.RowCountUsed)
            {
                for (int r = range.TopRowIndex; r <= range.BottomRowIndex; r++)
                    foreach (long k in cells.KeysInRow(r))
                        if (range.Contains(r, (int)(k % MaxColumns))) keys.Add(k);
                return keys;
            }
            foreach (long k in cells.Keys)
            {
                int r = (int)(k / MaxColumns), c = (int)(k % MaxColumns);
                if (range.Contains(r, c)) keys.Add(k);
            }
            return keys;
        }

        // ---------- merges ----------
        internal IList<CellRange> MergedRanges { get { return merges; } }

        internal void MergeCells(CellRange range)
        {
            if (range.RowCount == 1 && range.ColumnCount == 1) return;
            merges.RemoveAll(m => m.IntersectsWith(range));
            merges.Add(new CellRange(this, range.r1, range.c1, range.r2, range.c2));
            // Only the top left cell keeps its value.
            foreach (long k in KeysIn(range))
            {
                int r = (int)(k / MaxColumns), c = (int)(k % MaxColumns);
                if (r == range.r1 && c == range.c1) continue;
                CellData d = cells[k];
                d.Value = CellValue.Empty; d.Formula = null;
            }
            book.OnChanged();
        }

        internal void UnMergeCells(CellRange range)
        {
            merges.RemoveAll(m => m.IntersectsWith(range));
            book.OnChanged();
        }

        internal CellRange FindMerge(int row, int column)
        {
            foreach (CellRange m in merges) if (m.Contains(row, column)) return m;
            return null;
        }

        // ---------- sizes ----------
        internal double GetColumnWidth(int column)
        {
            double w;
            return columnWidths.TryGetValue(column, out w) ? w : defaultColumnWidth;
        }
        internal void SetColumnWidth(int column, double width) { columnWidths[column] = Math.Max(0, width); Touch(); }
        internal double GetRowHeight(int row)
        {
            double h;
            return rowHeights.TryGetValue(row, out h) ? h : defaultRowHeight;
        }
        internal void SetRowHeight(int row, double height) { rowHeights[row] = Math.Max(0, height); Touch(); }

        internal void AutoFitColumn(int column)
        {
            int lastRow, lastCol;
            GetDataExtent(out lastRow, out lastCol);
            double widest = 0;
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                for (int r = 0; r <= lastRow; r++)
                {
                    CellData d = FindCell(r, column);
                    if (d == null || !d.HasContent) continue;
                    CellFormat f = GetFormat(r, column);
                    using (Font font = FontFor(f))
                        widest = Math.Max(widest, g.MeasureString(GetDisplayText(r, column), font).Width);
                }
            }
            if (widest > 0) SetColumnWidth(column, (widest + 8) * 300.0 / 96.0);
        }

        internal static Font FontFor(CellFormat f)
        {
            FontStyle fs = FontStyle.Regular;
            if (f.Bold) fs |= FontStyle.Bold;
            if (f.Italic) fs |= FontStyle.Italic;
            if (f.Underline != UnderlineType.None) fs |= FontStyle.Underline;
            if (f.Strike) fs |= FontStyle.Strikeout;
            try { return new Font(f.FontName, (float)Math.Max(1, f.FontSize), fs); }
            catch { return new Font(FontFamily.GenericSansSerif, (float)Math.Max(1, f.FontSize), fs); }
        }

        // ---------- inserting and deleting ----------
        internal void InsertRows(int index, int count) { ShiftRows(index, count); }
        internal void DeleteRows(int index, int count)
        {
            foreach (long k in KeysIn(new CellRange(this, index, 0, index + count - 1, MaxColumns - 1))) cells.Remove(k);
            ShiftRows(index + count, -count);
        }
        internal void InsertColumns(int index, int count) { ShiftColumns(index, count); }
        internal void DeleteColumns(int index, int count)
        {
            foreach (long k in KeysIn(new CellRange(this, 0, index, MaxRows - 1, index + count - 1))) cells.Remove(k);
            ShiftColumns(index + count, -count);
        }

        private void ShiftRows(int from, int by)
        {
            Dictionary<long, CellData> moved = new Dictionary<long, CellData>();
            foreach (KeyValuePair<long, CellData> kv in cells.ToList())
            {
                int r = (int)(kv.Key / MaxColumns), c = (int)(kv.Key % MaxColumns);
                if (r < from) continue;
                cells.Remove(kv.Key);
                if (r + by >= 0 && r + by < MaxRows) moved[Key(r + by, c)] = kv.Value;
            }
            foreach (KeyValuePair<long, CellData> kv in moved) cells[kv.Key] = kv.Value;
            ShiftIndexMap(rowFormats, from, by);
            ShiftIndexMap(rowHeights, from, by);
            ShiftIndexSet(hiddenRows, from, by);
            for (int i = 0; i < merges.Count; i++)
            {
                CellRange m = merges[i];
                if (m.r1 >= from) merges[i] = new CellRange(this, m.r1 + by, m.c1, m.r2 + by, m.c2);
            }
            book.OnChanged();
        }

        private void ShiftColumns(int from, int by)
        {
            Dictionary<long, CellData> moved = new Dictionary<long, CellData>();
            foreach (KeyValuePair<long, CellData> kv in cells.ToList())
            {
                int r = (int)(kv.Key / MaxColumns), c = (int)(kv.Key % MaxColumns);
                if (c < from) continue;
                cells.Remove(kv.Key);
                if (c + by >= 0 && c + by < MaxColumns) moved[Key(r, c + by)] = kv.Value;
            }
            foreach (KeyValuePair<long, CellData> kv in moved) cells[kv.Key] = kv.Value;
            ShiftIndexMap(columnFormats, from, by);
            ShiftIndexMap(columnWidths, from, by);
            ShiftIndexSet(hiddenColumns, from, by);
            for (int i = 0; i < merges.Count; i++)
            {
                CellRange m = merges[i];
                if (m.c1 >= from) merges[i] = new CellRange(this, m.r1, m.c1 + by, m.r2, m.c2 + by);
            }
            book.OnChanged();
        }

        private static void ShiftIndexMap<T>(Dictionary<int, T> map, int from, int by)
        {
            List<KeyValuePair<int, T>> move = map.Where(kv => kv.Key >= from).ToList();
            foreach (KeyValuePair<int, T> kv in move) map.Remove(kv.Key);
            foreach (KeyValuePair<int, T> kv in move) if (kv.Key + by >= 0) map[kv.Key + by] = kv.Value;
        }

        private static void ShiftIndexSet(HashSet<int> set, int from, int by)
        {
            List<int> move = set.Where(i => i >= from).ToList();
            foreach (int i in move) set.Remove(i);
            foreach (int i in move) if (i + by >= 0) set.Add(i + by);
        }

        // ---------- references ----------
        public static string ColumnName(int column)
        {
            string s = string.Empty;
            int n = column + 1;
            while (n > 0) { int m = (n - 1) % 26; s = (char)('A' + m) + s; n = (n - 1) / 26; }
            return s;
        }

        internal static int ColumnIndex(string heading)
        {
            int n = 0;
            foreach (char ch in heading.ToUpperInvariant()) { if (ch < 'A' || ch > 'Z') break; n = n * 26 + (ch - 'A' + 1); }
            return n - 1;
        }

        internal static string CellName(int row, int column, bool absolute)
        {
            return absolute ? "$" + ColumnName(column) + "$" + (row + 1) : ColumnName(column) + (row + 1);
        }
    }

    /// <summary>Reads A1-style references: A1, $B$2, A1:C5, A:C, 2:4.</summary>
    internal static class RefParser
    {
        public static bool TryParseCell(string s, ref int pos, out int row, out int column, bool allowColumnOnly, bool allowRowOnly, out bool hasRow, out bool hasColumn)
        {
            row = -1; column = -1; hasRow = false; hasColumn = false;
            int p = pos;
            if (p < s.Length && s[p] == '$') p++;
            int c = 0, letters = 0;
            while (p < s.Length && char.IsLetter(s[p]) && letters < 4) { c = c * 26 + (char.ToUpperInvariant(s[p]) - 'A' + 1); p++; letters++; }
            if (letters > 0) { column = c - 1; hasColumn = true; }
            int q = p;
            if (q < s.Length && s[q] == '$') q++;
            int r = 0, digits = 0;
            while (q < s.Length && char.IsDigit(s[q]) && digits < 8) { r = r * 10 + (s[q] - '0'); q++; digits++; }
            if (digits > 0 && r > 0) { row = r - 1; hasRow = true; p = q; }
            if (!hasColumn && !hasRow) return false;
            if (!hasRow && !allowColumnOnly) return false;
            if (!hasColumn && !allowRowOnly) return false;
            if (hasColumn && column >= Worksheet.MaxColumns) return false;
            if (hasRow && row >= Worksheet.MaxRows) return false;
            pos = p;
            return true;
        }

        public static bool TryParseArea(string s, out int top, out int left, out int bottom, out int right)
        {
            top = left = bottom = right = 0;
            s = s.Trim();
            int pos = 0;
            int r1, c1, r2, c2; bool hr1, hc1, hr2, hc2;
            if (!TryParseCell(s, ref pos, out r1, out c1, true, true, out hr1, out hc1)) return false;
            if (pos == s.Length)
            {
                if (!hr1 || !hc1) return false;
                top = bottom = r1; left = right = c1;
                return true;
            }
            if (s[pos] != ':') return false;
            pos++;
            if (!TryParseCell(s, ref pos, out r2, out c2, true, true, out hr2, out hc2) || pos != s.Length) return false;
            if (hr1 != hr2 || hc1 != hc2) return false;
            top = hr1 ? Math.Min(r1, r2) : 0; bottom = hr1 ? Math.Max(r1, r2) : Worksheet.MaxRows - 1;
            left = hc1 ? Math.Min(c1, c2) : 0; right = hc1 ? Math.Max(c1, c2) : Worksheet.MaxColumns - 1;
            return true;
        }
    }
}
