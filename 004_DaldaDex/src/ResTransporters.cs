/*
 * Keeps a static in-memory list of transporter-to-resource pairs and mirrors it to the
 * PTM_PrjResTransporter table. Most edits change the list first, then rewrite the table by
 * deleting rows (all, or one transporter's) and reinserting the matching list entries in batched
 * INSERTs. The tree-view methods turn checked resources into pairs and display a transporter's
 * resources, and the CSV methods export and import pairs by resource name. Many methods drop
 * exceptions in empty catch blocks, so their callers are not told of failures.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Linq;



namespace DaldaDex
{
    public class ResTransporters
    {
        /// <summary>
        /// Shared cache read and edited by most methods; UL_ALL and UL_By_ResTr copy it to the
        /// table, so it must already hold the wanted pairs before they run.
        /// </summary>
        private static List<CQBClasses.ResTransporter> mLst = new List<CQBClasses.ResTransporter>();

        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal by doubling each apostrophe, so
        /// it's becomes it''s; null becomes an empty string.
        /// </summary>
        private static string xSqlStr(string xVal)
        {
            return xVal == null ? "" : xVal.Replace("'", "''");
        }

        /// <summary>
        /// Inserts each pair as a row tagged with the current user and a timestamp, sending up to
        /// 100 rows per INSERT statement.
        /// </summary>
        public static void ActualDBUpLoad(SqlConnection DBConn, List<CQBClasses.ResTransporter> xLst)
        {
            try
            {
                int i = 0;
                int j = 0;

                // Taken once, so every batch of one upload carries the same stamp.
                string stamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                Boolean xOK;
                StringBuilder xE;
                // Example: 250 pairs give inserts of 100, 100 and 50 rows, after which i is 299
                // and the loop ends; exactly 100 pairs give one insert, then a pass that adds
                // nothing; an empty list does a single empty pass.
                do
                {
                    xOK = false;
                    xE = new StringBuilder();

                    // Batch j covers indexes j*100 to j*100+99, and i keeps the last index tried
                    // even past the end, which is what ends the loop.
                    for (int x = 0; x < 100; x++)
                    {
                        i = (j * 100) + x;
                        if (i < xLst.Count)
                        {
                            xE.Append(",('" + xSqlStr(xLst[i].xResTransID) + "','" + xSqlStr(xLst[i].xResID) + "','" + xSqlStr(CQBClasses.GVar.ConnString.UserID) + "','" + stamp + "')");
                            xOK = true;
                        }
                    }
                    j++;

                    if (xOK == true)
                    {

                        // Every value group starts with a comma, so Substring(1) drops the leading
                        // one.
                        string xSQLx = "INSERT INTO dbo.PTM_PrjResTransporter (xResTransID,xResID,xUserId,xTimeStamp) VALUES" + xE.ToString().Substring(1);
                        CQSQL.ExeNonQuery(DBConn, xSQLx, true);
                    }

                } while (i < xLst.Count);



            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads every row into a new list, with both IDs trimmed. If anything fails partway, the
        /// error is passed on to the caller.
        /// </summary>
        public static List<CQBClasses.ResTransporter> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<CQBClasses.ResTransporter> xLst = new List<CQBClasses.ResTransporter>();
                while (oReader.Read())
                {
                    CQBClasses.ResTransporter xCls = new CQBClasses.ResTransporter();
                    // A database null converts to an empty string here, so a missing ID becomes
                    // empty instead of failing.
                    xCls.xResTransID = oReader["xResTransID"].ToString().Trim();
                    xCls.xResID = oReader["xResID"].ToString().Trim();

                    xLst.Add(xCls);
                }
                return xLst;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Rewrites the whole table from the cache: deletes every row, then uploads all cached
        /// pairs.
        /// </summary>
        public static void UL_ALL(SqlConnection DBConn)
        {
            try
            {
                string xSQL = "DELETE FROM dbo.PTM_PrjResTransporter";
                CQSQL.ExeNonQuery(DBConn, xSQL, false);
                ActualDBUpLoad(DBConn, mLst);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rewrites one transporter's rows; the cache is filtered before the delete, so it must
        /// already hold the new pairs for that ID, as xSave arranges.
        /// </summary>
        public static void UL_By_ResTr(SqlConnection DBConn, string xResTrId)
        {
            try
            {
                List<CQBClasses.ResTransporter> LCLs = mLst.FindAll(p => p.xResTransID == xResTrId);
                string xSQL = "DELETE FROM dbo.PTM_PrjResTransporter WHERE xResTransID = '" + xSqlStr(xResTrId) + "'";
                CQSQL.ExeNonQuery(DBConn, xSQL, false);
                ActualDBUpLoad(DBConn, LCLs);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Empties both the cache and the table, with no confirmation.
        /// </summary>
        public static void DeleteAll(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                string xSQL = "DELETE FROM dbo.PTM_PrjResTransporter";
                CQSQL.ExeNonQuery(DBConn, xSQL, false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Asks for confirmation first; answering No leaves both the cache and the table unchanged,
        /// otherwise the pairs leave the cache and then the table.
        /// </summary>
        public static void DeleteByTraId(SqlConnection DBConn, string xResTrID)
        {
            try
            {
                if (MessageBox.Show("You are Deleting Selected Resource Trasfer. Are you sure ?", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                mLst.RemoveAll(p => p.xResTransID == xResTrID);
                string xSQL = "DELETE FROM dbo.PTM_PrjResTransporter WHERE xResTransID = '" + xSqlStr(xResTrID) + "'";
                CQSQL.ExeNonQuery(DBConn, xSQL, false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces the in-memory list with the table contents. On failure the previous list is kept.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            // Copy taken before clearing, so a failed query or read restores the previous pairs
            // instead of leaving the cache empty.
            List<CQBClasses.ResTransporter> xOld = mLst.ToList();
            try
            {
                mLst.Clear();
                string xSQL = "SELECT * FROM dbo.PTM_PrjResTransporter";
                SqlCommand oCommand = new SqlCommand(xSQL, DBConn);
                oCommand.CommandType = CommandType.Text;
                using (SqlDataReader oReader = oCommand.ExecuteReader())
                {
                    mLst = ActualDBDownLoad(oReader);
                }
            }
            catch (Exception ex)
            {
                mLst = xOld;
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Replaces the cache with the given pairs and rewrites the whole table; the pairs are
        /// copied into the cache, so later adds or removes on the caller's list don't affect it.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<CQBClasses.ResTransporter> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                UL_ALL(DBConn);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves the resources checked in TVRes as the pairs of the transporter selected in TVTr,
        /// which must be a level-1 node; any other selection does nothing.
        /// </summary>
        public static void xSave(SqlConnection DBConn, TreeView TVTr, TreeView TVRes)
        {
            try
            {
                if (TVTr.SelectedNode == null || TVTr.SelectedNode.Level != 1)
                {
                    return;
                }

                string xResTransID = TVTr.SelectedNode.Name;
                List<CQBClasses.ResTransporter> Llst = new List<CQBClasses.ResTransporter>();
                foreach (TreeNode xTVU in TVRes.Nodes)
                {
                    foreach (TreeNode xTVC in xTVU.Nodes) // xTvC Group xTvu Resource Type
                    {
                        foreach (TreeNode xTVR in xTVC.Nodes)
                        {
                            // A leaf counts as chosen if it, its group or its unit node is
                            // checked, so checking a parent selects all its leaves.
                            if (xTVR.Checked || xTVC.Checked || xTVU.Checked)
                            {
                                // A transporter is never paired with itself.
                                if (xTVR.Name != xResTransID)
                                {
                                    Llst.Add(new CQBClasses.ResTransporter(xResTransID, xTVR.Name));
                                }
                            }
                        }
                    }
                }

                // The cache changes before UL_By_ResTr, which takes the rows to insert from it.
                mLst.RemoveAll(p => p.xResTransID == xResTransID);
                mLst.AddRange(Llst);

                UL_By_ResTr(DBConn, xResTransID);

                PopTVs(TVRes, TVTr);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears every check and every resource list under transporters, then for a selected
        /// transporter or one of its children lists its resources in blue under it and checks and
        /// expands their nodes in TVRes; a selected top-level node is only expanded.
        /// </summary>
        public static void PopTVs(TreeView TVRes, TreeView TVTrRes)
        {
            try
            {
                if (TVTrRes.SelectedNode == null)
                {
                    return;
                }

                foreach (TreeNode xTVU in TVRes.Nodes)
                {
                    xTVU.Checked = false;
                    foreach (TreeNode xTVC in xTVU.Nodes) // xTvC Group xTvu Resource Type
                    {
                        xTVC.Checked = false;
                        foreach (TreeNode xTVR in xTVC.Nodes)
                        {
                            xTVR.Checked = false;
                        }
                    }
                }

                TVRes.CollapseAll();

                // Removes resource children added by earlier calls from every transporter node.
                foreach (TreeNode xTR in TVTrRes.Nodes)
                {
                    foreach (TreeNode XRes in xTR.Nodes)
                    {
                        XRes.Nodes.Clear();
                    }
                }

                if (TVTrRes.SelectedNode.Level == 0)
                {
                    TVTrRes.SelectedNode.Expand();
                    return;
                }


                string xID = "";
                if (TVTrRes.SelectedNode.Level == 1)
                {
                    xID = TVTrRes.SelectedNode.Name;
                }
                else if (TVTrRes.SelectedNode.Level == 2)
                {
                    xID = TVTrRes.SelectedNode.Parent.Name;
                }

                // Transporter nodes sit under a top-level node keyed by the ID's first six
                // characters and are keyed by the full ID.
                TreeNode xTvNdOnFoc = TVTrRes.Nodes[xID.Substring(0, 6)].Nodes[xID];

                List<CQBClasses.ResTransporter> xLst = mLst.FindAll(p => p.xResTransID == xID);

                for (int i = 0; i < xLst.Count; i++)
                {
                    string xResID = xLst[i].xResID;
                    Color xClr;
                    xClr = Color.Blue;

                    xTvNdOnFoc.Nodes.Add(xResID, Resources.xGetNameFromID(xLst[i].xResID)).ForeColor = xClr;
                    TreeNode xParNod;

                    // Resource IDs use the same keying: the first three characters pick the unit
                    // node, the first six the group node and the full ID the leaf; a missing node
                    // is skipped.
                    xParNod = TVRes.Nodes[xResID.Substring(0, 3)]; //For Unit
                    if (xParNod != null)
                    {
                        TreeNode xParNod1 = xParNod.Nodes[xResID.Substring(0, 6)]; //Group
                        if (xParNod1 != null)
                        {
                            TreeNode xParNod2 = xParNod1.Nodes[xResID];
                            if (xParNod2 != null)
                            {
                                xParNod2.Checked = true;
                            }

                            if (xParNod.IsExpanded == false)
                            {
                                xParNod.Expand();
                            }
                            if (xParNod1.IsExpanded == false)
                            {
                                xParNod1.Expand();
                            }
                        }
                    }
                }
                xTvNdOnFoc.Parent.Expand();
                xTvNdOnFoc.Expand();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Exports the cache as a CSV of transporter and resource names, not IDs, into the data
        /// folder under a name stamped to the second; on failure shows the error and returns false.
        /// </summary>
        public static bool xWriteToFile(bool xOpen)
        {
            try
            {
                CQBClasses.ResTransporter LCB = new CQBClasses.ResTransporter();

                string xFileName = CQBClasses.GVar.Path.DataFile + @"\103_ResTransporter_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                // Happens only when a file with the same stamp already exists, which is then
                // replaced.
                if (File.Exists(xFileName))
                {
                    File.Delete(xFileName);
                }

                string xStr;

                StringBuilder sb = new StringBuilder();
                xStr = "ResTransporter,Resource";
                sb.AppendLine(xStr);

                for (int i = 0; i < mLst.Count; i++)
                {
                    xStr = Resources.xGetNameFromID(mLst[i].xResTransID) + "," +
                       Resources.xGetNameFromID(mLst[i].xResID);
                    sb.AppendLine(xStr);
                }
                StreamWriter oStreamWriter = new StreamWriter(xFileName);
                oStreamWriter.Write(sb);
                oStreamWriter.Close();

                // Opens the file with the program the shell associates with it.
                if (xOpen)
                {
                    ProcessStartInfo sInfor = new ProcessStartInfo();
                    sInfor.FileName = xFileName;
                    sInfor.UseShellExecute = true;
                    Process myProcess = Process.Start(sInfor);
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Replaces the cache with pairs read from a CSV in the xWriteToFile layout, then rewrites
        /// the whole table; on failure shows the error and returns false.
        /// </summary>
        public static bool xReadFromFile(SqlConnection DBConn, string xFileName)
        {
            try
            {
                StreamReader CtrR;
                CtrR = new StreamReader(xFileName);
                string st = "";
                CtrR.ReadLine();
                // The cache is emptied before parsing, so an error partway leaves it holding only
                // the pairs read so far while the table is not rewritten.
                mLst.Clear();

                CtrR = new StreamReader(xFileName);
                CtrR.ReadLine();

                do
                {
                    st = CtrR.ReadLine();
                    if (st == null) { break; }
                    string[] stArr = st.Split(',');

                    // Lines with fewer than two fields are ignored, and fields after the second
                    // are not used.
                    if (stArr.Count() > 1)
                    {
                        stArr[0] = stArr[0].Replace("'", " ");
                        stArr[1] = stArr[1].Replace("'", " ");

                        CQBClasses.ResTransporter xCls = new CQBClasses.ResTransporter();

                        CQBClasses.Resource Lcr = new CQBClasses.Resource();
                        // A row is kept only when both names resolve to resources; otherwise it is
                        // dropped without a message.
                        if (Resources.xGetByName(stArr[0].Trim(), out Lcr))
                        {
                            xCls.xResTransID = Lcr.xID;
                            CQBClasses.Resource Lcr1 = new CQBClasses.Resource();
                            if (Resources.xGetByName(stArr[1].Trim(), out Lcr1))
                            {
                                xCls.xResID = Lcr1.xID;
                                mLst.Add(xCls);
                            }

                        }
                    }
                } while (st != null);

                CtrR.Close();

                // Runs even when no rows were kept, which leaves the table empty.
                UL_ALL(DBConn);
                return true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns a copy, so callers can change it without touching the cache.
        /// </summary>
        public static List<CQBClasses.ResTransporter> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<CQBClasses.ResTransporter>();
            }
        }

        /// <summary>
        /// Returns the transporter of the first pair for this resource, or a fixed fallback ID when
        /// there is none or the lookup fails.
        /// </summary>
        public static string xGetTranResIDByRes_ForDemoDataOnly(string xResId)
        {
            try
            {
                CQBClasses.ResTransporter y = mLst.Find(p => p.xResID == xResId);

                if (y == null)
                {
                    return "105101101";
                }
                return y.xResTransID;
            }
            catch
            {
                return "105101101";
            }
        }

        public static List<CQBClasses.Resource> xGetTranResByResId(string xResID)
        {
            try
            {
                // Collects every transporter paired with the resource, using the fixed fallback ID
                // when there are none, and resolves the IDs to resource records.
                List<string> xLstOfxNameTrID = mLst.FindAll(p => p.xResID == xResID).Select(p => p.xResTransID).ToList();
                if (xLstOfxNameTrID.Count == 0)
                {
                    xLstOfxNameTrID.Add("105101101");
                }
                return Resources.xGetLstByLstID(xLstOfxNameTrID);
            }
            catch
            {
                return new List<CQBClasses.Resource>();
            }
        }

        public static List<CQBClasses.ResTransporter> xGetResByTransporter(string xTransporterID)
        {
            try
            {
                return mLst.FindAll(p => p.xResTransID == xTransporterID);
            }
            catch
            {
                return new List<CQBClasses.ResTransporter>();
            }
        }
    }
}
