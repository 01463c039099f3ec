/*
 * Each method fills a worksheet with the rows of one dbo.xDel_PTM_ table whose DelTimeStamp equals
 * the first 23 characters of the tree view's selected node text. Most methods first load lookup
 * data over the same connection, so the read loop can place a name, from the xGetNameFromID or
 * GetNameByID calls, next to each ID column. Each method clears the sheet's used range, writes a
 * header in row 0, freezes it, then writes one row per record from row 1 down. All sheet writes
 * happen between BeginUpdate and an EndUpdate held in finally, and any exception ends the method
 * silently.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Windows.Forms;
using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet;
using DevExpress.Utils;

namespace DaldaDex
{
    public partial class PopDelData
    {
        /// <summary>
        /// Lists structure quantity rows, with names from phase, resource, work front and structure
        /// lookups that are all loaded before the sheet is touched.
        /// </summary>
        public static void PopSTQuants(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // combined
                Phases.DownLoad(DBConn); // download all first
                Resources.DownLoad(DBConn); // this downloads all, use it for lookup!
                WorkFronts.DownLoadAllAln(DBConn); //download all first
                Structures.DownLoadByAln(DBConn);
                // Row counter. It is incremented before each write, so the first record lands in
                // row 1 under the header and, for example, the third record in row 3.
                int r = 0;
                // Holds back control refresh while the sheet is rebuilt. The finally block makes
                // the matching EndUpdate run on every exit, including both returns.
                SpSh.Document.BeginUpdate();
                // Clearing the used range keeps rows from a previous, longer result from surviving
                // below the new one.
                mWS.GetUsedRange().Clear();
                // Header text mirrors the reader columns used below. Columns 1, 3, 5 and 7 hold
                // looked-up names that are not in the table.
                Row row = mWS.Rows[0];
                row[0].Value = "xPhaseID";
                row[1].Value = "xPhase Name";
                row[2].Value = "WFID3";
                row[3].Value = "WF Name";
                row[4].Value = "xStId";
                row[5].Value = "xStName";
                row[6].Value = "xItemId";
                row[7].Value = "xItemName";
                row[8].Value = "xQuant";
                row[9].Value = "xV1";
                row[10].Value = "xV2";
                row[11].Value = "MCName";
                row[12].Value = "ServerName";
                row[13].Value = "DelTimeStamp";
                row[14].Value = "DelUserID";
                // FreezeRows(0) keeps the header row in view while scrolling.
                mWS.FreezeRows(0);
                // SELECT * means columns are read by name below, so their order in the table does
                // not matter, but every named column must exist or the indexer throws at the first
                // record.
                SqlCommand DBcmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjStQuant WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                DBcmd.CommandType = System.Data.CommandType.Text;
                // Only the first 23 characters of the node text are used as the timestamp. If no
                // node is selected or its text is shorter, the exception skips the query and
                // leaves just the header.
                DBcmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                // The using block closes the reader even when a conversion throws midway, so the
                // connection can run later commands.
                using (SqlDataReader dr = DBcmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        r++;
                        Row irow = mWS.Rows[r];
                        irow[0].Value = dr["xPhaseID"].ToString();
                        // Names come from the lookup data loaded at the start of the method, not
                        // from this query.
                        irow[1].Value = Phases.xGetNameFromID(dr["xPhaseID"].ToString());
                        irow[2].Value = dr["xWFID3"].ToString();
                        irow[3].Value = WorkFronts.xGetNameFromID(dr["xWFID3"].ToString());
                        irow[4].Value = dr["xStId"].ToString();
                        irow[5].Value = Structures.GetNameByID(dr["xStId"].ToString());
                        irow[6].Value = dr["xItemId"].ToString();
                        irow[7].Value = Resources.xGetNameFromID(dr["xItemId"].ToString());
                        irow[8].Value = Convert.ToDouble(dr["xQuant"].ToString());
                        irow[9].Value = dr["xV1"].ToString();
                        irow[10].Value = dr["xV2"].ToString();
                        irow[11].Value = dr["MCName"].ToString();
                        irow[12].Value = dr["ServerName"].ToString();
                        irow[13].Value = dr["DelTimeStamp"].ToString();
                        irow[14].Value = dr["DelUserID"].ToString();
                    }
                }
                return;
            }
            catch
            {
                // The caller gets no signal of a failure. The sheet keeps the header and any rows
                // written before it.
                return;
            }
            finally
            {
                // Runs after either return, so the control redraws whatever was written.
                SpSh.Document.EndUpdate();
            }
        }
        /// <summary>
        /// Lists default link rows, each pairing two resource items and a work front. Only the
        /// resource and work front lookups are loaded, because no other names are shown.
        /// </summary>
        public static void PopSTDefaultLink(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // combined
                Resources.DownLoad(DBConn); // this downloads all, use it for lookup!
                WorkFronts.DownLoadAllAln(DBConn); //download all first
                int r = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row row = mWS.Rows[0];
                row[0].Value = "xItemID9";
                row[1].Value = "xItem Name";
                row[2].Value = "xItemID9P";
                row[3].Value = "xItemP Name";
                row[4].Value = "xWFID9";
                row[5].Value = "xWFID Name";
                row[6].Value = "xStyle";
                row[7].Value = "xLag";
                row[8].Value = "xSeqNo";
                row[9].Value = "MCName";
                row[10].Value = "ServerName";
                row[11].Value = "DelTimeStamp";
                row[12].Value = "DelUserID";
                mWS.FreezeRows(0);
                // Same flow as PopSTQuants, against the default link table.
                SqlCommand DBcmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjSTDefaultLink WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                DBcmd.CommandType = System.Data.CommandType.Text;
                DBcmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0,23));
                using (SqlDataReader dr = DBcmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        r++;
                        Row irow = mWS.Rows[r];
                        irow[0].Value = dr["xItemID9"].ToString();
                        // Both item columns, here and two columns on, resolve through the same
                        // Resources lookup.
                        irow[1].Value = Resources.xGetNameFromID(dr["xItemID9"].ToString());
                        irow[2].Value = dr["xItemID9P"].ToString();
                        irow[3].Value = Resources.xGetNameFromID(dr["xItemID9P"].ToString());
                        irow[4].Value = dr["xWFID9"].ToString();
                        irow[5].Value = WorkFronts.xGetNameFromID(dr["xWFID9"].ToString());
                        irow[6].Value = dr["xStyle"].ToString();
                        // Lag and sequence number are stored as integers in the cell. A
                        // non-integer or null value throws and ends the fill at that record.
                        irow[7].Value = Convert.ToInt32(dr["xLag"].ToString());
                        irow[8].Value = Convert.ToInt32(dr["xSeqNo"].ToString());
                        irow[9].Value = dr["MCName"].ToString();
                        irow[10].Value = dr["ServerName"].ToString();
                        irow[11].Value = dr["DelTimeStamp"].ToString();
                        irow[12].Value = dr["DelUserID"].ToString();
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
        /// Lists parameter rows. No lookups are loaded, because every column is written straight
        /// from the table.
        /// </summary>
        public static void PopSTParam(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int r = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row row = mWS.Rows[0];
                row[0].Value = "xId";
                row[1].Value = "xSeqNo";
                row[2].Value = "xName";
                row[3].Value = "xValue";
                row[4].Value = "isVar";
                row[5].Value = "MCName";
                row[6].Value = "ServerName";
                row[7].Value = "DelTimeStamp";
                row[8].Value = "DelUserID";
                mWS.FreezeRows(0);
                SqlCommand DBcmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjSTParam WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                DBcmd.CommandType = System.Data.CommandType.Text;
                DBcmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader dr = DBcmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        r++;
                        Row irow = mWS.Rows[r];
                        irow[0].Value = dr["xId"].ToString();
                        // xSeqNo is written as text here, while PopSTDefaultLink writes its xSeqNo
                        // as a number.
                        irow[1].Value = dr["xSeqNo"].ToString();
                        irow[2].Value = dr["xName"].ToString();
                        // A null or non-numeric xValue throws here and stops the fill at that
                        // record.
                        irow[3].Value = Convert.ToDouble(dr["xValue"].ToString());
                        // Convert.ToBoolean accepts "True" or "False" in any casing, which is how
                        // a bit value reads through ToString. Other text, including the empty
                        // string from a null, throws.
                        irow[4].Value = Convert.ToBoolean(dr["isVar"].ToString());
                        irow[5].Value = dr["MCName"].ToString();
                        irow[6].Value = dr["ServerName"].ToString();
                        irow[7].Value = dr["DelTimeStamp"].ToString();
                        irow[8].Value = dr["DelUserID"].ToString();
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
        /// Lists item definition rows, naming both the work front and the parameter of each row.
        /// </summary>
        public static void PopSTItemDef(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // STParams must be loaded before GetNameByID is used in the loop, and the work
                // front data before xGetNameFromID.
                STParams.DownLoad(DBConn);
                WorkFronts.DownLoadAllAln(DBConn); //download all first
                int r = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row row = mWS.Rows[0];
                row[0].Value = "xId";
                row[1].Value = "xWFId3";
                row[2].Value = "xWFId3Name";
                row[3].Value = "xSeqNo";
                row[4].Value = "xParId";
                row[5].Value = "Style";
                row[6].Value = "xParName";
                row[7].Value = "MCName";
                row[8].Value = "ServerName";
                row[9].Value = "DelTimeStamp";
                row[10].Value = "DelUserID";
                mWS.FreezeRows(0);
                SqlCommand DBcmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjSTItemDef WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                DBcmd.CommandType = System.Data.CommandType.Text;
                DBcmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader dr = DBcmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        r++;
                        Row irow = mWS.Rows[r];
                        irow[0].Value = dr["xId"].ToString();
                        irow[1].Value = dr["xWFID3"].ToString();
                        irow[2].Value = WorkFronts.xGetNameFromID(dr["xWFID3"].ToString());
                        irow[3].Value = dr["xSeqNo"].ToString();
                        irow[4].Value = dr["xParId"].ToString();
                        irow[5].Value = dr["Style"].ToString();
                        // The parameter name is looked up from xParId and placed after Style,
                        // matching the header order rather than the table order.
                        irow[6].Value = STParams.GetNameByID(dr["xParId"].ToString());
                        irow[7].Value = dr["MCName"].ToString();
                        irow[8].Value = dr["ServerName"].ToString();
                        irow[9].Value = dr["DelTimeStamp"].ToString();
                        irow[10].Value = dr["DelUserID"].ToString();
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
        /// Lists parameter equation definition rows. It has no work front column, so only STParams
        /// is loaded.
        /// </summary>
        public static void PopSTParamEqDef(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                STParams.DownLoad(DBConn);
                int r = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row row = mWS.Rows[0];
                row[0].Value = "xId";
                row[1].Value = "xSeqNo";
                row[2].Value = "xParId";
                row[3].Value = "Style";
                row[4].Value = "xParName";
                row[5].Value = "MCName";
                row[6].Value = "ServerName";
                row[7].Value = "DelTimeStamp";
                row[8].Value = "DelUserID";
                mWS.FreezeRows(0);
                SqlCommand DBcmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjSTParamEqDef WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                DBcmd.CommandType = System.Data.CommandType.Text;
                DBcmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader dr = DBcmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        r++;
                        Row irow = mWS.Rows[r];
                        irow[0].Value = dr["xId"].ToString();
                        irow[1].Value = dr["xSeqNo"].ToString();
                        irow[2].Value = dr["xParId"].ToString();
                        irow[3].Value = dr["Style"].ToString();
                        // The name comes from the STParams data loaded at the top of this method.
                        irow[4].Value = STParams.GetNameByID(dr["xParId"].ToString());
                        irow[5].Value = dr["MCName"].ToString();
                        irow[6].Value = dr["ServerName"].ToString();
                        irow[7].Value = dr["DelTimeStamp"].ToString();
                        irow[8].Value = dr["DelUserID"].ToString();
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
                // Pairs with the BeginUpdate above, so the spreadsheet redraws once with all rows
                // in place.
                SpSh.Document.EndUpdate();
            }
        }
    }
}
