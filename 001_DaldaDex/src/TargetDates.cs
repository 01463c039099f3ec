/*
 * Keeps a process-wide cache (mLst) of target start and end dates for plan items and mirrors it to
 * the table dbo.PTM_PrjTargetDate, with dates stored as yyyyMMdd strings. Upload methods first
 * delete rows (all of them, one plan's, or one xID) and then insert through UpLoadDBActual, which
 * sends parameterized multi-row INSERTs in batches of 100. Download methods read rows through
 * ActualDBDownLoad into the cache. The worksheet methods fill the Targets sheet's date columns
 * from the cache, save edited rows back through UpLoadByPlan, and spread each target's days over
 * the plan-month columns. Failures are caught and reported as false; the two download methods also
 * show a message box.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Data;

using Microsoft.Data.SqlClient;


namespace DaldaDex
{
    public class TargetDates
    {
        /// <summary>
        /// Turns null into an empty string and anything else into its ToString text, so each string
        /// parameter built from a record field gets a value.
        /// </summary>
        private static object DBStr(object xValue)
        {
            return xValue == null ? "" : xValue.ToString();
        }
        /// <summary>
        /// Runs one text command with the given parameters on the caller's connection, which must
        /// already be open, and turns any exception into a false result.
        /// </summary>
        private static bool ExeNonQueryParams(SqlConnection DBConn, string xSQL, List<SqlParameter> xParams)
        {
            try
            {
                using (SqlCommand q77 = new SqlCommand(xSQL, DBConn))
                {
                    q77.CommandType = CommandType.Text;
                    q77.Parameters.AddRange(xParams.ToArray());
                    q77.ExecuteNonQuery();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Inserts every record of xLst in batches of 100 rows, one INSERT per batch, each row
        /// taking 10 parameters. Worked trace for 250 records: batch 0 covers indexes 0 to 99,
        /// batch 1 covers 100 to 199, and batch 2 covers 200 to 249 with slots 50 to 99 skipped. An
        /// empty list sends no statement and returns true.
        /// </summary>
        public static bool UpLoadDBActual(SqlConnection DBConn, List<DrareRel.TargetDate> xLst)
        {
            try
            {
                // jj is the absolute list index and kk the batch number. The loop ends once jj has
                // passed the list end, so with exactly 200 records a third pass adds no rows and
                // sends nothing.
                int jj = 0, kk = 0;                
                bool xOK = true;
                // Taken once, so every row of every batch in this call carries the same local-time
                // stamp.
                string TimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    // Set only when this batch received a row, so a batch past the list end never
                    // sends an INSERT with an empty VALUES list.
                    bool q88 = false;
                    System.Text.StringBuilder q66 = new System.Text.StringBuilder();
                    List<SqlParameter> q77 = new List<SqlParameter>();
                    for (int i = 0; i < 100; i++)
                    {
                        jj = (kk * 100) + i;
                        if (jj >= xLst.Count) continue;
                        // Names restart from i in each batch, so the record at index 137 uses
                        // @p37_0 to @p37_9 in batch 1; each batch runs as its own command, so the
                        // names cannot clash.
                        string p = "@p" + i.ToString() + "_";
                        // Each tuple starts with a comma, and the Substring(1) below drops the
                        // first one.
                        q66.Append(",(" + p + "0," + p + "1," + p + "2," + p + "3," + p + "4," +
                            p + "5," + p + "6," + p + "7," + p + "8," + p + "9)");
                        q77.Add(new SqlParameter(p + "0", DBStr(xLst[jj].xID)));
                        q77.Add(new SqlParameter(p + "1", DBStr(xLst[jj].xPlanID)));
                        q77.Add(new SqlParameter(p + "2", DBStr(xLst[jj].xWFID9)));
                        q77.Add(new SqlParameter(p + "3", DBStr(xLst[jj].xItemID)));
                        q77.Add(new SqlParameter(p + "4", DBStr(xLst[jj].xComp)));
                        q77.Add(new SqlParameter(p + "5", DBStr(xLst[jj].xStartDate)));
                        q77.Add(new SqlParameter(p + "6", DBStr(xLst[jj].xEndDate)));
                        // The sequence number is passed as its own value, not turned into text by
                        // DBStr.
                        q77.Add(new SqlParameter(p + "7", xLst[jj].xSeqNo));
                        // The same global user ID is written on every inserted row.
                        q77.Add(new SqlParameter(p + "8", DBStr(CQBClasses.GVar.ConnString.UserID)));
                        q77.Add(new SqlParameter(p + "9", TimeStamp));
                        q88 = true;

                    }
                    kk++;
                    if (q88)
                    {
                        string q99 = "INSERT INTO dbo.PTM_PrjTargetDate (xID,xPlanID,xWFID9,xItemID,xComp,xStartDate,xEndDate,xSeqNo,xUserId,xTimeStamp) VALUES" + q66.ToString().Substring(1);
                        // A failed batch makes the method return false; later batches still go.
                        if (!ExeNonQueryParams(DBConn, q99, q77)) xOK = false;
                    }
                } while (jj < xLst.Count);
                return xOK;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces the whole table with the cache contents. If the delete fails, nothing is
        /// inserted and the method returns false.
        /// </summary>
        public static bool UpLoad(SqlConnection DBConn)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjTargetDate", false)) return false;
                return UpLoadDBActual(DBConn, mLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces the cache contents with xLst by clearing it first. A null connection updates
        /// only the cache and returns true; otherwise the whole table is rewritten through UpLoad.
        /// </summary>
        public static bool AddRange(SqlConnection DBConn, List<DrareRel.TargetDate> xLst)
        {   //we will add the new targets to the target dates list and update the database as well
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                return DBConn == null ? true : UpLoad(DBConn);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Rewrites the table from xLst. The cache is assigned only after the delete succeeds.
        /// </summary>
        public static bool UpLoadAll(SqlConnection DBConn, List<DrareRel.TargetDate> xLst)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjTargetDate", false)) return false;
                // This assigns the reference, so from here the cache and the caller's list are the
                // same object, and later cache changes show in the caller's list.
                mLst = xLst;
                return UpLoadDBActual(DBConn, xLst);
                
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces one plan's rows, then reloads that plan into the cache so it matches the table.
        /// A failed insert returns false after the reload.
        /// </summary>
        public static bool UpLoadByPlan(SqlConnection DBConn, string xPlanID, List<DrareRel.TargetDate> xLst)
        {
            try
            {
                // Only this plan's rows are deleted; records in xLst are inserted whatever plan ID
                // they carry.
                if (!ExeNonQueryParams(DBConn, "DELETE FROM dbo.PTM_PrjTargetDate WHERE xPlanID = @xPlanID",
                    new List<SqlParameter>() { new SqlParameter("@xPlanID", DBStr(xPlanID)) })) return false;
                bool q88 = UpLoadDBActual(DBConn, xLst);
                DownLoadByPlan(DBConn, xPlanID);      
                return q88;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces the table rows that share the record's xID with this single record; the cache
        /// is not changed.
        /// </summary>
        public static bool UpLoadSingle(SqlConnection DBConn, DrareRel.TargetDate xNew)
        {
            try
            {
                if (!ExeNonQueryParams(DBConn, "DELETE FROM dbo.PTM_PrjTargetDate WHERE xID = @xID",
                    new List<SqlParameter>() { new SqlParameter("@xID", DBStr(xNew.xID)) })) return false;
                return UpLoadDBActual(DBConn, new List<DrareRel.TargetDate>() { xNew });
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Reads every remaining row of the reader into new records, with text fields trimmed. A
        /// NULL column reads as an empty string, and the empty text then makes the xSeqNo
        /// conversion throw. Any exception discards the rows read so far and returns an empty list.
        /// </summary>
        public static List<DrareRel.TargetDate> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<DrareRel.TargetDate> q55 = new List<DrareRel.TargetDate>();
                while (oReader.Read())
                {
                    DrareRel.TargetDate q4 = new DrareRel.TargetDate();
                    q4.xID = oReader["xID"].ToString().Trim();
                    q4.xPlanID = oReader["xPlanID"].ToString().Trim();
                    q4.xWFID9 = oReader["xWFID9"].ToString().Trim();
                    q4.xItemID = oReader["xItemID"].ToString().Trim();
                    q4.xComp = oReader["xComp"].ToString().Trim();
                    q4.xStartDate = oReader["xStartDate"].ToString().Trim();
                    q4.xEndDate = oReader["xEndDate"].ToString().Trim();
                    q4.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString());
                    q55.Add(q4);
                }
                return q55;
            }
            catch
            {
                return new List<DrareRel.TargetDate>();
            }
        }
        public static bool DownLoadAll(SqlConnection DBConn)
        {
            try{
                // The cache is emptied first, so a failed read leaves it empty rather than stale.
                mLst.Clear();
                SqlCommand q77 = new SqlCommand("SELECT * FROM dbo.PTM_PrjTargetDate", DBConn);
                q77.CommandType = CommandType.Text;
                using (SqlDataReader q66 = q77.ExecuteReader())
                {   //download the records to mLst;
                    mLst.AddRange(ActualDBDownLoad(q66));
                }
                return true;
            }
            catch(Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
        public static bool DownLoadByPlan(SqlConnection DBConn, string PlanID)
        {
            try
            {
                // Entries of other plans stay untouched; only this plan's entries are dropped and
                // then re-read from the table.
                mLst.RemoveAll(p => p.xPlanID == PlanID);
                SqlCommand q77 = new SqlCommand("SELECT * FROM dbo.PTM_PrjTargetDate WHERE xPlanID = @xPlanID", DBConn);
                q77.CommandType = CommandType.Text;
                q77.Parameters.Add(new SqlParameter("@xPlanID", DBStr(PlanID)));
                using (SqlDataReader q66 = q77.ExecuteReader())
                {   //download the records to mLst;
                    mLst.AddRange(ActualDBDownLoad(q66));
                }
                return true;
            }
            catch(Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Static and shared by every method here, so an upload, a download or a save from one
        /// caller changes what every other caller sees.
        /// </summary>
        static List<DrareRel.TargetDate> mLst = new List<DrareRel.TargetDate>();
        /// <summary>
        /// Day counts per plan month are written from column sLastColumn + month index, so the
        /// first plan month falls in column 8 of the MoPlan sheet, its first month column.
        /// </summary>
        private const int sLastColumn = 8;

        /// <summary>
        /// Makes sure the Targets sheet exists and makes it active, then has
        /// MoPlanWFItems.PopWSDetails fill the item rows. It then rewrites columns 7 and 8 with the
        /// start and end dates of the cached targets for xPlan. A row is matched on the workfront
        /// in column 0, the item in column 1 and the component in column 3.
        /// </summary>
        internal static void xPopWS(DevExpress.Spreadsheet.IWorkbook xWB, CQBClasses.Phase xPlan, bool ShowMinors)
        {
            try
            {
                // Paired with EndUpdate in the finally block, so the update batch is closed even
                // when an exception ends the fill early.
                xWB.BeginUpdate();
                DevExp.CheckWSExists(xWB, "Targets");
                DevExpress.Spreadsheet.Worksheet q77 = xWB.Worksheets["Targets"];
                xWB.Worksheets.ActiveWorksheet = q77;
                MoPlanWFItems.PopWSDetails(xWB, xPlan, ShowMinors);
                                
                // Old dates are cleared first, so rows without a target are left blank instead of
                // keeping earlier values.
                q77.Columns[7].Clear();
                q77.Columns[8].Clear();
                DevExpress.Spreadsheet.Row row = q77.Rows[0];
                
                row[7].Value = "Start Date"; 
                row[8].Value = "End Date";

                List<DrareRel.TargetDate> q44 = mLst.FindAll(p => p.xPlanID == xPlan.xID);
                // BottomRowIndex is zero-based, so the loop includes the last used row; row 0
                // holds the headers and is checked like any other row.
                int q55 = q77.GetUsedRange().BottomRowIndex;
                for (int i = 0; i <= q55; i++)
                {
                    row = q77.Rows[i];
                    string xWFID9 = row[0].Value.ToString();
                    string xItemID = row[1].Value.ToString();
                    string xComp = row[3].Value.ToString();

                    DrareRel.TargetDate q66 = q44.Find(p => p.xPlanID == xPlan.xID && p.xWFID9 == xWFID9
                        && p.xItemID == xItemID && p.xComp == xComp);
                    if (q66 != null)
                    {
                        DateTime StartDate = new DateTime();
                        DateTime EndDate = new DateTime();
                        // Dates are shown only when both stored values parse as yyyyMMdd; if
                        // either fails, the row keeps blank cells.
                        if(DateTime.TryParseExact(q66.xStartDate, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, 
                            System.Globalization.DateTimeStyles.None, out StartDate))
                        {
                            if(DateTime.TryParseExact(q66.xEndDate, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, 
                                System.Globalization.DateTimeStyles.None, out EndDate))
                            {
                                // Formatting uses the current culture's month abbreviations, and
                                // xSaveWS later reads this text back with a culture-aware parse.
                                row[7].Value = StartDate.ToString("dd-MMM-yyyy");
                                row[8].Value = EndDate.ToString("dd-MMM-yyyy");
                            }
                        }                        
                    }
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Reads the active sheet back into target records for xPlan, writes them through
        /// UpLoadByPlan, and repaints the sheet only after that upload succeeds. Rows whose
        /// workfront or resource ID is unknown are skipped. Sequence numbers are saved as 0.
        /// </summary>
        internal static bool xSaveWS(SqlConnection DBConn, DevExpress.Spreadsheet.IWorkbook xWB, CQBClasses.Phase xPlan, bool ShowMinors)
        {
            try
            {
                DevExpress.Spreadsheet.Worksheet WS = xWB.Worksheets.ActiveWorksheet;
                int i = WS.GetUsedRange().BottomRowIndex;
                List<DrareRel.TargetDate> q66 = new List<DrareRel.TargetDate>();
                for (int j = 0; j <= i; j++)
                {
                    DevExpress.Spreadsheet.Row row = WS.Rows[j];

                    string xWFID9 = row[0].Value.ToString();
                    if (!WorkFronts.IDExists(xWFID9)) continue;

                    string xItemID = row[1].Value.ToString();
                    if (!Resources.IDExists(xItemID)) continue;

                    string xComp = row[3].Value.ToString();
                    // Removes the matches of xPlan only; UpLoadByPlan then reloads this plan from
                    // the table.
                    mLst.RemoveAll(p => p.xPlanID == xPlan.xID && p.xWFID9 == xWFID9 && p.xItemID == xItemID && p.xComp == xComp);

                    // A row whose dates are blank, do not parse, or are missing from the calendar
                    // still loses its cached entry above and gets no new one, so saving clears
                    // that row's target.
                    DateTime StartDate = new DateTime(), EndDate = new DateTime();
                    //load the dates and check date validity
                    if (DateTime.TryParse(row[7].Value.ToString(), out StartDate) && DateTime.TryParse(row[8].Value.ToString(), out EndDate)
                        && CalenderDays.xDateExists(StartDate.ToString("yyyyMMdd")) && CalenderDays.xDateExists(EndDate.ToString("yyyyMMdd")))
                    {
                        q66.Add(new DrareRel.TargetDate(xPlan.xID, xWFID9, xItemID, xComp, StartDate.ToString("yyyyMMdd"), EndDate.ToString("yyyyMMdd"), 0));
                    }
                }
                // Keeps this plan's cached targets that matched no sheet row, so they are uploaded
                // again along with the edited rows.
                q66.AddRange(mLst.FindAll(p => p.xPlanID == xPlan.xID));
                if (!UpLoadByPlan(DBConn, xPlan.xID, q66)) return false;
                xPopWS(xWB, xPlan, ShowMinors);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Runs the day spread for every used row, header included. A false result for a single row
        /// is ignored; only an exception makes the method return false.
        /// </summary>
        internal static bool xDistributeDaysWS(DevExpress.Spreadsheet.Worksheet WS, CQBClasses.Phase xPlan, List<string> xLstPlanMonths)
        {   //we will distribute the days in each month for this plan months
            try
            {
                int i = WS.GetUsedRange().BottomRowIndex;
                for (int j = 0; j <= i; j++)
                {
                    xDistributeDaysRow(WS.Rows[j], xPlan.xID, xLstPlanMonths);                        
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Writes the inclusive day counts of the row's cached target into the plan-month columns
        /// at sLastColumn plus the month's index in xLstPlanMonths. Months outside the plan are
        /// skipped, and columns for months with no target days are not cleared. Worked trace: a
        /// start on the 25th of a 31-day month and an end on the 10th two months later, with a
        /// 30-day month between, writes 7, then 30, then 10.
        /// </summary>
        internal static bool xDistributeDaysRow(DevExpress.Spreadsheet.Row xItemRow, string xPlanID, List<string> xLstPlanMonths)
        {
            try
            {
                string xWFID9 = xItemRow[0].Value.ToString();
                string xItemID = xItemRow[1].Value.ToString();
                string xComp = xItemRow[3].Value.ToString();
                if (!WorkFronts.IDExists(xWFID9)) return false;
                if (!Resources.IDExists(xItemID)) return false;
                DrareRel.TargetDate q44 = mLst.Find(p => p.xPlanID == xPlanID && p.xWFID9 == xWFID9
                        && p.xItemID == xItemID && p.xComp == xComp);
                if (q44 == null) return false;
                
                DateTime StartDate = new DateTime(), EndDate = new DateTime();                
                if (!DateTime.TryParseExact(q44.xStartDate, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, 
                    System.Globalization.DateTimeStyles.None, out StartDate)) return false;
                 if (!DateTime.TryParseExact(q44.xEndDate, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, 
                    System.Globalization.DateTimeStyles.None, out EndDate)) return false;
               
                //get the end of the start date month
                DateTime xEOM = new DateTime(StartDate.Year, StartDate.Month, 1).
                        AddDays(DateTime.DaysInMonth(StartDate.Year, StartDate.Month) - 1);
                //start of the end date month
                DateTime xSOM = new DateTime(EndDate.Year, EndDate.Month, 1);

                //we will load the list of months between the start date and the end date
                List<string> xLstMonths = CalenderDays.xGetMonths().FindAll(p => 
                    Convert.ToInt32(StartDate.ToString("yyyyMM")) <= Convert.ToInt32(p)
                        && Convert.ToInt32(p) <= Convert.ToInt32(EndDate.ToString("yyyyMM")));
                if (xLstMonths.Count == 0) return false;
                                
                int idx = 0;
                if (xLstMonths.Count == 1)
                {   //both the start date and end date in the same month 
                    idx = xLstPlanMonths.FindIndex(p => p == xLstMonths[0]);
                    if (idx == -1) return false;
                    // Same-month span, counted inclusively: a start on the 3rd and an end on the
                    // 12th gives 12 - 3 + 1 = 10.
                    xItemRow[idx + sLastColumn].Value = EndDate.Subtract(StartDate).Days + 1;
                    return true;
                }
                //span more than one month then distribute to the start date and end date accordingly
                //months are having valid date, so we should add them to the respective plan months
                idx = xLstPlanMonths.FindIndex(p => p == xLstMonths[0]);
                // First month: days from the start date through the month's last day.
                if (idx != -1) xItemRow[idx + sLastColumn].Value = xEOM.Subtract(StartDate).Days + 1;
                idx = xLstPlanMonths.FindIndex(p => p == xLstMonths[xLstMonths.Count - 1]);
                // Last month: days from the 1st through the end date.
                if (idx != -1) xItemRow[idx + sLastColumn].Value = EndDate.Subtract(xSOM).Days + 1;
                if (xLstMonths.Count == 2) return true;
                //iterate through the months between the start and end date and distribute the days
                //starting from the second month as the first month has been solved till out side the loop
                DateTime Date = new DateTime();
                // Middle months are fully covered, so each one gets the month's whole length.
                for(int i = 1; i < xLstMonths.Count - 1; i++)
                {
                    if (!DateTime.TryParseExact(xLstMonths[i], "yyyyMM", System.Globalization.CultureInfo.InvariantCulture,
                        System.Globalization.DateTimeStyles.None, out Date)) continue;
                    idx = xLstPlanMonths.FindIndex(p => p == xLstMonths[i]);
                    if (idx != -1)
                        xItemRow[idx + sLastColumn].Value = DateTime.DaysInMonth(Date.Year, Date.Month);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Gives the end date (yyyyMMdd text) of the first cached target matching the plan,
        /// workfront and item, whatever its component. When there is no match or an error occurs,
        /// it returns false with "-".
        /// </summary>
        internal static bool GetTargetDate(string xPlanID, string xWFID9, string xItemID9, out string xDate)
        {
            xDate = "-";
            try
            {   
                DrareRel.TargetDate q4 = mLst.Find(p => p.xPlanID == xPlanID && p.xWFID9 == xWFID9 && p.xItemID == xItemID9);                
                if (q4 == null) return false;
                xDate = q4.xEndDate;
                return true;
            }
            catch {
                xDate = "-";
                return false;
            }
        }
    }
}
