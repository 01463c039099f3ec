/*
 * Reads the processors from the MyBook database over a single connection when the form opens. It
 * then builds a tree in which each ID hangs under the ID that is three characters shorter.
 * Selecting a node writes that processor's fields into four labels. A download or tree-building
 * failure is shown in a message box, and the connection is closed in every case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// The enterprise (MyBook) processors FrmLogIn opens after the MBADMIN/MBREADER check:
    /// MyBookProcessors read from the MyBook database, groups with their processors in a tree and
    /// the selected processor's details beside it.
    /// </summary>
    public partial class frmMyBookProcessor : Form
    {
        public frmMyBookProcessor()
        {
            InitializeComponent();
        }

        private void frmMyBookProcessor_Load(object sender, EventArgs e)
        {
            Text = "Processors ( " + GVar.ConnString.mUserName + " : " + GVar.ConnString.UserRole + " )";
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.MB);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                MyBookProcessors.DownLoad(DBConn);
                // xPopTV sits inside the try, so errors while building the tree are reported too.
                xPopTV();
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

        /// <summary>
        /// Each ID's parent is the ID three characters shorter (groups 3, processors 6 and 9).
        /// </summary>
        private void xPopTV()
        {
            // EndUpdate is in the finally, so redrawing resumes even if building throws.
            TV.BeginUpdate();
            try
            {
                TV.Nodes.Clear();
                // Sorting by length and then by ID adds every parent before its children, so Find
                // can locate it. Null IDs are filtered out because the Length calls would throw on
                // them.
                foreach (Processor xProc in MyBookProcessors.xGetList().Where(p => p.xID != null).OrderBy(p => p.xID.Length).ThenBy(p => p.xID))
                {
                    // For example, "001002" looks up "001". IDs of three characters or fewer, and
                    // IDs whose parent is missing, become root nodes. If duplicates match, the
                    // first one found is used.
                    TreeNode[] xParent = xProc.xID.Length > 3 ? TV.Nodes.Find(xProc.xID.Substring(0, xProc.xID.Length - 3), true) : new TreeNode[0];
                    if (xParent.Length > 0)
                        xParent[0].Nodes.Add(xProc.xID, xProc.xName);
                    else
                        TV.Nodes.Add(xProc.xID, xProc.xName);
                }
            }
            finally
            {
                TV.EndUpdate();
            }
        }

        private void TV_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The node's Name is the processor ID. If no processor matches, the labels keep their
            // previous text.
            Processor xProc = MyBookProcessors.xGetList().Find(p => p.xID == e.Node.Name);
            if (xProc == null) return;
            lblID.Text = "ID : " + xProc.xID;
            lblCode.Text = "Code : " + xProc.xCode;
            lblName.Text = "Name : " + xProc.xName;
            lblDescription.Text = "Description : " + xProc.xDescription;
        }
    }
}
