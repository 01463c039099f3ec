/*
 * Runs a two-tab stock form. The Stock tab fills a spreadsheet for one style and one day, from the
 * style's form definition plus the stored stock values. The Define List tab edits styles with
 * their processors and resources in trees. Two fields are shared: mStyleID and mDate pick which
 * sheet is shown, and xPopWS writes them to the user registry so that load can restore the style.
 * Database handlers open a new connection on CQPrj, call the static ResStockFormDefs, ResStocks,
 * Processors or Resources helpers, then close the connection and reset the cursor in finally.
 * Exceptions are swallowed with no message.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGantt;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;
using System.IO;
using System.Windows.Forms;
using CQBClasses;
using DevExpress.Utils;
using DevExpress.Spreadsheet;

namespace DaldaDex
{
    public partial class frmPTMRT_ResStock : Form
    {
        /// <summary>
        /// The day whose sheet is shown and saved. It is passed on as a yyyyMMdd string and shown
        /// in txtGenDate as dd.MM.yyyy.
        /// </summary>
        private DateTime mDate = DateTime.Now;
        /// <summary>
        /// Backing field for mStyleID. It is empty until load, the combo, or the style tree assigns
        /// a style ID.
        /// </summary>
        private string xStyleID = "";
        private string mStyleID
        {
            set { xStyleID = value; }
            get { return xStyleID; }
        }

        public frmPTMRT_ResStock()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the definitions and fills the style combo, then restores the last style saved in
        /// the registry. If no definition matches that ID, the early return still runs finally, but
        /// the date text is never set and btnGenShowAll stays visible. Setting SelectedItem finds
        /// an item only when both key and value are equal; a match fires
        /// cmbGenStyle_SelectedIndexChanged. Setting txtGenDate.Text then fires TextChanged, which
        /// repaints the sheet for mDate.
        /// </summary>
        private void frmPTMRT_ResStocks_Load(object sender, EventArgs e)
        {
            string xMonth;
            string xStyleName;
            SqlConnection xConn;
            CQBClasses.ResStockFormDef mRes = new CQBClasses.ResStockFormDef();
            xConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try {
                xConn.Open();
                ResStockFormDefs.Download(xConn);
                ResStockFormDefs.xPopCmbList(cmbGenStyle);
                PopTabDefGen();
                xMonth = Application.UserAppDataRegistry.GetValue("FrmResStockMonth", "").ToString();
                mStyleID = Application.UserAppDataRegistry.GetValue("FrmResStockStyle", "").ToString();
                if (!ResStockFormDefs.xGetStyleByID3(mStyleID, out mRes)) return;
                xStyleName = mRes.xStyleName;
                cmbGenStyle.SelectedItem = new KeyValuePair<string, string>(mStyleID, xStyleName);
                txtGenDate.Text = mDate.ToString("dd.MM.yyyy");
                btnGenShowAll.Visible = false;
            } catch {
            } finally {
                xConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Passes all three definition trees to xSave, which persists the style, processor and
        /// resource choices they hold.
        /// </summary>
        private void btnGenStyleAdd_Click(object sender, EventArgs e)
        {
            SqlConnection xConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try {
                xConn.Open();
                ResStockFormDefs.xSave(xConn, TVDefStyle, TVDefProc, TVDefResource);
            } catch {
            } finally {
                xConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// How much is removed depends on the selected node's depth. Level 0 (a style) and level 1
        /// (a processor) need the confirmation result to equal GVar.PTM.Sel.Confirmation. Deeper
        /// nodes are deleted with no prompt. The early returns still close the connection through
        /// finally.
        /// </summary>
        private void btnGenStyleDelete_Click(object sender, EventArgs e)
        {
            SqlConnection xConn;
            xConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try {
                xConn.Open();
                if (TVDefStyle.SelectedNode == null) return;
                if (TVDefStyle.SelectedNode.Level == 0) {
                    var xDes = "All Existing Processor And Resources For Selected Styles Will Be Deleted";
                    string xRef = "DeleteStyle";
                    frmPTMSel_Confirmation xForm = new frmPTMSel_Confirmation(xDes, out xRef);
                    xForm.ShowDialog(); xForm.Dispose();
                    if (xRef == CQBClasses.GVar.PTM.Sel.Confirmation)
                        ResStockFormDefs.xDelete(xConn, TVDefStyle);
                    else
                        return;
                } else if (TVDefStyle.SelectedNode.Level == 1) {
                    var xDes = "All Existing Resources For Selected Processor Will Be Deleted";
                    string xRef = "DeleteProcessor";
                    frmPTMSel_Confirmation xForm = new frmPTMSel_Confirmation(xDes, out xRef);
                    xForm.ShowDialog(); xForm.Dispose();
                    if (xRef == CQBClasses.GVar.PTM.Sel.Confirmation)
                        ResStockFormDefs.xDelete(xConn, TVDefStyle);
                    else
                        return;
                } else
                    ResStockFormDefs.xDelete(xConn, TVDefStyle);
            } catch {
            } finally {
                xConn.Close();
                Cursor = Cursors.Default;
            }
        }

        private void btnGenStyleExit_Click(object sender, EventArgs e)
        {
            try { Close(); } catch { }
        }

        /// <summary>
        /// SelectedItem is null after SelectedIndex is set to -1, as Show All does, so that case
        /// changes nothing. Otherwise the key becomes mStyleID, the date tree is rebuilt for that
        /// style, and the sheet is repainted for mDate rather than for a date picked in the tree.
        /// </summary>
        private void cmbGenStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlConnection xConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try {
                if (cmbGenStyle.SelectedItem == null) return;
                mStyleID = ((KeyValuePair<string, string>)cmbGenStyle.SelectedItem).Key;
                xConn.Open();
                ResStocks.xPopDates(xConn, mStyleID, TVGenDates);
                xPopWS(mDate.ToString("yyyyMMdd"));
            } catch {
            } finally {
                xConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// xPopInRev runs before the null check so the processor and resource trees follow the new
        /// selection. mStyleID is then taken from the root ancestor's Name: the node itself at
        /// level 0, its parent at level 1, its grandparent at level 2. Deeper nodes leave mStyleID
        /// unchanged. The Stock tab uses this value the next time it is opened.
        /// </summary>
        private void TVDefStyle_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try {
                ResStockFormDefs.xPopInRev(TVDefStyle, TVDefProc, TVDefResource);
                if (TVDefStyle.SelectedNode == null) return;
                if (TVDefStyle.SelectedNode.Level == 0) {
                    mStyleID = TVDefStyle.SelectedNode.Name;
                } else if (TVDefStyle.SelectedNode.Level == 1) {
                    mStyleID = TVDefStyle.SelectedNode.Parent.Name;
                } else if (TVDefStyle.SelectedNode.Level == 2) {
                    mStyleID = TVDefStyle.SelectedNode.Parent.Parent.Name;
                }
            } catch {
            }
        }

        /// <summary>
        /// Backs up files with the 503_ResourceStockDef_ prefix first, then writes the definitions
        /// with xWrite(true).
        /// </summary>
        private void btnDefWrite_Click(object sender, EventArgs e)
        {
            try {
                CQBClasses.BCFunctions.BackUpFiles("503_ResourceStockDef_");
                ResStockFormDefs.xWrite(true);
            } catch {

            }
        }

        /// <summary>
        /// The file is chosen before the delete-all confirmation. Cancel or No returns without
        /// touching the database, and finally still resets the cursor. After xRead, only the style
        /// tree is rebuilt from the new data.
        /// </summary>
        private void btnDefRead_Click(object sender, EventArgs e)
        {
            SqlConnection xConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try {
                mOpenFile.InitialDirectory = CQBClasses.GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel) return;
                string xFName = mOpenFile.FileName;
                Cursor = Cursors.WaitCursor;
                var xRef = MessageBox.Show("Are you sure ? You Want To Delete All.", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (xRef == DialogResult.No) return;
                xConn.Open();
                ResStockFormDefs.xRead(xConn, xFName);
                ResStockFormDefs.xPopTV(TVDefStyle);
            } catch {
            } finally {
                xConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Any processor selection reloads the resource tree with the same false flag that the tab
        /// switch uses.
        /// </summary>
        private void TVDefProc_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try { Resources.RPopTV(TVDefResource, false); } catch { }
        }

        /// <summary>
        /// The confirmation comes before the selection checks, so it can appear even when nothing
        /// is selected. Day nodes are named yyyyMMdd, and the first six characters, the yyyyMM
        /// part, name the month root node in the rebuilt tree. That month is reselected and
        /// expanded so the user stays in it after the day is removed.
        /// </summary>
        private void btnGenDelete_Click(object sender, EventArgs e)
        {
            SqlConnection xConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try {
                var xRef = MessageBox.Show("Are you sure ? You Want To Delete.", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (xRef == DialogResult.No) return;
                if (cmbGenStyle.SelectedItem == null) return;
                if (TVGenDates.SelectedNode == null) return;
                var xDate = TVGenDates.SelectedNode.Name;
                xConn.Open();
                ResStocks.Del_StyleID_Date(xConn, mStyleID, xDate);
                ResStocks.xPopDates(xConn, mStyleID, TVGenDates);
                var xNode = TVGenDates.Nodes[xDate.Substring(0, 6)];
                if (xNode == null) return;
                TVGenDates.SelectedNode = xNode; xNode.Expand();
            } catch {
            }
            xConn.Close();
        }

        /// <summary>
        /// Adds a new style group named from txtStyleName to the database and to TVDefStyle.
        /// </summary>
        private void btnDefNewList_Click(object sender, EventArgs e)
        {
            SqlConnection xConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try {
                xConn.Open();
                ResStockFormDefs.xAddGrp(xConn, txtStyleName, TVDefStyle);
            } catch {
            } finally {
                xConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The sheet is cleared first, so selecting a month node (level 0) leaves it empty. A day
        /// node's Name is parsed as yyyyMMdd with the invariant culture. On success mDate and the
        /// text box are updated, and that text change fires TextChanged, which fills the same day's
        /// sheet a second time. If parsing fails, the sheet shows xDate while mDate keeps its old
        /// value.
        /// </summary>
        private void TVGenDates_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try {
                SpShGen.ActiveWorksheet.GetUsedRange().Clear();
                if (TVGenDates.SelectedNode == null || TVGenDates.SelectedNode.Level == 0) return;
                string xDate = TVGenDates.SelectedNode.Name;
                xPopWS(xDate);
                if (DateTime.TryParseExact(xDate, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime result)) {
                    mDate = result;
                    txtGenDate.Text = result.ToString("dd.MM.yyyy");
                }
            } catch { }
        }

        /// <summary>
        /// Order matters: the used range is cleared, the style definition lays out the document,
        /// then the stored stock for this style and date is written into it. The registry values
        /// are written only if both fills succeed, because an exception skips them. Load reads
        /// FrmResStockStyle back as the starting style.
        /// </summary>
        private void xPopWS(string xDate)
        {
            try {
                SpShGen.ActiveWorksheet.GetUsedRange().Clear();
                ResStockFormDefs.xPopWS(mStyleID, SpShGen.Document);
                ResStocks.xPopWS(mStyleID, xDate, SpShGen.Document);
                Application.UserAppDataRegistry.SetValue("FrmResStockMonth", xDate);
                Application.UserAppDataRegistry.SetValue("FrmResStockStyle", mStyleID);
            } catch { }
        }

        /// <summary>
        /// Saves the active worksheet under mDate, not under the tree selection. Rebuilding the
        /// date tree and then selecting the saved day under its yyyyMM month node fires
        /// TVGenDates_AfterSelect, which reloads the sheet from the stored data.
        /// </summary>
        private void btnGenSave_Click(object sender, EventArgs e)
        {
            SqlConnection xConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try {
                xConn.Open();
                string xDate = mDate.ToString("yyyyMMdd");
                string xTime = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                ResStocks.xSaveWS(xConn, mStyleID, xDate, SpShGen.ActiveWorksheet);
                ResStocks.xPopDates(xConn, mStyleID, TVGenDates);
                var xNode = TVGenDates.Nodes[xDate.Substring(0, 6)];
                if (xNode != null)
                    TVGenDates.SelectedNode = xNode.Nodes[xDate];
            } catch {
            } finally {
                xConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Adds a Save File item each time the spreadsheet's context menu is built. It is wired to
        /// SpShGen_ClickHandler.
        /// </summary>
        private void SpShGen_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try {
                var xMenu = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", SpShGen_ClickHandler);
                e.Menu.Items.Add(xMenu);
            } catch {
            }
        }

        /// <summary>
        /// The file name is the DataFile path, then 503_, the combo's style name, the date node's
        /// display Text (not its Name), a yyyyMMddHHmmss timestamp and .xls. After saving, the file
        /// opens with its shell-associated program. With no combo item or no tree selection, the
        /// cast or dereference throws and nothing is saved.
        /// </summary>
        public void SpShGen_ClickHandler(object sender, EventArgs e)
        {
            try {
                string xStyleName = ((KeyValuePair<string, string>)cmbGenStyle.SelectedItem).Value;
                string xDate = TVGenDates.SelectedNode.Text;
                var xFName = CQBClasses.GVar.Path.DataFile + "503_" + xStyleName + "_" + xDate + "_ResourceStock_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                SpShGen.Document.SaveDocument(xFName);
                Process.Start(new ProcessStartInfo(xFName) { UseShellExecute = true });
            } catch {
            }
        }

        /// <summary>
        /// Clears the combo selection first; its change handler returns early on null, so it does
        /// not reload. The selected date node's Name is then passed to xPopWSAll as the month
        /// argument.
        /// </summary>
        private void btnGenShowAll_Click(object sender, EventArgs e)
        {
            try {
                cmbGenStyle.SelectedIndex = -1;
                if (TVGenDates.SelectedNode == null) return;
                string xMonth = TVGenDates.SelectedNode.Name;
                ResStocks.xPopWSAll(xMonth, SpShGen.Document);
            } catch {
            }
        }

        /// <summary>
        /// Same backup-then-write sequence as the definition Write button, using the
        /// 504_ResourceStock_ prefix and xWriteAll.
        /// </summary>
        private void btnGenWriteAll_Click(object sender, EventArgs e)
        {
            try {
                CQBClasses.BCFunctions.BackUpFiles("504_ResourceStock_");
                ResStocks.xWriteAll(true);
            } catch {

            }
        }

        /// <summary>
        /// Same pick-file, confirm, then read order as the definition Read button, but calls
        /// ResStocks.xReadAll.
        /// </summary>
        private void btnGenReadAll_Click(object sender, EventArgs e)
        {
            SqlConnection xConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try {
                mOpenFile.InitialDirectory = CQBClasses.GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel) return;
                string xFName = mOpenFile.FileName;
                Cursor = Cursors.WaitCursor;
                var xRef = MessageBox.Show("Are you sure ? You Want To Delete All.", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (xRef == DialogResult.No) return;
                xConn.Open();
                ResStocks.xReadAll(xConn, xFName);
            } catch {
            } finally {
                xConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Entering the Stock tab reloads the combo, clears the sheet and reselects mStyleID, so a
        /// style picked on the Define List tab carries over. Entering Define List rebuilds the
        /// processor, resource and style trees.
        /// </summary>
        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            try {
                if (TC.SelectedTab == tabGen) {
                    ResStockFormDefs.xPopCmbList(cmbGenStyle);
                    SpShGen.ActiveWorksheet.GetUsedRange().Clear();
                    // get style info 
                    CQBClasses.ResStockFormDef mRes = new CQBClasses.ResStockFormDef();
                    string xStyleName;
                    if (!ResStockFormDefs.xGetStyleByID3(mStyleID, out mRes)) return;
                    xStyleName = mRes.xStyleName;
                    cmbGenStyle.SelectedItem = new KeyValuePair<string, string>(mStyleID, xStyleName);
                } else if (TC.SelectedTab == tabStyleGen) {
                    Processors.xPopTV(TVDefProc);
                    Resources.RPopTV(TVDefResource, false);
                    ResStockFormDefs.xPopTV(TVDefStyle);
                }
            } catch {
            }
        }

        private void PopTabDefGen()
        {
        }

        /// <summary>
        /// Shared owner-draw handler for all four trees, which use DrawMode OwnerDrawText.
        /// </summary>
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try {
                CQBClasses.BCFunctions.TVDrawNode(sender, e);
            } catch {
            }
        }

        /// <summary>
        /// Presets the calendar from the text box when it parses as dd.MM.yyyy; otherwise the
        /// calendar keeps its current date. It shows the calendar either way.
        /// </summary>
        private void txtGenDate_DoubleClick(object sender, EventArgs e)
        {
            try {
                if (DateTime.TryParseExact(txtGenDate.Text, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime result))
                    CalGen.SetDate(result);
                CalGen.Visible = true;
            } catch {
            }
        }

        /// <summary>
        /// Hides the calendar and takes the start of the selected range as mDate. The text update
        /// then triggers the repaint.
        /// </summary>
        private void CalGen_DateSelected(object sender, DateRangeEventArgs e)
        {
            try {
                CalGen.Visible = false;
                mDate = CalGen.SelectionStart;
                txtGenDate.Text = mDate.ToString("dd.MM.yyyy");
            } catch {
            }
        }

        /// <summary>
        /// Steps back one day; AddDays handles month and year boundaries. The text change repaints
        /// the sheet.
        /// </summary>
        private void btnGenDatePre_Click(object sender, EventArgs e)
        {
            try {
                mDate = mDate.AddDays(-1);
                txtGenDate.Text = mDate.ToString("dd.MM.yyyy");
            } catch {
            }
        }

        /// <summary>
        /// Steps forward one day, with the repaint driven by the same text change.
        /// </summary>
        private void btnGenDateNext_Click(object sender, EventArgs e)
        {
            try {
                mDate = mDate.AddDays(1);
                txtGenDate.Text = mDate.ToString("dd.MM.yyyy");
            } catch {
            }
        }

        /// <summary>
        /// Runs on every text change, typing included. It repaints from mDate and does not parse
        /// the typed text.
        /// </summary>
        private void txtGenDate_TextChanged(object sender, EventArgs e)
        {
            try {
                xPopWS(mDate.ToString("yyyyMMdd"));
            } catch {
            }
        }
    }
}
