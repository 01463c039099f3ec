// Plain stand-in for the MiviTro CAD library (MiviTro.Professional.vdObjects): the drawing document.
using System;
using System.Drawing;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdPrimaries;

namespace MiviTro.Professional.vdObjects
{
    /// <summary>
    /// A drawing: its palette, layers, line types and one layout holding the figures. The control
    /// that shows it repaints on Redraw and shows the box set by ZoomExtents.
    /// </summary>
    public partial class vdDocument
    {
        static readonly string[] mLineTypeNames = { "ByBlock", "ByLayer", "SOLID", "CONTINUOUS", "DASHED", "DOT", "DASHDOT", "CENTER", "HIDDEN", "PHANTOM" };

        public vdDocument() { New(); }

        public vdPalette Palette { get; private set; }
        public bool ShowUCSAxis { get; set; }
        public vdLayout ActiveLayOut { get; private set; }
        public vdLayers Layers { get; private set; }
        public vdLayer ActiveLayer { get; set; }
        public vdLineTypes LineTypes { get; private set; }

        /// <summary>The box last set by ZoomExtents, null until then (the control then fits all figures).</summary>
        internal Extents View { get; private set; }

        /// <summary>Raised by Redraw, for the controls showing this document.</summary>
        internal event EventHandler RedrawRequested;

        /// <summary>Starts an empty drawing: no figures, layer "0", the standard line types and palette.</summary>
        public void New()
        {
            Palette = new vdPalette();
            ShowUCSAxis = true;
            ActiveLayOut = new vdLayout();
            Layers = new vdLayers();
            ActiveLayer = Layers.Add("0");
            LineTypes = new vdLineTypes();
            foreach (string xName in mLineTypeNames) LineTypes.Add(xName);
            View = null;
        }

        /// <summary>Drops the figures marked Deleted from the layout.</summary>
        public void ClearEraseItems()
        {
            ActiveLayOut.Entities.RemoveAll(p => p.Deleted);
        }

        /// <summary>The box around the figures that are not deleted; empty when there are none.</summary>
        internal Extents GetExtents()
        {
            Extents xExt = new Extents();
            foreach (vdFigure xF in ActiveLayOut.Entities)
                if (!xF.Deleted) xF.AddExtents(xExt);
            return xExt;
        }

        /// <summary>Makes the view show all figures.</summary>
        public void ZoomExtents()
        {
            Extents xExt = GetExtents();
            View = xExt.IsEmpty ? null : xExt;
        }

        /// <summary>Repaints the controls showing the document.</summary>
        public void Redraw(bool bRefresh)
        {
            RedrawRequested?.Invoke(this, EventArgs.Empty);
        }
    }
}
