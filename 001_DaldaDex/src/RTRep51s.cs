/*
 * Builds two worksheet reports from resource-transfer records fetched per processor via
 * ResTransfers.xGet_By_Proc3. xGenRep expands a set into its member processor IDs, lets xCalculate
 * total one chosen measure per transfer resource for each processor, then hands the totals to
 * xPop, which lays them out as a processors-by-resources grid. xGenRep_Details lists one
 * processor's individual transfers in blocks by six-character style prefix, choosing the PP or PS
 * header and row helpers by the prefix's first three characters. Date filtering uses
 * gCur.DateFrom/DateTo when requested, otherwise "-" for both bounds. Errors are swallowed: public
 * methods return false or an empty list instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;

namespace DaldaDex
{
    public class RTRep51s
    {
        /// <summary>
        /// Returns true once the grid is written and false if anything throws; xCalculate catches
        /// its own errors, so one failing processor just contributes no cells instead of failing
        /// the report.
        /// </summary>
        public static bool xGenRep(CQBClasses.RTRepDef1 xRTDef, SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, bool xApplyDateRange, string xQtyFlag)
        {
            try
            {
                // Clearing the used range first stops cells from an earlier, larger report
                // lingering beyond the new grid.
                xWS.GetUsedRange().Clear();                
                List<string> xLstProc3ID = new List<string>();
                xLstProc3ID.AddRange(SSs.xGetLstSSMemberID_BySSID(xRTDef.xProcSS));                
                List<CQBClasses.ResTransQty> xLstCalc = new List<CQBClasses.ResTransQty>();

                for (int i = 0; i < xLstProc3ID.Count; i++)
                {
                    // Each call yields one entry per distinct transfer resource of that processor,
                    // so xLstCalc can hold the same resource several times under different
                    // processor IDs.
                    xLstCalc.AddRange(xCalculate(DBConn, xLstProc3ID[i], xApplyDateRange, xQtyFlag));
                }
                xPop(xWS, xStyles, xLstCalc, xLstProc3ID);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Groups the processor's transfers by xTranResID and sums one measure per group, chosen by
        /// xQtyFlag.
        /// </summary>
        public static List<CQBClasses.ResTransQty> xCalculate(SqlConnection DBConn, 
            string xProc3ID, bool xApplyDateRange, string xQtyFlag)
        {
            try
            {
                List<CQBClasses.ResTransQty> xResTransQtys = new List<CQBClasses.ResTransQty>();

                List<CQBClasses.ResTransfer> xLstResTran = new List<CQBClasses.ResTransfer>();
                if (xApplyDateRange)
                {
                    xLstResTran = ResTransfers.xGet_By_Proc3(DBConn, xProc3ID, gCur.DateFrom, gCur.DateTo);
                }
                else
                {
                    xLstResTran = ResTransfers.xGet_By_Proc3(DBConn, xProc3ID, "-", "-");
                }
                // Distinct keeps the order of first appearance, which fixes the order of the
                // returned entries.
                List<string> xLstTranRes = xLstResTran.Select(p => p.xTranResID).Distinct().ToList();
                for (int i = 0; i < xLstTranRes.Count; i++)
                {
                    double xQ = 0;

                    // Example for "102": two records for one resource with xODFrom/xODTo of
                    // 100→130 and 200→250 give 30 + 50 = 80. A flag matching none of the branches
                    // leaves xQ at 0, but the entry is still added.
                    if (  xQtyFlag == "101" ) { xQ = xLstResTran.FindAll(p => p.xTranResID == xLstTranRes[i]).Select(p => p.xQuantity).Sum(); }
                    else if ( xQtyFlag == "102") { xQ = xLstResTran.FindAll(p => p.xTranResID == xLstTranRes[i]).Select(p => p.xODTo - p.xODFrom).Sum(); }
                    else if ( xQtyFlag == "103") { xQ = xLstResTran.FindAll(p => p.xTranResID == xLstTranRes[i]).Select(p => p.xTimeTo - p.xTimeFrom).Sum(); }
                    else if ( xQtyFlag == "104") { xQ = xLstResTran.FindAll(p => p.xTranResID == xLstTranRes[i]).Select(p => p.xNo).Sum(); }

                    else if ( xQtyFlag == "201") { xQ = xLstResTran.FindAll(p => p.xTranResID == xLstTranRes[i]).Select(p => p.xxxMH).Sum(); }
                    else if ( xQtyFlag == "202") { xQ = xLstResTran.FindAll(p => p.xTranResID == xLstTranRes[i]).Select(p => p.xxxLeadDist).Sum(); }

                    xResTransQtys.Add(new CQBClasses.ResTransQty(xLstTranRes[i], xProc3ID, xQ));
                }

                return xResTransQtys;
            }
            catch
            {
                return new List<CQBClasses.ResTransQty>();
            }
        }

        /// <summary>
        /// Row 0 is the header: column 0 holds the label, and columns 1 onward hold one distinct
        /// transfer resource each, in order of first appearance in xLst. Each later row is one
        /// processor, in the order Processors.xGetByLstID returns them.
        /// </summary>
        public static bool xPop(Worksheet xWS, StyleCollection xStyles, List<CQBClasses.ResTransQty> xLst, List<string> xLstProc)
        {
            try
            {
                List<string> xLstResID = xLst.Select(p => p.xTranResID).Distinct().ToList();

                Row xRow = xWS.Rows[0];
                xRow[0].Value = "Vehicle";
                for (int i = 0; i < xLstResID.Count; i++)
                {
                    xRow[i + 1].Value = Resources.xGetNameFromID(xLstResID[i]);
                }
                xRow.Font.Bold = true;
                // Keeps header row 0 visible while the sheet is scrolled.
                xWS.FreezeRows(0);

                List<CQBClasses.Processor> xxLstProc = Processors.xGetByLstID(xLstProc);              

                int xRowCount = 0;
                for (int i = 0; i < xxLstProc.Count; i++)
                {
                    xRowCount = xRowCount + 1;
                    xRow = xWS.Rows[xRowCount];
                    xRow[0].Value = xxLstProc[i].xName;
                    for (int j = 0; j < xLstResID.Count; j++)
                    {
                        // Sums every entry matching both this column's resource and this row's
                        // processor. A pair with no entries shows 0, not an empty cell.
                        xRow[j + 1].Value = xLst.FindAll(
                            p => p.xTranResID == xLstResID[j] && p.xProcID == xxLstProc[i].xID).Select(
                            p => p.xQuantity).Sum();

                    }
                }
                

                xWS.DefaultColumnWidth = 400;

                return true;
            }
            catch
            {
                return false;
            }

        }


        /// <summary>
        /// Row 0 stays empty. Each style-prefix block gets a header row, then one row per transfer,
        /// then a blank separator row. Example: blocks of 2 and 1 records give header 1, data 2–3,
        /// blank 4, header 5, data 6.
        /// </summary>
        public static bool xGenRep_Details(SqlConnection DBConn,
            Worksheet xWS, StyleCollection xStyles, CQBClasses.Processor xProc, bool xApplyDateRange)
        {
            try
            {
                List<string> xLstPP = RTCalc.GetFormListPPorPS("PP");
                List<string> xLstPS = RTCalc.GetFormListPPorPS("PS");

                xWS.GetUsedRange().Clear();

                List<CQBClasses.ResTransfer> xLstRT = new List<CQBClasses.ResTransfer>();
                if (xApplyDateRange)
                {
                    xLstRT = ResTransfers.xGet_By_Proc3(DBConn, xProc.xID, gCur.DateFrom, gCur.DateTo);
                }
                else
                {
                    xLstRT = ResTransfers.xGet_By_Proc3(DBConn, xProc.xID, "-", "-");
                }

                // A style ID shorter than six characters makes Substring throw, so the whole
                // method returns false.
                List<string> xLstStyleID6 = xLstRT.Select(p => p.xStyleID.Substring(0, 6)).Distinct().ToList();

                int xCurRow = 0;
                for (int i = 0; i < xLstStyleID6.Count; i++)
                {
                    xCurRow = xCurRow + 1;
                    Row xRow = xWS.Rows[xCurRow];

                    // PP is tested before PS, so a prefix in both lists uses the PP layout. A
                    // prefix in neither list leaves its header row empty, and the separator
                    // increment still applies.
                    if (xLstPP.Contains(xLstStyleID6[i].Substring(0, 3)))
                    {
                        xAddHeaderRowPP(xRow, xStyles);
                        List<CQBClasses.ResTransfer> xLstRTxx = xLstRT.FindAll(p => p.xStyleID.Substring(0, 6) == xLstStyleID6[i]);
                        for (int ii = 0; ii < xLstRTxx.Count; ii++)
                        {
                            xCurRow = xCurRow + 1;
                            xRow = xWS.Rows[xCurRow];
                            xPopRowPP(xRow, xStyles, xLstRTxx[ii]);
                        }

                    }
                    else if (xLstPS.Contains(xLstStyleID6[i].Substring(0, 3)))
                    {
                        xAddHeaderRowPS(xRow, xStyles);
                        List<CQBClasses.ResTransfer> xLstRTxx = xLstRT.FindAll(p => p.xStyleID.Substring(0, 6) == xLstStyleID6[i]);
                        for (int ii = 0; ii < xLstRTxx.Count; ii++)
                        {
                            xCurRow = xCurRow + 1;
                            xRow = xWS.Rows[xCurRow];
                            xPopRowPS(xRow, xStyles, xLstRTxx[ii]);
                        }
                    }

                    // This extra increment is what leaves the blank row between blocks.
                    xCurRow = xCurRow + 1;
                }

                xWS.DefaultColumnWidth = 400;

                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Writes the nine PP column titles in the same order in which xPopRowPP fills its cells.
        /// Any exception is ignored.
        /// </summary>
        private static void xAddHeaderRowPP(Row xRow, StyleCollection xStyles)
        {
            try
            {
                xRow.Style = xStyles["BOLD"];
                xRow[0].Value = "Date";
                xRow[1].Value = "Proc1";
                xRow[2].Value = "Proc2";
                xRow[3].Value = "Vehicle";
                xRow[4].Value = "Qty";
                xRow[5].Value = "LeadDist";
                xRow[6].Value = "MassHaul";
                xRow[7].Value = "Res";
                xRow[8].Value = "TransRes";
            }
            catch
            {

            }
        }
        /// <summary>
        /// Same as the PP header, except column 2 is Item instead of Proc2, and WF and CH are added
        /// in columns 9 and 10.
        /// </summary>
        private static void xAddHeaderRowPS(Row xRow, StyleCollection xStyles)
        {
            try
            {
                xRow.Style = xStyles["BOLD"];
                xRow[0].Value = "Date";
                xRow[1].Value = "Proc1";
                xRow[2].Value = "Item";
                xRow[3].Value = "Vehicle";
                xRow[4].Value = "Qty";
                xRow[5].Value = "LeadDist";
                xRow[6].Value = "MassHaul";
                xRow[7].Value = "Res";
                xRow[8].Value = "TransRes";
                xRow[9].Value = "WF";
                xRow[10].Value = "CH";
            }
            catch
            {

            }
        }

        /// <summary>
        /// Fills cells left to right with lookups by ID. If a lookup or assignment throws, the
        /// cells already written stay, the rest of the row stays blank, and the caller continues
        /// with the next record.
        /// </summary>
        private static void xPopRowPP(Row xRow, StyleCollection xStyles, CQBClasses.ResTransfer RT)
        {
            try
            {
                xRow[0].Value = RT.xDate;
                xRow[1].Value = Processors.xGetByID(RT.xProc1).xName;
                xRow[2].Value = Processors.xGetByID(RT.xProc2).xName;
                xRow[3].Value = Processors.xGetByID(RT.xProc3).xName;
                xRow[4].Value = RT.xQuantity;
                xRow[5].Value = RT.xxxLeadDist;
                xRow[6].Value = RT.xxxMH;
                xRow[7].Value = Resources.xGetByID(RT.xResID).xName;
                xRow[8].Value = Resources.xGetByID(RT.xTranResID).xName;
            }
            catch { }
        }
        /// <summary>
        /// Matches the PS header: column 2 is the item resource's name, column 9 is the work-front
        /// name, and column 10 holds xKmStr under CH. A failure partway leaves a partial row, as in
        /// xPopRowPP.
        /// </summary>
        private static void xPopRowPS(Row xRow, StyleCollection xStyles, CQBClasses.ResTransfer RT)
        {
            try
            {
                xRow[0].Value = RT.xDate;
                xRow[1].Value = Processors.xGetByID(RT.xProc1).xName;
                xRow[2].Value = Resources.xGetByID(RT.xItemID).xName;
                xRow[3].Value = Processors.xGetByID(RT.xProc3).xName;
                xRow[4].Value = RT.xQuantity;
                xRow[5].Value = RT.xxxLeadDist;
                xRow[6].Value = RT.xxxMH;
                xRow[7].Value = Resources.xGetByID(RT.xResID).xName;
                xRow[8].Value = Resources.xGetByID(RT.xTranResID).xName;
                xRow[9].Value = WorkFronts.xGetByID(RT.xWFID9).xName;
                xRow[10].Value = RT.xKmStr;


            }
            catch { }
        }

    }
}
