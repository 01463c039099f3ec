/*
 * Fills a worksheet with the deleted rows that share one DelTimeStamp, and each method reads a
 * different xDel_PTM_ table. Every method takes the timestamp from the first 23 characters of the
 * TreeView's selected node and wraps its work in BeginUpdate/EndUpdate on the SpreadsheetControl's
 * document. It then clears the sheet's used range, writes a header row at row 0 and adds one sheet
 * row per reader record. Some ID columns get a name column beside them, looked up through
 * Phases.xGetNameFromID or Resources.xGetNameFromID. Numeric and boolean columns are converted, so
 * those cells hold typed values. The methods share no state, and each needs an open SqlConnection
 * and a selected tree node.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;

namespace DaldaDex
{
    public partial class PopDelData
    {
        #region Project
        #region PopAnnoContentSetup

        /// <summary>
        /// Shows the xDel_PTM_PrjAnnoContentSetup rows deleted at the selected timestamp, with the
        /// phase name beside each xPhaseID. An exception inside the try, such as a missing
        /// selection or a failed conversion, stops filling at that point and leaves the rows
        /// already written on the sheet.
        /// </summary>
        public static void PopAnnoContentSetup(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int ltRowCount = 0;

                // BeginUpdate holds back redrawing while the sheet is rebuilt. The finally block
                // pairs it with EndUpdate, so the control resumes drawing even when a later step
                // throws.
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row HeaderRow = mWS.Rows[0];
                HeaderRow[0].Value = "xPhaseID";
                HeaderRow[1].Value = "xPhaseName";
                HeaderRow[2].Value = "xPropName";
                HeaderRow[3].Value = "xShow";
                HeaderRow[4].Value = "xSeqNo";
                HeaderRow[5].Value = "MCName";
                HeaderRow[6].Value = "ServerName";
                HeaderRow[7].Value = "DelTimeStamp";
                HeaderRow[8].Value = "DelUserID";
                // Freezes the header row at index 0, so the column names stay visible while the
                // data rows scroll.
                mWS.FreezeRows(0);
                SqlCommand ltSQLComm = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjAnnoContentSetup WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                ltSQLComm.CommandType = CommandType.Text;
                // The key is the first 23 characters of the selected node's text. It is passed as
                // a string parameter, which AddWithValue types as nvarchar, so a row matches only
                // when the server's comparison of DelTimeStamp with that text succeeds. A null
                // SelectedNode, or text shorter than 23 characters, throws before the query runs,
                // and the sheet then shows only the header.
                ltSQLComm.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                // ExecuteReader needs DBConn to be open already, and this method neither opens nor
                // closes it.
                using (SqlDataReader reader = ltSQLComm.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // ltRowCount is incremented before it is used, so records land in rows 1,
                        // 2, 3 and onward below the header at row 0. With no matching records, the
                        // sheet holds only the header.
                        ltRowCount++;
                        Row datarow = mWS.Rows[ltRowCount];
                        datarow[0].Value = reader["xPhaseID"].ToString();
                        // The phase name is looked up from the same xPhaseID value rather than
                        // read from the table.
                        datarow[1].Value = Phases.xGetNameFromID(reader["xPhaseID"].ToString());
                        datarow[2].Value = reader["xPropName"].ToString();
                        // Convert.ToBoolean accepts True or False in any letter case, so the cell
                        // stores a boolean. A NULL column turns into an empty string, which throws
                        // a FormatException and stops filling at this record.
                        datarow[3].Value = Convert.ToBoolean(reader["xShow"].ToString());
                        // Converting to int stores xSeqNo as a number rather than text, so it
                        // sorts numerically. For example, "10" becomes 10 and sorts after 9
                        // instead of before it.
                        datarow[4].Value = Convert.ToInt32(reader["xSeqNo"].ToString());
                        datarow[5].Value = reader["MCName"].ToString();
                        datarow[6].Value = reader["ServerName"].ToString();
                        datarow[7].Value = reader["DelTimeStamp"].ToString();
                        datarow[8].Value = reader["DelUserID"].ToString();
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

        #endregion

        #region PopAnnoSetUps

        /// <summary>
        /// Shows the xDel_PTM_PrjAnnoSetup rows for the selected timestamp, with an item name
        /// beside xItemID and a phase name beside xPhaseID. It follows the same order of clear,
        /// header, query and fill as PopAnnoContentSetup.
        /// </summary>
        public static void PopAnnoSetUps(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int ltRowCount = 0;

                // This method clears the used range first, so cells beyond the new rows or columns
                // do not keep whatever the sheet held before.
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row HeaderRow = mWS.Rows[0];
                HeaderRow[0].Value = "xItemID";
                HeaderRow[1].Value = "xItemName";
                HeaderRow[2].Value = "xPhaseID";
                HeaderRow[3].Value = "xPhaseName";
                HeaderRow[4].Value = "xShow";
                HeaderRow[5].Value = "MCName";
                HeaderRow[6].Value = "ServerName";
                HeaderRow[7].Value = "DelTimeStamp";
                HeaderRow[8].Value = "DelUserID";
                mWS.FreezeRows(0);
                SqlCommand ltSQLComm = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjAnnoSetup WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                ltSQLComm.CommandType = CommandType.Text;
                ltSQLComm.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader reader = ltSQLComm.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        ltRowCount++;
                        Row datarow = mWS.Rows[ltRowCount];
                        datarow[0].Value = reader["xItemID"].ToString();
                        // xItemName is not a column in the query result; it comes from
                        // Resources.xGetNameFromID applied to the record's xItemID.
                        datarow[1].Value = Resources.xGetNameFromID(reader["xItemID"].ToString());
                        datarow[2].Value = reader["xPhaseID"].ToString();
                        datarow[3].Value = Phases.xGetNameFromID(reader["xPhaseID"].ToString());
                        // As in the other methods, a NULL xShow yields an empty string, which
                        // Convert.ToBoolean rejects, so filling ends at that record.
                        datarow[4].Value = Convert.ToBoolean(reader["xShow"].ToString());
                        datarow[5].Value = reader["MCName"].ToString();
                        datarow[6].Value = reader["ServerName"].ToString();
                        datarow[7].Value = reader["DelTimeStamp"].ToString();
                        datarow[8].Value = reader["DelUserID"].ToString();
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

        #endregion

        #region PopLineProperty

        /// <summary>
        /// Shows deleted xDel_PTM_PrjLineProp rows for the selected timestamp across eleven
        /// columns. It looks up no names; it only turns the type, text size, color and sequence
        /// fields into numbers.
        /// </summary>
        public static void PopLineProperty(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int ltRowCount = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row HeaderRow = mWS.Rows[0];
                HeaderRow[0].Value = "xTypeID";
                HeaderRow[1].Value = "xEntityID";
                HeaderRow[2].Value = "xLineType";
                HeaderRow[3].Value = "xLineWeight";
                HeaderRow[4].Value = "xTextSize";
                HeaderRow[5].Value = "xColor";
                HeaderRow[6].Value = "xSeqNo";
                HeaderRow[7].Value = "MCName";
                HeaderRow[8].Value = "ServerName";
                HeaderRow[9].Value = "DelTimeStamp";
                HeaderRow[10].Value = "DelUserID";
                mWS.FreezeRows(0);
                SqlCommand ltSQLComm = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjLineProp WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                ltSQLComm.CommandType = CommandType.Text;
                ltSQLComm.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader reader = ltSQLComm.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        ltRowCount++;
                        Row datarow = mWS.Rows[ltRowCount];
                        // xTypeID, xColor and xSeqNo go through Convert.ToInt32, so any of them
                        // being NULL or non-numeric ends filling at this record.
                        datarow[0].Value = Convert.ToInt32(reader["xTypeID"].ToString());
                        datarow[1].Value = reader["xEntityID"].ToString();
                        datarow[2].Value = reader["xLineType"].ToString();
                        datarow[3].Value = reader["xLineWeight"].ToString();
                        datarow[4].Value = Convert.ToDouble(reader["xTextSize"].ToString());
                        datarow[5].Value = Convert.ToInt32(reader["xColor"].ToString());
                        datarow[6].Value = Convert.ToInt32(reader["xSeqNo"].ToString());
                        datarow[7].Value = reader["MCName"].ToString();
                        datarow[8].Value = reader["ServerName"].ToString();
                        datarow[9].Value = reader["DelTimeStamp"].ToString();
                        datarow[10].Value = reader["DelUserID"].ToString();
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

        #endregion

        #region PopDwgSetup

        /// <summary>
        /// Shows deleted xDel_PTM_PrjDwgSetup name/value pairs for the selected timestamp. Every
        /// column is copied as text with no conversion, so a NULL value becomes an empty cell
        /// instead of stopping the fill.
        /// </summary>
        public static void PopDwgSetup(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int ltRowCount = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row HeaderRow = mWS.Rows[0];
                HeaderRow[0].Value = "xName";
                HeaderRow[1].Value = "xValue";
                HeaderRow[2].Value = "MCName";
                HeaderRow[3].Value = "ServerName";
                HeaderRow[4].Value = "DelTimeStamp";
                HeaderRow[5].Value = "DelUserID";
                mWS.FreezeRows(0);
                SqlCommand ltSQLComm = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjDwgSetup WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                ltSQLComm.CommandType = CommandType.Text;
                ltSQLComm.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader reader = ltSQLComm.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        ltRowCount++;
                        // The same pre-incremented counter puts the first pair in row 1 and the
                        // nth pair in row n.
                        Row datarow = mWS.Rows[ltRowCount];
                        datarow[0].Value = reader["xName"].ToString();
                        datarow[1].Value = reader["xValue"].ToString();
                        datarow[2].Value = reader["MCName"].ToString();
                        datarow[3].Value = reader["ServerName"].ToString();
                        datarow[4].Value = reader["DelTimeStamp"].ToString();
                        datarow[5].Value = reader["DelUserID"].ToString();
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

        #endregion

        #region PopItemMinor

        /// <summary>
        /// Shows deleted xDel_PTM_PrjItemMajorMinor rows for the selected timestamp, turning both
        /// the major and the minor item IDs into names.
        /// </summary>
        public static void PopItemMinor(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Resources.DownLoad runs on DBConn before the Resources.xGetNameFromID lookups in
                // the loop. It comes before the used range is cleared, so if it throws, the sheet
                // keeps its previous contents.
                Resources.DownLoad(DBConn);
                int ltRowCount = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row HeaderRow = mWS.Rows[0];
                HeaderRow[0].Value = "xID";
                HeaderRow[1].Value = "xItemIDMajor";
                HeaderRow[2].Value = "xItemIDMinor";
                HeaderRow[3].Value = "xItemIDMajorName";
                HeaderRow[4].Value = "xItemIDMinorName";
                HeaderRow[5].Value = "xRemark";
                HeaderRow[6].Value = "xSeqNo";
                HeaderRow[7].Value = "xMajorSeqNo";
                HeaderRow[8].Value = "xLeadLag";
                HeaderRow[9].Value = "MCName";
                HeaderRow[10].Value = "ServerName";
                HeaderRow[11].Value = "DelTimeStamp";
                HeaderRow[12].Value = "DelUserID";
                mWS.FreezeRows(0);
                SqlCommand ltSQLComm = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjItemMajorMinor WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                ltSQLComm.CommandType = CommandType.Text;
                ltSQLComm.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader reader = ltSQLComm.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        ltRowCount++;
                        Row datarow = mWS.Rows[ltRowCount];
                        datarow[0].Value = reader["xID"].ToString();
                        datarow[1].Value = reader["xItemIDMajor"].ToString();
                        datarow[2].Value = reader["xItemIDMinor"].ToString();
                        // Each ID is looked up on its own, so columns 3 and 4 show the names that
                        // match the raw IDs in columns 1 and 2.
                        datarow[3].Value = Resources.xGetNameFromID(reader["xItemIDMajor"].ToString());
                        datarow[4].Value = Resources.xGetNameFromID(reader["xItemIDMinor"].ToString());
                        datarow[5].Value = reader["xRemark"].ToString();
                        // Each of the three values is trimmed and then passed to Convert.ToInt32.
                        // For example, " 3" becomes 3 and "-2" becomes -2 for a lead/lag, while an
                        // empty or non-numeric value throws and ends filling at this record.
                        datarow[6].Value = Convert.ToInt32(reader["xSeqNo"].ToString().Trim());
                        datarow[7].Value = Convert.ToInt32(reader["xMajorSeqNo"].ToString().Trim());
                        datarow[8].Value = Convert.ToInt32(reader["xLeadLag"].ToString().Trim());
                        datarow[9].Value = reader["MCName"].ToString();
                        datarow[10].Value = reader["ServerName"].ToString();
                        datarow[11].Value = reader["DelTimeStamp"].ToString();
                        datarow[12].Value = reader["DelUserID"].ToString();
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // EndUpdate runs here whether or not the try finished, so the sheet repaints with
                // whatever header and rows were written.
                SpSh.Document.EndUpdate();
            }

        }

        #endregion
        #endregion
    }
}
