/*
 * Fills a worksheet in a DevExpress spreadsheet control with the full contents of one SQL Server
 * table, with one static method per table. Every method follows the same two phases: it runs
 * SELECT * through an already-open connection and copies each row into a CQBClasses object in a
 * list, then it rewrites the sheet inside a BeginUpdate/EndUpdate pair. In that second phase it
 * clears the old content, writes column names in row 0, freezes the top row and writes one row per
 * record from row 1 down. Errors are not passed to the caller; the exception message is shown in a
 * message box.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class PopDataViewer
    {
        /// <summary>
        /// Loads every row of dbo.PTM_MoApp_Message into mWS with the columns xID, UserId, xMessage
        /// and CreatedDate. DBConn must already be open, because the method neither opens nor
        /// closes it. SpSh must be the control that owns mWS so that the update batching covers the
        /// writes to the sheet.
        /// </summary>
        public static void PopMoAppMessage(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // All rows are buffered here first, so the reader is closed before any cell is
                // changed and a failed query leaves the sheet as it was.
                List<MoApp_Message> lstMoApp_Message = new List<MoApp_Message>();

                // SELECT * is read by column name below, so the column order in the table does not
                // matter, but every named column must exist or the indexer throws.
                SqlCommand command = new SqlCommand("SELECT * FROM dbo.PTM_MoApp_Message", DBConn);
                command.CommandType = System.Data.CommandType.Text;
                // The using block closes the reader even when a conversion throws partway through
                // the rows.
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        MoApp_Message moAppMessage = new MoApp_Message();

                        if (reader["xID"] != null)
                        {
                            // The value goes through its text form before conversion, so a NULL
                            // xID reaches Convert.ToInt32 as an empty string and throws a
                            // FormatException. The catch then reports it and the sheet keeps its
                            // earlier content.
                            moAppMessage.xID = Convert.ToInt32(reader["xID"].ToString());
                        }
                        if (reader["UserId"] != null)
                        {
                            moAppMessage.xUserId = reader["UserId"].ToString();
                        }
                        if (reader["xMessage"] != null)
                        {
                            moAppMessage.xMessage = reader["xMessage"].ToString();
                        }
                        if (reader["CreatedDate"] != null)
                        {
                            // CreatedDate is kept as text, so the sheet shows whatever the value's
                            // ToString produces under the current culture, and the cell is not a
                            // real date.
                            moAppMessage.CreatedDate = reader["CreatedDate"].ToString();
                        }
                        lstMoApp_Message.Add(moAppMessage);

                    }
                }

                // rowNum is the zero-based worksheet row index. Row 0 holds the header, so the
                // loop increments it before each write, and record i lands in row i + 1.
                int rowNum = 0;
                // Batches the following sheet edits so the control refreshes once at EndUpdate in
                // the finally block instead of once per cell.
                SpSh.Document.BeginUpdate();
                // Clearing the used range removes everything left by the previous table. Without
                // it, loading 10 rows over an earlier 50-row table would leave rows 11 to 50 and
                // any extra columns still visible.
                mWS.GetUsedRange().Clear();
                Row hdrRow = mWS.Rows[0];

                // The header text is the database column name, so this column reads "UserId" even
                // though the object property is xUserId.
                hdrRow[0].Value = "xID";
                hdrRow[1].Value = "UserId";
                hdrRow[2].Value = "xMessage";
                hdrRow[3].Value = "CreatedDate";

                // Freezes at row offset 0, which is the header row, so it stays at the top while
                // the data rows scroll.
                mWS.FreezeRows(0);

                // An empty table leaves only the header row. For three records, rowNum takes the
                // values 1, 2 and 3.
                for (int i = 0; i < lstMoApp_Message.Count; i++)
                {
                    rowNum = rowNum + 1;
                    Row excelRow = mWS.Rows[rowNum];

                    // xID is an int, so this cell holds a number. The other three cells receive
                    // strings and are stored as text.
                    excelRow[0].Value = lstMoApp_Message[i].xID;
                    excelRow[1].Value = lstMoApp_Message[i].xUserId;
                    excelRow[2].Value = lstMoApp_Message[i].xMessage;
                    excelRow[3].Value = lstMoApp_Message[i].CreatedDate;
                }


            }
            catch (Exception ex)
            {
                // The exception is swallowed after the message is shown, so the caller cannot tell
                // that the load failed, and a failure during the write loop can leave the sheet
                // partly filled.
                MessageBox.Show(ex.Message);
            }

            finally
            {
                // Runs on success and on failure alike, so the control is released from batch mode
                // after the rewrite.
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Loads dbo.PTM_MoApp_UserForm into mWS as three columns, using the same read-then-rewrite
        /// sequence as PopMoAppMessage.
        /// </summary>
        public static void PopUserForm(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                List<MoApp_UserForm> lstUserForm = new List<MoApp_UserForm>();

                // The columns read here are xID, xUserId and xFormId. A rename of any of them in
                // the table makes the indexer throw, and the error is shown through the catch.
                SqlCommand command = new SqlCommand("SELECT * FROM dbo.PTM_MoApp_UserForm", DBConn);
                command.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        MoApp_UserForm moApp_UserForm = new MoApp_UserForm();

                        if (reader["xID"] != null)
                        {
                            moApp_UserForm.xID = Convert.ToInt32(reader["xID"].ToString());
                        }
                        // Here the database column itself is named xUserId, unlike the UserId
                        // column of the message table.
                        if (reader["xUserId"] != null)
                        {
                            moApp_UserForm.xUserId = reader["xUserId"].ToString();
                        }
                        if (reader["xFormId"] != null)
                        {
                            moApp_UserForm.xFormId = reader["xFormId"].ToString();
                        }
                        lstUserForm.Add(moApp_UserForm);

                    }
                }

                // The header occupies row 0, and each record's row index is its list position plus
                // one.
                int rowNum = 0;
                SpSh.Document.BeginUpdate();
                // Clearing comes after the reader loop, so a query error leaves the previous table
                // on screen.
                mWS.GetUsedRange().Clear();
                Row hdrRow = mWS.Rows[0];

                hdrRow[0].Value = "xID";
                hdrRow[1].Value = "xUserId";
                hdrRow[2].Value = "xFormId";

                mWS.FreezeRows(0);

                // The column order written here must match the header order above. Adding a field
                // means extending both.
                for (int i = 0; i < lstUserForm.Count; i++)
                {
                    rowNum = rowNum + 1;
                    Row excelRow = mWS.Rows[rowNum];

                    excelRow[0].Value = lstUserForm[i].xID;
                    excelRow[1].Value = lstUserForm[i].xUserId;
                    excelRow[2].Value = lstUserForm[i].xFormId;

                }


            }
            catch (Exception ex)
            {
                // The message box replaces any return value, so callers continue as though the
                // sheet were loaded.
                MessageBox.Show(ex.Message);
            }

            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Loads dbo.PTM_LabAIVFinal into mWS as seven text columns. Unlike the MoApp tables, xID
        /// is kept as a string, so no numeric conversion can fail while the rows are read.
        /// </summary>
        public static void PopLabAIVFinal(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                List<LTAIVFinal> lstLTAIVFinal = new List<LTAIVFinal>();

                // Every column of this table is copied as text, so dates and identifiers appear in
                // the sheet exactly as their ToString output.
                SqlCommand command = new SqlCommand("SELECT * FROM dbo.PTM_LabAIVFinal", DBConn);
                command.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // One LTAIVFinal object is built per database row and added to the list in
                        // reader order. There is no ORDER BY, so the row order is whatever SQL
                        // Server returns.
                        LTAIVFinal l = new LTAIVFinal();

                        if (reader["xID"] != null)
                        {
                            l.xID = reader["xID"].ToString();
                        }
                        if (reader["xSource"] != null)
                        {
                            l.xSource = reader["xSource"].ToString();
                        }
                        if (reader["xLocation"] != null)
                        {
                            l.xLocation = reader["xLocation"].ToString();
                        }
                        if (reader["xSamplingDate"] != null)
                        {
                            // xSamplingDate and xTestingDate remain strings. Sorting those columns
                            // in the spreadsheet is therefore textual rather than chronological.
                            l.xSamplingDate = reader["xSamplingDate"].ToString();
                        }
                        if (reader["xTestingDate"] != null)
                        {
                            l.xTestingDate = reader["xTestingDate"].ToString();
                        }
                        if (reader["xProposedUse"] != null)
                        {
                            l.xProposedUse = reader["xProposedUse"].ToString();
                        }
                        if (reader["xTestedBy"] != null)
                        {
                            l.xTestedBy = reader["xTestedBy"].ToString();
                        }
                        lstLTAIVFinal.Add(l);

                    }
                }

                // BeginUpdate is placed after the data has been fully read, so the control is only
                // frozen while cells are being written.
                int rowNum = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row hdrRow = mWS.Rows[0];

                hdrRow[0].Value = "xID";
                hdrRow[1].Value = "xSource";
                hdrRow[2].Value = "xLocation";
                hdrRow[3].Value = "xSamplingDate";
                hdrRow[4].Value = "xTestingDate";
                hdrRow[5].Value = "xProposedUse";
                hdrRow[6].Value = "xTestedBy";

                // Column A ends up holding xID values under a frozen header row.
                mWS.FreezeRows(0);

                for (int i = 0; i < lstLTAIVFinal.Count; i++)
                {
                    rowNum = rowNum + 1;
                    Row excelRow = mWS.Rows[rowNum];

                    // Each index pairs with the header cell of the same index. Columns 0 to 6 run
                    // from xID to xTestedBy.
                    excelRow[0].Value = lstLTAIVFinal[i].xID;
                    excelRow[1].Value = lstLTAIVFinal[i].xSource;
                    excelRow[2].Value = lstLTAIVFinal[i].xLocation;
                    excelRow[3].Value = lstLTAIVFinal[i].xSamplingDate;
                    excelRow[4].Value = lstLTAIVFinal[i].xTestingDate;
                    excelRow[5].Value = lstLTAIVFinal[i].xProposedUse;
                    excelRow[6].Value = lstLTAIVFinal[i].xTestedBy;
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
        /// Loads dbo.PTM_LabAIVFinalDetail into mWS with two text columns and three numeric trial
        /// columns.
        /// </summary>
        public static void PopLabAIVFinalDetail(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                List<LTAIVFinalDetail> lstLTAIVFinalDetail = new List<LTAIVFinalDetail>();

                SqlCommand command = new SqlCommand("SELECT * FROM dbo.PTM_LabAIVFinalDetail", DBConn);
                command.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        LTAIVFinalDetail l = new LTAIVFinalDetail();

                        if (reader["xAIVFinalID"] != null)
                        {
                            l.xAIVFinalID = reader["xAIVFinalID"].ToString();
                        }
                        if (reader["xDescription"] != null)
                        {
                            l.xDescription = reader["xDescription"].ToString();
                        }
                        if (reader["xTrial1"] != DBNull.Value)
                        {
                            // The number makes a round trip through a string under the current
                            // culture. For example, a stored 2.5 becomes "2.5" or "2,5" and is
                            // parsed back with the same culture.
                            l.xTrial1 =Convert.ToDouble(reader["xTrial1"].ToString());
                        }
                        if (reader["xTrial2"] != DBNull.Value)
                        {
                            l.xTrial2 =Convert.ToDouble(reader["xTrial2"].ToString());
                        }
                        if (reader["xTrial3"] != DBNull.Value)
                        {
                            l.xTrial3 =Convert.ToDouble(reader["xTrial3"].ToString());
                        }
                        lstLTAIVFinalDetail.Add(l);

                    }
                }

                // The same layout applies here: header in row 0 and detail records from row 1.
                int rowNum = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row hdrRow = mWS.Rows[0];

                hdrRow[0].Value = "xAIVFinalID";
                hdrRow[1].Value = "xDescription";
                hdrRow[2].Value = "xTrial1";
                hdrRow[3].Value = "xTrial2";
                hdrRow[4].Value = "xTrial3";

                mWS.FreezeRows(0);

                for (int i = 0; i < lstLTAIVFinalDetail.Count; i++)
                {
                    rowNum = rowNum + 1;
                    Row excelRow = mWS.Rows[rowNum];

                    excelRow[0].Value = lstLTAIVFinalDetail[i].xAIVFinalID;
                    excelRow[1].Value = lstLTAIVFinalDetail[i].xDescription;
                    // The trial values are written as numbers, so spreadsheet formulas can use
                    // them directly. A NULL trial shows whatever default the object held.
                    excelRow[2].Value = lstLTAIVFinalDetail[i].xTrial1;
                    excelRow[3].Value = lstLTAIVFinalDetail[i].xTrial2;
                    excelRow[4].Value = lstLTAIVFinalDetail[i].xTrial3;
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
        /// Reads dbo.PTM_LabComFElongation into LTFIEIFinal objects and writes seven text columns
        /// to mWS.
        /// </summary>
        public static void PopLabComFElongation(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // The list type is LTFIEIFinal, while the table queried is PTM_LabComFElongation.
                // The pairing is set only by this method.
                List<LTFIEIFinal> lstLTFIEIFinal = new List<LTFIEIFinal>();

                SqlCommand command = new SqlCommand("SELECT * FROM dbo.PTM_LabComFElongation", DBConn);
                command.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        LTFIEIFinal l = new LTFIEIFinal();

                        if (reader["xID"] != null)
                        {
                            l.xID = reader["xID"].ToString();
                        }
                        if (reader["xSource"] != null)
                        {
                            l.xSource = reader["xSource"].ToString();
                        }
                        // xChainage is copied as text, so any numeric formatting comes from the
                        // database value's ToString.
                        if (reader["xChainage"] != null)
                        {
                            l.xChainage = reader["xChainage"].ToString();
                        }
                        if (reader["xSamplingLocation"] != null)
                        {
                            l.xSamplingLocation = reader["xSamplingLocation"].ToString();
                        }
                        if (reader["xSamplingDate"] != null)
                        {
                            l.xSamplingDate = reader["xSamplingDate"].ToString();
                        }
                        if (reader["xTestingDate"] != null)
                        {
                            l.xTestingDate = reader["xTestingDate"].ToString();
                        }
                        if (reader["xProposedUse"] != null)
                        {
                            l.xProposedUse = reader["xProposedUse"].ToString();
                        }
                        lstLTFIEIFinal.Add(l);

                    }
                }

                int rowNum = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row hdrRow = mWS.Rows[0];

                hdrRow[0].Value = "xID";
                hdrRow[1].Value = "xSource";
                hdrRow[2].Value = "xChainage";
                hdrRow[3].Value = "xSamplingLocation";
                hdrRow[4].Value = "xSamplingDate";
                hdrRow[5].Value = "xTestingDate";
                hdrRow[6].Value = "xProposedUse";

                mWS.FreezeRows(0);

                // Columns 0 to 6 follow the header order from xID to xProposedUse.
                for (int i = 0; i < lstLTFIEIFinal.Count; i++)
                {
                    rowNum = rowNum + 1;
                    Row excelRow = mWS.Rows[rowNum];

                    excelRow[0].Value = lstLTFIEIFinal[i].xID;
                    excelRow[1].Value = lstLTFIEIFinal[i].xSource;
                    excelRow[2].Value = lstLTFIEIFinal[i].xChainage;
                    excelRow[3].Value = lstLTFIEIFinal[i].xSamplingLocation;
                    excelRow[4].Value = lstLTFIEIFinal[i].xSamplingDate;
                    excelRow[5].Value = lstLTFIEIFinal[i].xTestingDate;
                    excelRow[6].Value = lstLTFIEIFinal[i].xProposedUse;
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
        /// Reads dbo.PTM_LabComFElongationDetail and writes one text key column followed by six
        /// numeric columns.
        /// </summary>
        public static void PopLabComFElongationDetail(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                List<LTFIEIFinalDetail> lstLTFIEIFinalDetail = new List<LTFIEIFinalDetail>();

                SqlCommand command = new SqlCommand("SELECT * FROM dbo.PTM_LabComFElongationDetail", DBConn);
                command.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        LTFIEIFinalDetail l = new LTFIEIFinalDetail();

                        if (reader["xComFEID"] != null)
                        {
                            l.xComFEID = reader["xComFEID"].ToString();
                        }
                        // Each numeric column is converted only when it is not DBNull. A NULL in
                        // one column does not stop the other columns of the same row from being
                        // read.
                        if (reader["xseivePassingSize"] != DBNull.Value)
                        {
                            l.xseivePassingSize = Convert.ToDouble(reader["xseivePassingSize"].ToString());
                        }
                        if (reader["xseiveRetainedSize"] != DBNull.Value)
                        {
                            l.xseiveRetainedSize =Convert.ToDouble(reader["xseiveRetainedSize"].ToString());
                        }
                        if (reader["xTotalWt"] != DBNull.Value)
                        {
                            l.xTotalWt =Convert.ToDouble(reader["xTotalWt"].ToString());
                        }
                        if (reader["xWtAggPassingOnTk"] != DBNull.Value)
                        {
                            l.xWtAggPassingOnTk =Convert.ToDouble(reader["xWtAggPassingOnTk"].ToString());
                        }
                        if (reader["xWtAggRetainedOnTk"] != DBNull.Value)
                        {
                            l.xWtAggRetainedOnTk =Convert.ToDouble(reader["xWtAggRetainedOnTk"].ToString());
                        }
                        if (reader["xWtAggRetainedOnLen"] != DBNull.Value)
                        {
                            l.xWtAggRetainedOnLen =Convert.ToDouble(reader["xWtAggRetainedOnLen"].ToString());
                        }
                        lstLTFIEIFinalDetail.Add(l);
                    }
                }

                // The row indexing matches the other loaders, so the detail record at list index 0
                // is written to row 1.
                int rowNum = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row hdrRow = mWS.Rows[0];

                hdrRow[0].Value = "xComFEID";
                hdrRow[1].Value = "xseivePassingSize";
                hdrRow[2].Value = "xseiveRetainedSize";
                hdrRow[3].Value = "xTotalWt";
                hdrRow[4].Value = "xWtAggPassingOnTk";
                hdrRow[5].Value = "xWtAggRetainedOnTk";
                hdrRow[6].Value = "xWtAggRetainedOnLen";

                mWS.FreezeRows(0);

                for (int i = 0; i < lstLTFIEIFinalDetail.Count; i++)
                {
                    rowNum = rowNum + 1;
                    Row excelRow = mWS.Rows[rowNum];

                    excelRow[0].Value = lstLTFIEIFinalDetail[i].xComFEID;
                    // Column B holds xseivePassingSize, spelled as in the database column and the
                    // header cell.
                    excelRow[1].Value = lstLTFIEIFinalDetail[i].xseivePassingSize;
                    excelRow[2].Value = lstLTFIEIFinalDetail[i].xseiveRetainedSize;
                    excelRow[3].Value = lstLTFIEIFinalDetail[i].xTotalWt;
                    excelRow[4].Value = lstLTFIEIFinalDetail[i].xWtAggPassingOnTk;
                    excelRow[5].Value = lstLTFIEIFinalDetail[i].xWtAggRetainedOnTk;
                    excelRow[6].Value = lstLTFIEIFinalDetail[i].xWtAggRetainedOnLen;
                }
            }
            catch (Exception ex)
            {
                // The numeric conversions above are the most likely source of the exception, for
                // example a text value in a numeric column. Any rows written before the failure
                // stay in the sheet.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closes the batch opened before clearing, and the control repaints once with the
                // new content.
                SpSh.Document.EndUpdate();
            }
        }

    }
}
