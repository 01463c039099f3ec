/*
 * Fills a spreadsheet worksheet with the rows of one deleted-record table whose DelTimeStamp
 * matches the node selected in a tree view, with one method per table. The three methods follow
 * the same order of steps. Each suspends document updates, clears the sheet, writes a header row
 * of column names at row 0 and freezes it. It then runs a parameterised SELECT on the given
 * connection and copies each record, as text, into the next row. Any exception is swallowed, and
 * the finally block always resumes document updates, so the caller gets no error signal.
 */
using System;
using DevExpress.Spreadsheet;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using DevExpress.XtraSpreadsheet;
using System.Data;

namespace DaldaDex
{
    public partial class PopDelData
    {
        /// <summary>
        /// Shows the strip chart setting records for the selected timestamp as 46 text columns. The
        /// caller must pass an open connection and a tree view with a selected node; otherwise the
        /// failure lands in the catch and the sheet keeps only its header row.
        /// </summary>
        public static void PopStripChartSetting(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Holds the sheet row index of the last record written; row 0 is the header, so
                // records start at 1.
                int mSeq = 0;

                // Batches every cell write into one refresh of the control; it must be paired with
                // the EndUpdate in the finally block.
                SpSh.Document.BeginUpdate();
                // Removes everything the previous call left in the used range, so rows from an
                // earlier, longer result do not survive below a shorter one.
                mWS.GetUsedRange().Clear();

                // These labels must stay in the same order as the reader columns copied in the
                // loop below; adding or removing a column means editing both lists.
                Row mrow = mWS.Rows[0];
                mrow[0].Value = "xName";
                mrow[1].Value = "xSeqNo";
                mrow[2].Value = "xShowStructure";
                mrow[3].Value = "xPattentStyle";
                mrow[4].Value = "xShowFromEntity";
                mrow[5].Value = "xPrefixFromEntity";
                mrow[6].Value = "xSuffixFromEntity";
                mrow[7].Value = "xShowToEntity";
                mrow[8].Value = "xPrefixToEntity";
                mrow[9].Value = "xSuffixToEntity";
                mrow[10].Value = "xShowQty";
                mrow[11].Value = "xPrefixQty";
                mrow[12].Value = "xSuffixQty";
                mrow[13].Value = "xShowDateFrom";
                mrow[14].Value = "xPrefixDateFrom";
                mrow[15].Value = "xSuffixDateFrom";
                mrow[16].Value = "xShowDateTo";
                mrow[17].Value = "xPrefixDateTo";
                mrow[18].Value = "xSuffixDateTo";
                mrow[19].Value = "xShowRefNo";
                mrow[20].Value = "xPrefixRefNo";
                mrow[21].Value = "xSuffixRefNo";
                mrow[22].Value = "xShowRemark";
                mrow[23].Value = "xPrefixRemark";
                mrow[24].Value = "xSuffixRemark";
                mrow[25].Value = "xShowV1";
                mrow[26].Value = "xPrefixV1";
                mrow[27].Value = "xSuffixV1";
                mrow[28].Value = "xV1Name";
                mrow[29].Value = "xShowV2";
                mrow[30].Value = "xPrefixV2";
                mrow[31].Value = "xSuffixV2";
                mrow[32].Value = "xV2Name";
                mrow[33].Value = "xShowPhase";
                mrow[34].Value = "xPrefixPhase";
                mrow[35].Value = "xSuffixPhase";
                mrow[36].Value = "xShowWF";
                mrow[37].Value = "xPrefixWF";
                mrow[38].Value = "xSuffixWF";
                mrow[39].Value = "xShowItem";
                mrow[40].Value = "xPrefixItem";
                mrow[41].Value = "xSuffixItem";
                mrow[42].Value = "MCName";
                mrow[43].Value = "ServerName";
                mrow[44].Value = "DelTimeStamp";
                mrow[45].Value = "DelUserID";

                // mrow.Index is 0 here, so only the header row is frozen and stays in view while
                // scrolling.
                mWS.FreezeRows(mrow.Index);
                SqlCommand mCMD = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjStripChartSetting WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                mCMD.CommandType = CommandType.Text;
                // Passes the first 23 characters of the selected node's text as the filter value.
                // A node text shorter than 23 characters makes Substring throw, and a missing
                // selection throws a null reference; both end in the catch after the header has
                // already been written.
                mCMD.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                // The using block closes the reader on every exit path, including an exception
                // thrown while copying cells.
                using (SqlDataReader mRD = mCMD.ExecuteReader())
                {
                    while (mRD.Read())
                    {
                        // The counter is advanced before the row is fetched, so the third record
                        // read gets mSeq 3 and goes to Rows[3], the fourth sheet row.
                        mSeq = mSeq + 1;
                        mrow = mWS.Rows[mSeq];
                        // Every value is stored as a string, so numbers and dates land as text
                        // cells. A database NULL becomes an empty string because DBNull.ToString
                        // returns String.Empty.
                        mrow[0].Value = mRD["xName"].ToString();
                        mrow[1].Value = mRD["xSeqNo"].ToString();
                        mrow[2].Value = mRD["xShowStructure"].ToString();
                        mrow[3].Value = mRD["xPattentStyle"].ToString();
                        mrow[4].Value = mRD["xShowFromEntity"].ToString();
                        mrow[5].Value = mRD["xPrefixFromEntity"].ToString();
                        mrow[6].Value = mRD["xSuffixFromEntity"].ToString();
                        mrow[7].Value = mRD["xShowToEntity"].ToString();
                        mrow[8].Value = mRD["xPrefixToEntity"].ToString();
                        mrow[9].Value = mRD["xSuffixToEntity"].ToString();
                        mrow[10].Value = mRD["xShowQty"].ToString();
                        mrow[11].Value = mRD["xPrefixQty"].ToString();
                        mrow[12].Value = mRD["xSuffixQty"].ToString();
                        mrow[13].Value = mRD["xShowDateFrom"].ToString();
                        mrow[14].Value = mRD["xPrefixDateFrom"].ToString();
                        mrow[15].Value = mRD["xSuffixDateFrom"].ToString();
                        mrow[16].Value = mRD["xShowDateTo"].ToString();
                        mrow[17].Value = mRD["xPrefixDateTo"].ToString();
                        mrow[18].Value = mRD["xSuffixDateTo"].ToString();
                        mrow[19].Value = mRD["xShowRefNo"].ToString();
                        mrow[20].Value = mRD["xPrefixRefNo"].ToString();
                        mrow[21].Value = mRD["xSuffixRefNo"].ToString();
                        mrow[22].Value = mRD["xShowRemark"].ToString();
                        mrow[23].Value = mRD["xPrefixRemark"].ToString();
                        mrow[24].Value = mRD["xSuffixRemark"].ToString();
                        mrow[25].Value = mRD["xShowV1"].ToString();
                        mrow[26].Value = mRD["xPrefixV1"].ToString();
                        mrow[27].Value = mRD["xSuffixV1"].ToString();
                        mrow[28].Value = mRD["xV1Name"].ToString();
                        mrow[29].Value = mRD["xShowV2"].ToString();
                        mrow[30].Value = mRD["xPrefixV2"].ToString();
                        mrow[31].Value = mRD["xSuffixV2"].ToString();
                        mrow[32].Value = mRD["xV2Name"].ToString();
                        mrow[33].Value = mRD["xShowPhase"].ToString();
                        mrow[34].Value = mRD["xPrefixPhase"].ToString();
                        mrow[35].Value = mRD["xSuffixPhase"].ToString();
                        mrow[36].Value = mRD["xShowWF"].ToString();
                        mrow[37].Value = mRD["xPrefixWF"].ToString();
                        mrow[38].Value = mRD["xSuffixWF"].ToString();
                        mrow[39].Value = mRD["xShowItem"].ToString();
                        mrow[40].Value = mRD["xPrefixItem"].ToString();
                        mrow[41].Value = mRD["xSuffixItem"].ToString();
                        // The last four columns are read from the same record as the settings, not
                        // computed here.
                        mrow[42].Value = mRD["MCName"].ToString();
                        mrow[43].Value = mRD["ServerName"].ToString();
                        mrow[44].Value = mRD["DelTimeStamp"].ToString();
                        mrow[45].Value = mRD["DelUserID"].ToString();
                    }
                }

                // Reached only after every matching record has been copied; an empty result leaves
                // just the header row.
                return;
            }
            catch
            {
                // Any exception ends the method quietly. Rows written before the failure stay on
                // the sheet, so a partial result looks the same as a complete one.
                return;
            }
            finally
            {
                // Runs on both the normal and the exception path, so the control is never left
                // with updates suspended by this method.
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Shows the DPR format records for the selected timestamp as 11 text columns, using the
        /// same steps and failure handling as PopStripChartSetting.
        /// </summary>
        public static void PopDPRFormat(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int mSeq = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row mrow = mWS.Rows[0];
                // The first column here is xID9, while PopSSCombo reads xID; each label must match
                // the column name this table's reader is indexed by.
                mrow[0].Value = "xID9";
                mrow[1].Value = "xStyleName";
                mrow[2].Value = "xWFSS";
                mrow[3].Value = "xItemSS";
                mrow[4].Value = "xRProSS";
                mrow[5].Value = "xV1";
                mrow[6].Value = "xV2";
                mrow[7].Value = "MCName";
                mrow[8].Value = "ServerName";
                mrow[9].Value = "DelTimeStamp";
                mrow[10].Value = "DelUserID";

                mWS.FreezeRows(mrow.Index);
                // Like the other two methods, this query reads the xDel_ archive table,
                // dbo.xDel_PTM_PrjDPRFormat, which carries DelTimeStamp, MCName, ServerName and
                // DelUserID columns; a missing column ends in the silent catch.
                SqlCommand mCMD = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjDPRFormat WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                mCMD.CommandType = CommandType.Text;
                // This uses the same 23-character prefix of the node text as the other two
                // methods, so all three sheets are filtered by the same value.
                mCMD.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader mRD = mCMD.ExecuteReader())
                {
                    while (mRD.Read())
                    {
                        mSeq = mSeq + 1;
                        mrow = mWS.Rows[mSeq];
                        // Indexing the reader by a name the table lacks throws
                        // IndexOutOfRangeException on the first record, which the catch swallows,
                        // leaving only the header.
                        mrow[0].Value = mRD["xID9"].ToString();
                        mrow[1].Value = mRD["xStyleName"].ToString();
                        mrow[2].Value = mRD["xWFSS"].ToString();
                        mrow[3].Value = mRD["xItemSS"].ToString();
                        mrow[4].Value = mRD["xRProSS"].ToString();
                        mrow[5].Value = mRD["xV1"].ToString();
                        mrow[6].Value = mRD["xV2"].ToString();
                        mrow[7].Value = mRD["MCName"].ToString();
                        mrow[8].Value = mRD["ServerName"].ToString();
                        mrow[9].Value = mRD["DelTimeStamp"].ToString();
                        mrow[10].Value = mRD["DelUserID"].ToString();
                    }
                }

                return;
            }
            catch
            {
                // As in the method above, a failure partway through leaves earlier rows in place
                // with no message.
                return;
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Shows the selection set records for the selected timestamp as 12 text columns. It is the
        /// only one of the three that includes xResSS.
        /// </summary>
        public static void PopSSCombo(SqlConnection DBConn, TreeView TV , SpreadsheetControl SpSh , Worksheet mWS)
        {
            try
            {
                int mSeq = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row mrow = mWS.Rows[0];
                // The header has one more column than PopDPRFormat's because of xResSS at index 4,
                // which shifts xRProSS and every later column one place right.
                mrow[0].Value = "xID";
                mrow[1].Value = "xStyleName";
                mrow[2].Value = "xWFSS";
                mrow[3].Value = "xItemSS";
                mrow[4].Value = "xResSS";
                mrow[5].Value = "xRProSS";
                mrow[6].Value = "xV1";
                mrow[7].Value = "xV2";
                mrow[8].Value = "MCName";
                mrow[9].Value = "ServerName";
                mrow[10].Value = "DelTimeStamp";
                mrow[11].Value = "DelUserID";

                mWS.FreezeRows(mrow.Index);
                SqlCommand mCMD = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjSelSet WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                mCMD.CommandType = CommandType.Text;
                // The filter value is sent as a string parameter; the server converts it to the
                // DelTimeStamp column type for the comparison.
                mCMD.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader mRD = mCMD.ExecuteReader())
                {
                    while (mRD.Read())
                    {
                        mSeq = mSeq + 1;
                        // Each record overwrites the whole row at mSeq; the earlier Clear
                        // guarantees no stale cells remain beyond column 11.
                        mrow = mWS.Rows[mSeq];
                        mrow[0].Value = mRD["xID"].ToString();
                        mrow[1].Value = mRD["xStyleName"].ToString();
                        mrow[2].Value = mRD["xWFSS"].ToString();
                        mrow[3].Value = mRD["xItemSS"].ToString();
                        mrow[4].Value = mRD["xResSS"].ToString();
                        mrow[5].Value = mRD["xRProSS"].ToString();
                        mrow[6].Value = mRD["xV1"].ToString();
                        mrow[7].Value = mRD["xV2"].ToString();
                        mrow[8].Value = mRD["MCName"].ToString();
                        mrow[9].Value = mRD["ServerName"].ToString();
                        mrow[10].Value = mRD["DelTimeStamp"].ToString();
                        mrow[11].Value = mRD["DelUserID"].ToString();
                    }
                }

                return;
            }
            catch
            {
                // Swallows the exception just like the other two methods, so callers cannot tell
                // an empty result from a failed query.
                return;
            }
            finally
            {
                // Always paired with the BeginUpdate above, so the spreadsheet repaints once with
                // whatever rows were written.
                SpSh.Document.EndUpdate();
            }
        }
    }
}
