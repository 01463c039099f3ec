/*
 * Keeps two static in-memory lists, one of concrete delivery headers and one of pour detail rows,
 * and moves them between two SQL Server tables, DevExpress spreadsheet grids and a printed card.
 * The DownLoad methods fill the lists from the tables. xPopWS and xPopWSDetails draw the lists
 * into the grid. xSave, xSaveDetails and xUpDate read the grid back and write SQL built as text,
 * with quotes doubled by xEsc. Detail rows belong to a header through xConcreteID, which equals
 * the header's xID. Most methods catch every exception and either drop it or show a message box,
 * so callers mostly get no error signal.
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
namespace DaldaDex
{
    public class LTConcreteDeliverys
    {
        /// <summary>
        /// Holds the header rows that every DownLoad method, AddRange, xDelete and xPopWS share;
        /// being static, there is one copy for the whole process. DownLoadAll fills it with every
        /// row, not one day's.
        /// </summary>
        private static List<LTConcreteDelivery> mLstDay = new List<LTConcreteDelivery>();
        /// <summary>
        /// Holds the detail rows that xPopWSDetails and xPrint filter by xConcreteID, so one of the
        /// detail DownLoad methods or AddRange must run before them.
        /// </summary>
        private static List<LTConcreteDeliveryDetail> mLstDetails = new List<LTConcreteDeliveryDetail>();

        /// <summary>
        /// Doubles each single quote so a value can sit inside a '...' SQL literal: O'Neil becomes
        /// O''Neil. A null stays null, and string concatenation then turns it into '' in the SQL
        /// text.
        /// </summary>
        private static string xEsc(string xValue)
        {
            return xValue?.Replace("'", "''");
        }

        #region UpLoad
        /// <summary>
        /// Inserts xLst in multi-row INSERT statements of up to 100 rows each and returns true, or
        /// false on the first exception. Batches already sent stay in the table when a later one
        /// fails.
        /// </summary>
        public static bool UpLoadLst(SqlConnection DBConn, List<LTConcreteDelivery> xLst)
        {
            try
            {
                int i = 0;
                int j = 0;
                do
                {
                    bool x = false;
                    System.Text.StringBuilder stbList = new();
                    // Pass j covers indexes j*100 to j*100+99. With 250 rows, passes 0, 1 and 2
                    // send 100, 100 and 50 rows, and i ends at 299.
                    for (int x1 = 0; x1 < 100; x1++)
                    {
                        i = (j * 100) + x1;
                        if (i < xLst.Count)
                        {
                            // The values follow the column order in the INSERT below. A null field
                            // is written as an empty string, not NULL.
                            stbList.Append(",('" + xEsc(xLst[i].xID) + "','" + xEsc(xLst[i].xLocation) + "','" + xEsc(xLst[i].xTypeofStructure) + "','" + xEsc(xLst[i].xPartofStructure) + "','" + xEsc(xLst[i].xGradeofConcrete) + "','" + xEsc(xLst[i].xRFINo) + "','" + xEsc(xLst[i].xDeliveryDate) + "','" + xEsc(xLst[i].xRequiredQuantity) + "','" + xEsc(xLst[i].xMethodofPour) + "')");
                            x = true;
                        }

                    }
                    j++;
                    // Without this guard, an empty batch would produce "VALUES" with nothing after
                    // it. That happens when the list is empty, and on the extra pass when the
                    // count is an exact multiple of 100.
                    if (x == true)
                    {
                        // Substring(1) drops the leading comma that each appended tuple carries.
                        string stbSQL = "INSERT INTO dbo.PTM_LabConcreteDelivery (xID,xLocation,xTypeofStructure,xPartofStructure,xGradeofConcrete,xRFINo,xDeliveryDate,xRequiredQuantity,xMethodofPour) VALUES" + stbList.ToString().Substring(1);
                        CQSQL.ExeNonQuery(DBConn, stbSQL, false);
                    }
                } while (i < xLst.Count);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Replaces the whole delivery table with mLstDay, one INSERT per row. The DELETE runs
        /// first and is not undone if a later insert fails, because the catch swallows the error.
        /// xID is written back with each row, so detail rows keep their link to the header.
        /// </summary>
        public static void UpLoadAll(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_LabConcreteDelivery", false);
                foreach (LTConcreteDelivery x in mLstDay)
                {
                    // Same column order as UpLoadLst, but one row per statement.
                    string xValues = "'" + xEsc(x.xID) + "','" + xEsc(x.xLocation) + "','" + xEsc(x.xTypeofStructure) + "','" + xEsc(x.xPartofStructure) + "','" + xEsc(x.xGradeofConcrete) + "','" + xEsc(x.xRFINo) + "','" + xEsc(x.xDeliveryDate) + "','" + xEsc(x.xRequiredQuantity) + "','" + xEsc(x.xMethodofPour) + "'";
                    string xSql = "INSERT INTO dbo.PTM_LabConcreteDelivery (xID,xLocation,xTypeofStructure,xPartofStructure,xGradeofConcrete,xRFINo,xDeliveryDate,xRequiredQuantity,xMethodofPour) VALUES (" + xValues + ")";
                    CQSQL.ExeNonQuery(DBConn, xSql, false);
                }
            }
            catch { }
        }

        /// <summary>
        /// Batches detail rows exactly as UpLoadLst batches headers, 100 per INSERT, and returns
        /// false on the first failed batch.
        /// </summary>
        public static bool UpLoadDetails(SqlConnection DBConn, List<LTConcreteDeliveryDetail> xLst)
        {
            try
            {
                int i = 0;
                int j = 0;
                do
                {
                    bool x = false;
                    System.Text.StringBuilder stbList = new();
                    for (int x1 = 0; x1 < 100; x1++)
                    {
                        i = (j * 100) + x1;
                        if (i < xLst.Count)
                        {
                            // xSrNo goes in as a bare number and every other numeric field as
                            // quoted text. Each number comes from ToString() in the current
                            // culture.
                            stbList.Append(",('" + xEsc(xLst[i].xConcreteID) + "'," + xLst[i].xSrNo.ToString() + ",'" + xLst[i].xTMNo.ToString() + "','" + xLst[i].xdispachTime.ToString() + "','" + xLst[i].xReceivingTime.ToString() + "','" + xLst[i].xSlumpValueBatchingPlant.ToString() + "','" + xLst[i].xSlumpValueSite.ToString() + "','" + xLst[i].xPouringTimeStart.ToString() + "','" + xLst[i].xPouringTimeFinish.ToString() + "','" + xLst[i].xQuantity.ToString() + "','" + xLst[i].xCumulativeQuantity.ToString() + "','" + xLst[i].xNoofCubeCasted.ToString() + "','" + xEsc(xLst[i].xRemarks) + "')");
                            x = true;
                        }
                    }
                    j++;
                    if (x == true)
                    {
                        string stbSQL = "INSERT INTO dbo.PTM_LabConcreteDeliveryDetail (xConcreteID,xSrNo,xTMNo,xdispachTime,xReceivingTime,xSlumpValueBatchingPlant,xSlumpValueSite,xPouringTimeStart,xPouringTimeFinish,xQuantity,xCumulativeQuantity,xNoofCubeCasted,xRemarks) VALUES" + stbList.ToString().Substring(1);
                        CQSQL.ExeNonQuery(DBConn, stbSQL, false);
                    }
                } while (i < xLst.Count);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Replaces the whole detail table with mLstDetails. The DELETE runs first and is not
        /// undone if a later insert fails, because the catch swallows the error.
        /// </summary>
        public static void UpLoadDetailsAll(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_LabConcreteDeliveryDetail", false);
                foreach (LTConcreteDeliveryDetail x in mLstDetails)
                {
                    // Unlike UpLoadDetails, xSrNo is quoted here like the other values.
                    string xValues = "'" + xEsc(x.xConcreteID) + "','" + x.xSrNo.ToString() + "','" + x.xTMNo.ToString() + "','" + x.xdispachTime.ToString() + "','" + x.xReceivingTime.ToString() + "','" + x.xSlumpValueBatchingPlant.ToString() + "','" + x.xSlumpValueSite.ToString() + "','" + x.xPouringTimeStart.ToString() + "','" + x.xPouringTimeFinish.ToString() + "','" + x.xQuantity.ToString() + "','" + x.xCumulativeQuantity.ToString() + "','" + x.xNoofCubeCasted.ToString() + "','" + xEsc(x.xRemarks) + "'";
                    string xSql = "INSERT INTO dbo.PTM_LabConcreteDeliveryDetail (xConcreteID,xSrNo,xTMNo,xdispachTime,xReceivingTime,xSlumpValueBatchingPlant,xSlumpValueSite,xPouringTimeStart,xPouringTimeFinish,xQuantity,xCumulativeQuantity,xNoofCubeCasted,xRemarks) VALUES (" + xValues + ")";
                    CQSQL.ExeNonQuery(DBConn, xSql, false);
                }
            }
            catch { }
        }

        #endregion

        #region DownLoad
        /// <summary>
        /// Loads the headers whose xDeliveryDate text equals xDate. Because xSave stores dates as
        /// yyyyMMdd text, xDate must use that form to match rows saved there. DBConn must already
        /// be open for ExecuteReader.
        /// </summary>
        public static void DownLoadByDay(SqlConnection DBConn, string xDate)
        {
            try
            {
                // The list is cleared before the query, so after a failure it is empty or holds
                // only the rows read before the error.
                mLstDay.Clear();
                SqlCommand Cmd = new("SELECT * FROM dbo.PTM_LabConcreteDelivery WHERE xDeliveryDate = @xDate", DBConn);
                Cmd.CommandType = CommandType.Text;
                // A null date is sent as an empty string, so the query still runs and matches only
                // rows with an empty date.
                Cmd.Parameters.AddWithValue("@xDate", xDate ?? "");
                using (SqlDataReader rs = Cmd.ExecuteReader())
                {
                    while (rs.Read())
                    {
                        LTConcreteDelivery row = new LTConcreteDelivery();
                        row.xID = rs["xID"].ToString();
                        row.xLocation = rs["xLocation"].ToString(); ;
                        row.xTypeofStructure = rs["xTypeofStructure"].ToString();
                        row.xPartofStructure = rs["xPartofStructure"].ToString();
                        row.xGradeofConcrete = rs["xGradeofConcrete"].ToString();
                        row.xRFINo = rs["xRFINo"].ToString();
                        row.xDeliveryDate = rs["xDeliveryDate"].ToString();
                        row.xRequiredQuantity = rs["xRequiredQuantity"].ToString();
                        row.xMethodofPour = rs["xMethodofPour"].ToString();
                        mLstDay.Add(row);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Loads every header row. Unlike the other loaders, it trims each value, so padded values
        /// in the table come back without trailing spaces.
        /// </summary>
        public static void DownLoadAll(SqlConnection DBConn)
        {
            try
            {
                mLstDay.Clear();
                SqlCommand Cmd = new("SELECT * FROM dbo.PTM_LabConcreteDelivery", DBConn);
                Cmd.CommandType = CommandType.Text;
                using (SqlDataReader rs = Cmd.ExecuteReader())
                {
                    while (rs.Read())
                    {
                        LTConcreteDelivery row = new LTConcreteDelivery();
                        row.xID = rs["xID"].ToString().Trim();
                        row.xLocation = rs["xLocation"].ToString().Trim(); ;
                        row.xTypeofStructure = rs["xTypeofStructure"].ToString().Trim();
                        row.xPartofStructure = rs["xPartofStructure"].ToString().Trim();
                        row.xGradeofConcrete = rs["xGradeofConcrete"].ToString().Trim();
                        row.xRFINo = rs["xRFINo"].ToString().Trim();
                        row.xDeliveryDate = rs["xDeliveryDate"].ToString().Trim();
                        row.xRequiredQuantity = rs["xRequiredQuantity"].ToString().Trim();
                        row.xMethodofPour = rs["xMethodofPour"].ToString().Trim();
                        mLstDay.Add(row);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Loads the header rows with this exact xID, untrimmed, replacing whatever mLstDay held.
        /// </summary>
        public static void DownLoadByID(SqlConnection DBConn, string xID)
        {
            try
            {
                mLstDay.Clear();
                SqlCommand Cmd = new("SELECT * FROM dbo.PTM_LabConcreteDelivery WHERE xID = @xID", DBConn);
                Cmd.CommandType = CommandType.Text;
                Cmd.Parameters.AddWithValue("@xID", xID ?? "");
                using (SqlDataReader rs = Cmd.ExecuteReader())
                {
                    while (rs.Read())
                    {
                        LTConcreteDelivery row = new LTConcreteDelivery();
                        row.xID = rs["xID"].ToString();
                        row.xLocation = rs["xLocation"].ToString(); ;
                        row.xTypeofStructure = rs["xTypeofStructure"].ToString();
                        row.xPartofStructure = rs["xPartofStructure"].ToString();
                        row.xGradeofConcrete = rs["xGradeofConcrete"].ToString();
                        row.xRFINo = rs["xRFINo"].ToString();
                        row.xDeliveryDate = rs["xDeliveryDate"].ToString();
                        row.xRequiredQuantity = rs["xRequiredQuantity"].ToString();
                        row.xMethodofPour = rs["xMethodofPour"].ToString();
                        mLstDay.Add(row);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Loads one header's detail rows into mLstDetails, replacing every detail row cached for
        /// other headers.
        /// </summary>
        public static void DownLoadDetails(SqlConnection DBConn, string xConcreteID)
        {
            try
            {
                mLstDetails.Clear();
                SqlCommand Cmd = new("SELECT * FROM dbo.PTM_LabConcreteDeliveryDetail WHERE xConcreteID = @xConcreteID", DBConn);
                Cmd.CommandType = CommandType.Text;
                Cmd.Parameters.AddWithValue("@xConcreteID", xConcreteID ?? "");
                using (SqlDataReader rs = Cmd.ExecuteReader())
                {
                    while (rs.Read())
                    {
                        LTConcreteDeliveryDetail row = new LTConcreteDeliveryDetail();
                        row.xConcreteID = rs["xConcreteID"].ToString();
                        row.xSrNo = Convert.ToDouble(rs["xSrNo"].ToString());
                        row.xTMNo = Convert.ToDouble(rs["xTMNo"].ToString());
                        row.xdispachTime = Convert.ToDouble(rs["xdispachTime"].ToString());
                        row.xReceivingTime = Convert.ToDouble(rs["xReceivingTime"].ToString());
                        row.xSlumpValueBatchingPlant = Convert.ToDouble(rs["xSlumpValueBatchingPlant"].ToString());
                        row.xSlumpValueSite = Convert.ToDouble(rs["xSlumpValueSite"].ToString()); 
                        row.xPouringTimeStart = Convert.ToDouble(rs["xPouringTimeStart"].ToString());
                        row.xPouringTimeFinish = Convert.ToDouble(rs["xPouringTimeFinish"].ToString());
                        row.xQuantity = Convert.ToDouble(rs["xQuantity"].ToString());
                        row.xCumulativeQuantity = Convert.ToDouble(rs["xCumulativeQuantity"].ToString()); 
                        row.xNoofCubeCasted = Convert.ToDouble(rs["xNoofCubeCasted"].ToString());
                        row.xRemarks = rs["xRemarks"].ToString(); ;
                        mLstDetails.Add(row);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Loads every detail row. Only xConcreteID and xRemarks are trimmed, which matters because
        /// xGetListDetailsByID compares xConcreteID exactly.
        /// </summary>
        public static void DownLoadDetailsAll(SqlConnection DBConn)
        {
            try
            {
                mLstDetails.Clear();
                SqlCommand Cmd = new("SELECT * FROM dbo.PTM_LabConcreteDeliveryDetail", DBConn);
                Cmd.CommandType = CommandType.Text;
                using (SqlDataReader rs = Cmd.ExecuteReader())
                {
                    while (rs.Read())
                    {
                        LTConcreteDeliveryDetail row = new LTConcreteDeliveryDetail();
                        row.xConcreteID = rs["xConcreteID"].ToString().Trim(); 
                        row.xSrNo = Convert.ToDouble(rs["xSrNo"].ToString());
                        row.xTMNo = Convert.ToDouble(rs["xTMNo"].ToString()); 
                        row.xdispachTime = Convert.ToDouble(rs["xdispachTime"].ToString()); 
                        row.xReceivingTime = Convert.ToDouble(rs["xReceivingTime"].ToString());
                        row.xSlumpValueBatchingPlant = Convert.ToDouble(rs["xSlumpValueBatchingPlant"].ToString());
                        row.xSlumpValueSite = Convert.ToDouble(rs["xSlumpValueSite"].ToString());
                        row.xPouringTimeStart = Convert.ToDouble(rs["xPouringTimeStart"].ToString());
                        row.xPouringTimeFinish = Convert.ToDouble(rs["xPouringTimeFinish"].ToString());
                        row.xQuantity = Convert.ToDouble(rs["xQuantity"].ToString());
                        row.xCumulativeQuantity = Convert.ToDouble(rs["xCumulativeQuantity"].ToString());
                        row.xNoofCubeCasted = Convert.ToDouble(rs["xNoofCubeCasted"].ToString());
                        row.xRemarks = rs["xRemarks"].ToString().Trim(); ;
                        mLstDetails.Add(row);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Appends headers to the cache without touching the database. With xClear true, it
        /// replaces the cache instead.
        /// </summary>
        public static void AddRange(List<LTConcreteDelivery> xLst, bool xClear)
        {
            if (xClear == true) { mLstDay.Clear(); }
            mLstDay.AddRange(xLst);
        }

        /// <summary>
        /// Appends detail rows to the cache, replacing it when xClear is true. Nothing is written
        /// to the database.
        /// </summary>
        public static void AddRange(List<LTConcreteDeliveryDetail> xLst, bool xClear)
        {
            if (xClear == true) { mLstDetails.Clear(); }
            mLstDetails.AddRange(xLst);
        }
        #endregion

        #region Save
        /// <summary>
        /// Inserts the grid's new header rows and leaves rows that already have an ID alone. Edits
        /// to those rows go through xUpDate.
        /// </summary>
        public static void xSave(IWorkbook xWB, SqlConnection DBConn)
        {
            try
            {
                // Reads the active worksheet, while xPopWS writes sheet 0, so the two agree only
                // when sheet 0 is active.
                Worksheet xWS = xWB.Worksheets[xWB.Worksheets.ActiveWorksheet.Name];
                CellRange xCell = xWS.GetUsedRange();
                List<LTConcreteDelivery> xLstDay = new List<LTConcreteDelivery>();
                // Starts one row below the top of the used range so the header row written by
                // xPopWS is skipped.
                for (int i = xCell.TopRowIndex + 1; i <= xCell.BottomRowIndex; i++)
                {
                    // A length of 18 or more marks a row that was already saved. Anything shorter, including
                    // an empty cell, is treated as a new row.
                    if (xWS[i, 0].Value == null || xWS[i, 0].Value.ToString().Length < 18)
                    {
                        LTConcreteDelivery item = new();
                        // Sixteen date and time digits (yyMMddhhmmssffff) followed by the
                        // two-digit row index, e.g. row 3 adds "03", give an 18-character ID,
                        // which is the length the check above treats as already saved.
                        item.xID = (DateTime.Now.ToString("yyMMddhhmmssffff" + i.ToString("00")));
                        // A new row with any empty required column (1 to 8) is skipped; the other
                        // new rows are still saved.
                        if (xWS[i,1].Value == null || xWS[i, 1].Value == "") { continue; }
                        if (xWS[i, 2].Value == null || xWS[i, 2].Value == "") { continue; }
                        if (xWS[i, 3].Value == null || xWS[i, 3].Value == "") { continue; }
                        if (xWS[i, 4].Value == null || xWS[i, 4].Value == "") { continue; }
                        if (xWS[i, 5].Value == null || xWS[i, 5].Value == "") { continue; }
                        if (xWS[i, 6].Value == null || xWS[i, 6].Value == "") { continue; }
                        if (xWS[i, 7].Value == null || xWS[i, 7].Value == "") { continue; }
                        if (xWS[i, 8].Value == null || xWS[i, 8].Value == "") { continue; }
                        item.xRFINo = xWS[i, 1].Value.ToString();
                        // Column 2 must hold a real date value for this cast; any other value
                        // throws. Because the upload runs after the loop, one such row means no
                        // new rows are saved at all.
                        item.xDeliveryDate = ((DateTime)xWS[i, 2].Value.ToObject()).ToString("yyyyMMdd");
                        item.xLocation = xWS[i, 3].Value.ToString();
                        item.xTypeofStructure = xWS[i, 4].Value.ToString();
                        item.xPartofStructure = xWS[i, 5].Value.ToString();
                        item.xGradeofConcrete = xWS[i, 6].Value.ToString();
                        item.xRequiredQuantity = xWS[i, 7].Value.ToString();
                        item.xMethodofPour = xWS[i, 8].Value.ToString();
                        xLstDay.Add(item);
                    }
                }
                // Runs once, after every row has been read, so new rows go to the table together
                // in UpLoadLst's batches.
                UpLoadLst(DBConn,xLstDay);
            }
            catch { }
        }

        /// <summary>
        /// Replaces every detail row for xID with the grid contents. The existing rows are deleted
        /// only after every row has parsed, so a bad cell leaves xID's stored rows as they were. It
        /// always returns true, and errors are shown in a message box.
        /// </summary>
        public static bool xSaveDetails(IWorkbook  xWBDetail, string xID, SqlConnection DBConn)
        {
            try
            {
                Worksheet xWS = xWBDetail.Worksheets[xWBDetail.Worksheets.ActiveWorksheet.Name];
                CellRange xCell = xWS.GetUsedRange();
                List<LTConcreteDeliveryDetail> xLstDay = new List<LTConcreteDeliveryDetail>();
                // Every row below the header is parsed, blank ones included, and column 0 is not
                // read; the owner comes from xID.
                for (int i = xCell.TopRowIndex + 1; i <= xCell.BottomRowIndex; i++)
                {
                    LTConcreteDeliveryDetail item = new();
                    item.xConcreteID =xID; 
                    // Serial numbers must be whole numbers, since Convert.ToInt32 rejects text
                    // like "1.5". The other numeric columns accept decimals.
                    item.xSrNo = Convert.ToInt32(xWS[i, 1].Value.ToString()); 
                    item.xTMNo = Convert.ToDouble(xWS[i, 2].Value.ToString());
                    item.xdispachTime = Convert.ToDouble(xWS[i, 3].Value.ToString());
                    item.xReceivingTime = Convert.ToDouble(xWS[i, 4].Value.ToString());
                    item.xSlumpValueBatchingPlant = Convert.ToDouble(xWS[i, 5].Value.ToString());
                    item.xSlumpValueSite = Convert.ToDouble(xWS[i, 6].Value.ToString());
                    item.xPouringTimeStart = Convert.ToDouble(xWS[i, 7].Value.ToString());
                    item.xPouringTimeFinish = Convert.ToDouble(xWS[i, 8].Value.ToString());
                    item.xQuantity = Convert.ToDouble(xWS[i, 9].Value.ToString());
                    item.xCumulativeQuantity = Convert.ToDouble(xWS[i, 10].Value.ToString());
                    item.xNoofCubeCasted = Convert.ToDouble(xWS[i, 11].Value.ToString());
                    item.xRemarks = xWS[i, 12].Value.ToString();
                    xLstDay.Add(item);
                }
                // Runs after the loop, so a parse exception leaves the old rows in place.
                DeleteDetails(DBConn, xID);
                UpLoadDetails(DBConn, xLstDay);
            }
            catch  (Exception Ex) { MessageBox.Show(Ex.Message); }
            return true;
        }
        #endregion

        #region UpDate and Delete
        /// <summary>
        /// Deletes only the header row. Its detail rows stay until DeleteDetails runs for the same
        /// ID.
        /// </summary>
        public static void Delete(SqlConnection DBConn, string xID)
        {
            try
            {
                string xSql = "DELETE FROM dbo.PTM_LabConcreteDelivery WHERE xID ='" + xEsc(xID) + "'";
                CQSQL.ExeNonQuery(DBConn, xSql, false);
            }
            catch { }
        }
        /// <summary>
        /// Deletes every detail row whose xConcreteID equals xID.
        /// </summary>
        public static void DeleteDetails(SqlConnection DBConn, string xID)
        {
            try
            {
                string xSql = "DELETE FROM dbo.PTM_LabConcreteDeliveryDetail WHERE xConcreteID ='" + xEsc(xID) + "'";
                CQSQL.ExeNonQuery(DBConn, xSql, false);
            }
            catch { }
        }

        /// <summary>
        /// Writes the grid row whose hidden column 0 equals xID back to its table row. Other rows
        /// are only checked for empty cells.
        /// </summary>
        public static void xUpDate(IWorkbook xWB, SqlConnection DBConn, string xID)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets[xWB.Worksheets.ActiveWorksheet.Name];
                CellRange xCell = xWS.GetUsedRange();
                for (int i = xCell.TopRowIndex + 1; i <= xCell.BottomRowIndex; i++)
                {
                    LTConcreteDelivery item = new();
                    // The first row, matching or not, with an empty required cell ends the whole
                    // method, so any matching row below it is never written.
                    if (xWS[i, 1].Value == null || xWS[i, 1].Value == "") { return; }
                    if (xWS[i, 2].Value == null || xWS[i, 2].Value == "") { return; }
                    if (xWS[i, 3].Value == null || xWS[i, 3].Value == "") { return; }
                    if (xWS[i, 4].Value == null || xWS[i, 4].Value == "") { return; }
                    if (xWS[i, 5].Value == null || xWS[i, 5].Value == "") { return; }
                    if (xWS[i, 6].Value == null || xWS[i, 6].Value == "") { return; }
                    if (xWS[i, 7].Value == null || xWS[i, 7].Value == "") { return; }
                    if (xWS[i, 8].Value == null || xWS[i, 8].Value == "") { return; }
                    // Column 0 holds the ID that xPopWS wrote, and it must equal xID exactly.
                    if (xWS[i, 0].Value.ToString() == xID)
                    { 
                        item.xRFINo = xWS[i, 1].Value.ToString();
                        item.xDeliveryDate = xWS[i, 2].Value.ToString();
                        item.xLocation = xWS[i, 3].Value.ToString();
                        item.xTypeofStructure = xWS[i, 4].Value.ToString();
                        item.xPartofStructure = xWS[i, 5].Value.ToString();
                        item.xGradeofConcrete = xWS[i, 6].Value.ToString();
                        item.xRequiredQuantity = xWS[i, 7].Value.ToString();
                        item.xMethodofPour = xWS[i, 8].Value.ToString();
                        // The SET list leaves xDeliveryDate out, so the date read from column 2 is
                        // not written back.
                        string xSql = "UPDATE dbo.PTM_LabConcreteDelivery " +
                                      " SET xLocation = '" + xEsc(item.xLocation) + "',xTypeofStructure = '" + xEsc(item.xTypeofStructure) + "',xPartofStructure = '" + xEsc(item.xPartofStructure) + "',xGradeofConcrete = '" + xEsc(item.xGradeofConcrete) + "',xRFINo = '" + xEsc(item.xRFINo) + "',xRequiredQuantity = '" + xEsc(item.xRequiredQuantity) + "',xMethodofPour = '" + xEsc(item.xMethodofPour) + "' WHERE xID='" + xEsc(xID) + "' ;";
                        CQSQL.ExeNonQuery(DBConn, xSql, false);
                    }
                }
            }
            catch (Exception Ex) { MessageBox.Show(Ex.Message); }
        }

        /// <summary>
        /// Removes the header and its detail rows, removes the header from mLstDay, then redraws the
        /// grid from mLstDay.
        /// </summary>
        public static void xDelete(SqlConnection DBConn,  IWorkbook xWB, string xID)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets[xWB.Worksheets.ActiveWorksheet.Name];
                // Deletes the header first, then its details, then updates the cache. The redraw
                // therefore drops the row even if either delete failed silently.
                Delete(DBConn, xID);
                DeleteDetails(DBConn, xID);
                mLstDay.RemoveAll(p => p.xID == xID);
                xPopWS(xWB);
            }
            catch { }
        }
        #endregion
        #region Workbook
        /// <summary>
        /// Redraws sheet 0 from mLstDay: a bold, frozen header row, then one tinted, bordered row
        /// per cached header in list order.
        /// </summary>
        public static void xPopWS(IWorkbook xWB)
        {
            try
            {
                // Paired with EndUpdate in the finally block so the workbook leaves update mode
                // even when drawing throws.
                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets[0];
                // Clears the used range first so rows from a longer earlier list don't remain
                // below the new ones.
                xWS.Clear(xWS.GetUsedRange());
                int RowIndex = 0;
                Row xRow = xWS.Rows[0];
                xWS.Rows[0].Font.Bold = true;
                xWS.FreezeRows(0);
                xRow[0].Value = "ID";
                xRow[1].Value = "RFI No"; 
                xRow[2].Value = "Delivery Date";
                xRow[3].Value = "Location";
                xRow[4].Value = "Type of Structure";
                xRow[5].Value = "Part of Structure";
                xRow[6].Value = "Grade of Concrete";
                xRow[7].Value = "Required Quantity";
                xRow[8].Value = "Method of Pour";
                xWS.Rows[RowIndex].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
                // Column 0 holds the xID that xSave, xUpDate and xPrint match rows on, so it is
                // hidden but must stay filled.
                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Width = 300;
                xWS.Columns[2].Width = 400;
                xWS.Columns[3].Width = 300;
                xWS.Columns[4].Width = 400;
                xWS.Columns[5].Width = 400;
                xWS.Columns[6].Width = 400;
                xWS.Columns[7].Width = 400;
                xWS.Columns[8].Width = 400;
                for (int i = 0; i < mLstDay.Count; i++)
                {
                    RowIndex++;
                    xRow = xWS.Rows[RowIndex];
                    xRow[0].Value = mLstDay[i].xID;
                    xRow[1].Value = mLstDay[i].xRFINo;
                    // The date is written as the stored text, not as a date value.
                    xRow[2].Value = mLstDay[i].xDeliveryDate;
                    xRow[3].Value = mLstDay[i].xLocation; 
                    xRow[4].Value = mLstDay[i].xTypeofStructure; 
                    xRow[5].Value = mLstDay[i].xPartofStructure;
                    xRow[6].Value = mLstDay[i].xGradeofConcrete;
                    xRow[7].Value = mLstDay[i].xRequiredQuantity; 
                    xRow[8].Value = mLstDay[i].xMethodofPour;
                    xWS.Rows[RowIndex].Fill.BackgroundColor = Color.LightCyan;
                    xWS.Rows[RowIndex].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
                }

                RowIndex++;
                CellRange xCell = xWS.Columns[2];
                // Gives column 2 a date editor so dates typed into new rows are real date values,
                // which xSave's DateTime cast needs.
                xWS.CustomCellInplaceEditors.Add(xCell, CustomCellInplaceEditorType.DateEdit);
                return;
            }
            catch (Exception Ex) { MessageBox.Show(Ex.Message); return; }
            finally { xWB.EndUpdate(); }
        }

        /// <summary>
        /// Redraws sheet 0 with the cached detail rows for xID, under a bold, frozen header row.
        /// </summary>
        public static void xPopWSDetails(IWorkbook xWB,string xID)
        {
            try
            {
                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets[0];
                xWS.Clear(xWS.GetUsedRange());
                int RowIndex = 0;
                Row xRow = xWS.Rows[0];
                xRow[0].Value = "ConcreteID";
                xRow[1].Value = "Sr. No.";
                xRow[2].Value = "TM. No";
                xRow[3].Value = "Dispach Time";
                xRow[4].Value = "Receiving Time";
                xRow[5].Value = "Slump Value Batching Plant";
                xRow[6].Value = "Slump Value Site"; ;
                xRow[7].Value = "Pouring Time Start";
                xRow[8].Value = "Pouring Time Finish";
                xRow[9].Value = "Quantity";
                xRow[10].Value = "Cumulative Quantity";
                xRow[11].Value = "No of Cube Casted";
                xRow[12].Value = "Remark";
                xWS.Rows[0].Font.Bold = true;
                xWS.FreezeRows(0);
                xWS.Rows[RowIndex].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
                // Column 0 stays hidden and empty for detail rows; xSaveDetails takes the owner
                // from its xID argument instead.
                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Width = 300;
                xWS.Columns[2].Width = 300;
                xWS.Columns[3].Width = 400;
                xWS.Columns[4].Width = 400;
                xWS.Columns[5].Width = 600;
                xWS.Columns[6].Width = 400;
                xWS.Columns[7].Width = 400;
                xWS.Columns[8].Width = 400;
                xWS.Columns[9].Width = 300;
                xWS.Columns[10].Width = 400;
                xWS.Columns[11].Width = 400;
                xWS.Columns[12].Width = 300;
                // Reads only the cache, so detail rows must already be loaded for this xID or
                // nothing shows below the header.
                List<LTConcreteDeliveryDetail> xLstDetails = xGetListDetailsByID(xID);
                for (int i = 0; i < xLstDetails.Count; i++)
                {
                    RowIndex++;
                    xRow = xWS.Rows[RowIndex];
                    xRow[1].Value = xLstDetails[i].xSrNo;
                    xRow[2].Value = xLstDetails[i].xTMNo;
                    xRow[3].Value = xLstDetails[i].xdispachTime;
                    xRow[4].Value = xLstDetails[i].xReceivingTime;
                    xRow[5].Value = xLstDetails[i].xSlumpValueBatchingPlant;
                    xRow[6].Value = xLstDetails[i].xSlumpValueSite;
                    xRow[7].Value = xLstDetails[i].xPouringTimeStart;
                    xRow[8].Value = xLstDetails[i].xPouringTimeFinish;
                    xRow[9].Value = xLstDetails[i].xQuantity;
                    xRow[10].Value = xLstDetails[i].xCumulativeQuantity; 
                    xRow[11].Value = xLstDetails[i].xNoofCubeCasted;
                    xRow[12].Value = xLstDetails[i].xRemarks;
                }
                return;
            }
            catch (Exception Ex) { MessageBox.Show(Ex.Message); return; }
            finally { xWB.EndUpdate(); }
        }
        #endregion

        /// <summary>
        /// Returns a new list, so callers can add or remove entries without changing mLstDay's
        /// membership.
        /// </summary>
        public static List<LTConcreteDelivery> xGetList()
        {
            try  { return mLstDay.ToList(); }
            catch  { return new List<LTConcreteDelivery>(); }
        }

        /// <summary>
        /// Returns a new list of the cached detail rows, so changing its membership leaves
        /// mLstDetails as it was.
        /// </summary>
        public static List<LTConcreteDeliveryDetail> xGetListDetails()
        {
            try  { return mLstDetails.ToList(); }
            catch  { return new List<LTConcreteDeliveryDetail>(); }
        }

        /// <summary>
        /// Uses an exact match, so an ID with trailing spaces from an untrimmed load won't match a
        /// trimmed one.
        /// </summary>
        public static List<LTConcreteDeliveryDetail> xGetListDetailsByID(string xID)
        {
            return mLstDetails.FindAll(p => p.xConcreteID == xID).ToList();
        }

        /// <summary>
        /// Prints a delivery and pour card for each grid row whose hidden column 0 equals xID. It
        /// uses the header values as shown in the grid and the detail rows from the cache.
        /// </summary>
        public static void xPrint(SqlConnection DBConn, IWorkbook xWB, string xID)
        {
            try 
            {
                Worksheet xWS = xWB.Worksheets[xWB.Worksheets.ActiveWorksheet.Name];
                CellRange xCell = xWS.GetUsedRange();
                // The client record is loaded once, before the row loop, and shared by every card
                // this call prints.
                LTClientDetail xClient = LTClientDetails.DownLoad(DBConn);
                for (int i = xCell.TopRowIndex + 1; i <= xCell.BottomRowIndex; i++) 
                {
                    LTConcreteDelivery item = new();
                    // Each matching row starts its own CQPrint and is printed separately, so an ID
                    // found twice prints two cards.
                    if (xWS[i, 0].Value.ToString() == xID)
                    { 
                        item.xRFINo = xWS[i, 1].Value.ToString();
                        item.xDeliveryDate = xWS[i, 2].Value.ToString();
                        item.xLocation = xWS[i, 3].Value.ToString();
                        item.xTypeofStructure = xWS[i, 4].Value.ToString();
                        item.xPartofStructure = xWS[i, 5].Value.ToString();
                        item.xGradeofConcrete = xWS[i, 6].Value.ToString();
                        item.xRequiredQuantity = xWS[i, 7].Value.ToString();
                        item.xMethodofPour = xWS[i, 8].Value.ToString();

                        CQPrint xPrint = new();
                        // Page coordinates: X1 is the left edge and Y1 the top, while Y2 = 800
                        // serves as the right-hand x and Y3 = 1000 as the bottom y.
                        int X1 = 100;
                        int Y1 = 100;
                        int Y2 = 800;
                        int Y3 = 1000;
                        int BodyX = X1;
                        int BodyY = Y1;
                        int BodyLine = Y1;
                        // The four lines run corner to corner: (100,100) to (800,100) to
                        // (800,1000) to (100,1000) and back.
                        xPrint.xAddLine(new CQLine(X1, Y1, Y2, Y1, 1));
                        xPrint.xAddLine(new CQLine(Y2, Y1, Y2, Y3, 1));
                        xPrint.xAddLine(new CQLine(Y2, Y3, X1, Y3, 1));
                        xPrint.xAddLine(new CQLine(X1, Y3, X1, Y1, 1));

                        BodyLine = BodyY;
                        xPrint.xAddBody(new CQBody(BodyX, BodyY + 15, "Project name", 12));
                        xPrint.xAddBody(new CQBody(BodyX = (BodyX + 150), BodyY + 15, GVar.PTM.Prj.Name, 10)); 
                        // BodyY moves down as each block is drawn: 145 and 160 here, then 180, 200
                        // and 220 after the Client, Authority Engineer and EPC rows. BodyX stays
                        // at 250 as the label divider.
                        xPrint.xAddLine(new CQLine(X1, BodyY += 45, Y2, BodyY, 1)); 
                        xPrint.xAddLine(new CQLine(X1, BodyY += 15, Y2, BodyY, 1));
                        xPrint.xAddLine(new CQLine(BodyX, BodyLine, BodyX, BodyY, 1));
                        xPrint.xAddBody(new CQBody(X1, BodyY, "Client", 12));
                        xPrint.xAddBody(new CQBody(BodyX, BodyY, xClient.xClient, 10));
                        xPrint.xAddLine(new CQLine(X1, BodyY += 20, Y2, BodyY, 1)); 
                        xPrint.xAddLine(new CQLine(BodyX, BodyLine, BodyX, BodyY, 1));
                        xPrint.xAddBody(new CQBody(X1, BodyY, "Authority Engineer", 12));
                        xPrint.xAddBody(new CQBody(BodyX, BodyY, xClient.xAuthorityEngineer, 10));
                        xPrint.xAddLine(new CQLine(X1, BodyY += 20, Y2, BodyY, 1)); 
                        xPrint.xAddLine(new CQLine(BodyX, BodyLine, BodyX, BodyY, 1));
                        xPrint.xAddBody(new CQBody(X1, BodyY, "EPC - Contractor", 12));
                        xPrint.xAddBody(new CQBody(BodyX, BodyY, xClient.xEPCContractor, 10));
                        xPrint.xAddLine(new CQLine(X1, BodyY += 20, Y2, BodyY, 1)); 
                        xPrint.xAddLine(new CQLine(BodyX, BodyLine, BodyX, BodyY, 1));

                        // The title sits at y 225. The two rules below it put BodyY at 265, then
                        // 270, where the first field row starts.
                        xPrint.xAddBody(new CQBody(X1 + 200, BodyY += 5, "CONCRETE DELIVERY AND POUR CARD", 14));
                        xPrint.xAddLine(new CQLine(X1, BodyY += 40, Y2, BodyY, 1)); 
                        xPrint.xAddLine(new CQLine(X1, BodyY += 5, Y2, BodyY, 1));
                        xPrint.xAddBody(new CQBody(X1, BodyY, "Location", 10));
                        xPrint.xAddBody(new CQBody(BodyX, BodyY, item.xLocation, 10));
                        // BodyLine + 235 = 335, so the dividers run between y 270 and 335, the
                        // span of the four field rows (270, 290, 310, 330).
                        xPrint.xAddLine(new CQLine(BodyX, BodyLine + 235, BodyX, BodyY, 1));
                        xPrint.xAddBody(new CQBody(BodyX = (BodyX + 175), BodyY, "RFI No.", 10));
                        xPrint.xAddLine(new CQLine(BodyX, BodyLine + 235, BodyX, BodyY, 1));
                        xPrint.xAddBody(new CQBody(BodyX = (BodyX + 175), BodyY, item.xRFINo, 10));
                        xPrint.xAddLine(new CQLine(BodyX, BodyLine + 235, BodyX, BodyY, 1));
                        xPrint.xAddLine(new CQLine(X1, BodyY += 20, Y2, BodyY, 1)); 
                        xPrint.xAddBody(new CQBody(X1, BodyY, "Type Of Structure", 10));
                        xPrint.xAddBody(new CQBody(BodyX = (X1 + 150), BodyY, item.xTypeofStructure, 10));
                        xPrint.xAddBody(new CQBody(BodyX = (BodyX + 175), BodyY, "Date", 10));
                        xPrint.xAddBody(new CQBody((BodyX + 175), BodyY, item.xDeliveryDate, 10));
                        xPrint.xAddLine(new CQLine(X1, BodyY += 20, Y2, BodyY, 1)); 
                        xPrint.xAddBody(new CQBody(X1, BodyY, "Part Of Structure", 10));
                        xPrint.xAddBody(new CQBody(BodyX = (X1 + 150), BodyY, item.xPartofStructure, 10));
                        xPrint.xAddBody(new CQBody(BodyX = (BodyX + 175), BodyY, "Req. Quantity", 10));
                        xPrint.xAddBody(new CQBody((BodyX + 175), BodyY, item.xRequiredQuantity, 10));
                        xPrint.xAddLine(new CQLine(X1, BodyY += 20, Y2, BodyY, 1)); 
                        xPrint.xAddBody(new CQBody(X1, BodyY, "Grade of Concrete", 10));
                        xPrint.xAddBody(new CQBody(BodyX = (X1 + 150), BodyY, item.xGradeofConcrete, 10)); 
                        xPrint.xAddBody(new CQBody(BodyX = (BodyX + 175), BodyY, "Method Of Pour", 10));
                        xPrint.xAddBody(new CQBody((BodyX + 175), BodyY, item.xMethodofPour, 10));
                        xPrint.xAddLine(new CQLine(X1, BodyY += 20, Y2, BodyY, 1)); 
                        xPrint.xAddLine(new CQLine(X1, BodyY += 5, Y2, BodyY, 1));
                        // The table columns start at x 100, 150, 210, 265, 315, 375, 425, 475,
                        // 525, 575, 625 and 675. Each data row and each divider line below repeats
                        // the same steps.
                        xPrint.xAddBody(new CQBody(X1, BodyY, "SR No.", 10));
                        xPrint.xAddBody(new CQBody(BodyX = (X1 +50), BodyY, "TMNo", 10));
                        xPrint.xAddBody(new CQBody(BodyX = (BodyX + 60), BodyY, "dispach", 10));
                        xPrint.xAddBody(new CQBody(BodyX, BodyY + 20, "Time", 10));
                        xPrint.xAddBody(new CQBody(BodyX = (BodyX + 55), BodyY, "Recei", 10));
                        xPrint.xAddBody(new CQBody(BodyX, BodyY + 20, "ving", 10));
                        xPrint.xAddBody(new CQBody(BodyX, BodyY + 40, "Time", 10)); 
                        xPrint.xAddBody(new CQBody(BodyX = (BodyX + 50), BodyY, "Slump Value", 10));
                        xPrint.xAddBody(new CQBody(BodyX, BodyY + 20, "Batching", 10));
                        xPrint.xAddBody(new CQBody(BodyX, BodyY + 40, "Plant", 10));
                        xPrint.xAddBody(new CQBody(BodyX = (BodyX + 60), BodyY + 20, "Site", 10));
                        xPrint.xAddBody(new CQBody(BodyX = (BodyX + 50), BodyY, "PouringTime", 10));
                        xPrint.xAddBody(new CQBody(BodyX, BodyY + 20, "Start", 10));
                        xPrint.xAddBody(new CQBody(BodyX = (BodyX + 50), BodyY + 20, "Finish", 10));
                        xPrint.xAddBody(new CQBody(BodyX = (BodyX + 50), BodyY, "Quantity", 10));
                        xPrint.xAddBody(new CQBody(BodyX, BodyY + 20, "Q", 10));
                        xPrint.xAddBody(new CQBody(BodyX = (BodyX + 50), BodyY + 20, "Cum Q", 10));
                        xPrint.xAddBody(new CQBody(BodyX = (BodyX + 50), BodyY, "No Of", 10));
                        xPrint.xAddBody(new CQBody(BodyX, BodyY + 20, "Cubes", 10));
                        xPrint.xAddBody(new CQBody(BodyX, BodyY + 40, "Casted", 10));
                        // Underlines the group headings from x 385 to 625, at the depth of the
                        // second heading line.
                        xPrint.xAddLine(new CQLine(X1 + 285, BodyY + 20, BodyX, BodyY + 20, 1)); 
                        xPrint.xAddBody(new CQBody(BodyX = (BodyX + 50), BodyY, "Remark", 10));
                        // The 60-unit heading block puts the first data row at y 415.
                        xPrint.xAddLine(new CQLine(X1, BodyY += 60, Y2, BodyY, 1));

                        // Reads the cache, so the details for xID must have been loaded before
                        // printing.
                        List<LTConcreteDeliveryDetail> xLst = xGetListDetailsByID(xID.ToString());
                        for (int y = 0; y < xLst.Count; y++)
                        {
                            if (xLst[y].xSrNo.ToString() != null && xLst[y].xTMNo.ToString() != null && xLst[y].xdispachTime.ToString() != null && xLst[y].xReceivingTime.ToString() != null && xLst[y].xSlumpValueBatchingPlant.ToString() != null && xLst[y].xSlumpValueSite.ToString() != null && xLst[y].xPouringTimeStart.ToString() != null && xLst[y].xPouringTimeFinish.ToString() != null && xLst[y].xQuantity.ToString() != null && xLst[y].xCumulativeQuantity.ToString() != null && xLst[y].xNoofCubeCasted.ToString() != null && xLst[y].xRemarks.ToString() != null)
                            {
                                xPrint.xAddBody(new CQBody(X1, BodyY, xLst[y].xSrNo.ToString(), 10));
                                xPrint.xAddBody(new CQBody(BodyX = (X1 + 50), BodyY, xLst[y].xTMNo.ToString(), 10));
                                xPrint.xAddBody(new CQBody(BodyX = (BodyX + 60), BodyY, xLst[y].xdispachTime.ToString(), 10));
                                xPrint.xAddBody(new CQBody(BodyX = (BodyX + 55), BodyY, xLst[y].xReceivingTime.ToString(), 10));
                                xPrint.xAddBody(new CQBody(BodyX = (BodyX + 50), BodyY, xLst[y].xSlumpValueBatchingPlant.ToString(), 10));
                                xPrint.xAddBody(new CQBody(BodyX = (BodyX + 60), BodyY, xLst[y].xSlumpValueSite.ToString(), 10));
                                xPrint.xAddBody(new CQBody(BodyX = (BodyX + 50), BodyY, xLst[y].xPouringTimeStart.ToString(), 10));
                                xPrint.xAddBody(new CQBody(BodyX = (BodyX + 50), BodyY, xLst[y].xPouringTimeFinish.ToString(), 10));
                                xPrint.xAddBody(new CQBody(BodyX = (BodyX + 50), BodyY, xLst[y].xQuantity.ToString(), 10));
                                xPrint.xAddBody(new CQBody(BodyX = (BodyX + 50), BodyY, xLst[y].xCumulativeQuantity.ToString(), 10));
                                xPrint.xAddBody(new CQBody(BodyX = (BodyX + 50), BodyY, xLst[y].xNoofCubeCasted.ToString(), 10));
                                xPrint.xAddBody(new CQBody(BodyX = (BodyX + 50), BodyY, xLst[y].xRemarks.ToString(), 10));
                                // Each detail row takes 20 units: rows start at 415, 435, 455, and
                                // so on.
                                xPrint.xAddLine(new CQLine(X1, BodyY += 20, Y2, BodyY, 1)); 
                            }
                        }
                        // BodyLine becomes 100 + 240 = 340, the top of the table heading. Every
                        // divider ends at y 850 (Y3 - 150).
                        xPrint.xAddLine(new CQLine(BodyX = (X1 + 50), BodyLine += 240, BodyX, (Y3 - 150), 1)); 
                        // This also pins BodyY at 850, so the remark and signature footer starts
                        // there whatever the number of detail rows.
                        xPrint.xAddLine(new CQLine(BodyX = (BodyX + 60), BodyLine, BodyX, BodyY = (Y3 - 150), 1));
                        xPrint.xAddLine(new CQLine(BodyX = (BodyX + 55), BodyLine, BodyX, (Y3 - 150), 1));
                        xPrint.xAddLine(new CQLine(BodyX = (BodyX + 50), BodyLine, BodyX, (Y3 - 150), 1));
                        // Dividers at x 375, 475 and 575 start 20 lower, at y 360, so each splits
                        // only the sub-columns under a shared heading.
                        xPrint.xAddLine(new CQLine(BodyX = (BodyX + 60), BodyLine + 20, BodyX, (Y3 - 150), 1));
                        xPrint.xAddLine(new CQLine(BodyX = (BodyX + 50), BodyLine, BodyX, (Y3 - 150), 1));
                        xPrint.xAddLine(new CQLine(BodyX = (BodyX + 50), BodyLine + 20, BodyX, (Y3 - 150), 1));
                        xPrint.xAddLine(new CQLine(BodyX = (BodyX + 50), BodyLine, BodyX, (Y3 - 150), 1));
                        xPrint.xAddLine(new CQLine(BodyX = (BodyX + 50), BodyLine + 20, BodyX, (Y3 - 150), 1));
                        xPrint.xAddLine(new CQLine(BodyX = (BodyX + 50), BodyLine, BodyX, (Y3 - 150), 1));
                        xPrint.xAddLine(new CQLine(BodyX = (BodyX + 50), BodyLine, BodyX, (Y3 - 150), 1));

                        // The footer lines sit at y 870 and 890. The signature captions sit at y
                        // 930 and 970, left and right.
                        xPrint.xAddBody(new CQBody(X1, BodyY, "Remark", 10));
                        xPrint.xAddLine(new CQLine(X1 + 50, BodyY + 20, Y2 - 10, BodyY + 20, 1));
                        xPrint.xAddLine(new CQLine(X1, BodyY + 40, Y2 - 10, BodyY + 40, 1));
                        xPrint.xAddBody(new CQBody(X1, BodyY + 80, "Tested by", 10)); 
                        xPrint.xAddBody(new CQBody(X1 + 600, BodyY + 80, "Witnessed by", 10));
                        xPrint.xAddBody(new CQBody(X1, BodyY + 120, "EPC's Representative", 10));
                        xPrint.xAddBody(new CQBody(X1 + 575, BodyY + 120, "Authority Engineer", 10));
                        xPrint.xAddLine(new CQLine(X1, BodyY, Y2, BodyY, 1));

                        // Sends this row's card to print before the loop checks the next grid row.
                        xPrint.xPrint();
                    }
                }
            }
            catch { }
        }
    }
}
