/*
 * Writes a detail listing of the transfer-in records for one processor and one resource. The
 * layout is a bold title row (processor name, resource name, unit), a bold column-heading row, and
 * then one row per record with date, two processor names, quantity and remark. When the fetch
 * returns no records, only the column widths are set. xShowColoumns unhides the first six columns
 * and freezes rows, and xAddHeaderRow fills one bold six-cell row.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System.Collections.Generic;

namespace DaldaDex
{
    public partial class RTRep81s
    {
        public static bool xGenRep_Details(SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, Processor xProc, Resource xRes
        , bool xApplyDateRange)
        {
            try
            {
                xWS.GetUsedRange().Clear();

                string Unit = Units.xGetNameFromID(xRes.xUnitID);
                // The caller's date-range flag is passed straight to the fetch, so the date
                // filtering happens there.
                List<ResTransfer> xLstTrsIn = RTCalc.xGetRT_TraIn(DBConn, xProc.xID, xRes.xID, xApplyDateRange);

                // Starting at -1 and adding one twice puts the title on row 1, the headings on row
                // 2 and the first record on row 3, leaving row 0 empty.
                int RowNo = -1;
                if (xLstTrsIn.Count > 0)
                {
                    RowNo += 1;


                    RowNo += 1;
                    xShowColoumns(xWS);
                    xAddHeaderRow(xWS, xStyles, xProc.xName, xRes.xName, "", "", "", Unit, RowNo);

                    RowNo += 1;
                    xAddHeaderRow(xWS, xStyles, "Date", "Vendor", "Re By", "Quantity", "Remark", "", RowNo);

                    for (int j = 0; j < xLstTrsIn.Count; j++)
                    {
                        RowNo += 1;
                        Row xRow = xWS.Rows[RowNo];

                        // If either lookup gives null, reading xName throws, and the outer catch
                        // returns false with the rows already written left in place.
                        Processor xProc1 = Processors.xGetByID(xLstTrsIn[j].xProc1);
                        Processor xProc2 = Processors.xGetByID(xLstTrsIn[j].xProc2);
                        xRow[0].Value = CalenderDays.DBToDashDate(xLstTrsIn[j].xDate);
                        xRow[1].Value = xProc1.xName;
                        xRow[2].Value = xProc2.xName;
                        xRow[3].Value = xLstTrsIn[j].xQuantity;
                        xRow[4].Value = xLstTrsIn[j].xRemark1;
                    }
                }

                // The widths are set after the loop, so they apply even when there were no
                // records.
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
        /// The other report builders in this class hide column 0 at the end; this makes it visible
        /// again, because here it holds the dates.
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
        /// Fills exactly cells 0–5 and makes the whole row bold; callers pass empty strings for any
        /// cells they want blank.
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

    }
}
