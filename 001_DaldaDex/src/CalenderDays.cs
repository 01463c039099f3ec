/*
 * Keeps the project calendar as one shared static list of CalenderDay rows, mirrors it to the
 * dbo.PTM_PrjCalenderDay table, and answers date, work-day-number, month and report-interval
 * questions from it. CalCalenderDays builds the list: one row per day of a date range numbered 1
 * upward, plus 500 lead-in days numbered 0 down to -499. ApplyHolidays marks weekly-off and
 * holiday dates with -999999 and renumbers the remaining range days 1..n, while UpLoad and
 * DownLoad copy the whole list to and from the table. Dates travel as yyyyMMdd strings and months
 * as yyyyMM, and the helper methods convert them to and from dotted and dashed display forms.
 * Nearly every method catches its own exceptions and reports failure through a bool, an empty list
 * or a value such as -9999 instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Text;
using CQBClasses;
using DevExpress.Spreadsheet;

namespace DaldaDex
{
    /// <summary>
    /// All members are static, so every caller shares one calendar. Within this class only
    /// DownLoad, AddRange and CalCalenderDays remove entries from mLst; xAdd appends, and
    /// ApplyHolidays rewrites xWDNo in place.
    /// </summary>
    public class CalenderDays
    {
        /// <summary>
        /// Index into mLst of the first row xPopDGV shows. It persists between calls so the page
        /// flags can move relative to the current page.
        /// </summary>
        private static int mPopStartIndex = 0;
        /// <summary>
        /// Page size for xPopDGV: each call shows at most 22 rows, and the previous and next flags
        /// move by this amount.
        /// </summary>
        private static int mPopRowCount = 22;

        /// <summary>
        /// The calendar itself, and its order matters: xGetWDNoFromDate and xPopDGV walk it by
        /// position. After CalCalenderDays it holds the range days in ascending date order followed
        /// by the lead-in days in descending date order. After DownLoad it holds rows in whatever
        /// order the SELECT returns them.
        /// </summary>
        private static List<DrareRel.CalenderDay> mLst = new List<DrareRel.CalenderDay>();

        /// <summary>
        /// Runs one parameterised text command on the caller's connection, which must already be
        /// open. Any exception becomes a false return, so callers branch on the result instead of
        /// catching.
        /// </summary>
        private static bool ExeNonQueryWithParams(SqlConnection DBConn, string strSQL, List<SqlParameter> xParams)
        {
            try
            {
                SqlCommand comm = new SqlCommand(strSQL, DBConn);
                comm.CommandType = CommandType.Text;
                comm.Parameters.AddRange(xParams.ToArray());
                comm.ExecuteNonQuery();
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Inserts xLst into PTM_PrjCalenderDay in batches of up to 100 rows per multi-row INSERT,
        /// eight parameters per row, so one command never holds more than 800 parameters. Every row
        /// from one call shares the same xUserId and a single timestamp. The table is not cleared
        /// here; UpLoad and UpLoadSingle delete first.
        /// </summary>
        public static void ActualDBUpLoad(SqlConnection DBConn , List<CalenderDay> xLst)
        {
            try
            {
                int xFinalI = 0;
                int xCount = 0;
                // Taken once before the loop so all batches of one upload carry an identical
                // yyyyMMddHHmmss value, e.g. "20240315143005".
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    bool xyf = false;
                    StringBuilder SB = new StringBuilder();
                    List<SqlParameter> xParams = new List<SqlParameter>();
                    // Parameter names are suffixed with the position inside the batch (0..99).
                    // That keeps them unique within one command and lets the next batch, which
                    // builds a fresh command, reuse the same names.
                    for (int i = 0; i < 100; i++)
                    {
                        // Absolute index into xLst. The loop always runs to i = 99, so after each
                        // pass xFinalI equals xCount*100 + 99, which is what the do-while test
                        // reads. With 250 rows the passes end at 99, 199 and 299, sending batches
                        // of 100, 100 and 50 rows.
                        xFinalI = (xCount * 100 + i);
                        if (xFinalI < xLst.Count)
                        {
                            string xP = i.ToString();
                            SB.Append(",(@xID" + xP + ",@xWDNo" + xP + ",@xDate" + xP + ",@xDay" + xP + ",@xDisplayDate" + xP + ",@xWeek" + xP + ",@xUserId" + xP + ",@xTimeStamp" + xP + ")");
                            xParams.Add(new SqlParameter("@xID" + xP, xLst[xFinalI].xID.ToString()));
                            xParams.Add(new SqlParameter("@xWDNo" + xP, xLst[xFinalI].xWDNo.ToString()));
                            // Casting to object before ?? lets a null date be sent as an empty
                            // string rather than as a null parameter value.
                            xParams.Add(new SqlParameter("@xDate" + xP, (object)xLst[xFinalI].xDate ?? ""));
                            xParams.Add(new SqlParameter("@xDay" + xP, xLst[xFinalI].xDay.ToString()));
                            xParams.Add(new SqlParameter("@xDisplayDate" + xP, (object)xLst[xFinalI].xDisplayDate ?? ""));
                            xParams.Add(new SqlParameter("@xWeek" + xP, xLst[xFinalI].xWeek.ToString()));
                            // Concatenating with "" turns the user ID into a string, and a null ID
                            // becomes an empty string.
                            xParams.Add(new SqlParameter("@xUserId" + xP, "" + CQBClasses.GVar.ConnString.UserID));
                            xParams.Add(new SqlParameter("@xTimeStamp" + xP, xTimeStamp));
                            // Records that this pass added at least one row; a pass that starts
                            // past the end of xLst adds none.
                            xyf = true;
                        }
                    }
                    xCount++;
                    // Skips the statement when the batch is empty. This happens for an empty xLst,
                    // or when the count is an exact multiple of 100: with 100 rows the second pass
                    // ends at 199 having added nothing.
                    if (xyf)
                    {
                        // Substring(1) drops the comma that precedes the first VALUES tuple.
                        string strSQL = "INSERT INTO dbo.PTM_PrjCalenderDay (xID,xWDNo,xDate,xDay,xDisplayDate,xWeek,xUserId,xTimeStamp) VALUES" + SB.ToString().Substring(1);
                        // The success flag is not read, so a failed batch does not stop the later
                        // ones.
                        ExeNonQueryWithParams(DBConn, strSQL, xParams);
                    }
                } while (xFinalI < xLst.Count);

            }
            catch { }
        }
        /// <summary>
        /// Same batching as ActualDBUpLoad, but each row carries only the six calendar columns and
        /// xUserId and xTimeStamp are left out of the INSERT. That gives six parameters per row and
        /// at most 600 per command.
        /// </summary>
        public static void ActualDBUpLoad1(SqlConnection DBConn, List<CalenderDay> xLst)
        {
            try
            {
                int xFinalI = 0;
                int xCount = 0;
                do
                {
                    bool xyf = false;
                    StringBuilder SB = new StringBuilder();
                    List<SqlParameter> xParams = new List<SqlParameter>();
                    for (int i = 0; i < 100; i++)
                    {
                        xFinalI = (xCount * 100 + i);
                        if (xFinalI < xLst.Count)
                        {
                            string xP = i.ToString();
                            SB.Append(",(@xID" + xP + ",@xWDNo" + xP + ",@xDate" + xP + ",@xDay" + xP + ",@xDisplayDate" + xP + ",@xWeek" + xP + ")");
                            xParams.Add(new SqlParameter("@xID" + xP, xLst[xFinalI].xID.ToString()));
                            xParams.Add(new SqlParameter("@xWDNo" + xP, xLst[xFinalI].xWDNo.ToString()));
                            xParams.Add(new SqlParameter("@xDate" + xP, (object)xLst[xFinalI].xDate ?? ""));
                            xParams.Add(new SqlParameter("@xDay" + xP, xLst[xFinalI].xDay.ToString()));
                            xParams.Add(new SqlParameter("@xDisplayDate" + xP, (object)xLst[xFinalI].xDisplayDate ?? ""));
                            xParams.Add(new SqlParameter("@xWeek" + xP, xLst[xFinalI].xWeek.ToString()));
                            xyf = true;
                        }
                    }
                    xCount++;
                    if (xyf)
                    {
                        // Substring(1) removes the leading comma of the first tuple, as in
                        // ActualDBUpLoad.
                        string strSQL = "INSERT INTO dbo.PTM_PrjCalenderDay (xID,xWDNo,xDate,xDay,xDisplayDate,xWeek) VALUES" + SB.ToString().Substring(1);
                        ExeNonQueryWithParams(DBConn, strSQL, xParams);
                    }
                } while (xFinalI < xLst.Count);

            }
            catch { }
        }
        /// <summary>
        /// Replaces the whole table with mLst. Every row is deleted first and then the list is
        /// inserted, so rows no longer in mLst do not survive in the table. Failures in either step
        /// are swallowed.
        /// </summary>
        public static void UpLoad(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjCalenderDay", false);
                CalenderDays.ActualDBUpLoad(DBConn, mLst);
            }
            catch { }
        }
        /// <summary>
        /// Replaces the stored rows for one date with xT, leaving mLst untouched. When the delete
        /// fails the method returns without inserting, so a failed delete never leaves a second row
        /// for that date.
        /// </summary>
        public static void UpLoadSingle(SqlConnection DBConn, CalenderDay xT)
        {
            try
            {
                if (!ExeNonQueryWithParams(DBConn, "DELETE FROM dbo.PTM_PrjCalenderDay WHERE xDate = @xDate ", new List<SqlParameter>() { new SqlParameter("@xDate", (object)xT.xDate ?? "") }))
                    return;
                CalenderDays.ActualDBUpLoad(DBConn, new List<CalenderDay>() { xT});
                
            }
            catch { }
        }
        /// <summary>
        /// Reads every remaining row from an already-executed reader into a new list. mLst is not
        /// touched and the reader is left for the caller to close. Only the six calendar columns
        /// are read; a value that fails to convert makes the call return an empty list, discarding
        /// the rows read before it.
        /// </summary>
        public static List<CalenderDay> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<DrareRel.CalenderDay> xRetLst = new List<DrareRel.CalenderDay>();
                while (oReader.Read())
                {
                    DrareRel.CalenderDay xT = new DrareRel.CalenderDay();
                    // Values go through ToString before conversion, so a DBNull becomes an empty
                    // string and Convert.ToInt32 throws, ending the load.
                    xT.xID = Convert.ToInt32(oReader["xID"].ToString());
                    xT.xWDNo = Convert.ToInt32(oReader["xWDNo"].ToString());
                    // Trim removes surrounding spaces so that later == comparisons against
                    // yyyyMMdd strings match.
                    xT.xDate = oReader["xDate"].ToString().Trim();
                    xT.xDay = Convert.ToInt32(oReader["xDay"].ToString());
                    xT.xDisplayDate = oReader["xDisplayDate"].ToString().Trim();
                    xT.xWeek = Convert.ToInt32(oReader["xWeek"].ToString());
                    xRetLst.Add(xT);
                }
                return xRetLst;
            }
            catch { return new List<DrareRel.CalenderDay>(); }
        }
        /// <summary>
        /// Reloads mLst from the table. The list is cleared before reading, so a failure partway
        /// leaves only the rows read so far. The order of mLst is the order in which the unordered
        /// SELECT returns rows.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                SqlCommand comm = new SqlCommand("SELECT * FROM dbo.PTM_PrjCalenderDay", DBConn);
                comm.CommandType = CommandType.Text;
                using (SqlDataReader oReader = comm.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        DrareRel.CalenderDay xT = new DrareRel.CalenderDay();
                        xT.xID = Convert.ToInt32(oReader["xID"].ToString());
                        xT.xWDNo = Convert.ToInt32(oReader["xWDNo"].ToString());
                        xT.xDate = oReader["xDate"].ToString().Trim();
                        xT.xDay = Convert.ToInt32(oReader["xDay"].ToString());
                        xT.xDisplayDate = oReader["xDisplayDate"].ToString().Trim();
                        xT.xWeek = Convert.ToInt32(oReader["xWeek"].ToString());
                        mLst.Add(xT);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Copies every row of dbo.xDel_PTM_PrjCalenderDay whose DelTimeStamp matches back into
        /// PTM_PrjCalenderDay, keeping its original xUserId and xTimeStamp. Only the table is
        /// written; mLst sees the rows after a DownLoad. A null timestamp is sent as an empty
        /// string.
        /// </summary>
        public static bool Recover(SqlConnection DBConn, string xDelTimeStamp)
        {
            try
            {
                string strSQL = "INSERT INTO dbo.PTM_PrjCalenderDay (xID,xWDNo,xDate,xDay,xDisplayDate,xWeek,xUserId,xTimeStamp) "
                    + "SELECT xID,xWDNo,xDate,xDay,xDisplayDate,xWeek,xUserId,xTimeStamp FROM dbo.xDel_PTM_PrjCalenderDay "
                    + "WHERE DelTimeStamp = @DelTimeStamp";
                return ExeNonQueryWithParams(DBConn, strSQL, new List<SqlParameter>() { new SqlParameter("@DelTimeStamp", (object)xDelTimeStamp ?? "") });
            }
            catch { return false; }
        }
        /// <summary>
        /// Replaces the contents of mLst with the given days and rewrites the table through UpLoad
        /// when a connection is supplied; passing null keeps the change in memory only. The two
        /// lists then share the same CalenderDay objects.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, System.Collections.Generic.List<DrareRel.CalenderDay> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                if (DBConn != null)
                    UpLoad(DBConn);
                return;
            }
            catch { return; }
        }
       
        /// <summary>
        /// Appends one day to mLst unless a day with the same xDate already exists, so repeated
        /// calls for one date keep the first entry. xID and xWDNo both start as xxWDNo. The display
        /// date is dd.MM.yy built from the yyyyMMdd input, e.g. "20240315" gives "15.03.24".
        /// Nothing is written to the database.
        /// </summary>
        public static void xAdd(int xxWDNo, string xDate, int xDay, int xWeek)
        {
            try
            {
                CalenderDay xCal = new CalenderDay();
                // Built before the duplicate check, so an input shorter than eight characters
                // throws here and the day is not added.
                string xSDate = xDate.Substring(6, 2) + "." + xDate.Substring(4, 2) + "." + xDate.Substring(2, 2);
                if (mLst.Exists(p => p.xDate == xDate))
                    return;
                xCal.xID = xxWDNo;
                xCal.xWDNo = xxWDNo;
                xCal.xDate = xDate;
                xCal.xDay = xDay;
                xCal.xWeek = xWeek;
                xCal.xDisplayDate = xSDate;
                mLst.Add(xCal);
                return;
            }
            catch { }
        }
        /// <summary>
        /// Recomputes work-day numbers for the range days (xID &gt; 0). Weekdays listed in the
        /// WHoliday project property, and dates returned by Holidays.GetList(), get the marker
        /// -999999. The remaining range days are numbered 1, 2, 3... in xID order. Example: Monday
        /// to Sunday with WHoliday "0,6" leaves Monday..Friday as 1..5 and Saturday and Sunday at
        /// -999999. Returns false if anything throws, possibly after part of mLst has changed.
        /// </summary>
        public static bool ApplyHolidays(SqlConnection DBConn)
        {
            try
            {
                // Clears earlier markings first, so a date dropped from the holiday settings
                // becomes a work day again on this run.
                mLst.Where(w => w.xID > 0).ToList().ForEach(p => p.xWDNo = 0);
                // Comma-separated weekday numbers, compared with xDay, which CalCalenderDays fills
                // from DayOfWeek (0 for Sunday through 6 for Saturday). Entries that do not parse
                // as integers are ignored.
                string xWHoliday = ProjectPropertys.xGetPropertyValueByName("WHoliday", "0");
                System.Collections.Generic.List<int> lstWO = new System.Collections.Generic.List<int>();
                if (xWHoliday.Length > 0)
                {
                    string[] array = xWHoliday.Split(',');
                    int xVal = 0;
                    for (int i = 0; i < array.Length; i++)
                    {
                        if (int.TryParse(array[i], out xVal))
                            lstWO.Add(xVal);
                    }
                }
                for (int i = 0; i < lstWO.Count; i++)
                {
                    // Weekly offs apply only to range days. ToList forces the filter to run at
                    // once, while i still holds the current value.
                    mLst.Where(w => w.xDay == lstWO[i] & w.xID > 0).ToList().ForEach(p => p.xWDNo = -999999);
                }

                List<Holiday> xHolidays = Holidays.GetList();
                for (int i = 0; i < xHolidays.Count; i++)
                {
                    // Holiday dates are matched on every day, lead-in days included, since this
                    // filter has no xID condition.
                    mLst.Where(w => w.xDate == xHolidays[i].xDate).ToList().ForEach(p => p.xWDNo = -999999);
                }
                // Sorting by xID gives date order for the range days, so the new numbering rises
                // with the date.
                var xOrderedList = mLst.FindAll(p => p.xWDNo != -999999 && p.xID > 0).OrderBy(p => p.xID).ToList();
                for (int i = 0; i < xOrderedList.Count; i++)
                {
                    xOrderedList[i].xWDNo = i + 1;
                }
                if (DBConn != null)
                    UpLoad(DBConn);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Builds the reporting intervals for xInc: one RepInc per day, week, month, quarter, year
        /// or user range, each with a label, from and to dates as numbers, and from and to work-day
        /// numbers. An unrecognised xInc yields an empty list and true, and the result is finally
        /// sorted by xFrom. On an exception it returns false, and xRetDateList holds whatever was
        /// added before the failure.
        /// </summary>
        public static bool xFillRptDateTable(string xSDate, string xEDate, string xInc, out List<RepInc> xRetDateList)
        {
            xRetDateList = new List<RepInc>();
            try
            {
                if (xInc == "Daily")
                {
                    // Daily uses only the month of xSDate and ignores xEDate. It lists every day
                    // of that month present in mLst, lead-in days included.
                    List<CalenderDay> xDates = mLst.FindAll(p => p.xDate.Substring(0, 6) == xSDate.Substring(0, 6)).ToList();
                    for (int i = 0; i < xDates.Count; i++)
                    {
                        string xLabel = xDates[i].xDisplayDate;
                        // Turns the dd.MM.yy display date into dd-MMM-yy, e.g. "15.03.24" becomes
                        // "15-Mar-24".
                        xLabel = xLabel.Substring(0, 2) + "-" + xGetMonthFromID(xLabel.Substring(3, 2)) + "-" + xLabel.Substring(6);
                        xRetDateList.Add(new RepInc(i, xLabel, Convert.ToDouble(xDates[i].xDate), Convert.ToDouble(xDates[i].xDate), Convert.ToDouble(xDates[i].xWDNo), Convert.ToDouble(xDates[i].xWDNo)));
                    }
                }
                if (xInc == "Weekly")
                {
                    DateTime xyx;
                    // A date that fails to parse leaves DateTime.MinValue in xyx.
                    DateTime.TryParseExact(xSDate, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out xyx);
                    // Widens the range to whole Monday-to-Sunday weeks. Thursday 20240314 to
                    // Wednesday 20240327 becomes 20240311 to 20240331.
                    xyx = xReviseStartDay(xyx);
                    DateTime xzx;
                    DateTime.TryParseExact(xEDate, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out xzx);
                    xzx = xReviseEndDay(xzx);
                    xSDate = xyx.ToString("yyyyMMdd");
                    xEDate = xzx.ToString("yyyyMMdd");

                    // Sorted as strings, which for eight-digit yyyyMMdd values is the same as date
                    // order.
                    var xOrderedList = mLst.FindAll(p => Convert.ToInt32(p.xDate) >= Convert.ToInt32(xSDate) & Convert.ToInt32(p.xDate) <= Convert.ToInt32(xEDate)).OrderBy(p => p.xDate).ToList();
                    // Steps seven entries at a time and emits only complete groups: with 20 dates,
                    // groups start at 0 and 7 and the last six dates are left out. Each group runs
                    // from entry i to entry i+6, which relies on mLst holding exactly one entry
                    // per date with no gaps.
                    for (int i = 0; i < xOrderedList.Count - 6; i += 7)
                    {
                        string xLabel = xOrderedList[i].xDisplayDate;
                        xLabel = xLabel.Substring(0, 2) + "-" + xGetMonthFromID(xLabel.Substring(3, 2)) + "-" + xLabel.Substring(6);
                        xRetDateList.Add(new RepInc(i, xLabel, Convert.ToDouble(xOrderedList[i].xDate), Convert.ToDouble(xOrderedList[i + 6].xDate), Convert.ToDouble(xOrderedList[i].xWDNo), Convert.ToDouble(xOrderedList[i + 6].xWDNo)));
                    }
                }
                if (xInc == "Monthly")
                {
                    // Distinct yyyyMM months that have at least one day in the range. Each month
                    // is then widened to its first and last day in mLst and clipped to the project
                    // StartDate and EndDate from GVar.PTM.Prj.
                    var xListOfMonths = mLst.FindAll(p => Convert.ToInt32(p.xDate) >= Convert.ToInt32(xSDate) & Convert.ToInt32(p.xDate) <= Convert.ToInt32(xEDate)).ToList().Select(p => p.xDate.Substring(0, 6)).Distinct().ToList();
                    xListOfMonths = xListOfMonths.OrderBy(p => Convert.ToDouble(p)).ToList();
                    for (int i = 0; i < xListOfMonths.Count; i++)
                    {
                        string xStartDate, xEndDate;
                        xGetStartEndOfMonth(xListOfMonths[i], false, out xStartDate, out xEndDate);
                        if (Convert.ToInt32(xStartDate) < Convert.ToInt32(GVar.PTM.Prj.StartDate))
                            xStartDate = GVar.PTM.Prj.StartDate;
                        if (Convert.ToInt32(xEndDate) > Convert.ToInt32(GVar.PTM.Prj.EndDate))
                            xEndDate = GVar.PTM.Prj.EndDate;
                        int xFromWDNo = 0;
                        int xToWDNo = 0;
                        // The start moves forward and the end moves backward when they fall on a
                        // day marked -999999, so the interval's work-day numbers stay inside it.
                        xGetWDNoFromDate(xStartDate, 1, out xFromWDNo);
                        xGetWDNoFromDate(xEndDate, -1, out xToWDNo);
                        // The label is an apostrophe, the month abbreviation and the two-digit
                        // year, e.g. "'Mar : 24".
                        xRetDateList.Add(new RepInc(i, "'" + xGetMonthFromID(xListOfMonths[i].Substring(4)) + " : " + xListOfMonths[i].Substring(2, 2), Convert.ToDouble(xStartDate), Convert.ToDouble(xEndDate), Convert.ToDouble(xFromWDNo), Convert.ToDouble(xToWDNo)));
                    }
                }
                if (xInc == "Quarterly")
                {
                    // Quarterly ignores xSDate and xEDate and takes the quarters of the whole
                    // calendar.
                    xRetDateList = xGetQuarterMonths();
                }
                if (xInc == "Yearly")
                {
                    var xListOfYears = mLst.FindAll(p => Convert.ToInt32(p.xDate) >= Convert.ToInt32(xSDate) & Convert.ToInt32(p.xDate) <= Convert.ToInt32(xEDate)).ToList().Select(p => p.xDate.Substring(0, 4)).Distinct().ToList();
                    for (int i = 0; i < xListOfYears.Count; i++)
                    {
                        // Each year runs from 1 January to 31 December before being clipped to the
                        // project start and end dates.
                        string xStartDate = xListOfYears[i] + "0101";
                        string xEndDate = xListOfYears[i] + "1231";
                        if (Convert.ToInt32(xStartDate) < Convert.ToInt32(GVar.PTM.Prj.StartDate))
                            xStartDate = GVar.PTM.Prj.StartDate;
                        if (Convert.ToInt32(xEndDate) > Convert.ToInt32(GVar.PTM.Prj.EndDate))
                            xEndDate = GVar.PTM.Prj.EndDate;
                        int xFromWDNo = 0;
                        int xToWDNo = 0;
                        xGetWDNoFromDate(xStartDate, 1, out xFromWDNo);
                        xGetWDNoFromDate(xEndDate, -1, out xToWDNo);
                        xRetDateList.Add(new RepInc(i, "'" + xListOfYears[i], Convert.ToDouble(xStartDate), Convert.ToDouble(xEndDate), Convert.ToDouble(xFromWDNo), Convert.ToDouble(xToWDNo)));
                    }
                }
                if (xInc == "User Range")
                {
                    // User ranges come from DateRanges with their own from and to dates; only the
                    // work-day numbers are looked up here.
                    List<DrareRel.DateRange> lst = DateRanges.xGetList();
                    for (int i = 0; i < lst.Count; i++)
                    {
                        int xFromWDNo = 0;
                        int xToWDNo = 0;
                        xGetWDNoFromDate(lst[i].xDBDateFrom, 1, out xFromWDNo);
                        xGetWDNoFromDate(lst[i].xDBDateTo, -1, out xToWDNo);
                        xRetDateList.Add(new RepInc(i, "'" + lst[i].xName, System.Convert.ToDouble(lst[i].xDBDateFrom), System.Convert.ToDouble(lst[i].xDBDateTo), Convert.ToDouble(xFromWDNo), Convert.ToDouble(xToWDNo)));
                    }
                }
                xRetDateList = xRetDateList.OrderBy(p => System.Convert.ToDouble(p.xFrom)).ToList();
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Returns a new list of the range days only (xID &gt; 0), in xID order. The lead-in days
        /// and the day with xID 0 are left out, and the CalenderDay objects are shared with mLst.
        /// </summary>
        public static List<CalenderDay> xGetList()
        {
            try
            {
                return mLst.FindAll(p => p.xID > 0).OrderBy(p => p.xID).ToList();
            }
            catch { return new List<CalenderDay>(); }
        }
        /// <summary>
        /// Dates in mLst between xStartDate and xEndDate inclusive, compared as numbers and
        /// returned in ascending order. Non-working and lead-in days are included. A non-numeric
        /// bound makes it return an empty list.
        /// </summary>
        public static List<string> xGetDateListInRange(string xStartDate, string xEndDate)
        {
            try
            {
                double xxStartDate = Convert.ToDouble(xStartDate);
                double xxEndDate = Convert.ToDouble(xEndDate);
                List<string> xRetDates = mLst.Select(p => p.xDate).ToList();
                xRetDates.RemoveAll(p => Convert.ToDouble(p) < xxStartDate | Convert.ToDouble(p) > xxEndDate);
                return xRetDates.OrderBy(p => p).ToList();
            }
            catch { return new List<string>(); }
        }
        /// <summary>
        /// Returns -9999 for a date not in mLst and 0 if the lookup throws.
        /// </summary>
        public static int xGetIDFromDate(string xDate)
        {
            try
            {
                DrareRel.CalenderDay x1 = mLst.Find(p => p.xDate == xDate);
                if (x1 == null)
                    return -9999;
                return x1.xID;
            }
            catch { return 0; }
        }
        /// <summary>
        /// Returns "-9999" when no day has that xID and "-999" if the lookup throws.
        /// </summary>
        public static string xGetDateFromID(int xID)
        {
            try
            {
                DrareRel.CalenderDay x1 = mLst.Find(p => p.xID == xID);
                if (x1 == null)
                    return "-9999";
                return x1.xDate;
            }
            catch { return "-999"; }
        }
        /// <summary>
        /// Left-hand label in the form "(week) display date": week 3 and "15.01.24" give "(3)
        /// 15.01.24". It uses the same not-found values as xGetDateFromID.
        /// </summary>
        public static string xGetOnScreenLHSDateFromID(int xID)
        {
            try
            {
                DrareRel.CalenderDay x1 = mLst.Find(p => p.xID == xID);
                if (x1 == null)
                    return "-9999";
                return "(" + x1.xWeek.ToString() + ") " + x1.xDisplayDate;
            }
            catch { return "-999"; }
        }
        /// <summary>
        /// Week numbers come from the current culture's calendar with CalendarWeekRule.FirstDay and
        /// Monday as first day, so week 1 starts on 1 January and each later week on a Monday.
        /// CalCalenderDays uses only changes in this value, not the value itself.
        /// </summary>
        static int xGetWeekOfYear(DateTime xDate)
        {
            try
            {
                System.Globalization.CultureInfo ciCurr = System.Globalization.CultureInfo.CurrentCulture;
                return ciCurr.DateTimeFormat.Calendar.GetWeekOfYear(xDate, System.Globalization.CalendarWeekRule.FirstDay, DayOfWeek.Monday);
            }
            catch { return 0; }
        }
        /// <summary>
        /// Finds the earliest and latest date in mLst within month xMonth (yyyyMM), restricted to
        /// numbered work days when xCheckWD is true. With all of March 2024 in mLst and xCheckWD
        /// false, the results are 20240301 and 20240331. Returns false with both outputs empty when
        /// no day matches.
        /// </summary>
        public static bool xGetStartEndOfMonth(string xMonth, bool xCheckWD, out string xStartDate, out string xEndDate)
        {
            xStartDate = "";
            xEndDate = "";
            try
            {
                List<string> xStrs = new List<string>();
                if (xCheckWD)
                    xStrs = mLst.FindAll(p => p.xWDNo > 0 & p.xDate.Substring(0, 6) == xMonth).Select(p => p.xDate).ToList();
                else
                    xStrs = mLst.FindAll(p => p.xDate.Substring(0, 6) == xMonth).Select(p => p.xDate).ToList();
                if (xStrs == null)
                    return false;
                if (xStrs.Count == 0)
                    return false;
                // Sorting and then reversing yields the smallest and largest strings, which for
                // eight-digit dates are the earliest and latest days.
                xStrs.Sort();
                xStartDate = xStrs[0];
                xStrs.Reverse();
                xEndDate = xStrs[0];
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Lists every yyyyMM month from the project start month to the end month inclusive, sorted
        /// ascending, whether or not a month has work days. Start and end come from
        /// xGetPrjStartDate and xGetPrjEndDate, so an empty mLst gives 202201..202212. Example:
        /// start 20231105 and end 20250203 give 202311, 202312, all of 2024, 202501 and 202502.
        /// </summary>
        public static List<string> xGetMonths()
        {
            try
            {

                List<string> xMonths = new List<string>();

                string xPrjStartDate = xGetPrjStartDate();
                string xPrjEndDate = xGetPrjEndDate();
                int xStartYear = Convert.ToInt16(xPrjStartDate.Substring(0, 4));
                int xEndYear = Convert.ToInt16(xPrjEndDate.Substring(0, 4));
                int xStartMonth = Convert.ToInt16(xPrjStartDate.Substring(4, 2));
                int xEndMonth = Convert.ToInt16(xPrjEndDate.Substring(4, 2));

                // Same year: only the months from the start month to the end month.
                if (xStartYear == xEndYear)
                {
                    for (int i = xStartMonth; i <= xEndMonth; i++)
                    {
                        xMonths.Add(xStartYear.ToString() + i.ToString("00"));
                    }
                    xMonths.Sort();
                    return xMonths;
                }

                // Different years: the tail of the start year and the head of the end year come
                // first, then the full years in between; the final Sort puts them in order.
                for (int i = xStartMonth; i <= 12; i++)
                {
                    xMonths.Add(xStartYear.ToString() + i.ToString("00"));
                }
                for (int i = 1; i <= xEndMonth; i++)
                {
                    xMonths.Add(xEndYear.ToString() + i.ToString("00"));
                }
                if ((xStartYear + 1) == xEndYear)
                {
                    xMonths.Sort();
                    return xMonths;
                }
                for (int i = xStartYear + 1; i < xEndYear; i++)
                {
                    for (int j = 1; j <= 12; j++)
                    {
                        xMonths.Add(i.ToString() + j.ToString("00"));
                    }
                }

                xMonths.Sort();
                return xMonths;

            }
            catch { return new List<string>(); }
        }
        /// <summary>
        /// Date of the day numbered 1: the range start right after CalCalenderDays, or the first
        /// unmarked range day after ApplyHolidays. Returns "20220101" when mLst is empty or no day
        /// has number 1, and an empty string if the lookup throws.
        /// </summary>
        public static string xGetPrjStartDate()
        {
            try
            {
                if (mLst.Count == 0)
                    return "20220101";
                CalenderDay xS = mLst.Find(p => p.xWDNo == 1);
                if (xS == null)
                    return "20220101";
                return xS.xDate;
            }
            catch { return ""; }
        }
        /// <summary>
        /// Date of the day with the highest xWDNo, or "20221231" for an empty list. The LINQ sort
        /// is stable, so on a tie the earliest such entry in mLst order wins.
        /// </summary>
        public static string xGetPrjEndDate()
        {
            try
            {
                if (mLst.Count == 0)
                    return "20221231";
                return mLst.OrderByDescending(p => p.xWDNo).First().xDate;
            }
            catch { return ""; }
        }

        /// <summary>
        /// Highest xWDNo in mLst, which after ApplyHolidays equals the number of numbered work
        /// days; 1 for an empty list.
        /// </summary>
        public static int xGetPrjEndWD()
        {
            try
            {
                if (mLst.Count == 0)
                    return 1;
                return mLst.OrderByDescending(p => p.xWDNo).First().xWDNo;
            }
            catch { return 0; }
        }
        /// <summary>
        /// Display form of the day numbered 1, or "-9999" when mLst is empty or no such day exists.
        /// Unlike the methods above, it has no try block.
        /// </summary>
        public static string xGetPrjStartDisplayDate()
        {
            if (mLst.Count == 0)
                return "-9999";
            CalenderDay xC = mLst.Find(p => p.xWDNo == 1);
            if (xC == null)
                return "-9999";
            return xC.xDisplayDate;
        }
        /// <summary>
        /// Display form of the day with the highest xWDNo, or "-9999" for an empty list.
        /// </summary>
        public static string xGetPrjEndDisplayDate()
        {
            if (mLst.Count == 0)
                return "-9999";
            return mLst.OrderByDescending(p => p.xWDNo).ToList()[0].xDisplayDate;
        }
        /// <summary>
        /// Earliest date of month xMonth6 present in mLst. When the month is absent it returns
        /// false and leaves xDate as "01" followed by the month, e.g. "01202403".
        /// </summary>
        public static bool xGetFirstDate(string xMonth6, out string xDate)
        {
            xDate = "01" + xMonth6;
            try
            {
                var xResList = mLst.FindAll(p => p.xDate.Substring(0, 6) == xMonth6).OrderBy(p => p.xDate).ToList();
                if (xResList.Count == 0)
                    return false;
                xDate = xResList[0].xDate;
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Latest date of the month and its xWDNo; on failure xDate is empty and xWDNo is 1. The
        /// latest date may be a marked day, in which case xWDNo comes back as -999999.
        /// </summary>
        public static bool xGetLastDate(string xMonth6, out string xDate, out int xWDNo)
        {
            xDate = "";
            xWDNo = 1;
            try
            {
                var xResList = mLst.FindAll(p => p.xDate.Substring(0, 6) == xMonth6).OrderByDescending(p => p.xDate).ToList();
                if (xResList.Count == 0)
                    return false;
                xDate = xResList[0].xDate;
                xWDNo = xResList[0].xWDNo;
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Overload that returns only the latest date; an absent month leaves "01" plus the month,
        /// as in xGetFirstDate.
        /// </summary>
        public static bool xGetLastDate(string xMonth6, out string xDate)
        {
            xDate = "01" + xMonth6;
            try
            {
                var xResList = mLst.FindAll(p => p.xDate.Substring(0, 6) == xMonth6).OrderByDescending(p => p.xDate).ToList();
                if (xResList.Count == 0)
                    return false;
                xDate = xResList[0].xDate;
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Handles only the "MMM-yyyy" format. "Mar-2024" goes through DashToDBMonth, and the
        /// result is the following month in yyyyMM form: "202404", while "Dec-2024" gives "202501".
        /// The conversion returns false when the month has no days in mLst. Any other format
        /// returns true with xNextMonth equal to the input.
        /// </summary>
        public static bool xGetNextMonth(string xCurMonth, string xShowFormat, out string xNextMonth)
        {
            string xTemp = "";
            xNextMonth = xCurMonth;
            try
            {
                if (xShowFormat == "MMM-yyyy")
                {
                    if (!CalenderDays.DashToDBMonth(xCurMonth, out xTemp))
                        return false;
                    string xxMonth = xTemp.Substring(4);
                    string xxYear = xTemp.Substring(0, 4);
                    if (Convert.ToDouble(xxMonth) >= 12)
                    {
                        xNextMonth = (Convert.ToDouble(xxYear) + 1).ToString() + "01";
                    }
                    else
                    {

                        xNextMonth = xxYear + (Convert.ToDouble(xxMonth) + 1).ToString("00");
                    }
                    return true;
                }
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Previous month of a yyyyMM string: "202405" gives "202404" and "202401" gives "202312".
        /// An input that is not six characters returns false with an empty result; mLst is not
        /// consulted.
        /// </summary>
        public static bool xGetPrevMonth(string xDBFormatMonth, out string xPrevMonth)
        {
            xPrevMonth = "";
            try
            {
                if (xDBFormatMonth.Length != 6)
                    return false;
                string xxMonth = xDBFormatMonth.Substring(4, 2);
                string xxYear = xDBFormatMonth.Substring(0, 4);
                if (Convert.ToDouble(xxMonth) <= 1)
                {
                    xPrevMonth = (Convert.ToDouble(xxYear) - 1).ToString() + "12";
                }
                else
                {

                    xPrevMonth = xxYear + (Convert.ToDouble(xxMonth) - 1).ToString("00");
                }
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Maps a two-digit month "01".."12" to its English abbreviation; callers pass the month
        /// digits, not a full yyyyMM. Anything else, including "1" without a leading zero, gives
        /// "-".
        /// </summary>
        public static string xGetMonthFromID(string yyyyMM)
        {
            try
            {
                switch (yyyyMM)
                {
                    case "01": return "Jan";
                    case "02": return "Feb";
                    case "03": return "Mar";
                    case "04": return "Apr";
                    case "05": return "May";
                    case "06": return "Jun";
                    case "07": return "Jul";
                    case "08": return "Aug";
                    case "09": return "Sep";
                    case "10": return "Oct";
                    case "11": return "Nov";
                    case "12": return "Dec";
                    default: return "-";
                }
            }
            catch { return "-"; }
        }
        /// <summary>
        /// Inverse of xGetMonthFromID, case-insensitive: "MAR" and "mar" both give "03". Unknown
        /// text gives "-", and null ends in the catch with "-".
        /// </summary>
        public static string xGetIDFromMonth(string xMonth)
        {
            try
            {
                switch (xMonth.ToLower())
                {
                    case "jan": return "01";
                    case "feb": return "02";
                    case "mar": return "03";
                    case "apr": return "04";
                    case "may": return "05";
                    case "jun": return "06";
                    case "jul": return "07";
                    case "aug": return "08";
                    case "sep": return "09";
                    case "oct": return "10";
                    case "nov": return "11";
                    case "dec": return "12";
                    default: return "-";
                }
            }
            catch { return "-"; }
        }
        /// <summary>
        /// True when any day in mLst falls in the month given by the first six characters of
        /// xMonth; shorter input throws and returns false.
        /// </summary>
        public static bool xIsValidMonth(string xMonth)
        {
            try
            {
                return mLst.Exists(p => p.xDate.Substring(0, 6) == xMonth.Substring(0, 6));
            }
            catch { return false; }
        }
        /// <summary>
        /// Builds calendar quarters over the months that contain numbered work days, padded with
        /// the project start and end months from GVar.PTM.Prj. xStartType tracks the first month of
        /// the quarter being built. On each closing month (03, 06, 09, 12) it emits one RepInc from
        /// the first day of xStartType to the last day of the closing month, then advances
        /// xStartType. Quarters without their closing month in the list are not emitted, and a
        /// failed lookup stops the loop.
        /// </summary>
        private static List<RepInc> xGetQuarterMonths()
        {
            var xRetList = new System.Collections.Generic.List<RepInc>();
            try
            {
                // Only months with numbered work days (xWDNo > 0) are collected, then ordered
                // numerically.
                var xMonthList = mLst.FindAll(p => p.xWDNo > 0).OrderBy(p => p.xWDNo).ToList().Select(p => p.xDate.Substring(0, 6)).Distinct().ToList();
                xMonthList = xMonthList.OrderBy(p => System.Convert.ToDouble(p)).ToList();
                string xPrjStartDate = GVar.PTM.Prj.StartDate.Substring(0, 6);
                // Makes the project start month the first entry even when it has no numbered work
                // days. An empty month list throws here and reaches the catch, which shows the
                // message and returns an empty list.
                if (xMonthList[0] != xPrjStartDate)
                    xMonthList.Insert(0, xPrjStartDate);
                xMonthList.Sort();

                string xPrjEndDate = GVar.PTM.Prj.EndDate.Substring(0, 6);
                // Reversing puts the latest month first so the same check can add the project end
                // month; the Sort afterwards restores ascending order.
                xMonthList.Reverse();
                if (xMonthList[0] != xPrjEndDate)
                    xMonthList.Insert(0, xPrjEndDate);
                xMonthList.Sort();

                int xFromWDNo = 0;
                int xToWDNo = 0;

                // The first quarter starts at the earliest month, which may be mid-quarter. A
                // project starting in February gives a first entry from the first February day in
                // mLst to the end of March, still labelled Jan-Mar.
                string xStartType = xMonthList[0];

                for (int i = 0; i < xMonthList.Count; i++)
                {
                    if (xMonthList[i].Substring(4) == "03")
                    {
                        string xStartDate, xEndDate, xEndDate1, xStartDate1;

                        //process Jan - Mar
                        if (!xGetStartEndOfMonth(xStartType, false, out xStartDate, out xEndDate))
                            break;
                        if (!xGetStartEndOfMonth(xMonthList[i], false, out xStartDate1, out xEndDate1))
                            break;
                        // The from-number moves forward and the to-number backward off days marked
                        // -999999, as in xFillRptDateTable.
                        if (!xGetWDNoFromDate(xStartDate, 1, out xFromWDNo))
                            break;
                        if (!xGetWDNoFromDate(xEndDate1, -1, out xToWDNo))
                            break;
                        xRetList.Add(new RepInc(i, "Jan-Mar : " + xMonthList[i].Substring(0, 4), System.Convert.ToDouble(xStartDate), System.Convert.ToDouble(xEndDate1), Convert.ToDouble(xFromWDNo), Convert.ToDouble(xToWDNo)));

                        // Advances within the same year; only the December branch rolls over to
                        // the next year.
                        xStartType = xStartType.Substring(0, 4) + "04";
                    }
                    if (xMonthList[i].Substring(4) == "06")
                    {
                        string xStartDate, xEndDate, xEndDate1, xStartDate1;

                        if (!xGetStartEndOfMonth(xStartType, false, out xStartDate, out xEndDate))
                            break;
                        if (!xGetStartEndOfMonth(xMonthList[i], false, out xStartDate1, out xEndDate1))
                            break;
                        if (!xGetWDNoFromDate(xStartDate, 1, out xFromWDNo))
                            break;
                        if (!xGetWDNoFromDate(xEndDate1, -1, out xToWDNo))
                            break;
                        xRetList.Add(new RepInc(i, "Apr-Jun : " + xMonthList[i].Substring(0, 4), System.Convert.ToDouble(xStartDate), System.Convert.ToDouble(xEndDate1), Convert.ToDouble(xFromWDNo), Convert.ToDouble(xToWDNo)));

                        xStartType = xStartType.Substring(0, 4) + "07";
                    }

                    if (xMonthList[i].Substring(4) == "09")
                    {
                        string xStartDate, xEndDate, xEndDate1, xStartDate1;

                        if (!xGetStartEndOfMonth(xStartType, false, out xStartDate, out xEndDate))
                            break;
                        if (!xGetStartEndOfMonth(xMonthList[i], false, out xStartDate1, out xEndDate1))
                            break;
                        if (!xGetWDNoFromDate(xStartDate, 1, out xFromWDNo))
                            break;
                        if (!xGetWDNoFromDate(xEndDate1, -1, out xToWDNo))
                            break;
                        xRetList.Add(new RepInc(i, "Jul-Sep : " + xMonthList[i].Substring(0, 4), System.Convert.ToDouble(xStartDate), System.Convert.ToDouble(xEndDate1), Convert.ToDouble(xFromWDNo), Convert.ToDouble(xToWDNo)));

                        xStartType = xStartType.Substring(0, 4) + "10";
                    }
                    if (xMonthList[i].Substring(4) == "12")
                    {
                        string xStartDate, xEndDate, xEndDate1, xStartDate1;

                        if (!xGetStartEndOfMonth(xStartType, false, out xStartDate, out xEndDate))
                            break;
                        if (!xGetStartEndOfMonth(xMonthList[i], false, out xStartDate1, out xEndDate1))
                            break;
                        if (!xGetWDNoFromDate(xStartDate, 1, out xFromWDNo))
                            break;
                        if (!xGetWDNoFromDate(xEndDate1, -1, out xToWDNo))
                            break;
                        xRetList.Add(new RepInc(i, "Oct-Dec : " + xMonthList[i].Substring(0, 4), System.Convert.ToDouble(xStartDate), System.Convert.ToDouble(xEndDate1), Convert.ToDouble(xFromWDNo), Convert.ToDouble(xToWDNo)));

                        // Example: after the Oct-Dec quarter, xStartType "202410" becomes
                        // "202501".
                        xStartType = (Convert.ToInt32(xStartType.Substring(0, 4)) + 1).ToString() + "01";
                    }
                }
                return xRetList;
            }
            catch (Exception eor)
            {
                System.Windows.Forms.MessageBox.Show(eor.Message); return new List<RepInc>();
            }
        }
        /// <summary>
        /// Months from xGetMonths at or after xCurMonth (yyyyMM), ascending; a non-numeric
        /// xCurMonth returns an empty list.
        /// </summary>
        public static List<string> xGetFutureMonths(string xCurMonth)
        {
            try
            {
                List<string> xMonths = xGetMonths();
                xMonths.RemoveAll(p => p.Length != 6);
                xMonths.RemoveAll(p => Convert.ToInt32(p) < Convert.ToInt32(xCurMonth));
                xMonths.Sort();
                return xMonths;

            }
            catch { return new List<string>(); }
        }
        /// <summary>
        /// All twelve months of the year in xMonth6, e.g. "202405" gives 202401..202412. A month
        /// part below 1 gives an empty list; higher values are not checked.
        /// </summary>
        public static List<string> xGetYearMonths(string xMonth6)
        {
            List<string> xMonths = new List<string>();
            try
            {
                string xYear = xMonth6.Substring(0, 4);
                if (Convert.ToInt32(xMonth6.Substring(4)) < 1)
                    return xMonths;
                for (int i = 1; i < 13; i++)
                {
                    xMonths.Add(xYear + i.ToString("00"));
                }
                return xMonths;

            }
            catch { return new List<string>(); }
        }
        /// <summary>
        /// The three months of the quarter containing xMonth6: "202405" gives 202404, 202405 and
        /// 202406. A month part below 1 or above 12 gives an empty list.
        /// </summary>
        public static List<string> xGetQuarterMonths(string xMonth6)
        {
            List<string> xMonths = new List<string>();
            try
            {
                string xYear = xMonth6.Substring(0, 4);
                int xMonth = Convert.ToInt32(xMonth6.Substring(4));
                if (xMonth < 1)
                    return xMonths;
                if (xMonth < 4)
                    return new List<string>() { xYear + "01", xYear + "02", xYear + "03" };
                if (xMonth < 7)
                    return new List<string>() { xYear + "04", xYear + "05", xYear + "06" };
                if (xMonth < 10)
                    return new List<string>() { xYear + "07", xYear + "08", xYear + "09" };
                if (xMonth < 13)
                    return new List<string>() { xYear + "10", xYear + "11", xYear + "12" };

                return xMonths;

            }
            catch { return new List<string>(); }
        }
        /// <summary>
        /// Distinct months holding a day with xWDNo above -1, which excludes marked days and
        /// lead-in days numbered -1 and below. The list is limited to the months of
        /// DaldaDex.gCur.DateFrom through DateTo inclusive and sorted ascending.
        /// </summary>
        public static List<string> xGetMonthsInSelRange()
        {
            try
            {
                return mLst.FindAll(p => p.xWDNo > -1).Select(p => p.xDate.Substring(0, 6)).Distinct().ToList().FindAll(p => Convert.ToDouble(p.Substring(0, 6)) >= Convert.ToDouble(DaldaDex.gCur.DateFrom.Substring(0, 6))).FindAll(p => Convert.ToDouble(p.Substring(0, 6)) <= Convert.ToDouble(DaldaDex.gCur.DateTo.Substring(0, 6))).OrderBy(p => p).ToList();

            }
            catch { return new List<string>(); }
        }
        /// <summary>
        /// True when xSmallDate is on or before xBigDate, both in dd.MM.yyyy form. An empty or
        /// "-9999" small date returns true; otherwise an empty or "-9999" big date returns false. A
        /// string that fails to parse counts as DateTime.MinValue. Example: "01.02.2024" against
        /// "15.01.2024" returns false.
        /// </summary>
        public static bool xCompareDisplayDates(string xSmallDate, string xBigDate)
        {
            try
            {
                if (xSmallDate == "-9999" | xSmallDate == "")
                    return true;
                if (xBigDate == "-9999" | xBigDate == "")
                    return false;
                DateTime xSDateTime, xBigDateTime;
                DateTime.TryParseExact(xSmallDate, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out xSDateTime);
                DateTime.TryParseExact(xBigDate, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out xBigDateTime);
                // DateTime.CompareTo returns -1, 0 or 1, so this means the big date is later than
                // the small one or the two are equal.
                if (xBigDateTime.CompareTo(xSDateTime) == 1 | xSDateTime.CompareTo(xBigDateTime) == 0)
                {
                    return true;
                }
                return false;
            }
            catch { return false; }
        }
        /// <summary>
        /// Exact match on the eight-character yyyyMMdd string, whether or not the day is a work
        /// day.
        /// </summary>
        public static bool xDateExists(string xDateDB8)
        {
            try
            {
                return mLst.Exists(p => p.xDate == xDateDB8);
            }
            catch { return false; }
        }
        /// <summary>
        /// True when any day, work day or not, falls in the yyyyMM month.
        /// </summary>
        public static bool xMonthExists(string xMonth)
        {
            try
            {
                return mLst.Exists(p => p.xDate.Substring(0, 6) == xMonth);
            }
            catch { return false; }
        }
        /// <summary>
        /// Maps xCH on the task's xRDFrom..xRDTo scale to a date by interpolating between the
        /// work-day numbers of xDateFrom and xDateTo. Example: WD 10 to 20, scale 0..100, xCH 25
        /// gives 10 + 10/100*25 = 12.5, which Convert.ToInt32 rounds to the even 12, and the date
        /// of work day 12 is returned. Both task dates must be unmarked days in mLst because the
        /// lookups use direction 0.
        /// </summary>
        public static bool CalDateForCH(Task xTask, double xCH, out string xRetDate)
        {
            xRetDate = "-9999";
            try
            {
                int xLastWD;
                int xStartWD;

                double xRDF = xTask.xRDFrom;
                double xRDT = xTask.xRDTo;

                // A task starting and ending on the same date needs no interpolation.
                if (xTask.xDateFrom == xTask.xDateTo)
                {
                    xRetDate = xTask.xDateFrom;
                    return true;
                }
                if (!CalenderDays.xGetWDNoFromDate(xTask.xDateFrom, 0, out xStartWD))
                    return false;
                if (!CalenderDays.xGetWDNoFromDate(xTask.xDateTo, 0, out xLastWD))
                    return false;

                if(xStartWD== xLastWD)
                    return CalenderDays.xGetDateFromWD(xStartWD, out xRetDate);
                // When xRDTo equals xRDFrom the division gives infinity or NaN, Convert.ToInt32
                // throws, and the method returns false.
                if (!CalenderDays.xGetDateFromWD(System.Convert.ToInt32(xStartWD + (xLastWD - xStartWD) / (xRDT - xRDF) * (xCH - xRDF)), out xRetDate))
                    return false;
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Rebuilds mLst for a new date range. Each day from xStartDate0 to xEndDate0 inclusive
        /// gets xID and xWDNo 1, 2, 3... in date order. Then the 500 days before the start get 0,
        /// -1, ... -499 and week -1. Work days are not yet told apart; ApplyHolidays renumbers
        /// afterwards. A range of 4000 or more days shows a message and returns false, leaving the
        /// days added so far in mLst.
        /// </summary>
        public static bool CalCalenderDays(SqlConnection DBConn, string xStartDate0, string xEndDate0)
        {
            try
            {
                // The -9999 value from other date helpers is rejected up front; other unparsable
                // strings fall back to DateTime.MinValue.
                if (xStartDate0 == "-9999" || xEndDate0 == "-9999")
                    return false;
                DateTime xStartDate, xEndDate;
                DateTime.TryParseExact(xStartDate0, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out xStartDate);
                DateTime.TryParseExact(xEndDate0, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out xEndDate);
                int xWeek = 0;
                int xLastWeek = -1;

                DateTime xTemp = xStartDate;
                // Removes every entry whose xDate is not exactly "0". Without this, xAdd's
                // duplicate check would keep the old entries for any dates the new range overlaps.
                mLst.RemoveAll(p => p.xDate != "0");
                int xCurWeek = xGetWeekOfYear(xStartDate);
                int xFinalWDNo = 1;
                while (xTemp <= xEndDate)
                {
                    string xStr = xTemp.ToString("yyyyMMdd");
                    int CurWeek = xGetWeekOfYear(xTemp);
                    // The running week counter rises each time GetWeekOfYear changes, which
                    // happens on Mondays and on 1 January, so a week split by the year end gets
                    // two counter values. The first day always starts week 1 because xLastWeek
                    // begins at -1.
                    if (CurWeek != xLastWeek)
                        xWeek += 1;
                    xLastWeek = CurWeek;
                    int xy = xWeek;
                    CalenderDays.xAdd(xFinalWDNo, xStr, (int)xTemp.DayOfWeek, xy);
                    xFinalWDNo += 1;
                    xTemp = xTemp.AddDays(1);
                    // Checked after adding, so the 4000th day makes xFinalWDNo 4001 and triggers
                    // the failure even when it is the last day of the range.
                    if (xFinalWDNo > 4000)
                    {
                        System.Windows.Forms.MessageBox.Show("InValid date range");
                        return false;
                    }
                }
                xTemp = xStartDate;
                // Adds the 500 days before the start: the day just before gets 0 and the earliest
                // gets -499. Because they come after the range days, mLst is no longer in date
                // order from here on.
                for (int i = 0; i > -500; i--)
                {
                    xTemp = xTemp.AddDays(-1);
                    string xStr = xTemp.ToString("yyyyMMdd");
                    int xy = -1;
                    CalenderDays.xAdd(i, xStr, (int)xTemp.DayOfWeek, xy);
                }

                // Persists only when a connection is given; holidays are not applied here.
                if (DBConn != null)
                    UpLoad(DBConn);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Moves a date back to the Monday on or before it. GetHashCode on DayOfWeek yields its
        /// numeric value, 0 for Sunday to 6 for Saturday, so Sunday goes back six days and Monday
        /// is unchanged. Example: Thursday 14 March 2024 becomes Monday 11 March.
        /// </summary>
        public static DateTime xReviseStartDay(DateTime xStartDate)
        {
            try
            {
                switch (xStartDate.DayOfWeek.GetHashCode())
                {
                    default: return xStartDate;
                    case 1: return xStartDate;
                    case 2: return xStartDate = xStartDate.AddDays(-1);
                    case 3: return xStartDate = xStartDate.AddDays(-2);
                    case 4: return xStartDate = xStartDate.AddDays(-3);
                    case 5: return xStartDate = xStartDate.AddDays(-4);
                    case 6: return xStartDate = xStartDate.AddDays(-5);
                    case 0: return xStartDate = xStartDate.AddDays(-6);
                }
            }
            catch { return new DateTime(); }
        }
        /// <summary>
        /// Moves a date forward to the Sunday on or after it: Monday gains six days and Sunday is
        /// unchanged, so Wednesday 27 March 2024 becomes Sunday 31 March.
        /// </summary>
        public static DateTime xReviseEndDay(DateTime xStartDate)
        {
            try
            {
                switch (xStartDate.DayOfWeek.GetHashCode())
                {
                    default: return xStartDate;
                    case 0: return xStartDate;
                    case 1: return xStartDate = xStartDate.AddDays(6);
                    case 2: return xStartDate = xStartDate.AddDays(5);
                    case 3: return xStartDate = xStartDate.AddDays(4);
                    case 4: return xStartDate = xStartDate.AddDays(3);
                    case 5: return xStartDate = xStartDate.AddDays(2);
                    case 6: return xStartDate = xStartDate.AddDays(1);
                }
            }
            catch { return new DateTime(); }
        }
        /// <summary>
        /// True for a date in mLst that is either a numbered work day (xWDNo &gt; 0) or marked
        /// -999999. Dates numbered 0 or lower, such as lead-in days, and dates absent from mLst
        /// give false.
        /// </summary>
        public static bool xIsValidDate(string yyyyMMddDate)
        {
            try
            {
                DrareRel.CalenderDay x1 = mLst.Find(p => p.xDate == yyyyMMddDate);
                if (x1 == null)
                    return false;
                if (x1.xWDNo == -999999 | x1.xWDNo > 0)
                    return true;
                return false;
            }
            catch { return false; }
        }
        /// <summary>
        /// "15.03.2024" gives "20240315". A string that does not parse yields "00010101" from
        /// DateTime.MinValue rather than "-9999".
        /// </summary>
        public static string DotToDBDate(string xDate)
        {
            try
            {
                DateTime xDate1;
                DateTime.TryParseExact(xDate, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out xDate1);
                return xDate1.ToString("yyyyMMdd");
            }
            catch { return "-9999"; }
        }
        /// <summary>
        /// yyyyMMdd to dd.MM.yyyy, e.g. "20240315" to "15.03.2024". Null or fewer than six
        /// characters give "-9999"; six or seven characters pass that check, throw in Substring and
        /// give "-999".
        /// </summary>
        public static string DBToDotDate(string xDate)
        {
            try
            {
                if (xDate == null)
                    return "-9999";
                if (xDate.Length < 6)
                    return "-9999";
                return xDate.Substring(6, 2) + "." + xDate.Substring(4, 2) + "." + xDate.Substring(0, 4);
            }
            catch { return "-999"; }
        }
        /// <summary>
        /// yyyyMMdd to dd-MMM-yy, e.g. "20240315" to "15-Mar-24", returning the same not-found
        /// values as DBToDotDate.
        /// </summary>
        public static string DBToDashDate(string xDate)
        {
            try
            {
                if (xDate == null)
                    return "-9999";
                if (xDate.Length < 6)
                    return "-9999";
                return xDate.Substring(6, 2) + "-" + xGetMonthFromID(xDate.Substring(4, 2)) + "-" + xDate.Substring(2, 2);
            }
            catch { return "-999"; }
        }
        /// <summary>
        /// yyyyMM to MMM-yy, e.g. "202403" to "Mar-24".
        /// </summary>
        public static string DBDateToDashMonth(string xDate6)
        {
            try
            {
                if (xDate6 == null)
                    return "-9999";
                if (xDate6.Length < 6)
                    return "-9999";
                return xGetMonthFromID(xDate6.Substring(4, 2)) + "-" + xDate6.Substring(2, 2);
            }
            catch { return "-999"; }
        }
        /// <summary>
        /// Accepts either eight digits, taken unchanged as yyyyMMdd, or ten characters in
        /// day-month-year order with '-', '/' or '.' separators. Other lengths return false. The
        /// result counts only if xIsValidDate accepts it, so the date must be in mLst as a work day
        /// or a marked day.
        /// </summary>
        public static bool UserDateToDBDate(string xDate, out string xNewDate)
        {
            xNewDate = "";
            try
            {
                long lng;
                if (xDate.Length == 8)
                {
                    if (long.TryParse(xDate, out lng))
                        xNewDate = xDate;
                }
                else if (xDate.Length == 10)
                {
                    // With the separators stripped the digits read ddMMyyyy and are reordered:
                    // "15/03/2024" becomes "15032024" and then "20240315".
                    xDate = xDate.Replace("-", "");
                    xDate = xDate.Replace("/", "");
                    xDate = xDate.Replace(".", "");
                    if (long.TryParse(xDate, out lng))
                        xNewDate = xDate.Substring(4) + xDate.Substring(2, 2) + xDate.Substring(0, 2);
                }
                else
                    return false;

                return xIsValidDate(xNewDate);
            }
            catch { return false; }

        }
        /// <summary>
        /// "202403" to "Mar-2024"; it returns true unless the input is null or shorter than four
        /// characters.
        /// </summary>
        public static bool DBToDashMonth(string xDBMonth6, out string xDashMonth)
        {
            xDashMonth = "-";
            try
            {
                xDashMonth = xGetMonthFromID(xDBMonth6.Substring(4)) + "-" + xDBMonth6.Substring(0, 4);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// "Mar-2024" to "202403": the year is everything after the fourth character and the month
        /// comes from the first three letters. Inputs under eight characters return false;
        /// otherwise it returns true only if mLst has a day in that month.
        /// </summary>
        public static bool DashToDBMonth(string xDashMonth, out string xDBMonth)
        {
            xDBMonth = "-";
            try
            {
                if (xDashMonth.Length < 8)
                    return false;
                xDBMonth = xDashMonth.Substring(4) + xGetIDFromMonth(xDashMonth.Substring(0, 3));
                return xIsValidMonth(xDBMonth);
            }
            catch { return false; }

        }

        /// <summary>
        /// Resolves a date to a usable day. If its xWDNo is above -999, i.e. anything but the
        /// -999999 marker, it is returned unchanged; lead-in days numbered 0 to -499 count as
        /// usable. Otherwise it takes the earlier date with the highest such number (xNext false)
        /// or the later date with the lowest (xNext true). Returns false if the date is absent or
        /// nothing qualifies, leaving xRevDate as the input and xWDNo as 1.
        /// </summary>
        public static bool xGetNextPreWD(string xDate, bool xNext, out string xRevDate, out int xWDNo)
        {
            xRevDate = xDate;
            xWDNo = 1;
            try
            {
                DrareRel.CalenderDay x1 = mLst.Find(p => p.xDate == xDate);
                if (x1 == null)
                    return false;
                if (x1.xWDNo > -999)
                {
                    xWDNo = x1.xWDNo;
                    return true;
                }
                int xInd = mLst.FindIndex(p => p.xDate == xDate);
                if (xNext == false)
                {
                    var xRes = mLst.FindAll(p => Convert.ToInt32(p.xDate) < Convert.ToInt32(xDate) && p.xWDNo > (-999)).OrderByDescending(p => p.xWDNo).ToList();
                    if (xRes.Count > 0)
                    {
                        xRevDate = xRes[0].xDate;
                        xWDNo = xRes[0].xWDNo;
                        return true;
                    }
                }
                else if (xNext == true)
                {
                    var xRes = mLst.FindAll(p => Convert.ToInt32(p.xDate) > Convert.ToInt32(xDate) && p.xWDNo > (-999)).OrderBy(p => p.xWDNo).ToList();
                    if (xRes.Count > 0)
                    {
                        xRevDate = xRes[0].xDate;
                        xWDNo = xRes[0].xWDNo;
                        return true;
                    }
                }
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// Date of the first day in mLst with work-day number xNo. Numbers outside -500..32000 are
        /// rejected without searching, so the -999999 marker can never be looked up. Returns false
        /// with "-9999" when nothing matches.
        /// </summary>
        public static bool xGetDateFromWD(int xNo, out string xReturnDate)
        {
            xReturnDate = "-9999";
            try
            {
                if (xNo > 32000)
                    return false;
                if (xNo < -500)
                    return false;
                DrareRel.CalenderDay x1 = mLst.Find(p => p.xWDNo == Convert.ToInt32(xNo));

                if (x1 == null)
                    return false;
                xReturnDate = x1.xDate;
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Work-day number of a date; an unmarked date returns its own number. For a day marked
        /// -999999, direction 0 fails, a positive one scans forward and a negative one backward
        /// through mLst for the first unmarked day. If none is found, -1 returns 1 and 1 returns
        /// the largest number in mLst; other directions return false. An unknown date with a
        /// non-zero direction indexes mLst[-1], throws, and returns false.
        /// </summary>
        public static bool xGetWDNoFromDate(string xDate, int xForFailMoveDir, out int xRetNo)
        {
            xRetNo = -9999;
            try
            {
                int xFoundAt = -1;
                xFoundAt = mLst.FindIndex(p => p.xDate == xDate);
                if (xFoundAt == -1 && xForFailMoveDir == 0)
                    return false;
                if (mLst[xFoundAt].xWDNo != -999999)
                {
                    xRetNo = mLst[xFoundAt].xWDNo;
                    return true;
                }
                if (xForFailMoveDir == 0)
                    return false;

                if (xForFailMoveDir > 0)
                {
                    // The scan follows list position, not date. After CalCalenderDays the lead-in
                    // days sit after the last range day, so a forward scan past the end of the
                    // range continues into them.
                    for (int i = xFoundAt; i < mLst.Count; i++)
                    {
                        if (mLst[i].xWDNo != -999999)
                        {
                            xRetNo = mLst[i].xWDNo;
                            return true;
                        }
                    }
                }
                if (xForFailMoveDir < 0)
                {
                    for (int j = xFoundAt; j >= 0; j--)
                    {
                        if (mLst[j].xWDNo != -999999)
                        {
                            xRetNo = mLst[j].xWDNo;
                            return true;
                        }
                    }
                }
                if (xForFailMoveDir == -1)
                {
                    xRetNo = 1;
                    return true;
                }
                if (xForFailMoveDir == 1)
                {
                    xRetNo = mLst.Select(p => p.xWDNo).ToList().Max();
                    return true;
                }

                return false;

            }
            catch { return false; }
        }
        /// <summary>
        /// First and last numbered work day (xWDNo &gt; 0) in the four-digit year xYear; false with
        /// empty outputs when the year has none.
        /// </summary>
        public static bool xGetStartEndOfYear(string xYear, out string xStartDate, out string xEndDate)
        {
            xStartDate = "";
            xEndDate = "";
            try
            {
                List<string> xStrs = mLst.FindAll(p => p.xWDNo > 0 & p.xDate.Substring(0, 4) == xYear).Select(p => p.xDate).ToList();
                if (xStrs == null)
                    return false;
                if (xStrs.Count == 0)
                    return false;
                xStrs.Sort();
                xStartDate = xStrs[0].ToString();
                xStrs.Reverse();
                xEndDate = xStrs[0].ToString();
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Returns mLst itself rather than a copy, so any change the caller makes alters the shared
        /// calendar.
        /// </summary>
        public static List<CalenderDay> WDGetList()
        {
            return mLst;
        }
        /// <summary>
        /// Counts the days in the yyyyMM month with xWDNo of 0 or more, excluding marked days and
        /// lead-in days below 0. Strings shorter than six characters return 30 without counting,
        /// and an exception returns 0.
        /// </summary>
        public static double WDGetForMonth(string xMonth)
        {
            try
            {
                if (xMonth.Length < 6)
                    return 30;
                return mLst.FindAll(p => p.xDate.Substring(0, 6) == xMonth & p.xWDNo > -1).Count;
            }
            catch { return 0; }
        }
        /// <summary>
        /// xID of the first day whose xWDNo equals the given number, compared as a double, so 5.5
        /// never matches. Returns -9999 when none matches and 0 if the lookup throws.
        /// </summary>
        public static int WDGetID(double xWDNo)
        {
            try
            {
                DrareRel.CalenderDay x1 = mLst.Find(p => p.xWDNo == xWDNo);
                if (x1 == null)
                    return -9999;
                return x1.xID;
            }
            catch { return 0; }
        }

        /// <summary>
        /// Like xGetWDNoFromDate with a direction, but it scans a copy sorted by xID, which
        /// CalCalenderDays assigns in date order, so it does not depend on the position order of
        /// mLst. An unmarked date returns itself; a marked date moves to the next (xNext) or
        /// previous unmarked day. Returns false when nothing is found, or when the date is absent,
        /// since FindIndex then yields -1 and indexing throws.
        /// </summary>
        public static bool IsWorkday(string xDate, bool xNext, out string xReturnDate, out int xWDNo)
        {
            xReturnDate = "-9999";
            xWDNo = 0;
            try
            {
                System.Collections.Generic.List<DrareRel.CalenderDay> xLst = mLst.OrderBy(p => Convert.ToDouble(p.xID)).ToList();
                int xInt = xLst.FindIndex(p => p.xDate == xDate);
                if (xLst[xInt].xWDNo != (-999999))
                {
                    xReturnDate = xDate;
                    xWDNo = xLst[xInt].xWDNo;
                    return true;
                }
                if (xNext)
                {
                    for (int i = xInt; i < xLst.Count; i++)
                    {
                        if (xLst[i].xWDNo != (-999999))
                        {
                            xReturnDate = xLst[i].xDate;
                            xWDNo = xLst[i].xWDNo;
                            return true;
                        }
                    }
                }
                else
                {
                    for (int i = xInt; i > -1; i--)
                    {
                        if (xLst[i].xWDNo != (-999999))
                        {
                            xReturnDate = xLst[i].xDate;
                            xWDNo = xLst[i].xWDNo;
                            return true;
                        }
                    }
                }
                return false;
            }
            catch { return false; }
        }
        /// <summary>
        /// Stricter overload: true only for a date in mLst with a positive work-day number, so
        /// marked days and lead-in days do not count.
        /// </summary>
        public static bool IsWorkday(string xDate)
        {
            try
            {
                if (mLst.Find(p => p.xDate == xDate & p.xWDNo > 0) == null)
                    return false;
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Shows one page of up to 22 rows of mLst in the grid, in list order. xIndexFlag 0 goes to
        /// the first page, -1 back a page, 1 forward a page and 2 to the last page; any other value
        /// redraws the current page. With 100 days the last page starts at 78, so moving forward
        /// from 66 would give 88 and is clamped to 78.
        /// </summary>
        public static void xPopDGV(System.Windows.Forms.DataGridView DGV, int xIndexFlag)
        {
            try
            {
                if (xIndexFlag == 0)
                    mPopStartIndex = 0;
                if (xIndexFlag == -1)
                {
                    mPopStartIndex -= mPopRowCount;
                    if (mPopStartIndex < 0)
                        mPopStartIndex = 0;
                }
                if (xIndexFlag == 1)
                {
                    mPopStartIndex += mPopRowCount;
                    if (mPopStartIndex > (mLst.Count - mPopRowCount))
                        mPopStartIndex = mLst.Count - mPopRowCount;
                }
                if (xIndexFlag == 2)
                {
                    mPopStartIndex = mLst.Count - mPopRowCount;
                    if (mPopStartIndex < 0)
                        mPopStartIndex = 0;
                }
                // Columns are rebuilt from scratch on every call; xID is added but hidden.
                DGV.Columns.Clear();
                DGV.Columns.Add("xID", "xID");
                DGV.Columns.Add("xWDNo", "WD No");
                DGV.Columns.Add("xDate", "Date");
                DGV.Columns.Add("xDay", "Day");
                DGV.Columns.Add("xDisplayDate", "DisplayDate");
                DGV.Columns["xID"].Visible = false;

                for (int i = 0; i < mPopRowCount; i++)
                {
                    int xI = i + mPopStartIndex;
                    if (xI >= mLst.Count)
                        break;
                    int xRowNo = DGV.Rows.Add();

                    DGV.Rows[xRowNo].Cells["xID"].Value = mLst[xI].xID;
                    // Days with a negative number, both lead-in days and days marked -999999, are
                    // greyed and their WD No cell is left empty.
                    if(mLst[xI].xWDNo <0)
                        DGV.Rows[xRowNo].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                    else
                        DGV.Rows[xRowNo].Cells["xWDNo"].Value = mLst[xI].xWDNo;
                    DGV.Rows[xRowNo].Cells["xDate"].Value = mLst[xI].xDate;
                    DGV.Rows[xRowNo].Cells["xDay"].Value = mLst[xI].xDay;
                    DGV.Rows[xRowNo].Cells["xDisplayDate"].Value = mLst[xI].xDisplayDate;
                }
            }
            catch(Exception eor) { System.Windows.Forms.MessageBox.Show(eor.Message); }
        }
        /// <summary>
        /// Writes all of mLst to the workbook's active worksheet after clearing its used range. Row
        /// 0 holds headers styled with the workbook style "BOLD", which DevExp.CheckWBStyle is
        /// called with first. Each day gets one row below, with negative numbers shown as grey rows
        /// and an empty number cell. Thin grey borders are added and column A (xID) is hidden.
        /// Errors appear in a message box.
        /// </summary>
        public static void xPopWB(DevExpress.Spreadsheet.IWorkbook xWB)
        {
            try
            {
                Worksheet xWs = xWB.Worksheets.ActiveWorksheet;
                xWs.Clear(xWs.GetUsedRange());
                // Changes between BeginUpdate and EndUpdate are applied to the workbook as one
                // batch.
                xWB.BeginUpdate();
                DevExp.CheckWBStyle(xWB, "BOLD");
                xWs.Rows[0].Style = xWB.Styles["BOLD"];
                
                Column xColA = xWs.Columns[0]; //id
                Column xColB = xWs.Columns[1];
                Column xColC = xWs.Columns[2];
                Column xColD = xWs.Columns[3];
                Column xColE = xWs.Columns[4];

                xColA[0].Value = "xID";
                xColB[0].Value = "Work Day No";
                xColC[0].Value = "Date";
                xColD[0].Value = "Day";
                xColE[0].Value = "Display Date";

                xWs.FreezeRows(0);
                int xRowCount = 0;
                for (int i = 0; i < mLst.Count; i++)
                {
                    // Data rows start at 1 because row 0 holds the headers.
                    xRowCount += 1;
                    xColA[xRowCount].Value = mLst[i].xID;
                    if (mLst[i].xWDNo < 0)
                        xWs.Rows[xRowCount].Fill.BackgroundColor = Color.LightGray;
                    else
                        xColB[xRowCount].Value = mLst[i].xWDNo;
                    xColC[xRowCount].Value = mLst[i].xDate;
                    xColD[xRowCount].Value = mLst[i].xDay;
                    xColE[xRowCount].Value = mLst[i].xDisplayDate;
                }
                xWs.GetUsedRange().Borders.SetAllBorders(Color.Gray, BorderLineStyle.Thin);
                xWs.Columns.AutoFit(0, 10);
                xColA.Visible = false;
                xWB.EndUpdate();
            }
            catch(Exception eor) { System.Windows.Forms.MessageBox.Show(eor.Message); }
        }
        /// <summary>
        /// Fills the tree with one node per month from xGetMonths, keyed by yyyyMM and shown as
        /// MMM-yyyy: key "202403", text "Mar-2024". Months without work days are included.
        /// </summary>
        public static void xPopMonthsTV(System.Windows.Forms.TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                List<string> xLstMonths = xGetMonths();
                for (int i = 0; i < xLstMonths.Count; i++)
                {
                    TV.Nodes.Add(xLstMonths[i], xGetMonthFromID(xLstMonths[i].Substring(4, 2)) + "-" + xLstMonths[i].Substring(0, 4));
                }
            }
            catch { }
        }

        /// <summary>
        /// Unlike xPopMonthsTV, lists only months that contain numbered work days, shown as "Mar :
        /// 2024" with key "202403". Returns false, leaving the tree empty, when there are none.
        /// </summary>
        public static bool PopTVWithMonths(System.Windows.Forms.TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                var xMonths = mLst.FindAll(p => p.xWDNo > 0).Select(p => p.xDate.Substring(0, 6)).Distinct().ToList();
                if (xMonths == null)
                    return false;
                if (xMonths.Count == 0)
                    return false;
                xMonths = xMonths.OrderBy(p => Convert.ToDouble(p)).ToList();
                foreach (var xMonth in xMonths)
                {
                    TV.Nodes.Add(xMonth, xGetMonthFromID(xMonth.Substring(4, 2)) + " : " + xMonth.Substring(0, 4));
                }
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// One node per year that contains numbered work days, in ascending order, with the
        /// four-digit year as both key and text; false when there are none.
        /// </summary>
        public static bool PopTVWithYears(System.Windows.Forms.TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                var xYears = mLst.FindAll(p => p.xWDNo > 0).Select(p => p.xDate.Substring(0, 4)).Distinct().ToList();
                if (xYears == null)
                    return false;
                if (xYears.Count == 0)
                    return false;
                xYears = xYears.OrderBy(p => Convert.ToDouble(p)).ToList();
                foreach (var xYear in xYears)
                {
                    TV.Nodes.Add(xYear, xYear);
                }
                return true;
            }
            catch { return false; }
        }


        /// <summary>
        /// Adds one KeyValuePair per month from xGetMonths. DisplayMember and ValueMember point at
        /// its Value and Key properties, so the box shows "Mar-24" while the key is "202403".
        /// </summary>
        public static void xPopComboMonths(System.Windows.Forms.ComboBox cmb)
        {
            try
            {
                cmb.DisplayMember = "Value";
                cmb.ValueMember = "Key";
                cmb.Items.Clear();
                List<string> xLstMonths = xGetMonths();
                for (int i = 0; i < xLstMonths.Count; i++)
                {
                    string xNewStr = xLstMonths[i];
                    cmb.Items.Add(new KeyValuePair<string, string>(xLstMonths[i], DBDateToDashMonth(xNewStr)));
                }
            }
            catch { }
        }
        /// <summary>
        /// Variant limited to months at or after CutOffStartMonth (yyyyMM) that shows a four-digit
        /// year, "Mar-2024". A non-numeric cutoff throws and leaves the box cleared and empty.
        /// </summary>
        public static void xPopComboMonths(System.Windows.Forms.ComboBox cmb, string CutOffStartMonth)
        {
            try
            {
                cmb.DisplayMember = "Value";
                cmb.ValueMember = "Key";
                cmb.Items.Clear();
                var tLst = xGetMonths().FindAll(p => Convert.ToDouble(p) >= Convert.ToDouble(CutOffStartMonth)).ToList();
                tLst.Sort();
                for (int i = 0; i < tLst.Count; i++)
                {
                    string xNewStr = tLst[i];
                    cmb.Items.Add(new KeyValuePair<string, string>(tLst[i], xGetMonthFromID(xNewStr.Substring(4, 2)) + "-" + xNewStr.Substring(0, 4)));
                }
            }
            catch { }
        }

    }
}
