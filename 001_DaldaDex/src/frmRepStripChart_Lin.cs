/*
 * A five-tab dialog for building, storing and running strip chart report definitions. Each tab
 * pairs a tree of saved definitions with clickable labels that open picker dialogs, plus Save,
 * Update, Delete, Generate and Exit buttons. Picker dialogs return their choice through the shared
 * GVar.PTM.Sel fields, and GVar.Misc.Cancel acts as a cancel flag. Database actions each open a
 * new SqlConnection and close it in a finally block. Generate builds a temporary definition from
 * the labels and passes it to GenStripChart, which shows frmStripChartGen modally. The selected
 * tab and the work-complete month are stored in the per-user application registry and restored on
 * load.
 */
using CQBClasses;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;



namespace DaldaDex
{
	/// <summary>
	/// Each tab is tied to a report code: 201 Single Item Multi Phase, 202 Single Phase Multi
	/// Items, 203 Work Done, 204 Work Complete / W.I.P., and 301 Top Layer. Tabs 201 to 204 pass
	/// this code when saving or updating. Top Layer uses its own save and update methods with no
	/// code argument.
	/// </summary>
	public class frmRepStripChart_Lin : Form
	{
		/// <summary>
		/// Holds designer components so that Dispose can release them. It is never assigned here,
		/// so the null check in Dispose skips it.
		/// </summary>
		private IContainer components;
		private Label lblMLSIMPWF;
		private Label lblMLSIMPPhase;
		private Label lbl2;
		private Label lbl1;
		private Label lblMLSIMPItem;
		private Label lbl3;
		private Label lblMLSIMPDateRange;
		private Label lbl4;
		private Button btnMLSIMPGenerate;
		private Button btnMLSIMPExit;
		private Label lblMLSIMPSettings;
		private Label label2;
		private TreeView TVMSIMP;
		private Button btnMLSIMPSave;
		private TextBox txtMLSIMPName;
		private Label label1;
		private Button btnMLSIMPDelete;
		private TabControl TC;
		private TabPage tabMultiLayersSIMP;
		private TabPage tabTop;
		private TreeView TVTopLayer;
		private Button btnTLDelete;
		private Button btnTLGenerate;
		private Button btnTLSave;
		private Button btnTLExit;
		private TextBox txtTLName;
		private Label label3;
		private Label lblTLSettings;
		private Label label5;
		private Label label12;
		private Label lblTLWorkFronts;
		private Label lblTLPhase;
		private TabPage tabMultiLayerSPMI;
		private TreeView TVMSPMI;
		private Button btnMLSPMIDelete;
		private Button btnMLSPMIGenerate;
		private Button btnMLSPMISave;
		private Button btnMLSPMIExit;
		private TextBox txtMLSPMIName;
		private Label label6;
		private Label lblMLSPMISettings;
		private Label label13;
		private Label lblMLSPMIDateRange;
		private Label label23;
		private Label lblMLSPMIItem;
		private Label label25;
		private Label label26;
		private Label lblMLSPMIWF;
		private Label label28;
		private Label lblMLSPMIPhase;
		private Label lblMLSPMISTRSS;
		private Label label27;
		private Label lblTLSTRSS;
		private Label label31;
		private Button btnMLSIMPUpdate;
		private Button btnMLSPMIUpdate;
		private Button btnTLUpdate;
		private SplitContainer splitContainer1;
		private SplitContainer splitContainer2;
		private Label lblMLSIMPSTRSS;
		private Label label24;
		private SplitContainer splitContainer3;
		private SplitContainer splitContainer4;
		private SplitContainer splitContainer5;
		private SplitContainer splitContainer6;
		private TabPage tabWorkDone;
		private SplitContainer splitContainer7;
		private SplitContainer splitContainer8;
		private TreeView TVWD;
		private TextBox txtWDName;
		private Label lblWDStrSS;
		private Label label34;
		private Label label36;
		private Label label38;
		private Label lblWDLeft;
		private Label label40;
		private Label lblWDRight;
		private Label lblWDSettings;
		private Label label43;
		private Label label45;
		private Label lblWkPhase;
		private Button btnWDSave;
		private Button btnWDExit;
		private Button btnWDUpdate;
		private Button btnWDGenerate;
		private Button btnWDDelete;
		private TabPage tabWC;
		private SplitContainer splitContainer13;
		private SplitContainer splitContainer14;
		private TreeView TVWC;
		private TextBox txtWCName;
		private Label lblWCStrSS;
		private Label label39;
		private Label label41;
		private Label label42;
		private Label lblWCLeft;
		private Label label47;
		private Label lblWCSettings;
		private Label label51;
		private Label label53;
		private Button btnWCSave;
		private Button btnWCExit;
		private Button btnWCUpdate;
		private Button btnWCGenerate;
		private Button btnWCDelete;
		private Label lblWCPhase;
		private Label lblWCRight;
		private Label label10;
		/// <summary>
		/// Items are KeyValuePair&lt;string, string&gt;. The Key is passed to save, update and
		/// generate and is stored in the registry as WCMonth. The Value is only for display.
		/// </summary>
		private ComboBox cmbWCMonths;
		private Label label9;
		private Label lblWDDateRange;
		private Label label17;
		private Label lblTLDateRange;
		private Label label14;
		private Label label11;
		private Label lblTLItems;

		public frmRepStripChart_Lin()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Runs in order: settings download, caption, date labels, month list, default work front,
		/// the five trees, then registry restore. A single catch covers every step, so the first
		/// exception silently skips everything after it.
		/// </summary>
		private void frmStripChart_Load(object sender, System.EventArgs e)
		{

			try
			{
				var gConnX = new SqlConnection(GVar.ConnString.CQPrj);


				gConnX.Open();
				// The connection is opened only for this download and is closed right after. Later
				// database actions on this form each open their own connection.
				StripChartSettings.DownLoad(gConnX);
				gConnX.Close();
				this.Text = GVar.PTM.Prj.Caption + ":" + GVar.Version + ":" + GVar.PTM.Prj.Name;
				PTMFunctions.xPopDateRange(lblMLSIMPDateRange);
				PTMFunctions.xPopDateRange(lblMLSPMIDateRange);
				WorkCompletes.xPopCmbWCMonths(cmbWCMonths);
				// Gives the Single Item Multi Phase tab a default work front of "SS:" followed by
				// gCur.WFSSID9 before any definition is selected.
				lblMLSIMPWF.Text = "SS:" + gCur.WFSSID9;
				// The second argument selects which stored definitions go into each tree. It
				// matches the code that the tab's Save and Update buttons pass.
				StripChartDefs.xPopReportSC(TVMSIMP, "201");
				StripChartDefs.xPopReportSC(TVMSPMI, "202");
				StripChartDefs.xPopReportSC(TVWD, "203");
				StripChartDefs.xPopReportSC(TVWC, "204");
				StripChartDefs.xPopReportSC(TVTopLayer, "301");
				// The tab index defaults to "0" (Work Done) when the StripChart value is absent.
				// TC_SelectedIndexChanged writes this value.
				var xReg = Application.UserAppDataRegistry.GetValue("StripChart", "0").ToString();
				Application.UserAppDataRegistry.GetValue("WIPMonth", "").ToString();
				var xValue = Application.UserAppDataRegistry.GetValue("WCMonth", "").ToString();
				// The stored WCMonth is split into characters 0–3, used as the year, and
				// characters 4–5, passed to CalenderDays.xGetMonthFromID. The display text is
				// built as month-year. A value shorter than six characters, including the ""
				// default, makes Substring throw. The catch then also skips the tab restore on the
				// next line. The combo box selects the pair only if its items hold an equal key
				// and display text.
				cmbWCMonths.SelectedItem = new KeyValuePair<string, string>(xValue, CalenderDays.xGetMonthFromID(xValue.Substring(4, 2)) + "-" + xValue.Substring(0, 4));
				// Setting SelectedIndex raises TC_SelectedIndexChanged, which writes the same
				// index back to the registry.
				TC.SelectedIndex = Convert.ToInt16(xReg);
			}
			catch
			{


			}
		}




		/// <summary>
		/// Shows FrmDateRange modally and does nothing further if GVar.Misc.Cancel is true
		/// afterwards. xPopDateRange takes only a label, so every date label shows the same range,
		/// and any tab's date label changes all four. lblWDDateRange and lblTLDateRange get their
		/// text only here, not at load.
		/// </summary>
		private void SetDateRange()
		{
			try
			{

				var xForm = new FrmDateRange();

				xForm.ShowDialog();
				if (GVar.Misc.Cancel == true)
				{
					return;
				}
				PTMFunctions.xPopDateRange(lblMLSIMPDateRange);
				PTMFunctions.xPopDateRange(lblMLSPMIDateRange);
				PTMFunctions.xPopDateRange(lblWDDateRange);
				PTMFunctions.xPopDateRange(lblTLDateRange);
			}
			catch
			{

			}
		}
		/// <summary>
		/// Shared DrawNode handler for all five trees, which use OwnerDrawText. Drawing errors are
		/// swallowed so that painting keeps going.
		/// </summary>
		private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
		{
			try
			{
				BCFunctions.TVDrawNode(sender, e);
			}
			catch 
			{

			}
		}
		/// <summary>
		/// Fills the Single Item Multi Phase name, phase, work front, item, settings and structure
		/// labels from the selected node of TVMSIMP.
		/// </summary>
		private void TV_AfterSelect(object sender, TreeViewEventArgs e)
		{
			try
			{
				StripChartDefs.xSCPopInRev(TVMSIMP, txtMLSIMPName, lblMLSIMPPhase, lblMLSIMPWF, lblMLSIMPItem, lblMLSIMPSettings, lblMLSIMPSTRSS);
			}
			catch 
			{

			}
		}

		/// <summary>
		/// Stores the new tab index as a string so the next load can reopen the same tab.
		/// </summary>
		private void TC_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				var xReg = TC.SelectedIndex;
				Application.UserAppDataRegistry.SetValue("StripChart", xReg.ToString());
			}
			catch 
			{

			}

		}

		/// <summary>
		/// Picker pattern used by every phase, work front, item, structure and WF item label: open
		/// the picker modally, seeded with the label's current text, then read GVar.PTM.Sel.Item.
		/// The form treats "-9999" as no selection and leaves the label unchanged.
		/// </summary>
		private void lblMLPhase_Click(object sender, System.EventArgs e)
		{
			try
			{
				new frmRepLstPhase(false, lblMLSIMPPhase.Text).ShowDialog();
				if (GVar.PTM.Sel.Item == "-9999")
				{
					return;
				}
				lblMLSIMPPhase.Text = GVar.PTM.Sel.Item;
			}
			catch
			{

			}
		}
		private void lblMLWF_Click(object sender, System.EventArgs e)
		{
			try
			{
				new frmRepLstWF(lblMLSIMPWF.Text).ShowDialog();
				if (GVar.PTM.Sel.Item == "-9999")
				{
					return;
				}
				lblMLSIMPWF.Text = GVar.PTM.Sel.Item;
			}
			catch
			{

			}
		}


		private void lblMLItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				new frmRepLstItem(lblMLSIMPItem.Text).ShowDialog();
				if (GVar.PTM.Sel.Item == "-9999")
				{
					return;
				}
				lblMLSIMPItem.Text = GVar.PTM.Sel.Item;
			}
			catch
			{

			}
		}

		private void lblMLDateRange_Click(object sender, System.EventArgs e)
		{
			try
			{
				SetDateRange();
			}
			catch
			{

			}
		}

		/// <summary>
		/// The selected node's Name must be at least three characters long. Its first three
		/// characters are the definition ID. A shorter name throws, and the error is shown in a
		/// message box. Without a selection nothing happens and the cursor is never changed.
		/// </summary>
		private void btnMLGenerate_Click(object sender, System.EventArgs e)
		{
		
			try
			{
				StripChartDef xStr;
				if(TVMSIMP.SelectedNode == null)
				{
					return;
				}
				this.Cursor = Cursors.WaitCursor;
				// Builds an unsaved definition named "Temp" from the current label texts rather
				// than from the stored definition, so unsaved edits are charted. The last argument
				// is the month and is "" on every tab except Work Complete.
				xStr = StripChartDefs.xSCAddRptNameTemp(TVMSIMP.SelectedNode.Name.Substring(0, 3), "Temp", lblMLSIMPPhase.Text, lblMLSIMPWF.Text, lblMLSIMPItem.Text, lblMLSIMPSettings.Text, lblMLSIMPSTRSS.Text, "");
				GenStripChart(xStr);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				// Restored in finally so the wait cursor does not stay after an error.
				this.Cursor = Cursors.Default;
			}

		}

		private void btnMLExit_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.Close();
			}
			catch
			{

			}
		}

		/// <summary>
		/// Cancel is set to true before the dialog opens, so closing it without confirming counts
		/// as a cancel. The current settings text is seeded through GVar.PTM.Sel.StripchartSettings
		/// and read back from the same field.
		/// </summary>
		private void lblSettings_Click(object sender, System.EventArgs e)
		{
			try
			{

				GVar.Misc.Cancel = true;
				GVar.PTM.Sel.StripchartSettings = lblMLSIMPSettings.Text;
				new frmRepStripChartSetting().ShowDialog();
				if (GVar.Misc.Cancel == true)
				{
					return;
				}
				lblMLSIMPSettings.Text = GVar.PTM.Sel.StripchartSettings;
			}
			catch 
			{


			}
		}

		/// <summary>
		/// The connection is created outside the try and opened inside it. The finally Close then
		/// also runs when Open fails, and SqlConnection.Close on an unopened connection does
		/// nothing. Failures are swallowed with no message.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{

			var gConnX = new SqlConnection(GVar.ConnString.CQPrj);
			this.Cursor = Cursors.WaitCursor;

			try
			{
				gConnX.Open();
				StripChartDefs.xSCAddRptNameClick(gConnX, TVMSIMP, txtMLSIMPName, lblMLSIMPPhase, lblMLSIMPWF, lblMLSIMPItem, lblMLSIMPSettings, lblMLSIMPSTRSS, "201");
			}
			catch 
			{
			}
			finally
			{
				gConnX.Close();
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Deletes whatever xDeleteClick resolves from the selected node of TVMSIMP. Errors are
		/// swallowed silently.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			var gConnX = new SqlConnection(GVar.ConnString.CQPrj);
			this.Cursor = Cursors.WaitCursor;

			try
			{
				gConnX.Open();
				StripChartDefs.xDeleteClick(gConnX, TVMSIMP);
			}
			catch
			{

			}
			finally
			{
				gConnX.Close();
				this.Cursor = Cursors.Default;
			}
		}



		private void lblMLSIMPSTRSS_Click(object sender, System.EventArgs e)
		{
			try
			{
				new frmRepLstSTR(lblMLSIMPSTRSS.Text).ShowDialog();
				if (GVar.PTM.Sel.Item == "-9999")
				{
					return;
				}
				lblMLSIMPSTRSS.Text = GVar.PTM.Sel.Item;
			}
			catch
			{

			}
		}

		/// <summary>
		/// The trailing "-" is the month argument used by every tab without a month selector. Only
		/// the Work Complete tab passes a real month key.
		/// </summary>
		private void btnMLSIMPUpdate_Click(object sender, System.EventArgs e)
		{
			var gConnX = new SqlConnection(GVar.ConnString.CQPrj);


			this.Cursor = Cursors.WaitCursor;

			try
			{
				gConnX.Open();
				StripChartDefs.xSCUpdateRptNameClick(gConnX, TVMSIMP, txtMLSIMPName, lblMLSIMPPhase, lblMLSIMPWF, lblMLSIMPItem, lblMLSIMPSettings, lblMLSIMPSTRSS, "201", "-");
			}
			catch
			{

			}
			finally
			{
				gConnX.Close();
				this.Cursor = Cursors.Default;
			}
		}

		private void lblMLSPMIPhase_Click(object sender, System.EventArgs e)
		{
			try
			{
				new frmRepLstPhase(false, lblMLSPMIPhase.Text).ShowDialog();
				if (GVar.PTM.Sel.Item == "-9999")
				{
					return;
				}
				lblMLSPMIPhase.Text = GVar.PTM.Sel.Item;
			}
			catch
			{

			}
		}

		private void lblMLSPMIWF_Click(object sender, System.EventArgs e)
		{
			try
			{
				new frmRepLstWF(lblMLSPMIWF.Text).ShowDialog();
				if (GVar.PTM.Sel.Item == "-9999")
				{
					return;
				}
				lblMLSPMIWF.Text = GVar.PTM.Sel.Item;
			}
			catch
			{

			}
		}

		private void lblMLSPMIItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				new frmRepLstItem(lblMLSPMIItem.Text).ShowDialog();
				if (GVar.PTM.Sel.Item == "-9999")
				{
					return;
				}
				lblMLSPMIItem.Text = GVar.PTM.Sel.Item;
			}
			catch
			{

			}

		}

		private void lblMLSPMIDateRange_Click(object sender, System.EventArgs e)
		{
			try
			{
				SetDateRange();
			}
			catch
			{

			}
		}

		private void lblMLSPMISettings_Click(object sender, System.EventArgs e)
		{
			try
			{
				GVar.Misc.Cancel = true;
				GVar.PTM.Sel.StripchartSettings = lblMLSPMISettings.Text;
				new frmRepStripChartSetting().ShowDialog();
				if (GVar.Misc.Cancel == true)
				{
					return;
				}
				lblMLSPMISettings.Text = GVar.PTM.Sel.StripchartSettings;
			}
			catch
			{

			}

		}

		private void btnMLSPMISave_Click(object sender, System.EventArgs e)
		{
			var gConnX = new SqlConnection(GVar.ConnString.CQPrj);
			this.Cursor = Cursors.WaitCursor;

			try
			{
				gConnX.Open();
				StripChartDefs.xSCAddRptNameClick(gConnX, TVMSPMI, txtMLSPMIName, lblMLSPMIPhase, lblMLSPMIWF, lblMLSPMIItem, lblMLSPMISettings, lblMLSPMISTRSS, "202");
			}
			catch
			{

			}
			finally
			{
				gConnX.Close();
				this.Cursor = Cursors.Default;
			}

		}

		private void btnMLSPMIDelete_Click(object sender, System.EventArgs e)
		{
			var gConnX = new SqlConnection(GVar.ConnString.CQPrj);
			this.Cursor = Cursors.WaitCursor;

			try
			{
				gConnX.Open();
				StripChartDefs.xDeleteClick(gConnX, TVMSPMI);
			}
			catch 
			{
			}
			finally
			{
				gConnX.Close();
				this.Cursor = Cursors.Default;
			}

		}

		/// <summary>
		/// Same flow as the Single Item Multi Phase generate. Here the cursor is reset after the
		/// catch rather than in finally, and the early return happens before the wait cursor is
		/// set.
		/// </summary>
		private void btnMLSPMIGenerate_Click(object sender, System.EventArgs e)
		{

			try
			{

				if(TVMSPMI.SelectedNode == null)
				{
					return;
				}
				var xID = TVMSPMI.SelectedNode.Name.Substring(0, 3);
				StripChartDef xStr;
				this.Cursor = Cursors.WaitCursor;

				xStr = StripChartDefs.xSCAddRptNameTemp(xID, "Temp", lblMLSPMIPhase.Text, lblMLSPMIWF.Text, lblMLSPMIItem.Text, lblMLSPMISettings.Text, lblMLSPMISTRSS.Text, "");
				GenStripChart(xStr);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			this.Cursor = Cursors.Default;
		}

		private void btnMLSPMIExit_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.Close();
			}
			catch
			{

			}
		}

		/// <summary>
		/// Fills the Single Phase Multi Items fields from the selected node of TVMSPMI.
		/// </summary>
		private void TVMLayerSPMI_AfterSelect(object sender, TreeViewEventArgs e)
		{

			try
			{
				StripChartDefs.xSCPopInRev(TVMSPMI, txtMLSPMIName, lblMLSPMIPhase, lblMLSPMIWF, lblMLSPMIItem, lblMLSPMISettings, lblMLSPMISTRSS);
			}
			catch
			{

			}



		}

		private void lblMLSPMISTRSS_Click(object sender, System.EventArgs e)
		{
			try
			{
				new frmRepLstSTR(lblMLSPMISTRSS.Text).ShowDialog();
				if (GVar.PTM.Sel.Item == "-9999")
				{
					return;
				}
				lblMLSPMISTRSS.Text = GVar.PTM.Sel.Item;
			}
			catch
			{

			}

		}

		private void btnMLSPMIUpdate_Click(object sender, System.EventArgs e)
		{
			var gConnX = new SqlConnection(GVar.ConnString.CQPrj);
			this.Cursor = Cursors.WaitCursor;

			try
			{
				gConnX.Open();
				StripChartDefs.xSCUpdateRptNameClick(gConnX, TVMSPMI, txtMLSPMIName, lblMLSPMIPhase, lblMLSPMIWF, lblMLSPMIItem, lblMLSPMISettings, lblMLSPMISTRSS, "202", "-");
			}
			catch 
			{

			}
			finally
			{
				gConnX.Close();
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Unlike the other Generate handlers, errors here are swallowed with no message box. For
		/// Top Layer, the work front and item arguments come from lblTLWorkFronts and lblTLItems.
		/// </summary>
		private void btnTLGenerate_Click(object sender, System.EventArgs e)
		{

			StripChartDef xStr;
			string xID;

			try
			{
				if(TVTopLayer.SelectedNode == null)
				{
					return;
				}
				xID = TVTopLayer.SelectedNode.Name.Substring(0, 3);
				this.Cursor = Cursors.WaitCursor;
				xStr = StripChartDefs.xSCAddRptNameTemp(xID, "Temp", lblTLPhase.Text, lblTLWorkFronts.Text, lblTLItems.Text, lblTLSettings.Text, lblTLSTRSS.Text, "");
				GenStripChart(xStr);
			}
			catch
			{

			}
			this.Cursor = Cursors.Default;

		}

		/// <summary>
		/// Saves through xSCAddRptDefTL, which takes no report code or month. Top Layer definitions
		/// are therefore stored apart from the 201 to 204 path.
		/// </summary>
		private void btnTLSave_Click(object sender, System.EventArgs e)
		{
			var gConnX = new SqlConnection(GVar.ConnString.CQPrj);
			this.Cursor = Cursors.WaitCursor;

			try
			{
				gConnX.Open();
				StripChartDefs.xSCAddRptDefTL(gConnX, TVTopLayer, txtTLName, lblTLPhase, lblTLWorkFronts, lblTLItems, lblTLSettings, lblTLSTRSS);
			}
			catch
			{
			}
			finally
			{
				gConnX.Close();
				this.Cursor = Cursors.Default;
			}
		}

		private void btnTLDelete_Click(object sender, System.EventArgs e)
		{
			var gConnX = new SqlConnection(GVar.ConnString.CQPrj);
			this.Cursor = Cursors.WaitCursor;

			try
			{
				gConnX.Open();
				StripChartDefs.xDeleteClick(gConnX, TVTopLayer);
			}
			catch 
			{
			}
			finally
			{
				gConnX.Close();
				this.Cursor = Cursors.Default;
			}
		}


		private void lblTLPhase_Click(object sender, System.EventArgs e)
		{
			try
			{
				new frmRepLstPhase(false, lblTLPhase.Text).ShowDialog();
				if (GVar.PTM.Sel.Item == "-9999")
				{
					return;
				}
				lblTLPhase.Text = GVar.PTM.Sel.Item;
			}
			catch
			{

			}
		}

		private void lblTLWF_Click(object sender, System.EventArgs e)
		{
			try
			{
				new frmRepLstWF(lblTLWorkFronts.Text).ShowDialog();
				if (GVar.PTM.Sel.Item == "-9999")
				{
					return;
				}
				lblTLWorkFronts.Text = GVar.PTM.Sel.Item;
			}
			catch
			{

			}
		}


		private void lblTLDateRange_Click(object sender, System.EventArgs e)
		{
			try
			{
				SetDateRange();
			}
			catch
			{

			}
		}

		private void lblTLSettings_Click(object sender, System.EventArgs e)
		{
			try
			{
				GVar.Misc.Cancel = true;
				GVar.PTM.Sel.StripchartSettings = lblTLSettings.Text;
				new frmRepStripChartSetting().ShowDialog();
				if (GVar.Misc.Cancel == true)
				{
					return;
				}
				lblTLSettings.Text = GVar.PTM.Sel.StripchartSettings;
			}
			catch
			{

			}
		}

		/// <summary>
		/// Fills the Top Layer fields from the selected node of TVTopLayer.
		/// </summary>
		private void TVTopLayer_AfterSelect(object sender, TreeViewEventArgs e)
		{
			try
			{
				StripChartDefs.xSCPopInRev(TVTopLayer, txtTLName, lblTLPhase, lblTLWorkFronts, lblTLItems, lblTLSettings, lblTLSTRSS);
			}
			catch
			{

			}


		}

		/// <summary>
		/// The update counterpart of xSCAddRptDefTL, taking the same controls.
		/// </summary>
		private void btnTLUpdate_Click(object sender, System.EventArgs e)
		{
			var gConnX = new SqlConnection(GVar.ConnString.CQPrj);
			this.Cursor = Cursors.WaitCursor;

			try
			{
				gConnX.Open();
				StripChartDefs.xSCUpdateRptDefTL(gConnX, TVTopLayer, txtTLName, lblTLPhase, lblTLWorkFronts, lblTLItems, lblTLSettings, lblTLSTRSS);
			}
			catch
			{
			}
			finally
			{
				gConnX.Close();
				this.Cursor = Cursors.Default;
			}
		}

		private void lblTLSTRSS_Click(object sender, System.EventArgs e)
		{
			try
			{
				new frmRepLstSTR(lblTLSTRSS.Text).ShowDialog();
				if (GVar.PTM.Sel.Item == "-9999")
				{
					return;
				}
				lblTLSTRSS.Text = GVar.PTM.Sel.Item;
			}
			catch
			{

			}

		}

		private void lblTLItems_Click(object sender, System.EventArgs e)
		{
			try
			{
				new frmRepLstItem(lblTLItems.Text).ShowDialog();
				if (GVar.PTM.Sel.Item == "-9999")
				{
					return;
				}
				lblTLItems.Text = GVar.PTM.Sel.Item;
			}
			catch
			{

			}
		}

		/// <summary>
		/// The only exit handler not wrapped in try/catch.
		/// </summary>
		private void btnTLExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void lblWDPhase_Click(object sender, System.EventArgs e)
		{
			try
			{
				new frmRepLstPhase(false, lblWkPhase.Text).ShowDialog();
				if (GVar.PTM.Sel.Item == "-9999")
				{
					return;
				}
				lblWkPhase.Text = GVar.PTM.Sel.Item;
			}
			catch
			{

			}
		}

		private void lblWDStrSS_Click(object sender, System.EventArgs e)
		{
			try
			{
				new frmRepLstSTR(lblWDStrSS.Text).ShowDialog();
				if (GVar.PTM.Sel.Item == "-9999")
				{
					return;
				}
				lblWDStrSS.Text = GVar.PTM.Sel.Item;
			}
			catch
			{

			}
		}

		/// <summary>
		/// Uses the same cancel-flag pattern as the other settings labels, here for the Work Done
		/// tab.
		/// </summary>
		private void lblWDSettings_Click(object sender, System.EventArgs e)
		{
			try
			{

				GVar.Misc.Cancel = true;
				GVar.PTM.Sel.StripchartSettings = lblWDSettings.Text;
				new frmRepStripChartSetting().ShowDialog();
				if (GVar.Misc.Cancel == true)
				{
					return;
				}
				lblWDSettings.Text = GVar.PTM.Sel.StripchartSettings;
			}
			catch 
			{

			}
		}

		/// <summary>
		/// On the Work Done and Work Complete tabs, the work front and item slots hold left and
		/// right WF items picked through frmRepLstWFItem.
		/// </summary>
		private void lblWDLeft_Click(object sender, System.EventArgs e)
		{
			try
			{
				new frmRepLstWFItem(lblWDLeft.Text).ShowDialog();
				if (GVar.PTM.Sel.Item == "-9999")
				{
					return;
				}
				lblWDLeft.Text = GVar.PTM.Sel.Item;
			}
			catch
			{

			}
		}

		/// <summary>
		/// The picker result is written to lblWDRight.
		/// </summary>
		private void lblWDRight_Click(object sender, System.EventArgs e)
		{

			try
			{
				new frmRepLstWFItem(lblWDLeft.Text).ShowDialog();
				if (GVar.PTM.Sel.Item == "-9999")
				{
					return;
				}
				lblWDRight.Text = GVar.PTM.Sel.Item;
			}
			catch
			{

			}
		}

		/// <summary>
		/// Uses xSCAddRptNameClick1, the variant used for the left/right WF item tabs, with code
		/// 203 and "-" as the month.
		/// </summary>
		private void btnWDSave_Click(object sender, System.EventArgs e)
		{
			var gConnX = new SqlConnection(GVar.ConnString.CQPrj);
			this.Cursor = Cursors.WaitCursor;

			try
			{
				gConnX.Open();
				StripChartDefs.xSCAddRptNameClick1(gConnX, TVWD, txtWDName, lblWkPhase, lblWDLeft, lblWDRight, lblWDSettings, lblWDStrSS, "203", "-");
			}
			catch 
			{
			}
			finally
			{
				gConnX.Close();
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// xSCWFItemPopInRev expects a month combo box. Work Done has none, so a throwaway ComboBox
		/// is passed, and anything put into it is discarded.
		/// </summary>
		private void TVWD_AfterSelect(object sender, TreeViewEventArgs e)
		{
			try
			{
				var xCmb = new ComboBox();


				StripChartDefs.xSCWFItemPopInRev(TVWD, txtWDName, lblWkPhase, lblWDLeft, lblWDRight, lblWDSettings, lblWDStrSS, xCmb);
			}
			catch
			{

			}
		}

		private void btnWDGenerate_Click(object sender, System.EventArgs e)
		{

			StripChartDef xStr;
			string xID;

			try
			{
				if(TVWD.SelectedNode == null)
				{
					return;
				}
				xID = TVWD.SelectedNode.Name.Substring(0, 3);
				this.Cursor = Cursors.WaitCursor;
				// The left and right WF item labels fill the work front and item positions of the
				// temporary definition.
				xStr = StripChartDefs.xSCAddRptNameTemp(xID, "Temp", lblWkPhase.Text, lblWDLeft.Text, lblWDRight.Text, lblWDSettings.Text, lblWDStrSS.Text, "");
				GenStripChart(xStr);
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
		/// Deletes the definition resolved from the selected node of TVWD. Errors are swallowed
		/// silently.
		/// </summary>
		private void btnWDDelete_Click(object sender, System.EventArgs e)
		{
			var gConnX = new SqlConnection(GVar.ConnString.CQPrj);
			this.Cursor = Cursors.WaitCursor;

			try
			{
				gConnX.Open();
				StripChartDefs.xDeleteClick(gConnX, TVWD);
			}
			catch 
			{
			}
			finally
			{
				gConnX.Close();
				this.Cursor = Cursors.Default;
			}
		}

		private void btnWDUpdate_Click(object sender, System.EventArgs e)
		{
			var gConnX = new SqlConnection(GVar.ConnString.CQPrj);
			this.Cursor = Cursors.WaitCursor;

			try
			{
				gConnX.Open();
				StripChartDefs.xSCUpdateRptNameClick(gConnX, TVWD, txtWDName, lblWkPhase, lblWDLeft, lblWDRight, lblWDSettings, lblWDStrSS, "203", "-");
			}
			catch 
			{

			}
			finally
			{
				gConnX.Close();
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Exit handler for the Work Done tab.
		/// </summary>
		private void btnWIPExit_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.Close();
			}
			catch
			{

			}
		}

		private void lblWDDateRange_Click(object sender, System.EventArgs e)
		{
			try
			{
				SetDateRange();
			}
			catch
			{

			}
		}

		private void lblWCPhase_Click(object sender, System.EventArgs e)
		{
			try
			{
				new frmRepLstPhase(false, lblWCPhase.Text).ShowDialog();
				if (GVar.PTM.Sel.Item == "-9999")
				{
					return;
				}
				lblWCPhase.Text = GVar.PTM.Sel.Item;
			}
			catch
			{

			}

		}

		private void lblWCLeft_Click(object sender, System.EventArgs e)
		{
			try
			{
				new frmRepLstWFItem(lblWCLeft.Text).ShowDialog();
				if (GVar.PTM.Sel.Item == "-9999")
				{
					return;
				}
				lblWCLeft.Text = GVar.PTM.Sel.Item;
			}
			catch
			{

			}
		}

		/// <summary>
		/// The picker result is written to lblWCRight.
		/// </summary>
		private void lblWCRight_Click(object sender, System.EventArgs e)
		{
			try
			{
				new frmRepLstWFItem(lblWCLeft.Text).ShowDialog();
				if (GVar.PTM.Sel.Item == "-9999")
				{
					return;
				}
				lblWCRight.Text = GVar.PTM.Sel.Item;
			}
			catch
			{

			}
		}

		private void lblWCSettings_Click(object sender, System.EventArgs e)
		{
			try
			{

				GVar.Misc.Cancel = true;
				GVar.PTM.Sel.StripchartSettings = lblWCSettings.Text;
				new frmRepStripChartSetting().ShowDialog();
				if (GVar.Misc.Cancel == true)
				{
					return;
				}
				lblWCSettings.Text = GVar.PTM.Sel.StripchartSettings;
			}
			catch
			{

			}
		}

		private void lblWCStrSS_Click(object sender, System.EventArgs e)
		{
			try
			{
				new frmRepLstSTR(lblWCStrSS.Text).ShowDialog();
				if (GVar.PTM.Sel.Item == "-9999")
				{
					return;
				}
				lblWCStrSS.Text = GVar.PTM.Sel.Item;
			}
			catch
			{

			}
		}



		/// <summary>
		/// A month must be selected. The early return still runs the finally block, so the
		/// connection is closed and the cursor is reset. The month's Key replaces the "-" used by
		/// Work Done.
		/// </summary>
		private void btnWCSave_Click(object sender, System.EventArgs e)
		{
			var gConnX = new SqlConnection(GVar.ConnString.CQPrj);
			string xStr;
			this.Cursor = Cursors.WaitCursor;

			try
			{
				gConnX.Open();
				if (cmbWCMonths.SelectedItem == null)
				{
					return;
				}
				xStr = ((KeyValuePair<string, string>)cmbWCMonths.SelectedItem).Key;
				StripChartDefs.xSCAddRptNameClick1(gConnX, TVWC, txtWCName, lblWCPhase, lblWCLeft, lblWCRight, lblWCSettings, lblWCStrSS, "204", xStr);
			}
			catch 
			{
			}
			finally
			{
				gConnX.Close();
				this.Cursor = Cursors.Default;
			}

		}

		/// <summary>
		/// Requires a selected month, like Save, and passes its Key with code 204.
		/// </summary>
		private void btnWCUpdate_Click(object sender, System.EventArgs e)
		{
			var gConnX = new SqlConnection(GVar.ConnString.CQPrj);
			string xStr;
			this.Cursor = Cursors.WaitCursor;

			try
			{
				gConnX.Open();
				if (cmbWCMonths.SelectedItem == null)
				{
					return;
				}
				xStr = ((KeyValuePair<string, string>)cmbWCMonths.SelectedItem).Key;

				StripChartDefs.xSCUpdateRptNameClick(gConnX, TVWC, txtWCName, lblWCPhase, lblWCLeft, lblWCRight, lblWCSettings, lblWCStrSS, "204", xStr);
			}
			catch
			{

			}
			finally
			{
				gConnX.Close();
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Deletes the definition resolved from the selected node of TVWC. Errors are swallowed
		/// silently.
		/// </summary>
		private void btnWCDelete_Click(object sender, System.EventArgs e)
		{
			var gConnX = new SqlConnection(GVar.ConnString.CQPrj);
			this.Cursor = Cursors.WaitCursor;

			try
			{
				gConnX.Open();
				StripChartDefs.xDeleteClick(gConnX, TVWC);
			}
			catch 
			{

			}
			finally
			{
				gConnX.Close();
				this.Cursor = Cursors.Default;
			}

		}

		/// <summary>
		/// Unlike Save and Update, a month is optional here. With no month selected, "" is passed
		/// as the month.
		/// </summary>
		private void btnWCGenerate_Click(object sender, System.EventArgs e)
		{
			try
			{
				StripChartDef xStr;
				string xID;
				string xMonthStr;
				if(TVWC.SelectedNode == null)
				{
					return;
				}
				xID = TVWC.SelectedNode.Name.Substring(0, 3);
				xMonthStr = "";
				if (cmbWCMonths.SelectedItem != null)
				{
					xMonthStr = ((KeyValuePair<string, string>)cmbWCMonths.SelectedItem).Key;
				}

				this.Cursor = Cursors.WaitCursor;
				xStr = StripChartDefs.xSCAddRptNameTemp(xID, "Temp", lblWCPhase.Text, lblWCLeft.Text, lblWCRight.Text, lblWCSettings.Text, lblWCStrSS.Text, xMonthStr);
				GenStripChart(xStr);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			this.Cursor = Cursors.Default;
		}

		private void btnWCExit_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.Close();
			}
			catch
			{

			}
		}

		/// <summary>
		/// Passes the real month combo box so the stored month of the definition can be shown. If
		/// that changes the selection, cmbWCMonths_SelectedIndexChanged also writes it to the
		/// registry.
		/// </summary>
		private void TVWC_AfterSelect(object sender, TreeViewEventArgs e)
		{
			try
			{


				StripChartDefs.xSCWFItemPopInRev(TVWC, txtWCName, lblWCPhase, lblWCLeft, lblWCRight, lblWCSettings, lblWCStrSS, cmbWCMonths);
			}
			catch
			{

			}
		}

		/// <summary>
		/// Stores the selected month's Key as WCMonth. On the next load it must be at least six
		/// characters long to be parsed.
		/// </summary>
		private void cmbWCMonths_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (cmbWCMonths.SelectedItem == null)
				{
					return;
				}
				string xStr = ((KeyValuePair<string, string>)cmbWCMonths.SelectedItem).Key;
				Application.UserAppDataRegistry.SetValue("WCMonth", xStr);

			}
			catch
			{

			}
		}

		private void lblTLDateRange_Click_1(object sender, System.EventArgs e)
		{

		}
	

		/// <summary>
		/// Public and static, so it can run any definition. It sets gCur.Report to the first six
		/// characters of xDef.xID before showing the chart form, which is disposed after it closes.
		/// An xID shorter than six characters throws, shows a message and returns false. No caller
		/// in this form uses the result.
		/// </summary>
		public static bool GenStripChart(StripChartDef xDef)
		{

			try
			{

				gCur.Report = xDef.xID.Substring(0, 6);


				var xFormX = new frmStripChartGen(xDef);
				xFormX.ShowDialog();
				xFormX.Dispose();
				return true;

			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Standard Form disposal: designer components are released only when disposing is true,
		/// then the base Form is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout and event wiring. The order of TC.Controls.Add sets the tab indexes
		/// saved under StripChart: 0 Work Done, 1 Work Complete, 2 Top Layer, 3 Single Phase Multi
		/// Items, 4 Single Item Multi Phase. Reordering the tabs changes which tab a saved index
		/// restores. Each tab uses a horizontal split container with the buttons in the lower panel
		/// and a vertical split container with the tree on the left. The form's Load event is wired
		/// to frmStripChart_Load here.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmRepStripChart_Lin));
			this.lblMLSIMPWF = new Label();
			this.lblMLSIMPPhase = new Label();
			this.lbl2 = new Label();
			this.lbl1 = new Label();
			this.txtMLSIMPName = new TextBox();
			this.label1 = new Label();
			this.lblMLSIMPSettings = new Label();
			this.label2 = new Label();
			this.lblMLSIMPDateRange = new Label();
			this.lbl4 = new Label();
			this.lblMLSIMPItem = new Label();
			this.lbl3 = new Label();
			this.btnMLSIMPGenerate = new Button();
			this.btnMLSIMPExit = new Button();
			this.TVMSIMP = new TreeView();
			this.btnMLSIMPSave = new Button();
			this.btnMLSIMPDelete = new Button();
			this.TC = new TabControl();
			this.tabWorkDone = new TabPage();
			this.splitContainer7 = new SplitContainer();
			this.splitContainer8 = new SplitContainer();
			this.TVWD = new TreeView();
			this.label9 = new Label();
			this.lblWDDateRange = new Label();
			this.txtWDName = new TextBox();
			this.lblWDStrSS = new Label();
			this.label34 = new Label();
			this.label36 = new Label();
			this.label38 = new Label();
			this.lblWDLeft = new Label();
			this.label40 = new Label();
			this.lblWDRight = new Label();
			this.lblWDSettings = new Label();
			this.label43 = new Label();
			this.label45 = new Label();
			this.lblWkPhase = new Label();
			this.btnWDSave = new Button();
			this.btnWDExit = new Button();
			this.btnWDUpdate = new Button();
			this.btnWDGenerate = new Button();
			this.btnWDDelete = new Button();
			this.tabWC = new TabPage();
			this.splitContainer13 = new SplitContainer();
			this.splitContainer14 = new SplitContainer();
			this.TVWC = new TreeView();
			this.label10 = new Label();
			this.cmbWCMonths = new ComboBox();
			this.txtWCName = new TextBox();
			this.lblWCStrSS = new Label();
			this.label39 = new Label();
			this.label41 = new Label();
			this.label42 = new Label();
			this.lblWCLeft = new Label();
			this.label47 = new Label();
			this.lblWCRight = new Label();
			this.lblWCSettings = new Label();
			this.label51 = new Label();
			this.label53 = new Label();
			this.lblWCPhase = new Label();
			this.btnWCSave = new Button();
			this.btnWCExit = new Button();
			this.btnWCUpdate = new Button();
			this.btnWCGenerate = new Button();
			this.btnWCDelete = new Button();
			this.tabTop = new TabPage();
			this.splitContainer5 = new SplitContainer();
			this.splitContainer6 = new SplitContainer();
			this.TVTopLayer = new TreeView();
			this.label11 = new Label();
			this.lblTLItems = new Label();
			this.label14 = new Label();
			this.label17 = new Label();
			this.lblTLDateRange = new Label();
			this.txtTLName = new TextBox();
			this.lblTLSTRSS = new Label();
			this.label12 = new Label();
			this.label31 = new Label();
			this.lblTLWorkFronts = new Label();
			this.label3 = new Label();
			this.lblTLSettings = new Label();
			this.lblTLPhase = new Label();
			this.label5 = new Label();
			this.btnTLUpdate = new Button();
			this.btnTLExit = new Button();
			this.btnTLDelete = new Button();
			this.btnTLSave = new Button();
			this.btnTLGenerate = new Button();
			this.tabMultiLayerSPMI = new TabPage();
			this.splitContainer3 = new SplitContainer();
			this.splitContainer4 = new SplitContainer();
			this.TVMSPMI = new TreeView();
			this.txtMLSPMIName = new TextBox();
			this.lblMLSPMISTRSS = new Label();
			this.label26 = new Label();
			this.label27 = new Label();
			this.label25 = new Label();
			this.lblMLSPMIWF = new Label();
			this.label6 = new Label();
			this.lblMLSPMIItem = new Label();
			this.lblMLSPMISettings = new Label();
			this.label28 = new Label();
			this.label23 = new Label();
			this.label13 = new Label();
			this.lblMLSPMIPhase = new Label();
			this.lblMLSPMIDateRange = new Label();
			this.btnMLSPMISave = new Button();
			this.btnMLSPMIExit = new Button();
			this.btnMLSPMIUpdate = new Button();
			this.btnMLSPMIGenerate = new Button();
			this.btnMLSPMIDelete = new Button();
			this.tabMultiLayersSIMP = new TabPage();
			this.splitContainer1 = new SplitContainer();
			this.splitContainer2 = new SplitContainer();
			this.lblMLSIMPSTRSS = new Label();
			this.label24 = new Label();
			this.btnMLSIMPUpdate = new Button();
			this.TC.SuspendLayout();
			this.tabWorkDone.SuspendLayout();
			((ISupportInitialize)(this.splitContainer7)).BeginInit();
			this.splitContainer7.Panel1.SuspendLayout();
			this.splitContainer7.Panel2.SuspendLayout();
			this.splitContainer7.SuspendLayout();
			((ISupportInitialize)(this.splitContainer8)).BeginInit();
			this.splitContainer8.Panel1.SuspendLayout();
			this.splitContainer8.Panel2.SuspendLayout();
			this.splitContainer8.SuspendLayout();
			this.tabWC.SuspendLayout();
			((ISupportInitialize)(this.splitContainer13)).BeginInit();
			this.splitContainer13.Panel1.SuspendLayout();
			this.splitContainer13.Panel2.SuspendLayout();
			this.splitContainer13.SuspendLayout();
			((ISupportInitialize)(this.splitContainer14)).BeginInit();
			this.splitContainer14.Panel1.SuspendLayout();
			this.splitContainer14.Panel2.SuspendLayout();
			this.splitContainer14.SuspendLayout();
			this.tabTop.SuspendLayout();
			((ISupportInitialize)(this.splitContainer5)).BeginInit();
			this.splitContainer5.Panel1.SuspendLayout();
			this.splitContainer5.Panel2.SuspendLayout();
			this.splitContainer5.SuspendLayout();
			((ISupportInitialize)(this.splitContainer6)).BeginInit();
			this.splitContainer6.Panel1.SuspendLayout();
			this.splitContainer6.Panel2.SuspendLayout();
			this.splitContainer6.SuspendLayout();
			this.tabMultiLayerSPMI.SuspendLayout();
			((ISupportInitialize)(this.splitContainer3)).BeginInit();
			this.splitContainer3.Panel1.SuspendLayout();
			this.splitContainer3.Panel2.SuspendLayout();
			this.splitContainer3.SuspendLayout();
			((ISupportInitialize)(this.splitContainer4)).BeginInit();
			this.splitContainer4.Panel1.SuspendLayout();
			this.splitContainer4.Panel2.SuspendLayout();
			this.splitContainer4.SuspendLayout();
			this.tabMultiLayersSIMP.SuspendLayout();
			((ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((ISupportInitialize)(this.splitContainer2)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblMLSIMPWF
			// 
			this.lblMLSIMPWF.BorderStyle = BorderStyle.FixedSingle;
			this.lblMLSIMPWF.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblMLSIMPWF.Location = new Point(100, 96);
			this.lblMLSIMPWF.Name = "lblMLSIMPWF";
			this.lblMLSIMPWF.Size = new Size(225, 25);
			this.lblMLSIMPWF.TabIndex = 74;
			this.lblMLSIMPWF.TextAlign = ContentAlignment.MiddleLeft;
			this.lblMLSIMPWF.Click += new EventHandler(this.lblMLWF_Click);
			// 
			// lblMLSIMPPhase
			// 
			this.lblMLSIMPPhase.BorderStyle = BorderStyle.FixedSingle;
			this.lblMLSIMPPhase.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblMLSIMPPhase.Location = new Point(100, 60);
			this.lblMLSIMPPhase.Name = "lblMLSIMPPhase";
			this.lblMLSIMPPhase.Size = new Size(225, 25);
			this.lblMLSIMPPhase.TabIndex = 73;
			this.lblMLSIMPPhase.TextAlign = ContentAlignment.MiddleLeft;
			this.lblMLSIMPPhase.Click += new EventHandler(this.lblMLPhase_Click);
			// 
			// lbl2
			// 
			this.lbl2.AutoSize = true;
			this.lbl2.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lbl2.Location = new Point(25, 99);
			this.lbl2.Name = "lbl2";
			this.lbl2.Size = new Size(72, 16);
			this.lbl2.TabIndex = 72;
			this.lbl2.Text = "Work Front";
			this.lbl2.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lbl1
			// 
			this.lbl1.AutoSize = true;
			this.lbl1.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lbl1.Location = new Point(53, 63);
			this.lbl1.Name = "lbl1";
			this.lbl1.Size = new Size(44, 16);
			this.lbl1.TabIndex = 71;
			this.lbl1.Text = "Phase";
			this.lbl1.TextAlign = ContentAlignment.MiddleRight;
			// 
			// txtMLSIMPName
			// 
			this.txtMLSIMPName.Location = new Point(100, 23);
			this.txtMLSIMPName.Name = "txtMLSIMPName";
			this.txtMLSIMPName.Size = new Size(225, 20);
			this.txtMLSIMPName.TabIndex = 104;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label1.Location = new Point(56, 26);
			this.label1.Name = "label1";
			this.label1.Size = new Size(41, 16);
			this.label1.TabIndex = 103;
			this.label1.Text = "Name";
			this.label1.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblMLSIMPSettings
			// 
			this.lblMLSIMPSettings.BorderStyle = BorderStyle.FixedSingle;
			this.lblMLSIMPSettings.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblMLSIMPSettings.Location = new Point(100, 166);
			this.lblMLSIMPSettings.Name = "lblMLSIMPSettings";
			this.lblMLSIMPSettings.Size = new Size(225, 25);
			this.lblMLSIMPSettings.TabIndex = 102;
			this.lblMLSIMPSettings.TextAlign = ContentAlignment.MiddleLeft;
			this.lblMLSIMPSettings.Click += new EventHandler(this.lblSettings_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label2.Location = new Point(42, 169);
			this.label2.Name = "label2";
			this.label2.Size = new Size(55, 16);
			this.label2.TabIndex = 101;
			this.label2.Text = "Settings";
			this.label2.TextAlign = ContentAlignment.BottomLeft;
			// 
			// lblMLSIMPDateRange
			// 
			this.lblMLSIMPDateRange.BorderStyle = BorderStyle.FixedSingle;
			this.lblMLSIMPDateRange.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblMLSIMPDateRange.Location = new Point(100, 272);
			this.lblMLSIMPDateRange.Name = "lblMLSIMPDateRange";
			this.lblMLSIMPDateRange.Size = new Size(225, 25);
			this.lblMLSIMPDateRange.TabIndex = 96;
			this.lblMLSIMPDateRange.TextAlign = ContentAlignment.MiddleLeft;
			this.lblMLSIMPDateRange.Click += new EventHandler(this.lblMLDateRange_Click);
			// 
			// lbl4
			// 
			this.lbl4.AutoSize = true;
			this.lbl4.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lbl4.Location = new Point(22, 275);
			this.lbl4.Name = "lbl4";
			this.lbl4.Size = new Size(75, 16);
			this.lbl4.TabIndex = 92;
			this.lbl4.Text = "Date Range";
			this.lbl4.TextAlign = ContentAlignment.BottomLeft;
			// 
			// lblMLSIMPItem
			// 
			this.lblMLSIMPItem.BorderStyle = BorderStyle.FixedSingle;
			this.lblMLSIMPItem.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblMLSIMPItem.Location = new Point(100, 131);
			this.lblMLSIMPItem.Name = "lblMLSIMPItem";
			this.lblMLSIMPItem.Size = new Size(225, 25);
			this.lblMLSIMPItem.TabIndex = 76;
			this.lblMLSIMPItem.TextAlign = ContentAlignment.MiddleLeft;
			this.lblMLSIMPItem.Click += new EventHandler(this.lblMLItem_Click);
			// 
			// lbl3
			// 
			this.lbl3.AutoSize = true;
			this.lbl3.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lbl3.Location = new Point(65, 134);
			this.lbl3.Name = "lbl3";
			this.lbl3.Size = new Size(32, 16);
			this.lbl3.TabIndex = 75;
			this.lbl3.Text = "Item";
			this.lbl3.TextAlign = ContentAlignment.MiddleRight;
			// 
			// btnMLSIMPGenerate
			// 
			this.btnMLSIMPGenerate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnMLSIMPGenerate.Location = new Point(397, 12);
			this.btnMLSIMPGenerate.Name = "btnMLSIMPGenerate";
			this.btnMLSIMPGenerate.Size = new Size(123, 25);
			this.btnMLSIMPGenerate.TabIndex = 99;
			this.btnMLSIMPGenerate.Text = "Generate";
			this.btnMLSIMPGenerate.UseVisualStyleBackColor = true;
			this.btnMLSIMPGenerate.Click += new EventHandler(this.btnMLGenerate_Click);
			// 
			// btnMLSIMPExit
			// 
			this.btnMLSIMPExit.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnMLSIMPExit.Location = new Point(526, 12);
			this.btnMLSIMPExit.Name = "btnMLSIMPExit";
			this.btnMLSIMPExit.Size = new Size(123, 25);
			this.btnMLSIMPExit.TabIndex = 100;
			this.btnMLSIMPExit.Text = "Exit";
			this.btnMLSIMPExit.UseVisualStyleBackColor = true;
			this.btnMLSIMPExit.Click += new EventHandler(this.btnMLExit_Click);
			// 
			// TVMSIMP
			// 
			this.TVMSIMP.BorderStyle = BorderStyle.FixedSingle;
			this.TVMSIMP.Dock = DockStyle.Fill;
			this.TVMSIMP.DrawMode = TreeViewDrawMode.OwnerDrawText;
			this.TVMSIMP.HideSelection = false;
			this.TVMSIMP.Location = new Point(0, 0);
			this.TVMSIMP.Name = "TVMSIMP";
			this.TVMSIMP.Size = new Size(338, 348);
			this.TVMSIMP.TabIndex = 103;
			this.TVMSIMP.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
			this.TVMSIMP.AfterSelect += new TreeViewEventHandler(this.TV_AfterSelect);
			// 
			// btnMLSIMPSave
			// 
			this.btnMLSIMPSave.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnMLSIMPSave.Location = new Point(10, 12);
			this.btnMLSIMPSave.Name = "btnMLSIMPSave";
			this.btnMLSIMPSave.Size = new Size(123, 25);
			this.btnMLSIMPSave.TabIndex = 105;
			this.btnMLSIMPSave.Text = "Save";
			this.btnMLSIMPSave.UseVisualStyleBackColor = true;
			this.btnMLSIMPSave.Click += new EventHandler(this.btnSave_Click);
			// 
			// btnMLSIMPDelete
			// 
			this.btnMLSIMPDelete.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnMLSIMPDelete.Location = new Point(268, 12);
			this.btnMLSIMPDelete.Name = "btnMLSIMPDelete";
			this.btnMLSIMPDelete.Size = new Size(123, 25);
			this.btnMLSIMPDelete.TabIndex = 106;
			this.btnMLSIMPDelete.Text = "Delete";
			this.btnMLSIMPDelete.UseVisualStyleBackColor = true;
			this.btnMLSIMPDelete.Click += new EventHandler(this.btnDelete_Click);
			// 
			// TC
			// 
			this.TC.Controls.Add(this.tabWorkDone);
			this.TC.Controls.Add(this.tabWC);
			this.TC.Controls.Add(this.tabTop);
			this.TC.Controls.Add(this.tabMultiLayerSPMI);
			this.TC.Controls.Add(this.tabMultiLayersSIMP);
			this.TC.Dock = DockStyle.Fill;
			this.TC.Location = new Point(0, 0);
			this.TC.Name = "TC";
			this.TC.SelectedIndex = 0;
			this.TC.Size = new Size(721, 441);
			this.TC.TabIndex = 107;
			this.TC.SelectedIndexChanged += new EventHandler(this.TC_SelectedIndexChanged);
			// 
			// tabWorkDone
			// 
			this.tabWorkDone.BorderStyle = BorderStyle.FixedSingle;
			this.tabWorkDone.Controls.Add(this.splitContainer7);
			this.tabWorkDone.Location = new Point(4, 22);
			this.tabWorkDone.Name = "tabWorkDone";
			this.tabWorkDone.Padding = new Padding(3);
			this.tabWorkDone.Size = new Size(713, 415);
			this.tabWorkDone.TabIndex = 5;
			this.tabWorkDone.Text = "Work Done";
			this.tabWorkDone.UseVisualStyleBackColor = true;
			// 
			// splitContainer7
			// 
			this.splitContainer7.BorderStyle = BorderStyle.FixedSingle;
			this.splitContainer7.Dock = DockStyle.Fill;
			this.splitContainer7.FixedPanel = FixedPanel.Panel1;
			this.splitContainer7.IsSplitterFixed = true;
			this.splitContainer7.Location = new Point(3, 3);
			this.splitContainer7.Name = "splitContainer7";
			this.splitContainer7.Orientation = Orientation.Horizontal;
			this.splitContainer7.Panel1.Controls.Add(this.splitContainer8);
			this.splitContainer7.Panel2.Controls.Add(this.btnWDSave);
			this.splitContainer7.Panel2.Controls.Add(this.btnWDExit);
			this.splitContainer7.Panel2.Controls.Add(this.btnWDUpdate);
			this.splitContainer7.Panel2.Controls.Add(this.btnWDGenerate);
			this.splitContainer7.Panel2.Controls.Add(this.btnWDDelete);
			this.splitContainer7.Size = new Size(705, 407);
			this.splitContainer7.SplitterDistance = 350;
			this.splitContainer7.TabIndex = 120;
			// 
			// splitContainer8
			// 
			this.splitContainer8.BorderStyle = BorderStyle.FixedSingle;
			this.splitContainer8.Dock = DockStyle.Fill;
			this.splitContainer8.FixedPanel = FixedPanel.Panel1;
			this.splitContainer8.IsSplitterFixed = true;
			this.splitContainer8.Location = new Point(0, 0);
			this.splitContainer8.Name = "splitContainer8";
			this.splitContainer8.Panel1.Controls.Add(this.TVWD);
			this.splitContainer8.Panel2.Controls.Add(this.label9);
			this.splitContainer8.Panel2.Controls.Add(this.lblWDDateRange);
			this.splitContainer8.Panel2.Controls.Add(this.txtWDName);
			this.splitContainer8.Panel2.Controls.Add(this.lblWDStrSS);
			this.splitContainer8.Panel2.Controls.Add(this.label34);
			this.splitContainer8.Panel2.Controls.Add(this.label36);
			this.splitContainer8.Panel2.Controls.Add(this.label38);
			this.splitContainer8.Panel2.Controls.Add(this.lblWDLeft);
			this.splitContainer8.Panel2.Controls.Add(this.label40);
			this.splitContainer8.Panel2.Controls.Add(this.lblWDRight);
			this.splitContainer8.Panel2.Controls.Add(this.lblWDSettings);
			this.splitContainer8.Panel2.Controls.Add(this.label43);
			this.splitContainer8.Panel2.Controls.Add(this.label45);
			this.splitContainer8.Panel2.Controls.Add(this.lblWkPhase);
			this.splitContainer8.Size = new Size(705, 350);
			this.splitContainer8.SplitterDistance = 340;
			this.splitContainer8.TabIndex = 0;
			// 
			// TVWD
			// 
			this.TVWD.BorderStyle = BorderStyle.FixedSingle;
			this.TVWD.Dock = DockStyle.Fill;
			this.TVWD.DrawMode = TreeViewDrawMode.OwnerDrawText;
			this.TVWD.HideSelection = false;
			this.TVWD.Location = new Point(0, 0);
			this.TVWD.Name = "TVWD";
			this.TVWD.Size = new Size(338, 348);
			this.TVWD.TabIndex = 115;
			this.TVWD.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
			this.TVWD.AfterSelect += new TreeViewEventHandler(this.TVWD_AfterSelect);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label9.Location = new Point(22, 275);
			this.label9.Name = "label9";
			this.label9.Size = new Size(75, 16);
			this.label9.TabIndex = 109;
			this.label9.Text = "Date Range";
			this.label9.TextAlign = ContentAlignment.BottomLeft;
			// 
			// lblWDDateRange
			// 
			this.lblWDDateRange.BorderStyle = BorderStyle.FixedSingle;
			this.lblWDDateRange.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblWDDateRange.Location = new Point(100, 272);
			this.lblWDDateRange.Name = "lblWDDateRange";
			this.lblWDDateRange.Size = new Size(225, 25);
			this.lblWDDateRange.TabIndex = 110;
			this.lblWDDateRange.TextAlign = ContentAlignment.MiddleLeft;
			this.lblWDDateRange.Click += new EventHandler(this.lblWDDateRange_Click);
			// 
			// txtWDName
			// 
			this.txtWDName.Location = new Point(100, 23);
			this.txtWDName.Name = "txtWDName";
			this.txtWDName.Size = new Size(225, 20);
			this.txtWDName.TabIndex = 104;
			// 
			// lblWDStrSS
			// 
			this.lblWDStrSS.BorderStyle = BorderStyle.FixedSingle;
			this.lblWDStrSS.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblWDStrSS.Location = new Point(100, 205);
			this.lblWDStrSS.Name = "lblWDStrSS";
			this.lblWDStrSS.Size = new Size(225, 25);
			this.lblWDStrSS.TabIndex = 108;
			this.lblWDStrSS.TextAlign = ContentAlignment.MiddleLeft;
			this.lblWDStrSS.Click += new EventHandler(this.lblWDStrSS_Click);
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label34.Location = new Point(53, 63);
			this.label34.Name = "label34";
			this.label34.Size = new Size(44, 16);
			this.label34.TabIndex = 71;
			this.label34.Text = "Phase";
			this.label34.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label36.Location = new Point(15, 208);
			this.label36.Name = "label36";
			this.label36.Size = new Size(82, 16);
			this.label36.TabIndex = 107;
			this.label36.Text = "Structure SS";
			this.label36.TextAlign = ContentAlignment.BottomLeft;
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label38.Location = new Point(6, 135);
			this.label38.Name = "label38";
			this.label38.Size = new Size(91, 16);
			this.label38.TabIndex = 75;
			this.label38.Text = "Right WF Item";
			this.label38.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblWDLeft
			// 
			this.lblWDLeft.BorderStyle = BorderStyle.FixedSingle;
			this.lblWDLeft.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblWDLeft.Location = new Point(100, 96);
			this.lblWDLeft.Name = "lblWDLeft";
			this.lblWDLeft.Size = new Size(225, 25);
			this.lblWDLeft.TabIndex = 74;
			this.lblWDLeft.TextAlign = ContentAlignment.MiddleLeft;
			this.lblWDLeft.Click += new EventHandler(this.lblWDLeft_Click);
			// 
			// label40
			// 
			this.label40.AutoSize = true;
			this.label40.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label40.Location = new Point(56, 26);
			this.label40.Name = "label40";
			this.label40.Size = new Size(41, 16);
			this.label40.TabIndex = 103;
			this.label40.Text = "Name";
			this.label40.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblWDRight
			// 
			this.lblWDRight.BorderStyle = BorderStyle.FixedSingle;
			this.lblWDRight.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblWDRight.Location = new Point(100, 131);
			this.lblWDRight.Name = "lblWDRight";
			this.lblWDRight.Size = new Size(225, 25);
			this.lblWDRight.TabIndex = 76;
			this.lblWDRight.TextAlign = ContentAlignment.MiddleLeft;
			this.lblWDRight.Click += new EventHandler(this.lblWDRight_Click);
			// 
			// lblWDSettings
			// 
			this.lblWDSettings.BorderStyle = BorderStyle.FixedSingle;
			this.lblWDSettings.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblWDSettings.Location = new Point(100, 167);
			this.lblWDSettings.Name = "lblWDSettings";
			this.lblWDSettings.Size = new Size(225, 25);
			this.lblWDSettings.TabIndex = 102;
			this.lblWDSettings.TextAlign = ContentAlignment.MiddleLeft;
			this.lblWDSettings.Click += new EventHandler(this.lblWDSettings_Click);
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label43.Location = new Point(7, 100);
			this.label43.Name = "label43";
			this.label43.Size = new Size(90, 16);
			this.label43.TabIndex = 72;
			this.label43.Text = "Left - WF Item";
			this.label43.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label45
			// 
			this.label45.AutoSize = true;
			this.label45.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label45.Location = new Point(42, 170);
			this.label45.Name = "label45";
			this.label45.Size = new Size(55, 16);
			this.label45.TabIndex = 101;
			this.label45.Text = "Settings";
			this.label45.TextAlign = ContentAlignment.BottomLeft;
			// 
			// lblWkPhase
			// 
			this.lblWkPhase.BorderStyle = BorderStyle.FixedSingle;
			this.lblWkPhase.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblWkPhase.Location = new Point(100, 60);
			this.lblWkPhase.Name = "lblWkPhase";
			this.lblWkPhase.Size = new Size(225, 25);
			this.lblWkPhase.TabIndex = 73;
			this.lblWkPhase.TextAlign = ContentAlignment.MiddleLeft;
			this.lblWkPhase.Click += new EventHandler(this.lblWDPhase_Click);
			// 
			// btnWDSave
			// 
			this.btnWDSave.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnWDSave.Location = new Point(10, 12);
			this.btnWDSave.Name = "btnWDSave";
			this.btnWDSave.Size = new Size(123, 25);
			this.btnWDSave.TabIndex = 116;
			this.btnWDSave.Text = "Save";
			this.btnWDSave.UseVisualStyleBackColor = true;
			this.btnWDSave.Click += new EventHandler(this.btnWDSave_Click);
			// 
			// btnWDExit
			// 
			this.btnWDExit.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnWDExit.Location = new Point(526, 12);
			this.btnWDExit.Name = "btnWDExit";
			this.btnWDExit.Size = new Size(123, 25);
			this.btnWDExit.TabIndex = 114;
			this.btnWDExit.Text = "Exit";
			this.btnWDExit.UseVisualStyleBackColor = true;
			this.btnWDExit.Click += new EventHandler(this.btnWIPExit_Click);
			// 
			// btnWDUpdate
			// 
			this.btnWDUpdate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnWDUpdate.Location = new Point(139, 12);
			this.btnWDUpdate.Name = "btnWDUpdate";
			this.btnWDUpdate.Size = new Size(123, 25);
			this.btnWDUpdate.TabIndex = 118;
			this.btnWDUpdate.Text = "Update";
			this.btnWDUpdate.UseVisualStyleBackColor = true;
			this.btnWDUpdate.Click += new EventHandler(this.btnWDUpdate_Click);
			// 
			// btnWDGenerate
			// 
			this.btnWDGenerate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnWDGenerate.Location = new Point(397, 12);
			this.btnWDGenerate.Name = "btnWDGenerate";
			this.btnWDGenerate.Size = new Size(123, 25);
			this.btnWDGenerate.TabIndex = 113;
			this.btnWDGenerate.Text = "Generate";
			this.btnWDGenerate.UseVisualStyleBackColor = true;
			this.btnWDGenerate.Click += new EventHandler(this.btnWDGenerate_Click);
			// 
			// btnWDDelete
			// 
			this.btnWDDelete.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnWDDelete.Location = new Point(268, 12);
			this.btnWDDelete.Name = "btnWDDelete";
			this.btnWDDelete.Size = new Size(123, 25);
			this.btnWDDelete.TabIndex = 117;
			this.btnWDDelete.Text = "Delete";
			this.btnWDDelete.UseVisualStyleBackColor = true;
			this.btnWDDelete.Click += new EventHandler(this.btnWDDelete_Click);
			// 
			// tabWC
			// 
			this.tabWC.BorderStyle = BorderStyle.FixedSingle;
			this.tabWC.Controls.Add(this.splitContainer13);
			this.tabWC.Location = new Point(4, 22);
			this.tabWC.Name = "tabWC";
			this.tabWC.Padding = new Padding(3);
			this.tabWC.Size = new Size(713, 415);
			this.tabWC.TabIndex = 6;
			this.tabWC.Text = "Work Complete / W.I.P.";
			this.tabWC.UseVisualStyleBackColor = true;
			// 
			// splitContainer13
			// 
			this.splitContainer13.BorderStyle = BorderStyle.FixedSingle;
			this.splitContainer13.Dock = DockStyle.Fill;
			this.splitContainer13.FixedPanel = FixedPanel.Panel1;
			this.splitContainer13.IsSplitterFixed = true;
			this.splitContainer13.Location = new Point(3, 3);
			this.splitContainer13.Name = "splitContainer13";
			this.splitContainer13.Orientation = Orientation.Horizontal;
			this.splitContainer13.Panel1.Controls.Add(this.splitContainer14);
			this.splitContainer13.Panel2.Controls.Add(this.btnWCSave);
			this.splitContainer13.Panel2.Controls.Add(this.btnWCExit);
			this.splitContainer13.Panel2.Controls.Add(this.btnWCUpdate);
			this.splitContainer13.Panel2.Controls.Add(this.btnWCGenerate);
			this.splitContainer13.Panel2.Controls.Add(this.btnWCDelete);
			this.splitContainer13.Size = new Size(705, 407);
			this.splitContainer13.SplitterDistance = 350;
			this.splitContainer13.TabIndex = 121;
			// 
			// splitContainer14
			// 
			this.splitContainer14.BorderStyle = BorderStyle.FixedSingle;
			this.splitContainer14.Dock = DockStyle.Fill;
			this.splitContainer14.FixedPanel = FixedPanel.Panel1;
			this.splitContainer14.IsSplitterFixed = true;
			this.splitContainer14.Location = new Point(0, 0);
			this.splitContainer14.Name = "splitContainer14";
			this.splitContainer14.Panel1.Controls.Add(this.TVWC);
			this.splitContainer14.Panel2.Controls.Add(this.label10);
			this.splitContainer14.Panel2.Controls.Add(this.cmbWCMonths);
			this.splitContainer14.Panel2.Controls.Add(this.txtWCName);
			this.splitContainer14.Panel2.Controls.Add(this.lblWCStrSS);
			this.splitContainer14.Panel2.Controls.Add(this.label39);
			this.splitContainer14.Panel2.Controls.Add(this.label41);
			this.splitContainer14.Panel2.Controls.Add(this.label42);
			this.splitContainer14.Panel2.Controls.Add(this.lblWCLeft);
			this.splitContainer14.Panel2.Controls.Add(this.label47);
			this.splitContainer14.Panel2.Controls.Add(this.lblWCRight);
			this.splitContainer14.Panel2.Controls.Add(this.lblWCSettings);
			this.splitContainer14.Panel2.Controls.Add(this.label51);
			this.splitContainer14.Panel2.Controls.Add(this.label53);
			this.splitContainer14.Panel2.Controls.Add(this.lblWCPhase);
			this.splitContainer14.Size = new Size(705, 350);
			this.splitContainer14.SplitterDistance = 340;
			this.splitContainer14.TabIndex = 0;
			// 
			// TVWC
			// 
			this.TVWC.BorderStyle = BorderStyle.FixedSingle;
			this.TVWC.Dock = DockStyle.Fill;
			this.TVWC.DrawMode = TreeViewDrawMode.OwnerDrawText;
			this.TVWC.HideSelection = false;
			this.TVWC.Location = new Point(0, 0);
			this.TVWC.Name = "TVWC";
			this.TVWC.Size = new Size(338, 348);
			this.TVWC.TabIndex = 115;
			this.TVWC.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
			this.TVWC.AfterSelect += new TreeViewEventHandler(this.TVWC_AfterSelect);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label10.Location = new Point(28, 245);
			this.label10.Name = "label10";
			this.label10.Size = new Size(69, 16);
			this.label10.TabIndex = 110;
			this.label10.Text = "WC Month";
			this.label10.TextAlign = ContentAlignment.BottomLeft;
			// 
			// cmbWCMonths
			// 
			this.cmbWCMonths.FormattingEnabled = true;
			this.cmbWCMonths.Location = new Point(100, 242);
			this.cmbWCMonths.Name = "cmbWCMonths";
			this.cmbWCMonths.Size = new Size(225, 21);
			this.cmbWCMonths.TabIndex = 109;
			this.cmbWCMonths.SelectedIndexChanged += new EventHandler(this.cmbWCMonths_SelectedIndexChanged);
			// 
			// txtWCName
			// 
			this.txtWCName.Location = new Point(100, 23);
			this.txtWCName.Name = "txtWCName";
			this.txtWCName.Size = new Size(225, 20);
			this.txtWCName.TabIndex = 104;
			// 
			// lblWCStrSS
			// 
			this.lblWCStrSS.BorderStyle = BorderStyle.FixedSingle;
			this.lblWCStrSS.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblWCStrSS.Location = new Point(100, 205);
			this.lblWCStrSS.Name = "lblWCStrSS";
			this.lblWCStrSS.Size = new Size(225, 25);
			this.lblWCStrSS.TabIndex = 108;
			this.lblWCStrSS.TextAlign = ContentAlignment.MiddleLeft;
			this.lblWCStrSS.Click += new EventHandler(this.lblWCStrSS_Click);
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label39.Location = new Point(53, 63);
			this.label39.Name = "label39";
			this.label39.Size = new Size(44, 16);
			this.label39.TabIndex = 71;
			this.label39.Text = "Phase";
			this.label39.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.label41.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label41.Location = new Point(15, 208);
			this.label41.Name = "label41";
			this.label41.Size = new Size(82, 16);
			this.label41.TabIndex = 107;
			this.label41.Text = "Structure SS";
			this.label41.TextAlign = ContentAlignment.BottomLeft;
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label42.Location = new Point(6, 135);
			this.label42.Name = "label42";
			this.label42.Size = new Size(91, 16);
			this.label42.TabIndex = 75;
			this.label42.Text = "Right WF Item";
			this.label42.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblWCLeft
			// 
			this.lblWCLeft.BorderStyle = BorderStyle.FixedSingle;
			this.lblWCLeft.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblWCLeft.Location = new Point(100, 96);
			this.lblWCLeft.Name = "lblWCLeft";
			this.lblWCLeft.Size = new Size(225, 25);
			this.lblWCLeft.TabIndex = 74;
			this.lblWCLeft.TextAlign = ContentAlignment.MiddleLeft;
			this.lblWCLeft.Click += new EventHandler(this.lblWCLeft_Click);
			// 
			// label47
			// 
			this.label47.AutoSize = true;
			this.label47.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label47.Location = new Point(56, 26);
			this.label47.Name = "label47";
			this.label47.Size = new Size(41, 16);
			this.label47.TabIndex = 103;
			this.label47.Text = "Name";
			this.label47.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblWCRight
			// 
			this.lblWCRight.BorderStyle = BorderStyle.FixedSingle;
			this.lblWCRight.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblWCRight.Location = new Point(100, 131);
			this.lblWCRight.Name = "lblWCRight";
			this.lblWCRight.Size = new Size(225, 25);
			this.lblWCRight.TabIndex = 76;
			this.lblWCRight.TextAlign = ContentAlignment.MiddleLeft;
			this.lblWCRight.Click += new EventHandler(this.lblWCRight_Click);
			// 
			// lblWCSettings
			// 
			this.lblWCSettings.BorderStyle = BorderStyle.FixedSingle;
			this.lblWCSettings.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblWCSettings.Location = new Point(100, 167);
			this.lblWCSettings.Name = "lblWCSettings";
			this.lblWCSettings.Size = new Size(225, 25);
			this.lblWCSettings.TabIndex = 102;
			this.lblWCSettings.TextAlign = ContentAlignment.MiddleLeft;
			this.lblWCSettings.Click += new EventHandler(this.lblWCSettings_Click);
			// 
			// label51
			// 
			this.label51.AutoSize = true;
			this.label51.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label51.Location = new Point(7, 100);
			this.label51.Name = "label51";
			this.label51.Size = new Size(82, 16);
			this.label51.TabIndex = 72;
			this.label51.Text = "Left WF Item";
			this.label51.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label53
			// 
			this.label53.AutoSize = true;
			this.label53.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label53.Location = new Point(42, 170);
			this.label53.Name = "label53";
			this.label53.Size = new Size(55, 16);
			this.label53.TabIndex = 101;
			this.label53.Text = "Settings";
			this.label53.TextAlign = ContentAlignment.BottomLeft;
			// 
			// lblWCPhase
			// 
			this.lblWCPhase.BorderStyle = BorderStyle.FixedSingle;
			this.lblWCPhase.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblWCPhase.Location = new Point(100, 60);
			this.lblWCPhase.Name = "lblWCPhase";
			this.lblWCPhase.Size = new Size(225, 25);
			this.lblWCPhase.TabIndex = 73;
			this.lblWCPhase.TextAlign = ContentAlignment.MiddleLeft;
			this.lblWCPhase.Click += new EventHandler(this.lblWCPhase_Click);
			// 
			// btnWCSave
			// 
			this.btnWCSave.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnWCSave.Location = new Point(10, 12);
			this.btnWCSave.Name = "btnWCSave";
			this.btnWCSave.Size = new Size(123, 25);
			this.btnWCSave.TabIndex = 116;
			this.btnWCSave.Text = "Save";
			this.btnWCSave.UseVisualStyleBackColor = true;
			this.btnWCSave.Click += new EventHandler(this.btnWCSave_Click);
			// 
			// btnWCExit
			// 
			this.btnWCExit.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnWCExit.Location = new Point(526, 12);
			this.btnWCExit.Name = "btnWCExit";
			this.btnWCExit.Size = new Size(123, 25);
			this.btnWCExit.TabIndex = 114;
			this.btnWCExit.Text = "Exit";
			this.btnWCExit.UseVisualStyleBackColor = true;
			this.btnWCExit.Click += new EventHandler(this.btnWCExit_Click);
			// 
			// btnWCUpdate
			// 
			this.btnWCUpdate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnWCUpdate.Location = new Point(139, 12);
			this.btnWCUpdate.Name = "btnWCUpdate";
			this.btnWCUpdate.Size = new Size(123, 25);
			this.btnWCUpdate.TabIndex = 118;
			this.btnWCUpdate.Text = "Update";
			this.btnWCUpdate.UseVisualStyleBackColor = true;
			this.btnWCUpdate.Click += new EventHandler(this.btnWCUpdate_Click);
			// 
			// btnWCGenerate
			// 
			this.btnWCGenerate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnWCGenerate.Location = new Point(397, 12);
			this.btnWCGenerate.Name = "btnWCGenerate";
			this.btnWCGenerate.Size = new Size(123, 25);
			this.btnWCGenerate.TabIndex = 113;
			this.btnWCGenerate.Text = "Generate";
			this.btnWCGenerate.UseVisualStyleBackColor = true;
			this.btnWCGenerate.Click += new EventHandler(this.btnWCGenerate_Click);
			// 
			// btnWCDelete
			// 
			this.btnWCDelete.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnWCDelete.Location = new Point(268, 12);
			this.btnWCDelete.Name = "btnWCDelete";
			this.btnWCDelete.Size = new Size(123, 25);
			this.btnWCDelete.TabIndex = 117;
			this.btnWCDelete.Text = "Delete";
			this.btnWCDelete.UseVisualStyleBackColor = true;
			this.btnWCDelete.Click += new EventHandler(this.btnWCDelete_Click);
			// 
			// tabTop
			// 
			this.tabTop.BorderStyle = BorderStyle.FixedSingle;
			this.tabTop.Controls.Add(this.splitContainer5);
			this.tabTop.Location = new Point(4, 22);
			this.tabTop.Name = "tabTop";
			this.tabTop.Padding = new Padding(3);
			this.tabTop.Size = new Size(713, 415);
			this.tabTop.TabIndex = 1;
			this.tabTop.Text = "Top Layer";
			this.tabTop.UseVisualStyleBackColor = true;
			// 
			// splitContainer5
			// 
			this.splitContainer5.BorderStyle = BorderStyle.FixedSingle;
			this.splitContainer5.Dock = DockStyle.Fill;
			this.splitContainer5.FixedPanel = FixedPanel.Panel1;
			this.splitContainer5.IsSplitterFixed = true;
			this.splitContainer5.Location = new Point(3, 3);
			this.splitContainer5.Name = "splitContainer5";
			this.splitContainer5.Orientation = Orientation.Horizontal;
			this.splitContainer5.Panel1.Controls.Add(this.splitContainer6);
			this.splitContainer5.Panel2.Controls.Add(this.btnTLUpdate);
			this.splitContainer5.Panel2.Controls.Add(this.btnTLExit);
			this.splitContainer5.Panel2.Controls.Add(this.btnTLDelete);
			this.splitContainer5.Panel2.Controls.Add(this.btnTLSave);
			this.splitContainer5.Panel2.Controls.Add(this.btnTLGenerate);
			this.splitContainer5.Size = new Size(705, 407);
			this.splitContainer5.SplitterDistance = 350;
			this.splitContainer5.TabIndex = 120;
			// 
			// splitContainer6
			// 
			this.splitContainer6.BorderStyle = BorderStyle.FixedSingle;
			this.splitContainer6.Dock = DockStyle.Fill;
			this.splitContainer6.FixedPanel = FixedPanel.Panel1;
			this.splitContainer6.IsSplitterFixed = true;
			this.splitContainer6.Location = new Point(0, 0);
			this.splitContainer6.Name = "splitContainer6";
			this.splitContainer6.Panel1.Controls.Add(this.TVTopLayer);
			this.splitContainer6.Panel2.Controls.Add(this.label11);
			this.splitContainer6.Panel2.Controls.Add(this.lblTLItems);
			this.splitContainer6.Panel2.Controls.Add(this.label14);
			this.splitContainer6.Panel2.Controls.Add(this.label17);
			this.splitContainer6.Panel2.Controls.Add(this.lblTLDateRange);
			this.splitContainer6.Panel2.Controls.Add(this.txtTLName);
			this.splitContainer6.Panel2.Controls.Add(this.lblTLSTRSS);
			this.splitContainer6.Panel2.Controls.Add(this.label12);
			this.splitContainer6.Panel2.Controls.Add(this.label31);
			this.splitContainer6.Panel2.Controls.Add(this.lblTLWorkFronts);
			this.splitContainer6.Panel2.Controls.Add(this.label3);
			this.splitContainer6.Panel2.Controls.Add(this.lblTLSettings);
			this.splitContainer6.Panel2.Controls.Add(this.lblTLPhase);
			this.splitContainer6.Panel2.Controls.Add(this.label5);
			this.splitContainer6.Size = new Size(705, 350);
			this.splitContainer6.SplitterDistance = 340;
			this.splitContainer6.TabIndex = 0;
			// 
			// TVTopLayer
			// 
			this.TVTopLayer.BorderStyle = BorderStyle.FixedSingle;
			this.TVTopLayer.Dock = DockStyle.Fill;
			this.TVTopLayer.DrawMode = TreeViewDrawMode.OwnerDrawText;
			this.TVTopLayer.HideSelection = false;
			this.TVTopLayer.Location = new Point(0, 0);
			this.TVTopLayer.Name = "TVTopLayer";
			this.TVTopLayer.Size = new Size(338, 348);
			this.TVTopLayer.TabIndex = 110;
			this.TVTopLayer.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
			this.TVTopLayer.AfterSelect += new TreeViewEventHandler(this.TVTopLayer_AfterSelect);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label11.Location = new Point(5, 134);
			this.label11.Name = "label11";
			this.label11.Size = new Size(98, 16);
			this.label11.TabIndex = 114;
			this.label11.Text = "Item SS (Seq *)";
			this.label11.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblTLItems
			// 
			this.lblTLItems.BorderStyle = BorderStyle.FixedSingle;
			this.lblTLItems.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblTLItems.Location = new Point(115, 131);
			this.lblTLItems.Name = "lblTLItems";
			this.lblTLItems.Size = new Size(225, 25);
			this.lblTLItems.TabIndex = 115;
			this.lblTLItems.TextAlign = ContentAlignment.MiddleLeft;
			this.lblTLItems.Click += new EventHandler(this.lblTLItems_Click);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label14.Location = new Point(4, 100);
			this.label14.Name = "label14";
			this.label14.Size = new Size(90, 16);
			this.label14.TabIndex = 113;
			this.label14.Text = "WF SS/Single";
			this.label14.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label17.Location = new Point(22, 275);
			this.label17.Name = "label17";
			this.label17.Size = new Size(75, 16);
			this.label17.TabIndex = 111;
			this.label17.Text = "Date Range";
			this.label17.TextAlign = ContentAlignment.BottomLeft;
			// 
			// lblTLDateRange
			// 
			this.lblTLDateRange.BorderStyle = BorderStyle.FixedSingle;
			this.lblTLDateRange.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblTLDateRange.Location = new Point(115, 272);
			this.lblTLDateRange.Name = "lblTLDateRange";
			this.lblTLDateRange.Size = new Size(225, 25);
			this.lblTLDateRange.TabIndex = 112;
			this.lblTLDateRange.TextAlign = ContentAlignment.MiddleLeft;
			this.lblTLDateRange.Click += new EventHandler(this.lblTLDateRange_Click);
			// 
			// txtTLName
			// 
			this.txtTLName.Location = new Point(115, 23);
			this.txtTLName.Name = "txtTLName";
			this.txtTLName.Size = new Size(225, 20);
			this.txtTLName.TabIndex = 104;
			// 
			// lblTLSTRSS
			// 
			this.lblTLSTRSS.BorderStyle = BorderStyle.FixedSingle;
			this.lblTLSTRSS.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblTLSTRSS.Location = new Point(115, 202);
			this.lblTLSTRSS.Name = "lblTLSTRSS";
			this.lblTLSTRSS.Size = new Size(225, 25);
			this.lblTLSTRSS.TabIndex = 110;
			this.lblTLSTRSS.TextAlign = ContentAlignment.MiddleLeft;
			this.lblTLSTRSS.Click += new EventHandler(this.lblTLSTRSS_Click);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label12.Location = new Point(53, 63);
			this.label12.Name = "label12";
			this.label12.Size = new Size(44, 16);
			this.label12.TabIndex = 71;
			this.label12.Text = "Phase";
			this.label12.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label31.Location = new Point(15, 205);
			this.label31.Name = "label31";
			this.label31.Size = new Size(82, 16);
			this.label31.TabIndex = 109;
			this.label31.Text = "Structure SS";
			this.label31.TextAlign = ContentAlignment.BottomLeft;
			// 
			// lblTLWorkFronts
			// 
			this.lblTLWorkFronts.BorderStyle = BorderStyle.FixedSingle;
			this.lblTLWorkFronts.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblTLWorkFronts.Location = new Point(115, 96);
			this.lblTLWorkFronts.Name = "lblTLWorkFronts";
			this.lblTLWorkFronts.Size = new Size(225, 25);
			this.lblTLWorkFronts.TabIndex = 74;
			this.lblTLWorkFronts.TextAlign = ContentAlignment.MiddleLeft;
			this.lblTLWorkFronts.Click += new EventHandler(this.lblTLWF_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label3.Location = new Point(56, 26);
			this.label3.Name = "label3";
			this.label3.Size = new Size(41, 16);
			this.label3.TabIndex = 103;
			this.label3.Text = "Name";
			this.label3.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblTLSettings
			// 
			this.lblTLSettings.BorderStyle = BorderStyle.FixedSingle;
			this.lblTLSettings.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblTLSettings.Location = new Point(115, 166);
			this.lblTLSettings.Name = "lblTLSettings";
			this.lblTLSettings.Size = new Size(225, 25);
			this.lblTLSettings.TabIndex = 102;
			this.lblTLSettings.TextAlign = ContentAlignment.MiddleLeft;
			this.lblTLSettings.Click += new EventHandler(this.lblTLSettings_Click);
			// 
			// lblTLPhase
			// 
			this.lblTLPhase.BorderStyle = BorderStyle.FixedSingle;
			this.lblTLPhase.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblTLPhase.Location = new Point(115, 60);
			this.lblTLPhase.Name = "lblTLPhase";
			this.lblTLPhase.Size = new Size(225, 25);
			this.lblTLPhase.TabIndex = 73;
			this.lblTLPhase.TextAlign = ContentAlignment.MiddleLeft;
			this.lblTLPhase.Click += new EventHandler(this.lblTLPhase_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label5.Location = new Point(42, 169);
			this.label5.Name = "label5";
			this.label5.Size = new Size(55, 16);
			this.label5.TabIndex = 101;
			this.label5.Text = "Settings";
			this.label5.TextAlign = ContentAlignment.BottomLeft;
			// 
			// btnTLUpdate
			// 
			this.btnTLUpdate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnTLUpdate.Location = new Point(139, 12);
			this.btnTLUpdate.Name = "btnTLUpdate";
			this.btnTLUpdate.Size = new Size(123, 25);
			this.btnTLUpdate.TabIndex = 119;
			this.btnTLUpdate.Text = "Update";
			this.btnTLUpdate.UseVisualStyleBackColor = true;
			this.btnTLUpdate.Click += new EventHandler(this.btnTLUpdate_Click);
			// 
			// btnTLExit
			// 
			this.btnTLExit.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnTLExit.Location = new Point(526, 12);
			this.btnTLExit.Name = "btnTLExit";
			this.btnTLExit.Size = new Size(123, 25);
			this.btnTLExit.TabIndex = 109;
			this.btnTLExit.Text = "Exit";
			this.btnTLExit.UseVisualStyleBackColor = true;
			this.btnTLExit.Click += new EventHandler(this.btnTLExit_Click);
			// 
			// btnTLDelete
			// 
			this.btnTLDelete.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnTLDelete.Location = new Point(268, 12);
			this.btnTLDelete.Name = "btnTLDelete";
			this.btnTLDelete.Size = new Size(123, 25);
			this.btnTLDelete.TabIndex = 112;
			this.btnTLDelete.Text = "Delete";
			this.btnTLDelete.UseVisualStyleBackColor = true;
			this.btnTLDelete.Click += new EventHandler(this.btnTLDelete_Click);
			// 
			// btnTLSave
			// 
			this.btnTLSave.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnTLSave.Location = new Point(10, 12);
			this.btnTLSave.Name = "btnTLSave";
			this.btnTLSave.Size = new Size(123, 25);
			this.btnTLSave.TabIndex = 111;
			this.btnTLSave.Text = "Save";
			this.btnTLSave.UseVisualStyleBackColor = true;
			this.btnTLSave.Click += new EventHandler(this.btnTLSave_Click);
			// 
			// btnTLGenerate
			// 
			this.btnTLGenerate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnTLGenerate.Location = new Point(397, 12);
			this.btnTLGenerate.Name = "btnTLGenerate";
			this.btnTLGenerate.Size = new Size(123, 25);
			this.btnTLGenerate.TabIndex = 108;
			this.btnTLGenerate.Text = "Generate";
			this.btnTLGenerate.UseVisualStyleBackColor = true;
			this.btnTLGenerate.Click += new EventHandler(this.btnTLGenerate_Click);
			// 
			// tabMultiLayerSPMI
			// 
			this.tabMultiLayerSPMI.BorderStyle = BorderStyle.FixedSingle;
			this.tabMultiLayerSPMI.Controls.Add(this.splitContainer3);
			this.tabMultiLayerSPMI.Location = new Point(4, 22);
			this.tabMultiLayerSPMI.Name = "tabMultiLayerSPMI";
			this.tabMultiLayerSPMI.Padding = new Padding(3);
			this.tabMultiLayerSPMI.Size = new Size(713, 415);
			this.tabMultiLayerSPMI.TabIndex = 3;
			this.tabMultiLayerSPMI.Text = "Single Phase Multi Items";
			this.tabMultiLayerSPMI.UseVisualStyleBackColor = true;
			// 
			// splitContainer3
			// 
			this.splitContainer3.BorderStyle = BorderStyle.FixedSingle;
			this.splitContainer3.Dock = DockStyle.Fill;
			this.splitContainer3.FixedPanel = FixedPanel.Panel1;
			this.splitContainer3.IsSplitterFixed = true;
			this.splitContainer3.Location = new Point(3, 3);
			this.splitContainer3.Name = "splitContainer3";
			this.splitContainer3.Orientation = Orientation.Horizontal;
			this.splitContainer3.Panel1.Controls.Add(this.splitContainer4);
			this.splitContainer3.Panel2.Controls.Add(this.btnMLSPMISave);
			this.splitContainer3.Panel2.Controls.Add(this.btnMLSPMIExit);
			this.splitContainer3.Panel2.Controls.Add(this.btnMLSPMIUpdate);
			this.splitContainer3.Panel2.Controls.Add(this.btnMLSPMIGenerate);
			this.splitContainer3.Panel2.Controls.Add(this.btnMLSPMIDelete);
			this.splitContainer3.Size = new Size(705, 407);
			this.splitContainer3.SplitterDistance = 350;
			this.splitContainer3.TabIndex = 119;
			// 
			// splitContainer4
			// 
			this.splitContainer4.BorderStyle = BorderStyle.FixedSingle;
			this.splitContainer4.Dock = DockStyle.Fill;
			this.splitContainer4.FixedPanel = FixedPanel.Panel1;
			this.splitContainer4.IsSplitterFixed = true;
			this.splitContainer4.Location = new Point(0, 0);
			this.splitContainer4.Name = "splitContainer4";
			this.splitContainer4.Panel1.Controls.Add(this.TVMSPMI);
			this.splitContainer4.Panel2.Controls.Add(this.txtMLSPMIName);
			this.splitContainer4.Panel2.Controls.Add(this.lblMLSPMISTRSS);
			this.splitContainer4.Panel2.Controls.Add(this.label26);
			this.splitContainer4.Panel2.Controls.Add(this.label27);
			this.splitContainer4.Panel2.Controls.Add(this.label25);
			this.splitContainer4.Panel2.Controls.Add(this.lblMLSPMIWF);
			this.splitContainer4.Panel2.Controls.Add(this.label6);
			this.splitContainer4.Panel2.Controls.Add(this.lblMLSPMIItem);
			this.splitContainer4.Panel2.Controls.Add(this.lblMLSPMISettings);
			this.splitContainer4.Panel2.Controls.Add(this.label28);
			this.splitContainer4.Panel2.Controls.Add(this.label23);
			this.splitContainer4.Panel2.Controls.Add(this.label13);
			this.splitContainer4.Panel2.Controls.Add(this.lblMLSPMIPhase);
			this.splitContainer4.Panel2.Controls.Add(this.lblMLSPMIDateRange);
			this.splitContainer4.Size = new Size(705, 350);
			this.splitContainer4.SplitterDistance = 340;
			this.splitContainer4.TabIndex = 0;
			// 
			// TVMSPMI
			// 
			this.TVMSPMI.BorderStyle = BorderStyle.FixedSingle;
			this.TVMSPMI.Dock = DockStyle.Fill;
			this.TVMSPMI.DrawMode = TreeViewDrawMode.OwnerDrawText;
			this.TVMSPMI.HideSelection = false;
			this.TVMSPMI.Location = new Point(0, 0);
			this.TVMSPMI.Name = "TVMSPMI";
			this.TVMSPMI.Size = new Size(338, 348);
			this.TVMSPMI.TabIndex = 115;
			this.TVMSPMI.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
			this.TVMSPMI.AfterSelect += new TreeViewEventHandler(this.TVMLayerSPMI_AfterSelect);
			// 
			// txtMLSPMIName
			// 
			this.txtMLSPMIName.Location = new Point(100, 23);
			this.txtMLSPMIName.Name = "txtMLSPMIName";
			this.txtMLSPMIName.Size = new Size(225, 20);
			this.txtMLSPMIName.TabIndex = 104;
			// 
			// lblMLSPMISTRSS
			// 
			this.lblMLSPMISTRSS.BorderStyle = BorderStyle.FixedSingle;
			this.lblMLSPMISTRSS.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblMLSPMISTRSS.Location = new Point(100, 202);
			this.lblMLSPMISTRSS.Name = "lblMLSPMISTRSS";
			this.lblMLSPMISTRSS.Size = new Size(225, 25);
			this.lblMLSPMISTRSS.TabIndex = 108;
			this.lblMLSPMISTRSS.TextAlign = ContentAlignment.MiddleLeft;
			this.lblMLSPMISTRSS.Click += new EventHandler(this.lblMLSPMISTRSS_Click);
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label26.Location = new Point(53, 63);
			this.label26.Name = "label26";
			this.label26.Size = new Size(44, 16);
			this.label26.TabIndex = 71;
			this.label26.Text = "Phase";
			this.label26.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label27.Location = new Point(15, 205);
			this.label27.Name = "label27";
			this.label27.Size = new Size(82, 16);
			this.label27.TabIndex = 107;
			this.label27.Text = "Structure SS";
			this.label27.TextAlign = ContentAlignment.BottomLeft;
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label25.Location = new Point(65, 134);
			this.label25.Name = "label25";
			this.label25.Size = new Size(32, 16);
			this.label25.TabIndex = 75;
			this.label25.Text = "Item";
			this.label25.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblMLSPMIWF
			// 
			this.lblMLSPMIWF.BorderStyle = BorderStyle.FixedSingle;
			this.lblMLSPMIWF.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblMLSPMIWF.Location = new Point(100, 96);
			this.lblMLSPMIWF.Name = "lblMLSPMIWF";
			this.lblMLSPMIWF.Size = new Size(225, 25);
			this.lblMLSPMIWF.TabIndex = 74;
			this.lblMLSPMIWF.TextAlign = ContentAlignment.MiddleLeft;
			this.lblMLSPMIWF.Click += new EventHandler(this.lblMLSPMIWF_Click);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label6.Location = new Point(56, 26);
			this.label6.Name = "label6";
			this.label6.Size = new Size(41, 16);
			this.label6.TabIndex = 103;
			this.label6.Text = "Name";
			this.label6.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblMLSPMIItem
			// 
			this.lblMLSPMIItem.BorderStyle = BorderStyle.FixedSingle;
			this.lblMLSPMIItem.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblMLSPMIItem.Location = new Point(100, 131);
			this.lblMLSPMIItem.Name = "lblMLSPMIItem";
			this.lblMLSPMIItem.Size = new Size(225, 25);
			this.lblMLSPMIItem.TabIndex = 76;
			this.lblMLSPMIItem.TextAlign = ContentAlignment.MiddleLeft;
			this.lblMLSPMIItem.Click += new EventHandler(this.lblMLSPMIItem_Click);
			// 
			// lblMLSPMISettings
			// 
			this.lblMLSPMISettings.BorderStyle = BorderStyle.FixedSingle;
			this.lblMLSPMISettings.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblMLSPMISettings.Location = new Point(100, 166);
			this.lblMLSPMISettings.Name = "lblMLSPMISettings";
			this.lblMLSPMISettings.Size = new Size(225, 25);
			this.lblMLSPMISettings.TabIndex = 102;
			this.lblMLSPMISettings.TextAlign = ContentAlignment.MiddleLeft;
			this.lblMLSPMISettings.Click += new EventHandler(this.lblMLSPMISettings_Click);
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label28.Location = new Point(25, 99);
			this.label28.Name = "label28";
			this.label28.Size = new Size(72, 16);
			this.label28.TabIndex = 72;
			this.label28.Text = "Work Front";
			this.label28.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label23.Location = new Point(22, 275);
			this.label23.Name = "label23";
			this.label23.Size = new Size(75, 16);
			this.label23.TabIndex = 92;
			this.label23.Text = "Date Range";
			this.label23.TextAlign = ContentAlignment.BottomLeft;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label13.Location = new Point(42, 169);
			this.label13.Name = "label13";
			this.label13.Size = new Size(55, 16);
			this.label13.TabIndex = 101;
			this.label13.Text = "Settings";
			this.label13.TextAlign = ContentAlignment.BottomLeft;
			// 
			// lblMLSPMIPhase
			// 
			this.lblMLSPMIPhase.BorderStyle = BorderStyle.FixedSingle;
			this.lblMLSPMIPhase.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblMLSPMIPhase.Location = new Point(100, 60);
			this.lblMLSPMIPhase.Name = "lblMLSPMIPhase";
			this.lblMLSPMIPhase.Size = new Size(225, 25);
			this.lblMLSPMIPhase.TabIndex = 73;
			this.lblMLSPMIPhase.TextAlign = ContentAlignment.MiddleLeft;
			this.lblMLSPMIPhase.Click += new EventHandler(this.lblMLSPMIPhase_Click);
			// 
			// lblMLSPMIDateRange
			// 
			this.lblMLSPMIDateRange.BorderStyle = BorderStyle.FixedSingle;
			this.lblMLSPMIDateRange.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblMLSPMIDateRange.Location = new Point(100, 272);
			this.lblMLSPMIDateRange.Name = "lblMLSPMIDateRange";
			this.lblMLSPMIDateRange.Size = new Size(225, 25);
			this.lblMLSPMIDateRange.TabIndex = 96;
			this.lblMLSPMIDateRange.TextAlign = ContentAlignment.MiddleLeft;
			this.lblMLSPMIDateRange.Click += new EventHandler(this.lblMLSPMIDateRange_Click);
			// 
			// btnMLSPMISave
			// 
			this.btnMLSPMISave.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnMLSPMISave.Location = new Point(10, 12);
			this.btnMLSPMISave.Name = "btnMLSPMISave";
			this.btnMLSPMISave.Size = new Size(123, 25);
			this.btnMLSPMISave.TabIndex = 116;
			this.btnMLSPMISave.Text = "Save";
			this.btnMLSPMISave.UseVisualStyleBackColor = true;
			this.btnMLSPMISave.Click += new EventHandler(this.btnMLSPMISave_Click);
			// 
			// btnMLSPMIExit
			// 
			this.btnMLSPMIExit.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnMLSPMIExit.Location = new Point(526, 12);
			this.btnMLSPMIExit.Name = "btnMLSPMIExit";
			this.btnMLSPMIExit.Size = new Size(123, 25);
			this.btnMLSPMIExit.TabIndex = 114;
			this.btnMLSPMIExit.Text = "Exit";
			this.btnMLSPMIExit.UseVisualStyleBackColor = true;
			this.btnMLSPMIExit.Click += new EventHandler(this.btnMLSPMIExit_Click);
			// 
			// btnMLSPMIUpdate
			// 
			this.btnMLSPMIUpdate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnMLSPMIUpdate.Location = new Point(139, 12);
			this.btnMLSPMIUpdate.Name = "btnMLSPMIUpdate";
			this.btnMLSPMIUpdate.Size = new Size(123, 25);
			this.btnMLSPMIUpdate.TabIndex = 118;
			this.btnMLSPMIUpdate.Text = "Update";
			this.btnMLSPMIUpdate.UseVisualStyleBackColor = true;
			this.btnMLSPMIUpdate.Click += new EventHandler(this.btnMLSPMIUpdate_Click);
			// 
			// btnMLSPMIGenerate
			// 
			this.btnMLSPMIGenerate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnMLSPMIGenerate.Location = new Point(397, 12);
			this.btnMLSPMIGenerate.Name = "btnMLSPMIGenerate";
			this.btnMLSPMIGenerate.Size = new Size(123, 25);
			this.btnMLSPMIGenerate.TabIndex = 113;
			this.btnMLSPMIGenerate.Text = "Generate";
			this.btnMLSPMIGenerate.UseVisualStyleBackColor = true;
			this.btnMLSPMIGenerate.Click += new EventHandler(this.btnMLSPMIGenerate_Click);
			// 
			// btnMLSPMIDelete
			// 
			this.btnMLSPMIDelete.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnMLSPMIDelete.Location = new Point(268, 12);
			this.btnMLSPMIDelete.Name = "btnMLSPMIDelete";
			this.btnMLSPMIDelete.Size = new Size(123, 25);
			this.btnMLSPMIDelete.TabIndex = 117;
			this.btnMLSPMIDelete.Text = "Delete";
			this.btnMLSPMIDelete.UseVisualStyleBackColor = true;
			this.btnMLSPMIDelete.Click += new EventHandler(this.btnMLSPMIDelete_Click);
			// 
			// tabMultiLayersSIMP
			// 
			this.tabMultiLayersSIMP.BackColor = Color.White;
			this.tabMultiLayersSIMP.BorderStyle = BorderStyle.FixedSingle;
			this.tabMultiLayersSIMP.Controls.Add(this.splitContainer1);
			this.tabMultiLayersSIMP.Location = new Point(4, 22);
			this.tabMultiLayersSIMP.Name = "tabMultiLayersSIMP";
			this.tabMultiLayersSIMP.Padding = new Padding(3);
			this.tabMultiLayersSIMP.Size = new Size(713, 415);
			this.tabMultiLayersSIMP.TabIndex = 0;
			this.tabMultiLayersSIMP.Text = "Single Item Multi Phase";
			// 
			// splitContainer1
			// 
			this.splitContainer1.BackColor = Color.White;
			this.splitContainer1.BorderStyle = BorderStyle.FixedSingle;
			this.splitContainer1.Dock = DockStyle.Fill;
			this.splitContainer1.FixedPanel = FixedPanel.Panel1;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new Point(3, 3);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = Orientation.Horizontal;
			this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
			this.splitContainer1.Panel2.Controls.Add(this.btnMLSIMPUpdate);
			this.splitContainer1.Panel2.Controls.Add(this.btnMLSIMPExit);
			this.splitContainer1.Panel2.Controls.Add(this.btnMLSIMPDelete);
			this.splitContainer1.Panel2.Controls.Add(this.btnMLSIMPSave);
			this.splitContainer1.Panel2.Controls.Add(this.btnMLSIMPGenerate);
			this.splitContainer1.Size = new Size(705, 407);
			this.splitContainer1.SplitterDistance = 350;
			this.splitContainer1.TabIndex = 108;
			// 
			// splitContainer2
			// 
			this.splitContainer2.BorderStyle = BorderStyle.FixedSingle;
			this.splitContainer2.Dock = DockStyle.Fill;
			this.splitContainer2.FixedPanel = FixedPanel.Panel1;
			this.splitContainer2.IsSplitterFixed = true;
			this.splitContainer2.Location = new Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Panel1.Controls.Add(this.TVMSIMP);
			this.splitContainer2.Panel2.Controls.Add(this.lbl4);
			this.splitContainer2.Panel2.Controls.Add(this.lblMLSIMPSTRSS);
			this.splitContainer2.Panel2.Controls.Add(this.label24);
			this.splitContainer2.Panel2.Controls.Add(this.lblMLSIMPDateRange);
			this.splitContainer2.Panel2.Controls.Add(this.txtMLSIMPName);
			this.splitContainer2.Panel2.Controls.Add(this.lblMLSIMPSettings);
			this.splitContainer2.Panel2.Controls.Add(this.label1);
			this.splitContainer2.Panel2.Controls.Add(this.label2);
			this.splitContainer2.Panel2.Controls.Add(this.lblMLSIMPPhase);
			this.splitContainer2.Panel2.Controls.Add(this.lbl1);
			this.splitContainer2.Panel2.Controls.Add(this.lblMLSIMPWF);
			this.splitContainer2.Panel2.Controls.Add(this.lbl2);
			this.splitContainer2.Panel2.Controls.Add(this.lbl3);
			this.splitContainer2.Panel2.Controls.Add(this.lblMLSIMPItem);
			this.splitContainer2.Size = new Size(705, 350);
			this.splitContainer2.SplitterDistance = 340;
			this.splitContainer2.TabIndex = 0;
			// 
			// lblMLSIMPSTRSS
			// 
			this.lblMLSIMPSTRSS.BorderStyle = BorderStyle.FixedSingle;
			this.lblMLSIMPSTRSS.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblMLSIMPSTRSS.Location = new Point(100, 202);
			this.lblMLSIMPSTRSS.Name = "lblMLSIMPSTRSS";
			this.lblMLSIMPSTRSS.Size = new Size(225, 25);
			this.lblMLSIMPSTRSS.TabIndex = 106;
			this.lblMLSIMPSTRSS.TextAlign = ContentAlignment.MiddleLeft;
			this.lblMLSIMPSTRSS.Click += new EventHandler(this.lblMLSIMPSTRSS_Click);
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label24.Location = new Point(15, 205);
			this.label24.Name = "label24";
			this.label24.Size = new Size(82, 16);
			this.label24.TabIndex = 105;
			this.label24.Text = "Structure SS";
			this.label24.TextAlign = ContentAlignment.BottomLeft;
			// 
			// btnMLSIMPUpdate
			// 
			this.btnMLSIMPUpdate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnMLSIMPUpdate.Location = new Point(139, 12);
			this.btnMLSIMPUpdate.Name = "btnMLSIMPUpdate";
			this.btnMLSIMPUpdate.Size = new Size(123, 25);
			this.btnMLSIMPUpdate.TabIndex = 107;
			this.btnMLSIMPUpdate.Text = "Update";
			this.btnMLSIMPUpdate.UseVisualStyleBackColor = true;
			this.btnMLSIMPUpdate.Click += new EventHandler(this.btnMLSIMPUpdate_Click);
			// 
			// frmRepStripChart_Lin
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.ClientSize = new Size(721, 441);
			this.Controls.Add(this.TC);
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRepStripChart_Lin";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Strip Chart";
			this.Load += new EventHandler(this.frmStripChart_Load);
			this.TC.ResumeLayout(false);
			this.tabWorkDone.ResumeLayout(false);
			this.splitContainer7.Panel1.ResumeLayout(false);
			this.splitContainer7.Panel2.ResumeLayout(false);
			((ISupportInitialize)(this.splitContainer7)).EndInit();
			this.splitContainer7.ResumeLayout(false);
			this.splitContainer8.Panel1.ResumeLayout(false);
			this.splitContainer8.Panel2.ResumeLayout(false);
			this.splitContainer8.Panel2.PerformLayout();
			((ISupportInitialize)(this.splitContainer8)).EndInit();
			this.splitContainer8.ResumeLayout(false);
			this.tabWC.ResumeLayout(false);
			this.splitContainer13.Panel1.ResumeLayout(false);
			this.splitContainer13.Panel2.ResumeLayout(false);
			((ISupportInitialize)(this.splitContainer13)).EndInit();
			this.splitContainer13.ResumeLayout(false);
			this.splitContainer14.Panel1.ResumeLayout(false);
			this.splitContainer14.Panel2.ResumeLayout(false);
			this.splitContainer14.Panel2.PerformLayout();
			((ISupportInitialize)(this.splitContainer14)).EndInit();
			this.splitContainer14.ResumeLayout(false);
			this.tabTop.ResumeLayout(false);
			this.splitContainer5.Panel1.ResumeLayout(false);
			this.splitContainer5.Panel2.ResumeLayout(false);
			((ISupportInitialize)(this.splitContainer5)).EndInit();
			this.splitContainer5.ResumeLayout(false);
			this.splitContainer6.Panel1.ResumeLayout(false);
			this.splitContainer6.Panel2.ResumeLayout(false);
			this.splitContainer6.Panel2.PerformLayout();
			((ISupportInitialize)(this.splitContainer6)).EndInit();
			this.splitContainer6.ResumeLayout(false);
			this.tabMultiLayerSPMI.ResumeLayout(false);
			this.splitContainer3.Panel1.ResumeLayout(false);
			this.splitContainer3.Panel2.ResumeLayout(false);
			((ISupportInitialize)(this.splitContainer3)).EndInit();
			this.splitContainer3.ResumeLayout(false);
			this.splitContainer4.Panel1.ResumeLayout(false);
			this.splitContainer4.Panel2.ResumeLayout(false);
			this.splitContainer4.Panel2.PerformLayout();
			((ISupportInitialize)(this.splitContainer4)).EndInit();
			this.splitContainer4.ResumeLayout(false);
			this.tabMultiLayersSIMP.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.Panel2.PerformLayout();
			((ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
