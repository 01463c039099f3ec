/*
 * Fills a worksheet with reference data for display. Each method downloads one or more tables over
 * the SQL connection, clears the sheet, writes a header row of field names in row 0, then writes
 * one row per record from row 1 down. The Resources and Units downloads come before any row is
 * written, because the loops call their xGetNameFromID methods to put a readable name beside each
 * stored ID. Writes are wrapped in BeginUpdate and EndUpdate on the control's document. Each
 * method catches exceptions without rethrowing them, so after a failure the sheet keeps whatever
 * rows were already written.
 */
using System;
using System.Collections.Generic;

using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;

namespace DaldaDex
{
    public partial class PopData
    {
        /// <summary>
        /// Lists project IDC records one per row, with the item name and the unit name placed
        /// beside their IDs.
        /// </summary>
        public static void PopPrjIDC (SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {
            try
            {
                // All three downloads run before the loop, which reads from PrjIDCs, Resources and
                // Units.
                Resources.DownLoad(DBConn);
                Units.DownLoad(DBConn);
                PrjIDCs.DownLoad(DBConn);

                // Counts the data rows written so far and doubles as the target row index. Row 0
                // holds the header, so the first record lands in row 1.
                int xCnt = 0;
                // Batches the cell writes on the control's document until the matching EndUpdate
                // in the finally block.
                SPSCDataViewer.Document.BeginUpdate();
                // Clears whatever the sheet showed before. Without this, a shorter list would
                // leave rows from an earlier, longer list below the new data.
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);

                Row xRow = xWS.Rows[0];

                // The header labels are the record's field names, in the same column order as the
                // writes in the loop below.
                xRow[0].Value = "xItemID";
                xRow[1].Value = "xItem";
                xRow[2].Value = "xType";
                xRow[3].Value = "xTypeValue";
                xRow[4].Value = "xCode";
                xRow[5].Value = "xDesc";
                xRow[6].Value = "xName";
                xRow[7].Value = "xUnitID";
                xRow[8].Value = "xUnit";

                List<CQBClasses.PrjIDC> xList = PrjIDCs.xGetList();

                for (int i = 0; i < xList.Count; i++)
                {
                    xCnt++;
                    // xCnt goes up before the row is fetched. With three records, the data fills
                    // rows 1, 2 and 3 under the header.
                    Row xRow1 = xWS.Rows[xCnt];
                    xRow1[0].Value = xList[i].xItemID;
                    // Column 1 holds the resource name looked up from the ID in column 0. It
                    // depends on Resources having been downloaded above.
                    xRow1[1].Value = Resources.xGetNameFromID(xList[i].xItemID);
                    xRow1[2].Value = xList[i].xType;
                    xRow1[3].Value = xList[i].xTypeValue;
                    xRow1[4].Value = xList[i].xCode;
                    xRow1[5].Value = xList[i].xDesc;
                    xRow1[6].Value = xList[i].xName;
                    xRow1[7].Value = xList[i].xUnitID;
                    xRow1[8].Value = Units.xGetNameFromID(xList[i].xUnitID);
                }
            }
            catch (Exception ex)
            {

            }
            finally {
                // Runs on both normal return and a caught exception, so the control always leaves
                // the update batch started above.
                SPSCDataViewer.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Lists only those resources whose ID starts with the character "9", showing ID, name,
        /// description and sequence number.
        /// </summary>
        public static void PopInDirectCostMaster(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {
            try
            {
                // Only Resources is downloaded, because the filtered list below comes entirely
                // from it.
                Resources.DownLoad(DBConn);

                int xCnt = 0;
                SPSCDataViewer.Document.BeginUpdate();
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);

                Row xRow = xWS.Rows[0];

                xRow[0].Value = "xID";
                xRow[1].Value = "xName";
                xRow[2].Value = "xDescription";
                xRow[3].Value = "xSeqNo";

                // FindAll returns a new list and keeps the original order. An ID of "9001" is
                // kept, while "1001" or "0900" is dropped, since the test looks only at the first
                // character.
                List<CQBClasses.Resource> xList = Resources.xGetListAll().FindAll(p => p.xID.StartsWith("9"));

                for (int i = 0; i < xList.Count; i++)
                {
                    xCnt++;
                    Row xRow1 = xWS.Rows[xCnt];
                    xRow1[0].Value = xList[i].xID;
                    xRow1[1].Value = xList[i].xName;
                    xRow1[2].Value = xList[i].xDescription;
                    xRow1[3].Value = xList[i].xSeqNo;
                }
            }
            catch (Exception ex)
            {

            }
            finally
            {
                SPSCDataViewer.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Lists resource composition records, each linking a parent resource to a child resource,
        /// with both names resolved from their IDs.
        /// </summary>
        public static void PopResCompositions(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {
            try
            {
                // ResCompositions is loaded for the rows and Resources for the two name lookups
                // made on each row.
                ResCompositions.DownLoad(DBConn);
                Resources.DownLoad(DBConn);

                int xCnt = 0;
                SPSCDataViewer.Document.BeginUpdate();
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);

                Row xRow = xWS.Rows[0];

                xRow[0].Value = "xID";
                xRow[1].Value = "xCompName";
                xRow[2].Value = "xPResID";
                xRow[3].Value = "xPResName";
                xRow[4].Value = "xResourceID";
                xRow[5].Value = "xResourceName";
                xRow[6].Value = "xCCompName";
                xRow[7].Value = "xCompBy";
                xRow[8].Value = "xQuantity";
                xRow[9].Value = "xMFCoeff";
                xRow[10].Value = "xMFWastage";
                xRow[11].Value = "xSeqNo";
                xRow[12].Value = "xW";
                xRow[13].Value = "xD";

                // Rows are written in the order xGetList returns them.
                List<CQBClasses.ResComposition> xList = ResCompositions.xGetList();

                for (int i = 0; i < xList.Count; i++)
                {
                    xCnt++;
                    Row xRow1 = xWS.Rows[xCnt];
                    // The record's xxID field is written under the "xID" header.
                    xRow1[0].Value = xList[i].xxID;
                    xRow1[1].Value = xList[i].xPCompName;
                    xRow1[2].Value = xList[i].xPResID;
                    // Column 3 gets the parent resource's name and column 5 the child's, both
                    // taken from the same Resources lookup.
                    xRow1[3].Value = Resources.xGetNameFromID(xList[i].xPResID);
                    xRow1[4].Value = xList[i].xCResID;
                    xRow1[5].Value = Resources.xGetNameFromID(xList[i].xCResID);
                    xRow1[6].Value = xList[i].xCCompName;
                    // The loop writes no value into column 7, so each data row skips from column 6
                    // to column 8.
                    xRow1[8].Value = xList[i].xQuantity;
                    xRow1[9].Value = xList[i].xMFCoeff;
                    xRow1[10].Value = xList[i].xMFWastage;
                    xRow1[11].Value = xList[i].xSeqNo;
                }
            }
            catch (Exception ex)
            {

            }
            finally
            {
                SPSCDataViewer.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Lists composition-by-range records: a composition name, an item ID with its resource
        /// name, and the xCHFrom and xCHTo bounds.
        /// </summary>
        public static void PopItemCompositionsByRange(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {
            try
            {
                CompByRanges.DownLoad(DBConn);
                // Resources must be loaded here, because item names are resolved from it in the
                // loop.
                Resources.DownLoad(DBConn);
                int xCnt = 0;
                SPSCDataViewer.Document.BeginUpdate();
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);

                Row xRow = xWS.Rows[0];

                xRow[0].Value = "xCompName";
                xRow[1].Value = "xItemID";
                xRow[2].Value = "xItemName";
                xRow[3].Value = "xCHFrom";
                xRow[4].Value = "xCHTo";
                List<CQBClasses.CompByRange> xList = CompByRanges.xGetList();

                for (int i = 0; i < xList.Count; i++)
                {
                    xCnt++;
                    Row xRow1 = xWS.Rows[xCnt];
                    xRow1[0].Value = xList[i].xCompName;
                    xRow1[1].Value = xList[i].xItem;
                    // xItem holds a resource ID, so its display name comes from Resources in the
                    // same way the other methods resolve names.
                    xRow1[2].Value = Resources.xGetNameFromID(xList[i].xItem);
                    xRow1[3].Value = xList[i].xCHFrom;
                    xRow1[4].Value = xList[i].xCHTo;
                }
            }
            catch (Exception ex)
            {

            }
            finally
            {
                SPSCDataViewer.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Lists selection-list entries by type, ID and sequence number. No name lookup is needed,
        /// so only SelLists is downloaded.
        /// </summary>
        public static void PopSelLists(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {
            try
            {
                SelLists.DownLoad(DBConn);
                int xCnt = 0;
                SPSCDataViewer.Document.BeginUpdate();
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);

                Row xRow = xWS.Rows[0];

                xRow[0].Value = "xType";
                xRow[1].Value = "xID";
                xRow[2].Value = "xSeqNo";

                List<CQBClasses.SelList> xList = SelLists.xGetList();

                for (int i = 0; i < xList.Count; i++)
                {
                    xCnt++;
                    Row xRow1 = xWS.Rows[xCnt];
                    xRow1[0].Value = xList[i].xType;
                    xRow1[1].Value = xList[i].xID;
                    xRow1[2].Value = xList[i].xSeqNo;
                }
            }
            catch (Exception ex)
            {

            }
            finally
            {
                SPSCDataViewer.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Lists report definitions as a flat sheet in which each top-level definition is followed
        /// directly by its child definitions.
        /// </summary>
        public static void PopReportDefs(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {
            try
            {
                // Only ReportDefs is downloaded. Every column below is copied straight from its
                // records, with no name lookups.
                ReportDefs.DownLoad(DBConn);

                int xCnt = 0;
                SPSCDataViewer.Document.BeginUpdate();
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);

                Row xRow = xWS.Rows[0];

                xRow[0].Value = "xID";
                xRow[1].Value = "xName";
                xRow[2].Value = "xPhase";
                xRow[3].Value = "xWF";
                xRow[4].Value = "xItem";
                xRow[5].Value = "xRes";
                xRow[6].Value = "xInc";
                xRow[7].Value = "xV1";
                xRow[8].Value = "xV2";
                xRow[9].Value = "xSeqNo";
                xRow[10].Value = "xCumulative";
                xRow[11].Value = "xStructure";
                xRow[12].Value = "xChOrTime";
                xRow[13].Value = "xClubWF";
                xRow[14].Value = "xLorQorAmt";
                xRow[15].Value = "ApplyRPFilter";
                xRow[16].Value = "RPFieldName";
                xRow[17].Value = "RPFieldValue";

                // xGetList3 supplies the rows written first. For each of them, xGetList6 is then
                // queried with that row's xID.
                List<CQBClasses.ReportDef> xList1 = ReportDefs.xGetList3();

                for (int i = 0; i < xList1.Count; i++)
                {
                    xCnt++;
                    Row xRow1 = xWS.Rows[xCnt];

                    xRow1[0].Value = xList1[i].xID;
                    xRow1[1].Value = xList1[i].xName;
                    xRow1[2].Value = xList1[i].xPhase;
                    xRow1[3].Value = xList1[i].xWF;
                    xRow1[4].Value = xList1[i].xItem;
                    xRow1[5].Value = xList1[i].xRes;
                    xRow1[6].Value = xList1[i].xInc;
                    xRow1[7].Value = xList1[i].xV1;
                    xRow1[8].Value = xList1[i].xV2;
                    xRow1[9].Value = xList1[i].xSeqNo;
                    // Column 10, headed "xCumulative", gets no value, so the writes go from column
                    // 9 to column 11.
                    xRow1[11].Value = xList1[i].xStructure;
                    xRow1[12].Value = xList1[i].xChOrTime;
                    xRow1[13].Value = xList1[i].xClubWF;
                    xRow1[14].Value = xList1[i].xLorQorAmt;
                    xRow1[15].Value = xList1[i].ApplyRPFilter;
                    xRow1[16].Value = xList1[i].RPFieldName;
                    xRow1[17].Value = xList1[i].RPFieldValue;

                    // Fetches the definitions that xGetList6 returns for the current row's xID, so
                    // they can be written directly beneath it.
                    List<CQBClasses.ReportDef> xList2 = ReportDefs.xGetList6(xList1[i].xID);

                    for (int j = 0; j < xList2.Count; j++)
                    {
                        // The inner loop advances the same xCnt as the outer loop, so child rows
                        // push later parents down. For example, if parent A has two children and
                        // parent B has none, A lands in row 1, its children in rows 2 and 3, and B
                        // in row 4.
                        xCnt++;
                        Row xRow2 = xWS.Rows[xCnt];
                        // The child rows use the same column layout as the parent row, so a reader
                        // tells them apart only by their position and field values.
                        xRow2[0].Value = xList2[j].xID;
                        xRow2[1].Value = xList2[j].xName;
                        xRow2[2].Value = xList2[j].xPhase;
                        xRow2[3].Value = xList2[j].xWF;
                        xRow2[4].Value = xList2[j].xItem;
                        xRow2[5].Value = xList2[j].xRes;
                        xRow2[6].Value = xList2[j].xInc;
                        xRow2[7].Value = xList2[j].xV1;
                        xRow2[8].Value = xList2[j].xV2;
                        xRow2[9].Value = xList2[j].xSeqNo;
                        xRow2[11].Value = xList2[j].xStructure;
                        xRow2[12].Value = xList2[j].xChOrTime;
                        xRow2[13].Value = xList2[j].xClubWF;
                        xRow2[14].Value = xList2[j].xLorQorAmt;
                        xRow2[15].Value = xList2[j].ApplyRPFilter;
                        xRow2[16].Value = xList2[j].RPFieldName;
                        xRow2[17].Value = xList2[j].RPFieldValue;

                    }
                }
            }
            catch (Exception ex)
            {

            }
            finally
            {
                // Closes the update batch even when an exception was caught partway through the
                // nested loops.
                SPSCDataViewer.Document.EndUpdate();
            }
        }
    }
}
