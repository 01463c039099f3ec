/*
 * Windows form that assigns machinery to supervisors and shows the results on four tabs: Tracking,
 * Machinery Allocate, History and Diesel. Each tab has spreadsheet controls that are filled by
 * ProcProcAssigns calls, using tree selections and one shared date. Most handlers open a fresh
 * SqlConnection, make one or two calls and close it in finally. A wait cursor shows during the
 * work, and errors are swallowed except in the allocate, return and resource-pick actions. The
 * Diesel resource ID and the processor subset label are read from the per-user application
 * registry on load and written back there when changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CQBClasses;
using Microsoft.Data.SqlClient;
using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet.Menu;

namespace DaldaDex
{
    public partial class frmPTMRT_ProcAssign : Form
    {
        /// <summary>
        /// Working date shared by the Tracking, Machinery Allocate and Diesel actions, so moving it
        /// on one tab moves it on all of them. It is shown as dd.MM.yyyy and passed to the data
        /// calls as yyyyMMdd.
        /// </summary>
        private DateTime mDate = DateTime.Now;
        /// <summary>
        /// ID of the resource whose issues the Diesel tab lists. It is set on load from the
        /// registry, or from the resource named "Diesel" when no value is stored, and changed by
        /// clicking lblRes.
        /// </summary>
        private string mDieselID = "";
        public frmPTMRT_ProcAssign()
        {
            InitializeComponent();
        }

        private void frmPTMRT_ProcAssign_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the Tracking text box is set here, because Tracking is the tab selected at
                // start. The allocate box gets its text when that tab is first selected.
                txtTrackingDate.Text = mDate.ToString("dd.MM.yyyy");
                Processors.xPopTV(TVMachAllocateMach);
                Processors.xPopTV(TVMachAllocateSup);
                Processors.xPopTV(TVHistorySup);
                Processors.xPopTV(TVHistoryMach);
                // Fills the Diesel tab tree with the subset names of type "Processor".
                SSs.xPopTVSSNames(TVMachinerySS, "Processor", true);

                string cID = Resources.xGetIDFromName("Diesel");
                // The lookup by name is only the default, used when no "DieselID" value is stored
                // under the user's registry key.
                mDieselID = Application.UserAppDataRegistry.GetValue("DieselID", cID).ToString();
                lblRes.Text = Resources.xGetNameFromID(mDieselID);

                // The stored text is expected to carry the "SS:" prefix that lblProcessor_Click
                // and btnMachAllocSaveSS_Click check for.
                lblProcessor.Text = Application.UserAppDataRegistry.GetValue("ProcProcAssignSS", "").ToString();

                // Any failure in the steps above is swallowed, and the steps after it are skipped.
                LoadBarManager();
            }
            catch {}
        }
        /// <summary>
        /// Attaches a status bar showing every available item to the Diesel spreadsheet. A failure
        /// leaves the sheet without one.
        /// </summary>
        private void LoadBarManager()
        {
            try
            {
                SpreadsheetStatusBarManager bManager = SpShDiesel.CreateStatusBarManager(SpreadsheetStatusBarItems.All);
                bManager.Form = SpShDiesel;
            }
            catch {}
        }
        /// <summary>
        /// Shared owner-draw handler for all five trees on the form. Drawing is passed to
        /// BCFunctions.TVDrawNode, and any exception is dropped so painting never raises.
        /// </summary>
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try { BCFunctions.TVDrawNode(sender, e); }
            catch {}
        }
        /// <summary>
        /// Each time a tab is shown, its sheet is cleared and its date box is reset from mDate.
        /// This picks up date moves made on another tab.
        /// </summary>
        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (TC.SelectedTab == tabTracking)
                {
                    SpShTracking.ActiveWorksheet.GetUsedRange().Clear();
                    txtTrackingDate.Text = mDate.ToString("dd.MM.yyyy");
                }
                else if (TC.SelectedTab == tabMachAllocate)
                {
                    SpShMachAllocate.ActiveWorksheet.GetUsedRange().Clear();
                    txtMachAllocateDate.Text = mDate.ToString("dd.MM.yyyy");

                    // Only this branch opens the connection. Closing in finally is harmless for
                    // the other branches, because Close on a SqlConnection that was never opened
                    // does nothing.
                    Conn.Open();
                    // Marks the machinery already assigned so the user can see it before making
                    // new allocations.
                    ProcProcAssigns.xHighLiteAssigned(Conn, TVMachAllocateMach);
                }
                else if (TC.SelectedTab == tabHistory)
                {
                    SpShHistory.ActiveWorksheet.GetUsedRange().Clear();
                }
            }
            catch {}
            finally
            {
                Conn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        private void btnMachAllocateDatePre_Click(object sender, EventArgs e)
        {
            try
            {
                // Moves the shared date, so the Tracking and Diesel actions use the new day too.
                mDate = mDate.AddDays(-1);
                txtMachAllocateDate.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch {}
        }
        private void btnMachAllocateDateNext_Click(object sender, EventArgs e)
        {
            try
            {
                mDate = mDate.AddDays(1);
                txtMachAllocateDate.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch {}
        }
        private void txtMachAllocateDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                DateTime dDate;
                // If the text does not parse as dd.MM.yyyy, the calendar opens on whatever date it
                // last held.
                if (DateTime.TryParseExact(txtMachAllocateDate.Text, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dDate))
                {
                    CalMachAllocate.SetDate(dDate);
                }
                // The calendar stays visible until a date is picked in
                // CalMachAllocate_DateSelected.
                CalMachAllocate.Visible = true;
            }
            catch {}
        }
        /// <summary>
        /// Saves the checked machinery against the selected supervisor node for mDate. It then
        /// reloads the sheet with the level-2 view, refreshes the assigned highlighting, and turns
        /// lblProcessor pink until the subset is saved again.
        /// </summary>
        private void btnMachAllocate_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                Conn.Open();

                // Saving comes before the reload and highlight calls so that both of them read the
                // new rows.
                ProcProcAssigns.xSave(Conn, TVMachAllocateSup, TVMachAllocateMach, mDate.ToString("yyyyMMdd"));
                ProcProcAssigns.xPopInRevBySupervisor_SI(Conn, TVMachAllocateSup, SpShMachAllocate.Document);

                lblProcessor.BackColor = Color.FromArgb(255, 200, 200);
                ProcProcAssigns.xHighLiteAssigned(Conn, TVMachAllocateMach);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Conn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Marks the rows selected in the allocate sheet as returned on mDate, then reloads the
        /// sheet and the highlighting.
        /// </summary>
        private void btnMachAllocateReturned_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                Conn.Open();

                List<CellRange> mCellRanges = SpShMachAllocate.ActiveWorksheet.GetSelectedRanges().ToList();
                
                List<string> mIDList = new List<string>();

                // Walks every row of every selected range, for example rows 3 to 5 of one range,
                // and reads column A of each row. Rows whose first cell is not an integer, such as
                // a header or a blank row, are skipped.
                for (int i = 0; i < mCellRanges.Count; i++)
                {
                    CellRange dataRange = mCellRanges[i];

                    for (int j = dataRange.TopRowIndex; j <= dataRange.BottomRowIndex; j++)
                    {
                        Row row = SpShMachAllocate.ActiveWorksheet.Rows[j];
                        int mID = 0;

                        if (int.TryParse(row[0].Value.ToString(), out mID))
                        {
                            mIDList.Add(mID.ToString());
                        }
                    }
                }

                ProcProcAssigns.UpDateForReturned(Conn, mIDList, mDate.ToString("yyyyMMdd"));

                // This reload uses the level-1 supervisor view, not the _SI view that
                // btnMachAllocate_Click uses.
                ProcProcAssigns.xPopInRevBySupervisor(Conn, TVMachAllocateSup, SpShMachAllocate.Document);

                // Pink marks that assignments changed since the processor subset was last saved.
                // btnMachAllocSaveSS_Click sets it back to green.
                lblProcessor.BackColor = Color.FromArgb(255, 200, 200);
                ProcProcAssigns.xHighLiteAssigned(Conn, TVMachAllocateMach);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Conn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// The sheet is cleared first, so a root node or no selection leaves it empty and not
        /// showing the previous supervisor. Level 1 nodes load one view and level 2 nodes load the
        /// _SI view.
        /// </summary>
        private void TVMachAllocateSup_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                SpShMachAllocate.ActiveWorksheet.GetUsedRange().Clear();
                if (TVMachAllocateSup.SelectedNode == null) return;
                if (TVMachAllocateSup.SelectedNode.Level == 0) return;
                Conn.Open();
                if (TVMachAllocateSup.SelectedNode.Level == 1)
                {
                    ProcProcAssigns.xPopInRevBySupervisor(Conn, TVMachAllocateSup, SpShMachAllocate.Document);
                }
                else if (TVMachAllocateSup.SelectedNode.Level == 2)
                {
                    ProcProcAssigns.xPopInRevBySupervisor_SI(Conn, TVMachAllocateSup, SpShMachAllocate.Document);
                }
                // Clears the machinery checks so a new allocation for this supervisor starts from
                // nothing checked.
                ProcProcAssigns.xUnSelectAll(TVMachAllocateMach);
            }
            catch {}
            finally
            {
                Conn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Reloads the allocate sheet from the machinery tree, using whatever node is selected.
        /// </summary>
        private void TVMachAllocateMachinery_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                Conn.Open();
                ProcProcAssigns.xPopInRevByMachinery(Conn, TVMachAllocateMach, SpShMachAllocate.Document);
            }
            catch {}
            finally
            {
                Conn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        private void btnMachAllocateShowAll_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                Conn.Open();
                // Fills the allocate sheet with every assignment, ignoring both trees and the
                // date.
                ProcProcAssigns.xPopWSAll(Conn, SpShMachAllocate.Document);
            }
            catch {}
            finally
            {
                Conn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        private void CalMachAllocate_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                CalMachAllocate.Visible = false;
                // SelectionStart is used because a range selection keeps only its first day.
                mDate = CalMachAllocate.SelectionStart;
                txtMachAllocateDate.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch {}
        }
        /// <summary>
        /// Only level 2 nodes load history; the node's Name is the ID passed to the query. Other
        /// levels just leave the cleared sheet.
        /// </summary>
        private void TVHistorySup_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                SpShHistory.ActiveWorksheet.GetUsedRange().Clear();
                if (TVHistorySup.SelectedNode == null) return;
                if (TVHistorySup.SelectedNode.Level != 2) return;
                String mID = TVHistorySup.SelectedNode.Name;
                Conn.Open();
                ProcProcAssigns.xPopWS_Sup(Conn, mID, SpShHistory.Document);
            }
            catch {}
            finally
            {
                Conn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Same rule as the supervisor history tree, but the query is by machinery.
        /// </summary>
        private void TVHistoryMach_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                SpShHistory.ActiveWorksheet.GetUsedRange().Clear();
                if (TVHistoryMach.SelectedNode == null) return;
                if (TVHistoryMach.SelectedNode.Level != 2) return;
                String mID = TVHistoryMach.SelectedNode.Name;
                Conn.Open();
                ProcProcAssigns.xPopWS_Mach(Conn, mID, SpShHistory.Document);
            }
            catch {}
            finally
            {
                Conn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        private void SpShHistory_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                // Adds a "Save File" entry to the sheet's context menu each time the menu opens.
                SpreadsheetMenuItem SaveFile = new SpreadsheetMenuItem("Save File", new EventHandler(SpShHistory_ClickHandler));
                e.Menu.Items.Add(SaveFile);
            }
            catch {}
        }
        public void SpShHistory_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                // Runs BCFunctions.BackUpFiles with the file prefix before the new file is
                // written.
                BCFunctions.BackUpFiles("MachineryAssign_");
                // The timestamp in yyyyMMddHHmmss format gives a new file name on each save, as
                // long as saves are at least a second apart.
                String mPath = GVar.Path.DataFile + "MachineryAssign_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                SpShHistory.Document.SaveDocument(mPath);
                // Opens the saved file with the program the shell links to .xls files.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(mPath) { UseShellExecute = true });
            }
            catch {}
        }
        /// <summary>
        /// These arrows change the same mDate as the allocate tab's arrows.
        /// </summary>
        private void btnTrackingDateNext_Click(object sender, EventArgs e)
        {
            try
            {
                mDate = mDate.AddDays(1);
                txtTrackingDate.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch {}
        }
        private void btnTrackingDatePre_Click(object sender, EventArgs e)
        {
            try
            {
                mDate = mDate.AddDays(-1);
                txtTrackingDate.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch {}
        }
        private void txtTrackingDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                DateTime dDate;
                // Same fallback as the allocate date box: if parsing fails, the calendar keeps its
                // previous date.
                if (DateTime.TryParseExact(txtTrackingDate.Text, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dDate))
                {
                    CalTracking.SetDate(dDate);
                }
                CalTracking.Visible = true;
            }
            catch {}
        }
        private void CalTracking_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                CalTracking.Visible = false;
                mDate = CalTracking.SelectionStart;
                txtTrackingDate.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch {}
        }
        private void btnTrackingShow_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                Conn.Open();
                // Lists what was allocated on mDate.
                ProcProcAssigns.xPopWS_Allocated(Conn, SpShTracking.Document, mDate.ToString("yyyyMMdd"));
            }
            catch {}
            finally
            {
                Conn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Needs a node selected in the subset tree. Its Name is passed with mDieselID and mDate to
        /// list what was issued of that resource. With no node selected, nothing is loaded.
        /// </summary>
        private void btnDieselShow_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (TVMachinerySS.SelectedNode == null) return;
                string mID = TVMachinerySS.SelectedNode.Name;
                Conn.Open();
                ProcProcAssigns.xPopWS_ResourceIssued(Conn, SpShDiesel.Document, mDieselID, mID, mDate.ToString("yyyyMMdd"));
            }
            catch {}
            finally
            {
                Conn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Only root nodes, which are the subset names, expand into their members. Double-clicks on
        /// member nodes are ignored.
        /// </summary>
        private void TVMachinerySS_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if (TVMachinerySS.SelectedNode == null) return;
                if (TVMachinerySS.SelectedNode.Level != 0) return;
                SSs.xPopMembers_Node(TVMachinerySS.SelectedNode, "Processor", "");
            }
            catch {}
        }
        private void SpShDiesel_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                // Same context-menu hook as the History sheet, but it saves under the
                // DieselTracking_ prefix.
                SpreadsheetMenuItem SaveFile = new SpreadsheetMenuItem("Save File", new EventHandler(SpShDiesel_ClickHandler));
                e.Menu.Items.Add(SaveFile);
            }
            catch {}
        }
        public void SpShDiesel_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                BCFunctions.BackUpFiles("DieselTracking_");
                String mPath = GVar.Path.DataFile + "DieselTracking_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                SpShDiesel.Document.SaveDocument(mPath);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(mPath) { UseShellExecute = true });
            }
            catch {}
        }
        private void lblRes_Click(object sender, EventArgs e)
        {
            try
            {
                frmListTVTab FRM = new frmListTVTab("Resource", "0");
                FRM.ShowDialog();
                FRM.Dispose();
                // A cancelled pick keeps the current resource. Otherwise gCur.ResID, set by the
                // picker, becomes the new resource and is stored for later sessions.
                if (GVar.Misc.Cancel) return;
                mDieselID = gCur.ResID;
                lblRes.Text = Resources.xGetNameFromID(mDieselID);
                Application.UserAppDataRegistry.SetValue("DieselID", mDieselID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void lblProcessor_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog reports its choice through GVar.PTM.Sel.Item. Only a choice starting
                // with "SS:" (a subset) is taken and stored. Any other choice, or one shorter than
                // three characters, leaves the label and the registry unchanged.
                new frmRepLstProcessor(lblProcessor.Text).ShowDialog();
                if (GVar.PTM.Sel.Item.Substring(0, 3) == "SS:")
                {
                    lblProcessor.Text = GVar.PTM.Sel.Item;
                    Application.UserAppDataRegistry.SetValue("ProcProcAssignSS", lblProcessor.Text);
                }
            }
            catch { }
        }
        /// <summary>
        /// Saves the assignments under the subset named in lblProcessor and turns the label green.
        /// Text without the "SS:" prefix does nothing. For example, "SS:Line A" saves under "Line
        /// A".
        /// </summary>
        private void btnMachAllocSaveSS_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (lblProcessor.Text.Length < 3) return;
                if (lblProcessor.Text.Trim().Substring(0, 3) != "SS:") return;
                String mName = lblProcessor.Text.Trim().Substring(3);
                
                Conn.Open();
                ProcProcAssigns.xSaveSS(Conn, mName);

                lblProcessor.BackColor = Color.FromArgb(200, 255, 200);
            }
            catch { }
            finally
            {
                Conn.Close();
                this.Cursor = Cursors.Default;
            }
        }
    }
}
