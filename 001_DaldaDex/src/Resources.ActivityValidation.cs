/*
 * Checks the form inputs for adding an activity resource before the caller adds it. The entered
 * name and code must not match an existing mLst entry (ignoring case), neither may be empty, and a
 * node at level 1 must be selected in the unit tree. Each failed check shows an error box and
 * returns false.
 */
using System.Windows.Forms;
using static CQBClasses.GVar;

namespace DaldaDex
{
    public partial class Resources
    {
        #region Programs
        public partial class Activity
        {

            public static bool xIDCValidationAdd(TreeView TVItem, TextBox txtItemCode, TextBox txtName, TextBox txtDesc, TreeView TVUnit)

            {

                try
                {

                    // Both sides are lowercased, so "Pump" and "PUMP" count as duplicates; this
                    // runs before the empty checks.
                    if (mLst.Exists(p => p.xName.ToLower() == txtName.Text.ToLower()))                         
                    {

                        MessageBox.Show("Item Name is already exists", PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return false;

                    }


                    if (mLst.Exists(p => p.xCode.ToLower() == txtItemCode.Text.ToLower()))
                    {

                        MessageBox.Show("Item Code is already exists", PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return false;

                    }

                    if (txtName.Text == "")

                    {

                        MessageBox.Show("Invalid Resource Name", PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return false;



                    }

                    if (txtItemCode.Text == "")

                    {
                        MessageBox.Show("Invalid Resource Code", PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return false;


                    }

                    if (txtDesc.Text == "")

                    {

                        // An empty description is filled from the name, and this write to the form
                        // stays even if the unit check below fails.
                        txtDesc.Text = txtName.Text;

                    }

                    // Level 1 means children of root nodes, so a root node or anything deeper is
                    // rejected.
                    if (TVUnit.SelectedNode is null || TVUnit.SelectedNode.Level != 1)
                    {

                        MessageBox.Show("Please select the Unit", PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return false;

                    }

                    return true;

                }

                catch 
                { 
                    // Any exception counts as failed validation, and no message is shown.
                    return false;
                
                }

            }
        }

        #endregion


    }
}
