/*
 * Keeps a static in-memory cache of per-plan target dates in step with the dbo.PTM_PrjTargetDate
 * table and with a "Targets" spreadsheet. Download methods fill the cache from the table. Upload
 * methods delete rows by whole table, plan or ID and then insert the given entries in batches.
 * xPopWS writes the cached start and end dates into the sheet. xSaveWS reads edited rows back,
 * uploads them by plan, reloads that plan into the cache and redraws the sheet. xDistributeDaysRow
 * spreads a cached target range over per-month day counts, and GetTargetDate returns a cached end
 * date. Entries are matched by plan, work front (column 0), item (column 1) and xComp (column 3).
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevExpress.Spreadsheet;
using DevExpress.Utils.Menu;
using DevExpress.XtraPrinting;

namespace DaldaDex
{
    public class TargetDates
    {
        /// <summary>
        /// Shared cache used by every method here. Entries for several plans can sit side by side,
        /// so per-plan work filters on xPlanID. Dates are held as yyyyMMdd strings.
        /// </summary>
        private static List<CQBClasses.TargetDate> mLst = new List<CQBClasses.TargetDate>();

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal. A null input
        /// stays null, and null is then joined into the SQL text as an empty string.
        /// </summary>
        private static string SqlQuote(string xValue)
        {
            return xValue?.Replace("'", "''");
        }

        /// <summary>
        /// Inserts the list as multi-row INSERT statements of up to 100 rows each, all stamped with
        /// the same timestamp and the current user ID. It returns false as soon as one batch fails
        /// or anything throws.
        /// </summary>
        public static bool UpLoadDBActual(SqlConnection DBConn, List<CQBClasses.TargetDate> xLst)
        {
            try
            {
                int counter = 0;
                int m = 0;
                string xTstamp = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    bool HasTwits = false;
                    StringBuilder xItems = new StringBuilder();
                    int n = 0;
                    for (n = 0; n <= 99; n++)
                    {
                        // Pass m covers list indexes m*100 to m*100+99. With 250 items, passes 0,
                        // 1 and 2 insert 100, 100 and 50 rows, and the loop stops when counter
                        // reaches 299. With exactly 100 items, a second empty pass runs and
                        // inserts nothing. An empty list inserts nothing and returns true.
                        counter = m * 100 + n;
                        if (counter < xLst.Count)
                        {
                            // xSeqNo is the only value written without quotes, as a number.
                            xItems.Append(",('" + SqlQuote(xLst[counter].xID) + "'," +
                                                  "'" + SqlQuote(xLst[counter].xPlanID) + "'," +
                                                  "'" + SqlQuote(xLst[counter].xWFID9) + "'," +
                                                  "'" + SqlQuote(xLst[counter].xItemID) + "'," +
                                                  "'" + SqlQuote(xLst[counter].xComp) + "'," +
                                                  "'" + SqlQuote(xLst[counter].xStartDate) + "'," +
                                                  "'" + SqlQuote(xLst[counter].xEndDate) + "'," +
                                                  xLst[counter].xSeqNo.ToString() + "," +
                                                  "'" + SqlQuote(CQBClasses.GVar.ConnString.UserID) + "'," +
                                                  "'" + xTstamp + "')");
                            HasTwits = true;
                        }
                    }

                    m = m + 1;
                    if (HasTwits)
                    {
                        string strSQL = "INSERT INTO dbo.PTM_PrjTargetDate " +
                                        "(xID,xPlanID,xWFID9,xItemID,xComp,xStartDate,xEndDate,xSeqNo,xUserId,xTimeStamp) " +
                                        "VALUES" + xItems.ToString().Substring(1);
                        if (!CQSQL.ExeNonQuery(DBConn, strSQL, false))
                        { return false; }
                    }

                } while (counter < xLst.Count);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the whole table with the current cache contents.
        /// </summary>
        public static bool UpLoad(SqlConnection DBConn)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjTargetDate", false))
                { return false; }

                return UpLoadDBActual(DBConn,mLst);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the cache with the given entries. A null connection only updates the cache, and
        /// any other connection also rewrites the entire table from it.
        /// </summary>
        public static bool AddRange(SqlConnection DBConn,List<CQBClasses.TargetDate> xLst)
        {            
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);

                if (DBConn == null) { return true; }
                return UpLoad(DBConn);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Clears the table and reloads it from xLst. After this the cache is the caller's list
        /// object, so later changes to either affect both.
        /// </summary>
        public static bool UpLoadAll(SqlConnection DBConn,List<CQBClasses.TargetDate> xLst)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjTargetDate", false))
                { return false; }

                mLst = xLst;
                return UpLoadDBActual(DBConn, xLst);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces one plan's rows, then reloads that plan from the table so the cache matches the
        /// stored rows. The method returns true once the delete succeeds, whatever the insert and
        /// reload return.
        /// </summary>
        public static bool UpLoadByPlan (SqlConnection DBConn,string xPlanID,List<CQBClasses.TargetDate> xLst)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjTargetDate WHERE xPlanID = '" + SqlQuote(xPlanID) + "'", false))
                { return false; }

                UpLoadDBActual(DBConn, xLst);
                DownLoadByPlan (DBConn, xPlanID);
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Replaces the one row with xNew's xID by deleting it and inserting xNew.
        /// </summary>
        public static bool UpLoadSingle(SqlConnection DBConn,CQBClasses.TargetDate xNew)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjTargetDate WHERE xID = '" + SqlQuote(xNew.xID) + "'", false))
                { return false; }

                return UpLoadDBActual(DBConn, new List<CQBClasses.TargetDate> { xNew});
            }
            catch
            {
                return false;
            }

        }


        //===================================================================================================================================
        public static List<CQBClasses.TargetDate> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<CQBClasses.TargetDate> xLst = new List<CQBClasses.TargetDate>();

                while (oReader.Read())
                {
                    CQBClasses.TargetDate xLine = new CQBClasses.TargetDate();

                    xLine.xID = oReader["xID"].ToString().Trim();
                    xLine.xPlanID = oReader["xPlanID"].ToString().Trim();
                    xLine.xWFID9 = oReader["xWFID9"].ToString().Trim();
                    xLine.xItemID = oReader["xItemID"].ToString().Trim();
                    xLine.xComp = oReader["xComp"].ToString().Trim();
                    xLine.xStartDate = oReader["xStartDate"].ToString().Trim();
                    xLine.xEndDate = oReader["xEndDate"].ToString().Trim();
                    xLine.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString());

                    xLst.Add(xLine);
                }

                return xLst;
            }
            catch
            {
                return new List<CQBClasses.TargetDate>();
            }
        }

        public static bool DownLoadAll (SqlConnection DBConn)
        {
            try
            {                
                // The cache is cleared first, so a failed query leaves it empty rather than stale.
                mLst.Clear();
                SqlCommand oCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjTargetDate", DBConn);
                oCmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader oReader = oCmd.ExecuteReader())
                {
                    mLst.AddRange(ActualDBDownLoad(oReader));                    
                }
                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }

        }

        public static bool DownLoadByPlan(SqlConnection DBConn, string PlanID)
        {
            try
            {
                // Only this plan's entries are dropped and reloaded. Other plans stay in the
                // cache.
                mLst.RemoveAll(p => p.xPlanID == PlanID);

                SqlCommand oCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjTargetDate WHERE xPlanID = @PlanID", DBConn);
                oCmd.CommandType = System.Data.CommandType.Text;
                oCmd.Parameters.AddWithValue("@PlanID", (object)PlanID ?? DBNull.Value);
                using (SqlDataReader oReader = oCmd.ExecuteReader())
                {
                    mLst.AddRange(ActualDBDownLoad(oReader));
                }
                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }

        }


        /// <summary>
        /// Builds or refreshes the "Targets" sheet for one plan and makes it the active sheet. It
        /// fills the plan's details through MoPlanWFItems.PopWSDetails, then writes any matching
        /// cached dates into columns 7 and 8. Errors end the fill quietly, and the finally block
        /// still calls EndUpdate to balance BeginUpdate.
        /// </summary>
        internal static void xPopWS(IWorkbook xWB, CQBClasses.Phase xPlan, bool ShowMinors)
        {
            try
            {
                xWB.BeginUpdate();

                DevExp.CheckWSExists(xWB, "Targets");

                Worksheet xWS = xWB.Worksheets["Targets"];
                xWB.Worksheets.ActiveWorksheet = xWS;

                MoPlanWFItems.PopWSDetails(xWB, xPlan, ShowMinors);
                // Clearing both columns first means rows with no cached target show empty date
                // cells.
                xWS.Columns[7].Clear();
                xWS.Columns[8].Clear();
                Row xHeader = xWS.Rows[0];

                //Miren header
                xHeader[7].Value = "Start Date";
                xHeader[8].Value = "End Date";

                List<CQBClasses.TargetDate> xLstPlans = mLst.FindAll(x => x.xPlanID == xPlan.xID);

                int xLastRow = xWS.GetUsedRange().BottomRowIndex;
                // Row 0 is the header and is scanned too. Only rows whose columns 0, 1 and 3 match
                // a cached entry get dates.
                for (int i = 0; i <= xLastRow; i++)
                {
                    xHeader = xWS.Rows[i];
                    string xWFID9 = xHeader[0].Value.ToString();
                    string xItemID = xHeader[1].Value.ToString();
                    string xComp = xHeader[3].Value.ToString();
                    CQBClasses.TargetDate oItem = xLstPlans.Find(p => p.xPlanID == xPlan.xID && p.xWFID9 == xWFID9 && p.xItemID == xItemID && p.xComp == xComp);

                    if (oItem != null)
                    {
                        DateTime sDate = DateTime.Now;
                        DateTime eDate = DateTime.Now;
                        // Dates are written only when both stored values parse as yyyyMMdd. If
                        // either fails, both cells stay blank. A stored value such as 20240305
                        // shows as 05-Mar-2024.
                        if (DateTime.TryParseExact(oItem.xStartDate, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out sDate) &&
                            DateTime.TryParseExact(oItem.xEndDate, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out eDate))
                        {
                            xHeader[7].Value = sDate.ToString("dd-MMM-yyyy");
                            xHeader[8].Value = eDate.ToString("dd-MMM-yyyy");

                        }

                    }
                }


            }
            catch
            { return; }
            finally
            { xWB.EndUpdate(); }
        }

        /// <summary>
        /// Reads the active sheet, so it expects the layout that xPopWS produces. Each row with a
        /// known work front and item, two parseable dates and both dates present in CalenderDays
        /// becomes a new entry with sequence number 0. The collected entries replace the plan's
        /// rows through UpLoadByPlan, and the sheet is then redrawn from the reloaded cache.
        /// </summary>
        internal static bool xSaveWS(SqlConnection DBConn, IWorkbook xWB, CQBClasses.Phase xPlan, bool ShowMinors)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                int xLastRow = xWS.GetUsedRange().BottomRowIndex;
                List<CQBClasses.TargetDate> xLst = new List<CQBClasses.TargetDate>();

                for (int i = 0; i <= xLastRow; i++)
                {
                    string xWFID9;
                    string xItemID;
                    string xComp;


                    Row xRow = xWS.Rows[i];
                    xWFID9 = xRow[0].Value.ToString();
                    if (!WorkFronts.IDExists(xWFID9))
                    {
                        continue;
                    }


                    xItemID = xRow[1].Value.ToString();
                    if (!Resources.IDExists(xItemID))
                    {
                        continue;
                    }

                    xComp = xRow[3].Value.ToString();
                    // Cached entries of this plan for this work front, item and xComp are removed.
                    // This happens before the dates are checked, so a row
                    // with blank or bad dates loses its entry.
                    mLst.RemoveAll(p => p.xPlanID == xPlan.xID && p.xWFID9 == xWFID9 && p.xItemID == xItemID && p.xComp == xComp);


                    DateTime xStartDate = DateTime.Now;
                    DateTime xEndDate = DateTime.Now;
                    // TryParse uses the current culture. This lets it read back the dd-MMM-yyyy
                    // text that xPopWS writes, as well as values typed in other formats. A row
                    // missing either date is skipped.
                    if (!DateTime.TryParse(xRow[7].Value.ToString(), out xStartDate)) { continue; }
                    if (!DateTime.TryParse(xRow[8].Value.ToString(), out xEndDate)) { continue; }

                    //Con esto sabemos que es fecha valida    
                    
                    if (CalenderDays.xDateExists(xStartDate.ToString("yyyyMMdd")) && 
                        CalenderDays.xDateExists(xEndDate.ToString("yyyyMMdd")))
                    {
                        xLst.Add(new CQBClasses.TargetDate(xPlan.xID, xWFID9, xItemID, xComp, xStartDate.ToString("yyyyMMdd"), xEndDate.ToString("yyyyMMdd"), 0));
                    }

                }

                UpLoadByPlan(DBConn, xPlan.xID, xLst);

                xPopWS(xWB, xPlan, ShowMinors);

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Runs xDistributeDaysRow on every used row. A row that fails to match keeps its cells as
        /// they were, and the result is true unless the worksheet access itself throws.
        /// </summary>
        internal static bool xDistributeDaysWS(Worksheet WS,CQBClasses.Phase xPlan, List<string> xLstPlanMonths)
        {
            try
            {
                int xLastRow = WS.GetUsedRange().BottomRowIndex;

                Row xItemRow;

                for (int i = 0; i <= xLastRow; i++)
                {
                    xItemRow = WS.Rows[i];
                    if (!xDistributeDaysRow(xItemRow, xPlan.xID, xLstPlanMonths)) { continue; }
                }
                return true;
            }
            catch { return false; }

        }

        /// <summary>
        /// Writes a row's cached target range as day counts per month. Plan month k in
        /// xLstPlanMonths goes to column k + 8. The method returns false when the IDs are unknown,
        /// no cached entry matches, the stored dates do not parse or no calendar month falls in the
        /// range.
        /// </summary>
        internal static bool xDistributeDaysRow(Row xItemRow, string xPlanID,List<string> xLstPlanMonths)
        {
            try
            {
                string xWFID9 = xItemRow[0].Value.ToString();
                string xItemID = xItemRow[1].Value.ToString();
                string xComp = xItemRow[3].Value.ToString();

                if (!WorkFronts.IDExists(xWFID9)) { return false; }
                if (!Resources.IDExists(xItemID)) { return false; }

                CQBClasses.TargetDate xItem = mLst.Find(p => p.xPlanID == xPlanID && p.xWFID9 == xWFID9 && p.xItemID == xItemID && p.xComp == xComp);
                if (xItem == null) { return false; }

                DateTime xStartDate = new DateTime();
                DateTime xEndDate = new DateTime();

                if (!DateTime.TryParseExact(xItem.xStartDate, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out xStartDate))
                { return false; }

                if (!DateTime.TryParseExact(xItem.xEndDate, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out xEndDate))
                { return false; }

                // Holds the last day of the start date's month, not its first. xEndMonth holds the
                // first day of the end date's month.
                DateTime xStartMonth = new DateTime(xStartDate.Year, xStartDate.Month, 1).AddDays(DateTime.DaysInMonth(xStartDate.Year,xStartDate.Month) - 1);
                DateTime xEndMonth = new DateTime(xEndDate.Year, xEndDate.Month, 1);


                // Keeps the months from CalenderDays.xGetMonths whose yyyyMM value, read as an
                // integer, lies between the start and end months inclusive. Months missing from
                // that list get no value.
                List<string> xLstMonths = CalenderDays.xGetMonths().FindAll(p => Convert.ToInt32(xStartDate.ToString("yyyyMM")) <= Convert.ToInt32(p) && Convert.ToInt32(p) <= Convert.ToInt32(xEndDate.ToString("yyyyMM")));

                if (xLstMonths.Count == 0) { return false; }

                int xLoop = 0;
                if (xLstMonths.Count == 1)
                {
                    xLoop = xLstPlanMonths.FindIndex(p => p == xLstMonths[0]);
                    if (xLoop == -1) { return false; }
                    // Both ends are counted, so a range from day 5 to day 9 of one month gives 9 -
                    // 5 + 1 = 5.
                    xItemRow[xLoop + 8].Value = xEndDate.Subtract(xStartDate).Days + 1;
                    return true;
                }
                else
                {
                    xLoop = xLstPlanMonths.FindIndex(p => p == xLstMonths[0]);
                    if (xLoop != -1)
                    {
                        // A start on day 20 of a 31-day month gives 31 - 20 + 1 = 12 days for that
                        // month.
                        xItemRow[xLoop + 8].Value = xStartMonth.Subtract(xStartDate).Days + 1;
                    }

                    xLoop = xLstPlanMonths.FindIndex(p => p == xLstMonths[xLstMonths.Count - 1]);
                    if (xLoop != -1)
                    {
                        // An end on day 10 of its month gives 10 - 1 + 1 = 10 days for that month.
                        xItemRow[xLoop + 8].Value = xEndDate.Subtract(xEndMonth).Days + 1;
                    }

                    if (xLstMonths.Count == 2) { return true; }

                    DateTime xMonthTmp = new DateTime();
                    // Each month strictly between the first and last gets its full length, for
                    // example 30 or 31. Months not in the plan's month list are skipped.
                    for (int i = 1; i < xLstMonths.Count - 1; i++)
                    {
                        if (DateTime.TryParseExact(xLstMonths[i], "yyyyMM", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out xMonthTmp))
                        {
                            xLoop = xLstPlanMonths.FindIndex(p => p == xLstMonths[i]);
                            if (xLoop != -1)
                            {
                                xItemRow[xLoop + 8].Value = DateTime.DaysInMonth(xMonthTmp.Year, xMonthTmp.Month);
                            }
                        }
                    }
                    return true;
                }

            }
            catch
            { return false; }

        }

        /// <summary>
        /// Returns the end date (yyyyMMdd) of the first cached entry for the plan, work front and
        /// item, ignoring xComp. When nothing matches, the method returns false and xDate is "-".
        /// </summary>
        internal static bool GetTargetDate(string xPlanID,string xWFID9, string xItemID9, out string xDate)
        {
            xDate = "-";
            try
            {
                CQBClasses.TargetDate oDate = mLst.Find(p => p.xPlanID == xPlanID && p.xWFID9 == xWFID9 && p.xItemID == xItemID9);
                if (oDate == null) { return false; }
                xDate = oDate.xEndDate;
                return true;
            }
            catch
            { return false; }
        }

    }

}
