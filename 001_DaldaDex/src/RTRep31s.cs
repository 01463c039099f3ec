/*
 * Fills DevExpress worksheets with three reports built from RTCalc queries over the given SQL
 * connection: a per-processor balance grid for one or more groups, a dated detail listing for one
 * processor and one resource, and a month-by-month balance grid for one resource. Each public
 * entry first clears the worksheet's used range. It then writes rows top-down through private
 * helpers, keeping the current row number in a local counter that it advances before each write.
 * Public methods and row fillers catch every exception and return false. Header helpers swallow
 * exceptions silently, so a failure can leave a partly written sheet.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldaDex

{
    public class RTRep31s
    {
        /// <summary>
        /// Decides which groups the report covers and delegates all writing to xCalculate. An
        /// xProcSS starting with "121" is expanded into its member IDs through SSs; any other value
        /// is reported as a single group. An ID shorter than three characters makes Substring
        /// throw, which the catch turns into false.
        /// </summary>
        public static bool xGenRep(RTRepDef1 xTemp, SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, bool xApplyDateRange, string xQtyFlag)
        {
            try
            {
                var xLstSS = new List<string>();
                //1 Add Single SS
                if(xTemp.xProcSS.Substring(0,3) == "121") 
                {
                    xLstSS = SSs.xGetLstSSMemberID_BySSID(xTemp.xProcSS);
                }
                else
                {
                    xLstSS.Add(xTemp.xProcSS);
                }

                // The result is whatever xCalculate reports, so true means every group block was
                // written without an exception.
                return xCalculate(DBConn, xWS, xStyles, xLstSS, xApplyDateRange, xQtyFlag);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Writes a title row at row 0, then one block per group starting at row 2: a header row
        /// followed by one row per member processor that can be loaded. After each block the
        /// counter is advanced twice, leaving one blank row. For example, a group with two members
        /// uses rows 2 to 4, and the next header lands on row 6.
        /// </summary>
        private static bool xCalculate(SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, List<string> xLstSSProcessors, bool xApplyDateRange, string xQtyFlag)
        {
            try
            {
                xWS.GetUsedRange().Clear();

                //1 Row 0
                var xRow = xWS.Rows[0];

                // Row 0 shows the sheet name and the selected range from gCur, independent of
                // whether xApplyDateRange filters the quantities.
                xRow[1].Value = xWS.Name;
                xRow[2].Value = "Date From";
                xRow[3].Value = gCur.DateFrom;
                xRow[4].Value = "Date To";
                xRow[5].Value = gCur.DateTo;
                xRow.Font.Bold = true;

                //1 Headers
                int xRowNo = 2;
                for (int i = 0; i < xLstSSProcessors.Count; i++)
                {
                    string xSSName = SSs.GetNameFromID(xLstSSProcessors[i]);
                    // Members are looked up once and reused both for the resource columns and for
                    // the member rows below.
                    var xLstSSProcessorsMembers = SSs.xGetLstSSMemberID_BySSID(xLstSSProcessors[i]);
                    // The resource columns are derived from what this group's members consume, so
                    // different group blocks can have different column sets.
                    var xLstResProd = Resources.xGetLstByLstID1(RTCalc.xGetRT_Con_LstRes_ByProc2(DBConn, xLstSSProcessorsMembers));

                    // The header must use the same xLstResProd list as PopRow so that resource
                    // names and quantities fall in matching columns.
                    xAddHeaders(xWS, xStyles, xLstResProd, xSSName, xRowNo);

                    //2 Members
                    for (int j = 0; j <  xLstSSProcessorsMembers.Count; j++)
                    {
                        var xProc = new CQBClasses.Processor();
                        // A member that Processors.xGetByID cannot find is skipped without using
                        // up a row, so no gaps appear between member rows.
                        if (Processors.xGetByID(xLstSSProcessorsMembers[j], out xProc))
                        {

                            // The counter is advanced before writing, so the first member sits
                            // directly under the header row at xRowNo.
                            xRowNo++;
                            var xRow1 = xWS.Rows[xRowNo];
                            PopRow(DBConn, xRow1, xStyles, xProc, xLstResProd, xApplyDateRange, xQtyFlag);
                        }
                    }
                    xRowNo++;
                    xRowNo++;
                }

                xWS.DefaultColumnWidth = 400;
                xWS.Columns[1].Width = 600;
                // Column 0 holds processor IDs and the "Header" marker used to tell row types
                // apart; it is hidden from view.
                xWS.Columns[0].Visible = false;

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Writes a bold header row: the "Header" marker in column 0, the group name in column 1,
        /// and resource names from column 2 onward in list order. This is the same column order
        /// PopRow uses for quantities.
        /// </summary>
        private static void xAddHeaders(Worksheet xWS, StyleCollection xStyles, List<Resource> xLstResProd, string xName, int RowNo)
        {
            try
            {
                var xRow = xWS.Rows[RowNo];
                xRow.Style = xStyles["BOLD"];
                xRow[0].Value = "Header";
                xRow[1].Value = xName;

                // Col starts at 1 and is incremented before use, so the first resource goes to
                // column 2.
                int Col = 1;
                for (int i = 0; i < xLstResProd.Count; i++)
                {
                    Col = Col + 1;
                    xRow[Col].Value = xLstResProd[i].xName;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills one processor row. Column 0 gets the ID and column 1 the name; each resource then
        /// gets its balance in column 2 onward. Every resource costs three separate RTCalc queries,
        /// and all of them honour the same date-range and quantity flags.
        /// </summary>
        private static bool PopRow(SqlConnection DBConn, Row xRow, StyleCollection xStyles, Processor xProc, List<Resource> xLstResProd, bool xApplyDateRange, string xQtyFlag)
        {
            try
            {
                xRow[0].Value = xProc.xID;
                xRow[1].Value = xProc.xName;

                int Col = 1;
               
                for (int i = 0; i < xLstResProd.Count; i++)
                {
                    Col = Col + 1;
                    double xConQty = RTCalc.xGetRT_Con_Qty(DBConn, xProc.xID, xLstResProd[i].xID, xApplyDateRange, xQtyFlag);
                    double xTraIn = RTCalc.xGetRT_TraIn_Qty(DBConn, xProc.xID, xLstResProd[i].xID, xApplyDateRange, xQtyFlag);
                    double xTraOut = RTCalc.xGetRT_TraOut_Qty(DBConn, xProc.xID, xLstResProd[i].xID, xApplyDateRange, xQtyFlag);

                    // For example, consumed 10, transferred in 3.456 and transferred out 1 gives
                    // 12.456, which is written as 12.46 after rounding.
                    double xQty = xConQty + (xTraIn) - (xTraOut);

                    xRow[Col].Value = Math.Round(xQty, 2);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }










        /// <summary>
        /// Lists every production transfer of one processor for one resource. Transfers are grouped
        /// into six sections by the first three characters of xStyleID, in the fixed order 121 to
        /// 126. Within each section there is one block per composition, taken in ResCompositions
        /// order, and only compositions with matching transfers get a block. Each block is a
        /// two-row gap, a title row, a column-header row and then one row per transfer. RowNo
        /// starts at -1, so the first title lands on row 1 and row 0 stays empty.
        /// </summary>
        public static bool xGenRep_Details_Prod(SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, Processor xProc, Resource xRes, bool xApplyDateRange)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                
                string xUnitName = Units.xGetNameFromID(xRes.xUnitID);
                // The "All" argument and xApplyDateRange are passed straight to RTCalc; every
                // section below filters this single list in memory.
                var xLstTransfer = RTCalc.xGetRT_Prod(DBConn, xProc.xID, xRes.xID, "All", xApplyDateRange);

                var xLstComp = ResCompositions.xGetDistComp(xRes.xID);

                int RowNo = -1;
                //1 RM_Catg
                var xLstRMCatg = xLstTransfer.FindAll(p => p.xStyleID.Substring(0,3) == "121");
                if (xLstRMCatg.Count > 0)
                {
                    for (int i = 0; i < xLstComp.Count; i++)
                    {
                        var xLstRMCatgComp = xLstRMCatg.FindAll(p => p.xResComp == xLstComp[i]);
                        if (xLstRMCatgComp.Count > 0)
                        {
                            // The two increments create the blank separator before each block; for
                            // the first block they move RowNo from -1 to 1.
                            RowNo++;
                            RowNo++;

                            // Visibility and the frozen rows are reapplied for every block, which
                            // is harmless because the settings are the same each time.
                            xShowColoumns(xWS);
                            xAddHeaderRow(xWS, xStyles, xProc.xName, xRes.xName, xLstComp[i], "", "", xUnitName, RowNo);
                            RowNo++;
                            xAddHeaderRow(xWS, xStyles, "Date", "Issued To", "Quantity", "Remark", "", "", RowNo);

                            for (int j = 0; j < xLstRMCatgComp.Count; j++)
                            {
                                RowNo++;
                                var xRow1 = xWS.Rows[RowNo];

                                var xProc2 = Processors.xGetByID(xLstRMCatgComp[j].xProc2);

                                // Dates are converted from their stored form by
                                // CalenderDays.DBToDashDate before display.
                                xRow1[0].Value = CalenderDays.DBToDashDate(xLstRMCatgComp[j].xDate);
                                xRow1[1].Value = "SELF";
                                xRow1[2].Value = xLstRMCatgComp[j].xQuantity;
                                xRow1[3].Value = xLstRMCatgComp[j].xRemark1;
                            }
                        }
                    }
                }
                //2 SubAss
                var xLstSubAss = xLstTransfer.FindAll(p => p.xStyleID.Substring(0, 3) == "122");
                if (xLstSubAss.Count > 0)
                {
                    for (int i = 0; i < xLstComp.Count; i++)
                    {
                        var xLstSubAssComp = xLstSubAss.FindAll(p => p.xResComp == xLstComp[i]);
                        if (xLstSubAssComp.Count > 0)
                        {
                            RowNo++;
                            RowNo++;

                            xShowColoumns(xWS);
                            xAddHeaderRow(xWS, xStyles, xProc.xName, xRes.xName, xLstComp[i], "", "", xUnitName, RowNo);
                            RowNo++;
                            xAddHeaderRow(xWS, xStyles, "Date", "Issued To", "Quantity", "Remark", "", "", RowNo);

                            for (int j = 0; j < xLstSubAssComp.Count; j++)
                            {
                                RowNo++;
                                var xRow1 = xWS.Rows[RowNo];

                                var xProc2 = Processors.xGetByID(xLstSubAssComp[j].xProc2);

                                xRow1[0].Value = CalenderDays.DBToDashDate(xLstSubAssComp[j].xDate);
                                // Sub-assembly and assembly rows show the name of the counterpart
                                // processor xProc2; a null lookup result would throw here and end
                                // the whole report with false.
                                xRow1[1].Value = xProc2.xName;
                                xRow1[2].Value = xLstSubAssComp[j].xQuantity;
                                xRow1[3].Value = xLstSubAssComp[j].xRemark1;
                            }
                        }
                    }
                }
                //3 Assy
                var xLstAssy = xLstTransfer.FindAll(p => p.xStyleID.Substring(0, 3) == "123");
                if (xLstAssy.Count>0)
                {
                    for (int i = 0; i < xLstComp.Count; i++)
                    {
                        var xLstAssyComp = xLstAssy.FindAll(p => p.xResComp == xLstComp[i]);
                        if (xLstAssyComp.Count > 0)
                        {
                            RowNo++;
                            RowNo++;

                            xShowColoumns(xWS);
                            xAddHeaderRow(xWS, xStyles, xProc.xName, xRes.xName, xLstComp[i], "", "", xUnitName, RowNo); 
                            RowNo++;
                            xAddHeaderRow(xWS, xStyles,  "Date", "Issued To", "Quantity", "Remark", "", "", RowNo);

                            for (int j = 0; j < xLstAssyComp.Count; j++)
                            {
                                RowNo++;
                                var xRow1 = xWS.Rows[RowNo];

                                var xProc2 = Processors.xGetByID(xLstAssyComp[j].xProc2);

                                xRow1[0].Value = CalenderDays.DBToDashDate(xLstAssyComp[j].xDate);
                                xRow1[1].Value = xProc2.xName;
                                xRow1[2].Value = xLstAssyComp[j].xQuantity;
                                xRow1[3].Value = xLstAssyComp[j].xRemark1;
                            }
                        }
                    }
                }
                //4 WIP Out
                var xLstOut = xLstTransfer.FindAll(p => p.xStyleID.Substring(0, 3) == "124");
                if (xLstOut.Count > 0)
                {
                    for (int i = 0; i < xLstComp.Count; i++)
                    {
                        var xLstOutComp = xLstOut.FindAll(p => p.xResComp == xLstComp[i]);
                        if (xLstOutComp.Count > 0)
                        {
                            RowNo++;
                            RowNo++;

                            xShowColoumns(xWS);
                            // This section passes xUnitName in the fourth header position, so the
                            // unit appears in column 3, whereas the other sections place it in
                            // column 5.
                            xAddHeaderRow(xWS, xStyles, xProc.xName, xRes.xName, xLstComp[i], xUnitName, "", "", RowNo);
                            RowNo++;
                            // The WIP sections use a six-column layout: the item replaces the
                            // counterpart processor, and columns 4 and 5 hold the work-front name
                            // and the xKmStr value.
                            xAddHeaderRow(xWS, xStyles, "Date", "Item", "Quantity", "Remark", "WF", "CH", RowNo);

                            for (int j = 0; j < xLstOutComp.Count; j++)
                            {
                                RowNo++;
                                var xRow1 = xWS.Rows[RowNo];

                                xRow1[0].Value = CalenderDays.DBToDashDate(xLstOutComp[j].xDate);
                                // The item name is resolved per row through Resources.xGetByID, so
                                // each WIP row costs an extra lookup.
                                xRow1[1].Value = Resources.xGetByID(xLstOutComp[j].xItemID).xName;
                                xRow1[2].Value = xLstOutComp[j].xQuantity;
                                xRow1[3].Value = xLstOutComp[j].xRemark1;
                                xRow1[4].Value = WorkFronts.xGetNameFromID(xLstOutComp[j].xWFID9);
                                xRow1[5].Value = xLstOutComp[j].xKmStr;
                            }
                        }
                    }
                }
                //5 WIP In
                var xLstIn = xLstTransfer.FindAll(p => p.xStyleID.Substring(0, 3) == "125");
                if (xLstIn.Count > 0)
                {
                    for (int i = 0; i < xLstComp.Count; i++)
                    {
                        var xLstInComp = xLstIn.FindAll(p => p.xResComp == xLstComp[i]);
                        if (xLstInComp.Count > 0)
                        {
                            RowNo++;
                            RowNo++;

                            xShowColoumns(xWS);
                            xAddHeaderRow(xWS, xStyles, xProc.xName, xRes.xName, xLstComp[i], "", "", xUnitName, RowNo);
                            RowNo++;
                            xAddHeaderRow(xWS, xStyles, "Date", "Item", "Quantity", "Remark", "WF", "CH", RowNo);

                            for (int j = 0; j < xLstInComp.Count; j++)
                            {
                                RowNo++;
                                var xRow1 = xWS.Rows[RowNo];

                                xRow1[0].Value = CalenderDays.DBToDashDate(xLstInComp[j].xDate);
                                xRow1[1].Value = Resources.xGetByID(xLstInComp[j].xItemID).xName;
                                xRow1[2].Value = xLstInComp[j].xQuantity;
                                xRow1[3].Value = xLstInComp[j].xRemark1;
                                xRow1[4].Value = WorkFronts.xGetNameFromID(xLstInComp[j].xWFID9);
                                xRow1[5].Value = xLstInComp[j].xKmStr;
                            }
                        }
                    }
                }
               
                //6 FG
                var xLstFG = xLstTransfer.FindAll(p => p.xStyleID.Substring(0, 3) == "126");
                if (xLstFG.Count > 0)
                {
                    for (int i = 0; i < xLstComp.Count; i++)
                    {
                        var xLstFGComp = xLstFG.FindAll(p => p.xResComp == xLstComp[i]);
                        if (xLstFGComp.Count > 0)
                        {
                            RowNo++;
                            RowNo++;

                            xShowColoumns(xWS);
                            xAddHeaderRow(xWS, xStyles, xProc.xName, xRes.xName, xLstComp[i], "", "", xUnitName, RowNo);
                            RowNo++;
                            // The FG header labels columns 4 and 5, but its data rows fill only
                            // columns 0 to 3.
                            xAddHeaderRow(xWS, xStyles, "Date", "Item", "Quantity", "Remark", "WF", "-", RowNo);

                            for (int j = 0; j < xLstFGComp.Count; j++)
                            {
                                RowNo++;
                                var xRow1 = xWS.Rows[RowNo];
                                var xProc2 = Processors.xGetByID(xLstFGComp[j].xProc2);


                                xRow1[0].Value = CalenderDays.DBToDashDate(xLstFGComp[j].xDate);
                                xRow1[1].Value = xProc2.xName;

                                xRow1[2].Value = xLstFGComp[j].xQuantity;
                                xRow1[3].Value = xLstFGComp[j].xRemark1;
                            }
                        }
                    }
                }

                // Column 0 carries dates in this report, so it is widened instead of hidden as the
                // other two reports do.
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
        /// Makes columns 0 to 5 visible, since the other reports hide column 0, and freezes the top
        /// of the sheet through FreezeRows.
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
        /// Writes six values into columns 0 to 5 of one row and applies the BOLD style to the whole
        /// row. Empty strings leave cells that look blank. A missing "BOLD" style or a bad row
        /// index is swallowed silently, leaving the row unwritten.
        /// </summary>
        private static void xAddHeaderRow(Worksheet xWS, StyleCollection xStyles, string V0, string V1, string V2, string V3, string V4,  string V5, int RowNo)
        {
            try
            {
                var xRow = xWS.Rows[RowNo];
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
        /// Produces one row per processor that has production for the resource, starting at row 1
        /// below the header row 0. There is one column per month of the selected range, from column
        /// 2 onward. The xApplyDateRange parameter is not passed on, because PopRow_Monthly always
        /// fetches every date and filters by month itself.
        /// </summary>
        public static bool xGenRep_Monthly(Resource xRes, SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, bool xApplyDateRange)
        {
            try
            {
                xWS.GetUsedRange().Clear();

                var xLstProc = Processors.xGetByLstID(RTCalc.xGetRT_Prod_LstProc_ByResID(DBConn, new List<string>() { xRes.xID }));
                // The composition list is stored on the passed-in resource, so the caller's object
                // is changed as a side effect.
                xRes.xxLstComp = ResCompositions.xGetDistComp(xRes.xID);

                // The same month list drives both the header columns and every row's values, which
                // keeps them aligned.
                var xLstMonths = CalenderDays.xGetMonthsInSelRange();
                xAddCols_Monthly(xWS, xStyles, xLstMonths);

                int Rowno = 0;
                for (int i=0; i<xLstProc.Count; i++)
                {
                    var xProc = xLstProc[i];
                    Rowno = Rowno + 1;
                    var xRow1 = xWS.Rows[Rowno];
                    PopRow_Monthly(DBConn, xRow1, xStyles, xProc, xRes, xLstMonths);
                }

                xWS.Columns[1].Width = 600;
                xWS.DefaultColumnWidth = 400;
                xWS.Columns[0].Visible = false;

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Fetches the three transfer lists once per processor, then sums each list for each month.
        /// A record matches a month when the first six characters of its date equal the first six
        /// characters of the month key. The written value is production plus transfers in minus
        /// transfers out. For example, 5 + 2 - 1 gives 6. Unlike PopRow, the value is not rounded,
        /// and a month with no records yields 0.
        /// </summary>
        private static bool PopRow_Monthly(SqlConnection DBConn, Row xRow, StyleCollection xStyles, Processor xProc, Resource xRes, List<string> xLstMonths)
        {
            try
            {
                xRow[0].Value = xProc.xID;
                xRow[1].Value = xProc.xName;

                int Col = 1;

                var xLstQty = new List<ResQty>();
                // Passing false fetches records without the date-range filter, so only the month
                // matching below limits them.
                var xLstTransferOut = RTCalc.xGetRT_Prod(DBConn, xProc.xID, xRes.xID, "All", false);
                var xLstTransferIn = RTCalc.xGetRT_TraIn(DBConn, xProc.xID, xRes.xID, false);
                var xLstTransferOut1 = RTCalc.xGetRT_TraOut(DBConn, xProc.xID, xRes.xID, false);

                for (int i =0; i<xLstMonths.Count; i++)
                {
                    Col = Col + 1;

                    // A date shorter than six characters throws here, and the catch abandons the
                    // rest of the row.
                    double xTransferOut = xLstTransferOut.FindAll(p => p.xDate.Substring(0, 6) == xLstMonths[i].Substring(0, 6)).Select(p => p.xQuantity).Sum();
                    double xTransferIn = xLstTransferIn.FindAll(p => p.xDate.Substring(0, 6) == xLstMonths[i].Substring(0, 6)).Select(p => p.xQuantity).Sum();
                    double xTransferOut1 = xLstTransferOut1.FindAll(p => p.xDate.Substring(0, 6) == xLstMonths[i].Substring(0, 6)).Select(p => p.xQuantity).Sum();

                    xRow[Col].Value = xTransferOut + xTransferIn - xTransferOut1;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Writes header row 0 with the "ProcID" and "Processor" labels, followed by month labels
        /// from column 2 onward. Each labelled month column is coloured dark red.
        /// </summary>
        private static void xAddCols_Monthly(Worksheet xWS, StyleCollection xStyles, List<string> xLstMonths)
        {
            try
            {
                var xRow = xWS.Rows[0];
                xRow.Style = xStyles["BOLD"];

                xRow[0].Value = "ProcID";
                xRow[1].Value = "Processor";

                int i = 1;
                for (int j = 0; j < xLstMonths.Count; j++)
                {
                    // The column index advances even when the month cannot be formatted. The label
                    // cell then stays empty, but the columns stay aligned with PopRow_Monthly.
                    i = i + 1;
                    string xMonth = "";
                    if (CalenderDays.DBToDashMonth(xLstMonths[j], out xMonth))
                    {
                        xRow[i].Value = xMonth;
                        xWS.Columns[i].Font.Color = System.Drawing.Color.DarkRed;
                    }
                }

                xWS.FreezeRows(0);
            }
            catch
            {
            }
        }
    }
}
