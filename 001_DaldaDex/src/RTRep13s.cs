/*
 * Builds spreadsheet reports of supply quantities, per processor and resource, from SQL data.
 * xGenRep expands a group ID into the groups to report. xCalculate then writes each group as a
 * bold header row of resource names, followed by one row of rounded quantities per member
 * processor (PopRow). xGenRep_Details_Supply lists single transfers for one processor and
 * resource, in sections keyed by the first three characters of each transfer's style ID.
 * xGenRep_Monthly writes one block per resource with a column per month. Each public report clears
 * the sheet's used range first and returns false if an exception escapes, while the header helpers
 * swallow their own errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;


namespace DaldaDex
{
    /// <summary>
    /// Has no fields, so each report depends only on its arguments and on the static lookups it
    /// calls, such as gCur for the dates shown in the summary title row.
    /// </summary>
    public class RTRep13s
    {
        /// <summary>
        /// A processor-group ID whose first three characters are "121" is expanded into its member
        /// IDs, and each member is then reported as a group in its own right. Any other ID becomes
        /// the only group. An ID shorter than three characters makes Substring throw, and the catch
        /// turns that into false.
        /// </summary>
        public static bool xGenRep(CQBClasses.RTRepDef1 xTemp, SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, bool xApplyDateRange, string xQtyFlag)
        {
            try
            {
                List<string> LstProcSS = new List<string>();

                if (xTemp.xProcSS.Substring(0, 3) == "121")
                {
                    LstProcSS = SSs.xGetLstSSMemberID_BySSID(xTemp.xProcSS);
                }
                else
                {
                    LstProcSS.Add(xTemp.xProcSS);
                }

                return xCalculate(DBConn, xWS, xStyles, LstProcSS, xApplyDateRange, xQtyFlag);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Row 0 holds the sheet name and the date range, and row 1 stays empty. For example, with
        /// RowNo starting at 2 and a group with three resolved members, the header goes in row 2
        /// and the members in rows 3 to 5. The two increments then move RowNo to 7, leaving row 6
        /// blank before the next group's header.
        /// </summary>
        private static bool xCalculate(SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, List<string> xLstSSProcessors, bool xApplyDateRange, string xQtyFlag)
        {
            try
            {
                // Clearing first keeps a shorter report from leaving rows of an earlier report
                // behind on the same sheet.
                xWS.GetUsedRange().Clear();

                Row xRow0 = xWS.Rows[0];
                xRow0[1].Value = xWS.Name;
                xRow0[2].Value = "Date From";
                // The title row shows the gCur dates whether or not xApplyDateRange is set.
                xRow0[3].Value = gCur.DateFrom;
                xRow0[4].Value = "Date To";
                xRow0[5].Value = gCur.DateTo;
                xRow0.Font.Bold = true;

                int RowNo = 2;

                for (int i = 0; i < xLstSSProcessors.Count; i++)
                {
                    string SSName = SSs.GetNameFromID(xLstSSProcessors[i]);
                    List<string> xLstPrac = SSs.xGetLstSSMemberID_BySSID(xLstSSProcessors[i]);

                    // The same resource list orders both the header cells and each row's quantity
                    // cells. Resource n therefore sits in column n + 2 in both, and the two must
                    // stay in step.
                    List<CQBClasses.Resource> xLstResID = Resources.xGetLstByLstID1(RTCalc.xGetRT_Supply_LstRes_ByProc2(DBConn, xLstPrac));
                    
                    xAddHeaders(xWS, xStyles, xLstResID, SSName, RowNo);

                    List<string> xLstPracID = SSs.xGetLstSSMemberID_BySSID(xLstSSProcessors[i]);

                    for (int j = 0; j < xLstPracID.Count; j++)
                    {
                        CQBClasses.Processor xProc = new CQBClasses.Processor();

                        // Members that cannot be resolved get no row, and RowNo only advances for
                        // resolved ones, so processor rows stay contiguous under their header.
                        if (Processors.xGetByID(xLstPracID[j], out xProc) == true)
                        {
                            RowNo++;
                            Row xRow = xWS.Rows[RowNo];

                            PopRow(DBConn, xRow, xProc, xLstResID, xApplyDateRange, xQtyFlag);
                        }
                    }
                    RowNo++;
                    RowNo++;
                }

                xWS.Columns[1].Width = 600;
                xWS.DefaultColumnWidth = 400;
                
                // Column 0 holds the processor IDs written by PopRow; hiding it keeps them in the
                // sheet but out of view.
                xWS.Columns[0].Visible = false;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the label "Header" in column 0, the group name in column 1 and resource names
        /// from column 2 onward. An exception is swallowed, which leaves the row partly filled
        /// while the report carries on.
        /// </summary>
        private static void xAddHeaders(Worksheet xWS, StyleCollection xStyles, List<CQBClasses.Resource> xLstResID, string xName, int RowNo)
        {
            try
            {
                Row xRow = xWS.Rows[RowNo];
                xRow.Style = xStyles["BOLD"];
                xRow[0].Value = "Header";
                xRow[1].Value = xName; 

                int ColNo = 1;
                for (int i = 0; i < xLstResID.Count; i++)
                {
                    ColNo++;
                    xRow[ColNo].Value = xLstResID[i].xName;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Runs one database query per resource cell, so a group of P processors and R resources
        /// costs P × R queries. Values are rounded to two decimals, for example 12.3456 becomes
        /// 12.35. xCalculate ignores the returned flag, so a failed row just stays partly written.
        /// </summary>
        private static bool PopRow(SqlConnection DBConn, Row xRow, CQBClasses.Processor xProc, List<CQBClasses.Resource> xLstResProd, bool xApplyDateRange, string xQtyFlag)
        {
            try
            {
                xRow[0].Value = xProc.xID;
                xRow[1].Value = xProc.xName;

                int ColNo = 1;
                for (int j = 0; j < xLstResProd.Count; j++)
                {
                    ColNo++;
                    double PledgedQty = RTCalc.xGetRT_Supply_ByProc2_Qty(DBConn, xProc.xID, xLstResProd[j].xID, xApplyDateRange, xQtyFlag); 
                    xRow[ColNo].Value = Math.Round(PledgedQty, 2); 
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Sections appear in a fixed order of style prefixes: 102, 104, 105, 106 and then 142, and
        /// an empty section writes nothing. Each section has a title row, a column-label row and
        /// then one row per transfer. RowNo starts at -1, so the first title lands in row 1 and row
        /// 0 stays empty. A style ID shorter than three characters makes the FindAll filter throw,
        /// and the report then returns false.
        /// </summary>
        public static bool xGenRep_Details_Supply(SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, CQBClasses.Processor xProc, CQBClasses.Resource xRes, bool xApplyDateRange)
        {
            try
            {
                xWS.GetUsedRange().Clear();

                string xMeasUnit = Units.xGetNameFromID(xRes.xUnitID);

                List<CQBClasses.ResTransfer> xLstRT_CurSup = RTCalc.xGetRT_Supply_ByProc2(DBConn, xProc.xID, xRes.xID, "All", xApplyDateRange);

                int RowNo = -1;

                List<CQBClasses.ResTransfer> xLstRT_SupBC = xLstRT_CurSup.FindAll(p => p.xStyleID.Substring(0, 3) == "102");

                
                if (xLstRT_SupBC.Count > 0)
                {
                    RowNo++;
                    RowNo++;
                    // Undoes the hidden column 0 that the other reports leave on the same sheet,
                    // because here column 0 carries dates and titles.
                    xShowColoumns(xWS);
                    // The title row puts the unit name in column 5 here and in the 104, 105 and
                    // 142 sections.
                    xAddHeaderRow(xWS, xStyles, xProc.xName, xRes.xName, "", "", "", xMeasUnit, RowNo);
                    RowNo++;
                    xAddHeaderRow(xWS, xStyles, "Date", "Vendor", "Re By", "Quantity", "Remark", "", RowNo);

                    for (int i = 0; i < xLstRT_SupBC.Count; i++)
                    {
                        RowNo++;
                        Row xRow = xWS.Rows[RowNo];

                        var P1 = Processors.xGetByID(xLstRT_SupBC[i].xProc1);
                        var P2 = Processors.xGetByID(xLstRT_SupBC[i].xProc2);

                        // Dates are stored in database form and are converted for display by
                        // CalenderDays.DBToDashDate.
                        xRow[0].Value = CalenderDays.DBToDashDate(xLstRT_SupBC[i].xDate);
                        xRow[1].Value = P1.xName;
                        xRow[2].Value = P2.xName;
                        xRow[3].Value = xLstRT_SupBC[i].xQuantity;
                        xRow[4].Value = xLstRT_SupBC[i].xRemark1;
                    }
                }

                List<CQBClasses.ResTransfer> xLstRT_SupBV = xLstRT_CurSup.FindAll(p => p.xStyleID.Substring(0, 3) == "104");

                if (xLstRT_SupBV.Count > 0)
                {
                    RowNo++;
                    RowNo++;
                    xShowColoumns(xWS);
                    xAddHeaderRow(xWS, xStyles, xProc.xName, xRes.xName, "", "", "", xMeasUnit, RowNo);
                    RowNo++;
                    xAddHeaderRow(xWS, xStyles, "Date", "Vendor", "Item", "Quantity", "WF", "CH", RowNo);

                    for (int i = 0; i < xLstRT_SupBV.Count; i++)
                    {
                        RowNo++;
                        Row xRow = xWS.Rows[RowNo];

                        var P1 = Processors.xGetByID(xLstRT_SupBV[i].xProc1);

                        xRow[0].Value = CalenderDays.DBToDashDate(xLstRT_SupBV[i].xDate);
                        xRow[1].Value = P1.xName;
                        xRow[2].Value = Resources.xGetByID(xLstRT_SupBV[i].xItemID).xName;
                        xRow[3].Value = xLstRT_SupBV[i].xQuantity;
                        xRow[4].Value = WorkFronts.xGetNameFromID(xLstRT_SupBV[i].xWFID9);
                        xRow[5].Value = xLstRT_SupBV[i].xKmStr;
                    }
                }

                List<CQBClasses.ResTransfer> xLstRT_SupLS = xLstRT_CurSup.FindAll(p => p.xStyleID.Substring(0, 3) == "105");

                if (xLstRT_SupLS.Count > 0)
                {
                    RowNo++;
                    RowNo++;
                    xShowColoumns(xWS);
                    xAddHeaderRow(xWS, xStyles, xProc.xName, xRes.xName, "", "", "", xMeasUnit, RowNo);
                    RowNo++;
                    xAddHeaderRow(xWS, xStyles, "Date", "Vendor", "Item", "Quantity", "WF", "CH", RowNo);

                    for (int i = 0; i < xLstRT_SupLS.Count; i++)
                    {
                        RowNo++;
                        Row xRow = xWS.Rows[RowNo];

                        var P1 = Processors.xGetByID(xLstRT_SupLS[i].xProc1);

                        xRow[0].Value = CalenderDays.DBToDashDate(xLstRT_SupLS[i].xDate);
                        xRow[1].Value = P1.xName;
                        xRow[2].Value = Resources.xGetByID(xLstRT_SupLS[i].xItemID).xName;
                        xRow[3].Value = xLstRT_SupLS[i].xQuantity;
                        xRow[4].Value = WorkFronts.xGetNameFromID(xLstRT_SupLS[i].xWFID9);
                        xRow[5].Value = xLstRT_SupLS[i].xKmStr;
                    }
                }

                List<CQBClasses.ResTransfer> xLstRT_SupTC = xLstRT_CurSup.FindAll(p => p.xStyleID.Substring(0, 3) == "106");

                if (xLstRT_SupTC.Count > 0)
                {
                    RowNo++;
                    RowNo++;
                    xShowColoumns(xWS);
                    // In the 106 section the unit name goes in column 3, under the Quantity label,
                    // rather than in column 5.
                    xAddHeaderRow(xWS, xStyles, xProc.xName, xRes.xName, "", xMeasUnit, "", "", RowNo);
                    RowNo++;
                    xAddHeaderRow(xWS, xStyles, "Date", "Vendor", "Item", "Quantity", "WF", "CH", RowNo);

                    for (int i = 0; i < xLstRT_SupTC.Count; i++)
                    {
                        RowNo++;
                        Row xRow = xWS.Rows[RowNo];

                        var P1 = Processors.xGetByID(xLstRT_SupTC[i].xProc1);

                        xRow[0].Value = CalenderDays.DBToDashDate(xLstRT_SupTC[i].xDate);
                        xRow[1].Value = P1.xName;
                        xRow[2].Value = Resources.xGetByID(xLstRT_SupTC[i].xItemID).xName;
                        xRow[3].Value = xLstRT_SupTC[i].xQuantity;
                        xRow[4].Value = WorkFronts.xGetNameFromID(xLstRT_SupTC[i].xWFID9);
                        xRow[5].Value = xLstRT_SupTC[i].xKmStr;
                    }
                }

                List<CQBClasses.ResTransfer> xLstRT_CurSupStk = xLstRT_CurSup.FindAll(p => p.xStyleID.Substring(0, 3) == "142");

                if (xLstRT_CurSupStk.Count > 0)
                {
                    RowNo++;
                    RowNo++;
                    xShowColoumns(xWS);
                    xAddHeaderRow(xWS, xStyles, xProc.xName, xRes.xName, "", "", "", xMeasUnit, RowNo);
                    RowNo++;
                    xAddHeaderRow(xWS, xStyles, "Date", "Vendor", "Resource", "Comp", "Quantity", "Rec By", RowNo);

                    for (int i = 0; i < xLstRT_CurSupStk.Count; i++)
                    {
                        RowNo++;
                        Row xRow = xWS.Rows[RowNo];

                        xRow[0].Value = CalenderDays.DBToDashDate(xLstRT_CurSupStk[i].xDate);
                        // In the stock section the vendor and resource cells repeat the report's
                        // own processor and resource instead of looking them up per transfer.
                        xRow[1].Value = xProc.xName;
                        xRow[2].Value = xRes.xName;
                        xRow[3].Value = xLstRT_CurSupStk[i].xResComp;
                        xRow[4].Value = xLstRT_CurSupStk[i].xQuantity;

                        CQBClasses.Processor P2 = new CQBClasses.Processor();
                        // The receiver cell is filled only when the xProc2 ID resolves; otherwise
                        // it stays empty.
                        if (Processors.xGetByID(xLstRT_CurSupStk[i].xProc2, out P2) == true)
                        {
                            xRow[5].Value = P2.xName;
                        }
                    }
                }

                // Column 0 is widened here rather than hidden, since it holds the dates and
                // section titles.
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
        /// Shows columns 0 to 5 and freezes the top rows. It is called once per non-empty section,
        /// and repeating it gives the same result.
        /// </summary>
        private static void xShowColoumns(Worksheet xWS)
        {
            try
            {
                xWS.Columns[0].Visible = true;
                xWS.Columns[1].Visible = true;
                xWS.Columns[2].Visible = true;
                xWS.Columns[3].Visible = true;
                xWS.Columns[4].Visible = true;
                xWS.Columns[5].Visible = true;
                xWS.FreezeRows(1);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Always writes all six cells, so an empty string argument leaves that header cell blank.
        /// </summary>
        private static void xAddHeaderRow(Worksheet xWS, StyleCollection xStyles, string V0, string V1, string V2, string V3, string V4, string V5, int RowNo)
        {
            try
            {
                Row xRow = xWS.Rows[RowNo];
                xRow.Style = xStyles["BOLD"];
                xRow[0].Value = V0;
                xRow[1].Value = V1;
                xRow[2].Value = V2;
                xRow[3].Value = V3;
                xRow[4].Value = V4;
                xRow[5].Value = V5;
                
            }
            catch
            {

            }
        }

        /// <summary>
        /// For each resource supplied to any group member, writes a header row of month labels
        /// followed by one row per processor. With two processors the header sits in row 0 and the
        /// processors in rows 1 and 2; RowNo then reaches 4, leaving row 3 blank. When a resource
        /// cannot be resolved, nothing is written but RowNo still advances by two, which adds blank
        /// rows.
        /// </summary>
        public static bool xGenRep_Monthly(SqlConnection DBConn, string xProcSSID, Worksheet xWS, StyleCollection xStyles, bool xApplyDateRange)
        {
            try
            {
                List<CQBClasses.Processor> xLstProc = Processors.xGetByLstID(SSs.xGetLstSSMemberID_BySSID(xProcSSID));
                xWS.GetUsedRange().Clear();

                // The month list sets the data columns for every block, from column 2 onward, in
                // the same order in xAddCols_Monthly and PopRow_Monthly.
                List<string> xLstMonths = CalenderDays.xGetMonthsInSelRange();

                int RowNo = 0;

                List<string> xLstRT_Supply_LstRes_ByProc2 = RTCalc.xGetRT_Supply_LstRes_ByProc2(DBConn, xLstProc.Select(p => p.xID).ToList());
                
                for (int i = 0; i < xLstRT_Supply_LstRes_ByProc2.Count; i++)
                {
                    CQBClasses.Resource xRes = new CQBClasses.Resource();
                    if (Resources.xGetByID(xLstRT_Supply_LstRes_ByProc2[i], out xRes) == true)
                    {
                        xRes.xxLstComp = ResCompositions.xGetDistComp(xRes.xID);
                        xAddCols_Monthly(xWS.Rows[RowNo], xStyles, xLstMonths, xRes.xName);

                        for (int j = 0; j < xLstProc.Count; j++)
                        {
                            CQBClasses.Processor xProc = xLstProc[j];

                            RowNo++;
                            Row xRow = xWS.Rows[RowNo];

                            PopRow_Monthly(DBConn, xRow, xStyles, xProc, xRes, xLstMonths);
                        }
                    }
                    RowNo++;
                    RowNo++;
                }

                xWS.Columns[0].Width = 600;
                xWS.DefaultColumnWidth = 400;

                xWS.Columns[0].Visible = false;

                return true;
            }
            catch
            {
                return false;
            }
        }

        private static bool PopRow_Monthly(SqlConnection DBConn, Row xRow, StyleCollection xStyles, CQBClasses.Processor xProc, CQBClasses.Resource xRes, List<string> xLstMonths)
        {
            try
            {
                xRow[0].Value = xProc.xID;
                xRow[1].Value = xProc.xName;

                int ColNo = 1;
                
                // Fetches every transfer for the pair, with the date range off and the "All"
                // option, so months outside the list simply never match anything.
                var lstRT = RTCalc.xGetRT_Supply_ByProc2(DBConn, xProc.xID, xRes.xID, "All", false);

                for (int j = 0; j < xLstMonths.Count; j++)
                {
                    ColNo++;
                    // A transfer counts toward a month when the first six characters of its date
                    // equal those of the month string. An empty match sums to 0, so months without
                    // transfers show 0. A string shorter than six characters throws, and the row
                    // keeps only what was written before that point.
                    xRow[ColNo].Value = lstRT.FindAll(p => p.xDate.Substring(0,6) == xLstMonths[j].Substring(0,6)).Sum(p => p.xQuantity);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Columns advance even when DBToDashMonth fails, so that cell stays empty but the labels
        /// stay aligned with the quantity columns written by PopRow_Monthly.
        /// </summary>
        private static void xAddCols_Monthly(Row xRow, StyleCollection xStyles, List<string> xLstMonths, string xName)
        {
            try
            {
                xRow.Style = xStyles["BOLD"];
                xRow[0].Value = "ProcID";
                xRow[1].Value = xName;

                int ColNo = 1;
                
                for(int i=0; i< xLstMonths.Count; i++)
                {
                    ColNo++;
                    string xMonthAsTer = "";
                    if(CalenderDays.DBToDashMonth(xLstMonths[i], out xMonthAsTer))
                    {
                        xRow[ColNo].Value = xMonthAsTer;
                    }
                }
            }
            catch
            {

            }
        }
    }
}
