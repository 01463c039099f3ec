/*
 * Moves sample records and their numeric limit readings between the SQL Server tables
 * dbo.PTM_LabLLCFinal (one header row per record) and dbo.PTM_LabLLCFinalDetail (rows linked by
 * xLLCFinalID), a DevExpress worksheet the user edits, and a printed page. Two static lists act as
 * a process-wide cache: the DownLoad methods refill them, AddRange extends them, xPopWS and
 * xPopWSDetails render them, and xPrint and UpLoadAll read them. Saving goes the other way: xSave
 * and xSaveDetails parse the active worksheet into new objects and push them through the 100-row
 * batched inserts, while xUpDate and the delete methods issue single statements. Because the
 * sheets are drawn from the cache, a DownLoad call must run before populating or printing, and the
 * cache holds whatever the last load returned.
 */
namespace DaldaDex;

using CQBClasses;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

public class LTLLCFinals
{
    /// <summary>
    /// Cache of header rows. DownLoadByDay, DownLoadAll and DownLoadByID each clear it before
    /// reading, so it holds only the last query's result; UpLoadAll treats it as the full contents
    /// of the table.
    /// </summary>
    private static List<LTLLCFinal> mLstDay = new List<LTLLCFinal>();
    /// <summary>
    /// Cache of detail rows, replaced by DownLoadDetails or DownLoadDetailsAll; xPopWSDetails and
    /// xPrint filter it by xLLCFinalID, so the matching rows must have been loaded first.
    /// </summary>
    private static List<LTLLCFinalDetail> mLstDetails = new List<LTLLCFinalDetail>();

    /// <summary>
    /// Inserts xLst in chunks of 100 rows, each chunk sent as one multi-row INSERT built by
    /// concatenation with quotes doubled by xSqlText. Returns false as soon as one chunk fails or
    /// an exception occurs; chunks already sent are not rolled back by this method. An empty list
    /// sends nothing and returns true.
    /// </summary>
    public static bool UpLoadLst(SqlConnection DBConn, List<LTLLCFinal> xLst)
    {
        try
        {
            {
                int xSt = 0;
                int x100 = 0;
                do
                {
                    bool mData = false;
                    StringBuilder xSB = new StringBuilder();
                    for (int x = 0; x < 100; x++)
                    {
                        // xSt is the absolute list index: pass x100 covers indexes x100*100 to
                        // x100*100+99. With 250 rows the passes end with xSt at 99, 199 and 299,
                        // so the loop stops after the third chunk of 50 rows.
                        xSt = (x100 * 100) + x;
                        if (xSt < xLst.Count)
                        {
                            // A null string field ends up as '' because xSqlText returns null and
                            // concatenating null adds no text.
                            xSB.Append(",('" + xSqlText(xLst[xSt].xID) + "','" + xSqlText(xLst[xSt].xSampleNo) + "','" + xSqlText(xLst[xSt].xMaterialSource) + "','" + xSqlText(xLst[xSt].xLocation) + "','" + xSqlText(xLst[xSt].xMaterialType) + "','" + xSqlText(xLst[xSt].xTestingDate) + "','" + xSqlText(xLst[xSt].xTestedBy) + "','" + xSqlText(xLst[xSt].xSamplingDate) + "','" + xSqlText(xLst[xSt].xSampledBy) + "')");
                            mData = true;
                        }
                    }
                    x100++;
                    // A pass can find no rows: with exactly 100 rows the second pass scans indexes
                    // 100 to 199, adds nothing, sends no statement and ends the loop.
                    if (mData)
                    {
                        // Substring(1) drops the comma that precedes the first tuple.
                        string tCmd00 = ("INSERT INTO dbo.PTM_LabLLCFinal (xID,xSampleNo, xMaterialSource,xLocation,xMaterialType,xTestingDate,xTestedBy,xSamplingDate,xSampledBy) VALUES" + xSB.ToString().Substring(1));
                        if (!DaldaDex.CQSQL.ExeNonQuery(DBConn, tCmd00)) return false;
                    }
                } while (xSt < xLst.Count);
            }
            return true;
        }
        catch
        {
            return false;
        }
    }
    /// <summary>
    /// Replaces the whole PTM_LabLLCFinal table with the cached header rows, one INSERT per row
    /// inside a single transaction. If any statement throws, Commit is never reached and the
    /// transaction is disposed uncommitted, which rolls it back, so the table keeps its old rows;
    /// the error is shown in a message box.
    /// </summary>
    public static void UpLoadAll(SqlConnection DBConn)
    {
        try
        {
            {
                using SqlTransaction xTran = DBConn.BeginTransaction();
                // The delete runs first and inside the same transaction, so an empty cache leaves
                // the table empty after commit.
                new SqlCommand("DELETE FROM dbo.PTM_LabLLCFinal", DBConn, xTran).ExecuteNonQuery();
                foreach (LTLLCFinal xRow in mLstDay)
                {
                    string xFlds = "'" + xSqlText(xRow.xID) + "','" + xSqlText(xRow.xSampleNo) + "','" + xSqlText(xRow.xMaterialSource) + "','" + xSqlText(xRow.xLocation) + "','" + xSqlText(xRow.xMaterialType) + "','" + xSqlText(xRow.xTestingDate) + "','" + xSqlText(xRow.xTestedBy) + "','" + xSqlText(xRow.xSamplingDate) + "','" + xSqlText(xRow.xSampledBy) + "'";
                    string xCmd = "INSERT INTO dbo.PTM_LabLLCFinal (xID,xSampleNo, xMaterialSource,xLocation,xMaterialType,xTestingDate,xTestedBy,xSamplingDate,xSampledBy) VALUES (" + xFlds + ")";
                    {
                        new SqlCommand(xCmd, DBConn, xTran).ExecuteNonQuery();
                    }
                }
                xTran.Commit();
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }
    /// <summary>
    /// Same 100-row chunking and empty-list behaviour as UpLoadLst, for detail rows. The six double
    /// values are written as quoted text from double.ToString(), which formats with the current
    /// culture.
    /// </summary>
    public static bool UpLoadDetails(SqlConnection DBConn, List<LTLLCFinalDetail> xLst)
    {
        try
        {
            {
                int xSt = 0;
                int x100 = 0;
                do
                {
                    bool mData = false;
                    StringBuilder xSB = new StringBuilder();
                    for (int x = 0; x < 100; x++)
                    {
                        xSt = (x100 * 100) + x;
                        if (xSt < xLst.Count)
                        {
                            xSB.Append(",('" + xSqlText(xLst[xSt].xLLCFinalID) + "','" + xSqlText(xLst[xSt].xDeterminationNo) + "','" + xLst[xSt].xLiquidLimit1.ToString() + "','" + xLst[xSt].xLiquidLimit2.ToString() + "','" + xLst[xSt].xLiquidLimit3.ToString() + "','" + xLst[xSt].xLiquidLimit4.ToString() + "','" + xLst[xSt].xPlasticLimit1.ToString() + "','" + xLst[xSt].xPlasticLimit2.ToString() + "')");
                            mData = true;
                        }
                    }
                    x100++;
                    if (mData)
                    {
                        string tCmd00 = ("INSERT INTO dbo.PTM_LabLLCFinalDetail (xLLCFinalID,xDeterminationNo,xLiquidLimit1,xLiquidLimit2,xLiquidLimit3,xLiquidLimit4,xPlasticLimit1,xPlasticLimit2) VALUES" + xSB.ToString().Substring(1));
                        // A failed chunk stops the loop, so later chunks are never sent.
                        if (!DaldaDex.CQSQL.ExeNonQuery(DBConn, tCmd00)) return false;
                    }
                } while (xSt < xLst.Count);
            }
            return true;
        }
        catch
        {
            return false;
        }
    }
    /// <summary>
    /// Transactional replace of the whole detail table from the detail cache, with the same
    /// rollback-on-exception behaviour as UpLoadAll.
    /// </summary>
    public static void UpLoadDetailsAll(SqlConnection DBConn)
    {
        try
        {
            {
                using SqlTransaction xTran = DBConn.BeginTransaction();
                new SqlCommand("DELETE FROM dbo.PTM_LabLLCFinalDetail", DBConn, xTran).ExecuteNonQuery();
                foreach (LTLLCFinalDetail xRow in mLstDetails)
                {
                    string xFlds = "'" + xSqlText(xRow.xLLCFinalID) + "','" + xSqlText(xRow.xDeterminationNo) + "','" + xRow.xLiquidLimit1.ToString() + "','" + xRow.xLiquidLimit2.ToString() + "','" + xRow.xLiquidLimit3.ToString() + "','" + xRow.xLiquidLimit4.ToString() + "','" + xRow.xPlasticLimit1.ToString() + "','" + xRow.xPlasticLimit2.ToString() + "'";
                    string xCmd = "INSERT INTO dbo.PTM_LabLLCFinalDetail (xLLCFinalID,xDeterminationNo,xLiquidLimit1,xLiquidLimit2,xLiquidLimit3,xLiquidLimit4,xPlasticLimit1,xPlasticLimit2) VALUES (" + xFlds + ")";
                    {
                        new SqlCommand(xCmd, DBConn, xTran).ExecuteNonQuery();
                    }
                }
                xTran.Commit();
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }

    /// <summary>
    /// Reloads the header cache with rows whose xTestingDate equals xDate exactly; xSave stores
    /// that column as yyyyMMdd text, so xDate must use the same form to match those rows. A null
    /// xDate becomes an empty string. Errors are swallowed, leaving the cache empty or holding the
    /// rows read before the failure.
    /// </summary>
    public static void DownLoadByDay(SqlConnection DBConn, string xDate)
    {
        try
        {
            mLstDay.Clear();
            SqlCommand xComm = new SqlCommand("SELECT * FROM dbo.PTM_LabLLCFinal WHERE xTestingDate = @xDate", DBConn);
            xComm.Parameters.AddWithValue("@xDate", xDate ?? "");
            xComm.CommandType = System.Data.CommandType.Text;
            using (SqlDataReader xReader = xComm.ExecuteReader())
            {
                while (xReader.Read())
                {
                    LTLLCFinal xRow = new LTLLCFinal();
                    // DBNull.ToString() yields an empty string, so SQL NULLs arrive as "" rather
                    // than null. Unlike DownLoadAll, values here are not trimmed.
                    xRow.xID = xReader["xID"].ToString();
                    xRow.xSampleNo = xReader["xSampleNo"].ToString();
                    xRow.xMaterialSource = xReader["xMaterialSource"].ToString();
                    xRow.xLocation = xReader["xLocation"].ToString();
                    xRow.xMaterialType = xReader["xMaterialType"].ToString();
                    xRow.xTestingDate = xReader["xTestingDate"].ToString();
                    xRow.xTestedBy = xReader["xTestedBy"].ToString();
                    xRow.xSamplingDate = xReader["xSamplingDate"].ToString();
                    xRow.xSampledBy = xReader["xSampledBy"].ToString();

                    mLstDay.Add(xRow);
                }
            }
        }
        catch
        {
        }
    }
    /// <summary>
    /// Loads every header row into the cache, trimming surrounding whitespace from each value.
    /// </summary>
    public static void DownLoadAll(SqlConnection DBConn)
    {
        try
        {
            mLstDay.Clear();
            SqlCommand xComm = new SqlCommand("SELECT * FROM dbo.PTM_LabLLCFinal", DBConn);
            xComm.CommandType = System.Data.CommandType.Text;
            using (SqlDataReader xReader = xComm.ExecuteReader())
            {
                while (xReader.Read())
                {
                    LTLLCFinal xRow = new LTLLCFinal();
                    xRow.xID = xReader["xID"].ToString().Trim();
                    xRow.xSampleNo = xReader["xSampleNo"].ToString().Trim();
                    xRow.xMaterialSource = xReader["xMaterialSource"].ToString().Trim();
                    xRow.xLocation = xReader["xLocation"].ToString().Trim();
                    xRow.xMaterialType = xReader["xMaterialType"].ToString().Trim();
                    xRow.xTestingDate = xReader["xTestingDate"].ToString().Trim();
                    xRow.xTestedBy = xReader["xTestedBy"].ToString().Trim();
                    xRow.xSamplingDate = xReader["xSamplingDate"].ToString().Trim();
                    xRow.xSampledBy = xReader["xSampledBy"].ToString().Trim();

                    mLstDay.Add(xRow);
                }
            }
        }
        catch
        {
        }
    }
    /// <summary>
    /// Replaces the cache with only the header rows whose xID matches; a null xID is sent as an
    /// empty string.
    /// </summary>
    public static void DownLoadByID(SqlConnection DBConn, string xID)
    {
        try
        {
            mLstDay.Clear();
            SqlCommand xComm = new SqlCommand("SELECT * FROM dbo.PTM_LabLLCFinal WHERE xID = @xID", DBConn);
            xComm.Parameters.AddWithValue("@xID", xID ?? "");
            xComm.CommandType = System.Data.CommandType.Text;
            using (SqlDataReader xReader = xComm.ExecuteReader())
            {
                while (xReader.Read())
                {
                    LTLLCFinal xRow = new LTLLCFinal();
                    xRow.xID = xReader["xID"].ToString();
                    xRow.xSampleNo = xReader["xSampleNo"].ToString();
                    xRow.xMaterialSource = xReader["xMaterialSource"].ToString();
                    xRow.xLocation = xReader["xLocation"].ToString();
                    xRow.xMaterialType = xReader["xMaterialType"].ToString();
                    xRow.xTestingDate = xReader["xTestingDate"].ToString();
                    xRow.xTestedBy = xReader["xTestedBy"].ToString();
                    xRow.xSamplingDate = xReader["xSamplingDate"].ToString();
                    xRow.xSampledBy = xReader["xSampledBy"].ToString();
                    mLstDay.Add(xRow);
                }
            }
        }
        catch
        {
        }

    }
    public static void DownLoadDetails(SqlConnection DBConn, string xLLCFinalID)
    {
        try
        {
            mLstDetails.Clear();
            SqlCommand xComm = new SqlCommand("SELECT * FROM dbo.PTM_LabLLCFinalDetail WHERE xLLCFinalID = @xLLCFinalID", DBConn);
            xComm.Parameters.AddWithValue("@xLLCFinalID", xLLCFinalID ?? "");
            xComm.CommandType = System.Data.CommandType.Text;
            using (SqlDataReader xReader = xComm.ExecuteReader())
            {
                while (xReader.Read())
                {
                    LTLLCFinalDetail xRow = new LTLLCFinalDetail();
                    xRow.xLLCFinalID = xReader["xLLCFinalID"].ToString();
                    xRow.xDeterminationNo = xReader["xDeterminationNo"].ToString();
                    xRow.xLiquidLimit1 = Convert.ToDouble(xReader["xLiquidLimit1"].ToString());
                    xRow.xLiquidLimit2 = Convert.ToDouble(xReader["xLiquidLimit2"].ToString());
                    xRow.xLiquidLimit3 = Convert.ToDouble(xReader["xLiquidLimit3"].ToString());
                    xRow.xLiquidLimit4 = Convert.ToDouble(xReader["xLiquidLimit4"].ToString());
                    xRow.xPlasticLimit1 = Convert.ToDouble(xReader["xPlasticLimit1"].ToString());
                    xRow.xPlasticLimit2 = Convert.ToDouble(xReader["xPlasticLimit2"].ToString());
                    mLstDetails.Add(xRow);
                }
            }
        }
        catch
        {
        }
    }
    /// <summary>
    /// Loads all detail rows with trimmed text fields; numeric conversion fails on NULL the same
    /// way as in DownLoadDetails.
    /// </summary>
    public static void DownLoadDetailsAll(SqlConnection DBConn)
    {
        try
        {
            mLstDetails.Clear();
            SqlCommand xComm = new SqlCommand("SELECT * FROM dbo.PTM_LabLLCFinalDetail", DBConn);
            xComm.CommandType = System.Data.CommandType.Text;
            using (SqlDataReader xReader = xComm.ExecuteReader())
            {
                while (xReader.Read())
                {
                    LTLLCFinalDetail xRow = new LTLLCFinalDetail();
                    xRow.xLLCFinalID = xReader["xLLCFinalID"].ToString().Trim();
                    xRow.xDeterminationNo = xReader["xDeterminationNo"].ToString().Trim();
                    xRow.xLiquidLimit1 = Convert.ToDouble(xReader["xLiquidLimit1"].ToString());
                    xRow.xLiquidLimit2 = Convert.ToDouble(xReader["xLiquidLimit2"].ToString());
                    xRow.xLiquidLimit3 = Convert.ToDouble(xReader["xLiquidLimit3"].ToString());
                    xRow.xLiquidLimit4 = Convert.ToDouble(xReader["xLiquidLimit4"].ToString());
                    xRow.xPlasticLimit1 = Convert.ToDouble(xReader["xPlasticLimit1"].ToString());
                    xRow.xPlasticLimit2 = Convert.ToDouble(xReader["xPlasticLimit2"].ToString());
                    mLstDetails.Add(xRow);
                }
            }
        }
        catch
        {
        }
    }
    /// <summary>
    /// Appends rows to the header cache, clearing it first when xClear is true, so callers can
    /// either replace or merge.
    /// </summary>
    public static void AddRange(List<LTLLCFinal> xLst, bool xClear)
    {
        if (xClear) { mLstDay.Clear(); }
        mLstDay.AddRange(xLst);
    }
    /// <summary>
    /// Detail-cache counterpart of the overload above.
    /// </summary>
    public static void AddRange(List<LTLLCFinalDetail> xLst, bool xClear)
    {
        if (xClear) { mLstDetails.Clear(); }
        mLstDetails.AddRange(xLst);
    }

    /// <summary>
    /// Inserts worksheet rows that have no saved ID yet. Rows with any of columns 1 to 8 empty are
    /// skipped without notice. An exception, such as column 2 not holding a date, aborts before
    /// UpLoadLst runs, so no row of that sheet is saved.
    /// </summary>
    public static void xSave(IWorkbook xWB, SqlConnection DBConn)
    {
        try
        {
            Worksheet mWB = xWB.Worksheets.ActiveWorksheet;
            var xCR = mWB.GetUsedRange();
            List<LTLLCFinal> mLst = new List<LTLLCFinal>();
            {
                // Starting one row below the used range's top skips the heading row that xPopWS
                // writes.
                for (int i = xCR.TopRowIndex + 1; i <= xCR.BottomRowIndex; i++)
                {
                    // Generated IDs are at least 18 characters long, so a missing or shorter value
                    // in hidden column 0 marks a new row; rows that already carry an ID are left
                    // to xUpDate.
                    if (mWB[i, 0].Value == null || mWB[i, 0].Value.ToString().Length < 18)
                    {
                        LTLLCFinal mData = new LTLLCFinal();
                        // The custom format yields 16 timestamp digits (yy MM dd hh mm ss ffff, hh
                        // being the 12-hour clock) and the two-digit row index is appended as
                        // literal text, e.g. row 3 gives the timestamp followed by "03", 18
                        // characters in all. The suffix keeps IDs distinct among rows saved in the
                        // same instant; from row 100 on it has three digits and the ID 19
                        // characters.
                        mData.xID = DateTime.Now.ToString("yyMMddhhmmssffff" + i.ToString("00"));
                        if (mWB[i, 1].Value == null || mWB[i, 1].Value == "") continue;
                        if (mWB[i, 2].Value == null || mWB[i, 2].Value == "") continue;
                        if (mWB[i, 3].Value == null || mWB[i, 3].Value == "") continue;
                        if (mWB[i, 4].Value == null || mWB[i, 4].Value == "") continue;
                        if (mWB[i, 5].Value == null || mWB[i, 5].Value == "") continue;
                        if (mWB[i, 6].Value == null || mWB[i, 6].Value == "") continue;
                        if (mWB[i, 7].Value == null || mWB[i, 7].Value == "") continue;
                        if (mWB[i, 8].Value == null || mWB[i, 8].Value == "") continue;
                        mData.xSampleNo = mWB[i, 1].Value.ToString();
                        // The testing date must be a real date cell; it is stored as yyyyMMdd
                        // text, the form DownLoadByDay compares against. The other columns are
                        // saved as their CellValue.ToString() text.
                        mData.xTestingDate = ((DateTime)mWB[i, 2].Value.ToObject()).ToString("yyyyMMdd");
                        mData.xLocation = mWB[i, 3].Value.ToString();
                        mData.xMaterialSource = mWB[i, 4].Value.ToString();
                        mData.xMaterialType = mWB[i, 5].Value.ToString();
                        mData.xTestedBy = mWB[i, 6].Value.ToString();
                        mData.xSamplingDate = mWB[i, 7].Value.ToString();
                        mData.xSampledBy = mWB[i, 8].Value.ToString();

                        mLst.Add(mData);

                    }
                }
            }
            if (!UpLoadLst(DBConn, mLst)) MessageBox.Show("Records could not be saved.");
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }
    /// <summary>
    /// Replaces all detail rows of header xID with the rows of the active detail sheet. Every row
    /// below the heading is parsed, blank or not, and columns 2 to 7 must convert to double. The
    /// whole list is built before DeleteDetails runs, so a parse error leaves the stored details
    /// untouched and returns false after a message; if UpLoadDetails fails after the delete, the
    /// old details are already gone and false is returned.
    /// </summary>
    public static bool xSaveDetails(IWorkbook xWBDetail, string xID, SqlConnection DBConn)
    {
        try
        {
            Worksheet mWB = xWBDetail.Worksheets.ActiveWorksheet;
            var xCR = mWB.GetUsedRange();
            List<LTLLCFinalDetail> mLst = new List<LTLLCFinalDetail>();
            {
                for (int i = xCR.TopRowIndex + 1; i <= xCR.BottomRowIndex; i++)
                {
                    LTLLCFinalDetail mData = new LTLLCFinalDetail();
                    mData.xLLCFinalID = xID;
                    // Column 1 is read as the determination number; xPopWSDetails fills that
                    // column with its row labels for the first seven data rows, so those labels
                    // are what gets saved here.
                    mData.xDeterminationNo = mWB[i, 1].Value.ToString();
                    mData.xLiquidLimit1 = Convert.ToDouble(mWB[i, 2].Value.ToString());
                    mData.xLiquidLimit2 = Convert.ToDouble(mWB[i, 3].Value.ToString());
                    mData.xLiquidLimit3 = Convert.ToDouble(mWB[i, 4].Value.ToString());
                    mData.xLiquidLimit4 = Convert.ToDouble(mWB[i, 5].Value.ToString());
                    mData.xPlasticLimit1 = Convert.ToDouble(mWB[i, 6].Value.ToString());
                    mData.xPlasticLimit2 = Convert.ToDouble(mWB[i, 7].Value.ToString());

                    mLst.Add(mData);

                }
            }
            DeleteDetails(DBConn, xID);
            // DeleteDetails ignores its own failures, so the insert proceeds even if the old rows
            // could not be removed.
            if (!UpLoadDetails(DBConn, mLst)) return false;
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
            return false;
        }
        return true;
    }
    /// <summary>
    /// Deletes one header row by xID; the result of CQSQL.ExeNonQuery and any exception are
    /// ignored, so callers get no failure signal.
    /// </summary>
    public static void Delete(SqlConnection DBConn, string xID)
    {
        try
        {
            string tCmd00 = "DELETE FROM dbo.PTM_LabLLCFinal WHERE xID ='" + xSqlText(xID) + "'";
            DaldaDex.CQSQL.ExeNonQuery(DBConn, tCmd00);
        }
        catch { }
    }
    /// <summary>
    /// Deletes every detail row linked to header xID, ignoring failures the same way.
    /// </summary>
    public static void DeleteDetails(SqlConnection DBConn, string xID)
    {
        try
        {
            string tCmd00 = "DELETE FROM dbo.PTM_LabLLCFinalDetail WHERE xLLCFinalID ='" + xSqlText(xID) + "'";
            DaldaDex.CQSQL.ExeNonQuery(DBConn, tCmd00);
        }
        catch { }
    }
    /// <summary>
    /// Writes the worksheet row whose hidden column 0 equals xID back to PTM_LabLLCFinal. If that
    /// row has any of columns 1 to 8 empty, the method returns without updating anything, unlike
    /// xSave, which skips to the next row. The loop continues after a match, so every row carrying
    /// that ID is written.
    /// </summary>
    public static void xUpDate(IWorkbook xWB, SqlConnection DBConn, string xID)
    {
        try
        {
            Worksheet mWB = xWB.Worksheets.ActiveWorksheet;
            var xCR = mWB.GetUsedRange();
            for (int i = xCR.TopRowIndex + 1; i <= xCR.BottomRowIndex; i++)
            {
                LTLLCFinal mData = new LTLLCFinal();
                if (mWB[i, 0].Value.ToString() != xID) continue;
                if (mWB[i, 1].Value == null || mWB[i, 1].Value == "") return;
                if (mWB[i, 2].Value == null || mWB[i, 2].Value == "") return;
                if (mWB[i, 3].Value == null || mWB[i, 3].Value == "") return;
                if (mWB[i, 4].Value == null || mWB[i, 4].Value == "") return;
                if (mWB[i, 5].Value == null || mWB[i, 5].Value == "") return;
                if (mWB[i, 6].Value == null || mWB[i, 6].Value == "") return;
                if (mWB[i, 7].Value == null || mWB[i, 7].Value == "") return;
                if (mWB[i, 8].Value == null || mWB[i, 8].Value == "") return;

                if (mWB[i, 0].Value.ToString() == xID)
                {
                    mData.xSampleNo = mWB[i, 1].Value.ToString();
                    // A date cell is normalised to yyyyMMdd as in xSave; a text cell, such as a
                    // value loaded from the database, is kept as it is.
                    mData.xTestingDate = mWB[i, 2].Value.IsDateTime ? mWB[i, 2].Value.DateTimeValue.ToString("yyyyMMdd") : mWB[i, 2].Value.ToString();
                    mData.xLocation = mWB[i, 3].Value.ToString();
                    mData.xMaterialSource = mWB[i, 4].Value.ToString();
                    mData.xMaterialType = mWB[i, 5].Value.ToString();
                    mData.xTestedBy = mWB[i, 6].Value.ToString();
                    mData.xSamplingDate = mWB[i, 7].Value.ToString();
                    mData.xSampledBy = mWB[i, 8].Value.ToString();



                    // Only the testing date is passed as a SQL parameter; the other values are
                    // embedded as literals with quotes doubled by xSqlText.
                    string tCmd00 = "UPDATE dbo.PTM_LabLLCFinal  SET xSampleNo = '" + xSqlText(mData.xSampleNo) + "',xMaterialSource = '" + xSqlText(mData.xMaterialSource) + "',xLocation = '" + xSqlText(mData.xLocation) + "',xMaterialType = '" + xSqlText(mData.xMaterialType) + "',xTestingDate = @xTestingDate,xTestedBy = '" + xSqlText(mData.xTestedBy) + "',xSamplingDate = '" + xSqlText(mData.xSamplingDate) + "',xSampledBy = '" + xSqlText(mData.xSampledBy) + "' WHERE xID='" + xSqlText(xID) + "' ;";
                    DaldaDex.CQSQL.ExeNonQuery(DBConn, tCmd00, false, new SqlParameter("@xTestingDate", mData.xTestingDate));
                }
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }
    /// <summary>
    /// Removes a record from the database, header first and then its details, drops it from the
    /// header cache and redraws the sheet from the cache, so the row disappears without a reload.
    /// </summary>
    public static void xDelete(SqlConnection DBConn, IWorkbook xWB, string xID)
    {
        try
        {
            Worksheet mWB = xWB.Worksheets.ActiveWorksheet;
            Delete(DBConn, xID);
            DeleteDetails(DBConn, xID);
            mLstDay.RemoveAll(p => p.xID == xID);
            xPopWS(xWB);
        }
        catch { }
    }

    /// <summary>
    /// Redraws the first worksheet from the header cache: heading labels in row 0, one row per
    /// cached record from row 1, and date editors on the two date columns. BeginUpdate with
    /// EndUpdate in finally suppresses repainting during the rebuild and always releases it, even
    /// after an error.
    /// </summary>
    public static void xPopWS(IWorkbook xWB)
    {
        try
        {
            xWB.BeginUpdate();
            // This writes Worksheets[0], while xSave, xUpDate and xPrint read the active
            // worksheet, so they see these rows only while the first sheet is active.
            Worksheet mWB = xWB.Worksheets[0];
            // Clearing the used range removes the previous rows, so a cache that shrank leaves no
            // stale lines below the new data.
            mWB.Clear(mWB.GetUsedRange());
            int x = 0;
            {
                CellRange Row = mWB.Rows[0];
                mWB.Rows[0].Font.Bold = true;
                mWB.FreezeRows(0);
                Row[0].Value = "ID";
                Row[1].Value = "Sample No";
                Row[2].Value = "Testing Date";
                Row[3].Value = "Location";
                Row[4].Value = "Material Source";
                Row[5].Value = "Material Type";
                Row[6].Value = "Tested By";
                Row[7].Value = "Sampling Date";
                Row[8].Value = "Sampled By";

                mWB.Rows[x].Borders.SetAllBorders(System.Drawing.Color.LightGray, BorderLineStyle.Thin);
            }
            // Column 0 holds the record ID; it is hidden but still read by xSave, xUpDate and
            // xPrint to identify rows.
            mWB.Columns[0].Visible = false;
            mWB.Columns[1].Width = 300;
            mWB.Columns[2].Width = 400;
            mWB.Columns[3].Width = 300;
            mWB.Columns[4].Width = 300;
            mWB.Columns[5].Width = 400;
            mWB.Columns[6].Width = 400;
            mWB.Columns[7].Width = 300;
            mWB.Columns[8].Width = 400;
            // Populate.                
            CellRange Row1 = null;
            {
                // Record i goes to sheet row i + 1, directly under the heading, in cache order.
                for (int i = 0; i < mLstDay.Count; i++)
                {
                    x += 1;
                    Row1 = mWB.Rows[x];
                    Row1[0].Value = mLstDay[i].xID;
                    Row1[1].Value = mLstDay[i].xSampleNo;
                    Row1[2].Value = mLstDay[i].xTestingDate;
                    Row1[3].Value = mLstDay[i].xLocation;
                    Row1[4].Value = mLstDay[i].xMaterialSource;
                    Row1[5].Value = mLstDay[i].xMaterialType;
                    Row1[6].Value = mLstDay[i].xTestedBy;
                    Row1[7].Value = mLstDay[i].xSamplingDate;
                    Row1[8].Value = mLstDay[i].xSampledBy;

                    mWB.Rows[x].Fill.BackgroundColor = System.Drawing.Color.LightCyan;
                    mWB.Rows[x].Borders.SetAllBorders(System.Drawing.Color.LightGray, BorderLineStyle.Thin);
                }
            }
            x += 1;

            {
                // Columns 2 (Testing Date) and 7 (Sampling Date) get date editors, so edited
                // values arrive as date cells, which xSave requires for column 2.
                CellRange xng = mWB.Columns[2];
                mWB.CustomCellInplaceEditors.Add(xng, CustomCellInplaceEditorType.DateEdit);

                CellRange xfg = mWB.Columns[7];
                mWB.CustomCellInplaceEditors.Add(xfg, CustomCellInplaceEditorType.DateEdit);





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
    /// Redraws the first worksheet with the details of header xID taken from the detail cache, so
    /// DownLoadDetails or DownLoadDetailsAll must have loaded that ID. Hidden column 0 and column 1
    /// are not filled from the cached rows.
    /// </summary>
    public static void xPopWSDetails(IWorkbook xWB, string xID)
    {

        try
        {
            xWB.BeginUpdate();
            Worksheet mWB = xWB.Worksheets[0];
            mWB.Clear(mWB.GetUsedRange());
            int x = 0;
            {
                CellRange Row = mWB.Rows[0];
                mWB.Rows[0].Font.Bold = true;
                mWB.FreezeRows(0);
                Row[0].Value = "LLCFinalID";
                Row[1].Value = "Determination No";
                Row[2].Value = "Liquid Limit 1";
                Row[3].Value = "Liquid Limit 2";
                Row[4].Value = "Liquid Limit 3";
                Row[5].Value = "Liquid Limit 4";
                Row[6].Value = "Plastic Limit 1";
                Row[7].Value = "Plastic Limit 2";
                // Row is the range of sheet row 0, and the two-index form addresses cells by row
                // and column offset from its top-left, so these seven lines fill column 1 of rows
                // 1 to 7 with labels.
                Row[1, 1].Value = "No of Blows/Penetration in mm";
                Row[2, 1].Value = "Container No";
                Row[3, 1].Value = "Weight Of Container And Wet Soil";
                Row[4, 1].Value = "Weight Of Container And Dry Soil";
                Row[5, 1].Value = "Weight Of Moisture";
                Row[6, 1].Value = "Weight Of Dry Soil";
                Row[7, 1].Value = "Moisture Content";


                mWB.Rows[x].Borders.SetAllBorders(System.Drawing.Color.LightGray, BorderLineStyle.Thin);
            }
            mWB.Columns[0].Visible = false;
            mWB.Columns[1].Width = 800;
            mWB.Columns[2].Width = 450;
            mWB.Columns[3].Width = 450;
            mWB.Columns[4].Width = 450;
            mWB.Columns[5].Width = 450;
            mWB.Columns[6].Width = 450;
            mWB.Columns[7].Width = 450;
            // Populate.                
            CellRange Row1 = null;
            // With no cached rows for xID, only the heading and the labels appear.
            List<LTLLCFinalDetail> mLstD = xGetListDetailsByID(xID);
            {
                for (int i = 0; i < mLstD.Count; i++)
                {
                    x += 1;
                    Row1 = mWB.Rows[x];
                    // Data rows start at sheet row 1 like the labels, so the nth detail row sits
                    // beside the nth label.
                    Row1[2].Value = mLstD[i].xLiquidLimit1;
                    Row1[3].Value = mLstD[i].xLiquidLimit2;
                    Row1[4].Value = mLstD[i].xLiquidLimit3;
                    Row1[5].Value = mLstD[i].xLiquidLimit4;
                    Row1[6].Value = mLstD[i].xPlasticLimit1;
                    Row1[7].Value = mLstD[i].xPlasticLimit2;


                }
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
    /// Returns a new list holding the cached header rows, so callers can add or remove entries
    /// without changing the cache.
    /// </summary>
    public static List<LTLLCFinal> xGetList()
    {
        try
        {
            return mLstDay.ToList();
        }
        catch
        {
            return new List<LTLLCFinal>();
        }
    }

    /// <summary>
    /// Same for the detail cache.
    /// </summary>
    public static List<LTLLCFinalDetail> xGetListDetails()
    {
        try
        {
            return mLstDetails.ToList();
        }
        catch
        {
            return new List<LTLLCFinalDetail>();
        }
    }
    /// <summary>
    /// Detail rows of one header, matched by exact, case-sensitive string equality on xLLCFinalID.
    /// </summary>
    public static List<LTLLCFinalDetail> xGetListDetailsByID(string xID)
    {
        return mLstDetails.FindAll(p => p.xLLCFinalID == xID).ToList();
    }

    /// <summary>
    /// Prints the record whose hidden ID column equals xID: header fields come from the active
    /// worksheet row, client names from LTClientDetails.DownLoad, and determination rows from the
    /// detail cache. The page is built as CQLine and CQBody items on a CQPrint object and printed
    /// once per matching row. Any exception ends the method without a message.
    /// </summary>
    public static void xPrint(SqlConnection DBConn, IWorkbook xWB, string xID)
    {
        try
        {
            Worksheet mWB = xWB.Worksheets.ActiveWorksheet;
            var xCR = mWB.GetUsedRange();
            LTClientDetail xCInf = LTClientDetails.DownLoad(DBConn);
            for (int i = xCR.TopRowIndex + 1; i <= xCR.BottomRowIndex; i++)
            {
                LTLLCFinal xData = new LTLLCFinal();

                if (mWB[i, 0].Value.ToString() == xID)
                {
                    xData.xSampleNo = mWB[i, 1].Value.ToString();
                    xData.xTestingDate = mWB[i, 2].Value.ToString();
                    xData.xLocation = mWB[i, 3].Value.ToString();
                    xData.xMaterialSource = mWB[i, 4].Value.ToString();
                    xData.xMaterialType = mWB[i, 5].Value.ToString();
                    xData.xTestedBy = mWB[i, 6].Value.ToString();
                    xData.xSamplingDate = mWB[i, 7].Value.ToString();
                    xData.xSampledBy = mWB[i, 8].Value.ToString();

                    CQPrint mData = new CQPrint();

                    // Reading each CQLine as two coordinate pairs, the first four lines chain
                    // (100,100), (800,100), (800,1000), (100,1000) and back to the start, closing
                    // the page frame.
                    int xTil = 100;
                    int xLL = 100;
                    int xRR = 800;
                    int xGG = 1000;

                    // pLL is a running vertical cursor that each band advances with +=, pTX a
                    // horizontal cursor, and pLX keeps the starting top of 100 for vertical
                    // dividers. Traced: pLL is 145 after the project band, 220 after the three
                    // client rows and 420 when the determination rows start.
                    int pLL = xLL;
                    int pTX = xTil;
                    int pLX = xLL;
                    mData.xAddLine(new CQLine(xTil, xLL, xRR, xLL, 1));
                    mData.xAddLine(new CQLine(xRR, xLL, xRR, xGG, 1));
                    mData.xAddLine(new CQLine(xRR, xGG, xTil, xGG, 1));
                    mData.xAddLine(new CQLine(xTil, xGG, xTil, xLL, 1));

                    pLX = pLL;
                    mData.xAddBody(new CQBody(pTX, pLL + 15, "Project name", 12));
                    // pTX becomes 250 here and stays the label/value split for the client rows;
                    // each vertical line at pTX runs from pLX down to the current pLL, so each
                    // later one spans all bands above it.
                    mData.xAddBody(new CQBody(pTX += 150, pLL + 15, GVar.PTM.Prj.Name, 10));
                    mData.xAddLine(new CQLine(xTil, pLL += 45, xRR, pLL, 1));

                    mData.xAddLine(new CQLine(xTil, pLL += 15, xRR, pLL, 1));

                    mData.xAddLine(new CQLine(pTX, pLX, pTX, pLL, 1));
                    mData.xAddBody(new CQBody(xTil, pLL, "Client", 12));
                    mData.xAddBody(new CQBody(pTX, pLL, xCInf.xClient, 10));
                    mData.xAddLine(new CQLine(xTil, pLL += 20, xRR, pLL, 1));

                    mData.xAddLine(new CQLine(pTX, pLX, pTX, pLL, 1));
                    mData.xAddBody(new CQBody(xTil, pLL, "Authority Engineer", 12));
                    mData.xAddBody(new CQBody(pTX, pLL, xCInf.xAuthorityEngineer, 10));
                    mData.xAddLine(new CQLine(xTil, pLL += 20, xRR, pLL, 1));

                    mData.xAddLine(new CQLine(pTX, pLX, pTX, pLL, 1));
                    mData.xAddBody(new CQBody(xTil, pLL, "EPC - Contractor", 12));
                    mData.xAddBody(new CQBody(pTX, pLL, xCInf.xEPCContractor, 10));
                    mData.xAddLine(new CQLine(xTil, pLL += 20, xRR, pLL, 1));
                    mData.xAddLine(new CQLine(pTX, pLX, pTX, pLL, 1));

                    // The assignment inside the argument both moves the cursor and passes the new
                    // value, so the heading sits 5 units under the previous rule.
                    mData.xAddBody(new CQBody(xTil + 250, pLL = pLL + 5, "ATTERBERG LIMITS", 14));
                    mData.xAddLine(new CQLine(xTil, pLL += 30, xRR, pLL, 1));

                    mData.xAddBody(new CQBody(xTil + 250, pLL = pLL + 5, "[As per IS 2720 (Part - 5)]", 12));
                    mData.xAddLine(new CQLine(xTil, pLL += 30, xRR, pLL, 1));

                    mData.xAddLine(new CQLine(xTil, pLL += 5, xRR, pLL, 1));

                    mData.xAddBody(new CQBody(xTil, pLL, "Sample No.", 10));
                    mData.xAddBody(new CQBody(pTX, pLL, xData.xSampleNo, 10));
                    mData.xAddLine(new CQLine(pTX, pLX + 260, pTX, pLL, 1));

                    mData.xAddBody(new CQBody(pTX += 175, pLL, "Date of Sampling", 10));
                    mData.xAddLine(new CQLine(pTX, pLX + 260, pTX, pLL, 1));

                    mData.xAddBody(new CQBody(pTX += 175, pLL, xData.xSamplingDate, 10));
                    mData.xAddLine(new CQLine(pTX, pLX + 260, pTX, pLL, 1));

                    mData.xAddLine(new CQLine(xTil, pLL += 20, xRR, pLL, 1));
                    mData.xAddBody(new CQBody(xTil, pLL, "Location", 10));
                    mData.xAddBody(new CQBody(pTX = xTil + 150, pLL, xData.xLocation, 10));
                    mData.xAddBody(new CQBody(pTX += 175, pLL, "Date of Testing", 10));
                    mData.xAddBody(new CQBody(pTX + 175, pLL, xData.xTestingDate, 10));

                    mData.xAddLine(new CQLine(xTil, pLL += 20, xRR, pLL, 1));
                    mData.xAddBody(new CQBody(xTil, pLL, "Source Of Material", 10));
                    mData.xAddBody(new CQBody(pTX = xTil + 150, pLL, xData.xMaterialSource, 10));
                    mData.xAddBody(new CQBody(pTX += 175, pLL, "Sampled by", 10));
                    mData.xAddBody(new CQBody(pTX + 175, pLL, xData.xSampledBy, 10));

                    mData.xAddLine(new CQLine(xTil, pLL += 20, xRR, pLL, 1));
                    mData.xAddBody(new CQBody(xTil, pLL, "Type of Material", 10));
                    mData.xAddBody(new CQBody(pTX = xTil + 150, pLL, xData.xMaterialType, 10));

                    mData.xAddBody(new CQBody(pTX += 175, pLL, "Tested By", 10));
                    mData.xAddBody(new CQBody(pTX + 175, pLL, xData.xTestedBy, 10));
                    mData.xAddLine(new CQLine(xTil, pLL += 20, xRR, pLL, 1));
                    mData.xAddLine(new CQLine(xTil, pLL += 5, xRR, pLL, 1));

                    mData.xAddBody(new CQBody(xTil, pLL, "DeterminationNo", 10));
                    mData.xAddBody(new CQBody(pTX = xTil + 290, pLL, "Liquid Limit", 10));
                    mData.xAddBody(new CQBody(pTX, pLL + 20, "1", 10));
                    mData.xAddBody(new CQBody(pTX += 70, pLL + 20, "2", 10));
                    mData.xAddBody(new CQBody(pTX += 70, pLL + 20, "3", 10));
                    mData.xAddBody(new CQBody(pTX += 70, pLL + 20, "4", 10));

                    mData.xAddBody(new CQBody(pTX += 70, pLL, "Plastic Limit", 10));
                    mData.xAddBody(new CQBody(pTX, pLL + 20, "1", 10));
                    mData.xAddBody(new CQBody(pTX += 70, pLL + 20, "2", 10));
                    mData.xAddLine(new CQLine(pTX = xTil + 290, pLL += 20, xRR, pLL, 1));

                    mData.xAddLine(new CQLine(xTil, pLL += 20, xRR, pLL, 1));

                    List<LTLLCFinalDetail> mLstD = xGetListDetailsByID(xID);
                    {
                        // Each detail row prints its determination number at the left and six
                        // values 70 units apart starting at x 390, then a rule 20 units lower, so
                        // pLL grows by 20 per row.
                        for (int x = 0; x < mLstD.Count; x++)
                        {
                            if (mLstD[x].xDeterminationNo.ToString() != null && mLstD[x].xLiquidLimit1.ToString() != null && mLstD[x].xLiquidLimit2.ToString() != null && mLstD[x].xLiquidLimit3.ToString() != null && mLstD[x].xLiquidLimit4.ToString() != null && mLstD[x].xPlasticLimit1.ToString() != null && mLstD[x].xPlasticLimit2.ToString() != null)
                            {
                                mData.xAddBody(new CQBody(xTil, pLL, mLstD[x].xDeterminationNo.ToString(), 10));
                                mData.xAddBody(new CQBody(pTX = xTil + 290, pLL, mLstD[x].xLiquidLimit1.ToString(), 10));
                                mData.xAddBody(new CQBody(pTX += 70, pLL, mLstD[x].xLiquidLimit2.ToString(), 10));
                                mData.xAddBody(new CQBody(pTX += 70, pLL, mLstD[x].xLiquidLimit3.ToString(), 10));
                                mData.xAddBody(new CQBody(pTX += 70, pLL, mLstD[x].xLiquidLimit4.ToString(), 10));

                                mData.xAddBody(new CQBody(pTX += 70, pLL, mLstD[x].xPlasticLimit1.ToString(), 10));
                                mData.xAddBody(new CQBody(pTX += 70, pLL, mLstD[x].xPlasticLimit2.ToString(), 10));
                                mData.xAddLine(new CQLine(xTil, pLL += 20, xRR, pLL, 1));
                            }
                        }
                    }


                    // Column dividers run down to xGG - 150, that is 850. pLX becomes 365 for the
                    // first divider and 385 for the rest, except the one at x 670, which starts 20
                    // higher at 365 to separate the Liquid Limit and Plastic Limit headings.
                    mData.xAddLine(new CQLine(pTX = xTil + 290, pLX = pLX + 265, pTX, xGG - 150, 1));
                    mData.xAddLine(new CQLine(pTX += 70, pLX += 20, pTX, pLL = xGG - 150, 1));
                    mData.xAddLine(new CQLine(pTX += 70, pLX, pTX, xGG - 150, 1));
                    mData.xAddLine(new CQLine(pTX += 70, pLX, pTX, xGG - 150, 1));
                    mData.xAddLine(new CQLine(pTX += 70, pLX - 20, pTX, xGG - 150, 1));
                    mData.xAddLine(new CQLine(pTX += 70, pLX, pTX, xGG - 150, 1));

                    // pLL was set to 850 by the second divider, so the remark and signature block
                    // sit at a fixed position however many detail rows were printed.
                    mData.xAddBody(new CQBody(xTil, pLL, "Remark", 10));
                    mData.xAddLine(new CQLine(xTil + 50, pLL + 20, xRR - 10, pLL + 20, 1));
                    mData.xAddLine(new CQLine(xTil, pLL + 40, xRR - 10, pLL + 40, 1));

                    mData.xAddBody(new CQBody(xTil, pLL + 80, "Tested by", 10));
                    mData.xAddBody(new CQBody((xTil + 600), pLL + 80, "Witnessed by", 10));

                    mData.xAddBody(new CQBody(xTil, pLL + 120, "EPC's Representative", 10));
                    mData.xAddBody(new CQBody((xTil) + 575, pLL + 120, "Authority Engineer", 10));
                    mData.xAddLine(new CQLine(xTil, pLL, xRR, pLL, 1));

                    mData.xPrint();

                }
            }


        }
        catch
        {

        }
    }

    /// <summary>
    /// Doubles each single quote so a value can sit inside a '...' SQL literal, e.g. it's becomes
    /// it''s; a null input returns null.
    /// </summary>
    private static string xSqlText(string xVal)
    {
        return xVal?.Replace("'", "''");
    }
}
