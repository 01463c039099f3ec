using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System.Security.AccessControl;
using Workbook = DevExpress.Spreadsheet.Workbook;

namespace DaldaDex
{
    public partial class MyBookResS
    {

		/// <summary>
		/// Applies capacity (column C) and distribution (column D) from the active sheet to each
		/// resource keyed by column A, then uploads under xID6. Any exception aborts the remaining
		/// rows and the upload and is passed on to the caller.
		/// </summary>
		public static void SaveCapacity(SqlConnection DBMBConn, IWorkbook xWB, string xID6)
		{
			try
			{
				Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
				CellRange xDataRange = xWS.GetUsedRange();
				// Starts at row 1 to skip the header row.
				for (int xR = 1;xR <= xDataRange.BottomRowIndex;xR++)
				{
					if ((xWS[xR, 0]).Value != null && (xWS[xR, 0]).Value.ToString() != "" && (xWS[xR, 2]).Value != null && (xWS[xR, 3]).Value != null)
					{
						string xID = (xWS[xR, 0]).Value.ToString();
						double xCap = 0;
						double xMT = 0;
						// Unparsable text leaves the value at 0, so it overwrites the stored
						// figure with zero.
						double.TryParse((xWS[xR, 2]).Value.ToString(), out xCap);
						double.TryParse((xWS[xR, 3]).Value.ToString(), out xMT);
						CQBClasses.Resource xRe = xGetByID(xID, "-");
						xRe.xRoundOff = true;
						xRe.xCapacity = xCap;
						xRe.xMTDist = xMT;
					}
				}

				UpLoadByID6(DBMBConn, xID6);
			}
			catch
			{
				throw;
			}
		}

	}
}
