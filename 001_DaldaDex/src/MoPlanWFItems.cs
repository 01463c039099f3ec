/*
 * Keeps one in-memory list of plan rows, each tying an xPlanID, an xWFID9 and an item ID to one
 * composition with a quantity, a rate, a major flag and two sequence numbers, and mirrors it in
 * the table dbo.PTM_PrjMoPlanWFItem1. DownLoadAll or ReadFile fill the list; the builders derive
 * quantities from ItemQuantitys or StQuants by the item ID's first character, split them over
 * compositions, and take default rates from ItemRates. Changes are persisted by deleting a plan's
 * rows (or the whole table) and reinserting through UpLoadDBActual in batches of 100. Tree views
 * and DevExpress worksheets are drawn from the list, and the worksheet's hidden key columns let
 * xSaveQty match edits back to rows. Most failures are caught and turned into a false return or
 * ignored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;
using DevExpress.Spreadsheet;
using System.Drawing;
using System.Text;
using System.Diagnostics;

namespace DaldaDex
{
    /// <summary>
    /// Every member is static, so the class acts as one process-wide store: lookups and builders
    /// see only rows put into the cache by DownLoadAll, ReadFile or the add methods.
    /// </summary>
    class MoPlanWFItems
    {
        /// <summary>
        /// Rows of every plan sit together here and each method filters by xPlanID. UpOrDown and
        /// xGetNewID replace the field with a sorted copy; lists handed out by the getters hold the
        /// same row objects, so changing a row through them changes the cache.
        /// </summary>
        private static List<MoPlanWFItem> mLst = new List<MoPlanWFItem>();

        /// <summary>
        /// Doubles each single quote and turns null into an empty string, so a value can sit inside
        /// a quoted SQL literal: it's becomes it''s. Every statement in the class that embeds text
        /// goes through this.
        /// </summary>
        private static string SqlText(string xVal)
        {
            return (xVal ?? "").Replace("'", "''");
        }

        //------------------Upload------------------------------------------------
        public static bool UpLoadDBActual(SqlConnection DBConn, List<MoPlanWFItem> xLst)
        {
            // Writes the given rows as multi-row INSERT statements of at most 100 rows each. With
            // 250 rows, batch b=0 covers indexes 0 to 99, b=1 covers 100 to 199 and b=2 covers 200
            // to 249; the last pass leaves a at 299, so the loop ends. It only inserts: callers
            // delete old rows first.
            try
            {
                // a is the absolute row index of the current slot and b the batch number; after
                // each pass a holds the last index tried, which the loop condition compares with
                // Count.
                int a = 0;
                int b = 0;
                // One timestamp is taken per call and shared by every batch, so all rows written
                // together carry the same xTimeStamp.
                string xTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    bool mChg = false;
                    StringBuilder mStr = new StringBuilder();
                    // All 100 slots are visited even past the end of the list; slots at or beyond
                    // Count add nothing.
                    for (int n = 0; n < 100; n++)
                    {
                        // For example b=2 and n=49 give index 249.
                        a = (b * 100) + n;
                        if (a < xLst.Count)
                        {
                            // Numbers use the invariant culture so the decimal separator is a
                            // point whatever the user's locale; xItemMajor is written as the
                            // quoted text of bool.ToString, which ActualDBDownLoad turns back with
                            // Convert.ToBoolean.
                            mStr.Append(",('" + SqlText(xLst[a].xPlanID) + "','" + SqlText(xLst[a].xWFID9) + "','" + SqlText(xLst[a].xItemID)
                                                    + "','" + xLst[a].xItemMajor.ToString()
                                                    + "','" + SqlText(xLst[a].xCompName)
                                                    + "'," + xLst[a].xQty.ToString(System.Globalization.CultureInfo.InvariantCulture)
                                                    + "," + xLst[a].xRate.ToString(System.Globalization.CultureInfo.InvariantCulture)
                                                    + "," + xLst[a].xItemSeqNo.ToString()
                                                    + "," + xLst[a].xWFSeqNo.ToString()
                                                    + ",'" + SqlText(GVar.ConnString.UserID)
                                                    + "','" + xTime + "')");
                            mChg = true;
                        }

                    }
                    b++;
                    // mChg stays false for an empty batch. With an empty list no statement runs
                    // and true is returned; with exactly 100 rows the second pass finds none and
                    // only one INSERT is sent.
                    if (mChg)
                    {
                        // Substring(1) drops the comma that starts the first value group.
                        string mStrSQL = "INSERT INTO dbo.PTM_PrjMoPlanWFItem1 (xPlanID,xWFID9,xItemID,xItemMajor,xCompName,xQty,xRate,xItemSeqNo,xWFSeqNo,xUserId,xTimeStamp) VALUES" + mStr.ToString().Substring(1);
                        CQSQL.ExeNonQuery(DBConn, mStrSQL, false);
                    }
                } while (a < xLst.Count);
                // If a later batch throws, the batches already sent stay in the table and the
                // catch returns false.
                return true;
            }
            catch { return false; }
        }

        public static bool UpLoad(SqlConnection DBConn)
        {
            // Replaces the whole table with the cache: every row is deleted, then all cached rows
            // are inserted. If the delete fails nothing is inserted and false is returned.
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjMoPlanWFItem1", false))
                { return false; }

                return UpLoadDBActual(DBConn, mLst);
            }
            catch
            {
                return false;
            }
        }

        public static bool AddRange(SqlConnection DBConn, List<MoPlanWFItem> xLst, bool xClear)
        {
            // Appends rows to the cache and inserts them. With xClear the cache and the whole
            // table are emptied first, so the call becomes a full replacement.
            try
            {
                if (xClear)
                {
                    mLst.Clear();
                    // The result of this delete is not checked; the insert runs even if it failed.
                    CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjMoPlanWFItem1", false);
                }

                mLst.AddRange(xLst);

                // Only the new rows are inserted, not the whole cache. The cache already holds
                // them even when this insert fails.
                return UpLoadDBActual(DBConn, xLst);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the stored row with the same plan, work front, item and composition before
        /// inserting the single item.
        /// </summary>
        public static bool UpLoadSingle(SqlConnection DBConn, MoPlanWFItem xNew)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjMoPlanWFItem1 WHERE xPlanID = '" + SqlText(xNew.xPlanID) + "'"
                        + " AND xWFID9 = '" + SqlText(xNew.xWFID9) + "' AND xItemID = '" + SqlText(xNew.xItemID) + "'"
                        + " AND xCompName = '" + SqlText(xNew.xCompName) + "'", false))
                { return false; }

                // The single row goes through the batch path as a one-row INSERT.
                return UpLoadDBActual(DBConn, new List<MoPlanWFItem> { xNew });
            }
            catch { return false; }
        }
        public static bool UpLoadSinglePlan(SqlConnection DBConn, string xPlanID, List<MoPlanWFItem> xLstNew)
        {
            // Replaces one plan's rows in the table with the given list. The cache is left alone;
            // AddItemsToAllWF and AddByWFItem call this and then update the cache themselves.
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjMoPlanWFItem1 WHERE xPlanID = '" + SqlText(xPlanID) + "'", false))
                { return false; }

                // An empty list leaves the plan with no stored rows and still counts as success.
                if (xLstNew.Count == 0) { return true; }

                return UpLoadDBActual(DBConn, xLstNew);
            }
            catch { return false; }
        }

        public static bool UpLoadByPlanID(SqlConnection DBConn, string xPlanID)
        {
            // Rewrites one plan's table rows from the cached rows of that plan.
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjMoPlanWFItem1 WHERE xPlanID = '" + SqlText(xPlanID) + "'", false))
                { return false; }

                List<MoPlanWFItem> mLstNew = mLst.FindAll(p => p.xPlanID == xPlanID);
                // The delete has already run, so when the cache holds no rows for the plan the
                // table is left without them and false is returned.
                if (mLstNew.Count == 0) { return false; }

                return UpLoadDBActual(DBConn, mLstNew);
            }
            catch { return false; }
        }

        public static bool UpLoadByID(SqlConnection DBConn, List<MoPlanWFItem> xLstNew)
        {
            // Rewrites the table rows of the plan named by the first row of the list. The list is
            // expected to hold one plan's rows: only the first row's plan is deleted before every
            // row is inserted.
            try
            {
                // An empty list returns false before anything is deleted.
                if (xLstNew.Count == 0) { return false; }
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjMoPlanWFItem1 WHERE xPlanID = '" + SqlText(xLstNew[0].xPlanID) + "'", false))
                { return false; }


                return UpLoadDBActual(DBConn, xLstNew);
            }
            catch { return false; }
        }

        //------------------Download SQL DB---------------------------------------

        public static List<MoPlanWFItem> ActualDBDownLoad(SqlDataReader oReader)
        {
            // Turns each reader row into a MoPlanWFItem, reading columns by name; xUserId and
            // xTimeStamp are not read. Values pass through ToString, so a NULL column becomes an
            // empty string and the number or bool conversion throws; the exception is rethrown and
            // the partly built list is lost.
            try
            {
                List<MoPlanWFItem> xLst = new List<MoPlanWFItem>();

                while (oReader.Read())
                {
                    MoPlanWFItem xNew = new MoPlanWFItem();
                    xNew.xPlanID = oReader["xPlanID"].ToString().Trim();
                    xNew.xWFID9 = oReader["xWFID9"].ToString().Trim();
                    xNew.xItemID = oReader["xItemID"].ToString().Trim();
                    xNew.xItemMajor = Convert.ToBoolean(oReader["xItemMajor"].ToString().Trim());
                    xNew.xCompName = oReader["xCompName"].ToString().Trim();
                    xNew.xQty = Convert.ToDouble(oReader["xQty"].ToString());
                    xNew.xRate = Convert.ToDouble(oReader["xRate"].ToString());
                    xNew.xItemSeqNo = Convert.ToInt32(oReader["xItemSeqNo"].ToString());
                    xNew.xWFSeqNo = Convert.ToInt32(oReader["xWFSeqNo"].ToString());

                    xLst.Add(xNew);
                }

                return xLst;
            }
            catch
            {
                throw;
            }
        }

        public static bool DownLoadAll(SqlConnection DBConn)
        {
            try
            {
                // The cache is emptied before the query, so if the query or a conversion fails the
                // cache stays empty and the message is shown.
                mLst.Clear();
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjMoPlanWFItem1", DBConn);
                cmd.CommandType = CommandType.Text;

                // The reader is disposed when the block ends, also when reading throws.
                using (SqlDataReader oReader = cmd.ExecuteReader())
                {
                    mLst.AddRange(ActualDBDownLoad(oReader));
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        //------------------Get All From Table/ ReCalculate-----------------------
        public static bool AddItemsToAllWF(SqlConnection DBConn, string xxPlanID, List<string> xLstWF, List<string> xLstItems)
        {
            try
            {
                // Drops cached rows of this plan for the chosen xWFID9 values; the later removal
                // of every row of the plan covers these too.
                mLst.RemoveAll(p => p.xPlanID == xxPlanID && xLstWF.Contains(p.xWFID9));
                // xWFSeqNo is never raised here, so every new row gets 0, while xItemSeqNo counts
                // across all WFs: two WFs with two one-composition items each give item numbers 0,
                // 1, 2 and 3.
                int xWFSeqNo = 0;
                int xItemSeqNo = 0;

                List<MoPlanWFItem> mLstNew = new List<MoPlanWFItem>();

                foreach (string xWFID9 in xLstWF)
                {
                    // Only items that WFItems lists for this xWFID9 are used; a requested item
                    // that is not listed for one WF is skipped there only.
                    List<string> mLstItemsForWF = WFItems.GetLstItemIDForWFID9(xWFID9);
                    foreach (string xItemID in xLstItems)
                    {
                        if (mLstItemsForWF.Contains(xItemID))
                        {
                            Resource tItem = new Resource();
                            if (Resources.xGetByID(xItemID, out tItem))
                            {
                                double xQty = 0;
                                // The first character of the item ID picks the quantity source:
                                // "1" uses ItemQuantitys, "2" uses StQuants, any other leaves 0.
                                // An empty ID makes Substring throw, the catch returns false and
                                // the cache keeps the earlier removal.
                                if (xItemID.Substring(0, 1) == "1")
                                {
                                    xQty = ItemQuantitys.xGetQtyWF9(xWFID9, tItem);
                                }
                                else if (xItemID.Substring(0, 1) == "2")
                                {
                                    xQty = StQuants.xGetWFItemQty(tItem.xID, xWFID9);
                                }

                                double xRate = ItemRates.xGetDefaultRate(tItem.xID);
                                List<string> xLstComp = ResCompositions.xGetDistComp(tItem.xID);
                                // The quantity is divided once by the composition count and each
                                // row gets that share. For example, 120 with 2 compositions gives
                                // 60 on each of the two rows.
                                xQty = xQty / xLstComp.Count;
                                // An item with no compositions adds no rows.
                                for (int i = 0; i < xLstComp.Count; i++)
                                {
                                    double tQty = xQty;
                                    mLstNew.Add(new MoPlanWFItem(xxPlanID, xWFID9, xItemID, xLstComp[i], tQty, xRate, xItemSeqNo++, xWFSeqNo));
                                }
                            }
                        }
                    }
                }
                // The result of the table write is ignored, so true is returned even if it failed.
                UpLoadSinglePlan(DBConn, xxPlanID, mLstNew);
                // Every cached row of the plan is replaced, including rows of WFs not in xLstWF,
                // matching the table after the plan was rewritten.
                mLst.RemoveAll(p => p.xPlanID == xxPlanID);
                mLst.AddRange(mLstNew);
                return true;
            }
            catch { return false; }
        }

        public static bool AddByWFItem(SqlConnection DBConn, string xPlanID, TreeView TVWFItems, string MajorMinorId)
        {
            // Rebuilds a plan from a checked tree: each chosen item gets one row per composition
            // with the major flag set, followed by rows for its minor items from ItemMajorMinors
            // under MajorMinorId. The table rows and the cached rows of the plan are both replaced
            // by the result.
            try
            {
                int xItemSeqNo = 0;
                int xWFSeqNo = 0;

                List<MoPlanWFItem> mLstNew = new List<MoPlanWFItem>();

                // The tree has four levels: root nodes, their children, WF nodes named by xWFID9,
                // and item nodes named by item ID.
                foreach (TreeNode mPhase in TVWFItems.Nodes)
                {
                    foreach (TreeNode mWFC in mPhase.Nodes)
                    {
                        foreach (TreeNode mWF in mWFC.Nodes)
                        {
                            string xWFID9 = mWF.Name;
                            // The counter rises for every WF node, chosen or not, so sequence
                            // numbers can have gaps: with three WFs where only the third has
                            // checked items, its rows get xWFSeqNo 3.
                            xWFSeqNo++;
                            foreach (TreeNode mItems in mWF.Nodes)
                            {
                                // A checked node at the second or WF level takes every item under
                                // it; a checked root node alone does not.
                                if (mWFC.Checked || mWF.Checked || mItems.Checked)
                                {
                                    Resource xItem = new Resource();
                                    string xItemID = mItems.Name;
                                    if (Resources.xGetByID(xItemID, out xItem))
                                    {
                                        double xQty = 0;
                                        if (xItemID.Substring(0, 1) == "1")
                                        {
                                            xQty = ItemQuantitys.xGetQtyWF9(xWFID9, xItem);
                                        }
                                        else if (xItemID.Substring(0, 1) == "2")
                                        {
                                            xQty = StQuants.xGetWFItemQty(xItem.xID, xWFID9);
                                        }

                                        double xRate = ItemRates.xGetDefaultRate(xItem.xID);
                                        // Example: a major item with 2 compositions and one minor
                                        // with 1 composition gives item numbers 0 and 1 to the
                                        // major rows and 2 to the minor row, all under the same
                                        // xWFSeqNo.
                                        List<string> xLstComp = ResCompositions.xGetDistComp(xItemID);
                                        xQty = xQty / xLstComp.Count;

                                        for (int i = 0; i < xLstComp.Count; i++)
                                        {
                                            double tQty = xQty;
                                            mLstNew.Add(new MoPlanWFItem(xPlanID, xWFID9, xItemID, xLstComp[i], true, tQty, xRate, xItemSeqNo++, xWFSeqNo));
                                        }

                                        // Minors are looked up for the major item just handled; an
                                        // unknown minor ID is skipped.
                                        List<string> xLstItems = ItemMajorMinors.xGetListMinorByMajorItemID(MajorMinorId, xItemID).Select(p => p.xItemIDMinor).ToList();
                                        for (int t = 0; t < xLstItems.Count; t++)
                                        {
                                            // xItemID is reused for the minor; the outer loop
                                            // reads a fresh name from the next item node, so
                                            // nothing depends on its old value.
                                            xItemID = xLstItems[t];
                                            if (Resources.xGetByID(xItemID, out xItem))
                                            {
                                                xQty = 0;
                                                if (xItemID.Substring(0, 1) == "1")
                                                {
                                                    xQty = ItemQuantitys.xGetQtyWF9(xWFID9, xItem);
                                                }
                                                else if (xItemID.Substring(0, 1) == "2")
                                                {
                                                    xQty = StQuants.xGetWFItemQty(xItem.xID, xWFID9);
                                                }

                                                xRate = ItemRates.xGetDefaultRate(xItem.xID);
                                                xLstComp = ResCompositions.xGetDistComp(xItemID);
                                                xQty = xQty / xLstComp.Count;

                                                for (int i = 0; i < xLstComp.Count; i++)
                                                {
                                                    double tQty = xQty;
                                                    // Minor rows carry false as the major flag, which
                                                    // PopTV and xPopWBFixedCols use to colour or hide
                                                    // them.
                                                    mLstNew.Add(new MoPlanWFItem(xPlanID, xWFID9, xItemID, xLstComp[i], false, tQty, xRate, xItemSeqNo++, xWFSeqNo));
                                                }


                                            }
                                        }

                                    }
                                }

                            }
                        }
                    }
                }
                // As in AddItemsToAllWF, the write's result is ignored and true is returned.
                UpLoadSinglePlan(DBConn, xPlanID, mLstNew);

                mLst.RemoveAll(p => p.xPlanID == xPlanID);
                mLst.AddRange(mLstNew);
                return true;
            }
            catch { return false; }
        }

        public static bool AddSingleWFItem(SqlConnection DBConn, string xPlanID, TreeView TV, TreeView TVSel)
        {
            // Adds the item selected in a four-level tree to the plan and redraws TVSel. Returning
            // true covers both success and the cases where nothing is added.
            try
            {
                // Only item nodes on the fourth level (Level 3) are used; any other selection adds
                // nothing.
                if ((TV.SelectedNode == null) || (TV.SelectedNode.Level != 3)) { return true; }

                string xItemId = TV.SelectedNode.Name;
                Resource xItem = Resources.xGetByID(xItemId);

                string xWFID9 = TV.SelectedNode.Parent.Name;
                // If the item is already in this WF of the plan, in any composition, nothing is
                // added.
                if (mLst.Exists(p => p.xPlanID == xPlanID && p.xWFID9 == xWFID9 && p.xItemID == xItemId)) { return true; }

                int xWFSeqNo = 0;
                List<MoPlanWFItem> xLstTemp = mLst.FindAll(p => p.xPlanID == xPlanID && p.xWFID9 == xWFID9);
                int xItemSeqNo = 0;
                if (xLstTemp.Count == 0)  // New WF
                {
                    xLstTemp = mLst.FindAll(p => p.xPlanID == xPlanID);
                    if (xLstTemp.Count > 0)
                    {
                        // A WF new to the plan goes after the highest existing WF number: with
                        // numbers 0, 1 and 4 in use it gets 5. For an empty plan both numbers stay
                        // 0.
                        xWFSeqNo = xLstTemp.Select(p => p.xWFSeqNo).OrderByDescending(p => p).First() + 1;
                    }
                }
                else  // existing WF
                {
                    // For a WF already in the plan the row with the highest item number gives both
                    // values: if it has WF number 2 and item number 3, the new rows get WF number
                    // 2 and items 4, 5 and so on.
                    MoPlanWFItem tWFItem = xLstTemp.OrderByDescending(p => p.xItemSeqNo).First();
                    xWFSeqNo = tWFItem.xWFSeqNo;
                    xItemSeqNo = tWFItem.xItemSeqNo + 1;
                }

                //----Generate--------------------------------
                List<MoPlanWFItem> mLstNew = new List<MoPlanWFItem>();
                double xQty = 0;
                if (xItem.xID.Substring(0, 1) == "1")
                {
                    xQty = ItemQuantitys.xGetQtyWF9(xWFID9, xItem);
                }
                else if (xItem.xID.Substring(0, 1) == "2")
                {
                    xQty = StQuants.xGetWFItemQty(xItem.xID, xWFID9);
                }

                double xRate = ItemRates.xGetDefaultRate(xItem.xID);
                List<string> xLstComp = ResCompositions.xGetDistComp(xItem.xID);
                xQty = xQty / xLstComp.Count;
                for (int i = 0; i < xLstComp.Count; i++)
                {
                    double tQty = xQty;
                    mLstNew.Add(new MoPlanWFItem(xPlanID, xWFID9, xItem.xID,
                                                        xLstComp[i], tQty, xRate, xItemSeqNo++, xWFSeqNo));
                }

                // xClear is false, so only the new rows are cached and inserted; the rest of the
                // plan is untouched, and the insert's result is not checked.
                AddRange(DBConn, mLstNew, false);
                // The tree is rebuilt with minors shown, then the new item's node under its WF
                // node is selected and its WF expanded.
                PopTV(xPlanID, TVSel, true);
                if (TVSel.Nodes[xWFID9].Nodes[xItem.xID] != null)
                {
                    TVSel.Nodes[xWFID9].Expand();
                    TVSel.SelectedNode = TVSel.Nodes[xWFID9].Nodes[xItem.xID];
                }

                return true;
            }
            catch { return false; }
        }

        //------------------Delete -----------------------------------------------
        public static bool Delete(SqlConnection DBConn, string xPlanID)
        {
            // Removes the plan from the cache before the table delete, whose result is ignored;
            // true is returned unless something throws.
            try
            {
                mLst.RemoveAll(p => p.xPlanID == xPlanID);
                string mStr = "DELETE FROM dbo.PTM_PrjMoPlanWFItem1 WHERE xPlanID = '" + SqlText(xPlanID) + "'";
                CQSQL.ExeNonQuery(DBConn, mStr, false);
                return true;
            }
            catch { return false; }
        }

        public static bool DeleteSingle(SqlConnection DBConn, string xPlanID, string xMajorMinorID, TreeView TV)
        {
            try
            {
                // In the tree PopTV draws, level 0 holds WF nodes and level 1 their items, so the
                // selected item's parent name is its xWFID9.
                if ((TV.SelectedNode == null) || (TV.SelectedNode.Level == 0)) { return false; }
                string WFID = TV.SelectedNode.Parent.Name;
                string xItemID = TV.SelectedNode.Name;

                string mStr = "DELETE FROM dbo.PTM_PrjMoPlanWFItem1 WHERE xPlanID = '" + SqlText(xPlanID) + "'";
                mStr = mStr + " AND xWFID9 ='" + SqlText(WFID) + "' AND xItemID = '" + SqlText(xItemID) + "'";
                // This removes every composition row of the item in that WF; if the delete fails
                // nothing else changes.
                if (!CQSQL.ExeNonQuery(DBConn, mStr, false)) { return false; }

                mLst.RemoveAll(p => p.xPlanID == xPlanID && p.xWFID9 == WFID && p.xItemID == xItemID);

                // The minor items defined for the deleted item under xMajorMinorID are removed
                // from the same WF as well.
                List<string> xLstMinors = ItemMajorMinors.xGetListMinorByMajorItemID(xMajorMinorID, xItemID).Select(p => p.xItemIDMinor).ToList();
                for (int i = 0; i < xLstMinors.Count; i++)
                {
                    mStr = "DELETE FROM dbo.PTM_PrjMoPlanWFItem1 WHERE xPlanID = '" + SqlText(xPlanID) + "'";
                    mStr = mStr + " AND xWFID9 ='" + SqlText(WFID) + "' AND xItemID = '" + SqlText(xLstMinors[i]) + "'";
                    // A minor leaves the cache only when its table delete succeeded, keeping cache
                    // and table matched row by row.
                    if (CQSQL.ExeNonQuery(DBConn, mStr, false))
                    {
                        mLst.RemoveAll(p => p.xPlanID == xPlanID && p.xWFID9 == WFID && p.xItemID == xLstMinors[i]);
                    }
                }
                // After the rebuild the WF node is reselected; when its last row was deleted the
                // node is gone, the selection is null and true is returned.
                PopTV(xPlanID, TV, true);
                TV.SelectedNode = TV.Nodes[WFID];
                if (TV.SelectedNode == null) { return true; }
                TV.SelectedNode.Expand();
                return true;
            }
            catch { return false; }
        }

        public static bool DeletePlan(SqlConnection DBConn, string xPlanID)
        {
            // Unlike Delete, the cache keeps the plan's rows when the table delete fails.
            try
            {
                string mStr = "DELETE FROM dbo.PTM_PrjMoPlanWFItem1 WHERE xPlanID = '" + SqlText(xPlanID) + "'";
                if (!CQSQL.ExeNonQuery(DBConn, mStr, false)) { return false; }
                mLst.RemoveAll(p => p.xPlanID == xPlanID);
                return true;
            }
            catch { return false; }
        }
        //------------------Manipulations-----------------------------------------
        public static void UpOrDown(SqlConnection DBConn, TreeView TV, bool MoveUp)
        {
            // Works on the whole cache, not one plan: rows are ordered by xItemSeqNo, and each row
            // whose xPlanID equals the selected node's name swaps its xItemSeqNo with the row
            // before it. MoveUp false reverses the order first, so the swap is with the row after
            // it. The whole table is then rewritten.
            try
            {
                if (TV.SelectedNode == null) { return; }
                string xTempID = TV.SelectedNode.Name;
                if (mLst.Count < 2) { return; }
                mLst = mLst.OrderBy(p => Convert.ToInt32(p.xItemSeqNo)).ToList();
                // Duplicate numbers are replaced by list positions: numbers 0, 0, 1 become 0, 1,
                // 2, so each swap exchanges distinct values.
                if (mLst.Count() != mLst.Select(p => p.xItemSeqNo).Distinct().Count())
                {
                    for (int i = 0; i < mLst.Count; i++) { mLst[i].xItemSeqNo = i; }
                }

                if (!MoveUp) { mLst.Reverse(); }
                // Nothing moves when the first row in the current order already matches.
                if (mLst[0].xPlanID == xTempID) { return; }
                for (int i = 1; i < mLst.Count; i++)
                {
                    if (mLst[i].xPlanID == xTempID)
                    {
                        int mTemp = mLst[i].xItemSeqNo;
                        mLst[i].xItemSeqNo = mLst[i - 1].xItemSeqNo;
                        mLst[i - 1].xItemSeqNo = mTemp;
                    }
                }
                // UpLoad deletes every table row and reinserts the whole cache; its result is
                // ignored.
                UpLoad(DBConn);
                PTMFunctions.SelectNode(TV, xTempID, true);
            }
            catch { }
        }

        public static void xResetQty(SqlConnection DBCQConn, string xPlanID)
        {
            // Recomputes each row's quantity of one plan from ItemQuantitys or StQuants and writes
            // the plan back. Rows whose item is unknown keep their old quantity.
            try
            {
                List<MoPlanWFItem> xLstThisPlan = mLst.FindAll(p => p.xPlanID == xPlanID);
                for (int i = 0; i < xLstThisPlan.Count; i++)
                {
                    string xItemID = xLstThisPlan[i].xItemID;
                    string xWFID9 = xLstThisPlan[i].xWFID9;
                    Resource xItem = new Resource();
                    if (Resources.xGetByID(xItemID, out xItem))
                    {
                        double xQty = 0;
                        if (xItemID.Substring(0, 1) == "1")
                        {
                            xQty = ItemQuantitys.xGetQtyWF9(xWFID9, xItem);
                        }
                        else if (xItemID.Substring(0, 1) == "2")
                        {
                            xQty = StQuants.xGetWFItemQty(xItem.xID, xWFID9);
                        }

                        List<MoPlanWFItem> xLstItemRows = xLstThisPlan.FindAll(p => p.xWFID9 == xWFID9 && p.xItemID == xItemID);
                        // The quantity is split evenly over the rows sharing this work front and
                        // item. For example, 90 over 3 rows gives 30 per row.
                        xQty = xQty / xLstItemRows.Count;
                        for (int j = 0; j < xLstItemRows.Count; j++)
                        {
                            // Each share is rounded to two places, so 100 over 3 rows stores 33.33
                            // on each. A WF and item pair with several rows is recomputed once per
                            // row, giving the same value every time.
                            xLstItemRows[j].xQty = Math.Round(xQty, 2);
                        }
                    }
                }
                // The rows are the cache's own objects, so the cache already holds the new values;
                // this call rewrites the plan's table rows and does nothing for a plan with no
                // rows.
                MoPlanWFItems.UpLoadByID(DBCQConn, xLstThisPlan);
            }
            catch { }
        }

        public static void xSaveQty(SqlConnection DBCQConn, IWorkbook xWB, string xPlanID)
        {
            // Reads quantity and rate edits from the active worksheet laid out by PopWSDetails:
            // column 0 holds xWFID9, column 1 the item ID, column 3 the composition, column 6 the
            // quantity and column 7 the rate.
            try
            {
                List<MoPlanWFItem> xLstThisPlan = mLst.FindAll(p => p.xPlanID == xPlanID);

                Worksheet ws = xWB.Worksheets.ActiveWorksheet;
                CellRange rg = ws.GetUsedRange();
                // Row 0 is the header and is skipped.
                for (int i = 1; i <= rg.BottomRowIndex; i++)
                {
                    Row xRow = ws.Rows[i];
                    // WF heading rows leave columns 0 and 1 empty, so only item rows pass this
                    // check.
                    if ((xRow[0].Value != null) && ((xRow[0].Value).ToString() != "")
                            && (xRow[1].Value != null) && ((xRow[1].Value).ToString() != "")
                            && (xRow[2].Value != null) && ((xRow[2].Value).ToString() != ""))
                    {
                        string xWFID9 = (xRow[0].Value).ToString();
                        string xItemID = (xRow[1].Value).ToString();
                        string xCompName = (xRow[3].Value).ToString();

                        Resource xItem = new Resource();
                        // The row must resolve to a known resource and its ID must be at least
                        // nine characters; otherwise the line is ignored.
                        if ((Resources.xGetByID(xItemID, out xItem)) && (xItemID.Length >= 9))
                        {
                            MoPlanWFItem xPWItem = xLstThisPlan.Find(p => p.xWFID9 == xWFID9 && p.xItemID == xItem.xID && p.xCompName == xCompName);
                            if (xPWItem != null)
                            {
                                double xQty = 0; double xRate = 0;
                                // TryParse uses the current culture; a cell that does not parse
                                // leaves the stored value unchanged.
                                if (double.TryParse((xRow[6].Value).ToString(), out xQty))
                                {
                                    xPWItem.xQty = xQty;
                                }

                                if (double.TryParse((xRow[7].Value).ToString(), out xRate))
                                {
                                    xPWItem.xRate = xRate;
                                }
                            }
                        }
                    }
                }

                // All rows of the plan are rewritten, edited or not.
                MoPlanWFItems.UpLoadByID(DBCQConn, xLstThisPlan);
            }
            catch { }
        }

        public static void xResetRates(SqlConnection DBConn, string xPlanID)
        {
            try
            {
                List<MoPlanWFItem> xLstThisPlan = mLst.FindAll(p => p.xPlanID == xPlanID);
                // General rates are computed first, so the per-row lookups below read the current
                // values.
                ItemRates.xCalcItemCompGenRates();
                foreach (MoPlanWFItem xRow in xLstThisPlan)
                {
                    xRow.xRate = Math.Round(ItemRates.xGetGenRate(xRow.xItemID, xRow.xCompName), 2);
                }

                UpLoadByID(DBConn, xLstThisPlan);
            }
            catch { }
        }
        //------------------Pop WorkSheet For Edit--------------------------------
        public static void PopWS123(IWorkbook WB, string xPlanID)
        {
            // Fills the active worksheet with the plan's rows grouped by xWFID9: a blue heading
            // row with the WF ID and name, then one row per cached row with its item name and
            // composition. Column 0 holds IDs and is hidden.
            try
            {
                WB.BeginUpdate();
                Worksheet ws = WB.Worksheets.ActiveWorksheet;
                CellRange CRAll = ws.GetUsedRange();
                CRAll.Clear();


                Row xRow = ws.Rows[0];
                xRow.Font.Bold = true;
                ws.Columns[0].Visible = false;
                xRow[0].Value = "xPlanID";
                xRow[1].Value = "Name";
                xRow[2].Value = "Composition";
                ws.Columns[1].Width = 600;

                ws.FreezeRows(0);


                List<MoPlanWFItem> xLst = mLst.FindAll(p => p.xPlanID == xPlanID);
                int iRow = 1;

                // Distinct keeps the order in which each xWFID9 first appears in the cache;
                // sequence numbers are not used here.
                List<string> xLstWF = xLst.Select(p => p.xWFID9).Distinct().ToList();
                for (int i = 0; i < xLstWF.Count; i++)
                {
                    List<MoPlanWFItem> xLstWFItems = xLst.FindAll(p => p.xWFID9 == xLstWF[i]);
                    xRow = ws.Rows[iRow++];
                    xRow[0].Value = xLstWF[i];
                    xRow[1].Value = WorkFronts.xGetByID(xLstWF[i]).xName;
                    xRow.Font.Color = Color.DarkBlue;

                    for (int j = 0; j < xLstWFItems.Count; j++)
                    {
                        xRow = ws.Rows[iRow++];
                        xRow[0].Value = xLstWFItems[j].xPlanID;
                        xRow[1].Value = Resources.xGetByID(xLstWFItems[j].xItemID).xName;
                        xRow[2].Value = xLstWFItems[j].xCompName;

                    }
                }
                // EndUpdate in finally pairs with the BeginUpdate above even when filling fails.
                ws.Columns.AutoFit(0, 3);
            }
            catch { }
            finally { WB.EndUpdate(); }
        }

        public static void PopWSDetails(IWorkbook WB, Phase mPlan, bool ShowMinors)
        {
            // Lays out the item rows with xPopWBFixedCols, then replaces columns 6 and 7 with the
            // quantity and rate, and adds an amount column. Only rows whose hidden keys match a
            // cached row of this plan get values.
            try
            {
                WB.BeginUpdate();
                xPopWBFixedCols(WB, mPlan, ShowMinors);
                Worksheet ws = WB.Worksheets.ActiveWorksheet;
                // Clearing these columns removes the WorkDone and Balanced headers and empty cells
                // written by xPopWBFixedCols.
                ws.Columns[6].Clear();
                ws.Columns[7].Clear();

                Row xRow;
                xRow = ws.Rows[0];
                xRow[6].Value = "Quantity";
                xRow[7].Value = "Rate";
                xRow[8].Value = "Amount";

                int maxRow = ws.GetUsedRange().BottomRowIndex;
                // Row 1 is the first WF heading, so filling starts at row 2; later heading rows
                // have empty key cells and find no match.
                for (int i = 2; i <= maxRow; i++)
                {
                    xRow = ws.Rows[i];
                    string xWFID9 = (xRow[0].Value).ToString();
                    string xItemID9 = (xRow[1].Value).ToString();
                    string xCompName = (xRow[3].Value).ToString();
                    MoPlanWFItem xPlenWFItem = mLst.Find(p => p.xPlanID == mPlan.xID && p.xWFID9 == xWFID9 && p.xItemID == xItemID9 && p.xCompName == xCompName);
                    if (xPlenWFItem != null)
                    {
                        xRow[6].Value = Math.Round(xPlenWFItem.xQty, 2);
                        xRow[7].Value = xPlenWFItem.xRate;
                        // Amount is quantity times rate rounded to two places: 2.5 at rate 4 gives
                        // 10.
                        xRow[8].Value = Math.Round((xPlenWFItem.xQty * xPlenWFItem.xRate), 2);
                    }

                }
            }
            catch { }
            finally { WB.EndUpdate(); }
        }

        public static void PopChkSelInRevTV(string xPlanID, TreeView TV)
        {
            // Clears every check mark in a four-level tree, collapses it, then checks the item
            // node of each row of the plan and expands the path to it.
            try
            {
                foreach (TreeNode mPh in TV.Nodes)
                {
                    mPh.Checked = false;
                    foreach (TreeNode mWFC in mPh.Nodes)
                    {
                        mWFC.Checked = false;
                        foreach (TreeNode mWF in mWFC.Nodes)
                        {
                            mWF.Checked = false;
                            foreach (TreeNode mItem in mWF.Nodes)
                            {
                                mItem.Checked = false;
                            }
                        }
                    }
                }

                TV.CollapseAll();
                List<MoPlanWFItem> xList = mLst.FindAll(p => p.xPlanID == xPlanID);
                for (int i = 0; i < xList.Count; i++)
                {
                    // Nodes are found by prefixes of xWFID9: the root by its first three
                    // characters, the child by its first six and the WF node by the whole ID. A
                    // row whose path is missing from the tree is skipped; an ID shorter than six
                    // characters throws and the remaining rows are not marked.
                    TreeNode mPh = TV.Nodes[xList[i].xWFID9.Substring(0, 3)];
                    if (mPh != null)
                    {
                        TreeNode mC = mPh.Nodes[xList[i].xWFID9.Substring(0, 6)];
                        if (mC != null)
                        {
                            TreeNode mWF = mC.Nodes[xList[i].xWFID9];
                            if (mWF != null)
                            {
                                TreeNode mItem = mWF.Nodes[xList[i].xItemID];
                                if (mItem != null)
                                {
                                    mItem.Checked = true;
                                    if (!mPh.IsExpanded) mPh.Expand();
                                    if (!mC.IsExpanded) mC.Expand();
                                    if (!mWF.IsExpanded) mWF.Expand();
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }
        public static void PopTV(string xPlanID, TreeView TV, bool xShowMinorsMinors)
        {
            // Draws the plan as a two-level tree, WF nodes keyed by xWFID9 with item nodes below
            // them, ordered by xWFSeqNo and then xItemSeqNo. The move and delete methods depend on
            // this layout.
            try
            {
                TV.Nodes.Clear();
                List<MoPlanWFItem> xList = mLst.FindAll(p => p.xPlanID == xPlanID)
                                                .OrderBy(p => p.xWFSeqNo).ThenBy(p => p.xItemSeqNo).ToList();
                if (!xShowMinorsMinors) { xList.RemoveAll(p => p.xItemMajor == false); }

                for (int i = 0; i < xList.Count; i++)
                {
                    // Looking the WF node up by key means rows of one WF land under a single node
                    // even if they are not adjacent after sorting.
                    TreeNode xNodeWF = TV.Nodes[xList[i].xWFID9];
                    if (xNodeWF == null)
                    {
                        string xWFName = WorkFronts.xGetNameByID(xList[i].xWFID9.Substring(0, 3)) + " : " +
                                            WorkFronts.xGetNameByID(xList[i].xWFID9.Substring(0, 6)) + " : " +
                                            WorkFronts.xGetNameByID(xList[i].xWFID9);
                        xNodeWF = TV.Nodes.Add(xList[i].xWFID9, xWFName);
                    }

                    // Add Resource
                    string xTemp = "";
                    // Each row gets its own item node, so an item with two compositions shows
                    // twice under the same key; a composition named "Default" adds no suffix.
                    if (xList[i].xCompName != "Default") { xTemp = " (" + xList[i].xCompName + ")"; }
                    TreeNode xNodeItem = xNodeWF.Nodes.Add(xList[i].xItemID, Resources.xGetNameFromID(xList[i].xItemID) + xTemp);

                    if (!xList[i].xItemMajor)
                    {
                        xNodeItem.ForeColor = Color.DarkBlue;
                    }
                }
            }
            catch { }
        }

        public static void RemoveWFItemTVNodes(string xPlanID, TreeView TV)
        {
            // Removes item nodes from a tree whose roots hold WF nodes on the second level,
            // dropping each item that any cached row links to that WF, whatever its plan.
            try
            {
                for (int i = 0; i < TV.Nodes.Count; i++)
                {
                    TreeNode Phs = TV.Nodes[i];
                    for (int j = 0; j < Phs.Nodes.Count; j++)
                    {
                        TreeNode xNodeWF = Phs.Nodes[j];
                        List<MoPlanWFItem> xPlans = mLst.FindAll(p => p.xWFID9 == xNodeWF.Name);
                        for (int k = 0; k < xNodeWF.Nodes.Count; k++)
                        {
                            TreeNode xNodeItem = xNodeWF.Nodes[k];
                            if (xPlans.Exists(p => p.xItemID == xNodeItem.Name))
                            {
                                xNodeItem.Remove();
                                // Stepping back one keeps the loop on the node that slid into the
                                // removed node's position.
                                k--;
                            }
                        }
                    }
                }
            }
            catch { }
        }

        public static void MoveUp(SqlConnection DBCQConn, string xPlanID, TreeView TV)
        {
            // Moves the selected WF node (level 0) or item node (level 1) up by renumbering cached
            // rows, redraws the tree, reselects the moved node and saves the plan's rows to the
            // table.
            try
            {
                if (TV.SelectedNode == null) { return; }
                string xWFID9 = "";
                string xItemID9 = "";
                if (TV.SelectedNode.Level == 0) { xWFID9 = TV.SelectedNode.Name; MoveUpWF(xPlanID, TV); }
                if (TV.SelectedNode.Level == 1) { xWFID9 = TV.SelectedNode.Parent.Name; xItemID9 = TV.SelectedNode.Name; MoveUpItem(xPlanID, TV); }

                PopTV(xPlanID, TV, true);
                if (xItemID9 == "")
                {
                    TV.SelectedNode = TV.Nodes[xWFID9];
                }
                else
                {
                    TV.SelectedNode = TV.Nodes[xWFID9].Nodes[xItemID9];
                }

                // Persisting happens here because the renumbering methods change only the cache.
                UpLoadByPlanID(DBCQConn, xPlanID);
            }
            catch { }
        }

        public static void MoveDown(SqlConnection DBCQConn, string xPlanID, TreeView TV)
        {
            // Mirror of MoveUp; the item move runs only when the node is not a WF node.
            try
            {
                if (TV.SelectedNode == null) { return; }
                string xWFID9 = "";
                string xItemID9 = "";
                if (TV.SelectedNode.Level == 0) { xWFID9 = TV.SelectedNode.Name; MoveDownWF(xPlanID, TV); }
                else if (TV.SelectedNode.Level == 1) { xWFID9 = TV.SelectedNode.Parent.Name; xItemID9 = TV.SelectedNode.Name; MoveDownItem(xPlanID, TV); }

                PopTV(xPlanID, TV, true);
                if (xItemID9 == "")
                {
                    TV.SelectedNode = TV.Nodes[xWFID9];
                }
                else
                {
                    TV.SelectedNode = TV.Nodes[xWFID9].Nodes[xItemID9];
                }

                UpLoadByPlanID(DBCQConn, xPlanID);
            }
            catch { }
        }
        public static void MoveUpWF(string xPlanID, TreeView TV)
        {
            // Gives each WF of the plan its node's index as xWFSeqNo, with the selected node and
            // the one above swapped. Renumbering from the tree makes the numbers consecutive
            // whatever they were before.
            try
            {
                if (TV.SelectedNode.Index == 0) { return; }
                UpDateSeqNoByWF(xPlanID, TV.Nodes[0].Name, 0);
                for (int i = 1; i < TV.Nodes.Count; i++)
                {
                    if (TV.SelectedNode == TV.Nodes[i])
                    {
                        // With nodes A, B, C and C selected: A gets 0, B gets 1, then at i=2 B
                        // gets 2 and C gets 1, so the order becomes A, C, B.
                        UpDateSeqNoByWF(xPlanID, TV.Nodes[i - 1].Name, i);
                        UpDateSeqNoByWF(xPlanID, TV.Nodes[i].Name, (i - 1));
                    }
                    else
                    {
                        UpDateSeqNoByWF(xPlanID, TV.Nodes[i].Name, i);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Same renumbering as MoveUpWF, but for the items under one work front. Index 0 is set to
        /// 0 first, and it takes i when swapped.
        /// </summary>
        public static void MoveUpItem(string xPlanID, TreeView TV)
        {
            try
            {
                TreeNode xNodeWF = TV.SelectedNode.Parent;
                if (TV.SelectedNode.Index == 0) { return; }
                UpDateSeqNoByItem(xPlanID, xNodeWF.Name, xNodeWF.Nodes[0].Name, 0);

                // An item shown twice, once per composition, is updated once per node, and all its
                // rows keep the index of its last node.
                for (int i = 1; i < xNodeWF.Nodes.Count; i++)
                {
                    if (TV.SelectedNode == xNodeWF.Nodes[i])
                    {
                        UpDateSeqNoByItem(xPlanID, xNodeWF.Name, xNodeWF.Nodes[i - 1].Name, i);
                        UpDateSeqNoByItem(xPlanID, xNodeWF.Name, xNodeWF.Nodes[i].Name, (i - 1));
                    }
                    else
                    {
                        UpDateSeqNoByItem(xPlanID, xNodeWF.Name, xNodeWF.Nodes[i].Name, i);
                    }
                }
            }
            catch { }
        }

        public static void MoveDownWF(string xPlanID, TreeView TV)
        {
            // Walks from the last node to the first so the selected node's swap overwrites the
            // plain number given to the node below. With A, B, C and A selected: C gets 2, B gets
            // 1, then B gets 0 and A gets 1, giving B, A, C.
            try
            {
                if (TV.SelectedNode.Index == TV.Nodes.Count - 1) { return; }

                for (int i = TV.Nodes.Count - 1; i >= 0; i--)
                {
                    if (TV.SelectedNode == TV.Nodes[i])
                    {
                        UpDateSeqNoByWF(xPlanID, TV.Nodes[i + 1].Name, i);
                        UpDateSeqNoByWF(xPlanID, TV.Nodes[i].Name, (i + 1));
                    }
                    else
                    {
                        UpDateSeqNoByWF(xPlanID, TV.Nodes[i].Name, i);
                    }
                }
            }
            catch { }
        }

        public static void MoveDownItem(string xPlanID, TreeView TV)
        {
            // Same renumbering as MoveDownWF, applied to the item nodes under the selected item's
            // WF node.
            try
            {
                TreeNode xNodeWFC = TV.SelectedNode.Parent;
                if (TV.SelectedNode.Index == xNodeWFC.Nodes.Count - 1) { return; }

                for (int i = xNodeWFC.Nodes.Count - 1; i >= 0; i--)
                {
                    if (TV.SelectedNode == xNodeWFC.Nodes[i])
                    {
                        UpDateSeqNoByItem(xPlanID, xNodeWFC.Name, xNodeWFC.Nodes[i + 1].Name, i);
                        UpDateSeqNoByItem(xPlanID, xNodeWFC.Name, xNodeWFC.Nodes[i].Name, (i + 1));
                    }
                    else
                    {
                        UpDateSeqNoByItem(xPlanID, xNodeWFC.Name, xNodeWFC.Nodes[i].Name, i);
                    }
                }
            }
            catch { }
        }

        public static void UpDateSeqNoByWF(string xPlanID, string WFID9, int SeqNo)
        {
            // Sets xWFSeqNo on every cached row of the plan and WF; nothing is written to the
            // table here.
            try
            {
                foreach (MoPlanWFItem xItem in mLst.FindAll(p => (p.xPlanID == xPlanID) && (p.xWFID9 == WFID9)))
                {
                    xItem.xWFSeqNo = SeqNo;
                }

            }
            catch { }
        }

        /// <summary>
        /// Every matching row, one per composition of the item, gets the new number. A missing row
        /// changes nothing.
        /// </summary>
        public static void UpDateSeqNoByItem(string xPlanID, string WFID9, string xItemID9, int SeqNo)
        {
            try
            {
                foreach (MoPlanWFItem xItem in mLst.FindAll(p => (p.xPlanID == xPlanID) && (p.xWFID9 == WFID9) && (p.xItemID == xItemID9)))
                {
                    xItem.xItemSeqNo = SeqNo;
                }
            }
            catch { }
        }



        //------------------Get All From List-------------------------------------
        public static bool xGetNewID(out string xNewID)
        {
            // Builds a plan ID one higher than the last cached xPlanID, ordered as text: with
            // "101" and "105" it gives "106"; an empty cache gives "101". A non-numeric ID throws
            // and false is returned with an empty ID. The cache is left sorted by xPlanID.
            xNewID = "";
            try
            {
                if (mLst.Count == 0)
                {
                    xNewID = "101";
                }
                else
                {
                    mLst = mLst.OrderBy(p => p.xPlanID).ToList();
                    xNewID = (Convert.ToInt32((mLst.Last()).xPlanID) + 1).ToString();
                }
                return true;
            }
            catch { return false; }
        }

        public static int xGetNewSeqNo()
        {
            // Highest xItemSeqNo across all plans plus one, 1 for an empty cache and 0 if anything
            // throws.
            try
            {
                if (mLst.Count == 0)
                {
                    return 1;
                }
                return mLst.OrderBy(p => p.xItemSeqNo).Last().xItemSeqNo + 1;
            }
            catch { return 0; }
        }

        public static List<MoPlanWFItem> xGetLstByID(string xPlanID)
        {
            // The returned list is new but its rows are the cache's objects.
            try
            {
                return mLst.FindAll(p => p.xPlanID == xPlanID).ToList();
            }
            catch
            {
                return new List<MoPlanWFItem>();
            }
        }

        public static bool xGet(string xPlanID, string xWFID9, string xItemID, string xCompName, out MoPlanWFItem xMoPlanWFItem)
        {
            // Find yields null when nothing matches, so the out value is null whenever false is
            // returned for a missing row.
            xMoPlanWFItem = new MoPlanWFItem();
            try
            {
                xMoPlanWFItem = mLst.Find(p => p.xPlanID == xPlanID && p.xWFID9 == xWFID9 && p.xItemID == xItemID && p.xCompName == xCompName);
                if (xMoPlanWFItem == null) { return false; }
                return true;
            }
            catch { return false; }
        }

        public static double xGetQty(string xPlanID, string xWFID9, string xItemID, string xCompName)
        {
            try
            {
                // "All" sums the item's quantity over its compositions: two rows of 60 give 120. A
                // missing single composition gives 0.
                if (xCompName == "All")
                {
                    return mLst.FindAll(p => p.xPlanID == xPlanID && p.xWFID9 == xWFID9 && p.xItemID == xItemID).Sum(p => p.xQty);
                }
                MoPlanWFItem xMoPlanWFItem = mLst.Find(p => p.xPlanID == xPlanID && p.xWFID9 == xWFID9 && p.xItemID == xItemID && p.xCompName == xCompName);
                if (xMoPlanWFItem == null) { return 0; }
                return xMoPlanWFItem.xQty;
            }
            catch { return 0; }
        }

        public static List<string> xGetLstWF9ByItem(string xPlanID, string xItemID)
        {
            MoPlanWFItem xMoPlanWFItem = new MoPlanWFItem();
            try
            {
                // WF IDs appear once each, in the order first seen in the cache.
                return mLst.FindAll(p => p.xPlanID == xPlanID && p.xItemID == xItemID).Select(p => p.xWFID9).Distinct().ToList();
            }
            catch
            {
                return new List<string>();
            }
        }

        public static List<string> xGetLstWF9(string xPlanID)
        {
            MoPlanWFItem xMoPlanWFItem = new MoPlanWFItem();
            try
            {
                return mLst.FindAll(p => p.xPlanID == xPlanID).Select(p => p.xWFID9).Distinct().ToList();
            }
            catch
            {
                return new List<string>();
            }
        }

        public static List<MoPlanWFItem> xGetLst()
        {
            try
            {
                // A shallow copy: reordering it leaves the cache alone, but its rows are shared.
                return mLst.ToList();
            }
            catch { return new List<MoPlanWFItem>(); }
        }

        //------------------Worksheet---------------------------------------------
        public static void xPopWBFixedCols(IWorkbook xWB, Phase xPlan, bool ShowMinors)
        {
            // Lays out the active worksheet for one plan: a header row, then for each run of rows
            // with the same xWFID9 a dark red heading with the full WF name, followed by one row
            // per known item. Columns 0 and 1 hold the hidden keys that PopWSDetails and xSaveQty
            // use.
            try
            {
                Row xRow;
                xWB.BeginUpdate();
                DevExp.CheckWBStyle(xWB, "BOLD");
                Worksheet ws = xWB.Worksheets.ActiveWorksheet;

                //clear
                ws.Clear(ws.GetUsedRange());

                //update
                List<MoPlanWFItem> xLst = mLst.FindAll(p => p.xPlanID == xPlan.xID)
                                                    .OrderBy(p => p.xWFSeqNo).ThenBy(p => p.xItemSeqNo).ToList();
                if (!ShowMinors) { xLst.RemoveAll(p => p.xItemMajor == false); }

                // A plan with no rows ends with an empty sheet; finally still calls EndUpdate.
                if (xLst.Count == 0) { return; }
                xRow = ws.Rows[0];
                xRow.Font.Bold = true;
                xRow[0].Value = "WFID";
                xRow[1].Value = "ItemID";
                xRow[2].Value = "Item Name";
                xRow[3].Value = "CompName";
                xRow[4].Value = "Design Qty";
                xRow[5].Value = "Unit";
                xRow[6].Value = "WorkDone Qty";
                xRow[7].Value = "Balanced Qty";

                ws.DefaultColumnWidth = 300;
                ws.Columns[2].Width = 700;

                int iRow = 0;
                string xTempWF = "";
                for (int i = 0; i < xLst.Count; i++)
                {
                    //Get WF
                    if (xTempWF != xLst[i].xWFID9)
                    {
                        // A heading is written each time xWFID9 differs from the previous row, so
                        // the sort order decides where headings fall.
                        iRow += 1;
                        xRow = ws.Rows[iRow];
                        xRow[2].Value = WorkFronts.xGetFullName(xLst[i].xWFID9);
                        ws.Rows[iRow].Font.Color = Color.DarkRed;

                        xTempWF = xLst[i].xWFID9;
                        // The heading is merged across columns 0 to 5 of its row.
                        ws.Range.FromLTRB(0, iRow, 5, iRow).Merge();
                    }

                    //Get Item
                    Resource xItem = new Resource();
                    // Rows whose item is not found write no line, so the sheet can hold fewer item
                    // rows than the cache.
                    if (Resources.xGetByID(xLst[i].xItemID, out xItem))
                    {
                        iRow += 1;
                        xRow = ws.Rows[iRow];
                        xRow[0].Value = xLst[i].xWFID9;
                        xRow[1].Value = xLst[i].xItemID;
                        xRow[2].Value = xItem.xName;
                        xRow[3].Value = xLst[i].xCompName;
                        xRow[4].Value = Math.Round(xLst[i].xQty, 2);
                        xRow[5].Value = Units.xGetNameFromID(xItem.xUnitID);
                        xRow[6].Value = "";
                        xRow[7].Value = "";
                        if (!xLst[i].xItemMajor)
                        {
                            ws.Rows[iRow].Font.Color = Color.DarkBlue;
                        }
                    }
                }

                ws.Columns[0].Visible = false;
                ws.Columns[1].Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        //------------------Import Export-----------------------------------------
        public static bool WritetoFile(bool xOpen)
        {
            // Exports the whole cache to a timestamped CSV. Plan, WF and item are written as
            // names, which ReadFile maps back to IDs, under a header that names the ID columns.
            try
            {
                string xFileName = GVar.Path.DataFile + "311_MoPlanWFItem-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                var csv = new StringBuilder();
                csv.AppendLine("xPlanID,xWFID9,xItemID,xCompName,xQty,xRate,xItemSeqNo");
                for (int i = 0; i < mLst.Count; i++)
                {
                    string xPh = "";
                    // Rows whose plan has no phase name are left out of the file.
                    if (Phases.xGetNameFromID(mLst[i].xPlanID, out xPh))
                    {
                        var xLine = xPh + "," + WorkFronts.xGetNameFromID(mLst[i].xWFID9) + ","
                                                + Resources.xGetNameFromID(mLst[i].xItemID) + ","
                                                + mLst[i].xCompName + ","
                                                + mLst[i].xQty.ToString() + ","
                                                + mLst[i].xRate.ToString() + ","
                                                + mLst[i].xItemSeqNo.ToString();
                        csv.AppendLine(xLine);
                    }
                }
                var xWriter = new StreamWriter(xFileName);
                xWriter.Write(csv);
                xWriter.Close();
                // With xOpen the file is handed to Process.Start after it is written.
                if (xOpen) { Process.Start(xFileName); }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        public static bool ReadFile(SqlConnection DBConn, string xFileName)
        {
            // Imports a CSV written by WritetoFile and then replaces both the cache and the whole
            // table with its rows. If reading or parsing throws, false is returned and the cache
            // is left as it was.
            try
            {
                var xReader = new StreamReader(xFileName);
                List<MoPlanWFItem> xList = new List<MoPlanWFItem>();

                // The first line is the header and is discarded.
                var xLine = xReader.ReadLine();
                while (true)
                {

                    xLine = xReader.ReadLine();
                    if (xLine == null) { break; }

                    List<string> xStrngs = xLine.Split(',').ToList();
                    MoPlanWFItem xItem = new MoPlanWFItem();

                    // Lines with fewer than six fields are skipped, as are lines whose phase, WF
                    // or item name has no ID. The file carries no major flag or xWFSeqNo, so
                    // neither is set here.
                    if (xStrngs.Count() > 5)
                    {
                        string xPlanID = "";
                        if (Phases.xGetIDFromName(xStrngs[0], out xPlanID))
                        {
                            xItem.xPlanID = xPlanID;

                            string xWF9 = "";
                            if (WorkFronts.xGetID9FromName(xStrngs[1], out xWF9))
                            {
                                xItem.xWFID9 = xWF9;
                                string xItemID = "";
                                if (Resources.xGetIDFromName(xStrngs[2], out xItemID))
                                {
                                    xItem.xItemID = xItemID;
                                    xItem.xCompName = xStrngs[3];
                                    xItem.xQty = Convert.ToDouble(xStrngs[4]);
                                    xItem.xRate = Convert.ToDouble(xStrngs[5]);
                                    xItem.xItemSeqNo = Convert.ToInt32(xStrngs[6]);
                                    xList.Add(xItem);
                                }
                            }
                        }
                    }
                }
                // Only after every line parsed is the cache swapped; UpLoad then deletes every
                // table row and inserts the imported ones.
                mLst.Clear();
                mLst.AddRange(xList);
                return UpLoad(DBConn);
            }
            catch { return false; }
        }

        //------------------Checks------------------------------------------------

        public static bool PhExists(string xPhID)
        {
            // True when any cached row belongs to the given plan ID.
            try
            {

                return mLst.Exists(p => p.xPlanID == xPhID);
            }
            catch { return false; }
        }
    }
}
