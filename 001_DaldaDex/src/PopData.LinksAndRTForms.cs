/*
 * Reloads several reference tables from SQL Server and dumps each one into a DevExpress worksheet,
 * one method per table, as a flat grid with a header row. Every method follows the same sequence:
 * download the data through the static collection classes, wrap the sheet edits in
 * BeginUpdate/EndUpdate, clear the used range, freeze the top row, write headers at row 0, then
 * write list item i at row i + 1. Exceptions are swallowed by an empty catch, so callers get no
 * signal of failure and may see a partly filled sheet. The finally block closes the update batch
 * on every exit path.
 */
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using DevExpress.Utils;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using CQBClasses;


namespace DaldaDex
{
    public partial class PopData
    {
        /// <summary>
        /// Fills xWS with the WFCH rows that xGetListByAln returns for gCur.WFID3. Each row shows
        /// the raw work-front id in column 5 and, in column 6, the name that WorkFronts resolves
        /// for it.
        /// </summary>
        static public void PopWFCH(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS) 
        {
           

            // The finally block below pairs EndUpdate with the BeginUpdate inside the try, so the
            // control leaves batch mode whether the loop finishes, returns early or throws.
            try
            {
                // Both downloads run before the sheet is touched, so the name lookup in the loop
                // and the filtered list call both run against data loaded by this call.
                WorkFronts.DownLoadAllAln(DBConn);
                WFCHs.DownLoad(DBConn);

                        
                // R is the last row written; it stays at 0 for the header, and each item
                // increments it before writing.
                int R = 0;
                SPSCDataViewer.Document.BeginUpdate();
                // Clearing first keeps leftover rows from an earlier, longer listing from
                // appearing below the new data.
                xWS.GetUsedRange().Clear();
                // Freezes the top row, which holds the header written next, so it stays visible
                // while scrolling.
                xWS.FreezeRows(0);
                Row TmpRow;

                TmpRow = xWS.Rows[0];
                TmpRow[0].Value = "xId";
                TmpRow[1].Value = "KMtrFrom";
                TmpRow[2].Value = "KMtrTo";
                TmpRow[3].Value = "RDFrom";
                TmpRow[4].Value = "RDTo";
                TmpRow[5].Value = "xWFId";
                TmpRow[6].Value = "WFName";
                TmpRow[7].Value = "TCSID";
                TmpRow[8].Value = "TCSName";



                // Only WFCH entries matching the current gCur.WFID3 are listed, so the sheet shows
                // one alignment at a time rather than the whole table.
                List<WFCH> Lst = WFCHs.xGetListByAln(gCur.WFID3);
                for (int i =0; i < Lst.Count; i++)
                {
                    

                    // Incrementing before the write puts item i at row i + 1. For example, three
                    // items land in rows 1, 2 and 3 under the header.
                    R++;
                    TmpRow = xWS.Rows[R];
                    TmpRow[ 0 ].Value = Lst[i].xId;
                    TmpRow[ 1 ].Value = Lst[i].KMtrFrom;
                    TmpRow[ 2 ].Value = Lst[i].KMtrTo;
                    TmpRow[ 3 ].Value = Lst[i].RDFrom;
                    TmpRow[ 4 ].Value = Lst[i].RDTo;
                    TmpRow[ 5 ].Value = Lst[i].xWFId9;
                    // The id in column 5 is passed back to WorkFronts to get a readable name
                    // beside it.
                    TmpRow[ 6 ].Value = WorkFronts.xGetNameFromID( Lst[ i ].xWFId9 );
                    TmpRow[ 7 ].Value = Lst[ i ].xTCSId;

                }
                // Returning inside the try still runs the finally block, so EndUpdate happens here
                // too.
                return;
                
            }
            catch
            {
                // Any failure from the downloads or the cell writes ends here silently; rows
                // already written stay in the sheet.
                return;
                
                  }
            finally { SPSCDataViewer.Document.EndUpdate(); }
        }
        /// <summary>
        /// Writes every STDefaultLink as a row of five columns. The header labels are fixed
        /// strings, and the values come from the item's xItemID9, xItemID9P, xStyle, xLag and
        /// xSeqNo in that order.
        /// </summary>
        static public void PopSTLinks(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {


            try
            {
                STDefaultLinks.DownLoad(DBConn);
                int R = 0;
                SPSCDataViewer.Document.BeginUpdate();
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);
                Row TmpRow;

                TmpRow = xWS.Rows[0];
                TmpRow[0].Value = "xStID6";
                TmpRow[1].Value = "xStID6P";
                TmpRow[2].Value = "xStyle";
                TmpRow[3].Value = "xLag";
                TmpRow[4].Value = "xSeqNo";

               

                    // GetList is called after DownLoad, so the listing reflects the rows fetched
                    // by this call rather than an older load.
                    List<STDefaultLink> Lst = STDefaultLinks.GetList();
                for (int i = 0; i < Lst.Count; i++)
                {
                    R++;
                    TmpRow = xWS.Rows[R];
                    TmpRow[0].Value = Lst[i].xItemID9;
                    TmpRow[1].Value = Lst[i].xItemID9P;
                    TmpRow[2].Value = Lst[i].xStyle;
                    TmpRow[3].Value = Lst[i].xLag;
                    TmpRow[4].Value = Lst[i].xSeqNo;

                }
                return;

            }
            catch
            {
                return;

            }
            finally { SPSCDataViewer.Document.EndUpdate(); }
        }
        /// <summary>
        /// Writes all ExtLink records, with 15 header columns covering ids, link style, delay,
        /// display text, coordinates and LocCH.
        /// </summary>
        static public void PopExtLink(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {


            try
            { 
                ExtLinks.DownLoad(DBConn);
                int R = 0;
                SPSCDataViewer.Document.BeginUpdate();
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);
                Row TmpRow;

                TmpRow = xWS.Rows[0];
                TmpRow[0].Value = "xID";
                TmpRow[1].Value = "ChildPhId";
                TmpRow[2].Value = "ParentPhID";
                TmpRow[3].Value = "ChildTaskId";
                TmpRow[4].Value = "ParentTaskId";
                TmpRow[5].Value = "LinkStyle";
                TmpRow[6].Value = "DelayDays";
                TmpRow[7].Value = "xPareantTask";
                TmpRow[8].Value = "Ready";
                TmpRow[9].Value = "DisplayName";
                TmpRow[10].Value = "X1";
                TmpRow[11].Value = "X2";
                TmpRow[12].Value = "Y1";
                TmpRow[13].Value = "Y2";
                TmpRow[14].Value = "LocCH";

                // Column 7 has a header but the loop writes nothing to it, so those cells stay
                // empty after the Clear above.
                List<ExtLink> Lst = ExtLinks.xGetList();
                for (int i = 0; i < Lst.Count; i++)
                {
                    R++;
                    TmpRow = xWS.Rows[R];
                    TmpRow[0].Value = Lst[i].xID;
                    TmpRow[1].Value = Lst[i].ChildPhId;
                    TmpRow[2].Value = Lst[i].ParentPhID;
                    TmpRow[3].Value = Lst[i].ChildTaskId;
                    TmpRow[4].Value = Lst[i].ParentTaskId;
                    TmpRow[5].Value = Lst[i].LinkStyle;
                    TmpRow[6].Value = Lst[i].DelayDays;
                    TmpRow[8].Value = Lst[i].Ready;
                    TmpRow[9].Value = Lst[i].DisplayName;
                    TmpRow[10].Value = Lst[i].X1;
                    TmpRow[11].Value = Lst[i].X2;
                    TmpRow[12].Value = Lst[i].Y1;
                    TmpRow[13].Value = Lst[i].Y2;
                    TmpRow[14].Value = Lst[i].LocCH;

                }
                return;

            }
            catch
            {
                return;

            }
            finally { SPSCDataViewer.Document.EndUpdate(); }
        }
        /// <summary>
        /// Builds a readable view of RTFormDef912 rows: several header labels appear twice so that
        /// an id column sits next to the column holding its looked-up name.
        /// </summary>
        static public void PopStyleDERT(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {


            try
            {
                // Processors and Resources are downloaded before the loop because columns 3, 11
                // and 13 resolve names through them.
                RTFormDef912s.DownLoad(DBConn);
                Resources.DownLoad(DBConn);
                Processors.DownLoad(DBConn);
                Resources.DownLoad(DBConn);
                int R = 0;
                SPSCDataViewer.Document.BeginUpdate();
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);
                // TmpRow is typed as CellRange here, and rows from xWS.Rows are assigned to it;
                // indexing it by column works the same as with Row in the other methods.
                CellRange TmpRow;

                TmpRow = xWS.Rows[0];
                TmpRow[0].Value = "xID";
                TmpRow[1].Value = "xStyleName";
                TmpRow[2].Value = "xRProBy";
                TmpRow[3].Value = "xRProBy";
                TmpRow[4].Value = "xRProTo";
                TmpRow[5].Value = "xRProTo";
                TmpRow[6].Value = "xRProTran";
                TmpRow[7].Value = "xRProTran";
                TmpRow[8].Value = "xRProVehicle";
                TmpRow[9].Value = "xRProVehicle";
                TmpRow[10].Value = "xRes";
                TmpRow[11].Value = "xRes";
                TmpRow[12].Value = "xItem";
                TmpRow[13].Value = "xItem";
                TmpRow[14].Value = "xComposition";
                TmpRow[15].Value = "xRowSeqNo";
                TmpRow[16].Value = "xStyleSeqNo";
                TmpRow[17].Value = "xSubCon";
                TmpRow[18].Value = "xSubConName";

                List<RTFormDef912> Lst = RTFormDef912s.xGetList();
                for (int i = 0; i < Lst.Count; i++)
                {
                    R++;
                    TmpRow = xWS.Rows[R];
                    TmpRow[0].Value = Lst[i].xID;
                    TmpRow[1].Value = Lst[i].xStyleName;
                    // A reference is written only when xIsAlive is true. Otherwise both its id and
                    // name cells stay blank, because the used range was cleared earlier.
                    if (Lst[i].xProc1.xIsAlive)
                    {
                        TmpRow[2].Value = Lst[i].xProc1.xName;
                        // The reference's xName is what gets passed as the id to the name lookup,
                        // so column 2 shows the key and column 3 shows the resolved name.
                        TmpRow[3].Value = Processors.xGetNameFromID(Lst[i].xProc1.xName);
                    }
                    if (Lst[i].xProc2.xIsAlive)
                    {
                        TmpRow[4].Value = Lst[i].xProc2.xName;
                        TmpRow[5].Value = Processors.xGetNameFromID(Lst[i].xProc2.xName);
                    }
                    if (Lst[i].xResID.xIsAlive)
                    {
                        TmpRow[10].Value = Lst[i].xResID.xName;
                        TmpRow[11].Value = Resources.xGetNameFromID(Lst[i].xResID.xName);
                    }
                    if (Lst[i].xItemID.xIsAlive)
                    {
                        TmpRow[12].Value = Lst[i].xItemID.xName;
                        // The item id is looked up through Resources, the same collection used for
                        // the resource name in column 11.
                        TmpRow[13].Value = Resources.xGetNameFromID(Lst[i].xItemID.xName);
                    }
                    // Unlike the columns above, the composition is written without checking
                    // xIsAlive.
                    TmpRow[14].Value = Lst[i].xResComp.xName;
                    TmpRow[15].Value = Lst[i].xRowSeqNo;
                    TmpRow[16].Value = Lst[i].xStyleSeqNo;






                }
                    return;

            }
            catch
            {
                return;

            }
            finally { SPSCDataViewer.Document.EndUpdate(); }
        }
        /// <summary>
        /// Lists the same RTFormDef912 table in raw form, writing the xName of all six processor
        /// slots, item, resource and composition without looking up any names.
        /// </summary>
        static public void PopRTFormDef(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {


            try
            {
                RTFormDef912s.DownLoad(DBConn);

                int R = 0;
                SPSCDataViewer.Document.BeginUpdate();
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);
                Row TmpRow;

                TmpRow = xWS.Rows[0];
                TmpRow[0].Value = "xID";
                TmpRow[1].Value = "xStyleName";
                TmpRow[2].Value = "xItem";
                TmpRow[3].Value = "xRes";
                TmpRow[4].Value = "xComposition";
                TmpRow[5].Value = "xProc1";
                TmpRow[6].Value = "xProc2";
                TmpRow[7].Value = "xProc3";
                TmpRow[8].Value = "xProc11";
                TmpRow[9].Value = "xProc12";
                TmpRow[10].Value = "xProc13";
                TmpRow[11].Value = "xRowSeqNo";
                TmpRow[12].Value = "xStyleSeqNo";



                List<RTFormDef912> Lst = RTFormDef912s.xGetList();
                for (int i = 0; i < Lst.Count; i++)
                {

                    R++;
                    TmpRow = xWS.Rows[R];
                    TmpRow[ 0 ].Value = Lst[i].xID;
                    TmpRow[ 1 ].Value = Lst[i].xStyleName;
                    // No xIsAlive check is made here, so every slot's xName is written as it
                    // stands, including slots that the styled view would leave blank.
                    TmpRow[ 2 ].Value = Lst[i].xItemID.xName;
                    TmpRow[ 3 ].Value = Lst[i].xResID.xName;
                    TmpRow[ 4 ].Value = Lst[i].xResComp.xName;
                    TmpRow[ 5 ].Value = Lst[i].xProc1.xName;
                    TmpRow[ 6 ].Value = Lst[i].xProc2.xName;
                    TmpRow[ 7 ].Value = Lst[i].xProc3.xName;
                    TmpRow[ 8 ].Value = Lst[i].xProc11.xName;
                    TmpRow[ 9 ].Value = Lst[i].xProc12.xName;
                    TmpRow[ 10 ].Value = Lst[i].xProc13.xName;
                    TmpRow[ 11 ].Value = Lst[i].xRowSeqNo;
                    TmpRow[ 12 ].Value = Lst[i].xStyleSeqNo;




                }
                    return;

            }
            catch
            {
                return;

            }
            finally { SPSCDataViewer.Document.EndUpdate(); }
        }
        /// <summary>
        /// Writes RTFormDef36 rows under six headers; only columns 0, 1, 3, 4 and 5 receive values,
        /// so column 2 stays empty.
        /// </summary>
        static public void PopResTranForms(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {


            try
            { 
                RTFormDef36s.DownLoad(DBConn);
                int R = 0;
                SPSCDataViewer.Document.BeginUpdate();
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);
                Row TmpRow;

                TmpRow = xWS.Rows[0];
                TmpRow[0].Value = "xId";
                TmpRow[1].Value = "xName";
                TmpRow[2].Value = "xFileName";
                TmpRow[3].Value = "xSeqNo";
                TmpRow[4].Value = "xTransporter";
                TmpRow[5].Value = "xWB";
               


                List<RTFormDef36> Lst = RTFormDef36s.xGetList();
                for (int i = 0; i < Lst.Count; i++)
                {

                    R++;
                    TmpRow = xWS.Rows[R];
                    // Column 0 takes xId6, which sits under the "xId" header.
                    TmpRow[0].Value = Lst[i].xId6;
                    TmpRow[1].Value = Lst[i].xName;
                    TmpRow[3].Value = Lst[i].xSeqNo;
                    // The transporter column holds the xProc3 reference's xName, and column 5
                    // holds the xWBExtention reference's xName, both written unconditionally.
                    TmpRow[4].Value = Lst[i].xProc3.xName;
                    TmpRow[5].Value = Lst[i].xWBExtention.xName;
                   
                }
                    return;

            }
            catch
            {
                return;

            }
            finally { SPSCDataViewer.Document.EndUpdate(); }
        }




    }

}
