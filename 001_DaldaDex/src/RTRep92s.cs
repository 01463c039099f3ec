/*
 * Builds a reconciliation workbook that compares how much of each consumed resource a processor
 * took in with how much its recorded production should have used. xGenRep makes one worksheet per
 * processor. xAddCols lays out one column per produced resource and composition, with its
 * production quantity. xGenRep then writes a bold header row for each consumed-resource group and
 * lets xCalculate fill one row per member through xGenRep_Row. Each such row works out actual
 * consumption from transfers and stock, calculated consumption from production quantity times
 * composition factor, and the difference as variation. The xGenDetails methods fill one sheet each
 * with the dated records behind a single figure, and every method catches its own exceptions,
 * leaving partly written sheets behind.
 */
using System;
using System.Collections.Generic;
using CQBClasses;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;

namespace DaldaDex
{
    public class RTRep92s
    {
        /// <summary>
        /// Returns false if anything throws, including Substring on a consumed-resource set ID
        /// shorter than three characters. Sheets completed before the failure stay in the workbook.
        /// Compositions are loaded onto every produced resource before the processor loop, because
        /// both xAddCols and xGenRep_Row read xxLstComp.
        /// </summary>
        public static bool xGenRep(RTRepDef1 xTemp, SqlConnection DBConn, IWorkbook xWB, StyleCollection xStyles,
        bool xApplyDateRange, string xQtyFlag)
        {
            try
            {
                List<string> lProcs = SSs.xGetLstSSMemberID_BySSID(xTemp.xProcSS, "Processor");
                List<string> lResProd = SSs.xGetLstSSMemberID_BySSID(xTemp.xRes2SS, "Resource");
                List<string> lResCon = new List<string>();
                if (xTemp.xRes1SS.Substring(0, 3) == "121") {
                    lResCon = SSs.xGetLstSSMemberID_BySSID(xTemp.xRes1SS);
                } else {
                    lResCon.Add(xTemp.xRes1SS);
                }

                List<Resource> xLstResProd = Resources.xGetLstByLstID(lResProd);
                foreach (Resource xRes in xLstResProd) {
                    xRes.xxLstComp = ResCompositions.xGetDistComp(xRes.xID);
                }

                List<Processor> xLstProc = Processors.xGetByLstID(lProcs);
                // Compares case-insensitively, so "Mill" and "MILL" clash, and it tracks only
                // names made in this run. Example: a second "Mill" becomes "Mill(2)"; a repeated
                // 30-character name keeps 28 characters plus "(2)" to stay at 31.
                HashSet<string> xUsedSheets = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                for (int i = 0; i < xLstProc.Count; i++) {
                    string xSheetName = xLstProc[i].xName;
                    // Worksheet names are limited to 31 characters. Longer names are cut to 30, and
                    // a name already used in this run gets a numbered suffix.
                    if (xSheetName.Length > 31) xSheetName = xSheetName.Substring(0, 30);
                    string xBaseName = xSheetName;
                    int xSuffixNo = 1;
                    while (xUsedSheets.Contains(xSheetName)) {
                        xSuffixNo++;
                        string xSuffix = "(" + xSuffixNo.ToString() + ")";
                        xSheetName = xBaseName.Substring(0, Math.Min(xBaseName.Length, 31 - xSuffix.Length)) + xSuffix;
                    }
                    xUsedSheets.Add(xSheetName);
                    DevExp.CheckWSExists(xWB, xSheetName);
                    Worksheet xWS = xWB.Worksheets[xSheetName];
                    // Clearing the used range means a rerun over a sheet that already exists
                    // starts from empty cells rather than mixing old rows with new ones.
                    xWS.GetUsedRange().Clear();
                    // Runs before the title cells. The title then uses columns 1 to 5 of row 0,
                    // which xAddCols leaves empty, since xAddCols writes only from column 10 on.
                    xAddCols(DBConn, xWS, xStyles, xLstProc[i], xLstResProd, xApplyDateRange);
                    Row xRow = xWS.Rows[0];
                    xRow[1].Value = xLstProc[i].xName;
                    xRow[2].Value = "Date From";
                    xRow[3].Value = gCur.DateFrom;
                    xRow[4].Value = "Date To";
                    xRow[5].Value = gCur.DateTo;

                    // The first group header goes on row 2, which also holds the "Quantity" row
                    // from xAddCols. The header uses columns 0 to 9 and the quantities start at
                    // column 10, so both share the row.
                    int iRow = 2;
                    for (int j = 0; j < lResCon.Count; j++) {
                        // With an xRes1SS that does not start with "121", this expands that single
                        // ID itself into its member resource IDs.
                        List<string> lResCon_IDs = SSs.xGetLstSSMemberID_BySSID1(lResCon[j]);
                        Row xEntryRow = xWS.Rows[iRow];
                        xEntryRow.Style = xStyles["BOLD"];
                        xEntryRow[0].Value = "ResID";
                        xEntryRow[1].Value = SSs.GetNameFromID(lResCon[j]);
                        xEntryRow[2].Value = "Unit";
                        xEntryRow[3].Value = "Received";
                        xEntryRow[4].Value = "Returned";
                        xEntryRow[5].Value = "Stock (Open)";
                        xEntryRow[6].Value = "Stock (Close)";
                        xEntryRow[7].Value = "Consumed";
                        xEntryRow[8].Value = "Calc.Cons.";
                        xEntryRow[9].Value = "Variation";
                        xEntryRow.Font.Bold = true;
                        // xCalculate receives iRow by value and writes members from iRow + 1. The
                        // step covers the header, one row per member and one blank row: a group of
                        // 3 with its header at row 2 fills rows 3 to 5, and the next header lands
                        // on row 7. Members that fail to resolve leave empty rows at the end of
                        // their group.
                        xCalculate(DBConn, xWS, xStyles, xLstProc[i], lResCon_IDs, xLstResProd, xApplyDateRange, iRow, xQtyFlag);
                        iRow = iRow + lResCon_IDs.Count + 2;
                    }
                }
                return true;
            } catch {
                return false;
            }
        }

        /// <summary>
        /// Writes one row for each member that Resources.xGetByID finds, numbering from xRowNo + 1
        /// upward. An ID it cannot find is skipped without taking a row, so later members move up.
        /// Returns false on any exception.
        /// </summary>
        private static bool xCalculate(SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles,
        Processor xProc, List<string> xLstResCon, List<Resource> xLstResProd, bool xApplyDateRange, int xRowNo,
        string xQtyFlag)
        {
            try {
                for (int i = 0; i < xLstResCon.Count; i++) {
                    Resource xResCon = new Resource();
                    if (Resources.xGetByID(xLstResCon[i], out xResCon)) {
                        xRowNo++;
                        Row xRow = xWS.Rows[xRowNo];
                        xGenRep_Row(DBConn, xRow, xStyles, xProc, xResCon, xLstResProd, xApplyDateRange, xQtyFlag);
                    }
                }
                return true;
            } catch {
                return false;
            }
        }

        /// <summary>
        /// Fills the three header rows of the product block: row 0 holds the produced resource
        /// name, row 1 the composition and row 2 the quantity produced at this processor. The
        /// columns start at 11, after the labels in column 10. Example: A with an ID starting "105"
        /// and B with compositions c1 and c2 give column 11 for A, 12 for B/c1 and 13 for B/c2. A
        /// resource with another prefix and no compositions adds no column. Exceptions are
        /// swallowed, so a failure leaves only the columns written so far.
        /// </summary>
        private static void xAddCols(SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles,
        Processor xProc, List<Resource> xLstResProd, bool xApplyDateRange)
        {
            try
            {
                Row xR1 = xWS.Rows[0];
                Row xR2 = xWS.Rows[1];
                Row xR3 = xWS.Rows[2];
                xR1.Style = xStyles["BOLD"];
                xR2.Style = xStyles["BOLD"];

                xWS.DefaultColumnWidth = 400F;
                // Column 0 carries resource IDs in the detail rows and is hidden. Column 1 carries
                // names and is made wider.
                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Width = 600;
                int iCount = 10;
                xWS.Columns[iCount][0].Value = "Res Prod";
                xWS.Columns[iCount][1].Value = "Composition";
                xWS.Columns[iCount][2].Value = "Quantity";
                for (int i = 0; i < xLstResProd.Count; i++) {
                    // IDs starting with "105" get one column with a transfer quantity and no
                    // composition, marked "-". xGenRep_Row also advances one column for these
                    // resources, so its columns stay in line with the headers.
                    if (xLstResProd[i].xID.Substring(0, 3) == "105") {
                        iCount++;
                        xR1[iCount].Value = xLstResProd[i].xName;
                        xR2[iCount].Value = "-";
                        double xTQty = RTCalc.xGetRT_Prod_Tran_Qty(DBConn, xProc.xID, xLstResProd[i].xID, xApplyDateRange);
                        xR3[iCount].Value = xTQty;
                    } else {
                        for (int j = 0; j < xLstResProd[i].xxLstComp.Count; j++) {
                            iCount++;
                            xR1[iCount].Value = xLstResProd[i].xName;
                            xR2[iCount].Value = xLstResProd[i].xxLstComp[j];
                            double xTQty = RTCalc.xGetRT_Prod_Qty(DBConn, xProc.xID, xLstResProd[i].xID,
                            xLstResProd[i].xxLstComp[j], xApplyDateRange, "101");
                            xR3[iCount].Value = xTQty;
                        }
                    }
                }
            } catch {
            }
        }

        /// <summary>
        /// Fills one consumed resource's row for a processor. Consumed in column 7 is received
        /// minus returned plus opening stock minus closing stock: received 100, returned 10, open
        /// 20 and close 30 give 80. Any exception is swallowed, so the row keeps whatever cells
        /// were written before it.
        /// </summary>
        public static void xGenRep_Row(SqlConnection DBConn, Row xRow, StyleCollection xStyles,
        Processor xProc, Resource ResCon, List<Resource> xLstResProd, bool xApplyDateRange, string xQtyFlag)
        {
            try
            {
                xRow[0].Value = ResCon.xID;
                xRow[1].Value = ResCon.xName;
                xRow[2].Value = Units.xGetNameFromID(ResCon.xUnitID);

                // Received adds transfers in to supplies recorded for this processor. Both calls
                // take xQtyFlag, whereas the production quantities below always pass "101".
                double xRec = RTCalc.xGetRT_TraIn_Qty(DBConn, xProc.xID, ResCon.xID, xApplyDateRange, xQtyFlag);
                xRec = xRec + RTCalc.xGetRT_Supply_ByProc2_Qty(DBConn, xProc.xID, ResCon.xID, xApplyDateRange, xQtyFlag);
                double xReturn = RTCalc.xGetRT_TraOut_Qty(DBConn, xProc.xID, ResCon.xID, xApplyDateRange, xQtyFlag);
                xRow[3].Value = xRec;
                xRow[4].Value = xReturn;

                // Opening stock is read at gCur.DateFrom and closing stock at gCur.DateTo, the
                // dates shown in row 0. These calls do not take xApplyDateRange.
                double xSOpen = ResStocks.xGetStock_Qty(DBConn, gCur.DateFrom, xProc.xID, ResCon.xID);
                double xSClose = ResStocks.xGetStock_Qty(DBConn, gCur.DateTo, xProc.xID, ResCon.xID);
                xRow[5].Value = xSOpen;
                xRow[6].Value = xSClose;
                double xCons = xRec - xReturn + xSOpen - xSClose;
                xRow[7].Value = xCons;

                int iCount = 10;
                double xTotalCalc = 0;
                for (int i = 0; i < xLstResProd.Count; i++) {
                    // This loop walks every composition of every produced resource, and so does
                    // the loop in xAddCols. Here iCount starts at 10 and moves in step with the
                    // header columns only while both loops visit the same pairs in the same order.
                    // IDs starting with "105" take exactly one column, as in xAddCols.
                    bool xIsTran = xLstResProd[i].xID.Substring(0, 3) == "105";
                    if (xIsTran) iCount++;
                    for (int j = 0; j < xLstResProd[i].xxLstComp.Count; j++) {
                        double xTProdQty = RTCalc.xGetRT_Prod_Qty(DBConn, xProc.xID, xLstResProd[i].xID,
                        xLstResProd[i].xxLstComp[j], xApplyDateRange, "101");
                        if (!xIsTran) iCount++;
                        double xFactor = ResCompositions.xGetChildFactor(xLstResProd[i].xID,
                        xLstResProd[i].xxLstComp[j], ResCon.xID);
                        // For a resource without the "105" prefix, the production quantity uses
                        // the same arguments as the row 2 header cell of its column, so each cell
                        // is that header value times the child factor. The cell holds text, such
                        // as "60(1.2)" for a quantity of 50 and a factor of 1.2, while the numeric
                        // value goes into xTotalCalc.
                        double xCalc = xTProdQty * xFactor;
                        xTotalCalc = xTotalCalc + xCalc;
                        xRow[iCount].Value = xCalc.ToString() + "(" + xFactor.ToString() + ")";
                    }
                }
                // Calc.Cons. is the sum over all compositions, and Variation is consumed minus
                // that sum: 80 consumed and 60 calculated give 20.
                xRow[8].Value = xTotalCalc;
                xRow[9].Value = xCons - xTotalCalc;
            } catch {
            }
        }

        // ── xGenDetails_Rec: dates for received quantity ────────────────────────
        public static bool xGenDetails_Rec(SqlConnection DBConn, Worksheet xWS, bool xApplyDateRange,
        string xProcID, string ResID, ref int xRowNo)
        {
            // Clears the sheet, writes the header at xRowNo and puts the transfers in rows 1
            // onward. xRowNo rises once per transfer and once more at the end. Starting from 0
            // with 4 transfers, the header is row 0, the data fills rows 1 to 4, and xRowNo ends
            // at 5, the first free row, which xGenDetails_Supply can take as its start.
            try {
                xWS.GetUsedRange().Clear();
                xWS.Columns[0].Width = 200;
                xWS.Columns[1].Width = 600;
                xWS.Columns[2].Width = 200;
                Row xRow = xWS.Rows[xRowNo];
                xRow.Font.Bold = true;
                xRow[0].Value = "Date";
                xRow[1].Value = "Received From";
                xRow[2].Value = "Quantity";
                List<ResTransfer> lResTransfer = RTCalc.xGetRT_TraIn(DBConn, xProcID, ResID, xApplyDateRange);
                for (int i = 0; i < lResTransfer.Count; i++) {
                    xRowNo = xRowNo + 1;
                    Row xRow1 = xWS.Rows[i + 1];
                    xRow1[0].Value = lResTransfer[i].xDate;
                    xRow1[1].Value = Processors.xGetNameFromID(lResTransfer[i].xProc1);
                    xRow1[2].Value = lResTransfer[i].xQuantity;
                }
                xRowNo = xRowNo + 1;
                return true;
            } catch {
                return false;
            }
        }

        // ── xGenDetails_Supply: supply-transfer dates ------------------------
        public static bool xGenDetails_Supply(SqlConnection DBConn, Worksheet xWS, bool xApplyDateRange,
        string xProcID, string ResID, ref int xRowNo)
        {
            try {
                // Only a start row of 0 clears the sheet and sets the widths. Any other start
                // appends a header and records from xRowNo down, below the existing content. On
                // return xRowNo points to the row after the last record, and the "All" argument
                // goes to RTCalc as it stands.
                if (xRowNo == 0) {
                    xWS.GetUsedRange().Clear();
                    xWS.Columns[0].Width = 200;
                    xWS.Columns[1].Width = 600;
                    xWS.Columns[2].Width = 200;
                }
                Row xRow = xWS.Rows[xRowNo];
                xRow.Font.Bold = true;
                xRow[0].Value = "Date";
                xRow[1].Value = "Received From";
                xRow[2].Value = "Quantity";
                List<ResTransfer> lResTransfer = RTCalc.xGetRT_Supply_ByProc2(DBConn, xProcID, ResID, "All", xApplyDateRange);
                for (int i = 0; i < lResTransfer.Count; i++) {
                    xRowNo = xRowNo + 1;
                    Row xRow1 = xWS.Rows[xRowNo];
                    xRow1[0].Value = lResTransfer[i].xDate;
                    xRow1[1].Value = Processors.xGetNameFromID(lResTransfer[i].xProc1);
                    xRow1[2].Value = lResTransfer[i].xQuantity;
                }
                xRowNo = xRowNo + 1;
                return true;
            } catch {
                return false;
            }
        }

        /// <summary>
        /// Lists transfers out under a header in row 0, one per row from row 1. The processor named
        /// here comes from xProc2, whereas the received details use xProc1. Returns false on any
        /// exception, leaving the sheet partly filled.
        /// </summary>
        public static bool xGenDetails_Ret(SqlConnection DBConn, Worksheet xWS, bool xApplyDateRange,
        string xProcID, string ResID)
        {
            try {
                xWS.GetUsedRange().Clear();
                xWS.Columns[0].Width = 200;
                xWS.Columns[1].Width = 600;
                xWS.Columns[2].Width = 200;
                Row xRow = xWS.Rows[0];
                xRow.Font.Bold = true;
                xRow[0].Value = "Date";
                xRow[1].Value = "Returned To";
                xRow[2].Value = "Quantity";
                List<ResTransfer> lResTransfer = RTCalc.xGetRT_TraOut(DBConn, xProcID, ResID, xApplyDateRange);
                for (int i = 0; i < lResTransfer.Count; i++) {
                    Row xRow1 = xWS.Rows[i + 1];
                    xRow1[0].Value = lResTransfer[i].xDate;
                    xRow1[1].Value = Processors.xGetNameFromID(lResTransfer[i].xProc2);
                    xRow1[2].Value = lResTransfer[i].xQuantity;
                }
                return true;
            } catch {
                return false;
            }
        }

        /// <summary>
        /// Clears the sheet, then lists every stock record that ResStocks.xGetStock returns for the
        /// processor and resource, giving its date and quantity from row 1 down.
        /// </summary>
        public static bool xGenDetails_Stock(SqlConnection DBConn, Worksheet xWS, bool xApplyDateRange,
        string xProcID, string ResID)
        {
            try {
                xWS.GetUsedRange().Clear();
                xWS.Columns[0].Width = 200;
                xWS.Columns[1].Width = 200;
                Row xRow = xWS.Rows[0];
                xRow.Font.Bold = true;
                xRow[0].Value = "Date";
                xRow[1].Value = "Quantity";
                List<ResStock> lStock = ResStocks.xGetStock(DBConn, xProcID, ResID);
                for (int i = 0; i < lStock.Count; i++) {
                    Row xRow1 = xWS.Rows[i + 1];
                    xRow1[0].Value = lStock[i].xDate;
                    xRow1[1].Value = lStock[i].xQty;
                }
                return true;
            } catch {
                return false;
            }
        }

        /// <summary>
        /// Lists the production records for one composition, Comp, of a produced resource at this
        /// processor, naming the producer from xProc1. The header is in row 0 and the records run
        /// from row 1.
        /// </summary>
        public static bool xGenDetails_ProdAnalysis(SqlConnection DBConn, Worksheet xWS, bool xApplyDateRange,
        string xProcID, string ResID, string Comp)
        {
            try {
                xWS.GetUsedRange().Clear();
                xWS.Columns[0].Width = 200;
                xWS.Columns[1].Width = 600;
                xWS.Columns[2].Width = 200;
                Row xRow = xWS.Rows[0];
                xRow.Font.Bold = true;
                xRow[0].Value = "Date";
                xRow[1].Value = "Producer";
                xRow[2].Value = "Quantity";
                List<ResTransfer> lResTransfer = RTCalc.xGetRT_Prod(DBConn, xProcID, ResID, Comp, xApplyDateRange);
                for (int i = 0; i < lResTransfer.Count; i++) {
                    Row xRow1 = xWS.Rows[i + 1];
                    xRow1[0].Value = lResTransfer[i].xDate;
                    xRow1[1].Value = Processors.xGetNameFromID(lResTransfer[i].xProc1);
                    xRow1[2].Value = lResTransfer[i].xQuantity;
                }
                return true;
            } catch {
                return false;
            }
        }
    }
}
