/*
 * Moves pycnometer test records for coarse aggregate between a SQL Server header table, its detail
 * table, two static in-memory lists and a DevExpress worksheet. The DownLoad methods clear and
 * refill mLstDay or mLstDetails. xPopWS and xPopWSDetails draw those lists onto the first
 * worksheet. xSave, xSaveDetails and xUpDate read edited rows back from the active worksheet into
 * the tables, and xPrint lays out a report for one ID from the sheet and mLstDetails. A detail row
 * belongs to a header when its xSpGWAforCAggByPicometrID equals the header's xID. Most methods
 * catch and discard exceptions, so a failure shows only as a list or table left partly changed.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Spreadsheet;
using System.Drawing;

namespace DaldaDex;

/// <summary>
/// Has no instance state: every member is static and works on the two shared lists below, so all
/// callers in the process see the same records.
/// </summary>
public class LTAggPyconometers
{
    /// <summary>
    /// Header records. Each DownLoad method clears and refills this list, and AddRange can do the
    /// same. xPopWS draws it, UpLoadAll writes it back, and xDelete removes from it.
    /// </summary>
    public static List<CQBClasses.LTAggPyconometer> mLstDay = new List<CQBClasses.LTAggPyconometer>();
    /// <summary>
    /// Detail records for any number of headers mixed together. Readers filter them by
    /// xSpGWAforCAggByPicometrID, as xGetListDetailsByID does.
    /// </summary>
    public static List<CQBClasses.LTAggPyconometerDetail> mLstDetails = new List<CQBClasses.LTAggPyconometerDetail>();

    private static string xAddValues(SqlCommand xCmd, int xRow, params string[] xValues)
    {
        string[] xNames = new string[xValues.Length];
        for (int c = 0; c < xValues.Length; c++)
        {
            xNames[c] = "@r" + xRow + "c" + c;
            // A null value is sent as an empty string, so every parameter gets a string value.
            xCmd.Parameters.AddWithValue(xNames[c], xValues[c] ?? "");
        }
        return "(" + string.Join(",", xNames) + ")";
    }

    /// <summary>
    /// Inserts xLst in batches of up to 100 rows per INSERT command, with 11 parameters per row, so
    /// 1,100 per command. It returns false at the first failing batch. Batches sent before that
    /// failure stay in the table.
    /// </summary>
    public static bool UpLoadLst(SqlConnection DBConn, List<CQBClasses.LTAggPyconometer> xLst)
    {

        try
        {


            // k is the list index of the current row; i counts the batches done so far.
            int k = 0;
            int i = 0;
            //如果内存表格行数小于100,跳出循环
            do
            {
                bool xX = false;
                System.Text.StringBuilder xSB = new System.Text.StringBuilder();
                SqlCommand xCmd = new SqlCommand("", DBConn);
                xCmd.CommandType = System.Data.CommandType.Text;
                //内存表格大于100,拆分成1组导入,小于100,就全部导入,全部到底
                for (int j = 0; j < 100; j++)
                {
                    // Batch i covers indexes i*100 to i*100+99. With 250 items, pass 0 sends 0–99,
                    // pass 1 sends 100–199 and pass 2 sends 200–249. k then ends at 299, which
                    // stops the loop.
                    k = i * 100 + j;
                    if (k < xLst.Count)
                    {
                        xSB.Append("," + xAddValues(xCmd, j, xLst[k].xID, xLst[k].xSampleNo, xLst[k].xSource, xLst[k].xLocation, xLst[k].xProposedUse, xLst[k].xMaterialType, xLst[k].xSPW, xLst[k].xTestingDate, xLst[k].xTestedBy, xLst[k].xSamplingDate, xLst[k].xSampledBy));
                        xX = true;
                    }
                }
                //本组导入数加1
                i++;
                // xX stays false when a pass finds no rows. With an empty list, or a count that is
                // a multiple of 100 such as 200, the last pass sends no command. For 200 items
                // that is pass 2, where k reaches 299.
                if (xX)
                {
                    // Substring(1) drops the comma that leads the first group, giving
                    // "VALUES(@r0c0,...),(@r1c0,...)".
                    xCmd.CommandText = "INSERT INTO dbo.PTM_LabSpGWAforCAggByPicometr (xID,xSampleNo,xSource,xLocation,xProposedUse,xMaterialType,xSPW,xTestingDate,xTestedBy,xSamplingDate,xSampledBy) VALUES" + xSB.ToString().Substring(1);
                    xCmd.ExecuteNonQuery();
                }
            } while (k < xLst.Count);

            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Empties the whole header table and rewrites it from mLstDay one row per command, xID
    /// included, so detail rows keep their link to the header. If an insert throws, the rows
    /// deleted before it are not restored.
    /// </summary>
    public static void UpLoadAll(SqlConnection DBConn)
    {
        try
        {
            // The delete runs as its own command before any insert, so the table stays empty
            // whenever mLstDay is empty.
            CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_LabSpGWAforCAggByPicometr");
            foreach (var xX in mLstDay)
            {
                SqlCommand xCmd = new SqlCommand("", DBConn);
                xCmd.CommandType = System.Data.CommandType.Text;
                // Row index 0 serves every record because each record gets a fresh command, so the
                // @r0c0 to @r0c10 names never clash.
                string xS = xAddValues(xCmd, 0, xX.xID, xX.xSampleNo, xX.xSource, xX.xLocation, xX.xProposedUse, xX.xMaterialType, xX.xSPW, xX.xTestingDate, xX.xTestedBy, xX.xSamplingDate, xX.xSampledBy);
                xCmd.CommandText = "INSERT INTO dbo.PTM_LabSpGWAforCAggByPicometr (xID,xSampleNo,xSource,xLocation,xProposedUse,xMaterialType,xSPW,xTestingDate,xTestedBy,xSamplingDate,xSampledBy) VALUES " + xS;
                xCmd.ExecuteNonQuery();
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Same batching as UpLoadLst, with 7 parameters per row, so up to 700 per command. It returns
    /// false at the first failing batch.
    /// </summary>
    public static bool UpLoadDetails(SqlConnection DBConn, List<CQBClasses.LTAggPyconometerDetail> xLst)
    {

        try
        {


            int k = 0;
            int i = 0;
            //如果内存表格行数小于100,跳出循环
            do
            {
                bool xX = false;
                System.Text.StringBuilder xSB = new System.Text.StringBuilder();
                SqlCommand xCmd = new SqlCommand("", DBConn);
                xCmd.CommandType = System.Data.CommandType.Text;
                //内存表格大于100,拆分成1组导入,小于100,就全部导入,全部到底
                for (int j = 0; j < 100; j++)
                {
                    k = i * 100 + j;
                    if (k < xLst.Count)
                    {
                        // The double values are sent as text made by ToString, which uses the
                        // current culture's number format.
                        xSB.Append("," + xAddValues(xCmd, j, xLst[k].xSpGWAforCAggByPicometrID, xLst[k].xSlNo, xLst[k].xDetermination, xLst[k].xD1.ToString(), xLst[k].xD2.ToString(), xLst[k].xD3.ToString(), xLst[k].xAvg.ToString()));
                        xX = true;
                    }
                }
                //本组导入数加1
                i++;
                if (xX)
                {
                    xCmd.CommandText = "INSERT INTO dbo.PTM_LabSpGWAforCAggByPicometrDetail (xSpGWAforCAggByPicometrID,xSlNo,xDetermination,xD1,xD2,xD3,xAvg) VALUES" + xSB.ToString().Substring(1);
                    xCmd.ExecuteNonQuery();
                }
            } while (k < xLst.Count);

            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Empties the whole detail table, then rewrites it from mLstDetails one row per command. If an
    /// insert throws, the table keeps only the rows inserted before it.
    /// </summary>
    public static void UpLoadDetailsAll(SqlConnection DBConn)
    {
        try
        {
            CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_LabSpGWAforCAggByPicometrDetail");
            foreach (var xX in mLstDetails)
            {
                SqlCommand xCmd = new SqlCommand("", DBConn);
                xCmd.CommandType = System.Data.CommandType.Text;
                string xS = xAddValues(xCmd, 0, xX.xSpGWAforCAggByPicometrID, xX.xSlNo, xX.xDetermination, xX.xD1.ToString(), xX.xD2.ToString(), xX.xD3.ToString(), xX.xAvg.ToString());
                xCmd.CommandText = "INSERT INTO dbo.PTM_LabSpGWAforCAggByPicometrDetail (xSpGWAforCAggByPicometrID,xSlNo,xDetermination,xD1,xD2,xD3,xAvg) VALUES " + xS;
                xCmd.ExecuteNonQuery();
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Replaces mLstDay with the headers whose xTestingDate equals xDate exactly. xSave stores that
    /// column as yyyyMMdd, so a date in that form matches the rows it saved.
    /// </summary>
    public static void DownLoadByDay(SqlConnection DBConn, string xDate)
    {
        try
        {
            // The list is cleared first, so an exception while reading leaves it holding only the
            // rows read before the failure.
            mLstDay.Clear();

            SqlCommand xCmd = new SqlCommand("SELECT * FROM dbo.PTM_LabSpGWAforCAggByPicometr WHERE xTestingDate = @xDate", DBConn);
            xCmd.CommandType = System.Data.CommandType.Text;
            xCmd.Parameters.AddWithValue("@xDate", xDate ?? "");
            using (SqlDataReader xDR = xCmd.ExecuteReader())
            {
                while (xDR.Read())
                {
                    CQBClasses.LTAggPyconometer xX = new CQBClasses.LTAggPyconometer();

                    // These values are not trimmed, unlike DownLoadAll, so trailing spaces stored
                    // in a column stay in the string.
                    xX.xID = xDR["xID"].ToString();
                    xX.xSampleNo = xDR["xSampleNo"].ToString();
                    xX.xSource = xDR["xSource"].ToString();
                    xX.xLocation = xDR["xLocation"].ToString();
                    xX.xProposedUse = xDR["xProposedUse"].ToString();
                    xX.xMaterialType = xDR["xMaterialType"].ToString();
                    xX.xSPW = xDR["xSPW"].ToString();
                    xX.xTestingDate = xDR["xTestingDate"].ToString();
                    xX.xTestedBy = xDR["xTestedBy"].ToString();
                    xX.xSamplingDate = xDR["xSamplingDate"].ToString();
                    xX.xSampledBy = xDR["xSampledBy"].ToString();

                    mLstDay.Add(xX);
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Replaces mLstDay with every header row and trims each value, so xID here can differ from the
    /// untrimmed xID that DownLoadByDay or DownLoadByID returns for the same row.
    /// </summary>
    public static void DownLoadAll(SqlConnection DBConn)
    {
        try
        {
            mLstDay.Clear();

            SqlCommand xCmd = new SqlCommand("SELECT * FROM dbo.PTM_LabSpGWAforCAggByPicometr", DBConn);
            xCmd.CommandType = System.Data.CommandType.Text;
            using (SqlDataReader xDR = xCmd.ExecuteReader())
            {
                while (xDR.Read())
                {
                    CQBClasses.LTAggPyconometer xX = new CQBClasses.LTAggPyconometer();

                    xX.xID = xDR["xID"].ToString().Trim();
                    xX.xSampleNo = xDR["xSampleNo"].ToString().Trim();
                    xX.xSource = xDR["xSource"].ToString().Trim();
                    xX.xLocation = xDR["xLocation"].ToString().Trim();
                    xX.xProposedUse = xDR["xProposedUse"].ToString().Trim();
                    xX.xMaterialType = xDR["xMaterialType"].ToString().Trim();
                    xX.xSPW = xDR["xSPW"].ToString().Trim();
                    xX.xTestingDate = xDR["xTestingDate"].ToString().Trim();
                    xX.xTestedBy = xDR["xTestedBy"].ToString().Trim();
                    xX.xSamplingDate = xDR["xSamplingDate"].ToString().Trim();
                    xX.xSampledBy = xDR["xSampledBy"].ToString().Trim();

                    mLstDay.Add(xX);
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Replaces mLstDay with the headers whose xID matches, so a following xPopWS shows only those
    /// rows.
    /// </summary>
    public static void DownLoadByID(SqlConnection DBConn, string xID)
    {
        try
        {
            mLstDay.Clear();

            SqlCommand xCmd = new SqlCommand("SELECT * FROM dbo.PTM_LabSpGWAforCAggByPicometr WHERE xID = @xID", DBConn);
            xCmd.CommandType = System.Data.CommandType.Text;
            xCmd.Parameters.AddWithValue("@xID", xID ?? "");
            using (SqlDataReader xDR = xCmd.ExecuteReader())
            {
                while (xDR.Read())
                {
                    CQBClasses.LTAggPyconometer xX = new CQBClasses.LTAggPyconometer();

                    xX.xID = xDR["xID"].ToString();
                    xX.xSampleNo = xDR["xSampleNo"].ToString();
                    xX.xSource = xDR["xSource"].ToString();
                    xX.xLocation = xDR["xLocation"].ToString();
                    xX.xProposedUse = xDR["xProposedUse"].ToString();
                    xX.xMaterialType = xDR["xMaterialType"].ToString();
                    xX.xSPW = xDR["xSPW"].ToString();
                    xX.xTestingDate = xDR["xTestingDate"].ToString();
                    xX.xTestedBy = xDR["xTestedBy"].ToString();
                    xX.xSamplingDate = xDR["xSamplingDate"].ToString();
                    xX.xSampledBy = xDR["xSampledBy"].ToString();

                    mLstDay.Add(xX);
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Replaces mLstDetails with the detail rows of one header, leaving out the details of all
    /// other headers.
    /// </summary>
    public static void DownLoadDetails(SqlConnection DBConn, string xSpGWAforCAggByPicometrID)
    {
        try
        {
            mLstDetails.Clear();

            SqlCommand xCmd = new SqlCommand("SELECT * FROM dbo.PTM_LabSpGWAforCAggByPicometrDetail WHERE xSpGWAforCAggByPicometrID = @xSpGWAforCAggByPicometrID", DBConn);
            xCmd.CommandType = System.Data.CommandType.Text;
            xCmd.Parameters.AddWithValue("@xSpGWAforCAggByPicometrID", xSpGWAforCAggByPicometrID ?? "");
            using (SqlDataReader xDR = xCmd.ExecuteReader())
            {
                while (xDR.Read())
                {
                    CQBClasses.LTAggPyconometerDetail xX = new CQBClasses.LTAggPyconometerDetail();

                    xX.xSpGWAforCAggByPicometrID = xDR["xSpGWAforCAggByPicometrID"].ToString();
                    xX.xSlNo = xDR["xSlNo"].ToString();
                    xX.xDetermination = xDR["xDetermination"].ToString();
                    xX.xD1 = Convert.ToDouble(xDR["xD1"].ToString());
                    xX.xD2 = Convert.ToDouble(xDR["xD2"].ToString());
                    xX.xD3 = Convert.ToDouble(xDR["xD3"].ToString());
                    xX.xAvg = Convert.ToDouble(xDR["xAvg"].ToString());

                    mLstDetails.Add(xX);
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Replaces mLstDetails with every detail row, trims the text columns and parses the four
    /// numeric columns.
    /// </summary>
    public static void DownLoadDetailsAll(SqlConnection DBConn)
    {
        try
        {
            mLstDetails.Clear();

            SqlCommand xCmd = new SqlCommand("SELECT * FROM dbo.PTM_LabSpGWAforCAggByPicometrDetail", DBConn);
            xCmd.CommandType = System.Data.CommandType.Text;
            using (SqlDataReader xDR = xCmd.ExecuteReader())
            {
                while (xDR.Read())
                {
                    CQBClasses.LTAggPyconometerDetail xX = new();

                    xX.xSpGWAforCAggByPicometrID = xDR["xSpGWAforCAggByPicometrID"].ToString().Trim();
                    xX.xSlNo = xDR["xSlNo"].ToString().Trim();
                    xX.xDetermination = xDR["xDetermination"].ToString().Trim();
                    xX.xD1 = Convert.ToDouble(xDR["xD1"].ToString());
                    xX.xD2 = Convert.ToDouble(xDR["xD2"].ToString());
                    xX.xD3 = Convert.ToDouble(xDR["xD3"].ToString());
                    xX.xAvg = Convert.ToDouble(xDR["xAvg"].ToString());

                    mLstDetails.Add(xX);
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Appends references from xLst to mLstDay. With xClear false, records already present are not
    /// checked, so the same record can appear twice.
    /// </summary>
    public static void AddRange(List<CQBClasses.LTAggPyconometer> xLst, bool xClear)
    {
        if (xClear)
        {
            mLstDay.Clear();
        }

        mLstDay.AddRange(xLst);
    }
    /// <summary>
    /// Same as the header overload, applied to mLstDetails.
    /// </summary>
    public static void AddRange(List<CQBClasses.LTAggPyconometerDetail> xLst, bool xClear)
    {
        if (xClear)
        {
            mLstDetails.Clear();
        }

        mLstDetails.AddRange(xLst);
    }

    //Excel表格数据导入数据库
    public static void xSave(IWorkbook xWB, SqlConnection DBConn)
    {
        try
        {
            // Reads the active worksheet, while xPopWS writes Worksheets[0]; the two are the same
            // sheet only when the first sheet is active.
            Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
            CellRange xCellRange = xWS.GetUsedRange();

            List<CQBClasses.LTAggPyconometer> xLst = new List<CQBClasses.LTAggPyconometer>();

            // Starts one row below the top of the used range, which skips the header row that
            // xPopWS writes.
            for (int i = xCellRange.TopRowIndex + 1; i <= xCellRange.BottomRowIndex; i++)
            {
                if (xWS[i, 0].Value == null || xWS[i, 0].Value.ToString().Length < 18)
                {
                    CQBClasses.LTAggPyconometer xX = new CQBClasses.LTAggPyconometer();

                    // The row index is added to the format string, and its digits are copied into
                    // the result unchanged. Example: row 5 gives "yyMMddhhmmssffff05", which is 16
                    // date/time characters plus "05", 18 in total. That length or more marks the
                    // row as saved on the next pass. From row 100 on the ID grows to 19
                    // characters, which the check above also takes as saved.
                    xX.xID = System.DateTime.Now.ToString("yyMMddhhmmssffff" + i.ToString("00"));
                    // A new row with any blank cell in columns 1 to 10 is skipped; the other new
                    // rows are still uploaded.
                    if (xWS[i, 1].Value == null || xWS[i, 1].Value == "") { continue; }
                    if (xWS[i, 2].Value == null || xWS[i, 2].Value == "") { continue; }
                    if (xWS[i, 3].Value == null || xWS[i, 3].Value == "") { continue; }
                    if (xWS[i, 4].Value == null || xWS[i, 4].Value == "") { continue; }
                    if (xWS[i, 5].Value == null || xWS[i, 5].Value == "") { continue; }
                    if (xWS[i, 6].Value == null || xWS[i, 6].Value == "") { continue; }
                    if (xWS[i, 7].Value == null || xWS[i, 7].Value == "") { continue; }
                    if (xWS[i, 8].Value == null || xWS[i, 8].Value == "") { continue; }
                    if (xWS[i, 9].Value == null || xWS[i, 9].Value == "") { continue; }
                    if (xWS[i, 10].Value == null || xWS[i, 10].Value == "") { continue; }
                    // Column 1 must hold a real date value. Text there makes the cast throw, the
                    // outer catch ends the method, and no row of this pass is uploaded because the
                    // upload runs only after the loop.
                    xX.xTestingDate = ((DateTime)xWS[i, 1].Value.ToObject()).ToString("yyyyMMdd");
                    xX.xSampleNo = xWS[i, 2].Value.ToString();
                    xX.xSource = xWS[i, 3].Value.ToString();
                    xX.xLocation = xWS[i, 4].Value.ToString();
                    xX.xProposedUse = xWS[i, 5].Value.ToString();
                    xX.xMaterialType = xWS[i, 6].Value.ToString();
                    // Sampling date is kept as the cell value's ToString text, while the testing
                    // date above is reformatted to yyyyMMdd.
                    xX.xSamplingDate = xWS[i, 7].Value.ToString();
                    xX.xSampledBy = xWS[i, 8].Value.ToString();
                    xX.xTestedBy = xWS[i, 9].Value.ToString();
                    xX.xSPW = xWS[i, 10].Value.ToString();
                    xLst.Add(xX);
                }
            }
            // All rows that passed the checks go to the database in one call. The new xIDs are not
            // written back to the sheet or to mLstDay, so the sheet shows them only after a fresh
            // download and redraw.
            UpLoadLst(DBConn, xLst);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Replaces every detail row of xID with the sheet contents. The old rows are deleted after
    /// every cell is parsed. A bad or blank cell therefore leaves the stored detail rows as they
    /// were, and the method still returns true.
    /// </summary>
    public static bool xSaveDetails(IWorkbook xWBDetail, string xID, SqlConnection DBConn)
    {
        try
        {
            Worksheet xWS = xWBDetail.Worksheets.ActiveWorksheet;
            CellRange xCellRange = xWS.GetUsedRange();

            List<CQBClasses.LTAggPyconometerDetail> xLst = new List<CQBClasses.LTAggPyconometerDetail>();

            // Every used row below the header becomes one detail record; there is no blank-row
            // check here.
            for (int i = xCellRange.TopRowIndex + 1; i <= xCellRange.BottomRowIndex; i++)
            {
                CQBClasses.LTAggPyconometerDetail? xX = new CQBClasses.LTAggPyconometerDetail();

                // Column 0 of the sheet is ignored. Every row is linked to the xID passed in.
                xX.xSpGWAforCAggByPicometrID = xID;
                xX.xSlNo = xWS[i, 1].Value.ToString();
                xX.xDetermination = xWS[i, 2].Value.ToString();
                // A cell that does not parse as a double throws, which ends the method at the
                // catch below before anything is deleted.
                xX.xD1 = Convert.ToDouble(xWS[i, 3].Value.ToString());
                xX.xD2 = Convert.ToDouble(xWS[i, 4].Value.ToString());
                xX.xD3 = Convert.ToDouble(xWS[i, 5].Value.ToString());
                xLst.Add(xX);
            }
            // Deleting the old rows of xID first keeps the same serial numbers from being stored
            // twice for that header.
            DeleteDetails(DBConn, xID);
            UpLoadDetails(DBConn, xLst);

            return true;
        }
        catch (Exception? ex)
        {
            {
                // The error is shown to the user, and the method still falls through to return
                // true.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        return true;
    }

    /// <summary>
    /// Removes only the header row. Its detail rows need DeleteDetails, which xDelete calls next.
    /// </summary>
    public static void Delete(SqlConnection DBConn, string xID)
    {
        try
        {
            SqlCommand xCmd = new SqlCommand("DELETE FROM dbo.PTM_LabSpGWAforCAggByPicometr WHERE xID = @xID;", DBConn);
            xCmd.CommandType = System.Data.CommandType.Text;
            xCmd.Parameters.AddWithValue("@xID", xID ?? "");
            xCmd.ExecuteNonQuery();
        }
        catch
        {
        }
    }

    /// <summary>
    /// Removes every detail row linked to xID, and does nothing when none match.
    /// </summary>
    public static void DeleteDetails(SqlConnection DBConn, string xID)
    {
        try
        {
            SqlCommand xCmd = new SqlCommand("DELETE FROM dbo.PTM_LabSpGWAforCAggByPicometrDetail WHERE xSpGWAforCAggByPicometrID = @xID;", DBConn);
            xCmd.CommandType = System.Data.CommandType.Text;
            xCmd.Parameters.AddWithValue("@xID", xID ?? "");
            xCmd.ExecuteNonQuery();
        }
        catch
        {
        }
    }

    //Excel表格数据导入数据库
    public static void xUpDate(IWorkbook xWB, SqlConnection DBConn, string xID)
    {
        // Writes edited sheet rows back to the header table, one UPDATE per row whose hidden
        // column 0 equals xID.
        try
        {
            Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
            CellRange xCellRange = xWS.GetUsedRange();
            for (int i = xCellRange.TopRowIndex + 1; i <= xCellRange.BottomRowIndex; i++)
            {
                CQBClasses.LTAggPyconometer? xX = new CQBClasses.LTAggPyconometer();
                // A blank cell in columns 1 to 10 of any row, matching or not, returns from the
                // method. Rows above it have already been updated, and rows below it are never
                // examined.
                if (xWS[i, 1].Value == null || xWS[i, 1].Value == "") { return; }
                if (xWS[i, 2].Value == null || xWS[i, 2].Value == "") { return; }
                if (xWS[i, 3].Value == null || xWS[i, 3].Value == "") { return; }
                if (xWS[i, 4].Value == null || xWS[i, 4].Value == "") { return; }
                if (xWS[i, 5].Value == null || xWS[i, 5].Value == "") { return; }
                if (xWS[i, 6].Value == null || xWS[i, 6].Value == "") { return; }
                if (xWS[i, 7].Value == null || xWS[i, 7].Value == "") { return; }
                if (xWS[i, 8].Value == null || xWS[i, 8].Value == "") { return; }
                if (xWS[i, 9].Value == null || xWS[i, 9].Value == "") { return; }
                if (xWS[i, 10].Value == null || xWS[i, 10].Value == "") { return; }
                // Column 0 holds the ID that xPopWS writes into its hidden first column.
                if (xWS[i, 0].Value.ToString() == xID)
                {
                    xX.xTestingDate = xWS[i, 1].Value.ToString();
                    xX.xSampleNo = xWS[i, 2].Value.ToString();
                    xX.xSource = xWS[i, 3].Value.ToString();
                    xX.xLocation = xWS[i, 4].Value.ToString();
                    xX.xProposedUse = xWS[i, 5].Value.ToString();
                    xX.xMaterialType = xWS[i, 6].Value.ToString();
                    xX.xSamplingDate = xWS[i, 7].Value.ToString();
                    xX.xSampledBy = xWS[i, 8].Value.ToString();
                    xX.xTestedBy = xWS[i, 9].Value.ToString();
                    xX.xSPW = xWS[i, 10].Value.ToString();

                    // Matches on xID, so every stored row with that ID receives the sheet's
                    // values.
                    SqlCommand xCmd = new SqlCommand("UPDATE dbo.PTM_LabSpGWAforCAggByPicometr " +
                        " SET xSampleNo = @xSampleNo" +
                        ",xSource = @xSource" +
                        ",xLocation = @xLocation" +
                        ",xProposedUse = @xProposedUse" +
                        ",xMaterialType = @xMaterialType" +
                        ",xSPW = @xSPW" +
                        ",xTestedBy = @xTestedBy" +
                        ",xSamplingDate = @xSamplingDate" +
                        ",xSampledBy = @xSampledBy" +
                        " WHERE xID=@xID ;", DBConn);
                    xCmd.CommandType = System.Data.CommandType.Text;
                    xCmd.Parameters.AddWithValue("@xSampleNo", xX.xSampleNo ?? "");
                    xCmd.Parameters.AddWithValue("@xSource", xX.xSource ?? "");
                    xCmd.Parameters.AddWithValue("@xLocation", xX.xLocation ?? "");
                    xCmd.Parameters.AddWithValue("@xProposedUse", xX.xProposedUse ?? "");
                    xCmd.Parameters.AddWithValue("@xMaterialType", xX.xMaterialType ?? "");
                    xCmd.Parameters.AddWithValue("@xSPW", xX.xSPW ?? "");
                    xCmd.Parameters.AddWithValue("@xTestedBy", xX.xTestedBy ?? "");
                    xCmd.Parameters.AddWithValue("@xSamplingDate", xX.xSamplingDate ?? "");
                    xCmd.Parameters.AddWithValue("@xSampledBy", xX.xSampledBy ?? "");
                    xCmd.Parameters.AddWithValue("@xID", xID ?? "");
                    xCmd.ExecuteNonQuery();
                }
            }
        }
        catch (Exception? ex)
        {
            {
                // Errors are shown to the user, and any updates already run stay in the table.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
    }

    /// <summary>
    /// Removes the header row and its detail rows, removes the record from mLstDay, then redraws
    /// the sheet from mLstDay.
    /// </summary>
    public static void xDelete(SqlConnection DBConn, IWorkbook xWB, string xID)
    {
        try
        {
            _ = xWB.Worksheets.ActiveWorksheet;
            // Delete and DeleteDetails each catch their own errors, so the detail delete still
            // runs if the header delete fails.
            Delete(DBConn, xID);
            DeleteDetails(DBConn, xID);
            // Removing the record from mLstDay keeps the redraw below from showing it again.
            mLstDay.RemoveAll(p => p.xID == xID);
            xPopWS(xWB);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Redraws Worksheets[0] from mLstDay: a bold header row, one shaded bordered row per record,
    /// and date editors on the two date columns.
    /// </summary>
    public static void xPopWS(IWorkbook xWB)
    {
        try
        {
            // BeginUpdate batches the sheet changes. The finally block calls EndUpdate even when
            // an exception is shown, so the workbook is not left in update mode.
            xWB.BeginUpdate();
            Worksheet xWS = xWB.Worksheets[0];
            //清空Excel文件中的内容
            xWS.Clear(xWS.GetUsedRange());
            int k = 0;
            Row xRow = xWS.Rows[0];
            xWS.Rows[0].Font.Bold = true;
            xWS.FreezeRows(0);
            // These column positions are the ones xSave, xUpDate and xPrint read back: 0 ID, 1
            // testing date, 2 sample number, and so on up to 10 for the soaking period.
            xWS.Rows[0][0].Value = "ID";
            xWS.Rows[0][1].Value = "Date of Testing";
            xWS.Rows[0][2].Value = "Sample No";
            xWS.Rows[0][3].Value = "Source";
            xWS.Rows[0][4].Value = "Location";
            xWS.Rows[0][5].Value = "Proposed Use";
            xWS.Rows[0][6].Value = "Type of Material";
            xWS.Rows[0][7].Value = "Date of Sampling";
            xWS.Rows[0][8].Value = "Sampled By";
            xWS.Rows[0][9].Value = "Tested By";
            xWS.Rows[0][10].Value = "Soaking Period In Water";

            xWS.Rows[k].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
            //设置Excle列宽
            xWS.Columns[1].Width = 400;
            xWS.Columns[2].Width = 300;
            xWS.Columns[3].Width = 250;
            xWS.Columns[4].Width = 250;
            xWS.Columns[5].Width = 350;
            xWS.Columns[6].Width = 400;
            xWS.Columns[7].Width = 400;
            xWS.Columns[8].Width = 300;
            xWS.Columns[9].Width = 300;
            xWS.Columns[10].Width = 500;

            // Column 0 is hidden, but it still holds each row's xID for the methods that match
            // rows by ID.
            xWS.Columns[0].Visible = false;


            // Record i lands on sheet row i+1, because k starts at 0 and is raised before each
            // write.
            for (int i = 0; i < mLstDay.Count; i++)
            {
                k += 1;
                xWS.Rows[k][0].Value = mLstDay[i].xID;
                xWS.Rows[k][1].Value = mLstDay[i].xTestingDate;
                xWS.Rows[k][2].Value = mLstDay[i].xSampleNo;
                xWS.Rows[k][3].Value = mLstDay[i].xSource;
                xWS.Rows[k][4].Value = mLstDay[i].xLocation;
                xWS.Rows[k][5].Value = mLstDay[i].xProposedUse;
                xWS.Rows[k][6].Value = mLstDay[i].xMaterialType;
                xWS.Rows[k][7].Value = mLstDay[i].xSamplingDate;
                xWS.Rows[k][8].Value = mLstDay[i].xSampledBy;
                xWS.Rows[k][9].Value = mLstDay[i].xTestedBy;
                xWS.Rows[k][10].Value = mLstDay[i].xSPW;

                xWS.Rows[k].Fill.BackgroundColor = Color.LightCyan;
                xWS.Rows[k].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
            }
            k += 1;
            CellRange xCellRange = xWS.Columns[1];
            // Columns 1 and 7, testing and sampling date, get date editors, which is how column 1
            // comes to hold a date value when xSave later reads it.
            xWS.CustomCellInplaceEditors.Add(xCellRange, CustomCellInplaceEditorType.DateEdit);
            CellRange xCellRange2 = xWS.Columns[7];
            xWS.CustomCellInplaceEditors.Add(xCellRange2, CustomCellInplaceEditorType.DateEdit);
        }
        catch (Exception? ex)
        {
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        finally
        {
            xWB.EndUpdate();
        }
    }

    /// <summary>
    /// Redraws Worksheets[0] as a fixed nine-row detail form for xID. It fills D1 to D3 from the
    /// matching records in mLstDetails, so DownLoadDetails or DownLoadDetailsAll must run first.
    /// </summary>
    public static void xPopWSDetails(IWorkbook xWB, string xID)
    {
        try
        {
            xWB.BeginUpdate();
            Worksheet xWS = xWB.Worksheets[0];
            xWS.Clear(xWS.GetUsedRange());
            int k = 0;
            Row xRow = xWS.Rows[0];
            xWS.Rows[0][0].Value = "SpGWAforCAggByPicometrID";
            xWS.Rows[0][1].Value = "Sl No";
            xWS.Rows[0][2].Value = "Determination";
            xWS.Rows[0][3].Value = "D1";
            xWS.Rows[0][4].Value = "D2";
            xWS.Rows[0][5].Value = "D3";
            xWS.Rows[0].Font.Bold = true;
            xWS.FreezeRows(0);
            // The two-argument Row indexer is offset from row 0, so [1, 1] is row 1, column 1.
            // Rows 1 to 9 get serial numbers "1" to "9" here, and the labels below go into column
            // 2.
            xWS.Rows[0][1, 1].Value = "1";
            xWS.Rows[0][2, 1].Value = "2";
            xWS.Rows[0][3, 1].Value = "3";
            xWS.Rows[0][4, 1].Value = "4";
            xWS.Rows[0][5, 1].Value = "5";
            xWS.Rows[0][6, 1].Value = "6";
            xWS.Rows[0][7, 1].Value = "7";
            xWS.Rows[0][8, 1].Value = "8";
            xWS.Rows[0][9, 1].Value = "9";

            // Example: [3, 2] puts "Weight of Pycnometer + Water + Sample" in row 3, column 2,
            // beside serial number 3.
            xWS.Rows[0][1, 2].Value = "Pycnometer Number";
            xWS.Rows[0][2, 2].Value = "Weight of SSD sample in air";
            xWS.Rows[0][3, 2].Value = "Weight of Pycnometer + Water + Sample";
            xWS.Rows[0][4, 2].Value = "Weight of Pycnometer + Water";
            xWS.Rows[0][5, 2].Value = "Weight of Oven Dry sample";
            xWS.Rows[0][6, 2].Value = "Bulk Specific Gravity (OD)";
            xWS.Rows[0][7, 2].Value = "Bulk Specific Gravity (SSD Basis)";
            xWS.Rows[0][8, 2].Value = "Apparent Specific Gravity";
            xWS.Rows[0][9, 2].Value = "Water Absorption (% of Dry Basis)";

            xWS.Rows[k].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
            //设置Excle列宽
            xWS.Columns[0].Visible = false;
            xWS.Columns[1].Width = 300;
            xWS.Columns[2].Width = 900;
            xWS.Columns[3].Width = 300;
            xWS.Columns[4].Width = 300;
            xWS.Columns[5].Width = 300;
            // Detail records fill rows 1, 2, 3 and so on in list order, so record j lines up with
            // the label in row j+1 only when the stored rows are in serial order.
            List<CQBClasses.LTAggPyconometerDetail> xLst = xGetListDetailsByID(xID);
            for (int i = 0; i < xLst.Count; i++)
            {
                k += 1;
                // Only the three D values are written; serial number and label cells keep the
                // fixed text written above.
                xWS.Rows[k][3].Value = xLst[i].xD1;
                xWS.Rows[k][4].Value = xLst[i].xD2;
                xWS.Rows[k][5].Value = xLst[i].xD3;
            }
        }
        catch (Exception? ex)
        {
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        finally
        {
            xWB.EndUpdate();
        }
    }

    /// <summary>
    /// ToList returns a new list, so callers can add or remove items without changing mLstDay. The
    /// records themselves are shared.
    /// </summary>
    public static List<CQBClasses.LTAggPyconometer> xGetList()
    {
        try
        {
            return mLstDay.ToList<CQBClasses.LTAggPyconometer>();
        }
        catch
        {
            return new List<CQBClasses.LTAggPyconometer>();
        }
    }
    /// <summary>
    /// Returns a new list of the shared detail records, as xGetList does for headers.
    /// </summary>
    public static List<CQBClasses.LTAggPyconometerDetail> xGetListDetails()
    {
        try
        {
            return mLstDetails.ToList<CQBClasses.LTAggPyconometerDetail>();
        }
        catch
        {
            return new List<CQBClasses.LTAggPyconometerDetail>();
        }
    }

    /// <summary>
    /// Compares IDs exactly, with no trimming. Details loaded untrimmed by DownLoadDetails match
    /// only an equally untrimmed xID.
    /// </summary>
    public static List<CQBClasses.LTAggPyconometerDetail> xGetListDetailsByID(string xID)
    {
        return mLstDetails.FindAll(p => p.xSpGWAforCAggByPicometrID == xID).ToList<CQBClasses.LTAggPyconometerDetail>();
    }

    /// <summary>
    /// Builds and prints one report page for every sheet row whose hidden ID equals xID, taking the
    /// header fields from the sheet and the measurements from mLstDetails.
    /// </summary>
    public static void xPrint(SqlConnection DBConn, IWorkbook xWB, string xID)
    {
        try
        {
            Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
            CellRange xCellRange = xWS.GetUsedRange();
            // Client details are loaded once before the loop. If they come back null, the first
            // use below throws, the catch swallows it, and nothing prints.
            CQBClasses.LTClientDetail? xClientDetail = DaldaDex.LTClientDetails.DownLoad(DBConn);
            for (int i = xCellRange.TopRowIndex + 1; i <= xCellRange.BottomRowIndex; i++)
            {
                CQBClasses.LTAggPyconometer? xX = new CQBClasses.LTAggPyconometer();
                // A row with no value in column 0 throws here and ends the method. With no
                // matching row, nothing prints.
                if (xWS[i, 0].Value.ToString() == xID)
                {
                    xX.xTestingDate = xWS[i, 1].Value.ToString();
                    xX.xSampleNo = xWS[i, 2].Value.ToString();
                    xX.xSource = xWS[i, 3].Value.ToString();
                    xX.xLocation = xWS[i, 4].Value.ToString();
                    xX.xProposedUse = xWS[i, 5].Value.ToString();
                    xX.xMaterialType = xWS[i, 6].Value.ToString();
                    xX.xSamplingDate = xWS[i, 7].Value.ToString();
                    xX.xSampledBy = xWS[i, 8].Value.ToString();
                    xX.xTestedBy = xWS[i, 9].Value.ToString();
                    xX.xSPW = xWS[i, 10].Value.ToString();

                    var xPrint = new CQPrint();
                    // Page frame corners: (100,100) to (800,1000). All text and lines below are
                    // placed in these units.
                    int x0 = 100;
                    int y0 = 100;
                    int x1 = 800;
                    int y1 = 1000;

                    int x = x0; int y = y0;
                    int _y = y0;
                    xPrint.xAddLine(new CQLine(x0, y0, x1, y0, 1));
                    xPrint.xAddLine(new CQLine(x1, y0, x1, y1, 1));
                    xPrint.xAddLine(new CQLine(x1, y1, x0, y1, 1));
                    xPrint.xAddLine(new CQLine(x0, y1, x0, y0, 1));
                    _y = y;
                    // x and y move forward through += inside the calls. The project name value
                    // goes at x 250, and the line below it sits at y 145.
                    xPrint.xAddBody(new CQBody(x, y + 15, "Project name", 12));
                    xPrint.xAddBody(new CQBody(x += 150, y + 15, CQBClasses.GVar.PTM.Prj.Name, 10));
                    xPrint.xAddLine(new CQLine(x0, y += 30 + 15, x1, y, 1));

                    xPrint.xAddLine(new CQLine(x0, y += 15, x1, y, 1));
                    // Traced through the header block, the client, engineer and contractor rows
                    // sit at y 160, 180 and 200, with a vertical divider at x 250 running from y
                    // 100 down to each row line.
                    xPrint.xAddLine(new CQLine(x, _y, x, y, 1));
                    xPrint.xAddBody(new CQBody(x0, y, "Client", 12));
                    xPrint.xAddBody(new CQBody(x, y, xClientDetail.xClient, 10));
                    xPrint.xAddLine(new CQLine(x0, y += 20, x1, y, 1));
                    xPrint.xAddLine(new CQLine(x, _y, x, y, 1));
                    xPrint.xAddBody(new CQBody(x0, y, "Authority Engineer", 12));
                    xPrint.xAddBody(new CQBody(x, y, xClientDetail.xAuthorityEngineer, 10));
                    xPrint.xAddLine(new CQLine(x0, y += 20, x1, y, 1));
                    xPrint.xAddLine(new CQLine(x, _y, x, y, 1));
                    xPrint.xAddBody(new CQBody(x0, y, "EPC - Contractor", 12));
                    xPrint.xAddBody(new CQBody(x, y, xClientDetail.xEPCContractor, 10));
                    xPrint.xAddLine(new CQLine(x0, y += 20, x1, y, 1));
                    xPrint.xAddLine(new CQLine(x, _y, x, y, 1));
                    // The title sits at y 225 and the method line at y 260, with rules at y 255
                    // and 290.
                    xPrint.xAddBody(new CQBody(x0 + 15, y += 5, "SPECIFIC GRAVITY & WATER ABSORPTION FOR COARSE AGGREGATE", 14));
                    xPrint.xAddLine(new CQLine(x0, y += 30, x1, y, 1));
                    xPrint.xAddBody(new CQBody(x0 + 175, y += 5, "( As per IS 2386 Part 3) By Pyconometer Method", 12));
                    xPrint.xAddLine(new CQLine(x0, y += 30, x1, y, 1));
                    xPrint.xAddLine(new CQLine(x0, y += 5, x1, y, 1));
                    xPrint.xAddBody(new CQBody(x0, y, "Source", 10));
                    xPrint.xAddBody(new CQBody(x, y, xX.xSource, 10));
                    // These dividers run from y 400 (_y + 300) up to the current y 295, at x 250,
                    // 425 and 600.
                    xPrint.xAddLine(new CQLine(x, _y + 300, x, y, 1));
                    xPrint.xAddBody(new CQBody(x += 175, y, "Sample No.", 10));
                    xPrint.xAddLine(new CQLine(x, _y + 300, x, y, 1));
                    xPrint.xAddBody(new CQBody(x += 175, y, xX.xSampleNo, 10));
                    xPrint.xAddLine(new CQLine(x, _y + 300, x, y, 1));
                    xPrint.xAddLine(new CQLine(x0, y += 20, x1, y, 1));
                    xPrint.xAddBody(new CQBody(x0, y, "Location", 10));
                    xPrint.xAddBody(new CQBody(x = x0 + 150, y, xX.xLocation, 10));
                    xPrint.xAddBody(new CQBody(x += 175, y, "Date of Sampling", 10));
                    xPrint.xAddBody(new CQBody(x + 175, y, xX.xSamplingDate, 10));
                    xPrint.xAddLine(new CQLine(x0, y += 20, x1, y, 1));
                    xPrint.xAddBody(new CQBody(x0, y, "Proposed Use", 10));
                    xPrint.xAddBody(new CQBody(x = x0 + 150, y, xX.xProposedUse, 10));
                    xPrint.xAddBody(new CQBody(x += 175, y, "Sampled by", 10));
                    xPrint.xAddBody(new CQBody(x + 175, y, xX.xSampledBy, 10));
                    xPrint.xAddLine(new CQLine(x0, y += 20, x1, y, 1));
                    xPrint.xAddBody(new CQBody(x0, y, "Type Of Material", 10));
                    xPrint.xAddBody(new CQBody(x = x0 + 150, y, xX.xMaterialType, 10));
                    xPrint.xAddBody(new CQBody(x += 175, y, "Date Of Testing", 10));
                    xPrint.xAddBody(new CQBody(x + 175, y, xX.xTestingDate, 10));
                    xPrint.xAddLine(new CQLine(x0, y += 20, x1, y, 1));
                    xPrint.xAddBody(new CQBody(x0, y, "Period of Soaking", 10));
                    xPrint.xAddBody(new CQBody(x0, y + 20, "in water 24 Hrs", 10));
                    xPrint.xAddBody(new CQBody(x = x0 + 150, y, xX.xSPW, 10));
                    xPrint.xAddBody(new CQBody(x += 175, y, "Tested By", 10));
                    xPrint.xAddBody(new CQBody(x + 175, y, xX.xTestedBy, 10));
                    // The soaking-period label takes two text lines, so this row is 40 tall. The
                    // table header then starts at y 420.
                    xPrint.xAddLine(new CQLine(x0, y += 40, x1, y, 1));

                    // The table columns start at x 100, 150, 450, 540, 630 and 720, matching the
                    // vertical lines drawn after the rows.
                    xPrint.xAddLine(new CQLine(x0, y += 5, x1, y, 1));
                    xPrint.xAddBody(new CQBody(x0, y, "Sl No.", 10));
                    xPrint.xAddBody(new CQBody(x = x0 + 50, y, "Determination", 10));
                    xPrint.xAddBody(new CQBody(x += 300, y, "D1", 10));
                    xPrint.xAddBody(new CQBody(x += 90, y, "D2", 10));
                    xPrint.xAddBody(new CQBody(x += 90, y, "D3", 10));
                    xPrint.xAddBody(new CQBody(x += 90, y, "Average", 10));
                    xPrint.xAddLine(new CQLine(x0, y += 20, x1, y, 1));

                    // Details come from mLstDetails, not from the sheet, so they must already be
                    // loaded for this ID.
                    List<CQBClasses.LTAggPyconometerDetail> xLst = xGetListDetailsByID(xID);
                    for (int j = 0; j < xLst.Count; j++)
                    {
                        if (xLst[j].xSlNo.ToString() != null && xLst[j].xDetermination.ToString() != null && xLst[j].xD1.ToString() != null && xLst[j].xD2.ToString() != null && xLst[j].xD3.ToString() != null)
                        {
                            // Each detail row is 20 units tall, starting at y 440. About 20 rows
                            // fit above the Remark line at y 850.
                            xPrint.xAddBody(new CQBody(x0, y, xLst[j].xSlNo.ToString(), 10));
                            xPrint.xAddBody(new CQBody(x = x0 + 50, y, xLst[j].xDetermination.ToString(), 10));
                            xPrint.xAddBody(new CQBody(x += 300, y, xLst[j].xD1.ToString(), 10));
                            xPrint.xAddBody(new CQBody(x += 90, y, xLst[j].xD2.ToString(), 10));
                            xPrint.xAddBody(new CQBody(x += 90, y, xLst[j].xD3.ToString(), 10));
                            xPrint.xAddLine(new CQLine(x0, y += 20, x1, y, 1));
                        }
                    }

                    // _y becomes 405, so the column dividers run from y 405 to 850. y is set to
                    // 850 here, which fixes the Remark block below no matter how many rows
                    // printed.
                    xPrint.xAddLine(new CQLine(x = x0 + 50, _y += 305, x, y1 - 150, 1));
                    xPrint.xAddLine(new CQLine(x += 300, _y, x, y = y1 - 150, 1));
                    xPrint.xAddLine(new CQLine(x += 90, _y, x, y1 - 150, 1));
                    xPrint.xAddLine(new CQLine(x += 90, _y, x, y1 - 150, 1));
                    xPrint.xAddLine(new CQLine(x += 90, _y, x, y1 - 150, 1));

                    xPrint.xAddBody(new CQBody(x0, y, "Remark", 10));
                    xPrint.xAddLine(new CQLine(x0 + 50, y + 20, x1 - 10, y + 20, 1));
                    xPrint.xAddLine(new CQLine(x0, y + 40, x1 - 10, y + 40, 1));
                    // The signature labels sit at y 930 and 970, inside the frame's bottom edge at
                    // 1000.
                    xPrint.xAddBody(new CQBody(x0, y + 80, "Tested by", 10));
                    xPrint.xAddBody(new CQBody(x0 + 600, y + 80, "Witnessed by", 10));
                    xPrint.xAddBody(new CQBody(x0, y + 120, "EPC's Representative", 10));
                    xPrint.xAddBody(new CQBody(x0 + 575, y + 120, "Authority Engineer", 10));
                    xPrint.xAddLine(new CQLine(x0, y, x1, y, 1));
                    // Sends the finished layout to print; a second matching sheet row would build
                    // and print another page.
                    xPrint.xPrint();
                }
            }
        }
        catch
        {
        }
    }

}
