// Plain stand-in for the MiviTro CAD library (MiviTro.Professional.Constants): line weights and text justification.
namespace MiviTro.Professional.Constants
{
    /// <summary>Line weights in hundredths of a millimetre (the usual CAD steps).</summary>
    public enum VdConstLineWeight
    {
        LW_BYLAYER = -1,
        LW_0 = 0, LW_5 = 5, LW_9 = 9, LW_13 = 13, LW_15 = 15, LW_18 = 18, LW_20 = 20, LW_25 = 25,
        LW_30 = 30, LW_35 = 35, LW_40 = 40, LW_50 = 50, LW_53 = 53, LW_60 = 60, LW_70 = 70, LW_80 = 80,
        LW_90 = 90, LW_100 = 100, LW_106 = 106, LW_120 = 120, LW_140 = 140, LW_158 = 158, LW_200 = 200, LW_211 = 211
    }

    /// <summary>Where a text's insertion point sits horizontally.</summary>
    public enum VdConstHorJust
    {
        vdTextHorAlignLeft = 0,
        vdTextHorAlignCenter = 1,
        vdTextHorAlignRight = 2
    }

    /// <summary>Where a text's insertion point sits vertically.</summary>
    public enum VdConstVerJust
    {
        vdTextVerAlignBaseLine = 0,
        vdTextVerAlignMid = 2,
        vdTextVerAlignTop = 3
    }
}
