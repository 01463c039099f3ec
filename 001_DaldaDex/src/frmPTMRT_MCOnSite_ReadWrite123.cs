/*
 * Drives the Read File tab, which moves transfer rows between SpShReadWrite and the database for
 * this form's xId6. A file can be opened into the sheet, or the sheet can be filled from stored
 * rows for mDate or for every date. Validate and Save pass through RTSpSh, and their single-day
 * and all-dates variants differ only by a boolean flag. Save uploads rows for mDate, Save All
 * uploads for the whole form, and Delete removes mDate's rows; the last two go ahead only after a
 * confirmation dialog. After any upload attempt, the Daily sheet is reloaded through PopShDE.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;
using DaldaDex;
using System.Diagnostics;
using System.IO;

namespace DaldaDex
{
    public partial class frmPTMRT_MCOnSite : Form
    {
        private void btnReadOpen_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog opens in the data folder and accepts any file type.
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "All Files (*.*) | *.*";

                if (mOpenFile.ShowDialog() == DialogResult.Cancel) { return; }

                string aFile = mOpenFile.FileName;

                // BeginUpdate is paired with EndUpdate in the finally block, so even a failed open
                // leaves the control redrawing.
                SpShReadWrite.BeginUpdate();

                PTMFunctions.OpenFile(aFile, SpShReadWrite);

                // Columns are laid out over the opened content with flags false, true, false; the
                // database views pass true as the last flag.
                RTSpSh.xCreateCols(mRTForm36, SpShReadWrite.Document, false, true, false);

                SpShReadWrite.Document.Worksheets[0].FreezeRows(0);
                // The used range's last row index plus one is stored in RTSpSh as the row count,
                // so bottom index 41 gives 42.
                RTSpSh.mRowCount = SpShReadWrite.ActiveWorksheet.GetUsedRange().BottomRowIndex + 1;
            }
            catch (Exception)
            {
            }
            finally
            {
                SpShReadWrite.EndUpdate();
            }
        }

        private void btnReadDel_Click(object sender, EventArgs e)
        {
            SqlConnection aConGr = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The connection opens before the dialog, so a refusal still closes it in the
                // finally block.
                aConGr.Open();

                string aDate = mDate.ToString("yyyyMMdd");


                string Display = "All Data Will Be Deleted , Do You Wish To Delete" ;
                string Confirmation = "DeleteDay";
                // The constructor writes the out variable, replacing "DeleteDay"; the delete runs
                // only if that value equals GVar.PTM.Sel.Confirmation.
                frmPTMSel_Confirmation fm = new frmPTMSel_Confirmation(Display, out Confirmation);
                fm.ShowDialog();
                fm.Dispose();

                if (Confirmation != GVar.PTM.Sel.Confirmation) { return; }

                // All stored transfers for this form on mDate are removed, then the sheet is
                // cleared.
                ResTransfers.Del_Date_StyleID6(aConGr, aDate, mRTForm36.xId6);

                SpShReadWrite.ActiveWorksheet.GetUsedRange().Clear();
            }
            catch { }
            finally
            {
                aConGr.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void txtReadDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                DateTime aDate;
                // The calendar is pre-set only when the text is a valid dd.MM.yyyy date.
                if (DateTime.TryParseExact(txtReadDate.Text, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out aDate))
                {
                    CalReadWrite.SetDate(aDate);
                }
                CalReadWrite.Visible = true;
            }
            catch { }
        }
        private void CalRead_DateSelected(object sender, DateRangeEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                CalReadWrite.Visible = false;
                // The new date is shared with the other tabs; the sheet then reloads that day from
                // the database.
                mDate = CalReadWrite.SelectionStart;
                txtReadDate.Text = mDate.ToString("dd.MM.yyyy");

                string aDate = mDate.ToString("yyyyMMdd");
                PopWS_Read(aDate);


            }
            catch { }
            finally { this.Cursor = Cursors.Default; }

        }

        private void btnReadSave_Click(object sender, EventArgs e)
        {
            SqlConnection aConGr = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                // A yyyyMMddHHmmss stamp identifies this upload batch.
                String aFileID = DateTime.Now.ToString("yyyyMMddHHmmss");
                String aDate = mDate.ToString("yyyyMMdd");
                List<ResTransfer> aLstRT = new List<ResTransfer>();
                StringBuilder aStr = new StringBuilder();
                // false limits validation to the single day; on failure, aStr holds the messages,
                // which are shown instead of saving.
                if (RTSpSh.GetValidData(aDate, mRTForm36, GVar.ConnString.mUserName, aFileID, false, out aLstRT, out aStr))
                {
                    aConGr.Open();
                    // A failed upload only shows a message; the Daily sheet reloads either way.
                    if (!ResTransfers.UL_Date_StyleID6(aConGr, mRTForm36.xId6, aDate, aLstRT)) { MessageBox.Show("Save Failed"); }
                    PopShDE();
                }
                else
                {
                    MessageBox.Show(aStr.ToString());
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            // The close sits after the catch, so it also runs when an error was shown.
            aConGr.Close();
        }

        private void btnReadValidate_Click(object sender, EventArgs e)
        {
            try
            {
                // Single-day validation; the all-dates button passes true.
                RTSpSh.xValidate(mRTForm36, mDate.ToString("yyyyMMdd"), false);
            }
            catch { }
        }

        private void btnReadShowDay_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                string aDate = mDate.ToString("yyyyMMdd");
                PopWS_Read(aDate);
            }
            catch { }
            finally { this.Cursor = Cursors.Default; }
        }

        private void SpShRead_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem wCust1 = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", SpShRead_ClickHandler);
                e.Menu.Items.Add(wCust1);
            }
            catch { }
        }
        public void SpShRead_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                // Files are named RT_ plus the form name and a timestamp. BackUpFiles gets the
                // same prefix before the new file is written, and the new file is then opened with
                // its associated program.
                string aFile = GVar.Path.DataFile + "RT_" + mRTForm36.xName + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                BCFunctions.BackUpFiles("RT_" + mRTForm36.xName);
                SpShReadWrite.Document.SaveDocument(aFile);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(aFile) { UseShellExecute = true });
            }
            catch { }
        }

        private void PopWS_Read(string xDate)
        {
            SqlConnection aConGr = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                aConGr.Open();
                // Only the rows for mDate are fetched; PopWS_Read_All fetches every date.
                List<ResTransfer> aLstRT = ResTransfers.DL_Day_Read(aConGr, mRTForm36.xId6, xDate);

                RTSpSh.xCreateCols(mRTForm36, SpShReadWrite.Document, false, true, true);
                // This header list is the same field the Review sheet draws from, so loading here
                // also changes the Review headers until Review reloads.
                mGenHeaderText = RTSpSh.GetHeaderList();
                RTSpSh.PopRows(mRTForm36, aLstRT, false, false, false);

                // A blank row is inserted at the top and the header text is written into it, so
                // the header row is part of the sheet data, including in a saved CSV.
                SpShReadWrite.ActiveWorksheet.Rows.Insert(0);
                RTSpSh.xWriteHeaderRow(SpShReadWrite.ActiveWorksheet.Rows[0]);
                // Panes are unfrozen; the all-dates view also freezes row 0.
                SpShReadWrite.ActiveWorksheet.UnfreezePanes();
            }
            catch { }
            finally { aConGr.Close(); this.Cursor = Cursors.Default; }
        }
        private void PopWS_Read_All()
        {
            SqlConnection aConGr = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                aConGr.Open();
                // Every stored transfer for this form's xId6, whatever its date.
                List<ResTransfer> aLstRT = ResTransfers.DL_By_StyleID6(aConGr, mRTForm36.xId6);

                RTSpSh.xCreateCols(mRTForm36, SpShReadWrite.Document, false, true, true);
                mGenHeaderText = RTSpSh.GetHeaderList();
                RTSpSh.PopRows(mRTForm36, aLstRT, false, false, false);
                SpShReadWrite.ActiveWorksheet.Rows.Insert(0);
                RTSpSh.xWriteHeaderRow(SpShReadWrite.ActiveWorksheet.Rows[0]);
                SpShReadWrite.ActiveWorksheet.UnfreezePanes();
                SpShReadWrite.ActiveWorksheet.FreezeRows(0);
            }
            catch { }
            finally { aConGr.Close(); this.Cursor = Cursors.Default; }
        }

        private void btnReadPre_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Steps mDate back one day and reloads that day.
                mDate = mDate.AddDays(-1);
                txtReadDate.Text = mDate.ToString("dd.MM.yyyy");
                string aDate = mDate.ToString("yyyyMMdd");
                PopWS_Read(aDate);
            }
            catch { }
            finally { this.Cursor = Cursors.Default; }
        }

        private void btnReadNext_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                mDate = mDate.AddDays(1);
                txtReadDate.Text = mDate.ToString("dd.MM.yyyy");
                string aDate = mDate.ToString("yyyyMMdd");
                PopWS_Read(aDate);
            }
            catch { }
            finally { this.Cursor = Cursors.Default; }
        }

        private void btnReadSaveAll_Click(object sender, EventArgs e)
        {
            SqlConnection aConGr = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                String aFileID = DateTime.Now.ToString("yyyyMMddHHmmss");
                String aDate = mDate.ToString("yyyyMMdd");

                string Display = "All Data Will Be Deleted , Do You Wish To Delete" ;
                // Same confirmation pattern as Delete: the save runs only if the value the
                // constructor returns matches GVar.PTM.Sel.Confirmation.
                string Confirmation = "DeleteAll";
                frmPTMSel_Confirmation fm = new frmPTMSel_Confirmation(Display, out Confirmation);
                fm.ShowDialog();
                fm.Dispose();

                if (Confirmation != GVar.PTM.Sel.Confirmation) { return; }

                List<ResTransfer> aLstRT = new List<ResTransfer>();
                StringBuilder aStr = new StringBuilder();
                // true validates across all dates; a valid list is uploaded for the whole form
                // with no date filter.
                if (RTSpSh.GetValidData(aDate, mRTForm36, GVar.ConnString.mUserName, aFileID, true, out aLstRT, out aStr))
                {
                    aConGr.Open();
                    if (!ResTransfers.UL_StyleID6(aConGr, mRTForm36.xId6, aLstRT)) { MessageBox.Show("Save Failed"); }
                    PopShDE();
                }
                else
                {
                    MessageBox.Show(aStr.ToString());
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { aConGr.Close(); this.Cursor = Cursors.Default; }
        }

        private void btnReadShowAll_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                PopWS_Read_All();
            }
            catch { }
            finally { this.Cursor = Cursors.Default; }
        }

        private void btnReadValidateAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Validates all dates; mDate is still passed along.
                RTSpSh.xValidate(mRTForm36, mDate.ToString("yyyyMMdd"), true);
            }
            catch { }
        }
    }
}
