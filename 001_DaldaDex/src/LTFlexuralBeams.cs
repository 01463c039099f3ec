/*
 * Keeps concrete flexural strength test records in two static caches, one of test headers and one
 * of their numeric detail rows, and moves them between two SQL Server tables, a DevExpress
 * worksheet and a printed page. The download methods clear a cache and refill it by testing date,
 * by ID or in full. xPopWS, xPopWSDetails and xPrint draw only from those caches, so a matching
 * download must run first. xSave, xUpDate and xSaveDetails read the active sheet and write
 * straight to the database without touching either cache, so the sheet shows their effect only
 * after a fresh download and redraw. UpLoadAll and UpLoadDetailsAll rewrite a whole table from
 * whatever the cache holds at that moment.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex;

/// <summary>
/// Every member is static, so all callers share the same two caches, and one caller's download
/// replaces the rows another caller last drew.
/// </summary>
public class LTFlexuralBeams
{
    /// <summary>
    /// Header cache. Each DownLoadByDay, DownLoadAll or DownLoadByID call replaces it, and AddRange
    /// appends to it. xPopWS, xGetList and UpLoadAll read it, and xDelete removes entries from it.
    /// </summary>
    private static List<LTFlexuralBeam> mLstDay = new List<LTFlexuralBeam>();

    /// <summary>
    /// Detail cache. DownLoadDetails fills it with one test's rows and DownLoadDetailsAll with
    /// every test's rows. xPopWSDetails and xPrint filter it by test ID, so they find nothing for a
    /// test whose details were never downloaded.
    /// </summary>
    private static List<LTFlexuralBeamDetail> mLstDetails = new List<LTFlexuralBeamDetail>();

    /// <summary>
    /// Doubles each single quote so a value can sit inside a '...' SQL literal; for example it's
    /// becomes it''s. A null result concatenates as empty text, so a null field is stored as ''
    /// rather than NULL.
    /// </summary>
    private static string xSqlText(string xVal)
    {
        return xVal?.Replace("'", "''");
    }

    /// <summary>
    /// Inserts the rows in batches of up to 100 per INSERT statement. For example, 250 rows go out
    /// as three statements of 100, 100 and 50 rows. An empty list sends nothing and still returns
    /// true. A failed INSERT or any exception returns false, and batches already sent stay in the table.
    /// </summary>
    public static bool UpLoadLst(SqlConnection DBConn, List<LTFlexuralBeam> xLst)
    {
        try
        {
            // xi keeps the last index tried in the batch, and the loop condition reads it. With
            // 250 rows, the passes end at 99, 199 and 299, and the loop stops after the third pass
            // because 299 is not below 250.
            int xi = 0;
            int j = 0;
            do
            {
                // Stays false when a pass finds no rows in range. For exactly 100 rows, the second
                // pass covers indices 100 to 199, finds none, and sends no statement.
                bool xOK = false;
                var xSB = new System.Text.StringBuilder();
                for (var ij = 0; ij < 100; ij++)
                {
                    xi = j * 100 + ij;
                    if (xi < xLst.Count)
                    {
                        // Each tuple starts with a comma. The leading comma of the first tuple is
                        // cut off when the statement is built.
                        xSB.Append(",('" + xSqlText(xLst[xi].xID) + "',"
                            + "'" + xSqlText(xLst[xi].xDocNo) + "',"
                            + "'" + xSqlText(xLst[xi].xConcreteGrade) + "',"
                            + "'" + xSqlText(xLst[xi].xCementBrand) + "',"
                            + "'" + xSqlText(xLst[xi].xLocation) + "',"
                            + "'" + xSqlText(xLst[xi].xCastingDate) + "',"
                            + "'" + xSqlText(xLst[xi].xTestingDate) + "',"
                            + "'" + xSqlText(xLst[xi].xTestedBy) + "',"
                            + "'" + xSqlText(xLst[xi].xTestingAge) + "')");
                        xOK = true;
                    }
                }
                j = j + 1;
                if (xOK)
                {
                    // The [1..] range drops that first comma. A batch of 100 tuples stays under
                    // SQL Server's limit of 1000 row constructors in one VALUES list.
                    var xQuery = "INSERT INTO dbo.PTM_LabFlexuralBeam (xID,xDocNo,xConcreteGrade,xCementBrand,xLocation,xCastingDate,xTestingDate,xTestedBy,xTestingAge) VALUES" + xSB.ToString()[1..];
                    // A false result stops at once, so later batches are never sent.
                    if (!CQSQL.ExeNonQuery(DBConn, xQuery, false))
                    {
                        return false;
                    }
                }
            } while (xi < xLst.Count);
            return true;
        }
        catch { }
        return false;
    }

    /// <summary>
    /// Replaces the whole table with the cached day list: it deletes every row, then inserts one
    /// row per entry with its cached xID, in one transaction. An error rolls the table back and
    /// is shown.
    /// </summary>
    public static void UpLoadAll(SqlConnection DBConn)
    {
        try
        {
            // BeginTransaction needs DBConn already open. Disposing the transaction without a
            // commit rolls it back, which is how a thrown error undoes the DELETE as well.
            using var xTran = DBConn.BeginTransaction();
            // Each command is given xTran because SqlCommand refuses to run on a connection with a
            // pending local transaction unless it is enlisted in it.
            new SqlCommand("DELETE FROM dbo.PTM_LabFlexuralBeam", DBConn, xTran).ExecuteNonQuery();
            // Only the cached rows are written back. After DownLoadByDay or DownLoadByID, every
            // test outside that filter is gone from the table once this commits.
            foreach (var xA in mLstDay)
            {
                var xValues
 = "'" + xSqlText(xA.xID) + "',"
 + "'" + xSqlText(xA.xDocNo) + "',"
 + "'" + xSqlText(xA.xConcreteGrade) + "',"
 + "'" + xSqlText(xA.xCementBrand) + "',"
 + "'" + xSqlText(xA.xLocation) + "',"
 + "'" + xSqlText(xA.xCastingDate) + "',"
 + "'" + xSqlText(xA.xTestingDate) + "',"
 + "'" + xSqlText(xA.xTestedBy) + "',"
 + "'" + xSqlText(xA.xTestingAge) + "'";
                var xQuery = "INSERT INTO dbo.PTM_LabFlexuralBeam (xID,xDocNo,xConcreteGrade,xCementBrand,xLocation,xCastingDate,xTestingDate,xTestedBy,xTestingAge) VALUES (" + xValues + ")";

                // One INSERT per row, all inside the same transaction. A failure jumps to the
                // catch before the commit.
                new SqlCommand(xQuery, DBConn, xTran).ExecuteNonQuery();
            }
            // The commit is reached only when the DELETE and every INSERT succeeded.
            xTran.Commit();
        }
        catch (Exception xEx)
        {
            MessageBox.Show(xEx.Message);
        }
    }

    /// <summary>
    /// Same batching as UpLoadLst: up to 100 tuples per INSERT and no statement for an empty list,
    /// and false when an INSERT fails.
    /// The numeric fields are written as quoted text through their default ToString, so the
    /// database must convert them back to numbers.
    /// </summary>
    public static bool UpLoadDetails(SqlConnection DBConn, List<LTFlexuralBeamDetail> xLst)
    {
        try
        {
            int xi = 0;
            int j = 0;
            do
            {
                bool xOK = false;
                var xSB = new System.Text.StringBuilder();
                for (var ij = 0; ij < 100; ij++)
                {
                    xi = j * 100 + ij;
                    if (xi < xLst.Count)
                    {
                        // Each double is concatenated through the current culture's number format.
                        // Under a culture with a decimal comma, 12.5 goes out as '12,5'.
                        xSB.Append(",('" + xSqlText(xLst[xi].xFlexuralBeamID) + "',"
                            + "'" + xLst[xi].xSlNo + "',"
                            + "'" + xLst[xi].xBeamSize + "',"
                            + "'" + xLst[xi].xMaxLoad + "',"
                            + "'" + xLst[xi].xFractionPositon + "',"
                            + "'" + xLst[xi].xFlexuralStrength + "')");
                        xOK = true;
                    }
                }
                j = j + 1;
                if (xOK)
                {
                    var xQuery = "INSERT INTO dbo.PTM_LabFlexuralBeamDetail (xFlexuralBeamID,xSlNo,xBeamSize,xMaxLoad,xFractionPositon,xFlexuralStrength) VALUES " + xSB.ToString()[1..];
                    // As in UpLoadLst, a false result abandons the remaining batches, and earlier
                    // batches stay in the table.
                    if (!CQSQL.ExeNonQuery(DBConn, xQuery, false))
                    {
                        return false;
                    }
                }
            } while (xi < xLst.Count);
            return true;
        }
        catch { }
        return false;
    }

    /// <summary>
    /// Empties the whole detail table, then writes back every cached detail row, one INSERT per
    /// row, in one transaction. An error rolls the table back and is shown.
    /// </summary>
    public static void UpLoadDetailsAll(SqlConnection DBConn)
    {
        try
        {
            // Same pattern as UpLoadAll: the table is emptied and refilled inside one transaction,
            // and the open connection is required.
            using var xTran = DBConn.BeginTransaction();
            new SqlCommand("DELETE FROM dbo.PTM_LabFlexuralBeamDetail", DBConn, xTran).ExecuteNonQuery();
            // Every cached detail row is written back. After DownLoadDetails for a single test,
            // the details of all other tests are gone from the table once this commits.
            foreach (var xA in mLstDetails)
            {
                var xValues
                 = "'" + xSqlText(xA.xFlexuralBeamID) + "',"
                 + "'" + xA.xSlNo + "',"
                 + "'" + xA.xBeamSize + "',"
                 + "'" + xA.xMaxLoad + "',"
                 + "'" + xA.xFractionPositon + "',"
                 + "'" + xA.xFlexuralStrength + "'";
                var xQuery = "INSERT INTO dbo.PTM_LabFlexuralBeamDetail (xFlexuralBeamID,xSlNo,xBeamSize,xMaxLoad,xFractionPositon,xFlexuralStrength) VALUES (" + xValues + ")";

                new SqlCommand(xQuery, DBConn, xTran).ExecuteNonQuery();
            }
            // The commit happens only after every row was inserted. A thrown error disposes the
            // transaction uncommitted, so the DELETE is undone too.
            xTran.Commit();
        }
        catch (Exception xEx)
        {
            MessageBox.Show(xEx.Message);
        }
    }

    /// <summary>
    /// Replaces the header cache with the tests whose xTestingDate text equals xDate. xSave stores
    /// dates as yyyyMMdd, so xDate must use that form, such as 20240506. Any error is swallowed and
    /// leaves the cache with only the rows read so far.
    /// </summary>
    public static void DownLoadByDay(SqlConnection DBConn, string xDate)
    {
        try
        {
            mLstDay.Clear();
            var xQuery = "SELECT * FROM dbo.PTM_LabFlexuralBeam WHERE xTestingDate = @xDate";
            var xCmd = new SqlCommand(xQuery, DBConn);
            xCmd.CommandType = CommandType.Text;
            // A null date becomes an empty string, which matches only rows whose testing date is
            // empty text.
            xCmd.Parameters.AddWithValue("@xDate", xDate ?? "");
            // The reader is disposed at the end of the method. Rows are read one at a time into
            // the cache.
            using var xRdr = xCmd.ExecuteReader();
            while (xRdr.Read())
            {
                var xI = new LTFlexuralBeam();
                // Values are not trimmed here, unlike DownLoadAll, so trailing spaces from the
                // database reach the cache and the sheet. A NULL column arrives as DBNull, whose
                // ToString is empty.
                xI.xID = xRdr["xID"].ToString();
                xI.xTestingDate = xRdr["xTestingDate"].ToString();
                xI.xConcreteGrade = xRdr["xConcreteGrade"].ToString();
                xI.xDocNo = xRdr["xDocNo"].ToString();
                xI.xCementBrand = xRdr["xCementBrand"].ToString();
                xI.xLocation = xRdr["xLocation"].ToString();
                xI.xCastingDate = xRdr["xCastingDate"].ToString();
                xI.xTestedBy = xRdr["xTestedBy"].ToString();
                xI.xTestingAge = xRdr["xTestingAge"].ToString();
                mLstDay.Add(xI);
            }
        }
        catch { }
    }

    /// <summary>
    /// Replaces the header cache with every test in the table. Errors are swallowed the same way as
    /// in DownLoadByDay.
    /// </summary>
    public static void DownLoadAll(SqlConnection DBConn)
    {
        try
        {
            mLstDay.Clear();
            var xQuery = "SELECT * FROM dbo.PTM_LabFlexuralBeam";
            var xCmd = new SqlCommand(xQuery, DBConn);
            xCmd.CommandType = CommandType.Text;
            using var xRdr = xCmd.ExecuteReader();
            while (xRdr.Read())
            {
                var xI = new LTFlexuralBeam();
                // Trimmed, so a value padded by the database compares equal to the plain ID later
                // passed to xDelete, xUpDate or xPrint.
                xI.xID = xRdr["xID"].ToString().Trim();
                xI.xTestingDate = xRdr["xTestingDate"].ToString().Trim();
                xI.xConcreteGrade = xRdr["xConcreteGrade"].ToString().Trim();
                xI.xDocNo = xRdr["xDocNo"].ToString().Trim();
                xI.xCementBrand = xRdr["xCementBrand"].ToString().Trim();
                xI.xLocation = xRdr["xLocation"].ToString().Trim();
                xI.xCastingDate = xRdr["xCastingDate"].ToString().Trim();
                xI.xTestedBy = xRdr["xTestedBy"].ToString().Trim();
                xI.xTestingAge = xRdr["xTestingAge"].ToString().Trim();
                mLstDay.Add(xI);
            }
        }
        catch { }
    }

    /// <summary>
    /// Replaces the header cache with only the rows whose xID equals the argument. A null ID is
    /// sent as an empty string, and the values are kept untrimmed.
    /// </summary>
    public static void DownLoadByID(SqlConnection DBConn, string xID)
    {
        try
        {
            mLstDay.Clear();
            var xQuery = "SELECT * FROM dbo.PTM_LabFlexuralBeam WHERE xID = @xID";
            var xCmd = new SqlCommand(xQuery, DBConn);
            xCmd.CommandType = CommandType.Text;
            xCmd.Parameters.AddWithValue("@xID", xID ?? "");
            using var xRdr = xCmd.ExecuteReader();
            while (xRdr.Read())
            {
                var xI = new LTFlexuralBeam();
                xI.xID = xRdr["xID"].ToString();
                xI.xTestingDate = xRdr["xTestingDate"].ToString();
                xI.xConcreteGrade = xRdr["xConcreteGrade"].ToString();
                xI.xDocNo = xRdr["xDocNo"].ToString();
                xI.xCementBrand = xRdr["xCementBrand"].ToString();
                xI.xLocation = xRdr["xLocation"].ToString();
                xI.xCastingDate = xRdr["xCastingDate"].ToString();
                xI.xTestedBy = xRdr["xTestedBy"].ToString();
                xI.xTestingAge = xRdr["xTestingAge"].ToString();
                mLstDay.Add(xI);
            }
        }
        catch { }
    }

    /// <summary>
    /// Replaces the detail cache with one test's rows, matched on xFlexuralBeamID.
    /// </summary>
    public static void DownLoadDetails(SqlConnection DBConn, string xFlexuralBeamID)
    {
        try
        {
            mLstDetails.Clear();
            var xQuery = "SELECT * FROM dbo.PTM_LabFlexuralBeamDetail WHERE xFlexuralBeamID = @xFlexuralBeamID";
            var xCmd = new SqlCommand(xQuery, DBConn);
            xCmd.CommandType = CommandType.Text;
            xCmd.Parameters.AddWithValue("@xFlexuralBeamID", xFlexuralBeamID ?? "");
            using var xRdr = xCmd.ExecuteReader();
            while (xRdr.Read())
            {
                var xI = new LTFlexuralBeamDetail();
                xI.xFlexuralBeamID = xRdr["xFlexuralBeamID"].ToString();
                xI.xSlNo = Convert.ToDouble(xRdr["xSlNo"].ToString());
                xI.xBeamSize = Convert.ToDouble(xRdr["xBeamSize"].ToString());
                xI.xMaxLoad = Convert.ToDouble(xRdr["xMaxLoad"].ToString());
                xI.xFractionPositon = Convert.ToDouble(xRdr["xFractionPositon"].ToString());
                xI.xFlexuralStrength = Convert.ToDouble(xRdr["xFlexuralStrength"].ToString());
                mLstDetails.Add(xI);
            }
        }
        catch { }
    }

    /// <summary>
    /// Replaces the detail cache with every detail row in the table, so xGetListDetailsByID can
    /// then serve any test.
    /// </summary>
    public static void DownLoadDetailsAll(SqlConnection DBConn)
    {
        try
        {
            mLstDetails.Clear();
            var xQuery = "SELECT * FROM dbo.PTM_LabFlexuralBeamDetail";
            var xCmd = new SqlCommand(xQuery, DBConn);
            xCmd.CommandType = CommandType.Text;
            using var xRdr = xCmd.ExecuteReader();
            while (xRdr.Read())
            {
                var xI = new LTFlexuralBeamDetail();
                // Only the ID is trimmed here, because xGetListDetailsByID matches it by exact
                // string comparison.
                xI.xFlexuralBeamID = xRdr["xFlexuralBeamID"].ToString().Trim();
                xI.xSlNo = Convert.ToDouble(xRdr["xSlNo"].ToString());
                xI.xBeamSize = Convert.ToDouble(xRdr["xBeamSize"].ToString());
                xI.xMaxLoad = Convert.ToDouble(xRdr["xMaxLoad"].ToString());
                xI.xFractionPositon = Convert.ToDouble(xRdr["xFractionPositon"].ToString());
                xI.xFlexuralStrength = Convert.ToDouble(xRdr["xFlexuralStrength"].ToString());
                mLstDetails.Add(xI);
            }
        }
        catch { }
    }

    /// <summary>
    /// Puts rows into the header cache without a database round trip. With xClear false the rows
    /// are appended, and entries already present are kept even if they share an ID.
    /// </summary>
    public static void AddRange(List<LTFlexuralBeam> xLst, bool xClear)
    {
        if (xClear)
        {
            mLstDay.Clear();
        }

        mLstDay.AddRange(xLst);
    }

    /// <summary>
    /// Detail counterpart of the overload above. It follows the same clear-or-append rule, applied
    /// to the detail cache.
    /// </summary>
    public static void AddRange(List<LTFlexuralBeamDetail> xLst, bool xClear)
    {
        if (xClear)
        {
            mLstDetails.Clear();
        }

        mLstDetails.AddRange(xLst);
    }

    #region function

    /// <summary>
    /// Saves only new rows from the active sheet. Row 0 is the header. A row whose hidden column 0
    /// already holds an ID of at least 18 characters counts as stored and is skipped.
    /// </summary>
    public static void xSave(IWorkbook xWB, SqlConnection DBConn)
    {
        try
        {
            // Reads the active worksheet, while xPopWS writes to Worksheets[0]. The two are the
            // same sheet only when the first sheet is active.
            Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
            DevExpress.Spreadsheet.CellRange xCRng = xWS.GetUsedRange();
            var xLst = new List<LTFlexuralBeam>();
            // Starts one row below the top of the used range. Row 0 is the header row that xPopWS
            // writes.
            for (int i = xCRng.TopRowIndex + 1; i <= xCRng.BottomRowIndex; i++)
            {
                if (xCRng[i, 0].Value == null || xCRng[i, 0].Value.ToString().Length < 18)
                {
                    var xI = new LTFlexuralBeam();
                    // The ID is 16 timestamp characters followed by the row index of at least two
                    // digits, for example 2405061230451234 + 03, which is 18 characters. The check
                    // above treats any ID of at least that length as saved. The hh specifier is the
                    // 12-hour clock.
                    xI.xID = DateTime.Now.ToString("yyMMddhhmmssffff" + i.ToString("00"));

                    if (xWS[i, 1].Value == null || xWS[i, 1].Value == "")
                    {
                        // A row with a blank required cell in columns 1 to 8 is skipped; the other
                        // new rows are still uploaded.
                        continue;
                    }

                    if (xWS[i, 2].Value == null || xWS[i, 2].Value == "")
                    {
                        continue;
                    }

                    if (xWS[i, 3].Value == null || xWS[i, 3].Value == "")
                    {
                        continue;
                    }

                    if (xWS[i, 4].Value == null || xWS[i, 4].Value == "")
                    {
                        continue;
                    }

                    if (xWS[i, 5].Value == null || xWS[i, 5].Value == "")
                    {
                        continue;
                    }

                    if (xWS[i, 6].Value == null || xWS[i, 6].Value == "")
                    {
                        continue;
                    }

                    if (xWS[i, 7].Value == null || xWS[i, 7].Value == "")
                    {
                        continue;
                    }

                    if (xWS[i, 8].Value == null || xWS[i, 8].Value == "")
                    {
                        continue;
                    }
                    // Column 1 uses a date editor, so its value is cast to DateTime and stored as
                    // yyyyMMdd, the same form DownLoadByDay queries with. A cell holding anything
                    // other than a date throws here, and the save is dropped and the error shown.
                    xI.xTestingDate = ((DateTime)xWS[i, 1].Value.ToObject()).ToString("yyyyMMdd");
                    // The other eight columns are stored as the text form of the cell values, and
                    // no date conversion is applied to column 6.
                    xI.xDocNo = xWS[i, 2].Value.ToString();
                    xI.xConcreteGrade = xWS[i, 3].Value.ToString();
                    xI.xCementBrand = xWS[i, 4].Value.ToString();
                    xI.xLocation = xWS[i, 5].Value.ToString();
                    xI.xCastingDate = xWS[i, 6].Value.ToString();
                    xI.xTestedBy = xWS[i, 7].Value.ToString();
                    xI.xTestingAge = xWS[i, 8].Value.ToString();
                    xLst.Add(xI);
                }
            }
            // An empty list still calls UpLoadLst, which returns true, so nothing is shown. The
            // new IDs are written neither to column 0 nor to the cache. A second save before a
            // fresh download and redraw would insert the same rows again under new IDs.
            if (!UpLoadLst(DBConn, xLst))
            {
                MessageBox.Show("The rows could not be saved.");
            }
        }
        catch (Exception xEx)
        {
            MessageBox.Show(xEx.Message);
        }
    }

    /// <summary>
    /// Replaces all details of test xID with the rows of the active detail sheet. The old details
    /// are deleted only after the sheet is parsed, so a parse error leaves them in place.
    /// The method returns false when it fails.
    /// </summary>
    public static bool xSaveDetails(IWorkbook xWBDetail, string xID, SqlConnection DBConn)
    {
        try
        {
            // Reads the active sheet, which xPopWSDetails fills through Worksheets[0].
            Worksheet xWSDetail = xWBDetail.Worksheets.ActiveWorksheet;
            DevExpress.Spreadsheet.CellRange xCRng = xWSDetail.GetUsedRange();
            var xLst = new List<LTFlexuralBeamDetail>();

            for (int i = xCRng.TopRowIndex + 1; i <= xCRng.BottomRowIndex; i++)
            {
                var xI = new LTFlexuralBeamDetail();
                // Every row gets the xID passed in. Column 0 of the detail sheet is never read.
                xI.xFlexuralBeamID = xID;
                xI.xSlNo = Convert.ToDouble(xWSDetail[i, 1].Value.ToString());
                xI.xBeamSize = Convert.ToDouble(xWSDetail[i, 2].Value.ToString());
                xI.xMaxLoad = Convert.ToDouble(xWSDetail[i, 3].Value.ToString());
                xI.xFractionPositon = Convert.ToDouble(xWSDetail[i, 4].Value.ToString());
                xI.xFlexuralStrength = Convert.ToDouble(xWSDetail[i, 5].Value.ToString());
                xLst.Add(xI);
            }
            // DeleteDetails hides its own failures, and it shares no transaction with the inserts.
            // If UpLoadDetails then fails, the test keeps only the batches that went in.
            DeleteDetails(DBConn, xID);
            // The detail cache is not updated. xPopWSDetails and xPrint keep the old rows until
            // DownLoadDetails runs again.
            return UpLoadDetails(DBConn, xLst);
        }
        catch (Exception xEx)
        {
            MessageBox.Show(xEx.Message);
        }

        return false;
    }

    /// <summary>
    /// Deletes the header rows with this ID. Both a thrown error and a false result from
    /// ExeNonQuery are ignored, so the caller cannot tell whether anything was removed.
    /// </summary>
    public static void Delete(SqlConnection DBConn, string xID)
    {
        try
        {
            // The ID goes into the statement as a literal, and xSqlText keeps a quote inside it
            // from ending that literal.
            var xQuery = "DELETE FROM dbo.PTM_LabFlexuralBeam WHERE xID ='" + xSqlText(xID) + "'";
            CQSQL.ExeNonQuery(DBConn, xQuery, false);
        }
        catch { }
    }

    /// <summary>
    /// Removes the test row and its detail rows, removes the test from the cache, then redraws
    /// the sheet from the cache.
    /// </summary>
    public static void xDelete(SqlConnection DBConn, IWorkbook xWB, string xID)
    {
        try
        {
            Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
            // The header row goes first, then its details. Each step ignores its own failure, so
            // the cache and sheet are updated either way.
            Delete(DBConn, xID);
            DeleteDetails(DBConn, xID);
            mLstDay.RemoveAll(p => p.xID == xID);
            // The sheet is redrawn from the cache, not from a new query, so rows stored by other
            // users since the last download do not appear.
            xPopWS(xWB);
        }
        catch { }
    }

    /// <summary>
    /// Deletes every detail row of one test and ignores failures. xSaveDetails and xDelete both
    /// rely on it.
    /// </summary>
    public static void DeleteDetails(SqlConnection DBConn, string xID)
    {
        try
        {
            var xQuery = "DELETE FROM dbo.PTM_LabFlexuralBeamDetail WHERE xFlexuralBeamID ='" + xSqlText(xID) + "'";
            CQSQL.ExeNonQuery(DBConn, xQuery, false);
        }
        catch { }
    }

    /// <summary>
    /// Writes the sheet row whose column 0 equals xID back to the database. An edited testing date
    /// is stored as yyyyMMdd, the form DownLoadByDay queries with.
    /// </summary>
    public static void xUpDate(IWorkbook xWB, SqlConnection DBConn, string xID)
    {
        try
        {
            Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
            DevExpress.Spreadsheet.CellRange xCRng = xWS.GetUsedRange();
            // Every row is scanned, and the loop goes on after a match. If several rows hold this
            // ID, each one is written to the same database row and the last one wins.
            for (int i = xCRng.TopRowIndex + 1; i <= xCRng.BottomRowIndex; i++)
            {
                var xI = new LTFlexuralBeam();
                // Rows with any other ID are skipped. Column 0 is the hidden ID column that xPopWS
                // fills.
                if (xWS[i, 0].Value.ToString() != xID)
                {
                    continue;
                }
                // A blank required cell in the row of xID stops the update.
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

                if (xWS[i, 0].Value.ToString() == xID)
                {
                    // A cell set through the date editor holds a DateTime and is written back as
                    // yyyyMMdd. An untouched cell still holds the text xPopWS wrote, such as
                    // 20240506, and goes through unchanged.
                    xI.xTestingDate = xWS[i, 1].Value.IsDateTime ? xWS[i, 1].Value.DateTimeValue.ToString("yyyyMMdd") : xWS[i, 1].Value.ToString();
                    xI.xDocNo = xWS[i, 2].Value.ToString();
                    xI.xConcreteGrade = xWS[i, 3].Value.ToString();
                    xI.xCementBrand = xWS[i, 4].Value.ToString();
                    xI.xLocation = xWS[i, 5].Value.ToString();
                    xI.xCastingDate = xWS[i, 6].Value.ToString();
                    xI.xTestedBy = xWS[i, 7].Value.ToString();
                    xI.xTestingAge = xWS[i, 8].Value.ToString();
                    // Only the testing date is sent as a parameter. The other values are inlined
                    // as literals with their quotes doubled.
                    var xQuery = "UPDATE dbo.PTM_LabFlexuralBeam " + " SET "
                        + "xTestingDate = @xTestingDate,"
                        + "xDocNo = '" + xSqlText(xI.xDocNo) + "',"
                        + "xConcreteGrade = '" + xSqlText(xI.xConcreteGrade) + "',"
                        + "xCementBrand = '" + xSqlText(xI.xCementBrand) + "',"
                        + "xLocation = '" + xSqlText(xI.xLocation) + "',"
                        + "xCastingDate = '" + xSqlText(xI.xCastingDate) + "',"
                        + "xTestedBy = '" + xSqlText(xI.xTestedBy) + "',"
                        + "xTestingAge = '" + xSqlText(xI.xTestingAge) + "'"
                        + " WHERE xID='" + xSqlText(xID) + "' ;";
                    // The statement has no check on the result, so a failed update goes unreported
                    // unless ExeNonQuery throws.
                    CQSQL.ExeNonQuery(DBConn, xQuery, false, new SqlParameter("@xTestingDate", xI.xTestingDate));
                }
            }
        }
        catch (Exception xEx)
        {
            MessageBox.Show(xEx.Message);
        }
    }

    /// <summary>
    /// Rebuilds the header sheet from the cache: the bold header in row 0, then one row per cached
    /// test in cache order, starting at row 1.
    /// </summary>
    public static void xPopWS(IWorkbook xWB)
    {
        try
        {
            // The update batch is ended in finally, so the workbook leaves update mode even when
            // drawing throws.
            xWB.BeginUpdate();
            // Always draws on the first worksheet, regardless of which one is active.
            Worksheet xWS = xWB.Worksheets[0];
            // Clears the previously used range first, so rows from an earlier, longer list do not
            // linger below the new ones.
            xWS.Clear(xWS.GetUsedRange());
            var xRow = 0;
            DevExpress.Spreadsheet.Row xRw = xWS.Rows[0];
            xWS.Rows[0].Font.Bold = true;
            xWS.FreezeRows(0);
            xRw[0].Value = "ID";
            xRw[1].Value = "Testing Date";
            xRw[2].Value = "Document No";
            xRw[3].Value = "Concrete Grade";
            xRw[4].Value = "Brand of Cement";
            xRw[5].Value = "Location";
            xRw[6].Value = "Date of Casting";
            xRw[7].Value = "Tested By";
            xRw[8].Value = "Age Testing";

            // The hidden column 0 holds each test's ID, which xSave, xUpDate and xPrint use to
            // tell saved rows apart and to find a test.
            xWS.Columns[0].Visible = false;
            xWS.Rows[xRow].Borders.SetAllBorders(Color.LightGray, DevExpress.Spreadsheet.BorderLineStyle.Thin);
            xWS.Columns[1].Width = 300;
            xWS.Columns[2].Width = 400;
            xWS.Columns[3].Width = 450;
            xWS.Columns[4].Width = 450;
            xWS.Columns[5].Width = 400;
            xWS.Columns[6].Width = 450;
            xWS.Columns[7].Width = 300;
            xWS.Columns[8].Width = 400;

            for (var i = 0; i < mLstDay.Count; i++)
            {
                xRow = xRow + 1;
                xRw = xWS.Rows[xRow];
                xRw[0].Value = mLstDay[i].xID;
                // The stored date text is written as text, not as a date. That is why xUpDate
                // tests IsDateTime before formatting.
                xRw[1].Value = mLstDay[i].xTestingDate;
                xRw[2].Value = mLstDay[i].xDocNo;
                xRw[3].Value = mLstDay[i].xConcreteGrade;
                xRw[4].Value = mLstDay[i].xCementBrand;
                xRw[5].Value = mLstDay[i].xLocation;
                xRw[6].Value = mLstDay[i].xCastingDate;
                xRw[7].Value = mLstDay[i].xTestedBy;
                xRw[8].Value = mLstDay[i].xTestingAge;
                xWS.Rows[xRow].Fill.BackgroundColor = Color.LightCyan;
                xWS.Rows[xRow].Borders.SetAllBorders(Color.LightGray, DevExpress.Spreadsheet.BorderLineStyle.Thin);
            }
            xRow = xRow + 1;

            DevExpress.Spreadsheet.Column xCol = xWS.Columns[1];
            // Columns 1 and 6 get date editors. Only column 1 is cast to DateTime when a row is
            // saved.
            xWS.CustomCellInplaceEditors.Add(xCol, CustomCellInplaceEditorType.DateEdit);

            xCol = xWS.Columns[6];
            xWS.CustomCellInplaceEditors.Add(xCol, CustomCellInplaceEditorType.DateEdit);
        }
        catch (Exception xEx)
        {
            MessageBox.Show(xEx.Message);
        }
        finally
        {
            xWB.EndUpdate();
        }
    }

    /// <summary>
    /// Rebuilds the detail sheet for one test from the detail cache, one row per cached detail.
    /// Columns 1 to 5 match what xSaveDetails reads back.
    /// </summary>
    public static void xPopWSDetails(IWorkbook xWB, string xID)
    {
        try
        {
            xWB.BeginUpdate();
            Worksheet xWS = xWB.Worksheets[0];
            xWS.Clear(xWS.GetUsedRange());
            var xRow = 0;
            DevExpress.Spreadsheet.Row xRw = xWS.Rows[0];
            xWS.Rows[0].Font.Bold = true;
            xWS.FreezeRows(0);
            // Column 0 gets no header and stays hidden. Detail rows leave it empty because
            // xSaveDetails takes the test ID from its argument.
            xRw[1].Value = "Sl. No.";
            xRw[2].Value = "Beam Size";
            xRw[3].Value = "Max Load";
            xRw[4].Value = "Fraction Positon";
            xRw[5].Value = "Flexural Strength";
            xWS.Columns[0].Visible = false;
            xWS.Rows[xRow].Borders.SetAllBorders(Color.LightGray, DevExpress.Spreadsheet.BorderLineStyle.Thin);
            xWS.Columns[1].Width = 300;
            xWS.Columns[2].Width = 400;
            xWS.Columns[3].Width = 450;
            xWS.Columns[4].Width = 500;
            xWS.Columns[5].Width = 500;
            // Only the cached rows for this ID are drawn. DownLoadDetails or DownLoadDetailsAll
            // must run first, or the sheet shows only the header.
            var xAllDetails = xGetListDetailsByID(xID);
            for (var i = 0; i < xAllDetails.Count; i++)
            {
                xRow = xRow + 1;
                xRw = xWS.Rows[xRow];
                xRw[1].Value = xAllDetails[i].xSlNo;
                xRw[2].Value = xAllDetails[i].xBeamSize;
                xRw[3].Value = xAllDetails[i].xMaxLoad;
                xRw[4].Value = xAllDetails[i].xFractionPositon;
                xRw[5].Value = xAllDetails[i].xFlexuralStrength;
            }
        }
        catch (Exception xEx)
        {
            MessageBox.Show(xEx.Message);
        }
        finally
        {
            xWB.EndUpdate();
        }
    }

    /// <summary>
    /// Returns a new list, so adding to it or removing from it leaves the cache unchanged.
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
    /// Returns a new list copied from the detail cache, in the same way as xGetList.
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
    /// Matches by exact, case-sensitive string comparison, so the ID must have the same spacing as
    /// the cached rows.
    /// </summary>
    public static List<LTFlexuralBeamDetail> xGetListDetailsByID(string xID)
    {
        return mLstDetails.FindAll((LTFlexuralBeamDetail p) => p.xFlexuralBeamID == xID).ToList();
    }

    #endregion function

    #region print

    /// <summary>
    /// For each sheet row whose hidden ID equals xID, lays out one report page. Header values come
    /// from the sheet, client details from LTClientDetails, and result rows from the detail cache.
    /// Errors are swallowed, so a failure prints nothing and shows no message.
    /// </summary>
    public static void xPrint(SqlConnection DBConn, IWorkbook xWB, string xID)
    {
        try
        {
            Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
            DevExpress.Spreadsheet.CellRange xCRng = xWS.GetUsedRange();
            // The client details are downloaded once, before the scan, and reused for every
            // matching row.
            CQBClasses.LTClientDetail xLTClientDetailsCls = LTClientDetails.DownLoad(DBConn);

            for (int i = xCRng.TopRowIndex + 1; i <= xCRng.BottomRowIndex; i++)
            {
                var xI = new LTFlexuralBeam();
                if (xWS[i, 0].Value.ToString() == xID)
                {
                    // The printed date is the cell's text form. A date that is not in yyyyMMdd
                    // form prints the way the cell value formats it.
                    xI.xTestingDate = xWS[i, 1].Value.ToString();
                    xI.xDocNo = xWS[i, 2].Value.ToString();
                    xI.xConcreteGrade = xWS[i, 3].Value.ToString();
                    xI.xCementBrand = xWS[i, 4].Value.ToString();
                    xI.xLocation = xWS[i, 5].Value.ToString();
                    xI.xCastingDate = xWS[i, 6].Value.ToString();
                    xI.xTestedBy = xWS[i, 7].Value.ToString();
                    xI.xTestingAge = xWS[i, 8].Value.ToString();

                    CQPrint xPrint = new CQPrint();
                    // The page box spans x 100 to 800 and y 100 to 1000. All other positions are
                    // offsets from these corners.
                    int xStart = 100;
                    int yStart = 100;
                    int xEnd = 800;
                    int yEnd = 1000;

                    #region xBox

                    // yVal is the running row position. Each += moves it down, and yAux keeps the
                    // top of the box for the vertical dividers.
                    int xVal = xStart;
                    int yVal = yStart;
                    int yAux = yStart;
                    xPrint.xAddLine(new CQLine(xStart, yStart, xEnd, yStart, 1));//Line-T
                    xPrint.xAddLine(new CQLine(xEnd, yStart, xEnd, yEnd, 1));//Line-R
                    xPrint.xAddLine(new CQLine(xEnd, yEnd, xStart, yEnd, 1));//Line-B
                    xPrint.xAddLine(new CQLine(xStart, yEnd, xStart, yStart, 1));//Line-L
                    yAux = yVal;

                    //Project Name
                    xPrint.xAddBody(new CQBody(xVal, yVal + 15, "Project name", 12));//L1
                    // The label column is 150 wide, so every value in the block starts at x 250.
                    xPrint.xAddBody(new CQBody(xVal += 150, yVal + 15, GVar.PTM.Prj.Name, 10));//L1
                    xPrint.xAddLine(new CQLine(xStart, yVal += 45, xEnd, yVal, 1));//-Line
                    xPrint.xAddLine(new CQLine(xStart, yVal += 15, xEnd, yVal, 1));//-Line

                    xPrint.xAddLine(new CQLine(xVal, yAux, xVal, yVal, 1));//L1-Line yAux

                    //Client
                    xPrint.xAddBody(new CQBody(xStart, yVal, "Client", 12));//L2
                    xPrint.xAddBody(new CQBody(xVal, yVal, xLTClientDetailsCls.xClient, 10));//L2
                    xPrint.xAddLine(new CQLine(xStart, yVal += 20, xEnd, yVal, 1));//-Line

                    xPrint.xAddLine(new CQLine(xVal, yAux, xVal, yVal, 1));//L1-Line yAux

                    //Authority Engineer
                    xPrint.xAddBody(new CQBody(xStart, yVal, "Authority Engineer", 12));//L3
                    xPrint.xAddBody(new CQBody(xVal, yVal, xLTClientDetailsCls.xAuthorityEngineer, 10));//L3
                    xPrint.xAddLine(new CQLine(xStart, yVal += 20, xEnd, yVal, 1));//-Line

                    xPrint.xAddLine(new CQLine(xVal, yAux, xVal, yVal, 1));//L1-Line yAux

                    //EPC - Contractor
                    xPrint.xAddBody(new CQBody(xStart, yVal, "EPC - Contractor", 12));//L4
                    xPrint.xAddBody(new CQBody(xVal, yVal, xLTClientDetailsCls.xEPCContractor, 10));//L4
                    // After the EPC row, yVal is 220. The title follows at 225, and the rules
                    // below it bring the detail block to 295.
                    xPrint.xAddLine(new CQLine(xStart, yVal += 20, xEnd, yVal, 1));//-Line

                    xPrint.xAddLine(new CQLine(xVal, yAux, xVal, yVal, 1));//L1-Line yAux

                    #region xBodyContent

                    xPrint.xAddBody(new CQBody(xStart + 150, yVal += 5, "FLEXURAL STRENGTH OF CONCRETE", 14));//L5
                    xPrint.xAddLine(new CQLine(xStart, yVal += 30, xEnd, yVal, 1));//-Line
                    xPrint.xAddBody(new CQBody(xStart + 250, yVal += 5, "( As per IS 516-1959 )", 12));//L3
                    xPrint.xAddLine(new CQLine(xStart, yVal += 30, xEnd, yVal, 1));//-Line

                    xPrint.xAddLine(new CQLine(xStart, yVal += 5, xEnd, yVal, 1));//-Line

                    xPrint.xAddBody(new CQBody(xStart, yVal, "Document No", 10));//L5
                    xPrint.xAddBody(new CQBody(xVal, yVal, xI.xDocNo, 10));//L1
                    xPrint.xAddLine(new CQLine(xVal, yAux + 260, xVal, yVal, 1));//L1-Line

                    // From x 250 the steps of 175 put the casting-date label at 425 and its value
                    // at 600. The same three columns hold the rows below.
                    xPrint.xAddBody(new CQBody(xVal += 175, yVal, "Date of Casting", 10));
                    xPrint.xAddLine(new CQLine(xVal, yAux + 260, xVal, yVal, 1));//L1-Line

                    xPrint.xAddBody(new CQBody(xVal += 175, yVal, xI.xCastingDate, 10));
                    xPrint.xAddLine(new CQLine(xVal, yAux + 260, xVal, yVal, 1));//L1-Line

                    xPrint.xAddLine(new CQLine(xStart, yVal += 20, xEnd, yVal, 1));//-Line

                    xPrint.xAddBody(new CQBody(xStart, yVal, "Concrete Grade ", 10));//L5
                    // xVal is reset to 250 on each row because the row above left it at 425 or
                    // 600.
                    xPrint.xAddBody(new CQBody(xVal = xStart + 150, yVal, xI.xConcreteGrade, 10));//L1
                    xPrint.xAddBody(new CQBody(xVal += 175, yVal, "Date of Testing", 10));//V3
                    xPrint.xAddBody(new CQBody(xVal + 175, yVal, xI.xTestingDate, 10));//L1
                    xPrint.xAddLine(new CQLine(xStart, yVal += 20, xEnd, yVal, 1));//-Line

                    xPrint.xAddBody(new CQBody(xStart, yVal, "Brand of cement ", 10));//L5
                    xPrint.xAddBody(new CQBody(xVal = xStart + 150, yVal, xI.xCementBrand, 10));//L1
                    xPrint.xAddBody(new CQBody(xVal += 175, yVal, "Tested by", 10));//V3
                    xPrint.xAddBody(new CQBody(xVal + 175, yVal, xI.xTestedBy, 10));//L1
                    xPrint.xAddLine(new CQLine(xStart, yVal += 20, xEnd, yVal, 1));//-Line

                    xPrint.xAddBody(new CQBody(xStart, yVal, "Location & Structure", 10));//L5
                    xPrint.xAddBody(new CQBody(xVal = xStart + 150, yVal, xI.xLocation, 10));//L1
                    xPrint.xAddBody(new CQBody(xVal += 175, yVal, "Age of Testing", 10));//V3
                    xPrint.xAddBody(new CQBody(xVal + 175, yVal, xI.xTestingAge, 10));//L1
                    xPrint.xAddLine(new CQLine(xStart, yVal += 20, xEnd, yVal, 1));//-Line
                    xPrint.xAddLine(new CQLine(xStart, yVal += 5, xEnd, yVal, 1));//-Line
                    xPrint.xAddBody(new CQBody(xStart, yVal, "Sl No.", 10));
                    // The table columns start at x 100, 160, 290, 420, 550 and 680. The result
                    // rows below reuse these positions.
                    xPrint.xAddBody(new CQBody(xVal = xStart + 60, yVal, "BeamSize", 10));
                    xPrint.xAddBody(new CQBody(xVal += 130, yVal, "MaxLoad", 10));
                    xPrint.xAddBody(new CQBody(xVal += 130, yVal, "FractionPositon", 10));
                    xPrint.xAddBody(new CQBody(xVal += 130, yVal, "FlexuralStrength", 10));
                    xPrint.xAddBody(new CQBody(xVal += 130, yVal, "Average", 10));
                    xPrint.xAddLine(new CQLine(xStart, yVal += 20, xEnd, yVal, 1));//-Line
                    // The table rows come from the detail cache, not from the database. Each row
                    // takes 20 units, starting at y 400.
                    var xAllDetails = xGetListDetailsByID(xID);

                    for (var ij = 0; ij < xAllDetails.Count; ij++)
                    {
                        if (xAllDetails[ij].xSlNo.ToString() != null && xAllDetails[ij].xBeamSize.ToString() != null && xAllDetails[ij].xMaxLoad.ToString() != null && xAllDetails[ij].xFractionPositon.ToString() != null && xAllDetails[ij].xFlexuralStrength.ToString() != null)
                        {
                            xPrint.xAddBody(new CQBody(xStart, yVal, xAllDetails[ij].xSlNo.ToString(), 10));
                            xPrint.xAddBody(new CQBody(xVal = xStart + 60, yVal, xAllDetails[ij].xBeamSize.ToString(), 10));
                            xPrint.xAddBody(new CQBody(xVal += 130, yVal, xAllDetails[ij].xMaxLoad.ToString(), 10));
                            xPrint.xAddBody(new CQBody(xVal += 130, yVal, xAllDetails[ij].xFractionPositon.ToString(), 10));
                            xPrint.xAddBody(new CQBody(xVal += 130, yVal, xAllDetails[ij].xFlexuralStrength.ToString(), 10));
                            xPrint.xAddLine(new CQLine(xStart, yVal += 20, xEnd, yVal, 1));//-Line
                        }
                    }

                    // yAux becomes 385 and the dividers run down to 850 at x 160, 290, 420, 550
                    // and 680. The table area from 400 to 850 has room for 22 rows of 20.
                    xPrint.xAddLine(new CQLine(xStart + 60, yAux += 285, xVal = xStart + 60, yEnd - 150, 1));
                    // Setting yVal to 850 fixes the remark and signature block at the same height,
                    // however many result rows were drawn.
                    xPrint.xAddLine(new CQLine(xVal += 130, yAux, xVal, yVal = yEnd - 150, 1));
                    xPrint.xAddLine(new CQLine(xVal += 130, yAux, xVal, yEnd - 150, 1));
                    xPrint.xAddLine(new CQLine(xVal += 130, yAux, xVal, yEnd - 150, 1));
                    xPrint.xAddLine(new CQLine(xVal += 130, yAux, xVal, yEnd - 150, 1));

                    #endregion xBodyContent

                    // The remark lines sit at 870 and 890, and the signature labels at 930 and
                    // 970, all inside the box bottom of 1000.
                    xPrint.xAddBody(new CQBody(xStart, yVal, "Remark", 10));//V3
                    xPrint.xAddLine(new CQLine(xStart + 50, yVal + 20, xEnd - 10, yVal + 20, 1));
                    xPrint.xAddLine(new CQLine(xStart, yVal + 40, xEnd - 10, yVal + 40, 1));

                    xPrint.xAddBody(new CQBody(xStart, yVal + 80, "Tested by", 10));//V3
                    xPrint.xAddBody(new CQBody(xStart + 600, yVal + 80, "Witnessed by", 10));//V3
                    xPrint.xAddBody(new CQBody(xStart, yVal + 120, "EPC's Representative", 10));//V3
                    xPrint.xAddBody(new CQBody(xStart + 575, yVal + 120, "Authority Engineer", 10));//V3

                    // The line at 850 closes the bottom of the result table.
                    xPrint.xAddLine(new CQLine(xStart, yVal, xEnd, yVal, 1));//Line-A

                    // The page is produced only here, after all lines and text have been
                    // collected. A second matching row builds and prints a separate page.
                    xPrint.xPrint();
                    #endregion xBox
                }
            }
        }
        catch
        {
        }
    }

    #endregion print
}
