/*
 * Fills DevExpress spreadsheet worksheets with flat tables of structure, parameter, processor and
 * break-chainage records. Most methods first refresh shared static collections from the SQL
 * connection through their DownLoad calls, then clear the sheet, write a header into row 0 and
 * write one row per record below it. Some tables depend on the current workfront in gCur.WFID3,
 * and several fill display columns with name lookups against other collections, so those
 * collections are downloaded first. Writes happen between BeginUpdate and EndUpdate so the control
 * redraws once. Any exception is swallowed, and rows already written stay on the sheet.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.SqlClient;
using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet;
using CQBClasses;

namespace DaldaDex
{
    public partial class PopData
    {
        /// <summary>
        /// Lists the structures of the current workfront from the Structures collection as it is
        /// already loaded, with no database refresh. The header row names eleven columns, and each
        /// record fills the first six of them.
        /// </summary>
        public static void Pop3DModel(DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCDataViewer, DevExpress.Spreadsheet.Worksheet xWS)
        {
            DevExpress.Spreadsheet.Worksheet ws = xWS;
            // Row index of the last row written. Row 0 holds the header, and the pre-increment
            // puts the first record on row 1, so three records land on rows 1 to 3.
            int counter = 0;
            try
            {
                // Batches all cell writes so the control redraws once, at the EndUpdate in the
                // finally block.
                SPSCDataViewer.Document.BeginUpdate();
                // Clears content and formatting left by any earlier table, so a shorter list does
                // not leave stale rows below it.
                ws.GetUsedRange().Clear();
                // Freezes the top visible row, which holds the header, so it stays in view while
                // scrolling.
                ws.FreezeRows(0);
                var row = ws.Rows[0];
                row[0].Value = "xID";
                row[1].Value = "xName";
                row[2].Value = "xCHFrom";
                row[3].Value = "xCHTo";
                row[4].Value = "xOGLId";
                row[5].Value = "xZScale";
                row[6].Value = "xAlignment";
                row[7].Value = "xHeight";
                row[8].Value = "xOffSet";
                row[9].Value = "xLookAtToDistance";
                row[10].Value = "xLevels";

                List<Structure> xList = Structures.GetList (gCur.WFID3);
                for (int i = 0; i < xList.Count; i++)
                {
                    counter++;
                    var xRow = ws.Rows[counter];
                    xRow[0].Value = xList[i].xId9;
                    xRow[1].Value = xList[i].xName;
                    xRow[2].Value = xList[i].xRD0From;
                    xRow[3].Value = xList[i].xRD0To;
                    xRow[4].Value = xList[i].xKMtr;
                    xRow[5].Value = xList[i].xDesc;
                }
            }
            catch
            {
                // Any failure ends the fill silently. Rows written before the failure remain, and
                // finally still runs EndUpdate.
                return;
            }
            finally
            {
                SPSCDataViewer.Document.EndUpdate();
            }

        }

        public static void Pop3DBuildDef(DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCDataViewer, DevExpress.Spreadsheet.Worksheet xWS)
        {
            try
            {
            }
            finally
            {
                SPSCDataViewer.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Lists structure parameters for every workfront whose ID starts with "2". Each top-level
        /// parameter is followed directly by its child parameters, so the sheet reads as a
        /// flattened two-level tree.
        /// </summary>
        public static void PopSTParam (SqlConnection DBConn, DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCDataViewer, DevExpress.Spreadsheet.Worksheet xWS)
        {
            DevExpress.Spreadsheet.Worksheet ws = xWS;
            int counter = 0;
            try
            {
                // Both the workfront list and the parameter collection are refreshed before any
                // lookup, because the loops below read only from these in-memory collections.
                WorkFronts.DownLoadAllAln(DBConn);
                STParams.DownLoad(DBConn);
                SPSCDataViewer.Document.BeginUpdate();
                ws.GetUsedRange().Clear();
                ws.FreezeRows(0);
                var row = ws.Rows[0];
                row[0].Value = "xId";
                row[1].Value = "xSeqNo";
                row[2].Value = "xName";
                row[3].Value = "xValue";
                row[4].Value = "isVar";

                // Keeps only workfront IDs whose first character is "2". An empty ID makes
                // Substring throw, and the catch then ends the fill.
                List<string> xwf9s = WorkFronts.xGetList6().FindAll(p => p.xID.Substring(0, 1) == "2").Select(p => p.xID).ToList();
                for (int i = 0; i < xwf9s.Count; i++)
                {
                    // Parameters of one workfront, sorted by ID so the output order is stable.
                    List<STParam> xList = STParams.GetList6(xwf9s[i]).OrderBy(p => p.xId).ToList();
                    for (int j = 0; j < xList.Count; j++)
                    {
                        // One counter is shared across all nesting levels. For example, a parent
                        // on row 5 with two children puts them on rows 6 and 7, and the next
                        // parent on row 8.
                        counter++;
                        var xRow = ws.Rows[counter];
                        xRow[0].Value = xList[j].xId;
                        xRow[1].Value = xList[j].xSeqNo;
                        xRow[2].Value = xList[j].xName;
                        xRow[3].Value = xList[j].xValue;
                        xRow[4].Value = xList[j].isVar;

                        // Child parameters of the parent just written, also sorted by ID, are
                        // written immediately under it.
                        List<STParam> xyList = STParams.GetList9(xList[j].xId).OrderBy(p => p.xId).ToList();
                        for (int k = 0; k < xyList.Count; k++)
                        {
                            counter++;
                            var xyRow = ws.Rows[counter];
                            xyRow[0].Value = xyList[k].xId;
                            xyRow[1].Value = xyList[k].xSeqNo;
                            xyRow[2].Value = xyList[k].xName;
                            xyRow[3].Value = xyList[k].xValue;
                            xyRow[4].Value = xyList[k].isVar;
                        }
                    }
                }
            }
            catch
            {
                return;
            }
            finally
            {
                SPSCDataViewer.Document.EndUpdate();
            }

        }

        /// <summary>
        /// Lists every structure item definition, adding readable workfront and parameter names
        /// next to their IDs.
        /// </summary>
        public static void PopSTItemDef(SqlConnection DBConn, DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCDataViewer, DevExpress.Spreadsheet.Worksheet xWS)
        {
            DevExpress.Spreadsheet.Worksheet ws = xWS;
            int counter = 0;
            try
            {
                // The workfront and parameter collections must be current because they supply the
                // name columns written in the loop.
                WorkFronts.DownLoadAllAln(DBConn);
                STItemDefs.DownLoad(DBConn);
                STParams.DownLoad(DBConn);
                SPSCDataViewer.Document.BeginUpdate();
                ws.GetUsedRange().Clear();
                ws.FreezeRows(0);
                var row = ws.Rows[0];
                row[0].Value = "xId";
                row[1].Value = "xWFId3";
                row[2].Value = "xWFId3Name";
                row[3].Value = "xSeqNo";
                row[4].Value = "xParId";
                row[5].Value = "Style";
                row[6].Value = "xParName";

                List<STItemDef> xList = STItemDefs.GetListAll();
                for (int i = 0; i < xList.Count; i++)
                {
                    counter++;
                    var xRow = ws.Rows[counter];
                    xRow[0].Value = xList[i].xId;
                    xRow[1].Value = xList[i].xWFID9;
                    // The name is resolved per row from the workfront collection loaded above.
                    xRow[2].Value = WorkFronts.xGetNameFromID(xList[i].xWFID9);
                    xRow[3].Value = xList[i].xSeqNo;
                    xRow[4].Value = xList[i].xParId;
                    xRow[5].Value = xList[i].Style;
                    // The parameter name comes from STParams, matched on the item's parameter ID.
                    xRow[6].Value = STParams.GetNameByID(xList[i].xParId);
                }
            }
            catch
            {
                return;
            }
            finally
            {
                SPSCDataViewer.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Lists the parameter equation definitions with the name of each referenced parameter. The
        /// records come back typed as STItemDef and use the same fields as the item definitions.
        /// </summary>
        public static void PopSTParamEqDef(SqlConnection DBConn, DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCDataViewer, DevExpress.Spreadsheet.Worksheet xWS)
        {
            DevExpress.Spreadsheet.Worksheet ws = xWS;
            int counter = 0;
            try
            {
                STParamEqDefs.DownLoad(DBConn);
                // STParams is loaded only to resolve the parameter names in the last column.
                STParams.DownLoad(DBConn);
                SPSCDataViewer.Document.BeginUpdate();
                ws.GetUsedRange().Clear();
                ws.FreezeRows(0);
                var row = ws.Rows[0];
                row[0].Value = "xId";
                row[1].Value = "xSeqNo";
                row[2].Value = "xParId";
                row[3].Value = "Style";
                row[4].Value = "xParName";

                List<STItemDef> xList = STParamEqDefs.GetList();
                for (int i = 0; i < xList.Count; i++)
                {
                    counter++;
                    var xRow = ws.Rows[counter];
                    xRow[0].Value = xList[i].xId;
                    xRow[1].Value = xList[i].xSeqNo;
                    xRow[2].Value = xList[i].xParId;
                    xRow[3].Value = xList[i].Style;
                    xRow[4].Value = STParams.GetNameByID(xList[i].xParId);
                }
            }
            catch
            {
                return;
            }
            finally
            {
                SPSCDataViewer.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Lists every pre-processing definition. It needs only its own collection because no names
        /// are looked up.
        /// </summary>
        public static void PopSTPreProDef(SqlConnection DBConn, DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCDataViewer, DevExpress.Spreadsheet.Worksheet xWS)
        {
            DevExpress.Spreadsheet.Worksheet ws = xWS;
            int counter = 0;
            try
            {
                STPreProcDefs.DownLoad(DBConn);
                SPSCDataViewer.Document.BeginUpdate();
                ws.GetUsedRange().Clear();
                ws.FreezeRows(0);
                var row = ws.Rows[0];
                row[0].Value = "xId";
                row[1].Value = "xSeqNo";
                row[2].Value = "xArg1";
                row[3].Value = "xStItemId";
                row[4].Value = "xCmdType";
                row[5].Value = "xSTType";

                List<STPreProcDef> xList = STPreProcDefs.GetListAll();
                for (int i = 0; i < xList.Count; i++)
                {
                    counter++;
                    var xRow = ws.Rows[counter];
                    xRow[0].Value = xList[i].xId;
                    xRow[1].Value = xList[i].xSeqNo;
                    xRow[2].Value = xList[i].xArg1;
                    xRow[3].Value = xList[i].xStItemId;
                    xRow[4].Value = xList[i].xCmdType;
                    // This column's header is xSTType, and it is filled from the record's xWFID9
                    // field.
                    xRow[5].Value = xList[i].xWFID9;
                }
            }
            catch
            {
                return;
            }
            finally
            {
                SPSCDataViewer.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Lists the stored parameter values of every structure in the current workfront, grouped
        /// by structure type and then by structure. Structures with no stored values produce no
        /// rows.
        /// </summary>
        public static void PopSTData(SqlConnection DBConn, DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCDataViewer, DevExpress.Spreadsheet.Worksheet xWS)
        {
            DevExpress.Spreadsheet.Worksheet ws = xWS;
            int counter = 0;
            try
            {
                // Types, structures and data values are all refreshed, because the three nested
                // loops below read only from these collections.
                STTypes.DownLoad (DBConn);
                Structures.DownLoadByAln(DBConn);
                STDatas.DownLoad(DBConn);
                SPSCDataViewer.Document.BeginUpdate();
                ws.GetUsedRange().Clear();
                ws.FreezeRows(0);
                var row = ws.Rows[0];
                row[0].Value = "xSTId";
                row[1].Value = "xKMtr";
                row[2].Value = "xParamId";
                row[3].Value = "xParamVal";
                row[4].Value = "IsCalc";

                // The outer loop follows the order of the structure type list and determines how
                // the structures are grouped on the sheet.
                List<string> xStIDs = STTypes.xGetList().Select(p => p.xID).ToList();
                for (int i = 0; i < xStIDs.Count; i++)
                {
                    // Structures of one type that belong to the current workfront, gCur.WFID3.
                    List<Structure> xList = Structures.GetBySTTypeID3 (xStIDs[i], gCur.WFID3);
                    for (int j = 0; j < xList.Count; j++)
                    {
                        List<STData> xyList = STDatas.xGetListForStr(xList[j].xId9);
                        for (int k = 0; k < xyList.Count; k++)
                        {
                            // One row per data value. The structure ID and chainage are repeated
                            // on each row, so a structure with four values fills four rows.
                            counter++;
                            var xyRow = ws.Rows[counter];
                            xyRow[0].Value = xList[j].xId9;
                            xyRow[1].Value = xList[j].xKMtr;
                            xyRow[2].Value = xyList[k].xParamID;
                            xyRow[3].Value = xyList[k].xParamVal;
                            // Written as text through ToString, not as a typed cell value.
                            xyRow[4].Value = xyList[k].IsCalc.ToString();
                        }
                    }
                }
            }
            catch
            {
                return;
            }
            finally
            {
                SPSCDataViewer.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Lists the L, B and D values for each processor, with the processor's name looked up
        /// beside its ID.
        /// </summary>
        public static void PopRPLBD(SqlConnection DBConn, DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCDataViewer, DevExpress.Spreadsheet.Worksheet xWS)
        {
            DevExpress.Spreadsheet.Worksheet ws = xWS;
            int counter = 0;
            try
            {
                // Processors is downloaded so that xGetNameFromID can resolve the name column.
                Processors.DownLoad(DBConn);
                ProcLBDs.DownLoad(DBConn);
                SPSCDataViewer.Document.BeginUpdate();
                ws.GetUsedRange().Clear();
                ws.FreezeRows(0);
                var row = ws.Rows[0];
                row[0].Value = "xRPID";
                row[1].Value = "RPID Name";
                row[2].Value = "xL";
                row[3].Value = "xB";
                row[4].Value = "xD";

                List<ProcLBD> xList = ProcLBDs.xGetList();
                for (int i = 0; i < xList.Count; i++)
                {
                    counter++;
                    var xRow = ws.Rows[counter];
                    xRow[0].Value = xList[i].xRPID;
                    xRow[1].Value = Processors.xGetNameFromID(xList[i].xRPID);
                    xRow[2].Value = xList[i].xL;
                    xRow[3].Value = xList[i].xB;
                    xRow[4].Value = xList[i].xD;
                }
            }
            catch
            {
                return;
            }
            finally
            {
                SPSCDataViewer.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Lists every break chainage record from all alignments, ending each row with its
        /// workfront ID under the Aln header.
        /// </summary>
        public static void PopBreakCH(SqlConnection DBConn, DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCDataViewer, DevExpress.Spreadsheet.Worksheet xWS)
        {
            DevExpress.Spreadsheet.Worksheet ws = xWS;
            int counter = 0;
            try
            {
                BreakCHs.DownLoad(DBConn);
                SPSCDataViewer.Document.BeginUpdate();
                ws.GetUsedRange().Clear();
                ws.FreezeRows(0);
                var row = ws.Rows[0];
                row[0].Value = "xName";
                row[1].Value = "xID";
                row[2].Value = "xRD";
                row[3].Value = "xCH";
                row[4].Value = "xColor";
                row[5].Value = "xLineType";
                row[6].Value = "xLineWt";
                row[7].Value = "xShow";
                row[8].Value = "Aln";

                // GetListAll is used rather than a workfront filter, so the sheet is not limited
                // to gCur.WFID3.
                List<BreakCH> xList = BreakCHs.GetListAll ();
                for (int i = 0; i < xList.Count; i++)
                {
                    counter++;
                    var xRow = ws.Rows[counter];
                    xRow[0].Value = xList[i].xName;
                    xRow[1].Value = xList[i].xID;
                    xRow[2].Value = xList[i].xRD;
                    xRow[3].Value = xList[i].xCH;
                    xRow[4].Value = xList[i].xColor;
                    xRow[5].Value = xList[i].xLineType;
                    xRow[6].Value = xList[i].xLineWt;
                    xRow[7].Value = xList[i].xShow;
                    xRow[8].Value = xList[i].xWFId3;
                }
            }
            catch
            {
                return;
            }
            finally
            {
                SPSCDataViewer.Document.EndUpdate();
            }
        }
    }
}
