/*
 * Fills a worksheet with the rows of one deleted-records table, one table per method, keeping only
 * rows whose DelTimeStamp matches the first 23 characters of the selected tree node's text. Each
 * method wraps its work in BeginUpdate/EndUpdate on the control's document. It clears the sheet,
 * writes a fixed header row in row 0, runs a parameterized SELECT on the caller's connection and
 * copies each column by name, as text, into rows 1 onward. The connection must already be open and
 * a node must be selected. Any exception ends the method quietly, keeping whatever rows were
 * already written, and the finally block still ends the update.
 */
using Microsoft.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;

namespace DaldaDex
{
    public partial class PopDelData
    {
        /// <summary>
        /// Copies the matching rows of dbo.xDel_PTM_MyBookProcessor into nine columns; each header
        /// label in row 0 lines up by index with the reader column written beneath it.
        /// </summary>
        public static void PopMyBookProcessor(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Counts data rows written; it is incremented before each write, so the first
                // record lands in row 1, just under the header.
                int iRow = 0;

                // Holds off redrawing while cells change; the finally block pairs it with
                // EndUpdate on every path, including the early returns and any exception.
                SpSh.Document.BeginUpdate();

                // Removes everything from a previous fill, so a shorter result does not leave
                // stale rows from a longer one beneath it.
                mWS.GetUsedRange().Clear();
                // Row 0 holds only labels; data writes never reach it because iRow is raised to 1
                // before the first record is copied.
                Row row = mWS.Rows[0];
                row[0].Value = "xID";
                row[1].Value = "xCode";
                row[2].Value = "xName";
                row[3].Value = "xDescription";
                row[4].Value = "xPrjID";
                row[5].Value = "MCName";
                row[6].Value = "ServerName";
                row[7].Value = "DelTimeStamp";
                row[8].Value = "DelUserID";
                // Freezes the top row (offset 0) so the header stays visible while scrolling
                // through the data.
                mWS.FreezeRows(0);

                // SELECT * returns every column, but only the names read below are copied; any
                // other table columns are ignored.
                SqlCommand sq = new SqlCommand("SELECT * FROM dbo.xDel_PTM_MyBookProcessor WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                sq.CommandType = CommandType.Text;
                // The parameter is the first 23 characters of the selected node's text. Text
                // shorter than 23 characters throws ArgumentOutOfRangeException, and no selection
                // throws NullReferenceException; either is caught below and leaves only the header
                // on the sheet.
                sq.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                // The using disposes the reader when the loop ends or throws; columns are read by
                // name, so their order in the table does not matter, but a missing column name
                // throws and is caught.
                using (SqlDataReader r = sq.ExecuteReader())
                {
                    // Each Read advances one record; with no matches the loop never runs and the
                    // sheet shows just the header row.
                    while (r.Read())
                    {
                        iRow++;
                        Row r1 = mWS.Rows[iRow];
                        // ToString turns each value into text, so numbers land as text cells and a
                        // database NULL becomes an empty string.
                        r1[0].Value = r["xID"].ToString();
                        r1[1].Value = r["xCode"].ToString();
                        r1[2].Value = r["xName"].ToString();
                        r1[3].Value = r["xDescription"].ToString();
                        r1[4].Value = r["xPrjID"].ToString();
                        r1[5].Value = r["MCName"].ToString();
                        r1[6].Value = r["ServerName"].ToString();
                        r1[7].Value = r["DelTimeStamp"].ToString();
                        r1[8].Value = r["DelUserID"].ToString();
                    }
                }
                return;
            }
            catch
            {
                // The exception is neither rethrown nor reported; rows copied before the failure
                // stay on the sheet.
                return;
            }
            finally
            {
                // Runs after either return, so the control resumes drawing even when the query or
                // a lookup fails.
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Same sequence as PopMyBookProcessor for dbo.xDel_PTM_MyBookUnit, with eight columns, no
        /// code column and a sequence number instead of a project ID.
        /// </summary>
        public static void PopMyBookUnit(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int iRow = 0;

                SpSh.Document.BeginUpdate();

                mWS.GetUsedRange().Clear();
                Row row = mWS.Rows[0];
                row[0].Value = "xID";
                row[1].Value = "xName";
                row[2].Value = "xDescription";
                row[3].Value = "xSeqNo";
                row[4].Value = "MCName";
                row[5].Value = "ServerName";
                row[6].Value = "DelTimeStamp";
                row[7].Value = "DelUserID";
                mWS.FreezeRows(0);

                SqlCommand sq = new SqlCommand("SELECT * FROM dbo.xDel_PTM_MyBookUnit WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                sq.CommandType = CommandType.Text;
                // Same 23-character prefix rule as the other methods; the node text must be at
                // least that long.
                sq.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                using (SqlDataReader r = sq.ExecuteReader())
                {
                    while (r.Read())
                    {
                        iRow++;
                        // Row index follows the record count, so the fifth matching record goes to
                        // row 5.
                        Row r1 = mWS.Rows[iRow];
                        r1[0].Value = r["xID"].ToString();
                        r1[1].Value = r["xName"].ToString();
                        r1[2].Value = r["xDescription"].ToString();
                        r1[3].Value = r["xSeqNo"].ToString();
                        r1[4].Value = r["MCName"].ToString();
                        r1[5].Value = r["ServerName"].ToString();
                        r1[6].Value = r["DelTimeStamp"].ToString();
                        r1[7].Value = r["DelUserID"].ToString();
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
        /// Same sequence for dbo.xDel_PTM_SAPResMap, with seven columns mapping one ID to an SAP ID
        /// and description.
        /// </summary>
        public static void PopSAPResMap(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int iRow = 0;

                SpSh.Document.BeginUpdate();

                mWS.GetUsedRange().Clear();
                Row row = mWS.Rows[0];
                row[0].Value = "xCQID9";
                row[1].Value = "xSAPID";
                row[2].Value = "xSAPDesc";
                row[3].Value = "MCName";
                row[4].Value = "ServerName";
                row[5].Value = "DelTimeStamp";
                row[6].Value = "DelUserID";
                mWS.FreezeRows(0);

                // Filters this table by the same DelTimeStamp value, so all sheets filled from one
                // selected node show the same deletion batch.
                SqlCommand sq = new SqlCommand("SELECT * FROM dbo.xDel_PTM_SAPResMap WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                sq.CommandType = CommandType.Text;
                sq.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                using (SqlDataReader r = sq.ExecuteReader())
                {
                    while (r.Read())
                    {
                        iRow++;
                        Row r1 = mWS.Rows[iRow];
                        r1[0].Value = r["xCQID9"].ToString();
                        r1[1].Value = r["xSAPID"].ToString();
                        r1[2].Value = r["xSAPDesc"].ToString();
                        r1[3].Value = r["MCName"].ToString();
                        r1[4].Value = r["ServerName"].ToString();
                        r1[5].Value = r["DelTimeStamp"].ToString();
                        r1[6].Value = r["DelUserID"].ToString();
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
        /// Same sequence for dbo.xDel_PTM_MyBookResource, the widest table here at twenty columns
        /// (indices 0 to 19); adding or moving a column means changing the header index and the
        /// data index together.
        /// </summary>
        public static void PopMyBookResource(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int iRow = 0;

                SpSh.Document.BeginUpdate();

                mWS.GetUsedRange().Clear();
                Row row = mWS.Rows[0];
                row[0].Value = "xID";
                row[1].Value = "xCode";
                row[2].Value = "xName";
                row[3].Value = "xDescription";
                row[4].Value = "xUnitID";
                row[5].Value = "xUnitName";
                row[6].Value = "xSeqNo";
                row[7].Value = "xRate";
                row[8].Value = "xAUMF";
                row[9].Value = "xTimeDependent";
                row[10].Value = "xMultiTask";
                row[11].Value = "xCapacity";
                row[12].Value = "xClubDist";
                row[13].Value = "V1";
                row[14].Value = "xAUorBrand";
                row[15].Value = "xAdvNoticeDays";
                row[16].Value = "MCName";
                row[17].Value = "ServerName";
                row[18].Value = "DelTimeStamp";
                row[19].Value = "DelUserID";
                mWS.FreezeRows(0);

                SqlCommand sq = new SqlCommand("SELECT * FROM dbo.xDel_PTM_MyBookResource WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                sq.CommandType = CommandType.Text;
                sq.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                using (SqlDataReader r = sq.ExecuteReader())
                {
                    while (r.Read())
                    {
                        iRow++;
                        Row r1 = mWS.Rows[iRow];
                        r1[0].Value = r["xID"].ToString();
                        r1[1].Value = r["xCode"].ToString();
                        r1[2].Value = r["xName"].ToString();
                        r1[3].Value = r["xDescription"].ToString();
                        r1[4].Value = r["xUnitID"].ToString();
                        r1[5].Value = r["xUnitName"].ToString();
                        r1[6].Value = r["xSeqNo"].ToString();
                        r1[7].Value = r["xRate"].ToString();
                        r1[8].Value = r["xAUMF"].ToString();
                        r1[9].Value = r["xTimeDependent"].ToString();
                        r1[10].Value = r["xMultiTask"].ToString();
                        r1[11].Value = r["xCapacity"].ToString();
                        r1[12].Value = r["xClubDist"].ToString();
                        // V1 is copied as it stands; its header and column share the same name.
                        r1[13].Value = r["V1"].ToString();
                        r1[14].Value = r["xAUorBrand"].ToString();
                        r1[15].Value = r["xAdvNoticeDays"].ToString();
                        r1[16].Value = r["MCName"].ToString();
                        r1[17].Value = r["ServerName"].ToString();
                        r1[18].Value = r["DelTimeStamp"].ToString();
                        // Index 19 is the last column, matching the twentieth header label written
                        // above.
                        r1[19].Value = r["DelUserID"].ToString();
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
        /// Same sequence for dbo.xDel_PTM_MyBookRPResMap, except that two columns are derived: each
        /// ID is also passed to a lookup on MyBookProcessors or MyBookResS and the returned name is
        /// written beside it, so eight sheet columns come from six table columns.
        /// </summary>
        public static void PopMyBookRPResMap(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int iRow = 0;

                SpSh.Document.BeginUpdate();

                mWS.GetUsedRange().Clear();
                Row row = mWS.Rows[0];
                row[0].Value = "xRPID";
                // This label and "xRes Name" are not table columns; their cells are filled by the
                // lookups below, so these headers can change without touching the query.
                row[1].Value = "xProcessor Name";
                row[2].Value = "xResID";
                row[3].Value = "xRes Name";
                row[4].Value = "MCName";
                row[5].Value = "ServerName";
                row[6].Value = "DelTimeStamp";
                row[7].Value = "DelUserID";
                mWS.FreezeRows(0);

                SqlCommand sq = new SqlCommand("SELECT * FROM dbo.xDel_PTM_MyBookRPResMap WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                sq.CommandType = CommandType.Text;
                sq.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                using (SqlDataReader r = sq.ExecuteReader())
                {
                    while (r.Read())
                    {
                        iRow++;
                        Row r1 = mWS.Rows[iRow];
                        r1[0].Value = r["xRPID"].ToString();
                        // The lookup receives the ID as text; if it throws, the catch ends the
                        // fill at this row with earlier rows kept.
                        r1[1].Value = MyBookProcessors.xGetNameByID(r["xRPID"].ToString());
                        r1[2].Value = r["xResID"].ToString();
                        r1[3].Value = MyBookResS.xGetNameFromID(r["xResID"].ToString());
                        r1[4].Value = r["MCName"].ToString();
                        r1[5].Value = r["ServerName"].ToString();
                        r1[6].Value = r["DelTimeStamp"].ToString();
                        r1[7].Value = r["DelUserID"].ToString();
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
        /// Same sequence for dbo.xDel_PTM_MyBookMeeting, with nine columns starting with the name
        /// rather than an ID.
        /// </summary>
        public static void PopMyBookMeeting(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int iRow = 0;

                SpSh.Document.BeginUpdate();

                mWS.GetUsedRange().Clear();
                Row row = mWS.Rows[0];
                row[0].Value = "xName";
                row[1].Value = "xID9or12";
                row[2].Value = "xDesc";
                row[3].Value = "xDateTime";
                row[4].Value = "xLocation";
                row[5].Value = "MCName";
                row[6].Value = "ServerName";
                row[7].Value = "DelTimeStamp";
                row[8].Value = "DelUserID";
                mWS.FreezeRows(0);

                SqlCommand sq = new SqlCommand("SELECT * FROM dbo.xDel_PTM_MyBookMeeting WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                sq.CommandType = CommandType.Text;
                sq.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                using (SqlDataReader r = sq.ExecuteReader())
                {
                    while (r.Read())
                    {
                        iRow++;
                        Row r1 = mWS.Rows[iRow];
                        r1[0].Value = r["xName"].ToString();
                        r1[1].Value = r["xID9or12"].ToString();
                        r1[2].Value = r["xDesc"].ToString();
                        // If xDateTime comes back as a DateTime, ToString formats it with the
                        // current culture, so the cell holds text rather than a spreadsheet date
                        // value.
                        r1[3].Value = r["xDateTime"].ToString();
                        r1[4].Value = r["xLocation"].ToString();
                        r1[5].Value = r["MCName"].ToString();
                        r1[6].Value = r["ServerName"].ToString();
                        // Each row here carries the same DelTimeStamp as the filter, written back
                        // as text.
                        r1[7].Value = r["DelTimeStamp"].ToString();
                        r1[8].Value = r["DelUserID"].ToString();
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
    }
}
