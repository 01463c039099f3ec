/*
 * Keeps one shared in-memory list of MoIPC rows and moves those rows between the table
 * dbo.PTM_PrjMoIPC, comma-separated files and a spreadsheet worksheet. DownLoad fills the list
 * from the table. xReadFromFile parses a file into rows for one month, replaces that month in the
 * list and calls UpLoadByMonth to rewrite that month in the table. AddRange replaces the whole
 * list and calls UpLoad to rewrite the whole table. xWriteToFile, xPopWBIPC, xGetAmtForMonth and
 * xGetList read only the list, so they show whatever the last download or upload step left there.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DaldaDex
{
    /// <summary>
    /// Every member is static, so all callers in the process share one list.
    /// </summary>
    public class MoIPCs
    {
        /// <summary>
        /// Rows of all months live here together, and methods select a month by exact string match
        /// on xMonth6.
        /// </summary>
        static List<MoIPC> mLst = new List<MoIPC>();

        /// <summary>
        /// Replaces one month in the table with the list's rows for that month, all in one
        /// transaction; the rows go in through multi-row INSERT statements of at most 100 rows
        /// each.
        /// </summary>
        public static void UpLoadByMonth(SqlConnection DBConn, string xMonth)
        {
            // Starts as null so the catch block can tell whether BeginTransaction succeeded before
            // it tries to roll back.
            SqlTransaction xTrans = null;
            try
            {
                xTrans = DBConn.BeginTransaction();
                var xSQL = "DELETE FROM dbo.PTM_PrjMoIPC WHERE xMonth6 ='" + xSqlStr(xMonth) + "'";
                new SqlCommand(xSQL, DBConn, xTrans).ExecuteNonQuery();
                int Idx = 0;
                int iMultiBy = 0;
                // Taken once per call, so every row inserted by one upload carries the same
                // timestamp.
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                var xLst = mLst.FindAll(p => p.xMonth6 == xMonth);
                // Each pass covers index range iMultiBy*100 to iMultiBy*100+99. For example, with
                // 250 rows the passes cover 0–99, 100–199 and 200–249; after the third pass Idx is
                // 299, and the loop stops. With exactly 200 rows, a third pass finds no rows and
                // sends nothing. With 0 rows, only the DELETE runs before the commit.
                do
                {
                    // Set when this pass added at least one row; a pass with none skips the
                    // INSERT, which would otherwise have an empty VALUES list.
                    bool bContinue = false;
                    var xCond = new StringBuilder();
                    for (int L = 0; L < 100; L += 1)
                    {
                        // Idx is assigned for every L, even past the end of the list, so after the
                        // loop it holds iMultiBy*100+99, which the while test compares against the
                        // count.
                        Idx = iMultiBy * 100 + L;
                        if (Idx < xLst.Count)
                        {
                            // Text values are quoted through xSqlStr, which doubles single quotes;
                            // numbers go in through ToString() with the invariant culture.
                            xCond.Append(",('" + xSqlStr(xLst[Idx].xMonth6) + "','" + xSqlStr(xLst[Idx].xItemCode) + "','" + xSqlStr(xLst[Idx].xItemName) + "','" + xSqlStr(xLst[Idx].xUnit) + "'," + xLst[Idx].xUnitRate.ToString(CultureInfo.InvariantCulture)
                                + "," + xLst[Idx].xContQty.ToString(CultureInfo.InvariantCulture) + "," + xLst[Idx].xContAmt.ToString(CultureInfo.InvariantCulture)
                                + "," + xLst[Idx].xPrevQty.ToString(CultureInfo.InvariantCulture) + "," + xLst[Idx].xPrevAmt.ToString(CultureInfo.InvariantCulture)
                                + "," + xLst[Idx].xIPCQty.ToString(CultureInfo.InvariantCulture) + "," + xLst[Idx].xIPCAmt.ToString(CultureInfo.InvariantCulture) + "," + xLst[Idx].xSeqNo.ToString(CultureInfo.InvariantCulture)
                                + ",'" + xSqlStr(GVar.ConnString.UserID) + "'"
                                + ",'" + xTimeStamp + "')");
                            bContinue = true;
                        }
                    }
                    iMultiBy += 1;
                    if (bContinue)
                    {
                        // Substring(1) drops the comma that leads the first tuple.
                        var xCMDText = "INSERT INTO dbo.PTM_PrjMoIPC (xMonth6,xItemCode,xItemName,xUnit,xUnitRate,xContQty,xContAmt,xPrevQty,xPrevAmt,xIPCQty,xIPCAmt,xSeqNo,xUserId,xTimeStamp) VALUES" + xCond.ToString().Substring(1);
                        new SqlCommand(xCMDText, DBConn, xTrans).ExecuteNonQuery();
                    }
                } while (Idx < xLst.Count);
                // The commit comes only after the delete and every batch have succeeded; an
                // exception anywhere before it rolls all of them back.
                xTrans.Commit();
            }
            catch (Exception ex)
            {
                if (xTrans != null) xTrans.Rollback();
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Works the same way as UpLoadByMonth, but it empties the whole table and inserts every
        /// row in the list, of any month.
        /// </summary>
        public static void UpLoad(SqlConnection DBConn)
        {
            SqlTransaction xTrans = null;
            try
            {
                xTrans = DBConn.BeginTransaction();
                // This DELETE has no WHERE clause, so it removes the rows of every month.
                var xSQL = "DELETE FROM dbo.PTM_PrjMoIPC ";
                new SqlCommand(xSQL, DBConn, xTrans).ExecuteNonQuery();
                int Idx = 0;
                int iMultiBy = 0;
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    bool bContinue = false;
                    var xCond = new StringBuilder();
                    for (int L = 0; L < 100; L += 1)
                    {
                        Idx = iMultiBy * 100 + L;
                        if (Idx < mLst.Count)
                        {
                            xCond.Append(",('" + xSqlStr(mLst[Idx].xMonth6) + "','" + xSqlStr(mLst[Idx].xItemCode) + "','" + xSqlStr(mLst[Idx].xItemName) + "','" + xSqlStr(mLst[Idx].xUnit) + "'," + mLst[Idx].xUnitRate.ToString(CultureInfo.InvariantCulture)
                                + "," + mLst[Idx].xContQty.ToString(CultureInfo.InvariantCulture) + "," + mLst[Idx].xContAmt.ToString(CultureInfo.InvariantCulture)
                                + "," + mLst[Idx].xPrevQty.ToString(CultureInfo.InvariantCulture) + "," + mLst[Idx].xPrevAmt.ToString(CultureInfo.InvariantCulture)
                                + "," + mLst[Idx].xIPCQty.ToString(CultureInfo.InvariantCulture) + "," + mLst[Idx].xIPCAmt.ToString(CultureInfo.InvariantCulture) + "," + mLst[Idx].xSeqNo.ToString(CultureInfo.InvariantCulture)
                                + ",'" + xSqlStr(GVar.ConnString.UserID) + "'"
                                + ",'" + xTimeStamp + "')");
                            bContinue = true;
                        }
                    }
                    iMultiBy += 1;
                    if (bContinue)
                    {
                        var xCMDText = "INSERT INTO dbo.PTM_PrjMoIPC (xMonth6,xItemCode,xItemName,xUnit,xUnitRate,xContQty,xContAmt,xPrevQty,xPrevAmt,xIPCQty,xIPCAmt,xSeqNo,xUserId,xTimeStamp) VALUES" + xCond.ToString().Substring(1);
                        new SqlCommand(xCMDText, DBConn, xTrans).ExecuteNonQuery();
                    }
                } while (Idx < mLst.Count);
                xTrans.Commit();
            }
            catch (Exception ex)
            {
                if (xTrans != null) xTrans.Rollback();
                MessageBox.Show(ex.Message);
            }
        }

        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                // The list is cleared before the query, so a failed read leaves it empty or partly
                // filled, and the failure is shown in a message.
                mLst.Clear();
                // Runs with no transaction passed, as a plain SELECT.
                var xCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjMoIPC", DBConn);
                xCmd.CommandType = CommandType.Text;
                using (SqlDataReader rd = xCmd.ExecuteReader())
                {
                    while (rd.Read())
                    {
                        MoIPC xItm = new MoIPC();
                        xItm.xMonth6 = rd["xMonth6"].ToString().Trim();
                        xItm.xItemCode = rd["xItemCode"].ToString().Trim();
                        xItm.xItemName = rd["xItemName"].ToString().Trim();
                        xItm.xUnit = rd["xUnit"].ToString().Trim();
                        xItm.xUnitRate = Convert.ToDouble(rd["xUnitRate"]);
                        xItm.xContQty = Convert.ToDouble(rd["xContQty"]);
                        xItm.xContAmt = Convert.ToDouble(rd["xContAmt"]);
                        xItm.xPrevQty = Convert.ToDouble(rd["xPrevQty"]);
                        xItm.xPrevAmt = Convert.ToDouble(rd["xPrevAmt"]);
                        xItm.xIPCQty = Convert.ToDouble(rd["xIPCQty"]);
                        xItm.xIPCAmt = Convert.ToDouble(rd["xIPCAmt"]);
                        mLst.Add(xItm);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Replaces the list with the caller's rows and then rewrites the whole table through
        /// UpLoad, which catches and shows its own errors. If xLst is null, AddRange throws after
        /// Clear, the empty catch swallows it, the list is left empty and the table is not touched.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<MoIPC> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                UpLoad(DBConn);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Imports one month from a comma-separated file whose first line is a header. It replaces
        /// that month in the list and then in the table.
        /// </summary>
        public static void xReadFromFile(SqlConnection DBConn, string xFileName, string xMonth)
        {
            try
            {
                StreamReader xSR = new StreamReader(xFileName);
                string xLn = "";
                string[] xData;
                int xSeq = 0;
                var xLst = new List<MoIPC>();
                // Reads and discards the header line.
                xLn = xSR.ReadLine();
                do
                {
                    // Lets the window process pending messages while a long file is being read.
                    Application.DoEvents();
                    xSeq++;
                    xLn = xSR.ReadLine();
                    if (xLn == null)
                    {
                        break;
                    }
                    // A plain Split with no quote handling, so a comma inside a field moves every
                    // later column one place.
                    xData = xLn.Split(',');
                    // Needs at least ten fields. Code, name and unit come from the resource found
                    // through column 0, so columns 1 and 2 are not read, and the numbers come from
                    // columns 3 to 9.
                    if (xData.Length >= 10)
                    {
                        MoIPC xItm = new MoIPC();
                        xItm.xMonth6 = xMonth;
                        var xRes = new Resource();
                        // Only rows whose code is found and whose resource xID is nine characters
                        // long are kept; the rest are dropped without a message.
                        if (Resources.xGetByCode(xData[0], out xRes) && xRes.xID.Length == 9)
                        {
                            xItm.xItemCode = xRes.xCode;
                            xItm.xItemName = xRes.xName;
                            xItm.xUnit = xRes.xUnitID;
                            // TryParse reads with the current culture, and a field that fails to
                            // parse leaves the value at 0.
                            double.TryParse(xData[3], out xItm.xUnitRate);
                            double.TryParse(xData[4], out xItm.xContQty);
                            double.TryParse(xData[5], out xItm.xContAmt);
                            double.TryParse(xData[6], out xItm.xPrevQty);
                            double.TryParse(xData[7], out xItm.xPrevAmt);
                            double.TryParse(xData[8], out xItm.xIPCQty);
                            double.TryParse(xData[9], out xItm.xIPCAmt);
                            xItm.xSeqNo = xSeq;
                            xLst.Add(xItm);
                        }
                    }
                } while (xLn != null);
                xSR.Close();
                // The month is removed from the list before the new rows are added, so
                // UpLoadByMonth sees only the new set. A file with no usable rows still empties
                // that month in the list and in the table.
                mLst.RemoveAll(p => p.xMonth6 == xMonth);
                mLst.AddRange(xLst);
                UpLoadByMonth(DBConn, xMonth);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes one month of the list to a comma-separated file, ordered by xSeqNo. Code goes in
        /// column 0 and the numbers in columns 3 to 9, the same positions xReadFromFile reads.
        /// Errors are swallowed.
        /// </summary>
        public static void xWriteToFile(string xFileName, string xMonth6, bool xOpen = true)
        {
            try
            {
                var xLst = mLst.FindAll(p => p.xMonth6 == xMonth6).OrderBy(p => p.xSeqNo).ToList();
                // Any existing file is deleted before anything else is checked.
                if (File.Exists(xFileName))
                {
                    File.Delete(xFileName);
                }
                StringBuilder xSB = new StringBuilder();
                xSB.AppendLine("ItemCode,ItemName,Unit,UnitRate,ContQty,ContAmt,PrevQty,PrevAmt,IPCQty,IPCAmt");
                // Returns when the whole list is empty. Since the delete above has already run, an
                // existing file is removed and no new file is written.
                if (mLst.Count == 0)
                {
                    return;
                }
                for (int I = 0; I < xLst.Count; I++)
                {
                    // The file holds the unit's name from Units, not the stored unit ID.
                    var xName = Units.xGetNameFromID(xLst[I].xUnit);
                    // Fields are joined with plain commas and no quoting, commas in the item name
                    // are written as spaces, and the unit is written as a name rather than an ID.
                    xSB.AppendLine(xLst[I].xItemCode + "," + xLst[I].xItemName?.Replace(",", " ") + "," + xName + "," + xLst[I].xUnitRate.ToString()
                        + "," + xLst[I].xContQty.ToString() + "," + xLst[I].xContAmt.ToString()
                        + "," + xLst[I].xPrevQty.ToString() + "," + xLst[I].xPrevAmt.ToString()
                        + "," + xLst[I].xIPCQty.ToString() + "," + xLst[I].xIPCAmt.ToString());
                }
                // Numbers were written with the current culture's ToString(), the same culture the
                // import parses with.
                StreamWriter xSW = new StreamWriter(xFileName);
                xSW.Write(xSB);
                xSW.Close();
                if (xOpen)
                {
                    // UseShellExecute opens the file with the program the system has set for its
                    // file type.
                    Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the active worksheet with a header row and the month's rows in list order, not
        /// sorted by xSeqNo. Cells are written between BeginUpdate and EndUpdate.
        /// </summary>
        static public void xPopWBIPC(DevExpress.Spreadsheet.IWorkbook xWB, string xMonth)
        {
            try
            {
                var xWS = xWB.Worksheets.ActiveWorksheet;
                // Clears the used range first, so rows from an earlier, longer month do not stay
                // below the new data.
                xWS.Clear(xWS.GetUsedRange());
                xWB.BeginUpdate();
                var xColCode = xWS.Columns[0];
                var xColName = xWS.Columns[1];
                var xColUnit = xWS.Columns[2];
                var xColUnitRate = xWS.Columns[3];
                var xColContQty = xWS.Columns[4];
                var xColContAmt = xWS.Columns[5];
                var xColPrevQty = xWS.Columns[6];
                var xColPrevAmt = xWS.Columns[7];
                var xColIPCQty = xWS.Columns[8];
                var xColIPCAmt = xWS.Columns[9];
                xColCode[0].Value = "Item Code";
                xColName[0].Value = "Item Name";
                xColUnit[0].Value = "Unit";
                xColUnitRate[0].Value = "Unit Rate";
                xColContQty[0].Value = "Contract Qty";
                xColContAmt[0].Value = "Contract Amt";
                xColPrevQty[0].Value = "Prev Qty";
                xColPrevAmt[0].Value = "Prev Amt";
                xColIPCQty[0].Value = "IPC Qty";
                xColIPCAmt[0].Value = "IPC Amt";
                xColCode.Width = 300;
                xColUnit.Width = 200;
                xColName.Width = 600;
                xColUnit.Width = 200;
                xColUnitRate.Width = 300;
                xColContQty.Width = 300;
                xColContAmt.Width = 300;
                xColPrevQty.Width = 300;
                xColPrevAmt.Width = 300;
                xColIPCQty.Width = 300;
                xColIPCAmt.Width = 300;

                // The seven number columns are right-aligned; the code, name and unit columns keep
                // their default alignment.
                xColUnitRate.Alignment.Horizontal = DevExpress.Spreadsheet.SpreadsheetHorizontalAlignment.Right;
                xColContQty.Alignment.Horizontal = DevExpress.Spreadsheet.SpreadsheetHorizontalAlignment.Right;
                xColContAmt.Alignment.Horizontal = DevExpress.Spreadsheet.SpreadsheetHorizontalAlignment.Right;
                xColPrevQty.Alignment.Horizontal = DevExpress.Spreadsheet.SpreadsheetHorizontalAlignment.Right;
                xColPrevAmt.Alignment.Horizontal = DevExpress.Spreadsheet.SpreadsheetHorizontalAlignment.Right;
                xColIPCQty.Alignment.Horizontal = DevExpress.Spreadsheet.SpreadsheetHorizontalAlignment.Right;
                xColIPCAmt.Alignment.Horizontal = DevExpress.Spreadsheet.SpreadsheetHorizontalAlignment.Right;
                var xL = mLst.FindAll(p => p.xMonth6 == xMonth);
                // Starts at 0 and is raised before each write, so data begins at row 1, under the
                // headers in row 0.
                var xRow = 0;
                for (int I = 0; I < xL.Count; I++)
                {
                    xRow += 1;
                    xColCode[xRow].Value = xL[I].xItemCode;
                    xColName[xRow].Value = xL[I].xItemName;
                    // Shown as the unit name from Units, as in the file export.
                    xColUnit[xRow].Value = Units.xGetNameFromID(xL[I].xUnit);
                    xColUnitRate[xRow].Value = xL[I].xUnitRate;
                    xColContQty[xRow].Value = xL[I].xContQty;
                    xColContAmt[xRow].Value = xL[I].xContAmt;
                    xColPrevQty[xRow].Value = xL[I].xPrevQty;
                    xColPrevAmt[xRow].Value = xL[I].xPrevAmt;
                    xColIPCQty[xRow].Value = xL[I].xIPCQty;
                    xColIPCAmt[xRow].Value = xL[I].xIPCAmt;
                }
                xWB.EndUpdate();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Adds up xIPCAmt over the list's rows for the month; with no matching rows, the sum is 0.
        /// </summary>
        public static double xGetAmtForMonth(string xMonth6)
        {
            try
            {
                return mLst.FindAll(p => p.xMonth6 == xMonth6).Select(p => p.xIPCAmt).Sum();
            }
            catch
            {
                return 0;
            }
        }

        public static List<MoIPC> xGetList()
        {
            try
            {
                // Returns a new List, so adding to it or removing from it does not change the
                // shared list.
                return mLst.ToList();
            }
            catch
            {
                return new List<MoIPC>();
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit between quotes in SQL text. A null gives
        /// null, which the string concatenation above writes as nothing, so the result is ''.
        /// </summary>
        static string xSqlStr(string xValue)
        {
            return xValue?.Replace("'", "''");
        }
    }
}
