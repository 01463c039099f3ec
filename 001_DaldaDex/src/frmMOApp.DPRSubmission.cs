/*
 * Manages three tabs of the main form: removing DocFolder form assignments from users, listing and
 * deleting the initial messages kept per user, and building DPR or RT submission reports in the
 * SpShSubmission spreadsheet. Each handler that touches the database creates its own
 * SqlConnection, shows the wait cursor, passes the open connection to static MoApp_UserForms,
 * MoApp_IniMsgs or MultiTasks helpers, then closes the connection and restores the cursor in
 * finally. The field mDate is shared: the calendar writes it, and the by-day and by-month report
 * buttons read it as the report start. The details button and the popup-menu save both work on
 * whatever the spreadsheet currently holds.
 */
using CQBClasses;
using DaldaDex;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet.Menu;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmMoApp : Form
    {
        #region TAB USER ASSIGNMENT FORM

        /// <summary>
        /// Only level-2 nodes of TVDocUsers are accepted, because the code reads the node's Name as
        /// the user ID. A return inside try still runs finally, which restores the cursor; closing
        /// a SqlConnection that was never opened does nothing.
        /// </summary>
        void btnDocFrmAssignDelByUser_Click(object sender, EventArgs e)
        {

            SqlConnection Con = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {

                if (TVDocUsers.SelectedNode == null || TVDocUsers.SelectedNode.Level != 2)
                {
                    MessageBox.Show("Select a User.");
                    return;
                }

                string sUserID;
                sUserID = TVDocUsers.SelectedNode.Name;
                Con.Open();

                // Removes every DocFolder assignment for this user, then the tree and the
                // TVDocUserFormSS spreadsheet are rebuilt so the view matches the database.
                MoApp_UserForms.DeleteByUser(Con, sUserID, "DocFolder");

                MoApp_UserForms.xPopTVUserForm(TVDocUsers, TVDocUserFormSS, "DocFolder");

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Con.Close();
                Con.Dispose();
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Removes one assignment, so two selections are needed: a level-2 user node in TVDocUsers
        /// and any node in TVDocsFolders, whose Name is taken as the folder key.
        /// </summary>
        void btnDocFrmAssignDelUserForm_Click(object sender, EventArgs e)
        {

            SqlConnection Con = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {

                if (TVDocUsers.SelectedNode == null || TVDocUsers.SelectedNode.Level != 2)
                {
                    MessageBox.Show("Select a User.");
                    return;
                }
                if (TVDocsFolders.SelectedNode == null)
                {
                    MessageBox.Show("Select a Form.");
                    return;
                }

                string sUserID = TVDocUsers.SelectedNode.Name;
                string sFFolderKeyID = TVDocsFolders.SelectedNode.Name;

                Con.Open();
                MoApp_UserForms.DeleteSingle(Con, sUserID, "DocFolder", sFFolderKeyID);
                MoApp_UserForms.xPopTVUserForm(TVDocUsers, TVDocUserFormSS, "DocFolder");


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Con.Close();
                Con.Dispose();
                this.Cursor = Cursors.Default;
            }
        }

        #endregion TAB USER ASSIGNMENT FORM


        /// <summary>
        /// Downloads all initial messages through the CQPrj connection and then fills TVUsers. The
        /// empty catch means a failure leaves the tree as it was with no message, and only the
        /// cursor is reset.
        /// </summary>
        void PopTabTarget()
        {
            SqlConnection Con = new SqlConnection(GVar.ConnString.MB);
            SqlConnection Con2 = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                Con2.Open();
                Con.Open();

                MoApp_IniMsgs.DownLoadAll(Con2);

                Processors.xPopTV(TVUsers);

            }
            catch
            {
            }
            finally
            {
                Con.Close();
                Con2.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Refills TVType for the current TVUsers selection. The delete handlers also call it
        /// directly to refresh the list after a deletion.
        /// </summary>
        void TVUsers_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                MoApp_IniMsgs.PopTV(TVUsers, TVType);
            }
            catch
            {
            }

        }

        /// <summary>
        /// The user confirms before the connection is opened, so answering No touches no database.
        /// DeleteByUser receives the whole tree and decides from it which users to delete.
        /// </summary>
        void btnDeleteByUser_Click(object sender, EventArgs e)
        {

            SqlConnection Con = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {

                if (MessageBox.Show("Are You Sure ? You Wish to Delete Data For The Selected Users ? ", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }

                Con.Open();

                MoApp_IniMsgs.DeleteByUser(Con, TVUsers);
                // The refresh is skipped when no node is selected, because a TreeViewEventArgs
                // needs a node to describe.
                if (TVUsers.SelectedNode != null)
                {
                    TVUsers_AfterSelect(sender, new TreeViewEventArgs(TVUsers.SelectedNode));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Con.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// DeleteSingle receives TVType and takes the item to remove from that tree. The TVType
        /// list is then rebuilt for the current user.
        /// </summary>
        void btnDelete_Click(object sender, EventArgs e)
        {

            SqlConnection Con = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (MessageBox.Show("Are You Sure ? You Wish to Delete Data For The Selected User ? ", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }

                Con.Open();

                MoApp_IniMsgs.DeleteSingle(Con, TVType);
                TVUsers_AfterSelect(sender, new TreeViewEventArgs(TVUsers.SelectedNode));

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Con.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Hides the calendar once a date is picked. It stores the first day of the selection in
        /// mDate and shows it as a two-digit day, a two-digit month and a four-digit year,
        /// separated by dots.
        /// </summary>
        void xDPRSubCal_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                xDPRSubCal.Visible = false;

                // Get the start of the selection   
                mDate = xDPRSubCal.SelectionStart;
                txtDPRSubDate.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Double-clicking the date box reopens the calendar. It also syncs mDate to the calendar's
        /// current selection, in case it was changed without a DateSelected event.
        /// </summary>
        private void txtDPRSubDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                mDate = xDPRSubCal.SelectionStart;
                xDPRSubCal.Visible = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Works from the active cell's row, and the sheet name picks the layout. On
        /// DPR_Submission, column 0 holds the user name and column 1 the phase. On RT_Submission,
        /// column 0 holds the user and column 2 the month-year. Any other sheet does nothing.
        /// </summary>
        void btnDPRSubShowDetails_Click(object sender, EventArgs e)
        {

            SqlConnection Con = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {

                int irow = 0;
                irow = SpShSubmission.ActiveCell.RowIndex;

                Worksheet ws = SpShSubmission.ActiveWorksheet;
                if (ws.Name == "DPR_Submission")
                {
                    string sUser = ws.Rows[irow][0].DisplayText;
                    string sPhase = ws.Rows[irow][1].DisplayText;

                    // The new instance is replaced by the out argument, and a user name that is
                    // not found ends the handler silently.
                    MBUser User = new MBUser();
                    //Missing User
                    if (MyBookUsers.xGetByName(ws.Rows[irow][0].DisplayText, out User) == false)
                    {
                        return;
                    }

                    Phase Phase = new Phase();
                    //Missing Phase
                    if (Phases.xGetByName(ws.Rows[irow][1].DisplayText, out Phase) == false)
                    {
                        return;
                    }

                    //Create SheetName
                    string sSheetName = sUser + "_" + sPhase;

                    Con.Open();
                    //Get Tasks
                    List<CQBClasses.Task> gTasks = MultiTasks.DL_Phase_User(Con, Phase.xID, User.xID);
                    MoApp_UserForms.xPopWSDPRSubDetails(SpShSubmission.Document, sSheetName, gTasks, sUser, sPhase);

                }
                else if (ws.Name == "RT_Submission")
                {
                    string sUser = ws.Rows[irow][0].DisplayText;
                    string sMonthYear = ws.Rows[irow][2].DisplayText;

                    Con.Open();
                    MoApp_UserForms.xPopWSRTSubDetails(Con, SpShSubmission.Document, sUser, sMonthYear);
                }



            }
            catch
            {
            }
            finally
            {
                Con.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Adds a "Save File" entry to every spreadsheet context menu that opens, and routes it to
        /// SpShSubmission_ClickHandler.
        /// </summary>
        private void SpShSubmission_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                var item1 = new SpreadsheetMenuItem("Save File", SpShSubmission_ClickHandler);
                e.Menu.Items.Add(item1);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves the whole spreadsheet document under GVar.Path.DataFile. The file name adds a
        /// fourteen-digit timestamp to "Submission- ", so saves made in different seconds never
        /// overwrite each other. The file then opens in the shell's default program for .csv files.
        /// Errors are swallowed.
        /// </summary>
        public void SpShSubmission_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                string sFile = "";
                sFile = GVar.Path.DataFile + "Submission- " + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                SpShSubmission.Document.SaveDocument(sFile);
                Process.Start(new ProcessStartInfo(sFile) { UseShellExecute = true });
            }
            catch
            {
            }

        }


        void btnDPRSubByDay_Click(object sender, EventArgs e)
        {

            SqlConnection Con = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // TryParse sets iDays to 0 when it fails, so the initial 60 is always replaced.
                // Text that is not a number, or a value below 1, becomes 7, and values above 60
                // are capped. For example, "abc" or "0" gives 7, "30" stays 30 and "90" gives 60.
                int iDays = 60;
                if (!int.TryParse(txtSubCount.Text, out iDays) || iDays < 1)
                {
                    iDays = 7;
                }
                if (iDays > 60)
                {
                    iDays = 60;
                }
                // The clamped count and the date are written back so the boxes show the range
                // actually used.
                txtSubCount.Text = iDays.ToString();                
                txtDPRSubDate.Text = mDate.ToString("dd.MM.yyyy");

                Con.Open();
                // The radio button picks the DPR or the RT report. The last argument is false here
                // and true in the by-month handler, which marks a month-based range.
                if (rbtSubDPR.Checked == true)
                {
                    MoApp_UserForms.xPopWSDPRSubmission(Con, SpShSubmission.Document, mDate, iDays, false);
                }
                else
                {
                    MoApp_UserForms.xPopWSRTSubmission(Con, SpShSubmission.Document, mDate, iDays, false);                    
                }
            }
            catch
            {
            }
            finally
            {
                Con.Close();
                this.Cursor = Cursors.Default;
            }

        }


        /// <summary>
        /// Covers the whole calendar month of mDate: the range starts on day 1 and iDays is the
        /// month's length. For example, February of a leap year gives 29. This count bypasses the
        /// 60-day cap of the by-day handler and always falls between 28 and 31.
        /// </summary>
        void btnDPRSubByMonth_Click(object sender, EventArgs e)
        {

            SqlConnection Con = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {

                txtDPRSubDate.Text = mDate.ToString("dd.MM.yyyy");

                // Year and month come from formatted strings of mDate, so they always parse as
                // whole numbers.
                int iYear = Convert.ToInt32(mDate.ToString("yyyy"));
                int iMonth = Convert.ToInt32(mDate.ToString("MM"));
                int iDays = DateTime.DaysInMonth(iYear, iMonth);

                txtSubCount.Text = iDays.ToString();

                DateTime dMthFrom = new DateTime(iYear, iMonth, 1);

                Con.Open();
                if (rbtSubDPR.Checked == true)
                {
                    MoApp_UserForms.xPopWSDPRSubmission(Con, SpShSubmission.Document, dMthFrom, iDays, true);
                }
                else
                {
                    MoApp_UserForms.xPopWSRTSubmission(Con, SpShSubmission.Document, dMthFrom, iDays, true);
                }

            }
            catch
            {
            }
            finally
            {
                Con.Close();
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Frees the designer-created components container, and the base Form then releases its
        /// controls and window handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }



}
