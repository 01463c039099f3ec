/*
 * Builds document-status reports in two forms: the active sheet of a DevExpress spreadsheet
 * workbook, or an unbound DevExpress TreeList. Each report can cover one six-character group, one
 * three-character group, or every group. Each public static method loads document types, documents
 * and status or relation records through the connection. It nests them by ID prefix: the first
 * nine characters of a 12-character document ID name its type, and the first six and three
 * characters of that name a sub-group and a group. It then clears the target and rewrites it row
 * by row or node by node. Many methods share one in-place step that swaps status codes for names,
 * and every method swallows any exception in an empty catch.
 */
using System;
using System.Collections.Generic;

using Microsoft.Data.SqlClient;
using System.Linq;
using CQBClasses;
using DevExpress.XtraTreeList.Nodes;

namespace DaldaDex
{
    /// <summary>
    /// Holds only static report fillers and no fields, so nothing carries over between calls. Every
    /// call downloads fresh lists through the given connection and fully replaces what the target
    /// worksheet or tree showed before.
    /// </summary>
    public class ManRepDocs
    {
        /// <summary>
        /// Writes the full status history of every document under one six-character group into the
        /// active worksheet. Each nine-character type gets a gray row, each document a yellow row
        /// with its revision, and each status record a plain row after that. Rows are placed by the
        /// running counter j, so the order is strictly: type, its documents, each document's
        /// records, all in download order.
        /// </summary>
        public static void PopWS_DocAllByID6(SqlConnection DBCQConn, DevExpress.Spreadsheet.IWorkbook xWB, string xID6)
        {
            try
            {
                // Detail rows fetched with the key "SetStatus" for this group supply the captions
                // for the V1 to V8 value columns. Their count decides how many header cells after
                // Date get a caption.
                List<ManDocTypeDtl> xLstDocDtl = ManDocTypeDtls.DownLoad(DBCQConn, "SetStatus", xID6);

                // This load is called without the connection, unlike the others. It returns the
                // nine-character types under xID6 that drive the outer loop, so a document is
                // written only if its type is in this list.
                List<ManDocType> xLstDocTypes = ManDocTypes.GetList9By6(xID6);
                List<ManDoc> xLstDoc = ManDocs.DLLstByID3or6or9(DBCQConn, xID6);
                List<ManDocStatus> xLstSts = ManDocStatuss.DownLoadByID6(DBCQConn, xID6);

                // Distinct status-type codes, so each code is searched in the type list once
                // rather than once per status record.
                var xLstDistStatus = xLstSts.Select(p => p.xStatusTypeID).Distinct().ToList();
                // All status types are downloaded, whatever the group, so that any code present in
                // xLstSts can be resolved to a name.
                List<ManDocStatusType> xLstTypes = ManDocStatusTypes.DownLoad(DBCQConn);
                // --- ReMapName
                for (int i = 0; i < xLstDistStatus.Count; i++)
                {
                    // A code with no matching type is skipped, so its status records keep the raw
                    // code and the Status column shows that code instead of a name.
                    ManDocStatusType xT = xLstTypes.Find(p => p.xID == xLstDistStatus[i]);
                    if (xT != null)
                    {
                        List<ManDocStatus> xLstSts_Upd = xLstSts.FindAll(p => p.xStatusTypeID == xT.xID);
                        for (int m = 0; m < xLstSts_Upd.Count; m++)
                        {
                            // Overwrites the code field in place with the type's display name.
                            // Every later write of xStatusTypeID to the Status column therefore
                            // shows the name. Only the objects in the downloaded list change; no
                            // step here sends them back through the connection.
                            xLstSts_Upd[m].xStatusTypeID = xT.xName;
                        }
                    }
                }
                // Batches all cell, style and width changes until EndUpdate in the finally block.
                // That block runs whether the try block finishes or throws.
                xWB.BeginUpdate();

                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                // Clears the previously used range, so rows from an earlier, longer report do not
                // linger below the new last row.
                xWS.GetUsedRange().Clear();
                // Runs before xWB.Styles["BOLD"] is read two lines down, where a style is looked
                // up by that exact name.
                DevExp.CheckWBStyle(xWB, "BOLD");
                // Freezes the top row, which holds the captions, so it stays in view while the
                // report is scrolled.
                xWS.FreezeRows(0);
                xWS.Rows[0].Style = xWB.Styles["BOLD"];

                // A one-row range of 21 cells, columns 0 through 20. Indexing it with [n]
                // addresses column n of that row, and every later row is written the same way.
                DevExpress.Spreadsheet.CellRange xRngHeader = xWS.Range.FromLTRB(0, 0, 20, 0);
                xRngHeader[0].Value = "File Name";
                xRngHeader[1].Value = "Status";
                xRngHeader[2].Value = "Timestamp";
                xRngHeader[3].Value = "Date";

                // Detail captions start at column 4. With three detail rows, columns 4, 5 and 6
                // are labeled, matching the xV1, xV2 and xV3 values that each status row writes
                // into those same columns.
                for (int i = 0; i < xLstDocDtl.Count; i++)
                {
                    xRngHeader[4 + i].Value = xLstDocDtl[i].xValue;
                }

                // Row cursor. It starts on the header row and is advanced before every write, so
                // the first type row lands on row 1.
                int j = 0;
                for (int i = 0; i < xLstDocTypes.Count; i++)
                {
                    j += 1;
                    // Reuses xRngHeader for the 21 cells of row j. The same variable that held the
                    // header now points at the current data row.
                    xRngHeader = xWS.Range.FromLTRB(0, j, 20, j);
                    xRngHeader[0].Value = xLstDocTypes[i].xName;
                    // Blanks columns 1 to 3 of the type row. The gray fill on the next lines then
                    // colors all 21 cells of that row.
                    xRngHeader[1].Value = "";
                    xRngHeader[2].Value = "";
                    xRngHeader[3].Value = "";
                    xRngHeader.Fill.BackgroundColor = System.Drawing.Color.LightGray;

                    // Picks documents whose 12-character ID begins with this type's nine-character
                    // ID. If any document ID is shorter than nine characters, Substring throws and
                    // the empty catch ends the whole fill at that point.
                    var xLstDoc12 = xLstDoc.FindAll(p => p.xID12.Substring(0, 9) == xLstDocTypes[i].xID);
                    for (int k = 0; k < xLstDoc12.Count; k++)
                    {
                        j += 1;
                        xRngHeader = xWS.Range.FromLTRB(0, j, 20, j);
                        xRngHeader[0].Value = xLstDoc12[k].xFileName;
                        // Document rows put a labeled revision into the Status column, so that
                        // column holds revision text on yellow rows and status names on record
                        // rows.
                        xRngHeader[1].Value = "Revision No : " + xLstDoc12[k].xRevisionNo;
                        xRngHeader[2].Value = "";
                        xRngHeader[3].Value = "";
                        xRngHeader.Fill.BackgroundColor = System.Drawing.Color.LightGoldenrodYellow;

                        // Exact match on the full 12-character document ID. No sort is applied, so
                        // a document's records appear in the order the download returned them.
                        var xSts_Upd = xLstSts.FindAll(p => p.xDocID12 == xLstDoc12[k].xID12);
                        for (int xItr = 0; xItr < xSts_Upd.Count; xItr++)
                        {
                            // Example: a type with two documents, each having one record, fills
                            // rows j+1 (type), j+2 and j+3 (first document and its record), then
                            // j+4 and j+5 (second document and its record).
                            j += 1;
                            xRngHeader = xWS.Range.FromLTRB(0, j, 20, j);
                            xRngHeader[0].Value = xLstDoc12[k].xFileName;
                            // Holds the status name after the remapping above, or the raw code
                            // when no status type matched.
                            xRngHeader[1].Value = xSts_Upd[xItr].xStatusTypeID;
                            xRngHeader[2].Value = xSts_Upd[xItr].xTimestamp;
                            xRngHeader[3].Value = xSts_Upd[xItr].xDate;
                            xRngHeader[4].Value = xSts_Upd[xItr].xV1;
                            xRngHeader[5].Value = xSts_Upd[xItr].xV2;
                            xRngHeader[6].Value = xSts_Upd[xItr].xV3;
                            xRngHeader[7].Value = xSts_Upd[xItr].xV4;
                            xRngHeader[8].Value = xSts_Upd[xItr].xV5;
                            xRngHeader[9].Value = xSts_Upd[xItr].xV6;
                            xRngHeader[10].Value = xSts_Upd[xItr].xV7;
                            xRngHeader[11].Value = xSts_Upd[xItr].xV8;
                        }

                    }
                }
                // Only the first five columns get an explicit width. Column 2 holds Timestamp and
                // is hidden after sizing, so its values stay in the sheet while only Date shows.
                xWS.Columns[0].Width = 300;
                xWS.Columns[1].Width = 300;
                xWS.Columns[2].Width = 300;
                xWS.Columns[3].Width = 300;
                xWS.Columns[4].Width = 300;
                xWS.Columns[2].Visible = false;
            }
            catch
            {
            }
            finally
            {
                // Runs whether the try block finished or an exception was swallowed by the empty
                // catch, ending the batch of sheet changes.
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Same layout as the six-character history sheet, but for a three-character group and with
        /// a Sub Group column in front. Every column shifts right by one: detail captions start at
        /// column 5, and Timestamp, which is hidden, is column 3.
        /// </summary>
        public static void PopWS_DocAllByID3(SqlConnection DBCQConn, DevExpress.Spreadsheet.IWorkbook xWB, string xID3)
        {
            try
            {
                // Detail captions here are fetched with the three-character ID, not a
                // six-character one.
                List<ManDocTypeDtl> xLstDocDtl = ManDocTypeDtls.DownLoad(DBCQConn, "SetStatus", xID3);

                // Nine-character types under the three-character group. Their order sets the order
                // of the gray type rows.
                List<ManDocType> xLstDocTypes = ManDocTypes.DownLoad9ByID3(DBCQConn, xID3);
                List<ManDoc> xLstDoc = ManDocs.DLLstByID3or6or9(DBCQConn, xID3);
                List<ManDocStatus> xLstSts = ManDocStatuss.DownLoadByID3(DBCQConn, xID3);

                var xLstDistStatus = xLstSts.Select(p => p.xStatusTypeID).Distinct().ToList();
                List<ManDocStatusType> xLstTypes = ManDocStatusTypes.DownLoad(DBCQConn);
                // --- ReMapName
                for (int i = 0; i < xLstDistStatus.Count; i++)
                {
                    ManDocStatusType xT = xLstTypes.Find(p => p.xID == xLstDistStatus[i]);
                    if (xT != null)
                    {
                        List<ManDocStatus> xLstSts_Upd = xLstSts.FindAll(p => p.xStatusTypeID == xT.xID);
                        for (int m = 0; m < xLstSts_Upd.Count; m++)
                        {
                            xLstSts_Upd[m].xStatusTypeID = xT.xName;
                        }
                    }
                }
                xWB.BeginUpdate();

                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                DevExp.CheckWBStyle(xWB, "BOLD");
                // Freezes the header row together with the columns up to index 1, so Sub Group and
                // the name column stay in view when scrolling right.
                xWS.FreezePanes(0, 1);
                xWS.Rows[0].Style = xWB.Styles["BOLD"];

                DevExpress.Spreadsheet.CellRange xRngHeader = xWS.Range.FromLTRB(0, 0, 20, 0);
                xRngHeader[0].Value = "Sub Gruop";
                xRngHeader[1].Value = "File Name";
                xRngHeader[2].Value = "Status";
                xRngHeader[3].Value = "Timestamp";
                xRngHeader[4].Value = "Date";

                for (int i = 0; i < xLstDocDtl.Count; i++)
                {
                    // Offset 5 because Sub Group occupies column 0. Two detail rows label columns
                    // 5 and 6, matching the xV1 and xV2 cells written below.
                    xRngHeader[5 + i].Value = xLstDocDtl[i].xValue;
                }

                int j = 0;
                for (int i = 0; i < xLstDocTypes.Count; i++)
                {
                    // The first six characters of the type ID select the sub-group whose name is
                    // looked up. The lookup runs once per type, and its result is repeated in
                    // column 0 of every row under that type.
                    string xSubGrp = ManDocTypes.xGetNameFromID(DBCQConn, xLstDocTypes[i].xID.Substring(0, 6));
                    j += 1;
                    xRngHeader = xWS.Range.FromLTRB(0, j, 20, j);
                    xRngHeader[0].Value = xSubGrp;
                    xRngHeader[1].Value = xLstDocTypes[i].xName;
                    xRngHeader[2].Value = "";
                    xRngHeader[3].Value = "";
                    xRngHeader[4].Value = "";
                    xRngHeader.Fill.BackgroundColor = System.Drawing.Color.LightGray;

                    var xLstDoc12 = xLstDoc.FindAll(p => p.xID12.Substring(0, 9) == xLstDocTypes[i].xID);
                    for (int k = 0; k < xLstDoc12.Count; k++)
                    {
                        j += 1;
                        xRngHeader = xWS.Range.FromLTRB(0, j, 20, j);
                        xRngHeader[0].Value = xSubGrp;
                        xRngHeader[1].Value = xLstDoc12[k].xFileName;
                        // Revision text goes into column 2, which is the Status column in this
                        // layout.
                        xRngHeader[2].Value = "Revision No : " + xLstDoc12[k].xRevisionNo;
                        xRngHeader[3].Value = "";
                        xRngHeader[4].Value = "";
                        xRngHeader.Fill.BackgroundColor = System.Drawing.Color.LightGoldenrodYellow;

                        var xSts_Upd = xLstSts.FindAll(p => p.xDocID12 == xLstDoc12[k].xID12);
                        for (int xItr = 0; xItr < xSts_Upd.Count; xItr++)
                        {
                            j += 1;
                            xRngHeader = xWS.Range.FromLTRB(0, j, 20, j);
                            xRngHeader[0].Value = xSubGrp;
                            xRngHeader[1].Value = xLstDoc12[k].xFileName;
                            xRngHeader[2].Value = xSts_Upd[xItr].xStatusTypeID;
                            xRngHeader[3].Value = xSts_Upd[xItr].xTimestamp;
                            xRngHeader[4].Value = xSts_Upd[xItr].xDate;
                            xRngHeader[5].Value = xSts_Upd[xItr].xV1;
                            xRngHeader[6].Value = xSts_Upd[xItr].xV2;
                            xRngHeader[7].Value = xSts_Upd[xItr].xV3;
                            xRngHeader[8].Value = xSts_Upd[xItr].xV4;
                            xRngHeader[9].Value = xSts_Upd[xItr].xV5;
                            xRngHeader[10].Value = xSts_Upd[xItr].xV6;
                            xRngHeader[11].Value = xSts_Upd[xItr].xV7;
                            xRngHeader[12].Value = xSts_Upd[xItr].xV8;
                        }

                    }
                }
                xWS.Columns[0].Width = 300;
                xWS.Columns[1].Width = 300;
                xWS.Columns[2].Width = 300;
                xWS.Columns[3].Width = 300;
                xWS.Columns[4].Width = 300;
                // Column 3 is Timestamp in this layout and is hidden.
                xWS.Columns[3].Visible = false;
            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Whole-database version of the history sheet. Every nine-character type becomes a gray
        /// row that starts with its group and sub-group names, with documents and their records
        /// beneath. No detail captions are loaded, so the V1 to V8 headers are fixed text in
        /// columns 6 to 13.
        /// </summary>
        public static void PopWS_DocAllByAll(SqlConnection DBCQConn, DevExpress.Spreadsheet.IWorkbook xWB)
        {
            try
            {
                // All nine-character types, whose order sets the row order of the report.
                List<ManDocType> xLstDocTypes = ManDocTypes.DownLoad9(DBCQConn);
                List<ManDoc> xLstDoc = ManDocs.DLLstByAll(DBCQConn);
                // Every status record in the database. Each document row filters this full list
                // again by document ID.
                List<ManDocStatus> xLstSts = ManDocStatuss.xDownLoad(DBCQConn);

                var xLstDistStatus = xLstSts.Select(p => p.xStatusTypeID).Distinct().ToList();
                List<ManDocStatusType> xLstTypes = ManDocStatusTypes.DownLoad(DBCQConn);
                // --- ReMapName
                for (int i = 0; i < xLstDistStatus.Count; i++)
                {
                    ManDocStatusType xT = xLstTypes.Find(p => p.xID == xLstDistStatus[i]);
                    if (xT != null)
                    {
                        List<ManDocStatus> xLstSts_Upd = xLstSts.FindAll(p => p.xStatusTypeID == xT.xID);
                        for (int m = 0; m < xLstSts_Upd.Count; m++)
                        {
                            xLstSts_Upd[m].xStatusTypeID = xT.xName;
                        }
                    }
                }
                xWB.BeginUpdate();

                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                DevExp.CheckWBStyle(xWB, "BOLD");
                // Freezes the header row and columns 0 to 2: Group, Sub Group and the name column.
                xWS.FreezePanes(0, 2);
                xWS.Rows[0].Style = xWB.Styles["BOLD"];

                DevExpress.Spreadsheet.CellRange xRngHeader = xWS.Range.FromLTRB(0, 0, 20, 0);
                xRngHeader[0].Value = "Gruop";
                xRngHeader[1].Value = "Sub Gruop";
                xRngHeader[2].Value = "File Name";
                xRngHeader[3].Value = "Status";
                xRngHeader[4].Value = "Timestamp";
                xRngHeader[5].Value = "Date";
                // Fixed captions here, because with no group selected there is no detail set to
                // read captions from.
                xRngHeader[6].Value = "V1";
                xRngHeader[7].Value = "V2";
                xRngHeader[8].Value = "V3";
                xRngHeader[9].Value = "V4";
                xRngHeader[10].Value = "V5";
                xRngHeader[11].Value = "V6";
                xRngHeader[12].Value = "V7";
                xRngHeader[13].Value = "V8";


                int j = 0;
                for (int i = 0; i < xLstDocTypes.Count; i++)
                {
                    // Two name lookups per type: the three-character prefix gives the group name
                    // and the six-character prefix the sub-group name. A type ID shorter than six
                    // characters makes Substring throw, which stops the report through the empty
                    // catch.
                    string xGrp = ManDocTypes.xGetNameFromID(DBCQConn, xLstDocTypes[i].xID.Substring(0, 3));
                    string xSubGrp = ManDocTypes.xGetNameFromID(DBCQConn, xLstDocTypes[i].xID.Substring(0, 6));
                    j += 1;
                    xRngHeader = xWS.Range.FromLTRB(0, j, 20, j);
                    xRngHeader[0].Value = xGrp;
                    xRngHeader[1].Value = xSubGrp;
                    xRngHeader[2].Value = xLstDocTypes[i].xName;
                    xRngHeader[3].Value = "";
                    xRngHeader[4].Value = "";
                    xRngHeader[5].Value = "";
                    xRngHeader.Fill.BackgroundColor = System.Drawing.Color.LightGray;

                    var xLstDoc12 = xLstDoc.FindAll(p => p.xID12.Substring(0, 9) == xLstDocTypes[i].xID);
                    for (int k = 0; k < xLstDoc12.Count; k++)
                    {
                        j += 1;
                        xRngHeader = xWS.Range.FromLTRB(0, j, 20, j);
                        xRngHeader[0].Value = xGrp;
                        xRngHeader[1].Value = xSubGrp;
                        xRngHeader[2].Value = xLstDoc12[k].xFileName;
                        xRngHeader[3].Value = "Revision No : " + xLstDoc12[k].xRevisionNo;
                        xRngHeader[4].Value = "";
                        xRngHeader[5].Value = "";
                        xRngHeader.Fill.BackgroundColor = System.Drawing.Color.LightGoldenrodYellow;

                        var xSts_Upd = xLstSts.FindAll(p => p.xDocID12 == xLstDoc12[k].xID12);
                        for (int xItr = 0; xItr < xSts_Upd.Count; xItr++)
                        {
                            j += 1;
                            xRngHeader = xWS.Range.FromLTRB(0, j, 20, j);
                            xRngHeader[0].Value = xGrp;
                            xRngHeader[1].Value = xSubGrp;
                            xRngHeader[2].Value = xLstDoc12[k].xFileName;
                            xRngHeader[3].Value = xSts_Upd[xItr].xStatusTypeID;
                            xRngHeader[4].Value = xSts_Upd[xItr].xTimestamp;
                            xRngHeader[5].Value = xSts_Upd[xItr].xDate;
                            xRngHeader[6].Value = xSts_Upd[xItr].xV1;
                            xRngHeader[7].Value = xSts_Upd[xItr].xV2;
                            xRngHeader[8].Value = xSts_Upd[xItr].xV3;
                            xRngHeader[9].Value = xSts_Upd[xItr].xV4;
                            xRngHeader[10].Value = xSts_Upd[xItr].xV5;
                            xRngHeader[11].Value = xSts_Upd[xItr].xV6;
                            xRngHeader[12].Value = xSts_Upd[xItr].xV7;
                            xRngHeader[13].Value = xSts_Upd[xItr].xV8;
                        }

                    }
                }
                xWS.Columns[0].Width = 300;
                xWS.Columns[1].Width = 300;
                xWS.Columns[2].Width = 300;
                xWS.Columns[3].Width = 300;
                // Column 4 is Timestamp in this layout and is hidden. Only columns 0 to 3 get an
                // explicit width.
                xWS.Columns[4].Visible = false;
            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Tree form of the six-character history report. Root nodes are nine-character types,
        /// their children are documents with a revision label, and each document's children are its
        /// status records. The columns are rebuilt first; then the old nodes are cleared and the
        /// new ones appended inside one unbound load.
        /// </summary>
        public static void PopTL_DocAllByID6(SqlConnection DBCQConn, DevExpress.XtraTreeList.TreeList TL, string xID6)
        {
            try
            {
                List<ManDocType> xLstDocTypes = ManDocTypes.GetList9By6(xID6);
                List<ManDoc> xLstDoc = ManDocs.DLLstByID3or6or9(DBCQConn, xID6);
                List<ManDocStatus> xLstSts = ManDocStatuss.DownLoadByID6(DBCQConn, xID6);

                var xLstDistStatus = xLstSts.Select(p => p.xStatusTypeID).Distinct().ToList();
                List<ManDocStatusType> xLstTypes = ManDocStatusTypes.DownLoad(DBCQConn);
                // --- ReMapName
                for (int i = 0; i < xLstDistStatus.Count; i++)
                {
                    ManDocStatusType xT = xLstTypes.Find(p => p.xID == xLstDistStatus[i]);
                    if (xT != null)
                    {
                        List<ManDocStatus> xLstSts_Upd = xLstSts.FindAll(p => p.xStatusTypeID == xT.xID);
                        for (int j = 0; j < xLstSts_Upd.Count; j++)
                        {
                            xLstSts_Upd[j].xStatusTypeID = xT.xName;
                        }
                    }
                }

                // Detail captions are loaded after the status renaming here. Neither step reads
                // the other's result, so the order between them does not matter.
                List<ManDocTypeDtl> xLstDocDtl = ManDocTypeDtls.DownLoad(DBCQConn, "SetStatus", xID6);

                // Wraps the column rebuild so the tree does not refresh after each column is
                // added.
                TL.BeginUpdate();

                // Removes the previous report's columns. Node values below are assigned to columns
                // by position in this collection, so the four fixed columns must be added first
                // and in this order.
                TL.Columns.Clear();

                var xCol = TL.Columns.Add();
                // Names are set only on the fixed columns. The detail columns added in the loop
                // below get a caption and no name.
                xCol.Name = "xDocID12";
                xCol.Caption = "File Name";
                xCol.VisibleIndex = 0;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 400;

                xCol = TL.Columns.Add();
                xCol.Name = "xStatus";
                xCol.Caption = "Status";
                xCol.VisibleIndex = 1;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xTimestamp";
                xCol.Caption = "Timestamp";
                xCol.VisibleIndex = 2;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;
                // Timestamp stays in the column set so that position 2 of every node array still
                // lands in it. It is only hidden from view.
                xCol.Visible = false;

                xCol = TL.Columns.Add();
                xCol.Name = "xDate";
                xCol.Caption = "Date";
                xCol.VisibleIndex = 3;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                // Adds one column per detail row after Date, at visible index 4, 5 and so on. Node
                // values 4 onward, xV1 to xV8, fill these columns in the order they were added.
                for (int i = 0; i < xLstDocDtl.Count; i++)
                {
                    xCol = TL.Columns.Add();
                    xCol.Caption = xLstDocDtl[i].xValue;
                    xCol.VisibleIndex = i + 4;
                    xCol.OptionsColumn.AllowEdit = false;
                }
                // Column changes are committed before any node is appended, so the node arrays are
                // laid against the final column order.
                TL.EndUpdate();

                // Old nodes are cleared before the load. BeginUnboundLoad then holds the tree's
                // updates until EndUnboundLoad, so all appends are applied together.
                TL.Nodes.Clear();
                TL.BeginUnboundLoad();
                for (int i = 0; i < xLstDocTypes.Count; i++)
                {
                    // Documents of this type, matched on the first nine characters of their
                    // 12-character ID.
                    var xLstDoc12 = xLstDoc.FindAll(p => p.xID12.Substring(0, 9) == xLstDocTypes[i].xID);
                    // Root node: a null parent appends it at the top level. Only the type name is
                    // set, and the remaining eleven entries are blanks.
                    TreeListNode xTLNode0_0 = TL.AppendNode(new object[] { xLstDocTypes[i].xName, "",
                                                                            "","","", "", "", "", "", "","","" }, null);

                    for (int j = 0; j < xLstDoc12.Count; j++)
                    {
                        // Child of the type node, carrying the file name plus a labeled revision
                        // in the Status column.
                        TreeListNode xTLNode0_1 = TL.AppendNode(new object[] { xLstDoc12[j].xFileName, "Revision No : " + xLstDoc12[j].xRevisionNo,
                                                                       "","","", "", "", "", "", "","","" }, xTLNode0_0);

                        // Status records for this exact document ID, in download order.
                        var xSts_Upd = xLstSts.FindAll(p => p.xDocID12 == xLstDoc12[j].xID12);
                        for (int xItr = 0; xItr < xSts_Upd.Count; xItr++)
                        {
                            // Leaf node under the document, with twelve values in column order:
                            // file name, status name, timestamp, date, then xV1 to xV8.
                            TL.AppendNode(new object[] { xLstDoc12[j].xFileName, xSts_Upd[xItr].xStatusTypeID, xSts_Upd[xItr].xTimestamp, xSts_Upd[xItr].xDate,
                                                                            xSts_Upd[xItr].xV1,xSts_Upd[xItr].xV2,xSts_Upd[xItr].xV3,xSts_Upd[xItr].xV4,xSts_Upd[xItr].xV5,
                                                                            xSts_Upd[xItr].xV6,xSts_Upd[xItr].xV7,xSts_Upd[xItr].xV8 }, xTLNode0_1);
                        }
                    }

                }
                // Ends the unbound load. Any exception earlier in the method lands in the empty
                // catch below, and the caller receives no signal of it.
                TL.EndUnboundLoad();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Three-character tree with one level more than the six-character version. Roots are
        /// six-character sub-groups, their children are nine-character types, then come documents,
        /// then status records.
        /// </summary>
        public static void PopTL_DocAllByID3(SqlConnection DBCQConn, DevExpress.XtraTreeList.TreeList TL, string xID3)
        {
            try
            {
                // Six-character sub-groups under the group. These become the root nodes.
                List<ManDocType> xLstDocTypes6 = ManDocTypes.DownLoad6By3(DBCQConn, xID3);
                List<ManDocType> xLstDocTypes = ManDocTypes.DownLoad9ByID3(DBCQConn, xID3);
                List<ManDoc> xLstDoc = ManDocs.DLLstByID3or6or9(DBCQConn, xID3);
                List<ManDocStatus> xLstSts = ManDocStatuss.DownLoadByID3(DBCQConn, xID3);

                var xLstDistStatus = xLstSts.Select(p => p.xStatusTypeID).Distinct().ToList();
                List<ManDocStatusType> xLstTypes = ManDocStatusTypes.DownLoad(DBCQConn);
                // --- ReMapName
                for (int i = 0; i < xLstDistStatus.Count; i++)
                {
                    ManDocStatusType xT = xLstTypes.Find(p => p.xID == xLstDistStatus[i]);
                    if (xT != null)
                    {
                        List<ManDocStatus> xLstSts_Upd = xLstSts.FindAll(p => p.xStatusTypeID == xT.xID);
                        for (int j = 0; j < xLstSts_Upd.Count; j++)
                        {
                            xLstSts_Upd[j].xStatusTypeID = xT.xName;
                        }
                    }
                }

                List<ManDocTypeDtl> xLstDocDtl = ManDocTypeDtls.DownLoad(DBCQConn, "SetStatus", xID3);

                TL.BeginUpdate();

                TL.Columns.Clear();

                var xCol = TL.Columns.Add();
                xCol.Name = "xDocID12";
                xCol.Caption = "File Name";
                xCol.VisibleIndex = 0;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 400;

                xCol = TL.Columns.Add();
                xCol.Name = "xStatus";
                xCol.Caption = "Status";
                xCol.VisibleIndex = 1;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xTimestamp";
                xCol.Caption = "Timestamp";
                xCol.VisibleIndex = 2;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;
                xCol.Visible = false;

                xCol = TL.Columns.Add();
                xCol.Name = "xDate";
                xCol.Caption = "Date";
                xCol.VisibleIndex = 3;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                for (int i = 0; i < xLstDocDtl.Count; i++)
                {
                    xCol = TL.Columns.Add();
                    xCol.Caption = xLstDocDtl[i].xValue;
                    xCol.VisibleIndex = i + 4;
                    xCol.OptionsColumn.AllowEdit = false;
                }
                TL.EndUpdate();

                TL.Nodes.Clear();
                TL.BeginUnboundLoad();
                for (int i = 0; i < xLstDocTypes6.Count; i++)
                {
                    TreeListNode xTLNode0_0 = TL.AppendNode(new object[] { xLstDocTypes6[i].xName, "",
                                                                            "","","", "", "", "", "", "","","" }, null);
                    // Nine-character types whose first six characters equal this sub-group's ID. A
                    // type that falls under no downloaded sub-group is never shown.
                    var xLstDocTypes9 = xLstDocTypes.FindAll(p => p.xID.Substring(0, 6) == xLstDocTypes6[i].xID);
                    for (int j = 0; j < xLstDocTypes9.Count; j++)
                    {
                        var xLstDoc12 = xLstDoc.FindAll(p => p.xID12.Substring(0, 9) == xLstDocTypes9[j].xID);
                        TreeListNode xTLNode0_1 = TL.AppendNode(new object[] { xLstDocTypes9[j].xName, "",
                                                                            "","","", "", "", "", "", "","","" }, xTLNode0_0);
                        for (int k = 0; k < xLstDoc12.Count; k++)
                        {
                            TreeListNode xTLNode0_2 = TL.AppendNode(new object[] { xLstDoc12[k].xFileName, "Revision No : " + xLstDoc12[k].xRevisionNo,
                                                                       "","","", "", "", "", "", "","","" }, xTLNode0_1);

                            var xSts_Upd = xLstSts.FindAll(p => p.xDocID12 == xLstDoc12[k].xID12);
                            for (int xItr = 0; xItr < xSts_Upd.Count; xItr++)
                            {
                                TL.AppendNode(new object[] { xLstDoc12[k].xFileName, xSts_Upd[xItr].xStatusTypeID, xSts_Upd[xItr].xTimestamp, xSts_Upd[xItr].xDate,
                                                                            xSts_Upd[xItr].xV1,xSts_Upd[xItr].xV2,xSts_Upd[xItr].xV3,xSts_Upd[xItr].xV4,xSts_Upd[xItr].xV5,
                                                                            xSts_Upd[xItr].xV6,xSts_Upd[xItr].xV7,xSts_Upd[xItr].xV8 }, xTLNode0_2);
                            }
                        }

                    }
                }

                TL.EndUnboundLoad();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Whole-database history tree, four levels deep above the status leaves: group, sub-group,
        /// type and document. All types come from one list, and each level is picked out by ID
        /// length and prefix.
        /// </summary>
        public static void PopTL_DocAllByAll(SqlConnection DBCQConn, DevExpress.XtraTreeList.TreeList TL)
        {
            try
            {
                // One list mixing three-, six- and nine-character type IDs, which the loops below
                // split by Length.
                List<ManDocType> xLstDocTypes = ManDocTypes.DownLoadAll(DBCQConn);
                List<ManDoc> xLstDoc = ManDocs.DLLstByAll(DBCQConn);
                List<ManDocStatus> xLstSts = ManDocStatuss.xDownLoad(DBCQConn);

                var xLstDistStatus = xLstSts.Select(p => p.xStatusTypeID).Distinct().ToList();
                List<ManDocStatusType> xLstTypes = ManDocStatusTypes.DownLoad(DBCQConn);
                // --- ReMapName
                for (int i = 0; i < xLstDistStatus.Count; i++)
                {
                    ManDocStatusType xT = xLstTypes.Find(p => p.xID == xLstDistStatus[i]);
                    if (xT != null)
                    {
                        List<ManDocStatus> xLstSts_Upd = xLstSts.FindAll(p => p.xStatusTypeID == xT.xID);
                        for (int j = 0; j < xLstSts_Upd.Count; j++)
                        {
                            xLstSts_Upd[j].xStatusTypeID = xT.xName;
                        }
                    }
                }

                TL.BeginUpdate();

                TL.Columns.Clear();

                var xCol = TL.Columns.Add();
                xCol.Name = "xDocID12";
                xCol.Caption = "File Name";
                xCol.VisibleIndex = 0;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 400;

                xCol = TL.Columns.Add();
                xCol.Name = "xStatus";
                xCol.Caption = "Status";
                xCol.VisibleIndex = 1;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xTimestamp";
                xCol.Caption = "Timestamp";
                xCol.VisibleIndex = 2;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;
                xCol.Visible = false;

                xCol = TL.Columns.Add();
                xCol.Name = "xDate";
                xCol.Caption = "Date";
                xCol.VisibleIndex = 3;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                // Adds a Remark column at index 4, so V1..V8 occupy indexes 5-12. The leaf arrays
                // below leave the Remark cell empty.
                xCol = TL.Columns.Add();
                xCol.Name = "xRemark";
                xCol.Caption = "Remark";
                xCol.VisibleIndex = 4;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xV1";
                xCol.Caption = "V1";
                xCol.VisibleIndex = 5;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xV2";
                xCol.Caption = "V2";
                xCol.VisibleIndex = 6;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xV3";
                xCol.Caption = "V3";
                xCol.VisibleIndex = 7;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xV4";
                xCol.Caption = "V4";
                xCol.VisibleIndex = 8;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xV5";
                xCol.Caption = "V5";
                xCol.VisibleIndex = 9;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xV6";
                xCol.Caption = "V6";
                xCol.VisibleIndex = 10;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xV7";
                xCol.Caption = "V7";
                xCol.VisibleIndex = 11;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xV8";
                xCol.Caption = "V8";
                xCol.VisibleIndex = 12;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;
                TL.EndUpdate();

                TL.Nodes.Clear();
                TL.BeginUnboundLoad();
                // Roots are only the IDs exactly three characters long. An ID of any other length,
                // such as four, matches no level and is left out.
                var xLstDocTypes3 = xLstDocTypes.FindAll(p => p.xID.Length == 3);
                for (int i = 0; i < xLstDocTypes3.Count; i++)
                {
                    TreeListNode xTLNode0_0 = TL.AppendNode(new object[] { xLstDocTypes3[i].xName, "",
                                                                            "","","", "", "", "", "", "","","" }, null);
                    // The length test comes first, and && stops evaluation when it fails.
                    // Substring therefore only ever sees six-character IDs here and cannot throw.
                    var xLstDocTypes6 = xLstDocTypes.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLstDocTypes3[i].xID);
                    for (int j = 0; j < xLstDocTypes6.Count; j++)
                    {
                        TreeListNode xTLNode0_1 = TL.AppendNode(new object[] { xLstDocTypes6[j].xName, "",
                                                                            "","","", "", "", "", "", "","","" }, xTLNode0_0);
                        var xLstDocTypes9 = xLstDocTypes.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLstDocTypes6[j].xID);
                        for (int k = 0; k < xLstDocTypes9.Count; k++)
                        {
                            TreeListNode xTLNode0_2 = TL.AppendNode(new object[] { xLstDocTypes9[k].xName, "",
                                                                            "","","", "", "", "", "", "","","" }, xTLNode0_1);

                            // Documents are attached only to nine-character types. A document
                            // whose prefix matches none of them gets no node.
                            var xLstDoc12 = xLstDoc.FindAll(p => p.xID12.Substring(0, 9) == xLstDocTypes9[k].xID);
                            for (int xItr = 0; xItr < xLstDoc12.Count; xItr++)
                            {
                                // Document node, with the labeled revision in the Status column
                                // and blanks elsewhere.
                                TreeListNode xTLNode0_3 = TL.AppendNode(new object[] { xLstDoc12[xItr].xFileName, "Revision No : " + xLstDoc12[xItr].xRevisionNo,
                                                                       "","","", "", "", "", "", "","","" }, xTLNode0_2);

                                var xSts_Upd = xLstSts.FindAll(p => p.xDocID12 == xLstDoc12[xItr].xID12);
                                for (int xIty = 0; xIty < xSts_Upd.Count; xIty++)
                                {
                                    // Thirteen entries, matching the thirteen columns added above.
                                    // The type and document rows pass twelve entries, all blank
                                    // after their first two.
                                    TL.AppendNode(new object[] { xLstDoc12[xItr].xFileName, xSts_Upd[xIty].xStatusTypeID, xSts_Upd[xIty].xTimestamp, xSts_Upd[xIty].xDate, "",
                                                                            xSts_Upd[xIty].xV1,xSts_Upd[xIty].xV2,xSts_Upd[xIty].xV3,xSts_Upd[xIty].xV4,xSts_Upd[xIty].xV5,
                                                                            xSts_Upd[xIty].xV6,xSts_Upd[xIty].xV7,xSts_Upd[xIty].xV8 }, xTLNode0_3);
                                }
                            }

                        }
                    }
                }
                TL.EndUnboundLoad();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lists, newest first, every status record of one chosen status type within a
        /// six-character group, one worksheet row per record. Each record is joined to its document
        /// for the file name and revision. A record whose document is not in the downloaded list is
        /// skipped and uses no row.
        /// </summary>
        public static void PopWS_DocByStatusByID6(SqlConnection DBCQConn, DevExpress.Spreadsheet.IWorkbook xWB, string xID6, string xStatusID)
        {
            try
            {
                List<ManDocTypeDtl> xLstDocDtl = ManDocTypeDtls.DownLoad(DBCQConn, "SetStatus", xID6);
                List<ManDoc> xLstDoc = ManDocs.DLLstByID3or6or9(DBCQConn, xID6);
                // Already limited to the given status ID by the download call. That is why this
                // report has no Status column and no code-to-name remapping.
                List<ManDocStatus> xLstSts = ManDocStatuss.DownLoadByID6AndStatusID(DBCQConn, xID6, xStatusID);
                // Sorts descending by timestamp; OrderByDescending is stable, so equal timestamps
                // keep download order. Example: records at 09:00, 11:00 and 10:00 are written as
                // 11:00, 10:00, 09:00.
                xLstSts = xLstSts.OrderByDescending(p => p.xTimestamp).ToList();
                xWB.BeginUpdate();

                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                DevExp.CheckWBStyle(xWB, "BOLD");
                xWS.FreezeRows(0);
                xWS.Rows[0].Style = xWB.Styles["BOLD"];

                DevExpress.Spreadsheet.CellRange xRngHeader = xWS.Range.FromLTRB(0, 0, 20, 0);
                xRngHeader[0].Value = "File Name";
                xRngHeader[1].Value = "Revision No";
                xRngHeader[2].Value = "Timestamp";
                xRngHeader[3].Value = "Date";

                for (int i = 0; i < xLstDocDtl.Count; i++)
                {
                    xRngHeader[4 + i].Value = xLstDocDtl[i].xValue;
                }

                int j = 0;
                for (int i = 0; i < xLstSts.Count; i++)
                {
                    // Linear search of the document list for each record; the first document with
                    // exactly the same 12-character ID is used.
                    var xDoc = xLstDoc.Find(p => p.xID12 == xLstSts[i].xDocID12);
                    if (xDoc != null)
                    {
                        // The row advances only when a document is found, so skipped records leave
                        // no empty row.
                        j += 1;
                        xRngHeader = xWS.Range.FromLTRB(0, j, 20, j);
                        xRngHeader[0].Value = xDoc.xFileName;
                        xRngHeader[1].Value = xDoc.xRevisionNo;
                        xRngHeader[2].Value = xLstSts[i].xTimestamp;
                        xRngHeader[3].Value = xLstSts[i].xDate;
                        xRngHeader[4].Value = xLstSts[i].xV1;
                        xRngHeader[5].Value = xLstSts[i].xV2;
                        xRngHeader[6].Value = xLstSts[i].xV3;
                        xRngHeader[7].Value = xLstSts[i].xV4;
                        xRngHeader[8].Value = xLstSts[i].xV5;
                        xRngHeader[9].Value = xLstSts[i].xV6;
                        xRngHeader[10].Value = xLstSts[i].xV7;
                        xRngHeader[11].Value = xLstSts[i].xV8;
                    }
                }
                xWS.Columns[0].Width = 300;
                xWS.Columns[1].Width = 300;
                xWS.Columns[2].Width = 300;
                xWS.Columns[3].Width = 300;
                xWS.Columns[4].Width = 300;
                // Column 2 is Timestamp here. Its values set the row order but are hidden, leaving
                // Date visible.
                xWS.Columns[2].Visible = false;
            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Three-character form of the by-status list, with a Sub Group column first. Rows stay
        /// newest first across the whole group; they are not grouped by sub-group.
        /// </summary>
        public static void PopWS_DocByStatusByID3(SqlConnection DBCQConn, DevExpress.Spreadsheet.IWorkbook xWB, string xID3, string xStatusID)
        {
            try
            {
                List<ManDocTypeDtl> xLstDocDtl = ManDocTypeDtls.DownLoad(DBCQConn, "SetStatus", xID3);
                List<ManDoc> xLstDoc = ManDocs.DLLstByID3or6or9(DBCQConn, xID3);
                // Records of the chosen status within the three-character group, sorted on the
                // next line exactly as in the six-character version.
                List<ManDocStatus> xLstSts = ManDocStatuss.DownLoadByID3AndStatusID(DBCQConn, xID3, xStatusID);
                xLstSts = xLstSts.OrderByDescending(p => p.xTimestamp).ToList();
                xWB.BeginUpdate();

                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                DevExp.CheckWBStyle(xWB, "BOLD");
                xWS.FreezePanes(0, 1);
                xWS.Rows[0].Style = xWB.Styles["BOLD"];

                DevExpress.Spreadsheet.CellRange xRngHeader = xWS.Range.FromLTRB(0, 0, 20, 0);
                xRngHeader[0].Value = "Sub Group";
                xRngHeader[1].Value = "File Name";
                xRngHeader[2].Value = "Revision No";
                xRngHeader[3].Value = "Timestamp";
                xRngHeader[4].Value = "Date";

                for (int i = 0; i < xLstDocDtl.Count; i++)
                {
                    // Offset 5 because Sub Group occupies column 0. The detail captions line up
                    // with xV1 onward in columns 5 to 12.
                    xRngHeader[5 + i].Value = xLstDocDtl[i].xValue;
                }

                int j = 0;
                for (int i = 0; i < xLstSts.Count; i++)
                {
                    // The sub-group name comes from the first six characters of the record's
                    // document ID. It is looked up before the document check, so even a record
                    // that is then skipped costs one lookup.
                    string xSubGrp = ManDocTypes.xGetNameFromID(DBCQConn, xLstSts[i].xDocID12.Substring(0, 6));

                    var xDoc = xLstDoc.Find(p => p.xID12 == xLstSts[i].xDocID12);
                    if (xDoc != null)
                    {
                        j += 1;
                        xRngHeader = xWS.Range.FromLTRB(0, j, 20, j);
                        xRngHeader[0].Value = xSubGrp;
                        xRngHeader[1].Value = xDoc.xFileName;
                        xRngHeader[2].Value = xDoc.xRevisionNo;
                        xRngHeader[3].Value = xLstSts[i].xTimestamp;
                        xRngHeader[4].Value = xLstSts[i].xDate;
                        xRngHeader[5].Value = xLstSts[i].xV1;
                        xRngHeader[6].Value = xLstSts[i].xV2;
                        xRngHeader[7].Value = xLstSts[i].xV3;
                        xRngHeader[8].Value = xLstSts[i].xV4;
                        xRngHeader[9].Value = xLstSts[i].xV5;
                        xRngHeader[10].Value = xLstSts[i].xV6;
                        xRngHeader[11].Value = xLstSts[i].xV7;
                        xRngHeader[12].Value = xLstSts[i].xV8;
                    }
                }
                xWS.Columns[0].Width = 300;
                xWS.Columns[1].Width = 300;
                xWS.Columns[2].Width = 300;
                xWS.Columns[3].Width = 300;
                xWS.Columns[4].Width = 300;
                // Column 3 is Timestamp in this layout and is hidden.
                xWS.Columns[3].Visible = false;
            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Database-wide by-status list, with Group and Sub Group columns and fixed V1 to V8
        /// captions. Rows are ordered newest first across all groups.
        /// </summary>
        public static void PopWS_DocByStatusByAll(SqlConnection DBCQConn, DevExpress.Spreadsheet.IWorkbook xWB, string xStatusID)
        {
            try
            {
                List<ManDoc> xLstDoc = ManDocs.DLLstByAll(DBCQConn);
                // Every record of the chosen status in the database, sorted on the next line.
                List<ManDocStatus> xLstSts = ManDocStatuss.DownLoadByStatusID(DBCQConn, xStatusID);
                xLstSts = xLstSts.OrderByDescending(p => p.xTimestamp).ToList();
                xWB.BeginUpdate();

                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                DevExp.CheckWBStyle(xWB, "BOLD");
                xWS.FreezePanes(0, 2);
                xWS.Rows[0].Style = xWB.Styles["BOLD"];

                DevExpress.Spreadsheet.CellRange xRngHeader = xWS.Range.FromLTRB(0, 0, 20, 0);
                xRngHeader[0].Value = "Group";
                xRngHeader[1].Value = "Sub Group";
                xRngHeader[2].Value = "File Name";
                xRngHeader[3].Value = "Revision No";
                xRngHeader[4].Value = "Timestamp";
                xRngHeader[5].Value = "Date";
                xRngHeader[6].Value = "V1";
                xRngHeader[7].Value = "V2";
                xRngHeader[8].Value = "V3";
                xRngHeader[9].Value = "V4";
                xRngHeader[10].Value = "V5";
                xRngHeader[11].Value = "V6";
                xRngHeader[12].Value = "V7";
                xRngHeader[13].Value = "V8";
                int j = 0;
                for (int i = 0; i < xLstSts.Count; i++)
                {
                    // Both names come from prefixes of the record's document ID: three characters
                    // for the group and six for the sub-group.
                    string xGrp = ManDocTypes.xGetNameFromID(DBCQConn, xLstSts[i].xDocID12.Substring(0, 3));
                    string xSubGrp = ManDocTypes.xGetNameFromID(DBCQConn, xLstSts[i].xDocID12.Substring(0, 6));

                    var xDoc = xLstDoc.Find(p => p.xID12 == xLstSts[i].xDocID12);
                    if (xDoc != null)
                    {
                        j += 1;
                        xRngHeader = xWS.Range.FromLTRB(0, j, 20, j);
                        xRngHeader[0].Value = xGrp;
                        xRngHeader[1].Value = xSubGrp;
                        xRngHeader[2].Value = xDoc.xFileName;
                        xRngHeader[3].Value = xDoc.xRevisionNo;
                        xRngHeader[4].Value = xLstSts[i].xTimestamp;
                        xRngHeader[5].Value = xLstSts[i].xDate;
                        xRngHeader[6].Value = xLstSts[i].xV1;
                        xRngHeader[7].Value = xLstSts[i].xV2;
                        xRngHeader[8].Value = xLstSts[i].xV3;
                        xRngHeader[9].Value = xLstSts[i].xV4;
                        xRngHeader[10].Value = xLstSts[i].xV5;
                        xRngHeader[11].Value = xLstSts[i].xV6;
                        xRngHeader[12].Value = xLstSts[i].xV7;
                        xRngHeader[13].Value = xLstSts[i].xV8;
                    }
                }
                xWS.Columns[0].Width = 300;
                xWS.Columns[1].Width = 300;
                xWS.Columns[2].Width = 300;
                xWS.Columns[3].Width = 300;
                // Column 4 is Timestamp in this layout and is hidden.
                xWS.Columns[4].Visible = false;
            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Tree form of the by-status list for a six-character group. Each nine-character type is a
        /// root, and the matching records, newest first, hang directly under it as leaves. There is
        /// no document level.
        /// </summary>
        public static void PopTL_DocByStatusByID6(SqlConnection DBCQConn, DevExpress.XtraTreeList.TreeList TL, string xID6, string xStatusID)
        {
            try
            {
                List<ManDocTypeDtl> xLstDocDtl = ManDocTypeDtls.DownLoad(DBCQConn, "SetStatus", xID6);
                List<ManDocType> xLstDocTypes = ManDocTypes.GetList9By6(xID6);
                List<ManDoc> xLstDoc = ManDocs.DLLstByID3or6or9(DBCQConn, xID6);
                List<ManDocStatus> xLstSts = ManDocStatuss.DownLoadByID6AndStatusID(DBCQConn, xID6, xStatusID);
                // Sorted once here. Each type's pass over xLstSts below keeps this order, so the
                // leaves under every type are newest first.
                xLstSts = xLstSts.OrderByDescending(p => p.xTimestamp).ToList();
                TL.BeginUpdate();

                TL.Columns.Clear();

                var xCol = TL.Columns.Add();
                xCol.Name = "xDocID12";
                xCol.Caption = "File Name";
                xCol.VisibleIndex = 0;
                // Among the fixed columns, only Revision No sets AllowEdit to false here. The
                // others keep the tree's default editing setting.
                xCol.Width = 400;

                xCol = TL.Columns.Add();
                // Column names are identifiers only; node values are placed by position, not by
                // Name.
                xCol.Name = "xRevision No";
                xCol.Caption = "Revision No";
                xCol.VisibleIndex = 1;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xTimestamp";
                xCol.Caption = "Timestamp";
                xCol.VisibleIndex = 2;
                xCol.Width = 200;
                xCol.Visible = false;

                xCol = TL.Columns.Add();
                xCol.Name = "xDate";
                xCol.Caption = "Date";
                xCol.VisibleIndex = 3;
                xCol.Width = 200;

                for (int i = 0; i < xLstDocDtl.Count; i++)
                {
                    xCol = TL.Columns.Add();
                    xCol.Caption = xLstDocDtl[i].xValue;
                    xCol.VisibleIndex = i + 4;
                    xCol.OptionsColumn.AllowEdit = false;
                }
                TL.EndUpdate();

                TL.Nodes.Clear();
                TL.BeginUnboundLoad();
                for (int i = 0; i < xLstDocTypes.Count; i++)
                {
                    var xLstDoc12 = xLstDoc.FindAll(p => p.xID12.Substring(0, 9) == xLstDocTypes[i].xID);
                    // A root is appended for every type, even one with no record of this status,
                    // which leaves that root with no children.
                    TreeListNode xTLNode0_0 = TL.AppendNode(new object[] { xLstDocTypes[i].xName, "", "", "", "", "", "", "", "", "", "", "" }, null);

                    // Scans all records for each type and keeps those whose document belongs to
                    // this type's list. A record is therefore written once, under the type its
                    // document ID prefix matches.
                    for (int j = 0; j < xLstSts.Count; j++)
                    {
                        var xDoc = xLstDoc12.Find(p => p.xID12 == xLstSts[j].xDocID12);
                        if (xDoc != null)
                        {
                            // Twelve values: file name, revision without a label, timestamp, date,
                            // then xV1 to xV8 in the detail columns.
                            TL.AppendNode(new object[] { xDoc.xFileName, xDoc.xRevisionNo, xLstSts[j].xTimestamp, xLstSts[j].xDate,
                                                                            xLstSts[j].xV1,xLstSts[j].xV2,xLstSts[j].xV3,xLstSts[j].xV4,xLstSts[j].xV5,
                                                                            xLstSts[j].xV6,xLstSts[j].xV7,xLstSts[j].xV8 }, xTLNode0_0);
                        }

                    }

                }
                TL.EndUnboundLoad();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Three-character by-status tree: sub-group roots, type children, and the chosen status's
        /// records as leaves under their document's type, newest first.
        /// </summary>
        public static void PopTL_DocByStatusByID3(SqlConnection DBCQConn, DevExpress.XtraTreeList.TreeList TL, string xID3, string xStatusID)
        {
            try
            {
                // Six-character sub-groups of the group, which become the root nodes.
                List<ManDocType> xLstDocTypes6 = ManDocTypes.DownLoad6By3(DBCQConn, xID3);
                List<ManDocType> xLstDocTypes = ManDocTypes.DownLoad9ByID3(DBCQConn, xID3);
                List<ManDoc> xLstDoc = ManDocs.DLLstByID3or6or9(DBCQConn, xID3);
                List<ManDocStatus> xLstSts = ManDocStatuss.DownLoadByID3AndStatusID(DBCQConn, xID3, xStatusID);
                xLstSts = xLstSts.OrderByDescending(p => p.xTimestamp).ToList();
                List<ManDocTypeDtl> xLstDocDtl = ManDocTypeDtls.DownLoad(DBCQConn, "SetStatus", xID3);

                TL.BeginUpdate();

                TL.Columns.Clear();

                var xCol = TL.Columns.Add();
                xCol.Name = "xDocID12";
                xCol.Caption = "File Name";
                xCol.VisibleIndex = 0;
                xCol.Width = 400;

                xCol = TL.Columns.Add();
                xCol.Name = "xRevision No";
                xCol.Caption = "Revision No";
                xCol.VisibleIndex = 1;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xTimestamp";
                xCol.Caption = "Timestamp";
                xCol.VisibleIndex = 2;
                xCol.Width = 200;
                xCol.Visible = false;

                xCol = TL.Columns.Add();
                xCol.Name = "xDate";
                xCol.Caption = "Date";
                xCol.VisibleIndex = 3;
                xCol.Width = 200;

                for (int i = 0; i < xLstDocDtl.Count; i++)
                {
                    xCol = TL.Columns.Add();
                    xCol.Caption = xLstDocDtl[i].xValue;
                    xCol.VisibleIndex = i + 4;
                    xCol.OptionsColumn.AllowEdit = false;
                }
                TL.EndUpdate();

                TL.Nodes.Clear();
                TL.BeginUnboundLoad();
                for (int i = 0; i < xLstDocTypes6.Count; i++)
                {
                    // Sub-group root with blanks in every column after the name.
                    TreeListNode xTLNode0_0 = TL.AppendNode(new object[] { xLstDocTypes6[i].xName, "", "", "", "", "", "", "", "", "", "", "" }, null);
                    // Types under this sub-group, matched on the six-character prefix.
                    var xLstDocTypes9 = xLstDocTypes.FindAll(p => p.xID.Substring(0, 6) == xLstDocTypes6[i].xID);
                    for (int j = 0; j < xLstDocTypes9.Count; j++)
                    {
                        var xLstDoc12 = xLstDoc.FindAll(p => p.xID12.Substring(0, 9) == xLstDocTypes9[j].xID);
                        TreeListNode xTLNode0_1 = TL.AppendNode(new object[] { xLstDocTypes9[j].xName, "", "", "", "", "", "", "", "", "", "", "" }, xTLNode0_0);
                        // Full scan of the sorted records for each type. Only records whose
                        // document is in this type's list produce a leaf, in timestamp order.
                        for (int k = 0; k < xLstSts.Count; k++)
                        {
                            var xDoc = xLstDoc12.Find(p => p.xID12 == xLstSts[k].xDocID12);
                            if (xDoc != null)
                            {
                                TL.AppendNode(new object[] {xDoc.xFileName, xDoc.xRevisionNo, xLstSts[k].xTimestamp, xLstSts[k].xDate,
                                                                            xLstSts[k].xV1,xLstSts[k].xV2,xLstSts[k].xV3,xLstSts[k].xV4,xLstSts[k].xV5,
                                                                            xLstSts[k].xV6,xLstSts[k].xV7,xLstSts[k].xV8 }, xTLNode0_1);
                            }
                        }

                    }
                }
                TL.EndUnboundLoad();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Database-wide by-status tree: group, sub-group, type and document nodes, with the chosen
        /// status's records under each document. As the types are walked, the document list is
        /// narrowed level by level into xLstDoc3, xLstDoc6 and xLstDoc9.
        /// </summary>
        public static void PopTL_DocByStatusByAll(SqlConnection DBCQConn, DevExpress.XtraTreeList.TreeList TL, string xStatusID)
        {
            try
            {
                // Mixed-length type list, split below by Length into the three levels.
                List<ManDocType> xLstDocTypes = ManDocTypes.DownLoadAll(DBCQConn);
                List<ManDoc> xLstDoc = ManDocs.DLLstByAll(DBCQConn);
                List<ManDocStatus> xLstSts = ManDocStatuss.DownLoadByStatusID(DBCQConn, xStatusID);
                xLstSts = xLstSts.OrderByDescending(p => p.xTimestamp).ToList();
                TL.BeginUpdate();

                TL.Columns.Clear();

                var xCol = TL.Columns.Add();
                xCol.Name = "xDocID12";
                xCol.Caption = "File Name";
                xCol.VisibleIndex = 0;
                xCol.Width = 400;

                xCol = TL.Columns.Add();
                xCol.Name = "xRevision No";
                xCol.Caption = "Revision No";
                xCol.VisibleIndex = 1;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xTimestamp";
                xCol.Caption = "Timestamp";
                xCol.VisibleIndex = 2;
                xCol.Width = 200;
                xCol.Visible = false;

                xCol = TL.Columns.Add();
                xCol.Name = "xDate";
                xCol.Caption = "Date";
                xCol.VisibleIndex = 3;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xRemark";
                xCol.Caption = "Remark";
                xCol.VisibleIndex = 4;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xV1";
                xCol.Caption = "V1";
                xCol.VisibleIndex = 5;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xV2";
                xCol.Caption = "V2";
                xCol.VisibleIndex = 6;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xV3";
                xCol.Caption = "V3";
                xCol.VisibleIndex = 7;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xV4";
                xCol.Caption = "V4";
                xCol.VisibleIndex = 8;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xV5";
                xCol.Caption = "V5";
                xCol.VisibleIndex = 9;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xV6";
                xCol.Caption = "V6";
                xCol.VisibleIndex = 10;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xV7";
                xCol.Caption = "V7";
                xCol.VisibleIndex = 11;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xV8";
                xCol.Caption = "V8";
                xCol.VisibleIndex = 12;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;
                TL.EndUpdate();

                TL.Nodes.Clear();
                TL.BeginUnboundLoad();
                // Roots are only the three-character type IDs. The Length tests on the deeper
                // levels keep Substring away from shorter IDs.
                var xLstDocTypes3 = xLstDocTypes.FindAll(p => p.xID.Length == 3);
                for (int i = 0; i < xLstDocTypes3.Count; i++)
                {
                    // Documents whose first three characters match this group. The sub-group and
                    // type levels filter this narrower list further.
                    var xLstDoc3 = xLstDoc.FindAll(p => p.xID12.Substring(0, 3) == xLstDocTypes3[i].xID);
                    TreeListNode xTLNode0_0 = TL.AppendNode(new object[] { xLstDocTypes3[i].xName, "", "", "", "", "", "", "", "", "", "", "" }, null);
                    var xLstDocTypes6 = xLstDocTypes.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLstDocTypes3[i].xID);
                    for (int j = 0; j < xLstDocTypes6.Count; j++)
                    {
                        var xLstDoc6 = xLstDoc3.FindAll(p => p.xID12.Substring(0, 6) == xLstDocTypes6[j].xID);
                        // Sub-group rows carry '-' in the Revision No, Timestamp and Date cells.
                        TreeListNode xTLNode0_1 = TL.AppendNode(new object[] { xLstDocTypes6[j].xName, "-", "-", "-", "", "", "", "", "", "", "", "" }, xTLNode0_0);
                        var xLstDocTypes9 = xLstDocTypes.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLstDocTypes6[j].xID);
                        for (int k = 0; k < xLstDocTypes9.Count; k++)
                        {
                            var xLstDoc9 = xLstDoc6.FindAll(p => p.xID12.Substring(0, 9) == xLstDocTypes9[k].xID);
                            // Type rows carry '-' in the Revision No and Timestamp cells.
                            TreeListNode xTLNode0_2 = TL.AppendNode(new object[] { xLstDocTypes9[k].xName, "-", "-", "", "", "", "", "", "", "", "", "" }, xTLNode0_1);

                            // Filters the full document list again. Its prefix test is the same
                            // one used to build xLstDoc9, and the type ID already carries the
                            // sub-group and group prefixes, so the two lists hold the same
                            // documents.
                            var xLstDoc12 = xLstDoc.FindAll(p => p.xID12.Substring(0, 9) == xLstDocTypes9[k].xID);
                            for (int xItr = 0; xItr < xLstDoc12.Count; xItr++)
                            {
                                // A document node is appended for every document of the type, even
                                // one with no record of the chosen status.
                                TreeListNode xTLNode0_3 = TL.AppendNode(new object[] { xLstDoc12[xItr].xFileName, "Revision No : " + xLstDoc12[xItr].xRevisionNo,
                                                                       "", "", "", "", "", "", "", "", "", "" }, xTLNode0_2);
                                // Records for this document, already newest first from the sort
                                // above.
                                var xSts_Upd = xLstSts.FindAll(p => p.xDocID12 == xLstDoc12[xItr].xID12);
                                for (int xIty = 0; xIty < xSts_Upd.Count; xIty++)
                                {
                                    // Looks the document up again in xLstDoc9. Because xLstDoc12
                                    // and xLstDoc9 hold the same documents, the lookup succeeds
                                    // whenever the record matched above.
                                    var xDoc = xLstDoc9.Find(p => p.xID12 == xSts_Upd[xIty].xDocID12);
                                    if (xDoc != null)
                                    {
                                        // Thirteen entries: the blank at position 4 sits in
                                        // Remark, so xV1 to xV8 land in columns 5 to 12. The
                                        // revision is unlabeled here.
                                        TL.AppendNode(new object[] { xDoc.xFileName, xDoc.xRevisionNo, xSts_Upd[xIty].xTimestamp, xSts_Upd[xIty].xDate, "",
                                                                            xSts_Upd[xIty].xV1,xSts_Upd[xIty].xV2,xSts_Upd[xIty].xV3,xSts_Upd[xIty].xV4,xSts_Upd[xIty].xV5,
                                                                            xSts_Upd[xIty].xV6,xSts_Upd[xIty].xV7,xSts_Upd[xIty].xV8 }, xTLNode0_3);
                                    }
                                }
                            }

                        }
                    }
                }
                TL.EndUnboundLoad();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Current-status sheet for a six-character group. Each type gets a gray row, and each
        /// document one row showing only its latest status record. A document with no record still
        /// gets a row, with blank Status, Timestamp and Date.
        /// </summary>
        public static void PopWS_DocCurStatusByID6(SqlConnection DBCQConn, DevExpress.Spreadsheet.IWorkbook xWB, string xID6)
        {
            try
            {
                List<ManDocTypeDtl> xLstDocDtl = ManDocTypeDtls.DownLoad(DBCQConn, "SetStatus", xID6);

                List<ManDocType> xLstDocTypes = ManDocTypes.GetList9By6(xID6);
                List<ManDoc> xLstDoc = ManDocs.DLLstByID3or6or9(DBCQConn, xID6);
                List<ManDocStatus> xLstSts = ManDocStatuss.DownLoadByID6(DBCQConn, xID6);

                var xLstDistStatus = xLstSts.Select(p => p.xStatusTypeID).Distinct().ToList();
                List<ManDocStatusType> xLstTypes = ManDocStatusTypes.DownLoad(DBCQConn);
                // --- ReMapName
                for (int i = 0; i < xLstDistStatus.Count; i++)
                {
                    ManDocStatusType xT = xLstTypes.Find(p => p.xID == xLstDistStatus[i]);
                    if (xT != null)
                    {
                        List<ManDocStatus> xLstSts_Upd = xLstSts.FindAll(p => p.xStatusTypeID == xT.xID);
                        for (int m = 0; m < xLstSts_Upd.Count; m++)
                        {
                            xLstSts_Upd[m].xStatusTypeID = xT.xName;
                        }
                    }
                }
                xWB.BeginUpdate();

                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                DevExp.CheckWBStyle(xWB, "BOLD");
                xWS.FreezeRows(0);
                xWS.Rows[0].Style = xWB.Styles["BOLD"];

                DevExpress.Spreadsheet.CellRange xRngHeader = xWS.Range.FromLTRB(0, 0, 20, 0);
                xRngHeader[0].Value = "File Name";
                xRngHeader[1].Value = "Revision No";
                xRngHeader[2].Value = "Status";
                xRngHeader[3].Value = "Timestamp";
                xRngHeader[4].Value = "Date";

                for (int i = 0; i < xLstDocDtl.Count; i++)
                {
                    // Offset 5 here, because Revision No takes a column ahead of Status.
                    xRngHeader[5 + i].Value = xLstDocDtl[i].xValue;
                }


                int j = 0;
                for (int i = 0; i < xLstDocTypes.Count; i++)
                {
                    j += 1;
                    xRngHeader = xWS.Range.FromLTRB(0, j, 20, j);
                    xRngHeader[0].Value = xLstDocTypes[i].xName;
                    xRngHeader[1].Value = "";
                    xRngHeader[2].Value = "";
                    xRngHeader[3].Value = "";
                    xRngHeader[4].Value = "";
                    xRngHeader.Fill.BackgroundColor = System.Drawing.Color.LightGray;

                    var xLstDoc12 = xLstDoc.FindAll(p => p.xID12.Substring(0, 9) == xLstDocTypes[i].xID);
                    for (int k = 0; k < xLstDoc12.Count; k++)
                    {
                        j += 1;
                        xRngHeader = xWS.Range.FromLTRB(0, j, 20, j);

                        // Finds the document's newest record by sorting on timestamp, descending,
                        // and taking the first. Example: records at 10:00, 12:00 and 11:00 yield
                        // the 12:00 record. For equal timestamps, the one downloaded first wins.
                        var xSts_Upd = xLstSts.FindAll(p => p.xDocID12 == xLstDoc12[k].xID12).OrderByDescending(p => p.xTimestamp).ToList();
                        // Null when the document has no record, which is handled by the else
                        // branch.
                        ManDocStatus xSts = xSts_Upd.FirstOrDefault();

                        xRngHeader[0].Value = xLstDoc12[k].xFileName;
                        xRngHeader[1].Value = xLstDoc12[k].xRevisionNo;
                        if (xSts != null)
                        {
                            xRngHeader[2].Value = xSts.xStatusTypeID;
                            xRngHeader[3].Value = xSts.xTimestamp;
                            xRngHeader[4].Value = xSts.xDate;
                            xRngHeader[5].Value = xSts.xV1;
                            xRngHeader[6].Value = xSts.xV2;
                            xRngHeader[7].Value = xSts.xV3;
                            xRngHeader[8].Value = xSts.xV4;
                            xRngHeader[9].Value = xSts.xV5;
                            xRngHeader[10].Value = xSts.xV6;
                            xRngHeader[11].Value = xSts.xV7;
                            xRngHeader[12].Value = xSts.xV8;
                        }
                        else
                        {
                            // Only columns 2 to 4 are blanked. The detail columns stay empty from
                            // the GetUsedRange().Clear() above.
                            xRngHeader[2].Value = "";
                            xRngHeader[3].Value = "";
                            xRngHeader[4].Value = "";
                        }
                    }
                }
                xWS.Columns[0].Width = 300;
                xWS.Columns[1].Width = 300;
                xWS.Columns[2].Width = 300;
                xWS.Columns[3].Width = 300;
                xWS.Columns[4].Width = 300;
                // Column 3 is Timestamp here and is hidden; Date in column 4 stays visible.
                xWS.Columns[3].Visible = false;
            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Three-character current-status sheet: Sub Group, file name, revision, then the latest
        /// record, with detail captions starting at column 6.
        /// </summary>
        public static void PopWS_DocCurStatusByID3(SqlConnection DBCQConn, DevExpress.Spreadsheet.IWorkbook xWB, string xID3)
        {
            try
            {
                List<ManDocTypeDtl> xLstDocDtl = ManDocTypeDtls.DownLoad(DBCQConn, "SetStatus", xID3);

                List<ManDocType> xLstDocTypes = ManDocTypes.DownLoad9ByID3(DBCQConn, xID3);
                List<ManDoc> xLstDoc = ManDocs.DLLstByID3or6or9(DBCQConn, xID3);
                List<ManDocStatus> xLstSts = ManDocStatuss.DownLoadByID3(DBCQConn, xID3);

                var xLstDistStatus = xLstSts.Select(p => p.xStatusTypeID).Distinct().ToList();
                List<ManDocStatusType> xLstTypes = ManDocStatusTypes.DownLoad(DBCQConn);
                // --- ReMapName
                for (int i = 0; i < xLstDistStatus.Count; i++)
                {
                    ManDocStatusType xT = xLstTypes.Find(p => p.xID == xLstDistStatus[i]);
                    if (xT != null)
                    {
                        List<ManDocStatus> xLstSts_Upd = xLstSts.FindAll(p => p.xStatusTypeID == xT.xID);
                        for (int m = 0; m < xLstSts_Upd.Count; m++)
                        {
                            xLstSts_Upd[m].xStatusTypeID = xT.xName;
                        }
                    }
                }
                xWB.BeginUpdate();

                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                DevExp.CheckWBStyle(xWB, "BOLD");
                xWS.FreezePanes(0, 1);
                xWS.Rows[0].Style = xWB.Styles["BOLD"];

                DevExpress.Spreadsheet.CellRange xRngHeader = xWS.Range.FromLTRB(0, 0, 20, 0);
                xRngHeader[0].Value = "Sub Group";
                xRngHeader[1].Value = "File Name";
                xRngHeader[2].Value = "Revision No";
                xRngHeader[3].Value = "Status";
                xRngHeader[4].Value = "Timestamp";
                xRngHeader[5].Value = "Date";

                for (int i = 0; i < xLstDocDtl.Count; i++)
                {
                    xRngHeader[6 + i].Value = xLstDocDtl[i].xValue;
                }

                int j = 0;
                for (int i = 0; i < xLstDocTypes.Count; i++)
                {
                    string xSubGrp = ManDocTypes.xGetNameFromID(DBCQConn, xLstDocTypes[i].xID.Substring(0, 6));
                    j += 1;
                    xRngHeader = xWS.Range.FromLTRB(0, j, 20, j);
                    xRngHeader[0].Value = xSubGrp;
                    xRngHeader[1].Value = xLstDocTypes[i].xName;
                    xRngHeader[2].Value = "";
                    xRngHeader[3].Value = "";
                    xRngHeader[4].Value = "";
                    xRngHeader[5].Value = "";
                    xRngHeader.Fill.BackgroundColor = System.Drawing.Color.LightGray;

                    var xLstDoc12 = xLstDoc.FindAll(p => p.xID12.Substring(0, 9) == xLstDocTypes[i].xID);
                    for (int k = 0; k < xLstDoc12.Count; k++)
                    {
                        // Latest record per document, picked the same way as in the six-character
                        // version.
                        var xSts_Upd = xLstSts.FindAll(p => p.xDocID12 == xLstDoc12[k].xID12).OrderByDescending(p => p.xTimestamp).ToList();
                        ManDocStatus xSts = xSts_Upd.FirstOrDefault();

                        j += 1;
                        xRngHeader = xWS.Range.FromLTRB(0, j, 20, j);
                        xRngHeader[0].Value = xSubGrp;
                        xRngHeader[1].Value = xLstDoc12[k].xFileName;
                        xRngHeader[2].Value = xLstDoc12[k].xRevisionNo;
                        if (xSts != null)
                        {
                            xRngHeader[3].Value = xSts.xStatusTypeID;
                            xRngHeader[4].Value = xSts.xTimestamp;
                            xRngHeader[5].Value = xSts.xDate;
                            xRngHeader[6].Value = xSts.xV1;
                            xRngHeader[7].Value = xSts.xV2;
                            xRngHeader[8].Value = xSts.xV3;
                            xRngHeader[9].Value = xSts.xV4;
                            xRngHeader[10].Value = xSts.xV5;
                            xRngHeader[11].Value = xSts.xV6;
                            xRngHeader[12].Value = xSts.xV7;
                            xRngHeader[13].Value = xSts.xV8;
                        }
                        else
                        {
                            xRngHeader[3].Value = "";
                            xRngHeader[4].Value = "";
                            xRngHeader[5].Value = "";
                        }
                    }
                }
                xWS.Columns[0].Width = 300;
                xWS.Columns[1].Width = 300;
                xWS.Columns[2].Width = 300;
                xWS.Columns[3].Width = 300;
                // Column 4 is Timestamp here and is hidden; only columns 0 to 3 are widened.
                xWS.Columns[4].Visible = false;
            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Database-wide current-status sheet with Group and Sub Group columns and fixed V1 to V8
        /// captions in columns 7 to 14.
        /// </summary>
        public static void PopWS_DocCurStatusByAll(SqlConnection DBCQConn, DevExpress.Spreadsheet.IWorkbook xWB)
        {
            try
            {
                List<ManDocType> xLstDocTypes = ManDocTypes.DownLoad9(DBCQConn);
                List<ManDoc> xLstDoc = ManDocs.DLLstByAll(DBCQConn);
                List<ManDocStatus> xLstSts = ManDocStatuss.xDownLoad(DBCQConn);

                var xLstDistStatus = xLstSts.Select(p => p.xStatusTypeID).Distinct().ToList();
                List<ManDocStatusType> xLstTypes = ManDocStatusTypes.DownLoad(DBCQConn);
                // --- ReMapName
                for (int i = 0; i < xLstDistStatus.Count; i++)
                {
                    ManDocStatusType xT = xLstTypes.Find(p => p.xID == xLstDistStatus[i]);
                    if (xT != null)
                    {
                        List<ManDocStatus> xLstSts_Upd = xLstSts.FindAll(p => p.xStatusTypeID == xT.xID);
                        for (int m = 0; m < xLstSts_Upd.Count; m++)
                        {
                            xLstSts_Upd[m].xStatusTypeID = xT.xName;
                        }
                    }
                }
                xWB.BeginUpdate();

                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                DevExp.CheckWBStyle(xWB, "BOLD");
                xWS.FreezePanes(0, 2);
                xWS.Rows[0].Style = xWB.Styles["BOLD"];

                DevExpress.Spreadsheet.CellRange xRngHeader = xWS.Range.FromLTRB(0, 0, 20, 0);
                xRngHeader[0].Value = "Group";
                xRngHeader[1].Value = "Sub Group";
                xRngHeader[2].Value = "File Name";
                xRngHeader[3].Value = "Revision No";
                xRngHeader[4].Value = "Status";
                xRngHeader[5].Value = "Timestamp";
                xRngHeader[6].Value = "Date";
                xRngHeader[7].Value = "V1";
                xRngHeader[8].Value = "V2";
                xRngHeader[9].Value = "V3";
                xRngHeader[10].Value = "V4";
                xRngHeader[11].Value = "V5";
                xRngHeader[12].Value = "V6";
                xRngHeader[13].Value = "V7";
                xRngHeader[14].Value = "V8";

                int j = 0;
                for (int i = 0; i < xLstDocTypes.Count; i++)
                {
                    // Group and sub-group names come from the type ID's three- and six-character
                    // prefixes, looked up once per type.
                    string xGrp = ManDocTypes.xGetNameFromID(DBCQConn, xLstDocTypes[i].xID.Substring(0, 3));
                    string xSubGrp = ManDocTypes.xGetNameFromID(DBCQConn, xLstDocTypes[i].xID.Substring(0, 6));
                    j += 1;
                    xRngHeader = xWS.Range.FromLTRB(0, j, 20, j);
                    xRngHeader[0].Value = xGrp;
                    xRngHeader[1].Value = xSubGrp;
                    xRngHeader[2].Value = xLstDocTypes[i].xName;
                    xRngHeader[3].Value = "";
                    xRngHeader[4].Value = "";
                    xRngHeader[5].Value = "";
                    xRngHeader[6].Value = "";
                    xRngHeader.Fill.BackgroundColor = System.Drawing.Color.LightGray;

                    var xLstDoc12 = xLstDoc.FindAll(p => p.xID12.Substring(0, 9) == xLstDocTypes[i].xID);
                    for (int k = 0; k < xLstDoc12.Count; k++)
                    {
                        // Newest record for this document, taken from the database-wide status
                        // list.
                        var xSts_Upd = xLstSts.FindAll(p => p.xDocID12 == xLstDoc12[k].xID12).OrderByDescending(p => p.xTimestamp).ToList();
                        ManDocStatus xSts = xSts_Upd.FirstOrDefault();

                        j += 1;
                        xRngHeader = xWS.Range.FromLTRB(0, j, 20, j);
                        xRngHeader[0].Value = xGrp;
                        xRngHeader[1].Value = xSubGrp;
                        xRngHeader[2].Value = xLstDoc12[k].xFileName;
                        xRngHeader[3].Value = xLstDoc12[k].xRevisionNo;
                        if (xSts != null)
                        {
                            xRngHeader[4].Value = xSts.xStatusTypeID;
                            xRngHeader[5].Value = xSts.xTimestamp;
                            xRngHeader[6].Value = xSts.xDate;
                            xRngHeader[7].Value = xSts.xV1;
                            xRngHeader[8].Value = xSts.xV2;
                            xRngHeader[9].Value = xSts.xV3;
                            xRngHeader[10].Value = xSts.xV4;
                            xRngHeader[11].Value = xSts.xV5;
                            xRngHeader[12].Value = xSts.xV6;
                            xRngHeader[13].Value = xSts.xV7;
                            xRngHeader[14].Value = xSts.xV8;
                        }
                        else
                        {
                            xRngHeader[4].Value = "";
                            xRngHeader[5].Value = "";
                            xRngHeader[6].Value = "";
                        }
                    }
                }
                xWS.Columns[0].Width = 300;
                xWS.Columns[1].Width = 300;
                xWS.Columns[2].Width = 300;
                xWS.Columns[3].Width = 300;
                xWS.Columns[4].Width = 300;
                // Column 5 is Timestamp in this layout and is hidden.
                xWS.Columns[5].Visible = false;
            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Current-status tree for a six-character group: type roots, with one leaf per document
        /// carrying its newest record. Unlike the worksheet form, a document with no record gets no
        /// node.
        /// </summary>
        public static void PopTL_DocCurStatusByID6(SqlConnection DBCQConn, DevExpress.XtraTreeList.TreeList TL, string xID6)
        {
            try
            {
                List<ManDocTypeDtl> xLstDocDtl = ManDocTypeDtls.DownLoad(DBCQConn, "SetStatus", xID6);

                List<ManDocType> xLstDocTypes = ManDocTypes.GetList9By6(xID6);
                List<ManDoc> xLstDoc = ManDocs.DLLstByID3or6or9(DBCQConn, xID6);
                List<ManDocStatus> xLstSts = ManDocStatuss.DownLoadByID6(DBCQConn, xID6);

                var xLstDistStatus = xLstSts.Select(p => p.xStatusTypeID).Distinct().ToList();
                List<ManDocStatusType> xLstTypes = ManDocStatusTypes.DownLoad(DBCQConn);
                // --- ReMapName
                for (int i = 0; i < xLstDistStatus.Count; i++)
                {
                    ManDocStatusType xT = xLstTypes.Find(p => p.xID == xLstDistStatus[i]);
                    if (xT != null)
                    {
                        List<ManDocStatus> xLstSts_Upd = xLstSts.FindAll(p => p.xStatusTypeID == xT.xID);
                        for (int j = 0; j < xLstSts_Upd.Count; j++)
                        {
                            xLstSts_Upd[j].xStatusTypeID = xT.xName;
                        }
                    }
                }

                TL.BeginUpdate();

                TL.Columns.Clear();

                var xCol = TL.Columns.Add();
                xCol.Name = "xDocID12";
                xCol.Caption = "File Name";
                xCol.VisibleIndex = 0;
                xCol.Width = 400;

                xCol = TL.Columns.Add();
                xCol.Name = "xRevisionNo";
                xCol.Caption = "Revision No";
                xCol.VisibleIndex = 1;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xStatus";
                xCol.Caption = "Status";
                xCol.VisibleIndex = 2;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xTimestamp";
                xCol.Caption = "Timestamp";
                xCol.VisibleIndex = 3;
                xCol.Width = 200;
                xCol.Visible = false;

                xCol = TL.Columns.Add();
                xCol.Name = "xDate";
                xCol.Caption = "Date";
                xCol.VisibleIndex = 4;
                xCol.Width = 200;

                for (int i = 0; i < xLstDocDtl.Count; i++)
                {
                    xCol = TL.Columns.Add();
                    xCol.Caption = xLstDocDtl[i].xValue;
                    // Detail columns start at visible index 5, after Date. Node positions 5 to 12
                    // carry xV1 to xV8 into them.
                    xCol.VisibleIndex = i + 5;
                    xCol.OptionsColumn.AllowEdit = false;
                }
                TL.EndUpdate();

                TL.Nodes.Clear();
                TL.BeginUnboundLoad();
                for (int i = 0; i < xLstDocTypes.Count; i++)
                {
                    // Type root with thirteen entries: five fixed columns plus eight value slots.
                    TreeListNode xTLNode0_0 = TL.AppendNode(new object[] { xLstDocTypes[i].xName, "",
                                                                            "", "", "", "", "","","","","", "", "" }, null);
                    var xLstDoc12 = xLstDoc.FindAll(p => p.xID12.Substring(0, 9) == xLstDocTypes[i].xID);
                    for (int j = 0; j < xLstDoc12.Count; j++)
                    {
                        var xSts_Upd = xLstSts.FindAll(p => p.xDocID12 == xLstDoc12[j].xID12).OrderByDescending(p => p.xTimestamp).ToList();
                        // A document with no record is skipped here, so only documents with at
                        // least one record appear in the tree.
                        if (xSts_Upd.Count > 0)
                        {
                            // The Count test above means First() finds an element, and that
                            // element is the newest record.
                            ManDocStatus xSts = xSts_Upd.First();
                            if (xSts != null)
                            {
                                TL.AppendNode(new object[] { xLstDoc12[j].xFileName, xLstDoc12[j].xRevisionNo, xSts.xStatusTypeID, xSts.xTimestamp, xSts.xDate,
                                                                            xSts.xV1,xSts.xV2,xSts.xV3,xSts.xV4,xSts.xV5,
                                                                            xSts.xV6,xSts.xV7,xSts.xV8 }, xTLNode0_0);
                            }
                            else
                            {
                                TL.AppendNode(new object[] { xLstDoc12[j].xFileName, xLstDoc12[j].xRevisionNo,
                                                                            "", "", "", "", "","","","","", "", "" }, xTLNode0_0);
                            }
                        }
                    }

                }
                TL.EndUnboundLoad();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Three-character current-status tree: sub-group roots, type children, and one leaf per
        /// document with its newest record. Documents without records are left out.
        /// </summary>
        public static void PopTL_DocCurStatusByID3(SqlConnection DBCQConn, DevExpress.XtraTreeList.TreeList TL, string xID3)
        {
            try
            {
                List<ManDocTypeDtl> xLstDocDtl = ManDocTypeDtls.DownLoad(DBCQConn, "SetStatus", xID3);

                List<ManDocType> xLstDocTypes6 = ManDocTypes.DownLoad6By3(DBCQConn, xID3);
                List<ManDocType> xLstDocTypes = ManDocTypes.DownLoad9ByID3(DBCQConn, xID3);
                List<ManDoc> xLstDoc = ManDocs.DLLstByID3or6or9(DBCQConn, xID3);
                List<ManDocStatus> xLstSts = ManDocStatuss.DownLoadByID3(DBCQConn, xID3);

                var xLstDistStatus = xLstSts.Select(p => p.xStatusTypeID).Distinct().ToList();
                List<ManDocStatusType> xLstTypes = ManDocStatusTypes.DownLoad(DBCQConn);
                // --- ReMapName
                for (int i = 0; i < xLstDistStatus.Count; i++)
                {
                    ManDocStatusType xT = xLstTypes.Find(p => p.xID == xLstDistStatus[i]);
                    if (xT != null)
                    {
                        List<ManDocStatus> xLstSts_Upd = xLstSts.FindAll(p => p.xStatusTypeID == xT.xID);
                        for (int j = 0; j < xLstSts_Upd.Count; j++)
                        {
                            xLstSts_Upd[j].xStatusTypeID = xT.xName;
                        }
                    }
                }
                TL.BeginUpdate();

                TL.Columns.Clear();

                var xCol = TL.Columns.Add();
                xCol.Name = "xDocID12";
                xCol.Caption = "File Name";
                xCol.VisibleIndex = 0;
                xCol.Width = 400;

                xCol = TL.Columns.Add();
                xCol.Name = "xRevisionNo";
                xCol.Caption = "Revision No";
                xCol.VisibleIndex = 1;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xStatus";
                xCol.Caption = "Status";
                xCol.VisibleIndex = 2;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xTimestamp";
                xCol.Caption = "Timestamp";
                xCol.VisibleIndex = 3;
                xCol.Width = 200;
                xCol.Visible = false;

                xCol = TL.Columns.Add();
                xCol.Name = "xDate";
                xCol.Caption = "Date";
                xCol.VisibleIndex = 4;
                xCol.Width = 200;

                for (int i = 0; i < xLstDocDtl.Count; i++)
                {
                    xCol = TL.Columns.Add();
                    xCol.Caption = xLstDocDtl[i].xValue;
                    xCol.VisibleIndex = i + 5;
                    xCol.OptionsColumn.AllowEdit = false;
                }
                TL.EndUpdate();

                TL.Nodes.Clear();
                TL.BeginUnboundLoad();
                for (int i = 0; i < xLstDocTypes6.Count; i++)
                {
                    // Sub-group root with '-' in the Revision No, Status and Timestamp cells.
                    TreeListNode xTLNode0_0 = TL.AppendNode(new object[] { xLstDocTypes6[i].xName, "-",
                                                                            "-", "-", "", "", "","","","","", "", "" }, null);
                    var xLstDocTypes9 = xLstDocTypes.FindAll(p => p.xID.Substring(0, 6) == xLstDocTypes6[i].xID);
                    for (int j = 0; j < xLstDocTypes9.Count; j++)
                    {
                        var xLstDoc12 = xLstDoc.FindAll(p => p.xID12.Substring(0, 9) == xLstDocTypes9[j].xID);
                        // Type node with '-' in the Revision No and Status cells.
                        TreeListNode xTLNode0_1 = TL.AppendNode(new object[] { xLstDocTypes9[j].xName, "-",
                                                                            "-", "", "", "", "","","","","", "" }, xTLNode0_0);
                        for (int k = 0; k < xLstDoc12.Count; k++)
                        {
                            // Newest record for this document, picked by a descending timestamp
                            // sort.
                            var xSts_Upd = xLstSts.FindAll(p => p.xDocID12 == xLstDoc12[k].xID12).OrderByDescending(p => p.xTimestamp).ToList();
                            if (xSts_Upd.Count > 0)
                            {
                                ManDocStatus xSts = xSts_Upd.First();
                                if (xSts != null)
                                {
                                    TL.AppendNode(new object[] { xLstDoc12[k].xFileName, xLstDoc12[k].xRevisionNo, xSts.xStatusTypeID, xSts.xTimestamp, xSts.xDate,
                                                                            xSts.xV1,xSts.xV2,xSts.xV3,xSts.xV4,xSts.xV5,
                                                                            xSts.xV6,xSts.xV7,xSts.xV8 }, xTLNode0_1);
                                }
                                else
                                {
                                    TL.AppendNode(new object[] { xLstDoc12[k].xFileName, xLstDoc12[k].xRevisionNo,
                                                                             "", "", "", "","","","","", "", "","" }, xTLNode0_1);
                                }
                            }
                        }

                    }
                }
                TL.EndUnboundLoad();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Database-wide current-status tree: group, sub-group, type and document nodes, with each
        /// document's newest record as its single child. A document node is appended for every
        /// document, even one with no record.
        /// </summary>
        public static void PopTL_DocCurStatusByAll(SqlConnection DBCQConn, DevExpress.XtraTreeList.TreeList TL)
        {
            try
            {
                List<ManDocType> xLstDocTypes = ManDocTypes.DownLoadAll(DBCQConn);
                List<ManDoc> xLstDoc = ManDocs.DLLstByAll(DBCQConn);
                List<ManDocStatus> xLstSts = ManDocStatuss.xDownLoad(DBCQConn);

                var xLstDistStatus = xLstSts.Select(p => p.xStatusTypeID).Distinct().ToList();
                List<ManDocStatusType> xLstTypes = ManDocStatusTypes.DownLoad(DBCQConn);
                // --- ReMapName
                for (int i = 0; i < xLstDistStatus.Count; i++)
                {
                    ManDocStatusType xT = xLstTypes.Find(p => p.xID == xLstDistStatus[i]);
                    if (xT != null)
                    {
                        List<ManDocStatus> xLstSts_Upd = xLstSts.FindAll(p => p.xStatusTypeID == xT.xID);
                        for (int j = 0; j < xLstSts_Upd.Count; j++)
                        {
                            xLstSts_Upd[j].xStatusTypeID = xT.xName;
                        }
                    }
                }

                TL.BeginUpdate();

                TL.Columns.Clear();

                var xCol = TL.Columns.Add();
                xCol.Name = "xDocID12";
                xCol.Caption = "File Name";
                xCol.VisibleIndex = 0;
                xCol.Width = 400;

                xCol = TL.Columns.Add();
                xCol.Name = "xRevisionNo";
                xCol.Caption = "Revision No";
                xCol.VisibleIndex = 1;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xStatus";
                xCol.Caption = "Status";
                xCol.VisibleIndex = 2;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xTimestamp";
                xCol.Caption = "Timestamp";
                xCol.VisibleIndex = 3;
                xCol.Width = 200;
                xCol.Visible = false;

                xCol = TL.Columns.Add();
                xCol.Name = "xDate";
                xCol.Caption = "Date";
                xCol.VisibleIndex = 4;
                xCol.Width = 200;

                // A Remark column at index 5 shifts V1..V8 to indexes 6-13. The leaves leave the
                // Remark cell empty.
                xCol = TL.Columns.Add();
                xCol.Name = "xRemark";
                xCol.Caption = "Remark";
                xCol.VisibleIndex = 5;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xV1";
                xCol.Caption = "V1";
                xCol.VisibleIndex = 6;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xV2";
                xCol.Caption = "V2";
                xCol.VisibleIndex = 7;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xV3";
                xCol.Caption = "V3";
                xCol.VisibleIndex = 8;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xV4";
                xCol.Caption = "V4";
                xCol.VisibleIndex = 9;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xV5";
                xCol.Caption = "V5";
                xCol.VisibleIndex = 10;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xV6";
                xCol.Caption = "V6";
                xCol.VisibleIndex = 11;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xV7";
                xCol.Caption = "V7";
                xCol.VisibleIndex = 12;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;

                xCol = TL.Columns.Add();
                xCol.Name = "xV8";
                xCol.Caption = "V8";
                xCol.VisibleIndex = 13;
                xCol.OptionsColumn.AllowEdit = false;
                xCol.Width = 200;
                TL.EndUpdate();

                TL.Nodes.Clear();
                TL.BeginUnboundLoad();
                // Roots are only the three-character type IDs; the deeper levels test Length
                // before calling Substring.
                var xLstDocTypes3 = xLstDocTypes.FindAll(p => p.xID.Length == 3);
                for (int i = 0; i < xLstDocTypes3.Count; i++)
                {
                    TreeListNode xTLNode0_0 = TL.AppendNode(new object[] { xLstDocTypes3[i].xName, "",
                                                                            "", "", "", "", "","","","","", "", "" }, null);
                    var xLstDocTypes6 = xLstDocTypes.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLstDocTypes3[i].xID);
                    for (int j = 0; j < xLstDocTypes6.Count; j++)
                    {
                        TreeListNode xTLNode0_1 = TL.AppendNode(new object[] { xLstDocTypes6[j].xName, "",
                                                                            "", "", "", "", "","","","","", "", "" }, xTLNode0_0);
                        var xLstDocTypes9 = xLstDocTypes.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLstDocTypes6[j].xID);
                        for (int k = 0; k < xLstDocTypes9.Count; k++)
                        {
                            TreeListNode xTLNode0_2 = TL.AppendNode(new object[] { xLstDocTypes9[k].xName, "",
                                                                            "", "", "", "", "","","","","", "", "" }, xTLNode0_1);
                            var xLstDoc12 = xLstDoc.FindAll(p => p.xID12.Substring(0, 9) == xLstDocTypes9[k].xID);
                            for (int xItr = 0; xItr < xLstDoc12.Count; xItr++)
                            {
                                // The document node shows only the file name; its revision and
                                // status appear on the single child below.
                                TreeListNode xTLNode0_3 = TL.AppendNode(new object[] { xLstDoc12[xItr].xFileName, "",
                                                                            "", "", "", "", "","","","","", "", "" }, xTLNode0_2);
                                var xSts_Upd = xLstSts.FindAll(p => p.xDocID12 == xLstDoc12[xItr].xID12).OrderByDescending(p => p.xTimestamp).ToList();
                                if (xSts_Upd.Count > 0)
                                {
                                    ManDocStatus xSts = xSts_Upd.First();
                                    if (xSts != null)
                                    {
                                        // Fourteen entries, one for each column added above: file
                                        // name, revision, status name, timestamp, date, the Remark
                                        // blank, then xV1 to xV8.
                                        TL.AppendNode(new object[] { xLstDoc12[xItr].xFileName, xLstDoc12[xItr].xRevisionNo, xSts.xStatusTypeID, xSts.xTimestamp, xSts.xDate, "",
                                                                            xSts.xV1,xSts.xV2,xSts.xV3,xSts.xV4,xSts.xV5,
                                                                            xSts.xV6,xSts.xV7,xSts.xV8 }, xTLNode0_3);
                                    }
                                    else
                                    {
                                        TL.AppendNode(new object[] { xLstDoc12[xItr].xFileName, xLstDoc12[xItr].xRevisionNo,
                                                                            "", "", "", "", "","","","","", "" }, xTLNode0_3);
                                    }
                                }
                            }

                        }
                    }
                }
                TL.EndUnboundLoad();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lists the relation records of a six-character group by type. Each nine-character type
        /// gets one row with its name in column 0, and the revision and file name of a related
        /// document in columns 1 and 2. Rows come only from types, never from relations.
        /// </summary>
        public static void PopWS_DocRelForContByID6(SqlConnection DBCQConn, DevExpress.Spreadsheet.IWorkbook xWB, string xID6)
        {
            try
            {
                List<ManDocType> xLstDocTypes = ManDocTypes.GetList9By6(xID6);
                List<ManDoc> xLstDoc = ManDocs.DLLstByID3or6or9(DBCQConn, xID6);
                List<ManDocStatus> xLstSts = ManDocStatuss.DownLoadByID6(DBCQConn, xID6);

                var xLstDistStatus = xLstSts.Select(p => p.xStatusTypeID).Distinct().ToList();
                // Relation records for the group. Each carries the 12-character document ID used
                // to join to xLstDoc.
                List<ManDocRel> xLstDocRel = ManDocRels.xDownLoadByID6(DBCQConn, xID6);

                xWB.BeginUpdate();

                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                DevExp.CheckWBStyle(xWB, "BOLD");
                xWS.FreezeRows(0);
                xWS.Rows[0].Style = xWB.Styles["BOLD"];

                // The header range is five cells wide, columns 0 to 4, in the relation reports.
                DevExpress.Spreadsheet.CellRange xRngHeader = xWS.Range.FromLTRB(0, 0, 4, 0);
                xRngHeader[0].Value = "Name";
                xRngHeader[1].Value = "Revision No";
                xRngHeader[2].Value = "File Name";

                int j = 0;
                for (int i = 0; i < xLstDocTypes.Count; i++)
                {
                    j += 1;
                    xRngHeader = xWS.Range.FromLTRB(0, j, 4, j);
                    xRngHeader[0].Value = xLstDocTypes[i].xName;

                    // Relations whose document ID begins with this type's nine-character ID.
                    var xLstDocRel12 = xLstDocRel.FindAll(p => p.xDocID12.Substring(0, 9) == xLstDocTypes[i].xID);
                    for (int k = 0; k < xLstDocRel12.Count; k++)
                    {
                        // First document with exactly this ID. A relation whose document is not in
                        // xLstDoc writes nothing, leaving the row with just the type name.
                        var xDoc = xLstDoc.Find(p => p.xID12 == xLstDocRel12[k].xDocID12);
                        if (xDoc != null)
                        {
                            // Written into the type's own row j, not a new row. With two matching
                            // relations, the second one's revision and file name replace the
                            // first's.
                            xRngHeader[1].Value = xDoc.xRevisionNo;
                            xRngHeader[2].Value = xDoc.xFileName;
                        }
                    }
                }
                xWS.Columns[0].Width = 300;
                xWS.Columns[1].Width = 300;
                xWS.Columns[2].Width = 300;
            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }
        public static void PopWS_DocRelForContByID3(SqlConnection DBCQConn, DevExpress.Spreadsheet.IWorkbook xWB, string xID3)
        {
            try
            {
                List<ManDocType> xLstDocTypes = ManDocTypes.DownLoad9ByID3(DBCQConn, xID3);
                List<ManDoc> xLstDoc = ManDocs.DLLstByID3or6or9(DBCQConn, xID3);
                List<ManDocStatus> xLstSts = ManDocStatuss.DownLoadByID3(DBCQConn, xID3);

                var xLstDistStatus = xLstSts.Select(p => p.xStatusTypeID).Distinct().ToList();
                List<ManDocRel> xLstDocRel = ManDocRels.xDownLoadByID3(DBCQConn, xID3);

                xWB.BeginUpdate();

                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                DevExp.CheckWBStyle(xWB, "BOLD");
                // Freezes the header row and column 0, the sub-group names.
                xWS.FreezePanes(0, 0);
                xWS.Rows[0].Style = xWB.Styles["BOLD"];

                DevExpress.Spreadsheet.CellRange xRngHeader = xWS.Range.FromLTRB(0, 0, 4, 0);
                xRngHeader[0].Value = "Sub Group";
                xRngHeader[1].Value = "Name";
                xRngHeader[2].Value = "Revision No";
                xRngHeader[3].Value = "File Name";

                int j = 0;
                for (int i = 0; i < xLstDocTypes.Count; i++)
                {
                    // Sub-group name from the type ID's six-character prefix, written in column 0
                    // of the type's row.
                    string xSubGrp = ManDocTypes.xGetNameFromID(DBCQConn, xLstDocTypes[i].xID.Substring(0, 6));

                    j += 1;
                    xRngHeader = xWS.Range.FromLTRB(0, j, 4, j);
                    xRngHeader[0].Value = xSubGrp;
                    xRngHeader[1].Value = xLstDocTypes[i].xName;

                    var xLstDocRel12 = xLstDocRel.FindAll(p => p.xDocID12.Substring(0, 9) == xLstDocTypes[i].xID);
                    for (int k = 0; k < xLstDocRel12.Count; k++)
                    {
                        // Finds the related document in the group's document list; when it is not
                        // found, only the sub-group and type names fill the row.
                        var xDoc = xLstDoc.Find(p => p.xID12 == xLstDocRel12[k].xDocID12);
                        if (xDoc != null)
                        {
                            xRngHeader[2].Value = xDoc.xRevisionNo;
                            xRngHeader[3].Value = xDoc.xFileName;
                        }
                    }
                }
                xWS.Columns[0].Width = 300;
                xWS.Columns[1].Width = 300;
                xWS.Columns[2].Width = 300;
                xWS.Columns[3].Width = 300;
            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }
        public static void PopWS_DocRelForContByAll(SqlConnection DBCQConn, DevExpress.Spreadsheet.IWorkbook xWB)
        {
            try
            {
                List<ManDocType> xLstDocTypes = ManDocTypes.DownLoad9(DBCQConn);
                List<ManDoc> xLstDoc = ManDocs.DLLstByAll(DBCQConn);
                List<ManDocStatus> xLstSts = ManDocStatuss.xDownLoad(DBCQConn);

                var xLstDistStatus = xLstSts.Select(p => p.xStatusTypeID).Distinct().ToList();
                List<ManDocRel> xLstDocRel = ManDocRels.xDownLoad(DBCQConn);

                xWB.BeginUpdate();

                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                DevExp.CheckWBStyle(xWB, "BOLD");
                // Freezes the header row and columns 0 to 1, the group and sub-group names.
                xWS.FreezePanes(0, 1);
                xWS.Rows[0].Style = xWB.Styles["BOLD"];

                DevExpress.Spreadsheet.CellRange xRngHeader = xWS.Range.FromLTRB(0, 0, 4, 0);
                xRngHeader[0].Value = "Group";
                xRngHeader[1].Value = "Sub Group";
                xRngHeader[2].Value = "Name";
                xRngHeader[3].Value = "Revision No";
                xRngHeader[4].Value = "File Name";

                int j = 0;
                for (int i = 0; i < xLstDocTypes.Count; i++)
                {
                    string xGrp = ManDocTypes.xGetNameFromID(DBCQConn, xLstDocTypes[i].xID.Substring(0, 3));
                    string xSubGrp = ManDocTypes.xGetNameFromID(DBCQConn, xLstDocTypes[i].xID.Substring(0, 6));

                    j += 1;
                    xRngHeader = xWS.Range.FromLTRB(0, j, 4, j);
                    xRngHeader[0].Value = xGrp;
                    xRngHeader[1].Value = xSubGrp;
                    xRngHeader[2].Value = xLstDocTypes[i].xName;

                    // Relations matched to this nine-character type by the prefix of their
                    // document ID.
                    var xLstDocRel12 = xLstDocRel.FindAll(p => p.xDocID12.Substring(0, 9) == xLstDocTypes[i].xID);
                    for (int k = 0; k < xLstDocRel12.Count; k++)
                    {
                        var xDoc = xLstDoc.Find(p => p.xID12 == xLstDocRel12[k].xDocID12);
                        if (xDoc != null)
                        {
                            xRngHeader[3].Value = xDoc.xRevisionNo;
                            xRngHeader[4].Value = xDoc.xFileName;
                        }
                    }
                }
                xWS.Columns[0].Width = 300;
                xWS.Columns[1].Width = 300;
                xWS.Columns[2].Width = 300;
                xWS.Columns[3].Width = 300;
                xWS.Columns[4].Width = 300;
            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Flat tree for a six-character group's relations. Each relation whose document is found
        /// becomes one top-level node showing the type name, revision and file name. A type without
        /// relations adds nothing.
        /// </summary>
        public static void PopTL_DocRelForContByID6(SqlConnection DBCQConn, DevExpress.XtraTreeList.TreeList TL, string xID6)
        {
            try
            {
                List<ManDocType> xLstDocTypes = ManDocTypes.GetList9By6(xID6);
                List<ManDoc> xLstDoc = ManDocs.DLLstByID3or6or9(DBCQConn, xID6);
                List<ManDocStatus> xLstSts = ManDocStatuss.DownLoadByID6(DBCQConn, xID6);

                var xLstDistStatus = xLstSts.Select(p => p.xStatusTypeID).Distinct().ToList();
                List<ManDocRel> xLstDocRel = ManDocRels.xDownLoadByID6(DBCQConn, xID6);


                TL.BeginUpdate();

                TL.Columns.Clear();

                var xCol = TL.Columns.Add();
                xCol.Name = "xDocID12";
                xCol.Caption = "Name";
                xCol.VisibleIndex = 0;
                xCol.Width = 400;

                xCol = TL.Columns.Add();
                xCol.Name = "xRevisionNo";
                xCol.Caption = "Revision No";
                xCol.VisibleIndex = 1;
                xCol.Width = 400;

                xCol = TL.Columns.Add();
                xCol.Name = "xFileName";
                xCol.Caption = "File Name";
                xCol.VisibleIndex = 2;
                xCol.Width = 400;

                TL.EndUpdate();

                TL.Nodes.Clear();
                TL.BeginUnboundLoad();
                for (int i = 0; i < xLstDocTypes.Count; i++)
                {
                    var xLstDocRel12 = xLstDocRel.FindAll(p => p.xDocID12.Substring(0, 9) == xLstDocTypes[i].xID);
                    for (int j = 0; j < xLstDocRel12.Count; j++)
                    {
                        var xDoc = xLstDoc.Find(p => p.xID12 == xLstDocRel12[j].xDocID12);
                        if (xDoc != null)
                        {
                            // A null parent makes every entry a root. The three values match the
                            // three columns.
                            TL.AppendNode(new object[] { xLstDocTypes[i].xName, xDoc.xRevisionNo, xDoc.xFileName }, null);
                        }
                    }
                }

                TL.EndUnboundLoad();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Relations tree for a three-character group: sub-group roots, type children, and one leaf
        /// per related document found in xLstDoc, repeating the type name in its first cell.
        /// </summary>
        public static void PopTL_DocRelForContByID3(SqlConnection DBCQConn, DevExpress.XtraTreeList.TreeList TL, string xID3)
        {
            try
            {
                List<ManDocType> xLstDocTypes6 = ManDocTypes.DownLoad6By3(DBCQConn, xID3);
                List<ManDocType> xLstDocTypes = ManDocTypes.DownLoad9ByID3(DBCQConn, xID3);
                List<ManDoc> xLstDoc = ManDocs.DLLstByID3or6or9(DBCQConn, xID3);
                List<ManDocStatus> xLstSts = ManDocStatuss.DownLoadByID3(DBCQConn, xID3);

                var xLstDistStatus = xLstSts.Select(p => p.xStatusTypeID).Distinct().ToList();
                List<ManDocRel> xLstDocRel = ManDocRels.xDownLoadByID3(DBCQConn, xID3);

                TL.BeginUpdate();

                TL.Columns.Clear();

                var xCol = TL.Columns.Add();
                xCol.Name = "xDocID12";
                xCol.Caption = "Name";
                xCol.VisibleIndex = 0;
                xCol.Width = 400;

                xCol = TL.Columns.Add();
                xCol.Name = "xRevisionNo";
                xCol.Caption = "Revision No";
                xCol.VisibleIndex = 1;
                xCol.Width = 400;

                xCol = TL.Columns.Add();
                xCol.Name = "xFileName";
                xCol.Caption = "File Name";
                xCol.VisibleIndex = 2;
                xCol.Width = 400;

                TL.EndUpdate();

                TL.Nodes.Clear();
                TL.BeginUnboundLoad();
                for (int i = 0; i < xLstDocTypes6.Count; i++)
                {
                    // '-' fills the Revision No and File Name cells of the sub-group and type
                    // nodes.
                    TreeListNode xTLNode0_0 = TL.AppendNode(new object[] { xLstDocTypes6[i].xName, "-",
                                                                            "-" }, null);
                    var xLstDocTypes9 = xLstDocTypes.FindAll(p => p.xID.Substring(0, 6) == xLstDocTypes6[i].xID);
                    for (int j = 0; j < xLstDocTypes9.Count; j++)
                    {
                        TreeListNode xTLNode0_1 = TL.AppendNode(new object[] { xLstDocTypes9[j].xName, "-",
                                                                            "-" }, xTLNode0_0);
                        // Relations whose document ID starts with this type's ID; each one found
                        // in xLstDoc becomes a leaf.
                        var xLstDocRel12 = xLstDocRel.FindAll(p => p.xDocID12.Substring(0, 9) == xLstDocTypes9[j].xID);
                        for (int k = 0; k < xLstDocRel12.Count; k++)
                        {
                            var xDoc = xLstDoc.Find(p => p.xID12 == xLstDocRel12[k].xDocID12);
                            if (xDoc != null)
                            {
                                TL.AppendNode(new object[] { xLstDocTypes9[j].xName, xDoc.xRevisionNo, xDoc.xFileName }, xTLNode0_1);
                            }
                        }

                    }
                }
                TL.EndUnboundLoad();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Database-wide relations tree: group, sub-group and type nodes, then one leaf per related
        /// document that is found. The levels are split out of one type list by ID length.
        /// </summary>
        public static void PopTL_DocRelForContByAll(SqlConnection DBCQConn, DevExpress.XtraTreeList.TreeList TL)
        {
            try
            {
                List<ManDocType> xLstDocTypes = ManDocTypes.DownLoadAll(DBCQConn);
                List<ManDoc> xLstDoc = ManDocs.DLLstByAll(DBCQConn);
                List<ManDocStatus> xLstSts = ManDocStatuss.xDownLoad(DBCQConn);

                var xLstDistStatus = xLstSts.Select(p => p.xStatusTypeID).Distinct().ToList();
                List<ManDocRel> xLstDocRel = ManDocRels.xDownLoad(DBCQConn);


                TL.BeginUpdate();

                TL.Columns.Clear();

                var xCol = TL.Columns.Add();
                xCol.Name = "xDocID12";
                xCol.Caption = "Name";
                xCol.VisibleIndex = 0;
                xCol.Width = 400;

                xCol = TL.Columns.Add();
                xCol.Name = "xRevisionNo";
                xCol.Caption = "Revision No";
                xCol.VisibleIndex = 1;
                xCol.Width = 400;

                xCol = TL.Columns.Add();
                xCol.Name = "xFileName";
                xCol.Caption = "File Name";
                xCol.VisibleIndex = 2;
                xCol.Width = 400;
                TL.EndUpdate();

                TL.Nodes.Clear();
                TL.BeginUnboundLoad();
                // Three-character IDs become roots. The Length tests on the deeper levels keep
                // Substring from ever seeing a shorter ID.
                var xLstDocTypes3 = xLstDocTypes.FindAll(p => p.xID.Length == 3);
                for (int i = 0; i < xLstDocTypes3.Count; i++)
                {
                    TreeListNode xTLNode0_0 = TL.AppendNode(new object[] { xLstDocTypes3[i].xName, "-",
                                                                            "-" }, null);
                    var xLstDocTypes6 = xLstDocTypes.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLstDocTypes3[i].xID);
                    for (int j = 0; j < xLstDocTypes6.Count; j++)
                    {
                        TreeListNode xTLNode0_1 = TL.AppendNode(new object[] { xLstDocTypes6[j].xName, "-",
                                                                            "-" }, xTLNode0_0);
                        var xLstDocTypes9 = xLstDocTypes.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLstDocTypes6[j].xID);
                        for (int k = 0; k < xLstDocTypes9.Count; k++)
                        {
                            TreeListNode xTLNode0_2 = TL.AppendNode(new object[] { xLstDocTypes9[k].xName, "-",
                                                                            "-" }, xTLNode0_1);
                            var xLstDocRel12 = xLstDocRel.FindAll(p => p.xDocID12.Substring(0, 9) == xLstDocTypes9[k].xID);
                            for (int xItr = 0; xItr < xLstDocRel12.Count; xItr++)
                            {
                                var xDoc = xLstDoc.Find(p => p.xID12 == xLstDocRel12[xItr].xDocID12);
                                if (xDoc != null)
                                {
                                    // Leaf under the type node, with the type name repeated, then
                                    // the document's revision and file name.
                                    TL.AppendNode(new object[] { xLstDocTypes9[k].xName, xDoc.xRevisionNo, xDoc.xFileName }, xTLNode0_2);
                                }
                            }

                        }
                    }
                }
                TL.EndUnboundLoad();
            }
            catch
            {
            }
        }
    }
}
