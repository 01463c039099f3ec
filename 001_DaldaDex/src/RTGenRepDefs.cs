/*
 * Keeps an in-memory list of report definitions in mLst and mirrors it to the PTM_RTGenRepDef
 * table, with helpers that drive a two-level TreeView editor. IDs form a hierarchy by prefix: a
 * 3-character group ID, 6-character report IDs that start with their group's ID, and 9-character
 * IDs under a report. The UI methods (xAdd3, xAdd6, xUpdate3, xUpdate6, Delete) change mLst, write
 * the affected rows through UpLoadSingle, Update or a DELETE, then rebuild the tree with xPopTV
 * and reselect nodes by their xID key. ID and sequence generation read only the cache, so DownLoad
 * or AddRange has to fill it first.
 */
using DrareRel;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DaldaDex
{
    public class RTGenRepDefs
    {
        // ==============================================
        private static List<RTGenRepDef> mLst = new List<RTGenRepDef>();

        // ==============================================
        internal static string xQ(string xS)
        {
            // Doubles each single quote so the value can sit inside a '...' SQL literal, e.g.
            // O'Neil becomes O''Neil; null stays null, which then concatenates into the SQL as an
            // empty string.
            return xS == null ? null : xS.Replace("'", "''");
        }

        // ==============================================
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<RTGenRepDef> xLst)
        {
            // Inserts xLst as multi-row INSERT statements of up to 100 rows each, all stamped with
            // the current user and one timestamp taken before the first batch. Returns false if
            // any step throws; batches already executed are not undone here.
            try
            {
                int i = 0, j = 0;
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    bool bContinue = false;
                    StringBuilder sb = new StringBuilder();
                    // Batch j covers indexes j*100 to j*100+99; e.g. 250 items give batches 0–99,
                    // 100–199 and 200–249, after which i is 299 and the loop ends.
                    for (int jj = 0; jj < 100; jj++)
                    {
                        i = j * 100 + jj;
                        if (i < xLst.Count)
                        {
                            // Values follow the column order of the INSERT below; xSeqNo is the
                            // only one written without quotes.
                            sb.Append(",('" + xQ(xLst[i].xID) + "','" + xQ(xLst[i].xName) +
                                                "','" + xQ(xLst[i].xProcSS) + "','" + xQ(xLst[i].xResSS) +
                                                "','" + xQ(xLst[i].xFrms1) + "','" + xQ(xLst[i].xFrms2) + "','" + xQ(xLst[i].xFrms3) +
                                                "'," + xLst[i].xSeqNo.ToString() +
                                                ",'" + xQ(GVar.ConnString.UserID) + "','" + xTimeStamp + "')");
                            bContinue = true;
                        }
                    }
                    j++;
                    // bContinue is false when a pass found no rows: with exactly 100 items the
                    // loop makes a second pass that finds none, and an empty list ends after one
                    // pass, so no INSERT with an empty VALUES list is sent and true is returned.
                    if (bContinue)
                    {
                        // Substring(1) drops the leading comma that every appended row tuple
                        // starts with.
                        string xS = "INSERT INTO dbo.PTM_RTGenRepDef (xID,xName,xProcSS,xResSS,xFrms1,xFrms2,xFrms3,xSeqNo,xUserId,xTimeStamp) VALUES" + sb.ToString().Substring(1);
                        CQSQL.ExeNonQuery(DBConn, xS, false);
                    }
                } while (i < xLst.Count);
                return true;
            }
            catch
            {
                return false;
            }
        }

        // ==============================================
        public static bool UpLoadSingle(SqlConnection DBConn, string xID)
        {
            // Replaces one row: deletes the table row with this xID, then inserts the cached entry
            // with the same xID, so the entry must already be in mLst; xAdd3 and xAdd6 add it
            // before calling here. A false from the delete stops before the insert.
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_RTGenRepDef WHERE xID = '" + xQ(xID) + "' ", false)) { return false; }
                RTGenRepDef xT = mLst.Find(p => p.xID == xID);
                return ActualDBUpLoad(DBConn, new List<RTGenRepDef>() { xT });
            }
            catch
            {
                return false;
            }
        }

        // ==============================================
        public static bool Update(SqlConnection DBConn, RTGenRepDef xT)
        {
            // Rewrites every column except xID for the row matching xT.xID and restamps user and
            // time. mLst is not touched here, so callers change the cached object themselves.
            // Returns false when the command reports failure or throws.
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "UPDATE dbo.PTM_RTGenRepDef SET xName ='" + xQ(xT.xName) + "'," +
                                                                                      "xProcSS = '" + xQ(xT.xProcSS) + "'," +
                                                                                      "xResSS ='" + xQ(xT.xResSS) + "'," +
                                                                                      "xFrms1 ='" + xQ(xT.xFrms1) + "'," +
                                                                                      "xFrms2 ='" + xQ(xT.xFrms2) + "'," +
                                                                                      "xFrms3 = '" + xQ(xT.xFrms3) + "'," +
                                                                                      "xSeqNo = " + xT.xSeqNo.ToString() + "," +
                                                                                      "xUserId = '" + xQ(GVar.ConnString.UserID) + "'," +
                                                                                      "xTimeStamp = '" + DateTime.Now.ToString("yyyyMMddHHmmss") + "'" +
                                      " WHERE xID = '" + xQ(xT.xID) + "' ", false)) { return false; }

                return true;
            }
            catch
            {
                return false;
            }
        }

        // ==============================================
        public static void Delete(SqlConnection DBConn, string xID, TreeView TV)
        {
            try
            {
               // A 3-character ID is a group: the prefix match removes the group row and every
               // report row beneath it, both in the table and in mLst. If the database delete
               // reports failure, the cache and tree are left unchanged.
               if (xID.Length==3)
                {
                    if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_RTGenRepDef WHERE LEFT( xID,3) = '" + xQ(xID) + "' ", false)) { return; }
                    mLst.RemoveAll(p => p.xID.Substring(0, 3) == xID);
                    
                }
               else
                {
                    // Any other length removes only the exact ID.
                    if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_RTGenRepDef WHERE xID = '" + xQ(xID) + "' ", false)) { return; }
                    mLst.RemoveAll(p => p.xID == xID);
                    
                }
                // Rebuilding the tree collapses it; for a deleted report, its group node, keyed by
                // the first three characters, is expanded again. Any error ends the call silently.
                xPopTV(TV);
                if (xID.Length==6)
                {
                    TV.Nodes[xID.Substring(0, 3)].Expand();
                }
            }
            catch
            {
            }
        }

        // ==============================================
        public static bool UpLoad(SqlConnection DBConn)
        {
            try
            {
                // Full replace: clears the whole table, then inserts every cached entry. Only the
                // insert's result is returned; the delete's result is not checked.
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_RTGenRepDef", false);
                return ActualDBUpLoad(DBConn, mLst);
            }
            catch
            {
                return false;
            }
        }

        // ==============================================
        public static bool UpLoadForSTTypeID3(SqlConnection DBConn, string xID3)
        {
            try
            {
                // Same replace pattern limited to one group: rows whose ID starts with xID3, both
                // in the table and in the cache.
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_RTGenRepDef WHERE LEFT(xID,3) = '" + xQ(xID3) + "' ", false);
                List<RTGenRepDef> xLst = mLst.FindAll(p => p.xID.Substring(0, 3) == xID3);
                return ActualDBUpLoad(DBConn, xLst);
            }
            catch
            {
                return false;
            }
        }
        // ==============================================

        // ==============================================
        public static List<RTGenRepDef> ActualDBDownLoad(SqlDataReader oReader)
        {
            // Builds one definition per reader row, trimming every text column and parsing xSeqNo
            // from its text form. A row that fails to convert, e.g. a null xSeqNo whose text is
            // empty, makes the whole call return an empty list rather than the rows read so far.
            try
            {
                List<RTGenRepDef> xLst = new List<RTGenRepDef>();
                while (oReader.Read())
                {
                    RTGenRepDef xT = new RTGenRepDef();
                    xT.xID = (oReader["xID"]).ToString().Trim();
                    xT.xName = (oReader["xName"]).ToString().Trim();
                    xT.xProcSS = (oReader["xProcSS"]).ToString().Trim();
                    xT.xResSS = (oReader["xResSS"]).ToString().Trim();
                    xT.xFrms1 = (oReader["xFrms1"]).ToString().Trim();
                    xT.xFrms2 = (oReader["xFrms2"]).ToString().Trim();
                    xT.xFrms3 = (oReader["xFrms3"]).ToString().Trim();
                    xT.xSeqNo = Convert.ToInt32((oReader["xSeqNo"]).ToString());
                    xLst.Add(xT);
                }
                return xLst;
            }
            catch
            {
                return new List<RTGenRepDef>();
            }
        }

        // ==============================================
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                // mLst is cleared before the query, so if the query throws, the cache stays empty.
                // The reader is disposed after ActualDBDownLoad returns.
                mLst.Clear();
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_RTGenRepDef", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader oReader = cmd.ExecuteReader()) { mLst = ActualDBDownLoad(oReader); };
            }
            catch
            {
            }
        }

        // ==============================================
        public static void AddRange(SqlConnection DBConn, List<RTGenRepDef> xLst)
        {
            try
            {
                // Replaces the cache's items with those of xLst. With a null connection only the
                // cache changes; otherwise the table is fully rewritten through UpLoad.
                mLst.Clear();
                mLst.AddRange(xLst);
                if (DBConn == null) return;
                UpLoad(DBConn);
            }
            catch
            {
            }
        }

        // ==============================================
        private static int GetNewSeqNo3()
        {
            try
            {
                // Next sequence number for a group is the highest xSeqNo among 3-character IDs
                // plus one, e.g. 1, 4 and 2 give 5. No groups give 1, and an exception gives 0.
                var SortxLst = (from a in mLst where a.xID.Length == 3 orderby a.xSeqNo descending select a).ToList();
                if (SortxLst.Count == 0) return 1;
                return SortxLst.First().xSeqNo + 1;
            }
            catch
            {
                return 0;
            }
        }

        // ==============================================
        private static int GetNewSeqNo6(string xID3)
        {
            try
            {
                // Same rule, restricted to reports whose ID starts with xID3.
                var SortxLst = (from a in mLst where a.xID.Length == 6 && a.xID.Substring(0, 3) == xID3 orderby a.xSeqNo descending select a).ToList();
                if (SortxLst.Count == 0) return 1;
                return SortxLst.First().xSeqNo + 1;
            }
            catch
            {
                return 0;
            }
        }

        // ==============================================
        private static int GetNewSeqNo9(string xID6)
        {
            try
            {
                // Same rule for 9-character IDs under the 6-character prefix xID6.
                var SortxLst = (from a in mLst where a.xID.Length == 9 && a.xID.Substring(0, 6) == xID6 orderby a.xSeqNo descending select a).ToList();
                if (SortxLst.Count == 0) return 1;
                return SortxLst.First().xSeqNo + 1;
            }
            catch
            {
                return 0;
            }
        }
        // ==============================================

        // ==============================================
        private static string GetNewID3()
        {
            try
            {
                // IDs are compared as numbers, not text, so the next group ID is the largest plus
                // one, e.g. 105 gives 106. An empty cache starts at 101, and an ID that does not
                // parse yields "-".
                var SortxLst = (from a in mLst where a.xID.Length == 3 orderby Convert.ToDouble(a.xID) descending select a).ToList();
                if (SortxLst.Count == 0) return "101";
                return (Convert.ToDouble(SortxLst.First().xID) + 1).ToString();
            }
            catch
            {
                return "-";
            }
        }

        // ==============================================
        private static string GetNewID6(string xID3)
        {
            try
            {
                var SortxLst = (from a in mLst where a.xID.Length == 6 && a.xID.Substring(0, 3) == xID3 orderby Convert.ToDouble(a.xID) descending select a).ToList();
                // A group with no reports starts at its own ID followed by 101, e.g. 102 gives
                // 102101. Later reports add one to the largest, so 102101 gives 102102.
                if (SortxLst.Count == 0) return xID3 + "101";
                return (Convert.ToDouble(SortxLst.First().xID) + 1).ToString();
            }
            catch
            {
                return "-";
            }
        }

        // ==============================================
        private static string GetNewID9(string xID6)
        {
            try
            {
                var SortxLst = (from a in mLst where a.xID.Length == 9 && a.xID.Substring(0, 6) == xID6 orderby Convert.ToDouble(a.xID) descending select a).ToList();
                // Same numbering one level down, starting at xID6 followed by 101.
                if (SortxLst.Count == 0) return xID6 + "101";
                return (Convert.ToDouble(SortxLst.First().xID) + 1).ToString();
            }
            catch
            {
                return "-";
            }
        }
        // ==============================================

        // ==============================================
        public static bool GetByID(string xID6, out RTGenRepDef xT)
        {
            // Matches any cached entry by exact xID, whatever its length. xT is the cached object
            // itself, so callers that edit it edit the cache; when nothing matches, Find leaves xT
            // null and false is returned.
            xT = new RTGenRepDef();
            try
            {
                xT = mLst.Find(p => p.xID == xID6);
                if (xT == null)
                {
                    return false;
                }
                return true;
            }
            catch
            {
            }
            return false;
        }
        // ==============================================

        // ==============================================
        public static void xPopTV(TreeView TV)
        {
            try
            {
                // Groups go at the top level with their reports beneath, each ordered by xSeqNo.
                // Node keys are the xID values, which lets other methods find nodes with
                // Nodes[xID]. 9-character entries are not shown.
                TV.Nodes.Clear();
                var xLst3 = (from a in mLst where a.xID.Length == 3 orderby a.xSeqNo select a).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    TreeNode TV3 = TV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);
                    var xLst6 = (from a in mLst where a.xID.Length == 6 && a.xID.Substring(0, 3) == xLst3[i].xID orderby a.xSeqNo select a).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        TreeNode TV6 = TV3.Nodes.Add(xLst6[j].xID, xLst6[j].xName);
                    }
                }
            }
            catch
            {
            }
        }

        // ==============================================
        public static void xAdd3(SqlConnection DBConn, TextBox txtRepName, TreeView TV)
        {
            try
            {
                // A blank name adds nothing.
                if (txtRepName.Text.Trim() == "") { return; }
                RTGenRepDef xT = new RTGenRepDef();
                xT.xID = GetNewID3();
                xT.xSeqNo = GetNewSeqNo3();
                // The duplicate test compares lowercased names against every cached entry, reports
                // included, not just groups.
                if (mLst.Exists(p => p.xName.ToLower() == txtRepName.Text.Trim().ToLower()))
                {
                    MessageBox.Show("Report Name is duplucate");
                    return;
                }
                xT.xName = txtRepName.Text.Trim();
                xT.xProcSS = "-";
                // The entry has to be in mLst before UpLoadSingle, which reads it back from the
                // cache by ID.
                mLst.Add(xT);
                UpLoadSingle(DBConn, xT.xID);
                xPopTV(TV);
                // The new group is reselected by its xID key in the rebuilt tree.
                TV.SelectedNode = TV.Nodes[xT.xID];
            }
            catch
            {
            }
        }

        // ==============================================
        public static void xAdd6(SqlConnection DBConn,
                                 TreeView TVDef, TextBox txtRepName, Label lblProcSS, Label lblResSS,
                                 string xLstFrm1, string xLstFrm2, string xLstFrm3)
        {
            try
            {
                if (TVDef.SelectedNode == null)
                {
                    MessageBox.Show("Select Group");
                    return;
                }
                RTGenRepDef xT = new RTGenRepDef();
                string xID3 = TVDef.SelectedNode.Name;
                // With a report selected, its parent group is used, so the new report lands beside
                // it.
                if (TVDef.SelectedNode.Level == 1)
                {
                    xID3 = TVDef.SelectedNode.Parent.Name;
                }
                string xPSSID;
                string xRSSID;
                xT.xID = GetNewID6(xID3);
                xT.xSeqNo = GetNewSeqNo6(xID3);
                xT.xName = txtRepName.Text.Trim();
                // Duplicate names are checked only among reports of the same group, ignoring case.
                if (mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).Exists(p => p.xName.ToLower() == txtRepName.Text.Trim().ToLower()))
                {
                    MessageBox.Show("Report Name is Duplucate");
                    return;
                }
                // The labels hold set names. If either name does not resolve to an ID, nothing is
                // added or saved.
                if (!SSs.GetIDFromName("Processor", lblProcSS.Text, out xPSSID)) { return; }
                xT.xProcSS = xPSSID;
                if (!SSs.GetIDFromName("Resource", lblResSS.Text, out xRSSID)) { return; }
                xT.xResSS = xRSSID;
                xT.xFrms1 = xLstFrm1;
                xT.xFrms2 = xLstFrm2;
                xT.xFrms3 = xLstFrm3;
                mLst.Add(xT);
                UpLoadSingle(DBConn, xT.xID);
                xPopTV(TVDef);
                // Reselects the new report through its group key and its own key, then expands the
                // group.
                TVDef.SelectedNode = TVDef.Nodes[xT.xID.Substring(0, 3)].Nodes[xT.xID];
                TVDef.SelectedNode.Parent.Expand();
            }
            catch
            {
            }
        }
        // ==============================================

        // ==============================================
        public static void xUpdate3(SqlConnection DBConn,
                                     TextBox txtRepName, TreeView TV)
        {
            try
            {
                // Only top-level group nodes are handled. With nothing selected, the property
                // access throws and the catch ends the call.
                if (TV.SelectedNode.Level != 0) { return; }
                RTGenRepDef xT = new RTGenRepDef();
                string xID = TV.SelectedNode.Name;
                GetByID(xID, out xT);
                xT.xID = xID;
                // The group also gets a new sequence number, computed over all groups including
                // itself, so it moves to the end of the tree. For example, with groups numbered 1
                // to 3, renaming group 1 gives it 4.
                xT.xSeqNo = GetNewSeqNo3();
                // Name clash test against the other groups only, ignoring case.
                if (mLst.FindAll(p => p.xID.Length == 3 && p.xID != xID).Exists(p => p.xName.ToLower() == txtRepName.Text.Trim().ToLower()))
                {
                    MessageBox.Show("Report Name is duplucate");
                    return;
                }
                xT.xName = txtRepName.Text.Trim();
                // xT is normally the cached object from GetByID, so Contains is true and nothing
                // is added.
                if (!mLst.Contains(xT)) mLst.Add(xT);
                Update(DBConn, xT);
                xPopTV(TV);
                TV.SelectedNode = TV.Nodes[xT.xID];
            }
            catch
            {
            }
        }

        // ==============================================
        public static void xUpdate6(SqlConnection DBConn,
                                    TreeView TVDef, TextBox txtRepName, Label lblProcSS, Label lblResSS,
                                    string xLstFrm1, string xLstFrm2, string xLstFrm3)
        {
            try
            {
                // Only report nodes at level 1 can be edited here.
                if (TVDef.SelectedNode == null || TVDef.SelectedNode.Level != 1)
                {
                    MessageBox.Show("Select Report Name");
                    return;
                }
                RTGenRepDef xT = new RTGenRepDef();
                GetByID(TVDef.SelectedNode.Name, out xT);
                string xPSSID;
                string xRSSID;
                xT.xName = txtRepName.Text.Trim();
                // Unlike xAdd6, this name test covers reports in every group, skipping only this
                // report's own ID.
                if (mLst.FindAll(p => p.xID.Length == 6 && p.xID != xT.xID).Exists(p => p.xName.ToLower() == txtRepName.Text.Trim().ToLower()))
                {
                    MessageBox.Show("Report Name is Duplucate");
                    return;
                }
                if (!SSs.GetIDFromName("Processor", lblProcSS.Text, out xPSSID)) { return; }
                xT.xProcSS = xPSSID;
                if (!SSs.GetIDFromName("Resource", lblResSS.Text, out xRSSID)) { return; }
                xT.xResSS = xRSSID;
                xT.xFrms1 = xLstFrm1;
                xT.xFrms2 = xLstFrm2;
                xT.xFrms3 = xLstFrm3;
                if (!mLst.Contains(xT)) mLst.Add(xT);
                Update(DBConn, xT);
                xPopTV(TVDef);
                // Reselects the edited report under its group after the rebuild and expands the
                // group.
                TVDef.SelectedNode = TVDef.Nodes[xT.xID.Substring(0, 3)].Nodes[xT.xID];
                TVDef.SelectedNode.Parent.Expand();
            }
            catch
            {
            }
        }
        // ==============================================
    }
}
