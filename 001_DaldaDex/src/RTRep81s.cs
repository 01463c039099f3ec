/*
 * Builds a summary grid of transfer-in quantities with processors as rows and resources as
 * columns. xGenRep turns the template's processor-set ID into a list of sets. xCalculate writes a
 * title row with the sheet name and gCur's date range, then one block per set: a bold header of
 * the resources `RTCalc` finds for the set's members, followed by one row per member processor.
 * The helpers fill these rows, rounding each quantity to two decimals. Failures are caught and
 * reported as false.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;


namespace DaldaDex
{
    public partial class RTRep81s
    {
        public static bool xGenRep(RTRepDef1 xTemp, SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, bool xApplyDateRange, string xQtyFlag)
        {
            try
            {

                List<string> xLstSSProcessors = new List<string>();

                // An ID starting with "121" is expanded into its member sets; any other ID is used
                // as the only set. An ID shorter than three characters makes Substring throw, and
                // the method returns false.
                if (xTemp.xProcSS.Substring(0, 3) == "121")
                {
                    xLstSSProcessors = SSs.xGetLstSSMemberID_BySSID(xTemp.xProcSS);
                }
                else
                    xLstSSProcessors.Add(xTemp.xProcSS);


                return xCalculate(DBConn, xWS, xStyles, xLstSSProcessors, xApplyDateRange, xQtyFlag);
            }
            catch
            {
                return false;
            }
        }

        private static bool xCalculate(SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, List<string> xLstSSProcessors
                        , bool xApplyDateRange, string xQtyFlag)
        {
            try
            {
                xWS.GetUsedRange().Clear();

                Row xPRowInf = xWS.Rows[0];
                xPRowInf[1].Value = xWS.Name;
                xPRowInf[2].Value = "Date From";
                xPRowInf[3].Value = gCur.DateFrom;
                xPRowInf[4].Value = "Date To";
                xPRowInf[5].Value = gCur.DateTo;
                xPRowInf.Font.Bold = true;

                // Row 0 is the title row and row 1 stays empty, so the first block's header lands
                // on row 2.
                int  xRowNo = 2;
                for (int i = 0; i < xLstSSProcessors.Count; i++)
                {
                    string xSSName = SSs.GetNameFromID(xLstSSProcessors[i]);
                    List<string> xLstSSProcessorsID = SSs.xGetLstSSMemberID_BySSID(xLstSSProcessors[i]);

                    // The columns come from the resources found across all members, so every
                    // processor row has a cell for each of them, even where that processor had no
                    // transfers.
                    List<Resource> xLstResProd = Resources.xGetLstByLstID1(RTCalc.xGetRT_TraIn_LstRes_ByProcID(DBConn, xLstSSProcessorsID));
                    xAddHeaders(xWS, xStyles, xLstResProd, xSSName, xRowNo);

                    List<string> xLstSSMemberID = SSs.xGetLstSSMemberID_BySSID(xLstSSProcessors[i]);
                    for (int k = 0; k < xLstSSMemberID.Count; k++)
                    {
                        // A member ID that does not resolve to a processor is skipped and does not
                        // use a row.
                        if (Processors.xGetByID(xLstSSMemberID[k], out Processor xProc))
                        {
                            xRowNo += 1;
                            Row xRow = xWS.Rows[xRowNo];
                            PopRow(DBConn, xRow, xProc, xLstResProd, xApplyDateRange, xQtyFlag);
                        }
                    }

                    // Example: a header on row 2 with three processors fills rows 3–5, leaves row
                    // 6 blank, and puts the next header on row 7.
                    xRowNo += 1;
                    xRowNo += 1;
                }

                // Column 1 holds the names, so it is widened; column 0 holds the IDs and is
                // hidden.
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


        private static void xAddHeaders(Worksheet xWS, StyleCollection xStyles, List<Resource> xLstResID, string xName, int RowNo)
        {
            try
            {
                Row xRow = xWS.Rows[RowNo];
                xRow.Style = xStyles["BOLD"];
                xRow[0].Value = "Header";
                xRow[1].Value = xName;
                int xColNo = 1;
                for (int i = 0; i < xLstResID.Count; i++)
                {
                    xColNo += 1;
                    // Resource i goes to column i+2, the same column PopRow uses for its quantity.
                    xRow[xColNo].Value = xLstResID[i].xName;
                }
            }
            catch
            {
            }
        }

        private static bool PopRow(SqlConnection DBConn, Row xRow, Processor xProc, List<Resource> xLstResProd
            , bool xApplyDateRange, string xQtyFlag)
        {
            try
            {
                xRow[0].Value = xProc.xID;
                xRow[1].Value = xProc.xName;

                int ColNo = 1;
                for (int j = 0; j < xLstResProd.Count; j++)
                {
                    ColNo += 1;

                    // Each cell is a separate call, so a block with P processors and R resources
                    // makes P×R calls; xQtyFlag is passed through unchanged.
                    double Qty = RTCalc.xGetRT_TraIn_Qty(DBConn, xProc.xID, xLstResProd[j].xID, xApplyDateRange, xQtyFlag);
                    // Math.Round with two digits rounds halves to even, so 0.125 becomes 0.12.
                    xRow[ColNo].Value = Math.Round(Qty, 2);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
