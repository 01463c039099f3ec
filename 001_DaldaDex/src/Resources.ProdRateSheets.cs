/*
 * Builds WinForms trees and DevExpress worksheet listings from the shared static list mLst.
 * Resource IDs form a hierarchy by length and prefix: a 3-character ID is a group, a 6-character
 * ID starting with a group's ID is a subgroup, and a 9-character ID starting with a subgroup's ID
 * is a leaf. The tree methods walk these levels with nested prefix searches and ask
 * ResCompositions about each leaf. The sheet methods clear the active worksheet, write a bold
 * frozen header row with a hidden ID column, and then list the children of a given 3- or
 * 6-character ID. Errors are swallowed or shown in a message box, not rethrown.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Linq;
namespace DaldaDex
{

    public partial class Resources

    {

        /// <summary>
        /// Builds a tree of groups, subgroups, dark-red leaves and dark-blue composition nodes
        /// under each leaf. When DelNodeIfNoComp is true, pruning runs bottom up after each level's
        /// children are added, so removal cascades. A leaf with no compositions goes first, then a
        /// subgroup left with no leaves, then a group left empty. Any exception stops the build
        /// silently and leaves a partly filled tree.
        /// </summary>
        public static void RI_PopTVAll(System.Windows.Forms.TreeView xTV, bool DelNodeIfNoComp = false)
        {
            try
            {
                xTV.Nodes.Clear();
                // Ordering descending on the bool xIsItem puts true before false. Ties are then
                // broken by the first ID character and then by xSeqNo.
                List<Resource> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderByDescending(p=>p.xIsItem).ThenBy(p=>p.xID.Substring(0,1)).ThenBy(p=>p.xSeqNo).ToList();


                for (int i = 0; i < xLst3.Count; i++)
                {
                    System.Windows.Forms.TreeNode curN3 = xTV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);
                    // Each level rescans the whole of mLst for IDs with the parent's prefix, so
                    // the work grows with list size times node count.
                    List<Resource> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        System.Windows.Forms.TreeNode curNode6 = curN3.Nodes.Add(xLst6[j].xID, xLst6[j].xName);
                        List<Resource> xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID).OrderBy(p => p.xSeqNo).ToList();
                        for (int k = 0; k < xLst9.Count; k++)
                        {
                            System.Windows.Forms.TreeNode curNode9 = curNode6.Nodes.Add(xLst9[k].xID, xLst9[k].xName); curNode9.ForeColor = System.Drawing.Color.DarkRed;
                            // Each distinct composition string serves as both the node key and its
                            // text.
                            List<string> curComp = ResCompositions.xGetDistComp(xLst9[k].xID);
                            for (int l = 0; l < curComp.Count; l++)
                            {
                                curNode9.Nodes.Add(curComp[l], curComp[l]).ForeColor = System.Drawing.Color.DarkBlue;
                            }
                            // Checked after the composition loop, so a leaf counts as empty only
                            // when xGetDistComp returned nothing for it.
                            if (DelNodeIfNoComp == true)
                            {
                                if (curNode9.Nodes.Count == 0)
                                {
                                    curNode9.Remove();
                                }
                            }
                        }
                        // Runs after all of this subgroup's leaves have been added or removed, so
                        // it sees the pruned count.
                        if (DelNodeIfNoComp == true)
                        {
                            if (curNode6.Nodes.Count == 0)
                            {
                                curNode6.Remove();
                            }
                        }
                    }
                    if (DelNodeIfNoComp == true)
                    {
                        if (curN3.Nodes.Count == 0)
                        {
                            curN3.Remove();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds a three-level tree that keeps only leaves for which xCheckIfCRes is true. Those
        /// leaves hang directly under their subgroup, with no composition nodes. Empty subgroups
        /// and groups are always pruned; there is no flag to keep them. Groups are ordered by
        /// xSeqNo alone.
        /// </summary>
        public static void xPopTV_CRes(System.Windows.Forms.TreeView xTV)
        {
            try
            {
                xTV.Nodes.Clear();
                List<Resource> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    System.Windows.Forms.TreeNode curN3 = xTV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);
                    List<Resource> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        System.Windows.Forms.TreeNode curNode6 = curN3.Nodes.Add(xLst6[j].xID, xLst6[j].xName);
                        List<Resource> xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID).OrderBy(p => p.xSeqNo).ToList();
                        for (int k = 0; k < xLst9.Count; k++)
                        {
                            if (ResCompositions.xCheckIfCRes(xLst9[k].xID)) { curNode6.Nodes.Add(xLst9[k].xID, xLst9[k].xName).ForeColor = System.Drawing.Color.DarkRed; }
                        }
                        // Removing after the leaf loop drops subgroups with no qualifying leaf;
                        // the group check below then sees the reduced count.
                        if (curNode6.Nodes.Count == 0) { curNode6.Remove(); }

                    }
                    if (curN3.Nodes.Count == 0) { curN3.Remove(); }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the active sheet with one row per 9-character leaf under every subgroup of
        /// xResID3, showing the subgroup name, leaf name and capacity. Subgroups are sorted by ID,
        /// but each subgroup's leaves keep their mLst order.
        /// </summary>
        public static void xPopWSForProdByResID3(IWorkbook xWB, string xResID3)
        {
            try
            {
                // The finally block pairs this with EndUpdate, so the workbook leaves update mode
                // even if filling fails.
                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                // Clearing only the used range removes the previous listing, including data rows
                // beyond the new count.
                xWS.GetUsedRange().Clear();
                // Called before Styles["BOLD"] is read on the next line, which relies on that
                // style being available.
                DevExp.CheckWBStyle(xWB, "BOLD");
                xWS.Rows[0].Style = xWB.Styles["BOLD"];
                // With DevExpress, freezing at offset 0 keeps the header row visible while
                // scrolling.
                xWS.FreezeRows(0);
                Row xRowCur = xWS.Rows[0];
                xRowCur[0].Value = "xResID";
                xRowCur[1].Value = "Grp Name";
                xRowCur[2].Value = "Resource";
                xRowCur[3].Value = "Capacity";

                // The hidden column keeps each row's resource ID on the sheet so a row can be
                // traced back to its resource.
                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Width = 600;
                xWS.Columns[2].Width = 800;
                xWS.Columns[3].Width = 300;

                // Row 0 is the header; curRow is incremented before each write, so data starts at
                // row 1.
                int curRow = 0;
                List<Resource> xLstSub = mLst.FindAll(
                    p => p.xID.Length == 6
                    && p.xID.Substring(0, 3) == xResID3).OrderBy(p=>p.xID).ToList();
                for (int i = 0; i < xLstSub.Count; i++)
                {
                    // Unlike the subgroup list above, these leaves are not sorted.
                    List<Resource> xLstSubSub = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLstSub[i].xID);
                    for (int j = 0; j < xLstSubSub.Count; j++)
                    {
                            curRow++;
                            xRowCur = xWS.Rows[curRow];
                            xRowCur[0].Value = xLstSubSub[j].xID;
                            xRowCur[1].Value = xLstSub[i].xName;
                            xRowCur[2].Value = xLstSubSub[j].xName;
                            xRowCur[3].Value = xLstSubSub[j].xCapacity;
                    }
                }
            }
            catch (Exception ex)
            {
                // The error text is shown, and the sheet keeps whatever rows were written before
                // the failure.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Lists every resource whose ID is longer than 6 and starts with xResID6, labelling each
        /// row with that subgroup's name. Children keep their mLst order. If xGetByID finds no
        /// match, the method returns after the header, and the finally block still ends the update.
        /// Exceptions here are swallowed without a message, unlike in the 3-character variant.
        /// </summary>
        public static void xPopWSForProdByResID6(IWorkbook xWB, string xResID6)
        {
            try
            {
                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                DevExp.CheckWBStyle(xWB, "BOLD");
                xWS.Rows[0].Style = xWB.Styles["BOLD"];
                xWS.FreezeRows(0);
                Row xRowCur = xWS.Rows[0];
                xRowCur[0].Value = "xResID";
                xRowCur[1].Value = "Grp Name";
                xRowCur[2].Value = "Resource";
                xRowCur[3].Value = "Capacity";

                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Width = 600;
                xWS.Columns[2].Width = 800;
                xWS.Columns[3].Width = 300;
                int curRow = 0;
                // This instance is replaced by xGetByID through its out parameter.
                Resource curResObj = new Resource();
                if (!xGetByID(xResID6, out curResObj)) { return; }

                // The length test is ID length greater than 6, not exactly 9, so any longer ID
                // with this prefix is included. It also keeps Substring(0, 6) from throwing on
                // shorter IDs.
                List<Resource> curSubObj = mLst.FindAll(p => p.xID.Length>6 && p.xID.Substring(0, 6) == xResID6);
                for (int i = 0; i < curSubObj.Count; i++)
                {
                    curRow++;
                    xRowCur = xWS.Rows[curRow];
                    xRowCur[0].Value = curSubObj[i].xID;
                    xRowCur[1].Value = curResObj.xName;
                    xRowCur[2].Value = curSubObj[i].xName;
                    xRowCur[3].Value = curSubObj[i].xCapacity;
                }
            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Produces a rate listing for group xResID3 with a light-gray row per subgroup, each
        /// followed by its 9-character leaves sorted by ID. Every row shows the unit name from
        /// Units.xGetNameFromID and xRate. For example, two subgroups with 3 and 2 leaves use rows
        /// 1 to 7: a subgroup at 1, its leaves at 2 to 4, the next subgroup at 5, its leaves at 6
        /// and 7.
        /// </summary>
        public static void xPopWSForRateByResID3(IWorkbook xWB, string xResID3)
        {
            try
            {
                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                DevExp.CheckWBStyle(xWB, "BOLD");
                xWS.Rows[0].Style = xWB.Styles["BOLD"];
                xWS.FreezeRows(0);
                Row xRowCur = xWS.Rows[0];
                xRowCur[0].Value = "xResID";
                xRowCur[1].Value = "Resource";
                xRowCur[2].Value = "Unit";
                xRowCur[3].Value = "Rate";
                // Set on the whole column before any data is written, so every rate cell below the
                // header is dark blue.
                xWS.Columns[3].Font.Color = System.Drawing.Color.DarkBlue;

                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Width = 800;
                xWS.Columns[2].Width = 300;
                xWS.Columns[3].Width = 300;
                int curRow = 0;

                List<Resource> xLstSub = mLst.FindAll(
                    p => p.xID.Length == 6
                    && p.xID.Substring(0, 3) == xResID3).OrderBy(p=>p.xID).ToList();
                for (int i = 0; i < xLstSub.Count; i++)
                {
                    curRow++;
                    xRowCur = xWS.Rows[curRow];
                    xRowCur[0].Value = xLstSub[i].xID;
                    xRowCur[1].Value = xLstSub[i].xName;
                    xRowCur[2].Value = Units.xGetNameFromID(xLstSub[i].xUnitID);
                    xRowCur[3].Value = xLstSub[i].xRate;
                    // Only subgroup rows get this fill; leaf rows keep the default background,
                    // which separates the blocks.
                    xRowCur.Fill.BackgroundColor = System.Drawing.Color.LightGray;

                    List<Resource> xLstSubSub = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLstSub[i].xID).OrderBy(p => p.xID).ToList();
                    for (int j = 0; j < xLstSubSub.Count; j++)
                    {
                        curRow++;
                        xRowCur = xWS.Rows[curRow];
                        xRowCur[0].Value = xLstSubSub[j].xID;
                        xRowCur[1].Value = xLstSubSub[j].xName;
                        xRowCur[2].Value = Units.xGetNameFromID(xLstSubSub[j].xUnitID);
                        xRowCur[3].Value = xLstSubSub[j].xRate;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Gives a flat rate listing of every resource whose ID is longer than 6 and starts with
        /// xResID6, sorted by ID. It does not first look up the subgroup itself, so there is no
        /// parent row and no gray banding; an unknown ID simply yields only the header.
        /// </summary>
        public static void xPopWSForRateByResID6(IWorkbook xWB, string xResID6)
        {
            try
            {
                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                DevExp.CheckWBStyle(xWB, "BOLD");
                xWS.Rows[0].Style = xWB.Styles["BOLD"];
                xWS.FreezeRows(0);
                Row xRowCur = xWS.Rows[0];
                xRowCur[0].Value = "xResID";
                xRowCur[1].Value = "Resource";
                xRowCur[2].Value = "Unit";
                xRowCur[3].Value = "Rate";

                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Width = 800;
                xWS.Columns[2].Width = 300;
                xWS.Columns[3].Width = 300;

                xWS.Columns[3].Font.Color = System.Drawing.Color.DarkBlue;

                int curRow = 0;

                // The length test is ID length greater than 6, which guards Substring(0, 6) and
                // admits descendants of any length beyond 6.
                List<Resource> curSubObj = mLst.FindAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xResID6).OrderBy(p=>p.xID).ToList();
                for (int i = 0; i < curSubObj.Count; i++)
                {
                    curRow++;
                    xRowCur = xWS.Rows[curRow];
                    xRowCur[0].Value = curSubObj[i].xID;
                    xRowCur[1].Value = curSubObj[i].xName;
                    xRowCur[2].Value = Units.xGetNameFromID(curSubObj[i].xUnitID);
                    xRowCur[3].Value = curSubObj[i].xRate;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on every exit path, including after the error message above.
                xWB.EndUpdate();
            }
        }


    }
}
