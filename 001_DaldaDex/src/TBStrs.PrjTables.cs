/*
 * Maps a project table name to an ordered list of TBStr column descriptions, built from literals
 * on every call. The single static method tests the name against one hard-coded string after
 * another, and the block for the matching table fills the list and returns, so control runs down a
 * chain of if-tests until one hits. No state is shared between calls and no call order is needed.
 * The returned order is the order in which columns are added, so any code that pairs columns by
 * index sees exactly this sequence. Names that match nothing, and any exception, both yield an
 * empty list.
 */
using CQBClasses;
using System;
using System.Collections.Generic;

namespace DaldaDex
{
    /// <summary>
    /// Holds the static column layout for each project table, keyed by table name.
    /// </summary>
    public partial class TBStrs
    {
        /// <summary>
        /// Returns the column layout for one project table, matched by exact, case-sensitive name.
        /// Each TBStr holds the table name, column name, SQL type, size and key flag, in that
        /// order, and columns are added in table order. Only the first matching block runs, because
        /// each one returns at its end.
        /// </summary>
        public static List<TBStr> xGetTBColumns_Prj(String xTBName)
        {
            // The whole body sits in one try, so the catch also covers list construction and every
            // TBStr constructor call; whichever of these throws, a list filled part way is dropped
            // and the caller gets a new empty one instead.
            try
            {
                // A new list is built on every call, so a caller can change the one it gets
                // without affecting later calls.
                List<TBStr> xTBStrs = new List<TBStr>();

                // The == operator on strings compares them ordinally, so a name with trailing
                // spaces or different casing misses. A null name fails every test too, because
                // equality with null is false, and reaches the empty-list return at the end. This
                // table has six columns, from xPhaseID at index 0 to xTimeStamp at index 5; most
                // tables end with the same xUserId and xTimeStamp pair.
                if (xTBName == "PTM_PrjAnnoContentSetup")
                {
                    // Fixed-size types such as bit, int and float pass an empty size, and varchar
                    // passes its length as text.
                    xTBStrs.Add(new TBStr(xTBName, "xPhaseID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPropName", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xShow", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }

                // Five columns. It shares xPhaseID and xShow with PTM_PrjAnnoContentSetup but puts
                // xItemID first and has no xSeqNo, so the two layouts cannot be read with the same
                // column indices; xPhaseID is at index 1 here and at index 0 there.
                if (xTBName == "PTM_PrjAnnoSetup")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xItemID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPhaseID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xShow", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }

                // Nine columns. xLineWeight is varchar(10) and xTextSize is the only float;
                // PTM_PrjBreakCH uses the shorter name xLineWt for its varchar(10) column, so a
                // name taken from one table does not match the other.
                if (xTBName == "PTM_PrjLineProp")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xTypeID", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xEntityID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xLineType", "varchar", "10", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xLineWeight", "varchar", "10", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTextSize", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xColor", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Eleven columns. The first is spelled xWFId3 with a lower-case d and is passed
                // exactly as written, so it is a different string from the xWFID3 of PTM_PrjKM1
                // and PTM_PrjStructure1. xRD is the only float, and xColor is int.
                if (xTBName == "PTM_PrjBreakCH")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xWFId3", "varchar", "10", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xName", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRD", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xCH", "varchar", "10", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xColor", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xLineType", "varchar", "10", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xLineWt", "varchar", "10", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xShow", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Ten columns. xDate is varchar(20) here, whereas PTM_PrjParamDate,
                // PTM_PrjCalenderDay and PTM_PrjHoliday declare xDate as float, so the type of a
                // column must be read from its own table. xRemark is varchar(10), against sizes
                // from 200 to 700 for xRemark in the other tables.
                if (xTBName == "PTM_PrjActiveStretch")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRDFrom", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRDTo", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xKMtrFrom", "varchar", "10", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xKMtrTo", "varchar", "10", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV1", "varchar", "10", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRemark", "varchar", "10", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xDate", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }

                // Seven columns, with int xSeqNo at index 4 just before the trailing pair; xSide,
                // xWFID9 and xItemID are all varchar(20).
                if (xTBName == "PTM_PrjBarChartDef1")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xName", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWFID9", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSide", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }

                // Six columns. xCHInt and xSegLen are both int with empty sizes. It shares xName
                // with PTM_PrjBarChartDef1 but has neither xWFID9 nor xItemID, and adds xPhaseID
                // at index 1.
                if (xTBName == "PTM_PrjBarChartDefDtl")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xName", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPhaseID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xCHInt", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSegLen", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }

                // Seven columns. The three floats xRD, xKM and xMTR sit at indices 1 to 3, ahead
                // of varchar(20) xKMtr at index 4.
                if (xTBName == "PTM_PrjBaseCH1")
                {
                    // WFID3 has no x prefix here, unlike xWFID3 in other tables.
                    xTBStrs.Add(new TBStr(xTBName, "WFID3", "varchar", "10", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRD", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xKM", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xMTR", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xKMtr", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }

                // Six columns. xDate is float here, not text, xDesc allows 500 characters, and
                // xIsAlive is the only bit column.
                if (xTBName == "PTM_PrjParamDate")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xName", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xDate", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xDesc", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xIsAlive", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }

                // Eight columns, opening with two ints, xID and xWDNo. A float xDate sits next to
                // a varchar(20) xDisplayDate, and xDay and xWeek are int, so four of the six data
                // columns are numeric.
                if (xTBName == "PTM_PrjCalenderDay")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xID", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWDNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xDate", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xDay", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xDisplayDate", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWeek", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }

                // Four columns, the smallest layout here: xName and xValue, both varchar(50), then
                // the trailing pair. PTM_PrjProperty has the same four names with sizes 200 and
                // 100, so the two cannot share one size table.
                if (xTBName == "PTM_PrjDwgSetup")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xName", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xValue", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Twelve columns. The first is spelled xxID, with a double x, and is varchar(50).
                // xQuantity, xMFCoeff and xMFWastage are floats, with int xSeqNo between them at
                // index 6, and xRemark allows 500 characters.
                if (xTBName == "PTM_PrjResComposition")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xxID", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPResID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPCompName", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xCResID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xCCompName", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xQuantity", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xMFCoeff", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xMFWastage", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRemark", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Five columns: a float xDate, two varchar(50) descriptions, xShrtDesc and
                // xLngDesc, then the trailing pair.
                if (xTBName == "PTM_PrjHoliday")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xDate", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xShrtDesc", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xLngDesc", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Eight columns. xQty is varchar(20) here, while PTM_PrjResProcessor and
                // PTM_PrjWFItemQty declare xQty as float, so the type has to come from this list
                // and not from the column name. xFromTime and xToTime are varchar(20) text.
                if (xTBName == "PTM_PrjShift")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xName", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xFromTime", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xToTime", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xQty", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRemark", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Eleven columns. xDesc is varchar(700) and xName varchar(500), and the two floats
                // are xTypeValue at index 3 and xRate at index 8. The first three columns,
                // xPlanID, xItemID and xType, are all varchar(20).
                if (xTBName == "PTM_PrjIDC")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xPlanID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xType", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTypeValue", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xCode", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xDesc", "varchar", "700", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xName", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUnitID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRate", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Seven columns. Unlike PTM_PrjIDC it puts xItemID before xPlanID, with xMonth
                // between them, so the two tables do not share column positions even where the
                // names match; xAmount and xRate are floats.
                if (xTBName == "PTM_PrjIDCMonthly")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xItemID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xMonth", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPlanID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xAmount", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRate", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Eight columns. After xWFID3, which is varchar(10) here, five floats from xKMNo
                // to xEndRD fill indices 1 to 5.
                if (xTBName == "PTM_PrjKM1")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xWFID3", "varchar", "10", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xKMNo", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xStartMtr", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xEndMtr", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xStartRD", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xEndRD", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Four columns with the same names as PTM_PrjDwgSetup, but xName is varchar(200)
                // and xValue varchar(100).
                if (xTBName == "PTM_PrjProperty")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xName", "varchar", "200", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xValue", "varchar", "100", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Twenty-three columns. Three bit columns, xCumulative, xStructure and xClubWF,
                // follow int xSeqNo at index 13; ApplyRPFilter, RPFieldName and RPFieldValue carry
                // no x prefix and sit at indices 18 to 20, ahead of the trailing pair at 21 and
                // 22.
                if (xTBName == "PTM_PrjReportDef")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xName", "varchar", "100", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPhase", "varchar", "100", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWF", "varchar", "100", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItem", "varchar", "100", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRes", "varchar", "100", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xProcessor", "varchar", "100", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xMonth", "varchar", "10", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xStrSS", "varchar", "100", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xChOrTime", "varchar", "10", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xInc", "varchar", "10", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV1", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV2", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xCumulative", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xStructure", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xClubWF", "bit", "", "-"));
                    // xLorQorAmt is varchar(5), the narrowest text column in this table.
                    xTBStrs.Add(new TBStr(xTBName, "xLorQorAmt", "varchar", "5", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ApplyRPFilter", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "RPFieldName", "varchar", "100", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "RPFieldValue", "varchar", "100", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Sixteen columns. It shares its first five names, xStrSS, xV1, xV2, xSeqNo and
                // the three RP columns with PTM_PrjReportDef, but at other indices: ApplyRPFilter
                // is at index 10 here rather than 18, and xWCMonth follows RPFieldValue at index
                // 13.
                if (xTBName == "PTM_PrjStripChartDef")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xName", "varchar", "100", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPhase", "varchar", "100", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWF", "varchar", "100", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItem", "varchar", "100", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSetting", "varchar", "100", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xStrSS", "varchar", "100", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV1", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV2", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ApplyRPFilter", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "RPFieldName", "varchar", "100", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "RPFieldValue", "varchar", "100", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWCMonth", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Nine columns. xV1, xV2 and xV3 are each varchar(200), between varchar(20) xType
                // at index 2 and int xSeqNo at index 6.
                if (xTBName == "PTM_PrjRepDefCustom")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xName", "varchar", "100", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xType", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV1", "varchar", "200", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV2", "varchar", "200", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV3", "varchar", "200", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Eleven columns. Five floats, xDesLen to xWDQtyInNonWC, fill indices 2 to 6, and
                // both xMonth and xCalcDate are varchar(20) text rather than float.
                if (xTBName == "PTM_PrjRepSchGH")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xSchGID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xDesLen", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xDesQty", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWCLorNorA", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWDQtyInWC", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWDQtyInNonWC", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xMonth", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xCalcDate", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Thirty-seven columns, the fifth-longest list here after PTM_PrjMCJobSheet,
                // PTM_PrjTask1, PTM_PrjStripChartSetting and PTM_PrjTaskPlanning. xName and
                // xDescription both allow 1000 characters, and V1 at index 13 is an int with no x
                // prefix, set between xSeqNo and xAUorBrand.
                if (xTBName == "PTM_PrjResource")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xCode", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xName", "varchar", "1000", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xDescription", "varchar", "1000", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUnitID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRate", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xAdvNoticeDays", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRoundOff", "bit", "", "-"));
                    // xMultiTask is smallint; the other smallint columns in this table are
                    // xFixedDuration and xLayerLag, at indices 27 and 28.
                    xTBStrs.Add(new TBStr(xTBName, "xMultiTask", "smallint", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xCapacity", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xMTDist", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xAUMF", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "V1", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xAUorBrand", "varchar", "2", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRefCode1", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRefCode2", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xQuantityT", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xQuantityE", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xAmount", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRateExec", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xShow", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xForPlanning", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xIsItem", "bit", "", "-"));
                    // char(1) is fixed-length text, unlike the varchar columns around it, and it
                    // is the only char column in this table.
                    xTBStrs.Add(new TBStr(xTBName, "xCompletionBy", "char", "1", "-"));
                    // xDepth and xWidth are float yet pass the size "2", so code reading sizes
                    // cannot take a non-empty size as proof of a text type.
                    xTBStrs.Add(new TBStr(xTBName, "xDepth", "float", "2", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWidth", "float", "2", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xFixedDuration", "smallint", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xLayerLag", "smallint", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPercent", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWBSLevel", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSumActivity", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xCount", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xType", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Thirteen columns. xSeqNo is bigint here, not int, and xDescription is
                // varchar(700). xPrjID is varchar(50) and xRndKey varchar(20), just ahead of the
                // trailing pair.
                if (xTBName == "PTM_PrjProcessor")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xCode", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRefCode1", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRefCode2", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xName", "varchar", "100", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xDescription", "varchar", "700", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "bigint", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xEMailID", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xMobNo", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPrjID", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRndKey", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }

                // Ten columns. xMonthPlan and xMonthExec are varchar(20) text, and xQty at index 6
                // is the only float; xComp is varchar(50).
                if (xTBName == "PTM_PrjResProcessor")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xMonthPlan", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xMonthExec", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xProcessorID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xResID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xComp", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xQty", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRemark", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Eighteen columns, all but the trailing pair named without the x prefix. Three ID
                // and component pairs, MResID with MComp, PResID with PComp and CResID with CComp,
                // fill indices 4 to 9, and RowNo at index 15 is bigint.
                if (xTBName == "PTM_PrjResQtyMo")
                {
                    // PlanMonth and MonthExec are varchar(20) text; PTM_PrjPhase and PTM_PrjMoPlan
                    // use xPlanMonth, and PTM_PrjResProcessor and PTM_PrjMonthlyPlanning1 use
                    // xMonthExec, each with the x prefix.
                    xTBStrs.Add(new TBStr(xTBName, "PlanMonth", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "MonthExec", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "WFID9", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ItemID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "MResID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "MComp", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "PResID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "PComp", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "CResID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "CComp", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "CCoeff", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Unit", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "CQty", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Rate", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Amount", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "RowNo", "bigint", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Five columns. xType comes first and xID second, the reverse of the many tables
                // that open with xID.
                if (xTBName == "PTM_PrjSelList")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xType", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Seven columns. xCode is varchar(20) here, while PTM_PrjResource and
                // PTM_PrjProcessor give xCode a size of 50; xName and xDesc both allow 500.
                if (xTBName == "PTM_PrjSTType")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xCode", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xName", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xDesc", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Seven columns. The id column is spelled xId3, and xName and xDesc both allow 500
                // characters.
                if (xTBName == "PTM_PrjBuilding")
                {
                    // xSeqNo is the first column in this table, ahead of the id column.
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "int", "", "-"));

                    xTBStrs.Add(new TBStr(xTBName, "xId3", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xCode", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xName", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xDesc", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Five columns. xSTID9 and xWFID9 are varchar(10) here, half the varchar(20) that
                // xWFID9 has in most tables.
                if (xTBName == "PTM_PrjStrWF1")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xSTID9", "varchar", "10", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWFID9", "varchar", "10", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Nine columns. xWFID3 is varchar(20) here, double the varchar(10) of PTM_PrjKM1;
                // xRD0From and xRD0To are floats and xKMtr is varchar(20).
                if (xTBName == "PTM_PrjStructure1")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xWFID3", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xName", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRD0From", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRD0To", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xKMtr", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xDesc", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }

                // Six columns, with xId9 as the id at index 1, right after SeqNo.
                if (xTBName == "PTM_PrjBldFloors")
                {
                    // This table uses SeqNo without the x prefix, and it comes first.
                    xTBStrs.Add(new TBStr(xTBName, "SeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xId9", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xName", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xDesc", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Five columns in the same shape as PTM_PrjStrWF1, with xFloorId9 in place of
                // xSTID9, both varchar(10).
                if (xTBName == "PTM_PrjBldFloorWF")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xFloorId9", "varchar", "10", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWFID9", "varchar", "10", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Sixteen columns. SeqNo, without the x prefix, is at index 3 after three id
                // columns, and the single-letter columns L, B and D are floats at indices 6 to 8.
                // xTextRow is a bit just before the trailing pair, and xWFId9 uses a lower-case d.
                if (xTBName == "PTM_PrjBldLBD1")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xFloorId9", "varchar", "10", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWFId9", "varchar", "10", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemId9Or12", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "SeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemNo", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xDescription", "varchar", "200", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "L", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "B", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "D", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xNo", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Qty", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRemark", "varchar", "200", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV", "varchar", "200", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTextRow", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Seven columns. xItemID9 and xItemID9P are both varchar(20), followed by
                // varchar(20) xStyle and int xLag before xSeqNo.
                if (xTBName == "PTM_PrjSTDefaultLink")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xItemID9", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemID9P", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xStyle", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xLag", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Seven columns. xSeqNo is varchar(500) here, so its values compare as text: "10"
                // orders before "9" because the first characters are compared first. xValue is
                // float and isVar is a bit.
                if (xTBName == "PTM_PrjSTParam")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xId", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xName", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xValue", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "isVar", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Seven columns. The first four, xSeqNo, xId, xParId and Style, are all
                // varchar(500), and Style has no x prefix; xWFID9 is varchar(10).
                if (xTBName == "PTM_PrjSTItemDef")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xId", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xParId", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Style", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWFID9", "varchar", "10", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Six columns: the same first four as PTM_PrjSTItemDef, in the same order and
                // sizes, but without xWFID9.
                if (xTBName == "PTM_PrjSTParamEqDef")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xId", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xParId", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Style", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Eight columns. xStId and xItemId allow 500 characters and xQuant is float; xV1
                // is int while xV2 is varchar(500), so the two V columns differ in type.
                if (xTBName == "PTM_PrjStQuant1")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xWFID9", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xStId", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemId", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xQuant", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV1", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV2", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Five columns. xItemId and xWFID9 are both varchar(50) here, wider than in most
                // other tables, and xQty is float.
                if (xTBName == "PTM_PrjWFItemQty")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xItemId", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWFID9", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xQty", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Six columns. xParamVal is float, and IsCalc, without the x prefix, is a bit.
                if (xTBName == "PTM_PrjSTData")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xSTId", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xParamID", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xParamVal", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "IsCalc", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Six columns. xWFID9 is varchar(6) here; across these tables that name carries
                // sizes of 6, 10, 20 and 50, so a size must be read per table. xDuration is
                // smallint.
                if (xTBName == "PTM_PrjStFD")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xWFID9", "varchar", "6", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xStId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xDuration", "smallint", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Six columns: two varchar(500) ids, xChildParId and xMasterParId, then their
                // float values in the same child-then-master order.
                if (xTBName == "PTM_PrjSTLookUpDef")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xChildParId", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xMasterParId", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xChildValue", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xMasterValue", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Eight columns. Five varchar(500) columns, xSeqNo through xCmdType, come before
                // varchar(10) xWFID9 at index 5.
                if (xTBName == "PTM_PrjSTPreProcDef")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xId", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xArg1", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xStItemId", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xCmdType", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWFID9", "varchar", "10", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Six columns? No, five: xID is varchar(50) here, wider than the varchar(20) xID
                // of most tables, then xName, int xSeqNo and the trailing pair.
                if (xTBName == "PTM_PrjSS")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xID", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xName", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Six columns, with xSeqNo as bigint at index 3 and xDescription allowing 500
                // characters.
                if (xTBName == "PTM_PrjUnit")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xName", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xDescription", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "bigint", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Eight columns. xOL is a bit, xSeqNo is bigint, and xType is varchar(1), a single
                // character; xPlanMonth is varchar(20).
                if (xTBName == "PTM_PrjPhase")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xName", "varchar", "50", "-"));

                    xTBStrs.Add(new TBStr(xTBName, "xOL", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "bigint", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xType", "varchar", "1", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPlanMonth", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Nine columns. xSeqNo is bigint at index 1, right after xID, and xColName is
                // varchar(20).
                if (xTBName == "PTM_PrjPhaseDetail")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "bigint", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xName", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xDesc", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xType", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xValue", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xColName", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Six columns. xStartingNumber and xSeqNo are both bigint, and xPrefix allows 500
                // characters.
                if (xTBName == "PTM_PrjAutoGenNo")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPrefix", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xStartingNumber", "bigint", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "bigint", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Nine columns. xID9 opens the list, xType is varchar(10), and xShowItemGrp is
                // int, not bit.
                if (xTBName == "PTM_PrjPhDEFormDef")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xID9", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xName", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "bigint", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xType", "varchar", "10", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWFSSId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemSSId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xShowItemGrp", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Eight columns. xSeqNo at index 3 is bigint, xLeft is a bit and xType is
                // varchar(5).
                if (xTBName == "PTM_PrjWorkFront1")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xName", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xDesc", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "bigint", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xLeft", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xType", "varchar", "5", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Ten columns. L, B and D are floats at indices 3 to 5, LayerLag is int, and
                // xKXLevelName is varchar(50).
                if (xTBName == "PTM_PrjWFItem1")
                {
                    // The column names in this table mostly lack the x prefix. They are passed
                    // exactly as written.
                    xTBStrs.Add(new TBStr(xTBName, "SeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ItemId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "WFId9", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "L", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "B", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "D", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "LayerLag", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xKXLevelName", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Seven columns. xKMFrom and xKMTo are varchar(20) text, not float, and xSeqNo is
                // int at index 4.
                if (xTBName == "PTM_PrjKMRange")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xName", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xKMFrom", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xKMTo", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Seven columns in the same shape as PTM_PrjKMRange, with xDBDateFrom and
                // xDBDateTo, also varchar(20), in place of the KM pair.
                if (xTBName == "PTM_PrjDateRange")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xName", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xDBDateFrom", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xDBDateTo", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Twelve columns. KMtrFrom, KMtrTo, RDFrom and RDTo lack the x prefix, and the
                // four floats after them run xWFrom, xDFrom, xWTo, xDTo, alternating the two names
                // rather than grouping all the From columns first.
                if (xTBName == "PTM_PrjQtByLBD")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xItemID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWFID9", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "KMtrFrom", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "KMtrTo", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "RDFrom", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "RDTo", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWFrom", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xDFrom", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWTo", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xDTo", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Nine columns. The id is xId, then the same KMtrFrom, KMtrTo, RDFrom and RDTo as
                // PTM_PrjQtByLBD; xWFId9, with a lower-case d, and xTCSId follow at indices 5 and
                // 6.
                if (xTBName == "PTM_PrjWFCH1")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "KMtrFrom", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "KMtrTo", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "RDFrom", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "RDTo", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWFId9", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTCSId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Twelve columns. xKMtr1 and xKMtr2 are varchar(20) and xRD1 and xRD2 are float;
                // xComp is varchar(200), wider than the varchar(50) xComp of PTM_PrjResProcessor
                // and PTM_PrjTargetDate.
                if (xTBName == "PTM_PrjItemQuantity1")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xItemID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWFID9", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xKMtr1", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xKMtr2", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRD1", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRD2", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xQuantity", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTLength", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xComp", "varchar", "200", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV1", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Forty-seven columns. After four leading columns come thirteen triples of a bit
                // xShow column and varchar(20) xPrefix and xSuffix columns, with xV1Name and
                // xV2Name added after the V1 and V2 triples. For example, the Qty triple is
                // xShowQty, xPrefixQty and xSuffixQty at indices 10 to 12.
                if (xTBName == "PTM_PrjStripChartSetting")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xName", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xShowStructure", "bit", "", "-"));
                    // xPattentStyle is passed exactly as spelled here.
                    xTBStrs.Add(new TBStr(xTBName, "xPattentStyle", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xShowFromEntity", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPrefixFromEntity", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSuffixFromEntity", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xShowToEntity", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPrefixToEntity", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSuffixToEntity", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xShowQty", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPrefixQty", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSuffixQty", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xShowDesQty", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPrefixDesQty", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSuffixDesQty", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xShowDateFrom", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPrefixDateFrom", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSuffixDateFrom", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xShowDateTo", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPrefixDateTo", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSuffixDateTo", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xShowRefNo", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPrefixRefNo", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSuffixRefNo", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xShowRemark", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPrefixRemark", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSuffixRemark", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xShowV1", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPrefixV1", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSuffixV1", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV1Name", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xShowV2", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPrefixV2", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSuffixV2", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV2Name", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xShowPhase", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPrefixPhase", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSuffixPhase", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xShowWF", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPrefixWF", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSuffixWF", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xShowItem", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPrefixItem", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSuffixItem", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Eight columns. xWFID3 is varchar(20), xProcID and xCH follow, and xExtLead and
                // xRD are the two floats.
                if (xTBName == "PTM_PrjLocation")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xWFID3", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xProcID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xCH", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xExtLead", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRD", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRemark", "varchar", "200", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Five columns. SeqNo, ResId and SYId carry no x prefix, and SeqNo comes first.
                if (xTBName == "PTM_PrjSYRes")
                {
                    xTBStrs.Add(new TBStr(xTBName, "SeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ResId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "SYId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Eight columns, all but the trailing pair without the x prefix. Date is
                // varchar(10) text here, CompName allows 100, and Rate is float.
                if (xTBName == "PTM_PrjItemRate")
                {
                    xTBStrs.Add(new TBStr(xTBName, "ItemID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "CompName", "varchar", "100", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "PhaseID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "RPID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Date", "varchar", "10", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Rate", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Six columns. xCHFrom and xCHTo are varchar(20) here, whereas PTM_PrjThreeDDwg
                // declares the same names as float.
                if (xTBName == "PTM_PrjCompByRange")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xCompName", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItem", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xCHFrom", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xCHTo", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Ten columns. xDate is float here, and xCompName is varchar(20), narrower than
                // the varchar(50) xCompName of PTM_PrjCompByRange and PTM_PrjMonthlyPlanning1.
                if (xTBName == "PTM_PrjResRate")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xVerID", "varchar", "10", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xResID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRPID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPResID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRate", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xDate", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xStyle", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xCompName", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Four columns: xResTransID and xResID, both varchar(20), then the trailing pair.
                if (xTBName == "PTM_PrjResTransporter")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xResTransID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xResID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Twelve columns. xCHFrom and xCHTo are floats here; xZScale, xHeight, xOffSet and
                // xLookAtToDistance are further floats, and xOGLId and xAlignment are varchar(20).
                if (xTBName == "PTM_PrjThreeDDwg")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xName", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xCHFrom", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xCHTo", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xOGLId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xZScale", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xAlignment", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xHeight", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xOffSet", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xLookAtToDistance", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Twenty-two columns. xStrType and xBDKey are int. The V columns, all varchar(50)
                // with no x prefix, are V1 followed by V3 through V15, fourteen in all at indices
                // 5 to 18, with xCondition after them at index 19.
                if (xTBName == "PTM_PrjKX3DBuildDef")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xStrType", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xBDName", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xBDKey", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xCMDType", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "V1", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "V3", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "V4", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "V5", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "V6", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "V7", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "V8", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "V9", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "V10", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "V11", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "V12", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "V13", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "V14", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "V15", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xCondition", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Forty-six columns. xID is int but, unlike PTM_PrjTask1, carries no key flag.
                // Counting from zero, xUserId lands at index 31 and xTimeStamp at index 45.
                if (xTBName == "PTM_PrjTaskPlanning")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xID", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPhaseID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWFID9", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemID", "varchar", "20", "-"));
                    // Dates here are floats: xDateFrom and xDateTo at indices 4 and 5, and
                    // xADateFrom and xADateTo later at indices 24 and 25.
                    xTBStrs.Add(new TBStr(xTBName, "xDateFrom", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xDateTo", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRDFrom", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRDTo", "float", "", "-"));
                    // xKMtrFrom and xKMtrTo are varchar(200) here, against varchar(20) in
                    // PTM_PrjTask1 and PTM_PrjWorkComplete1.
                    xTBStrs.Add(new TBStr(xTBName, "xKMtrFrom", "varchar", "200", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xKMtrTo", "varchar", "200", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xQuantity", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xCompositionName", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xDir", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRateOfExec", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xCTId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSTId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xL", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xW", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xD", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xNo", "float", "", "-"));
                    // LorQ is a float with no x prefix, placed between xNo and the bit columns
                    // xActive and xTReady.
                    xTBStrs.Add(new TBStr(xTBName, "LorQ", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xActive", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTReady", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xADateFrom", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xADateTo", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xAQuantity", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xALength", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xFixedDuration", "smallint", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xIsComplete", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xHasStarted", "bit", "", "-"));
                    // In this table xUserId sits in the middle of the list and xTimeStamp is added
                    // last.
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRemark", "varchar", "500", "-"));
                    // V1 to V9 are written out one by one as varchar(700), whereas PTM_PrjTask1
                    // builds its V columns in a loop.
                    xTBStrs.Add(new TBStr(xTBName, "V1", "varchar", "700", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "V2", "varchar", "700", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "V3", "varchar", "700", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "V4", "varchar", "700", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "V5", "varchar", "700", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "V6", "varchar", "700", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "V7", "varchar", "700", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "V8", "varchar", "700", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "V9", "varchar", "700", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWDFrom", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWDTo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xMajor", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Fifty-four columns in all: twenty-three named columns from xID to xIsComplete,
                // V1 to V20 at indices 23 to 42, xTimeStamp at index 43 and ten more after it,
                // ending with xRefDPRId at index 53.
                if (xTBName == "PTM_PrjTask1")
                {
                    // "PK" marks this column as the key. Only PTM_PrjTask1, PTM_PrjTaskC,
                    // PTM_PrjWorkComplete1 and PTM_PrjRainFallData flag a key, and all other
                    // columns use "-".
                    xTBStrs.Add(new TBStr(xTBName, "xID", "int", "", "PK"));
                    xTBStrs.Add(new TBStr(xTBName, "xPhaseID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWFID9", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xDateFrom", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xDateTo", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRDFrom", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRDTo", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xKMtrFrom", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xKMtrTo", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xQuantity", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xAQuantity", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xCompositionName", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xCTId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSTId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xL", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xW", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xD", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xNo", "float", "", "-"));
                    // xUserId is varchar(200) here and in PTM_PrjTaskC, ten times the varchar(20)
                    // used elsewhere.
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "200", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRemark", "varchar", "700", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRFIRemark", "varchar", "700", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xIsComplete", "bit", "", "-"));
                    // Adds V1 through V20 as varchar(700), in ascending order, between xIsComplete
                    // and xTimeStamp. Changing the bounds shifts the position of every later
                    // column in this table.
                    for (int i = 1; i <= 20; i++)
                    {
                        // i.ToString() gives V1 up to V20 with no padding, so the tenth is named
                        // V10, and list order is numeric: V9 is at index 31 and V10 at index 32.
                        xTBStrs.Add(new TBStr(xTBName, "V" + i.ToString(), "varchar", "700", "-"));
                    }
                    // In this table xTimeStamp is not the last column. The columns that follow it
                    // come after it in the returned order.
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    // These ten columns follow xTimeStamp; PTM_PrjTaskC has xIFileName, xLatLong,
                    // xCHByLatLong and xRefDPRId in the same relative order.
                    xTBStrs.Add(new TBStr(xTBName, "xIFileName", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xLatLong", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xCHByLatLong", "varchar", "50", "-"));
                    // xApproval is varchar(5), while xApproval1 and xApproval2 below are
                    // varchar(50).
                    xTBStrs.Add(new TBStr(xTBName, "xApproval", "varchar", "5", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xAppRemark1", "varchar", "700", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xAppRemark2", "varchar", "700", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xAppRemark3", "varchar", "700", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xApproval1", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xApproval2", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRefDPRId", "int", "", "-"));
                    return xTBStrs;
                }
                // Ten columns. Its last five, xTimeStamp, xIFileName, xLatLong, xCHByLatLong and
                // xRefDPRId, keep the same relative order as in PTM_PrjTask1; xItemID12 is
                // varchar(20) and xDate is float.
                if (xTBName == "PTM_PrjTaskC")
                {
                    // "PK" marks xID as this table's key.
                    xTBStrs.Add(new TBStr(xTBName, "xID", "int", "", "PK"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemID12", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xDate", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xCompliance", "varchar", "100", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "200", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xIFileName", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xLatLong", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xCHByLatLong", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRefDPRId", "int", "", "-"));
                    return xTBStrs;
                }
                // Eighteen columns. xPCComplete at index 7 is float, xV1 to xV5 are each
                // varchar(20), and xMonth is varchar(10) just before the trailing pair.
                if (xTBName == "PTM_PrjWorkComplete1")
                {
                    // "PK" marks xID as this table's key.
                    xTBStrs.Add(new TBStr(xTBName, "xID", "int", "", "PK"));
                    xTBStrs.Add(new TBStr(xTBName, "xWFID9", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRDFrom", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRDTo", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xKMtrFrom", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xKMtrTo", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPCComplete", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSTId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV1", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV2", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV3", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV4", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV5", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRemark", "varchar", "700", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xMonth", "varchar", "10", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Seventeen columns. PhaseID and TaskID come first without the x prefix, and xID
                // is smallint at index 2 with no key flag. xReqdStartDate and xReqdEndDate are
                // varchar(20), while xReqdStartWDNo and xReqdEndWDNo are int.
                if (xTBName == "PTM_PrjLinkTask")
                {
                    xTBStrs.Add(new TBStr(xTBName, "PhaseID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "TaskID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xID", "smallint", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xParentTaskID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xLinkStyle", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xDelayDays", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPerDelayDays", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xReqdStartDate", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xReqdEndDate", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xReady", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xLayerLinkCH", "float", "", "-"));

                    xTBStrs.Add(new TBStr(xTBName, "ExtLink", "bit", "", "-"));
                    // ParentType is char(1), fixed-length, just after the bit ExtLink.
                    xTBStrs.Add(new TBStr(xTBName, "ParentType", "char", "1", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xReqdStartWDNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xReqdEndWDNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Ten columns. V1 to V3 are varchar(50) with no x prefix and xSeqNo is bigint;
                // xColNo is varchar(50) here, whereas PTM_PrjDCDef2 and PTM_PrjLabTestDef declare
                // xColNo as int.
                if (xTBName == "PTM_PrjFileReadFormat")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xPhId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xName", "varchar", "100", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xKey", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xColNo", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "V1", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "V2", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "V3", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "bigint", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Four columns: xPhFormatID and xItemID, both varchar(20), then the trailing pair.
                if (xTBName == "PTM_PrjFileReadFormatMap")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xPhFormatID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Nineteen columns. xMonth is float here, while every other table that has xMonth
                // holds it as varchar text; xV1 to xV9 are written out as varchar(50), and xSeqNo
                // is bigint.
                if (xTBName == "PTM_PrjProcessDef")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xName", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPh", "varchar", "10", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xAOrReConQty", "varchar", "10", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWFSS", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemSS", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xMonth", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV1", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV2", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV3", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV4", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV5", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV6", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV7", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV8", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV9", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "bigint", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Seventy-one columns, the longest list here. xDate is the only float; every
                // column after it is varchar, with Unit at 50, EqDesc at 2000, ActProdQ2 at 50 and
                // the rest at 500, so sizes differ even within a run of similar names.
                if (xTBName == "PTM_PrjMCJobSheet")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xDate", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Unit", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "EqCode", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "EqDesc", "varchar", "2000", "-"));
                    // ActCat1 to ActCat4 alternate with ActWBS1 to ActWBS4, and ActHrs1 to ActHrs4
                    // then follow as one block.
                    xTBStrs.Add(new TBStr(xTBName, "ActCat1", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ActWBS1", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ActCat2", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ActWBS2", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ActCat3", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ActWBS3", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ActCat4", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ActWBS4", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ActHrs1", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ActHrs2", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ActHrs3", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ActHrs4", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ProdHrs", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "BDHrs", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "MaHrs", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "IdHrs", "varchar", "500", "-"));
                    // ActKM and ActTrip alternate by number, then TotalKm and TotalTrip close the
                    // set; later the ActCh group repeats ActChFrom, ActChTo and ActSide for each
                    // of four numbers.
                    xTBStrs.Add(new TBStr(xTBName, "ActKM1", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ActTrip1", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ActKM2", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ActTrip2", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ActKM3", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ActTrip3", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ActKM4", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ActTrip4", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "TotalKm", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "TotalTrip", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ActProdQ1", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ActProdQ2", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ActProdQ3", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ActProdQ4", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "TotalProdQ", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Blank1", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Blank2", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ActChFrom1", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ActChTo1", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ActSide1", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ActChFrom2", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ActChTo2", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ActSide2", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ActChFrom3", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ActChTo3", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ActSide3", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ActChFrom4", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ActChTo4", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ActSide4", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "DriverOperEmpNo", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ShiftInchargeEqpNo", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "HSD", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "MtrReading", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "TankStatus", "varchar", "500", "-"));
                    // MontlyOpBal and MontlyClBal are passed exactly as spelled.
                    xTBStrs.Add(new TBStr(xTBName, "MontlyOpBal", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "MontlyClBal", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Remarks", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "KMReadStart", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "KMReadClose", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "KMReadDiff", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "KMReadDayClose", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "KMReadNightClose", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "HRSMeterSMR", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "HRSMeterCMR", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "HRSMeterTotal", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "BackHrsDayCMR", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "BackHrsNightCMR", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "RightWrong", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "LogSheetBDHrs", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Location", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Shift", "varchar", "500", "-"));

                    // This table has no xUserId or xTimeStamp columns, so its list ends with
                    // Shift.
                    return xTBStrs;
                }
                // Fifteen columns. xItemName allows 5700 characters and xItemDesc 800. Four
                // floats, xTotalQty to xUnitRate, sit at indices 9 to 12, then int xSeqNo and
                // varchar(2) xQtyBy.
                if (xTBName == "PTM_PrjRepScheduleG")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemID1", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemID2", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemID3", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWFSSName", "varchar", "200", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemName", "varchar", "5700", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemDesc", "varchar", "800", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemCode", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUnit", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTotalQty", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTotalAmt", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWeightage", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUnitRate", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xQtyBy", "varchar", "2", "-"));
                    // This table has no xUserId or xTimeStamp columns, so its list ends with
                    // xQtyBy.
                    return xTBStrs;
                }
                // Nine columns. xSeqNo, xMinorSeqNo and xLeadLag are ints at indices 4 to 6, after
                // the varchar(500) xRemark.
                if (xTBName == "PTM_PrjItemMajorMinor")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemIDMajor", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemIDMinor", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRemark", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xMinorSeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xLeadLag", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Nine columns. It shares xItemIDMajor, xItemIDMinor, xRemark, xSeqNo and xLeadLag
                // with PTM_PrjItemMajorMinor, but opens with xPlanID and xWFID9 and has no
                // xMinorSeqNo.
                if (xTBName == "PTM_PrjPlanningMajorMinor")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xPlanID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWFID9", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemIDMajor", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemIDMinor", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRemark", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xLeadLag", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Eight columns. The first five names match PTM_PrjItemMajorMinor, and
                // varchar(500) xWFSSName takes the place of its xMinorSeqNo and xLeadLag.
                if (xTBName == "PTM_PrjSGItemMinor")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemIDMajor", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemIDMinor", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRemark", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWFSSName", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Seven columns. xMonth is varchar(20), and the three quantities xTQty, xPrevQty
                // and xCurrQty are floats.
                if (xTBName == "PTM_PrjRepSchGMonthly")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xSchGID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xMonth", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTQty", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPrevQty", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xCurrQty", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Nine columns. xPhLin, xPhNonLin and xPhIDC are three varchar(20) columns between
                // xPlanMonth and xSeqNo.
                if (xTBName == "PTM_PrjMoPlan")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xName", "varchar", "100", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPlanMonth", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPhLin", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPhNonLin", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPhIDC", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Eleven columns. xItemID is varchar(100) here and xCompName only varchar(20);
                // xItemMajor is a bit, and two int sequence columns, xItemSeqNo and xWFSeqNo,
                // stand where other tables have a single xSeqNo.
                if (xTBName == "PTM_PrjMoPlanWFItem1")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xPlanID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWFID9", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemID", "varchar", "100", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xCompName", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemMajor", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xQty", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRate", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemSeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWFSeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Nine columns. xMonthExec comes first, and xWDQty and xPlanQty are the floats at
                // indices 4 and 5.
                if (xTBName == "PTM_PrjMonthlyPlanning1")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xMonthExec", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPlanID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWFID9", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWDQty", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPlanQty", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xCompName", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Ten columns. xStartDate and xEndDate are varchar(20) text, not float, and xComp
                // is varchar(50).
                if (xTBName == "PTM_PrjTargetDate")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPlanID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWFID9", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xComp", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xStartDate", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xEndDate", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Seven columns. xRowNo is int, and xRowName, xUnitID and xRowtype are
                // varchar(20), with xRowtype spelled with a lower-case t.
                if (xTBName == "PTM_PrjRepQSDef")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xRepName", "varchar", "100", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRowName", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRowNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUnitID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRowtype", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Twelve columns. W1 to W5, five floats with no x prefix, follow xUnitID at
                // indices 5 to 9.
                if (xTBName == "PTM_PrjMoPlanWeekDist")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xMonth", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPlanID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWFID9", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUnitID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "W1", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "W2", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "W3", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "W4", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "W5", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Fourteen columns. xMonth6 is varchar(10); seven floats from xUnitRate to xIPCAmt
                // fill indices 4 to 10, the rate first and then quantity and amount in pairs.
                if (xTBName == "PTM_PrjMoIPC")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xMonth6", "varchar", "10", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemCode", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemName", "varchar", "100", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUnit", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUnitRate", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xContQty", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xContAmt", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPrevQty", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPrevAmt", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xIPCQty", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xIPCAmt", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Five columns: varchar(10) xMonth, varchar(20) xItemID and float xPercent, then
                // the trailing pair.
                if (xTBName == "PTM_PrjMonBasePlan")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xMonth", "varchar", "10", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPercent", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Seventeen columns. xV1 to xV10 are each varchar(200) and fill indices 4 to 13;
                // xCustName and xRepName allow 500 and xRepType 200.
                if (xTBName == "PTM_PrjRepCustDef")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xID12", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xCustName", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRepType", "varchar", "200", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRepName", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV1", "varchar", "200", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV2", "varchar", "200", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV3", "varchar", "200", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV4", "varchar", "200", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV5", "varchar", "200", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV6", "varchar", "200", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV7", "varchar", "200", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV8", "varchar", "200", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV9", "varchar", "200", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV10", "varchar", "200", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Nine columns, every one varchar(20), from xID9 to the trailing pair.
                if (xTBName == "PTM_PrjDPRFormat")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xID9", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xStyleName", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWFSS", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemSS", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRProSS", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV1", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xV2", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }

                // Five columns. The sequence column is spelled xSeqno, with a lower-case n, and is
                // passed exactly that way.
                if (xTBName == "PTM_PrjSelectionSet")
                {
                    // These three entries use the literal table name instead of xTBName. The two
                    // are equal here, so a rename must change the literals as well as the if-test.
                    xTBStrs.Add(new TBStr("PTM_PrjSelectionSet", "xID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr("PTM_PrjSelectionSet", "xValue", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr("PTM_PrjSelectionSet", "xSeqno", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }

                // Five columns. xRFIItem allows 500 characters, between varchar(20) xID and int
                // xSeqNo.
                if (xTBName == "PTM_PrjRFIItem")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRFIItem", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }

                // Seven columns. xTypeValue is varchar(50) here, while PTM_PrjIDC declares
                // xTypeValue as float.
                if (xTBName == "PTM_PrjCompliance")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xID12", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xDesc", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xType", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTypeValue", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Six columns: varchar(20) xRPID, the three floats xL, xB and xD, then the
                // trailing pair.
                if (xTBName == "PTM_PrjProcLBD")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xRPID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xL", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xB", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xD", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Twelve columns. xStatus is int, xDate is float and xTime is varchar(20); xKMFrom
                // is varchar(20) while xKMTo is varchar(220).
                if (xTBName == "PTM_PrjRFIStatus")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTaskID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xPhaseId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xStatus", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xDate", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRemark", "varchar", "200", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTime", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xKMFrom", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xKMTo", "varchar", "220", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xQty", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Eleven columns. xSeqNo and xColNo, both int, pass a size of one space rather
                // than the empty size of int columns elsewhere, so a test for an empty size does
                // not match them; xColSize later does the same.
                if (xTBName == "PTM_PrjDCDef2")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "int", " ", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xColNo", "int", " ", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xType", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xName", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSS", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xShowSCAll", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xIsReqD", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    // xColSize is added after xTimeStamp, so it is the last column of this table.
                    xTBStrs.Add(new TBStr(xTBName, "xColSize", "int", " ", "-"));
                    return xTBStrs;
                }
                // Eleven columns, with the same names, types and sizes, in the same order, as
                // PTM_PrjDCDef2, single-space sizes included.
                if (xTBName == "PTM_PrjLabTestDef")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSeqNo", "int", " ", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xColNo", "int", " ", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xType", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xName", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSS", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xShowSCAll", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xIsReqD", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    // xColSize is added after xTimeStamp, so it is the last column of this table.
                    xTBStrs.Add(new TBStr(xTBName, "xColSize", "int", " ", "-"));
                    return xTBStrs;
                }
                // Sixteen columns. xDate is varchar(20) here, SrNo is int, Name allows 500, and
                // the twelve columns from TotalEstQty to BalQty are floats at indices 4 to 15.
                if (xTBName == "PTM_PrjHGQtySch")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xDate", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "SrNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Name", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Unit", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "TotalEstQty", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "TillLastMonth", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "PlanFTM", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "AchFTD", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "AchFTM", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "PCWDFTM", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "AskRate", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "FTD", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "TotalCost", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "QtyAch", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "PCWorkComp", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "BalQty", "float", "", "-"));
                    // This table has no xUserId or xTimeStamp columns.
                    return xTBStrs;
                }
                // Six columns. CH is varchar(20), N and E are single-letter floats, and xRemark
                // allows 200.
                if (xTBName == "PTM_PrjCHNE")
                {
                    xTBStrs.Add(new TBStr(xTBName, "CH", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "N", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "E", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRemark", "varchar", "200", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xUserId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Four columns: varchar(50) xFBName and xFBFile, then the user and time columns.
                if (xTBName == "PTM_PrjFieldBook")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xFBName", "varchar", "50", "-"));
                    // The size is the text "max", not a number, so code that reads sizes must
                    // accept non-numeric values.
                    xTBStrs.Add(new TBStr(xTBName, "xFBFile", "varchar", "max", "-"));
                    // This spelling is xUserID, with a capital D, unlike most tables here. The
                    // column name is passed exactly as written.
                    xTBStrs.Add(new TBStr(xTBName, "xUserID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Twelve columns. xWFId here has no digit suffix, xdX, xdY, xdZ and xRotation are
                // floats at indices 5 to 8, and xRoAxis is varchar(50).
                if (xTBName == "PTM_PrjThreeDStr")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWFId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xItemId", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xEntType", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xConnPt", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xdX", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xdY", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xdZ", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRotation", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRoAxis", "varchar", "50", "-"));
                    // xUserID is spelled with a capital D in this table.
                    xTBStrs.Add(new TBStr(xTBName, "xUserID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }

                // Thirty-four columns, nearly all without the x prefix. Seven int columns ending
                // in SISSAll sit at indices 18 to 24, MF is float, and AddSub and SegSS are bits.
                if (xTBName == "PTM_PrjDashBoardDef")
                {
                    xTBStrs.Add(new TBStr(xTBName, "RowNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ColNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "RowRange", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ColRange", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xID", "varchar", "20", "-"));
                    // SeqNo is int yet passes the size "50", another fixed-size type with a
                    // non-empty size.
                    xTBStrs.Add(new TBStr(xTBName, "SeqNo", "int", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Formula", "varchar", "200", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Name", "varchar", "200", "-"));
                    // FontDetails allows 6000 characters, the widest size in this table.
                    xTBStrs.Add(new TBStr(xTBName, "FontDetails", "varchar", "6000", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Type", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "WFID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ItemID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Res1ID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Res2ID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Proc1ID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Proc2ID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "PhaseID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "PlanID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "PhSISSAll", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "WFSISSAll", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ItemSISSAll", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Res1SISSAll", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Res2SISSAll", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Proc1SISSAll", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Proc2SISSAll", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "ResField", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "MF", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "AddSub", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "TimeRange", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "SegSS", "bit", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "TopLeft", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "BotRight", "varchar", "20", "-"));
                    // xUserID is spelled with a capital D in this table.
                    xTBStrs.Add(new TBStr(xTBName, "xUserID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Ten columns. xText allows 5000 characters and xReportName 500, and xRowNo,
                // xColumnNo, xMergeRowCount and xMergeColumnCount are int.
                if (xTBName == "PTM_PrjDashBoard_Reports")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xReportName", "varchar", "500", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xDate", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRowNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xColumnNo", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xText", "varchar", "5000", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xMergeRowCount", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xMergeColumnCount", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xFont", "varchar", "100", "-"));
                    // xUserID is spelled with a capital D in this table.
                    xTBStrs.Add(new TBStr(xTBName, "xUserID", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // Fourteen columns. xNo is varchar(20), not a number type; Oritentation and
                // Seprator are passed exactly as spelled, and Color is the only int.
                if (xTBName == "PTM_PrjFonts")
                {
                    xTBStrs.Add(new TBStr(xTBName, "xNo", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xName", "varchar", "200", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Size", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Oritentation", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "dX", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "dY", "float", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Precision", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "HorAln", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "VerAln", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Color", "int", "", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Layer", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Prefix", "varchar", "200", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Suffix", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "Seprator", "varchar", "200", "-"));
                    // This table has no xUserId or xTimeStamp columns.
                    return xTBStrs;
                }
                // Twelve columns. Every column between xID and the trailing pair is varchar,
                // including xRain, xTempMax, xTempMin and xWindSpeed at varchar(50), and xRemarks
                // allows 1000.
                if (xTBName == "PTM_PrjRainFallData")
                {
                    // "PK" marks xID as this table's key. In this table xTimeStamp comes before
                    // xUserID.
                    xTBStrs.Add(new TBStr(xTBName, "xID", "int", "", "PK"));
                    xTBStrs.Add(new TBStr(xTBName, "xSNO", "varchar", "20", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xContractor", "varchar", "200", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xLocation", "varchar", "200", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xSide", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRain", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTempMax", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTempMin", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xWindSpeed", "varchar", "50", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xRemarks", "varchar", "1000", "-"));
                    xTBStrs.Add(new TBStr(xTBName, "xTimeStamp", "varchar", "20", "-"));
                    // xUserID is spelled with a capital D in this table.
                    xTBStrs.Add(new TBStr(xTBName, "xUserID", "varchar", "20", "-"));
                    return xTBStrs;
                }
                // An unknown name falls through every block and gets an empty list, never null.
                // Callers cannot tell this apart from a known table with no columns.
                return new List<TBStr>();
            }
            catch (Exception)
            {
                // Any exception gives the same empty list as an unknown name, so a failure here is
                // silent to the caller.
                return new List<TBStr>();
            }
        }
    }
}
