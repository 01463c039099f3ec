/*
 * Fills the worksheet mWS of the SPSCDataViewer spreadsheet with records from one of five SQL
 * Server tables of deleted MyBook data; which table depends on the method the caller invokes. Each
 * method clears the sheet, writes a fixed header in row 0 and freezes it. It then selects the
 * records whose DelTimeStamp equals the first 23 characters of the tree view's selected node text,
 * and writes one sheet row per record. All writing happens between BeginUpdate and EndUpdate, and
 * each method swallows any exception, so a failed load leaves whatever header and rows were
 * written before it. The connection passed in must already be open for any record to appear.
 */
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using Microsoft.Data.SqlClient;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmMyBookRes : Form
    {
        /// <summary>
        /// Shows the composition records of one deletion batch. The header range spans columns 0 to
        /// 16, and columns 6, 9, 10 and 16 get neither a name nor a value, so the sheet has blank
        /// columns at those indexes.
        /// </summary>
        private void PopMyBookComposition(SqlConnection DBConn, TreeView TV)
        {
            // Sheet row of the last record written; it starts at 0, the header row, so the first
            // record lands on row 1.
            int iRow = 0;

            try
            {
                // Suspends redrawing of the spreadsheet control while cells are rewritten. The
                // matching EndUpdate sits in finally, so the control is resumed even when the
                // query or a cell write throws.
                SPSCDataViewer.Document.BeginUpdate();
                // All five methods write into the same worksheet and their column counts differ.
                // Clearing removes what the previous call left; without it, loading a narrower or
                // shorter table after a wider one would leave stale columns and rows visible.
                mWS.GetUsedRange().Clear();
                // FromLTRB takes zero-based left, top, right and bottom, so (0, 0, 16, 0) is one
                // row of 17 cells, and myColNames[n] addresses column n of row 0.
                CellRange myColNames = mWS.Range.FromLTRB(0, 0, 16, 0);

                myColNames[0].Value = "xCompName";
                myColNames[1].Value = "xPResID";
                myColNames[2].Value = "xResourceID";
                myColNames[3].Value = "xCCompName";
                myColNames[4].Value = "xQuantity";
                myColNames[5].Value = "xSeqNo";
                myColNames[7].Value = "xMFCoeff";
                myColNames[8].Value = "xMFWastage";
                myColNames[11].Value = "MCName";
                myColNames[12].Value = "ServerName";
                myColNames[13].Value = "DelTimeStamp";
                myColNames[14].Value = "DelUserID";
                myColNames[15].Value = "xID";

                // Freezes row index 0, which keeps the header visible while scrolling through the
                // records.
                mWS.FreezeRows(0);

                SqlCommand DBCmd = new("SELECT * FROM dbo.xDel_PTM_MyBookComposition WHERE DelTimeStamp = @DelTimeStamp", DBConn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                // The key is the first 23 characters of the selected node text, and anything after
                // them is ignored. Node text shorter than 23 characters, or no selected node,
                // throws, and the catch leaves only the header on the sheet. The value is sent as
                // a string parameter, and SQL Server converts it for comparison with the column.
                DBCmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using SqlDataReader DBRdr = DBCmd.ExecuteReader();

                // One sheet row is written per record, in reader order. With no matching records,
                // the sheet holds only the header.
                while (DBRdr.Read())
                {
                    iRow += 1;

                    // The row range spans the same 17 columns as the header, so the indexes here
                    // line up with the column names above.
                    CellRange myCells = mWS.Range.FromLTRB(0, iRow, 16, iRow);

                    // ToString turns each field into text, so numbers land in cells as strings and
                    // a database NULL becomes an empty string. A column name the table lacks
                    // throws, and the load ends at the current row.
                    myCells[0].Value = DBRdr["xCompName"].ToString();
                    myCells[1].Value = DBRdr["xPResID"].ToString();
                    myCells[2].Value = DBRdr["xResourceID"].ToString();
                    myCells[3].Value = DBRdr["xCCompName"].ToString();
                    myCells[4].Value = DBRdr["xQuantity"].ToString();
                    myCells[5].Value = DBRdr["xSeqNo"].ToString();
                    myCells[7].Value = DBRdr["xMFCoeff"].ToString();
                    myCells[8].Value = DBRdr["xMFWastage"].ToString();
                    myCells[11].Value = DBRdr["MCName"].ToString();
                    myCells[12].Value = DBRdr["ServerName"].ToString();
                    myCells[13].Value = DBRdr["DelTimeStamp"].ToString();
                    myCells[14].Value = DBRdr["DelUserID"].ToString();
                    myCells[15].Value = DBRdr["xID"].ToString();
                }

                // The finally block still runs after this return, and after the one in catch, so
                // the update block is always closed.
                return;
            }
            catch
            {
                // Any exception stops the load silently. Rows already written stay on the sheet,
                // and the using declaration disposes the reader.
                return;
            }
            finally
            {
                SPSCDataViewer.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Same flow as PopMyBookComposition, for the IDC table. The header range covers columns 0
        /// to 15, but only columns 0 to 14 are named and filled.
        /// </summary>
        private void PopMyBookIDC(SqlConnection DBConn, TreeView TV)
        {
            int iRow = 0;

            try
            {
                SPSCDataViewer.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                CellRange myColNames = mWS.Range.FromLTRB(0, 0, 15, 0);

                myColNames[0].Value = "xID";
                myColNames[1].Value = "xCode";
                myColNames[2].Value = "xDesc";
                myColNames[3].Value = "xName";
                myColNames[4].Value = "xUnitID";
                myColNames[5].Value = "xIDCType";
                myColNames[6].Value = "xIDCTypeValue";
                myColNames[7].Value = "xSeqNo";
                myColNames[8].Value = "xV1";
                myColNames[9].Value = "xV2";
                myColNames[10].Value = "xV3";
                myColNames[11].Value = "MCName";
                myColNames[12].Value = "ServerName";
                myColNames[13].Value = "DelTimeStamp";
                myColNames[14].Value = "DelUserID";

                mWS.FreezeRows(0);

                // Only the table name differs from the other loaders; the filter and parameter are
                // the same.
                SqlCommand DBCmd = new("SELECT * FROM dbo.xDel_PTM_MyBookIDC WHERE DelTimeStamp = @DelTimeStamp", DBConn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                DBCmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using SqlDataReader DBRdr = DBCmd.ExecuteReader();

                while (DBRdr.Read())
                {
                    iRow += 1;

                    // Each record takes columns 0 to 15 of row iRow, which matches the header
                    // range and is one more column than the 15 fields written.
                    CellRange myCells = mWS.Range.FromLTRB(0, iRow, 15, iRow);

                    myCells[0].Value = DBRdr["xID"].ToString();
                    myCells[1].Value = DBRdr["xCode"].ToString();
                    myCells[2].Value = DBRdr["xDesc"].ToString();
                    myCells[3].Value = DBRdr["xName"].ToString();
                    myCells[4].Value = DBRdr["xUnitID"].ToString();
                    myCells[5].Value = DBRdr["xIDCType"].ToString();
                    myCells[6].Value = DBRdr["xIDCTypeValue"].ToString();
                    myCells[7].Value = DBRdr["xSeqNo"].ToString();
                    myCells[8].Value = DBRdr["xV1"].ToString();
                    myCells[9].Value = DBRdr["xV2"].ToString();
                    myCells[10].Value = DBRdr["xV3"].ToString();
                    myCells[11].Value = DBRdr["MCName"].ToString();
                    myCells[12].Value = DBRdr["ServerName"].ToString();
                    myCells[13].Value = DBRdr["DelTimeStamp"].ToString();
                    myCells[14].Value = DBRdr["DelUserID"].ToString();
                }

                return;
            }
            catch
            {
                return;
            }
            finally
            {
                SPSCDataViewer.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Same flow for the project table. Nine columns, 0 to 8, are named and filled, within
        /// ranges that reach column 9.
        /// </summary>
        private void PopMyBookProject(SqlConnection DBConn, TreeView TV)
        {
            int iRow = 0;

            try
            {
                SPSCDataViewer.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                CellRange myColNames = mWS.Range.FromLTRB(0, 0, 9, 0);

                myColNames[0].Value = "xID";
                myColNames[1].Value = "xName";
                myColNames[2].Value = "xDesc";
                myColNames[3].Value = "xCode";
                myColNames[4].Value = "xSeqNo";
                myColNames[5].Value = "MCName";
                myColNames[6].Value = "ServerName";
                myColNames[7].Value = "DelTimeStamp";
                myColNames[8].Value = "DelUserID";

                mWS.FreezeRows(0);

                SqlCommand DBCmd = new("SELECT * FROM dbo.xDel_PTM_MyBookProject WHERE DelTimeStamp = @DelTimeStamp", DBConn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                // As in the other loaders, a selected node text shorter than 23 characters ends in
                // the catch with only the header shown.
                DBCmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using SqlDataReader DBRdr = DBCmd.ExecuteReader();

                while (DBRdr.Read())
                {
                    // iRow moves down one row before each write, so record k, counting from 1,
                    // lands on sheet row k. The third record, for example, fills row 3.
                    iRow += 1;

                    CellRange myCells = mWS.Range.FromLTRB(0, iRow, 9, iRow);

                    myCells[0].Value = DBRdr["xID"].ToString();
                    myCells[1].Value = DBRdr["xName"].ToString();
                    myCells[2].Value = DBRdr["xDesc"].ToString();
                    myCells[3].Value = DBRdr["xCode"].ToString();
                    myCells[4].Value = DBRdr["xSeqNo"].ToString();
                    myCells[5].Value = DBRdr["MCName"].ToString();
                    myCells[6].Value = DBRdr["ServerName"].ToString();
                    myCells[7].Value = DBRdr["DelTimeStamp"].ToString();
                    myCells[8].Value = DBRdr["DelUserID"].ToString();
                }

                return;
            }
            catch
            {
                return;
            }
            finally
            {
                SPSCDataViewer.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Same flow for the resource table, the widest layout: columns 0 to 18 are named and
        /// filled, within ranges ending at column 19. Column 12 uses the name V1, without the x
        /// prefix the other fields carry, so its header text and reader key must change together.
        /// </summary>
        private void PopMyBookResource(SqlConnection DBConn, TreeView TV)
        {
            int iRow = 0;

            try
            {
                SPSCDataViewer.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                CellRange myColNames = mWS.Range.FromLTRB(0, 0, 19, 0);

                myColNames[0].Value = "xID";
                myColNames[1].Value = "xCode";
                myColNames[2].Value = "xName";
                myColNames[3].Value = "xDescription";
                myColNames[4].Value = "xUnitID";
                myColNames[5].Value = "xSeqNo";
                myColNames[6].Value = "xRate";
                myColNames[7].Value = "xAUMF";
                myColNames[8].Value = "xTimeDependent";
                myColNames[9].Value = "xMultiTask";
                myColNames[10].Value = "xCapacity";
                myColNames[11].Value = "xClubDist";
                myColNames[12].Value = "V1";
                myColNames[13].Value = "xAUorBrand";
                myColNames[14].Value = "xAdvNoticeDays";
                myColNames[15].Value = "MCName";
                myColNames[16].Value = "ServerName";
                myColNames[17].Value = "DelTimeStamp";
                myColNames[18].Value = "DelUserID";

                mWS.FreezeRows(0);

                SqlCommand DBCmd = new("SELECT * FROM dbo.xDel_PTM_MyBookResource WHERE DelTimeStamp = @DelTimeStamp", DBConn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                // The same 23-character DelTimeStamp key selects the resource records of the
                // chosen deletion batch.
                DBCmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using SqlDataReader DBRdr = DBCmd.ExecuteReader();

                while (DBRdr.Read())
                {
                    iRow += 1;

                    CellRange myCells = mWS.Range.FromLTRB(0, iRow, 19, iRow);

                    myCells[0].Value = DBRdr["xID"].ToString();
                    myCells[1].Value = DBRdr["xCode"].ToString();
                    myCells[2].Value = DBRdr["xName"].ToString();
                    myCells[3].Value = DBRdr["xDescription"].ToString();
                    myCells[4].Value = DBRdr["xUnitID"].ToString();
                    myCells[5].Value = DBRdr["xSeqNo"].ToString();
                    myCells[6].Value = DBRdr["xRate"].ToString();
                    myCells[7].Value = DBRdr["xAUMF"].ToString();
                    myCells[8].Value = DBRdr["xTimeDependent"].ToString();
                    myCells[9].Value = DBRdr["xMultiTask"].ToString();
                    myCells[10].Value = DBRdr["xCapacity"].ToString();
                    myCells[11].Value = DBRdr["xClubDist"].ToString();
                    // The reader key must match the table's column name as spelled here. A
                    // mismatch throws on the first record, and the sheet stays at the header.
                    myCells[12].Value = DBRdr["V1"].ToString();
                    myCells[13].Value = DBRdr["xAUorBrand"].ToString();
                    myCells[14].Value = DBRdr["xAdvNoticeDays"].ToString();
                    myCells[15].Value = DBRdr["MCName"].ToString();
                    myCells[16].Value = DBRdr["ServerName"].ToString();
                    myCells[17].Value = DBRdr["DelTimeStamp"].ToString();
                    myCells[18].Value = DBRdr["DelUserID"].ToString();
                }

                return;
            }
            catch
            {
                return;
            }
            finally
            {
                SPSCDataViewer.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Same flow for the processor table. The header range ends at column 9, while each data
        /// row range ends at column 8, and only columns 0 to 8 get names and values.
        /// </summary>
        private void PopMyBookProcessor(SqlConnection DBConn, TreeView TV)
        {
            int iRow = 0;

            try
            {
                SPSCDataViewer.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                CellRange myColNames = mWS.Range.FromLTRB(0, 0, 9, 0);

                myColNames[0].Value = "xID";
                myColNames[1].Value = "xCode";
                myColNames[2].Value = "xName";
                myColNames[3].Value = "xDescription";
                myColNames[4].Value = "xPrjCode";
                myColNames[5].Value = "MCName";
                myColNames[6].Value = "ServerName";
                myColNames[7].Value = "DelTimeStamp";
                myColNames[8].Value = "DelUserID";

                mWS.FreezeRows(0);

                SqlCommand DBCmd = new("SELECT * FROM dbo.xDel_PTM_MyBookProcessor WHERE DelTimeStamp = @DelTimeStamp", DBConn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                DBCmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using SqlDataReader DBRdr = DBCmd.ExecuteReader();

                while (DBRdr.Read())
                {
                    iRow += 1;

                    // A right edge of 8 gives the nine cells that the nine fields below fill.
                    CellRange myCells = mWS.Range.FromLTRB(0, iRow, 8, iRow);

                    myCells[0].Value = DBRdr["xID"].ToString();
                    myCells[1].Value = DBRdr["xCode"].ToString();
                    myCells[2].Value = DBRdr["xName"].ToString();
                    myCells[3].Value = DBRdr["xDescription"].ToString();
                    myCells[4].Value = DBRdr["xPrjCode"].ToString();
                    myCells[5].Value = DBRdr["MCName"].ToString();
                    myCells[6].Value = DBRdr["ServerName"].ToString();
                    myCells[7].Value = DBRdr["DelTimeStamp"].ToString();
                    myCells[8].Value = DBRdr["DelUserID"].ToString();
                }

                return;
            }
            catch
            {
                return;
            }
            finally
            {
                // Pairs with the BeginUpdate above, so the spreadsheet redraws once with the
                // finished table.
                SPSCDataViewer.Document.EndUpdate();
            }
        }
    }
}
