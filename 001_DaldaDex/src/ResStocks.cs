/*
 * Keeps rows of the dbo.PTM_ResStock table in a static cache and moves them between SQL Server,
 * WinForms controls, DevExpress worksheets and CSV files. Each row holds a date, processor,
 * resource, quantity, three extra values, remark, style, timestamp and user. Writes go through
 * ActualDBUpLoad, which builds batched INSERT statements, and reads go through ActualDBDownLoad,
 * which maps a data reader to objects. DownLoad fills the cache, and the worksheet fillers,
 * xWriteAll, the in-memory stock lookups and xGetList read only the cache, so they see nothing
 * until DownLoad, UpLoad or AddRange has run. Most methods catch every exception and report
 * failure as false, an empty list or 0.
 */
using DrareRel;
using DaldaDex;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DaldaDex
{
    /// <summary>
    /// All members are static, so the cache and every operation are shared across the whole
    /// process.
    /// </summary>
    public class ResStocks
    {


        /// <summary>
        /// In-memory cache shared by every caller. DownLoad replaces it, UpLoad and AddRange
        /// overwrite it, UL_StyleID_Date, Del_StyleID_Date and Del_ById patch it, and the DL_*
        /// readers leave it unchanged.
        /// </summary>
        static List<ResStock> mLst = new List<ResStock>();


        #region Common

        /// <summary>
        /// Prepares a value for a single-quoted SQL literal: null becomes an empty string and each
        /// single quote is doubled, so a'b is written as a''b.
        /// </summary>
        static string xSqlStr(string xValue)
        {
            return xValue == null ? "" : xValue.Replace("'", "''");
        }
 
        /// <summary>
        /// Inserts xLst in batches of up to 100 rows, one multi-row INSERT per batch, and leaves
        /// xID out of the column list. It returns true when every batch succeeds, including for an
        /// empty list, which sends nothing. On the first failed batch it returns false at once, and
        /// the batches already sent stay in the table.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<ResStock> xLst)
        {
            try
            {
                // i ends each pass as the index of the batch's last slot, x*100+99, whether or not
                // that slot held a row; the loop condition relies on that.
                int i = 0;
                int x = 0;
                do
                { 
                    bool yNotBlank = false;
                    StringBuilder sb = new StringBuilder();
                    // Each row is prefixed with a comma so the first one can be cut off by
                    // Substring(1) when the statement is built.
                    for (int ix = 0; ix < 100; ix++)
                    {
                        i = x * 100 + ix;
                        if (i < xLst.Count)
                        {
                            ResStock T = xLst[i];
                            // xQty is written as an unquoted number; every text column goes
                            // through xSqlStr.
                            string strValue = ",('" + xSqlStr(T.xDate) + "','" + xSqlStr(T.xProcID) + "','" + xSqlStr(T.xResID) + "'," + T.xQty.ToString()
                                                    + ",'" + xSqlStr(T.xV1) + "','" + xSqlStr(T.xV2) + "','" + xSqlStr(T.xV3) + "','" + xSqlStr(T.xRemark) + "'"
                                                    + ",'" + xSqlStr(T.xStyleID) + "','" + xSqlStr(T.xTimeStamp) + "','" + xSqlStr(T.xUserId) + "')";
                            sb.Append(strValue);
                            yNotBlank = true;
                        }
                    }
                    // Trace for 250 rows: passes 0 and 1 end with i at 99 and 199 and go on, and
                    // pass 2 takes rows 200 to 249 and ends with i at 299, which stops the loop.
                    // With exactly 200 rows a third pass runs, finds no rows and sends nothing
                    // because yNotBlank stays false.
                    x = x + 1;
                    if (yNotBlank)
                    {
                        string strInsert = "INSERT INTO dbo.PTM_ResStock (xDate,xProcID,xResID,xQty,xV1,xV2,xV3,xRemark,xStyleID,xTimeStamp,xUserId) VALUES" + sb.ToString().Substring(1);
                        // Returning here skips the remaining batches.
                        if (!CQSQL.ExeNonQuery(DBConn, strInsert)) return false;
                    }
                } while (i < xLst.Count);
                return true;
            }
            catch 
            {
                return false;
            }
        }

        public static List<ResStock> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<ResStock> xLst = new List<ResStock>();
                while (oReader.Read())
                {
                    ResStock T = new ResStock();
                                     T.xID = oReader["xID"].ToString().Trim();
                                     T.xDate = oReader["xDate"].ToString().Trim();
                                     T.xProcID = oReader["xProcID"].ToString().Trim();
                                     T.xResID = oReader["xResID"].ToString().Trim();
                                     T.xQty = Convert.ToDouble(oReader["xQty"]);
                                     T.xV1 = oReader["xV1"].ToString().Trim(); 
                                     T.xV2 = oReader["xV2"].ToString().Trim();
                                     T.xV3 = oReader["xV3"].ToString().Trim();
                                     T.xRemark = oReader["xRemark"].ToString().Trim();
                                     T.xStyleID = oReader["xStyleID"].ToString().Trim();
                                     T.xTimeStamp = oReader["xTimeStamp"].ToString().Trim();
                                     T.xUserId = oReader["xUserId"].ToString().Trim();
                    xLst.Add(T);
                }
                return xLst;
            }
            catch
            {
                return new List<ResStock>();
            }
        }
 
        /// <summary>
        /// Replaces the whole table and the cache with xLst. The delete runs first, so if the
        /// insert fails the table is left empty and false is returned.
        /// </summary>
        public static bool UpLoad(SqlConnection DBConn, List<ResStock> xLst)
        {
            try
            {
                // The cache now holds the caller's list object itself rather than a copy, so later
                // changes the caller makes to xLst also change the cache.
                mLst = xLst;
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_ResStock")) return false;
                return ActualDBUpLoad(DBConn, mLst);
            }
            catch
            {
                return false;
            }
        }
 
        /// <summary>
        /// Rewrites the whole table from the cache, with the same delete-then-insert order and
        /// result as UpLoad.
        /// </summary>
        public static bool UpLoadAll(SqlConnection DBConn)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_ResStock")) return false;
                return ActualDBUpLoad(DBConn, mLst);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces one style/date slice, first in the cache and then in the table. The cache is
        /// updated before the database, so the two can differ after a failure, which returns false.
        /// </summary>
        public static bool UL_StyleID_Date(SqlConnection DBConn, string xStyleID, string xDate, List<ResStock> xLst)
        {
            try
            {
                // Removing before adding keeps the slice from being duplicated in the cache when
                // the same style and date are saved again.
                mLst.RemoveAll(p => p.xStyleID == xStyleID && p.xDate == xDate);
                mLst.AddRange(xLst);
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_ResStock WHERE  xStyleID = '"+xSqlStr(xStyleID)+"' AND xDate = '"+xSqlStr(xDate)+ "'")) return false;
                // Only the new slice is inserted; the rest of the table is untouched.
                return ActualDBUpLoad(DBConn, xLst);
            }
            catch
            {
                return false;
            }
        }
 
        /// <summary>
        /// Inserts one row without touching the cache, so the cache lacks it until the next
        /// DownLoad.
        /// </summary>
        public static bool UL_Single(SqlConnection DBConn, ResStock xNew)
        {
            try
            {
                return ActualDBUpLoad(DBConn, new List<ResStock>() { xNew });
            }
            catch
            {
                return false;
            }
        }
 
        /// <summary>
        /// Updates the row whose numeric xID matches, writing every column except xTimeStamp and
        /// xUserId; the cache is not changed. A non-numeric xID makes Convert.ToInt64 throw, which
        /// returns false before anything is sent.
        /// </summary>
        public static bool xUpDate(SqlConnection DBConn, ResStock xNew)
        {
            try
            {
                string strValue = "UPDATE dbo.PTM_ResStock SET xStyleID = '"+xSqlStr(xNew.xStyleID) +
                        "',xDate ='"+ xSqlStr(xNew.xDate) +
                        "',xProcID ='" + xSqlStr(xNew.xProcID) +
                        "',xResID ='" + xSqlStr(xNew.xResID) +
                        "',xQty = " + xNew.xQty.ToString() +
                        ",xV1 = '" + xSqlStr(xNew.xV1) +
                        "',xV2 = '" + xSqlStr(xNew.xV2) +
                        "',xV3 = '" + xSqlStr(xNew.xV3) +
                        "',xRemark = '" + xSqlStr(xNew.xRemark) +
                        "' WHERE xID = " + Convert.ToInt64(xNew.xID).ToString()
                        ;
                return CQSQL.ExeNonQuery(DBConn, strValue);
            }
            catch
            {
                return false;
            }
        }
 
        /// <summary>
        /// Reloads the whole table into the cache and returns the cache itself, not a copy. If
        /// ExecuteReader throws, the old cache is kept and an empty list is returned. If reading
        /// fails part way, ActualDBDownLoad yields an empty list and that empty list becomes the
        /// cache.
        /// </summary>
        public static List<ResStock> DownLoad(SqlConnection DBConn)
        {
            try 
            {
                SqlCommand oCommand = new SqlCommand("SELECT * FROM dbo.PTM_ResStock", DBConn);
                oCommand.CommandType = CommandType.Text;
                using (SqlDataReader oReader = oCommand.ExecuteReader())
                {
                    mLst = ActualDBDownLoad(oReader);
                }
                return mLst;
            }
            catch
            {
                return new List<ResStock>();
            }
        }
 
        public static bool DL_Single(SqlConnection DBConn, string xID, out ResStock xT)
        {
            // Assigned before the try so the out value is set on every path; on false it is an
            // empty ResStock, not null.
            xT = new ResStock();
            try
            {
                SqlCommand oCommand = new SqlCommand("SELECT * FROM dbo.PTM_ResStock  WHERE xID = @xID", DBConn);
                oCommand.CommandType = CommandType.Text;
                oCommand.Parameters.AddWithValue("@xID", Convert.ToInt64(xID));
                using (SqlDataReader oReader = oCommand.ExecuteReader())
                {
                    List<ResStock> xLst = ActualDBDownLoad(oReader);
                    if (xLst.Count > 0)
                    {
                        // Only the first row is used.
                        xT = xLst[0];
                        return true;
                    }
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads straight from the table and leaves the cache unchanged.
        /// </summary>
        public static List<ResStock> DL_StyleID_Date(SqlConnection DBConn, string xStyleID, string xDate)
        {
            try
            {
                // Both filters are sent as parameters, with null arguments sent as empty strings.
                SqlCommand oCommand = new SqlCommand("SELECT * FROM dbo.PTM_ResStock WHERE  xStyleID = @xStyleID AND xDate = @xDate", DBConn);
                oCommand.CommandType = CommandType.Text;
                oCommand.Parameters.AddWithValue("@xStyleID", xStyleID ?? "");
                oCommand.Parameters.AddWithValue("@xDate", xDate ?? "");
                using (SqlDataReader oReader = oCommand.ExecuteReader())
                {
                    return ActualDBDownLoad(oReader);
                }
            }
            catch
            {
                return new List<ResStock>();
            }
        }
 
        /// <summary>
        /// Returns rows for one date whose xStyleID begins with the given six characters, for
        /// example a style 123456ABC matches xFormId6 123456. Null arguments are sent as empty
        /// strings, and the cache is left unchanged.
        /// </summary>
        public static List<ResStock> DL_Date(SqlConnection DBConn, string xFormId6, string xDate)
        {
            try
            {
                SqlCommand oCommand = new SqlCommand("SELECT * FROM dbo.PTM_ResStock WHERE LEFT( xStyleID,6) = @xFormId6 AND xDate = @xDate", DBConn);
                oCommand.CommandType = CommandType.Text;
                oCommand.Parameters.AddWithValue("@xFormId6", xFormId6 ?? "");
                oCommand.Parameters.AddWithValue("@xDate", xDate ?? "");
                using (SqlDataReader oReader = oCommand.ExecuteReader())
                {
                    return ActualDBDownLoad(oReader);
                }
            }
            catch
            {
                return new List<ResStock>();
            }
        }
 
        /// <summary>
        /// Same 6-character prefix match as DL_Date without the date filter; the cache is left
        /// unchanged.
        /// </summary>
        public static List<ResStock> DL_FormID(SqlConnection DBConn, string xFormID)
        {
            try
            {
                SqlCommand oCommand = new SqlCommand("SELECT * FROM dbo.PTM_ResStock WHERE LEFT( xStyleID,6) = @xFormID", DBConn);
                oCommand.CommandType = CommandType.Text;
                oCommand.Parameters.AddWithValue("@xFormID", xFormID ?? "");
                using (SqlDataReader oReader = oCommand.ExecuteReader())
                {
                    return ActualDBDownLoad(oReader);
                }
            }
            catch
            {
                return new List<ResStock>();
            }
        }
 
        /// <summary>
        /// Deletes one style/date slice from the table and then from the cache. The cache is pruned
        /// whatever the delete reports, and the method returns nothing and ignores exceptions.
        /// </summary>
        public static void Del_StyleID_Date(SqlConnection DBConn, string xStyleID, string xDate)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_ResStock WHERE  xStyleID = '" + xSqlStr(xStyleID) + "' AND xDate = '" + xSqlStr(xDate) + "' ");
                mLst.RemoveAll(p => p.xStyleID == xStyleID && p.xDate == xDate );
            }
            catch
            {
            }
        }
 
        /// <summary>
        /// Deletes one row by numeric ID from the table and the cache. The cache match uses the
        /// normalised number text, so an xID of 007 removes the cached entry whose xID is 7. A
        /// non-numeric xID throws before the delete, and that exception is ignored.
        /// </summary>
        public static void Del_ById(SqlConnection DBConn, string xID )
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_ResStock WHERE  xID = " + Convert.ToInt64(xID).ToString());
                mLst.RemoveAll(p => p.xID == Convert.ToInt64(xID).ToString());
            }
            catch
            {
            }
        }
 
        /// <summary>
        /// Makes the cache equal to xLst and, when a connection is given, rewrites the whole table
        /// from it through UpLoadAll, whose result is dropped.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<ResStock> xLst)
        {
            // Copying first matters when xLst is the cache object itself, as it can be after
            // UpLoad: clearing mLst would otherwise empty the source before it is copied back.
            List<ResStock> xSrc = xLst.ToList();
            mLst.Clear();
            mLst.AddRange(xSrc);
            // With a null connection only the cache changes.
            if (DBConn == null) return;
            UpLoadAll(DBConn);
        }
 
        /// <summary>
        /// Builds a ResStock from the form controls and saves it: an empty xID inserts a new row
        /// through UL_Single, and anything else updates that row through xUpDate. Checks run in
        /// order: quantity, processor tree, resource tree, then each active extra combo box. The
        /// first missing selection shows a message and returns false. An empty quantity returns
        /// false without a message, and a non-numeric one throws and is caught. The cache is not
        /// updated.
        /// </summary>
        public static bool xSave(string xID, SqlConnection DBConn, RTFormDef36 xRTForm, string xDate, TreeView TVProc, TreeView TVRes, TextBox txtQty, TextBox txtRemark, ComboBox CmbProc11, ComboBox CmbProc12, ComboBox CmbProc13, string xStyleID, string xTimeStamp)
        {
            try
            {
                ResStock T = new ResStock();
                if (txtQty.Text == "")
                {
                    return false;
                }
                // The sign is dropped, so an entered -5 is stored as 5.
                T.xQty = Math.Abs(Convert.ToDouble(txtQty.Text.Trim()));
                T.xDate = xDate;
                if (TVProc.SelectedNode == null)
                {
                    MessageBox.Show("Please Select " + xRTForm.xProc1.xName);
                    return false;
                }
                if (TVRes.SelectedNode == null)
                {
                    MessageBox.Show("Please Select Resource");
                    return false;
                }
                // The tree node Name is used as the ID, not its displayed text.
                string xPID = TVProc.SelectedNode.Name;
                string xRID = TVRes.SelectedNode.Name ;
                if (xRTForm.xProc11.xIsAlive && CmbProc11.SelectedItem == null)
                {
                    MessageBox.Show("Please Select " + xRTForm.xProc11.xName);
                    return false;
                }
                if (xRTForm.xProc12.xIsAlive && CmbProc12.SelectedItem == null)
                {
                    MessageBox.Show("Please Select " + xRTForm.xProc12.xName);
                    return false;
                }
                if (xRTForm.xProc13.xIsAlive && CmbProc13.SelectedItem == null)
                {
                    MessageBox.Show("Please Select " + xRTForm.xProc13.xName);
                    return false;
                }
                T.xProcID = xPID;
                T.xResID = xRID;
                // Items in these combo boxes must be KeyValuePair<string, string>, and only the
                // key is stored; any other item type makes the cast throw and the save return
                // false. Inactive fields leave xV1, xV2 or xV3 unset.
                if (xRTForm.xProc11.xIsAlive) T.xV1 = ((KeyValuePair<string, string>)CmbProc11.SelectedItem).Key;
                if (xRTForm.xProc12.xIsAlive) T.xV2 = ((KeyValuePair<string, string>)CmbProc12.SelectedItem).Key;
                if (xRTForm.xProc13.xIsAlive) T.xV3 = ((KeyValuePair<string, string>)CmbProc13.SelectedItem).Key;
                T.xRemark = txtRemark.Text.Trim();
                T.xStyleID = xStyleID;
                T.xTimeStamp = xTimeStamp;
                // The user ID comes from the global connection settings, not from the caller.
                T.xUserId = GVar.ConnString.UserID;
                if (xID == "")
                {
                    return UL_Single(DBConn, T);
                }
                else
                {
                    T.xID = xID;
                    return xUpDate(DBConn, T);
                }
            }
            catch
            {
                return false;
            }
        }
 
        /// <summary>
        /// Reads a worksheet back into one style/date slice and saves it with UL_StyleID_Date. Row
        /// 0 is skipped as a header. From row 1 to the last used row, a row is kept only when
        /// column 4 parses as a number, and its columns 0, 1 and 5 go to the constructor with that
        /// quantity. xPopWS uses those same columns for processor ID, resource ID and remark.
        /// </summary>
        public static bool xSaveWS(SqlConnection DBConn, string xStyleID, string xDate, DevExpress.Spreadsheet.Worksheet xWS)
        {
            try 
            {
                List<ResStock> xLst = new List<ResStock>();
                int i = xWS.GetUsedRange().BottomRowIndex;
                double x = 0;
                for (int ix = 1; ix <= i; ix++)
                {
                    DevExpress.Spreadsheet.Row xRow = xWS.Rows[ix];
                    // Rows with a blank or non-numeric quantity are left out, so clearing a
                    // quantity drops that entry from the slice when it is saved.
                    if (double.TryParse(xRow[4].Value.ToString(),out x))
                    {
                        xLst.Add(new ResStock(xDate,xRow[0].Value.ToString(),xRow[1].Value .ToString(), x, xStyleID,xRow[5].Value.ToString()));
                    }
                }
                return UL_StyleID_Date(DBConn, xStyleID, xDate, xLst);
            }
            catch 
            {
                return false;
            }

        }

        /// <summary>
        /// Fills quantities and remarks into the active worksheet from the cache for one style and
        /// date, leaving rows with no cached entry as they are. Each row from 1 down is matched on
        /// column 0 against xProcID and column 1 against xResID. The first match writes the
        /// quantity to column 4 and the remark to column 5. Errors are swallowed, and EndUpdate
        /// sits in finally so the workbook leaves update mode even when filling throws.
        /// </summary>
        public static void xPopWS(string xStyleID, string xDate, DevExpress.Spreadsheet.IWorkbook xWB)
        {
            xWB.BeginUpdate();
            try
            {
                List<ResStock> xLstStock = mLst.FindAll(p => p.xStyleID == xStyleID && p.xDate == xDate);
                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                 
                int iWSCount = xWS.GetUsedRange().BottomRowIndex;
                for( int ix =1;ix<= iWSCount;ix++ )
                {
                    DevExpress.Spreadsheet.Row xRow = xWS.Rows[ix];
                    ResStock xStock = xLstStock.Find(p => p.xProcID == xRow[0].Value.ToString() && p.xResID == xRow[1].Value.ToString());
                    if (xStock != null)
                    {
                        xRow[4].Value = xStock.xQty;
                        xRow[5].Value = xStock.xRemark;
                    }
                }

            }
            catch
            {

            }
            finally
            {
                xWB.EndUpdate();
            }


        }
 
        /// <summary>
        /// Rebuilds the active worksheet as a list of every cached entry for one date, grouped by
        /// processor in the order processors first appear. Columns 0 to 3 get the processor name,
        /// resource name, quantity and remark. Entries whose processor ID Processors.xGetByID does
        /// not find are left out.
        /// </summary>
        public static void xPopWSAll(string xDate, DevExpress.Spreadsheet.IWorkbook xWB)
        {
            xWB.BeginUpdate();
            try
            {
                List<ResStock> xLstStock = mLst.FindAll(p => p.xDate == xDate);
                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.Columns[0].Visible = true;
                xWS.Columns[1].Visible = true;
                // Clearing the used range removes whatever an earlier view put there before rows
                // are written.
                xWS.GetUsedRange().Clear();
                xWS.ScrollToColumn(0);
                xWS.DefaultColumnWidth = 600;
                List<string> xLstProcID = xLstStock.Select(p => p.xProcID).Distinct().ToList();
                int j = 0;
                for (int i = 0; i < xLstProcID.Count; i++)
                {
                    Processor xP = new Processor();
                    if (Processors.xGetByID(xLstProcID[i], out xP))
                    {
                        List<ResStock> xLstStock2 = xLstStock.FindAll(p => p.xProcID == xLstProcID[i]);
                        for (int ix = 0; ix < xLstStock2.Count; ix++)
                        {
                            // Pre-increment starts writing at row 1, leaving row 0 empty after the
                            // clear.
                            DevExpress.Spreadsheet.Row xRow = xWS.Rows[++j];
                            xRow[0].Value = Processors.xGetNameFromID(xLstStock2[ix].xProcID);
                            xRow[1].Value = Resources.xGetNameFromID(xLstStock2[ix].xResID);
                            xRow[2].Value = xLstStock2[ix].xQty;
                            xRow[3].Value = xLstStock2[ix].xRemark;
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }

        }
 
        /// <summary>
        /// Fills the tree with the distinct dates stored for styles whose first six characters
        /// equal xFormID, grouped by month. A date of exactly eight characters gets a parent node
        /// keyed by its first six characters and labelled with characters 1 to 4 plus the month
        /// name from characters 5 and 6. It also gets a child keyed by the full date that shows the
        /// last two characters. Dates of any other length are skipped, and nodes appear in the
        /// order the query returns dates.
        /// </summary>
        public static bool xPopDates(SqlConnection DBConn, string xFormID, TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                SqlCommand oCommand = new SqlCommand("SELECT Distinct(xDate) FROM dbo.PTM_ResStock WHERE LEFT( xStyleID,6) = @xFormID", DBConn);
                oCommand.CommandType = CommandType.Text;
                oCommand.Parameters.AddWithValue("@xFormID", xFormID ?? "");
                using (SqlDataReader oReader = oCommand.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        string xDate = oReader["xDate"].ToString().Trim();
                        if (xDate.Length == 8)
                        {
                            // The string indexer returns null when no node has that key, so each
                            // month parent is created only once.
                            TreeNode xNode = TV.Nodes[xDate.Substring(0, 6)];
                            if (xNode == null) xNode = TV.Nodes.Add(xDate.Substring(0,6), xDate.Substring(0, 4) + " : " + CalenderDays.xGetMonthFromID(xDate.Substring(4, 2)));
                            xNode.Nodes.Add(xDate, xDate.Substring(6));
                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the whole cache to a timestamped CSV under GVar.Path.DataFile, replacing IDs with
        /// names: date, style name, processor name, resource name, quantity, remark. Rows are
        /// grouped by date, then style, then processor, in order of first appearance. Entries whose
        /// style or processor cannot be found are left out. With xOpen the file is opened with the
        /// shell's associated program. Errors show a message box and return false, and xReadAll
        /// reads this layout back.
        /// </summary>
        public static bool xWriteAll(bool xOpen)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("Date,StyleName,Processor,Resource,Quantity,Remark");
                List<string> xLstDates = mLst.Select(p => p.xDate).Distinct().ToList();
                for (int idt = 0; idt < xLstDates.Count; idt++)
                { 
                    List<ResStock> xLstStock = mLst.FindAll(p=>p.xDate == xLstDates[idt]);
                    List<string> xLstStyle = xLstStock.Select(p => p.xStyleID).Distinct().ToList();
                    string xDate = xLstDates[idt];
                    for (int isty = 0; isty < xLstStyle.Count; isty++)
                    {
                        ResStockFormDef xStyle = new ResStockFormDef();
                        if (ResStockFormDefs.xGetStyleByID3(xLstStyle[isty], out xStyle))
                        {
                            List<ResStock> xLstStock2 = xLstStock.FindAll(p => p.xStyleID == xLstStyle[isty]);
                            List<string> xLstProcID = xLstStock2.Select(p => p.xProcID).Distinct().ToList();
                            string xStyleName = xStyle.xStyleName;
                            for (int ipr = 0; ipr < xLstProcID.Count; ipr++)
                            {
                                Processor xP = new Processor();
                                if (Processors.xGetByID(xLstProcID[ipr], out xP))
                                {
                                    List<ResStock> xLstStock3 = xLstStock2.FindAll(p => p.xProcID == xLstProcID[ipr]);
                                    for (int ix = 0; ix < xLstStock3.Count; ix++)
                                    {
                                        string s = xDate + "," + xStyleName + "," + xP.xName + ",";
                                        s += Resources.xGetNameFromID(xLstStock3[ix].xResID) + "," + xLstStock3[ix].xQty.ToString() + "," + xLstStock3[ix].xRemark;
                                        sb.AppendLine(s);
                                    }
                                }
                            }
                        }
                    }
                }

                // The yyyyMMddHHmmss stamp gives each export its own name down to the second.
                string xFileName = GVar.Path.DataFile + "504_ResourceStock_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                StreamWriter xR = new StreamWriter(xFileName);
                xR.Write(sb);
                xR.Close();
                if (xOpen) Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Loads a CSV in the xWriteAll layout and replaces the whole table and cache through
        /// UpLoad. The first line is skipped as a header, and lines with fewer than five
        /// comma-separated fields are ignored. A sixth field becomes the remark, and any further
        /// fields are dropped. Style, processor and resource names are then turned back into IDs,
        /// one lookup per distinct name. Returns false when the file does not exist.
        /// </summary>
        public static bool xReadAll(SqlConnection DBConn, string xFileName)
        {
            try
            {
                List<ResStock> xLst = new List<ResStock>();
                if (!File.Exists(xFileName)) return false;
                StreamReader xR = new StreamReader(xFileName);
                // This first read consumes the header; the loop reads the data lines.
                string xT = xR.ReadLine();
                while (xT != null)
                {
                    xT = xR.ReadLine();
                    if (xT == null) break;
                    List<string> xTSplit = xT.Split(',').ToList();
                    if (xTSplit.Count >= 5)
                    {
                        ResStock xR2 = new ResStock();
                        xR2.xDate = xTSplit[0];
                        xR2.xStyleID = xTSplit[1];
                        xR2.xProcID = xTSplit[2];
                        xR2.xResID = xTSplit[3];
                        // A quantity that does not parse is left at 0, since TryParse sets its out
                        // value to 0 on failure, and the line is still kept.
                        double.TryParse(xTSplit[4], out xR2.xQty);
                        if (xTSplit.Count > 5) xR2.xRemark = xTSplit[5];
                        xLst.Add(xR2);
                    }
                }
                // The column still holds style names at this point, and every entry with the same
                // name gets the same looked-up ID.
                foreach( string xT2 in xLst.Select (p=>p.xStyleID).Distinct().ToList())
                {
                    string xStyleID = ResStockFormDefs.xGetID3ByStyleName(xT2);
                    xLst.FindAll(p => p.xStyleID == xT2).ForEach(p => p.xStyleID = xStyleID);
                }
                 foreach( string xT2 in xLst.Select (p=>p.xProcID).Distinct().ToList())
                {
                    string xProcID = Processors.xGetIDFromName(xT2);
                    xLst.FindAll(p => p.xProcID == xT2).ForEach(p => p.xProcID = xProcID);
                }
                foreach (string xT2 in xLst.Select(p => p.xResID).Distinct().ToList())
                {
                    string xResID = Resources.xGetIDFromName(xT2);
                    xLst.FindAll(p => p.xResID == xT2).ForEach(p => p.xResID = xResID);
                }
                // UpLoad deletes all rows first, so the file becomes the table's full contents.
                return UpLoad(DBConn, xLst);
            }
            catch
            {
                return false;
            }
        }
 
  
        #endregion


        #region Validation

        /// <summary>
        /// Turns the font red on each row from 1 to the last used row that xValidateRow rejects.
        /// Rows that pass keep their current colour, and an error ends the pass silently.
        /// </summary>
        public static void xValidate(DevExpress.Spreadsheet.IWorkbook xWB)
        {
            try
            {
                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                int i = xWS.GetUsedRange().BottomRowIndex;
                for (int ix = 1; ix <= i; ix++)
                {
                    if (!xValidateRow(xWS.Rows[ix]))
                    {
                        xWS.Rows[ix].Font.Color = Color.Red;
                    }
                }
            }
            catch 
            {
            }

        }
 
        /// <summary>
        /// Accepts a row when column 1 is a known processor name, column 2 a known resource name
        /// and column 3 a number. As a side effect, a blank column 4 is set to a dash. Any
        /// exception while reading cells counts as invalid.
        /// </summary>
        public static bool xValidateRow(DevExpress.Spreadsheet.Row xRow)
        {
            try
            {
                double xD = 0;
                if (!Processors.NameExists(xRow[1].Value.ToString())) return false;
                if (!Resources.NameExists(xRow[2].Value.ToString())) return false;
                if (!double.TryParse(xRow[3].Value.ToString(),out xD))  return false;
                if (xRow[4].Value.ToString().Trim() == "") xRow[4].Value = "-";
                return true;
            }
            catch 
            {
                return false;
            }
        }

        #endregion


        #region Stock


        /// <summary>
        /// Returns through xLstOpeningStock the cached entries for one processor and date, and
        /// xLstClosingStock is always an empty list. Both outputs are assigned before the try so
        /// they are set even on false.
        /// </summary>
        public static bool xGetStock(string xProcID, string xDate, out List<ResStock> xLstOpeningStock, out List<ResStock> xLstClosingStock)
        {
            xLstOpeningStock = new List<ResStock>();
            xLstClosingStock = new List<ResStock>();
            try
            {
                xLstOpeningStock = mLst.FindAll(p => p.xProcID == xProcID && p.xDate == xDate);
                return true;
            }
            catch 
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the quantity of the latest cached entry for the processor and resource dated on
        /// or before xDate, comparing dates as numbers. For example, entries dated 10, 20 and 30
        /// with xDate 25 give the quantity of the entry dated 20. Ties go to the entry earlier in
        /// the cache, since OrderByDescending keeps order. Zero comes back both when nothing
        /// qualifies and when a conversion throws.
        /// </summary>
        public static double xGetStock(string xDate, string xProcID, string xResID)
        {
            try
            {   
                List<ResStock> xLstStock = mLst.FindAll(p => p.xResID == xResID && p.xProcID == xProcID & Convert.ToDouble(p.xDate) <= Convert.ToDouble(xDate));
                if (xLstStock.Count == 0) return 0;
                ResStock xMax = xLstStock.OrderByDescending(p => Convert.ToDouble(p.xDate)).First();
                return xMax.xQty ;
            }
            catch 
            {
                return 0;
            }
        }

        /// <summary>
        /// Database counterpart of the cached lookup: takes the one row with the highest date not
        /// above xDate, with dates cast to int in SQL. Returns 0 when no row matches, when xDate is
        /// not numeric, or on any error.
        /// </summary>
        public static double xGetStock_Qty (SqlConnection DBConn,string xDate, string xProcID, string xResID )
        {
            try
            {
                SqlCommand oCommand = new SqlCommand("SELECT TOP 1 xQty  FROM dbo.PTM_ResStock WHERE xProcID = @xProcID AND xResID = @xResID AND CAST(xDate AS int) <= @xDate ORDER BY  CAST(xDate AS int) DESC", DBConn);
                oCommand.CommandType = CommandType.Text;
                oCommand.Parameters.AddWithValue("@xProcID", xProcID ?? "");
                oCommand.Parameters.AddWithValue("@xResID", xResID ?? "");
                oCommand.Parameters.AddWithValue("@xDate", Convert.ToInt64(xDate));
                using (SqlDataReader oReader = oCommand.ExecuteReader())
                {
                    if(!oReader.Read()) return 0;
                    return Convert.ToDouble(oReader[0]);
                }
            }
            catch 
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns every stored entry for the processor and resource, newest date first, read from
        /// the table rather than the cache.
        /// </summary>
        public static List<ResStock> xGetStock( SqlConnection DBConn, string xProcID, string xResID)
        {
            try
            {
                SqlCommand oCommand = new SqlCommand("SELECT *  FROM dbo.PTM_ResStock WHERE xProcID = @xProcID AND xResID = @xResID  ORDER BY  CAST(xDate AS int) DESC", DBConn);
                oCommand.CommandType = CommandType.Text;
                oCommand.Parameters.AddWithValue("@xProcID", xProcID ?? "");
                oCommand.Parameters.AddWithValue("@xResID", xResID ?? "");
                using (SqlDataReader oReader = oCommand.ExecuteReader())
                {
                    return ActualDBDownLoad(oReader);
                }
            }
            catch 
            {
                return new List<ResStock>();
            }
        }

        /// <summary>
        /// Returns a new list holding the cached entries, so callers can add or remove items
        /// without changing the cache. The ResStock objects themselves are shared, so editing one
        /// edits the cached entry.
        /// </summary>
        public static List<ResStock> xGetList()
        {
            try
            {
                return mLst.ToList ();
            }
            catch 
            {
                return new List<ResStock>();
            }
        }


        #endregion
    }
}
