/*
 * Reads every row of the PTM_ResTransfer1 table into ResTransfer objects, then writes them to a
 * DevExpress worksheet, one record per sheet row beneath a header row. Processor, resource, work
 * front and structure data is downloaded first. While writing, most ID columns get a name column
 * beside them, filled by lookup and shown as a red "-" when the lookup fails. All reading finishes
 * before the sheet is touched, the sheet edits sit inside one BeginUpdate/EndUpdate batch, and any
 * exception ends the method quietly with no message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CQBClasses;

using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;



namespace DaldaDex
{
    public partial class PopDataViewer
    {
        /// <summary>
        /// Fills mWS from DBConn and uses SpSh only to batch the document update around the
        /// writing. DBConn must already be open, because ExecuteReader is called on it directly.
        /// Any rows already on mWS are replaced, not appended to.
        /// </summary>
        public static void PopResTransfer(SqlConnection DBConn, TreeView TV, SpreadsheetControl   SpSh, Worksheet mWS)
        {
            // Records whether BeginUpdate has run, so that the finally block calls EndUpdate only
            // to match it. A failure while downloading or reading happens before BeginUpdate and
            // must not trigger an unmatched EndUpdate.
            bool mBegun = false;
            // The catch below takes every exception and just returns. If the failure comes while
            // reading, the worksheet keeps its earlier content. If it comes while writing rows,
            // the sheet is left cleared and only partly filled.
            try
            {
                // These downloads run before any transfer row is read. The name lookups in the
                // writing loop go through these same Processors, Resources, WorkFronts and
                // Structures classes. A failure in any of them ends the method before the sheet
                // changes.
                Processors.DownLoad(DBConn);
                Resources.DownLoad(DBConn);
                Resources.DownLoad(DBConn);
                WorkFronts.DownLoadAllAln(DBConn);
                Structures.DownLoadByAln(DBConn);


                // Holds every table row in memory, so the reader is closed before any worksheet
                // work begins and the sheet is never half-updated by a slow query.
                List<CQBClasses.ResTransfer>                                mLst1    = new List<CQBClasses.ResTransfer>();


                // Selects the whole table with no filter or ORDER BY, so the sheet rows follow
                // whatever order the server returns.
                string mSql        = @"SELECT * FROM dbo.PTM_ResTransfer1";
                SqlCommand mCmd1   = new SqlCommand (mSql, DBConn);
                mCmd1.CommandType  = CommandType.Text;
                // The using block closes the reader even when a conversion below throws, before
                // control reaches the outer catch.
                using (SqlDataReader mDr1 = mCmd1.ExecuteReader())
                {
                    while (mDr1.Read())
                    {
                        CQBClasses.ResTransfer mObj1             = new CQBClasses.ResTransfer();


                                // A SQL NULL comes back from the reader as DBNull rather than
                                // null, so the text columns tested against null take DBNull's
                                // string form. The numeric and boolean columns are tested against
                                // DBNull.Value instead.
                                if (mDr1["xID"]           != null) { mObj1.xID             = mDr1["xID"].ToString(); }
                                if (mDr1["xDate"]         != null) { mObj1.xDate           = mDr1["xDate"].ToString(); }

                                if (mDr1["xProc1"]        != null) { mObj1.xProc1          = mDr1["xProc1"].ToString(); }
                                if (mDr1["xProc2"]        != null) { mObj1.xProc2          = mDr1["xProc2"].ToString(); }
                                if (mDr1["xProc3"]        != null) { mObj1.xProc3          = mDr1["xProc3"].ToString(); }

                                if (mDr1["xProc11"]       != null) { mObj1.xProc11         = mDr1["xProc11"].ToString(); }
                                if (mDr1["xProc12"]       != null) { mObj1.xProc12         = mDr1["xProc12"].ToString(); }
                                if (mDr1["xProc13"]       != null) { mObj1.xProc13         = mDr1["xProc13"].ToString(); }

                                if (mDr1["xResID"]        != null) { mObj1.xResID          = mDr1["xResID"].ToString(); }
                                if (mDr1["xResComp"]      != null) { mObj1.xResComp        = mDr1["xResComp"].ToString(); }

                                if (mDr1["xQuantity"]     != DBNull.Value) { mObj1.xQuantity       = Convert.ToDouble(mDr1["xQuantity"].ToString()); } 

                                // A bit value's text is "True" or "False", both of which
                                // Convert.ToBoolean accepts regardless of case.
                                if (mDr1["xItemOA"]       != DBNull.Value) { mObj1.xItemOA         = Convert.ToBoolean(mDr1["xItemOA"].ToString()); }
                                if (mDr1["xItemID"]       != null) { mObj1.xItemID         = mDr1["xItemID"].ToString(); }
                                if (mDr1["xItemComp"]     != null) { mObj1.xItemComp       = mDr1["xItemComp"].ToString(); }

                                if (mDr1["xWFID9"]        != null) { mObj1.xWFID9          = mDr1["xWFID9"].ToString(); }

                                if (mDr1["xKmStr"]        != null) { mObj1.xKmStr          = mDr1["xKmStr"].ToString(); }
                                if (mDr1["xRD"]           != DBNull.Value) { mObj1.xRD             = Convert.ToDouble(mDr1["xRD"].ToString()); }

                                if (mDr1["xSTID"]         != null) { mObj1.xSTID           = mDr1["xSTID"].ToString(); }

                                if (mDr1["xItemID0"]      != null) { mObj1.xItemID0        = mDr1["xItemID0"].ToString(); }

                                if (mDr1["xWFID0"]        != null) { mObj1.xWFID0          = mDr1["xWFID0"].ToString(); }

                                if (mDr1["xKmStr0"]       != null) { mObj1.xKmStr0         = mDr1["xKmStr0"].ToString(); }
                                if (mDr1["xRD0"]          != DBNull.Value) { mObj1.xRD0            = Convert.ToDouble(mDr1["xRD0"].ToString()); }

                                if (mDr1["xRate"]         != DBNull.Value) { mObj1.xRate           = Convert.ToDouble(mDr1["xRate"].ToString()); } 

                                if (mDr1["xRoyaltyNo"]    != null) { mObj1.xRoyaltyNo      = mDr1["xRoyaltyNo"].ToString(); }
                                if (mDr1["xInvoiceNo"]    != null) { mObj1.xInvoiceNo      = mDr1["xInvoiceNo"].ToString(); }

                                if (mDr1["xRemark1"]      != null) { mObj1.xRemark1        = mDr1["xRemark1"].ToString(); }
                                if (mDr1["xRemark2"]      != null) { mObj1.xRemark2        = mDr1["xRemark2"].ToString(); }

                                if (mDr1["xAutoCon"]      != null) { mObj1.xAutoCon        = mDr1["xAutoCon"].ToString(); }

                                if (mDr1["xBatchNo"]      != null) { mObj1.xBatchNo        = mDr1["xBatchNo"].ToString(); }
                                
                                if (mDr1["xTime"]         != null) { mObj1.xTime           = mDr1["xTime"].ToString(); }

                                if (mDr1["xVehicleNo"]    != null) { mObj1.xVehicleNo      = mDr1["xVehicleNo"].ToString(); }

                                if (mDr1["xL"]            != DBNull.Value) { mObj1.xL              = Convert.ToDouble(mDr1["xL"].ToString()); }
                                if (mDr1["xB"]            != DBNull.Value) { mObj1.xB              = Convert.ToDouble(mDr1["xB"].ToString()); }
                                if (mDr1["xD"]            != DBNull.Value) { mObj1.xD              = Convert.ToDouble(mDr1["xD"].ToString()); }
                                if (mDr1["xNo"]           != DBNull.Value) { mObj1.xNo             = Convert.ToDouble(mDr1["xNo"].ToString()); }

                                if (mDr1["xSrcQty"]       != DBNull.Value) { mObj1.xSrcQty         = Convert.ToDouble(mDr1["xSrcQty"].ToString()); }
                                if (mDr1["xSecQty"]       != DBNull.Value) { mObj1.xSecQty         = Convert.ToDouble(mDr1["xSecQty"].ToString()); }
                                if (mDr1["xTransQty"]     != DBNull.Value) { mObj1.xTransQty       = Convert.ToDouble(mDr1["xTransQty"].ToString()); }

                                if (mDr1["xODFrom"]       != DBNull.Value) { mObj1.xODFrom         = Convert.ToDouble(mDr1["xODFrom"].ToString()); }
                                if (mDr1["xODTo"]         != DBNull.Value) { mObj1.xODTo           = Convert.ToDouble(mDr1["xODTo"].ToString()); }
                                if (mDr1["xTimeFrom"]     != DBNull.Value) { mObj1.xTimeFrom       = Convert.ToDouble(mDr1["xTimeFrom"].ToString()); }
                                if (mDr1["xTimeTo"]       != DBNull.Value) { mObj1.xTimeTo         = Convert.ToDouble(mDr1["xTimeTo"].ToString()); }
                                if (mDr1["xWBExtention"]  != DBNull.Value) { mObj1.xWBExtention    = Convert.ToDouble(mDr1["xWBExtention"].ToString()); }

                                if (mDr1["xTareWt"]       != DBNull.Value) { mObj1.xTareWt         = Convert.ToDouble(mDr1["xTareWt"].ToString()); }
                                if (mDr1["xGrossWt"]      != DBNull.Value) { mObj1.xGrossWt        = Convert.ToDouble(mDr1["xGrossWt"].ToString()); }

                                if (mDr1["xChallanNo"]    != null) { mObj1.xChallanNo      = mDr1["xChallanNo"].ToString(); }
                                if (mDr1["xTicketNo"]     != null) { mObj1.xTicketNo       = mDr1["xTicketNo"].ToString(); }
                                if (mDr1["xMRNNo"]        != null) { mObj1.xMRNNo          = mDr1["xMRNNo"].ToString(); }

                                if (mDr1["xV1"]           != DBNull.Value) { mObj1.xV1             = Convert.ToDouble(mDr1["xV1"].ToString()); }
                                if (mDr1["xV2"]           != null) { mObj1.xV2             = mDr1["xV2"].ToString(); }
                                if (mDr1["xV3"]           != null) { mObj1.xV3             = mDr1["xV3"].ToString(); }

                                if (mDr1["xFlag"]         != null) { mObj1.xFlag           = mDr1["xFlag"].ToString(); }

                                if (mDr1["xOldID"]        != null) { mObj1.xOldID          = mDr1["xOldID"].ToString(); }
                                if (mDr1["xStyleID"]      != null) { mObj1.xStyleID        = mDr1["xStyleID"].ToString(); }
                                if (mDr1["xTimeStamp"]    != null) { mObj1.xTimeStamp      = mDr1["xTimeStamp"].ToString(); }
                                if (mDr1["xUserId"]       != null) { mObj1.xUserId         = mDr1["xUserId"].ToString(); }


                        // Every record read is added, whatever its columns held; nothing is
                        // skipped or deduplicated, so the sheet gets exactly one row per table
                        // row.
                        mLst1.Add(mObj1);
                    }

                }

                // Sheet row index of the last row written. It starts at the header row 0 and is
                // raised before each write, so record i lands in row i + 1.
                int mxRow = 0;


                // Batches all cell changes until the EndUpdate in the finally block, so the
                // control does not redraw for each of the thousands of cell writes.
                SpSh.Document.BeginUpdate();
                mBegun = true;

                // Clearing the used range removes earlier values and formatting, including the red
                // font left on failed lookups by a previous fill. Without it, a shorter result
                // would leave stale rows below the new ones.
                mWS.GetUsedRange().Clear();

                // The header occupies row 0 and spans columns 0 to 67. The loop below writes to
                // the same indexes, so inserting a column means shifting every later index in both
                // places.
                Row mRow           = mWS.Rows[0];
                mRow[0].Value      = "xID";
                mRow[1].Value      = "xDate";

                // Each processor ID column is followed by a Name column to its right, which the
                // loop fills from Processors.xGetByID.
                mRow[2].Value      = "xProc1";     mRow[3].Value      = "xProc1 Name";
                mRow[4].Value      = "xProc2";     mRow[5].Value      = "xProc2 Name";
                mRow[6].Value      = "xProc3";     mRow[7].Value      = "xProc3 Name";

                mRow[8].Value      = "xProc11";    mRow[9].Value      = "xProc11 Name";
                mRow[10].Value      = "xProc12";    mRow[11].Value     = "xProc12 Name";
                mRow[12].Value      = "xProc13";    mRow[13].Value     = "xProc13 Name";
              
                // Resource, item, work front, structure and item0 IDs follow the same pattern of
                // an ID column with its looked-up name beside it. xResComp and xItemComp have no
                // name column.
                mRow[14].Value      = "xResID";     mRow[15].Value     = "xRes Name";
                mRow[16].Value      = "xResComp";

                mRow[17].Value      = "xQuantity";
                mRow[18].Value      = "xItemOA";
                mRow[19].Value      = "xItemID";       mRow[20].Value     = "xItem Name";
                mRow[21].Value      = "xItemComp";

                mRow[22].Value      = "xWFID9";        mRow[23].Value     = "xWF Name";
                // xKmStr and xRD are written as they are read; they have no lookup, unlike the ID
                // columns around them.
                mRow[24].Value      = "xKmStr";        mRow[25].Value     = "xRD";

                mRow[26].Value      = "xSTID";         mRow[27].Value     = "xST Name";

                mRow[28].Value      = "xItemID0";      mRow[29].Value     = "xItemID0 Name";

                mRow[30].Value      = "xWFID0";        mRow[31].Value     = "xWFID0 Name";
                mRow[32].Value      = "xKmStr0";       mRow[33].Value     = "xRD0";
                
                mRow[34].Value      = "xRate";         mRow[35].Value     = "xRoyaltyNo";   mRow[36].Value = "xInvoiceNo";
                mRow[37].Value      = "xRemark1";      mRow[38].Value     = "xRemark2";

                mRow[39].Value      = "xAutoCon";      mRow[40].Value     = "xBatchNo";
                mRow[41].Value      = "xTime";         mRow[42].Value     = "xVehicleNo";

                mRow[43].Value      = "xL";            mRow[44].Value     = "xB";           mRow[45].Value     = "xD";  mRow[46].Value    = "xNo";

                mRow[47].Value      = "xSrcQty";       mRow[48].Value     = "xSecQty";

                mRow[49].Value      = "xTransQty";     
            
                mRow[50].Value      = "xODFrom";       mRow[51].Value     = "xODTo";
                mRow[52].Value      = "xTimeFrom";     mRow[53].Value     = "xTimeTo";     mRow[54].Value     = "xWBExtention";

                mRow[55].Value      = "xTareWt";       mRow[56].Value     = "xGrossWt";

                mRow[57].Value      = "xChallanNo";    mRow[58].Value     = "xTicketNo";    mRow[59].Value     = "xMRNNo";

                mRow[60].Value      = "xV1";           mRow[61].Value     = "xV2";          mRow[62].Value     = "xV3";

                mRow[63].Value      = "xFlag";         mRow[64].Value     = "xOldID";       mRow[65].Value     = "xStyleID";

                mRow[66].Value      = "xTimeStamp";    mRow[67].Value     = "xUserId";

                
                // With 0 as the row argument, the header row stays in view while the data rows
                // scroll.
                mWS.FreezeRows(0);

                
                // Walks the records in list order, so sheet row order matches reader order.
                for (int i= 0;  i < mLst1.Count; i++)
                {
                    mxRow++;

                    // Re-points mRow at the next sheet row. The header Row object is no longer
                    // used after this.
                    mRow                        = mWS.Rows[mxRow];

                    mRow[0].Value               = mLst1[i].xID;
                    mRow[1].Value               = mLst1[i].xDate;

                    mRow[2].Value               = mLst1[i].xProc1;

                    // The new Processor is replaced by the out argument of each xGetByID call, and
                    // the same variable is reused for all six processor lookups.
                    Processor cObj6             = new Processor();

                    // On a hit, the column to the right shows the found object's xName. On a miss,
                    // it shows "-" in red. For example, a record whose xProc1 matches no processor
                    // gets its ID in column 2 and a red "-" in column 3. Only the name cell is
                    // coloured, never the ID cell.
                    if (Processors.xGetByID(mLst1[i].xProc1, out cObj6))
                        { mRow[3].Value         = cObj6.xName; } 
                    else
                        { mRow[3].Value         = "-"; mRow[3].Font.Color = Color.Red; }
              
                    mRow[4].Value               = mLst1[i].xProc2;
                    if (Processors.xGetByID(mLst1[i].xProc2, out cObj6))
                        { mRow[5].Value         = cObj6.xName; }
                    else
                        { mRow[5].Value         = "-"; mRow[5].Font.Color  = Color.Red; }

                    mRow[6].Value               = mLst1[i].xProc3;
                    if (Processors.xGetByID(mLst1[i].xProc3, out cObj6))
                        { mRow[7].Value         = cObj6.xName; }
                    else
                        { mRow[7].Value         = "-"; mRow[7].Font.Color  = Color.Red; }

                    mRow[8].Value               = mLst1[i].xProc11;
                    if (Processors.xGetByID(mLst1[i].xProc11, out cObj6))
                        { mRow[9].Value         = cObj6.xName; }
                    else
                        { mRow[9].Value         = "-"; mRow[9].Font.Color  = Color.Red; }

                    mRow[10].Value              = mLst1[i].xProc12;
                    if (Processors.xGetByID(mLst1[i].xProc12, out cObj6))
                        { mRow[11].Value        = cObj6.xName; }
                    else
                        { mRow[11].Value        = "-"; mRow[11].Font.Color = Color.Red; }

                    mRow[12].Value              = mLst1[i].xProc13;
                    if (Processors.xGetByID(mLst1[i].xProc13, out cObj6))
                        { mRow[13].Value        = cObj6.xName; }
                    else
                        { mRow[13].Value        = "-"; mRow[13].Font.Color = Color.Red; }

                    mRow[14].Value              = mLst1[i].xResID;
                    // xResID is resolved through Resources and written to column 15, using the
                    // same hit or red "-" rule as the processors.
                    Resource cObj5              = new Resource();

                    if (Resources.xGetByID(mLst1[i].xResID, out cObj5))
                        { mRow[15].Value        = cObj5.xName; }
                    else
                        { mRow[15].Value        = "-"; mRow[15].Font.Color = Color.Red; }

                    mRow[16].Value              = mLst1[i].xResComp;

                    // xQuantity and xItemOA go in as the values parsed earlier; a NULL column
                    // shows whatever the new ResTransfer held.
                    mRow[17].Value              = mLst1[i].xQuantity;
                    mRow[18].Value              = mLst1[i].xItemOA;
                    mRow[19].Value              = mLst1[i].xItemID;

                    // Item IDs are also looked up in Resources, not in a separate item list, so an
                    // item name appears only when its ID is a known resource.
                    Resource cObj4              = new Resource();

                    if (Resources.xGetByID(mLst1[i].xItemID, out cObj4))
                        { mRow[20].Value        = cObj4.xName; }
                    else
                        { mRow[20].Value        = "-"; mRow[20].Font.Color = Color.Red; }

                    mRow[21].Value				= mLst1[i].xItemComp;

                    mRow[22].Value			    = mLst1[i].xWFID9;
                    // Work front IDs are resolved through WorkFronts.xGetByID, and the name goes
                    // to column 23.
                    WorkFront cObj3             = new WorkFront();

                    if (WorkFronts.xGetByID(mLst1[i].xWFID9, out cObj3))
                        { mRow[23].Value        = cObj3.xName; }
                    else
                        { mRow[23].Value        = "-"; mRow[23].Font.Color = Color.Red; }

                    mRow[24].Value				= mLst1[i].xKmStr;
                    mRow[25].Value				= mLst1[i].xRD;

                    mRow[26].Value				= mLst1[i].xSTID;
                    // Structures are looked up with GetByID, not xGetByID, and the name goes to
                    // column 27 under the same red "-" rule.
                    Structure cObj2             = new Structure();

                    if (Structures.GetByID(mLst1[i].xSTID, out cObj2))
                        { mRow[27].Value        = cObj2.xName; }
                    else
                        { mRow[27].Value        = "-"; mRow[27].Font.Color = Color.Red; }

                    mRow[28].Value				= mLst1[i].xItemID0;

                    // Reuses cObj4 from the xItemID lookup. The out argument overwrites it, so the
                    // earlier item's name cannot leak into column 29.
                    if (Resources.xGetByID(mLst1[i].xItemID0, out cObj4))
                        { mRow[29].Value        = cObj4.xName; }
                    else
                        { mRow[29].Value        = "-"; mRow[29].Font.Color = Color.Red; }

                    mRow[30].Value				= mLst1[i].xWFID0;

                    // Reuses cObj3 from the xWFID9 lookup; the out argument supplies a fresh
                    // result for column 31.
                    if (WorkFronts.xGetByID(mLst1[i].xWFID0, out cObj3))
                        { mRow[31].Value        = cObj3.xName; }
                    else
                        { mRow[31].Value        = "-"; mRow[31].Font.Color = Color.Red; }

                    mRow[32].Value				= mLst1[i].xKmStr0;
                    mRow[33].Value				= mLst1[i].xRD0;  

                    // From here to the end, every column is copied straight from the record with
                    // no lookup or colouring.
                    mRow[34].Value				= mLst1[i].xRate;
                    mRow[35].Value				= mLst1[i].xRoyaltyNo;  mRow[36].Value = mLst1[i].xInvoiceNo;
                    mRow[37].Value				= mLst1[i].xRemark1;    mRow[38].Value = mLst1[i].xRemark2;

                    mRow[39].Value				= mLst1[i].xAutoCon; 
                    mRow[40].Value				= mLst1[i].xBatchNo;
                    mRow[41].Value				= mLst1[i].xTime;

                    mRow[42].Value				= mLst1[i].xVehicleNo;
                    // Dimension and count values (xL, xB, xD, xNo) are doubles parsed at read time
                    // and land in columns 43 to 46, matching the header.
                    mRow[43].Value				= mLst1[i].xL; 
                    mRow[44].Value				= mLst1[i].xB;   
                    mRow[45].Value				= mLst1[i].xD; 
                    mRow[46].Value				= mLst1[i].xNo;

                    mRow[47].Value				= mLst1[i].xSrcQty;
                    mRow[48].Value				= mLst1[i].xSecQty;
                    mRow[49].Value				= mLst1[i].xTransQty;

                    // Range values from xODFrom to xWBExtention fill columns 50 to 54, in the same
                    // order as the header labels.
                    mRow[50].Value				= mLst1[i].xODFrom;
                    mRow[51].Value				= mLst1[i].xODTo;
                    mRow[52].Value				= mLst1[i].xTimeFrom;  
                    mRow[53].Value				= mLst1[i].xTimeTo;
                    mRow[54].Value				= mLst1[i].xWBExtention;

                    // Tare and gross weights are written as read; no net weight is derived from
                    // them here.
                    mRow[55].Value				= mLst1[i].xTareWt;
                    mRow[56].Value				= mLst1[i].xGrossWt;

                    mRow[57].Value				= mLst1[i].xChallanNo;  
                    mRow[58].Value				= mLst1[i].xTicketNo;     mRow[59].Value  = mLst1[i].xMRNNo;

                    mRow[60].Value				= mLst1[i].xV1;  
                    mRow[61].Value				= mLst1[i].xV2;           mRow[62].Value  = mLst1[i].xV3;

                    mRow[63].Value				= mLst1[i].xFlag;
                    mRow[64].Value				= mLst1[i].xOldID; 
                    mRow[65].Value				= mLst1[i].xStyleID;

                    mRow[66].Value				= mLst1[i].xTimeStamp;
                    // Column 67 is the last header column, so each data row fills exactly the 68
                    // columns 0 to 67 that the header labels.
                    mRow[67].Value				= mLst1[i].xUserId;
                }
            }
            catch
            { return; }
            finally
            { if (mBegun) SpSh.Document.EndUpdate(); }
        }

        
    }
}
