/*
 * Loads every row of dbo.PTM_RTFormDef36 into RTFormDef36 objects and lays them out on a
 * worksheet, one record per row under a fixed header. PopRTFormDef36 first makes several refresh
 * calls on the same connection, then reads the table with a single data reader and wraps most
 * columns in RTColumn objects named after their source column. Once the reader is closed, it
 * clears the worksheet inside a BeginUpdate/EndUpdate pair, writes the header in row 0 and fills
 * rows 1 onward, reading each column's value back from the objects. Header and data cell indices
 * are set by hand and must stay in step.
 */
using System.Data;
using Microsoft.Data.SqlClient;
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using DevExpress.Spreadsheet;
using System.Data.Common;
using DaldaDex;
using CQBClasses;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraSpreadsheet;

namespace DaldaDex
{
    public partial class PopDataViewer
    {
        /// <summary>
        /// DBConn must already be open, because no Open call is made here. The method returns
        /// nothing, so the only visible result is the content of mWS.
        /// </summary>
        public static void PopRTFormDef36(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            // The lookup calls, the table read and the sheet fill all sit in one try whose catch
            // is empty. Any failure stops the method silently and the caller gets no signal, and
            // cells written before the failure stay on the sheet.
            try
            {
                // These calls run one after another on DBConn before the reader below is opened. A
                // SqlConnection normally allows only one open data reader at a time, so their
                // commands must finish first. An exception from any of them skips both the table
                // read and the worksheet fill.
                Processors.DownLoad(DBConn);
                Resources.DownLoad(DBConn);
                Resources.DownLoad(DBConn);
                WorkFronts.DownLoadAllAln(DBConn);
                Structures.DownLoadByAln(DBConn);
                
                // Records are collected in full and written to the sheet only after the reader is
                // disposed, so no worksheet work happens while the connection still has a reader
                // open.
                List<CQBClasses.RTFormDef36> mList = new List<CQBClasses.RTFormDef36>();
                // The query has no ORDER BY, so the sheet shows rows in whatever order the server
                // returns them. The xSeqNo value is copied into a column but plays no part in
                // ordering here.
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_RTFormDef36" , DBConn);
                cmd.CommandType = CommandType.Text;
                // The using block disposes the reader even when a row fails to convert, so the
                // connection is not left with an open reader when the catch swallows the error.
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        CQBClasses.RTFormDef36 obj = new CQBClasses.RTFormDef36();

                        // Every column named in these lookups must exist in the table, because the
                        // reader's string indexer throws IndexOutOfRangeException for an unknown
                        // name, which ends the whole load in the catch. Several columns are stored
                        // under different field names: xId goes to xId6 and xRemark to xDefRemark.
                        if (dr["xId"] != null)
                        {
                            obj.xId6 = dr["xId"].ToString().Trim();
                        }

                        if (dr["xName"] != null)
                        {
                            obj.xName = dr["xName"].ToString().Trim();
                        }

                        if (dr["xRemark"] != null)
                        {
                            obj.xDefRemark = dr["xRemark"].ToString().Trim();
                        }

                        if (dr["xSeqNo"] != null)
                        {
                            // Convert.ToInt32 throws on a database NULL or on text that is not an
                            // integer. One such xSeqNo value ends the load at that record, and
                            // because writing starts only after all records are read, no data rows
                            // reach the sheet at all.
                            obj.xSeqNo = Convert.ToInt32(dr["xSeqNo"]);
                        }

                        // xID and xDate get fixed RTColumn values rather than values taken from
                        // the row, so every record carries the same pair whatever the table holds.
                        obj.xID = new RTColumn("00xID" , "xID");
                        obj.xDate = new RTColumn("01xDate" , "xDate");

                        // Each RTColumn gets the trimmed cell text as its first argument and its
                        // source column name as its second. The fill loop later reads one property
                        // back from each of them.
                        if (dr["xProc1"] != null)
                        {
                            obj.xProc1 = new CQBClasses.RTColumn(dr["xProc1"].ToString().Trim(), "xProc1");
                        }
                        if (dr["xProc2"] != null)
                        {
                            obj.xProc2 = new CQBClasses.RTColumn(dr["xProc2"].ToString().Trim(), "xProc2");
                        }
                        if (dr["xProc3"] != null)
                        {
                            obj.xProc3 = new CQBClasses.RTColumn(dr["xProc3"].ToString().Trim(), "xProc3");
                        }
                        // More columns are renamed from here on: xRes is stored in xResID, xQty in
                        // xQuantity, xWF in xWFID9, xItem in xItemID, xCH in xKmStr and xST in
                        // xSTID. Code that reads these objects must use the field names, not the
                        // column names.
                        if (dr["xRes"] != null)
                        {
                            obj.xResID = new RTColumn(dr["xRes"].ToString().Trim(), "xRes");
                        }
                        if (dr["xResComp"] != null)
                        {
                            obj.xResComp = new CQBClasses.RTColumn(dr["xResComp"].ToString().Trim(), "xResComp");
                        }
                        if (dr["xQty"] != null)
                        {
                            obj.xQuantity = new RTColumn(dr["xQty"].ToString().Trim(), "xQty");
                        }
                        if (dr["xWF"] != null)
                        {
                            obj.xWFID9 = new RTColumn(dr["xWF"].ToString().Trim(), "xWF");
                        }
                        if (dr["xItem"] != null)
                        {
                            obj.xItemID = new RTColumn(dr["xItem"].ToString().Trim(), "xItem");
                        }
                        if (dr["xItemComp"] != null)
                        {
                            obj.xItemComp = new RTColumn(dr["xItemComp"].ToString().Trim(), "xItemComp");
                        }
                        if (dr["xCH"].ToString() != null)
                        {
                            obj.xKmStr = new RTColumn(dr["xCH"].ToString().Trim(), "xCH");
                        }
                        if (dr["xST"] != null)
                        {
                            obj.xSTID = new RTColumn(dr["xST"].ToString().Trim(), "xST");
                        }
                        if (dr["xTransQty"] != null)
                        {
                            obj.xTransQty = new RTColumn(dr["xTransQty"].ToString().Trim(), "xTransQty");
                        }
                        if (dr["xProc11"] != null)
                        {
                            obj.xProc11 = new CQBClasses.RTColumn(dr["xProc11"].ToString().Trim(), "xProc11");
                        }
                        if (dr["xProc12"] != null)
                        {
                            obj.xProc12 = new CQBClasses.RTColumn(dr["xProc12"].ToString().Trim(), "xProc12");
                        }
                        if (dr["xProc13"] != null)
                        {
                            obj.xProc13 = new CQBClasses.RTColumn(dr["xProc13"].ToString().Trim(), "xProc13");
                        }

                        if (dr["xRate"] != null)
                        {
                            obj.xRate = new CQBClasses.RTColumn(dr["xRate"].ToString().Trim(), "xRate");
                        }
                        // xWB is kept in xWBExtention and, further down, xSourceQty in xSrcQty.
                        // The header and fill loop use the column names in the sheet but the field
                        // names in code.
                        if (dr["xWB"] != null)
                        {
                            obj.xWBExtention = new CQBClasses.RTColumn(dr["xWB"].ToString().Trim(), "xWB");
                        }
                        if (dr["xVehicleNo"] != null)
                        {
                            obj.xVehicleNo = new CQBClasses.RTColumn(dr["xVehicleNo"].ToString().Trim(), "xVehicleNo");
                        }
                        if (dr["xSecQty"] != null)
                        {
                            obj.xSecQty = new CQBClasses.RTColumn(dr["xSecQty"].ToString().Trim(), "xSecQty");
                        }
                        if (dr["xSourceQty"] != null)
                        {
                            obj.xSrcQty = new CQBClasses.RTColumn(dr["xSourceQty"].ToString().Trim(), "xSourceQty");
                        }
                        if (dr["xGrossWt"] != null)
                        {
                            obj.xGrossWt = new CQBClasses.RTColumn(dr["xGrossWt"].ToString().Trim(), "xGrossWt");
                        }
                        if (dr["xTareWt"] != null)
                        {
                            obj.xTareWt = new CQBClasses.RTColumn(dr["xTareWt"].ToString().Trim(), "xTareWt");
                        }
                        if (dr["xODFrom"] != null)
                        {
                            obj.xODFrom = new CQBClasses.RTColumn(dr["xODFrom"].ToString().Trim(), "xODFrom");
                        }
                        if (dr["xODTo"] != null)
                        {
                            obj.xODTo = new CQBClasses.RTColumn(dr["xODTo"].ToString().Trim(), "xODTo");
                        }
                        if (dr["xTimeFrom"] != null)
                        {
                            obj.xTimeFrom = new CQBClasses.RTColumn(dr["xTimeFrom"].ToString().Trim(), "xTimeFrom");
                        }
                        if (dr["xTimeTo"] != null)
                        {
                            obj.xTimeTo = new CQBClasses.RTColumn(dr["xTimeTo"].ToString().Trim(), "xTimeTo");
                        }
                        if (dr["xBatchNo"] != null)
                        {
                            obj.xBatchNo = new CQBClasses.RTColumn(dr["xBatchNo"].ToString().Trim(), "xBatchNo");
                        }
                        if (dr["xTime"] != null)
                        {
                            obj.xTime = new CQBClasses.RTColumn(dr["xTime"].ToString().Trim(), "xTime");
                        }
                        if (dr["xInvoiceNo"] != null)
                        {
                            obj.xInvoiceNo = new CQBClasses.RTColumn(dr["xInvoiceNo"].ToString().Trim(), "xInvoiceNo");
                        }
                        if (dr["xRoyaltyNo"] != null)
                        {
                            obj.xRoyaltyNo = new CQBClasses.RTColumn(dr["xRoyaltyNo"].ToString().Trim(), "xRoyaltyNo");
                        }
                        if (dr["xChallanNo"] != null)
                        {
                            obj.xChallanNo = new CQBClasses.RTColumn(dr["xChallanNo"].ToString().Trim(), "xChallanNo");
                        }
                        if (dr["xTicketNo"] != null)
                        {
                            obj.xTicketNo = new CQBClasses.RTColumn(dr["xTicketNo"].ToString().Trim(), "xTicketNo");
                        }
                        if (dr["xL"] != null)
                        {
                            obj.xL = new CQBClasses.RTColumn(dr["xL"].ToString().Trim(), "xL");
                        }
                        if (dr["xB"] != null)
                        {
                            obj.xB = new CQBClasses.RTColumn(dr["xB"].ToString().Trim(), "xB");
                        }
                        if (dr["xD"] != null)
                        {
                            obj.xD = new CQBClasses.RTColumn(dr["xD"].ToString().Trim(), "xD");
                        }

                        // xTrips is kept in the field xNo, and the sheet's xTrips column reads it
                        // back from there.
                        if (dr["xTrips"] != null)
                        {
                            obj.xNo = new CQBClasses.RTColumn(dr["xTrips"].ToString().Trim(), "xTrips");
                        }
                        if (dr["xRemark1"] != null)
                        {
                            obj.xRemark1 = new CQBClasses.RTColumn(dr["xRemark1"].ToString().Trim(), "xRemark1");
                        }
                        if (dr["xRemark2"] != null)
                        {
                            obj.xRemark2 = new CQBClasses.RTColumn(dr["xRemark2"].ToString().Trim(), "xRemark2");
                        }

                        if (dr["xAutoCon"] != null)
                        {
                            obj.xAutoCon = new CQBClasses.RTColumn(dr["xAutoCon"].ToString().Trim(), "xAutoCon");
                        }
                        
                        // Objects are added in reader order, so list index i ends up on sheet row
                        // i + 1.
                        mList.Add(obj);
                    }
                }
                
                // RowCount is raised before each use, so data begins at row index 1 beneath the
                // header. With three records, they land in rows 1, 2 and 3.
                int RowCount = 0;
                // BeginUpdate batches all the cell writes that follow. It must be matched by the
                // EndUpdate in the finally block, which runs even when a write throws.
                SpSh.Document.BeginUpdate();
                // Clearing the used range first removes leftovers of an earlier fill, so a shorter
                // list does not leave stale rows below its last record.
                mWS.GetUsedRange().Clear();
                //Header
                Row hRow = mWS.Rows[0];
                // Header text is placed by fixed index, and each index must match the one used for
                // the same field in the loop below. The header order differs from the read order:
                // xWF sits at 10, and xRemark and xSeqNo sit at 17 and 18.
                hRow[0].Value = "xId";
                hRow[1].Value = "xName";
                hRow[2].Value = "xProc1";
                hRow[3].Value = "xProc2";
                hRow[4].Value = "xProc3";
                hRow[5].Value = "xRes";
                hRow[6].Value = "xResComp";
                hRow[7].Value = "xQty";
                hRow[8].Value = "xItem";
                hRow[9].Value = "xItemComp";
                hRow[10].Value = "xWF";
                hRow[11].Value = "xCH";
                hRow[12].Value = "xST";
                hRow[13].Value = "xTransQty";
                hRow[14].Value = "xProc11";
                hRow[15].Value = "xProc12";
                hRow[16].Value = "xProc13";
                hRow[17].Value = "xRemark";
                hRow[18].Value = "xSeqNo";
                hRow[19].Value = "xRate";
                // Index 20 is skipped here and in the data loop, so that column stays empty after
                // the clear.
                hRow[21].Value = "xWB";
                hRow[22].Value = "xVehicleNo";
                hRow[23].Value = "xSecQty";
                hRow[24].Value = "xSourceQty";
                hRow[25].Value = "xGrossWt";
                hRow[26].Value = "xTareWt";
                hRow[27].Value = "xODFrom";
                hRow[28].Value = "xODTo";
                hRow[29].Value = "xTimeFrom";
                hRow[30].Value = "xTimeTo";
                hRow[31].Value = "xBatchNo";
                hRow[32].Value = "xTime";
                hRow[33].Value = "xInvoiceNo";
                hRow[34].Value = "xRoyaltyNo";
                hRow[35].Value = "xChallanNo";
                hRow[36].Value = "xTicketNo";
                hRow[37].Value = "xL";
                hRow[38].Value = "xB";
                hRow[39].Value = "xD";
                hRow[40].Value = "xTrips";
                hRow[41].Value = "xRemark1";
                hRow[42].Value = "xRemark2";
                hRow[43].Value = "xAutoCon";

                // FreezeRows(0) freezes the top row, which keeps the header visible while
                // scrolling through the records.
                mWS.FreezeRows(0);
                // If the table has no rows, the loop body never runs and the sheet holds only the
                // header.
                for (int i = 0; i < mList.Count; i++)
                {
                    RowCount++;
                    Row row = mWS.Rows[RowCount];
                    row[0].Value = mList[i].xId6;
                    row[1].Value = mList[i].xName;
                    // Each write dereferences an RTColumn field, so every one of them must have
                    // been assigned for each record. A null one would throw, leaving the sheet
                    // filled only up to the previous record.
                    row[2].Value = mList[i].xProc1.xName1;
                    row[3].Value = mList[i].xProc2.xName1;
                    row[4].Value = mList[i].xProc3.xName;
                    row[5].Value = mList[i].xResID.xName1;
                    row[6].Value = mList[i].xResComp.xName1;
                    row[7].Value = mList[i].xQuantity.xName1;
                    row[8].Value = mList[i].xItemID.xName1;
                    row[9].Value = mList[i].xItemComp.xName1;
                    row[10].Value = mList[i].xWFID9.xName1;
                    row[11].Value = mList[i].xKmStr.xName1;
                    row[12].Value = mList[i].xSTID.xName1;
                    row[13].Value = mList[i].xTransQty.xName1;
                    row[14].Value = mList[i].xProc11.xName1;
                    row[15].Value = mList[i].xProc12.xName1;
                    row[16].Value = mList[i].xProc13.xName1;
                    // xDefRemark and xSeqNo are plain values rather than RTColumn objects, so they
                    // are written directly, and xSeqNo goes into its cell as a number.
                    row[17].Value = mList[i].xDefRemark;
                    row[18].Value = mList[i].xSeqNo;
                    row[19].Value = mList[i].xRate.xName1;
                    row[21].Value = mList[i].xWBExtention.xName1;
                    row[22].Value = mList[i].xVehicleNo.xName1;
                    row[23].Value = mList[i].xSecQty.xName1;
                    row[24].Value = mList[i].xSrcQty.xName1;
                    row[25].Value = mList[i].xGrossWt.xName1;
                    row[26].Value = mList[i].xTareWt.xName1;
                    row[27].Value = mList[i].xODFrom.xName1;
                    row[28].Value = mList[i].xODTo.xName1;
                    row[29].Value = mList[i].xTimeFrom.xName1;
                    row[30].Value = mList[i].xTimeTo.xName1;
                    row[31].Value = mList[i].xBatchNo.xName1;
                    row[32].Value = mList[i].xTime.xName1;
                    row[33].Value = mList[i].xInvoiceNo.xName1;
                    row[34].Value = mList[i].xRoyaltyNo.xName1;
                    row[35].Value = mList[i].xChallanNo.xName1;
                    row[36].Value = mList[i].xTicketNo.xName1;
                    row[37].Value = mList[i].xL.xName1;
                    row[38].Value = mList[i].xB.xName1;
                    row[39].Value = mList[i].xD.xName1;
                    row[40].Value = mList[i].xNo.xName1;
                    row[41].Value = mList[i].xRemark1.xName1;
                    row[42].Value = mList[i].xRemark2.xName1;
                    row[43].Value = mList[i].xAutoCon.xName1;
                }
            }
            catch { }
            finally
            {
                // EndUpdate sits in finally so the document leaves update mode and redraws even
                // after a swallowed failure.
                SpSh.Document.EndUpdate();
            }
        }
    }
}
