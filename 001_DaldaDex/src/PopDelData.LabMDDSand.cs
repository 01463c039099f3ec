/*
 * Fills a worksheet with rows from one deleted-record table, picked by the timestamp shown on the
 * selected tree node. The five methods follow the same path: pause the control's redraw, wipe the
 * sheet, write a header row of column names, query one xDel_PTM table for rows whose DelTimeStamp
 * equals the first 23 characters of the selected node's text, then copy each record into the next
 * row. The caller passes in the connection, the tree, the control and the target worksheet, and no
 * state is kept between calls. Any exception quietly ends the fill, and the redraw is resumed in
 * every case.
 */
using System;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using Microsoft.Data.SqlClient;

namespace DaldaDex
{
    public partial class PopDelData
    {
        /// <summary>
        /// Lists the LLC final detail rows deleted at the selected timestamp, twelve columns wide.
        /// Row 0 holds the headers and each record gets a row of its own below it.
        /// </summary>
        public static void PopLabLLCFinalDetail(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                // Row counter. It stays at 0 for the header row and is raised before each record
                // is written, so the first record lands in row 1.
                System.Int32 I=0;
                // Batches every cell write so the control redraws once. The matching EndUpdate
                // sits after the catch, so it runs even when the query fails.
                SpSh.Document.BeginUpdate();
                // Clears the previous fill, so a smaller result does not leave stale rows below
                // the new ones.
                mWS.GetUsedRange().Clear();
                Row TRow = mWS.Rows[0];
                // The header labels repeat the column names read further down, in the same order,
                // so each heading sits over its own data.
                TRow[0].Value = "xLLCFinalID";
                TRow[1].Value = "xDeterminationNo";
                TRow[2].Value = "xLiquidLimit1";
                TRow[3].Value = "xLiquidLimit2";
                TRow[4].Value = "xLiquidLimit3";
                TRow[5].Value = "xLiquidLimit4";
                TRow[6].Value = "xPlasticLimit1";
                TRow[7].Value = "xPlasticLimit2";
                TRow[8].Value = "MCName";
                TRow[9].Value = "ServerName";
                TRow[10].Value = "DelTimeStamp";
                TRow[11].Value = "DelUserID";
                // Freezes the top row, which keeps the headers in view while scrolling through the
                // records.
                mWS.FreezeRows(0);
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_LabLLCFinalDetail WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                // Only the first 23 characters of the node text are compared. If the text is
                // shorter, Substring throws, the catch swallows it, and the sheet is left with
                // headers only. With no node selected, a null reference ends the fill the same
                // way.
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0,23));
                cmd.CommandType = System.Data.CommandType.Text;
                // ExecuteReader needs DBConn to be open already. The using block closes the reader
                // after the loop, which frees the connection for the next query.
                using (var objRdr = cmd.ExecuteReader())
                {
                    while (objRdr.Read())
                    {
                        I += 1;
                        Row CRow = mWS.Rows[I];
                        // Each value is written through ToString, so cells hold text rather than
                        // numbers or dates, and a database NULL becomes an empty cell.
                        CRow[0].Value = objRdr["xLLCFinalID"].ToString();
                        CRow[1].Value = objRdr["xDeterminationNo"].ToString();
                        CRow[2].Value = objRdr["xLiquidLimit1"].ToString();
                        CRow[3].Value = objRdr["xLiquidLimit2"].ToString();
                        CRow[4].Value = objRdr["xLiquidLimit3"].ToString();
                        CRow[5].Value = objRdr["xLiquidLimit4"].ToString();
                        CRow[6].Value = objRdr["xPlasticLimit1"].ToString();
                        CRow[7].Value = objRdr["xPlasticLimit2"].ToString();
                        CRow[8].Value = objRdr["MCName"].ToString();
                        CRow[9].Value = objRdr["ServerName"].ToString();
                        CRow[10].Value = objRdr["DelTimeStamp"].ToString();
                        CRow[11].Value = objRdr["DelUserID"].ToString();
                    }
                }
            }
            catch
            {
            }
            // Runs after the try whether it finished or failed, so the control never stays in
            // update mode. Rows written before a failure, such as a column name the reader lacks,
            // remain on the sheet.
            SpSh.Document.EndUpdate();
        }

        /// <summary>
        /// Same steps as the LLC detail fill, here for the MDD final table with fourteen columns.
        /// The header at each index must match the reader column written at that index below.
        /// </summary>
        public static void PopLabMDDFinal(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                System.Int32 I=0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row TRow = mWS.Rows[0];
                TRow[0].Value = "xID";
                TRow[1].Value = "xSampleNo";
                TRow[2].Value = "xSource";
                TRow[3].Value = "xLocation";
                TRow[4].Value = "xMaterialType";
                TRow[5].Value = "xMouldWt";
                TRow[6].Value = "xTestingDate";
                TRow[7].Value = "xTestedBy";
                TRow[8].Value = "xSamplingDate";
                TRow[9].Value = "xMouldVol";
                TRow[10].Value = "MCName";
                TRow[11].Value = "ServerName";
                TRow[12].Value = "DelTimeStamp";
                TRow[13].Value = "DelUserID";
                mWS.FreezeRows(0);
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_LabMDDFinal WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                // The same 23-character prefix of the selected node picks the rows. A missing node
                // or short node text ends the fill with only the header row in place.
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0,23));
                cmd.CommandType = System.Data.CommandType.Text;
                using (var objRdr = cmd.ExecuteReader())
                {
                    while (objRdr.Read())
                    {
                        // The counter moves to the next row before anything is written, so row 0
                        // is never overwritten by data.
                        I += 1;
                        Row CRow = mWS.Rows[I];
                        CRow[0].Value = objRdr["xID"].ToString();
                        CRow[1].Value = objRdr["xSampleNo"].ToString();
                        CRow[2].Value = objRdr["xSource"].ToString();
                        CRow[3].Value = objRdr["xLocation"].ToString();
                        CRow[4].Value = objRdr["xMaterialType"].ToString();
                        CRow[5].Value = objRdr["xMouldWt"].ToString();
                        // Date columns such as xTestingDate and xSamplingDate arrive as their
                        // ToString text, so how they look follows the current culture rather than
                        // a cell date format.
                        CRow[6].Value = objRdr["xTestingDate"].ToString();
                        CRow[7].Value = objRdr["xTestedBy"].ToString();
                        CRow[8].Value = objRdr["xSamplingDate"].ToString();
                        CRow[9].Value = objRdr["xMouldVol"].ToString();
                        CRow[10].Value = objRdr["MCName"].ToString();
                        CRow[11].Value = objRdr["ServerName"].ToString();
                        CRow[12].Value = objRdr["DelTimeStamp"].ToString();
                        CRow[13].Value = objRdr["DelUserID"].ToString();
                    }
                }
            }
            catch
            {
            }
            // Pairs with the BeginUpdate above even when the reader or a column lookup threw
            // partway through the loop.
            SpSh.Document.EndUpdate();
        }

        /// <summary>
        /// Fills the MDD final detail rows, thirteen columns wide, with six test value columns
        /// between the unit and the machine name.
        /// </summary>
        public static void PopLabMDDFinalDetail(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                System.Int32 I=0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row TRow = mWS.Rows[0];
                TRow[0].Value = "xMDDFinalID";
                TRow[1].Value = "xDescription";
                TRow[2].Value = "xUnit";
                TRow[3].Value = "xTestNo1";
                TRow[4].Value = "xTestNo2";
                TRow[5].Value = "xTestNo3";
                TRow[6].Value = "xTestNo4";
                TRow[7].Value = "xTestNo5";
                TRow[8].Value = "xTestNo6";
                TRow[9].Value = "MCName";
                TRow[10].Value = "ServerName";
                TRow[11].Value = "DelTimeStamp";
                TRow[12].Value = "DelUserID";
                mWS.FreezeRows(0);
                // Only the table name differs from the other methods' queries. The timestamp is
                // passed as a parameter rather than joined into the SQL text.
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_LabMDDFinalDetail WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0,23));
                cmd.CommandType = System.Data.CommandType.Text;
                using (var objRdr = cmd.ExecuteReader())
                {
                    while (objRdr.Read())
                    {
                        // A result with no matching records never enters this loop, so the sheet
                        // keeps just the header row.
                        I += 1;
                        Row CRow = mWS.Rows[I];
                        // Indexing the reader by name means the SELECT * column order does not
                        // matter. A column missing from the table throws here and stops the fill
                        // at the current row.
                        CRow[0].Value = objRdr["xMDDFinalID"].ToString();
                        CRow[1].Value = objRdr["xDescription"].ToString();
                        CRow[2].Value = objRdr["xUnit"].ToString();
                        CRow[3].Value = objRdr["xTestNo1"].ToString();
                        CRow[4].Value = objRdr["xTestNo2"].ToString();
                        CRow[5].Value = objRdr["xTestNo3"].ToString();
                        CRow[6].Value = objRdr["xTestNo4"].ToString();
                        CRow[7].Value = objRdr["xTestNo5"].ToString();
                        CRow[8].Value = objRdr["xTestNo6"].ToString();
                        CRow[9].Value = objRdr["MCName"].ToString();
                        CRow[10].Value = objRdr["ServerName"].ToString();
                        CRow[11].Value = objRdr["DelTimeStamp"].ToString();
                        CRow[12].Value = objRdr["DelUserID"].ToString();
                    }
                }
            }
            catch
            {
            }
            // Resumes drawing once, after all rows are in place or the fill has stopped early.
            SpSh.Document.EndUpdate();
        }

        /// <summary>
        /// Fills the sand gradation rows, the widest sheet of the five at fifteen columns. Its
        /// source, location and date columns are all written as text.
        /// </summary>
        public static void PopLabSandGradetion(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                System.Int32 I=0;
                SpSh.Document.BeginUpdate();
                // A clear is needed here too, since a previous fill of a wider or longer table
                // would otherwise leave cells past column 14 or past the last new row.
                mWS.GetUsedRange().Clear();
                Row TRow = mWS.Rows[0];
                TRow[0].Value = "xID";
                TRow[1].Value = "xSampleNo";
                TRow[2].Value = "xLocation";
                TRow[3].Value = "xSource";
                TRow[4].Value = "xProposedUse";
                TRow[5].Value = "xSampleWt";
                TRow[6].Value = "xSamplingDate";
                TRow[7].Value = "xTestingDate";
                TRow[8].Value = "xTestedBy";
                TRow[9].Value = "xSampledBy";
                TRow[10].Value = "xDocNo";
                TRow[11].Value = "MCName";
                TRow[12].Value = "ServerName";
                TRow[13].Value = "DelTimeStamp";
                TRow[14].Value = "DelUserID";
                mWS.FreezeRows(0);
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_LabSandGradetion WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                // The selected node's text is trimmed to 23 characters before being sent, so any
                // text after that prefix plays no part in the match.
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0,23));
                cmd.CommandType = System.Data.CommandType.Text;
                using (var objRdr = cmd.ExecuteReader())
                {
                    while (objRdr.Read())
                    {
                        I += 1;
                        Row CRow = mWS.Rows[I];
                        CRow[0].Value = objRdr["xID"].ToString();
                        CRow[1].Value = objRdr["xSampleNo"].ToString();
                        CRow[2].Value = objRdr["xLocation"].ToString();
                        CRow[3].Value = objRdr["xSource"].ToString();
                        CRow[4].Value = objRdr["xProposedUse"].ToString();
                        CRow[5].Value = objRdr["xSampleWt"].ToString();
                        CRow[6].Value = objRdr["xSamplingDate"].ToString();
                        CRow[7].Value = objRdr["xTestingDate"].ToString();
                        CRow[8].Value = objRdr["xTestedBy"].ToString();
                        CRow[9].Value = objRdr["xSampledBy"].ToString();
                        CRow[10].Value = objRdr["xDocNo"].ToString();
                        CRow[11].Value = objRdr["MCName"].ToString();
                        CRow[12].Value = objRdr["ServerName"].ToString();
                        CRow[13].Value = objRdr["DelTimeStamp"].ToString();
                        CRow[14].Value = objRdr["DelUserID"].ToString();
                    }
                }
            }
            catch
            {
            }
            // Runs outside the try, so the control leaves update mode even when the query or a
            // cell write throws.
            SpSh.Document.EndUpdate();
        }

        /// <summary>
        /// Fills the sand gradation detail rows, thirteen columns wide, with sieve size, retained
        /// weights, percentages and three limit zone columns per record.
        /// </summary>
        public static void PopLabSandGradetionDetail(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                System.Int32 I=0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row TRow = mWS.Rows[0];
                TRow[0].Value = "xSandGradetionID";
                TRow[1].Value = "xSieveSize";
                TRow[2].Value = "xWtRet";
                TRow[3].Value = "xCumWtRet";
                TRow[4].Value = "xPerRet";
                TRow[5].Value = "xPerPassing";
                TRow[6].Value = "xSpcLimitZone1";
                TRow[7].Value = "xSpcLimitZone2";
                TRow[8].Value = "xSpcLimitZone3";
                TRow[9].Value = "MCName";
                TRow[10].Value = "ServerName";
                TRow[11].Value = "DelTimeStamp";
                TRow[12].Value = "DelUserID";
                mWS.FreezeRows(0);
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_LabSandGradetionDetail WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                // A node whose first 23 characters match no stored DelTimeStamp just returns an
                // empty reader, leaving the header row alone on the sheet.
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0,23));
                cmd.CommandType = System.Data.CommandType.Text;
                using (var objRdr = cmd.ExecuteReader())
                {
                    while (objRdr.Read())
                    {
                        I += 1;
                        // Rows follow the order the reader returns. The query has no ORDER BY, so
                        // that order is whatever the server gives.
                        Row CRow = mWS.Rows[I];
                        CRow[0].Value = objRdr["xSandGradetionID"].ToString();
                        CRow[1].Value = objRdr["xSieveSize"].ToString();
                        CRow[2].Value = objRdr["xWtRet"].ToString();
                        CRow[3].Value = objRdr["xCumWtRet"].ToString();
                        CRow[4].Value = objRdr["xPerRet"].ToString();
                        CRow[5].Value = objRdr["xPerPassing"].ToString();
                        CRow[6].Value = objRdr["xSpcLimitZone1"].ToString();
                        CRow[7].Value = objRdr["xSpcLimitZone2"].ToString();
                        CRow[8].Value = objRdr["xSpcLimitZone3"].ToString();
                        CRow[9].Value = objRdr["MCName"].ToString();
                        CRow[10].Value = objRdr["ServerName"].ToString();
                        CRow[11].Value = objRdr["DelTimeStamp"].ToString();
                        CRow[12].Value = objRdr["DelUserID"].ToString();
                    }
                }
            }
            catch
            {
            }
            // Closes the update batch opened at the start, whether the loop ended normally or
            // through the empty catch.
            SpSh.Document.EndUpdate();
        }



    }
}
