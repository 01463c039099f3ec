/*
 * Five static methods each show the rows of one deleted-record table in a DevExpress worksheet,
 * choosing rows by the text of the node selected in a WinForms TreeView. Every method follows the
 * same steps. It opens a batch update, clears whatever the sheet already holds, writes column
 * names into row 0 and freezes it. It then runs a parameterised SELECT on the given connection and
 * writes each record as text into the following rows. Any exception is silently dropped, and
 * EndUpdate is called after the try/catch, so it runs on both the success and the failure path.
 */
using System;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class PopDelData
    {
        #region PopLabComFatigueElongation

        /// <summary>
        /// Fills mWS with the deleted fatigue-elongation detail rows whose DelTimeStamp matches the
        /// selected tree node. It needs an open DBConn and a selected node whose text has at least
        /// 23 characters. Otherwise the failure is caught and the sheet keeps only the header row,
        /// or nothing if the failure came earlier.
        /// </summary>
        public static void PopLabComFElongationDetail(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Holds the index of the last row written. It starts at the header row, so the
                // first record lands in row 1.
                int mRow = 0;

                // Sbeet View Early Bind Property
                SpSh.Document.BeginUpdate();

                // Clear All previous Data
                mWS.GetUsedRange().Clear();

                // Header cell i carries the same column name that data cell i reads below, so a
                // column added or removed must be changed in both places at the same index.
                Row ColumnHeader = mWS.Rows[0];
                ColumnHeader[0].Value = "xComFEID";
                ColumnHeader[1].Value = "xseivePassingSize";
                ColumnHeader[2].Value = "xseiveRetainedSize";
                ColumnHeader[3].Value = "xTotalWt";
                ColumnHeader[4].Value = "xWtAggPassingOnTk";
                ColumnHeader[5].Value = "xWtAggRetainedOnTk";
                ColumnHeader[6].Value = "xWtAggRetainedOnLen";
                ColumnHeader[7].Value = "MCName";
                ColumnHeader[8].Value = "ServerName";
                ColumnHeader[9].Value = "DelTimeStamp";
                ColumnHeader[10].Value = "DelUserID";

                // Row 0 is frozen so that the header row stays in view while the data rows scroll.
                mWS.FreezeRows(0);

                SqlCommand SQLCMD = new SqlCommand("SELECT * FROM dbo.xDel_PTM_LabComFElongationDetail WHERE " +
                    "DelTimeStamp = @DelTimeStamp", DBConn);
                // Only the first 23 characters of the node text are used as the timestamp, and
                // anything after them is dropped. A null SelectedNode, or text shorter than 23
                // characters, throws here, after the sheet has already been cleared and given its
                // header.
                SQLCMD.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                SQLCMD.CommandType = System.Data.CommandType.Text;

                // The reader is disposed when the block ends, and that also happens when an
                // exception leaves it, so the connection is not left with an open reader. The
                // command itself is not in a using block.
                using (SqlDataReader DataReader = SQLCMD.ExecuteReader())
                {
                    while (DataReader.Read())
                    {
                        // The row index is increased before the write, so with three matching
                        // records the data goes to rows 1, 2 and 3, and no record ever overwrites
                        // the header.
                        mRow = mRow + 1;

                        Row DataRow = mWS.Rows[mRow];
                        // Columns are looked up by name, so the column order of SELECT * does not
                        // matter. A name missing from the table throws, and the catch leaves only
                        // the rows written before that point. Convert.ToString turns a DBNull
                        // value into an empty string, so NULL columns show as blank cells.
                        DataRow[0].Value = Convert.ToString(DataReader["xComFEID"]);
                        DataRow[1].Value = Convert.ToString(DataReader["xseivePassingSize"]);
                        DataRow[2].Value = Convert.ToString(DataReader["xseiveRetainedSize"]);
                        DataRow[3].Value = Convert.ToString(DataReader["xTotalWt"]);
                        DataRow[4].Value = Convert.ToString(DataReader["xWtAggPassingOnTk"]);
                        DataRow[5].Value = Convert.ToString(DataReader["xWtAggRetainedOnTk"]);
                        DataRow[6].Value = Convert.ToString(DataReader["xWtAggRetainedOnLen"]);
                        DataRow[7].Value = Convert.ToString(DataReader["MCName"]);
                        DataRow[8].Value = Convert.ToString(DataReader["ServerName"]);
                        DataRow[9].Value = Convert.ToString(DataReader["DelTimeStamp"]);
                        DataRow[10].Value = Convert.ToString(DataReader["DelUserID"]);

                    }//While_Close

                }//Using_Close

            }//Try_Close
            catch
            {

            }

            // Sheet View Default View
            SpSh.Document.EndUpdate();

        }//mMethod_Close

        #endregion

        #region PopLabComStrengthCC

        /// <summary>
        /// Shows the deleted concrete-strength rows for the selected timestamp, with the same
        /// sequence and the same failure behaviour as the elongation method above. Only the table
        /// and its fourteen columns differ.
        /// </summary>
        public static void PopLabComStrengthCC(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int mRow = 0;

                // Sbeet View Early Bind Property
                SpSh.Document.BeginUpdate();

                // Clear All previous Data
                mWS.GetUsedRange().Clear();

                // This sheet uses fourteen columns, 0 to 13. The four audit columns (machine,
                // server, deletion time and user) always come last, as they do in every method
                // here.
                Row ColumnHeader = mWS.Rows[0];
                ColumnHeader[0].Value = "xID";
                ColumnHeader[1].Value = "xRFINo";
                ColumnHeader[2].Value = "xLocation";
                ColumnHeader[3].Value = "xCastingDate";
                ColumnHeader[4].Value = "xTestingDate";
                ColumnHeader[5].Value = "xSlump";
                ColumnHeader[6].Value = "xGradeOfMix";
                ColumnHeader[7].Value = "xCementContent";
                ColumnHeader[8].Value = "xWCRatio";
                ColumnHeader[9].Value = "xCubeAge";
                ColumnHeader[10].Value = "MCName";
                ColumnHeader[11].Value = "ServerName";
                ColumnHeader[12].Value = "DelTimeStamp";
                ColumnHeader[13].Value = "DelUserID";

                mWS.FreezeRows(0);

                SqlCommand SQLCMD = new SqlCommand("SELECT * FROM dbo.xDel_PTM_LabComStrengthCC WHERE " +
                    "DelTimeStamp = @DelTimeStamp", DBConn);
                // The timestamp goes in as a parameter and is never spliced into the SQL text, so
                // the node text cannot change the query. It is sent as a string, so the match
                // depends on how the server compares that string with the DelTimeStamp column.
                SQLCMD.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                SQLCMD.CommandType = System.Data.CommandType.Text;

                using (SqlDataReader DataReader = SQLCMD.ExecuteReader())
                {
                    while (DataReader.Read())
                    {
                        mRow = mRow + 1;

                        // Each record is written into a whole worksheet row. Values that are dates
                        // or numbers become text through Convert.ToString, so their format follows
                        // the current culture and the cells do not hold numeric or date values.
                        Row DataRow = mWS.Rows[mRow];
                        DataRow[0].Value = Convert.ToString(DataReader["xID"]);
                        DataRow[1].Value = Convert.ToString(DataReader["xRFINo"]);
                        DataRow[2].Value = Convert.ToString(DataReader["xLocation"]);
                        DataRow[3].Value = Convert.ToString(DataReader["xCastingDate"]);
                        DataRow[4].Value = Convert.ToString(DataReader["xTestingDate"]);
                        DataRow[5].Value = Convert.ToString(DataReader["xSlump"]);
                        DataRow[6].Value = Convert.ToString(DataReader["xGradeOfMix"]);
                        DataRow[7].Value = Convert.ToString(DataReader["xCementContent"]);
                        DataRow[8].Value = Convert.ToString(DataReader["xWCRatio"]);
                        DataRow[9].Value = Convert.ToString(DataReader["xCubeAge"]);
                        DataRow[10].Value = Convert.ToString(DataReader["MCName"]);
                        DataRow[11].Value = Convert.ToString(DataReader["ServerName"]);
                        DataRow[12].Value = Convert.ToString(DataReader["DelTimeStamp"]);
                        DataRow[13].Value = Convert.ToString(DataReader["DelUserID"]);

                    }//While_Close

                }//Using_Close

            }//Try_Close
            catch
            {

            }

            // Sheet View Default View
            SpSh.Document.EndUpdate();

        }//mMethod_Close

        #endregion

        #region PopLabComStrengthCCDetail

        /// <summary>
        /// Shows the deleted per-cube strength detail rows for the selected timestamp. Like the
        /// other methods, it replaces anything on mWS, including a wider result left there earlier,
        /// because the used range is cleared first.
        /// </summary>
        public static void PopLabComStrengthCCDetail(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int mRow = 0;

                // Sbeet View Early Bind Property
                SpSh.Document.BeginUpdate();

                // Clear All previous Data
                mWS.GetUsedRange().Clear();

                // Twelve columns, 0 to 11, from the cube identifier through the average strength,
                // followed by the audit columns.
                Row ColumnHeader = mWS.Rows[0];
                ColumnHeader[0].Value = "xComStrengthCCID";
                ColumnHeader[1].Value = "xSlNo";
                ColumnHeader[2].Value = "xCubeWt";
                ColumnHeader[3].Value = "xCubeDimention";
                ColumnHeader[4].Value = "xCubeDensity";
                ColumnHeader[5].Value = "xLoad";
                ColumnHeader[6].Value = "xStrength";
                ColumnHeader[7].Value = "xAvgStrength";
                ColumnHeader[8].Value = "MCName";
                ColumnHeader[9].Value = "ServerName";
                ColumnHeader[10].Value = "DelTimeStamp";
                ColumnHeader[11].Value = "DelUserID";

                mWS.FreezeRows(0);

                SqlCommand SQLCMD = new SqlCommand("SELECT * FROM dbo.xDel_PTM_LabComStrengthCCDetail WHERE " +
                    "DelTimeStamp = @DelTimeStamp", DBConn);
                // When no record matches, the loop below never runs, and the sheet shows only the
                // header. That looks the same as a caught failure after the header was written.
                SQLCMD.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                SQLCMD.CommandType = System.Data.CommandType.Text;

                using (SqlDataReader DataReader = SQLCMD.ExecuteReader())
                {
                    while (DataReader.Read())
                    {
                        mRow = mRow + 1;

                        Row DataRow = mWS.Rows[mRow];
                        // These writes happen inside BeginUpdate, so the control redraws once at
                        // EndUpdate and not once for each cell.
                        DataRow[0].Value = Convert.ToString(DataReader["xComStrengthCCID"]);
                        DataRow[1].Value = Convert.ToString(DataReader["xSlNo"]);
                        DataRow[2].Value = Convert.ToString(DataReader["xCubeWt"]);
                        DataRow[3].Value = Convert.ToString(DataReader["xCubeDimention"]);
                        DataRow[4].Value = Convert.ToString(DataReader["xCubeDensity"]);
                        DataRow[5].Value = Convert.ToString(DataReader["xLoad"]);
                        DataRow[6].Value = Convert.ToString(DataReader["xStrength"]);
                        DataRow[7].Value = Convert.ToString(DataReader["xAvgStrength"]);
                        DataRow[8].Value = Convert.ToString(DataReader["MCName"]);
                        DataRow[9].Value = Convert.ToString(DataReader["ServerName"]);
                        DataRow[10].Value = Convert.ToString(DataReader["DelTimeStamp"]);
                        DataRow[11].Value = Convert.ToString(DataReader["DelUserID"]);

                    }//While_Close

                }//Using_Close

            }//Try_Close
            catch
            {

            }

            // Sheet View Default View
            SpSh.Document.EndUpdate();

        }//mMethod_Close

        #endregion

        #region PopLabConcreteDelivery

        /// <summary>
        /// Shows the deleted concrete-delivery header rows for the selected timestamp, in thirteen
        /// columns. It is called with the same four arguments as the other methods and follows the
        /// same clear, header, query and fill sequence.
        /// </summary>
        public static void PopLabConcreteDelivery(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int mRow = 0;

                // Sbeet View Early Bind Property
                SpSh.Document.BeginUpdate();

                // Clear All previous Data
                mWS.GetUsedRange().Clear();

                // Column 5 here holds the RFI number, while the strength method puts it at column
                // 1. Positions are defined separately in each method and are not shared.
                Row ColumnHeader = mWS.Rows[0];
                ColumnHeader[0].Value = "xID";
                ColumnHeader[1].Value = "xLocation";
                ColumnHeader[2].Value = "xTypeofStructure";
                ColumnHeader[3].Value = "xPartofStructure";
                ColumnHeader[4].Value = "xGradeofConcrete";
                ColumnHeader[5].Value = "xRFINo";
                ColumnHeader[6].Value = "xDeliveryDate";
                ColumnHeader[7].Value = "xRequiredQuantity";
                ColumnHeader[8].Value = "xMethodofPour";
                ColumnHeader[9].Value = "MCName";
                ColumnHeader[10].Value = "ServerName";
                ColumnHeader[11].Value = "DelTimeStamp";
                ColumnHeader[12].Value = "DelUserID";

                mWS.FreezeRows(0);

                SqlCommand SQLCMD = new SqlCommand("SELECT * FROM dbo.xDel_PTM_LabConcreteDelivery WHERE " +
                    "DelTimeStamp = @DelTimeStamp", DBConn);
                // If DBConn is closed, or already has another reader open, ExecuteReader below
                // throws. The empty catch then hides the error, leaving the header row as the only
                // output.
                SQLCMD.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                SQLCMD.CommandType = System.Data.CommandType.Text;

                using (SqlDataReader DataReader = SQLCMD.ExecuteReader())
                {
                    while (DataReader.Read())
                    {
                        mRow = mRow + 1;

                        Row DataRow = mWS.Rows[mRow];
                        DataRow[0].Value = Convert.ToString(DataReader["xID"]);
                        DataRow[1].Value = Convert.ToString(DataReader["xLocation"]);
                        DataRow[2].Value = Convert.ToString(DataReader["xTypeofStructure"]);
                        DataRow[3].Value = Convert.ToString(DataReader["xPartofStructure"]);
                        DataRow[4].Value = Convert.ToString(DataReader["xGradeofConcrete"]);
                        DataRow[5].Value = Convert.ToString(DataReader["xRFINo"]);
                        // The delivery date is written as text through the current culture's
                        // default conversion, so its display can change between machines.
                        DataRow[6].Value = Convert.ToString(DataReader["xDeliveryDate"]);
                        DataRow[7].Value = Convert.ToString(DataReader["xRequiredQuantity"]);
                        DataRow[8].Value = Convert.ToString(DataReader["xMethodofPour"]);
                        DataRow[9].Value = Convert.ToString(DataReader["MCName"]);
                        DataRow[10].Value = Convert.ToString(DataReader["ServerName"]);
                        DataRow[11].Value = Convert.ToString(DataReader["DelTimeStamp"]);
                        DataRow[12].Value = Convert.ToString(DataReader["DelUserID"]);

                    }//While_Close

                }//Using_Close

            }//Try_Close
            catch
            {

            }

            // Sheet View Default View
            SpSh.Document.EndUpdate();

        }//mMethod_Close

        #endregion

        #region PopLabConcreteDeliveryDetail

        /// <summary>
        /// Shows the deleted concrete-delivery detail rows for the selected timestamp. With
        /// seventeen columns, 0 to 16, it is the widest of the five sheets, and each record fills
        /// one row.
        /// </summary>
        public static void PopLabConcreteDeliveryDetail(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int mRow = 0;

                // Sbeet View Early Bind Property
                SpSh.Document.BeginUpdate();

                // Clear All previous Data
                mWS.GetUsedRange().Clear();

                // Seventeen header cells, matching the seventeen reads in the loop. The audit
                // columns take indexes 13 to 16.
                Row ColumnHeader = mWS.Rows[0];
                ColumnHeader[0].Value = "xConcreteID";
                ColumnHeader[1].Value = "xSrNo";
                ColumnHeader[2].Value = "xTMNo";
                ColumnHeader[3].Value = "xdispachTime";
                ColumnHeader[4].Value = "xReceivingTime";
                ColumnHeader[5].Value = "xSlumpValueBatchingPlant";
                ColumnHeader[6].Value = "xSlumpValueSite";
                ColumnHeader[7].Value = "xPouringTimeStart";
                ColumnHeader[8].Value = "xPouringTimeFinish";
                ColumnHeader[9].Value = "xQuantity";
                ColumnHeader[10].Value = "xCumulativeQuantity";
                ColumnHeader[11].Value = "xNoofCubeCasted";
                ColumnHeader[12].Value = "xRemarks";
                ColumnHeader[13].Value = "MCName";
                ColumnHeader[14].Value = "ServerName";
                ColumnHeader[15].Value = "DelTimeStamp";
                ColumnHeader[16].Value = "DelUserID";

                mWS.FreezeRows(0);

                SqlCommand SQLCMD = new SqlCommand("SELECT * FROM dbo.xDel_PTM_LabConcreteDeliveryDetail WHERE " +
                    "DelTimeStamp = @DelTimeStamp", DBConn);
                // The same 23-character slice of the node text is used here. All five methods
                // therefore read the same deletion timestamp from one selected node.
                SQLCMD.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                SQLCMD.CommandType = System.Data.CommandType.Text;

                using (SqlDataReader DataReader = SQLCMD.ExecuteReader())
                {
                    while (DataReader.Read())
                    {
                        mRow = mRow + 1;

                        Row DataRow = mWS.Rows[mRow];
                        DataRow[0].Value = Convert.ToString(DataReader["xConcreteID"]);
                        DataRow[1].Value = Convert.ToString(DataReader["xSrNo"]);
                        DataRow[2].Value = Convert.ToString(DataReader["xTMNo"]);
                        DataRow[3].Value = Convert.ToString(DataReader["xdispachTime"]);
                        DataRow[4].Value = Convert.ToString(DataReader["xReceivingTime"]);
                        DataRow[5].Value = Convert.ToString(DataReader["xSlumpValueBatchingPlant"]);
                        DataRow[6].Value = Convert.ToString(DataReader["xSlumpValueSite"]);
                        DataRow[7].Value = Convert.ToString(DataReader["xPouringTimeStart"]);
                        DataRow[8].Value = Convert.ToString(DataReader["xPouringTimeFinish"]);
                        DataRow[9].Value = Convert.ToString(DataReader["xQuantity"]);
                        DataRow[10].Value = Convert.ToString(DataReader["xCumulativeQuantity"]);
                        DataRow[11].Value = Convert.ToString(DataReader["xNoofCubeCasted"]);
                        DataRow[12].Value = Convert.ToString(DataReader["xRemarks"]);
                        DataRow[13].Value = Convert.ToString(DataReader["MCName"]);
                        DataRow[14].Value = Convert.ToString(DataReader["ServerName"]);
                        DataRow[15].Value = Convert.ToString(DataReader["DelTimeStamp"]);
                        // This is the last cell for each record. If an exception stops the loop
                        // partway, the rows before it stay on the sheet and EndUpdate still runs
                        // after the catch.
                        DataRow[16].Value = Convert.ToString(DataReader["DelUserID"]);

                    }//While_Close

                }//Using_Close

            }//Try_Close
            catch
            {

            }

            // Sheet View Default View
            SpSh.Document.EndUpdate();

        }//mMethod_Close

        #endregion
    }
}
