/*
 * Caches the links between resource providers and resources in a static list and copies them to
 * and from one table. DownLoadAll reloads every row, swaps the new list in only after a complete
 * read, and returns a copy through xGetList, so after a failure callers get the previous cache.
 * xUpLoadLst replaces the cache first, deletes all rows, then inserts in batches of 100 and
 * returns false at the first statement that fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Data.SqlClient;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Links of MyBook processors (resource providers) to the resources they supply, kept in one
    /// static list and mirrored to dbo.PTM_MyBookRPResMap (xRPID, xResID).
    /// </summary>
    public class MyBookRPResMaps
    {
        private static List<MBRPResMap> mLst = new List<MBRPResMap>();

        /// <summary>
        /// Reloads every link and returns them.
        /// </summary>
        public static List<MBRPResMap> DownLoadAll(SqlConnection DBConn)
        {
            try
            {
                List<MBRPResMap> xLst = new List<MBRPResMap>();
                using (SqlCommand oCmd = new SqlCommand("SELECT * FROM dbo.PTM_MyBookRPResMap", DBConn))
                using (SqlDataReader oReader = oCmd.ExecuteReader())
                {
                    while (oReader.Read()) xLst.Add(new MBRPResMap(oReader["xRPID"].ToString().Trim(), oReader["xResID"].ToString().Trim()));
                }
                // Reached only after a complete read. An exception leaves the old list in place,
                // and it is still returned below.
                mLst = xLst;
            }
            catch
            {
            }
            return xGetList();
        }

        public static List<MBRPResMap> xGetList()
        {
            try { return mLst.ToList(); }
            catch { return new List<MBRPResMap>(); }
        }

        /// <summary>
        /// Replaces every link with the list (store and table).
        /// </summary>
        public static bool xUpLoadLst(SqlConnection DBConn, List<MBRPResMap> xLst)
        {
            try
            {
                // If the delete or an insert fails, the cache keeps this new list while the table
                // keeps whatever was already deleted or inserted. A null list throws here and
                // returns false with nothing changed.
                mLst = xLst.ToList();
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_MyBookRPResMap", false)) return false;
                // For example, 250 links give three statements for rows 0-99, 100-199 and 200-249,
                // each with two parameters per row. An empty list only clears the table and still
                // returns true.
                for (int i = 0; i < mLst.Count; i += 100)
                {
                    StringBuilder SB = new StringBuilder();
                    List<SqlParameter> xParams = new List<SqlParameter>();
                    for (int j = i; j < Math.Min(i + 100, mLst.Count); j++)
                    {
                        SB.Append(",(@P" + j + ",@R" + j + ")");
                        xParams.Add(new SqlParameter("@P" + j, mLst[j].xRPID ?? ""));
                        xParams.Add(new SqlParameter("@R" + j, mLst[j].xResID ?? ""));
                    }
                    if (!CQSQL.ExeNonQuery(DBConn, "INSERT INTO dbo.PTM_MyBookRPResMap (xRPID,xResID) VALUES" + SB.ToString().Substring(1), false, xParams.ToArray())) return false;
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
