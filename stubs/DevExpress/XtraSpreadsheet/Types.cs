// Stands in for DevExpress.XtraSpreadsheet (DevExpress is served by no registry here): event
// arguments, options, menus and status-bar pieces of the spreadsheet control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraSpreadsheet.Menu;

namespace DevExpress.XtraSpreadsheet
{
    public enum CellEditorEnterValueMode { Default, ActiveCell, SelectedCells, ArrayFormula, Cancel }
    public enum SpreadsheetScrollbarVisibility { Auto, Visible, Hidden }
    public enum SpreadsheetMenuType { Cell, Row, Column, SheetTab, Picture, Chart, AutoFilter, Comment, PivotTable }

    [Flags]
    public enum SpreadsheetStatusBarItems
    {
        None = 0,
        Ready = 1, EndMode = 2, Filter = 4, Average = 8, Count = 16, NumericalCount = 32, Min = 64, Max = 128, Sum = 256,
        ViewShortcut = 512, ZoomOut = 1024, ZoomTrackBar = 2048, ZoomIn = 4096, ZoomFactor = 8192, SheetNavigation = 16384,
        Controller = 32768, UseZoomTrackBarAndButtons = 65536, UseSlideZoomControl = 131072,
        Stats = Average | Count | NumericalCount | Min | Max | Sum,
        Layout = ViewShortcut,
        FirstStandard = Ready | EndMode | Filter | Stats,
        SecondStandard = ViewShortcut | ZoomOut | ZoomTrackBar | ZoomIn | ZoomFactor,
        Default = FirstStandard | SecondStandard,
        All = Default | SheetNavigation | Controller,
        AllItems = All | UseZoomTrackBarAndButtons | UseSlideZoomControl
    }

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(SpreadsheetPopupMenu menu, SpreadsheetMenuType menuType) { Menu = menu; MenuType = menuType; }
        /// <summary>The menu about to be shown; handlers add and remove items.</summary>
        public SpreadsheetPopupMenu Menu { get; set; }
        public SpreadsheetMenuType MenuType { get; private set; }
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class SpreadsheetCellCancelEventArgs : CancelEventArgs
    {
        public SpreadsheetCellCancelEventArgs(Worksheet worksheet, Cell cell) { Worksheet = worksheet; Cell = cell; }
        public Worksheet Worksheet { get; private set; }
        public Cell Cell { get; private set; }
        public int RowIndex { get { return Cell.RowIndex; } }
        public int ColumnIndex { get { return Cell.ColumnIndex; } }
    }

    public class CellBeginEditEventArgs : SpreadsheetCellCancelEventArgs
    {
        public CellBeginEditEventArgs(Worksheet worksheet, Cell cell) : base(worksheet, cell) { }
    }
    public delegate void CellBeginEditEventHandler(object sender, SpreadsheetCellCancelEventArgs e);

    public class CellEndEditEventArgs : SpreadsheetCellCancelEventArgs
    {
        public CellEndEditEventArgs(Worksheet worksheet, Cell cell, string editorText) : base(worksheet, cell) { EditorText = editorText; }
        public string EditorText { get; set; }
    }
    public delegate void CellEndEditEventHandler(object sender, CellEndEditEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(Worksheet worksheet, Cell cell, CellValue oldValue, CellValue value) { Worksheet = worksheet; Cell = cell; OldValue = oldValue; Value = value; }
        public Worksheet Worksheet { get; private set; }
        public Cell Cell { get; private set; }
        public CellValue OldValue { get; private set; }
        public CellValue Value { get; private set; }
        public int RowIndex { get { return Cell.RowIndex; } }
        public int ColumnIndex { get { return Cell.ColumnIndex; } }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CustomDrawColumnHeaderEventArgs : EventArgs
    {
        public CustomDrawColumnHeaderEventArgs(GraphicsCache cache, Rectangle bounds, int columnIndex, Font font)
        {
            Cache = cache; Bounds = bounds; ColumnIndex = columnIndex; Font = font;
        }
        public GraphicsCache Cache { get; private set; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; private set; }
        public int ColumnIndex { get; private set; }
        public Font Font { get; private set; }
        public Color ForeColor { get; set; } = SystemColors.ControlText;
        public Color BackColor { get; set; } = SystemColors.Control;
        public bool Handled { get; set; }
    }
    public delegate void CustomDrawColumnHeaderEventHandler(object sender, CustomDrawColumnHeaderEventArgs e);

    public class SpreadsheetViewOptions
    {
        internal event EventHandler Changed;
        private bool showColumnHeaders = true, showRowHeaders = true, showGridlines = true;
        private void Raise() { EventHandler h = Changed; if (h != null) h(this, EventArgs.Empty); }
        public bool ShowColumnHeaders { get { return showColumnHeaders; } set { showColumnHeaders = value; Raise(); } }
        public bool ShowRowHeaders { get { return showRowHeaders; } set { showRowHeaders = value; Raise(); } }
        public bool ShowGridlines { get { return showGridlines; } set { showGridlines = value; Raise(); } }
    }

    public class ScrollbarOptions
    {
        internal event EventHandler Changed;
        private SpreadsheetScrollbarVisibility visibility;
        public SpreadsheetScrollbarVisibility Visibility { get { return visibility; } set { visibility = value; EventHandler h = Changed; if (h != null) h(this, EventArgs.Empty); } }
    }

    public class SpreadsheetTabSelectorOptions
    {
        public bool Visible { get; set; } = true;
    }

    public class SpreadsheetControlOptions
    {
        public SpreadsheetViewOptions View { get; } = new SpreadsheetViewOptions();
        public ScrollbarOptions VerticalScrollbar { get; } = new ScrollbarOptions();
        public ScrollbarOptions HorizontalScrollbar { get; } = new ScrollbarOptions();
        public SpreadsheetTabSelectorOptions TabSelector { get; } = new SpreadsheetTabSelectorOptions();
    }

    /// <summary>The status bar under a spreadsheet: sum, count, average, min and max of the selection.</summary>
    public class SpreadsheetStatusBar : DevExpress.XtraBars.BarManager
    {
        internal SpreadsheetStatusBar() { }
    }

    /// <summary>Made by CreateStatusBarManager: shows the control's status bar once Form is set.</summary>
    public class SpreadsheetStatusBarManager : SpreadsheetStatusBar
    {
        private readonly SpreadsheetControl control;
        private Control form;

        internal SpreadsheetStatusBarManager(SpreadsheetControl control, SpreadsheetStatusBarItems items)
        {
            this.control = control;
            Items = items;
        }

        public SpreadsheetStatusBarItems Items { get; private set; }

        /// <summary>The form (or container) the status bar belongs to.</summary>
        public override Control Form
        {
            get { return form; }
            set { form = value; control.ShowStatusBar(Items); }
        }
    }
}

namespace DevExpress.XtraSpreadsheet.Menu
{
    public class SpreadsheetMenuItem : DXMenuItem
    {
        public SpreadsheetMenuItem() { }
        public SpreadsheetMenuItem(string caption, EventHandler click) : base(caption, click) { }
    }

    public class SpreadsheetPopupMenu : DXPopupMenu
    {
    }
}

namespace DevExpress.XtraSpreadsheet.UI
{
    using System.Collections.Generic;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;

    public class SpreadsheetCommandGalleryItem : GalleryItem
    {
        public string CommandName { get; set; }
        public bool Enabled { get; set; } = true;
    }

    public class SpreadsheetCommandGalleryItemGroup : GalleryItemGroup
    {
        public string CommandName { get; set; }
    }

    /// <summary>Ties bar items to a spreadsheet control.</summary>
    public class SpreadsheetBarController : Component, ISupportInitialize
    {
        public SpreadsheetBarController() { }
        public SpreadsheetBarController(IContainer container) { if (container != null) container.Add(this); }
        public ItemList<BarItem> BarItems { get; } = new ItemList<BarItem>();
        public SpreadsheetControl Control { get; set; }
        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, and no code here links the items in
        /// BarItems to Control, unlike DevExpress, where the controller binds its bar items to the
        /// spreadsheet control's commands.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class StatusBar : Bar
    {
        public SpreadsheetControl Control { get; set; }
    }

    public class ProgressBarItem : BarEditItem { public SpreadsheetControl Control { get; set; } }
    public class EndModeInfoStaticItem : BarStaticItem { }
    public class AverageInfoStaticItem : BarStaticItem { }
    public class CountInfoStaticItem : BarStaticItem { }
    public class NumericalCountInfoStaticItem : BarStaticItem { }
    public class MinInfoStaticItem : BarStaticItem { }
    public class MaxInfoStaticItem : BarStaticItem { }
    public class SumInfoStaticItem : BarStaticItem { }
    public class ZoomEditItem : BarEditItem { }
    public class ShowZoomButtonItem : BarButtonItem { }
}
