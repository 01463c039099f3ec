/*
 * Keeps an in-memory list of major-to-minor item mappings, each tied to a WFSS name, and keeps it
 * in step with the table dbo.PTM_PrjSGItemMinor. DownLoad(SqlConnection) fills the list from the
 * table. Most edits change the list and then call UpLoad, which deletes every table row and
 * reinserts the whole list in batches. Deleting one mapping or one major's group removes the
 * matching rows directly and mirrors that in the list. Tree-view helpers read the list to draw a
 * three-level item tree colored by role and a two-level major-to-minor tree, and xMapMinor turns
 * checked nodes into new mappings. The list starts empty, so tree and mapping methods see only
 * what DownLoad, AddRange or ReadFile have put into it.
 */
using Microsoft.Data.SqlClient;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using CQBClasses;
using DaldaDex;



namespace DaldaDex
{
    public class SGItemMajors
    {
        /// <summary>
        /// Shared cache read and changed by every method here. UpLoad writes its full contents
        /// back, so whatever it holds at that moment replaces the table.
        /// </summary>
        private static List<SGItemMajor> mLst = new List<SGItemMajor>();


        /// <summary>
        /// Inserts the given rows in batches of up to 100 rows per INSERT, with 8 parameters per
        /// row. That is 800 per statement, under SQL Server's 2100-parameter limit.
        /// ExeNonQueryParam swallows its own SQL errors, so the outcome of each batch does not
        /// change what this method returns; false comes only from an exception raised here.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<SGItemMajor> xLst)
        {
            try
            {
                int xcntr = 0;
                int xiter = 0;
                // Taken once so that every row written in this call shares the same xTimeStamp.
                string tstp = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    bool xchk = false;
                    StringBuilder xsb = new StringBuilder();
                    List<SqlParameter> xParams = new List<SqlParameter>();
                    // xcntr is left at xiter*100+99 after each pass, and that value drives the
                    // loop condition. Trace with 250 rows: pass 0 covers 0–99, pass 1 covers
                    // 100–199, and pass 2 adds rows 200–249 and ends with xcntr at 299, so the
                    // loop stops. With 0 rows, one empty pass runs and nothing is sent.
                    for (int i = 0; i < 100; i++)
                    {
                        xcntr = xiter * 100 + i;
                        if (xcntr < xLst.Count)
                        {
                            SGItemMajor temp = xLst[xcntr];
                            // Parameter names are unique only within one batch; for example, row 3
                            // of a batch uses @p3_0 to @p3_7. Each pass builds a fresh parameter
                            // list.
                            string xp = "@p" + i.ToString() + "_";
                            xsb.Append(",(" + xp + "0," + xp + "1," + xp + "2," + xp + "3," + xp + "4," + xp + "5," + xp + "6," + xp + "7)");
                            xParams.Add(new SqlParameter(xp + "0", temp.xID ?? ""));
                            xParams.Add(new SqlParameter(xp + "1", temp.xItemIDMajor ?? ""));
                            xParams.Add(new SqlParameter(xp + "2", temp.xItemIDMinor ?? ""));
                            xParams.Add(new SqlParameter(xp + "3", temp.xRemark ?? ""));
                            xParams.Add(new SqlParameter(xp + "4", temp.xSeqNo.ToString()));
                            xParams.Add(new SqlParameter(xp + "5", temp.xWFSSName ?? ""));
                            // Every row is stamped with the current connection's user ID, not with
                            // a value held on the row.
                            xParams.Add(new SqlParameter(xp + "6", Convert.ToString(CQBClasses.GVar.ConnString.UserID) ?? ""));
                            xParams.Add(new SqlParameter(xp + "7", tstp));
                            xchk = true;
                        }
                    }
                    xiter += 1;
                    // Skips the INSERT when a pass found no rows. This happens when the count is
                    // an exact multiple of 100 and the last pass runs past the end.
                    if (xchk == true)
                    {
                        // Substring(1) drops the leading comma that starts every VALUES group.
                        string sqlSGItemMinor = "INSERT INTO dbo.PTM_PrjSGItemMinor (xID,xItemIDMajor,xItemIDMinor,xRemark,xSeqNo,xWFSSName,xUserId,xTimeStamp) VALUES" + xsb.ToString().Substring(1);
                        ExeNonQueryParam(DBConn, sqlSGItemMinor, xParams.ToArray());
                    }
                }
                while (xcntr < xLst.Count);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Runs a parameterized non-query on the open connection. Any exception, including SQL
        /// errors, becomes a false return with no detail.
        /// </summary>
        private static bool ExeNonQueryParam(SqlConnection DBConn, string xSql, params SqlParameter[] xParams)
        {
            try
            {
                using (SqlCommand oCommand = new SqlCommand(xSql, DBConn))
                {
                    oCommand.CommandType = System.Data.CommandType.Text;
                    oCommand.Parameters.AddRange(xParams);
                    oCommand.ExecuteNonQuery();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the whole table with the cache: all rows are deleted first, then all of mLst is
        /// inserted. If the delete reports failure, nothing is inserted. If a later batch fails,
        /// the table holds only the batches that went through.
        /// </summary>
        public static bool UpLoad(SqlConnection DBConn)
        {
            try
            {
                if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjSGItemMinor") == false)
                {
                    return false;
                }
                return ActualDBUpLoad(DBConn, mLst);
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Reads every remaining row from a reader the caller owns and leaves the reader open.
        /// Returns a new list without touching mLst. Any failure, such as an xSeqNo that is not a
        /// number, discards the rows already read and returns an empty list.
        /// </summary>
        public static List<SGItemMajor> DownLoad(SqlDataReader oReader)
        {
            try
            {
                List<SGItemMajor> xLst = new List<SGItemMajor>();
                while (oReader.Read())
                {
                    SGItemMajor xItem = new SGItemMajor();
                    xItem.xID = oReader["xID"].ToString().Trim();
                    xItem.xItemIDMajor = oReader["xItemIDMajor"].ToString().Trim();
                    xItem.xItemIDMinor = oReader["xItemIDMinor"].ToString().Trim();
                    xItem.xRemark = oReader["xRemark"].ToString().Trim();
                    xItem.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString().Trim());
                    xItem.xWFSSName = oReader["xWFSSName"].ToString().Trim();
                    xLst.Add(xItem);
                }
                return xLst;
            }
            catch
            {
                return (new List<SGItemMajor>());
            }
        }

        /// <summary>
        /// Reloads mLst from the table. The cache is cleared before the query runs, so on a failure
        /// it holds only the rows read so far, and the error is swallowed.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                SqlCommand oCommand = new SqlCommand("SELECT * FROM dbo.PTM_PrjSGItemMinor", DBConn);
                oCommand.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader oReader = oCommand.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        SGItemMajor xItem = new SGItemMajor();
                        xItem.xID = oReader["xID"].ToString().Trim();
                        xItem.xItemIDMajor = oReader["xItemIDMajor"].ToString().Trim();
                        xItem.xItemIDMinor = oReader["xItemIDMinor"].ToString().Trim();
                        xItem.xRemark = oReader["xRemark"].ToString().Trim();
                        // A null xSeqNo leaves the item's sequence number as constructed instead
                        // of failing the whole load.
                        if (oReader["xSeqNo"] != DBNull.Value)
                        {
                            xItem.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString().Trim());
                        }
                        xItem.xWFSSName = oReader["xWFSSName"].ToString().Trim();
                        mLst.Add(xItem);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Replaces the cache with the given items and rewrites the whole table. The result of
        /// UpLoad is not passed back to the caller.
        /// </summary>
        public static void AddRange(SqlConnection DBConn,List<SGItemMajor> xLst)
        {
            mLst.Clear();
            mLst.AddRange(xLst);
            UpLoad(DBConn);
        }

        /// <summary>
        /// Maps every checked minor item to the major selected in TVMajorItem, under the WFSS
        /// selected in TVMappingWFSS. It then recolors both trees, saves the whole cache and
        /// redraws TVMapped. Nothing happens unless a WFSS node is selected and the major selection
        /// is at least at the third tree level.
        /// </summary>
        public static void xMapMinor(SqlConnection DBConn, System.Windows.Forms.TreeView TVMajorItem
                                                         , System.Windows.Forms.TreeView TVMinorItem
                                                         , System.Windows.Forms.TreeView TVMapped
                                                         , System.Windows.Forms.TreeView TVMappingWFSS, string xFlagLinOrNonLin)
        {

            try
            {
                if (TVMappingWFSS.SelectedNode == null)
                {
                    return;
                }
                if (TVMajorItem.SelectedNode == null || TVMajorItem.SelectedNode.Level < 2)
                {
                    return;
                }
                string xMajorItemID = TVMajorItem.SelectedNode.Name;
                // The chosen major is first removed from any role as a minor, across all WFSS
                // names, so an item is not kept as both a major and a minor.
                if (mLst.Exists(p => p.xItemIDMinor == xMajorItemID))
                {
                    mLst.RemoveAll(p => p.xItemIDMinor == xMajorItemID);
                }
                bool xOnlyMajor = false;
                string xID;
                string xWFSSName = TVMappingWFSS.SelectedNode.Name;
                foreach (System.Windows.Forms.TreeNode xNode in TVMinorItem.Nodes)
                {
                    foreach (System.Windows.Forms.TreeNode xNode1 in xNode.Nodes)
                    {
                        foreach (System.Windows.Forms.TreeNode xNode2 in xNode1.Nodes)
                        {
                            // A leaf counts as chosen when it, its parent or its grandparent is
                            // checked, so checking a group maps all of its leaves.
                            if (xNode2.Checked || xNode1.Checked || xNode.Checked)
                            {
                                string xItemIDMinor = xNode2.Name;
                                // Both numbers come from the current cache, and each Add below
                                // raises the maximum, so consecutive leaves get consecutive IDs
                                // and sequence numbers. The values drawn for a leaf equal to the
                                // major are discarded.
                                string xNewID = xGetNewID();
                                int aNewSeqNo = xGetNewSeqNo();
                                if (xMajorItemID != xItemIDMinor)
                                {
                                    // A minor keeps at most one major per WFSS: its old mapping is
                                    // dropped before the new one is added. The major's 999999999
                                    // row is removed once the major has a real minor.
                                    mLst.RemoveAll(p => p.xItemIDMinor == xItemIDMinor && p.xWFSSName == xWFSSName);
                                    mLst.Add(new SGItemMajor(xNewID, xMajorItemID, xItemIDMinor, "-", aNewSeqNo, xWFSSName));
                                    xOnlyMajor = true;
                                    mLst.RemoveAll(p => p.xItemIDMajor == xMajorItemID && p.xItemIDMinor == "999999999" && p.xWFSSName == xWFSSName);
                                }
                                xNode2.ForeColor = System.Drawing.Color.Red;
                                xID = xItemIDMinor;
                                // Finds the leaf by prefix keys; for example, ID 123456789
                                // resolves to Nodes["123"].Nodes["123456"].Nodes["123456789"]. If
                                // any level is missing, the exception ends the method in the
                                // catch. That skips the upload and redraw below and leaves the
                                // cache changed but not saved.
                                TVMajorItem.Nodes[xID.Substring(0, 3)].Nodes[xID.Substring(0, 6)].Nodes[xID].ForeColor = System.Drawing.Color.Red;
                            }
                        }
                    }
                }
                // If no leaf was mapped, the major is stored with minor 999999999. It then still
                // has a row and shows in TVMapped without children.
                if (!xOnlyMajor)
                {
                    string xNewID = xGetNewID();
                    int aNewSeqNo = xGetNewSeqNo();
                    mLst.Add(new SGItemMajor(xNewID, xMajorItemID, "999999999", "-", aNewSeqNo, xWFSSName));
                }

                xID = TVMajorItem.SelectedNode.Name;
                // The major is found in TVMinorItem with the same prefix keys and is colored blue
                // in both trees.
                TVMinorItem.Nodes[xID.Substring(0, 3)].Nodes[xID.Substring(0, 6)].Nodes[xID].ForeColor = System.Drawing.Color.Blue;
                TVMajorItem.SelectedNode.ForeColor = System.Drawing.Color.Blue;
                // All cache rows are written, not only the new ones. TVMapped is rebuilt from the
                // cache before the major's node is expanded.
                UpLoad(DBConn);
                PopTVMapped(TVMapped, TVMappingWFSS, xFlagLinOrNonLin);
                TVMapped.Nodes[xMajorItemID].Expand();

                // Clears every checkbox so the next mapping starts from an empty selection.
                foreach (System.Windows.Forms.TreeNode xNode in TVMinorItem.Nodes)
                {
                    if (xNode.Checked) xNode.Checked = false;
                    foreach (System.Windows.Forms.TreeNode xNode1 in xNode.Nodes)
                    {
                        if (xNode1.Checked) xNode1.Checked = false;
                        foreach (System.Windows.Forms.TreeNode xNode2 in xNode1.Nodes)
                        {
                            if (xNode2.Checked) xNode2.Checked = false;
                        }
                    }
                }
            }
            catch {}

        }



        /// <summary>
        /// Deletes one mapping after a Yes/No confirmation: the selected child in TV, under its
        /// parent major, for the WFSS selected in TVMappingWFSS. The row is removed directly from
        /// the table and the cache instead of rewriting everything.
        /// </summary>
        public static void xDeleteSelected(SqlConnection DBConn, System.Windows.Forms.TreeView TV, System.Windows.Forms.TreeView TVMappingWFSS, string xFlagLinOrNonLin)
        {

            try
            {
                if (TVMappingWFSS.SelectedNode == null)
                {
                    return;
                }
                if (TV.SelectedNode == null || TV.SelectedNode.Level == 0)
                {
                    MessageBox.Show("Select Child");
                    return;
                }
                // Turns the flag's display name into the ID prefix digit; any other value passes
                // through unchanged.
                if (xFlagLinOrNonLin == "Linear")
                {
                    xFlagLinOrNonLin = "1";
                }
                else if (xFlagLinOrNonLin == "NonLinear")
                {
                    xFlagLinOrNonLin = "2";
                }
                else if (xFlagLinOrNonLin == "IDC")
                {
                    xFlagLinOrNonLin = "9";
                }

                string xMajorItemID = TV.SelectedNode.Parent.Name;
                string xMinorItemID = TV.SelectedNode.Name;
                if (MessageBox.Show("Selected Resource : " + Resources.xGetNameFromID(xMinorItemID) + " Will Be Deleted , Are You Sure ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                // The index is kept so that after the rebuild the same position is reselected, or
                // the previous one when the last child was removed. Example: deleting index 2 of
                // three children leaves two, so 2 <= 2 and index 1 is selected.
                int xSelIndex = TV.SelectedNode.Index;
                ExeNonQueryParam(DBConn, "DELETE FROM dbo.PTM_PrjSGItemMinor WHERE xItemIDMajor = @xItemIDMajor AND xItemIDMinor = @xItemIDMinor AND xWFSSName = @xWFSSName  "
                    , new SqlParameter("@xItemIDMajor", xMajorItemID ?? "")
                    , new SqlParameter("@xItemIDMinor", xMinorItemID ?? "")
                    , new SqlParameter("@xWFSSName", TVMappingWFSS.SelectedNode.Name ?? ""));
                mLst.RemoveAll(p => p.xItemIDMajor == xMajorItemID && p.xItemIDMinor == xMinorItemID && p.xWFSSName ==  TVMappingWFSS.SelectedNode.Name);
                PopTVMapped(TV, TVMappingWFSS, xFlagLinOrNonLin);
                // A major with no rows left is not rebuilt into the tree, so there is nothing to
                // reselect.
                if (TV.Nodes[xMajorItemID] == null)
                {
                    return;
                }
                TV.Nodes[xMajorItemID].Expand();
                if (TV.Nodes[xMajorItemID].Nodes.Count <= xSelIndex)
                {
                    xSelIndex -= 1;
                }
                TV.SelectedNode = TV.Nodes[xMajorItemID].Nodes[xSelIndex];
            }
            catch { }

        }

        /// <summary>
        /// Deletes every mapping of one major, for all WFSS names, after confirmation. Returns true
        /// once the delete has been sent. A top-level selection is the major itself; a child
        /// selection uses its parent. The tree is not redrawn here.
        /// </summary>
        public static bool xDeleteGroup(SqlConnection DBConn, System.Windows.Forms.TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return false;
                }
                string xItemID = TV.SelectedNode.Name;
                if (TV.SelectedNode.Level == 1)
                {
                    xItemID = TV.SelectedNode.Parent.Name;
                }

                if (MessageBox.Show("All Mapping Of Selected Major Resource : " + Resources.xGetNameFromID(xItemID) + " Will Be Deleted , Are You Sure ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return false;
                }
                ExeNonQueryParam(DBConn, "DELETE FROM dbo.PTM_PrjSGItemMinor WHERE xItemIDMajor = @xItemIDMajor  ", new SqlParameter("@xItemIDMajor", xItemID ?? ""));
                mLst.RemoveAll(p => p.xItemIDMajor == xItemID);
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Deletes all mappings from the table and the cache without confirmation. It then rebuilds
        /// both item trees, so every leaf loses its blue or red color.
        /// </summary>
        public static void xDeleteAll(SqlConnection DBConn, System.Windows.Forms.TreeView TVMajorItem, System.Windows.Forms.TreeView TVMinorItem, System.Windows.Forms.TreeView TVWFSSName, string xFlagLinOrNonLin)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjSGItemMinor   ");
                mLst.Clear();
                if (xFlagLinOrNonLin == "Linear")
                {
                    xFlagLinOrNonLin = "1";
                }
                else if (xFlagLinOrNonLin == "NonLinear")
                {
                    xFlagLinOrNonLin = "2";
                }
                else if (xFlagLinOrNonLin == "IDC")
                {
                    xFlagLinOrNonLin = "9";
                }
                PopTVForMajorMinor(TVMajorItem, TVWFSSName, xFlagLinOrNonLin);
                PopTVForMajorMinor(TVMinorItem, TVWFSSName, xFlagLinOrNonLin);
            }
            catch { }

        }

        /// <summary>
        /// Reloads resources and mappings, then drops every mapping whose nine-character major or
        /// minor ID is not among the IDs from Resources.xGetList9or12, and rewrites the table. IDs
        /// of other lengths are kept. The 999999999 minor value is also nine characters, so those
        /// rows stay only if that ID is in the list.
        /// </summary>
        public static void xDelGarbage(SqlConnection dbConn)
        {
            try
            {
                Resources.DownLoad(dbConn);
                DownLoad(dbConn);
                List<string> xLstItem9 = Resources.xGetList9or12().Select(p => p.xID).ToList();
                mLst.RemoveAll(p => p.xItemIDMajor.Length == 9 && !xLstItem9.Contains(p.xItemIDMajor));
                mLst.RemoveAll(p => p.xItemIDMinor.Length == 9 && !xLstItem9.Contains(p.xItemIDMinor));
                UpLoad(dbConn);
            }
            catch { }

        }

        /// <summary>
        /// Returns one more than the highest sequence number in the cache; for example, 3, 7 and 5
        /// give 8. An empty cache gives 1.
        /// </summary>
        private static int xGetNewSeqNo()
        {
            if (mLst.Count == 0)
            {
                return 1;
            }
            List<SGItemMajor> xLst = mLst.OrderByDescending(p => p.xSeqNo).ToList();
            if (xLst.Count == 0)
            {
                return 1;
            }
            return xLst[0].xSeqNo + 1;
        }

        /// <summary>
        /// Returns one more than the largest three-character ID in the cache, or 101 when there is
        /// none; for example, 101, 109 and 110 give 111. IDs of other lengths are ignored. Once
        /// 1000 is returned, later calls do not see it and return 1000 again. A three-character ID
        /// that is not numeric makes Convert.ToInt32 throw.
        /// </summary>
        public static string xGetNewID()
        {
            List<SGItemMajor> xLst = mLst.FindAll(p => p.xID.Length == 3).OrderByDescending(p => p.xID).ToList();
            if (xLst.Count == 0)
            {
                return "101";
            }
            xLst = xLst.OrderByDescending(p => Convert.ToInt32(p.xID)).ToList();
            return Convert.ToString(Convert.ToInt32(xLst[0].xID) + 1);
        }

        /// <summary>
        /// Returns a new list holding the cached items, so adding or removing entries does not
        /// change the cache. The items themselves are shared.
        /// </summary>
        public static List<SGItemMajor> xGetList()
        {
            return mLst.ToList();
        }

        /// <summary>
        /// Imports mappings from a CSV laid out as WritetoFile writes it: a header, then WFSSName,
        /// major name, minor name and an optional remark. The first invalid major, WFSS or
        /// major–minor pair shows a message and abandons the whole import, leaving the cache
        /// unchanged. Only a fully read file replaces the cache and the table.
        /// </summary>
        public static void ReadFile(SqlConnection dbConn, string xFileName)
        {
            try
            {
                List<SGItemMajor> xLst = new List<SGItemMajor>();
                System.IO.StreamReader xSR = new System.IO.StreamReader(new System.IO.FileStream(xFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read));
                int xSeqNo = 1;
                string xItemIDMajor = "";
                string xItemIDMinor = "";
                string xWFSSName;
                string xRemark = "";
                // The first line is read and discarded as the header. An empty file gives a null
                // line, and the resulting exception ends the import silently.
                string xLine = xSR.ReadLine().Trim();
                while (!xSR.EndOfStream)
                {
                    xLine = xSR.ReadLine().Trim();
                    string[] xArr = xLine.Split(',');
                    // Lines with fewer than three comma-separated fields are skipped. A remark
                    // containing commas keeps only its first part.
                    if (xArr.Length >= 3)
                    {
                        xWFSSName = xArr[0].Trim();
                        if (!Resources.xGetIDFromName(xArr[1].Trim(), out xItemIDMajor))
                        {
                            MessageBox.Show("InValid Resource Major : " + xArr[1].Trim());
                            return;
                        }
                        if (!SSs.xSSExist(xWFSSName,"WF"))
                        {
                            MessageBox.Show("InValid WFSSName : " + xWFSSName);
                            return;
                        }
                        if (!Resources.xGetIDFromName(xArr[2].Trim(), out xItemIDMinor))
                        {
                            // A minor name that does not resolve is stored as 999999999, so the
                            // row records the major alone.
                            xItemIDMinor = "999999999";
                        }
                        // Major and minor must share the first ID character, which is the same
                        // prefix digit the flag filters use.
                        if (xItemIDMinor != "999999999" && xItemIDMajor.Substring(0, 1) != xItemIDMinor.Substring(0, 1))
                        {
                            MessageBox.Show("InValid Major - Minor Relationship : \n" + xArr[1].Trim() + " : " + xArr[2].Trim());
                            return;
                        }
                        xRemark = xArr.Length > 3 ? xArr[3].Trim() : "";
                        // Within one WFSS, a row is dropped if its major is already used as a
                        // minor, if its minor is already used as a major, or if its real minor is
                        // already mapped. Example: after (WF1, A, B), the row (WF1, B, C) is
                        // dropped because B is already a minor.
                        if (!xLst.Exists(p => p.xItemIDMinor == xItemIDMajor && p.xWFSSName == xWFSSName)
                            && !xLst.Exists(p => p.xItemIDMajor == xItemIDMinor && p.xWFSSName == xWFSSName)
                            && !xLst.Exists(p => xItemIDMinor != "999999999" && p.xItemIDMinor == xItemIDMinor && p.xWFSSName == xWFSSName))
                        {
                            // Incremented before use, so the first kept row gets ID and sequence
                            // number 2.
                            xSeqNo++;
                            xLst.Add(new SGItemMajor(xSeqNo.ToString(), xItemIDMajor, xItemIDMinor, xRemark, xSeqNo, xWFSSName));
                        }
                    }
                }
                mLst.Clear();
                mLst.AddRange(xLst);
                UpLoad(dbConn);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Exports the cache to a timestamped CSV in the data folder, writing names instead of IDs
        /// in the column order ReadFile expects. When xOpen is true, the file is opened with the
        /// shell's default program. Fields are not quoted, so commas inside names or remarks shift
        /// the columns.
        /// </summary>
        public static void WritetoFile(bool xOpen = true)
        {
            string xFileName = CQBClasses.GVar.Path.DataFile + "SGItemMajor-" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            try
            {
                StringBuilder xsb = new StringBuilder();
                xsb.AppendLine("WFSSName,ItemMajor,ItemMinor,Remark");
                for (int i = 0; i < mLst.Count; i++)
                {
                    xsb.AppendLine(mLst[i].xWFSSName + "," + Resources.xGetNameFromID(mLst[i].xItemIDMajor) + "," + Resources.xGetNameFromID(mLst[i].xItemIDMinor) + "," + mLst[i].xRemark);
                }
                System.IO.StreamWriter xSW = new System.IO.StreamWriter(xFileName);
                xSW.Write(xsb);
                xSW.Close();
                if (xOpen)
                {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds TV as a three-level tree of resources whose ID starts with the flag's digit,
        /// taken from Resources.xGetList3, xGetList6 and xGetList9. Leaves used as a major under
        /// the selected WFSS are blue, and leaves used as a minor are red. Red is set second, so an
        /// ID in both roles ends up red. The tree is cleared first, so without a WFSS selection it
        /// stays empty.
        /// </summary>
        public static void PopTVForMajorMinor(System.Windows.Forms.TreeView TV, System.Windows.Forms.TreeView TVWFSSName, string xFlagLinOrNonLin, bool xExpandUnMapped = false)
        {
            try
            {
                TV.Nodes.Clear();
                if (TVWFSSName.SelectedNode == null)
                {
                    return;
                }
                if (xFlagLinOrNonLin == "Linear")
                {
                    xFlagLinOrNonLin = "1";
                }
                else if (xFlagLinOrNonLin == "NonLinear")
                {
                    xFlagLinOrNonLin = "2";
                }
                else if (xFlagLinOrNonLin == "IDC")
                {
                    xFlagLinOrNonLin = "9";
                }
                string xWFSSName = TVWFSSName.SelectedNode.Name;
                // Distinct IDs used in each role, limited to the flag's digit and the selected
                // WFSS.
                List<string> xLstMinor = mLst.FindAll(p => p.xItemIDMinor.Substring(0, 1) == xFlagLinOrNonLin && p.xWFSSName == xWFSSName).Select(p => p.xItemIDMinor).Distinct().ToList();
                List<string> xLstMajor = mLst.FindAll(p => p.xItemIDMajor.Substring(0, 1) == xFlagLinOrNonLin && p.xWFSSName == xWFSSName).Select(p => p.xItemIDMajor).Distinct().ToList();
                List<Resource> xLst = Resources.xGetList3().FindAll(p => p.xID.Substring(0,1) == xFlagLinOrNonLin);
                for (int i=0;i<xLst.Count;i++)
                {
                    System.Windows.Forms.TreeNode xNode = TV.Nodes.Add(xLst[i].xID, xLst[i].xName);
                    List<Resource> xLst1 = Resources.xGetList6(xLst[i].xID);
                    for (int j = 0; j < xLst1.Count; j++)
                    {
                        System.Windows.Forms.TreeNode xNode1 = xNode.Nodes.Add(xLst1[j].xID, xLst1[j].xName);
                        List<Resource> xLst2 = Resources.xGetList9(xLst1[j].xID);
                        for (int ij = 0; ij < xLst2.Count; ij++)
                        {
                            System.Windows.Forms.TreeNode xNode2 = xNode1.Nodes.Add(xLst2[ij].xID, xLst2[ij].xName);
                            if (xLstMajor.Contains(xNode2.Name))
                            {
                                xNode2.ForeColor = System.Drawing.Color.Blue;
                            }
                            if (xLstMinor.Contains(xNode2.Name))
                            {
                                xNode2.ForeColor = System.Drawing.Color.Red;
                            }
                        }
                    }
                }
                // Expands only the first- and second-level nodes that contain at least one leaf
                // with neither color.
                if (xExpandUnMapped)
                {
                    foreach (System.Windows.Forms.TreeNode xLvl1Node in TV.Nodes)
                    {
                        foreach (System.Windows.Forms.TreeNode xLvl2Node in xLvl1Node.Nodes)
                        {
                            foreach (System.Windows.Forms.TreeNode xLvl3Node in xLvl2Node.Nodes)
                            {
                                if (xLvl3Node.ForeColor != System.Drawing.Color.Red && xLvl3Node.ForeColor != System.Drawing.Color.Blue)
                                {
                                    if (!xLvl1Node.IsExpanded)
                                    {
                                        xLvl1Node.Expand();
                                    }
                                    if (!xLvl2Node.IsExpanded)
                                    {
                                        xLvl2Node.Expand();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds TV with majors at the top level, in order of first appearance in the cache,
        /// each with its mapped minors for the selected WFSS. The 999999999 minors are dropped, so
        /// a major with no real minor shows without children.
        /// </summary>
        public static void PopTVMapped(System.Windows.Forms.TreeView TV, System.Windows.Forms.TreeView TVWFSSName, string xFlagLinOrNonLin, bool xShowunMapped = false)
        {
            try
            {
                TV.Nodes.Clear();
                if (TVWFSSName.SelectedNode == null)
                {
                    return;
                }
                if (xFlagLinOrNonLin == "Linear")
                {
                    xFlagLinOrNonLin = "1";
                }
                else if (xFlagLinOrNonLin == "NonLinear")
                {
                    xFlagLinOrNonLin = "2";
                }
                else if (xFlagLinOrNonLin == "IDC")
                {
                    xFlagLinOrNonLin = "9";
                }
                string xWFSSName = TVWFSSName.SelectedNode.Name;
                List<string> xLstMajor = mLst.FindAll(p => p.xItemIDMajor.Substring(0, 1) == xFlagLinOrNonLin && p.xWFSSName == xWFSSName).Select(p => p.xItemIDMajor).Distinct().ToList();
                for (int i = 0; i < xLstMajor.Count; i++)
                {
                    System.Windows.Forms.TreeNode xNode = TV.Nodes.Add(xLstMajor[i], Resources.xGetNameFromID(xLstMajor[i]));
                    List<string> xLstMinor = mLst.FindAll(p => p.xItemIDMajor == xLstMajor[i] && p.xWFSSName == xWFSSName).Select(p => p.xItemIDMinor).ToList();
                    xLstMinor.RemoveAll(p => p == "999999999");
                    for (int j = 0; j < xLstMinor.Count; j++)
                    {
                        System.Windows.Forms.TreeNode xNode1 = xNode.Nodes.Add(xLstMinor[j], Resources.xGetNameFromID(xLstMinor[j]));
                    }
                }
                // Optionally appends blue top-level nodes for resources from Resources.xGetList9
                // with the flag's digit that appear neither as a major nor as a minor in the
                // selected WFSS.
                if (xShowunMapped)
                {
                    List<string> xLst = Resources.xGetList9().FindAll(p => p.xID.Substring(0, 1) == xFlagLinOrNonLin).Select(p => p.xID).ToList();
                    xLst.RemoveAll(p => mLst.FindAll(p1 => p1.xWFSSName == xWFSSName).Select(q => q.xItemIDMajor).Contains(p));
                    xLst.RemoveAll(p => mLst.FindAll(p1 => p1.xWFSSName == xWFSSName).Select(q => q.xItemIDMinor).Contains(p));
                    for (int i = 0; i < xLst.Count; i++)
                    {
                        System.Windows.Forms.TreeNode xNode = TV.Nodes.Add(xLst[i], Resources.xGetNameFromID(xLst[i]));
                        xNode.ForeColor = System.Drawing.Color.Blue;
                    }
                }

            }
            catch { }

        }

    }
}
