// Plain stand-in for the MiviTro CAD library (MiviTro.Professional.Control): the control that shows a document.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;

namespace MiviTro.Professional.Control
{
    /// <summary>Raised on mouse-up over the drawing; setting cancel to true stops the control's own handling.</summary>
    public delegate void MouseUpEventHandler(MouseEventArgs e, ref bool cancel);

    /// <summary>
    /// Shows the figures of its document: the box set by ZoomExtents (or all figures until then)
    /// is fitted into the control. Deleted figures are left out; a figure's tooltip shows when the
    /// mouse rests near it.
    /// </summary>
    public partial class MiviTroBaseControl : UserControl
    {
        vdDocument mDocument;
        readonly ToolTip mTip = new ToolTip();
        string mTipText = "";

        public MiviTroBaseControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            mDocument = new vdDocument();
            mDocument.RedrawRequested += (s, e) => Invalidate();
        }

        public vdDocument ActiveDocument { get { return mDocument; } }

        public event MouseUpEventHandler vdMouseUp;

        protected override void OnMouseUp(MouseEventArgs e)
        {
            bool xCancel = false;
            vdMouseUp?.Invoke(e, ref xCancel);
            if (!xCancel) base.OnMouseUp(e);
        }

        /// <summary>The mapping from drawing units to this control's pixels.</summary>
        DrawContext MakeContext(Graphics g)
        {
            DrawContext dc = new DrawContext() { G = g, Palette = mDocument.Palette, Width = ClientSize.Width, Height = ClientSize.Height, Scale = 1 };
            Extents xView = mDocument.View ?? mDocument.GetExtents();
            if (xView.IsEmpty || dc.Width < 2 || dc.Height < 2) return dc;
            double w = Math.Max(xView.MaxX - xView.MinX, 1e-9), h = Math.Max(xView.MaxY - xView.MinY, 1e-9);
            // A small margin keeps the outermost lines inside the window.
            dc.Scale = Math.Min(dc.Width * 0.95 / w, dc.Height * 0.95 / h);
            dc.CenterX = (xView.MinX + xView.MaxX) / 2; dc.CenterY = (xView.MinY + xView.MaxY) / 2;
            return dc;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(mDocument.Palette.Background);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            DrawContext dc = MakeContext(e.Graphics);
            foreach (vdFigure xF in mDocument.ActiveLayOut.Entities)
            {
                if (xF.Deleted) continue;
                try { xF.Draw(dc); } catch (Exception) { }
            }
            if (mDocument.ShowUCSAxis) DrawUCSAxis(e.Graphics);
            base.OnPaint(e);
        }

        /// <summary>The X (red) and Y (green) arrows in the lower left corner.</summary>
        void DrawUCSAxis(Graphics g)
        {
            float x = 12, y = ClientSize.Height - 12, l = 40;
            using (Pen xX = new Pen(Color.Red, 2) { CustomEndCap = new AdjustableArrowCap(4, 4) })
            using (Pen xY = new Pen(Color.Lime, 2) { CustomEndCap = new AdjustableArrowCap(4, 4) })
            {
                g.DrawLine(xX, x, y, x + l, y);
                g.DrawLine(xY, x, y, x, y - l);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            string xText = "";
            using (Graphics g = CreateGraphics())
            {
                DrawContext dc = MakeContext(g);
                dc.Unmap(e.Location, out double x, out double y);
                // Within 5 pixels of a figure that has a tooltip.
                double xBest = 5 / dc.Scale;
                foreach (vdFigure xF in mDocument.ActiveLayOut.Entities)
                {
                    if (xF.Deleted || string.IsNullOrEmpty(xF.ToolTip)) continue;
                    double d = xF.Distance(x, y);
                    if (d <= xBest) { xBest = d; xText = xF.ToolTip; }
                }
            }
            if (xText != mTipText)
            {
                mTipText = xText;
                if (xText == "") mTip.Hide(this); else mTip.Show(xText, this, e.X + 12, e.Y + 12);
            }
        }
    }
}
