/*
 * Fills a worksheet shown in a DevExpress SpreadsheetControl with reference lists read through the
 * given SqlConnection, one public method per list. Each method first calls DownLoad on one or more
 * static collections, then clears the sheet, writes column headers into row 0 and writes one row
 * per list item from row 1 down. Where a column shows a name instead of an ID, the collection that
 * resolves the name is downloaded in the same method before the loop so that its xGetNameFromID
 * lookups have data. Every write happens between BeginUpdate and EndUpdate, and EndUpdate sits in
 * finally so the document is released even when the work stops partway. Any exception inside try
 * is caught and dropped, so the caller gets no signal and the sheet keeps whatever rows were
 * written before the failure.
 */
using System.Collections.Generic;
using System.Linq;

using DevExpress.Spreadsheet;
using Microsoft.Data;
using Microsoft.Data.SqlClient;
using DevExpress.XtraSpreadsheet;
using DevExpress.Utils;


namespace DaldaDex
{
    public partial class PopData
    {
        /// <summary>
        /// Downloads Shifts and lists them one row each, with name, ID, time span, quantity and
        /// remark in columns 0 to 5.
        /// </summary>
        public static void PopShifts(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {
            try
            {
                Shifts.DownLoad(DBConn);
                int xIDx = 0;
                // Opens a batch update on the control's document so that the writes below are
                // applied together rather than cell by cell.
                SPSCDataViewer.Document.BeginUpdate();

                // Clears the whole used range, not just the rows about to be written, so that a
                // longer list from an earlier run leaves no stale rows below the new data.
                xWS.GetUsedRange().Clear();
                // Freezes rows through row 0 so that the header row stays in view while the data
                // rows scroll.
                xWS.FreezeRows(0);

                //headers
                Row xRowHeader = xWS.Rows[0];
                xRowHeader[0].Value = "xName";
                xRowHeader[1].Value = "xID";
                xRowHeader[2].Value = "xFromTime";
                xRowHeader[3].Value = "xToTime";
                xRowHeader[4].Value = "xQty";
                xRowHeader[5].Value = "xRemark";

                //now continue from row 1
                List<DrareRel.Shift> theLst = Shifts.xGetList();
                // xIDx is raised before each write, so it always equals i + 1 and the data starts
                // under the header: a list of three shifts fills rows 1, 2 and 3.
                for (int i = 0; i < theLst.Count; i++)
                {
                    xIDx += 1;
                    Row xRow = xWS.Rows[xIDx];

                    xRow[0].Value = theLst[i].xName;
                    xRow[1].Value = theLst[i].xID;
                    xRow[2].Value = theLst[i].xFromTime;
                    xRow[3].Value = theLst[i].xToTime;
                    xRow[4].Value = theLst[i].xQty;
                    xRow[5].Value = theLst[i].xRemark;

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
        /// Downloads ParamDates and writes name, date, description and alive flag into columns 0 to
        /// 3, one row per entry.
        /// </summary>
        public static void PopParamDate(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {
            try
            {
                ParamDates.DownLoad(DBConn);
                int xIDx = 0;
                SPSCDataViewer.Document.BeginUpdate();

                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);

                //headers
                Row xRowHeader = xWS.Rows[0];
                xRowHeader[0].Value = "xName";
                xRowHeader[1].Value = "xDate";
                xRowHeader[2].Value = "xDesc";
                xRowHeader[3].Value = "xIsAlive";






                //now continue from row 1
                List<CQBClasses.ParamDate> theLst = ParamDates.xGetList();
                // Same row numbering as the other methods, with xIDx as i + 1. An empty list
                // leaves only the header row after the clear.
                for (int i = 0; i < theLst.Count; i++)
                {
                    xIDx += 1;
                    Row xRow = xWS.Rows[xIDx];

                    xRow[0].Value = theLst[i].xName;
                    xRow[1].Value = theLst[i].xDate;
                    xRow[2].Value = theLst[i].xDesc;
                    xRow[3].Value = theLst[i].xIsAlive;
         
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
        /// Lists rate entries, and puts a resolved name next to each of the three IDs. ResRates
        /// supplies the rows, Resources resolves both xResID and xPResID, and Processors resolves
        /// xRPID, which is why all three are downloaded before the loop.
        /// </summary>
        public static void PopResRates(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {
            try
            {
                ResRates.DownLoad(DBConn);
                Resources.DownLoad(DBConn);
                Processors.DownLoad(DBConn);
                int xIDx = 0;
                SPSCDataViewer.Document.BeginUpdate();

                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);

                //headers
                Row xRowHeader = xWS.Rows[0];
                xRowHeader[0].Value = "xResID";
                xRowHeader[1].Value = "Res Name";
                xRowHeader[2].Value = "xRPID";
                xRowHeader[3].Value = "RP Name";
                xRowHeader[4].Value = "xPResID";
                xRowHeader[5].Value = "PRes Name";
                xRowHeader[6].Value = "xRate";
                xRowHeader[7].Value = "xDate";
                xRowHeader[8].Value = "xStyle";






                //now continue from row 1
                List<CQBClasses.ResRate> theLst = ResRates.xGetList();
                // Each item yields nine columns in ID, name pairs followed by rate, date and
                // style. A reordering of the headers above must also reorder these column indexes.
                for (int i = 0; i < theLst.Count; i++)
                {
                    xIDx += 1;
                    Row xRow = xWS.Rows[xIDx];

                    xRow[0].Value = theLst[i].xResID;
                    // The resource name is looked up from the row's own xResID. Column 5 below
                    // uses the same Resources lookup, but with xPResID.
                    xRow[1].Value = Resources.xGetNameFromID(theLst[i].xResID);
                    xRow[2].Value = theLst[i].xRPID;
                    xRow[3].Value = Processors.xGetNameFromID(theLst[i].xRPID);
                    xRow[4].Value = theLst[i].xPResID;
                    xRow[5].Value = Resources.xGetNameFromID(theLst[i].xPResID);
                    xRow[6].Value = theLst[i].xRate;
                    xRow[7].Value = theLst[i].xDate;
                    xRow[8].Value = theLst[i].xStyle;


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
        /// Downloads ActiveStretchs and copies eight fields per entry, from xID to xDate, into
        /// columns 0 to 7 in the same order as the headers.
        /// </summary>
        public static void PopActiveStretches(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {
            try
            {
                ActiveStretchs.DownLoad(DBConn);
                int xIDx = 0;
                SPSCDataViewer.Document.BeginUpdate();

                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);

                //headers
                Row xRowHeader = xWS.Rows[0];
                xRowHeader[0].Value = "xID";
                xRowHeader[1].Value = "xRDFrom";
                xRowHeader[2].Value = "xRDTo";
                xRowHeader[3].Value = "xKMtrFrom";
                xRowHeader[4].Value = "xKMtrTo";
                xRowHeader[5].Value = "xV1";
                xRowHeader[6].Value = "xRemark";
                xRowHeader[7].Value = "xDate";






                //now continue from row 1
                List<CQBClasses.ActiveStretch> theLst = ActiveStretchs.xGetList();
                // One row per stretch starting at row 1. No lookups are needed here because every
                // column is copied straight from the item.
                for (int i = 0; i < theLst.Count; i++)
                {
                    xIDx += 1;
                    Row xRow = xWS.Rows[xIDx];

                    xRow[0].Value = theLst[i].xID;
                    xRow[1].Value = theLst[i].xRDFrom;
                    xRow[2].Value = theLst[i].xRDTo;
                    xRow[3].Value = theLst[i].xKMtrFrom;
                    xRow[4].Value = theLst[i].xKMtrTo;
                    xRow[5].Value = theLst[i].xV1;
                    xRow[6].Value = theLst[i].xRemark;
                    xRow[7].Value = theLst[i].xDate;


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
        /// Clears the sheet and writes only the sixteen header cells, from xID in column 0 to
        /// xSeqNo in column 15. No data rows follow.
        /// </summary>
        public static void PopRepSchGMajor(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {
            try
            {
                Resources.DownLoad(DBConn);
                SPSCDataViewer.Document.BeginUpdate();

                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);

                //headers
                Row xRowHeader = xWS.Rows[0];
                xRowHeader[0].Value = "xID";
                xRowHeader[1].Value = "xItemID1";
                xRowHeader[2].Value = "xItemID2";
                xRowHeader[3].Value = "xItemID3";

                xRowHeader[4].Value = "xItemName1";
                xRowHeader[5].Value = "xItemName2";
                xRowHeader[6].Value = "xItemName3";
                xRowHeader[7].Value = "xItemName";

                xRowHeader[8].Value = "xItemDesc";
                xRowHeader[9].Value = "xItemCode";
                xRowHeader[10].Value = "xUnit";
                xRowHeader[11].Value = "xTotalQty";
                xRowHeader[12].Value = "xTotalAmt";
                xRowHeader[13].Value = "xWeightage";
                xRowHeader[14].Value = "xUnitRate";
                xRowHeader[15].Value = "xSeqNo";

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
        /// Downloads ItemMajorMinors together with Resources, so that the major and minor item IDs
        /// of each member can be shown as names.
        /// </summary>
        public static void PopRepSchGMinor(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {
            try
            {
                ItemMajorMinors.DownLoad(DBConn);
                Resources.DownLoad(DBConn);
                int xIDx = 0;
                SPSCDataViewer.Document.BeginUpdate();

                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);

                //headers
                Row xRowHeader = xWS.Rows[0];
                xRowHeader[0].Value = "xID";
                xRowHeader[1].Value = "xItemIDMajor";
                xRowHeader[2].Value = "xItemIDMinor";
                xRowHeader[3].Value = "xRemark";
                xRowHeader[4].Value = "xSeqNo";






                //now continue from row 1
                List<CQBClasses.ItemMajorMinor> theLst = ItemMajorMinors.xGetGrpMembers("101");
                for (int i = 0; i < theLst.Count; i++)
                {
                    xIDx += 1;
                    Row xRow = xWS.Rows[xIDx];

                    // Column 0 sits under the xID header but receives the member's xGrpID. Columns
                    // 1 and 2 sit under ID headers but receive names resolved through Resources.
                    xRow[0].Value = theLst[i].xGrpID;
                    xRow[1].Value = Resources.xGetNameFromID(theLst[i].xItemIDMajor);
                    xRow[2].Value = Resources.xGetNameFromID(theLst[i].xItemIDMinor);
                    xRow[3].Value = theLst[i].xRemark;
                    xRow[4].Value = theLst[i].xSeqNo;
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
        /// Downloads STTypes and writes ID, name, description and sequence number into columns 0 to
        /// 3, one row per type.
        /// </summary>
        public static void PopSTType(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {
            try
            {
                STTypes.DownLoad(DBConn);
                int xIDx = 0;
                SPSCDataViewer.Document.BeginUpdate();

                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);

                //headers
                Row xRowHeader = xWS.Rows[0];
                xRowHeader[0].Value = "xID";
                xRowHeader[1].Value = "xName";
                xRowHeader[2].Value = "xDesc";
                xRowHeader[3].Value = "xSeqNo";






                //now continue from row 1
                List<DrareRel.STType> theLst = STTypes.xGetList();
                // xIDx tracks i + 1, so type n in the list lands on sheet row n + 1 below the
                // header.
                for (int i = 0; i < theLst.Count; i++)
                {
                    xIDx += 1;
                    Row xRow = xWS.Rows[xIDx];

                    xRow[0].Value = theLst[i].xID;
                    xRow[1].Value = theLst[i].xName;
                    xRow[2].Value = theLst[i].xDesc;
                    xRow[3].Value = theLst[i].xSeqNo;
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
        /// WorkFronts is downloaded with DownLoadAllAln before STWFs so that every xWFID9 in the
        /// list can be resolved to a work front name in column 2.
        /// </summary>
        public static void PopStWF(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {
            try
            {
                WorkFronts.DownLoadAllAln(DBConn);
                STWFs.DownLoad(DBConn);
                int xIDx = 0;
                SPSCDataViewer.Document.BeginUpdate();

                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);

                //headers
                Row xRowHeader = xWS.Rows[0];
                xRowHeader[0].Value = "xSTID9";
                xRowHeader[1].Value = "xWFID9";
                xRowHeader[2].Value = "xWFName";
                xRowHeader[3].Value = "xSeqNo";






                //now continue from row 1
                List<DrareRel.STWF> theLst = STWFs.xGetListByAln();
                // Rows come from xGetListByAln, and the sheet keeps the order in which that call
                // returns them.
                for (int i = 0; i < theLst.Count; i++)
                {
                    xIDx += 1;
                    Row xRow = xWS.Rows[xIDx];

                    xRow[0].Value = theLst[i].xSTID9;
                    // Column 1 receives the xWFID9 value itself, and column 2 receives the work
                    // front name looked up from xWFID9.
                    xRow[1].Value = theLst[i].xWFID9;
                    xRow[2].Value = WorkFronts.xGetNameFromID(theLst[i].xWFID9);
                    xRow[3].Value = theLst[i].xSeqNo;
                }

            }
            catch
            {
            }
            finally
            {
                // Runs whether or not the downloads or writes succeeded, which closes the batch
                // update opened in try.
                SPSCDataViewer.Document.EndUpdate();
            }
        }
    }
}
