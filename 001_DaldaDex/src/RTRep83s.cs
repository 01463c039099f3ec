/*
 * Fills DevExpress worksheets with reports of quantities transferred out of processors, with the
 * figures read through RTCalc. xGenRep turns a processor set, or a single ID, into groups, and for
 * each group writes a header row of resource names, then one row per member processor with a
 * quantity for each resource. xGenRep_Details lists the individual transfers of one resource out
 * of one processor. xGenRep_Monthly writes a block per resource, with one row per processor and
 * quantities summed per month. The public methods clear the sheet before writing and catch every
 * exception, returning false instead.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using Microsoft.Data.SqlClient;
using System.Data;

namespace DaldaDex
{
	public class RTRep83s
	{
		public static bool xGenRep(RTRepDef1 xTemp, SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles,
			bool xApplyDateRange, string xQtyFlag)
		{
			try
			{
				List<string> xLstSSProcessors = new List<string>();

				// IDs beginning with "121" are expanded into their member IDs, and any other ID is
				// used alone. An ID shorter than three characters makes Substring throw, so the
				// catch returns false.
				if (xTemp.xProcSS.Substring(0, 3) == "121")
				{
					xLstSSProcessors = SSs.xGetLstSSMemberID_BySSID(xTemp.xProcSS);
				}
				else
				{
					xLstSSProcessors.Add(xTemp.xProcSS);
				}

				return xCalculate(DBConn, xWS, xStyles, xLstSSProcessors, xApplyDateRange, xQtyFlag);
			}
			catch
			{
				return false;
			}
		}
		static bool xCalculate(SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles,
			List<string> xLstSSProcessors, bool xApplyDateRange, string xQtyFlag)
		{
			try
			{
				// Clearing first keeps cells from an earlier report from surviving below or beside
				// the new one.
				xWS.GetUsedRange().Clear();

				//add header

				Row r = xWS.Rows[0];
				r[1].Value = xWS.Name;
				r[2].Value = "Date From";
				r[3].Value = gCur.DateFrom;
				r[4].Value = "Date To";
				r[5].Value = gCur.DateTo;
				r.Font.Bold = true;


				// Row 1 stays empty, so the first group's header lands on row 2.
				int nxRow = 2;

				for (int j = 0; j < xLstSSProcessors.Count; j++)
				{
					string xFile = SSs.GetNameFromID(xLstSSProcessors[j]);
					List<string> xLstProcessors = SSs.xGetLstSSMemberID_BySSID(xLstSSProcessors[j]);

					// The resource columns come from what this group's members transferred out, so
					// each group can have its own columns; the header and PopRow use the same list
					// so the quantities line up under their names.
					List<Resource> xLstResProd = Resources.xGetLstByLstID1(
						RTCalc.xGetRT_TraOut_LstRes_ByProcID(DBConn, xLstProcessors));
					xAddHeaders(xWS, xStyles, xLstResProd, xFile, nxRow);

					List<string> xLstProcIDs = SSs.xGetLstSSMemberID_BySSID(xLstSSProcessors[j]);

					for (int i = 0; i < xLstProcIDs.Count; i++)
					{
						Processor xProc = new Processor();
						// A processor whose lookup fails is skipped without using up a row.
						if (Processors.xGetByID(xLstProcIDs[i], out xProc))
						{
							nxRow++;
							Row xRow = xWS.Rows[nxRow];
							PopRow(DBConn, xRow, xProc, xLstResProd, xApplyDateRange, xQtyFlag);
						}
					}

					// The two increments leave one blank row between groups: with a header at row
					// 2 and processors on rows 3 and 4, the next header goes on row 6.
					nxRow++;
					nxRow++;
				}

				//set col widths

				xWS.Columns[1].Width = 600;
				xWS.DefaultColumnWidth = 400;
				// Column 0 holds processor IDs, which are written but hidden.
				xWS.Columns[0].Visible = false;

				return true;
			}
			catch
			{
				return false;
			}
		}

		private static void xAddHeaders(Worksheet xWS, StyleCollection xStyles,
			List<Resource> xLstResID, string xName, int RowNo)
		{


			try
			{

				Row r = xWS.Rows[RowNo];
				r.Style = xStyles["BOLD"];

				r[0].Value = "Header";
				r[1].Value = xName;

				// n starts at 1, so the first resource name goes in column 2, matching the j
				// counter in PopRow.
				int n = 1;
				for (int i = 0; i < xLstResID.Count; i++)
				{
					n++;
					r[n].Value = xLstResID[i].xName;
				}
			}
			catch
			{
			}
		}
		private static bool PopRow(SqlConnection DBConn, Row xRow, Processor xProc,
			List<Resource> xLstResProd, bool xApplyDateRange, string xQtyFlag)
		{
			try
			{
				xRow[0].Value = xProc.xID;
				xRow[1].Value = xProc.xName;
				int j = 1;

				for (int i = 0; i < xLstResProd.Count; i++)
				{
					j++;

					double xQty =
						RTCalc.xGetRT_TraOut_Qty(DBConn, xProc.xID, xLstResProd[i].xID, xApplyDateRange, xQtyFlag);

					// The quantity is rounded to two decimals before it is written.
					xRow[j].Value = Math.Round(xQty, 2);
				}


				return true;
			}
			catch
			{
				return false;
			}
		}

		public static bool xGenRep_Details(SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles,
			Processor xProc, Resource xRes, bool xApplyDateRange)
		{
			bool xDone = false;

			try
			{
				xWS.GetUsedRange().Clear();

				string xUnitName = Units.xGetNameFromID(xRes.xUnitID);

				List<ResTransfer> xLstResTran = RTCalc.xGetRT_TraOut(DBConn, xProc.xID, xRes.xID, xApplyDateRange);

				// nxRow starts at -1 and is incremented twice, so the first header row is row 1
				// and row 0 stays empty.
				int nxRow = -1;
				// With no transfers, the sheet is only cleared and given column widths, and the
				// method still returns true.
				if (xLstResTran.Count > 0)
				{
					//empty row
					nxRow++;
					nxRow++;
					xShowColoumns(xWS);

					//headers

					xAddHeaderRow(xWS, xStyles, xProc.xName, xRes.xName, "", "", "", xUnitName, nxRow);

					nxRow++;
					// The second header row holds the column titles, and the transfers start on
					// the row below it.
					xAddHeaderRow(xWS, xStyles, "Date", "From", "To", "Quantity", "Remark", "", nxRow);

					for (int i = 0; i < xLstResTran.Count; i++)
					{
						nxRow++;
						Row xRow = xWS.Rows[nxRow];

						Processor xFrom = Processors.xGetByID(xLstResTran[i].xProc1);
						Processor xTo = Processors.xGetByID(xLstResTran[i].xProc2);

						xRow[0].Value = CalenderDays.DBToDashDate(xLstResTran[i].xDate);
						xRow[1].Value = xFrom.xName;
						xRow[2].Value = xTo.xName;
						xRow[3].Value = xLstResTran[i].xQuantity;
						xRow[4].Value = xLstResTran[i].xRemark1;
					}
				}

				xWS.Columns[0].Width = 600;
				xWS.DefaultColumnWidth = 400;

				xDone = true;
			}
			catch
			{
				xDone = false;
			}
			return xDone;
		}
		private static void xShowColoumns(Worksheet xWS)
		{
			try
			{
				xWS.Columns[0].Visible = true;
				xWS.Columns[1].Visible = true;
				xWS.Columns[2].Visible = true;
				xWS.Columns[3].Visible = true;
				xWS.Columns[4].Visible = true;
				xWS.Columns[5].Visible = true;
				xWS.FreezeRows(1);
			}
			catch
			{

			}
		}
		private static void xAddHeaderRow(Worksheet xWS, StyleCollection xStyles, string V0, string V1,
			string V2, string V3, string V4, string V5, int RowNo)
		{


			try
			{

				Row r = xWS.Rows[RowNo];
				r.Style = xStyles["BOLD"];

				r[0].Value = V0;
				r[1].Value = V1;
				r[2].Value = V2;
				r[3].Value = V3;
				r[4].Value = V4;
				r[5].Value = V5;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Writes a block for each resource, with a month header row followed by one row per
		/// processor in the set.
		/// </summary>
		public static bool xGenRep_Monthly(SqlConnection DBConn, string ProcSSId, Worksheet xWS, StyleCollection xStyles,
			bool xApplyDateRange)
		{
			try
			{
				xWS.GetUsedRange().Clear();

				xWS.Columns[0].Width = 600;
				xWS.DefaultColumnWidth = 400;

				List<Processor> xLstProcs = Processors.xGetByLstID(SSs.xGetLstSSMemberID_BySSID(ProcSSId));

				List<string> xLstSectMonths = CalenderDays.xGetMonthsInSelRange();

				int nxRow = 0;

				// The resources are those that any processor in the set transferred out.
				List<string> xLstRes = RTCalc.xGetRT_TraOut_LstRes_ByProcID(DBConn, xLstProcs.Select(p => p.xID).ToList());
				for (int j = 0; j < xLstRes.Count; j++)
				{
					Resource xRes = new Resource();
					if (Resources.xGetByID(xLstRes[j], out xRes))
					{
						xAddCols_Monthly(xWS.Rows[nxRow], xStyles, xLstSectMonths, xRes.xName);
						xRes.xxLstComp = ResCompositions.xGetDistComp(xRes.xID);

						for (int i = 0; i < xLstProcs.Count; i++)
						{
							nxRow++;

							Processor xProc = xLstProcs[i];

							Row xRow = xWS.Rows[nxRow];
							PopRow_Monthly(DBConn, xRow, xStyles, xProc, xRes, xLstSectMonths);

						}
					}

					// This runs even when the resource lookup fails, so an unresolved resource
					// still moves the next block down two rows.
					nxRow++;
					nxRow++;
				}

				// Column 0 holds processor IDs and the "ProcID" label and is hidden.
				xWS.Columns[0].Visible = false;

				return true;

			}
			catch
			{

				return false;
			}
		}
		private static bool PopRow_Monthly(SqlConnection DBConn, Row xRow, StyleCollection xStyles,
			Processor xProc, Resource xRes, List<string> xLstMonths)
		{
			try
			{
				xRow[0].Value = xProc.xID;
				xRow[1].Value = xProc.xName;
				int n = 1;

				// The date range is not applied here, because the transfers are grouped by the
				// month list instead.
				List<ResTransfer> xLstResTran = RTCalc.xGetRT_TraOut(DBConn, xProc.xID, xRes.xID, false);
				for (int i = 0; i < xLstMonths.Count; i++)
				{
					n++;
					// A transfer counts toward a month when the first six characters of its date
					// equal those of the month entry; a month with no matches gets 0.
					xRow[n].Value = xLstResTran.FindAll(p => p.xDate.Substring(0, 6) == xLstMonths[i].Substring(0, 6)).Select(p => p.xQuantity).Sum();

				}

				return true;
			}
			catch
			{
				return false;
			}
		}
		private static void xAddCols_Monthly(Row xRow, StyleCollection xStyles, List<string> xLstMonths, string xName)
		{
			try
			{
				xRow.Style = xStyles["BOLD"];


				xRow[0].Value = "ProcID";
				xRow[1].Value = xName;
				int n = 1;
				for (int i = 0; i < xLstMonths.Count; i++)
				{
					n++;
					string xScrap = "";
					// When the month cannot be converted, its header cell stays empty, but the
					// column is still used so the processor rows stay aligned.
					if (CalenderDays.DBToDashMonth(xLstMonths[i], out xScrap))
					{
						xRow[n].Value = xScrap;
					}

				}
			}
			catch
			{
			}
		}
	}
}
