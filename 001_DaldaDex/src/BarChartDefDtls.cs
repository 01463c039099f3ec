/*
 * Keeps a static in-memory cache of bar-chart detail rows (name, phase, two integers) and keeps it
 * in step with the table dbo.PTM_PrjBarChartDefDtl. DownLoad refills the cache from the table,
 * AddRange replaces the cache and then calls UpLoad to rewrite the whole table from it,
 * xDelForPhase removes one phase's rows from both, and GetList hands out a copy. ActualDBDownLoad
 * parses a reader the caller supplies and leaves the cache alone. Every public method catches its
 * own exceptions and either returns normally or returns an empty list.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using System.Linq;
using DrareRel;
using System.Data;

namespace DaldaDex

{
    /// <summary>
    /// Barchart details Ph-wise
    /// </summary>
    public class BarChartDefDtls
    {
        // the list of Items
        static List<BarChartDefDtl> mLst = new List<BarChartDefDtl>();

        /// <summary>
        /// Lets a value sit inside a quoted SQL literal: null becomes empty and each single quote
        /// is doubled, so a'b is written as 'a''b'.
        /// </summary>
        static string xSqlStr(string xVal)
        {
            return (xVal ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Deletes every detail row and reinserts the cache, so the table mirrors memory; the
        /// delete and the inserts run in one transaction, so a failed insert keeps the stored rows.
        /// </summary>
        public static void UpLoad(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjBarChartDefDtl", false);
                bool xDone = true;

                foreach (BarChartDefDtl xa in mLst)
                {
                    string xValCD = "'" + xSqlStr(xa.xName) + "','" + xSqlStr(xa.xPhaseID) + "','" + xa.xCHInt.ToString() + "','" + xa.xSegLen.ToString() + "'";

                    string xInsStr = "INSERT INTO dbo.PTM_PrjBarChartDefDtl (xName,xPhaseID,xCHInt,xSegLen) VALUES (" + xValCD + ")";

                    // break leaves the loop at the first insert that reports failure, and xDone
                    // then selects ROLLBACK in the statement below.
                    if (!CQSQL.ExeNonQuery(DBConn, xInsStr, false)) { xDone = false; break; }
                }
                CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
            }
            catch { }
        }

        public static List<BarChartDefDtl> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<BarChartDefDtl> xLst = new List<BarChartDefDtl>();

                while (oReader.Read())
                {
                    BarChartDefDtl xa = new BarChartDefDtl();
                    xa.xName = oReader["xName"].ToString().Trim();
                    xa.xPhaseID = oReader["xPhaseID"].ToString().Trim();
                    xa.xCHInt = Convert.ToInt32(oReader["xCHInt"].ToString());
                    xa.xSegLen = Convert.ToInt32(oReader["xSegLen"].ToString());
                    xLst.Add(xa);
                }
                return xLst;
            }
            catch
            {
                // Any exception discards the rows already read. One example is a NULL in xCHInt or
                // xSegLen, whose ToString gives an empty string that Convert.ToInt32 rejects.
                return new List<BarChartDefDtl>();
            }
        }


        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                // The cache is cleared before the query runs, so if the query or a row fails, the
                // cache holds only the rows read before the failure.
                mLst.Clear();

                SqlCommand command = new SqlCommand("SELECT * FROM dbo.PTM_PrjBarChartDefDtl", DBConn);
                command.CommandType = CommandType.Text;

                using (SqlDataReader oReader = command.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        BarChartDefDtl xa = new BarChartDefDtl();
                        xa.xName = oReader["xName"].ToString().Trim();
                        xa.xPhaseID = oReader["xPhaseID"].ToString().Trim();
                        xa.xCHInt = Convert.ToInt32(oReader["xCHInt"].ToString());
                        xa.xSegLen = Convert.ToInt32(oReader["xSegLen"].ToString());
                        mLst.Add(xa);
                    }
                }
            }
            catch { }
        }

        public static void AddRange(List<BarChartDefDtl> xLst, SqlConnection DBConn)
        {
            try
            {
                // The cache is replaced before uploading and stays replaced even if the upload
                // fails.
                mLst.Clear();
                mLst.AddRange(xLst);
                UpLoad(DBConn);
            }
            catch { }
        }

        public static void xDelForPhase(SqlConnection DBConn,string PhID6)
        {
            try
            {
                // The cache is changed only after the table delete reports success, so a failed
                // delete leaves the two in step.
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjBarChartDefDtl WHERE xPhaseID = '" + xSqlStr(PhID6) + "' ", false)) return;

                // Matching is exact string equality, so PhID6 must equal the trimmed value stored
                // in the cache.
                mLst.RemoveAll(p => p.xPhaseID == PhID6);
            }
            catch { }
        
        }
        
        public static List<BarChartDefDtl> GetList()
        {
            try
            {
                // Returns a new list, so callers can add or remove entries without changing the
                // cache.
                return mLst.ToList();

            }
            catch
            {
                return new List<BarChartDefDtl>();
            }
        }

    }
}
