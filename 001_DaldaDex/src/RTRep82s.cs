/*
 * Builds a summary grid with resources as rows and processors as columns. xGenRep expands a
 * template resource-set ID starting with "121" into its member sets; any other ID is used alone.
 * xCalculate writes the date-range title row and then one block per set. A block's columns are the
 * processors that `RTCalc` reports with transfers out or in for the set's member resources, and
 * each member resource gets a row of supply quantities per processor, rounded to two decimals.
 * Exceptions end the method with false.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.XtraGantt;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;

namespace DaldaDex
{
    public class RTRep82s
    {
        public static bool xGenRep(RTRepDef1 xTemp, SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, bool xApplyDateRange, string xQtyFlag)
        {
            try
            {

                List<string> xLstSSResources = new List<string>();

                // An ID shorter than three characters makes Substring throw, and the catch returns
                // false.
                if (xTemp.xRes1SS.Substring(0, 3) == "121")
                {
                    xLstSSResources = SSs.xGetLstSSMemberID_BySSID(xTemp.xRes1SS);
                }
                else
                    xLstSSResources.Add(xTemp.xRes1SS);

                return xCalculate(DBConn, xWS, xStyles, xLstSSResources, xApplyDateRange, xQtyFlag);
            }
            catch
            {
                return false;
            }
        }

        private static bool xCalculate(SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, List<string> xLstSSResources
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

                // Row 0 holds the title and row 1 stays empty, so the first header goes on row 2.
                int RowNo = 2;
                for (int i = 0; i < xLstSSResources.Count; i++)
                {
                    string xSSName = SSs.GetNameFromID(xLstSSResources[i]);
                    List<string> xLstSSMembersID = SSs.xGetLstSSMemberID_BySSID(xLstSSResources[i]);

                    // The processor list combines both transfer directions, out first and then in;
                    // the order of the list built from it sets the column order for the header and
                    // the data rows.
                    List<string> xLstProcID = RTCalc.xGetRT_TraOut_LstProc_ByResID(DBConn, xLstSSMembersID);
                    xLstProcID.AddRange(RTCalc.xGetRT_TraIn_LstProc_ByResID(DBConn, xLstSSMembersID));
                        
                    List<Processor> xLstProc = Processors.xGetLstByLstID1(xLstProcID);
                    xAddHeaders(xWS, xStyles, xLstProc, xSSName, RowNo);

                    for (int j = 0; j < xLstSSMembersID.Count; j++)
                    {
                        // A member ID that does not resolve to a resource is skipped and does not
                        // use a row.
                        if (Resources.xGetByID(xLstSSMembersID[j], out Resource xRes))
                        {
                            RowNo += 1;
                            Row xRow = xWS.Rows[RowNo];
                            PopRow(DBConn, xRow, xRes, xLstProc, xApplyDateRange, xQtyFlag);
                        }
                    }
                    // Two increments leave one blank row after the last resource row before the
                    // next set's header.
                    RowNo += 1;
                    RowNo += 1;
                }

                // Column 1 holds the names, so it is widened; column 0 holds the resource IDs and
                // is hidden.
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
        /// The list passed in holds processors; their names fill columns 2 onward in list order,
        /// matching the quantity columns in PopRow.
        /// </summary>
        private static void xAddHeaders(Worksheet xWS, StyleCollection xStyles, List<Processor> xLstRes, string SSName, int RowNo)
        {
            try
            {
                Row xRow = xWS.Rows[RowNo];
                xRow.Style = xStyles["BOLD"];
                xRow[0].Value = "Header";
                xRow[1].Value = SSName;
                int ColNo = 1;
                for (int i = 0; i < xLstRes.Count; i++)
                {
                    ColNo += 1;
                    xRow[ColNo].Value = xLstRes[i].xName;
                }
                // xCalculate sets the same default width again after the loop, so the final width
                // is 400 either way.
                xWS.DefaultColumnWidth = 400;
            }
            catch
            {
            }
        }

        private static bool PopRow(SqlConnection DBConn, Row xRow, Resource xRes, List<Processor> xLstProc
            , bool xApplyDateRange, string xQtyFlag)
        {
            try
            {
                xRow[0].Value = xRes.xID;
                xRow[1].Value = xRes.xName;

                int ColNo = 1;
                for (int j = 0; j < xLstProc.Count; j++)
                {
                    ColNo += 1;

                    // Each cell makes one call for the quantity that this processor supplied of
                    // this resource, passing the date-range flag and xQtyFlag through.
                    double Qty = RTCalc.xGetRT_Supply_ByProc1_Qty(DBConn, xLstProc[j].xID, xRes.xID, xApplyDateRange, xQtyFlag);
                    // Round-half-to-even applies here too, so 0.125 is shown as 0.12.
                    xRow[ColNo].Value = Math.Round(Qty,2);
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
