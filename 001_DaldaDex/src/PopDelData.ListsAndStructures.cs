/*
 * Fills a worksheet in a spreadsheet control with the rows of one deleted-record table, picking
 * the rows whose DelTimeStamp equals the first 23 characters of the selected tree node's text.
 * Each method follows the same steps: open a batch update on the document, clear the sheet, write
 * and freeze a header row at row 0, run a parameterised SELECT on the caller's open connection,
 * and write one sheet row per record from row 1 down. Some methods first call download routines on
 * other classes, then put names looked up by ID beside the stored IDs. Any exception ends the fill
 * silently, and the finally block always closes the batch update.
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
        /// Shows the xDel_PTM_PrjSelList rows for the selected deletion in seven columns. The
        /// connection must already be open and a tree node must be selected; otherwise the
        /// exception is swallowed and the sheet stays cleared.
        /// </summary>
        public static void PopSelLists(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Row counter. It is bumped before each write, so the first record lands on row 1
                // under the header: three records fill rows 1, 2 and 3.
                int i = 0;
                // Suspends redraw while many cells change. The matching EndUpdate sits in finally,
                // so the document leaves update mode even when a read or conversion throws.
                SpSh.Document.BeginUpdate();
                // Clears everything from an earlier fill, so a shorter result does not leave stale
                // rows from a previous selection under the new ones.
                mWS.GetUsedRange().Clear();

                Row row = mWS.Rows[0];

                // Header captions copy the table's column names, and the column order here matches
                // the order the loop writes cells.
                row[0].Value = "xType";
                row[1].Value = "xID";
                row[2].Value = "xSeqNo";
                row[3].Value = "MCName";
                row[4].Value = "ServerName";
                row[5].Value = "DelTimeStamp";
                row[6].Value = "DelUserID";

                // FreezeRows(0) freezes just the top row, so the header stays visible while the
                // data scrolls.
                mWS.FreezeRows(0);

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjSelList WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = CommandType.Text;
                // Only the first 23 characters of the node text are used as the key, so any text
                // after them is ignored. Text shorter than 23 characters makes Substring throw,
                // and the catch leaves only the header row.
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    // Columns are read by name, so a renamed or missing column throws and stops
                    // the fill at that record.
                    while (reader.Read())
                    {
                        i++;
                        Row row1 = mWS.Rows[i];

                        row1[0].Value = reader["xType"].ToString();
                        row1[1].Value = reader["xID"].ToString();
                        // xSeqNo is stored as a number so it sorts numerically in the sheet. A
                        // DBNull turns into an empty string, Convert.ToInt32 throws on it, and the
                        // rows after it are not written.
                        row1[2].Value = Convert.ToInt32(reader["xSeqNo"].ToString());
                        row1[3].Value = reader["MCName"].ToString();
                        row1[4].Value = reader["ServerName"].ToString();
                        row1[5].Value = reader["DelTimeStamp"].ToString();
                        row1[6].Value = reader["DelUserID"].ToString();
                    }
                }
            }
            catch
            {

            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Shows the xDel_PTM_PrjItemResMap rows for the selected deletion, putting a name column
        /// beside both the item ID and the resource ID.
        /// </summary>
        public static void PopItemResMap(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // These download calls run before BeginUpdate; if they throw, control goes
                // straight to catch and finally, and the sheet keeps its earlier contents.
                Resources.DownLoad(DBConn);
                Resources.DownLoad(DBConn);
                int i = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row row = mWS.Rows[0];

                // Ten columns. Each ID column is followed by a name column that the loop fills
                // through Resources.xGetNameFromID.
                row[0].Value = "xItemID";
                row[1].Value = "xItem";
                row[2].Value = "xResID";
                row[3].Value = "xRes";
                row[4].Value = "xCompName";
                row[5].Value = "xSeqNo";
                row[6].Value = "MCName";
                row[7].Value = "ServerName";
                row[8].Value = "DelTimeStamp";
                row[9].Value = "DelUserID";

                mWS.FreezeRows(0);

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjItemResMap WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        i++;

                        Row row1 = mWS.Rows[i];

                        row1[0].Value = reader["xItemID"].ToString();
                        // The name comes from Resources.xGetNameFromID with the raw ID string, for
                        // the item here and for the resource two cells on.
                        row1[1].Value = Resources.xGetNameFromID(reader["xItemID"].ToString());
                        row1[2].Value = reader["xResID"].ToString();
                        row1[3].Value = Resources.xGetNameFromID(reader["xResID"].ToString());
                        row1[4].Value = reader["xCompName"].ToString();
                        // The same xSeqNo conversion as the other methods. A DBNull or non-integer
                        // value throws and ends the fill at this row.
                        row1[5].Value = Convert.ToInt32(reader["xSeqNo"].ToString());
                        row1[6].Value = reader["MCName"].ToString();
                        row1[7].Value = reader["ServerName"].ToString();
                        row1[8].Value = reader["DelTimeStamp"].ToString();
                        row1[9].Value = reader["DelUserID"].ToString();
                    }
                }
            }
            catch
            {

            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Shows the xDel_PTM_PrjRFIItem rows for the selected deletion. It has the same
        /// seven-column layout as PopSelLists, with xID and xRFIItem in the first two columns.
        /// </summary>
        public static void PopRFIItem(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int i = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row row = mWS.Rows[0];

                row[0].Value = "xID";
                row[1].Value = "xRFIItem";
                row[2].Value = "xSeqNo";
                row[3].Value = "MCName";
                row[4].Value = "ServerName";
                row[5].Value = "DelTimeStamp";
                row[6].Value = "DelUserID";

                mWS.FreezeRows(0);

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjRFIItem WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = CommandType.Text;
                // The same 23-character prefix of the node text is the filter key here as in every
                // other method, so all of them show records of one deletion event.
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        i++;

                        Row row1 = mWS.Rows[i];

                        row1[0].Value = reader["xID"].ToString();
                        row1[1].Value = reader["xRFIItem"].ToString();
                        // Integer conversion through the string form. A null sequence number makes
                        // Convert.ToInt32 throw on the empty string, and the catch drops the rest.
                        row1[2].Value = Convert.ToInt32(reader["xSeqNo"].ToString());
                        row1[3].Value = reader["MCName"].ToString();
                        row1[4].Value = reader["ServerName"].ToString();
                        row1[5].Value = reader["DelTimeStamp"].ToString();
                        row1[6].Value = reader["DelUserID"].ToString();
                    }
                }
            }
            catch
            {

            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Shows the xDel_PTM_PrjSTType rows for the selected deletion: ID, name, description and
        /// sequence, then the four deletion audit columns.
        /// </summary>
        public static void PopSTType(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int i = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row row = mWS.Rows[0];

                row[0].Value = "xID";
                row[1].Value = "xName";
                row[2].Value = "xDesc";
                row[3].Value = "xSeqNo";
                row[4].Value = "MCName";
                row[5].Value = "ServerName";
                row[6].Value = "DelTimeStamp";
                row[7].Value = "DelUserID";

                mWS.FreezeRows(0);

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjSTType WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        i++;

                        Row row1 = mWS.Rows[i];

                        row1[0].Value = reader["xID"].ToString();
                        row1[1].Value = reader["xName"].ToString();
                        row1[2].Value = reader["xDesc"].ToString();
                        // Here xSeqNo is the fourth column, not the third as in the list methods,
                        // so header and cell indexes must change together.
                        row1[3].Value = Convert.ToInt32(reader["xSeqNo"].ToString());
                        row1[4].Value = reader["MCName"].ToString();
                        row1[5].Value = reader["ServerName"].ToString();
                        row1[6].Value = reader["DelTimeStamp"].ToString();
                        row1[7].Value = reader["DelUserID"].ToString();
                    }
                }
            }
            catch
            {

            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Shows the xDel_PTM_PrjStrWF rows for the selected deletion, writing a structure name and
        /// a work-front name beside their stored IDs.
        /// </summary>
        public static void PopStrWF(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Both download calls run before the sheet is touched. The loop then resolves
                // names through Structures.GetNameByID and WorkFronts.xGetNameFromID.
                Structures.DownLoadByAln(DBConn);
                WorkFronts.DownLoadAllAln(DBConn);

                int i = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row row = mWS.Rows[0];

                row[0].Value = "xSTID9";
                row[1].Value = "xSTName";
                row[2].Value = "xWFID9";
                row[3].Value = "xWFName";
                row[4].Value = "xSeqNo";
                row[5].Value = "MCName";
                row[6].Value = "ServerName";
                row[7].Value = "DelTimeStamp";
                row[8].Value = "DelUserID";

                mWS.FreezeRows(0);

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjStrWF WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        i++;

                        Row row1 = mWS.Rows[i];

                        row1[0].Value = reader["xSTID9"].ToString();
                        // Structure names are looked up with GetNameByID, while work-front names
                        // two cells on use xGetNameFromID; the two classes expose differently
                        // named lookups.
                        row1[1].Value = Structures.GetNameByID(reader["xSTID9"].ToString());
                        row1[2].Value = reader["xWFID9"].ToString();
                        row1[3].Value = WorkFronts.xGetNameFromID(reader["xWFID9"].ToString());
                        row1[4].Value = Convert.ToInt32(reader["xSeqNo"].ToString());
                        row1[5].Value = reader["MCName"].ToString();
                        row1[6].Value = reader["ServerName"].ToString();
                        row1[7].Value = reader["DelTimeStamp"].ToString();
                        row1[8].Value = reader["DelUserID"].ToString();
                    }
                }
            }
            catch
            {

            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Shows the xDel_PTM_PrjStructure rows for the selected deletion, with the chainage bounds
        /// xRD0From and xRD0To written as numbers.
        /// </summary>
        public static void PopStructure(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int i = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row row = mWS.Rows[0];

                row[0].Value = "xId";
                row[1].Value = "xName";
                row[2].Value = "xRD0From";
                row[3].Value = "xRD0To";
                row[4].Value = "xKMtr";
                row[5].Value = "xDesc";
                row[6].Value = "MCName";
                row[7].Value = "ServerName";
                row[8].Value = "DelTimeStamp";
                row[9].Value = "DelUserID";

                mWS.FreezeRows(0);

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjStructure WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        i++;

                        Row row1 = mWS.Rows[i];

                        row1[0].Value = reader["xId"].ToString();
                        row1[1].Value = reader["xName"].ToString();
                        row1[2].Value = Convert.ToDouble(reader["xRD0From"].ToString());
                        row1[3].Value = Convert.ToDouble(reader["xRD0To"].ToString());
                        // xKMtr is kept as text, unlike the two numeric bounds before it.
                        row1[4].Value = reader["xKMtr"].ToString();
                        row1[5].Value = reader["xDesc"].ToString();
                        row1[6].Value = reader["MCName"].ToString();
                        row1[7].Value = reader["ServerName"].ToString();
                        row1[8].Value = reader["DelTimeStamp"].ToString();
                        row1[9].Value = reader["DelUserID"].ToString();
                    }
                }
            }
            catch
            {

            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Shows the xDel_PTM_PrjBaseCH rows for the selected deletion. Three numeric columns come
        /// first, then xKMtr as text and the four audit columns.
        /// </summary>
        public static void PopBaseCH(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int i = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row row = mWS.Rows[0];

                row[0].Value = "xRD";
                row[1].Value = "xKM";
                row[2].Value = "xMTR";
                row[3].Value = "xKMtr";
                row[4].Value = "MCName";
                row[5].Value = "ServerName";
                row[6].Value = "DelTimeStamp";
                row[7].Value = "DelUserID";

                mWS.FreezeRows(0);

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjBaseCH WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        i++;

                        Row row1 = mWS.Rows[i];

                        row1[0].Value = Convert.ToDouble(reader["xRD"].ToString());
                        row1[1].Value = Convert.ToDouble(reader["xKM"].ToString());
                        row1[2].Value = Convert.ToDouble(reader["xMTR"].ToString());
                        row1[3].Value = reader["xKMtr"].ToString();
                        row1[4].Value = reader["MCName"].ToString();
                        row1[5].Value = reader["ServerName"].ToString();
                        row1[6].Value = reader["DelTimeStamp"].ToString();
                        row1[7].Value = reader["DelUserID"].ToString();
                    }
                }
            }
            catch
            {

            }
            finally
            {
                // Closes the BeginUpdate above so the control redraws with the new rows.
                SpSh.Document.EndUpdate();
            }
        }
    }
}
