/*
 * Keeps a process-wide cache of processor records and copies it to and from one table. DownLoad
 * reads every row into a new list and swaps it in only once the read has finished, so a failed
 * read keeps the previous cache. xGetList and xGetNameByID only read the cache. AddRange replaces
 * the cache first, then clears the table and inserts the list in batches of 100, so the cache and
 * the table can differ if a database step fails. Every exception is caught and dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// Processors (suppliers / sub-contractors) of the MyBook database, kept in one static list
    /// and mirrored to dbo.PTM_MyBookProcessor (xID, xCode, xName, xDescription, xPrjID).
    /// </summary>
    public class MyBookProcessors
    {
        private static List<Processor> mLst = new List<Processor>();

        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                List<Processor> xLst = new List<Processor>();
                using (SqlCommand oCmd = new SqlCommand("SELECT * FROM dbo.PTM_MyBookProcessor", DBConn))
                using (SqlDataReader oReader = oCmd.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        Processor xP = new Processor();
                        // Columns are read by name, so column order in SELECT * does not matter. A
                        // NULL column becomes "" because DBNull.ToString() returns an empty
                        // string.
                        xP.xID = oReader["xID"].ToString().Trim();
                        xP.xCode = oReader["xCode"].ToString().Trim();
                        xP.xName = oReader["xName"].ToString().Trim();
                        xP.xDescription = oReader["xDescription"].ToString().Trim();
                        xP.xPrjID = oReader["xPrjID"].ToString().Trim();
                        xLst.Add(xP);
                    }
                }
                // Reached only when every row was read. If the read throws, mLst still holds the
                // earlier list.
                mLst = xLst;
            }
            catch
            {
            }
        }

        public static List<Processor> xGetList()
        {
            // The new list is a shallow copy. A caller can add or remove entries without touching
            // the cache, but editing a returned Processor changes the cached object.
            try { return mLst.ToList(); }
            catch { return new List<Processor>(); }
        }

        /// <summary>
        /// The processor's name; "" when the id is unknown.
        /// </summary>
        public static string xGetNameByID(string xID)
        {
            try
            {
                // String == compares ordinally and Find returns the first match. DownLoad trims
                // ids, so an untrimmed id passed in finds nothing.
                Processor xP = mLst.Find(p => p.xID == xID);
                return xP == null ? "" : xP.xName;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Restores a backup list: the list replaces the store and the table.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<Processor> xLst)
        {
            try
            {
                // The cache is replaced before the table. A null list throws here, so neither the
                // cache nor the table changes.
                mLst = xLst.ToList();
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_MyBookProcessor", false);
                // For example, 250 processors give three INSERTs for rows 0-99, 100-199 and
                // 200-249. Parameter names use the global index (@I150 is in the second batch),
                // and each statement holds at most 500 parameters.
                for (int i = 0; i < mLst.Count; i += 100)
                {
                    StringBuilder SB = new StringBuilder();
                    List<SqlParameter> xParams = new List<SqlParameter>();
                    for (int j = i; j < Math.Min(i + 100, mLst.Count); j++)
                    {
                        SB.Append(",(@I" + j + ",@C" + j + ",@N" + j + ",@D" + j + ",@P" + j + ")");
                        xParams.Add(new SqlParameter("@I" + j, mLst[j].xID ?? ""));
                        // Null fields are written as "" for id, name and description and as "-"
                        // for code and project id. The cached objects keep their nulls.
                        xParams.Add(new SqlParameter("@C" + j, mLst[j].xCode ?? "-"));
                        xParams.Add(new SqlParameter("@N" + j, mLst[j].xName ?? ""));
                        xParams.Add(new SqlParameter("@D" + j, mLst[j].xDescription ?? ""));
                        xParams.Add(new SqlParameter("@P" + j, mLst[j].xPrjID ?? "-"));
                    }
                    // Substring(1) drops the leading comma from the first row's group.
                    CQSQL.ExeNonQuery(DBConn, "INSERT INTO dbo.PTM_MyBookProcessor (xID,xCode,xName,xDescription,xPrjID) VALUES" + SB.ToString().Substring(1), false, xParams.ToArray());
                }
            }
            catch
            {
            }
        }
    }
}
