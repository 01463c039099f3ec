using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;

namespace DaldaDex
{
    public partial class PopDelData
    {
        // ************************************************************************************
        // 1 col
        public static void PopLabSpGWAforCAggByPicometr(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            // Any exception from here on is swallowed by the empty catch below, for example when
            // no tree node is selected, the node text is shorter than 23 characters, the
            // connection is not open or the table lacks a named column. The worksheet then keeps
            // whatever header and rows were written before the exception.
            try
            {
                // Holds the worksheet row of the last record written. Row 0 holds the header, so
                // the counter starts at 0 and is raised before each record is written.
                int RowNo = 0;

                // Batches every cell change so the control redraws once, at the EndUpdate that
                // follows the catch.
                SpSh.Document.BeginUpdate();
                // Wipes the content from the previous call, so a longer earlier result leaves no
                // stale rows below the new ones.
                mWS.GetUsedRange().Clear();

                #region ColumnName
                // Header text goes in row 0, and its cell indexes must match the ones used in the
                // read loop. Adding a column means editing both places and shifting the four
                // trailing audit columns.
                Row mR = mWS.Rows[0];
                mR[0].Value = "xID"; // 11-10-24
                mR[1].Value = "xSampleNo"; // 11-10-24
                mR[2].Value = "xSource"; // 11-10-24
                mR[3].Value = "xLocation"; // 11-10-24
                mR[4].Value = "xProposedUse"; // 11-10-24
                mR[5].Value = "xMaterialType"; // 11-10-24
                mR[6].Value = "xSPW"; // 11-10-24
                mR[7].Value = "xTestingDate"; // 11-10-24
                mR[8].Value = "xTestedBy"; // 11-10-24
                mR[9].Value = "xSamplingDate"; // 11-10-24
                mR[10].Value = "xSampledBy"; // 11-10-24
                mR[11].Value = "MCName"; // 15-08-24
                mR[12].Value = "ServerName"; // 15-08-24
                mR[13].Value = "DelTimeStamp"; // 15-08-24
                mR[14].Value = "DelUserID"; // 15-08-24
                #endregion

                // Keeps the header row in view while the user scrolls down through the records.
                mWS.FreezeRows(0);

                // Picks the deleted records whose DelTimeStamp matches the tree node the user
                // selected. The value is passed as a parameter, so the node text is never pasted
                // into the SQL itself.
                SqlCommand mDBCmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_LabSpGWAforCAggByPicometr WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                mDBCmd.CommandType = System.Data.CommandType.Text;
                // Only the first 23 characters of the node text form the key, and anything after
                // them is ignored. A null SelectedNode throws NullReferenceException here, and
                // shorter text throws ArgumentOutOfRangeException, both before the query runs.
                mDBCmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                // ExecuteReader needs DBConn to be open already. The using block disposes the
                // reader even when a cell write throws partway through the loop.
                using (SqlDataReader DBReader = mDBCmd.ExecuteReader())
                {
                    while (DBReader.Read())
                    {
                        // For the first record, RowNo goes from 0 to 1, which places it just under
                        // the header. With three matching records, rows 1, 2 and 3 are filled.
                        RowNo = RowNo + 1;
                        Row myR = mWS.Rows[RowNo];
                        // Each value is stored as text through ToString. A database NULL (DBNull)
                        // therefore becomes an empty cell, and numbers or dates appear in the
                        // current culture's string form rather than as numeric cells.
                        myR[0].Value = DBReader["xID"].ToString(); // 11-10-24
                        myR[1].Value = DBReader["xSampleNo"].ToString(); // 11-10-24
                        myR[2].Value = DBReader["xSource"].ToString(); // 11-10-24
                        myR[3].Value = DBReader["xLocation"].ToString(); // 11-10-24
                        myR[4].Value = DBReader["xProposedUse"].ToString(); // 11-10-24
                        myR[5].Value = DBReader["xMaterialType"].ToString(); // 11-10-24
                        myR[6].Value = DBReader["xSPW"].ToString(); // 11-10-24
                        myR[7].Value = DBReader["xTestingDate"].ToString(); // 11-10-24
                        myR[8].Value = DBReader["xTestedBy"].ToString(); // 11-10-24
                        myR[9].Value = DBReader["xSamplingDate"].ToString(); // 11-10-24
                        myR[10].Value = DBReader["xSampledBy"].ToString(); // 11-10-24
                        // These four audit columns end the sheet in each of the five methods here,
                        // always as the last four indexes.
                        myR[11].Value = DBReader["MCName"].ToString(); // 15-08-24
                        myR[12].Value = DBReader["ServerName"].ToString(); // 15-08-24
                        myR[13].Value = DBReader["DelTimeStamp"].ToString(); // 15-08-24
                        myR[14].Value = DBReader["DelUserID"].ToString(); // 15-08-24
                    }
                }
            }
            catch { }
            // Runs whether the try body finished or threw, ending the update batch so the control
            // repaints with the final content.
            SpSh.Document.EndUpdate();
        }

        // ************************************************************************************
        // 2 col
        public static void PopLabSpGWAforCAggByPicometrDetail(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            // Follows the same sequence as the method above, for the detail table: clear, write
            // the header, freeze, query by the selected node's timestamp, then copy rows. Only the
            // table and its eleven columns differ.
            try
            {
                int RowNo = 0;

                SpSh.Document.BeginUpdate();
                // Without this clear, the wider sheet filled by another method could leave extra
                // columns beside these eleven.
                mWS.GetUsedRange().Clear();

                #region ColumnName
                Row mR = mWS.Rows[0];
                mR[0].Value = "xSpGWAforCAggByPicometrID"; // 11-10-24
                mR[1].Value = "xSlNo"; // 11-10-24
                mR[2].Value = "xDetermination"; // 11-10-24
                mR[3].Value = "xD1"; // 11-10-24
                mR[4].Value = "xD2"; // 11-10-24
                mR[5].Value = "xD3"; // 11-10-24
                mR[6].Value = "xAvg"; // 11-10-24
                mR[7].Value = "MCName"; // 15-08-24
                mR[8].Value = "ServerName"; // 15-08-24
                mR[9].Value = "DelTimeStamp"; // 15-08-24
                mR[10].Value = "DelUserID"; // 15-08-24
                #endregion

                mWS.FreezeRows(0);

                // Calling this and the header method with the same node shows records sharing a
                // single DelTimeStamp, because both filter on the same value.
                SqlCommand mDBCmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_LabSpGWAforCAggByPicometrDetail WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                mDBCmd.CommandType = System.Data.CommandType.Text;
                mDBCmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader DBReader = mDBCmd.ExecuteReader())
                {
                    while (DBReader.Read())
                    {
                        // Zero matching rows means the loop body never runs, so the sheet shows
                        // only the header.
                        RowNo = RowNo + 1;
                        Row myR = mWS.Rows[RowNo];
                        myR[0].Value = DBReader["xSpGWAforCAggByPicometrID"].ToString(); // 11-10-24
                        myR[1].Value = DBReader["xSlNo"].ToString(); // 11-10-24
                        myR[2].Value = DBReader["xDetermination"].ToString(); // 11-10-24
                        myR[3].Value = DBReader["xD1"].ToString(); // 11-10-24
                        myR[4].Value = DBReader["xD2"].ToString(); // 11-10-24
                        myR[5].Value = DBReader["xD3"].ToString(); // 11-10-24
                        // xAvg is copied exactly as stored; it is not recomputed from xD1, xD2 and
                        // xD3.
                        myR[6].Value = DBReader["xAvg"].ToString(); // 11-10-24
                        myR[7].Value = DBReader["MCName"].ToString(); // 15-08-24
                        myR[8].Value = DBReader["ServerName"].ToString(); // 15-08-24
                        myR[9].Value = DBReader["DelTimeStamp"].ToString(); // 15-08-24
                        myR[10].Value = DBReader["DelUserID"].ToString(); // 15-08-24
                    }
                }
            }
            catch { }
            // Closes the batch opened at the start of the try even after a swallowed exception, so
            // the control does not stay in update mode.
            SpSh.Document.EndUpdate();
        }

        // ************************************************************************************
        // 3 col
        public static void PopLabSpGWAforCAggDetail(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            // Same sequence again, this time filling twelve columns from the detail table whose
            // rows hold four trial values each.
            try
            {
                int RowNo = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                #region ColumnName
                Row mR = mWS.Rows[0];
                // The header names equal the reader column names used below, so each label and its
                // data stay paired by index.
                mR[0].Value = "xSpGWAforCAggID"; // 04-10-24
                mR[1].Value = "xSlNo"; // 04-10-24
                mR[2].Value = "xDescription"; // 04-10-24
                mR[3].Value = "xUnit"; // 04-10-24
                mR[4].Value = "xTrial1"; // 04-10-24
                mR[5].Value = "xTrial2"; // 04-10-24
                mR[6].Value = "xTrial3"; // 04-10-24
                mR[7].Value = "xTrial4"; // 04-10-24
                mR[8].Value = "MCName"; // 15-08-24
                mR[9].Value = "ServerName"; // 15-08-24
                mR[10].Value = "DelTimeStamp"; // 15-08-24
                mR[11].Value = "DelUserID"; // 15-08-24
                #endregion

                mWS.FreezeRows(0);

                SqlCommand mDBCmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_LabSpGWAforCAggDetail WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                mDBCmd.CommandType = System.Data.CommandType.Text;
                // Uses the same 23-character key as the other methods, so all the tables can be
                // viewed for one selected deletion node.
                mDBCmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader DBReader = mDBCmd.ExecuteReader())
                {
                    while (DBReader.Read())
                    {
                        RowNo = RowNo + 1;
                        Row myR = mWS.Rows[RowNo];
                        myR[0].Value = DBReader["xSpGWAforCAggID"].ToString(); // 04-10-24
                        myR[1].Value = DBReader["xSlNo"].ToString(); // 04-10-24
                        myR[2].Value = DBReader["xDescription"].ToString(); // 04-10-24
                        myR[3].Value = DBReader["xUnit"].ToString(); // 04-10-24
                        // The four trial columns are copied one to one as text, with no arithmetic
                        // done on them.
                        myR[4].Value = DBReader["xTrial1"].ToString(); // 04-10-24
                        myR[5].Value = DBReader["xTrial2"].ToString(); // 04-10-24
                        myR[6].Value = DBReader["xTrial3"].ToString(); // 04-10-24
                        myR[7].Value = DBReader["xTrial4"].ToString(); // 04-10-24
                        myR[8].Value = DBReader["MCName"].ToString(); // 15-08-24
                        myR[9].Value = DBReader["ServerName"].ToString(); // 15-08-24
                        myR[10].Value = DBReader["DelTimeStamp"].ToString(); // 15-08-24
                        myR[11].Value = DBReader["DelUserID"].ToString(); // 15-08-24
                    }
                }
            }
            catch { }
            // Shown content appears only after this call, because every write above happens inside
            // the batch.
            SpSh.Document.EndUpdate();
        }

        // ************************************************************************************
        // 4 col
        public static void PopSAPCQPK(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            // Same flow for a thirteen-column table, with the usual four audit columns after nine
            // data columns.
            try
            {
                int RowNo = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                #region ColumnName
                Row mR = mWS.Rows[0];
                // The header order is independent of the table's physical column order, because
                // values are fetched by name rather than by position.
                mR[0].Value = "xType"; // 20-04-24
                mR[1].Value = "xCQID"; // 17-04-24
                mR[2].Value = "xSAPID"; // 20-04-24
                mR[3].Value = "xLevel"; // 20-04-24
                mR[4].Value = "xName"; // 20-04-24
                mR[5].Value = "xDesc"; // 20-04-24
                mR[6].Value = "xV1"; // 20-04-24
                mR[7].Value = "xV2"; // 20-04-24
                mR[8].Value = "xV3"; // 20-04-24
                mR[9].Value = "MCName"; // 15-08-24
                mR[10].Value = "ServerName"; // 15-08-24
                mR[11].Value = "DelTimeStamp"; // 15-08-24
                mR[12].Value = "DelUserID"; // 15-08-24
                #endregion

                mWS.FreezeRows(0);

                SqlCommand mDBCmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_SAPCQPK WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                mDBCmd.CommandType = System.Data.CommandType.Text;
                // When the selected node's timestamp matches nothing in this table, the result is
                // a header-only sheet and no error is raised.
                mDBCmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader DBReader = mDBCmd.ExecuteReader())
                {
                    while (DBReader.Read())
                    {
                        RowNo = RowNo + 1;
                        Row myR = mWS.Rows[RowNo];
                        // Reading by name means a renamed or missing column throws
                        // IndexOutOfRangeException. The loop then stops, and the rows already
                        // written stay on the sheet.
                        myR[0].Value = DBReader["xType"].ToString(); // 20-04-24
                        myR[1].Value = DBReader["xCQID"].ToString(); // 17-04-24
                        myR[2].Value = DBReader["xSAPID"].ToString(); // 20-04-24
                        myR[3].Value = DBReader["xLevel"].ToString(); // 20-04-24
                        myR[4].Value = DBReader["xName"].ToString(); // 20-04-24
                        myR[5].Value = DBReader["xDesc"].ToString(); // 20-04-24
                        myR[6].Value = DBReader["xV1"].ToString(); // 20-04-24
                        myR[7].Value = DBReader["xV2"].ToString(); // 20-04-24
                        myR[8].Value = DBReader["xV3"].ToString(); // 20-04-24
                        myR[9].Value = DBReader["MCName"].ToString(); // 15-08-24
                        myR[10].Value = DBReader["ServerName"].ToString(); // 15-08-24
                        myR[11].Value = DBReader["DelTimeStamp"].ToString(); // 15-08-24
                        myR[12].Value = DBReader["DelUserID"].ToString(); // 15-08-24
                    }
                }
            }
            catch { }
            // Pairs with the BeginUpdate above, whatever the outcome of the query.
            SpSh.Document.EndUpdate();
        }

        // ************************************************************************************
        // 5 col
        public static void PopSAPMchLogWBS(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            // Same flow for a twelve-column table whose data column names are used exactly as they
            // are stored.
            try
            {
                int RowNo = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                #region ColumnName
                Row mR = mWS.Rows[0];
                // Each header label is the literal column name read in the loop, so a maintainer
                // can match them one for one.
                mR[0].Value = "ColNo"; // 28-06-24
                mR[1].Value = "DLDate"; // 28-06-24
                mR[2].Value = "IDATE"; // 28-06-24
                mR[3].Value = "EQUNR"; // 28-06-24
                mR[4].Value = "SHIFT"; // 28-06-24
                mR[5].Value = "AUFNR"; // 28-06-24
                mR[6].Value = "MDTXT"; // 28-06-24
                mR[7].Value = "RSWBS"; // 28-06-24
                mR[8].Value = "MCName"; // 15-08-24
                mR[9].Value = "ServerName"; // 15-08-24
                mR[10].Value = "DelTimeStamp"; // 15-08-24
                mR[11].Value = "DelUserID"; // 15-08-24
                #endregion

                mWS.FreezeRows(0);

                SqlCommand mDBCmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_SAPMchLogWBS WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                mDBCmd.CommandType = System.Data.CommandType.Text;
                // The same key rule applies here: the first 23 characters of the selected node's
                // text.
                mDBCmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader DBReader = mDBCmd.ExecuteReader())
                {
                    while (DBReader.Read())
                    {
                        // Rows are addressed by absolute index from 1 upward, in the order the
                        // reader returns them. With no ORDER BY clause, that order is whatever the
                        // server supplies.
                        RowNo = RowNo + 1;
                        Row myR = mWS.Rows[RowNo];
                        myR[0].Value = DBReader["ColNo"].ToString(); // 28-06-24
                        myR[1].Value = DBReader["DLDate"].ToString(); // 28-06-24
                        myR[2].Value = DBReader["IDATE"].ToString(); // 28-06-24
                        myR[3].Value = DBReader["EQUNR"].ToString(); // 28-06-24
                        myR[4].Value = DBReader["SHIFT"].ToString(); // 28-06-24
                        myR[5].Value = DBReader["AUFNR"].ToString(); // 28-06-24
                        myR[6].Value = DBReader["MDTXT"].ToString(); // 28-06-24
                        myR[7].Value = DBReader["RSWBS"].ToString(); // 28-06-24
                        myR[8].Value = DBReader["MCName"].ToString(); // 15-08-24
                        myR[9].Value = DBReader["ServerName"].ToString(); // 15-08-24
                        myR[10].Value = DBReader["DelTimeStamp"].ToString(); // 15-08-24
                        myR[11].Value = DBReader["DelUserID"].ToString(); // 15-08-24
                    }
                }
            }
            catch { }
            // Ends the batch so the freshly filled sheet is drawn.
            SpSh.Document.EndUpdate();
        }
    }
}
