/*
 * Reads, writes and prunes rows of dbo.PTM_ManDocRel, each identified by an xDocID12 whose three-,
 * six- and nine-character prefixes are used for grouping. The read methods run one query, load it
 * into a DataTable and map each row to a ManDocRel, by full ID or by prefix, and return an empty
 * list instead of throwing. Writes and deletes build SQL text through xEsc, pass it to CQSQL and
 * report success as a bool. xDeleteGarbage links both sides: it reads every relation and removes
 * those whose nine-character prefix is absent from ManDocTypes.DownLoad9.
 */
using Microsoft.Data.SqlClient;
using CQBClasses;
using System.Data;
using System.Windows.Forms;
using DaldaDex;

namespace DaldaDex
{
    public class ManDocRels
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, e.g. it's
        /// becomes it''s; null passes through as null, which string concatenation then turns into
        /// an empty literal ''.
        /// </summary>
        private static string xEsc(string s)
        {
            return s?.Replace("'", "''");
        }
        /// <summary>
        /// Returns every relation row with all seven fields; each column goes through
        /// ToString().Trim(), so a NULL column (DBNull) becomes an empty string. Any exception is
        /// swallowed and an empty list comes back, so a caller cannot tell a failed read from an
        /// empty table.
        /// </summary>
        public static List<ManDocRel> xDownLoad(SqlConnection DBConn)
        {
            try
            {
                List<ManDocRel> xList = new List<ManDocRel>();
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_ManDocRel", DBConn);
                cmd.CommandType = CommandType.Text;
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    using (DataTable dt = new DataTable())
                    {
                        dt.Load(dr);
                        foreach (DataRow row in dt.Rows)
                        {
                            ManDocRel oT = new ManDocRel();
                            oT.xDocID12 = row["xDocID12"].ToString().Trim();
                            oT.xStartDate = row["xStartDate"].ToString().Trim();
                            oT.xEndDate = row["xEndDate"].ToString().Trim();
                            oT.xStartUserID = row["xStartUserID"].ToString().Trim();
                            oT.xEndUserID = row["xEndUserID"].ToString().Trim();
                            oT.xRemark = row["xRemark"].ToString().Trim();
                            oT.xTimestamp = row["xTimestamp"].ToString().Trim();
                            xList.Add(oT);
                        }
                    }
                }
                return xList;
            }
            catch { return new List<ManDocRel>(); }
        }
        /// <summary>
        /// Same mapping as xDownLoad, limited to an exact xDocID12 match. A null ID is sent as an
        /// empty string, and a failure shows the exception message in a MessageBox before the empty
        /// list is returned.
        /// </summary>
        public static List<ManDocRel> xDownLoadByID12(SqlConnection DBConn, string xID12)
        {
            try
            {
                List<ManDocRel> xList = new List<ManDocRel>();
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_ManDocRel WHERE xDocID12 = @xID12 ", DBConn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@xID12", xID12 ?? "");
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    using (DataTable dt = new DataTable())
                    {
                        dt.Load(dr);
                        foreach (DataRow row in dt.Rows)
                        {
                            ManDocRel oT = new ManDocRel();
                            oT.xDocID12 = row["xDocID12"].ToString().Trim();
                            oT.xStartDate = row["xStartDate"].ToString().Trim();
                            oT.xEndDate = row["xEndDate"].ToString().Trim();
                            oT.xStartUserID = row["xStartUserID"].ToString().Trim();
                            oT.xEndUserID = row["xEndUserID"].ToString().Trim();
                            oT.xRemark = row["xRemark"].ToString().Trim();
                            oT.xTimestamp = row["xTimestamp"].ToString().Trim();
                            xList.Add(oT);
                        }
                    }
                }
                return xList;
            }
            catch (Exception e) { MessageBox.Show(e.Message); return new List<ManDocRel>(); }
        }
        /// <summary>
        /// Matches the first six characters of xDocID12, e.g. ABC123 picks up ABC123XYZ001. Only
        /// xDocID12 and xTimestamp are filled; the other fields are not set here.
        /// </summary>
        public static List<ManDocRel> xDownLoadByID6(SqlConnection DBCQConn, string xID6)
        {
            try
            {
                List<ManDocRel> xList = new List<ManDocRel>();
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_ManDocRel WHERE LEFT(xDocID12,6) = @xID6", DBCQConn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@xID6", xID6 ?? "");
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    using (DataTable dt = new DataTable())
                    {
                        dt.Load(dr);
                        foreach (DataRow row in dt.Rows)
                        {
                            ManDocRel oT = new ManDocRel();
                            oT.xDocID12 = row["xDocID12"].ToString().Trim();
                            oT.xTimestamp = row["xTimestamp"].ToString().Trim();
                            xList.Add(oT);
                        }
                    }
                }
                return xList;
            }
            catch { return new List<ManDocRel>(); }
        }
        /// <summary>
        /// Same as xDownLoadByID6 but on the first three characters, with the same two fields
        /// filled.
        /// </summary>
        public static List<ManDocRel> xDownLoadByID3(SqlConnection DBCQConn, string xID3)
        {
            try
            {
                List<ManDocRel> xList = new List<ManDocRel>();
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_ManDocRel WHERE LEFT(xDocID12,3) = @xID3", DBCQConn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@xID3", xID3 ?? "");
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    using (DataTable dt = new DataTable())
                    {
                        dt.Load(dr);
                        foreach (DataRow row in dt.Rows)
                        {
                            ManDocRel oT = new ManDocRel();
                            oT.xDocID12 = row["xDocID12"].ToString().Trim();
                            oT.xTimestamp = row["xTimestamp"].ToString().Trim();
                            xList.Add(oT);
                        }
                    }
                }
                return xList;
            }
            catch { return new List<ManDocRel>(); }
        }

        /// <summary>
        /// Acts as a toggle on xNew.xDocID12. When no row has that exact ID, every row sharing its
        /// first nine characters is deleted and xNew is inserted, so after a successful call that
        /// group holds only this row; e.g. saving ABCDEFGHI002 first removes ABCDEFGHI001. When the
        /// ID already exists, that row is deleted and false is returned. False also comes back when
        /// the group delete or the insert fails, or on any exception.
        /// </summary>
        public static bool xUpDate(SqlConnection DBConn, ManDocRel xNew)
        {
            try
            {
                if (CQSQL.ExeScaler(DBConn, "SELECT COUNT(*) FROM dbo.PTM_ManDocRel WHERE xDocID12 = '" + xEsc(xNew.xDocID12) + "'", true) == 0)
                {
                    // An ID shorter than nine characters makes Substring throw here, and the catch
                    // turns that into false.
                    if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_ManDocRel WHERE LEFT(xDocID12,9) = '" + xEsc(xNew.xDocID12.Substring(0, 9)) + "'  ", false))
                    {
                        // A null field is quoted by xEsc as '' and is therefore stored as an empty
                        // string, not NULL.
                        String xValues = "'" + xEsc(xNew.xDocID12) + "'"
                                       + ",'" + xEsc(xNew.xStartDate) + "'"
                                       + ",'" + xEsc(xNew.xEndDate) + "'"
                                       + ",'" + xEsc(xNew.xStartUserID) + "'"
                                       + ",'" + xEsc(xNew.xEndUserID) + "'"
                                       + ",'" + xEsc(xNew.xRemark) + "'"
                                       + ",'" + xEsc(xNew.xTimestamp) + "'" + "";
                        string xQS = "INSERT INTO dbo.PTM_ManDocRel (xDocID12,xStartDate,xEndDate,xStartUserID,xEndUserID,xRemark,xTimestamp) ";
                        xQS = xQS + " VALUES (" + xValues + ")";
                        return CQSQL.ExeNonQuery(DBConn, xQS, false);
                    }
                }
                else
                {
                    // The existing row is removed, and the method still falls through to return
                    // false even when this delete succeeds.
                    CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_ManDocRel WHERE xDocID12 = '" + xEsc(xNew.xDocID12) + "'  ", false);
                }
                return false;

            }
            catch { return false; }
        }

        /// <summary>
        /// Removes every row; the result is what CQSQL.ExeNonQuery reports, or false on an
        /// exception.
        /// </summary>
        public static bool xDBDeleteAll(SqlConnection dbConn)
        {
            try
            {
                return CQSQL.ExeNonQuery(dbConn, "DELETE FROM dbo.PTM_ManDocRel   ", false);
            }
            catch { return false; }
        }
        /// <summary>
        /// Clears all relations under a six-character prefix, e.g. ABC123 removes both ABC123XYZ001
        /// and ABC123QRS004.
        /// </summary>
        public static bool xDeleteByID6(SqlConnection dbConn, string xID6)
        {
            try
            {
                return CQSQL.ExeNonQuery(dbConn, "DELETE FROM dbo.PTM_ManDocRel WHERE LEFT(xDocID12,6) = '" + xEsc(xID6) + "'  ", false);
            }
            catch { return false; }
        }
        public static bool xDeleteByID12(SqlConnection dbConn, string xID12)
        {
            try
            {
                return CQSQL.ExeNonQuery(dbConn, "DELETE FROM dbo.PTM_ManDocRel WHERE xDocID12  = '" + xEsc(xID12) + "'  ", false);
            }
            catch { return false; }
        }
        /// <summary>
        /// Distinct gives each orphaned ID a single delete call. The loop stops at the first delete
        /// that reports false, leaving later orphans in place. Because xDownLoad returns an empty
        /// list on failure, a failed read deletes nothing and still returns true. An xDocID12
        /// shorter than nine characters throws in Substring, which yields false.
        /// </summary>
        public static bool xDeleteGarbage(SqlConnection DBCQConn)
        {
            try
            {
                List<string> xLstDocId9 = ManDocTypes.DownLoad9(DBCQConn).Select(p => p.xID).ToList();
                List<string> xLstDocId12 = ManDocRels.xDownLoad(DBCQConn).FindAll(p => !xLstDocId9.Contains(p.xDocID12.Substring(0,9))).Select(p => p.xDocID12).Distinct().ToList();
                for (int i = 0; i < xLstDocId12.Count; i++)
                {
                    if (!ManDocRels.xDeleteByID12(DBCQConn, xLstDocId12[i]))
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

    }
}
