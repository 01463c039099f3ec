/*
 * Adds and deletes project resources, keeping the static list mLst and the dbo.PTM_PrjResource
 * table in step and then rebuilding the TreeView that shows them. IDs are hierarchical strings: a
 * 3-character group, then 6-, 9- and 12-character descendants, each starting with its ancestor's
 * ID, so tree paths are built as Nodes[id(0,3)].Nodes[id(0,6)]… and deletes work by prefix. Click
 * handlers read and normalise WinForms controls, validate against mLst, and call core adders
 * (xAdd3I, xAdd) that take a new ID from the xGetNewID* helpers. The adders append to mLst before
 * calling UpLoadSingle with only that ID, then the caller repopulates the tree and reselects the
 * new node. Most methods catch every exception and return quietly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CQBClasses;

namespace DaldaDex
{
    public partial class Resources
    {
        /// <summary>
        /// Handles adding a top-level item: trims the code, name and description boxes in place,
        /// rejects duplicates and blanks with a message, fills defaults, then calls xAdd3I and
        /// rebuilds the tree through IPopTV6 before selecting the returned ID. Any exception,
        /// including from parsing the flag, is swallowed, so nothing is added and no message
        /// appears.
        /// </summary>
        public static void xAdd3Click(Microsoft.Data.SqlClient.SqlConnection DBCQConn, TreeView TVItem, TextBox txtItemCode, TextBox txtRefCode1, TextBox txtRefCode2, 
            TextBox txtShortName, TextBox txtDesc,TextBox txtGrpCost, String xFlagLinOrNonLin) 
        { 
            try
            {
                // Stays at this placeholder only if an exception occurs before xAdd3I returns, and
                // in that case it is never used.
                string xItemID = "-9999";
                double GrpCost = 0.00;
                //Validations
                txtItemCode.Text = txtItemCode.Text.Trim();
                txtShortName.Text = txtShortName.Text.Trim();
                txtDesc.Text = txtDesc.Text.Trim();
                // Comparison is case-insensitive against the trimmed text. With an existing
                // "Cement", a new "CEMENT" is rejected. The duplicate checks run before the blank
                // checks.
                if (mLst.Exists(p => p.xName.ToLower() == txtShortName.Text.ToLower()))
                {
                    MessageBox.Show("Item Name already exists", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (mLst.Exists(p => p.xCode.ToLower() == txtItemCode.Text.ToLower()))
                {
                    MessageBox.Show("Item Code already exists", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (txtItemCode.Text == "")
                {
                    MessageBox.Show("Invalid Resource Code", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (txtShortName.Text == "")
                {
                    MessageBox.Show("Invalid Short Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // A blank description is filled from the short name, so the stored description is
                // never empty.
                if (txtDesc.Text.Trim() == "")
                {
                    txtDesc.Text = txtShortName.Text;
                }


                // The flag must be numeric text. A non-numeric value throws FormatException, the
                // empty catch takes it, and the add is abandoned silently.
                int pType = Convert.ToInt32(xFlagLinOrNonLin);
                // On failure TryParse sets GrpCost to 0, so text such as "abc" is stored as a cost
                // of 0.
                double.TryParse(txtGrpCost.Text,out GrpCost);

                // Blank reference codes are stored as "-" rather than an empty string.
                string rc1 = txtRefCode1.Text.Trim();
                if (txtRefCode1.Text.Trim() == null || txtRefCode1.Text.Trim() == "")
                {
                    rc1 = "-";
                }

                string rc2 = txtRefCode2.Text.Trim();
                if (txtRefCode2.Text.Trim() == null || txtRefCode2.Text.Trim() == "")
                {
                    rc2 = "-";
                }
                // Returns the new ID, or "-999" if xAdd3I failed. That value is then passed to
                // SelectNode after the tree is rebuilt.
                xItemID = xAdd3I(DBCQConn, txtItemCode.Text, rc1, rc2, txtDesc.Text, txtShortName.Text, pType, GrpCost);
                //Populate
                IPopTV6(TVItem, xFlagLinOrNonLin);
                DaldaDex.PTMFunctions.SelectNode(TVItem, xItemID, true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds a Resource that is not tied to a unit (unit "-9999", rate, quantity and amount
        /// 0), is marked shown with completion flag 'Q', and keeps the cost in xPercent. It appends
        /// the Resource to mLst, then uploads it by ID. It returns the new ID, or "-999" on any
        /// exception; an exception after mLst.Add leaves the object in the list.
        /// </summary>
        public static string xAdd3I(Microsoft.Data.SqlClient.SqlConnection DBCQConn, string xItemCode, string xRefCode1, string xRefCode2,
            string xItemDesc, string xShortName, int nType, double xCost)
        {
            try
            {
                string xID = "";
                CQBClasses.Resource objItem = new CQBClasses.Resource();
                //
                xID = xGetNewID3(nType);
                objItem.xCode = xItemCode;
                objItem.xRefCode1 = xRefCode1;
                objItem.xRefCode2 = xRefCode2;
                objItem.xDescription = xItemDesc;
                objItem.xName = xShortName;
                objItem.xUnitID = "-9999";
                objItem.xRate = 0.00; //this item nt attached to any units    
                objItem.xQuantityT = 0.00;
                objItem.xAmount = 0.00;
                // Sequence number comes from the same xGetNewSeqNo used by xAdd and xAddAU.
                objItem.xSeqNo = Resources.xGetNewSeqNo();
                objItem.xRateExec = 0.00;
                objItem.xShow = true;
                objItem.xID = xID;
                objItem.xCompletionBy = 'Q';
                // The group cost entered by the user is held in xPercent, not in xRate.
                objItem.xPercent = xCost;
                //
                //
                mLst.Add(objItem);
                //DB
                UpLoadSingle(DBCQConn, xID);
                //
                return xID;
            }
            catch
            {
                // "-999" differs from the "-9999" used elsewhere as a no-ID value; callers must
                // check for this exact string.
                return "-999";
            }
        }

        public static void xAddClick(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeView TVResource, TextBox txtCode, TextBox txtName, TextBox txtDescription,
            TextBox txtRate, TreeView TVUnit, CheckBox chkTimeDependent, TextBox txtCapacity, TextBox txtClubDist, CheckBox chkMTAcrossItems, TextBox txtAdvNoticeDays)
        {
            try
            {
                //Validations
                if (xValidation(TVResource, txtCode, txtName, txtDescription, txtRate, TVUnit, "Add",chkTimeDependent,txtCapacity,txtClubDist, txtAdvNoticeDays ) == false)
                {
                    return;
                }
                // Replaced below in every path that continues.
                string parentNode = "000";
                if (TVResource.SelectedNode.Level > 2)
                {
                    return;
                }

                // Level 2 nodes hold 9-character IDs, so their 6-character parent is used. For
                // example, selecting "001002003" adds under "001002".
                if (TVResource.SelectedNode.Level == 2)
                {
                    parentNode = TVResource.SelectedNode.Parent.Name;             
                }
                else
                {
                    parentNode = TVResource.SelectedNode.Name;
                }

                string xUnitId = TVUnit.SelectedNode.Name;

                // xAdd returns "-9999" when the name already exists, and "000" when the parent
                // length is not 3, 6 or 9 or when an exception occurs.
                string newNode = xAdd(DBConn, txtCode.Text, txtName.Text, parentNode, txtDescription.Text, xUnitId, Convert.ToDouble(txtRate.Text), chkTimeDependent.Checked, 
                                    Convert.ToDouble(txtCapacity.Text), Convert.ToDouble(txtClubDist.Text),chkMTAcrossItems.Checked, Convert.ToDouble(txtAdvNoticeDays.Text));
                // The tree is rebuilt before reselecting, so the node for the new ID exists when
                // it is looked up by name.
                RPopTVSelected(TVResource, "B");
                //if node not null. selct as needed
                if (parentNode.Length == 3)
                {
                    TVResource.SelectedNode = TVResource.Nodes[parentNode].Nodes[newNode];
                }
                else if (parentNode.Length == 6)
                {
                    TVResource.SelectedNode = TVResource.Nodes[parentNode.Substring(0, 3)].Nodes[parentNode].Nodes[newNode];
                }          
            }
            catch
            {
            }
        }

        /// <summary>
        /// Checks the resource form for "Add" or "Edit". It edits the boxes as it goes: it trims
        /// them, fills the description, clamps the rate, zeroes capacity and club distance when not
        /// time dependent, and sets blank notice days to "0". It shows a message and returns false
        /// at the first failure, and also returns false on any exception.
        /// </summary>
        static bool xValidation(TreeView TVResource, TextBox txtCode, TextBox txtName, TextBox txtDesc, TextBox txtRate, TreeView TVUnit, string xCheckFor, 
            CheckBox chkTimeDependent, TextBox txtCapacity, TextBox txtClubDist, TextBox txtAdvNoticeDays)
        {
            try
            {
                txtName.Text = txtName.Text.Trim();
                txtDesc.Text = txtDesc.Text.Trim();
                txtRate.Text = txtRate.Text.Trim();
                txtCode.Text = txtCode.Text.Trim();

                // A resource tree selection is required because xAddClick uses it to find the
                // parent.
                if (TVResource.SelectedNode == null)
                {
                    MessageBox.Show("Please select Group Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // Only a level 1 unit node is accepted, so selecting a unit group at level 0 is
                // refused.
                if (TVUnit.SelectedNode == null || TVUnit.SelectedNode.Level != 1)
                {
                    MessageBox.Show("Please select Unit Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (txtCode.Text == "")
                {
                    MessageBox.Show("Please enter Resource Code.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (txtName.Text == "")
                {
                    MessageBox.Show("Please enter Resource Name.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (txtDesc.Text == "")
                {
                    txtDesc.Text = txtName.Text;
                }
                double xRate = 0.00;
                double xCapacity = 0, xClubDist = 0;
                //
                if (double.TryParse(txtRate.Text,out xRate) == false)
                {
                    txtRate.Text = "0";
                }
                if (xRate < 0)
                {
                    xRate = 0.00;
                }
                txtRate.Text = xRate.ToString();  //for -ive
                // Capacity and club distance are parsed only for time-dependent resources;
                // otherwise both boxes and locals are forced to zero.
                if (chkTimeDependent.Checked)
                {
                    if (double.TryParse(txtCapacity.Text,out xCapacity) == false)
                    {
                        MessageBox.Show("Invalid Capacity.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                    if (double.TryParse(txtClubDist.Text,out xClubDist) == false)
                    {
                        MessageBox.Show("Invalid Club Distance.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }               
                }
                else
                {
                    txtCapacity.Text = "0";
                    txtClubDist.Text = "0";
                    xCapacity = 0;
                    xClubDist = 0;
                }
                // A 3-character node name is a group, so edits need a resource node selected.
                if (xCheckFor == "Edit")
                {
                    // onluy Target can be edited so cannot be group                 
                    if (TVResource.SelectedNode.Name.Length == 3)
                    {
                        MessageBox.Show("Please select Resource Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    CQBClasses.Resource objRes = mLst.Find(p => p.xID == TVResource.SelectedNode.Name);
                    if (objRes != null)
                    {
                        // Duplicates are checked only when the value actually changes. Renaming
                        // "Crane" to "crane" passes because the lowercase forms match the record's
                        // own name.
                        if (objRes.xName.ToLower() != txtName.Text.ToLower() && mLst.Find(p => p.xName.ToLower() == txtName.Text.ToLower()) != null)
                        {
                            MessageBox.Show("Resource Name already exists", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        if (objRes.xCode.ToLower() != txtCode.Text.ToLower() && mLst.Find(p => p.xCode.ToLower() == txtCode.Text.ToLower()) != null)
                        {
                            MessageBox.Show("Resource Code already exists", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }                 
                    }
                }
                // For an add, any case-insensitive match on name or code in mLst rejects the
                // entry.
                if (xCheckFor == "Add")
                {
                    if (mLst.Find(p => p.xName.ToLower() == txtName.Text.ToLower()) != null)
                    {
                        MessageBox.Show("Resource Name already exists", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (mLst.Find(p => p.xCode.ToLower() == txtCode.Text.ToLower()) != null)
                    {
                        MessageBox.Show("Resource Code already exists", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                }
                // Blank notice days become "0". Other text must parse as a number but is left in
                // the box as typed.
                if (txtAdvNoticeDays.Text == "")
                {
                    txtAdvNoticeDays.Text = "0";
                }
                else
                {
                    double xAdvDay = 0.00;
                    if (double.TryParse(txtAdvNoticeDays.Text.Trim(),out xAdvDay) == false)
                    {
                        MessageBox.Show("InValid Adv. Notice Days", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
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
        /// Creates a resource under xParentID, appends it to mLst, uploads it by ID and returns the
        /// ID. A name already in mLst, compared case-insensitively, returns "-9999" and adds
        /// nothing.
        /// </summary>
        public static string xAdd(Microsoft.Data.SqlClient.SqlConnection DBConn, string xCode, string xName, string xParentID, string xDescription, string xUnitID, double xRate, bool xTimeDependent,
            double xCapacity, double xClubDist, bool xMultiTask, double xAdvNoticeDays)
        {
            string xID = "000";
            try
            {
                CQBClasses.Resource objRes = new CQBClasses.Resource();
                //Validations
                if (mLst.Find(p => p.xName.ToLower() == xName.ToLower()) != null)
                {
                    return "-9999";
                }
                //
                if (xParentID.Length == 3)
                {
                    xID = xGetNewID6(xParentID);
                }
                if (xParentID.Length == 6)
                {
                    xID = xGetNewID9(xParentID);
                }
                if (xParentID.Length == 9)
                {
                    xID = xGetNewID12(xParentID);
                }
                objRes.xName = xName;
                objRes.xCode = xCode;
                objRes.xDescription = xDescription;
                objRes.xUnitID = xUnitID;
                objRes.xRate = xRate;
                // The time-dependent checkbox is stored in xRoundOff.
                objRes.xRoundOff = xTimeDependent;
                // The bool is stored numerically: false becomes 0 and true becomes 1.
                if (xMultiTask == false)
                {
                    objRes.xMultiTask = 0;
                }
                else if (xMultiTask == true)
                {
                    objRes.xMultiTask = 1;
                }
                objRes.xCapacity = xCapacity;
                objRes.xMTDist = xClubDist;
                // Entries added here carry "B", alternative units "U", and xAddFromMyBook entries
                // "-" or the value passed in. The tree is rebuilt with the matching letter after
                // each kind of change.
                objRes.xAUorBrand = "B";
                objRes.xSeqNo = xGetNewSeqNo();
                //
                objRes.xID = xID;
                objRes.xAdvNoticeDays = xAdvNoticeDays;
                //
                mLst.Add(objRes);
                //
                UpLoadSingle(DBConn, xID);                           
                return xID; 
            }
            catch
            {
                // On exception this returns xID as it stood, which may already be the new ID even
                // though the add or upload did not complete.
                return xID;
            }
        }

        /// <summary>
        /// Loads a resource into mLst only, with a caller-supplied ID and sequence number; no
        /// database write or tree refresh happens. A duplicate name, compared case-insensitively,
        /// is skipped silently. This overload marks the entry "-".
        /// </summary>
        public static void xAddFromMyBook(string xID, string xCode, string xName, string xDescription, string xUnitID, double xRate, int xSeqNo, bool xTimeDependent, short xMultiTask,
            double xCapacity, double xClubDist)
        {
            try
            {
                CQBClasses.Resource objRes = new CQBClasses.Resource();
                //Validations
                if (mLst.Find(p => p.xName.ToLower() == xName.ToLower()) != null)
                {
                    return;
                }
                //
                //
                objRes.xID = xID;
                objRes.xCode = xCode;
                objRes.xName = xName;
                objRes.xDescription= xDescription;
                objRes.xUnitID = xUnitID;
                objRes.xRate = xRate;
                objRes.xSeqNo = xSeqNo;
                objRes.xRoundOff = xTimeDependent;
                objRes.xMultiTask = xMultiTask;
                objRes.xCapacity = xCapacity;
                objRes.xMTDist = xClubDist;
                objRes.xAUorBrand = "-";
                //
                mLst.Add(objRes);              
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same as the overload above, but the caller supplies the xAUorBrand marker.
        /// </summary>
        public static void xAddFromMyBook(string xID, string xCode, string xName, string xDescription, string xUnitID, double xRate, int xSeqNo, bool xTimeDependent, short xMultiTask,
            double xCapacity, double xClubDist,string xAUorBrand)
        {
            try
            {
                CQBClasses.Resource objRes = new CQBClasses.Resource();
                //Validations
                if (mLst.Find(p => p.xName.ToLower() == xName.ToLower()) != null)
                {
                    return;
                }
                //
                //
                objRes.xID = xID;
                objRes.xCode = xCode;
                objRes.xName = xName;
                objRes.xDescription = xDescription;
                objRes.xUnitID = xUnitID;
                objRes.xRate = xRate;
                objRes.xSeqNo = xSeqNo;
                objRes.xRoundOff = xTimeDependent;
                objRes.xMultiTask = xMultiTask;
                objRes.xCapacity = xCapacity;
                objRes.xMTDist = xClubDist;
                objRes.xAUorBrand = xAUorBrand;
                //
                mLst.Add(objRes);                
            }
            catch
            {
            }
        }

        //Alternative Units
        public static void xAddAU(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeView TV, TreeView TVAU, TextBox txtMF)
        {
            // Adds an alternative unit as a 12-character child of the selected resource's
            // 9-character ID. A selection at level 2 or deeper is accepted, because only the first
            // 9 characters are used. There is no try block here, so exceptions reach the caller.
            if (TV.SelectedNode == null)
            {
                return;
            }
            if (TVAU.SelectedNode == null || TVAU.SelectedNode.Level != 1)
            {
                return;
            }
            if (TV.SelectedNode.Level < 2)
            {
                MessageBox.Show("Select Resource ");
                return;
            }
            string xID9 = TV.SelectedNode.Name.Substring(0, 9);
            double TotMF = 1.00;
            // TryParse overwrites TotMF, so the initial 1.00 is never used; unparseable text
            // aborts the add.
            if (double.TryParse(txtMF.Text,out TotMF) == false)
            {
                MessageBox.Show("InValid MF ");
                return;
            }
            string xAUID = TVAU.SelectedNode.Name;
            // Check for duplicate
            if (mLst.Exists(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xID9 && p.xUnitID == xAUID))
            {
                MessageBox.Show("Duplicate Alternative Unit");
                return;
            }
            CQBClasses.Resource objRes = new CQBClasses.Resource();
            // The source resource must exist in mLst, because its name, code, description and
            // flags are read directly.
            CQBClasses.Resource objSourceR = xGetByID(xID9);
            // For example, resource "Mixer" with unit "Hour" gives the name "Mixer : Hour".
            objRes.xName = objSourceR.xName + " : " + TVAU.SelectedNode.Text;
            objRes.xCode = objSourceR.xCode;
            objRes.xDescription = objSourceR.xDescription;
            objRes.xUnitID = xAUID;
            // Alternative units start with rate 0 and store the conversion factor in xAUMF.
            objRes.xRate = 0;
            objRes.xRoundOff = objSourceR.xRoundOff;//round off. default is that of resource ie time dependent is TRUE
            objRes.xMultiTask = objSourceR.xMultiTask; //default is that of resource. ie FALSE
            objRes.xSeqNo = xGetNewSeqNo();
            string xID12 = xGetNewID12(objSourceR.xID);
            objRes.xID = xID12;
            //
            objRes.xAUMF = TotMF;
            objRes.xAUorBrand = "U";
            //
            mLst.Add(objRes);
            UpLoadSingle(DBConn, xID12);
            RPopTVSelected(TV, "U");
            // The new node is reached by walking the prefixes of the 12-character ID through the
            // rebuilt tree.
            TV.SelectedNode = TV.Nodes[xID12.Substring(0, 3)].Nodes[xID12.Substring(0, 6)].Nodes[xID12.Substring(0, 9)].Nodes[xID12];
        }

        /// <summary>
        /// Rewrites the selected level 3 alternative unit with the chosen unit and factor. Its name
        /// is rebuilt from the parent resource's current name, so a renamed parent is picked up
        /// here.
        /// </summary>
        public static void xUpDateAU(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeView TV, TreeView TVAU, TextBox txtMF)
        {
            if (TV.SelectedNode == null)
            {
                return;
            }
            if (TVAU.SelectedNode == null || TVAU.SelectedNode.Level != 1)
            {
                return;
            }
            if (TV.SelectedNode.Level != 3)
            {
                MessageBox.Show("Invalid Selection");
                return;
            }
            string xID12 = TV.SelectedNode.Name;           
            double TotMF = 1.00;
            if (double.TryParse(txtMF.Text, out TotMF) == false)
            {
                MessageBox.Show("InValid MF ");
                return;
            }
            // The selected ID must be in mLst; FindIndex returns -1 otherwise, and indexing with
            // it throws.
            int iP = mLst.FindIndex(p => p.xID == xID12);
            mLst[iP].xName = xGetNameFromID(xID12.Substring(0, 9)) + " : " + TVAU.SelectedNode.Text;
            mLst[iP].xUnitID = TVAU.SelectedNode.Name;
            mLst[iP].xAUMF = TotMF;
            UpLoadSingle(DBConn, xID12);
            RPopTVSelected(TV, "U");
            TV.SelectedNode = TV.Nodes[xID12.Substring(0, 3)].Nodes[xID12.Substring(0, 6)].Nodes[xID12.Substring(0, 9)].Nodes[xID12];
        }

        /// <summary>
        /// Deletes one alternative unit by exact ID from the table and from mLst, rebuilds the
        /// tree, then selects and expands the parent resource.
        /// </summary>
        public static void xDeleteAU(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeView TV)
        {
            if (TV.SelectedNode == null)
            {
                return;
            }
            if (TV.SelectedNode.Level!=3 )
            {
                MessageBox.Show("Invalid Selection");
                return;
            }
            string xID12 = TV.SelectedNode.Name;
            //Database
            CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjResource WHERE xID = '"+xID12.Replace("'", "''")+"' ", false);
            //Array
            mLst.RemoveAll(p => p.xID == xID12);
            //
            RPopTVSelected(TV, "U");
            TV.SelectedNode = TV.Nodes[xID12.Substring(0, 3)].Nodes[xID12.Substring(0, 6)].Nodes[xID12.Substring(0, 9)];
            TV.SelectedNode.Expand();
            
        }

        /// <summary>
        /// Fills the alternative-unit form from the selected resource: the factor goes into txtMF
        /// and the unit is selected in TVAU.
        /// </summary>
        public static void xPopInRevAU(TreeView TV, TreeView TVAU, TextBox txtMF)
        {
            if (TV.SelectedNode == null)
            {
                return;
            }
            if (TV.SelectedNode.Level < 2)
            {
                return;
            }
            CQBClasses.Resource objRes = xGetByID(TV.SelectedNode.Name);
            if (objRes == null)
            {
                return;
            }
            txtMF.Text = objRes.xAUMF.ToString();
            Units.xGetNameFromID(objRes.xUnitID);
            // The unit tree is addressed by the unit ID's 3-character prefix, then the full ID, so
            // the unit ID must be at least 3 characters and present in TVAU.
            TVAU.SelectedNode = TVAU.Nodes[objRes.xUnitID.Substring(0, 3)].Nodes[objRes.xUnitID];
        }

        //Delete
        public static void xDelete3(Microsoft.Data.SqlClient.SqlConnection DBCQConn, TreeView TV,string xFlagLinOrNonLin)
        {
            // Deletes a whole root group. Only level 0 nodes qualify, and the group holding
            // gCur.ItemID9 is refused.
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }
                string xID3 = "-9999";
                if (TV.SelectedNode.Level > 0)
                {
                    return;
                }

                xID3 = TV.SelectedNode.Name;
                if (gCur.ItemID9.Length ==9 &&
                    gCur.ItemID9.Substring(0, 3) == xID3)
                {
                    MessageBox.Show("Selected Resource Group Contains the Active Item.");
                    return;
                }
                if (MessageBox.Show("Selected Resource and all its related records will be deleted. Are you sure ?",
                        GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                // Rows whose ID length is 3 or more and that share the prefix are removed,
                // including the group row itself; mLst is filtered the same way.
                string sql = "DELETE FROM dbo.PTM_PrjResource  WHERE LEN(xID) >= 3 AND LEFT(xID,3) = '" + xID3.Replace("'", "''") + "' ";
                CQSQL.ExeNonQuery(DBCQConn, sql, false);
                mLst.RemoveAll(p => p.xID.Length >= 3 && p.xID.Substring(0, 3) == xID3);
                //
                //
                IPopTV6(TV, xFlagLinOrNonLin);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes a subgroup and everything under it. The selected node's name is used as the
        /// 6-character prefix, and a subgroup containing gCur.ItemID9 is refused.
        /// </summary>
        public static void xDelete6(Microsoft.Data.SqlClient.SqlConnection DBCQConn, TreeView TV,string xFlagLinOrNonLin)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }
                string xID6 = "-999999";
                if (TV.SelectedNode.Level ==0)
                {
                    return;
                }
                
                xID6 = TV.SelectedNode.Name;
                if (gCur.ItemID9.Length >= 6 && gCur.ItemID9.Substring(0, 6) == xID6)
                {
                    MessageBox.Show("Selected Resource Group Contains the Active Item.");
                    return;
                }
                if (MessageBox.Show("Selected Resource and all its related records will be deleted. Are you sure ?",
                        GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                string sql = "DELETE FROM dbo.PTM_PrjResource  WHERE LEN(xID) >= 6 AND LEFT(xID,6) = '" + xID6.Replace("'", "''") + "' ";
                CQSQL.ExeNonQuery(DBCQConn, sql, false);
                mLst.RemoveAll(p => p.xID.Length >= 6 && p.xID.Substring(0, 6) == xID6);
                //

                IPopTV6(TV, xFlagLinOrNonLin);
                // After the rebuild, selection moves to the root group, which is found from the
                // first 3 characters, and that group is expanded.
                PTMFunctions.SelectNode(TV, xID6.Substring(0,3),true);
                TV.SelectedNode.Expand();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes a level 2 resource and its 12-character alternative units. Unlike the other
        /// deletes, exceptions here are shown in a message box.
        /// </summary>
        public static void xDelete9(Microsoft.Data.SqlClient.SqlConnection DBCQConn, TreeView TV,string xFlagLinOrNonLin)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level !=2)
                {
                    return;
                }
                if (MessageBox.Show("Selected Resource and all its related records will be deleted. Are you sure ?",
                    GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                string xID9 = TV.SelectedNode.Name;
                // mLst is filtered before the database delete, so the list changes even if
                // xDBDelete9And12By9 later fails.
                mLst.RemoveAll(p => p.xID.Length >= 9 && p.xID.Substring(0, 9) == xID9);

                //            

                xDBDelete9And12By9(DBCQConn, xID9);
                //
                IPopTV(TV, xFlagLinOrNonLin, true);
                PTMFunctions.SelectNode(TV, xID9.Substring(0, 6),true);
                TV.SelectedNode.Expand();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Clears everything below a group but keeps the 3-character group row itself, because the
        /// length test is strictly greater than 3.
        /// </summary>
        public static void xDelete69ByID3(Microsoft.Data.SqlClient.SqlConnection DBConn, string xID3)
        //while importing
        {
            try
            {
                string sql = "DELETE FROM dbo.PTM_PrjResource WHERE LEN(xID) > 3 AND LEFT(xID,3) = '" + xID3.Replace("'", "''") + "' ";
                // mLst is left unchanged when the database delete reports failure, so both stay in
                // step.
                if (CQSQL.ExeNonQuery(DBConn, sql, false) == false)
                {
                    return;
                }
                mLst.RemoveAll(p => p.xID.Length > 3 && p.xID.Substring(0, 3) == xID3);
                
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same pattern one level down: rows longer than 6 characters under the prefix go, and the
        /// 6-character row stays.
        /// </summary>
        public static void xDelete9ByID6(Microsoft.Data.SqlClient.SqlConnection DBConn,  string xID6)
        //while importing
        {
            try
            {
                string sql = "DELETE FROM dbo.PTM_PrjResource WHERE LEN(xID) > 6 AND LEFT(xID,6) = '" + xID6.Replace("'", "''") + "' ";
                if (CQSQL.ExeNonQuery(DBConn, sql, false) == false)
                {
                    return;
                }
                //
                mLst.RemoveAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xID6);
                
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes the selected resource node. A level 1 node removes itself and all descendants
        /// and then calls xDeleteDependancy6. Deeper nodes remove only the exact ID and then call
        /// xDeleteDependancy9.
        /// </summary>
        public static void xDelete(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level == 0)
                {
                    return;
                }
                int xLevel = TV.SelectedNode.Level;
                string xParentID = TV.SelectedNode.Parent.Name;
                string xID = TV.SelectedNode.Name;
                // Refuses when the node is the active resource (gCur.ResID) or the subgroup whose
                // 6-character prefix contains it.
                if (gCur.ResID.Substring(0, 6) == xID || gCur.ResID == xID)
                {
                    MessageBox.Show("You Cannot Delete the Active Resource.");
                    return;
                }
                if (xLevel == 1)
                {
                    // The condition LEN > 5 means IDs of 6 or more characters, so the subgroup row
                    // and all its descendants are removed.
                    string sql = "DELETE FROM dbo.PTM_PrjResource WHERE LEN(xID) > 5 AND LEFT(xID,6) = '" + xID.Replace("'", "''") + "' ";
                    CQSQL.ExeNonQuery(DBConn, sql, false);
                    mLst.RemoveAll(p => p.xID.Length > 5 && p.xID.Substring(0, 6) == xID);
                    //
                    xDeleteDependancy6(DBConn, xID);
                }
                else
                {
                    string sql = "DELETE FROM dbo.PTM_PrjResource WHERE xID = '" + xID.Replace("'", "''") + "' ";
                    // For single deletes, a reported database failure stops before mLst or
                    // dependencies are touched.
                    if (CQSQL.ExeNonQuery(DBConn, sql, false) == false)
                    {
                        return;
                    }
                    mLst.RemoveAll(p => p.xID == xID);
                    //
                    xDeleteDependancy9(DBConn, xID);
                }
                //
                RPopTVSelected(TV, "B");
                //set focus to parent                    
                if (xLevel == 1)
                {                   
                    TV.SelectedNode = TV.Nodes[xParentID.Substring(0, 3)];
                    TV.SelectedNode.Expand();                   
                }
                // For level 2 the parent subgroup is selected. For level 3 the 9-character parent
                // is expanded, found by its prefixes, and the selection is left as the rebuild set
                // it.
                if (xLevel == 2)
                {   
                    TV.SelectedNode = TV.Nodes[xParentID.Substring(0, 3)].Nodes[xParentID];
                    TV.SelectedNode.Expand();
                }
                else
                {
                    TV.Nodes[xParentID.Substring(0, 3)].Nodes[xParentID.Substring(0, 6)].Nodes[xParentID].Expand();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes every row below the given 3-character group from both the table and mLst. The
        /// group row itself is kept, and the tree is not refreshed.
        /// </summary>
        public static void xDeleteAll(Microsoft.Data.SqlClient.SqlConnection DBConn, string ResType)
        {
            try
            {
                // ResType is used as a 3-character ID prefix; a value of any other length matches
                // nothing.
                string sql = "DELETE FROM dbo.PTM_PrjResource WHERE LEN (xID) > 3 AND LEFT(xID,3) = '"+ResType.Replace("'", "''")+"' ";
                CQSQL.ExeNonQuery(DBConn, sql, false);
                //
                mLst.RemoveAll(p => p.xID.Length > 3 && p.xID.Substring(0, 3) == ResType);
            }
            catch
            {
            }
        }
    }
}
