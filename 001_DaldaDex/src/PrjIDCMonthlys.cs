/*
 * Keeps every row of table dbo.PTM_PrjIDCMonthly (item ID, month, amount, plan ID) in one static
 * list that all methods share, and moves those rows between the database, spreadsheets and CSV
 * files. Loading fills or refreshes the list from the table. Most save and read methods edit the
 * list first and then call an upload, which deletes a slice of the table by plan and ID length and
 * re-inserts the matching slice of the list, so the list must hold the wanted rows before any
 * upload. Item IDs are 9 or 12 characters long, and a 9-character item with 12-character children
 * in PrjIDCs takes its monthly amounts from those children. Nearly every method catches all
 * exceptions and reports failure as false, zero, an empty result or a message box.
 */
using System;
using System.Collections.Generic;
using System.Text;
namespace DaldaDex
{
    using CQBClasses;
    using DevExpress.Spreadsheet;
    using Microsoft.Data.SqlClient;
    using System.Linq;
    using System.Data;
    using System.Windows.Forms;
    using System.IO;
    using DevExpress.XtraSpreadsheet;
    using System.Drawing;
    using System.Diagnostics;

    public class PrjIDCMonthlys
    {
        /// <summary>
        /// The single cache shared by every method here, holding the rows of all plans at once;
        /// readers and writers pick their slice by filtering on xPlanID and, where needed, on an
        /// item ID length of 9 or 12.
        /// </summary>
        private static List<PrjIDCMonthly> mLst = new List<PrjIDCMonthly>();

        /// <summary>
        /// True only after the last DownLoadAll read every row of the table.
        /// </summary>
        private static bool mAllLoaded = false;

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into an empty string; for example a'b becomes a''b.
        /// </summary>
        private static string xSqlText(string xValue)
        {
            return xValue == null ? "" : xValue.Replace("'", "''");
        }

        /// <summary>
        /// Undoes the quoting written by xWriteTableToFile: trims the field, then drops at most one
        /// leading and one trailing single quote, so " 'P1' " becomes P1 and A1' becomes A1. Null
        /// gives an empty string.
        /// </summary>
        private static string xCsvField(string xValue)
        {
            string s = xValue == null ? "" : xValue.Trim();
            if (s.StartsWith("'")) { s = s.Substring(1); }
            if (s.EndsWith("'")) { s = s.Substring(0, s.Length - 1); }
            return s;
        }

        /// <summary>
        /// Replaces the whole table with the whole cache. If the DELETE fails, nothing is inserted
        /// and false is returned; if it succeeds but a later INSERT page fails, the table keeps
        /// only the pages that went in.
        /// </summary>
        public static bool UpLoadAll(SqlConnection DBConn)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjIDCMonthly", false)) { return false; }

                return ActualDBUpLoad(DBConn, mLst);
            }
            catch { return false; }
        }

        /// <summary>
        /// Replaces one plan's rows in the table with that plan's rows from the cache, 9- and
        /// 12-character items alike. The re-insert is skipped when the DELETE fails.
        /// </summary>
        public static bool UpLoadByPlanMonth(SqlConnection DBConn, string xPlanID)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjIDCMonthly WHERE xPlanID = '" + xSqlText(xPlanID) + "' ", false)) { return false; }

                List<PrjIDCMonthly> xLst = mLst.FindAll(p => p.xPlanID == xPlanID);

                return ActualDBUpLoad(DBConn, xLst);
            }
            catch { return false; }
        }

        /// <summary>
        /// Works like UpLoadByPlanMonth but is limited to 12-character item IDs, so the plan's
        /// 9-character rows in the table stay as they are. xSave12 calls it after changing only
        /// 12-character rows in the cache.
        /// </summary>
        public static bool UpLoadBy12By9(SqlConnection DBConn, string xPlanID)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjIDCMonthly WHERE xPlanID = '" + xSqlText(xPlanID) + "' AND LEN(xItemID) = 12  ", false)) { return false; }

                List<PrjIDCMonthly> xLst = mLst.FindAll(p => p.xPlanID == xPlanID && p.xItemID.Length == 12);

                return ActualDBUpLoad(DBConn, xLst);
            }
            catch { return false; }
        }

        /// <summary>
        /// Inserts the list in pages of 100 rows, one multi-row INSERT per page. For example, 250
        /// rows go as pages 0, 1 and 2 with 100, 100 and 50 rows. All rows get the same user ID and
        /// the same timestamp. Every page is sent; false is returned if any page failed.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<PrjIDCMonthly> xLst)
        {
            try
            {
                bool bOK = true;
                int i = 0;
                int iPage = 0;
                // One timestamp is taken for the whole call, so every page of the same upload
                // carries the same xTimeStamp value.
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    bool bValidData = false;
                    StringBuilder xStr = new StringBuilder();
                    for (int j = 0; j < 100; j++)
                    {
                        // i is the absolute index into xLst. After the inner loop it equals iPage
                        // * 100 + 99, and the do-while test uses that value to decide whether
                        // another page is needed.
                        i = iPage * 100 + j;
                        if (i < xLst.Count)
                        {
                            // Each tuple starts with a comma, and the Substring(1) below drops the
                            // first one so the VALUES list is well formed. The amount is written
                            // through ToString and quoted, which leaves the conversion to the
                            // database.
                            xStr.Append(",('" + xSqlText(xLst[i].xItemID) + "',"
                            + "'" + xSqlText(xLst[i].xExecMonth) + "'"
                            + ",'" + xLst[i].xAmount.ToString() + "'"
                            + ",'" + xSqlText(xLst[i].xPlanID) + "'"
                            + ",'" + GVar.ConnString.UserID + "'"
                            + ",'" + xTimeStamp + "')"
                            );
                            bValidData = true;
                        }
                    }
                    iPage++;

                    // A page can be empty. With exactly 100 rows, page 0 ends with i = 99, which
                    // is below the count, so page 1 runs, finds no rows and is skipped here; i is
                    // then 199 and the loop stops. With an empty list no INSERT is sent and true
                    // is returned.
                    if (bValidData)
                    {
                        string msSQL = "INSERT INTO dbo.PTM_PrjIDCMonthly (xItemID,xMonth,xAmount,xPlanID,xUserId,xTimeStamp) VALUES"
                        + xStr.ToString().Substring(1);

                        // A failed page only clears bOK; the remaining pages are still sent.
                        if (!CQSQL.ExeNonQuery(DBConn, msSQL, false)) { bOK = false; }
                    }
                }
                while (i < xLst.Count);

                return bOK;
            }
            catch { return false; }
        }

        public static void DownLoadAll(SqlConnection DBConn)
        {
            try
            {
                // The flag and the list are reset before the query, so a failure partway leaves a
                // partial list with mAllLoaded false. xDelGarbage checks that flag before it
                // uploads.
                mAllLoaded = false;
                mLst.Clear();

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjIDCMonthly", DBConn);
                cmd.CommandType = CommandType.Text;

                using (SqlDataReader rst = cmd.ExecuteReader())
                {
                    while (rst.Read())
                    {
                        PrjIDCMonthly xE = new PrjIDCMonthly();
                        xE.xItemID = rst["xItemID"].ToString().Trim();
                        // The table column is named xMonth; the cache stores it as xExecMonth.
                        xE.xExecMonth = rst["xMonth"].ToString().Trim();
                        // A NULL plan ID is kept in the cache as "-", so such rows only match a
                        // plan ID of "-".
                        if(rst["xPlanID"] != DBNull.Value)
                        {
                            xE.xPlanID = rst["xPlanID"].ToString().Trim();
                        } else
                        {
                            xE.xPlanID = "-";
                        }
                        xE.xAmount = Convert.ToDouble(rst["xAmount"].ToString());
                        mLst.Add(xE);
                    }
                }
                mAllLoaded = true;
            }
            catch { }
        }

        public static void DownLoadByPlanMonth(SqlConnection DBConn, string xPlanID)
        {
            try
            {
                // This query passes the plan ID as a parameter rather than building it into the
                // text; a null plan ID is sent as an empty string.
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjIDCMonthly WHERE xPlanID = @xPlanID ", DBConn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@xPlanID", xPlanID ?? "");

                // Rows are first collected in a separate list, so the cache changes only after the
                // whole read has succeeded; on failure the plan's old cached rows stay.
                List<PrjIDCMonthly> xLst = new List<PrjIDCMonthly>();

                using (SqlDataReader rst = cmd.ExecuteReader())
                {
                    while (rst.Read())
                    {
                        PrjIDCMonthly xE = new PrjIDCMonthly();
                        xE.xItemID = rst["xItemID"].ToString().Trim();
                        xE.xExecMonth = rst["xMonth"].ToString().Trim();
                        if (rst["xPlanID"] != DBNull.Value)
                        {
                            xE.xPlanID = rst["xPlanID"].ToString().Trim();
                        }
                        else
                        {
                            xE.xPlanID = "-";
                        }
                        xE.xAmount = Convert.ToDouble(rst["xAmount"].ToString());
                        xLst.Add(xE);
                    }
                }

                // Swaps the plan's slice: every cached row of this plan is dropped and replaced
                // with the rows just read, and other plans are left untouched.
                mLst.RemoveAll(p => p.xPlanID == xPlanID);
                mLst.AddRange(xLst);
            }
            catch { }
        }
        public static List<PrjIDCMonthly> xGetList()
        {
            try
            {
                // Returns a new list, so callers may add or remove entries without touching the
                // cache. The row objects themselves are shared, so changing a row's fields changes
                // the cached row.
                return mLst.ToList();
            }
            catch { return new List<PrjIDCMonthly>(); }

        }

        public static bool xGetByPMonthItemEMonth(string xPlanID, string xItemID,string xExcMonth, out PrjIDCMonthly xT)
        {
            // xT gets a value before the try so the out parameter is always assigned. When no row
            // matches, Find sets it to null and false is returned.
            xT = new PrjIDCMonthly();
            try
            {
                xT = mLst.Find(p => p.xPlanID == xPlanID && p.xItemID == xItemID && p.xExecMonth == xExcMonth);
                if (xT == null) { return false; }

                return true;
            }
            catch { return false; }
        }

        public static List<string> xGetListDistExcMonth(string xPlanID)
        {
            // Months come back in the order they first appear in the cache, with one entry per
            // distinct month string.
            return mLst.FindAll(p => p.xPlanID == xPlanID).Select(p => p.xExecMonth).Distinct().ToList();
        }

        public static double xGetAmountID9(string xPlanID, string xItemId9, string xExecMonth)
        {
            try
            {
                // Looks up the 12-character children that PrjIDCs holds for this 9-character item
                // and plan; whether any children exist decides where the amount comes from.
                List<PrjIDC> xLstPrjIDC12 = PrjIDCs.xGetList12(xItemId9).FindAll(p => p.xPlanID == xPlanID);
                
                if (xLstPrjIDC12.Count > 0)
                {
                    List<PrjIDCMonthly> xLstPlanMonth = mLst.FindAll(p => p.xPlanID == xPlanID && p.xExecMonth == xExecMonth);
                    // With children, the month's amount is the plain sum of the children's amounts
                    // for this plan and month, with no rate applied.
                    return xGetAmountByMonDtl(xLstPrjIDC12, xLstPlanMonth);
                } else
                {
                    // Without children, the amount is taken from the 9-character item's own row
                    // for that month, or is 0 when there is no such row.
                    PrjIDCMonthly xT = mLst.Find(p => p.xPlanID == xPlanID && p.xItemID == xItemId9 && p.xExecMonth == xExecMonth);
                    if (xT == null) { return 0; }

                    return xT.xAmount;
                }
            }
            catch { return 0; }
        }
        
        /// <summary>
        /// Total over all months of the plan. Children are found here from the cached rows, not
        /// from PrjIDCs: each 12-character row whose first 9 characters equal the item is weighted
        /// by the child's rate from PrjIDCs, so rows of 1000 and 500 with rates 0.5 and 1 give 500
        /// + 500 = 1000. Children not found in PrjIDCs add nothing. Without such rows, the item's
        /// own rows are summed unweighted.
        /// </summary>
        public static double xGetAmountID9(string xPlanID, string xItemID9)
        {
            try
            {
                List<PrjIDCMonthly> xLstMo12 = mLst.FindAll(p => p.xPlanID == xPlanID && p.xItemID.Length == 12 && p.xItemID.Substring(0, 9) == xItemID9);
                if (xLstMo12.Count == 0)
                {
                    return mLst.FindAll(p => p.xPlanID == xPlanID && p.xItemID == xItemID9).Select(p => p.xAmount).Sum();
                }

                double dSum = 0;
                for (int i = 0; i < xLstMo12.Count; i++)
                {
                    var xT = new PrjIDC();
                    if (PrjIDCs.xGetByID(xLstMo12[i].xItemID, xPlanID, out xT))
                    {
                        dSum += (xLstMo12[i].xAmount * xT.xRate);
                    }
                }
                return dSum;
            }
            catch { return 0; }
        }

        /// <summary>
        /// For each child, Find takes only the first matching row of the month list, so a duplicate
        /// row for the same child and month is added once. A child with no row adds 0, and an empty
        /// child list gives 0.
        /// </summary>
        public static double xGetAmountByMonDtl(List<PrjIDC> xLstPrjIDC12, List<PrjIDCMonthly> xLstPlanMonth)
        {
            try
            {
                double dAmountSum = 0;
                for (int i = 0; i < xLstPrjIDC12.Count; i++)
                {
                    PrjIDCMonthly xT = xLstPlanMonth.Find(p => p.xItemID == xLstPrjIDC12[i].xItemID);
                    if (xT != null) { dAmountSum += xT.xAmount; }
                }
                return dAmountSum;
            }
            catch (Exception) { return 0; }
        }

        /// <summary>
        /// Fills the active sheet with one row per 9-character Monthly item of the plan, grouped by
        /// the '9' resource tree of levels 3, 6 and 9 and ordered by xSeqNo at each level. Columns
        /// 0 and 1 (hidden) hold the ID and code, 2 the group path, 3 the name, 4 the total, and
        /// column 5 onward one future month each; a totals row of formulas closes the sheet.
        /// BeginUpdate and the EndUpdate in finally bracket all changes, the early return included.
        /// </summary>
        public static void xPopWSAll(IWorkbook xWB, string xPlanID)
        {
            try
            {
                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                // Clears what an earlier fill left behind, since the same active sheet is reused.
                xWS.GetUsedRange().Clear();

                DevExp.CheckWBStyle(xWB, "BOLD");

                xWS.Rows[0].Style = xWB.Styles["BOLD"];
                Row xR = xWS.Rows[0];
                xR[0].Value = "xID";
                xR[1].Value = "Code";
                xR[2].Value = "Group";
                xR[3].Value = "Name";
                xR[4].Value = "Total";

                xWS.FreezePanes(0, 4);

                List<string> xLstExecMonth = CalenderDays.xGetFutureMonths(xPlanID);
                // With no future months the sheet keeps only the fixed header, and finally still
                // ends the update.
                if (xLstExecMonth.Count == 0)
                {
                    return;
                }
                for (int j = 0; j < xLstExecMonth.Count; j++)
                {
                    // Month IDs are read as four year digits followed by two month digits: for an
                    // ID shaped yyyyMM, Substring(4, 2) gives the MM passed to xGetMonthFromID and
                    // Substring(0, 4) gives the year, joined with a dash.
                    string xExeMonth = CalenderDays.xGetMonthFromID(xLstExecMonth[j].Substring(4, 2)) + "-" + xLstExecMonth[j].Substring(0, 4);
                    xWS.Rows[0][5 + j].Value = xExeMonth;
                }

                int irow = 0;
                // The plan's cached rows are taken once, so the per-month lookups below scan a
                // shorter list.
                List<PrjIDCMonthly> xLstPMthly = mLst.FindAll(p => p.xPlanID == xPlanID);
                // IDs of the plan's 9-character PrjIDC entries typed Monthly; only resources in
                // this list get a row.
                List<string> xLstMonth = PrjIDCs.xGetList9().FindAll(p => p.xPlanID == xPlanID && p.xType == "Monthly").Select(p=>p.xItemID).ToList();
                
                // Top-level groups are the level-3 resources whose ID starts with "9".
                List<Resource> xLst3 = Resources.xGetList3().FindAll(p => p.xID.Substring(0, 1) == "9").OrderBy(p=>p.xSeqNo).ToList();
                for (int i3 = 0; i3 < xLst3.Count; i3++)
                {
                    List<Resource> xLst6 = Resources.xGetList6(xLst3[i3].xID).OrderBy(p=>p.xSeqNo).ToList();
                    
                    for (int i6 = 0; i6 < xLst6.Count; i6++)
                    {
                        List<Resource> xLst9 = Resources.xGetList9(xLst6[i6].xID).OrderBy(p=>p.xSeqNo).ToList();
                        for (int i9 = 0; i9 < xLst9.Count; i9++)
                        {
                            if (!xLstMonth.Contains(xLst9[i9].xID)) { continue; }
                            irow++;
                            xR = xWS.Rows[irow];
                            xR[0].Value = xLst9[i9].xID;
                            xR[1].Value = xLst9[i9].xCode;
                            xR[2].Value = xLst3[i3].xName + " : " + xLst6[i6].xName;
                            xR[3].Value = xLst9[i9].xName;
                            double dTotalSum = 0;
                            List<PrjIDC> xLstPrjIDC12 = PrjIDCs.xGetList12(xLst9[i9].xID).FindAll(p => p.xPlanID == xPlanID);
                            // Without children, the total is the sum of all the item's cached rows
                            // for the plan, including months outside the future-month list, while
                            // only listed months get cells. With children, each month cell is the
                            // children's sum from xGetAmountByMonDtl, the total adds only the
                            // listed months, and the row is also shaded and bordered.
                            if (xLstPrjIDC12.Count == 0)
                            {
                                dTotalSum = mLst.FindAll(p => p.xPlanID == xPlanID && p.xItemID == xLst9[i9].xID).Select(p=>p.xAmount).Sum();
                                for (int xM = 0; xM < xLstExecMonth.Count; xM++)
                                {
                                    PrjIDCMonthly xT = mLst.Find(p => p.xPlanID == xPlanID && p.xItemID == xLst9[i9].xID && p.xExecMonth == xLstExecMonth[xM]);
                                    if (xT != null)
                                    {
                                        xWS.Rows[irow][5 + xM].Value = xT.xAmount;
                                    }
                                }
                            } else
                            {
                                for (int xM = 0; xM < xLstExecMonth.Count; xM++)
                                {
                                    List<PrjIDCMonthly> xLstPlanMonth = xLstPMthly.FindAll(p => p.xExecMonth == xLstExecMonth[xM]);
                                    double dAmountSum = 0;
                              
                                    dAmountSum = xGetAmountByMonDtl(xLstPrjIDC12, xLstPlanMonth);

                                    dTotalSum += dAmountSum;
                                    xWS.Rows[irow][5 + xM].Value = dAmountSum;
                                    xWS.Rows[irow].Fill.BackgroundColor = System.Drawing.Color.FromArgb(240, 255, 255);
                                    
                                    xWS.Rows[irow].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
                                }
                            }
                            xR[4].Value = dTotalSum;
                        }
                    }
                }
                // The totals row sits just below the last item row; with no item rows it is row 1.
                xWS.Rows[irow + 1][3].Value = "Total";

                xWS.Rows[irow + 1].Fill.BackgroundColor = System.Drawing.Color.LightGray;

                List<PrjIDCMonthly> xLstMo9 = mLst.FindAll(p => p.xPlanID == xPlanID && p.xItemID.Length == 9);
                double dTotalSum1 = xLstMo9.Select(p => p.xAmount).Sum();

                for (int i = 0; i < xLstExecMonth.Count; i++)
                {
                    string sColName = "A";
                    if (DevExp.xGetColNameFromNo(5 + i, out sColName))
                    {
                        // The range runs from sheet row 2 down to row irow + 1 in 1-based terms,
                        // which are exactly the item rows: with irow 3 it covers rows 2 to 4. If
                        // xGetColNameFromNo fails for a column, that total cell stays empty.
                        string iFormula = "=SUM(" + sColName + "2:" + sColName + (irow + 1) + ")";
                        xWS.Rows[irow + 1][5 + i].Formula = iFormula;
                    }
                }

                // Hiding keeps the ID and code values in place in columns 0 and 1 while only names
                // and amounts are shown.
                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Visible = false;
                xWS.Columns[2].Width = 20;
                xWS.Columns[3].Width = 700;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return;
            } finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Fills the active sheet with one row per 12-character Monthly item of the plan: hidden ID
        /// and code in columns 0 and 1, the name in 2, Rate, Max Count and Total in 3 to 5, and one
        /// future month per column from 6 on. The header is written here and the rows by xPopRows.
        /// </summary>
        public static void xPopWSMonthlyDtl(IWorkbook xWB, string xPlanID)
        {
            try
            {
                xWB.BeginUpdate();

                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                xWS.FreezePanes(0, 2);

                DevExp.CheckWBStyle(xWB, "BOLD");


                Row xR = xWS.Rows[0];
                xR[0].Value = "xID";
                xR[1].Value = "Code";
                xR[2].Value = "Name";
                xWS.Rows[0].Style = xWB.Styles["BOLD"];

                // j ends as 6, the number of fixed columns. The labels go to j - 3, j - 2 and j -
                // 1, that is columns 3, 4 and 5, and the months start at column j.
                int j = 3;
                j += 3;
                xR[j - 3].Value = "Rate";
                xR[j - 2].Value = "Max Count";
                xR[j - 1].Value = "Total";

                List<string> xLstExecMonth = CalenderDays.xGetFutureMonths(xPlanID);
                if (xLstExecMonth.Count == 0)
                {
                    return;
                }

                for (int i = 0; i < xLstExecMonth.Count; i++)
                {
                    string xExeMonth = CalenderDays.xGetMonthFromID(xLstExecMonth[i].Substring(4, 2)) + "-" + xLstExecMonth[i].Substring(0, 4);
                    xR[j + i].Value = xExeMonth;
                }

                // j is passed as xFixColCount, so xPopRows puts rate, max and total in the same
                // three columns and starts the months at the same column.
                xPopRows(xWS, xPlanID, xLstExecMonth, j);

                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Visible = false;
                xWS.Columns[2].Width = 700;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return;
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Writes one row from sheet row 1 on for every 12-character Monthly PrjIDC of the plan,
        /// sorted by the numeric value of the ID. Convert.ToInt64 throws on a non-numeric ID; the
        /// catch swallows it before any row is written, leaving only the header. Max Count is the
        /// largest cached amount of the item across all months, while Total sums only the listed
        /// months.
        /// </summary>
        public static void xPopRows(Worksheet xWS, string xPlanID, List<string> xLstExecMonth, int xFixColCount)
        {
            try
            {
                int nRow = 0;
                List<PrjIDC> xLstPrjIDC12All = PrjIDCs.xGetList().FindAll(p => p.xItemID.Length == 12 && p.xPlanID == xPlanID && p.xType == "Monthly").OrderBy(p => Convert.ToInt64(p.xItemID)).ToList();
                for (int i12 = 0; i12 < xLstPrjIDC12All.Count; i12++)
                {
                    nRow++;
                    PrjIDC xP12 = xLstPrjIDC12All[i12];
                    Row xR = xWS.Rows[nRow];

                    xR[0].Value = xP12.xItemID;
                    xR[1].Value = xP12.xCode;
                    xR[2].Value = xP12.xName;

                    // Collects all of the item's amounts for the plan, in any month. Max on an
                    // empty list would throw, so the count check leaves 0 instead.
                    List<double> dYMnAm12 = mLst.FindAll(p => p.xPlanID == xPlanID && p.xItemID == xP12.xItemID).Select(p => p.xAmount).ToList();
                    double dMax12 = 0;
                    if (dYMnAm12.Count > 0)
                    {
                        dMax12 = dYMnAm12.Max();
                    }

                    xR[xFixColCount - 3].Value = xP12.xRate;
                    // Max and month cells are stored as formatted text, Total as a number. The
                    // custom format has only # placeholders, so 0 becomes an empty string and
                    // 1234567.5 becomes 1,234,567.5 under a culture that groups by three.
                    xR[xFixColCount - 2].Value = dMax12.ToString("##,##,##,###.##");

                    double dAmountSum12 = 0;
                    for (int i = 0; i < xLstExecMonth.Count; i++)
                    {
                        PrjIDCMonthly xT = mLst.Find(p => p.xPlanID == xPlanID && p.xItemID == xP12.xItemID && p.xExecMonth == xLstExecMonth[i]);
                        if (xT != null)
                        {
                            xR[xFixColCount + i].Value = xT.xAmount.ToString("##,##,##,###.##");
                            dAmountSum12 += xT.xAmount;
                        }
                    }
                    xR[xFixColCount - 1].Value = dAmountSum12;
                }
            } catch { }
        }

        /// <summary>
        /// Appends one sheet row per given cached row below the used range: item ID, month, amount
        /// and the remark in columns 0 to 3.
        /// </summary>
        private static void PopInValidProjIDCMonthlty(Worksheet xWS,List<PrjIDCMonthly> xLst, string xRemark)
        {
            try
            {
                int nRow = xWS.GetUsedRange().BottomRowIndex + 1;
                for (int i = 0; i < xLst.Count; i++)
                {
                    CellRange xRng = xWS.Range.FromLTRB(0, nRow + i, 5, nRow + i);
                    xRng[0].Value = xLst[i].xItemID;
                    xRng[1].Value = xLst[i].xExecMonth;
                    xRng[2].Value = xLst[i].xAmount;
                    xRng[3].Value = xRemark;
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes a CSV with ID, group, subgroup and name columns followed by one column per future
        /// month. It has a line for each 9-character Monthly item of the plan found under the '9'
        /// resource tree, in list order rather than xSeqNo order, and a missing month leaves an
        /// empty field. The file can then be opened with the shell.
        /// </summary>
        public static void WritetoFile(string xPlanID, string xFileName, bool xOpenFile = true)
        {
            try
            {
                // The old file is deleted before anything is built, so with no future months the
                // method returns with the file gone and nothing written.
                if (File.Exists(xFileName))
                {
                    File.Delete(xFileName);
                }

                StringBuilder xStrHeader = new StringBuilder();
                string sHead = "xID,IDC Grp,IDC SubGrp,IDC";
                List<string> xLstMonth = CalenderDays.xGetFutureMonths(xPlanID);
                if (xLstMonth.Count == 0)
                {
                    return;
                }
                for (int i = 0; i < xLstMonth.Count; i++)
                {
                    string sExecMonth = xLstMonth[i].Substring(4, 2);
                    sHead += "," + CalenderDays.xGetMonthFromID(sExecMonth) + "-" + xLstMonth[i].Substring(0, 4);
                }
                xStrHeader.AppendLine(sHead);

                List<string> xLstID9 = PrjIDCs.xGetList9().FindAll(p => p.xPlanID == xPlanID && p.xType == "Monthly").Select(p=>p.xItemID).ToList();

                List<Resource> xLst3 = Resources.xGetList3().FindAll(p => p.xID.Substring(0, 1) == "9");
                for (int i3 = 0; i3 < xLst3.Count; i3++)
                {
                    List<Resource> xLst6 = Resources.xGetList6(xLst3[i3].xID);
                    for (int i6 = 0; i6 < xLst6.Count; i6++)
                    {
                        List<Resource> xLst9 = Resources.xGetList9(xLst6[i6].xID);

                        for (int i9 = 0; i9 < xLst9.Count; i9++)
                        {
                            if (xLstID9.Contains(xLst9[i9].xID))
                            {
                                // sHead is reused as the buffer for each item line; fields are
                                // joined with plain commas and no quoting.
                                sHead = xLst9[i9].xID + "," + xLst3[i3].xName + "," + xLst6[i6].xName + "," + xLst9[i9].xName;
                                for (int iMo = 0; iMo < xLstMonth.Count; iMo++)
                                {
                                    string xExecMonth = xLstMonth[iMo].Substring(4, 2);
                                    PrjIDCMonthly xT = mLst.Find(p => p.xPlanID == xPlanID && p.xItemID == xLst9[i9].xID && p.xExecMonth == xLstMonth[iMo]);
                                    if (xT == null)
                                    {
                                        sHead += ",";
                                    }
                                    else
                                    {
                                        sHead += "," + xT.xAmount.ToString();
                                    }
                                }
                                xStrHeader.AppendLine(sHead);
                            }
                        }
                    }
                }

                StreamWriter writer = new StreamWriter(xFileName);
                writer.Write(xStrHeader);
                writer.Close();

                if (xOpenFile)
                {
                    // UseShellExecute lets the operating system open the file with the program
                    // tied to its extension.
                    Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Builds an xlsx whose name joins GVar.Path.DataFile, the plan and a timestamp, in the
        /// layout that xReadFile reads back: ID in column 0, group, subgroup and name in 1 to 3,
        /// and future-month amounts from column 4. Returns false when there are no future months or
        /// on any error.
        /// </summary>
        public static bool WritetoFile_xlsx(string xPlanID, bool xOpen)
        {
            SpreadsheetControl xSPSC = new SpreadsheetControl();
            IWorkbook xWB = xSPSC.Document;
            try
            {

                string xFileName = GVar.Path.DataFile + "305_" + xPlanID + "_IDCMonthly-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";

                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();

                DevExp.CheckWBStyle(xWB, "BOLD");
                xWS.Rows[0].Style = xWB.Styles["BOLD"];
                CellRange xR = xWS.Range.FromLTRB(0, 0, 3, 0);
                xR[0].Value = "xID";
                xR[1].Value = "Group";
                xR[2].Value = "SubGroup";
                xR[3].Value = "Name";

                List<string> xLstExecMonth = CalenderDays.xGetFutureMonths(xPlanID);
                if (xLstExecMonth.Count == 0)
                {
                    return false;
                }
                for (int i = 0; i < xLstExecMonth.Count; i++)
                {
                    string xExeMonth = CalenderDays.xGetMonthFromID(xLstExecMonth[i].Substring(4, 2)) + "-" + xLstExecMonth[i].Substring(0, 4);
                    xWS.Rows[0][4 + i].Value = xExeMonth;
                }

                int irow = 0;
                List<PrjIDCMonthly> xLstPMthly = mLst.FindAll(p => p.xPlanID == xPlanID);
                List<string> xLstMonth = PrjIDCs.xGetList9().FindAll(p => p.xPlanID == xPlanID && p.xType == "Monthly").Select(p => p.xItemID).ToList();
                List<Resource> xLst3 = Resources.xGetList3().FindAll(p => p.xID.Substring(0, 1) == "9").OrderBy(p => p.xSeqNo).ToList();
                
                for (int i3 = 0; i3 < xLst3.Count; i3++)
                {
                    List<Resource> xLst6 = Resources.xGetList6(xLst3[i3].xID).OrderBy(p => p.xSeqNo).ToList();

                    for (int i6 = 0; i6 < xLst6.Count; i6++)
                    {
                        List<Resource> xLst9 = Resources.xGetList9(xLst6[i6].xID).OrderBy(p => p.xSeqNo).ToList();

                        for (int i9 = 0; i9 < xLst9.Count; i9++)
                        {
                            if (!xLstMonth.Contains(xLst9[i9].xID)) { continue; }
                            
                            irow++;
                            xR = xWS.Range.FromLTRB(0, irow, 3, irow);
                            
                            xR[0].Value = xLst9[i9].xID;
                            xR[1].Value = xLst3[i3].xName;
                            xR[2].Value = xLst6[i6].xName;
                            xR[3].Value = xLst9[i9].xName;

                            for (int j = 0; j < xLstExecMonth.Count; j++)
                            {
                                PrjIDCMonthly xT = mLst.Find(p => p.xPlanID == xPlanID && p.xItemID == xLst9[i9].xID && p.xExecMonth == xLstExecMonth[j]);
                                if(xT == null) { 
                                    // A missing month gets an empty string; xReadFile cannot parse
                                    // it and so adds no row for that month.
                                    xWS.Rows[irow][4 + j].Value = "";
                                    continue; 
                                }
                                xWS.Rows[irow][4 + j].Value = xT.xAmount;
                            }
                        }
                    }
                }

                xSPSC.SaveDocument(xFileName);
                if (xOpen)
                {
                        Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
                }
                return true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads the active sheet in the WritetoFile_xlsx layout from row 1 on. A row whose column
        /// 0 holds a known 9-character resource ID yields one entry for each future month whose
        /// cell in column 4 + j parses as a number. Each imported item without 12-character
        /// children then replaces all its cached rows for the plan, and the plan's slice is
        /// uploaded. True is returned without checking the upload result.
        /// </summary>
        public static bool xReadFile(SqlConnection DBCQConn, SpreadsheetControl xSPSC, string xPlanID)
        {
            try
            {
                int nLastRow = xSPSC.ActiveWorksheet.GetUsedRange().BottomRowIndex;

                List<PrjIDCMonthly> xLst = new List<PrjIDCMonthly>();

                // Month positions must match the exported sheet: column 4 + j is taken to be the
                // j-th month of this list.
                List<string> xLstExecMonth = CalenderDays.xGetFutureMonths(xPlanID);
                for (int i = 1; i <= nLastRow; i++)
                {
                    Row xR = xSPSC.ActiveWorksheet.Rows[i];
                    string sItem9 = xR[0].Value.ToString().Trim();
                    
                    // The length test keeps only 9-character IDs; 12-character rows are ignored
                    // here.
                    if (Resources.IDExists(sItem9)&& sItem9.Length == 9)
                    {
                        for (int j = 0; j < xLstExecMonth.Count; j++)
                        {
                            double dAmount = 0;
                            if (double.TryParse(xR[4 + j].Value.ToString().Trim(), out dAmount))
                            {
                                xLst.Add(new PrjIDCMonthly(xPlanID, sItem9, xLstExecMonth[j], dAmount));
                            }
                        }
                    }
                }

                List<string> xLstID9 = xLst.Select(p => p.xItemID).Distinct().ToList();
                for (int j = 0; j < xLstID9.Count; j++)
                {

                    // Items that have 12-character children are skipped, so their cached rows stay
                    // as they were.
                    if (!PrjIDCs.xCheck12ExistsBy9(xLstID9[j]))
                    {
                        // All of the item's cached months for the plan are removed, not only those
                        // present in the file, so a month left blank in the sheet ends up with no
                        // row. Removing before adding keeps rows from earlier loads from staying
                        // beside the new ones.
                        mLst.RemoveAll(p => p.xPlanID == xPlanID && p.xItemID.Length == 9 && p.xItemID.Substring(0, 9) == xLstID9[j]);
                        mLst.AddRange(xLst.FindAll(p=>p.xItemID == xLstID9[j]));
                    }
                }

                UpLoadByPlanMonth(DBCQConn, xPlanID);
                return true;
            }
            catch(Exception) { 
                MessageBox.Show("Error File", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false; 
            }
        }

        /// <summary>
        /// Writes an xlsx for the 12-character Monthly children of one 9-character item: ID and
        /// name in columns 0 and 1, Rate in 2 and future months from 3, with rows sorted by numeric
        /// ID. Returns false without touching the file when the 9-character item is not found for
        /// the plan. It also returns false when there are no future months, by which point an
        /// existing file has already been deleted.
        /// </summary>
        public static bool WritetoFile12(string xPlanID, string xIDCID9, string xFileName, bool xOpen)
        {
            SpreadsheetControl xSPSC = new SpreadsheetControl();
            IWorkbook xWB = xSPSC.Document;
            try
            {
                var xIDC9 = new PrjIDC();
                if(!PrjIDCs.xGetByID(xIDCID9,xPlanID, out xIDC9))
                {
                    return false;
                }

                if (File.Exists(xFileName))
                {
                    File.Delete(xFileName);
                }

                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                xWS.FreezePanes(0, 2);

                DevExp.CheckWBStyle(xWB, "BOLD");
                Row xR = xWS.Rows[0];
                xR[0].Value = "xID";
                xR[1].Value = "Name";

                // j ends as 3; Rate sits at j - 1, which is column 2, and the months start at
                // column j.
                int j = 2;
                j++;
                xR[j-1].Value = "Rate";

                List<string> xLstExecMonth = CalenderDays.xGetFutureMonths(xPlanID);
                if (xLstExecMonth.Count == 0)
                {
                    return false;
                }

                for (int i = 0; i < xLstExecMonth.Count; i++)
                {
                    string xExeMonth = CalenderDays.xGetMonthFromID(xLstExecMonth[i].Substring(4, 2)) + "-" + xLstExecMonth[i].Substring(0, 4);
                    xWS.Rows[0][j + i].Value = xExeMonth;
                }

                int irow = 0;

                List<PrjIDC> xLst12 = PrjIDCs.xGetList12(xIDCID9).FindAll(p=>p.xPlanID == xPlanID && p.xType == "Monthly").OrderBy(p => Convert.ToInt64(p.xItemID)).ToList();
                for (int i12 = 0; i12 < xLst12.Count; i12++)
                {
                    irow++;
                    xR = xWS.Rows[irow];

                    xR[0].Value = xLst12[i12].xItemID.ToString();
                    xR[1].Value = xLst12[i12].xName;

                    List<double> dYMnAm12 = mLst.FindAll(p => p.xPlanID == xPlanID && p.xItemID == xLst12[i12].xItemID).Select(p => p.xAmount).ToList();
                    double dMax12 = 0;
                    if (dYMnAm12.Count > 0)
                    {
                        dMax12 = dYMnAm12.Max();
                    }

                    xR[j - 1].Value = xLst12[i12].xRate;

                    for (int i = 0; i < xLstExecMonth.Count; i++)
                    {
                        PrjIDCMonthly xT = mLst.Find(p => p.xPlanID == xPlanID && p.xItemID == xLst12[i12].xItemID && p.xExecMonth == xLstExecMonth[i]);
                        if (xT != null)
                        {
                            // Amounts are stored as formatted text with the same format as
                            // xPopRows, so a zero amount shows as an empty cell.
                            xWS.Rows[irow][j + i].Value = xT.xAmount.ToString("##,##,##,###.##");
                        }
                    }
                }

                // The twelve-digit zero-padded format applies only to cells holding numbers; the
                // IDs above are written as text.
                xWS.Columns[0].NumberFormat = "000000000000";

                xSPSC.SaveDocument(xFileName);

                if (xOpen)
                {
                    Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
                }

                return true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return false;
            } finally {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Parses the active sheet in the WritetoFile12 layout: ID in column 0, rate in column xCol
        /// - 1 (2) and amounts from column xCol (3), paired with future months by position. Parsed
        /// rows collect in a local list, and true is returned once every row has been read.
        /// </summary>
        public static bool xReadFile12(SqlConnection DBConn, IWorkbook xWB, string xPlanID)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                var xIDC = new PrjIDC();

                int xCol = 2;
                xCol++;

                List<PrjIDCMonthly> xLst = new List<PrjIDCMonthly>();
                int xLastRow = xWS.GetUsedRange().BottomRowIndex; 
                int xLastCol = xWS.GetUsedRange().RightColumnIndex + 1;

                List<string> xLstExecMonth = CalenderDays.xGetFutureMonths(xPlanID);

                for (int i = 0; i <= xLastRow; i++)
                {
                    Row xR = xWS.Rows[i];
                    string sID12 = xR[0].Value.ToString().Trim();
                    string xPortfolio = "";
                    // With xCol at 3 this loop starts at 2 and runs only while j < 2, so no cell
                    // is read.
                    for (int j = 2; j < xCol-1; j++)
                    {
                        xPortfolio += "," + xR[j].Value.ToString();
                    }
                    double dRate = 0;
                    double.TryParse(xR[xCol - 1].Value.ToString().Trim(), out dRate);

                    // The month loop stops at whichever limit comes first, the future-month list
                    // or the used columns.
                    for (int j = 0; j < xLstExecMonth.Count && j < xLastCol-1; j++)
                    {
                        double dAmount = 0;
                        if (double.TryParse(xR[j + xCol].Value.ToString().Trim(), out dAmount))
                        {
                            xLst.Add(new PrjIDCMonthly(xPlanID, sID12, xLstExecMonth[j], dAmount));
                        }
                    }
                }
                return true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Dumps every table row to a CSV under GVar.Path.DataFile, one line per row with no
        /// header: item ID, month, amount and plan ID. The line shape is A1','M1',150,'P1'. The
        /// first field carries only a closing quote, and on reading xCsvField strips it along with
        /// the others.
        /// </summary>
        public static bool xWriteTableToFile(SqlConnection DBConn)
        {
            try
            {
                string xFileName = GVar.Path.DataFile + "307_IDCMonthly-" + DateTime.Now.ToString("yyyMMddHHmmffss") + ".csv";

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjIDCMonthly ", DBConn);
                cmd.CommandType = CommandType.Text;

                StringBuilder xStrHeader = new StringBuilder();
                using (SqlDataReader Rst = cmd.ExecuteReader())
                {
                    while (Rst.Read())
                    {
                        string xLine1 = Rst["xItemID"].ToString().Trim()
                            + "','" + Rst["xMonth"].ToString().Trim() + "'"
                            + "," + Rst["xAmount"].ToString().Trim()
                            + ",'" + Rst["xPlanID"].ToString().Trim() + "'";
                        xStrHeader.AppendLine(xLine1);
                    }
                }

                StreamWriter writer = new StreamWriter(xFileName);
                writer.Write(xStrHeader);
                writer.Close();
                return true;
            }
            catch(Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Replaces the whole table with the lines of a CSV in the xWriteTableToFile shape, and the
        /// DELETE's result is ignored. Lines that split into exactly four comma fields have their
        /// quotes stripped by xCsvField, are escaped, and are queued as INSERT tuples; other lines
        /// are skipped. These INSERTs do not set xUserId or xTimeStamp.
        /// </summary>
        public static bool xReadFileToTable(SqlConnection DBConn, string xFileName)
        {
            try
            {
                List<Resource> xLst = new List<Resource>();
                if (!File.Exists(xFileName))
                {
                    return false;
                }

                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjIDCMonthly",false);
                bool bOK = true;

                StreamReader xSR = new StreamReader(xFileName);
                string xLine = "";

                int iCount = 0;

                StringBuilder xStr = new StringBuilder();
                bool bValidData = false;
                do
                {
                    xLine = xSR.ReadLine();
                    // ReadLine returns null at the end of the file, and the break ends the loop
                    // before Split is called.
                    if (xLine == null) { break; }

                    string[] vData = xLine.Split(',');
                    if (vData.Length == 4)
                    {
                        xStr.Append(",('" + xSqlText(xCsvField(vData[0])) + "'"
                            + ",'" + xSqlText(xCsvField(vData[1])) + "'"
                            + ",'" + xSqlText(xCsvField(vData[2])) + "'"
                            + ",'" + xSqlText(xCsvField(vData[3])) + "')");
                        bValidData = true;
                        iCount++;
                        // The first batch is sent when 901 rows are queued, below the SQL Server
                        // limit of 1000 rows in one VALUES list. iCount is never reset, so after
                        // that batch each further qualifying line is sent in its own single-row
                        // INSERT.
                        if (iCount > 900)
                        {
                            string msSQL = "INSERT INTO dbo.PTM_PrjIDCMonthly (xItemID,xMonth,xAmount,xPlanID) VALUES"
                                + xStr.ToString().Substring(1);

                            if (!CQSQL.ExeNonQuery(DBConn, msSQL, false)) { bOK = false; }
                            bValidData = false;
                            xStr.Clear();
                        }
                    }
                } while (xLine != null);

                // Sends whatever is still queued once the file ends; bValidData is false when the
                // last line itself triggered a batch.
                if(bValidData)
                {
                    string msSQL = "INSERT INTO dbo.PTM_PrjIDCMonthly (xItemID,xMonth,xAmount,xPlanID) VALUES"
                        + xStr.ToString().Substring(1);

                    if (!CQSQL.ExeNonQuery(DBConn, msSQL, false)) { bOK = false; }
                }

                xSR.Close();
                return bOK;
            }
            catch(Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Replaces the whole cache with the given rows. The rows are copied into mLst, so later
        /// changes to xLst itself do not reach the cache, though the row objects are shared.
        /// </summary>
        public static void AddRange(List<PrjIDCMonthly> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
            }
            catch { }
        }

        /// <summary>
        /// Seeds a plan from the plan before it. The plan's cached rows are dropped, the earlier
        /// plan's rows for months from the new plan's xPlanMonth on are copied under the new plan
        /// ID, and the plan's table slice is rewritten and then read back. If the plan is not
        /// found, false is returned after its cached rows have already been removed.
        /// </summary>
        public static bool xAddPrevPlanDataForNewPlan(SqlConnection DBConn, string xPlanID)
        {
            try
            {
                List<PrjIDCMonthly> xLst = new List<PrjIDCMonthly>();

                mLst.RemoveAll(p => p.xPlanID == xPlanID);
                
                var xMoPlanNew = new Phase();
                if(!Phases.xGetByID(xPlanID, out xMoPlanNew))
                {
                    return false;
                }

                // The previous plan is the one just before this plan in the plans' order, as the
                // plan lists show them. The first plan has none, and nothing is copied.
                var xMoPlanPrev = Phases.xGetList6("101").TakeWhile(p => p.xID != xPlanID).LastOrDefault() ?? new Phase();

                List<PrjIDCMonthly> xLstNMP = mLst.FindAll(p => p.xPlanID == xMoPlanPrev.xID && Convert.ToDouble(xMoPlanNew.xPlanMonth) <= Convert.ToDouble(p.xExecMonth));
                for (int i = 0; i < xLstNMP.Count; i++)
                {
                    xLst.Add(new PrjIDCMonthly(xLstNMP[i],xPlanID));
                }

                mLst.AddRange(xLst);
                // The upload writes the copied rows first, and the reload then replaces the cached
                // slice with what the table now holds.
                UpLoadByPlanMonth(DBConn, xPlanID);
                DownLoadByPlanMonth(DBConn, xPlanID);

                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Saves a 9-level sheet into the cache and the table. Row 0 gives the months, and every
        /// other row with a known 9-character resource ID in column 0 gives amounts for each used
        /// column whose header DashToDBMonth turns into a month. The plan's whole slice is then
        /// uploaded.
        /// </summary>
        public static void xSave9(SqlConnection DBConn, Worksheet xWS, string xPlanID)
        {
            try
            {
                CellRange xRng = xWS.GetUsedRange();
                int Lcol = xRng.LeftColumnIndex;

                int Rcol = xRng.RightColumnIndex;

                int NumCol = xRng.ColumnCount;
                List<string> xLstExecMonth = CalenderDays.xGetMonths();
                Row xR0 = xWS.Rows[0];

                for (int i = 0; i <= xRng.BottomRowIndex; i++)
                {
                    Row xR = xWS.Rows[i];
                    // Row 0 is tested too, and is skipped unless its column 0 holds 9 characters.
                    if (xR[0].Value != null && xR[0].Value.ToString().Length == 9)
                    {
                        string xItemID9 = xR[0].Value.ToString();
                        var xT = new Resource();
                        if (Resources.xGetByID(xItemID9, out xT))
                        {
                            // The item's cached rows are removed before its new amounts are added,
                            // so the sheet is the full new state for that item. For an item with
                            // 12-character children the rows are removed and nothing is added.
                            mLst.RemoveAll(p => p.xPlanID == xPlanID && p.xItemID == xItemID9);
                            if (!PrjIDCs.xCheck12ExistsBy9(xItemID9))
                            {
                                for (int j = Lcol; j <= Rcol; j++)
                                {
                                    string sMonth = "-";
                                    if (xR0[j].Value != null && CalenderDays.DashToDBMonth(xR0[j].Value.ToString(),out sMonth))
                                    {
                                        double dAmount = 0;

                                        if (xR[j].Value != null && double.TryParse(xR[j].Value.ToString(), out dAmount))
                                        {
                                            // Only positive amounts are kept. Zero, negative or
                                            // blank cells leave that month without a row, so a
                                            // cell of 0 removes the month.
                                            if (dAmount > 0)
                                            {
                                                mLst.Add(new PrjIDCMonthly(xPlanID, xItemID9, sMonth, dAmount));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                UpLoadByPlanMonth(DBConn, xPlanID);
            }
            catch { }
        }

        /// <summary>
        /// Saves a 12-level sheet the same way as xSave9, but for known 12-character IDs and with
        /// no check for children, and then uploads only the plan's 12-character rows.
        /// </summary>
        public static void xSave12(SqlConnection DBConn, IWorkbook xWB, string xPlanID)
        {
            try
            {
                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                CellRange xRng = xWS.GetUsedRange();
                int NumCol = xRng.ColumnCount;
                List<string> xLstExecMonth = CalenderDays.xGetMonths();
                Row xR0 = xWS.Rows[0];

                int Brow = xRng.BottomRowIndex;
                int Lcol = xRng.LeftColumnIndex;
                int Rcol = xRng.RightColumnIndex;
                List<string> xMonth = new List<string>();
                // Month headers are resolved once per column, with "-" for a column whose header
                // does not parse. Reading xMonth[j] below relies on the used range starting at
                // column 0, so that entry k belongs to column k.
                for (int j = Lcol; j <= Rcol; j++)
                {
                    string sMonth = "-";
                    if (xR0[j].Value != null && CalenderDays.DashToDBMonth(xR0[j].Value.ToString(),out sMonth))
                    {
                        xMonth.Add(sMonth);
                    }
                    else
                    {
                        xMonth.Add("-");
                    }
                }

                for (int i = 0; i <= Brow; i++)
                {
                    Row xR = xWS.Rows[i];
                    if (xR[0].Value != null && xR[0].Value.ToString().Length == 12)
                    {
                        string xItemID12 = xR[0].Value.ToString();
                        var xT = new Resource();
                        if (Resources.xGetByID(xItemID12, out xT))
                        {
                            mLst.RemoveAll(p => p.xPlanID == xPlanID && p.xItemID == xItemID12);
                            for (int j = Lcol; j <= Rcol; j++)
                            {
                                if (xMonth[j] != "-")
                                {
                                    double dAmount = 0;

                                    if (xR[j].Value!= null && double.TryParse(xR[j].Value.ToString(), out dAmount))
                                    {
                                        // As in xSave9, zero, negative and blank cells leave the
                                        // month without a row.
                                        if (dAmount > 0)
                                        {
                                            mLst.Add(new PrjIDCMonthly(xPlanID, xItemID12, xMonth[j], dAmount));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Only 12-character rows are rewritten, matching what this method changed in the
                // cache.
                UpLoadBy12By9(DBConn, xPlanID);
            }
            catch {
                return;
            } finally { xWB.EndUpdate(); }
        }

        public static void xDelete9(SqlConnection DBConn, string xPlanID)
        {
            try
            {
                // The cache is changed only when the DELETE reports success, so a failed DELETE
                // leaves both the table and the cache as they were.
                if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjIDCMonthly WHERE xPlanID = '" + xSqlText(xPlanID) + "' AND LEN(xItemID) = 9 ", false))
                {
                    mLst.RemoveAll(p => p.xPlanID == xPlanID && p.xItemID.Length == 9);
                }
            } catch { }
        }

        public static void xDelete9ByID3(SqlConnection DBConn,string xID3, string xPlanID)
        {
            try
            {
                // Limits the delete to 9-character IDs whose first three characters equal xID3,
                // and the cache filter below applies the same rule.
                if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjIDCMonthly WHERE xPlanID = '" + xSqlText(xPlanID) + "' AND LEN(xItemID) = 9 AND LEFT(xItemID,3) = '" + xSqlText(xID3) + "'  ", false))
                {
                    mLst.RemoveAll(p => p.xPlanID == xPlanID && p.xItemID.Length == 9 && p.xItemID.Substring(0,3) == xID3);
                }
            }
            catch { }
        }

        public static void xDelete12(SqlConnection DBConn, string xPlanID)
        {
            try
            {
                if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjIDCMonthly WHERE xPlanID = '" + xSqlText(xPlanID) + "' AND LEN(xItemID) = 12 ", false))
                {
                    mLst.RemoveAll(p => p.xPlanID == xPlanID && p.xItemID.Length == 12);
                }
            }
            catch { }
        }

        public static void xDelete12ByID9(SqlConnection DBConn, string xID9, string xPlanID)
        {
            try
            {
                // Limits the delete to 12-character IDs whose first nine characters equal xID9,
                // and the cache filter below applies the same rule.
                if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjIDCMonthly WHERE xPlanID = '" + xSqlText(xPlanID) + "' AND LEN(xItemID) = 12 AND LEFT(xItemID,9) = '" + xSqlText(xID9) + "'  ", false))
                {
                    mLst.RemoveAll(p => p.xPlanID == xPlanID && p.xItemID.Length == 12 && p.xItemID.Substring(0, 9) == xID9);
                }
            }
            catch { }
        }

        public static void xDBDelAll(SqlConnection DBConn)
        {
            try
            {
                // The DELETE's result is not checked; the reload then makes the cache match
                // whatever the table holds.
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjIDCMonthly",false);
                DownLoadAll(DBConn);
            }
            catch { }
        }

        /// <summary>
        /// Lists and removes cached rows whose item ID is not a '9' resource in
        /// Resources.xGetList9or12. Those rows are written to the sheet under a header, and the
        /// whole table is then replaced with the remaining cache.
        /// </summary>
        public static void xDelGarbage(Worksheet xWS, SqlConnection dbConn)
        {
            try
            {
                xWS.GetUsedRange().Clear();

                CellRange xRng = xWS.Range.FromLTRB(0, 0, 5, 0);
                xRng[0].Value = "ItemID";
                xRng[1].Value = "Month";
                xRng[2].Value = "Amount";
                xRng[3].Value = "Remark";

                Resources.DownLoad(dbConn);
                DownLoadAll(dbConn);
                // UpLoadAll deletes the entire table before inserting the cache, so it must run
                // only on a fully loaded cache; a partial load stops here.
                if (!mAllLoaded)
                {
                    MessageBox.Show("Error Load");
                    return;
                }

                // Valid IDs are those from xGetList9or12 whose first character is "9"; any other
                // cached row counts as invalid.
                List<string> xLstITem9 = Resources.xGetList9or12().FindAll(p=>p.xID.Substring(0,1) == "9").Select(p => p.xID).ToList();

                List<PrjIDCMonthly> xLstPrjMthInValid = mLst.FindAll(p=>!xLstITem9.Contains(p.xItemID));

                // The invalid rows are shown before they are removed, so the sheet records what
                // was deleted.
                PopInValidProjIDCMonthlty(xWS, xLstPrjMthInValid, "Invalid Items");
                mLst.RemoveAll(p => !xLstITem9.Contains(p.xItemID));

                UpLoadAll(dbConn);
            }
            catch { }
        }

    }
}
