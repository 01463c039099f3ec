/*
 * Reads, writes and deletes rows of dbo.PTM_ManDocStatus, where each row holds a status type ID, a
 * document ID (xDocID12), a date, a timestamp and eight value columns xV1 to xV8. The download
 * methods differ only in their WHERE clause: no filter, the first 3 or 6 characters of xDocID12,
 * the full xDocID12, the status type, or a combination of these. Each maps rows into
 * CQBClasses.ManDocStatus objects holding trimmed strings. Inserts go through ActualDBUpLoad,
 * which builds batched INSERT text for CQSQL.ExeNonQuery; the deletes use the same helper. On the
 * UI side, xPopWS writes labels into column A of the active worksheet, xAdd reads cells B1 to B8
 * of that sheet into a new time-stamped record, and xPopTL fills a TreeList with one node per
 * document and child nodes for its status rows; almost every method catches all exceptions and
 * returns an empty list, a blank object, false or nothing.
 */
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DaldaDex
{
    /// <summary>
    /// Holds no state: every member is static and uses the caller's connection, which must already
    /// be open, because SqlCommand.ExecuteReader throws on a closed connection.
    /// </summary>
    public class ManDocStatuss
    {
        /// <summary>
        /// Maps null to an empty string and doubles each single quote, so the value can sit inside
        /// a '...' literal in SQL text built by string concatenation. For example, it's becomes
        /// it''s.
        /// </summary>
        private static string xSqlText(string xValue)
        {
            return (xValue ?? "").Replace("'", "''");
        }
        /// <summary>
        /// Loads every row of the table with no filter. The reader is buffered into a DataTable and
        /// then mapped row by row. Any failure, a closed connection included, yields an empty list
        /// and no message, so callers cannot tell an error from an empty table.
        /// </summary>
        public static List<CQBClasses.ManDocStatus> xDownLoad(SqlConnection DBConn)
        {
            try
            {
                List<CQBClasses.ManDocStatus> xList
                                = new List<CQBClasses.ManDocStatus>();
                string xSelect = "SELECT * FROM dbo.PTM_ManDocStatus";
                SqlCommand xCommand = new SqlCommand(xSelect, DBConn)
                {
                    CommandType = CommandType.Text
                };
                using (SqlDataReader xReader = xCommand.ExecuteReader())
                {
                    using (DataTable xDT = new DataTable())
                    {
                        xDT.Load(xReader);
                        foreach (DataRow xRow in xDT.Rows)
                        {
                            CQBClasses.ManDocStatus xClass = new CQBClasses.ManDocStatus();
                            // DBNull.ToString gives an empty string, so NULL columns arrive as "".
                            // Trim removes leading and trailing spaces, such as padding. The same
                            // twelve-column mapping is repeated in each download method, and these
                            // column names must match the table.
                            xClass.xStatusTypeID = xRow["xStatusTypeID"].ToString().Trim();
                            xClass.xDocID12 = xRow["xDocID12"].ToString().Trim();
                            xClass.xDate = xRow["xDate"].ToString().Trim();
                            xClass.xTimestamp = xRow["xTimestamp"].ToString().Trim();
                            xClass.xV1 = xRow["xV1"].ToString().Trim();
                            xClass.xV2 = xRow["xV2"].ToString().Trim();
                            xClass.xV3 = xRow["xV3"].ToString().Trim();
                            xClass.xV4 = xRow["xV4"].ToString().Trim();
                            xClass.xV5 = xRow["xV5"].ToString().Trim();
                            xClass.xV6 = xRow["xV6"].ToString().Trim();
                            xClass.xV7 = xRow["xV7"].ToString().Trim();
                            xClass.xV8 = xRow["xV8"].ToString().Trim();
                            xList.Add(xClass);
                        }
                    }
                }
                return xList;
            }
            catch
            {
                return new List<CQBClasses.ManDocStatus>();
            }
        }
        /// <summary>
        /// Matches rows whose xDocID12 begins with the given three characters. For example, "ABC"
        /// matches "ABC123456789" but not "XABC23456789". A null xID3 is sent as an empty string,
        /// and the value travels as a command parameter rather than being spliced into the text.
        /// </summary>
        public static List<CQBClasses.ManDocStatus> DownLoadByID3(SqlConnection DBCQConn, string xID3)
        {
            try
            {
                List<CQBClasses.ManDocStatus> xList
                                = new List<CQBClasses.ManDocStatus>();
                string xSelect = "SELECT * FROM dbo.PTM_ManDocStatus WHERE LEFT(xDocID12,3) = @xID3";
                SqlCommand xCommand = new SqlCommand(xSelect, DBCQConn)
                {
                    CommandType = CommandType.Text
                };
                xCommand.Parameters.AddWithValue("@xID3", xID3 ?? "");
                using (SqlDataReader xReader = xCommand.ExecuteReader())
                {
                    using (DataTable xDT = new DataTable())
                    {
                        xDT.Load(xReader);
                        foreach (DataRow xRow in xDT.Rows)
                        {
                            CQBClasses.ManDocStatus xClass = new CQBClasses.ManDocStatus();
                            xClass.xStatusTypeID = xRow["xStatusTypeID"].ToString().Trim();
                            xClass.xDocID12 = xRow["xDocID12"].ToString().Trim();
                            xClass.xDate = xRow["xDate"].ToString().Trim();
                            xClass.xTimestamp = xRow["xTimestamp"].ToString().Trim();
                            xClass.xV1 = xRow["xV1"].ToString().Trim();
                            xClass.xV2 = xRow["xV2"].ToString().Trim();
                            xClass.xV3 = xRow["xV3"].ToString().Trim();
                            xClass.xV4 = xRow["xV4"].ToString().Trim();
                            xClass.xV5 = xRow["xV5"].ToString().Trim();
                            xClass.xV6 = xRow["xV6"].ToString().Trim();
                            xClass.xV7 = xRow["xV7"].ToString().Trim();
                            xClass.xV8 = xRow["xV8"].ToString().Trim();
                            xList.Add(xClass);
                        }
                    }
                }
                return xList;
            }
            catch
            {
                return new List<CQBClasses.ManDocStatus>();
            }
        }
        /// <summary>
        /// Same as DownLoadByID3, but it compares the first six characters of xDocID12 with xID6.
        /// Errors return an empty list silently.
        /// </summary>
        public static List<CQBClasses.ManDocStatus> DownLoadByID6(SqlConnection DBCQConn, string xID6)
        {
            try
            {
                List<CQBClasses.ManDocStatus> xList
                                = new List<CQBClasses.ManDocStatus>();
                string xSelect = "SELECT * FROM dbo.PTM_ManDocStatus WHERE LEFT(xDocID12,6) = @xID6";
                SqlCommand xCommand = new SqlCommand(xSelect, DBCQConn)
                {
                    CommandType = CommandType.Text
                };
                xCommand.Parameters.AddWithValue("@xID6", xID6 ?? "");
                using (SqlDataReader xReader = xCommand.ExecuteReader())
                {
                    using (DataTable xDT = new DataTable())
                    {
                        xDT.Load(xReader);
                        foreach (DataRow xRow in xDT.Rows)
                        {
                            CQBClasses.ManDocStatus xClass = new CQBClasses.ManDocStatus();
                            xClass.xStatusTypeID = xRow["xStatusTypeID"].ToString().Trim();
                            xClass.xDocID12 = xRow["xDocID12"].ToString().Trim();
                            xClass.xDate = xRow["xDate"].ToString().Trim();
                            xClass.xTimestamp = xRow["xTimestamp"].ToString().Trim();
                            xClass.xV1 = xRow["xV1"].ToString().Trim();
                            xClass.xV2 = xRow["xV2"].ToString().Trim();
                            xClass.xV3 = xRow["xV3"].ToString().Trim();
                            xClass.xV4 = xRow["xV4"].ToString().Trim();
                            xClass.xV5 = xRow["xV5"].ToString().Trim();
                            xClass.xV6 = xRow["xV6"].ToString().Trim();
                            xClass.xV7 = xRow["xV7"].ToString().Trim();
                            xClass.xV8 = xRow["xV8"].ToString().Trim();
                            xList.Add(xClass);
                        }
                    }
                }
                return xList;
            }
            catch
            {
                return new List<CQBClasses.ManDocStatus>();
            }
        }
        /// <summary>
        /// Exact match on the full xDocID12. Unlike the prefix lookups, it shows the exception text
        /// in a MessageBox before returning an empty list. xPopTL calls it once for each document
        /// node it builds.
        /// </summary>
        public static List<CQBClasses.ManDocStatus> xDownLoadByID12(SqlConnection DBConn, string xID12)
        {
            try
            {
                List<CQBClasses.ManDocStatus> xList = new List<CQBClasses.ManDocStatus>();
                string xSelect = "SELECT * FROM dbo.PTM_ManDocStatus WHERE xDocID12 = @xID12 ";
                SqlCommand xCommand = new SqlCommand(xSelect, DBConn)
                {
                    CommandType = CommandType.Text,
                };
                xCommand.Parameters.AddWithValue("@xID12", xID12 ?? "");
                using (SqlDataReader xReader = xCommand.ExecuteReader())
                {
                    using (DataTable xDT = new DataTable())
                    {
                        xDT.Load(xReader);
                        foreach (DataRow xRow in xDT.Rows)
                        {
                            CQBClasses.ManDocStatus xClass = new CQBClasses.ManDocStatus();
                            xClass.xStatusTypeID = xRow["xStatusTypeID"].ToString().Trim();
                            xClass.xDocID12 = xRow["xDocID12"].ToString().Trim();
                            xClass.xDate = xRow["xDate"].ToString().Trim();
                            xClass.xTimestamp = xRow["xTimestamp"].ToString().Trim();
                            xClass.xV1 = xRow["xV1"].ToString().Trim();
                            xClass.xV2 = xRow["xV2"].ToString().Trim();
                            xClass.xV3 = xRow["xV3"].ToString().Trim();
                            xClass.xV4 = xRow["xV4"].ToString().Trim();
                            xClass.xV5 = xRow["xV5"].ToString().Trim();
                            xClass.xV6 = xRow["xV6"].ToString().Trim();
                            xClass.xV7 = xRow["xV7"].ToString().Trim();
                            xClass.xV8 = xRow["xV8"].ToString().Trim();
                            xList.Add(xClass);
                        }
                    }
                }
                return xList;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return new List<CQBClasses.ManDocStatus>();
            }
        }
        /// <summary>
        /// Returns only the first row matching both the document ID and the timestamp. With no
        /// match, or after showing an error message, it returns a new blank ManDocStatus, never
        /// null, so callers must inspect the fields instead of testing for null.
        /// </summary>
        public static CQBClasses.ManDocStatus xDownLoadByID12AndTimestamp(SqlConnection DBConn, string xID12, string xTimestamp)
        {
            try
            {
                string xSelect = "SELECT * FROM dbo.PTM_ManDocStatus WHERE xDocID12 = @xID12 AND xTimestamp = @xTimestamp ";
                SqlCommand xCommand = new SqlCommand(xSelect, DBConn)
                {
                    CommandType = CommandType.Text
                };
                xCommand.Parameters.AddWithValue("@xID12", xID12 ?? "");
                xCommand.Parameters.AddWithValue("@xTimestamp", xTimestamp ?? "");

                using (SqlDataReader xReader = xCommand.ExecuteReader())
                {
                    // Read straight from the reader, without a DataTable, because at most one row
                    // is used. Any further matching rows are ignored.
                    if (xReader.Read())
                    {
                        return new CQBClasses.ManDocStatus
                        {
                            xStatusTypeID = xReader["xStatusTypeID"].ToString().Trim(),
                            xDocID12 = xReader["xDocID12"].ToString().Trim(),
                            xDate = xReader["xDate"].ToString().Trim(),
                            xTimestamp = xReader["xTimestamp"].ToString().Trim(),
                            xV1 = xReader["xV1"].ToString().Trim(),
                            xV2 = xReader["xV2"].ToString().Trim(),
                            xV3 = xReader["xV3"].ToString().Trim(),
                            xV4 = xReader["xV4"].ToString().Trim(),
                            xV5 = xReader["xV5"].ToString().Trim(),
                            xV6 = xReader["xV6"].ToString().Trim(),
                            xV7 = xReader["xV7"].ToString().Trim(),
                            xV8 = xReader["xV8"].ToString().Trim(),
                        };
                    }
                }
                return new CQBClasses.ManDocStatus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return new CQBClasses.ManDocStatus();
            }
        }
        /// <summary>
        /// Combines the six-character xDocID12 prefix with an exact status type ID. Both arguments
        /// are parameters, null becomes "", and errors give an empty list.
        /// </summary>
        public static List<CQBClasses.ManDocStatus> DownLoadByID6AndStatusID(SqlConnection DBCQConn, string xID6, string xStatusID)
        {
            try
            {
                List<CQBClasses.ManDocStatus> xList
                                = new List<CQBClasses.ManDocStatus>();
                string xSelect = "SELECT * FROM dbo.PTM_ManDocStatus WHERE LEFT(xDocID12,6) = @xID6 AND xStatusTypeID = @xStatusID ";
                SqlCommand xCommand = new SqlCommand(xSelect, DBCQConn)
                {
                    CommandType = CommandType.Text
                };
                xCommand.Parameters.AddWithValue("@xID6", xID6 ?? "");
                xCommand.Parameters.AddWithValue("@xStatusID", xStatusID ?? "");
                using (SqlDataReader xReader = xCommand.ExecuteReader())
                {
                    using (DataTable xDT = new DataTable())
                    {
                        xDT.Load(xReader);
                        foreach (DataRow xRow in xDT.Rows)
                        {
                            CQBClasses.ManDocStatus xClass = new CQBClasses.ManDocStatus();
                            xClass.xStatusTypeID = xRow["xStatusTypeID"].ToString().Trim();
                            xClass.xDocID12 = xRow["xDocID12"].ToString().Trim();
                            xClass.xDate = xRow["xDate"].ToString().Trim();
                            xClass.xTimestamp = xRow["xTimestamp"].ToString().Trim();
                            xClass.xV1 = xRow["xV1"].ToString().Trim();
                            xClass.xV2 = xRow["xV2"].ToString().Trim();
                            xClass.xV3 = xRow["xV3"].ToString().Trim();
                            xClass.xV4 = xRow["xV4"].ToString().Trim();
                            xClass.xV5 = xRow["xV5"].ToString().Trim();
                            xClass.xV6 = xRow["xV6"].ToString().Trim();
                            xClass.xV7 = xRow["xV7"].ToString().Trim();
                            xClass.xV8 = xRow["xV8"].ToString().Trim();
                            xList.Add(xClass);
                        }
                    }
                }
                return xList;
            }
            catch
            {
                return new List<CQBClasses.ManDocStatus>();
            }
        }
        /// <summary>
        /// Combines the three-character xDocID12 prefix with an exact status type ID. It otherwise
        /// behaves like DownLoadByID6AndStatusID.
        /// </summary>
        public static List<CQBClasses.ManDocStatus> DownLoadByID3AndStatusID(SqlConnection DBCQConn, string xID3, string xStatusID)
        {
            try
            {
                List<CQBClasses.ManDocStatus> xList
                                = new List<CQBClasses.ManDocStatus>();
                string xSelect = "SELECT * FROM dbo.PTM_ManDocStatus WHERE LEFT(xDocID12,3) = @xID3 AND xStatusTypeID = @xStatusID ";
                SqlCommand xCommand = new SqlCommand(xSelect, DBCQConn)
                {
                    CommandType = CommandType.Text
                };
                xCommand.Parameters.AddWithValue("@xID3", xID3 ?? "");
                xCommand.Parameters.AddWithValue("@xStatusID", xStatusID ?? "");
                using (SqlDataReader xReader = xCommand.ExecuteReader())
                {
                    using (DataTable xDT = new DataTable())
                    {
                        xDT.Load(xReader);
                        foreach (DataRow xRow in xDT.Rows)
                        {
                            CQBClasses.ManDocStatus xClass = new CQBClasses.ManDocStatus();
                            xClass.xStatusTypeID = xRow["xStatusTypeID"].ToString().Trim();
                            xClass.xDocID12 = xRow["xDocID12"].ToString().Trim();
                            xClass.xDate = xRow["xDate"].ToString().Trim();
                            xClass.xTimestamp = xRow["xTimestamp"].ToString().Trim();
                            xClass.xV1 = xRow["xV1"].ToString().Trim();
                            xClass.xV2 = xRow["xV2"].ToString().Trim();
                            xClass.xV3 = xRow["xV3"].ToString().Trim();
                            xClass.xV4 = xRow["xV4"].ToString().Trim();
                            xClass.xV5 = xRow["xV5"].ToString().Trim();
                            xClass.xV6 = xRow["xV6"].ToString().Trim();
                            xClass.xV7 = xRow["xV7"].ToString().Trim();
                            xClass.xV8 = xRow["xV8"].ToString().Trim();
                            xList.Add(xClass);
                        }
                    }
                }
                return xList;
            }
            catch
            {
                return new List<CQBClasses.ManDocStatus>();
            }
        }
        /// <summary>
        /// Returns all rows of one status type, across every document. Errors give an empty list.
        /// </summary>
        public static List<CQBClasses.ManDocStatus> DownLoadByStatusID(SqlConnection DBCQConn, string xStatusID)
        {
            try
            {
                List<CQBClasses.ManDocStatus> xList
                                = new List<CQBClasses.ManDocStatus>();
                string xSelect = "SELECT * FROM dbo.PTM_ManDocStatus WHERE " +
                    " xStatusTypeID = @xStatusID ";
                SqlCommand xCommand = new SqlCommand(xSelect, DBCQConn)
                {
                    CommandType = CommandType.Text
                };
                xCommand.Parameters.AddWithValue("@xStatusID", xStatusID ?? "");
                using (SqlDataReader xReader = xCommand.ExecuteReader())
                {
                    using (DataTable xDT = new DataTable())
                    {
                        xDT.Load(xReader);
                        foreach (DataRow xRow in xDT.Rows)
                        {
                            CQBClasses.ManDocStatus xClass = new CQBClasses.ManDocStatus();
                            xClass.xStatusTypeID = xRow["xStatusTypeID"].ToString().Trim();
                            xClass.xDocID12 = xRow["xDocID12"].ToString().Trim();
                            xClass.xDate = xRow["xDate"].ToString().Trim();
                            xClass.xTimestamp = xRow["xTimestamp"].ToString().Trim();
                            xClass.xV1 = xRow["xV1"].ToString().Trim();
                            xClass.xV2 = xRow["xV2"].ToString().Trim();
                            xClass.xV3 = xRow["xV3"].ToString().Trim();
                            xClass.xV4 = xRow["xV4"].ToString().Trim();
                            xClass.xV5 = xRow["xV5"].ToString().Trim();
                            xClass.xV6 = xRow["xV6"].ToString().Trim();
                            xClass.xV7 = xRow["xV7"].ToString().Trim();
                            xClass.xV8 = xRow["xV8"].ToString().Trim();
                            xList.Add(xClass);
                        }
                    }
                }
                return xList;
            }
            catch
            {
                return new List<CQBClasses.ManDocStatus>();
            }
        }
        /// <summary>
        /// Wraps one record in a single-item list for ActualDBUpLoad and discards the true/false
        /// result. A failed insert is therefore silent to the caller.
        /// </summary>
        public static void UpLoadSingle(SqlConnection DBConn, CQBClasses.ManDocStatus xNew)
        {
            try
            {
                DaldaDex.ManDocStatuss.ActualDBUpLoad(DBConn, new List<CQBClasses.ManDocStatus> { xNew });
            }
            catch
            {

            }
        }
        /// <summary>
        /// Inserts the records in batches of up to 100 rows per INSERT statement, which keeps each
        /// statement under SQL Server's limit of 1000 row constructors in a single VALUES list.
        /// Returns false when an exception escapes or when an ExeNonQuery call reports failure;
        /// later batches are then not sent, and earlier batches stay stored.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<CQBClasses.ManDocStatus> xLst)
        {
            try
            {
                // After each pass, c holds w*100+99, the last index that pass tried, and the
                // do-while ends once that index is past the list. With 250 records, the passes
                // cover 0–99, 100–199 and 200–249 (c ends at 299), giving three INSERTs. With
                // exactly 100 records, a second pass finds nothing and sends nothing. With an
                // empty list, nothing is appended and the method returns true.
                int c = 0;
                int w = 0;
                do
                {
                    // c1 records whether this pass appended any tuple. This keeps an INSERT with
                    // an empty VALUES list from ever being sent.
                    bool c1 = false;
                    StringBuilder t = new StringBuilder();
                    for (int i = 0; i < 100; i++)
                    {
                        c = w * 100 + i;
                        if (c < xLst.Count)
                        {
                            // Every field is passed through xSqlText and quoted, so each value is
                            // written as a string literal and null properties are stored as empty
                            // strings. Each tuple starts with a comma.
                            t.Append(",('" + xSqlText(xLst[c].xStatusTypeID) + "','" + xSqlText(xLst[c].xDocID12) + "','" + xSqlText(xLst[c].xDate) + "','" + xSqlText(xLst[c].xTimestamp) + "','" + xSqlText(xLst[c].xV1) + "','" + xSqlText(xLst[c].xV2) + "','" + xSqlText(xLst[c].xV3) + "','" + xSqlText(xLst[c].xV4) + "','" + xSqlText(xLst[c].xV5) + "','" + xSqlText(xLst[c].xV6) + "','" + xSqlText(xLst[c].xV7) + "','" + xSqlText(xLst[c].xV8) + "')");
                            c1 = true;
                        }
                    }
                    w++;
                    if (c1)
                    {
                        // Substring(1) removes the comma in front of the first tuple. The column
                        // list here must keep the same order as the values in the tuples built
                        // above.
                        string s = "INSERT INTO dbo.PTM_ManDocStatus (xStatusTypeID,xDocID12,xDate,xTimestamp,xV1,xV2,xV3,xV4,xV5,xV6,xV7,xV8) VALUES " + t.ToString().Substring(1);
                        if (!CQSQL.ExeNonQuery(DBConn, s, false))
                        {
                            return false;
                        }
                    }
                } while (c < xLst.Count);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Builds one record from the arguments and the active worksheet, then stores it through
        /// UpLoadSingle. Any failure is swallowed, a missing cell value included, and the insert's
        /// outcome is never reported back.
        /// </summary>
        public static void xAdd(SqlConnection dbConn, string xID12,string xStatusID,string xDate,DevExpress.Spreadsheet.IWorkbook xWB)
        {
            try
            {
                // Local time formatted as year, month, day, 24-hour hour, minute, second and
                // hundredths, giving a 16-digit string. xDelete and xDownLoadByID12AndTimestamp
                // identify a record by this value, so two records created within the same
                // hundredth of a second share it.
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmssff");
                CQBClasses.ManDocStatus xGainNew = new CQBClasses.ManDocStatus();
                xGainNew.xDocID12 = xID12;
                xGainNew.xStatusTypeID = xStatusID;
                xGainNew.xDate = xDate;
                xGainNew.xTimestamp = xTimeStamp;

                DevExpress.Spreadsheet.Worksheet xWs = xWB.Worksheets.ActiveWorksheet;

                // Row indexes 0–7 of column index 1 are cells B1 to B8, to the right of the labels
                // that xPopWS writes into column A. They fill xV1 to xV8 in order.
                xGainNew.xV1 = ((DevExpress.Spreadsheet.CellRange)xWs.Rows[0][1]).Value.ToString();
                xGainNew.xV2 = ((DevExpress.Spreadsheet.CellRange)xWs.Rows[1][1]).Value.ToString();
                xGainNew.xV3 = ((DevExpress.Spreadsheet.CellRange)xWs.Rows[2][1]).Value.ToString();
                xGainNew.xV4 = ((DevExpress.Spreadsheet.CellRange)xWs.Rows[3][1]).Value.ToString();
                xGainNew.xV5 = ((DevExpress.Spreadsheet.CellRange)xWs.Rows[4][1]).Value.ToString();
                xGainNew.xV6 = ((DevExpress.Spreadsheet.CellRange)xWs.Rows[5][1]).Value.ToString();
                xGainNew.xV7 = ((DevExpress.Spreadsheet.CellRange)xWs.Rows[6][1]).Value.ToString();
                xGainNew.xV8 = ((DevExpress.Spreadsheet.CellRange)xWs.Rows[7][1]).Value.ToString();
                
                DaldaDex.ManDocStatuss.UpLoadSingle(dbConn, xGainNew);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Deletes every row carrying the given timestamp. The bool from ExeNonQuery is discarded
        /// and exceptions are swallowed, so the caller never learns whether anything was removed.
        /// </summary>
        public static void xDelete(SqlConnection dbConn, string xTimeStamp)
        {
            try
            {
                _ = CQSQL.ExeNonQuery(dbConn, "DELETE FROM dbo.PTM_ManDocStatus WHERE xTimestamp = '" + xSqlText(xTimeStamp) + "'  ", false);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Deletes every row whose xDocID12 begins with the given six characters. The value is
        /// quoted through xSqlText rather than passed as a parameter. Returns what ExeNonQuery
        /// reports, or false on an exception.
        /// </summary>
        public static bool xDeleteByID6(SqlConnection dbConn, string xID6)
        {
            try
            {
                return CQSQL.ExeNonQuery(dbConn, "DELETE FROM dbo.PTM_ManDocStatus WHERE LEFT(xDocID12,6) = '" + xSqlText(xID6) + "'  ", false);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Deletes every status row of one document by exact xDocID12. xDeleteGarbage relies on its
        /// false result to stop.
        /// </summary>
        public static bool xDeleteByID12(SqlConnection dbConn, string xID12)
        {
            try
            {
                return CQSQL.ExeNonQuery(dbConn, "DELETE FROM dbo.PTM_ManDocStatus WHERE xDocID12 = '" + xSqlText(xID12) + "'  ", false);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Deletes every row with the given status type ID, whatever the document. xDeleteGarbage
        /// relies on its false result to stop.
        /// </summary>
        public static bool xDeleteByStatusID(SqlConnection dbConn, string xStatusID)
        {
            try
            {
                return CQSQL.ExeNonQuery(dbConn, "DELETE FROM dbo.PTM_ManDocStatus WHERE xStatusTypeID = '" + xSqlText(xStatusID) + "'  ", false);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Empties the whole table with one unfiltered DELETE. Returns what ExeNonQuery reports, or
        /// false on an exception.
        /// </summary>
        public static bool xDBDeleteAll(SqlConnection dbConn)
        {
            try
            {
                return CQSQL.ExeNonQuery(dbConn, "DELETE FROM dbo.PTM_ManDocStatus   ", false);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes status rows that point at an unknown document type or an unknown status type. It
        /// loads the known document-type IDs and status-type IDs, then takes one snapshot of all
        /// status rows and runs two delete passes against it. It returns false at the first delete
        /// that fails, and deletions made before that point stay in place.
        /// </summary>
        public static bool xDeleteGarbage(SqlConnection DBCQConn)
        {
            try
            {
                List<string> xLstDocId9 = ManDocTypes.DownLoad9(DBCQConn).Select(p => p.xID).ToList();
                List<string> xLstStatusTypeID = ManDocStatusTypes.DownLoad(DBCQConn).Select(p => p.xID).ToList();

                List<CQBClasses.ManDocStatus> xGain = DaldaDex.ManDocStatuss.xDownLoad(DBCQConn);

                // Compares the first nine characters of each xDocID12 with the known document-type
                // IDs. Rows without a match are deleted by their full xDocID12, once per distinct
                // ID. An xDocID12 shorter than nine characters makes Substring throw here, before
                // any delete has run, and the method returns false.
                List<string> xI12 = xGain.FindAll(p => !(xLstDocId9.Contains(p.xDocID12.Substring(0, 9)))).Select(p => p.xDocID12).Distinct().ToList();
                for (int i = 0; i < xI12.Count; i++)
                {
                    if (!DaldaDex.ManDocStatuss.xDeleteByID12(DBCQConn, xI12[i]))
                    {
                        return false;
                    }
                }
                // Reuses the same snapshot, so rows already removed by the first pass can be
                // selected again. It deletes once for each distinct status type ID that is not
                // among the known ones.
                xI12 = xGain.FindAll(w => !(xLstStatusTypeID.Contains(w.xStatusTypeID))).Select(p => p.xStatusTypeID).Distinct().ToList();
                for (int i = 0; i < xI12.Count; i++)
                {
                    if (!DaldaDex.ManDocStatuss.xDeleteByStatusID(DBCQConn, xI12[i]))
                    {
                        return false;
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Rebuilds the TreeList for the documents that ManDocs.DLLstByID3or6or9 returns for xID9.
        /// It first creates the columns: two hidden key columns, three fixed text columns, then one
        /// column per "SetStatus" detail entry of the first six characters of xID9. It then adds
        /// one root node per document and one child node per status row. Errors are shown in a
        /// MessageBox.
        /// </summary>
        public static void xPopTL(SqlConnection DBCQConn, DevExpress.XtraTreeList.TreeList TL, string xID9)
        {
            try
            {
                TL.BeginUpdate();
                TL.Columns.Clear();

                // The two hidden columns hold each node's document ID and timestamp without
                // showing them. The timestamp is the value xDelete uses to remove a single record.
                DevExpress.XtraTreeList.Columns.TreeListColumn xColID12 = TL.Columns.Add();
                xColID12.Name = "xID12";
                xColID12.Caption = "xID12";
                xColID12.VisibleIndex = 0;
                xColID12.Visible = false;

                DevExpress.XtraTreeList.Columns.TreeListColumn xColTStamp = TL.Columns.Add();
                xColTStamp.Name = "xTimestamp";
                xColTStamp.Caption = "xTimestamp";
                xColTStamp.VisibleIndex = 1;
                xColTStamp.Visible = false;

                DevExpress.XtraTreeList.Columns.TreeListColumn xColWN = TL.Columns.Add();
                xColWN.Caption = "FileName";
                xColWN.VisibleIndex = 2;
                xColWN.OptionsColumn.AllowEdit = false;
                xColWN.Width = 200;

                DevExpress.XtraTreeList.Columns.TreeListColumn xColRNo = TL.Columns.Add();
                xColRNo.Caption = "Transaction";
                xColRNo.VisibleIndex = 3;
                xColRNo.OptionsColumn.AllowEdit = false;
                xColRNo.Width = 200;

                DevExpress.XtraTreeList.Columns.TreeListColumn xColDate = TL.Columns.Add();
                xColDate.Caption = "Date";
                xColDate.VisibleIndex = 4;
                xColDate.OptionsColumn.AllowEdit = false;
                xColDate.Width = 100;

                List<CQBClasses.ManDoc> xLst = ManDocs.DLLstByID3or6or9(DBCQConn, xID9);
                // Substring(0,6) throws on an xID9 shorter than six characters, and the catch then
                // shows the message. The detail columns start at visible index 5, right after
                // Date, in the order the details are returned. That order lines up with xV1, xV2
                // and the rest in the child node values.
                List<CQBClasses.ManDocTypeDtl> xDTL = ManDocTypeDtls.DownLoad(DBCQConn, "SetStatus", xID9.Substring(0,6));
                
                for (int i = 0; i < xDTL.Count; i++)
                {
                    DevExpress.XtraTreeList.Columns.TreeListColumn xColDtl = TL.Columns.Add();
                    xColDtl.Caption = xDTL[i].xValue;
                    xColDtl.VisibleIndex = i + 5;
                    xColDtl.OptionsColumn.AllowEdit = false;
                    xColDtl.Width = 100;
                }
                
                TL.EndUpdate();

                // Nodes are added in unbound mode between BeginUnboundLoad and EndUnboundLoad. The
                // status types are loaded once here and looked up in memory for each row, rather
                // than queried per node.
                TL.Nodes.Clear();
                TL.BeginUnboundLoad();
                List<CQBClasses.ManDocStatusType> xListAll = DaldaDex.ManDocStatusTypes.DownLoad(DBCQConn);
                for (int i = 0; i < xLst.Count; i++)
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode xRoot = null;
                    // A null parent makes each document a root node. Its five values fill only the
                    // first five columns: the timestamp column holds "-", Transaction shows the
                    // revision number, and Date is left blank.
                    DevExpress.XtraTreeList.Nodes.TreeListNode xNode = TL.AppendNode(
                            new object[] { xLst[i].xID12, "-",xLst[i].xFileName, "Revision No : " +xLst[i].xRevisionNo, "" }, xRoot);

                    // Each document costs one more query here to fetch its status rows.
                    List<CQBClasses.ManDocStatus> xLst2 = ManDocStatuss.xDownLoadByID12(DBCQConn, xLst[i].xID12);

                    for (int j = 0; j < xLst2.Count; j++)
                    {
                        string xStatusTypeName = "-";
                        // A status type ID with no match among the loaded types is shown as "-".
                        CQBClasses.ManDocStatusType xFind = xListAll.Find(p => p.xID == xLst2[j].xStatusTypeID);
                        if (xFind != null)
                        {
                            xStatusTypeName = xFind.xName;
                        }
                        // Child rows repeat the document ID and file name, put the status type
                        // name under Transaction, and place xV1 to xV8 from index 5 onward under
                        // the detail columns.
                        TL.AppendNode(
                            new object[] { xLst[i].xID12, xLst2[j].xTimestamp, xLst[i].xFileName, xStatusTypeName,
                                 xLst2[j].xDate, xLst2[j].xV1, xLst2[j].xV2
                            ,xLst2[j].xV3, xLst2[j].xV4, xLst2[j].xV5, xLst2[j].xV6, xLst2[j].xV7
                            ,xLst2[j].xV8}, xNode);
                    }
                }
                TL.EndUnboundLoad();
            }
            catch(Exception xErr)
            {
                MessageBox.Show(xErr.Message);
            }
        }
        #region Data Access Layer Worksheet
        /// <summary>
        /// Clears the used range of the active sheet, then writes the xValue of each detail entry
        /// of type xType for xID3or6 into column A, one per row starting at A1. It then widens
        /// columns A and B. With no entries, the sheet is simply left cleared. The finally block
        /// calls EndUpdate whatever happens in between, and errors are swallowed.
        /// </summary>
        public static void xPopWS(SqlConnection DBCQConn,string xType, IWorkbook xWB,string xID3or6)
        {
            try
            {
                List<CQBClasses.ManDocTypeDtl> xList = DaldaDex.ManDocTypeDtls.DownLoad(DBCQConn,xType, xID3or6);

                xWB.BeginUpdate();
                
                DevExpress.Spreadsheet.Worksheet xWs = xWB.Worksheets.ActiveWorksheet;
                xWs.GetUsedRange().Clear();
                for (int i = 0; i < xList.Count; i++)
                {
                    xWs.Rows[i][0].Value = xList[i].xValue;
                }
                xWs.Columns[0].Width = 500;
                xWs.Columns[1].Width = 1000;
            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }
        #endregion
    }
}
