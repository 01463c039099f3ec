/*
 * Keeps a static in-memory cache of CompByRange rows (component name, item, CH from and CH to)
 * that mirrors the dbo.PTM_PrjCompByRange table. DownLoad fills the cache from the table, and
 * UpLoad rewrites the whole table from the cache inside one transaction, inserting it in
 * parameterized batches through ActualDBUpLoad. The delete methods change the table first and drop
 * the matching cache rows only when the command succeeded. The Get methods and PopDGV read the
 * cache alone, so DownLoad or AddRange must run before they return anything. Every method catches
 * its own exceptions and falls back to false, an empty result or a silent return.
 */
using CQBClasses;
using DevExpress.XtraTreeList;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public class CompByRanges
    {
        /// <summary>
        /// Single cache shared by every method of the class for the whole process; DownLoad and
        /// AddRange replace its contents, and the delete methods trim it.
        /// </summary>
        private static List<CompByRange> mLst = new List<CompByRange>();

        /// <summary>
        /// Runs one text command with the given parameters on the caller's connection. Any
        /// exception becomes false, so callers see only success or failure and never the cause.
        /// </summary>
        private static bool ExeNonQueryParams(SqlConnection DBConn, string xCmdStr, List<SqlParameter> xParams)
        {
            try
            {
                using (SqlCommand oCmd = new SqlCommand(xCmdStr, DBConn))
                {
                    oCmd.CommandType = CommandType.Text;
                    oCmd.Parameters.AddRange(xParams.ToArray());
                    oCmd.ExecuteNonQuery();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Inserts the list in batches of up to 100 rows, one multi-row INSERT per batch with six
        /// parameters per row. It returns true when every batch ran, including for an empty list,
        /// and false at the first failing batch. Rows from earlier batches stay in the table unless
        /// the caller's transaction is rolled back.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<CompByRange> xLst)
        {
            try
            {
                int I = 0;
                int j = 0;
                // One timestamp is taken before the loop, so every row of this upload carries the
                // same xTimeStamp value.
                string mTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    bool xRecCommit = false;
                    System.Text.StringBuilder sb = new();
                    List<SqlParameter> xParams = new List<SqlParameter>();
                    for (int i = 0; i < 100; i++)
                    {
                        I = j * 100 + i;
                        if (I < xLst.Count)
                        {
                            CompByRange vT = xLst[I];
                            // Parameter names restart at 0 in each batch, so names such as @c0 are
                            // unique only within one command.
                            sb.Append(",(@c" + i + ",@i" + i + ",@f" + i + ",@t" + i + ",@u" + i + ",@s" + i + ")");
                            xParams.Add(new SqlParameter("@c" + i, vT.xCompName ?? ""));
                            xParams.Add(new SqlParameter("@i" + i, vT.xItem ?? ""));
                            xParams.Add(new SqlParameter("@f" + i, vT.xCHFrom ?? ""));
                            xParams.Add(new SqlParameter("@t" + i, vT.xCHTo ?? ""));
                            xParams.Add(new SqlParameter("@u" + i, "" + GVar.ConnString.UserID));
                            xParams.Add(new SqlParameter("@s" + i, mTimeStamp));
                            xRecCommit = true;
                        }
                    }
                    j = j + 1;
                    // With exactly 100 rows, the first batch ends at I = 99, which is still below
                    // the count. A second pass adds nothing and leaves xRecCommit false, so no
                    // empty INSERT is sent.
                    if (xRecCommit == true)
                    {
                        // Substring(1) removes the comma that starts the first value tuple.
                        string xCmdStr = "INSERT INTO dbo.PTM_PrjCompByRange (xCompName,xItem,xCHFrom,xCHTo,xUserId,xTimeStamp) VALUES" + sb.ToString().Substring(1);
                        // A failed batch stops the upload and the method returns false.
                        if (!ExeNonQueryParams(DBConn, xCmdStr, xParams)) return false;
                    }
                } while (I < xLst.Count);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the whole table with the cache. The DELETE and the inserts run in one
        /// transaction, which is rolled back if either fails.
        /// </summary>
        public static void UpLoad(SqlConnection DBConn)
        {
            try
            {
                if (!ExeNonQueryParams(DBConn, "BEGIN TRANSACTION", new List<SqlParameter>())) return;
                // The && stops after a failed DELETE, so no rows are inserted, and the rollback
                // restores the deleted rows if the inserts fail.
                if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjCompByRange", false) && ActualDBUpLoad(DBConn, mLst))
                    ExeNonQueryParams(DBConn, "COMMIT TRANSACTION", new List<SqlParameter>());
                else
                    ExeNonQueryParams(DBConn, "ROLLBACK TRANSACTION", new List<SqlParameter>());
            }
            catch
            {
            }
        }

        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                // The cache is cleared before the query, so a failed query leaves it empty rather
                // than stale.
                mLst.Clear();
                SqlCommand oCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjCompByRange", DBConn);
                oCmd.CommandType = CommandType.Text;
                using (SqlDataReader oReader = oCmd.ExecuteReader())
                {
                    mLst.AddRange(ActualDBDownLoad(oReader));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads every remaining row of the reader into new objects with trimmed text. A DBNull
        /// column becomes an empty string through ToString. Any exception discards the rows already
        /// read and returns an empty list.
        /// </summary>
        public static List<CompByRange> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<CompByRange> xLst = new List<CompByRange>();
                while (oReader.Read())
                {
                    CompByRange xT = new CompByRange();
                    xT.xCompName = oReader["xCompName"].ToString().Trim();
                    xT.xItem = oReader["xItem"].ToString().Trim();
                    xT.xCHFrom = oReader["xCHFrom"].ToString().Trim();
                    xT.xCHTo = oReader["xCHTo"].ToString().Trim();
                    xLst.Add(xT);
                }
                return xLst;
            }
            catch
            {
                return new List<CompByRange>();
            }
        }

        /// <summary>
        /// Replaces the cache with the given rows and then rewrites the whole table from it. The
        /// cache keeps the new rows even if the upload fails.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<CompByRange> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                UpLoad(DBConn);
            }
            catch
            {
            }
        }

        public static void xClearList()
        {
            try
            {
                mLst.Clear();
            }
            catch
            {
            }
        }

        public static void xDeleteAll(SqlConnection DBConn)
        {
            try
            {
                // The cache is cleared only when the table delete reported success.
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjCompByRange", false)) return;
                mLst.Clear();
            }
            catch
            {
            }
        }

        public static void xDeleteByItem(SqlConnection DBConn, string xItem)
        {
            try
            {
                // A null item is sent to SQL as an empty string. The cache removal below compares
                // against the argument as given.
                if (!ExeNonQueryParams(DBConn, "DELETE FROM dbo.PTM_PrjCompByRange WHERE xItem = @xItem ", new List<SqlParameter>() { new SqlParameter("@xItem", xItem ?? "") })) return;
                mLst.RemoveAll(p => p.xItem == xItem);
            }
            catch
            {
            }
        }

        public static void xDeleteByItemAndCompName(SqlConnection DBConn, string xCompName, string xItem)
        {
            try
            {
                if (!ExeNonQueryParams(DBConn, "DELETE FROM dbo.PTM_PrjCompByRange WHERE xItem = @xItem AND xCompName = @xCompName ", new List<SqlParameter>() { new SqlParameter("@xItem", xItem ?? ""), new SqlParameter("@xCompName", xCompName ?? "") })) return;
                mLst.RemoveAll(p => (p.xItem == xItem) && (p.xCompName == xCompName));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns a new list, so callers can add or remove entries without changing the cache. The
        /// row objects themselves are still shared with the cache.
        /// </summary>
        public static List<CompByRange> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<CompByRange>();
            }
        }

        /// <summary>
        /// Returns the cache list itself, so any change a caller makes to it changes the cache.
        /// </summary>
        public static List<CompByRange> GetList()
        {
            try
            {
                return mLst;
            }
            catch
            {
                return new List<CompByRange>();
            }
        }

        public static List<CompByRange> GetListByCompName(string xCompName)
        {
            try
            {
                return mLst.FindAll(p => p.xCompName == xCompName);
            }
            catch
            {
                return new List<CompByRange>();
            }
        }

        /// <summary>
        /// Returns null when no row matches. A new empty object is returned only if the search
        /// throws.
        /// </summary>
        public static CompByRange GetByCompName(string xCompName)
        {
            try
            {
                return mLst.Find(p => p.xCompName == xCompName);
            }
            catch
            {
                return new CompByRange();
            }
        }

        public static List<CompByRange> GetListByItem(string xItem)
        {
            try
            {
                return mLst.FindAll(p => p.xItem == xItem);
            }
            catch
            {
                return new List<CompByRange>();
            }
        }

        public static CompByRange GetByItem(string xItem)
        {
            try
            {
                return mLst.Find(p => p.xItem == xItem);
            }
            catch
            {
                return new CompByRange();
            }
        }

        public static List<CompByRange> GetListByCompNameAndItem(string xCompName, string xItem)
        {
            try
            {
                return mLst.FindAll(p => (p.xCompName == xCompName) && (p.xItem == xItem));
            }
            catch
            {
                return new List<CompByRange>();
            }
        }

        /// <summary>
        /// Rebuilds the grid with two columns and adds one row per cached range matching both the
        /// component name and the item. Values come from the cache only, with no database read.
        /// </summary>
        public static void PopDGV(DataGridView DGV, string xCompName, string xItem)
        {
            try
            {
                DGV.Columns.Clear();
                DGV.Columns.Add("CHFrom", "CH From");
                DGV.Columns.Add("CHTo", "CH To");
                List<CompByRange> xLst = GetListByCompNameAndItem(xCompName, xItem);
                if (xLst.Count == 0) return;
                for (int i = 0; i <= xLst.Count - 1; i++)
                {
                    int R = DGV.Rows.Add();
                    DGV.Rows[R].Cells[0].Value = xLst[i].xCHFrom;
                    DGV.Rows[R].Cells[1].Value = xLst[i].xCHTo;
                }
            }
            catch
            {
            }
        }
    }
}
