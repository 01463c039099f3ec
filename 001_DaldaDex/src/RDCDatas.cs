/*
 * Moves survey data between the program and SQL Server through two static classes. RDCDatas writes
 * semicolon-delimited records into tables whose names get a PTM_RDC_ prefix, sending them as
 * multi-row INSERTs of up to 100 rows. It reads them back through ActualDBDownLoad, which turns
 * each row into an RDCData whose chosen columns are joined again with semicolons. FieldBooks keeps
 * a shared in-memory list that AddRange or DownLoad fill and UpLoadAll writes back in place of the
 * stored table; it also shows one stored book's text in a spreadsheet and lists stored books in a
 * TreeView. Most methods catch every exception and return false, an empty list, an empty string or
 * 0 instead of throwing, so callers see failures only through those values.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms;

namespace DaldaDex
{
    public static class RDCDatas
    {
        /// <summary>
        /// Shared list used by DownLoad, which clears it and returns it, by Delete and by xGetList.
        /// </summary>
        static List<CQBClasses.RDCData> mLst = new List<CQBClasses.RDCData>();

        /// <summary>
        /// Each entry of xLstData must hold exactly xLstColName.Count + 1 fields split by ';'. The
        /// first field fills xDate and the rest fill the named columns in order. FixString is
        /// placed verbatim at the start of every VALUES tuple and must supply the four values for
        /// xUserId, xTimeStamp, xIFileName and xLatLong as quoted literals, with the last closing
        /// quote left off. The first appended "','" supplies that quote.
        /// </summary>
        public static bool UpLoadDBActual(SqlConnection DBConn, string xTBName, string FixString, List<string> xLstColName, List<string> xLstData)
        {
            try
            {
                xTBName = "PTM_RDC_" + xTBName;
                int xPos = 0;
                int xLoop = 0;
                DateTime xNow = DateTime.Now;
                string xNowStr = xNow.ToString("yyyyMMddHHmmss");
                string xSQL1 = "xUserId,xTimeStamp,xIFileName,xLatLong,xDate";
                for (int k = 0; k < xLstColName.Count; k++)
                {
                    // Each column name is bracketed with ']' doubled, so a name containing ']' or
                    // spaces stays a single identifier.
                    xSQL1 = xSQL1 + ",[" + xLstColName[k].Replace("]", "]]") + "]";
                }

                // Sends rows in batches of 100; xLoop numbers the batch. With 250 entries, batch 0
                // covers positions 0-99, batch 1 covers 100-199 and batch 2 covers 200-299. After
                // batch 2, xPos ends at 299 ≥ 250 and the loop stops. An empty list runs one pass
                // with nothing to send.
                do
                {
                    bool xRet = false;
                    StringBuilder xSQL = new StringBuilder();

                    // Keeps each INSERT well under SQL Server's limit of 1000 row value
                    // expressions per VALUES clause.
                    for (int i = 0; i < 100; i++)
                    {
                        xPos = xLoop * 100 + i;
                        if (xPos < xLstData.Count)
                        {
                            string xData = String.Empty;
                            List<string> xSplit = xLstData[xPos].Split(';').ToList();
                            // Entries with the wrong field count are skipped without notice; the
                            // check counts one extra field for xDate.
                            if (xSplit.Count == xLstColName.Count + 1)
                            {
                                for (int j = 0; j < xSplit.Count; j++)
                                {
                                    xData = xData + "','" + xQuoteLiteral(xSplit[j]);
                                }
                                xSQL.Append(",(" + FixString + xData.Substring(1) + "')");
                                xRet = true;
                            }
                        }

                    }
                    xLoop++;
                    // xRet stays false when no entry in the batch passed the count check, so no
                    // INSERT with an empty VALUES list is built.
                    if (xRet)
                    {
                        // Substring(1) removes the comma that precedes the first tuple of the
                        // batch.
                        string xSQLx = "INSERT INTO dbo.[" + xTBName.Replace("]", "]]") + "]  (" + xSQL1 + ") VALUES" + xSQL.ToString().Substring(1);
                        CQSQL.ExeNonQuery(DBConn, xSQLx, true);
                    }

                } while (xPos < xLstData.Count);



                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Doubling single quotes keeps a value inside its SQL literal; null becomes an empty
        /// literal.
        /// </summary>
        private static string xQuoteLiteral(string xValue)
        {
            return (xValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// The reader must expose every name in xColNames plus xID, xDate, xUserId, xTimestamp,
        /// xLatLong and xIFileName. xValue is the trimmed values of xColNames joined by ';' in list
        /// order; columns A = " 5" and B = "7" give "5;7". An empty xColNames makes Substring(1)
        /// throw on "", and any exception discards all rows read so far and returns an empty list.
        /// </summary>
        public static List<CQBClasses.RDCData> ActualDBDownLoad(SqlDataReader oReader, List<string> xColNames)
        {
            try
            {
                List<CQBClasses.RDCData> xLst = new List<CQBClasses.RDCData>();
                while (oReader.Read())
                {
                    string xData = String.Empty;
                    for (int j = 0; j < xColNames.Count; j++)
                    {
                        // Lookup is by column name, so the SELECT's column order does not matter.
                        // A NULL cell becomes "" through DBNull's ToString.
                        xData = xData + ";" + oReader[xColNames[j]].ToString().Trim();
                    }

                    CQBClasses.RDCData xRD = new CQBClasses.RDCData();

                    xRD.xID = oReader["xID"].ToString().Trim();
                    xRD.xDate = oReader["xDate"].ToString().Trim();
                    xRD.xUserId = oReader["xUserId"].ToString().Trim();
                    xRD.xTimestamp = oReader["xTimestamp"].ToString().Trim();
                    xRD.xLatLong = oReader["xLatLong"].ToString().Trim();
                    xRD.xIFileName = oReader["xIFileName"].ToString().Trim();
                    xRD.xValue = xData.Substring(1);
                    xLst.Add(xRD);

                }
                return xLst;
            }
            catch
            {
                return new List<CQBClasses.RDCData>();
            }
        }


        /// <summary>
        /// xStrIDs is placed verbatim inside IN (...), so it must already be a comma-separated list
        /// of ID literals. The cache removal then drops only entries whose xID equals the whole
        /// string.
        /// </summary>
        public static void Delete(SqlConnection DBConn, string TBName, string xStrIDs)
        {
            try
            {
                TBName = "PTM_RDC_" + TBName;
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.[" + TBName.Replace("]", "]]") + "]  WHERE xID IN (" + xStrIDs + ")");
                mLst.RemoveAll(p => p.xID == xStrIDs);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Copies every row of PTM_PrjDCData into PTM_PrjDCData1 and then empties the source.
        /// </summary>
        public static void TransferLecacyData(SqlConnection DBConn)
        {
            try
            {
                string xSQL = "INSERT INTO dbo.PTM_PrjDCData1 (xDate,xDCDefID6,xValue,xUserId,xTimestamp,xIFileName,xLatLong)  SELECT xDate,xDCDefID6,xValue,xUserId,xTimestamp,xIFileName,xLatLong FROM dbo.PTM_PrjDCData";
                // Stopping here when the copy reports failure keeps the source rows from being
                // deleted without having been copied.
                if (!CQSQL.ExeNonQuery(DBConn, xSQL))
                {
                    return;
                }
                xSQL = "DELETE dbo.PTM_PrjDCData  ";
                CQSQL.ExeNonQuery(DBConn, xSQL);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Reads the rows of PTM_RDC_&lt;xTBName&gt; whose xDate equals xDate exactly; null is sent
        /// as "". The reader is disposed on leaving the using block after ActualDBDownLoad has
        /// consumed it.
        /// </summary>
        public static List<CQBClasses.RDCData> DownLoadBy6_Day(SqlConnection DBConn, List<string> xColNames, string xTBName, string xDate)
        {
            try
            {
                xTBName = "PTM_RDC_" + xTBName;
                List<CQBClasses.RDCData> xLst = new List<CQBClasses.RDCData>();

                string xSQL = "SELECT * FROM dbo.[" + xTBName.Replace("]", "]]") + "]  WHERE xDate=@xDate ";
                SqlCommand oCom = new SqlCommand(xSQL, DBConn);
                oCom.CommandType = System.Data.CommandType.Text;
                oCom.Parameters.AddWithValue("@xDate", xDate ?? "");
                using (SqlDataReader oReader = oCom.ExecuteReader())
                {
                    return ActualDBDownLoad(oReader, xColNames);
                }
            }
            catch
            {
                return new List<CQBClasses.RDCData>();
            }
        }




        /// <summary>
        /// Matches rows whose first six characters of xDate equal xMonth, so xMonth must be given
        /// in the same leading-character form that xDate uses.
        /// </summary>
        public static List<CQBClasses.RDCData> DownLoadBy6_Month(SqlConnection DBConn, List<string> xColNames, string xTBName, string xMonth)
        {
            try
            {
                xTBName = "PTM_RDC_" + xTBName;
                List<CQBClasses.RDCData> xLst = new List<CQBClasses.RDCData>();
                string xSQL = "SELECT * FROM dbo.[" + xTBName.Replace("]", "]]") + "]   WHERE LEFT(xDate,6) =@xMonth";

                SqlCommand oCom = new SqlCommand(xSQL, DBConn);
                oCom.CommandType = System.Data.CommandType.Text;
                oCom.Parameters.AddWithValue("@xMonth", xMonth ?? "");
                using (SqlDataReader oReader = oCom.ExecuteReader())
                {
                    xLst = ActualDBDownLoad(oReader, xColNames);
                }
                return xLst;
            }
            catch
            {
                return new List<CQBClasses.RDCData>();
            }
        }

        /// <summary>
        /// Reads the whole PTM_RDC_&lt;xTBName&gt; table; ActualDBDownLoad takes only the columns
        /// in xColNames for xValue.
        /// </summary>
        public static List<CQBClasses.RDCData> DownLoadBy6(SqlConnection DBConn, List<string> xColNames, string xTBName)
        {
            try
            {
                xTBName = "PTM_RDC_" + xTBName;
                List<CQBClasses.RDCData> xLst = new List<CQBClasses.RDCData>();

                string xSQL = "SELECT * FROM dbo.[" + xTBName.Replace("]", "]]") + "]";

                SqlCommand oCom = new SqlCommand(xSQL, DBConn);
                oCom.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader oReader = oCom.ExecuteReader())
                {
                    xLst = ActualDBDownLoad(oReader, xColNames);
                }
                return xLst;
            }
            catch
            {
                return new List<CQBClasses.RDCData>();
            }
        }

        /// <summary>
        /// Filters PTM_PrjDCData1 by xDCDefID6. An empty xDateFrom means no date filter and xDateTo
        /// is then ignored. Otherwise both bounds must parse as numbers, and a parse failure lands
        /// in the catch and returns an empty list.
        /// </summary>
        public static List<CQBClasses.RDCData> DownLoadBy6_DateRange(SqlConnection DBConn, List<string> xColNames, string xID6, string xDateFrom, string xDateTo)
        {
            try
            {
                List<CQBClasses.RDCData> xLst = new List<CQBClasses.RDCData>();

                string xSQL = "SELECT * FROM dbo.PTM_PrjDCData1 WHERE xDCDefID6 = @xID6";
                if (xDateFrom != "")
                {
                    double xFr = Convert.ToDouble(xDateFrom);
                    double xTo = Convert.ToDouble(xDateTo);
                    // The parsed bounds are written into the SQL text as numbers, and the range is
                    // inclusive at both ends.
                    xSQL = xSQL + " AND xDate >= " + xFr.ToString() + "  AND xDate <= " + xTo.ToString();
                }

                SqlCommand oCom = new SqlCommand(xSQL, DBConn);
                oCom.CommandType = System.Data.CommandType.Text;
                oCom.Parameters.AddWithValue("@xID6", xID6 ?? "");
                using (SqlDataReader oReader = oCom.ExecuteReader())
                {
                    xLst = ActualDBDownLoad(oReader, xColNames);
                }
                return xLst;
            }
            catch
            {
                return new List<CQBClasses.RDCData>();
            }
        }

        /// <summary>
        /// Clears the shared cache before querying and returns that same list instance, so a caller
        /// holding it sees later changes made by Delete or another DownLoad.
        /// </summary>
        public static List<CQBClasses.RDCData> DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                string xSQL = "SELECT * FROM dbo.PTM_PrjDCData1";
                SqlCommand oCom = new SqlCommand(xSQL, DBConn);
                oCom.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader oReader = oCom.ExecuteReader())
                {
                }
                return mLst;
            }
            catch
            {
                return new List<CQBClasses.RDCData>();
            }
        }



        /// <summary>
        /// Selects PTM_PrjDCData1 rows whose xDate equals xDate, sending null as "".
        /// </summary>
        public static List<CQBClasses.RDCData> DownLoad_Day(SqlConnection DBConn, string xDate)
        {
            try
            {
                List<CQBClasses.RDCData> xLst = new List<CQBClasses.RDCData>();

                string xSQL = "SELECT * FROM dbo.PTM_PrjDCData1  WHERE xDate=@xDate ";
                SqlCommand oCom = new SqlCommand(xSQL, DBConn);
                oCom.CommandType = System.Data.CommandType.Text;
                oCom.Parameters.AddWithValue("@xDate", xDate ?? "");
                using (SqlDataReader oReader = oCom.ExecuteReader())
                {
                }
                return xLst;
            }
            catch
            {
                return new List<CQBClasses.RDCData>();
            }
        }

        /// <summary>
        /// Selects PTM_PrjDCData1 rows that match both xDCDefID6 and xUserId as parameters.
        /// </summary>
        public static List<CQBClasses.RDCData> DownLoadBy6_User(SqlConnection DBConn, string xID6, string xUserID)
        {
            try
            {
                List<CQBClasses.RDCData> xLst = new List<CQBClasses.RDCData>();

                string xSQL = "SELECT * FROM dbo.PTM_PrjDCData1  WHERE xDCDefID6=@xID6 AND xUserId = @xUserID";
                SqlCommand oCom = new SqlCommand(xSQL, DBConn);
                oCom.CommandType = System.Data.CommandType.Text;
                oCom.Parameters.AddWithValue("@xID6", xID6 ?? "");
                oCom.Parameters.AddWithValue("@xUserID", xUserID ?? "");
                using (SqlDataReader oReader = oCom.ExecuteReader())
                {
                }
                return xLst;
            }
            catch
            {
                return new List<CQBClasses.RDCData>();
            }
        }

        /// <summary>
        /// Returns a new list, so callers can add or remove entries without touching the shared
        /// cache.
        /// </summary>
        public static List<CQBClasses.RDCData> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<CQBClasses.RDCData>();
            }
        }

        /// <summary>
        /// Unlike the other table methods, TBName is used without the PTM_RDC_ prefix. The date
        /// filter follows the rules of DownLoadBy6_DateRange.
        /// </summary>
        public static double xGetColTotal(SqlConnection DBConn, string TBName, string xColName, string xDateFrom, string xDateTo)
        {
            try
            {
                List<CQBClasses.RDCData> xLst = new List<CQBClasses.RDCData>();

                string xSQL = "SELECT SUM([" + xColName.Replace("]", "]]") + "]) FROM dbo.[" + TBName.Replace("]", "]]") + "]";
                if (xDateFrom != "")
                {
                    double xFr = Convert.ToDouble(xDateFrom);
                    double xTo = Convert.ToDouble(xDateTo);
                    xSQL = xSQL + " WHERE xDate >= " + xFr.ToString() + "  AND xDate <= " + xTo.ToString();
                }

                SqlCommand oCom = new SqlCommand(xSQL, DBConn);
                oCom.CommandType = System.Data.CommandType.Text;
                // The direct cast needs SUM to return a SQL float, that is, a double. A NULL sum,
                // from no matching rows, or another numeric type throws, and the catch returns 0.
                return (double)oCom.ExecuteScalar();
            }
            catch
            {
                return 0;
            }
        }

    }
    /// <summary>
    /// The static mLst is the working copy of the field books. AddRange or DownLoad fill it,
    /// UpLoadAll writes it back and xGetList hands out copies.
    /// </summary>
    public class FieldBooks
    {
        static List<CQBClasses.FieldBook> mLst = new List<CQBClasses.FieldBook>();


        /// <summary>
        /// Inserts the four columns of each FieldBook in batches of 100, using the same batch
        /// arithmetic as RDCDatas.UpLoadDBActual. It returns false at the first batch whose
        /// ExeNonQuery reports failure, and earlier batches stay unless the caller rolls back. An
        /// empty list returns true without any INSERT.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<CQBClasses.FieldBook> xLst)
        {
            try
            {

                int xPos = 0;
                int xLoop = 0;
                do
                {
                    bool xRet = false;
                    StringBuilder xSQL = new StringBuilder();

                    for (int i = 0; i < 100; i++)
                    {
                        xPos = xLoop * 100 + i;
                        if (xPos < xLst.Count)
                        {
                            xSQL.Append(",('" + xQuoteLiteral(xLst[xPos].xFBName) + "','" + xQuoteLiteral(xLst[xPos].xFBFile) + "','" + xQuoteLiteral(xLst[xPos].xUserID) + "','" + xQuoteLiteral(xLst[xPos].xTimeStamp) + "')");
                            xRet = true;
                        }

                    }
                    xLoop++;
                    if (xRet)
                    {
                        string xSQLx = "INSERT INTO dbo.PTM_PrjFieldBook (xFBName,xFBFile,xUserID,xTimeStamp) VALUES" + xSQL.ToString().Substring(1);
                        // Returning at once lets UpLoadAll see false and roll back the whole
                        // replacement.
                        if (!CQSQL.ExeNonQuery(DBConn, xSQLx)) { return false; }
                    }
                } while (xPos < xLst.Count);

                return true;
            }
            catch (Exception e)
            {
                // Unlike most methods here, an exception is shown to the user in a message box
                // before false is returned.
                MessageBox.Show(e.Message);
                return false;
            }

        }


        private static string xQuoteLiteral(string xValue)
        {
            return (xValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Maps the four columns of each row by name; a missing column throws and the whole result
        /// becomes an empty list.
        /// </summary>
        public static List<CQBClasses.FieldBook> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<CQBClasses.FieldBook> xLst = new List<CQBClasses.FieldBook>();
                while (oReader.Read())
                {

                    CQBClasses.FieldBook xFB = new CQBClasses.FieldBook();
                    xFB.xFBName = oReader["xFBName"].ToString().Trim();
                    xFB.xFBFile = oReader["xFBFile"].ToString().Trim();
                    xFB.xUserID = oReader["xUserID"].ToString().Trim();
                    xFB.xTimeStamp = oReader["xTimeStamp"].ToString().Trim();
                    xLst.Add(xFB);

                }
                return xLst;
            }
            catch
            {
                return new List<CQBClasses.FieldBook>();
            }
        }

        /// <summary>
        /// Fetches only name and timestamp, sorted by name, so the file text in xFBFile is not
        /// transferred for a listing; xFBFile is left unset on the results.
        /// </summary>
        public static List<CQBClasses.FieldBook> DownLoadFBName(SqlConnection DBConn)
        {
            try
            {
                string xSQL = "SELECT  xFBName, xTimeStamp FROM dbo.PTM_PrjFieldBook ORDER BY xFBName";

                SqlCommand oCom = new SqlCommand(xSQL, DBConn);
                oCom.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader oReader = oCom.ExecuteReader())
                {
                    List<CQBClasses.FieldBook> xLst = new List<CQBClasses.FieldBook>();
                    while (oReader.Read())
                    {
                        CQBClasses.FieldBook xFB = new CQBClasses.FieldBook();
                        xFB.xFBName = oReader["xFBName"].ToString().Trim();
                        xFB.xTimeStamp = oReader["xTimeStamp"].ToString().Trim();
                        xLst.Add(xFB);
                    }
                    return xLst;
                }
            }
            catch
            {
                return new List<CQBClasses.FieldBook>();
            }
        }

        /// <summary>
        /// Removes only rows matching both name and timestamp; database errors are ignored, so the
        /// caller cannot tell whether anything was deleted.
        /// </summary>
        public static void DeleteFBData(SqlConnection DBConn, string xFBName, string xTimestamp)
        {
            try
            {
                string xSQL = "Delete  FROM dbo.PTM_PrjFieldBook WHERE xFBName = @xFBName AND xTimeStamp = @xTimestamp";

                SqlCommand oCom = new SqlCommand(xSQL, DBConn);
                oCom.CommandType = System.Data.CommandType.Text;
                oCom.Parameters.AddWithValue("@xFBName", xFBName ?? "");
                oCom.Parameters.AddWithValue("@xTimestamp", xTimestamp ?? "");
                oCom.ExecuteNonQuery();
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// Returns the trimmed xFBFile of the first matching row. The result is "" both when
        /// nothing matches and on error.
        /// </summary>
        public static string DownLoadFBData(SqlConnection DBConn, string xFBName, string xTimestamp)
        {
            try
            {
                string xSQL = "SELECT  xFBFile FROM dbo.PTM_PrjFieldBook WHERE xFBName = @xFBName AND xTimeStamp = @xTimestamp";

                SqlCommand oCom = new SqlCommand(xSQL, DBConn);
                oCom.CommandType = System.Data.CommandType.Text;
                oCom.Parameters.AddWithValue("@xFBName", xFBName ?? "");
                oCom.Parameters.AddWithValue("@xTimestamp", xTimestamp ?? "");
                using (SqlDataReader oReader = oCom.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        CQBClasses.FieldBook xFB = new CQBClasses.FieldBook();
                        return oReader["xFBFile"].ToString().Trim();
                    }
                    return "";
                }
            }
            catch
            {
                return "";
            }
        }


        /// <summary>
        /// On success, mLst is replaced by the new list and that same instance is returned. On
        /// failure, mLst keeps its previous contents and a separate empty list is returned.
        /// </summary>
        public static List<CQBClasses.FieldBook> DownLoad(SqlConnection DBConn)
        {
            try
            {
                string xSQL = "SELECT * FROM dbo.PTM_PrjFieldBook ";

                SqlCommand oCom = new SqlCommand(xSQL, DBConn);
                oCom.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader oReader = oCom.ExecuteReader())
                {
                    mLst = ActualDBDownLoad(oReader);

                }
                return mLst;
            }
            catch
            {
                return new List<CQBClasses.FieldBook>();
            }
        }

        /// <summary>
        /// Only xTimeStamp is filled on each returned FieldBook.
        /// </summary>
        public static List<CQBClasses.FieldBook> DownLoadTimeStampByFBName(SqlConnection DBConn, string xFBName)
        {
            try
            {

                string xSQL = "SELECT xTimeStamp  FROM dbo.PTM_PrjFieldBook WHERE xFBName = @xFBName";

                SqlCommand oCom = new SqlCommand(xSQL, DBConn);
                oCom.CommandType = System.Data.CommandType.Text;
                oCom.Parameters.AddWithValue("@xFBName", xFBName ?? "");
                using (SqlDataReader oReader = oCom.ExecuteReader())
                {
                    List<CQBClasses.FieldBook> xLst = new List<CQBClasses.FieldBook>();
                    while (oReader.Read())
                    {
                        CQBClasses.FieldBook xFB = new CQBClasses.FieldBook();
                        xFB.xTimeStamp = oReader["xTimeStamp"].ToString().Trim();
                        xLst.Add(xFB);
                    }
                    return xLst;
                }
            }
            catch
            {
                return new List<CQBClasses.FieldBook>();
            }
        }

        /// <summary>
        /// Replaces the entire PTM_PrjFieldBook table with mLst. With an empty mLst, ActualDBUpLoad
        /// returns true, so the commit leaves the table empty.
        /// </summary>
        public static void UpLoadAll(SqlConnection DBConn)
        {
            try
            {
                // The delete and the inserts run in one transaction, so a failed insert keeps the
                // stored rows.
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjFieldBook");
                bool xDone = ActualDBUpLoad(DBConn, mLst);
                CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }

        }




        /// <summary>
        /// Returns a copy of the list, so callers cannot add to or remove from the shared working
        /// list through it.
        /// </summary>
        public static List<CQBClasses.FieldBook> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<CQBClasses.FieldBook>();
            }
        }




        /// <summary>
        /// Loads one stored book's text into the active worksheet. Lines split on '\n' become rows,
        /// and fields split on ',' become cells from column A, each assigned as a string. With
        /// "\r\n" line ends, the '\r' stays at the end of each row's last cell.
        /// </summary>
        public static void xShowFieldBook(SqlConnection DBConn, DevExpress.Spreadsheet.IWorkbook xWB, string xFBName, string xTimeStamp)
        {
            // BeginUpdate is paired with EndUpdate in finally, so the workbook leaves update mode
            // even when loading fails partway.
            xWB.BeginUpdate();
            try
            {
                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                // Clearing the used range first keeps cells of a previously shown, larger book
                // from remaining below or beside the new data.
                xWS.GetUsedRange().Clear();
                List<string> xLstR = FieldBooks.DownLoadFBData(DBConn, xFBName, xTimeStamp).Split('\n').ToList();
                for (int i = 0; i < xLstR.Count; i++)
                {
                    List<string> xLstC = xLstR[i].Split(',').ToList();
                    DevExpress.Spreadsheet.Row xRW = xWS.Rows[i];
                    for (int j = 0; j < xLstC.Count; j++)
                    {
                        xRW[j].Value = xLstC[j];
                    }
                }
            }
            catch
            {

            }
            finally
            {
                xWB.EndUpdate();
            }
        }


        /// <summary>
        /// Adds one root node per stored row in name order. The node key is timestamp followed by
        /// name, and the text is "name : timestamp". On an exception the tree stays cleared or
        /// partly filled.
        /// </summary>
        public static void PopTVFieldBook(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                List<CQBClasses.FieldBook> xLst = DownLoadFBName(DBConn);
                for (int i = 0; i < xLst.Count; i++)
                {
                    TV.Nodes.Add(xLst[i].xTimeStamp + xLst[i].xFBName, xLst[i].xFBName + " : " + xLst[i].xTimeStamp);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Rebuilds the children of xNode3 from the stored timestamps for the book named by the
        /// node's text, sorted ascending as strings, with each timestamp used as both key and
        /// label.
        /// </summary>
        public static void PopTVNodeFieldBook(SqlConnection DBConn, TreeNode xNode3)
        {
            try
            {
                xNode3.Nodes.Clear();

                string xFBName = xNode3.Text;
                List<CQBClasses.FieldBook> xLst = DownLoadTimeStampByFBName(DBConn, xFBName).FindAll(p => p.xFBName == xFBName).OrderBy(p => p.xTimeStamp).ToList();

                for (int i = 0; i < xLst.Count; i++)
                {
                    xNode3.Nodes.Add(xLst[i].xTimeStamp, xLst[i].xTimeStamp);
                }
            }
            catch
            {

            }
        }



        /// <summary>
        /// With xClear true the working list is replaced by xLst; with false the entries are
        /// appended and duplicates are not checked.
        /// </summary>
        public static void AddRange(List<CQBClasses.FieldBook> xLst, bool xClear)
        {
            try
            {
                if (xClear)
                {
                    mLst.Clear();
                }
                mLst.AddRange(xLst);
            }
            catch
            {

            }
        }
    }
}
