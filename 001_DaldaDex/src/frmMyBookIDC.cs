/*
 * Loads the indirect-cost items from the MyBook database when the form opens and shows them in a
 * tree of groups, sub-groups and items. Selecting a node fills the spreadsheet according to the
 * node's level. Every database action goes through xRun, which opens a new connection for that one
 * action, shows a wait cursor, reports any exception in a message box and always closes the
 * connection. Item-only buttons first check that an item node is selected. After a whole-file
 * import the tree is rebuilt; after an item-file import only that item's sheet is refilled.
 */
using System;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// The enterprise (MyBook) indirect-cost items FrmLogIn opens after the MBADMIN/MBREADER
    /// check: groups, sub-groups and items of MyBookIDCs in a tree, their sheets, the details of
    /// an item (edited in the sheet and saved or deleted) and the CSV files. A reader only views.
    /// </summary>
    public partial class frmMyBookIDC : Form
    {
        public frmMyBookIDC()
        {
            InitializeComponent();
        }

        private void frmMyBookIDC_Load(object sender, EventArgs e)
        {
            Text = "InDirect Costs ( " + GVar.ConnString.mUserName + " : " + GVar.ConnString.UserRole + " )";
            // Only the exact role string "MBADMIN" enables the four editing buttons. Any other
            // role, MBREADER included, leaves them disabled, while viewing and writing to file
            // stay available.
            bool xAdmin = GVar.ConnString.UserRole == "MBADMIN";
            btnSave_Dtl_9.Enabled = xAdmin;
            btnDelete_Dtl_9.Enabled = xAdmin;
            btnReadFromFile.Enabled = xAdmin;
            btnRead12.Enabled = xAdmin;
            // If DownLoad throws, xRun shows the message and returns, and xPopTV still runs on
            // whatever MyBookIDCs holds.
            xRun(DBConn => MyBookIDCs.DownLoad(DBConn));
            xPopTV();
        }

        /// <summary>
        /// Exceptions never reach the caller, so the steps after an xRun call (tree rebuild,
        /// highlight, sheet refill) run even when the action failed.
        /// </summary>
        private void xRun(Action<SqlConnection> xAction)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.MB);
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
                // Close runs even when Open failed, so no failure path leaves the connection open.
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }

        private void xPopTV()
        {
            // The chkMonthly state is passed into every rebuild, and toggling it rebuilds the
            // whole tree.
            MyBookIDCs.xPopTV369(TV, true, chkMonthly.Checked);
        }

        /// <summary>
        /// The selected item's ID ("" unless an item, the third level, is selected).
        /// </summary>
        private string xSelID9()
        {
            // Level 2 is the third tree level; group and sub-group nodes return "", which every
            // caller answers with "Select Item".
            if (TV.SelectedNode == null || TV.SelectedNode.Level != 2) return "";
            return TV.SelectedNode.Name;
        }

        private void chkMonthly_CheckedChanged(object sender, EventArgs e)
        {
            xPopTV();
        }

        private void TV_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // The node's level picks the fill: level 0 calls xPopWB_69, level 1 calls
                // xPopWB_9, and any deeper node calls xPopWB_12 and highlights the tree. The
                // node's Name is the ID passed in each case.
                if (e.Node.Level == 0)
                    MyBookIDCs.xPopWB_69(SpSh.Document, e.Node.Name);
                else if (e.Node.Level == 1)
                    MyBookIDCs.xPopWB_9(SpSh.Document, e.Node.Name);
                else
                {
                    MyBookIDCs.xPopWB_12(SpSh.Document, e.Node.Name);
                    MyBookIDCs.HighLite9For12(TV, e.Node.Name);
                }
            }
            catch (Exception ex)
            {
                // Fill errors are shown in a message box, not thrown, so the tree stays usable.
                MessageBox.Show(ex.Message);
            }
        }

        private void btnShowAll_Click(object sender, EventArgs e)
        {
            MyBookIDCs.xPopWB_ShowAll(SpSh.Document);
        }

        private void btnPopWB_Dtl_9_Click(object sender, EventArgs e)
        {
            string xID9 = xSelID9();
            if (xID9 == "") { MessageBox.Show("Select Item"); return; }
            MyBookIDCs.xPopWB_Dtl_9(SpSh.Document, xID9);
            MyBookIDCs.HighLite9ForDetails(TV, xID9);
        }

        private void btnSave_Dtl_9_Click(object sender, EventArgs e)
        {
            string xID9 = xSelID9();
            if (xID9 == "") { MessageBox.Show("Select Item"); return; }
            // The save reads SpSh.Document, so the sheet should first hold this item's details
            // (btnPopWB_Dtl_9). The highlight runs even if the save failed.
            xRun(DBConn => MyBookIDCs.xSave_Dtl_9(DBConn, xID9, SpSh.Document));
            MyBookIDCs.HighLite9ForDetails(TV, xID9);
        }

        private void btnDelete_Dtl_9_Click(object sender, EventArgs e)
        {
            string xID9 = xSelID9();
            if (xID9 == "") { MessageBox.Show("Select Item"); return; }
            // Only an explicit Yes goes on; No returns before any connection is opened.
            if (MessageBox.Show("Delete The Details Of " + TV.SelectedNode.Text + " ?", "", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            xRun(DBConn => MyBookIDCs.xDelete_Dtl_9(DBConn, xID9, SpSh.Document));
        }

        private void btnWriteToFile_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog xDlg = new SaveFileDialog())
            {
                xDlg.Filter = "CSV|*.csv";
                xDlg.FileName = "MyBookIDC.csv";
                if (xDlg.ShowDialog(this) != DialogResult.OK) return;
                // Runs outside xRun, with no database connection and no error handling here.
                MyBookIDCs.xWriteToFile(xDlg.FileName);
            }
        }

        private void btnReadFromFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog xDlg = new OpenFileDialog())
            {
                xDlg.Filter = "CSV|*.csv";
                if (xDlg.ShowDialog(this) != DialogResult.OK) return;
                // The lambda runs synchronously inside the using block, so xDlg.FileName is read
                // before the dialog is disposed. Cancelling returns from the method and skips the
                // tree rebuild below.
                xRun(DBConn => MyBookIDCs.xReadFromFile(DBConn, xDlg.FileName));
            }
            xPopTV();
        }

        private void btnWrite12_Click(object sender, EventArgs e)
        {
            string xID9 = xSelID9();
            if (xID9 == "") { MessageBox.Show("Select Item"); return; }
            using (SaveFileDialog xDlg = new SaveFileDialog())
            {
                xDlg.Filter = "CSV|*.csv";
                // The suggested file name is the item ID followed by ".csv".
                xDlg.FileName = xID9 + ".csv";
                if (xDlg.ShowDialog(this) != DialogResult.OK) return;
                MyBookIDCs.xWrite12(xID9, xDlg.FileName);
            }
        }

        private void btnRead12_Click(object sender, EventArgs e)
        {
            string xID9 = xSelID9();
            if (xID9 == "") { MessageBox.Show("Select Item"); return; }
            using (OpenFileDialog xDlg = new OpenFileDialog())
            {
                xDlg.Filter = "CSV|*.csv";
                if (xDlg.ShowDialog(this) != DialogResult.OK) return;
                xRun(DBConn => MyBookIDCs.xRead12(DBConn, xID9, xDlg.FileName));
            }
            // Refills only this item's sheet, not the tree. It runs even if the import failed.
            MyBookIDCs.xPopWB_12(SpSh.Document, xID9);
        }
    }
}
