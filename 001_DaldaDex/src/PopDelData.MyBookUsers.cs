/*
 * Each method fills a DevExpress worksheet with the records of one dbo.xDel_PTM_MyBook... table
 * whose DelTimeStamp equals the first 23 characters of the text of the node selected in the
 * TreeView. All of them follow the same pattern. They suspend document updates, clear the sheet
 * and write a header row at index 0. They then run a parameterised query and copy each record as
 * text into the next row, releasing the update lock in finally. The methods share no state, so a
 * caller picks the one that matches the table. Any exception is swallowed, and the sheet is left
 * with whatever was written before it.
 */
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;

namespace DaldaDex
{
    public partial class PopDelData
    {
        /// <summary>
        /// Copies dbo.xDel_PTM_MyBookAssignRemarks into ten columns of mWS. DBConn must already be
        /// open, because ExecuteReader on a closed connection throws and the catch hides it.
        /// </summary>
        public static void PopMyBookAssignRemarks(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Holds the index of the last row written. It starts at 0, the header row, and is
                // incremented before each write, so three records land in rows 1, 2 and 3.
                int mCount = 0;

                // Suspends the document's visual updates while many cells change. The finally
                // block pairs this with EndUpdate, so the lock is released on both the normal and
                // the exception paths.
                SpSh.Document.BeginUpdate();
                // Clearing first matters because a shorter result set would otherwise leave rows
                // from an earlier, longer fill visible below the new data.
                mWS.GetUsedRange().Clear();

                // The header text must stay in the same column order as the reader loop below,
                // because the two lists are kept in step by hand.
                Row vTitle = mWS.Rows[0];
                vTitle[0].Value = "xID18";
                vTitle[1].Value = "xDate";
                vTitle[2].Value = "xBy";
                vTitle[3].Value = "xRemark";
                vTitle[4].Value = "xSeqNo";
                vTitle[5].Value = "xTimestamp";
                vTitle[6].Value = "MCName";
                vTitle[7].Value = "ServerName";
                vTitle[8].Value = "DelTimeStamp";
                vTitle[9].Value = "DelUserID";

                // FreezeRows is called with row index 0, the header row written just above.
                mWS.FreezeRows(0);

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_MyBookAssignRemarks WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                // If no node is selected, or its text is shorter than 23 characters, this line
                // throws before the query runs. The catch then leaves only the header on the
                // sheet. AddWithValue with a string sends the value as NVarChar.
                cmd.Parameters.AddWithValue("@DelTimeStamp", (TV.SelectedNode).Text.Substring(0, 23));
                // The reader is disposed when the try block exits, which happens before the
                // finally block runs.
                using var dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    mCount += 1;

                    Row v = mWS.Rows[mCount];
                    // DBNull.ToString() gives an empty string, so SQL NULLs appear as empty cells.
                    // Every value, including numbers and dates, is stored as text, and DateTime
                    // text follows the current culture.
                    v[0].Value = dr["xID18"].ToString();
                    v[1].Value = dr["xDate"].ToString();
                    v[2].Value = dr["xBy"].ToString();
                    v[3].Value = dr["xRemark"].ToString();
                    v[4].Value = dr["xSeqNo"].ToString();
                    v[5].Value = dr["xTimestamp"].ToString();
                    v[6].Value = dr["MCName"].ToString();
                    v[7].Value = dr["ServerName"].ToString();
                    v[8].Value = dr["DelTimeStamp"].ToString();
                    v[9].Value = dr["DelUserID"].ToString();
                }

                return;
            }
            catch
            {
                // No message is shown and nothing is rethrown. Rows already copied stay on the
                // sheet, so a partly filled sheet looks the same as a complete one.
                return;
            }
            finally
            {
                // Runs after either return, so the document is always unlocked once the method
                // ends.
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Same flow as PopMyBookAssignRemarks, but it reads dbo.xDel_PTM_MyBookRelDate into ten
        /// columns, with the start and end timestamps in columns 1 and 2.
        /// </summary>
        public static void PopMyBookRelDate(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int mCount = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row vTitle = mWS.Rows[0];
                vTitle[0].Value = "xRelDate";
                vTitle[1].Value = "xStartTimestamp";
                vTitle[2].Value = "xEndTimestamp";
                vTitle[3].Value = "xUserID";
                vTitle[4].Value = "xRemark";
                vTitle[5].Value = "xTimestamp";
                vTitle[6].Value = "MCName";
                vTitle[7].Value = "ServerName";
                vTitle[8].Value = "DelTimeStamp";
                vTitle[9].Value = "DelUserID";

                mWS.FreezeRows(0);

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_MyBookRelDate WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                // The key is again the first 23 characters of the selected node's text, so every
                // method filters on the same DelTimeStamp.
                cmd.Parameters.AddWithValue("@DelTimeStamp", (TV.SelectedNode).Text.Substring(0, 23));
                using var dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    mCount += 1;

                    Row v = mWS.Rows[mCount];
                    v[0].Value = dr["xRelDate"].ToString();
                    v[1].Value = dr["xStartTimestamp"].ToString();
                    v[2].Value = dr["xEndTimestamp"].ToString();
                    v[3].Value = dr["xUserID"].ToString();
                    v[4].Value = dr["xRemark"].ToString();
                    v[5].Value = dr["xTimestamp"].ToString();
                    v[6].Value = dr["MCName"].ToString();
                    v[7].Value = dr["ServerName"].ToString();
                    v[8].Value = dr["DelTimeStamp"].ToString();
                    v[9].Value = dr["DelUserID"].ToString();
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
        /// Same flow for dbo.xDel_PTM_MyBookMoAppPrjUser, with only seven columns. The shared
        /// MCName to DelUserID columns therefore start at index 3 here.
        /// </summary>
        public static void PopMyBookMoAppPrjUser(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int mCount = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row vTitle = mWS.Rows[0];
                vTitle[0].Value = "xId";
                vTitle[1].Value = "xPrjID";
                vTitle[2].Value = "xUserID";
                vTitle[3].Value = "MCName";
                vTitle[4].Value = "ServerName";
                vTitle[5].Value = "DelTimeStamp";
                vTitle[6].Value = "DelUserID";

                mWS.FreezeRows(0);

                // Only the table name differs from the other queries. SELECT * is read by column
                // name, so the column order in the table does not matter.
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_MyBookMoAppPrjUser WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@DelTimeStamp", (TV.SelectedNode).Text.Substring(0, 23));
                using var dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    mCount += 1;

                    Row v = mWS.Rows[mCount];
                    v[0].Value = dr["xId"].ToString();
                    v[1].Value = dr["xPrjID"].ToString();
                    v[2].Value = dr["xUserID"].ToString();
                    v[3].Value = dr["MCName"].ToString();
                    v[4].Value = dr["ServerName"].ToString();
                    v[5].Value = dr["DelTimeStamp"].ToString();
                    v[6].Value = dr["DelUserID"].ToString();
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
        /// Same flow for dbo.xDel_PTM_MyBookProject, with nine columns.
        /// </summary>
        public static void PopMyBookProject(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int mCount = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row vTitle = mWS.Rows[0];
                vTitle[0].Value = "xID";
                vTitle[1].Value = "xName";
                vTitle[2].Value = "xDesc";
                vTitle[3].Value = "xCode";
                vTitle[4].Value = "xSeqNo";
                vTitle[5].Value = "MCName";
                vTitle[6].Value = "ServerName";
                vTitle[7].Value = "DelTimeStamp";
                vTitle[8].Value = "DelUserID";

                mWS.FreezeRows(0);

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_MyBookProject WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@DelTimeStamp", (TV.SelectedNode).Text.Substring(0, 23));
                using var dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    mCount += 1;

                    Row v = mWS.Rows[mCount];
                    v[0].Value = dr["xID"].ToString();
                    v[1].Value = dr["xName"].ToString();
                    v[2].Value = dr["xDesc"].ToString();
                    v[3].Value = dr["xCode"].ToString();
                    v[4].Value = dr["xSeqNo"].ToString();
                    v[5].Value = dr["MCName"].ToString();
                    v[6].Value = dr["ServerName"].ToString();
                    v[7].Value = dr["DelTimeStamp"].ToString();
                    v[8].Value = dr["DelUserID"].ToString();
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
        /// Same flow for dbo.xDel_PTM_MyBookUser, with fourteen columns, the widest sheet of the
        /// set. The trailing shared columns start at index 10.
        /// </summary>
        public static void PopMyBookUser(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int mCount = 0;

                SpSh.Document.BeginUpdate();
                // The used range from a previous fill may be narrower or wider than fourteen
                // columns, and clearing it removes either case.
                mWS.GetUsedRange().Clear();

                Row vTitle = mWS.Rows[0];
                vTitle[0].Value = "xID";
                vTitle[1].Value = "xName";
                vTitle[2].Value = "xPassword";
                vTitle[3].Value = "xEmailID1";
                vTitle[4].Value = "xEmailID2";
                vTitle[5].Value = "xIMEINo1";
                vTitle[6].Value = "xIMEINo2";
                vTitle[7].Value = "xMobileNo1";
                vTitle[8].Value = "xMobileNo2";
                vTitle[9].Value = "xIsLive";
                vTitle[10].Value = "MCName";
                vTitle[11].Value = "ServerName";
                vTitle[12].Value = "DelTimeStamp";
                vTitle[13].Value = "DelUserID";

                mWS.FreezeRows(0);

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_MyBookUser WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@DelTimeStamp", (TV.SelectedNode).Text.Substring(0, 23));
                using var dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    mCount += 1;

                    Row v = mWS.Rows[mCount];
                    v[0].Value = dr["xID"].ToString();
                    v[1].Value = dr["xName"].ToString();
                    v[2].Value = dr["xPassword"].ToString();
                    v[3].Value = dr["xEmailID1"].ToString();
                    v[4].Value = dr["xEmailID2"].ToString();
                    v[5].Value = dr["xIMEINo1"].ToString();
                    v[6].Value = dr["xIMEINo2"].ToString();
                    v[7].Value = dr["xMobileNo1"].ToString();
                    v[8].Value = dr["xMobileNo2"].ToString();
                    v[9].Value = dr["xIsLive"].ToString();
                    v[10].Value = dr["MCName"].ToString();
                    v[11].Value = dr["ServerName"].ToString();
                    v[12].Value = dr["DelTimeStamp"].ToString();
                    v[13].Value = dr["DelUserID"].ToString();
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
        /// Same flow for dbo.xDel_PTM_MyBookPrjUser, but columns 2 and 4 are not read from the
        /// table. They hold the results of lookups on the project id and user id in each row.
        /// </summary>
        public static void PopMyBookPrjUser(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int mCount = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row vTitle = mWS.Rows[0];
                vTitle[0].Value = "xId";
                vTitle[1].Value = "xPrjID";
                vTitle[2].Value = "xPrj";
                vTitle[3].Value = "xUserID";
                vTitle[4].Value = "xUser";
                vTitle[5].Value = "MCName";
                vTitle[6].Value = "ServerName";
                vTitle[7].Value = "DelTimeStamp";
                vTitle[8].Value = "DelUserID";

                mWS.FreezeRows(0);

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_MyBookPrjUser WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@DelTimeStamp", (TV.SelectedNode).Text.Substring(0, 23));
                using var dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    mCount += 1;

                    Row v = mWS.Rows[mCount];
                    v[0].Value = dr["xId"].ToString();
                    v[1].Value = dr["xPrjID"].ToString();
                    // This runs one lookup per record, passing the id as text, so the cost grows
                    // with the number of rows. If the call throws, the fill stops through the
                    // catch and earlier rows remain.
                    v[2].Value = Projects.xGetNameFromID(dr["xPrjID"].ToString());
                    v[3].Value = dr["xUserID"].ToString();
                    // The same per-row lookup is done on the user id, and its result goes into
                    // column 4 beside the raw id in column 3.
                    v[4].Value = Users.xGetNameFromID(dr["xUserID"].ToString());
                    v[5].Value = dr["MCName"].ToString();
                    v[6].Value = dr["ServerName"].ToString();
                    v[7].Value = dr["DelTimeStamp"].ToString();
                    v[8].Value = dr["DelUserID"].ToString();
                }

                return;
            }
            catch
            {
                return;
            }
            finally
            {
                // Unlocks the document here as in the other methods, even when a lookup above
                // threw partway through the rows.
                SpSh.Document.EndUpdate();
            }
        }
    }
}
