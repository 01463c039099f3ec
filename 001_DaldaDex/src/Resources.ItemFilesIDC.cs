/*
 * Moves resource records between the shared in-memory list mLst, CSV files and the database, and
 * adds, edits and renumbers entries in the resource tree. The export methods build the whole file
 * in a StringBuilder and write it at once. The import methods change mLst in memory and then call
 * IUpLoad, so the database copy is refreshed only after the whole file has been read. The add and
 * update handlers check the WinForms inputs and change mLst, then push the record with
 * IUpLoadSingle, rebuild the tree view and reselect the node by its ID. IDs are built from
 * three-character segments, so an ID's length gives its tree depth.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class Resources
    {
        /// <summary>
        /// Exports the items whose ID starts with xLinOrNonLin ("1", "2" or "3") to a timestamped
        /// CSV in the data folder and can open it with the shell. Any other code leaves the file
        /// name empty, so the StreamWriter constructor throws and the method returns false. Any
        /// other failure also returns false, including an empty xID, which makes Substring throw.
        /// </summary>
        public static bool IWriteToFile(string xLinOrNonLin, bool xOpen)
        {
            try
            {
                string xFileName = "";
                // The fourteen-digit timestamp in each name makes each export a new file rather
                // than an overwrite.
                if (xLinOrNonLin == "1") { xFileName = CQBClasses.GVar.Path.DataFile + "221_Items-Linear-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv"; }
                if (xLinOrNonLin == "2") { xFileName = CQBClasses.GVar.Path.DataFile + "222_Items-NonLinear-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv"; }
                if (xLinOrNonLin == "3") { xFileName = CQBClasses.GVar.Path.DataFile + "223_Items-Building-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv"; }

                string xLine;
                StringBuilder csv = new StringBuilder();
                xLine = "xID,Item Code,Short Name,Description,Quantity,Unit,Rate,Amount,Rate of execution,Comp By,  Width, Depth, Fixed Duration,Layer Lag, Percent,SumActivity,RefCode1,RefCode2";
                // Only the non-linear export has the extra Count column, and the data rows add it
                // under the same condition so the columns stay aligned.
                if (xLinOrNonLin == "2") { xLine = xLine + ",Count"; }
                csv.AppendLine(xLine);

                // Items are ordered by xID, so the rows follow the tree order of their ID
                // segments.
                List<CQBClasses.Resource> nLstItems = mLst.FindAll(p => p.xIsItem && p.xID.Substring(0, 1) == xLinOrNonLin).OrderBy(p => p.xID).ToList();

                for (int i = 0; i < nLstItems.Count; i++)
                {
                    xLine = "";
                    string xUnit = Units.xGetNameFromID(nLstItems[i].xUnitID);
                    string xFixedDuration = nLstItems[i].xFixedDuration.ToString();
                    Int16 xLag = nLstItems[i].xLayerLag;
                    // The SumActivity flag is written as 1 or 0 rather than True or False.
                    string xSumAct = "1";
                    if (nLstItems[i].xSumActivity == false)
                    {
                        xSumAct = "0";
                    }

                    // Commas are stripped from the four text fields so that they cannot add
                    // columns to the row.
                    xLine = nLstItems[i].xID.Replace(",", "") + "," + nLstItems[i].xCode.Replace(",", "") + "," + nLstItems[i].xName.Replace(",", "") + "," + nLstItems[i].xDescription.Replace(",", "") + ","
                        + nLstItems[i].xQuantityT.ToString() + "," + xUnit + "," 
                        + nLstItems[i].xRate.ToString() + ","
                        + nLstItems[i].xAmount.ToString() + ","
                        + nLstItems[i].xRateExec.ToString() + ","
                        + nLstItems[i].xCompletionBy.ToString() + ","
                        + nLstItems[i].xWidth.ToString() + ","
                        + nLstItems[i].xDepth.ToString() + ","
                        + xFixedDuration + ","
                        + xLag.ToString() + ","
                        + nLstItems[i].xPercent.ToString() + ","
                        + xSumAct + ","
                        + nLstItems[i].xRefCode1 + ","
                        + nLstItems[i].xRefCode2;
                    if (xLinOrNonLin == "2") { xLine = xLine + "," + nLstItems[i].xCount.ToString(); }
                    csv.AppendLine(xLine);
                }

                StreamWriter sw = new StreamWriter(xFileName);
                sw.Write(csv);
                sw.Close();
                if (xOpen == true)
                {
                    Process process = new Process();
                    process.StartInfo.FileName = xFileName;
                    // UseShellExecute makes the system open the .csv file with its associated
                    // application instead of trying to run it as a program.
                    process.StartInfo.UseShellExecute = true; 
                    process.Start();
                }
                
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Writes the name, rate of execution and fixed duration of each listed item ID to a CSV
        /// that IReadFileItemROE reads back. An existing file is deleted first. Every error is
        /// swallowed, so the caller gets no sign of failure.
        /// </summary>
        public static void IWriteToFileItemROE(string xFileName, List<string> xLstItems)
        {
            try
            {
                if (File.Exists(xFileName)) File.Delete(xFileName);

                string xLine;
                StringBuilder csv = new StringBuilder();
                xLine = "Item,ROE,FixedDuration";
                csv.AppendLine(xLine);

                for (int i = 0; i < xLstItems.Count; i++)
                {
                    CQBClasses.Resource p1 = xGetByID(xLstItems[i]);
                    // The name is written without removing commas, so the reader treats every
                    // field except the last two as the name.
                    xLine = p1.xName + "," + p1.xRateExec.ToString() + "," + p1.xFixedDuration.ToString(); 
                    csv.AppendLine(xLine);
                }

                StreamWriter sw = new StreamWriter(xFileName);
                sw.Write(csv);
                sw.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads a file in the IWriteToFileItemROE layout, finds each item by name, sets its rate
        /// of execution or fixed duration, and then uploads the whole list. On any exception it
        /// shows the message and returns false before IUpLoad runs, so rows already applied stay
        /// changed in memory only.
        /// </summary>
        public static bool IReadFileItemROE(SqlConnection DBCQConn, string xFileName)
        {
            try
            {
                StreamReader sr = new StreamReader(xFileName);

                string xItemId = "", xLn = "";
                double xROE = 0; Int16 xFD = 0;
                // This first read drops the header row. The do-while then reads data lines until
                // ReadLine returns null.
                xLn = sr.ReadLine();
                do
                {
                    xLn = sr.ReadLine();
                    if (xLn != null)
                    {
                        string[] arr = xLn.Split(',');
                        if (arr.Length >= 3)
                        {
                            // All fields except the last two are joined back with commas, so a
                            // name that holds a comma is rebuilt intact. For example, "Wall,
                            // plaster,2.5,0" gives the name "Wall, plaster", ROE 2.5 and FD 0.
                            xItemId = xGetIDFromName(string.Join(",", arr, 0, arr.Length - 2).Trim());
                            // A failed TryParse leaves 0 in the out value, so a blank or
                            // unreadable number counts as zero.
                            double.TryParse(arr[arr.Length - 2].Trim(), out xROE);
                            Int16.TryParse(arr[arr.Length - 1].Trim(), out xFD);

                            CQBClasses.Resource p = xGetByID(xItemId);
                            // The two settings exclude each other. A fixed duration of 0 means the
                            // item is timed by its rate, and a non-zero fixed duration clears the
                            // rate. With ROE 2.5 and FD 0 the rate becomes 2.5. With FD 4 the
                            // duration becomes 4 and the rate 0, whatever ROE was.
                            if (xFD == 0)
                            {
                                p.xFixedDuration = 0;
                                p.xRateExec = xROE;
                            }
                            else
                            {
                                p.xFixedDuration = xFD;
                                p.xRateExec = 0;
                            }
                        }
                    }
                }
                while (xLn != null);

                sr.Close();

                IUpLoad(DBCQConn);

                return true;
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
                return false;
            }
        }

        /// <summary>
        /// Exports ID, name, xQtyT and xQtyE for every item in xGetList9() whose ID does not start
        /// with "9", so that xQtyE can be edited and imported by IReadFileItemDesQty. Any existing
        /// file is replaced, and errors are swallowed.
        /// </summary>
        public static void IWriteToFileItemDesQty(string xFileName)
        {
            try
            {
                if (File.Exists(xFileName)) File.Delete(xFileName);

                string xLine;
                StringBuilder csv = new StringBuilder();
                xLine = "xID,Item,xQtyT,xQtyE";
                csv.AppendLine(xLine);

                var xLstItems = xGetList9().FindAll(P => P.xIsItem && P.xID.Substring(0, 1) != "9");
                for (int i = 0; i < xLstItems.Count; i++)
                {
                    // Each row is written from the record xGetByID returns for the ID, not
                    // directly from the list entry.
                    CQBClasses.Resource p1 = xGetByID(xLstItems[i].xID);
                    xLine = p1.xID + "," + p1.xName + "," + p1.xQuantityT.ToString() + "," + p1.xQuantityE.ToString();
                    csv.AppendLine(xLine);
                }

                StreamWriter sw = new StreamWriter(xFileName);
                sw.Write(csv);
                sw.Close();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Only the last column (xQtyE) is read back, so a name holding a comma does not shift it;
        /// the name and xQtyT columns are there for the user to see and are ignored on import.
        /// </summary>
        public static bool IReadFileItemDesQty(SqlConnection DBCQConn, string xFileName)
        {
            // Lines with fewer than four fields are skipped, and so are IDs that are not in mLst.
            // An unreadable last field sets xQuantityE to 0.
            try
            {
                StreamReader sr = new StreamReader(xFileName);

                string xItemId = "", xLn = "";
                double xQE = 0; 
                // This read skips the header row before the loop starts.
                xLn = sr.ReadLine();
                do
                {
                    xLn = sr.ReadLine();
                    if (xLn != null)
                    {
                        string[] arr = xLn.Split(',');
                        if (arr.Length >= 4)
                        {
                            // The ID is taken from the first column, which IWriteToFileItemDesQty
                            // writes without commas, so that column cannot be shifted.
                            xItemId = arr[0].Trim();
                            double.TryParse(arr[arr.Length - 1].Trim(), out xQE);

                            int xIndex = mLst.FindIndex(p => p.xID == xItemId);
                            if(xIndex > -1)
                            {
                                mLst[xIndex].xQuantityE = xQE;
                            }
                        }
                    }
                }
                while (xLn != null);

                sr.Close();

                IUpLoad(DBCQConn);

                return true;
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
                return false;
            }
        }

        /// <summary>
        /// Handler that adds a new top-level entry from the three text boxes. It rejects a
        /// duplicate name or code (ignoring case) and an empty code or name, and fills an empty
        /// description with the short name. Then it creates the record, rebuilds the tree and
        /// selects the new node. Exceptions are swallowed.
        /// </summary>
        public static void xIDCAdd3(SqlConnection DBCQConn, TreeView TVItem,
                                    TextBox txtItemCode, TextBox txtShortName, TextBox txtDesc)
        {
            try
            {
                string xParentID = "-9999";

                string xItemCode = txtItemCode.Text.Trim();
                string xShortName = txtShortName.Text.Trim();
                string xItemDesc = txtDesc.Text.Trim();

                // The duplicate checks come before the empty checks and compare the untrimmed box
                // text.
                if (mLst.Exists(p => p.xName.ToLower() == txtShortName.Text.ToLower()))
                {
                    MessageBox.Show("Item Name already exists",
                                    CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (mLst.Exists(p => p.xCode.ToLower() == txtItemCode.Text.ToLower()))
                {
                    MessageBox.Show("Item Code already exists",
                                    CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (txtItemCode.Text == "")
                {
                    MessageBox.Show("Invalid Resource Code",
                                    CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (txtShortName.Text == "")
                {
                    MessageBox.Show("Invalid Short Name",
                                    CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (txtDesc.Text.Trim() == "")
                {
                    txtDesc.Text = txtShortName.Text;
                }

                // The values are passed from the text boxes as typed, untrimmed, with type 9 and
                // cost 0.
                xParentID = xIDCAddGroup(DBCQConn, txtItemCode.Text,
                                            txtDesc.Text, txtShortName.Text, 9, 0);

                // The tree is rebuilt before the selection so that the new node exists in it.
                Resources.Activity.xPopTV12(TVItem, "9", true);

                PTMFunctions.SelectNode(TVItem, xParentID, true);

            }
            catch
            { }
        }


        /// <summary>
        /// Creates a group record with a new ID from xGetNewID3(nType) and the next sequence
        /// number, and saves it. The unit is "-9999", quantities, rate and amount are 0, completion
        /// is 'Q' and the type is "-". xCost is stored in xPercent.
        /// </summary>
        public static string xIDCAddGroup(SqlConnection DBCQConn, string xItemCode, string xItemDesc, string xShortName,
                                            Int32 nType, double xCost)
        {
            try
            {
                string xID = "";
                CQBClasses.Resource pNewRow = new CQBClasses.Resource();

                xID = xGetNewID3(nType);

                pNewRow.xCode = xItemCode;
                pNewRow.xDescription = xItemDesc;
                pNewRow.xName = xShortName;
                pNewRow.xUnitID = "-9999";

                pNewRow.xRate = 0;
                pNewRow.xQuantityT = 0;
                pNewRow.xAmount = 0;
                pNewRow.xSeqNo = xGetNewSeqNo();

                pNewRow.xRateExec = 0;
                pNewRow.xShow = true;
                pNewRow.xID = xID;
                pNewRow.xCompletionBy = 'Q';
                pNewRow.xType = "-";
                pNewRow.xPercent = xCost;
                // The record is added to mLst before IUpLoadSingle runs, so if the upload throws,
                // the record stays in memory while the caller gets "-999".
                mLst.Add(pNewRow);

                IUpLoadSingle(DBCQConn, pNewRow);

                return xID;
            }
            catch
            {
                return "-999";
            }
        }

        /// <summary>
        /// Adds a record under the project found from the selected tree node, using the same input
        /// checks as xIDCAdd3, then rebuilds the tree with IPopTV6 and selects the new node.
        /// </summary>
        public static void xIDCAdd6(SqlConnection DBCQConn, TreeView TVItem,
                                   TextBox txtItemCode, TextBox txtShortName, TextBox txtDesc)
        {
            try
            {
                if (TVItem.SelectedNode == null)
                { return; }

                string xPrjID = "-999", xParentID = "-999999";
                // If a top-level node is selected, it is the project. If a second-level node is
                // selected, its parent is the project. At deeper levels xPrjID stays "-999".
                if (TVItem.SelectedNode.Level == 0)
                { xPrjID = TVItem.SelectedNode.Name; }
                if (TVItem.SelectedNode.Level == 1)
                { xPrjID = TVItem.SelectedNode.Parent.Name; }

                double xIDC = 0;

                string xItemCode = txtItemCode.Text.Trim();
                string xShortName = txtShortName.Text.Trim();
                string xItemDesc = txtDesc.Text.Trim();

                if (mLst.Exists(p => p.xName.ToLower() == txtShortName.Text.ToLower()))
                {
                    MessageBox.Show("Item Name already exists",
                                    CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (mLst.Exists(p => p.xCode.ToLower() == txtItemCode.Text.ToLower()))
                {
                    MessageBox.Show("Item Code already exists",
                                    CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (txtItemCode.Text == "")
                {
                    MessageBox.Show("Invalid Resource Code",
                                    CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (txtShortName.Text == "")
                {
                    MessageBox.Show("Invalid Short Name",
                                    CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (txtDesc.Text.Trim() == "")
                {
                    txtDesc.Text = txtShortName.Text;
                }

                // Both "-" arguments are passed as literal placeholders, and xIDC is always 0
                // here.
                xParentID = IAdd6(DBCQConn, 
                                    txtItemCode.Text, "-", "-", 
                                    txtDesc.Text, txtShortName.Text,
                                    xPrjID, xIDC);

                IPopTV6(TVItem, "9");

                PTMFunctions.SelectNode(TVItem, xParentID, true);
            }
            catch
            { }
        }

        /// <summary>
        /// Handler that adds a leaf item under the selected sub-group, with the unit taken from
        /// TVUnit. The overload with the same name below creates the record itself.
        /// </summary>
        public static void xIDCAdd9(SqlConnection DBCQConn, TreeView TVItem,
                                    TextBox txtItemCode, TextBox txtShortName, TextBox txtDesc,
                                    TreeView TVUnit, string xType)
        {
            try
            {
                string xParentID = "-9999";

                string xItemCode = txtItemCode.Text.Trim();
                string xShortName = txtShortName.Text.Trim();
                // The description is filled in before validation so that the "Invalid Description"
                // check in xIDCValidationAdd passes whenever a short name was entered.
                if (txtDesc.Text.Trim() == "")
                {
                    txtDesc.Text = txtShortName.Text;
                }

                if(!xIDCValidationAdd(TVItem, txtItemCode, txtShortName, txtDesc, TVUnit)) { return; }
                // Validation has already ensured that TVUnit has a selected second-level node, so
                // this read has a node to use.
                string xUnitId = TVUnit.SelectedNode.Name;

                xParentID = xIDCAdd9(DBCQConn, TVItem.SelectedNode.Name, txtItemCode.Text,
                                            txtDesc.Text, txtShortName.Text, xUnitId, xType);

                IPopTV(TVItem, "9", true);

                PTMFunctions.SelectNode(TVItem, xParentID, true);

            }
            catch
            { }
        }

        /// <summary>
        /// Creates a leaf record whose ID comes from xGetNewID9 for the first six characters of
        /// xParentID. As a result, a selected 9- or 12-character node still places the new item
        /// under its 6-character group. A parent shorter than six characters makes Substring throw,
        /// and the method returns "-999999999".
        /// </summary>
        public static string xIDCAdd9(SqlConnection DBCQConn, string xParentID, string xItemCode,
                                        string xItemDesc, string xShortName, string xUnitID, string xType)
        {
            try
            {
                string xChildID = "-999999999";
                CQBClasses.Resource pNewRow = new CQBClasses.Resource();

                xChildID = xGetNewID9(xParentID.Substring(0, 6));

                pNewRow.xCode = xItemCode;
                pNewRow.xDescription = xItemDesc;
                pNewRow.xName = xShortName;
                pNewRow.xUnitID = xUnitID;
                pNewRow.xType = xType;
                pNewRow.xShow = true;
                pNewRow.xID = xChildID;
                // Fields not set here, such as rate, quantity and sequence number, keep the
                // defaults of a new Resource.
                mLst.Add(pNewRow);

                IUpLoadSingle(DBCQConn, pNewRow);

                return xChildID;
            }
            catch
            {
                return "-999999999";
            }
        }

        /// <summary>
        /// Checks the add inputs in a fixed order: duplicate name, duplicate code, empty code,
        /// empty name, empty description, a selected item node below the top level, and a selected
        /// second-level unit node. It shows a message and returns false at the first failure. An
        /// exception also returns false.
        /// </summary>
        public static bool xIDCValidationAdd(TreeView TVItem, TextBox txtItemCode,
                                            TextBox txtShortName, TextBox txtDesc, TreeView TVUnit)
        {
            try
            {
                if (mLst.Exists(p => p.xName.ToLower() == txtShortName.Text.ToLower()))
                {
                    MessageBox.Show("Item Name already exists",
                                    CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (mLst.Exists(p => p.xCode.ToLower() == txtItemCode.Text.ToLower()))
                {
                    MessageBox.Show("Item Code already exists",
                                    CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (txtItemCode.Text == "")
                {
                    MessageBox.Show("Invalid Resource Code",
                                    CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (txtShortName.Text == "")
                {
                    MessageBox.Show("Invalid Short Name",
                                    CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (txtDesc.Text == "")
                {
                    MessageBox.Show("Invalid Description",
                                    CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (TVItem.SelectedNode == null || TVItem.SelectedNode.Level == 0)
                {
                    MessageBox.Show("Please Select Sub-Group Name",
                                    CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (TVUnit.SelectedNode == null || TVUnit.SelectedNode.Level != 1)
                {
                    MessageBox.Show("Please select the Unit",
                                    CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Copies the selected record into the edit fields. For 9- and 12-character IDs it also
        /// selects the record's unit in TVUnit and sets the Monthly or Percent radio button.
        /// </summary>
        public static void xIDCPopInRev(TreeView TVItem, TextBox txtItemCode, TextBox txtShortName, TextBox txtDesc,
                                        TreeView TVUnit, RadioButton rbtnMonthly, RadioButton rbtnPercent)
        {
            try
            {
                if (TVItem.SelectedNode == null)
                { return; }

                CQBClasses.Resource pRP = mLst.Find(p => p.xID == TVItem.SelectedNode.Name);
                if (pRP == null)
                { return; }

                txtItemCode.Text = pRP.xCode;
                txtShortName.Text = pRP.xName;
                txtDesc.Text = pRP.xDescription;
                string xType = pRP.xType;

                // Only leaf-level records carry a unit and a type, so group entries fill the text
                // boxes only.
                if (pRP.xID.Length == 9 || pRP.xID.Length == 12)
                {
                    string xUnitName = Units.xGetNameFromID(pRP.xUnitID);
                    // Unit nodes are keyed by ID. The parent key is the unit ID's first three
                    // characters and the child key is the full unit ID. If a node is missing, the
                    // exception is swallowed after the text boxes are already filled.
                    TVUnit.SelectedNode = TVUnit.Nodes[pRP.xUnitID.Substring(0, 3)].Nodes[pRP.xUnitID];
                    TVUnit.Nodes[pRP.xUnitID.Substring(0, 3)].Expand();

                    // Any type other than "Monthly" selects the Percent button.
                    if (xType == "Monthly")
                    { rbtnMonthly.Checked = true; }
                    else
                    { rbtnPercent.Checked = true; }

                }

            }
            catch
            { }
        }


        /// <summary>
        /// Handler that validates the edit fields, updates the selected record, rebuilds the tree
        /// and then reselects the same record.
        /// </summary>
        public static void xIDCUpdateClick(SqlConnection DBCQConn, TreeView TVItem, TextBox txtItemCode, TextBox txtShortName, TextBox txtDesc,
                                        TreeView TVUnit, string xType)
        {
            try
            {
                if (TVItem.SelectedNode == null)
                { return; }

                string xItemCode = txtItemCode.Text.Trim();
                string xShortName = txtShortName.Text.Trim();
                string xItemDesc = txtDesc.Text.Trim();

                // The ID is saved before the update because rebuilding the tree replaces its
                // nodes, so the old SelectedNode is no longer usable afterwards.
                string xOldID = TVItem.SelectedNode.Name;

                if (!xIDCGrValidationUpdate(TVItem, txtItemCode, txtShortName, txtDesc, TVUnit)) { return; }

                xIDCUpdate(DBCQConn, TVItem.SelectedNode.Name, txtItemCode.Text, txtDesc.Text, txtShortName.Text,
                                TVUnit, xType);

                Resources.Activity.xPopTV12(TVItem, "9", true);

                // The node path is rebuilt from the ID's prefixes. For example, an ID "aaabbbccc"
                // is found as Nodes["aaa"].Nodes["aaabbb"].Nodes["aaabbbccc"], and its parent is
                // expanded so the node is visible.
                if (xOldID.Length == 6)
                {
                    TVItem.Nodes[xOldID.Substring(0, 3)].Expand();
                    TVItem.SelectedNode = TVItem.Nodes[xOldID.Substring(0, 3)].Nodes[xOldID];
                }
                else if (xOldID.Length == 9)
                {
                    TVItem.Nodes[xOldID.Substring(0, 3)].Nodes[xOldID.Substring(0, 6)].Expand();
                    TVItem.SelectedNode = TVItem.Nodes[xOldID.Substring(0, 3)].Nodes[xOldID.Substring(0, 6)].Nodes[xOldID];
                }
                else if (xOldID.Length == 12)
                {
                    TVItem.Nodes[xOldID.Substring(0, 3)].Nodes[xOldID.Substring(0, 6)].Nodes[xOldID.Substring(0, 9)].Expand();
                    TVItem.SelectedNode = TVItem.Nodes[xOldID.Substring(0, 3)].Nodes[xOldID.Substring(0, 6)].Nodes[xOldID.Substring(0, 9)].Nodes[xOldID];
                }
                else
                { TVItem.SelectedNode = TVItem.Nodes[xOldID]; }

            }
            catch
            { }
        }


        /// <summary>
        /// Applies the edits to the mLst record with ID xID and saves it. Code, description and
        /// name change at every depth. Unit and type change only for 9- and 12-character IDs. Other
        /// lengths are uploaded unchanged, and an unknown ID does nothing.
        /// </summary>
        private static void xIDCUpdate(SqlConnection DBCQConn, string xID,
                                        string xItemCode, string xItemDesc, string xShortName,
                                        TreeView TVUnit, string xType)
        {
            try
            {
                CQBClasses.Resource pRP = mLst.Find(p => p.xID == xID);
                if (pRP == null)
                { return; }

                if (xID.Length == 3)
                {
                    pRP.xCode = xItemCode;
                    pRP.xDescription = xItemDesc;
                    pRP.xName = xShortName;

                }
                else if (xID.Length == 6)
                {
                    pRP.xCode = xItemCode;
                    pRP.xDescription = xItemDesc;
                    pRP.xName = xShortName;
                }
                else if (xID.Length == 9 || xID.Length == 12)
                {
                    pRP.xCode = xItemCode;
                    pRP.xDescription = xItemDesc;
                    pRP.xName = xShortName;
                    // The unit comes from TVUnit's current selection, not from the record.
                    pRP.xUnitID = TVUnit.SelectedNode.Name;
                    pRP.xType = xType;
                }

                IUpLoadSingle(DBCQConn, pRP);

            }
            catch
            { }
        }

        /// <summary>
        /// Checks the update inputs. A code is rejected as a duplicate only when it differs
        /// (ignoring case) from the record's own code, so keeping the same code passes. The short
        /// name is checked only for being empty. An empty description becomes the short name. A
        /// unit is required only for 9-character IDs.
        /// </summary>
        public static bool xIDCGrValidationUpdate(TreeView TVItem, TextBox txtItemCode,
                                                TextBox txtShortName, TextBox txtDesc, TreeView TVUnit)
        {
            try
            {
                if (TVItem.SelectedNode == null)
                {
                    MessageBox.Show("Please select Resource Name",
                                    CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                string xID = TVItem.SelectedNode.Name;

                // The "-9999" node is refused without a message.
                if (xID == "-9999")
                { return false; }

                int xIdx = mLst.FindIndex(p => p.xID == xID);
                if (xIdx == -1)
                { return false; }

                if (mLst[xIdx].xCode.ToLower() != txtItemCode.Text.ToLower())
                {
                    if (mLst.Exists(p => p.xCode.ToLower() == txtItemCode.Text.ToLower()))
                    {
                        MessageBox.Show("Item Code already exists",
                                        CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }

                if (txtItemCode.Text == "")
                {
                    MessageBox.Show("Invalid Resource Code",
                                    CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (txtShortName.Text == "")
                {
                    MessageBox.Show("Invalid Short Name",
                                    CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (txtDesc.Text == "")
                {
                    txtDesc.Text = txtShortName.Text;
                }

                if (xID.Length == 9)
                {
                    if (TVUnit.SelectedNode == null || TVUnit.SelectedNode.Level != 1)
                    {
                        MessageBox.Show("Please select the Unit",
                                        CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// Renumbers sequence numbers at each of the four depths while keeping their current
        /// relative order. Top-level entries get 0, 1, 2 and so on. Under each parent, children
        /// restart at 100, then 100000 and 100000000 at the deeper levels. For example, top-level
        /// seqs 7, 2, 9 become 2→0, 7→1, 9→2.
        /// </summary>
        public static void IDCReOrderSeqNo36912(SqlConnection DBCQConn)
        {
            try
            {
                var xLst3 = xGetList3();
                xLst3 = xLst3.OrderBy(p => p.xSeqNo).ToList();
                for (int i=0; i<xLst3.Count; i++)
                {
                    xLst3[i].xSeqNo = i;

                    var xLst6 = xGetList6(xLst3[i].xID);
                    xLst6 = xLst6.OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        // The different base for each depth keeps the numbers of different levels
                        // apart.
                        xLst6[j].xSeqNo = Convert.ToInt32(j + 100);

                        var xLst9 = xGetList9(xLst6[j].xID);
                        xLst9 = xLst9.OrderBy(p => p.xSeqNo).ToList();
                        for (int k = 0; k < xLst9.Count; k++)
                        {
                            xLst9[k].xSeqNo = Convert.ToInt32(k + 100000);

                            var xLst12 = xGetList12(xLst9[k].xID);
                            xLst12 = xLst12.OrderBy(p => p.xSeqNo).ToList();
                            for (int p = 0; p < xLst12.Count; p++)
                            {
                                xLst12[p].xSeqNo = Convert.ToInt32(p + 100000000);

                            }
                        }
                    }

                    // The upload runs inside the outer loop, once after each top-level group's
                    // subtree is renumbered.
                    IUpLoad(DBCQConn);

                }
            }
            catch { }
        }

        /// <summary>
        /// Deletes from PTM_PrjResource the non-item rows whose ID is at least nine characters long
        /// and starts with xID9. This covers the 9-character record and its 12-character children.
        /// It returns the result of ExeNonQuery, or false on an exception. mLst is not changed.
        /// </summary>
        public static bool xDBDelete9And12By9(SqlConnection DBConn, string xID9)
        {
            try
            {
                // Single quotes are doubled because the ID is placed inside a SQL string literal.
                // A null ID becomes an empty string, which no nine-character prefix can match.
                string xSafeID9 = (xID9 ?? "").Replace("'", "''");
                return CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjResource  WHERE xIsItem = 'false' AND LEN(xID) >= 9 AND LEFT(xID,9) = '" + xSafeID9 + "' ", false);
            }
            catch
            {
                return false;
            }
        }

    }
}
