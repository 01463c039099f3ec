/*
 * Lists archived rows on a DevExpress worksheet, one row per record whose DelTimeStamp equals the
 * first 23 characters of the selected tree node's text, with each of the five methods reading one
 * table. Every method follows the same order: clear the sheet inside BeginUpdate, write a fixed
 * header row, freeze it, run one parameterised SELECT on the supplied connection, fill rows 1, 2,
 * 3 and so on from the reader, and call EndUpdate in finally. The sheet passed in is the only
 * state they change. PopRepSchGH and PopSGItemMinor first call Resources.DownLoad, then fill name
 * columns through Resources.xGetNameFromID. Only the first two methods report failures in a
 * message box.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Data;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class PopDelData
    {
        /// <summary>
        /// Shows the report-definition rows for the selected deletion timestamp, 24 columns wide,
        /// with the sequence number stored as a number and four flag columns stored as booleans.
        /// The connection must already be open for ExecuteReader to succeed.
        /// </summary>
        public static void PopReportDefs(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Holds the last sheet row written; it starts at 0, the header row, and is raised
                // before each record is written, so the first record lands in row 1.
                int mRow = 0;
                SpSh.Document.BeginUpdate();
                // Clears the whole used range, so a shorter result leaves no rows from an earlier
                // listing below it.
                mWS.GetUsedRange().Clear();
                // The header cells are written in the same column order as the reader fields
                // below, so a new field needs a matching header index and row index.
                Row mHeader = mWS.Rows[0];
                mHeader[0].Value = "xID";
                mHeader[1].Value = "xName";
                mHeader[2].Value = "xPhase";
                mHeader[3].Value = "xWF";
                mHeader[4].Value = "xItem";
                mHeader[5].Value = "xRes";
                mHeader[6].Value = "xProcessor";
                mHeader[7].Value = "xStrSS";
                mHeader[8].Value = "xInc";
                mHeader[9].Value = "xV1";
                mHeader[10].Value = "xV2";
                mHeader[11].Value = "xSeqNo";
                mHeader[12].Value = "xCumulative";
                mHeader[13].Value = "xStructure";
                mHeader[14].Value = "xChOrTime";
                mHeader[15].Value = "xClubWF";
                mHeader[16].Value = "xLorQorAmt";
                mHeader[17].Value = "ApplyRPFilter";
                mHeader[18].Value = "RPFieldName";
                mHeader[19].Value = "RPFieldValue";
                mHeader[20].Value = "MCName";
                mHeader[21].Value = "ServerName";
                mHeader[22].Value = "DelTimeStamp";
                mHeader[23].Value = "DelUserID";

                // Keeps row 0, the header, fixed at the top while the listing scrolls.
                mWS.FreezeRows(0);

                // The timestamp is passed as a parameter rather than joined into the SQL text;
                // AddWithValue sends it as a string, leaving the comparison with DelTimeStamp to
                // SQL Server.
                using (SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjReportDef WHERE DelTimeStamp = @DelTimeStamp", DBConn))
                {

                    cmd.CommandType = CommandType.Text;
                    // The first 23 characters of the selected node's text are taken as the
                    // deletion timestamp; Substring throws if the text is shorter, and that
                    // exception is reported by the catch below, leaving only the header row on
                    // the sheet.
                    cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                    using (SqlDataReader DefReader = cmd.ExecuteReader())
                    {
                        // With no matching records the loop never runs, and the sheet shows only
                        // the header.
                        while (DefReader.Read())
                        {
                            mRow += 1;
                            Row mRown = mWS.Rows[mRow];

                            mRown[0].Value = DefReader["xID"].ToString();
                            mRown[1].Value = DefReader["xName"].ToString();
                            mRown[2].Value = DefReader["xPhase"].ToString();
                            mRown[3].Value = DefReader["xWF"].ToString();
                            mRown[4].Value = DefReader["xItem"].ToString();
                            mRown[5].Value = DefReader["xRes"].ToString();
                            mRown[6].Value = DefReader["xProcessor"].ToString();
                            mRown[7].Value = DefReader["xStrSS"].ToString();
                            mRown[8].Value = DefReader["xInc"].ToString();
                            // Only xV1 is trimmed, so leading and trailing spaces are removed from
                            // this column but kept in every other text column.
                            mRown[9].Value = DefReader["xV1"].ToString().Trim();
                            mRown[10].Value = DefReader["xV2"].ToString();
                            // A NULL field becomes an empty string through ToString, and
                            // Convert.ToInt32("") throws FormatException, so a NULL sequence
                            // number stops the listing at that record.
                            mRown[11].Value = Convert.ToInt32(DefReader["xSeqNo"].ToString());
                            // Convert.ToBoolean accepts the "True" or "False" text that a bit
                            // field gives through ToString; an empty string from a NULL throws, as
                            // for xSeqNo.
                            mRown[12].Value = Convert.ToBoolean(DefReader["xCumulative"].ToString());
                            mRown[13].Value = Convert.ToBoolean(DefReader["xStructure"].ToString());
                            mRown[14].Value = DefReader["xChOrTime"].ToString();
                            mRown[15].Value = Convert.ToBoolean(DefReader["xClubWF"].ToString());
                            mRown[16].Value = DefReader["xLorQorAmt"].ToString();
                            mRown[17].Value = Convert.ToBoolean(DefReader["ApplyRPFilter"].ToString());
                            mRown[18].Value = DefReader["RPFieldName"].ToString();
                            mRown[19].Value = DefReader["RPFieldValue"].ToString();
                            mRown[20].Value = DefReader["MCName"].ToString();
                            mRown[21].Value = DefReader["ServerName"].ToString();
                            // DelTimeStamp is written as text from the reader's value, so its
                            // display follows the current culture's ToString format and not the
                            // 23-character text used in the query.
                            mRown[22].Value = DefReader["DelTimeStamp"].ToString();
                            mRown[23].Value = DefReader["DelUserID"].ToString();
                        }
                    }
                }

                return;
            }
            catch (Exception ex)
            {
                // Any failure, whether a missing node, a conversion error or a SQL error, ends the
                // method with a message; rows already written stay on the sheet, so a partial listing
                // is shown together with the error.
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                // EndUpdate runs on every path, including the early return and the reported
                // exception, so that it pairs with the BeginUpdate above and the control repaints.
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Shows the custom report-definition rows for the selected deletion timestamp in 11
        /// columns; only xSeqNo is converted, and all other fields are written as text.
        /// </summary>
        public static void PopReportDefCustom(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int mRow = 0;
                SpSh.Document.BeginUpdate();
                // As in PopReportDefs, clearing first means the header below is written onto an
                // empty sheet.
                mWS.GetUsedRange().Clear();
                Row mHeader = mWS.Rows[0];
                mHeader[0].Value = "xID";
                mHeader[1].Value = "xName";
                mHeader[2].Value = "xType"; 
                mHeader[3].Value = "xV1"; 
                mHeader[4].Value = "xV2";
                mHeader[5].Value = "xV3";
                mHeader[6].Value = "xSeqNo";

                mHeader[7].Value = "MCName";
                mHeader[8].Value = "ServerName";
                mHeader[9].Value = "DelTimeStamp";
                mHeader[10].Value = "DelUserID";

                mWS.FreezeRows(0);

                using (SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjRepDefCustom WHERE DelTimeStamp = @DelTimeStamp", DBConn))
                {

                    cmd.CommandType = CommandType.Text;
                    // Uses the same 23-character prefix of the selected node's text, so the same
                    // errors apply here: no selected node or a shorter text throws before any row
                    // is read.
                    cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                    using (SqlDataReader DefReader = cmd.ExecuteReader())
                    {
                        while (DefReader.Read())
                        {
                            // Rows are numbered from 1, so for three records mRow goes 1, 2, 3 and
                            // row 0 keeps the header.
                            mRow += 1;
                            Row mRown = mWS.Rows[mRow];
                     
                            mRown[0].Value = DefReader["xID"].ToString();
                            mRown[1].Value = DefReader["xName"].ToString();
                            mRown[2].Value = DefReader["xType"].ToString();
                            mRown[3].Value = DefReader["xV1"].ToString();
                            mRown[4].Value = DefReader["xV2"].ToString();
                            mRown[5].Value = DefReader["xV3"].ToString();
                            // A NULL or non-numeric xSeqNo throws here; rows already written stay,
                            // and the catch shows the message.
                            mRown[6].Value = Convert.ToInt32(DefReader["xSeqNo"].ToString());
                            mRown[7].Value = DefReader["MCName"].ToString();
                            mRown[8].Value = DefReader["ServerName"].ToString();
                            mRown[9].Value = DefReader["DelTimeStamp"].ToString();
                            mRown[10].Value = DefReader["DelUserID"].ToString();
                        }
                    }
                }

                return;
            }
            catch (Exception ex)
            {
                // Failures are reported by message only; the method returns, and the finally block
                // still ends the update.
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Shows the archived rows of the xDel_PTM_PrjRepSchGH table for the selected timestamp in
        /// 14 columns, adding an item-name column looked up from each xItemID.
        /// </summary>
        public static void PopRepSchGH(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Resources.DownLoad runs before the sheet is cleared, so an exception thrown
                // there leaves the earlier listing on the sheet and goes to the silent catch.
                Resources.DownLoad(DBConn);
                int mRow = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row mHeader = mWS.Rows[0];

                mHeader[0].Value = "xSchGID";
                mHeader[1].Value = "xItemID";
                mHeader[2].Value = "xItemName";
                mHeader[3].Value = "xDesLen";
                mHeader[4].Value = "xDesQty";
                mHeader[5].Value = "xWCLorNorA";
                mHeader[6].Value = "xWDQtyInWC";
                mHeader[7].Value = "xWDQtyInNonWC";
                mHeader[8].Value = "xMonth";
                mHeader[9].Value = "xCalcDate";
                mHeader[10].Value = "MCName";
                mHeader[11].Value = "ServerName";
                mHeader[12].Value = "DelTimeStamp";
                mHeader[13].Value = "DelUserID";

                mWS.FreezeRows(0);

                using (SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjRepSchGH WHERE DelTimeStamp = @DelTimeStamp", DBConn))
                {

                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                    using (SqlDataReader SchGHReader = cmd.ExecuteReader())
                    {
                        while (SchGHReader.Read())
                        {
                            mRow += 1;
                            Row mRown = mWS.Rows[mRow];
                            mRown[0].Value = SchGHReader["xSchGID"].ToString();
                            mRown[1].Value = SchGHReader["xItemID"].ToString();
                            // The item name is filled by passing the ID text to
                            // Resources.xGetNameFromID, which relies on the DownLoad call made at
                            // the start of this method.
                            mRown[2].Value = Resources.xGetNameFromID(SchGHReader["xItemID"].ToString());
                            mRown[3].Value = SchGHReader["xDesLen"].ToString();
                            mRown[4].Value = SchGHReader["xDesQty"].ToString();
                            mRown[5].Value = SchGHReader["xWCLorNorA"].ToString();
                            mRown[6].Value = SchGHReader["xWDQtyInWC"].ToString();
                            mRown[7].Value = SchGHReader["xWDQtyInNonWC"].ToString();
                            mRown[8].Value = SchGHReader["xMonth"].ToString();
                            // xCalcDate and xMonth are written as text, so they appear in the
                            // sheet as strings, not as date cells.
                            mRown[9].Value = SchGHReader["xCalcDate"].ToString();
                            mRown[10].Value = SchGHReader["MCName"].ToString();
                            mRown[11].Value = SchGHReader["ServerName"].ToString();
                            mRown[12].Value = SchGHReader["DelTimeStamp"].ToString();
                            mRown[13].Value = SchGHReader["DelUserID"].ToString();
                        }
                    }
                }

                return;
            }
            catch
            {
                // Any exception is swallowed without a message; the user sees whatever rows were
                // written before the failure, and an exception from the query leaves only the
                // header.
                return;
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }

        }

        /// <summary>
        /// Shows archived major-to-minor item links for the selected timestamp in 12 columns,
        /// looking up a name for both the major and the minor item ID.
        /// </summary>
        public static void PopSGItemMinor(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Same order as PopRepSchGH: the DownLoad call comes first so that the name
                // lookups inside the loop can run.
                Resources.DownLoad(DBConn);

                int mRow = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row mHeader = mWS.Rows[0];

                mHeader[0].Value = "xID";
                mHeader[1].Value = "xItemIDMajor";
                mHeader[2].Value = "xItemMajor"; 
                mHeader[3].Value = "xItemIDMinor";
                mHeader[4].Value = "xItemMinor"; 
                mHeader[5].Value = "xRemark";
                mHeader[6].Value = "xSeqNo";
                mHeader[7].Value = "xWFSSName";
                mHeader[8].Value = "MCName";
                mHeader[9].Value = "ServerName";
                mHeader[10].Value = "DelTimeStamp";
                mHeader[11].Value = "DelUserID";

                mWS.FreezeRows(0);

                using (SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjSGItemMinor WHERE DelTimeStamp = @DelTimeStamp", DBConn))
                {

                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                    using (SqlDataReader SchGHReader = cmd.ExecuteReader())
                    {
                        while (SchGHReader.Read())
                        {
                            mRow += 1;
                            Row mRown = mWS.Rows[mRow];
                            mRown[0].Value = SchGHReader["xID"].ToString();
                            mRown[1].Value = SchGHReader["xItemIDMajor"].ToString();
                            // Each record calls xGetNameFromID twice, once for the major ID and
                            // once for the minor ID, and the two names go into columns 2 and 4.
                            mRown[2].Value = Resources.xGetNameFromID(SchGHReader["xItemIDMajor"].ToString());
                            mRown[3].Value = SchGHReader["xItemIDMinor"].ToString();
                            mRown[4].Value = Resources.xGetNameFromID(SchGHReader["xItemIDMinor"].ToString());
                            mRown[5].Value = SchGHReader["xRemark"].ToString();
                            // Unlike the report-definition methods, xSeqNo is copied as text here,
                            // so a NULL shows as an empty cell instead of raising an exception.
                            mRown[6].Value = SchGHReader["xSeqNo"].ToString();
                            mRown[7].Value = SchGHReader["xWFSSName"].ToString();
                            mRown[8].Value = SchGHReader["MCName"].ToString();
                            mRown[9].Value = SchGHReader["ServerName"].ToString();
                            mRown[10].Value = SchGHReader["DelTimeStamp"].ToString();
                            mRown[11].Value = SchGHReader["DelUserID"].ToString();
                        }
                    }
                }

                return;
            }
            catch
            {
                // Errors end the method silently, as in PopRepSchGH.
                return;
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }

        }

        /// <summary>
        /// Shows the archived monthly rows for the selected timestamp in 10 columns, all written as
        /// text, with no name lookup.
        /// </summary>
        public static void PopRepSchGMonthly(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // This method does not call Resources.DownLoad, because none of its columns are
                // looked up by ID.
                int mRow = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row mHeader = mWS.Rows[0];

                mHeader[0].Value = "xSchGID";
                mHeader[1].Value = "xMonth";
                mHeader[2].Value = "xTQty";
                mHeader[3].Value = "xPrevQty";
                mHeader[4].Value = "xDesQty";
                mHeader[5].Value = "xCurrQty";
                mHeader[6].Value = "MCName";
                mHeader[7].Value = "ServerName";
                mHeader[8].Value = "DelTimeStamp";
                mHeader[9].Value = "DelUserID";

                mWS.FreezeRows(0);

                using (SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjRepSchGMonthly WHERE DelTimeStamp = @DelTimeStamp", DBConn))
                {

                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                    using (SqlDataReader SchGMReader = cmd.ExecuteReader())
                    {
                        while (SchGMReader.Read())
                        {
                            mRow += 1;
                            Row mRown = mWS.Rows[mRow];
                            mRown[0].Value = SchGMReader["xSchGID"].ToString();
                            mRown[1].Value = SchGMReader["xMonth"].ToString();
                            // The quantity columns are copied as text, so a NULL field becomes an
                            // empty cell and no conversion can fail inside the loop.
                            mRown[2].Value = SchGMReader["xTQty"].ToString();
                            mRown[3].Value = SchGMReader["xPrevQty"].ToString();
                            mRown[4].Value = SchGMReader["xDesQty"].ToString();
                            mRown[5].Value = SchGMReader["xCurrQty"].ToString();
                            mRown[6].Value = SchGMReader["MCName"].ToString();
                            mRown[7].Value = SchGMReader["ServerName"].ToString();
                            mRown[8].Value = SchGMReader["DelTimeStamp"].ToString();
                            mRown[9].Value = SchGMReader["DelUserID"].ToString();
                        }
                    }
                }

                return;
            }
            catch
            {
                // Failures are swallowed without a message; the header and any rows already
                // written stay on the sheet.
                return;
            }
            finally
            {
                // Closes the batch update opened by BeginUpdate so that the sheet repaints with
                // the new rows.
                SpSh.Document.EndUpdate();
            }

        }

    }
}
