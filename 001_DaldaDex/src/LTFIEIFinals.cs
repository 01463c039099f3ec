/*
 * Keeps flakiness and elongation test records and their sieve readings in two static lists, and
 * moves them between those lists, two SQL Server tables and a DevExpress spreadsheet, and it
 * prints one record as a report page. The DownLoad methods and AddRange fill the lists, and xPopWS
 * and xPopWSDetails draw sheets from them. xSave, xUpDate and xSaveDetails read the sheets back
 * and write through the upload, update and delete methods. Writes other than the DELETE in
 * UpLoadDetailsAll go through xExeNonQuery, which binds every value as a text parameter. xUpDate,
 * xPrint and xDelete find a record by the ID that xPopWS puts in hidden column 0, and
 * xPopWSDetails and xPrint read readings only from the mLstDetails cache.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using static System.Linq.Queryable;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;
using DevExpress.Utils;


namespace DaldaDex
{
    /// <summary>
    /// All members are static, so every form using this class shares the same two lists, and a
    /// DownLoad call made in one place replaces what another place drew from.
    /// </summary>
    public class LTFIEIFinals
    {
        /// <summary>
        /// Cached test records. DownLoadByDay, DownLoadAll and DownLoadByID clear and refill it,
        /// AddRange appends to it and xDelete trims it. UpLoadAll, xPopWS and xGetList read it.
        /// </summary>
        public static List<CQBClasses.LTFIEIFinal> mLstDay = new List<CQBClasses.LTFIEIFinal>();
        /// <summary>
        /// Cached sieve readings, possibly for several records at once after DownLoadDetailsAll or
        /// AddRange. xGetListDetailsByID picks one record's rows out by xComFEID.
        /// </summary>
        public static List<CQBClasses.LTFIEIFinalDetail> mLstDetails = new List<CQBClasses.LTFIEIFinalDetail>();

        // Runs a statement with its values passed as parameters
        private static void xExeNonQuery(SqlConnection DBConn, string xSQL, List<(string, string)> xParams)
        {
            using SqlCommand xSQLComm = new(xSQL, DBConn) { CommandType = System.Data.CommandType.Text };
            // Each tuple is a parameter name and its value. The name must match a placeholder
            // written in xSQL exactly, including the @ sign used throughout this class.
            foreach ((string xName, string xValue) in xParams)
            {
                // A null value is sent as empty text rather than DBNull, so a missing field is
                // stored as an empty string. AddWithValue with a string binds text, so numbers
                // reach the table as text and any conversion to a numeric column is left to the
                // server.
                xSQLComm.Parameters.AddWithValue(xName, xValue ?? string.Empty);
            }
            // Errors are not caught here. Each caller decides whether to swallow them, return
            // false or roll back.
            xSQLComm.ExecuteNonQuery();
        }

        // Method to upload a list of LTFIEIFinals to the database
        public static bool UpLoadLst(SqlConnection DBConn, List<CQBClasses.LTFIEIFinal> xLst)
        {
            // Rows are sent in batches of up to 100 per INSERT, and each row takes 7 parameters.
            // One statement therefore carries at most 700 parameters, below the 2100 that SQL
            // Server allows in a command.
            try
            {
                // Holds the last index tried in the current batch, and the do-while condition
                // reads it after the inner loop ends.
                int xIndex = 0;
                // Batch number. Batch k covers list indexes k*100 to k*100+99.
                int xIStartCopy = 0;
                
                // Worked trace for 250 rows: batch 0 sends 0..99, batch 1 sends 100..199, and
                // batch 2 sends 200..249 and leaves xIndex at 299, which ends the loop. For
                // exactly 200 rows, a third pass finds no row, sends nothing and stops at 299. An
                // empty list sends no statement and returns true.
                do
                {
                    // Stays false when every slot in the batch is past the end of the list, so no
                    // empty INSERT is built.
                    bool xEnter = false;

                    // Create VALUES()
                    System.Text.StringBuilder xSB = new();
                    // Made fresh for each batch, because the names @p0_0 to @p99_6 repeat in every
                    // batch.
                    List<(string, string)> xParams = new();

                    // Append
                    for (int j = 0; j < 100; j++)
                    {
                        // List index from batch number and slot, for example batch 2, slot 7 gives
                        // 207.
                        xIndex = (xIStartCopy * 100) + j;

                        if (xIndex < xLst.Count)
                        {
                            // Append the row's values to the xSB StringBuilder as parameters, separated by ','
                            string xP = "@p" + j + "_";
                            // Each row adds a group such as ,(@p3_0,...,@p3_6), and the leading
                            // comma is stripped when the statement is built.
                            xSB.Append("," +
                                "(" + xP + "0," + xP + "1," + xP + "2," + xP + "3," + xP + "4," + xP + "5," + xP + "6)");

                            // Suffixes 0 to 6 must follow the column list in the INSERT below:
                            // xID, xSource, xChainage, xSamplingLocation, xSamplingDate,
                            // xTestingDate, xProposedUse.
                            xParams.Add((xP + "0", xLst[xIndex].xID));
                            xParams.Add((xP + "1", xLst[xIndex].xSource));
                            xParams.Add((xP + "2", xLst[xIndex].xChainage));
                            xParams.Add((xP + "3", xLst[xIndex].xSamplingLocation));
                            xParams.Add((xP + "4", xLst[xIndex].xSamplingDate));
                            xParams.Add((xP + "5", xLst[xIndex].xTestingDate));
                            xParams.Add((xP + "6", xLst[xIndex].xProposedUse));

                            xEnter = true;
                        }                       
                    }

                    xIStartCopy += 1;

                    if (xEnter)
                    {
                        // Substring(1) drops the comma in front of the first row group.
                        string xSQLCopy = "INSERT INTO " + "dbo" + "." + "PTM_LabComFElongation (" + "xID" + "," + "xSource" + "," + "xChainage" + "," + "xSamplingLocation" + "," + "xSamplingDate" + "," + "xTestingDate" + "," + "xProposedUse" + ") VALUES" + xSB.ToString().Substring(1);

                        // Each batch is its own statement with no transaction around the batches,
                        // so if a later batch throws, the earlier batches stay in the table and
                        // the method returns false.
                        xExeNonQuery(DBConn, xSQLCopy, xParams);
                    }
                   
                } while (xIndex < xLst.Count);
                
                return true;
            }
            catch
            {
                // Any exception, whether from the connection, a value or the statement, becomes
                // false with no detail. xSave turns it into a message.
                return false;
            }
        }

        /// <summary>
        /// Replaces the whole table with mLstDay. Every stored row is deleted first. xID is copied
        /// from each record, so the detail rows stay linked. A failure rolls back the DELETE and the
        /// inserts, so the table is left as it was, and the error is shown in a message box.
        /// </summary>
        public static void UpLoadAll(SqlConnection DBConn)
        {
            try
            {
                // BEGIN, DELETE, each INSERT and COMMIT are separate commands, and a T-SQL
                // transaction spans them because they all run on the same DBConn session.
                xExeNonQuery(DBConn, "BEGIN TRANSACTION", new());
                xExeNonQuery(DBConn, "DELETE FROM " + "dbo" + "." + "PTM_LabComFElongation", new());

                // One INSERT per cached record, in list order. With an empty mLstDay, the commit
                // leaves an empty table.
                foreach (CQBClasses.LTFIEIFinal xLstDay in mLstDay)
                {
                    string xVALUES = "@xID,@xSource,@xChainage,@xSamplingLocation,@xSamplingDate,@xTestingDate,@xProposedUse";

                    string xSQLCopy = "INSERT INTO " + "dbo" + "." + "PTM_LabComFElongation" + " (" + "xID" + "," + "xSource" + "," + "xChainage" + "," + "xSamplingLocation" + "," + "xSamplingDate" + "," + "xTestingDate" + "," + "xProposedUse" + ")" + " VALUES (" + xVALUES + ")";

                    // Parameter names are the column names with @ in front, so renaming a column
                    // means changing both the column list and these names.
                    xExeNonQuery(DBConn, xSQLCopy, new()
                    {
                        ("@xID", xLstDay.xID),
                        ("@xSource", xLstDay.xSource),
                        ("@xChainage", xLstDay.xChainage),
                        ("@xSamplingLocation", xLstDay.xSamplingLocation),
                        ("@xSamplingDate", xLstDay.xSamplingDate),
                        ("@xTestingDate", xLstDay.xTestingDate),
                        ("@xProposedUse", xLstDay.xProposedUse)
                    });
                }
                // Reached only when every insert succeeded. Any throw jumps straight to the
                // rollback.
                xExeNonQuery(DBConn, "COMMIT TRANSACTION", new());
            }
            catch (Exception ex)
            {
                try
                {
                    // A failed rollback is swallowed, so the message shows the original error
                    // rather than the rollback error.
                    xExeNonQuery(DBConn, "ROLLBACK TRANSACTION", new());
                }
                catch
                {
                }
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same batching as UpLoadLst, 100 readings and 700 parameters per INSERT, into the detail
        /// table. It returns false on the first failed batch, and batches already sent stay stored.
        /// </summary>
        public static bool UpLoadDetails(SqlConnection DBConn, List<CQBClasses.LTFIEIFinalDetail> xLst)
        {
            try
            {
                int xIndex = 0;
                int xIStartCopy = 0;
                
                do
                {
                    bool xEnter = false;

                    // Create VALUES()
                    System.Text.StringBuilder xSB = new();
                    List<(string, string)> xParams = new();

                    // Append
                    for (int j = 0; j < 100; j++)
                    {
                        xIndex = (xIStartCopy * 100) + j;

                        if (xIndex < xLst.Count)
                        {
                            // Append each field to the xSB StringBuilder as a parameter
                            string xP = "@p" + j + "_";
                            xSB.Append("," +
                                "(" + xP + "0," + xP + "1," + xP + "2," + xP + "3," + xP + "4," + xP + "5," + xP + "6)");

                            xParams.Add((xP + "0", xLst[xIndex].xComFEID));
                            xParams.Add((xP + "1", xLst[xIndex].xseivePassingSize.ToString()));
                            xParams.Add((xP + "2", xLst[xIndex].xseiveRetainedSize.ToString()));
                            xParams.Add((xP + "3", xLst[xIndex].xTotalWt.ToString()));
                            xParams.Add((xP + "4", xLst[xIndex].xWtAggPassingOnTk.ToString()));
                            xParams.Add((xP + "5", xLst[xIndex].xWtAggRetainedOnTk.ToString()));
                            xParams.Add((xP + "6", xLst[xIndex].xWtAggRetainedOnLen.ToString()));

                            xEnter = true;
                        }                     
                    }

                    xIStartCopy += 1;

                    if (xEnter)
                    {
                        // The column order matches the parameter suffixes 0 to 6 set above.
                        string xSQLCopy = "INSERT INTO " + "dbo" + "." + "PTM_LabComFElongationDetail (" + "xComFEID" + "," + "xseivePassingSize" + "," + "xseiveRetainedSize" + "," + "xTotalWt" + "," + "xWtAggPassingOnTk" + "," + "xWtAggRetainedOnTk" + "," + "xWtAggRetainedOnLen" + ") VALUES" + xSB.ToString().Substring(1);

                        xExeNonQuery(DBConn, xSQLCopy, xParams);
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
        /// Deletes every detail row in the table, then inserts mLstDetails one row at a time, in one
        /// transaction as UpLoadAll does.
        /// </summary>
        public static void UpLoadDetailsAll(SqlConnection DBConn)
        {
            try
            {
                xExeNonQuery(DBConn, "BEGIN TRANSACTION", new());
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM " + "dbo" + "." + "PTM_LabComFElongationDetail", false);

                // Inserts all of mLstDetails, so the table ends holding exactly the readings
                // cached at call time: every record's after DownLoadDetailsAll, or one record's
                // after DownLoadDetails.
                foreach (CQBClasses.LTFIEIFinalDetail xD in mLstDetails)
                {
                    string xVALUES = "@xComFEID,@xseivePassingSize,@xseiveRetainedSize,@xTotalWt,@xWtAggPassingOnTk,@xWtAggRetainedOnTk,@xWtAggRetainedOnLen";

                    string xSQLCopy = "INSERT INTO " + "dbo" + "." + "PTM_LabComFElongationDetail" + " (" + "xComFEID" + "," + "xseivePassingSize" + "," + "xseiveRetainedSize" + "," + "xTotalWt" + "," + "xWtAggPassingOnTk" + "," + "xWtAggRetainedOnTk" + "," + "xWtAggRetainedOnLen" + ")" + " VALUES (" + xVALUES + ")";

                    xExeNonQuery(DBConn, xSQLCopy, new()
                    {
                        ("@xComFEID", xD.xComFEID),
                        ("@xseivePassingSize", xD.xseivePassingSize.ToString()),
                        ("@xseiveRetainedSize", xD.xseiveRetainedSize.ToString()),
                        ("@xTotalWt", xD.xTotalWt.ToString()),
                        ("@xWtAggPassingOnTk", xD.xWtAggPassingOnTk.ToString()),
                        ("@xWtAggRetainedOnTk", xD.xWtAggRetainedOnTk.ToString()),
                        ("@xWtAggRetainedOnLen", xD.xWtAggRetainedOnLen.ToString())
                    });
                }
                xExeNonQuery(DBConn, "COMMIT TRANSACTION", new());
            }
            catch (Exception ex)
            {
                try
                {
                    xExeNonQuery(DBConn, "ROLLBACK TRANSACTION", new());
                }
                catch
                {
                }
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Replaces mLstDay with the records whose xTestingDate text equals xDate exactly. xSave
        /// stores that field as yyyyMMdd text, so xDate has to be in that form to match.
        /// </summary>
        public static void DownLoadByDay(SqlConnection DBConn, string xDate)
        {
            try
            {
                // The list is cleared before the query. A failed query leaves it empty, and a
                // failure partway through reading leaves only the rows read so far.
                mLstDay.Clear();
                string xSQL = "SELECT * FROM " + "dbo" + "." + "PTM_LabComFElongation WHERE xTestingDate = @xDate";

                SqlCommand xSQLComm = new(xSQL, DBConn) { CommandType = System.Data.CommandType.Text };
                // A null xDate is sent as empty text.
                xSQLComm.Parameters.AddWithValue("@xDate", xDate ?? string.Empty);

                using SqlDataReader xDRd = xSQLComm.ExecuteReader();
                while (xDRd.Read())
                {
                    // Values are not trimmed here, unlike in DownLoadAll, so any trailing spaces
                    // returned by the server are kept. A NULL column becomes an empty string
                    // through DBNull.ToString.
                    CQBClasses.LTFIEIFinal x = new()
                    {
                        xID = xDRd["xID"].ToString(),
                        xSource = xDRd["xSource"].ToString(),
                        xChainage = xDRd["xChainage"].ToString(),
                        xSamplingLocation = xDRd["xSamplingLocation"].ToString(),
                        xSamplingDate = xDRd["xSamplingDate"].ToString(),
                        xTestingDate = xDRd["xTestingDate"].ToString(),
                        xProposedUse = xDRd["xProposedUse"].ToString()
                    };

                    mLstDay.Add(x);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads every record in the table into mLstDay, with each field trimmed.
        /// </summary>
        public static void DownLoadAll(SqlConnection DBConn)
        {
            try
            {
                mLstDay.Clear();
                string xSQL = "SELECT * FROM " + "dbo" + "." + "PTM_LabComFElongation";

                SqlCommand xSQLComm = new(xSQL, DBConn) { CommandType = System.Data.CommandType.Text };

                using SqlDataReader xDRd = xSQLComm.ExecuteReader();
                while (xDRd.Read())
                {
                    // Trim removes leading and trailing white space from each field, and a NULL
                    // column becomes an empty string.
                    CQBClasses.LTFIEIFinal x = new()
                    {
                        xID = xDRd["xID"].ToString().Trim(),
                        xSource = xDRd["xSource"].ToString().Trim(),
                        xChainage = xDRd["xChainage"].ToString().Trim(),
                        xSamplingLocation = xDRd["xSamplingLocation"].ToString().Trim(),
                        xSamplingDate = xDRd["xSamplingDate"].ToString().Trim(),
                        xTestingDate = xDRd["xTestingDate"].ToString().Trim(),
                        xProposedUse = xDRd["xProposedUse"].ToString().Trim()
                    };

                    mLstDay.Add(x);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills mLstDay with the records whose xID equals the argument, so a later xPopWS shows
        /// only those records.
        /// </summary>
        public static void DownLoadByID(SqlConnection DBConn, string xID)
        {
            try
            {
                mLstDay.Clear();
                string xSQL = "SELECT * FROM " + "dbo" + "." + "PTM_LabComFElongation WHERE xID = @xID";

                SqlCommand xSQLComm = new(xSQL, DBConn) { CommandType = System.Data.CommandType.Text };
                xSQLComm.Parameters.AddWithValue("@xID", xID ?? string.Empty);

                using SqlDataReader xDRd = xSQLComm.ExecuteReader();
                while (xDRd.Read())
                {
                    CQBClasses.LTFIEIFinal x = new()
                    {
                        xID = xDRd["xID"].ToString(),
                        xSource = xDRd["xSource"].ToString(),
                        xChainage = xDRd["xChainage"].ToString(),
                        xSamplingLocation = xDRd["xSamplingLocation"].ToString(),
                        xSamplingDate = xDRd["xSamplingDate"].ToString(),
                        xTestingDate = xDRd["xTestingDate"].ToString(),
                        xProposedUse = xDRd["xProposedUse"].ToString()
                    };
                    mLstDay.Add(x);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces mLstDetails with one record's readings, matched on xComFEID.
        /// </summary>
        public static void DownLoadDetails(SqlConnection DBConn, string xComFEID)
        {
            try
            {
                mLstDetails.Clear();
                string xSQL = "SELECT * FROM " + "dbo" + "." + "PTM_LabComFElongationDetail WHERE xComFEID = @xComFEID";

                SqlCommand xSQLComm = new(xSQL, DBConn) { CommandType = System.Data.CommandType.Text };
                xSQLComm.Parameters.AddWithValue("@xComFEID", xComFEID ?? string.Empty);

                using SqlDataReader xDRd = xSQLComm.ExecuteReader();
                while (xDRd.Read())
                {
                    CQBClasses.LTFIEIFinalDetail x = new()
                    {
                        xComFEID = xDRd["xComFEID"].ToString(),
                        xseivePassingSize = Convert.ToDouble(xDRd["xseivePassingSize"].ToString()),
                        xseiveRetainedSize = Convert.ToDouble(xDRd["xseiveRetainedSize"].ToString()),
                        xTotalWt = Convert.ToDouble(xDRd["xTotalWt"].ToString()),
                        xWtAggPassingOnTk = Convert.ToDouble(xDRd["xWtAggPassingOnTk"].ToString()),
                        xWtAggRetainedOnTk = Convert.ToDouble(xDRd["xWtAggRetainedOnTk"].ToString()),
                        xWtAggRetainedOnLen = Convert.ToDouble(xDRd["xWtAggRetainedOnLen"].ToString())
                    };
                    mLstDetails.Add(x);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads every reading of every record and trims only xComFEID. xGetListDetailsByID later
        /// picks one record's rows from this cache.
        /// </summary>
        public static void DownLoadDetailsAll(SqlConnection DBConn)
        {
            try
            {
                mLstDetails.Clear();
                string xSQL = "SELECT * FROM " + "dbo" + "." + "PTM_LabComFElongationDetail";

                SqlCommand xSQLComm = new(xSQL, DBConn) { CommandType = System.Data.CommandType.Text };

                using SqlDataReader xDRd = xSQLComm.ExecuteReader();
                while (xDRd.Read())
                {
                    CQBClasses.LTFIEIFinalDetail x = new()
                    {
                        xComFEID = xDRd["xComFEID"].ToString().Trim(),
                        xseivePassingSize = Convert.ToDouble(xDRd["xseivePassingSize"].ToString()),
                        xseiveRetainedSize = Convert.ToDouble(xDRd["xseiveRetainedSize"].ToString()),
                        xTotalWt = Convert.ToDouble(xDRd["xTotalWt"].ToString()),
                        xWtAggPassingOnTk = Convert.ToDouble(xDRd["xWtAggPassingOnTk"].ToString()),
                        xWtAggRetainedOnTk = Convert.ToDouble(xDRd["xWtAggRetainedOnTk"].ToString()),
                        xWtAggRetainedOnLen = Convert.ToDouble(xDRd["xWtAggRetainedOnLen"].ToString())
                    };
                    mLstDetails.Add(x);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends the given records to the cache, clearing it first when xClear is true. No
        /// duplicate check is made, so adding the same records twice lists them twice.
        /// </summary>
        public static void AddRange(List<CQBClasses.LTFIEIFinal> xLst, bool xClear)
        {
            if (xClear)
            {
                mLstDay.Clear();
            }
            mLstDay.AddRange(xLst);
        }
        /// <summary>
        /// Detail overload, chosen by the list's element type, with the same clear-then-append
        /// rule.
        /// </summary>
        public static void AddRange(List<CQBClasses.LTFIEIFinalDetail> xLst, bool xClear)
        {
            if (xClear)
            {
                mLstDetails.Clear();
            }
            mLstDetails.AddRange(xLst);
        }

        /// <summary>
        /// Saves only the sheet rows that are new. A row counts as new when its hidden ID cell in
        /// column 0 is empty or is shorter than 18 characters. IDs from earlier saves are 18 or more
        /// characters long, so those rows are skipped here. They are changed through xUpDate instead.
        /// </summary>
        public static void xSave(IWorkbook xWB, SqlConnection DBConn)
        {
            try
            {
                // Reads the active worksheet, while xPopWS draws Worksheets[0]. They are the same
                // sheet only when the first sheet is active.
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                CellRange xUsedRange = xWS.GetUsedRange();

                // ADD NEW EntRY TO LTFIEIFinals
                List<CQBClasses.LTFIEIFinal> xLst = new();

                // Starts one row below the top of the used range, the header row that xPopWS
                // writes.
                for (int i = xUsedRange.TopRowIndex + 1; i <= xUsedRange.BottomRowIndex; i++)
                {
                    // Rows drawn by xPopWS carry their stored ID and are skipped. A row the user
                    // typed in has column 0 blank.
                    if (xWS[i, 0].Value == null || xWS[i, 0].Value.ToString().Length < 18)
                    {
                              
                        CQBClasses.LTFIEIFinal x = new();
                        // i.ToString("00") is joined into the format string, and digits are not
                        // DateTime format specifiers, so they are copied as they are. Row 5 gives
                        // 16 date-time characters followed by 05, 18 in all, and rows from 100 on
                        // give 19. hh is the 12-hour clock hour, and the row suffix keeps rows
                        // saved in the same tick apart.
                        x.xID = DateTime.Now.ToString("yyMMddhhmmssffff" + i.ToString("00"));

                        // All six visible columns are required. A blank cell in any new row
                        // returns at once, before UpLoadLst runs, so none of the rows gathered in
                        // this call is saved and no message is shown.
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

                        // Column 1 must hold a real date value. ToObject then returns a DateTime,
                        // stored as yyyyMMdd text, while text in that cell makes the cast throw
                        // and the catch shows the error. The other columns are stored as their
                        // CellValue.ToString text.
                        x.xTestingDate = ((DateTime)xWS[i, 1].Value.ToObject()).ToString("yyyyMMdd");
                        x.xSource = xWS[i, 2].Value.ToString();
                        x.xChainage = xWS[i, 3].Value.ToString();
                        x.xSamplingLocation = xWS[i, 4].Value.ToString();
                        x.xSamplingDate = xWS[i, 5].Value.ToString();
                        x.xProposedUse = xWS[i, 6].Value.ToString();
                        xLst.Add(x);

                    }
                }
                // A failed batch is reported to the user.
                if (!UpLoadLst(DBConn, xLst))
                {
                    MessageBox.Show("The records could not be saved.");
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Replaces all detail rows of record xID with the rows in the sheet. The old rows are
        /// deleted after the new ones are read. If reading a cell fails, the stored details are
        /// kept, the error is shown in a message box and false is returned, as when the upload fails.
        /// </summary>
        public static bool xSaveDetails(IWorkbook xWBDetail, string xID, SqlConnection DBConn)
        {
            try
            {
                Worksheet xWS = xWBDetail.Worksheets.ActiveWorksheet;
                CellRange xUsedRange = xWS.GetUsedRange();

                List<CQBClasses.LTFIEIFinalDetail> xLst = new();

                // Every used row below the header is read, including the nine preset sieve rows
                // written by xPopWSDetails. Readings are kept in sheet order.
                for (int i = xUsedRange.TopRowIndex + 1; i <= xUsedRange.BottomRowIndex; i++)
                {
                    CQBClasses.LTFIEIFinalDetail x = new()
                    {
                        xComFEID = xID,
                        xseivePassingSize = Convert.ToDouble(xWS[i, 1].Value.ToString()),
                        xseiveRetainedSize = Convert.ToDouble(xWS[i, 2].Value.ToString()),
                        xTotalWt = Convert.ToDouble(xWS[i, 3].Value.ToString()),
                        xWtAggPassingOnTk = Convert.ToDouble(xWS[i, 4].Value.ToString()),
                        xWtAggRetainedOnTk = Convert.ToDouble(xWS[i, 5].Value.ToString()),
                        xWtAggRetainedOnLen = Convert.ToDouble(xWS[i, 6].Value.ToString())
                    };
                    xLst.Add(x);
                }

                // Runs only after every sheet row was read. DeleteDetails swallows its own errors,
                // so the upload runs even if the delete failed.
                DeleteDetails(DBConn, xID);

                if (!UpLoadDetails(DBConn, xLst))
                {
                    MessageBox.Show("The readings could not be saved.");
                    return false;
                }
               
            }
            catch (Exception ex)
            {
                // Handle or log the error
                MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Removes the record with this ID. Any error is swallowed and the method returns normally.
        /// </summary>
        public static void Delete(SqlConnection DBConn, string xID)
        {
            try
            {
                string xSQL = "DELETE FROM " + "dbo" + "." + "PTM_LabComFElongation" + " WHERE " + "xID" + " = @xID;";
                xExeNonQuery(DBConn, xSQL, new() { ("@xID", xID) });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes every reading whose xComFEID equals xID, the link that UpLoadDetails writes.
        /// </summary>
        public static void DeleteDetails(SqlConnection DBConn, string xID)
        {
            try
            {
                string xSQL = "DELETE FROM " + "dbo" + "." + "PTM_LabComFElongationDetail" + " WHERE " + "xComFEID" + " = @xID;";
                xExeNonQuery(DBConn, xSQL, new() { ("@xID", xID) });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes back the sheet row whose hidden ID equals xID. A row with a blank required cell is
        /// skipped, and the loop moves on to the next row.
        /// </summary>
        public static void xUpDate(IWorkbook xWB, SqlConnection DBConn, string xID)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                CellRange xUsedRange = xWS.GetUsedRange();

                // Every used row under the header is scanned. Each row whose column 0 text equals
                // xID is sent, so several rows carrying the same ID each send an UPDATE.
                for (int i = xUsedRange.TopRowIndex + 1; i <= xUsedRange.BottomRowIndex; i++)
                {
                    CQBClasses.LTFIEIFinal x = new();

                    // Check if the cell is null OR if the cell is empty before the assignment

                    if (xWS[i, 1].Value == null || xWS[i, 1].Value == "")
                    {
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


                    // Column 0 is compared only after the six required cells pass, so a row with a
                    // blank required cell is never sent.
                    if (xWS[i, 0].Value.ToString() == xID)
                    {
                        // The testing date is written as yyyyMMdd text, the form xSave stores.
                        x.xTestingDate = xWS[i, 1].Value.IsDateTime ? xWS[i, 1].Value.DateTimeValue.ToString("yyyyMMdd") : xWS[i, 1].Value.ToString();
                        x.xSource = xWS[i, 2].Value.ToString();
                        x.xChainage = xWS[i, 3].Value.ToString();
                        x.xSamplingLocation = xWS[i, 4].Value.ToString();
                        x.xSamplingDate = xWS[i, 5].Value.ToString();
                        x.xProposedUse = xWS[i, 6].Value.ToString();

                        // xID itself is not changed and only selects the stored row, so readings
                        // linked through xComFEID stay attached.
                        string xSQL = "UPDATE dbo.PTM_LabComFElongation " +
                            " SET xSource = @xSource," +
                            "xChainage = @xChainage," +
                            "xTestingDate = @xTestingDate," +
                            "xSamplingLocation = @xSamplingLocation," +
                            "xSamplingDate = @xSamplingDate," +
                            "xProposedUse = @xProposedUse" +
                            " WHERE xID=@xID ;";
                        xExeNonQuery(DBConn, xSQL, new()
                        {
                            ("@xSource", x.xSource),
                            ("@xChainage", x.xChainage),
                            ("@xTestingDate", x.xTestingDate),
                            ("@xSamplingLocation", x.xSamplingLocation),
                            ("@xSamplingDate", x.xSamplingDate),
                            ("@xProposedUse", x.xProposedUse),
                            ("@xID", xID)
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // Handle or log the error
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Deletes the record and its sieve rows, removes the record from mLstDay, then redraws the
        /// sheet from mLstDay. The cached list is not reloaded here.
        /// </summary>
        public static void xDelete(SqlConnection DBConn, IWorkbook xWB, string xID)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                // Delete and DeleteDetails each swallow errors, so the readings are removed even
                // if the record delete failed, and the cache and sheet are updated either way.
                Delete(DBConn, xID);
                DeleteDetails(DBConn, xID);
                // Removes every cached record with this ID, keeping the cache in step with the
                // table without a reload.
                mLstDay.RemoveAll(p => p.xID == xID);
                xPopWS(xWB);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Redraws the first worksheet from mLstDay: a bold frozen header row, a hidden ID column,
        /// one light-cyan bordered row per record, and date pickers on columns 1 and 5.
        /// </summary>
        public static void xPopWS(IWorkbook xWB)
        {
            try
            {
                // BeginUpdate holds back redrawing while cells change, and the finally block calls
                // EndUpdate even when a step throws, so each BeginUpdate is paired with an
                // EndUpdate.
                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets[0];
                // Clears only the used range, since every cell outside it is already empty.
                xWS.Clear(xWS.GetUsedRange());

                int i = 0;

                CellRange xRow = xWS.Rows[0];
                xWS.Rows[0].Font.Bold = true;

                // Freezes the header row so it stays visible while scrolling.
                xWS.FreezeRows(0);

                xRow[0].Value = "ID";
                xRow[1].Value = "Testing Date";
                xRow[2].Value = "Source";
                xRow[3].Value = "Chainage";
                xRow[4].Value = "Sampling Location";
                xRow[5].Value = "Date of Sampling";
                xRow[6].Value = "Proposed Use";

                // Column 0 holds the record ID that xSave, xUpDate and xPrint read. Hiding it
                // keeps the ID in the cells but off screen.
                xWS.Columns[0].Visible = false;

                // Lock single column
                xWS.Columns[1].Protection.Locked = true;

                xWS.Rows[i].Borders.SetAllBorders(System.Drawing.Color.LightGray, BorderLineStyle.Thin);

                xWS.Columns[1].Width = 400;
                xWS.Columns[2].Width = 300;
                xWS.Columns[3].Width = 300;
                xWS.Columns[4].Width = 400;
                xWS.Columns[5].Width = 400;
                xWS.Columns[6].Width = 400;
                

                // Record j goes to sheet row j+1, in mLstDay order. For 3 records, that is rows 1
                // to 3.
                for (int j = 0; j < mLstDay.Count; j++)
                {
                    i++;

                    xRow = xWS.Rows[i];

                    xRow[0].Value = mLstDay[j].xID;
                    // The testing date is written as the stored text, yyyyMMdd for rows saved by
                    // xSave, not as a date value. xUpDate accepts either a date or text in this
                    // column.
                    xRow[1].Value = mLstDay[j].xTestingDate;
                    xRow[2].Value = mLstDay[j].xSource;
                    xRow[3].Value = mLstDay[j].xChainage;
                    xRow[4].Value = mLstDay[j].xSamplingLocation;
                    xRow[5].Value = mLstDay[j].xSamplingDate;
                    xRow[6].Value = mLstDay[j].xProposedUse;

                    xWS.Rows[i].Fill.BackgroundColor = System.Drawing.Color.LightCyan;
                    xWS.Rows[i].Borders.SetAllBorders(System.Drawing.Color.LightGray, BorderLineStyle.Thin);
                }
                i++;

                CellRange xRow1 = xWS.Columns[1];
                // The date pickers cover whole columns 1 and 5, so a date picked in column 1 is
                // stored as a date value, which xSave's cast needs.
                CustomCellInplaceEditor l1 = xWS.CustomCellInplaceEditors.Add(xRow1, CustomCellInplaceEditorType.DateEdit);

                CellRange xRow5 = xWS.Columns[5];
                CustomCellInplaceEditor l5 = xWS.CustomCellInplaceEditors.Add(xRow5, CustomCellInplaceEditorType.DateEdit);


                return;
            }
            catch
            {
                // Any error ends the redraw quietly, leaving the cells written before it.
                return;
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Draws the readings sheet for record xID: headers, nine preset sieve size pairs, and that
        /// record's cached readings.
        /// </summary>
        public static void xPopWSDetails(IWorkbook xWB, string xID)
        {
            try
            {
                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets[0];
                xWS.Clear(xWS.GetUsedRange());

                int i = 0;

                CellRange xRow = xWS.Rows[0];
                xWS.Rows[0].Font.Bold = true;

                xWS.FreezeRows(0);

                xRow[0].Value = "ComFEID";
                xRow[1].Value = "Seive Passing Size";
                xRow[2].Value = "Seive Retained Size";
                xRow[3].Value = "Total Weight";
                xRow[4].Value = "Weight Aggregate Passing on Thikness";
                xRow[5].Value = "Weight Aggregate Retained on Thikness";
                xRow[6].Value = "Weight Aggregate Retained on Len";


                // Column 0 stays hidden and empty, because xSaveDetails takes the record ID from
                // its argument instead.
                xWS.Columns[0].Visible = false;
                // xRow is row 0, and indexes on a range count from its top-left cell, so xRow[r,
                // c] is sheet row r, column c. Rows 1 to 9 each get a passing size in column 1
                // and, in column 2, the retained size that is the next row's passing size.
                xRow[1, 1].Value = "63";
                xRow[1, 2].Value = "50";
                xRow[2, 1].Value = "50";
                xRow[2, 2].Value = "40";
                xRow[3, 1].Value = "40";
                xRow[3, 2].Value = "31.5";
                xRow[4, 1].Value = "31.5";
                xRow[4, 2].Value = "25";
                xRow[5, 1].Value = "25";
                xRow[5, 2].Value = "20";
                xRow[6, 1].Value = "20";
                xRow[6, 2].Value = "16";
                xRow[7, 1].Value = "16";
                xRow[7, 2].Value = "12.5";
                xRow[8, 1].Value = "12.5";
                xRow[8, 2].Value = "10";
                xRow[9, 1].Value = "10";
                xRow[9, 2].Value = "6.3";


                xWS.Rows[i].Borders.SetAllBorders(System.Drawing.Color.LightGray, BorderLineStyle.Thin);

                xWS.Columns[1].Width = 450;
                xWS.Columns[2].Width = 450;
                xWS.Columns[3].Width = 300;
                xWS.Columns[4].Width = 750;
                xWS.Columns[5].Width = 750;
                xWS.Columns[6].Width = 750;

                // Readings come from the mLstDetails cache, not the database, so DownLoadDetails
                // or DownLoadDetailsAll must have run for this record first.
                List<CQBClasses.LTFIEIFinalDetail> xLstD = xGetListDetailsByID(xID);

                for (int j = 0; j < xLstD.Count; j++)
                {
                    i++;

                    xRow = xWS.Rows[i];

                    // Readings fill rows 1 onward in columns 3 to 6 only, in cache order, and
                    // their stored sizes are not written. Reading j therefore sits beside preset
                    // row j+1, and it matches that row only when the readings were saved in preset
                    // order.
                    xRow[3].Value = xLstD[j].xTotalWt;
                    xRow[4].Value = xLstD[j].xWtAggPassingOnTk;
                    xRow[5].Value = xLstD[j].xWtAggRetainedOnTk;
                    xRow[6].Value = xLstD[j].xWtAggRetainedOnLen;
                }

                return;
            }
            catch (Exception ex)
            {
                // Handle or log the error
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Returns a new list holding the cached records, so callers can add or remove items
        /// without changing mLstDay.
        /// </summary>
        public static List<CQBClasses.LTFIEIFinal> xGetList()
        {
            try
            {
                return mLstDay.ToList();
            }
            catch
            {
                return new();
            }
        }

        /// <summary>
        /// Returns a new list holding the cached readings, so callers can add or remove items
        /// without changing mLstDetails.
        /// </summary>
        public static List<CQBClasses.LTFIEIFinalDetail> xGetListDetails()
        {
            try
            {
                return mLstDetails.ToList();
            }
            catch
            {
                return new();
            }
        }

        /// <summary>
        /// Exact, case-sensitive match on xComFEID. An ID with no cached readings gives an empty
        /// list.
        /// </summary>
        public static List<CQBClasses.LTFIEIFinalDetail> xGetListDetailsByID(string xID)
        {
            return mLstDetails.FindAll(p => p.xComFEID == xID).ToList();

        }

        /// <summary>
        /// Builds and prints one report page for the sheet row whose hidden ID is xID. The page
        /// holds a boxed header with project and client data, the record's fields, a table of its
        /// cached readings, and signature labels.
        /// </summary>
        public static void xPrint(SqlConnection DBConn, IWorkbook xWB, string xID)
        {
            try
            {
                // Download
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                CellRange xUsedRange = xWS.GetUsedRange();

                // Client data is fetched once before the row scan, even when no row matches.
                CQBClasses.LTClientDetail xCRD = LTClientDetails.DownLoad(DBConn);


                for (int i = xUsedRange.TopRowIndex + 1; i <= xUsedRange.BottomRowIndex; i++)
                {
                    CQBClasses.LTFIEIFinal x = new();

                    // Fields come from the sheet, not the table, so edits in that row are printed
                    // even if they were never saved.
                    if (xWS[i, 0].Value.ToString() == xID)
                    {
                        x.xTestingDate = xWS[i, 1].Value.ToString();
                        x.xSource = xWS[i, 2].Value.ToString();
                        x.xChainage = xWS[i, 3].Value.ToString();
                        x.xSamplingLocation = xWS[i, 4].Value.ToString();
                        x.xSamplingDate = xWS[i, 5].Value.ToString();
                        x.xProposedUse = xWS[i, 6].Value.ToString();


                        DaldaDex.CQPrint xPrint = new();

                        // Page frame in print units spans x from 100 to 800 and y from 100 to
                        // 1000, and the four lines below draw its border.
                        int xTop = 100;
                        int xBottom = 1000;
                        int xLeft = 100;
                        int xRight = 800;

                        int xX1 = xLeft;
                        int xY1 = xTop;
                        int xLY = xY1;

                        xPrint.xAddLine(new DaldaDex.CQLine(xLeft, xTop, xRight, xTop, 1));
                        xPrint.xAddLine(new DaldaDex.CQLine(xRight, xTop, xRight, xBottom, 1));
                        xPrint.xAddLine(new DaldaDex.CQLine(xRight, xBottom, xLeft, xBottom, 1));
                        xPrint.xAddLine(new DaldaDex.CQLine(xLeft, xBottom, xLeft, xTop, 1));

                        // xLY keeps the top y, 100, for the vertical rules, and xX1 becomes 250,
                        // the value column of the header block.
                        xLY = xY1;
                        xPrint.xAddBody(new DaldaDex.CQBody(xX1, xY1 + 15, "Project name", 12));
                        xPrint.xAddBody(new DaldaDex.CQBody(xX1 = xX1 + 150, xY1 + 15, CQBClasses.GVar.PTM.Prj.Name, 10));
                        // Worked y steps: the project text sits at 115, then rules at 145 and 160.
                        // Client, Authority Engineer and EPC each add 20, ending at 220.
                        xPrint.xAddLine(new DaldaDex.CQLine(xLeft, xY1 = xY1 + 45, xRight, xY1, 1));
                        xPrint.xAddLine(new DaldaDex.CQLine(xLeft, xY1 = xY1 + 15, xRight, xY1, 1));
                        xPrint.xAddLine(new DaldaDex.CQLine(xX1, xLY, xX1, xY1, 1));

                        xPrint.xAddBody(new DaldaDex.CQBody(xLeft, xY1, "Client", 12));
                        xPrint.xAddBody(new DaldaDex.CQBody(xX1, xY1, xCRD.xClient, 10));
                        xPrint.xAddLine(new DaldaDex.CQLine(xLeft, xY1 = xY1 + 20, xRight, xY1, 1));
                        xPrint.xAddLine(new DaldaDex.CQLine(xX1, xLY, xX1, xY1, 1));

                        xPrint.xAddBody(new DaldaDex.CQBody(xLeft, xY1, "Authority Engineer", 12));
                        xPrint.xAddBody(new DaldaDex.CQBody(xX1, xY1, xCRD.xAuthorityEngineer, 10));
                        xPrint.xAddLine(new DaldaDex.CQLine(xLeft, xY1 = xY1 + 20, xRight, xY1, 1));
                        xPrint.xAddLine(new DaldaDex.CQLine(xX1, xLY, xX1, xY1, 1));

                        xPrint.xAddBody(new DaldaDex.CQBody(xLeft, xY1, "EPC - Contractor", 12));
                        xPrint.xAddBody(new DaldaDex.CQBody(xX1, xY1, xCRD.xEPCContractor, 10));
                        xPrint.xAddLine(new DaldaDex.CQLine(xLeft, xY1 = xY1 + 20, xRight, xY1, 1));
                        xPrint.xAddLine(new DaldaDex.CQLine(xX1, xLY, xX1, xY1, 1));

                        // Title at 225, rule at 255, standard label at 260, and rules at 290 and
                        // 295, where the field rows start.
                        xPrint.xAddBody(new DaldaDex.CQBody(xLeft + 60, xY1 = xY1 + 5, "COMBINED FLAKINESS AND ELONGATION INDEX", 14));
                        xPrint.xAddLine(new DaldaDex.CQLine(xLeft, xY1 = xY1 + 30, xRight, xY1, 1));
                        xPrint.xAddBody(new DaldaDex.CQBody(xLeft + 300, xY1 = xY1 + 5, "IS: 2386 (Part 1)", 12));
                        xPrint.xAddLine(new DaldaDex.CQLine(xLeft, xY1 = xY1 + 30, xRight, xY1, 1));

                        xPrint.xAddLine(new DaldaDex.CQLine(xLeft, xY1 = xY1 + 5, xRight, xY1, 1));

                        xPrint.xAddBody(new DaldaDex.CQBody(xLeft, xY1, "Source", 10));
                        xPrint.xAddBody(new DaldaDex.CQBody(xX1, xY1, x.xSource, 10));
                        // Vertical rules here are drawn between xLY+240, which is 340, and the
                        // current row. In this row the x stops are 250, 425 and 600.
                        xPrint.xAddLine(new DaldaDex.CQLine(xX1, xLY + 240, xX1, xY1, 1));

                        xPrint.xAddBody(new DaldaDex.CQBody(xX1 = xX1 + 175, xY1, "Date of Sampling", 10));
                        xPrint.xAddLine(new DaldaDex.CQLine(xX1, xLY + 240, xX1, xY1, 1));
                        xPrint.xAddBody(new DaldaDex.CQBody(xX1 = xX1 + 175, xY1, x.xSamplingDate, 10));
                        xPrint.xAddLine(new DaldaDex.CQLine(xX1, xLY + 240, xX1, xY1, 1));

                        xPrint.xAddLine(new DaldaDex.CQLine(xLeft, xY1 = xY1 + 20, xRight, xY1, 1));

                        // xX1 is reset to 250 for each field row, so the second label and value
                        // land at 425 and 600.
                        xPrint.xAddBody(new DaldaDex.CQBody(xLeft, xY1, "Chainage", 10));
                        xPrint.xAddBody(new DaldaDex.CQBody(xX1 = xLeft + 150, xY1, x.xChainage, 10));
                        xPrint.xAddBody(new DaldaDex.CQBody(xX1 = xX1 + 175, xY1, "Date of Testing", 10));
                        xPrint.xAddBody(new DaldaDex.CQBody(xX1 + 175, xY1, x.xTestingDate, 10));

                        xPrint.xAddLine(new DaldaDex.CQLine(xLeft, xY1 = xY1 + 20, xRight, xY1, 1));

                        xPrint.xAddBody(new DaldaDex.CQBody(xLeft, xY1, "Sampling Location", 10));
                        xPrint.xAddBody(new DaldaDex.CQBody(xX1 = xLeft + 150, xY1, x.xSamplingLocation, 10));
                        xPrint.xAddBody(new DaldaDex.CQBody(xX1 = xX1 + 175, xY1, "Proposed Use", 10));
                        xPrint.xAddBody(new DaldaDex.CQBody(xX1 + 175, xY1, x.xProposedUse, 10));

                        xPrint.xAddLine(new DaldaDex.CQLine(xLeft, xY1 = xY1 + 20, xRight, xY1, 1));

                        xPrint.xAddLine(new DaldaDex.CQLine(xLeft, xY1 = xY1 + 5, xRight, xY1, 1));

                        // Column headings sit at y 360, with a second line at 380. The x positions
                        // 100, 195, 290, 420, 550 and 680 step by 95, 95, 130, 130 and 130.
                        xPrint.xAddBody(new DaldaDex.CQBody(xLeft, xY1, "seiveSize", 10));
                        xPrint.xAddBody(new DaldaDex.CQBody(xLeft, xY1 + 20, "Passing", 10));

                        xPrint.xAddBody(new DaldaDex.CQBody(xX1 = xLeft + 95, xY1, "seiveSize", 10));
                        xPrint.xAddBody(new DaldaDex.CQBody(xX1, xY1 + 20, "Retained", 10));

                        xPrint.xAddBody(new DaldaDex.CQBody(xX1 = xX1 + 95, xY1, "TotalWt", 10));

                        xPrint.xAddBody(new DaldaDex.CQBody(xX1 = xX1 + 130, xY1, "WtAggPassing", 10));
                        xPrint.xAddBody(new DaldaDex.CQBody(xX1, xY1 + 20, "OnThickness", 10));

                        xPrint.xAddBody(new DaldaDex.CQBody(xX1 = xX1 + 130, xY1, "WtAggRetained", 10));
                        xPrint.xAddBody(new DaldaDex.CQBody(xX1, xY1 + 20, "OnTkickness", 10));

                        xPrint.xAddBody(new DaldaDex.CQBody(xX1 = xX1 + 130, xY1, "WtAggRetained", 10));
                        xPrint.xAddBody(new DaldaDex.CQBody(xX1, xY1 = xY1 + 20, "OnLength", 10));

                        xPrint.xAddLine(new DaldaDex.CQLine(xLeft, xY1 = xY1 + 20, xRight, xY1, 1));

                        // Readings come from mLstDetails, so they must be cached for this ID
                        // before printing. Each reading takes a 20-unit row, starting at y 400.
                        List<CQBClasses.LTFIEIFinalDetail> xLstD = xGetListDetailsByID(xID);

                        for (int j = 0; j <= xLstD.Count - 1; j++)
                        {

                            if (xLstD[j].xseivePassingSize.ToString() != null &&
                                xLstD[j].xseiveRetainedSize.ToString() != null &&
                                xLstD[j].xTotalWt.ToString() != null &&
                                xLstD[j].xWtAggPassingOnTk.ToString() != null &&
                                xLstD[j].xWtAggRetainedOnTk.ToString() != null &&
                                xLstD[j].xWtAggRetainedOnLen.ToString() != null)
                            {
                                // xX1 is reset from xLeft on each row, so every reading uses the
                                // same x positions as the headings.
                                xPrint.xAddBody(new DaldaDex.CQBody(xLeft, xY1, xLstD[j].xseivePassingSize.ToString(), 10));
                                xPrint.xAddBody(new DaldaDex.CQBody(xX1 = xLeft + 95, xY1, xLstD[j].xseiveRetainedSize.ToString(), 10));
                                xPrint.xAddBody(new DaldaDex.CQBody(xX1 = xX1 + 95, xY1, xLstD[j].xTotalWt.ToString(), 10));
                                xPrint.xAddBody(new DaldaDex.CQBody(xX1 = xX1 + 130, xY1, xLstD[j].xWtAggPassingOnTk.ToString(), 10));
                                xPrint.xAddBody(new DaldaDex.CQBody(xX1 = xX1 + 130, xY1, xLstD[j].xWtAggRetainedOnTk.ToString(), 10));
                                xPrint.xAddBody(new DaldaDex.CQBody(xX1 = xX1 + 130, xY1, xLstD[j].xWtAggRetainedOnLen.ToString(), 10));
                                xPrint.xAddLine(new DaldaDex.CQLine(xLeft, xY1 = xY1 + 20, xRight, xY1, 1));
                            }

                        }

                        // Column rules run from y 345 (100 plus 245) down to 850, 150 above the
                        // bottom. xY1 is set to 850, so the footer position does not depend on the
                        // number of readings, and rows at y 400 to 840, 23 of them, fit above it.
                        xPrint.xAddLine(new DaldaDex.CQLine(xX1 = xLeft + 95, xLY = xLY + 245, xX1, xBottom - 150, 1));
                        xPrint.xAddLine(new DaldaDex.CQLine(xX1 = xX1 + 95, xLY, xX1, xY1 = xBottom - 150, 1));
                        xPrint.xAddLine(new DaldaDex.CQLine(xX1 = xX1 + 130, xLY, xX1, xBottom - 150, 1));
                        xPrint.xAddLine(new DaldaDex.CQLine(xX1 = xX1 + 130, xLY, xX1, xBottom - 150, 1));
                        xPrint.xAddLine(new DaldaDex.CQLine(xX1 = xX1 + 130, xLY, xX1, xBottom - 150, 1));

                        // Footer: the limit label at 850, an underline at 870 from x 200 to 300
                        // ending at the % sign, a full rule at 890, and signature labels at 930
                        // and 970.
                        xPrint.xAddBody(new DaldaDex.CQBody(xLeft, xY1, "Specified Limit :", 10));
                        xPrint.xAddLine(new DaldaDex.CQLine(xLeft + 100, xY1 + 20, xRight - 500, xY1 + 20, 1));
                        xPrint.xAddBody(new DaldaDex.CQBody(xRight - 500, xY1, "%", 10));

                        xPrint.xAddLine(new DaldaDex.CQLine(xLeft, xY1 + 40, xRight - 10, xY1 + 40, 1));

                        xPrint.xAddBody(new DaldaDex.CQBody(xLeft, xY1 + 80, "Tested by", 10));
                        xPrint.xAddBody(new DaldaDex.CQBody(xLeft + 600, xY1 + 80, "Witnessed by", 10));
                        xPrint.xAddBody(new DaldaDex.CQBody(xLeft, xY1 + 120, "EPC's Representative", 10));
                        xPrint.xAddBody(new DaldaDex.CQBody(xLeft + 575, xY1 + 120, "Authority Engineer", 10));

                        xPrint.xAddLine(new DaldaDex.CQLine(xLeft, xY1, xRight, xY1, 1));

                        // Sends the collected lines and text to CQPrint. This runs once for each
                        // sheet row that carries this ID.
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
