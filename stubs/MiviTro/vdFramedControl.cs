// Plain stand-in for the MiviTro CAD library (vdControls): the framed drawing control. It holds only the drawing area
// (BaseControl); the command line, property grid and layout tabs of the real frame are not there.
using System.Collections.Generic;
using System.Windows.Forms;
using MiviTro.Professional.Control;

namespace vdControls
{
    public partial class vdFramedControl : UserControl
    {
        /// <summary>Looks of the frame and the panes it can show.</summary>
        public enum LayoutStyle { semiflat_blue, dialog_1, flat, CommandLine, PropertyGrid, LayoutTab }

        readonly MiviTroBaseControl mBase = new MiviTroBaseControl() { Dock = DockStyle.Fill };
        readonly HashSet<LayoutStyle> mStyles = new HashSet<LayoutStyle>();

        public vdFramedControl()
        {
            Controls.Add(mBase);
        }

        /// <summary>The drawing area.</summary>
        public MiviTroBaseControl BaseControl { get { return mBase; } }

        /// <summary>Turns a look or pane on or off. The stand-in only records it: it has no panes.</summary>
        public void SetLayoutStyle(LayoutStyle style, bool value)
        {
            if (value) mStyles.Add(style); else mStyles.Remove(style);
        }

        public bool DisplayPolarCoord { get; set; }
        public uint HistoryLines { get; set; }
        public uint PropertyGridWidth { get; set; }
    }
}
