/*
 * Lets the user record, correct and remove daily progress rows for one phase in a spreadsheet
 * control, one working day at a time. Loading reads the phase's detail columns into mLstPhDtl and
 * then builds mLstV130 from them, so that order must hold before the combo helpers use either
 * list. Save, update and delete all stamp or read rows for mDate1. Each of them passes rows
 * through xGetRow for checking and then calls xPopSPSHDay to redraw the day from the database.
 */
using System.Drawing.Drawing2D;

using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;

using Microsoft.Data.SqlClient;
using Microsoft.VisualBasic;

namespace DaldaDex
{
	public partial class frmPTMRFI_Linear : Form
	{
		/// <summary>
		/// Set to 1 when the calendar is opened from the DPR date box.
		/// </summary>
		private int mCalCaller = 0;

		string mDateRange = "All";
		string mCHRange = "All";
		string mFilterField = "All";

		/// <summary>
		/// Working day for entry; saves and updates write it as yyyyMMdd into both DateFrom and
		/// DateTo.
		/// </summary>
		private DateTime mDate1 = DateTime.Now;
		private DateTime mDate2 = DateTime.Now;
		private DateTime mDateTemp = DateTime.Now;
		private string mShowByType = "";
		private string mShowByTime = "";
		private bool mShowDateTo = false;
		System.Windows.Forms.TextBox mTextBox;
		private bool mPanning;

		private double mZoomFactor = 1.0;

		StyleCollection mWBDPRStyle;
		CQBClasses.DPRFormat mSSCombo = new CQBClasses.DPRFormat();

		/// <summary>
		/// Holds 31 slots, so column Vn maps straight to index n; slot 0 is never filled from a
		/// column.
		/// </summary>
		List<List<CQBClasses.Processor>> mLstV130 = new List<List<CQBClasses.Processor>>(31); //V1 - V30
		List<CQBClasses.PhaseDetail> mLstPhDtl = new List<CQBClasses.PhaseDetail>();
		string mMonth = "";
		List<Double> mLstHighliteRows = new List<double>();
		Point mStartingPoint = Point.Empty;
		Point mMovingPoint = Point.Empty;
		List<CQBClasses.Task> mLst = new List<CQBClasses.Task>();

		public frmPTMRFI_Linear()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Opens both connections for the setup calls and closes both in finally. Any failure only
		/// shows its message, leaving the form partly set up.
		/// </summary>
		private void frmTaskAchLinear_Load(object sender, EventArgs e)
		{
			SqlConnection PrjConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
			SqlConnection MbConn = new SqlConnection(CQBClasses.GVar.ConnString.MB);
			this.Cursor = Cursors.WaitCursor;
			try
			{
				PrjConn.Open();
				StripChartSettings.DownLoad(PrjConn);
				this.Text = Phases.xGetNameFromID(gCur.PhID1);
				mMonth = Application.UserAppDataRegistry.GetValue("DPRMonth", "").ToString();
				mShowByTime = "Day";
				// The short-circuit stops Substring running on an empty ID. Any item that does not
				// start with "1" is replaced by the default item for "1".
				if (gCur.ItemID9 == "" || gCur.ItemID9.Substring(0, 1) != "1")
				{
					gCur.ItemID9 = Resources.xGetDefItem("1");
				}
				gCur.ReLoadItem();
				gCur.RDFrom = KMs.xGetPrjStartRD(gCur.WFID3);
				gCur.RDTo = KMs.xGetPrjEndRD(gCur.WFID3);
				mLstPhDtl = PhaseDetails.xGetList(gCur.PhID1);
				// True only when a detail row of the current phase names a DateTo column.
				mShowDateTo = mLstPhDtl.Exists(p => ((p.xID == gCur.PhID1) && (p.xColName == "DateTo")));
				DPRFunctions.ReviseAutoGenPrefix(mLstPhDtl);
				xLoadPhDtlV1V2Etc();

				gCur.ReLoadItem();
				Tasks.Refresh_Phase(null, gCur.PhID1);

				CalenderDays.xPopMonthsTV(TVReConMonths);

				MbConn.Open();
				MyBookUsers.DownLoad(MbConn);
				mDate1 = DateTime.Now;
				txtDPRDate.Text = mDate1.ToString("dd.MM.yyyy");
				popTVImages();
				WorkFronts.PopCmbAln(cmbAln);
				cmbAln.SelectedItem = new KeyValuePair<string, string>(gCur.WFID3, WorkFronts.xGetNameFromID(gCur.WFID3));
				chkImagesSaveToLocal.Checked = Convert.ToBoolean(Application.UserAppDataRegistry.GetValue("RTImageSave", "false"));
				// The tab is taken out of the control, but LoadBarManager still gives it a status
				// bar.
				TC.TabPages.Remove(tabIVDPR);
				LoadBarManager();
				this.WindowState = FormWindowState.Maximized;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				PrjConn.Close();
				MbConn.Close();
			}

		}

		/// <summary>
		/// Gives each spreadsheet control a full status bar shown on its own tab; any error is
		/// ignored.
		/// </summary>
		void LoadBarManager()
		{
			try
			{
				SpShDPR.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = tabDailyEntry;
				SPSCWC.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = tabWorkComplete;
				SPSCReCon.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = tabReConciliation;
				SpShIV.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = tabIVDPR;
				SPSCRep.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = tabFilterRep;
				SpShUserData.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = tabUserData;
				SpShImages.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = tabImages;
			}
			catch
			{
			}
		}



		/// <summary>
		/// Fills mLstV130 from the "RPro SS" details. For example, column "V7" puts its processor
		/// list at index 7, while "V31" or "VX" is skipped.
		/// </summary>
		void xLoadPhDtlV1V2Etc()
		{
			try
			{
				// Creates every slot first, so unset columns hold an empty list, which
				// xPopComboForProc treats as having no choices.
				for (int i = 0; i <= 30; i++)
				{
					mLstV130.Add(new List<CQBClasses.Processor>());
				}
				for (int i = 0; i < mLstPhDtl.Count; i++)
				{
					if (mLstPhDtl[i].xType == "RPro SS")
					{
						CQBClasses.PhaseDetail xPD = mLstPhDtl[i];
						if (xPD.xColName.StartsWith("V"))
						{
							string Cname = xPD.xColName.Substring(1);
							short cc = 0;
							if (Int16.TryParse(Cname, out cc))
							{
								if (cc >= 1 && cc <= 30)
								{
									mLstV130[cc] = Processors.xGetByLstID(SSs.GetLst6PId(xPD.xValue));
								}
							}
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Row 0 is the header. A row counts as new when column 0 (the ID) is blank and column 2
		/// (the work front) is filled.
		/// </summary>
		private void btnDPRSave_Click(object sender, EventArgs e)
		{
			SqlConnection PrjConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
			this.Cursor = Cursors.WaitCursor;
			try
			{
				// Commits any value still being typed, so the loop reads it.
				SpShDPR.CloseCellEditor(CellEditorEnterValueMode.Default);

				int xLastRowIndex = SpShDPR.ActiveWorksheet.GetUsedRange().BottomRowIndex;
				List<CQBClasses.Task> xAfterDelL = new List<CQBClasses.Task>();
				List<CQBClasses.Task> xBeforeDelL = new List<CQBClasses.Task>();
				PrjConn.Open();
				for (int i = 1; i <= xLastRowIndex; i++)
				{
					Row xR = SpShDPR.ActiveWorksheet.Rows[i];
					if ((xR[0].Value.ToString().Trim() == "") && (xR[2].Value.ToString().Trim() != ""))
					{
						CQBClasses.Task xT = new CQBClasses.Task(gCur.PhID1, CQBClasses.GVar.ConnString.UserID);
						xT.xDateFrom = mDate1.ToString("yyyyMMdd");
						xT.xDateTo = mDate1.ToString("yyyyMMdd");
						// Valid rows turn green and are uploaded; invalid ones keep their red
						// marks and are held back.
						if (xGetRow(PrjConn, xR, xT))
						{
							xAfterDelL.Add(xT);
							xR.Font.Color = Color.Green;
						}
						else
						{
							xBeforeDelL.Add(xT);
						}
					}
				}
				// A failed upload only shows a message; the sheet is still redrawn.
				if (!MultiTasks.UL_Day_Phase(PrjConn, gCur.PhID1, mDate1.ToString("yyyyMMdd"), xAfterDelL, false)) { MessageBox.Show("Save Failed"); }
				xPopSPSHDay(PrjConn, SpShDPR.Document, "DPR");
				SpShDPR.BeginUpdate();
				Worksheet xWorksheet = SpShDPR.ActiveWorksheet;
				// After the redraw, each held-back task is written to the next free row, so the
				// user's invalid input stays on screen for correction.
				int xRowIndex = xWorksheet.GetUsedRange().BottomRowIndex;
				for (int i = 0; i < xBeforeDelL.Count; i++)
				{
					xRowIndex++;
					Row xR = xWorksheet.Rows[xRowIndex];
					xPopRow(xR, xBeforeDelL[i]);
				}

			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				SpShDPR.EndUpdate();
				PrjConn.Close();
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Reads columns 2 to 12 and the phase-detail columns from 13 into xT, colouring bad cells
		/// red. Later checks still run after an earlier failure, so every bad cell is marked in one
		/// pass. It returns false on any exception, on a work front outside the chainage range, or
		/// when the phase-detail check fails.
		/// </summary>
		bool xGetRow(SqlConnection DBConn, Row xRow, CQBClasses.Task xT)
		{
			try
			{
				bool xIsValid = true;
				DrareRel.WorkFront xWF9 = new DrareRel.WorkFront();
				if (!WorkFronts.xGetByName(xRow[2].Value.ToString(), out xWF9))
				{
					xRow[2].Font.Color = Color.Red;
					xIsValid = false;
				}
				xT.xWFID9 = xWF9.xID;

				string xKm = xRow[3].Value.ToString();
				double xRDFrom = 0;
				// Uses the first three characters of the work front ID; the KM text is passed by
				// ref, so the checked form is what gets stored.
				if (!KMs.xCheckKM(xT.xWFID9.Substring(0, 3), ref xKm, out xRDFrom))
				{
					xRow[3].Font.Color = Color.Red;
					xIsValid = false;
				}
				xT.xKMtrFrom = xKm;
				xT.xRDFrom = xRDFrom;
				string xKmTo = xRow[4].Value.ToString();
				double xRDTo = 0;
				if (!KMs.xCheckKM(xT.xWFID9.Substring(0, 3), ref xKmTo, out xRDTo))
				{
					xRow[4].Font.Color = Color.Red;
					xIsValid = false;
				}
				// From must be strictly below To; equal values such as 1.200 to 1.200 are
				// rejected, and only column 3 is marked.
				if (xRDFrom >= xRDTo)
				{
					xRow[3].Font.Color = Color.Red;
					xIsValid = false;
				}
				xT.xKMtrTo = xKmTo;
				xT.xRDTo = xRDTo;

				// The work front must be among those covering this RD span. Failing this returns
				// at once, leaving resource, quantity and remarks unread.
				if (WFCHs.GetLstWFID9ForRD_NoOverLap(gCur.WFID3, xRDFrom, xRDTo).FindAll(p => p.xWFId9 == xWF9.xID).Count == 0)
				{
					xRow[3].Font.Color = Color.Red;
					xRow[4].Font.Color = Color.Red;
					return false;
				}

				CQBClasses.Resource xResource = new CQBClasses.Resource();
				if (!Resources.xGetByName(xRow[5].Value.ToString(), out xResource))
				{
					xRow[5].Font.Color = Color.Red;
					xIsValid = false;
				}
				// The resource must also be linked to the chosen work front.
				if (!WFItems.xExists(xWF9.xID, xResource.xID))
				{
					xRow[5].Font.Color = Color.Red;
					xIsValid = false;
				}
				xT.xItemID = xResource.xID;

				xT.xRFIRemark = xRow[6].Value.ToString();

				double xVal = 0;
				// Quantity is required; a failed parse leaves it 0. L, W, D and No are optional.
				if (!Double.TryParse(xRow[7].Value.ToString(), out xVal))
				{
					xRow[7].Font.Color = Color.Red;
					xIsValid = false;
				}
				// Every number is stored as its absolute value, so -12.5 becomes 12.5.
				xT.xQuantity = Math.Abs(xVal);
				if (Double.TryParse(xRow[8].Value.ToString(), out xVal))
				{
					xT.xL = Math.Abs(xVal);
				}
				if (Double.TryParse(xRow[9].Value.ToString(), out xVal))
				{
					xT.xW = Math.Abs(xVal);
				}
				if (Double.TryParse(xRow[10].Value.ToString(), out xVal))
				{
					xT.xD = Math.Abs(xVal);
				}
				if (Double.TryParse(xRow[11].Value.ToString(), out xVal))
				{
					xT.xNo = Math.Abs(xVal);
				}
				xT.xRemark = xRow[12].Value.ToString();
				// Column 13 is where the phase-detail fields defined in mLstPhDtl begin.
				if (!DPRFunctions.xGetRowPhDtls(DBConn, mLstPhDtl, 13, xRow, xT))
				{
					return false;
				}
				return xIsValid;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// With no linked work fronts it does nothing, and with one it writes that name into the
		/// cell. With several it lists them in column A of the "SSLst" sheet and attaches a combo
		/// editor to the cell.
		/// </summary>
		public void xPopComboWF3ByItem(IWorkbook xWB, int xRowIndex, int xColIndex, string xItemId)
		{
			try
			{
				Worksheet xWSActive = xWB.Worksheets.ActiveWorksheet;
				// Distinct drops repeated work front IDs before the names are looked up.
				List<DrareRel.WorkFront> xLstWF = WorkFronts.xGetLstFromIDLst(WFItems.xGetLstWFID9ByItemID(xItemId).Select(p => p).Distinct().ToList());
				if (xLstWF.Count == 0) { return; }
				if (xLstWF.Count == 1)
				{
					xWSActive.Rows[xRowIndex][xColIndex].Value = xLstWF[0].xName;
					return;
				}

				// The active sheet is restored by name after the add, so the user stays on the
				// entry sheet.
				if (!xWB.Worksheets.Contains("SSLst"))
				{
					string xS = xWSActive.Name;
					xWB.Worksheets.Add("SSLst");
					xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xS];
				}
				Worksheet xWS = xWB.Worksheets["SSLst"];
				// The list sheet is cleared on each call, so it holds only the latest choices.
				xWS.GetUsedRange().Clear();
				CellRange xCR = xWSActive.Rows[xRowIndex][xColIndex];
				// The range spans Count + 3 rows; rows past the names are blank.
				CellRange xCL = xWS.Range.FromLTRB(0, 0, 0, xLstWF.Count + 2);
				for (int i = 0; i < xLstWF.Count; i++)
				{
					xCL[i].Value = xLstWF[i].xName;
				}
				xWSActive.CustomCellInplaceEditors.Add(xCR, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(xCL), true);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same pattern as xPopComboWF3ByItem, but the choices come from mLstV130 for a V1 to V30
		/// column. Any other column name returns without change.
		/// </summary>
		public void xPopComboForProc(IWorkbook xWB, int xRowIndex, int xColIndex, CQBClasses.PhaseDetail PD)
		{
			try
			{
				Worksheet xWSActive = xWB.Worksheets.ActiveWorksheet;
				if (!PD.xColName.StartsWith("V")) return;
				string Cname = PD.xColName.Substring(1);
				short cc = 0;
				if (!Int16.TryParse(Cname, out cc)) return;
				if (cc < 1 || cc > 30) return;

				List<CQBClasses.Processor> xLstProcr = mLstV130[cc];
				if (xLstProcr.Count == 0) { return; }
				if (xLstProcr.Count == 1)
				{
					xWSActive.Rows[xRowIndex][xColIndex].Value = xLstProcr[0].xName;
					return;
				}
				if (!xWB.Worksheets.Contains("SSLst"))
				{
					var xS = xWSActive.Name;
					xWB.Worksheets.Add("SSLst");
					xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xS];
				}
				Worksheet xWS = xWB.Worksheets["SSLst"];
				xWS.GetUsedRange().Clear();
				CellRange xCR = xWSActive.Rows[xRowIndex][xColIndex];
				CellRange xCL = xWS.Range.FromLTRB(0, 0, 0, xLstProcr.Count + 2);
				for (int i = 0; i < xLstProcr.Count; i++)
				{
					xCL[i].Value = xLstProcr[i].xName;
				}
				xWSActive.CustomCellInplaceEditors.Add(xCR, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(xCL), true);
			}
			catch
			{
			}
		}


		/// <summary>
		/// Moves the working day back one day and only updates the displayed date.
		/// </summary>
		private void btnDPRDatePre_Click(object sender, EventArgs e)
		{
			try
			{
				mDate1 = mDate1.AddDays(-1);
				txtDPRDate.Text = mDate1.ToString("dd.MM.yyyy");
			}
			catch
			{
			}
		}

		private void txtDPRDate_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				// Opens the calendar at the current working day.
				mCalCaller = 1;
				xDPRCalenderWF.SelectionStart = mDate1;
				xDPRCalenderWF.Visible = true;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Moves the working day forward one day without reloading the sheet.
		/// </summary>
		private void btnDPRDateNext_Click(object sender, EventArgs e)
		{
			try
			{
				mDate1 = mDate1.AddDays(1);
				txtDPRDate.Text = mDate1.ToString("dd.MM.yyyy");
			}
			catch
			{
			}
		}

		private void xDPRCalender_DateSelected(object sender, DateRangeEventArgs e)
		{
			try
			{
				// Hides the calendar and takes its first selected day as the working day.
				xDPRCalenderWF.Visible = false;
				mDate1 = xDPRCalenderWF.SelectionStart;
				txtDPRDate.Text = mDate1.ToString("dd.MM.yyyy");
			}
			catch
			{
			}
		}

		/// <summary>
		/// Works on the active row, which must already have an ID in column 0.
		/// </summary>
		private void btnDPRUpdate_Click(object sender, EventArgs e)
		{
			SqlConnection PrjConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
			this.Cursor = Cursors.WaitCursor;
			try
			{
				SpShDPR.CloseCellEditor(CellEditorEnterValueMode.Default);
				int xRow = SpShDPR.ActiveCell.RowIndex;
				string xID = SpShDPR.ActiveWorksheet.Rows[xRow][0].Value.ToString();
				if (xID == "") { return; }
				Row xR = SpShDPR.ActiveWorksheet.Rows[xRow];

				CQBClasses.Task xT = new CQBClasses.Task(gCur.PhID1, CQBClasses.GVar.ConnString.UserID);
				xT.xDateFrom = mDate1.ToString("yyyyMMdd");
				xT.xDateTo = mDate1.ToString("yyyyMMdd");

				PrjConn.Open();
				// Invalid input returns silently, leaving only the red cell marks.
				if (!xGetRow(PrjConn, xR, xT)) { return; }
				// The ID is set after xGetRow, so the update targets the existing task.
				xT.xID = xID;

				if (!DPRFunctions.DPRUpdate(PrjConn, xT)) { MessageBox.Show("Update Failed"); }
				xPopSPSHDay(PrjConn, SpShDPR.Document, "DPR");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				PrjConn.Close();
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// After a Yes confirmation, removes the task whose ID is in the active row's column 0 and
		/// redraws the day. Any error is swallowed.
		/// </summary>
		private void btnDPRDelete_Click(object sender, EventArgs e)
		{
			SqlConnection PrjConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
			this.Cursor = Cursors.WaitCursor;
			try
			{
				int xRow = SpShDPR.ActiveCell.RowIndex;
				string xID = SpShDPR.ActiveWorksheet.Rows[xRow][0].Value.ToString();
				if (xID == "") { return; }
				if (MessageBox.Show("Current Row Will Be Deleted. Are You Sure ? ", "", MessageBoxButtons.YesNo) == DialogResult.No) return;

				PrjConn.Open();
				MultiTasks.Del_Single(PrjConn, gCur.PhID1, xID);
				xPopSPSHDay(PrjConn, SpShDPR.Document, "DPR");
			}
			catch
			{
			}
			finally
			{
				PrjConn.Close();
				this.Cursor = Cursors.Default;
			}

		}

	}
}
