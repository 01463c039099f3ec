/*
 * Loads four project tables from SQL Server and writes each into a DevExpress worksheet, with one
 * public static method per table. Each method runs SELECT * on the given connection and copies
 * each row into a typed record list. Then, inside a BeginUpdate/EndUpdate pair, it clears the
 * sheet, writes a header in row 0, freezes that row and writes record j into row j+1. The schedule
 * and bill-of-quantity methods call Resources.DownLoad before they resolve item IDs to names
 * through Resources.xGetNameFromID. Errors from any step are shown in a message box and are not
 * passed on to the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;


using DaldaDex;
using System.Data.Common;
using System.Net.NetworkInformation;

namespace DaldaDex
{
    public partial class PopDataViewer
    {
        #region Project Note
        
        /// <summary>
        /// Project Note
        /// </summary>
        public static void PopRepSchGH(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            // The whole read-and-write sequence sits in one try block, so a failed query, a
            // missing column or a bad number ends the method with a message box; the caller gets
            // no return value or exception to detect the failure.
            try
            {

                // Called before the query and before any name lookup, on the same connection that
                // then runs the SELECT.
                Resources.DownLoad(DBConn);

                //Get Main Data
                List<RepSchGH> lstPSNote = new List<RepSchGH>();
                // Every column is fetched, but only the columns named in the indexer calls below
                // are read. A name absent from the result makes the indexer throw, which lands in
                // the catch. The connection must already be open for ExecuteReader to run.
                SqlCommand SqlCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjRepSchGH", DBConn);
                SqlCmd.CommandType = CommandType.Text;
                // The reader is disposed when the loop ends, before anything touches the
                // worksheet, so all rows are in memory before the sheet changes.
                using (SqlDataReader reader = SqlCmd.ExecuteReader())
                    while (reader.Read())
                    {
                        RepSchGH data = new RepSchGH();
                        // The SqlDataReader indexer returns DBNull.Value, not null, for a NULL
                        // column, so a NULL text column passes this check and is stored as
                        // DBNull's text, an empty string.
                        if (reader["xSchGID"] != null) { data.xSchGID = reader["xSchGID"].ToString(); }
                        if (reader["xItemID"] != null) { data.xItemID = reader["xItemID"].ToString(); }
                        if (reader["xDesLen"] != DBNull.Value) { data.xDesLen = Convert.ToDouble(reader["xDesLen"].ToString()); }
                        if (reader["xDesQty"] != DBNull.Value) { data.xDesQty = Convert.ToDouble(reader["xDesQty"].ToString()); }
                        if (reader["xWCLorNorA"] != DBNull.Value) { data.xWCLorNorA = Convert.ToDouble(reader["xWCLorNorA"].ToString()); }
                        if (reader["xWDQtyInWC"] != DBNull.Value) { data.xWDQtyInWC = Convert.ToDouble(reader["xWDQtyInWC"].ToString()); }
                        if (reader["xWDQtyInNonWC"] != DBNull.Value) { data.xWDQtyInNonWC = Convert.ToDouble(reader["xWDQtyInNonWC"].ToString()); }
                        if (reader["xMonth"] != null) { data.xMonth = reader["xMonth"].ToString(); }
                        if (reader["xCalcDate"] != null) { data.xCalcDate = reader["xCalcDate"].ToString(); }
                        lstPSNote.Add(data);
                    }

                // i is the worksheet row index. It is bumped before each write, so record j lands
                // in row j+1 and row 0 is left for the header.
                int i = 0;
                Row rw;

                // Started only after the data has been read, so when the query fails the old sheet
                // content is never cleared.
                SpSh.Document.BeginUpdate();
                //clear old
                mWS.GetUsedRange().Clear();

                //Add Header
                rw = mWS.Rows[0];
                // The header cells reuse the column names, in the same order as the cells written
                // for each record in the loop below.
                rw[0].Value = "xSchGID";
                rw[1].Value = "xItemID";
                // This column has no database field of its own; its cells are filled from the name
                // lookup inside the loop.
                rw[2].Value = "xItemName";
                rw[3].Value = "xDesLen";
                rw[4].Value = "xDesQty";
                rw[5].Value = "xWCLorNorA";
                rw[6].Value = "xWDQtyInWC";
                rw[7].Value = "xWDQtyInNonWC";
                rw[8].Value = "xMonth";
                rw[9].Value = "xCalcDate";
                // With offset 0 the top row, which holds the header, stays visible while
                // scrolling.
                mWS.FreezeRows(0);

                //Insert Data
                for (int j = 0; j < lstPSNote.Count; j++)
                {
                    // With three records, for example, j runs 0, 1, 2 and i becomes 1, 2, 3.
                    i++;

                    rw = mWS.Rows[i];
                    rw[0].Value = lstPSNote[j].xSchGID;
                    rw[1].Value = lstPSNote[j].xItemID;

                    string strNameGet = "-";
                    // The out argument is assigned by the callee on return, so the "-" initializer
                    // never reaches the sheet; the else branch writes "-" itself.
                    if (Resources.xGetNameFromID(lstPSNote[j].xItemID, out strNameGet) == true)
                    {
                        rw[2].Value = strNameGet; //Name
                    }
                    else
                    {
                        rw[2].Value = "-"; //Name
                        // A failed lookup shows as a red dash, so unresolved IDs stand out from
                        // the resolved names.
                        rw[2].Font.Color = Color.Red;
                    }

                    rw[3].Value = lstPSNote[j].xDesLen;
                    rw[4].Value = lstPSNote[j].xDesQty;
                    rw[5].Value = lstPSNote[j].xWCLorNorA;
                    rw[6].Value = lstPSNote[j].xWDQtyInWC;
                    rw[7].Value = lstPSNote[j].xWDQtyInNonWC;
                    rw[8].Value = lstPSNote[j].xMonth;
                    rw[9].Value = lstPSNote[j].xCalcDate;

                }

            }
            catch (Exception EE)
            {
                // Only the message text is shown, and the exception type and stack trace are
                // dropped. Rows written before the failure stay on the sheet.
                MessageBox.Show(EE.Message);
            }
            finally
            {
                // Runs on every path, including when an exception has been caught above, so the
                // control leaves update mode.
                SpSh.Document.EndUpdate();//for fast  process
            }
        }

        #endregion


        #region Bill of Quantity

        /// <summary>
        /// Show Pay Item
        /// </summary>
        public static void PopSGItemMinor(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {

                // The same preload as the schedule view, done before the query and the two name
                // lookups per row.
                Resources.DownLoad(DBConn);

                //Get Main Data
                List<SGItemMajor> lstPSNote = new List<SGItemMajor>();
                SqlCommand SqlCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjSGItemMinor", DBConn);
                SqlCmd.CommandType = CommandType.Text;
                using (SqlDataReader reader = SqlCmd.ExecuteReader())
                    while (reader.Read())
                    {
                        // Rows of PTM_PrjSGItemMinor are held in SGItemMajor records, and each
                        // record carries both a major and a minor item ID.
                        SGItemMajor data = new SGItemMajor();
                        if (reader["xID"] != null) { data.xID = reader["xID"].ToString(); }
                        if (reader["xItemIDMajor"] != null) { data.xItemIDMajor = reader["xItemIDMajor"].ToString(); }
                        if (reader["xItemIDMinor"] != null) { data.xItemIDMinor = reader["xItemIDMinor"].ToString(); }
                        if (reader["xRemark"] != null) { data.xRemark = reader["xRemark"].ToString(); }
                        // A NULL sequence number leaves xSeqNo at its initial value. Any other
                        // value is parsed as an integer, so a fractional or out-of-range value
                        // throws into the catch.
                        if (reader["xSeqNo"] != DBNull.Value) { data.xSeqNo = Convert.ToInt32(reader["xSeqNo"].ToString()); }
                        if (reader["xWFSSName"] != null) { data.xWFSSName = reader["xWFSSName"].ToString(); }
                        lstPSNote.Add(data);
                    }

                int i = 0;
                Row rw;

                SpSh.Document.BeginUpdate();
                //clear old
                mWS.GetUsedRange().Clear();

                //Add Header
                rw = mWS.Rows[0];
                rw[0].Value = "xID";

                rw[1].Value = "xItemIDMajor";
                // Columns 2 and 4 are filled from the name lookup, each one right after the ID it
                // names.
                rw[2].Value = "xItemMajor";

                rw[3].Value = "xItemIDMinor";
                rw[4].Value = "xItemMinor";

                rw[5].Value = "xRemark";
                rw[6].Value = "xSeqNo";
                rw[7].Value = "xWFSSName";
                mWS.FreezeRows(0);

                //Insert Data
                for (int j = 0; j < lstPSNote.Count; j++)
                {
                    i++;

                    rw = mWS.Rows[i];
                    rw[0].Value = lstPSNote[j].xID;

                    rw[1].Value = lstPSNote[j].xItemIDMajor;

                    string strNameGet = "-";
                    if (Resources.xGetNameFromID(lstPSNote[j].xItemIDMajor, out strNameGet) == true)
                    {
                        rw[2].Value = strNameGet; //Name
                    }
                    else
                    {
                        rw[2].Value = "-"; //Name
                        rw[2].Font.Color = Color.Red;
                    }

                    rw[3].Value = lstPSNote[j].xItemIDMinor;

                    // strNameGet is reused from the major lookup and overwritten here through the
                    // out argument, so the major name cannot carry over into the minor column.
                    if (Resources.xGetNameFromID(lstPSNote[j].xItemIDMinor, out strNameGet) == true)
                    {
                        rw[4].Value = strNameGet; //Name
                    }
                    else
                    {
                        rw[4].Value = "-"; //Name
                        rw[4].Font.Color = Color.Red;
                    }

                    rw[5].Value = lstPSNote[j].xRemark;
                    rw[6].Value = lstPSNote[j].xSeqNo;
                    rw[7].Value = lstPSNote[j].xWFSSName;
                }

            }
            catch (Exception EE)
            {
                MessageBox.Show(EE.Message);
            }
            finally
            {
                SpSh.Document.EndUpdate();//for fast  process
            }
        }

        #endregion

        #region Monthly Schedule

        /// <summary>
        /// Monthly Schedule
        /// </summary>
        public static void PopRepSchGMonthly(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            // Unlike the two views above, this one has no Resources preload and no name lookup;
            // every column comes straight from PTM_PrjRepSchGMonthly.
            try
            {

                //Get Main Data
                List<RepSchGMonthly> lstPSNote = new List<RepSchGMonthly>();
                SqlCommand SqlCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjRepSchGMonthly", DBConn);
                SqlCmd.CommandType = CommandType.Text;
                using (SqlDataReader reader = SqlCmd.ExecuteReader())
                    while (reader.Read())
                    {
                        RepSchGMonthly data = new RepSchGMonthly();
                        if (reader["xSchGID"] != null) { data.xSchGID = reader["xSchGID"].ToString(); }
                        if (reader["xMonth"] != null) { data.xMonth = reader["xMonth"].ToString(); }
                        // Three quantity columns per schedule and month are each parsed from text
                        // to double; a NULL keeps the record's initial value.
                        if (reader["xTQty"] != DBNull.Value) { data.xTQty = Convert.ToDouble(reader["xTQty"].ToString()); }
                        if (reader["xPrevQty"] != DBNull.Value) { data.xPrevQty = Convert.ToDouble(reader["xPrevQty"].ToString()); }
                        if (reader["xCurrQty"] != DBNull.Value) { data.xCurrQty = Convert.ToDouble(reader["xCurrQty"].ToString()); }
                        lstPSNote.Add(data);
                    }

                // The same row layout as the other views: header in row 0, and record j in row
                // j+1.
                int i = 0;
                Row rw;

                SpSh.Document.BeginUpdate();
                //clear old
                mWS.GetUsedRange().Clear();

                //Add Header
                rw = mWS.Rows[0];
                rw[0].Value = "xSchGID";
                rw[1].Value = "xMonth";
                rw[2].Value = "xTQty";
                rw[3].Value = "xPrevQty";
                rw[4].Value = "xCurrQty";
                mWS.FreezeRows(0);

                //Insert Data
                for (int j = 0; j < lstPSNote.Count; j++)
                {
                    i++;

                    rw = mWS.Rows[i];
                    rw[0].Value = lstPSNote[j].xSchGID;
                    rw[1].Value = lstPSNote[j].xMonth;
                    rw[2].Value = lstPSNote[j].xTQty;
                    rw[3].Value = lstPSNote[j].xPrevQty;
                    rw[4].Value = lstPSNote[j].xCurrQty;
                }

            }
            catch (Exception EE)
            {
                MessageBox.Show(EE.Message);
            }
            finally
            {
                SpSh.Document.EndUpdate();//for fast  process
            }
        }

        #endregion

        #region IPC (Current Works)

        /// <summary>
        /// IPC (Current Works)
        /// </summary>
        public static void PopMoIPC(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {

                //Get Main Data
                List<MoIPC> lstPSNote = new List<MoIPC>();
                // Item names here come from the table itself through xItemName, so no Resources
                // call is made and no cell is coloured red.
                SqlCommand SqlCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjMoIPC", DBConn);
                SqlCmd.CommandType = CommandType.Text;
                using (SqlDataReader reader = SqlCmd.ExecuteReader())
                    while (reader.Read())
                    {
                        MoIPC data = new MoIPC();
                        if (reader["xMonth6"] != null) { data.xMonth6 = reader["xMonth6"].ToString(); }
                        if (reader["xItemCode"] != null) { data.xItemCode = reader["xItemCode"].ToString(); }
                        if (reader["xItemName"] != null) { data.xItemName = reader["xItemName"].ToString(); }
                        if (reader["xUnit"] != null) { data.xUnit = reader["xUnit"].ToString(); }
                        if (reader["xUnitRate"] != DBNull.Value) { data.xUnitRate = Convert.ToDouble(reader["xUnitRate"].ToString()); }
                        if (reader["xContQty"] != DBNull.Value) { data.xContQty = Convert.ToDouble(reader["xContQty"].ToString()); }
                        if (reader["xContAmt"] != DBNull.Value) { data.xContAmt = Convert.ToDouble(reader["xContAmt"].ToString()); }
                        if (reader["xPrevQty"] != DBNull.Value) { data.xPrevQty = Convert.ToDouble(reader["xPrevQty"].ToString()); }
                        if (reader["xPrevAmt"] != DBNull.Value) { data.xPrevAmt = Convert.ToDouble(reader["xPrevAmt"].ToString()); }
                        if (reader["xIPCQty"] != DBNull.Value) { data.xIPCQty = Convert.ToDouble(reader["xIPCQty"].ToString()); }
                        if (reader["xIPCAmt"] != DBNull.Value) { data.xIPCAmt = Convert.ToDouble(reader["xIPCAmt"].ToString()); }
                        // xSeqNo is only read and written out as a column and does not order the
                        // rows. They go to the sheet in the order the query returns them, and a
                        // SELECT without ORDER BY fixes no order.
                        if (reader["xSeqNo"] != DBNull.Value) { data.xSeqNo = Convert.ToInt32(reader["xSeqNo"].ToString()); }
                        lstPSNote.Add(data);
                    }

                int i = 0;
                Row rw;

                SpSh.Document.BeginUpdate();
                //clear old
                mWS.GetUsedRange().Clear();

                //Add Header
                rw = mWS.Rows[0];
                rw[0].Value = "xMonth6";

                rw[1].Value = "xItemCode";
                // Column 2 holds the stored item name, whereas the other views fill the same
                // position from a lookup.
                rw[2].Value = "xItemName";

                rw[3].Value = "xUnit";
                rw[4].Value = "xUnitRate";
                rw[5].Value = "xContQty";
                rw[6].Value = "xContAmt";
                rw[7].Value = "xPrevQty";
                rw[8].Value = "xPrevAmt";
                rw[9].Value = "xIPCQty";
                rw[10].Value = "xIPCAmt";
                rw[11].Value = "xSeqNo";
                mWS.FreezeRows(0);

                //Insert Data
                for (int j = 0; j < lstPSNote.Count; j++)
                {
                    // Each record fills twelve cells, indexes 0 to 11, matching the twelve header
                    // cells above.
                    i++;

                    rw = mWS.Rows[i];
                    rw[0].Value = lstPSNote[j].xMonth6;

                    rw[1].Value = lstPSNote[j].xItemCode;
                    rw[2].Value = lstPSNote[j].xItemName;

                    rw[3].Value = lstPSNote[j].xUnit;
                    rw[4].Value = lstPSNote[j].xUnitRate;
                    rw[5].Value = lstPSNote[j].xContQty;
                    rw[6].Value = lstPSNote[j].xContAmt;
                    rw[7].Value = lstPSNote[j].xPrevQty;
                    rw[8].Value = lstPSNote[j].xPrevAmt;
                    rw[9].Value = lstPSNote[j].xIPCQty;
                    rw[10].Value = lstPSNote[j].xIPCAmt;
                    rw[11].Value = lstPSNote[j].xSeqNo;
                }

            }
            catch (Exception EE)
            {
                // Handled the same way as the other views: the message appears and the method
                // returns normally, leaving the sheet filled as far as the writes got.
                MessageBox.Show(EE.Message);
            }
            finally
            {
                // Pairs with the BeginUpdate above, so the worksheet is refreshed once with all
                // rows and not after each cell.
                SpSh.Document.EndUpdate();//for fast  process
            }
        }

        #endregion
    }
}
