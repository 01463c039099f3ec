/*
 * Keeps one static in-memory list of report-definition rows and mirrors it to the
 * dbo.PTM_PrjRepDefCustom table, a CSV file and WinForms trees. The length of each ID sets its
 * level: 3 characters for a root group, 6 for a child whose first 3 characters are its group, and
 * 9 for a grandchild whose first 6 characters are its parent. Most edits change the list first and
 * then write to the table. The upload methods either clear the table and insert every row in
 * batches, or delete and re-insert one ID. After each change the tree is rebuilt from the list,
 * and nodes are then found again by ID key. Most public methods catch every exception and either
 * return false or do nothing.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Spreadsheet;

namespace DaldaDex
{
    public class RepDefCustoms
    {
        /// <summary>
        /// Shared cache for the whole process. Each reader, tree builder and uploader works from
        /// this list, so any method that clears it leaves the others seeing an empty set until it
        /// is filled again.
        /// </summary>
        private static List<RepDefCustom> mLst = new List<RepDefCustom>();
        /// <summary>
        /// Set to true only after DownLoad has read the whole table into the cache. xDelGarbage
        /// checks it before it prunes anything.
        /// </summary>
        private static bool mLoadOK = false;
        // To get New ID from 3 ID

        public static string xGetNewID6(string xID3)
        {
            List<RepDefCustom> xLst = (mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3)).OrderByDescending(p => p.xID).ToList();
            if (xLst.Count == 0) { return xID3 + "101"; }
            return Convert.ToString(Convert.ToInt32(xLst[0].xID) + 1);
        }

        /// <summary>
        /// Works like xGetNewID6 one level deeper. Under "101102" the first grandchild is
        /// "101102101", and the next after "101102105" is "101102106". Convert.ToInt32 throws if
        /// the highest existing ID is not numeric.
        /// </summary>
        public static string xGetNewID9(string xID6)
        {
            List<RepDefCustom> xLst = (mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0,6) == xID6)).OrderByDescending(p => p.xID).ToList();
            if (xLst.Count == 0) { return xID6 + "101"; }
            return Convert.ToString(Convert.ToInt32(xLst[0].xID) + 1);
        }

        /// <summary>
        /// The sequence number is global, not per parent. It is the highest xSeqNo across all
        /// levels plus one, so seq numbers 1, 2 and 7 give 8, and an empty cache gives 1.
        /// </summary>
        private static int xGetNewSeqNo()
        {
            if (mLst.Count == 0) { return 1; }
            List<RepDefCustom> xLst = mLst.OrderByDescending(p => p.xSeqNo).ToList();
            if (xLst.Count == 0) { return 1; }
            return xLst[0].xSeqNo + 1;
        }

        private static string xRowValues(RepDefCustom xItem, List<SqlParameter> xParams)
        {
            string[] xVals = { xItem.xID, xItem.xName, xItem.xType, xItem.xV1, xItem.xV2, xItem.xV3, xItem.xSeqNo.ToString() };
            List<string> xNames = new List<string>();
            foreach (string xVal in xVals)
            {
                string xParam = "@p" + xParams.Count.ToString();
                xParams.Add(new SqlParameter(xParam, xVal ?? ""));
                xNames.Add(xParam);
            }
            return "(" + string.Join(",", xNames) + ")";
        }

        /// <summary>
        /// Runs one parameterised statement on the caller's connection. SqlCommand needs that
        /// connection to be open already. Any exception becomes false, so callers see only success
        /// or failure.
        /// </summary>
        private static bool xExeNonQuery(SqlConnection DBConn, string xSQL, List<SqlParameter> xParams)
        {
            try
            {
                using (SqlCommand DBCmd = new SqlCommand(xSQL, DBConn))
                {
                    DBCmd.CommandType = System.Data.CommandType.Text;
                    DBCmd.Parameters.AddRange(xParams.ToArray());
                    DBCmd.ExecuteNonQuery();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        
        /// <summary>
        /// Returns a new list holding the cached items, so callers can add or remove entries
        /// without changing the cache.
        /// </summary>
        public static List<RepDefCustom> xGetList() { return mLst.ToList(); }

        /// <summary>
        /// Each level filter picks items by ID length and sorts them by xSeqNo. The parent filters
        /// below also match the ID prefix.
        /// </summary>
        public static List<RepDefCustom> xGetList3() { return mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList(); }
        public static List<RepDefCustom> xGetList6All() { return mLst.FindAll(p => p.xID.Length == 6).OrderBy(p => p.xSeqNo).ToList(); }
        public static List<RepDefCustom> xGetList9All() { return mLst.FindAll(p => p.xID.Length == 9).OrderBy(p => p.xSeqNo).ToList(); }
        public static List<RepDefCustom> xGetList6(string xID3) 
        { return mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).OrderBy(p => p.xSeqNo).ToList(); }
        public static List<RepDefCustom> xGetList9(string xID6) 
        { return mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0,6) == xID6).OrderBy(p => p.xSeqNo).ToList(); }

        /// <summary>
        /// Returns null when no cached item has exactly this ID.
        /// </summary>
        public static RepDefCustom? xGetByID(string xID) { return mLst.Find(p => p.xID == xID); }

        /// <summary>
        /// Replaces the whole table with the cache. It deletes every row first, then inserts in
        /// batches of up to 100 rows. A full batch uses 700 parameters, which keeps it under SQL
        /// Server's 2100-parameter and 1000-row VALUES limits. A failed batch sets the result to
        /// false, but later batches still run.
        /// </summary>
        public static bool UpLoad(SqlConnection DBConn)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjRepDefCustom", false)) { return false; }
                bool xOK = true;
                int xCount = 0;
                int xLoop = 0;
                // Batch loop. With 250 items, passes 0 and 1 send 100 rows each, and pass 2 sends
                // rows 200..249. xCount then ends at 299, which is at least 250, so the loop
                // stops. An empty cache runs one pass, sends nothing and stops because 99 >= 0.
                do
                {
                    bool xContinue = false;
                    StringBuilder SQL1 = new StringBuilder();
                    List<SqlParameter> xParams = new List<SqlParameter>();
                    for (int xInnner = 0; xInnner < 100; xInnner++)
                    {
                        xCount = (xLoop * 100) + xInnner;
                        if (xCount < mLst.Count)
                        {
                            RepDefCustom xItem = mLst[xCount];
                            SQL1.Append("," + xRowValues(xItem, xParams));
                            xContinue = true;
                        }
                    }
                    xLoop++;
                    if (xContinue)
                    {
                        // Substring(1) drops the leading comma that the first appended tuple
                        // brings.
                        string xSQL = "INSERT INTO dbo.PTM_PrjRepDefCustom (xID,xName,xType,xV1,xV2,xV3,xSeqNo) VALUES" + SQL1.ToString().Substring(1);
                        if (!xExeNonQuery(DBConn, xSQL, xParams)) { xOK = false; }
                    }
                } while (xCount < mLst.Count);
                return xOK;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Inserts only the given items, batched the same way as UpLoad. It does not delete
        /// anything first, so callers must clear any matching rows themselves or those rows will
        /// appear twice.
        /// </summary>
        public static bool UpLoadLst(SqlConnection DBConn, List<RepDefCustom> xLst)
        {
            try
            {
                bool xOK = true;
                int xCount = 0;
                int xLoop = 0;
                do
                {
                    bool xContinue = false;
                    StringBuilder SQL1 = new StringBuilder();
                    List<SqlParameter> xParams = new List<SqlParameter>();
                    for (int xInnner = 0; xInnner < 100; xInnner++)
                    {
                        xCount = (xLoop * 100) + xInnner;
                        if (xCount < xLst.Count)
                        {
                            RepDefCustom xItem = xLst[xCount];
                            SQL1.Append("," + xRowValues(xItem, xParams));
                            xContinue = true;
                        }
                    }
                    xLoop++;
                    if (xContinue)
                    {
                        string xSQL = "INSERT INTO dbo.PTM_PrjRepDefCustom (xID,xName,xType,xV1,xV2,xV3,xSeqNo) VALUES" + SQL1.ToString().Substring(1);
                        if (!xExeNonQuery(DBConn, xSQL, xParams)) { xOK = false; }
                    }
                } while (xCount < xLst.Count);
                return xOK;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Syncs one ID. It deletes that ID's table rows and then inserts the cached item. If the
        /// ID is not in the cache, the delete has still run and the method returns false.
        /// </summary>
        public static bool UpLoadSingle(SqlConnection DBConn, string xID)
        {
            try
            {
                
                if (!xExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjRepDefCustom WHERE xID = @xID ", new List<SqlParameter> { new SqlParameter("@xID", xID ?? "") })) { return false; }
                int xIx = mLst.FindIndex(p => p.xID == xID);
                if (xIx == -1) { return false; }
                RepDefCustom xItem = mLst[xIx];
                List<SqlParameter> xParams = new List<SqlParameter>();
                string SQL1 =
                    " " + xRowValues(xItem, xParams);
                string xSQL = "INSERT INTO dbo.PTM_PrjRepDefCustom (xID,xName,xType,xV1,xV2,xV3,xSeqNo) VALUES" + SQL1;
                if (!xExeNonQuery(DBConn, xSQL, xParams)) { return false; }

                return true;
            }
            catch
            {
                return false;
            }
        }



        /// <summary>
        /// Turns an open reader into items without touching the cache. Any failure, such as a
        /// non-numeric xSeqNo, throws away the rows already read and returns an empty list.
        /// </summary>
        public static List<RepDefCustom> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<RepDefCustom> xLst = new List<RepDefCustom>();

                while (oReader.Read())
                {
                    RepDefCustom xR = new RepDefCustom();
                    xR.xID = oReader["xID"].ToString().Trim();
                    xR.xName = oReader["xName"].ToString().Trim();
                    xR.xType = oReader["xType"].ToString().Trim();
                    xR.xV1 = oReader["xV1"].ToString().Trim();
                    xR.xV2 = oReader["xV2"].ToString().Trim();
                    xR.xV3 = oReader["xV3"].ToString().Trim();
                    xR.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString());

                    xLst.Add(xR);
                }
                return xLst;
            }

            catch
            {
                return new List<RepDefCustom>();
            }
        }
        /// <summary>
        /// Fills the temporary list first, so a read failure leaves the existing cache in place
        /// with mLoadOK still false. The cache is replaced only after the reader finishes. An empty
        /// table then gets the three default groups.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLoadOK = false;
                List<RepDefCustom> xLoaded = new List<RepDefCustom>();
                SqlCommand DBCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjRepDefCustom", DBConn);
                DBCmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader oReader22 = DBCmd.ExecuteReader())
                {
                    while (oReader22.Read())
                    {
                        RepDefCustom xR = new RepDefCustom();
                        xR.xID = oReader22["xID"].ToString().Trim();
                        xR.xName = oReader22["xName"].ToString().Trim();
                        xR.xType = oReader22["xType"].ToString().Trim();
                        xR.xV1 = oReader22["xV1"].ToString().Trim();
                        xR.xV2 = oReader22["xV2"].ToString().Trim();
                        xR.xV3 = oReader22["xV3"].ToString().Trim();
                        xR.xSeqNo = Convert.ToInt32(oReader22["xSeqNo"].ToString());

                        xLoaded.Add(xR);
                    }
                }
                mLst.Clear();
                mLst.AddRange(xLoaded);
                mLoadOK = true;
                if (mLst.Count == 0) { xAddDefaultGroup(DBConn); }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Replaces the cache with the caller's list and rewrites the whole table. The UpLoad
        /// result is ignored.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<RepDefCustom> xLst)
        {
            mLst.Clear();
            mLst.AddRange(xLst);
            UpLoad(DBConn);
        }

        /// <summary>
        /// Seeds three root groups, but only when the cache is empty. Their seq numbers 1..3 set
        /// the order of the tree's top level.
        /// </summary>
        public static void xAddDefaultGroup(SqlConnection DBConn)
        {
            try
            {
                if (mLst.Count > 0) { return; }
                mLst.Add(new RepDefCustom("101", "Task Planning", "-", 1));
                mLst.Add(new RepDefCustom("102", "Task Achived", "-", 2));
                mLst.Add(new RepDefCustom("111", "Resource Tracking", "-", 3));
                UpLoad(DBConn);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Adds a new 6-character child under the group of the selected node, whatever the selected
        /// node's level. The ID and seq number are worked out before the name check, but nothing is
        /// stored if the name is blank. After saving, the tree is rebuilt and the new node is
        /// selected by its group and ID keys.
        /// </summary>
        public static void xSave6(SqlConnection DBConn,TreeView TV, TextBox txtName)
        {
            try
            {
                if (TV.SelectedNode == null) { return; }
                string xID;
                int xSeq;
                string xGrp = "";
                // A selected column or detail node resolves to its group.
                if (TV.SelectedNode.Level == 0)
                {
                    xGrp = TV.SelectedNode.Name;
                }
                else if (TV.SelectedNode.Level == 1)
                {
                    xGrp = TV.SelectedNode.Parent.Name;
                }
                else if (TV.SelectedNode.Level == 2)
                {
                    xGrp = TV.SelectedNode.Parent.Parent.Name;
                }

                xID = xGetNewID6(xGrp);
                xSeq = xGetNewSeqNo();
                
                if (txtName.Text.Trim() == "") { return; }
                string xName = txtName.Text.Trim();
                mLst.Add(new RepDefCustom(xID, xName, xGrp, xSeq));
                UpLoadSingle(DBConn, xID);
                RepDefCustoms.xPopTV(TV, true);
                TV.SelectedNode = TV.Nodes[xGrp].Nodes[xID];
                TV.Nodes[xGrp].Expand();
            }
            catch

            {

            }
        }

        /// <summary>
        /// Adds a 9-character grandchild under the 6-character parent of the selected node in
        /// TVType. A root node is rejected, and TVSubType must also have a selection. A blank
        /// column name falls back to the text of the selected subtype node.
        /// </summary>
        public static void xSave9(SqlConnection DBConn, TreeView TVType, TreeView TVSubType, TextBox txtColName, Label lblCap1,Label lblCap2, Label lbl1, TextBox txt2)
        {
            try
            {
                if (TVType.SelectedNode == null || TVType.SelectedNode.Level == 0) { return; }
                if (TVSubType.SelectedNode == null) { return; }
                string xV1 = TVSubType.SelectedNode.Name;
                string xID;
                int xSeq;
                string xGrp = "";
                if (TVType.SelectedNode.Level == 1)
                {
                    xGrp = TVType.SelectedNode.Name;
                }
                else if (TVType.SelectedNode.Level == 2)
                {
                    xGrp = TVType.SelectedNode.Parent.Name;
                }

                xID = xGetNewID9(xGrp);
                xSeq = xGetNewSeqNo();
                string xName = txtColName.Text.Trim();
                if (xName == "") { xName = TVSubType.SelectedNode.Text; }
                else
                {
                    xName = txtColName.Text.Trim();
                }
                string xV2 = xV1;
                string xV3 = "-";
                string xType = "Direct";
                // For the "CRes" subtype the resource ID comes from the name in lbl1, and the save
                // stops if Resources.xGetIDFromName returns false. The value from txt2 replaces
                // "Direct".
                if (xV1 == "CRes")
                {
                    if (!Resources.xGetIDFromName(lbl1.Text, out xV3)) { return; }
                    xType = txt2.Text;
                }
                mLst.Add(new RepDefCustom(xID, xName, xGrp, xSeq, xV2, xV3,xType));
                UpLoadSingle(DBConn, xID);
                RepDefCustoms.xPopTV(TVType, true);
                // The rebuilt tree is keyed by ID, so the new node is found through its
                // 3-character group, then its 6-character parent, then itself.
                TVType.SelectedNode = TVType.Nodes[xGrp.Substring(0, 3)].Nodes[xGrp].Nodes[xID];
                TVType.Nodes[xGrp.Substring(0, 3)].Nodes[xGrp].Expand();
            }
            catch
            {

            }
        }
        /// <summary>
        /// Removes a single grandchild. The table delete must succeed before the cache entry is
        /// removed, so a failed delete leaves both unchanged. The parent branch is expanded again
        /// after the rebuild.
        /// </summary>
        public static void xDelete9(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level != 2) { return; }
                string xID9 = TV.SelectedNode.Name;

                if (!xExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjRepDefCustom WHERE xID = @xID ", new List<SqlParameter> { new SqlParameter("@xID", xID9 ?? "") })) { return; }
                mLst.RemoveAll(p => p.xID == xID9);
                xPopTV(TV, true);
                TV.Nodes[xID9.Substring(0, 3)].Nodes[xID9.Substring(0, 6)].Expand();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Works on a level-1 or level-2 selection and uses only the first 6 characters of its ID.
        /// It removes the whole 6-character branch, meaning the child and all its grandchildren,
        /// from both the table and the cache. So selecting a grandchild also removes its parent and
        /// siblings.
        /// </summary>
        public static void xDelete(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level == 0) { return; }
                string xID6 = TV.SelectedNode.Name;

                if (!xExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjRepDefCustom WHERE LEN(xID) > 3 AND LEFT(xID,6) = @xID6 ", new List<SqlParameter> { new SqlParameter("@xID6", xID6.Substring(0, 6)) })) { return; }
                mLst.RemoveAll(p => p.xID.Length>3 && p.xID.Substring(0, 6) == xID6.Substring(0, 6));
                xPopTV(TV, true);
                TV.Nodes[xID6.Substring(0, 3)].Expand();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Writes a header row to the worksheet and reloads the table. It logs orphaned items to
        /// the sheet, removes them from the cache and rewrites the table.
        /// </summary>
        public static void xDelGarbage(Worksheet xWS, SqlConnection dbConn)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                CellRange xRng = xWS.Range.FromLTRB(0, 0, 8, 0);
                xRng[0].Value = "ID";
                xRng[1].Value = "Name";
                xRng[2].Value = "Type";
                xRng[3].Value = "V1";
                xRng[4].Value = "V2";
                xRng[5].Value = "V3";
                xRng[6].Value = "SeqNo";
                xRng[7].Value = "Remark";

                DownLoad(dbConn);
                if (!mLoadOK) { return; }


                // Order matters here. Orphaned 6-character items are removed before xLst6 is
                // built, so grandchildren of those removed items are also seen as orphans in the
                // second pass.
                List<string> xLst3 = xGetList3().Select(p => p.xID).ToList();
                List<RepDefCustom> xInvalid = mLst.FindAll(p => p.xID.Length == 6 && !xLst3.Contains(p.xID.Substring(0,3)));
                PopInValidRepDefCustom(xWS, xInvalid, "Invalid RepDefCustom");

                mLst.RemoveAll(p => p.xID.Length == 6 && !xLst3.Contains(p.xID.Substring(0, 3)));
                xInvalid = new List<RepDefCustom>();

                List<string> xLst6 = xGetList6All().Select(p => p.xID).ToList();
                xInvalid = mLst.FindAll(p => p.xID.Length == 9 && !xLst6.Contains(p.xID.Substring(0, 6)));
                PopInValidRepDefCustom(xWS, xInvalid, "Invalid RepDefCustom");
                mLst.RemoveAll(p => p.xID.Length == 9 && !xLst6.Contains(p.xID.Substring(0, 6)));
                UpLoad(dbConn);
                
            }
            catch
            {

            }
        }

        /// <summary>
        /// Rebuilds the tree from the cache, sorting each level by xSeqNo. Each node's key is the
        /// item's ID, which other methods use to look nodes up by ID. With xShow9 false, only two
        /// levels are built.
        /// </summary>
        public static void xPopTV(TreeView TV, bool xShow9)
        {
            try
            {
                TV.Nodes.Clear();
                List<RepDefCustom> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    TreeNode T3 = TV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);
                    List<RepDefCustom> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        TreeNode T6 = T3.Nodes.Add(xLst6[j].xID, xLst6[j].xName);
                        if (xShow9)
                        {
                            List<RepDefCustom> xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID).OrderBy(p => p.xSeqNo).ToList();
                            for (int k = 0; k < xLst9.Count; k++)
                            {
                                TreeNode T9 = T6.Nodes.Add(xLst9[k].xID, xLst9[k].xName);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads a selected grandchild back into the edit controls. The subtype tree's selection is
        /// found by the item's xV1 key. For "CRes" items the resource name is looked up from xV2,
        /// and xV3 goes to txt2.
        /// </summary>
        public static void PopInRev(TreeView TVType, TreeView TVSubType, TextBox txtColName, Label lblCap1, Label lblCap2, Label lbl1, TextBox txt2)
        {
            try
            {
                if (TVType.SelectedNode == null || TVType.SelectedNode.Level !=2) { return; }
                string xID9 = TVType.SelectedNode.Name;
                RepDefCustom? xItem = mLst.Find(p => p.xID == xID9);
                if (xItem == null) { return; }
                TVSubType.SelectedNode = TVSubType.Nodes[xItem.xV1];
                txtColName.Text = xItem.xName;
                if (xItem.xV1 == "CRes")
                {
                    lblCap2.Text = xItem.xV1;
                    lbl1.Text = Resources.xGetNameFromID(xItem.xV2);
                    txt2.Text = xItem.xV3;
                }
            }

            catch
            {

            }
        }
        /// <summary>
        /// Adds rows below the sheet's last used row. After xDelGarbage's header at row 0, the
        /// first invalid item goes in row 1, with the remark in column 7.
        /// </summary>
        private static void PopInValidRepDefCustom(Worksheet xWS, List<RepDefCustom> xLst, string xRemark)
        {
            try
            {
                int xStart = xWS.GetUsedRange().BottomRowIndex + 1;
                for (int i = 0; i < xLst.Count; i++)
                {
                    CellRange xRng = xWS.Range.FromLTRB(0, xStart + i, 8, xStart + i);
                    xRng[0].Value = xLst[i].xID;
                    xRng[1].Value = xLst[i].xName;
                    xRng[2].Value = xLst[i].xType;
                    xRng[3].Value = xLst[i].xV1;
                    xRng[4].Value = xLst[i].xV2;
                    xRng[5].Value = xLst[i].xV3;
                    xRng[6].Value = xLst[i].xSeqNo;
                    xRng[7].Value = xRemark;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes a header plus one unquoted comma-joined line per item, in tree order: each group,
        /// then each of its children followed by that child's grandchildren. Only items reachable
        /// from a 3-character group are written, and within a level the cache order is kept rather
        /// than xSeqNo order. When xOpen is true, the shell opens the file afterwards.
        /// </summary>
        public static void WritetoFile(string xFileName,bool xOpen = true)
        {
            try
            {
                if (File.Exists(@xFileName))
                {
                    File.Delete(@xFileName);
                }
                StringBuilder strBuilder = new StringBuilder();
                strBuilder.AppendLine("xID,xName,xType,xV1,xV2,xV3,xSeqNo");
                List<RepDefCustom> xLst3 = mLst.FindAll(p => p.xID.Length == 3);
                for (int i = 0; i < xLst3.Count; i++)
                {
                    string xLine = xLst3[i].xID + "," + xLst3[i].xName + "," + xLst3[i].xType + "," + xLst3[i].xV1 + "," + xLst3[i].xV2 + "," + xLst3[i].xV3 + "," + xLst3[i].xSeqNo.ToString();
                    strBuilder.AppendLine(xLine);
                    List<RepDefCustom> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID);
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        xLine = xLst6[j].xID + "," + xLst6[j].xName + "," + xLst6[j].xType + "," + xLst6[j].xV1 + "," + xLst6[j].xV2 + "," + xLst6[j].xV3 + "," + xLst6[j].xSeqNo.ToString();
                        strBuilder.AppendLine(xLine);
                        List<RepDefCustom> xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID);
                        for (int k = 0; k < xLst9.Count; k++)
                        {
                            xLine = xLst9[k].xID + "," + xLst9[k].xName + "," + xLst9[k].xType + "," + xLst9[k].xV1 + "," + xLst9[k].xV2 + "," + xLst9[k].xV3 + "," + xLst9[k].xSeqNo.ToString();
                            strBuilder.AppendLine(xLine);
                        }
                    }
                }
                using (StreamWriter Writer = new StreamWriter(xFileName))
                {
                    Writer.Write(strBuilder);
                    Writer.Close();
                }
                if (xOpen)
                {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });
                }
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }
        }

        /// <summary>
        /// Skips the header line, then clears the cache before parsing. A non-numeric SeqNo
        /// therefore leaves the cache empty, skips the upload and returns false. Lines with fewer
        /// than seven fields are skipped, and any fields after the seventh are ignored. The UpLoad
        /// result does not affect the return value.
        /// </summary>
        public static bool xReadFile(SqlConnection DBConn,string xFileName)
        {
            try
            {
                using (StreamReader Reader = new StreamReader(@xFileName))
                {
                    string xLine;
                    string[] xLine2;
                    string xID;
                    string xName;
                    string xType;
                    string xV1;
                    string xV2;
                    string xV3;
                    string xSeqNo;
                    List<RepDefCustom> xLst = new List<RepDefCustom>();
                    xLine = Reader.ReadLine();

                    mLst.Clear();
                    do
                    {
                        xLine = Reader.ReadLine();
                        if (xLine == null) { break; }
                        xLine2 = xLine.Split(',');
                        if (xLine2.Count() >= 7)
                        {
                            xID = xLine2[0];
                            xName = xLine2[1];
                            xType = xLine2[2];
                            xV1 = xLine2[3];
                            xV2 = xLine2[4];
                            xV3 = xLine2[5];
                            xSeqNo = xLine2[6];
                            RepDefCustom item = new RepDefCustom();
                            item.xID = xID;
                            item.xName = xName;
                            item.xType = xType;
                            item.xV1 = xV1;
                            item.xV2 = xV2;
                            item.xV3 = xV3;
                            item.xSeqNo = Convert.ToInt32(xSeqNo);
                            xLst.Add(item);                                       
                        } 

                    } while (xLine != null);
                    mLst.AddRange(xLst);
                    UpLoad(DBConn);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Swaps the selected grandchild's seq number with its neighbour among its siblings.
        /// Reversing the list for a move down makes "previous" mean the next-higher seq number.
        /// Example with A=5, B=7, C=9: moving B up gives B=5 and A=7, and moving B down gives B=9
        /// and C=7. An item already first in the chosen direction is left as it is.
        /// </summary>
        public static void UpOrDown9(SqlConnection DBConn, TreeView TV, bool MoveUp)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level != 2) { return; }
                string xID9 = TV.SelectedNode.Name;
                List<RepDefCustom> xLst = new List<RepDefCustom>();
                if (xID9.Length != 9) { return; }
                xLst = mLst.FindAll(p => p.xID.Length==9 &&p.xID.Substring(0,6) == xID9.Substring(0, 6));

                if (xLst.Count < 2) { return; } //Atleast one more record to swap
                xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                if (!MoveUp) { xLst.Reverse(); }
                if (xLst[0].xID == xID9) { return; } //If it is first Just return, No action

                for (int i = 1; i < xLst.Count; i++)
                {
                    if (xLst[i].xID == xID9)
                    {
                        int xSeqTmp = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                        xLst[i - 1].xSeqNo = xSeqTmp;
                    }
                }
                //First Delete and then re-upload
                if (!xExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjRepDefCustom WHERE LEN(xID) = 9 AND LEFT(xID,6) = @xID6 ", new List<SqlParameter> { new SqlParameter("@xID6", xID9.Substring(0, 6)) })) { return; }
                // The siblings are removed from the cache and added back in swap order. The table
                // rows deleted above are re-inserted with UpLoadLst, which does no delete of its
                // own. The tree is then rebuilt, and the moved node is selected again through its
                // ID keys.
                mLst.RemoveAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID9.Substring(0, 6));
                mLst.AddRange(xLst);
                UpLoadLst(DBConn, xLst);
                xPopTV(TV, true);
                TV.Nodes[xID9.Substring(0, 3)].Nodes[xID9.Substring(0, 6)].Expand();
                TV.SelectedNode= TV.Nodes[xID9.Substring(0, 3)].Nodes[xID9.Substring(0, 6)].Nodes[xID9];
            }
            catch
            {

            }
        }
    }
}
