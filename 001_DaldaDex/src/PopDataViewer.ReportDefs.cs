/*
 * Reads every row of one database table into a list of typed records, then writes that list into
 * the given worksheet with one header row and one row per record. Each method runs its query and
 * fills its list before touching the sheet. Sheet writing happens between Document.BeginUpdate and
 * an EndUpdate in finally, after the sheet's used range is cleared. PopRepSchG also calls
 * DaldaDex.Resources.DownLoad first and, for each of three item IDs per record, writes a name from
 * Resources.xGetNameFromID or a red "-". Errors are shown in a message box by the first two
 * methods and dropped silently by PopReportDefCustom.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class PopDataViewer
    {
        /// <summary>
        /// Lists every schedule-group row from dbo.PTM_PrjRepScheduleG in mWS: 18 columns, with a
        /// looked-up name after each of the three item ID columns.
        /// </summary>
        public static void PopRepSchG(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            // Any exception ends the method after showing its message. The finally block still
            // ends the spreadsheet batch update.
            try
            {
                // Runs before any query or lookup here, so the xGetNameFromID calls in the print
                // loop come after this call on the same connection.
                DaldaDex.Resources.DownLoad(DBConn);


                // Records are collected in full first, so the reader is closed before the sheet is
                // written and rows keep the order the query returns them in.
                List<SchG> SchGList = new List<SchG>();
                string mQry = "SELECT * FROM dbo.PTM_PrjRepScheduleG";
                // Plain SELECT * with no ORDER BY or parameters; each column below is read by
                // name, so a renamed or missing column throws and ends the method via the catch.
                SqlCommand cmd = new SqlCommand(mQry, DBConn)
                {
                    CommandType = CommandType.Text
                };

                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        SchG mHead = new SchG();

                        // String fields are copied with ToString, so a database NULL comes through
                        // as an empty string rather than null.
                        if (reader["xID"] != null) mHead.xID = reader["xID"].ToString();
                        if (reader["xItemID1"] != null) mHead.xItemID1 = reader["xItemID1"].ToString();
                        if (reader["xItemID2"] != null) mHead.xItemID2 = reader["xItemID2"].ToString();
                        if (reader["xItemID3"] != null) mHead.xItemID3 = reader["xItemID3"].ToString();
                        if (reader["xWFSSName"] != null) mHead.xWFSSID = reader["xWFSSName"].ToString();
                        if (reader["xItemName"] != null) mHead.xSchGName = reader["xItemName"].ToString();
                        if (reader["xItemDesc"] != null) mHead.xSchGDesc = reader["xItemDesc"].ToString();
                        if (reader["xItemCode"] != null) mHead.xSchGCode = reader["xItemCode"].ToString();
                        if (reader["xUnit"] != null) mHead.xUnit = (reader["xUnit"].ToString());
                        if (reader["xTotalQty"] != DBNull.Value) mHead.xTotalQty = Convert.ToDouble(reader["xTotalQty"].ToString());
                        if (reader["xTotalAmt"] != DBNull.Value) mHead.xTotalAmt = Convert.ToDouble(reader["xTotalAmt"].ToString());
                        if (reader["xWeightage"] != DBNull.Value) mHead.xWeightage = Convert.ToDouble(reader["xWeightage"].ToString());
                        if (reader["xUnitRate"] != DBNull.Value) mHead.xUnitRate = Convert.ToDouble(reader["xUnitRate"].ToString().Trim());
                        // Trim strips padding from the text before Convert.ToInt32. For example "
                        // 7 " becomes "7" and parses to 7.
                        if (reader["xSeqNo"] != DBNull.Value) mHead.xSeqNo = Convert.ToInt32(reader["xSeqNo"].ToString().Trim());
                        if (reader["xQtyBy"] != null) mHead.xQtyBy = reader["xQtyBy"].ToString();
                        SchGList.Add(mHead);
                    }
                }


                // Now Print
                int mRow = 0;
                // Batching the cell writes means the control redraws once, at EndUpdate in
                // finally, instead of after every cell.
                SpSh.Document.BeginUpdate();
                // Clearing the old used range first stops leftover rows and formatting from a
                // longer previous listing from showing under the new data.
                DevExpress.Spreadsheet.RangeExtensions.Clear(mWS.GetUsedRange());

                Row mRCell;

                // Row 0 is the header; column order here must match the indices written in the
                // loop below.
                mRCell = mWS.Rows[mRow];
                mRCell[0].Value = "xID";
                mRCell[1].Value = "xItemID1";
                mRCell[2].Value = "xItemName1";
                mRCell[3].Value = "xItemID2";
                mRCell[4].Value = "xItemName2";
                mRCell[5].Value = "xItemID3";
                mRCell[6].Value = "xItemName3";
                mRCell[7].Value = "xWFSS";
                mRCell[8].Value = "xItemName";
                mRCell[9].Value = "xItemDesc";
                mRCell[10].Value = "xItemCode";
                mRCell[11].Value = "xUnit";
                mRCell[12].Value = "xTotalQty";
                mRCell[13].Value = "xTotalAmt";
                mRCell[14].Value = "xWeightage";
                mRCell[15].Value = "xUnitRate";
                mRCell[16].Value = "xSeqNo";
                mRCell[17].Value = "xQtyBy";

                // Freezes from row 0, so the header row stays in view while the data scrolls.
                mWS.FreezeRows(0);
                // Record i goes to sheet row i + 1 because mRow is incremented before use. For
                // example, three records fill rows 1 to 3.
                for (int i = 0; i < SchGList.Count; i++)
                {
                    mRow++;
                    mRCell = mWS.Rows[mRow];
                    mRCell[0].Value = SchGList[i].xID;
                    mRCell[1].Value = SchGList[i].xItemID1;

                    string mName = "-";
                    // mName's initial "-" only matters if the call leaves it unchanged; the cell
                    // text is taken only when the lookup returns true.
                    if (DaldaDex.Resources.xGetNameFromID(SchGList[i].xItemID1, out mName))
                    {
                        mRCell[2].Value = mName;
                    }
                    else
                    {
                        // A failed lookup writes "-" in red font so unresolved IDs stand out. The
                        // same pattern repeats for the second and third item IDs.
                        mRCell[2].Value = "-";
                        mRCell[2].Font.Color = System.Drawing.Color.Red;
                    }


                    mRCell[3].Value = SchGList[i].xItemID2;
                    if (DaldaDex.Resources.xGetNameFromID(SchGList[i].xItemID2, out mName))
                    {
                        mRCell[4].Value = mName;
                    }
                    else
                    {
                        mRCell[4].Value = "-";
                        mRCell[4].Font.Color = System.Drawing.Color.Red;
                    }


                    mRCell[5].Value = SchGList[i].xItemID3;
                    if (DaldaDex.Resources.xGetNameFromID(SchGList[i].xItemID3, out mName))
                    {
                        mRCell[6].Value = mName;
                    }
                    else
                    {
                        mRCell[6].Value = "-";
                        mRCell[6].Font.Color = System.Drawing.Color.Red;
                    }


                    

                    // The record's xWFSSID holds the value read from the xWFSSName column, written
                    // under the header "xWFSS".
                    mRCell[7].Value = SchGList[i].xWFSSID;
                    mRCell[8].Value = SchGList[i].xSchGName;
                    mRCell[9].Value = SchGList[i].xSchGDesc;
                    mRCell[10].Value = SchGList[i].xSchGCode;
                    mRCell[11].Value = SchGList[i].xUnit;
                    // Numeric fields are written as numbers, not text, so they keep numeric cell
                    // values in the sheet.
                    mRCell[12].Value = SchGList[i].xTotalQty;
                    mRCell[13].Value = SchGList[i].xTotalAmt;
                    mRCell[14].Value = SchGList[i].xWeightage;
                    mRCell[15].Value = SchGList[i].xUnitRate;
                    mRCell[16].Value = SchGList[i].xSeqNo;
                    mRCell[17].Value = SchGList[i].xQtyBy;
                }
            }
            catch (Exception ex)
            {
                // Returning from catch still runs finally, so EndUpdate is called on every exit
                // path.
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                // Runs on success and after any exception, including one thrown before BeginUpdate
                // was reached.
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Lists every report definition row from dbo.PTM_PrjReportDef in mWS, one row per
        /// definition under a 20-column header.
        /// </summary>
        public static void PopReportDefs(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            // Any exception ends the method after showing its message. EndUpdate still runs in finally.
            try
            {
                // Query and read follow the same order as PopRepSchG: the whole table is loaded
                // into RepDefList before the sheet is changed.
                List<ReportDef> RepDefList = new List<ReportDef>();
                string mQry = "SELECT * FROM dbo.PTM_PrjReportDef";
                SqlCommand cmd = new SqlCommand(mQry, DBConn)
                {
                    CommandType = CommandType.Text
                };

                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        ReportDef mHead = new ReportDef();

                        // These fields use a null check and ToString, so a NULL column becomes an
                        // empty string; only xV1 is also trimmed.
                        if (reader["xID"] != null) mHead.xID = reader["xID"].ToString();
                        if (reader["xName"] != null) mHead.xName = reader["xName"].ToString();
                        if (reader["xPhase"] != null) mHead.xPhase = reader["xPhase"].ToString();
                        if (reader["xWF"] != null) mHead.xWF = reader["xWF"].ToString();
                        if (reader["xItem"] != null) mHead.xItem = reader["xItem"].ToString();
                        if (reader["xRes"] != null) mHead.xRes = reader["xRes"].ToString();
                        if (reader["xProcessor"] != null) mHead.xProcessor = reader["xProcessor"].ToString();
                        if (reader["xStrSS"] != null) mHead.xStrSSID = reader["xStrSS"].ToString();
                        if (reader["xInc"] != null) mHead.xInc = reader["xInc"].ToString();
                        if (reader["xV1"] != null) mHead.xV1 = reader["xV1"].ToString().Trim();
                        if (reader["xV2"] != null) mHead.xV2 = reader["xV2"].ToString();
                        // A NULL xSeqNo gives "", which makes Convert.ToInt32 throw
                        // FormatException; the catch then shows its message and nothing is written
                        // to the sheet.
                        if (reader["xSeqNo"] != null) mHead.xSeqNo = Convert.ToInt32(reader["xSeqNo"].ToString());
                        // Bit columns become "True" or "False" through ToString, and
                        // Convert.ToBoolean parses those back. The DBNull check keeps the default
                        // for NULL, since Convert.ToBoolean("") throws.
                        if (reader["xStructure"] != DBNull.Value) mHead.xStructure = Convert.ToBoolean(reader["xStructure"].ToString());
                        if (reader["xChOrTime"] != null) mHead.xChOrTime = reader["xChOrTime"].ToString();
                        if (reader["xClubWF"] != DBNull.Value) mHead.xClubWF = Convert.ToBoolean(reader["xClubWF"].ToString());
                        if (reader["xLorQorAmt"] != null) mHead.xLorQorAmt = reader["xLorQorAmt"].ToString();
                        if (reader["ApplyRPFilter"] != DBNull.Value) mHead.ApplyRPFilter = Convert.ToBoolean(reader["ApplyRPFilter"].ToString());
                        if (reader["RPFieldName"] != null) mHead.RPFieldName = reader["RPFieldName"].ToString();
                        if (reader["RPFieldValue"] != null) mHead.RPFieldValue = reader["RPFieldValue"].ToString();
                        RepDefList.Add(mHead);
                    }
                }


                // Now Print
                int mRow = 0;
                // Sheet updates start only after all rows are read, so a read failure leaves the
                // worksheet contents as they were.
                SpSh.Document.BeginUpdate();
                DevExpress.Spreadsheet.RangeExtensions.Clear(mWS.GetUsedRange());

                Row mRCell;

                mRCell = mWS.Rows[mRow];
                mRCell[0].Value = "xID";
                mRCell[1].Value = "xName";
                mRCell[2].Value = "xPhase";
                mRCell[3].Value = "xWF";
                mRCell[4].Value = "xItem";
                mRCell[5].Value = "xRes";
                mRCell[6].Value = "xProcessor";
                mRCell[7].Value = "xStrSS";
                mRCell[8].Value = "xInc";
                mRCell[9].Value = "xV1";
                mRCell[10].Value = "xV2";
                mRCell[11].Value = "xSeqNo";
                mRCell[12].Value = "xCumulative";
                mRCell[13].Value = "xStructure";
                mRCell[14].Value = "xChOrTime";
                mRCell[15].Value = "xClubWF";
                mRCell[16].Value = "xLorQorAmt";
                mRCell[17].Value = "ApplyRPFilter";
                mRCell[18].Value = "RPFieldName";
                mRCell[19].Value = "RPFieldValue";

                mWS.FreezeRows(0);
                for (int i = 0; i < RepDefList.Count; i++)
                {
                    // Same row layout as in PopRepSchG: definition i lands on sheet row i + 1
                    // under the header in row 0.
                    mRow++;
                    mRCell = mWS.Rows[mRow];
                    mRCell[0].Value = RepDefList[i].xID;
                    mRCell[1].Value = RepDefList[i].xName;
                    mRCell[2].Value = RepDefList[i].xPhase;
                    mRCell[3].Value = RepDefList[i].xWF;
                    mRCell[4].Value = RepDefList[i].xItem;
                    mRCell[5].Value = RepDefList[i].xRes;
                    mRCell[6].Value = RepDefList[i].xProcessor;
                    mRCell[7].Value = RepDefList[i].xStrSSID;
                    mRCell[8].Value = RepDefList[i].xInc;
                    mRCell[9].Value = RepDefList[i].xV1;
                    mRCell[10].Value = RepDefList[i].xV2;
                    mRCell[11].Value = RepDefList[i].xSeqNo;
                    mRCell[13].Value = RepDefList[i].xStructure;
                    mRCell[14].Value = RepDefList[i].xChOrTime;
                    mRCell[15].Value = RepDefList[i].xClubWF;
                    mRCell[16].Value = RepDefList[i].xLorQorAmt;
                    mRCell[17].Value = RepDefList[i].ApplyRPFilter;
                    mRCell[18].Value = RepDefList[i].RPFieldName;
                    mRCell[19].Value = RepDefList[i].RPFieldValue;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Lists every row of dbo.PTM_PrjRepDefCustom in mWS as seven columns, one row per record
        /// under a header row.
        /// </summary>
        public static void PopReportDefCustom(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            // The bare catch below ends the method without any message, so on a failed query or
            // read the user sees the sheet unchanged.
            try
            {
                List<RepDefCustom> RepDefCustomList = new List<RepDefCustom>();
                string mQry = "SELECT * FROM dbo.PTM_PrjRepDefCustom";
                SqlCommand cmd = new SqlCommand(mQry, DBConn)
                {
                    CommandType = CommandType.Text
                };

                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        RepDefCustom mHead = new RepDefCustom();

                        if (reader["xID"] != null) mHead.xID = reader["xID"].ToString();
                        if (reader["xName"] != null) mHead.xName = reader["xName"].ToString();
                        if (reader["xType"] != null) mHead.xType = reader["xType"].ToString();
                        if (reader["xV1"] != null) mHead.xV1 = reader["xV1"].ToString();
                        if (reader["xV2"] != null) mHead.xV2 = reader["xV2"].ToString();
                        if (reader["xV3"] != null) mHead.xV3 = reader["xV3"].ToString();
                        // Like PopReportDefs, a NULL xSeqNo reaches Convert.ToInt32 as "" and
                        // throws, which here ends the method silently.
                        if (reader["xSeqNo"] != null) mHead.xSeqNo = Convert.ToInt32(reader["xSeqNo"].ToString());
                        RepDefCustomList.Add(mHead);
                    }
                }

                // The sheet writing repeats the other two methods: BeginUpdate, clear the used
                // range, header in row 0, data from row 1, freeze from row 0.
                int mRow = 0;
                SpSh.Document.BeginUpdate();
                DevExpress.Spreadsheet.RangeExtensions.Clear(mWS.GetUsedRange());

                Row mRCell;

                mRCell = mWS.Rows[mRow];
                mRCell[0].Value = "xID";
                mRCell[1].Value = "xName";
                mRCell[2].Value = "xType";
                mRCell[3].Value = "xV1";
                mRCell[4].Value = "xV2";
                mRCell[5].Value = "xV3";
                mRCell[6].Value = "xSeqNo";

                mWS.FreezeRows(0);
                // An empty table leaves just the header row, since the used range was cleared
                // first.
                for (int i = 0; i < RepDefCustomList.Count; i++)
                {
                    mRow++;
                    mRCell = mWS.Rows[mRow];
                    mRCell[0].Value = RepDefCustomList[i].xID;
                    mRCell[1].Value = RepDefCustomList[i].xName;
                    mRCell[2].Value = RepDefCustomList[i].xType;
                    mRCell[3].Value = RepDefCustomList[i].xV1;
                    mRCell[4].Value = RepDefCustomList[i].xV2;
                    mRCell[5].Value = RepDefCustomList[i].xV3;
                    mRCell[6].Value = RepDefCustomList[i].xSeqNo;
                }
            }
            catch
            {
                // The exception is discarded; finally still calls EndUpdate.
                return;
            }
            finally
            {
                // Ends the batch update begun above and lets the control redraw, on success or
                // after an exception.
                SpSh.Document.EndUpdate();
            }
        }

    }
}
