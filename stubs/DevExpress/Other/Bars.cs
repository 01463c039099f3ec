// Stands in for DevExpress.XtraBars, DevExpress.XtraBars.Ribbon and DevExpress.XtraBars.Commands
// (DevExpress is served by no registry here): the bar manager, bars, bar items and galleries the
// designers create, kept as plain components (they hold their settings; the spreadsheet's status
// bar is drawn by the SpreadsheetControl itself).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

    /// <summary>A list the designers fill with Add/AddRange.</summary>
    public class ItemList<T> : IEnumerable<T>
    {
        private readonly List<T> items = new List<T>();
        public int Count { get { return items.Count; } }
        public T this[int index] { get { return items[index]; } }
        public virtual void Add(T item) { items.Add(item); }
        public void AddRange(T[] range) { foreach (T t in range) Add(t); }
        public void Remove(T item) { items.Remove(item); }
        public void Clear() { items.Clear(); }
        public IEnumerator<T> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class BarItem : Component
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public bool Enabled { get; set; } = true;
        public BarItemLinkAlignment Alignment { get; set; }
        public BarItemVisibility Visibility { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public Size Size { get; set; }
        public int SmallWithTextWidth { get; set; }
        public StateAppearances ItemAppearance { get; } = new StateAppearances();
        public BarManager Manager { get; set; }
        public event EventHandler ItemClick;
        /// <summary>
        /// Handlers always get EventArgs.Empty in this stub, whereas in DevExpress ItemClick is an
        /// ItemClickEventHandler whose arguments carry the clicked item and its link.
        /// </summary>
        public void PerformClick() { EventHandler h = ItemClick; if (h != null) h(this, EventArgs.Empty); }
    }

    public class BarStaticItem : BarItem
    {
        public BorderStyles Border { get; set; }
    }

    public class BarButtonItem : BarItem
    {
    }

    public class BarEditItem : BarItem
    {
        public RepositoryItem Edit { get; set; }
        public int EditWidth { get; set; }
        public object EditValue { get; set; }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; private set; }
        public bool BeginGroup { get; private set; }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawDragBorder { get; set; } = true;
        public bool UseWholeRow { get; set; }
        public bool MultiLine { get; set; }
    }

    public class Bar : Component
    {
        public string BarName { get; set; }
        public string Text { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public BarDockStyle DockStyle { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public ItemList<LinkPersistInfo> LinksPersistInfo { get; } = new ItemList<LinkPersistInfo>();
        public BarManager Manager { get; set; }
    }

    public class BarDockControl : Control
    {
        /// <summary>
        /// Only an empty control of zero size here: no bars are docked in it or drawn, unlike the
        /// DevExpress dock controls, which hold the bars along the form's edges.
        /// </summary>
        public BarDockControl() { Size = new Size(0, 0); }
        public BarManager Manager { get; set; }
    }

    /// <summary>Holds a form's bars and bar items.</summary>
    public class BarManager : Component, ISupportInitialize, IDXMenuManager
    {
        public BarManager() { }
        public BarManager(IContainer container) { if (container != null) container.Add(this); }

        public ItemList<Bar> Bars { get; } = new ItemList<Bar>();
        public ItemList<BarDockControl> DockControls { get; } = new ItemList<BarDockControl>();
        public ItemList<BarItem> Items { get; } = new ItemList<BarItem>();
        public ItemList<RepositoryItem> RepositoryItems { get; } = new ItemList<RepositoryItem>();
        public virtual Control Form { get; set; }
        public int MaxItemId { get; set; }
        public Bar StatusBar { get; set; }
        public Bar MainMenu { get; set; }

        /// <summary>
        /// Empty in this stub, so nothing is held back; the DevExpress BarManager defers its layout
        /// between BeginInit and EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Ribbon.Gallery
{
    public enum GalleryItemAutoSizeMode { Default, None, Vertical, Horizontal }
}

namespace DevExpress.XtraBars.Ribbon
{
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraBars.Ribbon.Gallery;

    public enum GallerySizeMode { None, Vertical, Both, Default }

    public class GalleryItem
    {
        public GalleryItem() { }
        public string Caption { get; set; }
        public string Description { get; set; }
        public object Tag { get; set; }
        public bool Checked { get; set; }
        public bool Visible { get; set; } = true;
        public Image Image { get; set; }
    }

    public class GalleryItemCollection : DevExpress.XtraBars.ItemList<GalleryItem> { }

    public class GalleryItemGroup
    {
        public GalleryItemGroup() { }
        public string Caption { get; set; }
        public GalleryItemCollection Items { get; } = new GalleryItemCollection();
    }

    public class GalleryItemGroupCollection : DevExpress.XtraBars.ItemList<GalleryItemGroup> { }

    public class BaseGallery
    {
        public GalleryItemGroupCollection Groups { get; } = new GalleryItemGroupCollection();
        public int ColumnCount { get; set; }
        public int RowCount { get; set; }
        public bool ShowGroupCaption { get; set; } = true;
        public bool ShowItemText { get; set; }
        public GallerySizeMode AutoSize { get; set; }
        public Locations ItemImageLocation { get; set; }
        public ImageLayoutMode ItemImageLayout { get; set; }
        public Size ItemSize { get; set; }
        public GalleryItemAutoSizeMode ItemAutoSizeMode { get; set; }
        public bool DrawImageBackground { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }

    /// <summary>A Form; the ribbon look is not drawn.</summary>
    public class RibbonForm : Form
    {
    }
}

namespace DevExpress.XtraBars.Commands
{
    using DevExpress.XtraBars.Ribbon;

    /// <summary>A drop-down holding a gallery of command items.</summary>
    public class CommandBarGalleryDropDown : Component, ISupportInitialize
    {
        public CommandBarGalleryDropDown() { }
        public CommandBarGalleryDropDown(IContainer container) { if (container != null) container.Add(this); }

        public BaseGallery Gallery { get; } = new BaseGallery();
        public BarManager Manager { get; set; }
        public string Name { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Helpers
{
    /// <summary>
    /// The skin gallery of a ribbon. Under Mono every form has the one WinForms look, so the gallery
    /// item gets that single look as its caption and there is nothing to switch.
    /// </summary>
    public static class SkinHelper
    {
        public static void InitSkinGallery(BarItem galleryItem, bool useDefaultCustomization)
        {
            // useDefaultCustomization is ignored and the gallery gets no skin items, unlike
            // DevExpress, which fills the gallery with the skins it offers.
            galleryItem.Caption = "Skin: " + System.Windows.Forms.Application.VisualStyleState;
        }
    }
}
