/*
 * Keeps aggregate impact value test records for the lab in memory and moves them between a SQL
 * Server database, a DevExpress spreadsheet and a printed form. Each test has one header row in
 * dbo.PTM_LabAIVFinal and trial rows in dbo.PTM_LabAIVFinalDetail, linked by xAIVFinalID equal to
 * the header's xID. Download methods clear and refill the two static lists, the populate methods
 * draw those lists onto the first worksheet, and the save, update, delete and print methods read
 * rows back from the active worksheet by the hidden ID in column 0. Detail sheets and printouts
 * show only what DownLoadDetails or AddRange last put into mLstDetails, so that list must be
 * filled before they are drawn. Most methods catch and drop every exception, so a failed call
 * usually leaves the lists or tables partly changed with no sign to the caller.
 */
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DaldaDex
{
    /// <summary>
    /// Static holder for the header and trial lists plus the SQL, sheet and print code that works
    /// on them; all callers share the same two lists.
    /// </summary>
    public class LTAIVFinals
    {
        /// <summary>
        /// Header rows currently on screen; every header download clears it first, and xPopWS and
        /// xDelete work from it.
        /// </summary>
        public static List<CQBClasses.LTAIVFinal> mLstDay = new List<CQBClasses.LTAIVFinal>();

        /// <summary>
        /// Trial rows held for display and printing; rows are matched to a header by xAIVFinalID
        /// through xGetListDetailsByID.
        /// </summary>
        public static List<CQBClasses.LTAIVFinalDetail> mLstDetails = new List<CQBClasses.LTAIVFinalDetail>();

        #region SQL Helpers >>
        /// <summary>
        /// Builds a named parameter and turns a null value into an empty string, so a null field is
        /// stored as an empty string.
        /// </summary>
        private static SqlParameter xParam(string xName, string xValue)
        {
            return new SqlParameter(xName, (object)xValue ?? "");
        }

        /// <summary>
        /// Runs one parameterised statement on the given connection; the connection must already be
        /// open, and the command is disposed once it has run.
        /// </summary>
        private static void ExeNonQueryParams(SqlConnection DBConn, string xSQL, List<SqlParameter> xParams)
        {
            using (SqlCommand cmd = new SqlCommand(xSQL, DBConn))
            {
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddRange(xParams.ToArray());
                cmd.ExecuteNonQuery();
            }
        }
        #endregion

        #region Upload >>

        #region LTAIVFinal
        /// <summary>
        /// Inserts the list in pages of up to 100 rows, each page as one multi-row INSERT with its
        /// own numbered parameters, and returns false if any page throws.
        /// </summary>
        public static bool UpLoadLst(SqlConnection DBConn, List<CQBClasses.LTAIVFinal> xLst)
        {
            try
            {
                // xIndex ends each page one past that page's last slot, and the do-while loop
                // compares it to the list count to decide whether another page is needed.
                int xIndex = 0;
                int xP = 0;
                do
                {
                    bool xF = false;
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    List<SqlParameter> xParams = new List<SqlParameter>();

                    // Parameter names restart at 0 on each page, which works because each page is
                    // its own command.
                    for (int i = 0; i < 100; i++)
                    {
                        // Worked example for 250 rows: page 0 covers 0-99, page 1 covers 100-199,
                        // page 2 covers 200-249 and ends with xIndex 299, which stops the loop.
                        xIndex = xP * 100 + i;
                        if (xIndex < xLst.Count)
                        {
                            sb.Append(",(@xID" + i + ",@xSource" + i + ",@xLocation" + i + ",@xSamplingDate" + i + "," +
                                                "@xTestingDate" + i + ",@xProposedUse" + i + ",@xTestedBy" + i + ")");
                            xParams.Add(xParam("@xID" + i, xLst[xIndex].xID));
                            xParams.Add(xParam("@xSource" + i, xLst[xIndex].xSource));
                            xParams.Add(xParam("@xLocation" + i, xLst[xIndex].xLocation));
                            xParams.Add(xParam("@xSamplingDate" + i, xLst[xIndex].xSamplingDate));
                            xParams.Add(xParam("@xTestingDate" + i, xLst[xIndex].xTestingDate));
                            xParams.Add(xParam("@xProposedUse" + i, xLst[xIndex].xProposedUse));
                            xParams.Add(xParam("@xTestedBy" + i, xLst[xIndex].xTestedBy));

                            // xF marks that this page holds at least one row; with exactly 200
                            // rows a third page is still visited, finds no rows and sends nothing.
                            xF = true;
                        }
                    }
                    xP = xP + 1;
                    if (xF)
                    {

                        // Substring(1) drops the comma in front of the first value group so the
                        // VALUES list starts cleanly.
                        string mSQL = "INSERT INTO dbo.PTM_LabAIVFinal (xID,xSource,xLocation,xSamplingDate,xTestingDate,xProposedUse,xTestedBy) VALUES" + sb.ToString().Substring(1);
                        ExeNonQueryParams(DBConn, mSQL, xParams);
                    }
                } while (xIndex < xLst.Count);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Empties the whole header table and then inserts each row of mLstDay one statement at a
        /// time; an error stops the loop silently and leaves only the rows inserted before it.
        /// </summary>
        public static void UpLoadAll(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_LabAIVFinal", false);
                foreach (CQBClasses.LTAIVFinal xRow in mLstDay)
                {
                    string xV = "@xID,@xSource,@xLocation," +
                                          "@xSamplingDate,@xTestingDate," +
                                          "@xProposedUse,@xTestedBy";

                    // xID is written back with each row, so detail rows keep their link to the
                    // header.
                    string xSQL = "INSERT INTO dbo.PTM_LabAIVFinal (xID,xSource,xLocation,xSamplingDate,xTestingDate,xProposedUse,xTestedBy) VALUES (" + xV + ")";
                    ExeNonQueryParams(DBConn, xSQL, new List<SqlParameter>
                    {
                        xParam("@xID", xRow.xID),
                        xParam("@xSource", xRow.xSource),
                        xParam("@xLocation", xRow.xLocation),
                        xParam("@xSamplingDate", xRow.xSamplingDate),
                        xParam("@xTestingDate", xRow.xTestingDate),
                        xParam("@xProposedUse", xRow.xProposedUse),
                        xParam("@xTestedBy", xRow.xTestedBy)
                    });
                }
            }
            catch
            {

            }
        }
        #endregion

        #region LTAIVFinalDetail
        /// <summary>
        /// Same paging scheme as UpLoadLst for trial rows, five parameters per row, returning false
        /// if a page throws.
        /// </summary>
        public static bool UpLoadDetails(SqlConnection DBConn, List<CQBClasses.LTAIVFinalDetail> xLst)
        {
            try
            {
                int xIndex = 0;
                int xP = 0;
                do
                {
                    bool xF = false;
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    List<SqlParameter> xParams = new List<SqlParameter>();
                    for (int i = 0; i < 100; i++)
                    {
                        xIndex = xP * 100 + i;
                        if (xIndex < xLst.Count)
                        {
                            sb.Append(",(@xAIVFinalID" + i + ",@xDescription" + i + ",@xTrial1" + i + "," +
                                              "@xTrial2" + i + ",@xTrial3" + i + ")");
                            xParams.Add(xParam("@xAIVFinalID" + i, xLst[xIndex].xAIVFinalID));
                            xParams.Add(xParam("@xDescription" + i, xLst[xIndex].xDescription));
                            xParams.Add(xParam("@xTrial1" + i, xLst[xIndex].xTrial1.ToString()));
                            xParams.Add(xParam("@xTrial2" + i, xLst[xIndex].xTrial2.ToString()));
                            xParams.Add(xParam("@xTrial3" + i, xLst[xIndex].xTrial3.ToString()));
                            xF = true;
                        }
                    }
                    xP = xP + 1;
                    if (xF)
                    {
                        string mSQL = "INSERT INTO dbo.PTM_LabAIVFinalDetail (xAIVFinalID,xDescription,xTrial1,xTrial2,xTrial3) VALUES" + sb.ToString().Substring(1);
                        ExeNonQueryParams(DBConn, mSQL, xParams);
                    }
                } while (xIndex < xLst.Count);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Empties the whole detail table and re-inserts mLstDetails row by row, with errors
        /// swallowed as in UpLoadAll.
        /// </summary>
        public static void UpLoadDetailsAll(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_LabAIVFinalDetail", false);
                foreach (CQBClasses.LTAIVFinalDetail xRow in mLstDetails)
                {
                    string xV = "@xAIVFinalID,@xDescription,@xTrial1," +
                                      "@xTrial2,@xTrial3";

                    string xSQL = "INSERT INTO dbo.PTM_LabAIVFinalDetail (xAIVFinalID,xDescription,xTrial1,xTrial2,xTrial3) VALUES (" + xV + ")";
                    ExeNonQueryParams(DBConn, xSQL, new List<SqlParameter>
                    {
                        xParam("@xAIVFinalID", xRow.xAIVFinalID),
                        xParam("@xDescription", xRow.xDescription),
                        xParam("@xTrial1", xRow.xTrial1.ToString()),
                        xParam("@xTrial2", xRow.xTrial2.ToString()),
                        xParam("@xTrial3", xRow.xTrial3.ToString())
                    });
                }
            }
            catch
            {

            }
        }
        #endregion

        #endregion

        #region Download >>

        #region LTAIVFinal
        /// <summary>
        /// Refills mLstDay with headers whose stored testing date text equals xDate exactly;
        /// headers saved by xSave hold that date in yyyyMMdd form.
        /// </summary>
        public static void DownLoadByDay(SqlConnection DBConn, string xDate)
        {
            try
            {
                mLstDay.Clear();
                // The comparison is on text, so the caller's date string must use the same form as
                // the stored one.
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_LabAIVFinal WHERE xTestingDate = @xDate", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.Add(xParam("@xDate", xDate));
                using (SqlDataReader DR = cmd.ExecuteReader())
                {

                    while (DR.Read())
                    {
                        CQBClasses.LTAIVFinal xRow = new CQBClasses.LTAIVFinal();

                        xRow.xID = DR["xID"].ToString();
                        xRow.xSource = DR["xSource"].ToString();
                        xRow.xLocation = DR["xLocation"].ToString();
                        xRow.xSamplingDate = DR["xSamplingDate"].ToString();
                        xRow.xTestingDate = DR["xTestingDate"].ToString();
                        xRow.xProposedUse = DR["xProposedUse"].ToString();
                        xRow.xTestedBy = DR["xTestedBy"].ToString();

                        mLstDay.Add(xRow);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Refills mLstDay with every header; unlike the by-day and by-ID loads, each field here is
        /// trimmed.
        /// </summary>
        public static void DownLoadAll(SqlConnection DBConn)
        {
            try
            {
                mLstDay.Clear();
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_LabAIVFinal", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader DR = cmd.ExecuteReader())
                {

                    while (DR.Read())
                    {
                        CQBClasses.LTAIVFinal xRow = new CQBClasses.LTAIVFinal();

                        xRow.xID = DR["xID"].ToString().Trim();
                        xRow.xSource = DR["xSource"].ToString().Trim();
                        xRow.xLocation = DR["xLocation"].ToString().Trim();
                        xRow.xSamplingDate = DR["xSamplingDate"].ToString().Trim();
                        xRow.xTestingDate = DR["xTestingDate"].ToString().Trim();
                        xRow.xProposedUse = DR["xProposedUse"].ToString().Trim();
                        xRow.xTestedBy = DR["xTestedBy"].ToString().Trim();

                        mLstDay.Add(xRow);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Refills mLstDay with the header or headers matching xID, fields untrimmed.
        /// </summary>
        public static void DownLoadByID(SqlConnection DBConn, string xID)
        {
            try
            {
                mLstDay.Clear();
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_LabAIVFinal WHERE xID = @xID", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.Add(xParam("@xID", xID));
                using (SqlDataReader DR = cmd.ExecuteReader())
                {

                    while (DR.Read())
                    {
                        CQBClasses.LTAIVFinal xRow = new CQBClasses.LTAIVFinal();

                        xRow.xID = DR["xID"].ToString();
                        xRow.xSource = DR["xSource"].ToString();
                        xRow.xLocation = DR["xLocation"].ToString();
                        xRow.xSamplingDate = DR["xSamplingDate"].ToString();
                        xRow.xTestingDate = DR["xTestingDate"].ToString();
                        xRow.xProposedUse = DR["xProposedUse"].ToString();
                        xRow.xTestedBy = DR["xTestedBy"].ToString();

                        mLstDay.Add(xRow);
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region LTAIVFinalDetail
        /// <summary>
        /// Refills mLstDetails with the trial rows of one test, replacing the details of any other
        /// test loaded before.
        /// </summary>
        public static void DownLoadDetails(SqlConnection DBConn, string xAIVFinalID)
        {
            try
            {
                mLstDetails.Clear();
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_LabAIVFinalDetail WHERE xAIVFinalID = @xAIVFinalID", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.Add(xParam("@xAIVFinalID", xAIVFinalID));
                using (SqlDataReader DR = cmd.ExecuteReader())
                {

                    while (DR.Read())
                    {
                        CQBClasses.LTAIVFinalDetail xRow = new CQBClasses.LTAIVFinalDetail();

                        xRow.xAIVFinalID = DR["xAIVFinalID"].ToString();
                        xRow.xDescription = DR["xDescription"].ToString();
                        // A trial value whose text doesn't parse as a double throws; the catch
                        // ends the read, so the list keeps only the rows read before it.
                        xRow.xTrial1 = Convert.ToDouble(DR["xTrial1"].ToString());
                        xRow.xTrial2 = Convert.ToDouble(DR["xTrial2"].ToString());
                        xRow.xTrial3 = Convert.ToDouble(DR["xTrial3"].ToString());

                        mLstDetails.Add(xRow);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads every trial row of every test into mLstDetails, trimming the ID and description
        /// but not the trial values.
        /// </summary>
        public static void DownLoadDetailsAll(SqlConnection DBConn)
        {
            try
            {
                mLstDetails.Clear();
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_LabAIVFinalDetail", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader DR = cmd.ExecuteReader())
                {

                    while (DR.Read())
                    {
                        CQBClasses.LTAIVFinalDetail xRow = new CQBClasses.LTAIVFinalDetail();

                        xRow.xAIVFinalID = DR["xAIVFinalID"].ToString().Trim();
                        xRow.xDescription = DR["xDescription"].ToString().Trim();
                        xRow.xTrial1 = Convert.ToDouble(DR["xTrial1"].ToString());
                        xRow.xTrial2 = Convert.ToDouble(DR["xTrial2"].ToString());
                        xRow.xTrial3 = Convert.ToDouble(DR["xTrial3"].ToString());

                        mLstDetails.Add(xRow);
                    }
                }
            }
            catch
            {
            }
        }
        #endregion
        #endregion

        #region Expose Members >>

        #region LTAIVFinal
        /// <summary>
        /// Adds headers to mLstDay, first emptying it when xClear is true.
        /// </summary>
        public static void AddRange(List<CQBClasses.LTAIVFinal> xLst, bool xClear)
        {
            if (xClear) { mLstDay.Clear(); }
            mLstDay.AddRange(xLst);
        }
        #endregion

        #region LTAIVFinalDetail
        /// <summary>
        /// Adds trial rows to mLstDetails, first emptying it when xClear is true.
        /// </summary>
        public static void AddRange(List<CQBClasses.LTAIVFinalDetail> xLst, bool xClear)
        {
            if (xClear) { mLstDetails.Clear(); }
            mLstDetails.AddRange(xLst);
        }
        #endregion
        #endregion

        #region Save >>

        #region Save LTAIVFinal

        /// <summary>
        /// Inserts only the new rows of the active sheet; a row counts as new when its hidden
        /// column 0 is empty or shorter than 18 characters, which is the length of IDs made here.
        /// </summary>
        public static void xSave(IWorkbook xWB, SqlConnection DBConn)
        {
            try
            {
                Worksheet worksheet = xWB.Worksheets.ActiveWorksheet;
                CellRange xRange = worksheet.GetUsedRange();
                List<CQBClasses.LTAIVFinal> xLst = new List<CQBClasses.LTAIVFinal>();


                // Starts one row below the top of the used range so the header row is not read as
                // data.
                for (int i = xRange.TopRowIndex + 1; i <= xRange.BottomRowIndex; i++)
                {
                    if (worksheet[i, 0].Value == null || worksheet[i, 0].Value.ToString().Length < 18)
                    {
                        CQBClasses.LTAIVFinal xRow = new CQBClasses.LTAIVFinal();
                        // The ID is the current time as yyMMddhhmmssffff (16 characters) followed
                        // by the row index, whose two digits are copied into the format as literal
                        // text; row 7 gives an 18-character ID ending in 07.
                        xRow.xID = System.DateTime.Now.ToString("yyMMddhhmmssffff" + i.ToString("00"));

                        // A new row with any empty required cell is skipped; the other new rows
                        // are still uploaded.
                        if (worksheet[i, 1].Value == null || worksheet[i, 1].Value == "") { continue; }
                        if (worksheet[i, 2].Value == null || worksheet[i, 2].Value == "") { continue; }
                        if (worksheet[i, 3].Value == null || worksheet[i, 3].Value == "") { continue; }
                        if (worksheet[i, 4].Value == null || worksheet[i, 4].Value == "") { continue; }
                        if (worksheet[i, 5].Value == null || worksheet[i, 5].Value == "") { continue; }
                        if (worksheet[i, 6].Value == null || worksheet[i, 6].Value == "") { continue; }

                        // Column 1 must hold a real date value; if it does not, the cast throws
                        // and the catch ends the method before UpLoadLst, so no row from this
                        // sheet is saved.
                        xRow.xTestingDate = ((DateTime)worksheet[i, 1].Value.ToObject()).ToString("yyyyMMdd");
                        xRow.xSource = worksheet[i, 2].Value.ToString();
                        xRow.xLocation = worksheet[i, 3].Value.ToString();
                        // The sampling date is stored as the cell's text, not reformatted like the
                        // testing date.
                        xRow.xSamplingDate = worksheet[i, 4].Value.ToString();
                        xRow.xProposedUse = worksheet[i, 5].Value.ToString();
                        xRow.xTestedBy = worksheet[i, 6].Value.ToString();

                        xLst.Add(xRow);
                    }
                }
                // Rows with an ID of 18 characters or more are never inserted here; changes to
                // them go through xUpDate.
                UpLoadLst(DBConn, xLst);

            }
            catch
            {
            }
        }
        #endregion

        #region Save LTAIVFinalDetail

        /// <summary>
        /// Replaces all detail rows of test xID with the sheet's rows below the header. The old
        /// rows are deleted after the new ones are parsed. If a cell is empty or not numeric, the
        /// old rows stay and the new ones are never uploaded. The method returns true in every
        /// case.
        /// </summary>
        public static bool xSaveDetails(IWorkbook xWBDetail, string xID, SqlConnection DBConn)
        {
            try
            {
                Worksheet worksheet = xWBDetail.Worksheets.ActiveWorksheet;
                CellRange xRange = worksheet.GetUsedRange();
                List<CQBClasses.LTAIVFinalDetail> xLst = new List<CQBClasses.LTAIVFinalDetail>();
                // Each used row below the header becomes one trial row; column 0 of the sheet is
                // ignored because the ID comes from the xID argument.
                for (int i = xRange.TopRowIndex + 1; i <= xRange.BottomRowIndex; i++)
                {
                    CQBClasses.LTAIVFinalDetail xRow = new CQBClasses.LTAIVFinalDetail();
                    xRow.xAIVFinalID = xID;
                    // Column 1 holds the description text, which on a sheet drawn by xPopWSDetails
                    // is the label placed there.
                    xRow.xDescription = worksheet[i, 1].Value.ToString();
                    xRow.xTrial1 = Convert.ToDouble(worksheet[i, 2].Value.ToString());
                    xRow.xTrial2 = Convert.ToDouble(worksheet[i, 3].Value.ToString());
                    xRow.xTrial3 = Convert.ToDouble(worksheet[i, 4].Value.ToString());

                    xLst.Add(xRow);
                }
                // Deleting only after every row has parsed keeps the stored trials whenever a cell
                // fails to convert.
                DeleteDetails(DBConn, xID);
                UpLoadDetails(DBConn, xLst);

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            return true;
        }

        #endregion

        #endregion

        #region Delete >>

        #region Delete LTAIV

        /// <summary>
        /// Deletes the header row or rows with this ID; errors are swallowed.
        /// </summary>
        public static void Delete(SqlConnection DBConn, string xID)
        {
            try
            {
                string xSQLDelete = "DELETE FROM dbo.PTM_LabAIVFinal WHERE xID = @xID";
                ExeNonQueryParams(DBConn, xSQLDelete, new List<SqlParameter> { xParam("@xID", xID) });
            }
            catch
            {
            }
        }
        #endregion

        #region Delete LTAIVFinalDetail
        /// <summary>
        /// Deletes all trial rows linked to this test ID; errors are swallowed.
        /// </summary>
        public static void DeleteDetails(SqlConnection DBConn, string xID)
        {
            try
            {
                string xSQLDelete = "DELETE FROM dbo.PTM_LabAIVFinalDetail WHERE xAIVFinalID = @xID";
                ExeNonQueryParams(DBConn, xSQLDelete, new List<SqlParameter> { xParam("@xID", xID) });
            }
            catch
            {
            }
        }
        #endregion

        #endregion

        #region Update >>

        #region Update LTAIVFinal
        /// <summary>
        /// Writes the sheet row whose hidden column 0 equals xID back to its header record.
        /// </summary>
        public static void xUpDate(IWorkbook xWB, SqlConnection DBConn, string xID)
        {
            try
            {
                Worksheet worksheet = xWB.Worksheets.ActiveWorksheet;

                CellRange xRange = worksheet.GetUsedRange();

                // Rows are checked in order, and the first row with an empty required cell ends
                // the whole method, so a match after such a row is never written.
                for (int i = xRange.TopRowIndex + 1; i <= xRange.BottomRowIndex; i++)
                {
                    CQBClasses.LTAIVFinal xRow = new CQBClasses.LTAIVFinal();
                    if (worksheet[i, 1].Value == null || worksheet[i, 1].Value == "") { return; }
                    if (worksheet[i, 2].Value == null || worksheet[i, 2].Value == "") { return; }
                    if (worksheet[i, 3].Value == null || worksheet[i, 3].Value == "") { return; }
                    if (worksheet[i, 4].Value == null || worksheet[i, 4].Value == "") { return; }
                    if (worksheet[i, 5].Value == null || worksheet[i, 5].Value == "") { return; }
                    if (worksheet[i, 6].Value == null || worksheet[i, 6].Value == "") { return; }

                    // Every row with this ID gets the same update, one statement per matching row.
                    if (worksheet[i, 0].Value.ToString() == xID)
                    {
                        // The testing date is read from the sheet, but the SET clause below leaves
                        // xTestingDate out, so the stored testing date keeps its value.
                        xRow.xTestingDate = worksheet[i, 1].Value.ToString();
                        xRow.xSource = worksheet[i, 2].Value.ToString();
                        xRow.xLocation = worksheet[i, 3].Value.ToString();
                        xRow.xSamplingDate = worksheet[i, 4].Value.ToString();
                        xRow.xProposedUse = worksheet[i, 5].Value.ToString();
                        xRow.xTestedBy = worksheet[i, 6].Value.ToString();

                        ExeNonQueryParams(DBConn, "UPDATE dbo.PTM_LabAIVFinal  SET " +
                            "xSource = @xSource," +
                            "xLocation = @xLocation," +
                            "xSamplingDate = @xSamplingDate," +
                            "xProposedUse = @xProposedUse," +
                            "xTestedBy = @xTestedBy WHERE xID = @xID ;",
                            new List<SqlParameter>
                            {
                                xParam("@xSource", xRow.xSource),
                                xParam("@xLocation", xRow.xLocation),
                                xParam("@xSamplingDate", xRow.xSamplingDate),
                                xParam("@xProposedUse", xRow.xProposedUse),
                                xParam("@xTestedBy", xRow.xTestedBy),
                                xParam("@xID", xID)
                            });
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #endregion

        #region Spread Sheet Buttons >>

        #region Spread Sheet Delete Button
        /// <summary>
        /// Deletes the header and then its trials, removes the header from mLstDay, then redraws the
        /// sheet from mLstDay. Nothing is reloaded from the database here.
        /// </summary>
        public static void xDelete(SqlConnection DBConn, IWorkbook xWB, string xID)
        {
            try
            {
                // The sheet is fetched but xPopWS below redraws Worksheets[0] from mLstDay rather
                // than using it.
                Worksheet worksheet = xWB.Worksheets.ActiveWorksheet;
                Delete(DBConn, xID);
                // Only the stored trials are deleted; mLstDetails is not changed here.
                DeleteDetails(DBConn, xID);
                mLstDay.RemoveAll(p => p.xID == xID);
                xPopWS(xWB);

            }
            catch
            {
            }
        }
        #endregion

        #endregion

        #region Populate Work sheets >>

        #region Populate Work sheet LTAIVFinal

        /// <summary>
        /// Clears the first worksheet and redraws it from mLstDay as a header row plus one data row
        /// per test, in list order.
        /// </summary>
        public static void xPopWS(IWorkbook xWB)
        {
            try
            {
                // BeginUpdate is paired with EndUpdate in the finally block, so sheet updates
                // resume even when drawing throws.
                xWB.BeginUpdate();
                // The sheet drawn here is Worksheets[0], while the save, update and print methods
                // read ActiveWorksheet, so both refer to the same sheet only while the first sheet
                // is active.
                Worksheet xWSInitial = xWB.Worksheets[0];

                xWSInitial.Clear(xWSInitial.GetUsedRange());

                int xRowIndex = 0;

                Row xRow = xWSInitial.Rows[0];
                xWSInitial.Rows[0].Font.Bold = true;
                // Freezes the header row so it stays visible while scrolling.
                xWSInitial.FreezeRows(0);
                xRow[0].Value = "ID";
                xRow[1].Value = "Date of Testing";
                xRow[2].Value = "Source";
                xRow[3].Value = "Location";
                xRow[4].Value = "Date of Sampling";
                xRow[5].Value = "Proposed Use";
                xRow[6].Value = "Tested By";

                xWSInitial.Rows[xRowIndex].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);

                // Column 0 holds the record ID used to match rows in xSave, xUpDate and xPrint,
                // and is hidden from the user.
                xWSInitial.Columns[0].Visible = false;
                xWSInitial.Columns[1].Width = 350;
                xWSInitial.Columns[2].Width = 200;
                xWSInitial.Columns[3].Width = 250;
                xWSInitial.Columns[4].Width = 400;
                xWSInitial.Columns[5].Width = 300;
                xWSInitial.Columns[6].Width = 300;

                // Data rows start at row 1, right under the header, so row index i+1 shows
                // mLstDay[i].
                for (int i = 0; i < mLstDay.Count; i++)
                {
                    xRowIndex++;

                    xRow = xWSInitial.Rows[xRowIndex];
                    xRow[0].Value = mLstDay[i].xID;
                    xRow[1].Value = mLstDay[i].xTestingDate;
                    xRow[2].Value = mLstDay[i].xSource;
                    xRow[3].Value = mLstDay[i].xLocation;
                    xRow[4].Value = mLstDay[i].xSamplingDate;
                    xRow[5].Value = mLstDay[i].xProposedUse;
                    xRow[6].Value = mLstDay[i].xTestedBy;

                    xWSInitial.Rows[xRowIndex].Fill.BackgroundColor = Color.LightCyan;
                    xWSInitial.Rows[xRowIndex].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
                }
                xRowIndex++;

                CellRange xRange;
                xRange = xWSInitial.Columns[1];
                // Columns 1 and 4 get a date picker editor, and xSave casts column 1 to a date.
                xWSInitial.CustomCellInplaceEditors.Add(xRange, CustomCellInplaceEditorType.DateEdit);
                xRange = xWSInitial.Columns[4];
                xWSInitial.CustomCellInplaceEditors.Add(xRange, CustomCellInplaceEditorType.DateEdit);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {

                xWB.EndUpdate();
            }
        }
        #endregion

        #region Populate Work sheet LTAIVFinalDetail

        /// <summary>
        /// Clears the first worksheet and draws the trial grid for one test from the in-memory
        /// detail list, not from the database.
        /// </summary>
        public static void xPopWSDetails(IWorkbook xWB, string xID)
        {
            try
            {
                xWB.BeginUpdate();
                Worksheet xWSInitial = xWB.Worksheets[0];

                xWSInitial.Clear(xWSInitial.GetUsedRange());

                int xRowIndex = 0;

                Row xRow = xWSInitial.Rows[0];

                xRow[0].Value = "AIVFinalID";
                xRow[1].Value = "Description";
                xRow[2].Value = "Trial 1";
                xRow[3].Value = "Trial 2";
                xRow[4].Value = "Trial 3";
                xWSInitial.Rows[0].Font.Bold = true;
                xWSInitial.FreezeRows(0);


                // The two-index form is offset from the header row, placing the five description
                // labels in column 1 of rows 1 to 5 beside the trial columns.
                xRow[1, 1].Value = "Weight of Surface Dry Sample Passing mm\nand retained on 10 mm IS sieves, W1";
                xRow[2, 1].Value = "Weight of fraction passing 2.36 mm IS sieve\nafter the Test W2";
                xRow[3, 1].Value = "Weight of fraction retained on 2.36 mm IS\nafter the Test W3";
                xRow[4, 1].Value = "A.I.V. = (W2 / W1)X100";
                xRow[5, 1].Value = "Average value of A.I.V. (%)";

                xWSInitial.Rows[xRowIndex].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);

                xWSInitial.Columns[0].Visible = false;
                xRow[1].ColumnWidth = 1600;
                xRow[2].ColumnWidth = 300;
                xRow[3].ColumnWidth = 300;
                xRow[4].ColumnWidth = 300;

                // Uses whatever mLstDetails holds, so DownLoadDetails for this ID must run first
                // or the grid shows no trials.
                List<CQBClasses.LTAIVFinalDetail> xLst = xGetListDetailsByID(xID);

                for (int i = 0; i < xLst.Count; i++)
                {
                    xRowIndex++;

                    xRow = xWSInitial.Rows[xRowIndex];
                    // Only the trial columns are filled; each trial row lines up with the
                    // description label at the same row by position alone.
                    xRow[2].Value = xLst[i].xTrial1;
                    xRow[3].Value = xLst[i].xTrial2;
                    xRow[4].Value = xLst[i].xTrial3;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                xWB.EndUpdate();
            }
        }
        #endregion

        #endregion

        #region Get List >>

        #region Get List LTAIVFinal

        /// <summary>
        /// Returns a new list with the current headers, so the caller can change the list without
        /// changing mLstDay.
        /// </summary>
        public static List<CQBClasses.LTAIVFinal> xGetList()
        {
            try
            {
                return mLstDay.ToList();
            }
            catch
            {
                return new List<CQBClasses.LTAIVFinal>();
            }
        }
        #endregion

        #region Get List LTAIVFinalDetail

        /// <summary>
        /// Returns a new list with the current trial rows.
        /// </summary>
        public static List<CQBClasses.LTAIVFinalDetail> xGetListDetails()
        {
            try
            {
                return mLstDetails.ToList();
            }
            catch
            {
                return new List<CQBClasses.LTAIVFinalDetail>();
            }
        }
        #endregion

        #region Get List LTAIVFinalDetail By ID
        /// <summary>
        /// Picks the trial rows of one test from mLstDetails in their stored order.
        /// </summary>
        public static List<CQBClasses.LTAIVFinalDetail> xGetListDetailsByID(string xID)
        {
            return mLstDetails.FindAll(p => p.xAIVFinalID == xID).ToList();
        }
        #endregion

        #endregion

        #region Print >>
        /// <summary>
        /// Builds and prints the test form for the sheet row whose hidden ID equals xID, using
        /// client details from the database and trials from mLstDetails.
        /// </summary>
        public static void xPrint(SqlConnection DBConn, IWorkbook xWB, string xID)
        {
            try
            {
                // Reads the active worksheet, which must be the header sheet drawn by xPopWS for
                // the IDs to match.
                Worksheet WS = xWB.Worksheets.ActiveWorksheet;
                CellRange range = WS.GetUsedRange();



                // Client details are loaded once before the scan and reused for every matching
                // row.
                CQBClasses.LTClientDetail p1 = LTClientDetails.DownLoad(DBConn);
                for (int i = range.TopRowIndex + 1; i <= range.BottomRowIndex; i++)
                {
                    CQBClasses.LTAIVFinal xRow = new CQBClasses.LTAIVFinal();
                    // Each matching row prints its own complete page.
                    if (WS[i, 0].Value.ToString() == xID)
                    {
                        xRow.xTestingDate = WS[i, 1].Value.ToString();
                        xRow.xSource = WS[i, 2].Value.ToString();
                        xRow.xLocation = WS[i, 3].Value.ToString();
                        xRow.xSamplingDate = WS[i, 4].Value.ToString();
                        xRow.xProposedUse = WS[i, 5].Value.ToString();
                        xRow.xTestedBy = WS[i, 6].Value.ToString();

                        CQPrint popPrn = new CQPrint();

                        // The frame runs from (100,100) to (800,1000), and xSY is the running top
                        // of the next row of text.
                        int pX1 = 100;
                        int pY1 = 100;

                        int pX2 = 800;
                        int pY2 = 1000;

                        int xSX = pX1;
                        int xSY = pY1;

                        int iy = 0;

                        popPrn.xAddLine(new CQLine(pX1, pY1, pX2, pY1, 1));
                        popPrn.xAddLine(new CQLine(pX2, pY1, pX2, pY2, 1));
                        popPrn.xAddLine(new CQLine(pX2, pY2, pX1, pY2, 1));
                        popPrn.xAddLine(new CQLine(pX1, pY2, pX1, pY1, 1));

                        iy = xSY;
                        // Project name text sits at y 115, the rules fall at 145 and 160, and xSX
                        // moves to 250, the x of the value column for the label rows below.
                        popPrn.xAddBody(new CQBody(xSX, xSY + 15, "Project name", 12));
                        popPrn.xAddBody(new CQBody(xSX = xSX + 150, xSY + 15, CQBClasses.GVar.PTM.Prj.Name, 10));
                        popPrn.xAddLine(new CQLine(pX1, xSY = xSY + 45, pX2, xSY, 1));
                        popPrn.xAddLine(new CQLine(pX1, xSY = xSY + 15, pX2, xSY, 1));
                        popPrn.xAddLine(new CQLine(xSX, iy, xSX, xSY, 1));

                        popPrn.xAddBody(new CQBody(pX1, xSY, "Client", 12));
                        popPrn.xAddBody(new CQBody(xSX, xSY, p1.xClient, 10));
                        // Client, Authority Engineer and EPC rows are each 20 units tall, so the
                        // EPC rule lands at y 220.
                        popPrn.xAddLine(new CQLine(pX1, xSY = xSY + 20, pX2, xSY, 1));
                        popPrn.xAddLine(new CQLine(xSX, iy, xSX, xSY, 1));

                        popPrn.xAddBody(new CQBody(pX1, xSY, "Authority Engineer", 12));
                        popPrn.xAddBody(new CQBody(xSX, xSY, p1.xAuthorityEngineer, 10));
                        popPrn.xAddLine(new CQLine(pX1, xSY = xSY + 20, pX2, xSY, 1));
                        popPrn.xAddLine(new CQLine(xSX, iy, xSX, xSY, 1));

                        popPrn.xAddBody(new CQBody(pX1, xSY, "EPC - Contractor", 12));
                        popPrn.xAddBody(new CQBody(xSX, xSY, p1.xEPCContractor, 10));
                        popPrn.xAddLine(new CQLine(pX1, xSY = xSY + 20, pX2, xSY, 1));
                        popPrn.xAddLine(new CQLine(xSX, iy, xSX, xSY, 1));

                        // Title at y 225 and standard line at 260, each followed by a rule 30
                        // below, then a double rule at 295.
                        popPrn.xAddBody(new CQBody(pX1 + 150, xSY = xSY + 5, "AGGREGATE IMPACT VALUE TEST", 14));
                        popPrn.xAddLine(new CQLine(pX1, xSY = xSY + 30, pX2, xSY, 1));
                        popPrn.xAddBody(new CQBody(pX1 + 250, xSY = xSY + 5, "As per IS 2386 Part - 4", 12));
                        popPrn.xAddLine(new CQLine(pX1, xSY = xSY + 30, pX2, xSY, 1));

                        popPrn.xAddLine(new CQLine(pX1, xSY = xSY + 5, pX2, xSY, 1));

                        popPrn.xAddBody(new CQBody(pX1, xSY, "Location", 10));
                        popPrn.xAddBody(new CQBody(xSX, xSY, xRow.xLocation, 10));
                        popPrn.xAddLine(new CQLine(xSX, iy + 240, xSX, xSY, 1));

                        // Labels and values sit at x 250, 425 and 600, each 175 apart.
                        popPrn.xAddBody(new CQBody(xSX = xSX + 175, xSY, "Date of Sampling", 10));
                        popPrn.xAddLine(new CQLine(xSX, iy + 240, xSX, xSY, 1));

                        popPrn.xAddBody(new CQBody(xSX = xSX + 175, xSY, xRow.xSamplingDate, 10));
                        popPrn.xAddLine(new CQLine(xSX, iy + 240, xSX, xSY, 1));

                        popPrn.xAddLine(new CQLine(pX1, xSY = xSY + 20, pX2, xSY, 1));

                        popPrn.xAddBody(new CQBody(pX1, xSY, "Source", 10));
                        popPrn.xAddBody(new CQBody(xSX = pX1 + 150, xSY, xRow.xSource, 10));

                        popPrn.xAddBody(new CQBody(xSX = xSX + 175, xSY, "Date of Testing", 10));
                        popPrn.xAddBody(new CQBody(xSX + 175, xSY, xRow.xTestingDate, 10));

                        popPrn.xAddLine(new CQLine(pX1, xSY = xSY + 20, pX2, xSY, 1));

                        popPrn.xAddBody(new CQBody(pX1, xSY, "Proposed Use", 10));
                        popPrn.xAddBody(new CQBody(xSX = pX1 + 150, xSY, xRow.xProposedUse, 10));

                        popPrn.xAddBody(new CQBody(xSX = xSX + 175, xSY, "Tested by", 10));
                        popPrn.xAddBody(new CQBody(xSX + 175, xSY, xRow.xTestedBy, 10));

                        popPrn.xAddLine(new CQLine(pX1, xSY = xSY + 20, pX2, xSY, 1));

                        popPrn.xAddLine(new CQLine(pX1, xSY = xSY + 5, pX2, xSY, 1));
                        // Trial column headings sit at x 400, 530 and 660, and the first trial row
                        // starts at y 380.
                        popPrn.xAddBody(new CQBody(pX1, xSY, "Description", 10));
                        popPrn.xAddBody(new CQBody(xSX = pX1 + 300, xSY, "Trial1", 10));
                        popPrn.xAddBody(new CQBody(xSX = xSX + 130, xSY, "Trial2", 10));
                        popPrn.xAddBody(new CQBody(xSX = xSX + 130, xSY, "Trial3", 10));
                        popPrn.xAddLine(new CQLine(pX1, xSY = xSY + 20, pX2, xSY, 1));

                        List<CQBClasses.LTAIVFinalDetail> xLstDetails = xGetListDetailsByID(xID);
                        // Each trial row takes 40 units, so three trials end at y 500.
                        for (int i1 = 0; i1 < xLstDetails.Count; i1++)
                        {
                            if (xLstDetails[i1].xDescription.ToString() != null && xLstDetails[i1].xTrial1.ToString() != null &&
                                xLstDetails[i1].xTrial2.ToString() != null && xLstDetails[i1].xTrial3.ToString() != null)
                            {
                                popPrn.xAddBody(new CQBody(pX1, xSY, xLstDetails[i1].xDescription.ToString(), 10));
                                popPrn.xAddBody(new CQBody(xSX = pX1 + 300, xSY, xLstDetails[i1].xTrial1.ToString(), 10));
                                popPrn.xAddBody(new CQBody(xSX = xSX + 130, xSY, xLstDetails[i1].xTrial2.ToString(), 10));
                                popPrn.xAddBody(new CQBody(xSX = xSX + 130, xSY, xLstDetails[i1].xTrial3.ToString(), 10));
                                popPrn.xAddLine(new CQLine(pX1, xSY = xSY + 40, pX2, xSY, 1));
                            }
                        }


                        // The three trial column dividers run from y 345 down to 850, and xSY is
                        // reset to 850 so the remark block sits at a fixed height whatever the
                        // number of trials.
                        popPrn.xAddLine(new CQLine(xSX = pX1 + 300, iy = iy + 245, xSX, pY2 - 150, 1));
                        popPrn.xAddLine(new CQLine(xSX = xSX + 130, iy, xSX, xSY = pY2 - 150, 1));
                        popPrn.xAddLine(new CQLine(xSX = xSX + 130, iy, xSX, pY2 - 150, 1));


                        popPrn.xAddBody(new CQBody(pX1, xSY, "Remark", 10));

                        popPrn.xAddLine(new CQLine(pX1 + 50, xSY + 20, pX2 - 10, xSY + 20, 1));
                        popPrn.xAddLine(new CQLine(pX1, xSY + 40, pX2 - 10, xSY + 40, 1));

                        // Signature labels sit 80 and 120 below the remark line, at y 930 and 970.
                        popPrn.xAddBody(new CQBody(pX1, xSY + 80, "Tested by", 10));
                        popPrn.xAddBody(new CQBody(pX1 + 600, xSY + 80, "Witnessed by", 10));

                        popPrn.xAddBody(new CQBody(pX1, xSY + 120, "EPC's Representative", 10));
                        popPrn.xAddBody(new CQBody(pX1 + 575, xSY + 120, "Authority Engineer", 10));

                        popPrn.xAddLine(new CQLine(pX1, xSY, pX2, xSY, 1));
                        // Sends the built page to the printer before the scan moves on to the next
                        // row.
                        popPrn.xPrint();

                    }
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
