/*
 * Fills a DevExpress worksheet with the rows of one deleted-record table whose DelTimeStamp
 * matches the selected tree node, one public method per table. Every method runs the same
 * sequence: start a batched document update, clear the sheet's used range, write fixed column
 * names into row 0, freeze that row, query the table with a parameterised SELECT, then write one
 * sheet row per record from row 1 down, and end the update. The methods share no state, and each
 * call replaces whatever an earlier call left in the sheet. The caller supplies an open
 * connection, which is neither opened nor closed here. Numeric and boolean columns are parsed into
 * typed cell values; the rest go in as text.
 */
using Microsoft.Data.SqlClient;
using System;
using DevExpress.Spreadsheet;

namespace DaldaDex
{
    public partial class PopDelData
    {
        /// <summary>
        /// Writes the header into row 0 of mWS, then one row per deleted calendar-day record whose
        /// DelTimeStamp matches the selected tree node. Like the other methods here, it clears the
        /// used range first, so no cells from an earlier, longer result stay below the new rows.
        /// </summary>
        public static void PopCalenderDays(Microsoft.Data.SqlClient.SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            // Index of the last sheet row written. It starts at 0, the header row, and is raised
            // before each record is written, so the first record lands in row 1 and the third in
            // row 3.
            int CRow;

            try
            {
                CRow = 0;
                // BeginUpdate holds back redrawing while the rows are written; the EndUpdate in
                // the finally block pairs with it, so the control is released even when the query
                // or a conversion throws.
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row r0 = mWS.Rows[0];
                r0[0].Value = "xID";
                r0[1].Value = "xWDNo";
                r0[2].Value = "xDate";
                r0[3].Value = "xDay";
                r0[4].Value = "xDisplayDate";
                r0[5].Value = "xWeek";
                r0[6].Value = "MCName";
                r0[7].Value = "ServerName";
                r0[8].Value = "DelTimeStamp";
                r0[9].Value = "DelUserID";

                // FreezeRows(0) freezes the top row, so the header stays visible while scrolling
                // through the records.
                mWS.FreezeRows(0);

                // SELECT * is read by column name below, so the table's column order does not
                // matter, but every name used with the reader must exist in the result or the
                // indexer throws and the fill stops.
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjCalenderDay WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                // Only the first 23 characters of the selected node's text are used as the
                // deletion time, so the node text must start with the timestamp in exactly the
                // form stored in DelTimeStamp. Shorter text makes Substring throw, and a null
                // SelectedNode throws too; either way the catch reports the error and the sheet
                // keeps only the header.
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                // The using block closes the reader even when a row fails to convert.
                // ExecuteReader needs DBConn to be open already.
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        CRow++;
                        Row r = mWS.Rows[CRow];

                        // Integer columns are parsed from their string form. A NULL value becomes
                        // an empty string, Convert.ToInt32 then throws a FormatException, and the
                        // loop stops; rows already written stay on the sheet below the header.
                        r[0].Value = Convert.ToInt32(dr["xID"].ToString());
                        r[1].Value = Convert.ToInt32(dr["xWDNo"].ToString());
                        // The date is written as text from ToString, so the cell holds the string
                        // as the current culture formats it rather than a spreadsheet date value.
                        r[2].Value = dr["xDate"].ToString();
                        r[3].Value = Convert.ToInt32(dr["xDay"].ToString());
                        r[4].Value = dr["xDisplayDate"].ToString();
                        r[5].Value = Convert.ToInt32(dr["xWeek"].ToString());
                        r[6].Value = dr["MCName"].ToString();
                        r[7].Value = dr["ServerName"].ToString();
                        r[8].Value = dr["DelTimeStamp"].ToString();
                        r[9].Value = dr["DelUserID"].ToString();
                    }
                }
            }
            catch (Exception ex)
            { System.Windows.Forms.MessageBox.Show(ex.Message); }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Same steps as PopCalenderDays, for the KM table: nine columns, of which the KM number
        /// and the four start and end values are stored as doubles.
        /// </summary>
        public static void PopKMs(Microsoft.Data.SqlClient.SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            int CRow;

            try
            {
                CRow = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row r0 = mWS.Rows[0];
                r0[0].Value = "xKMNo";
                r0[1].Value = "xStartMtr";
                r0[2].Value = "xEndMtr";
                r0[3].Value = "xStartRD";
                r0[4].Value = "xEndRD";
                r0[5].Value = "MCName";
                r0[6].Value = "ServerName";
                r0[7].Value = "DelTimeStamp";
                r0[8].Value = "DelUserID";

                mWS.FreezeRows(0);

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjKM WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                // The node text must begin with the deletion timestamp; fewer than 23 characters,
                // or no selected node, throws and the catch shows the message.
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        CRow++;
                        Row r = mWS.Rows[CRow];

                        r[0].Value = Convert.ToDouble(dr["xKMNo"].ToString());
                        r[1].Value = Convert.ToDouble(dr["xStartMtr"].ToString());
                        r[2].Value = Convert.ToDouble(dr["xEndMtr"].ToString());
                        r[3].Value = Convert.ToDouble(dr["xStartRD"].ToString());
                        r[4].Value = Convert.ToDouble(dr["xEndRD"].ToString());
                        r[5].Value = dr["MCName"].ToString();
                        r[6].Value = dr["ServerName"].ToString();
                        r[7].Value = dr["DelTimeStamp"].ToString();
                        r[8].Value = dr["DelUserID"].ToString();
                    }
                }
            }
            catch (Exception ex)
            { System.Windows.Forms.MessageBox.Show(ex.Message); }
            finally
            {
                SpSh.Document.EndUpdate();
            }

        }

        /// <summary>
        /// Same steps as the other methods, for the project property table, with every value
        /// written as text. The header says Name and Value although the columns read are xName and
        /// xValue.
        /// </summary>
        public static void PopProjectProperty(Microsoft.Data.SqlClient.SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            int CRow;

            try
            {
                CRow = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row r0 = mWS.Rows[0];
                r0[0].Value = "Name";
                r0[1].Value = "Value";
                r0[2].Value = "MCName";
                r0[3].Value = "ServerName";
                r0[4].Value = "DelTimeStamp";
                r0[5].Value = "DelUserID";

                mWS.FreezeRows(0);

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjProperty WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        CRow++;
                        Row r = mWS.Rows[CRow];

                        // The sheet column headed Name is filled from the table column xName, and
                        // Value from xValue.
                        r[0].Value = dr["xName"].ToString();
                        r[1].Value = dr["xValue"].ToString();
                        r[2].Value = dr["MCName"].ToString();
                        r[3].Value = dr["ServerName"].ToString();
                        r[4].Value = dr["DelTimeStamp"].ToString();
                        r[5].Value = dr["DelUserID"].ToString();
                    }
                }
            }
            catch
            {; }
            finally
            {
                // The catch above discards the exception without any message, so a failed query or
                // a missing column leaves a sheet that looks like a result with fewer or no
                // records; EndUpdate still runs here.
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Same steps for the KM range table. xID and the from and to bounds are written as text;
        /// only xSeqNo is converted to an integer.
        /// </summary>
        public static void PopKMRange(Microsoft.Data.SqlClient.SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            int CRow;
            try
            {
                CRow = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row r0 = mWS.Rows[0];
                r0[0].Value = "xID";
                r0[1].Value = "xName";
                r0[2].Value = "xKMFrom";
                r0[3].Value = "xKMTo";
                r0[4].Value = "xSeqNo";
                r0[5].Value = "MCName";
                r0[6].Value = "ServerName";
                r0[7].Value = "DelTimeStamp";
                r0[8].Value = "DelUserID";

                mWS.FreezeRows(0);

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjKMRange WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        CRow++;
                        Row r = mWS.Rows[CRow];

                        r[0].Value = dr["xID"].ToString();
                        r[1].Value = dr["xName"].ToString();
                        r[2].Value = dr["xKMFrom"].ToString();
                        r[3].Value = dr["xKMTo"].ToString();
                        // xSeqNo is the one parsed column in this table, so a NULL there is the
                        // only value here that stops the loop through a conversion error.
                        r[4].Value = Convert.ToInt32(dr["xSeqNo"].ToString());
                        r[5].Value = dr["MCName"].ToString();
                        r[6].Value = dr["ServerName"].ToString();
                        r[7].Value = dr["DelTimeStamp"].ToString();
                        r[8].Value = dr["DelUserID"].ToString();
                    }
                }
            }
            catch (Exception ex)
            { System.Windows.Forms.MessageBox.Show(ex.Message); }

            // This EndUpdate sits after the try/catch rather than in a finally block. Because the
            // catch handles every exception, it is still reached after a failure.
            SpSh.Document.EndUpdate();
        }

        /// <summary>
        /// Same steps for the date range table; the date bounds are written as text, and only
        /// xSeqNo is converted to an integer.
        /// </summary>
        public static void PopDateRanges(Microsoft.Data.SqlClient.SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            int CRow;

            try
            {
                CRow = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row r0 = mWS.Rows[0];
                r0[0].Value = "xID";
                r0[1].Value = "xName";
                r0[2].Value = "xDBDateFrom";
                r0[3].Value = "xDBDateTo";
                r0[4].Value = "xSeqNo";
                r0[5].Value = "MCName";
                r0[6].Value = "ServerName";
                r0[7].Value = "DelTimeStamp";
                r0[8].Value = "DelUserID";

                mWS.FreezeRows(0);

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjDateRange WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        CRow++;
                        Row r = mWS.Rows[CRow];

                        r[0].Value = dr["xID"].ToString();
                        r[1].Value = dr["xName"].ToString();
                        // Like xDate in the calendar method, the range bounds are stored as
                        // strings formatted by the current culture, not as spreadsheet dates.
                        r[2].Value = dr["xDBDateFrom"].ToString();
                        r[3].Value = dr["xDBDateTo"].ToString();
                        // A NULL xSeqNo gives an empty string and throws, stopping the fill after
                        // the rows already written.
                        r[4].Value = Convert.ToInt32(dr["xSeqNo"].ToString());
                        r[5].Value = dr["MCName"].ToString();
                        r[6].Value = dr["ServerName"].ToString();
                        r[7].Value = dr["DelTimeStamp"].ToString();
                        r[8].Value = dr["DelUserID"].ToString();
                    }
                }
            }
            catch (Exception ex)
            { System.Windows.Forms.MessageBox.Show(ex.Message); }
            finally
            {
                SpSh.Document.EndUpdate();
            }

        }

        /// <summary>
        /// Same steps for the break table, with twelve columns. Here xName comes before xID in both
        /// the header and the rows, unlike the other tables.
        /// </summary>
        public static void PopBreakCH(Microsoft.Data.SqlClient.SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            int CRow;

            try
            {
                CRow = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row r0 = mWS.Rows[0];
                r0[0].Value = "xName";
                r0[1].Value = "xID";
                r0[2].Value = "xRD";
                r0[3].Value = "xCH";
                r0[4].Value = "xColor";
                r0[5].Value = "xLineType";
                r0[6].Value = "xLineWt";
                r0[7].Value = "xShow";
                r0[8].Value = "MCName";
                r0[9].Value = "ServerName";
                r0[10].Value = "DelTimeStamp";
                r0[11].Value = "DelUserID";

                mWS.FreezeRows(0);

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjBreakCH WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        CRow++;
                        Row r = mWS.Rows[CRow];

                        r[0].Value = dr["xName"].ToString();
                        r[1].Value = dr["xID"].ToString();
                        // xRD is stored as a double parsed with the current culture; a NULL stops
                        // the fill.
                        r[2].Value = Convert.ToDouble(dr["xRD"].ToString());
                        r[3].Value = dr["xCH"].ToString();
                        // xColor is stored as an integer, so the cell holds the number exactly as
                        // read from the table.
                        r[4].Value = Convert.ToInt32(dr["xColor"].ToString());
                        r[5].Value = dr["xLineType"].ToString();
                        r[6].Value = dr["xLineWt"].ToString();
                        // Convert.ToBoolean accepts only the strings True or False in any letter
                        // case, which is what a boolean value's ToString produces; any other text,
                        // or an empty string from NULL, throws.
                        r[7].Value = Convert.ToBoolean(dr["xShow"].ToString());
                        r[8].Value = dr["MCName"].ToString();
                        r[9].Value = dr["ServerName"].ToString();
                        r[10].Value = dr["DelTimeStamp"].ToString();
                        r[11].Value = dr["DelUserID"].ToString();
                    }
                }
            }
            catch (Exception ex)
            { System.Windows.Forms.MessageBox.Show(ex.Message); }
            finally
            {
                // Runs whether the fill finished or stopped early, so the control always leaves
                // update mode after a call.
                SpSh.Document.EndUpdate();
            }
        }

    }
}
