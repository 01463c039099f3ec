/*
 * Holds a static cache of bar-chart definition rows (name, xWFID9, item, side, sequence number)
 * and mirrors it with the table dbo.PTM_PrjBarChartDef1. DownLoad fills the cache from the table.
 * AddRange swaps in a new list, and UpLoad then rewrites the table from it inside a transaction.
 * The two xDelAll methods delete by xWFID9 or by item, first from the table and then from the
 * cache. ActualDBDownLoad only parses a reader the caller opens, and GetList returns a copy.
 * Exceptions are swallowed throughout, so methods return normally or with an empty list.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using System.Linq;
using DrareRel;
using System.Data;

namespace DaldaDex
{
    public class BarChartDefs
    {
        // the list of Items
        static List<BarChartDef> mLst=new List<BarChartDef>();
        
        /// <summary>
        /// Null becomes empty and each single quote is doubled, so the value can sit between the
        /// quotes of the INSERT and DELETE literals below.
        /// </summary>
        static string xSqlStr(string xVal)
        {
            return (xVal ?? "").Replace("'", "''");
        }

        // Uploading list to SQLServer
        public static void AddRange(List<BarChartDef> xLst, SqlConnection DBConn)
        {
            try
            {
                // Clear followed by AddRange replaces the cache's contents with the caller's
                // entries while keeping the same list object. The cache stays replaced even if
                // UpLoad fails.
                mLst.Clear();

                mLst.AddRange(xLst);

                UpLoad(DBConn);
            }
            catch { }        
        }
        public static void UpLoad(SqlConnection DBConn)
        {
            try
            {
                // Clears the entire table first, so the table ends up mirroring the in-memory
                // list. The delete and the inserts run in one transaction, so a failed insert
                // keeps the stored rows.
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjBarChartDef1", false);
                bool xDone = true;

                foreach (BarChartDef xa in mLst)
                {
                    // xSeqNo goes in quoted, like the text fields; only the text fields pass
                    // through xSqlStr.
                    string xValCD = "'"
                        + xSqlStr(xa.xName)  + "','"
                        + xSqlStr(xa.xWFID9)  + "','"
                        + xSqlStr(xa.xItemID) + "','"
                        + xSqlStr(xa.xSide) + "','"
                        + xa.xSeqNo.ToString() + "'";

                    string xInsStr = "INSERT INTO dbo.PTM_PrjBarChartDef1 (xName,xWFID9,xItemID,xSide,xSeqNo) VALUES (" + xValCD + ")";

                    // break leaves the loop at the first insert that reports failure, and xDone
                    // then selects ROLLBACK in the statement below.
                    if (!CQSQL.ExeNonQuery(DBConn, xInsStr, false)) { xDone = false; break; }
                }
                CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
            }
            catch { }
        }

        public static List<BarChartDef> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<BarChartDef> xLst = new List<BarChartDef>();

                while (oReader.Read())
                {
                    BarChartDef xa = new BarChartDef();
                    xa.xName = oReader["xName"].ToString().Trim();
                    xa.xWFID9 = oReader["xWFID9"].ToString().Trim();
                    xa.xItemID = oReader["xItemID"].ToString().Trim();
                    xa.xSide = oReader["xSide"].ToString().Trim();
                    xa.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString());
                    xLst.Add(xa);
                }
                return xLst;
            }
            catch 
            {
                // Any exception discards the rows read so far. One example is a NULL xSeqNo, whose
                // empty string Convert.ToInt32 rejects.
                return new List<BarChartDef>();
            }
        }


        public static void DownLoad(SqlConnection DBConn)
        {
          try 
          {
              // Cleared before querying, so a failed read leaves the cache empty or only partly
              // filled.
              mLst.Clear();

              SqlCommand command = new SqlCommand("SELECT * FROM dbo.PTM_PrjBarChartDef1", DBConn);
              command.CommandType = CommandType.Text;

              // Disposing the reader when the block ends closes it, so the connection can run its
              // next command.
              using (SqlDataReader oReader = command.ExecuteReader())
              {
                  while (oReader.Read())
                  {
                      BarChartDef xa = new BarChartDef();
                      xa.xName = oReader["xName"].ToString().Trim();
                      xa.xWFID9 = oReader["xWFID9"].ToString().Trim();
                      xa.xItemID = oReader["xItemID"].ToString().Trim();
                      xa.xSide = oReader["xSide"].ToString().Trim();

                      xa.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString());

                      mLst.Add(xa);
                  }
              }
          }
          catch { }
        }
        public static List<BarChartDef> GetList() 
        {
            try
            {
                // Returns a new list, so callers can add or remove entries without changing the
                // cache.
                return mLst.ToList();
                
            }
            catch 
            {
                return new List <BarChartDef>();
            }
        
        }

        public static void xDelAllForWFID(SqlConnection DBConn,string xWFID9)
        {
            try
            {
                // With an empty cache the method returns before touching the table. Rows for
                // xWFID9 therefore stay in the database until DownLoad has filled the cache.
                if (mLst.Count == 0) return;

                // The cache is trimmed only once the table delete reports success.
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjBarChartDef1 WHERE xWFID9 = '" + xSqlStr(xWFID9) + "' ",false)) return;

                mLst.RemoveAll(p => p.xWFID9 == xWFID9);
            }
            catch { }

        }
        public static void xDelAllForItemID(SqlConnection DBConn, string xItemID)
        {
            try
            {
                // Unlike xDelAllForWFID, there is no empty-cache check here, so the table delete
                // runs even if DownLoad was never called.
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjBarChartDef1 WHERE xItemID = '" + xSqlStr(xItemID) + "' ", false)) return;

                mLst.RemoveAll(p => p.xItemID == xItemID);
            }
            catch { }
        
        }
    }
}
