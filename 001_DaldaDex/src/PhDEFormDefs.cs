/*
 * Keeps a static in-memory cache of data entry form definitions, each keyed by a nine-character ID
 * whose first six characters name its parent phase. The cache is synchronised with the table
 * dbo.PTM_PrjPhDEFormDef, and WinForms tree views, text boxes and combo boxes are driven from it.
 * DownLoad fills the cache through ActualDBDownLoad. Editing actions change the cache first, then
 * push it either whole through UpLoad (delete all rows, then batched inserts, in one transaction)
 * or as one row through UpLoadSingle. The shared flag mLoadFailed links reading and writing so
 * that a failed read blocks UpLoad. xWriteToFile and xReadFile export the cache to CSV and rebuild
 * it from CSV.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Windows.Forms;
using System.Linq;
using System.IO;

using CQBClasses;

namespace DaldaDex
{
    public class PhDEFormDefs
    {
        /// <summary>
        /// The single cache shared by every caller; lookups such as xGetByID and xGetList hand out
        /// references to these same objects, so edits made through them change the cache.
        /// </summary>
        private static List<PhDEFormDef> mLst = new List<PhDEFormDef>();
        /// <summary>
        /// Set only when ActualDBDownLoad throws; DownLoad, AddRange and xReadFile clear it; UpLoad
        /// refuses to run while it is set.
        /// </summary>
        private static bool mLoadFailed = false;

        /// <summary>
        /// Doubles single quotes so a value can sit inside a SQL string literal, e.g. it's becomes
        /// it''s; null becomes an empty literal.
        /// </summary>
        private static string xSqlText(string xValue)
        {
            return xValue == null ? "" : xValue.Replace("'", "''");
        }
                
        public static bool DeleteSingle(SqlConnection DBConn, string xID9)
        {
            try
            {
                // The cache entry goes first, so it stays removed even when the DELETE then fails
                // and false is returned.
                mLst.RemoveAll(p => p.xID9 == xID9);
                return CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjPhDEFormDef WHERE xID9 = '" + xSqlText(xID9) + "' ");
            }
            catch { return false; }
        }

        public static bool DeleteAll(SqlConnection DBConn)
        {
            // Clears only the table; xClearList empties the cache only after this returns true.
            try                
            { return CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjPhDEFormDef "); }
            catch { return false; }
        }

        public static bool UpLoad(SqlConnection DBConn)
        {
            try
            {
                // A list left empty by a failed read is not written over the stored forms.
                if (mLoadFailed) { return false; }
                // A full upload clears the table and then writes the in-memory list in one
                // transaction, so the table mirrors that list or keeps its rows if a statement fails.
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                // The && short-circuits, so no inserts are attempted when the DELETE fails.
                bool xOK = CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjPhDEFormDef") && ActualDBUpLoad(DBConn, mLst);
                // Commit or rollback is chosen from the combined result, so a failed insert batch
                // also undoes the DELETE.
                CQSQL.ExeNonQuery(DBConn, xOK ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
                return xOK;
            }
            catch { return false; }

        }
        
        /// <summary>
        /// Replaces one row by deleting its ID and inserting it again; the two statements are not
        /// wrapped in a transaction and their results are ignored.
        /// </summary>
        public static void UpLoadSingle(SqlConnection DBConn, PhDEFormDef T)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjPhDEFormDef WHERE xID9 = '" + xSqlText(T.xID9) + "'");
                ActualDBUpLoad(DBConn, new List<PhDEFormDef>() { T });
            }
            catch { }

        }

        /// <summary>
        /// Writes the list as multi-row INSERT statements of at most 100 rows each. With 250 items
        /// the batches cover indexes 0-99, 100-199 and 200-249; rid ends at 299, so the loop stops.
        /// With exactly 100 items a second pass adds nothing and sends nothing. An empty list sends
        /// no statement and returns true.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<PhDEFormDef> xLst)
        {
            try
            {
                int rid = 0;
                int xBatch = 0;

                // One 14-digit local timestamp is shared by every row written in this call.
                string xTimeStamp = System.DateTime.Now.ToString("yyyyMMddHHmmss");

                do
                {
                    bool flag = false;
                    StringBuilder xSB = new StringBuilder();

                    for (int i = 0; i < 100; i++)
                    {
                        // rid is the global list index; it keeps counting past the end so the
                        // while test can stop the loop.
                        rid = (xBatch * 100) + i;

                        if (rid < xLst.Count)
                        {
                            // Each row starts with a comma, which Substring(1) drops when the
                            // statement is built; the numeric fields go in unquoted and every row
                            // carries the current user ID.
                            xSB.Append(",('" + xSqlText(xLst[rid].xID9) + "','" + xSqlText(xLst[rid].xName)
                                + "'," + xLst[rid].xSeqNo.ToString()
                                + ",'" + xSqlText(xLst[rid].xType) + "'"
                                + ",'" + xSqlText(xLst[rid].xWFSSId) + "'"
                                + ",'" + xSqlText(xLst[rid].xItemSSId) + "'"
                                + "," + xLst[rid].xShowItemGrp.ToString()
                                + ",'" + xSqlText(GVar.ConnString.UserID) + "','" + xTimeStamp + "')");
                            // Marks that this batch holds at least one row, so no empty INSERT is
                            // sent.
                            flag = true;
                        }
                    }
                    
                    xBatch++;

                    if (flag == true)
                    {
                        string xSql = "INSERT INTO dbo.PTM_PrjPhDEFormDef (xID9,xName,xSeqNo,xType,xWFSSId,xItemSSId,xShowItemGrp,xUserId,xTimeStamp) VALUES" + xSB.ToString().Substring(1);
                        // Returns at the first failed batch; earlier batches stay written unless a
                        // caller such as UpLoad rolls them back.
                        if (!CQSQL.ExeNonQuery(DBConn, xSql)) { return false; }
                    }

                } while (rid < xLst.Count);
                return true;
            }
            catch { return false; }

        }

        /// <summary>
        /// Reads every row into a new list, trimming strings and converting the two numbers through
        /// their text. Any exception, such as Convert.ToInt32 on an empty string, drops the rows
        /// already read, returns an empty list and sets mLoadFailed.
        /// </summary>
        public static List<PhDEFormDef> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {

                List<PhDEFormDef> ldb = new List<PhDEFormDef>();

                while (oReader.Read())
                {
                    PhDEFormDef T = new PhDEFormDef();

                    T.xID9 = oReader["xID9"].ToString().Trim();
                    T.xName = oReader["xName"].ToString().Trim();
                    T.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString());

                    T.xType = oReader["xType"].ToString().Trim();
                    T.xWFSSId = oReader["xWFSSId"].ToString().Trim();
                    T.xItemSSId = oReader["xItemSSId"].ToString().Trim();
                    T.xShowItemGrp = Convert.ToInt32(oReader["xShowItemGrp"].ToString());
                                        
                    ldb.Add(T);
                }

                return ldb;

            }
            catch { mLoadFailed = true; return new List<PhDEFormDef>(); }
        }

        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                // The cache is emptied and the flag reset before reading, so both reflect only
                // this read.
                mLst.Clear();
                mLoadFailed = false;

                SqlCommand oCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjPhDEFormDef", DBConn);

                oCmd.CommandType = CommandType.Text;

                using (SqlDataReader rdr = oCmd.ExecuteReader())
                {
                    mLst.AddRange(ActualDBDownLoad(rdr));                    
                }
                // The error is shown after the reader is disposed, when the result of the read is
                // known.
                if (mLoadFailed) { MessageBox.Show("Unable to read DPR Data Entry Form definitions", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            
            }
            catch { }
        }

        /// <summary>
        /// Returns the highest existing ID for the phase plus one, e.g. 101002101 and 101002102
        /// give 101002103; a phase with no forms gets its prefix plus "101". Descending string
        /// order matches numeric order while every ID has nine digits, and nine digits fit an int.
        /// An ID shorter than six characters or with non-digits makes it return "".
        /// </summary>
        private static string xGetNewID9(string xID6)
        {
            try
            {
                if (mLst.Count == 0) { return xID6 + "101"; }

                var ldb = mLst.FindAll(p => p.xID9.Substring(0, 6) == xID6).OrderByDescending(p => p.xID9).ToList();

                if (ldb.Count == 0)
                { return xID6 + "101"; }

                return Convert.ToString(Convert.ToInt32(ldb[0].xID9) + 1);
            }
            catch { return ""; }
        }

        /// <summary>
        /// Forms of one phase in xSeqNo order; an exception, such as a stored ID shorter than six
        /// characters, yields an empty list.
        /// </summary>
        public static List<PhDEFormDef> xGetList(string xID6)
        {
            try
            {
                var ldb = mLst.FindAll(p => p.xID9.Substring(0, 6) == xID6).OrderBy(p => p.xSeqNo).ToList();

                return ldb;
            }
            catch { return new List<PhDEFormDef>(); }
        }

        public static List<PhDEFormDef> xGetList()
        {
            try
            {
                // A new list, but it holds the same objects as the cache.
                var ldb = mLst.ToList();

                return ldb;
            }
            catch { return new List<PhDEFormDef>(); }
        }
        
        public static bool xGetIDFromName(string xName, out string xID)
        {
            xID = "";
            try
            {
                if (mLst.Count == 0) { return false; }

                // Case-insensitive; only the argument is trimmed, and the first match wins.
                var T = mLst.Find(p => p.xName.ToLower() == xName.ToLower().Trim());

                if (T == null) { return false; }

                xID = T.xID9;
                return true;
            }
            catch { return false; }
        }

        public static bool xGetNameFromID(string xID9, out string xName)
        {
            xName = "";
            try
            {
                if (mLst.Count == 0) { return false; }

                var T = mLst.Find(p => p.xID9 == xID9);

                if (T == null) { return false; }

                xName = T.xName;
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// List.Find returns null when nothing matches, so on false the out value is null, not the
        /// fresh object created above.
        /// </summary>
        public static bool xGetByID(string xID9, out PhDEFormDef xPhDEFormDef)
        {
            xPhDEFormDef = new PhDEFormDef();

            try
            {
                xPhDEFormDef = mLst.Find(p => p.xID9 == xID9);

                if (xPhDEFormDef == null) { return false; }
                return true;
            }
            catch { return false; }
        }

        public static bool xGetByName(string xName, out PhDEFormDef xPhDEFormDef)
        {
            xPhDEFormDef = new PhDEFormDef();

            try
            {
                if (mLst.Count == 0) { return false; }

                // Exact, case-sensitive match, unlike xGetIDFromName; on false the out value stays
                // a fresh empty object.
                var T = mLst.Find(p => p.xName == xName);

                if (T == null) { return false; }

                xPhDEFormDef = T;
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// One more than the highest xSeqNo across all phases, not only the target phase: sequences
        /// 3 and 7 in one phase and 2 in another give 8. It returns 0 on an exception.
        /// </summary>
        private static int xGetNewSeqNo()
        {
            try
            {
                if (mLst.Count == 0) { return 1; }

                var ldb = mLst.OrderByDescending(p => p.xSeqNo).ToList();

                if (ldb.Count == 0) { return 1; }

                return ldb[0].xSeqNo + 1;
            }
            catch { return 0; }
        }

        /// <summary>
        /// Replaces the cache and clears the failure flag; a null connection keeps the change
        /// local, otherwise the whole list is uploaded.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<PhDEFormDef> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                mLoadFailed = false;
                if (DBConn == null) { return; }
                UpLoad(DBConn);
            }
            catch { }
        }
        
        // Add, Update, Delete

        public static void xAddClick(SqlConnection DBConn, TreeView TVPh
            , TextBox txtName
            , TreeView TVWFSS, TreeView TVItemSS
            , int ShowFlag)
        {
            // Validation also normalises the controls: it cleans the name text and moves subset
            // selections to top-level nodes before xAdd reads them.
            try
            {
                //Phase Validation
                if (!xValidationAdd(TVPh, txtName, TVWFSS, TVItemSS)) { return; }

                xAdd(DBConn, TVPh, txtName.Text
                , TVWFSS, TVItemSS
                , ShowFlag);
            }
            catch { }
        }

        public static bool xValidationAdd(TreeView TVPh
            , TextBox txtName
            , TreeView TVWFSS, TreeView TVItemSS)
        {
            try
            {
                // Any phase node below the root level passes; xAdd takes the first six characters
                // of its Name, which fits both six-character phase nodes and nine-character form
                // nodes.
                if (TVPh.SelectedNode == null || TVPh.SelectedNode.Level == 0)
                {
                    MessageBox.Show("Invalid Phase Selection", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false;
                }

                if (TVWFSS.SelectedNode == null || TVItemSS.SelectedNode == null)
                { MessageBox.Show("Invalid Work Front / Item SubSet", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }

                // A child selection is replaced by its parent, so the subset ID later read from
                // SelectedNode.Name is always a top-level key.
                if (TVWFSS.SelectedNode.Level == 1) { TVWFSS.SelectedNode = TVWFSS.SelectedNode.Parent; }
                if (TVItemSS.SelectedNode.Level == 1) { TVItemSS.SelectedNode = TVItemSS.SelectedNode.Parent; }
                                
                // The cleaned text is written back into the box, so the caller passes the cleaned
                // name on.
                txtName.Text = PTMFunctions.xRemoveUnwantedChar(txtName.Text);

                // Names must be unique across all phases, ignoring case.
                if (txtName.Text == "" || mLst.Exists(p => p.xName.ToLower() == txtName.Text.ToLower()))
                {
                    MessageBox.Show("Invalid Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                return true;
            }
            catch { return false; }
        }

        public static bool xValidationUpdate(TreeView TVPh
            , TextBox txtName
            , TreeView TVWFSS, TreeView TVItemSS)
        {
            try
            {
                // Only a level-2 node, an existing form, can be updated; its Name is the
                // nine-character ID.
                if (TVPh.SelectedNode == null || TVPh.SelectedNode.Level != 2)
                { MessageBox.Show("Invalid Phase Selection", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }

                if (TVWFSS.SelectedNode == null || TVItemSS.SelectedNode == null)
                { MessageBox.Show("Invalid Work Front / Item SubSet", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }

                if (TVWFSS.SelectedNode.Level == 1) { TVWFSS.SelectedNode = TVWFSS.SelectedNode.Parent; }
                if (TVItemSS.SelectedNode.Level == 1) { TVItemSS.SelectedNode = TVItemSS.SelectedNode.Parent; }
                                
                txtName.Text = PTMFunctions.xRemoveUnwantedChar(txtName.Text);
                string xID9 = TVPh.SelectedNode.Name;

                // The form itself is excluded, so changing only the case of its own name passes.
                if (mLst.Exists(p => p.xID9 != xID9 && p.xName.ToLower() == txtName.Text.ToLower()))
                {
                    MessageBox.Show("Duplicate Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (txtName.Text == "")
                {
                    MessageBox.Show("InvalidName", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                return true;
            }
            catch { return false; }
        }

        public static void xAdd(SqlConnection DBConn, TreeView TVPh
            , string xName
            , TreeView TVWFSS, TreeView TVItemSS
            , int ShowFlag)
        {
            try
            {
                string xID9 = "101";
                PhDEFormDef T = new PhDEFormDef();

                // Repeats the duplicate check for callers that skip validation; a duplicate is
                // dropped without a message.
                if (mLst.Exists(p => p.xName.ToLower() == xName.ToLower()))
                { return; }

                // The phase prefix comes from the selected node; xType is copied from that phase's
                // record.
                string xID6 = TVPh.SelectedNode.Name.Substring(0, 6);
                xID9 = xGetNewID9(xID6);

                T.xName = xName;
                T.xSeqNo = xGetNewSeqNo();
                T.xID9 = xID9;
                T.xWFSSId = TVWFSS.SelectedNode.Name;
                T.xItemSSId = TVItemSS.SelectedNode.Name;
                T.xType = Phases.xGetByID(xID6).xType;
                T.xShowItemGrp = ShowFlag;

                mLst.Add(T);
                
                // The whole list is re-uploaded, not only the new row.
                UpLoad(DBConn);

                // Top-level phase tree nodes are keyed by the first three characters of the phase
                // ID; only the affected phase node is refilled.
                xPopTVNode(TVPh.Nodes[xID6.Substring(0, 3)].Nodes[xID6]);
            }
            catch { }
        }

        public static void xUpdateClick(SqlConnection DBConn, TreeView TVPh
            , TextBox txtName
            , TreeView TVWFSS, TreeView TVItemSS
            , int ShowFlag)
        {
            try
            {
                // Phase Validation
                if (!xValidationUpdate(TVPh, txtName, TVWFSS, TVItemSS)) { return; }

                // The parent is captured first because xPopTVNode clears its children, which
                // removes the selected node.
                TreeNode xObj = TVPh.SelectedNode.Parent;
                string xID9 = TVPh.SelectedNode.Name;
                xUpdate(DBConn, xID9, txtName.Text
                    , TVWFSS, TVItemSS
                    , ShowFlag);
                xPopTVNode(xObj);
            }
            catch { }
        }

        public static void xUpdate(SqlConnection DBConn, string xID9, string xName
            , TreeView TVWFSS, TreeView TVItemSS
            , int ShowFlag)
        {
            try
            {
                // The cached object is edited in place; xSeqNo and xType keep their values, then
                // UpLoadSingle rewrites its row.
                PhDEFormDef T = mLst.Find(p => p.xID9 == xID9);

                if (T == null) { return; }

                T.xName = xName;
                T.xWFSSId = TVWFSS.SelectedNode.Name;
                T.xItemSSId = TVItemSS.SelectedNode.Name;
                T.xShowItemGrp = ShowFlag;

                UpLoadSingle(DBConn, T);
            }
            catch { }
        }

        public static void xPopTVNode(TreeNode xNode)
        {
            try
            {
                // Only six-character phase nodes are refilled; each child is keyed by xID9, shows
                // xName and follows xSeqNo order.
                if (xNode.Name.Length != 6)
                { return; }

                string xID6 = xNode.Name;
                xNode.Nodes.Clear();

                var dr = mLst.FindAll(p => p.xID9.Substring(0, 6) == xID6).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < dr.Count; i++)
                {
                    xNode.Nodes.Add(dr[i].xID9, dr[i].xName);
                }

                xNode.Expand();
            }
            catch { }
        }

        public static void xPopTV(TreeView TV)
        {
            try
            {
                // Every second-level node is treated as a phase whose children are rebuilt; unlike
                // xPopTVNode, nothing is expanded.
                foreach (TreeNode xNode in TV.Nodes)
                {
                    foreach (TreeNode xNode1 in xNode.Nodes)
                    {
                        string xID6 = xNode1.Name;

                        xNode1.Nodes.Clear();

                        var dr = mLst.FindAll(p => p.xID9.Substring(0, 6) == xID6).OrderBy(p => p.xSeqNo).ToList();
                        for (int i = 0; i < dr.Count; i++)
                        {
                            xNode1.Nodes.Add(dr[i].xID9, dr[i].xName);
                        }
                    }
                }
            }
            catch { }
        }

        public static void xPopInRev(string xPhID
            , TextBox txtName                        
            , TreeView TVWFSS, TreeView TVItemSS
            , TreeView TVShow)
        {
            try
            {
                PhDEFormDef T = new PhDEFormDef();

                // An unknown ID leaves the controls unchanged.
                if (!xGetByID(xPhID, out T)) { return; }

                txtName.Text = T.xName;

                // Looked up among top-level nodes only, matching how validation stores top-level
                // subset IDs.
                TVWFSS.SelectedNode = TVWFSS.Nodes[T.xWFSSId];
                TVItemSS.SelectedNode = TVItemSS.Nodes[T.xItemSSId];

                for (int i = 0; i < TVShow.Nodes.Count; i++)
                {
                    // Each node's check state comes from PTMFunctions.Chk1248 applied to the
                    // stored value and the node's index.
                    TVShow.Nodes[i].Checked = PTMFunctions.Chk1248(T.xShowItemGrp, i);
                }
            }
            catch { }
        }

        public static void PopCmb(ComboBox xCmb, string xPhID)
        {
            try
            {
                // Items are appended as ID/name pairs in xSeqNo order; the combo box is not
                // cleared first.
                var dr = xGetList(xPhID);

                for (int i = 0; i < dr.Count; i++)
                {
                    xCmb.Items.Add(new KeyValuePair<string, string>(dr[i].xID9, dr[i].xName));
                }
            }
            catch { }
        }

        public static void xDeleteClick(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                // Only level-2 nodes, individual forms, can be deleted.
                if (TV.SelectedNode == null || TV.SelectedNode.Level != 2)
                { MessageBox.Show("Select DPR Data Entry Form to Delete."); return; }

                TreeNode xObj = TV.SelectedNode.Parent;
                string xID9 = TV.SelectedNode.Name;
                DeleteSingle(DBConn, xID9);

                xPopTVNode(xObj);
            }
            catch { }
        }

        public static void xDelete(SqlConnection DBConn, string xID9)
        {
            try
            {
                // A missing ID gives index -1, so RemoveAt throws and the catch skips the database
                // delete.
                int xIndx = mLst.FindIndex(p => p.xID9 == xID9);
                mLst.RemoveAt(xIndx);
                DeleteSingle(DBConn, xID9);
            }
            catch { }
        }

        public static void xClearList(SqlConnection DBConn)
        {
            if (!DeleteAll(DBConn)) { return; }
            mLst.Clear();
        }

        public static bool xWriteToFile(bool xOpen)
        {
            try
            {
                // The timestamp in the file name keeps successive exports apart.
                string xTime = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                string xFile = GVar.Path.DataFile + "213_PhDEFormDefs- " + xTime + ".csv";

                string xLine = "";
                StringBuilder xSB = new StringBuilder();

                xSB.AppendLine("xID,Name,SeqNo,WFSSId,ItemSSId,Type");

                // Sorting reassigns the cache itself, so its order changes as a side effect of
                // exporting.
                mLst = mLst.OrderBy(p => p.xID9).ToList();

                for (int i = 0; i < mLst.Count; i++)
                {
                    // Subset IDs are written as names; xShowItemGrp is not exported.
                    xLine = mLst[i].xID9 + "," + mLst[i].xName + "," + mLst[i].xSeqNo.ToString() + "," + SSs.GetNameFromID(mLst[i].xWFSSId) + "," + SSs.GetNameFromID(mLst[i].xItemSSId) + "," + mLst[i].xType;

                    xSB.AppendLine(xLine);
                }

                StreamWriter xSW = new StreamWriter(xFile);

                xSW.Write(xSB);

                xSW.Close();
                xSW.Dispose();

                // Opens the file with whatever program the shell associates with .csv.
                if (xOpen == true) { System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFile) { UseShellExecute = true }); }

                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Reads the CSV layout produced by xWriteToFile, mapping subset names back to IDs. The
        /// cache is replaced only after the whole file is parsed, so an exception leaves it
        /// unchanged, returns false and leaves LineNo at the failing data line (header excluded).
        /// xShowItemGrp is not read from the file.
        /// </summary>
        public static bool xReadFile(SqlConnection DBConn, string xFileName, out int LineNo)
        {
            LineNo = 0;
            try
            {
                StreamReader xSR = new StreamReader(xFileName);
                string xLine = "";
                string[] xLineA;

                List<PhDEFormDef> ldb = new List<PhDEFormDef>();

                //Header
                xSR.ReadLine();

                do
                {
                    // Counted before each read, so LineNo is the 1-based number of the current
                    // data line.
                    LineNo = LineNo + 1;

                    xLine = xSR.ReadLine();

                    if (xLine == null)
                    { break; }

                    xLineA = xLine.Split(',');

                    // Rows with fewer than five fields are skipped.
                    if (xLineA.Count() >= 5)
                    {
                        PhDEFormDef xT = new PhDEFormDef();
                        
                        xT.xID9 = xLineA[0];
                        xT.xName = xLineA[1];
                        xT.xSeqNo = Convert.ToInt32(xLineA[2]);

                        SSs.GetIDFromName("WF", xLineA[3], out xT.xWFSSId);
                        SSs.GetIDFromName("Item", xLineA[4], out xT.xItemSSId);
                        xT.xType = xLineA[5];

                        // The first row for each ID and each trimmed, case-insensitive name is
                        // kept; later repeats are dropped.
                        if (!ldb.Exists(p => p.xID9 == xT.xID9) && !ldb.Exists(p => p.xName.ToLower().Trim() == xT.xName.ToLower().Trim()))
                        { ldb.Add(xT); }
                    }
                } while (xLine != null);
                xSR.Close();
                
                mLst.Clear();
                mLst.AddRange(ldb);
                mLoadFailed = false;

                // The result of uploading the whole list becomes the result of the import.
                return UpLoad(DBConn);
            }
            catch { return false; }
        }

        public static bool IDExists(string xID)
        {
            try
            {
                return mLst.Exists(p => p.xID9 == xID);
            }
            catch { return false; }
        }

        // Up / Down

        public static void UpOrDown(SqlConnection DBConn, TreeView TV, bool MoveUp)
        {
            try
            {
                // Only a level-2 form node can move, and only within its own phase.
                if (TV.SelectedNode == null || TV.SelectedNode.Level != 2)
                { return ; }

                TreeNode xParNode = TV.SelectedNode.Parent;
                string xID9 = TV.SelectedNode.Name;
                List<PhDEFormDef> ldb = new List<PhDEFormDef>();

                if (xID9.Length != 9) { return; }
                
                ldb = mLst.FindAll(p => p.xID9.Substring(0,6) == xID9.Substring(0, 6)).OrderBy(p => p.xSeqNo).ToList();
                // With fewer than two forms there is nothing to swap.
                if (ldb.Count < 2) { return; }

                // Validation

                if (ldb.Count() > ldb.Select(p => p.xSeqNo).Distinct().Count())
                {
                    // Duplicate sequence numbers are renumbered 0 to n-1 in their current order so
                    // that a swap changes the order; e.g. 5, 5, 8 become 0, 1, 2.
                    for (int j = 0; j < ldb.Count(); j++)
                    { ldb[j].xSeqNo = j; }
                }
                
                ldb = ldb.OrderBy(p => p.xSeqNo).ToList();

                // Reversing for a downward move lets the same swap-with-previous step below serve
                // both directions.
                if (!MoveUp)  // For Down
                { ldb.Reverse(); }

                // Already first: the top for an upward move or the bottom for a downward one.
                if (ldb[0].xID9 == xID9)  // For Top and Bottom
                { return; }

                // Swaps sequence numbers with the preceding entry; moving the third of 0, 1, 2 up
                // gives it 1 and its neighbour 2.
                for (int j = 1; j < ldb.Count; j++)
                {
                    if (ldb[j].xID9 == xID9)
                    {
                        int xSeqNo = ldb[j].xSeqNo;

                        ldb[j].xSeqNo = ldb[j - 1].xSeqNo;
                        ldb[j - 1].xSeqNo = xSeqNo;
                    }
                }

                // The phase's entries are replaced by the same reordered objects, which now sit at
                // the end of the cache.
                mLst.RemoveAll(p => p.xID9.Substring(0, 6) == xID9.Substring(0, 6));

                mLst.AddRange(ldb);

                UpLoad(DBConn);

                // After the full upload the phase node is rebuilt, then the moved form is selected
                // again by its ID.
                xPopTVNode(xParNode);

                PTMFunctions.SelectNode(TV, xID9, true);
            }
            catch { }
        }


    }
}
