/*
 * Three loaders each read every row of one SQL table into a list of typed records, then fill a
 * spreadsheet worksheet from that list. Each clears the sheet, writes the column names as row 0,
 * and writes one record per row below it, all between BeginUpdate and EndUpdate on the control's
 * document. The reader is closed before any cell is written, so the sheet is only touched after
 * the whole query has been read. The MRN transfer loader also calls Processors.DownLoad first,
 * then replaces each xPurchaseBy code with a name taken from Processors. Any exception ends the
 * load and is shown in a message box.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;


namespace DaldaDex
{
    public partial class PopDataViewer
    {
        #region RepCustDef
        /// <summary>
        /// Loads dbo.PTM_PrjRepCustDef into mWS as 15 columns. DBConn must already be open, because
        /// ExecuteReader throws on a closed connection, and that error ends up in the message box
        /// below.
        /// </summary>
        public static void PopRepCustDef(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Holds every row in memory, so the reader can be closed before the worksheet is
                // cleared and written.
                List<RepCustDef> mRepCustDef = new List<RepCustDef>();

                // SELECT * is read by column name below, so the order of the table's columns does
                // not matter. Each named column must exist, though: the reader's name indexer
                // throws IndexOutOfRangeException for an unknown name, and that stops the whole
                // load.
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjRepCustDef", DBConn);
                cmd.CommandType = CommandType.Text;
                // The using block closes the reader when reading ends or fails. This does not
                // close DBConn, since no CommandBehavior.CloseConnection is given.
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        RepCustDef m = new RepCustDef();
                        // A NULL column comes back as DBNull.Value, whose ToString is an empty
                        // string. Text fields of a NULL column therefore hold "" and not null.
                        if (reader["xID12"] != null)
                        {
                            m.xID12 = reader["xID12"].ToString();
                        }
                        if (reader["xCustName"] != null)
                        {
                            m.xCustName = reader["xCustName"].ToString();
                        }
                        if (reader["xRepType"] != null)
                        {
                            m.xRepType = reader["xRepType"].ToString();
                        }
                        if (reader["xRepName"] != null)
                        {
                            m.xRepName = reader["xRepName"].ToString();
                        }
                        if (reader["xV1"] != null)
                        {
                            m.xV1 = reader["xV1"].ToString();
                        }
                        if (reader["xV2"] != null)
                        {
                            m.xV2 = reader["xV2"].ToString();
                        }
                        if (reader["xV3"] != null)
                        {
                            m.xV3 = reader["xV3"].ToString();
                        }
                        if (reader["xV4"] != null)
                        {
                            m.xV4 = reader["xV4"].ToString();
                        }
                        if (reader["xV5"] != null)
                        {
                            m.xV5 = reader["xV5"].ToString();
                        }
                        if (reader["xV6"] != null)
                        {
                            m.xV6 = reader["xV6"].ToString();
                        }
                        if (reader["xV7"] != null)
                        {
                            m.xV7 = reader["xV7"].ToString();
                        }
                        if (reader["xV8"] != null)
                        {
                            m.xV8 = reader["xV8"].ToString();
                        }
                        if (reader["xV9"] != null)
                        {
                            m.xV9 = reader["xV9"].ToString();
                        }
                        if (reader["xV10"] != null)
                        {
                            m.xV10 = reader["xV10"].ToString();
                        }
                        if (reader["xSeqNo"] != DBNull.Value)
                        {
                            // The value goes through a string before conversion, so it must hold
                            // digits. A NULL column is skipped and leaves xSeqNo at its default.
                            m.xSeqNo = Convert.ToInt32(reader["xSeqNo"].ToString());
                        }

                        mRepCustDef.Add(m);
                    }
                }




                int I = 0;

                // BeginUpdate holds back repainting while many cells change. The finally block
                // below pairs it with EndUpdate.
                SpSh.Document.BeginUpdate();
                // Clears what a previous load left on the sheet. Without it, a reload with fewer
                // records would leave the old tail rows in place; for example, 10 old rows
                // followed by 6 new ones would leave rows 7 to 10 stale.
                mWS.GetUsedRange().Clear();
                // Row 0 gets the raw column names as headers, in the same order as the record
                // columns written below.
                Row mRow = mWS.Rows[0];

                mRow[0].Value = "xID12";
                mRow[1].Value = "xCustName";
                mRow[2].Value = "xRepType";
                mRow[3].Value = "xRepName";
                mRow[4].Value = "xV1";
                mRow[5].Value = "xV2";
                mRow[6].Value = "xV3";
                mRow[7].Value = "xV4";
                mRow[8].Value = "xV5";
                mRow[9].Value = "xV6";
                mRow[10].Value = "xV7";
                mRow[11].Value = "xV8";
                mRow[12].Value = "xV9";
                mRow[13].Value = "xV10";
                mRow[14].Value = "xSeqNo";

                // Freezes the header row so it stays in view while the records scroll.
                mWS.FreezeRows(0);

                for (int J = 0; J < mRepCustDef.Count; J++)
                {
                    I++;
                    mRow = mWS.Rows[I];

                    mRow[0].Value = mRepCustDef[J].xID12;
                    mRow[1].Value = mRepCustDef[J].xCustName;
                    mRow[2].Value = mRepCustDef[J].xRepType;
                    mRow[3].Value = mRepCustDef[J].xRepName;
                    mRow[4].Value = mRepCustDef[J].xV1;
                    mRow[5].Value = mRepCustDef[J].xV2;
                    mRow[6].Value = mRepCustDef[J].xV3;
                    mRow[7].Value = mRepCustDef[J].xV4;
                    mRow[8].Value = mRepCustDef[J].xV5;
                    mRow[9].Value = mRepCustDef[J].xV6;
                    mRow[10].Value = mRepCustDef[J].xV7;
                    mRow[11].Value = mRepCustDef[J].xV8;
                    mRow[12].Value = mRepCustDef[J].xV9;
                    mRow[13].Value = mRepCustDef[J].xV10;
                    // xSeqNo is written as a number, not text, so it sorts numerically in the
                    // sheet.
                    mRow[14].Value = mRepCustDef[J].xSeqNo;
                }

            }
            catch (Exception ex)
            {
                // Any failure shows only its message. Rows written before the failure stay on the
                // sheet.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on success and on error, so the document is always released from its update
                // state.
                SpSh.Document.EndUpdate();
            }
        }
        #endregion RepCustDef

        #region ParamDate
        /// <summary>
        /// Loads dbo.PTM_PrjParamDate into mWS as four columns, using the same read, clear, header
        /// and row steps as PopRepCustDef.
        /// </summary>
        public static void PopParamDate(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                List<ParamDate> mParamDate = new List<ParamDate>();

                // Columns are again read by name, so xName, xDate, xDesc and xIsAlive must all
                // exist in the table.
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjParamDate", DBConn);
                cmd.CommandType = CommandType.Text;
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        ParamDate m = new ParamDate();
                        if (reader["xName"] != null)
                        {
                            m.xName = reader["xName"].ToString();
                        }
                        if (reader["xDate"] != null)
                        {
                            // xDate is stored as the text ToString gives for the column's value,
                            // so the sheet shows that text and not a date cell.
                            m.xDate = reader["xDate"].ToString();
                        }
                        if (reader["xDesc"] != null)
                        {
                            m.xDesc = reader["xDesc"].ToString();
                        }
                        if (reader["xIsAlive"] != DBNull.Value)
                        {
                            // Convert.ToBoolean on a string accepts only "True" or "False", in any
                            // case. A SQL bit gives one of these through ToString. A NULL is
                            // skipped and leaves xIsAlive at its default.
                            m.xIsAlive = Convert.ToBoolean(reader["xIsAlive"].ToString());
                        }

                        mParamDate.Add(m);
                    }
                }

                // Sheet row index; the headers are on row 0, and record J lands on row J+1.
                int I = 0;

                SpSh.Document.BeginUpdate();
                // Clears the previous contents so a shorter reload leaves no stale rows.
                mWS.GetUsedRange().Clear();
                Row mRow = mWS.Rows[0];

                mRow[0].Value = "xName";
                mRow[1].Value = "xDate";
                mRow[2].Value = "xDesc";
                mRow[3].Value = "xIsAlive";
             


                mWS.FreezeRows(0);

                // One sheet row is written per record, in the order the reader returned them. No
                // ORDER BY is given, so the row order is up to the server.
                for (int J = 0; J < mParamDate.Count; J++)
                {
                    I++;
                    mRow = mWS.Rows[I];

                    mRow[0].Value = mParamDate[J].xName;
                    mRow[1].Value = mParamDate[J].xDate;
                    mRow[2].Value = mParamDate[J].xDesc;
                    // The boolean is assigned directly, so the cell holds a logical value and not
                    // the text "True".
                    mRow[3].Value = mParamDate[J].xIsAlive;
                   
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }
        #endregion ParamDate

        #region MRN Transfer
        /// <summary>
        /// Loads dbo.PTM_MRNTransfer into mWS. A purchaser name is looked up for each row and
        /// written to column 14.
        /// </summary>
        public static void PopMRNTransfer(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Runs once before the table is read. The xGetByID lookups in the write loop come
                // after it.
                Processors.DownLoad(DBConn);

                List<MRNTransfer> mMRNTransfer = new List<MRNTransfer>();

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_MRNTransfer", DBConn);
                cmd.CommandType = CommandType.Text;
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        MRNTransfer m = new MRNTransfer();
                        if (reader["xID"] != null)
                        {
                            // Text fields become "" when the column is NULL, because
                            // DBNull.Value's ToString is empty.
                            m.xID = reader["xID"].ToString();
                        }
                        if (reader["xDate"] != null)
                        {
                            m.xDate = reader["xDate"].ToString();
                        }
                        if (reader["xInVoiceNo"] != null)
                        {
                            m.xInVoiceNo = reader["xInVoiceNo"].ToString();
                        }
                        if (reader["xSupplierName"] != null)
                        {
                            m.xSupplierName = reader["xSupplierName"].ToString();
                        }
                        if (reader["xPartNo"] != null)
                        {
                            m.xPartNo = reader["xPartNo"].ToString();
                        }
                        if (reader["xRes"] != null)
                        {
                            m.xRes = reader["xRes"].ToString();
                        }
                        if (reader["xUnit"] != null)
                        {
                            m.xUnit = reader["xUnit"].ToString();
                        }
                        // The numeric fields are converted straight from the column object,
                        // without a string step. Any numeric SQL type converts this way, and NULL
                        // is skipped, leaving the field at its default.
                        if (reader["xRate"] != DBNull.Value)
                        {
                            m.xRate = Convert.ToDouble(reader["xRate"]);
                        }
                        if (reader["xQty"] != DBNull.Value)
                        {
                            m.xQty = Convert.ToDouble(reader["xQty"]);
                        }
                        if (reader["xPOHO"] != null)
                        {
                            m.xPOHO = reader["xPOHO"].ToString();
                        }
                        if (reader["xPOSite"] != null)
                        {
                            m.xPOSite = reader["xPOSite"].ToString();
                        }
                        if (reader["xCashPurchase"] != null)
                        {
                            m.xCashPurchase = reader["xCashPurchase"].ToString();
                        }
                        if (reader["xCreditPurchase"] != null)
                        {
                            m.xCreditPurchase = reader["xCreditPurchase"].ToString();
                        }
                        if (reader["xPurchaseBy"] != null)
                        {
                            m.xPurchaseBy = reader["xPurchaseBy"].ToString();
                        }
                        if (reader["xAmount"] != DBNull.Value)
                        {
                            m.xAmount = Convert.ToDouble(reader["xAmount"]);
                        }
                        if (reader["xRemark"] != null)
                        {
                            m.xRemark = reader["xRemark"].ToString();
                        }
                        if (reader["xUserId"] != null)
                        {
                            m.xUserId = reader["xUserId"].ToString();
                        }
                        if (reader["xTimeStamp"] != null)
                        {
                            m.xTimeStamp = reader["xTimeStamp"].ToString();
                        }
                        if (reader["xIndentNo"] != null)
                        {
                            m.xIndentNo = reader["xIndentNo"].ToString();
                        }
                        if (reader["xMRNNo"] != null)
                        {
                            m.xMRNNo = reader["xMRNNo"].ToString();
                        }

                        mMRNTransfer.Add(m);
                    }
                }

                int I = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row mRow = mWS.Rows[0];

                // There are 22 header columns, numbered 0 to 21. Each trailing comment gives the
                // display caption and its column index.
                mRow[0].Value = "xID";  //Sr. No. 0
                mRow[1].Value = "xDate";//Date 1
                mRow[2].Value = "xInVoiceNo";//Inv No. 2
                mRow[3].Value = "xSupplierName";//Supplier Name 3
                mRow[4].Value = "xPartNo";//Item Name 4
                mRow[5].Value = "xRes";//Item Descr. 5
                mRow[6].Value = "xUnit";//Unit 6
                mRow[7].Value = "xRate";//Cost 7
                mRow[8].Value = "xQty";//Qty 8
                mRow[9].Value = "xPOHO";//PO No. 9
                mRow[10].Value = "xPOSite";//PO No. Site 10
                mRow[11].Value = "xCashPurchase";//Cash Indent 11
                mRow[12].Value = "xCreditPurchase";//Cr. Ind. No. 12
                mRow[13].Value = "xPurchaseBy";//Ind By 13
                // Column 14 has no table column behind it. Its value comes from the lookup in the
                // loop below.
                mRow[14].Value = "xCreditPurchaseName";//Ind By Name 14
                mRow[15].Value = "xAmount";//Amt 15
                mRow[16].Value = "xRemark";//Remark 16
                mRow[17].Value = "xUserId";//User ID 17
                mRow[18].Value = "xUserName";//User Name 18
                mRow[19].Value = "xTimeStamp";//Time Stamp 19
                mRow[20].Value = "xIndentNo";//Indent No. 20
                mRow[21].Value = "xMRNNo";//MRN No. 21

                mWS.FreezeRows(0);



                // Record J is written to sheet row J+1, under the header row.
                for (int J = 0; J < mMRNTransfer.Count; J++)
                {
                    I++;
                    mRow = mWS.Rows[I];

                    mRow[0].Value = mMRNTransfer[J].xID;
                    mRow[1].Value = mMRNTransfer[J].xDate;
                    mRow[2].Value = mMRNTransfer[J].xInVoiceNo;
                    mRow[3].Value = mMRNTransfer[J].xSupplierName;
                    mRow[4].Value = mMRNTransfer[J].xPartNo;
                    mRow[5].Value = mMRNTransfer[J].xRes;
                    mRow[6].Value = mMRNTransfer[J].xUnit;
                    mRow[7].Value = mMRNTransfer[J].xRate;
                    mRow[8].Value = mMRNTransfer[J].xQty;
                    mRow[9].Value = mMRNTransfer[J].xPOHO;
                    mRow[10].Value = mMRNTransfer[J].xPOSite;
                    mRow[11].Value = mMRNTransfer[J].xCashPurchase;
                    mRow[12].Value = mMRNTransfer[J].xCreditPurchase;
                    mRow[13].Value = mMRNTransfer[J].xPurchaseBy;
                    // The new instance is replaced by the out argument of xGetByID, so only the
                    // value returned by the lookup is used.
                    Processor mP = new Processor();
                    // If xPurchaseBy matches a processor, its xName fills column 14. For example,
                    // a code found by Processors writes that processor's name, and an empty or
                    // unknown code writes a red dash.
                    if (Processors.xGetByID(mMRNTransfer[J].xPurchaseBy, out mP) == true)
                    {
                        mRow[14].Value = mP.xName;
                    }
                    else
                    {
                        mRow[14].Value = "-";
                        // The red font is set only on this cell, which marks the rows whose
                        // purchaser was not found.
                        mRow[14].Font.Color = System.Drawing.Color.Red;
                    }
                    // The numeric values xRate, xQty and xAmount are written as numbers, so the
                    // sheet can total them.
                    mRow[15].Value = mMRNTransfer[J].xAmount;
                    mRow[16].Value = mMRNTransfer[J].xRemark;
                    mRow[17].Value = mMRNTransfer[J].xUserId;
                    mRow[19].Value = mMRNTransfer[J].xTimeStamp;
                    mRow[20].Value = mMRNTransfer[J].xIndentNo;
                    mRow[21].Value = mMRNTransfer[J].xMRNNo;
                }

            }
            catch (Exception ex)
            {
                // The error message is shown, and any rows already written remain on the sheet.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Always releases the document from BeginUpdate, whether the load succeeded or
                // failed.
                SpSh.Document.EndUpdate();
            }
        }
        #endregion MRN Transfer
    }

}
