/*
 * Keeps two static lists of free swell index records (mLstDay) and their readings (mLstDetails),
 * and moves them between the tables PTM_LabFSIFinal and PTM_LabFSIFinalDetail, a DevExpress
 * spreadsheet grid and a printed report. The DownLoad methods fill the lists, xPopWS and
 * xPopWSDetails draw them into the first worksheet, and xSave, xUpDate and xSaveDetails read the
 * edited grid back into the tables. xPrint combines one grid row with the cached readings for the
 * same ID. Every database method expects DBConn to be open already. Errors are caught inside each
 * method and are either shown in a message box or dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using CQBClasses;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System.Windows.Forms;

namespace DaldaDex
{
    /// <summary>
    /// All members are static, so both cached lists are shared by every caller in the process; a
    /// download for one record replaces the list that any other caller reads.
    /// </summary>
    public class LTFSIFinals
    {

        /// <summary>
        /// Inserts xLst into PTM_LabFSIFinal in blocks of up to 100 rows, one multi-row INSERT per
        /// block, and returns false if any command throws. No transaction is used, so blocks sent
        /// before a failure stay in the table. The xID values are inserted as they are given.
        /// </summary>
        public static bool UpLoadLst(SqlConnection DBConn, List<LTFSIFinal> xLst)
        {

            try
            {
                // iNoRow keeps the last index tried, and the loop ends once it reaches past the
                // list. For 250 records, blocks 0, 1 and 2 insert rows 0 to 99, 100 to 199 and 200
                // to 249; block 2 leaves iNoRow at 299, which stops the loop. For an empty list,
                // block 0 inserts nothing, iNoRow is 99 and the method returns true.
                int iNoRow = 0;
                int iNoBlock = 0;

                do
                {
                    bool xHaveRess = false;
                    StringBuilder xValues = new StringBuilder();
                    // A fresh command for each block lets the parameter names repeat between
                    // blocks, while the suffix i keeps them unique within one. A block of 100 rows
                    // with 7 values each uses 700 parameters, below the SQL Server limit of 2100
                    // per command.
                    SqlCommand rCMD = new SqlCommand();
                    for (int i = 0; i < 100; i++)
                    {
                        iNoRow = (iNoBlock * 100) + i;

                        if (iNoRow < xLst.Count)
                        {
                            // For i = 5 this appends ",(@xID5,@xLocation5,...,@xTestingDate5)".
                            // xParam returns the name it registered, so the SQL text holds only
                            // placeholders and never the values themselves.
                            xValues.Append(",("
                                  + xParam(rCMD, "@xID" + i, xLst[iNoRow].xID) + ","
                                  + xParam(rCMD, "@xLocation" + i, xLst[iNoRow].xLocation) + ","
                                  + xParam(rCMD, "@xMaterialSource" + i, xLst[iNoRow].xMaterialSource) + ","
                                  + xParam(rCMD, "@xSampleNo" + i, xLst[iNoRow].xSampleNo) + ","
                                  + xParam(rCMD, "@xMaterialType" + i, xLst[iNoRow].xMaterialType) + ","
                                  + xParam(rCMD, "@xSamplingDate" + i, xLst[iNoRow].xSamplingDate) + ","
                                  + xParam(rCMD, "@xTestingDate" + i, xLst[iNoRow].xTestingDate) + ")"
                                 );
                            xHaveRess = true;
                        }
                    }

                    iNoBlock += 1;
                    // xHaveRess stays false when a block starts past the end. With exactly 200
                    // records, the third pass finds no rows and sends nothing, and only then does
                    // iNoRow (299) stop the loop.
                    if (xHaveRess)
                    {
                     
                        // Substring(1) drops the comma that leads the first row group, leaving
                        // "VALUES(@xID0,...),(@xID1,...)".
                        string sSQL = "INSERT INTO dbo.PTM_LabFSIFinal (xID,xLocation,xMaterialSource,xSampleNo,xMaterialType,xSamplingDate,xTestingDate) VALUES" + xValues.ToString().Substring(1);
                        rCMD.CommandText = sSQL;
                        rCMD.Connection = DBConn;
                        rCMD.ExecuteNonQuery();
                    }
                } while (iNoRow < xLst.Count);

                return true;
            }
            catch (Exception ex) { return false; }
        }
        /// <summary>
        /// Replaces the whole table with the records in mLstDay, one INSERT per record. xID is in
        /// the column list, so the stored IDs are taken from the list.
        /// </summary>
        public static void UpLoadAll(SqlConnection DBConn)
        {
            // rTrans is declared outside the try so the catch can roll it back. It stays null if
            // BeginTransaction itself throws, which the ?. in the rollback allows for.
            SqlTransaction rTrans = null;
            try
            {
                {
                    // The table is emptied and refilled inside one transaction. If an insert then
                    // fails, the transaction is rolled back and the table keeps its earlier rows.
                    rTrans = DBConn.BeginTransaction();
                    string sSQL = "DELETE FROM dbo.PTM_LabFSIFinal";
                    // The DELETE and every INSERT carry rTrans, because SqlClient will not run a
                    // command on a connection that has a pending local transaction unless the
                    // command is enlisted in it.
                    new SqlCommand(sSQL, DBConn, rTrans).ExecuteNonQuery();

                    // mLstDay is written as it stands, so whatever the last download, AddRange or
                    // xDelete left there becomes the whole table. An empty list leaves the table
                    // empty after the commit.
                    foreach (var rItem in mLstDay)
                    {
                        SqlCommand rCMD = new SqlCommand();
                        string xFieldsSQLs =
                                  xParam(rCMD, "@xID", rItem.xID) + "," +
                                  xParam(rCMD, "@xLocation", rItem.xLocation) + "," +
                                  xParam(rCMD, "@xMaterialSource", rItem.xMaterialSource) + "," +
                                  xParam(rCMD, "@xSampleNo", rItem.xSampleNo) + "," +
                                   xParam(rCMD, "@xMaterialType", rItem.xMaterialType) + "," +
                                    xParam(rCMD, "@xSamplingDate", rItem.xSamplingDate) + "," +
                                    xParam(rCMD, "@xTestingDate", rItem.xTestingDate);

                        string sSQL1 = "INSERT INTO dbo.PTM_LabFSIFinal (xID,xLocation,xMaterialSource,xSampleNo,xMaterialType,xSamplingDate,xTestingDate) VALUES (" + xFieldsSQLs + ")";
                        rCMD.CommandText = sSQL1;
                        rCMD.Connection = DBConn;
                        rCMD.Transaction = rTrans;
                        rCMD.ExecuteNonQuery();
                    }
                    rTrans.Commit();
                }
            }
            catch (Exception ex)
            {
                // Rollback can itself throw, for example when the connection has dropped. The
                // empty catch keeps that from replacing ex, whose message is shown next.
                try { rTrans?.Rollback(); } catch { }
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Uses the same block scheme as UpLoadLst with four values per row, so a full block uses
        /// 400 parameters. Rows go to PTM_LabFSIFinalDetail exactly as they are in xLst, and
        /// nothing checks that xFSIFinalID names an existing record.
        /// </summary>
        public static bool UpLoadDetails(SqlConnection DBConn, List<LTFSIFinalDetail> xLst)
        {

            try
            {
                int iNoRow = 0;
                int iNoBlock = 0;

                do
                {
                    bool xHaveRess = false;
                    StringBuilder xValues = new StringBuilder();
                    SqlCommand rCMD = new SqlCommand();
                    // For 5 readings, block 0 sends rows 0 to 4 as one INSERT. iNoRow then ends at
                    // 99, which is not below 5, so the loop makes only one pass.
                    for (int i = 0; i < 100; i++)
                    {
                        iNoRow = (iNoBlock * 100) + i;

                        if (iNoRow < xLst.Count)
                        {
                            xValues.Append(",("
                                  + xParam(rCMD, "@xFSIFinalID" + i, xLst[iNoRow].xFSIFinalID) + ","
                                  + xParam(rCMD, "@xDescription" + i, xLst[iNoRow].xDescription) + ","
                                  + xParam(rCMD, "@xS1" + i, xLst[iNoRow].xS1) + ","
                                  + xParam(rCMD, "@xS2" + i, xLst[iNoRow].xS2) + ")"
                                 );
                            xHaveRess = true;
                        }
                    }

                    iNoBlock += 1;
                    if (xHaveRess)
                    {

                        string sSQL = "INSERT INTO dbo.PTM_LabFSIFinalDetail (xFSIFinalID,xDescription,xS1,xS2) VALUES" + xValues.ToString().Substring(1);
                        rCMD.CommandText = sSQL;
                        rCMD.Connection = DBConn;
                        rCMD.ExecuteNonQuery();
                    }
                } while (iNoRow < xLst.Count);

                return true;
            }
            catch (Exception ex) { return false; }
        }
        /// <summary>
        /// Replaces the whole detail table with mLstDetails, one INSERT per row, deleting
        /// everything first in the same way as UpLoadAll, inside one transaction.
        /// </summary>
        public static void UpLoadDetailsAll(SqlConnection DBConn)
        {
            SqlTransaction rTrans = null;
            try
            {
                {
                    // The DELETE and the inserts share one transaction, as in UpLoadAll, so a
                    // failed insert rolls the table back to its earlier rows.
                    rTrans = DBConn.BeginTransaction();
                    string sSQL = "DELETE FROM dbo.PTM_LabFSIFinalDetail";
                    new SqlCommand(sSQL, DBConn, rTrans).ExecuteNonQuery();

                    // mLstDetails holds whatever was loaded last. After DownLoadDetails it holds
                    // one record's readings only, so committing here would leave only those
                    // readings in the table.
                    foreach (var rItem in mLstDetails)
                    {
                        SqlCommand rCMD = new SqlCommand();
                        string xFieldsSQLs =
                                  xParam(rCMD, "@xFSIFinalID", rItem.xFSIFinalID) + "," +
                                  xParam(rCMD, "@xDescription", rItem.xDescription) + "," +
                                  xParam(rCMD, "@xS1", rItem.xS1) + "," +
                                   xParam(rCMD, "@xS2", rItem.xS2);

                            string sSQL1 = "INSERT INTO dbo.PTM_LabFSIFinalDetail (xFSIFinalID,xDescription,xS1,xS2) VALUES (" + xFieldsSQLs + ")";
                        rCMD.CommandText = sSQL1;
                        rCMD.Connection = DBConn;
                        rCMD.Transaction = rTrans;
                        rCMD.ExecuteNonQuery();
                    }
                    rTrans.Commit();
                }
            }
            catch (Exception ex)
            {
                try { rTrans?.Rollback(); } catch { }
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Replaces mLstDay with the records whose testing date equals xDate. xSave stores that
        /// date as yyyyMMdd text, so xDate must use the same form to match those rows. Unlike
        /// DownLoadAll, the values are not trimmed. On any error the exception is dropped and
        /// mLstDay keeps whatever was read before it, possibly nothing.
        /// </summary>
        public static void DownLoadByDay(SqlConnection DBConn, string xDate)
        {
            try
            {
                // Clearing first means that a failed query leaves an empty list rather than the
                // previous day's records.
                mLstDay.Clear();
                SqlCommand rCMD = new SqlCommand("SELECT * FROM dbo.PTM_LabFSIFinal WHERE xTestingDate = @xDate", DBConn);
                xParam(rCMD, "@xDate", xDate);
                rCMD.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader reader = rCMD.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        LTFSIFinal rLT = new LTFSIFinal();
                        // A NULL column comes back as DBNull, whose ToString gives an empty
                        // string, so none of these fields ends up null.
                        rLT.xID = reader["xID"].ToString();
                        rLT.xLocation = reader["xLocation"].ToString();
                        rLT.xMaterialSource = reader["xMaterialSource"].ToString();

                        rLT.xSampleNo = reader["xSampleNo"].ToString();
                        rLT.xMaterialType = reader["xMaterialType"].ToString();
                        rLT.xSamplingDate = reader["xSamplingDate"].ToString();
                        rLT.xTestingDate = reader["xTestingDate"].ToString();
                        mLstDay.Add(rLT);
                    }
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Loads every record. Trim removes surrounding spaces, such as padding from fixed-length
        /// columns, before the values reach the grid and the ID comparisons made elsewhere.
        /// </summary>
        public static void DownLoadAll(SqlConnection DBConn)
        {
            try
            {
                mLstDay.Clear();
                SqlCommand rCMD = new SqlCommand("SELECT * FROM dbo.PTM_LabFSIFinal", DBConn);
                rCMD.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader reader = rCMD.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        LTFSIFinal rLT = new LTFSIFinal();
                        rLT.xID = reader["xID"].ToString().Trim();
                        rLT.xLocation = reader["xLocation"].ToString().Trim();
                        rLT.xMaterialSource = reader["xMaterialSource"].ToString().Trim();

                        rLT.xSampleNo = reader["xSampleNo"].ToString().Trim();
                        rLT.xMaterialType = reader["xMaterialType"].ToString().Trim();
                        rLT.xSamplingDate = reader["xSamplingDate"].ToString().Trim();
                        rLT.xTestingDate = reader["xTestingDate"].ToString().Trim();

                        mLstDay.Add(rLT);
                    }
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Leaves mLstDay holding only the rows whose xID equals the argument, so xPopWS shows just
        /// that record afterwards.
        /// </summary>
        public static void DownLoadByID(SqlConnection DBConn, string xID)
        {
            try
            {
                mLstDay.Clear();
                SqlCommand rCMD = new SqlCommand("SELECT * FROM dbo.PTM_LabFSIFinal WHERE xID = @xID", DBConn);
                xParam(rCMD, "@xID", xID);
                rCMD.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader reader = rCMD.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        LTFSIFinal rLT = new LTFSIFinal();
                        rLT.xID = reader["xID"].ToString();
                        rLT.xLocation = reader["xLocation"].ToString();
                        rLT.xMaterialSource = reader["xMaterialSource"].ToString();

                        rLT.xSampleNo = reader["xSampleNo"].ToString();
                        rLT.xMaterialType = reader["xMaterialType"].ToString();
                        rLT.xSamplingDate = reader["xSamplingDate"].ToString();
                        rLT.xTestingDate = reader["xTestingDate"].ToString();
                        mLstDay.Add(rLT);
                    }
                }
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Replaces mLstDetails with one record's readings. xPopWSDetails and xPrint read the
        /// readings through xGetListDetailsByID, so this method or DownLoadDetailsAll must run
        /// before them.
        /// </summary>
        public static void DownLoadDetails(SqlConnection DBConn, string xFSIFinalID)
        {
            try
            {
                mLstDetails.Clear();
                SqlCommand rCMD = new SqlCommand("SELECT * FROM dbo.PTM_LabFSIFinalDetail WHERE xFSIFinalID = @xFSIFinalID", DBConn);
                xParam(rCMD, "@xFSIFinalID", xFSIFinalID);
                rCMD.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader reader = rCMD.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        LTFSIFinalDetail rLT = new LTFSIFinalDetail();
                        rLT.xFSIFinalID = reader["xFSIFinalID"].ToString();
                        rLT.xDescription = reader["xDescription"].ToString();
                        rLT.xS1 = reader["xS1"].ToString();
                     rLT.xS2 = reader["xS2"].ToString();
                    
                        mLstDetails.Add(rLT);
                    }
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Loads and trims the readings of every record, so xGetListDetailsByID can then serve any
        /// ID without another query.
        /// </summary>
        public static void DownLoadDetailsAll(SqlConnection DBConn)
        {
            try
            {
                mLstDetails.Clear();
                SqlCommand rCMD = new SqlCommand("SELECT * FROM dbo.PTM_LabFSIFinalDetail", DBConn);
                rCMD.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader reader = rCMD.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        LTFSIFinalDetail rLT = new LTFSIFinalDetail();
                        rLT.xFSIFinalID = reader["xFSIFinalID"].ToString().Trim();
                        rLT.xDescription = reader["xDescription"].ToString().Trim();
                        rLT.xS1 = reader["xS1"].ToString().Trim();
                        rLT.xS2 = reader["xS2"].ToString().Trim();

                        mLstDetails.Add(rLT);
                    }
                }
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Records behind the main grid. They are filled by the DownLoad methods and AddRange,
        /// trimmed by xDelete, and read by xPopWS, UpLoadAll and xGetList.
        /// </summary>
        public static List<LTFSIFinal> mLstDay = new List<LTFSIFinal>();
        /// <summary>
        /// Readings cache. It is filled by DownLoadDetails, DownLoadDetailsAll and AddRange, and
        /// read by UpLoadDetailsAll, xGetListDetails and xGetListDetailsByID.
        /// </summary>
        public static List<LTFSIFinalDetail> mLstDetails = new List<LTFSIFinalDetail>();
        /// <summary>
        /// Appends without checking IDs. Adding the same list twice with xClear false keeps both
        /// copies, and UpLoadAll would then insert each ID twice.
        /// </summary>
        public static void AddRange(List<LTFSIFinal> xLst, bool xClear)
        {
            if (xClear) { mLstDay.Clear(); }
            mLstDay.AddRange(xLst);
        }

        /// <summary>
        /// Appends readings in the same way as the record overload, with no check on xFSIFinalID,
        /// so repeated calls can duplicate readings.
        /// </summary>
        public static void AddRange(List<LTFSIFinalDetail> xLst, bool xClear)
        {
            if (xClear) { mLstDetails.Clear(); }
            mLstDetails.AddRange(xLst);
        }

        /// <summary>
        /// Builds new sample records from the grid and inserts them. Row 0 is the header, so
        /// reading starts one row below the top of the used range. Only rows whose first (hidden)
        /// cell holds fewer than 18 characters count as new; rows that already carry an ID are left
        /// to xUpDate.
        /// </summary>
        public static void xSave(IWorkbook xWB, SqlConnection DBConn)
        {
            try
            {
                #region Misdescription
                // Reads the active sheet, which is the sheet xPopWS fills only while the first
                // worksheet is active.
                Worksheet rWS = xWB.Worksheets.ActiveWorksheet;
                CellRange rUsed = rWS.GetUsedRange();
                List<LTFSIFinal> xLst = new List<LTFSIFinal>();
                // The loop starts one row below the top of the used range and runs through its
                // last used row.
                for (int i = rUsed.TopRowIndex + 1; i <= rUsed.BottomRowIndex; i++)
                {
                    // IDs made by this method are 18 characters long, so a blank cell or any
                    // shorter text marks a row that has not been saved yet.
                    if (rWS[i, 0].Value == null || rWS[i, 0].Value.ToString().Length < 18)
                    {
                        LTFSIFinal rSetup = new LTFSIFinal();
                        // The ID is 18 characters: 16 from the timestamp pattern plus the
                        // two-digit row index, which the format string copies through as literal
                        // text. For example, a row saved at index 5 ends in "05". The row suffix
                        // keeps IDs distinct between rows written in the same tick. From index 100
                        // the ID is 19 characters, which the check above also treats as saved.
                        rSetup.xID = DateTime.Now.ToString("yyMMddhhmmssffff" + i.ToString("00"));
                        // A blank required cell in any new row ends the whole method before
                        // UpLoadLst, so no row is saved, including complete rows above it. Columns
                        // 1 to 6 hold testing date, sample no, source, location, material type and
                        // sampling date, as xPopWS lays them out.
                        if (rWS[i, 1].Value == null || rWS[i, 1].Value == "")
                        {
                            return;
                        }
                        if (rWS[i, 2].Value == null || rWS[i, 2].Value == "")
                        {
                            return;
                        }
                        if (rWS[i, 3].Value == null || rWS[i, 3].Value == "")
                        {
                            return;
                        }
                        if (rWS[i, 4].Value == null || rWS[i, 4].Value == "")
                        {
                            return;
                        }
                        if (rWS[i, 5].Value == null || rWS[i, 5].Value == "")
                        {
                            return;
                        }
                        if (rWS[i, 6].Value == null || rWS[i, 6].Value == "")
                        {
                            return;
                        }
                        // The cast works only when the cell holds a date, as the DateEdit editor
                        // on column 1 produces. Text in that cell throws, the catch shows the
                        // message, and nothing is saved.
                        rSetup.xTestingDate = ((DateTime)rWS[i, 1].Value.ToObject()).ToString("yyyyMMdd");
                        rSetup.xSampleNo = rWS[i, 2].Value.ToString();
                        rSetup.xMaterialSource = rWS[i, 3].Value.ToString();
                        rSetup.xLocation = rWS[i, 4].Value.ToString();
                        rSetup.xMaterialType = rWS[i, 5].Value.ToString();
                        // Unlike the testing date, the sampling date is stored as the cell's own
                        // text, with no reformatting.
                        rSetup.xSamplingDate = rWS[i, 6].Value.ToString();

                        xLst.Add(rSetup);
                    }
                }
                // UpLoadLst reports failure only as false, so this message is all the user sees,
                // and any blocks already sent stay stored. When no row is new, xLst is empty,
                // UpLoadLst returns true and no message appears.
                if (!UpLoadLst(DBConn, xLst)) { MessageBox.Show("The records could not be saved."); }
                #endregion Misdescription
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        /// <summary>
        /// Replaces all readings for one record: the existing detail rows for xID are deleted
        /// before the grid is read. Every row below the header is saved, with the Description taken
        /// from column 1 and S1 and S2 from columns 2 and 3. A null cell raises an error that is
        /// shown to the user. The method returns false when an error occurs or the upload fails.
        /// </summary>
        public static bool xSaveDetails(IWorkbook xWBDetail, string xID, SqlConnection DBConn)
        {

            try
            {
                #region Misdescription
                Worksheet rWS = xWBDetail.Worksheets.ActiveWorksheet;
                CellRange rUsed = rWS.GetUsedRange();
                List<LTFSIFinalDetail> xLst = new List<LTFSIFinalDetail>();
                // DeleteDetails drops its own errors, so the method goes on to insert even if the
                // old readings were not removed.
                DeleteDetails(DBConn, xID);

                for (int i = rUsed.TopRowIndex + 1; i <= rUsed.BottomRowIndex; i++)
                {

                    LTFSIFinalDetail rSetup = new LTFSIFinalDetail();
                      // Column 0 of this grid is not read; every reading is tied to the xID
                      // argument.
                      rSetup.xFSIFinalID = xID;
                      rSetup.xDescription = rWS[i, 1].Value.ToString();
                      rSetup.xS1 = rWS[i, 2].Value.ToString();
                      rSetup.xS2 = rWS[i, 3].Value.ToString();

                       xLst.Add(rSetup);

                }

                if (!UpLoadDetails(DBConn, xLst)) { MessageBox.Show("The readings could not be saved."); return false; }

                #endregion Misdescription
               
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); return false; }
            return true;

        }
        /// <summary>
        /// Removes only the main row; its readings need DeleteDetails, which xDelete calls next.
        /// Errors are dropped, so the caller cannot tell a failed delete from a successful one.
        /// </summary>
        public static void Delete(SqlConnection DBConn, string xID)
        {
            try
            {
                string sSQL = "DELETE FROM dbo.PTM_LabFSIFinal WHERE xID = @xID;";
                SqlCommand rCMD = new SqlCommand(sSQL, DBConn);
                xParam(rCMD, "@xID", xID);
                rCMD.ExecuteNonQuery();
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Deletes every reading of one record. Matching zero rows is not an error.
        /// </summary>
        public static void DeleteDetails(SqlConnection DBConn, string xID)
        {
            try
            {
                string sSQL = "DELETE FROM dbo.PTM_LabFSIFinalDetail WHERE xFSIFinalID = @xID;";
                SqlCommand rCMD = new SqlCommand(sSQL, DBConn);
                xParam(rCMD, "@xID", xID);
                rCMD.ExecuteNonQuery();
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Writes back the grid row whose hidden ID equals xID: testing date, location, source,
        /// sample number, material type and sampling date. A row with a blank cell is skipped, and
        /// the loop moves on to the next row.
        /// </summary>
        public static void xUpDate(IWorkbook xWB, SqlConnection DBConn, string xID)
        {
            try
            {
                Worksheet rWS = xWB.Worksheets.ActiveWorksheet;
                CellRange rUsed = rWS.GetUsedRange();
                 // Every row is checked, so if the grid shows the same ID twice, each matching row
                 // sends its own UPDATE and the values from the lower row remain.
                 for (int i = rUsed.TopRowIndex + 1; i <= rUsed.BottomRowIndex; i++)
                 {
                LTFSIFinal rSetup = new LTFSIFinal();
                if (rWS[i, 1].Value == null || rWS[i, 1].Value == "") { continue; }
                if (rWS[i, 2].Value == null || rWS[i, 2].Value == "") { continue; }
                if (rWS[i, 3].Value == null || rWS[i, 3].Value == "") { continue; }
                if (rWS[i, 4].Value == null || rWS[i, 4].Value == "") { continue; }
                if (rWS[i, 5].Value == null || rWS[i, 5].Value == "") { continue; }
                if (rWS[i, 6].Value == null || rWS[i, 6].Value == "") { continue; }
                // An ID that has no row in the table makes the UPDATE affect nothing, and no
                // message is shown.
                if (rWS[i, 0].Value.ToString() == xID)
                {

                    // The testing date is written as yyyyMMdd text, the form xSave stores.
                    rSetup.xTestingDate = rWS[i, 1].Value.IsDateTime ? rWS[i, 1].Value.DateTimeValue.ToString("yyyyMMdd") : rWS[i, 1].Value.ToString();
                    rSetup.xSampleNo = rWS[i, 2].Value.ToString();
                    rSetup.xMaterialSource = rWS[i, 3].Value.ToString();

                    rSetup.xLocation = rWS[i, 4].Value.ToString();
                    rSetup.xMaterialType = rWS[i, 5].Value.ToString();
                    rSetup.xSamplingDate = rWS[i, 6].Value.ToString();
                //Buat update
                string xSQLs =
                "UPDATE dbo.PTM_LabFSIFinal " +
                " SET xLocation = @xLocation" +
                ",xTestingDate = @xTestingDate" +
                ",xMaterialSource = @xMaterialSource" +
               ",xSampleNo = @xSampleNo" +
                ",xMaterialType = @xMaterialType" +
                ",xSamplingDate = @xSamplingDate" +
                " WHERE xID=@xID ;";

                        SqlCommand rCMD = new SqlCommand(xSQLs, DBConn);
                        xParam(rCMD, "@xLocation", rSetup.xLocation);
                        xParam(rCMD, "@xTestingDate", rSetup.xTestingDate);
                        xParam(rCMD, "@xMaterialSource", rSetup.xMaterialSource);
                        xParam(rCMD, "@xSampleNo", rSetup.xSampleNo);
                        xParam(rCMD, "@xMaterialType", rSetup.xMaterialType);
                        xParam(rCMD, "@xSamplingDate", rSetup.xSamplingDate);
                        // xID appears only in the WHERE clause, so the key itself never changes.
                        xParam(rCMD, "@xID", xID);
                        rCMD.ExecuteNonQuery();

                    }

                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// The record is deleted before its readings and removed from mLstDay. The grid is then
        /// redrawn from mLstDay, which this method does not reload.
        /// </summary>
        public static void xDelete(SqlConnection DBConn, IWorkbook xWB, string xID)
        {
            try
            {
                Worksheet rWS = xWB.Worksheets.ActiveWorksheet;
                // Both deletes drop their own errors, so the record leaves mLstDay and the grid
                // even if the database still holds it.
                Delete(DBConn, xID);
                DeleteDetails(DBConn, xID);
                // RemoveAll uses exact string equality, so the ID text must match what was loaded
                // into mLstDay.
                mLstDay.RemoveAll(p => p.xID == xID);
                xPopWS(xWB);
            }
            catch (Exception ex) { }

        }
        public static void xPopWS(IWorkbook xWB)
        {
            try
            {
                // Paired with EndUpdate in the finally block, so the workbook leaves update mode
                // after a normal return, after the early return in the catch and after any other
                // error.
                xWB.BeginUpdate();
                // Data Format for test result

                Worksheet rWS = xWB.Worksheets[0];
                // Clearing the used range removes the old rows, so a shorter list leaves no stale
                // records below the new ones.
                rWS.Clear(rWS.GetUsedRange());

                int irow = 0;
                Row rRow = rWS.Rows[0];

                rRow.Font.Bold = true;
                // FreezeRows(0) keeps the header row in view while the records scroll.
                rWS.FreezeRows(0);

                // This column order is what xSave, xUpDate and xPrint read by index: 0 ID, 1
                // testing date, 2 sample no, 3 source, 4 location, 5 material type, 6 sampling
                // date.
                rRow[0].Value = "ID";

                rRow[1].Value = "Date of Testing";

                rRow[2].Value = "Sample No";

                rRow[3].Value = "Source of Material";

                rRow[4].Value = "Location";

                rRow[5].Value = "Type of Material";

                rRow[6].Value = "Date of Sampling";

                rWS.Rows[irow].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
                // The ID column is hidden but still holds the key that xSave checks for length and
                // that xUpDate, xPrint and xDelete match against.
                rWS.Columns[0].Visible = false;
                rWS.Columns[1].Width = 350;
                rWS.Columns[2].Width = 300;
                rWS.Columns[3].Width = 400;
                rWS.Columns[4].Width = 300;
                rWS.Columns[5].Width = 400;
                rWS.Columns[6].Width = 500;

                // Record i lands on sheet row i + 1, so 3 records fill rows 1 to 3 and row 0 stays
                // the header.
                for (int i = 0; i < mLstDay.Count; i++)
                {
                    irow++;
                    rRow = rWS.Rows[irow];
                    rRow[0].Value = mLstDay[i].xID;

                    // The testing date is written as its stored text (yyyyMMdd for rows saved by
                    // xSave), not as a date value.
                    rRow[1].Value = mLstDay[i].xTestingDate;

                    rRow[2].Value = mLstDay[i].xSampleNo;

                    rRow[3].Value = mLstDay[i].xMaterialSource;

                    rRow[4].Value = mLstDay[i].xLocation;

                    rRow[5].Value = mLstDay[i].xMaterialType;

                    rRow[6].Value = mLstDay[i].xSamplingDate;

                    rWS.Rows[irow].Fill.BackgroundColor = Color.LightCyan;
                    rWS.Rows[irow].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);

                }
                irow++;
                CellRange cell1 = rWS.Columns[1];
                // The date editors cover the whole of columns 1 and 6. A cell edited through them
                // holds a date value, which the cast in xSave requires.
                rWS.CustomCellInplaceEditors.Add(cell1, CustomCellInplaceEditorType.DateEdit);

                CellRange cell6 = rWS.Columns[6];
                rWS.CustomCellInplaceEditors.Add(cell6, CustomCellInplaceEditorType.DateEdit);

                return;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); return; }
            finally
            {
                xWB.EndUpdate();
            }
        }

        public static void xPopWSDetails(IWorkbook xWB, string xID)
        {
            try
            {
                // Follows the same pairing as xPopWS: EndUpdate in the finally block always ends
                // the update.
                xWB.BeginUpdate();
                // Data Format for test result

                Worksheet rWS = xWB.Worksheets[0];
                rWS.Clear(rWS.GetUsedRange());

                int irow = 0;
                Row rRow = rWS.Rows[0];

                rRow[0].Value = "FSIFinalID";

                rRow[1].Value = "Description";

                rRow[2].Value = "S1";

                rRow[3].Value = "S2";

                rWS.Rows[0].Font.Bold = true;
                rWS.FreezeRows(0);

                // Labels for the five readings go into column 1 of rows 1 to 5. The stored
                // descriptions are never written back to the sheet.
                rRow[1, 1].Value = "Period of Submergence";

                rRow[2, 1].Value = "Weight of Sample Taken (gm)";

                rRow[3, 1].Value = "Volume of Soil in Distilled Water in cc (Vd)";

                rRow[4, 1].Value = "Volume of Soil in Kerosene in cc (Vk)";

                rRow[5, 1].Value = "Free Swell Index";


                rWS.Rows[irow].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
                rWS.Columns[0].Visible = false;
                rWS.Columns[1].Width = 1000;
                rWS.Columns[2].Width = 300;
                rWS.Columns[3].Width = 300;

                // mLstDetails must already hold this record's readings; otherwise the list is
                // empty and only the labels appear.
                List<LTFSIFinalDetail> rLst = xGetListDetailsByID(xID);

                // Reading k goes on row k + 1, beside the label on that row, in list order. A
                // sixth reading would land on row 6, which has no label.
                for (int i = 0; i < rLst.Count; i++)
                {
                    irow++;
                    rRow = rWS.Rows[irow];


                    rRow[2].Value = rLst[i].xS1;

                    rRow[3].Value = rLst[i].xS2;

                }

                return;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); return; }
            finally
            {
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Returns a new list, so callers can add or remove items without changing mLstDay.
        /// </summary>
        public static List<LTFSIFinal> xGetList()
        {
            try

            {
                return mLstDay.ToList();
            }

            catch (Exception ex) { return new List<LTFSIFinal>(); }
        }
        /// <summary>
        /// Returns a new list, so changes to its membership leave mLstDetails as it is.
        /// </summary>
        public static List<LTFSIFinalDetail> xGetListDetails()
        {
            try

            {
                return mLstDetails.ToList();
            }

            catch (Exception ex) { return new List<LTFSIFinalDetail>(); }
        }

        /// <summary>
        /// Matches xFSIFinalID exactly. An unknown ID gives an empty list, not null.
        /// </summary>
        public static List<LTFSIFinalDetail> xGetListDetailsByID(string xID)
        {
            return mLstDetails.FindAll(p => p.xFSIFinalID == xID).ToList();
        }
        /// <summary>
        /// Builds and prints a report for the grid row whose hidden ID equals xID. Record fields
        /// come from the grid as it stands, so unsaved edits appear on the page, and readings come
        /// from mLstDetails. Errors are dropped silently, so a failed client lookup or an empty
        /// cell means nothing is printed.
        /// </summary>
        public static void xPrint(SqlConnection DBConn,IWorkbook xWB, string xID)
        {
             try
            {
                Worksheet rWS = xWB.Worksheets.ActiveWorksheet;
                CellRange rUsed = rWS.GetUsedRange();
                // The client details are loaded once, before the loop. They supply the client,
                // authority engineer and EPC contractor texts printed in the header.
                LTClientDetail mClient = LTClientDetails.DownLoad(DBConn);

                for (int i = rUsed.TopRowIndex + 1; i <= rUsed.BottomRowIndex; i++)
                {
                    LTFSIFinal rSetup = new LTFSIFinal();
                    if (rWS[i, 0].Value.ToString() == xID)
                    {

                        // The testing date is printed as the cell's text: yyyyMMdd as loaded from
                        // the table, or the cell's date text after an edit.
                        rSetup.xTestingDate = rWS[i, 1].Value.ToString();
                        rSetup.xSampleNo = rWS[i, 2].Value.ToString();
                        rSetup.xMaterialSource = rWS[i, 3].Value.ToString();

                        rSetup.xLocation = rWS[i, 4].Value.ToString();
                        rSetup.xMaterialType = rWS[i, 5].Value.ToString();
                        rSetup.xSamplingDate = rWS[i, 6].Value.ToString();

                        // These values give a frame with left 100, top 100, right 800 and bottom
                        // 1000. Every later y position counts down from the top through xyLine.
                        int xTopTitle = 100;
                        int xLeftTitle = 100 ;
                        int xRightTitle = xLeftTitle + 700;
                        int xBotTitle = xTopTitle + 900;

                        int xX = xLeftTitle;
                        int xY = xTopTitle;
                        int xyLine = xTopTitle;

                        CQPrint rPrint = new CQPrint();

                        // Bbox of Title
                        rPrint.xAddLine(new CQLine(xLeftTitle, xTopTitle, xRightTitle, xTopTitle));
                        rPrint.xAddLine(new CQLine(xRightTitle, xTopTitle, xRightTitle, xBotTitle));
                        rPrint.xAddLine(new CQLine(xRightTitle, xBotTitle, xLeftTitle, xBotTitle));
                        rPrint.xAddLine(new CQLine(xLeftTitle, xBotTitle, xLeftTitle, xTopTitle));

                        xyLine = xY;
                        rPrint.xAddBody(new CQBody(xX, xY + 15, "Project name", 12));

                        // xX moves to 250 here and stays the x position of the vertical divider
                        // and of the value column for the client rows.
                        rPrint.xAddBody(new CQBody(xX = xX + 150, xY + 15, GVar.PTM.Prj.Name, 10));

                        // xyLine steps to 145 and then 160, where the client row is written. The
                        // authority engineer and contractor rows follow at 180 and 200, and the
                        // last divider lands at 220.
                        rPrint.xAddLine(new CQLine(xLeftTitle, xyLine = xyLine + 45, xRightTitle, xyLine));
                        rPrint.xAddLine(new CQLine(xLeftTitle, xyLine = xyLine + 15, xRightTitle, xyLine));
                        rPrint.xAddLine(new CQLine(xX, xY, xX, xyLine));
                        
                        rPrint.xAddBody(new CQBody(xLeftTitle, xyLine, "Client", 12));;
                        rPrint.xAddBody(new CQBody(xX, xyLine, mClient.xClient));
                        rPrint.xAddLine(new CQLine(xLeftTitle, xyLine = xyLine + 20, xRightTitle, xyLine));
                        rPrint.xAddLine(new CQLine(xX, xY, xX, xyLine));
                        rPrint.xAddBody(new CQBody(xLeftTitle, xyLine, "Authority Engineer", 12));
                        rPrint.xAddBody(new CQBody(xX, xyLine, mClient.xAuthorityEngineer));
                        rPrint.xAddLine(new CQLine(xLeftTitle, xyLine = xyLine + 20, xRightTitle, xyLine));
                        rPrint.xAddLine(new CQLine(xX, xY, xX, xyLine));
                        rPrint.xAddBody(new CQBody(xLeftTitle, xyLine, "EPC - Contractor", 12));
                        rPrint.xAddBody(new CQBody(xX, xyLine, mClient.xEPCContractor));
                        rPrint.xAddLine(new CQLine(xLeftTitle, xyLine= xyLine + 20, xRightTitle, xyLine));
                        rPrint.xAddLine(new CQLine(xX, xY, xX, xyLine));
                        
                        // The title is at 225, with a divider at 255, the standard line at 260, a
                        // divider at 290 and a second rule at 295, where the first data row
                        // starts.
                        rPrint.xAddBody(new CQBody(xLeftTitle+ 200, xyLine=xyLine+5, "FREE SWELL INDEX OF SOIL", 14));
                        rPrint.xAddLine(new CQLine(xLeftTitle, xyLine = xyLine + 30, xRightTitle, xyLine));

                        rPrint.xAddBody(new CQBody(xLeftTitle +250, xyLine = xyLine + 5, "[As per IS 2720 (Part - 40)]", 12));
                        rPrint.xAddLine(new CQLine(xLeftTitle, xyLine = xyLine + 30, xRightTitle, xyLine));
                     
                        rPrint.xAddLine(new CQLine(xLeftTitle, xyLine = xyLine + 5, xRightTitle, xyLine));
                        rPrint.xAddBody(new CQBody(xLeftTitle, xyLine, "Location", 10));
                        rPrint.xAddBody(new CQBody(xX, xyLine , rSetup.xLocation, 10));

                        // As xX advances by 175, these verticals stand at x 250, 425 and 600 and
                        // run between y 340 (xY + 240) and the current xyLine of 295.
                        rPrint.xAddLine(new CQLine(xX, xY + 240, xX, xyLine));
                        rPrint.xAddBody(new CQBody(xX = xX + 175, xyLine, "Date of Sampling", 10));
                        rPrint.xAddLine(new CQLine(xX, xY + 240, xX, xyLine));
                        rPrint.xAddBody(new CQBody(xX = xX + 175, xyLine, rSetup.xSamplingDate, 10));
                       
                        rPrint.xAddLine(new CQLine(xX, xY + 240, xX, xyLine));
                        rPrint.xAddLine(new CQLine(xLeftTitle, xyLine = xyLine + 20, xRightTitle, xyLine));
                        rPrint.xAddBody(new CQBody(xLeftTitle, xyLine, "Source Of Material", 10));
                        // xX is reset to 250 on each row, so the label and value pairs align at x
                        // 250, 425 and 600 on the rows at y 315 and 335.
                        rPrint.xAddBody(new CQBody(xX = xLeftTitle + 150, xyLine, rSetup.xMaterialSource, 10));
                        rPrint.xAddBody(new CQBody(xX = xX + 175, xyLine, "Date of Testing", 10));
                        rPrint.xAddBody(new CQBody(xX + 175, xyLine, rSetup.xTestingDate, 10));
                    
                        rPrint.xAddLine(new CQLine(xLeftTitle, xyLine = xyLine + 20, xRightTitle, xyLine));
                        rPrint.xAddBody(new CQBody(xLeftTitle, xyLine, "Sample No.", 10));
                        rPrint.xAddBody(new CQBody(xX = xLeftTitle + 150, xyLine, rSetup.xSampleNo, 10));
                        rPrint.xAddBody(new CQBody(xX = xX + 175, xyLine, "Type Of Material", 10));
                        rPrint.xAddBody(new CQBody(xX + 175, xyLine, rSetup.xMaterialType, 10));

                        rPrint.xAddLine(new CQLine(xLeftTitle, xyLine = xyLine + 20, xRightTitle, xyLine));
                       rPrint.xAddLine(new CQLine(xLeftTitle, xyLine = xyLine + 5, xRightTitle, xyLine));

                        rPrint.xAddBody(new CQBody(xLeftTitle, xyLine, "Description", 10));
                        // Column headings sit at y 360: Description at 100, S1 at 450 and S2 at
                        // 625. The first reading row is at 380 and each further row is 20 lower,
                        // so 3 readings leave xyLine at 440.
                        rPrint.xAddBody(new CQBody(xX = xLeftTitle + 350, xyLine , "S1", 10));
                        rPrint.xAddBody(new CQBody(xX = xX + 175, xyLine, "S2", 10));

                        rPrint.xAddLine(new CQLine(xLeftTitle, xyLine = xyLine + 20, xRightTitle, xyLine));

                        List<LTFSIFinalDetail> rLst = xGetListDetailsByID(xID);
                        for (int s = 0; s < rLst.Count; s++)
                        {
                            if (rLst[s].xDescription.ToString() != null && rLst[s].xS1.ToString() != null && rLst[s].xS2.ToString() != null)
                            {
                                rPrint.xAddBody(new CQBody(xLeftTitle, xyLine, rLst[s].xDescription.ToString(), 10));
                                rPrint.xAddBody(new CQBody(xX = xLeftTitle + 350, xyLine, rLst[s].xS1.ToString(), 10));
                                rPrint.xAddBody(new CQBody(xX = xX + 175, xyLine, rLst[s].xS2.ToString(), 10));
                                rPrint.xAddLine(new CQLine(xLeftTitle, xyLine = xyLine + 20, xRightTitle, xyLine));
                            }
                        }
                              
                        // The two column dividers run from y 345 down to 850 at x 450 and 625,
                        // whatever the number of readings.
                        rPrint.xAddLine(new CQLine(xLeftTitle + 350, xY = xY + 245, xX = xLeftTitle + 350, xBotTitle - 150));
                        // xyLine jumps to 850 here, so the remark lines and signature captions sit
                        // at fixed positions: 850, 870, 890, 930 and 970.
                        rPrint.xAddLine(new CQLine(xX = xX + 175, xY, xX, xyLine = xBotTitle - 150));

                        rPrint.xAddBody(new CQBody(xLeftTitle, xyLine, "Remark", 10));
                        rPrint.xAddLine(new CQLine(xLeftTitle + 50, xyLine + 20, xRightTitle- 10, xyLine+20));
                        rPrint.xAddLine(new CQLine(xLeftTitle, xyLine+40, xRightTitle - 10, xyLine+40));

                        rPrint.xAddBody(new CQBody(xLeftTitle, xyLine +80, "Tested by", 10));
                        rPrint.xAddBody(new CQBody(xLeftTitle + 600, xyLine + 80, "Witnessed by", 10));
                        rPrint.xAddBody(new CQBody(xLeftTitle, xyLine + 120, "EPC's Representative", 10));
                        rPrint.xAddBody(new CQBody(xLeftTitle + 575, xyLine + 120, "Authority Engineer", 10));

                        rPrint.xAddLine(new CQLine(xLeftTitle, xyLine, xRightTitle, xyLine ));

                        // Printing happens inside the loop, so every grid row that carries this ID
                        // produces its own page.
                        rPrint.xPrint();
                    }
                }
            }
            catch (Exception ex) { }

        }

        /// <summary>
        /// Registers xValue under xName and returns the name so callers can splice it into SQL
        /// text. A null value becomes an empty string, so a missing field is stored as '' rather
        /// than NULL. AddWithValue sends each string as nvarchar.
        /// </summary>
        private static string xParam(SqlCommand rCMD, string xName, string xValue)
        {
            rCMD.Parameters.AddWithValue(xName, xValue ?? "");
            return xName;
        }

    }
}
