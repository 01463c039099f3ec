/*
 * Maintains the in-memory resource list mLst and shows it in grids and trees. IDs form a hierarchy
 * by length: a 3-character top level, 6-character groups whose first 3 characters name the parent,
 * 9-character resources under a group, and 12-character entries under a resource. xDelGarbage
 * reloads the list, writes orphaned groups and resources to a worksheet, removes them and uploads
 * what is left. The tree fillers all read mLst, sort each level by xSeqNo, and use the ID as each
 * node's key so callers can find nodes by Name. Most methods catch every exception, so a failure
 * stops the remaining steps without any report.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

using CQBClasses;

namespace DaldaDex
{
    public partial class Resources
    {
        /// <summary>
        /// Order matters: the sheet is cleared and given its header before the orphan rows are
        /// appended below it, and DownLoad must refill mLst before either check runs. Example:
        /// group "ABC001" is dropped when "ABC" is not among the xGetList3 IDs. The 9-character
        /// check is built after the 6-character removal. The upload runs last, after both removals.
        /// </summary>
        public static void xDelGarbage(Worksheet xWS, SqlConnection dbConn)
        {
            try
            {
                xWS.GetUsedRange().Clear();

                // The range spans columns 0 to 18, but only the first 18 cells (0 to 17) get
                // header text.
                CellRange xHdr = xWS.Range.FromLTRB(0, 0, 18, 0);
                xHdr[0].Value = "ID";
                xHdr[1].Value = "Code";
                xHdr[2].Value = "Resource";
                xHdr[3].Value = "BrandName";
                xHdr[4].Value = "Description";
                xHdr[5].Value = "UnitID";
                xHdr[6].Value = "Unit";
                xHdr[7].Value = "Rate";
                xHdr[8].Value = "TimeDependent";
                xHdr[9].Value = "MultiTask";
                xHdr[10].Value = "Capacity";
                xHdr[11].Value = "AUMF";
                xHdr[12].Value = "SeqNo";
                xHdr[13].Value = "V1";
                xHdr[14].Value = "ClubDist";
                xHdr[15].Value = "AUorBrand";
                xHdr[16].Value = "AdvNoticeDays";
                xHdr[17].Value = "Remark";

                DownLoad(dbConn);

                // The set of valid parents is taken from xGetList3, not from mLst itself.
                List<string> xLst3 = xGetList3().Select(p => p.xID).ToList();
                List<Resource> xInvalid = mLst.FindAll(p => p.xID.Length == 6 && !xLst3.Contains(p.xID.Substring(0, 3)));
                PopInValidResource(xWS, xInvalid, "Invalid Resource");
                mLst.RemoveAll(p => p.xID.Length == 6 && !xLst3.Contains(p.xID.Substring(0, 3)));

                // This list is taken after the invalid groups have already left mLst.
                List<string> xLst6 = xGetList6().Select(p => p.xID).ToList();
                xInvalid = mLst.FindAll(p => p.xID.Length == 9 && !xLst6.Contains(p.xID.Substring(0, 6)));
                PopInValidResource(xWS, xInvalid, "Invalid ResGroup ");
                mLst.RemoveAll(p => p.xID.Length == 9 && !xLst6.Contains(p.xID.Substring(0, 6)));

                RIUpLoadAll(dbConn);
            }
            catch { }
        }

        /// <summary>
        /// Appends one row per resource below the sheet's current last used row, so repeated calls
        /// stack their blocks in order. Example: with only the header on row 0, BottomRowIndex is 0
        /// and the first row goes to row 1. Each row ends with xRemark in column 17 so the reason
        /// can be seen.
        /// </summary>
        private static void PopInValidResource(Worksheet xWS, List<Resource> xLst, string xRemark)
        {
            try
            {
                int xStartRow = xWS.GetUsedRange().BottomRowIndex + 1;
                for (int i = 0; i < xLst.Count; i++)
                {
                    CellRange xRow = xWS.Range.FromLTRB(0, xStartRow + i, 18, xStartRow + i);
                    xRow[0].Value = xLst[i].xID;
                    xRow[1].Value = xLst[i].xCode;
                    // The name comes from a lookup by ID, not from the object in xLst.
                    xRow[2].Value = xGetNameFromID(xLst[i].xID);
                    xRow[3].Value = xLst[i].xBrandName;
                    xRow[4].Value = xLst[i].xDescription;
                    xRow[5].Value = xLst[i].xUnitID;
                    xRow[6].Value = Units.xGetNameFromID(xLst[i].xUnitID);
                    xRow[7].Value = xLst[i].xRate;
                    // The TimeDependent column is filled from xRoundOff.
                    xRow[8].Value = xLst[i].xRoundOff;
                    xRow[9].Value = (int)xLst[i].xMultiTask;
                    xRow[10].Value = xLst[i].xCapacity;
                    xRow[11].Value = xLst[i].xAUMF;
                    xRow[12].Value = xLst[i].xSeqNo;
                    xRow[13].Value = xLst[i].V1;
                    // The ClubDist column is filled from xMTDist.
                    xRow[14].Value = xLst[i].xMTDist;
                    xRow[15].Value = xLst[i].xAUorBrand;
                    xRow[16].Value = xLst[i].xAdvNoticeDays;
                    xRow[17].Value = xRemark;
                }
            }
            catch { }
        }

        /// <summary>
        /// Removes the records in five other tables that refer to one 9-character resource ID. A
        /// failure in one call skips every call after it.
        /// </summary>
        private static void xDeleteDependancy9(SqlConnection DBConn, string xID)
        {
            try
            {
                SSs.xDel_ByMemberID(DBConn, "Resource", xID);
                ReportDefs.xDelAllForResID9(DBConn, xID);
                ResTransfers.xDelAllForResID9(xID);
                ResCompositions.xDelByResID9(DBConn, xID);
                ResQtys.xDelAllForResID9(xID);
            }
            catch { }
        }

        private static void xDeleteDependancy6(SqlConnection DBConn, string xID)
        {
            try
            {
                // Cuts the ID to its group prefix, so a longer ID clears the whole group. An ID
                // shorter than 6 characters makes Substring throw, and nothing is deleted.
                xID = xID.Substring(0, 6);
                SSs.xDel_ByMemberID(DBConn, "Resource", xID);
                ReportDefs.xDelAllForResID6(DBConn, xID);
                ResTransfers.xDelAllForResID6(xID);
                ResCompositions.xDelAllByID6(DBConn, xID);
                ResQtys.xDelAllForResID6(xID);
            }
            catch { }
        }

        /// <summary>
        /// Empties the database table, the cached list and the compositions. There is no catch
        /// here, so if the DELETE throws, mLst is left as it was.
        /// </summary>
        public static void xClearList(SqlConnection DBConn)
        {
            CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjResource  ", false);
            mLst.Clear();
            ResCompositions.xClear(DBConn);
        }

        /// <summary>
        /// Rebuilds the columns before loading nodes. Each node's value array maps to the columns
        /// in order: the ID goes to the hidden column and the name to the visible one. Unlike the
        /// TreeView fillers, the top level here is not filtered by xIsItem.
        /// </summary>
        public static void xPopTL(TreeList TL, bool xShowUnit = false)
        {
            try
            {
                TL.BeginUpdate();
                TL.Columns.Clear();

                TreeListColumn xColID = TL.Columns.Add();
                xColID.Caption = "xID";
                xColID.VisibleIndex = 0;
                // The ID column stays in the tree so it can be read back from a node, but it is
                // not shown.
                xColID.Width = 0;
                xColID.Visible = false;

                TreeListColumn xColName = TL.Columns.Add();
                xColName.Caption = "Name";
                xColName.VisibleIndex = 1;
                xColName.OptionsColumn.AllowEdit = false;

                TL.EndUpdate();
                TL.Nodes.Clear();
                TL.BeginUnboundLoad();

                // Each lower level is found by scanning all of mLst for entries whose ID prefix
                // equals the parent ID.
                List<Resource> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    // A null parent makes AppendNode add the node at root level.
                    TreeListNode xRootNode = null;
                    TreeListNode xNode3 = TL.AppendNode(new object[] { xLst3[i].xID, xLst3[i].xName }, xRootNode);

                    List<Resource> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        TreeListNode xNode6 = TL.AppendNode(new object[] { xLst6[j].xID, xLst6[j].xName }, xNode3);

                        List<Resource> xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID).OrderBy(p => p.xSeqNo).ToList();
                        for (int k = 0; k < xLst9.Count; k++)
                        {
                            if (xShowUnit)
                            {
                                // Units.xGetByID must return an object for every unit ID here; a
                                // null result throws and stops the load.
                                TL.AppendNode(new object[] { xLst9[k].xID, xLst9[k].xName + " : " + Units.xGetByID(xLst9[k].xUnitID).xName }, xNode6);
                            }
                            else
                            {
                                TL.AppendNode(new object[] { xLst9[k].xID, xLst9[k].xName }, xNode6);
                            }
                        }
                    }
                }

                TL.EndUnboundLoad();
            }
            catch { }
        }

        /// <summary>
        /// Fills a WinForms TreeView with three levels, using each ID as the node key so Nodes[id]
        /// lookups work.
        /// </summary>
        public static void RPopTV(TreeView xTV, bool xShowUnit = false)
        {
            try
            {
                xTV.Nodes.Clear();

                List<Resource> xLst3 = mLst.FindAll(p => !p.xIsItem && p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    xTV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);

                    List<Resource> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        // Nodes[i] is the top node added in this pass, because the collection was
                        // cleared first and each pass adds exactly one top node.
                        xTV.Nodes[i].Nodes.Add(xLst6[j].xID, xLst6[j].xName);

                        List<Resource> xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID).OrderBy(p => p.xSeqNo).ToList();
                        for (int k = 0; k < xLst9.Count; k++)
                        {
                            if (xShowUnit)
                            {
                                xTV.Nodes[i].Nodes[j].Nodes.Add(xLst9[k].xID, xLst9[k].xName + " : " + Units.xGetByID(xLst9[k].xUnitID).xName);
                            }
                            else
                            {
                                xTV.Nodes[i].Nodes[j].Nodes.Add(xLst9[k].xID, xLst9[k].xName);
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Shows only the groups under one top-level ID, as root nodes. An unknown ID leaves the
        /// tree empty.
        /// </summary>
        public static void xPopTVByID3(TreeView xTV, string xID3)
        {
            try
            {
                xTV.Nodes.Clear();

                Resource xT3 = mLst.Find(p => p.xID.Length == 3 && p.xID == xID3);
                if (xT3 == null)
                {
                    return;
                }

                List<Resource> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xT3.xID).OrderBy(p => p.xSeqNo).ToList();
                for (int j = 0; j < xLst6.Count; j++)
                {
                    TreeNode xNode6 = xTV.Nodes.Add(xLst6[j].xID, xLst6[j].xName);

                    List<Resource> xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int k = 0; k < xLst9.Count; k++)
                    {
                        xNode6.Nodes.Add(xLst9[k].xID, xLst9[k].xName);
                    }
                    // A group with no 9-character children is removed, so only groups that contain
                    // resources remain.
                    if (xNode6.Nodes.Count == 0)
                    {
                        xNode6.Remove();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Same three levels as RPopTV, plus a fourth level under each resource taken from
        /// GetList12.
        /// </summary>
        public static void RPopTV12(TreeView xTV, bool xShowUnit = false)
        {
            try
            {
                xTV.Nodes.Clear();

                List<Resource> xLst3 = mLst.FindAll(p => !p.xIsItem && p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    TreeNode xNode3 = xTV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);

                    List<Resource> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        TreeNode xNode6 = xNode3.Nodes.Add(xLst6[j].xID, xLst6[j].xName);

                        List<Resource> xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID).OrderBy(p => p.xSeqNo).ToList();
                        for (int k = 0; k < xLst9.Count; k++)
                        {
                            // This placeholder is always replaced by the node returned from Add.
                            TreeNode xNode9 = new TreeNode();
                            if (xShowUnit)
                            {
                                xNode9 = xNode6.Nodes.Add(xLst9[k].xID, xLst9[k].xName + " : " + Units.xGetByID(xLst9[k].xUnitID).xName);
                            }
                            else
                            {
                                xNode9 = xNode6.Nodes.Add(xLst9[k].xID, xLst9[k].xName);
                            }

                            foreach (Resource x in GetList12(xLst9[k].xID))
                            {
                                // The label joins the parent resource's name with the child's
                                // unit, so siblings differ only by unit.
                                xNode9.Nodes.Add(x.xID, xLst9[k].xName + " : " + Units.xGetNameFromID(x.xUnitID));
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Loads the selected node's resource into the edit controls. If no node is selected,
        /// reading SelectedNode.Name throws and the controls are left unchanged.
        /// </summary>
        public static void xPopInRev(TreeView TV, TextBox txtCode, TextBox txtName, TextBox txtDescription, TreeView TVUnit, TextBox txtRate, CheckBox chkTimeDependent, TextBox txtCapacity, TextBox txtClubDist, CheckBox chkMTAcrossItems, TextBox txtAdvNoticeDays)
        {
            try
            {
                Resource x = xGetByIDWithOrgRate(TV.SelectedNode.Name);
                if (x == null)
                {
                    return;
                }

                txtCode.Text = x.xCode;
                txtName.Text = x.xName;
                txtDescription.Text = x.xDescription;
                txtAdvNoticeDays.Text = x.xAdvNoticeDays.ToString();
                // The rate is cleared first, so top levels and groups show an empty rate.
                txtRate.Text = "";

                // Only IDs longer than 6 characters carry unit, rate and capacity values.
                if (TV.SelectedNode.Name.Length > 6)
                {
                    Units.xGetNameFromID(x.xUnitID);
                    // Assumes TVUnit is keyed like these trees: the parent node by the unit ID's
                    // first 3 characters and the child by the full unit ID. A missing key returns
                    // null, and the exception ends the fill here.
                    TVUnit.SelectedNode = TVUnit.Nodes[x.xUnitID.Substring(0, 3)].Nodes[x.xUnitID];
                    TVUnit.Nodes[x.xUnitID.Substring(0, 3)].Expand();
                    txtRate.Text = x.xRate.ToString();
                    chkTimeDependent.Checked = x.xRoundOff;
                    txtCapacity.Text = x.xCapacity.ToString();
                    txtClubDist.Text = x.xMTDist.ToString();
                    chkMTAcrossItems.Checked = Convert.ToBoolean(x.xMultiTask);
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds the four-level tree and colours it by xFlag. Resources are dark red. With "B"
        /// only brand children (xAUorBrand "B") are added, in dark green; with "U" only "U"
        /// children, in magenta. Any other flag shows no fourth level.
        /// </summary>
        public static void RPopTVSelected(TreeView xTV, string xFlag)
        {
            List<Resource> xLst3;
            List<Resource> xLst6;
            List<Resource> xLst9;
            try
            {
                xTV.Nodes.Clear();

                xLst3 = mLst.FindAll(p => !p.xIsItem && p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                xLst6 = new List<Resource>();
                xLst9 = new List<Resource>();

                for (int i = 0; i < xLst3.Count; i++)
                {
                    TreeNode xNode3 = xTV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);

                    xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        TreeNode xNode6 = xNode3.Nodes.Add(xLst6[j].xID, xLst6[j].xName);

                        xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID).OrderBy(p => p.xSeqNo).ToList();
                        for (int k = 0; k < xLst9.Count; k++)
                        {
                            TreeNode xNode9 = xNode6.Nodes.Add(xLst9[k].xID, xLst9[k].xName);
                            xNode9.ForeColor = Color.DarkRed;

                            List<Resource> xLst12 = new List<Resource>();
                            if (xFlag == "B")
                            {
                                // The child must match the 9-character prefix and carry the same
                                // xAUorBrand as the flag.
                                xLst12 = mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xLst9[k].xID && p.xAUorBrand == xFlag).OrderBy(p => p.xSeqNo).ToList();
                                for (int l = 0; l < xLst12.Count; l++)
                                {
                                    xNode9.Nodes.Add(xLst12[l].xID, xLst12[l].xName).ForeColor = Color.DarkGreen;
                                }
                            }
                            else if (xFlag == "U")
                            {
                                xLst12 = mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xLst9[k].xID && p.xAUorBrand == xFlag).OrderBy(p => p.xSeqNo).ToList();
                                for (int l = 0; l < xLst12.Count; l++)
                                {
                                    xNode9.Nodes.Add(xLst12[l].xID, xLst12[l].xName).ForeColor = Color.Magenta;
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }
    }
}
