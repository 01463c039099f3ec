// Stands in for DevExpress.XtraEditors (DevExpress is served by no registry here): the split
// container (on a WinForms SplitContainer), the label, and the repository items of the status bar.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool ReadOnly { get; set; }
        /// <summary>
        /// Empty here, so nothing is deferred, unlike DevExpress repository items, which are
        /// flagged as loading between BeginInit and EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemZoomTrackBar : RepositoryItem
    {
        public bool AllowUseMiddleValue { get; set; }
        public int LargeChange { get; set; } = 5;
        public int SmallChange { get; set; } = 1;
        public int Maximum { get; set; } = 10;
        public int Minimum { get; set; }
        public int Middle { get; set; } = 5;
        public int SnapToMiddle { get; set; }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public int Maximum { get; set; } = 100;
        public int Minimum { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>A panel of a SplitContainerControl.</summary>
    public class SplitGroupPanel : Panel, ISupportInitialize
    {
        internal SplitGroupPanel() { Dock = DockStyle.Fill; }
        /// <summary>
        /// Only stored in this stub; no caption is drawn, whereas a DevExpress split panel with
        /// ShowCaption set draws its text as a header.
        /// </summary>
        public bool ShowCaption { get; set; }
        // Designers bracket each panel's set-up with BeginInit/EndInit; nothing is deferred.
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Two panels with a movable splitter; Horizontal places them side by side.</summary>
    public class SplitContainerControl : Control, ISupportInitialize
    {
        private readonly SplitContainer split = new SplitContainer();
        private readonly SplitGroupPanel panel1 = new SplitGroupPanel();
        private readonly SplitGroupPanel panel2 = new SplitGroupPanel();
        private int position = -1;

        public SplitContainerControl()
        {
            split.Dock = DockStyle.Fill;
            split.Panel1.Controls.Add(panel1);
            split.Panel2.Controls.Add(panel2);
            Controls.Add(split);
            panel1.Name = "Panel1"; panel2.Name = "Panel2";
            Size = new Size(400, 200);
        }

        public SplitGroupPanel Panel1 { get { return panel1; } }
        public SplitGroupPanel Panel2 { get { return panel2; } }

        public bool Horizontal
        {
            get { return split.Orientation == Orientation.Vertical; }
            set { split.Orientation = value ? Orientation.Vertical : Orientation.Horizontal; ApplyPosition(); }
        }

        public int SplitterPosition
        {
            get { return split.SplitterDistance; }
            set { position = value; ApplyPosition(); }
        }

        private void ApplyPosition()
        {
            if (position < 0) return;
            int extent = split.Orientation == Orientation.Vertical ? split.Width : split.Height;
            if (extent <= 0) return;
            int p = Math.Max(split.Panel1MinSize, Math.Min(position, extent - split.Panel2MinSize - split.SplitterWidth));
            if (p > 0) { try { split.SplitterDistance = p; } catch (ArgumentException) { } catch (InvalidOperationException) { } }
        }

        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); ApplyPosition(); }

        public void BeginInit() { }
        public void EndInit() { ApplyPosition(); }
    }

    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; }
    }
}
