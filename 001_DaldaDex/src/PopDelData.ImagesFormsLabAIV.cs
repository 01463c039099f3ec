
/*
 * Fills a DevExpress worksheet with the rows of one SQL Server xDel_ table whose DelTimeStamp
 * matches the node selected in a tree view, so the grid shows what was recorded under that
 * timestamp. Each public method handles one table and runs the same steps: suspend sheet updates,
 * clear the sheet, write a header row, query by timestamp, copy each record into the next row as
 * text, then resume updates. The methods share no state. They depend only on their arguments, and
 * the connection must already be open, because ExecuteReader does not open it.
 */
namespace DaldaDex
{
    public partial class PopDelData
    {
        /// <summary>
        /// Lists xDel_PTM_MoApp_DLImage rows for the selected timestamp, with a name column after
        /// each ID column. It is the only method here that shows an error to the user; the others
        /// drop errors silently.
        /// </summary>
        public static void PopDLImage(Microsoft.Data.SqlClient.SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {

                // Index of the last row written; 0 is the header row, so data starts at row 1.
                int iRow = 0;
                // Batches all cell writes into one repaint. The matching EndUpdate sits after the
                // catch block, so it runs whether or not the query fails.
                SpSh.Document.BeginUpdate();
                // Clears everything left from a previous selection, so a shorter result set does
                // not leave old rows below the new ones.
                mWS.GetUsedRange().Clear();

                // The header texts match the reader column names used below, except for the added
                // name columns that have no database column of their own.
                DevExpress.Spreadsheet.Row r = mWS.Rows[0];
                r[0].Value = "xWF";
                r[1].Value = "xWFName";
                r[2].Value = "xItem";
                r[3].Value = "xItemName";
                r[4].Value = "xRes";
                r[5].Value = "xResName";
                r[6].Value = "xProcessor";
                r[7].Value = "xProcessorName";
                r[8].Value = "xImageId";
                r[9].Value = "xSender";
                r[10].Value = "xKMtr";
                r[11].Value = "xL";
                r[12].Value = "xB";
                r[13].Value = "xD";
                r[14].Value = "xV1";
                r[15].Value = "MCName";
                r[16].Value = "ServerName";
                r[17].Value = "DelTimeStamp";
                r[18].Value = "DelUserID";
                // Freezes the top row so the headers stay visible while scrolling through many
                // records.
                mWS.FreezeRows(0);


                // Only rows with exactly the selected timestamp are returned, so a node shows just
                // the records stored under that one timestamp.
                Microsoft.Data.SqlClient.SqlCommand cmd = new Microsoft.Data.SqlClient.SqlCommand("SELECT * FROM dbo.xDel_PTM_MoApp_DLImage WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                // The key is the first 23 characters of the node text, so anything after them is
                // ignored. A null SelectedNode or text shorter than 23 characters throws before
                // the query runs, and the catch below ends the method with only the header row
                // written. AddWithValue sends the text as an nvarchar parameter, and the server
                // converts it for the comparison.
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                // The reader is disposed at the end of the block. A second command cannot run on
                // the same connection while it is open unless multiple active result sets are
                // enabled.
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {

                        // Pre-increment puts the first record in row 1 under the header. For
                        // example, three records land in rows 1, 2 and 3, and iRow ends at 3.
                        iRow++;
                        r = mWS.Rows[iRow];
                        r[0].Value = reader["xWF"].ToString();
                        // Each name column is filled by passing the stored ID string to a lookup
                        // method. xItem and xRes are both resolved through Resources.
                        r[1].Value = WorkFronts.xGetNameFromID(reader["xWF"].ToString());
                        r[2].Value = reader["xItem"].ToString();
                        r[3].Value = Resources.xGetNameFromID(reader["xItem"].ToString());
                        r[4].Value = reader["xRes"].ToString();
                        r[5].Value = Resources.xGetNameFromID(reader["xRes"].ToString());
                        r[6].Value = reader["xProcessor"].ToString();
                        r[7].Value = Processors.xGetNameFromID(reader["xProcessor"].ToString());
                        r[8].Value = reader["xImageId"].ToString();
                        r[9].Value = reader["xSender"].ToString();
                        // Every value is written as its ToString text, so numbers and dates become
                        // strings in the sheet, and a DBNull becomes an empty string.
                        r[10].Value = reader["xKMtr"].ToString();
                        r[11].Value = reader["xL"].ToString();
                        r[12].Value = reader["xB"].ToString();
                        r[13].Value = reader["xD"].ToString();
                        r[14].Value = reader["xV1"].ToString();
                        r[15].Value = reader["MCName"].ToString();
                        r[16].Value = reader["ServerName"].ToString();
                        // If a named column is missing from the SELECT * result, the indexer
                        // throws. Rows written up to that point stay on the sheet.
                        r[17].Value = reader["DelTimeStamp"].ToString();
                        r[18].Value = reader["DelUserID"].ToString();

                    }

                }

            }
            catch (System.Exception ex)
            {
                // Shows only the message text. The sheet keeps whatever was written before the
                // failure.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

            // Runs after any caught exception as well, so every BeginUpdate above is paired with
            // one EndUpdate.
            SpSh.Document.EndUpdate();
            return;
        }

        /// <summary>
        /// Lists xDel_PTM_MoApp_Message rows for the selected timestamp as text, with no name
        /// lookups. The flow matches PopDLImage, except that errors are swallowed without any
        /// message.
        /// </summary>
        public static void PopMoAppMessage(Microsoft.Data.SqlClient.SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {

                int iRow = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                DevExpress.Spreadsheet.Row r = mWS.Rows[0];
                r[0].Value = "xID";
                r[1].Value = "UserId";
                r[2].Value = "xMessage";
                r[3].Value = "CreatedDate";
                r[4].Value = "MCName";
                r[5].Value = "ServerName";
                r[6].Value = "DelTimeStamp";
                r[7].Value = "DelUserID";
                mWS.FreezeRows(0);


                Microsoft.Data.SqlClient.SqlCommand cmd = new Microsoft.Data.SqlClient.SqlCommand("SELECT * FROM dbo.xDel_PTM_MoApp_Message WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                // A node text under 23 characters throws here and ends the method with only the
                // headers shown.
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {

                        iRow++;
                        r = mWS.Rows[iRow];
                        r[0].Value = reader["xID"].ToString();
                        r[1].Value = reader["UserId"].ToString();
                        r[2].Value = reader["xMessage"].ToString();
                        // CreatedDate is written through ToString, so its text follows the current
                        // culture's date format and not a fixed pattern.
                        r[3].Value = reader["CreatedDate"].ToString();
                        r[4].Value = reader["MCName"].ToString();
                        r[5].Value = reader["ServerName"].ToString();
                        r[6].Value = reader["DelTimeStamp"].ToString();
                        r[7].Value = reader["DelUserID"].ToString();

                    }

                }

            }
            catch
            {

            }

            // Reached after a normal finish or a swallowed exception. In both cases the sheet is
            // redrawn with whatever rows were written.
            SpSh.Document.EndUpdate();
            return;
        }


        /// <summary>
        /// Lists xDel_PTM_MoApp_UserForm rows for the selected timestamp as plain text columns, in
        /// the same steps and with the same silent error handling as PopMoAppMessage.
        /// </summary>
        public static void PopUserForm(Microsoft.Data.SqlClient.SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {

                int iRow = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                DevExpress.Spreadsheet.Row r = mWS.Rows[0];
                r[0].Value = "xID";
                r[1].Value = "xUserId";
                r[2].Value = "xFormId";
                r[3].Value = "MCName";
                r[4].Value = "ServerName";
                r[5].Value = "DelTimeStamp";
                r[6].Value = "DelUserID";
                mWS.FreezeRows(0);


                Microsoft.Data.SqlClient.SqlCommand cmd = new Microsoft.Data.SqlClient.SqlCommand("SELECT * FROM dbo.xDel_PTM_MoApp_UserForm WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {

                        iRow++;
                        r = mWS.Rows[iRow];
                        // Column order in the sheet follows the header row above, not the order of
                        // the table's columns.
                        r[0].Value = reader["xID"].ToString();
                        r[1].Value = reader["xUserId"].ToString();
                        r[2].Value = reader["xFormId"].ToString();
                        r[3].Value = reader["MCName"].ToString();
                        r[4].Value = reader["ServerName"].ToString();
                        r[5].Value = reader["DelTimeStamp"].ToString();
                        r[6].Value = reader["DelUserID"].ToString();

                    }

                }

            }
            catch
            {

            }

            SpSh.Document.EndUpdate();
            return;
        }

        /// <summary>
        /// Lists xDel_PTM_LabAIVFinal rows for the selected timestamp, copying seven data columns
        /// plus the four shared deletion columns (MCName, ServerName, DelTimeStamp, DelUserID).
        /// </summary>
        public static void PopLabAIVFinal(Microsoft.Data.SqlClient.SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {

                int iRow = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                DevExpress.Spreadsheet.Row r = mWS.Rows[0];
                r[0].Value = "xID";
                r[1].Value = "xSource";
                r[2].Value = "xLocation";
                r[3].Value = "xSamplingDate";
                r[4].Value = "xTestingDate";
                r[5].Value = "xProposedUse";
                r[6].Value = "xTestedBy";
                r[7].Value = "MCName";
                r[8].Value = "ServerName";
                r[9].Value = "DelTimeStamp";
                r[10].Value = "DelUserID";
                mWS.FreezeRows(0);


                Microsoft.Data.SqlClient.SqlCommand cmd = new Microsoft.Data.SqlClient.SqlCommand("SELECT * FROM dbo.xDel_PTM_LabAIVFinal WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                // The same 23-character prefix rule as the other methods applies, so all these
                // views take their key from the node text in the same way.
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {

                        iRow++;
                        r = mWS.Rows[iRow];
                        r[0].Value = reader["xID"].ToString();
                        r[1].Value = reader["xSource"].ToString();
                        r[2].Value = reader["xLocation"].ToString();
                        // Sampling and testing dates are copied as text, so sorting this column in
                        // the sheet orders by string and not by date.
                        r[3].Value = reader["xSamplingDate"].ToString();
                        r[4].Value = reader["xTestingDate"].ToString();
                        r[5].Value = reader["xProposedUse"].ToString();
                        r[6].Value = reader["xTestedBy"].ToString();
                        r[7].Value = reader["MCName"].ToString();
                        r[8].Value = reader["ServerName"].ToString();
                        r[9].Value = reader["DelTimeStamp"].ToString();
                        r[10].Value = reader["DelUserID"].ToString();

                    }

                }

            }
            catch
            {

            }

            SpSh.Document.EndUpdate();
            return;
        }

        /// <summary>
        /// Lists xDel_PTM_LabAIVFinalDetail rows for the selected timestamp. Three trial columns
        /// follow the parent ID and description.
        /// </summary>
        public static void PopLabAIVFinalDetail(Microsoft.Data.SqlClient.SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {

                int iRow = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                DevExpress.Spreadsheet.Row r = mWS.Rows[0];
                r[0].Value = "xAIVFinalID";
                r[1].Value = "xDescription";
                r[2].Value = "xTrial1";
                r[3].Value = "xTrial2";
                r[4].Value = "xTrial3";
                r[5].Value = "MCName";
                r[6].Value = "ServerName";
                r[7].Value = "DelTimeStamp";
                r[8].Value = "DelUserID";
                mWS.FreezeRows(0);


                Microsoft.Data.SqlClient.SqlCommand cmd = new Microsoft.Data.SqlClient.SqlCommand("SELECT * FROM dbo.xDel_PTM_LabAIVFinalDetail WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {

                        iRow++;
                        r = mWS.Rows[iRow];
                        // Column 0 is assigned twice in a row, so after this pair it holds
                        // xAIVFinalID, which matches the header. Both column names must exist in
                        // the result set, or the indexer throws and the copy stops.
                        r[0].Value = reader["xID"].ToString();
                        r[0].Value = reader["xAIVFinalID"].ToString();
                        r[1].Value = reader["xDescription"].ToString();
                        r[2].Value = reader["xTrial1"].ToString();
                        r[3].Value = reader["xTrial2"].ToString();
                        r[4].Value = reader["xTrial3"].ToString();
                        r[5].Value = reader["MCName"].ToString();
                        r[6].Value = reader["ServerName"].ToString();
                        r[7].Value = reader["DelTimeStamp"].ToString();
                        r[8].Value = reader["DelUserID"].ToString();

                    }

                }

            }
            catch
            {

            }

            SpSh.Document.EndUpdate();
            return;
        }

        /// <summary>
        /// Lists xDel_PTM_LabComFElongation rows for the selected timestamp, with chainage and
        /// sampling location ahead of the dates. Failures are swallowed like the other lab views.
        /// </summary>
        public static void PopLabComFElongation(Microsoft.Data.SqlClient.SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {

                int iRow = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                DevExpress.Spreadsheet.Row r = mWS.Rows[0];
                r[0].Value = "xID";
                r[1].Value = "xSource";
                r[2].Value = "xChainage";
                r[3].Value = "xSamplingLocation";
                r[4].Value = "xSamplingDate";
                r[5].Value = "xTestingDate";
                r[6].Value = "xProposedUse";                
                r[7].Value = "MCName";
                r[8].Value = "ServerName";
                r[9].Value = "DelTimeStamp";
                r[10].Value = "DelUserID";
                mWS.FreezeRows(0);


                Microsoft.Data.SqlClient.SqlCommand cmd = new Microsoft.Data.SqlClient.SqlCommand("SELECT * FROM dbo.xDel_PTM_LabComFElongation WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                // The timestamp filter is a parameter and not concatenated text, so node text
                // cannot change the SQL statement.
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {

                        iRow++;
                        r = mWS.Rows[iRow];
                        r[0].Value = reader["xID"].ToString();
                        r[1].Value = reader["xSource"].ToString();
                        // Chainage is copied as text, so any numeric formatting it had in the
                        // database is replaced by its ToString form.
                        r[2].Value = reader["xChainage"].ToString();
                        r[3].Value = reader["xSamplingLocation"].ToString();
                        r[4].Value = reader["xSamplingDate"].ToString();
                        r[5].Value = reader["xTestingDate"].ToString();
                        r[6].Value = reader["xProposedUse"].ToString();
                        r[7].Value = reader["MCName"].ToString();
                        r[8].Value = reader["ServerName"].ToString();
                        r[9].Value = reader["DelTimeStamp"].ToString();
                        r[10].Value = reader["DelUserID"].ToString();

                    }

                }

            }
            catch
            {

            }

            // Closes the update batch opened before the header was written. This keeps the sheet
            // from staying frozen in update mode after an error.
            SpSh.Document.EndUpdate();
            return;
        }

    }
}
