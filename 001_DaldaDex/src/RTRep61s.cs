/*
 * Builds stock-movement reports for processors and resources on DevExpress worksheets, using
 * quantities and transfer lists read through RTCalc over the given SqlConnection. xGenRep resolves
 * which processor entries to report, and xCalculate writes one block per entry: a header row from
 * xAddHeaders, then one row per member processor and resource with received, issued and stock
 * quantities. Three detail reports (issues, receipts, and a day-by-day running balance) each clear
 * the sheet, write their headings through a matching helper, then write one row per transfer or
 * per date. Every public method returns false on any exception instead of throwing, and the
 * heading helpers swallow their own errors.
 */
using DrareRel;
using Microsoft.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;

namespace DaldaDex
{
    public class RTRep61s
    {

        /// <summary>
        /// Entry point for the summary report, which turns the template's xProcSS into a list of
        /// processor entries and hands them to xCalculate. A value shorter than three characters
        /// makes Substring throw, and the catch then returns false.
        /// </summary>
        public static bool
            xGenRep(RTRepDef1 xTemp,
                    SqlConnection DBConn,
                    DevExpress.Spreadsheet.Worksheet xWS,
                    DevExpress.Spreadsheet.StyleCollection xStyles,
                    bool xApplyDateRange,
                    string xQtyFlag)
        {
            try
            {
                List<string> xLstSSProcessors = new List<string>();


                // A value starting with "121" is expanded into its member IDs through SSs. Any
                // other value is reported as a single entry.
                if (xTemp.xProcSS.Substring(0, 3) == "121")
                {
                    xLstSSProcessors = SSs.xGetLstSSMemberID_BySSID(xTemp.xProcSS);
                }
                else
                {
                    xLstSSProcessors.Add(xTemp.xProcSS);
                }

                return xCalculate(DBConn, xWS, xStyles, xLstSSProcessors, xApplyDateRange, xQtyFlag);

            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Rebuilds the whole summary sheet on each call, and returns true only if every lookup and
        /// cell write succeeds.
        /// </summary>
        private static bool xCalculate(SqlConnection DBConn,
                                        DevExpress.Spreadsheet.Worksheet xWS,
                                        DevExpress.Spreadsheet.StyleCollection xStyles,
                                        List<string> xLstSSProcessors,
                                        bool xApplyDateRange,
                                        string xQtyFlag)
        {
            try
            {
                // Clearing first stops rows from an earlier, longer run staying below the new
                // data.
                xWS.GetUsedRange().Clear();
                // Row 0 holds the sheet name and the gCur date range, whatever xApplyDateRange
                // says.
                DevExpress.Spreadsheet.Row xRow = xWS.Rows[0];


                xRow[1].Value = xWS.Name;
                xRow[2].Value = "Date From";
                xRow[3].Value = gCur.DateFrom;

                xRow[4].Value = "Date To";
                xRow[5].Value = gCur.DateTo;
                xRow.Font.Bold = true;

                // Starts at 2 and is incremented before each block, so the first block header
                // lands on row index 3, leaving row 1 and row 2 empty.
                int xRowNo = 2;




                for (int i = 0; i < xLstSSProcessors.Count; i++)
                {
                    // The member list is fetched for every entry, including single entries that
                    // were not expanded in xGenRep.
                    string xSSName = SSs.GetNameFromID(xLstSSProcessors[i]);
                    List<string> xLstSSMembers = SSs.xGetLstSSMemberID_BySSID(xLstSSProcessors[i]);
                    // The resource list is built once from the outgoing transfers of all members
                    // together. Each member is then listed against that same list, so a member can
                    // get rows for resources it never moved.
                    List<Resource> xLstRes = Resources.xGetLstByLstID(RTCalc.xGetRT_TraOut_LstRes_ByProcID(DBConn, xLstSSMembers));

                    xRowNo++;
                    xAddHeaders(xWS, xStyles, xSSName, xRowNo);

                    for (int j = 0; j < xLstSSMembers.Count; j++)
                    {
                        Processor xProc = new Processor();
                        // Members that Processors cannot resolve are skipped without writing a
                        // row.
                        if (Processors.xGetByID(xLstSSMembers[j], out xProc))
                        {
                            for (int k = 0; k < xLstRes.Count; k++)
                            {
                                string xResName = Resources.xGetNameFromID(xLstRes[k].xID);
                                Resource xRes = new Resource();
                                if (Resources.xGetByID(xLstRes[k].xID, out xRes))
                                {
                                    string xUnit = Units.xGetNameFromID(xRes.xUnitID);

                                    // The received quantity comes from the incoming-transfer query
                                    // and the issued quantity from the outgoing one, both filtered
                                    // by the same date-range flag and xQtyFlag.
                                    double qtyCon = RTCalc.xGetRT_TraIn_Qty(DBConn, xProc.xID, xRes.xID, xApplyDateRange, xQtyFlag);
                                    double qtyIssue = RTCalc.xGetRT_TraOut_Qty(DBConn, xProc.xID, xRes.xID, xApplyDateRange, xQtyFlag);


                                    xRowNo++;
                                    xRow = xWS.Rows[xRowNo];
                                    xRow[0].Value = xProc.xID;
                                    xRow[1].Value = xProc.xName;
                                    xRow[2].Value = xRes.xID;
                                    xRow[3].Value = xRes.xName;
                                    xRow[4].Value = qtyCon;
                                    xRow[5].Value = qtyIssue;
                                    // Stock is received minus issued; for example, 50 received and
                                    // 30 issued gives 20. A negative value is written as is.
                                    xRow[6].Value = qtyCon - qtyIssue;
                                }
                            }
                        }
                    }
                    // The two increments here, plus the one at the top of the next pass, leave two
                    // blank rows between blocks. For example, if the last data row is 7, the next
                    // header goes on row 10.
                    xRowNo++;
                    xRowNo++;
                }

                xWS.Columns[1].Width = 600;
                xWS.DefaultColumnWidth = 400;
                // The ID columns 0 and 2 are hidden, leaving names and quantities on screen. The
                // detail and day reports make them visible again when they reuse a sheet.
                xWS.Columns[0].Visible = false;
                xWS.Columns[2].Visible = false;

                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Writes a bold block header whose labels line up with the data columns xCalculate fills.
        /// Failures are ignored so that the block's data rows are still written.
        /// </summary>
        private static void xAddHeaders(DevExpress.Spreadsheet.Worksheet xWS,
                                        DevExpress.Spreadsheet.StyleCollection xStyles,
                                        string xName,
                                        int RowNo)
        {
            try
            {
                DevExpress.Spreadsheet.Row xRow = xWS.Rows[RowNo];
                xRow.Style = xStyles["BOLD"];


                xRow[0].Value = "Header";
                xRow[1].Value = xName;

                xRow[2].Value = "ResID";
                xRow[3].Value = "Resource";

                xRow[4].Value = "Rec Qty";
                xRow[5].Value = "Issue Qty";
                xRow[6].Value = "Stock";


            }
            catch
            {

            }
        }

        /// <summary>
        /// Lists every outgoing transfer of one resource from one processor, ordered by xDate. Row
        /// 0 holds the processor, resource and unit names, row 1 holds the column headings, and
        /// transfers start at row 2.
        /// </summary>
        public static bool
            xGenRep_Details_Issue(
            SqlConnection DBConn,
            DevExpress.Spreadsheet.Worksheet xWS,
            DevExpress.Spreadsheet.StyleCollection xStyles,
            Processor xProc,
            Resource xRes,
            bool xApplyDateRange)
        {
            try
            {
                xWS.GetUsedRange().Clear();

                string xUnit = Units.xGetNameFromID(xRes.xUnitID);

                // The sort is on the xDate string, so the order is chronological only if the
                // stored date format sorts that way as text.
                List<ResTransfer> xTemp = RTCalc.xGetRT_TraOut(DBConn, xProc.xID, xRes.xID, xApplyDateRange).OrderBy(p => p.xDate).ToList();

                xAddColsForDetailsIssue(xWS, xStyles, xProc.xName, xRes.xName, xUnit);
                int xRowNo = 1;
                ;
                for (int i = 0; i < xTemp.Count; i++)
                {
                    xRowNo++;
                    DevExpress.Spreadsheet.Row xRow = xWS.Rows[xRowNo];
                    // For an issue, xProc2 is the receiving processor, and its name fills the "To"
                    // column.
                    Processor xP = Processors.xGetByID(xTemp[i].xProc2);


                    xRow[0].Value = CalenderDays.DBToDashDate(xTemp[i].xDate);
                    xRow[1].Value = xP.xName;
                    xRow[2].Value = xTemp[i].xQuantity;
                    xRow[3].Value = xTemp[i].xRemark1;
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
        /// Mirror of the issue detail built from incoming transfers. The other processor is taken
        /// from xProc1 and shown under "From".
        /// </summary>
        public static bool
            xGenRep_Details_Rec(
            SqlConnection DBConn,
            DevExpress.Spreadsheet.Worksheet xWS,
            DevExpress.Spreadsheet.StyleCollection xStyles,
            Processor xProc,
            Resource xRes,
            bool xApplyDateRange)
        {
            try
            {
                xWS.GetUsedRange().Clear();

                string xUnit = Units.xGetNameFromID(xRes.xUnitID);

                List<ResTransfer> xTemp = RTCalc.xGetRT_TraIn(DBConn, xProc.xID, xRes.xID, xApplyDateRange).OrderBy(p => p.xDate).ToList();

                xAddColsForDetailsRec(xWS, xStyles, xProc.xName, xRes.xName, xUnit);
                int xRowNo = 1;
                ;
                for (int i = 0; i < xTemp.Count; i++)
                {
                    xRowNo++;
                    DevExpress.Spreadsheet.Row xRow = xWS.Rows[xRowNo];
                    Processor xP = Processors.xGetByID(xTemp[i].xProc1);
                    xRow[0].Value = CalenderDays.DBToDashDate(xTemp[i].xDate);


                    xRow[1].Value = xP.xName;
                    xRow[2].Value = xTemp[i].xQuantity;
                    xRow[3].Value = xTemp[i].xRemark1;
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
        /// Writes one row per date that has any incoming or outgoing transfer, with that day's
        /// totals and a running balance. The heading is on row 0 and data starts on row 1.
        /// </summary>
        public static bool
            xGenRep_ByDay(
            SqlConnection DBConn,
            DevExpress.Spreadsheet.Worksheet xWS,
            DevExpress.Spreadsheet.StyleCollection xStyles,
            Processor xProc,
            Resource xRes,
            bool xApplyDateRange)
        {
            try
            {
                xWS.GetUsedRange().Clear();

                xAddColsForDay(xWS, xStyles);


                string xUnit = Units.xGetNameFromID(xRes.xUnitID);

                List<ResTransfer> xTemp1 = RTCalc.xGetRT_TraIn(DBConn, xProc.xID, xRes.xID, xApplyDateRange);
                List<ResTransfer> xTemp2 = RTCalc.xGetRT_TraOut(DBConn, xProc.xID, xRes.xID, xApplyDateRange);


                // Dates from both lists are merged and de-duplicated, so a day with only receipts
                // or only issues still gets a row, showing zero on the other side.
                List<string> xLstDates = xTemp1.Select(p => p.xDate).ToList();
                xLstDates.AddRange(xTemp2.Select(p => p.xDate).ToList());

                // The ordering is a text sort of the date strings, and the balance accumulates in
                // that order.
                xLstDates = xLstDates.Distinct().OrderBy(p => p).ToList();

                int xRowNo = 0;
                // The balance starts at zero and counts only the transfers returned by the two
                // queries above.
                double xBal = 0;
                for (int i = 0; i < xLstDates.Count; i++)
                {
                    xRowNo++;
                    DevExpress.Spreadsheet.Row xRow = xWS.Rows[xRowNo];

                    // All transfers on the same date are summed. Each date scans both lists again,
                    // so the work grows with dates times transfers.
                    double xQtyRec = xTemp1.FindAll(p => p.xDate == xLstDates[i]).Select(p => p.xQuantity).Sum();

                    double xQtyIssue = xTemp2.FindAll(p => p.xDate == xLstDates[i]).Select(p => p.xQuantity).Sum();


                    // Example: day 1 receives 10 and issues 4, so the balance is 6. Day 2 receives
                    // 0 and issues 2, so the balance is 4.
                    xBal = xBal + xQtyRec - xQtyIssue;


                    xRow[0].Value = CalenderDays.DBToDashDate(xLstDates[i]);
                    xRow[1].Value = xQtyRec;
                    xRow[2].Value = xQtyIssue;
                    xRow[3].Value = xBal;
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
        /// Writes the two heading rows for the issue detail. Columns 0 to 5 are made visible first
        /// because xCalculate may have hidden columns 0 and 2 on this worksheet.
        /// </summary>
        private static void xAddColsForDetailsIssue(DevExpress.Spreadsheet.Worksheet xWS,
                                           DevExpress.Spreadsheet.StyleCollection xStyles,
                                           string ProcFrom, string xRes, string xUnit)
        {
            try
            {

                xWS.Columns[0].Visible = true;
                xWS.Columns[1].Visible = true;
                xWS.Columns[2].Visible = true;
                xWS.Columns[3].Visible = true;
                xWS.Columns[4].Visible = true;
                xWS.Columns[5].Visible = true;

                DevExpress.Spreadsheet.Row xRow = xWS.Rows[0];
                xRow.Style = xStyles["BOLD"];


                xRow[0].Value = ProcFrom;
                xRow[1].Value = xRes;
                xRow[2].Value = xUnit;




                xRow = xWS.Rows[1];
                xRow.Style = xStyles["BOLD"];

                xRow[0].Value = "Date";
                xRow[1].Value = "To";
                xRow[2].Value = "Issue Qty";
                xRow[3].Value = "Remark";




                // Keeps the top heading rows in view while the transfer rows scroll.
                xWS.FreezeRows(1);

            }
            catch
            {

            }
        }

        /// <summary>
        /// Same layout as the issue headings, with "From" and "Rec Qty" in place of "To" and "Issue
        /// Qty".
        /// </summary>
        private static void xAddColsForDetailsRec(DevExpress.Spreadsheet.Worksheet xWS,
                                   DevExpress.Spreadsheet.StyleCollection xStyles,
                                   string ProcFrom, string xRes, string xUnit)
        {
            try
            {

                xWS.Columns[0].Visible = true;
                xWS.Columns[1].Visible = true;
                xWS.Columns[2].Visible = true;
                xWS.Columns[3].Visible = true;
                xWS.Columns[4].Visible = true;
                xWS.Columns[5].Visible = true;

                DevExpress.Spreadsheet.Row xRow = xWS.Rows[0];
                xRow.Style = xStyles["BOLD"];


                xRow[0].Value = ProcFrom;
                xRow[1].Value = xRes;
                xRow[2].Value = xUnit;

                xRow = xWS.Rows[1];
                xRow.Style = xStyles["BOLD"];

                xRow[0].Value = "Date";
                xRow[1].Value = "From";
                xRow[2].Value = "Rec Qty";
                xRow[3].Value = "Remark";



                xWS.FreezeRows(1);

            }
            catch
            {

            }
        }
        /// <summary>
        /// Writes the single heading row for the day report and makes the four columns it uses
        /// visible again in case xCalculate hid any of them.
        /// </summary>
        private static void xAddColsForDay(DevExpress.Spreadsheet.Worksheet xWS,
                                  DevExpress.Spreadsheet.StyleCollection xStyles)
        {
            try
            {

                DevExpress.Spreadsheet.Row xRow = xWS.Rows[0];
                xRow.Style = xStyles["BOLD"];


                xRow[0].Value = "Date";
                xRow[1].Value = "Rec";
                xRow[2].Value = "Issued";
                xRow[3].Value = "Balance";



                xWS.FreezeRows(0);

                xWS.Columns[0].Visible = true;
                xWS.Columns[1].Visible = true;
                xWS.Columns[2].Visible = true;
                xWS.Columns[3].Visible = true;

            }
            catch
            {

            }
        }
    }
}
