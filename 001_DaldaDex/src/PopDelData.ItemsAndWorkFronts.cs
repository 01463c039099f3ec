/*
 * Fills a DevExpress worksheet with archived deleted rows from one of four SQL Server tables;
 * which table depends on the method called. Each method clears the sheet, writes a fixed header in
 * row 0 and freezes it. It then queries its table for rows whose DelTimeStamp equals the first 23
 * characters of the selected tree node's text, and writes one worksheet row per record from row 1
 * down. Cell writes are batched between BeginUpdate and EndUpdate, with EndUpdate in a finally
 * block, and any exception is swallowed. PopWFItem and PopWFCH also turn IDs into names through
 * the Resources and WorkFronts classes, which they load before reading.
 */
using DaldaDex;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class PopDelData
    {
        /// <summary>
        /// Needs an open DBConn and a selected node in TV. A closed connection makes ExecuteReader
        /// throw, and a null SelectedNode throws when its text is read. Both happen after the sheet
        /// is cleared, so either error leaves only the header row. Every value is written as text
        /// through ToString, so numeric and flag columns show as strings, and a NULL field (DBNull
        /// gives an empty string) becomes an empty cell.
        /// </summary>
        public static void PopItems(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Count of records written so far. It is incremented before each write, so the
                // first record lands in row 1, just below the header in row 0.
                Int32 xC = 0;
                // Suspends redrawing of the control while cells are written. The matching
                // EndUpdate sits in the finally block, so every path out of the try resumes it.
                SpSh.Document.BeginUpdate();
                // Clears the range the sheet used before, so rows from an earlier, longer result
                // do not stay below the new ones.
                mWS.GetUsedRange().Clear();
                Row mR = mWS.Rows[0];
                mR[0].Value = "xID";
                mR[1].Value = "xCode";
                mR[2].Value = "xDesc";
                mR[3].Value = "xName";
                mR[4].Value = "xUnitID";
                mR[5].Value = "xRate";
                mR[6].Value = "xQuantityT";
                mR[7].Value = "xQuantityE";
                mR[8].Value = "xQuantityB";
                mR[9].Value = "xQuantity";
                mR[10].Value = "xAmount";
                mR[11].Value = "xSeqNo";
                mR[12].Value = "xRateExec";
                mR[13].Value = "xShow";
                mR[14].Value = "xForPlanning";
                mR[15].Value = "xCompletionBy";
                mR[16].Value = "xDepth";
                mR[17].Value = "xWidth";

                mR[18].Value = "xFixedDuration";
                mR[19].Value = "xLayerLag";
                mR[20].Value = "xPercent";
                mR[21].Value = "xPSPRNNo";
                mR[22].Value = "xWBSLevel";
                mR[23].Value = "xResID";
                mR[24].Value = "xSumActivity";
                mR[25].Value = "xCount";
                mR[26].Value = "xV1";
                mR[27].Value = "xType";
                mR[28].Value = "MCName";
                mR[29].Value = "ServerName";
                mR[30].Value = "DelTimeStamp";
                mR[31].Value = "DelUserID";
                                
                // Freezes the top row so the header stays in view while scrolling.
                mWS.FreezeRows(0);
                // SELECT * works here because every field is read by name below. A name the table
                // lacks makes the reader indexer throw, which ends the fill through the catch.
                SqlCommand mSQLC = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjItem WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                mSQLC.CommandType = System.Data.CommandType.Text;
                // The filter value is the first 23 characters of the selected node's text. A
                // shorter text makes Substring throw before any record is read.
                mSQLC.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                using (SqlDataReader mR3 = mSQLC.ExecuteReader())
                {
                    while (mR3.Read())
                    {
                        xC++;                       
                        Row mR2 = mWS.Rows[xC];
                        // Each record follows the same column order as the header row above, so
                        // both lists must change together when a field is added.
                        mR2[0].Value = mR3["xID"].ToString();
                        mR2[1].Value = mR3["xCode"].ToString();
                        mR2[2].Value = mR3["xDesc"].ToString();
                        mR2[3].Value = mR3["xName"].ToString();
                        mR2[4].Value = mR3["xUnitID"].ToString();
                        mR2[5].Value = mR3["xRate"].ToString();
                        mR2[6].Value = mR3["xQuantityT"].ToString();
                        mR2[7].Value = mR3["xQuantityE"].ToString();
                        mR2[8].Value = mR3["xQuantityB"].ToString();
                        mR2[9].Value = mR3["xQuantity"].ToString();
                        mR2[10].Value = mR3["xAmount"].ToString();
                        mR2[11].Value = mR3["xSeqNo"].ToString();
                        mR2[12].Value = mR3["xRateExec"].ToString();
                        mR2[13].Value = mR3["xShow"].ToString();
                        mR2[14].Value = mR3["xForPlanning"].ToString();
                        mR2[15].Value = mR3["xCompletionBy"].ToString();
                        mR2[16].Value = mR3["xDepth"].ToString();
                        mR2[17].Value = mR3["xWidth"].ToString();

                        mR2[18].Value = mR3["xFixedDuration"].ToString();
                        mR2[19].Value = mR3["xLayerLag"].ToString();
                        mR2[20].Value = mR3["xPercent"].ToString();
                        mR2[21].Value = mR3["xPSPRNNo"].ToString();
                        mR2[22].Value = mR3["xWBSLevel"].ToString();
                        mR2[23].Value = mR3["xResID"].ToString();
                        mR2[24].Value = mR3["xSumActivity"].ToString();
                        mR2[25].Value = mR3["xCount"].ToString();
                        mR2[26].Value = mR3["xV1"].ToString();
                        mR2[27].Value = mR3["xType"].ToString();
                        mR2[28].Value = mR3["MCName"].ToString();
                        mR2[29].Value = mR3["ServerName"].ToString();
                        mR2[30].Value = mR3["DelTimeStamp"].ToString();
                        mR2[31].Value = mR3["DelUserID"].ToString();
                    }
                }
            }
            catch
            {
                // The error is dropped without notice, and any rows written before the failure
                // stay on the sheet.
                return;
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Same flow as PopItems for the work-front table, except that xSeqNo and xLeft become
        /// typed cell values instead of text.
        /// </summary>
        public static void PopWorkFront(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                Int32 xC = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row mR = mWS.Rows[0];
                mR[0].Value = "xID";
                mR[1].Value = "xName";
                mR[2].Value = "xDesc";
                mR[3].Value = "xSeqNo";
                mR[4].Value = "xLeft";
                mR[5].Value = "MCName";
                mR[6].Value = "ServerName";
                mR[7].Value = "DelTimeStamp";
                mR[8].Value = "DelUserID";
                mWS.FreezeRows(0);
                SqlCommand mSQLC = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjWorkFront WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                mSQLC.CommandType = System.Data.CommandType.Text;
                mSQLC.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                using (SqlDataReader mR3 = mSQLC.ExecuteReader())
                    while (mR3.Read())
                    {
                        xC++;
                        Row mR2 = mWS.Rows[xC];
                        mR2[0].Value = mR3["xID"].ToString();
                        mR2[1].Value = mR3["xName"].ToString();
                        mR2[2].Value = mR3["xDesc"].ToString();
                        // A NULL xSeqNo gives an empty string, which Convert.ToInt32 rejects with
                        // a FormatException. The fill then stops at this record through the catch.
                        mR2[3].Value = Convert.ToInt32(mR3["xSeqNo"].ToString());
                        // Convert.ToBoolean accepts text such as True or False, which is what a
                        // bool value yields through ToString. Any other text throws and ends the
                        // fill.
                        mR2[4].Value = Convert.ToBoolean(mR3["xLeft"].ToString());
                        mR2[5].Value = mR3["MCName"].ToString();
                        mR2[6].Value = mR3["ServerName"].ToString();
                        mR2[7].Value = mR3["DelTimeStamp"].ToString();
                        mR2[8].Value = mR3["DelUserID"].ToString();
                    }
            }
            catch
            {
                return;
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Same pattern for the WFItem table, adding name columns found from the item and
        /// work-front IDs.
        /// </summary>
        public static void PopWFItem(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Both loads run before BeginUpdate and before the loop, whose xGetNameFromID
                // lookups go through these same two classes.
                Resources.DownLoad(DBConn);
                WorkFronts.DownLoadAllAln(DBConn);
                Int32 xC = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row mR = mWS.Rows[0];
                mR[0].Value = "SeqNo";
                mR[1].Value = "ItemId";
                mR[2].Value = "Item";
                mR[3].Value = "WFId";
                mR[4].Value = "WF";
                mR[5].Value = "L";
                mR[6].Value = "B";
                mR[7].Value = "D";
                mR[8].Value = "LayerLag";
                // The header says KXLevelName, while the value comes from the xKXLevelName field
                // further down.
                mR[9].Value = "KXLevelName";
                
                mR[10].Value = "MCName";
                mR[11].Value = "ServerName";
                mR[12].Value = "DelTimeStamp";
                mR[13].Value = "DelUserID";
                mWS.FreezeRows(0);
                SqlCommand mSQLC = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjWFItem WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                mSQLC.CommandType = System.Data.CommandType.Text;
                mSQLC.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                using (SqlDataReader mR3 = mSQLC.ExecuteReader())
                    while (mR3.Read())
                    {
                        xC++;
                        Row mR2    = mWS.Rows[xC];
                        // SeqNo, L, B, D and LayerLag are written as numbers, so a NULL or
                        // non-numeric value in any of them throws and ends the fill at that
                        // record.
                        mR2[0].Value    = Convert.ToInt32(mR3["SeqNo"].ToString());

                        mR2[1].Value    = mR3["ItemId"].ToString();
                        // Column 2 holds the name looked up from ItemId through Resources, beside
                        // the raw ID in column 1. Column 4 does the same for WFId through
                        // WorkFronts.
                        mR2[2].Value    = Resources.xGetNameFromID(mR3["ItemId"].ToString());
                        mR2[3].Value    = mR3["WFId"].ToString();
                        mR2[4].Value    = WorkFronts.xGetNameFromID(mR3["WFId"].ToString());                        

                        mR2[5].Value    = Convert.ToDouble(mR3["L"].ToString());
                        mR2[6].Value    = Convert.ToDouble(mR3["B"].ToString());
                        mR2[7].Value    = Convert.ToDouble(mR3["D"].ToString());
                        mR2[8].Value    = Convert.ToInt32(mR3["LayerLag"].ToString());
                        mR2[9].Value    = mR3["xKXLevelName"].ToString();

                        mR2[10].Value   = mR3["MCName"].ToString();
                        mR2[11].Value   = mR3["ServerName"].ToString();
                        mR2[12].Value   = mR3["DelTimeStamp"].ToString();
                        mR2[13].Value   = mR3["DelUserID"].ToString();
                    }
            }
            catch
            {
                return;
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Same pattern for the WFCH table. Only work-front names are resolved here, so only
        /// WorkFronts is loaded first.
        /// </summary>
        public static void PopWFCH(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Called before the loop that fills column 6 through WorkFronts.xGetNameFromID.
                WorkFronts.DownLoadAllAln(DBConn);
                Int32 xC = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row mR = mWS.Rows[0];
                mR[0].Value = "xId";
                mR[1].Value = "KMtrFrom";
                mR[2].Value = "KMtrTo";
                mR[3].Value = "RDFrom";
                mR[4].Value = "RDTo";
                mR[5].Value = "xWFId";
                mR[6].Value = "WFName";
                mR[7].Value = "TCSID";
                mR[8].Value = "TCSName";
                mR[9].Value = "MCName";
                mR[10].Value = "ServerName";
                mR[11].Value = "DelTimeStamp";
                mR[12].Value = "DelUserID";
                mWS.FreezeRows(0);
                SqlCommand mSQLC = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjWFCH WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                mSQLC.CommandType = System.Data.CommandType.Text;
                mSQLC.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                using (SqlDataReader mR3 = mSQLC.ExecuteReader())
                    while (mR3.Read())
                    {
                        xC++;
                        Row mR2 = mWS.Rows[xC];
                            mR2[0].Value = mR3["xId"].ToString();
                            // KMtrFrom and KMtrTo stay text, while RDFrom and RDTo are converted
                            // to doubles. Only the RD columns can therefore stop the fill on NULL
                            // or non-numeric values.
                            mR2[1].Value = mR3["KMtrFrom"].ToString();
                            mR2[2].Value = mR3["KMtrTo"].ToString();
                            mR2[3].Value = Convert.ToDouble(mR3["RDFrom"].ToString());
                            mR2[4].Value = Convert.ToDouble(mR3["RDTo"].ToString());                            
                            mR2[5].Value = mR3["xWFId"].ToString();
                            mR2[6].Value = WorkFronts.xGetNameFromID(mR3["xWFId"].ToString());
                            mR2[7].Value = mR3["xTCSId"].ToString();
                            mR2[9].Value = mR3["MCName"].ToString();
                            mR2[10].Value = mR3["ServerName"].ToString();
                            mR2[11].Value = mR3["DelTimeStamp"].ToString();
                            mR2[12].Value = mR3["DelUserID"].ToString();
                    }
            }
            catch
            {
                // As in the other methods, rows already written stay on the sheet and nothing
                // reports the error.
                return;
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }
    }
}
