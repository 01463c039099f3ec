/*
 * Each of the four methods fills a given worksheet from one deletion-log table, showing only the
 * records whose DelTimeStamp matches the timestamp at the start of the selected tree node's text.
 * They all follow the same steps: clear the sheet's used range inside a BeginUpdate batch, write a
 * header in row 0 and freeze it, then run the query and write each record on the next row.
 * EndUpdate sits in a finally block so the sheet is released on every exit path. Any exception
 * ends the method quietly, leaving whatever rows were already written. Only PopFixduration loads
 * lookup data and adds name columns beside the IDs.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Security.Principal;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraTreeList;

namespace DaldaDex
{
    public partial class PopDelData
    {

        /// <summary>
        /// Writes eleven columns: the raw columns plus a name beside each of the three ID columns,
        /// resolved through WorkFronts, Structures and Resources.
        /// </summary>
        public static void PopFixduration(SqlConnection DBConn,TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            // Row index into the worksheet: 0 is the header, and the nth record read lands on row
            // n.
            int i;

            try
            {
                // These loads run before the sheet is cleared, so a failure here returns through
                // the catch with the previous contents still in place.
                Structures.DownLoadByAln(DBConn);
                Resources.DownLoad(DBConn);
                WorkFronts.DownLoadAllAln(DBConn);



                i = 0;
                // Batches the cell writes so the control redraws once; the matching EndUpdate is
                // in the finally block.
                SpSh.Document.BeginUpdate();
                // Clearing the used range removes a previous, possibly longer result, so no stale
                // rows remain below the new last record.
                mWS.GetUsedRange().Clear();
                Row r = mWS.Rows[i];
                r[0].Value = "xWFID3";
                r[1].Value = "xWFName";
                r[2].Value = "xStId";
                r[3].Value = "xStName";
                r[4].Value = "xItemId";
                r[5].Value = "xItemName"; 
                r[6].Value = "xDuration";
                r[7].Value = "MCName";
                r[8].Value = "ServerName";
                r[9].Value = "DelTimeStamp";
                r[10].Value = "DelUserID";

                // FreezeRows(0) pins row 0, the header, while the data rows scroll.
                mWS.FreezeRows(0);

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjStFD WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = CommandType.Text;
                // Only the first 23 characters of the node text are compared. A null SelectedNode
                // or text shorter than 23 characters throws before the query runs, and the catch
                // leaves just the header on the sheet.
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                // The using block disposes the reader on both normal exit and exception.
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        i = i + 1;
                        r = mWS.Rows[i];
                        r[0].Value = dr["xWFID3"].ToString();
                        // Each name is looked up from the ID as text, so the ID and its name sit
                        // side by side; for example, the ID goes in column 0 and its name in
                        // column 1.
                        r[1].Value = WorkFronts.xGetNameFromID(dr["xWFID3"].ToString());
                        r[2].Value = dr["xStId"].ToString();
                        r[3].Value = Structures.GetNameByID(dr["xStId"].ToString());
                        r[4].Value = dr["xItemId"].ToString();
                        r[5].Value = Resources.xGetNameFromID(dr["xItemId"].ToString());
                        // The duration is written as text, so the sheet does not treat it as a
                        // number.
                        r[6].Value = dr["xDuration"].ToString();
                        r[7].Value = dr["MCName"].ToString();
                        r[8].Value = dr["ServerName"].ToString();
                        r[9].Value = dr["DelTimeStamp"].ToString();
                        r[10].Value = dr["DelUserID"].ToString();

                    }
                }             
          
                return;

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
        /// Copies the eight columns straight through as text, with no lookups or conversions.
        /// </summary>
        public static void PopSTLookUpDef(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            int i;

            try
            {

                i = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row r = mWS.Rows[i];
                r[0].Value = "xChildParId";
                r[1].Value = "xMasterParId";
                r[2].Value = "xChildValue";
                r[3].Value = "xMasterValue";
                r[4].Value = "MCName";
                r[5].Value = "ServerName";
                r[6].Value = "DelTimeStamp";
                r[7].Value = "DelUserID";

                mWS.FreezeRows(0);

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjSTLookUpDef WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = CommandType.Text;
                // Same 23-character timestamp filter as the other methods, with the same handling
                // of a short or missing node.
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        i = i + 1;
                        r = mWS.Rows[i];
                        r[0].Value = dr["xChildParId"].ToString();
                        r[1].Value = dr["xMasterParId"].ToString();
                        r[2].Value = dr["xChildValue"].ToString();
                        r[3].Value = dr["xMasterValue"].ToString();
                        r[4].Value = dr["MCName"].ToString();
                        r[5].Value = dr["ServerName"].ToString();
                        r[6].Value = dr["DelTimeStamp"].ToString();
                        r[7].Value = dr["DelUserID"].ToString();
                    }
                }

                return;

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
        /// Copies ten columns as text. Column 5's header and the column it reads differ, as the
        /// existing note below explains.
        /// </summary>
        public static void PopSTPreProDef(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            int i;

            try
            {

                i = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row r = mWS.Rows[i];
                r[0].Value = "xId";
                r[1].Value = "xSeqNo";
                r[2].Value = "xArg1";
                r[3].Value = "xStItemId";
                r[4].Value = "xCmdType";
                r[5].Value = "xSTType";
                r[6].Value = "MCName";
                r[7].Value = "ServerName";
                r[8].Value = "DelTimeStamp";
                r[9].Value = "DelUserID";

                mWS.FreezeRows(0);

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjSTPreProcDef WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        i = i + 1;
                        r = mWS.Rows[i];
                        r[0].Value = dr["xId"].ToString();
                        r[1].Value = dr["xSeqNo"].ToString();
                        r[2].Value = dr["xArg1"].ToString();
                        r[3].Value = dr["xStItemId"].ToString();
                        r[4].Value = dr["xCmdType"].ToString();
                        // The column is headed xSTType but is filled from xWFID9, as the live
                        // viewer does; the table has no xSTType column and no longer an xWFID3 one.
                        r[5].Value = dr["xWFID9"].ToString();
                        r[6].Value = dr["MCName"].ToString();
                        r[7].Value = dr["ServerName"].ToString();
                        r[8].Value = dr["DelTimeStamp"].ToString();
                        r[9].Value = dr["DelUserID"].ToString();
                    }
                }

                return;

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
        /// Unlike the other methods, two columns are converted to typed cell values rather than
        /// written as text.
        /// </summary>
        public static void PopSTData(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            int i;

            try
            {

                i = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row r = mWS.Rows[i];
                r[0].Value = "xSTId";
                r[1].Value = "xParamId";
                r[2].Value = "xParamVal";
                r[3].Value = "IsCalc";          
                r[4].Value = "MCName";
                r[5].Value = "ServerName";
                r[6].Value = "DelTimeStamp";
                r[7].Value = "DelUserID";

                mWS.FreezeRows(0);

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjSTData WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())

                    {
                        i = i + 1;
                        r = mWS.Rows[i];
                        r[0].Value = dr["xSTId"].ToString();
                        // The reader is asked for xParamID while the header says xParamId;
                        // SqlDataReader falls back to a case-insensitive name match, so both refer
                        // to the same column.
                        r[1].Value = dr["xParamID"].ToString();
                        // The value is parsed under the current culture and stored as a number, so
                        // sorting and formulas treat it numerically; "2.5" becomes 2.5. A null
                        // value becomes an empty string, which throws, and the catch keeps only
                        // the rows written before it.
                        r[2].Value = System.Convert.ToDouble(dr["xParamVal"].ToString());
                        // Convert.ToBoolean accepts "True" or "False" in any letter case, which is
                        // what a bit value gives through ToString. Any other text throws and ends
                        // the fill in the same way.
                        r[3].Value = System.Convert.ToBoolean(dr["IsCalc"].ToString());
                        r[4].Value = dr["MCName"].ToString();
                        r[5].Value = dr["ServerName"].ToString();
                        r[6].Value = dr["DelTimeStamp"].ToString();
                        r[7].Value = dr["DelUserID"].ToString();
                    }
                }
                return;

            }
            catch
            {
                return;
            }
            finally
            {
                // Runs even after a failed conversion, so the partly filled sheet is released and
                // redrawn.
                SpSh.Document.EndUpdate();
            }
        }

    }

}
