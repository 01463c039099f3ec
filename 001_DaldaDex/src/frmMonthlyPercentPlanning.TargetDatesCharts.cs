/*
 * Handles the monthly planning form's target-date, S-curve, bar chart, plan-versus-done and MS
 * Project XML export tabs, plus "Save File" popup entries on several spreadsheets. Selection and
 * save handlers share the form field mPlan: most load it through Phases.xGetByID from a combo or
 * tree node, and some save handlers read whatever plan was loaded last. Saving targets hands the
 * workbook to TargetDates.xSaveWS and, when asked, rebuilds the MoPlan sheet, redistributes days
 * over the months and saves it too. S-curve points are summed per month from the plan's work-front
 * item rows. Most handlers catch every exception, and many of them do so without any message.
 */
using Microsoft.Data.SqlClient;
using DevExpress.XtraSpreadsheet.Menu;
using DevExpress.XtraSpreadsheet;
using CQXML;
using CQBClasses;
using DevExpress.XtraGantt;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using Exception = System.Exception;

namespace DaldaDex
{
    public partial class frmMonthlyPercentPlanning : Form
    {
        /// <summary>
        /// Saves the Targets sheet for the plan chosen in CmbTargetPlans, then optionally rebuilds
        /// and saves the MoPlan sheet from the new targets.
        /// </summary>
        private void btnTargetSave_Click(object sender, EventArgs e)
        {
            SqlConnection CON = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            IWorkbook workB = SpShTarget.Document;
            // BeginUpdate runs before the try, and the finally block always calls EndUpdate, so
            // the early returns below still end the update and restore the cursor.
            workB.BeginUpdate();

            try
            {
                if (CmbTargetPlans.SelectedItem == null)
                    return;

                KeyValuePair<string, string> oRec = (KeyValuePair<string, string>)CmbTargetPlans.SelectedItem;
                string mPlanID = oRec.Key;
                // Loads the shared mPlan field; an unknown plan ID stops the save before the
                // connection is opened.
                if (Phases.xGetByID(mPlanID, out mPlan) == false)
                    return;

                CON.Open();

                // The monthly revision runs only if the target save reports success and the revise
                // box is checked.
                if (TargetDates.xSaveWS(CON, workB, mPlan, mShowMinor))
                {
                    if (chkReviseMonthlyPlanning.Checked)
                    {
                        DevExp.CheckWSExists(workB, "MoPlan");
                        Worksheet oWSMoPlan = workB.Worksheets["MoPlan"];
                        // MoPlan must be the active sheet here, because the month headers below
                        // are written to row 0 of the active sheet.
                        workB.Worksheets.ActiveWorksheet = oWSMoPlan;
                        MoPlanWFItems.xPopWBFixedCols(workB, mPlan, mShowMinor);

                        // Keeps calendar months numerically at or after the plan month, so with
                        // plan month 202403 the list starts at 202403. Every month string must
                        // parse as a number, or the handler stops with an error message.
                        List<string> xLstMonths = CalenderDays.xGetMonths().FindAll(p => Convert.ToDouble(p) >= Convert.ToDouble(mPlan.xPlanMonth)).OrderBy(p => p).ToList();
                        Row xMonthRow = workB.Worksheets.ActiveWorksheet.Rows[0];
                        // Month headers start at column index 8, so k = 0 fills the ninth column
                        // and columns 0–7 are left to the fixed columns.
                        for (int k = 0; k < xLstMonths.Count; k++)
                        {
                            string mMoEx = "-";
                            // If the month can't be converted, that header cell keeps its old
                            // value.
                            if (CalenderDays.DBToDashMonth(xLstMonths[k], out mMoEx))
                                xMonthRow[k + 8].Value = mMoEx;
                        }

                        TargetDates.xDistributeDaysWS(oWSMoPlan, mPlan, xLstMonths);
                        // The minor flag is passed inverted here, unlike in the xSaveWS call
                        // above.
                        MoPlanWSs.xSaveWS(CON, oWSMoPlan, mPlan.xID, !mShowMinor);

                        // Switches back to Targets so the user stays on the sheet being edited.
                        DevExp.CheckWSExists(workB, "Targets");
                        oWSMoPlan = workB.Worksheets["Targets"];
                        workB.Worksheets.ActiveWorksheet = oWSMoPlan;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                CON.Close();
                workB.EndUpdate();
            }
        }

        /// <summary>
        /// Adds a "Save File" entry to the Targets spreadsheet's context menu each time the menu
        /// opens.
        /// </summary>
        private void SpShTarget_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem customItem = new SpreadsheetMenuItem("Save File", new EventHandler(SpShTarget_Click));
                e.Menu.Items.Add(customItem);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves the Targets workbook to the data folder under the current plan's name and opens
        /// the file with its default application. Any failure, such as no plan loaded yet, is
        /// swallowed and nothing appears.
        /// </summary>
        public void SpShTarget_Click(object sender, EventArgs e)
        {
            try
            {
                string fileName;
                // With the format yyyyMMddHHmmss, plan "P1" saved at 14:05:37 on a given day gives
                // a name like Target_P1 followed by the 14-digit stamp and .xls.
                fileName = GVar.Path.DataFile + "Target_" + mPlan.xName + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                SpShTarget.Document.SaveDocument(fileName);
                System.Diagnostics.Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = true });
            }
            catch
            {
            }
        }

        /// <summary>
        /// When a cell is clicked, the whole clicked row's font is turned black. If the click falls
        /// in column index 7 or 8, that cell gets a date format and an in-place date editor.
        /// </summary>
        private void SpShTarget_MouseClick(object sender, MouseEventArgs e)
        {
            IWorkbook workB = SpShTarget.Document;
            try
            {
                DevExpress.Spreadsheet.Cell cell = SpShTarget.GetCellFromPoint(e.Location);

                if (cell == null)
                    return;

                DevExpress.Spreadsheet.Worksheet workS = workB.Worksheets.ActiveWorksheet;
                if (cell == null)
                    return;

                int iCol = cell.ColumnIndex;
                int iRow = cell.RowIndex;

                workS.Rows[iRow].Font.Color = Color.Black;
                string mhdr = workS.Rows[0][iCol].DisplayText;
                if (iCol == 7 || iCol == 8)
                {
                    cell.NumberFormat = "dd-MMM-yyyy";
                    DevExpress.Spreadsheet.CellRange celRge = cell;
                    workS.CustomCellInplaceEditors.Add(celRge, DevExpress.Spreadsheet.CustomCellInplaceEditorType.DateEdit);
                }
            }
            catch
            {
            }
            finally
            {
                workB.EndUpdate();
            }
        }

        /// <summary>
        /// Sums the value of one month of the plan's work. Rows are grouped by work front and then
        /// by item, so each item's rate is looked up once, and each row is visited exactly once.
        /// Any exception returns 0, which looks the same as a month with no work.
        /// </summary>
        private double xGetMoAmount(CQBClasses.Phase xPlan, DrareRel.MoPlanWS xMoWS, string xMonthExce)
        {
            double mAmt = 0;
            try
            {
                List<DrareRel.MoWFItemRow> xLstRows = xMoWS.xLstWFItemRows;
                List<string> xLstWF = (xLstRows.Select(p => p.xWFID9)).Distinct().ToList();
                for (int k = 0; k < xLstWF.Count; k++)
                {
                    List<DrareRel.MoWFItemRow> xFoundRows = xLstRows.FindAll(p => p.xWFID9 == xLstWF[k]);
                    List<string> xLstWFItem = (xFoundRows.Select(p => p.xItemID)).Distinct().ToList();
                    for (int j = 0; j < xLstWFItem.Count; j++)
                    {
                        double mRate = Resources.xGetRateFromID(xLstWFItem[j]);
                        List<DrareRel.MoWFItemRow> xFoundRows1 = xFoundRows.FindAll(p => p.xItemID == xLstWFItem[j]);
                        for (int i = 0; i < xFoundRows1.Count; i++)
                        {
                            DrareRel.MoWFItemRow xRec = xFoundRows1[i];
                            // A row with no cell for this month adds nothing.
                            DrareRel.MoPlanCell xCell = xRec.xLstPlanCells.Find(p => p.xMonthExec == xMonthExce);
                            if (xCell != null)
                            {
                                // Months before the plan month count work done: xWDQty 10 at rate
                                // 50 adds 500. The plan month and later months count planned work:
                                // xPlanQty 0.2 times quantity 100 at rate 50 adds 1000.
                                if (Convert.ToDouble(xCell.xMonthExec) < Convert.ToDouble(xPlan.xPlanMonth))
                                {
                                    mAmt += (xCell.xWDQty * mRate);
                                }
                                else
                                {
                                    double mQty = MoPlanWFItems.xGetQty(xPlan.xID, xRec.xWFID9, xRec.xItemID, xRec.xCompName);
                                    mAmt += (xCell.xPlanQty * mQty * mRate);
                                }
                            }

                        }
                    }
                }
                return mAmt;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Draws the S-curve for the plan whose ID is the selected node's Name. It computes one
        /// amount per calendar month and hands the list to SCurves.xDraw.
        /// </summary>
        private void TVSCurveMonths_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVSCurveMonths.SelectedNode == null)
                    return;

                string mPlanID = TVSCurveMonths.SelectedNode.Name;

                Phases.xGetByID(mPlanID, out mPlan);

                List<SCurve> scData = new List<SCurve>();

                // Only six-character month keys are used, such as 202401, sorted ascending.
                List<string> mLstMonths = CalenderDays.xGetMonths().FindAll(p => p.Length == 6).OrderBy(p => p).ToList();

                DrareRel.MoPlanWS xMoWS = MoPlanWSs.xGetMoPlanWS(mPlan.xID);
                for (int i = 0; i < mLstMonths.Count; i++)
                {
                    double mAmt = xGetMoAmount(mPlan, xMoWS, mLstMonths[i]);
                    // Negative amounts are dropped and zero is kept, so a month whose calculation
                    // failed still plots at 0.
                    if (mAmt >= 0)
                        scData.Add(new SCurve(mPlan.xName, mLstMonths[i], mAmt));
                }

                VDSC.BaseControl.ActiveDocument.Palette.Background = Color.White;
                VDSC.BaseControl.ActiveDocument.Redraw(true);

                // Hides the command line, property grid and layout tab, so only the drawing shows.
                VDSC.SetLayoutStyle(vdControls.vdFramedControl.LayoutStyle.CommandLine, false);
                VDSC.SetLayoutStyle(vdControls.vdFramedControl.LayoutStyle.PropertyGrid, false);
                VDSC.SetLayoutStyle(vdControls.vdFramedControl.LayoutStyle.LayoutTab, false);

                SCurves.xDraw(VDSC.BaseControl.ActiveDocument, scData, mPlan.xID);
            }
            catch
            {
            }
        }


        private void mnuSCurveDraw_Click(object sender, EventArgs e)
        {
            try
            {
                // The handler reads TVSCurveMonths.SelectedNode rather than the node in the event
                // args, so this redraws the currently selected plan.
                TVSCurveMonths_AfterSelect(sender, new TreeViewEventArgs(new TreeNode()));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Flips the menu check and stores "1" or "0" under SCurveShowMonthLine in the user's
        /// application registry.
        /// </summary>
        private void mnuSCurveDrawMonthLine_Click(object sender, EventArgs e)
        {
            try
            {
                if (mnuSCurveDrawMonthLine.Checked)
                {
                    Application.UserAppDataRegistry.SetValue("SCurveShowMonthLine", "0");
                    mnuSCurveDrawMonthLine.Checked = false;
                }
                else
                {
                    Application.UserAppDataRegistry.SetValue("SCurveShowMonthLine", "1");
                    mnuSCurveDrawMonthLine.Checked = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds an MS Project-style task list and writes it to MonthlyPlanning.xml. The list
        /// holds one root project task, one summary task for each member of the current item set
        /// that has tasks, and under each summary its tasks ordered by xRDFrom.
        /// </summary>
        private void btnExportToXML_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> LstPrj = PTMFunctions.xLoadXMLProjectData();
                List<CQXML.Task> xLstTask = new List<CQXML.Task>();

                List<CQBClasses.Task> XLstTask = DaldaDex.Tasks.xGetListLinSel();


                CQXML.Task xPrjTask = new CQXML.Task("0", "0", "Project", "1", "0", "0","0");
                xPrjTask.Start = PTMFunctions.ConvertDateForMSP(CQBClasses.GVar.PTM.Prj.StartDate);
                xPrjTask.Finish = PTMFunctions.ConvertDateForMSP(CQBClasses.GVar.PTM.Prj.EndDate);
                // Project work is (last project workday + 1) × 8 hours, so an end workday of 99
                // gives "800".
                xPrjTask.SetTaskDate(PTMFunctions.ConvertDateForMSP(CQBClasses.GVar.PTM.Prj.StartDate), PTMFunctions.ConvertDateForMSP(CQBClasses.GVar.PTM.Prj.EndDate), ((DaldaDex.CalenderDays.xGetPrjEndWD()+ 1) * 8).ToString());
                xLstTask.Add(xPrjTask);

                List<string> xlstWBSs = SSs.xGetLstSSMemberID_BySSID(gCur.ItemSSID);

                int mID = 0;
                for (int k = 0; k < xlstWBSs.Count; k++)
                {
                    // Members with no tasks are skipped, but their outline number is still used
                    // up: if member 0 is skipped, the first summary's outline number is "2". IDs
                    // in mID stay consecutive because they only grow for tasks that are added.
                    List<CQBClasses.Task> xFoundTasks = XLstTask.FindAll(p => p.xItemID == xlstWBSs[k]).OrderBy(p => p.xRDFrom).ToList();
                    if (xFoundTasks.Count == 0)
                        continue;
                    string mPrjWBSName = Resources.xGetNameFromID(xlstWBSs[k]);
                    string mPID = (k + 1).ToString();
                    mID = mID + 1;
                    CQXML.Task xWBSTask = new CQXML.Task(mID.ToString(), mID.ToString(), mPrjWBSName, "1", mPID, "1", k.ToString());
                    xWBSTask.Summary = "1";
                    xWBSTask.Manual = "0";
                    xLstTask.Add(xWBSTask);

                    for (int i = 0; i < xFoundTasks.Count; i++)
                    {
                        // Child outline numbers extend the parent's, as in "2.1" and "2.2".
                        string mPDID = mPID + "." + (i + 1).ToString(); 
                        string mItemName = Resources.xGetByID(xFoundTasks[i].xItemID).xName + "-" + WorkFronts.xGetByID(xFoundTasks[i].xWFID9).xName + "-" + xFoundTasks[i].xKMtrFrom + " " + xFoundTasks[i].xKMtrTo;
                        mID = mID + 1;
                        CQXML.Task xPrj = new CQXML.Task(xFoundTasks[i].xID, mID.ToString(), mItemName, "1", mPDID, "2", i.ToString()); // item name with kms and wf
                        // Duration counts both end workdays, so workdays 10 to 14 give 5 days and
                        // "40" hours.
                        int mdur = xFoundTasks[i].xWDTo - xFoundTasks[i].xWDFrom;
                        xPrj.SetTaskDate(PTMFunctions.ConvertDateForMSP(xFoundTasks[i].xDateFrom), PTMFunctions.ConvertDateForMSP(xFoundTasks[i].xDateTo), ((mdur + 1) * 8).ToString());
                        xLstTask.Add(xPrj);
                    }
                }

                CQXML.Calendar SpecialDays = PTMFunctions.xLoadXMLCalender();

                CQXML.Project xProj = new CQXML.Project();
                // Uses a fixed file name, so each export overwrites the previous one.
                string mfilename = GVar.Path.DataFile + "MonthlyPlanning.xml";
                xProj.xExportToXML(LstPrj, xLstTask, SpecialDays, mfilename);
                // Post-processes the file already written by xExportToXML, so this call must come
                // after it.
                xProj.xRemoveUnWantedTags(mfilename);

                if (chkOpen.Checked)
                {
                    try
                    {
                        if (File.Exists(mfilename))
                            Process.Start(new ProcessStartInfo(mfilename) { UseShellExecute = true });
                        else
                            MessageBox.Show("Error Writing File : " + mfilename);
                    }
                    catch (Exception)
                    {

                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Refreshes the plan's work distribution from the database, then fills the Gantt control
        /// with the plan's monthly bars.
        /// </summary>
        private void TVBarChartMonths_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVBarChartMonths.SelectedNode == null)
                    return;

                string mPlanID = TVBarChartMonths.SelectedNode.Name;

                Phases.xGetByID(mPlanID, out mPlan);

                // The chart is drawn from the plan's work distribution, read as the Work Dist tab
                // reads it.
                using (SqlConnection xCon = new SqlConnection(GVar.ConnString.CQPrj)) { xCon.Open(); MoPlanWSs.DownLoadMISPlan(xCon, mPlan.xID); }
                // Reads the data downloaded just above, so it must run after that download.
                clsMoBarCharts.xPopBarChart(ganttControl, mPlan.xID);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void TVPlanvsActMonths_AfterCheck(object sender, TreeViewEventArgs e)
        {

        }

        /// <summary>
        /// Any selection in this tree clears the used range of the plan-versus-done sheet's active
        /// worksheet.
        /// </summary>
        private void TVPlanvsActMonths_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                SPSCPlanvsWD.ActiveWorksheet.GetUsedRange().Clear();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes "P" to MoPlanFlagPorQ whenever this button's state changes, whether it became
        /// checked or unchecked. The two handlers below do the same with "Q" and "A".
        /// </summary>
        private void rbtnPlanVsWDShowPer_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Application.UserAppDataRegistry.SetValue("MoPlanFlagPorQ", "P");

            }
            catch
            {
            }
        }

        private void rbtnPlanVsWDShowQty_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Application.UserAppDataRegistry.SetValue("MoPlanFlagPorQ", "Q");

            }
            catch
            {
            }
        }

        private void rbtnPlanVsWDShowAmt_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Application.UserAppDataRegistry.SetValue("MoPlanFlagPorQ", "A");

            }
            catch
            {
            }
        }



        private void SCRes_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem customItem = new SpreadsheetMenuItem("Save File", new EventHandler(SCRes_ClickHandler));
                e.Menu.Items.Add(customItem);
            }
            catch
            {
            }
        }

        private void SpShWorkDist_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem customItem = new SpreadsheetMenuItem("Save File", new EventHandler(SpShWorkDist_ClickHandler));
                e.Menu.Items.Add(customItem);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reloads mPlan from cmbWDistPlan, replacing the shared plan, and then saves the work
        /// distribution sheet under that plan's ID.
        /// </summary>
        public void SpShWorkDist_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                string fileName;
                if (cmbWDistPlan.SelectedItem == null) return;

                string mPlanID;
                KeyValuePair<string, string> oRecPlan = (KeyValuePair<string, string>)cmbWDistPlan.SelectedItem;
                mPlanID = oRecPlan.Key;
                Phases.xGetByID(mPlanID, out mPlan);

                // The stamp format puts hundredths before seconds, so 14:05:37.42 ends the stamp
                // with 14054237.
                fileName = GVar.Path.DataFile + "WorkDistribution-" + mPlan.xID + "-" + DateTime.Now.ToString("yyyyMMddHHmmffss") + ".xls";
                SpShWorkDist.Document.SaveDocument(fileName);
                System.Diagnostics.Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = true });
            }
            catch
            {
            }
        }

        private void SCWorkDone_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem customItem = new SpreadsheetMenuItem("Save File", new EventHandler(SCWorkDone_ClickHandler));
                e.Menu.Items.Add(customItem);

            }
            catch
            {
            }
        }

        private void SCItems_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem customItem = new SpreadsheetMenuItem("Save File", new EventHandler(SCItems_ClickHandler));
                e.Menu.Items.Add(customItem);

            }
            catch
            {
            }
        }

        /// <summary>
        /// The file name carries no plan ID, only the stamp.
        /// </summary>
        public void SCItems_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                string fileName;
                fileName = GVar.Path.DataFile + "ItemQty--" + DateTime.Now.ToString("yyyyMMddHHmmffss") + ".xls";
                SpShQty.Document.SaveDocument(fileName);
                System.Diagnostics.Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = true });
            }
            catch
            {
            }
        }

        /// <summary>
        /// The combo is checked only for a selection, but the file name uses the shared mPlan, not
        /// the combo's item.
        /// </summary>
        public void SCWorkDone_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                if (cmbWDonePlan.SelectedItem == null)
                    return;

                string fileName;
                fileName = GVar.Path.DataFile + "WorkDoneQty-" + mPlan.xID + "-" + DateTime.Now.ToString("yyyyMMddHHmmffss") + ".xls";
                SCWorkDone.Document.SaveDocument(fileName);
                System.Diagnostics.Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = true });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Names the file after the shared mPlan; if no plan is loaded, the exception is swallowed
        /// and nothing is saved.
        /// </summary>
        public void SCRes_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                string fileName;
                fileName = GVar.Path.DataFile + "ResQty-" + mPlan.xID + "-" + DateTime.Now.ToString("yyyyMMddHHmmffss") + ".xls";
                SpShRes.Document.SaveDocument(fileName);
                System.Diagnostics.Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = true });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the plan-versus-done sheet for the plan in cmbPlanVsWDPlan, using the two
        /// comparison IDs held in gCur.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            SqlConnection CON = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                this.Cursor = Cursors.WaitCursor;

                if (cmbPlanVsWDPlan.SelectedItem == null) return;
                
                KeyValuePair<string, string> oRec;
                oRec = (KeyValuePair<string, string>)cmbPlanVsWDPlan.SelectedItem;
                string mPlanID = oRec.Key;
                if (Phases.xGetByID(mPlanID, out mPlan) == false)
                    return;

                // Setting SelectedIndex raises the SelectedIndexChanged handlers below. They may
                // write gCur.PhSelID before gCur.PhID1 and PhID2 are read for xPopPlanVsAct.
                if (cmbPlanVsWDDPR1.SelectedItem == null)
                    cmbPlanVsWDDPR1.SelectedIndex = 0;

                if (cmbPlanVsWDDPR2.SelectedItem == null)
                    cmbPlanVsWDDPR2.SelectedIndex = 0;
                
                CON.Open();

                MoPlanWSs.xPopPlanVsAct(CON, SPSCPlanvsWD.Document, mPlanID, gCur.PhID1, gCur.PhID2, chkPlanVsWDShowMajorMinor.Checked);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                CON.Close();
                this.Cursor = Cursors.Default;
                
            }
        }

        /// <summary>
        /// When the chosen key differs from gCur.PhID1, it is written to gCur.PhSelID, not to
        /// PhID1. With nothing selected, the cast throws and the message box shows the error.
        /// </summary>
        private void cmbPlanVsWDDPR1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                KeyValuePair<string, string> oRec = (KeyValuePair<string, string>)cmbPlanVsWDDPR1.SelectedItem;
                string mPh = oRec.Key;
                if (gCur.PhID1 != mPh)
                    gCur.PhSelID = mPh;
                    
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Same as the first comparison combo, but compared against gCur.PhID2.
        /// </summary>
        private void cmbPlanVsWDDPR2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                KeyValuePair<string, string> oRec = (KeyValuePair<string, string>)cmbPlanVsWDDPR2.SelectedItem;
                string mPh = oRec.Key;
                if (gCur.PhID2 != mPh) 
                    gCur.PhSelID = mPh;                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }


        private void SpShWeeklyDis_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem customItem = new SpreadsheetMenuItem("Save File", new EventHandler(SpShWeeklyDis_ClickHandler));
                e.Menu.Items.Add(customItem);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs BCFunctions.BackUpFiles for the prefix first, then saves a new stamped copy
        /// (yyyyMMddHHmmssff) and opens it.
        /// </summary>
        public void SpShWeeklyDis_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                string mFile = "WeeklyDistribution_";
                BCFunctions.BackUpFiles(mFile);

                string fileName;
                fileName = GVar.Path.DataFile + mFile + DateTime.Now.ToString("yyyyMMddHHmmssff") + ".xls";
                SpShWeeklyDis.Document.SaveDocument(fileName);
                System.Diagnostics.Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = true });
            }
            catch
            {
            }
        }

        private void SpShWeeklyDis_Click(object sender, EventArgs e)
        {

        }

        private void SPSCPlanvsWD_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem customItem = new SpreadsheetMenuItem("Save File", new EventHandler(SPSCPlanvsWD_ClickHandler));
                e.Menu.Items.Add(customItem);
            }
            catch
            {
            }
        }

        public void SPSCPlanvsWD_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                // Same save-and-open sequence as the weekly sheet, with this file prefix.
                string mFile = "PlanVsWorkDanoe_";
                BCFunctions.BackUpFiles(mFile);
                
                string fileName;
                fileName = GVar.Path.DataFile + mFile + DateTime.Now.ToString("yyyyMMddHHmmssff") + ".xls";
                SPSCPlanvsWD.Document.SaveDocument(fileName);
                System.Diagnostics.Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = true });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads the chosen plan into mPlan and fills the item tree and the selected-item tree for
        /// that plan.
        /// </summary>
        private void cmbWFItemsPlan_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbWFItemsPlan.SelectedItem == null)
                    return;
                string mPlanID;
                KeyValuePair<string, string> oRec = (KeyValuePair<string, string>)cmbWFItemsPlan.SelectedItem;
                mPlanID = oRec.Key;
                Phases.xGetByID(mPlanID, out mPlan);

                MoPlanWFItems.PopChkSelInRevTV(mPlan.xID, TVWFItemWF);
                MoPlanWFItems.PopTV(mPlan.xID, TVWFItemSelWF,true);
            }
            catch
            {
            }
        }

        private void TVWFItemSelWF_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }

        private void cmbPlanVsWDPlan_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The sheet is cleared before the selection is checked, so clearing the combo also
                // empties the sheet.
                SPSCPlanvsWD.ActiveWorksheet.GetUsedRange().Clear();
                if (cmbPlanVsWDPlan.SelectedItem == null) return;

                string mPlanID;
                KeyValuePair<string, string> oRec = (KeyValuePair<string, string>)cmbPlanVsWDPlan.SelectedItem;
                mPlanID = oRec.Key;
                Phases.xGetByID(mPlanID, out mPlan);

            }
            catch
            {
            }
        }

        private void VDSC_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer components only on an explicit dispose, then lets the Form base
        /// class release its own resources.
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
