/*
 * Lets the user pick a date and manage user-defined dates. Load puts the shared date from
 * CQBClasses.GVar.PTM.Sel.DBDate, stored as yyyyMMdd, into the calendar. OK writes the chosen date
 * back in that format and clears the shared cancel flag. The second tab shows the calendar's date
 * in dd.MM.yyyy form and fills the tree through ParamDates. Save, Update and Delete each open
 * their own connection, call ParamDates, and then refill the tree.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Globalization;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmCalender : Form
    {

        public frmCalender()
        {
            InitializeComponent();
        }


        #region Button Area
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {                
                // Load has already set this flag to true, so Cancel leaves the result marked as
                // cancelled.
                CQBClasses.GVar.Misc.Cancel = true;
                Close();
                return;
            }
            catch
            {
                return;
            }
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                DateTime wDate = CalHolidays.SelectionStart;
                // Stored as yyyyMMdd, the same format that Load parses.
                string Portingdate = CalHolidays.SelectionStart.ToString("yyyyMMdd");

                // The flag is cleared only here, so only OK reports a chosen date.
                CQBClasses.GVar.Misc.Cancel = false;
                CQBClasses.GVar.PTM.Sel.DBDate = Portingdate;
                Close();
                return;
            }
            catch
            {
                return;
            }
        }
        private void frmCalender_Load(object sender, EventArgs e)
        {
            try
            {
                xSetControls();
                // Defaults to cancelled, so closing the window any way other than OK keeps the
                // flag set.
                CQBClasses.GVar.Misc.Cancel = true;

                // The parse is exact and uses the invariant culture. A null, empty or malformed
                // stored date fails it, the calendar keeps its default date, and the stored value
                // becomes "-9999", which also fails on the next load.
                if (DateTime.TryParseExact(CQBClasses.GVar.PTM.Sel.DBDate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime xCalTime))
                {
                    CalHolidays.SetDate(xCalTime);
                }
                else
                    CQBClasses.GVar.PTM.Sel.DBDate = "-9999";
                // The title joins the project caption, the version and the project name with
                // colons.
                this.Text = CQBClasses.GVar.PTM.Prj.Caption + ":" + CQBClasses.GVar.Version + ":" + CQBClasses.GVar.PTM.Prj.Name;
            }
            catch
            {
            }
        }
        private void xSetControls()
        {
            try
            {
                if (CQBClasses.GVar.ConnString.UserRole == "SITESTAFF")
                {
                }
            }
            catch
            {
            }
        }
        private void btnUDExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch { }
        }
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                // TVUDDate uses OwnerDrawText mode, so its node text is drawn by this shared
                // helper.
                CQBClasses.BCFunctions.TVDrawNode(sender, e);
            }
            catch { }
        }
        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (TC.SelectedTab == tabCalender)
                {
                }
                else if (TC.SelectedTab == tabUserDefineDates)
                {
                    // Uses dd.MM.yyyy, the format txtUDDate_DoubleClick parses and Save and Update
                    // convert.
                    txtUDDate.Text = CalHolidays.SelectionStart.ToString("dd.MM.yyyy");
                    // The tree is refilled each time this tab is entered.
                    ParamDates.xPopTV(TVUDDate, false);
                }
            }
            catch { }
        }
        private void btnUDSave_Click(object sender, EventArgs e)
        {
            // The finally block closes the connection and restores the cursor, whether the save
            // succeeds or throws.
            SqlConnection? conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {

                conn.Open();

                // Converted from the dotted text-box form before it is stored.
                string DBDate = CalenderDays.DotToDBDate(txtUDDate.Text.Trim());

                ParamDates.xAdd(conn, txtUDName.Text.Trim(), txtUDDesc.Text.Trim(), DBDate);
                ParamDates.xPopTV(TVUDDate, false);
                // Reselects the new entry by the node key equal to the trimmed name. If no node
                // has that key, the lookup returns null and nothing stays selected.
                TVUDDate.SelectedNode = TVUDDate.Nodes[txtUDName.Text.Trim()];

            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "CalQuan"); }
            finally
            {
                conn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        private void btnUDUpDate_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // With no node selected, the method returns before opening the connection. The
                // finally block still runs.
                if (TVUDDate.SelectedNode == null)
                    return;

                // The node's Name is the key passed to xUpdate and used to reselect the node after
                // the refresh.
                string ID = TVUDDate.SelectedNode.Name;
                string DBDate = CalenderDays.DotToDBDate(txtUDDate.Text.Trim());

                conn.Open();
                ParamDates.xUpdate(conn, ID, txtUDName.Text.Trim(), txtUDDesc.Text.Trim(), DBDate);
                ParamDates.xPopTV(TVUDDate, false);
                TVUDDate.SelectedNode = TVUDDate.Nodes[ID];

            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "CalQuan"); }
            finally
            {
                conn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void btnUDDelete_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Answering No returns before the connection opens. The finally block still resets
                // the cursor.
                if (MessageBox.Show("Do You Wish To Delete ?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
                conn.Open();
                // xDelete is given the tree itself rather than a key.
                ParamDates.xDelete(conn, TVUDDate);
                ParamDates.xPopTV(TVUDDate, false);

            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "CalQuan"); }
            finally
            {
                conn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        private void xCalUDDate_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                // Picking a date hides the popup calendar and writes the date back as dd.MM.yyyy.
                xCalUDDate.Visible = false;
                txtUDDate.Text = xCalUDDate.SelectionStart.ToString("dd.MM.yyyy");
            }
            catch { }
        }
        private void txtUDDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // If the box holds a valid dd.MM.yyyy date, the popup opens on it. Otherwise it
                // keeps its current date.
                if (DateTime.TryParseExact(txtUDDate.Text, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime xCalTime))
                {
                    xCalUDDate.SetDate(xCalTime);
                }
                xCalUDDate.Visible = true;
            }
            catch { }
        }
        private void TVUDDate_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Selecting a node fills the name, description and date boxes from it.
                ParamDates.xPopInRev(TVUDDate, txtUDName, txtUDDesc, txtUDDate);
            }
            catch { }
        }
        #endregion
    }
}
