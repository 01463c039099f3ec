/*
 * Keeps grain size analysis test records and their sieve rows in two static lists, moves them
 * between those lists and the tables dbo.PTM_LabGSAFinal and dbo.PTM_LabGSAFinalDetail, and shows,
 * edits and prints them through a DevExpress spreadsheet. A DownLoad method fills a list, xPopWS
 * or xPopWSDetails draws the grid from that list, and xSave, xUpDate, xSaveDetails and xDelete
 * write the grid back to the database. The hidden column 0 of the test grid carries each row's ID.
 * That ID ties a grid row to its stored record and separates new rows from loaded ones.
 * xPopWSDetails and xPrint read sieve rows from mLstDetails, so the details must be downloaded
 * first. Most methods catch their own exceptions and then return false, show the message or ignore
 * it.
 */
using Microsoft.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Windows.Forms;
using System.Data;
using CQBClasses;
using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using System.Drawing;

namespace DaldaDex
{
    /// <summary>
    /// Every member is static, so all callers share the same two lists, and a download by one
    /// caller replaces what any other caller sees.
    /// </summary>
    public class LTGSAFinals
    {
        /// <summary>
        /// Test records currently loaded. Each test DownLoad method clears and refills this list,
        /// and xPopWS, UpLoadAll and xDelete work on it.
        /// </summary>
        public static List<CQBClasses.LTGSAFinal> mLstDay = new List<CQBClasses.LTGSAFinal>();
        /// <summary>
        /// Sieve rows currently loaded, possibly for many tests at once. DownLoadDetails keeps one
        /// test's rows, DownLoadDetailsAll keeps all of them, and xGetListDetailsByID filters the
        /// list by test ID.
        /// </summary>
        public static List<CQBClasses.LTGSAFinalDetail> mLstDetails = new List<CQBClasses.LTGSAFinalDetail>();

        //------------------------------------------------------------------------------------------------

        private static string xSqlStr(string xVal)
        {
            // Turns null into an empty string and doubles every single quote, so the value can sit
            // between quotes in the SQL text; for example it's becomes it''s.
            return xVal == null ? "" : xVal.Replace("'", "''");
        }

        /// <summary>
        /// Inserts the list as multi-row INSERT statements of at most 100 rows each. It returns
        /// false as soon as one statement is reported as failed or anything throws, and blocks
        /// after that one are not sent.
        /// </summary>
        public static bool UpLoadLst(SqlConnection DBConn, List<CQBClasses.LTGSAFinal> xLst)
        {
            
            try
            {
                // After each pass, i holds the index of the block's last slot, whether or not a
                // row exists there, and the do-while uses it to decide if another block is needed.
                // With 250 rows the passes end at i = 99, 199 and 299 and send 100, 100 and 50
                // rows. With 100 rows a second pass ends at 199 with nothing to send. With no
                // rows, one empty pass leads to true.
                int i = 0;
                int xBlockNo = 0;
                do
                {
                    bool xYes = false;
                    System.Text.StringBuilder xStr = new System.Text.StringBuilder();
                    for(int k= 0; k<100; k++)
                    {
                        i = xBlockNo * 100 + k;
                        if (i < xLst.Count)
                        {
                            // Each row becomes one quoted tuple with a leading comma, and the
                            // column order here must match the INSERT column list below.
                            xStr.Append(",('" + xSqlStr(xLst[i].xID) + "','" + xSqlStr(xLst[i].xLocation) + "','" + xSqlStr(xLst[i].xMaterialSource) + "','" + xSqlStr(xLst[i].xMaterialType) + "','" + xSqlStr(xLst[i].xSampleWt) + "','" + xSqlStr(xLst[i].xSamplingDate) + "','" + xSqlStr(xLst[i].xTestingDate) + "','" + xSqlStr(xLst[i].xTestedBy) + "')");
                            xYes = true; 
                        }                     
                    }
                    xBlockNo++;
                    
                    // xYes stays false when the block held no rows, which happens for an empty
                    // list or when the count is an exact multiple of 100; no statement is built
                    // then.
                    if (xYes)
                    {
                        // Substring(1) drops the leading comma of the first tuple.
                        string xSql = "INSERT INTO dbo.PTM_LabGSAFinal (xID,xLocation,xMaterialSource,xMaterialType,xSampleWt,xSamplingDate,xTestingDate,xTestedBy) VALUES" + xStr.ToString().Substring(1);
                        if (!CQSQL.ExeNonQuery(DBConn, xSql, false))
                            return false;
                    }
                }
                while (i < xLst.Count);
                return true;
            }
            catch
            {
                // Any exception, such as one from a null list, reaches the caller only as false.
                return false;
            }
        }

        /// <summary>
        /// The whole table is replaced with mLstDay, so calling this after DownLoadByDay or
        /// DownLoadByID leaves only that day's or that ID's rows in the table.
        /// </summary>
        public static void UpLoadAll(SqlConnection DBConn)
        {
            try
            {
                // The table is emptied and the rows in mLstDay are inserted inside one
                // transaction, so a failed insert rolls the table back and the error is shown.
                using SqlTransaction xTran = DBConn.BeginTransaction();
                new SqlCommand("DELETE FROM dbo.PTM_LabGSAFinal", DBConn, xTran).ExecuteNonQuery();
                // One statement per row, unlike the blocks of 100 in UpLoadLst; an empty mLstDay
                // leaves the table empty after the commit.
                foreach (CQBClasses.LTGSAFinal xDet in mLstDay)
                {
                    string p1 = "'" + xSqlStr(xDet.xID) + "','" + xSqlStr(xDet.xLocation) + "','" + xSqlStr(xDet.xMaterialSource) + "','" + xSqlStr(xDet.xMaterialType) + "','" + xSqlStr(xDet.xSampleWt) + "','" + xSqlStr(xDet.xSamplingDate) + "','" + xSqlStr(xDet.xTestingDate) + "','" + xSqlStr(xDet.xTestedBy) + "'";
                    // This insert writes the key mLstDay holds for each row.
                    string xSql = "INSERT INTO dbo.PTM_LabGSAFinal (xID,xLocation,xMaterialSource,xMaterialType,xSampleWt,xSamplingDate,xTestingDate,xTestedBy) VALUES (" + p1 + ")";
                    new SqlCommand(xSql, DBConn, xTran).ExecuteNonQuery();
                }
                xTran.Commit();
                
            }
            catch (Exception ex)
            {
                // The error is only shown, and the caller gets no result to test.
                MessageBox.Show(ex.Message);
            }
        }



        /// <summary>
        /// Uses the same block scheme as UpLoadLst, 100 sieve rows per INSERT, for the detail
        /// table. xSaveDetails calls it after DeleteDetails, and it returns false at the first
        /// failed block.
        /// </summary>
        public static bool UpLoadDetails(SqlConnection DBConn, List<CQBClasses.LTGSAFinalDetail> xLst)
        {
            try
            {
                int i = 0;
                int xBlockNo = 0;
                do
                {
                    bool xYes = false;
                    System.Text.StringBuilder xStr = new System.Text.StringBuilder();
                    for (int k = 0; k < 100; k++)
                    {
                        i = xBlockNo * 100 + k;
                        if (i < xLst.Count)
                        {
                            // The four doubles are written through ToString() and placed in quotes
                            // like the text columns; the tuple order matches the INSERT column
                            // list below.
                            xStr.Append(",('" + xSqlStr(xLst[i].xGSAFinalID) + "','" + xSqlStr(xLst[i].xSieveSize) + "','" + xLst[i].xWtRet.ToString() + "','" + xLst[i].xPerRet.ToString() + "','" + xLst[i].xCumPerRet.ToString() + "','" + xLst[i].xPerPassing.ToString() + "','" + xSqlStr(xLst[i].xRemark) + "')");
                            xYes = true;
                        }
                    }
                    xBlockNo++;

                    if (xYes)
                    {
                        string xSql = "INSERT INTO dbo.PTM_LabGSAFinalDetail (xGSAFinalID,xSieveSize,xWtRet,xPerRet,xCumPerRet,xPerPassing,xRemark) VALUES" + xStr.ToString().Substring(1);
                        if (!CQSQL.ExeNonQuery(DBConn, xSql, false))
                            return false;
                    }
                }
                while (i < xLst.Count);
                // An empty list sends no statement and still returns true.
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The whole detail table is cleared before mLstDetails is written back one row per
        /// statement, inside one transaction; an error rolls it back and is shown. Details of test
        /// IDs that are not in the list are lost.
        /// </summary>
        public static void UpLoadDetailsAll(SqlConnection DBConn)
        {
            try
            {
                using SqlTransaction xTran = DBConn.BeginTransaction();
                new SqlCommand("DELETE FROM dbo.PTM_LabGSAFinalDetail", DBConn, xTran).ExecuteNonQuery();
                foreach (CQBClasses.LTGSAFinalDetail xDet in mLstDetails)
                {
                    string p1 = "'" + xSqlStr(xDet.xGSAFinalID) + "','" + xSqlStr(xDet.xSieveSize) + "','" + xDet.xWtRet.ToString() + "','" + xDet.xPerRet.ToString() + "','" + xDet.xCumPerRet.ToString() + "','" + xDet.xPerPassing.ToString() + "','" + xSqlStr(xDet.xRemark) + "'";
                    string xSql = "INSERT INTO dbo.PTM_LabGSAFinalDetail (xGSAFinalID,xSieveSize,xWtRet,xPerRet,xCumPerRet,xPerPassing,xRemark) VALUES (" + p1 + ")";
                    new SqlCommand(xSql, DBConn, xTran).ExecuteNonQuery();
                }
                xTran.Commit();

            }
            catch (Exception ex)
            {
                // As in UpLoadAll, the caller learns of an error only through the message box.
                MessageBox.Show(ex.Message);
            }
        }



        //------------------------------------------------------------------------------------------------------

        public static void DownLoadByDay(SqlConnection DBConn, string xDate)
        {
            try
            {
                // The list is cleared before the query. On an error it holds only the rows read
                // before the failure, or none, and the empty catch below gives the caller no sign
                // of it.
                mLstDay.Clear();

                // xDate is matched as text against the stored xTestingDate, which xSave writes as
                // yyyyMMdd, so the caller has to pass the date in that form.
                SqlCommand DBCmd = new SqlCommand("SELECT * FROM dbo.PTM_LabGSAFinal WHERE xTestingDate = @xDate", DBConn);
                DBCmd.CommandType = CommandType.Text;
                // A null date is sent as an empty string, which matches only rows stored with an
                // empty testing date.
                DBCmd.Parameters.AddWithValue("@xDate", xDate ?? "");
                using (SqlDataReader dr = DBCmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        CQBClasses.LTGSAFinal xItem = new CQBClasses.LTGSAFinal();
                        // Values are kept untrimmed here, unlike DownLoadAll, which trims each
                        // field.
                        xItem.xID = dr["xID"].ToString();
                        xItem.xLocation = dr["xLocation"].ToString();
                        xItem.xMaterialSource = dr["xMaterialSource"].ToString();
                        xItem.xMaterialType = dr["xMaterialType"].ToString();
                        xItem.xSampleWt = dr["xSampleWt"].ToString();
                        xItem.xSamplingDate = dr["xSamplingDate"].ToString();
                        xItem.xTestingDate = dr["xTestingDate"].ToString();
                        xItem.xTestedBy = dr["xTestedBy"].ToString();
                        mLstDay.Add(xItem);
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
                // Loads every test row, with surrounding spaces trimmed, and replaces whatever
                // mLstDay held.
                mLstDay.Clear();

                SqlCommand DBCmd = new SqlCommand("SELECT * FROM dbo.PTM_LabGSAFinal", DBConn);
                DBCmd.CommandType = CommandType.Text;
                using (SqlDataReader dr = DBCmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        CQBClasses.LTGSAFinal xItem = new CQBClasses.LTGSAFinal();
                        xItem.xID = dr["xID"].ToString().Trim();
                        xItem.xLocation = dr["xLocation"].ToString().Trim();
                        xItem.xMaterialSource = dr["xMaterialSource"].ToString().Trim();
                        xItem.xMaterialType = dr["xMaterialType"].ToString().Trim();
                        xItem.xSampleWt = dr["xSampleWt"].ToString().Trim();
                        xItem.xSamplingDate = dr["xSamplingDate"].ToString().Trim();
                        xItem.xTestingDate = dr["xTestingDate"].ToString().Trim();
                        xItem.xTestedBy = dr["xTestedBy"].ToString().Trim();
                        mLstDay.Add(xItem);
                    }
                }

            }
            catch
            {

            }
        }

        //---------------------------------------------------------------------------------------

        public static void DownLoadByID(SqlConnection DBConn, string xID)
        {
            try
            {
                // Every matching row is added, not just the first one; a null ID is sent as an
                // empty string.
                mLstDay.Clear();

                SqlCommand DBCmd = new SqlCommand("SELECT * FROM dbo.PTM_LabGSAFinal WHERE xID = @xID", DBConn);
                DBCmd.CommandType = CommandType.Text;
                DBCmd.Parameters.AddWithValue("@xID", xID ?? "");
                using (SqlDataReader dr = DBCmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        CQBClasses.LTGSAFinal xItem = new CQBClasses.LTGSAFinal();
                        xItem.xID = dr["xID"].ToString();
                        xItem.xLocation = dr["xLocation"].ToString();
                        xItem.xMaterialSource = dr["xMaterialSource"].ToString();
                        xItem.xMaterialType = dr["xMaterialType"].ToString();
                        xItem.xSampleWt = dr["xSampleWt"].ToString();
                        xItem.xSamplingDate = dr["xSamplingDate"].ToString();
                        xItem.xTestingDate = dr["xTestingDate"].ToString();
                        xItem.xTestedBy = dr["xTestedBy"].ToString();
                        mLstDay.Add(xItem);
                    }
                }

            }
            catch
            {

            }
        }

        public static void DownLoadDetails(SqlConnection DBConn, string xGSAFinalID)
        {
            try
            {
                // Replaces all of mLstDetails, so details of other tests loaded earlier are
                // dropped.
                mLstDetails.Clear();

                SqlCommand DBCmd = new SqlCommand("SELECT * FROM dbo.PTM_LabGSAFinalDetail WHERE xGSAFinalID = @xGSAFinalID", DBConn);
                DBCmd.CommandType = CommandType.Text;
                DBCmd.Parameters.AddWithValue("@xGSAFinalID", xGSAFinalID ?? "");
                using (SqlDataReader dr = DBCmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        CQBClasses.LTGSAFinalDetail xItem = new CQBClasses.LTGSAFinalDetail();
                        xItem.xGSAFinalID = dr["xGSAFinalID"].ToString();
                        xItem.xSieveSize = dr["xSieveSize"].ToString();
                        xItem.xWtRet = Convert.ToDouble(dr["xWtRet"].ToString());
                        xItem.xPerRet = Convert.ToDouble(dr["xPerRet"].ToString());
                        xItem.xCumPerRet = Convert.ToDouble(dr["xCumPerRet"].ToString());
                        xItem.xPerPassing = Convert.ToDouble(dr["xPerPassing"].ToString());
                        xItem.xRemark = dr["xRemark"].ToString();

                        mLstDetails.Add(xItem);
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
                // Loads every sieve row of every test; xGetListDetailsByID then picks out one
                // test's rows.
                mLstDetails.Clear();

                SqlCommand DBCmd = new SqlCommand("SELECT * FROM dbo.PTM_LabGSAFinalDetail", DBConn);
                DBCmd.CommandType = CommandType.Text;
                using (SqlDataReader dr = DBCmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        CQBClasses.LTGSAFinalDetail xItem = new CQBClasses.LTGSAFinalDetail();
                        // Only the text fields are trimmed; the numbers go through the same
                        // text-to-double conversion as in DownLoadDetails.
                        xItem.xGSAFinalID = dr["xGSAFinalID"].ToString().Trim();
                        xItem.xSieveSize = dr["xSieveSize"].ToString().Trim();
                        xItem.xWtRet = Convert.ToDouble(dr["xWtRet"].ToString());
                        xItem.xPerRet = Convert.ToDouble(dr["xPerRet"].ToString());
                        xItem.xCumPerRet = Convert.ToDouble(dr["xCumPerRet"].ToString());
                        xItem.xPerPassing = Convert.ToDouble(dr["xPerPassing"].ToString());
                        xItem.xRemark = dr["xRemark"].ToString().Trim();

                        mLstDetails.Add(xItem);
                    }
                }

            }
            catch
            {

            }
        }


        //---------------------------------------------------------------------------------------

        public static void AddRange(List<CQBClasses.LTGSAFinal> xLst, bool xClear)
        {
             // With xClear false the rows are appended to what is already loaded, and rows whose
             // IDs are already present are added again.
             if(xClear)
            {
                mLstDay.Clear();
            }
            mLstDay.AddRange(xLst);
        }

        public static void AddRange(List<CQBClasses.LTGSAFinalDetail> xLst, bool xClear)
        {
            // Same as the test overload, applied to mLstDetails.
            if (xClear)
            {
                mLstDetails.Clear();
            }
            mLstDetails.AddRange(xLst);
        }

        //-----------------------------------------------------------------------------




        public static void xSave(DevExpress.Spreadsheet.IWorkbook xWB, SqlConnection DBConn)
        {
            try
            {
                
                // The active sheet must be laid out as xPopWS draws it: the ID in column 0, the
                // testing date in column 1 and the other fields in columns 2 to 7.
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                CellRange used = xWS.GetUsedRange();
                List<CQBClasses.LTGSAFinal> xLstDetail = new List<CQBClasses.LTGSAFinal>();
                // Row TopRowIndex is taken as the header, and every used row below it is examined.
                for (int i = used.TopRowIndex + 1; i <= used.BottomRowIndex; i++)
                {
                    // Only rows whose hidden ID cell is missing or shorter than 18 characters are
                    // treated as new; rows loaded from the database keep their ID and are skipped
                    // here, so edits to them go through xUpDate instead.
                    if (xWS[i, 0].Value == null || xWS[i, 0].Value.ToString().Length < 18)
                    {
                        CQBClasses.LTGSAFinal xItem = new CQBClasses.LTGSAFinal();
                        // The new ID is built from the clock plus the two-digit row index, so rows
                        // saved in the same call get different IDs. The "hh" is a 12-hour clock,
                        // so morning and afternoon stamps can repeat. The result is 18 characters
                        // while the row index stays below 100, and 19 from there on.
                        xItem.xID = System.DateTime.Now.ToString("yyMMddhhmmssffff" + i.ToString("00"));

                        // A row with any empty required cell is skipped; the other new rows in
                        // this call are still written.
                        if (xWS[i, 1].Value == null || xWS[i, 1].Value == "")
                            continue;
                        if (xWS[i, 2].Value == null || xWS[i, 2].Value == "")
                            continue;
                        if (xWS[i, 3].Value == null || xWS[i, 3].Value == "")
                            continue;
                        if (xWS[i, 4].Value == null || xWS[i, 4].Value == "")
                            continue;
                        if (xWS[i, 5].Value == null || xWS[i, 5].Value == "")
                            continue;
                        if (xWS[i, 6].Value == null || xWS[i, 6].Value == "")
                            continue;
                        if (xWS[i, 7].Value == null || xWS[i, 7].Value == "")
                            continue;

                        // The testing date cell must hold a real DateTime, as the date editor on
                        // column 1 gives. A text value makes the cast throw, and the catch shows
                        // the error and saves nothing. The date is stored as yyyyMMdd, which is the
                        // form DownLoadByDay compares against.
                        xItem.xTestingDate = ((DateTime)xWS[i, 1].Value.ToObject()).ToString("yyyyMMdd");
                        // All seven required cells were checked as non-empty above, so each
                        // ToString() here reads an entered value.
                        xItem.xLocation = xWS[i, 2].Value.ToString();
                        xItem.xMaterialSource = xWS[i, 3].Value.ToString();
                        xItem.xSampleWt = xWS[i, 4].Value.ToString();
                        xItem.xMaterialType = xWS[i, 5].Value.ToString();
                        // The sampling date is stored as the cell's ToString() text and is not
                        // reformatted like the testing date.
                        xItem.xSamplingDate = xWS[i, 6].Value.ToString();
                        xItem.xTestedBy = xWS[i, 7].Value.ToString();
                        xLstDetail.Add(xItem);
                    }
                }
                // This runs after rows with empty required cells were skipped above. A false
                // result is shown.
                if (!UpLoadLst(DBConn, xLstDetail))
                    MessageBox.Show("The rows could not be saved.");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }




        /// <summary>
        /// Every used row below the header is read first, then the stored details for xID are
        /// deleted and the rows are inserted again. The header row is assumed to be the top used row.
        /// </summary>
        public static bool xSaveDetails(DevExpress.Spreadsheet.IWorkbook xWBDetail, string xID, SqlConnection DBConn)
        {
            try
            {
                // The active sheet is read as xPopWSDetails lays it out. Column 0 is ignored, and
                // every row gets the xID passed in.
                Worksheet xWS = xWBDetail.Worksheets.ActiveWorksheet;

                CellRange used = xWS.GetUsedRange();
                List<CQBClasses.LTGSAFinalDetail> xLstDetail = new List<CQBClasses.LTGSAFinalDetail>();
                // The delete runs after the grid is read. If a cell below fails to convert, the
                // old details are kept and nothing is inserted.
                for (int i = used.TopRowIndex + 1; i <= used.BottomRowIndex; i++)
                {
                    CQBClasses.LTGSAFinalDetail xItem = new CQBClasses.LTGSAFinalDetail();
                    xItem.xGSAFinalID = xID;
                    xItem.xSieveSize = xWS[i, 1].Value.ToString();
                    xItem.xWtRet = Convert.ToDouble(xWS[i, 2].Value.ToString());
                    xItem.xPerRet = Convert.ToDouble(xWS[i, 3].Value.ToString());
                    xItem.xCumPerRet = Convert.ToDouble(xWS[i, 4].Value.ToString());
                    xItem.xPerPassing = Convert.ToDouble(xWS[i, 5].Value.ToString());
                    xItem.xRemark = xWS[i, 6].Value.ToString();
                    xLstDetail.Add(xItem);
                }
                // DeleteDetails catches its own errors, so the insert runs whatever the delete
                // did.
                DeleteDetails(DBConn, xID);
                // The caller gets the result of UpLoadDetails, which is false at the first failed
                // block of 100 rows.
                return UpLoadDetails(DBConn, xLstDetail);
                
            }
            catch(Exception ex) 
            {
                MessageBox.Show(ex.Message);
            }
            // This is reached only after an exception.
            return false;
        }




        //-----------------------------------------------------------------------------
        public static void Delete(SqlConnection DBConn, string xID)
        {
            try
            {
                // Removes the test row only; its sieve rows are removed by DeleteDetails, which
                // xDelete calls next.
                string xSql = "DELETE FROM dbo.PTM_LabGSAFinal WHERE xID ='" + xSqlStr(xID) + "';";
                CQSQL.ExeNonQuery(DBConn, xSql, false);
            }
            catch
            {

            }
        }

        public static void DeleteDetails(SqlConnection DBConn, string xID)
        {
            try
            {


                // Deletes every sieve row stored under the given test ID; any error is ignored.
                string xSql = "DELETE FROM dbo.PTM_LabGSAFinalDetail WHERE xGSAFinalID ='" + xSqlStr(xID) + "';";
                CQSQL.ExeNonQuery(DBConn, xSql, false);
            }
            catch
            {

            }
        }


        //-----------------------------------------

        public static void xUpDate(DevExpress.Spreadsheet.IWorkbook xWB, SqlConnection DBConn, string xID)
        {
            try
            {
                // Scans every used row below the header for the hidden ID and updates the stored
                // record from that row's cells. mLstDay is not changed.
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                CellRange used = xWS.GetUsedRange();
                for (int i = used.TopRowIndex + 1; i <= used.BottomRowIndex; i++)
                {
                    CQBClasses.LTGSAFinal xItem = new CQBClasses.LTGSAFinal();
                    // Rows of other tests are skipped before any cell check, so empty cells in
                    // those rows do not stop the update.
                    if (xWS[i, 0].Value.ToString() != xID)
                        continue;

                    // An empty required cell in the row of xID ends the update.
                    if (xWS[i, 1].Value == null || xWS[i, 1].Value == "")
                        return;
                    if (xWS[i, 2].Value == null || xWS[i, 2].Value == "")
                        return;
                    if (xWS[i, 3].Value == null || xWS[i, 3].Value == "")
                        return;
                    if (xWS[i, 4].Value == null || xWS[i, 4].Value == "")
                        return;
                    if (xWS[i, 5].Value == null || xWS[i, 5].Value == "")
                        return;
                    if (xWS[i, 6].Value == null || xWS[i, 6].Value == "")
                        return;
                    if (xWS[i, 7].Value == null || xWS[i, 7].Value == "")
                        return;

                    // Only the row whose hidden ID equals xID is written. An edited testing date is
                    // stored as yyyyMMdd, the form DownLoadByDay compares against.
                    if (xWS[i, 0].Value.ToString() == xID)
                    {
                        // A DateTime cell, as the date editor leaves it, is formatted as yyyyMMdd.
                        // A text cell, such as the stored text xPopWS writes there, is written
                        // back unchanged.
                        xItem.xTestingDate = xWS[i, 1].Value.IsDateTime ? xWS[i, 1].Value.DateTimeValue.ToString("yyyyMMdd") : xWS[i, 1].Value.ToString();
                        xItem.xLocation = xWS[i, 2].Value.ToString();
                        xItem.xMaterialSource = xWS[i, 3].Value.ToString();
                        xItem.xSampleWt = xWS[i, 4].Value.ToString();
                        xItem.xMaterialType = xWS[i, 5].Value.ToString();
                        xItem.xSamplingDate = xWS[i, 6].Value.ToString();
                        xItem.xTestedBy = xWS[i, 7].Value.ToString();
                       
                        // Only the testing date goes in as a parameter; the other values are
                        // quoted text built with xSqlStr. The WHERE clause uses the xID argument,
                        // so each sheet row carrying that ID writes to the same record in turn.
                        CQSQL.ExeNonQuery(DBConn, "UPDATE dbo.PTM_LabGSAFinal  SET xTestingDate = @xTestingDate,xLocation = '" + xSqlStr(xItem.xLocation) + "',xMaterialSource = '" + xSqlStr(xItem.xMaterialSource) + "',xMaterialType = '" + xSqlStr(xItem.xMaterialType) + "',xSampleWt = '" + xSqlStr(xItem.xSampleWt) + "',xSamplingDate = '" + xSqlStr(xItem.xSamplingDate) + "',xTestedBy = '" + xSqlStr(xItem.xTestedBy) + "' WHERE xID='" + xSqlStr(xID) + "' ;", false, new SqlParameter("@xTestingDate", xItem.xTestingDate));
                   

                        
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        public static void xDelete(SqlConnection DBConn, DevExpress.Spreadsheet.IWorkbook xWB, string xID)
        {
            try
            {


                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                // Delete and DeleteDetails each catch their own errors, so the detail delete runs
                // even if the test delete failed.
                Delete(DBConn, xID);
                DeleteDetails(DBConn, xID);
                // The deleted row is taken out of mLstDay, and the grid is redrawn from it.
                mLstDay.RemoveAll(p => p.xID == xID);
                xPopWS(xWB);
            }
            catch
            {

            }

        }

        //------------------------------------------------------
        public static void xPopWS(DevExpress.Spreadsheet.IWorkbook xWB)
        {
            try
            {
                // BeginUpdate holds back redrawing until the finally block calls EndUpdate, which
                // runs even after an error is shown.
                xWB.BeginUpdate();

                Worksheet xWS = xWB.Worksheets[0];
                // The previously used area is cleared first, so rows from an earlier, longer list
                // do not remain.
                xWS.Clear(xWS.GetUsedRange());
                int RowNo = 0;
                CellRange r1 = xWS.Rows[0];

                xWS.Rows[0].Font.Bold = true;
                // FreezeRows(0) keeps the header row in view while scrolling.
                xWS.FreezeRows(0);
                // This header order fixes the positions that xSave, xUpDate and xPrint read back:
                // 0 ID, 1 testing date, 2 location, 3 source, 4 weight, 5 type, 6 sampling date, 7
                // tester.
                r1[0].Value = "ID";
                r1[1].Value = "Testing Date";
                r1[2].Value = "Location";
                r1[3].Value = "Sampling Material";
                r1[4].Value = "Weight of Sample";
                r1[5].Value = "Type of Material";
                r1[6].Value = "Date of Sampling";
                r1[7].Value = "Tested By";

                xWS.Rows[RowNo].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);


                // Column 0 is hidden but keeps the ID that ties each grid row to its stored
                // record.
                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Width = 300;
                xWS.Columns[2].Width = 300;
                xWS.Columns[3].Width = 400;
                xWS.Columns[4].Width = 400;
                xWS.Columns[5].Width = 400;
                xWS.Columns[6].Width = 400;
                xWS.Columns[7].Width = 300;

                

                // Loaded rows are written from row 1 down in mLstDay order, and each is shaded
                // light cyan, which sets them apart from rows the user types in below.
                for (int i = 0; i < mLstDay.Count; i++)
                {
                    RowNo++;
                    r1 = xWS.Rows[RowNo];
                    r1[0].Value = mLstDay[i].xID;
                    // This puts the stored yyyyMMdd text into the date column. A text cell is not
                    // a DateTime, so xSave would fail on it. Stored rows are skipped by xSave,
                    // however, because their ID is 18 or more characters long.
                    r1[1].Value = mLstDay[i].xTestingDate;
                    r1[2].Value = mLstDay[i].xLocation;
                    r1[3].Value = mLstDay[i].xMaterialSource;
                    r1[4].Value = mLstDay[i].xSampleWt;
                    r1[5].Value = mLstDay[i].xMaterialType;
                    r1[6].Value = mLstDay[i].xSamplingDate;
                    r1[7].Value = mLstDay[i].xTestedBy;
                  


                    xWS.Rows[RowNo].Fill.BackgroundColor = Color.LightCyan;
                    xWS.Rows[RowNo].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);

                }

                RowNo++;
                CellRange cell1 = xWS.Columns[1];
                // Columns 1 and 6 get a date editor, so dates picked there become DateTime cell
                // values; xSave needs a DateTime in column 1.
                xWS.CustomCellInplaceEditors.Add(cell1, CustomCellInplaceEditorType.DateEdit);
                CellRange cell2 = xWS.Columns[6];
                xWS.CustomCellInplaceEditors.Add(cell2, CustomCellInplaceEditorType.DateEdit);

      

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

        //-------------------------

        public static void xPopWSDetails(DevExpress.Spreadsheet.IWorkbook xWB, string xID)
        {
            try
            {
                xWB.BeginUpdate();

                Worksheet xWS = xWB.Worksheets[0];
                xWS.Clear(xWS.GetUsedRange());
                int RowNo = 0;
                CellRange r1 = xWS.Rows[0];

                xWS.Rows[0].Font.Bold = true;
                xWS.FreezeRows(0);
                r1[0].Value = "GSAFinalID";
                r1[1].Value = "Seive Size";
                r1[2].Value = "Weight Retained";
                r1[3].Value = "% of Retained";
                r1[4].Value = "Cumulative % Retained";
                r1[5].Value = "% of Passing";
                r1[6].Value = "Remark";

                //<------ REQUIRED CELLS 

                r1[1, 1].Value = "100";
                // Together with the line above, these fill column 1 of rows 1 to 8 with the eight
                // sieve sizes, indexed from the header row. Stored details written below start at
                // row 1 and overwrite them row by row.
                r1[2, 1].Value = "75";
                r1[3, 1].Value = "20";
                r1[4, 1].Value = "4.75";
                r1[5, 1].Value = "2";
                r1[6, 1].Value = "0.425";
                r1[7, 1].Value = "0.075";
                r1[8, 1].Value = "Pan";

           
             
             
                //------>REQUIRED CELLS
                xWS.Rows[RowNo].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);


                // Column 0 stays hidden and empty here, because xSaveDetails takes the test ID
                // from its argument instead.
                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Width = 400;
                xWS.Columns[2].Width = 400;
                xWS.Columns[3].Width = 400;
                xWS.Columns[4].Width = 500;
                xWS.Columns[5].Width = 400;
                xWS.Columns[6].Width = 400;



                // Details come from mLstDetails, not from the database, so DownLoadDetails or
                // DownLoadDetailsAll has to run first; otherwise the grid shows only the preset
                // sizes.
                List<CQBClasses.LTGSAFinalDetail> xLst = xGetListDetailsByID(xID);

                for (int i = 0; i < xLst.Count; i++)
                {
                    RowNo++;
                    r1 = xWS.Rows[RowNo];
                    r1[1].Value = xLst[i].xSieveSize;
                    r1[2].Value = xLst[i].xWtRet;
                    r1[3].Value = xLst[i].xPerRet;
                    r1[4].Value = xLst[i].xCumPerRet;
                    r1[5].Value = xLst[i].xPerPassing;
                    r1[6].Value = xLst[i].xRemark;
                  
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

        //----------------
        public static List<CQBClasses.LTGSAFinal> xGetList()
        {
            try
            {
                // ToList gives a new list, so adding to or removing from the result leaves mLstDay
                // unchanged.
                return mLstDay.ToList();
            }
            catch
            {
                return new List<LTGSAFinal>();
            }
        }

        public static List<CQBClasses.LTGSAFinalDetail> xGetListDetails()
        {
            try
            {
               
                // As in xGetList, the caller gets a separate list, and changing it leaves
                // mLstDetails as it is.
                return mLstDetails.ToList();
            }
            catch
            {
                return new List<LTGSAFinalDetail>();
            }
        }

        public static List<CQBClasses.LTGSAFinalDetail> xGetListDetailsByID(string xID)
        {
         
            // Uses an exact string match on the test ID; an ID with nothing loaded gives an empty
            // list.
            return mLstDetails.FindAll(p => p.xGSAFinalID == xID).ToList();


        }



        public static void xPrint(SqlConnection DBConn, DevExpress.Spreadsheet.IWorkbook xWB, string xID)
        {
            try
            {
                // One report is printed for each used row whose hidden ID equals xID, using the
                // cells as shown in the grid and the sieve rows from mLstDetails.
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                CellRange used = xWS.GetUsedRange();

                // Client details are fetched once before the scan, even when no row matches.
                CQBClasses.LTClientDetail xCli = LTClientDetails.DownLoad(DBConn);

                for (int i = used.TopRowIndex + 1; i <= used.BottomRowIndex; i++)
                { 
                    CQBClasses.LTGSAFinal xItem = new CQBClasses.LTGSAFinal();

                    if (xWS[i, 0].Value.ToString() == xID)
                    {
                        // The testing date is printed as the cell's text, so a loaded row shows
                        // the stored yyyyMMdd form.
                        xItem.xTestingDate = xWS[i, 1].Value.ToString();
                        xItem.xLocation = xWS[i, 2].Value.ToString();
                        xItem.xMaterialSource = xWS[i, 3].Value.ToString();
                        xItem.xSampleWt = xWS[i, 4].Value.ToString();
                        xItem.xMaterialType = xWS[i, 5].Value.ToString();
                        xItem.xSamplingDate = xWS[i, 6].Value.ToString();
                        xItem.xTestedBy = xWS[i, 7].Value.ToString();
                       


                        //------>------>------>------>------>------>------>------>------>------>------>------>------>------>------>------>------->

                        CQPrint xPrint = new CQPrint();

                        // The report is framed by a box from (100,100) to (800,1000), and y moves
                        // down as each row is added.
                        int x = 100;
                        int y = 100;
                        int xMax = 800;
                        int yMax = 1000;

                        int xLeft = x;
                        int yHead = y;

                        //..PAGE.......
                        xPrint.xAddLine(new CQLine(x, y, xMax, y, 1));
                        xPrint.xAddLine(new CQLine(xMax, y, xMax, yMax, 1));
                        xPrint.xAddLine(new CQLine(xMax, yMax, x, yMax, 1));
                        xPrint.xAddLine(new CQLine(x, yMax, x, y, 1));

                        //.....................

                        //PROJECT
                        xPrint.xAddBody(new CQBody(xLeft, y + 15, "Project name", 12));
                        // xLeft becomes 250 here. That is the value column for the client block
                        // and the place of the vertical line drawn down from yHead after each of
                        // its rows.
                        xPrint.xAddBody(new CQBody(xLeft = xLeft + 150, y + 15, CQBClasses.GVar.PTM.Prj.Name, 10));

                        // In these calls y = y + n assigns first, so both ends of the line use the
                        // new y; this line sits at 145.
                        xPrint.xAddLine(new CQLine(x, y = y + 45, xMax, y, 1));

                        //ORGANIZATION
                        xPrint.xAddLine(new CQLine(x, y = y + 15, xMax, y, 1));
                        xPrint.xAddLine(new CQLine(xLeft, yHead, xLeft, y, 1));
                        xPrint.xAddBody(new CQBody(x, y, "Client", 12));
                        xPrint.xAddBody(new CQBody(xLeft, y, xCli.xClient, 10));


                        xPrint.xAddLine(new CQLine(x, y = y + 20, xMax, y, 1));
                        xPrint.xAddLine(new CQLine(xLeft, yHead, xLeft, y, 1));
                        xPrint.xAddBody(new CQBody(x, y, "Authority Engineer", 12));
                        xPrint.xAddBody(new CQBody(xLeft, y, xCli.xAuthorityEngineer, 10));

                        xPrint.xAddLine(new CQLine(x, y = y + 20, xMax, y, 1));
                        xPrint.xAddLine(new CQLine(xLeft, yHead, xLeft, y, 1));
                        xPrint.xAddBody(new CQBody(x, y, "EPC - Contractor", 12));
                        xPrint.xAddBody(new CQBody(xLeft, y, xCli.xEPCContractor, 10));

                        //PROJECT
                        xPrint.xAddLine(new CQLine(x, y = y + 20, xMax, y, 1));
                        xPrint.xAddLine(new CQLine(xLeft, yHead, xLeft, y, 1));

                        // The client rows leave y at 220, so the title is placed at x 330, y 225.
                        xPrint.xAddBody(new CQBody(x + 230, y = y+5, "GRAIN SIZE ANALYSIS", 14));

                        xPrint.xAddLine(new CQLine(x, y = y + 30, xMax, y, 1));
                        xPrint.xAddBody(new CQBody(x + 250, y = y + 5, "[As per IS 2720 (Part - 4)]", 12));

                        xPrint.xAddLine(new CQLine(x, y = y + 30, xMax, y, 1));

                        xPrint.xAddLine(new CQLine(x, y = y + 5, xMax, y, 1));

                        xPrint.xAddBody(new CQBody(x, y, "Location", 10));
                        xPrint.xAddBody(new CQBody(xLeft, y, xItem.xLocation, 10));

                        // yHead + 260 is 360. These vertical lines run from 360 to the Location
                        // row at y 295, splitting the sample block at x 250, 425 and 600.
                        xPrint.xAddLine(new CQLine(xLeft, yHead+260, xLeft, y, 1));
                        xPrint.xAddBody(new CQBody(xLeft = xLeft + 175, y, "Date of Sampling", 10));

                        xPrint.xAddLine(new CQLine(xLeft, yHead + 260, xLeft, y, 1));
                        xPrint.xAddBody(new CQBody(xLeft = xLeft +175, y, xItem.xSamplingDate, 10));
                  
                        xPrint.xAddLine(new CQLine(xLeft, yHead + 260, xLeft, y, 1));

                        xPrint.xAddLine(new CQLine(x, y = y + 20, xMax, y, 1));
                        xPrint.xAddBody(new CQBody(x, y, "Source Of Material", 10));
                        // Each following row resets xLeft to 250 for the value, then moves to 425
                        // for the second label, with its value at 600.
                        xPrint.xAddBody(new CQBody(xLeft = x + 150, y, xItem.xMaterialSource, 10));


                        xPrint.xAddBody(new CQBody(xLeft = xLeft + 175, y, "Date of Testing", 10));
                        xPrint.xAddBody(new CQBody(xLeft + 175, y, xItem.xTestingDate, 10));

                        xPrint.xAddLine(new CQLine(x, y = y + 20, xMax, y, 1));
                        xPrint.xAddBody(new CQBody(x, y, "Type of Material", 10));
                        xPrint.xAddBody(new CQBody(xLeft = x + 150, y, xItem.xMaterialType, 10));

                        xPrint.xAddBody(new CQBody(xLeft = xLeft + 175, y, "Tested by", 10));
                        xPrint.xAddBody(new CQBody(xLeft+175, y, xItem.xTestedBy, 10));

                        xPrint.xAddLine(new CQLine(x, y = y + 20, xMax, y, 1));
                        xPrint.xAddBody(new CQBody(x, y, "Wt. of Sample in (gms)", 10));
                        xPrint.xAddBody(new CQBody(xLeft = x + 150, y, xItem.xSampleWt, 10));


                        xPrint.xAddLine(new CQLine(x, y = y + 20, xMax, y, 1));
                        xPrint.xAddLine(new CQLine(x, y = y + 5, xMax, y, 1));

                        xPrint.xAddBody(new CQBody(x, y, "IS Sieve Size", 10));
                        // Table columns start at x 100, 230, 360, 460, 560 and 660, and the detail
                        // rows below use the same steps.
                        xPrint.xAddBody(new CQBody(xLeft = x + 130, y, "Weight Retained", 10));
                        xPrint.xAddBody(new CQBody(xLeft = xLeft + 130, y, "% of Retained ", 10));
                        xPrint.xAddBody(new CQBody(xLeft = xLeft + 100, y, " Cumulative %", 10));
                        xPrint.xAddBody(new CQBody(xLeft, y+20, "of Retained", 10));
                        xPrint.xAddBody(new CQBody(xLeft = xLeft + 100, y, "% of Passing", 10));
                        xPrint.xAddBody(new CQBody(xLeft = xLeft + 100, y, "Remarks", 10));

                        // The heading takes two text lines, so the first detail row starts 40
                        // below it, at y 420.
                        xPrint.xAddLine(new CQLine(x, y = y + 40, xMax, y, 1));

                        List<CQBClasses.LTGSAFinalDetail> xLst = xGetListDetailsByID(xID);




                        // Each detail row is 20 units tall; the space from 420 to the footer at
                        // 850 holds 21 rows.
                        for (int ii = 0; ii < xLst.Count; ii++)
                        {
                            if (xLst[ii].xSieveSize.ToString() != null && xLst[ii].xWtRet.ToString() != null && xLst[ii].xPerRet.ToString() != null && xLst[ii].xCumPerRet.ToString() != null && xLst[ii].xPerPassing.ToString() != null  && xLst[ii].xRemark.ToString() != null )
                            {
                                xPrint.xAddBody(new CQBody(xLeft = x, y, xLst[ii].xSieveSize.ToString(), 10));
                                xPrint.xAddBody(new CQBody(xLeft = xLeft + 130, y, xLst[ii].xWtRet.ToString(), 10));
                                xPrint.xAddBody(new CQBody(xLeft = xLeft + 130, y, xLst[ii].xPerRet.ToString(), 10));
                                xPrint.xAddBody(new CQBody(xLeft = xLeft + 100, y, xLst[ii].xCumPerRet.ToString(), 10));
                                xPrint.xAddBody(new CQBody(xLeft = xLeft + 100, y, xLst[ii].xPerPassing.ToString(), 10));
                                xPrint.xAddBody(new CQBody(xLeft = xLeft + 100, y, xLst[ii].xRemark.ToString(), 10));
                              

                                xPrint.xAddLine(new CQLine(x, y = y + 20, xMax, y, 1));
                            }
                        }


                    

                        // yHead moves to 365, and the five column dividers run from there to 850.
                        // The second call also sets y to 850, so the footer starts there whatever
                        // the row count.
                        xPrint.xAddLine(new CQLine(xLeft = x + 130, yHead = yHead + 265, xLeft, yMax - 150, 1));
                        xPrint.xAddLine(new CQLine(xLeft = xLeft + 130, yHead, xLeft, y = yMax-150, 1));
                        xPrint.xAddLine(new CQLine(xLeft = xLeft + 100, yHead, xLeft, yMax-150, 1));
                        xPrint.xAddLine(new CQLine(xLeft = xLeft + 100, yHead, xLeft, yMax-150, 1));
                        xPrint.xAddLine(new CQLine(xLeft = xLeft + 100, yHead, xLeft, yMax-150, 1));



                        // The footer starts at y 850, with remark lines at 870 and 890 and
                        // signature captions at 930 and 970.
                        xPrint.xAddBody(new CQBody(x, y, "Remark", 10));
                        xPrint.xAddLine(new CQLine(x+50, y + 20, xMax - 10, y + 20, 1));
                        xPrint.xAddLine(new CQLine(x, y + 40, xMax - 10, y + 40, 1));

                        xPrint.xAddBody(new CQBody(x , y + 80, "Tested by", 10));
                        xPrint.xAddBody(new CQBody(x + 600, y + 80, "Witnessed by", 10));

                        xPrint.xAddBody(new CQBody(x, y + 120, "EPC's Representative", 10));
                        xPrint.xAddBody(new CQBody(x + 575, y + 120, "Authority Engineer", 10));



                        xPrint.xAddLine(new CQLine(x, y, xMax, y, 1));

                        // The collected lines and text are handed to CQPrint's xPrint, once for
                        // each matching grid row.
                        xPrint.xPrint();


                        //------>------>------>------>------>------>------>------>------>------>------>------>------>------>------>------>------>------->

                    }
                }
            }
            catch
            {

            }
        }

    }
}
