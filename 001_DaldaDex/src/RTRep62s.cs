/*
 * Builds spreadsheet reports of resource transfers into and out of processors. The summary path
 * runs from xGenRep through xCalculate and xAddHeaders: it resolves a list of groups, and for each
 * group it lists processors and resources with received, issued and net quantities. Three detail
 * reports each target one processor and resource: the issue list, the receipt list and the
 * day-by-day balance. Every report first clears the sheet, then writes its header rows through a
 * helper, then writes data rows below them. Every public method returns false instead of throwing
 * when a step fails.
 */
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;
using CQBClasses;
using System.Collections.Generic;
using System.Linq;

namespace DaldaDex
{
	public class RTRep62s
	{
        /// <summary>
        /// The entry point for the summary report. xTemp.xRes1SS supplies either one group ID or an
        /// ID with a prefix that is expanded into several group IDs.
        /// </summary>
        public static bool xGenRep(RTRepDef1 xTemp, SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles,bool xApplyDateRange,string xQtyFlag)
        {
            try
            {
                List<string>    xLstSSResource = new List<string>();
                // An ID starting with this prefix is replaced by the member list returned for it,
                // and any other ID becomes a one-item list. Substring throws on an ID shorter than
                // three characters, and the catch below turns that into false.
                if (xTemp.xRes1SS.Substring(0,3)=="121")
                {
                    xLstSSResource = SSs.xGetLstSSMemberID_BySSID(xTemp.xRes1SS);
                }
                else
                {
                    xLstSSResource.Add(xTemp.xRes1SS);
                }

                return xCalculate(DBConn,xWS,xStyles,xLstSSResource,xApplyDateRange,xQtyFlag);

            }
            catch
            {
                return false;
            }

		}


        /// <summary>
        /// Writes the whole summary. Row 0 carries the sheet name and the date range, and each
        /// group then gets a header row followed by one row per processor and resource pair. xIndex
        /// is the last row written, and it is always incremented before a row is used.
        /// </summary>
        private static bool xCalculate(SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, List<string> xLstSSResource,bool xApplyDateRange,string xQtyFlag)
        {
            try
            {
                // Clearing the used range keeps rows from an earlier, longer report from staying
                // under the new one.
                xWS.GetUsedRange().Clear();
                Row HH = xWS.Rows[0];
                HH[1].Value = xWS.Name;
                HH[2].Value = "Date From";
                HH[3].Value = gCur.DateFrom;
                HH[4].Value = "Date To";
                HH[5].Value = gCur.DateTo;
                HH.Font.Bold = true;
                // xIndex starts at 1, so the first group header lands on row 2 and leaves row 1
                // blank. For example, a group with 2 processors and 3 resources puts its header on
                // row 2 and data on rows 3 to 8. The increment after the group then leaves row 9
                // blank, and the next header goes on row 10.
                int xIndex = 1;
                for (int i = 0; i < xLstSSResource.Count; i++)
                {
                    
                    string xSSName = SSs.GetNameFromID(xLstSSResource[i]);
                    List<string> xLstResID = SSs.xGetLstSSMemberID_BySSID(xLstSSResource[i]);

                    // Only processors returned for this group's resource IDs are listed. Each one
                    // is then crossed with every resource of the group, even if that pair has no
                    // transfers, in which case both quantities are whatever the calc methods
                    // return.
                    List<string> xLstProcID = RTCalc.xGetRT_TraOut_LstProc_ByResID(DBConn, xLstResID);

                    List<Resource> xLstRes = Resources.xGetLstByLstID1(xLstResID);
                    xIndex += 1;
                    xAddHeaders(xWS, xStyles, xSSName, xIndex);
                    for (int j = 0; j < xLstProcID.Count; j++)
                    {
                        Processor xProc = new Processor();
                        // A processor or resource whose lookup fails gets no row at all, and
                        // xIndex does not move, so no gap is left.
                        if (Processors.xGetByID(xLstProcID[j],out xProc))
                        {
                            for (int k = 0; k < xLstRes.Count; k++)
                            {
                                string xResName = Resources.xGetNameFromID(xLstRes[k].xID);
                                Resource xRes = new Resource();
                                if (Resources.xGetByID(xLstRes[k].xID,out xRes))
                                {
                                    string xUnit = Units.xGetNameFromID(xRes.xUnitID);
                                    double xRecQty = RTCalc.xGetRT_TraIn_Qty(DBConn, xProc.xID, xRes.xID,xApplyDateRange,xQtyFlag);
                                    double xIssueQty = RTCalc.xGetRT_TraOut_Qty(DBConn, xProc.xID, xRes.xID,xApplyDateRange,xQtyFlag);
                                    xIndex += 1;
                                    Row II = xWS.Rows[xIndex];
                                    II[0].Value = xProc.xID;
                                    II[1].Value = xProc.xName;
                                    II[2].Value = xRes.xID;
                                    II[3].Value = xRes.xName;
                                    II[4].Value = xRecQty;
                                    II[5].Value = xIssueQty;
                                    // Stock is the net of the two quantities, for example 50
                                    // received minus 20 issued gives 30.
                                    II[6].Value = xRecQty - xIssueQty;
                                    
                                }
                            }
                        }

                    }
                    xIndex += 1;
                }
                // Columns 0 and 2 hold the processor and resource IDs. Hiding them leaves the
                // names visible.
                xWS.Columns[0].Visible = false;
                xWS.Columns[2].Visible = false;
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
        /// Writes one group's column captions on RowNo with the BOLD style. Any exception is
        /// swallowed so the caller continues without that header.
        /// </summary>
        private static void xAddHeaders(Worksheet xWS, StyleCollection xStyles, string SSName, int RowNo)
        {
            try
            {
                Row HH = xWS.Rows[RowNo];
                HH.Style = xStyles["BOLD"];
                HH[0].Value = "Header";
                HH[1].Value = SSName;
                HH[2].Value = "ResID";
                HH[3].Value = "Resource";
                HH[4].Value = "Rec Qty";
                HH[5].Value = "Issue Qty";
                HH[6].Value = "Stock";
            }
            catch
            {

            }
        }

        /// <summary>
        /// Lists each outgoing transfer for one processor and resource, sorted by xDate. Rows 0 and
        /// 1 are headers, so data starts at row 2 because xIndex is raised from 1 before first use.
        /// </summary>
        public static bool xGenRep_Details_Issue( SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, Processor xProc, Resource xRes, bool xApplyDateRange)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                string xUnit = Units.xGetNameFromID(xRes.xUnitID);

                List<ResTransfer> xLstRP = RTCalc.xGetRT_TraOut(DBConn, xProc.xID, xRes.xID,xApplyDateRange).OrderBy(p=>p.xDate).ToList();
                xAddColsForDetailsIssue(xWS, xStyles, xProc.xName,xRes.xName,xUnit);
                int xIndex = 1;
                for (int i = 0; i < xLstRP.Count; i++)
                {
                    xIndex += 1;
                    Row HH = xWS.Rows[xIndex];
                    // xProc2 is the other side of an outgoing transfer and fills the "To" column.
                    // The lookup result is used without a null check, so a failing lookup ends in
                    // the catch and returns false, with part of the rows already written.
                    Processor xTemp = Processors.xGetByID(xLstRP[i].xProc2);
                    HH[0].Value = CalenderDays.DBToDashDate(xLstRP[i].xDate);
                    HH[1].Value = xTemp.xName;
                    HH[2].Value = xLstRP[i].xQuantity;
                    HH[3].Value = xLstRP[i].xRemark1;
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
        /// Mirror of the issue details that reads incoming transfers. It names the sending
        /// processor from xProc1 under the "From" caption. Unlike the issue report, it leaves the
        /// column 0 width unchanged.
        /// </summary>
        public static bool xGenRep_Details_Rec(SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, Processor xProc, Resource xRes, bool xApplyDateRange)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                string xUnit = Units.xGetNameFromID(xRes.xUnitID);

                List<ResTransfer> xLstRP = RTCalc.xGetRT_TraIn(DBConn, xProc.xID, xRes.xID,xApplyDateRange).OrderBy(p => p.xDate).ToList();
                xAddColsForDetailsRec(xWS, xStyles, xProc.xName, xRes.xName, xUnit);
                int xIndex = 1;
                for (int i = 0; i < xLstRP.Count; i++)
                {
                    xIndex += 1;
                    Row HH = xWS.Rows[xIndex];
                    Processor xTemp = Processors.xGetByID(xLstRP[i].xProc1);
                    HH[0].Value = CalenderDays.DBToDashDate(xLstRP[i].xDate);
                    HH[1].Value = xTemp.xName;
                    HH[2].Value = xLstRP[i].xQuantity;
                    HH[3].Value = xLstRP[i].xRemark1;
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
        /// Merges incoming and outgoing transfers by date into one row per date. Each row shows
        /// that day's totals and a running balance that starts at zero.
        /// </summary>
        public static bool xGenRep_ByDay(SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, Processor xProc, Resource xRes, bool xApplyDateRange)
        {
            try
            {
                xWS.GetUsedRange().Clear();

                xAddColsForDay(xWS,xStyles);
                string xUnit = Units.xGetNameFromID(xRes.xUnitID);

                List<ResTransfer> xLstRIn = RTCalc.xGetRT_TraIn(DBConn, xProc.xID, xRes.xID,xApplyDateRange);
                List<ResTransfer> xLstROut = RTCalc.xGetRT_TraOut(DBConn, xProc.xID, xRes.xID,xApplyDateRange);
                List<string> xLstDates = xLstRIn.Select(p => p.xDate).ToList();
                xLstDates.AddRange(xLstROut.Select(p => p.xDate).ToList());
                // Distinct removes dates that appear in both lists or more than once, so each date
                // gets exactly one row. Sorting is on the stored date string.
                xLstDates = xLstDates.Distinct().OrderBy(p=>p).ToList();
                // The header is on row 0, so data starts at row 1.
                int xIndex = 0;
                double xTotal=0;
                for (int i = 0; i < xLstDates.Count; i++)
                {
                    xIndex += 1;
                    Row HH = xWS.Rows[xIndex];
                    double xRecQty = xLstRIn.FindAll(p => p.xDate == xLstDates[i]).Select(p => p.xQuantity).Sum();
                    double xIssueQty = xLstROut.FindAll(p => p.xDate == xLstDates[i]).Select(p => p.xQuantity).Sum(); ;
                    // The running balance carries across days. For example, receiving 10 on day
                    // one gives 10, and then receiving 5 and issuing 8 on day two gives 7.
                    xTotal = xTotal + xRecQty - xIssueQty;
                    HH[0].Value = CalenderDays.DBToDashDate(xLstDates[i]);
                    HH[1].Value = xRecQty;
                    HH[2].Value = xIssueQty;
                    HH[3].Value = xTotal;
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
        /// Makes columns 0 to 5 visible again, because the summary report hides columns 0 and 2 on
        /// the same sheet. It then writes a title row with the processor, resource and unit names,
        /// followed by the column captions.
        /// </summary>
        private static void xAddColsForDetailsIssue(Worksheet xWS, StyleCollection xStyles, string ProcFrom ,string xRes , string xUnit)
        {
            try
            {
                xWS.Columns[0].Visible = true;
                xWS.Columns[1].Visible = true;
                xWS.Columns[2].Visible = true;
                xWS.Columns[3].Visible = true;
                xWS.Columns[4].Visible = true;
                xWS.Columns[5].Visible = true;

                Row HH = xWS.Rows[0];
                HH.Style = xStyles["BOLD"];
                HH[0].Value = ProcFrom;
                HH[1].Value = xRes;
                HH[2].Value = xUnit;
                Row HH1 = xWS.Rows[1];
                HH1.Style = xStyles["BOLD"];
                HH1[0].Value = "Date";
                HH1[1].Value = "To";
                HH1[2].Value = "Issue Qty";
                HH1[3].Value = "Remark";
                // FreezeRows takes a zero-based row offset, so 1 keeps both header rows in view
                // while scrolling.
                xWS.FreezeRows(1);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same layout as the issue header, with "From" and "Rec Qty" as captions. Exceptions are
        /// swallowed here too.
        /// </summary>
        private static void xAddColsForDetailsRec(Worksheet xWS, StyleCollection xStyles, string ProcFrom, string xRes, string xUnit)
        {
            try
            {
                xWS.Columns[0].Visible = true;
                xWS.Columns[1].Visible = true;
                xWS.Columns[2].Visible = true;
                xWS.Columns[3].Visible = true;
                xWS.Columns[4].Visible = true;
                xWS.Columns[5].Visible = true;

                Row HH = xWS.Rows[0];
                HH.Style = xStyles["BOLD"];
                HH[0].Value = ProcFrom;
                HH[1].Value = xRes;
                HH[2].Value = xUnit;
                Row HH1 = xWS.Rows[1];
                HH1.Style = xStyles["BOLD"];
                HH1[0].Value = "Date";
                HH1[1].Value = "From";
                HH1[2].Value = "Rec Qty";
                HH1[3].Value = "Remark";
                xWS.FreezeRows(1);
            }
            catch
            {

            }
        }

        /// <summary>
        /// The day report has a single header row, so freezing at offset 0 pins only that row.
        /// Columns 0 to 3 are unhidden in case the summary report hid some of them earlier.
        /// </summary>
        private static void xAddColsForDay(Worksheet xWS, StyleCollection xStyles)
        {
            try
            {
                Row HH = xWS.Rows[0];
                HH.Style = xStyles["BOLD"];
                HH[0].Value = "Date";
                HH[1].Value = "Rec";
                HH[2].Value = "Issued";
                HH[3].Value = "Balance";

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
