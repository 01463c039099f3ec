/*
 * Keeps an in-memory copy of per-workflow item quantities and syncs it with the table
 * dbo.PTM_PrjWFItemQty. DownLoad fills the shared static list from every table row through
 * ActualDBDownLoad. UpLoad replaces the table's rows with a given list, which ActualDBUpLoad
 * inserts in batches. The query methods read only the in-memory list, so they show the state after
 * the last DownLoad. Most failures are caught and turned into false, an empty list or 0 rather
 * than thrown.
 */
namespace DaldaDex
{
    using CQBClasses;
    using DaldaDex;
    using Microsoft.Data.SqlClient;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    
    public class WFItemQtys
    {
        /// <summary>
        /// Shared cache read by all query methods; DownLoad assigns a new list here, so lists taken
        /// earlier from xGetList keep their old rows.
        /// </summary>
        public static List<WFItemQty> mLst = new List<WFItemQty>();
        
        public static bool UpLoad(SqlConnection DBConn, List<WFItemQty> xLst)
        {
            try
            {
                // The whole table is emptied before inserting, so afterwards it holds only the
                // rows of xLst. The delete and the inserts run in one transaction, so a failed
                // insert keeps the stored rows.
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjWFItemQty ", false);
                bool xDone = WFItemQtys.ActualDBUpLoad(DBConn, xLst);
                // ActualDBUpLoad reports failure by returning false instead of throwing, so the
                // rollback branch is the one that runs when an insert fails.
                CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
                return xDone;
            }
            catch
            {
                return false;
            }
        }
        
        /// <summary>
        /// Sends one multi-row INSERT per batch of up to 100 rows, and every row gets the same user
        /// id and the one timestamp taken before the loop. For 250 rows, the passes end at indices
        /// 99, 199 and 299 and insert 100, 100 and 50 rows. An empty list sends nothing and returns
        /// true.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<WFItemQty> xLst)
        {
            try
            {
                int xIdx = 0;
                int xnCnt = 0;
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    bool xAdded = false;
                    StringBuilder sb = new StringBuilder();
                    SqlCommand xCmd = new SqlCommand();
                    for (int i = 0; i < 100; i++)
                    {
                        xIdx = xnCnt * 100 + i;
                        if (xIdx < xLst.Count)
                        {
                            // Each row gets its own numbered item, workflow and quantity
                            // parameters and shares @pUser and @pTime, so a full batch uses 302
                            // parameters, well under SQL Server's limit of 2100.
                            sb.Append(",(@pItem" + i + ",@pWF" + i + ",@pQty" + i + ",@pUser,@pTime)");
                            xCmd.Parameters.AddWithValue("@pItem" + i, xLst[xIdx].xItemId9 ?? "");
                            xCmd.Parameters.AddWithValue("@pWF" + i, xLst[xIdx].xWFID9 ?? "");
                            xCmd.Parameters.AddWithValue("@pQty" + i, xLst[xIdx].xQty);
                            xAdded = true;
                        }
                    }
                    xnCnt++;
                    if (xAdded)
                    {
                        // Substring(1) removes the comma placed before the first value tuple.
                        string xCmdTxt = ("INSERT INTO dbo.PTM_PrjWFItemQty ( xItemId,xWFID9,xQty,xUserId,xTimeStamp) VALUES" + sb.ToString().Substring(1));
                        xCmd.Parameters.AddWithValue("@pUser", "" + GVar.ConnString.UserID);
                        xCmd.Parameters.AddWithValue("@pTime", xTimeStamp);
                        xCmd.CommandText = xCmdTxt;
                        xCmd.Connection = DBConn;
                        xCmd.ExecuteNonQuery();
                    }
                }
                while ((xIdx < xLst.Count));
                return true;
            }
            catch
            {
                return false;
            }
        }
        
        public static List<WFItemQty> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<WFItemQty> xLst = new List<WFItemQty>();
                while (oReader.Read())
                {
                    WFItemQty xValue = new WFItemQty();
                    // Values are trimmed so that the exact string comparisons in the query methods
                    // match.
                    xValue.xItemId9 = oReader["xItemId"].ToString().Trim();
                    xValue.xWFID9 = oReader["xWFID9"].ToString().Trim();
                    xValue.xQty = Convert.ToDouble(oReader["xQty"].ToString());
                    xLst.Add(xValue);
                }
                return xLst;
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
                return new List<WFItemQty>();
            }
        }
        
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                // Because the cache is cleared first, a failed query leaves it empty instead of
                // keeping the old rows.
                WFItemQtys.mLst.Clear();
                string strSQL = "SELECT * FROM dbo.PTM_PrjWFItemQty";
                SqlCommand cmd = new SqlCommand(strSQL, DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader mReader = cmd.ExecuteReader())
                {
                    WFItemQtys.mLst = WFItemQtys.ActualDBDownLoad(mReader);
                }
            }
            catch
            {
            }
        }
        
        public static List<WFItemQty> xGetList()
        {
            try
            {
                // Returns a new list that holds the same WFItemQty objects.
                return mLst.ToList();
            }
            catch
            {
                return new List<WFItemQty>();
            }
        }
        
        public static double xGetQty(string xWFId36, string xItemId)
        {
            try
            {
                // A 6-character id matches one workflow exactly, using the first matching row. A
                // 3-character id works as a prefix and sums all rows whose workflow id starts with
                // it, so "ABC" adds up "ABC001" and "ABC002". Other lengths give 0.
                if ((xWFId36.Length == 6))
                {
                    WFItemQty xValue = mLst.Find(p => ((p.xWFID9 == xWFId36) && (p.xItemId9 == xItemId)));
                    if ((xValue == null))
                    {
                        return 0;
                    }
                    return xValue.xQty;
                }
                else
                {
                    if ((xWFId36.Length == 3))
                    {
                        // A stored workflow id shorter than 3 characters makes Substring throw,
                        // and the catch then returns 0 for the whole call.
                        return mLst.FindAll(p => ((p.xWFID9.Substring(0, 3) == xWFId36) && (p.xItemId9 == xItemId))).Select<WFItemQty, double>(p => p.xQty).Sum();
                    }
                    return 0;
                }
            }
            catch
            {
                return 0;
            }
        }
        
        public static double xGetItemQty(string xItemId)
        {
            try
            {
                // Adds up the item's quantity over every workflow, and gives 0 when no row
                // matches.
                return mLst.FindAll(p => (p.xItemId9 == xItemId)).Select<WFItemQty, double>(p => p.xQty).Sum();
            }
            catch
            {
                return 0;
            }
        }
    }
}
