/*
 * Drives a filter tree and two spreadsheet grids on the form, all working through the shared
 * fields gCur, mDate1, mDate2, mDateRange, mSTID39 and mLstPhDtl. Double-clicking a filter node
 * opens a selection dialog, writes the pick into those fields, relabels the node's parent and
 * reloads through PopDPRFilter on a freshly opened connection. The date buttons shift mDate1 or
 * mDate2 and write the new date into a text box; a change to the first box reloads sheet SpShApp31
 * with that day's tasks, while a change to the second only saves the date. xPopDPRApp32 fills
 * sheet SpShApp32 with the tasks for a reference ID, and the chosen new phase is saved to the
 * per-user application registry. Each method ends in an empty catch, so a failing step stops that
 * method without any message.
 */
using DevExpress.Spreadsheet;

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex;

public partial class frmPTMRFI_NonLin : Form
{
	/// <summary>
	/// Branches on the node's depth. At the root, only the node keyed Refresh reloads; any other
	/// root returns at once, and finally still closes the connection and resets the cursor. At
	/// depth 1, the node name picks a dialog, and every branch except the strip chart one falls
	/// through to the shared reload below. A depth-1 node matching no name also reloads. Deeper
	/// nodes do nothing.
	/// </summary>
	private void TVFilter_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
	{
		// The connection is created up front but opened only on the paths that reload, so the
		// Close in finally may run on a connection that was never opened.
		Microsoft.Data.SqlClient.SqlConnection DBConn = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
		Cursor = Cursors.WaitCursor;
		try
		{
			switch (e.Node.Level)
			{
				case 0:
					if (TVFilter.SelectedNode == TVFilter.Nodes["Refresh"])
					{
						DBConn.Open();
						PopDPRFilter(DBConn);
					}
					else
					{
						return;
					}

					break;
				case 1:
					if (e.Node.Name == "WFSingle")
					{
						SelWFItem("WF", "Single");
						// The label is built from gCur after the dialog has closed, so it shows
						// whatever selection gCur holds at that point.
						e.Node.Parent.Text = "WF : Single : " + WorkFronts.xGetNameFromID(gCur.WFID9);
					}
					else if (e.Node.Name == "WFSS")
					{
						SelWFItem("WF", "SS");
						e.Node.Parent.Text = "WF : SS : " + SSs.xGetNameFromID(gCur.WFSSID9);
					}
					else if (e.Node.Name == "ItemSingle")
					{
						SelWFItem("Item", "Single");
						e.Node.Parent.Text = "Item : Single : " +
						                     Resources.xGetNameFromID(gCur.ItemID9);
					}
					else if (e.Node.Name == "ItemSS")
					{
						SelWFItem("Item", "SS");
						e.Node.Parent.Text = "Item : SS : " + SSs.xGetNameFromID(gCur.ItemSSID);
					}
					else if (e.Node.Name == "STSingle")
					{
						SelectST();
						// If SelectST got the -9999 sentinel, mSTID39 keeps its previous value and
						// the label names the earlier structure.
						e.Node.Parent.Text = "ST : Single : " + Structures.GetByID(mSTID39).xName;
					}
					else if (e.Node.Name == "STType")
					{
						SelectST();
						// The first three characters of the structure ID are looked up as its
						// type. A shorter ID throws here, and the catch skips the reload.
						e.Node.Parent.Text = "ST : Type : " +
						                     STTypes.xGetNameFromID(mSTID39.Substring(0, 3));
					}
					else if (e.Node.Name == "NextDate")
					{
						mDateRange = "Day";
						// Moves one day forward and forces day mode, so a month or range view
						// collapses to the single day after mDate1.
						mDate1 = mDate1.AddDays(1.0);
						e.Node.Parent.Text = "Date : " + mDate1.ToString("dd-MMM-yy");
					}
					else if (e.Node.Name == "PrevDate")
					{
						mDateRange = "Day";
						mDate1 = mDate1.AddDays(-1.0);
						e.Node.Parent.Text = "Date : " + mDate1.ToString("dd-MMM-yy");
					}
					else if (e.Node.Name == "DateDay")
					{
						mDateRange = "Day";
						SelectDate();
						e.Node.Parent.Text = "Date : " + mDate1.ToString("dd-MMM-yy");
					}
					else if (e.Node.Name == "AvailableDates")
					{
						mDateRange = "Day";
						AvlDates();
						e.Node.Parent.Text = "Date : " + mDate1.ToString("dd-MMM-yy");
					}
					else if (e.Node.Name == "DateMonth")
					{
						mDateRange = "Month";
						SelectDate();
						e.Node.Parent.Text = "Month : " + mDate1.ToString("MMM-yy");
					}
					else if (e.Node.Name == "DateRange")
					{
						// mDateRange is left unchanged here, and the label comes from the gCur
						// range bounds rather than from mDate1.
						SelectDate();
						e.Node.Parent.Text = "Date : Range : " + CalenderDays.DBToDashDate(gCur.DateFrom) +
						                     " : " + CalenderDays.DBToDashDate(gCur.DateTo);
					}
					else if (e.Node.Parent.Name == "StripChart")
					{
						new frmRepStripChartSetting().ShowDialog();
						StripChartSettings.xPopTVNode(TVFilter.Nodes["StripChart"]);
						return;
					}

					// Shared reload for every depth-1 branch above except the strip chart one.
					DBConn.Open();
					PopDPRFilter(DBConn);
					break;
			}
		}
		catch
		{
		}
		finally
		{
			DBConn.Close();
			Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Lets the user pick from the dates available for the current phase. If the dialog was not
	/// cancelled, the pick is parsed from the global selection item as yyyyMMdd. A value that fails
	/// to parse sets mDate1 to DateTime.MinValue, because TryParseExact always assigns its out
	/// parameter.
	/// </summary>
	private void AvlDates()
	{
		try
		{
			frmSelDate frmSelDate = new frmSelDate("DPR", gCur.PhID2, "1");
			frmSelDate.ShowDialog();
			frmSelDate.Dispose();
			if (!CQBClasses.GVar.Misc.Cancel)
			{
				Cursor = Cursors.WaitCursor;
				DateTime.TryParseExact(CQBClasses.GVar.PTM.Sel.Item, "yyyyMMdd", CultureInfo.InvariantCulture,
					DateTimeStyles.None, out mDate1);
			}
		}
		catch
		{
		}

		// Outside the try, so the cursor is reset even when the dialog throws.
		Cursor = Cursors.Default;
	}
	/// <summary>
	/// xStr picks the list (WF or Item) and SelTab picks the tab (Single or SS). This method only
	/// marks the global dirty flag; the caller reads the resulting selection from gCur.
	/// </summary>
	private void SelWFItem(string xStr, string SelTab)
	{
		try
		{
			frmListTVTab frmListTVTab = new frmListTVTab(xStr, "2", SelTab);
			frmListTVTab.ShowDialog();
			frmListTVTab.Dispose();
			if (!CQBClasses.GVar.Misc.Cancel)
			{
				CQBClasses.GVar.Misc.IsDirty = true;
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Opens the date or range dialog, then parses gCur.SelDate into mDate1. On a parse failure the
	/// user sees a message and mDate1 is left at DateTime.MinValue.
	/// </summary>
	private void SelectDate()
	{
		try
		{
			FrmDateRange frmDateRange = new FrmDateRange();
			frmDateRange.ShowDialog();
			frmDateRange.Dispose();
			if (!CQBClasses.GVar.Misc.Cancel)
			{
				CQBClasses.GVar.Misc.IsDirty = true;
				if (!DateTime.TryParseExact(gCur.SelDate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None,
					    out mDate1))
				{
					MessageBox.Show("InValid Date");
				}
			}
		}
		catch
		{
		}
	}
	/// <summary>
	/// The selection item -9999 means nothing was chosen, and in that case mSTID39 is not changed.
	/// </summary>
	private void SelectST()
	{
		try
		{
			new frmList("ST").ShowDialog();
			if (!(CQBClasses.GVar.PTM.Sel.Item == "-9999"))
			{
				mSTID39 = CQBClasses.GVar.PTM.Sel.Item;
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Setting the text raises TextChanged, which reloads sheet 1 from mDate1. The text is only a
	/// display; the reload never reads it.
	/// </summary>
	private void btnApp3Date1Pre_Click(object sender, EventArgs e)
	{
		try
		{
			mDate1 = mDate1.AddDays(-1.0);
			txtApp3Date1.Text = mDate1.ToString("dd.MM.yyyy");
		}
		catch
		{
		}
	}

	/// <summary>
	/// Reloads sheet 1 for mDate1 on a fresh connection, with both the lat/long and the approval
	/// columns shown.
	/// </summary>
	private void txtApp3Date1_TextChanged(object sender, EventArgs e)
	{
		Microsoft.Data.SqlClient.SqlConnection DBConn = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
		Cursor = Cursors.WaitCursor;
		try
		{
			DBConn.Open();
			xPopDPRApp3(DBConn, xShowLatLong: true, xShowApproval: true);
		}
		catch
		{
		}
		finally
		{
			DBConn.Close();
			Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Brackets the refill with BeginUpdate/EndUpdate on both sheets, although only sheet 1 is
	/// written. The finally keeps each pair balanced even if loading throws.
	/// </summary>
	private void xPopDPRApp3(Microsoft.Data.SqlClient.SqlConnection DBConn, bool xShowLatLong, bool xShowApproval)
	{
		try
		{
			SpShApp31.BeginUpdate();
			SpShApp32.BeginUpdate();
			IWorkbook document = SpShApp31.Document;
			List<CQBClasses.Task> list = DL_A_Tasks.AI_AWF_Day_CHAll(DBConn, gCur.PhID2,
				mDate1.ToString("yyyyMMdd"), "");
			int num = 0;

			Worksheet activeWorksheet = document.Worksheets.ActiveWorksheet;
			activeWorksheet.GetUsedRange().Clear();
			xPopDPRColsApp31(activeWorksheet, xShowLatLong, xShowApproval);
			Row row = activeWorksheet.Rows[0];

			// Task i goes to row i+1, below the header. Tasks with approval 6 are skipped but
			// still use up their row. For example, with three tasks where the second has approval
			// 6, rows 1 and 3 are filled and row 2 stays blank.
			for (int i = 0; i < list.Count; i++)
			{
				num++;
				row = activeWorksheet.Rows[num];
				if (!(list[i].xApproval == "6"))
				{
					xPopDPRRowApp31(row, list[i]);
				}
			}
		}
		catch
		{
		}

		finally
		{
			SpShApp31.EndUpdate();
			SpShApp32.EndUpdate();
		}
	}

	/// <summary>
	/// Builds the header row. Columns 0–12 are fixed, then one column per mLstPhDtl entry from
	/// column 13, then the approval, audit and lat/long columns, all offset by the entry count.
	/// </summary>
	private void xPopDPRColsApp31(Worksheet xWS, bool xShowLatLong, bool xShowApproval)
	{
		try
		{
			xWS.GetUsedRange().Clear();
			Row row = xWS.Rows[0];
			xWS.Rows[0].Font.Bold = true;
			xWS.FreezeRows(0);
			row[0].Value = "xID";
			row[1].Value = "WorkFront";
			row[2].Value = "Item";
			row[3].Value = "Activity";
			row[4].Value = "Item Composition";
			xWS.Columns[1].FillColor =
				System.Drawing.Color.FromArgb(240, 240, 240);
			xWS.Columns[1].Borders.SetAllBorders(System.Drawing.Color.LightGray,
				BorderLineStyle.Thin);
			xWS.Columns[2].FillColor =
				System.Drawing.Color.FromArgb(240, 240, 240);
			xWS.Columns[2].Borders.SetAllBorders(System.Drawing.Color.LightGray,
				BorderLineStyle.Thin);
			xWS.Columns[3].FillColor =
				System.Drawing.Color.FromArgb(240, 240, 240);
			xWS.Columns[3].Borders.SetAllBorders(System.Drawing.Color.LightGray,
				BorderLineStyle.Thin);
			xWS.Columns[4].FillColor =
				System.Drawing.Color.FromArgb(240, 240, 240);
			xWS.Columns[4].Borders.SetAllBorders(System.Drawing.Color.LightGray,
				BorderLineStyle.Thin);
			row[5].Value = "CH From";
			row[6].Value = "CH To";
			row[7].Value = "Quantity";
			row[8].Value = "Length";
			row[9].Value = "Width";
			row[10].Value = "Depth";
			row[11].Value = "No";
			row[12].Value = "Remark";
			xWS.Columns[12].FillColor =
				System.Drawing.Color.FromArgb(240, 240, 240);
			xWS.Columns[12].Borders.SetAllBorders(System.Drawing.Color.LightGray,
				BorderLineStyle.Thin);
			xWS.Columns[0].Visible = false;
			xWS.Columns[2].Width = 300.0;
			xWS.Columns[3].Width = 300.0;
			xWS.Columns[7].Width = 300.0;
			xWS.DefaultColumnWidth = 500.0f;
			xWS.Columns[8].Width = 200.0;
			xWS.Columns[9].Width = 200.0;
			xWS.Columns[10].Width = 200.0;
			xWS.Columns[11].Width = 200.0;
			Phases.xGetNameFromID(gCur.PhID2);
			// Sorts the shared list in place by column name. xPopDPRRowApp31 and
			// DPRFunctions.xPopPhDtlsValues read the same list, so headers and values line up only
			// while this order holds.
			mLstPhDtl = mLstPhDtl.OrderBy(p => p.xColName).ToList();
			for (int i = 0; i < mLstPhDtl.Count; i++)
			{
				row[13 + i].Value = mLstPhDtl[i].xName;
			}

			// These two headers are overwritten further down by Approval 1 and 2 at the same
			// indexes, so only the later layout remains.
			row[13 + mLstPhDtl.Count].Value = "TimeStamp";
			row[14 + mLstPhDtl.Count].Value = "Data Entered By";
			mLstPhDtl = mLstPhDtl.OrderBy(p => p.xColName).ToList();
			int count = mLstPhDtl.Count;
			for (int j = 0; j < count; j++)
			{
				row[13 + j].Value = mLstPhDtl[j].xName;
			}

			// With two detail entries, Approval 1 lands in column 15, Approval 16, App Remark 2
			// 19, TimeStamp 20, Data Entered By 21, and the two lat/long columns 22 and 23.
			row[13 + count].Value = "Approval 1";
			row[14 + count].Value = "Approval 2";
			row[15 + count].Value = "Approval";
			row[16 + count].Value = "App Remark 1";
			row[17 + count].Value = "App Remark 2";
			row[18 + count].Value = "TimeStamp";
			row[19 + count].Value = "Data Entered By";
			row[19 + count + 1].Value = "LatLong";
			row[19 + count + 2].Value = "LatLong - Chainage";
			// Hides the five approval and remark columns when xShowApproval is false. TimeStamp
			// and Data Entered By stay visible.
			xWS.Columns[13 + count].Visible =
				xShowApproval;
			xWS.Columns[14 + count].Visible =
				xShowApproval;
			xWS.Columns[15 + count].Visible =
				xShowApproval;
			xWS.Columns[16 + count].Visible =
				xShowApproval;
			xWS.Columns[17 + count].Visible =
				xShowApproval;
			xWS.Columns[19 + count + 1].Visible =
				xShowLatLong;
			xWS.Columns[19 + count + 2].Visible =
				xShowLatLong;
		}
		catch
		{
		}
	}

	/// <summary>
	/// Writes one task into a row, using the column layout from xPopDPRColsApp31.
	/// </summary>
	private void xPopDPRRowApp31(Row xRow, CQBClasses.Task xT)
	{
		try
		{
			xRow[0].Value = xT.xID;
			xRow[1].Value = WorkFronts.xGetNameFromID(xT.xWFID9);
			// A 9-character item ID names both the item and the activity. A 12-character ID uses
			// its first nine characters for the item and the full ID for the activity. Any other
			// length leaves both cells empty.
			if (xT.xItemID.Length == 9)
			{
				xRow[2].Value = Resources.xGetNameFromID(xT.xItemID);
				xRow[3].Value = xRow[2].Value.ToString();
			}

			if (xT.xItemID.Length == 12)
			{
				xRow[2].Value = Resources.xGetNameFromID(xT.xItemID.Substring(0, 9));

				xRow[3].Value = Resources.xGetNameFromID(xT.xItemID);
			}

			xRow[4].Value = xT.xCompositionName;
			xRow[5].Value = xT.xKMtrFrom;
			xRow[6].Value = xT.xKMtrTo;
			xRow[7].Value = xT.xQuantity;
			xRow[8].Value = xT.xL;
			xRow[9].Value = xT.xW;
			xRow[10].Value = xT.xD;
			xRow[11].Value = xT.xNo;
			xRow[12].Value = xT.xRemark;
			// Detail values start at column 13, matching the header loop that used the same sorted
			// mLstPhDtl.
			DPRFunctions.xPopPhDtlsValues(xRow, xT, mLstPhDtl, 13);
			int count = mLstPhDtl.Count;
			xRow[13 + count].Value = MyBookUsers.xGetNameFromID(xT.xApproval1);
			xRow[14 + count].Value = MyBookUsers.xGetNameFromID(xT.xApproval2);
			xRow[15 + count].Value = PTMFunctions.GetApprovalNameFromId(xT.xApproval);
			xRow[16 + count].Value = xT.xAppRemark1;
			xRow[17 + count].Value = xT.xAppRemark2;
			xRow[18 + count].Value = xT.xTimeStamp;
			// The user ID's length picks the name table: 9 characters go to Processors and 6 to
			// MyBookUsers. Any other length leaves the cell empty.
			if (xT.xUserId.Length == 9)
			{
				xRow[19 + count].Value = Processors.xGetNameFromID(xT.xUserId);
			}
			else if (xT.xUserId.Length == 6)
			{
				xRow[19 + count].Value = MyBookUsers.xGetNameFromID(xT.xUserId);
			}

			// Approval code 4 shows the whole row in green; every other code is reset to black, so
			// a reused row loses any earlier colour.
			if (xT.xApproval == "4")
			{
				xRow.Font.Color = System.Drawing.Color.Green;
			}
			else
			{
				xRow.Font.Color = System.Drawing.Color.Black;
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Lists every task for one reference ID on sheet 2. Unlike sheet 1, no approval code is
	/// skipped, so the rows are contiguous.
	/// </summary>
	private void xPopDPRApp32(Microsoft.Data.SqlClient.SqlConnection DBConn, string xRefDPRID)
	{
		IWorkbook document = SpShApp32.Document;
		try
		{
			document.BeginUpdate();
			List<CQBClasses.Task> list = DL_A_Tasks.ByLstRefID(DBConn, xRefDPRID);
			int num = 0;

			Worksheet activeWorksheet = document.Worksheets.ActiveWorksheet;
			activeWorksheet.GetUsedRange().Clear();
			xPopDPRColsApp32(activeWorksheet);
			Row row = activeWorksheet.Rows[0];

			for (int i = 0; i < list.Count; i++)
			{
				num++;
				row = activeWorksheet.Rows[num];
				xPopDPRRowApp32(row, list[i]);
			}
		}
		catch
		{
		}

		finally
		{
			document.EndUpdate();
		}
	}

	/// <summary>
	/// Sheet 2 puts Date and Phase in columns 1–2, so every later field sits two columns to the
	/// right of its place on sheet 1. Column 0 holds the hidden ID.
	/// </summary>
	private void xPopDPRColsApp32(Worksheet xWS)
	{
		try
		{
			xWS.GetUsedRange().Clear();
			Row row = xWS.Rows[0];
			xWS.Rows[0].Font.Bold = true;
			xWS.FreezeRows(0);
			row[1].Value = "Date";
			row[2].Value = "Phase";
			row[3].Value = "WorkFront";
			row[4].Value = "Item";
			row[5].Value = "Activity";
			row[6].Value = "Item Composition";
			xWS.Columns[3].FillColor =
				System.Drawing.Color.FromArgb(240, 240, 240);
			xWS.Columns[3].Borders.SetAllBorders(System.Drawing.Color.LightGray,
				BorderLineStyle.Thin);
			xWS.Columns[4].FillColor =
				System.Drawing.Color.FromArgb(240, 240, 240);
			xWS.Columns[4].Borders.SetAllBorders(System.Drawing.Color.LightGray,
				BorderLineStyle.Thin);
			xWS.Columns[5].FillColor =
				System.Drawing.Color.FromArgb(240, 240, 240);
			xWS.Columns[5].Borders.SetAllBorders(System.Drawing.Color.LightGray,
				BorderLineStyle.Thin);
			xWS.Columns[6].FillColor =
				System.Drawing.Color.FromArgb(240, 240, 240);
			xWS.Columns[6].Borders.SetAllBorders(System.Drawing.Color.LightGray,
				BorderLineStyle.Thin);
			row[7].Value = "CH From";
			row[8].Value = "CH To";
			row[9].Value = "Quantity";
			row[10].Value = "Length";
			row[11].Value = "Width";
			row[12].Value = "Depth";
			row[13].Value = "No";
			row[14].Value = "Remark";
			xWS.Columns[14].FillColor =
				System.Drawing.Color.FromArgb(240, 240, 240);
			xWS.Columns[14].Borders.SetAllBorders(System.Drawing.Color.LightGray,
				BorderLineStyle.Thin);
			xWS.DefaultColumnWidth = 500.0f;
			xWS.Columns[1].Width = 300.0;
			xWS.Columns[2].Width = 300.0;
			xWS.Columns[3].Width = 300.0;
			xWS.Columns[4].Width = 300.0;
			xWS.Columns[5].Width = 300.0;
			xWS.Columns[9].Width = 300.0;
			xWS.Columns[10].Width = 200.0;
			xWS.Columns[11].Width = 200.0;
			xWS.Columns[12].Width = 200.0;
			xWS.Columns[13].Width = 200.0;
			xWS.Columns[0].Visible = false;
		}
		catch
		{
		}
	}

	private void xPopDPRRowApp32(Row xRow, CQBClasses.Task xT)
	{
		try
		{
			xRow[0].Value = xT.xID;
			xRow[1].Value = CalenderDays.DBToDashDate(xT.xDateFrom);
			xRow[2].Value = Phases.xGetNameFromID(xT.xPhaseID);
			xRow[3].Value = WorkFronts.xGetNameFromID(xT.xWFID9);
			if (xT.xItemID.Length == 9)
			{
				xRow[4].Value = Resources.xGetNameFromID(xT.xItemID);
				xRow[5].Value = xRow[4].Value.ToString();
			}

			if (xT.xItemID.Length == 12)
			{
				xRow[4].Value = Resources.xGetNameFromID(xT.xItemID.Substring(0, 9));
				xRow[5].Value = Resources.xGetNameFromID(xT.xItemID);
			}

			xRow[6].Value = xT.xCompositionName;
			xRow[7].Value = xT.xKMtrFrom;
			xRow[8].Value = xT.xKMtrTo;
			xRow[9].Value = xT.xQuantity;
			xRow[10].Value = xT.xL;
			xRow[11].Value = xT.xW;
			xRow[12].Value = xT.xD;
			xRow[13].Value = xT.xNo;
			// The Remark column on this sheet shows the third approval remark, not the task
			// remark.
			xRow[14].Value = xT.xAppRemark3;
		}
		catch
		{
		}
	}

	private void btnApp3Date1Next_Click(object sender, EventArgs e)
	{
		try
		{
			mDate1 = mDate1.AddDays(1.0);
			txtApp3Date1.Text = mDate1.ToString("dd.MM.yyyy");
		}
		catch
		{
		}
	}

	/// <summary>
	/// Calls the handler directly, so the sheet reloads even when the date text has not changed.
	/// </summary>
	private void btnApp3Refresh_Click(object sender, EventArgs e)
	{
		try
		{
			txtApp3Date1_TextChanged(sender, e);
		}
		catch
		{
		}
	}

	private void btnApp3Date2Pre_Click(object sender, EventArgs e)
	{
		try
		{
			mDate2 = mDate2.AddDays(-1.0);
			txtApp3Date2.Text = mDate2.ToString("dd.MM.yyyy");
		}
		catch
		{
		}
	}

	/// <summary>
	/// Only saves mDate2 as yyyyMMdd under DPRAPP3Date2 in the user's application registry; nothing
	/// is reloaded.
	/// </summary>
	private void txtApp3Date2_TextChanged(object sender, EventArgs e)
	{
		try
		{
			Application.UserAppDataRegistry.SetValue("DPRAPP3Date2", mDate2.ToString("yyyyMMdd").ToString());
		}
		catch
		{
		}
	}

	private void btnApp3Date2Next_Click(object sender, EventArgs e)
	{
		try
		{
			mDate2 = mDate2.AddDays(1.0);
			txtApp3Date2.Text = mDate2.ToString("dd.MM.yyyy");
		}
		catch
		{
		}
	}

	private void cmbApp3NewPhase_SelectedIndexChanged(object sender, EventArgs e)
	{
		Microsoft.Data.SqlClient.SqlConnection DBConn = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
		
		Cursor = Cursors.WaitCursor;
		try
		{
			// With no selection, the method returns before opening the connection; finally still
			// runs.
			if (cmbApp3NewPhase.SelectedIndex == -1)
			{
				return;
			}

			DBConn.Open();
			// Assumes the combo items are KeyValuePair<string,string>. Any other item type throws,
			// the catch runs and no key is saved.
			string key = ((KeyValuePair<string, string>)cmbApp3NewPhase.SelectedItem).Key;
			Application.UserAppDataRegistry.SetValue("DPRAPP3NewPhase", key);
		}
		catch
		{
		}

		finally
		{
			DBConn.Close();
			Cursor = Cursors.Default;
		}
	}
}
