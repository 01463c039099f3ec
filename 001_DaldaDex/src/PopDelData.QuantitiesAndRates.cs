/*
 * Copies deleted audit rows from four xDel_PTM tables into a DevExpress spreadsheet, one worksheet
 * per table. Every method follows the same order: load the Phases, Resources, WorkFronts or
 * Processors lists, begin a batch update, clear the sheet, write headers, then read the rows
 * matching the tree's selected deletion time. Each ID column is followed by a name column filled
 * through that class's xGetNameFromID, so the DownLoad calls at the start come before any row is
 * read. The methods keep no state between calls, and the caller supplies an open connection, the
 * tree, the control and the target worksheet.
 */
using DevExpress.Spreadsheet;
using System;
using System.Data;
using System.Windows.Forms;

namespace DaldaDex
{
    /// <summary>
    /// Each method fills one worksheet with the deleted audit rows that share the deletion time
    /// picked in the tree. Row 0 holds the headers and data starts at row 1. Any exception ends
    /// filling and leaves the rows written so far; the item quantity and item rate sheets also
    /// report it to the user.
    /// </summary>
    public partial class PopDelData
    {
        /// <summary>
        /// Lists xDel_PTM_PrjResQtyMo rows in 24 columns. There are four ID columns (item, MRes,
        /// PRes and CRes), and each is followed by the name that Resources.xGetNameFromID gives for
        /// it. Every value is written as text, including CQty, Rate and Amount, so a value that
        /// cannot be parsed as a number does not stop the listing.
        /// </summary>
        public static void PopResQtyMo(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Resources is the only lookup this sheet uses, so no Phases, WorkFronts or
                // Processors list is loaded here.
                Resources.DownLoad(DBConn);
                Resources.DownLoad(DBConn);

                int iRow = 0;

                // The batch update opens before any cell changes, so clearing and every cell write
                // are grouped into one update. EndUpdate in the finally block closes it when the
                // method returns or when an exception is caught.
                SpSh.Document.BeginUpdate();
                // Clearing the used range first removes every row of an earlier, longer listing.
                // Without it, a query that returns 3 rows after one that returned 10 would leave
                // rows 4 to 10 from the old result under the new data.
                mWS.GetUsedRange().Clear();

                // Column positions here must match the cell indexes written in the read loop
                // below. Adding or moving a header needs the same change in both places.
                Row xRow = mWS.Rows[0];
                xRow[00].Value = "PlanMonth";
                xRow[01].Value = "MonthExec";
                xRow[02].Value = "ItemID";
                xRow[03].Value = "Item Name";
                xRow[04].Value = "MResID";
                xRow[05].Value = "MRes Name";
                xRow[06].Value = "MComp";
                xRow[07].Value = "PResID";
                xRow[08].Value = "PRes Name";
                xRow[09].Value = "PComp";
                xRow[10].Value = "CResID";
                xRow[11].Value = "CRes Name";
                xRow[12].Value = "CComp";
                xRow[13].Value = "CCoeff";
                xRow[14].Value = "Unit";
                xRow[15].Value = "CQty";
                xRow[16].Value = "Rate";
                xRow[17].Value = "Amount";
                xRow[18].Value = "RowNo";
                xRow[19].Value = "xRemark";
                xRow[20].Value = "MCName";
                xRow[21].Value = "ServerName";
                xRow[22].Value = "DelTimeStamp";
                xRow[23].Value = "DelUserID";

                // A freeze offset of 0 pins the header row so it stays visible while the data rows
                // scroll.
                mWS.FreezeRows(0);

                // SELECT * relies on the table having every column named in the loop. If a name is
                // missing, the reader indexer throws and filling stops at that row.
                string sqlStr = "SELECT * FROM dbo.xDel_PTM_PrjResQtyMo WHERE DelTimeStamp = @DelTimeStamp";
                Microsoft.Data.SqlClient.SqlCommand cmd = new(sqlStr, DBConn)
                {
                    CommandType = CommandType.Text
                };
                // The parameter is the first 23 characters of the selected node's text. A null
                // SelectedNode, or node text shorter than 23 characters, throws before the query
                // runs, so the sheet is left with only its headers.
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using Microsoft.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader();
                // One worksheet row is written per record, and nothing caps the count. The reader
                // is disposed when the try block ends, whether or not the loop finished.
                while (reader.Read())
                {
                    // iRow is incremented before the write, so the first record lands in row 1
                    // under the headers. The nth record lands in row n, for example the third in
                    // row 3.
                    iRow++;
                    xRow = mWS.Rows[iRow];
                    xRow[00].Value = reader["PlanMonth"].ToString();
                    xRow[01].Value = reader["MonthExec"].ToString();
                    xRow[02].Value = reader["ItemID"].ToString();
                    // A database NULL turns into an empty string through ToString, so the lookup
                    // gets an empty ID rather than null.
                    xRow[03].Value = Resources.xGetNameFromID(reader["ItemID"].ToString());
                    xRow[04].Value = reader["MResID"].ToString();
                    xRow[05].Value = Resources.xGetNameFromID(reader["MResID"].ToString());
                    xRow[06].Value = reader["MComp"].ToString();
                    xRow[07].Value = reader["PResID"].ToString();
                    xRow[08].Value = Resources.xGetNameFromID(reader["PResID"].ToString());
                    xRow[09].Value = reader["PComp"].ToString();
                    xRow[10].Value = reader["CResID"].ToString();
                    xRow[11].Value = Resources.xGetNameFromID(reader["CResID"].ToString());
                    xRow[12].Value = reader["CComp"].ToString();
                    xRow[13].Value = reader["CCoeff"].ToString();
                    xRow[14].Value = reader["Unit"].ToString();
                    xRow[15].Value = reader["CQty"].ToString();
                    xRow[16].Value = reader["Rate"].ToString();
                    xRow[17].Value = reader["Amount"].ToString();
                    xRow[18].Value = reader["RowNo"].ToString();
                    xRow[19].Value = reader["xRemark"].ToString();
                    xRow[20].Value = reader["MCName"].ToString();
                    xRow[21].Value = reader["ServerName"].ToString();
                    // DelTimeStamp is written back as the reader's ToString text. Its format
                    // follows the current culture, not the 23-character text used to select it.
                    xRow[22].Value = reader["DelTimeStamp"].ToString();
                    xRow[23].Value = reader["DelUserID"].ToString();
                }
            }
            catch
            {

            }
            finally
            {
                // This runs even when the failure comes from the DownLoad calls, which happen
                // before BeginUpdate.
                SpSh.Document.EndUpdate();
            }
        }      
        /// <summary>
        /// Lists xDel_PTM_PrjQtByLBD rows in 18 columns. Phase, item and work-front IDs each get a
        /// looked-up name column, and every other value, including the chainage and date fields, is
        /// copied as text.
        /// </summary>
        public static void PopQtByLBD(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // These three loads match the three lookups in the loop: Phases for xPhaseID,
                // Resources for xItemID and WorkFronts for xWFID.
                Phases.DownLoad(DBConn);
                Resources.DownLoad(DBConn);
                WorkFronts.DownLoadAllAln(DBConn);

                int iRow = 0;

                // The update is opened after the lists are loaded, so a failure during loading
                // leaves the worksheet's earlier contents in place.
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row xRow = mWS.Rows[0];
                xRow[00].Value = "xPhaseID";
                xRow[01].Value = "xPhaseName";
                xRow[02].Value = "xItemID";
                xRow[03].Value = "xItemName";
                xRow[04].Value = "xWFID";
                xRow[05].Value = "xWFName";
                xRow[06].Value = "KMtrFrom";
                xRow[07].Value = "KMtrTo";
                xRow[08].Value = "RDFrom";
                xRow[09].Value = "RDTo";
                xRow[10].Value = "xWFrom";
                xRow[11].Value = "xDFrom";
                xRow[12].Value = "xWTo";
                xRow[13].Value = "xDTo";
                xRow[14].Value = "MCName";
                xRow[15].Value = "ServerName";
                xRow[16].Value = "DelTimeStamp";
                xRow[17].Value = "DelUserID";

                mWS.FreezeRows(0);

                string sqlStr = "SELECT * FROM dbo.xDel_PTM_PrjQtByLBD WHERE DelTimeStamp = @DelTimeStamp";
                Microsoft.Data.SqlClient.SqlCommand cmd = new(sqlStr, DBConn)
                {
                    CommandType = CommandType.Text
                };
                // The query takes the same 23-character prefix of the node text as the other
                // sheets.
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using Microsoft.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    iRow++;
                    xRow = mWS.Rows[iRow];
                    xRow[00].Value = reader["xPhaseID"].ToString();
                    // Two different lookup classes serve neighbouring columns here, so an ID from
                    // the wrong table would be looked up in the wrong list.
                    xRow[01].Value = Phases.xGetNameFromID(reader["xPhaseID"].ToString());
                    xRow[02].Value = reader["xItemID"].ToString();
                    xRow[03].Value = Resources.xGetNameFromID(reader["xItemID"].ToString());
                    xRow[04].Value = reader["xWFID"].ToString();
                    // WorkFronts was filled by DownLoadAllAln, not DownLoad, before this lookup
                    // runs.
                    xRow[05].Value = WorkFronts.xGetNameFromID(reader["xWFID"].ToString());
                    xRow[06].Value = reader["KMtrFrom"].ToString();
                    xRow[07].Value = reader["KMtrTo"].ToString();
                    xRow[08].Value = reader["RDFrom"].ToString();
                    xRow[09].Value = reader["RDTo"].ToString();
                    xRow[10].Value = reader["xWFrom"].ToString();
                    xRow[11].Value = reader["xDFrom"].ToString();
                    xRow[12].Value = reader["xWTo"].ToString();
                    xRow[13].Value = reader["xDTo"].ToString();
                    xRow[14].Value = reader["MCName"].ToString();
                    xRow[15].Value = reader["ServerName"].ToString();
                    xRow[16].Value = reader["DelTimeStamp"].ToString();
                    xRow[17].Value = reader["DelUserID"].ToString();
                }
            }
            catch
            {

            }
            finally
            {
                // The listing is ended silently here: any exception leaves the rows already
                // written, and no message is shown.
                SpSh.Document.EndUpdate();
            }
        }
        /// <summary>
        /// Lists xDel_PTM_PrjItemQuantity rows. It uses the same ID and name layout as the LBD
        /// sheet, but four columns hold numbers instead of text.
        /// </summary>
        public static void PopItemQuantity(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // The lookups loaded here are the same as for the LBD sheet, since both sheets
                // resolve phase, item and work-front IDs.
                Phases.DownLoad(DBConn);
                Resources.DownLoad(DBConn);
                WorkFronts.DownLoadAllAln(DBConn);

                int iRow = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row xRow = mWS.Rows[0];
                xRow[00].Value = "xPhaseID";
                xRow[01].Value = "xPhaseName";
                xRow[02].Value = "xItemID";
                xRow[03].Value = "xItemName";
                xRow[04].Value = "xWFID";
                xRow[05].Value = "xWFName";
                xRow[06].Value = "xKMtr1";
                xRow[07].Value = "xKMtr2";
                xRow[08].Value = "xRD1";
                xRow[09].Value = "xRD2";
                xRow[10].Value = "xQuantity";
                xRow[11].Value = "xTLength";
                xRow[12].Value = "xComp";
                xRow[13].Value = "xV1";
                xRow[14].Value = "MCName";
                xRow[15].Value = "ServerName";
                xRow[16].Value = "DelTimeStamp";
                xRow[17].Value = "DelUserID";

                mWS.FreezeRows(0);

                string sqlStr = "SELECT * FROM dbo.xDel_PTM_PrjItemQuantity WHERE DelTimeStamp = @DelTimeStamp";
                Microsoft.Data.SqlClient.SqlCommand cmd = new(sqlStr, DBConn)
                {
                    CommandType = CommandType.Text
                };
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using Microsoft.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    iRow++;
                    xRow = mWS.Rows[iRow];
                    xRow[00].Value = reader["xPhaseID"].ToString();
                    xRow[01].Value = Phases.xGetNameFromID(reader["xPhaseID"].ToString());
                    xRow[02].Value = reader["xItemID"].ToString();
                    xRow[03].Value = Resources.xGetNameFromID(reader["xItemID"].ToString());
                    xRow[04].Value = reader["xWFID"].ToString();
                    xRow[05].Value = WorkFronts.xGetNameFromID(reader["xWFID"].ToString());
                    xRow[06].Value = reader["xKMtr1"].ToString();
                    xRow[07].Value = reader["xKMtr2"].ToString();
                    xRow[08].Value = Convert.ToDouble(reader["xRD1"].ToString());
                    xRow[09].Value = Convert.ToDouble(reader["xRD2"].ToString());
                    // For example, if the fifth record has a NULL xQuantity, rows 1 to 4 are
                    // complete, row 5 holds only columns 0 to 9, and the message below is shown.
                    xRow[10].Value = Convert.ToDouble(reader["xQuantity"].ToString());
                    xRow[11].Value = Convert.ToDouble(reader["xTLength"].ToString());
                    xRow[12].Value = reader["xComp"].ToString();
                    xRow[13].Value = reader["xV1"].ToString();
                    xRow[14].Value = reader["MCName"].ToString();
                    xRow[15].Value = reader["ServerName"].ToString();
                    xRow[16].Value = reader["DelTimeStamp"].ToString();
                    xRow[17].Value = reader["DelUserID"].ToString();
                }
            }
            catch (Exception ex)
            {
                // The message shows only ex.Message, not which record or column failed. The last
                // partly filled row is the one to look at.
                MessageBox.Show("The listing is incomplete: " + ex.Message);
            }
            finally
            {
                // EndUpdate still runs after the message box closes, so the rows written before
                // the failure become visible.
                SpSh.Document.EndUpdate();
            }
        }
        /// <summary>
        /// Lists xDel_PTM_PrjItemRate rows in 14 columns. Item, phase and processor IDs are each
        /// followed by their looked-up names, and Rate is written as a number.
        /// </summary>
        public static void PopItemRate(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                Phases.DownLoad(DBConn);
                Resources.DownLoad(DBConn);
                // Processors takes the place of WorkFronts here, because this table's third ID
                // column is RPID.
                Processors.DownLoad(DBConn);

                int iRow = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row xRow = mWS.Rows[0];
                xRow[00].Value = "ItemID";
                xRow[01].Value = "ItemName";
                xRow[02].Value = "CompName";
                xRow[03].Value = "PhaseID";
                xRow[04].Value = "PhaseName";
                xRow[05].Value = "RPID";
                xRow[06].Value = "Processor Name";
                xRow[07].Value = "Date";
                xRow[08].Value = "Rate";
                xRow[09].Value = "KMtr";
                xRow[10].Value = "MCName";
                xRow[11].Value = "ServerName";
                xRow[12].Value = "DelTimeStamp";
                xRow[13].Value = "DelUserID";

                mWS.FreezeRows(0);

                string sqlStr = "SELECT * FROM dbo.xDel_PTM_PrjItemRate WHERE DelTimeStamp = @DelTimeStamp";
                Microsoft.Data.SqlClient.SqlCommand cmd = new(sqlStr, DBConn)
                {
                    CommandType = CommandType.Text
                };
                // The same node-text prefix selects the rows. Nodes whose text is shorter than 23
                // characters end in the catch below with the headers only.
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using Microsoft.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    iRow++;
                    xRow = mWS.Rows[iRow];
                    xRow[00].Value = reader["ItemID"].ToString();
                    xRow[01].Value = Resources.xGetNameFromID(reader["ItemID"].ToString());
                    xRow[02].Value = reader["CompName"].ToString();
                    xRow[03].Value = reader["PhaseID"].ToString();
                    xRow[04].Value = Phases.xGetNameFromID(reader["PhaseID"].ToString());
                    xRow[05].Value = reader["RPID"].ToString();
                    // RPID is resolved through Processors, which is loaded only in this method.
                    xRow[06].Value = Processors.xGetNameFromID(reader["RPID"].ToString());
                    xRow[07].Value = reader["Date"].ToString();
                    // Rate is the only value parsed as a number. Date and KMtr stay as the
                    // reader's text, so a bad Date cannot stop the listing, but a NULL or
                    // unparsable Rate can.
                    xRow[08].Value = Convert.ToDouble(reader["Rate"].ToString());
                    xRow[09].Value = reader["KMtr"].ToString();
                    xRow[10].Value = reader["MCName"].ToString();
                    xRow[11].Value = reader["ServerName"].ToString();
                    xRow[12].Value = reader["DelTimeStamp"].ToString();
                    xRow[13].Value = reader["DelUserID"].ToString();
                }
            }
            catch (Exception ex)
            {
                // The message prefix is the same as in PopItemQuantity, so the text alone does not
                // show which sheet failed.
                MessageBox.Show("The listing is incomplete: " + ex.Message);
            }
            finally
            {
                // This closes the batch update opened above, so the worksheet repaints once with
                // whatever was written.
                SpSh.Document.EndUpdate();
            }
        }
    }
}
