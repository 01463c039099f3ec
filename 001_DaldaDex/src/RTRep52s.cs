/*
 * Builds two spreadsheet reports of resource transfers on a DevExpress worksheet. xGenRep gets
 * member IDs for a set and calls xCalculate on each to total that member's transfer records by
 * xProc3 under a chosen measure. xPop then writes those totals as a grid with one row per
 * processor and one column per member. xGenRep_Details lists the single transfers of one resource
 * in blocks keyed by the first six characters of the style ID, picking a PP or PS layout from the
 * first three. Errors are caught at every level: bool methods return false, xCalculate returns an
 * empty list, and the row helpers stop silently.
 */
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldaDex
{
    public class RTRep52s
    {
        /// <summary>
        /// Returns true only if collection and layout finished without an exception; a member whose
        /// xCalculate call fails adds nothing but does not turn the result false, because
        /// xCalculate catches its own errors.
        /// </summary>
        public static bool xGenRep(CQBClasses.RTRepDef1 xRTDef
                                      , SqlConnection DBConn
                                      , DevExpress.Spreadsheet.Worksheet xWS
                                      , DevExpress.Spreadsheet.StyleCollection xStyles
                                      , bool xApplyDateRange
                                      , string xQtyFlag)
        {
            try
            {
                // Clearing the used range first keeps a shorter report from leaving stale cells of
                // an earlier run on the same sheet.
                xWS.GetUsedRange().Clear();

                List<string> xLstRTID = new List<string>();
                // This list fixes the column order in xPop, since the same list is passed on as
                // xLstResTID.
                xLstRTID.AddRange(SSs.xGetLstSSMemberID_BySSID(xRTDef.xRes1SS));
                List<CQBClasses.ResTransQty> xLstRTQ = new List<CQBClasses.ResTransQty>();

                for (int i = 0; i < xLstRTID.Count; i++)
                {
                    // Each member adds one entry per distinct xProc3 value; a member with no
                    // transfers adds none yet still gets a column of zeros.
                    xLstRTQ.AddRange(xCalculate(DBConn, xLstRTID[i], xApplyDateRange, xQtyFlag));
                }

                xPop(xWS, xStyles, xLstRTQ, xLstRTID);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Groups one resource's transfers by xProc3 and sums one measure per group. Example with
        /// flag "101": records A/2, A/3, A/5 and B/4 give (xResTID, A, 10) and (xResTID, B, 4).
        /// </summary>
        public static List<CQBClasses.ResTransQty> xCalculate(SqlConnection DBConn, string xResTID, bool xApplyDateRange, string xFlag)
        {
            try
            {
                List<CQBClasses.ResTransQty> xLst = new List<CQBClasses.ResTransQty>();

                List<CQBClasses.ResTransfer> xLstRTraw = new List<CQBClasses.ResTransfer>();
                // With the range off, "-" is passed for both bounds in place of the gCur dates.
                if (xApplyDateRange) { xLstRTraw = ResTransfers.xGet_By_ResT(DBConn, xResTID, gCur.DateFrom, gCur.DateTo); }
                else { xLstRTraw = ResTransfers.xGet_By_ResT(DBConn, xResTID, "-", "-"); }

                List<string> xLstTProc3 = xLstRTraw.Select(p => p.xProc3).Distinct().ToList();

                for (int i = 0; i < xLstTProc3.Count; i++)
                {
                    double xxx = 0;
                    // Flags: 101 quantity, 102 xODTo minus xODFrom, 103 xTimeTo minus xTimeFrom,
                    // 104 xNo, 201 xxxMH, 202 xxxLeadDist. Any other flag leaves xxx at 0, so each
                    // group still yields an entry with a zero total.
                    if (xFlag == "101") { xxx = xLstRTraw.FindAll(p => p.xProc3 == xLstTProc3[i]).Select(p => p.xQuantity).Sum(); }
                    else if (xFlag == "102") { xxx = xLstRTraw.FindAll(p => p.xProc3 == xLstTProc3[i]).Select(p => (p.xODTo - p.xODFrom)).Sum(); }
                    else if (xFlag == "103") { xxx = xLstRTraw.FindAll(p => p.xProc3 == xLstTProc3[i]).Select(p => (p.xTimeTo - p.xTimeFrom)).Sum(); }
                    else if (xFlag == "104") { xxx = xLstRTraw.FindAll(p => p.xProc3 == xLstTProc3[i]).Select(p => p.xNo).Sum(); }
                    else if (xFlag == "201") { xxx = xLstRTraw.FindAll(p => p.xProc3 == xLstTProc3[i]).Select(p => p.xxxMH).Sum(); }
                    else if (xFlag == "202") { xxx = xLstRTraw.FindAll(p => p.xProc3 == xLstTProc3[i]).Select(p => p.xxxLeadDist).Sum(); }

                    xLst.Add(new CQBClasses.ResTransQty(xResTID, xLstTProc3[i], xxx));
                }

                return xLst;
            }
            catch
            {
                // Any exception discards the groups already built and returns an empty list.
                return new List<CQBClasses.ResTransQty>();
            }
        }

        /// <summary>
        /// Row 0 holds "Vehicle" and the member names; each following row is one processor, and
        /// cell (row, j+1) is the sum of xQuantity over entries matching member j and that
        /// processor's ID. Example: member R1 with entry (R1, P7, 10) puts 10 under R1 in P7's row.
        /// </summary>
        public static bool xPop(DevExpress.Spreadsheet.Worksheet xWS
                                       , DevExpress.Spreadsheet.StyleCollection xStyles
                                       , List<CQBClasses.ResTransQty> xLst
                                       , List<string> xLstResTID)
        {
            try
            {
                List<string> xLstProcID = xLst.Select(p => p.xProcID).Distinct().ToList();
                DevExpress.Spreadsheet.Row xRow = xWS.Rows[0];

                xRow[0].Value = "Vehicle";

                for (int i = 0; i < xLstResTID.Count; i++)
                {
                    xRow[i + 1].Value = Resources.xGetNameFromID(xLstResTID[i]);
                }

                xRow.Font.Bold = true;
                xWS.FreezeRows(0);

                // Row order follows the list this lookup returns, not xLstProcID; an ID it does
                // not return gets no row, so its totals do not appear.
                List<CQBClasses.Processor> xxLstProc = Processors.xGetByLstID(xLstProcID);
                int xR = 0;

                for (int i = 0; i < xxLstProc.Count; i++)
                {
                    xR += 1;
                    xRow = xWS.Rows[xR];

                    xRow[0].Value = xxLstProc[i].xName;

                    for (int j = 0; j < xLstResTID.Count; j++)
                    {
                        // xCalculate makes one entry per xProc3 per member, so this usually sums a
                        // single value, or gives 0 when the member had no transfers for that
                        // processor.
                        xRow[j + 1].Value = xLst.FindAll(p => p.xTranResID == xLstResTID[j] && p.xProcID == xxLstProc[i].xID).Select(p => p.xQuantity).Sum();
                    }
                }

                xWS.Columns[0].Width = 600;
                xWS.DefaultColumnWidth = 400;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Row 0 stays empty and blocks start at row 1: a header row, one row per transfer, then a
        /// blank row before the next block. Returns false on any exception, leaving the rows
        /// written so far in place.
        /// </summary>
        public static bool xGenRep_Details(SqlConnection DBConn, DevExpress.Spreadsheet.Worksheet xWS, DevExpress.Spreadsheet.StyleCollection xStyles, CQBClasses.Resource xResT, bool xApplyDateRange)
        {
            try
            {
                List<String> xPPFormIDs = RTCalc.GetFormListPPorPS("PP");
                List<String> xPSFormIDs = RTCalc.GetFormListPPorPS("PS");

                xWS.GetUsedRange().Clear();
                List<CQBClasses.ResTransfer> xLst = new List<CQBClasses.ResTransfer>();
                xApplyDateRange = true;
                if (xApplyDateRange) { xLst = ResTransfers.xGet_By_ResT(DBConn, xResT.xID, gCur.DateFrom, gCur.DateTo); }
                else { xLst = ResTransfers.xGet_By_ResT(DBConn, xResT.xID, "-", "-"); }

                // A style ID shorter than six characters makes Substring throw, which ends the
                // whole report with false. Example: "ABC123x" and "ABC123y" share block "ABC123",
                // whose prefix "ABC" picks the layout.
                List<string> xLstStyleID6 = xLst.Select(p => p.xStyleID.Substring(0, 6)).Distinct().ToList();
                int xR = 0;

                for (int j = 0; j < xLstStyleID6.Count; j++)
                {
                    xR += 1;
                    DevExpress.Spreadsheet.Row xRow = xWS.Rows[xR];

                    // A prefix found in both lists gets the PP layout; one found in neither writes
                    // no header and no records, though xR still moves past the header row and the
                    // trailing blank row, leaving two empty rows.
                    if (xPPFormIDs.Contains(xLstStyleID6[j].Substring(0, 3)))
                    {
                        xAddHeaderRowPP(xRow, xStyles);
                        List<CQBClasses.ResTransfer> xLst1 = xLst.FindAll(p => p.xStyleID.Substring(0, 6) == xLstStyleID6[j]);
                        for (int i = 0; i < xLst1.Count; i++)
                        {
                            xR += 1;
                            xRow = xWS.Rows[xR];
                            xPopRowPP(xRow, xStyles, xLst1[i]);
                        }
                    }
                    else if (xPSFormIDs.Contains(xLstStyleID6[j].Substring(0, 3)))
                    {
                        xAddHeaderRowPS(xRow, xStyles);
                        List<CQBClasses.ResTransfer> xLst2 = xLst.FindAll(p => p.xStyleID.Substring(0, 6) == xLstStyleID6[j]);
                        for (int i = 0; i < xLst2.Count; i++)
                        {
                            xR += 1;
                            xRow = xWS.Rows[xR];
                            xPopRowPS(xRow, xStyles, xLst2[i]);
                        }
                    }
                    xR += 1;
                }

                xWS.Columns[0].Width = 600;
                xWS.DefaultColumnWidth = 400;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Column order must match xPopRowPP. The style is set first, so if that lookup fails the
        /// catch leaves every header cell empty.
        /// </summary>
        private static void xAddHeaderRowPP(DevExpress.Spreadsheet.Row xRow, StyleCollection xStyles)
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
        /// Same as the PP header except column 2 is "Item" and columns 9 and 10 add "WF" and "CH",
        /// matching xPopRowPS.
        /// </summary>
        private static void xAddHeaderRowPS(DevExpress.Spreadsheet.Row xRow, StyleCollection xStyles)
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
        /// Each name is looked up by ID; an exception stops filling at that cell, so earlier cells
        /// keep their values and later ones stay empty. Column 3, headed "Vehicle", shows the
        /// xProc3 processor's name.
        /// </summary>
        private static void xPopRowPP(DevExpress.Spreadsheet.Row xRow, DevExpress.Spreadsheet.StyleCollection xStyles, CQBClasses.ResTransfer RT)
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
            catch
            {
            }
        }

        /// <summary>
        /// Like xPopRowPP, but column 2 comes from Resources via xItemID, column 9 from WorkFronts
        /// via xWFID9, and column 10 is xKmStr as stored.
        /// </summary>
        private static void xPopRowPS(DevExpress.Spreadsheet.Row xRow, DevExpress.Spreadsheet.StyleCollection xStyles, CQBClasses.ResTransfer RT)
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
            catch
            {
            }
        }
    }
}
