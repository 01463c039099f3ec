/*
 * Copies two project settings tables from SQL Server into a DevExpress worksheet so they can be
 * viewed. Each static method runs a SELECT * on its table and reads every row by column name into
 * a typed object kept in a list. It then clears the target sheet, writes a header row of column
 * names in row 0 and one data row per record below it. The sheet writes sit between the document's
 * BeginUpdate and EndUpdate, and EndUpdate is in a finally block. The two methods share no state
 * and differ only in the table and the fields copied.
 */
using DrareRel;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraGantt;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using static DevExpress.XtraTreeList.TreeList;

namespace DaldaDex
{
    public partial class PopDataViewer
    {

        /// <summary>
        /// Loads every stored strip chart setting and shows it on mWS, one setting per row under a
        /// header row. Values are read by column name, so the column order in the table does not
        /// matter. The order on the sheet is set by the header and data writes below, which use the
        /// same indexes 0 to 41. DBConn must already be open, because ExecuteReader is called
        /// without opening it. Any exception is swallowed by the empty catch, and the sheet stays
        /// as far as it got.
        /// </summary>
        public static void PopStripChartSetting(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // All rows are buffered in this list, and the reader is closed by its using block,
                // before any cell is written.
                List<StripChartSetting> DataList = new List<StripChartSetting>();

                SqlCommand cmd0 = new SqlCommand("SELECT * FROM dbo.PTM_PrjStripChartSetting", DBConn);
                cmd0.CommandType = CommandType.Text;
                // The using block disposes the reader even if a conversion below throws, so the
                // connection is not left with an open reader that would block later commands on
                // it.
                using (SqlDataReader MyDR0 = cmd0.ExecuteReader())
                {
                    while (MyDR0.Read())
                    {
                        StripChartSetting xDataI = new StripChartSetting();
                        // The indexer looks a column up by name and throws if the name is not in
                        // the result set, so every name read here must exist in the table. Text
                        // columns are copied through ToString.
                        if (MyDR0["xName"] != null)
                        {
                            xDataI.xName = MyDR0["xName"].ToString();
                        }
                        // Numeric and flag columns are skipped when they are NULL, so the field
                        // keeps whatever a new StripChartSetting holds. Convert.ToInt32 parses the
                        // text form of the value, so an xSeqNo of 7 goes to "7" and back to 7.
                        if (MyDR0["xSeqNo"] != DBNull.Value)
                        {
                            xDataI.xSeqNo = Convert.ToInt32(MyDR0["xSeqNo"].ToString());
                        }

                        // Convert.ToBoolean on a string accepts only "True" or "False" in any
                        // letter case, which is what a bool's ToString gives. Any other text
                        // throws FormatException, and the empty catch then ends the whole load
                        // before the sheet is written.
                        if (MyDR0["xShowStructure"] != DBNull.Value)
                        {
                            xDataI.xShowStructure = Convert.ToBoolean(MyDR0["xShowStructure"].ToString());
                        }
                        if (MyDR0["xPattentStyle"] != null)
                        {
                            xDataI.xPattentStyle = MyDR0["xPattentStyle"].ToString();
                        }

                        // The remaining columns follow one pattern per group: a Show column parsed
                        // as a bool when not NULL, then Prefix and Suffix columns copied as text.
                        if (MyDR0["xShowFromEntity"] != DBNull.Value)
                        {
                            xDataI.xShowFromEntity = Convert.ToBoolean(MyDR0["xShowFromEntity"].ToString());
                        }
                        if (MyDR0["xPrefixFromEntity"] != null)
                        {
                            xDataI.xPrefixFromEntity = MyDR0["xPrefixFromEntity"].ToString();
                        }
                        if (MyDR0["xSuffixFromEntity"] != null)
                        {
                            xDataI.xSuffixFromEntity = MyDR0["xSuffixFromEntity"].ToString();
                        }

                        if (MyDR0["xShowToEntity"] != DBNull.Value)
                        {
                            xDataI.xShowToEntity = Convert.ToBoolean(MyDR0["xShowToEntity"].ToString());
                        }
                        if (MyDR0["xPrefixToEntity"] != null)
                        {
                            xDataI.xPrefixToEntity = MyDR0["xPrefixToEntity"].ToString();
                        }
                        if (MyDR0["xSuffixToEntity"] != null)
                        {
                            xDataI.xSuffixToEntity = MyDR0["xSuffixToEntity"].ToString();
                        }

                        if (MyDR0["xShowQty"] != DBNull.Value)
                        {
                            xDataI.xShowQty = Convert.ToBoolean(MyDR0["xShowQty"].ToString());
                        }
                        if (MyDR0["xPrefixQty"] != null)
                        {
                            xDataI.xPrefixQty = MyDR0["xPrefixQty"].ToString();
                        }
                        if (MyDR0["xSuffixQty"] != null)
                        {
                            xDataI.xSuffixQty = MyDR0["xSuffixQty"].ToString();
                        }

                        if (MyDR0["xShowDateFrom"] != DBNull.Value)
                        {
                            xDataI.xShowDateFrom = Convert.ToBoolean(MyDR0["xShowDateFrom"].ToString());
                        }
                        if (MyDR0["xPrefixDateFrom"] != null)
                        {
                            xDataI.xPrefixDateFrom = MyDR0["xPrefixDateFrom"].ToString();
                        }
                        if (MyDR0["xSuffixDateFrom"] != null)
                        {
                            xDataI.xSuffixDateFrom = MyDR0["xSuffixDateFrom"].ToString();
                        }

                        if (MyDR0["xShowDateTo"] != DBNull.Value)
                        {
                            xDataI.xShowDateTo = Convert.ToBoolean(MyDR0["xShowDateTo"].ToString());
                        }
                        if (MyDR0["xPrefixDateTo"] != null)
                        {
                            xDataI.xPrefixDateTo = MyDR0["xPrefixDateTo"].ToString();
                        }
                        if (MyDR0["xSuffixDateTo"] != null)
                        {
                            xDataI.xSuffixDateTo = MyDR0["xSuffixDateTo"].ToString();
                        }

                        if (MyDR0["xShowRefNo"] != DBNull.Value)
                        {
                            xDataI.xShowRefNo = Convert.ToBoolean(MyDR0["xShowRefNo"].ToString());
                        }
                        if (MyDR0["xPrefixRefNo"] != null)
                        {
                            xDataI.xPrefixRefNo = MyDR0["xPrefixRefNo"].ToString();
                        }
                        if (MyDR0["xSuffixRefNo"] != null)
                        {
                            xDataI.xSuffixRefNo = MyDR0["xSuffixRefNo"].ToString();
                        }

                        if (MyDR0["xShowRemark"] != DBNull.Value)
                        {
                            xDataI.xShowRemark = Convert.ToBoolean(MyDR0["xShowRemark"].ToString());
                        }
                        if (MyDR0["xPrefixRemark"] != null)
                        {
                            xDataI.xPrefixRemark = MyDR0["xPrefixRemark"].ToString();
                        }
                        if (MyDR0["xSuffixRemark"] != null)
                        {
                            xDataI.xSuffixRemark = MyDR0["xSuffixRemark"].ToString();
                        }

                        if (MyDR0["xShowV1"] != DBNull.Value)
                        {
                            xDataI.xShowV1 = Convert.ToBoolean(MyDR0["xShowV1"].ToString());
                        }
                        if (MyDR0["xPrefixV1"] != null)
                        {
                            xDataI.xPrefixV1 = MyDR0["xPrefixV1"].ToString();
                        }
                        if (MyDR0["xSuffixV1"] != null)
                        {
                            xDataI.xSuffixV1 = MyDR0["xSuffixV1"].ToString();
                        }
                        // The V1 and V2 groups have a fourth, Name column that the other groups
                        // lack. It comes after Suffix both here and on the sheet, at indexes 28
                        // and 32.
                        if (MyDR0["xV1Name"] != null)
                        {
                            xDataI.xV1Name = MyDR0["xV1Name"].ToString();
                        }

                        if (MyDR0["xShowV2"] != DBNull.Value)
                        {
                            xDataI.xShowV2 = Convert.ToBoolean(MyDR0["xShowV2"].ToString());
                        }
                        if (MyDR0["xPrefixV2"] != null)
                        {
                            xDataI.xPrefixV2 = MyDR0["xPrefixV2"].ToString();
                        }
                        if (MyDR0["xSuffixV2"] != null)
                        {
                            xDataI.xSuffixV2 = MyDR0["xSuffixV2"].ToString();
                        }
                        if (MyDR0["xV2Name"] != null)
                        {
                            xDataI.xV2Name = MyDR0["xV2Name"].ToString();
                        }

                        if (MyDR0["xShowPhase"] != DBNull.Value)
                        {
                            xDataI.xShowPhase = Convert.ToBoolean(MyDR0["xShowPhase"].ToString());
                        }
                        if (MyDR0["xPrefixPhase"] != null)
                        {
                            xDataI.xPrefixPhase = MyDR0["xPrefixPhase"].ToString();
                        }
                        if (MyDR0["xSuffixPhase"] != null)
                        {
                            xDataI.xSuffixPhase = MyDR0["xSuffixPhase"].ToString();
                        }

                        if (MyDR0["xShowWF"] != DBNull.Value)
                        {
                            xDataI.xShowWF = Convert.ToBoolean(MyDR0["xShowWF"].ToString());
                        }
                        if (MyDR0["xPrefixWF"] != null)
                        {
                            xDataI.xPrefixWF = MyDR0["xPrefixWF"].ToString();
                        }
                        if (MyDR0["xSuffixWF"] != null)
                        {
                            xDataI.xSuffixWF = MyDR0["xSuffixWF"].ToString();
                        }

                        if (MyDR0["xShowItem"] != DBNull.Value)
                        {
                            xDataI.xShowItem = Convert.ToBoolean(MyDR0["xShowItem"].ToString());
                        }
                        if (MyDR0["xPrefixItem"] != null)
                        {
                            xDataI.xPrefixItem = MyDR0["xPrefixItem"].ToString();
                        }
                        if (MyDR0["xSuffixItem"] != null)
                        {
                            xDataI.xSuffixItem = MyDR0["xSuffixItem"].ToString();
                        }

                        // Each database row becomes exactly one list entry. The list follows the
                        // order in which SELECT * returned the rows, and with no ORDER BY that
                        // order is not fixed by SQL.
                        DataList.Add(xDataI);
                    }
                }

                // xCol counts sheet rows, not columns. It starts at 0, the header row, and is
                // incremented before each write, so record mI lands on row mI + 1.
                int xCol = 0;
                // BeginUpdate holds back redrawing while the many cell writes run. It is paired
                // with the EndUpdate in finally, and leaving it unpaired would keep the control
                // from refreshing.
                SpSh.Document.BeginUpdate();
                // Clearing the used range removes the cells from the previous load. Without it, a
                // smaller load would leave old rows showing below the new ones. For example,
                // loading 5 records and then 3 would leave rows 4 and 5 from the first load.
                mWS.GetUsedRange().Clear();

                // The header texts are the database column names. Each index here must match the
                // index used for the same field in the data loop, or headers and values would no
                // longer line up.
                var titleRow = mWS.Rows[0];
                titleRow[0].Value = "xName";
                titleRow[1].Value = "xSeqNo";
                titleRow[2].Value = "xShowStructure";
                titleRow[3].Value = "xPattentStyle";
                titleRow[4].Value = "xShowFromEntity";
                titleRow[5].Value = "xPrefixFromEntity";
                titleRow[6].Value = "xSuffixFromEntity";
                titleRow[7].Value = "xShowToEntity";
                titleRow[8].Value = "xPrefixToEntity";
                titleRow[9].Value = "xSuffixToEntity";
                titleRow[10].Value = "xShowQty";
                titleRow[11].Value = "xPrefixQty";
                titleRow[12].Value = "xSuffixQty";
                titleRow[13].Value = "xShowDateFrom";
                titleRow[14].Value = "xPrefixDateFrom";
                titleRow[15].Value = "xSuffixDateFrom";
                titleRow[16].Value = "xShowDateTo";
                titleRow[17].Value = "xPrefixDateTo";
                titleRow[18].Value = "xSuffixDateTo";
                titleRow[19].Value = "xShowRefNo";
                titleRow[20].Value = "xPrefixRefNo";
                titleRow[21].Value = "xSuffixRefNo";
                titleRow[22].Value = "xShowRemark";
                titleRow[23].Value = "xPrefixRemark";
                titleRow[24].Value = "xSuffixRemark";
                titleRow[25].Value = "xShowV1";
                titleRow[26].Value = "xPrefixV1";
                titleRow[27].Value = "xSuffixV1";
                titleRow[28].Value = "xV1Name";
                titleRow[29].Value = "xShowV2";
                titleRow[30].Value = "xPrefixV2";
                titleRow[31].Value = "xSuffixV2";
                titleRow[32].Value = "xV2Name";
                titleRow[33].Value = "xShowPhase";
                titleRow[34].Value = "xPrefixPhase";
                titleRow[35].Value = "xSuffixPhase";
                titleRow[36].Value = "xShowWF";
                titleRow[37].Value = "xPrefixWF";
                titleRow[38].Value = "xSuffixWF";
                titleRow[39].Value = "xShowItem";
                titleRow[40].Value = "xPrefixItem";
                titleRow[41].Value = "xSuffixItem";
                // FreezeRows(0) freezes the top row, so the header stays visible while the data
                // rows scroll.
                mWS.FreezeRows(0);

                // One sheet row is written per list entry. With three records, rows 1 to 3 are
                // filled and row 0 keeps the header.
                for (int mI = 0; mI < DataList.Count; mI++)
                {
                    xCol = xCol + 1;
                    var dataRow = mWS.Rows[xCol];
                    dataRow[0].Value = DataList[mI].xName;
                    dataRow[1].Value = DataList[mI].xSeqNo;
                    dataRow[2].Value = DataList[mI].xShowStructure;
                    dataRow[3].Value = DataList[mI].xPattentStyle;
                    dataRow[4].Value = DataList[mI].xShowFromEntity;
                    dataRow[5].Value = DataList[mI].xPrefixFromEntity;
                    dataRow[6].Value = DataList[mI].xSuffixFromEntity;
                    dataRow[7].Value = DataList[mI].xShowToEntity;
                    dataRow[8].Value = DataList[mI].xPrefixToEntity;
                    dataRow[9].Value = DataList[mI].xSuffixToEntity;
                    dataRow[10].Value = DataList[mI].xShowQty;
                    dataRow[11].Value = DataList[mI].xPrefixQty;
                    dataRow[12].Value = DataList[mI].xSuffixQty;
                    dataRow[13].Value = DataList[mI].xShowDateFrom;
                    dataRow[14].Value = DataList[mI].xPrefixDateFrom;
                    dataRow[15].Value = DataList[mI].xSuffixDateFrom;
                    dataRow[16].Value = DataList[mI].xShowDateTo;
                    dataRow[17].Value = DataList[mI].xPrefixDateTo;
                    dataRow[18].Value = DataList[mI].xSuffixDateTo;
                    dataRow[19].Value = DataList[mI].xShowRefNo;
                    dataRow[20].Value = DataList[mI].xPrefixRefNo;
                    dataRow[21].Value = DataList[mI].xSuffixRefNo;
                    dataRow[22].Value = DataList[mI].xShowRemark;
                    dataRow[23].Value = DataList[mI].xPrefixRemark;
                    dataRow[24].Value = DataList[mI].xSuffixRemark;
                    dataRow[25].Value = DataList[mI].xShowV1;
                    dataRow[26].Value = DataList[mI].xPrefixV1;
                    dataRow[27].Value = DataList[mI].xSuffixV1;
                    dataRow[28].Value = DataList[mI].xV1Name;
                    dataRow[29].Value = DataList[mI].xShowV2;
                    dataRow[30].Value = DataList[mI].xPrefixV2;
                    dataRow[31].Value = DataList[mI].xSuffixV2;
                    dataRow[32].Value = DataList[mI].xV2Name;
                    dataRow[33].Value = DataList[mI].xShowPhase;
                    dataRow[34].Value = DataList[mI].xPrefixPhase;
                    dataRow[35].Value = DataList[mI].xSuffixPhase;
                    dataRow[36].Value = DataList[mI].xShowWF;
                    dataRow[37].Value = DataList[mI].xPrefixWF;
                    dataRow[38].Value = DataList[mI].xSuffixWF;
                    dataRow[39].Value = DataList[mI].xShowItem;
                    dataRow[40].Value = DataList[mI].xPrefixItem;
                    dataRow[41].Value = DataList[mI].xSuffixItem;
                }
            }
            catch
            {
            }
            finally
            {
                // EndUpdate runs on every exit path, including after a swallowed exception, so the
                // control resumes drawing and shows whatever cells were written.
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Follows the same load-and-show flow as PopStripChartSetting, for the seven-column
        /// PTM_PrjDPRFormat table. Every field here is copied as text through ToString, so no
        /// conversion step can throw. A failure would come from the query or the reader, such as a
        /// column name missing from the table.
        /// </summary>
        public static void PopDPRFormat(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                List<DPRFormat> DataList = new List<DPRFormat>();

                // SELECT * returns every column in table order. Values are picked by name below,
                // so table columns not named there are read from the server but never shown.
                SqlCommand cmd0 = new SqlCommand("SELECT * FROM dbo.PTM_PrjDPRFormat", DBConn);
                cmd0.CommandType = CommandType.Text;
                using (SqlDataReader MyDR0 = cmd0.ExecuteReader())
                {
                    while (MyDR0.Read())
                    {
                        // One DPRFormat is built per database row and filled field by field, in
                        // the same order as the sheet columns.
                        DPRFormat xDataI = new DPRFormat();
                        if (MyDR0["xID9"] != null)
                        {
                            xDataI.xID9 = MyDR0["xID9"].ToString();
                        }
                        if (MyDR0["xStyleName"] != null)
                        {
                            xDataI.xStyleName = MyDR0["xStyleName"].ToString();
                        }
                        if (MyDR0["xWFSS"] != null)
                        {
                            xDataI.xWFSS = MyDR0["xWFSS"].ToString();
                        }
                        if (MyDR0["xItemSS"] != null)
                        {
                            xDataI.xItemSS = MyDR0["xItemSS"].ToString();
                        }
                        if (MyDR0["xRProSS"] != null)
                        {
                            xDataI.xRProSS = MyDR0["xRProSS"].ToString();
                        }
                        if (MyDR0["xV1"] != null)
                        {
                            xDataI.xV1 = MyDR0["xV1"].ToString();
                        }
                        if (MyDR0["xV2"] != null)
                        {
                            xDataI.xV2 = MyDR0["xV2"].ToString();
                        }

                        // Each row adds exactly one entry, so the sheet will show as many data
                        // rows as the table returned.
                        DataList.Add(xDataI);
                    }
                }

                // As in PopStripChartSetting, xCol is the sheet row index, so record mI goes to
                // row mI + 1 below the header in row 0.
                int xCol = 0;
                SpSh.Document.BeginUpdate();
                // Clearing first stops rows from an earlier, longer load from showing below this
                // one. For example, after 10 records and then 4, rows 5 to 10 would otherwise keep
                // stale values.
                mWS.GetUsedRange().Clear();

                // Header indexes 0 to 6 must stay in step with the data indexes in the loop below.
                // A field added to one list and not the other would shift the labels off their
                // values.
                var titleRow = mWS.Rows[0];
                titleRow[0].Value = "xID9";
                titleRow[1].Value = "xStyleName";
                titleRow[2].Value = "xWFSS";
                titleRow[3].Value = "xItemSS";
                titleRow[4].Value = "xRProSS";
                titleRow[5].Value = "xV1";
                titleRow[6].Value = "xV2";
                // Freezes the top row so the column names stay in view while scrolling.
                mWS.FreezeRows(0);

                // Writes the buffered records in list order. If the table is empty, the loop does
                // not run and only the header row is left on the cleared sheet.
                for (int mI = 0; mI < DataList.Count; mI++)
                {
                    xCol = xCol + 1;
                    var dataRow = mWS.Rows[xCol];
                    dataRow[0].Value = DataList[mI].xID9;
                    dataRow[1].Value = DataList[mI].xStyleName;
                    dataRow[2].Value = DataList[mI].xWFSS;
                    dataRow[3].Value = DataList[mI].xItemSS;
                    dataRow[4].Value = DataList[mI].xRProSS;
                    dataRow[5].Value = DataList[mI].xV1;
                    dataRow[6].Value = DataList[mI].xV2;
                }
            }
            catch
            {
            }
            finally
            {
                // Closes the update batch in every case, so the sheet redraws with whatever was
                // written before any swallowed exception.
                SpSh.Document.EndUpdate();
            }
        }
    }
}
