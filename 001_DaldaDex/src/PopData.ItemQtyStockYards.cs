/*
 * Fills a worksheet from cached database lists, with one public method per kind of record. Each
 * method first refreshes the static caches it needs from the open SqlConnection. Then, between
 * BeginUpdate and EndUpdate on the control's document, it clears the sheet's used range, freezes
 * the top row, writes header captions into row 0 and writes one record per row from row 1 down. ID
 * columns are written raw. Where a name column sits next to an ID, the name comes from a lookup
 * into another cache downloaded in the same call. Every exception is caught and dropped, so a
 * failed fill leaves the sheet partly written with no signal to the caller.
 */
using System.Collections.Generic;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;

namespace DaldaDex
{
    public partial class PopData
    {
        /// <summary>
        /// Lists every item quantity record with its item and work-front names beside the raw IDs,
        /// so the lookup caches must be loaded before the loop reads them.
        /// </summary>
        public static void PopItemQuantity(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {
            try
            {
                // Resources and WorkFronts are loaded first because the loop resolves xItemID and
                // xWFID9 to names through them; ItemQuantitys supplies the rows themselves.
                Resources.DownLoad(DBConn);
                WorkFronts.DownLoadAllAln(DBConn);
                Phases.DownLoad(DBConn);
                ItemQuantitys.DL_All(DBConn);

                // i is the sheet row index and stays one ahead of j, so list entry 0 lands in row
                // 1 under the header; with 3 entries, rows 1 to 3 are written.
                int i = 0;
                // Grouping the writes between BeginUpdate and the EndUpdate in finally keeps the
                // control from redrawing after every cell, and finally makes EndUpdate run even
                // when a write throws.
                SPSCDataViewer.Document.BeginUpdate();
                // Clearing the whole used range matters when the new list is shorter than the
                // previous one, since stale rows from the earlier fill would otherwise remain
                // below the new data.
                xWS.GetUsedRange().Clear();
                // FreezeRows(0) pins the top row so the header captions stay visible while
                // scrolling.
                xWS.FreezeRows(0);
                Row r = xWS.Rows[0];

                r[0].Value = "xPhaseID";
                r[1].Value = "xPhaseName";
                r[2].Value = "xItemID";
                r[3].Value = "xItemName";
                r[4].Value = "xWFID";
                r[5].Value = "xWFName";
                r[6].Value = "xKMtr";
                r[7].Value = "xRD1";
                r[8].Value = "xRD2";
                r[9].Value = "xQuantity";
                r[10].Value = "xTLength";
                r[11].Value = "xComp";
                r[12].Value = "xV1";

                List<CQBClasses.ItemQuantity> iqs = ItemQuantitys.xGetList();

                for (int j = 0; j < iqs.Count; j++)
                {
                    i++;
                    // Rows are addressed by zero-based index, and index 0 holds the header.
                    r = xWS.Rows[i];
                    r[2].Value = iqs[j].xItemID;
                    // Item name comes from the Resources cache loaded at the top of this method.
                    r[3].Value = Resources.xGetNameFromID(iqs[j].xItemID);
                    r[4].Value = iqs[j].xWFID9;
                    r[5].Value = WorkFronts.xGetNameFromID(iqs[j].xWFID9);
                    r[6].Value = iqs[j].xKMtr2;
                    r[7].Value = iqs[j].xxRD1;
                    r[8].Value = iqs[j].xxRD2;
                    r[9].Value = iqs[j].xQuantity;
                    r[10].Value = iqs[j].xTLength;
                    r[11].Value = iqs[j].xComp;
                    r[12].Value = iqs[j].xV1;
                }
                return;
            }
            catch
            {
                // The catch returns quietly, so an error from a download or a cell write ends the
                // fill early; rows already written stay on the sheet, and EndUpdate still runs
                // through finally.
                return;
            }
            finally
            {
                SPSCDataViewer.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Same fill pattern as PopItemQuantity, but for QtByLBDs records, which carry from/to
        /// pairs (KMtr, RD, W, D) in columns 6 to 13 instead of single measures.
        /// </summary>
        public static void PopItemQuantityByLBD(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {
            try
            {
                Resources.DownLoad(DBConn);
                WorkFronts.DownLoadAllAln(DBConn);
                Phases.DownLoad(DBConn);
                // QtByLBDs supplies the rows; the Resources and WorkFronts downloads above back
                // the two name lookups in the loop.
                QtByLBDs.DL_All(DBConn);

                int i = 0;
                SPSCDataViewer.Document.BeginUpdate();
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);
                Row r = xWS.Rows[0];

                r[0].Value = "xPhaseID";
                r[1].Value = "xPhaseName";
                r[2].Value = "xItemID";
                r[3].Value = "xItemName";
                r[4].Value = "xWFID";
                r[5].Value = "xWFName";
                r[6].Value = "KMtrFrom";
                r[7].Value = "KMtrTo";
                r[8].Value = "RDFrom";
                r[9].Value = "RDTo";
                r[10].Value = "xWFrom";
                r[11].Value = "xDFrom";
                r[12].Value = "xWTo";
                r[13].Value = "xDTo";

                List<CQBClasses.QtByLBD> iqs = QtByLBDs.xGetList();

                for (int j = 0; j < iqs.Count; j++)
                {
                    i++;
                    r = xWS.Rows[i];
                    r[2].Value = iqs[j].xItemID;
                    r[3].Value = Resources.xGetNameFromID(iqs[j].xItemID);
                    r[4].Value = iqs[j].xWFID9;
                    r[5].Value = WorkFronts.xGetNameFromID(iqs[j].xWFID9);
                    r[6].Value = iqs[j].KMtrFrom;
                    r[7].Value = iqs[j].KMtrTo;
                    r[8].Value = iqs[j].RDFrom;
                    r[9].Value = iqs[j].RDTo;
                    r[10].Value = iqs[j].xWFrom;
                    r[11].Value = iqs[j].xDFrom;
                    r[12].Value = iqs[j].xWTo;
                    r[13].Value = iqs[j].xDTo;
                }
                return;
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
        /// Lists item rates with three resolved names (item, phase and processor via RPID); column
        /// order here starts at the item rather than the phase.
        /// </summary>
        public static void PopItemRate(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {
            try
            {
                // The loop looks up names for items, phases and processors, so Resources, Phases
                // and Processors are downloaded before ItemRates.
                Resources.DownLoad(DBConn);
                Phases.DownLoad(DBConn);
                Processors.DownLoad(DBConn);
                ItemRates.DownLoad(DBConn);

                int i = 0;
                SPSCDataViewer.Document.BeginUpdate();
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);
                Row r = xWS.Rows[0];

                r[0].Value = "ItemID";
                r[1].Value = "ItemName";
                r[2].Value = "PhaseID";
                r[3].Value = "PhaseName";
                r[4].Value = "ProcessorID";
                r[5].Value = "ProcessorName";
                r[6].Value = "CompName";
                r[7].Value = "Rate";
                r[8].Value = "Date";

                List<CQBClasses.ItemRate> iqs = ItemRates.xGetList();

                for (int j = 0; j < iqs.Count; j++)
                {
                    i++;
                    r = xWS.Rows[i];
                    r[0].Value = iqs[j].ItemID;
                    r[1].Value = Resources.xGetNameFromID(iqs[j].ItemID);
                    r[2].Value = iqs[j].PhaseID;
                    // Phases.xGetNameFromID reads the Phases cache downloaded at the top of this
                    // method, so that download must stay before the loop.
                    r[3].Value = Phases.xGetNameFromID(iqs[j].PhaseID);
                    r[4].Value = iqs[j].RPID;
                    r[5].Value = Processors.xGetNameFromID(iqs[j].RPID);
                    r[6].Value = iqs[j].CompName;
                    r[7].Value = iqs[j].Rate;
                    r[8].Value = iqs[j].Date;
                }
                return;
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
        /// Produces one row per location from Locations.xGetListAll, with processor details filled
        /// in from the Processors cache keyed by the location's xProcID.
        /// </summary>
        public static void PopStockYard(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {
            try
            {
                // Processors is loaded alongside Locations because every row resolves its
                // processor by ID.
                Processors.DownLoad(DBConn);
                Locations.DownLoad(DBConn);

                int i = 0;
                SPSCDataViewer.Document.BeginUpdate();
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);
                Row r = xWS.Rows[0];

                r[0].Value = "xID";
                r[1].Value = "xName";
                r[2].Value = "xDescription";
                r[3].Value = "xSeqNo";
                r[4].Value = "xCH";
                r[5].Value = "xExtLead";
                r[6].Value = "xRD";

                List<CQBClasses.Location> iqs = Locations.xGetListAll();

                for (int j = 0; j < iqs.Count; j++)
                {
                    i++;
                    r = xWS.Rows[i];
                    r[0].Value = iqs[j].xProcID;
                    // xGetByID can return null when no processor matches. The check then leaves
                    // columns 1 to 3 blank for that row, which the earlier clear guarantees hold
                    // no old values, and the location fields are still written.
                    CQBClasses.Processor pp = Processors.xGetByID(iqs[j].xProcID);
                    if (pp != null)
                    {
                        r[1].Value = pp.xName;
                        r[2].Value = pp.xDescription;
                        r[3].Value = pp.xSeqNo;
                    }

                    r[4].Value = iqs[j].xCH;
                    r[5].Value = iqs[j].xExtLead;
                    r[6].Value = iqs[j].xRD;
                }
                return;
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
        /// Copies SYRess records straight into three columns; no lookup cache is needed because
        /// only IDs and the sequence number are shown.
        /// </summary>
        public static void PopStockYardRes(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {
            try
            {
                SYRess.DownLoad(DBConn);

                int i = 0;
                SPSCDataViewer.Document.BeginUpdate();
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);
                Row r = xWS.Rows[0];

                r[0].Value = "SeqNo";
                r[1].Value = "ResId";
                r[2].Value = "SYId";

                List<CQBClasses.SYRes> iqs = SYRess.xGetList();

                for (int j = 0; j < iqs.Count; j++)
                {
                    i++;
                    r = xWS.Rows[i];
                    r[0].Value = iqs[j].SeqNo;
                    r[1].Value = iqs[j].ResId;
                    r[2].Value = iqs[j].SYId;
                }
                return;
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
        /// Writes each LineProp record field by field into seven columns with no name lookups, so
        /// only LineProps is downloaded.
        /// </summary>
        public static void PopLineProperty(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {
            try
            {
                LineProps.DownLoad(DBConn);

                int i = 0;
                SPSCDataViewer.Document.BeginUpdate();
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);
                Row r = xWS.Rows[0];

                r[0].Value = "xTypeID";
                r[1].Value = "xEntityID";
                r[2].Value = "xLineType";
                r[3].Value = "xLineWeight";
                r[4].Value = "xTextSize";
                r[5].Value = "xColor";
                r[6].Value = "xSeqNo";

                List<CQBClasses.LineProp> iqs = LineProps.xGetList();

                for (int j = 0; j < iqs.Count; j++)
                {
                    i++;
                    r = xWS.Rows[i];
                    r[0].Value = iqs[j].xTypeID;
                    r[1].Value = iqs[j].xEntityID;
                    r[2].Value = iqs[j].xLineType;
                    r[3].Value = iqs[j].xLineWeight;
                    r[4].Value = iqs[j].xTextSize;
                    r[5].Value = iqs[j].xColor;
                    r[6].Value = iqs[j].xSeqNo;
                }
                return;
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

        public static void PopErrorLog(SpreadsheetControl SPSCDataViewer, Worksheet mWS)
        {
        }

        /// <summary>
        /// Writes WFItems records, typed from DrareRel rather than CQBClasses, into eight columns;
        /// L, B, D and LayerLag go in as stored, without lookups.
        /// </summary>
        public static void PopWFItem(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {
            try
            {
                WFItems.DownLoad(DBConn);

                int i = 0;
                SPSCDataViewer.Document.BeginUpdate();
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);
                Row r = xWS.Rows[0];

                r[0].Value = "SeqNo";
                r[1].Value = "ItemId";
                r[2].Value = "WFId";
                r[3].Value = "L";
                r[4].Value = "B";
                r[5].Value = "D";
                r[6].Value = "LayerLag";
                r[7].Value = "KXLevelName";

                List<DrareRel.WFItem> iqs = WFItems.xGetList();

                for (int j = 0; j < iqs.Count; j++)
                {
                    i++;
                    r = xWS.Rows[i];
                    r[0].Value = iqs[j].SeqNo;
                    r[1].Value = iqs[j].ItemId;
                    r[2].Value = iqs[j].WFId9;
                    r[3].Value = iqs[j].L;
                    r[4].Value = iqs[j].B;
                    r[5].Value = iqs[j].D;
                    r[6].Value = iqs[j].LayerLag;
                    r[7].Value = iqs[j].xKXLevelName;
                }
                return;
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
