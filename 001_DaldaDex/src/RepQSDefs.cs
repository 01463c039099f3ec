/*
 * Keeps the report row definitions of dbo.PTM_PrjRepQSDef in the static cache mLst, and keeps that
 * cache and the table in step. Each definition holds a report name, row name, row number, unit and
 * row type. DownLoadAll fills the cache, and PopCmb, PopTV and PopSpSh draw controls from it. Add
 * and xMoveUpOrDown change the cache and then rewrite the whole table from it through UpLoad.
 * Delete removes matching rows from both the table and the cache. UpLoadDBActual writes rows as
 * SQL text in multi-row INSERTs of up to 100 rows each.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CQBClasses;
using System.Text;
using DaldaDex;
using System.Linq;
using DevExpress.Spreadsheet;
namespace DaldaDex
{
    internal class RepQSDefs
    {
        private static List<DrareRel.RepQSDef> mLst = new List<RepQSDef>();

        /// <summary>
        /// Doubles each single quote so a value can sit inside a '...' literal, for example it's
        /// becomes it''s. A null value returns null, which string concatenation turns into empty
        /// text, so it is stored as ''.
        /// </summary>
        private static string xSqlText(string xValue)
        {
            return xValue?.Replace("'", "''");
        }

        /// <summary>
        /// i2 counts batches and j is the absolute index i2*100+i. Each pass appends up to 100
        /// tuples, each starting with a comma that Substring(1) strips from the first. With 250
        /// rows the passes cover 0-99, 100-199 and 200-249, and the loop stops when j reaches 299.
        /// With 100 rows a second, empty pass runs and inserts nothing. An empty list inserts
        /// nothing and returns true.
        /// </summary>
        public static bool UpLoadDBActual(Microsoft.Data.SqlClient.SqlConnection DBConn, List<RepQSDef> xLst)
        {
            try
            {
                int j = 0; int i2 = 0; bool xOK = true;
                string xTS;

                // Taken once per call, so every row written by one upload shares the same local
                // yyyyMMddHHmmss stamp.
                xTS = System.DateTime.Now.ToString("yyyyMMddHHmmss");

                do
                {
                    bool xFlagData = false;
                    StringBuilder xSB = new StringBuilder();

                    for (int i = 0; i < 100; i++)
                    {
                        j = i2 * 100 + i;
                        if (j < xLst.Count)
                        {
                            // xRowNo is written unquoted as a number. The user id comes from
                            // GVar.ConnString.UserID and not from the definition.
                            xSB.Append(",('" + xSqlText(xLst[j].xRepName) + "','" + xSqlText(xLst[j].xRowName) + "',"
                                              + xLst[j].xRowNo.ToString() + ",'" + xSqlText(xLst[j].xUnitID) + "','" + xSqlText(xLst[j].xRowtype) + "','" + xSqlText(Convert.ToString(GVar.ConnString.UserID)) + "','" +
                                              xTS + "')");
                            xFlagData = true;
                        }
                    }
                    i2++;
                    if (xFlagData)
                    {
                        string Q1 = "INSERT INTO dbo.PTM_PrjRepQSDef (xRepName,xRowName,xRowNo,xUnitID,xRowtype,xUserId,xTimeStamp) VALUES" + xSB.ToString().Substring(1);
                        // A failed batch turns the result false, but the later batches still run.
                        // Under the one-argument UpLoad, that false result then leads to a
                        // rollback.
                        if (!CQSQL.ExeNonQuery(DBConn, Q1)) xOK = false;
                    }
                } while (j < xLst.Count);

                return xOK;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the whole table with the in-memory list. The delete and the inserts run in one
        /// transaction, so a failed insert keeps the stored rows.
        /// </summary>
        public static bool UpLoad(Microsoft.Data.SqlClient.SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                // The delete must come before the inserts so that the table ends up equal to mLst.
                // Because of &&, a failed delete skips the inserts.
                bool xOK = CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjRepQSDef") && UpLoadDBActual(DBConn, mLst);
                CQSQL.ExeNonQuery(DBConn, xOK ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
                return xOK;
            }
            catch
            { return false; }
        }

        /// <summary>
        /// Removes every row of that report that has this row name. Exceptions are swallowed, so
        /// the caller cannot see a failure.
        /// </summary>
        public static void Delete(Microsoft.Data.SqlClient.SqlConnection DBConn, string xRepName, string xRowName)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjRepQSDef WHERE xRepName = '" + xSqlText(xRepName) + "' AND xRowName ='" + xSqlText(xRowName) + "'");
            }
            catch { }
        }

        /// <summary>
        /// Replaces the cache with the given items. A null connection updates only memory and
        /// reports success.
        /// </summary>
        public static bool AddRange(Microsoft.Data.SqlClient.SqlConnection DBConn, List<RepQSDef> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                if (DBConn == null)
                { return true; }

                return UpLoad(DBConn);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Unlike the one-argument UpLoad, this overload writes the given list rather than the
        /// cache, leaves mLst unchanged and uses no enclosing transaction.
        /// </summary>
        public static bool UpLoad(Microsoft.Data.SqlClient.SqlConnection DBConn, List<RepQSDef> xLst)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjRepQSDef"))
                    return false;
                return UpLoadDBActual(DBConn, xLst);
            }
            catch
            { return false; }
        }


        /// <summary>
        /// On any error this returns an empty list rather than the rows read so far. xRowNo is
        /// parsed from the column's text.
        /// </summary>
        public static List<RepQSDef> ActualDBDownLoad(Microsoft.Data.SqlClient.SqlDataReader oReader)
        {
            try
            {
                List<RepQSDef> xLst = new List<RepQSDef>();
                while (oReader.Read())
                {
                    RepQSDef Rep = new RepQSDef();
                    Rep.xRepName = oReader["xRepName"].ToString().Trim();
                    Rep.xRowName = oReader["xRowName"].ToString().Trim();
                    Rep.xRowNo = Convert.ToInt32(oReader["xRowNo"].ToString());
                    Rep.xUnitID = oReader["xUnitID"].ToString().Trim();
                    Rep.xRowtype = oReader["xRowtype"].ToString().Trim();
                    xLst.Add(Rep);
                }
                return xLst;
            }
            catch
            {
                return new List<RepQSDef>();
            }
        }

        public static bool DownLoadAll(Microsoft.Data.SqlClient.SqlConnection DBConn)
        {
            try
            {
                // The cache is cleared first, so if ExecuteReader throws, the cache stays empty
                // after the message is shown.
                mLst.Clear();
                Microsoft.Data.SqlClient.SqlCommand oCmd14;
                Microsoft.Data.SqlClient.SqlDataReader oReader;

                string xQ1 = "SELECT * FROM dbo.PTM_PrjRepQSDef";

                oCmd14 = new Microsoft.Data.SqlClient.SqlCommand(xQ1, DBConn);
                oCmd14.CommandType = CommandType.Text;
                using (oReader = oCmd14.ExecuteReader())
                {

                    mLst.AddRange(ActualDBDownLoad(oReader));
                }
                return true;


            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message); return false;
            }
        }

        public static void PopCmb(ComboBox cmb)
        {
            try
            {
                cmb.Items.Clear();
                var xLst = mLst.Select(p => p.xRepName).Distinct().OrderBy(p => p).ToList();
                for (int i = 0; i < xLst.Count; i++)
                {
                    cmb.Items.Add(xLst[i]);
                }
            }
            catch { }
        }


        public static void PopTV(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                var xLstRep = mLst.Select(p => p.xRepName).Distinct().OrderBy(p => p).ToList();
                for (int i = 0; i < xLstRep.Count; i++)
                {
                    // The report name serves as both key and text. Child nodes are keyed by row
                    // name, and Add, Delete and xMoveUpOrDown rely on these keys to reselect nodes
                    // through TV.Nodes[...].
                    TreeNode xTN = TV.Nodes.Add(xLstRep[i], xLstRep[i]);
                    var xLstData = mLst.FindAll(p => p.xRepName == xLstRep[i]).OrderBy(p => p.xRowNo).ToList();
                    for (int j = 0; j < xLstData.Count; j++)
                    {
                        xTN.Nodes.Add(xLstData[j].xRowName, xLstData[j].xRowName);
                    }

                }

            }
            catch { }
        }

        public static void PopSpSh(TreeView TV, DevExpress.Spreadsheet.IWorkbook WB)
        {
            try
            {
                var xSh = WB.Worksheets.ActiveWorksheet;
                // The sheet is cleared before the selection check, so with nothing selected the
                // sheet is left empty.
                xSh.GetUsedRange().Clear();
                if (TV.SelectedNode == null)
                    return;
                string xRepName = TV.SelectedNode.Name;
                // A level-1 node is a row under a report, so the report name comes from its
                // parent. Data starts at sheet row 1, below the header.
                if (TV.SelectedNode.Level == 1)
                    xRepName = TV.SelectedNode.Parent.Name;
                DevExpress.Spreadsheet.Row Header = xSh.Rows[0];
                Header[0].Value = "RowNo";
                Header[1].Value = "Rowtype";
                Header[2].Value = "RowName";
                xSh.DefaultColumnWidth = 500f;

                var xLst = mLst.FindAll(p=>p.xRepName == xRepName).OrderBy(p => p.xRowNo).ToList();
                for (int i = 0; i < xLst.Count; i++)
                {
                    DevExpress.Spreadsheet.Row Det = xSh.Rows[i+1];
                    Det[0].Value = xLst[i].xRowNo;
                    Det[1].Value = xLst[i].xRowtype;
                    Det[2].Value = xLst[i].xRowName;
                }

            }
            catch { }
        }

        /// <summary>
        /// Returns the report's largest xRowNo plus one, so rows numbered 1, 2 and 5 give 6. A
        /// report with no rows gives 1.
        /// </summary>
        static int GetNewRowNo(string xRepName)
        {
            try
            {
                var xLst = mLst.FindAll(p=>p.xRepName == xRepName).OrderByDescending(p=>p.xRowNo).ToList();
                if (xLst.Count == 0)
                    return 1;
                return xLst.First().xRowNo + 1;

            }
            catch { return 0; }
        }
        public static List<RepQSDef> GetList(string xRepName)
        {
            try
            {
                return mLst.FindAll(p=>p.xRepName == xRepName).OrderBy(p=>p.xRowNo).ToList();
            }
            catch
            {
                return new List<RepQSDef>();
            }
        }

        public static void Add(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeView TV, string xRowType, string xRowName, string xRepName)
        {
            try
            {
                // Row names must be unique within a report, which keeps the tree's child keys
                // unambiguous.
                if(mLst.Exists(P => P.xRowName == xRowName && P.xRepName == xRepName))
                {
                    MessageBox.Show("Name Exists");
                    return;
                }
                RepQSDef Rep = new RepQSDef();
                Rep.xRowNo = GetNewRowNo(xRepName);
                Rep.xRowtype = xRowType;
                Rep.xRowName = xRowName;
                Rep.xRepName = xRepName;
                mLst.Add(Rep);
                // The save rewrites the whole table from the cache. If it fails, the new row is
                // taken back out of the cache so the cache again matches the rolled-back table.
                if (!UpLoad(DBConn))
                {
                    mLst.Remove(Rep);
                    MessageBox.Show("Save failed");
                    return;
                }
                PopTV(TV);
                TV.SelectedNode = TV.Nodes[xRepName].Nodes[xRowName];

            }
            catch
            { }
        }

        public static void Delete(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeView TV, string xRowName, string xRepName)
        {
            try
            {
                // The cache removal runs whatever the database delete did, because that overload
                // swallows its own errors.
                Delete(DBConn, xRepName, xRowName);
                mLst.RemoveAll(p => p.xRepName == xRepName && p.xRowName == xRowName);
                PopTV(TV);
                TV.SelectedNode = TV.Nodes[xRepName];

            }
            catch
            { }
        }


        public static void xMoveUpOrDown(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeView TV, bool MoveUp)
        {
            try
            {
                // Level 0 is a report node, so only row nodes can move.
                if (TV.SelectedNode == null || TV.SelectedNode.Level == 0)
                    return;
                string xRepName = TV.SelectedNode.Parent.Text;
                string xRowName = TV.SelectedNode.Text;
                List<RepQSDef> xLst = new List<RepQSDef>();
                if (xRepName == "")
                    return;

                xLst = mLst.FindAll(p => p.xRepName == xRepName).ToList();
                if (xLst.Count < 2)
                    return;
                xLst = xLst.OrderBy(p => Convert.ToInt32(p.xRowNo)).ToList();

                // Swapping equal row numbers would change nothing, so duplicates cause every row
                // to be renumbered 0..n-1 in sorted order. For example 1, 1, 2 becomes 0, 1, 2.
                if (xLst.Count() != xLst.Select(p => p.xRowNo).Distinct().Count())
                {
                    for (int j = 0; j < xLst.Count; j++)
                    {
                        xLst[j].xRowNo = j;
                    }
                }

                // Reversing the list for a move down lets the same swap-with-previous loop serve
                // both directions. A row that is already first in that order stays where it is.
                if (MoveUp == false)
                    xLst.Reverse();

                if (xLst[0].xRowName == xRowName)
                    return;
                // Swaps row numbers with the neighbour, so moving C up among A=1, B=2, C=3 gives
                // C=2 and B=3. The list holds the cached objects themselves, because the indexer
                // assignment would not compile on a struct, so the change reaches mLst before the
                // upload.
                for (int i = 1; i < xLst.Count; i++)
                {
                    if (xLst[i].xRowName == xRowName)
                    {
                        int temp = xLst[i].xRowNo;
                        xLst[i].xRowNo = xLst[i - 1].xRowNo;
                        xLst[i - 1].xRowNo = temp;
                    }
                }
                UpLoad(DBConn);
                PopTV(TV);
                TV.SelectedNode = TV.Nodes[xRepName].Nodes[xRowName];


            }
            catch
            { }
        }
    }
}
