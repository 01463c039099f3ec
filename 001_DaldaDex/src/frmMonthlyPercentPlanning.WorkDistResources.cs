/*
 * Drives the form's work distribution, work done, resource quantity, weekly distribution and
 * target tabs by moving data between SQL Server and DevExpress spreadsheet controls. Most handlers
 * follow the same path: resolve the chosen plan from a combo box into the shared field mPlan
 * through Phases.xGetByID, open a connection from GVar.ConnString.CQPrj, call a MoPlanWSs,
 * MoPlanWFItems, ResQtyMos or MoPlanWeeklyDists helper to load, save or redraw a sheet, then close
 * the connection and restore the cursor in finally. Shared state such as mPlan, mShowMinor,
 * mFlagPorQ, mQtyOrAmt and mResType carries choices between handlers, and the user app data
 * registry keeps some choices between sessions. Several handlers call others directly, so one
 * click can reload, save and redraw in sequence. Many catch blocks are empty, so a failure there
 * leaves the sheet as it was and shows nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CQBClasses;
using Microsoft.Data.SqlClient;
using System.IO;

namespace DaldaDex
{
    public partial class frmMonthlyPercentPlanning : Form
    {
        /// <summary>
        /// Deletes the stored work distribution for every row inside every selected range, then
        /// redraws the whole sheet once. Each row is identified by its own cells: column 0 is the
        /// item ID, column 1 the group and column 3 the item group.
        /// </summary>
        private void btnWDistDelRow_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            SqlConnection myConnection = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                // A return inside try still runs finally, so the cursor is reset, and calling
                // Close on a connection that was never opened does not throw.
                if (cmbWDistPlan.SelectedItem == null) return;

                Phases.xGetByID(((KeyValuePair<string, string>)cmbWDistPlan.SelectedItem).Key, out mPlan);

                // The selection is copied into a list before any deletes run, so the loop works on
                // a fixed set of ranges.
                List<DevExpress.Spreadsheet.CellRange> cellRanges = SpShWorkDist.ActiveWorksheet.GetSelectedRanges().ToList();

                myConnection.Open();

                for (int cR = 0; cR < cellRanges.Count; cR++)
                {
                    // Row indices are zero-based and inclusive. A selection covering sheet rows 5
                    // to 7 gives 4 and 6 here, and the inner loop sends three deletes.
                    int selectedTopIndex = cellRanges[cR].TopRowIndex;
                    int selectedBottomIndex = cellRanges[cR].BottomRowIndex;

                    for (int dR = selectedTopIndex; dR <= selectedBottomIndex; dR++)
                    {
                        DevExpress.Spreadsheet.Row xRow = SpShWorkDist.ActiveWorksheet.Rows[dR];

                        string mItemID = xRow[0].Value.ToString();
                        string mGrp = xRow[1].Value.ToString();
                        string mItemGrp = xRow[3].Value.ToString();

                        // Every delete uses the one open connection, and each runs on its own, so
                        // rows deleted before an error stay deleted.
                        MoPlanWSs.xDelWDistForItemID(myConnection, mPlan.xID, mItemID, mGrp, mItemGrp);

                    }
                }
                // The redraw comes after every range is processed, so the user sees the sheet
                // rebuilt from the database only once.
                MoPlanWSs.xPopWB_WorkDist(SpShWorkDist.Document, mPlan, mFlagPorQ);


            }
            catch
            {
            }
            finally
            {
                myConnection.Close();
                Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Loads work data for the current plan, then runs three steps in order: a refresh of the
        /// Work Done sheet, a save of the Work Distribution sheet, and storing the two phase
        /// choices. Any exception stops the chain and is shown in a message box.
        /// </summary>
        private void btnWDLoadAll_Click(object sender, EventArgs e)
        {
            SqlConnection myConnection = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                Cursor = Cursors.WaitCursor;

                myConnection.Open();

                // The null check comes after Open, but finally still closes the connection when
                // this returns.
                if (mPlan == null) return;

                // Setting SelectedIndex to 0 on an empty combo box throws, and the catch below
                // reports it.
                if (cmbWDDPR1.SelectedItem == null)
                {
                    cmbWDDPR1.SelectedIndex = 0;
                }

                if (cmbWDDPR2.SelectedItem == null)
                {
                    cmbWDDPR2.SelectedIndex = 0;
                }

                // The phase IDs come from gCur, not from the two combo boxes, which only change
                // gCur.PhSelID in their own handlers.
                MoPlanWSs.WDLoad(myConnection, mPlan, lblMsg, gCur.PhID1, gCur.PhID2);

                // Calling the handler directly reassigns mPlan from cmbWDonePlan and redraws the
                // Work Done sheet.
                cmbWDPlan_SelectedIndexChanged(sender, e);


                // btnWDistSave_Click reassigns mPlan again, this time from cmbWDistPlan, and
                // writes the active Work Distribution sheet. Its own finally resets the cursor
                // before saveSettings runs.
                btnWDistSave_Click(sender, e);

                saveSettings();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                myConnection.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Stores the key of each DPR phase combo under DPRPh1 and DPRPh2 in the user app data
        /// registry, where LoadSettings reads them back. With no first selection nothing is stored.
        /// With no second selection only DPRPh1 is stored.
        /// </summary>
        void saveSettings()
        {
            SqlConnection myConnection = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                if (cmbWDDPR1.SelectedIndex == -1) return;

                string ph = ((KeyValuePair<string, string>)(cmbWDDPR1.SelectedItem)).Key;

                Application.UserAppDataRegistry.SetValue("DPRPh1", ph);



                if (cmbWDDPR2.SelectedIndex == -1) return;

                ph = ((KeyValuePair<string, string>)(cmbWDDPR2.SelectedItem)).Key;

                Application.UserAppDataRegistry.SetValue("DPRPh2", ph);



            }
            catch
            {
            }
            finally
            {
                myConnection.Close();
                Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Restores both DPR phase combos. Each uses the stored ID if Phases.xGetByID finds it, and
        /// otherwise falls back to gCur.PhID1 or gCur.PhID2.
        /// </summary>
        void LoadSettings()
        {
            try
            {
                // A missing registry value yields the empty default, which then goes to the
                // lookup.
                string phID = Application.UserAppDataRegistry.GetValue("DPRPh1", "").ToString();

                Phase tPh = new Phase();
                if (!Phases.xGetByID(phID, out tPh))
                {

                    if (!Phases.xGetByID(gCur.PhID1, out tPh))
                    {
                        // If neither phase resolves, the method stops, so the second combo is not
                        // restored either.
                        return;
                    }
                }

                // SelectedItem is matched by value equality of the pair, so it selects an entry
                // only if the list holds one with the same ID and the same name.
                cmbWDDPR1.SelectedItem = new KeyValuePair<string, string>(tPh.xID, tPh.xName);


                phID = Application.UserAppDataRegistry.GetValue("DPRPh2", "").ToString();

                Phase tPh2 = new Phase();
                if (!Phases.xGetByID(phID, out tPh2))
                {

                    if (!Phases.xGetByID(gCur.PhID2, out tPh2))
                    {
                        return;
                    }
                }

                cmbWDDPR2.SelectedItem = new KeyValuePair<string, string>(tPh2.xID, tPh2.xName);

            }
            catch
            {

                return;
            }


        }

        private void SCWorkDone_ActiveSheetChanged(object sender, DevExpress.Spreadsheet.ActiveSheetChangedEventArgs e)
        {
            try
            {
                string mSheetName = e.NewActiveSheetName;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears every work done entry of the plan chosen in cmbWDonePlan, then reloads the Work
        /// Done sheet through cmbWDPlan_SelectedIndexChanged. Only a missing selection shows a
        /// message. Other errors are swallowed.
        /// </summary>
        private void btnWDClearAll_Click(object sender, EventArgs e)
        {

            SqlConnection myConnection = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                if (cmbWDonePlan.SelectedItem == null)
                {
                    MessageBox.Show("Please Select The Plan.");
                    return;
                }

                Phases.xGetByID(((KeyValuePair<string, string>)cmbWDonePlan.SelectedItem).Key, out mPlan);

                if (mPlan == null) return;

                Cursor = Cursors.WaitCursor;

                myConnection.Open();

                MoPlanWSs.xClearWorkDone(myConnection, mPlan.xID);

                cmbWDPlan_SelectedIndexChanged(sender, e);

            }
            catch
            {
            }
            finally
            {
                myConnection.Close();
                Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// mShowMinor is shared. The Work Distribution, weekly and target tabs also read it, so
        /// their next redraw uses this setting too.
        /// </summary>
        private void chkWDShowMinor_CheckedChanged(object sender, EventArgs e)
        {

            try
            {
                mShowMinor = chkWDShowMinor.Checked;

                // Fixed columns are laid out before the detail values are written into them.
                MoPlanWFItems.xPopWBFixedCols(SCWorkDone.Document, mPlan, mShowMinor);
                MoPlanWSs.xPopWB_WDDetails(SCWorkDone.Document, mPlan);

            }
            catch
            {
            }
        }

        /// <summary>
        /// Passes the first phase choice to gCur.PhSelID unless it equals gCur.PhID1. A null
        /// SelectedItem makes the unboxing cast throw, and the message box shows it.
        /// </summary>
        private void cmbWDDPR1_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                string phID = ((KeyValuePair<string, string>)(cmbWDDPR1.SelectedItem)).Key;

                if (gCur.PhID1 == phID) return;

                gCur.PhSelID = phID;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void cmbWDDPR2_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                string phID = ((KeyValuePair<string, string>)(cmbWDDPR2.SelectedItem)).Key;

                // Both DPR combos write the same gCur.PhSelID, so the one changed last decides its
                // value.
                if (gCur.PhID2 == phID) return;

                gCur.PhSelID = phID;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Has the helper fill the whole Work Distribution document equally for the chosen plan,
        /// then redraws the sheet from the database.
        /// </summary>
        private void btnWDistEqually_Click(object sender, EventArgs e)
        {
            SqlConnection myConnection = new SqlConnection(GVar.ConnString.CQPrj);

            this.Cursor = Cursors.WaitCursor;

            try
            {

                if (cmbWDistPlan.SelectedItem == null) return;

                Phases.xGetByID(((KeyValuePair<string, string>)cmbWDistPlan.SelectedItem).Key, out mPlan);

                var selectedCell = SpShWorkDist.Document.Worksheets.ActiveWorksheet.GetSelectedRanges()[0];

                myConnection.Open();

                MoPlanWSs.PCDistEqually(myConnection, SpShWorkDist.Document, mPlan.xID);

                MoPlanWSs.xPopWB_WorkDist(SpShWorkDist.Document, mPlan, mFlagPorQ);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                myConnection.Close();
                this.Cursor = Cursors.Default;
            }


        }

        /// <summary>
        /// Writes the active Work Distribution sheet for the chosen plan and redraws it.
        /// btnWDLoadAll_Click also calls this.
        /// </summary>
        private void btnWDistSave_Click(object sender, EventArgs e)
        {

            this.Cursor = Cursors.WaitCursor;

            SqlConnection myConnection = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                // Closing the cell editor commits a value still being typed, so it is included in
                // the save.
                SpShWorkDist.CloseCellEditor(DevExpress.XtraSpreadsheet.CellEditorEnterValueMode.Default);

                if (cmbWDistPlan.SelectedItem == null) return;

                // Unlike several other handlers, this one stops when the plan lookup fails, so
                // nothing is written under the wrong plan.
                if (!Phases.xGetByID(((KeyValuePair<string, string>)cmbWDistPlan.SelectedItem).Key, out mPlan)) return;

                myConnection.Open();

                // The last argument is the inverse of mShowMinor.
                MoPlanWSs.xSaveWS(myConnection, SpShWorkDist.Document.Worksheets.ActiveWorksheet, mPlan.xID, !mShowMinor);

                MoPlanWSs.xPopWB_WorkDist(SpShWorkDist.Document, mPlan, mFlagPorQ);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            finally
            {
                myConnection.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Switches the sheet to percentages ("P"), stores the choice under MoPlanFlagPorQ and
        /// redraws. CheckedChanged fires for the button that clears as well as the one that is set,
        /// and only the checked one acts.
        /// </summary>
        private void rbtnWDistShowPer_CheckedChanged(object sender, EventArgs e)
        {

            try
            {
                // mTabChanging suppresses the redraw and registry write while the tab is being
                // switched.
                if (mTabChanging) return;

                if (rbtnWDistShowPer.Checked)
                {
                    mFlagPorQ = "P";

                    Application.UserAppDataRegistry.SetValue("MoPlanFlagPorQ", mFlagPorQ);

                    MoPlanWSs.xPopWB_WorkDist(SpShWorkDist.Document, mPlan, mFlagPorQ);
                }
            }

            catch { }
        }

        /// <summary>
        /// Same as the percentage handler but sets "Q". Both use the same registry key, so the last
        /// choice wins.
        /// </summary>
        private void rbtnWDistShowQty_CheckedChanged(object sender, EventArgs e)
        {

            try
            {
                if (mTabChanging) return;

                if (rbtnWDistShowQty.Checked)
                {
                    mFlagPorQ = "Q";

                    Application.UserAppDataRegistry.SetValue("MoPlanFlagPorQ", mFlagPorQ);

                    MoPlanWSs.xPopWB_WorkDist(SpShWorkDist.Document, mPlan, mFlagPorQ);
                }
            }


            catch { }
        }

        /// <summary>
        /// Runs the helper's garbage delete on its own connection. It has no plan or selection
        /// checks and gives no feedback on failure.
        /// </summary>
        private void btnDelGarbage_Click(object sender, EventArgs e)
        {
            SqlConnection myConnection = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                myConnection.Open();

                MoPlanWSs.xDelGarbage(myConnection);
            }
            catch
            {
            }
            finally
            {
                myConnection.Close();
            }
        }

        /// <summary>
        /// Backs up existing files that start with "301_", the plan ID and the file name text, then
        /// has xWriteFile write the plan's work distribution. The backup always runs before the
        /// write.
        /// </summary>
        private void btnWDistWrite_Click(object sender, EventArgs e)
        {

            SqlConnection myConnection = new SqlConnection(GVar.ConnString.CQPrj);

            this.Cursor = Cursors.WaitCursor;

            try
            {
                if (cmbWDistPlan.SelectedItem == null) return;

                Phases.xGetByID(((KeyValuePair<string, string>)cmbWDistPlan.SelectedItem).Key, out mPlan);

                myConnection.Open();

                BCFunctions.BackUpFiles("301_" + mPlan.xID + "_WorkDistribution Monthly Planning-");
                
                MoPlanWSs.xWriteFile(mPlan, true);

            }
            catch
            {
            }
            finally
            {
                myConnection.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Asks for a file in GVar.Path.DataFile, loads it into a spreadsheet control that is never
        /// shown, imports that document into the database for the chosen plan, and then redraws the
        /// visible Work Distribution sheet from the database.
        /// </summary>
        private void btnWDistRead_Click(object sender, EventArgs e)
        {
            SqlConnection myConnection = new SqlConnection(GVar.ConnString.CQPrj);

            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (cmbWDistPlan.SelectedItem == null) return;

                Phases.xGetByID(((KeyValuePair<string, string>)cmbWDistPlan.SelectedItem).Key, out mPlan);


                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "Files (*.*) | *.*";
                // Cancel returns through finally, which resets the cursor.
                if (mOpenFile.ShowDialog() == DialogResult.Cancel) return;

                string mFn = mOpenFile.FileName;


                this.Cursor = Cursors.WaitCursor;

                if (!File.Exists(mFn))
                {
                    MessageBox.Show("File Not Found : " + mFn);
                    return;
                }

                myConnection.Open();

                DevExpress.XtraSpreadsheet.SpreadsheetControl mSC = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
                PTMFunctions.OpenFile(mFn, mSC);

                MoPlanWSs.xReadFile(myConnection, mSC.Document, mPlan);

                MoPlanWSs.xPopWB_WorkDist(SpShWorkDist.Document, mPlan, mFlagPorQ);
            }
            catch

            {
            }
            finally
            {
                myConnection.Close();
                this.Cursor = Cursors.Default;


            }

        }

        /// <summary>
        /// Despite its name, this reads the plan from cmbWDonePlan. It downloads that plan's data,
        /// lays out the fixed columns and fills the Work Done details. Other handlers call it to
        /// refresh the Work Done tab.
        /// </summary>
        private void cmbWDPlan_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlConnection myConnection = new SqlConnection(GVar.ConnString.CQPrj);


            DevExpress.Spreadsheet.IWorkbook mSCWorkDone = SCWorkDone.Document;

            try
            {


                if (cmbWDonePlan.SelectedItem == null) return;


                myConnection.Open();

                this.Cursor = Cursors.WaitCursor;

                Phases.xGetByID(((KeyValuePair<string, string>)cmbWDonePlan.SelectedItem).Key, out mPlan);

                // The download has to come before both populate calls, which draw from what was
                // downloaded.
                MoPlanWSs.DownLoadMISPlan(myConnection, mPlan.xID);

                MoPlanWFItems.xPopWBFixedCols(mSCWorkDone, mPlan, mShowMinor);

                MoPlanWSs.xPopWB_WDDetails(mSCWorkDone, mPlan);


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                myConnection.Close();
            }
        }

        /// <summary>
        /// Reloads the Work Distribution sheet for the plan in cmbWDistPlan. Screen updates are
        /// suspended while the download, the fixed columns and the values are written.
        /// </summary>
        private void cmbWDistPlan_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlConnection myConnection = new SqlConnection(GVar.ConnString.CQPrj);

            this.Cursor = Cursors.WaitCursor;

            DevExpress.Spreadsheet.IWorkbook mSCWorkDist = SpShWorkDist.Document;

            try
            {
                if (cmbWDistPlan.SelectedItem == null) return;

                mSCWorkDist.BeginUpdate();

                Phases.xGetByID(((KeyValuePair<string, string>)cmbWDistPlan.SelectedItem).Key, out mPlan);


                myConnection.Open();

                // Downloading first means the fixed columns and values reflect the database at the
                // time of the change.
                MoPlanWSs.DownLoadMISPlan(myConnection, mPlan.xID);

                MoPlanWFItems.xPopWBFixedCols(mSCWorkDist, mPlan, mShowMinor);

                MoPlanWSs.xPopWB_WorkDist(mSCWorkDist, mPlan, mFlagPorQ);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                myConnection.Close();
                mSCWorkDist.EndUpdate();
            }
        }

        /// <summary>
        /// Each results radio button calls ResShow only when it becomes checked, so switching a
        /// group triggers one rebuild, not two.
        /// </summary>
        private void rbtnResShowAmount_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtnResShowAmount.Checked)
                {
                    ResShow();
                }
            }
            catch { }
        }

        private void rbtResPrj_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtResPrj.Checked)
                {
                    ResShow();
                }
            }
            catch { }
        }

        private void rbtResDirect_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtResDirect.Checked)
                {
                    ResShow();
                }
            }
            catch { }
        }

        private void rbtResAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtResAll.Checked)
                {
                    ResShow();
                }
            }
            catch { }
        }

        private void btnResExit_Click(object sender, EventArgs e)
        {
            try { Close(); }
            catch { }
        }

        /// <summary>
        /// Rebuilds the resource quantity sheet from the current mPlan: it clears the used range,
        /// picks quantity or amount, and lays the results out by resource or by item with the
        /// chosen detail level.
        /// </summary>
        void ResShow()
        {
            try
            {
                Cursor = Cursors.WaitCursor;


                // 'Q' is the default. For example, with the amount button checked the helpers get
                // 'A'.
                mQtyOrAmt = 'Q';
                if (rbtnResShowAmount.Checked)
                {
                    mQtyOrAmt = 'A';
                }


                if (cmbResResTypes.SelectedIndex == -1) cmbResResTypes.SelectedIndex = 0;

                // The type filter passed on is set to "All" on every call.
                mResType = "All";


                SpShRes.Document.BeginUpdate();


                DevExpress.Spreadsheet.Worksheet mWS = SpShRes.Document.Worksheets.ActiveWorksheet;

                // Clearing the whole used range stops rows from a longer earlier layout from
                // staying below the new output.
                mWS.GetUsedRange().Clear();


                List<string> mResIDs = Resources.xGetList9or12().Select(p => p.xID).ToList();

                // The style check runs before population, because the populate calls take the
                // document's style collection.
                DevExp.CheckWBStyle(SpShRes.Document, "BOLD", "BOLDBLUE");


                DevExpress.Spreadsheet.StyleCollection mSCStyle = SpShRes.Document.Styles;
                // 0 is the default, direct sets 2 and project sets 1. The project check runs last,
                // so it wins if both were checked. With rbtResAll checked, 0 is passed.
                int mDetailOrDirect = 0;

                if (rbtResDirect.Checked)
                {
                    mDetailOrDirect = 2;
                }

                if (rbtResPrj.Checked)
                {
                    mDetailOrDirect = 1;
                }


                if (rbtnShowByRes.Checked)
                {
                    MoPlanWSs.xPopResQtyByRes(mWS, mSCStyle, mPlan, mResType, mQtyOrAmt, mResIDs, mDetailOrDirect);
                }
                else
                {
                    MoPlanWSs.xPopResQtyByItem(mWS, mSCStyle, mPlan, mResType, mQtyOrAmt, mResIDs, mDetailOrDirect);
                }
            }
            catch { }
            finally
            {
                // EndUpdate in finally restores drawing even if a populate call throws.
                SpShRes.Document.EndUpdate();
                Cursor = Cursors.Default;
            }
        }

        private void rbtResShowByItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtnShowByItem.Checked)
                {
                    ResShow();
                }
            }
            catch
            {
            }
        }

        private void rbtResShowQty_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtnShowQty.Checked)
                {
                    ResShow();
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens the resource list dialog modally. Unless GVar.Misc.Cancel is set afterwards, the
        /// label shows gCur.ResSSID as it is after the dialog closes.
        /// </summary>
        private void lblResResSS_Click(object sender, EventArgs e)
        {
            try
            {
                frmListTVTab xFrm = new frmListTVTab("Resource", "0");
                xFrm.ShowDialog();
                xFrm.Dispose();

                if (GVar.Misc.Cancel) return;
                lblResResSS.Text = gCur.ResSSID;
            }
            catch { }
        }

        /// <summary>
        /// Recalculates the resource quantities for the current mPlan, which
        /// cmbResPlan_SelectedIndexChanged sets, then redraws. A null mPlan throws at mPlan.xID,
        /// and the empty catch hides it.
        /// </summary>
        private void btnResCalc_Click(object sender, EventArgs e)
        {
            SqlConnection myConnection = new SqlConnection(GVar.ConnString.CQPrj);


            try
            {
                Cursor = Cursors.WaitCursor;

                SpShRes.Document.BeginUpdate();

                myConnection.Open();

                // The quantities are recalculated from the plan's work distribution, read as the
                // Work Dist tab reads it, and then downloaded again before the display is
                // refreshed, so ResShow reads the new values. ResShow ends its own update, and
                // this method's finally ends the outer one.
                MoPlanWSs.DownLoadMISPlan(myConnection, mPlan.xID);
                ResQtyMos.Recalculate(myConnection, mPlan);

                ResQtyMos.DownLoad(myConnection);

                ResShow();
            }
            catch
            {

            }

            finally
            {
                if (myConnection != null)
                    myConnection.Close();
                SpShRes.Document.EndUpdate();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Setting SelectedIndex here raises this handler again once, and that nested call stores
        /// the text. An empty list makes the assignment throw, which is swallowed.
        /// </summary>
        private void cmbResResTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbResResTypes.SelectedIndex == -1) cmbResResTypes.SelectedIndex = 0;
                mResType = cmbResResTypes.Text;
                // Stored under MoPlanResType, separate from the value ResShow passes on.
                Application.UserAppDataRegistry.SetValue("MoPlanResType", mResType);

            }
            catch
            {

            }
        }

        private void rbtnShowByRes_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtnShowByRes.Checked)
                {
                    ResShow();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Only changes mPlan. Nothing is redrawn until btnResCalc_Click or a results radio button
        /// runs.
        /// </summary>
        private void cmbResPlan_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbResPlan.SelectedItem == null) return;

                this.Cursor = Cursors.WaitCursor;

                Phases.xGetByID(((KeyValuePair<string, string>)cmbResPlan.SelectedItem).Key, out mPlan);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs Distribute on every row from the top of the sheet to the bottom of its used range.
        /// For example, a used range ending at index 19 gives 20 rows.
        /// </summary>
        private void btnWeeklyDistribute_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.SpShWeeklyDis.Document.BeginUpdate();


            try
            {
                int nRows = SpShWeeklyDis.ActiveWorksheet.GetUsedRange().BottomRowIndex + 1;

                for (int Row = 0; Row < nRows; Row++)
                {

                    DevExpress.Spreadsheet.Row xRow = SpShWeeklyDis.ActiveWorksheet.Rows[Row];

                    Distribute(xRow);


                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this.SpShWeeklyDis.Document.EndUpdate();

            }
        }

        /// <summary>
        /// Splits a monthly value in column 8 into four equal weekly values in columns 9 to 12. A
        /// row qualifies only if column 0 has exactly 9 characters, column 1 has at least 9, none
        /// of columns 9 to 12 parse as a number, and column 8 parses to a nonzero value. For
        /// example, 120 becomes "30" in each of the four cells.
        /// </summary>
        void Distribute(DevExpress.Spreadsheet.Row xRow)
        {
            try
            {
                if (xRow[0].Value.ToString().Length != 9) return;

                if (xRow[1].Value.ToString().Length < 9) return;

                double mVal = 0;

                // Any numeric weekly cell skips the row, so values already entered are never
                // overwritten. Empty cells do not parse, so they pass.
                if (double.TryParse(xRow[9].Value.ToString(), out mVal)) return;
                if (double.TryParse(xRow[10].Value.ToString(), out mVal)) return;
                if (double.TryParse(xRow[11].Value.ToString(), out mVal)) return;
                if (double.TryParse(xRow[12].Value.ToString(), out mVal)) return;

                if (!double.TryParse(xRow[8].Value.ToString(), out mVal)) return;

                if (mVal == 0) return;

                mVal = mVal / 4;

                // The values are stored as text strings, not numbers.
                xRow[9].Value = mVal.ToString();
                xRow[10].Value = mVal.ToString();
                xRow[11].Value = mVal.ToString();
                xRow[12].Value = mVal.ToString();

            }
            catch (Exception ex)
            {
                // Because the catch is inside the per-row method, a bad row shows its own message
                // and the outer loop goes on to the next row.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fills the month combo for the chosen plan's month and selects the first entry, which
        /// raises the month handler that fills the weekly sheet. If the plan has no month, the
        /// method stops before mPlan changes.
        /// </summary>
        private void cmbWeeekDistPlan_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string planId = ((KeyValuePair<string, string>)cmbWeeekDistPlan.SelectedItem).Key;
                string mth;
                if (!Phases.xGetPlanMonth(planId, out mth)) return;
                CalenderDays.xPopComboMonths(cmbWeekDistMonth, mth);


                Phases.xGetByID(planId, out mPlan);

                if (cmbWeekDistMonth.Items.Count > 0) { cmbWeekDistMonth.SelectedIndex = 0; }
            }
            catch { }
        }

        /// <summary>
        /// Commits any cell being edited, then writes the weekly sheet for the chosen plan and
        /// month.
        /// </summary>
        private void btnWeekDistSave_Click(object sender, EventArgs e)
        {
            SqlConnection myConnection = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {

                myConnection.Open();
                SpShWeeklyDis.CloseCellEditor(DevExpress.XtraSpreadsheet.CellEditorEnterValueMode.Default);
                // Both combo boxes must have a selection. A null cast throws, and the catch
                // reports the error to the user.
                string planId = ((KeyValuePair<string, string>)cmbWeeekDistPlan.SelectedItem).Key;
                string mthId = ((KeyValuePair<string, string>)cmbWeekDistMonth.SelectedItem).Key;
                MoPlanWeeklyDists.SaveWS(myConnection, SpShWeeklyDis.Document, mthId, planId);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally

            {
                myConnection.Close();
            }
        }

        /// <summary>
        /// Rebuilds the weekly sheet for the chosen plan and month. The item details are written
        /// first, then the weekly values over them. The month key is stored under "Month" in the
        /// registry.
        /// </summary>
        private void cmbWeekDistMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string planId = ((KeyValuePair<string, string>)(cmbWeeekDistPlan.SelectedItem)).Key;
                Phases.xGetByID(planId, out mPlan);

                string mth;
                Phases.xGetPlanMonth(planId, out mth);

                string mthId = ((KeyValuePair<string, string>)(cmbWeekDistMonth.SelectedItem)).Key;

                MoPlanWFItems.PopWSDetails(SpShWeeklyDis.Document, mPlan, mShowMinor);

                MoPlanWeeklyDists.PopWS1(SpShWeeklyDis.Document, mthId, planId);

                Application.UserAppDataRegistry.SetValue("Month", mthId);
            }
            catch { }
        }

        /// <summary>
        /// Writes the same shared mShowMinor as chkWDShowMinor, but the two checkboxes do not
        /// update each other, so one can show a state that no longer holds.
        /// </summary>
        private void chkWDistShowMinor_CheckedChanged(object sender, EventArgs e)
        {

            try
            {
                mShowMinor = chkWDistShowMinor.Checked;

                MoPlanWFItems.xPopWBFixedCols(SpShWorkDist.Document, mPlan, mShowMinor);
                MoPlanWSs.xPopWB_WorkDist(SpShWorkDist.Document, mPlan, mFlagPorQ);

            }
            catch { }
        }

        /// <summary>
        /// Sets mPlan from CmbTargetPlans and fills the target sheet using the shared mShowMinor.
        /// The cursor is set before the null check, and finally restores it on every path.
        /// </summary>
        private void CmbTargetPlans_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlConnection myConnection = new SqlConnection(GVar.ConnString.CQPrj);

            this.Cursor = Cursors.WaitCursor;

            DevExpress.Spreadsheet.IWorkbook mSCTarget = SpShTarget.Document;

            try
            {


                if (CmbTargetPlans.SelectedItem == null) return;


                Phases.xGetByID(((KeyValuePair<string, string>)CmbTargetPlans.SelectedItem).Key, out mPlan);

                myConnection.Open();


                TargetDates.xPopWS(mSCTarget, mPlan, mShowMinor);


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                myConnection.Close();
            }
        }
    }
}
