/*
 * Shows a processor-based item quantity summary for one month in a DevExpress spreadsheet. On load
 * it builds the report menu from definitions of type "104", fills the month list, selects the
 * current month and restores the phase, work front and item labels. Choosing a menu entry loads
 * that definition into the labels, refills the field list with the phase's "RPro SS" fields and
 * generates at once. Generating and saving both build a temporary definition from the labels
 * through xAddTempRepDef. The picker dialogs return their choice through the shared
 * CQBClasses.GVar.PTM.Sel.Item value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Menu;
using Microsoft.Data.SqlClient;

namespace DaldaDex;

public class frmPTMRep_104_IQSummary_ByProc : Form
{
	/// <summary>
	/// Report type used when saving a new definition and when opening the phase picker.
	/// </summary>
	private static string mRepTypeID = "107";

	/// <summary>
	/// Name of the current report; "-" means none yet, so xPopReportMenu adopts the first menu
	/// entry.
	/// </summary>
	private static string mDefaultReport = "-";

	/// <summary>
	/// Static, so all open instances share it; only mnuMyRpt_Click sets it.
	/// </summary>
	private static string mRepID;

	private IContainer components;

	private SpreadsheetControl SPSH;

	private MenuStrip menuStripRpt;

	private ToolStripMenuItem mnuFile;

	private ToolStripMenuItem mnuFileRepDef;

	private ToolStripMenuItem mnuFileUpDateCurRepDef;

	private ToolStripSeparator toolStripSeparator2;

	private ToolStripMenuItem mnuFileMail;

	private ToolStripSeparator toolStripSeparator1;

	private ToolStripMenuItem mnuFileExit;

	private ToolStripMenuItem mnuItemQ;

	private SplitContainer splitContainer1;

	private ToolStripMenuItem mnuFileSave;

	private Panel panel1;

	private ComboBox cmbMonths;

	private Button btnDetails;

	private ComboBox cmbFieldName;

	private Label lblRptName;

	private Label lblRow;

	private Label label2;

	private Label label5;

	private Label lblItem1;

	private Label lblPhase;

	private Button btnGenerate;

	private Label lblWF;

	private Label lblItem;

	private Label label3;

	private Label label1;

	public frmPTMRep_104_IQSummary_ByProc()
	{
		InitializeComponent();
	}

	private void frmPTMRep_104_IQSummary_ByProc_Load(object sender, EventArgs e)
	{
		try
		{
			// The menu is built before the stored "CurReport" property is read, so a first entry
			// found here becomes the fallback. With nothing stored and a first entry "A",
			// mDefaultReport ends as "A".
			xPopReportMenu();
			CalenderDays.xPopComboMonths(cmbMonths);
			string text = DateTime.Now.ToString("yyyyMM");
			// The key is the month as yyyyMM. KeyValuePair compares key and value, so this selects
			// an item only if the list holds that exact pair.
			cmbMonths.SelectedItem = new KeyValuePair<string, string>(text, CalenderDays.DBDateToDashMonth(text));
			mDefaultReport = CurrPropertys.xGetPropertyValueByName("CurReport", mDefaultReport);
			base.WindowState = FormWindowState.Maximized;
			// The new controls are placeholders for settings this form does not display.
			RepGens.GetSettings("107", lblRptName, lblPhase, lblWF, lblItem, new Label(), new Label(), new CheckBox(), new RadioButton(), new RadioButton(), new RadioButton(), new RadioButton(), new RadioButton(), new RadioButton(), new RadioButton(), new RadioButton(), new ComboBox());
			LoadBarManager();
		}
		catch
		{
		}
	}

	private void LoadBarManager()
	{
		try
		{
			var spreadsheetBarManager = SPSH.CreateStatusBarManager(SpreadsheetStatusBarItems.All);
			spreadsheetBarManager.Form = this;
		}
		catch
		{
		}
	}

	private void xPopReportMenu()
	{
		try
		{
			mnuItemQ.DropDownItems.Clear();
			ReportDefs.xGetList3();
			List<CQBClasses.ReportDef> list = ReportDefs.xGetList6("104");
			for (int i = 0; i < list.Count; i++)
			{
				ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
				toolStripMenuItem.Text = list[i].xName;
				toolStripMenuItem.Click += new EventHandler(mnuMyRpt_Click);
				mnuItemQ.DropDownItems.Add((ToolStripItem)(object)toolStripMenuItem);
				// Only the first entry can become the default, because after that the value is no
				// longer "-".
				if (mDefaultReport == "-")
				{
					mDefaultReport = toolStripMenuItem.Text;
				}
			}
			Refresh();
		}
		catch
		{
		}
	}

	private void mnuMyRpt_Click(object sender, EventArgs e)
	{
		try
		{
			// A ToolStripMenuItem's ToString returns its Text, so the lookup is by the clicked
			// report's name.
			mRepID = ReportDefs.xGetIDFromName(sender.ToString(), "104");
			RepGens.xPopInRev(mRepID, lblRptName, lblPhase, lblWF, lblItem, new Label(), new RadioButton(), cmbMonths, new RadioButton(), new CheckBox(), new RadioButton(), new RadioButton(), new RadioButton(), new RadioButton(), new RadioButton(), new ComboBox());
			PopFields();
			// Generates at once, then stores the name as "CurReport" so the next load starts from
			// it.
			btnGenerate_Click(sender, e);
			CurrPropertys.xSetPropertyValueByName("CurReport", sender.ToString(), xSer: false, 0);
		}
		catch
		{
		}
	}

	private void PopFields()
	{
		try
		{
			string xPhaseID = Phases.xGetIDFromName(lblPhase.Text);
			cmbFieldName.Items.Clear();
			// Only fields of type "RPro SS" are offered. With none, the list stays empty and
			// btnGenerate_Click returns before writing any output.
			List<CQBClasses.PhaseDetail> list = PhaseDetails.xGetList(xPhaseID).FindAll((CQBClasses.PhaseDetail p) => p.xType == "RPro SS");
			if (list.Count == 0)
			{
				MessageBox.Show("No Resource Processor Fields For This Phase");
				return;
			}
			for (int i = 0; i < list.Count; i++)
			{
				cmbFieldName.Items.Add(list[i].xName);
			}
			cmbFieldName.Text = list[0].xName;
		}
		catch
		{
		}
	}

	private void mnuFileSave_Click(object sender, EventArgs e)
	{
		SqlConnection sqlConnection = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
		base.Cursor = Cursors.WaitCursor;
		try
		{
			frmKXInputBox inputBox = new frmKXInputBox();
			inputBox.ShowDialog();
			inputBox.Dispose();
			// The input dialog passes its result through a shared global; an empty name ends the
			// save.
			string inputName = CQBClasses.GVar.Misc.InputName;
			if (inputName == "")
			{
				MessageBox.Show("Invalid Report Name");
				return;
			}
			CQBClasses.ReportDef xRepDef;
			if (!xAddTempRepDef(out xRepDef))
			{
				return;
			}
			// The connection opens only after the name and definition pass their checks; finally
			// closes it either way.
			sqlConnection.Open();
			xRepDef.xName = inputName;
			ReportDefs.xSave(sqlConnection, mRepTypeID, xRepDef);
			xPopReportMenu();
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
		finally
		{
			sqlConnection.Close();
			base.Cursor = Cursors.Default;
		}
	}

	private void lblPhase_Click(object sender, EventArgs e)
	{
		try
		{
			new frmRepLstPhase(mRepTypeID, lblPhase.Text).ShowDialog();
			// "-9999" means the dialog closed without a choice. A new phase refreshes the field
			// list because the fields belong to the phase.
			if (!(CQBClasses.GVar.PTM.Sel.Item == "-9999"))
			{
				lblPhase.Text = CQBClasses.GVar.PTM.Sel.Item;
				PopFields();
			}
		}
		catch
		{
		}
	}

	private void lblWF_Click(object sender, EventArgs e)
	{
		try
		{
			new frmRepLstWF(lblWF.Text).ShowDialog();
			if (!(CQBClasses.GVar.PTM.Sel.Item == "-9999"))
			{
				lblWF.Text = CQBClasses.GVar.PTM.Sel.Item;
			}
		}
		catch
		{
		}
	}

	private void lblItem_Click(object sender, EventArgs e)
	{
		try
		{
			new frmRepLstItem(lblItem.Text).ShowDialog();
			if (!(CQBClasses.GVar.PTM.Sel.Item == "-9999"))
			{
				lblItem.Text = CQBClasses.GVar.PTM.Sel.Item;
			}
		}
		catch
		{
		}
	}

	private void btnGenerate_Click(object sender, EventArgs e)
	{
		SqlConnection sqlConnection = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
		try
		{
			CQBClasses.ReportDef xRepDef;
			if (!xAddTempRepDef(out xRepDef))
			{
				MessageBox.Show("InValid Report or No Report Selected.");
				return;
			}
			string xMonth = "";
			if (cmbMonths.SelectedItem == null)
			{
				MessageBox.Show("Select Month.");
				return;
			}
			xMonth = ((KeyValuePair<string, string>)cmbMonths.SelectedItem).Key;
			if (xRepDef == null)
			{
				return;
			}
			// Records the first three characters of the definition ID as the current report. A
			// shorter ID throws, and the empty catch hides it.
			gCur.Report = xRepDef.xID.Substring(0, 3);
			RepGens.SaveSettings(xRepDef, lblRptName, lblPhase, lblWF, lblItem, new Label(), new Label());
			// Settings are already saved at this point, so an empty field list still stores the
			// labels but leaves the sheet unchanged.
			if (cmbFieldName.Items.Count == 0)
			{
				return;
			}
			if (cmbFieldName.SelectedIndex == -1)
			{
				cmbFieldName.SelectedIndex = 0;
			}
			string xFieldName = cmbFieldName.Text;
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			sqlConnection.Open();
			SPSH.BeginUpdate();
			RepGens.Pro_IQ_Summary(sqlConnection, SPSH.ActiveWorksheet, xRepDef, xFieldName, xMonth);
		}
		catch
		{
		}
		finally
		{
			System.Windows.Forms.Cursor.Current = Cursors.Default;
			SPSH.EndUpdate();
			sqlConnection.Close();
		}
	}

	/// <summary>
	/// Starts from definition "104" and combines it with the current labels. Type is "Q", and
	/// pagination is on only when the phase type is "2". Returns false if the definition or phase
	/// is not found or a call throws.
	/// </summary>
	private bool xAddTempRepDef(out CQBClasses.ReportDef xRepDef)
	{
		xRepDef = new CQBClasses.ReportDef();
		try
		{
			xRepDef = ReportDefs.xGetByID("104");
			if (xRepDef == null)
			{
				return false;
			}
			string xName = xRepDef.xName;
			if (xRepDef == null)
			{
				return false;
			}
			string xType = "Q";
			if (!Phases.xGetByName(lblPhase.Text, out var xPhase))
			{
				return false;
			}
			bool xPaginate = false;
			if (xPhase.xType == "2")
			{
				xPaginate = true;
			}
			xRepDef = ReportDefs.xAddRptNameTemp(xRepDef.xID.Substring(0, 3), xName, lblPhase.Text, lblWF.Text, lblItem.Text, "-", "-", false, "-", xPaginate, false, false, xType, "", "");
			return true;
		}
		catch
		{
			return false;
		}
	}

	private void cmbFieldName_SelectedIndexChanged(object sender, EventArgs e)
	{
	}

	private void SPSH_Click(object sender, EventArgs e)
	{
	}

	private void btnDetails_Click(object sender, EventArgs e)
	{
		try
		{
			// Column A of the active row holds the resource name and column B the processor name.
			// A click on row 7 reads cells A7 and B7.
			int topRowIndex = SPSH.ActiveCell.GetRangeWithAbsoluteReference().TopRowIndex;
			string xResName = SPSH.ActiveWorksheet.Cells[topRowIndex, 0].Value.ToString();
			string xProcName = SPSH.ActiveWorksheet.Cells[topRowIndex, 1].Value.ToString();
			if (xResName == "" || xProcName == "")
			{
				return;
			}
			string xName = xProcName;
			bool xFound = false;
			// Once one sheet matches, xFound stays true. A second Details on the same processor
			// reuses that sheet instead of adding another.
			foreach (DevExpress.Spreadsheet.Worksheet worksheet in SPSH.Document.Worksheets)
			{
				if (worksheet.Name == xName || xFound)
				{
					xFound = true;
				}
			}
			if (!xFound)
			{
				SPSH.Document.Worksheets.Add(xName);
			}
			SPSH.BeginUpdate();
			DevExpress.Spreadsheet.Worksheet xSheet = SPSH.Document.Worksheets.First((DevExpress.Spreadsheet.Worksheet p) => p.Name == xName);
			string xResID = "";
			string xProcID = "";
			if (Resources.xGetIDFromName(xResName, out xResID))
			{
				if (Processors.xGetIDFromName(xProcName, out xProcID))
				{
					CQBClasses.Phase xPhase = new CQBClasses.Phase();
					if (Phases.xGetByName(lblPhase.Text.Trim(), out xPhase))
					{
						CQBClasses.PhaseDetail xPhaseDetail = new CQBClasses.PhaseDetail();
						if (PhaseDetails.xGetByName(xPhase.xID, cmbFieldName.Text, out xPhaseDetail))
						{
							// Writes details only when the selected field's type is "RPro SS"; any
							// failed lookup above leaves the sheet unchanged.
							if (!(xPhaseDetail.xType != "RPro SS"))
							{
								string xColName = xPhaseDetail.xColName;
								RepGens.xProcessorBasedItemQtySummary_Details(xSheet, xPhase.xID, xResID, xColName, xProcID);
							}
						}
					}
				}
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
		finally
		{
			SPSH.EndUpdate();
		}
	}

	private void SPSH_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
	{
		try
		{
			// Adds "Save File" to the spreadsheet's context menu each time the menu opens.
			SpreadsheetMenuItem saveItem = new SpreadsheetMenuItem("Save File", new EventHandler(SPSH_ClickHandler));
			e.Menu.Items.Add(saveItem);
		}
		catch
		{
		}
	}

	public void SPSH_ClickHandler(object sender, EventArgs e)
	{
		try
		{
			// The timestamp makes each save a new file under the data folder. UseShellExecute
			// opens it with the program the system assigns to .xls.
			string text = CQBClasses.GVar.Path.DataFile + "RpBasedIQSummary" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
			SPSH.Document.SaveDocument(text);
			Process.Start(new ProcessStartInfo(text) { UseShellExecute = true });
		}
		catch
		{
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Designer layout: the filter panel sits in a fixed 70-pixel top pane, and the spreadsheet
	/// fills the pane below it.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(frmPTMRep_104_IQSummary_ByProc));
		SPSH = new SpreadsheetControl();
		menuStripRpt = new MenuStrip();
		mnuFile = new ToolStripMenuItem();
		mnuFileRepDef = new ToolStripMenuItem();
		mnuFileUpDateCurRepDef = new ToolStripMenuItem();
		mnuFileSave = new ToolStripMenuItem();
		toolStripSeparator2 = new ToolStripSeparator();
		mnuFileMail = new ToolStripMenuItem();
		toolStripSeparator1 = new ToolStripSeparator();
		mnuFileExit = new ToolStripMenuItem();
		mnuItemQ = new ToolStripMenuItem();
		splitContainer1 = new SplitContainer();
		panel1 = new Panel();
		label3 = new Label();
		label1 = new Label();
		cmbMonths = new ComboBox();
		btnDetails = new Button();
		cmbFieldName = new ComboBox();
		lblRptName = new Label();
		lblRow = new Label();
		label2 = new Label();
		label5 = new Label();
		lblItem1 = new Label();
		lblPhase = new Label();
		btnGenerate = new Button();
		lblWF = new Label();
		lblItem = new Label();
		menuStripRpt.SuspendLayout();
		((ISupportInitialize)splitContainer1).BeginInit();
		splitContainer1.Panel1.SuspendLayout();
		splitContainer1.Panel2.SuspendLayout();
		((Control)(object)splitContainer1).SuspendLayout();
		((Control)(object)panel1).SuspendLayout();
		((Control)(object)this).SuspendLayout();
		((Control)(object)SPSH).Dock = DockStyle.Fill;
		((Control)(object)SPSH).Location = new Point(0, 0);
		((Control)(object)SPSH).Name = "SPSH";
		((Control)(object)SPSH).Size = new Size(1300, 502);
		((Control)(object)SPSH).TabIndex = 0;
		((Control)(object)SPSH).Text = "spreadsheetControl1";
		SPSH.PopupMenuShowing += new PopupMenuShowingEventHandler(SPSH_PopupMenuShowing);
		((Control)(object)SPSH).Click += new EventHandler(SPSH_Click);
		((Control)(object)menuStripRpt).Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		menuStripRpt.ImageScalingSize = new Size(20, 20);
		menuStripRpt.Items.AddRange(new ToolStripItem[2] { mnuFile, mnuItemQ });
		menuStripRpt.LayoutStyle = ToolStripLayoutStyle.Flow;
		((Control)(object)menuStripRpt).Location = new Point(0, 0);
		((Control)(object)menuStripRpt).Name = "menuStripRpt";
		((ToolStrip)menuStripRpt).ShowItemToolTips = true;
		((Control)(object)menuStripRpt).Size = new Size(1302, 24);
		((Control)(object)menuStripRpt).TabIndex = 100;
		((Control)(object)menuStripRpt).Text = "menuStrip1";
		mnuFile.DropDownItems.AddRange(new ToolStripItem[7]
		{
			mnuFileRepDef,
			mnuFileUpDateCurRepDef,
			mnuFileSave,
			toolStripSeparator2,
			mnuFileMail,
			toolStripSeparator1,
			mnuFileExit
		});
		mnuFile.Name = "mnuFile";
		mnuFile.Size = new Size(40, 20);
		mnuFile.Text = "File";
		mnuFile.TextAlign = ContentAlignment.MiddleLeft;
		mnuFileRepDef.Name = "mnuFileRepDef";
		mnuFileRepDef.Size = new Size(186, 22);
		mnuFileRepDef.Text = "Define Report";
		mnuFileUpDateCurRepDef.Name = "mnuFileUpDateCurRepDef";
		mnuFileUpDateCurRepDef.Size = new Size(186, 22);
		mnuFileUpDateCurRepDef.Text = "UpDate Current Def";
		mnuFileSave.Name = "mnuFileSave";
		mnuFileSave.Size = new Size(186, 22);
		mnuFileSave.Text = "Save As New Def";
		mnuFileSave.Click += new EventHandler(mnuFileSave_Click);
		toolStripSeparator2.Name = "toolStripSeparator2";
		toolStripSeparator2.Size = new Size(183, 6);
		mnuFileMail.Name = "mnuFileMail";
		mnuFileMail.Size = new Size(186, 22);
		mnuFileMail.Text = "Mail";
		toolStripSeparator1.Name = "toolStripSeparator1";
		toolStripSeparator1.Size = new Size(183, 6);
		mnuFileExit.Name = "mnuFileExit";
		mnuFileExit.Size = new Size(186, 22);
		mnuFileExit.Text = "Exit";
		mnuItemQ.Name = "mnuItemQ";
		mnuItemQ.Size = new Size(69, 20);
		mnuItemQ.Text = "Item Qty";
		mnuItemQ.TextAlign = ContentAlignment.MiddleLeft;
		splitContainer1.BorderStyle = BorderStyle.FixedSingle;
		splitContainer1.Dock = DockStyle.Fill;
		splitContainer1.FixedPanel = FixedPanel.Panel1;
		splitContainer1.IsSplitterFixed = true;
		((Control)(object)splitContainer1).Location = new Point(0, 24);
		((Control)(object)splitContainer1).Name = "splitContainer1";
		splitContainer1.Orientation = Orientation.Horizontal;
		splitContainer1.Panel1.Controls.Add((Control)(object)panel1);
		splitContainer1.Panel2.Controls.Add((Control)(object)SPSH);
		((Control)(object)splitContainer1).Size = new Size(1302, 578);
		splitContainer1.SplitterDistance = 70;
		((Control)(object)splitContainer1).TabIndex = 101;
		panel1.BorderStyle = BorderStyle.FixedSingle;
		((Control)(object)panel1).Controls.Add((Control)(object)label3);
		((Control)(object)panel1).Controls.Add((Control)(object)label1);
		((Control)(object)panel1).Controls.Add((Control)(object)cmbMonths);
		((Control)(object)panel1).Controls.Add((Control)(object)btnDetails);
		((Control)(object)panel1).Controls.Add((Control)(object)cmbFieldName);
		((Control)(object)panel1).Controls.Add((Control)(object)lblRptName);
		((Control)(object)panel1).Controls.Add((Control)(object)lblRow);
		((Control)(object)panel1).Controls.Add((Control)(object)label2);
		((Control)(object)panel1).Controls.Add((Control)(object)label5);
		((Control)(object)panel1).Controls.Add((Control)(object)lblItem1);
		((Control)(object)panel1).Controls.Add((Control)(object)lblPhase);
		((Control)(object)panel1).Controls.Add((Control)(object)btnGenerate);
		((Control)(object)panel1).Controls.Add((Control)(object)lblWF);
		((Control)(object)panel1).Controls.Add((Control)(object)lblItem);
		((Control)(object)panel1).Dock = DockStyle.Fill;
		((Control)(object)panel1).Location = new Point(0, 0);
		((Control)(object)panel1).Name = "panel1";
		((Control)(object)panel1).Size = new Size(1300, 68);
		((Control)(object)panel1).TabIndex = 94;
		((Control)(object)label3).AutoSize = true;
		((Control)(object)label3).Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		((Control)(object)label3).Location = new Point(885, 11);
		((Control)(object)label3).Name = "label3";
		((Control)(object)label3).Size = new Size(55, 16);
		((Control)(object)label3).TabIndex = 115;
		((Control)(object)label3).Text = "Month  :";
		label3.TextAlign = ContentAlignment.BottomLeft;
		((Control)(object)label1).AutoSize = true;
		((Control)(object)label1).Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		((Control)(object)label1).Location = new Point(711, 11);
		((Control)(object)label1).Name = "label1";
		((Control)(object)label1).Size = new Size(59, 16);
		((Control)(object)label1).TabIndex = 114;
		((Control)(object)label1).Text = "Sort By :";
		label1.TextAlign = ContentAlignment.BottomLeft;
		cmbMonths.DropDownStyle = ComboBoxStyle.DropDownList;
		((Control)(object)cmbMonths).Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
		cmbMonths.FormattingEnabled = true;
		((Control)(object)cmbMonths).Location = new Point(881, 29);
		((Control)(object)cmbMonths).Name = "cmbMonths";
		((Control)(object)cmbMonths).Size = new Size(167, 23);
		((Control)(object)cmbMonths).TabIndex = 113;
		((Control)(object)btnDetails).Enabled = false;
		((Control)(object)btnDetails).Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		((Control)(object)btnDetails).Location = new Point(1173, 29);
		((Control)(object)btnDetails).Name = "btnDetails";
		((Control)(object)btnDetails).Size = new Size(101, 25);
		((Control)(object)btnDetails).TabIndex = 112;
		((Control)(object)btnDetails).Text = "Details";
		btnDetails.UseVisualStyleBackColor = true;
		((Control)(object)btnDetails).Click += new EventHandler(btnDetails_Click);
		cmbFieldName.DropDownStyle = ComboBoxStyle.DropDownList;
		((Control)(object)cmbFieldName).Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
		cmbFieldName.FormattingEnabled = true;
		((Control)(object)cmbFieldName).Location = new Point(708, 29);
		((Control)(object)cmbFieldName).Name = "cmbFieldName";
		((Control)(object)cmbFieldName).Size = new Size(167, 23);
		((Control)(object)cmbFieldName).TabIndex = 111;
		cmbFieldName.SelectedIndexChanged += new EventHandler(cmbFieldName_SelectedIndexChanged);
		((Control)(object)lblRptName).BackColor = Color.White;
		lblRptName.BorderStyle = BorderStyle.FixedSingle;
		((Control)(object)lblRptName).Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		((Control)(object)lblRptName).Location = new Point(16, 29);
		((Control)(object)lblRptName).Name = "lblRptName";
		((Control)(object)lblRptName).Size = new Size(167, 25);
		((Control)(object)lblRptName).TabIndex = 84;
		lblRptName.TextAlign = ContentAlignment.MiddleCenter;
		((Control)(object)lblRow).AutoSize = true;
		((Control)(object)lblRow).Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		((Control)(object)lblRow).Location = new Point(191, 12);
		((Control)(object)lblRow).Name = "lblRow";
		((Control)(object)lblRow).Size = new Size(56, 16);
		((Control)(object)lblRow).TabIndex = 72;
		((Control)(object)lblRow).Text = "Phase : ";
		lblRow.TextAlign = ContentAlignment.BottomLeft;
		((Control)(object)label2).AutoSize = true;
		((Control)(object)label2).Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		((Control)(object)label2).Location = new Point(364, 12);
		((Control)(object)label2).Name = "label2";
		((Control)(object)label2).Size = new Size(75, 16);
		((Control)(object)label2).TabIndex = 73;
		((Control)(object)label2).Text = "Workfront : ";
		label2.TextAlign = ContentAlignment.BottomLeft;
		((Control)(object)label5).AutoSize = true;
		((Control)(object)label5).Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		((Control)(object)label5).Location = new Point(19, 12);
		((Control)(object)label5).Name = "label5";
		((Control)(object)label5).Size = new Size(41, 16);
		((Control)(object)label5).TabIndex = 74;
		((Control)(object)label5).Text = "Name";
		label5.TextAlign = ContentAlignment.BottomLeft;
		((Control)(object)lblItem1).AutoSize = true;
		((Control)(object)lblItem1).Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		((Control)(object)lblItem1).Location = new Point(537, 12);
		((Control)(object)lblItem1).Name = "lblItem1";
		((Control)(object)lblItem1).Size = new Size(44, 16);
		((Control)(object)lblItem1).TabIndex = 76;
		((Control)(object)lblItem1).Text = "Item : ";
		lblItem1.TextAlign = ContentAlignment.BottomLeft;
		((Control)(object)lblPhase).BackColor = Color.White;
		lblPhase.BorderStyle = BorderStyle.FixedSingle;
		((Control)(object)lblPhase).Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		((Control)(object)lblPhase).ForeColor = Color.Black;
		((Control)(object)lblPhase).Location = new Point(189, 29);
		((Control)(object)lblPhase).Name = "lblPhase";
		((Control)(object)lblPhase).Size = new Size(167, 25);
		((Control)(object)lblPhase).TabIndex = 77;
		((Control)(object)lblPhase).Text = "Phase";
		lblPhase.TextAlign = ContentAlignment.MiddleLeft;
		((Control)(object)lblPhase).Click += new EventHandler(lblPhase_Click);
		((Control)(object)btnGenerate).Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		((Control)(object)btnGenerate).Location = new Point(1066, 29);
		((Control)(object)btnGenerate).Name = "btnGenerate";
		((Control)(object)btnGenerate).Size = new Size(101, 25);
		((Control)(object)btnGenerate).TabIndex = 86;
		((Control)(object)btnGenerate).Text = "Gen. Report";
		btnGenerate.UseVisualStyleBackColor = true;
		((Control)(object)btnGenerate).Click += new EventHandler(btnGenerate_Click);
		((Control)(object)lblWF).BackColor = Color.White;
		lblWF.BorderStyle = BorderStyle.FixedSingle;
		((Control)(object)lblWF).Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		((Control)(object)lblWF).ForeColor = Color.Black;
		((Control)(object)lblWF).Location = new Point(362, 29);
		((Control)(object)lblWF).Name = "lblWF";
		((Control)(object)lblWF).Size = new Size(167, 25);
		((Control)(object)lblWF).TabIndex = 78;
		((Control)(object)lblWF).Text = "Work Front";
		lblWF.TextAlign = ContentAlignment.MiddleLeft;
		((Control)(object)lblWF).Click += new EventHandler(lblWF_Click);
		((Control)(object)lblItem).BackColor = Color.White;
		lblItem.BorderStyle = BorderStyle.FixedSingle;
		((Control)(object)lblItem).Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		((Control)(object)lblItem).ForeColor = Color.Black;
		((Control)(object)lblItem).Location = new Point(535, 29);
		((Control)(object)lblItem).Name = "lblItem";
		((Control)(object)lblItem).Size = new Size(167, 25);
		((Control)(object)lblItem).TabIndex = 79;
		((Control)(object)lblItem).Text = "Item";
		lblItem.TextAlign = ContentAlignment.MiddleLeft;
		((Control)(object)lblItem).Click += new EventHandler(lblItem_Click);
		((ContainerControl)(object)this).AutoScaleDimensions = new SizeF(6f, 13f);
		((ContainerControl)(object)this).AutoScaleMode = AutoScaleMode.Font;
		this.BackColor = Color.White;
		((Form)(object)this).ClientSize = new Size(1302, 602);
		((Control)(object)this).Controls.Add((Control)(object)splitContainer1);
		((Control)(object)this).Controls.Add((Control)(object)menuStripRpt);
		((Form)(object)this).Icon = (Icon)resources.GetObject("$this.Icon");
		((Form)(object)this).Name = "frmPTMRep_104_IQSummary_ByProc";
		((Form)(object)this).StartPosition = FormStartPosition.CenterScreen;
		((Control)(object)this).Text = "Processor Based IQ Summary";
		((Form)(object)this).Load += new EventHandler(frmPTMRep_104_IQSummary_ByProc_Load);
		((Control)(object)menuStripRpt).ResumeLayout(performLayout: false);
		((Control)(object)menuStripRpt).PerformLayout();
		splitContainer1.Panel1.ResumeLayout(performLayout: false);
		splitContainer1.Panel2.ResumeLayout(performLayout: false);
		((ISupportInitialize)splitContainer1).EndInit();
		((Control)(object)splitContainer1).ResumeLayout(performLayout: false);
		((Control)(object)panel1).ResumeLayout(performLayout: false);
		((Control)(object)panel1).PerformLayout();
		((Control)(object)this).ResumeLayout(performLayout: false);
		((Control)(object)this).PerformLayout();
	}
}
