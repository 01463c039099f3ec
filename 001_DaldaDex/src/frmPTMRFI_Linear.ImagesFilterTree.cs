/*
 * Runs several tabs of the linear progress form: exporting the user-data sheet, browsing task
 * images by item or work front, and building and acting on the filter tree for the DPR report. The
 * form fields mDate1, mDateRange, mCHRange and mFilterField, together with the shared gCur
 * selection, carry choices from one handler to the next. TC_SelectedIndexChanged sets up each tab
 * when it is shown. In the image and filter trees, selecting a root node builds its children, and
 * selecting or double-clicking a child applies it. Database work opens a connection per handler
 * and closes it in finally, and most handlers swallow any exception.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Task = CQBClasses.Task;

namespace DaldaDex
{
    public partial class frmPTMRFI_Linear : Form
    {
		public void SpShUserData_ClickHandler(object sender, EventArgs e)
		{
			try
			{
				// Root nodes (level 0) are groupings, so only a deeper node counts as a chosen
				// user; its Text goes into the file name.
				bool flag = TVUserData.SelectedNode == null || TVUserData.SelectedNode.Level == 0;
				if (flag)
				{
					MessageBox.Show("Select User");
				}
				else
				{
					// BackUpFiles gets only the bare file name, and the full path is built on the
					// next line, so any backup happens before SaveDocument overwrites the file.
					BCFunctions.BackUpFiles(Phases.xGetNameFromID(gCur.PhID1) + "_" + TVUserData.SelectedNode.Text + "_ShowBy.xls");
					string fileName = GVar.Path.DataFile + Phases.xGetNameFromID(gCur.PhID1) + "_" + TVUserData.SelectedNode.Text + "_ShowBy.xls";
                    SpShUserData.Document.SaveDocument(fileName);
					// UseShellExecute lets the OS open the saved .xls with whatever program is
					// associated with that extension.
					Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = true });
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Each period radio button clears the user-data sheet, so rows loaded for another period
		/// are not shown under the new one.
		/// </summary>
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

		private void rbtnUserDataMonth_Click(object sender, EventArgs e)
		{
			try
			{
				SpShUserData.ActiveWorksheet.GetUsedRange().Clear();
			}
			catch
			{
			}
		}

		private void rbtnUserDataAll_Click(object sender, EventArgs e)
		{
			try
			{
				SpShUserData.ActiveWorksheet.GetUsedRange().Clear();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Fills the user tree from one query result, split by ID length into two populators.
		/// </summary>
		private void PopUser1(TreeView TV)
		{
			SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
			try
			{
				TV.Nodes.Clear();
				sqlConnection.Open();
				// ExeGetDistList is given the table PTM_PrjTask1, the column xPhaseID with the
				// current phase gCur.PhID1, and the column xUserID.
				List<string> list = CQSQL.ExeGetDistList(sqlConnection, "PTM_PrjTask1", "xPhaseID", gCur.PhID1, "xUserID");
				// IDs of length 9 go to xPopTVbyLst9 and IDs of length 6 go to PopMBUsersToEmp. An
				// ID of any other length appears in neither tree branch.
				List<string> lstIDs = (from p in list
									   where p.Length == 9
									   select p).ToList<string>();
				Processors.xPopTVbyLst9(TV, lstIDs);
				List<string> lstIDs2 = (from p in list
										where p.Length == 6
										select p).ToList<string>();
				PTMFunctions.PopMBUsersToEmp(TV, lstIDs2);
			}
			catch
			{
			}
			finally
			{
				sqlConnection.Close();
			}
		}
		/// <summary>
		/// Only the two roots are added here, and their Name keys are what
		/// TVImagesSelection_AfterSelect tests. Their children are built later, when a root is
		/// selected.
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

		/// <summary>
		/// Selecting a root fetches tasks for the period chosen by the radio buttons and rebuilds
		/// that root's children. Selecting a child fetches again, filters by that child and writes
		/// one sheet row per task. The sheet is cleared first on every selection, so a root
		/// selection leaves it empty.
		/// </summary>
		private void TVImagesSelection_AfterSelect(object sender, TreeViewEventArgs e)
		{
			SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
			try
			{
				TreeNode xNode = TVImagesSelection.SelectedNode;
                SpShImages.ActiveWorksheet.GetUsedRange().Clear();
                bool flag = xNode == null;
				if (!flag)
				{
					sqlConnection.Open();
					List<Task> list = new List<Task>();
                    List<Task> list2;
					// The day query uses mDate1 as yyyyMMdd and the month query as yyyyMM, so 5
					// March 2024 becomes "20240305" or "202403". With no radio button checked, the
					// empty list is used and nothing is shown.
					if (rbtnImagesDay.Checked)
					{
						list2 = DL_A_Tasks.AI_AWF_Day_CHAll(sqlConnection, gCur.PhID1, this.mDate1.ToString("yyyyMMdd"), "");
					}
					else
					{
						bool flag2 = rbtnImagesMonth.Checked;
						if (flag2)
						{
							list2 = DL_A_Tasks.AI_AWF_Month_CHAll(sqlConnection, gCur.PhID1, this.mDate1.ToString("yyyyMM"), "");
						}
						else
						{
							bool flag3 = rbtnImagesAll.Checked;
							if (flag3)
							{
								list2 = DL_A_Tasks.AI_AWF_DateAll_CHAll(sqlConnection, gCur.PhID1, "");
							}
							else
							{
								list2 = list;
							}
						}
					}
					// Drops tasks whose image file name is null, "-" or empty, so only tasks with
					// an image reach the tree and the sheet.
					list2 = list2.FindAll((Task p) => p.xIFileName != null).FindAll((Task p) => p.xIFileName != "-").FindAll((Task p) => p.xIFileName != "");
					bool flag4 = xNode.Level == 0;
					if (flag4)
					{
						bool flag5 = xNode.Name == "Items";
						if (flag5)
						{
							this.PopTVImagesItemNode(xNode, list2);
						}
						bool flag6 = xNode.Name == "WF";
						if (flag6)
						{
							this.PopTVImagesWFNode(xNode, list2);
						}
						xNode.Expand();
					}
					else
					{
						bool flag7 = xNode.Level == 1;
						if (flag7)
						{
							bool flag8 = xNode.Parent.Name == "Items";
							if (flag8)
							{
								// Child node Names are item or work-front IDs (see
								// PopTVImagesItemNode), so comparing them to xItemID or xWFID9
								// picks that child's tasks.
								list2 = list2.FindAll((Task p) => p.xItemID == xNode.Name);
							}
							bool flag9 = xNode.Parent.Name == "WF";
							if (flag9)
							{
								list2 = list2.FindAll((Task p) => p.xWFID9 == xNode.Name);
							}
							SpShImages.BeginUpdate();
							Worksheet activeWorksheet = SpShImages.ActiveWorksheet;
							int num = 0;
							// Row 0 is the header. num is incremented before use, so the first
							// task lands in row 1 and the i-th task in row i+1.
							Row row = activeWorksheet.Rows[0];
							row.Font.Bold = true;
							activeWorksheet.FreezeRows(0);
                            row[0].Value = "IFileName";
							row[1].Value = "DateFrom";
							row[2].Value = "WorkFront";
							row[3].Value = "Item";
							row[4].Value = "KMtrFrom";
							row[5].Value = "KMtrTo";
							row[6].Value = "Remark";
							activeWorksheet.DefaultColumnWidth = 300f;
							activeWorksheet.Columns[2].Width = 500.0;
							activeWorksheet.Columns[3].Width = 500.0;
                            // The file-name column is hidden but still filled. btnImagesShow_Click
                            // reads this column from the active row to find the image.
                            activeWorksheet.Columns[0].Visible = false;
							for (int i = 0; i < list2.Count; i++)
							{
								num++;
								Row row2 = activeWorksheet.Rows[num];
								Task task = list2[i];
                                row2[0].Value = task.xIFileName;
								row2[1].Value = task.xDateFrom;
								// IDs are turned into display names, and an ID may map to whatever
								// xGetNameFromID returns for an unknown ID.
								row2[2].Value = WorkFronts.xGetNameFromID(task.xWFID9);
								row2[3].Value = Resources.xGetNameFromID(task.xItemID);
								row2[4].Value = task.xKMtrFrom;
								row2[5].Value = task.xKMtrTo;
								row2[6].Value = task.xRemark;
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
				SpShImages.EndUpdate();
				sqlConnection.Close();
                this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Adds one child per distinct item ID among the tasks, keyed by the ID and labelled with
		/// the resource name. IDs that Resources.xGetByID cannot resolve get no node.
		/// </summary>
		private void PopTVImagesItemNode(TreeNode xNode, List<Task> xLstTask)
		{
			try
			{
				List<string> list = (from p in xLstTask
									 select p.xItemID).Distinct<string>().ToList<string>();
				xNode.Nodes.Clear();
				for (int i = 0; i < list.Count; i++)
				{
					Resource xRsc = new Resource();
					bool flag = Resources.xGetByID(list[i], out xRsc);
					if (flag)
					{
						xNode.Nodes.Add(xRsc.xID, xRsc.xName);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same as PopTVImagesItemNode, but for work fronts: one child per distinct xWFID9 that
		/// WorkFronts.xGetByID resolves, keyed by that ID.
		/// </summary>
		private void PopTVImagesWFNode(TreeNode xNode, List<Task> xLstTask)
		{
			try
			{
				List<string> list = (from p in xLstTask
									 select p.xWFID9).Distinct<string>().ToList<string>();
				xNode.Nodes.Clear();
				for (int i = 0; i < list.Count; i++)
				{
					WorkFront xWF = new WorkFront();
					bool flag = WorkFronts.xGetByID(list[i], out xWF);
					if (flag)
					{
						xNode.Nodes.Add(xWF.xID, xWF.xName);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Moving the date resets the image tree to its two bare roots, because children built for
		/// the old date no longer match. The user reselects a root to refetch.
		/// </summary>
		private void btnImagesDatePre_Click(object sender, EventArgs e)
		{
			try
			{
				this.mDate1 = this.mDate1.AddDays(-1.0);
				this.txtImagesDate.Text = this.mDate1.ToString("dd.MM.yyyy");
				this.popTVImages();
			}
			catch
			{
			}
		}

		private void btnImagesDateNext_Click(object sender, EventArgs e)
		{
			try
			{
				this.mDate1 = this.mDate1.AddDays(1.0);
				this.txtImagesDate.Text = this.mDate1.ToString("dd.MM.yyyy");
				this.popTVImages();
			}
			catch
			{
			}
		}

		private void txtImagesDate_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				// The calendar opens at the current date. The real choice arrives in
				// xCalImages_DateSelected.
				this.xCalImages.SelectionStart = this.mDate1;
				this.xCalImages.Visible = true;
			}
			catch
			{
			}
		}

		/// <summary>
		/// The picked date replaces mDate1, the calendar is hidden and the image tree is reset, as
		/// with the previous and next buttons.
		/// </summary>
		private void xCalImages_DateSelected(object sender, DateRangeEventArgs e)
		{
			try
			{
				this.xCalImages.Visible = false;
				this.mDate1 = this.xCalImages.SelectionStart;
				this.txtImagesDate.Text = this.mDate1.ToString("dd.MM.yyyy");
				this.popTVImages();
			}
			catch
			{
			}
		}

		private void xCalImages_DateChanged(object sender, DateRangeEventArgs e)
		{
		}

		private void SpShImages_Click(object sender, EventArgs e)
		{
		}

		private void btnImagesShow_Click(object sender, EventArgs e)
		{
			try
			{
				// Uses the active cell's row. Column 0 of that row holds the hidden file name
				// written by TVImagesSelection_AfterSelect.
				int rowIndex = SpShImages.ActiveCell.RowIndex;
                string DisplayText = SpShImages.ActiveWorksheet.Rows[rowIndex][0].DisplayText;
				// The check is case-insensitive: "abc.JPG" becomes "abc". The last four characters
				// are cut, which is the length of ".jpg".
				bool flag = DisplayText.ToLower().EndsWith(".jpg");
				if (flag)
				{
					DisplayText = DisplayText.Substring(0, DisplayText.Length - 4);
				}
				string text = "";
				// The base address depends on the server name setting. The path then adds the
				// project ID, the file name without .jpg, and the registration key, each separated
				// by "/".
				bool flag2 = GVar.ConnString.xServerName == "Azure";
				if (flag2)
				{
					text = "https://images.example";
				}
				else
				{
					text = "http://" + GVar.ConnString.IPWithPort;
				}
				text = string.Concat(new string[]
				{
					text,
					"/api/Common/DownloadImage/",
					GVar.PTM.Prj.ID,
					"/",
					DisplayText,
					"/",
					GVar.ConnString.RegKey
				});
				// Resetting both pan offsets makes a newly loaded image start at the top-left
				// corner of PB.
				this.mStartingPoint = Point.Empty;
				this.mMovingPoint = Point.Empty;
				PB.Load(text);
				bool isChecked = chkImagesSaveToLocal.Checked;
				if (isChecked)
				{
					string filename = GVar.Path.Images + DisplayText;
					// The local file uses DisplayText, the name after the .jpg suffix was removed.
					PB.Image.Save(filename, System.Drawing.Imaging.ImageFormat.Jpeg);
				}
			}
			catch
			{
			}
		}

		private void btnImagesDownload_Click(object sender, EventArgs e)
		{
        }
		/// <summary>
		/// Panning stores the pointer position minus the current offset. If the offset is (10,5)
		/// and the press is at (100,100), the start is (90,95).
		/// </summary>
		private void PB_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				this.mPanning = true;
				this.mStartingPoint = new Point(e.Location.X - this.mMovingPoint.X, e.Location.Y - this.mMovingPoint.Y);
			}
			catch
			{
			}
		}

		private void PB_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				this.mPanning = false;
			}
			catch
			{
			}
		}

		private void PB_MouseMove(object sender, MouseEventArgs e)
		{
			bool panning = this.mPanning;
			if (panning)
			{
				// Continuing that example, moving to (120,110) gives an offset of (30,15), so the
				// image moves by the drag distance of (20,10). Invalidate triggers PB_Paint.
				this.mMovingPoint = new Point(e.Location.X - this.mStartingPoint.X, e.Location.Y - this.mStartingPoint.Y);
				this.PB.Invalidate();
			}
		}

		private void PB_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				e.Graphics.Clear(Color.White);
				// Draws the image at the pan offset over a white background. If no image is
				// loaded, the exception is caught and nothing is drawn.
				e.Graphics.DrawImage(this.PB.Image, this.mMovingPoint);
			}
			catch
			{
			}
		}

		/// <summary>
		/// FrmDateRange reports its result through globals. GVar.Misc.Cancel means the dialog was
		/// cancelled, and gCur.SelDate holds the chosen date as yyyyMMdd.
		/// </summary>
		private void SelectDate()
		{
			try
			{
				FrmDateRange frmDateRange = new FrmDateRange();
				frmDateRange.ShowDialog();
				frmDateRange.Dispose();
				bool cancel = GVar.Misc.Cancel;
				if (!cancel)
				{
					GVar.Misc.IsDirty = true;
					// If parsing fails, TryParseExact still sets mDate1, to DateTime.MinValue,
					// before the message is shown.
					bool flag = !DateTime.TryParseExact(gCur.SelDate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out this.mDate1);
					if (flag)
					{
						MessageBox.Show("InValid Date");
					}
				}
			}
			catch
			{
			}
		}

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
		/// Each tab sets itself up when it is shown. The connection is opened only for the DPR and
		/// App12 tabs, and closed in finally on every path.
		/// </summary>
		private void TC_SelectedIndexChanged(object sender, EventArgs e)
		{
			SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
			try
			{
				TabPage selectedTab = TC.SelectedTab;
				TabPage xtraTabPage = tabDailyEntry;
				if (selectedTab == xtraTabPage)
				{
					this.cmbAln.SelectedItem = new KeyValuePair<string, string>(gCur.WFID3, WorkFronts.xGetNameFromID(gCur.WFID3));
					this.txtDPRDate.Text = this.mDate1.ToString("dd.MM.yyyy");
					sqlConnection.Open();
					this.xPopSPSHDay(sqlConnection, this.SpShDPR.Document, "DPR");
				}
				else
				{
					selectedTab = TC.SelectedTab;
					xtraTabPage = tabFilterRep;
					if (selectedTab == xtraTabPage)
					{
						this.PopTVFilter();
					}
					else
					{
						selectedTab = TC.SelectedTab;
						xtraTabPage = tabWorkComplete;
						if (selectedTab == xtraTabPage)
						{
							CalenderDays.xPopMonthsTV(this.TVWCMonth);
							WorkCompletes.xHighliteTV(this.TVWCMonth, "1");
							WFItems.xPopTVWFItemBy3(this.TVWCItem, "1");
							// mMonth is used as the node key. The month node is preselected only
							// if a node with that key exists.
							bool flag = this.TVWCMonth.Nodes[this.mMonth] != null;
							if (flag)
							{
								this.TVWCMonth.SelectedNode = this.TVWCMonth.Nodes[this.mMonth];
							}
						}
						else
						{
							selectedTab = TC.SelectedTab;
							xtraTabPage = tabReConciliation;
							if (selectedTab == xtraTabPage)
							{
								SPSCReCon.ActiveWorksheet.GetUsedRange().Clear();
								CalenderDays.xPopMonthsTV(this.TVReConMonths);
								WorkCompletes.xHighliteTV(this.TVReConMonths, "1");
								WFItems.xPopTVWFItemBy3(this.TVReConItems, "1");
								bool flag = this.TVReConMonths.Nodes[this.mMonth] != null;
								if (flag)
								{
									this.TVReConMonths.SelectedNode = this.TVReConMonths.Nodes[this.mMonth];
								}
							}
							else
							{
								selectedTab = TC.SelectedTab;
								xtraTabPage = tabIVDPR;
								if (selectedTab == xtraTabPage)
								{
									this.lblInValidMonth.Text = "Month : " + this.mMonth;
									this.lblInValidDPR.Text = Phases.xGetNameFromID(gCur.PhID1);
								}
								else
								{
									selectedTab = TC.SelectedTab;
									xtraTabPage = tabUserData;
									if (selectedTab == xtraTabPage)
									{
									    SpShUserData.ActiveWorksheet.GetUsedRange().Clear();
										this.txtUserDataDate.Text = this.mDate1.ToString("dd.MM.yyyy");
										this.PopUser1(this.TVUserData);
									}
									else
									{
										selectedTab = TC.SelectedTab;
										xtraTabPage = tabImages;
										if (selectedTab == xtraTabPage)
										{
											this.txtImagesDate.Text = this.mDate1.ToString("dd.MM.yyyy");
											this.popTVImages();
										}
										else
										{
											selectedTab = TC.SelectedTab;
											xtraTabPage = tabApp12;
											if (selectedTab == xtraTabPage)
											{
												this.txtApp12Date.Text = this.mDate1.ToString("dd.MM.yyyy");
												sqlConnection.Open();
												this.xPopSPSHDay(sqlConnection, this.SpShApp12.Document, "App12");
											}
											else
											{
												selectedTab = TC.SelectedTab;
												xtraTabPage = tabApp3;
												if (selectedTab == xtraTabPage)
												{
													this.txtApp3Date1.Text = this.mDate1.ToString("dd.MM.yyyy");
													Phases.PopCmb(this.cmbApp3NewPhase, "102", "1");
													// GetValue returns "" when the key is missing.
													// xGetByID then fails and the phase combo keeps its
													// default selection.
													string pass = Application.UserAppDataRegistry.GetValue("DPRAPP3NewPhase", "").ToString();
													Phase phase = new Phase();
													bool flag = Phases.xGetByID(pass, out phase);
													if (flag)
													{
														this.cmbApp3NewPhase.SelectedItem = new KeyValuePair<string, string>(phase.xID, phase.xName);
													}
													// The stored date defaults to today as yyyyMMdd. If
													// the stored text does not parse, mDate2 becomes
													// DateTime.MinValue.
													DateTime.TryParseExact(Application.UserAppDataRegistry.GetValue("DPRAPP3Date2", DateTime.Now.ToString("yyyyMMdd")).ToString(), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out this.mDate2);
													this.txtApp3Date2.Text = this.mDate2.ToString("dd.MM.yyyy");
												}
											}
										}
									}
								}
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
				sqlConnection.Close();
                this.Cursor = Cursors.Default;
			}
		}


		/// <summary>
		/// Only takes the date into mDate1 and hides xCalRep. DoEvents lets the form repaint after
		/// the calendar is hidden. The wait cursor is reset to Default right after.
		/// </summary>
		private void xCalShow_DateSelected(object sender, DateRangeEventArgs e)
		{
			try
			{
				this.xCalRep.Visible = false;
				this.mDate1 = this.xCalRep.SelectionStart;
				Application.DoEvents();
				Thread.Sleep(1);
                this.Cursor = Cursors.WaitCursor;
			}
			catch
			{
			}
            this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Builds the top-level filter nodes. TVFilter_AfterSelect finds them by the Name keys
		/// "Aln", "WF", "Item", "Date", "App" and "Field", and rewrites their Text to show the
		/// current choice.
		/// </summary>
		private void PopTVFilter()
		{
			try
			{
				this.TVFilter.Nodes.Clear();
				TreeNode treeNode = this.TVFilter.Nodes.Add("Aln", "Aln : " + WorkFronts.xGetNameByID(gCur.WFID3));
				TreeNode treeNode2 = this.TVFilter.Nodes.Add("WF", "WF : All");
				TreeNode treeNode3 = this.TVFilter.Nodes.Add("Item", "Item : All");
				TreeNode treeNode4 = this.TVFilter.Nodes.Add("Date", "Date : All");
				TreeNode treeNode8 = this.TVFilter.Nodes.Add("App", "Approval : All");
				TreeNode treeNode9 = this.TVFilter.Nodes.Add("Field", "Field : All");
				this.TVFilter.Nodes.Add("Refresh", "Refresh");
				StripChartSettings.xPopTVNode(this.TVFilter.Nodes.Add("StripChart", "Strip Chart"));

				this.PopTVFilterAln(treeNode);
				this.PopTVFilterWF(treeNode2);
				this.PopTVFilterItem(treeNode3);
				this.PopTVFilterDate(treeNode4);
				this.PopTVApprovals(treeNode8);
				this.PopTVFields(treeNode9);
			}
			catch
			{
			}
		}

		/// <summary>
		/// One child per entry in WorkFronts.xGetList3, keyed by work-front ID. Selecting one sets
		/// gCur.WFID3.
		/// </summary>
		private void PopTVFilterAln(TreeNode NodeWF)
		{
			try
			{
				NodeWF.Nodes.Clear();
				List<WorkFront> list = WorkFronts.xGetList3();
				for (int i = 0; i < list.Count; i++)
				{
					NodeWF.Nodes.Add(list[i].xID, list[i].xName);
				}
			}
			catch
			{
			}
		}

		private void PopTVFilterWF(TreeNode NodeWF)
		{
			try
			{
				NodeWF.Nodes.Clear();
				NodeWF.Nodes.Add("WFSingle", "Single");
				NodeWF.Nodes.Add("WFSS", "SS");
				NodeWF.Nodes.Add("WFAll", "All");
			}
			catch
			{
			}
		}

		private void PopTVFilterItem(TreeNode NodeItem)
		{
			try
			{
				NodeItem.Nodes.Clear();
				NodeItem.Nodes.Add("ItemSingle", "Single");
				NodeItem.Nodes.Add("ItemSS", "SS");
				NodeItem.Nodes.Add("ItemAll", "All");
			}
			catch
			{
			}
		}

		private void PopTVFilterDate(TreeNode NodeDate)
		{
			try
			{
				NodeDate.Nodes.Clear();
				NodeDate.Nodes.Add("DateMonth", "Month");
				NodeDate.Nodes.Add("DateRange", "Range");
				NodeDate.Nodes.Add("DateAll", "All");
				NodeDate.Nodes.Add("DateDay", "Day");
				NodeDate.Nodes.Add("NextDate", "Next Date");
				NodeDate.Nodes.Add("PrevDate", "Prev Date");
				NodeDate.Nodes.Add("AvailableDates", "Available Dates");
			}
			catch
			{
			}
		}

		private void PopTVApprovals(TreeNode NodeApproval)
		{
			try
			{
				NodeApproval.Nodes.Clear();
				NodeApproval.Nodes.Add("AppAll", "All");
				NodeApproval.Nodes.Add("Submitted", "Submitted");
				NodeApproval.Nodes.Add("Approved1", "Approved 1");
				NodeApproval.Nodes.Add("Approved2", "Approved 2");
				NodeApproval.Nodes.Add("Rejected1", "Rejected 1");
				NodeApproval.Nodes.Add("Rejected2", "Rejected 2");
				NodeApproval.Nodes.Add("OnHold1", "OnHold 1");
				NodeApproval.Nodes.Add("OnHold2", "OnHold 2");
			}
			catch
			{
			}
		}

		/// <summary>
		/// Only phase details of type "RPro SS" get a field node, keyed by xColName. Its members,
		/// filled by SSs.xPopMembers_Node, are level-2 nodes that TVFilter_AfterSelect turns into
		/// mFilterField.
		/// </summary>
		private void PopTVFields(TreeNode NodeField)
		{
			try
			{
				NodeField.Nodes.Clear();
				NodeField.Nodes.Add("FieldAll", "All");
				for (int i = 0; i < this.mLstPhDtl.Count; i++)
				{
					bool flag = this.mLstPhDtl[i].xType == "RPro SS";
					if (flag)
					{
						SSs.xPopMembers_Node(NodeField.Nodes.Add(this.mLstPhDtl[i].xColName, this.mLstPhDtl[i].xName), "Processor", this.mLstPhDtl[i].xValue);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// A single click only records the choice: it updates a root's caption and form state such
		/// as mDateRange or mFilterField. Dialogs and the report refresh happen on double-click in
		/// TVFilter_NodeMouseDoubleClick. Clicks on root nodes are ignored.
		/// </summary>
		private void TVFilter_AfterSelect(object sender, TreeViewEventArgs e)
		{
			SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
			this.Cursor = Cursors.WaitCursor;
			try
			{
				bool flag = this.TVFilter.SelectedNode.Level == 0;
				if (!flag)
				{
					bool flag2 = e.Node.Parent.Name == "Aln";
					if (flag2)
					{
						// The chosen alignment becomes the global gCur.WFID3 right away, before
						// any refresh.
						gCur.WFID3 = e.Node.Name;
						e.Node.Parent.Text = "Aln : " + WorkFronts.xGetNameFromID(gCur.WFID3);
					}
					else
					{
						bool flag3 = this.TVFilter.SelectedNode.Name == "WFSingle";
						if (flag3)
						{
							// The caption uses the already stored gCur.WFID9. Choosing a different
							// work front is left to the double-click dialog.
							this.TVFilter.Nodes["WF"].Text = "WF : Single : " + WorkFronts.xGetNameFromID(gCur.WFID9);
						}
						else
						{
							bool flag4 = this.TVFilter.SelectedNode.Name == "WFSS";
							if (flag4)
							{
								this.TVFilter.Nodes["WF"].Text = "WF : SS : " + SSs.xGetNameFromID(gCur.WFSSID9);
							}
							else
							{
								bool flag5 = this.TVFilter.SelectedNode.Name == "WFAll";
								if (flag5)
								{
									this.TVFilter.Nodes["WF"].Text = "WF : All";
								}
								else
								{
									bool flag6 = this.TVFilter.SelectedNode.Name == "ItemSingle";
									if (flag6)
									{
										this.TVFilter.Nodes["Item"].Text = "Item : Single : " + Resources.xGetNameFromID(gCur.ItemID9);
									}
									else
									{
										bool flag7 = this.TVFilter.SelectedNode.Name == "ItemSS";
										if (flag7)
										{
											this.TVFilter.Nodes["Item"].Text = "Item : SS : " + SSs.xGetNameFromID(gCur.ItemSSID);
										}
										else
										{
											bool flag8 = this.TVFilter.SelectedNode.Name == "ItemAll";
											if (flag8)
											{
												this.TVFilter.Nodes["Item"].Text = "Item : All";
											}
											else
											{
												// Next Date and Prev Date do nothing on a single
												// click. Otherwise every click on them would move
												// the date, and the move happens only on
												// double-click.
												bool flag9 = !(this.TVFilter.SelectedNode.Name == "NextDate") && !(this.TVFilter.SelectedNode.Name == "PrevDate");
												if (flag9)
												{
													bool flag10 = this.TVFilter.SelectedNode.Name == "DateDay";
													if (flag10)
													{
														// Captions use mDate1, for example 5 March 2024
														// shows as "Date : 05-Mar-24" for a day or "Month :
														// Mar-24" for a month.
														this.TVFilter.Nodes["Date"].Text = "Date : " + this.mDate1.ToString("dd-MMM-yy");
														this.mDateRange = "Day";
													}
													else
													{
														bool flag11 = this.TVFilter.SelectedNode.Name == "DateMonth";
														if (flag11)
														{
															this.TVFilter.Nodes["Date"].Text = "Month : " + this.mDate1.ToString("MMM-yy");
															this.mDateRange = "Month";
														}
														else
														{
															bool flag12 = this.TVFilter.SelectedNode.Name == "DateRange";
															if (flag12)
															{
																this.TVFilter.Nodes["Date"].Text = "Date : Range : " + CalenderDays.DBToDashDate(gCur.DateFrom) + " : " + CalenderDays.DBToDashDate(gCur.DateTo);
																this.mDateRange = "Range";
															}
															else
															{
																bool flag13 = this.TVFilter.SelectedNode.Name == "DateAll";
																if (flag13)
																{
																	this.TVFilter.Nodes["Date"].Text = "Date : All";
																	this.mDateRange = "All";
																}
																else
																{
																	bool flag14 = this.TVFilter.SelectedNode.Name == "CHRange";
																	if (flag14)
																	{
																		PTMFunctions.xPopNodeCHRange(e.Node.Parent);
																		this.mCHRange = "Range";
																	}
																	else
																	{
																		bool flag15 = this.TVFilter.SelectedNode.Name == "CHAll";
																		if (flag15)
																		{
																			this.TVFilter.Nodes["CH"].Text = "CH : All";
																			this.mCHRange = "All";
																		}
																		else
																		{
																			bool flag16 = this.TVFilter.SelectedNode.Parent.Name == "StripChart";
																			if (flag16)
																			{
																				// Only one strip-chart setting is highlighted: all
																				// its siblings go black, the chosen node goes dark
																				// blue, and its Name becomes the global selection.
																				foreach (object obj in this.TVFilter.SelectedNode.Parent.Nodes)
																				{
																					TreeNode treeNode = (TreeNode)obj;
																					treeNode.ForeColor = Color.Black;
																				}
																				this.TVFilter.SelectedNode.ForeColor = Color.DarkBlue;
																				GVar.PTM.Sel.StripchartSettings = this.TVFilter.SelectedNode.Name;
																			}
																			else
																			{
																				bool flag17 = this.TVFilter.SelectedNode.Parent.Name == "App";
																				if (flag17)
																				{
																					this.TVFilter.Nodes["App"].Text = "Approval : " + this.TVFilter.SelectedNode.Text;
																					this.mCHRange = "All";
																				}
																				else
																				{
																					bool flag18 = this.TVFilter.SelectedNode.Name == "FieldAll";
																					if (flag18)
																					{
																						this.TVFilter.Nodes["Field"].Text = "Field : All";
																					}
																					else
																					{
																						// A level-2 node under Field is a member of a field.
																						// mFilterField becomes "column:member", taken from
																						// the parent's and the node's Names.
																						bool flag19 = this.TVFilter.SelectedNode.Level == 2 && this.TVFilter.SelectedNode.Parent.Parent.Name == "Field";
																						if (flag19)
																						{
																							this.TVFilter.Nodes["Field"].Text = "Field : " + this.TVFilter.SelectedNode.Parent.Text;
																							this.mFilterField = this.TVFilter.SelectedNode.Parent.Name + ":" + this.TVFilter.SelectedNode.Name;
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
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
				sqlConnection.Close();
				this.Cursor = Cursors.Default;
			}
		}

        /// <summary>
        /// Double-clicking a root runs Refresh or the strip chart. Double-clicking a level-1 node
        /// runs its dialog or date step and then rebuilds the DPR report. AfterSelect has already
        /// fired for the clicked node, so values such as mDateRange = "Range" are in place before
        /// the refresh.
        /// </summary>
        private void TVFilter_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            using SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (e.Node.Level == 0)
                {
                    if (TVFilter.SelectedNode == TVFilter.Nodes["Refresh"])
                    {
                        sqlConnection.Open();
                        PopDPRRep(sqlConnection);
                    }
                    else if (TVFilter.SelectedNode == TVFilter.Nodes["StripChart"])
                    {
                        GenStripChart1();
                    }
                    // Returning here still runs finally, which closes the connection and restores
                    // the cursor.
                    return;
                }
                else if (e.Node.Level == 1)
                {
                    if (e.Node.Name == "WFSingle")
                    {
                        SelWFItem("WF", "Single");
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
                        e.Node.Parent.Text = "Item : Single : " + Resources.xGetNameFromID(gCur.ItemID9);
                    }
                    else if (e.Node.Name == "ItemSS")
                    {
                        SelWFItem("Item", "SS");
                        e.Node.Parent.Text = "Item : SS : " + SSs.xGetNameFromID(gCur.ItemSSID);
                    }
                    else if (e.Node.Name == "NextDate")
                    {
                        this.mDateRange = "Day";
                        // NextDate and PreDate are assumed to move mDate1, since the caption is
                        // rebuilt from mDate1 straight after.
                        NextDate();
                        e.Node.Parent.Text = "Date : " + this.mDate1.ToString("dd-MMM-yy");
                    }
                    else if (e.Node.Name == "PrevDate")
                    {
                        this.mDateRange = "Day";
                        PreDate();
                        e.Node.Parent.Text = "Date : " + this.mDate1.ToString("dd-MMM-yy");
                    }
                    else if (e.Node.Name == "DateDay")
                    {
                        this.mDateRange = "Day";
                        SelectDate();
                        e.Node.Parent.Text = "Date : " + this.mDate1.ToString("dd-MMM-yy");
                    }
                    else if (e.Node.Name == "AvailableDates")
                    {
                        this.mDateRange = "Day";
                        AvlDates();
                        e.Node.Parent.Text = "Date : " + this.mDate1.ToString("dd-MMM-yy");
                    }
                    else if (e.Node.Name == "DateMonth")
                    {
                        this.mDateRange = "Month";
                        SelectDate();
                        e.Node.Parent.Text = "Month : " + this.mDate1.ToString("MMM-yy");
                    }
                    else if (e.Node.Name == "DateRange")
                    {
                        // The range comes back through gCur.DateFrom and gCur.DateTo set by the
                        // dialog, and is shown in dash format.
                        SelectDate();
                        e.Node.Parent.Text = "Date : Range : " + CalenderDays.DBToDashDate(gCur.DateFrom) + " : " + CalenderDays.DBToDashDate(gCur.DateTo);
                    }
                    else if (e.Node.Parent.Name == "StripChart")
                    {
                        // After the settings dialog closes, the strip-chart children are rebuilt
                        // so added or renamed settings appear.
                        new frmRepStripChartSetting().ShowDialog();
                        StripChartSettings.xPopTVNode(TVFilter.Nodes["StripChart"]);
                    }
                    // Every level-1 double-click falls through to here, including Approval and
                    // Field children and Aln nodes with no branch above, so each one rebuilds the
                    // report.
                    sqlConnection.Open();
                    PopDPRRep(sqlConnection);
                }
            }
            catch
            {
            }
            finally
            {
                sqlConnection.Close();
                Cursor = Cursors.Default;
            }
        }
    }
}
