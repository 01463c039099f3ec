/*
 * Moves soil compaction test records between the SQL Server tables dbo.PTM_LabMDDFinal and
 * dbo.PTM_LabMDDFinalDetail, two static in-memory lists, and DevExpress spreadsheet sheets. Header
 * rows hold one sample each, and detail rows link to a header through xMDDFinalID, which equals
 * the header's xID. The DownLoad methods fill mLstDay or mLstDetails, and xPopWS and xPopWSDetails
 * paint those lists onto the workbook's first sheet. xSave, xSaveDetails, xUpDate, xDelete and
 * xPrint then read the active sheet and find each record through the ID in hidden column 0.
 * Painting details and printing read only the cached mLstDetails, so a details download has to run
 * before them.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    /// <summary>
    /// Every member is static, so each caller in the process shares the same two lists, and any
    /// DownLoad, AddRange or xDelete call changes what every other caller sees.
    /// </summary>
    public class LTMDDFinals
    {
        /// <summary>
        /// Header records from the last DownLoadByDay, DownLoadAll, DownLoadByID or AddRange.
        /// xPopWS paints them, UpLoadAll writes them back, and xDelete removes from them.
        /// </summary>
        private static List<LTMDDFinal> mLstDay = new List<LTMDDFinal>();
        /// <summary>
        /// Detail records for one header or for all headers, from DownLoadDetails,
        /// DownLoadDetailsAll or AddRange. xGetListDetailsByID filters them by header ID for
        /// painting and printing.
        /// </summary>
        private static List<LTMDDFinalDetail> mLstDetails = new List<LTMDDFinalDetail>();

        /// <summary>
        /// Doubles each single quote so the value stays inside the quoted SQL literal it is put in;
        /// for example 5'6 becomes 5''6. A null value becomes an empty string, so it is stored as
        /// '' and not as NULL.
        /// </summary>
        private static string xSqlStr(string xValue)
        {
            return xValue == null ? "" : xValue.Replace("'", "''");
        }

        /// <summary>
        /// Inserts the given headers in multi-row INSERT statements of up to 100 rows each, with
        /// xID taken from each record. For example, 250 records give batches of 100, 100 and 50. An
        /// empty list runs one pass, builds nothing, skips the INSERT and still returns true. A
        /// failed INSERT or any exception returns false, and batches already sent stay in the table.
        /// </summary>
        public static bool UpLoadLst(SqlConnection DBConn, List<LTMDDFinal> xLst)
        {
            try
            {
                // xRowNum keeps the last index tried in a pass, so the while test sees i*100+99
                // after each full pass, whether or not that index held a record.
                int xRowNum = 0;
                int i = 0;
                do
                {
                    bool xHV = false;
                    System.Text.StringBuilder xSB = new System.Text.StringBuilder("");
                    // With exactly 100 records the first pass sends all of them and ends with
                    // xRowNum 99, which is below 100. A second pass then finds nothing, leaves xHV
                    // false and ends with xRowNum 199.
                    for (int xRows = 0; xRows < 100; xRows++)
                    {
                        xRowNum = i * 100 + xRows;
                        if (xRowNum < xLst.Count)
                        {
                            // Each record becomes one parenthesised tuple with a leading comma,
                            // and every field goes through xSqlStr so embedded quotes are doubled.
                            xSB.Append(",('" + xSqlStr(xLst[xRowNum].xID) + "','" + xSqlStr(xLst[xRowNum].xSampleNo) + "','" + xSqlStr(xLst[xRowNum].xSource) + "','" + xSqlStr(xLst[xRowNum].xLocation) + "','" + xSqlStr(xLst[xRowNum].xMaterialType) + "','"
                               + xSqlStr(xLst[xRowNum].xMouldWt) + "','" + xSqlStr(xLst[xRowNum].xTestingDate) + "','" + xSqlStr(xLst[xRowNum].xTestedBy) + "','" + xSqlStr(xLst[xRowNum].xSamplingDate) + "','" + xSqlStr(xLst[xRowNum].xMouldVol) + "')");
                            xHV = true;

                        }
                    }
                    i++;
                    if (xHV)
                    {
                        // Substring(1) drops the comma in front of the first tuple, so the VALUES
                        // list starts directly with "(".
                        string xSQL = "INSERT INTO dbo.PTM_LabMDDFinal (xID,xSampleNo,xSource,xLocation,xMaterialType,xMouldWt,xTestingDate,xTestedBy,xSamplingDate,xMouldVol) VALUES" + xSB.ToString().Substring(1);
                        if (!CQSQL.ExeNonQuery(DBConn, xSQL, false))
                        {
                            return false;
                        }
                    }
                } while (xRowNum < xLst.Count);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces the whole header table with the in-memory list. It deletes every row first,
        /// then inserts one row per record. xID is taken from each record, so detail rows keep
        /// their link. It all runs in one transaction, so an error rolls the table back and is
        /// shown.
        /// </summary>
        public static void UpLoadAll(SqlConnection DBConn)
        {
            try
            {
                using SqlTransaction xTran = DBConn.BeginTransaction();
                // The DELETE has no WHERE, so it also removes rows that were never loaded into
                // mLstDay. For example, calling this after DownLoadByDay leaves only that day's
                // headers in the table.
                new SqlCommand("DELETE FROM dbo.PTM_LabMDDFinal", DBConn, xTran).ExecuteNonQuery();
                foreach (LTMDDFinal xLst in mLstDay)
                {
                    string xValues =
                      "'" + xSqlStr(xLst.xID) + "'," +
                      "'" + xSqlStr(xLst.xSampleNo) + "'," +
                      "'" + xSqlStr(xLst.xSource) + "'," +
                      "'" + xSqlStr(xLst.xLocation) + "'," +
                      "'" + xSqlStr(xLst.xMaterialType) + "'," +
                      "'" + xSqlStr(xLst.xMouldWt) + "'," +
                      "'" + xSqlStr(xLst.xTestingDate) + "'," +
                      "'" + xSqlStr(xLst.xTestedBy) + "'," +
                      "'" + xSqlStr(xLst.xSamplingDate) + "'," +
                      "'" + xSqlStr(xLst.xMouldVol) + "'";

                    // Each record is sent in its own INSERT inside the transaction, not in 100-row
                    // batches as UpLoadLst sends them.
                    string xSQL = "INSERT INTO dbo.PTM_LabMDDFinal (xID,xSampleNo,xSource,xLocation,xMaterialType,xMouldWt,xTestingDate,xTestedBy,xSamplingDate,xMouldVol) VALUES (" + xValues + ")";
                    new SqlCommand(xSQL, DBConn, xTran).ExecuteNonQuery();
                }
                xTran.Commit();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Inserts detail rows in batches of 100, the same way UpLoadLst does, and returns false
        /// when an INSERT fails. The six test values are written with the current culture's double
        /// ToString, inside quotes.
        /// </summary>
        public static bool UpLoadDetails(SqlConnection DBConn, List<LTMDDFinalDetail> xLst)
        {
            try
            {
                int xRowNum = 0;
                int i = 0;
                do
                {
                    bool xHV = false;
                    System.Text.StringBuilder xSB = new System.Text.StringBuilder("");
                    for (int xRows = 0; xRows < 100; xRows++)
                    {
                        // Same paging as UpLoadLst: pass i covers records i*100 to i*100+99, and
                        // the loop ends once the last index tried reaches the count.
                        xRowNum = i * 100 + xRows;
                        if (xRowNum < xLst.Count)
                        {
                            // Only the three text fields go through xSqlStr. The doubles are
                            // written with ToString, so under a culture that uses a comma as
                            // decimal separator, 1.5 is sent as '1,5'.
                            xSB.Append(",('" + xSqlStr(xLst[xRowNum].xMDDFinalID) + "','" + xSqlStr(xLst[xRowNum].xDescription) + "','" + xSqlStr(xLst[xRowNum].xUnit) + "','" + xLst[xRowNum].xTestNo1.ToString() + "','" + xLst[xRowNum].xTestNo2.ToString() + "','"
                               + xLst[xRowNum].xTestNo3.ToString() + "','" + xLst[xRowNum].xTestNo4.ToString() + "','" + xLst[xRowNum].xTestNo5.ToString() + "','" + xLst[xRowNum].xTestNo6.ToString() + "')");
                            xHV = true;

                        }
                    }
                    i++;
                    if (xHV)
                    {
                        // Substring(1) removes the leading comma of the first tuple, as in
                        // UpLoadLst.
                        string xSQL = "INSERT INTO dbo.PTM_LabMDDFinalDetail (xMDDFinalID,xDescription,xUnit,xTestNo1,xTestNo2,xTestNo3,xTestNo4,xTestNo5,xTestNo6) VALUES" + xSB.ToString().Substring(1);
                        if (!CQSQL.ExeNonQuery(DBConn, xSQL, false))
                        {
                            return false;
                        }
                    }
                } while (xRowNum < xLst.Count);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces the whole detail table with mLstDetails, one INSERT per row, after deleting
        /// every existing detail row, in one transaction. An error rolls the table back and is shown.
        /// </summary>
        public static void UpLoadDetailsAll(SqlConnection DBConn)
        {
            try
            {
                using SqlTransaction xTran = DBConn.BeginTransaction();
                // Like UpLoadAll, this empties the whole detail table. After DownLoadDetails for
                // one header, only that header's details remain once this commits.
                new SqlCommand("DELETE FROM dbo.PTM_LabMDDFinalDetail", DBConn, xTran).ExecuteNonQuery();
                foreach (LTMDDFinalDetail xLst in mLstDetails)
                {
                    string xValues =
                       "'" + xSqlStr(xLst.xMDDFinalID) + "'," +
                       "'" + xSqlStr(xLst.xDescription) + "'," +
                       "'" + xSqlStr(xLst.xUnit) + "'," +
                       "'" + xLst.xTestNo1.ToString() + "'," +
                       "'" + xLst.xTestNo2.ToString() + "'," +
                       "'" + xLst.xTestNo3.ToString() + "'," +
                       "'" + xLst.xTestNo4.ToString() + "'," +
                       "'" + xLst.xTestNo5.ToString() + "'," +
                       "'" + xLst.xTestNo6.ToString() + "'";

                    // One INSERT per detail inside the transaction, so an exception part way
                    // through undoes the DELETE as well.
                    string xSQL = "INSERT INTO dbo.PTM_LabMDDFinalDetail (xMDDFinalID,xDescription,xUnit,xTestNo1,xTestNo2,xTestNo3,xTestNo4,xTestNo5,xTestNo6) VALUES (" + xValues + ")";
                    new SqlCommand(xSQL, DBConn, xTran).ExecuteNonQuery();
                }
                xTran.Commit();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        public static void DownLoadByDay(SqlConnection DBConn, string xDate)
        {
            try
            {
                // The list is cleared before the query, so a failure leaves it empty or holding
                // only the rows read before the error, and the empty catch shows nothing.
                mLstDay.Clear();
                // xSave stores xTestingDate as yyyyMMdd text, so xDate needs that form to match
                // the rows it saved.
                var xCommand = new SqlCommand("SELECT * FROM dbo.PTM_LabMDDFinal WHERE xTestingDate = @xDate", DBConn);
                xCommand.CommandType = System.Data.CommandType.Text;
                // A null xDate is sent as an empty string, not as a database NULL, so it only
                // matches rows whose testing date equals ''.
                xCommand.Parameters.AddWithValue("@xDate", (object)xDate ?? "");
                using (SqlDataReader xDataSetReader = xCommand.ExecuteReader())
                {
                    while (xDataSetReader.Read())
                    {
                        LTMDDFinal xLst = new LTMDDFinal();
                        // Values are kept exactly as read here, while DownLoadAll trims them.
                        xLst.xID = xDataSetReader["xID"].ToString();
                        xLst.xSampleNo = xDataSetReader["xSampleNo"].ToString();
                        xLst.xSource = xDataSetReader["xSource"].ToString();
                        xLst.xLocation = xDataSetReader["xLocation"].ToString();
                        xLst.xMaterialType = xDataSetReader["xMaterialType"].ToString();
                        xLst.xMouldWt = xDataSetReader["xMouldWt"].ToString();
                        xLst.xTestingDate = xDataSetReader["xTestingDate"].ToString();
                        xLst.xTestedBy = xDataSetReader["xTestedBy"].ToString();
                        xLst.xSamplingDate = xDataSetReader["xSamplingDate"].ToString();
                        xLst.xMouldVol = xDataSetReader["xMouldVol"].ToString();

                        mLstDay.Add(xLst);
                    }
                }
            }
            catch
            {
            }
        }
        public static void DownLoadAll(SqlConnection DBConn)
        {
            try
            {
                // Clearing first means this replaces any day or ID selection held in mLstDay with
                // the whole table.
                mLstDay.Clear();
                var xCommand = new SqlCommand("SELECT * FROM dbo.PTM_LabMDDFinal", DBConn);
                xCommand.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader xDataSetReader = xCommand.ExecuteReader())
                {
                    while (xDataSetReader.Read())
                    {
                        LTMDDFinal xLst = new LTMDDFinal();
                        // Each value is trimmed of leading and trailing spaces, which
                        // DownLoadByDay and DownLoadByID do not do.
                        xLst.xID = xDataSetReader["xID"].ToString().Trim();
                        xLst.xSampleNo = xDataSetReader["xSampleNo"].ToString().Trim();
                        xLst.xSource = xDataSetReader["xSource"].ToString().Trim();
                        xLst.xLocation = xDataSetReader["xLocation"].ToString().Trim();
                        xLst.xMaterialType = xDataSetReader["xMaterialType"].ToString().Trim();
                        xLst.xMouldWt = xDataSetReader["xMouldWt"].ToString().Trim();
                        xLst.xTestingDate = xDataSetReader["xTestingDate"].ToString().Trim();
                        xLst.xTestedBy = xDataSetReader["xTestedBy"].ToString().Trim();
                        xLst.xSamplingDate = xDataSetReader["xSamplingDate"].ToString().Trim();
                        xLst.xMouldVol = xDataSetReader["xMouldVol"].ToString().Trim();

                        mLstDay.Add(xLst);
                    }
                }
            }
            catch
            {
            }
        }
        public static void DownLoadByID(SqlConnection DBConn, string xID)
        {
            try
            {
                // The list is cleared first, so afterwards it holds only rows with this ID. Every
                // matching row is added, not just the first one.
                mLstDay.Clear();
                var xCommand = new SqlCommand("SELECT * FROM dbo.PTM_LabMDDFinal WHERE xID = @xID", DBConn);
                xCommand.CommandType = System.Data.CommandType.Text;
                // A null xID is sent as an empty string.
                xCommand.Parameters.AddWithValue("@xID", (object)xID ?? "");
                using (SqlDataReader xDataSetReader = xCommand.ExecuteReader())
                {
                    while (xDataSetReader.Read())
                    {
                        LTMDDFinal xLst = new LTMDDFinal();
                        xLst.xID = xDataSetReader["xID"].ToString();
                        xLst.xSampleNo = xDataSetReader["xSampleNo"].ToString();
                        xLst.xSource = xDataSetReader["xSource"].ToString();
                        xLst.xLocation = xDataSetReader["xLocation"].ToString();
                        xLst.xMaterialType = xDataSetReader["xMaterialType"].ToString();
                        xLst.xMouldWt = xDataSetReader["xMouldWt"].ToString();
                        xLst.xTestingDate = xDataSetReader["xTestingDate"].ToString();
                        xLst.xTestedBy = xDataSetReader["xTestedBy"].ToString();
                        xLst.xSamplingDate = xDataSetReader["xSamplingDate"].ToString();
                        xLst.xMouldVol = xDataSetReader["xMouldVol"].ToString();

                        mLstDay.Add(xLst);
                    }
                }
            }
            catch
            {
            }
        }
        public static void DownLoadDetails(SqlConnection DBConn, string xMDDFinalID)
        {
            try
            {
                // Cleared first, so loading one header's details drops any details cached for
                // other headers before.
                mLstDetails.Clear();
                var xCommand = new SqlCommand("SELECT * FROM dbo.PTM_LabMDDFinalDetail WHERE xMDDFinalID = @xMDDFinalID", DBConn);
                xCommand.CommandType = System.Data.CommandType.Text;
                // Only rows whose xMDDFinalID equals the argument are read. A null argument is
                // sent as an empty string.
                xCommand.Parameters.AddWithValue("@xMDDFinalID", (object)xMDDFinalID ?? "");
                using (SqlDataReader xDataSetReader = xCommand.ExecuteReader())
                {
                    while (xDataSetReader.Read())
                    {
                        LTMDDFinalDetail xLst = new LTMDDFinalDetail();
                        xLst.xMDDFinalID = xDataSetReader["xMDDFinalID"].ToString();
                        xLst.xDescription = xDataSetReader["xDescription"].ToString();
                        xLst.xUnit = xDataSetReader["xUnit"].ToString();
                        xLst.xTestNo1 = Convert.ToDouble(xDataSetReader["xTestNo1"].ToString());
                        xLst.xTestNo2 = Convert.ToDouble(xDataSetReader["xTestNo2"].ToString());
                        xLst.xTestNo3 = Convert.ToDouble(xDataSetReader["xTestNo3"].ToString());
                        xLst.xTestNo4 = Convert.ToDouble(xDataSetReader["xTestNo4"].ToString());
                        xLst.xTestNo5 = Convert.ToDouble(xDataSetReader["xTestNo5"].ToString());
                        xLst.xTestNo6 = Convert.ToDouble(xDataSetReader["xTestNo6"].ToString());

                        mLstDetails.Add(xLst);
                    }
                }
            }
            catch
            {
            }
        }
        public static void DownLoadDetailsAll(SqlConnection DBConn)
        {
            try
            {
                // Cleared first, so the list then mirrors the whole detail table for every header.
                mLstDetails.Clear();
                var xCommand = new SqlCommand("SELECT * FROM dbo.PTM_LabMDDFinalDetail", DBConn);
                xCommand.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader xDataSetReader = xCommand.ExecuteReader())
                {
                    while (xDataSetReader.Read())
                    {
                        LTMDDFinalDetail xLst = new LTMDDFinalDetail();
                        xLst.xMDDFinalID = xDataSetReader["xMDDFinalID"].ToString().Trim();
                        xLst.xDescription = xDataSetReader["xDescription"].ToString().Trim();
                        xLst.xUnit = xDataSetReader["xUnit"].ToString().Trim();
                        // Same parsing as DownLoadDetails: the text is trimmed for the three
                        // string fields, but each test value is converted straight from the
                        // column's ToString.
                        xLst.xTestNo1 = Convert.ToDouble(xDataSetReader["xTestNo1"].ToString());
                        xLst.xTestNo2 = Convert.ToDouble(xDataSetReader["xTestNo2"].ToString());
                        xLst.xTestNo3 = Convert.ToDouble(xDataSetReader["xTestNo3"].ToString());
                        xLst.xTestNo4 = Convert.ToDouble(xDataSetReader["xTestNo4"].ToString());
                        xLst.xTestNo5 = Convert.ToDouble(xDataSetReader["xTestNo5"].ToString());
                        xLst.xTestNo6 = Convert.ToDouble(xDataSetReader["xTestNo6"].ToString());

                        mLstDetails.Add(xLst);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// With xClear true the given records replace mLstDay. With false they are appended after
        /// the existing ones, with no check for a repeated xID.
        /// </summary>
        public static void AddRange(List<LTMDDFinal> xLst, bool xClear)
        {
            if (xClear)
                mLstDay.Clear();
            mLstDay.AddRange(xLst);
        }
        /// <summary>
        /// Same replace-or-append rule for mLstDetails.
        /// </summary>
        public static void AddRange(List<LTMDDFinalDetail> xLst, bool xClear)
        {
            if (xClear)
                mLstDetails.Clear();
            mLstDetails.AddRange(xLst);
        }
        /// <summary>
        /// Inserts the sheet rows that do not yet carry an ID of 18 or more characters in hidden
        /// column 0. Rows that already have such an ID are left untouched. Row 0 of the used range
        /// is the header and is skipped.
        /// </summary>
        public static void xSave(IWorkbook xWB, SqlConnection DBConn)
        {
            try
            {
                // Reads the active sheet, which is the sheet xPopWS paints (sheet 0) only when
                // that sheet is active.
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                CellRange xCR = xWS.GetUsedRange();
                List<LTMDDFinal> xLst = new List<LTMDDFinal>();
                // The loop starts one row below the top of the used range, so when xPopWS has
                // filled the sheet, the header at row 0 is skipped.
                for (int xRow = xCR.TopRowIndex + 1; xRow <= xCR.BottomRowIndex; xRow++)
                {
                    // A value of 18 or more characters in column 0 marks a row that already came
                    // from the database. Anything else is treated as a new record.
                    if (xWS[xRow, 0].Value == null || xWS[xRow, 0].Value.ToString().Length < 18)
                    {
                        var xModel = new LTMDDFinal();
                        // The new ID is a 16-character timestamp followed by the row index of at
                        // least two digits, giving 18 characters. For example, row 3 at 10:15:42.1234
                        // on a given day ends in ...101542123403. The row suffix keeps IDs distinct
                        // within one save. hh is the 12-hour clock.
                        xModel.xID = DateTime.Now.ToString("yyMMddhhmmssffff" + xRow.ToString("00"));

                        // A row with any empty column from 1 to 9 is skipped; the other new rows
                        // are still uploaded.
                        if (xWS[xRow, 1].Value == null || xWS[xRow, 1].Value == "")
                        {
                            continue;
                        }
                        if (xWS[xRow, 2].Value == null || xWS[xRow, 2].Value == "")
                        {
                            continue;
                        }
                        if (xWS[xRow, 3].Value == null || xWS[xRow, 3].Value == "")
                        {
                            continue;
                        }
                        if (xWS[xRow, 4].Value == null || xWS[xRow, 4].Value == "")
                        {
                            continue;
                        }
                        if (xWS[xRow, 5].Value == null || xWS[xRow, 5].Value == "")
                        {
                            continue;
                        }
                        if (xWS[xRow, 6].Value == null || xWS[xRow, 6].Value == "")
                        {
                            continue;
                        }
                        if (xWS[xRow, 7].Value == null || xWS[xRow, 7].Value == "")
                        {
                            continue;
                        }
                        if (xWS[xRow, 8].Value == null || xWS[xRow, 8].Value == "")
                        {
                            continue;
                        }
                        if (xWS[xRow, 9].Value == null || xWS[xRow, 9].Value == "")
                        {
                            continue;
                        }

                        // Each value is taken as cell text, except the testing date below.
                        xModel.xSampleNo = xWS[xRow, 1].Value.ToString();
                        // The cast needs column 2 to hold a date value, as the DateEdit editor
                        // that xPopWS places on that column gives. A text value makes the cast
                        // throw, the catch shows the message, and nothing from this save is
                        // uploaded.
                        xModel.xTestingDate = ((DateTime)xWS[xRow, 2].Value.ToObject()).ToString("yyyyMMdd");
                        xModel.xLocation = xWS[xRow, 3].Value.ToString();
                        xModel.xSource = xWS[xRow, 4].Value.ToString();
                        xModel.xMaterialType = xWS[xRow, 5].Value.ToString();
                        xModel.xMouldWt = xWS[xRow, 6].Value.ToString();
                        // The sampling date keeps its cell text as it is and is not reformatted
                        // like the testing date.
                        xModel.xSamplingDate = xWS[xRow, 7].Value.ToString();
                        xModel.xTestedBy = xWS[xRow, 8].Value.ToString();
                        xModel.xMouldVol = xWS[xRow, 9].Value.ToString();
                        xLst.Add(xModel);
                    }
                }
                // All complete new rows go up in one call. A failed upload is shown.
                if (!UpLoadLst(DBConn, xLst))
                {
                    MessageBox.Show("The rows could not be saved.");
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Rewrites all detail rows of header xID from the active sheet. Existing rows are deleted
        /// first so the insert does not duplicate them. Column 0 is ignored and xID is used
        /// instead. Every used row below the header must have text in columns 1 and 2 and numeric
        /// text in columns 3 to 8, otherwise the exception is shown and no rows are inserted. The
        /// method returns false when the sheet cannot be read or the upload fails.
        /// </summary>
        public static bool xSaveDetails(IWorkbook xWBDetail, string xID, SqlConnection DBConn)
        {
            try
            {
                Worksheet xWS = xWBDetail.Worksheets.ActiveWorksheet;
                CellRange xCR = xWS.GetUsedRange();
                List<LTMDDFinalDetail> xLst = new List<LTMDDFinalDetail>();
                // The delete runs after the sheet is read. If a parse fails, the old detail rows
                // stay in place.
                for (int xRow = xCR.TopRowIndex + 1; xRow <= xCR.BottomRowIndex; xRow++)
                {
                    var xModel = new LTMDDFinalDetail();
                    // Every row gets the xID argument, which links it to its header through
                    // xMDDFinalID.
                    xModel.xMDDFinalID = xID;
                    // Columns 1 and 2 hold the fixed labels and units that xPopWSDetails writes,
                    // so these are what get stored as description and unit.
                    xModel.xDescription = xWS[xRow, 1].Value.ToString();
                    xModel.xUnit = xWS[xRow, 2].Value.ToString();
                    // Each test cell's text is parsed with the current culture. An empty or
                    // non-numeric cell throws, so the catch shows the message and the method
                    // returns false before anything is deleted.
                    xModel.xTestNo1 = Convert.ToDouble(xWS[xRow, 3].Value.ToString());
                    xModel.xTestNo2 = Convert.ToDouble(xWS[xRow, 4].Value.ToString());
                    xModel.xTestNo3 = Convert.ToDouble(xWS[xRow, 5].Value.ToString());
                    xModel.xTestNo4 = Convert.ToDouble(xWS[xRow, 6].Value.ToString());
                    xModel.xTestNo5 = Convert.ToDouble(xWS[xRow, 7].Value.ToString());
                    xModel.xTestNo6 = Convert.ToDouble(xWS[xRow, 8].Value.ToString());

                    xLst.Add(xModel);

                }
                // DeleteDetails catches its own exceptions and returns nothing, so UpLoadDetails
                // runs whatever the delete's outcome was.
                DeleteDetails(DBConn, xID);
                return UpLoadDetails(DBConn, xLst);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return false;
        }
        public static void Delete(SqlConnection DBConn, string xID)
        {
            try
            {
                // xID is embedded as a quoted literal after xSqlStr doubles its quotes. Only the
                // header row is removed; xDelete pairs this call with DeleteDetails.
                string xSQL = "DELETE FROM dbo.PTM_LabMDDFinal WHERE xID ='" + xSqlStr(xID) + "'";
                // The result of ExeNonQuery is ignored, and the empty catch hides any exception,
                // so the caller cannot tell whether a row was removed.
                CQSQL.ExeNonQuery(DBConn, xSQL, false);
            }
            catch
            {
            }
        }
        public static void DeleteDetails(SqlConnection DBConn, string xID)
        {
            try
            {
                // Removes every detail row linked to xID. An unknown ID deletes nothing.
                string xSQL = "DELETE FROM dbo.PTM_LabMDDFinalDetail WHERE xMDDFinalID ='" + xSqlStr(xID) + "'";
                CQSQL.ExeNonQuery(DBConn, xSQL, false);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Writes back the sheet row whose hidden ID equals xID. Only that row is sent, and an
        /// edited testing date is stored as yyyyMMdd. That row must have columns 1 to 9 filled, or
        /// the method returns early.
        /// </summary>
        public static void xUpDate(IWorkbook xWB, SqlConnection DBConn, string xID)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                CellRange xCR = xWS.GetUsedRange();
                for (int xRow = xCR.TopRowIndex + 1; xRow <= xCR.BottomRowIndex; xRow++)
                {
                    var xModel = new LTMDDFinal();
                    // Rows whose hidden column 0 differs from xID are passed over. The loop does
                    // not stop at the first match, so every row carrying xID is checked and
                    // written.
                    if (xWS[xRow, 0].Value.ToString() != xID)
                    {
                        continue;
                    }
                    // An empty cell in the row of xID stops the update.
                    if (xWS[xRow, 1].Value == null || xWS[xRow, 1].Value == "")
                    {
                        return;
                    }
                    if (xWS[xRow, 2].Value == null || xWS[xRow, 2].Value == "")
                    {
                        return;
                    }
                    if (xWS[xRow, 3].Value == null || xWS[xRow, 3].Value == "")
                    {
                        return;
                    }
                    if (xWS[xRow, 4].Value == null || xWS[xRow, 4].Value == "")
                    {
                        return;
                    }
                    if (xWS[xRow, 5].Value == null || xWS[xRow, 5].Value == "")
                    {
                        return;
                    }
                    if (xWS[xRow, 6].Value == null || xWS[xRow, 6].Value == "")
                    {
                        return;
                    }
                    if (xWS[xRow, 7].Value == null || xWS[xRow, 7].Value == "")
                    {
                        return;
                    }
                    if (xWS[xRow, 8].Value == null || xWS[xRow, 8].Value == "")
                    {
                        return;
                    }
                    if (xWS[xRow, 9].Value == null || xWS[xRow, 9].Value == "")
                    {
                        return;
                    }

                    if (xWS[xRow, 0].Value.ToString() == xID)
                    {

                        xModel.xSampleNo = xWS[xRow, 1].Value.ToString();
                        // A date-typed cell, as the DateEdit editor gives, is written as yyyyMMdd.
                        // Any other value, such as the yyyyMMdd text that xPopWS loaded, keeps its
                        // text unchanged.
                        xModel.xTestingDate = xWS[xRow, 2].Value.IsDateTime ? xWS[xRow, 2].Value.DateTimeValue.ToString("yyyyMMdd") : xWS[xRow, 2].Value.ToString();
                        xModel.xLocation = xWS[xRow, 3].Value.ToString();
                        xModel.xSource = xWS[xRow, 4].Value.ToString();
                        xModel.xMaterialType = xWS[xRow, 5].Value.ToString();
                        xModel.xMouldWt = xWS[xRow, 6].Value.ToString();
                        xModel.xSamplingDate = xWS[xRow, 7].Value.ToString();
                        xModel.xTestedBy = xWS[xRow, 8].Value.ToString();
                        xModel.xMouldVol = xWS[xRow, 9].Value.ToString();

                        // Only the testing date is sent as a parameter; every other field is a
                        // quoted literal passed through xSqlStr. The matching mLstDay record is
                        // not changed, so the cached list can differ from the table until the next
                        // download.
                        string xSQL = "UPDATE dbo.PTM_LabMDDFinal " +
                                           " SET xTestingDate = @xTestingDate" +
                                              ",xSampleNo = '" + xSqlStr(xModel.xSampleNo) +
                                              "',xSource = '" + xSqlStr(xModel.xSource) +
                                              "',xLocation = '" + xSqlStr(xModel.xLocation) +
                                              "',xMaterialType = '" + xSqlStr(xModel.xMaterialType) +
                                              "',xMouldWt = '" + xSqlStr(xModel.xMouldWt) +
                                              "',xTestedBy = '" + xSqlStr(xModel.xTestedBy) +
                                              "',xSamplingDate = '" + xSqlStr(xModel.xSamplingDate) +
                                              "',xMouldVol = '" + xSqlStr(xModel.xMouldVol) + "'" +
                                              " WHERE xID='" + xSqlStr(xID) + "' ;";
                        CQSQL.ExeNonQuery(DBConn, xSQL, false, new SqlParameter("@xTestingDate", xModel.xTestingDate));


                    }


                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Removes header xID and its detail rows, removes it from the in-memory list, then redraws
        /// the sheet from that list. The list is not reloaded here.
        /// </summary>
        public static void xDelete(SqlConnection DBConn, IWorkbook xWB, string xID)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                // The header is removed first and then its detail rows, each in its own statement
                // with errors ignored, so one delete can succeed while the other does not.
                Delete(DBConn, xID);
                DeleteDetails(DBConn, xID);
                // The cached list is edited by hand instead of reloaded, so the repaint needs no
                // database query.
                mLstDay.RemoveAll(p => p.xID == xID);
                // xPopWS always paints the workbook's first sheet, not whichever sheet is active.
                xPopWS(xWB);

            }
            catch
            {
            }
        }
        public static void xPopWS(IWorkbook xWB)
        {
            try
            {
                // BeginUpdate pairs with the EndUpdate in finally, so all changes are applied in
                // one redraw and the workbook leaves update mode even after an exception.
                xWB.BeginUpdate();
                Worksheet xSheet = xWB.Worksheets[0];
                // Clearing the used range first removes values and formatting from any earlier
                // fill, so only the current mLstDay rows remain.
                xSheet.Clear(xSheet.GetUsedRange());
                int xRow = 0;
                Row xRowCell = xSheet.Rows[0];
                //Format the first row to look like a header
                xSheet.Rows[0].Font.Bold = true;
                // Freezes the header row so it stays visible while the rows below scroll.
                xSheet.FreezeRows(0);

                // This column order is the one xSave, xUpDate and xPrint read by index: 0 ID, 1
                // sample no, 2 testing date, 3 location, 4 source, 5 material type, 6 mould
                // weight, 7 sampling date, 8 tested by, 9 mould volume.
                xRowCell[0].Value = "ID";
                xRowCell[1].Value = "Sample No";
                xRowCell[2].Value = "Testing Date";
                xRowCell[3].Value = "Location";
                xRowCell[4].Value = "Source";
                xRowCell[5].Value = "Material Type";
                xRowCell[6].Value = "Mould Weigth";
                xRowCell[7].Value = "Sampling Date";
                xRowCell[8].Value = "Tested By";
                xRowCell[9].Value = "Volume of Mould";

                xSheet.Rows[xRow].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);

                // Column 0 is hidden but still holds each ID for xSave, xUpDate and xPrint. A row
                // typed in by hand has no 18-character value there, which is how xSave tells it is
                // new.
                xSheet.Columns[0].Visible = false;
                xSheet.Columns[1].Width = 300;
                xSheet.Columns[2].Width = 400;
                xSheet.Columns[3].Width = 300;
                xSheet.Columns[4].Width = 300;
                xSheet.Columns[5].Width = 400;
                xSheet.Columns[6].Width = 400;
                xSheet.Columns[7].Width = 300;
                xSheet.Columns[8].Width = 400;
                xSheet.Columns[9].Width = 400;

                // Record i of mLstDay goes to sheet row i + 1, just below the header.
                for (int i = 0; i < mLstDay.Count; i++)
                {
                    xRow += 1;
                    xRowCell = xSheet.Rows[xRow];
                    xRowCell[0].Value = mLstDay[i].xID;
                    xRowCell[1].Value = mLstDay[i].xSampleNo;
                    // The testing date is written as the stored text, such as yyyyMMdd, not as a
                    // date value. xUpDate keeps such text as it is, but xSave's DateTime cast
                    // would not accept it.
                    xRowCell[2].Value = mLstDay[i].xTestingDate;
                    xRowCell[3].Value = mLstDay[i].xLocation;
                    xRowCell[4].Value = mLstDay[i].xSource;
                    xRowCell[5].Value = mLstDay[i].xMaterialType;
                    xRowCell[6].Value = mLstDay[i].xMouldWt;
                    xRowCell[7].Value = mLstDay[i].xSamplingDate;
                    xRowCell[8].Value = mLstDay[i].xTestedBy;
                    xRowCell[9].Value = mLstDay[i].xMouldVol;

                    xSheet.Rows[xRow].Fill.BackgroundColor = Color.LightCyan;
                    xSheet.Rows[xRow].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);

                }
                xRow++;

                // Columns 2 and 7 get a date editor across the whole column, so dates picked there
                // become date values. xSave needs that for column 2.
                var range = xSheet.Columns[2];
                xSheet.CustomCellInplaceEditors.Add(range, CustomCellInplaceEditorType.DateEdit);

                var rangedate = xSheet.Columns[7];
                xSheet.CustomCellInplaceEditors.Add(rangedate, CustomCellInplaceEditorType.DateEdit);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                xWB.EndUpdate();
            }
        }
        public static void xPopWSDetails(IWorkbook xWB, string xID)
        {
            try
            {
                // Same BeginUpdate and EndUpdate pairing as xPopWS, closed in finally.
                xWB.BeginUpdate();
                Worksheet xSheet = xWB.Worksheets[0];
                xSheet.Clear(xSheet.GetUsedRange());
                int xRow = 0;
                Row xRowCell = xSheet.Rows[0];
                //Format the first row to look like a header


                xSheet.Rows[0].Font.Bold = true;
                xSheet.FreezeRows(0);


                // Header row 0 of the detail sheet. Columns 3 to 8 carry the six test values that
                // xSaveDetails parses.
                xSheet.Rows[xRow][0].Value = "MDDFinalID";
                xSheet.Rows[xRow][1].Value = "Description";
                xSheet.Rows[xRow][2].Value = "Unit";
                xSheet.Rows[xRow][3].Value = "Test No 1";
                xSheet.Rows[xRow][4].Value = "Test No 2";
                xSheet.Rows[xRow][5].Value = "Test No 3";
                xSheet.Rows[xRow][6].Value = "Test No 4";
                xSheet.Rows[xRow][7].Value = "Test No 5";
                xSheet.Rows[xRow][8].Value = "Test No 6";

                // The [row, column] indexer counts from row 0, so these twelve labels land in
                // column 1 of sheet rows 1 to 12. The units below go in column 2 of the same rows.
                // Both are fixed text, not taken from the detail records.
                xSheet.Rows[xRow][1, 1].Value = "% of water Added";
                xSheet.Rows[xRow][2, 1].Value = "Weight of mould+Wet Soil W2";
                xSheet.Rows[xRow][3, 1].Value = "Weight of Wet Soil W3 ( W2-W1)";
                xSheet.Rows[xRow][4, 1].Value = "Wet Density Yb ( w3/V)";
                xSheet.Rows[xRow][5, 1].Value = "Container No.";
                xSheet.Rows[xRow][6, 1].Value = "Weight of container w4";
                xSheet.Rows[xRow][7, 1].Value = "Weight of Wet Soil+Container w5";
                xSheet.Rows[xRow][8, 1].Value = "Weight of  Dry Soil+Container w6";
                xSheet.Rows[xRow][9, 1].Value = "Weight of Water w7 = ( w5-w6)";
                xSheet.Rows[xRow][10, 1].Value = "Weight of Dry Soil  w8 = ( w6-w4)";
                xSheet.Rows[xRow][11, 1].Value = "Water Content w = ( w7/w8)";
                xSheet.Rows[xRow][12, 1].Value = "Dry Density Yb = 100X(Yb/100+w)";

                xSheet.Rows[xRow][1, 2].Value = "%";
                xSheet.Rows[xRow][2, 2].Value = "gm";
                xSheet.Rows[xRow][3, 2].Value = "gm";
                xSheet.Rows[xRow][4, 2].Value = "gm/cc";
                xSheet.Rows[xRow][5, 2].Value = "-";
                xSheet.Rows[xRow][6, 2].Value = "gm";
                xSheet.Rows[xRow][7, 2].Value = "gm";
                xSheet.Rows[xRow][8, 2].Value = "gm";
                xSheet.Rows[xRow][9, 2].Value = "gm";
                xSheet.Rows[xRow][10, 2].Value = "g";
                xSheet.Rows[xRow][11, 2].Value = "%";
                xSheet.Rows[xRow][12, 2].Value = "gm/cc";



                xSheet.Rows[xRow].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
                // Column 0 is hidden and stays empty on data rows; xSaveDetails uses its xID
                // argument instead.
                xSheet.Columns[0].Visible = false;
                xSheet.Columns[1].Width = 800;
                xSheet.Columns[2].Width = 300;
                xSheet.Columns[3].Width = 400;
                xSheet.Columns[4].Width = 400;
                xSheet.Columns[5].Width = 400;
                xSheet.Columns[6].Width = 400;
                xSheet.Columns[7].Width = 400;
                xSheet.Columns[8].Width = 400;


                // Reads the cached mLstDetails, so DownLoadDetails or DownLoadDetailsAll must run
                // first or the test cells stay empty.
                List<LTMDDFinalDetail> xLst = xGetListDetailsByID(xID);
                for (int i = 0; i < xLst.Count; i++)
                {
                    // Detail i goes to sheet row i + 1, beside the i-th fixed label, in the order
                    // the list holds them. Only the six test values are written; the record's own
                    // description and unit are not.
                    xRow += 1;
                    xRowCell = xSheet.Rows[xRow];
                    xRowCell[3].Value = xLst[i].xTestNo1;
                    xRowCell[4].Value = xLst[i].xTestNo2;
                    xRowCell[5].Value = xLst[i].xTestNo3;
                    xRowCell[6].Value = xLst[i].xTestNo4;
                    xRowCell[7].Value = xLst[i].xTestNo5;
                    xRowCell[8].Value = xLst[i].xTestNo6;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                xWB.EndUpdate();
            }
        }
        public static List<LTMDDFinal> xGetList()
        {
            try
            {
                // Returns a new list, so adding to it or removing from it leaves mLstDay
                // unchanged.
                return mLstDay.ToList();
            }
            catch
            {
                return new List<LTMDDFinal>();
            }
        }
        public static List<LTMDDFinalDetail> xGetListDetails()
        {
            try
            {
                // Returns a new list, so adding to it or removing from it leaves mLstDetails
                // unchanged.
                return mLstDetails.ToList();
            }
            catch
            {
                return new List<LTMDDFinalDetail>();
            }
        }
        public static List<LTMDDFinalDetail> xGetListDetailsByID(string xID)
        {
            // Keeps the cached order. An ID with no details, or one not loaded yet, gives an empty
            // list.
            return mLstDetails.FindAll(p => p.xMDDFinalID == xID).ToList();
        }
        public static void xPrint(SqlConnection DBConn, IWorkbook xWB, string xID)
        {
            try
            {

                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                CellRange xCR = xWS.GetUsedRange();

                // The client, authority engineer and EPC contractor names for the form's heading
                // come from LTClientDetails.DownLoad, fetched once before the row scan.
                LTClientDetail xLst1 = LTClientDetails.DownLoad(DBConn);

                // Values come from the sheet row, not from mLstDay, so unsaved edits in that row
                // appear on the printout.
                for (int xRow = xCR.TopRowIndex + 1; xRow <= xCR.BottomRowIndex; xRow++)
                {
                    var xModel = new LTMDDFinal();
                    if (xWS[xRow, 0].Value.ToString() == xID)
                    {

                        xModel.xSampleNo = xWS[xRow, 1].Value.ToString();
                        xModel.xTestingDate = xWS[xRow, 2].Value.ToString();
                        xModel.xLocation = xWS[xRow, 3].Value.ToString();
                        xModel.xSource = xWS[xRow, 4].Value.ToString();
                        xModel.xMaterialType = xWS[xRow, 5].Value.ToString();
                        xModel.xMouldWt = xWS[xRow, 6].Value.ToString();
                        xModel.xSamplingDate = xWS[xRow, 7].Value.ToString();
                        xModel.xTestedBy = xWS[xRow, 8].Value.ToString();
                        xModel.xMouldVol = xWS[xRow, 9].Value.ToString();

                        CQPrint xCQP = new CQPrint();

                        // i and j are the left and top page coordinates, m tracks the current x
                        // position, n the current y position, and z the y where a vertical divider
                        // starts.
                        int i = 100;
                        int j = 100;
                        int m = i;
                        int n = j;
                        int z = j;


                        // The page frame is a rectangle from (100, 100) to (800, 1000).
                        xCQP.xAddLine(new CQLine(100, 100, 800, 100, 1));
                        xCQP.xAddLine(new CQLine(800, 100, 800, 1000, 1));
                        xCQP.xAddLine(new CQLine(800, 1000, 100, 1000, 1));
                        xCQP.xAddLine(new CQLine(100, 1000, 100, 100, 1));

                        z = n;
                        // The project name row sits at y 115. The n += 45 and n += 15 steps put
                        // rule lines at y 145 and 160, and the divider at x 250 joins y 100 to
                        // 160.
                        xCQP.xAddBody(new CQBody(m, n + 15, "Project name", 12));
                        xCQP.xAddBody(new CQBody(m += 150, n + 15, GVar.PTM.Prj.Name, 10));
                        xCQP.xAddLine(new CQLine(i, n += 45, 800, n, 1));
                        xCQP.xAddLine(new CQLine(i, n += 15, 800, n, 1));
                        xCQP.xAddLine(new CQLine(m, z, m, n, 1));

                        // Each later n += 20 moves down one heading row: client at y 160,
                        // authority engineer at 180, EPC contractor at 200. Each row gets a rule
                        // below it, and the divider at x 250 is redrawn from y 100 to that rule.
                        xCQP.xAddBody(new CQBody(i, n, "Client", 12));
                        xCQP.xAddBody(new CQBody(m, n, xLst1.xClient, 10));

                        xCQP.xAddLine(new CQLine(i, n += 20, 800, n, 1));
                        xCQP.xAddLine(new CQLine(m, z, m, n, 1));

                        xCQP.xAddBody(new CQBody(i, n, "Authority Engineer", 12));
                        xCQP.xAddBody(new CQBody(m, n, xLst1.xAuthorityEngineer, 10));
                        xCQP.xAddLine(new CQLine(i, n += 20, 800, n, 1));
                        xCQP.xAddLine(new CQLine(m, z, m, n, 1));

                        xCQP.xAddBody(new CQBody(i, n, "EPC - Contractor", 12));
                        xCQP.xAddBody(new CQBody(m, n, xLst1.xEPCContractor, 10));
                        xCQP.xAddLine(new CQLine(i, n += 20, 800, n, 1));
                        xCQP.xAddLine(new CQLine(m, z, m, n, 1));

                        // The n += 5 inside the call puts the title at y 225. Its rule is at 255,
                        // the standard line at 260, and the next rule at 290.
                        xCQP.xAddBody(new CQBody(i + 150, n += 5,
                            "MODIFIED PROCTOR'S COMPACTION TEST", 14));
                        xCQP.xAddLine(new CQLine(i, n += 30, 800, n, 1));
                        xCQP.xAddBody(new CQBody(i + 240, n += 5,
                          "[As per IS 2720 (Part - 8)] -1983-1983", 12));
                        xCQP.xAddLine(new CQLine(i, n += 30, 800, n, 1));

                        // The sample block starts at y 295, with labels at x 100 and 425 and
                        // values at x 250 and 600. The dividers at x 250, 425 and 600 run between
                        // y 295 and z + 260 = 360.
                        xCQP.xAddLine(new CQLine(i, n += 5, 800, n, 1));
                        xCQP.xAddBody(new CQBody(i, n, "Location", 10));
                        xCQP.xAddBody(new CQBody(m, n, xModel.xLocation, 10));
                        xCQP.xAddLine(new CQLine(m, z + 260, m, n, 1));
                        xCQP.xAddBody(new CQBody(m += 175, n, "Date of Sampling", 10));
                        xCQP.xAddLine(new CQLine(m, z + 260, m, n, 1));
                        xCQP.xAddBody(new CQBody(m += 175, n, xModel.xSamplingDate, 10));
                        xCQP.xAddLine(new CQLine(m, z + 260, m, n, 1));

                        xCQP.xAddLine(new CQLine(i, n += 20, 800, n, 1));

                        xCQP.xAddBody(new CQBody(i, n, "Source", 10));
                        // m = i + 150 resets x to 250 on each row, then m += 175 gives 425 for the
                        // label and 600 for the value, the same columns as the location row.
                        xCQP.xAddBody(new CQBody(m = i + 150, n, xModel.xSource, 10));
                        xCQP.xAddBody(new CQBody(m += 175, n, "Date of Testing", 10));
                        xCQP.xAddBody(new CQBody(m + 175, n, xModel.xTestingDate, 10));

                        xCQP.xAddLine(new CQLine(i, n += 20, 800, n, 1));
                        xCQP.xAddBody(new CQBody(i, n, "Type of Material", 10));
                        xCQP.xAddBody(new CQBody(m = i + 150, n, xModel.xMaterialType, 10));
                        xCQP.xAddBody(new CQBody(m += 175, n, "Tested by", 10));
                        xCQP.xAddBody(new CQBody(m + 175, n, xModel.xTestedBy, 10));

                        xCQP.xAddLine(new CQLine(i, n += 20, 800, n, 1));
                        xCQP.xAddBody(new CQBody(i, n, "Wt of Mould =W1", 10));
                        xCQP.xAddBody(new CQBody(m = i + 150, n, xModel.xMouldWt, 10));
                        xCQP.xAddBody(new CQBody(m += 175, n, "Vol of Mould (cc)", 10));
                        xCQP.xAddBody(new CQBody(m + 175, n, xModel.xMouldVol, 10));

                        xCQP.xAddLine(new CQLine(i, n += 20, 800, n, 1));
                        xCQP.xAddLine(new CQLine(i, n += 5, 800, n, 1));
                        // The table header sits at y 380, with Description at x 100, Unit at 390
                        // and Test No at 470. The numbers 1 to 6 at y 400 sit at x 470, 525, 580,
                        // 635, 690 and 745, 55 apart.
                        xCQP.xAddBody(new CQBody(i, n, "Description", 10));
                        xCQP.xAddBody(new CQBody(m = i + 290, n, "Unit", 10));
                        xCQP.xAddBody(new CQBody(m += 80, n, "Test No", 10));
                        xCQP.xAddLine(new CQLine(i + 370, n + 20, 800, n + 20, 1));
                        xCQP.xAddBody(new CQBody(m, n += 20, "1", 10));
                        xCQP.xAddBody(new CQBody(m += 55, n, "2", 10));
                        xCQP.xAddBody(new CQBody(m += 55, n, "3", 10));
                        xCQP.xAddBody(new CQBody(m += 55, n, "4", 10));
                        xCQP.xAddBody(new CQBody(m += 55, n, "5", 10));
                        xCQP.xAddBody(new CQBody(m += 55, n, "6", 10));
                        xCQP.xAddLine(new CQLine(i, n += 20, 800, n, 1));

                        // Detail rows come from cached mLstDetails, so a details download must
                        // have run for this ID.
                        List<LTMDDFinalDetail> xLst2 = xGetListDetailsByID(xID);

                        for (int k = 0; k < xLst2.Count; k++)
                        {
                            if (xLst2[k].xDescription.ToString() != null &&
                                xLst2[k].xUnit.ToString() != null &&
                                xLst2[k].xTestNo1.ToString() != null &&
                                xLst2[k].xTestNo2.ToString() != null &&
                                xLst2[k].xTestNo3.ToString() != null &&
                                xLst2[k].xTestNo4.ToString() != null &&
                                xLst2[k].xTestNo5.ToString() != null &&
                                xLst2[k].xTestNo6.ToString() != null
                                )
                            {
                                // Each detail row uses the same x positions as the table header
                                // and moves n down by 20. The first row sits at y 420, and twelve
                                // rows end at y 660.
                                xCQP.xAddBody(new CQBody(i, n, xLst2[k].xDescription.ToString(), 10));
                                xCQP.xAddBody(new CQBody(m = i + 290, n, xLst2[k].xUnit.ToString(), 10));
                                xCQP.xAddBody(new CQBody(m += 80, n, xLst2[k].xTestNo1.ToString(), 10));
                                xCQP.xAddBody(new CQBody(m += 55, n, xLst2[k].xTestNo2.ToString(), 10));
                                xCQP.xAddBody(new CQBody(m += 55, n, xLst2[k].xTestNo3.ToString(), 10));
                                xCQP.xAddBody(new CQBody(m += 55, n, xLst2[k].xTestNo4.ToString(), 10));
                                xCQP.xAddBody(new CQBody(m += 55, n, xLst2[k].xTestNo5.ToString(), 10));
                                xCQP.xAddBody(new CQBody(m += 55, n, xLst2[k].xTestNo6.ToString(), 10));

                                xCQP.xAddLine(new CQLine(i, n += 20, 800, n, 1));
                            }
                        }
                        // Column dividers run down to y 850. The ones at x 390 and 470 start at y
                        // 365; after z += 285 the ones from x 525 to 745 start at 385, below the
                        // Test No label. n is set to 850 inside the third call, so the footer
                        // starts there whatever the number of detail rows.
                        xCQP.xAddLine(new CQLine(m = i + 290, z + 265, m, 850, 1));
                        xCQP.xAddLine(new CQLine(m += 80, z + 265, m, 850, 1));
                        xCQP.xAddLine(new CQLine(m += 55, z += 285, m, n = 850, 1));
                        xCQP.xAddLine(new CQLine(m += 55, z, m, 850, 1));
                        xCQP.xAddLine(new CQLine(m += 55, z, m, 850, 1));
                        xCQP.xAddLine(new CQLine(m += 55, z, m, 850, 1));
                        xCQP.xAddLine(new CQLine(m += 55, z, m, 850, 1));

                        // Footer: Remark at y 850 with lines at 870 and 890, then the signature
                        // labels at 930 and 970.
                        xCQP.xAddBody(new CQBody(i, n, "Remark", 10));
                        xCQP.xAddLine(new CQLine(i + 50, n + 20, 800 - 10, n + 20, 1));
                        xCQP.xAddLine(new CQLine(i, n + 40, 800 - 10, n + 40, 1));

                        xCQP.xAddBody(new CQBody(i, n + 80, "Tested by", 10));
                        xCQP.xAddBody(new CQBody(i + 600, n + 80, "Witnessed by", 10));

                        xCQP.xAddBody(new CQBody(i, n + 120, "EPC's Representative", 10));
                        xCQP.xAddBody(new CQBody(i + 575, n + 120, "Authority Engineer", 10));

                        xCQP.xAddLine(new CQLine(i, n, 800, n, 1));
                        // One printout is sent for each sheet row whose column 0 equals xID.
                        xCQP.xPrint();
                    }
                }

            }
            catch
            {
            }
        }
    }
}
