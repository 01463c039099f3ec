// Stands in for DevExpress.XtraSpreadsheet.SpreadsheetControl (DevExpress is served by no registry
// here): a WinForms control that shows the active worksheet of its document and lets a user
// select and edit cells.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.Utils.Menu;
using DevExpress.XtraSpreadsheet.Menu;

namespace DevExpress.XtraSpreadsheet
{
    public partial class SpreadsheetControl : Control
    {
        private readonly Workbook document = new Workbook();
        private readonly SpreadsheetControlOptions options = new SpreadsheetControlOptions();

        public SpreadsheetControl()
        {
            InitView();
        }

        [Browsable(false)]
        public IWorkbook Document { get { return document; } }

        [Browsable(false)]
        public Worksheet ActiveWorksheet
        {
            get { return document.Worksheets.ActiveWorksheet; }
            set { document.Worksheets.ActiveWorksheet = value; }
        }

        [Browsable(false)]
        public Cell ActiveCell { get { Worksheet ws = ActiveWorksheet; return ws == null ? null : ws.ActiveCell; } }

        [Browsable(false)]
        public CellRange Selection
        {
            get { return ActiveWorksheet.Selection; }
            set { if (value != null) { ActiveWorksheet.Selection = value; EnsureVisible(value.TopRowIndex, value.LeftColumnIndex); } }
        }

        public IList<CellRange> GetSelectedRanges() { return ActiveWorksheet.GetSelectedRanges(); }

        public SpreadsheetControlOptions Options { get { return options; } }

        /// <summary>
        /// MenuManager is stored but never read here, and menus always appear as plain WinForms
        /// context menus. In DevExpress, this manager is what displays the control's popup menus.
        /// </summary>
        public IDXMenuManager MenuManager { get; set; }

        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event CustomDrawColumnHeaderEventHandler CustomDrawColumnHeader;
        public event CellBeginEditEventHandler CellBeginEdit;
        public event CellEndEditEventHandler CellEndEdit;
        public event CellValueChangedEventHandler CellValueChanged;
        public event ActiveSheetChangedEventHandler ActiveSheetChanged;
        public event EventHandler SelectionChanged;
        public event EventHandler DocumentLoaded;

        public void BeginUpdate() { document.BeginUpdate(); }
        public void EndUpdate() { document.EndUpdate(); }

        public bool LoadDocument(string fileName) { return document.LoadDocument(fileName); }
        public bool LoadDocument(string fileName, DocumentFormat format) { return document.LoadDocument(fileName, format); }
        public bool LoadDocument(Stream stream, DocumentFormat format) { return document.LoadDocument(stream, format); }
        /// <summary>Saves back to the file the document was last loaded from or saved to.</summary>
        public void SaveDocument() { SaveDocument(document.Path); }
        public void SaveDocument(string fileName) { CloseCellEditor(CellEditorEnterValueMode.Default); document.SaveDocument(fileName); }
        public void SaveDocument(string fileName, DocumentFormat format) { CloseCellEditor(CellEditorEnterValueMode.Default); document.SaveDocument(fileName, format); }
        public void SaveDocument(Stream stream, DocumentFormat format) { CloseCellEditor(CellEditorEnterValueMode.Default); document.SaveDocument(stream, format); }
        public void CreateNewDocument() { document.CreateNewDocument(); }

        public SpreadsheetStatusBarManager CreateStatusBarManager() { return CreateStatusBarManager(SpreadsheetStatusBarItems.Default); }

        public SpreadsheetStatusBarManager CreateStatusBarManager(SpreadsheetStatusBarItems items)
        {
            return new SpreadsheetStatusBarManager(this, items);
        }
    }
}
