/*
 * Fills a spreadsheet worksheet with hierarchical data read from the database: resources nested up
 * to four levels deep, and work fronts nested two levels deep. Each public method downloads its
 * data through static collection classes, clears the sheet, writes a header row of field names in
 * row 0, then walks the hierarchy depth-first so each child row lands directly under its parent.
 * Row placement comes from one running counter per method. All sheet writes are wrapped in the
 * control's BeginUpdate/EndUpdate pair.
 */
using CQBClasses;
using DaldaDex;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using System.Collections.Generic;

namespace DaldaDex
{
    public partial class PopData
    {
        /// <summary>
        /// Rebuilds xWS as a flattened resource tree, one resource per row, with the field-name
        /// header in row 0. The data is written inside the document update batch, so the control
        /// redraws once rather than after every cell.
        /// </summary>
        public static void PopItems(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {
            try
            {
                // The Resources and Units caches are filled before any lookup, because the list
                // getters and Units.xGetNameFromID below read from what these calls loaded.
                Resources.DownLoad(DBConn);
                Units.DownLoad(DBConn);
                Resources.DownLoad(DBConn);
                // Running row index shared by all four nesting levels. It starts at 0 and is
                // incremented before each write, so the first data row is row 1, just under the
                // header.
                int xRow = 0;
                SPSCDataViewer.Document.BeginUpdate();
                // Clearing the whole used range first means that, if an earlier fill produced more
                // rows than this one, none of its rows are left behind below the new data.
                xWS.GetUsedRange().Clear();
                // With a zero row offset, only the top row (the header written next) stays frozen
                // while scrolling.
                xWS.FreezeRows(0);
                // Header cells are addressed by zero-based column index. Every data row below
                // writes to the same indexes, so a column added or moved here must be changed the
                // same way in all four level blocks.
                Row xMarkersRow = xWS.Rows[0];
                xMarkersRow[0].Value = "xID";
                xMarkersRow[1].Value = "ResID";
                xMarkersRow[2].Value = "ResName";
                xMarkersRow[3].Value = "xCode";
                xMarkersRow[4].Value = "xDesc";
                xMarkersRow[5].Value = "xName";
                xMarkersRow[6].Value = "xUnitID";
                xMarkersRow[7].Value = "xUnitName";
                xMarkersRow[8].Value = "xRate";
                xMarkersRow[9].Value = "xQuantityT";
                xMarkersRow[10].Value = "xQuantityE";
                xMarkersRow[11].Value = "xQuantityB";
                xMarkersRow[12].Value = "xQuantity";
                xMarkersRow[13].Value = "xAmount";
                xMarkersRow[14].Value = "xSeqNo";
                xMarkersRow[15].Value = "xRateExec";
                xMarkersRow[16].Value = "xShow";
                xMarkersRow[17].Value = "xForPlanning";
                xMarkersRow[18].Value = "xCompletionBy";
                xMarkersRow[19].Value = "xDepth";
                xMarkersRow[20].Value = "xWidth";
                xMarkersRow[21].Value = "xFixedDuration";
                xMarkersRow[22].Value = "xLayerLag";
                xMarkersRow[23].Value = "xPercent";
                xMarkersRow[24].Value = "Count";
                // Top-level resources. Each deeper level is fetched with the parent's xID, so the
                // loops produce a pre-order listing. For example, top-level A with children A1
                // (which has child A1a) and A2, followed by top-level B, gives rows 1 A, 2 A1, 3
                // A1a, 4 A2, 5 B.
                List<Resource> xResourcesL1 = Resources.xGetList3();
                for (int RL1 = 0; RL1 < xResourcesL1.Count; RL1++)
                {
                    xRow = xRow + 1;
                    Row xResourceL1Row = xWS.Rows[xRow];
                    xResourceL1Row[0].Value = xResourcesL1[RL1].xID;
                    xResourceL1Row[1].Value = "-";
                    // Top-level rows are marked by this fixed text in the ResName column. Deeper
                    // rows put "-" there instead, so the two values tell first-level rows apart
                    // from nested ones.
                    xResourceL1Row[2].Value = "999999999";
                    xResourceL1Row[3].Value = xResourcesL1[RL1].xCode;
                    xResourceL1Row[4].Value = xResourcesL1[RL1].xDescription;
                    xResourceL1Row[5].Value = xResourcesL1[RL1].xName;
                    xResourceL1Row[6].Value = xResourcesL1[RL1].xUnitID;
                    // The unit name comes from the downloaded Units data, looked up by the row's
                    // unit ID. It is written beside the ID so both appear on the sheet.
                    xResourceL1Row[7].Value = Units.xGetNameFromID(xResourcesL1[RL1].xUnitID);
                    xResourceL1Row[8].Value = xResourcesL1[RL1].xRate;
                    xResourceL1Row[9].Value = xResourcesL1[RL1].xQuantityT;
                    xResourceL1Row[10].Value = xResourcesL1[RL1].xQuantityE;
                    xResourceL1Row[13].Value = xResourcesL1[RL1].xAmount;
                    xResourceL1Row[14].Value = xResourcesL1[RL1].xSeqNo;
                    xResourceL1Row[15].Value = xResourcesL1[RL1].xRateExec;
                    xResourceL1Row[16].Value = xResourcesL1[RL1].xShow;
                    xResourceL1Row[17].Value = xResourcesL1[RL1].xForPlanning;
                    xResourceL1Row[18].Value = xResourcesL1[RL1].xCompletionBy;
                    xResourceL1Row[19].Value = xResourcesL1[RL1].xDepth;
                    xResourceL1Row[20].Value = xResourcesL1[RL1].xWidth;
                    // Both values are cast to int before they are written, so the cell receives an
                    // integer rather than the property's own type.
                    xResourceL1Row[21].Value = (int)(xResourcesL1[RL1].xFixedDuration);
                    xResourceL1Row[22].Value = (int)(xResourcesL1[RL1].xLayerLag);
                    xResourceL1Row[23].Value = xResourcesL1[RL1].xPercent;
                    xResourceL1Row[24].Value = xResourcesL1[RL1].xCount;
                    // Children of the current first-level resource, looked up by its xID. An empty
                    // list simply writes no rows, and the loop moves on to the next top-level
                    // resource.
                    List<Resource> xResourcesL2 = Resources.xGetList6(xResourcesL1[RL1].xID);
                    for (int RL2 = 0; RL2 < xResourcesL2.Count; RL2++)
                    {
                        // The same shared counter is advanced here, which is why nested rows push
                        // later top-level rows further down instead of overwriting them.
                        xRow = xRow + 1;
                        Row xResourceL2Row = xWS.Rows[xRow];
                        xResourceL2Row[0].Value = xResourcesL2[RL2].xID;
                        xResourceL2Row[1].Value = "-";
                        xResourceL2Row[2].Value = "-";
                        xResourceL2Row[3].Value = xResourcesL2[RL2].xCode;
                        xResourceL2Row[4].Value = xResourcesL2[RL2].xDescription;
                        xResourceL2Row[5].Value = xResourcesL2[RL2].xName;
                        xResourceL2Row[6].Value = xResourcesL2[RL2].xUnitID;
                        xResourceL2Row[7].Value = Units.xGetNameFromID(xResourcesL2[RL2].xUnitID);
                        xResourceL2Row[8].Value = xResourcesL2[RL2].xRate;
                        xResourceL2Row[9].Value = xResourcesL2[RL2].xQuantityT;
                        xResourceL2Row[10].Value = xResourcesL2[RL2].xQuantityE;
                        xResourceL2Row[13].Value = xResourcesL2[RL2].xAmount;
                        xResourceL2Row[14].Value = xResourcesL2[RL2].xSeqNo;
                        xResourceL2Row[15].Value = xResourcesL2[RL2].xRateExec;
                        xResourceL2Row[16].Value = xResourcesL2[RL2].xShow;
                        xResourceL2Row[17].Value = xResourcesL2[RL2].xForPlanning;
                        xResourceL2Row[18].Value = xResourcesL2[RL2].xCompletionBy;
                        xResourceL2Row[19].Value = xResourcesL2[RL2].xDepth;
                        xResourceL2Row[20].Value = xResourcesL2[RL2].xWidth;
                        xResourceL2Row[21].Value = (int)(xResourcesL2[RL2].xFixedDuration);
                        xResourceL2Row[22].Value = (int)(xResourcesL2[RL2].xLayerLag);
                        xResourceL2Row[23].Value = xResourcesL2[RL2].xPercent;
                        xResourceL2Row[24].Value = xResourcesL2[RL2].xCount;
                        // Third-level children of the current second-level resource. They use the
                        // same column layout, with "-" in both ResID and ResName.
                        List<Resource> xResourcesL3 = Resources.xGetList9(xResourcesL2[RL2].xID);
                        for (int RL3 = 0; RL3 < xResourcesL3.Count; RL3++)
                        {
                            xRow = xRow + 1;
                            Row xResourceL3Row = xWS.Rows[xRow];
                            xResourceL3Row[0].Value = xResourcesL3[RL3].xID;
                            xResourceL3Row[1].Value = "-";
                            xResourceL3Row[2].Value = "-";
                            xResourceL3Row[3].Value = xResourcesL3[RL3].xCode;
                            xResourceL3Row[4].Value = xResourcesL3[RL3].xDescription;
                            xResourceL3Row[5].Value = xResourcesL3[RL3].xName;
                            xResourceL3Row[6].Value = xResourcesL3[RL3].xUnitID;
                            xResourceL3Row[7].Value = Units.xGetNameFromID(xResourcesL3[RL3].xUnitID);
                            xResourceL3Row[8].Value = xResourcesL3[RL3].xRate;
                            xResourceL3Row[9].Value = xResourcesL3[RL3].xQuantityT;
                            xResourceL3Row[10].Value = xResourcesL3[RL3].xQuantityE;
                            xResourceL3Row[13].Value = xResourcesL3[RL3].xAmount;
                            xResourceL3Row[14].Value = xResourcesL3[RL3].xSeqNo;
                            xResourceL3Row[15].Value = xResourcesL3[RL3].xRateExec;
                            xResourceL3Row[16].Value = xResourcesL3[RL3].xShow;
                            xResourceL3Row[17].Value = xResourcesL3[RL3].xForPlanning;
                            xResourceL3Row[18].Value = xResourcesL3[RL3].xCompletionBy;
                            xResourceL3Row[19].Value = xResourcesL3[RL3].xDepth;
                            xResourceL3Row[20].Value = xResourcesL3[RL3].xWidth;
                            xResourceL3Row[21].Value = (int)(xResourcesL3[RL3].xFixedDuration);
                            xResourceL3Row[22].Value = (int)(xResourcesL3[RL3].xLayerLag);
                            xResourceL3Row[23].Value = xResourcesL3[RL3].xPercent;
                            xResourceL3Row[24].Value = xResourcesL3[RL3].xCount;
                            // Fourth and deepest level. No lookup is made below these rows, so any
                            // descendants beyond this depth never reach the sheet.
                            List<Resource> xResourcesL4 = Resources.xGetList12(xResourcesL3[RL3].xID);
                            for (int RL4 = 0; RL4 < xResourcesL4.Count; RL4++)
                            {
                                xRow = xRow + 1;
                                Row xResourceL4Row = xWS.Rows[xRow];
                                xResourceL4Row[0].Value = xResourcesL4[RL4].xID;
                                xResourceL4Row[1].Value = "-";
                                xResourceL4Row[2].Value = "-";
                                xResourceL4Row[3].Value = xResourcesL4[RL4].xCode;
                                xResourceL4Row[4].Value = xResourcesL4[RL4].xDescription;
                                xResourceL4Row[5].Value = xResourcesL4[RL4].xName;
                                xResourceL4Row[6].Value = xResourcesL4[RL4].xUnitID;
                                xResourceL4Row[7].Value = Units.xGetNameFromID(xResourcesL4[RL4].xUnitID);
                                xResourceL4Row[8].Value = xResourcesL4[RL4].xRate;
                                xResourceL4Row[9].Value = xResourcesL4[RL4].xQuantityT;
                                xResourceL4Row[10].Value = xResourcesL4[RL4].xQuantityE;
                                xResourceL4Row[13].Value = xResourcesL4[RL4].xAmount;
                                xResourceL4Row[14].Value = xResourcesL4[RL4].xSeqNo;
                                xResourceL4Row[15].Value = xResourcesL4[RL4].xRateExec;
                                xResourceL4Row[16].Value = xResourcesL4[RL4].xShow;
                                xResourceL4Row[17].Value = xResourcesL4[RL4].xForPlanning;
                                xResourceL4Row[18].Value = xResourcesL4[RL4].xCompletionBy;
                                xResourceL4Row[19].Value = xResourcesL4[RL4].xDepth;
                                xResourceL4Row[20].Value = xResourcesL4[RL4].xWidth;
                                xResourceL4Row[21].Value = (int)(xResourcesL4[RL4].xFixedDuration);
                                xResourceL4Row[22].Value = (int)(xResourcesL4[RL4].xLayerLag);
                                xResourceL4Row[23].Value = xResourcesL4[RL4].xPercent;
                                xResourceL4Row[24].Value = xResourcesL4[RL4].xCount;
                            }
                        }
                    }
                }
            }
            catch { }
            finally
            {
                // Runs on both normal and exceptional exit, so the update batch opened above is
                // closed and the control repaints with whatever was written.
                SPSCDataViewer.Document.EndUpdate();
            }
        }
        /// <summary>
        /// Rebuilds xWS as a two-level work-front listing: each top-level work front is followed by
        /// its child work fronts. It uses the same header-row, clear, freeze, batch-update and
        /// silent-catch pattern as PopItems.
        /// </summary>
        public static void PopWorkFront(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {
            try
            {
                // Loads the work-front data that xGetList6 and xGetList9By6 read below, so it has
                // to run before either getter.
                WorkFronts.DownLoadAllAln(DBConn);
                int xRow = 0;
                SPSCDataViewer.Document.BeginUpdate();
                // Clears everything from any earlier fill, including the wider resource layout if
                // the same worksheet held it, because that layout used columns beyond the five
                // written here.
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);
                Row xMarkersRow = xWS.Rows[0];
                xMarkersRow[0].Value = "xID";
                xMarkersRow[1].Value = "xName";
                xMarkersRow[2].Value = "xDesc";
                xMarkersRow[3].Value = "xSeqNo";
                xMarkersRow[4].Value = "xLeft";
                // Top-level work fronts. Unlike the resource rows, level is not marked in any
                // column here, so parents and children are told apart only by row order.
                List<WorkFront> xWorkFrontsL01 = WorkFronts.xGetList6();
                for (int RL1 = 0; RL1 < xWorkFrontsL01.Count; RL1++)
                {
                    xRow = xRow + 1;
                    Row xWorkFrontL01Row = xWS.Rows[xRow];
                    xWorkFrontL01Row[0].Value = xWorkFrontsL01[RL1].xID;
                    xWorkFrontL01Row[1].Value = xWorkFrontsL01[RL1].xName;
                    xWorkFrontL01Row[2].Value = xWorkFrontsL01[RL1].xDesc;
                    xWorkFrontL01Row[3].Value = xWorkFrontsL01[RL1].xSeqNo;
                    xWorkFrontL01Row[4].Value = xWorkFrontsL01[RL1].xLeft;
                    // Children of the current top-level work front, looked up by its xID. They are
                    // written immediately below it, using the same five columns.
                    List<WorkFront> xWorkFrontsL02 = WorkFronts.xGetList9By6(xWorkFrontsL01[RL1].xID);
                    for (int RL2 = 0; RL2 < xWorkFrontsL02.Count; RL2++)
                    {
                        // Shares the counter with the outer loop, so a parent with three children
                        // fills four consecutive rows before the next parent is written.
                        xRow = xRow + 1;
                        Row xWorkFrontL02Row = xWS.Rows[xRow];
                        xWorkFrontL02Row[0].Value = xWorkFrontsL02[RL2].xID;
                        xWorkFrontL02Row[1].Value = xWorkFrontsL02[RL2].xName;
                        xWorkFrontL02Row[2].Value = xWorkFrontsL02[RL2].xDesc;
                        xWorkFrontL02Row[3].Value = xWorkFrontsL02[RL2].xSeqNo;
                        xWorkFrontL02Row[4].Value = xWorkFrontsL02[RL2].xLeft;
                    }
                }
            }
            catch { }
            finally
            {
                // Closes the update batch on every exit path, so the control is not left in update
                // mode.
                SPSCDataViewer.Document.EndUpdate();
            }
        }
    }
}
