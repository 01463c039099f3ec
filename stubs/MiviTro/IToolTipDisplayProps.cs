// Plain stand-in for the MiviTro CAD library (MiviTro.Professional.Actions): the COM interface of the tooltip display settings.
using System.Drawing;

namespace MiviTro.Professional.Actions
{
    public partial interface IToolTipDisplayProps
    {
        bool UseReverseOrder { get; set; }
        Font FontStyle { get; set; }
        StringAlignment ToolTipAligment { get; set; }
        Color TextColor { get; set; }
        Color BkColor { get; set; }
        Color FrameColor { get; set; }
        Point ToolTipOffset { get; set; }
        void Modify(string FontFamilyName, int FontSize, int FontStyle, int Aligment, string TextColor, string BkColor, string FrameColor);
        void SetOffsetXY(int x, int y);
    }
}
