/*
 * Switches the form's tabs and drives the Review Data tab. TC_SelectedIndexChanged fills whichever
 * tab is shown and saves its index for the next Load. On Review, PopReviewFilter lists the alive
 * processor slots plus Resource. Choosing one lists the distinct processors or resources in
 * mDate's transfers, and choosing a member loads its transfers into SpShReview through
 * PopWS_Review. Filter keys "101" to "113" name processor columns and "121" means resource, and
 * both handlers repeat this mapping.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;
using System.IO;

namespace DaldaDex
{
    public partial class frmPTMRT_MCOnSite : Form
    {
        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlConnection aConGr = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Daily tab: the combo is refilled, the sheet cleared, and the style remembered in
                // the registry is reselected by its text.
                if(TC.SelectedTab == tabDaily)
                {
                    txtDEDate.Text = mDate.ToString("dd.MM.yyyy");

                    RTFormDef912s.xPopCmbList(cmbDEStyle, mRTForm36.xId6, "DE");
                    SpShDE.ActiveWorksheet.GetUsedRange().Clear();
                    // mStyleDE is preselected first; the saved name below then overrides it.
                    cmbDEStyle.SelectedItem = new KeyValuePair<string, string>(mStyleDE.xID, mStyleDE.xStyleName);
                    PopTabDE();

                    string aStyle = Application.UserAppDataRegistry.GetValue("frmPTMRT_123_StyleDE", "").ToString();
                    // FindStringExact gives -1 when the name is not in the list, which clears the
                    // selection; any change of index raises cmbDEStyle_SelectedIndexChanged, which
                    // rebuilds the sheet.
                    cmbDEStyle.SelectedIndex = cmbDEStyle.FindStringExact(aStyle);                 
                }
                else if(TC.SelectedTab == tabReadFile)
                {
                    txtReadDate.Text = mDate.ToString("dd.MM.yyyy");
                    txtReadDate.Text = mDate.ToString("dd.MM.yyyy");
                    string aDate = mDate.ToString("yyyyMMdd");

                    // On entry, the Read File sheet is always reloaded from the database for
                    // mDate, replacing any opened file.
                    PopWS_Read(aDate);
                }
                else if(TC.SelectedTab == tabReview)
                {
                    txtReviewDate.Text = mDate.ToString("dd.MM.yyyy");
                    aConGr.Open();
                    // Review: the filters are rebuilt and the member list and sheet are emptied,
                    // so a member must be chosen again.
                    PopReviewFilter();
                    TVReviewMembers.Nodes.Clear();
                    SpShReview.ActiveWorksheet.GetUsedRange().Clear();
                }
                else if (TC.SelectedTab == tabStyleDaily)
                {
                    // Style tab: the tree gets this form's styles of kind "DE", then the processor
                    // trees are set up.
                    RTFormDef912s.xPopTVList9(TVDEStyleStyle, mRTForm36.xId6, "DE");
                    PopTabDefDE();
                }

                // The index is stored even if the tab failed to fill, and Load reads it back.
                Application.UserAppDataRegistry.SetValue("FrmRT1TabIndex", TC.SelectedIndex.ToString());
            }
            catch { }
            finally
            {
                aConGr.Close();
                this.Cursor = Cursors.Default;
            }
        }
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                // One owner-draw handler serves every tree on the form.
                BCFunctions.TVDrawNode(sender, e);
            }
            catch { }
        }

        public static void xPopCmb(ComboBox Cmb, Label lbl, string xSSName)
        {
            try
            {
                // An empty name or "-" hides both controls; otherwise they are shown, the items
                // are cleared and the label is set to the name.
                if (xSSName == "" || xSSName == "-")
                {
                    Cmb.Visible = false;
                    lbl.Visible = false;
                    return;
                }

                Cmb.Visible = true;
                lbl.Visible = true;

                Cmb.Items.Clear();
                lbl.Text = xSSName;
            }
            catch { }
        }

        private void TVReviewFilter_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SqlConnection aConGr = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Members are cleared first, so with no filter selected the list stays empty.
                TVReviewMembers.Nodes.Clear();
                if (TVReviewFilter.SelectedNode == null)
                { return; }

                lblReviewSel.Text = TVReviewFilter.SelectedNode.Text;

                aConGr.Open();

                string aItem = TVReviewFilter.SelectedNode.Name;
                string aDate = mDate.ToString("yyyyMMdd");
                // Key "121" lists the distinct resource IDs used on mDate; each node's key is the
                // ID and its text is the resource name.
                if (aItem == "121")
                {
                    List<string> aLstRes = ResTransfers.DL_Day_Distinct_Res(aConGr, mRTForm36.xId6, aDate);
                    for (int i = 0; i < aLstRes.Count; i++)
                    {
                        TVReviewMembers.Nodes.Add(aLstRes[i], Resources.xGetNameFromID(aLstRes[i]));
                    }
                }
                else
                {
                    List<string> aLstResSS = new List<string>();
                    // Other keys pick the processor column: "101" to "103" map to xProc1 to
                    // xProc3, and "111" to "113" map to xProc11 to xProc13; "112" lists the
                    // distinct xProc12 IDs. An unknown key leaves the list empty.
                    if (aItem == "101")
                    { aLstResSS = ResTransfers.DL_Day_Distinct_ProcID(aConGr, mRTForm36.xId6, aDate, "xProc1"); }
                    else if (aItem == "102")
                    { aLstResSS = ResTransfers.DL_Day_Distinct_ProcID(aConGr, mRTForm36.xId6, aDate, "xProc2"); }
                    else if (aItem == "103")
                    { aLstResSS = ResTransfers.DL_Day_Distinct_ProcID(aConGr, mRTForm36.xId6, aDate, "xProc3"); }
                    else if (aItem == "111")
                    { aLstResSS = ResTransfers.DL_Day_Distinct_ProcID(aConGr, mRTForm36.xId6, aDate, "xProc11"); }
                    else if (aItem == "112")
                    { aLstResSS = ResTransfers.DL_Day_Distinct_ProcID(aConGr, mRTForm36.xId6, aDate, "xProc12"); }
                    else if (aItem == "113")
                    { aLstResSS = ResTransfers.DL_Day_Distinct_ProcID(aConGr, mRTForm36.xId6, aDate, "xProc13"); }

                    // Nodes are keyed by processor ID and show the name, so PopWS_Review reads the
                    // ID from Name.
                    for (int i = 0; i < aLstResSS.Count; i++)
                    {
                        TVReviewMembers.Nodes.Add(aLstResSS[i], Processors.xGetNameFromID(aLstResSS[i]));
                    }
                }
            }
            catch(Exception aEx)
            {
                MessageBox.Show(aEx.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                aConGr.Close();
            }
        }

        private void txtReviewDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                DateTime aDate;
                if (DateTime.TryParseExact(txtReviewDate.Text, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out aDate))
                {
                    CalReview.SetDate(aDate);
                }
                CalReview.Visible = true;
            }
            catch { }
        }

        private void btnReviewPreDate_Click(object sender, EventArgs e)
        {
            SqlConnection aConGr = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                aConGr.Open();
                this.Cursor = Cursors.WaitCursor;

                // mDate moves back a day and the filter handler reruns with the current filter
                // node, rebuilding the members; the sheet keeps its old rows until a member is
                // picked.
                mDate = mDate.AddDays(-1);
                txtReviewDate.Text = mDate.ToString("dd.MM.yyyy");
                TVReviewFilter_AfterSelect(sender, new TreeViewEventArgs(TVReviewFilter.SelectedNode));
            }
            catch { }
            aConGr.Close();
            this.Cursor = Cursors.Default;
        }

        private void btnReviewNextDate_Click(object sender, EventArgs e)
        {
            SqlConnection aConGr = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                aConGr.Open();
                this.Cursor = Cursors.WaitCursor;

                mDate = mDate.AddDays(1);
                txtReviewDate.Text = mDate.ToString("dd.MM.yyyy");
                TVReviewFilter_AfterSelect(sender, new TreeViewEventArgs(TVReviewFilter.SelectedNode));
            }
            catch { }
            aConGr.Close();
            this.Cursor = Cursors.Default;
        }

        private void SpShReview_CustomDrawColumnHeader(object sender, DevExpress.XtraSpreadsheet.CustomDrawColumnHeaderEventArgs e)
        {
            try
            {
                // Reads mGenHeaderText, which PopWS_Read also overwrites.
                if (e.ColumnIndex >= mGenHeaderText.Count) { return; }

                e.Handled = true;
                Color aColor = Color.Black;

                System.Drawing.Rectangle ab = e.Bounds;
                Font aFont = new Font(e.Font, FontStyle.Bold);
                StringFormat aSF = new StringFormat();
                aSF.LineAlignment = StringAlignment.Center; aSF.Alignment = StringAlignment.Center; aSF.Trimming = StringTrimming.EllipsisCharacter;
                e.Graphics.DrawString(mGenHeaderText[e.ColumnIndex].xName, aFont, e.Cache.GetSolidBrush(aColor), ab, aSF);
            }
            catch { }
        }

        private void SpShReview_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem wCust1 = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", SpShReview_ClickHandler);
            e.Menu.Items.Add(wCust1);
        }
        public void SpShReview_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                // The file name includes the selected filter and member text; without both
                // selections, the exception is caught and nothing is saved.
                string aFile = GVar.Path.DataFile + "RT_" + mRTForm36.xName + "_" + TVReviewFilter.SelectedNode.Text + "_" + TVReviewMembers.SelectedNode.Text + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                SpShReview.Document.SaveDocument(aFile);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(aFile) { UseShellExecute = true });
            }
            catch { }
        }

        private void TVReviewMembers_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Any member selection reloads the sheet for mDate.
                PopWS_Review(mDate.ToString("yyyyMMdd"));
            }
            catch { }
        }

        private void CalReview_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                CalReview.Visible = false;
                mDate = CalReview.SelectionStart;
                txtReviewDate.Text = mDate.ToString("dd.MM.yyyy");
                // A calendar pick rebuilds the member list for the new day, just like the arrow
                // buttons.
                TVReviewFilter_AfterSelect(sender, new TreeViewEventArgs(TVReviewFilter.SelectedNode));
            }
            catch { }
        }
        private void PopWS_Review(string xDate)
        {
            SqlConnection aConGr = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Both a member and a filter must be selected; otherwise the sheet is left as it
                // was.
                if(TVReviewMembers.SelectedNode == null) { return; }
                if(TVReviewFilter.SelectedNode == null) { return; }

                List<ResTransfer> aLstRT = new List<ResTransfer>();
                string aItem = TVReviewFilter.SelectedNode.Name;
                string aMember = TVReviewMembers.SelectedNode.Name;

                aConGr.Open();
                
                // Resource rows come from DL_Day_SR by resource ID; processor rows come from
                // DL_Day_SP with the column name set below.
                if(aItem == "121")
                {aLstRT = ResTransfers.DL_Day_SR(aConGr, mRTForm36.xId6, aMember, xDate);}
                else
                {
                    // Same key-to-column mapping as TVReviewFilter_AfterSelect; an unknown key
                    // passes an empty column name.
                    string aSeqID = "";
                    if (aItem == "101")
                    { aSeqID = "xProc1"; }
                    else if (aItem == "102")
                    { aSeqID = "xProc2"; }
                    else if (aItem == "103")
                    { aSeqID = "xProc3"; }
                    else if (aItem == "111")
                    { aSeqID = "xProc11"; }
                    else if (aItem == "112")
                    { aSeqID = "xProc12"; }
                    else if (aItem == "113")
                    { aSeqID = "xProc13"; }

                    aLstRT = ResTransfers.DL_Day_SP(aConGr, mRTForm36.xId6, aSeqID, aMember, xDate);
                }

                // Columns use the same flags as the Read File views, and the header list is
                // refreshed for SpShReview_CustomDrawColumnHeader.
                RTSpSh.xCreateCols(mRTForm36, SpShReview.Document, false, true, true);
                mGenHeaderText = RTSpSh.GetHeaderList();
                RTSpSh.PopRows(mRTForm36, aLstRT, false, false, false);
            }
            catch { }
            finally { aConGr.Close(); this.Cursor = Cursors.Default; }
        }
        private void PopReviewFilter()
        {
            try
            {
                TVReviewFilter.Nodes.Clear();
                // Only alive processor slots get a filter node, each keyed by its code; Resource
                // is always added last.
                if (mRTForm36.xProc1.xIsAlive)
                { TVReviewFilter.Nodes.Add("101", mRTForm36.xProc1.xName); }

                if (mRTForm36.xProc2.xIsAlive)
                { TVReviewFilter.Nodes.Add("102", mRTForm36.xProc2.xName); }

                if (mRTForm36.xProc3.xIsAlive)
                { TVReviewFilter.Nodes.Add("103", mRTForm36.xProc3.xName); }

                if (mRTForm36.xProc11.xIsAlive)
                { TVReviewFilter.Nodes.Add("111", mRTForm36.xProc11.xName); }

                if (mRTForm36.xProc12.xIsAlive)
                { TVReviewFilter.Nodes.Add("112", mRTForm36.xProc12.xName); }

                if (mRTForm36.xProc13.xIsAlive)
                { TVReviewFilter.Nodes.Add("113", mRTForm36.xProc13.xName); }

                TVReviewFilter.Nodes.Add("121", "Resource");
            }
            catch { }
        }

        private void btnReviewAvailableDates_Click(object sender, EventArgs e)
        {
            try
            {
                // frmSelDate is opened with "RT" and this form's xId6; the chosen value is read
                // back from GVar.PTM.Sel.Item afterwards.
                frmSelDate fm = new frmSelDate("RT", mRTForm36.xId6);
                fm.ShowDialog();
                fm.Dispose();

                DateTime aDate = DateTime.Now;
                // A value that is not an exact yyyyMMdd date, such as an empty selection, leaves
                // mDate unchanged.
                if (!DateTime.TryParseExact(GVar.PTM.Sel.Item, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out aDate))
                { return; }

                mDate = aDate;
                txtReviewDate.Text = mDate.ToString("dd.MM.yyyy");
                // A valid date moves mDate and refreshes the member list, just like the arrow
                // buttons.
                TVReviewFilter_AfterSelect(sender, new TreeViewEventArgs(TVReviewFilter.SelectedNode));

            }
            catch { }
            this.Cursor = Cursors.Default;
        }
    }
}
