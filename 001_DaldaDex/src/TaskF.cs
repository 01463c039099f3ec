/*
 * Links a task's RD span to calendar dates and working-day numbers by straight-line interpolation,
 * filters and measures task lists against an xCHFrom..xCHTo range, and checks spreadsheet cells
 * during import. It also picks a MultiTasks loader from a time filter and a type filter, and
 * builds a selection label for them. The interpolation methods map xRDFrom..xRDTo onto working-day
 * numbers. Those numbers come either from CalenderDays.xGetWDNoFromDate or from the task's stored
 * xWDFrom/xWDTo. The loaders and label builder read shared selection state from gCur (PhID,
 * ItemID9, WFID9, ItemSSID, WFSSID9), so that state must be set before they are called.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public class TaskF
    {
        /// <summary>
        /// Returns the date at which the task reaches RD. Its working-day number comes from NA +
        /// (RD - A) * (NB - NA) / (B - A). Example: A=100, B=200, NA=10, NB=20, RD=150 gives 10 +
        /// 50*10/100 = 15, and day 15 is then turned back into a date.
        /// </summary>
        internal static bool xGetDateForRD(CQBClasses.Task xTask, double RD, out string xDate, int XDirForHoliday)
        {
            // The out value starts as the project start date, so callers still get a date string
            // when the method returns false.
            xDate = GVar.PTM.Prj.StartDate;
            // Testing RD against both ends lets descending tasks (xRDFrom greater than xRDTo)
            // pass. Only an RD outside the span on one side is rejected.
            if ((RD > xTask.xRDFrom) && (RD > xTask.xRDTo))
            {
                return false;
            }
            if ((RD < xTask.xRDFrom) && (RD < xTask.xRDTo))
            {
                return false;
            }
            var A = xTask.xRDFrom;
            var B = xTask.xRDTo;
            var NA = 0;
            // The start date is looked up with direction 1 and the end date with -1. xGetRDForDate
            // uses the opposite pair for the same two dates.
            if (!CalenderDays.xGetWDNoFromDate(xTask.xDateFrom, 1, out NA))
            {
                return false;
            }
            var NB = 0;
            if (!CalenderDays.xGetWDNoFromDate(xTask.xDateTo, -1, out NB))
            {
                return false;
            }
            // A task with equal RD ends maps every RD to NA, which avoids dividing by zero.
            // Convert.ToInt32 rounds to the nearest integer with ties to even, so 15.5 becomes 16
            // and 14.5 becomes 14.
            var xWD = (B == A) ? NA : Convert.ToInt32(NA + (RD - A) * (NB - NA) / (B - A));
            if (!CalenderDays.xGetDateFromWD(xWD, out xDate))
            {
                return false;
            }
            return true;
        }

        internal static bool xGetRDForDate(CQBClasses.Task xTask, string xDate, int StartOrEnd, out double RD)
        {
            RD = 0;
            try
            {
                // The dates are compared as numbers, not as strings, so both sides must be
                // digit-only date strings in the same format.
                if (Convert.ToDouble(xDate) < Convert.ToDouble(xTask.xDateFrom))
                {
                    return false;
                }
                if (Convert.ToDouble(xTask.xDateTo) < Convert.ToDouble(xDate))
                {
                    return false;
                }
                var A = xTask.xRDFrom;
                var B = xTask.xRDTo;
                var NA = 0;
                if (!CalenderDays.xGetWDNoFromDate(xTask.xDateFrom, -1, out NA))
                {
                    return false;
                }
                var NB = 0;
                if (!CalenderDays.xGetWDNoFromDate(xTask.xDateTo, 1, out NB))
                {
                    return false;
                }
                var ND = 0;
                // The lookup direction for xDate is the negative of StartOrEnd, so a value of 1
                // searches with -1.
                if (!CalenderDays.xGetWDNoFromDate(xDate, -1 * StartOrEnd, out ND))
                {
                    return false;
                }
                var NC = 0;
                // NC adds one whole day when StartOrEnd is 1, so the RD is taken at the end of day
                // ND instead of its start.
                if (StartOrEnd == 1)
                {
                    NC = 1;
                }
                // NB - NA + 1 counts the days inclusively. Example: A=100, B=200, NA=10, NB=19 (10
                // days), ND=12. With StartOrEnd=1 this gives 100 + 3*100/10 = 130, and with any
                // other value it gives 100 + 2*100/10 = 120.
                RD = (A + (ND - NA + NC) * (B - A) / (NB - NA + 1));
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Same interpolation and range checks as xGetDateForRD, but it stops at the working-day
        /// number and does not convert it to a date. xWD defaults to 1 when the method fails.
        /// </summary>
        internal static bool xGetWDForRD(CQBClasses.Task xTask, double RD, out int xWD, int XDirForHoliday)
        {
            xWD = 1;
            try
            {
                if ((RD > xTask.xRDFrom) && (RD > xTask.xRDTo))
                {
                    return false;
                }
                if ((RD < xTask.xRDFrom) && (RD < xTask.xRDTo))
                {
                    return false;
                }
                var A = xTask.xRDFrom;
                var B = xTask.xRDTo;
                var NA = 0;
                if (!CalenderDays.xGetWDNoFromDate(xTask.xDateFrom, 1, out NA))
                {
                    return false;
                }
                var NB = 0;
                if (!CalenderDays.xGetWDNoFromDate(xTask.xDateTo, -1, out NB))
                {
                    return false;
                }
                xWD = (B == A) ? NA : Convert.ToInt32(NA + (RD - A) * (NB - NA) / (B - A));
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Like xGetRDForDate, but it uses the task's stored xWDFrom/xWDTo instead of looking up
        /// dates, so no calendar call is needed. xWD must lie within xWDFrom..xWDTo inclusive.
        /// Example: A=0, B=50, NA=1, NB=5, xWD=3 gives 0 + 2*50/5 = 20, or 30 when StartOrEnd is 1.
        /// </summary>
        internal static bool xGetRDForWD(CQBClasses.Task xTask, int xWD, int StartOrEnd, out double RD)
        {
            RD = 0;
            if (xWD < xTask.xWDFrom)
            {
                return false;
            }
            if (xTask.xWDTo < xWD)
            {
                return false;
            }

            var A = xTask.xRDFrom;
            var B = xTask.xRDTo;
            var NA = xTask.xWDFrom;
            var NB = xTask.xWDTo;
            var NC = 0;
            if (StartOrEnd == 1)
            {
                NC = 1;
            }
            // The product is a double because B - A is a double, so the division is never an
            // integer division.
            RD = A + (xWD - NA + NC) * (B - A) / (NB - NA+1);
            return true;
        }

        /// <summary>
        /// Changes the given tasks in place. Any task marked xDir -1 gets its RD ends swapped and
        /// is then marked 1, so afterwards every task in the list reads in the xDir 1 direction.
        /// Unlike xRevTask, it keys on xDir, not on the values, and leaves xKMtrFrom/xKMtrTo
        /// untouched.
        /// </summary>
        public static void UniDirection(List<Task> xTasks)
        {
            try
            {
                foreach (var xT in xTasks)
                {
                    if (xT.xDir == -1)
                    {
                        var xRD = xT.xRDFrom;
                        xT.xRDFrom = xT.xRDTo;
                        xT.xRDTo = xRD;
                        xT.xDir = 1;
                    }

                }
            }
            catch { }

        }
        /// <summary>
        /// Removes tasks from the caller's own list and returns that same list instance. A task is
        /// dropped when its whole RD span lies below xCHFrom or above xCHTo, or its whole date span
        /// lies before xDateFrom or after xDateTo. Tasks that touch a boundary are kept: with a
        /// range of 100–200, a task spanning 50–100 stays.
        /// </summary>
        public static List<Task> xGetRangeBasedTask(List<Task> xLst, double xCHFrom, double xCHTo, string xDateFrom, string xDateTo)
        {
            xLst.RemoveAll(p => p.xRDFrom < xCHFrom && p.xRDTo < xCHFrom);
            xLst.RemoveAll(p => p.xRDFrom > xCHTo && p.xRDTo > xCHTo);
            // Date strings are converted with Convert.ToInt32 and there is no catch here, so a
            // non-numeric date throws to the caller.
            xLst.RemoveAll(p => Convert.ToInt32(p.xDateFrom) < Convert.ToInt32(xDateFrom) && Convert.ToInt32(p.xDateTo) < Convert.ToInt32(xDateFrom));
            xLst.RemoveAll(p => Convert.ToInt32(p.xDateFrom) > Convert.ToInt32(xDateTo) && Convert.ToInt32(p.xDateTo) > Convert.ToInt32(xDateTo));
            return xLst;
        }

        /// <summary>
        /// Reports whether a task is linked to a structure, meaning its xSTId has exactly 9
        /// characters. Phases whose ID starts with "101" look the task up through TasksP, and all
        /// others through Tasks. A phase ID shorter than 3 characters, a task not found, or a null
        /// xSTId all give false.
        /// </summary>
        public static bool xIsStructureTask(string xTaskID, string xPhID)
        {
            try
            {
                Task xT = new Task();
                if (xPhID.Substring(0, 3) == "101")
                {
                    xT = TasksP.xGetByIDP(xTaskID);
                    if (xT == null)
                    {
                        return false;
                    }
                }
                else
                {
                    xT = Tasks.xGetByIDA(xTaskID);
                    if (xT == null)
                    {
                        return false;
                    }
                }
                if (xT.xSTId.Length == 9)
                {
                    return true;
                }
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// Returns the total length of xCHFrom..xCHTo that is covered by at least one task.
        /// Overlaps are counted once and parts outside the range are cut off. z1..z2 is the stretch
        /// being built, and xM adds up the stretches already closed. Example: range 0–100 with
        /// tasks 10–30, 20–50 and 60–120. The second task extends z2 to 50. The third closes 10–50
        /// (40) and is cut to 60–100. The final 40 is added after the loop, for 80.
        /// </summary>
        public static double xCalLengthForRange(List<Task> xLstTask1, double xCHFrom, double xCHTo)
        {
            double xRD = 0;
            double xM = 0;
            double z1 = 0;
            double z2 = 0;
            var xLst = new List<Task>();
            // The filtering works on a copy, so the caller's list keeps all its tasks, unlike in
            // xGetRangeBasedTask.
            xLst.AddRange(xLstTask1);
            xLst.RemoveAll(p => p.xRDFrom < xCHFrom && p.xRDTo < xCHFrom);
            xLst.RemoveAll(p => p.xRDFrom > xCHTo && p.xRDTo > xCHTo);
            // Sorting by the lower end is required for the merge. Each stretch is closed only when a
            // task starts after z2, and this only works when tasks come in increasing order of
            // start.
            var xLstTask = xLst.ToList().OrderBy(p => Math.Min(p.xRDFrom, p.xRDTo)).ToList().ToList();

            for (int i = 0; i < xLstTask.Count; i++)
            {
                xRD = 0;
                var a1 = xLstTask[i].xRDFrom;
                var a2 = xLstTask[i].xRDTo;
                // Each span is normalised to low..high so descending tasks merge the same way as
                // ascending ones.
                if (a1 > a2)
                {
                    var tmp = a1;
                    a1 = a2;
                    a2 = tmp;
                }
                if (a1 >= xCHFrom && a2 <= xCHTo)
                {
                    // The first task always closes the initial empty stretch 0..0 and so adds
                    // nothing. After that, a gap between tasks closes the stretch and adds its
                    // length to xM.
                    if (a1 > z2)
                    {
                        xRD = z2 - z1;
                        z1 = a1;
                        z2 = a2;
                    }
                    else
                    {
                        if (a2 > z2)
                        {
                            z2 = a2;
                        }
                    }
                }
                else if (a1 == xCHTo)
                {

                }
                else
                {
                    if (a1 >= xCHFrom && a2 > xCHTo)
                    {
                        if (a1 > z2)
                        {
                            xRD = z2 - z1;
                            z1 = a1;
                            z2 = xCHTo;
                        }
                        else
                        {
                            z2 = xCHTo;
                        }
                    }
                    else if (a1 < xCHFrom && a2 <= xCHTo)
                    {
                        z1 = xCHFrom;
                        if (z2 < a2)
                        {
                            z2 = a2;
                        }
                    }
                    else if (a1 < xCHFrom && a2 > xCHTo)
                    {
                        xM = 0;
                        z1 = xCHFrom;
                        z2 = xCHTo;
                        break;
                    }
                }
                xM += xRD;
            }
            xRD = z2 - z1;
            xM += xRD;
            return xM;
        }

        /// <summary>
        /// Reorders a descending task in place so that xRDFrom is less than xRDTo. The xKMtr ends
        /// are swapped together with the RD ends so each pair stays matched.
        /// </summary>
        static void xRevTask(Task xTIn)
        {
            try
            {
                if (xTIn.xRDTo < xTIn.xRDFrom)
                {
                    var tmpD = xTIn.xRDFrom;
                    var tmms = xTIn.xKMtrFrom;
                    xTIn.xRDFrom = xTIn.xRDTo;
                    xTIn.xKMtrFrom = xTIn.xKMtrTo;
                    xTIn.xRDTo = tmpD;
                    xTIn.xKMtrTo = tmms;
                }
            }
            catch { }
        }

        /// <summary>
        /// Stores xVal in whichever of V1..V9 the phase detail's xColName names. Any other column
        /// name changes nothing, but the method still returns true.
        /// </summary>
        static bool xAssignPhDtlToTask(Task xT, PhaseDetail xPhDtl, string xVal)
        {
            try
            {
                if (xPhDtl.xColName == "V1") { xT.V1 = xVal; }
                else if (xPhDtl.xColName == "V2") { xT.V2 = xVal; }
                else if (xPhDtl.xColName == "V3") { xT.V3 = xVal; }
                else if (xPhDtl.xColName == "V4") { xT.V4 = xVal; }
                else if (xPhDtl.xColName == "V5") { xT.V5 = xVal; }
                else if (xPhDtl.xColName == "V6") { xT.V6 = xVal; }
                else if (xPhDtl.xColName == "V7") { xT.V7 = xVal; }
                else if (xPhDtl.xColName == "V8") { xT.V8 = xVal; }
                else if (xPhDtl.xColName == "V9") { xT.V9 = xVal; }

                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Resolves the cell text to a work front by name. It is accepted only if the first
        /// character of its xID equals xLinOrNonLin. An empty xID makes Substring throw, which
        /// gives false.
        /// </summary>
        static bool xCheckWF(int xRowNo, Cell xCell, string xLinOrNonLin, out WorkFront xWF)
        {
            xWF = new WorkFront();
            try
            {
                if (!WorkFronts.xGetByName(xCell.Value.ToString(), out xWF))
                {
                    return false;
                }
                else
                {
                    if (xWF.xID.Substring(0, 1) == xLinOrNonLin)
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch { return false; }
        }

        /// <summary>
        /// Same rule as xCheckWF, applied to resources looked up by name or code.
        /// </summary>
        static bool xCheckItem(int xRowNo, Cell xCell, string xLinOrNonLin, out Resource xItem)
        {
            xItem = new Resource();
            try
            {
                if (!Resources.xGetByNameOrCode(xCell.Value.ToString(), out xItem))
                {
                    return false;
                }
                else
                {
                    if (xItem.xID.Substring(0, 1) == xLinOrNonLin)
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch { return false; }
        }

        /// <summary>
        /// Converts the user-entered date and writes the converted form back into the cell. On
        /// success the sheet and the out value hold the same string. xCheckDateTo below follows the
        /// same steps.
        /// </summary>
        static bool xCheckDateFrom(int xRowNo, Cell xCell, out string xDate)
        {
            xDate = "";
            try
            {
                if (!CalenderDays.UserDateToDBDate(xCell.Value.ToString(), out string xDate1))
                {
                    return false;
                }
                else
                {
                    xCell.Value = xDate1;
                    xDate = xDate1;
                    return true;
                }
            }
            catch { return false; }
        }

        static bool xCheckDateTo(int xRowNo, Cell xCell, out string xDate)
        {
            xDate = "";
            try
            {
                if (!CalenderDays.UserDateToDBDate(xCell.Value.ToString(), out string xDate1))
                {
                    return false;
                }
                else
                {
                    xCell.Value = xDate1;
                    xDate = xDate1;
                    return true;
                }
            }
            catch { return false; }
        }

        /// <summary>
        /// The structure name is looked up only among the structures of gCur.WFID3, so the same
        /// name under another work front is not found.
        /// </summary>
        static bool xCheckSTRNameOrKM(int xRowNo, Cell xCell, out Structure xSt)
        {
            xSt = new Structure();
            try
            {
                if (Structures.GetByName(gCur.WFID3, xCell.Value.ToString(), out xSt))
                {
                    return true;
                }
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// Accepts any number that double.TryParse can read in the current culture and that is not
        /// negative, so zero passes. The width, depth, number and quantity checks below use the
        /// same rule.
        /// </summary>
        static bool xCheckLength(int xRowNo, Cell xCell, out double xL)
        {
            xL = 0;
            try
            {
                bool flag = double.TryParse(xCell.Value.ToString(), out xL);
                if (!flag || xL < 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch { return false; }
        }

        static bool xCheckWidth(int xRowNo, Cell xCell, out double xW)
        {
            xW = 0;
            try
            {
                bool flag = double.TryParse(xCell.Value.ToString(), out xW);
                if (!flag || xW < 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch { return false; }
        }

        static bool xCheckDepth(int xRowNo, Cell xCell, out double xD)
        {
            xD = 0;
            try
            {
                bool flag = double.TryParse(xCell.Value.ToString(), out xD);
                if (!flag || xD < 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch { return false; }
        }

        static bool xCheckNo(int xRowNo, Cell xCell, out double xNo)
        {
            xNo = 0;
            try
            {
                bool flag = double.TryParse(xCell.Value.ToString(), out xNo);
                if (!flag || xNo < 0)
                {
                    return false;
                }
                return true;
            }
            catch { return false; }
        }

        static bool xCheckQty(int xRowNo, Cell xCell, out double xQty)
        {
            xQty = 0;
            try
            {
                bool flag = double.TryParse(xCell.Value.ToString(), out xQty);
                if (!flag || xQty < 0)
                {
                    return false;
                }
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// An empty cell is set to "-", and "-" is returned. Otherwise the text is trimmed,
        /// stripped of single quotes and written back. A cell holding only spaces does not equal
        /// "", so it ends up as an empty string and not "-".
        /// </summary>
        static bool xCheckRemark(int xRowNo, Cell xCell, out string xRemark)
        {
            xRemark = "-";
            try
            {
                if (xCell.Value.ToString() == "")
                {
                    xCell.Value = "-";
                }
                else
                {
                    xRemark = xCell.Value.ToString().Trim().Replace("'", "");
                    xCell.Value = xRemark;
                }
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Applies the same cleaning rules as xCheckRemark to phase-detail text cells.
        /// </summary>
        static bool xCheckPhDtlTxt(int xRowNo, Cell xCell, out string xRemark)
        {
            xRemark = "-";
            try
            {
                if (xCell.Value.ToString() == "")
                {
                    xCell.Value = "-";
                }
                else
                {
                    xRemark = xCell.Value.ToString().Trim().Replace("'", "");
                    xCell.Value = xRemark;
                }
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Unlike the other numeric checks, this one accepts negative values; only text that cannot
        /// be parsed fails.
        /// </summary>
        static bool xCheckPhDtlNo(int xRowNo, Cell xCell, out double xNo, string xName)
        {
            xNo = 0;
            try
            {
                bool flag = double.TryParse(xCell.Value.ToString(), out xNo);
                if (flag)
                {
                    return true;
                }

                return false;
            }
            catch { return false; }
        }
        /// <summary>
        /// Accepts only text that PTMFunctions.xIsddMMyyyyDotDate accepts. The cell is rewritten
        /// through CalenderDays.DotToDBDate before xDate is set.
        /// </summary>
        static bool xCheckPhDtlDate(int xRowNo, Cell xCell, out string xDate, string xName)
        {
            xDate = "";
            try
            {
                if (!PTMFunctions.xIsddMMyyyyDotDate(xCell.Value.ToString()))
                {
                    return false;
                }
                else
                {
                    xCell.Value = CalenderDays.DotToDBDate(xCell.Value.ToString());
                }
                xDate = CalenderDays.DotToDBDate(xCell.Value.ToString());
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Resolves the cell text to a processor ID by name or code. It passes only if that ID is
        /// listed under "Processor" in the list that xSSName points to.
        /// </summary>
        static bool xCheckPhDtlProcessor(int xRowNo, Cell xCell, out string xProcessorID, string xSSName, string xName)
        {
            xProcessorID = "";
            try
            {
                if (SSs.xMemberExists("Processor", SSs.GetNameFromID(xSSName), Processors.xGetIDFromNameorCode(xCell.Value.ToString())))
                {
                    xProcessorID = Processors.xGetIDFromNameorCode(xCell.Value.ToString());
                    return true;
                }
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// The composition is checked against xT.xItemID, so the task's item must be set before
        /// this check runs. The cell text is returned even when the check fails.
        /// </summary>
        static bool xCheckComp(int xRowNo, Cell xCell, Task xT, out string xCompName)
        {
            xCompName = xCell.Value.ToString();
            try
            {
                return ResCompositions.xCompExists(xT.xItemID, xCompName,false);
            }
            catch { return false; }
        }

        /// <summary>
        /// Picks a MultiTasks loader from the time filter and the type filter. "Day" passes mDate
        /// as yyyyMMdd, "Month" as yyyyMM, and "All" passes no date. The type filter chooses
        /// between single or multiple item and work-front IDs taken from gCur. An unmatched pair of
        /// filters, or any exception, returns an empty list.
        /// </summary>
        public static List<Task> xGetTasks(string mShowByTime, string mShowByType, DateTime mDate)
        {
            try
            {
                var xLst = new List<Task>();
                // Both member-ID lists are fetched on every call. The multiple-item and
                // multiple-work-front types rely on them.
                List<string> xItemIDs = SSs.xGetLstSSMemberID_BySSID(gCur.ItemSSID);
                List<string> xWFIDs = SSs.xGetLstSSMemberID_BySSID(gCur.WFSSID9);

                if (mShowByTime == "Day")
                {
                    if (mShowByType == "SI")
                    {
                        xLst = MultiTasks.DL_Day_SI_AllWF(null, gCur.PhID, mDate.ToString("yyyyMMdd"), gCur.ItemID9);
                    }
                    else if (mShowByType == "SW")
                    {
                        xLst = MultiTasks.DL_Day_AllI_SWF(null, gCur.PhID, mDate.ToString("yyyyMMdd"), gCur.WFID9);
                    }
                    else if (mShowByType == "SISW")
                    {
                        xLst = MultiTasks.DL_Day_SI_SWF(null, gCur.PhID, mDate.ToString("yyyyMMdd"), gCur.ItemID9, gCur.WFID9);
                    }
                    else if (mShowByType == "MISW")
                    {
                        xLst = MultiTasks.DL_Day_MI_SWF(null, gCur.PhID, mDate.ToString("yyyyMMdd"), xItemIDs, gCur.WFID9);
                    }
                    else if (mShowByType == "SIMW")
                    {
                        xLst = MultiTasks.DL_Day_SI_MWF(null, gCur.PhID, mDate.ToString("yyyyMMdd"), gCur.ItemID9, xWFIDs);
                    }
                    else if (mShowByType == "MIMW")
                    {

                        xLst = MultiTasks.DL_Day_MI_MWF(null, gCur.PhID, mDate.ToString("yyyyMMdd"), xItemIDs, xWFIDs);
                    }


                    else if (mShowByType == "All")
                    {

                        xLst = MultiTasks.DL_Day_Phase(null, gCur.PhID, mDate.ToString("yyyyMMdd"));

                    }
                }

                if (mShowByTime == "Month")
                {
                    if (mShowByType == "SI")
                    {
                        xLst = MultiTasks.DL_Month_SI_AllWF(null, gCur.PhID, mDate.ToString("yyyyMM"), gCur.ItemID9);
                    }
                    else if (mShowByType == "SW")
                    {
                        xLst = MultiTasks.DL_Month_AllI_SWF(null, gCur.PhID, mDate.ToString("yyyyMM"), gCur.WFID9);
                    }
                    else if (mShowByType == "SISW")
                    {
                        xLst = MultiTasks.DL_Month_SI_SWF(null, gCur.PhID, mDate.ToString("yyyyMM"), gCur.ItemID9, gCur.WFID9);
                    }
                    else if (mShowByType == "MISW")
                    {
                        xLst = MultiTasks.DL_Month_MI_SWF(null, gCur.PhID, mDate.ToString("yyyyMM"), xItemIDs, gCur.WFID9);
                    }
                    else if (mShowByType == "SIMW")
                    {
                        xLst = MultiTasks.DL_Month_SI_MWF(null, gCur.PhID, mDate.ToString("yyyyMM"), gCur.ItemID9, xWFIDs);
                    }
                    else if (mShowByType == "MIMW")
                    {

                        xLst = MultiTasks.DL_Month_MI_MWF(null, gCur.PhID, mDate.ToString("yyyyMM"), xItemIDs, xWFIDs);
                    }


                    else if (mShowByType == "All")
                    {
                        xLst = MultiTasks.DL_Month_Phase(null, gCur.PhID, mDate.ToString("yyyyMM"));
                    }
                }

                if (mShowByTime == "All")
                {
                    if (mShowByType == "SI")
                    {
                        xLst = MultiTasks.DL_SI_AllWF(null, gCur.PhID, gCur.ItemID9);
                    }
                    else if (mShowByType == "SW")
                    {
                        xLst = MultiTasks.DL_AllI_SWF(null, gCur.PhID, gCur.WFID9);
                    }
                    else if (mShowByType == "SISW")
                    {
                        xLst = MultiTasks.DL_SI_SWF(null, gCur.PhID, gCur.ItemID9, gCur.WFID9);
                    }
                    else if (mShowByType == "MISW")
                    {
                        xLst = MultiTasks.DL_MI_SWF(null, gCur.PhID, xItemIDs, gCur.WFID9);
                    }
                    else if (mShowByType == "SIMW")
                    {
                        xLst = MultiTasks.DL_SI_MWF(null, gCur.PhID, gCur.ItemID9, xWFIDs);
                    }
                    else if (mShowByType == "MIMW")
                    {

                        xLst = MultiTasks.DL_MI_MWF(null, gCur.PhID, xItemIDs, xWFIDs);
                    }
                    else if (mShowByType == "All")
                    {
                        xLst = MultiTasks.DL_Phase(null, gCur.PhID);
                    }
                }
                return xLst;
            }
            catch { return new List<Task>(); }
        }

        /// <summary>
        /// Builds a text description of the current filters. The time word comes first, then the
        /// selected resource and work front names or list IDs from gCur, and last the structure
        /// name when xSTID is not "-".
        /// </summary>
        public static void xPopSelectionLabel(string mShowByTime, string mShowByType, DateTime mDate, string xSTID = "-")
        {
            try
            {
                var xSel = "";
                // "-" is the marker for no structure, and it adds nothing to the text.
                if (xSTID != "-")
                {
                    xSel = " : " + Structures.GetNameByID(xSTID);
                }
                var xF = "";

                // =======================  Day  ========================

                if (mShowByTime == "Day")
                {
                    // Each time section starts xF again from its own word, so only the branch
                    // matching mShowByTime shapes the result.
                    xF = " Day ";
                    if (mShowByType == "SI")
                    {
                        xF = xF + " - Single Resource : " + Resources.xGetNameFromID(gCur.ItemID9) + " : All WF " + xSel;
                    }
                    else if (mShowByType == "SW")
                    {
                        xF = xF + " - Single WF : " + WorkFronts.xGetNameFromID(gCur.WFID9) + " : All Resource " + xSel;
                    }
                    else if (mShowByType == "SISW")
                    {
                        xF = xF + " - Single Resource : " + Resources.xGetNameFromID(gCur.ItemID9) + " : Single WF : " + WorkFronts.xGetNameFromID(gCur.WFID9) + xSel;
                    }
                    else if (mShowByType == "MISW")
                    {
                        xF = xF + " - Multiple Resource : " + gCur.ItemSSID + " : Single WF : " + WorkFronts.xGetNameFromID(gCur.WFID9) + xSel;
                    }
                    else if (mShowByType == "SIMW")
                    {
                        xF = xF + " - Single Resource : " + Resources.xGetNameFromID(gCur.ItemID9) + " : Multiple WF : " + gCur.WFSSID9 + xSel;
                    }
                    else if (mShowByType == "MIMW")
                    {
                        xF = xF + " - Multiple Resource : " + gCur.ItemSSID + " : Multiple WF : " + gCur.WFSSID9 + xSel;
                    }
                    else if (mShowByType == "All")
                    {
                        xF = xF + " - All " + xSel;
                    }
                }

                // ==========================  Month ========================

                if (mShowByTime == "Month")
                {
                    xF = " Month ";
                    if (mShowByType == "SI")
                    {
                        xF = xF + " - Single Resource : " + Resources.xGetNameFromID(gCur.ItemID9) + " : All WF " + xSel;
                    }
                    else if (mShowByType == "SW")
                    {
                        xF = xF + " - Single WF : " + WorkFronts.xGetNameFromID(gCur.WFID9) + " : All Resource " + xSel;
                    }
                    else if (mShowByType == "SISW")
                    {
                        xF = xF + " - Single Resource : " + Resources.xGetNameFromID(gCur.ItemID9) + " : Single WF : " + WorkFronts.xGetNameFromID(gCur.WFID9) + xSel;
                    }
                    else if (mShowByType == "MISW")
                    {
                        xF = xF + " - Multiple Resource : " + gCur.ItemSSID + " : Single WF : " + WorkFronts.xGetNameFromID(gCur.WFID9) + xSel;
                    }
                    else if (mShowByType == "SIMW")
                    {
                        xF = xF + " - Single Resource : " + Resources.xGetNameFromID(gCur.ItemID9) + " : Multiple WF : " + gCur.WFSSID9 + xSel;
                    }
                    else if (mShowByType == "MIMW")
                    {
                        xF = xF + " - Multiple Resource : " + gCur.ItemSSID + " : Multiple WF : " + gCur.WFSSID9 + xSel;
                    }
                    else if (mShowByType == "All")
                    {
                        xF = xF + " - All " + xSel;
                    }
                }


                // ==========================  All ========================

                if (mShowByTime == "All")
                {
                    xF = " All ";
                    if (mShowByType == "SI")
                    {
                        xF = xF + " - Single Resource : " + Resources.xGetNameFromID(gCur.ItemID9) + " : All WF " + xSel;
                    }
                    else if (mShowByType == "SW")
                    {
                        xF = xF + " - Single WF : " + WorkFronts.xGetNameFromID(gCur.WFID9) + " : All Resource " + xSel;
                    }
                    else if (mShowByType == "SISW")
                    {
                        xF = xF + " - Single Resource : " + Resources.xGetNameFromID(gCur.ItemID9) + " : Single WF : " + WorkFronts.xGetNameFromID(gCur.WFID9) + xSel;
                    }
                    else if (mShowByType == "MISW")
                    {
                        xF = xF + " - Multiple Resource : " + gCur.ItemSSID + " : Single WF : " + WorkFronts.xGetNameFromID(gCur.WFID9) + xSel;
                    }
                    else if (mShowByType == "SIMW")
                    {
                        xF = xF + " - Single Resource : " + Resources.xGetNameFromID(gCur.ItemID9) + " : Multiple WF : " + gCur.WFSSID9 + xSel;
                    }
                    else if (mShowByType == "MIMW")
                    {
                        xF = xF + " - Multiple Resource : " + gCur.ItemSSID + " : Multiple WF : " + gCur.WFSSID9 + xSel;
                    }
                    else if (mShowByType == "All")
                    {
                        xF = xF + " - All " + xSel;
                    }
                }
            }
            catch { }
        }
    }
}
