/*
 * Moves cement soundness test records and their per-mould readings between two SQL Server tables,
 * two static in-memory lists, DevExpress spreadsheet grids and a drawn report. The DownLoad
 * methods clear a list and refill it from a table. xPopWS and xPopWSDetails draw a grid from those
 * lists. xSave, xSaveDetails and xUpDate read a grid back and write rows through the UpLoad
 * methods, CQSQL.ExeNonQuery or an UPDATE. A reading belongs to a test when its xSoundCementID
 * equals the test's xID. Reads bind parameters, while writes build SQL text and quote strings
 * through xSqlText, and many methods end in a catch that returns quietly or shows a message box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraGantt;
using Microsoft.Data.SqlClient;
using System.Drawing;
using System.Linq;

namespace DaldaDex
{
    /// <summary>
    /// All members are static, so the two lists are one cache shared by every caller in the
    /// process, and any DownLoad or AddRange call replaces what every other caller sees.
    /// </summary>
    public class LTSoundnessofCements
    {
        /// <summary>
        /// Cache of test rows. Each DownLoad method for tests clears and refills it, AddRange
        /// appends to or replaces it, and xDelete removes one ID from it. xPopWS and UpLoadAll read
        /// it.
        /// </summary>
        static List<CQBClasses.LTSoundnessofCement> mLstDay = new List<CQBClasses.LTSoundnessofCement>();
        /// <summary>
        /// Cache of mould readings for any number of tests. xPopWSDetails and xPrint pick one
        /// test's rows out of it by xSoundCementID through xGetListDetailsByID, so readings must be
        /// downloaded or added before either is called.
        /// </summary>
        static List<CQBClasses.LTSoundnessofCementDetail> mLstDetails = new List<CQBClasses.LTSoundnessofCementDetail>();

        /// <summary>
        /// Prepares a value for a quoted SQL literal: null becomes an empty string and each single
        /// quote is doubled, so a'b is written as 'a''b' between the quotes the caller adds.
        /// </summary>
        static string xSqlText(string xValue)
        {
            return xValue == null ? "" : xValue.Replace("'", "''");
        }

        //Save---------------------------------------
        public static bool UpLoadLst(SqlConnection DBConn, List<CQBClasses.LTSoundnessofCement> xLst)
        {
            try
            {
                // Sends the list in batches of up to 100 rows, with one multi-row INSERT per
                // batch. t2 counts batches and t1 is the absolute index. For 250 rows, batch 0
                // covers 0 to 99, batch 1 covers 100 to 199 and batch 2 covers 200 to 249, after
                // which t1 has run on to 299 and the loop ends.
                int t1 = 0, t2 = 0;

                do
                {
                    bool t3 = false;

                    StringBuilder t4 = new StringBuilder();
                    for (int i = 0; i < 100; i++)
                    {
                        t1 = (t2 * 100) + i;

                        if (t1 < xLst.Count)
                        {
                            // The order of values here must match the INSERT column list below:
                            // ID, standard consistency, brand, cement type, week number, sampling
                            // date, testing date.
                            t4.Append(",(" +
                            "'" + xSqlText(xLst[t1].xID) + "'" + "," +
                            "'" + xSqlText(xLst[t1].xStandardConsistency) + "'" + "," +
                            "'" + xSqlText(xLst[t1].xBrandName) + "'" + "," +
                            "'" + xSqlText(xLst[t1].xTypeofCement) + "'" + "," +
                            "'" + xSqlText(xLst[t1].xWeekNo) + "'" + "," +
                            "'" + xSqlText(xLst[t1].xSamplingDate) + "'" + "," +
                            "'" + xSqlText(xLst[t1].xTestingDate) + "'" + ")");

                            // Marks that this batch got at least one row. With exactly 100 rows
                            // the loop makes a second pass whose indices 100 to 199 are all past
                            // the end, and this flag keeps an empty INSERT from being sent.
                            t3 = true;
                        }
                    }
                    t2 = t2 + 1;

                    if (t3)
                    {
                        // Every row was appended with a leading comma, so Substring(1) drops only
                        // the first one and leaves commas between the row tuples.
                        string t5 = "INSERT INTO dbo.PTM_LabSoundnessofCement " +
                                       "(xID,xStandardConsistency,xBrandName,xTypeofCement,xWeekNo,xSamplingDate,xTestingDate) " +
                                       "VALUES" + t4.ToString().Substring(1);

                        CQSQL.ExeNonQuery(DBConn, t5);
                    }
                }
                while (t1 < xLst.Count);
                // False comes only from an exception. An empty list sends nothing: the first pass
                // ends with t1 at 99, which is not below 0, and true is returned.
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Empties the whole table, then reinserts every cached test one row at a time. xID is
        /// part of the insert.
        /// </summary>
        public static void UpLoadAll(SqlConnection DBConn)
        {
            try
            {
                // The table is emptied first and then filled from mLstDay alone, so rows not in
                // the cache are gone afterwards. An exception in any insert leaves the table
                // holding only the rows inserted before it.
                string t1 = "DELETE FROM dbo.PTM_LabSoundnessofCement";
                CQSQL.ExeNonQuery(DBConn, t1);
                foreach (var t2 in mLstDay)
                {
                    var t3 = "'" + xSqlText(t2.xID) + "'" + "," +
                             "'" + xSqlText(t2.xStandardConsistency) + "'" + "," +
                             "'" + xSqlText(t2.xBrandName) + "'" + "," +
                             "'" + xSqlText(t2.xTypeofCement) + "'" + "," +
                             "'" + xSqlText(t2.xWeekNo) + "'" + "," +
                             "'" + xSqlText(t2.xSamplingDate) + "'" + "," +
                             "'" + xSqlText(t2.xTestingDate) + "'";

                    string t4 = "INSERT INTO dbo.PTM_LabSoundnessofCement " +
                                 "(xID,xStandardConsistency,xBrandName,xTypeofCement,xWeekNo,xSamplingDate,xTestingDate) " +
                                 "VALUES (" + t3 + ")";

                    CQSQL.ExeNonQuery(DBConn, t4);
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes readings in batches of up to 100 rows, with the same index scheme as UpLoadLst.
        /// Numeric fields go in through ToString and are quoted like text. Unlike UpLoadLst, the
        /// result of each INSERT is checked.
        /// </summary>
        public static bool UpLoadDetails(SqlConnection DBConn, List<CQBClasses.LTSoundnessofCementDetail> xLst)
        {
            try
            {
                int t1 = 0, t2 = 0;

                do
                {
                    bool t3 = false;

                    StringBuilder t4 = new StringBuilder();
                    for (int i = 0; i < 100; i++)
                    {
                        t1 = (t2 * 100) + i;

                        if (t1 < xLst.Count)
                        {
                            // The order of values must match the column list below: test ID, mould
                            // number, initial reading, final reading, difference.
                            t4.Append(",(" +
                            "'" + xSqlText(xLst[t1].xSoundCementID) + "'" + "," +
                            "'" + xLst[t1].xMouldNumber.ToString() + "'" + "," +
                            "'" + xLst[t1].xInitialReading.ToString() + "'" + "," +
                            "'" + xLst[t1].xFinalReading.ToString() + "'" + "," +
                            "'" + xLst[t1].xDifference.ToString() + "'" + ")");

                            t3 = true;
                        }
                    }
                    t2 = t2 + 1;

                    if (t3)
                    {
                        string t5 = "INSERT INTO dbo.PTM_LabSoundnessofCementDetail " +
                                       "(xSoundCementID,xMouldNumber,xInitialReading,xFinalReading,xDifference) " +
                                       "VALUES" + t4.ToString().Substring(1);

                        // Stops at the first batch CQSQL.ExeNonQuery reports as failed. Batches
                        // sent before it stay in the table, and no later batch is sent.
                        if (!CQSQL.ExeNonQuery(DBConn, t5)) { return false; }
                    }
                }
                while (t1 < xLst.Count);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static void UpLoadDetailsAll(SqlConnection DBConn)
        {
            try
            {
                // Empties the whole readings table, not just one test's rows, then inserts each
                // cached reading with its own INSERT, so readings missing from mLstDetails are
                // lost.
                string t1 = "DELETE FROM dbo.PTM_LabSoundnessofCementDetail";
                CQSQL.ExeNonQuery(DBConn, t1);
                foreach (var t2 in mLstDetails)
                {
                    var t3 = "'" + xSqlText(t2.xSoundCementID) + "'" + "," +
                             "'" + t2.xMouldNumber.ToString() + "'" + "," +
                             "'" + t2.xInitialReading.ToString() + "'" + "," +
                             "'" + t2.xFinalReading.ToString() + "'" + "," +
                             "'" + t2.xDifference.ToString() + "'";

                    string t4 = "INSERT INTO dbo.PTM_LabSoundnessofCementDetail " +
                                 "(xSoundCementID,xMouldNumber,xInitialReading,xFinalReading,xDifference) " +
                                 "VALUES (" + t3 + ")";

                    CQSQL.ExeNonQuery(DBConn, t4);
                }
            }
            catch { }
        }
        //DownLoad
        public static void DownLoadByDay(SqlConnection DBConn, string xDate)
        {
            try
            {
                // The cache is cleared before the query, so a failure leaves it empty or holding
                // only the rows read before the exception.
                mLstDay.Clear();
                SqlCommand t1 = new SqlCommand("SELECT * FROM " + "dbo.PTM_LabSoundnessofCement" + " WHERE xTestingDate = @xDate", DBConn)
                {
                    CommandType = CommandType.Text
                };
                // A null date is bound as an empty string. The match is on text, so xDate must use
                // the same form as the stored xTestingDate, which xSave writes as yyyyMMdd.
                t1.Parameters.AddWithValue("@xDate", xDate ?? "");
                using (SqlDataReader t2 = t1.ExecuteReader())
                {
                    while (t2.Read())
                    {
                        CQBClasses.LTSoundnessofCement t3 = new CQBClasses.LTSoundnessofCement();
                        // Values are copied as read, without the Trim that DownLoadAll applies.
                        t3.xID = t2["xID"].ToString();
                        t3.xStandardConsistency = t2["xStandardConsistency"].ToString();
                        t3.xBrandName = t2["xBrandName"].ToString();
                        t3.xTypeofCement = t2["xTypeofCement"].ToString();
                        t3.xWeekNo = t2["xWeekNo"].ToString();
                        t3.xSamplingDate = t2["xSamplingDate"].ToString();
                        t3.xTestingDate = t2["xTestingDate"].ToString();

                        mLstDay.Add(t3);
                    }
                }
            }
            catch { }
        }

        public static void DownLoadAll(SqlConnection DBConn)
        {
            try
            {
                // Loads every test into the cleared cache, trimming each value.
                mLstDay.Clear();

                SqlCommand t1 = new SqlCommand("SELECT * FROM " + "dbo.PTM_LabSoundnessofCement", DBConn)
                {
                    CommandType = CommandType.Text
                };
                using (SqlDataReader t2 = t1.ExecuteReader())
                {
                    while (t2.Read())
                    {
                        CQBClasses.LTSoundnessofCement mT = new CQBClasses.LTSoundnessofCement();
                        mT.xID = t2["xID"].ToString().Trim();
                        mT.xStandardConsistency = t2["xStandardConsistency"].ToString().Trim();
                        mT.xBrandName = t2["xBrandName"].ToString().Trim();
                        mT.xTypeofCement = t2["xTypeofCement"].ToString().Trim();
                        mT.xWeekNo = t2["xWeekNo"].ToString().Trim();
                        mT.xSamplingDate = t2["xSamplingDate"].ToString().Trim();
                        mT.xTestingDate = t2["xTestingDate"].ToString().Trim();

                        mLstDay.Add(mT);
                    }
                }
            }
            catch { }
        }

        public static void DownLoadByID(SqlConnection DBConn, string xID)
        {
            try
            {
                // Clears the cache and loads the test or tests whose xID matches. A null ID is
                // bound as an empty string, and an ID that matches nothing leaves the cache empty.
                mLstDay.Clear();
                SqlCommand t1 = new SqlCommand("SELECT * FROM " + "dbo.PTM_LabSoundnessofCement" + " WHERE xID = @xID", DBConn)
                {
                    CommandType = CommandType.Text
                };
                t1.Parameters.AddWithValue("@xID", xID ?? "");
                using (SqlDataReader t2 = t1.ExecuteReader())
                {
                    while (t2.Read())
                    {
                        CQBClasses.LTSoundnessofCement t3 = new CQBClasses.LTSoundnessofCement();
                        t3.xID = t2["xID"].ToString();
                        t3.xStandardConsistency = t2["xStandardConsistency"].ToString();
                        t3.xBrandName = t2["xBrandName"].ToString();
                        t3.xTypeofCement = t2["xTypeofCement"].ToString();
                        t3.xWeekNo = t2["xWeekNo"].ToString();
                        t3.xSamplingDate = t2["xSamplingDate"].ToString();
                        t3.xTestingDate = t2["xTestingDate"].ToString();

                        mLstDay.Add(t3);
                    }
                }
            }
            catch { }
        }

        public static void DownLoadDetails(SqlConnection DBConn, string xSoundCementID)
        {
            try
            {
                // Only this test's readings stay in the cache afterwards, because the readings of
                // every other test are cleared along with it.
                mLstDetails.Clear();
                SqlCommand t1 = new SqlCommand("SELECT * FROM " + "dbo.PTM_LabSoundnessofCementDetail" + " WHERE xSoundCementID = @xSoundCementID", DBConn)
                {
                    CommandType = CommandType.Text
                };
                t1.Parameters.AddWithValue("@xSoundCementID", xSoundCementID ?? "");
                using (SqlDataReader t2 = t1.ExecuteReader())
                {
                    while (t2.Read())
                    {
                        CQBClasses.LTSoundnessofCementDetail t3 = new CQBClasses.LTSoundnessofCementDetail();
                        t3.xSoundCementID = t2["xSoundCementID"].ToString();
                        t3.xMouldNumber = Convert.ToDouble(t2["xMouldNumber"].ToString());
                        t3.xInitialReading = Convert.ToDouble(t2["xInitialReading"].ToString());
                        t3.xFinalReading = Convert.ToDouble(t2["xFinalReading"].ToString());
                        t3.xDifference = Convert.ToDouble(t2["xDifference"].ToString());

                        mLstDetails.Add(t3);
                    }
                }
            }
            catch { }
        }

        public static void DownLoadDetailsAll(SqlConnection DBConn)
        {
            try
            {
                // Replaces the cache with every reading of every test, so xGetListDetailsByID can
                // then serve any test. xSoundCementID is trimmed and the numbers are parsed as in
                // DownLoadDetails.
                mLstDetails.Clear();

                SqlCommand t1 = new SqlCommand("SELECT * FROM " + "dbo.PTM_LabSoundnessofCementDetail", DBConn)
                {
                    CommandType = CommandType.Text
                };
                using (SqlDataReader t2 = t1.ExecuteReader())
                {
                    while (t2.Read())
                    {
                        CQBClasses.LTSoundnessofCementDetail mT = new CQBClasses.LTSoundnessofCementDetail();
                        mT.xSoundCementID = t2["xSoundCementID"].ToString().Trim();
                        mT.xMouldNumber = Convert.ToDouble(t2["xMouldNumber"].ToString());
                        mT.xInitialReading = Convert.ToDouble(t2["xInitialReading"].ToString());
                        mT.xFinalReading = Convert.ToDouble(t2["xFinalReading"].ToString());
                        mT.xDifference = Convert.ToDouble(t2["xDifference"].ToString());

                        mLstDetails.Add(mT);
                    }
                }
            }
            catch { }
        }
        //-------------------------------------
        public static void AddRange(List<CQBClasses.LTSoundnessofCement> xLst, bool xClear)
        {
            // With xClear false, the given rows are appended after what is cached, with no check
            // for duplicate IDs.
            if (xClear) { mLstDay.Clear(); }
            mLstDay.AddRange(xLst);
        }

        public static void AddRange(List<CQBClasses.LTSoundnessofCementDetail> xLst, bool xClear)
        {
            // Works like the test overload, but on the readings cache.
            if (xClear) { mLstDetails.Clear(); }
            mLstDetails.AddRange(xLst);
        }
        //-------------------------------------
        public static void xSave(DevExpress.Spreadsheet.IWorkbook xWB, SqlConnection DBConn)
        {
            try
            {
                // Reads new tests from the active sheet. Row TopRowIndex of the used range is the
                // header and is skipped. The columns are 0 ID, 1 testing date, 2 brand, 3 sampling
                // date, 4 cement type, 5 week number and 6 standard consistency, the layout xPopWS
                // writes.
                DevExpress.Spreadsheet.Worksheet t1 = xWB.Worksheets.ActiveWorksheet;
                DevExpress.Spreadsheet.CellRange t2 = t1.GetUsedRange();
                List<CQBClasses.LTSoundnessofCement> t3 = new List<CQBClasses.LTSoundnessofCement>();
                for (int i = t2.TopRowIndex + 1; i <= t2.BottomRowIndex; i++)
                {
                    // A row whose column 0 already holds an ID of 18 or more characters counts as
                    // saved and is skipped. Only rows without such an ID are inserted.
                    if ((t1[i, 0].Value == null) || (t1[i, 0].Value.ToString().Length < 18))
                    {

                        CQBClasses.LTSoundnessofCement t4 = new CQBClasses.LTSoundnessofCement();

                        // In a custom DateTime format the appended digits are copied as literal
                        // text, so the ID is sixteen time digits plus the two-digit row index. Row
                        // 7 adds 07 for 18 characters in all, the length the check above treats as
                        // already saved. The row index keeps IDs made in the same instant apart.
                        t4.xID = DateTime.Now.ToString("yyMMddhhmmssffff" + i.ToString("00"));

                        if ((t1[i, 1].Value == null) || t1[i, 1].Value == "") { return; }
                        if ((t1[i, 2].Value == null) || t1[i, 2].Value == "") { return; }
                        if ((t1[i, 3].Value == null) || t1[i, 3].Value == "") { return; }
                        if ((t1[i, 4].Value == null) || t1[i, 4].Value == "") { return; }
                        if ((t1[i, 5].Value == null) || t1[i, 5].Value == "") { return; }
                        if ((t1[i, 6].Value == null) || t1[i, 6].Value == "") { return; }

                        // Columns 1 and 3 must hold real date values. ToObject on a text cell
                        // gives no DateTime, so the cast throws and the catch ends the save before
                        // any insert. Dates are stored as yyyyMMdd text.
                        t4.xTestingDate = ((DateTime)t1[i, 1].Value.ToObject()).ToString("yyyyMMdd");
                        t4.xBrandName = t1[i, 2].Value.ToString();
                        t4.xSamplingDate = ((DateTime)t1[i, 3].Value.ToObject()).ToString("yyyyMMdd");
                        t4.xTypeofCement = t1[i, 4].Value.ToString();
                        t4.xWeekNo = t1[i, 5].Value.ToString();
                        t4.xStandardConsistency = t1[i, 6].Value.ToString();

                        t3.Add(t4);
                    }
                }
                // mLstDay is not updated here, so the grid shows the new IDs only after a DownLoad
                // call followed by xPopWS.
                UpLoadLst(DBConn, t3);
            }
            catch { }
        }

        /// <summary>
        /// Replaces all stored readings of test xID with the rows of the active sheet below the
        /// header, reading mould number, initial reading, final reading and difference from columns
        /// 1 to 4. Column 0 is not read, and every row gets xID. Returns false if parsing or an
        /// insert fails, and shows the message when the failure is an exception.
        /// </summary>
        public static bool xSaveDetails(DevExpress.Spreadsheet.IWorkbook xWBDetail, string xID, SqlConnection DBConn)
        {
            try
            {
                DevExpress.Spreadsheet.Worksheet t1 = xWBDetail.Worksheets.ActiveWorksheet;
                DevExpress.Spreadsheet.CellRange t2 = t1.GetUsedRange();
                List<CQBClasses.LTSoundnessofCementDetail> t3 = new List<CQBClasses.LTSoundnessofCementDetail>();
                for (int i = t2.TopRowIndex + 1; i <= t2.BottomRowIndex; i++)
                {
                    // Every row in the used range becomes a reading.
                    CQBClasses.LTSoundnessofCementDetail t4 = new CQBClasses.LTSoundnessofCementDetail();

                    t4.xSoundCementID = xID;
                    t4.xMouldNumber = Convert.ToInt32(t1[i, 1].Value.ToString());
                    t4.xInitialReading = Convert.ToDouble(t1[i, 2].Value.ToString());
                    t4.xFinalReading = Convert.ToDouble(t1[i, 3].Value.ToString());
                    t4.xDifference = Convert.ToDouble(t1[i, 4].Value.ToString());
                    t3.Add(t4);
                }
                // All stored readings for xID are deleted only after the whole grid was read. If a
                // cell fails to parse, the message is shown and the stored rows stay in place.
                DeleteDetails(DBConn, xID);
                if (!UpLoadDetails(DBConn, t3)) { return false; }

            }
            catch(Exception t4){
                MessageBox.Show(t4.Message);
                return false;
            }
            // Reached only when the save succeeded.
            return true;
        }

        /// <summary>
        /// Removes only the test row with this xID. Its readings are removed by DeleteDetails,
        /// which xDelete calls next.
        /// </summary>
        public static void Delete(SqlConnection DBConn, string xID)
        {
            try
            {
                string _SQL = "DELETE FROM " + "dbo.PTM_LabSoundnessofCement" + " WHERE xID ='" + xSqlText(xID) + "'";
                CQSQL.ExeNonQuery(DBConn, _SQL);
            }
            catch { }
        }

        /// <summary>
        /// Removes every reading whose xSoundCementID equals xID.
        /// </summary>
        public static void DeleteDetails(SqlConnection DBConn, string xID)
        {
            try
            {
                string _SQL = "DELETE FROM " + "dbo.PTM_LabSoundnessofCementDetail" + " WHERE xSoundCementID ='" + xSqlText(xID) + "'";
                CQSQL.ExeNonQuery(DBConn, _SQL);
            }
            catch { }
        }

        //Update------------------------------
        public static void xUpDate(DevExpress.Spreadsheet.IWorkbook xWB, SqlConnection DBConn, string xID)
        {
            try
            {
                // Rewrites the stored test xID from the grid row whose hidden column 0 holds that
                // ID. The ID itself is never changed, only the six value columns.
                DevExpress.Spreadsheet.Worksheet t1 = xWB.Worksheets.ActiveWorksheet;
                DevExpress.Spreadsheet.CellRange t2 = t1.GetUsedRange();
                for (int i = t2.TopRowIndex + 1; i <= t2.BottomRowIndex; i++)
                {
                    CQBClasses.LTSoundnessofCement t3 = new CQBClasses.LTSoundnessofCement();

                    if ((t1[i, 1].Value == null) || t1[i, 1].Value == "") { return; }
                    if ((t1[i, 2].Value == null) || t1[i, 2].Value == "") { return; }
                    if ((t1[i, 3].Value == null) || t1[i, 3].Value == "") { return; }
                    if ((t1[i, 4].Value == null) || t1[i, 4].Value == "") { return; }
                    if ((t1[i, 5].Value == null) || t1[i, 5].Value == "") { return; }
                    if ((t1[i, 6].Value == null) || t1[i, 6].Value == "") { return; }

                    // Every row matching xID sends its own UPDATE with the same WHERE clause, so
                    // if several rows carry the ID, the last one read is what stays stored.
                    if (t1[i, 0].Value.ToString() == xID)
                    {
                        // Dates set with the date editor are stored as yyyyMMdd, as in xSave.
                        // Other values keep the cell's text.
                        t3.xTestingDate = t1[i, 1].Value.IsDateTime ? t1[i, 1].Value.DateTimeValue.ToString("yyyyMMdd") : t1[i, 1].Value.ToString();
                        t3.xBrandName = t1[i, 2].Value.ToString();
                        t3.xSamplingDate = t1[i, 3].Value.IsDateTime ? t1[i, 3].Value.DateTimeValue.ToString("yyyyMMdd") : t1[i, 3].Value.ToString();
                        t3.xTypeofCement = t1[i, 4].Value.ToString();
                        t3.xWeekNo = t1[i, 5].Value.ToString();
                        t3.xStandardConsistency = t1[i, 6].Value.ToString();

                        string t4 = "UPDATE " + "dbo.PTM_LabSoundnessofCement" + "  SET" +
                                    " xStandardConsistency = '" + xSqlText(t3.xStandardConsistency) + "'" +
                                    ",xBrandName = '" + xSqlText(t3.xBrandName) + "'" +
                                    ",xTypeofCement = '" + xSqlText(t3.xTypeofCement) + "'" +
                                    ",xWeekNo = '" + xSqlText(t3.xWeekNo) + "'" +
                                    ",xSamplingDate = '" + xSqlText(t3.xSamplingDate) + "'" +
                                    ",xTestingDate = '" + xSqlText(t3.xTestingDate) + "'" +
                                    " WHERE xID='" + xSqlText(xID) + "';";
                        CQSQL.ExeNonQuery(DBConn, t4);
                    }
                }
            }
            catch (Exception t2)
            {
                MessageBox.Show(t2.Message);
            }
        }

        /// <summary>
        /// Removes test xID and all its readings from the database, drops the test from mLstDay and
        /// redraws the test grid. mLstDetails keeps any cached readings for that ID.
        /// </summary>
        public static void xDelete(SqlConnection DBConn, DevExpress.Spreadsheet.IWorkbook xWB, string xID)
        {
            try
            {
                DevExpress.Spreadsheet.Worksheet t1 = xWB.Worksheets.ActiveWorksheet;
                // The test row is deleted before its readings and taken out of mLstDay, and then
                // the grid is redrawn from mLstDay. The cache is not refreshed here.
                Delete(DBConn, xID);
                DeleteDetails(DBConn, xID);
                mLstDay.RemoveAll(p => p.xID == xID);
                xPopWS(xWB);
            }
            catch { }
        }

        /// <summary>
        /// Redraws the first worksheet from mLstDay. Row 0 is a bold header, and each test fills
        /// one cyan row below it, with its ID in hidden column 0, where xSave, xUpDate and xPrint
        /// look it up. It writes Worksheets[0] while those methods read the active sheet, so they
        /// meet only when the first sheet is active.
        /// </summary>
        public static void xPopWS(DevExpress.Spreadsheet.IWorkbook xWB)
        {
            try
            {
                xWB.BeginUpdate();
                DevExpress.Spreadsheet.Worksheet t1 = xWB.Worksheets[0];
                // Clearing the used range first removes the rows of tests that are no longer in
                // mLstDay.
                t1.Clear(t1.GetUsedRange());

                int t2 = 0;

                DevExpress.Spreadsheet.CellRange t3 = t1.Rows[0];
                t1.Rows[0].Font.Bold = true;
                t1.FreezeRows(0);
                t3[0].Value = "ID";
                t3[1].Value = "Testing Date";
                t3[2].Value = "Brand Name";
                t3[3].Value = "Sampling Date";
                t3[4].Value = "Cement Type";
                t3[5].Value = "Week No";
                t3[6].Value = "Standard Consistency";

                t1.Rows[t2].Borders.SetAllBorders(System.Drawing.Color.LightGray, DevExpress.Spreadsheet.BorderLineStyle.Thin);
                // Column 0 carries the ID used for matching but is hidden from the user.
                t1.Columns[0].Visible = false;
                t1.Columns[1].Width = 400;
                t1.Columns[2].Width = 300;
                t1.Columns[3].Width = 400;
                t1.Columns[4].Width = 300;
                t1.Columns[5].Width = 300;
                t1.Columns[6].Width = 500;

                // t2 is the sheet row: test i goes to row i + 1, so the first test lands just
                // under the header.
                for (int i = 0; i < mLstDay.Count; i++)
                {
                    t2++;
                    t3 = t1.Rows[t2];
                    t3[0].Value = mLstDay[i].xID;
                    // Dates go in as the stored text, such as the yyyyMMdd strings from xSave, not
                    // as date values, which is why xUpDate accepts both forms.
                    t3[1].Value = mLstDay[i].xTestingDate;
                    t3[2].Value = mLstDay[i].xBrandName;
                    t3[3].Value = mLstDay[i].xSamplingDate;
                    t3[4].Value = mLstDay[i].xTypeofCement;
                    t3[5].Value = mLstDay[i].xWeekNo;
                    t3[6].Value = mLstDay[i].xStandardConsistency;


                    t1.Rows[t2].Fill.BackgroundColor = System.Drawing.Color.LightCyan;
                    t1.Rows[t2].Borders.SetAllBorders(System.Drawing.Color.LightGray, DevExpress.Spreadsheet.BorderLineStyle.Thin);
                }
                t2++;
                DevExpress.Spreadsheet.CellRange col = t1.Columns[1];
                // Columns 1 and 3 get a date editor. A date picked with it becomes a DateTime
                // cell, which xUpDate formats back to yyyyMMdd and xSave needs for its cast.
                t1.CustomCellInplaceEditors.Add(col, DevExpress.Spreadsheet.CustomCellInplaceEditorType.DateEdit);

                DevExpress.Spreadsheet.CellRange col2 = t1.Columns[3];
                t1.CustomCellInplaceEditors.Add(col2, DevExpress.Spreadsheet.CustomCellInplaceEditorType.DateEdit);

                return ;
            }
            catch(Exception t1)
            {
                    MessageBox.Show(t1.Message);
                    return;
            }
            finally
            {
                // Runs on success and after the message box alike, so every BeginUpdate is
                // matched.
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Draws one test's readings on the first worksheet from the readings cache, one reading
        /// per row below a header, in columns 1 to 4 as xSaveDetails reads them back.
        /// </summary>
        public static void xPopWSDetails(DevExpress.Spreadsheet.IWorkbook xWB,string xID)
        {
            try
            {
                xWB.BeginUpdate();
                DevExpress.Spreadsheet.Worksheet t1 = xWB.Worksheets[0];
                t1.Clear(t1.GetUsedRange());
                int t2 = 0;
                DevExpress.Spreadsheet.Row t3 = t1.Rows[0];
                // Column 0 gets a header and is hidden, but no value is written to it.
                // xSaveDetails takes the test ID from its parameter instead.
                t3[0].Value = "SoundCementID";
                t3[1].Value = "Mould No.";
                t3[2].Value = "Initial Reading";
                t3[3].Value = "Final Reading";
                t3[4].Value = "Difference";

                // Bolds row 0 across columns 0 to 30.
                t1.Range.FromLTRB(0, 0, 30,0).Font.Bold = true;
                t1.FreezeRows(0);
                t1.Rows[t2].Borders.SetAllBorders(System.Drawing.Color.LightGray, DevExpress.Spreadsheet.BorderLineStyle.Thin);
                t1.Columns[0].Visible = false;
                t1.Columns[1].Width = 300;
                t1.Columns[2].Width = 400;
                t1.Columns[3].Width = 400;
                t1.Columns[4].Width = 400;

                // Reads the cache only, so DownLoadDetails or DownLoadDetailsAll must run first,
                // or the sheet shows just the header.
                List<CQBClasses.LTSoundnessofCementDetail> t4 = xGetListDetailsByID(xID);
                for (int i = 0; i < t4.Count; i++)
                {
                    t2++;
                    t3 = t1.Rows[t2];
                    // Numbers are written as numeric cell values, which xSaveDetails converts back
                    // through their text.
                    t3[1].Value = t4[i].xMouldNumber;
                    t3[2].Value = t4[i].xInitialReading;
                    t3[3].Value = t4[i].xFinalReading;
                    t3[4].Value = t4[i].xDifference;

                }
                return;
            }
            catch (Exception t1)
            {
                MessageBox.Show(t1.Message);
                return;
            }
            finally
            {
                xWB.EndUpdate();
            }


        }
        /// <summary>
        /// Returns a new list of the cached tests, so adding to or removing from it leaves mLstDay
        /// as it is. An empty cache gives an empty list.
        /// </summary>
        public static List<CQBClasses.LTSoundnessofCement> xGetList()
        {
            try
            {
                return mLstDay.ToList<CQBClasses.LTSoundnessofCement>();
            }
            catch
            {
                return new List<CQBClasses.LTSoundnessofCement>();
            }
        }

        public static List<CQBClasses.LTSoundnessofCementDetail> xGetListDetails()
        {
            try
            {
                return mLstDetails.ToList<CQBClasses.LTSoundnessofCementDetail>();
            }
            catch
            {
                return new List<CQBClasses.LTSoundnessofCementDetail>();
            }
        }

        /// <summary>
        /// Filters the readings cache by exact, case-sensitive match on xSoundCementID. No match
        /// gives an empty list.
        /// </summary>
        public static List<CQBClasses.LTSoundnessofCementDetail> xGetListDetailsByID(string xID)
        {
            return mLstDetails.FindAll(p => p.xSoundCementID == xID).ToList<CQBClasses.LTSoundnessofCementDetail>();
        }

        //Print ---------------

        public static void xPrint(SqlConnection DBConn, IWorkbook xWB,string xID)
        {
            try
            {
                // Builds a printout for each grid row whose column 0 equals xID, using the row's
                // cell text, the client details and the cached readings of that test.
                DevExpress.Spreadsheet.Worksheet t1 = xWB.Worksheets.ActiveWorksheet;
                DevExpress.Spreadsheet.CellRange t2 = t1.GetUsedRange();
                // The client record is loaded once, before the row loop, and shared by every
                // printout.
                CQBClasses.LTClientDetail t3 = DaldaDex.LTClientDetails.DownLoad(DBConn);
                for (int i = t2.TopRowIndex + 1; i <= t2.BottomRowIndex; i++)
                {
                    CQBClasses.LTSoundnessofCement t4 = new CQBClasses.LTSoundnessofCement();
                    if (t1[i, 0].Value.ToString() == xID)
                    {
                        // Values are taken as the cells' text, so dates print as the grid shows
                        // them, not reformatted.
                        t4.xTestingDate = t1[i, 1].Value.ToString();
                        t4.xBrandName = t1[i, 2].Value.ToString();
                        t4.xSamplingDate = t1[i, 3].Value.ToString();
                        t4.xTypeofCement = t1[i, 4].Value.ToString();
                        t4.xWeekNo = t1[i, 5].Value.ToString();
                        t4.xStandardConsistency = t1[i, 6].Value.ToString();

                        DaldaDex.CQPrint tP = new DaldaDex.CQPrint();
                        // The four lines below draw a frame from (100,100) to (800,1000). X1 moves
                        // across as a column cursor, Y1 moves down as a row cursor, and Z1 keeps a
                        // top edge for the vertical dividers.
                        int sX = 100;
                        int sY = 100;
                        int dX = 800;
                        int dY = 1000;
                        int X1 = sX;
                        int Y1 = sY;
                        int Z1 = sY;

                        tP.xAddLine(new DaldaDex.CQLine(sX, sY, dX, sY, 1));
                        tP.xAddLine(new DaldaDex.CQLine(dX, sY, dX, dY, 1));
                        tP.xAddLine(new DaldaDex.CQLine(dX, dY, sX, dY, 1));
                        tP.xAddLine(new DaldaDex.CQLine(sX, dY, sX, sY, 1));

                        Z1 = Y1;

                        tP.xAddBody(new DaldaDex.CQBody(X1, Y1 + 15, "Project name", 12));
                        // X1 becomes 250 here and stays the value column for the header block.
                        tP.xAddBody(new DaldaDex.CQBody(X1 = X1 + 150, Y1 + 15, CQBClasses.GVar.PTM.Prj.Name, 10));

                        // Y1 steps from 100 to 145 to 160, and each label row after this adds 20.
                        // So Client sits at 160, Authority Engineer at 180 and EPC - Contractor at
                        // 200, and each divider at X1 = 250 runs down from Z1 = 100 to the current
                        // Y1.
                        tP.xAddLine(new DaldaDex.CQLine(sX, Y1 = Y1 + 45, dX, Y1, 1));
                        tP.xAddLine(new DaldaDex.CQLine(sX, Y1 = Y1 + 15, dX, Y1, 1));

                        tP.xAddLine(new DaldaDex.CQLine(X1, Z1, X1, Y1, 1));
                        tP.xAddBody(new DaldaDex.CQBody(sX, Y1, "Client", 12));
                        tP.xAddBody(new DaldaDex.CQBody(X1, Y1, t3.xClient, 10));
                        tP.xAddLine(new DaldaDex.CQLine(sX, Y1 = Y1 + 20, dX, Y1, 1));

                        tP.xAddLine(new DaldaDex.CQLine(X1, Z1, X1, Y1, 1));
                        tP.xAddBody(new DaldaDex.CQBody(sX, Y1, "Authority Engineer", 12));
                        tP.xAddBody(new DaldaDex.CQBody(X1, Y1, t3.xAuthorityEngineer, 10));
                        tP.xAddLine(new DaldaDex.CQLine(sX, Y1 = Y1 + 20, dX, Y1, 1));

                        tP.xAddLine(new DaldaDex.CQLine(X1, Z1, X1, Y1, 1));
                        tP.xAddBody(new DaldaDex.CQBody(sX, Y1, "EPC - Contractor", 12));
                        tP.xAddBody(new DaldaDex.CQBody(X1, Y1, t3.xEPCContractor, 10));
                        tP.xAddLine(new DaldaDex.CQLine(sX, Y1 = Y1 + 20, dX, Y1, 1));

                        tP.xAddLine(new DaldaDex.CQLine(X1, Z1, X1, Y1, 1));
                        // In the title rows Y1 goes 225, 255, 260 and 290, and then the double
                        // rule at 295 opens the test block.
                        tP.xAddBody(new DaldaDex.CQBody(sX + 230, Y1 = Y1 + 5, "SOUNDNESS  OF CEMENT", 14));
                        tP.xAddLine(new DaldaDex.CQLine(sX, Y1 = Y1 + 30, dX, Y1, 1));

                        tP.xAddBody(new DaldaDex.CQBody(sX + 250, Y1 = Y1 + 5, "As per IS : 4031 (Part - 3)", 12));
                        tP.xAddLine(new DaldaDex.CQLine(sX, Y1 = Y1 + 30, dX, Y1, 1));

                        tP.xAddLine(new DaldaDex.CQLine(sX, Y1 = Y1 + 5, dX, Y1, 1));
                        tP.xAddBody(new DaldaDex.CQBody(sX, Y1, "Standard Consistency", 10));
                        tP.xAddBody(new DaldaDex.CQBody(X1, Y1, t4.xStandardConsistency, 10));

                        // At this point Z1 + 240 is 340 while Y1 is 295.
                        tP.xAddLine(new DaldaDex.CQLine(X1, Z1 + 240, X1, Y1, 1));
                        tP.xAddBody(new DaldaDex.CQBody(X1 = X1 + 175, Y1, "Week No", 10));
                        tP.xAddLine(new DaldaDex.CQLine(X1, Z1 + 240, X1, Y1, 1));
                        tP.xAddBody(new DaldaDex.CQBody(X1 = X1 + 175, Y1, t4.xWeekNo, 10));
                        tP.xAddLine(new DaldaDex.CQLine(X1, Z1 + 240, X1, Y1, 1));

                        tP.xAddLine(new DaldaDex.CQLine(sX, Y1 = Y1 + 20, dX, Y1, 1));
                        tP.xAddBody(new DaldaDex.CQBody(sX, Y1, "Brand Name", 10));
                        // Each of the next two rows has a label at x 100, a value at 250, a second
                        // label at 425 and its value at 600.
                        tP.xAddBody(new DaldaDex.CQBody(X1 = sX + 150, Y1, t4.xBrandName, 10));

                        tP.xAddBody(new DaldaDex.CQBody(X1 = X1 + 175, Y1, "Date of Sampling", 10));
                        tP.xAddBody(new DaldaDex.CQBody(X1 + 175, Y1, t4.xSamplingDate, 10));

                        tP.xAddLine(new DaldaDex.CQLine(sX, Y1 = Y1 + 20, dX, Y1, 1));
                        tP.xAddBody(new DaldaDex.CQBody(sX, Y1, "Type / Grade of cement", 10));
                        tP.xAddBody(new DaldaDex.CQBody(X1 = sX + 150, Y1, t4.xTypeofCement, 10));


                        tP.xAddBody(new DaldaDex.CQBody(X1 = X1 + 175, Y1, "Date of Testing", 10));
                        tP.xAddBody(new DaldaDex.CQBody(X1 + 175, Y1, t4.xTestingDate, 10));

                        tP.xAddLine(new DaldaDex.CQLine(sX, Y1 = Y1 + 20, dX, Y1, 1));
                        tP.xAddLine(new DaldaDex.CQLine(sX, Y1 = Y1 + 5, dX, Y1, 1));
                        // The readings table header sits at Y1 = 360, with columns at x 100, 200,
                        // 400 and 600. The first reading row then starts at 380.
                        tP.xAddBody(new DaldaDex.CQBody(sX, Y1, "Mould No.", 10));
                        tP.xAddBody(new DaldaDex.CQBody(X1 = sX + 100, Y1, "InitialReading", 10));
                        tP.xAddBody(new DaldaDex.CQBody(X1 = X1 + 200, Y1, "FinalReading", 10));
                        tP.xAddBody(new DaldaDex.CQBody(X1 = X1 + 200, Y1, "Difference", 10));

                        tP.xAddLine(new DaldaDex.CQLine(sX, Y1 = Y1 + 20, dX, Y1, 1));
                        // Readings come from mLstDetails, not from the grid or the database, so
                        // the cache must hold this test's readings.
                        List<CQBClasses.LTSoundnessofCementDetail> t5 = xGetListDetailsByID(xID);

                        for (int ii = 0; ii < t5.Count; ii++)
                        {
                            if (t5[ii].xMouldNumber.ToString() != null && t5[ii].xInitialReading.ToString() != null && t5[ii].xFinalReading.ToString() != null && t5[ii].xDifference.ToString() != null)
                            {
                                tP.xAddBody(new DaldaDex.CQBody(sX, Y1, t5[ii].xMouldNumber.ToString(), 10));
                                tP.xAddBody(new DaldaDex.CQBody(X1 = sX + 100, Y1, t5[ii].xInitialReading.ToString(), 10));
                                tP.xAddBody(new DaldaDex.CQBody(X1 = X1 + 200, Y1, t5[ii].xFinalReading.ToString(), 10));
                                tP.xAddBody(new DaldaDex.CQBody(X1 = X1 + 200, Y1, t5[ii].xDifference.ToString(), 10));

                                // Each printed reading moves Y1 down 20, so reading n, counted
                                // from 0, sits at 380 + 20n.
                                tP.xAddLine(new DaldaDex.CQLine(sX, Y1 = Y1 + 20, dX, Y1, 1));
                            }
                        }
                        // The column dividers of the readings table, at x 200, 400 and 600, run
                        // from Z1 = 345 down to 850 whatever the number of readings, and Y1 is
                        // reset to 850 for the footer.
                        tP.xAddLine(new DaldaDex.CQLine(X1 = sX + 100, Z1 = Z1 + 245, X1, dY - 150, 1));
                        tP.xAddLine(new DaldaDex.CQLine(X1 = X1 + 200, Z1, X1, Y1 = dY - 150, 1));
                        tP.xAddLine(new DaldaDex.CQLine(X1 = X1 + 200, Z1, X1, dY - 150, 1));

                        // The footer is placed from Y1 = 850: remark lines at 870 and 890, and
                        // signature labels at 930 and 970.
                        tP.xAddBody(new DaldaDex.CQBody(sX, Y1, "Remark", 10));

                        tP.xAddLine(new DaldaDex.CQLine(sX + 50, Y1 + 20, dX - 10, Y1 + 20, 1));
                        tP.xAddLine(new DaldaDex.CQLine(sX, Y1 + 40, dX - 10, Y1 + 40, 1));

                        tP.xAddBody(new DaldaDex.CQBody(sX, Y1 + 80, "Tested by", 10));
                        tP.xAddBody(new DaldaDex.CQBody(sX + 600, Y1 + 80, "Witnessed by", 10));

                        tP.xAddBody(new DaldaDex.CQBody(sX, Y1 + 120, "EPC's Representative", 10));
                        tP.xAddBody(new DaldaDex.CQBody(sX + 575, Y1 + 120, "Authority Engineer", 10));

                        tP.xAddLine(new DaldaDex.CQLine(sX, Y1, dX, Y1, 1));
                        // One CQPrint object is built and printed per matching row, so duplicate
                        // IDs in the grid give duplicate printouts.
                        tP.xPrint();
                    }
                }

            }
            catch { }
        }

    }
}
