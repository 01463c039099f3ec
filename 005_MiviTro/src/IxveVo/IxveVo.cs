/*
 * Declares the integer constant sets that the rest of the program passes as modes, flags and
 * codes. It also gives each set marked with a Guid attribute a fixed identity for COM interop.
 * None of the enums carries the Flags attribute. Some of them still use distinct powers of two
 * plus named combinations, so callers test bits with bitwise AND, and ToString prints a bare
 * number for any unnamed combination. Each enum ending in _tag repeats a sibling's members and
 * values without a Guid. Values move between such a pair only through an integer cast.
 */
using System;
using System.Runtime.InteropServices;

namespace IxveVo
{
    /// <summary>
    /// The decimal and feet groups reuse the same integers 0, 4, 8 and 12, so 12 = 4|8 names both
    /// LZIN_DECIMAL_NO_LEAD_TRAIL and LZIN_FEET_NO_ZEROS_INCH_NO_LEAD_TRAIL. The feet-all variants
    /// add bit 1: 5 = 1|4, 9 = 1|8, 13 = 1|4|8.
    /// </summary>
    [Guid("FA816FF1-35C4-49D2-9429-6D279B525B2A")]
    public enum VdConstDimZin
    {
        LZIN_DECIMAL_ALL = 0,
        LZIN_DECIMAL_NO_LEAD = 4,
        LZIN_DECIMAL_NO_TRAIL = 8,
        LZIN_DECIMAL_NO_LEAD_TRAIL = 12,
        /// <summary>
        /// Shares the value 0 with LZIN_DECIMAL_ALL. Enum.GetName and ToString return just one of
        /// the two names, so compare by value, never by the printed name.
        /// </summary>
        LZIN_FEET_NO_ZEROS = 0,
        LZIN_FEET_ALL = 1,
        LZIN_FEET_ALL_INCH_NO_LEAD = 5,
        LZIN_FEET_ALL_INCH_NO_TRAIL = 9,
        LZIN_FEET_ALL_INCH_NO_LEAD_TRAIL = 13,
        LZIN_FEET_NO_ZEROS_INCH_NO_LEAD = 4,
        LZIN_FEET_NO_ZEROS_INCH_NO_TRAIL = 8,
        LZIN_FEET_NO_ZEROS_INCH_NO_LEAD_TRAIL = 12
    }

    [Guid("9D1255C4-8181-4B36-AF38-FBFCCD204A27")]
    public enum VdConstDlgData
    {
        UpdateDlgDataID_PRINTMM = 1,
        UpdateDlgDataID_PRINTDU = 2
    }

    /// <summary>
    /// Apart from the two _ON members, the values are single bits. vdc_SHADE_ON is 40 = 32|8 and
    /// vdc_RENDER_ON is 72 = 64|8, so each includes the vdc_3D bit. For example, (72 &amp; 8) != 0
    /// is true.
    /// </summary>
    [Guid("C14B0350-659B-474B-AE29-FFB7442AC095")]
    public enum VdConstDrawMode
    {
        vdc_3D_NODEPTH = 2,
        vdc_PLANW = 4,
        vdc_3D = 8,
        vdc_HIDE = 16,
        vdc_SHADE = 32,
        vdc_SHADE_ON = 40,
        vdc_RENDER = 64,
        vdc_RENDER_ON = 72
    }

    /// <summary>
    /// Single bits 1, 2 and 4 with NONE as 0. A combination such as 3 (hatches plus solid
    /// polylines) has no member and prints as "3".
    /// </summary>
    [Guid("8536B4AC-6D20-46EF-8B7F-45093343BBE4")]
    public enum VdConstExplodeEx
    {
        EXPLODEEX_NONE = 0,
        EXPLODEEX_HATCHES = 1,
        EXPLODEEX_SOLIDPLINES = 2,
        EXPLODEEX_MTEXTS = 4
    }

    /// <summary>
    /// The values fall into separate ranges: DXF members 2–12, DGN8 51, DefaultVersion 100, VDF
    /// members 301–501, XML 600. A numeric range check can therefore tell the groups apart, while
    /// declaration order says nothing about size.
    /// </summary>
    [Guid("5AFCB0E8-69AE-46C0-89F3-95A9BF851FD3")]
    public enum VdConstFileVer
    {
        DefaultVersion = 100,
        XML = 600,
        /// <summary>
        /// VDF and VDF501 are the same value 501. Either name may come back from ToString.
        /// </summary>
        VDF = 501,
        DXF9 = 2,
        DXF10 = 3,
        DXF11 = 4,
        DXF13 = 5,
        DXF14 = 6,
        DXF2000 = 7,
        DXF2004 = 8,
        DXF2007 = 9,
        DXF2010 = 10,
        DXF2013 = 11,
        DXF2018 = 12,
        DGN8 = 51,
        VDF301 = 301,
        VDF302 = 302,
        VDF303 = 303,
        VDF304 = 304,
        VDF305 = 305,
        VDF306 = 306,
        VDF307 = 307,
        VDF308 = 308,
        VDF400 = 400,
        VDF401 = 401,
        VDF402 = 402,
        VDF403 = 403,
        VDF404 = 404,
        VDF405 = 405,
        VDF406 = 406,
        VDF500 = 500,
        VDF501 = 501
    }

    /// <summary>
    /// Contiguous values 0 to 12, used as one choice rather than bits, so a check of 0 &lt;= v
    /// &lt;= 12 covers every member.
    /// </summary>
    [Guid("3CB62B15-727E-40E2-BFD3-926619695343")]
    public enum VdConstFill
    {
        VdFillModeNone = 0,
        VdFillModeSolid = 1,
        VdFillModeHatchBDiagonal = 2,
        VdFillModeHatchCross = 3,
        VdFillModeHatchDiagCross = 4,
        VdFillModeHatchFDiagonal = 5,
        VdFillModeHatchHorizontal = 6,
        VdFillModeHatchVertical = 7,
        VdFillModeImage = 8,
        VdFillModeSingleHatch = 9,
        VdFillModeDoubleHatch = 10,
        VdFillModeHatchBlock = 11,
        VdFillModeUnknown = 12
    }

    /// <summary>
    /// Values start at 200 and run to 206. The default value 0 of an uninitialised field therefore
    /// matches no member.
    /// </summary>
    [Guid("BB335F05-0968-4601-A949-2E43AC2FD8C9")]
    public enum VdConstFilterFig
    {
        FILTERFIG_SELECT = 200,
        FILTERFIG_TOOLTIP = 201,
        FILTERFIG_GETEPOINTNTITY = 202,
        FILTERFIG_POLYFACE_EDGE_SELECT = 203,
        FILTERFIG_POLYFACE_FACE_SELECT = 204,
        FILTERFIG_MOUSE_OVER = 205,
        FILTERFIG_OBJECT_SNAPS = 206
    }

    /// <summary>
    /// GripSTANDARD is 0 and the other values are distinct bits, so, for example, 1|4 = 5 stays
    /// unambiguous even though it has no name.
    /// </summary>
    [Guid("001D02C7-1394-43D9-9785-703D5F6DF9A6")]
    public enum VdConstGripBlock
    {
        GripSTANDARD = 0,
        GripALLENTITIES = 1,
        GripBOUNDARY = 2,
        GripAttrib = 4
    }

    [Guid("087A432B-17F0-46CA-89E6-89FE19A43E3E")]
    public enum VdConstGripSnap
    {
        GripSnapOFF = 0,
        GripSnapON = 1
    }

    /// <summary>
    /// Contiguous values 0 to 2, with 0 as the default state.
    /// </summary>
    [Guid("67CC729D-805F-40E2-82CF-BE6FC3C905E7")]
    public enum VdConstHighLight
    {
        VdHightLightShowNormal = 0,
        VdHightLightDot = 1,
        VdHightLightInvisible = 2
    }

    /// <summary>
    /// Members are declared out of numeric order, and the values 0, 2, 6, 103 and 105 leave gaps.
    /// Only VdTextHorLeft matches the default 0.
    /// </summary>
    [Guid("F56C2643-9281-45B0-8C4C-42AA15998B0C")]
    public enum VdConstHorJust
    {
        VdTextHorCenter = 6,
        VdTextHorLeft = 0,
        VdTextHorRight = 2,
        VdTextHorAligned = 103,
        VdTextHorFit = 105
    }

    /// <summary>
    /// Built from bits 1, 4, 8 and 16. For example, 25 = 1|8|16, 13 = 1|4|8 and 21 = 1|4|16. Every
    /// member except VdImageShowRect (0) has bit 1 set.
    /// </summary>
    [Guid("73313562-F5D3-479A-899B-E95FC0060068")]
    public enum VdConstImg
    {
        VdImageShowRect = 0,
        VdImageShowAll = 1,
        VdImageShowImage = 17,
        VdImageShowAllTransparent = 9,
        VdImageShowImageTransparent = 25,
        VdImageWithClip = 5,
        VdImageWithClipAndTransparent = 13,
        VdImageWithClipNoBorder = 21
    }

    /// <summary>
    /// VdIntExtendBoth is 3 = VdIntExtendThis|VdIntExtendArg, so the two extend bits can be tested
    /// separately.
    /// </summary>
    [Guid("9B1442F6-49F8-4CCD-ABB4-FCC02DD2F5FC")]
    public enum VdConstInters
    {
        VdIntOnBothOperands = 0,
        VdIntExtendThis = 1,
        VdIntExtendArg = 2,
        VdIntExtendBoth = 3
    }

    [Guid("9300308D-6887-4295-96A0-05C82977CF7E")]
    public enum VdConstLWDisplay
    {
        LWDispOFF = 0,
        LWDispON = 1
    }

    /// <summary>
    /// The three negative values are markers that sit apart from the non-negative ascending list
    /// 0–211. That list has gaps, so an arbitrary int cast to this type may match no member;
    /// Enum.IsDefined catches that.
    /// </summary>
    [Guid("9A2FCC8A-CDF5-4DC8-B0E3-272F0C41E2D1")]
    public enum VdConstLineWeight
    {
        LW_DOCUMENTDEFAULT = -3,
        LW_BYBLOCK = -2,
        LW_BYLAYER = -1,
        LW_0 = 0,
        LW_5 = 5,
        LW_9 = 9,
        LW_13 = 13,
        LW_15 = 15,
        LW_18 = 18,
        LW_20 = 20,
        LW_25 = 25,
        LW_30 = 30,
        LW_35 = 35,
        LW_40 = 40,
        LW_50 = 50,
        LW_53 = 53,
        LW_60 = 60,
        LW_70 = 70,
        LW_80 = 80,
        LW_90 = 90,
        LW_100 = 100,
        LW_106 = 106,
        LW_120 = 120,
        LW_140 = 140,
        LW_158 = 158,
        LW_200 = 200,
        LW_211 = 211
    }

    /// <summary>
    /// Values start at 1, so the default 0 is not a member.
    /// </summary>
    [Guid("689543FC-9B2E-4DD0-84AA-8380CD127217")]
    public enum VdConstLunits
    {
        lu_Scientific = 1,
        lu_Decimal = 2,
        lu_Engineering = 3,
        lu_Architectural = 4,
        lu_Fractional = 5,
        lu_windesk = 6
    }

    /// <summary>
    /// Only the two values 13 and 7 are named. Any other number cast here prints as digits.
    /// </summary>
    [Guid("1E850E93-BD6C-440A-8CB8-16C5A7CAEBE2")]
    public enum VdConstMixMode
    {
        COPYPEN = 13,
        INVERSE_PEN = 7
    }

    /// <summary>
    /// Values 0–13 are contiguous, 14 is skipped, then come 15 and 99, with -1 below the range.
    /// </summary>
    [Guid("3F538030-5E7A-47E3-BA0D-D48BE2937A2B")]
    public enum VdConstMouse
    {
        VDIDC_NONE = -1,
        VDIDC_DEFAULT = 0,
        VDIDC_ARROW = 1,
        VDIDC_CROSS = 2,
        VDIDC_IBEAM = 3,
        VDIDC_ICON = 4,
        VDIDC_SIZE = 5,
        VDIDC_SIZENESW = 6,
        VDIDC_SIZENS = 7,
        VDIDC_SIZENWSE = 8,
        VDIDC_SIZEWE = 9,
        VDIDC_UPARROW = 10,
        VDIDC_WAIT = 11,
        VDIDC_NO = 12,
        VDIDC_APPSTARTING = 13,
        VDIDC_SIZEALL = 15,
        VDIDC_CUSTOM = 99
    }
    /// <summary>
    /// Same members and values as VdConstMouse but without a Guid. Convert with
    /// (VdConstMouse_tag)(int)value; the numbers carry over one to one.
    /// </summary>
    public enum VdConstMouse_tag
    {
        VDIDC_NONE = -1,
        VDIDC_DEFAULT = 0,
        VDIDC_ARROW = 1,
        VDIDC_CROSS = 2,
        VDIDC_IBEAM = 3,
        VDIDC_ICON = 4,
        VDIDC_SIZE = 5,
        VDIDC_SIZENESW = 6,
        VDIDC_SIZENS = 7,
        VDIDC_SIZENWSE = 8,
        VDIDC_SIZEWE = 9,
        VDIDC_UPARROW = 10,
        VDIDC_WAIT = 11,
        VDIDC_NO = 12,
        VDIDC_APPSTARTING = 13,
        VDIDC_SIZEALL = 15,
        VDIDC_CUSTOM = 99
    }

    /// <summary>
    /// Contiguous values 1 to 31. The default 0 matches no member, which lets an unset field be
    /// told apart from any object kind.
    /// </summary>
    [Guid("6B65F2F3-5FE5-4D54-A374-F622787A8AD2")]
    public enum VdConstObjectType
    {
        OBJ_XPROPERTY = 1,
        OBJ_POLYLINE = 2,
        OBJ_LINE = 3,
        OBJ_ARC = 4,
        OBJ_CIRCLE = 5,
        OBJ_TEXT = 6,
        OBJ_ATTRIB = 7,
        OBJ_ELLIPSE = 8,
        OBJ_IMAGE = 9,
        OBJ_RECT = 10,
        OBJ_DIMENSION = 11,
        OBJ_POINT = 12,
        OBJ_3DFACE = 13,
        OBJ_POLYFACE = 14,
        OBJ_POLYHATCH = 15,
        OBJ_VIEWPORT = 16,
        OBJ_INSERT = 17,
        OBJ_BLOCK = 18,
        OBJ_DIMSTYLE = 19,
        OBJ_LAYER = 20,
        OBJ_LAYOUT = 21,
        OBJ_TEXTSTYLE = 22,
        OBJ_XYZ = 23,
        OBJ_XYZLIST = 24,
        OBJ_MATRIX = 25,
        OBJ_VDRENDER = 26,
        OBJ_FILTEROBJECT = 27,
        OBJ_VDCOLOR = 28,
        OBJ_HATCHPATTERN = 29,
        OBJ_PRINTER = 30,
        OBJ_LINETYPE = 31
    }
    /// <summary>
    /// Mirrors VdConstObjectType value for value, without a Guid. Conversion goes through an int
    /// cast.
    /// </summary>
    public enum VdConstObjectType_tag
    {
        OBJ_XPROPERTY = 1,
        OBJ_POLYLINE = 2,
        OBJ_LINE = 3,
        OBJ_ARC = 4,
        OBJ_CIRCLE = 5,
        OBJ_TEXT = 6,
        OBJ_ATTRIB = 7,
        OBJ_ELLIPSE = 8,
        OBJ_IMAGE = 9,
        OBJ_RECT = 10,
        OBJ_DIMENSION = 11,
        OBJ_POINT = 12,
        OBJ_3DFACE = 13,
        OBJ_POLYFACE = 14,
        OBJ_POLYHATCH = 15,
        OBJ_VIEWPORT = 16,
        OBJ_INSERT = 17,
        OBJ_BLOCK = 18,
        OBJ_DIMSTYLE = 19,
        OBJ_LAYER = 20,
        OBJ_LAYOUT = 21,
        OBJ_TEXTSTYLE = 22,
        OBJ_XYZ = 23,
        OBJ_XYZLIST = 24,
        OBJ_MATRIX = 25,
        OBJ_VDRENDER = 26,
        OBJ_FILTEROBJECT = 27,
        OBJ_VDCOLOR = 28,
        OBJ_HATCHPATTERN = 29,
        OBJ_PRINTER = 30,
        OBJ_LINETYPE = 31
    }

    /// <summary>
    /// Every nonzero value is a distinct bit from 1 to 512, so a mask of all ten modes is 1023 and
    /// each mode is tested with AND.
    /// </summary>
    [Guid("9FD4AF4F-8341-4038-B128-312D53A6EA6C")]
    public enum VdConstOsnap
    {
        VdOsnapNone = 0,
        VdOsnapEnd = 1,
        VdOsnapMidle = 2,
        VdOsnapCenter = 4,
        VdOsnapInsert = 8,
        VdOsnapPerpendicular = 16,
        VdOsnapNearest = 32,
        VdOsnapIntersection = 64,
        VdOsnapNode = 128,
        VdOsnapQuadrant = 256,
        VdOsnapTangent = 512
    }
    /// <summary>
    /// Mirrors VdConstOsnap bit for bit, without a Guid. Masks keep their meaning across an int
    /// cast.
    /// </summary>
    public enum VdConstOsnap_tag
    {
        VdOsnapNone = 0,
        VdOsnapEnd = 1,
        VdOsnapMidle = 2,
        VdOsnapCenter = 4,
        VdOsnapInsert = 8,
        VdOsnapPerpendicular = 16,
        VdOsnapNearest = 32,
        VdOsnapIntersection = 64,
        VdOsnapNode = 128,
        VdOsnapQuadrant = 256,
        VdOsnapTangent = 512
    }

    /// <summary>
    /// Three disjoint ranges: 0–5, 100–123 and the pair 998/999 at the top. A range test can tell
    /// which group a value belongs to.
    /// </summary>
    [Guid("56E2423C-65CF-400D-99B0-3AEDB877273C")]
    public enum VdConstPen
    {
        VdPenByLayer = 999,
        VdPenByBlock = 998,
        VdPenSolid = 0,
        VdPenDash = 1,
        VdPenDot = 2,
        VdPenDashDot = 3,
        VdPenDashDotDot = 4,
        VdPenInvisible = 5,
        VdLineTypeCENTER = 100,
        VdLineTypeDASHDOT = 101,
        VdLineTypeDASHED = 102,
        VdLineTypeHIDDEN = 103,
        VdLineTypeHIDDEN2 = 104,
        VdLineTypeBORDER = 105,
        VdLineTypeBORDER2 = 106,
        VdLineTypeBORDERX2 = 107,
        VdLineTypeCENTER2 = 108,
        VdLineTypeCENTERX2 = 109,
        VdLineTypeDASHDOT2 = 110,
        VdLineTypeDASHDOTX2 = 111,
        VdLineTypeDASHED2 = 112,
        VdLineTypeDASHEDX2 = 113,
        VdLineTypeDIVIDE = 114,
        VdLineTypeDIVIDE2 = 115,
        VdLineTypeDIVIDEX2 = 116,
        VdLineTypeDOT = 117,
        VdLineTypeDOT2 = 118,
        VdLineTypeDOTX2 = 119,
        VdLineTypeHIDDENX2 = 120,
        VdLineTypePHANTOM = 121,
        VdLineTypePHANTOM2 = 122,
        VdLineTypePHANTOMX2 = 123
    }

    [Guid("B4345A03-F8E3-4AF9-9DDD-C5A561F4898C")]
    public enum VdConstPenCaps
    {
        PENCAPS_OFF = 0,
        PENCAPS_ON = 1
    }
    /// <summary>
    /// Mirrors VdConstPenCaps without a Guid. Only 0 and 1 are named.
    /// </summary>
    public enum VdConstPenCaps_tag
    {
        PENCAPS_OFF = 0,
        PENCAPS_ON = 1
    }

    [Guid("CAEF3254-C4A2-4970-B267-4E3AE3EDD7C3")]
    public enum VdConstPerspectiveMod
    {
        PerspectOFF = 0,
        PerspectON = 1
    }

    [Guid("9BE69B06-5C70-4920-A917-25F6E448E9E5")]
    public enum VdConstPlineFlag
    {
        PlFlagOPEN = 0,
        PlFlagCLOSE = 1
    }

    /// <summary>
    /// Values start at 1, so 0 is not a member.
    /// </summary>
    [Guid("67903DD8-20F1-4DD7-A646-E8013D202768")]
    public enum VdConstPrintDev
    {
        VDPRINT_INBUF = 1,
        VDPRINT_OUTBUF = 2
    }

    /// <summary>
    /// Contiguous values 0 to 10, with SCREEN as the default.
    /// </summary>
    [Guid("ECDAB684-FAD6-4B57-A72F-B61ABE8A7530")]
    public enum VdConstPrintMode
    {
        SCREEN = 0,
        PRINT_PREVIEW = 1,
        PRINT_PRINTER = 2,
        PRINT_PREVIEW_PAPER = 3,
        PRINT_PRINTER_PAPER = 4,
        PRINT_FORMAT = 5,
        SCREEN_ACTION_HIGHLIGHT = 6,
        SCREEN_ACTION = 7,
        SCREEN_SELECT = 8,
        MODE_EXPLODE = 9,
        MODE_BOUNDINGBOX = 10
    }

    /// <summary>
    /// Values are 1 and 2, so a zero-initialised field matches neither orientation.
    /// </summary>
    [Guid("687F57DE-84B7-4FB4-8C9F-353BE722520E")]
    public enum VdConstPrintOrient
    {
        VD_ORIENT_PORTRAIT = 1,
        VD_ORIENT_LANDSCAPE = 2
    }

    /// <summary>
    /// Declared out of order, with the unrelated values 2, 16, 3, 100, 101 and 13. They are not
    /// bits and must not be combined.
    /// </summary>
    [Guid("D00983CD-1626-40CE-BA64-39BB7E59B035")]
    public enum VdConstPrinterCapability
    {
        VD_PRINT_CAP_PAPERS = 2,
        VD_PRINT_CAP_PAPERNAMES = 16,
        VD_PRINT_CAP_PAPERSIZE = 3,
        VD_PRINT_CAP_DRIVERNAME = 100,
        VD_PRINT_CAP_PORTNAME = 101,
        VD_PRINT_CAP_RESOLUTIONS = 13
    }

    [Guid("20591AF2-461E-4008-A4DA-B0E4B7A64FBA")]
    public enum VdConstShowEdge
    {
        EdgeOFF = 0,
        EdgeON = 1
    }

    [Guid("5589B474-23ED-40BD-A26B-44051897921E")]
    public enum VdConstSnapIso
    {
        IsoLEFT = 0,
        IsoTOP = 1,
        IsoRIGHT = 2
    }

    [Guid("9172E82D-CD8E-4038-A3C0-84C32276D74C")]
    public enum VdConstSnapStyle
    {
        SnapSTANDARD = 0,
        SnapISOMETRIC = 1
    }

    [Guid("04CABC08-3AED-4C06-AD23-7B480D92B9CC")]
    public enum VdConstSpaceMode
    {
        SPACEMOD_MODEL = 0,
        SPACEMOD_PAPER = 1
    }

    /// <summary>
    /// SFlagSTANDARD is 0 and the others are single bits 1, 2 and 4.
    /// </summary>
    [Guid("CB66D448-C085-4804-9D50-38C5BA2771C7")]
    public enum VdConstSplineFlag
    {
        SFlagSTANDARD = 0,
        SFlagFITTING = 1,
        SFlagCONTROLPOINTS = 2,
        SFlagQUADRATIC = 4
    }

    /// <summary>
    /// BACKWARD_UPSIDEDOWN is 6 = 2|4. Bit 1 is never used.
    /// </summary>
    [Guid("16843E82-768B-48EE-8BC3-96E0F9ADFE8F")]
    public enum VdConstTextstyleFlag
    {
        LEFTTORIGHT = 0,
        BACKWARD = 2,
        UPSIDEDOWN = 4,
        BACKWARD_UPSIDEDOWN = 6
    }

    /// <summary>
    /// Single bits 2, 4, 8, 16 and 1024. There is no zero member, so a value with no style bits
    /// prints as "0".
    /// </summary>
    [Guid("D232655A-7441-426F-BDC9-B3187CE4D8B1")]
    public enum VdConstTxtStylExtra
    {
        VdTextStyleBold = 2,
        VdTextStyleItalic = 4,
        VdTextStyleUnderLine = 8,
        VdTextStyleStrikeOut = 16,
        VdTextStyleDrawOutline = 1024
    }

    /// <summary>
    /// UCSICON_Show_World is 5 = 1|4 and UCSICON_Show_World_Origin is 6 = 2|4, so bit 4 is shared
    /// by the two World members.
    /// </summary>
    [Guid("253535E5-FD69-45C9-83B3-CDD3DD499E61")]
    public enum VdConstUCSIcon
    {
        UCSICON_Show = 1,
        UCSICON_Hide = 0,
        UCSICON_Show_Origin = 2,
        UCSICON_Show_World = 5,
        UCSICON_Show_World_Origin = 6
    }
    /// <summary>
    /// Mirrors VdConstUCSIcon without a Guid. The bit layout carries over through an int cast.
    /// </summary>
    public enum VdConstUCSIcon_tag
    {
        UCSICON_Show = 1,
        UCSICON_Hide = 0,
        UCSICON_Show_Origin = 2,
        UCSICON_Show_World = 5,
        UCSICON_Show_World_Origin = 6
    }

    /// <summary>
    /// Values 0, 8, 24 and 100. VdTextVerBaseLine 24 equals 8|16, so testing only bit 8 would also
    /// match it.
    /// </summary>
    [Guid("409066FB-8F40-409A-A5EC-3FE791AA3E79")]
    public enum VdConstVerJust
    {
        VdTextVerBaseLine = 24,
        VdTextVerCen = 100,
        VdTextVerBottom = 8,
        VdTextVerTop = 0
    }

    /// <summary>
    /// Values run from 1000 to 1071 with gaps. Zero and anything between the listed numbers match
    /// no member.
    /// </summary>
    [Guid("A171263B-3547-4CC1-8E07-91850C8D3F44")]
    public enum VdConstXPropType
    {
        XD_STRING = 1000,
        XD_BINDATA = 1004,
        XD_OBJHANDLE = 1005,
        XD_POINT = 1010,
        XD_WORLDPOS = 1011,
        XD_WORLDDISP = 1012,
        XD_WORLDDIR = 1013,
        XD_REAL = 1040,
        XD_DIST = 1041,
        XD_SCALE = 1042,
        XD_INT = 1070,
        XD_LONG = 1071
    }

    [Guid("3C22D046-0170-4F25-9266-9615C934DCB7")]
    public enum VdConstXrefFlag
    {
        XrefOFF = 0,
        XrefON = 1
    }

    /// <summary>
    /// VdDropEffect_Copy_Move is 3 = Copy|Move, so either bit can be tested on its own.
    /// </summary>
    [Guid("44764CF7-D0FC-48A8-BAF9-CE1441717C98")]
    public enum VdDropEffect
    {
        VdDropEffect_None = 0,
        VdDropEffect_Copy = 1,
        VdDropEffect_Move = 2,
        VdDropEffect_Copy_Move = 3
    }
    /// <summary>
    /// Mirrors VdDropEffect without a Guid. The values convert one to one through an int cast.
    /// </summary>
    public enum VdDropEffect_tag
    {
        VdDropEffect_None = 0,
        VdDropEffect_Copy = 1,
        VdDropEffect_Move = 2,
        VdDropEffect_Copy_Move = 3
    }
}
