/*
 * Fills a spreadsheet worksheet with records from database-backed collections (resources, subsets,
 * phase details, units and BaseCH records), one method per sheet. Each method refreshes its
 * collection through the given SqlConnection and starts a batch update on the control. It then
 * clears the worksheet's used range, writes field names into row 0 and writes one record per
 * following row. Any exception ends filling silently, and the finally block closes the batch
 * update on both paths. The methods share no state, so they can be called in any order.
 */
using System.Collections.Generic;
using DrareRel;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;

namespace DaldaDex
{
    public partial class PopData
    {
        /// <summary>
        /// Writes resources depth-first across sixteen columns, with each record followed by the
        /// records found for its ID, and those by the records found for theirs.
        /// </summary>
        public static void PopResources(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {
            try
            {
                // Units are loaded as well because each resource row looks up its unit name by ID
                // through Units.xGetNameFromID.
                Resources.DownLoad(DBConn);
                Units.DownLoad(DBConn);
                // Shared by all three nesting levels so that child rows continue numbering
                // straight after their parent.
                int xRow = 0;
                // Batching the edits lets the control redraw once at EndUpdate instead of once per
                // cell.
                SPSCDataViewer.Document.BeginUpdate();
                // Clearing the previous content keeps a shorter new list from leaving stale rows
                // from an earlier fill below it.
                xWS.Clear(xWS.GetUsedRange());
                xWS.FreezeRows(0);

                Row xRN = xWS.Rows[0];
                xRN[0].Value="xID";
                xRN[1].Value="xCode";
                xRN[2].Value="xName";
                xRN[3].Value="xDescription";
                xRN[4].Value = "xUnitID";
                xRN[5].Value="xUnitName";
                xRN[6].Value="xRate";
                xRN[7].Value="xTimeDependent";
                xRN[8].Value = "xMultiTask";
                xRN[9].Value="xCapacity";
                xRN[10].Value="xSeqNo";
                xRN[11].Value="V1";
                xRN[12].Value="xClubDist";
                xRN[13].Value="xAUMF";
                xRN[14].Value = "xAUorBrand";
                xRN[15].Value = "xAdvNoticeDays";

                // Top level of the hierarchy. For example, a resource A with one child C that has
                // two children, followed by a resource B, fills rows 1 to 5 as A, C, C's two
                // children, then B.
                List<CQBClasses.Resource> xRL = Resources.xGetList3();
                for (int R = 0; R < xRL.Count; R++)
                {
                    xRow++;
                    xRN = xWS.Rows[xRow];
                    xRN[0].Value=xRL[R].xID;
                    xRN[1].Value=xRL[R].xCode;
                    xRN[2].Value=xRL[R].xName;
                    xRN[3].Value=xRL[R].xDescription;
                    xRN[4].Value = xRL[R].xUnitID;
                    // An empty name here comes from Units, since the unit ID itself is still
                    // written in column 4.
                    xRN[5].Value= Units.xGetNameFromID(xRL[R].xUnitID);
                    xRN[6].Value=xRL[R].xRate;
                    // The column headed xTimeDependent is filled from the record's xRoundOff
                    // field.
                    xRN[7].Value=xRL[R].xRoundOff;
                    // The cast writes xMultiTask into the cell as an int value.
                    xRN[8].Value= (int)xRL[R].xMultiTask;
                    xRN[9].Value=xRL[R].xCapacity;
                    xRN[10].Value=xRL[R].xSeqNo;
                    xRN[11].Value= xRL[R].V1;
                    xRN[12].Value= xRL[R].xMTDist;
                    xRN[13].Value= xRL[R].xAUMF;
                    xRN[14].Value = xRL[R].xAUorBrand;
                    xRN[15].Value = xRL[R].xAdvNoticeDays;
                    // The second level is fetched once for each top-level record, keyed by that
                    // record's xID.
                    List<CQBClasses.Resource> xRL1 = Resources.xGetList6(xRL[R].xID);
                    for (int R1 = 0; R1 < xRL1.Count; R1++)
                    {
                        xRow++;
                        xRN = xWS.Rows[xRow];
                        xRN[0].Value=xRL1[R1].xID;
                        xRN[1].Value=xRL1[R1].xCode;
                        xRN[2].Value=xRL1[R1].xName;
                        xRN[3].Value=xRL1[R1].xDescription;
                        xRN[4].Value = xRL1[R1].xUnitID;
                        xRN[5].Value= Units.xGetNameFromID(xRL1[R1].xUnitID);
                        xRN[6].Value=xRL1[R1].xRate;
                        xRN[7].Value=xRL1[R1].xRoundOff;
                        xRN[8].Value= (int)xRL1[R1].xMultiTask;
                        xRN[9].Value=xRL1[R1].xCapacity;
                        xRN[10].Value=xRL1[R1].xSeqNo;
                        xRN[11].Value= xRL1[R1].V1;
                        xRN[12].Value= xRL1[R1].xMTDist;
                        xRN[13].Value= xRL1[R1].xAUMF;
                        xRN[14].Value = xRL1[R1].xAUorBrand;
                        xRN[15].Value = xRL1[R1].xAdvNoticeDays;
                        // The third level is keyed by the second-level record's xID and is the
                        // deepest level written, so records found below it are not shown.
                        List<CQBClasses.Resource> xRL2 = Resources.xGetList9(xRL1[R1].xID);
                        for (int R2 = 0; R2 < xRL2.Count; R2++)
                        {
                            xRow++;
                            xRN = xWS.Rows[xRow];
                            xRN[0].Value = xRL2[R2].xID;
                            xRN[1].Value = xRL2[R2].xCode;
                            xRN[2].Value = xRL2[R2].xName;
                            xRN[3].Value = xRL2[R2].xDescription;
                            xRN[4].Value = xRL2[R2].xUnitID;
                            xRN[5].Value = Units.xGetNameFromID(xRL2[R2].xUnitID);
                            xRN[6].Value = xRL2[R2].xRate;
                            xRN[7].Value = xRL2[R2].xRoundOff;
                            xRN[8].Value = (int)xRL2[R2].xMultiTask;
                            xRN[9].Value = xRL2[R2].xCapacity;
                            xRN[10].Value = xRL2[R2].xSeqNo;
                            xRN[11].Value = xRL2[R2].V1;
                            xRN[12].Value = xRL2[R2].xMTDist;
                            xRN[13].Value = xRL2[R2].xAUMF;
                            xRN[14].Value = xRL2[R2].xAUorBrand;
                            xRN[15].Value= xRL2[R2].xAdvNoticeDays;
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
                // EndUpdate runs on the normal path and after the catch's return alike.
                SPSCDataViewer.Document.EndUpdate();
            }
        }
        /// <summary>
        /// Writes every subset from SSs.xGetListAll as ID, name and sequence number, following the
        /// same download, clear, header and rows pattern.
        /// </summary>
        public static void PopSubSets(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {
            try
            {
                // Only SSs is refreshed here because the rows need no lookups into other
                // collections.
                SSs.DownLoad(DBConn);
                int xRow = 0;
                SPSCDataViewer.Document.BeginUpdate();
                xWS.Clear(xWS.GetUsedRange());
                xWS.FreezeRows(0);

                Row xRN = xWS.Rows[0];
                xRN[0].Value="xID";
                xRN[1].Value="xName";
                xRN[2].Value="xSeqNo";

                List<CQBClasses.SS> xRL = SSs.xGetListAll();
                for (int R = 0; R < xRL.Count; R++)
                {
                    xRow++;
                    xRN = xWS.Rows[xRow];
                    xRN[0].Value=xRL[R].xID;
                    xRN[1].Value=xRL[R].xName;
                    xRN[2].Value=xRL[R].xSeqNo;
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
        /// Writes each phase detail as ID, name, type, value and column name, one record per row,
        /// in the order PhaseDetails.xGetList returns them.
        /// </summary>
        public static void PopPhaseDetails(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {
            try
            {
                PhaseDetails.DownLoad(DBConn);
                int xRow = 0;
                SPSCDataViewer.Document.BeginUpdate();
                xWS.Clear(xWS.GetUsedRange());
                xWS.FreezeRows(0);

                Row xRN = xWS.Rows[0];
                xRN[0].Value="xID";
                xRN[1].Value="xName";
                xRN[2].Value="xType";
                xRN[3].Value="xValue";
                xRN[4].Value = "xColName";

                // If the list is empty, only the header row remains after the clear.
                List<CQBClasses.PhaseDetail> xRL = PhaseDetails.xGetList();
                for (int R = 0; R < xRL.Count; R++)
                {
                    xRow++;
                    xRN = xWS.Rows[xRow];
                    xRN[0].Value = xRL[R].xID;
                    xRN[1].Value = xRL[R].xName;
                    xRN[2].Value = xRL[R].xType;
                    xRN[3].Value = xRL[R].xValue;
                    xRN[4].Value = xRL[R].xColName;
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
        /// Writes the unit list on its own sheet as ID, name, description and sequence number. This
        /// is the same collection PopResources uses to resolve unit names.
        /// </summary>
        public static void PopUnits(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {
            try
            {
                // Calling this also replaces the unit data that a later PopResources lookup would
                // use, until that method downloads units again.
                Units.DownLoad(DBConn);
                int xRow = 0;
                SPSCDataViewer.Document.BeginUpdate();
                xWS.Clear(xWS.GetUsedRange());
                xWS.FreezeRows(0);

                Row xRN = xWS.Rows[0];
                xRN[0].Value="xID";
                xRN[1].Value="xName";
                xRN[2].Value="xDescription";
                xRN[3].Value="xSeqNo";

                List<CQBClasses.Unit> xUL = Units.xGetList();
                for (int R = 0; R < xUL.Count; R++)
                {
                    xRow++;
                    xRN = xWS.Rows[xRow];
                    xRN[0].Value=xUL[R].xID;
                    xRN[1].Value=xUL[R].xName;
                    xRN[2].Value=xUL[R].xDescription;
                    xRN[3].Value=xUL[R].xSeqNo;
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
        /// Writes BaseCH records with the four fields xRD, xKM, xMTR and xKMtr, one record per row.
        /// </summary>
        public static void PopBaseCH(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {
            try
            {
                // DownLoadAll fetches the records, but the sheet only receives the list returned
                // for gCur.WFID3 below.
                BaseCHS.DownLoadAll(DBConn);
                int xRow = 0;
                SPSCDataViewer.Document.BeginUpdate();
                xWS.Clear(xWS.GetUsedRange());
                xWS.FreezeRows(0);

                Row xRN = xWS.Rows[0];
                xRN[0].Value="xRD";
                xRN[1].Value="xKM";
                xRN[2].Value="xMTR";
                xRN[3].Value="xKMtr";

                // The filter value is read from gCur at call time, so gCur.WFID3 must be set
                // before this method runs. Otherwise the sheet shows whatever that value currently
                // selects.
                List<DrareRel.BaseCH> xBL = BaseCHS.xGetList(gCur.WFID3);
                for (int R = 0; R < xBL.Count; R++)
                {
                    xRow++;
                    xRN = xWS.Rows[xRow];
                    xRN[0].Value=xBL[R].xRD;
                    xRN[1].Value=xBL[R].xKM;
                    xRN[2].Value=xBL[R].xMTR;
                    xRN[3].Value=xBL[R].xKMtr;
                }
            }
            catch
            {
                // As in the other methods, a failure leaves a partly filled sheet and returns
                // without reporting the error.
                return;
            }
            finally
            {
                SPSCDataViewer.Document.EndUpdate();
            }
        }
    }
}
