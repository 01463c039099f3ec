/*
 * Keeps weekly quantity splits (weeks 1 to 5) per execution month, plan, work front and item in a
 * static in-memory list, mirrored by the dbo.PTM_PrjMoPlanWeekDist table. DownLoadAll fills the
 * list from the table. The UpLoad overloads delete rows and then insert through UpLoadDBActual,
 * which sends batched parameterised INSERTs. PopWS and PopWS1 write cached values into the active
 * DevExpress worksheet, and SaveWS reads the sheet back, writes the table for one plan and month,
 * then swaps the matching cache entries. Lookups such as GetList and GetWFItemweekQty read only
 * the cache, so DownLoadAll or AddRange must run before them.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DaldaDex
{
	internal class MoPlanWeeklyDists
	{
		public static int mFixedCols = 6;

		/// <summary>
		/// Cache shared by every method in the class for the life of the process; it holds whatever
		/// was last loaded or saved, and lookups never go to the database.
		/// </summary>
		static List<MoPlanWeeklyDist> mLst = new List<MoPlanWeeklyDist>();

		/// <summary>
		/// Runs one parameterised text command on an already open connection and reports success as
		/// a bool. Any exception, including SQL errors, is swallowed and becomes false, so callers
		/// get no error message.
		/// </summary>
		static bool ExeNonQueryParams(SqlConnection DBConn, string DBCmd, List<SqlParameter> xParams)
		{
			try
			{
				using (SqlCommand oSqlCmd = new SqlCommand(DBCmd, DBConn))
				{
					oSqlCmd.CommandType = System.Data.CommandType.Text;
					oSqlCmd.Parameters.AddRange(xParams.ToArray());
					oSqlCmd.ExecuteNonQuery();
				}
				return true;
			}
			catch
			{
				return false;
			}
		}

		public static bool UpLoadDBActual(SqlConnection DBConn, List<MoPlanWeeklyDist> xLst)
		{
			try
			{
				int k = 0;
				int x = 0;
				int i = 0;
				bool xOK = true;
				// One timestamp string for the whole call, so every batch from the same upload
				// carries the same xTimeStamp.
				string xtimeStamp = System.DateTime.Now.ToString("yyyyMMddHHmmss");
				// Batch x covers list indices x*100 to x*100+99, and after the inner loop k is
				// x*100+99. With 250 items the batches cover 0-99, 100-199 and 200-249, then k is
				// 299 and the loop stops. With 200 items a third pass finds nothing and xAvail
				// keeps it from being sent. With 0 items nothing is sent and true is returned.
				do
				{
					StringBuilder xIns = new StringBuilder();
					List<SqlParameter> xParams = new List<SqlParameter>();
					bool xAvail = false;
					for (i = 0; i < 100; i++)
					{
						k = (x * 100) + i;
						if (k < xLst.Count)
						{
							// Each row gets its own suffixed placeholders; the leading comma is
							// dropped by Substring(1) when the statement is built.
							xIns.Append(",(@M" + i + ",@P" + i + ",@F" + i + ",@I" + i + ",@U" + i
								+ ",@W1_" + i + ",@W2_" + i + ",@W3_" + i + ",@W4_" + i + ",@W5_" + i
								+ ",@Usr,@Ts)");
							// Null strings are sent as empty strings so every placeholder carries
							// a value.
							xParams.Add(new SqlParameter("@M" + i, (object)xLst[k].xMonth ?? ""));
							xParams.Add(new SqlParameter("@P" + i, (object)xLst[k].xPlanID ?? ""));
							xParams.Add(new SqlParameter("@F" + i, (object)xLst[k].xWFID9 ?? ""));
							xParams.Add(new SqlParameter("@I" + i, (object)xLst[k].xItemID ?? ""));
							xParams.Add(new SqlParameter("@U" + i, (object)xLst[k].xUnitID ?? ""));
							xParams.Add(new SqlParameter("@W1_" + i, xLst[k].xW1));
							xParams.Add(new SqlParameter("@W2_" + i, xLst[k].xW2));
							xParams.Add(new SqlParameter("@W3_" + i, xLst[k].xW3));
							xParams.Add(new SqlParameter("@W4_" + i, xLst[k].xW4));
							xParams.Add(new SqlParameter("@W5_" + i, xLst[k].xW5));
							xAvail = true;
						}
					}
					x++;
					if (xAvail)
					{
						xParams.Add(new SqlParameter("@Usr", (object)GVar.ConnString.UserID ?? ""));
						xParams.Add(new SqlParameter("@Ts", xtimeStamp));
						string DBCmd = "INSERT INTO dbo.PTM_PrjMoPlanWeekDist (xMonth,xPlanID,xWFID9,xItemID,xUnitID,W1,W2,W3,W4,W5,xUserId,xTimeStamp) VALUES"
							+ xIns.ToString().Substring(1);
						// If a batch insert fails the later batches are still written and this
						// method returns false.
						if (!ExeNonQueryParams(DBConn, DBCmd, xParams)) xOK = false;
					}
				}
				while (k < xLst.Count);
				return xOK;
			}
			catch
			{
				return false;
			}
		}

		public static List<MoPlanWeeklyDist> ActualDBDownLoad(SqlDataReader oReader)
		{
			try
			{
				List<MoPlanWeeklyDist> mDLst = new List<MoPlanWeeklyDist>();
				while (oReader.Read())
				{
					MoPlanWeeklyDist mD = new MoPlanWeeklyDist();
					mD.xMonth = oReader["xMonth"].ToString().Trim();
					mD.xPlanID = oReader["xPlanID"].ToString().Trim();
					mD.xWFID9 = oReader["xWFID9"].ToString().Trim();
					mD.xItemID = oReader["xItemID"].ToString().Trim();
					mD.xUnitID = oReader["xUnitID"].ToString().Trim();
					mD.xW1 = Convert.ToDouble(oReader["W1"].ToString());
					mD.xW2 = Convert.ToDouble(oReader["W2"].ToString());
					mD.xW3 = Convert.ToDouble(oReader["W3"].ToString());
					mD.xW4 = Convert.ToDouble(oReader["W4"].ToString());
					mD.xW5 = Convert.ToDouble(oReader["W5"].ToString());
					mDLst.Add(mD);
				}
				return mDLst;
			}
			catch
			{
				return new List<MoPlanWeeklyDist>();
			}
		}


		/// <summary>
		/// Replaces the whole table with xLst: everything is deleted first, and if the delete fails
		/// nothing is inserted and false is returned. The cache is not touched.
		/// </summary>
		public static bool UpLoad(Microsoft.Data.SqlClient.SqlConnection DBConn,
																List<DrareRel.MoPlanWeeklyDist> xLst)
		{
			try
			{
				if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjMoPlanWeekDist", false)) return false;
				return UpLoadDBActual(DBConn, xLst);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Replaces only the rows for one execution month and plan ID, then inserts xLst; the
		/// entries in xLst are not checked to belong to that month and plan.
		/// </summary>
		public static bool UpLoad(SqlConnection DBConn, string xExecMonth,string PlanMonth,
															List<MoPlanWeeklyDist> xLst)
		{
			try
			{
				List<SqlParameter> xParams = new List<SqlParameter>();
				xParams.Add(new SqlParameter("@xMonth", (object)xExecMonth ?? ""));
				xParams.Add(new SqlParameter("@xPlanID", (object)PlanMonth ?? ""));
				if (!ExeNonQueryParams(DBConn, "DELETE FROM dbo.PTM_PrjMoPlanWeekDist WHERE xMonth = @xMonth"
																+ " AND xPlanID = @xPlanID", xParams)) return false;
				return UpLoadDBActual(DBConn, xLst);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Reloads the cache from the whole table. The cache is cleared first, so after an error it
		/// stays empty. Errors are shown in a message box and false is returned.
		/// </summary>
		public static bool DownLoadAll(SqlConnection DBConn)
		{
			try
			{
				mLst.Clear();
				string DBCmd = "SELECT * FROM dbo.PTM_PrjMoPlanWeekDist";
				SqlCommand oSqlCmd = new SqlCommand(DBCmd, DBConn) {
					CommandType = System.Data.CommandType.Text
				};
				using (SqlDataReader oReader = oSqlCmd.ExecuteReader())
				{
					mLst.AddRange(ActualDBDownLoad(oReader));
				}
				return true;
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
				return false;
			}
		}
		/// <summary>
		/// Changes only the cache; the database is not written.
		/// </summary>
		public static void AddRange(List<DrareRel.MoPlanWeeklyDist> xLst, bool xClear)
		{
			try
			{
				if (xClear) mLst.Clear();
				mLst.AddRange(xLst);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns nothing and swallows errors, so a failed upload leaves the cache already changed
		/// with no sign to the caller.
		/// </summary>
		public static void AddRange(Microsoft.Data.SqlClient.SqlConnection DBConn, List<DrareRel.MoPlanWeeklyDist> xLst
																				, bool xClear)
		{
			try
			{
				// With xClear the cache and table are replaced, otherwise xLst is appended; the
				// table is written only when a connection is given.
				if (xClear) mLst.Clear();
				mLst.AddRange(xLst);
				if (DBConn == null) return;
				if (xClear) UpLoad(DBConn, xLst);
				else UpLoadDBActual(DBConn, xLst);
			}
			catch
			{
			}
		}

		/// <summary>
		/// The cache entries go before the table delete runs, so the cache changes even if the
		/// delete fails; errors are ignored and nothing is returned.
		/// </summary>
		public static void DeleteMonth(Microsoft.Data.SqlClient.SqlConnection DBConn, string xMonthPlan)
		{
			try
			{
				// The cache and the table both remove by xPlanID.
				mLst.RemoveAll(p => p.xPlanID ==xMonthPlan);
				List<SqlParameter> xParams = new List<SqlParameter>();
				xParams.Add(new SqlParameter("@xMonthPlan", (object)xMonthPlan ?? ""));
				ExeNonQueryParams(DBConn, "DELETE FROM dbo.PTM_PrjMoPlanWeekDist WHERE xPlanID = @xMonthPlan  ",
					xParams);
			}
			catch
			{
			}
		}

		public static bool UpLoad(Microsoft.Data.SqlClient.SqlConnection DBConn, string xFlagLinOrNonLin)
		{
			try
			{
				foreach (MoPlanWeeklyDist mD in mLst)
				{
				}
				return true;
			}
			catch
			{
				return false;
			}
		}

		public static bool DownLoad(Microsoft.Data.SqlClient.SqlConnection DBConn)
		{
			try
			{
				List<string> xLstMonths = CalenderDays.xGetMonths();
				// Drops cached entries whose plan ID is not among the months from
				// CalenderDays.xGetMonths; entries for listed months are kept as they are.
				mLst.RemoveAll(p => !xLstMonths.Contains(p.xPlanID));
				for (int i = 0; i < xLstMonths.Count; i++)
				{
				}
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// The first argument is matched against xPlanID and the second against xMonth. A new list
		/// is returned, empty when nothing matches.
		/// </summary>
		public static List<MoPlanWeeklyDist> GetList(string xPlanMonth, string xExecMonth)
		{
			try
			{
				return mLst.FindAll(p => p.xMonth == xExecMonth && p.xPlanID == xPlanMonth);
			}
			catch (Exception MR)
			{
				MessageBox.Show(MR.Message);
				return new List<MoPlanWeeklyDist>();
			}
		}

		/// <summary>
		/// Uses the first cached entry matching plan, month, work front and item, or returns 0 when
		/// none matches. WeekNo 1 to 4 pick W1 to W4; any other value, including 0 or 6, returns
		/// W5.
		/// </summary>
		public static double GetWFItemweekQty(string xPlanID, string xMonth, string WFID9, string xItemID912, int WeekNo)
		{
			try
			{
				MoPlanWeeklyDist xmlPDist = mLst.Find(p => p.xPlanID == xPlanID && p.xMonth == xMonth && p.xWFID9 == WFID9 && p.xItemID == xItemID912);
				if (xmlPDist == null) return 0;
				if (WeekNo == 1) return xmlPDist.xW1;
				if (WeekNo == 2) return xmlPDist.xW2;
				if (WeekNo == 3) return xmlPDist.xW3;
				if (WeekNo == 4) return xmlPDist.xW4;
				return xmlPDist.xW5;
			}
			catch (Exception)
			{
				return 0;
			}
		}

		/// <summary>
		/// ToList gives the caller a new list, so adding or removing items doesn't alter the cache,
		/// but the entries are the same objects.
		/// </summary>
		public static List<MoPlanWeeklyDist> GetListAll()
		{
			try
			{
				return mLst.ToList();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return new List<MoPlanWeeklyDist>();
			}
		}

		/// <summary>
		/// Rebuilds the active sheet: row 0 is a grey header, then each distinct work front of the
		/// plan gets a bold light-grey row followed by one row per item. Hidden column 0 holds the
		/// work-front ID on every row, column 1 the name, column 2 the unit and columns 3 to 7
		/// weeks 1 to 5. EndUpdate in finally pairs with BeginUpdate even when an error is shown.
		/// </summary>
		public static bool PopWS(IWorkbook WB, string xMonthExec, string xPlanID)
		{
			WB.BeginUpdate();
			try
			{
				string xPlanMonth;
				Phases.xGetPlanMonth(xPlanID, out xPlanMonth);
				// Distinct keeps one group per work front even when the plan lists several items
				// under it.
				List<string> xLstWF = MoPlanWFItems.xGetLstByID(xPlanID).Select(p => p.xWFID9).Distinct().ToList();
				Worksheet xNew = WB.Worksheets.ActiveWorksheet;
				xNew.GetUsedRange().Clear();
				int r = 0;
				Row xRow = xNew.Rows[r];
				xRow[1].Value = "WF / Items";
				xRow[2].Value = "Units";
				xRow[3].Value = "Week-1";
				xRow[4].Value = "Week-2";
				xRow[5].Value = "Week-3";
				xRow[6].Value = "Week-4";
				xRow[7].Value = "Week-5";
				xRow = xNew.Rows[r];
				xNew.FreezeRows(0);
				xNew.Columns[0].Visible = false;
				xNew.Columns[1].Width = 600;
				CellRange cHdr = xNew.Range.FromLTRB(0, 0, 7, 0);
				cHdr.Font.Color = Color.White;
				cHdr.FillColor = Color.Gray;
				for (int i = 0; i < xLstWF.Count; i++)
				{
					// Items for this work front follow the order of the plan's item list; a front
					// with no items gets no rows at all.
					List<string> xLstWFItem = MoPlanWFItems.xGetLstByID(xPlanID).FindAll(p => p.xWFID9 == xLstWF[i]).Select(p => p.xItemID).ToList();
					if (xLstWFItem.Count == 0) continue;
					r += 1;
					xRow = xNew.Rows[r];
					xRow[0].Value = xLstWF[i];
					xRow[1].Value = WorkFronts.xGetNameByID(xLstWF[i]);
					xRow.Font.Bold = true;
					xNew.Range.FromLTRB(0, r, 7, r).FillColor = Color.LightGray;
					for (int k = 0; k < xLstWFItem.Count; k++)
					{
						r += 1;
						xRow = xNew.Rows[r];
						xRow[0].Value = xLstWF[i];
						xRow[1].Value = Resources.xGetNameFromID(xLstWFItem[k]);
						var mD = mLst.Find(p => p.xMonth == xMonthExec && p.xPlanID == xPlanID && p.xWFID9 == xLstWF[i]
																			&& p.xItemID == xLstWFItem[k]);
						// Weeks of zero or less stay blank. Without a saved entry only the unit is
						// filled, taken from the item itself.
						if (mD != null)
						{
							xRow[2].Value = Units.xGetNameFromID(mD.xUnitID);
							if (mD.xW1 > 0) xRow[3].Value = mD.xW1;
							if (mD.xW2 > 0) xRow[4].Value = mD.xW2;
							if (mD.xW3 > 0) xRow[5].Value = mD.xW3;
							if (mD.xW4 > 0) xRow[6].Value = mD.xW4;
							if (mD.xW5 > 0) xRow[7].Value = mD.xW5;
						}
						else
						{
							xRow[2].Value = Units.xGetNameFromItemID(xLstWFItem[k]); //units
						}
					}
				}
				return true;
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
				return false;
			}
			finally
			{
				WB.EndUpdate();
			}
		}

		public static bool PopWS1(IWorkbook WB, string xMonthExec, string xPlanID)
		{
			WB.BeginUpdate();
			try
			{
				Worksheet WS = WB.Worksheets.ActiveWorksheet;
				WS.Columns["H"].Clear();
				WS.Columns["I"].Clear();
				int r = 0;
				Row xRow = WS.Rows[r];
				xRow[7].Value = "Balance Qty";
				xRow[8].Value = "Month Qty";
				xRow[9].Value = "Week-1";
				xRow[10].Value = "Week-2";
				xRow[11].Value = "Week-3";
				xRow[12].Value = "Week-4";
				xRow[13].Value = "Week-5";
				xRow = WS.Rows[r];
				WS.FreezeRows(0);
				int eRow = WS.GetUsedRange().BottomRowIndex;
				for (int i = 1; i <= eRow; i++)
				{
					xRow = WS.Rows[i];
					double xQty = 0;
					// A cell that doesn't parse leaves xQty at 0.
					double.TryParse((xRow[6].Value).ToString(), out xQty);
					string WFID9 = xRow[0].Value.ToString();
					// Rows whose work-front ID isn't exactly 9 characters, or whose item ID is
					// shorter than 9, are skipped, which leaves group and blank rows untouched.
					if (WFID9.Length != 9) continue;
					string ItemId912 = xRow[1].Value.ToString();
					if (ItemId912.Length < 9) continue;
					MoPlanWeeklyDist mD = mLst.Find(p => p.xMonth == xMonthExec && p.xPlanID == xPlanID
																	 && p.xWFID9 == WFID9 && p.xItemID == ItemId912);
					double xMTotal = MoPlanWSs.xGetWFItemQty(ItemId912, WFID9, xPlanID, xMonthExec);
					double xWTotal = MoPlanWSs.xGetWFItemWDQty(ItemId912, WFID9, xPlanID, xMonthExec);
					// Balance is the sheet quantity less the total already split into weeks,
					// rounded to 2 places: 120 less 45.456 gives 74.54.
					xRow[7].Value = Math.Round(xQty - xWTotal, 2);
					xRow[8].Value = Math.Round(xMTotal, 2);
					if (mD != null)
					{
						if (mD.xW1 > 0) xRow[9].Value = mD.xW1;
						if (mD.xW2 > 0) xRow[10].Value = mD.xW2;
						if (mD.xW3 > 0) xRow[11].Value = mD.xW3;
						if (mD.xW4 > 0) xRow[12].Value = mD.xW4;
						if (mD.xW5 > 0) xRow[13].Value = mD.xW5;
					}
				}
				return true;
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
				return false;
			}
			finally
			{
				WB.EndUpdate();
			}
		}

		/// <summary>
		/// Collects entries for one month and plan from rows with a 9-character work-front ID in
		/// column 0 and an item ID of at least 9 characters in column 1. The unit name comes from
		/// column 3 and week quantities from columns 9 to 13.
		/// </summary>
		public static bool SaveWS(Microsoft.Data.SqlClient.SqlConnection DBConn, IWorkbook WB, string xMonthExec, string xPlanID)
		{
			try
			{
				Worksheet xNew = WB.Worksheets.ActiveWorksheet;
				List<DrareRel.MoPlanWeeklyDist> xMLst = new List<DrareRel.MoPlanWeeklyDist>();
				int eRow = xNew.GetUsedRange().BottomRowIndex;
				string unitId = "";
				for (int j = 0; j <= eRow; j++)
				{
					Row xRow = xNew.Rows[j];
					if (xRow[0].Value == null) continue;
					if (xRow[0].Value.ToString().Length != 9) continue;
					if (xRow[1].Value == null) continue;
					if (xRow[1].Value.ToString().Length < 9) continue;
					string WFID9 = xRow[0].Value.ToString();
					string ItemId912 = xRow[1].Value.ToString();
					// The unit is looked up by the name shown in column 3, not read as an ID.
					unitId = Units.xGetIDFromName(xRow[3].Value.ToString());
					double xWk1, xWk2, xWk3, xWk4, xWk5;
					xWk1 = xWk2 = xWk3 = xWk4 = xWk5 = 0d;
					// Week cells that don't parse count as 0.
					double.TryParse(((xRow[9]).Value).ToString(), out xWk1);
					double.TryParse(((xRow[10]).Value).ToString(), out xWk2);
					double.TryParse(((xRow[11]).Value).ToString(), out xWk3);
					double.TryParse(((xRow[12]).Value).ToString(), out xWk4);
					double.TryParse(((xRow[13]).Value).ToString(), out xWk5);
					// Rows whose five weeks sum to zero or less are left out. Since the upload
					// first deletes the month and plan, such rows disappear from both table and
					// cache. Both 0,0,0,0,0 and 5,0,0,0,-5 sum to 0 and are skipped.
					if ((xWk1 + xWk2 + xWk3 + xWk4 + xWk5) <= 0) continue;
					xMLst.Add(new DrareRel.MoPlanWeeklyDist(xMonthExec,xPlanID,WFID9,ItemId912, unitId,xWk1,xWk2,xWk3,xWk4,xWk5));
				}
				// The table for this plan and month is written first; the cache is replaced only
				// when that succeeds.
				if (!UpLoad(DBConn, xMonthExec, xPlanID, xMLst)) return false;
				mLst.RemoveAll(p => p.xPlanID == xPlanID && p.xMonth == xMonthExec);
				mLst.AddRange(xMLst);
				return true;
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
				return false;
			}
			finally
			{
				WB.EndUpdate();
			}
		}
	}
}
