// Stands in for DevExpress.Spreadsheet (DevExpress is served by no registry here): the workbook,
// its sheets, in-place editor definitions and value lists. Files are read and written by
// SpreadsheetFiles (through NPOI).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DevExpress.Spreadsheet
{
    public enum DocumentFormat { Undefined, Xlsx, Xls, Xlsm, Xltx, Xltm, Xlt, Csv, Txt, OpenXml = Xlsx }

    public interface IWorkbook : IDisposable, DevExpress.Utils.IBatchUpdateable
    {
        WorksheetCollection Worksheets { get; }
        StyleCollection Styles { get; }
        void CreateNewDocument();
        bool LoadDocument(string fileName);
        bool LoadDocument(string fileName, DocumentFormat format);
        bool LoadDocument(Stream stream, DocumentFormat format);
        bool LoadDocument(byte[] buffer, DocumentFormat format);
        void SaveDocument(string fileName);
        void SaveDocument(string fileName, DocumentFormat format);
        void SaveDocument(Stream stream, DocumentFormat format);
        byte[] SaveDocument(DocumentFormat format);
        void Calculate();
        void CalculateFull();
        string Path { get; }
    }

    public class Workbook : IWorkbook
    {
        private readonly WorksheetCollection worksheets;
        private StyleCollection styles = new StyleCollection();
        private int updateLevel;
        private bool changedWhileLocked;

        /// <summary>Bumped by every change; formula results are cached per version.</summary>
        internal int Version;

        /// <summary>Raised after a change (outside BeginUpdate/EndUpdate), so a control can repaint.</summary>
        internal event EventHandler Changed;
        /// <summary>Raised when a new document replaces the sheets (load or new).</summary>
        internal event EventHandler DocumentLoaded;

        public Workbook()
        {
            worksheets = new WorksheetCollection(this);
            worksheets.Add("Sheet1");
        }

        public WorksheetCollection Worksheets { get { return worksheets; } }
        public StyleCollection Styles { get { return styles; } }
        public string Path { get; private set; }

        internal void OnChanged()
        {
            unchecked { Version++; }
            if (updateLevel > 0) { changedWhileLocked = true; return; }
            EventHandler h = Changed;
            if (h != null) h(this, EventArgs.Empty);
        }

        public void BeginUpdate() { updateLevel++; }
        public void EndUpdate()
        {
            if (updateLevel > 0) updateLevel--;
            if (updateLevel == 0 && changedWhileLocked) { changedWhileLocked = false; OnChanged(); }
        }

        public void CancelUpdate() { if (updateLevel > 0) updateLevel--; }
        public bool IsUpdateLocked { get { return updateLevel > 0; } }

        /// <summary>
        /// Calculate and CalculateFull only bump Version and raise Changed. Because formula results
        /// are cached per version, the next read recomputes them; no separate recalculation pass
        /// runs here.
        /// </summary>
        public void Calculate() { OnChanged(); }
        public void CalculateFull() { OnChanged(); }

        internal void Reset()
        {
            styles = new StyleCollection();
            worksheets.ClearAll();
        }

        public void CreateNewDocument()
        {
            Reset();
            worksheets.Add("Sheet1");
            Path = null;
            RaiseLoaded();
        }

        internal void RaiseLoaded()
        {
            OnChanged();
            EventHandler h = DocumentLoaded;
            if (h != null) h(this, EventArgs.Empty);
        }

        public bool LoadDocument(string fileName)
        {
            return LoadDocument(fileName, SpreadsheetFiles.FormatFromExtension(fileName));
        }

        public bool LoadDocument(string fileName, DocumentFormat format)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                LoadDocument(fs, format);
            Path = fileName;
            return true;
        }

        public bool LoadDocument(Stream stream, DocumentFormat format)
        {
            SpreadsheetFiles.Load(this, stream, format);
            RaiseLoaded();
            return true;
        }

        public bool LoadDocument(byte[] buffer, DocumentFormat format)
        {
            using (MemoryStream ms = new MemoryStream(buffer)) return LoadDocument(ms, format);
        }

        public void SaveDocument(string fileName)
        {
            SaveDocument(fileName, SpreadsheetFiles.FormatFromExtension(fileName));
        }

        public void SaveDocument(string fileName, DocumentFormat format)
        {
            byte[] data = SaveDocument(format);
            File.WriteAllBytes(fileName, data);
            Path = fileName;
        }

        public void SaveDocument(Stream stream, DocumentFormat format)
        {
            byte[] data = SaveDocument(format);
            stream.Write(data, 0, data.Length);
        }

        public byte[] SaveDocument(DocumentFormat format)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                SpreadsheetFiles.Save(this, ms, format);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Dispose does nothing in this stub, unlike the DevExpress Workbook, which releases its
        /// document when disposed. Using the workbook after Dispose still works here.
        /// </summary>
        public void Dispose() { }
    }

    public class WorksheetCollection : IEnumerable<Worksheet>
    {
        private readonly Workbook book;
        private readonly List<Worksheet> sheets = new List<Worksheet>();
        private Worksheet active;

        internal WorksheetCollection(Workbook book) { this.book = book; }

        /// <summary>Raised when the active sheet changes (old name, new name).</summary>
        internal event Action<string, string> ActiveChanged;

        public int Count { get { return sheets.Count; } }
        public Worksheet this[int index] { get { return sheets[index]; } }
        public Worksheet this[string name]
        {
            get
            {
                Worksheet ws = Find(name);
                if (ws == null) throw new ArgumentException("There is no worksheet named '" + name + "'.");
                return ws;
            }
        }

        internal Worksheet Find(string name)
        {
            foreach (Worksheet w in sheets)
                if (string.Equals(w.Name, name, StringComparison.OrdinalIgnoreCase)) return w;
            return null;
        }

        public Worksheet ActiveWorksheet
        {
            get { return active; }
            set
            {
                if (value == null || !sheets.Contains(value) || value == active) return;
                string old = active != null ? active.Name : null;
                active = value;
                book.OnChanged();
                Action<string, string> h = ActiveChanged;
                if (h != null) h(old, value.Name);
            }
        }

        public Worksheet Add() { return Insert(sheets.Count); }
        public Worksheet Add(string name) { return Insert(sheets.Count, name); }

        public Worksheet Insert(int index)
        {
            int n = sheets.Count + 1;
            while (Find("Sheet" + n) != null) n++;
            return Insert(index, "Sheet" + n);
        }

        public Worksheet Insert(int index, string name)
        {
            if (string.IsNullOrEmpty(name)) return Insert(index);
            if (Find(name) != null) throw new ArgumentException("A worksheet named '" + name + "' already exists.");
            Worksheet ws = new Worksheet(book, name);
            sheets.Insert(Math.Max(0, Math.Min(index, sheets.Count)), ws);
            if (active == null) active = ws;
            book.OnChanged();
            return ws;
        }

        public bool Contains(string name) { return Find(name) != null; }
        public bool Contains(Worksheet worksheet) { return sheets.Contains(worksheet); }
        public int IndexOf(Worksheet worksheet) { return sheets.IndexOf(worksheet); }

        public void Remove(Worksheet worksheet)
        {
            if (worksheet == null || !sheets.Contains(worksheet)) return;
            if (sheets.Count == 1) throw new InvalidOperationException("A workbook must contain at least one visible worksheet.");
            int i = sheets.IndexOf(worksheet);
            sheets.RemoveAt(i);
            if (active == worksheet) ActiveWorksheet = sheets[Math.Min(i, sheets.Count - 1)];
            book.OnChanged();
        }

        public void RemoveAt(int index) { Remove(sheets[index]); }

        internal void MoveSheet(Worksheet ws, int position)
        {
            if (!sheets.Remove(ws)) return;
            sheets.Insert(Math.Max(0, Math.Min(position, sheets.Count)), ws);
            book.OnChanged();
        }

        internal void ClearAll() { sheets.Clear(); active = null; }

        internal Worksheet AddLoaded(string name)
        {
            string n = name;
            int k = 2;
            while (Find(n) != null) n = name + " (" + k++ + ")";
            Worksheet ws = new Worksheet(book, n);
            sheets.Add(ws);
            if (active == null) active = ws;
            return ws;
        }

        internal void SetActiveSilently(Worksheet ws) { active = ws; }

        public IEnumerator<Worksheet> GetEnumerator() { return sheets.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class ActiveSheetChangedEventArgs : EventArgs
    {
        public ActiveSheetChangedEventArgs(string oldActiveSheetName, string newActiveSheetName)
        {
            OldActiveSheetName = oldActiveSheetName;
            NewActiveSheetName = newActiveSheetName;
        }
        public string OldActiveSheetName { get; private set; }
        public string NewActiveSheetName { get; private set; }
    }

    public delegate void ActiveSheetChangedEventHandler(object sender, ActiveSheetChangedEventArgs e);

    public enum CustomCellInplaceEditorType { Custom, ComboBox, Combobox = ComboBox, DateEdit, ListEditor, DropDown, Dropdown = DropDown, Calculator, CheckBox, SpinEdit }

    /// <summary>A list of values for an in-place editor: the texts of the cells of a range, or given values.</summary>
    public class ValueObject
    {
        private readonly CellRange range;
        private readonly IList<CellValue> values;

        private ValueObject(CellRange range, IList<CellValue> values) { this.range = range; this.values = values; }

        public static ValueObject FromRange(CellRange range) { return new ValueObject(range, null); }
        public static ValueObject CreateListSource(CellValue[] values) { return new ValueObject(null, values); }
        public static ValueObject CreateListSource(IList<CellValue> values) { return new ValueObject(null, values.ToList()); }
        public static ValueObject Parse(string text)
        {
            return new ValueObject(null, (text ?? string.Empty).Split(',').Select(t => (CellValue)t.Trim()).ToList());
        }

        public bool IsRange { get { return range != null; } }
        public CellRange RangeValue { get { return range; } }

        /// <summary>The texts offered by the editor, read when it opens.</summary>
        public IList<string> GetTexts()
        {
            List<string> list = new List<string>();
            if (range != null)
            {
                CellRange r = range;
                if (r.IsWholeColumns || r.IsWholeRows)
                {
                    CellRange used = r.Worksheet.GetUsedRange();
                    r = new CellRange(r.Worksheet, r.TopRowIndex, r.LeftColumnIndex,
                        r.IsWholeColumns ? Math.Min(r.BottomRowIndex, used.BottomRowIndex) : r.BottomRowIndex,
                        r.IsWholeRows ? Math.Min(r.RightColumnIndex, used.RightColumnIndex) : r.RightColumnIndex);
                }
                foreach (Cell c in r)
                {
                    string t = c.DisplayText;
                    if (!string.IsNullOrEmpty(t)) list.Add(t);
                }
            }
            else if (values != null)
            {
                foreach (CellValue v in values) list.Add(v == null ? string.Empty : v.ToString());
            }
            return list;
        }
    }

    public class CustomCellInplaceEditor
    {
        internal CustomCellInplaceEditor(CellRange range, CustomCellInplaceEditorType editorType, ValueObject value, bool useOnlyListValues)
        {
            Range = range; EditorType = editorType; Value = value; UseOnlyListValues = useOnlyListValues;
        }
        public CellRange Range { get; private set; }
        public CustomCellInplaceEditorType EditorType { get; private set; }
        public ValueObject Value { get; private set; }
        public bool UseOnlyListValues { get; private set; }
    }

    public class CustomCellInplaceEditorCollection : IEnumerable<CustomCellInplaceEditor>
    {
        private readonly Worksheet sheet;
        private readonly List<CustomCellInplaceEditor> items = new List<CustomCellInplaceEditor>();

        internal CustomCellInplaceEditorCollection(Worksheet sheet) { this.sheet = sheet; }

        public int Count { get { return items.Count; } }
        public CustomCellInplaceEditor this[int index] { get { return items[index]; } }

        public CustomCellInplaceEditor Add(CellRange range, CustomCellInplaceEditorType editorType)
        {
            return Add(range, editorType, null, false);
        }
        public CustomCellInplaceEditor Add(CellRange range, CustomCellInplaceEditorType editorType, ValueObject value)
        {
            return Add(range, editorType, value, false);
        }
        public CustomCellInplaceEditor Add(CellRange range, CustomCellInplaceEditorType editorType, ValueObject value, bool useOnlyListValues)
        {
            CustomCellInplaceEditor e = new CustomCellInplaceEditor(range, editorType, value, useOnlyListValues);
            items.Add(e);
            return e;
        }

        public void Remove(CustomCellInplaceEditor editor) { items.Remove(editor); }
        public void Clear() { items.Clear(); }

        /// <summary>The editors set for a cell, the last one added first.</summary>
        public IList<CustomCellInplaceEditor> GetCustomCellInplaceEditors(CellRange range)
        {
            List<CustomCellInplaceEditor> list = items.Where(e => e.Range != null && e.Range.IntersectsWith(range)).ToList();
            list.Reverse();
            return list;
        }

        public IEnumerator<CustomCellInplaceEditor> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}

namespace DevExpress.Spreadsheet.Charts
{
    public enum ChartType
    {
        ColumnClustered, ColumnStacked, ColumnFullStacked, Column3DClustered, Column3DStacked, Column3DFullStacked, Column3DStandard,
        BarClustered, BarStacked, BarFullStacked, Bar3DClustered, Bar3DStacked, Bar3DFullStacked,
        Line, LineStacked, LineFullStacked, LineMarker, LineStackedMarker, LineFullStackedMarker, Line3D,
        Pie, Pie3D, PieExploded, Pie3DExploded, PieOfPie, BarOfPie, Doughnut, DoughnutExploded,
        Area, AreaStacked, AreaFullStacked, Area3D, Area3DStacked, Area3DFullStacked,
        ScatterMarkers, ScatterLine, ScatterLineMarkers, ScatterSmooth, ScatterSmoothMarkers,
        Bubble, Bubble3D, Radar, RadarMarkers, RadarFilled,
        StockHighLowClose, StockOpenHighLowClose, StockVolumeHighLowClose, StockVolumeOpenHighLowClose
    }

    /// <summary>A chart placed on a sheet over a data range (kept, not drawn).</summary>
    public class Chart
    {
        internal Chart(ChartType chartType, CellRange dataRange)
        {
            ChartType = chartType;
            DataRange = dataRange;
        }
        public ChartType ChartType { get; set; }
        public CellRange DataRange { get; private set; }
        public Cell TopLeftCell { get; set; }
        public Cell BottomRightCell { get; set; }
        public string Title { get; set; }
        public void SelectData(CellRange range) { DataRange = range; }
    }

    public class ChartCollection : IEnumerable<Chart>
    {
        private readonly Worksheet sheet;
        private readonly List<Chart> charts = new List<Chart>();
        internal ChartCollection(Worksheet sheet) { this.sheet = sheet; }

        public int Count { get { return charts.Count; } }
        public Chart this[int index] { get { return charts[index]; } }
        public Chart Add(ChartType type) { return Add(type, null); }
        public Chart Add(ChartType type, CellRange range)
        {
            Chart c = new Chart(type, range);
            charts.Add(c);
            return c;
        }
        public void Remove(Chart chart) { charts.Remove(chart); }
        public void RemoveAt(int index) { charts.RemoveAt(index); }
        public void Clear() { charts.Clear(); }
        public IEnumerator<Chart> GetEnumerator() { return charts.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
