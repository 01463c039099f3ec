/*
 * Shows the rows kept in several deletion-log tables: units, subsets, holidays, shifts, IDC and
 * monthly IDC. Each method copies the rows for one DelTimeStamp into a spreadsheet worksheet.
 * Every method follows the same steps: suspend redraw, clear the sheet, write a header row at
 * index 0, then run one parameterised SELECT and write each returned record on the next row. The
 * filter key is always the first 23 characters of the selected TreeView node's text, so the node
 * text must begin with the timestamp. The two IDC methods also call Resources and, for PopPrjIDC,
 * Units, before querying, so that ID columns can be shown next to a looked-up name.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;

namespace DaldaDex
{
    public partial class PopDelData
    {
        /// <summary>
        /// Fills mWS with the deleted unit rows for the selected timestamp; any exception,
        /// including a missing node or a null xSeqNo, is caught silently, so the sheet keeps
        /// whatever rows were written before the failure.
        /// </summary>
        public static void PopUnits(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int iRowno = 0;

                // BeginUpdate is paired with EndUpdate in the finally block, so the control
                // redraws once after all cells are written rather than once per cell.
                SpSh.Document.BeginUpdate();
                // Clearing the used range first stops rows from an earlier, longer result set from
                // lingering below the new data.
                mWS.GetUsedRange().Clear();

                Row r;

                // Row 0 holds the column titles; data therefore starts at row 1, and each header's
                // position must match the column index used in the read loop.
                r = mWS.Rows[0];
                r[0].Value = "xID";
                r[1].Value = "xName";
                r[2].Value = "xDescription";
                r[3].Value = "xSeqNo";
                r[4].Value = "MCName";
                r[5].Value = "ServerName";
                r[6].Value = "DelTimeStamp";
                r[7].Value = "DelUserID";

                // FreezeRows(0) freezes the top row, so the header stays visible while scrolling.
                mWS.FreezeRows(0);

                using (SqlCommand Cmd = new("SELECT * FROM dbo.xDel_PTM_PrjUnit " + "WHERE DelTimeStamp = @DelTimeStamp", DBConn))
                {
                    Cmd.CommandType = System.Data.CommandType.Text;
                    // Substring(0, 23) throws ArgumentOutOfRangeException when the node text is
                    // shorter than 23 characters, and SelectedNode being null throws
                    // NullReferenceException; both end in the empty catch. AddWithValue sends the
                    // text as a string parameter, so SQL Server converts it when comparing against
                    // DelTimeStamp.
                    Cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                    using (SqlDataReader rdr = Cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            // The counter is incremented before use, so the first record lands on
                            // row 1 and the nth record on row n; for example, the third record
                            // read goes to Rows[3], just below two earlier data rows and the
                            // header.
                            iRowno = iRowno + 1;

                            r = mWS.Rows[iRowno];

                            r[0].Value = rdr["xID"].ToString();
                            r[1].Value = rdr["xName"].ToString();
                            r[2].Value = rdr["xDescription"].ToString();
                            // xSeqNo is the only numeric cell in this sheet; Convert.ToInt32
                            // throws on a DBNull value, which aborts the loop through the silent
                            // catch. All other columns are written as text.
                            r[3].Value = Convert.ToInt32(rdr["xSeqNo"]);
                            r[4].Value = rdr["MCName"].ToString();
                            r[5].Value = rdr["ServerName"].ToString();
                            r[6].Value = rdr["DelTimeStamp"].ToString();
                            r[7].Value = rdr["DelUserID"].ToString();
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // The finally block runs on success and failure alike, so the document is never
                // left in update mode after BeginUpdate has run.
                SpSh.Document.EndUpdate();
            }
        }
        /// <summary>
        /// Same flow as PopUnits against the subset deletion table, but a failure here is reported
        /// to the user in a message box instead of being swallowed.
        /// </summary>
        public static void PopSubSets(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int iRowno = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row r;

                r = mWS.Rows[0];
                r[0].Value = "xID";
                r[1].Value = "xName";
                r[2].Value = "xSeqNo";
                r[3].Value = "MCName";
                r[4].Value = "ServerName";
                r[5].Value = "DelTimeStamp";
                r[6].Value = "DelUserID";

                mWS.FreezeRows(0);

                // The query string is split into two literals joined at compile time; the table
                // name is fixed and only the timestamp is parameterised.
                using (SqlCommand Cmd = new("SELECT * FROM dbo.xDel_PTM_PrjSS " + "WHERE DelTimeStamp = @DelTimeStamp", DBConn))
                {
                    Cmd.CommandType = System.Data.CommandType.Text;
                    Cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                    using (SqlDataReader rdr = Cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            iRowno = iRowno + 1;

                            r = mWS.Rows[iRowno];

                            r[0].Value = rdr["xID"].ToString();
                            r[1].Value = rdr["xName"].ToString();
                            // Here the value goes through ToString before Convert.ToInt32, so a
                            // DBNull becomes an empty string and raises FormatException. That
                            // exception is then shown by the catch below.
                            r[2].Value = Convert.ToInt32(rdr["xSeqNo"].ToString());
                            r[3].Value = rdr["MCName"].ToString();
                            r[4].Value = rdr["ServerName"].ToString();
                            r[5].Value = rdr["DelTimeStamp"].ToString();
                            r[6].Value = rdr["DelUserID"].ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown; rows already written stay on the sheet.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }
        /// <summary>
        /// Lists deleted holiday rows for the selected timestamp, using the same header-then-rows
        /// layout; errors are swallowed silently.
        /// </summary>
        public static void PopHoliDays(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int iRowno = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row r;

                r = mWS.Rows[0];
                r[0].Value = "xDate";
                r[1].Value = "xShrtDesc";
                r[2].Value = "xLngDesc";
                r[3].Value = "MCName";
                r[4].Value = "ServerName";
                r[5].Value = "DelTimeStamp";
                r[6].Value = "DelUserID";

                mWS.FreezeRows(0);

                using (SqlCommand Cmd = new("SELECT * FROM dbo.xDel_PTM_PrjHoliday " + "WHERE DelTimeStamp = @DelTimeStamp", DBConn))
                {
                    Cmd.CommandType = System.Data.CommandType.Text;
                    Cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                    using (SqlDataReader rdr = Cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            iRowno = iRowno + 1;

                            r = mWS.Rows[iRowno];

                            // xDate is written through ToString, so the cell holds
                            // culture-formatted text rather than a spreadsheet date value, and
                            // sorting on it will be textual.
                            r[0].Value = rdr["xDate"].ToString();
                            r[1].Value = rdr["xShrtDesc"].ToString();
                            r[2].Value = rdr["xLngDesc"].ToString();
                            r[3].Value = rdr["MCName"].ToString();
                            r[4].Value = rdr["ServerName"].ToString();
                            r[5].Value = rdr["DelTimeStamp"].ToString();
                            r[6].Value = rdr["DelUserID"].ToString();
                        }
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
        /// Lists deleted shift rows; unlike the other sheets, xName comes before xID, and the
        /// header order must stay aligned with the reader loop below.
        /// </summary>
        public static void PopShift(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int iRowno = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row r;

                r = mWS.Rows[0];
                r[0].Value = "xName";
                r[1].Value = "xID";
                r[2].Value = "xFromTime";
                r[3].Value = "xToTime";
                r[4].Value = "xQty";
                r[5].Value = "xRemark";
                r[6].Value = "MCName";
                r[7].Value = "ServerName";
                r[8].Value = "DelTimeStamp";
                r[9].Value = "DelUserID";

                mWS.FreezeRows(0);

                using (SqlCommand Cmd = new("SELECT * FROM dbo.xDel_PTM_PrjShift " + "WHERE DelTimeStamp = @DelTimeStamp", DBConn))
                {
                    Cmd.CommandType = System.Data.CommandType.Text;
                    Cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                    using (SqlDataReader rdr = Cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            iRowno = iRowno + 1;                           
                            
                            r = mWS.Rows[iRowno];

                            r[0].Value = rdr["xName"].ToString();
                            r[1].Value = rdr["xID"].ToString();
                            // The times and xQty are stored as text, so the sheet does no numeric
                            // or time arithmetic on them.
                            r[2].Value = rdr["xFromTime"].ToString();
                            r[3].Value = rdr["xToTime"].ToString();
                            r[4].Value = rdr["xQty"].ToString();
                            r[5].Value = rdr["xRemark"].ToString();
                            r[6].Value = rdr["MCName"].ToString();
                            r[7].Value = rdr["ServerName"].ToString();
                            r[8].Value = rdr["DelTimeStamp"].ToString();
                            r[9].Value = rdr["DelUserID"].ToString();
                        }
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
        /// Lists deleted IDC rows and adds two name columns next to the raw IDs; errors are shown
        /// in a message box.
        /// </summary>
        public static void PopPrjIDC(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Both downloads run on DBConn before ExecuteReader opens a reader on the same
                // connection; SqlClient allows only one open reader per connection unless MARS is
                // enabled. If either download throws, the catch reports it before any sheet work
                // has started.
                Resources.DownLoad(DBConn);
                Units.DownLoad(DBConn);

                int iRowno = 0;

                SpSh.Document.BeginUpdate();

                mWS.GetUsedRange().Clear();

                Row r;

                // The header has 24 columns, indexes 0 to 23; xItem and xUnit are not columns of
                // the query result but names looked up from xItemID and xUnitID.
                r = mWS.Rows[0];
                r[0].Value = "xPlanMonth";
                r[1].Value = "xItemID";
                r[2].Value = "xItem";
                r[3].Value = "xType";
                r[4].Value = "xTypeValue";
                r[5].Value = "xCode";
                r[6].Value = "xDesc";
                r[7].Value = "xName";
                r[8].Value = "xUnitID";
                r[9].Value = "xUnit";
                r[10].Value = "xV1";
                r[11].Value = "xV2";
                r[12].Value = "xV3";
                r[13].Value = "xV11";
                r[14].Value = "xV12";
                r[15].Value = "xV13";
                r[16].Value = "xV14";
                r[17].Value = "xV15";
                r[18].Value = "xV16";
                r[19].Value = "xRate";
                r[20].Value = "MCName";
                r[21].Value = "ServerName";
                r[22].Value = "DelTimeStamp";
                r[23].Value = "DelUserID";

                mWS.FreezeRows(0);

                using (SqlCommand Cmd = new("SELECT * FROM dbo.xDel_PTM_PrjIDC " + "WHERE DelTimeStamp = @DelTimeStamp", DBConn))
                {
                    Cmd.CommandType = System.Data.CommandType.Text;
                    Cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                    using (SqlDataReader rdr = Cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            iRowno = iRowno + 1;

                            r = mWS.Rows[iRowno];

                            r[0].Value = rdr["xPlanMonth"].ToString();
                            r[1].Value = rdr["xItemID"].ToString();
                            // The item name comes from Resources.xGetNameFromID, keyed on the same
                            // xItemID written in the previous column.
                            r[2].Value = Resources.xGetNameFromID(rdr["xItemID"].ToString());
                            r[3].Value = rdr["xType"].ToString();
                            r[4].Value = Convert.ToDouble(rdr["xTypeValue"].ToString());
                            r[5].Value = rdr["xCode"].ToString();
                            r[6].Value = rdr["xDesc"].ToString();
                            r[7].Value = rdr["xName"].ToString();
                            r[8].Value = rdr["xUnitID"].ToString();
                            // The unit name is resolved the same way through Units, from xUnitID.
                            r[9].Value = Units.xGetNameFromID(rdr["xUnitID"].ToString());
                            r[10].Value = rdr["xV1"].ToString();
                            r[11].Value = rdr["xV2"].ToString();
                            r[12].Value = rdr["xV3"].ToString();
                            r[13].Value = rdr["xV11"].ToString();
                            r[14].Value = rdr["xV12"].ToString();
                            r[15].Value = rdr["xV13"].ToString();
                            r[16].Value = rdr["xV14"].ToString();
                            r[17].Value = rdr["xV15"].ToString();
                            r[18].Value = rdr["xV16"].ToString();
                            r[19].Value = rdr["xRate"].ToString();
                            r[20].Value = rdr["MCName"].ToString();
                            r[21].Value = rdr["ServerName"].ToString();
                            r[22].Value = rdr["DelTimeStamp"].ToString();
                            r[23].Value = rdr["DelUserID"].ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }
        /// <summary>
        /// Lists deleted monthly IDC rows with the item name looked up from xItemID; only Resources
        /// is downloaded, because no unit column is shown. Errors are swallowed silently.
        /// </summary>
        public static void PopPrjIDCMonthly(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Runs before the reader is opened on DBConn, for the same single-reader reason as
                // in PopPrjIDC.
                Resources.DownLoad(DBConn);

                int iRowno = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row r;

                r = mWS.Rows[0];
                r[0].Value = "xItemID";
                r[1].Value = "xItemName";
                r[2].Value = "xMonth";
                r[3].Value = "xPlanMonth";
                r[4].Value = "xAmount";
                r[5].Value = "xRate";
                r[6].Value = "MCName";
                r[7].Value = "ServerName";
                r[8].Value = "DelTimeStamp";
                r[9].Value = "DelUserID";

                mWS.FreezeRows(0);

                using (SqlCommand Cmd = new("SELECT * FROM dbo.xDel_PTM_PrjIDCMonthly " + "WHERE DelTimeStamp = @DelTimeStamp", DBConn))
                {
                    Cmd.CommandType = System.Data.CommandType.Text;
                    Cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                    using (SqlDataReader rdr = Cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            iRowno = iRowno + 1;

                            r = mWS.Rows[iRowno];

                            r[0].Value = rdr["xItemID"].ToString();
                            // The name lookup is repeated for every record, so each row carries
                            // both the raw ID and its resolved name.
                            r[1].Value = Resources.xGetNameFromID(rdr["xItemID"].ToString());
                            r[2].Value = rdr["xMonth"].ToString();
                            r[3].Value = rdr["xPlanMonth"].ToString();
                            // xAmount and xRate are written as text, so spreadsheet formulas over
                            // them would need conversion first.
                            r[4].Value = rdr["xAmount"].ToString();
                            r[5].Value = rdr["xRate"].ToString();
                            r[6].Value = rdr["MCName"].ToString();
                            r[7].Value = rdr["ServerName"].ToString();
                            r[8].Value = rdr["DelTimeStamp"].ToString();
                            r[9].Value = rdr["DelUserID"].ToString();
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // EndUpdate also runs when the empty catch has hidden a failure, so the control
                // always shows the partial result rather than staying frozen.
                SpSh.Document.EndUpdate();
            }
        }
    }
}
