/*
 * Keeps a shared cache of field density tests and their readings, and moves them between two SQL
 * Server tables, a DevExpress spreadsheet grid and a drawn report. The DownLoad methods clear and
 * refill the cache from the database. xPopWS draws the tests onto the first worksheet with each ID
 * in hidden column 0, and xPopWSDetails draws one test's readings. xSave, xUpDate and xSaveDetails
 * read grid rows back and write them as inserts, updates or delete-then-insert. Values go to SQL
 * as string parameters built by xParam and run by xExeNonQuery on the caller's connection.
 * xPopWSDetails and xPrint read readings only from the cache, so a details download must come
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
namespace DaldaDex
{
    #region  Class
    /// <summary>
    /// Every member is static, so all callers in the process share the two cached lists below. A
    /// download or AddRange made for one screen changes what the next xPopWS, UpLoadAll or xGetList
    /// call sees.
    /// </summary>
    public class LTFDTs
    {
        /// <summary>
        /// Cached test rows. DownLoadByDay, DownLoadAll and DownLoadByID clear and refill it,
        /// AddRange replaces or extends it, and xDelete removes from it. xPopWS, UpLoadAll and
        /// xGetList read it.
        /// </summary>
        static List<CQBClasses.LTFDT> mLstDay = new List<CQBClasses.LTFDT>();
        /// <summary>
        /// Cached readings for any number of tests, told apart by xFDTID. DownLoadDetails,
        /// DownLoadDetailsAll and AddRange fill it. UpLoadDetailAll and xGetListDetails read it,
        /// and xPopWSDetails and xPrint read it through xGetListDetailsByID.
        /// </summary>
        static List<CQBClasses.LTFDTDetail> mLstDetails = new List<CQBClasses.LTFDTDetail>();

        #region  Private Function
        static string xParam(List<SqlParameter> xParams, string xValue)
        {
            string xName = "@p" + xParams.Count.ToString();
            xParams.Add(new SqlParameter(xName, xValue ?? ""));
            return xName;
        }
        /// <summary>
        /// Runs one text command on the caller's connection with the given parameters and disposes
        /// the command. The connection is not opened here, so it must already be open. Any SQL
        /// error propagates to the caller, which decides whether to show it, swallow it or roll
        /// back.
        /// </summary>
        static void xExeNonQuery(SqlConnection DBConn, string sql, List<SqlParameter> xParams)
        {
            using (SqlCommand cmd = new SqlCommand(sql, DBConn))
            {
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddRange(xParams.ToArray());
                cmd.ExecuteNonQuery();
            }
        }
        #endregion

        #region  Public Function
        /// <summary>
        /// Inserts the list into dbo.PTM_LabFDT with multi-row INSERT statements of up to 100 rows.
        /// Each row takes 11 parameters, so one statement carries at most 1100, under SQL Server's
        /// limit of 2100. Returns true once every batch has run, including for an empty list, and
        /// false on the first exception. Batches sent before a failure are not undone here.
        /// </summary>
        public static bool UpLoadLst(SqlConnection DBConn, List<CQBClasses.LTFDT> xLst)
        {
            try
            {
                int xCount = 0, i = 0;
                do
                {
                    bool hasRecord = false;
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    List<SqlParameter> xParams = new List<SqlParameter>();
                    // Each pass of the outer loop fills one batch: i counts batches and j the slot
                    // within a batch, so the list index is i * 100 + j.
                    for (int j = 0; j < 100; j++)
                    {
                        // xCount is left at the last slot of the batch, and the do-while test
                        // reads it. With 250 rows, passes i = 0, 1 and 2 insert rows 0-99, 100-199
                        // and 200-249. The third pass ends with xCount = 299, which is not below
                        // 250, so the loop stops. With exactly 200 rows, a third pass finds
                        // nothing, sends no statement and ends at 299.
                        xCount = i * 100 + j;
                        if (xCount < xLst.Count)
                        {
                            sb.Append(",(" + xParam(xParams, xLst[xCount].xID)
                                + "," + xParam(xParams, xLst[xCount].xSource)
                                + "," + xParam(xParams, xLst[xCount].xLocation)
                                + "," + xParam(xParams, xLst[xCount].xLayer)
                                + "," + xParam(xParams, xLst[xCount].xMaxDensity)
                                + "," + xParam(xParams, xLst[xCount].xOptimumMoisture)
                                + "," + xParam(xParams, xLst[xCount].xRFINo)
                                + "," + xParam(xParams, xLst[xCount].xTestingDate)
                                + "," + xParam(xParams, xLst[xCount].xTestedBy)
                                + "," + xParam(xParams, xLst[xCount].xBD)
                                + "," + xParam(xParams, xLst[xCount].xSandWt)

                                + ")");
                            hasRecord = true;
                        }
                    }
                    i += 1;
                    // An empty batch sends nothing. This happens for an empty list and when the
                    // count is an exact multiple of 100.
                    if (hasRecord)
                    {
                        // Each row tuple was appended with a leading comma, so Substring(1) drops
                        // only the first one, leaving (@p0,...,@p10),(@p11,...).
                        string sql = "INSERT INTO dbo.PTM_LabFDT (xID,xSource,xLocation,xLayer,xMaxDensity,xOptimumMoisture,xRFINo,xTestingDate,xTestedBy,xBD,xSandWt) VALUES" + sb.ToString().Substring(1);

                        xExeNonQuery(DBConn, sql, xParams);
                    }
                }
                while (xCount < xLst.Count);
                return true;
            }
            catch
            {
                // Any failure, from a null list to a SQL error, is reported only as false, and the
                // exception itself is dropped.
                return false;
            }
        }
        /// <summary>
        /// Replaces the whole table with the cached mLstDay, one INSERT per row. Each row keeps its
        /// cached xID, so readings stay linked to their test. Any exception is shown to the user, and
        /// the DELETE and the inserts are rolled back, so the table is left as it was.
        /// </summary>
        public static void UpLoadAll(SqlConnection DBConn)
        {
            try
            {
                // The transaction is opened as plain T-SQL on the connection rather than through a
                // SqlTransaction object, so the COMMIT or ROLLBACK sent the same way below ends
                // it.
                xExeNonQuery(DBConn, "BEGIN TRANSACTION", new List<SqlParameter>());
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_LabFDT", false);

                // Rows are inserted one statement each, in cache order. An empty cache inserts
                // nothing after the DELETE.
                foreach (CQBClasses.LTFDT item in mLstDay)
                {
                    List<SqlParameter> xParams = new List<SqlParameter>();
                    // Builds the 11 placeholders @p0 to @p10, which must follow the column order
                    // of the INSERT below.
                    string xSql = "" + xParam(xParams, item.xID) + "," + xParam(xParams, item.xSource) + "," + xParam(xParams, item.xLocation) + "," + xParam(xParams, item.xLayer) + "," + xParam(xParams, item.xMaxDensity) + "," + xParam(xParams, item.xOptimumMoisture) + "," + xParam(xParams, item.xRFINo) + "," + xParam(xParams, item.xTestingDate) + "," + xParam(xParams, item.xTestedBy) + "," + xParam(xParams, item.xBD) + "," + xParam(xParams, item.xSandWt);

                    string sql = "INSERT INTO dbo.PTM_LabFDT (xID,xSource,xLocation,xLayer,xMaxDensity,xOptimumMoisture,xRFINo,xTestingDate,xTestedBy,xBD,xSandWt) VALUES (" + xSql + ")";

                    xExeNonQuery(DBConn, sql, xParams);

                }
                xExeNonQuery(DBConn, "COMMIT TRANSACTION", new List<SqlParameter>());
            }
            catch (Exception x)
            {
                // The rollback is guarded on its own because it can fail when no transaction is
                // open, for instance when BEGIN TRANSACTION was the step that threw. The original
                // message is shown either way.
                try { xExeNonQuery(DBConn, "ROLLBACK TRANSACTION", new List<SqlParameter>()); } catch { }
                System.Windows.Forms.MessageBox.Show(x.Message);
            }
        }
        /// <summary>
        /// Uses the same batching as UpLoadLst for dbo.PTM_LabFDTDetail, with 8 parameters per row,
        /// so a full batch of 100 rows carries 800. The five readings are doubles sent as their
        /// ToString text, which follows the current culture's number format.
        /// </summary>
        public static bool UpLoadDetails(SqlConnection DBConn, List<CQBClasses.LTFDTDetail> xLst)
        {
            try
            {
                int xCount = 0, i = 0;
                do
                {
                    bool hasRecord = false;
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    List<SqlParameter> xParams = new List<SqlParameter>();
                    for (int j = 0; j < 100; j++)
                    {
                        // Worked example: 150 readings give one batch of rows 0-99 and then a
                        // batch of rows 100-149, ending with xCount = 199.
                        xCount = i * 100 + j;
                        if (xCount < xLst.Count)
                        {
                            sb.Append(",(" + xParam(xParams, xLst[xCount].xFDTID)
                                + "," + xParam(xParams, xLst[xCount].xTestNos)
                                + "," + xParam(xParams, xLst[xCount].xUnit)
                                + "," + xParam(xParams, xLst[xCount].xTestNo1.ToString())
                                + "," + xParam(xParams, xLst[xCount].xTestNo2.ToString())
                                + "," + xParam(xParams, xLst[xCount].xTestNo3.ToString())
                                + "," + xParam(xParams, xLst[xCount].xTestNo4.ToString())
                                + "," + xParam(xParams, xLst[xCount].xTestNo5.ToString())
                                + ")");
                            hasRecord = true;
                        }
                    }
                    i += 1;
                    if (hasRecord)
                    {
                        string sql = "INSERT INTO dbo.PTM_LabFDTDetail (xFDTID,xTestNos,xUnit,xTestNo1,xTestNo2, xTestNo3,xTestNo4,xTestNo5) VALUES" + sb.ToString().Substring(1);

                        xExeNonQuery(DBConn, sql, xParams);
                    }
                }
                while (xCount < xLst.Count);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces the whole detail table with the cached mLstDetails. Failures are shown to the
        /// user and rolled back, as in UpLoadAll.
        /// </summary>
        public static void UpLoadDetailAll(SqlConnection DBConn)
        {
            try
            {
                xExeNonQuery(DBConn, "BEGIN TRANSACTION", new List<SqlParameter>());
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_LabFDTDetail", false);

                foreach (CQBClasses.LTFDTDetail item in mLstDetails)
                {
                    List<SqlParameter> xParams = new List<SqlParameter>();
                    // Eight placeholders per reading, in the order of the column list in the
                    // INSERT below.
                    string xSql = "" + xParam(xParams, item.xFDTID) + "," + xParam(xParams, item.xTestNos) + "," + xParam(xParams, item.xUnit) + "," + xParam(xParams, item.xTestNo1.ToString()) + "," + xParam(xParams, item.xTestNo2.ToString()) + "," + xParam(xParams, item.xTestNo3.ToString()) + "," + xParam(xParams, item.xTestNo4.ToString()) + "," + xParam(xParams, item.xTestNo5.ToString());

                    string sql = "INSERT INTO dbo.PTM_LabFDTDetail (xFDTID,xTestNos,xUnit,xTestNo1,xTestNo2, xTestNo3,xTestNo4,xTestNo5) VALUES (" + xSql + ")";

                    xExeNonQuery(DBConn, sql, xParams);

                }
                xExeNonQuery(DBConn, "COMMIT TRANSACTION", new List<SqlParameter>());
            }
            catch (Exception x)
            {
                try { xExeNonQuery(DBConn, "ROLLBACK TRANSACTION", new List<SqlParameter>()); } catch { }
                System.Windows.Forms.MessageBox.Show(x.Message);
            }
        }
        /// <summary>
        /// Loads into mLstDay only the tests whose stored xTestingDate text equals xDate exactly.
        /// xSave writes that column as yyyyMMdd, so the argument must use the same form to match
        /// rows saved there. Values are kept untrimmed, unlike in DownLoadAll.
        /// </summary>
        public static void DownLoadByDay(SqlConnection DBConn, string xDate)
        {
            try
            {
                // The cache is cleared before the query, so a failed query leaves it empty or
                // holding only the rows read before the error. Errors are swallowed below and do
                // not reach the caller.
                mLstDay.Clear();
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_LabFDT WHERE xTestingDate = @xDate", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@xDate", xDate ?? "");
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        CQBClasses.LTFDT item = new CQBClasses.LTFDT();
                        // A NULL column yields DBNull, whose ToString is an empty string, so every
                        // field ends up as non-null text.
                        item.xID = rdr["xID"].ToString();
                        item.xSource = rdr["xSource"].ToString();
                        item.xLocation = rdr["xLocation"].ToString();
                        item.xLayer = rdr["xLayer"].ToString();
                        item.xMaxDensity = rdr["xMaxDensity"].ToString();
                        item.xOptimumMoisture = rdr["xOptimumMoisture"].ToString();
                        item.xRFINo = rdr["xRFINo"].ToString();
                        item.xTestingDate = rdr["xTestingDate"].ToString();
                        item.xTestedBy = rdr["xTestedBy"].ToString();
                        item.xBD = rdr["xBD"].ToString();
                        item.xSandWt = rdr["xSandWt"].ToString();
                        mLstDay.Add(item);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Loads every test into mLstDay and trims each field, so values padded with spaces in the
        /// database arrive without them. The ByDay and ByID loaders keep the raw text.
        /// </summary>
        public static void DownLoadAll(SqlConnection DBConn)
        {
            try
            {
                mLstDay.Clear();
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_LabFDT", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        CQBClasses.LTFDT item = new CQBClasses.LTFDT();
                        item.xID = rdr["xID"].ToString().Trim();
                        item.xSource = rdr["xSource"].ToString().Trim();
                        item.xLocation = rdr["xLocation"].ToString().Trim();
                        item.xLayer = rdr["xLayer"].ToString().Trim();
                        item.xMaxDensity = rdr["xMaxDensity"].ToString().Trim();
                        item.xOptimumMoisture = rdr["xOptimumMoisture"].ToString().Trim();
                        item.xRFINo = rdr["xRFINo"].ToString().Trim();
                        item.xTestingDate = rdr["xTestingDate"].ToString().Trim();
                        item.xTestedBy = rdr["xTestedBy"].ToString().Trim();
                        item.xBD = rdr["xBD"].ToString().Trim();
                        item.xSandWt = rdr["xSandWt"].ToString().Trim();
                        mLstDay.Add(item);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Loads the test or tests whose xID equals the argument into mLstDay, replacing whatever
        /// the cache held. An unknown ID leaves the cache empty.
        /// </summary>
        public static void DownLoadByID(SqlConnection DBConn, string xID)
        {
            try
            {
                mLstDay.Clear();
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_LabFDT WHERE xID = @xID", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@xID", xID ?? "");
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        CQBClasses.LTFDT item = new CQBClasses.LTFDT();
                        item.xID = rdr["xID"].ToString();
                        item.xSource = rdr["xSource"].ToString();
                        item.xLocation = rdr["xLocation"].ToString();
                        item.xLayer = rdr["xLayer"].ToString();
                        item.xMaxDensity = rdr["xMaxDensity"].ToString();
                        item.xOptimumMoisture = rdr["xOptimumMoisture"].ToString();
                        item.xRFINo = rdr["xRFINo"].ToString();
                        item.xTestingDate = rdr["xTestingDate"].ToString();
                        item.xTestedBy = rdr["xTestedBy"].ToString();
                        item.xBD = rdr["xBD"].ToString();
                        item.xSandWt = rdr["xSandWt"].ToString();
                        mLstDay.Add(item);
                    }
                }
            }
            catch
            {
            }
        }
        public static void DownLoadDetails(SqlConnection DBConn, string xFDTID)
        {
            try
            {
                mLstDetails.Clear();

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_LabFDTDetail WHERE xFDTID = @xFDTID", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@xFDTID", xFDTID ?? "");
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        CQBClasses.LTFDTDetail item = new CQBClasses.LTFDTDetail();

                        item.xFDTID = rdr["xFDTID"].ToString();
                        item.xTestNos = rdr["xTestNos"].ToString(); ;
                        item.xUnit = rdr["xUnit"].ToString();
                        // The readings go through text before conversion, so they are parsed with
                        // the current culture, the culture that UpLoadDetails also uses when
                        // formatting them.
                        item.xTestNo1 = Convert.ToDouble(rdr["xTestNo1"].ToString());
                        item.xTestNo2 = Convert.ToDouble(rdr["xTestNo2"].ToString());
                        item.xTestNo3 = Convert.ToDouble(rdr["xTestNo3"].ToString());
                        item.xTestNo4 = Convert.ToDouble(rdr["xTestNo4"].ToString());
                        item.xTestNo5 = Convert.ToDouble(rdr["xTestNo5"].ToString());
                        mLstDetails.Add(item);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Loads all readings of all tests and trims the three text fields. Numbers are converted
        /// as in DownLoadDetails, with the same stop-on-error behaviour.
        /// </summary>
        public static void DownLoadDetailsAll(SqlConnection DBConn)
        {
            try
            {
                mLstDetails.Clear();

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_LabFDTDetail", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        CQBClasses.LTFDTDetail item = new CQBClasses.LTFDTDetail();

                        item.xFDTID = rdr["xFDTID"].ToString().Trim(); ;
                        item.xTestNos = rdr["xTestNos"].ToString().Trim(); ;
                        item.xUnit = rdr["xUnit"].ToString().Trim();
                        item.xTestNo1 = Convert.ToDouble(rdr["xTestNo1"].ToString());
                        item.xTestNo2 = Convert.ToDouble(rdr["xTestNo2"].ToString());
                        item.xTestNo3 = Convert.ToDouble(rdr["xTestNo3"].ToString());
                        item.xTestNo4 = Convert.ToDouble(rdr["xTestNo4"].ToString());
                        item.xTestNo5 = Convert.ToDouble(rdr["xTestNo5"].ToString());
                        mLstDetails.Add(item);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Puts test rows into the cache without touching the database: xClear true replaces the
        /// cache and false appends. Duplicate IDs are not checked, so appending rows already cached
        /// lists them twice in xPopWS, and UpLoadAll then tries to insert them twice.
        /// </summary>
        public static void AddRange(List<CQBClasses.LTFDT> xLst, bool xClear)
        {
            if (xClear) mLstDay.Clear();

            mLstDay.AddRange(xLst);
        }
        /// <summary>
        /// Applies the same replace-or-append rule to the readings cache.
        /// </summary>
        public static void AddRange(List<CQBClasses.LTFDTDetail> xLst, bool xClear)
        {
            if (xClear)
                mLstDetails.Clear();

            mLstDetails.AddRange(xLst);
        }
        /// <summary>
        /// Inserts only rows that are new on the active sheet. The header row is skipped, and a row
        /// counts as new when its hidden column 0 does not hold an ID of at least 18 characters. Rows with such
        /// an ID are left alone here; xUpDate handles edits to them.
        /// </summary>
        public static void xSave(IWorkbook xWB, SqlConnection DBConn)
        {
            try
            {
                // Reads from the active worksheet, while xPopWS fills Worksheets[0]. The two are
                // the same sheet only while the first sheet is active.
                Worksheet ws = xWB.Worksheets.ActiveWorksheet;
                CellRange range = ws.GetUsedRange();

                List<CQBClasses.LTFDT> xLst = new List<CQBClasses.LTFDT>();
                CQBClasses.LTFDT item = new CQBClasses.LTFDT();

                // Starting one row below the top of the used range skips the header that xPopWS
                // writes in row 0.
                for (int row = range.TopRowIndex + 1; row <= range.BottomRowIndex; row++)
                {

                    // IDs made below are at least 18 characters long, which is how a saved row is
                    // told apart from a new one.
                    if (ws[row, 0].Value == null || ws[row, 0].Value.ToString().Length < 18)
                    {
                        item = new CQBClasses.LTFDT();
                        // The two-digit row number becomes part of the format string. Digits are
                        // not DateTime format specifiers, so they come out as literal text. Row 5
                        // therefore yields 16 date and time characters followed by "05", 18 in
                        // all. Rows numbered 100 or more give 19 characters, which the check
                        // above also treats as saved. "hh" is the 12-hour clock.
                        item.xID = DateTime.Now.ToString("yyMMddhhmmssffff" + row.ToString("00"));
                        if (ws[row, 1].Value == null || ws[row, 1].Value == "")
                        {
                            return;
                        }
                        if (ws[row, 2].Value == null || ws[row, 2].Value == "")
                        {
                            return;
                        }
                        if (ws[row, 3].Value == null || ws[row, 3].Value == "")
                        {
                            return;
                        }
                        if (ws[row, 4].Value == null || ws[row, 4].Value == "")
                        {
                            return;
                        }
                        if (ws[row, 5].Value == null || ws[row, 5].Value == "")
                        {
                            return;
                        }
                        if (ws[row, 6].Value == null || ws[row, 6].Value == "")
                        {
                            return;
                        }
                        if (ws[row, 7].Value == null || ws[row, 7].Value == "")
                        {
                            return;
                        }
                        if (ws[row, 8].Value == null || ws[row, 8].Value == "")
                        {
                            return;
                        }
                        if (ws[row, 9].Value == null || ws[row, 9].Value == "")
                        {
                            return;
                        }
                        if (ws[row, 10].Value == null || ws[row, 10].Value == "")
                        {
                            return;
                        }

                        item.xSource = (ws[row, 1].Value).ToString();
                        // Column 2 must hold a real date value here. The cast throws for text or
                        // numbers, and the catch below shows the exception with nothing inserted.
                        // The date is stored as eight digits, year first.
                        item.xTestingDate = ((DateTime)ws[row, 2].Value.ToObject()).ToString("yyyyMMdd");
                        item.xLocation = (ws[row, 3].Value).ToString();
                        item.xLayer = (ws[row, 4].Value).ToString();
                        item.xMaxDensity = (ws[row, 5].Value).ToString();
                        item.xOptimumMoisture = (ws[row, 6].Value).ToString();
                        item.xRFINo = (ws[row, 7].Value).ToString();
                        item.xTestedBy = (ws[row, 8].Value).ToString();
                        item.xBD = (ws[row, 9].Value).ToString();
                        item.xSandWt = (ws[row, 10].Value).ToString();
                        xLst.Add(item);
                    }
                }
                // A failed insert is reported to the user.
                if (!LTFDTs.UpLoadLst(DBConn, xLst))
                {
                    System.Windows.Forms.MessageBox.Show("The tests could not be saved.");
                }
            }
            catch (Exception x)
            {
                System.Windows.Forms.MessageBox.Show(x.Message);
            }

        }
        /// <summary>
        /// Replaces all readings of test xID with the rows of the active detail sheet. Existing
        /// readings are deleted first, then every row below the header is inserted with xFDTID set
        /// to xID. The ID comes from the argument, not from the sheet's hidden column 0, which
        /// xPopWSDetails leaves blank.
        /// </summary>
        public static bool xSaveDetails(IWorkbook xWBDetail, string xID, SqlConnection DBConn)
        {
            try
            {
                Worksheet ws = xWBDetail.Worksheets.ActiveWorksheet;
                CellRange range = ws.GetUsedRange();

                List<CQBClasses.LTFDTDetail> xLst = new List<CQBClasses.LTFDTDetail>();
                CQBClasses.LTFDTDetail item;

                // The delete runs before the new rows are read or inserted, and it is not undone
                // if a later step fails. A failure after this point therefore leaves the test with
                // some or none of its readings.
                LTFDTs.DeleteDetails(DBConn, xID);

                // Every row of the used range below the header is taken, with no blank check. The
                // text cells go through ToString and the five reading cells through NumericValue.
                for (int row = range.TopRowIndex + 1; row <= range.BottomRowIndex; row++)
                {
                    item = new CQBClasses.LTFDTDetail();
                    item.xFDTID = xID;
                    item.xTestNos = (ws[row, 1].Value).ToString();
                    item.xUnit = (ws[row, 2].Value).ToString();
                    item.xTestNo1 = ws[row, 3].Value.NumericValue;
                    item.xTestNo2 = ws[row, 4].Value.NumericValue;
                    item.xTestNo3 = ws[row, 5].Value.NumericValue;
                    item.xTestNo4 = ws[row, 6].Value.NumericValue;
                    item.xTestNo5 = ws[row, 7].Value.NumericValue;
                    xLst.Add(item);
                }

                if (!LTFDTs.UpLoadDetails(DBConn, xLst))
                {
                    System.Windows.Forms.MessageBox.Show("The readings could not be saved.");
                    return false;
                }
            }
            catch (Exception x)
            {
                System.Windows.Forms.MessageBox.Show(x.Message);
            }
            // Returns true unless the insert reports a failure, even after an exception has been shown.
            return true;
        }
        /// <summary>
        /// Deletes the test row with this xID. No match deletes nothing, and any error is swallowed
        /// without a message. The test's readings are removed separately by DeleteDetails.
        /// </summary>
        public static void Delete(SqlConnection DBConn, string xID)
        {
            try
            {
                List<SqlParameter> xParams = new List<SqlParameter>();
                string sql = "DELETE FROM dbo.PTM_LabFDT WHERE xID =" + xParam(xParams, xID);

                xExeNonQuery(DBConn, sql, xParams);


            }
            catch
            {
            }
        }
        /// <summary>
        /// Deletes every reading whose xFDTID equals the given test ID. Errors are swallowed.
        /// </summary>
        public static void DeleteDetails(SqlConnection DBConn, string xID)
        {
            try
            {
                List<SqlParameter> xParams = new List<SqlParameter>();
                string sql = "DELETE FROM dbo.PTM_LabFDTDetail WHERE xFDTID =" + xParam(xParams, xID);

                xExeNonQuery(DBConn, sql, xParams);

            }
            catch
            {
            }
        }
        /// <summary>
        /// Writes the grid row whose hidden ID equals xID back to the database. A row with a blank
        /// required cell is skipped, and the loop moves on to the next row.
        /// </summary>
        public static void xUpDate(IWorkbook xWB, SqlConnection DBConn, string xID)
        {
            try
            {
                // One item is reused for every matching row. All ten fields are overwritten before
                // each UPDATE, so no value carries over from an earlier row.
                CQBClasses.LTFDT item = new CQBClasses.LTFDT();
                Worksheet ws = xWB.Worksheets.ActiveWorksheet;
                CellRange range = ws.GetUsedRange();
                // Column 0 is the hidden ID column written by xPopWS, and its cells are matched
                // against xID below.
                Column column1 = ws.Columns[0];

                for (int row = range.TopRowIndex + 1; row <= range.BottomRowIndex; row++)
                {
                    if (ws[row, 1].Value == null || ws[row, 1].Value == "")
                    {
                        continue;
                    }
                    if (ws[row, 2].Value == null || ws[row, 2].Value == "")
                    {
                        continue;
                    }
                    if (ws[row, 3].Value == null || ws[row, 3].Value == "")
                    {
                        continue;
                    }
                    if (ws[row, 4].Value == null || ws[row, 4].Value == "")
                    {
                        continue;
                    }
                    if (ws[row, 5].Value == null || ws[row, 5].Value == "")
                    {
                        continue;
                    }
                    if (ws[row, 6].Value == null || ws[row, 6].Value == "")
                    {
                        continue;
                    }
                    if (ws[row, 7].Value == null || ws[row, 7].Value == "")
                    {
                        continue;
                    }
                    if (ws[row, 8].Value == null || ws[row, 8].Value == "")
                    {
                        continue;
                    }
                    if (ws[row, 9].Value == null || ws[row, 9].Value == "")
                    {
                        continue;
                    }
                    if (ws[row, 10].Value == null || ws[row, 10].Value == "")
                    {
                        continue;
                    }


                    // Only a row whose hidden ID equals xID exactly is written. If several rows
                    // hold that ID, each runs its own UPDATE against the same database row, and
                    // the last one's values remain.
                    if (column1[row].Value.ToString() == xID)
                    {
                        item.xSource = ws[row, 1].Value.ToString();
                        // The testing date is written as yyyyMMdd text, the form xSave stores.
                        item.xTestingDate = ws[row, 2].Value.IsDateTime ? ws[row, 2].Value.DateTimeValue.ToString("yyyyMMdd") : ws[row, 2].Value.ToString();
                        item.xLocation = ws[row, 3].Value.ToString(); ;
                        item.xLayer = ws[row, 4].Value.ToString();
                        item.xMaxDensity = ws[row, 5].Value.ToString();
                        item.xOptimumMoisture = ws[row, 6].Value.ToString();
                        item.xRFINo = ws[row, 7].Value.ToString();
                        item.xTestedBy = ws[row, 8].Value.ToString();
                        item.xBD = ws[row, 9].Value.ToString();
                        item.xSandWt = ws[row, 10].Value.ToString();

                        List<SqlParameter> xParams = new List<SqlParameter>();
                        // Updates the ten data columns and leaves xID unchanged, so the test's
                        // readings in dbo.PTM_LabFDTDetail stay linked. The placeholders are @p0
                        // to @p9 for the values and @p10 for the ID in the WHERE clause.
                        xExeNonQuery(DBConn, "UPDATE dbo.PTM_LabFDT " +
                         " SET xSource = " + xParam(xParams, item.xSource) +
                         ",xLocation = " + xParam(xParams, item.xLocation) +
                         ",xTestingDate = " + xParam(xParams, item.xTestingDate) +
                                 ",xLayer = " + xParam(xParams, item.xLayer) +
                                 ",xMaxDensity = " + xParam(xParams, item.xMaxDensity) +
                                 ",xOptimumMoisture = " + xParam(xParams, item.xOptimumMoisture) +
                                                                 ",xRFINo = " + xParam(xParams, item.xRFINo) +
                                                                                                ",xTestedBy = " + xParam(xParams, item.xTestedBy) +
                                                                                                               ",xBD = " + xParam(xParams, item.xBD) +
                                                                                                                              ",xSandWt = " + xParam(xParams, item.xSandWt) +
                                                                                                                                             " WHERE xID=" + xParam(xParams, xID) + " ;", xParams);

                    }
                }
            }
            catch (Exception x)
            {
                System.Windows.Forms.MessageBox.Show(x.Message);
            }
        }
        /// <summary>
        /// Removes the test and then its readings, and takes the test out of the cached mLstDay.
        /// The grid is redrawn from mLstDay, which is not reloaded here.
        /// </summary>
        public static void xDelete(SqlConnection DBConn, IWorkbook xWB, string xID)
        {
            try
            {
                // The test is removed before its readings. Both calls swallow their own errors, so
                // a failure in the first does not stop the second.
                LTFDTs.Delete(DBConn, xID);
                LTFDTs.DeleteDetails(DBConn, xID);
                mLstDay.RemoveAll(p => p.xID == xID);
                // xPopWS redraws Worksheets[0] from the cache, which no longer holds this test.
                LTFDTs.xPopWS(xWB);
            }
            catch { }
        }
        /// <summary>
        /// Redraws the first worksheet from mLstDay: a bold header in row 0, then one row per
        /// cached test from row 1. The ID goes in hidden column 0 and the ten fields in columns 1
        /// to 10, the positions xSave, xUpDate and xPrint read back.
        /// </summary>
        public static void xPopWS(IWorkbook xWB)
        {
            try
            {
                // BeginUpdate here and EndUpdate in the finally block stay paired, so an exception
                // while drawing does not leave the workbook in update mode.
                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets[0];
                // Clearing the used range removes the old rows, so rows from a longer earlier list
                // do not linger below the new data.
                xWS.Clear(xWS.GetUsedRange());

                int row = 0;
                CellRange xRng = xWS.Rows[0];

                xWS.Rows[0].Font.Bold = true;

                xWS.FreezeRows(0);

                xRng[0].Value = "ID";
                xRng[1].Value = "Source";
                xRng[2].Value = "Testing Date";
                xRng[3].Value = "Location";
                xRng[4].Value = "Layer";
                xRng[5].Value = "Max Density";
                xRng[6].Value = "Optimum Moisture";
                xRng[7].Value = "RFI No";
                xRng[8].Value = "Tested By";
                xRng[9].Value = "Bulk Density of Sand";
                xRng[10].Value = "Sand Weight";

                xWS.Rows[row].Borders.SetAllBorders(System.Drawing.Color.LightGray, BorderLineStyle.Thin);

                xRng[1].ColumnWidth = 300;
                xRng[2].ColumnWidth = 400;
                xRng[3].ColumnWidth = 300;
                xRng[4].ColumnWidth = 300;
                xRng[5].ColumnWidth = 400;
                xRng[6].ColumnWidth = 400;
                xRng[8].ColumnWidth = 400;
                xRng[9].ColumnWidth = 500;
                xRng[10].ColumnWidth = 400;

                xWS.Columns[0].Visible = false;

                for (int i = 0; i < mLstDay.Count; i++)
                {
                    row = row + 1;
                    xRng = xWS.Rows[row];

                    // Cache index i lands on sheet row i + 1, leaving row 0 for the header.
                    xRng[0].Value = mLstDay[i].xID;
                    xRng[1].Value = mLstDay[i].xSource;
                    // The testing date is written as the stored text, not as a date value. xUpDate
                    // writes such text back unchanged unless the cell now holds a date.
                    xRng[2].Value = mLstDay[i].xTestingDate;
                    xRng[3].Value = mLstDay[i].xLocation;
                    xRng[4].Value = mLstDay[i].xLayer;
                    xRng[5].Value = mLstDay[i].xMaxDensity;
                    xRng[6].Value = mLstDay[i].xOptimumMoisture;
                    xRng[7].Value = mLstDay[i].xRFINo;
                    xRng[8].Value = mLstDay[i].xTestedBy;
                    xRng[9].Value = mLstDay[i].xBD;
                    xRng[10].Value = mLstDay[i].xSandWt;

                    xWS.Rows[row].Fill.BackgroundColor = System.Drawing.Color.LightCyan;
                    xWS.Rows[row].Borders.SetAllBorders(System.Drawing.Color.LightGray, BorderLineStyle.Thin);

                }
                row = row + 1;
                CellRange column = xWS.Columns[2];
                // Column 2 gets a date editor in place, so a date the user picks is a real date
                // value, which xSave requires and xUpDate reformats to yyyyMMdd.
                xWS.CustomCellInplaceEditors.Add(column, CustomCellInplaceEditorType.DateEdit);



            }
            catch (Exception x)
            {
                System.Windows.Forms.MessageBox.Show(x.Message);
            }
            finally
            {
                xWB.EndUpdate();
            }





        }
        /// <summary>
        /// Redraws the first worksheet with the cached readings of test xID. They come from
        /// mLstDetails rather than the database, so DownLoadDetails or DownLoadDetailsAll must run
        /// first for current data.
        /// </summary>
        public static void xPopWSDetails(IWorkbook xWB, string xID)
        {
            try
            {
                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets[0];
                xWS.Clear(xWS.GetUsedRange());

                int row = 0;
                CellRange xRng = xWS.Rows[0];

                xWS.Rows[0].Font.Bold = true;

                xWS.FreezeRows(0);

                xRng[0].Value = "FDTID";
                xRng[1].Value = "Test Nos.";
                xRng[2].Value = "Unit";
                xRng[3].Value = "Test No 1";
                xRng[4].Value = "Test No 2";
                xRng[5].Value = "Test No 3";
                xRng[6].Value = "Test No 4";
                xRng[7].Value = "Test No 5";


                // Column 0 is hidden and left blank on data rows. xSaveDetails takes the test ID
                // from its argument instead.
                xWS.Columns[0].Visible = false;


                xWS.Rows[0].Font.Bold = true;

                xWS.FreezeRows(0);

                xWS.Rows[row].Borders.SetAllBorders(System.Drawing.Color.LightGray, BorderLineStyle.Thin);

                xWS.Columns[1].Width = 300;
                xWS.Columns[3].Width = 300;
                xWS.Columns[4].Width = 400;
                xWS.Columns[5].Width = 400;
                xWS.Columns[6].Width = 400;
                xWS.Columns[7].Width = 400;

                List<CQBClasses.LTFDTDetail> xList = LTFDTs.xGetListDetailsByID(xID);
                for (int i = 0; i < xList.Count; i++)
                {
                    row = row + 1;
                    xRng = xWS.Rows[row];

                    xRng[1].Value = xList[i].xTestNos;
                    xRng[2].Value = xList[i].xUnit;
                    // Readings are written as numbers, so xSaveDetails can read them back through
                    // NumericValue.
                    xRng[3].Value = xList[i].xTestNo1;
                    xRng[4].Value = xList[i].xTestNo2;
                    xRng[5].Value = xList[i].xTestNo3;
                    xRng[6].Value = xList[i].xTestNo4;
                    xRng[7].Value = xList[i].xTestNo5;
                }
            }
            catch (Exception x)
            {
                System.Windows.Forms.MessageBox.Show(x.Message);
            }
            finally
            {
                xWB.EndUpdate();
            }






        }
        /// <summary>
        /// Returns a new list holding the cached tests, so a caller adding or removing entries does
        /// not change mLstDay itself.
        /// </summary>
        public static List<CQBClasses.LTFDT> xGetList()
        {
            try
            {
                return mLstDay.ToList();
            }
            catch
            {
                return new List<CQBClasses.LTFDT>();
            }
        }
        /// <summary>
        /// Uses the same copy semantics for the readings cache.
        /// </summary>
        public static List<CQBClasses.LTFDTDetail> xGetListDetails()
        {
            try
            {
                return mLstDetails.ToList();
            }
            catch
            {
                return new List<CQBClasses.LTFDTDetail>();
            }
        }
        /// <summary>
        /// Matches xFDTID with ordinal, case-sensitive string equality. FindAll already returns a
        /// new list, and ToList copies it once more.
        /// </summary>
        public static List<CQBClasses.LTFDTDetail> xGetListDetailsByID(string xID)
        {

            return mLstDetails.FindAll(p => p.xFDTID == xID).ToList(); ;

        }
        /// <summary>
        /// Builds a layout of lines and text for each active-sheet row whose hidden ID equals xID,
        /// then calls print.xPrint. Test fields come from the sheet and readings from the cache.
        /// Coordinates lie inside a frame from (100,100) to (800,1000), and x1temp and y1temp track
        /// the current column and line positions. Any error ends the method silently.
        /// </summary>
        public static void xPrint(SqlConnection DBConn, IWorkbook xWB, string xID)
        {
            try
            {
                CQBClasses.LTFDT item = new CQBClasses.LTFDT();
                Worksheet ws = xWB.Worksheets.ActiveWorksheet;
                CellRange range = ws.GetUsedRange();

                // The client data is fetched once before the loop and shared by all matching rows.
                CQBClasses.LTClientDetail client = LTClientDetails.DownLoad(DBConn);

                for (int row = range.TopRowIndex + 1; row <= range.BottomRowIndex; row++)
                {
                    if ((ws[row, 0].Value).ToString() == xID)
                    {
                        item.xSource = (ws[row, 1].Value).ToString();
                        // The date is taken as the cell's text, so a value drawn by xPopWS prints
                        // as the stored text.
                        item.xTestingDate = (ws[row, 2].Value).ToString(); ;
                        item.xLocation = (ws[row, 3].Value).ToString();
                        item.xLayer = (ws[row, 4].Value).ToString();
                        item.xMaxDensity = (ws[row, 5].Value).ToString();
                        item.xOptimumMoisture = (ws[row, 6].Value).ToString();
                        item.xRFINo = (ws[row, 7].Value).ToString();
                        item.xTestedBy = (ws[row, 8].Value).ToString();
                        item.xBD = (ws[row, 9].Value).ToString();
                        item.xSandWt = (ws[row, 10].Value).ToString();
                        CQPrint print = new CQPrint();
                        // The four lines below draw the outer frame. y2temp keeps the top edge, y
                        // = 100, as the start of the header's vertical dividers.
                        int x1 = 100, y1 = 100, x2 = 800, y2 = 1000;
                        int x1temp, y1temp, y2temp;
                        x1temp = x1; y1temp = y1; y2temp = y1;
                        print.xAddLine(new CQLine(x1, y1, x2, y1, 1));
                        print.xAddLine(new CQLine(x2, y1, x2, y2, 1));
                        print.xAddLine(new CQLine(x2, y2, x1, y2, 1));
                        print.xAddLine(new CQLine(x1, y2, x1, y1, 1));
                        y2temp = y1temp;
                        print.xAddBody(new CQBody(x1temp, y1temp + 15, "Project name", 12));

                        // The label column is 150 wide, so header values start at x = 250. x1temp
                        // stays at 250 for the divider lines of the header rows.
                        print.xAddBody(new CQBody(x1temp = x1temp + 150, y1temp + 15, CQBClasses.GVar.PTM.Prj.Name, 10));
                        // The Project row spans y 100-145, followed by a 15-unit band to 160.
                        // Client, Authority Engineer and EPC - Contractor follow in 20-unit steps,
                        // ending at y = 220.
                        print.xAddLine(new CQLine(x1, y1temp = y1temp + 45, x2, y1temp, 1));
                        print.xAddLine(new CQLine(x1, y1temp = y1temp + 15, x2, y1temp, 1));

                        print.xAddLine(new CQLine(x1temp, y2temp, x1temp, y1temp, 1));
                        print.xAddBody(new CQBody(x1, y1temp, "Client", 12));

                        print.xAddBody(new CQBody(x1temp, y1temp, client.xClient, 10));
                        print.xAddLine(new CQLine(x1, y1temp = y1temp + 20, x2, y1temp, 1));

                        print.xAddLine(new CQLine(x1temp, y2temp, x1temp, y1temp, 1));
                        print.xAddBody(new CQBody(x1, y1temp, "Authority Engineer", 12));
                        print.xAddBody(new CQBody(x1temp, y1temp, client.xAuthorityEngineer, 10));
                        print.xAddLine(new CQLine(x1, y1temp = y1temp + 20, x2, y1temp, 1));

                        print.xAddLine(new CQLine(x1temp, y2temp, x1temp, y1temp, 1));
                        print.xAddBody(new CQBody(x1, y1temp, "EPC - Contractor", 12));
                        print.xAddBody(new CQBody(x1temp, y1temp, client.xEPCContractor, 10));
                        print.xAddLine(new CQLine(x1, y1temp = y1temp + 20, x2, y1temp, 1));

                        print.xAddLine(new CQLine(x1temp, y2temp, x1temp, y1temp, 1));


                        // For the title and the standard line, y1temp moves through 225, 255, 260
                        // and 290, then to 295, where the field rows begin.
                        print.xAddBody(new CQBody(x1 + 60, y1temp = y1temp + 5, "In Situ Field Density Test (By Sand Replacement Method )", 14));
                        print.xAddLine(new CQLine(x1, y1temp = y1temp + 30, x2, y1temp, 1));
                        print.xAddBody(new CQBody(x1 + 250, y1temp = y1temp + 5, "As Per IS :2720 (Part-28)", 12));
                        print.xAddLine(new CQLine(x1, y1temp = y1temp + 30, x2, y1temp, 1));
                        print.xAddLine(new CQLine(x1, y1temp = y1temp + 5, x2, y1temp, 1));
                        print.xAddBody(new CQBody(x1, y1temp, "Source", 10));
                        print.xAddBody(new CQBody(x1temp, y1temp, item.xSource, 10));

                        // Field rows use four columns at x 100, 250, 425 and 600. Their dividers
                        // at x 250, 425 and 600 run from y2temp + 280 = 380 up to the first field
                        // row at 295.
                        print.xAddLine(new CQLine(x1temp, y2temp + 280, x1temp, y1temp, 1));

                        print.xAddBody(new CQBody(x1temp = x1temp + 175, y1temp, "RFI No", 10));

                        print.xAddLine(new CQLine(x1temp, y2temp + 280, x1temp, y1temp, 1));
                        print.xAddBody(new CQBody(x1temp = x1temp + 175, y1temp, item.xRFINo, 10));

                        print.xAddLine(new CQLine(x1temp, y2temp + 280, x1temp, y1temp, 1));

                        print.xAddLine(new CQLine(x1, y1temp = y1temp + 20, x2, y1temp, 1));
                        print.xAddBody(new CQBody(x1, y1temp, "Location", 10));
                        // Each later field row resets x1temp to 250 and steps it to 425, with the
                        // value drawn at 600. Rows are 20 apart, from y 315 to 375, and a line at
                        // 395 closes them.
                        print.xAddBody(new CQBody(x1temp = x1 + 150, y1temp, item.xLocation, 10));
                        print.xAddBody(new CQBody(x1temp = x1temp + 175, y1temp, "Date of Testing", 10));
                        print.xAddBody(new CQBody(x1temp + 175, y1temp, item.xTestingDate, 10));
                        print.xAddLine(new CQLine(x1, y1temp = y1temp + 20, x2, y1temp, 1));
                        print.xAddBody(new CQBody(x1, y1temp, "Layer", 10));
                        print.xAddBody(new CQBody(x1temp = x1 + 150, y1temp, item.xLayer, 10));
                        print.xAddBody(new CQBody(x1temp = x1temp + 175, y1temp, "Tested by", 10));
                        print.xAddBody(new CQBody(x1temp + 175, y1temp, item.xTestedBy, 10));
                        print.xAddLine(new CQLine(x1, y1temp = y1temp + 20, x2, y1temp, 1));
                        print.xAddBody(new CQBody(x1, y1temp, "Max. Dry Density", 10));
                        print.xAddBody(new CQBody(x1temp = x1 + 150, y1temp, item.xMaxDensity, 10));
                        print.xAddBody(new CQBody(x1temp = x1temp + 175, y1temp, "Bulk Density Of Sand", 10));
                        print.xAddBody(new CQBody(x1temp + 175, y1temp, item.xBD, 10));
                        print.xAddLine(new CQLine(x1, y1temp = y1temp + 20, x2, y1temp, 1));
                        print.xAddBody(new CQBody(x1, y1temp, "Opt Moisture Content", 10));
                        print.xAddBody(new CQBody(x1temp = x1 + 150, y1temp, item.xOptimumMoisture, 10));
                        print.xAddBody(new CQBody(x1temp = x1temp + 175, y1temp, "Wt. of Sand in Cone", 10));
                        print.xAddBody(new CQBody(x1temp + 175, y1temp, item.xSandWt, 10));
                        print.xAddLine(new CQLine(x1, y1temp = y1temp + 20, x2, y1temp, 1));
                        print.xAddLine(new CQLine(x1, y1temp = y1temp + 5, x2, y1temp, 1));
                        // The readings table header sits at y 400, with columns at x 100, 410,
                        // 460, 530, 600, 670 and 740. Each reading row below uses the same
                        // positions.
                        print.xAddBody(new CQBody(x1, y1temp, "TestNos", 10));
                        print.xAddBody(new CQBody(x1temp = x1 + 310, y1temp, "Unit", 10));
                        print.xAddBody(new CQBody(x1temp = x1temp + 50, y1temp, "TestNo1", 10));
                        print.xAddBody(new CQBody(x1temp = x1temp + 70, y1temp, "TestNo2", 10));
                        print.xAddBody(new CQBody(x1temp = x1temp + 70, y1temp, "TestNo3", 10));
                        print.xAddBody(new CQBody(x1temp = x1temp + 70, y1temp, "TestNo4", 10));
                        print.xAddBody(new CQBody(x1temp = x1temp + 70, y1temp, "TestNo5", 10));
                        print.xAddLine(new CQLine(x1, y1temp = y1temp + 20, x2, y1temp, 1));

                        // Readings come from the cache through xGetListDetailsByID, so they are
                        // the ones last downloaded or added, not what the detail sheet shows now.
                        List<CQBClasses.LTFDTDetail> xLst = LTFDTs.xGetListDetailsByID(xID);

                        for (int j = 0; j < xLst.Count; j++)
                        {
                            if (xLst[j].xTestNos.ToString() != null && xLst[j].xUnit.ToString() != null && xLst[j].xTestNo1.ToString() != null && xLst[j].xTestNo2.ToString() != null && xLst[j].xTestNo3.ToString() != null && xLst[j].xTestNo4.ToString() != null && xLst[j].xTestNo5.ToString() != null)
                            {
                                print.xAddBody(new CQBody(x1, y1temp, xLst[j].xTestNos.ToString(), 10));
                                print.xAddBody(new CQBody(x1temp = x1 + 310, y1temp, xLst[j].xUnit.ToString(), 10));
                                print.xAddBody(new CQBody(x1temp = x1temp + 50, y1temp, xLst[j].xTestNo1.ToString(), 10));
                                print.xAddBody(new CQBody(x1temp = x1temp + 70, y1temp, xLst[j].xTestNo2.ToString(), 10));
                                print.xAddBody(new CQBody(x1temp = x1temp + 70, y1temp, xLst[j].xTestNo3.ToString(), 10));
                                print.xAddBody(new CQBody(x1temp = x1temp + 70, y1temp, xLst[j].xTestNo4.ToString(), 10));
                                print.xAddBody(new CQBody(x1temp = x1temp + 70, y1temp, xLst[j].xTestNo5.ToString(), 10));
                                // Each reading row advances 20 units from y 420. The 22nd row
                                // therefore starts at y 840, and its closing line at 860 passes y
                                // 850, where the remark block begins.
                                print.xAddLine(new CQLine(x1, y1temp = y1temp + 20, x2, y1temp, 1));

                            }


                        }
                        // Column dividers for the readings table run from y2temp = 100 + 285 = 385
                        // down to y2 - 150 = 850. The second call also sets y1temp to 850, which
                        // places the remark and signature block there however many rows were
                        // drawn.
                        print.xAddLine(new CQLine(x1temp = x1 + 310, y2temp = y2temp + 285, x1temp, y2 - 150, 1));
                        print.xAddLine(new CQLine(x1temp = x1temp + 50, y2temp, x1temp, y1temp = y2 - 150, 1));
                        print.xAddLine(new CQLine(x1temp = x1temp + 70, y2temp, x1temp, y2 - 150, 1));
                        print.xAddLine(new CQLine(x1temp = x1temp + 70, y2temp, x1temp, y2 - 150, 1));
                        print.xAddLine(new CQLine(x1temp = x1temp + 70, y2temp, x1temp, y2 - 150, 1));
                        print.xAddLine(new CQLine(x1temp = x1temp + 70, y2temp, x1temp, y2 - 150, 1));
                        // The Remark label sits at y 850, with rule lines at 870 and 890.
                        // Signature labels sit at 930 and 970, on the left at x 100 and on the
                        // right at x 675 to 700.
                        print.xAddBody(new CQBody(x1, y1temp, "Remark", 10));
                        print.xAddLine(new CQLine(x1 + 50, y1temp + 20, x2 - 10, y1temp + 20, 1));

                        print.xAddLine(new CQLine(x1, y1temp + 40, x2 - 10, y1temp + 40, 1));
                        print.xAddBody(new CQBody(x1, y1temp + 80, "Tested by", 10));

                        print.xAddBody(new CQBody(x1 + 600, y1temp + 80, "Witnessed by", 10));
                        print.xAddBody(new CQBody(x1, y1temp + 120, "EPC's Representative", 10));

                        print.xAddBody(new CQBody(x1 + 575, y1temp + 120, "Authority Engineer", 10));
                        print.xAddLine(new CQLine(x1, y1temp, x2, y1temp, 1));
                        print.xPrint();
                    }
                }
            }
            catch
            {

            }
        }

        #endregion
    }
    #endregion
}
