/*
 * Two static methods each read a whole table into a list of record objects, then rebuild a
 * worksheet from that list. The sheet's used range is cleared, a header goes in row 0, and each
 * record goes in the rows below. Each coded value is written raw, followed by a name looked up
 * through Resources, Units or Processors. A failed lookup leaves a red "-" in the name cell. Sheet
 * writes sit between BeginUpdate and EndUpdate, and any exception is caught and discarded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet;

namespace DaldaDex
{
    public partial class PopDataViewer
    {
        /// <summary>
        /// Reads every row of dbo.PTM_MRNCon, then rewrites mWS with a 26-column header and one row
        /// per record. The resource, unit, cash-purchase, credit-purchase and item codes are each
        /// followed by a looked-up name.
        /// </summary>
        public static void PopMRNConsumption(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // The name lookups in the write loop go through Resources and Processors, so both
                // are loaded from the connection before that loop runs.
                Resources.DownLoad(DBConn);
                Processors.DownLoad(DBConn);

                // All rows are buffered before the sheet is touched. If the query or a column read
                // throws, the catch is reached before the clear, and the sheet keeps its previous
                // content.
                List<CQBClasses.MRNCon> D_Data = new List<CQBClasses.MRNCon>();

                {
                    // Columns are read by name, so their order in the table doesn't matter. A name
                    // that the result set lacks makes the reader's indexer throw
                    // IndexOutOfRangeException, which the empty catch discards.
                    var withBlock = new SqlCommand("SELECT * FROM dbo.PTM_MRNCon", DBConn);
                    withBlock.CommandType = CommandType.Text;
                    // Disposing the reader closes it and frees the connection for later commands.
                    // Without MARS, SqlConnection allows only one open reader at a time.
                    using (SqlDataReader rdx = withBlock.ExecuteReader())
                    {
                        while (rdx.Read())
                        {
                            CQBClasses.MRNCon ND = new CQBClasses.MRNCon();
                            {
                                var withBlock1 = rdx;
                                // An indexer on a column that exists returns DBNull rather than
                                // null for SQL NULL, so the null checks pass for every existing
                                // column. A NULL text column becomes an empty string through
                                // ToString, and a NULL number leaves its field at 0.
                                if (withBlock1["xID"] != null)
                                {
                                    ND.xID = withBlock1["xID"].ToString();
                                }
                                if (withBlock1["xDate"] != null)
                                {
                                    ND.xDate = withBlock1["xDate"].ToString();
                                }
                                if (withBlock1["xInVoiceNo"] != null)
                                {
                                    ND.xInVoiceNo = withBlock1["xInVoiceNo"].ToString();
                                }
                                if (withBlock1["xSupplierName"] != null)
                                {
                                    ND.xSupplierName = withBlock1["xSupplierName"].ToString();
                                }
                                if (withBlock1["xPartNo"] != null)
                                {
                                    ND.xPartNo = withBlock1["xPartNo"].ToString();
                                }
                                if (withBlock1["xRes"] != null)
                                {
                                    ND.xRes = withBlock1["xRes"].ToString();
                                }
                                if (withBlock1["xUnit"] != null)
                                {
                                    ND.xUnit = withBlock1["xUnit"].ToString();
                                }
                                if (withBlock1["xRate"] != DBNull.Value)
                                {
                                    // The boxed column value is converted directly, so a decimal
                                    // 12.50 becomes the double 12.5 with no string step in
                                    // between.
                                    ND.xRate = Convert.ToDouble(withBlock1["xRate"]);
                                }
                                if (withBlock1["xQty"] != DBNull.Value)
                                {
                                    ND.xQty = Convert.ToDouble(withBlock1["xQty"]);
                                }
                                if (withBlock1["xPOHO"] != null)
                                {
                                    ND.xPOHO = withBlock1["xPOHO"].ToString();
                                }
                                if (withBlock1["xPOSite"] != null)
                                {
                                    ND.xPOSite = withBlock1["xPOSite"].ToString();
                                }
                                if (withBlock1["xCashPurchase"] != null)
                                {
                                    ND.xCashPurchase = withBlock1["xCashPurchase"].ToString();
                                }
                                if (withBlock1["xCreditPurchase"] != null)
                                {
                                    ND.xCreditPurchase = withBlock1["xCreditPurchase"].ToString();
                                }
                                if (withBlock1["xAmount"] != DBNull.Value)
                                {
                                    ND.xAmount = Convert.ToDouble(withBlock1["xAmount"]);
                                }
                                if (withBlock1["xRemark"] != null)
                                {
                                    ND.xRemark = withBlock1["xRemark"].ToString();
                                }
                                if (withBlock1["xUserId"] != null)
                                {
                                    ND.xUserId = withBlock1["xUserId"].ToString();
                                }
                                if (withBlock1["xTimeStamp"] != null)
                                {
                                    ND.xTimeStamp = withBlock1["xTimeStamp"].ToString();
                                }
                                if (withBlock1["xIndentNo"] != null)
                                {
                                    ND.xIndentNo = withBlock1["xIndentNo"].ToString();
                                }
                                if (withBlock1["xMRNNo"] != null)
                                {
                                    ND.xMRNNo = withBlock1["xMRNNo"].ToString();
                                }
                                if (withBlock1["xItem"] != null)
                                {
                                    ND.xItem = withBlock1["xItem"].ToString();
                                }
                            }

                            // Records keep the order the reader returns them in, and the query has
                            // no ORDER BY, so SQL Server guarantees no particular order.
                            D_Data.Add(ND);
                        }
                    }
                }

                // rowIndx is advanced before each write, so record i lands on sheet row i+1 and
                // row 0 stays the header. For example, three records fill rows 1, 2 and 3.
                int rowIndx = 0;
                // Batches the cell writes so the control doesn't refresh after each one; the
                // finally block pairs it with EndUpdate.
                SpSh.Document.BeginUpdate();

                // Clearing removes both values and formatting. Rows from a longer earlier fill
                // disappear, and red fonts don't carry over onto cells that now resolve.
                mWS.GetUsedRange().Clear();
                Row xRow;

                {
                    var withBlock = mWS;
                    // Columns 5 and 7 hold the raw xRes and xUnit codes under the xResID and
                    // xUnitID labels. Their resolved names go in columns 6 and 8. Columns 15 and
                    // 16 hold names resolved from the codes in columns 13 and 14.
                    xRow = withBlock.Rows[0];
                    xRow[0].Value = "xID";
                    xRow[1].Value = "xDate";
                    xRow[2].Value = "xInVoiceNo";
                    xRow[3].Value = "xSupplierName";
                    xRow[4].Value = "xPartNo";
                    xRow[5].Value = "xResID";
                    xRow[6].Value = "xRes";
                    xRow[7].Value = "xUnitID";
                    xRow[8].Value = "xUnit";
                    xRow[9].Value = "xRate";
                    xRow[10].Value = "xQty";
                    xRow[11].Value = "xPOHO";
                    xRow[12].Value = "xPOSite";
                    xRow[13].Value = "xCashPurchase";
                    xRow[14].Value = "xCreditPurchase";
                    xRow[15].Value = "xPurchaseBy";
                    xRow[16].Value = "xCreditPurchaseName";
                    xRow[17].Value = "xAmount";
                    xRow[18].Value = "xRemark";
                    xRow[19].Value = "xUserId";
                    xRow[20].Value = "xUserName";
                    xRow[21].Value = "xTimeStamp";
                    xRow[22].Value = "xIndentNo";
                    xRow[23].Value = "xMRNNo";
                    xRow[24].Value = "xItem";
                    xRow[25].Value = "xItemName";
                    // FreezeRows(0) freezes the top visible row, which keeps the header in view
                    // while scrolling when the sheet is shown from its top.
                    withBlock.FreezeRows(0);
                }

                // loopTo is Count - 1, computed once. With no records it is -1 and the body never
                // runs, which leaves only the header.
                for (int i = 0, loopTo = D_Data.Count - 1; i <= loopTo; i++)
                {
                    rowIndx = rowIndx + 1;
                    {
                        var withBlock1 = mWS;
                        xRow = withBlock1.Rows[rowIndx];

                        // These fields are strings, so the cells hold text rather than numbers or
                        // dates. xDate and xTimeStamp keep whatever ToString produced under the
                        // current culture when they were read.
                        xRow[0].Value = D_Data[i].xID;
                        xRow[1].Value = D_Data[i].xDate;
                        xRow[2].Value = D_Data[i].xInVoiceNo;
                        xRow[3].Value = D_Data[i].xSupplierName;
                        xRow[4].Value = D_Data[i].xPartNo;
                        xRow[5].Value = D_Data[i].xRes;

                        CQBClasses.Resource rsc = new CQBClasses.Resource();

                        // The Resource created above is replaced by the out argument. When
                        // xGetByID returns false, the name cell gets a "-" instead.
                        if (Resources.xGetByID(D_Data[i].xRes, out rsc))
                        {
                            xRow[6].Value = rsc.xName;
                        }
                        else
                        {
                            xRow[6].Value = "-";

                            // Only failed lookups are coloured. Because the range was cleared
                            // first, every other cell starts with default formatting.
                            xRow[6].Font.Color = Color.Red;
                        }


                        xRow[7].Value = D_Data[i].xUnit;

                        CQBClasses.Unit unt = new CQBClasses.Unit();

                        if (Units.xGetByID(D_Data[i].xUnit, out unt))
                        {
                            xRow[8].Value = unt.xName;
                        }
                        else
                        {
                            xRow[8].Value = "-";

                            xRow[8].Font.Color = Color.Red;
                        }

                        // Rate, quantity and amount are written as doubles, so these cells are
                        // numeric and can be summed or sorted in the sheet.
                        xRow[9].Value = D_Data[i].xRate;
                        xRow[10].Value = D_Data[i].xQty;
                        xRow[11].Value = D_Data[i].xPOHO;
                        xRow[12].Value = D_Data[i].xPOSite;
                        xRow[13].Value = D_Data[i].xCashPurchase;
                        xRow[14].Value = D_Data[i].xCreditPurchase;

                        // One Processor variable serves both lookups. Each out call overwrites it,
                        // so the credit lookup never shows the cash result.
                        CQBClasses.Processor pcrr = new CQBClasses.Processor();

                        // The cash-purchase value is treated as a processor code here, and its
                        // name goes to column 15 under the xPurchaseBy label.
                        if (Processors.xGetByID(D_Data[i].xCashPurchase, out pcrr))
                        {
                            xRow[15].Value = pcrr.xName;
                        }
                        else
                        {
                            xRow[15].Value = "-";

                            xRow[15].Font.Color = Color.Red;
                        }

                        // The credit-purchase value goes through the same processor lookup, and
                        // its name goes to column 16.
                        if (Processors.xGetByID(D_Data[i].xCreditPurchase, out pcrr))
                        {
                            xRow[16].Value = pcrr.xName;
                        }
                        else
                        {
                            xRow[16].Value = "-";

                            xRow[16].Font.Color = Color.Red;
                        }

                        xRow[17].Value = D_Data[i].xAmount;
                        xRow[18].Value = D_Data[i].xRemark;
                        xRow[19].Value = D_Data[i].xUserId;
                        xRow[21].Value = D_Data[i].xTimeStamp;
                        xRow[22].Value = D_Data[i].xIndentNo;
                        xRow[23].Value = D_Data[i].xMRNNo;
                        xRow[24].Value = D_Data[i].xItem;

                        CQBClasses.Resource rsc1 = new CQBClasses.Resource();

                        // The item code is resolved through Resources, the same lookup as xRes, so
                        // item names come from the resource list.
                        if (Resources.xGetByID(D_Data[i].xItem, out rsc1))
                        {
                            xRow[25].Value = rsc1.xName;
                        }
                        else
                        {
                            xRow[25].Value = "-";

                            xRow[25].Font.Color = Color.Red;
                        }
                    }
                }




            }
            catch
            {
            }
            finally
            {
                // Runs whether or not an exception was discarded, so the control resumes updating
                // and shows whatever rows were written.
                SpSh.Document.EndUpdate();
            }
        }


        /// <summary>
        /// Same read-then-rebuild sequence as PopMRNConsumption, for dbo.PTM_InternalTransfer.
        /// There are 17 columns: the from and to codes resolve through Processors, the resource
        /// code through Resources, and the unit code through Units.
        /// </summary>
        public static void PopInternalTransfer(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Every lookup used in the write loop below is loaded here, before the loop runs.
                Processors.DownLoad(DBConn);
                Resources.DownLoad(DBConn);
                Units.DownLoad(DBConn);

                List<CQBClasses.InternalTransfer> D_Data = new List<CQBClasses.InternalTransfer>();

                {
                    var withBlock = new SqlCommand("SELECT * FROM dbo.PTM_InternalTransfer", DBConn);
                    withBlock.CommandType = CommandType.Text;
                    using (SqlDataReader rdx = withBlock.ExecuteReader())
                    {
                        while (rdx.Read())
                        {
                            CQBClasses.InternalTransfer ND = new CQBClasses.InternalTransfer();
                            {
                                var withBlock1 = rdx;
                                // As in PopMRNConsumption, these null checks don't filter SQL
                                // NULL; only the DBNull checks on the numeric columns do.
                                if (withBlock1["xID"] != null)
                                {
                                    ND.xID = withBlock1["xID"].ToString();
                                }
                                if (withBlock1["xDate"] != null)
                                {
                                    ND.xDate = withBlock1["xDate"].ToString();
                                }
                                if (withBlock1["xRPFrom"] != null)
                                {
                                    ND.xRPFrom = withBlock1["xRPFrom"].ToString();
                                }
                                if (withBlock1["xRPTo"] != null)
                                {
                                    ND.xRPTo = withBlock1["xRPTo"].ToString();
                                }
                                if (withBlock1["xLocation"] != null)
                                {
                                    ND.xLocation = withBlock1["xLocation"].ToString();
                                }
                                if (withBlock1["xRes"] != null)
                                {
                                    ND.xRes = withBlock1["xRes"].ToString();
                                }
                                if (withBlock1["xUnit"] != null)
                                {
                                    ND.xUnit = withBlock1["xUnit"].ToString();
                                }
                                // Here the value is formatted as a string and then parsed back.
                                // Both steps use the current culture, so 12.5 round-trips whether
                                // it is written "12.5" or "12,5".
                                if (withBlock1["xRate"] != DBNull.Value)
                                {
                                    ND.xRate = Convert.ToDouble(withBlock1["xRate"].ToString());
                                }
                                if (withBlock1["xQty"] != DBNull.Value)
                                {
                                    ND.xQty = Convert.ToDouble(withBlock1["xQty"].ToString());
                                }
                                if (withBlock1["xIssueSlipNo"] != null)
                                {
                                    ND.xIssueSlipNo = withBlock1["xIssueSlipNo"].ToString();
                                }
                                if (withBlock1["xRemark"] != null)
                                {
                                    ND.xRemark = withBlock1["xRemark"].ToString();
                                }
                                if (withBlock1["xUserId"] != null)
                                {
                                    ND.xUserId = withBlock1["xUserId"].ToString();
                                }
                                if (withBlock1["xTimeStamp"] != null)
                                {
                                    ND.xTimeStamp = withBlock1["xTimeStamp"].ToString();
                                }
                            }

                            D_Data.Add(ND);
                        }
                    }
                }

                // As above, row 0 is the header and record i goes to row i+1.
                int rowIndx = 0;
                SpSh.Document.BeginUpdate();

                // Clears both values and the red fonts of any earlier fill before the new rows are
                // written.
                mWS.GetUsedRange().Clear();
                Row xRow;

                {
                    var withBlock = mWS;
                    // Each code column is followed by its name: columns 2 and 3 for RPFrom, 4 and
                    // 5 for RPTo, 7 and 8 for Res, and 9 and 10 for Unit.
                    xRow = withBlock.Rows[0];
                    xRow[0].Value = "xID";
                    xRow[1].Value = "xDate";
                    xRow[2].Value = "xRPFrom";
                    xRow[3].Value = "xRPFromName";
                    xRow[4].Value = "xRPTo";
                    xRow[5].Value = "xRPToName";
                    xRow[6].Value = "xLocation";
                    xRow[7].Value = "xRes";
                    xRow[8].Value = "xResName";
                    xRow[9].Value = "xUnit";
                    xRow[10].Value = "xUnitName";
                    xRow[11].Value = "xRate";
                    xRow[12].Value = "xQty";
                    xRow[13].Value = "xIssueSlipNo";
                    xRow[14].Value = "xRemark";
                    xRow[15].Value = "xUserId";
                    xRow[16].Value = "xTimeStamp";
                    withBlock.FreezeRows(0);
                }

                // An empty table leaves the sheet with only the header row.
                for (int i = 0, loopTo = D_Data.Count - 1; i <= loopTo; i++)
                {
                    rowIndx = rowIndx + 1;
                    {
                        var withBlock1 = mWS;
                        xRow = withBlock1.Rows[rowIndx];

                        xRow[0].Value = D_Data[i].xID;
                        xRow[1].Value = D_Data[i].xDate;
                        xRow[2].Value = D_Data[i].xRPFrom;

                        // rr serves both the from and the to lookups. Each out call replaces it,
                        // so a failed to lookup can't reuse the from name.
                        CQBClasses.Processor rr = new CQBClasses.Processor();

                        // Both endpoints of a transfer are resolved through Processors. An
                        // unresolved code gets a red "-" in its name column.
                        if (Processors.xGetByID(D_Data[i].xRPFrom, out rr))
                        {
                            xRow[3].Value = rr.xName;
                        }
                        else
                        {
                            xRow[3].Value = "-";

                            xRow[3].Font.Color = Color.Red;
                        }

                        xRow[4].Value = D_Data[i].xRPTo;

                        if (Processors.xGetByID(D_Data[i].xRPTo, out rr))
                        {
                            xRow[5].Value = rr.xName;
                        }
                        else
                        {
                            xRow[5].Value = "-";

                            xRow[5].Font.Color = Color.Red;
                        }

                        xRow[6].Value = D_Data[i].xLocation;
                        xRow[7].Value = D_Data[i].xRes;

                        CQBClasses.Resource rc = new CQBClasses.Resource();

                        // The resource code is resolved through Resources, with the same red "-"
                        // fallback.
                        if (Resources.xGetByID(D_Data[i].xRes, out rc))
                        {
                            xRow[8].Value = rc.xName;
                        }
                        else
                        {
                            xRow[8].Value = "-";

                            xRow[8].Font.Color = Color.Red;
                        }

                        xRow[9].Value = D_Data[i].xUnit;

                        CQBClasses.Unit ut = new CQBClasses.Unit();

                        // The unit code is resolved through Units, which this method loaded at the
                        // start.
                        if (Units.xGetByID(D_Data[i].xUnit, out ut))
                        {
                            xRow[10].Value = ut.xName;
                        }
                        else
                        {
                            xRow[10].Value = "-";

                            xRow[10].Font.Color = Color.Red;
                        }

                        // Rate and quantity are written as doubles, so these cells are numeric.
                        xRow[11].Value = D_Data[i].xRate;
                        xRow[12].Value = D_Data[i].xQty;
                        xRow[13].Value = D_Data[i].xIssueSlipNo;
                        xRow[14].Value = D_Data[i].xRemark;
                        xRow[15].Value = D_Data[i].xUserId;
                        xRow[16].Value = D_Data[i].xTimeStamp;
                    }
                }


            }
            catch
            {
            }
            finally
            {
                // Closes the batch opened by BeginUpdate, even after a discarded exception, so the
                // control redraws the rows written so far.
                SpSh.Document.EndUpdate();
            }
        }
    }
}
