/*
 * Lets the user build a resource quantity detail report of type "113" and render it into the
 * spreadsheet control. On load the Reports menu is filled from stored definitions, and the labels
 * and radio buttons are handed to RepGens.GetSettings. Picking a menu entry loads that definition
 * into the controls and regenerates at once. Generating, updating and saving all start from
 * xAddTempRepDef, which turns the current label text and radio state into a temporary definition,
 * so those controls are the state these actions share. The result can be mailed as CSV or saved to
 * a timestamped file from the spreadsheet's context menu.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CQBClasses;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Menu;
using DevExpress.Spreadsheet;

namespace DaldaDex
{
    public partial class frmRep113ResQtyDetails : Form
    {
        #region ################################## VariableDeclaration ####################################
        /// <summary>
        /// Set by mnuMyRpt_Click from the chosen menu entry's name. Being static, it is shared by
        /// every instance of this form.
        /// </summary>
        private static string mRepID;
        /// <summary>
        /// Report type key passed to every definition lookup, save and update on this form.
        /// </summary>
        private static string mRepTypeID = "113";
        /// <summary>
        /// "-" means no default yet. xPopReportMenu replaces it with the first listed report's name
        /// only while it is still "-", and being static the value carries over to later openings of
        /// the form.
        /// </summary>
        private static string mDefaultReport = "-";
        #endregion ################################# VariableDeclaration ##############################	

        #region --------------------------------------- Constructor -------------------------------------------------------



        public frmRep113ResQtyDetails()
        {
            InitializeComponent();
        }
        #endregion ------------------------------------ End of Constructor -------------------------------------------------------

        #region ------------------------------- Menu Events --------------------------------------
        /// <summary>
        /// The menu is rebuilt after the modal dialog closes so definitions added or removed there
        /// show up.
        /// </summary>
        private void mnuFileRepDef_Click(object sender, EventArgs e)
        {
            frmRepDefine frmDefMenu;
            frmDefMenu = new frmRepDefine();
            frmDefMenu.ShowDialog();
            xPopReportMenu();
        }
        /// <summary>
        /// Greys the Reports menu and highlights the given item in white.
        /// </summary>
        private void mnuSetColor(ToolStripMenuItem xMnu)
        {
            mnuResAnalysis.BackColor = Color.LightGray;

            xMnu.BackColor = Color.White;
        }
        /// <summary>
        /// Attached to every generated Reports item. The sender's text is the report name, which is
        /// looked up by name and type. The fresh ComboBox, CheckBox and RadioButton arguments stand
        /// in for parameters this form has no controls for.
        /// </summary>
        private void mnuMyRpt_Click(object sender, EventArgs e)
        {
            mRepID = ReportDefs.xGetIDFromName(sender.ToString(), mRepTypeID);
            RepGens.xPopInRev(mRepID, lblRptName, lblPhase, lblWF, lblItem, lblRes, rbtStructure, new ComboBox(), rbtRoad, new CheckBox(), rbtCh, rbtTime, new RadioButton(), new RadioButton(), new RadioButton(), cmbInc);
            // Regenerates immediately with the just-loaded settings, then records the name as
            // CurReport so the next load starts from it.
            btnGenerate_Click(sender, e);

            CurrPropertys.xSetPropertyValueByName("CurReport", sender.ToString());
        }

        #region	------------------ File Events ---------------------
        private void mnuFileUpDateCurRepDef_Click(object sender, EventArgs e)
        {
            SqlConnection GConnection = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                ReportDef xRepDef;

                // If no base definition exists, nothing is written; the finally block still closes
                // the connection and resets the cursor.
                if (!xAddTempRepDef(out xRepDef))
                    return;

                // The update keeps the name shown in lblRptName rather than the base definition's
                // name.
                xRepDef.xName = lblRptName.Text;

                GConnection.Open();
                ReportDefs.xUpDate(GConnection, mRepTypeID, xRepDef);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                GConnection.Close();
                Cursor = Cursors.Default;
            }
        }
        private void mnuFileMail_Click(object sender, EventArgs e)
        {
            try
            {
                // Fixed file name, so any earlier export is deleted first and each mail sends only
                // the current sheet. Any failure is silently ignored.
                string arFile = GVar.Path.Report + "ResQtyDetail.csv";
                MyPage myPage = new MyPage();

                if (File.Exists(arFile) == true)
                {
                    File.Delete(arFile);
                }
                myPage.xWriteToCSV(SPSH.Document, arFile, false);
                frmEmails xEmail = new frmEmails(arFile, "CSV");
                xEmail.ShowDialog();
                xEmail.Dispose();
            }
            catch { }
        }
        private void mnuFileSave_Click(object sender, EventArgs e)
        {
            SqlConnection GConnection = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                // The input box returns the typed name through GVar.Misc.InputName; an empty
                // string cancels the save.
                frmKXInputBox frmName = new frmKXInputBox();
                frmName.ShowDialog();
                frmName.Dispose();
                string InpN = GVar.Misc.InputName;
                if (InpN == "")
                {
                    MessageBox.Show("Invalid Report Name");
                    return;
                }

                ReportDef xRepDef;

                if (!xAddTempRepDef(out xRepDef))
                    return;

                GConnection.Open();

                xRepDef.xName = InpN;

                ReportDefs.xSave(GConnection, mRepTypeID, xRepDef);

                // Rebuilt so the newly saved definition appears under Reports.
                xPopReportMenu();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                GConnection.Close();
                Cursor = Cursors.Default;
            }
        }
        private void mnuFileExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region ---- Analysis Events ---------------------

        #endregion ----- End Analysis Events ------------------
        #endregion ------------------------------ End of Menu Events -------------------------------
        #region ------------------------- Load Events -------------------------
        private void frmRepGenResAna113_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = GVar.PTM.Prj.Caption + ":" + GVar.Version + ":" + GVar.PTM.Prj.Name;
                // Runs before reading CurReport so that, when no value is stored, the first listed
                // report becomes the default passed in.
                xPopReportMenu();
                PTMFunctions.xPopDateRange(lblDateRange);
                mDefaultReport = CurrPropertys.xGetPropertyValueByName("CurReport", mDefaultReport);
                RepGens.GetSettings(mRepTypeID, lblRptName, lblPhase, lblWF, lblItem, lblRes, lblDateRange, new CheckBox(), rbtStructure, rbtRoad, new RadioButton(), new RadioButton(), new RadioButton(), new RadioButton(), rbtCh, rbtTime, cmbInc);

                WindowState = FormWindowState.Maximized;
                LoadBarManager();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        #endregion ------------------------ End of Load Events --------------------
        #region --------------------------- Procedures and Functions ------------------------
        private void LoadBarManager()
        {
            try
            {
                // Attaches the spreadsheet's status bar to this form.
                this.SPSH.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = this;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        private void xPopReportMenu()
        {
            try
            {
                // Cleared first so repeated calls do not duplicate entries. On any exception the
                // menu stays empty or partly filled.
                mnuResAnalysis.DropDownItems.Clear();

                ReportDefs.xGetList3();
                List<ReportDef> xRepLst = ReportDefs.xGetList6(mRepTypeID);
                for (int i = 0; i < xRepLst.Count; i++)
                {
                    ToolStripMenuItem tsMi = new ToolStripMenuItem();
                    tsMi.Text = xRepLst[i].xName;
                    tsMi.Click += new EventHandler(mnuMyRpt_Click);
                    mnuResAnalysis.DropDownItems.Add(tsMi);

                    if (mDefaultReport == "-")
                        mDefaultReport = tsMi.Text;
                }
                this.Refresh();
            }
            catch
            {
            }
        }
		#endregion --------------- Procedures and Functions --------------------


		#region ------------------------- General Report setting / generation Events -------------------------
		private void lblPhase_Click(object sender, EventArgs e)
		{
			// Each picker dialog returns its choice through GVar.PTM.Sel.Item; "-9999" means
			// cancelled and leaves the label unchanged.
			frmRepLstPhase xfrm = new frmRepLstPhase(mRepTypeID, lblPhase.Text);
			xfrm.ShowDialog();

			if (GVar.PTM.Sel.Item == "-9999")
				return;

			lblPhase.Text = GVar.PTM.Sel.Item;
		}
		private void lblWF_Click(object sender, EventArgs e)
		{
			frmRepLstWF xfrm = new frmRepLstWF(lblWF.Text);
			xfrm.ShowDialog();

			if (GVar.PTM.Sel.Item == "-9999")
				return;

			lblWF.Text = GVar.PTM.Sel.Item;
		}
		private void lblItem_Click(object sender, EventArgs e)
		{
			frmRepLstItem xfrm = new frmRepLstItem(lblItem.Text);
			xfrm.ShowDialog();

			if (GVar.PTM.Sel.Item == "-9999")
				return;

			lblItem.Text = GVar.PTM.Sel.Item;
		}
		private void lblRes_Click(object sender, EventArgs e)
		{
			// The resource picker opens only for report type "113".
			if (mRepTypeID == "113")
			{
				frmRepLstRes xfrm = new frmRepLstRes(mRepTypeID, lblRes.Text);
				xfrm.ShowDialog();
				if (GVar.PTM.Sel.Item == "-9999")
					return;
				lblRes.Text = GVar.PTM.Sel.Item;
			}
		}

		private void btnGenerate_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				if (mRepTypeID == "")
					return;

				ReportDef xRepDef1;

				// Fails only when no base definition exists for this report type.
				if (!xAddTempRepDef(out xRepDef1))
				{
					MessageBox.Show("InValid Report or No Report Selected.");
					return;

				}
				//If no report has been selected no report must be generated
				if (xRepDef1 == null) return;
				// Only the first three characters of the definition ID are kept; an ID shorter
				// than that throws, and the empty catch swallows the error.
				gCur.Report = xRepDef1.xID.Substring(0, 3);

                //If no report has been selected no report must be generated

                if (xRepDef1 == null) return;
				// Settings are stored before the sheet is built, so they are kept even if
				// generation fails.
				RepGens.SaveSettings(xRepDef1, lblRptName, lblPhase, lblWF, lblItem, lblRes, lblDateRange);

				// Updates stay suspended while the report is written; EndUpdate in finally resumes
				// them even when generation throws.
				SPSH.BeginUpdate();
				RepGens.xGenRepResQtyDtl(xRepDef1, SPSH.ActiveWorksheet);
			}
			catch
			{

			}
			finally
			{
				SPSH.EndUpdate();
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Returns false only when no base definition exists for mRepTypeID. On true, xRepDef is
		/// replaced by whatever xAddRptNameTemp returns, which btnGenerate_Click still checks for
		/// null.
		/// </summary>
		private bool xAddTempRepDef(out ReportDef xRepDef)
		{
			xRepDef = ReportDefs.xGetByID(mRepTypeID);
			if (xRepDef == null)
				return false;

			string arName = xRepDef.xName;

			if (xRepDef == null)
				return false;

			// Chainage checked means a chainage axis; otherwise the time axis is used.
			bool UseChainage = rbtCh.Checked;
			string LinkStr = "-";

			// Link string, the two false flags, "Q" and the trailing "-" values are fixed for this
			// report; the rest comes from the labels, radios and increment text.
			xRepDef = ReportDefs.xAddRptNameTemp(xRepDef.xID.Substring(0, 3), arName, lblPhase.Text, lblWF.Text, lblItem.Text, lblRes.Text, LinkStr, UseChainage, cmbInc.Text, rbtStructure.Checked, false, false, "Q", "-", "-");
			return true;

		}
		#endregion ------------------------ End of General Report setting / generation Events -------------------------

		#region --------------------- Setting Events -------------------

		//Input Form Date
		private void lblDateRange_Click(object sender, EventArgs e)
		{
			// The dialog signals cancel through GVar.Misc.Cancel; otherwise the label is redrawn
			// from the stored range.
			FrmDateRange xfrm = new FrmDateRange();
			xfrm.ShowDialog();

			if (GVar.Misc.Cancel)
				return;

			PTMFunctions.xPopDateRange(lblDateRange);
		}

		private void RbtStructure_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// Non-Linear with Time shows the increment list and Non-Linear with Chainage hides
				// it; switching to Linear shows both the list and the Chainage option.
				if (rbtStructure.Checked)
				{
					if (rbtTime.Checked) cmbInc.Visible = true;
					else cmbInc.Visible = false;		
				}
				else
				{
					cmbInc.Visible = true;
					rbtCh.Visible = true;
				}
			}
			catch(Exception ex) { }
		}

		private void rbtCh_CheckedChanged(object sender, EventArgs e)
		{
			// For Non-Linear only the list is hidden; for Linear it is refilled with chainage
			// increments.
			if (rbtCh.Checked)
			{
				if (rbtStructure.Checked)
					cmbInc.Visible = false;

				else
				{
					cmbInc.Visible = true;
					PTMFunctions.PopCmbCH(cmbInc);
					// Index 2 selects the third entry, so the list must hold at least three items
					// or this throws.
					cmbInc.SelectedIndex = 2;
				}
			}
		}

		private void rbtTime_CheckedChanged(object sender, EventArgs e)
		{
			if (rbtTime.Checked)
			{
				// Time increments apply to both Linear and Non-Linear, so the list is always shown
				// and refilled, again preselecting the third entry.
				cmbInc.Visible = true;
				PTMFunctions.PopCmbTime(cmbInc);
				cmbInc.SelectedIndex = 2;
			}
		}

		private void rbtRoad_CheckedChanged(object sender, EventArgs e)
		{
			if (rbtRoad.Checked)
			{
				// Reruns the handler of whichever axis is checked so the increment list is
				// refilled for Linear; those handlers read only radio states, not the sender.
				if (rbtCh.Checked)
					rbtCh_CheckedChanged(sender, e);
				else
					rbtTime_CheckedChanged(sender, e);
			}
		}
		#endregion -------------------- End of Setting Events -------------------


		// LEAVE THESE AS IS
		#region ------------------- Spreadsheet Save Events -------------------
		private void SPSH_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
		{
			try
			{
				// Adds a Save File entry each time the spreadsheet's context menu opens.
				SpreadsheetMenuItem item = new SpreadsheetMenuItem("Save File", new EventHandler(SPSH_ClickHandler));
				e.Menu.Items.Add(item);
			}
			catch { }
		}
		public void SPSH_ClickHandler(object sender, EventArgs e)
		{
			try
			{
				// The yyyyMMddHHmmss stamp gives 14 digits, so saves made at least a second apart
				// get distinct names. The file is then opened with the shell's default program,
				// and any error is ignored.
				string arFNme = GVar.Path.DataFile + "Rep-ResourceQuantityDetails-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
				SPSH.Document.SaveDocument(arFNme);
				Process.Start(new ProcessStartInfo(arFNme) { UseShellExecute = true });
			}
			catch { }
		}
		#endregion ------------------ End Spread SaveEvents -------------------
	}
}
