/*
 * Keeps a static in-memory list of resources, mLst, in step with the table dbo.PTM_PrjResource,
 * and handles the add and update buttons of a tree-based resource editor. IDs are hierarchical
 * strings in which each level extends its parent's ID, and the first character separates branches.
 * The upload methods choose one slice of the tree by ID length and prefix, delete those rows, and
 * reinsert the matching mLst entries through ActualDBUpLoad. Click handlers read the form
 * controls, validate them, build or change a Resource, write it, then repopulate the tree and
 * reselect the node. Most methods catch their exceptions and report failure as false or as an ID
 * made of minus and nines.
 */
using CQBClasses;
using DaldaDex;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class Resources
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal: O'Neil
        /// becomes O''Neil. A null value gives null, which string concatenation turns into nothing,
        /// so the query ends up comparing with an empty literal.
        /// </summary>
        private static string SqlLiteral(string xValue)
        {
            return xValue?.Replace("'", "''");
        }

        /// <summary>
        /// Deletes one row by exact xID and returns the result of ExeNonQuery. mLst is not changed,
        /// so the caller must remove the entry from memory itself. Any exception gives false.
        /// </summary>
        public static bool IDBDeleteSingle(SqlConnection DBConn, string xID)
        {
            try
            {
                return CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjResource  WHERE  xID = '" + SqlLiteral(xID) + "' ", false);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes every row whose ID starts with '9'.
        /// </summary>
        public static bool IDBDeleteIDC(SqlConnection DBConn)
        {
            try
            {
                // If the delete is refused, the method stops here and mLst keeps its '9' entries.
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjResource WHERE LEFT(xID,1) = '9' ", false))
                { return false; }

                // The reload runs right after the delete, so it reads no '9' rows and IDownLoadIDC
                // empties mLst of its '9' entries. Its own result is ignored, and the method still
                // returns true.
                IDownLoadIDC(DBConn);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Rewrites every item row from mLst, with no filter on ID prefix or length.
        /// </summary>
        public static bool IUpLoad(SqlConnection DBConn)
        {
            try
            {
                // Deletes every item row before writing the item rows held in mLst, so any item
                // that exists only in the table and not in mLst is lost; group rows (xIsItem
                // false) are left alone. The delete and the inserts run in one transaction, so a
                // refused insert keeps the stored rows and returns false.
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjResource WHERE xIsItem = 'true' ", false))
                { CQSQL.ExeNonQuery(DBConn, "ROLLBACK TRANSACTION", false); return false; }

                bool xDone = ActualDBUpLoad(DBConn, mLst.FindAll(p => p.xIsItem));
                CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
                return xDone;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// LinOrNonLinear must be a single character to match LEFT(xID,1), for example "9".
        /// </summary>
        public static bool IUpLoad(SqlConnection DBConn, string LinOrNonLinear)
        {
            try
            {
                // The first character of xID marks the branch that is being replaced; only items
                // under that prefix are deleted and then rewritten from mLst, in one transaction,
                // so a refused insert keeps the stored rows and returns false.
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjResource WHERE xIsItem = 'true' AND LEFT(xID,1) = '" + SqlLiteral(LinOrNonLinear) + "'", false))
                { CQSQL.ExeNonQuery(DBConn, "ROLLBACK TRANSACTION", false); return false; }

                // The prefix test runs before the xIsItem test, so an entry with an empty xID
                // throws here, and the catch returns false.
                bool xDone = ActualDBUpLoad(DBConn, mLst.FindAll(p => p.xID.Substring(0, 1) == LinOrNonLinear && p.xIsItem));
                CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
                return xDone;
            }
            catch
            {
                return false;
            }

        }

        public static bool IUpLoad6ByID3(SqlConnection DBConn, string xID3)
        {
            try
            {
                // IDs grow in steps of three characters: a 3-character group, a 6-character
                // sub-group, a 9-character item, and a 12-character level below that. This
                // replaces only the 6-character children of one 3-character parent, in one
                // transaction, so a refused insert keeps the stored rows and returns false.
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                // The delete targets exactly the IDs of length 6 under the parent. For xID3 =
                // "001", IDs such as "001004" are replaced, while "001" itself and deeper IDs such
                // as "001004002" stay.
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjResource WHERE  LEN(xID) = 6 AND LEFT (xID,3)= '" + SqlLiteral(xID3) + "'", false))
                { CQSQL.ExeNonQuery(DBConn, "ROLLBACK TRANSACTION", false); return false; }

                // The length test comes first, and && stops evaluation when it fails, so
                // Substring(0, 3) only runs on six-character IDs and cannot go out of range.
                bool xDone = ActualDBUpLoad(DBConn, mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3));
                CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
                return xDone;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same delete-and-reinsert pattern, one level down: it replaces the nine-character
        /// children of one six-character sub-group. For "001004", IDs such as "001004007" are
        /// replaced.
        /// </summary>
        public static bool IUpLoad9ByID6(SqlConnection DBConn, string xID6)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjResource WHERE LEN(xID) = 9 AND LEFT (xID,6)= '" + SqlLiteral(xID6) + "'", false))
                { CQSQL.ExeNonQuery(DBConn, "ROLLBACK TRANSACTION", false); return false; }

                // The length check before Substring(0, 6) ensures every ID tested has at least six
                // characters.
                bool xDone = ActualDBUpLoad(DBConn, mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6));
                CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
                return xDone;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the twelve-character entries under one nine-character item, for example
        /// "001004007002" under "001004007", with the same transaction and rollback handling as the
        /// other levels.
        /// </summary>
        public static bool IUpLoad12ByID9(SqlConnection DBConn, string xID9)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjResource WHERE  LEN(xID) = 12 AND LEFT (xID,9)= '" + SqlLiteral(xID9) + "'", false))
                { CQSQL.ExeNonQuery(DBConn, "ROLLBACK TRANSACTION", false); return false; }

                // The length check comes first here too, so Substring(0, 9) only runs on
                // twelve-character IDs.
                bool xDone = ActualDBUpLoad(DBConn, mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xID9));
                CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
                return xDone;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Besides the add paths, any caller that has changed a Resource can persist that one entry
        /// here. The caller owns the mLst entry, since this method only touches the database.
        /// </summary>
        public static bool IUpLoadSingle(SqlConnection DBConn, Resource xNew)
        {
            try
            {
                // The result of the delete is ignored on purpose so that a new ID with no row yet
                // still gets inserted; the delete-then-insert pair acts as an upsert keyed on xID,
                // in one transaction, so a refused insert keeps the stored row.
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjResource WHERE xID = '" + SqlLiteral(xNew.xID) + "'", false);
                List<CQBClasses.Resource> Lst = new List<Resource>() { xNew };
                bool xDone = ActualDBUpLoad(DBConn, Lst);
                CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
                return xDone;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the in-memory '9' branch with what the table currently holds for it.
        /// </summary>
        public static bool IDownLoadIDC(SqlConnection DBConn)
        {
            try
            {
                List<CQBClasses.Resource> Lst = new List<Resource>();
                using (SqlDataReader Dr = new SqlCommand("SELECT * FROM dbo.PTM_PrjResource WHERE LEFT(xID,1) = '9' ", DBConn) { CommandType = CommandType.Text }.ExecuteReader())
                {
                    // All rows are read into a separate list before mLst is touched. If the query
                    // or the mapping throws, mLst keeps its old '9' entries and the message box
                    // shows the error.
                    Lst.AddRange(ActualDBDownLoad(Dr));
                }
                // The old entries are removed before the fresh ones are appended, so reloading
                // twice does not duplicate entries.
                mLst.RemoveAll(p => p.xID.Substring(0, 1) == "9");
                mLst.AddRange(Lst);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Checks the add-item form in a fixed order and stops at the first failure, showing one
        /// error. Because of this order, a duplicate name is reported before an empty code.
        /// Quantity, rate and rate of execution must parse as double. Length, width and layer lag
        /// are accepted as they are.
        /// </summary>
        public static bool IValidationAdd(TreeView TVItem, TextBox txtItemCode, TextBox txtShortName, TextBox txtDesc, TreeView TVUnit, TextBox txtQuantity, TextBox txtRate, TextBox txtRateExec, TextBox txtLength, TextBox txtWidth, TextBox txtLayerLag, TextBox txtPercent, TextBox txtCount)
        {
            try
            {
                double xQtyT = 0, xRate = 0, xRateExec = 0;

                // The name and code checks ignore case but not surrounding spaces. "Cement"
                // matches "cement", but " Cement" does not.
                if (mLst.Exists(p => p.xName.ToLower() == txtShortName.Text.ToLower()))
                {
                    MessageBox.Show("Item Name already exists", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (mLst.Exists(p => p.xCode.ToLower() == txtItemCode.Text.ToLower()))
                {
                    MessageBox.Show("Item Code already exists", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                
                
                if(txtItemCode.Text == "")
                {
                     MessageBox.Show("Invalid Resource Code", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if(txtShortName.Text == "")
                {
                     MessageBox.Show("Invalid Short Name", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if(txtDesc.Text == "")
                {
                     MessageBox.Show("Invalid Description", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // A level-0 node is a top group; the new item must hang below a deeper node, whose
                // ID IAddItem later cuts to six characters.
                if (TVItem.SelectedNode == null || TVItem.SelectedNode.Level == 0)
                {
                    MessageBox.Show("Please Select Sub-Group Name", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (!double.TryParse(txtQuantity.Text, out xQtyT))
                {
                    MessageBox.Show("Invalid Quantity", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if(!double.TryParse(txtRate.Text, out xRate))
                {
                     MessageBox.Show("Invalid Rate", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if(!double.TryParse(txtRateExec.Text, out xRateExec))
                {
                     MessageBox.Show("Invalid Rate of Execution", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // The unit must be a level-1 node of the unit tree. Level 0 appears to group units
                // and cannot be chosen.
                if (TVUnit.SelectedNode == null || TVUnit.SelectedNode.Level != 1)
                {
                    MessageBox.Show("Please select the Unit", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                double xPercent = 0; 
                double.TryParse(txtPercent.Text, out xPercent);
                
                // The count check applies only when the selected node's ID starts with "2".
                if (TVItem.SelectedNode.Name.Substring(0, 1) == "2")
                {
                    if (txtCount.Text == "")
                    {
                        // Writes back into the text box. IAdd9Click then parses "1", so a blank
                        // count under branch "2" is stored as 1, while a blank count in any other
                        // branch parses to 0.
                        txtCount.Text = "1";
                    }
                    else
                    {
                        double tempCount = 1;
                        if (!double.TryParse(txtCount.Text.Trim(), out tempCount))
                        {
                            MessageBox.Show("Invalid Count", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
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
        /// Handles the add-item button: it reads the controls, validates, calls IAddItem, redraws
        /// the tree and selects the new node.
        /// </summary>
        public static void IAdd9Click(SqlConnection DBCQConn, 
            TreeView TVItem, TextBox txtItemCode,TextBox txtRefCode1,TextBox txtRefCode2,  TextBox txtShortName, TextBox txtDesc, TreeView TVUnit, TextBox txtQuantity, 
            TextBox txtRate, TextBox txtRateExec, char CompletionBy, RadioButton rbtLen, TextBox txtLength, TextBox txtWidth,
            TextBox txtFixedDuration, TextBox txtLayerLag, TextBox txtPercent, CheckBox chKSumActivity, string xFlagLinOrNonLin, TextBox txtCount)
        {
            try
            {
                string xRetVal = "-9999";
                string xCode = txtItemCode.Text.Trim();
                string xShortName = txtShortName.Text.Trim();
                // The blank description is filled from the short name before validation, so the
                // "Invalid Description" check in IValidationAdd never fires from this path.
                if (txtDesc.Text.Trim() == "")
                {
                    txtDesc.Text = txtShortName.Text;
                }
                
                string xRateTxt = txtRate.Text.Trim();
                string xRateExecTxt = txtRateExec.Text.Trim();
                                 
                // Validation shows its own message, so this path returns with nothing written.
                if (!IValidationAdd(TVItem, txtItemCode, txtShortName, txtDesc, TVUnit, txtQuantity, txtRate, txtRateExec, txtLength, txtWidth, txtLayerLag, txtPercent, txtCount)) {return ;}

               
                
                double xQtyT = 0, xRate = 0, xRateExec = 0, xLength = 0, xWidth = 0;short xLayerLag = 0;double xPercent=0;
                double xCount = 0;

                // Only quantity, rate and rate of execution were checked. The other fields fall
                // back to 0 when TryParse fails, and a layer lag above 32767 also becomes 0.
                double.TryParse(txtQuantity.Text, out xQtyT);
                double.TryParse(txtRate.Text, out xRate);
                double.TryParse(txtRateExec.Text, out xRateExec);
                double.TryParse(txtLength.Text, out xLength);
                double.TryParse(txtWidth.Text, out xWidth);
                short.TryParse(txtLayerLag.Text, out xLayerLag);
                double.TryParse(txtPercent.Text, out xPercent);
                double.TryParse(txtCount.Text, out xCount);
                
                string xUnitID = TVUnit.SelectedNode.Name;
                
                string xRefCode1 = txtRefCode1.Text.Trim();
                // A blank reference code is stored as "-".
                if (txtRefCode1.Text.Trim() == null || txtRefCode1.Text.Trim() == "")
                {
                    xRefCode1 = "-";
                }
                string xRefCode2 = txtRefCode2.Text.Trim();
                if (txtRefCode2.Text.Trim() == null || txtRefCode2.Text.Trim() == "")
                {
                    xRefCode2 = "-";
                }

                // On failure IAddItem returns "-999999999", and that value is still passed to
                // SelectNode after the tree is redrawn.
                xRetVal = Resources.IAddItem(DBCQConn, TVItem.SelectedNode.Name, txtItemCode.Text, xRefCode1, xRefCode2, txtDesc.Text, txtShortName.Text, xUnitID, xQtyT, xRate,
                    xRateExec, "Item", CompletionBy, xLength, xWidth, txtFixedDuration.Text, xLayerLag, xPercent, chKSumActivity.Checked, xCount);
                Resources.IPopTV(TVItem, xFlagLinOrNonLin, true);
                PTMFunctions.SelectNode(TVItem, xRetVal, true);
            }
            catch { }
        }

        /// <summary>
        /// Handles the add-sub-group button and creates a six-character ID under a three-character
        /// group.
        /// </summary>
        public static void IAdd6Click(SqlConnection DBCQConn, TreeView TVItem, TextBox txtItemCode,
            TextBox txtRefCode1, TextBox txtRefCode2, 
            TextBox txtShortName, TextBox txtDesc,TextBox txtGrpCost, string xFlagLinOrNonLin)
        {
            try
            {
                if (TVItem.SelectedNode == null) { return; }
                string xGrID = "-999";
                string xRetVal = "-999999";
                // The group ID comes from the selected node itself when it is a top group (level
                // 0), or from its parent when a sub-group (level 1) is selected. Deeper selections
                // leave xGrID as "-999".
                if(TVItem.SelectedNode.Level == 0){ xGrID = TVItem.SelectedNode.Name;}
                if(TVItem.SelectedNode.Level == 1){ xGrID = TVItem.SelectedNode.Parent.Name;}

                double xCost = 0;
                txtItemCode.Text.Trim();
                txtShortName.Text.Trim();
                txtDesc.Text.Trim();

                // These checks repeat the first ones in IValidationAdd, in the same order and also
                // ignoring case. Quantity, rate and unit are not checked because a sub-group has
                // none.
                if (mLst.Exists(p => p.xName.ToLower() == txtShortName.Text.ToLower()))
                {
                    MessageBox.Show("Item Name already exists", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (mLst.Exists(p => p.xCode.ToLower() == txtItemCode.Text.ToLower()))
                {
                    MessageBox.Show("Item Code already exists", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (txtItemCode.Text == "")
                {
                    MessageBox.Show("Invalid Resource Code", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (txtShortName.Text == "")
                {
                    MessageBox.Show("Invalid Short Name", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (txtDesc.Text.Trim() == "")
                {
                    txtDesc.Text = txtShortName.Text;
                }
                // An empty or non-numeric group cost becomes 0. IAdd6 stores it in the xPercent
                // field.
                double.TryParse(txtGrpCost.Text, out xCost);

                string xRefCode1 = txtRefCode1.Text.Trim();
                if (txtRefCode1.Text.Trim() == null || txtRefCode1.Text.Trim() == "")
                {
                    xRefCode1 = "-";
                }
                string xRefCode2 = txtRefCode2.Text.Trim();
                if (txtRefCode2.Text.Trim() == null || txtRefCode2.Text.Trim() == "")
                {
                    xRefCode2 = "-";
                }

                xRetVal = IAdd6(DBCQConn, txtItemCode.Text, xRefCode1, xRefCode2, txtDesc.Text, txtShortName.Text, xGrID, xCost);
                // Only the sub-group level is redrawn, through IPopTV6; the item tree from IPopTV
                // is not.
                IPopTV6(TVItem, xFlagLinOrNonLin);
                PTMFunctions.SelectNode(TVItem, xRetVal, true);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Builds an item Resource, adds it to mLst, and persists it through IUpLoadSingle. It
        /// returns the new nine-character ID, or "-999999999" on any failure.
        /// </summary>
        public static string IAddItem(SqlConnection DBCQConn, string xParentID, string xItemCode, string xRefCode1, string xRefCode2, string xItemDesc, string xShortName, string xUnitID, double xQuantityT, double xRate, double xRateExec,
           string xSubItem, char CompletionBy, double xLength, double xWidth, string xFixedDuration, short xLayerLag, double xPercent, bool xSumActivity, double xCount)
        {
            try
            {
                string xRetVal = "-999999999";
                CQBClasses.Resource xRes = new Resource();
                // The parent ID is cut to its first six characters, so a selected nine-character
                // item still yields its sub-group. A parent ID shorter than six characters throws,
                // and the method returns the failure ID.
                xRetVal = xGetNewID9(xParentID.Substring(0, 6));

                xRes.xCode = xItemCode;
                xRes.xRefCode1 = xRefCode1;
                xRes.xRefCode2 = xRefCode2;
                xRes.xDescription = xItemDesc;
                xRes.xName = xShortName;
                xRes.xUnitID = xUnitID;
                xRes.xRate = xRate;
                xRes.xQuantityT = xQuantityT;
                // Amount is stored, not computed on read: quantity 12.5 at rate 40 stores 500.
                // Later changes to rate or quantity must reset it.
                xRes.xAmount = xQuantityT * xRate;
                // The sequence number is taken before the entry joins mLst.
                xRes.xSeqNo = xGetNewSeqNo();
                xRes.xRateExec = xRateExec;
                xRes.xShow = true;
                xRes.xID = xRetVal;
                xRes.xCompletionBy = CompletionBy;

                xRes.xDepth = xLength;
                xRes.xWidth = xWidth;
                // An empty box stores 0; Convert.ToInt16 throws on non-numeric text and on values
                // outside -32768..32767, and the catch then returns the failure ID before anything
                // is added to mLst.
                xRes.xFixedDuration = string.IsNullOrWhiteSpace(xFixedDuration) ? (short)0 : Convert.ToInt16(xFixedDuration);
                xRes.xLayerLag = xLayerLag;
                xRes.xPercent = xPercent;
                xRes.xSumActivity = xSumActivity;
                xRes.xCount = xCount;
                
                // The entry is added to mLst before the database write and is taken out again
                // if IUpLoadSingle fails, so a failed write leaves nothing in memory.
                mLst.Add(xRes);
                if (!IUpLoadSingle(DBCQConn, xRes)) { mLst.Remove(xRes); return "-999999999"; }
                return xRetVal;
            }
            catch
            {
                return "-999999999";
            }
        }

        /// <summary>
        /// Builds a sub-group Resource with no unit ("-9999"), zero rate, zero quantity and zero
        /// amount, and completion mode 'Q'. It then adds the entry to mLst and writes it.
        /// </summary>
        public static string IAdd6(SqlConnection DBCQConn, string xItemCode, string xRefCode1, string xRefCode2, string xItemDesc, string xShortName, string xID3, double xCost)
        {
            try
            {
                string xRetVal = "-999999";
                CQBClasses.Resource xRes = new Resource();
                xRetVal = xGetNewID6(xID3);

                xRes.xCode = xItemCode;
                xRes.xRefCode1 = xRefCode1;
                xRes.xRefCode2 = xRefCode2;
                xRes.xDescription = xItemDesc;
                xRes.xName = xShortName;
                xRes.xUnitID = "-9999";
                xRes.xRate = 0;
                xRes.xQuantityT = 0;
                xRes.xAmount = 0;
                xRes.xSeqNo = xGetNewSeqNo();
                xRes.xRateExec = 0;
                xRes.xShow = true;
                xRes.xID = xRetVal;
                xRes.xCompletionBy = 'Q';
                // The group cost goes into xPercent, since there is no cost field on this path.
                xRes.xPercent = xCost;

                mLst.Add(xRes);
                IUpLoadSingle(DBCQConn, xRes);
                return xRetVal;
            }
            catch
            {
                return "-999999";
            }
        }

        /// <summary>
        /// With xClear, mLst is replaced by xLst; without it, the entries are appended and may
        /// duplicate existing IDs. A null connection keeps the change in memory only; otherwise
        /// every item row is rewritten through IUpLoad.
        /// </summary>
        public static void IAddRange(SqlConnection DBConn, List<Resource> xLst, bool xClear)
        {
            try
            {
                if (xClear) { mLst.Clear(); }

                mLst.AddRange(xLst);
                if(DBConn == null) { return;}
                IUpLoad(DBConn);
            }
            catch {}
        }

        /// <summary>
        /// Changes only the in-memory flag of the first entry with that ID. Nothing is written to
        /// the database, and an unknown ID is ignored.
        /// </summary>
        public static void IUpdateShowHide(string xItemID, bool xShow)
        {
            try
            {
                int index = mLst.FindIndex(p => p.xID == xItemID);
                if (index != -1)
                {
                    mLst[index].xShow = xShow;
                }
            }
            catch { }
        }

        /// <summary>
        /// Handles the group update button. Group rows carry no unit, rate or quantity, so fixed
        /// placeholder values are passed for them.
        /// </summary>
        public static void IUpdateGrClick(SqlConnection DBCQConn, TreeView TVItem, TextBox txtItemCode,TextBox txtRefCode1, TextBox txtRefCode2, TextBox txtShortName, TextBox txtDesc, char xCompletionBy,TextBox txtGrpPercent, string xFlagLinOrNonLin)
        {
            try
            {
                if (TVItem.SelectedNode == null) { return; }
                string xCode = txtItemCode.Text.Trim();
                string xShortName = txtShortName.Text.Trim();
                string xDesc = txtDesc.Text.Trim();
                
                string xID = TVItem.SelectedNode.Name;
                if (!IGrValidationUpdate(TVItem, txtItemCode, txtShortName, txtDesc, txtGrpPercent)) { return; }
               
                IUpdate(DBCQConn, TVItem.SelectedNode.Name, txtItemCode.Text, txtRefCode1.Text, txtRefCode2.Text, txtDesc.Text, txtShortName.Text, "-9999", -9999,
                    -9999, -9999, xCompletionBy, 1, 1, "0", 0, Convert.ToDouble(txtGrpPercent.Text));
                IPopTV6(TVItem, xFlagLinOrNonLin);
                PTMFunctions.SelectNode(TVItem, xID, true);
                
            }
            catch { }
        }

        /// <summary>
        /// Handles the item update button. It acts only when a level-2 node is selected; other
        /// levels return silently.
        /// </summary>
        public static void IUpdate9Click(SqlConnection DBCQConn, TreeView TVItem, TextBox txtItemCode, TextBox txtRefCode1,TextBox txtRefCode2, TextBox txtShortName, TextBox txtDesc, TreeView TVUnit, TextBox txtQuantity, TextBox txtRate,
            TextBox txtRateExec, char xCompletionBy, RadioButton rbtLen, TextBox txtLength, TextBox txtWidth, TextBox txtFixedDuration,
             TextBox txtLayerLag, TextBox txtPercent, CheckBox chkSumActivity, string xFlagLinOrNonLin, TextBox txtItemCount)
        {
            try
            {
                if (TVItem.SelectedNode == null) { return; } 
                if (TVItem.SelectedNode.Level != 2) { return; }
                
                string xCode = txtItemCode.Text.Trim();
                string xShortName = txtShortName.Text.Trim();

                string xDesc = txtDesc.Text.Trim();
                string xRateTxt = txtRate.Text.Trim();
                string xRateExecTxt = txtRateExec.Text.Trim();

                string xRefCode1 = txtRefCode1.Text.Trim();
                if (txtRefCode1.Text.Trim() == null || txtRefCode1.Text.Trim() == "")
                {
                    xRefCode1 = "-";
                }
                string xRefCode2 = txtRefCode2.Text.Trim();
                if (txtRefCode2.Text.Trim() == null || txtRefCode2.Text.Trim() == "")
                {
                    xRefCode2 = "-";
                }

                string xID = TVItem.SelectedNode.Name;
         
                // The unit node is read before IValidationUpdate9 runs. With no unit selected,
                // this throws, and the catch ends the update without any message.
                string xUnitID = TVUnit.SelectedNode.Name;
                
                if (!IValidationUpdate9(TVItem, txtItemCode, txtShortName, txtDesc, TVUnit, txtQuantity, txtRate, txtRateExec, "Item",  txtLayerLag, txtPercent, txtItemCount)) { return; }
                // An empty length or width is taken as 0; otherwise length, width, fixed duration
                // and count are converted without their own checks; text that does not parse
                // throws, and the catch drops the whole update without a message.
                IUpdate9(DBCQConn, TVItem.SelectedNode.Name, txtItemCode.Text, xRefCode1, xRefCode2, txtDesc.Text, txtShortName.Text, xUnitID, Convert.ToDouble(txtRate.Text), Convert.ToDouble(txtQuantity.Text),
                    Convert.ToDouble(txtRateExec.Text), xCompletionBy, txtLength.Text.Trim() == "" ? 0 : Convert.ToDouble(txtLength.Text), txtWidth.Text.Trim() == "" ? 0 : Convert.ToDouble(txtWidth.Text), txtFixedDuration.Text, Convert.ToInt16(txtLayerLag.Text),
                    Convert.ToDouble(txtPercent.Text), chkSumActivity.Checked, Convert.ToDouble(txtItemCount.Text));
                Resources.IPopTV(TVItem, xFlagLinOrNonLin, true);
                PTMFunctions.SelectNode(TVItem, xID, true);
            }
            catch { }
        }

        /// <summary>
        /// Validates a rename of the selected group. The name and code may keep their current
        /// values, but may not take one used by another entry, ignoring case.
        /// </summary>
        public static bool IGrValidationUpdate(TreeView TVItem, TextBox txtItemCode, TextBox txtShortName, TextBox txtDesc, TextBox txtGrpPercent)
        {
            try
            {
                if (TVItem.SelectedNode == null)
                {
                    MessageBox.Show("Please select Resource Name", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                
                // The current name is taken from the node's display text, so a node showing
                // "Steel" may keep "STEEL" without a duplicate error.
                if (TVItem.SelectedNode.Text.ToLower() != txtShortName.Text.ToLower() && mLst.Exists(p => p.xName.ToLower() == txtShortName.Text.ToLower()))
                {
                    MessageBox.Show("Item Name already exists", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                string xID = TVItem.SelectedNode.Name;
                // The "-9999" node, and any node with no entry in mLst, fails without a message.
                if (xID == "-9999") { return false; }
                int index = mLst.FindIndex(p => p.xID == xID);
                if (index == -1) { return false; }
                if (mLst[index].xCode.ToLower() != txtItemCode.Text.ToLower() && mLst.Exists(p => p.xCode.ToLower() == txtItemCode.Text.ToLower()))
                {
                    MessageBox.Show("Item Code already exists", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                
                if (txtItemCode.Text == "")
                {
                     MessageBox.Show("Invalid Resource Code", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (txtShortName.Text == "")
                {
                     MessageBox.Show("Invalid Short Name", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // A blank description is filled from the short name instead of being rejected,
                // unlike the add path.
                if (txtDesc.Text == "")
                {
                    txtDesc.Text = txtShortName.Text;
                }
               
                double xGrpPercent = 0;
                if(!double.TryParse(txtGrpPercent.Text, out xGrpPercent))
                {
                    MessageBox.Show("Invalid Percentage");
                    return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
