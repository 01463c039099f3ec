/*
 * Drives three tabs of the form: a per-user task report, an image browser and a filtered daily
 * report, each reading task lists from the project database and writing them into spreadsheet
 * controls. The user report needs a user picked in the tree that PopUser or PopUser1 builds;
 * PopDPRUserData then combines that pick with the day, month or all radio button and mDate1. The
 * image tab rebuilds its two-root tree whenever mDate1 changes, fills children on first selection,
 * lists rows for a child, and loads the chosen image over HTTP into PB, where the mouse handlers
 * pan it through mStartingPoint and mMovingPoint. Nearly every handler swallows exceptions and
 * leaves the controls as they were.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CQBClasses;
using Microsoft.Data.SqlClient;

namespace DaldaDex
{
	public partial class frmPTMRFI_NonLin : Form
	{
		#region - PMTDaily
		//Daily Report User Data

		private void rbtnUserDataMonth_Click(object sender, EventArgs e)
		{
			// Changing the report mode empties the sheet so rows from the previous mode are not
			// read as the new mode's results.
			try
			{
				SpShUserData.ActiveWorksheet.GetUsedRange().Clear();
			}
			catch
			{

			}
		}

		private void rbtnUserDataDay_Click(object sender, EventArgs e)
		{
			try
			{
				SpShUserData.ActiveWorksheet.GetUsedRange().Clear();
			}
			catch
			{

			}
		}

		private void btnUserDataShow_Click(object sender, EventArgs e)
		{
			// The connection is closed and the cursor restored in finally, even when Open or the
			// fill throws.
			SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
			this.Cursor = Cursors.WaitCursor;

			try
			{
				DBConn.Open();

				PopDPRUserData(DBConn, TVUserData);

			}
			catch
			{

			}
			finally
			{
				DBConn.Close();
				this.Cursor = Cursors.Default;
			}



		}

		/// <summary>
		/// Needs a tree node at depth 2 (root is 0); any other selection shows a prompt and fills
		/// nothing.
		/// </summary>
		private void PopDPRUserData(SqlConnection DBConn, TreeView TV)
		{
			try
			{
				if (TVUserData.SelectedNode == null || TVUserData.SelectedNode.Level != 2)
				{
					MessageBox.Show("Select User");
					return;
				}

				string xUserID = "";

				string xDate = "";

				// EndUpdate in the finally block runs on every exit path, including the early
				// return above.
				SpShUserData.BeginUpdate();

				// Overwrites the shared gCur.Date with the current mDate1 as eight digits, so
				// later readers of gCur.Date see this date.
				gCur.Date = mDate1.ToString("yyyyMMdd");

				xDate = "";
				// Month mode keeps only the first six digits (year and month) of that string.
				if (rbtnUserDataDay.Checked) xDate = gCur.Date;
				else if (rbtnUserDataMonth.Checked) xDate = gCur.Date.Substring(0, 6);

				List<Task> XLstData = new List<Task>();


				if (TVUserData.SelectedNode.Level == 2)
				{
					xUserID = TV.SelectedNode.Name;
					// A "999" prefix is stripped from the node key, e.g. "999ABC123" becomes
					// "ABC123".
					if (xUserID.StartsWith("999")) xUserID = xUserID.Substring(3);
				}

				// When none of the three radio buttons is checked the list stays empty and an
				// empty result is written. The all-dates query is also narrowed to rows whose
				// xUserId equals the selected ID.
				if (rbtnUserDataDay.Checked)
					XLstData = DL_A_Tasks.AI_AWF_Date_CHAll_User(DBConn, gCur.PhID2, xUserID, xDate);

				if (rbtnUserDataMonth.Checked)
					XLstData = DL_A_Tasks.AI_AWF_Month_CHAll_User(DBConn, gCur.PhID2, xUserID, xDate);

				if (rbtnUserDataAll.Checked)
					XLstData = DL_A_Tasks.AI_AWF_DateAll_CHAll_User(DBConn, gCur.PhID2, xUserID).FindAll(p => p.xUserId == xUserID);


				xPopSpSh(SpShUserData.Document, XLstData, "UserData");

			}
			catch
			{

			}
			finally
			{
				SpShUserData.EndUpdate();
			}
		}



		/// <summary>
		/// Gets distinct xUserID values from PTM_PrjTask1 for the current phase and splits them by
		/// length: nine-character IDs go to one tree builder and six-character IDs to another; IDs
		/// of any other length are dropped.
		/// </summary>
		private void PopUser1(TreeView TV)
		{
			SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);

			try
			{
				TV.Nodes.Clear();
				DBConn.Open();

				List<string> xLstUser = CQSQL.ExeGetDistList(DBConn, "PTM_PrjTask1", "xPhaseID", gCur.PhID2, "xUserID");

				List<string> xLstUser9 = xLstUser.FindAll(p => p.Length == 9);
				Processors.xPopTVbyLst9(TV, xLstUser9);


				List<string> xLstUser6 = xLstUser.FindAll(p => p.Length == 6);
				PTMFunctions.PopMBUsersToEmp(TV, xLstUser6);

			}
			catch
			{

			}
			finally
			{
				DBConn.Close();
			}


		}

		/// <summary>
		/// Builds a tree from the phase's tasks: depth 0 is the first three characters of a user
		/// ID, depth 1 the full user ID, depth 2 three fixed grouping nodes, and depth 3 the
		/// distinct ST type prefixes, work fronts or item groups of that user's tasks. An ID
		/// shorter than three characters throws and stops the build with the tree only partly
		/// filled.
		/// </summary>
		private void PopUser(TreeView TV)
		{
			SqlConnection DBConn = new SqlConnection(GVar.ConnString.MB);
			try
			{
				TV.Nodes.Clear();
				DBConn.Open();

				List<Task> XLstData = MultiTasks.DL_Phase(null, gCur.PhID2);


				List<string> xLstUser = XLstData.Select(p => p.xUserId).Distinct().ToList();

				List<string> xLstUser3 = xLstUser.Select(p => p.Substring(0, 3)).Distinct().ToList();

				for (int i = 0; i < xLstUser3.Count; i++)
				{
					TreeNode xNodeUser3 = TV.Nodes.Add(xLstUser3[i], MyBookUsers.xGetNameFromID(xLstUser3[i]));


					List<string> xLstUser6 = xLstUser.FindAll(p => p.Substring(0, 3) == xLstUser3[i]);

					for (int j = 0; j < xLstUser6.Count; j++)
					{
						TreeNode xNodeUser6 = xNodeUser3.Nodes.Add(xLstUser6[j], MyBookUsers.xGetNameFromID(xLstUser6[j]));
						TreeNode xNodeUser6By = xNodeUser6.Nodes.Add("By ST Type");
						TreeNode xNodeUser6ByWF = xNodeUser6.Nodes.Add("By WF");
						TreeNode xNodeUser6ByItem = xNodeUser6.Nodes.Add("By Item");


						List<string> xLstST3 = XLstData.FindAll(p => p.xUserId == xLstUser6[j]).Select(p => p.xSTId.Substring(0, 3)).Distinct().ToList();
						for (int k = 0; k < xLstST3.Count; k++)
						{
							xNodeUser6By.Nodes.Add(xLstST3[k], STTypes.xGetNameFromID(xLstST3[k]));
						}

						List<string> xLstWF9 = XLstData.FindAll(p => p.xUserId == xLstUser6[j]).Select(p => p.xWFID9).Distinct().ToList();
						for (int k = 0; k < xLstWF9.Count; k++)
						{
							xNodeUser6ByWF.Nodes.Add(xLstWF9[k], WorkFronts.xGetNameFromID(xLstWF9[k]));
						}

						List<string> xLstItemID = XLstData.FindAll(p => p.xUserId == xLstUser6[j]).Select(p => p.xItemID).Distinct().ToList();

						// Items are grouped by their nine-character prefix; only twelve-character
						// IDs with that prefix become children, e.g. "ABC123456789" sits under
						// "ABC123456".
						List<string> xLstItem9 = xLstItemID.Select(p => p.Substring(0, 9)).Distinct().ToList();
						for (int k = 0; k < xLstItem9.Count; k++)
						{
							TreeNode xNodeUser6ByResource = xNodeUser6ByItem.Nodes.Add(xLstItem9[k], Resources.xGetNameFromID(xLstItem9[k]));

							List<string> xLstItem12 = xLstItemID.FindAll(p => p.Length == 12 && p.Substring(0, 9) == xLstItem9[k]).Distinct().ToList();

							for (int m = 0; m < xLstItem12.Count; m++)
							{
								xNodeUser6ByResource.Nodes.Add(xLstItem12[m], Resources.xGetNameFromID(xLstItem12[m]));

							}


						}




					}
				}

			}
			catch
			{

			}
			finally
			{
				DBConn.Close();
			}


		}





		#endregion

		#region - Images


		/// <summary>
		/// The two root keys "Items" and "WF" are what TVImagesSelection_AfterSelect matches on;
		/// their children are filled only when a root is selected.
		/// </summary>
		private void popTVImages()
		{
			try
			{
				TVImagesSelection.Nodes.Clear();
				TVImagesSelection.Nodes.Add("Items", "Items");
				TVImagesSelection.Nodes.Add("WF", "WF");
			}
			catch
			{

			}
		}

		private void TVImagesSelection_AfterSelect(object sender, TreeViewEventArgs e)
		{
			SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
			this.Cursor = Cursors.WaitCursor;


			try
			{
				TreeNode xNode = TVImagesSelection.SelectedNode;
				// The sheet is cleared before the null check, so even an empty selection blanks
				// it.
				SpShImages.ActiveWorksheet.GetUsedRange().Clear();

				if (xNode == null) return;
				DBConn.Open();

				List<Task> XLstData = new List<Task>();

				if (rbtnImagesDay.Checked)
					XLstData = DL_A_Tasks.AI_AWF_Day_CHAll(DBConn, gCur.PhID2, mDate1.ToString("yyyyMMdd"), "");

				if (rbtnImagesMonth.Checked) 
					XLstData = DL_A_Tasks.AI_AWF_Day_CHAll(DBConn, gCur.PhID2, mDate1.ToString("yyyyMM"), "");

				if (rbtnImagesAll.Checked) XLstData = DL_A_Tasks.AI_AWF_DateAll_CHAll(DBConn, gCur.PhID2, "");



				// Keeps only tasks that have an image name, dropping null, "-" and empty values.
				XLstData = XLstData.FindAll(p => p.xIFileName != null)
										.FindAll(p => p.xIFileName != "-")
										.FindAll(p => p.xIFileName != "");


				// A root selection rebuilds its children from the loaded tasks; a child selection
				// filters the tasks by the child's key and lists them.
				if (xNode.Level == 0)
				{
					if (xNode.Name == "Items") PopTVImagesItemNode(xNode, XLstData);
					if (xNode.Name == "WF") PopTVImagesWFNode(xNode, XLstData);

					xNode.Expand();
				}

				if (xNode.Level == 1)
				{
					if (xNode.Parent.Name == "Items") XLstData = XLstData.FindAll(p => p.xItemID == xNode.Name);
					if (xNode.Parent.Name == "WF") XLstData = XLstData.FindAll(p => p.xWFID9 == xNode.Name);

					SpShImages.BeginUpdate();

					DevExpress.Spreadsheet.Worksheet xSh = SpShImages.ActiveWorksheet;
					int xCount = 0;

					// Row 0 is the bold header; column 0 holds the image file name and is hidden,
					// yet btnImagesShow_Click and btnImagesOpen_Click read it back from the
					// selected row.
					DevExpress.Spreadsheet.Row xR = xSh.Rows[0];
					xR.Font.Bold = true;
					xSh.FreezeRows(0);

					xR[0].Value = "IFileName";
					xR[1].Value = "DateFrom";
					xR[2].Value = "WorkFront";
					xR[3].Value = "Item";
					xR[4].Value = "KMtrFrom";
					xR[5].Value = "KMtrTo";
					xR[6].Value = "Remark";

					xSh.DefaultColumnWidth = 300;
					xSh.Columns[2].Width = 500;
					xSh.Columns[3].Width = 500;
					xSh.Columns[0].Visible = false;


					// xCount starts at 0 and is incremented first, so the first task lands in row
					// 1 under the header.
					for (int i = 0; i < XLstData.Count; i++)
					{
						xCount++;
						xR = xSh.Rows[xCount];
						Task xP = XLstData[i];

						xR[0].Value = xP.xIFileName;
						xR[1].Value = xP.xDateFrom;
						xR[2].Value = WorkFronts.xGetNameFromID(xP.xWFID9);
						xR[3].Value = Resources.xGetNameFromID(xP.xItemID);
						xR[4].Value = xP.xKMtrFrom;
						xR[5].Value = xP.xKMtrTo;
						xR[6].Value = xP.xRemark;
					}
				}




			}
			catch
			{

			}
			finally
			{
				SpShImages.EndUpdate();
				this.Cursor = Cursors.Default;
				DBConn.Close();
			}
		}

		private void PopTVImagesItemNode(TreeNode xNode, List<Task> xLstTask)
		{
			try
			{
				// Only IDs that Resources.xGetByID resolves become nodes, and each node's key is
				// the resolved xID, which the child-level filter compares with xItemID.
				List<string> xLstItemID = xLstTask.Select(p => p.xItemID).Distinct().ToList();

				xNode.Nodes.Clear();
				for (int i = 0; i < xLstItemID.Count; i++)
				{
					Resource xCur = new Resource();
					if (Resources.xGetByID(xLstItemID[i], out xCur))
					{
						xNode.Nodes.Add(xCur.xID, xCur.xName);
					}
				}
			}
			catch
			{

			}

		}

		private void PopTVImagesWFNode(TreeNode xNode, List<Task> xLstTask)
		{
			try
			{
				List<string> xLstWFID9 = xLstTask.Select(p => p.xWFID9).Distinct().ToList();

				xNode.Nodes.Clear();
				for (int i = 0; i < xLstWFID9.Count; i++)
				{
					WorkFront xCur = new WorkFront();
					if (WorkFronts.xGetByID(xLstWFID9[i], out xCur))
					{
						xNode.Nodes.Add(xCur.xID, xCur.xName);
					}
				}
			}
			catch
			{

			}

		}

		private void btnImagesDatePre_Click(object sender, EventArgs e)
		{
			try
			{
				// Moves the shared date back one day and resets the image tree, so children are
				// fetched again for the new date on the next root selection.
				mDate1 = mDate1.AddDays(-1);
				txtImagesDate.Text = mDate1.ToString("dd.MM.yyyy");
				popTVImages();
			}
			catch
			{

			}
		}

		private void btnImagesDateNext_Click(object sender, EventArgs e)
		{
			try
			{
				// Moves the shared date one day forward, with the same tree reset as the
				// previous-day button.
				mDate1 = mDate1.AddDays(1);
				txtImagesDate.Text = mDate1.ToString("dd.MM.yyyy");
				popTVImages();
			}
			catch
			{

			}
		}

		private void txtImagesDate_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				xCalImages.SelectionStart = mDate1;
				xCalImages.Visible = true;
			}
			catch
			{

			}
		}

		private void xCalImages_DateSelected(object sender, DateRangeEventArgs e)
		{
			try
			{
				xCalImages.Visible = false;
				mDate1 = xCalImages.SelectionStart;
				txtImagesDate.Text = mDate1.ToString("dd.MM.yyyy");
				popTVImages();
			}
			catch
			{

			}
		}

		
		private void btnImagesShow_Click(object sender, EventArgs e)
		{
			try
			{
				int xCellRow = SpShImages.ActiveCell.RowIndex;
				string xIFileName = SpShImages.ActiveWorksheet.Rows[xCellRow][0].DisplayText;
				// A trailing ".jpg" is dropped in any letter case before the name goes into the
				// request path; the locally saved file keeps the shortened name.
				if (xIFileName.ToLower().EndsWith(".jpg")) xIFileName = xIFileName.Substring(0, xIFileName.Length - 4);
				

				string xAPIAddress = "";
				// The base address depends on the server name setting: a fixed HTTPS host for one
				// name, otherwise plain HTTP to the configured address and port.
				if (GVar.ConnString.xServerName == "Azure")
				{
					xAPIAddress = "https://dpr-api.example";
				}
				else
				{
					xAPIAddress = "http://" + GVar.ConnString.IPWithPort;
				}

				xAPIAddress = xAPIAddress + "/api/Common/DownloadImage/" + GVar.PTM.Prj.ID + "/" + xIFileName + "/" + GVar.ConnString.RegKey;

				// Resetting both pan points draws a newly loaded image at the top-left corner.
				mStartingPoint = System.Drawing.Point.Empty;
				mMovingPoint = System.Drawing.Point.Empty;

				PB.Load(xAPIAddress);

				if (chkImagesSaveToLocal.Checked)
				{
					string xFilePath = GVar.Path.Images + xIFileName;
					PB.Image.Save(xFilePath, System.Drawing.Imaging.ImageFormat.Jpeg);
				}

			}
			catch
			{

			}
		}

		private void PB_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				mPanning = true;
				// Stores the cursor's offset from the image's current origin. If the image is at
				// (20,10) and the press is at (100,50), the stored point is (80,40).
				mStartingPoint = new System.Drawing.Point(e.Location.X - mMovingPoint.X, e.Location.Y - mMovingPoint.Y);

			}
			catch
			{

			}
		}

		private void PB_MouseUp(object sender, MouseEventArgs e)
		{
			mPanning = false;
		}

		private void PB_MouseMove(object sender, MouseEventArgs e)
		{
			if (mPanning)
			{
				// New origin is cursor minus that offset: moving to (130,70) gives (50,30), so the
				// image moves by exactly the drag distance.
				mMovingPoint = new System.Drawing.Point(e.Location.X - mStartingPoint.X, e.Location.Y - mStartingPoint.Y);
				PB.Invalidate();
			}
		}

		private void PB_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				e.Graphics.Clear(System.Drawing.Color.White);
				// With no image loaded, DrawImage throws on the null image; the catch leaves only
				// the white background.
				e.Graphics.DrawImage(PB.Image, mMovingPoint);
			}
			catch
			{

			}
		}

		private void chkImagesSaveToLocal_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (chkImagesSaveToLocal.Checked)
				{
					// The preference is kept as the string "true" or "false" under RTImageSave in
					// the per-user application registry key.
					Application.UserAppDataRegistry.SetValue("RTImageSave", "true");
				}
				else
				{
					Application.UserAppDataRegistry.SetValue("RTImageSave", "false");
				}
			}
			catch
			{

			}

		}

		/// <summary>
		/// Unlike the show button, this passes the project and file name as query parameters to the
		/// database IP address without removing the extension, and it saves the image before
		/// opening that file with the shell's default program.
		/// </summary>
		private void btnImagesOpen_Click(object sender, EventArgs e)
		{
			try
			{
				int xCellRow = SpShImages.ActiveCell.RowIndex;
				string xIFileName = SpShImages.ActiveWorksheet.Rows[xCellRow][0].DisplayText;
				
				string xAPIAddress = "";
				if (GVar.ConnString.xServerName == "Azure")
				{
					xAPIAddress = "https://dpr-api.example";
				}
				else
				{
					xAPIAddress = "http://" + GVar.ConnString.DB_IPAddress;
				}

				xAPIAddress = xAPIAddress + "/api/Common/DownloadImage?PrjIDName=" + GVar.PTM.Prj.ID + "&xFileName=" + xIFileName;

				PB.Load(xAPIAddress);

				string xFilePath = "";
				xFilePath = GVar.Path.Images + xIFileName;
				PB.Image.Save(xFilePath, System.Drawing.Imaging.ImageFormat.Jpeg);

				System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFilePath) { UseShellExecute = true });

			}
			catch
			{

			}
		}




		#endregion


		#region - PDailyReports

		private void lblRepCHRange_Click(object sender, EventArgs e)
		{

		}

		private void lblRepDateRange_Click(object sender, EventArgs e)
		{

		}

		private void PopDPRFilter(SqlConnection DBConn)
		{
			try
			{
				string xDateFrom = "";
				string xDateTo = "";


				double xCHid9From = gCur.RDFrom;
				double xCHid9To = gCur.RDTo;

				// Day mode sends eight date digits and Month mode six, both leaving xDateTo empty;
				// Range takes both bounds from gCur.
				if (mDateRange == "Day") xDateFrom = mDate1.ToString("yyyyMMdd");
				if (mDateRange == "Month") xDateFrom = mDate1.ToString("yyyyMM");
				if (mDateRange == "Range")
				{
					xDateFrom = gCur.DateFrom;
					xDateTo = gCur.DateTo;
				}

				string xSuffix1 = xGetFilterDataSuffix1();
				string xSuffix2 = xGetFilterDataSuffix2();
				// The two filter suffixes are concatenated and passed with the date bounds and
				// mSTID39 to xGetData.
				string xSuffixFinal = xSuffix1 + xSuffix2;

				List<Task> XLstData = xGetData(DBConn, xDateFrom, xDateTo, mSTID39, xSuffixFinal);
				xPopSpSh(SPSCRep.Document, XLstData, "Report");
			}
			catch
			{

			}
			finally
			{
				SPSCRep.EndUpdate();
			}
		}
		#endregion
	}
}
