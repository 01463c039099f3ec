/*
 * Reads, writes and deletes rows of the dbo.ALVORIA_ManDocStatus table, where each row links a
 * status type and a date to a document id (xDocID12) and carries a timestamp and eight text
 * values. The list readers share one column mapping and differ mainly in their WHERE clause: the
 * full id, its first three or six characters, or the status type. Inserts go through
 * ActualDBUpLoad, which builds literal INSERT text escaped by xSqlStr. Deletes build literal
 * DELETE text and run it through CQSQL.ExeNonQuery. xPopWS fills the first worksheet column, xAdd
 * reads the second column of the first eight rows back into a new row, and xPopTL shows documents
 * with their status rows in a DevExpress tree list.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CQBClasses;
using System.Linq;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Spreadsheet;

namespace DaldaDex
{
    /// <summary>
    /// Every method is static and takes its SqlConnection from the caller. No method here opens or
    /// closes the connection, so it must already be open when ExecuteReader or ExeNonQuery runs.
    /// </summary>
    public class ManDocStatuss
    {
        /// <summary>
        /// Doubles each single quote so that a value can sit inside a '...' literal in the built
        /// SQL text. For example, it's becomes it''s. Null becomes an empty string, so a null field
        /// is stored as '' and not as NULL.
        /// </summary>
        private static string xSqlStr(string xValue)
        {
            return xValue == null ? "" : xValue.Replace("'", "''");
        }

        /// <summary>
        /// Loads every row of the table. Each column goes through ToString and Trim, so a NULL
        /// column becomes an empty string and surrounding spaces are dropped. Any exception is
        /// swallowed and yields an empty list, so an empty result can mean either no rows or a
        /// failed query.
        /// </summary>
        public static List<ManDocStatus> xDownLoad(SqlConnection DBConn)
        {
            try
            {
                List<ManDocStatus> xLst = new List<ManDocStatus>();
                SqlCommand sqlCommand = new SqlCommand(@"SELECT * FROM dbo.ALVORIA_ManDocStatus", DBConn);
                sqlCommand.CommandType = CommandType.Text;

                using (SqlDataReader sqlReader = sqlCommand.ExecuteReader())
                using (DataTable dt = new DataTable())
                {
                    // DataTable.Load reads the whole result set first, and the objects are then
                    // built from the loaded rows.
                    dt.Load(sqlReader);
                    foreach (DataRow dr in dt.Rows)
                    {
                        ManDocStatus xNew = new ManDocStatus();
                        xNew.xStatusTypeID = dr["xStatusTypeID"].ToString().Trim();
                        xNew.xDocID12 = dr["xDocID12"].ToString().Trim();
                        xNew.xDate = dr["xDate"].ToString().Trim();
                        xNew.xTimestamp = dr["xTimestamp"].ToString().Trim();

                        xNew.xV1 = dr["xV1"].ToString().Trim();
                        xNew.xV2 = dr["xV2"].ToString().Trim();
                        xNew.xV3 = dr["xV3"].ToString().Trim();
                        xNew.xV4 = dr["xV4"].ToString().Trim();
                        xNew.xV5 = dr["xV5"].ToString().Trim();
                        xNew.xV6 = dr["xV6"].ToString().Trim();
                        xNew.xV7 = dr["xV7"].ToString().Trim();
                        xNew.xV8 = dr["xV8"].ToString().Trim();

                        xLst.Add(xNew);
                    }
                }

                return xLst;
            }
            catch
            {
                return new List<ManDocStatus>();
            }
        }
        /// <summary>
        /// Matches rows whose document id begins with the given three characters; SQL LEFT does the
        /// prefix test. For example, xID3 "ABC" matches every id starting with ABC. A null argument
        /// is sent as an empty string and not as DBNull. Mapping and error handling are the same as
        /// in xDownLoad.
        /// </summary>
        public static List<ManDocStatus> DownLoadByID3(SqlConnection DBCQConn, string xID3)
        {
            try
            {
                List<ManDocStatus> xLst = new List<ManDocStatus>();
                SqlCommand sqlCommand = new SqlCommand(@"SELECT * FROM dbo.ALVORIA_ManDocStatus WHERE LEFT(xDocID12,3) = @xID3", DBCQConn);
                sqlCommand.CommandType = CommandType.Text;
                sqlCommand.Parameters.AddWithValue("@xID3", xID3 ?? string.Empty);

                using (SqlDataReader sqlReader = sqlCommand.ExecuteReader())
                using (DataTable dt = new DataTable())
                {
                    dt.Load(sqlReader);
                    foreach (DataRow dr in dt.Rows)
                    {
                        ManDocStatus xNew = new ManDocStatus();
                        xNew.xStatusTypeID = dr["xStatusTypeID"].ToString().Trim();
                        xNew.xDocID12 = dr["xDocID12"].ToString().Trim();
                        xNew.xDate = dr["xDate"].ToString().Trim();
                        xNew.xTimestamp = dr["xTimestamp"].ToString().Trim();

                        xNew.xV1 = dr["xV1"].ToString().Trim();
                        xNew.xV2 = dr["xV2"].ToString().Trim();
                        xNew.xV3 = dr["xV3"].ToString().Trim();
                        xNew.xV4 = dr["xV4"].ToString().Trim();
                        xNew.xV5 = dr["xV5"].ToString().Trim();
                        xNew.xV6 = dr["xV6"].ToString().Trim();
                        xNew.xV7 = dr["xV7"].ToString().Trim();
                        xNew.xV8 = dr["xV8"].ToString().Trim();

                        xLst.Add(xNew);
                    }
                }

                return xLst;
            }
            catch
            {
                return new List<ManDocStatus>();
            }
        }
        /// <summary>
        /// Same as DownLoadByID3, but compares the first six characters of the document id.
        /// </summary>
        public static List<ManDocStatus> DownLoadByID6(SqlConnection DBCQConn, string xID6)
        {
            try
            {
                List<ManDocStatus> xLst = new List<ManDocStatus>();
                SqlCommand sqlCommand = new SqlCommand(@"SELECT * FROM dbo.ALVORIA_ManDocStatus WHERE LEFT(xDocID12,6) = @xID6", DBCQConn);
                sqlCommand.CommandType = CommandType.Text;
                sqlCommand.Parameters.AddWithValue("@xID6", xID6 ?? string.Empty);

                using (SqlDataReader sqlReader = sqlCommand.ExecuteReader())
                using (DataTable dt = new DataTable())
                {
                    dt.Load(sqlReader);
                    foreach (DataRow dr in dt.Rows)
                    {
                        ManDocStatus xNew = new ManDocStatus();
                        xNew.xStatusTypeID = dr["xStatusTypeID"].ToString().Trim();
                        xNew.xDocID12 = dr["xDocID12"].ToString().Trim();
                        xNew.xDate = dr["xDate"].ToString().Trim();
                        xNew.xTimestamp = dr["xTimestamp"].ToString().Trim();

                        xNew.xV1 = dr["xV1"].ToString().Trim();
                        xNew.xV2 = dr["xV2"].ToString().Trim();
                        xNew.xV3 = dr["xV3"].ToString().Trim();
                        xNew.xV4 = dr["xV4"].ToString().Trim();
                        xNew.xV5 = dr["xV5"].ToString().Trim();
                        xNew.xV6 = dr["xV6"].ToString().Trim();
                        xNew.xV7 = dr["xV7"].ToString().Trim();
                        xNew.xV8 = dr["xV8"].ToString().Trim();

                        xLst.Add(xNew);
                    }
                }

                return xLst;
            }
            catch
            {
                return new List<ManDocStatus>();
            }
        }
        /// <summary>
        /// Exact match on the full document id. Unlike the other list readers, a failure shows the
        /// exception message in a MessageBox before it returns an empty list. xPopTL calls this
        /// once for each document it shows.
        /// </summary>
        public static List<ManDocStatus> xDownLoadByID12(SqlConnection DBConn, string xID12)
        {
            try
            {
                List<ManDocStatus> xLst = new List<ManDocStatus>();
                SqlCommand sqlCommand = new SqlCommand(
                    @"SELECT * FROM dbo.ALVORIA_ManDocStatus WHERE xDocID12 = @xID12 ", DBConn);
                sqlCommand.CommandType = CommandType.Text;
                sqlCommand.Parameters.AddWithValue("@xID12", xID12 ?? string.Empty);

                using (SqlDataReader sqlReader = sqlCommand.ExecuteReader())
                using (DataTable dt = new DataTable())
                {
                    dt.Load(sqlReader);
                    foreach (DataRow dr in dt.Rows)
                    {
                        ManDocStatus xNew = new ManDocStatus();
                        xNew.xStatusTypeID = dr["xStatusTypeID"].ToString().Trim();
                        xNew.xDocID12 = dr["xDocID12"].ToString().Trim();
                        xNew.xDate = dr["xDate"].ToString().Trim();
                        xNew.xTimestamp = dr["xTimestamp"].ToString().Trim();

                        xNew.xV1 = dr["xV1"].ToString().Trim();
                        xNew.xV2 = dr["xV2"].ToString().Trim();
                        xNew.xV3 = dr["xV3"].ToString().Trim();
                        xNew.xV4 = dr["xV4"].ToString().Trim();
                        xNew.xV5 = dr["xV5"].ToString().Trim();
                        xNew.xV6 = dr["xV6"].ToString().Trim();
                        xNew.xV7 = dr["xV7"].ToString().Trim();
                        xNew.xV8 = dr["xV8"].ToString().Trim();

                        xLst.Add(xNew);
                    }
                }

                return xLst;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);

                return new List<ManDocStatus>();
            }
        }
        /// <summary>
        /// Finds the row with both this document id and this timestamp, and reads it straight from
        /// the reader because one row is enough. If several rows match, only the first one the
        /// reader yields is used. No match and an error both return a freshly constructed
        /// ManDocStatus and never null, so a caller cannot test for null to detect absence.
        /// </summary>
        public static ManDocStatus xDownLoadByID12AndTimestamp(SqlConnection DBConn,string xID12,string xTimestamp)
        {
            try
            {
                SqlCommand sqlCommand = new SqlCommand(
                    @"SELECT * FROM dbo.ALVORIA_ManDocStatus WHERE xDocID12 = @xID12 AND xTimestamp = @xTimestamp ", DBConn);
                sqlCommand.CommandType = CommandType.Text;
                sqlCommand.Parameters.AddWithValue("@xID12", xID12 ?? string.Empty);
                sqlCommand.Parameters.AddWithValue("@xTimestamp", xTimestamp ?? string.Empty);

                using (SqlDataReader sqlReader = sqlCommand.ExecuteReader())
                {
                    if (sqlReader.Read()) 
                    {
                        return new ManDocStatus
                        {
                            xStatusTypeID   = sqlReader["xStatusTypeID"].ToString().Trim(),
                            xDocID12        = sqlReader["xDocID12"].ToString().Trim(),
                            xDate           = sqlReader["xDate"].ToString().Trim(),
                            xTimestamp      = sqlReader["xTimestamp"].ToString().Trim(),
                            xV1             = sqlReader["xV1"].ToString().Trim(),
                            xV2             = sqlReader["xV2"].ToString().Trim(),
                            xV3             = sqlReader["xV3"].ToString().Trim(),
                            xV4             = sqlReader["xV4"].ToString().Trim(),
                            xV5             = sqlReader["xV5"].ToString().Trim(),
                            xV6             = sqlReader["xV6"].ToString().Trim(),
                            xV7             = sqlReader["xV7"].ToString().Trim(),
                            xV8             = sqlReader["xV8"].ToString().Trim()
                        };
                    }
                }

                return new ManDocStatus();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);

                return new ManDocStatus();
            }
        }
        /// <summary>
        /// Both conditions must hold: the first six characters of the id equal xID6, and the status
        /// type equals xStatusID.
        /// </summary>
        public static List<ManDocStatus> DownLoadByID6AndStatusID(SqlConnection DBCQConn, string xID6, string xStatusID)
        {
            try
            {
                List<ManDocStatus> xLst = new List<ManDocStatus>();
                SqlCommand sqlCommand = new SqlCommand(
                    @"SELECT * FROM dbo.ALVORIA_ManDocStatus WHERE LEFT(xDocID12,6) = @xID6 AND xStatusTypeID = @xStatusID ", DBCQConn);
                sqlCommand.CommandType = CommandType.Text;
                sqlCommand.Parameters.AddWithValue("@xID6", xID6 ?? string.Empty);
                sqlCommand.Parameters.AddWithValue("@xStatusID", xStatusID ?? string.Empty);

                using (SqlDataReader sqlReader = sqlCommand.ExecuteReader())
                using (DataTable dt = new DataTable())
                {
                    dt.Load(sqlReader);
                    foreach (DataRow dr in dt.Rows)
                    {
                        ManDocStatus xNew = new ManDocStatus();
                        xNew.xStatusTypeID = dr["xStatusTypeID"].ToString().Trim();
                        xNew.xDocID12 = dr["xDocID12"].ToString().Trim();
                        xNew.xDate = dr["xDate"].ToString().Trim();
                        xNew.xTimestamp = dr["xTimestamp"].ToString().Trim();

                        xNew.xV1 = dr["xV1"].ToString().Trim();
                        xNew.xV2 = dr["xV2"].ToString().Trim();
                        xNew.xV3 = dr["xV3"].ToString().Trim();
                        xNew.xV4 = dr["xV4"].ToString().Trim();
                        xNew.xV5 = dr["xV5"].ToString().Trim();
                        xNew.xV6 = dr["xV6"].ToString().Trim();
                        xNew.xV7 = dr["xV7"].ToString().Trim();
                        xNew.xV8 = dr["xV8"].ToString().Trim();

                        xLst.Add(xNew);
                    }
                }

                return xLst;
            }
            catch
            {
                return new List<ManDocStatus>();
            }
        }
        /// <summary>
        /// Both conditions must hold: the first three characters of the id equal xID3, and the
        /// status type equals xStatusID.
        /// </summary>
        public static List<ManDocStatus> DownLoadByID3AndStatusID(SqlConnection DBCQConn, string xID3,string xStatusID)
        {
            try
            {
                List<ManDocStatus> xLst = new List<ManDocStatus>();
                SqlCommand sqlCommand = new SqlCommand(
                    @"SELECT * FROM dbo.ALVORIA_ManDocStatus WHERE LEFT(xDocID12,3) = @xID3 AND xStatusTypeID = @xStatusID ", DBCQConn);
                sqlCommand.CommandType = CommandType.Text;
                sqlCommand.Parameters.AddWithValue("@xID3", xID3 ?? string.Empty);
                sqlCommand.Parameters.AddWithValue("@xStatusID", xStatusID ?? string.Empty);

                using (SqlDataReader sqlReader = sqlCommand.ExecuteReader())
                using (DataTable dt = new DataTable())
                {
                    dt.Load(sqlReader);
                    foreach (DataRow dr in dt.Rows)
                    {
                        ManDocStatus xNew = new ManDocStatus();
                        xNew.xStatusTypeID = dr["xStatusTypeID"].ToString().Trim();
                        xNew.xDocID12 = dr["xDocID12"].ToString().Trim();
                        xNew.xDate = dr["xDate"].ToString().Trim();
                        xNew.xTimestamp = dr["xTimestamp"].ToString().Trim();

                        xNew.xV1 = dr["xV1"].ToString().Trim();
                        xNew.xV2 = dr["xV2"].ToString().Trim();
                        xNew.xV3 = dr["xV3"].ToString().Trim();
                        xNew.xV4 = dr["xV4"].ToString().Trim();
                        xNew.xV5 = dr["xV5"].ToString().Trim();
                        xNew.xV6 = dr["xV6"].ToString().Trim();
                        xNew.xV7 = dr["xV7"].ToString().Trim();
                        xNew.xV8 = dr["xV8"].ToString().Trim();

                        xLst.Add(xNew);
                    }
                }

                return xLst;
            }
            catch
            {
                return new List<ManDocStatus>();
            }
        }
        /// <summary>
        /// Returns the rows of one status type across all documents, with the same mapping and
        /// empty-list-on-error rule.
        /// </summary>
        public static List<ManDocStatus> DownLoadByStatusID(SqlConnection DBCQConn, string xStatusID)
        {
            try
            {
                List<ManDocStatus> xLst = new List<ManDocStatus>();
                SqlCommand sqlCommand = new SqlCommand(
                    @"SELECT * FROM dbo.ALVORIA_ManDocStatus WHERE  xStatusTypeID = @xStatusID ", DBCQConn);
                sqlCommand.CommandType = CommandType.Text;
                sqlCommand.Parameters.AddWithValue("@xStatusID", xStatusID ?? string.Empty);

                using (SqlDataReader sqlReader = sqlCommand.ExecuteReader())
                using (DataTable dt = new DataTable())
                {
                    dt.Load(sqlReader);
                    foreach (DataRow dr in dt.Rows)
                    {
                        ManDocStatus xNew = new ManDocStatus();
                        xNew.xStatusTypeID = dr["xStatusTypeID"].ToString().Trim();
                        xNew.xDocID12 = dr["xDocID12"].ToString().Trim();
                        xNew.xDate = dr["xDate"].ToString().Trim();
                        xNew.xTimestamp = dr["xTimestamp"].ToString().Trim();

                        xNew.xV1 = dr["xV1"].ToString().Trim();
                        xNew.xV2 = dr["xV2"].ToString().Trim();
                        xNew.xV3 = dr["xV3"].ToString().Trim();
                        xNew.xV4 = dr["xV4"].ToString().Trim();
                        xNew.xV5 = dr["xV5"].ToString().Trim();
                        xNew.xV6 = dr["xV6"].ToString().Trim();
                        xNew.xV7 = dr["xV7"].ToString().Trim();
                        xNew.xV8 = dr["xV8"].ToString().Trim();

                        xLst.Add(xNew);
                    }
                }

                return xLst;
            }
            catch
            {
                return new List<ManDocStatus>();
            }
        }

        /// <summary>
        /// Wraps one record in a list so that it goes through the batched insert. The bool from
        /// ActualDBUpLoad and any exception are both discarded, so the caller gets no sign of
        /// whether the row was stored.
        /// </summary>
        public static void UpLoadSingle(SqlConnection DBConn, ManDocStatus xNew)
        {
            try
            {
                List<ManDocStatus> xLst = new List<ManDocStatus>();
                xLst.Add(xNew);

                ActualDBUpLoad(DBConn, xLst);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Inserts the list in batches of at most 100 rows per INSERT statement, each batch one
        /// multi-row VALUES clause. Returns false on the first exception or failed insert; batches
        /// already sent stay in the table.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<ManDocStatus> xLst)
        {
            try
            {
                // j counts batches and k the slot within a batch; i = j*100 + k is the list index.
                // After the inner loop, i equals j*100 + 99, the last slot of the batch just
                // built, and the while condition tests that value.
                int i = 0;
                int j = 0;
                // Worked example: 250 rows give batches of rows 0–99, 100–199 and 200–249; after
                // the third pass i is 299 and the loop ends. With exactly 100 rows, i is 99 after
                // the first pass, so a second pass runs that adds nothing and sends nothing. An
                // empty list makes one pass with no insert and returns true.
                do
                {
                    // xFlag records whether this batch received any row, so no INSERT is sent with
                    // an empty VALUES list.
                    bool xFlag = false;
                    System.Text.StringBuilder xBuilder = new System.Text.StringBuilder();
                    for (int k = 0; k < 100; k++)
                    {
                        i = (j * 100) + k;

                        if (i < xLst.Count)
                        {
                            // Each field is written as a quoted literal escaped by xSqlStr, in the
                            // same twelve-column order as the INSERT column list. Each tuple is
                            // prefixed with a comma.
                            xBuilder.Append(",('" + xSqlStr(xLst[i].xStatusTypeID) + "','" + xSqlStr(xLst[i].xDocID12) + "','" + xSqlStr(xLst[i].xDate) + "','" + xSqlStr(xLst[i].xTimestamp) + "','" + xSqlStr(xLst[i].xV1) + "','" + xSqlStr(xLst[i].xV2) + "'," + "'" + xSqlStr(xLst[i].xV3) + "','" + xSqlStr(xLst[i].xV4) + "','" + xSqlStr(xLst[i].xV5) + "','" + xSqlStr(xLst[i].xV6) + "','" + xSqlStr(xLst[i].xV7) + "','" + xSqlStr(xLst[i].xV8) + "')");
                            xFlag = true;
                        }
                    }

                    j++;

                    if (xFlag == true)
                    {
                        // Substring(1) drops the comma in front of the first tuple.
                        string xQry = @"INSERT INTO dbo.ALVORIA_ManDocStatus (xStatusTypeID,xDocID12,xDate,xTimestamp,xV1,xV2,xV3,xV4,xV5,xV6,xV7,xV8) VALUES " + xBuilder.ToString().Substring(1);

                        // A false result stops the loop at once, and batches inserted earlier
                        // remain in the table.
                        if (!CQSQL.ExeNonQuery(DBConn, xQry, false))
                        {
                            return false;
                        }
                    }
                }
                while (i < xLst.Count);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Creates one status row for document xID12 with the given status type and date, stamps it
        /// with the current local time, and stores it through UpLoadSingle. Any exception is
        /// swallowed, and the method returns no result.
        /// </summary>
        public static void xAdd(SqlConnection dbConn, string xID12, string xStatusID, string xDate, IWorkbook xWB)
        {
            try
            {
                // The 16-digit timestamp holds year, month, day, hour, minute, second and
                // hundredths of a second. xDelete and xDownLoadByID12AndTimestamp match rows by
                // this text, so two rows added within the same hundredth of a second share it.
                string xTimestamp = DateTime.Now.ToString("yyyyMMddHHmmssff");

                ManDocStatus xNew = new ManDocStatus();
                xNew.xDocID12 = xID12;
                xNew.xStatusTypeID = xStatusID;
                xNew.xDate = xDate;
                xNew.xTimestamp = xTimestamp;

                // xV1 to xV8 come from column index 1 of rows 0 to 7 of the active worksheet. That
                // is the column beside the one xPopWS fills.
                Worksheet ws = xWB.Worksheets.ActiveWorksheet;
                xNew.xV1 = ws.Rows[0][1].Value.ToString();
                xNew.xV2 = ws.Rows[1][1].Value.ToString();
                xNew.xV3 = ws.Rows[2][1].Value.ToString();
                xNew.xV4 = ws.Rows[3][1].Value.ToString();
                xNew.xV5 = ws.Rows[4][1].Value.ToString();
                xNew.xV6 = ws.Rows[5][1].Value.ToString();
                xNew.xV7 = ws.Rows[6][1].Value.ToString();
                xNew.xV8 = ws.Rows[7][1].Value.ToString();

                UpLoadSingle(dbConn, xNew);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Deletes every row whose timestamp equals this value, which is escaped with xSqlStr and
        /// spliced into the SQL text. The ExeNonQuery result and any exception are discarded.
        /// </summary>
        public static void xDelete(SqlConnection dbConn, string xTimeStamp)
        {
            try
            {
                string xQ1 = @"DELETE FROM dbo.ALVORIA_ManDocStatus WHERE xTimestamp = '" + xSqlStr(xTimeStamp) + @"'  ";

                CQSQL.ExeNonQuery(dbConn, xQ1, false);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Deletes every row whose document id begins with these six characters. Returns the
        /// ExeNonQuery result, or false on an exception.
        /// </summary>
        public static bool xDeleteByID6(SqlConnection dbConn, string xID6)
        {
            try
            {
                string xQ1 = @"DELETE FROM dbo.ALVORIA_ManDocStatus WHERE LEFT(xDocID12,6) = '" + xSqlStr(xID6) + @"'  ";

                return CQSQL.ExeNonQuery(dbConn, xQ1, false);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Deletes all status rows of one exact document id. Returns the ExeNonQuery result, or
        /// false on an exception.
        /// </summary>
        public static bool xDeleteByID12(SqlConnection dbConn, string xID12)
        {
            try
            {
                string xQ1 = @"DELETE FROM dbo.ALVORIA_ManDocStatus WHERE xDocID12 = '" + xSqlStr(xID12) + @"'  ";

                return CQSQL.ExeNonQuery(dbConn, xQ1, false);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Deletes every row of one status type across all documents. Returns the ExeNonQuery
        /// result, or false on an exception.
        /// </summary>
        public static bool xDeleteByStatusID(SqlConnection dbConn, string xStatusID)
        {
            try
            {
                string xQ1 = @"DELETE FROM dbo.ALVORIA_ManDocStatus WHERE xStatusTypeID = '" + xSqlStr(xStatusID) + @"'  ";

                return CQSQL.ExeNonQuery(dbConn, xQ1, false);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Deletes every row in the table, with no filter at all.
        /// </summary>
        public static bool xDBDeleteAll(SqlConnection dbConn)
        {
            try
            {
                string xQ1 = @"DELETE FROM dbo.ALVORIA_ManDocStatus   ";

                return CQSQL.ExeNonQuery(dbConn, xQ1, false);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes status rows whose references are not in the lookup lists. The first pass
        /// deletes, by full id, every row whose id prefix of nine characters is absent from
        /// ManDocTypes.DownLoad9. The second pass deletes every row whose status type is absent
        /// from ManDocStatusTypes.DownLoad. Both passes work from one snapshot loaded beforehand.
        /// The method returns false at the first failed delete, and earlier deletes stay done.
        /// </summary>
        public static bool xDeleteGarbage(SqlConnection DBCQConn)
        {
            try
            {
                List<string> xLstDocId9 = ManDocTypes.DownLoad9(DBCQConn).Select(p => p.xID).ToList() ;

                List<string> xLstStatusTypeID = ManDocStatusTypes.DownLoad(DBCQConn).Select(p => p.xID).ToList();

                List<ManDocStatus> xLst = xDownLoad(DBCQConn);

                // Distinct keeps each document id once, so a document with several stray status
                // rows costs a single delete.
                List<string> xLst2 = xLst.FindAll(p => !xLstDocId9.Contains(p.xDocID12.Substring(0,9))).Select(p => p.xDocID12).Distinct().ToList();
                for (int i = 0; i < xLst2.Count; i++)
                {
                    if (!xDeleteByID12(DBCQConn, xLst2[i])) { return false; }
                }

                // Each unknown status type is listed once, and one delete removes all of its rows.
                xLst2 = xLst.FindAll(p => !xLstStatusTypeID.Contains(p.xStatusTypeID)).Select(p => p.xStatusTypeID).Distinct().ToList();
                for (int i = 0; i < xLst2.Count; i++)
                {
                    if (!xDeleteByStatusID(DBCQConn, xLst2[i])) { return false; }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the tree list for the documents returned by ManDocs.DLLstByID3or6or9 for xID9.
        /// Each document gets a top-level node, and each of its status rows becomes a child node.
        /// Any exception is shown in a MessageBox.
        /// </summary>
        public static void xPopTL(SqlConnection DBCQConn, TreeList TL, string xID9)
        {
            try
            {
                TL.BeginUpdate();

                TL.Columns.Clear();
                // The two hidden columns hold each node's document id and timestamp. Document
                // nodes store "-" as their timestamp, and status nodes store their row's
                // timestamp.
                TreeListColumn IDC1 = TL.Columns.Add(); IDC1.Name = "xID12"; IDC1.Caption = "xID12"; IDC1.VisibleIndex = 0; IDC1.Visible = false;
                TreeListColumn IDC2 = TL.Columns.Add(); IDC2.Name = "xTimestamp"; IDC2.Caption = "xTimestamp"; IDC2.VisibleIndex = 1; IDC2.Visible = false;
                TreeListColumn TLC1 = TL.Columns.Add(); TLC1.Caption = "FileName"; TLC1.VisibleIndex = 2; TLC1.OptionsColumn.AllowEdit = false; TLC1.Width = 200;
                TreeListColumn TLC2 = TL.Columns.Add(); TLC2.Caption = "Transaction"; TLC2.VisibleIndex = 3; TLC2.OptionsColumn.AllowEdit = false; TLC2.Width = 200;
                TreeListColumn TLC3 = TL.Columns.Add(); TLC3.Caption = "Date"; TLC3.VisibleIndex = 4; TLC3.OptionsColumn.AllowEdit = false; TLC3.Width = 100;

                List<ManDoc> xDocs = ManDocs.DLLstByID3or6or9(DBCQConn, xID9);
                // Extra columns, from visible position 5 on, take their captions from the
                // SetStatus entries for the first six characters of xID9. If xID9 is shorter than
                // six characters, Substring throws and the catch shows the message.
                List<ManDocTypeDtl> xReqs = ManDocTypeDtls.DownLoad(DBCQConn, "SetStatus", xID9.Substring(0, 6));
                for (int i = 0; i < xReqs.Count; i++)
                {
                    TreeListColumn TLCError = TL.Columns.Add(); TLCError.Caption = xReqs[i].xValue; TLCError.VisibleIndex = 5 + i; TLCError.OptionsColumn.AllowEdit = false; TLCError.Width = 100;
                }

                // Column setup finishes its update batch before the nodes are cleared and reloaded
                // in an unbound load.
                TL.EndUpdate();

                TL.Nodes.Clear();

                TL.BeginUnboundLoad();

                // Status types are loaded once and looked up in memory for each row, so the names
                // need no query per status.
                List<ManDocStatusType> xLstST = ManDocStatusTypes.DownLoad(DBCQConn);
                for (int i = 0; i < xDocs.Count; i++)
                {
                    TreeListNode Root = null;
                    // A null parent makes this a top-level node. Its Transaction cell shows the
                    // revision number, and its Date cell is empty.
                    TreeListNode NRoot = TL.AppendNode(new object[] { xDocs[i].xID12, "-", xDocs[i].xFileName, "Revision No : " + xDocs[i].xRevisionNo, ""}, Root);
                    List<ManDocStatus> xLst = xDownLoadByID12(DBCQConn, xDocs[i].xID12);

                    for (int j = 0; j < xLst.Count;j++) 
                    {
                        string xSTN = "-";
                        ManDocStatusType xSt = xLstST.Find(p => p.xID == xLst[j].xStatusTypeID);
                        // A status type id not found in the list shows "-" as the name.
                        if (xSt != null) { xSTN = xSt.xName; }

                        // Cell order is id, timestamp, file name, status name and date, then xV1
                        // to xV8 for the SetStatus columns from position 5.
                        TreeListNode NNode = TL.AppendNode(new object[] { xDocs[i].xID12, xLst[j].xTimestamp, xDocs[i].xFileName, xSTN, xLst[j].xDate,xLst[j].xV1, xLst[j].xV2, xLst[j].xV3, xLst[j].xV4, xLst[j].xV5, xLst[j].xV6, xLst[j].xV7, xLst[j].xV8}, NRoot);
                    }
                }

                TL.EndUnboundLoad();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
        /// <summary>
        /// Clears the active worksheet and writes the ManDocTypeDtls values for xType and xID3or6
        /// down the first column, one per row starting at row 0. Exceptions are swallowed.
        /// EndUpdate runs in finally, so the workbook leaves update mode even when writing a cell
        /// throws.
        /// </summary>
        public static void xPopWS(SqlConnection DBCQConn, string xType, IWorkbook xWB,string xID3or6)
        {
            try
            {
                List<ManDocTypeDtl> xPOs = ManDocTypeDtls.DownLoad(DBCQConn, xType,xID3or6);

                xWB.BeginUpdate();

                Worksheet ws = xWB.Worksheets.ActiveWorksheet;

                // Clearing the used range removes rows left over from a longer earlier list, as
                // well as any values in the second column.
                ws.GetUsedRange().Clear();

                for (int i = 0; i < xPOs.Count; i++)
                {
                    // The string is converted to a CellValue so it is stored as text in the cell.
                    ws.Rows[i][0]
                        .Value = (CellValue)xPOs[i].xValue;
                }

                ws.Columns[0].Width = 500; // setelah diberi nilai
                ws.Columns[1].Width = 1000; // setelah diberi nilai
            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }
    }
}
