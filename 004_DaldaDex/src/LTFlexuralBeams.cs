/*
 * Keeps flexural beam test records and their measurement rows in two static in-memory lists, and
 * moves them between SQL Server tables, a DevExpress spreadsheet and a printed report. The
 * DownLoad methods clear a list and refill it from dbo.PTM_LabFlexuralBeam or
 * dbo.PTM_LabFlexuralBeamDetail. xPopWS and xPopWSDetails draw those lists onto the first
 * worksheet, with the record ID in a hidden column 0. xSave, xUpDate and xSaveDetails read rows
 * back from the active sheet and write them with SQL built as text, while xPrint lays out a report
 * page for one record. A detail row belongs to a record when its xFlexuralBeamID equals the
 * record's xID. xPopWSDetails, xPrint and xGetListDetailsByID read only the detail list, so a
 * detail download must come first; most methods catch and discard their exceptions.
 */
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CQBClasses;
using Worksheet = DevExpress.Spreadsheet.Worksheet;

namespace DaldaDex
{
    /// <summary>
    /// Every member is static, so all callers share the same two lists. A download made for one
    /// screen replaces what any other caller then reads.
    /// </summary>
    public class LTFlexuralBeams
    {
        /// <summary>
        /// Record cache. Despite the name, DownLoadByDay, DownLoadAll and DownLoadByID all replace
        /// it, and AddRange can append to it. xPopWS, UpLoadAll, xGetList and the removal step in
        /// xDelete read or change it.
        /// </summary>
        private static List<LTFlexuralBeam> mLstDay = new List<LTFlexuralBeam>();
        /// <summary>
        /// Detail cache. DownLoadDetails leaves only one beam's rows in it, and DownLoadDetailsAll
        /// leaves every beam's rows. xGetListDetailsByID filters it by beam ID for the sheet and
        /// the printout.
        /// </summary>
        private static List<LTFlexuralBeamDetail> mLstDetails = new List<LTFlexuralBeamDetail>();

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal; for example
        /// a'b becomes a''b. A null value becomes an empty literal. Numeric detail fields do not
        /// pass through here and are sent through ToString.
        /// </summary>
        private static string xSqlStr(string xVal)
        {
            return xVal == null ? "" : xVal.Replace("'", "''");
        }

        /// <summary>
        /// Inserts the given records with one multi-row INSERT for each group of 100 records. It
        /// returns true whenever no exception escapes. The bool that each ExeNonQuery call returns
        /// is not checked, and the record cache is not changed.
        /// </summary>
        public static bool UpLoadLst(SqlConnection DBConn, List<LTFlexuralBeam> xLst)
        {
            try
            {
                int i = 0;
                int xN = 0;
                // Each pass builds one batch: pass xN covers indexes xN*100 to xN*100+99. With 250
                // records the passes send 100, 100 and 50 rows, and i ends at 299, which stops the
                // loop. With 0 records, or exactly 100, the last pass finds nothing, leaves xF
                // false and sends no statement.
                do
                {
                    bool xF = false;
                    StringBuilder sCom = new StringBuilder();
                    for (int k = 0; k < 100; k++)
                    {
                        i = xN * 100 + k;
                        if (i < xLst.Count)
                        {
                            // Every tuple starts with a comma, so the batch text has one extra
                            // comma at the front, which the Substring below removes. All nine
                            // fields are written as quoted text.
                            sCom.Append(",('" + xSqlStr(xLst[i].xID) + "','" + xSqlStr(xLst[i].xDocNo) + "','" + xSqlStr(xLst[i].xConcreteGrade) + "','" + xSqlStr(xLst[i].xCementBrand) + "','" + xSqlStr(xLst[i].xLocation) + "','" + xSqlStr(xLst[i].xCastingDate) + "','" + xSqlStr(xLst[i].xTestingDate) + "','" + xSqlStr(xLst[i].xTestedBy) + "','" + xSqlStr(xLst[i].xTestingAge) + "')");
                            // Marks that the batch holds at least one row. Without it, an empty
                            // batch would produce an INSERT with no VALUES.
                            xF = true;
                        }
                    }
                    xN++;
                    if (xF == true)
                    {
                        // Substring(1) drops the leading comma of the first tuple, which gives
                        // VALUES ('...'),('...').
                        string xCom = "INSERT INTO dbo.PTM_LabFlexuralBeam (xID,xDocNo,xConcreteGrade,xCementBrand,xLocation,xCastingDate,xTestingDate,xTestedBy,xTestingAge) VALUES" + sCom.ToString().Substring(1);
                        CQSQL.ExeNonQuery(DBConn, xCom, false);
                    }

                } while (i < xLst.Count);
                return true;
            }
            catch
            {
                // Any exception lands here and gives false, including a null list, whose Count
                // throws before anything is sent.
                return false;
            }
        }
        /// <summary>
        /// Empties the whole record table, then writes every cached record back one row at a time.
        /// xID is written back with each row, so detail rows keep their link to the record. The
        /// delete and the inserts run in one transaction, so a row that fails keeps the stored records.
        /// </summary>
        public static void UpLoadAll(SqlConnection DBConn)
        {
            try
            {
                // The delete, the inserts and the closing COMMIT or ROLLBACK are all sent on
                // DBConn after this statement, so they fall inside the transaction it opens.
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                bool xDone = CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_LabFlexuralBeam", false);
                foreach (LTFlexuralBeam xLTFlexuralBeam in mLstDay)
                {
                    string vxAllVal = "'" + xSqlStr(xLTFlexuralBeam.xID) + "','" + xSqlStr(xLTFlexuralBeam.xDocNo) + "','" + xSqlStr(xLTFlexuralBeam.xConcreteGrade) + "','" + xSqlStr(xLTFlexuralBeam.xCementBrand) + "','" + xSqlStr(xLTFlexuralBeam.xLocation) + "','" + xSqlStr(xLTFlexuralBeam.xCastingDate) + "','" + xSqlStr(xLTFlexuralBeam.xTestingDate) + "','" + xSqlStr(xLTFlexuralBeam.xTestedBy) + "','" + xSqlStr(xLTFlexuralBeam.xTestingAge) + "'";
                    string vxCom = "INSERT INTO dbo.PTM_LabFlexuralBeam (xID,xDocNo,xConcreteGrade,xCementBrand,xLocation,xCastingDate,xTestingDate,xTestedBy,xTestingAge) VALUES (" + vxAllVal + ")";
                    // Once any call returns false, the && short-circuits. The loop still runs to
                    // the end but sends no further INSERT, and xDone stays false for the rollback.
                    xDone = xDone && CQSQL.ExeNonQuery(DBConn, vxCom, false);

                }
                // Commits only when the delete and every insert reported success. An empty cache
                // with a successful delete commits an empty table.
                CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Uses the same 100-row batching as UpLoadLst, for detail rows. Each row carries its beam
        /// ID as escaped text and its five numbers as double.ToString() text inside quotes, so the
        /// server converts them to the column types. Returns true unless an exception escapes, and
        /// false for a null list.
        /// </summary>
        public static bool UpLoadDetails(SqlConnection DBConn, List<LTFlexuralBeamDetail> xLst)
        {
            try
            {
                int i = 0;
                int xN = 0;
                do
                {
                    bool xF = false;
                    StringBuilder sCom = new StringBuilder();
                    for (int k = 0; k < 100; k++)
                    {
                        i = xN * 100 + k;
                        if (i < xLst.Count)
                        {
                            // double.ToString() formats with the current culture, so the text sent
                            // follows the machine's decimal separator.
                            sCom.Append(",('" + xSqlStr(xLst[i].xFlexuralBeamID) + "','" + xLst[i].xSlNo.ToString() + "','" + xLst[i].xBeamSize.ToString() + "','" + xLst[i].xMaxLoad.ToString() + "','" + xLst[i].xFractionPositon.ToString() + "','" + xLst[i].xFlexuralStrength.ToString() + "')");
                            xF = true;
                        }
                    }
                    xN++;
                    if (xF == true)
                    {
                        string xCom = "INSERT INTO dbo.PTM_LabFlexuralBeamDetail (xFlexuralBeamID,xSlNo,xBeamSize,xMaxLoad,xFractionPositon,xFlexuralStrength) VALUES " + sCom.ToString().Substring(1);
                        CQSQL.ExeNonQuery(DBConn, xCom, false);
                    }

                } while (i < xLst.Count);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Empties the whole detail table, then reinserts every cached detail row one statement at
        /// a time, in one transaction, so a row that fails keeps the stored detail rows.
        /// </summary>
        public static void UpLoadDetailsAll(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                bool xDone = CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_LabFlexuralBeamDetail", false);
                foreach (LTFlexuralBeamDetail xLTFlexuralBeamDetail in mLstDetails)
                {
                    // As in UpLoadDetails, only the beam ID is escaped; the five numbers go in as
                    // their ToString text.
                    string vxAllVal = "'" + xSqlStr(xLTFlexuralBeamDetail.xFlexuralBeamID) + "','" + xLTFlexuralBeamDetail.xSlNo.ToString() + "','" + xLTFlexuralBeamDetail.xBeamSize.ToString() + "','" + xLTFlexuralBeamDetail.xMaxLoad.ToString() + "','" + xLTFlexuralBeamDetail.xFractionPositon.ToString() + "','" + xLTFlexuralBeamDetail.xFlexuralStrength.ToString() + "'";
                    string vxCom = "INSERT INTO dbo.PTM_LabFlexuralBeamDetail (xFlexuralBeamID,xSlNo,xBeamSize,xMaxLoad,xFractionPositon,xFlexuralStrength) VALUES (" + vxAllVal + ")";
                    // As in UpLoadAll, the first false result stops further inserts and leads to a
                    // rollback.
                    xDone = xDone && CQSQL.ExeNonQuery(DBConn, vxCom, false);

                }
                CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Replaces the record cache with the rows whose xTestingDate equals xDate. xSave writes
        /// the testing date as yyyyMMdd text.
        /// </summary>
        public static void DownLoadByDay(SqlConnection DBConn, string xDate)
        {
            try
            {
                // The cache is cleared before the query. If the query or a read fails, the catch
                // leaves the cache empty or holding only the rows read so far.
                mLstDay.Clear();

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_LabFlexuralBeam WHERE xTestingDate = @xDate", DBConn);
                cmd.CommandType = CommandType.Text;
                // The value goes in as a parameter and is not spliced into the SQL text. A null
                // xDate is sent as an empty string.
                cmd.Parameters.AddWithValue("@xDate", xDate ?? "");

                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        LTFlexuralBeam _LTFlexuralBeam = new LTFlexuralBeam();
                        // Values are kept as read, without the Trim that DownLoadAll applies.
                        // Later lookups, such as the removal in xDelete and xGetListDetailsByID,
                        // compare IDs with exact string equality.
                        _LTFlexuralBeam.xID = reader["xID"].ToString();
                        _LTFlexuralBeam.xTestingDate = reader["xTestingDate"].ToString();
                        _LTFlexuralBeam.xConcreteGrade = reader["xConcreteGrade"].ToString();
                        _LTFlexuralBeam.xDocNo = reader["xDocNo"].ToString();
                        _LTFlexuralBeam.xCementBrand = reader["xCementBrand"].ToString();
                        _LTFlexuralBeam.xLocation = reader["xLocation"].ToString();
                        _LTFlexuralBeam.xCastingDate = reader["xCastingDate"].ToString();
                        _LTFlexuralBeam.xTestedBy = reader["xTestedBy"].ToString();
                        _LTFlexuralBeam.xTestingAge = reader["xTestingAge"].ToString();
                        mLstDay.Add(_LTFlexuralBeam);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Replaces the record cache with every row of the record table and trims each value. The
        /// same clear-first behaviour on failure applies as in DownLoadByDay.
        /// </summary>
        public static void DownLoadAll(SqlConnection DBConn)
        {
            try
            {

                mLstDay.Clear();

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_LabFlexuralBeam", DBConn);
                cmd.CommandType = CommandType.Text;

                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        LTFlexuralBeam _LTFlexuralBeam = new LTFlexuralBeam();
                        _LTFlexuralBeam.xID = reader["xID"].ToString().Trim();
                        _LTFlexuralBeam.xTestingDate = reader["xTestingDate"].ToString().Trim();
                        _LTFlexuralBeam.xConcreteGrade = reader["xConcreteGrade"].ToString().Trim();
                        _LTFlexuralBeam.xDocNo = reader["xDocNo"].ToString().Trim();
                        _LTFlexuralBeam.xCementBrand = reader["xCementBrand"].ToString().Trim();
                        _LTFlexuralBeam.xLocation = reader["xLocation"].ToString().Trim();
                        _LTFlexuralBeam.xCastingDate = reader["xCastingDate"].ToString().Trim();
                        _LTFlexuralBeam.xTestedBy = reader["xTestedBy"].ToString().Trim();
                        _LTFlexuralBeam.xTestingAge = reader["xTestingAge"].ToString().Trim();
                        mLstDay.Add(_LTFlexuralBeam);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces the record cache with the rows whose xID equals the argument, untrimmed as in
        /// DownLoadByDay. A null ID is sent as an empty string.
        /// </summary>
        public static void DownLoadByID(SqlConnection DBConn, string xID)
        {
            try
            {
                mLstDay.Clear();

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_LabFlexuralBeam WHERE xID = @xID", DBConn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@xID", xID ?? "");

                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        LTFlexuralBeam _LTFlexuralBeam = new LTFlexuralBeam();
                        _LTFlexuralBeam.xID = reader["xID"].ToString();
                        _LTFlexuralBeam.xTestingDate = reader["xTestingDate"].ToString();
                        _LTFlexuralBeam.xConcreteGrade = reader["xConcreteGrade"].ToString();
                        _LTFlexuralBeam.xDocNo = reader["xDocNo"].ToString();
                        _LTFlexuralBeam.xCementBrand = reader["xCementBrand"].ToString();
                        _LTFlexuralBeam.xLocation = reader["xLocation"].ToString();
                        _LTFlexuralBeam.xCastingDate = reader["xCastingDate"].ToString();
                        _LTFlexuralBeam.xTestedBy = reader["xTestedBy"].ToString();
                        _LTFlexuralBeam.xTestingAge = reader["xTestingAge"].ToString();
                        mLstDay.Add(_LTFlexuralBeam);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Replaces the detail cache with the rows of one beam, so afterwards xGetListDetailsByID
        /// finds rows only for that beam ID.
        /// </summary>
        public static void DownLoadDetails(SqlConnection DBConn, string xFlexuralBeamID)
        {
            try
            {
                mLstDetails.Clear();

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_LabFlexuralBeamDetail WHERE xFlexuralBeamID = @xFlexuralBeamID", DBConn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@xFlexuralBeamID", xFlexuralBeamID ?? "");

                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        LTFlexuralBeamDetail _LTFlexuralBeamDetail = new LTFlexuralBeamDetail();
                        _LTFlexuralBeamDetail.xFlexuralBeamID = reader["xFlexuralBeamID"].ToString();
                        _LTFlexuralBeamDetail.xSlNo = Convert.ToDouble(reader["xSlNo"].ToString());
                        _LTFlexuralBeamDetail.xBeamSize = Convert.ToDouble(reader["xBeamSize"].ToString());
                        _LTFlexuralBeamDetail.xMaxLoad = Convert.ToDouble(reader["xMaxLoad"].ToString());
                        _LTFlexuralBeamDetail.xFractionPositon = Convert.ToDouble(reader["xFractionPositon"].ToString());
                        _LTFlexuralBeamDetail.xFlexuralStrength = Convert.ToDouble(reader["xFlexuralStrength"].ToString());
                        mLstDetails.Add(_LTFlexuralBeamDetail);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Replaces the detail cache with the rows of every beam. Only the beam ID is trimmed; the
        /// numbers are parsed as in DownLoadDetails.
        /// </summary>
        public static void DownLoadDetailsAll(SqlConnection DBConn)
        {
            try
            {
                mLstDetails.Clear();

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_LabFlexuralBeamDetail", DBConn);
                cmd.CommandType = CommandType.Text;

                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        LTFlexuralBeamDetail _LTFlexuralBeamDetail = new LTFlexuralBeamDetail();
                        _LTFlexuralBeamDetail.xFlexuralBeamID = reader["xFlexuralBeamID"].ToString().Trim();
                        _LTFlexuralBeamDetail.xSlNo = Convert.ToDouble(reader["xSlNo"].ToString());
                        _LTFlexuralBeamDetail.xBeamSize = Convert.ToDouble(reader["xBeamSize"].ToString());
                        _LTFlexuralBeamDetail.xMaxLoad = Convert.ToDouble(reader["xMaxLoad"].ToString());
                        _LTFlexuralBeamDetail.xFractionPositon = Convert.ToDouble(reader["xFractionPositon"].ToString());
                        _LTFlexuralBeamDetail.xFlexuralStrength = Convert.ToDouble(reader["xFlexuralStrength"].ToString());
                        mLstDetails.Add(_LTFlexuralBeamDetail);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends records to the cache. With xClear true the cache is emptied first, so the list
        /// passed in becomes its whole content. Nothing is written to the database.
        /// </summary>
        public static void AddRange(List<LTFlexuralBeam> xLst, bool xClear)
        {
            if (xClear == true)
                mLstDay.Clear();
            mLstDay.AddRange(xLst);
        }
        /// <summary>
        /// Same as the record overload, for the detail cache.
        /// </summary>
        public static void AddRange(List<LTFlexuralBeamDetail> xLst, bool xClear)
        {
            if (xClear == true)
                mLstDetails.Clear();
            mLstDetails.AddRange(xLst);
        }
        /// <summary>
        /// Reads the active sheet and inserts its new rows as new records with a generated ID; a
        /// new row is one whose hidden ID is missing or shorter than 18 characters. Rows that
        /// already carry a long ID are skipped here, and xUpDate changes those.
        /// </summary>
        public static void xSave(IWorkbook xWB, SqlConnection DBConn)
        {
            try
            {

                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                // The first used row is taken as the header, which is where xPopWS writes it, so
                // reading starts one row below it.
                CellRange xCellUsedRange = xWS.GetUsedRange();
                List<LTFlexuralBeam> xLst = new List<LTFlexuralBeam>();

                for (int i = xCellUsedRange.TopRowIndex + 1; i <= xCellUsedRange.BottomRowIndex; i++)
                {
                    // An ID of 18 or more characters marks a row that came from the database. A
                    // shorter value, or no value, marks a new row.
                    if (xCellUsedRange[i, 0].Value == null || xCellUsedRange[i, 0].Value.ToString().Length < 18)
                    {
                        LTFlexuralBeam _LTFlexuralBeam = new LTFlexuralBeam();
                        // The row index is appended to the format string. Digits are not format
                        // specifiers, so they pass through as literal text. yy MM dd hh mm ss
                        // gives 12 characters, ffff gives 4, and the index gives 2, for 18 in
                        // total. For example, row 5 adds "05". Row 100 and above adds three digits
                        // and gives 19 characters, which the length check above also takes as
                        // saved.
                        _LTFlexuralBeam.xID = DateTime.Now.ToString("yyMMddhhmmssffff" + i.ToString("00"));

                        // Columns 1 to 8 of a new row must all be filled. The first empty one
                        // returns from the method before UpLoadLst, so no row of this call is
                        // saved, not even complete rows above it.
                        if (xWS[i, 1].Value == null || xWS[i, 1].Value == "")
                        {
                            return;
                        }
                        if (xWS[i, 2].Value == null || xWS[i, 2].Value == "")
                        {
                            return;
                        }
                        if (xWS[i, 3].Value == null || xWS[i, 3].Value == "")
                        {
                            return;
                        }
                        if (xWS[i, 4].Value == null || xWS[i, 4].Value == "")
                        {
                            return;
                        }
                        if (xWS[i, 5].Value == null || xWS[i, 5].Value == "")
                        {
                            return;
                        }
                        if (xWS[i, 6].Value == null || xWS[i, 6].Value == "")
                        {
                            return;
                        }
                        if (xWS[i, 7].Value == null || xWS[i, 7].Value == "")
                        {
                            return;
                        }
                        if (xWS[i, 8].Value == null || xWS[i, 8].Value == "")
                        {
                            return;
                        }

                        // Column 1 must hold a date: the cast throws for any other cell value, and
                        // the catch ends the save with nothing written. The date is stored as
                        // yyyyMMdd text, the form DownLoadByDay compares with; the other columns
                        // are stored as their cell text.
                        _LTFlexuralBeam.xTestingDate = ((DateTime)xWS[i, 1].Value.ToObject()).ToString("yyyyMMdd");
                        _LTFlexuralBeam.xDocNo = xWS[i, 2].Value.ToString();
                        _LTFlexuralBeam.xConcreteGrade = xWS[i, 3].Value.ToString();
                        _LTFlexuralBeam.xCementBrand = xWS[i, 4].Value.ToString();
                        _LTFlexuralBeam.xLocation = xWS[i, 5].Value.ToString();
                        _LTFlexuralBeam.xCastingDate = xWS[i, 6].Value.ToString();
                        _LTFlexuralBeam.xTestedBy = xWS[i, 7].Value.ToString();
                        _LTFlexuralBeam.xTestingAge = xWS[i, 8].Value.ToString();

                        xLst.Add(_LTFlexuralBeam);
                    }
                }
                // Its true or false result is dropped. The new records are not added to mLstDay,
                // so xPopWS shows them only after another download.
                LTFlexuralBeams.UpLoadLst(DBConn, xLst);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Replaces all measurement rows of beam xID with the rows on the active sheet. The old
        /// rows are deleted after every cell is parsed. An empty or non-numeric cell in columns 1-5
        /// then throws and leaves the beam's stored rows as they were. The method returns true in
        /// every case.
        /// </summary>
        public static bool xSaveDetails(IWorkbook xWBDetail, string xID, SqlConnection DBConn)
        {
            try
            {
                Worksheet xWSDetail = xWBDetail.Worksheets.ActiveWorksheet;
                CellRange xCellUsedRange = xWSDetail.GetUsedRange();
                List<LTFlexuralBeamDetail> xLst = new List<LTFlexuralBeamDetail>();

                for (int i = xCellUsedRange.TopRowIndex + 1; i <= xCellUsedRange.BottomRowIndex; i++)
                {
                    LTFlexuralBeamDetail _LTFlexuralBeamDetail = new LTFlexuralBeamDetail();
                    // Every row gets the given beam ID; column 0 of the detail sheet is not read.
                    _LTFlexuralBeamDetail.xFlexuralBeamID = xID;
                    _LTFlexuralBeamDetail.xSlNo = Convert.ToDouble(xWSDetail[i, 1].Value.ToString());
                    _LTFlexuralBeamDetail.xBeamSize = Convert.ToDouble(xWSDetail[i, 2].Value.ToString());
                    _LTFlexuralBeamDetail.xMaxLoad = Convert.ToDouble(xWSDetail[i, 3].Value.ToString());
                    _LTFlexuralBeamDetail.xFractionPositon = Convert.ToDouble(xWSDetail[i, 4].Value.ToString());
                    _LTFlexuralBeamDetail.xFlexuralStrength = Convert.ToDouble(xWSDetail[i, 5].Value.ToString());
                    xLst.Add(_LTFlexuralBeamDetail);
                }
                // DeleteDetails and UpLoadDetails catch their own exceptions, so a database
                // failure from here on raises no message box.
                DeleteDetails(DBConn, xID);
                // The detail cache is not updated with the new rows, so xPopWSDetails shows them
                // only after the details are downloaded again.
                LTFlexuralBeams.UpLoadDetails(DBConn, xLst);
            }
            catch (Exception ex)
            {
                // Parse errors, such as a blank or non-numeric cell, surface here as a message
                // box.
                MessageBox.Show(ex.Message);
            }
            return true;
        }
        /// <summary>
        /// Deletes only the record rows with this xID. Its detail rows stay until DeleteDetails is
        /// called, as xDelete does.
        /// </summary>
        public static void Delete(SqlConnection DBConn, string xID)
        {
            try
            {
                string vxSQL = "DELETE FROM dbo.PTM_LabFlexuralBeam WHERE xID ='" + xSqlStr(xID) + "'";
                CQSQL.ExeNonQuery(DBConn, vxSQL, false);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Deletes the record and its details, removes the record from the cache, then redraws the
        /// first sheet from the record cache.
        /// </summary>
        public static void xDelete(SqlConnection DBConn, IWorkbook xWB, string xID)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                Delete(DBConn, xID);
                DeleteDetails(DBConn, xID);
                // Removes every cached record whose xID matches exactly, so the redraw below no
                // longer lists it, even without a new download.
                mLstDay.RemoveAll(p => p.xID == xID);
                LTFlexuralBeams.xPopWS(xWB);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Deletes all measurement rows of one beam. Errors are swallowed, so callers cannot tell
        /// whether rows were removed.
        /// </summary>
        public static void DeleteDetails(SqlConnection DBConn, string xID)
        {
            try
            {
                string vxSQL = "DELETE FROM dbo.PTM_LabFlexuralBeamDetail WHERE xFlexuralBeamID ='" + xSqlStr(xID) + "'";
                CQSQL.ExeNonQuery(DBConn, vxSQL, false);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Writes the sheet row whose hidden ID equals xID back to its record with an UPDATE. Every
        /// row, above or below the target, must have columns 1 to 8 filled. The first row with an
        /// empty one ends the method, and if that row comes before the target row, nothing is
        /// updated.
        /// </summary>
        public static void xUpDate(IWorkbook xWB, SqlConnection DBConn, string xID)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                CellRange xCellUsedRange = xWS.GetUsedRange();
                for (int i = xCellUsedRange.TopRowIndex + 1; i <= xCellUsedRange.BottomRowIndex; i++)
                {
                    LTFlexuralBeam _LTFlexuralBeam = new LTFlexuralBeam();

                    if (xWS[i, 1].Value == null || xWS[i, 1].Value == "")
                    {
                        return;
                    }
                    if (xWS[i, 2].Value == null || xWS[i, 2].Value == "")
                    {
                        return;
                    }
                    if (xWS[i, 3].Value == null || xWS[i, 3].Value == "")
                    {
                        return;
                    }
                    if (xWS[i, 4].Value == null || xWS[i, 4].Value == "")
                    {
                        return;
                    }
                    if (xWS[i, 5].Value == null || xWS[i, 5].Value == "")
                    {
                        return;
                    }
                    if (xWS[i, 6].Value == null || xWS[i, 6].Value == "")
                    {
                        return;
                    }
                    if (xWS[i, 7].Value == null || xWS[i, 7].Value == "")
                    {
                        return;
                    }
                    if (xWS[i, 8].Value == null || xWS[i, 8].Value == "")
                    {
                        return;
                    }
                    // Compares the hidden ID cell's text with xID exactly. Each matching row sends
                    // its own UPDATE.
                    if (xWS[i, 0].Value.ToString() == xID)
                    {
                        // The testing date is read but is not in the SET list below, so this
                        // method never changes the stored testing date. The other seven columns
                        // are overwritten with the cell text.
                        _LTFlexuralBeam.xTestingDate = xWS[i, 1].Value.ToString();
                        _LTFlexuralBeam.xDocNo = xWS[i, 2].Value.ToString();
                        _LTFlexuralBeam.xConcreteGrade = xWS[i, 3].Value.ToString();
                        _LTFlexuralBeam.xCementBrand = xWS[i, 4].Value.ToString();
                        _LTFlexuralBeam.xLocation = xWS[i, 5].Value.ToString();
                        _LTFlexuralBeam.xCastingDate = xWS[i, 6].Value.ToString();
                        _LTFlexuralBeam.xTestedBy = xWS[i, 7].Value.ToString();
                        _LTFlexuralBeam.xTestingAge = xWS[i, 8].Value.ToString();

                        string xCom = "UPDATE dbo.PTM_LabFlexuralBeam  SET xDocNo = '" + xSqlStr(_LTFlexuralBeam.xDocNo) + "',xConcreteGrade = '" + xSqlStr(_LTFlexuralBeam.xConcreteGrade) + "',xCementBrand = '" + xSqlStr(_LTFlexuralBeam.xCementBrand) + "',xLocation = '" + xSqlStr(_LTFlexuralBeam.xLocation) + "',xCastingDate = '" + xSqlStr(_LTFlexuralBeam.xCastingDate) + "',xTestedBy = '" + xSqlStr(_LTFlexuralBeam.xTestedBy) + "',xTestingAge = '" + xSqlStr(_LTFlexuralBeam.xTestingAge) + "' WHERE xID='" + xSqlStr(xID) + "' ;";
                        CQSQL.ExeNonQuery(DBConn, xCom, false);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Redraws the first worksheet from the record cache. The header goes in row 0, then one
        /// row for each cached record, in cache order, from row 1. Column 0 holds the record ID and
        /// is hidden; xSave, xUpDate and xPrint read that cell to tell rows apart.
        /// </summary>
        public static void xPopWS(IWorkbook xWB)
        {
            try
            {
                // BeginUpdate pauses redrawing while the sheet is rebuilt. EndUpdate sits in the
                // finally block and runs even after an error, so the workbook is not left in
                // update mode.
                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets[0];

                // Clearing the whole used range removes the values and formatting of earlier rows,
                // so a shorter cache leaves no old rows below.
                xWS.Clear(xWS.GetUsedRange());

                int xRows = 0;

                CellRange xCRHeader = xWS.Rows[0];
                xWS.Rows[0].Font.Bold = true;
                // FreezeRows(0) keeps the header row in view while scrolling.
                xWS.FreezeRows(0);

                xCRHeader[0].Value = "ID";
                xCRHeader[1].Value = "Testing Date";
                xCRHeader[2].Value = "Document No";
                xCRHeader[3].Value = "Concrete Grade";
                xCRHeader[4].Value = "Brand of Cement";
                xCRHeader[5].Value = "Location";
                xCRHeader[6].Value = "Date of Casting";
                xCRHeader[7].Value = "Tested By";
                xCRHeader[8].Value = "Age Testing";
                xWS.Columns[0].Visible = false;

                xWS.Rows[xRows].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);

                xWS.Columns[1].Width = 300;
                xWS.Columns[2].Width = 400;
                xWS.Columns[3].Width = 450;
                xWS.Columns[4].Width = 450;
                xWS.Columns[5].Width = 400;
                xWS.Columns[6].Width = 450;
                xWS.Columns[7].Width = 300;
                xWS.Columns[8].Width = 400;
                // Record i goes to row i+1. With three cached records, the data fills rows 1 to 3
                // and the used range ends at row 3.
                for (int i = 0; i < mLstDay.Count; i++)
                {
                    xRows++;

                    xCRHeader = xWS.Rows[xRows];
                    xCRHeader[0].Value = mLstDay[i].xID;
                    xCRHeader[1].Value = mLstDay[i].xTestingDate;
                    xCRHeader[2].Value = mLstDay[i].xDocNo;
                    xCRHeader[3].Value = mLstDay[i].xConcreteGrade;
                    xCRHeader[4].Value = mLstDay[i].xCementBrand;
                    xCRHeader[5].Value = mLstDay[i].xLocation;
                    xCRHeader[6].Value = mLstDay[i].xCastingDate;
                    xCRHeader[7].Value = mLstDay[i].xTestedBy;
                    xCRHeader[8].Value = mLstDay[i].xTestingAge;

                    xWS.Rows[xRows].Fill.BackgroundColor = Color.LightCyan;
                    xWS.Rows[xRows].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
                }
                xRows++;

                CellRange xCR = xWS.Columns[1];
                // Columns 1 and 7, testing date and tested by, get combo-box in-place editors over
                // the whole column. This method supplies no list items for them.
                xWS.CustomCellInplaceEditors.Add(xCR, CustomCellInplaceEditorType.ComboBox);
                CellRange xCR1 = xWS.Columns[7];
                xWS.CustomCellInplaceEditors.Add(xCR1, CustomCellInplaceEditorType.ComboBox);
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
        /// <summary>
        /// Redraws the first worksheet with the cached detail rows of beam xID. The values go in
        /// columns 1 to 5, with column 0 hidden and left empty, which is the layout xSaveDetails
        /// reads back. Only cached rows appear, so DownLoadDetails or DownLoadDetailsAll must run
        /// first.
        /// </summary>
        public static void xPopWSDetails(IWorkbook xWB, string xID)
        {
            try
            {
                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets[0];

                xWS.Clear(xWS.GetUsedRange());


                int xRows = 0;
                CellRange xCRHeader = xWS.Rows[0];
                xWS.Rows[0].Font.Bold = true;
                xWS.FreezeRows(0);

                // Column 0 gets no header; only the measurement columns are titled.
                xCRHeader[1].Value = "Sl. No.";
                xCRHeader[2].Value = "Beam Size";
                xCRHeader[3].Value = "Max Load";
                xCRHeader[4].Value = "Fraction Positon";
                xCRHeader[5].Value = "Flexural Strength";
                xWS.Columns[0].Visible = false;

                xWS.Rows[xRows].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);

                xWS.Columns[1].Width = 300;
                xWS.Columns[2].Width = 400;
                xWS.Columns[3].Width = 450;
                xWS.Columns[4].Width = 500;
                xWS.Columns[5].Width = 500;


                List<LTFlexuralBeamDetail> xLst = new List<LTFlexuralBeamDetail>();
                xLst = xGetListDetailsByID(xID);
                for (int i = 0; i < xLst.Count; i++)
                {
                    xRows++;


                    xCRHeader = xWS.Rows[xRows];

                    xCRHeader[1].Value = xLst[i].xSlNo;
                    xCRHeader[2].Value = xLst[i].xBeamSize;
                    xCRHeader[3].Value = xLst[i].xMaxLoad;
                    xCRHeader[4].Value = xLst[i].xFractionPositon;
                    xCRHeader[5].Value = xLst[i].xFlexuralStrength;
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
        /// <summary>
        /// ToList returns a separate list, so adding or removing items in the result leaves the
        /// cache list as it is.
        /// </summary>
        public static List<LTFlexuralBeam> xGetList()
        {
            try
            {
                return mLstDay.ToList();
            }
            catch
            {
                return new List<LTFlexuralBeam>();
            }
        }
        /// <summary>
        /// Returns a separate list built from the detail cache, as xGetList does.
        /// </summary>
        public static List<LTFlexuralBeamDetail> xGetListDetails()
        {
            try
            {
                return mLstDetails.ToList();
            }
            catch
            {
                return new List<LTFlexuralBeamDetail>();
            }
        }
        /// <summary>
        /// Matches the beam ID exactly. With no matching rows, or no downloaded details, the result
        /// is an empty list.
        /// </summary>
        public static List<LTFlexuralBeamDetail> xGetListDetailsByID(string xID)
        {
            return mLstDetails.ToList().FindAll(p => p.xFlexuralBeamID == xID).ToList();
        }
        /// <summary>
        /// Prints one report page for each sheet row whose hidden ID equals xID. The header fields
        /// come from that sheet row, the client lines from LTClientDetails and the table rows from
        /// the detail cache, so without a detail download the table prints empty.
        /// </summary>
        public static void xPrint(SqlConnection DBConn, IWorkbook xWB, string xID)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                CellRange xCellUsedRange = xWS.GetUsedRange();
                // Client details are fetched once, before any row matches, and reused for every
                // page.
                LTClientDetail _LTClientDetail = LTClientDetails.DownLoad(DBConn);

                for (int i = xCellUsedRange.TopRowIndex + 1; i <= xCellUsedRange.BottomRowIndex; i++)
                {
                    LTFlexuralBeam _LTFlexuralBeam = new LTFlexuralBeam();
                    if (xWS[i, 0].Value.ToString() == xID)
                    {
                        _LTFlexuralBeam.xTestingDate = xWS[i, 1].Value.ToString();
                        _LTFlexuralBeam.xDocNo = xWS[i, 2].Value.ToString();
                        _LTFlexuralBeam.xConcreteGrade = xWS[i, 3].Value.ToString();
                        _LTFlexuralBeam.xCementBrand = xWS[i, 4].Value.ToString();
                        _LTFlexuralBeam.xLocation = xWS[i, 5].Value.ToString();
                        _LTFlexuralBeam.xCastingDate = xWS[i, 6].Value.ToString();
                        _LTFlexuralBeam.xTestedBy = xWS[i, 7].Value.ToString();
                        _LTFlexuralBeam.xTestingAge = xWS[i, 8].Value.ToString();
                        CQPrint Prn = new CQPrint();

                        // Page frame: the outer box spans x 100 to 800 and y 100 to 1000. _y1 is
                        // the running vertical cursor and _x1 the current column. _y0 stays at the
                        // top edge until the table's column lines are drawn.
                        int x1 = 100, y1 = 100, x2 = 800, y2 = 1000;
                        int _x1 = x1, _y1 = y1, _y0 = y1;
                        Prn.xAddLine(new CQLine(x1, y1, x2, y1, 1)); // Top Horizontal
                        Prn.xAddLine(new CQLine(x2, y1, x2, y2, 1));   // Right Vertical
                        Prn.xAddLine(new CQLine(x2, y2, x1, y2, 1));   // Bottom Horizontal
                        Prn.xAddLine(new CQLine(x1, y2, x1, y1, 1));   // Left Vertical

                        _y0 = _y1;
                        Prn.xAddBody(new CQBody(_x1, _y1 + 15, "Project name", 12));
                        // _x1 += 150 moves the value column to x 250, which the client, engineer
                        // and contractor values below reuse.
                        Prn.xAddBody(new CQBody(_x1 += 150, _y1 + 15, GVar.PTM.Prj.Name, 10));
                        Prn.xAddLine(new CQLine(x1, _y1 += 45, x2, _y1, 1)); // Project Title below
                        Prn.xAddLine(new CQLine(x1, _y1 += 15, x2, _y1, 1));
                        // Divider between labels and values, at x 250, from the top edge down to
                        // the current line. Each later block redraws it from the top down to its
                        // new bottom.
                        Prn.xAddLine(new CQLine(_x1, _y0, _x1, _y1, 1));
                        Prn.xAddBody(new CQBody(x1, _y1, "Client", 12));    //Client
                        Prn.xAddBody(new CQBody(_x1, _y1, _LTClientDetail.xClient, 10));
                        Prn.xAddLine(new CQLine(x1, _y1 += 20, x2, _y1, 1)); // Client below
                        Prn.xAddLine(new CQLine(_x1, _y0, _x1, _y1, 1));
                        Prn.xAddBody(new CQBody(x1, _y1, "Authority Engineer", 12));
                        Prn.xAddBody(new CQBody(_x1, _y1, _LTClientDetail.xAuthorityEngineer, 10));
                        Prn.xAddLine(new CQLine(x1, _y1 += 20, x2, _y1, 1)); // Authority Engineer below
                        Prn.xAddLine(new CQLine(_x1, _y0, _x1, _y1, 1));
                        Prn.xAddBody(new CQBody(x1, _y1, "EPC - Contractor", 12));//Contractor
                        Prn.xAddBody(new CQBody(_x1, _y1, _LTClientDetail.xEPCContractor, 10));
                        Prn.xAddLine(new CQLine(x1, _y1 += 20, x2, _y1, 1)); // Contractor below
                        Prn.xAddLine(new CQLine(_x1, _y0, _x1, _y1, 1));


                        // Traced from the top, the project row ends at 145 and the client block
                        // lines fall at 160, 180, 200 and 220. The title therefore starts at 225
                        // and the standard line at 260.
                        Prn.xAddBody(new CQBody(x1 + 150, _y1 += 5, "FLEXURAL STRENGTH OF CONCRETE", 14));  //Head letters
                        Prn.xAddLine(new CQLine(x1, _y1 += 30, x2, _y1, 1));
                        Prn.xAddBody(new CQBody(x1 + 250, _y1 += 5, "( As per IS 516-1959 )", 12));  //Head letters
                        Prn.xAddLine(new CQLine(x1, _y1 += 30, x2, _y1, 1));

                        // The field table starts at y 295. Each field row holds two label-value
                        // pairs at x 100, 250, 425 and 600, and rows are 20 apart.
                        Prn.xAddLine(new CQLine(x1, _y1 += 5, x2, _y1, 1));
                        Prn.xAddBody(new CQBody(x1, _y1, "Document No", 10));
                        Prn.xAddBody(new CQBody(_x1, _y1, _LTFlexuralBeam.xDocNo, 10));
                        Prn.xAddLine(new CQLine(_x1, _y0 + 260, _x1, _y1, 1));
                        Prn.xAddBody(new CQBody(_x1 += 175, _y1, "Date of Casting", 10));
                        Prn.xAddLine(new CQLine(_x1, _y0 + 260, _x1, _y1, 1));
                        Prn.xAddBody(new CQBody(_x1 += 175, _y1, _LTFlexuralBeam.xCastingDate, 10));
                        Prn.xAddLine(new CQLine(_x1, _y0 + 260, _x1, _y1, 1));

                        Prn.xAddLine(new CQLine(x1, _y1 += 20, x2, _y1, 1));
                        Prn.xAddBody(new CQBody(x1, _y1, "Concrete Grade ", 10));
                        // _x1 is reset to x1 + 150 on each field row, because the row above left
                        // it at 600.
                        Prn.xAddBody(new CQBody(_x1 = x1 + 150, _y1, _LTFlexuralBeam.xConcreteGrade, 10));
                        Prn.xAddBody(new CQBody(_x1 += 175, _y1, "Date of Testing", 10));
                        Prn.xAddBody(new CQBody(_x1 += 175, _y1, _LTFlexuralBeam.xTestingDate, 10));

                        Prn.xAddLine(new CQLine(x1, _y1 += 20, x2, _y1, 1));
                        Prn.xAddBody(new CQBody(x1, _y1, "Brand of cement ", 10));
                        Prn.xAddBody(new CQBody(_x1 = x1 + 150, _y1, _LTFlexuralBeam.xCementBrand, 10));
                        Prn.xAddBody(new CQBody(_x1 += 175, _y1, "Tested by", 10));
                        Prn.xAddBody(new CQBody(_x1 += 175, _y1, _LTFlexuralBeam.xTestedBy, 10));

                        Prn.xAddLine(new CQLine(x1, _y1 += 20, x2, _y1, 1));
                        Prn.xAddBody(new CQBody(x1, _y1, "Location & Structure", 10));
                        Prn.xAddBody(new CQBody(_x1 = x1 + 150, _y1, _LTFlexuralBeam.xLocation, 10));
                        Prn.xAddBody(new CQBody(_x1 += 175, _y1, "Age of Testing", 10));
                        Prn.xAddBody(new CQBody(_x1 += 175, _y1, _LTFlexuralBeam.xTestingAge, 10));
                        Prn.xAddLine(new CQLine(x1, _y1 += 20, x2, _y1, 1));

                        // The table header sits at y 380, with column labels at x 100, 160, 290,
                        // 420, 550 and 680: first 60 apart, then 130 apart. Data rows start at
                        // 400.
                        Prn.xAddLine(new CQLine(x1, _y1 += 5, x2, _y1, 1));
                        Prn.xAddBody(new CQBody(x1, _y1, "Sl No.", 10));
                        Prn.xAddBody(new CQBody(_x1 = x1 + 60, _y1, "BeamSize", 10));
                        Prn.xAddBody(new CQBody(_x1 += 130, _y1, "MaxLoad", 10));
                        Prn.xAddBody(new CQBody(_x1 += 130, _y1, "FractionPositon", 10));
                        Prn.xAddBody(new CQBody(_x1 += 130, _y1, "FlexuralStrength", 10));
                        Prn.xAddBody(new CQBody(_x1 += 130, _y1, "Average", 10));
                        Prn.xAddLine(new CQLine(x1, _y1 += 20, x2, _y1, 1));

                        List<LTFlexuralBeamDetail> xLst = xGetListDetailsByID(xID);
                        // Each detail row is printed at the cursor, in cache order, and the cursor
                        // then moves 20 down.
                        for (int k = 0; k < xLst.Count; k++)
                        {
                            if (xLst[k].xSlNo.ToString() != null && xLst[k].xBeamSize.ToString() != null && xLst[k].xMaxLoad.ToString() != null && xLst[k].xFractionPositon.ToString() != null && xLst[k].xFlexuralStrength.ToString() != null)
                            {
                                Prn.xAddBody(new CQBody(x1, _y1, xLst[k].xSlNo.ToString(), 10));
                                Prn.xAddBody(new CQBody(_x1 = x1 + 60, _y1, xLst[k].xBeamSize.ToString(), 10));
                                Prn.xAddBody(new CQBody(_x1 += 130, _y1, xLst[k].xMaxLoad.ToString(), 10));
                                Prn.xAddBody(new CQBody(_x1 += 130, _y1, xLst[k].xFractionPositon.ToString(), 10));
                                Prn.xAddBody(new CQBody(_x1 += 130, _y1, xLst[k].xFlexuralStrength.ToString(), 10));
                                Prn.xAddLine(new CQLine(x1, _y1 += 20, x2, _y1, 1));
                            }
                        }

                        // _y0 += 285 sets the top of the column separators to 385. The five lines
                        // at x 160, 290, 420, 550 and 680 run down to 850, which is y2 - 150.
                        Prn.xAddLine(new CQLine(_x1 = x1 + 60, _y0 += 285, _x1, y2 - 150, 1));
                        // _y1 = y2 - 150 moves the cursor to 850 for the remark and signature
                        // block, however many table rows were printed.
                        Prn.xAddLine(new CQLine(_x1 += 130, _y0, _x1, _y1 = y2 - 150, 1));
                        Prn.xAddLine(new CQLine(_x1 += 130, _y0, _x1, y2 - 150, 1));
                        Prn.xAddLine(new CQLine(_x1 += 130, _y0, _x1, y2 - 150, 1));
                        Prn.xAddLine(new CQLine(_x1 += 130, _y0, _x1, y2 - 150, 1));



                        Prn.xAddBody(new CQBody(x1, _y1, "Remark", 10));
                        Prn.xAddLine(new CQLine(x1 + 50, _y1 + 20, x2 - 10, _y1 + 20, 1));
                        Prn.xAddLine(new CQLine(x1, _y1 + 40, x2 - 10, _y1 + 40, 1));

                        // The signature labels sit 80 and 120 below the remark line, at 930 and
                        // 970, inside the frame's bottom edge at 1000.
                        Prn.xAddBody(new CQBody(x1, _y1 + 80, "Tested by", 10));
                        Prn.xAddBody(new CQBody(x1 + 600, _y1 + 80, "Witnessed by", 10));
                        Prn.xAddBody(new CQBody(x1, _y1 + 120, "EPC's Representative", 10));
                        Prn.xAddBody(new CQBody(x1 + 575, _y1 + 120, "Authority Engineer", 10));
                        Prn.xAddLine(new CQLine(x1, _y1, x2, _y1, 1));
                        // Hands the collected lines and text to CQPrint, once for each matching
                        // sheet row.
                        Prn.xPrint();
                    }
                }

            }
            catch
            {
            }



        }
    }
}
