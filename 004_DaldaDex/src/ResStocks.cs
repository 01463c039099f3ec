/*
 * Keeps resource stock rows for the PTM_ResStock table in a static in-memory list and moves them
 * between SQL Server, WinForms controls, DevExpress worksheets and CSV files. Database reads all
 * go through one shared reader-to-object mapper. Whole-list and style-and-date saves delete the
 * matching rows first and then re-insert them in batches of up to one hundred. The worksheet
 * fillers, the cached stock lookups and the CSV export read only the cached list, so a download or
 * upload has to run first for them to see data. Single-row saves, updates and the filtered readers
 * leave the cache as it was, and errors are mostly swallowed and reported as false, zero or an
 * empty list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Linq;

using CQBClasses;
using System.IO;
using System.Data.SqlClient;

using DevExpress.Spreadsheet;
using DevExpress.Utils;
using System.Data;
using System.Drawing;
using System.Diagnostics;

namespace DaldaDex
{
    /// <summary>
    /// Static-only holder for the stock cache and every operation on PTM_ResStock rows; all state
    /// lives in the shared list below, so every caller in the program sees the same cache.
    /// </summary>
    public  class ResStocks
    {
        /// <summary>
        /// Process-wide cache of stock rows. DownLoad, UpLoad and AddRange replace its contents,
        /// UL_StyleID_Date and the two delete methods patch it, and the cache-based lookups,
        /// worksheet fillers and CSV export read it.
        /// </summary>
        static List<ResStock> mLst = new List<ResStock>();

        #region DataBase

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL string literal, for
        /// example O'Neil becomes O''Neil; null becomes an empty string so the concatenation never
        /// throws.
        /// </summary>
        static string xSqlStr(string s)
        {
            return s == null ? "" : s.Replace("'", "''");
        }

        /// <summary>
        /// Inserts the list as multi-row INSERT statements of at most 100 rows each and stops at
        /// the first statement that fails, so rows in earlier batches stay inserted. For 250 rows
        /// it sends 100, 100 and 50; for an empty list no statement is sent and the result is true.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<ResStock> xLst)
        {
            try
            {
                // j is the absolute list index and k is the batch number; after a batch j holds
                // k*100+99, which drives the loop exit.
                int j = 0, k = 0; ;
                do
                {
                    bool xflag = false;
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < 100; i++)
                    {
                        j = k * 100 + i;
                        // The inner loop always runs all 100 steps, so indices past the end are
                        // simply skipped. With exactly 200 rows a third pass runs, finds nothing
                        // and sends no statement.
                        if (j < xLst.Count)
                        {
                            ResStock xT = xLst[j];
                            string sValues = ",('" + xSqlStr(xT.xDate) + "','" + xSqlStr(xT.xProcID) + "','" + xSqlStr(xT.xResID) + "'," + xT.xQty.ToString() +
                                               ",'" + xSqlStr(xT.xV1) + "','" + xSqlStr(xT.xV2) + "','" + xSqlStr(xT.xV3) + "','" + xSqlStr(xT.xRemark) + "','" + xSqlStr(xT.xStyleID) + "','" + xSqlStr(xT.xTimeStamp) + "','" + xSqlStr(xT.xUserId) + "')";
                            // xflag records whether this batch has any row, so an empty trailing
                            // batch does not produce an INSERT with no VALUES.
                            sb.Append(sValues); xflag = true;
                        }
                    }

                    k++;
                    if (xflag)
                    {
                        // Each value group starts with a comma, so Substring(1) drops the leading
                        // one. xID is not in the column list, so inserted rows carry no id from
                        // the object.
                        string sSQL = "INSERT INTO dbo.PTM_ResStock (xDate,xProcID,xResID,xQty,xV1,xV2,xV3,xRemark,xStyleID,xTimeStamp,xUserId) VALUES" + sb.ToString().Substring(1);
                        if (!CQSQL.ExeNonQuery(DBConn, sSQL, false)) { return false; }
                    }
                } while (j < xLst.Count);
                return true;
            }
            catch { return false; }
        }

        public static List<ResStock> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<ResStock> xOData = new List<ResStock>();
                while (oReader.Read())
                {

                    ResStock xT = new ResStock();

                    xT.xID = oReader["xID"].ToString().Trim();

                    xT.xDate = oReader["xDate"].ToString().Trim();
                    xT.xProcID = oReader["xProcID"].ToString().Trim();
                    xT.xResID = oReader["xResID"].ToString().Trim();
                    xT.xQty = Convert.ToDouble(oReader["xQty"]);
                    xT.xV1 = oReader["xV1"].ToString().Trim();
                    xT.xV2 = oReader["xV2"].ToString().Trim();
                    xT.xV3 = oReader["xV3"].ToString().Trim();
                    xT.xRemark = oReader["xRemark"].ToString().Trim();
                    xT.xStyleID = oReader["xStyleID"].ToString().Trim();
                    xT.xTimeStamp = oReader["xTimeStamp"].ToString().Trim();
                    xT.xUserId = oReader["xUserId"].ToString().Trim();
                    


                    xOData.Add(xT);
                }
                return xOData;
            }
            catch { return new List<ResStock>(); }
        }

        /// <summary>
        /// Replaces the whole table with the given list. The cache is pointed at the caller's list
        /// object before the delete runs, so later changes to that list also change the cache, and
        /// a failed delete still leaves the cache switched.
        /// </summary>
        public static bool UpLoad(SqlConnection DBConn, List<ResStock> xLst)
        {
            try
            {
                mLst = xLst;
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_ResStock", false))
                {
                    return false;
                }
                return ActualDBUpLoad(DBConn, mLst);
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Rewrites the whole table from the current cache: delete all rows, then re-insert them in
        /// batches.
        /// </summary>
        public static bool UpLoadAll(SqlConnection DBConn)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_ResStock", false))
                {
                    return false;
                }
                return ActualDBUpLoad(DBConn, mLst);
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Replaces the rows for one style and date, first in the cache and then in the table. The
        /// cache and the table share the same ResStock objects from xLst, and the cache is changed
        /// even when the delete or insert then fails.
        /// </summary>
        public static bool UL_StyleID_Date(SqlConnection DBConn, string xStyleID, string xDate, List<ResStock> xLst)
        {
            try
            {
                mLst.RemoveAll(p => p.xStyleID == xStyleID && p.xDate == xDate);
                mLst.AddRange(xLst);
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_ResStock WHERE  xStyleID = '" + xSqlStr(xStyleID) + "' AND xDate = '" + xSqlStr(xDate) + "'", false)) { return false; }
                // Only the new rows are inserted here, not the whole cache, because the delete
                // above removed just this style and date.
                return ActualDBUpLoad(DBConn, xLst);
            }
            catch { return false; }
        }

        /// <summary>
        /// Inserts one new row; the cache is not updated, so cache-based lookups do not see it
        /// until the next download.
        /// </summary>
        public static bool UL_Single(SqlConnection DBConn, ResStock xNew)
        {
            try
            {
                return ActualDBUpLoad(DBConn, new List<ResStock> { xNew });
            }
            catch { return false; }
        }

        /// <summary>
        /// Updates one row by xID. xTimeStamp and xUserId are not in the SET list, so they keep
        /// their stored values. A non-numeric xID makes Convert.ToInt64 throw and the method
        /// returns false. The cache is not touched.
        /// </summary>
        public static bool xUpDate(SqlConnection DBConn, ResStock xNew)
        {
            try
            {
                string sSql = "UPDATE dbo.PTM_ResStock SET xStyleID = '" + xSqlStr(xNew.xStyleID) + "',xDate ='" + xSqlStr(xNew.xDate) + "',xProcID ='" + xSqlStr(xNew.xProcID) +
                                "',xResID ='" + xSqlStr(xNew.xResID) + "',xQty = " + xNew.xQty.ToString() + ",xV1 = '" + xSqlStr(xNew.xV1) + "',xV2 = '" + xSqlStr(xNew.xV2) +
                                "',xV3 = '" + xSqlStr(xNew.xV3) + "',xRemark = '" + xSqlStr(xNew.xRemark) + "' WHERE xID = " + Convert.ToInt64(xNew.xID).ToString();
                return CQSQL.ExeNonQuery(DBConn, sSql, false);
            }
            catch
            {
                return false;
            }
        }

        public static List<ResStock> DownLoad(SqlConnection DBConn)
        {
            try
            {
                SqlCommand oCommand = new SqlCommand("SELECT * FROM dbo.PTM_ResStock", DBConn);
                oCommand.CommandType = CommandType.Text;
                using (SqlDataReader oReader = oCommand.ExecuteReader())
                {
                    // The cache is replaced by the freshly read rows. If the read fails midway the
                    // mapper returns an empty list, so the cache ends up empty; if ExecuteReader
                    // itself throws, the cache is left as it was.
                    mLst = ActualDBDownLoad(oReader);
                }
                return mLst;
            }

            catch
            {
                return new List<ResStock>();
            }
        }

        /// <summary>
        /// Loads one row by id. xT starts as a new empty ResStock so the out value is never null,
        /// even when false is returned.
        /// </summary>
        public static bool DL_Single(SqlConnection DBConn, string xID, out ResStock xT)
        {
            xT = new ResStock();
            try
            {
                SqlCommand oCommand = new SqlCommand("SELECT * FROM dbo.PTM_ResStock  WHERE xID = @xID", DBConn);
                oCommand.CommandType = CommandType.Text;
                oCommand.Parameters.AddWithValue("@xID", xID ?? "");
                using (SqlDataReader oReader = oCommand.ExecuteReader())
                {
                    List<ResStock> xLst = ActualDBDownLoad(oReader);
                    if (xLst.Count > 0)
                    {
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
        /// The rows read here are only returned and never cached.
        /// </summary>
        public static List<ResStock> DL_StyleID_Date(SqlConnection DBConn, string xStyleID, string xDate)
        {
            try
            {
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
        /// Matches rows whose style id starts with the six given characters and whose date equals
        /// xDate. Rows are only returned, not cached.
        /// </summary>
        public static List<ResStock> DL_Date(SqlConnection DBConn, string xFormId6, string xDate)
        {
            try
            {
                // LEFT(xStyleID,6) compares only the first six characters, so every style sharing
                // that prefix is included.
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
        /// Like DL_Date, but for all dates. The cache is not changed.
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
        /// Deletes one style and date from the table and from the cache. The delete's result is
        /// ignored, so the cache is trimmed even if the database delete did not succeed.
        /// </summary>
        public static void Del_StyleID_Date(SqlConnection DBConn, string xStyleID, string xDate)
        {
            try
            {

                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_ResStock WHERE  xStyleID = '" + xSqlStr(xStyleID) + "' AND xDate = '" + xSqlStr(xDate) + "' ", false);
                mLst.RemoveAll(p => p.xStyleID == xStyleID && p.xDate == xDate);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Deletes one row by numeric id from the table and the cache. Parsing normalises the id,
        /// so "007" deletes and matches cached xID "7"; a non-numeric id throws and is silently
        /// ignored.
        /// </summary>
        public static void Del_ById(SqlConnection DBConn, string xID)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_ResStock WHERE  xID = " + Convert.ToInt64(xID).ToString(), false);
                mLst.RemoveAll(p => p.xID == Convert.ToInt64(xID).ToString());
            }
            catch
            {

            }
        }

        /// <summary>
        /// Replaces the cache with the given rows and, when a connection is given, rewrites the
        /// whole table from it. With a null connection only the cache changes.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<ResStock> xLst)
        {
            // A copy is taken first because xLst may be the cache list itself; without it, Clear
            // would empty the source and nothing would be added back.
            List<ResStock> xSrc = xLst.ToList();
            mLst.Clear();
            mLst.AddRange(xSrc);
            if (DBConn == null) { return; }
            UpLoadAll(DBConn);
        }

        #endregion

        #region Operations

        /// <summary>
        /// Builds a stock row from the form controls and either inserts it (empty xID) or updates
        /// the row with that id. It returns false without a message when the quantity box is empty,
        /// and shows a message for the first missing selection.
        /// </summary>
        public static bool xSave(string xID, SqlConnection DBConn, RTFormDef36 xRTForm, string xDate, TreeView TVProc, TreeView TVRes, TextBox txtQty, TextBox txtRemark, ComboBox CmbProc11, ComboBox CmbProc12, ComboBox CmbProc13, string xStyleID, string xTimeStamp)
        {
            try
            {
                ResStock xStock = new ResStock();
                if (txtQty.Text == "") { return false; }
                // Sign is dropped, so "-5" is stored as 5; non-numeric text throws and the catch
                // returns false.
                xStock.xQty =  Math.Abs(Convert.ToDouble(txtQty.Text.Trim()));
                xStock.xDate = xDate;
                if (TVProc.SelectedNode == null) { MessageBox.Show("Please Select " + xRTForm.xProc1.xName); return false; }
                if (TVRes.SelectedNode == null) { MessageBox.Show("Please Select Resource"); return false; }

                string xProcID = TVProc.SelectedNode.Name;
                
                string xResID = TVRes.SelectedNode.Name;
             


                // Each extra combo is required only when its definition is alive; dead ones are
                // not checked and their xV field is left unset.
                if (xRTForm.xProc11.xIsAlive && CmbProc11.SelectedItem == null) { MessageBox.Show("Please Select " + xRTForm.xProc11.xName); return false; }
                if (xRTForm.xProc12.xIsAlive && CmbProc12.SelectedItem == null) { MessageBox.Show("Please Select " + xRTForm.xProc12.xName); return false; }
                if (xRTForm.xProc13.xIsAlive && CmbProc13.SelectedItem == null) { MessageBox.Show("Please Select " + xRTForm.xProc13.xName); return false; }
               

                xStock.xProcID = xProcID;
                xStock.xResID = xResID;
               
                if (xRTForm.xProc11.xIsAlive)
                {
                    // The combo items must be KeyValuePair<string,string>; only the key is stored,
                    // and any other item type throws and the save fails.
                    xStock.xV1 = ((KeyValuePair<string, string>)CmbProc11.SelectedItem).Key;

                }
                if (xRTForm.xProc12.xIsAlive)
                {
                    xStock.xV2 = ((KeyValuePair<string, string>)CmbProc12.SelectedItem).Key;
                }
                if (xRTForm.xProc13.xIsAlive)
                {
                    xStock.xV3 = ((KeyValuePair<string, string>)CmbProc13.SelectedItem).Key;
                }

                xStock.xRemark = txtRemark.Text.Trim();
                xStock.xStyleID = xStyleID;
                xStock.xTimeStamp = xTimeStamp;
                xStock.xUserId = GVar.ConnString.UserID;
                // Only an empty string means a new row; any other id goes to xUpDate, which needs
                // it to parse as a number.
                if (xID == "")
                {
                    return UL_Single(DBConn, xStock);
                }
                else
                {
                    xStock.xID = xID;
                    return xUpDate(DBConn, xStock);
                }
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Reads the edited sheet and replaces this style and date with its rows. Row 0 is treated
        /// as the header; columns 0 and 1 hold the processor and resource ids, column 4 the
        /// quantity and column 5 the remark.
        /// </summary>
        public static bool xSaveWS(SqlConnection DBConn, string xStyleID, string xDate, Worksheet xWS)
        {
            try
            {
                List<ResStock> xL = new List<ResStock>();
                int iEnd = xWS.GetUsedRange().BottomRowIndex;
                double xTotBatch = 0;
                // The range is inclusive, so the used range's last row is read as well.
                for (int i = 1; i <= iEnd - 0; i++)
                {
                    Row xR = xWS.Rows[i];
                    
                    // Rows whose quantity cell does not parse are skipped, so a blank quantity
                    // removes that pair from the saved set rather than storing zero.
                    if (double.TryParse(xR[4].Value.ToString(),out xTotBatch))
                    {
                        xL.Add(new ResStock(xDate, xR[0].Value.ToString(), xR[1].Value.ToString(), xTotBatch, xStyleID, xR[5].Value.ToString()));
                    }
                }
                // The delete inside UL_StyleID_Date also drops any previously stored pair that is
                // no longer on the sheet.
                return UL_StyleID_Date(DBConn, xStyleID, xDate, xL);
            }
            catch { return false; }
        }

        /// <summary>
        /// Fills quantity and remark into an existing sheet layout from the cached rows for one
        /// style and date. Rows whose processor and resource ids in columns 0 and 1 match no cached
        /// row keep their current values.
        /// </summary>
        public static void xPopWS(string xStyleID, string xDate, IWorkbook xWB)
        {
                // The update batch is opened before the try so the finally block always has a
                // matching EndUpdate, even when filling fails.
                xWB.BeginUpdate();
            try
            {
                List<ResStock> mB;
                mB =  mLst.FindAll(p => p.xStyleID == xStyleID && p.xDate == xDate);
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                int iEnd = xWS.GetUsedRange().BottomRowIndex;
                for (int i = 1; i <= iEnd - 0; i++)
                {
                    Row xR = xWS.Rows[i];

                    // The match is exact on both ids; if two cached rows share the pair, the first
                    // one found is used.
                    ResStock cB = mB.Find(p => p.xProcID == xR[0].Value.ToString() && p.xResID ==  xR[1].Value.ToString());
                    if (cB != null)
                    {
                        xR[4].Value =cB.xQty;
                        xR[5].Value = cB.xRemark;
                    }
                }
            }
            catch { }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Clears the active sheet and lists every cached row for the date, grouped by processor in
        /// order of first appearance. Columns 0 to 3 get processor name, resource name, quantity
        /// and remark.
        /// </summary>
        public static void xPopWSAll(string xDate, IWorkbook xWB)
        {
            xWB.BeginUpdate();
            try
            {
                List<ResStock> cB;
                cB = mLst.FindAll(p => p.xDate == xDate);
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.Columns[0].Visible = true;
                xWS.Columns[1].Visible = true;
                // Clearing the used range removes the previous content, so rows left over from a
                // longer earlier list do not remain.
                xWS.GetUsedRange().Clear();
                xWS.ScrollToColumn(0);
                xWS.DefaultColumnWidth = 600f;
                List<string> xLstProcID = cB.Select(p => p.xProcID).ToList().Distinct().ToList();
                int k = 0;
                for(int j=0;j<xLstProcID.Count;j++)
                {
                    Processor xProc = new Processor();
                    // Processors that the lookup cannot find are left out entirely, together with
                    // all their rows.
                    if (Processors.xGetByID(xLstProcID[j], out xProc))
                    {
                        List<ResStock> cBf = cB.FindAll(p => p.xProcID == xLstProcID[j]);
                        for (int i = 0; i < cBf.Count; i++)
                        {
                            // The pre-increment starts writing at row 1, so row 0 stays empty
                            // after the clear.
                            Row xR = xWS.Rows[++k];
                            xR[0].Value = Processors.xGetNameFromID(cBf[i].xProcID);
                            xR[1].Value = Resources.xGetNameFromID(cBf[i].xResID);
                            xR[2].Value = cBf[i].xQty;
                            xR[3].Value = cBf[i].xRemark;


                        }
                    }
                }
            }
            catch { }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Fills the tree with the distinct stored dates for styles starting with the given six
        /// characters, as a two-level tree of month nodes and day nodes. Dates not exactly eight
        /// characters long are skipped.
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
                        
                        if(xDate.Length == 8)
                        {
                            // The string indexer returns null when no node has that key, which is
                            // how the first date of a month creates its parent node.
                            TreeNode xNode = TV.Nodes[xDate.Substring(0, 6)];
                            if(xNode == null)
                            {
                                // For a value "abcdefgh" the parent key is "abcdef" and its text
                                // is "abcd : " followed by the month name looked up for "ef".
                                xNode = TV.Nodes.Add(xDate.Substring(0, 6), xDate.Substring(0, 4) + " : " + CalenderDays.xGetMonthFromID(xDate.Substring(4, 2)));
                            }

                            // Each day node is keyed by the full date and shows only the last two
                            // characters, "gh" in the example above.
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
        /// Writes the whole cache to a time-stamped CSV, grouped by date, then style, then
        /// processor, and optionally opens it with the shell's default program. Styles or
        /// processors the lookups cannot resolve are left out along with their rows.
        /// </summary>
        public static bool xWriteAll(bool xOpen)
        {
            try
            {
                StringBuilder sB = new StringBuilder();
                sB.AppendLine("Date,StyleName,Processor,Resource,Quantity,Remark");
                // Distinct keeps first-seen order, so dates appear in the order their first row
                // sits in the cache, not sorted.
                List<string> xLstDates = mLst.Select(p => p.xDate).ToList().Distinct().ToList();
                for (int i = 0; i < xLstDates.Count; i++)
                {
                    List<ResStock> xL = mLst.FindAll(p => p.xDate == xLstDates[i]);
                    List<string> xLstStyle = xL.Select(p => p.xStyleID).ToList().Distinct().ToList();
                    string xDate = xLstDates[i];
                    for (int j = 0; j < xLstStyle.Count; j++)
                    {
                        ResStockFormDef xForm = new ResStockFormDef();
                        if (ResStockFormDefs.xGetStyleByID3(xLstStyle[j], out xForm))
                        {
                            List<ResStock> xLs1 = xL.FindAll(p => p.xStyleID == xLstStyle[j]);
                            List<string> xLstProcID = xLs1.Select(p => p.xProcID).ToList().Distinct().ToList();
                            string xStyleName = xForm.xStyleName;
                            for (int k = 0; k < xLstProcID.Count; k++)
                            {
                                Processor xProc = new Processor();
                                if (Processors.xGetByID(xLstProcID[k], out xProc))
                                {
                                    List<ResStock> xLs2 = xLs1.FindAll(p => p.xProcID == xLstProcID[k]);
                                    for (int i1 = 0; i1 < xLs2.Count; i1++)
                                    {
                                        string xLn = xDate + "," + xStyleName + "," + xProc.xName + ",";
                                        xLn += Resources.xGetNameFromID(xLs2[i1].xResID) + "," + xLs2[i1].xQty.ToString() + "," + xLs2[i1].xRemark;
                                        sB.AppendLine(xLn);
                                    }
                                }
                            }
                        }
                    }
                }

                // The timestamp runs down to seconds, so two exports within the same second write
                // to the same file name.
                string xFileName = GVar.Path.DataFile + "504_ResourceStock_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                StreamWriter xS = new StreamWriter(xFileName);
                xS.Write(sB);
                xS.Close();
                if (xOpen)
                {
                    ProcessStartInfo oInfo = new ProcessStartInfo();
                    oInfo.FileName = xFileName;
                    oInfo.UseShellExecute = true;
                    Process.Start(oInfo);
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Imports a CSV in the layout xWriteAll writes and replaces the whole table and the cache
        /// with it. Style, processor and resource columns hold names that are translated back to
        /// ids; a missing file returns false without touching anything.
        /// </summary>
        public static bool xReadAll(SqlConnection DBConn, string xFileName)
        {
            try
            {
                List<ResStock> xL = new List<ResStock>();
                if (File.Exists(xFileName))
                {
                    StreamReader xReader = new StreamReader(xFileName);
                    // The first line is read and dropped as the header; the loop then ends on the
                    // first null line.
                    string xLine = xReader.ReadLine();
                    do
                    {
                        xLine = xReader.ReadLine();
                        if (xLine == null) { break; }
                        List<string> xA = xLine.Split(',').ToList();
                        // Lines with fewer than five fields are skipped; the remark is optional in
                        // the sixth field.
                        if (xA.Count >= 5)
                        {
                            ResStock xS = new ResStock();
                            xS.xDate = xA[0];
                            xS.xStyleID = xA[1];
                            xS.xProcID = xA[2];
                            xS.xResID = xA[3];
                            // An unparsable quantity leaves xQty at 0 instead of rejecting the
                            // line.
                            double.TryParse(xA[4], out xS.xQty);
                            if (xA.Count > 5)
                            {
                                xS.xRemark = xA[5];
                            }
                            xL.Add(xS);
                        }

                    } while (xLine != null);

                    // Each distinct name is looked up once and written into every row that has it,
                    // rather than looking it up once per row.
                    foreach (string xT in xL.Select(p => p.xStyleID).ToList().Distinct().ToList<string>())
                    {
                        string xStyleID = ResStockFormDefs.xGetID3ByStyleName(xT);
                        xL.FindAll(p => p.xStyleID == xT).ForEach(p => p.xStyleID = xStyleID);
                    }

                    foreach (string xT in xL.Select(p => p.xProcID).ToList().Distinct().ToList<string>())
                    {
                        string xProcID = Processors.xGetIDFromName(xT);
                        xL.FindAll(p => p.xProcID == xT).ForEach(p => p.xProcID = xProcID);
                    }

                    foreach (string xT in xL.Select(p => p.xResID).ToList().Distinct().ToList<string>())
                    {
                        string xResID = Resources.xGetIDFromName(xT);
                        xL.FindAll(p => p.xResID == xT).ForEach(p => p.xResID = xResID);
                    }

                    // UpLoad deletes every stored row, so the file becomes the entire table.
                    return UpLoad(DBConn, xL);
                }
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// Marks in red the text of each data row (from row 1 to the last used row) that fails
        /// xValidateRow; valid rows are not reset to another colour.
        /// </summary>
        public static void xValidate(IWorkbook xWB)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                int iEnd = xWS.GetUsedRange().BottomRowIndex;
                for (int i = 1; i <= iEnd - 0; i++)
                {
                    Row xR = xWS.Rows[i];
                    if (!xValidateRow(xR))
                    {
                        xWS.Rows[i].Font.Color = Color.Red;
                    }

                }
            }
            catch { }
        }

        /// <summary>
        /// Checks a sheet row with the processor name in column 1, the resource name in column 2
        /// and a numeric quantity in column 3. As a side effect a blank remark in column 4 is
        /// replaced by "-". Any exception counts as invalid.
        /// </summary>
        public static bool xValidateRow(Row xRow)
        {
            try
            {
                Double xT = 0;
                if (!Processors.NameExists(xRow[1].Value.ToString())) { return false; }
                if (!Resources.NameExists(xRow[2].Value.ToString())) { return false; }


                if (!double.TryParse(xRow[3].Value.ToString(), out xT)) { return false; }
                if (xRow[4].Value.ToString().Trim() == "") { xRow[4].Value = "-"; }
                


                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Returns the cached rows for one processor and date as the opening list; the closing list
        /// is always returned empty.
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
        /// Returns the cached quantity of the newest row for the processor and resource dated on or
        /// before xDate, comparing dates as numbers. With rows dated 10, 20 and 30 and a query of
        /// 25, the row dated 20 is used; with none qualifying the result is 0.
        /// </summary>
        public static double xGetStock(string xDate, string xProcID, string xResID)
        {
            try
            {
                // The single & binds tighter than &&, so the date is converted for every row with
                // the matching resource, whatever its processor; one non-numeric date there throws
                // and the result is 0.
                List<ResStock> xLst = mLst.FindAll(p => p.xResID == xResID && p.xProcID == xProcID & Convert.ToDouble(p.xDate) <= Convert.ToDouble(xDate));
                if (xLst.Count == 0) { return 0; }

                // If several rows share the newest date, the one coming first in the cache wins.
                return xLst.OrderByDescending(p => Convert.ToDouble(p.xDate)).First().xQty;
            }
            catch { return 0; }
        }

        /// <summary>
        /// Same rule as the cache-based lookup, answered by the database: TOP 1 with the descending
        /// cast date gives the newest row on or before xDate, and no match gives 0.
        /// </summary>
        public static double xGetStock_Qty(SqlConnection DBConn, string xDate, string xProcID, string xResID)
        {
            try
            {

                SqlCommand oCommand = new SqlCommand("SELECT TOP 1 xQty  FROM dbo.PTM_ResStock WHERE xProcID = @xProcID AND xResID = @xResID AND CAST(xDate AS int) <= @xDate ORDER BY  CAST(xDate AS int) DESC", DBConn);
                oCommand.CommandType = CommandType.Text;
                oCommand.Parameters.AddWithValue("@xProcID", xProcID ?? "");
                oCommand.Parameters.AddWithValue("@xResID", xResID ?? "");
                oCommand.Parameters.AddWithValue("@xDate", xDate ?? "");
                using (SqlDataReader oReader = oCommand.ExecuteReader())
                {
                   if(oReader.Read())
                   {
                        return Convert.ToDouble(oReader[0]);
                   }
                   else
                   {
                        return 0;
                   }
                }
            }

            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns all stored rows for one processor and resource, newest date first, straight from
        /// the database; the cache is not changed.
        /// </summary>
        public static List<ResStock> xGetStock(SqlConnection DBConn, string xProcID, string xResID)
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
        /// Returns a new list holding the cached rows, so adding to or removing from it does not
        /// change the cache, while edits to the rows themselves do.
        /// </summary>
        public static List<ResStock> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch { return new List<ResStock>(); }
        }

        #endregion
    }
}
