/*
 * Loads planning, work-completion, report-definition, annotation and drawing settings into a
 * spreadsheet worksheet, one table per method. Every method here follows the same sequence: most
 * first refresh static lists held by other classes over the given SQL connection. Each then opens
 * a batch update, clears the sheet, writes header labels into row 0 and writes one row per list
 * entry from row 1 down. IDs are turned into display names through lookup calls along the way. Any
 * exception is swallowed by an empty catch, and the finally block calls EndUpdate whether or not
 * the work finished.
 */
using DevExpress.XtraBars;
using Microsoft.Data.SqlClient;
using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DaldaDex;
using DevExpress.XtraEditors;
using DevExpress.XtraGantt;
using System.Drawing.Text;

namespace DaldaDex
{
    public partial class PopData
    {
        /// <summary>
        /// Lists every plan cell of every monthly plan worksheet as a flat table. Nothing is
        /// downloaded here, so it shows whatever MoPlanWSs currently holds in memory.
        /// </summary>
        public static void PopMonthlyPercentPlanning(DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCDataViewer, DevExpress.Spreadsheet.Worksheet xWS)
        {
            try
            {
                // The cursor is incremented before each data row is written, so starting at 0 puts
                // the first data row at row 1 and keeps row 0 for the headers.
                int xXCursor = 0;

                // BeginUpdate holds back layout and redraw of the control until the matching
                // EndUpdate in the finally block, so the many cell writes below are applied as one
                // batch.
                SPSCDataViewer.Document.BeginUpdate();
                // Clearing the used range removes the previous table, so rows left over from an
                // earlier, longer table do not remain below the new data.
                xWS.GetUsedRange().Clear();
                // An offset of 0 freezes the top visible row, which holds the header labels
                // written next.
                xWS.FreezeRows(0);


                Row xRow0 = xWS.Rows[0];
                xRow0[0].Value = "xMonthPlan";
                xRow0[1].Value = "xItemID";
                xRow0[2].Value = "xMonthExec";
                xRow0[3].Value = "xWDQuantity";
                xRow0[4].Value = "xPercent";

                // Each worksheet holds item rows and each item row holds plan cells. The three
                // nested loops below flatten that into one spreadsheet row per cell.
                var xLstWSs = DaldaDex.MoPlanWSs.xGetList();

                for (int i = 0; i < xLstWSs.Count; i++)
                {
                    var xMoPlanWS = xLstWSs[i];

                    for (int j = 0; j < xMoPlanWS.xLstWFItemRows.Count; j++)
                    {
                        var xMoWFItemRow = xMoPlanWS.xLstWFItemRows[j];

                        // Rows are numbered across all worksheets and item rows in order. For
                        // example, two worksheets with three item rows of 12 cells each give 72
                        // data rows, in rows 1 to 72.
                        for (int k = 0; k < xMoWFItemRow.xLstPlanCells.Count; k++)
                        {
                            xXCursor++;

                            Row xRow1 = xWS.Rows[xXCursor];
                            var xMoPlanCell = xMoWFItemRow.xLstPlanCells[k];

                            xRow1[0].Value = xMoPlanCell.xPlanID;
                            xRow1[1].Value = xMoPlanCell.xItemID;
                            xRow1[2].Value = xMoPlanCell.xMonthExec;
                            xRow1[3].Value = xMoPlanCell.xWDQty;
                            xRow1[4].Value = xMoPlanCell.xPlanQty;
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {

                // Runs even after a swallowed exception, so a failure partway through leaves the
                // rows written so far on the sheet.
                SPSCDataViewer.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Shows every work-completion record alongside the names of its work front and item.
        /// </summary>
        public static void PopWorkComplete(SqlConnection DBConn, DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCDataViewer, DevExpress.Spreadsheet.Worksheet xWS)
        {
            try
            {
                // All three stores are refreshed before any list or lookup is read, so the names
                // resolved below come from the same download as the records.
                DaldaDex.WorkCompletes.DownLoadAll(DBConn);
                DaldaDex.Resources.DownLoad(DBConn);
                DaldaDex.WorkFronts.DownLoadAllAln(DBConn);

                int xXCursor = 0;

                SPSCDataViewer.Document.BeginUpdate();
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);


                Row xRow0 = xWS.Rows[0];

                xRow0[0].Value = "xID";
                xRow0[1].Value = "Month";
                xRow0[2].Value = "xWFID3";
                xRow0[3].Value = "xWF";
                xRow0[4].Value = "xItemID";
                xRow0[5].Value = "xItem";
                xRow0[6].Value = "xRDFrom";
                xRow0[7].Value = "xRDTo";
                xRow0[8].Value = "xKMtrFrom";
                xRow0[9].Value = "xKMtrTo";
                xRow0[10].Value = "xPCComplete";
                xRow0[11].Value = "xSTId";
                xRow0[12].Value = "xRemark";

                // Rows appear in the order the list returns them. No sorting or filtering is
                // applied here.
                var xLst0 = DaldaDex.WorkCompletes.xGetList();

                for (int i = 0; i < xLst0.Count; i++)
                {
                    xXCursor++;
                    Row xRow1 = xWS.Rows[xXCursor];

                    xRow1[0].Value = xLst0[i].xID;

                    xRow1[1].Value = xLst0[i].xMonth;
                    xRow1[2].Value = xLst0[i].xWFID9;
                    // The work front name comes from the WorkFronts data loaded by DownLoadAllAln
                    // above and is looked up by the record's xWFID9 value.
                    xRow1[3].Value = DaldaDex.WorkFronts.xGetNameFromID(xLst0[i].xWFID9);
                    xRow1[4].Value = xLst0[i].xItemID;
                    // The item name is resolved from the Resources data downloaded at the top of
                    // this method.
                    xRow1[5].Value = DaldaDex.Resources.xGetNameFromID(xLst0[i].xItemID);
                    xRow1[6].Value = xLst0[i].xRDFrom;
                    xRow1[7].Value = xLst0[i].xRDTo;
                    xRow1[8].Value = xLst0[i].xKMtrFrom;
                    xRow1[9].Value = xLst0[i].xKMtrTo;
                    xRow1[10].Value = xLst0[i].xPCComplete;
                    xRow1[11].Value = xLst0[i].xSTId;
                    xRow1[12].Value = xLst0[i].xRemark;
                }
            }
            catch
            {
            }
            finally
            {

                SPSCDataViewer.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Writes custom report definitions as a three-level tree, flattened depth first. Each
        /// entry is followed directly by its children, and each child directly by its own children.
        /// </summary>
        public static void PopReportDefCustom(SqlConnection DBConn, DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCDataViewer, DevExpress.Spreadsheet.Worksheet xWS)
        {
            try
            {
                // This single download feeds all three list calls below, including the per-parent
                // lookups inside the loops.
                DaldaDex.RepDefCustoms.DownLoad(DBConn);
              
                int xXCursor = 0;

                SPSCDataViewer.Document.BeginUpdate();
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);


                Row xRow0 = xWS.Rows[0];

                xRow0[0].Value = "xID";
                xRow0[1].Value = "xName";
                xRow0[2].Value = "xType";
                xRow0[3].Value = "xV1";
                xRow0[4].Value = "xV2";
                xRow0[5].Value = "xV3";
                xRow0[6].Value = "xSeqNo";
             

                // xGetList3 supplies the top-level entries. Their IDs are then passed to xGetList6
                // to get the second level.
                var xLst = DaldaDex.RepDefCustoms.xGetList3();

                for (int i = 0; i < xLst.Count; i++)
                {
                    xXCursor++;
                    Row xRow1 = xWS.Rows[xXCursor];

                    xRow1[0].Value = xLst[i].xID;
                    xRow1[1].Value = xLst[i].xName;
                    xRow1[2].Value = xLst[i].xType;
                    xRow1[3].Value = xLst[i].xV1;
                    xRow1[4].Value = xLst[i].xV2;
                    xRow1[5].Value = xLst[i].xV3;
                    xRow1[6].Value = xLst[i].xSeqNo;
                    // Children are fetched per parent and written right after the parent's row,
                    // before the next top-level entry.
                    var xLst2 = DaldaDex.RepDefCustoms.xGetList6(xLst[i].xID);

                    for (int j = 0; j < xLst2.Count; j++)
                    {
                        xXCursor++;
                        Row xRow2 = xWS.Rows[xXCursor];

                        xRow2[0].Value = xLst2[j].xID;
                        xRow2[1].Value = xLst2[j].xName;
                        xRow2[2].Value = xLst2[j].xType;
                        xRow2[3].Value = xLst2[j].xV1;
                        xRow2[4].Value = xLst2[j].xV2;
                        xRow2[5].Value = xLst2[j].xV3;
                        xRow2[6].Value = xLst2[j].xSeqNo;

                        // Third-level entries are written under their second-level parent. For
                        // example, parent A with children B (two children B1 and B2) and C (none)
                        // fills rows 1 to 5 as A, B, B1, B2, C.
                        var xLst3 = DaldaDex.RepDefCustoms.xGetList9(xLst2[j].xID);

                        // All three levels use the same seven columns, so a row's level is shown
                        // only by its position in this order.
                        for (int k = 0; k < xLst3.Count; k++)
                        {
                            xXCursor++;
                            Row xRow3 = xWS.Rows[xXCursor];

                            xRow3[0].Value = xLst3[k].xID;
                            xRow3[1].Value = xLst3[k].xName;
                            xRow3[2].Value = xLst3[k].xType;
                            xRow3[3].Value = xLst3[k].xV1;
                            xRow3[4].Value = xLst3[k].xV2;
                            xRow3[5].Value = xLst3[k].xV3;
                            xRow3[6].Value = xLst3[k].xSeqNo;
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {

                SPSCDataViewer.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Lists annotation setup entries, each pairing an item with a phase and a show value, with
        /// both IDs resolved to names.
        /// </summary>
        public static void PopAnnoSetUps(SqlConnection DBConn, DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCDataViewer, DevExpress.Spreadsheet.Worksheet xWS)
        {
            try
            {
                // The Resources and Phases stores are refreshed together with the setups because
                // both are used for name lookups in the loop.
                DaldaDex.AnnoSetups.DownLoad(DBConn);
                DaldaDex.Resources.DownLoad(DBConn);
                DaldaDex.Phases.DownLoad(DBConn);

                int xXCursor = 0;

                SPSCDataViewer.Document.BeginUpdate();
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);


                Row xRow0 = xWS.Rows[0];

                xRow0[0].Value = "xItemID";
                xRow0[1].Value = "xItemName";
                xRow0[2].Value = "xPhaseID";
                xRow0[3].Value = "xPhaseName";
                xRow0[4].Value = "xShow";

                var xLst0 = DaldaDex.AnnoSetups.xGetList();

                for (int i = 0; i < xLst0.Count; i++)
                {
                    xXCursor++;
                    Row xRow1 = xWS.Rows[xXCursor];

                    xRow1[0].Value = xLst0[i].xItemID;
                    // The item name comes from Resources and the phase name from Phases, each
                    // looked up by the ID written in the column before it.
                    xRow1[1].Value = DaldaDex.Resources.xGetNameFromID(xLst0[i].xItemID);
                    xRow1[2].Value = xLst0[i].xPhaseID;
                    xRow1[3].Value = DaldaDex.Phases.xGetNameFromID(xLst0[i].xPhaseID);
                    xRow1[4].Value = xLst0[i].xShow;
                }
            }
            catch
            {
            }
            finally
            {

                SPSCDataViewer.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Lists annotation content settings per phase, giving the property name, show value and
        /// sequence number.
        /// </summary>
        public static void PopAnnoContentSetup(SqlConnection DBConn, DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCDataViewer, DevExpress.Spreadsheet.Worksheet xWS)
        {
            try
            {
                DaldaDex.AnnoContentSetups.DownLoad(DBConn);
                // Phases is downloaded here because each row's phase name is looked up from it.
                DaldaDex.Phases.DownLoad(DBConn);

                int xXCursor = 0;

                SPSCDataViewer.Document.BeginUpdate();
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);


                Row xRow0 = xWS.Rows[0];

                xRow0[0].Value = "xPhaseID";
                xRow0[1].Value = "xPhaseName";
                xRow0[2].Value = "xPropName";
                xRow0[3].Value = "xShow";
                xRow0[4].Value = "xSeqNo";

                var xLst0 = DaldaDex.AnnoContentSetups.xGetList();

                for (int i = 0; i < xLst0.Count; i++)
                {
                    xXCursor++;
                    Row xRow1 = xWS.Rows[xXCursor];

                    xRow1[0].Value = xLst0[i].xPhaseID;
                    // Entries appear in list order. xSeqNo is written as a plain value and does
                    // not control the row order on the sheet.
                    xRow1[1].Value = DaldaDex.Phases.xGetNameFromID(xLst0[i].xPhaseID);
                    xRow1[2].Value = xLst0[i].xPropName;
                    xRow1[3].Value = xLst0[i].xShow;
                    xRow1[4].Value = xLst0[i].xSeqNo;
                }
            }
            catch
            {
            }
            finally
            {

                SPSCDataViewer.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Writes the drawing setup as a two-column table of name and value pairs. No lookups are
        /// needed, so only DwgSetups is downloaded.
        /// </summary>
        public static void PopDwgSetup(SqlConnection DBConn, DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCDataViewer, DevExpress.Spreadsheet.Worksheet xWS)
        {
            try
            {
                DaldaDex.DwgSetups.DownLoad(DBConn);

                int xXCursor = 0;

                SPSCDataViewer.Document.BeginUpdate();
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);


                Row xRow0 = xWS.Rows[0];

                xRow0[0].Value = "xName";
                xRow0[1].Value = "xValue";

                var xLst0 = DaldaDex.DwgSetups.xGetList();

                for (int i = 0; i < xLst0.Count; i++)
                {
                    xXCursor++;
                    Row xRow1 = xWS.Rows[xXCursor];

                    xRow1[0].Value = xLst0[i].xName;
                    xRow1[1].Value = xLst0[i].xValue;
                   
                }
            }
            catch
            {
            }
            finally
            {

                SPSCDataViewer.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Writes the line property entries from LineProps: line type, line weight, text size,
        /// color and sequence number for each type and entity ID pair.
        /// </summary>
        public static void PopAnnotation(SqlConnection DBConn, DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCDataViewer, DevExpress.Spreadsheet.Worksheet xWS)
        {
            try
            {
                // Only LineProps is refreshed, because every column comes straight from its
                // entries without any name lookup.
                DaldaDex.LineProps.DownLoad(DBConn);

                int xXCursor = 0;

                SPSCDataViewer.Document.BeginUpdate();
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);


                Row xRow0 = xWS.Rows[0];

                xRow0[0].Value = "xTypeID";
                xRow0[1].Value = "xEntityID";
                xRow0[2].Value = "xLineType";
                xRow0[3].Value = "xLineWeight";
                xRow0[4].Value = "xTextSize";
                xRow0[5].Value = "xColor";
                xRow0[6].Value = "xSeqNo";

                var xLst0 = DaldaDex.LineProps.xGetList();

                for (int i = 0; i < xLst0.Count; i++)
                {
                    xXCursor++;
                    Row xRow1 = xWS.Rows[xXCursor];

                    xRow1[0].Value = xLst0[i].xTypeID;
                    xRow1[1].Value = xLst0[i].xEntityID;
                    xRow1[2].Value = xLst0[i].xLineType;
                    xRow1[3].Value = xLst0[i].xLineWeight;
                    xRow1[4].Value = xLst0[i].xTextSize;
                    xRow1[5].Value = xLst0[i].xColor;
                    xRow1[6].Value = xLst0[i].xSeqNo;

                }
            }
            catch
            {
            }
            finally
            {

                // As in the other methods, this ends the batch update begun before the sheet was
                // cleared.
                SPSCDataViewer.Document.EndUpdate();
            }
        }

    }
}
