/*
 * Keeps a shared in-memory cache of sand gradation header rows and sieve detail rows, and moves it
 * between two SQL Server tables, a DevExpress spreadsheet grid and a printed report page. The
 * download methods clear and refill the static lists mLstDay and mLstDetails. xPopWS and
 * xPopWSDetails draw the grid from those lists, and xSave, xSaveDetails and xUpDate read the grid
 * back and write to the database. A detail row belongs to a header when its xSandGradetionID
 * equals the header's xID. Because the lists are static, every caller sees the same cache, and a
 * redraw shows whatever the last download, AddRange or xDelete left in it. Most methods catch
 * their own errors and either show a message, return false or stay silent, so callers rarely see
 * an exception.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection.Emit;
using System.Windows.Forms;
using Color = System.Drawing.Color;

namespace DaldaDex
{
    /// <summary>
    /// Every member is static, so the class works as one process-wide store and set of operations;
    /// there is no per-instance state.
    /// </summary>
    public class LTSandGradations
    {
        /// <summary>
        /// Header cache. DownLoadByDay, DownLoadAll and DownLoadByID clear it before filling it,
        /// AddRange appends to it, xDelete removes from it, and xPopWS, xGetList and UpLoadAll read
        /// it.
        /// </summary>
        private static List<LTSandGradation> mLstDay = new List<LTSandGradation>(); 
        /// <summary>
        /// Detail cache for all headers at once. DownLoadDetails and DownLoadDetailsAll clear it
        /// before filling it, and AddRange appends to it. xGetListDetailsByID filters it for
        /// xPopWSDetails and xPrint, and UpLoadDetailsAll writes it back.
        /// </summary>
        private static List<LTSandGradationDetail> mLstDetails = new List<LTSandGradationDetail>();

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, for example
        /// it's becomes it''s. A null input returns null, and string concatenation turns that into
        /// nothing, so a null field is written as ''.
        /// </summary>
        private static string SqlText(string xValue)
        {
            return xValue == null ? null : xValue.Replace("'", "''");
        }

        /// <summary>
        /// Inserts the rows with multi-row INSERT statements of up to 100 rows each and returns
        /// false on the first failed batch or on any exception. Batches that were already sent stay
        /// in the table. An empty list sends no statement and returns true.
        /// </summary>
        public static bool UpLoadLst(SqlConnection DBConn, List<LTSandGradation> xLst)
        {
            try
            {
                int i = 0;
                int j = 0;
                do
                {
                    bool mVal = false;
                    System.Text.StringBuilder mSbValues = new System.Text.StringBuilder();
                    // Each outer pass j covers list indexes j*100 to j*100+99. For 250 rows, the
                    // passes cover 0–99, 100–199 and 200–299, and only indexes 200–249 are
                    // appended in the third pass.
                    for (int k = 0; k < 100; k++)
                    {
                        // When the inner loop ends, i is always j*100+99, the last index tried, so
                        // the do-while stops after the first pass that reaches past the end. For
                        // exactly 100 rows: the first pass ends at i = 99, and 99 < 100 runs a
                        // second pass. That pass ends at i = 199 with nothing appended and no
                        // query, and then the loop stops.
                        i = (j * 100) + k;
                        if (i < xLst.Count)
                        {
                            mSbValues.Append(",('" + SqlText(xLst[i].xID) + "','" + SqlText(xLst[i].xSampleNo) + "','" + SqlText(xLst[i].xLocation) + "','" + SqlText(xLst[i].xSource) + "','" + SqlText(xLst[i].xProposedUse) + "','" + SqlText(xLst[i].xSampleWt) + "','" + SqlText(xLst[i].xSamplingDate) + "'" +
                                                          ",'" + SqlText(xLst[i].xTestingDate) + "','" + SqlText(xLst[i].xTestedBy) + "','" + SqlText(xLst[i].xSampledBy) + "','" + SqlText(xLst[i].xDocNo) + "')");
                            mVal = true;
                        }
                    }
                    j++;
                    // mVal stays false only for a pass that found no index in range, which happens
                    // for an empty list or a count that is a multiple of 100. This keeps an INSERT
                    // with an empty VALUES clause from being sent.
                    if (mVal)
                    {
                        string mStrSQL = "INSERT INTO dbo.PTM_LabSandGradetion (xID,xSampleNo,xLocation,xSource,xProposedUse,xSampleWt,xSamplingDate," +
                                         "xTestingDate,xTestedBy,xSampledBy,xDocNo) VALUES" + mSbValues.ToString().Substring(1);

                        // A false result ends the upload at once. The method opens no transaction,
                        // so earlier batches are not undone here.
                        if (!CQSQL.ExeNonQuery(DBConn, mStrSQL, false)) { return false; }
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
        /// Replaces the whole table with the cached rows in one transaction. Any error rolls the
        /// table back and is shown in a message.
        /// </summary>
        public static void UpLoadAll(SqlConnection DBConn)
        {
            try
            {
                using SqlTransaction xTran = DBConn.BeginTransaction();
                // The DELETE and every INSERT carry xTran. Since the table is emptied first,
                // mLstDay becomes the whole table. After DownLoadByDay, for example, only that
                // day's rows would remain once the transaction commits.
                new SqlCommand("DELETE FROM dbo.PTM_LabSandGradetion", DBConn, xTran).ExecuteNonQuery();
                // Unlike UpLoadLst, this sends one INSERT per cached row, all inside the same
                // transaction.
                foreach (LTSandGradation LTSandGradations in mLstDay)
                {
                    string Values =    "'" + SqlText(LTSandGradations.xID) + "','" + SqlText(LTSandGradations.xSampleNo) + "','" + SqlText(LTSandGradations.xLocation) + "','" + SqlText(LTSandGradations.xSource) + "','" +
                                              SqlText(LTSandGradations.xProposedUse) + "','"+ SqlText(LTSandGradations.xSampleWt) + "','" + SqlText(LTSandGradations.xSamplingDate) +
                                              "','"+ SqlText(LTSandGradations.xTestingDate) + "','" + SqlText(LTSandGradations.xTestedBy) + "','" + SqlText(LTSandGradations.xSampledBy) + "','" + SqlText(LTSandGradations.xDocNo) + "'";


                    // xID is in the column list, so re-inserted rows keep their own IDs.
                    string mStrSQL = "INSERT INTO dbo.PTM_LabSandGradetion (xID,xSampleNo,xLocation,xSource,xProposedUse,xSampleWt,xSamplingDate," +
                                          "xTestingDate,xTestedBy,xSampledBy,xDocNo) VALUES (" + Values + ")";

                    // SqlClient requires each command on a connection with a pending local
                    // transaction to be given that transaction. Without xTran, this call would
                    // throw.
                    new SqlCommand(mStrSQL, DBConn, xTran).ExecuteNonQuery();
                }
                // Commit is the last step of the try. If any earlier command throws, the commit is
                // skipped and the transaction is disposed uncommitted when the using scope ends.
                xTran.Commit();
            }
            catch (Exception ex)
            {
                // The method returns nothing, so the caller cannot tell success from failure
                // except through this message.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Same 100-row batching as UpLoadLst, and false on the first failing batch. The numeric
        /// columns are written with the current culture's double formatting.
        /// </summary>
        public static bool UpLoadDetails(SqlConnection DBConn, List<LTSandGradationDetail> xLst)
        {
            // The loop and batch arithmetic are the same as in UpLoadLst. An empty list returns
            // true without a query, and a list of exactly 200 rows needs a third, empty pass to
            // end the loop.
            try
            {
                int i = 0;
                int j = 0;
                do
                {
                    bool mVal = false;
                    System.Text.StringBuilder mSbValues = new System.Text.StringBuilder();
                    for (int k = 0; k < 100; k++)
                    {
                        i = (j * 100) + k;
                        if (i < xLst.Count)
                        {
                            mSbValues.Append(",('" + SqlText(xLst[i].xSandGradetionID) + "','" + SqlText(xLst[i].xSieveSize) + "','" + xLst[i].xWtRet.ToString() + "','" + xLst[i].xCumWtRet.ToString() + "','" +  
                                                          xLst[i].xPerRet.ToString() + "','" + xLst[i].xPerPassing.ToString() + "','" + SqlText(xLst[i].xSpcLimitZone1) + "'" +
                                                    ",'" + SqlText(xLst[i].xSpcLimitZone2) + "','" + SqlText(xLst[i].xSpcLimitZone3) + "')");
                            mVal = true;
                        }
                    }
                    j++;
                    // This prevents an INSERT with no rows when the list is empty or its count is
                    // a multiple of 100.
                    if (mVal)
                    {
                        string mStrSQL = "INSERT INTO dbo.PTM_LabSandGradetionDetail (xSandGradetionID,xSieveSize,xWtRet,xCumWtRet,xPerRet,xPerPassing,xSpcLimitZone1," +
                                               "xSpcLimitZone2,xSpcLimitZone3) VALUES" + mSbValues.ToString().Substring(1);

                        // Earlier batches stay in the table when a later one fails. xSaveDetails
                        // has already deleted the old rows by then.
                        if (!CQSQL.ExeNonQuery(DBConn, mStrSQL, false)) { return false; }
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
        /// Replaces the whole detail table with mLstDetails in one transaction. Any error rolls the
        /// table back and is shown in a message.
        /// </summary>
        public static void UpLoadDetailsAll(SqlConnection DBConn)
        {
            try
            {
                using SqlTransaction xTran = DBConn.BeginTransaction();
                // The whole detail table is emptied, so mLstDetails must hold the detail rows of
                // every header. After DownLoadDetails for one ID, only that ID's rows would remain
                // once the transaction commits.
                new SqlCommand("DELETE FROM dbo.PTM_LabSandGradetionDetail", DBConn, xTran).ExecuteNonQuery();
                foreach (LTSandGradationDetail LTSandGradationDetails in mLstDetails)
                {
                    string Values = "'" + SqlText(LTSandGradationDetails.xSandGradetionID) + "','" + SqlText(LTSandGradationDetails.xSieveSize) + "','" +
                                              LTSandGradationDetails.xWtRet .ToString()+ "','" + LTSandGradationDetails.xCumWtRet.ToString() + "','" + LTSandGradationDetails.xPerRet.ToString() +
                                              "','" + LTSandGradationDetails.xPerPassing.ToString() + "','" + SqlText(LTSandGradationDetails.xSpcLimitZone1) + "','" + SqlText(LTSandGradationDetails.xSpcLimitZone2) + "','" + SqlText(LTSandGradationDetails.xSpcLimitZone3) + "'";


                    string mStrSQL = "INSERT INTO dbo.PTM_LabSandGradetionDetail (xSandGradetionID,xSieveSize,xWtRet,xCumWtRet,xPerRet,xPerPassing,xSpcLimitZone1," +
                                          "xSpcLimitZone2,xSpcLimitZone3) VALUES (" + Values + ")";

                    // Each insert is bound to xTran for the same reason as in UpLoadAll. An
                    // exception here skips the commit.
                    new SqlCommand(mStrSQL, DBConn, xTran).ExecuteNonQuery();
                }
                // The commit is reached only after every cached detail row was inserted.
                xTran.Commit();
            }
            catch (Exception ex)
            {
                // As in UpLoadAll, failure reaches the caller only as this message.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Replaces the header cache with the rows whose xTestingDate equals xDate. The comparison
        /// is on the stored text, so xDate must be in the same form xSave writes, such as
        /// "20240315".
        /// </summary>
        public static void DownLoadByDay(SqlConnection DBConn, string xDate)
        {
            try
            {
                // The cache is cleared before the query runs. On any error the empty catch leaves
                // it empty or holding the rows read so far.
                mLstDay.Clear();
                SqlCommand cmd = new SqlCommand(@"SELECT * FROM dbo.PTM_LabSandGradetion WHERE xTestingDate = @xDate", DBConn);
                // A null date is replaced by an empty string, so the parameter always has a value
                // and then matches only rows whose xTestingDate is empty.
                cmd.Parameters.AddWithValue("@xDate", xDate ?? string.Empty);
                cmd.CommandType = System.Data.CommandType.Text;
                // The reader is disposed when the block ends, which frees the connection for the
                // next command.
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        LTSandGradation row = new LTSandGradation();
                        // Values are copied as returned, without the Trim that DownLoadAll
                        // applies. A NULL column becomes "" through DBNull.ToString().
                        row.xID = rdr["xID"].ToString();
                        row.xSampleNo = rdr["xSampleNo"].ToString();
                        row.xLocation = rdr["xLocation"].ToString();
                        row.xSource = rdr["xSource"].ToString();
                        row.xProposedUse = rdr["xProposedUse"].ToString();
                        row.xSampleWt = rdr["xSampleWt"].ToString();
                        row.xSamplingDate = rdr["xSamplingDate"].ToString();
                        row.xTestingDate = rdr["xTestingDate"].ToString();
                        row.xTestedBy = rdr["xTestedBy"].ToString();
                        row.xSampledBy = rdr["xSampledBy"].ToString();
                        row.xDocNo = rdr["xDocNo"].ToString();


                        mLstDay.Add(row);
                    }
                }


            }
            catch
            { ; }

        }

        /// <summary>
        /// Loads every header row into the cache. This is the state UpLoadAll expects before it
        /// rewrites the table.
        /// </summary>
        public static void DownLoadAll(SqlConnection DBConn)
        {
            try
            {
                mLstDay.Clear();
                SqlCommand cmd = new SqlCommand(@"SELECT * FROM dbo.PTM_LabSandGradetion", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        LTSandGradation row = new LTSandGradation();
                        
                        // Unlike DownLoadByDay and DownLoadByID, every field is trimmed, so IDs
                        // and text compare without trailing spaces.
                        row.xID = rdr["xID"].ToString().Trim();
                        row.xSampleNo = rdr["xSampleNo"].ToString().Trim();
                        row.xLocation = rdr["xLocation"].ToString().Trim();
                        row.xSource = rdr["xSource"].ToString().Trim();
                        row.xProposedUse = rdr["xProposedUse"].ToString().Trim();
                        row.xSampleWt = rdr["xSampleWt"].ToString().Trim();
                        row.xSamplingDate = rdr["xSamplingDate"].ToString().Trim();
                        row.xTestingDate = rdr["xTestingDate"].ToString().Trim();
                        row.xTestedBy = rdr["xTestedBy"].ToString().Trim();
                        row.xSampledBy = rdr["xSampledBy"].ToString().Trim();
                        row.xDocNo = rdr["xDocNo"].ToString().Trim();



                        mLstDay.Add(row);
                    }
                }


            }
            catch
            { ; }

        }

        /// <summary>
        /// Replaces the header cache with the rows whose xID matches. Afterwards xPopWS would show
        /// only those rows.
        /// </summary>
        public static void DownLoadByID(SqlConnection DBConn, string xID)
        {
            try
            {
                mLstDay.Clear();
                SqlCommand cmd = new SqlCommand(@"SELECT * FROM dbo.PTM_LabSandGradetion WHERE xID = @xID", DBConn);
                // A null ID becomes an empty string for the same reason as in DownLoadByDay.
                cmd.Parameters.AddWithValue("@xID", xID ?? string.Empty);
                cmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        LTSandGradation row = new LTSandGradation();
                        row.xID = rdr["xID"].ToString();
                        row.xSampleNo = rdr["xSampleNo"].ToString();
                        row.xLocation = rdr["xLocation"].ToString();
                        row.xSource = rdr["xSource"].ToString();
                        row.xProposedUse = rdr["xProposedUse"].ToString();
                        row.xSampleWt = rdr["xSampleWt"].ToString();
                        row.xSamplingDate = rdr["xSamplingDate"].ToString();
                        row.xTestingDate = rdr["xTestingDate"].ToString();
                        row.xTestedBy = rdr["xTestedBy"].ToString();
                        row.xSampledBy = rdr["xSampledBy"].ToString();
                        row.xDocNo = rdr["xDocNo"].ToString();

                        mLstDay.Add(row);
                    }
                }


            }
            catch
            { ; }

        }
        
        /// <summary>
        /// Replaces the whole detail cache with the rows of one header. Details of any other header
        /// loaded earlier are dropped.
        /// </summary>
        public static void DownLoadDetails(SqlConnection DBConn, string xSandGradetionID)
        {
            try
            {
                mLstDetails.Clear();
                SqlCommand cmd = new SqlCommand(@"SELECT * FROM dbo.PTM_LabSandGradetionDetail WHERE xSandGradetionID = @xSandGradetionID", DBConn);
                // A null ID is sent as an empty string and so matches only rows with an empty
                // xSandGradetionID.
                cmd.Parameters.AddWithValue("@xSandGradetionID", xSandGradetionID ?? string.Empty);
                cmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        LTSandGradationDetail row = new LTSandGradationDetail();
                        row.xSandGradetionID = rdr["xSandGradetionID"].ToString();
                        row.xSieveSize = rdr["xSieveSize"].ToString();
                        row.xWtRet = Convert.ToDouble(rdr["xWtRet"].ToString());
                        row.xCumWtRet = Convert.ToDouble(rdr["xCumWtRet"].ToString());
                        row.xPerRet = Convert.ToDouble(rdr["xPerRet"].ToString());
                        row.xPerPassing = Convert.ToDouble(rdr["xPerPassing"].ToString());
                        row.xSpcLimitZone1 = rdr["xSpcLimitZone1"].ToString();
                        row.xSpcLimitZone2 = rdr["xSpcLimitZone2"].ToString();
                        row.xSpcLimitZone3 = rdr["xSpcLimitZone3"].ToString();

                        mLstDetails.Add(row);
                    }
                }


            }
            catch
            { ; }

        }

        /// <summary>
        /// Loads every detail row for every header. UpLoadDetailsAll needs this state to avoid
        /// losing other headers' rows.
        /// </summary>
        public static void DownLoadDetailsAll(SqlConnection DBConn)
        {
            try
            {
                mLstDetails.Clear();
                SqlCommand cmd = new SqlCommand(@"SELECT * FROM dbo.PTM_LabSandGradetionDetail", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        LTSandGradationDetail row = new LTSandGradationDetail();
                        // Text fields are trimmed here but not in DownLoadDetails, so
                        // xGetListDetailsByID matches exactly only when xID has the same padding.
                        row.xSandGradetionID = rdr["xSandGradetionID"].ToString().Trim();
                        row.xSieveSize = rdr["xSieveSize"].ToString().Trim();
                        row.xWtRet = Convert.ToDouble(rdr["xWtRet"].ToString());
                        row.xCumWtRet = Convert.ToDouble(rdr["xCumWtRet"].ToString());
                        row.xPerRet = Convert.ToDouble(rdr["xPerRet"].ToString());
                        row.xPerPassing = Convert.ToDouble(rdr["xPerPassing"].ToString());
                        row.xSpcLimitZone1 = rdr["xSpcLimitZone1"].ToString().Trim();
                        row.xSpcLimitZone2 = rdr["xSpcLimitZone2"].ToString().Trim();
                        row.xSpcLimitZone3 = rdr["xSpcLimitZone3"].ToString().Trim();

                        mLstDetails.Add(row);
                    }
                }


            }
            catch
            { ; }

        }

        /// <summary>
        /// Appends rows to the header cache without touching the database. xClear true replaces the
        /// cache instead. Duplicates are not checked, and a null list makes AddRange throw to the
        /// caller, since there is no catch.
        /// </summary>
        public static void AddRange(System.Collections.Generic.List<LTSandGradation> xLst, bool xClear)
        {
            if (xClear) { mLstDay.Clear(); }
            mLstDay.AddRange(xLst);
        }

        /// <summary>
        /// This is the detail-cache version of the method above, with the same clear, duplicate and
        /// null behaviour.
        /// </summary>
        public static void AddRange(System.Collections.Generic.List<LTSandGradationDetail> xLst, bool xClear)
        {
            if (xClear) { mLstDetails.Clear(); }
            mLstDetails.AddRange(xLst);
        }


        /// <summary>
        /// Saves only new rows from the grid. A row counts as new when its hidden column 0 is
        /// shorter than an 18-character ID. Row 0 is the header and is skipped.
        /// </summary>
        public static void xSave(DevExpress.Spreadsheet.IWorkbook xWB, SqlConnection DBConn)
        {
            try
            {
                // Reads the active worksheet, while xPopWS draws on Worksheets[0]. The rows read
                // here are the ones xPopWS drew only when the first sheet is the active one.
                Worksheet WS = xWB.Worksheets.ActiveWorksheet;
                CellRange xUsedRng = WS.GetUsedRange();
                List<LTSandGradation> xList = new List<LTSandGradation>();

                // The scan starts one row below the top of the used range. If the used range does
                // not begin at row 0, its first row is skipped whatever it holds.
                for (int i = xUsedRng.TopRowIndex + 1; i <= xUsedRng.BottomRowIndex; i++)
                {
                    if ((WS[i, 0].Value == null) || (WS[i, 0].Value.ToString().Length < 18))
                    {
                        LTSandGradation xRow = new LTSandGradation();
                        // The 16 date characters plus two digits from the row index make 18, which
                        // passes the length test above, so a saved row is not saved again. For
                        // example, row 5 at 10:04:07.1234 on 15 Mar 2024 gives "2403151004071234"
                        // followed by "05". hh is the 12-hour clock. From row 100 on, the index
                        // has three digits and the ID is 19 characters long, which also passes.
                        xRow.xID = System.DateTime.Now.ToString("yyMMddhhmmssffff" + i.ToString("00"));
                        

                        // A row with any empty field is skipped; the other new rows are still
                        // saved.
                        if (WS[i, 1].Value == null || WS[i, 1].Value == "") { continue; }
                        // A blank cell in columns 1–10 skips only this row, and the ID already
                        // made for it is discarded.
                        if (WS[i, 2].Value == null || WS[i, 2].Value == "") { continue; }
                        if (WS[i, 3].Value == null || WS[i, 3].Value == "") { continue; }
                        if (WS[i, 4].Value == null || WS[i, 4].Value == "") { continue; }
                        if (WS[i, 5].Value == null || WS[i, 5].Value == "") { continue; }
                        if (WS[i, 6].Value == null || WS[i, 6].Value == "") { continue; }
                        if (WS[i, 7].Value == null || WS[i, 7].Value == "") { continue; }
                        if (WS[i, 8].Value == null || WS[i, 8].Value == "") { continue; }
                        if (WS[i, 9].Value == null || WS[i, 9].Value == "") { continue; }
                        if (WS[i, 10].Value == null || WS[i, 10].Value == "") { continue; }


                        xRow.xSampleNo = WS[i, 1].Value.ToString();
                        // The testing date cell must hold a date; any other value throws, and the
                        // catch shows the error and saves nothing. The yyyyMMdd form is what
                        // DownLoadByDay compares against.
                        xRow.xTestingDate = ((DateTime)WS[i, 2].Value.ToObject()).ToString("yyyyMMdd");
                        // The remaining columns are stored as the cells' text. The sampling date
                        // has a date editor in xPopWS but is saved as whatever ToString gives, not
                        // as yyyyMMdd.
                        xRow.xLocation = WS[i, 3].Value.ToString();
                        xRow.xSource = WS[i, 4].Value.ToString();
                        xRow.xProposedUse = WS[i, 5].Value.ToString();
                        xRow.xSampleWt = WS[i, 6].Value.ToString();
                        xRow.xSamplingDate = WS[i, 7].Value.ToString();
                        xRow.xTestedBy = WS[i, 8].Value.ToString();
                        xRow.xSampledBy = WS[i, 9].Value.ToString();
                        xRow.xDocNo = WS[i, 10].Value.ToString();
                        // The new ID is not written back into column 0. The grid must be redrawn
                        // from the database before the next xSave; otherwise these rows still pass
                        // the length test and are inserted again with new IDs.
                        xList.Add(xRow);

                    }
                }
                // All collected rows go in one batched upload. With no new rows, UpLoadLst returns
                // true without a query and no message is shown.
                if (!UpLoadLst(DBConn, xList)) { System.Windows.Forms.MessageBox.Show("The rows could not be saved."); }
            }
            catch (Exception ex)
            {
                // A non-date testing-date cell or any other exception ends the save here, before
                // any row is sent.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Replaces all sieve rows of xID with the grid's rows. It returns false when an error
        /// was shown or the upload failed.
        /// </summary>
        public static bool xSaveDetails(DevExpress.Spreadsheet.IWorkbook xWBDetail, String xID, Microsoft.Data.SqlClient.SqlConnection DBConn)
        {
            try
            {
                // Reads the active worksheet. The layout must match xPopWSDetails: a header in row
                // 0, the sieve size in column 1, four numbers in columns 2–5 and limit texts in
                // columns 6–8.
                Worksheet WS = xWBDetail.Worksheets.ActiveWorksheet;
                CellRange xUsedRng = WS.GetUsedRange();
                List<LTSandGradationDetail> xList = new List<LTSandGradationDetail>();


                for (int i = xUsedRng.TopRowIndex + 1; i <= xUsedRng.BottomRowIndex; i++)
                {
                    LTSandGradationDetail xRow = new LTSandGradationDetail();
                    // Column 0 of the grid is ignored, and every row is tied to the xID argument.
                    xRow.xSandGradetionID = xID;
                    // The sieve size and the three zone limits stay text, so ranges such as those
                    // written by xPopWSDetails are kept as shown.
                    xRow.xSieveSize = WS[i, 1].Value.ToString();
                    xRow.xWtRet = Convert.ToDouble(WS[i, 2].Value.ToString());
                    xRow.xCumWtRet = Convert.ToDouble(WS[i, 3].Value.ToString());
                    xRow.xPerRet = Convert.ToDouble(WS[i, 4].Value.ToString());
                    xRow.xPerPassing = Convert.ToDouble(WS[i, 5].Value.ToString());
                    xRow.xSpcLimitZone1 = WS[i, 6].Value.ToString();
                    xRow.xSpcLimitZone2 = WS[i, 7].Value.ToString();
                    xRow.xSpcLimitZone3 = WS[i, 8].Value.ToString();

                    xList.Add(xRow);

                }
                // The old rows are deleted only after the whole grid has been read.
                DeleteDetails(DBConn, xID);
                // DeleteDetails and this upload share no transaction, and DeleteDetails hides its
                // own errors. A false result here can leave the header with only the batches that
                // were sent, or with none.
                if (!UpLoadDetails(DBConn, xList)) { return false; }

               
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                // A false result means the message above was shown, and no deletion happened if
                // the error came while reading the grid.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Removes the header row with this xID. Its detail rows are left in place; xDelete calls
        /// this together with DeleteDetails. Errors are ignored.
        /// </summary>
        public static void Delete(SqlConnection DBConn, string xID)
        {
            try
            {
                string mStrSQL = "DELETE FROM dbo.PTM_LabSandGradetion WHERE xID ='" + SqlText(xID) + "'";
                CQSQL.ExeNonQuery(DBConn, mStrSQL, false);
            }
            catch
            { ; }
        }

        /// <summary>
        /// Removes every detail row whose xSandGradetionID equals xID. xSaveDetails uses this
        /// before re-inserting, and xDelete uses it after removing the header.
        /// </summary>
        public static void DeleteDetails(SqlConnection DBConn, string xID)
        {
            try
            {
                string mStrSQL = "DELETE FROM dbo.PTM_LabSandGradetionDetail WHERE xSandGradetionID ='" + SqlText(xID) + "'";
                CQSQL.ExeNonQuery(DBConn, mStrSQL, false);
            }
            catch
            { ; }
        }

        /// <summary>
        /// Writes the grid row whose hidden ID equals xID back to the database. An empty cell in
        /// that row ends the method with no update.
        /// </summary>
        public static void xUpDate(DevExpress.Spreadsheet.IWorkbook xWB, SqlConnection DBConn, string xID)
        {
            try
            {
                Worksheet WS = xWB.Worksheets.ActiveWorksheet;
                CellRange xUsedRng = WS.GetUsedRange();

                // The rows are scanned from below the used range's top, and only rows whose hidden
                // column 0 equals xID are written.
                for (int i = xUsedRng.TopRowIndex + 1; i <= xUsedRng.BottomRowIndex; i++)
                {
                    LTSandGradation xRow = new LTSandGradation();
                    // Value.ToString() is compared as text with xID. A row with a different ID is
                    // passed over without checking its other cells.
                    if (WS[i, 0].Value.ToString() != xID) { continue; }
                    if (WS[i, 1].Value == null || WS[i, 1].Value == "") { return; }
                    if (WS[i, 2].Value == null || WS[i, 2].Value == "") { return; }
                    if (WS[i, 3].Value == null || WS[i, 3].Value == "") { return; }
                    if (WS[i, 4].Value == null || WS[i, 4].Value == "") { return; }
                    if (WS[i, 5].Value == null || WS[i, 5].Value == "") { return; }
                    if (WS[i, 6].Value == null || WS[i, 6].Value == "") { return; }
                    if (WS[i, 7].Value == null || WS[i, 7].Value == "") { return; }
                    if (WS[i, 8].Value == null || WS[i, 8].Value == "") { return; }
                    if (WS[i, 9].Value == null || WS[i, 9].Value == "") { return; }
                    if (WS[i, 10].Value == null || WS[i, 10].Value == "") { return; }
                    if (WS[i, 0].Value.ToString() == xID)
                    {
                        // The fields are read in the grid's column order from xPopWS. xID itself
                        // is never changed by this update.
                        xRow.xSampleNo = WS[i, 1].Value.ToString();
                        // An edited testing date is stored as yyyyMMdd, the form DownLoadByDay
                        // compares against.
                        xRow.xTestingDate = WS[i, 2].Value.IsDateTime ? WS[i, 2].Value.DateTimeValue.ToString("yyyyMMdd") : WS[i, 2].Value.ToString();
                        xRow.xLocation = WS[i, 3].Value.ToString();
                        xRow.xSource = WS[i, 4].Value.ToString();
                        xRow.xProposedUse = WS[i, 5].Value.ToString();
                        xRow.xSampleWt = WS[i, 6].Value.ToString();
                        xRow.xSamplingDate = WS[i, 7].Value.ToString();
                        xRow.xTestedBy = WS[i, 8].Value.ToString();
                        xRow.xSampledBy = WS[i, 9].Value.ToString();
                        xRow.xDocNo = WS[i, 10].Value.ToString();
                        // Only xTestingDate goes through a parameter. The other values are quoted
                        // literals escaped by SqlText, and the WHERE clause matches the stored xID
                        // exactly.
                        string mStrSQL = "UPDATE dbo.PTM_LabSandGradetion " +
                                                            " SET xTestingDate = @xTestingDate,xSampleNo = '" + SqlText(xRow.xSampleNo) + "',xLocation = '" + SqlText(xRow.xLocation) + "',xSource = '" + SqlText(xRow.xSource) + "',xProposedUse = '" + SqlText(xRow.xProposedUse) + "'," +
                                                            "xSampleWt = '" + SqlText(xRow.xSampleWt) + "',xSamplingDate = '" + SqlText(xRow.xSamplingDate) + "'," +
                                                            "xTestedBy = '" + SqlText(xRow.xTestedBy) + "',xSampledBy = '" + SqlText(xRow.xSampledBy) + "',xDocNo = '" + SqlText(xRow.xDocNo) + "'" +
                                                            " WHERE xID='" + SqlText(xID) + "' ;";

                        // The loop continues after a match. If two grid rows carry the same ID,
                        // each sends an UPDATE and the lower row's values are the ones left in the
                        // table.
                        CQSQL.ExeNonQuery(DBConn, mStrSQL, false, new SqlParameter("@xTestingDate", xRow.xTestingDate));
                    }

                }
            }
            catch (Exception ex)
            {
                // An exception ends the scan, so rows after the failing one are not written.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Deletes the header and its details, removes the header from mLstDay, then redraws the
        /// grid from mLstDay. The cache is not reloaded here.
        /// </summary>
        public static void xDelete(SqlConnection DBConn, DevExpress.Spreadsheet.IWorkbook xWB, string xID)
        {
            try
            {
                Worksheet WS = xWB.Worksheets.ActiveWorksheet;
                // The header is deleted first and then its details. Both calls swallow their own
                // errors, so the second runs even if the first failed.
                Delete(DBConn, xID);
                DeleteDetails(DBConn, xID);
                // Only exact xID matches leave the header cache. mLstDetails still holds this
                // header's detail rows until the next detail download.
                mLstDay.RemoveAll(p => p.xID == xID);
                // The grid is redrawn from the trimmed cache rather than from the database, so
                // other users' changes do not appear.
                xPopWS(xWB);

            }
            catch { ;}
        }
        /// <summary>
        /// Clears the first worksheet and draws a header row and one row per cached header. The
        /// column order here (ID, sample no, testing date, location, source, proposed use, sample
        /// weight, sampling date, tested by, sampled by, doc no) is the one xSave, xUpDate and
        /// xPrint read back.
        /// </summary>
        public static void xPopWS(DevExpress.Spreadsheet.IWorkbook xWB)
        {
            try
            {
                // BeginUpdate is paired with EndUpdate in the finally block, so the workbook
                // leaves update mode even after an error message.
                xWB.BeginUpdate();
                Worksheet WS = xWB.Worksheets[0];


                // Only the used range is cleared. Formatting or editors outside it, such as those
                // added at the end of this method, are not removed here.
                WS.Clear(WS.GetUsedRange());
                int i = 0;
                CellRange xCol = WS.Rows[0];
                WS.Rows[0].Font.Bold = true;
                WS.FreezeRows(0);
                // Any change to these positions must also be made in xSave, xUpDate and xPrint,
                // which read the cells by index.
                xCol[0].Value = "ID";
                xCol[1].Value = "Sample No";
                xCol[2].Value = "Testing Date";
                xCol[3].Value = "Location";
                xCol[4].Value = "Source";
                xCol[5].Value = "Proposed Use";
                xCol[6].Value = "Sample Weight";
                xCol[7].Value = "Sampling Date";
                xCol[8].Value = "Tested By";
                xCol[9].Value = "Sampled By";
                xCol[10].Value = "DocNo";

                WS.Rows[i].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
                // The hidden column still holds each row's xID, which xSave's length test and the
                // xID matches in xUpDate and xPrint depend on.
                WS.Columns[0].Visible = false;
                WS.Columns[1].Width = 300;
                WS.Columns[2].Width = 300;
                WS.Columns[3].Width = 300;
                WS.Columns[4].Width = 300;
                WS.Columns[5].Width = 400;
                WS.Columns[6].Width = 400;
                WS.Columns[7].Width = 400;
                WS.Columns[8].Width = 300;
                WS.Columns[9].Width = 300;
                WS.Columns[10].Width = 400;
               

                // Row i is always j + 1, so cache entry 0 goes to sheet row 1 directly under the
                // header.
                for (int j = 0; j < mLstDay.Count; j++)
                {
                    i++;
                    xCol = WS.Rows[i];
                    xCol[0].Value = mLstDay[j].xID;
                    xCol[1].Value = mLstDay[j].xSampleNo;
                    // The stored text is written, for example "20240315", rather than a date
                    // value. Existing rows are not re-parsed, because xSave skips rows that
                    // already carry a full-length ID.
                    xCol[2].Value = mLstDay[j].xTestingDate;
                    xCol[3].Value = mLstDay[j].xLocation;
                    xCol[4].Value = mLstDay[j].xSource;
                    xCol[5].Value = mLstDay[j].xProposedUse;
                    xCol[6].Value = mLstDay[j].xSampleWt;
                    xCol[7].Value = mLstDay[j].xSamplingDate;
                    xCol[8].Value = mLstDay[j].xTestedBy;
                    xCol[9].Value = mLstDay[j].xSampledBy;
                    xCol[10].Value = mLstDay[j].xDocNo;
                   
                    WS.Rows[i].Fill.BackgroundColor = Color.FromName("LightCyan");
                    WS.Rows[i].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
                }

                i++;

                // Whole columns 2 and 7 get a date editor. A date picked in column 2 is a date
                // value, which xSave's DateTime cast requires for new rows.
                CellRange mCellsRange = WS.Columns[2];
                WS.CustomCellInplaceEditors.Add(mCellsRange, CustomCellInplaceEditorType.DateEdit);

                mCellsRange = WS.Columns[7];
                WS.CustomCellInplaceEditors.Add(mCellsRange, CustomCellInplaceEditorType.DateEdit);

            }
            catch (Exception ex)
            {
                // After the message, the finally block still ends the update, and the sheet keeps
                // whatever was drawn before the error.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return;
            }
            finally
            {

                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Draws the sieve table for one header: fixed sieve sizes in column 1, fixed limit texts
        /// in columns 6–8, and the four measured numbers of each cached detail row in columns 2–5.
        /// Column 0, the ID column, is hidden.
        /// </summary>
        public static void xPopWSDetails(DevExpress.Spreadsheet.IWorkbook xWB,String xID)
        {
            try
            {
                xWB.BeginUpdate();
                Worksheet WS = xWB.Worksheets[0];


                WS.Clear(WS.GetUsedRange());
                int j = 0;
                CellRange xCol = WS.Rows[0];
                xCol[0].Value = "SandGradetionID";
                xCol[1].Value = "Sieve Size(mm)";
                xCol[2].Value = "Wt Retained(gms)";
                xCol[3].Value = "Cum.Wt. Retained(gms)";
                xCol[4].Value = "% Retained";
                xCol[5].Value = "% Passing";
                xCol[6].Value = "Spc Limit Zone 1";
                xCol[7].Value = "Spc Limit Zone 2";
                xCol[8].Value = "Spc Limit Zone 3";
                

                WS.Rows[0].Font.Bold = true;
                WS.FreezeRows(0);

                // xCol still covers row 0, and its [row, column] indexer counts from that row's
                // first cell, so xCol[1,1] is sheet row 1, column 1. Rows 1–8 get these fixed
                // sieve-size texts.
                xCol[1,1].Value = "10";
                xCol[2,1].Value = "4.75";
                xCol[3,1].Value = "2.36";
                xCol[4,1].Value = "1.18";
                xCol[5,1].Value = "0.6";
                xCol[6,1].Value = "0.3";
                xCol[7,1].Value = "0.15";
                xCol[8,1].Value = "Pan";

                // The zone 1 limits go in column 6 as text. xSaveDetails reads them back as text
                // into xSpcLimitZone1.
                xCol[1, 6].Value = "100";
                xCol[2, 6].Value = "90-100";
                xCol[3, 6].Value = "60-95";
                xCol[4, 6].Value = "30-70";
                xCol[5, 6].Value = "15-34";
                xCol[6, 6].Value = "5-20";
                xCol[7, 6].Value = "0-10";
                xCol[8, 6].Value = "-";

                // The zone 2 limits go in column 7, row for row with the sizes in column 1.
                xCol[1, 7].Value = "100";
                     xCol[2, 7].Value = "90-100";
                     xCol[3, 7].Value = "75-100";
                     xCol[4, 7].Value = "55-90";
                     xCol[5, 7].Value = "35-59";
                     xCol[6, 7].Value = "8-30";
                     xCol[7, 7].Value = "0-10";
                     xCol[8, 7].Value = "-";

                     // The zone 3 limits go in column 8. Row 8 is "-" in all three zone columns.
                     xCol[1, 8].Value = "100";
                     xCol[2, 8].Value = "90-100";
                     xCol[3, 8].Value = "85-100";
                     xCol[4, 8].Value = "75-90";
                     xCol[5, 8].Value = "60-79";
                     xCol[6, 8].Value = "12-40";
                     xCol[7, 8].Value = "0-10";
                     xCol[8, 8].Value = "-";


                // j is still 0, so the borders are applied to the header row only.
                WS.Rows[j].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
                WS.Columns[0].Visible = false;
                WS.Columns[1].Width = 400;
                WS.Columns[2].Width = 400;
                WS.Columns[3].Width = 500;
                WS.Columns[4].Width = 300;
                WS.Columns[5].Width = 300;
                WS.Columns[6].Width = 400;
                WS.Columns[7].Width = 400;
                WS.Columns[8].Width = 400;

                // The rows come from the detail cache, which must be filled first, for example by
                // DownLoadDetails(xID). An empty result leaves columns 2–5 blank.
                List<LTSandGradationDetail> xList = xGetListDetailsByID(xID);
                for (int i = 0; i < xList.Count; i++)
                {
                    j++;
                    xCol= WS.Rows[j];
                    // Only the four numbers are written. The stored sieve size is not, so the k-th
                    // stored row lines up with the k-th fixed sieve size purely by order, and a
                    // ninth stored row lands below the Pan row.
                    xCol[2].Value = xList[i].xWtRet;
                    xCol[3].Value = xList[i].xCumWtRet;
                    xCol[4].Value = xList[i].xPerRet;
                    xCol[5].Value = xList[i].xPerPassing;
                    
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return;
            }
            finally
            {

                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// ToList returns a new list, so callers that add or remove items do not change the cache.
        /// </summary>
        public static List<LTSandGradation> xGetList()
        {
            try
            {
                return mLstDay.ToList();
            }
            catch { return new List<LTSandGradation>(); }

        }

        /// <summary>
        /// This returns a new list over the detail cache, so changes to the list itself do not
        /// reach mLstDetails.
        /// </summary>
        public static List<LTSandGradationDetail> xGetListDetails()
        {
            try
            {
                return mLstDetails.ToList();
            }
            catch { return new List<LTSandGradationDetail>(); }

        }

        public static List<LTSandGradationDetail> xGetListDetailsByID(String xID)
        {
            // Exact string comparison: IDs loaded untrimmed by DownLoadDetails must equal xID
            // character for character. FindAll already returns a new list, so ToList makes a
            // second one.
            return mLstDetails.FindAll(p => p.xSandGradetionID == xID).ToList();
        }

        /// <summary>
        /// Finds the grid row whose hidden ID equals xID and builds one report page from that row,
        /// the client details and the cached detail rows for xID, then sends the page to CQPrint.
        /// Errors are ignored silently.
        /// </summary>
        public static void xPrint(SqlConnection DBConn, IWorkbook xWB, string xID)
        {
            try
            {
                Worksheet WS = xWB.Worksheets.ActiveWorksheet;
                CellRange xUsedRng = WS.GetUsedRange();
                // The client details are fetched once, before the scan, and shared by every page
                // printed in the loop.
                LTClientDetail xClientDetails = LTClientDetails.DownLoad(DBConn);

                for (int i = xUsedRng.TopRowIndex + 1; i <= xUsedRng.BottomRowIndex; i++)
                {
                    LTSandGradation xRow = new LTSandGradation();
                    // Every grid row with this ID produces its own page.
                    if (WS[i, 0].Value.ToString() == xID)
                    {
                        xRow.xSampleNo = WS[i, 1].Value.ToString();
                        // The dates are printed as the grid text, such as a stored "20240315", not
                        // reformatted.
                        xRow.xTestingDate = WS[i, 2].Value.ToString();
                        xRow.xLocation = WS[i, 3].Value.ToString();
                        xRow.xSource = WS[i, 4].Value.ToString();
                        xRow.xProposedUse = WS[i, 5].Value.ToString();
                        xRow.xSampleWt = WS[i, 6].Value.ToString();
                        xRow.xSamplingDate = WS[i, 7].Value.ToString();
                        xRow.xTestedBy = WS[i, 8].Value.ToString();
                        xRow.xSampledBy = WS[i, 9].Value.ToString();
                        xRow.xDocNo = WS[i, 10].Value.ToString();


                        CQPrint xPrint = new CQPrint();

                        int x1, y1, y1a;

                        // The frame runs from (100,100) to (800,1000). mX is the left edge, mX2
                        // the right edge and mZ the bottom.
                        int mX = 100;
                        int mY = 100;
                        int mX2 = 800;
                        int mZ = 1000;

                        x1 = mX;
                        y1 = mY;
                        y1a = mY;

                        // These four lines draw the frame: top, right, bottom and left.
                        xPrint.xAddLine(new CQLine(mX, mY, mX2, mY, 1));
                        xPrint.xAddLine(new CQLine(mX2, mY, mX2, mZ, 1));
                        xPrint.xAddLine(new CQLine(mX2, mZ, mX, mZ, 1));
                        xPrint.xAddLine(new CQLine(mX, mZ, mX, mY, 1));

                        // y1a keeps the frame top (100). The vertical separators below are drawn
                        // from it, or from fixed offsets of it.
                        y1a = y1;

                        xPrint.xAddBody(new CQBody(x1, y1 + 15, "Project name", 12));
                        // The += moves x1 to 250. That becomes the divider between labels and
                        // values in the client block.
                        xPrint.xAddBody(new CQBody(x1 += 150, y1 + 15, GVar.PTM.Prj.Name, 10));

                        // The project row is 45 units tall (100 to 145), and a second rule follows
                        // at 160.
                        y1 += 45;

                        xPrint.xAddLine(new CQLine(mX, y1, mX2, y1, 1));

                        y1 += 15;

                        xPrint.xAddLine(new CQLine(mX, y1, mX2, y1, 1));
                        // A vertical at x1 = 250 runs from the frame top (100) down to the current
                        // rule.
                        xPrint.xAddLine(new CQLine(x1, y1a, x1, y1, 1));
                        xPrint.xAddBody(new CQBody(mX, y1, "Client", 12));
                        xPrint.xAddBody(new CQBody(x1, y1, xClientDetails.xClient, 10));

                        y1 += 20;
                        xPrint.xAddLine(new CQLine(mX, y1, mX2, y1, 1));
                        xPrint.xAddLine(new CQLine(x1, y1a, x1, y1, 1));
                        xPrint.xAddBody(new CQBody(mX, y1, "Authority Engineer", 12));
                        xPrint.xAddBody(new CQBody(x1, y1, xClientDetails.xAuthorityEngineer, 10));

                        y1 += 20;
                        xPrint.xAddLine(new CQLine(mX, y1, mX2, y1, 1));
                        xPrint.xAddLine(new CQLine(x1, y1a, x1, y1, 1));
                        xPrint.xAddBody(new CQBody(mX, y1, "EPC - Contractor", 12));
                        xPrint.xAddBody(new CQBody(x1, y1, xClientDetails.xEPCContractor, 10));

                        y1 += 20;
                        xPrint.xAddLine(new CQLine(mX, y1, mX2, y1, 1));
                        xPrint.xAddLine(new CQLine(x1, y1a, x1, y1, 1));

                        // y1 += 5 inside the call both moves y1 to 225 and places the title there.
                        xPrint.xAddBody(new CQBody(mX + 200, y1 += 5, "SIEVE ANALYSIS OF FINE AGGREGATE", 14));

                        y1 += 30;
                        xPrint.xAddLine(new CQLine(mX, y1, mX2, y1, 1));

                        // The subtitle goes at y1 = 260, and the field block then starts at 295
                        // after the double rule.
                        xPrint.xAddBody(new CQBody(mX + 250, y1 += 5, "As per IS:383", 12));

                        y1 += 30;
                        xPrint.xAddLine(new CQLine(mX, y1, mX2, y1, 1));

                        y1 += 5;
                        xPrint.xAddLine(new CQLine(mX, y1, mX2, y1, 1));



                        xPrint.xAddBody(new CQBody(mX, y1, "Sample No:", 10));
                        xPrint.xAddBody(new CQBody(x1, y1, xRow.xSampleNo, 10));
                        // With y1 at 295, these verticals run from y1a + 280 = 380 up to 295,
                        // spanning the field rows.
                        xPrint.xAddLine(new CQLine(x1, y1a + 280, x1, y1, 1));

                        // x1 steps to 425 for the sampling-date label and to 600 for its value.
                        // Each step draws a vertical first.
                        xPrint.xAddBody(new CQBody(x1 += 175, y1, "Date of Sampling", 10));
                        xPrint.xAddLine(new CQLine(x1, y1a + 280, x1, y1, 1));
                        xPrint.xAddBody(new CQBody(x1 += 175, y1, xRow.xSamplingDate, 10));
                        xPrint.xAddLine(new CQLine(x1, y1a + 280, x1, y1, 1));

                        y1 += 20;
                        xPrint.xAddLine(new CQLine(mX, y1, mX2, y1, 1));

                        xPrint.xAddBody(new CQBody(mX, y1, "Location", 10));
                        // x1 is reset to 250 for each value column. The second label goes at 425
                        // and its value at 425 + 175 = 600.
                        xPrint.xAddBody(new CQBody(x1 = mX + 150, y1, xRow.xLocation, 10));

                        xPrint.xAddBody(new CQBody(x1 += 175, y1, "Date of Testing", 10));
                        xPrint.xAddBody(new CQBody(x1 + 175, y1, xRow.xTestingDate, 10));

                        y1 += 20;
                        xPrint.xAddLine(new CQLine(mX, y1, mX2, y1, 1));

                        xPrint.xAddBody(new CQBody(mX, y1, "Source", 10));
                        xPrint.xAddBody(new CQBody(x1 = mX + 150, y1, xRow.xSource, 10));

                        xPrint.xAddBody(new CQBody(x1 += 175, y1, "Sampled by", 10));
                        xPrint.xAddBody(new CQBody(x1 + 175, y1, xRow.xSampledBy, 10));

                        y1 += 20;
                        xPrint.xAddLine(new CQLine(mX, y1, mX2, y1, 1));

                        xPrint.xAddBody(new CQBody(mX, y1, "Proposed Use", 10));
                        xPrint.xAddBody(new CQBody(x1 = mX + 150, y1, xRow.xProposedUse, 10));

                        xPrint.xAddBody(new CQBody(x1 += 175, y1, "Tested By", 10));
                        xPrint.xAddBody(new CQBody(x1 + 175, y1, xRow.xTestedBy, 10));

                        y1 += 20;
                        xPrint.xAddLine(new CQLine(mX, y1, mX2, y1, 1));

                        xPrint.xAddBody(new CQBody(mX, y1, "Total Sample Wt (gms).", 10));
                        xPrint.xAddBody(new CQBody(x1 = mX + 150, y1, xRow.xSampleWt, 10));

                        xPrint.xAddBody(new CQBody(x1 += 175, y1, "Document No", 10));
                        xPrint.xAddBody(new CQBody(x1 + 175, y1, xRow.xDocNo, 10));

                        // The rows are 20 units apart (295, 315, 335, 355, 375). This rule closes
                        // the last field row at 395, and the table heading starts at 400.
                        y1 += 20;
                        xPrint.xAddLine(new CQLine(mX, y1, mX2, y1, 1));
                        y1 += 5;
                        xPrint.xAddLine(new CQLine(mX, y1, mX2, y1, 1));

                        xPrint.xAddBody(new CQBody(mX, y1, "SieveSize", 10));

                        // The table columns start at 100, 190, 280, 370, 460 and 550, 90 units
                        // apart.
                        xPrint.xAddBody(new CQBody(x1 = mX + 90, y1, "WtRet", 10));
                        xPrint.xAddBody(new CQBody(x1 += 90, y1, "CumWtRet", 10));
                        xPrint.xAddBody(new CQBody(x1 += 90, y1, "PerRet", 10));
                        xPrint.xAddBody(new CQBody(x1 += 90, y1, "PerPassing", 10));
                        xPrint.xAddBody(new CQBody(x1 += 90, y1, "Specific Limit Zone", 10));

                        y1 += 20;
                        // y1 is now 420. This rule runs only under the "Specific Limit Zone"
                        // heading, from x1 = 550 to the right edge.
                        xPrint.xAddLine(new CQLine(x1, y1, mX2, y1, 1));

                        // The sub-headings 1, 2 and 3 sit at 550, 640 and 730. The first data row
                        // then starts at 440.
                        xPrint.xAddBody(new CQBody(x1, y1, "1", 10));
                        xPrint.xAddBody(new CQBody(x1 += 90, y1, "2", 10));
                        xPrint.xAddBody(new CQBody(x1 += 90, y1, "3", 10));

                        y1 += 20;

                        xPrint.xAddLine(new CQLine(mX, y1, mX2, y1, 1));

                        List<LTSandGradationDetail> xLstDetails = xGetListDetailsByID(xID);
                        for (int j = 0; j < xLstDetails.Count; j++)
                        {
                            

                            if ((xLstDetails[j].xSieveSize.ToString() != null) && (xLstDetails[j].xWtRet.ToString() != null) && (xLstDetails[j].xPerRet.ToString() != null) && (xLstDetails[j].xCumWtRet.ToString() != null) && (xLstDetails[j].xPerPassing.ToString() != null) && (xLstDetails[j].xSpcLimitZone1.ToString() != null) && (xLstDetails[j].xSpcLimitZone2.ToString() != null) && (xLstDetails[j].xSpcLimitZone3.ToString() != null))
                            {
                                // Each detail row is printed at the current y1 and is followed by
                                // a rule 20 lower. The last row's rule falls at 440 + 20n, so
                                // twenty rows reach 840, just above the 850 line drawn below.
                                xPrint.xAddBody(new CQBody(mX, y1, xLstDetails[j].xSieveSize.ToString(), 10));
                                // The printed order matches the heading: WtRet, CumWtRet, PerRet.
                                xPrint.xAddBody(new CQBody(x1= mX+90, y1, xLstDetails[j].xWtRet.ToString(), 10));
                                // x1 steps from 190 by 90 per field, so the zone limits land at
                                // 550, 640 and 730 under their sub-headings.
                                xPrint.xAddBody(new CQBody(x1 += 90, y1, xLstDetails[j].xCumWtRet.ToString(), 10));
                                xPrint.xAddBody(new CQBody(x1 += 90, y1, xLstDetails[j].xPerRet.ToString(), 10));
                                xPrint.xAddBody(new CQBody(x1 += 90, y1, xLstDetails[j].xPerPassing.ToString(), 10));
                                xPrint.xAddBody(new CQBody(x1 += 90, y1, xLstDetails[j].xSpcLimitZone1.ToString(), 10));
                                xPrint.xAddBody(new CQBody(x1 += 90, y1, xLstDetails[j].xSpcLimitZone2.ToString(), 10));
                                xPrint.xAddBody(new CQBody(x1 += 90, y1, xLstDetails[j].xSpcLimitZone3.ToString() , 10));

                                y1 += 20;
                                xPrint.xAddLine(new CQLine(mX, y1, mX2, y1, 1));
                            }

                           }

                                // y1a becomes 385, and the column separators run from there down
                                // to mZ - 150 = 850. The second call also sets y1 to 850 for the
                                // footer.
                                xPrint.xAddLine(new CQLine(x1 = mX + 90, y1a += 285, x1, mZ - 150, 1));
                                xPrint.xAddLine(new CQLine(x1 += 90, y1a, x1, y1 = mZ - 150, 1));
                                xPrint.xAddLine(new CQLine(x1 += 90, y1a, x1, mZ - 150, 1));
                                xPrint.xAddLine(new CQLine(x1 += 90, y1a, x1, mZ - 150, 1));
                                xPrint.xAddLine(new CQLine(x1 += 90, y1a, x1, mZ - 150, 1));
                                // The separators at 640 and 730 start 20 lower, at 405, so the
                                // merged zone heading spans 550 to 800 above them.
                                xPrint.xAddLine(new CQLine(x1 += 90, y1a + 20, x1, mZ - 150, 1));
                                xPrint.xAddLine(new CQLine(x1 += 90, y1a + 20, x1, mZ - 150, 1));

                                // The footer sits below the table line at 850: the remark rules at
                                // 870 and 890, and the signature labels at 930 and 970, inside the
                                // frame bottom at 1000.
                                xPrint.xAddBody(new CQBody(mX, y1, "Remark", 10));
                                xPrint.xAddLine(new CQLine(mX + 50, y1 + 20, mX2 - 10, y1 + 20, 1));

                                xPrint.xAddLine(new CQLine(mX, y1 + 40, mX2 - 10, y1 + 40, 1));

                                xPrint.xAddBody(new CQBody(mX, y1 + 80, "Tested by", 10));
                                xPrint.xAddBody(new CQBody(mX + 600, y1 + 80, "Witnessed by", 10));

                                xPrint.xAddBody(new CQBody(mX, y1 + 120, "EPC's Representative", 10));
                                xPrint.xAddBody(new CQBody(mX + 575, y1 + 120, "Authority Engineer", 10));

                                xPrint.xAddLine(new CQLine(mX, y1, mX2, y1, 1));

                                // The page is handed over only after all its parts were added. An
                                // exception before this point reaches the empty catch and nothing
                                // is printed.
                                xPrint.xPrint();
                    }
                }


            }

            catch {; }

        }

    }
}
