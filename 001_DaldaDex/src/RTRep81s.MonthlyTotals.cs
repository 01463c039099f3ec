/*
 * Builds a monthly transfer-in sheet for the processors that belong to the set `ProcSSId`. For
 * each resource that `RTCalc` reports for those processors, it writes a bold header row of month
 * labels and then one row per processor with the quantity summed for each month. All of these rows
 * share one row counter. A month and a transfer date match when their first six characters are
 * equal. Any exception is caught, and the public method then returns false.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldaDex
{
    public partial class RTRep81s
    {
        public static bool xGenRep_Monthly(SqlConnection DBConn, string ProcSSId, Worksheet xWS, StyleCollection xStyles, bool xApplyDateRange)
        {
            try
            {

                // Clearing the used range first stops rows from an earlier, longer run from
                // staying below the new report.
                xWS.GetUsedRange().Clear();

                xWS.Columns[0].Width = 600;
                xWS.DefaultColumnWidth = 400;


                // The order of this processor list sets the row order inside every resource block.
                List<Processor> xLstProc = Processors.xGetByLstID(SSs.xGetLstSSMemberID_BySSID(ProcSSId));
                List<string> xLstMonths = CalenderDays.xGetMonthsInSelRange();


                int RowNo = 0;
                List<String> xLstResProdMonthly = RTCalc.xGetRT_TraIn_LstRes_ByProcID(DBConn
                    , xLstProc.Select(p => p.xID).ToList());
                // Example: with two processors, the first resource's header goes on row 0 and its
                // processor rows on 1 and 2, row 3 stays blank, and the next header goes on row 4.
                for (int i = 0; i < xLstResProdMonthly.Count; i++)
                {
                    // An ID that does not resolve still uses up two rows, which leaves a blank gap
                    // with no header.
                    if (Resources.xGetByID(xLstResProdMonthly[i], out Resource xRes))
                    {
                        xAddCols_Monthly(xWS.Rows[RowNo], xStyles, xLstMonths, xRes.xName);

                        xRes.xxLstComp = ResCompositions.xGetDistComp(xRes.xID);

                        for (int j = 0; j < xLstProc.Count; j++)
                        {
                            RowNo += 1;
                            Processor xProc = xLstProc[j];
                            Row xRow = xWS.Rows[RowNo];
                            PopRow_Monthly(DBConn, xRow, xStyles, xProc, xRes, xLstMonths);
                        }
                    }
                    RowNo += 1;
                    RowNo += 1;
                }

                // Column 0 holds processor IDs and the "ProcID" label; hiding it keeps them in the
                // cells but out of view.
                xWS.Columns[0].Visible = false;
                return true;
                
            }
            catch
            {
                return false;
            }
        }

        private static bool PopRow_Monthly(SqlConnection DBConn, Row xRow, StyleCollection xStyles
            , Processor xProc, Resource xRes, List<string> xLstMonths)
        {
            try
            {

                xRow[0].Value = xProc.xID;
                xRow[1].Value = xProc.xName;

                int ColNo = 1;
                List<ResQty> xListResProc = new List<ResQty>();
                // The last argument is fixed at false here; this method narrows the records to
                // each month itself, by prefix matching below.
                List<ResTransfer> xLstTrs = RTCalc.xGetRT_TraIn(DBConn, xProc.xID, xRes.xID, false);
                for (int i = 0; i < xLstMonths.Count; i++)
                {
                    // Month i goes to column i+2, the same column its label got in
                    // xAddCols_Monthly.
                    ColNo += 1;
                    // Example: transfers of 5 and 7 whose dates share the month string's first six
                    // characters give 12. A string shorter than six characters makes Substring
                    // throw, and the catch returns false with the row only partly filled.
                    double Qty = xLstTrs.FindAll(p=>p.xDate.Substring(0,6) == xLstMonths[i].Substring(0, 6))
                        .Sum(p=>p.xQuantity);

                    xRow[ColNo].Value = Qty;
                }
                return true;

            }
            catch
            {
                return false;
            }
        }

        private static void xAddCols_Monthly(Row xRow, StyleCollection xStyles, List<string> xLstMonths, string xName)
        {
            try

            {

                xRow.Style = xStyles["BOLD"];
                xRow[0].Value = "ProcID";
                xRow[1].Value = xName;

                int ColNo = 1;
                for (int i = 0; i < xLstMonths.Count; i++)
                {
                    ColNo += 1;
                    string xMonth = "";
                    // If the conversion fails, the cell stays empty but ColNo has already
                    // advanced, so later months stay aligned with the data rows.
                    if (CalenderDays.DBToDashMonth(xLstMonths[i], out xMonth))
                    {
                        xRow[ColNo].Value = xMonth;
                    }
                }
            }
            catch
            {

            }
        }
    }
}
