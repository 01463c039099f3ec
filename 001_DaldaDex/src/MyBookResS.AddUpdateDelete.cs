/*
 * Adds, edits and deletes resource records held in the static list mLst, and mirrors each change
 * into the PTM_MyBookResource table. IDs are hierarchical: a 3-character group ID is extended by 3
 * characters per level to 6, 9 and 12, so every ID begins with each of its ancestors' IDs, and the
 * tree views name their nodes by these IDs. The click handlers validate the form controls with
 * xValidation, change mLst, rebuild the tree through xPopTVAll and upload the affected row. Delete
 * handlers that touch both stores run the SQL first and change mLst only when ExeNonQuery returns
 * true. A spreadsheet rate import and a per-group CSV export complete the set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;
using System.IO;

namespace DaldaDex
{
    public partial class MyBookResS
    {
        /// <summary>
        /// Imports rates from the active worksheet: row 0 is skipped as a header, column 0 holds
        /// the resource ID and column 4 the rate. Each qualifying row is written with its own
        /// UPDATE statement, and DownLoadGrp then reloads the data. Any exception is swallowed, so
        /// rows already updated before the failure stay changed.
        /// </summary>
        public static void xSaveDirectClick(SqlConnection DBConn, DevExpress.Spreadsheet.IWorkbook xWB)
        {
            try
            {
                String xCode = "";
                Double xRate = 0;
                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                DevExpress.Spreadsheet.CellRange xRg = xWS.GetUsedRange();
                // BottomRowIndex is zero-based and inclusive, hence <=; a used range ending at row
                // 10 gives data rows 1 to 10.
                for (int xR = 1; xR <= xRg.BottomRowIndex; xR++)
                {
                    // A row is used only when the ID cell is non-empty and the rate cell parses as
                    // a number of zero or more; blank, text or negative rates leave that row's
                    // stored rate unchanged.
                    if (null != xWS[xR, 0].Value && "" != xWS[xR, 0].Value.ToString() && null != xWS[xR, 4].Value && Double.TryParse("" + xWS[xR, 4].Value, out xRate) && xRate >= 0)
                    {
                        xCode = "" + xWS[xR, 0].Value;
                        // The rate is formatted with the invariant culture so SQL always sees a
                        // dot decimal, e.g. 12.5 and never "12,5". Single quotes in the ID are
                        // doubled to keep the string literal intact.
                        String xSQL = "UPDATE PTM_MyBookResource SET xRate = " + xRate.ToString(System.Globalization.CultureInfo.InvariantCulture) + "  WHERE xID =  '" + xCode.Replace("'", "''") + "'";
                        CQSQL.ExeNonQuery(DBConn, xSQL, false);
                    }
                }
                DownLoadGrp(DBConn, "", true);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Builds a Resource from text fields and appends it to mLst, with no duplicate check and
        /// no database write. The unit name is translated to its ID through MyBookUnits, and the
        /// caller supplies the sequence number. Returns false only when an exception occurs.
        /// </summary>
        static Boolean xAdd(String xID, String xCode, String xName, String xDesc, String xUnit, String xRate, int xSeqNo)
        {
            try
            {
                String xUnitID = MyBookUnits.xGetIDFromName(xUnit);
                Double xRt = 0;
                // TryParse leaves 0 when the text is not a number, so "abc" becomes 0; a negative
                // such as -3 is then clamped to 0 as well.
                Double.TryParse(xRate, out xRt);
                if (xRt < 0)
                {
                    xRt = 0;
                }
                Resource xR = new Resource();
                xR.xID = xID;
                xR.xCode = xCode;
                xR.xName = xName;
                xR.xDescription = xDesc;
                xR.xUnitID = xUnitID;
                xR.xRate = xRt;
                xR.xSeqNo = xSeqNo;
                // A 12-character ID is a fourth-level entry, and this path always marks it as a
                // brand ("B"), never as an alternate unit.
                if (xID.Length == 12)
                {
                    xR.xAUorBrand = "B";
                }
                mLst.Add(xR);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Validates the form, adds the resource under xParentID, rebuilds the tree and uploads the
        /// new row, returning its ID. "999999999999" is returned both when validation fails and
        /// when an exception occurs.
        /// </summary>
        public static String xAddClick(SqlConnection DBMBConn, String xParentID, TreeView TVResource, TextBox txtCode, TextBox txtName, TextBox txtDescription, TextBox txtRate,
            TreeView TVUnit, CheckBox chkTimeDependent, TextBox txtCapacity, TextBox txtClubDist, CheckBox chkMTAcrossItems, TextBox txtAdvNotice)
        {
            try
            {
                if (!xValidation(TVResource, txtCode, txtName, txtDescription, txtRate, TVUnit, "Add", chkTimeDependent, txtCapacity, txtClubDist, txtAdvNotice))
                {
                    return "999999999999";
                }

                String xNewResID = xAdd(txtCode.Text, txtName.Text, xParentID, txtDescription.Text,
                    TVUnit.SelectedNode.Name, Convert.ToDouble(txtRate.Text), chkTimeDependent.Checked, Convert.ToDouble(txtCapacity.Text), Convert.ToDouble(txtClubDist.Text), chkMTAcrossItems.Checked, Convert.ToDouble(txtAdvNotice.Text));

                xPopTVAll(TVResource, "B");

                // Whatever ID xAdd returned is uploaded, including an existing resource's ID when
                // the name was already present.
                UpLoadByID(DBMBConn, xNewResID);

                return xNewResID;
            }
            catch
            {
                return "999999999999";
            }
        }
        /// <summary>
        /// Creates a child of xParentID in mLst and returns its ID, without touching the database.
        /// The parent's length picks the level: 3 gives a 6-character ID, 6 gives 9, and 9 gives a
        /// 12-character brand. If a resource with the same name exists, its ID is returned and
        /// nothing is added. Returns "" on an exception.
        /// </summary>
        public static String xAdd(String xCode, String xName, String xParentID, String xDescription, String xUnitID, double xRate, Boolean xTimeDependent, double xCapacity, double xClubDist, Boolean xMultiTask, double xAdvNoticeDays)
        {
            try
            {
                // Stays "000" and is returned as is when the parent ID length is not 3, 6 or 9.
                String xNewResID = "000";
                if (xRate < 0)
                {
                    xRate = 0;
                }
                Resource xAddRes = new Resource();
                // Name matching ignores case, so "Cement" matches an existing "CEMENT".
                Resource xExists = mLst.Find(p => p.xName.ToLower() == xName.ToLower());
                if (null != xExists)
                {
                    return xExists.xID;
                }

                if (xParentID.Length == 3)
                {
                    xNewResID = xGetNewID6(xParentID);
                }
                else if (xParentID.Length == 6)
                {
                    xNewResID = xGetNewID9(xParentID);
                }
                else if (xParentID.Length == 9)
                {
                    xNewResID = xGetNewID12(xParentID, "B");
                    xAddRes.xAUorBrand = "B";
                    // A brand must share its parent's unit. If the chosen unit differs, the user
                    // is told and the parent's unit replaces it. When the 9-character parent is
                    // absent from mLst, Find returns null, the dereference throws, and the method
                    // returns "".
                    String xParentUnit = mLst.Find(p => p.xID == xParentID).xUnitID;
                    if (xParentUnit != xUnitID)
                    {
                        MessageBox.Show("Brand Will Always have Units of Parent Resource");
                        xUnitID = xParentUnit;
                    }
                }
                else
                {
                    return xNewResID;
                }

                xAddRes.xName = xName;
                xAddRes.xCode = xCode;
                xAddRes.xDescription = xDescription;
                xAddRes.xUnitID = xUnitID;
                xAddRes.xRate = xRate;
                // The time-dependent flag is stored in xRoundOff.
                xAddRes.xRoundOff = xTimeDependent;
                // The multi-task flag is stored as an integer: 1 for checked, 0 for unchecked.
                if (xMultiTask == true)
                {
                    xAddRes.xMultiTask = 1;
                }
                else if (xMultiTask == false)
                {
                    xAddRes.xMultiTask = 0;
                }
                xAddRes.xCapacity = xCapacity;
                xAddRes.xMTDist = xClubDist;
                xAddRes.xAdvNoticeDays = xAdvNoticeDays;
                // The sequence number is assigned before the ID, and the record joins mLst only
                // after every field is set.
                xAddRes.xSeqNo = xGetNewSeqNo();
                xAddRes.xID = xNewResID;
                mLst.Add(xAddRes);
                return xNewResID;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Checks the resource form in a fixed order; the first failing check shows a message and
        /// returns false. It also rewrites several boxes as a side effect: an empty description
        /// copies the name, the rate becomes its parsed value, unused capacity and club distance
        /// become "0", and a blank notice becomes "0". xCheckFor selects the "Add" or "Edit"
        /// duplicate rules.
        /// </summary>
        static Boolean xValidation(TreeView TVResource, TextBox txtCode, TextBox txtName, TextBox txtDesc, TextBox txtRate, TreeView TVUnit,
            String xCheckFor, CheckBox chkTimeDependent, TextBox txtCapacity, TextBox txtClubDist, TextBox txtAdvNotice)
        {
            try
            {
                String xResGroup = txtName.Text.Trim();
                String xResDesc = txtDesc.Text.Trim();
                String xResRate = txtRate.Text.Trim();
                if (null == TVResource.SelectedNode)
                {
                    MessageBox.Show("Please select Group Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                else if (null == TVUnit.SelectedNode || TVUnit.SelectedNode.Level != 1)
                {
                    MessageBox.Show("Please select Unit Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                else if (txtCode.Text == "")
                {
                    MessageBox.Show("Please enter Resource Code.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                else if (txtName.Text == "")
                {
                    MessageBox.Show("Please enter Resource Name.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                else if (txtDesc.Text == "")
                {
                    txtDesc.Text = txtName.Text;
                }

                double xRtDbl = 0;
                double xCapacity = 0;
                double xClubDist = 0;
                Double.TryParse(txtRate.Text, out xRtDbl);
                if (xRtDbl < 0)
                {
                    xRtDbl = 0;
                }
                txtRate.Text = xRtDbl.ToString();

                // Capacity and club distance must parse only for time-dependent resources.
                // Otherwise they are forced to "0", so the stored values are 0 whatever was typed.
                if (chkTimeDependent.Checked == true)
                {
                    if (Double.TryParse(txtCapacity.Text, out xCapacity) == false)
                    {
                        MessageBox.Show("Invalid Capacity.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                    if (Double.TryParse(txtClubDist.Text, out xClubDist) == false)
                    {
                        MessageBox.Show("Invalid Club Dist.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }
                else
                {
                    txtCapacity.Text = "0";
                    txtClubDist.Text = "0";
                }
                if (xCheckFor == "Edit")
                {
                    // A 3-character name is a group node, which cannot be edited as a resource.
                    if (TVResource.SelectedNode.Name.Length == 3)
                    {
                        MessageBox.Show("Please select Resource Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }

                    // When the selected ID is not in mLst, the duplicate checks are skipped and
                    // validation continues.
                    Resource xGetOldValue = mLst.Find(p => p.xID == TVResource.SelectedNode.Name);
                    if (null != xGetOldValue)
                    {
                        // The name and code are checked only when they differ from the stored
                        // value ignoring case. Changing just the letter case passes, while taking
                        // another resource's name or code fails.
                        if (xGetOldValue.xName.ToLower() != txtName.Text.ToLower() && null != mLst.Find(p => p.xName.ToLower() == txtName.Text.ToLower()))
                        {
                            MessageBox.Show("Resource Name already exists", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return false;
                        }
                        if (xGetOldValue.xCode.ToLower() != txtCode.Text.ToLower() && null != mLst.Find(p => p.xCode.ToLower() == txtCode.Text.ToLower()))
                        {
                            MessageBox.Show("Resource Code already exists", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return false;
                        }
                    }
                }
                // For a new entry, any case-insensitive match on name or code rejects it. This
                // stops the add before xAdd would quietly return the existing ID.
                if (xCheckFor == "Add")
                {
                    if (null != mLst.Find(p => p.xName.ToLower() == txtName.Text.ToLower()))
                    {
                        MessageBox.Show("Resource Name already exists", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }
                    if (null != mLst.Find(p => p.xCode.ToLower() == txtCode.Text.ToLower()))
                    {
                        MessageBox.Show("Resource Code already exists", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }
                }

                if(txtAdvNotice.Text == "")
                {
                    txtAdvNotice.Text = "0";
                }
                else
                {
                    Double xAdvNotice = 0;
                    if (Double.TryParse(txtAdvNotice.Text.Trim(), out xAdvNotice) == false)
                    {
                        MessageBox.Show("InValid Adv. Notice Days", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }
                }
               return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Validates the form in edit mode, writes the values into the selected resource, rebuilds
        /// the tree, reselects the edited node and uploads it. IDs shorter than 6 characters, which
        /// are groups, are left alone.
        /// </summary>
        public static void xUpdateClick(SqlConnection DBMBConn, String xResGrId, TreeView TVResource, TextBox txtCode, TextBox txtName, TextBox txtDescription, TextBox txtRate, TreeView TVUnit, CheckBox chkTimeDependent,
            TextBox txtCapacity, TextBox txtClubDist, CheckBox chkMTAcrossItems, TextBox txtAdvNoticeDays)
        {
            try
            {
                if (!xValidation(TVResource, txtCode, txtName, txtDescription, txtRate, TVUnit, "Edit", chkTimeDependent, txtCapacity, txtClubDist, txtAdvNoticeDays))
                {
                    return;
                }
                String xResourceID = TVResource.SelectedNode.Name;
                if (xResourceID.Length < 6)
                {
                    return;
                }
                xUpdate(xResourceID, txtCode.Text, txtName.Text, txtDescription.Text, TVUnit.SelectedNode.Name, Convert.ToDouble(txtRate.Text),
                    chkTimeDependent.Checked, Convert.ToDouble(txtCapacity.Text), Convert.ToDouble(txtClubDist.Text), chkMTAcrossItems.Checked, Convert.ToDouble(txtAdvNoticeDays.Text));
                xPopTVAll(TVResource, "B");

                //Search and reselect
                if (xResourceID.Length == 6)
                {
                    // After the rebuild the old node objects are gone, so the node is found again
                    // by walking its ID prefixes. For example, "001002003" resolves through "001",
                    // then "001002", then "001002003".
                    TVResource.SelectedNode = TVResource.Nodes[xResourceID.Substring(0, 3)].Nodes[xResourceID];
                }
                else if (xResourceID.Length == 9)
                {
                    TVResource.SelectedNode = TVResource.Nodes[xResourceID.Substring(0, 3)].Nodes[xResourceID.Substring(0, 6)].Nodes[xResourceID];
                }
                else if (xResourceID.Length == 12)
                {
                    TVResource.SelectedNode = TVResource.Nodes[xResourceID.Substring(0, 3)].Nodes[xResourceID.Substring(0, 6)].Nodes[xResourceID.Substring(0, 9)].Nodes[xResourceID];
                }
                UpLoadByID(DBMBConn, xResourceID);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Overwrites the editable fields of the resource with the given ID in mLst; an unknown ID
        /// changes nothing. The ID, sequence number, brand or unit marker and multiplying factor
        /// are kept.
        /// </summary>
        static void xUpdate(String xResourceID, String xCode, String xName, String xDescription, String xUnitID, double xRate, Boolean xTimeDependent, double xCapacity, double xClubDist, Boolean xMultiTask, double xAdvNoticeDays)
        {
            try
            {
                if (mLst.Exists(p => p.xID == xResourceID))
                {
                    int xIX = mLst.FindIndex(p => p.xID == xResourceID);
                    mLst[xIX].xCode = xCode;
                    mLst[xIX].xName = xName;
                    mLst[xIX].xDescription = xDescription;
                    mLst[xIX].xUnitID = xUnitID;
                    // The rate is rounded to two decimals, so 3.14159 is stored as 3.14. The add
                    // path stores the rate without rounding.
                    mLst[xIX].xRate= Math.Round(Convert.ToDouble(xRate), 2);
                    mLst[xIX].xRoundOff = xTimeDependent;
                    if (xMultiTask == true)
                    {
                        mLst[xIX].xMultiTask = 1;
                    }
                    else if (xMultiTask == false)
                    {
                        mLst[xIX].xMultiTask = 0;
                    }
                    mLst[xIX].xCapacity = xCapacity;
                    mLst[xIX].xMTDist = xClubDist;
                    mLst[xIX].xAdvNoticeDays = xAdvNoticeDays;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Adds an alternate-unit entry ("U") under the 9-character resource that owns the selected
        /// node. Its name is the parent's name plus " : " plus the unit text, its rate starts at 0,
        /// and the factor comes from txtMF. It is uploaded first, and then the tree is rebuilt in
        /// "U" mode with the new node selected.
        /// </summary>
        public static void xAddAU(SqlConnection DBMBConn, TreeView TV, TreeView TVAU, TextBox txtMF)
        {
            try
            {
                if (null == TV.SelectedNode)
                {
                    return;
                }
                if (null == TVAU.SelectedNode || TVAU.SelectedNode.Level != 1)
                {
                    return;
                }
                // Tree level matches ID length: level 0 is 3 characters, 1 is 6, 2 is 9 and 3 is
                // 12. Levels 0 and 1 have no 9-character prefix to attach to.
                if (TV.SelectedNode.Level < 2)
                {
                    MessageBox.Show("Select Resource ");
                    return;
                }
                // Taking the first 9 characters means selecting a 12-character entry adds the unit
                // to its parent resource, not beneath that entry.
                String xParentID = TV.SelectedNode.Name.Substring(0, 9);
                Double xMF = 1;
                if (Double.TryParse(txtMF.Text, out xMF) == false)
                {
                    MessageBox.Show("InValid MF ");
                    return;
                }

                Resource xAddRes = new Resource();
                Resource xParentRes = xGetByID(xParentID, "-");
                // The duplicate test compares the composed name exactly, so only a different unit
                // text or letter case produces a new entry.
                if (true == mLst.Exists(p => p.xName == (xParentRes.xName + " : " + TVAU.SelectedNode.Text)))
                {
                    MessageBox.Show("Already Exists");
                    return;
                }
                xAddRes.xName = xParentRes.xName + " : " + TVAU.SelectedNode.Text;
                // Code, description, time-dependent flag and multi-task flag are inherited from
                // the parent; capacity, club distance and notice days are not copied.
                xAddRes.xCode = xParentRes.xCode;
                xAddRes.xDescription = xParentRes.xDescription;
                xAddRes.xUnitID = TVAU.SelectedNode.Name;
                xAddRes.xRate = 0;
                xAddRes.xRoundOff = xParentRes.xRoundOff;
                xAddRes.xMultiTask = xParentRes.xMultiTask;
                xAddRes.xAUMF = xMF;
                xAddRes.xAUorBrand = "U";
                xAddRes.xSeqNo = xGetNewSeqNo();
                String xNewResID = xGetNewID12(xParentRes.xID, "U");
                xAddRes.xID = xNewResID;
                mLst.Add(xAddRes);
                UpLoadByID(DBMBConn, xNewResID);
                xPopTVAll(TV, "U");
                TV.SelectedNode = TV.Nodes[xNewResID.Substring(0, 3)].Nodes[xNewResID.Substring(0, 6)].Nodes[xNewResID.Substring(0, 9)].Nodes[xNewResID];

            }
            catch
            {
            }
        }
        /// <summary>
        /// Retargets the selected level-3 entry to another unit and factor. The name is rebuilt
        /// from the parent's current name, so a renamed parent is picked up here. The rate is reset
        /// to 0, and the entry is uploaded and reselected after the rebuild.
        /// </summary>
        public static void xUpDateAU(SqlConnection DBMBConn, TreeView TVRes, TreeView TVUnit, TextBox txtMF)
        {
            try
            {
                if (null == TVRes.SelectedNode || TVRes.SelectedNode.Level != 3)
                {
                    MessageBox.Show("Invalid Selection");
                    return;
                }
                if (null == TVUnit.SelectedNode || TVUnit.SelectedNode.Level != 1)
                {
                    return;
                }
                String xNewResID = TVRes.SelectedNode.Name;

                Double xMF = 1;
                if (Double.TryParse(txtMF.Text, out xMF) == false)
                {
                    MessageBox.Show("InValid MF ");
                    return;
                }
                int xIX = mLst.FindIndex(p => p.xID == xNewResID);
                mLst[xIX].xName = xGetNameFromID(xNewResID.Substring(0, 9)) + " : " + TVUnit.SelectedNode.Text;
                mLst[xIX].xUnitID = TVUnit.SelectedNode.Name;
                mLst[xIX].xRate = 0;
                mLst[xIX].xAUMF = xMF;
                UpLoadByID(DBMBConn, xNewResID);
                xPopTVAll(TVRes, "U");
                TVRes.SelectedNode = TVRes.Nodes[xNewResID.Substring(0, 3)].Nodes[xNewResID.Substring(0, 6)].Nodes[xNewResID.Substring(0, 9)].Nodes[xNewResID];
            }
            catch
            {
            }
        }
        /// <summary>
        /// Replaces the whole in-memory list with xLst and uploads everything. Clearing first means
        /// nothing is merged with the previous contents. mLst holds the same Resource objects as
        /// xLst, so later edits through either list are seen by both.
        /// </summary>
        public static void AddRange(SqlConnection DBMBConn, List<Resource> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                UpLoadAll(DBMBConn);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sets the rate of one resource in memory and uploads that record, with no rounding or
        /// clamping, so a negative value is kept.
        /// </summary>
        public static void xUpdateRate(SqlConnection DBMBConn, String xResID, double xRate)
        {
            try
            {
                Resource xRes = mLst.Find(p => p.xID == xResID);
                if (null != xRes)
                {
                    xRes.xRate = xRate;
                }
                UpLoadSingle(DBMBConn, xRes);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Deletes the selected node and all its descendants from the table and from mLst, then
        /// rebuilds the tree and re-expands the deleted node's ancestors. Root group nodes at level
        /// 0 are refused.
        /// </summary>
        public static void xDelete(SqlConnection DBMBConn, TreeView TV)
        {
            try
            {
                if (null == TV.SelectedNode)
                {
                    return;
                }
                Int32 xLevel = TV.SelectedNode.Level;
                if (xLevel == 0)
                {
                    return;
                }
                // The parent's name is read before the rebuild, because the rebuild discards the
                // selected node object.
                String TVParent = TV.SelectedNode.Parent.Name;
                String TVNode = TV.SelectedNode.Name;
                int xLen = TVNode.Length;
                if (xLen == 3)
                {
                    // A prefix match removes the node and every row beneath it; LEN(xID) >= 3
                    // keeps LEFT from matching shorter IDs.
                    String xSQL = "DELETE FROM dbo.PTM_MyBookResource WHERE LEN(xID) >= 3 AND  LEFT(xID,3) = '" + TVNode.Replace("'", "''") + "'";
                    if (CQSQL.ExeNonQuery(DBMBConn, xSQL, false) == false)
                    {
                        return;
                    }
                    // mLst is changed only after the SQL succeeds, and with the same prefix rule.
                    // The length test keeps Substring from throwing on shorter IDs.
                    mLst.RemoveAll(p => p.xID.Length >= 3 && p.xID.Substring(0, 3) == TVNode);
                }
                else if (xLen == 6)
                {
                    String xSQL = "DELETE FROM dbo.PTM_MyBookResource WHERE LEN(xID) >= 6 AND LEFT( xID,6) = '" + TVNode.Replace("'", "''") + "'";
                    if (CQSQL.ExeNonQuery(DBMBConn, xSQL, false) == false)
                    {
                        return;
                    }
                    mLst.RemoveAll(p => p.xID.Length >= 6 && p.xID.Substring(0, 6) == TVNode);
                }
                else if (xLen == 9)
                {
                    String xSQL = "DELETE FROM dbo.PTM_MyBookResource WHERE  LEN(xID) >= 9 AND LEFT( xID,9) = '" + TVNode.Replace("'", "''") + "'";
                    if (CQSQL.ExeNonQuery(DBMBConn, xSQL, false) == false)
                    {
                        return;
                    }
                    mLst.RemoveAll(p => p.xID.Length >= 9 && p.xID.Substring(0, 9) == TVNode);
                }
                else if (xLen == 12)
                {
                    // A 12-character entry has no children, so an exact match is enough.
                    String xSQL = "DELETE FROM dbo.PTM_MyBookResource WHERE  xID = '" + TVNode.Replace("'", "''") + "'";
                    if (CQSQL.ExeNonQuery(DBMBConn, xSQL, false) == false)
                    {
                        return;
                    }
                    mLst.RemoveAll(p => p.xID == TVNode);
                }
                xPopTVAll(TV, "B");
                // The ancestors are re-expanded from the parent's ID prefixes. Deleting
                // "001002003" at level 2, for example, has parent "001002", so "001" and then
                // "001002" are expanded.
                if (xLevel == 1)
                {
                    TV.Nodes[TVParent].Expand();
                }
                else if (xLevel == 2)
                {
                    TV.Nodes[TVParent.Substring(0, 3)].Expand();
                    TV.Nodes[TVParent.Substring(0, 3)].Nodes[TVParent].Expand();
                }
                else if (xLevel == 3)
                {
                    TV.Nodes[TVParent.Substring(0, 3)].Expand();
                    TV.Nodes[TVParent.Substring(0, 3)].Nodes[TVParent.Substring(0, 6)].Expand();
                    TV.Nodes[TVParent.Substring(0, 3)].Nodes[TVParent.Substring(0, 6)].Nodes[TVParent].Expand();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Removes every descendant of a 6-character node, meaning IDs strictly longer that start
        /// with it, but keeps the 6-character row itself. It works on the table first and then on
        /// mLst, which changes only after success.
        /// </summary>
        public static void xDelete9ByID6(SqlConnection DBMBConn, String xID6)
        {
            String xSQL = "DELETE FROM dbo.PTM_MyBookResource WHERE LEN(xID) > 6 AND LEFT( xID,6) = '" + xID6?.Replace("'", "''") + "'";
            if (CQSQL.ExeNonQuery(DBMBConn, xSQL, false) == false)
            {
                return;
            }
            mLst.RemoveAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xID6);
        }
        static void xDeleteDependancy(String xID3)
        {
        }
        /// <summary>
        /// Works on the table only and leaves mLst unchanged. It removes every row under the group
        /// but keeps the 3-character group row, because LEN &gt; 3.
        /// </summary>
        public static void DBDeleteAllByID3(SqlConnection DBConn, String xID3)
        {
            try
            {
                String xSQL = "DELETE FROM dbo.PTM_MyBookResource WHERE SUBSTRING(xID,1,3) = '" + xID3?.Replace("'", "''") + "' AND LEN (xID) > 3 ";
                CQSQL.ExeNonQuery(DBConn, xSQL, false);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Works on the table only. With LEN &gt;= 6, the 6-character row itself is removed along
        /// with all its descendants.
        /// </summary>
        public static void DBDeleteAll9ByID6(SqlConnection DBConn, String xID6)
        {
            try
            {
                String xSQL = "DELETE FROM dbo.PTM_MyBookResource WHERE SUBSTRING(xID,1,6) = '" + xID6?.Replace("'", "''") + "' AND LEN (xID) >= 6 ";
                CQSQL.ExeNonQuery(DBConn, xSQL, false);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Works on the table only. The LEN &gt; 6 condition means 3- and 6-character IDs never
        /// match, so only 9- and 12-character rows can be removed here.
        /// </summary>
        public static void DBDeleteByID(SqlConnection DBConn, String xID)
        {
            try
            {
                String xSQL = "DELETE FROM dbo.PTM_MyBookResource WHERE LEN (xID) > 6 AND xID = '" + xID?.Replace("'", "''") + "' ";
                CQSQL.ExeNonQuery(DBConn, xSQL, false);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Empties the whole table; mLst is not touched.
        /// </summary>
        public static void DBDeleteAll(SqlConnection DBConn)
        {
            try
            {
                String xSQL = "DELETE FROM dbo.PTM_MyBookResource ";
                CQSQL.ExeNonQuery(DBConn, xSQL, false);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Removes the entry from mLst only; the database row stays.
        /// </summary>
        public static void DeleteSingle(String xID)
        {
            try
            {
                mLst.RemoveAll(p => p.xID == xID);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Deletes the row in the table first and removes it from mLst only when the SQL succeeds.
        /// </summary>
        public static void DeleteSingle(SqlConnection DBMBConn, String xID)
        {
            try
            {
                String xSQL = "DELETE FROM dbo.PTM_MyBookResource WHERE  xID = '" + xID?.Replace("'", "''") + "'";
                if (CQSQL.ExeNonQuery(DBMBConn, xSQL, false) == false)
                {
                    return;
                }
                mLst.RemoveAll(p => p.xID == xID);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Deletes one level-3 entry, either a brand or an alternate unit, from the table and then
        /// from mLst. It rebuilds the tree in "U" mode and then selects and expands the 9-character
        /// parent.
        /// </summary>
        public static void xDeleteAU(SqlConnection DBMBConn, TreeView TV)
        {
            try
            {
                if (null == TV.SelectedNode)
                {
                    return;
                }
                if (TV.SelectedNode.Level != 3)
                {
                    MessageBox.Show("Invalid Selection");
                    return;
                }
                String xResID = TV.SelectedNode.Name;
                String xSQL = "DELETE FROM dbo.PTM_MyBookResource WHERE  xID = '" + xResID.Replace("'", "''") + "'";
                if (CQSQL.ExeNonQuery(DBMBConn, xSQL, false) == false)
                {
                    return;
                }
                mLst.RemoveAll(p => p.xID == xResID);
                xPopTVAll(TV, "U");
                TV.SelectedNode = TV.Nodes[xResID.Substring(0, 3)].Nodes[xResID.Substring(0, 6)].Nodes[xResID.Substring(0, 9)];
                TV.SelectedNode.Expand();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Writes one group's resources to a CSV file and opens it with the shell's default program
        /// when xOpen is true. The file name joins the group name with a 14-digit local timestamp
        /// in yyyyMMddHHmmss form. Any error is shown in a message box.
        /// </summary>
        public static void xWriteToFile(String xID3, Boolean xOpen = true)
        {
            try
            {
                String xGrpName = xGetByID(xID3, "-").xName;
                String fPath = GVar.Path.Drive + "MyBook\\MyBook-Resources-" + xGrpName + "-" + (System.DateTime.Now).ToString("yyyyMMddHHmmss") + ".csv";
                // Rows are nested in ID order: each 6-character entry is followed by its
                // 9-character children, and each of those by its brands.
                List<Resource> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).OrderBy(p => p.xID).ToList();
                if (File.Exists(fPath) == true)
                {
                    File.Delete(fPath);
                }
                String xLine = "";
                StringBuilder xSB = new StringBuilder();
                xLine = "xID,Code,Name,Desc,Unit,Rate";
                xSB.AppendLine(xLine);
                if (xLst6.Count > 0)
                {
                    for (int i = 0; i < xLst6.Count; i++)
                    {
                        String xCode6 = xLst6[i].xID;
                        xLine = xCode6 + "," + xCsv(xLst6[i].xCode) + "," + xCsv(xLst6[i].xName) + "," + xCsv(xLst6[i].xDescription) + "," + xCsv(MyBookUnits.xGetNameFromID(xLst6[i].xUnitID)) + "," + xLst6[i].xRate;
                        xSB.AppendLine(xLine);
                        List<Resource> xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xCode6).OrderBy(p => p.xID).ToList();
                        for (int j = 0; j < xLst9.Count; j++)
                        {
                            String xCode9 = xLst9[j].xID;
                            String xUnit = MyBookUnits.xGetNameFromID(xLst9[j].xUnitID);
                            xLine = xCode9 + "," + xCsv(xLst9[j].xCode) + "," + xCsv(xLst9[j].xName) + "," + xCsv(xLst9[j].xDescription) + "," + xCsv(xUnit) + "," + xLst9[j].xRate;
                            xSB.AppendLine(xLine);
                            // Only brand entries ("B") are exported, so alternate units ("U")
                            // never appear in the file.
                            List<Resource> xLst12 = mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xCode9 && p.xAUorBrand == "B").OrderBy(p => p.xID).ToList();
                            for (int l = 0; l < xLst12.Count; l++)
                            {
                                // A brand row reuses its parent's unit name, since the add path
                                // forces brands onto the parent's unit.
                                xLine = xLst12[l].xID + "," + xCsv(xLst12[l].xCode) + "," + xCsv(xLst12[l].xName) + "," + xCsv(xLst12[l].xDescription) + "," + xCsv(xUnit) + "," + xLst12[l].xRate;
                                xSB.AppendLine(xLine);
                            }
                        }
                    }
                }
                // Close flushes the buffered text to disk, so the file is complete before the
                // shell opens it.
                StreamWriter xSW = new StreamWriter(fPath);
                xSW.Write(xSB);
                xSW.Close();
                if (xOpen == true)
                {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(fPath) { UseShellExecute = true });
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Quotes a CSV field only when it contains a comma, CR or LF, doubling any inner quotes;
        /// for example, a,"b" becomes "a,""b""". Null becomes an empty field, and a value with
        /// quotes but no comma or line break is returned unchanged.
        /// </summary>
        private static String xCsv(String xVal)
        {
            if (null == xVal)
            {
                return "";
            }
            if (xVal.IndexOfAny(new char[] { ',', '\r', '\n' }) < 0)
            {
                return xVal;
            }
            return "\"" + xVal.Replace("\"", "\"\"") + "\"";
        }
    }}
