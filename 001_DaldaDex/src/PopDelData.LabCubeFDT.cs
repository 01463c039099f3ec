/*
 * Loads deleted records from PTM lab tables into a spreadsheet worksheet, with one method per
 * table and every method following the same steps. Each method suspends redrawing, clears the
 * worksheet's used range, writes fixed header names into row 0 and freezes that row. It then
 * selects every row of its table whose DelTimeStamp equals the first 23 characters of the selected
 * tree node's text, writing each record as text into the next worksheet row. The caller's open
 * connection, tree selection and worksheet are shared by all methods, so each call replaces
 * whatever the previous call showed.
 */
using Microsoft.Data.SqlClient;

namespace DaldaDex
{
    public partial class PopDelData
    {
        
        //************************** PTM ***************************
        public static void PopLabCubeTest(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {

            // Any exception from clearing, building the command, running the query or reading a
            // column is swallowed by the empty catch below. The method then returns with the
            // header and whatever records were already written.
            try
            {

                // Counts records read so far; because row 0 holds the headers, the third record
                // gives i = 3 and lands in Rows[3].
                int i = 0;
                // Suspends redrawing while the sheet is rebuilt; the matching EndUpdate sits after
                // the catch, so it runs whether the try block finishes or throws.
                SpSh.Document.BeginUpdate();
                // Clearing first matters when the new result is shorter: if the previous load
                // filled rows 1 to 10 and this one returns 4 records, rows 5 to 10 would otherwise
                // keep stale data.
                mWS.GetUsedRange().Clear();

                //Assign Column Name to Excel
                DevExpress.Spreadsheet.Row row = mWS.Rows[0];
                // Header text at each index matches the reader column written at the same index in
                // the loop below, so adding or moving a column means changing both lists together.
                row[0].Value = "xID";
                row[1].Value = "xBatchNo";
                row[2].Value = "xLocation";
                row[3].Value = "xCementType";
                row[4].Value = "xGradeOfCement";
                row[5].Value = "xCubeSize";
                row[6].Value = "xCastingDate";
                row[7].Value = "xTestingDate";
                row[8].Value = "xTestedBy";
                row[9].Value = "xCubeAge";
                row[10].Value = "xCubeArea";
                row[11].Value = "MCName";
                row[12].Value = "ServerName";
                row[13].Value = "DelTimeStamp";
                row[14].Value = "DelUserID";
                // Freezes the top row holding the headers so they stay visible while the records
                // are scrolled.
                mWS.FreezeRows(0);
                //End Assign Column Name to Excel

                SqlCommand DBCommand = new SqlCommand("SELECT * FROM dbo.xDel_PTM_LabCubeTest WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                // The key is the first 23 characters of the selected node's text, sent as a string
                // parameter. A null SelectedNode or text shorter than 23 characters throws here,
                // which the catch absorbs and leaves only the header row.
                DBCommand.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                DBCommand.CommandType = System.Data.CommandType.Text;
                // ExecuteReader needs DBConn to be open already, since this method never opens it;
                // the using block disposes the reader even if a column read throws.
                using (SqlDataReader DBRead = DBCommand.ExecuteReader())
                {
                    // With no matching rows the loop never runs and the sheet shows only the
                    // header.
                    while (DBRead.Read())
                    {

                        i = i + 1;
                        row = mWS.Rows[i];
                        // ToString turns DBNull into an empty string and dates or numbers into
                        // text, so every cell holds a string rather than a typed value. A column
                        // name missing from the result throws and ends the load at this record.
                        row[0].Value = DBRead["xID"].ToString();
                        row[1].Value = DBRead["xBatchNo"].ToString();
                        row[2].Value = DBRead["xLocation"].ToString();
                        row[3].Value = DBRead["xCementType"].ToString();
                        row[4].Value = DBRead["xGradeOfCement"].ToString();
                        row[5].Value = DBRead["xCubeSize"].ToString();
                        row[6].Value = DBRead["xCastingDate"].ToString();
                        row[7].Value = DBRead["xTestingDate"].ToString();
                        row[8].Value = DBRead["xTestedBy"].ToString();
                        row[9].Value = DBRead["xCubeAge"].ToString();
                        row[10].Value = DBRead["xCubeArea"].ToString();
                        row[11].Value = DBRead["MCName"].ToString();
                        row[12].Value = DBRead["ServerName"].ToString();
                        row[13].Value = DBRead["DelTimeStamp"].ToString();
                        row[14].Value = DBRead["DelUserID"].ToString();
                    }
                }
            }
            catch
            {

            }
            // Resumes redrawing so the cleared sheet and the new rows appear together.
            SpSh.Document.EndUpdate();
        }

        /// <summary>
        /// Same steps as PopLabCubeTest, applied to the detail table with eleven columns instead of
        /// fifteen.
        /// </summary>
        public static void PopLabCubeTestDetail(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {

            try
            {

                // i is the worksheet row index of the last record written, so the n-th record goes
                // to Rows[n].
                int i = 0;
                SpSh.Document.BeginUpdate();
                // Removes rows left by any earlier load into the same worksheet before the shorter
                // or longer new set is written.
                mWS.GetUsedRange().Clear();

                //Assign Column Name to Excel
                DevExpress.Spreadsheet.Row row = mWS.Rows[0];
                // Headers run from index 0 to 10, and the loop below fills the same eleven indexes
                // in the same order.
                row[0].Value = "xCubeTestID";
                row[1].Value = "xSrNo";
                row[2].Value = "xWeight";
                row[3].Value = "xCubeDensity";
                row[4].Value = "xMaxLoad";
                row[5].Value = "xStrength";
                row[6].Value = "xAvgStrength";
                row[7].Value = "MCName";
                row[8].Value = "ServerName";
                row[9].Value = "DelTimeStamp";
                row[10].Value = "DelUserID";
                mWS.FreezeRows(0);
                //End Assign Column Name to Excel

                SqlCommand DBCommand = new SqlCommand("SELECT * FROM dbo.xDel_PTM_LabCubeTestDetail WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                // Uses the same 23-character prefix of the selected node's text as every other
                // method here, so a node yields matching rows from each table deleted under that
                // timestamp.
                DBCommand.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                DBCommand.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader DBRead = DBCommand.ExecuteReader())
                {
                    while (DBRead.Read())
                    {

                        i = i + 1;
                        row = mWS.Rows[i];
                        // DBNull values show as empty cells, and all values become strings.
                        row[0].Value = DBRead["xCubeTestID"].ToString();
                        row[1].Value = DBRead["xSrNo"].ToString();
                        row[2].Value = DBRead["xWeight"].ToString();
                        row[3].Value = DBRead["xCubeDensity"].ToString();
                        row[4].Value = DBRead["xMaxLoad"].ToString();
                        row[5].Value = DBRead["xStrength"].ToString();
                        row[6].Value = DBRead["xAvgStrength"].ToString();
                        row[7].Value = DBRead["MCName"].ToString();
                        row[8].Value = DBRead["ServerName"].ToString();
                        row[9].Value = DBRead["DelTimeStamp"].ToString();
                        row[10].Value = DBRead["DelUserID"].ToString();
                    }
                }
            }
            catch
            {

            }
            // Runs after the catch, pairing with BeginUpdate above even when reading failed
            // partway.
            SpSh.Document.EndUpdate();
        }
        /// <summary>
        /// Same steps for the FDT table, which has fifteen columns like the cube test table but a
        /// different set after the id.
        /// </summary>
        public static void PopLabFDT(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {

            try
            {

                int i = 0;
                SpSh.Document.BeginUpdate();
                // Clears the previous contents so no rows from an earlier, longer load remain
                // below the new records.
                mWS.GetUsedRange().Clear();

                //Assign Column Name to Excel
                DevExpress.Spreadsheet.Row row = mWS.Rows[0];
                // Index order here must stay identical to the reader assignments below.
                row[0].Value = "xID";
                row[1].Value = "xSource";
                row[2].Value = "xLocation";
                row[3].Value = "xLayer";
                row[4].Value = "xMaxDensity";
                row[5].Value = "xOptimumMoisture";
                row[6].Value = "xRFINo";
                row[7].Value = "xTestingDate";
                row[8].Value = "xTestedBy";
                row[9].Value = "xBD";
                row[10].Value = "xSandWt";
                row[11].Value = "MCName";
                row[12].Value = "ServerName";
                row[13].Value = "DelTimeStamp";
                row[14].Value = "DelUserID";
                mWS.FreezeRows(0);
                //End Assign Column Name to Excel

                SqlCommand DBCommand = new SqlCommand("SELECT * FROM dbo.xDel_PTM_LabFDT WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                // A selected node whose text is shorter than 23 characters throws before the query
                // runs, leaving the sheet with only headers.
                DBCommand.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                DBCommand.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader DBRead = DBCommand.ExecuteReader())
                {
                    while (DBRead.Read())
                    {

                        i = i + 1;
                        row = mWS.Rows[i];
                        // Each record fills indexes 0 to 14; the reader lookup is by name, so the
                        // order in the SELECT result does not matter.
                        row[0].Value = DBRead["xID"].ToString();
                        row[1].Value = DBRead["xSource"].ToString();
                        row[2].Value = DBRead["xLocation"].ToString();
                        row[3].Value = DBRead["xLayer"].ToString();
                        row[4].Value = DBRead["xMaxDensity"].ToString();
                        row[5].Value = DBRead["xOptimumMoisture"].ToString();
                        row[6].Value = DBRead["xRFINo"].ToString();
                        row[7].Value = DBRead["xTestingDate"].ToString();
                        row[8].Value = DBRead["xTestedBy"].ToString();
                        row[9].Value = DBRead["xBD"].ToString();
                        row[10].Value = DBRead["xSandWt"].ToString();
                        row[11].Value = DBRead["MCName"].ToString();
                        row[12].Value = DBRead["ServerName"].ToString();
                        row[13].Value = DBRead["DelTimeStamp"].ToString();
                        row[14].Value = DBRead["DelUserID"].ToString();
                    }
                }
            }
            catch
            {

            }
            // Restores redrawing after the load, whether or not it completed.
            SpSh.Document.EndUpdate();
        }

        /// <summary>
        /// Same steps for the FDT detail table, which has twelve columns, five of them numbered
        /// test columns.
        /// </summary>
        public static void PopLabFDTDetail(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {

            try
            {

                int i = 0;
                SpSh.Document.BeginUpdate();
                // Clears the worksheet before writing, so the shown rows come only from this
                // query.
                mWS.GetUsedRange().Clear();

                //Assign Column Name to Excel
                DevExpress.Spreadsheet.Row row = mWS.Rows[0];
                // Twelve headers, indexes 0 to 11, matching the twelve reader assignments below
                // one to one.
                row[0].Value = "xFDTID";
                row[1].Value = "xTestNos";
                row[2].Value = "xUnit";
                row[3].Value = "xTestNo1";
                row[4].Value = "xTestNo2";
                row[5].Value = "xTestNo3";
                row[6].Value = "xTestNo4";
                row[7].Value = "xTestNo5";
                row[8].Value = "MCName";
                row[9].Value = "ServerName";
                row[10].Value = "DelTimeStamp";
                row[11].Value = "DelUserID";
                mWS.FreezeRows(0);
                //End Assign Column Name to Excel

                SqlCommand DBCommand = new SqlCommand("SELECT * FROM dbo.xDel_PTM_LabFDTDetail WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                // The same selected-node prefix keys this table, so the detail rows shown belong
                // to the same deletion timestamp as the header rows.
                DBCommand.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                DBCommand.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader DBRead = DBCommand.ExecuteReader())
                {
                    while (DBRead.Read())
                    {

                        i = i + 1;
                        row = mWS.Rows[i];
                        // Record n goes to Rows[n]; for example, the fifth record is written to
                        // Rows[5], below four earlier records.
                        row[0].Value = DBRead["xFDTID"].ToString();
                        row[1].Value = DBRead["xTestNos"].ToString();
                        row[2].Value = DBRead["xUnit"].ToString();
                        row[3].Value = DBRead["xTestNo1"].ToString();
                        row[4].Value = DBRead["xTestNo2"].ToString();
                        row[5].Value = DBRead["xTestNo3"].ToString();
                        row[6].Value = DBRead["xTestNo4"].ToString();
                        row[7].Value = DBRead["xTestNo5"].ToString();
                        row[8].Value = DBRead["MCName"].ToString();
                        row[9].Value = DBRead["ServerName"].ToString();
                        row[10].Value = DBRead["DelTimeStamp"].ToString();
                        row[11].Value = DBRead["DelUserID"].ToString();
                    }
                }
            }
            catch
            {

            }
            // Pairs with BeginUpdate above; it follows the catch so it is reached after a
            // swallowed error as well.
            SpSh.Document.EndUpdate();
        }
        /// <summary>
        /// Same steps for the flexural beam table, which has thirteen columns.
        /// </summary>
        public static void PopLabFlexuralBeam(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {

            try
            {

                int i = 0;
                SpSh.Document.BeginUpdate();
                // Clears rows from any previous table shown in this worksheet, since every method
                // here writes into the same mWS passed by the caller.
                mWS.GetUsedRange().Clear();

                //Assign Column Name to Excel
                DevExpress.Spreadsheet.Row row = mWS.Rows[0];
                // Thirteen headers, indexes 0 to 12, matching the reader assignments below in
                // order.
                row[0].Value = "xID";
                row[1].Value = "xDocNo";
                row[2].Value = "xConcreteGrade";
                row[3].Value = "xCementBrand";
                row[4].Value = "xLocation";
                row[5].Value = "xCastingDate";
                row[6].Value = "xTestingDate";
                row[7].Value = "xTestedBy";
                row[8].Value = "xTestingAge";
                row[9].Value = "MCName";
                row[10].Value = "ServerName";
                row[11].Value = "DelTimeStamp";
                row[12].Value = "DelUserID";
                mWS.FreezeRows(0);
                //End Assign Column Name to Excel

                SqlCommand DBCommand = new SqlCommand("SELECT * FROM dbo.xDel_PTM_LabFlexuralBeam WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                // Takes the same 23-character prefix of the selected node's text as the key for
                // DelTimeStamp.
                DBCommand.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                DBCommand.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader DBRead = DBCommand.ExecuteReader())
                {
                    while (DBRead.Read())
                    {

                        i = i + 1;
                        row = mWS.Rows[i];
                        // Values are written as strings, with DBNull becoming an empty cell.
                        row[0].Value = DBRead["xID"].ToString();
                        row[1].Value = DBRead["xDocNo"].ToString();
                        row[2].Value = DBRead["xConcreteGrade"].ToString();
                        row[3].Value = DBRead["xCementBrand"].ToString();
                        row[4].Value = DBRead["xLocation"].ToString();
                        row[5].Value = DBRead["xCastingDate"].ToString();
                        row[6].Value = DBRead["xTestingDate"].ToString();
                        row[7].Value = DBRead["xTestedBy"].ToString();
                        row[8].Value = DBRead["xTestingAge"].ToString();
                        row[9].Value = DBRead["MCName"].ToString();
                        row[10].Value = DBRead["ServerName"].ToString();
                        row[11].Value = DBRead["DelTimeStamp"].ToString();
                        row[12].Value = DBRead["DelUserID"].ToString();
                    }
                }
            }
            catch
            {

            }
            // Resumes redrawing once the sheet holds the header plus every record read before any
            // error.
            SpSh.Document.EndUpdate();
        }

    }
}
