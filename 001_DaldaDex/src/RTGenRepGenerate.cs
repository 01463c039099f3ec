/*
 * Fills a DevExpress worksheet with one row per processor and resource pair, taken from the two
 * sets named in a report definition. xGenRep writes the header and loops over both member lists,
 * and PopRow fills each row with IDs, names and three quantities. Each xCalculate method sums
 * xQuantity from PTM_ResTransfer1 for one of the definition's three style lists, using the gCur
 * date range only when xApplyDateRange is true. Errors inside a row or a calculation are
 * swallowed, giving 0 or a partly filled row instead of stopping the report.
 */
using DrareRel;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public class RTGenRepGenerate
    {
        /// <summary>
        /// Clears the sheet first so cells from an earlier report do not remain. Data rows start at
        /// 1 under the header, with processors in the outer loop; e.g. 3 processors and 2 resources
        /// give rows 1 to 6, each processor's resources next to each other.
        /// </summary>
        public static bool xGenRep(RTGenRepDef RTDef, SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, bool xApplyDateRange)
        {
            try
            {
                int xRow = 0;
                xWS.GetUsedRange().Clear();
                List<string> xLstSellProc = SSs.xGetLstSSMemberID_BySSID(RTDef.xProcSS);
                List<string> xLstSellRes = SSs.xGetLstSSMemberID_BySSID(RTDef.xResSS);
                Row xRw = xWS.Rows[0];
                xRw[0].Value = "xProcID";
                xRw[1].Value = "xResID";
                xRw[2].Value = "Processor";
                xRw[3].Value = "xResource";
                xRw[4].Value = "xQty";

                xRw.Font.Bold = true;
                xWS.FreezeRows(0);
                xWS.DefaultColumnWidth = 500f;
                // Columns 0 and 1 still hold the IDs but are hidden, leaving the names and
                // quantities visible.
                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Visible = false;
                for (int i = 0; i < xLstSellProc.Count; i++)
                {
                    for (int j = 0; j < xLstSellRes.Count; j++)
                    {
                        xRow++;
                        xRw = xWS.Rows[xRow];
                        PopRow(DBConn, RTDef, xLstSellProc[i], xLstSellRes[j], xApplyDateRange, xRw);
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Columns 0–3 take the IDs and their display names; columns 4, 5 and 6 take the sums for
        /// xFrms1, xFrms2 and xFrms3 in that order.
        /// </summary>
        public static void PopRow(SqlConnection DBConn, RTGenRepDef RTDef, string xProcID, string xResID, bool xApplyDateRange, Row xRow)
        {
            try
            {
                xRow[0].Value = xProcID;
                xRow[1].Value = xResID;
                xRow[2].Value = Processors.xGetNameFromID(xProcID);
                xRow[3].Value = Resources.xGetNameFromID(xResID);
                xRow[4].Value = xCalculate1(DBConn, RTDef.xFrms1, xProcID, xResID, xApplyDateRange);
                xRow[5].Value = xCalculate2(DBConn, RTDef.xFrms2, xProcID, xResID, xApplyDateRange);
                xRow[6].Value = xCalculate3(DBConn, RTDef.xFrms3, xProcID, xResID, xApplyDateRange);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sums quantities where the processor is in xProc1 and the resource is in xResID, limited
        /// to styles whose first six ID characters are in the list. Any failure returns 0.
        /// </summary>
        public static double xCalculate1(SqlConnection DBConn, string xLstFrm6, string xProcID, string xResID, bool xApplyDateRange)
        {
            try
            {
                //  xLstFrm6 = '123456','234567','345678'
                string xS = "SELECT SUM(xQuantity) FROM dbo.PTM_ResTransfer1 WHERE " +
                            "xProc1 = '" + RTGenRepDefs.xQ(xProcID) + "' " +
                            " AND xResID = '" + RTGenRepDefs.xQ(xResID) + "' " +
                            " AND LEFT(xStyleID,6) IN(" + xQList(xLstFrm6) + ")";
                // With xApplyDateRange false both bounds are "-", which leaves the range open.
                return RTCalc.GetQty_SQL(DBConn, xS, xApplyDateRange ? gCur.DateFrom : "-", xApplyDateRange ? gCur.DateTo : "-");
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Same query, keyed on xProc2 instead of xProc1.
        /// </summary>
        public static double xCalculate2(SqlConnection DBConn, string xLstFrm6, string xProcID, string xResID, bool xApplyDateRange)
        {
            try
            {
                //  xLstFrm6 = '123456','234567','345678'
                string xS = "SELECT SUM(xQuantity) FROM dbo.PTM_ResTransfer1 WHERE " +
                            "xProc2 = '" + RTGenRepDefs.xQ(xProcID) + "' " +
                            " AND xResID = '" + RTGenRepDefs.xQ(xResID) + "' " +
                            " AND LEFT(xStyleID,6) IN(" + xQList(xLstFrm6) + ")";
                return RTCalc.GetQty_SQL(DBConn, xS, xApplyDateRange ? gCur.DateFrom : "-", xApplyDateRange ? gCur.DateTo : "-");
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Keyed on xProc3, and matches the resource against xTranResID instead of xResID.
        /// </summary>
        public static double xCalculate3(SqlConnection DBConn, string xLstFrm6, string xProcID, string xResID, bool xApplyDateRange)
        {
            try
            {
                //  xLstFrm6 = '123456','234567','345678'
                string xS = "SELECT SUM(xQuantity) FROM dbo.PTM_ResTransfer1 WHERE " +
                            "xProc3 = '" + RTGenRepDefs.xQ(xProcID) + "' " +
                            " AND xTranResID = '" + RTGenRepDefs.xQ(xResID) + "' " +
                            " AND LEFT(xStyleID,6) IN(" + xQList(xLstFrm6) + ")";
                return RTCalc.GetQty_SQL(DBConn, xS, xApplyDateRange ? gCur.DateFrom : "-", xApplyDateRange ? gCur.DateTo : "-");
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Rebuilds the style list as quoted SQL literals whatever quoting it arrived with. Items
        /// are split on commas, trimmed of spaces and quotes, blanks are dropped, and each is
        /// quoted again through xQ; e.g. 123456, '234567',,'345678' becomes
        /// '123456','234567','345678'.
        /// </summary>
        private static string xQList(string xLstFrm6)
        {
            if (xLstFrm6 == null) return string.Empty;
            return string.Join(",", xLstFrm6.Split(',')
                                            .Select(s => s.Trim().Trim('\''))
                                            .Where(s => s.Length > 0)
                                            .Select(s => "'" + RTGenRepDefs.xQ(s) + "'"));
        }
    }
}
