/*
 * Lets a user browse field books project by project. Load fills the project tree from the master
 * database. Choosing a project points GVar.ConnString.DBName and GVar.PTM.Prj.Name at it and lists
 * its field books, and choosing a field book shows its data in the sheet. Every call to a project
 * database goes through xRun, which opens a CQPrj connection, runs the action and reports any
 * error in a message box. Deleting asks for confirmation, then clears the sheet and reloads the
 * list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// The field books FrmLogIn opens: pick a project of the master database, then one of its
    /// field books (FieldBooks: name and time stamp) to see its data in the sheet, or delete it.
    /// </summary>
    public partial class frmFieldBook : Form
    {
        // The field books of the chosen project, as read for the tree.
        private List<FieldBook> mLstFB = new List<FieldBook>();

        public frmFieldBook()
        {
            InitializeComponent();
        }

        private void frmFieldBook_Load(object sender, EventArgs e)
        {
            Text = "Field Book ( " + GVar.ConnString.mUserName + " )";
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.MB);
            try
            {
                DBConn.Open();
                MBProjects.DownLoad(DBConn);
                MBProjects.xPopTV(TVPrj, false);
                TVPrj.ExpandAll();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DBConn.Close();
            }
        }

        /// <summary>
        /// Shows the wait cursor while the action runs, then always closes the connection and
        /// restores the cursor. Exceptions are shown rather than passed on, so callers carry on
        /// after a failed action.
        /// </summary>
        private void xRun(Action<SqlConnection> xAction)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                xAction(DBConn);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }

        private void xPopTVFieldBook()
        {
            xRun(DBConn =>
            {
                // The tree and mLstFB are filled from the same connection so that xSelFB can map
                // each node back to an entry of the list.
                FieldBooks.PopTVFieldBook(DBConn, TVFB);
                mLstFB = FieldBooks.DownLoadFBName(DBConn);
            });
        }

        /// <summary>
        /// A project's database is named after the project.
        /// </summary>
        private void TVPrj_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TVFB.Nodes.Clear();
            SpSh.Document.Worksheets.ActiveWorksheet.GetUsedRange().Clear();
            DrareRel.MBProject xPrj;
            // Only level-1 nodes are projects. Because the field book tree and the sheet are
            // cleared first, picking any other node leaves both empty.
            if (e.Node.Level != 1 || !MBProjects.xGetByID(e.Node.Name, out xPrj) || xPrj == null) return;
            GVar.ConnString.DBName = xPrj.xName.Trim();
            GVar.PTM.Prj.Name = xPrj.xName.Trim();
            xPopTVFieldBook();
        }

        private FieldBook xSelFB()
        {
            if (TVFB.SelectedNode == null) return null;
            // A node's Name is the time stamp followed by the field book name, so stamp "T1" and
            // name "FB" give "T1FB". The first match is returned, or null if there is none.
            return mLstFB.Find(p => p.xTimeStamp + p.xFBName == TVFB.SelectedNode.Name);
        }

        private void TVFB_AfterSelect(object sender, TreeViewEventArgs e)
        {
            FieldBook xFB = xSelFB();
            if (xFB == null) return;
            xRun(DBConn => FieldBooks.xShowFieldBook(DBConn, SpSh.Document, xFB.xFBName, xFB.xTimeStamp));
        }

        private void btnDeleteFBData_Click(object sender, EventArgs e)
        {
            FieldBook xFB = xSelFB();
            if (xFB == null) { MessageBox.Show("Select Field Book"); return; }
            if (MessageBox.Show("Delete " + xFB.xFBName + " : " + xFB.xTimeStamp + " ?", "", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            xRun(DBConn => FieldBooks.DeleteFBData(DBConn, xFB.xFBName, xFB.xTimeStamp));
            // Runs even when the delete failed, since xRun reports errors itself; the reload then
            // shows the field books that remain.
            SpSh.Document.Worksheets.ActiveWorksheet.GetUsedRange().Clear();
            xPopTVFieldBook();
        }
    }
}
