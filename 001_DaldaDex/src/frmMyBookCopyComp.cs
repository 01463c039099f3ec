/*
 * Shows a dialog where the user picks a source version in a tree and copies its composition rows
 * into the version given to the constructor. The constructor fills the tree and the target label.
 * The Copy handler opens one connection, loads the source list, and clones each row under the
 * target ID. It then loads the target version and adds the clones to it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// Copies all compositions of another MyBook version into the version open in frmMyBookRes.
    /// A parent resource's composition of the same name in the target is replaced by the copy
    /// (MyBookCompositions.AddRange); the target's own other compositions stay. Afterwards the
    /// composition list holds the target version again.
    /// </summary>
    public partial class frmMyBookCopyComp : Form
    {
        /// <summary>
        /// This is the target version ID, fixed for the dialog's life. It is compared with tree
        /// node Names, so those Names must hold version IDs.
        /// </summary>
        private readonly string mVerID;

        public frmMyBookCopyComp(string xVerID)
        {
            InitializeComponent();
            mVerID = xVerID;
            MBProjects.xPopTV3(TVVer);
            DrareRel.MBProject xPrj;
            // If the lookup fails, the label shows the raw ID instead of a name.
            lblTo.Text = "into : " + (MBProjects.xGetByID(mVerID, out xPrj) ? xPrj.xName : mVerID);
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // Having no selection, or selecting the target itself, stops the copy.
            if (TVVer.SelectedNode == null || TVVer.SelectedNode.Name == mVerID)
            {
                MessageBox.Show("Select another version to copy from", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string xFromVerID = TVVer.SelectedNode.Name;
            if (MessageBox.Show("Compositions of " + TVVer.SelectedNode.Text + " replace those of the same name here. Go on ?",
                GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            SqlConnection DBConn = new SqlConnection(GVar.ConnString.MB);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                MyBookCompositions.DownLoad(DBConn, xFromVerID);
                List<ResComposition> xLst = new List<ResComposition>();
                foreach (ResComposition xT in MyBookCompositions.xGetList(xFromVerID))
                {
                    // Each row is cloned, so the source rows keep their own version ID.
                    ResComposition xC = new ResComposition(xT);
                    xC.xVerID = mVerID;
                    xLst.Add(xC);
                }
                // The target is loaded after the clones are built and before AddRange runs on it.
                MyBookCompositions.DownLoad(DBConn, mVerID);
                // An empty source skips AddRange, but the message still reports 0.
                if (xLst.Count > 0) MyBookCompositions.AddRange(DBConn, mVerID, xLst);
                MessageBox.Show(xLst.Count + " composition rows copied", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // This runs even if a download throws, so the connection and cursor are always
                // restored.
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
