/*
 * Each method shows on one worksheet the rows deleted from one project table, picked by the text
 * of the node selected in the tree view. Every method follows the same steps. Some first call
 * DownLoad on Resources and/or Processors so that name columns can be filled in. Each then opens a
 * document update, clears the sheet, writes a header row at row 0 and queries the matching xDel_
 * table with a DelTimeStamp parameter. Each record read fills the next row. Any exception is shown
 * in a message box, and EndUpdate runs in finally.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;
using System.Windows.Forms;
using DevExpress.XtraSpreadsheet;
using CQBClasses;

namespace DaldaDex
{
    public partial class PopDelData
    {
        /// <summary>
        /// Fills mWS with deleted resource–transporter rows, adding the resource name next to
        /// xResID. The header cells and the fields written per record line up by index 0–8, so a
        /// new column must be added to both.
        /// </summary>
        public static void PopResTransporter(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Called before the loop because xGetNameFromID below reads from Resources.
                Resources.DownLoad(DBConn);
                int i = 0;
                // Batches every cell change into one update, so the control does not redraw for
                // each cell. The finally block ends the batch, including after an error.
                SpSh.Document.BeginUpdate();
                // Clears whatever an earlier call left on the sheet. Without it, a shorter result
                // would leave old rows below the new ones.
                mWS.GetUsedRange().Clear();
                Row row = mWS.Rows[0];
                row[0].Value = "xResTransID";
                row[1].Value = "xResTransComp";
                row[2].Value = "xResID";
                row[3].Value = "xRes Name";
                row[4].Value = "xResComp";
                row[5].Value = "MCName";
                row[6].Value = "ServerName";
                row[7].Value = "DelTimeStamp";
                row[8].Value = "DelUserID";

                // Freezes the header row at index 0 so it stays in view while the data rows
                // scroll.
                mWS.FreezeRows(0);
                SqlCommand comm = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjResTransporter " +
                    "WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                comm.CommandType = CommandType.Text;
                // Only the first 23 characters of the selected node's text are compared with
                // DelTimeStamp. If no node is selected, or the text is shorter than 23 characters,
                // the exception goes to the catch and the sheet keeps only its header.
                comm.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader dr = comm.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // i is incremented before the row is fetched, so the first record lands in
                        // row 1 under the header. After three records i is 3, and rows 1–3 are
                        // filled.
                        i++;
                        row = mWS.Rows[i];
                        row[0].Value = dr["xResTransID"].ToString();
                        row[1].Value = dr["xResTransComp"].ToString();
                        row[2].Value = dr["xResID"].ToString();
                        // The name is looked up by ID, not read from the deleted row, so it
                        // reflects what Resources holds now.
                        row[3].Value = Resources.xGetNameFromID(dr["xResID"].ToString());
                        row[4].Value = dr["xResComp"].ToString();
                        row[5].Value = dr["MCName"].ToString();
                        row[6].Value = dr["ServerName"].ToString();
                        row[7].Value = dr["DelTimeStamp"].ToString();
                        row[8].Value = dr["DelUserID"].ToString();
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally
            {
                // Pairs with BeginUpdate so the control resumes redrawing whether the loop
                // finished or threw.
                SpSh.Document.EndUpdate();
            }
        }


        /// <summary>
        /// Fills mWS with deleted processor rows from xDel_PTM_PrjProcessor. It has no name
        /// lookups, so it calls no DownLoad. The twelve columns run from index 0 to 11.
        /// </summary>
        public static void PopProcessor(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int i = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row row = mWS.Rows[0];
                row[0].Value = "xID";
                row[1].Value = "xCode";
                row[2].Value = "xName";
                row[3].Value = "xDescription";
                row[4].Value = "xSeqNo";
                row[5].Value = "xEMailID";
                row[6].Value = "xMobNo";
                row[7].Value = "xPrjID";
                row[8].Value = "MCName";
                row[9].Value = "ServerName";
                row[10].Value = "DelTimeStamp";
                row[11].Value = "DelUserID";

                mWS.FreezeRows(0);
                SqlCommand comm = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjProcessor " +
                    "WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                comm.CommandType = CommandType.Text;
                comm.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader dr = comm.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        i++;
                        row = mWS.Rows[i];
                        row[0].Value = dr["xID"].ToString();
                        row[1].Value = dr["xCode"].ToString();
                        row[2].Value = dr["xName"].ToString();
                        row[3].Value = dr["xDescription"].ToString();
                        // xSeqNo is parsed to int so the cell holds a number rather than text. A
                        // null value turns into an empty string, which throws. The loop then
                        // stops, and the rows already written stay on the sheet.
                        row[4].Value = Convert.ToInt32(dr["xSeqNo"].ToString());
                        row[5].Value = dr["xEMailID"].ToString();
                        row[6].Value = dr["xMobNo"].ToString();
                        row[7].Value = dr["xPrjID"].ToString();
                        row[8].Value = dr["MCName"].ToString();
                        row[9].Value = dr["ServerName"].ToString();
                        row[10].Value = dr["DelTimeStamp"].ToString();
                        row[11].Value = dr["DelUserID"].ToString();
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }


        /// <summary>
        /// Fills mWS with deleted rows from xDel_PTM_PrjLocation. Name, description and sequence
        /// number are taken from the Processor found under the same xID rather than from the
        /// deleted row.
        /// </summary>
        public static void PopStockYard(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Called before the loop because xGetByID below reads from Processors.
                Processors.DownLoad(DBConn);
                int i = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row row = mWS.Rows[0];
                row[0].Value = "xID";
                row[1].Value = "xName";
                row[2].Value = "xDescription";
                row[3].Value = "xSeqNo";
                row[4].Value = "xCH";
                row[5].Value = "xExtLead";
                row[6].Value = "xRD";
                row[7].Value = "xRemark";
                row[8].Value = "MCName";
                row[9].Value = "ServerName";
                row[10].Value = "DelTimeStamp";
                row[11].Value = "DelUserID";

                mWS.FreezeRows(0);
                SqlCommand comm = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjLocation " +
                    "WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                comm.CommandType = CommandType.Text;
                comm.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader dr = comm.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        i++;
                        row = mWS.Rows[i];
                        row[0].Value = dr["xID"].ToString();
                        Processor objProc = Processors.xGetByID(dr["xID"].ToString());
                        // When no Processor matches the ID, columns 1–3 are left empty for that
                        // row. The remaining columns are still written.
                        if (objProc != null)
                        {
                            row[1].Value = objProc.xName;
                            row[2].Value = objProc.xDescription;
                            row[3].Value = objProc.xSeqNo;
                        }
                        row[4].Value = dr["xCH"].ToString();
                        // xExtLead and xRD are parsed to double from their string form, so a null
                        // value throws and stops the fill at this row. The parse follows the
                        // current culture's number format.
                        row[5].Value = Convert.ToDouble(dr["xExtLead"].ToString());
                        row[6].Value = Convert.ToDouble(dr["xRD"].ToString());
                        row[7].Value = dr["xRemark"].ToString();
                        row[8].Value = dr["MCName"].ToString();
                        row[9].Value = dr["ServerName"].ToString();
                        row[10].Value = dr["DelTimeStamp"].ToString();
                        row[11].Value = dr["DelUserID"].ToString();
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }


        /// <summary>
        /// Fills mWS with deleted resource links from xDel_PTM_PrjSYRes. The resource name is
        /// resolved from ResId. SYId is copied as text with no lookup.
        /// </summary>
        public static void PopStockYardRes(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                Resources.DownLoad(DBConn);
                int i = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row row = mWS.Rows[0];
                row[0].Value = "SeqNo";
                row[1].Value = "ResId";
                row[2].Value = "Res";
                row[3].Value = "SYId";
                row[4].Value = "MCName";
                row[5].Value = "ServerName";
                row[6].Value = "DelTimeStamp";
                row[7].Value = "DelUserID";

                mWS.FreezeRows(0);
                SqlCommand comm = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjSYRes " +
                    "WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                comm.CommandType = CommandType.Text;
                comm.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader dr = comm.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        i++;
                        row = mWS.Rows[i];
                        // SeqNo is the first column and is parsed to int. A null or non-numeric
                        // value ends the loop here, before any other cell of that row is written.
                        row[0].Value = Convert.ToInt32(dr["SeqNo"].ToString());
                        row[1].Value = dr["ResId"].ToString();
                        // Resources was refreshed at the top of the method. This lookup uses that
                        // data for each row.
                        row[2].Value = Resources.xGetNameFromID(dr["ResId"].ToString());
                        row[3].Value = dr["SYId"].ToString();
                        row[4].Value = dr["MCName"].ToString();
                        row[5].Value = dr["ServerName"].ToString();
                        row[6].Value = dr["DelTimeStamp"].ToString();
                        row[7].Value = dr["DelUserID"].ToString();
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }


        /// <summary>
        /// Fills mWS with deleted dimension rows from xDel_PTM_PrjProcLBD. The processor name is
        /// looked up from xRPID, and xL, xB and xD are written as numbers.
        /// </summary>
        public static void PopRPLBD(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Called before the loop because xGetNameFromID below reads from Processors.
                Processors.DownLoad(DBConn);
                int i = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row row = mWS.Rows[0];
                row[0].Value = "xRPID";
                row[1].Value = "RPID Name";
                row[2].Value = "xL";
                row[3].Value = "xB";
                row[4].Value = "xD";
                row[5].Value = "MCName";
                row[6].Value = "ServerName";
                row[7].Value = "DelTimeStamp";
                row[8].Value = "DelUserID";

                mWS.FreezeRows(0);
                SqlCommand comm = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjProcLBD " +
                    "WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                comm.CommandType = CommandType.Text;
                comm.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader dr = comm.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        i++;
                        row = mWS.Rows[i];
                        row[0].Value = dr["xRPID"].ToString();
                        row[1].Value = Processors.xGetNameFromID(dr["xRPID"].ToString());
                        // Each of the three values is parsed to double. A failure on any of them
                        // stops the fill, so later rows are not written.
                        row[2].Value = Convert.ToDouble(dr["xL"].ToString());
                        row[3].Value = Convert.ToDouble(dr["xB"].ToString());
                        row[4].Value = Convert.ToDouble(dr["xD"].ToString());
                        row[5].Value = dr["MCName"].ToString();
                        row[6].Value = dr["ServerName"].ToString();
                        row[7].Value = dr["DelTimeStamp"].ToString();
                        row[8].Value = dr["DelUserID"].ToString();
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }


        /// <summary>
        /// Fills mWS with deleted resource–processor rows from xDel_PTM_PrjResProcessor. It places
        /// both a processor name and a resource name beside their IDs. At 14 columns (0–13) it is
        /// the widest sheet here.
        /// </summary>
        public static void PopResProcessor(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Both lookups are loaded because the loop resolves names from Processors and from
                // Resources.
                Resources.DownLoad(DBConn);
                Processors.DownLoad(DBConn);
                int i = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row row = mWS.Rows[0];
                row[0].Value = "xID";
                row[1].Value = "xMonthPlan";
                row[2].Value = "xMonthExec";
                row[3].Value = "xProcessorID";
                row[4].Value = "xProcessor Name";
                row[5].Value = "xResID";
                row[6].Value = "xRes Name";
                row[7].Value = "xComp";
                row[8].Value = "xQty";
                row[9].Value = "xRemark";
                row[10].Value = "MCName";
                row[11].Value = "ServerName";
                row[12].Value = "DelTimeStamp";
                row[13].Value = "DelUserID";

                mWS.FreezeRows(0);
                SqlCommand comm = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjResProcessor " +
                    "WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                comm.CommandType = CommandType.Text;
                comm.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader dr = comm.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        i++;
                        row = mWS.Rows[i];
                        row[0].Value = dr["xID"].ToString();
                        row[1].Value = dr["xMonthPlan"].ToString();
                        row[2].Value = dr["xMonthExec"].ToString();
                        row[3].Value = dr["xProcessorID"].ToString();
                        // The processor name goes in column 4, right after its ID in column 3. The
                        // resource name in column 6 follows the same pattern after its ID in
                        // column 5.
                        row[4].Value = Processors.xGetNameFromID(dr["xProcessorID"].ToString());
                        row[5].Value = dr["xResID"].ToString();
                        row[6].Value = Resources.xGetNameFromID(dr["xResID"].ToString());
                        row[7].Value = dr["xComp"].ToString();
                        // xQty is written as text, not parsed, so a null value gives an empty cell
                        // instead of an exception.
                        row[8].Value = dr["xQty"].ToString();
                        row[9].Value = dr["xRemark"].ToString();
                        row[10].Value = dr["MCName"].ToString();
                        row[11].Value = dr["ServerName"].ToString();
                        row[12].Value = dr["DelTimeStamp"].ToString();
                        row[13].Value = dr["DelUserID"].ToString();
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }
    }
}
