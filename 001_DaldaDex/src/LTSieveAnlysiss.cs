/*
 * Keeps sieve-analysis test heads and their per-sieve detail rows in two static lists, moves them
 * between those lists and the tables dbo.PTM_LabSieveAna and dbo.PTM_LabSieveAnaDetail, and shows,
 * edits and prints them through DevExpress spreadsheet grids. The DownLoad methods clear a list
 * and refill it from a query, and the grid builders xPopWS and xPopWSDetails draw from those
 * lists, so a DownLoad call has to come first for stored data to appear. Edits flow back from the
 * grid: xSave inserts new heads, xUpDate rewrites one head, xSaveDetails replaces one test's
 * details and xDelete removes a head with its details. Insert and delete text is built by
 * concatenation with xSqlStr doubling single quotes, while the DownLoad filters use SQL
 * parameters. Most methods catch every exception and return quietly, so a failure mostly shows as
 * missing rows or a false result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Spreadsheet;
using System.Windows.Forms;
using CQBClasses;
using Microsoft.Data.SqlClient;
using System.Drawing;
using System.Text;

namespace DaldaDex
{
    /// <summary>
    /// Static holder for the shared lists and the database, grid and print routines that work on
    /// them; no instance state exists, so every caller sees the same two lists.
    /// </summary>
    public class LTSieveAnlysiss
    {
        /// <summary>
        /// Cache of test heads; each DownLoad method for heads clears it first, AddRange may
        /// append, and xPopWS and GetbyId read it.
        /// </summary>
        public static List<LTSieveAnlysis> mLstDay = new();
        /// <summary>
        /// Cache of detail rows for any number of tests; xGetListDetailsByID filters it by
        /// xSieveAnalID, so xPopWSDetails and xPrint only see details loaded beforehand.
        /// </summary>
        public static List<LTSieveAnlysisDetail> mLstDetails = new();

        /// <summary>
        /// Turns null into an empty string and doubles each single quote so the value can sit
        /// inside a quoted SQL literal; for example O'Neil becomes O''Neil.
        /// </summary>
        private static string xSqlStr(string xValue)
        {
            return (xValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Inserts the given heads in multi-row INSERT statements of up to 100 rows each. The
        /// result of each ExeNonQuery is not checked, so true means only that no exception was
        /// raised.
        /// </summary>
        public static bool UpLoadLst(SqlConnection DBConn, List<LTSieveAnlysis> xLst)
        {
            try
            {
                // i is the list index reached in the current batch and stays set after the inner
                // loop, which is what the do-while tests to decide on another batch.
                int i = 0;
                int xBatch = 0;
                do
                {
                    bool xToDo = false;
                    StringBuilder xBody = new();
                    for (int j = 0; j < 100; j++)
                    {
                        // With 250 items, batch 0 covers indexes 0 to 99, batch 1 covers 100 to
                        // 199 and batch 2 covers 200 to 249; after batch 2 i is 299, so the loop
                        // stops. An empty list runs one pass that finds nothing and sends no
                        // statement.
                        i = xBatch * 100 + j;
                        if (i < xLst.Count)
                        {
                            xBody.Append(",('" + xSqlStr(xLst[i].xID) + "','" + xSqlStr(xLst[i].xSourceMaterial) + "','" + xSqlStr(xLst[i].xLocation) + "','" + xSqlStr(xLst[i].xTestingDate) + "','" + xSqlStr(xLst[i].xSamplingDate) + "','" + xSqlStr(xLst[i].xAggType) + "')");
                            xToDo = true;
                        }
                    }
                    xBatch++;
                    if (xToDo)
                    {
                        // Each row was appended with a leading comma, so Substring(1) drops only
                        // the first one and leaves a valid VALUES list.
                        string xSQL = @"INSERT INTO dbo.PTM_LabSieveAna (xID,xSourceMaterial,xLocation,xTestingDate,xSamplingDate,xAggType) VALUES" + xBody.ToString().Substring(1);
                        CQSQL.ExeNonQuery(DBConn, xSQL, false);
                    }
                } while (i < xLst.Count);
                // Earlier batches are not undone if a later one throws; the false result then
                // reports a partial insert.
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the whole head table with mLstDay: everything is deleted, then each cached head
        /// is inserted one statement at a time.
        /// </summary>
        public static void UpLoadAll(SqlConnection DBConn)
        {
            try
            {
                // Runs before any insert; if the loop then stops on an exception the table keeps
                // only the rows inserted so far.
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_LabSieveAna", false);
                foreach (LTSieveAnlysis xList in mLstDay)
                {
                    String xFields = "'" + xSqlStr(xList.xID) + "','" + xSqlStr(xList.xSourceMaterial) + "','" + xSqlStr(xList.xLocation) + "','" + xSqlStr(xList.xTestingDate) + "','" + xSqlStr(xList.xSamplingDate) + "','" + xSqlStr(xList.xAggType) + "'";
                    // xID is written with the other columns, so the stored rows keep their IDs.
                    String xSQL = "INSERT INTO dbo.PTM_LabSieveAna (xID,xSourceMaterial,xLocation,xTestingDate,xSamplingDate,xAggType) VALUES (" + xFields + ")";
                    CQSQL.ExeNonQuery(DBConn, xSQL, false);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same 100-row batching as UpLoadLst, but for detail rows; numbers are written with
        /// ToString() inside quotes and converted by the server.
        /// </summary>
        public static bool UpLoadDetails(SqlConnection DBConn, List<LTSieveAnlysisDetail> xLst)
        {
            try
            {
                int i = 0;
                int xBatch = 0;
                do
                {
                    bool xToDo = false;
                    StringBuilder xBody = new();
                    for (int j = 0; j < 100; j++)
                    {
                        i = xBatch * 100 + j;
                        if (i < xLst.Count)
                        {
                            xBody.Append(",('" + xSqlStr(xLst[i].xSieveAnalID) + "','" + xSqlStr(xLst[i].xSieveSize) + "','" + xLst[i].xWtRet.ToString() + "','" + xLst[i].xCumWt.ToString() + "','" + xLst[i].xCumWtRet.ToString() + "','" + xLst[i].xCumPerPassing.ToString() + "','" + xSqlStr(xLst[i].xSpecLimit) + "','" + xLst[i].xSeqNo.ToString() + "')");
                            xToDo = true;
                        }
                    }
                    xBatch++;
                    if (xToDo)
                    {
                        string xSQL = @"INSERT INTO dbo.PTM_LabSieveAnaDetail (xSieveAnalID,xSieveSize,xWtRet,xCumWt,xCumWtRet,xCumPerPassing,xSpecLimit,xSeqNo) VALUES" + xBody.ToString().Substring(1);
                        // Stops at the first batch the helper reports as failed; batches already
                        // sent stay in the table.
                        if (!CQSQL.ExeNonQuery(DBConn, xSQL, false)) { return false; }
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
        /// Replaces the whole detail table with mLstDetails, deleting first and then inserting one
        /// row per statement, with failures ignored.
        /// </summary>
        public static void UpLoadDetailsAll(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_LabSieveAnaDetail", false);
                foreach (LTSieveAnlysisDetail xList in mLstDetails)
                {
                    String xFields = "'" + xSqlStr(xList.xSieveAnalID) + "','" + xSqlStr(xList.xSieveSize) + "','" + xList.xWtRet.ToString() + "','" + xList.xCumWt.ToString() + "','" + xList.xCumWtRet.ToString() + "','" + xList.xCumPerPassing.ToString() + "','" + xSqlStr(xList.xSpecLimit) + "','" + xList.xSeqNo.ToString() + "'";
                    String xSQL = "INSERT INTO dbo.PTM_LabSieveAnaDetail (xSieveAnalID,xSieveSize,xWtRet,xCumWt,xCumWtRet,xCumPerPassing,xSpecLimit,xSeqNo) VALUES (" + xFields + ")";
                    CQSQL.ExeNonQuery(DBConn, xSQL, false);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads into mLstDay the heads whose xTestingDate equals xDate exactly as text, so the
        /// caller must pass the same format that was stored, such as the yyyyMMdd text written by
        /// xSave.
        /// </summary>
        public static void DownLoadByDay(SqlConnection DBConn, string xDate)
        {
            try
            {
                // The list is cleared before the query, so an exception leaves it empty or holding
                // only the rows read before the failure.
                mLstDay.Clear();
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_LabSieveAna WHERE xTestingDate = @xDate", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                // A null filter becomes an empty string, since AddWithValue with null would send
                // no usable value.
                cmd.Parameters.AddWithValue("@xDate", xDate ?? string.Empty);
                using (SqlDataReader dr = cmd.ExecuteReader()!)
                {
                    while (dr.Read())
                    {
                        LTSieveAnlysis xData = new();
                        xData.xID = dr["xID"].ToString()!;
                        xData.xSourceMaterial = dr["xSourceMaterial"].ToString()!;
                        xData.xLocation = dr["xLocation"].ToString()!;
                        xData.xTestingDate = dr["xTestingDate"].ToString()!;
                        xData.xSamplingDate = dr["xSamplingDate"].ToString()!;
                        xData.xAggType = dr["xAggType"].ToString()!;
                        mLstDay.Add(xData);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Loads every head into mLstDay; unlike DownLoadByDay and DownLoadByID, this variant trims
        /// each text field, which matters for fixed-width char columns that come back padded.
        /// </summary>
        public static void DownLoadAll(SqlConnection DBConn)
        {
            try
            {
                mLstDay.Clear();
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_LabSieveAna", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader dr = cmd.ExecuteReader()!)
                {
                    while (dr.Read())
                    {
                        LTSieveAnlysis xData = new();
                        xData.xID = dr["xID"].ToString()!.Trim();
                        xData.xSourceMaterial = dr["xSourceMaterial"].ToString()!.Trim();
                        xData.xLocation = dr["xLocation"].ToString()!.Trim();
                        xData.xTestingDate = dr["xTestingDate"].ToString()!.Trim();
                        xData.xSamplingDate = dr["xSamplingDate"].ToString()!.Trim();
                        xData.xAggType = dr["xAggType"].ToString()!.Trim();
                        mLstDay.Add(xData);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Loads the heads with the given xID into mLstDay, normally zero or one row; the list is
        /// cleared even when nothing matches.
        /// </summary>
        public static void DownLoadByID(SqlConnection DBConn, string xID)
        {
            try
            {
                mLstDay.Clear();
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_LabSieveAna WHERE xID = @xID", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@xID", xID ?? string.Empty);
                using (SqlDataReader dr = cmd.ExecuteReader()!)
                {
                    while (dr.Read())
                    {
                        LTSieveAnlysis xData = new();
                        xData.xID = dr["xID"].ToString()!;
                        xData.xSourceMaterial = dr["xSourceMaterial"].ToString()!;
                        xData.xLocation = dr["xLocation"].ToString()!;
                        xData.xTestingDate = dr["xTestingDate"].ToString()!;
                        xData.xSamplingDate = dr["xSamplingDate"].ToString()!;
                        xData.xAggType = dr["xAggType"].ToString()!;
                        mLstDay.Add(xData);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Loads the detail rows of one test into mLstDetails, replacing details of any other test
        /// that were cached before.
        /// </summary>
        public static void DownLoadDetails(SqlConnection DBConn,string xSieveAnalID)
        {
            try
            {
                mLstDetails.Clear();
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_LabSieveAnaDetail WHERE xSieveAnalID = @xSieveAnalID", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@xSieveAnalID", xSieveAnalID ?? string.Empty);
                using (SqlDataReader dr = cmd.ExecuteReader()!)
                {
                    while (dr.Read())
                    {
                        LTSieveAnlysisDetail xData = new();
                        xData.xSieveAnalID = dr["xSieveAnalID"].ToString()!;
                        // Numbers are read back through their text; a NULL column gives an empty
                        // string, Convert throws, and the empty catch ends the load with only the
                        // rows read so far.
                        xData.xSeqNo = Convert.ToInt32(dr["xSeqNo"].ToString());
                        xData.xSieveSize = dr["xSieveSize"].ToString()!;
                        xData.xWtRet = Convert.ToDouble(dr["xWtRet"].ToString());
                        xData.xCumWt = Convert.ToDouble(dr["xCumWt"].ToString());
                        xData.xCumWtRet = Convert.ToDouble(dr["xCumWtRet"].ToString());
                        xData.xCumPerPassing = Convert.ToDouble(dr["xCumPerPassing"].ToString());
                        xData.xSpecLimit = dr["xSpecLimit"].ToString()!;
                        mLstDetails.Add(xData);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Loads every detail row of every test into mLstDetails, trimming text fields as
        /// DownLoadAll does for heads.
        /// </summary>
        public static void DownLoadDetailsAll(SqlConnection DBConn)
        {
            try
            {
                mLstDetails.Clear();
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_LabSieveAnaDetail", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader dr = cmd.ExecuteReader()!)
                {
                    while (dr.Read())
                    {
                        LTSieveAnlysisDetail xData = new();
                        xData.xSieveAnalID = dr["xSieveAnalID"].ToString()!.Trim();
                        xData.xSeqNo = Convert.ToInt32(dr["xSeqNo"].ToString());
                        xData.xSieveSize = dr["xSieveSize"].ToString()!.Trim();
                        xData.xWtRet = Convert.ToDouble(dr["xWtRet"].ToString());
                        xData.xCumWt = Convert.ToDouble(dr["xCumWt"].ToString());
                        xData.xCumWtRet = Convert.ToDouble(dr["xCumWtRet"].ToString());
                        xData.xCumPerPassing = Convert.ToDouble(dr["xCumPerPassing"].ToString());
                        xData.xSpecLimit = dr["xSpecLimit"].ToString()!.Trim();
                        mLstDetails.Add(xData);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Appends heads to mLstDay without touching the database; xClear true replaces the cache
        /// instead, and duplicates by xID are not checked.
        /// </summary>
        public static void AddRange(List<LTSieveAnlysis> xLst, bool xClear)
        {
            if (xClear)
            {
                mLstDay.Clear();
            }
            mLstDay.AddRange(xLst);
        }

        /// <summary>
        /// The detail-row counterpart of the AddRange above, working on mLstDetails.
        /// </summary>
        public static void AddRange(List<LTSieveAnlysisDetail> xLst, bool xClear)
        {
            if (xClear)
            {
                mLstDetails.Clear();
            }
            mLstDetails.AddRange(xLst);
        }

        /// <summary>
        /// Saves only the grid rows that have no ID of 18 or more characters in hidden column 0, which means
        /// rows typed in after the last load. Existing rows are changed through xUpDate instead.
        /// </summary>
        public static void xSave(IWorkbook xWB, SqlConnection DBConn,string xAggType)
        {
            try
            {
                // Reads the active sheet, while xPopWS draws on sheet index 0; these are the same
                // sheet only when the first sheet is the active one.
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                CellRange xRange = xWS.GetUsedRange();
                List<LTSieveAnlysis> xLstAdd = new();
                // Starts below the used range's top row, which xPopWS fills with the header
                // captions.
                for (int xR = xRange.TopRowIndex + 1; xR <= xRange.BottomRowIndex; xR++)
                {
                    // A row ID made by this method is 16 timestamp characters plus two row digits,
                    // which is 18 characters, or 19 from row 100. A shorter value counts as a new row.
                    if (xWS[xR, 0].Value == null || xWS[xR, 0].Value.ToString().Length < 18)
                    {
                        LTSieveAnlysis xData = new();
                        // The row number is added to the format string as literal digits, so two
                        // rows saved in the same call still get different IDs; for row 3 the last
                        // two characters are 03.
                        xData.xID = DateTime.Now.ToString("yyMMddhhmmssffff" + xR.ToString("00"));
                        // A new row missing any of columns 1 to 4 ends the whole method, so none
                        // of the new rows from this call is uploaded, including ones already
                        // collected.
                        if (xWS[xR, 1].Value == null || xWS[xR, 1].Value == "")
                        {
                            return;
                        }
                        if (xWS[xR, 2].Value == null || xWS[xR, 2].Value == "")
                        {
                            return;
                        }
                        if (xWS[xR, 3].Value == null || xWS[xR, 3].Value == "")
                        {
                            return;
                        }
                        if (xWS[xR, 4].Value == null || xWS[xR, 4].Value == "")
                        {
                            return;
                        }
                        // The testing date must be a real date value in the cell; it is stored as
                        // eight yyyyMMdd characters. A text value fails the cast, the exception is
                        // swallowed and nothing is saved. Loaded rows hold text here but are
                        // skipped earlier by the ID check.
                        xData.xTestingDate = ((DateTime)xWS[xR, 1].Value.ToObject()).ToString("yyyyMMdd");
                        xData.xSourceMaterial = xWS[xR, 2].Value.ToString();
                        xData.xLocation = xWS[xR, 3].Value.ToString();
                        xData.xSamplingDate = xWS[xR, 4].Value.ToString();
                        xData.xAggType = xAggType;
                        xLstAdd.Add(xData);
                    }
                }
                // The returned flag is not used, so the caller gets no sign of a failed insert.
                LTSieveAnlysiss.UpLoadLst(DBConn, xLstAdd);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Rewrites a test's details: all stored rows for xID are deleted first, then every grid
        /// row below the header is inserted again. The method returns false when an exception was
        /// shown or the insert failed.
        /// </summary>
        public static bool xSaveDetails(IWorkbook xWBDetail, string xID, SqlConnection DBConn)
        {
            try
            {
                Worksheet xWS = xWBDetail.Worksheets.ActiveWorksheet;
                CellRange xRange = xWS.GetUsedRange();
                List<LTSieveAnlysisDetail> xLstAdd = new();
                // Every used row below the header becomes a detail row, so a blank row inside the
                // used range makes a conversion throw and stops the save before any delete.
                for (int xR = xRange.TopRowIndex + 1; xR <= xRange.BottomRowIndex; xR++)
                {
                    LTSieveAnlysisDetail xData = new();
                    xData.xSieveAnalID = xID;
                    // Column 1 must hold a whole number and columns 3 to 6 numbers in a form
                    // Convert accepts under the current culture; columns 2 and 7 are kept as text.
                    xData.xSeqNo = Convert.ToInt32(xWS[xR, 1].Value.ToString());
                    xData.xSieveSize = xWS[xR, 2].Value.ToString();
                    xData.xWtRet = Convert.ToDouble(xWS[xR, 3].Value.ToString());
                    xData.xCumWt = Convert.ToDouble(xWS[xR, 4].Value.ToString());
                    xData.xCumWtRet = Convert.ToDouble(xWS[xR, 5].Value.ToString());
                    xData.xCumPerPassing = Convert.ToDouble(xWS[xR, 6].Value.ToString());
                    xData.xSpecLimit = xWS[xR, 7].Value.ToString();
                    xLstAdd.Add(xData);
                }
                // The delete runs after the grid is read, so a cell that fails to parse leaves the
                // old rows in place.
                DeleteDetails(DBConn, xID);
                // A false here leaves the test with no details or only the batches inserted before
                // the failure, because the delete has already run.
                if (!LTSieveAnlysiss.UpLoadDetails(DBConn, xLstAdd)) { return false; }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Removes one head row by xID; its detail rows are left, which is why xDelete calls
        /// DeleteDetails as well.
        /// </summary>
        public static void Delete(SqlConnection DBConn, string xID)
        {
            try
            {
                string xSQL = "DELETE FROM dbo.PTM_LabSieveAna WHERE xID ='" + xSqlStr(xID) + "';";
                CQSQL.ExeNonQuery(DBConn, xSQL, false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes every detail row whose xSieveAnalID equals xID; with no match nothing changes.
        /// </summary>
        public static void DeleteDetails(SqlConnection DBConn, string xID)
        {
            try
            {
                string xSQL = "DELETE FROM dbo.PTM_LabSieveAnaDetail WHERE xSieveAnalID ='" + xSqlStr(xID) + "';";
                CQSQL.ExeNonQuery(DBConn, xSQL, false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Finds the grid rows whose hidden column 0 equals xID and writes their source, location,
        /// sampling date and the given xAggType to that head.
        /// </summary>
        public static void xUpDate(IWorkbook xWB, SqlConnection DBConn, string xID, string xAggType)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                CellRange xRange = xWS.GetUsedRange();
                for (int xR = xRange.TopRowIndex + 1; xR <= xRange.BottomRowIndex; xR++)
                {
                    LTSieveAnlysis xData = new();
                    // Any row in the sheet, not only the one being updated, that lacks columns 1
                    // to 4 ends the method; a blank row above the matching one therefore stops the
                    // update before it runs.
                    if (xWS[xR, 1].Value == null || xWS[xR, 1].Value == "")
                    {
                        return;
                    }
                    if (xWS[xR, 2].Value == null || xWS[xR, 2].Value == "")
                    {
                        return;
                    }
                    if (xWS[xR, 3].Value == null || xWS[xR, 3].Value == "")
                    {
                        return;
                    }
                    if (xWS[xR, 4].Value == null || xWS[xR, 4].Value == "")
                    {
                        return;
                    }
                    // Column 0 is read without a null check, so a row reaching this point with an
                    // empty ID cell throws and the message box shows the error.
                    if (xWS[xR, 0].Value.ToString() == xID)
                    {
                        xData.xTestingDate = xWS[xR, 1].Value.ToString();
                        xData.xSourceMaterial = xWS[xR, 2].Value.ToString();
                        xData.xLocation = xWS[xR, 3].Value.ToString();
                        xData.xSamplingDate = xWS[xR, 4].Value.ToString();
                        xData.xAggType = xAggType;
                        // The testing date read into xData is not in the SET list, so the stored
                        // xTestingDate stays as it was; xID only selects the row.
                        string xSQL = "UPDATE dbo.PTM_LabSieveAna "
                        + " SET xSourceMaterial = '" + xSqlStr(xData.xSourceMaterial) + "'"
                        + ",xLocation = '" + xSqlStr(xData.xLocation) + "'"
                        + ",xSamplingDate = '" + xSqlStr(xData.xSamplingDate) + "'"
                        + ",xAggType = '" + xSqlStr(xData.xAggType) + "'"
                        + " WHERE xID='" + xSqlStr(xID) + "' ;";
                        CQSQL.ExeNonQuery(DBConn, xSQL, false);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Deletes the head and then its details, removes the head from mLstDay, then redraws the
        /// grid from mLstDay. mLstDay is not reloaded here.
        /// </summary>
        public static void xDelete(SqlConnection DBConn, IWorkbook xWB, string xID)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                LTSieveAnlysiss.Delete(DBConn, xID);
                LTSieveAnlysiss.DeleteDetails(DBConn, xID);
                // The cache is changed before the redraw, since xPopWS draws only from mLstDay and
                // would otherwise still show the removed head.
                mLstDay.RemoveAll(p => p.xID == xID);
                LTSieveAnlysiss.xPopWS(xWB);

            }
            catch
            {
            }
        }

        /// <summary>
        /// Redraws sheet 0 from mLstDay: a bold header in row 0, one row per cached head from row
        /// 1, the ID kept in hidden column 0, and date editors on the testing and sampling columns.
        /// </summary>
        public static void xPopWS(IWorkbook xWB)
        {
            try
            {
                // BeginUpdate batches the changes; the finally block calls EndUpdate on every
                // path, including the return inside catch.
                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets[0];
                xWS.Clear(xWS.GetUsedRange());
                int xR = 0;
                CellRange xCR;
                xCR = xWS.Rows[0];
                xWS.Rows[0].Font.Bold = true;
                xWS.FreezeRows(0);
                xCR[0].Value = "ID";
                xCR[1].Value = "Testing Date";
                xCR[2].Value = "Source of Material";
                xCR[3].Value = "Location";
                xCR[4].Value = "Date of Sampling";
                // Column 0 stays in the sheet even though hidden, because xSave, xUpDate and
                // xPrint read the ID from it to match rows.
                xWS.Columns[0].Visible = false;
                xWS.Rows[xR].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
                xWS.Columns[1].Width = 400;
                xWS.Columns[2].Width = 400;
                xWS.Columns[3].Width = 450;
                xWS.Columns[4].Width = 400;
                // Row i of the list lands in sheet row i + 1, so list order is sheet order below
                // the header.
                for (int i = 0; i < LTSieveAnlysiss.mLstDay.Count; i++)
                {
                    xR++;
                    xCR = xWS.Rows[xR];
                    xCR[0].Value = LTSieveAnlysiss.mLstDay[i].xID;
                    xCR[1].Value = LTSieveAnlysiss.mLstDay[i].xTestingDate;
                    xCR[2].Value = LTSieveAnlysiss.mLstDay[i].xSourceMaterial;
                    xCR[3].Value = LTSieveAnlysiss.mLstDay[i].xLocation;
                    xCR[4].Value = LTSieveAnlysiss.mLstDay[i].xSamplingDate;
                    xWS.Rows[xR].Fill.BackgroundColor = Color.LightCyan;
                    xWS.Rows[xR].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
                }
                xR++;
                // Columns 1 and 4 get a date picker for editing, which gives xSave the DateTime
                // value it casts from column 1 on new rows.
                CellRange xCellDate = xWS.Columns[1];
                xWS.CustomCellInplaceEditors.Add(xCellDate, CustomCellInplaceEditorType.DateEdit);
                xCellDate = xWS.Columns[4];
                xWS.CustomCellInplaceEditors.Add(xCellDate, CustomCellInplaceEditorType.DateEdit);
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Redraws sheet 0 as the detail grid of one test: a header row, a fixed template of
        /// sequence numbers, sieve sizes and spec limits chosen by xAggType, and the cached weights
        /// for xID in columns 3 to 6.
        /// </summary>
        public static void xPopWSDetails(IWorkbook xWB, string xID, string xAggType)
        {
            try
            {
                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets[0];
                xWS.Clear(xWS.GetUsedRange());
                int xR = 0;
                CellRange xCR;
                xCR = xWS.Rows[0];
                xWS.Rows[0].Font.Bold = true;
                xWS.FreezeRows(0);
                xCR[0].Value = "SieveAnalID";
                xCR[1].Value = "Seq No.";
                xCR[2].Value = "Sieve Size";
                xCR[3].Value = "Wt Ret";
                xCR[4].Value = "Cum Wt";
                xCR[5].Value = "Cum Wt Ret";
                xCR[6].Value = "Cum Per Passing";
                xCR[7].Value = "Spec Limit";
                xWS.Columns[0].Visible = false;
                // Only the codes "10" and "20" have a template; any other xAggType leaves columns
                // 1, 2 and 7 empty. Each template fills five rows through xCR[row, column], and a
                // failure there is dropped so the rest of the grid still builds.
                if (xAggType == "10")
                {
                    try
                    {
                        xCR[1, 1].Value = "1";
                        xCR[2, 1].Value = "2";
                        xCR[3, 1].Value = "3";
                        xCR[4, 1].Value = "4";
                        xCR[5, 1].Value = "5";
                        xCR[1, 2].Value = "12.5";
                        xCR[2, 2].Value = "10";
                        xCR[3, 2].Value = "4.75";
                        xCR[4, 2].Value = "2.36";
                        xCR[5, 2].Value = "Pan";
                        xCR[1, 7].Value = "100";
                        xCR[2, 7].Value = "85--100";
                        xCR[3, 7].Value = "0--20";
                        xCR[4, 7].Value = "0--5";
                        xCR[5, 7].Value = "-";
                    }
                    catch
                    {

                    }
                }
                if (xAggType == "20")
                {
                    try
                    {
                        xCR[1, 1].Value = "1";
                        xCR[2, 1].Value = "2";
                        xCR[3, 1].Value = "3";
                        xCR[4, 1].Value = "4";
                        xCR[5, 1].Value = "5";
                        xCR[1, 2].Value = "40";
                        xCR[2, 2].Value = "20";
                        xCR[3, 2].Value = "10";
                        xCR[4, 2].Value = "4.75";
                        xCR[5, 2].Value = "Pan";
                        xCR[1, 7].Value = "100";
                        xCR[2, 7].Value = "85--100";
                        xCR[3, 7].Value = "0--20";
                        xCR[4, 7].Value = "0--5";
                        xCR[5, 7].Value = "-";
                    }
                    catch
                    {
                    }
                }
                // xR is still 0 here, so only the header row gets the borders.
                xWS.Rows[xR].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
                xWS.Columns[1].Width = 200;
                xWS.Columns[2].Width = 400;
                xWS.Columns[3].Width = 300;
                xWS.Columns[4].Width = 300;
                xWS.Columns[5].Width = 400;
                xWS.Columns[6].Width = 500;
                xWS.Columns[7].Width = 400;
                // Comes from mLstDetails, so DownLoadDetails or DownLoadDetailsAll must have run
                // for this test; an empty result leaves only the template.
                List<LTSieveAnlysisDetail> xLst = LTSieveAnlysiss.xGetListDetailsByID(xID);
                for (int xRR = 0; xRR < xLst.Count(); xRR++)
                {
                    xR++;
                    xCR = xWS.Rows[xR];
                    // Only the four weight columns are written, so the nth cached detail row lines
                    // up with the nth template row by position, not by its xSeqNo or sieve size.
                    xCR[3].Value = xLst[xRR].xWtRet;
                    xCR[4].Value = xLst[xRR].xCumWt;
                    xCR[5].Value = xLst[xRR].xCumWtRet;
                    xCR[6].Value = xLst[xRR].xCumPerPassing;
                    // Sequence, sieve size and spec limit are marked locked, which keeps them from
                    // being edited only while the sheet is protected.
                    xCR[1].Protection.Locked = true;
                    xCR[2].Protection.Locked = true;
                    xCR[7].Protection.Locked = true;
                }
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Returns a new list holding the same head objects, so the caller can add or remove items
        /// without changing mLstDay.
        /// </summary>
        public static List<LTSieveAnlysis> xGetList()
        {
            try
            {
                return mLstDay.ToList();
            }
            catch
            {
                return new List<LTSieveAnlysis>();
            }
        }

        /// <summary>
        /// Returns a new list holding the same detail objects as mLstDetails.
        /// </summary>
        public static List<LTSieveAnlysisDetail> xGetListDetails()
        {
            try
            {
                return mLstDetails.ToList();
            }
            catch
            {
                return new List<LTSieveAnlysisDetail>();
            }
        }

        /// <summary>
        /// Filters the cached details by exact xSieveAnalID; an ID with no cached rows yields an
        /// empty list.
        /// </summary>
        public static List<LTSieveAnlysisDetail> xGetListDetailsByID(string xID)
        {
            return mLstDetails.FindAll(p => p.xSieveAnalID == xID).ToList();
        }

        /// <summary>
        /// Looks up a head in mLstDay by exact xID; xRet is null and the result false when there is
        /// no match, and the first match wins if the ID repeats.
        /// </summary>
        public static bool GetbyId(string xID, out LTSieveAnlysis xRet)
        {
            xRet = new();
            try
            {
                xRet = mLstDay.Find(p => p.xID == xID);
                if (xRet == null)
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Builds and prints one test sheet: heading fields come from the grid row whose hidden
        /// column 0 equals xID, the detail table from mLstDetails, and project and client names
        /// from elsewhere. Any exception is swallowed and nothing is printed.
        /// </summary>
        public static void xPrint(SqlConnection DBConn, IWorkbook xWB, string xID, string xAggType)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                CellRange xRange = xWS.GetUsedRange();
                // Loaded once before the row loop, so each matching row reuses the same client,
                // authority engineer and contractor values.
                LTClientDetail xLTPrj = LTClientDetails.DownLoad(DBConn);
                for (int xR = xRange.TopRowIndex + 1; xR <= xRange.BottomRowIndex; xR++)
                {
                    LTSieveAnlysis xData = new();
                    // Each matching row prints its own page, so two grid rows with the same ID
                    // give two printouts.
                    if (xWS[xR, 0].Value.ToString() == xID)
                    {
                        xData.xTestingDate = xWS[xR, 1].Value.ToString();
                        xData.xSourceMaterial = xWS[xR, 2].Value.ToString();
                        xData.xLocation = xWS[xR, 3].Value.ToString();
                        xData.xSamplingDate = xWS[xR, 4].Value.ToString();
                        xData.xAggType = xAggType;
                        CQPrint xPrint = new();
                        // Page frame in print units: a box from (100, 100) to (800, 1000); tY
                        // walks down the page as each band is added and lX moves across it.
                        int l = 100;
                        int t = 100;
                        int r = 800;
                        int b = 1000;
                        int lX = l;
                        int tY = t;
                        int xy = t;
                        xPrint.xAddLine(new CQLine(l, t, r, t, 1));
                        xPrint.xAddLine(new CQLine(r, t, r, b, 1));
                        xPrint.xAddLine(new CQLine(r, b, l, b, 1));
                        xPrint.xAddLine(new CQLine(l, b, l, t, 1));
                        xy = tY;
                        xPrint.xAddBody(new CQBody(lX, tY + 15, "Project name", 12));
                        // lX becomes 250, the column that splits labels from values in the top
                        // block; the divider lines drawn at lX below use that position.
                        xPrint.xAddBody(new CQBody(lX += 150, tY + 15, CQBClasses.GVar.PTM.Prj.Name, 10));
                        xPrint.xAddLine(new CQLine(l, (tY += 45), r, tY, 1));
                        // Arguments run left to right, so with tY at 145 the start y tY + 15 and
                        // the end y tY += 15 are both 160, giving a level line.
                        xPrint.xAddLine(new CQLine(l, tY + 15, r, tY += 15, 1));
                        xPrint.xAddLine(new CQLine(lX, xy, lX, tY, 1));
                        xPrint.xAddBody(new CQBody(l, tY, "Client", 12));
                        xPrint.xAddBody(new CQBody(lX, tY, xLTPrj.xClient, 10));
                        xPrint.xAddLine(new CQLine(l, (tY += 20), r, tY, 1));
                        xPrint.xAddLine(new CQLine(lX, xy, lX, tY, 1));
                        xPrint.xAddBody(new CQBody(l, tY, "Authority Engineer", 12));
                        xPrint.xAddBody(new CQBody(lX, tY, xLTPrj.xAuthorityEngineer, 10));
                        xPrint.xAddLine(new CQLine(l, (tY += 20), r, tY, 1));
                        xPrint.xAddLine(new CQLine(lX, xy, lX, tY, 1));
                        xPrint.xAddBody(new CQBody(l, tY, "EPC - Contractor", 12));
                        xPrint.xAddBody(new CQBody(lX, tY, xLTPrj.xEPCContractor, 10));
                        xPrint.xAddLine(new CQLine(l, (tY += 20), r, tY, 1));
                        xPrint.xAddLine(new CQLine(lX, xy, lX, tY, 1));
                        xPrint.xAddBody(new CQBody(l + 60, tY += 5, "SIEVE ANALYSIS OF COARSE & FINE AGGREGATE FOR CONCRETE", 14));
                        xPrint.xAddLine(new CQLine(l, (tY += 30), r, tY, 1));
                        xPrint.xAddBody(new CQBody(l + 250, tY += 5, "(As per IS 2386 Part - 1)", 12));
                        xPrint.xAddLine(new CQLine(l, (tY += 30), r, tY, 1));
                        xPrint.xAddLine(new CQLine(l, tY += 5, r, tY, 1));
                        xPrint.xAddBody(new CQBody(l, tY, "Source of Material ", 10));
                        xPrint.xAddBody(new CQBody(lX, tY, xData.xSourceMaterial, 10));
                        // Vertical dividers start at xy + 220, which is y 320, with lX at 250,
                        // then 425 and 600 as it moves by 175 for each field.
                        xPrint.xAddLine(new CQLine(lX, xy + 220, lX, tY, 1));
                        xPrint.xAddBody(new CQBody(lX += 175, tY, "Date of Sampling", 10));
                        xPrint.xAddLine(new CQLine(lX, xy + 220, lX, tY, 1));
                        xPrint.xAddBody(new CQBody(lX += 175, tY, xData.xSamplingDate, 10));
                        xPrint.xAddLine(new CQLine(lX, xy + 220, lX, tY, 1));
                        xPrint.xAddLine(new CQLine(l, (tY += 20), r, tY, 1));
                        xPrint.xAddBody(new CQBody(l, tY, "Location", 10));
                        xPrint.xAddBody(new CQBody(lX = l + 150, tY, xData.xLocation, 10));
                        xPrint.xAddBody(new CQBody(lX += 175, tY, "Date of Testing", 10));
                        xPrint.xAddBody(new CQBody(lX + 175, tY, xData.xTestingDate, 10));
                        xPrint.xAddLine(new CQLine(l, (tY += 20), r, tY, 1));
                        xPrint.xAddLine(new CQLine(l, tY += 5, r, tY, 1));
                        xPrint.xAddBody(new CQBody(l, tY, "Aggregate Type : ", 10));
                        xPrint.xAddBody(new CQBody(lX = l + 120, tY, xData.xAggType, 10));
                        xPrint.xAddLine(new CQLine(l, (tY += 20), r, tY, 1));
                        xPrint.xAddLine(new CQLine(l, tY += 5, r, tY, 1));
                        xPrint.xAddBody(new CQBody(l, tY, "SeqNo", 10));
                        xPrint.xAddBody(new CQBody(lX = l + 60, tY, "SieveSize", 10));
                        xPrint.xAddBody(new CQBody(lX += 104, tY, "WtRet", 10));
                        xPrint.xAddBody(new CQBody(lX += 104, tY, "CumWt", 10));
                        xPrint.xAddBody(new CQBody(lX += 104, tY, "CumWtRet", 10));
                        xPrint.xAddBody(new CQBody(lX += 104, tY, "CumPerPassing", 10));
                        xPrint.xAddBody(new CQBody(lX += 104, tY, "SpecLimit", 10));
                        xPrint.xAddLine(new CQLine(l, (tY += 20), r, tY, 1));
                        // Detail rows are printed 20 units apart from about y 385, in columns
                        // starting at x 100, 160 and then every 104 units.
                        List<LTSieveAnlysisDetail> xLst = xGetListDetailsByID(xID);
                        for (int xRD = 0; xRD < xLst.Count(); xRD++)
                        {
                            if ((xLst[xRD].xSeqNo.ToString() != null && xLst[xRD].xSieveSize.ToString() != null && xLst[xRD].xWtRet.ToString() != null && xLst[xRD].xCumWt.ToString() != null && xLst[xRD].xCumWtRet.ToString() != null && xLst[xRD].xCumPerPassing.ToString() != null && xLst[xRD].xSpecLimit.ToString() != null))
                            {
                                xPrint.xAddBody(new CQBody(lX = l, tY, xLst[xRD].xSeqNo.ToString(), 10));
                                xPrint.xAddBody(new CQBody(lX = lX + 60, tY, xLst[xRD].xSieveSize.ToString(), 10));
                                xPrint.xAddBody(new CQBody(lX = lX + 104, tY, xLst[xRD].xWtRet.ToString(), 10));
                                xPrint.xAddBody(new CQBody(lX = lX + 104, tY, xLst[xRD].xCumWt.ToString(), 10));
                                xPrint.xAddBody(new CQBody(lX = lX + 104, tY, xLst[xRD].xCumWtRet.ToString(), 10));
                                xPrint.xAddBody(new CQBody(lX = lX + 104, tY, xLst[xRD].xCumPerPassing.ToString(), 10));
                                xPrint.xAddBody(new CQBody(lX = lX + 104, tY, xLst[xRD].xSpecLimit.ToString(), 10));
                                xPrint.xAddLine(new CQLine(l, (tY += 20), r, tY, 1));
                            }
                        }
                        // xy becomes 350, and the column dividers run from there to y 850 at x
                        // 160, 264, 368, 472, 576 and 680, the same positions as the table
                        // columns.
                        xPrint.xAddLine(new CQLine(lX = l + 60, xy += 250, lX, b - 150, 1));
                        // tY is set to b - 150, which is 850, so the remark and signature block
                        // sits at a fixed height whatever the number of detail rows.
                        xPrint.xAddLine(new CQLine(lX += 104, xy, lX, tY = b - 150, 1));
                        xPrint.xAddLine(new CQLine(lX += 104, xy, lX, b - 150, 1));
                        xPrint.xAddLine(new CQLine(lX += 104, xy, lX, b - 150, 1));
                        xPrint.xAddLine(new CQLine(lX += 104, xy, lX, b - 150, 1));
                        xPrint.xAddLine(new CQLine(lX += 104, xy, lX, b - 150, 1));
                        // The footer text sits at fixed offsets below 850: remark lines at 870 and
                        // 890, signatures at 930 and 970.
                        xPrint.xAddBody(new CQBody(l, tY, "Remark", 10));
                        xPrint.xAddLine(new CQLine(l + 50, tY + 20, r - 10, tY + 20, 1));
                        xPrint.xAddLine(new CQLine(l, tY + 40, r - 10, tY + 40, 1));
                        xPrint.xAddBody(new CQBody(l, tY + 80, "Tested by", 10));
                        xPrint.xAddBody(new CQBody(l + 600, tY + 80, "Witnessed by", 10));
                        xPrint.xAddBody(new CQBody(l, tY + 120, "EPC's Representative", 10));
                        xPrint.xAddBody(new CQBody(l + 575, tY + 120, "Authority Engineer", 10));
                        xPrint.xAddLine(new CQLine(l, tY, r, tY, 1));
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
