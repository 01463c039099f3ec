/*
 * Builds a spreadsheet report of task records for the chosen phase subset and lets the user save
 * it to disk. The date buttons and calendar move mDate and write it into txtDate, and every change
 * to that text reloads the sheet. The combo stores its key in the shared gCur.PhaseSSID, and each
 * loader reads it. A loader expands that ID into its member subset IDs, queries the tasks of each
 * member over one connection, and hands the combined list to PopWS, which clears the active sheet
 * and writes one header row plus one row per task. A date-range path does the same over a span of
 * days, and the sheet's context menu gains a save entry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.Utils.Menu;
using DevExpress.XtraSpreadsheet.Menu;
using System.Drawing.Text;
using Task = CQBClasses.Task;


namespace DaldaDex
{
    public partial class frmRep_VELSALOR : Form
    {
        /// <summary>
        /// The single report day that every daily load queries; txtDate only displays it, so it
        /// must be changed first and the text written after.
        /// </summary>
        private DateTime mDate = DateTime.Now;
        private List<string> mLstColMapNames = new List<string>() {"B Client RFI Number", "C Date of Inspection", "D Time of Inspection", "U Work Order No"};

        public frmRep_VELSALOR()
        {
            InitializeComponent();
        }

        private void frmRep_VELSALOR_Load(object sender, EventArgs e)
        {
            try
            {


                // Writing txtDate.Text raises txtDate_TextChanged, so a first load runs here with
                // whatever gCur.PhaseSSID already held, before the combo is filled.
                mDate = DateTime.Now;
                txtDate.Text = mDate.ToString("dd.MM.yyyy");

                SSs.xPopCombo(cmbPhase, "Phase", false);

                SS xSS = new SS();
                if (SSs.xGetByID(gCur.PhaseSSID, out xSS))
                {
                    // KeyValuePair is a struct compared field by field, so a newly built pair
                    // selects the matching combo item; the resulting SelectedIndexChanged stores
                    // the key and reloads.
                    cmbPhase.SelectedItem = new KeyValuePair<string, string>(xSS.xID, xSS.xName);
                }
                else if (cmbPhase.SelectedIndex == -1 && cmbPhase.Items.Count > 0)
                {
                    // Falls back to the first phase only when nothing got selected and there is
                    // something to pick.
                    cmbPhase.SelectedIndex = 0;
                }
            

        

                // PopWS always writes to the active worksheet, so this pins it to the first sheet.
                SpShDPR.Document.Worksheets.ActiveWorksheet = SpShDPR.Document.Worksheets[0];

            }
            catch
            {
            }
        }



        private void txtDate_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                DateTime dt;
                // Only a text in exactly dd.MM.yyyy form presets the calendar; otherwise the
                // calendar opens on its current date.
                if (DateTime.TryParseExact(txtDate.Text, "dd.MM.yyyy", CultureInfo.InvariantCulture,DateTimeStyles.None, out dt))
                {
                    Cal.SetDate(dt);
                }
              

                // The calendar is shown even when parsing failed; Cal_DateSelected hides it again.
                Cal.Visible = true;


            }
            catch
            {
            }
        }

        private void btnDateNext_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Moves one day forward, rolling over month and year ends; writing the text below
                // triggers the reload.
                mDate = mDate.AddDays(1);


                txtDate.Text = mDate.ToString("dd.MM.yyyy");


            }
            catch
            {
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }

        private void btnDatePre_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Mirror of btnDateNext_Click, one day back.
                mDate = mDate.AddDays(-1);


                txtDate.Text = mDate.ToString("dd.MM.yyyy");


            }
            catch
            {
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void Cal_DateSelected(object sender, DateRangeEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                Cal.Visible = false;
                // Only SelectionStart is used, so a multi-day selection becomes its first day.
                // Picking the day already shown leaves the text unchanged, and TextBox then raises
                // no TextChanged, so no reload happens; btnShow covers that case.
                mDate = Cal.SelectionStart;


                txtDate.Text = mDate.ToString("dd.MM.yyyy");


            }
            catch
            {
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The reload queries by mDate, not by the typed text, so editing the box by hand reloads
        /// the day already held in mDate.
        /// </summary>
        private void txtDate_TextChanged(object sender, EventArgs e)
        {
           
            SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj);
            // Paired with EndUpdate in finally so the control redraws once, even after a failure.
            SpShDPR.BeginUpdate();
            try
            {

                xConn.Open();

                List<Task> t = new List<Task>();
                List<string> ssIDs = new List<string>();
                ssIDs = SSs.xGetLstSSMemberID_BySSID(gCur.PhaseSSID);
                for (int i = 0; i < ssIDs.Count; i++)
                {
                    // The date goes to the query as yyyyMMdd; results of all member subsets are
                    // appended into one list in member order.
                    t.AddRange(DL_A_Tasks.AI_AWF_Day_CHAll(xConn, ssIDs[i], mDate.ToString("yyyyMMdd"), ""));
                }


                PopWS(t, SpShDPR.Document);




            }
            catch (Exception ex)
            {
                // On any failure the sheet is emptied and the message shown, so no stale report
                // from an earlier day stays visible.
                SpShDPR.ActiveWorksheet.GetUsedRange().Clear();
                MessageBox.Show("Report could not be loaded: " + ex.Message);
            }
            finally
            {
                // Close runs even when Open failed, which leaves the connection closed either way.
                xConn.Close();
                SpShDPR.EndUpdate();
            }
        }

        private void SpShDPR_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                // Adds a "Save File" entry to the sheet's context menu, wired to
                // SpShDPR_ClickHandler.
                SpreadsheetMenuItem xMenu = new SpreadsheetMenuItem("Save File", SpShDPR_ClickHandler);
                e.Menu.Items.Add(xMenu);
            }
            catch 
            {

            }
        }

        public void SpShDPR_ClickHandler(object sender, EventArgs e)
        {
            try
            {
              
                // The backup is taken before the save overwrites the same file name; the name
                // comes from gCur.PhID, not from the selected phase subset.
                BCFunctions.BackUpFiles(Phases.xGetNameFromID(gCur.PhID) + "SAPDataTransfer.xls");

             
                string xFile = GVar.Path.DataFile + Phases.xGetNameFromID(gCur.PhID) + "SAPDataTransfer.xls";

                SpShDPR.Document.SaveDocument(xFile);
                // Opens the saved file in its associated program via the shell.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFile) { UseShellExecute = true });


            }
            // No program opens the saved file: the save itself went through.
            catch (System.ComponentModel.Win32Exception) { }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save File", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmbPhase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj);
            UseWaitCursor = true;
            try
            {
                // Returning here still runs finally, so the wait cursor is reset and the unopened
                // connection is closed.
                if (cmbPhase.SelectedItem == null)
                {
                    return;
                }
                // Stores the key globally so that txtDate_TextChanged, btnShow and ShowByDateRange
                // all load the same subset.
                gCur.PhaseSSID = ((KeyValuePair<string, string>)cmbPhase.SelectedItem).Key;

                xConn.Open();

                List<Task> t = new List<Task>();

                List<string> ssIDs = new List<string>();
                ssIDs = SSs.xGetLstSSMemberID_BySSID(gCur.PhaseSSID);
                for (int i = 0; i < ssIDs.Count; i++)
                {
                    t.AddRange(DL_A_Tasks.AI_AWF_Day_CHAll(xConn, ssIDs[i], mDate.ToString("yyyyMMdd"), ""));
                }

                // Errors in this reload are swallowed, so a failed query leaves the previous sheet
                // content in place.
                PopWS(t, SpShDPR.Document);


            }
            catch 
            {
            }
            finally
            {
                xConn.Close();
                this.UseWaitCursor = false;
               
            }

        }

        /// <summary>
        /// Reloads the current mDate and phase subset on demand, which also works when the date
        /// text did not change.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
           
            SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj);
            UseWaitCursor = true;
            try
            {

                xConn.Open();

                List<Task> t = new List<Task>();
                List<string> ssIDs = new List<string>();
                ssIDs = SSs.xGetLstSSMemberID_BySSID(gCur.PhaseSSID);
                for (int i = 0; i < ssIDs.Count; i++)
                {
                    t.AddRange(DL_A_Tasks.AI_AWF_Day_CHAll(xConn, ssIDs[i], mDate.ToString("yyyyMMdd"), ""));
                }

                PopWS(t, SpShDPR.Document);



            }
            catch
            {
            }
            finally
            {
                xConn.Close();
                this.UseWaitCursor = false;

            }
        }

        private void PopWS(List<Task> xLst, IWorkbook WB)
        {
            WB.BeginUpdate();
            try
            {
                Worksheet xWS = WB.Worksheets.ActiveWorksheet;

                // Clears the previous report so that fewer tasks than before leave no leftover
                // rows.
                xWS.GetUsedRange().Clear();

                Row xRow = xWS.Rows[0];
                
                // Freezes the top row so the header stays visible while scrolling.
                xWS.FreezeRows(0);

                PopWSHeaderRow(xRow);

                xWS.DefaultColumnWidth = 500;

              
                // Row 0 holds the header, so task i lands in row i + 1; for three tasks rows 1 to
                // 3 are written.
                var R = 1;
                for (int i = 0; i < xLst.Count; i++)
                {
                  


                    xRow =  xWS.Rows[R++];
                    // Any exception ends the loop and is swallowed, leaving the rows written so
                    // far.
                    PopWSRow(xRow, xLst[i]);
                }
             

            }
            catch
            {
            }
            finally
            {
                WB.EndUpdate();

            }
        }

        /// <summary>
        /// Writes 29 captions in columns 0 to 28; their order must match the cell indexes used in
        /// PopWSRow.
        /// </summary>
        private void PopWSHeaderRow(Row xRow)
        {
            try
            {

                xRow.Font.Bold = true;
               

                xRow[0].Value = "Project";
                xRow[1].Value = "DPRNO";
                xRow[2].Value = "DPRDate";
                xRow[3].Value = "WBSElement";
                xRow[4].Value = "BOQ_Header_No";
                xRow[5].Value = "BOQ_Header_Description";
                xRow[6].Value = "BOQ_Item_No";
                xRow[7].Value = "BOQ_Item_Desc";
                xRow[8].Value = "Units";
                xRow[9].Value = "BOQQty";
                xRow[10].Value = "TypeOfWork";
                xRow[11].Value = "WO No";
                xRow[12].Value = "Sub ContractNo";
                xRow[13].Value = "WO_Qty";
                xRow[14].Value = "From";
                xRow[15].Value = "To";
                xRow[16].Value = "Side.";
                xRow[17].Value = "Location";
                xRow[18].Value = "SourceLocation";
                xRow[19].Value = "Layer";
                xRow[20].Value = "No";
                xRow[21].Value = "L";
                xRow[22].Value = "B";
                xRow[23].Value = "D";
                xRow[24].Value = "Qty";
                xRow[25].Value = "Previous";
                xRow[26].Value = "Cum QTY";
                xRow[27].Value = "Status";
                xRow[28].Value = "Remark DPR";



            }
            catch { }

        }

        private void PopWSRow(Row xRow, Task T)
        {

            try
            {
                // Item IDs hold their hierarchy as prefixes: for an ID "ABCDEFGHIJ" the lookups
                // use "ABC", "ABCDEF" and "ABCDEFGHI". An ID shorter than nine characters makes
                // Substring throw, and the row stays empty.
                var xItm3 = Resources.xGetByID(T.xItemID.Substring(0, 3));
                var xItm6 = Resources.xGetByID(T.xItemID.Substring(0, 6));
                var xItm9 = Resources.xGetByID(T.xItemID.Substring(0, 9));

                var xItm = Resources.xGetByID(T.xItemID);

                var xPhase = Phases.xGetByID(T.xPhaseID);

                var xWFName = WorkFronts.xGetNameFromID(T.xWFID9);




                // Cells are filled in column order, so an exception partway leaves the earlier
                // cells set and the later ones blank.
                xRow[0].Value = ProjectPropertys.xGetPropertyValueByName("PrjName", "-").ToString();          //Project
                xRow[1].Value = "";                                                                               //DPRNO
                xRow[2].Value = CalenderDays.DBToDotDate(T.xDateFrom);                                       //DPRDate

                xRow[3].Value = (xItm9.xCode);                                                                   //WBSElement 
                xRow[4].Value = (xItm6.xRefCode1);                                                               //BOQ_Header_No
                xRow[5].Value = (xItm6.xDescription);                                                            //BOQ_Header_Description
                xRow[6].Value = (xItm9.xRefCode1);                                                               //BOQ_Item_No
                xRow[7].Value = (xItm9.xDescription);                                                            //BOQ_Item_Desc
                xRow[8].Value = Units.xGetNameFromID(Resources.xGetByID(T.xItemID).xUnitID);                     //Units

                // BOQQty is the total quantity of the nine-character level item, not of the task.
                xRow[9].Value = (xItm9.xQuantityT);                           //BOQQty

                if (T.V2 != "" && T.V2 != null)
                {
                    xRow[10].Value = Processors.xGetNameFromID(T.V2);                                      //TypeOfWork
                    
                }


                xRow[11].Value = "";                                                              //WO No

                xRow[12].Value = "";                                                        //Sub ContractNo
                xRow[13].Value = "";                          //WO_Qty

              

                // Raw chainage is written first and then overwritten for phase types "1" and "2";
                // any other type keeps it as stored.
                xRow[14].Value = T.xKMtrFrom;                                                            //From
                xRow[15].Value = T.xKMtrTo;                                                              //To

                if (xPhase.xType == "1")
                {

                    // Type "1" turns "12+345" into "12.345" for both ends.
                    xRow[14].Value = T.xKMtrFrom.Replace('+', '.');                                 //From
                    xRow[15].Value = T.xKMtrTo.Replace('+', '.');                                   //To

                }
                else if (xPhase.xType == "2")
                {

                    // Type "2" is a single point, so only From is kept and To is blanked.
                    xRow[14].Value = T.xKMtrFrom.Replace('+', '.');                                 //From
                    xRow[15].Value = "";                                                            //To
                }

          


                // A work front name such as "Left_Zone" gives Side "Left" and Location "Zone";
                // parts after the second are dropped, and a name without an underscore fills only
                // Side.
                var xWfNames = xWFName.Split('_').ToList();

                xRow[16].Value = xWfNames[0];                                                //Side.
                if (xWfNames.Count() > 1)
                {
                    xRow[17].Value = xWfNames[1];                                            //Location
                }


                
                var xPrc1 = new Processor();

               
                // V3 is shown by processor name when it resolves, otherwise as its raw text; a
                // null V3 leaves the cell empty.
                if (Processors.xGetByID(T.V3, out xPrc1))
                {
                    xRow[18].Value = xPrc1.xName;                                            //SourceLocation
                }
               else if (T.V3 != null)
                {
                    xRow[18].Value = T.V3;
                }

                if (Processors.xGetByID(T.V5, out xPrc1))
                {
                    // The comparison is case-insensitive, so a layer named "InProgress" in any
                    // casing is left blank.
                    if (xPrc1.xName.ToLower() != "inprogress")
                    {
                        xRow[19].Value = xPrc1.xName;          //Layer
                    }
                  
                }
            

                // Zero counts and dimensions are left blank instead of printing 0.
                if (T.xNo != 0)
                {
                    xRow[20].Value = T.xNo;                           //No
                }

                if (T.xL != 0)
                {
                    xRow[21].Value = T.xL;                                    //L
                }

                if (T.xW != 0)
                {
                    xRow[22].Value = T.xW;
                }

                if (T.xD != 0)
                {
                    xRow[23].Value = T.xD;
                }

                xRow[24].Value = T.xQuantity;                          //Qty

                xRow[25].Value = ""; ;                                 //Previous

                xRow[26].Value = "";                                  //Cum QTY

                if (T.V4 != "" && T.V4 != null)
                {
                    xRow[27].Value = Processors.xGetNameFromID(T.V4);    //Status
                }

                xRow[28].Value = T.xRemark;                          //Remark DPR

            }
            catch { }

         
        }




        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();

            }
            catch { }

        }

        private void mnuRBCDisplayDateRange_Click(object sender, EventArgs e)
        {
            
        }

        private void btnDateRange_Click(object sender, EventArgs e)
        {
            try
            {
                FrmDateRange frm = new FrmDateRange();
                // The dialog result is not checked, so the load below runs with whatever range
                // gCur holds once the dialog closes.
                frm.ShowDialog();
                frm.Dispose();
                GVar.Misc.IsDirty = true;

                ShowByDateRange(gCur.DateFrom, gCur.DateTo);

            }
            catch { }
        }

        /// <summary>
        /// Same flow as the daily loaders but over a range; mDate and txtDate are left alone, so
        /// the date box still shows a single day while the sheet covers the range.
        /// </summary>
        private void ShowByDateRange(string DateFrom, string DateTo)
        {
            SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj);
            UseWaitCursor = true;
            try
            {

                xConn.Open();

                List<Task> t = new List<Task>();

                List<string> ssIDs = new List<string>();
                ssIDs = SSs.xGetLstSSMemberID_BySSID(gCur.PhaseSSID);
                for (int i = 0; i < ssIDs.Count; i++)
                {
                    // The range strings are passed to the query exactly as they were received.
                    t.AddRange(DL_A_Tasks.AI_AWF_DateFromTo_CHAll(xConn, ssIDs[i], DateFrom, DateTo, ""));
                }

                PopWS(t, SpShDPR.Document);


            }
            catch
            {
            }
            finally
            {
                xConn.Close();
                this.UseWaitCursor = false;

            }

        }
    }
}
