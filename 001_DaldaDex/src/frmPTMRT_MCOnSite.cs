/*
 * Drives the Daily tab for one RTFormDef36 form definition. Load downloads the style definitions
 * and the current day's transfers, fills the selection trees, restores the last-used tab from the
 * user registry and puts a status bar on each of the four spreadsheets. The shared mDate field is
 * moved by the arrow buttons and the calendar, and every move ends in PopShDE. PopShDE clears
 * SpShDE and, when a style is chosen in cmbDEStyle, rebuilds its columns and rows through
 * xPopWSDE123 for mStyleDE. Header drawing reads mDEHeaderText, which xPopWSDE123 refreshes from
 * RTSpSh right after building the columns. Clicking a processor column attaches a drop-down of
 * that row's group members through xPopComboForProc.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.Data.SqlClient;
using CQBClasses;
using DaldaDex;
using DevExpress.Spreadsheet;

namespace DaldaDex
{
    public partial class frmPTMRT_MCOnSite : Form
    {
        public frmPTMRT_MCOnSite()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Takes the form definition whose xId6, name and processor slots drive every tab; the
        /// parameterless constructor keeps the blank RTFormDef36 created by the field initializer
        /// instead.
        /// </summary>
        public frmPTMRT_MCOnSite(RTFormDef36 xType)
        {
            InitializeComponent();
            mRTForm36 = xType;
        }

        private void frmPTMRT_MCOnSite_Load(object sender, EventArgs e)
        {
            SqlConnection con = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                con.Open();

                RTFormDef912s.DownLoad(con);

                // The parent definition is the one whose ID is the first three characters of xId6,
                // and its name starts the title, giving "<parent name> : <xId6> : <xName>".
                string aVesselName = RTFormDef36s.xGetByID(mRTForm36.xId6.Substring(0, 3)).xName;
                this.Text = aVesselName + " : " + mRTForm36.xId6 + " : " + mRTForm36.xName;

                ResTransfers.DL_Day(con, mRTForm36.xId6, mDate.ToString("yyyyMMdd"));
                // Only processor trees 1 and 3 and the resource tree are filled here; tree 2 and
                // trees 11 to 13 are filled by PopTabDefDE when the style tab opens.
                Processors.xPopTV(TVDEStyleProc1);
                Processors.xPopTV(TVDEStyleProc3);
                Resources.RI_PopTVAll(TVDEStyleRes, true);

                txtReviewDate.Text = mDate.ToString("dd.MM.yyyy");
                txtReadDate.Text = mDate.ToString("dd.MM.yyyy");
                // The saved tab index defaults to "0" when absent. Setting SelectedIndex to the
                // value it already has raises no SelectedIndexChanged, so for tab 0 the handler is
                // called directly to fill the Daily tab; any other index fires the handler through
                // the assignment.
                int aI = Convert.ToInt32(Application.UserAppDataRegistry.GetValue("FrmRT1TabIndex", "0").ToString());
                if (aI == 0)
                {
                    TC_SelectedIndexChanged(sender, e);
                }
                else
                {
                    TC.SelectedIndex = aI;
                }
               

                // The header strip above the tabs shows the form definition's name.
                lblStyle.Text = mRTForm36.xName;

                LoadBarManager();
            }
            catch { }
            // Exceptions above are caught and discarded, so these two lines run either way and the
            // form still opens.
            con.Close();
            this.Cursor = Cursors.Default;
        }

        private void LoadBarManager()
        {
            try
            {
                // Each spreadsheet gets a full status bar placed on its own tab page rather than
                // on the form.
                SpShDE.CreateStatusBarManager(DevExpress.XtraSpreadsheet.SpreadsheetStatusBarItems.All).Form = tabDaily;

                SpShDEStyle.CreateStatusBarManager(DevExpress.XtraSpreadsheet.SpreadsheetStatusBarItems.All).Form = tabStyleDaily;

                SpShReadWrite.CreateStatusBarManager(DevExpress.XtraSpreadsheet.SpreadsheetStatusBarItems.All).Form = tabReadFile;

                SpShReview.CreateStatusBarManager(DevExpress.XtraSpreadsheet.SpreadsheetStatusBarItems.All).Form = tabReview;
            }
            catch { }
        }

        private void txtDEDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                DateTime aDate;
                // The calendar is pre-set only when the box holds a valid dd.MM.yyyy date;
                // otherwise it opens on whatever it showed before.
                if (DateTime.TryParseExact(txtDEDate.Text, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out aDate))
                {
                    CalDE.SetDate(aDate);
                }
                CalDE.Visible = true;
            }
            catch { }
        }

        private void btnDEDatePre_Click(object sender, EventArgs e)
        {
            try
            {
                // mDate is shared with the Read File and Review tabs, so stepping the date here
                // also moves theirs.
                mDate = mDate.AddDays(-1);
                txtDEDate.Text = mDate.ToString("dd.MM.yyyy");
                PopShDE();
            }
            catch { }
        }

        private void btnDEDateNext_Click(object sender, EventArgs e)
        {
            try
            {
                mDate = mDate.AddDays(1);
                txtDEDate.Text = mDate.ToString("dd.MM.yyyy");
                PopShDE();
            }
            catch { }
        }

        private void xCalDE_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                CalDE.Visible = false;
                // SelectionStart is the picked day; the calendar hides itself again before the
                // sheet reloads.
                mDate = CalDE.SelectionStart;
                txtDEDate.Text = mDate.ToString("dd.MM.yyyy");
                PopShDE();
            }
            catch { }
        }

        private void btnDESave_Click(object sender, EventArgs e)
        {
            SqlConnection con = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                // Without a chosen style nothing is built or saved.
                if(cmbDEStyle.SelectedItem == null)
                { return; }
                // Combo items are KeyValuePair<string, string> with the style ID as Key.
                string aStyleID = ((KeyValuePair<string, string>)cmbDEStyle.SelectedItem).Key;

                // A yyyyMMddHHmmss stamp of the current time tags this batch of rows.
                string aFileID = DateTime.Now.ToString("yyyyMMddHHmmss");
                string aDate = mDate.ToString("yyyyMMdd");
                // RTSpSh.GetData_DE builds the transfer list for mDate and the chosen style,
                // passing the current user name and the batch stamp.
                List<ResTransfer> aLstRT = RTSpSh.GetData_DE(aDate, mRTForm36, aStyleID, GVar.ConnString.mUserName, aFileID);

                con.Open();
                // A failed save keeps the entered rows on the sheet instead of reloading it.
                if (!ResTransfers.UL_Date_DEStyleID9(con, aStyleID, aDate, aLstRT)) { con.Close(); MessageBox.Show("Save Failed"); return; }

                // A successful upload reloads the sheet from the database so it shows what was
                // stored.
                PopShDE();

            }
            catch (Exception aEx)
            {
                MessageBox.Show(aEx.Message);
            }
            con.Close();
        }

        private void btnDEMail_Click(object sender, EventArgs e)
        {
            try
            {
                // The report CSV path is fixed, so any earlier file there is deleted before the
                // sheet is written to it.
                string aCSVFileName = GVar.Path.Report + ".csv";
                MyPage aPage = new MyPage();
                if (File.Exists(aCSVFileName))
                { File.Delete(aCSVFileName); }

                aPage.xWriteToCSV(SpShDE.Document, aCSVFileName, false);
                // frmEmails gets the CSV path and the "CSV" type; the dialog is modal and disposed
                // once closed.
                frmEmails fe = new frmEmails(aCSVFileName, "CSV");
                fe.ShowDialog();
                fe.Dispose();
            }
            catch { }
        }

        private void btnDEReport_Click(object sender, EventArgs e)
        {
            try
            {
                frmRTReports fe = new frmRTReports();
                fe.ShowDialog();
                fe.Dispose();
            }
            catch { }
        }

        private void SpShDE_CustomDrawColumnHeader(object sender, DevExpress.XtraSpreadsheet.CustomDrawColumnHeaderEventArgs e)
        {
            try
            {
                // Columns past the end of the header list return before Handled is set, so the
                // control draws its default letter; with 5 entries, column index 5 onward keep
                // default headers.
                if (e.ColumnIndex >= mDEHeaderText.Count) { return; }

                e.Handled = true;
                Color aColor = Color.Black;

                Rectangle ab = e.Bounds;
                Font aFont = new Font(e.Font, FontStyle.Bold);
                StringFormat aSF = new StringFormat();
                aSF.LineAlignment = StringAlignment.Center; aSF.Alignment = StringAlignment.Center; aSF.Trimming = StringTrimming.EllipsisCharacter;
                // The column name is drawn bold and centred, trimmed with an ellipsis when it is
                // wider than the header cell.
                e.Graphics.DrawString(mDEHeaderText[e.ColumnIndex].xName, aFont, e.Cache.GetSolidBrush(aColor), ab, aSF);
            }
            catch { }
        }

        private void xPopWSDE123(DevExpress.Spreadsheet.IWorkbook xWB, bool xPopData, RTFormDef36 xRTForm, string xDate)
        {
            SqlConnection aConGr = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Makes sure the workbook has the "BOLD" style before the columns are created.
                DevExp.CheckWBStyle(xWB, "BOLD");

                string aStyleName = mStyleDE.xStyleName;

                // A worksheet named after the chosen style is added only when none exists, so
                // repeated loads reuse it.
                if (!(xWB.Worksheets.ToList().Exists(p => p.Name == aStyleName)))
                { xWB.Worksheets.Add(aStyleName); };

                // The header list is read right after the columns are built, so mDEHeaderText
                // matches them for SpShDE_CustomDrawColumnHeader.
                RTSpSh.xCreateCols(xRTForm, xWB, false, false, true);
                mDEHeaderText = RTSpSh.GetHeaderList();

                // Fixed columns come from the RTFormDef912 entries listed under mStyleDE.xID; rows
                // from the database are added only when xPopData is true.
                List<RTFormDef912> aLstDef = RTFormDef912s.xGetLst12ByID9(mStyleDE.xID).ToList();
                RTSpSh.PopRow_DE_FixCol(xRTForm, aLstDef);

                if (xPopData)
                {
                    aConGr.Open();
                    RTSpSh.PopRow_DE(ResTransfers.DL_Day_DE(aConGr, mStyleDE.xID, xDate), xRTForm, xDate);
                }
            }
            catch (Exception aEx)
            {
                MessageBox.Show(aEx.Message);
            }
            finally
            {
                // The connection is closed here even when it was never opened, as when xPopData is
                // false.
                aConGr.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void PopShDE()
        {
            try
            {
                // The sheet is cleared before the style check, so with no style selected it is
                // left empty.
                SpShDE.ActiveWorksheet.GetUsedRange().Clear();
                if (cmbDEStyle.SelectedItem == null)
                { return; }

                // Redraws are batched until EndUpdate in the finally block, which runs on every
                // path.
                SpShDE.BeginUpdate();
                xPopWSDE123(SpShDE.Document, true, mRTForm36, mDate.ToString("yyyyMMdd"));
            }
            catch (Exception aEx)
            {
                MessageBox.Show(aEx.Message);
            }
            finally
            {
                SpShDE.EndUpdate();
            }
        }

        private void SpShDE_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                // Adds a "Save File" entry to the right-click menu each time the menu opens.
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem wCust1 = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", SpShDE_ClickHandler);
                e.Menu.Items.Add(wCust1);
            }
            catch { }
        }

        public void SpShDE_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                // Saves SpShDE as a timestamped CSV in the data folder, then opens it with the
                // program Windows associates with .csv.
                string aFile = GVar.Path.DataFile + "RT_Daily_" + mRTForm36.xName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                SpShDE.Document.SaveDocument(aFile);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(aFile) { UseShellExecute = true });
            }
            catch { }
        }

        private void PopTabDE()
        {
            try
            {
                txtDEDate.Text = mDate.ToString("dd.MM.yyyy");

                // The Auto Consumption label is shown only when this form's xAutoCon is alive.
                lblDEAutoCon.Visible = false;
                if (mRTForm36.xAutoCon.xIsAlive)
                { lblDEAutoCon.Visible = true; }

            }
            catch { }
        }

        private void SpShDE_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                Cell wCell = SpShDE.GetCellFromPoint(e.Location);
                // Clicks outside any cell do nothing.
                if (wCell == null) { return; }
                int aColIndex = wCell.ColumnIndex;
                string aSS = "";
                // Only the three columns whose index equals the xSeqNo of xProc11, xProc12 or
                // xProc13 get a drop-down; clicking column xProc12.xSeqNo takes the xProc12 name
                // from that row's definition. Rows without a definition and all other columns
                // return.
                if (mRTForm36.xProc11.xSeqNo == aColIndex)
                {
                    RTFormDef912 aDef = RTFormDef912s.xGetByID(RTSpSh.GetIDByRowNo(wCell.RowIndex));
                    if (aDef == null) { return; }
                    aSS = aDef.xProc11.xName;
                }
                else if (mRTForm36.xProc12.xSeqNo == aColIndex)
                {
                    RTFormDef912 aDef = RTFormDef912s.xGetByID(RTSpSh.GetIDByRowNo(wCell.RowIndex));
                    if (aDef == null) { return; }
                    aSS = aDef.xProc12.xName;
                }
                else if (mRTForm36.xProc13.xSeqNo == aColIndex)
                {
                    RTFormDef912 aDef = RTFormDef912s.xGetByID(RTSpSh.GetIDByRowNo(wCell.RowIndex));
                    if (aDef == null) { return; }
                    aSS = aDef.xProc13.xName;
                }
                else
                { return; }

                // The name is used as a group ID: its member IDs are fetched and turned into
                // processor names for the list.
                List<string> aLstID = Processors.xGetLstNameFromLstID(SSs.xGetLstSSMemberID_BySSID(aSS));

                xPopComboForProc(SpShDE.Document, wCell.RowIndex, aColIndex, aLstID);
            }
            catch { }
        }

        public static void xPopComboForProc(DevExpress.Spreadsheet.IWorkbook xWB, int xRowIndex, int xColIndex, List<string> xLstID)
        {
            try
            {
                DevExpress.Spreadsheet.Worksheet wSA = xWB.Worksheets.ActiveWorksheet;

                // A helper sheet named "Proc" holds the list; after adding it, the previous sheet
                // is made active again so the user stays where they clicked.
                if (!xWB.Worksheets.Contains("Proc"))
                {
                    string aSA = wSA.Name;
                    xWB.Worksheets.Add("Proc");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[aSA];
                }
                DevExpress.Spreadsheet.Worksheet wSS = xWB.Worksheets["Proc"];

                // Old list values are cleared so a shorter list leaves no leftovers.
                wSS.GetUsedRange().Clear();
                DevExpress.Spreadsheet.CellRange wR = wSA.Rows[xRowIndex][xColIndex];

                // The source range is column A, rows 0 to Count+2, three cells longer than the
                // list; 4 names fill A1:A4 and A5:A7 stay blank.
                DevExpress.Spreadsheet.CellRange wRange = wSS.Range.FromLTRB(0, 0, 0, xLstID.Count + 2);
                for (int i = 0; i < xLstID.Count; i++)
                {
                    wRange[i].Value = xLstID[i];
                }

                // Attaches a drop-down in-place editor to the clicked cell, taking its choices
                // from that range.
                wSA.CustomCellInplaceEditors.Add(wR,
                    DevExpress.Spreadsheet.CustomCellInplaceEditorType.DropDown,
                    DevExpress.Spreadsheet.ValueObject.FromRange(wRange), true);
            }
            catch (Exception aEx)
            {
                MessageBox.Show(aEx.Message);
            }
        }
    }
}
