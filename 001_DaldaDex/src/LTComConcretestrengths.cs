/*
 * Keeps two shared, static, in-memory lists and moves them between the database, a DevExpress
 * worksheet and a printed report. The first list holds concrete compressive strength records and
 * the second holds their cube readings. The DownLoad methods clear a list and refill it from
 * dbo.PTM_LabComStrengthCC or its Detail table. xPopWS and xPopWSDetails draw the lists into the
 * first worksheet, with a hidden ID in column 0. xSave, xSaveDetails and xUpDate read the active
 * worksheet back and write it through batched INSERTs or per-row UPDATEs, and xPrint lays out one
 * record with CQPrint. Methods that show or print readings depend on an earlier load call, and
 * most database errors are dropped or shown in a message box.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;
using CQBClasses;
using DevExpress.Spreadsheet;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DaldaDex
{
    /// <summary>
    /// The class holds no instance state: every member is static, so every caller in the process
    /// shares the two lists below.
    /// </summary>
    public class LTComConcretestrengths
    {
        /// <summary>
        /// Header records behind the main grid. DownLoadByDay, DownLoadAll and DownLoadByID replace
        /// its contents, and AddRange extends it. xPopWS draws it, UpLoadAll writes it back
        /// wholesale, and xDelete removes from it.
        /// </summary>
        private static List<LTComConcretestrength> mLstDay = new List<LTComConcretestrength>();
        /// <summary>
        /// Cube readings for any number of header records, linked by xComStrengthCCID.
        /// xGetListDetailsByID filters it for the detail grid and the print. Nothing in this class
        /// refreshes it after xSaveDetails, so a DownLoadDetails call is needed before saved
        /// readings show up.
        /// </summary>
        private static List<LTComConcretestrengthDetail> mLstDetails = new List<LTComConcretestrengthDetail>();

        /// <summary>
        /// Runs one parameterized text command on the caller's open connection and disposes the
        /// command afterwards. Exceptions pass through, and each caller's own try block decides
        /// whether they are shown, turned into false or dropped.
        /// </summary>
        private static void ExeNonQuery(SqlConnection DBConn, string xQry, List<SqlParameter> xParams)
        {
            using (SqlCommand xComm = new SqlCommand(xQry, DBConn))
            {
                xComm.CommandType = CommandType.Text;
                // Every caller builds a fresh parameter list for each call, so no parameter object
                // is reused across commands.
                xComm.Parameters.AddRange(xParams.ToArray());
                xComm.ExecuteNonQuery();
            }
        }

        public static bool UpLoadLst(SqlConnection DBConn, List<LTComConcretestrength> xLst)
        {
            try
            {
                // j is the absolute list index and k the batch number. For 250 rows, batch 0
                // covers 0–99, batch 1 covers 100–199, and batch 2 covers 200–249 and leaves j at
                // 299, which ends the loop. An empty list makes one pass and sends nothing. A
                // count that is a multiple of 100 gets one extra pass that finds no rows and sends
                // nothing.
                int j = 0;
                int k = 0;
                do
                {
                    // Set once this pass holds at least one row, so a pass past the end of the
                    // list issues no statement.
                    bool x = false;
                    StringBuilder mSB = new StringBuilder();
                    List<SqlParameter> mParams = new List<SqlParameter>();
                    for (int i = 0; i < 100; i++)
                    {
                        j = (k * 100) + i;
                        if (j < xLst.Count)
                        {
                            // Each tuple starts with a comma. The Substring(1) below drops the
                            // first one to form a valid VALUES list.
                            mSB.Append(",(@xID" + i + ",@xRFINo" + i + ",@xLocation" + i + ",@xCastingDate" + i + ",@xTestingDate" + i + ",@xSlump" + i + ",@xGradeOfMix" + i + ",@xCementContent" + i + ",@xWCRatio" + i + ",@xCubeAge" + i + ")");
                            // Null string fields are sent as empty strings, so these columns
                            // receive "" rather than NULL.
                            mParams.Add(new SqlParameter("@xID" + i, xLst[j].xID ?? ""));
                            mParams.Add(new SqlParameter("@xRFINo" + i, xLst[j].xRFINo ?? ""));
                            mParams.Add(new SqlParameter("@xLocation" + i, xLst[j].xLocation ?? ""));
                            mParams.Add(new SqlParameter("@xCastingDate" + i, xLst[j].xCastingDate ?? ""));
                            mParams.Add(new SqlParameter("@xTestingDate" + i, xLst[j].xTestingDate ?? ""));
                            mParams.Add(new SqlParameter("@xSlump" + i, xLst[j].xSlump ?? ""));
                            mParams.Add(new SqlParameter("@xGradeOfMix" + i, xLst[j].xGradeOfMix ?? ""));
                            mParams.Add(new SqlParameter("@xCementContent" + i, xLst[j].xCementContent ?? ""));
                            mParams.Add(new SqlParameter("@xWCRatio" + i, xLst[j].xWCRatio ?? ""));
                            mParams.Add(new SqlParameter("@xCubeAge" + i, xLst[j].xCubeAge ?? ""));
                            x = true;
                        }
                    }
                    k++;
                    if (x)
                    {
                        // The column order here must match the placeholder order in the tuple
                        // built above.
                        string mQry = "INSERT INTO dbo.PTM_LabComStrengthCC (xID,xRFINo,xLocation,xCastingDate,xTestingDate,xSlump,xGradeOfMix,xCementContent,xWCRatio,xCubeAge) VALUES" + mSB.ToString().Substring(1);
                        ExeNonQuery(DBConn, mQry, mParams);
                    }
                } while (j < xLst.Count);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the whole table with the in-memory list. If an insert fails, the DELETE and the
        /// inserts are rolled back, so the table is left as it was, and the error is shown.
        /// </summary>
        public static void UpLoadAll(SqlConnection DBConn)
        {
            // Reads mLstDay, not the sheet, so the list must be filled first by a DownLoad method
            // or AddRange. With an empty list the table ends up empty. Each row gets its own
            // INSERT inside the explicit transaction on this connection, and COMMIT runs only
            // after the last insert.
            try
            {
                ExeNonQuery(DBConn, "BEGIN TRANSACTION", new List<SqlParameter>());
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_LabComStrengthCC");

                foreach (LTComConcretestrength mParaPTM in mLstDay)
                {
                    List<SqlParameter> mParams = new List<SqlParameter>
                    {
                        new SqlParameter("@xID", mParaPTM.xID ?? ""),
                        new SqlParameter("@xRFINo", mParaPTM.xRFINo ?? ""),
                        new SqlParameter("@xLocation", mParaPTM.xLocation ?? ""),
                        new SqlParameter("@xCastingDate", mParaPTM.xCastingDate ?? ""),
                        new SqlParameter("@xTestingDate", mParaPTM.xTestingDate ?? ""),
                        new SqlParameter("@xSlump", mParaPTM.xSlump ?? ""),
                        new SqlParameter("@xGradeOfMix", mParaPTM.xGradeOfMix ?? ""),
                        new SqlParameter("@xCementContent", mParaPTM.xCementContent ?? ""),
                        new SqlParameter("@xWCRatio", mParaPTM.xWCRatio ?? ""),
                        new SqlParameter("@xCubeAge", mParaPTM.xCubeAge ?? "")
                    };
                    // xID is in this column list, so each row keeps the ID it was loaded with.
                    string mQry = "INSERT INTO dbo.PTM_LabComStrengthCC (xID,xRFINo,xLocation,xCastingDate,xTestingDate,xSlump,xGradeOfMix,xCementContent,xWCRatio,xCubeAge) VALUES (" +
                            "@xID,@xRFINo,@xLocation,@xCastingDate,@xTestingDate,@xSlump,@xGradeOfMix,@xCementContent,@xWCRatio,@xCubeAge)";
                    ExeNonQuery(DBConn, mQry, mParams);
                }
                ExeNonQuery(DBConn, "COMMIT TRANSACTION", new List<SqlParameter>());
            }
            catch (Exception ex)
            {
                // The rollback sits in its own try, so a failing rollback cannot replace the
                // original error shown next.
                try { ExeNonQuery(DBConn, "ROLLBACK TRANSACTION", new List<SqlParameter>()); } catch { }
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        public static bool UpLoadDetails(SqlConnection DBConn, List<LTComConcretestrengthDetail> xLst)
        {
            try
            {
                // j and k work as in UpLoadLst. The loop ends once a pass leaves j at or past the
                // list count.
                int j = 0;
                int k = 0;
                do
                {
                    bool x = false;
                    StringBuilder mSB = new StringBuilder();
                    List<SqlParameter> mParams = new List<SqlParameter>();
                    for (int i = 0; i < 100; i++)
                    {
                        j = (k * 100) + i;
                        if (j < xLst.Count)
                        {
                            mSB.Append(",(@xComStrengthCCID" + i + ",@xSlNo" + i + ",@xCubeWt" + i + ",@xCubeDimention" + i + ",@xCubeDensity" + i + ",@xLoad" + i + ",@xStrength" + i + ",@xAvgStrength" + i + ")");
                            mParams.Add(new SqlParameter("@xComStrengthCCID" + i, xLst[j].xComStrengthCCID ?? ""));
                            mParams.Add(new SqlParameter("@xSlNo" + i, xLst[j].xSlNo.ToString()));
                            mParams.Add(new SqlParameter("@xCubeWt" + i, xLst[j].xCubeWt.ToString()));
                            mParams.Add(new SqlParameter("@xCubeDimention" + i, xLst[j].xCubeDimention.ToString()));
                            mParams.Add(new SqlParameter("@xCubeDensity" + i, xLst[j].xCubeDensity.ToString()));
                            mParams.Add(new SqlParameter("@xLoad" + i, xLst[j].xLoad.ToString()));
                            mParams.Add(new SqlParameter("@xStrength" + i, xLst[j].xStrength.ToString()));
                            mParams.Add(new SqlParameter("@xAvgStrength" + i, xLst[j].xAvgStrength.ToString()));
                            x = true;
                        }
                    }
                    k++;
                    if (x)
                    {
                        string mQry = "INSERT INTO dbo.PTM_LabComStrengthCCDetail (xComStrengthCCID,xSlNo,xCubeWt,xCubeDimention,xCubeDensity,xLoad,xStrength,xAvgStrength) VALUES" + mSB.ToString().Substring(1);
                        ExeNonQuery(DBConn, mQry, mParams);
                    }
                } while (j < xLst.Count);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the whole detail table with mLstDetails, one INSERT per row, so the list must
        /// be filled first, for example by DownLoadDetailsAll. There is no transaction and every
        /// exception is dropped. A failure after the DELETE therefore leaves only the rows inserted
        /// before it, and the caller gets no signal.
        /// </summary>
        public static void UpLoadDetailAll(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_LabComStrengthCCDetail");

                foreach (LTComConcretestrengthDetail mParaPTM in mLstDetails)
                {
                    List<SqlParameter> mParams = new List<SqlParameter>
                    {
                        new SqlParameter("@xComStrengthCCID", mParaPTM.xComStrengthCCID ?? ""),
                        new SqlParameter("@xSlNo", mParaPTM.xSlNo.ToString()),
                        new SqlParameter("@xCubeWt", mParaPTM.xCubeWt.ToString()),
                        new SqlParameter("@xCubeDimention", mParaPTM.xCubeDimention.ToString()),
                        new SqlParameter("@xCubeDensity", mParaPTM.xCubeDensity.ToString()),
                        new SqlParameter("@xLoad", mParaPTM.xLoad.ToString()),
                        new SqlParameter("@xStrength", mParaPTM.xStrength.ToString()),
                        new SqlParameter("@xAvgStrength", mParaPTM.xAvgStrength.ToString())
                    };
                    string mQry = "INSERT INTO dbo.PTM_LabComStrengthCCDetail (xComStrengthCCID,xSlNo,xCubeWt,xCubeDimention,xCubeDensity,xLoad,xStrength,xAvgStrength) VALUES (" +
                            "@xComStrengthCCID,@xSlNo,@xCubeWt,@xCubeDimention,@xCubeDensity,@xLoad,@xStrength,@xAvgStrength)";
                    ExeNonQuery(DBConn, mQry, mParams);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reloads mLstDay with the records whose xTestingDate text equals xDate exactly. xSave
        /// stores that column as yyyyMMdd, so xDate must use the same form to match. Values are
        /// kept untrimmed, unlike in DownLoadAll. Any failure leaves the list empty or holding only
        /// the rows read before the error, and nothing is reported.
        /// </summary>
        public static void DownLoadByDay(SqlConnection DBConn, string xDate)
        {
            try
            {
                mLstDay.Clear();

                SqlCommand xComm = new SqlCommand("SELECT * FROM dbo.PTM_LabComStrengthCC WHERE xTestingDate = @xDate", DBConn);
                xComm.CommandType = CommandType.Text;
                xComm.Parameters.AddWithValue("@xDate", xDate ?? "");

                using (SqlDataReader sdr = xComm.ExecuteReader())
                {
                    while (sdr.Read())
                    {
                        LTComConcretestrength mPara = new LTComConcretestrength();

                        // ToString on a DBNull column value gives an empty string, so database
                        // nulls arrive in these fields as "".
                        mPara.xID = sdr["xID"].ToString();
                        mPara.xRFINo = sdr["xRFINo"].ToString();
                        mPara.xLocation = sdr["xLocation"].ToString();
                        mPara.xCastingDate = sdr["xCastingDate"].ToString();
                        mPara.xTestingDate = sdr["xTestingDate"].ToString();
                        mPara.xSlump = sdr["xSlump"].ToString();
                        mPara.xGradeOfMix = sdr["xGradeOfMix"].ToString();
                        mPara.xCementContent = sdr["xCementContent"].ToString();
                        mPara.xWCRatio = sdr["xWCRatio"].ToString();
                        mPara.xCubeAge = sdr["xCubeAge"].ToString();

                        mLstDay.Add(mPara);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reloads mLstDay with every header record and trims surrounding whitespace from each
        /// value. As in DownLoadByDay, an error leaves the list cleared or partly filled, and
        /// nothing is reported.
        /// </summary>
        public static void DownLoadAll(SqlConnection DBConn)
        {
            try
            {
                mLstDay.Clear();

                SqlCommand xComm = new SqlCommand("SELECT * FROM dbo.PTM_LabComStrengthCC", DBConn);
                xComm.CommandType = CommandType.Text;

                using (SqlDataReader sdr = xComm.ExecuteReader())
                {
                    while (sdr.Read())
                    {
                        LTComConcretestrength mPara = new LTComConcretestrength();

                        mPara.xID = sdr["xID"].ToString().Trim();
                        mPara.xRFINo = sdr["xRFINo"].ToString().Trim();
                        mPara.xLocation = sdr["xLocation"].ToString().Trim();
                        mPara.xCastingDate = sdr["xCastingDate"].ToString().Trim();
                        mPara.xTestingDate = sdr["xTestingDate"].ToString().Trim();
                        mPara.xSlump = sdr["xSlump"].ToString().Trim();
                        mPara.xGradeOfMix = sdr["xGradeOfMix"].ToString().Trim();
                        mPara.xCementContent = sdr["xCementContent"].ToString().Trim();
                        mPara.xWCRatio = sdr["xWCRatio"].ToString().Trim();
                        mPara.xCubeAge = sdr["xCubeAge"].ToString().Trim();

                        mLstDay.Add(mPara);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reloads mLstDay with only the records whose xID equals the argument; a null argument is
        /// sent as an empty string. The grid that xPopWS builds afterwards then shows only those
        /// records.
        /// </summary>
        public static void DownLoadByID(SqlConnection DBConn, string xID)
        {
            try
            {
                mLstDay.Clear();

                SqlCommand xComm = new SqlCommand("SELECT * FROM dbo.PTM_LabComStrengthCC WHERE xID = @xID", DBConn);
                xComm.CommandType = CommandType.Text;
                xComm.Parameters.AddWithValue("@xID", xID ?? "");

                using (SqlDataReader sdr = xComm.ExecuteReader())
                {
                    while (sdr.Read())
                    {
                        LTComConcretestrength mPara = new LTComConcretestrength();

                        mPara.xID = sdr["xID"].ToString();
                        mPara.xRFINo = sdr["xRFINo"].ToString();
                        mPara.xLocation = sdr["xLocation"].ToString();
                        mPara.xCastingDate = sdr["xCastingDate"].ToString();
                        mPara.xTestingDate = sdr["xTestingDate"].ToString();
                        mPara.xSlump = sdr["xSlump"].ToString();
                        mPara.xGradeOfMix = sdr["xGradeOfMix"].ToString();
                        mPara.xCementContent = sdr["xCementContent"].ToString();
                        mPara.xWCRatio = sdr["xWCRatio"].ToString();
                        mPara.xCubeAge = sdr["xCubeAge"].ToString();
                        mLstDay.Add(mPara);
                    }
                }
            }
            catch
            {
            }
        }

        public static void DownLoadDetails(SqlConnection DBConn, string xComStrengthCCID)
        {
            try
            {
                mLstDetails.Clear();

                SqlCommand xComm = new SqlCommand("SELECT * FROM dbo.PTM_LabComStrengthCCDetail WHERE xComStrengthCCID = @xComStrengthCCID", DBConn);
                xComm.CommandType = CommandType.Text;
                xComm.Parameters.AddWithValue("@xComStrengthCCID", xComStrengthCCID ?? "");

                using (SqlDataReader sdr = xComm.ExecuteReader())
                {
                    while (sdr.Read())
                    {
                        LTComConcretestrengthDetail mPara = new LTComConcretestrengthDetail();

                        mPara.xComStrengthCCID = sdr["xComStrengthCCID"].ToString();
                        mPara.xSlNo = Convert.ToDouble(sdr["xSlNo"].ToString());
                        mPara.xCubeWt = Convert.ToDouble(sdr["xCubeWt"].ToString());
                        mPara.xCubeDimention = Convert.ToDouble(sdr["xCubeDimention"].ToString());
                        mPara.xCubeDensity = Convert.ToDouble(sdr["xCubeDensity"].ToString());
                        mPara.xLoad = Convert.ToDouble(sdr["xLoad"].ToString());
                        mPara.xStrength = Convert.ToDouble(sdr["xStrength"].ToString());
                        mPara.xAvgStrength = Convert.ToDouble(sdr["xAvgStrength"].ToString());

                        mLstDetails.Add(mPara);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads every reading in the table, trimming only the link ID. The numbers are parsed as
        /// in DownLoadDetails, so a bad value stops the load at that row.
        /// </summary>
        public static void DownLoadDetailsAll(SqlConnection DBConn)
        {
            try
            {
                mLstDetails.Clear();

                SqlCommand xComm = new SqlCommand("SELECT * FROM dbo.PTM_LabComStrengthCCDetail", DBConn);
                xComm.CommandType = CommandType.Text;

                using (SqlDataReader sdr = xComm.ExecuteReader())
                {
                    while (sdr.Read())
                    {
                        LTComConcretestrengthDetail mPara = new LTComConcretestrengthDetail();

                        mPara.xComStrengthCCID = sdr["xComStrengthCCID"].ToString().Trim();
                        mPara.xSlNo = Convert.ToDouble(sdr["xSlNo"].ToString());
                        mPara.xCubeWt = Convert.ToDouble(sdr["xCubeWt"].ToString());
                        mPara.xCubeDimention = Convert.ToDouble(sdr["xCubeDimention"].ToString());
                        mPara.xCubeDensity = Convert.ToDouble(sdr["xCubeDensity"].ToString());
                        mPara.xLoad = Convert.ToDouble(sdr["xLoad"].ToString());
                        mPara.xStrength = Convert.ToDouble(sdr["xStrength"].ToString());
                        mPara.xAvgStrength = Convert.ToDouble(sdr["xAvgStrength"].ToString());

                        mLstDetails.Add(mPara);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends header records to mLstDay, clearing it first when xClear is true. The record
        /// references are copied into mLstDay, so later changes to xLst itself do not reach it, but
        /// the record objects are shared.
        /// </summary>
        public static void AddRange(List<LTComConcretestrength> xLst, bool xClear)
        {
            if (xClear)
            {
                mLstDay.Clear();
            }
            mLstDay.AddRange(xLst);
        }

        /// <summary>
        /// Detail-list counterpart of the overload above, working on mLstDetails.
        /// </summary>
        public static void AddRange(List<LTComConcretestrengthDetail> xLst, bool xClear)
        {
            if (xClear)
            {
                mLstDetails.Clear();
            }
            mLstDetails.AddRange(xLst);
        }

        /// <summary>
        /// Saves only rows whose hidden ID cell is shorter than 18 characters. Those are treated as
        /// new, and rows loaded from the database keep their ID and are skipped.
        /// </summary>
        public static void xSave(IWorkbook xWB, SqlConnection DBConn)
        {
            try
            {

                // Reads the active worksheet, while xPopWS fills Worksheets[0]; the two are the
                // same sheet only while the first sheet is active.
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                CellRange mCellRange = xWS.GetUsedRange();
                List<LTComConcretestrength> mLstLTComConcretestrength = new List<LTComConcretestrength>();

                // Starts one row below the top of the used range to skip the header row that
                // xPopWS writes at row 0.
                for (int i = mCellRange.TopRowIndex + 1; i <= mCellRange.BottomRowIndex; i++)
                {
                    // A null ID cell, as on a freshly typed row, also counts as new.
                    if (xWS[i, 0].Value == null || xWS[i, 0].Value.ToString().Length < 18)
                    {
                        LTComConcretestrength mLTComConcretestrength = new LTComConcretestrength();
                        // The digits of the row index sit inside the format string and are copied
                        // as literal characters. Rows below 100 give a 16-character timestamp plus
                        // 2 digits, 18 in total; later rows give 19, which the check above also
                        // treats as saved. The format's hh is the 12-hour clock.
                        mLTComConcretestrength.xID = DateTime.Now.ToString("yyMMddhhmmssffff" + i.ToString("00"));
                        // A blank cell in any of columns 1 to 9 on a new row ends the whole method
                        // with return. No rows are uploaded, including complete rows before it,
                        // and no message is shown.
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
                        if (xWS[i, 8].Value == null || xWS[i, 8].Value == "")
                            return;
                        if (xWS[i, 9].Value == null || xWS[i, 9].Value == "")
                            return;

                        // Column positions follow the layout xPopWS writes: 1 RFI No, 2 Testing
                        // Date, 3 Location, 4 Casting Date, 5 Slump, 6 Grade, 7 Cement, 8 W/C
                        // Ratio, 9 Cube Age.
                        mLTComConcretestrength.xRFINo = xWS[i, 1].Value.ToString();
                        // The testing date cell must hold a DateTime, which the DateEdit editor on
                        // column 2 provides. Text there throws, and the catch shows the error and
                        // drops the save.
                        mLTComConcretestrength.xTestingDate = ((DateTime)xWS[i, 2].Value.ToObject()).ToString("yyyyMMdd");
                        mLTComConcretestrength.xLocation = xWS[i, 3].Value.ToString();
                        // The casting date is stored as the cell value's text and is not
                        // reformatted the way the testing date is.
                        mLTComConcretestrength.xCastingDate = xWS[i, 4].Value.ToString();
                        mLTComConcretestrength.xSlump = xWS[i, 5].Value.ToString();
                        mLTComConcretestrength.xGradeOfMix = xWS[i, 6].Value.ToString();
                        mLTComConcretestrength.xCementContent = xWS[i, 7].Value.ToString();
                        mLTComConcretestrength.xWCRatio = xWS[i, 8].Value.ToString();
                        mLTComConcretestrength.xCubeAge = xWS[i, 9].Value.ToString();
                        
                        // New rows go only into this local list. mLstDay and the sheet's ID column
                        // are left unchanged, so until the sheet is rebuilt from the database
                        // these rows still count as new on the next save.
                        mLstLTComConcretestrength.Add(mLTComConcretestrength);
                    }
                }
                // A failed upload is reported in a message box.
                if (!UpLoadLst(DBConn, mLstLTComConcretestrength))
                    System.Windows.Forms.MessageBox.Show("The rows could not be saved.");

            }
            catch (Exception ex)
            { System.Windows.Forms.MessageBox.Show(ex.Message); }
            
        }

        /// <summary>
        /// Replaces all details of record xID with the active sheet's rows. The return value is
        /// false when parsing or the upload fails.
        /// </summary>
        public static bool xSaveDetails(IWorkbook xWBDetail, string xID, SqlConnection DBConn)
        {           
            try
            {

                Worksheet xWS = xWBDetail.Worksheets.ActiveWorksheet;
                CellRange mCellRange = xWS.GetUsedRange();
                List<LTComConcretestrengthDetail> mLstLTComConcretestrengthDetails = new List<LTComConcretestrengthDetail>();

                // Every used row below the header is read, column 0 is ignored, and xID becomes
                // the link. Columns 1 to 6 must parse as numbers. A blank or text cell throws, and
                // the catch shows the message and returns false before anything is deleted.
                for (int i = mCellRange.TopRowIndex + 1; i <= mCellRange.BottomRowIndex; i++)
                {
                    // xAvgStrength is not assigned here, and the grid from xPopWSDetails has no
                    // column for it.
                    LTComConcretestrengthDetail mLTComConcretestrengthDetails = new LTComConcretestrengthDetail();

                    mLTComConcretestrengthDetails.xComStrengthCCID = xID;
                    mLTComConcretestrengthDetails.xSlNo = Convert.ToDouble(xWS[i, 1].Value.ToString());
                    mLTComConcretestrengthDetails.xCubeWt = Convert.ToDouble(xWS[i, 2].Value.ToString());
                    mLTComConcretestrengthDetails.xCubeDimention = Convert.ToDouble(xWS[i, 3].Value.ToString());
                    mLTComConcretestrengthDetails.xCubeDensity = Convert.ToDouble(xWS[i, 4].Value.ToString());
                    mLTComConcretestrengthDetails.xLoad = Convert.ToDouble(xWS[i, 5].Value.ToString());
                    mLTComConcretestrengthDetails.xStrength = Convert.ToDouble(xWS[i, 6].Value.ToString());

                    mLstLTComConcretestrengthDetails.Add(mLTComConcretestrengthDetails);
                }

                // The old details are deleted only after every sheet row has been parsed.
                DeleteDetails(DBConn, xID);

                // DeleteDetails drops its own errors and there is no transaction, so when this
                // upload fails the old readings may already be gone. The message then reports the
                // failure. mLstDetails is not updated in either case.
                if (!UpLoadDetails(DBConn, mLstLTComConcretestrengthDetails))
                {
                    System.Windows.Forms.MessageBox.Show("The readings could not be saved.");
                    return false;
                }
                return true;

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Deletes the header record with the given ID. Any error is dropped, so the caller cannot
        /// tell whether a row was removed. Readings are removed separately by DeleteDetails.
        /// </summary>
        public static void Delete(SqlConnection DBConn, string xID)
        {
            try
            {
                string Qry = "DELETE FROM dbo.PTM_LabComStrengthCC WHERE xID =@xID";
                ExeNonQuery(DBConn, Qry, new List<SqlParameter> { new SqlParameter("@xID", xID ?? "") });
            }
            catch
            { }
        }

        /// <summary>
        /// Deletes every reading linked to xID and drops any error. xSaveDetails calls it before
        /// reinserting, and xDelete calls it after Delete.
        /// </summary>
        public static void DeleteDetails(SqlConnection DBConn, string xID)
        {
            try
            {
                string Qry = "DELETE FROM dbo.PTM_LabComStrengthCCDetail WHERE xComStrengthCCID =@xID";
                ExeNonQuery(DBConn, Qry, new List<SqlParameter> { new SqlParameter("@xID", xID ?? "") });
            }
            catch
            { }
        }

        /// <summary>
        /// Updates only the row whose hidden ID equals xID.
        /// </summary>
        public static void xUpDate(IWorkbook xWB, SqlConnection DBConn, string xID)
        {
            try
            {

                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                CellRange mCellRange = xWS.GetUsedRange();

                // Scans every row, because the ID can sit anywhere in the sheet. Each row whose
                // column 0 text equals xID gets its own UPDATE, so with duplicate IDs the rows are
                // written in sheet order and the last one wins.
                for (int i = mCellRange.TopRowIndex + 1; i <= mCellRange.BottomRowIndex; i++)
                {
                    LTComConcretestrength mLTComConcretestrength = new LTComConcretestrength();

                    // A row with a blank required cell is skipped, and the loop moves on to the
                    // next row.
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
                    if (xWS[i, 8].Value == null || xWS[i, 8].Value == "")
                        continue;
                    if (xWS[i, 9].Value == null || xWS[i, 9].Value == "")
                        continue;

                    // Only rows that passed the blank checks reach this test. A matching row with
                    // a blank required cell is therefore never updated, and no message appears.
                    if (xWS[i, 0].Value.ToString() == xID)
                    {
                        mLTComConcretestrength.xRFINo = xWS[i, 1].Value.ToString();
                        // The testing date is written as yyyyMMdd text, the form xSave stores.
                        mLTComConcretestrength.xTestingDate = xWS[i, 2].Value.IsDateTime ? xWS[i, 2].Value.DateTimeValue.ToString("yyyyMMdd") : xWS[i, 2].Value.ToString();
                        mLTComConcretestrength.xLocation = xWS[i, 3].Value.ToString();
                        mLTComConcretestrength.xCastingDate = xWS[i, 4].Value.ToString();
                        mLTComConcretestrength.xSlump = xWS[i, 5].Value.ToString();
                        mLTComConcretestrength.xGradeOfMix = xWS[i, 6].Value.ToString();
                        mLTComConcretestrength.xCementContent = xWS[i, 7].Value.ToString();
                        mLTComConcretestrength.xWCRatio = xWS[i, 8].Value.ToString();
                        mLTComConcretestrength.xCubeAge = xWS[i, 9].Value.ToString();

                        // xID itself is left unchanged and the other nine columns are overwritten.
                        // SqlClient binds these parameters by name, so their order here need not
                        // follow the SET clause.
                        List<SqlParameter> mParams = new List<SqlParameter>
                        {
                            new SqlParameter("@xRFINo", mLTComConcretestrength.xRFINo),
                            new SqlParameter("@xLocation", mLTComConcretestrength.xLocation),
                            new SqlParameter("@xTestingDate", mLTComConcretestrength.xTestingDate),
                            new SqlParameter("@xCastingDate", mLTComConcretestrength.xCastingDate),
                            new SqlParameter("@xSlump", mLTComConcretestrength.xSlump),
                            new SqlParameter("@xGradeOfMix", mLTComConcretestrength.xGradeOfMix),
                            new SqlParameter("@xCementContent", mLTComConcretestrength.xCementContent),
                            new SqlParameter("@xWCRatio", mLTComConcretestrength.xWCRatio),
                            new SqlParameter("@xCubeAge", mLTComConcretestrength.xCubeAge),
                            new SqlParameter("@xID", xID ?? "")
                        };
                        
                        // The WHERE clause uses the xID argument, which here equals the matched
                        // cell's text.
                        ExeNonQuery(DBConn, "UPDATE dbo.PTM_LabComStrengthCC  " +
                           "SET xRFINo = @xRFINo,xLocation = @xLocation,xTestingDate = @xTestingDate,xCastingDate = @xCastingDate,xSlump = @xSlump,xGradeOfMix = @xGradeOfMix,xCementContent = @xCementContent,xWCRatio = @xWCRatio,xCubeAge = @xCubeAge " +
                           "WHERE xID=@xID ;", mParams);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// The deleted record is removed from the in-memory list, and the grid is rebuilt from that
        /// list.
        /// </summary>
        public static void xDelete(SqlConnection DBConn, IWorkbook xWB, string xID)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;

                // Removes the header first, then the readings, then the local list entry and the
                // grid row. Delete and DeleteDetails drop their own errors, so the record leaves
                // mLstDay and the grid even when a database delete failed.
                Delete(DBConn, xID);

                DeleteDetails(DBConn, xID);

                mLstDay.RemoveAll(p => p.xID == xID);
                // The grid is rebuilt from mLstDay, so unsaved edits or new rows typed into the
                // sheet are lost here.
                xPopWS(xWB);
            }
            catch
            { }
        }

        /// <summary>
        /// Rebuilds the first worksheet from mLstDay: row 0 is a bold, frozen header, column 0
        /// holds the hidden record ID, and each record fills one cyan row below. xSave, xUpDate and
        /// xPrint index the columns set here by number, so moving a column means changing those
        /// indices too. EndUpdate sits in finally, so the workbook leaves update mode even after an
        /// error.
        /// </summary>
        public static void xPopWS(IWorkbook xWB)
        {
            try
            {
                xWB.BeginUpdate();
                // Worksheets[0] is written whichever sheet is active.
                Worksheet xWS = xWB.Worksheets[0];

                // Clearing the used range first keeps rows from a longer previous list from
                // lingering below the new ones.
                xWS.Clear(xWS.GetUsedRange());
                int i = 0;
                CellRange xCR = xWS.Rows[0];
                xWS.Rows[0].Font.Bold = true;
                // Keeps row 0 visible while scrolling.
                xWS.FreezeRows(0);

                xCR[0].Value = "ID";
                xCR[1].Value = "RFI No";
                xCR[2].Value = "Testing Date";
                xCR[3].Value = "Location";
                xCR[4].Value = "Casting Date";
                xCR[5].Value = "Slump";
                xCR[6].Value = "Grade Of Mixture";
                xCR[7].Value = "Cement Content";
                xCR[8].Value = "W/C Ratio";
                xCR[9].Value = "Cube Age";
                
                // Column 0 is only hidden, not removed; its values are still read back as IDs.
                xWS.Columns[0].Visible = false;
                xWS.Rows[i].Borders.SetAllBorders(System.Drawing.Color.LightGray, BorderLineStyle.Thin);

                xWS.Columns[1].Width = 300;
                xWS.Columns[2].Width = 350;
                xWS.Columns[3].Width = 400;
                xWS.Columns[4].Width = 400;
                xWS.Columns[6].Width = 500;
                xWS.Columns[7].Width = 400;
                xWS.Columns[8].Width = 400;
                xWS.Columns[9].Width = 400;

                for (int j = 0; j < mLstDay.Count; j++)
                {
                    i++;
                    xCR = xWS.Rows[i];
                    xCR[0].Value = mLstDay[j].xID;
                    xCR[1].Value = mLstDay[j].xRFINo;
                    // The testing date goes in as the stored text, so the cell stays text, not a
                    // DateTime, until the user picks a new date in the editor added below.
                    xCR[2].Value = mLstDay[j].xTestingDate;
                    xCR[3].Value = mLstDay[j].xLocation;
                    xCR[4].Value = mLstDay[j].xCastingDate;
                    xCR[5].Value = mLstDay[j].xSlump;
                    xCR[6].Value = mLstDay[j].xGradeOfMix;
                    xCR[7].Value = mLstDay[j].xCementContent;
                    xCR[8].Value = mLstDay[j].xWCRatio;
                    xCR[9].Value = mLstDay[j].xCubeAge;
                    
                    xWS.Rows[i].Fill.BackgroundColor = System.Drawing.Color.LightCyan;
                    xWS.Rows[i].Borders.SetAllBorders(System.Drawing.Color.LightGray, BorderLineStyle.Thin);
                }

                i++;

                CellRange xRange1 = xWS.Columns[2];
                // DateEdit editors cover all of columns 2 and 4, header included. A date picked
                // there is a DateTime value, which xSave requires in column 2.
                xWS.CustomCellInplaceEditors.Add(xRange1, CustomCellInplaceEditorType.DateEdit);

                CellRange xRange2 = xWS.Columns[4];
                xWS.CustomCellInplaceEditors.Add(xRange2, CustomCellInplaceEditorType.DateEdit);

            }
            catch (Exception ex)
            { System.Windows.Forms.MessageBox.Show(ex.Message); }
            finally
            { xWB.EndUpdate(); }
        }

        /// <summary>
        /// Rebuilds the first worksheet with the readings of record xID taken from mLstDetails,
        /// which DownLoadDetails or DownLoadDetailsAll must have filled beforehand. Columns 1 to 6
        /// match what xSaveDetails reads back. Column 0 gets a hidden header but no values, because
        /// xSaveDetails takes the link ID from its argument.
        /// </summary>
        public static void xPopWSDetails(IWorkbook xWB, string xID)
        {
            try
            {
                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets[0];

                xWS.Clear(xWS.GetUsedRange());
                int i = 0;
                CellRange xCR = xWS.Rows[0];
                xWS.Rows[0].Font.Bold = true;
                xWS.FreezeRows(0);

                xCR[0].Value = "ComStrengthCCID";
                xCR[1].Value = "Sl Nos.";
                xCR[2].Value = "Cube Weight";
                xCR[3].Value = "Cube Dimension";
                xCR[4].Value = "Cube Density";
                xCR[5].Value = "Load";
                xCR[6].Value = "Strength";
                
                xWS.Columns[0].Visible = false;
                xWS.Rows[i].Borders.SetAllBorders(System.Drawing.Color.LightGray, BorderLineStyle.Thin);

                xWS.Columns[2].Width = 450;
                xWS.Columns[3].Width = 450;
                xWS.Columns[4].Width = 450;
                
                // With no readings held for xID, the sheet keeps only the header row.
                List<LTComConcretestrengthDetail> LstDetailByID = xGetListDetailsByID(xID);

                for (int j = 0; j < LstDetailByID.Count; j++)
                {
                    i++;
                    xCR = xWS.Rows[i];
                    xCR[1].Value = LstDetailByID[j].xSlNo;
                    xCR[2].Value = LstDetailByID[j].xCubeWt;
                    xCR[3].Value = LstDetailByID[j].xCubeDimention;
                    xCR[4].Value = LstDetailByID[j].xCubeDensity;
                    xCR[5].Value = LstDetailByID[j].xLoad;
                    xCR[6].Value = LstDetailByID[j].xStrength;

                }
            }
            catch (Exception ex)
            { System.Windows.Forms.MessageBox.Show(ex.Message); }
            finally
            { xWB.EndUpdate(); }
        }

        /// <summary>
        /// Returns a new list holding the same record objects: adding or removing items leaves
        /// mLstDay alone, but editing a record changes it.
        /// </summary>
        public static List<LTComConcretestrength> xGetList()
        {
            try
            {
                return mLstDay.ToList();
            }
            catch
            {
                return new List<LTComConcretestrength>();
            }
        }

        /// <summary>
        /// Returns a copy of mLstDetails in the same way: the list is new, but the reading objects
        /// are shared.
        /// </summary>
        public static List<LTComConcretestrengthDetail> xGetListDetails()
        {
            try
            {
                return mLstDetails.ToList();
            }
            catch
            {
                return new List<LTComConcretestrengthDetail>();
            }
        }

        /// <summary>
        /// Exact, case-sensitive string match on the link ID; no match gives an empty list.
        /// </summary>
        public static List<LTComConcretestrengthDetail> xGetListDetailsByID(string xID)
        {
            return mLstDetails.FindAll(p => p.xComStrengthCCID == xID).ToList();
        }

        /// <summary>
        /// Builds and prints a report for each sheet row whose hidden ID equals xID; with no match
        /// nothing is printed. Record fields come from the sheet row, client names from
        /// LTClientDetails.DownLoad, and cube readings from mLstDetails, which must already be
        /// loaded. Everything is drawn in absolute coordinates inside a frame from (100, 100) to
        /// (800, 1000).
        /// </summary>
        public static void xPrint(SqlConnection DBConn, IWorkbook xWB, string xID)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                CellRange mCellRange = xWS.GetUsedRange();
                LTClientDetail mPara = LTClientDetails.DownLoad(DBConn);
                for (int i = mCellRange.TopRowIndex + 1; i <= mCellRange.BottomRowIndex; i++)
                {
                    LTComConcretestrength mLTComConcretestrength = new LTComConcretestrength();
                    if (xWS[i, 0].Value.ToString() == xID)
                    {
                        mLTComConcretestrength.xRFINo = xWS[i, 1].Value.ToString();
                        // The testing date prints as the cell's text, which for rows drawn by
                        // xPopWS is the stored yyyyMMdd form.
                        mLTComConcretestrength.xTestingDate = xWS[i, 2].Value.ToString();
                        mLTComConcretestrength.xLocation = xWS[i, 3].Value.ToString();
                        mLTComConcretestrength.xCastingDate = xWS[i, 4].Value.ToString();
                        mLTComConcretestrength.xSlump = xWS[i, 5].Value.ToString();
                        mLTComConcretestrength.xGradeOfMix = xWS[i, 6].Value.ToString();
                        mLTComConcretestrength.xCementContent = xWS[i, 7].Value.ToString();
                        mLTComConcretestrength.xWCRatio = xWS[i, 8].Value.ToString();
                        mLTComConcretestrength.xCubeAge = xWS[i, 9].Value.ToString();

                        CQPrint xPR = new CQPrint();

                        int x1 = 100, y1 = 100, x2 = 800, y2 = 1000, x = 100, y = 100;

                        xPR.xAddLine(new CQLine(x1, y1, x2, y1));
                        xPR.xAddLine(new CQLine(x2, y1, x2, y2));
                        xPR.xAddLine(new CQLine(x2, y2, x1, y2));
                        xPR.xAddLine(new CQLine(x1, y2, x1, y1));

                        // Layout trace: y starts at 115 and reaches 160 after the project rows.
                        // Client, Authority Engineer and EPC each add 20, ending at 220. The
                        // vertical line at x = 250 drawn after each row runs from the frame top to
                        // the current y, so the last one spans the whole label block.
                        x = x1;
                        y = y1 + 15;

                        xPR.xAddBody(new CQBody(x, y, "Project name", 12));
                        xPR.xAddBody(new CQBody(x += 150, y, GVar.PTM.Prj.Name, 10));
                        xPR.xAddLine(new CQLine(x1, y += 30, x2, y));    //--------

                        xPR.xAddLine(new CQLine(x1, y += 15, x2, y));

                        xPR.xAddLine(new CQLine(x, y1, x, y));

                        xPR.xAddBody(new CQBody(x1, y, "Client", 12));
                        xPR.xAddBody(new CQBody(x, y, mPara.xClient, 10));
                        xPR.xAddLine(new CQLine(x1, y += 20, x2, y));    //--------
                        xPR.xAddLine(new CQLine(x, y1, x, y));


                        xPR.xAddBody(new CQBody(x1, y, "Authority Engineer", 12));
                        xPR.xAddBody(new CQBody(x, y, mPara.xAuthorityEngineer, 10));
                        xPR.xAddLine(new CQLine(x1, y += 20, x2, y));    //--------

                        xPR.xAddLine(new CQLine(x, y1, x, y));

                        xPR.xAddBody(new CQBody(x1, y, "EPC - Contractor", 12));
                        xPR.xAddBody(new CQBody(x, y, mPara.xEPCContractor, 10));
                        xPR.xAddLine(new CQLine(x1, y += 20, x2, y));    //--------

                        xPR.xAddLine(new CQLine(x, y1, x, y));

                        // The title at y = 225 and the standard note at y = 260, each followed by
                        // a rule, bring y to 295, where the record fields begin.
                        xPR.xAddBody(new CQBody(x1 + 150, y += 5, "COMPRESSIVE STRENGTH OF CONCRETE", 14));
                        xPR.xAddLine(new CQLine(x1, y += 30, x2, y));    //--------
                        xPR.xAddBody(new CQBody(x1 + 300, y += 5, "(As per IS:516)", 12));
                        xPR.xAddLine(new CQLine(x1, y += 30, x2, y));    //--------

                        xPR.xAddLine(new CQLine(x1, y += 5, x2, y));

                        // Location row: the label sits at x = 100 and the value at 250. The Grade
                        // of Mix label sits at 425 and its value at 600. The three dividers run
                        // from y = 380 up to this row at 295.
                        xPR.xAddBody(new CQBody(x1, y, "Location", 10));
                        xPR.xAddBody(new CQBody(x, y, mLTComConcretestrength.xLocation, 10));

                        xPR.xAddLine(new CQLine(x, y1 + 280, x, y));

                        xPR.xAddBody(new CQBody(x += 175, y, "Grade of Mix ", 10));
                        xPR.xAddLine(new CQLine(x, y1 + 280, x, y));

                        xPR.xAddBody(new CQBody(x += 175, y, mLTComConcretestrength.xGradeOfMix, 10));
                        xPR.xAddLine(new CQLine(x, y1 + 280, x, y));

                        xPR.xAddLine(new CQLine(x1, y += 20, x2, y));    //--------

                        // Each of the following rows resets x to 250 for its first value, places
                        // its second label at 425, and places that label's value at x + 175 = 600
                        // without moving x. The rows sit 20 apart: RFI at 315, casting at 335,
                        // testing at 355, slump at 375.
                        xPR.xAddBody(new CQBody(x1, y, "RFI NO.", 10));
                        xPR.xAddBody(new CQBody(x = x1 + 150, y, mLTComConcretestrength.xRFINo, 10));

                        xPR.xAddBody(new CQBody(x += 175, y, "Cement content", 10));
                        xPR.xAddBody(new CQBody(x + 175, y, mLTComConcretestrength.xCementContent, 10));

                        xPR.xAddLine(new CQLine(x1, y += 20, x2, y));    //--------

                        xPR.xAddBody(new CQBody(x1, y, "Date of Casting ", 10));
                        xPR.xAddBody(new CQBody(x = x1 + 150, y, mLTComConcretestrength.xCastingDate, 10));

                        xPR.xAddBody(new CQBody(x += 175, y, "W/C Ratio", 10));
                        xPR.xAddBody(new CQBody(x + 175, y, mLTComConcretestrength.xWCRatio, 10));

                        xPR.xAddLine(new CQLine(x1, y += 20, x2, y));    //--------

                        xPR.xAddBody(new CQBody(x1, y, "Date of Testing", 10));
                        xPR.xAddBody(new CQBody(x = x1 + 150, y, mLTComConcretestrength.xTestingDate, 10));

                        xPR.xAddBody(new CQBody(x += 175, y, "Age of the Cube", 10));
                        xPR.xAddBody(new CQBody(x + 175, y, mLTComConcretestrength.xCubeAge, 10));

                        xPR.xAddLine(new CQLine(x1, y += 20, x2, y));    //--------

                        xPR.xAddBody(new CQBody(x1, y, "Slump (mm)", 10));
                        xPR.xAddBody(new CQBody(x = x1 + 150, y, mLTComConcretestrength.xSlump, 10));

                        xPR.xAddLine(new CQLine(x1, y += 20, x2, y));    //--------

                        xPR.xAddLine(new CQLine(x1, y += 5, x2, y));

                        // The table header sits at y = 400, with columns starting at x = 100, 160,
                        // 240, 350, 460, 570 and 680, from steps of 60, 80 and then 110.
                        xPR.xAddBody(new CQBody(x1, y, "Sl No", 10));
                        xPR.xAddBody(new CQBody(x = x1 + 60, y, "CubeWt", 10));
                        xPR.xAddBody(new CQBody(x += 80, y, "CubeDimention", 10));
                        xPR.xAddBody(new CQBody(x += 110, y, "CubeDensity", 10));
                        xPR.xAddBody(new CQBody(x += 110, y, "Load", 10));
                        xPR.xAddBody(new CQBody(x += 110, y, "Strength", 10));
                        xPR.xAddBody(new CQBody(x += 110, y, "Avg Strength", 10));

                        xPR.xAddLine(new CQLine(x1, y += 20, x2, y));    //--------



                        // Readings start at y = 420, and each printed row moves y down by 20. Only
                        // six values per row are placed, at the first six column starts, so the
                        // Avg Strength column at 680 gets none.
                        List<LTComConcretestrengthDetail> detailByID = xGetListDetailsByID(xID);

                        for (int j = 0; j < detailByID.Count; j++)
                        {
                            if (detailByID[j].xSlNo.ToString() != null && detailByID[j].xCubeWt.ToString() != null && detailByID[j].xCubeDimention.ToString() != null && detailByID[j].xCubeDensity.ToString() != null && detailByID[j].xLoad.ToString() != null && detailByID[j].xStrength.ToString() != null)
                            {
                                xPR.xAddBody(new CQBody(x1, y, detailByID[j].xSlNo.ToString(), 10));
                                xPR.xAddBody(new CQBody(x = x1 + 60, y, detailByID[j].xCubeWt.ToString(), 10));
                                xPR.xAddBody(new CQBody(x += 80, y, detailByID[j].xCubeDimention.ToString(), 10));
                                xPR.xAddBody(new CQBody(x += 110, y, detailByID[j].xCubeDensity.ToString(), 10));
                                xPR.xAddBody(new CQBody(x += 110, y, detailByID[j].xLoad.ToString(), 10));
                                xPR.xAddBody(new CQBody(x += 110, y, detailByID[j].xStrength.ToString(), 10));
                                xPR.xAddLine(new CQLine(x1, y += 20, x2, y));    //--------
                            }
                        }

                        // Column dividers go at x = 160, 240, 350, 460, 570 and 680, from y = 385
                        // to 850, a fixed height whatever the number of readings. The assignments
                        // y = y2 - 150 set y to 850, so the remarks block below always starts at
                        // 850.
                        xPR.xAddLine(new CQLine(x = x1 + 60, y1 + 285, x, y2 - 150));
                        xPR.xAddLine(new CQLine(x += 80, y1 + 285, x, y = y2 - 150));
                        xPR.xAddLine(new CQLine(x += 110, y1 + 285, x, y = y2 - 150));
                        xPR.xAddLine(new CQLine(x += 110, y1 + 285, x, y2 - 150));
                        xPR.xAddLine(new CQLine(x += 110, y1 + 285, x, y2 - 150));
                        xPR.xAddLine(new CQLine(x += 110, y1 + 285, x, y2 - 150));

                        // Remark sits at y = 850 with rules at 870 and 890, and the signature
                        // labels sit at 930 and 970. The final rule closes the table at 850.
                        xPR.xAddBody(new CQBody(x1, y, "Remark", 10));
                        xPR.xAddLine(new CQLine(x1 + 50, y + 20, x2 - 10, y + 20));
                        xPR.xAddLine(new CQLine(x1, y + 40, x2 - 10, y + 40));
                        xPR.xAddBody(new CQBody(x1, y + 80, "Tested by", 10));
                        xPR.xAddBody(new CQBody(x1 + 600, y + 80, "Witnessed by", 10));
                        xPR.xAddBody(new CQBody(x1, y + 120, "EPC's Representative", 10));
                        xPR.xAddBody(new CQBody(x1 + 575, y + 120, "Authority Engineer", 10));
                        xPR.xAddLine(new CQLine(x1, y, x2, y));

                        // Each matching row builds its own CQPrint and prints it, so a second row
                        // with the same ID prints the report again.
                        xPR.xPrint();
                    }
                }
            }
            catch (Exception ex)
            { System.Windows.Forms.MessageBox.Show(ex.Message); }
        }
    }
}
