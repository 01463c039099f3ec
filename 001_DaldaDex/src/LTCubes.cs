/*
 * Stores cement mortar cube test entries and their per-cube readings in two SQL Server tables,
 * keeps them in two static caches, shows them in a DevExpress spreadsheet grid and draws a printed
 * report for one entry. The DownLoad methods fill the caches from the tables, xPopWS and
 * xPopWSDetails paint the grid from the caches, and xSave, xSaveDetails and xUpDate read grid rows
 * back and write them through UpLoadLst, UpLoadDetails or an UPDATE statement. An entry is linked
 * to its readings by its xID, which the readings hold as xCubeTestID. The grid layout is shared by
 * every reader: row 0 is a header, column 0 is a hidden ID, and columns 1 to 10 hold the fields in
 * the order that xPopWS writes them. Readings must already be in the details cache before
 * xPopWSDetails or xPrint can show them.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using CQBClasses;
using DevExpress.Spreadsheet;

namespace DaldaDex
{
    /// <summary>
    /// Every member is static, so all callers share the same two caches; a download run from one
    /// form replaces what another form sees.
    /// </summary>
    public class LTCubes
    {
        // Static lists to cache loaded data
        private static List<LTCube> mLstDay = new List<LTCube>();
        /// <summary>
        /// Holds readings from any number of tests, told apart by xCubeTestID; DownLoadDetails
        /// narrows it to one test, while xPopWSDetails and xPrint filter it by ID.
        /// </summary>
        private static List<LTCubeDetail> mLstDetails = new List<LTCubeDetail>();

        // --- SQL Operations ---

        private static string xSqlText(string xVal)
        {
            // Doubles each single quote so that a value can sit between the quotes of a SQL
            // literal, and turns null into an empty string; for example a'b becomes a''b. Numeric
            // fields are not passed through it, since a number's ToString has no quotes.
            return xVal == null ? "" : xVal.Replace("'", "''");
        }

        /// <summary>
        /// Inserts the given entries into PTM_LabCubeTest using multi-row INSERT statements of at
        /// most 100 rows each. For 250 entries the do loop runs three times and sends 100, 100 and
        /// 50 rows. It returns false if anything throws, and batches sent before the throw are not
        /// undone here.
        /// </summary>
        public static bool UpLoadLst(SqlConnection DBConn, List<LTCube> xLst)
        {
            try
            {
                // intCount is the last index tried in the current pass, and xCount is the number
                // of the pass.
                int intCount = 0, xCount = 0;
                do
                {
                    bool Flg = false;
                    StringBuilder strSQL = new StringBuilder();
                    // Each pass tries 100 indexes whether or not they exist, so intCount ends at
                    // xCount * 100 + 99, and that value decides whether another pass follows.
                    for (int i = 0; i < 100; i++)
                    {
                        intCount = xCount * 100 + i;
                        // Indexes past the end add nothing, but intCount still advances, and this
                        // is what ends the do loop.
                        if (intCount < xLst.Count)
                        {
                            // Each row group starts with a comma, which is stripped once per batch
                            // below. The order of values must match the column list in the INSERT.
                            strSQL.Append(",('" + xSqlText(xLst[intCount].xID) + "','" + xSqlText(xLst[intCount].xBatchNo) + "'," +
                                         "'" + xSqlText(xLst[intCount].xLocation) + "','" + xSqlText(xLst[intCount].xCementType) + "'," +
                                         "'" + xSqlText(xLst[intCount].xGradeOfCement) + "','" + xSqlText(xLst[intCount].xCubeSize) + "'," +
                                         "'" + xSqlText(xLst[intCount].xCastingDate) + "','" + xSqlText(xLst[intCount].xTestingDate) + "'," +
                                         "'" + xSqlText(xLst[intCount].xTestedBy) + "','" + xSqlText(xLst[intCount].xCubeAge) + "'," +
                                         "'" + xSqlText(xLst[intCount].xCubeArea) + "')");
                            Flg = true;
                        }
                    }
                    xCount++;
                    // A pass can end with no rows. With exactly 100 entries, the second pass finds
                    // none, leaves intCount at 199 and sends nothing. With an empty list, the
                    // first pass ends at 99, which is not below 0, so no statement is sent and
                    // true is returned.
                    if (Flg)
                    {
                        // Substring(1) drops the comma in front of the first row group.
                        string strIn = "INSERT INTO dbo.PTM_LabCubeTest (xID,xBatchNo,xLocation,xCementType,xGradeOfCement,xCubeSize,xCastingDate,xTestingDate,xTestedBy,xCubeAge,xCubeArea) VALUES" + strSQL.ToString().Substring(1);
                        CQSQL.ExeNonQuery(DBConn, strIn, false);
                    }
                } while (intCount < xLst.Count);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Empties PTM_LabCubeTest, then inserts each cached entry in its own statement, so the
        /// table ends up mirroring mLstDay. Errors are swallowed. If an insert throws, the later
        /// entries are skipped and the table keeps only those already inserted.
        /// </summary>
        public static void UpLoadAll(SqlConnection DBConn)
        {
            try
            {
                // The delete comes first, so rows that are no longer in the cache do not survive
                // in the table.
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_LabCubeTest", false);
                foreach (LTCube xLst in mLstDay)
                {
                    // Builds one quoted, escaped value per column, in the same order as the column
                    // list in strCom.
                    string strSql = "'" + xSqlText(xLst.xID) + "','" + xSqlText(xLst.xBatchNo) + "','" + xSqlText(xLst.xLocation) + "','" + xSqlText(xLst.xCementType) +
                                    "','" + xSqlText(xLst.xGradeOfCement) + "','" + xSqlText(xLst.xCubeSize) + "','" + xSqlText(xLst.xCastingDate) +
                                    "','" + xSqlText(xLst.xTestingDate) + "','" + xSqlText(xLst.xTestedBy) + "','" + xSqlText(xLst.xCubeAge) + "','" + xSqlText(xLst.xCubeArea) + "'";
                    string strCom = "INSERT INTO dbo.PTM_LabCubeTest (xID,xBatchNo,xLocation,xCementType,xGradeOfCement,xCubeSize,xCastingDate,xTestingDate,xTestedBy,xCubeAge,xCubeArea) VALUES (" + strSql + ")";
                    CQSQL.ExeNonQuery(DBConn, strCom, false);
                }
            }
            catch { }
        }

        /// <summary>
        /// Same batching as UpLoadLst, but for PTM_LabCubeTestDetail: with 230 readings, it sends
        /// 100, 100 and 30 rows. Only xCubeTestID is escaped; the numbers are written through their
        /// default ToString inside quotes.
        /// </summary>
        public static bool UpLoadDetails(SqlConnection DBConn, List<LTCubeDetail> xLst)
        {
            try
            {
                int intCount = 0, xCount = 0;
                do
                {
                    bool Flg = false;
                    StringBuilder strSQL = new StringBuilder();
                    for (int i = 0; i < 100; i++)
                    {
                        intCount = xCount * 100 + i;
                        if (intCount < xLst.Count)
                        {
                            // The value order must match the column list below. xAvgStrength is
                            // written from whatever the reading object holds.
                            strSQL.Append(",('" + xSqlText(xLst[intCount].xCubeTestID) + "','" + xLst[intCount].xSrNo + "'," +
                                          "'" + xLst[intCount].xWeight + "','" + xLst[intCount].xCubeDensity + "'," +
                                          "'" + xLst[intCount].xMaxLoad + "','" + xLst[intCount].xStrength + "'," +
                                          "'" + xLst[intCount].xAvgStrength + "')" );
                            Flg = true;
                        }
                    }
                    xCount++;
                    if (Flg)
                    {
                        string strIn = "INSERT INTO dbo.PTM_LabCubeTestDetail (xCubeTestID,xSrNo,xWeight,xCubeDensity,xMaxLoad,xStrength,xAvgStrength) VALUES" + strSQL.ToString().Substring(1);
                        CQSQL.ExeNonQuery(DBConn, strIn, false);
                    }
                } while (intCount < xLst.Count);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Empties PTM_LabCubeTestDetail and reinserts every cached reading one statement at a
        /// time. Any error stops the loop silently, and the readings inserted so far stay in the
        /// table.
        /// </summary>
        public static void UpLoadDetailsAll(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_LabCubeTestDetail", false);
                foreach (LTCubeDetail xLst in mLstDetails)
                {
                    string strSql = "'" + xSqlText(xLst.xCubeTestID) +"','" + xLst.xSrNo +"','" + xLst.xWeight +"','" + xLst.xCubeDensity +"'," + "'" + xLst.xMaxLoad +"','" + xLst.xStrength +"','" + xLst.xAvgStrength +"'" ;
                    string strCom = "INSERT INTO dbo.PTM_LabCubeTestDetail (xCubeTestID,xSrNo,xWeight,xCubeDensity,xMaxLoad,xStrength,xAvgStrength) VALUES (" + strSql + ")";
                    CQSQL.ExeNonQuery(DBConn, strCom, false);
                }
            }
            catch { }
        }

        /// <summary>
        /// Replaces the entry cache with the rows whose xTestingDate equals the given text. xSave
        /// stores that date as yyyyMMdd, so only text in that form matches rows saved there.
        /// </summary>
        public static void DownLoadByDay(SqlConnection DBConn, string xDate)
        {
            try
            {
                // The cache is cleared before the query runs, so a failed query leaves it empty,
                // and a failure part way through reading leaves it partly filled.
                mLstDay.Clear();
                SqlCommand xCom = new SqlCommand("SELECT * FROM dbo.PTM_LabCubeTest WHERE xTestingDate = @xDate", DBConn);
                xCom.CommandType = System.Data.CommandType.Text;
                // The date is sent as a parameter rather than spliced into the SQL, and null is
                // sent as an empty string.
                xCom.Parameters.AddWithValue("@xDate", xDate ?? "");
                using (SqlDataReader DBR = xCom.ExecuteReader())
                {
                    while (DBR.Read())
                    {
                        LTCube xCube = new LTCube();
                        // The values are kept exactly as read, without the Trim that DownLoadAll
                        // applies.
                        xCube.xID = DBR["xID"].ToString(); xCube.xBatchNo = DBR["xBatchNo"].ToString();
                        xCube.xLocation = DBR["xLocation"].ToString(); xCube.xCementType = DBR["xCementType"].ToString();
                        xCube.xGradeOfCement = DBR["xGradeOfCement"].ToString(); xCube.xCubeSize = DBR["xCubeSize"].ToString();
                        xCube.xCastingDate = DBR["xCastingDate"].ToString(); xCube.xTestingDate = DBR["xTestingDate"].ToString();
                        xCube.xTestedBy = DBR["xTestedBy"].ToString(); xCube.xCubeAge = DBR["xCubeAge"].ToString();
                        xCube.xCubeArea = DBR["xCubeArea"].ToString();
                        mLstDay.Add(xCube);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Replaces the entry cache with every row of PTM_LabCubeTest and trims each value. Errors
        /// are swallowed, leaving whatever was read before the failure.
        /// </summary>
        public static void DownLoadAll(SqlConnection DBConn)
        {
            try
            {
                mLstDay.Clear();
                SqlCommand xCom = new SqlCommand("SELECT * FROM dbo.PTM_LabCubeTest", DBConn);
                xCom.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader DBR = xCom.ExecuteReader())
                {
                    while (DBR.Read())
                    {
                        LTCube xCube = new LTCube();
                        xCube.xID = DBR["xID"].ToString().Trim(); xCube.xBatchNo = DBR["xBatchNo"].ToString().Trim();
                        xCube.xLocation = DBR["xLocation"].ToString().Trim(); xCube.xCementType = DBR["xCementType"].ToString().Trim();
                        xCube.xGradeOfCement = DBR["xGradeOfCement"].ToString().Trim(); xCube.xCubeSize = DBR["xCubeSize"].ToString().Trim();
                        xCube.xCastingDate = DBR["xCastingDate"].ToString().Trim(); xCube.xTestingDate = DBR["xTestingDate"].ToString().Trim();
                        xCube.xTestedBy = DBR["xTestedBy"].ToString().Trim(); xCube.xCubeAge = DBR["xCubeAge"].ToString().Trim();
                        xCube.xCubeArea = DBR["xCubeArea"].ToString().Trim();
                        mLstDay.Add(xCube);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Replaces the entry cache with the rows whose xID matches. If the table holds the same ID
        /// more than once, all of those rows are kept.
        /// </summary>
        public static void DownLoadByID(SqlConnection DBConn, string xID)
    {
            try
            {
                mLstDay.Clear();
                SqlCommand xCom = new SqlCommand("SELECT * FROM dbo.PTM_LabCubeTest WHERE xID = @xID", DBConn);
                xCom.CommandType = System.Data.CommandType.Text;
                xCom.Parameters.AddWithValue("@xID", xID ?? "");
                using (SqlDataReader DBR = xCom.ExecuteReader())
                {
                    while (DBR.Read())
                    {
                        LTCube xCube = new LTCube();
                        xCube.xID = DBR["xID"].ToString(); xCube.xBatchNo = DBR["xBatchNo"].ToString();
                        xCube.xLocation = DBR["xLocation"].ToString(); xCube.xCementType = DBR["xCementType"].ToString();
                        xCube.xGradeOfCement = DBR["xGradeOfCement"].ToString(); xCube.xCubeSize = DBR["xCubeSize"].ToString();
                        xCube.xCastingDate = DBR["xCastingDate"].ToString(); xCube.xTestingDate = DBR["xTestingDate"].ToString();
                        xCube.xTestedBy = DBR["xTestedBy"].ToString(); xCube.xCubeAge = DBR["xCubeAge"].ToString();
                        xCube.xCubeArea = DBR["xCubeArea"].ToString();
                        mLstDay.Add(xCube);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Replaces the readings cache with one test's readings, so readings of other tests loaded
        /// earlier are dropped. xPopWSDetails and xPrint then see only this test.
        /// </summary>
        public static void DownLoadDetails(SqlConnection DBConn, string xCubeTestID)
        {
            try
            {
                mLstDetails.Clear();
                SqlCommand xCom = new SqlCommand("SELECT * FROM dbo.PTM_LabCubeTestDetail WHERE xCubeTestID = @xCubeTestID", DBConn);
                xCom.CommandType = System.Data.CommandType.Text;
                xCom.Parameters.AddWithValue("@xCubeTestID", xCubeTestID ?? "");
                using (SqlDataReader DBR = xCom.ExecuteReader())
                {
                    while (DBR.Read())
                    {
                        LTCubeDetail xCube = new LTCubeDetail();
                        xCube.xCubeTestID = DBR["xCubeTestID"].ToString();xCube.xSrNo = Convert.ToDouble(DBR["xSrNo"].ToString());
                        xCube.xWeight = Convert.ToDouble(DBR["xWeight"].ToString());xCube.xCubeDensity = Convert.ToDouble(DBR["xCubeDensity"].ToString());
                        xCube.xMaxLoad = Convert.ToDouble(DBR["xMaxLoad"].ToString());xCube.xStrength = Convert.ToDouble(DBR["xStrength"].ToString());
                        xCube.xAvgStrength = Convert.ToDouble(DBR["xAvgStrength"].ToString());
                        mLstDetails.Add(xCube);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Replaces the readings cache with every reading of every test, trimming xCubeTestID so
        /// that it compares equal to trimmed entry IDs from DownLoadAll.
        /// </summary>
        public static void DownLoadDetailsAll(SqlConnection DBConn)
        {
            try
            {
                mLstDetails.Clear();
                SqlCommand xCom = new SqlCommand("SELECT * FROM dbo.PTM_LabCubeTestDetail", DBConn);
                xCom.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader DBR = xCom.ExecuteReader())
                {
                    while (DBR.Read())
                    {
                        LTCubeDetail xCube = new LTCubeDetail();
                        xCube.xCubeTestID = DBR["xCubeTestID"].ToString().Trim(); xCube.xSrNo = Convert.ToDouble(DBR["xSrNo"].ToString());
                        xCube.xWeight = Convert.ToDouble(DBR["xWeight"].ToString()); xCube.xCubeDensity = Convert.ToDouble(DBR["xCubeDensity"].ToString());
                        xCube.xMaxLoad = Convert.ToDouble(DBR["xMaxLoad"].ToString()); xCube.xStrength = Convert.ToDouble(DBR["xStrength"].ToString());
                        xCube.xAvgStrength = Convert.ToDouble(DBR["xAvgStrength"].ToString());
                        mLstDetails.Add(xCube);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Appends the given entries to the cache, after clearing it when xClear is true. The same
        /// objects are shared, not copied, and nothing is written to the database.
        /// </summary>
        public static void AddRange(List<LTCube> xLst, bool xClear)        {
            if (xClear) mLstDay.Clear();
            mLstDay.AddRange(xLst);
        }

        /// <summary>
        /// Appends the given readings to the details cache, after clearing it when xClear is true.
        /// The database is not touched.
        /// </summary>
        public static void AddRange(List<LTCubeDetail> xLst, bool xClear)
        {
            if (xClear) mLstDetails.Clear();
            mLstDetails.AddRange(xLst);
        }


        /// <summary>
        /// Saves only the grid rows that have no 18-character ID yet. It builds a new entry for
        /// each such row and sends all of them in one UpLoadLst call after the loop.
        /// </summary>
        public static void xSave(IWorkbook xWB, SqlConnection DBConn)
        {
            try
            {
                Worksheet workSheets = xWB.Worksheets.ActiveWorksheet;
                CellRange usedRange = workSheets.GetUsedRange();
                List<LTCube> xLst = new List<LTCube>();
                // The loop starts one row below the top of the used range, which skips the header
                // row that xPopWS writes in row 0.
                for (int i = usedRange.TopRowIndex + 1; i <= usedRange.BottomRowIndex; i++)
                {
                    // The 18-character test matches the length of IDs made below, so any shorter ID
                    // value is treated as unsaved.
                    if (workSheets[i, 0].Value == null || workSheets[i, 0].Value.ToString().Length < 18)
                    {
                        LTCube xCube = new LTCube();
                        // The format "yyMMddhhmmssffff" gives 16 characters, and the row index is
                        // appended to the format string as two digits, which are copied as they
                        // are; row 5 thus yields 16 digits followed by 05. The row index keeps IDs
                        // apart when two rows share a timestamp. From row 100 on, the index has
                        // three digits and the ID has 19 characters. hh is the 12-hour clock.
                        xCube.xID = DateTime.Now.ToString("yyMMddhhmmssffff" + i.ToString("00"));
                        // A new row with an empty required cell in columns 1 to 9 is skipped; the
                        // other new rows are still saved. Column 10 is not checked.
                        if (workSheets[i, 1].Value == null || workSheets[i, 1].Value == "") continue;
                        if (workSheets[i, 2].Value == null || workSheets[i, 2].Value == "") continue;
                        if (workSheets[i, 3].Value == null || workSheets[i, 3].Value == "") continue;
                        if (workSheets[i, 4].Value == null || workSheets[i, 4].Value == "") continue;
                        if (workSheets[i, 5].Value == null || workSheets[i, 5].Value == "") continue;
                        if (workSheets[i, 6].Value == null || workSheets[i, 6].Value == "") continue;
                        if (workSheets[i, 7].Value == null || workSheets[i, 7].Value == "") continue;
                        if (workSheets[i, 8].Value == null || workSheets[i, 8].Value == "") continue;
                        if (workSheets[i, 9].Value == null || workSheets[i, 9].Value == "") continue;
                        xCube.xBatchNo = workSheets[i, 1].Value.ToString();
                        // The testing date cell must hold a DateTime. Any other value makes the
                        // cast throw, and the catch then shows the message, with no row saved,
                        // because the upload only runs after the loop.
                        xCube.xTestingDate = ((DateTime)workSheets[i, 2].Value.ToObject()).ToString("yyyyMMdd");
                        xCube.xLocation = workSheets[i, 3].Value.ToString();
                        xCube.xCementType = workSheets[i, 4].Value.ToString();
                        xCube.xGradeOfCement = workSheets[i, 5].Value.ToString();
                        xCube.xCubeSize = workSheets[i, 6].Value.ToString();
                        // The casting date is stored as the cell's own text and is not reformatted
                        // the way the testing date is.
                        xCube.xCastingDate = workSheets[i, 7].Value.ToString();
                        xCube.xTestedBy = workSheets[i, 8].Value.ToString();
                        xCube.xCubeAge = workSheets[i, 9].Value.ToString();
                        // Column 10 is read without the empty check that columns 1 to 9 get.
                        xCube.xCubeArea = workSheets[i, 10].Value.ToString();
                        xLst.Add(xCube);
                    }
                }
                // Nothing here writes the new IDs back to column 0 or to the cache. Until the grid
                // is refilled, those rows still count as unsaved on the next call.
                UpLoadLst(DBConn, xLst);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
        /// <summary>
        /// Replaces all stored readings for one test with the grid rows. Old readings are deleted
        /// after the new ones are read, so a bad cell that throws part way leaves the test's stored
        /// readings as they were. Always returns true.
        /// </summary>
        public static bool xSaveDetails(IWorkbook xWBDetail, string xID, SqlConnection DBConn)
        {
            // Every row below the header must hold parseable numbers in columns 1 to 5. The first
            // row that does not hold them makes Convert throw, which skips both the delete and the
            // upload.
            try
            {
                Worksheet workSheets = xWBDetail.Worksheets.ActiveWorksheet;
                CellRange usedRange = workSheets.GetUsedRange();
                List<LTCubeDetail> xLst = new List<LTCubeDetail>();
                for (int i = usedRange.TopRowIndex + 1; i <= usedRange.BottomRowIndex; i++)
                {
                    LTCubeDetail xCube = new LTCubeDetail();
                    xCube.xCubeTestID = xID;
                    // The serial number must be whole-number text, because Convert.ToInt32 throws
                    // on a fraction; the result is stored into xSrNo.
                    xCube.xSrNo = Convert.ToInt32(workSheets[i, 1].Value.ToString());
                    xCube.xWeight = Convert.ToDouble(workSheets[i, 2].Value.ToString());
                    xCube.xCubeDensity = Convert.ToDouble(workSheets[i, 3].Value.ToString());
                    xCube.xMaxLoad = Convert.ToDouble(workSheets[i, 4].Value.ToString());
                    xCube.xStrength = Convert.ToDouble(workSheets[i, 5].Value.ToString());
                    xLst.Add(xCube);
                }

                // UpLoadDetails catches its own errors and returns false without throwing. If the
                // insert fails after this delete, the test is left with no stored readings and no
                // message is shown.
                DeleteDetails(DBConn, xID);
                // The details cache is not updated here. xPopWSDetails shows the new readings only
                // after they are downloaded again.
                UpLoadDetails(DBConn, xLst);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return true;
        }

        /// <summary>
        /// Removes only the entry row. Its readings in PTM_LabCubeTestDetail stay until
        /// DeleteDetails is called with the same ID.
        /// </summary>
        public static void Delete(SqlConnection DBConn, string xID)
        {
            try
            {
                string strCom = "DELETE FROM dbo.PTM_LabCubeTest WHERE xID ='" + xSqlText(xID) + "'";
                CQSQL.ExeNonQuery(DBConn, strCom, false);
            }
            catch { }
        }
        /// <summary>
        /// Removes every reading whose xCubeTestID equals the given ID; errors are swallowed.
        /// </summary>
        public static void DeleteDetails(SqlConnection DBConn, string xID)
        {
            try
            {
                string strCom = "DELETE FROM dbo.PTM_LabCubeTestDetail WHERE xCubeTestID ='" + xSqlText(xID) + "'";
                CQSQL.ExeNonQuery(DBConn, strCom, false);
            }
            catch { }
        }
        /// <summary>
        /// Finds the grid row whose hidden column 0 equals xID and writes its fields over the
        /// stored entry with that ID.
        /// </summary>
        public static void xUpDate(IWorkbook xWB, SqlConnection DBConn, string xID)
        {
                try
            {
                Worksheet workSheets = xWB.Worksheets.ActiveWorksheet;
                CellRange usedRange = workSheets.GetUsedRange();
                for (int i = usedRange.TopRowIndex + 1; i <= usedRange.BottomRowIndex; i++)
                {

                    LTCube xCube = new LTCube();
                    // The first row with an empty cell in columns 1 to 9 ends the whole method,
                    // even when it comes before the target row, so rows below it are never
                    // searched.
                    if (workSheets[i, 1].Value == null || workSheets[i, 1].Value == "") return;
                    if (workSheets[i, 2].Value == null || workSheets[i, 2].Value == "") return;
                    if (workSheets[i, 3].Value == null || workSheets[i, 3].Value == "") return;
                    if (workSheets[i, 4].Value == null || workSheets[i, 4].Value == "") return;
                    if (workSheets[i, 5].Value == null || workSheets[i, 5].Value == "") return;
                    if (workSheets[i, 6].Value == null || workSheets[i, 6].Value == "") return;
                    if (workSheets[i, 7].Value == null || workSheets[i, 7].Value == "") return;
                    if (workSheets[i, 8].Value == null || workSheets[i, 8].Value == "") return;
                    if (workSheets[i, 9].Value == null || workSheets[i, 9].Value == "") return;
                    // Column 0 is compared as text, and only the matching row is written; other
                    // rows are just checked for blanks.
                    if (workSheets[i, 0].Value.ToString() == xID)
                    {
                        xCube.xBatchNo = workSheets[i, 1].Value.ToString();
                        // The SET list leaves xTestingDate out, so the stored testing date keeps
                        // the yyyyMMdd form that xSave gave it.
                        xCube.xTestingDate = workSheets[i, 2].Value.ToString();
                        xCube.xLocation = workSheets[i, 3].Value.ToString();
                        xCube.xCementType  = workSheets[i, 4].Value.ToString();
                        xCube.xGradeOfCement = workSheets[i, 5].Value.ToString();
                        xCube.xCubeSize = workSheets[i, 6].Value.ToString();
                        xCube.xCastingDate = workSheets[i, 7].Value.ToString();
                        xCube.xTestedBy = workSheets[i, 8].Value.ToString();
                        xCube.xCubeAge = workSheets[i, 9].Value.ToString();
                        xCube.xCubeArea = workSheets[i, 10].Value.ToString();
                        // Only the table changes here; mLstDay still holds the old values until it
                        // is downloaded again.
                        CQSQL.ExeNonQuery(DBConn, "UPDATE dbo.PTM_LabCubeTest " +
                        " SET xBatchNo = '" + xSqlText(xCube.xBatchNo) + "',xLocation = '" + xSqlText(xCube.xLocation) + "'," +
                        "xCementType = '" + xSqlText(xCube.xCementType) + "',xGradeOfCement = '" + xSqlText(xCube.xGradeOfCement) + "',xCubeSize = '" + xSqlText(xCube.xCubeSize) + "'," +
                        "xCastingDate = '" + xSqlText(xCube.xCastingDate) + "',xTestedBy = '" + xSqlText(xCube.xTestedBy) + "'," +
                        "xCubeAge = '" + xSqlText(xCube.xCubeAge) + "',xCubeArea = '" + xSqlText(xCube.xCubeArea) + "' WHERE xID='" + xSqlText(xID) + "' ;", false);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Deletes the entry and its readings, removes the entry from the cache, then redraws the
        /// grid from the cache. The two deletes swallow their own errors, so true is returned even
        /// if they failed.
        /// </summary>
        public static bool xDelete(SqlConnection DBConn, IWorkbook xWB, string xID)
        {
            try
            {
                Worksheet workSheets = xWB.Worksheets.ActiveWorksheet;
                Delete(DBConn, xID);
                DeleteDetails(DBConn, xID);
                // The entry is dropped from the cache before the redraw, so xPopWS no longer
                // paints it. Its readings stay in mLstDetails.
                mLstDay.RemoveAll(p => p.xID == xID);
                xPopWS(xWB);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Repaints the first worksheet from mLstDay. It writes a bold, frozen header row and one
        /// light cyan row per cached entry, and it adds date editors to the two date columns.
        /// </summary>
        public static void xPopWS(IWorkbook xWB)
        {
            try
            {
                xWB.BeginUpdate();
                // It writes to Worksheets[0], while xSave, xUpDate and xPrint read the active
                // sheet. The two are the same only while the first sheet is active.
                Worksheet workSheets = xWB.Worksheets[0];
                // Clearing the used range first means that entries removed from the cache do not
                // linger as stale rows below the new ones.
                workSheets.Clear(workSheets.GetUsedRange());
                int i = 0;
                Row rowData = workSheets.Rows[0];
                workSheets.Rows[0].Font.Bold = true;
                workSheets.FreezeRows(0);
                // Column indexes 0 to 10 here fix the layout that xSave, xUpDate and xPrint read
                // back, so any change has to be made in all of them.
                rowData[0].Value = "ID";
                rowData[1].Value = "Batch No";
                rowData[2].Value = "Testing Date";
                rowData[3].Value = "Location";
                rowData[4].Value = "Cement Type";
                rowData[5].Value = "Grade Of Cement";
                rowData[6].Value = "Cube Size";
                rowData[7].Value = "Casting Date";
                rowData[8].Value = "Tested By";
                rowData[9].Value = "Cube Age";
                rowData[10].Value = "Cube Area";
                workSheets.Rows[i].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);

                workSheets.Columns[1].Width = 300;
                workSheets.Columns[2].Width = 400;
                workSheets.Columns[3].Width = 300;
                workSheets.Columns[4].Width = 300;
                workSheets.Columns[5].Width = 400;
                workSheets.Columns[6].Width = 400;
                workSheets.Columns[7].Width = 300;
                workSheets.Columns[8].Width = 400;
                workSheets.Columns[9].Width = 300;
                workSheets.Columns[10].Width = 300;
                // Column 0 carries the ID that the readers match on, and is hidden from the user.
                workSheets.Columns[0].Visible = false;
                // Entry x goes to row x + 1, leaving row 0 for the header; 3 cached entries fill
                // rows 1 to 3.
                for (int x = 0; x < mLstDay.Count; x++)
                {
                    i++;
                    rowData = workSheets.Rows[i];
                    rowData[0].Value = mLstDay[x].xID;
                    rowData[1].Value = mLstDay[x].xBatchNo;
                    rowData[2].Value = mLstDay[x].xTestingDate;
                    rowData[3].Value = mLstDay[x].xLocation;
                    rowData[4].Value = mLstDay[x].xCementType;
                    rowData[5].Value = mLstDay[x].xGradeOfCement;
                    rowData[6].Value = mLstDay[x].xCubeSize;
                    rowData[7].Value = mLstDay[x].xCastingDate;
                    rowData[8].Value = mLstDay[x].xTestedBy;
                    rowData[9].Value = mLstDay[x].xCubeAge;
                    rowData[10].Value = mLstDay[x].xCubeArea;
                    
                    workSheets.Rows[i].Fill.BackgroundColor = Color.LightCyan;
                    workSheets.Rows[i].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
                }

                i++;
                CellRange xCol_2 = workSheets.Columns[2];
                // Columns 2 and 7 are the testing and casting dates, so they get a date editor.
                // That editor is what lets xSave cast column 2 to DateTime.
                workSheets.CustomCellInplaceEditors.Add(xCol_2, CustomCellInplaceEditorType.DateEdit);

                CellRange xCol_7 = workSheets.Columns[7];
                workSheets.CustomCellInplaceEditors.Add(xCol_7, CustomCellInplaceEditorType.DateEdit);


            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                // EndUpdate sits in finally so that it pairs with BeginUpdate even when painting
                // throws.
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Repaints the first worksheet with one test's readings from the details cache. Serial
        /// number, weight, density, max load and strength go in columns 1 to 5, the layout that
        /// xSaveDetails reads back.
        /// </summary>
        public static void xPopWSDetails(IWorkbook xWB, string xID)
        {
            try
            {
                xWB.BeginUpdate();
                Worksheet workSheets = xWB.Worksheets[0];
                workSheets.Clear(workSheets.GetUsedRange());
                int i = 0;
                Row rowData = workSheets.Rows[0];
                rowData[0].Value = "CubeTestID";
                rowData[1].Value = "Sr. No.";
                rowData[2].Value = "Weight";
                rowData[3].Value = "Cube Density";
                rowData[4].Value = "MaxLoad";
                rowData[5].Value = "Strength";
                workSheets.Rows[0].Font.Bold = true;
                workSheets.FreezeRows(0);
                rowData[1].ColumnWidth = 300;
                rowData[2].ColumnWidth = 300;
                rowData[3].ColumnWidth = 500;
                rowData[4].ColumnWidth = 300;
                rowData[5].ColumnWidth = 400;
                // Column 0 is hidden and is left empty; xSaveDetails takes the test ID from its
                // argument instead.
                workSheets.Columns[0].Visible = false;
                workSheets.Rows[i].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
                // The readings come only from the cache, so nothing appears unless DownLoadDetails
                // or DownLoadDetailsAll has loaded this test.
                List<LTCubeDetail> xLst = xGetListDetailsByID(xID);
                for (int x = 0; x < xLst.Count; x++)
                {
                    i++;
                    rowData = workSheets.Rows[i];
                    rowData[1].Value = xLst[x].xSrNo;
                    rowData[2].Value = xLst[x].xWeight;
                    rowData[3].Value = xLst[x].xCubeDensity;
                    rowData[4].Value = xLst[x].xMaxLoad;
                    rowData[5].Value = xLst[x].xStrength;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Returns a new list holding the cached entries, so the caller can add or remove items
        /// without changing the cache; the entry objects themselves are shared.
        /// </summary>
        public static List<LTCube> xGetList()
        {
            try
            {
                return mLstDay.ToList();
            }
            catch
            {
                return new List<LTCube>();
            }
        }
        /// <summary>
        /// Returns a new list over the cached readings; the reading objects are shared with the
        /// cache.
        /// </summary>
        public static List<LTCubeDetail> xGetListDetails()
        {
            try
            {
                return mLstDetails.ToList();
            }
            catch
            {
                return new List<LTCubeDetail>();
            }
        }
        /// <summary>
        /// Matches xCubeTestID exactly, with no trimming, against the given ID. An unknown ID gives
        /// an empty list.
        /// </summary>
        public static List<LTCubeDetail> xGetListDetailsByID(string xID)
        {
            return mLstDetails.FindAll(p => p.xCubeTestID == xID).ToList();
        }
        /// <summary>
        /// Draws a one-page report for the grid row whose hidden ID equals xID. It combines that
        /// row with the client details and the cached readings for the ID. Any error is swallowed
        /// without a message, so nothing is printed.
        /// </summary>
        public static void xPrint(SqlConnection DBConn, IWorkbook xWB, string xID)
        {
            try
            {
                Worksheet workSheets = xWB.Worksheets.ActiveWorksheet;
                CellRange usedRange = workSheets.GetUsedRange();

                // The client details are fetched once, before the row search, and used for the
                // project header block.
                LTClientDetail Client = LTClientDetails.DownLoad(DBConn);
                for (int i = usedRange.TopRowIndex + 1; i <= usedRange.BottomRowIndex; i++)
                {
                    LTCube xCube = new LTCube();
                    // Every row in the used range is compared. A row whose column 0 has no value
                    // can throw here, which ends the method silently.
                    if (workSheets[i, 0].Value.ToString() == xID)
                    {
                        xCube.xBatchNo = workSheets[i, 1].Value.ToString();
                        xCube.xTestingDate = workSheets[i, 2].Value.ToString();
                        xCube.xLocation = workSheets[i, 3].Value.ToString();
                        xCube.xCementType = workSheets[i, 4].Value.ToString();
                        xCube.xGradeOfCement = workSheets[i, 5].Value.ToString();
                        xCube.xCubeSize = workSheets[i, 6].Value.ToString();
                        xCube.xCastingDate = workSheets[i, 7].Value.ToString();
                        xCube.xTestedBy = workSheets[i, 8].Value.ToString();
                        xCube.xCubeAge = workSheets[i, 9].Value.ToString();
                        xCube.xCubeArea = workSheets[i, 10].Value.ToString();

                        CQPrint xPrint = new CQPrint();
                        // The page frame is a box from (100,100) to (800,1000). yyAll tracks the
                        // current line height and xxAll the current column.
                        int x0 = 100;
                        int y0 = 100;
                        int x1 = 800;
                        int y1 = 1000;
                        // xx2 keeps the top edge, 100, so that vertical dividers can be drawn from
                        // it; it is later moved to the top of the readings table.
                        int xxAll = x0, yyAll = y0, xx2 = y0;
                        xPrint.xAddLine(new CQLine(x0, y0, x1, y0, 1));
                        xPrint.xAddLine(new CQLine(x1, y0, x1, y1, 1));
                        xPrint.xAddLine(new CQLine(x1, y1, x0, y1, 1));
                        xPrint.xAddLine(new CQLine(x0, y1, x0, y0, 1));
                        xx2 = yyAll;
                        xPrint.xAddBody(new CQBody(xxAll, yyAll + 15, "Project name", 12));
                        xPrint.xAddBody(new CQBody(xxAll = xxAll + 150, yyAll + 15, GVar.PTM.Prj.Name, 10));
                        // Each header line moves yyAll down: 145 after the project name, then 165,
                        // 185 and 205 after client, authority engineer and contractor. The
                        // dividers at x 250 run from 100 down to the current line.
                        xPrint.xAddLine(new CQLine(x0, yyAll = yyAll + 45, x1, yyAll, 1));
                        xPrint.xAddLine(new CQLine(xxAll, xx2, xxAll, yyAll, 1));
                        xPrint.xAddBody(new CQBody(x0, yyAll, "Client", 12));
                        xPrint.xAddBody(new CQBody(xxAll, yyAll, Client.xClient, 10));
                        xPrint.xAddLine(new CQLine(x0, yyAll = yyAll + 20, x1, yyAll, 1));
                        xPrint.xAddLine(new CQLine(xxAll, xx2, xxAll, yyAll, 1));
                        xPrint.xAddBody(new CQBody(x0, yyAll, "Authority Engineer", 12));
                        xPrint.xAddBody(new CQBody(xxAll, yyAll, Client.xAuthorityEngineer, 10));                        
                        xPrint.xAddLine(new CQLine(x0, yyAll = yyAll + 20, x1, yyAll, 1));
                        xPrint.xAddLine(new CQLine(xxAll, xx2, xxAll, yyAll, 1));
                        xPrint.xAddBody(new CQBody(x0, yyAll, "EPC - Contractor", 12));
                        xPrint.xAddBody(new CQBody(xxAll, yyAll, Client.xEPCContractor, 10));
                        xPrint.xAddLine(new CQLine(x0, yyAll = yyAll + 20, x1, yyAll, 1));
                        xPrint.xAddLine(new CQLine(xxAll, xx2, xxAll, yyAll, 1));
                        xPrint.xAddBody(new CQBody(x0 + 60, yyAll = yyAll + 5, "COMPRESSIVE STRENGTH OF CEMENT MORTAR CUBES", 14));
                        xPrint.xAddLine(new CQLine(x0, yyAll = yyAll + 30, x1, yyAll, 1));
                        xPrint.xAddBody(new CQBody(x0 + 250, yyAll = yyAll + 5, "( As per IS 4031 Part-6 )", 12));
                        xPrint.xAddLine(new CQLine(x0, yyAll = yyAll + 30, x1, yyAll, 1));
                        
                        // At this point yyAll is 280. The detail block below has five rows of 20
                        // each and ends at 380, which is why its dividers run from xx2 + 280,
                        // which is 380.
                        xPrint.xAddLine(new CQLine(x0, yyAll = yyAll + 5, x1, yyAll, 1));
                        xPrint.xAddBody(new CQBody(x0, yyAll, "Batch No.", 10));
                        xPrint.xAddBody(new CQBody(xxAll, yyAll, xCube.xBatchNo, 10));
                        // This divider and the next two stand at x 250, 425 and 600, splitting
                        // labels from values in the detail block.
                        xPrint.xAddLine(new CQLine(xxAll, xx2+280, xxAll, yyAll, 1));
                        xPrint.xAddBody(new CQBody(xxAll = xxAll + 175, yyAll, "Date of Casting", 10));
                        xPrint.xAddLine(new CQLine(xxAll, xx2 + 280, xxAll, yyAll, 1));
                        xPrint.xAddBody(new CQBody(xxAll = xxAll + 175, yyAll, xCube.xCastingDate, 10));
                        xPrint.xAddLine(new CQLine(xxAll, xx2 + 280, xxAll, yyAll, 1));

                        xPrint.xAddLine(new CQLine(x0, yyAll = yyAll + 20, x1, yyAll, 1));
                        xPrint.xAddBody(new CQBody(x0, yyAll, "Location", 10));
                        // Each detail row resets xxAll to 250 for the value, then moves it to 425
                        // for the second label; that second label's value goes at 600.
                        xPrint.xAddBody(new CQBody(xxAll = x0 + 150, yyAll, xCube.xLocation, 10));
                        xPrint.xAddBody(new CQBody(xxAll = xxAll + 175, yyAll, "Date of Testing", 10));
                        xPrint.xAddBody(new CQBody(xxAll + 175, yyAll, xCube.xTestingDate, 10));

                        xPrint.xAddLine(new CQLine(x0, yyAll = yyAll + 20, x1, yyAll, 1));
                        xPrint.xAddBody(new CQBody(x0, yyAll, "Type of Cement", 10));
                        xPrint.xAddBody(new CQBody(xxAll = x0 + 150, yyAll, xCube.xCementType, 10));
                        xPrint.xAddBody(new CQBody(xxAll = xxAll + 175, yyAll, "Tested by", 10));
                        xPrint.xAddBody(new CQBody(xxAll + 175, yyAll, xCube.xTestedBy, 10));

                        xPrint.xAddLine(new CQLine(x0, yyAll = yyAll + 20, x1, yyAll, 1));
                        xPrint.xAddBody(new CQBody(x0, yyAll, "Grade of cement", 10));
                        xPrint.xAddBody(new CQBody(xxAll = x0 + 150, yyAll, xCube.xGradeOfCement, 10));
                        xPrint.xAddBody(new CQBody(xxAll = xxAll + 175, yyAll, "Age of the Cube ", 10));
                        xPrint.xAddBody(new CQBody(xxAll + 175, yyAll, xCube.xCubeAge, 10));

                        xPrint.xAddLine(new CQLine(x0, yyAll = yyAll + 20, x1, yyAll, 1));
                        xPrint.xAddBody(new CQBody(x0, yyAll, "Size of the Cube", 10));
                        xPrint.xAddBody(new CQBody(xxAll = x0 + 150, yyAll, xCube.xCubeSize, 10));
                        xPrint.xAddBody(new CQBody(xxAll = xxAll + 175, yyAll, "Area Of Cube", 10));
                        xPrint.xAddBody(new CQBody(xxAll + 175, yyAll, xCube.xCubeArea, 10));
                        xPrint.xAddLine(new CQLine(x0, yyAll = yyAll + 20, x1, yyAll, 1));
                        xPrint.xAddLine(new CQLine(x0, yyAll = yyAll + 5, x1, yyAll, 1));
                        // The readings table header sits at y 385, with columns at x 100, 160,
                        // 290, 420, 550 and 680.
                        xPrint.xAddBody(new CQBody(x0, yyAll, "SR No.", 10));
                        xPrint.xAddBody(new CQBody(xxAll = x0 + 60, yyAll, "Weight", 10));
                        xPrint.xAddBody(new CQBody(xxAll = xxAll + 130, yyAll, "Density", 10));
                        xPrint.xAddBody(new CQBody(xxAll = xxAll + 130, yyAll, "MaxLoad", 10));
                        xPrint.xAddBody(new CQBody(xxAll = xxAll + 130, yyAll, "Strength", 10));
                        xPrint.xAddBody(new CQBody(xxAll = xxAll + 130, yyAll, "Avg Strength", 10));
                        xPrint.xAddLine(new CQLine(x0, yyAll = yyAll + 20, x1, yyAll, 1));
                        // The readings come from the cache, so they must have been loaded for this
                        // ID beforehand; otherwise the table is printed empty.
                        List<LTCubeDetail> xCubeDetails = xGetListDetailsByID(xID);
                        for (int xx = 0; xx < xCubeDetails.Count; xx++)
                        {
                            if (xCubeDetails[xx].xWeight.ToString() != null && xCubeDetails[xx].xCubeDensity.ToString() != null && xCubeDetails[xx].xMaxLoad.ToString() != null && xCubeDetails[xx].xStrength.ToString() != null)
                            {
                                xPrint.xAddBody(new CQBody(x0, yyAll, xCubeDetails[xx].xSrNo.ToString(), 10));
                                xPrint.xAddBody(new CQBody(xxAll = x0 + 60, yyAll, xCubeDetails[xx].xWeight.ToString(), 10));
                                xPrint.xAddBody(new CQBody(xxAll = xxAll + 130, yyAll, xCubeDetails[xx].xCubeDensity.ToString(), 10));
                                xPrint.xAddBody(new CQBody(xxAll = xxAll + 130, yyAll, xCubeDetails[xx].xMaxLoad.ToString(), 10));
                                xPrint.xAddBody(new CQBody(xxAll = xxAll + 130, yyAll, xCubeDetails[xx].xStrength.ToString(), 10));
                                // Each reading moves the line down by 20 from 405. For example, 22
                                // readings end at 845, just above the remark line at 850.
                                xPrint.xAddLine(new CQLine(x0, yyAll = yyAll + 20, x1, yyAll, 1));
                            }
                        }

                        xxAll = x0 + 60;
                        // xx2 becomes 385, the top of the readings table, and the five column
                        // dividers run from there down to y 850.
                        xPrint.xAddLine(new CQLine(x0 + 60, xx2 = xx2 + 285, xxAll, y1 - 150, 1));
                        xPrint.xAddLine(new CQLine(xxAll = xxAll + 130, xx2, xxAll, yyAll = y1 - 150, 1));
                        xPrint.xAddLine(new CQLine(xxAll = xxAll + 130, xx2, xxAll, y1 - 150, 1));
                        xPrint.xAddLine(new CQLine(xxAll = xxAll + 130, xx2, xxAll, y1 - 150, 1));
                        xPrint.xAddLine(new CQLine(xxAll = xxAll + 130, xx2, xxAll, y1 - 150, 1));
                        // yyAll is now fixed at 850 whatever the number of readings. The remark
                        // lines follow at 870 and 890, and the signature labels at 930 and 970.
                        xPrint.xAddBody(new CQBody(x0, yyAll, "Remark", 10));
                        xPrint.xAddLine(new CQLine(x0+50, yyAll+20, x1-10, yyAll + 20, 1));
                        xPrint.xAddLine(new CQLine(x0,yyAll+40 , x1-10, yyAll+40, 1));
                        xPrint.xAddBody(new CQBody(x0, yyAll + 80, "Tested by", 10));
                        xPrint.xAddBody(new CQBody(x0 +600, yyAll + 80, "Witnessed by", 10));
                        xPrint.xAddBody(new CQBody(x0, yyAll + 120, "EPC's Representative", 10));
                        xPrint.xAddBody(new CQBody(x0 +575, yyAll + 120, "Authority Engineer", 10));

                        xPrint.xAddLine(new CQLine(x0, yyAll, x1, yyAll, 1));
                        // All lines and text collected above are handed to CQPrint in a single
                        // call. Only the first row matching the ID is needed, but a second
                        // matching row would print its own page.
                        xPrint.xPrint();
                    }
                }
            }
            catch
            {
            }
        }
    }
}
