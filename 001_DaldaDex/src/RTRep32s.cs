/*
 * Builds spreadsheet reports of resource quantities per processor on DevExpress worksheets,
 * reading data through the RTCalc, SSs, Resources and Processors helpers. xGenRep expands the
 * chosen SS ID into one or more groups, and xCalculate gives each group a block whose rows are
 * resources and whose columns are processors, each cell holding net quantity (consumed plus
 * transferred in minus transferred out). xGenRep_Details_Con lists individual transfer records for
 * one processor and resource, grouped by an xStyleID prefix and then by component. xGenRep_Monthly
 * puts processors down the sheet and months across. Every entry point clears the sheet's used
 * range first and returns false if an exception escapes.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DaldaDex
{
    /// <summary>
    /// Stateless report builder; its methods share only the worksheet passed in and the connection
    /// used for queries.
    /// </summary>
    public class RTRep32s
    {
        /// <summary>
        /// If xRes1SS starts with "121", its member IDs from SSs.xGetLstSSMemberID_BySSID become
        /// the groups, so the report gets one block per member; any other ID becomes a single
        /// block. A value shorter than three characters makes Substring throw, and the catch
        /// returns false.
        /// </summary>
        public static bool xGenRep(RTRepDef1 xTemp, SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, bool xApplyDateRange, string xQtyFlag)
        {
            try
            {
                List<string> xLstSSResources = [];

                if(xTemp.xRes1SS.Substring(0,3)== "121")
                {
                    xLstSSResources = SSs.xGetLstSSMemberID_BySSID(xTemp.xRes1SS);
                }
                else
                {
                    xLstSSResources.Add(xTemp.xRes1SS);
                }                
                return xCalculate(DBConn, xWS, xStyles, xLstSSResources, xApplyDateRange, xQtyFlag);
            }
            catch
            {
                return false;
            }
        }

        
        /// <summary>
        /// Writes a title row at row 0, then stacks one block per group starting at row 2. Each
        /// block has a header row at Row and its resource rows after it. Example: with three
        /// resources, the header lands on row 2 and the data on rows 3 to 5. Row then moves from 5
        /// to 7, leaving row 6 blank before the next header.
        /// </summary>
        private static bool xCalculate(SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, List<string> xLstSSResources, bool xApplyDateRange, string xQtyFlag)
        {
            try
            {
                // Clearing the previous used range stops cells from an earlier, larger report from
                // surviving on a reused sheet.
                CellRange range = xWS.GetUsedRange();
                range.Clear();

                DevExpress.Spreadsheet.Row row = xWS.Rows[0];
                row[1].Value = xWS.Name;
                row[2].Value = "Date From";
                row[3].Value = gCur.DateFrom;
                row[4].Value = "Date To";
                row[5].Value = gCur.DateTo;
                row.Font.Bold = true;
               
                // Row 1 stays empty, which separates the title row from the first block.
                int Row = 2;
                {
                    for (int i = 0; i < xLstSSResources.Count; i++)
                    {
                        string xName = SSs.GetNameFromID(xLstSSResources[i]);

                        List<string> xLstIDResources = SSs.xGetLstSSMemberID_BySSID(xLstSSResources[i]);

                        List<Resource> xLstRes = Resources.xGetLstByLstID1(xLstIDResources);
                        
                        // The processor columns come from processors linked to this group's member
                        // resources, so different blocks can have different columns and widths.
                        List<string> xLstProcID = RTCalc.xGetRT_Con_LstProc_ByResID(DBConn, xLstIDResources);
                        List<Processor> xLstProc = Processors.xGetLstByLstID1(xLstProcID);                        

                        xAddHeaders(xWS, xStyles, xLstProc, xName, Row);

                        for (int j = 0; j < xLstRes.Count; j++)
                        {
                            _ = xLstRes[j];
                            Row++;
                            DevExpress.Spreadsheet.Row row1 = xWS.Rows[Row];
                            // PopRow's result is discarded, so a row that fails partway keeps
                            // whatever cells it had already written and the loop moves on.
                            _ = PopRow(DBConn, row1, xLstRes[j], xLstProc, xApplyDateRange, xQtyFlag);
                        }

                        Row++;
                        Row++;

                    }

                    // Column 0 holds raw IDs (ProcID and resource IDs) and is hidden; column 1,
                    // which shows names, is widened.
                    xWS.Columns[1].Width = 600;
                    xWS.DefaultColumnWidth = 400;
                    xWS.Columns[0].Visible = false;

                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Header layout must match PopRow: column 0 is labelled ProcID, column 1 gets the group
        /// name, and processor names go from column 2 on, in list order. Any exception is
        /// swallowed, which can leave the header partly filled.
        /// </summary>
        private static void xAddHeaders(Worksheet xWS, StyleCollection xStyles, List<Processor> xLstProc, string xName, int RowNo)
        {
            try
            {
                Row row = xWS.Rows[RowNo];
                row.Style = xStyles["BOLD"];
                row[0].Value = "ProcID";
                row[1].Value = xName;

                int Col = 1;
                for (int k = 0; k < xLstProc.Count; k++)
                {
                    Col++;
                    row[Col].Value = xLstProc[k].xName;
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// For each processor, three RTCalc queries run against the connection. Their results are
        /// combined as consumed + transfer in − transfer out and rounded to two decimals. Example:
        /// 10 + 3 − 4.5 gives 8.5 in that processor's column. The number of queries is three times
        /// the processor count for each resource row.
        /// </summary>
        private static bool PopRow(SqlConnection DBConn, Row xRow, Resource xRes, List<Processor> xLstProc, bool xApplyDateRange, string xQtyFlag)
        {
            try
            {

                xRow[0].Value = xRes.xID;
                xRow[1].Value = xRes.xName;
                int Col = 1;
                for (int i = 0; i < xLstProc.Count; i++)
                {
                    Col++;
                    double xQty = RTCalc.xGetRT_Con_Qty(DBConn, xLstProc[i].xID, xRes.xID, xApplyDateRange, xQtyFlag);
                    double xQty1 = RTCalc.xGetRT_TraIn_Qty(DBConn, xLstProc[i].xID, xRes.xID, xApplyDateRange, xQtyFlag);

                    double xQty2 = RTCalc.xGetRT_TraOut_Qty(DBConn, xLstProc[i].xID, xRes.xID, xApplyDateRange, xQtyFlag);

                    double xQty3 = xQty + xQty1 - xQty2;

                    xRow[Col].Value = Math.Round(xQty3, 2);

                }
                return true;

            }
            catch
            {
                return false;
            }
        }




        /// <summary>
        /// Loads every record for the processor and resource once and sorts them into four
        /// categories by the first three characters of xStyleID, in the fixed order 102, 113, 123
        /// and 131. Records with any other prefix are not shown. Within a category, a block is
        /// written only for components that have records there. RowNo starts at −1, so the first
        /// block's title is on row 1, its column header on row 2 and its data from row 3.
        /// </summary>
        public static bool xGenRep_Details_Con(SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, Processor xProc, Resource xRes, bool xApplyDateRange)
        {
            try
            {
                CellRange range = xWS.GetUsedRange();
                range.Clear();


                string xRes_UnitName = Units.xGetNameFromID(xRes.xUnitID);
                
                List<ResTransfer> xLstRT = RTCalc.xGetRT_Con(DBConn, xProc.xID, xRes.xID, xApplyDateRange);

                // Distinct keeps first-seen order, so within every category the blocks follow the
                // order in which components first appear in the full record list.
                List<string> xLstDistComp = xLstRT.Select(p => p.xResComp).Distinct().ToList();
                int RowNo = -1;

                // Substring(0, 3) throws on an xStyleID shorter than three characters, and the
                // outer catch then returns false with the sheet partly written.
                List<ResTransfer> xLstRT_PROD = xLstRT.FindAll(p => p.xStyleID.Substring(0, 3) == "102");

                if(xLstRT_PROD.Count > 0)
                {
                    for (int i = 0; i < xLstDistComp.Count; i++)
                    {
                        List<ResTransfer> xLstRT_PROD_SP = xLstRT_PROD.FindAll(p => p.xResComp == xLstDistComp[i]); 

                        if (xLstRT_PROD_SP.Count > 0)
                        {
                            // The two increments leave one blank row between blocks; each block is
                            // a title row with processor, resource, component and unit name, then
                            // a column header row.
                            RowNo++;
                            RowNo++;
                            xShowColoumns(xWS);
                            xAddHeaderRow(xWS, xStyles, xProc.xName, xRes.xName, xLstDistComp[i], "", "", xRes_UnitName, RowNo);
                            RowNo++;
                            xAddHeaderRow(xWS, xStyles, "Date", "Vendor", "Quantity", "Remark", "", "", RowNo);

                            for (int k = 0; k < xLstRT_PROD_SP.Count; k++)
                            {
                                RowNo++;
                                Row row = xWS.Rows[RowNo];

                                Processor xProc1 = Processors.xGetByID(xLstRT_PROD_SP[k].xProc1);
                                // Production records show the fixed text "SELF" in the vendor
                                // column rather than a processor name.
                                row[0].Value = CalenderDays.DBToDashDate(xLstRT_PROD_SP[k].xDate);
                                row[1].Value = "SELF";
                                row[2].Value = xLstRT_PROD_SP[k].xQuantity;
                                row[3].Value = xLstRT_PROD_SP[k].xRemark1;
                            }
                        }

                    }
                }

                List<ResTransfer> xLstRT_TRANin = xLstRT.FindAll(p => p.xStyleID.Substring(0, 3) == "113");
                if (xLstRT_TRANin.Count > 0)
                {
                    for (int i = 0; i < xLstDistComp.Count; i++)
                    {
                        List<ResTransfer> xLstRT_TRANin_SP = xLstRT_TRANin.FindAll(p => p.xResComp == xLstDistComp[i]);
                        if (xLstRT_TRANin_SP.Count > 0)
                        {
                            RowNo++;
                            RowNo++;
                            xShowColoumns(xWS);
                            xAddHeaderRow(xWS, xStyles, xProc.xName, xRes.xName, xLstDistComp[i], "", "", xRes_UnitName, RowNo);
                            RowNo++;
                            xAddHeaderRow(xWS, xStyles, "Date", "Rec From", "Quantity", "Remark", "", "", RowNo);

                            for (int k = 0; k < xLstRT_TRANin_SP.Count; k++)
                            {
                                RowNo++;
                                Row row = xWS.Rows[RowNo];

                                Processor xProc1 = Processors.xGetByID(xLstRT_TRANin_SP[k].xProc1);
                                row[0].Value = CalenderDays.DBToDashDate(xLstRT_TRANin_SP[k].xDate);
                                // Transfer-in rows name the counterpart processor found from
                                // xProc1.
                                row[1].Value = xProc1.xName;
                                row[2].Value = xLstRT_TRANin_SP[k].xQuantity;
                                row[3].Value = xLstRT_TRANin_SP[k].xRemark1;
                            }
                        }

                    }
                }

                List<ResTransfer> xLstRT_TRANout = xLstRT.FindAll(p => p.xStyleID.Substring(0, 3) == "123");
                if (xLstRT_TRANout.Count > 0)
                {
                    for (int i = 0; i < xLstDistComp.Count; i++)
                    {
                        List<ResTransfer> xLstRT_TRANout_SP = xLstRT_TRANout.FindAll(p => p.xResComp == xLstDistComp[i]);
                        if (xLstRT_TRANout_SP.Count > 0)
                        {
                            RowNo++;
                            RowNo++;
                            xShowColoumns(xWS);
                            xAddHeaderRow(xWS, xStyles, xProc.xName, xRes.xName, xLstDistComp[i], "", "",xRes_UnitName, RowNo);
                            RowNo++;
                            xAddHeaderRow(xWS, xStyles, "Date", "Rec From", "Quantity", "Remark", "", "", RowNo);

                            for (int k = 0; k < xLstRT_TRANout_SP.Count; k++)
                            {
                                RowNo++;
                                Row row = xWS.Rows[RowNo];

                                Processor xProc1 = Processors.xGetByID(xLstRT_TRANout_SP[k].xProc1);
                                row[0].Value = CalenderDays.DBToDashDate(xLstRT_TRANout_SP[k].xDate);
                                // Transfer-out rows also name the counterpart processor from
                                // xProc1, under the same header text used for transfer-in.
                                row[1].Value = xProc1.xName;
                                row[2].Value = xLstRT_TRANout_SP[k].xQuantity;
                                row[3].Value = xLstRT_TRANout_SP[k].xRemark1;
                            }
                        }

                    }
                }

                List<ResTransfer> xLstRT_TESTIN = xLstRT.FindAll(p => p.xStyleID.Substring(0, 3) == "131");
                if (xLstRT_TESTIN.Count > 0)
                {
                    for (int i = 0; i < xLstDistComp.Count; i++)
                    {
                        List<ResTransfer> xLstRT_TESTIN_SP = xLstRT_TESTIN.FindAll(p => p.xResComp == xLstDistComp[i]);
                        if (xLstRT_TESTIN_SP.Count > 0)
                        {
                            RowNo++;
                            RowNo++;
                            xShowColoumns(xWS);
                            // In this category the unit name goes in column 3 of the title row,
                            // because columns 4 and 5 of the data rows hold the work front name
                            // and xKmStr.
                            xAddHeaderRow(xWS, xStyles, xProc.xName, xRes.xName, xLstDistComp[i], xRes_UnitName, "", "", RowNo);
                            RowNo++;
                            xAddHeaderRow(xWS, xStyles, "Date", "-", "Quantity", "Remark", "WF", "CH", RowNo);

                            for (int k = 0; k < xLstRT_TESTIN_SP.Count; k++)
                            {
                                RowNo++;
                                Row row = xWS.Rows[RowNo];
                                row[0].Value = CalenderDays.DBToDashDate(xLstRT_TESTIN_SP[k].xDate);
                                row[1].Value = "Self Stock";
                                row[2].Value = xLstRT_TESTIN_SP[k].xQuantity;
                                row[3].Value = xLstRT_TESTIN_SP[k].xRemark1;
                                row[4].Value = WorkFronts.xGetNameFromID(xLstRT_TESTIN_SP[k].xWFID9);
                                row[5].Value = xLstRT_TESTIN_SP[k].xKmStr;
                            }
                        }

                    }
                }

                // Column 0 holds dates and the processor name in titles, so it is the one widened.
                // It is not hidden here, because xShowColoumns has made it visible.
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
        /// Unhides columns 0 to 5, which matters because xCalculate and xGenRep_Monthly hide column
        /// 0 on a sheet that may be reused, and freezes the top rows. Calling it once per block is
        /// harmless because it always sets the same state.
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
        /// Writes six values into one bold row and is used both for block titles and for column
        /// headers. The style lookup runs first, so if it throws, the catch leaves all six cells
        /// unwritten.
        /// </summary>
        private static void xAddHeaderRow(Worksheet xWS, StyleCollection xStyles, string V0, string V1, string V2, string V3, string V4, string V5, int RowNo)
        {
            try
            {
                Row row = xWS.Rows[RowNo];
                row.Style = xStyles["BOLD"];
                row[0].Value = V0;
                row[1].Value = V1;
                row[2].Value = V2;
                row[3].Value = V3;
                row[4].Value = V4;
                row[5].Value = V5;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Row 0 holds month headers and each processor that has production records for the
        /// resource gets one row from row 1. The month list comes from
        /// CalenderDays.xGetMonthsInSelRange, so the columns follow the selected range.
        /// </summary>
        public static bool xGenRep_Monthly(SqlConnection DBConn,Resource xRes, Worksheet xWS, StyleCollection xStyles, bool xApplyDateRange)
        {
            try
            {
                CellRange range = xWS.GetUsedRange();
                range.Clear();

                List<Processor> xLstProcProd = Processors.xGetByLstID(RTCalc.xGetRT_Prod_LstProc_ByResID(DBConn, new List<string>() { xRes.xID}));

                // Assigns the component list onto the caller's Resource object, so the change
                // outlives this call.
                xRes.xxLstComp = ResCompositions.xGetDistComp(xRes.xID);

                List<string> xLstMonths = CalenderDays.xGetMonthsInSelRange();

                xAddCols_Monthly(xWS, xStyles, xLstMonths);

                int Row = 0;
                for (int i = 0; i < xLstProcProd.Count; i++)
                {
                    Processor xProc = xLstProcProd[i];
                    Row++;
                    DevExpress.Spreadsheet.Row xRow = xWS.Rows[Row];
                    // PopRow_Monthly's result is ignored; a failing processor leaves a partly
                    // filled row and the loop continues.
                    PopRow_Monthly(DBConn, xRow, xStyles, xProc, xRes, xLstMonths);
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

        



        /// <summary>
        /// Fetches production, transfer-in and transfer-out records once per processor, passing
        /// false where the summary queries pass xApplyDateRange. It then buckets them in memory: a
        /// record counts toward a month when the first six characters of its xDate match those of
        /// the month entry. Each cell is production plus transfer in minus transfer out, written
        /// unrounded, unlike PopRow.
        /// </summary>
        private static bool PopRow_Monthly(SqlConnection DBConn, Row xRow, StyleCollection xStyles, Processor xProc, Resource xRes, List<string> xLstMonths)
        {

            try
            {
                xRow[0].Value = xProc.xID;
                xRow[1].Value = xProc.xName;
                int Col = 1;

                List<ResTransfer> xLstRT;

                //Step 2 Calc Production

                List<ResQty> xLstResQty = [];

                xLstRT = RTCalc.xGetRT_Prod(DBConn, xProc.xID, xRes.xID, "All", false);

                //Step 3 Calc Transfer IN
                List<ResTransfer> xLstRT_TraIn = RTCalc.xGetRT_TraIn(DBConn, xProc.xID, xRes.xID, false);
                
                //Step 4 Calc Transfer Out
                List<ResTransfer> xLstRT_TraOut = RTCalc.xGetRT_TraOut(DBConn, xProc.xID, xRes.xID, false);

                //Combine

                
                for (int i = 0; i < xLstMonths.Count; i++)
                {
                    Col++;
                    // A date or month string shorter than six characters makes Substring throw,
                    // and the catch returns false with earlier month cells already written.
                    double xQty = xLstRT.FindAll(p => p.xDate.Substring(0, 6) == xLstMonths[i].Substring(0, 6)).Select(p => p.xQuantity).Sum();
                    double xQty1 = xLstRT_TraIn.FindAll(p => p.xDate.Substring(0, 6) == xLstMonths[i].Substring(0, 6)).Select(p => p.xQuantity).Sum();
                    double xQty2 = xLstRT_TraOut.FindAll(p => p.xDate.Substring(0, 6) == xLstMonths[i].Substring(0, 6)).Select(p => p.xQuantity).Sum();
                    xRow[Col].Value = (xQty + xQty1 - xQty2);
                }

                return true;

            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Month headers start at column 2, matching PopRow_Monthly. When DBToDashMonth fails, the
        /// cell stays empty, but Col still advances so later months stay aligned with their data.
        /// The dark red font applies to the whole column, not just the header.
        /// </summary>
        private static void xAddCols_Monthly(Worksheet xWS, StyleCollection xStyles, List<String> xLstMonths)
        {
            try
            {
                Row row = xWS.Rows[0];
                row.Style = xStyles["BOLD"];
                row[0].Value = "ProcID";
                row[1].Value = "Processor";
                int Col = 1;
                for (int k = 0; k < xLstMonths.Count; k++)
                {
                    Col++;
                    string xDisp;
                    if (CalenderDays.DBToDashMonth(xLstMonths[k], out xDisp))
                    {
                        row[Col].Value = xDisp;
                        xWS.Columns[Col].Font.Color = Color.DarkRed;
                    }
                }
                xWS.FreezeRows(0);
            }
            catch
            {
                return;
            }

        }
    }
}
