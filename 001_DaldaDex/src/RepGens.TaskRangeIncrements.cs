/*
 * Builds the data behind chainage- and date-based progress reports and writes it into DevExpress
 * worksheet rows. The task fetchers read the shared static selections mLstPhase, mLstItem and
 * gCur, so those must be filled before they run; PreProcRepRes fills mLstRes or mBasePlan from a
 * report definition. The quantity methods clip task quantities and lengths to a chainage (RD)
 * window or a working-day window. They return either running totals for one composition or one
 * ItemQuantity per task. The increment builders produce the report's columns, whose titles
 * WriteLstInc or WriteLstIncSTR place from column 2 onward, the same offset WriteRepValue adds to
 * each value's column index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Spreadsheet;
using CQBClasses;
using System.Windows.Forms;

using System.Drawing;
using Microsoft.Data.SqlClient;

namespace DaldaDex
{
    public partial class RepGens
    {
        /// <summary>
        /// Font colours used by the Write helpers; the increment header row is coloured across the
        /// whole row, while item, structure-type, alignment and processor titles only colour column
        /// 0.
        /// </summary>
        static Color ColorAln = Color.FromArgb(255, 192, 0);
        static Color ColorInc = Color.FromArgb(79, 129, 189);

        /// <summary>
        /// ColorItem and ColorSTType hold the same RGB as ColorInc, so these titles look alike on
        /// the sheet; each is its own field, so changing one leaves the others as they are.
        /// </summary>
        static Color ColorItem = Color.FromArgb(79, 129, 189);
        static Color ColorSTType = Color.FromArgb(79, 129, 189);
        static Color ColorProcessor = Color.FromArgb(11, 175, 130);


        #region PreProc
        /// <summary>
        /// Branches on the first three characters of xDef.xID: "103" and "106" keep xDef.xRes in
        /// mBasePlan, and any other ID turns xDef.xRes into resource IDs in mLstRes. "All" loads
        /// every resource ID, a value starting with "SI" adds the one ID after that two-character
        /// prefix (for "SIabc" that is "abc"), and anything else drops two characters and loads the
        /// members of that set. Any exception, such as an xID or xRes shorter than the Substring
        /// length, yields false instead of propagating.
        /// </summary>
        static bool PreProcRepRes(ReportDef xDef)
        {
            try
            {
                // Cleared first so entries from a previous report never carry over; in the
                // "103"/"106" branch the list stays empty.
                mLstRes.Clear();
                if (xDef.xID.Substring(0, 3) == "103" || xDef.xID.Substring(0, 3) == "106")
                {
                    mBasePlan = xDef.xRes;
                }
                else
                {
                    if (xDef.xRes == "All")
                    {
                        mLstRes = Resources.xGetListAll().Select(p => p.xID).ToList();
                    }
                    else
                    {
                        if (xDef.xRes.Substring(0, 2) == "SI")
                        {
                            mLstRes.Add(xDef.xRes.Substring(2));
                            string stname = Resources.xGetNameFromID(xDef.xRes.Substring(2));
                        }
                        else
                        {
                            // Reached for every value that is neither "All" nor "SI"-prefixed, so
                            // the first two characters are dropped whatever they are.
                            mLstRes = SSs.xGetLstSSMemberID_BySSID(xDef.xRes.Substring(2));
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

        #endregion

        /// <summary>
        /// Fetches tasks for one phase and several items: WFID3 is expanded through
        /// WorkFronts.xGetList9By3 into a list of work-front IDs, and only mLstPhase[0] is used,
        /// going to the DLTaskP_ call when it starts with "101" and to DLTask_ otherwise. Both
        /// calls get gCur's RD range and its date range converted to double. An empty mLstPhase or
        /// any data-layer failure ends in the catch and returns an empty list, so an empty result
        /// covers both no tasks and an error.
        /// </summary>
        static List<Task> xGetTasksInRangeSP_MI_MW(bool xClubActivity,string WFID3)
        {
            try
            {
                List<Task> xLstTask = new List<Task>();
                List<string> xLstWFID = WorkFronts.xGetList9By3(WFID3).Select(p => p.xID).ToList();
                if (mLstPhase[0].Substring(0, 3) == "101")
                {
                    xLstTask = DLTaskP_SP_MI_MW_Temp(mLstPhase[0], mLstItem, xLstWFID, gCur.RDFrom, gCur.RDTo, Convert.ToDouble(gCur.DateFrom), Convert.ToDouble(gCur.DateTo));
                }
                else
                {
                    xLstTask = DLTask_SP_MI_MW_Temp(mLstPhase[0], mLstItem, xLstWFID, gCur.RDFrom, gCur.RDTo, Convert.ToDouble(gCur.DateFrom), Convert.ToDouble(gCur.DateTo));
                }
                // With xClubActivity set, every task whose xItemID is 12 characters long is cut to
                // its first 9 characters, so its figures group with tasks carrying that
                // 9-character ID.
                if (xClubActivity)
                {
                    List<Task> xLstTemp = xLstTask.FindAll(p => p.xItemID.Length == 12);
                    // The cut tasks are removed and re-appended, so after clubbing they sit at the
                    // end of the list, behind all untouched tasks.
                    xLstTask.RemoveAll(p => p.xItemID.Length == 12);
                    foreach (var item in xLstTemp)
                    {
                        // This edits the Task objects themselves, so any other list holding the
                        // same tasks also sees the shortened ID.
                        item.xItemID = item.xItemID.Substring(0, 9);
                    }
                    /// adding changed list after changing id's to main list 
                    xLstTask.AddRange(xLstTemp);
                }
                return xLstTask;
            }
            catch
            {
                return new List<Task>();
            }

        }
        /// <summary>
        /// Multi-phase version of the fetch above: mLstPhase is split by the "101" prefix, each
        /// group goes to its own data-layer call, and the "101" results come first with the others
        /// appended after them. If neither group has members the list stays empty; clubbing works
        /// as in the single-phase case.
        /// </summary>
        static List<Task> xGetTasksInRangeMP_MI_MW(bool xClubActivity,string WFID3)
        {
            try
            {
                List<string> xLstWFID = WorkFronts.xGetList9By3(WFID3).Select(p => p.xID).ToList();
                List<Task> xLstTask = new List<Task>();
                List<string> xLstPhaseP = mLstPhase.FindAll(p => p.Substring(0, 3) == "101");
                if (xLstPhaseP.Count > 0)
                {
                    // Plain assignment is fine because the list is still empty here; the second
                    // group must be appended with AddRange so these results survive.
                    xLstTask = DLTaskP_MP_MI_MW_Temp(xLstPhaseP, mLstItem, xLstWFID, gCur.RDFrom, gCur.RDTo, Convert.ToDouble(gCur.DateFrom), Convert.ToDouble(gCur.DateTo));
                }
                List<string> xLstPhaseT = mLstPhase.FindAll(p => p.Substring(0, 3) != "101");
                if (xLstPhaseT.Count > 0)
                {
                    xLstTask.AddRange(DLTask_MP_MI_MW_Temp(xLstPhaseT, mLstItem, xLstWFID, gCur.RDFrom, gCur.RDTo, Convert.ToDouble(gCur.DateFrom), Convert.ToDouble(gCur.DateTo)));
                }
                if (xClubActivity)
                {
                    List<Task> xLstTemp = xLstTask.FindAll(p => p.xItemID.Length == 12);
                    xLstTask.RemoveAll(p => p.xItemID.Length == 12);
                    foreach (var item in xLstTemp)
                    {
                        item.xItemID = item.xItemID.Substring(0, 9);
                    }
                    /// adding changed list after changing id's to main list 
                    xLstTask.AddRange(xLstTemp);
                }
                return xLstTask;
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Uses only mLstPhase[0] and mLstItem[0]; with an empty phase or item list the index
        /// throws and the catch returns an empty list.
        /// </summary>
        static List<Task> xGetTasksInRangeSP_SI_MW(string WFID3)    // in the single item case the select function is different as where is no option as the club of activity
        {
            try
            {
                List<string> xLstWFID = WorkFronts.xGetList9By3(WFID3).Select(p => p.xID).ToList();

                if (mLstPhase[0].Substring(0, 3) == "101")
                {
                    return DLTaskP_SP_SI_MW_Temp(mLstPhase[0], mLstItem[0], xLstWFID, gCur.RDFrom, gCur.RDTo, Convert.ToDouble(gCur.DateFrom), Convert.ToDouble(gCur.DateTo));
                }
                else
                {
                    return DLTask_SP_SI_MW_Temp(mLstPhase[0], mLstItem[0], xLstWFID, gCur.RDFrom, gCur.RDTo, Convert.ToDouble(gCur.DateFrom), Convert.ToDouble(gCur.DateTo));
                }
            }
            catch
            {
                return new List<Task>();
            }
        }

        /// <summary>
        /// Same phase split as the multi-item fetch, but passes only mLstItem[0] and does no
        /// clubbing. mLstItem[0] is read only when a phase group is non-empty; if mLstItem is
        /// empty, that read throws and the catch returns an empty list.
        /// </summary>
        static List<Task> xGetTasksInRangeMP_SI_MW(string WFID3)
        {
            try
            {
                List<string> xLstWFID = WorkFronts.xGetList9By3(WFID3).Select(p => p.xID).ToList();

                List<Task> xLstTask = new List<Task>();
                List<string> xLstPhaseP = mLstPhase.FindAll(p => p.Substring(0, 3) == "101");
                if (xLstPhaseP.Count > 0)
                {
                    xLstTask = DLTaskP_MP_SI_MW_Temp(xLstPhaseP, mLstItem[0], xLstWFID, gCur.RDFrom, gCur.RDTo, Convert.ToDouble(gCur.DateFrom), Convert.ToDouble(gCur.DateTo));
                }
                List<string> xLstPhaseT = mLstPhase.FindAll(p => p.Substring(0, 3) != "101");
                if (xLstPhaseT.Count > 0)
                {
                    xLstTask.AddRange(DLTask_MP_SI_MW_Temp(xLstPhaseT, mLstItem[0], xLstWFID, gCur.RDFrom, gCur.RDTo, Convert.ToDouble(gCur.DateFrom), Convert.ToDouble(gCur.DateTo)));
                }

                return xLstTask;
            }
            catch
            {
                return new List<Task>();
            }
        }



        /// <summary>
        /// Keeps a structure's tasks that touch gCur's date window: a task is dropped only when
        /// both its dates fall before DateFrom, or both after DateTo. With a window of 100 to 200,
        /// a task from 80 to 90 goes and one from 90 to 150 stays. Dates are compared as Int32 and
        /// there is no try, so a conversion failure reaches the caller.
        /// </summary>
        static List<Task> xGetTasksForSTR(string xSTID)
        {
            List<Task> xLstTask = xGetSTRTasks(xSTID);
            xLstTask.RemoveAll(p => Convert.ToInt32(p.xDateFrom) < Convert.ToInt32(gCur.DateFrom) && Convert.ToInt32(p.xDateTo) < Convert.ToInt32(gCur.DateFrom));
            xLstTask.RemoveAll(p => Convert.ToInt32(p.xDateFrom) > Convert.ToInt32(gCur.DateTo) && Convert.ToInt32(p.xDateTo) > Convert.ToInt32(gCur.DateTo));
            return xLstTask;
        }

        #region Write
        /// <summary>
        /// Writes xTitle into column 0 of row xRowNo and colours only that cell, so values already
        /// in the row keep their colour; WriteItem, WriteAlnName and WriteProcessor follow the same
        /// pattern with their own colours.
        /// </summary>
        public static void WriteSTType(Worksheet WS, int xRowNo, string xTitle)
        {
            Row R0 = WS.Rows[xRowNo];
            R0[0].Font.Color = ColorSTType;
            R0[0].Value = xTitle;
        }
        public static void WriteItem (Worksheet WS, int xRowNo, string xTitle)
        {
            Row R0 = WS.Rows[xRowNo];
            R0[0].Font.Color = ColorItem;
            R0[0].Value = xTitle;
        }
        public static void WriteAlnName(Worksheet WS,int xRowNo,string xTitle)
        {
            Row R0 = WS.Rows[xRowNo];
            R0[0].Font.Color = ColorAln;
            R0[0].Value = xTitle;
        }
        public static void WriteProcessor (Worksheet WS,int xRowNo,string xTitle)
        {
            Row R0 = WS.Rows[xRowNo];
            R0[0].Font.Color = ColorProcessor;
            R0[0].Value = xTitle;
        }
        /// <summary>
        /// Header row for structure increments: the whole row's font is set to ColorInc, the title
        /// goes in column 0, column 1 is left untouched, and increment i goes in column i + 2, the
        /// same offset WriteRepValue adds to its column index. Unlike WriteLstInc there is no try,
        /// so a failure here reaches the caller.
        /// </summary>
        public static void WriteLstIncSTR(Worksheet WS,List<RepIncSTR> xLstStrKm,int xRowNo,string xTitle)
        {
            Row R0 = WS.Rows[xRowNo];
            R0.Font.Color = ColorInc;
            R0[0].Value = xTitle;
            for (int i = 0; i < xLstStrKm.Count; i++)
            {
                R0[i + 2].Value = xLstStrKm[i].xTitle.ToString();
            }
        }
        /// <summary>
        /// Same layout as WriteLstIncSTR for chainage increments; any exception, such as a null
        /// title, is caught and ignored, leaving the row partly written.
        /// </summary>
        public static void WriteLstInc(Worksheet WS, List<RepInc> xLstInc, int xRowNo, string xTitle)
        {
            try
            {
                Row R0 = WS.Rows[xRowNo];
                R0.Font.Color = ColorInc;
                R0[0].Value = xTitle;
                for (int i = 0; i < xLstInc.Count; i++)
                {
                    R0[i + 2].Value = xLstInc[i].xTitle.ToString();
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Rounds to two decimals before writing, so 3.14159 is written as 3.14, and writes at
        /// column xColNo + 2 so index 0 lines up with the first increment header. A failure shows a
        /// message box and returns, so the report run goes on once the box is closed.
        /// </summary>
        static void WriteRepValue(Worksheet WS, int xRowNo, int xColNo, double xVal, int xColorIndex)
        {

            try
            {
                Row R0 = WS.Rows[xRowNo];
                R0[xColNo + 2].Value = Math.Round(xVal, 2);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

        }
        #endregion

        /// <summary>
        /// Sums one composition's quantity and length inside the chainage window xRDRangeFrom to
        /// xRDRangeTo. It filters a copy of the list, leaving the caller's list unchanged. The
        /// filters drop tasks wholly below or above the window, tasks with negative quantity and
        /// tasks of other compositions. On an exception it returns false, with whatever was summed
        /// so far left in the outputs.
        /// </summary>
        static bool xGetQtyAndLenInCHRange(List<Task> xLstTask, string xCompName, double xRDRangeFrom, double xRDRangeTo, out double xQuantity1, out double xLength1)
        {
            xQuantity1 = 0;
            xLength1 = 0;
            try
            {
                double xQuantity = 0, xLength = 0;
                List<Task> xLstTaskTemp = new List<Task>();
                // New list holding the same Task objects: the RemoveAll calls below only shrink
                // this copy.
                xLstTaskTemp.AddRange(xLstTask.ToList());

                xLstTaskTemp.RemoveAll(p => p.xRDFrom < xRDRangeFrom && p.xRDTo < xRDRangeFrom);
                xLstTaskTemp.RemoveAll(p => p.xRDFrom > xRDRangeTo && p.xRDTo > xRDRangeTo);
                xLstTaskTemp.RemoveAll(p => p.xQuantity < 0);
                xLstTaskTemp.RemoveAll(p => p.xCompositionName != xCompName);
                for (int i = 0; i < xLstTaskTemp.Count; i++)
                {
                    xQuantity = 0;
                    double xRDFrom = xLstTaskTemp[i].xRDFrom;
                    double xRDTo = xLstTaskTemp[i].xRDTo;
                    // Tasks recorded from higher to lower RD are swapped so the overlap tests
                    // below can assume from <= to; the filters above test both ends, so they work
                    // in either direction.
                    if (xRDFrom > xRDTo)
                    {
                        double xx = xRDFrom;
                        xRDFrom = xRDTo;
                        xRDTo = xx;
                    }
                    // task is completed enclosed in the range given            
                    if (xRDFrom >= xRDRangeFrom && xRDTo <= xRDRangeTo)
                    {
                        xQuantity = xLstTaskTemp[i].xQuantity;
                        xLength = Math.Abs(xRDTo - xRDFrom);
                    }
                    else if (xRDFrom <= xRDRangeFrom && xRDTo <= xRDRangeTo) // task is partially enclosed in the range given
                    {
                        // Worked case: a task from 100 to 200 with quantity 50 and a window of 150
                        // to 300 lands here, xIntQtyCH(100, 200, 150, 200, 50) gives 25 and the
                        // length is 50.
                        xQuantity = xIntQtyCH(xRDFrom, xRDTo, xRDRangeFrom, xRDTo, xLstTaskTemp[i].xQuantity);
                        xLength = Math.Abs(xRDTo - xRDRangeFrom);
                    }
                    else if (xRDFrom >= xRDRangeFrom && xRDTo >= xRDRangeTo)
                    {
                        // The task starts inside the window and runs past its end, so only the
                        // part up to xRDRangeTo counts; a task from 250 to 350 with window 150 to
                        // 300 gives half its quantity and length 50.
                        xQuantity = xIntQtyCH(xRDFrom, xRDTo, xRDFrom, xRDRangeTo, xLstTaskTemp[i].xQuantity);
                        xLength = Math.Abs(xRDRangeTo - xRDFrom);
                    }
                    else if (xRDFrom <= xRDRangeFrom && xRDTo >= xRDRangeTo)
                    {
                        // The task covers the whole window, so the window length is used. The four
                        // tests together cover every order of the ends, so a zero-length task that
                        // passes the filters always lands in the first branch and xIntQtyCH never
                        // divides by zero here.
                        xQuantity = xIntQtyCH(xRDFrom, xRDTo, xRDRangeFrom, xRDRangeTo, xLstTaskTemp[i].xQuantity);
                        xLength = Math.Abs(xRDRangeTo - xRDRangeFrom);
                    }
                    xQuantity1 = xQuantity1 + xQuantity;
                    xLength1 = xLength1 + xLength;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Per-task variant: returns one ItemQuantity per overlapping task with its RD ends clipped
        /// to the window, the prorated quantity and length, the window start as text and the
        /// composition name. It filters xLstTask itself, so the caller's list loses the tasks
        /// outside the window; it has no composition filter and no try, so exceptions reach the
        /// caller.
        /// </summary>
        static bool xGetQtyAndLenInCHRange(List<Task> xLstTask, double xRDRangeFrom, double xRDRangeTo, out List<ItemQuantity> xLstIQ)
        {
            double xQuantity = 0, xLength = 0;
            xLstIQ = new();
            xLstTask.RemoveAll(p => p.xRDFrom < xRDRangeFrom && p.xRDTo < xRDRangeFrom);
            xLstTask.RemoveAll(p => p.xRDFrom > xRDRangeTo && p.xRDTo > xRDRangeTo);
            xLstTask.RemoveAll(p => p.xQuantity < 0);
            for (int i = 0; i < xLstTask.Count; i++)
            {
                xQuantity = 0;
                double xRDFrom = xLstTask[i].xRDFrom;
                double xRDTo = xLstTask[i].xRDTo;
                if (xRDFrom > xRDTo)
                {
                    double xx = xRDFrom;
                    xRDFrom = xRDTo;
                    xRDTo = xx;
                }
                // task is completed enclosed in the range given            
                if (xRDFrom >= xRDRangeFrom && xRDTo <= xRDRangeTo)
                {
                    xQuantity = xLstTask[i].xQuantity;
                    xLength = Math.Abs(xRDTo - xRDFrom);
                }
                else if (xRDFrom <= xRDRangeFrom && xRDTo <= xRDRangeTo) // task is partially enclosed in the range given
                {
                    xQuantity = xIntQtyCH(xRDFrom, xRDTo, xRDRangeFrom, xRDTo, xLstTask[i].xQuantity);
                    xLength = Math.Abs(xRDTo - xRDRangeFrom);
                    // Unlike the totals overload, the ends are clipped here so the stored RD span
                    // matches the quantity share; a task from 100 to 200 with window 150 to 300 is
                    // stored as 150 to 200.
                    xRDFrom = xRDRangeFrom;
                }
                else if (xRDFrom >= xRDRangeFrom && xRDTo >= xRDRangeTo)
                {
                    xQuantity = xIntQtyCH(xRDFrom, xRDTo, xRDFrom, xRDRangeTo, xLstTask[i].xQuantity);
                    xLength = Math.Abs(xRDRangeTo - xRDFrom);
                    xRDTo = xRDRangeTo;
                }
                else if (xRDFrom <= xRDRangeFrom && xRDTo >= xRDRangeTo)
                {
                    xQuantity = xIntQtyCH(xRDFrom, xRDTo, xRDRangeFrom, xRDRangeTo, xLstTask[i].xQuantity);
                    xLength = Math.Abs(xRDRangeTo - xRDRangeFrom);
                    xRDFrom = xRDRangeFrom;
                    xRDTo = xRDRangeTo;
                }
                xLstIQ.Add(new ItemQuantity(xLstTask[i], xRDFrom, xRDTo, xQuantity, xLength, xRDRangeFrom.ToString(), xLstTask[i].xCompositionName));
            }
            return true;
        }

        /// <summary>
        /// Example: 50 units over RD 100 to 200 with a new span of 150 to 200 gives 50 * 50 / 100 =
        /// 25; the new span must lie inside the old one for the result to stay within the quantity.
        /// </summary>
        static double xIntQtyCH(double xCHFrom, double xCHTo, double xNCHFrom, double xNCHTo, double xQty)
        {
            // quantity is spread evenly over the chainage, so take the share of the new span
            return xQty * (xNCHTo - xNCHFrom) / (xCHTo - xCHFrom);
        }

        /// <summary>
        /// Sums one composition's quantity and length over a date window measured in working days.
        /// The window ends go through CalenderDays.xGetWDNoFromDate with 1 as the second argument
        /// for the start and -1 for the end. If either lookup fails the method returns false, and a
        /// start below 1 is raised to 1. Each task is prorated by the share of its working days
        /// that lies inside the window.
        /// </summary>
        internal static bool xGetQtyAndLenInDateRange(List<Task> xLstTask, string xCompName, double xDBDateStart, double xDBDateTo, out double xQuantity, out double xLength)
        {

            xQuantity = 0;
            xLength = 0;
            try
            {
                int xDateFromWDNo = 1, xDateToWDNo = 1;
                int xxDBDateStart = Convert.ToInt32(xDBDateStart);
                int xxDBDateTo = Convert.ToInt32(xDBDateTo);
                if (!CalenderDays.xGetWDNoFromDate(xDBDateStart.ToString(), 1, out xDateFromWDNo)) return false;
                if (xDateFromWDNo < 1) xDateFromWDNo = 1;
                if (!CalenderDays.xGetWDNoFromDate(xDBDateTo.ToString(), -1, out xDateToWDNo)) return false;

                // These RemoveAll calls change xLstTask itself, so the caller's list keeps only
                // tasks touching the window; a task goes only when both its dates are before the
                // start or both are after the end.
                xLstTask.RemoveAll(p => Convert.ToInt32(p.xDateFrom) < xxDBDateStart && Convert.ToDouble(p.xDateTo) < xxDBDateStart);
                xLstTask.RemoveAll(p => Convert.ToInt32(p.xDateFrom) > xxDBDateTo && Convert.ToDouble(p.xDateTo) > xxDBDateTo);

                List<Task> xLstTaskSelect = xLstTask.FindAll(p => p.xCompositionName == xCompName);
                for (int i = 0; i < xLstTaskSelect.Count; i++)
                {
                    int xTWDFrom = 1, xTWDTo = 1;
                    CalenderDays.xGetWDNoFromDate(xLstTaskSelect[i].xDateFrom, 1, out xTWDFrom);
                    CalenderDays.xGetWDNoFromDate(xLstTaskSelect[i].xDateTo, -1, out xTWDTo);
                    // A task whose working-day numbers differ by less than one is counted whole,
                    // without checking how much of it overlaps the window.
                    if (xTWDTo - xTWDFrom < 1)
                    {
                        // one day only - no change

                        xQuantity += xLstTaskSelect[i].xQuantity;
                        xLength += Math.Abs(xLstTaskSelect[i].xRDTo - xLstTaskSelect[i].xRDFrom);
                    }
                    else
                    {
                        // Worked case: a task on working days 10 to 19 has 10 total days. With a
                        // window of days 13 to 16, xDays1 = 3 and xDays2 = 3, so 4 of the 10 days
                        // count and quantity 100 becomes 40. The RD length is scaled the same way.
                        double xTotalDays = xTWDTo - xTWDFrom + 1;
                        if (xTotalDays != 0)
                        {
                            double xDays1 = 0;
                            // Only the days outside the window are cut: xDays1 is set only when
                            // the task starts before the window, and xDays2 only when it ends at
                            // or after the window's last working day.
                            if (xTWDFrom < xDateFromWDNo)
                            {
                                xDays1 = xDateFromWDNo - xTWDFrom;
                            }
                            double xDays2 = 0;
                            if (xTWDTo >= xDateToWDNo)
                            {
                                xDays2 = xTWDTo - xDateToWDNo;
                            }
                            double xQtyFractionFront = xLstTaskSelect[i].xQuantity * (xTotalDays - xDays2 - xDays1) / xTotalDays;
                            xQuantity += xQtyFractionFront;
                            // Length is the task's whole RD span scaled by the same day share, so
                            // length and quantity keep the same proportion.
                            xLength += Math.Abs(xLstTaskSelect[i].xRDTo - xLstTaskSelect[i].xRDFrom) * (xTotalDays - xDays2 - xDays1) / xTotalDays;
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
        /// Per-task date variant: gives one ItemQuantity per task, tagged with the window start
        /// string. Like the totals overload, it removes out-of-window tasks from the caller's list,
        /// but it does not filter by composition and has no try.
        /// </summary>
        internal static bool xGetQtyAndLenInDateRange(List<Task> xLstTask, string xDBDateStart, string xDBDateTo, out List<ItemQuantity> LstIQ)
        {
            LstIQ = new List<ItemQuantity>();
            double xQuantity = 0, xLength = 0;
            int xDateFromWDNo = 1, xDateToWDNo = 1;
            if (!CalenderDays.xGetWDNoFromDate(xDBDateStart.ToString(), 1, out xDateFromWDNo)) return false;
            if (xDateFromWDNo < 1) xDateFromWDNo = 1;
            if (!CalenderDays.xGetWDNoFromDate(xDBDateTo.ToString(), -1, out xDateToWDNo)) return false;

            xLstTask.RemoveAll(p => Convert.ToInt32(p.xDateFrom) < Convert.ToInt32(xDBDateStart) && Convert.ToInt32(p.xDateTo) < Convert.ToInt32(xDBDateStart));
            xLstTask.RemoveAll(p => Convert.ToInt32(p.xDateFrom) > Convert.ToInt32(xDBDateTo) && Convert.ToInt32(p.xDateTo) > Convert.ToInt32(xDBDateTo));

            for (int i = 0; i < xLstTask.Count; i++)
            {
                int xTWDFrom = 1, xTWDTo = 1;
                CalenderDays.xGetWDNoFromDate(xLstTask[i].xDateFrom, 1, out xTWDFrom);
                CalenderDays.xGetWDNoFromDate(xLstTask[i].xDateTo, -1, out xTWDTo);
                if (xTWDTo - xTWDFrom < 1)
                {
                    // one day only - no change
                    xQuantity = xLstTask[i].xQuantity;
                    xLength = Math.Abs(xLstTask[i].xRDTo - xLstTask[i].xRDFrom);
                    // A one-day task keeps its own RD ends and full quantity even when the window
                    // cuts it.
                    LstIQ.Add(new ItemQuantity(xLstTask[i], xLstTask[i].xRDFrom, xLstTask[i].xRDTo, xQuantity, xLength, xDBDateStart, xLstTask[i].xCompositionName));
                }
                else
                {
                    double xTotalDays = xTWDTo - xTWDFrom + 1;
                    if (xTotalDays != 0)
                    {
                        double xDays1 = 0;
                        double xRDFrom = xLstTask[i].xRDFrom;
                        if (xTWDFrom < xDateFromWDNo)
                        {
                            xDays1 = xDateFromWDNo - xTWDFrom;
                            // When the task starts before the window, TaskF.xGetRDForDate gives
                            // the RD reached at the window start; if that lookup fails, continue
                            // skips the task so it adds no entry at all.
                            if (!TaskF.xGetRDForDate(xLstTask[i], xDBDateStart, -1, out xRDFrom)) continue;
                        }
                        double xDays2 = 0;
                        double xRDTo = xLstTask[i].xRDTo;
                        if (xTWDTo >= xDateToWDNo)
                        {
                            xDays2 = xTWDTo - xDateToWDNo;
                            // Same for a task running to or past the window end, using the end
                            // date with 1 as the third argument.
                            if (!TaskF.xGetRDForDate(xLstTask[i], xDBDateTo, 1, out xRDTo)) continue;
                        }
                        xQuantity = xLstTask[i].xQuantity * (xTotalDays - xDays2 - xDays1) / xTotalDays;
                        // Quantity and length use the working-day share as in the totals overload,
                        // while the stored RD ends come from TaskF, so this length is not computed
                        // from xRDFrom and xRDTo.
                        xLength = Math.Abs(xLstTask[i].xRDTo - xLstTask[i].xRDFrom) * (xTotalDays - xDays2 - xDays1) / xTotalDays;
                        LstIQ.Add(new ItemQuantity(xLstTask[i], xRDFrom, xRDTo, xQuantity, xLength, xDBDateStart, xLstTask[i].xCompositionName));
                    }
                }
            }

            return true;
        }

        #region Inc
        /// <summary>
        /// Builds the chainage columns for a non-structure report; structure definitions return
        /// false with an empty list and go through xGetSTRCHIncList instead. "All" gives one
        /// increment over gCur's whole RD range. Otherwise it keeps the KMs of WFID3 whose numbers
        /// lie between those KMs returns for gCur.RDFrom and gCur.RDTo, and splits them per KM or
        /// into minor or major steps. An xInc value matching none of the modes yields no increments
        /// but still returns true.
        /// </summary>
        public static bool xGetCHIncList(ReportDef xDef,string WFID3, out List<RepInc> xLstRepInc)
        {
            xLstRepInc = new List<RepInc>();
            try
            {
                xLstRepInc = new List<RepInc>();
                // Numbering starts at 1 for the single "All" increment, while the other modes
                // pre-increment, so their first increment gets 2.
                int xCntN = 1;
                if (xDef.xStructure)
                {
                    return false;
                }
                if (xDef.xInc == "All")
                {
                    xLstRepInc.Add(new RepInc(xCntN, "All", gCur.RDFrom, gCur.RDTo));
                }
                else
                {
                    List<KM> xLstKM = KMs.xGetListForAln(WFID3);
                    double xKMFrom = KMs.xGetKMNoFromStartRD(WFID3,gCur.RDFrom);
                    double xKMTo = KMs.xGetKMNoFromEndRD(WFID3,gCur.RDTo);
                    xLstKM.RemoveAll(p => p.xKMNo < xKMFrom);
                    xLstKM.RemoveAll(p => p.xKMNo > xKMTo);
                    double xRDStart = 0, xRDEnd = 0, xMtr = 0;
                    
                    foreach (KM item in xLstKM)
                    {
                        // Only this comparison trims xInc; "Inc Minor" and "Inc Major" must match
                        // exactly.
                        if (xDef.xInc.Trim() == "Per KM")
                        {
                            if (BaseCHS.xGetStartEndRDofKMNo(WFID3,item.xKMNo, out xRDStart, out xRDEnd))
                                xLstRepInc.Add(new RepInc(++xCntN, "KM : " + item.xKMNo.ToString("0.##"), xRDStart, xRDEnd));
                        }
                        else
                        {
                            List<BaseCH> xLstBCH = BaseCHS.xGetListForKMNo(WFID3,item.xKMNo).OrderBy(p=>p.xMTR).ToList();
                            // KMs without base chainage rows are skipped in the step modes; the
                            // list is used only for this check.
                            if (xLstBCH.Count == 0)
                                continue;
                            if (xDef.xInc == "Inc Minor")
                            {
                                // Worked case: KM 12 with start metre 0, RD 12000 to 13000, minor
                                // interval 200 and gCur 12100 to 12500 gives "12+200" over 12000
                                // to 12200 and "12+400" over 12200 to 12400. The step ending at
                                // 12600 is past gCur.RDTo and is not added, though the loop still
                                // runs to the KM end.
                                double xMinor = GVar.PTM.Prj.CHIntervalMinor;
                                xMtr = item.xStartMtr;
                                if (!BaseCHS.xGetStartEndRDofKMNo(WFID3,item.xKMNo, out xRDStart, out xRDEnd))
                                    continue;
                                double xRDTemp = xRDStart + xMinor;
                                while (xRDTemp <= xRDEnd)
                                {
                                    xMtr += xMinor;
                                    // A step is kept when its end RD lies in (RDFrom, RDTo], so
                                    // the first kept step may start before gCur.RDFrom.
                                    if (xRDTemp > gCur.RDFrom && xRDTemp <= gCur.RDTo)
                                    {
                                        double xTeSt = xRDTemp - xMinor;
                                        if (xTeSt < xRDStart)
                                            xTeSt = xRDStart;
                                        // Minor labels pad the metre to three digits, as in
                                        // 12+050, while the major labels below print it unpadded.
                                        xLstRepInc.Add(new RepInc(++xCntN, item.xKMNo.ToString() + "+" + xMtr.ToString("000"), xTeSt, xRDTemp));
                                    }
                                    xRDTemp = xRDTemp + xMinor;
                                }
                            }
                            if (xDef.xInc == "Inc Major")
                            {
                                // Major steps walk the KM the same way as minor steps, using
                                // GVar.PTM.Prj.CHInterval as the step.
                                double xMajor = GVar.PTM.Prj.CHInterval;
                                xMtr = item.xStartMtr;
                                if (BaseCHS.xGetStartEndRDofKMNo(WFID3,item.xKMNo, out xRDStart, out xRDEnd))
                                {
                                    double xRDTemp = xRDStart + xMajor;
                                    while (xRDTemp <= xRDEnd)
                                    {
                                        xMtr += xMajor;
                                        if (xRDTemp > gCur.RDFrom && xRDTemp <= gCur.RDTo)
                                        {
                                            double xTeSt = xRDTemp - xMajor;
                                            if (xTeSt < xRDStart)
                                                xTeSt = xRDStart;
                                            xLstRepInc.Add(new RepInc(++xCntN, item.xKMNo.ToString() + "+" + xMtr.ToString(), xTeSt, xRDTemp));
                                        }
                                        xRDTemp = xRDTemp + xMajor;
                                    }
                                }

                            }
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
        /// Builds one column per structure for structure reports and returns false for other
        /// definitions. Items whose ID starts with "2" are mapped through WFItems under WFID3 to
        /// distinct work-front IDs, then through STWFs to distinct structure IDs. Each structure
        /// that Structures.GetByID finds adds its name, xKMtr and ID; ones it cannot find are
        /// skipped. The list is finally sorted by xKMtr.
        /// </summary>
        public static bool xGetSTRCHIncList(string WFID3, ReportDef xDef, out List<RepIncSTR> xLstRepInc)
        {
            xLstRepInc = new List<RepIncSTR>();
            try
            {
                int xCntN = 1;
                if (!xDef.xStructure) return false;
                List<string> xSelLstS = mLstItem.FindAll(p => p.Substring(0, 1) == "2").ToList();
                List<string> xLstSTID = STWFs.xGetListByListWFID9(WFItems.GetListByLstItemID9(WFID3, xSelLstS).Select(p => p.WFId9).Distinct().ToList()).Select(p => p.xSTID9).Distinct().ToList();
                for (int i = 0; i < xLstSTID.Count; i++)
                {
                    Structure xStr = new Structure();
                    if (Structures.GetByID(xLstSTID[i], out xStr))
                    {
                        // Numbers are assigned before the sort, so after ordering by xKMtr they
                        // need not run in sequence.
                        xLstRepInc.Add(new RepIncSTR(++xCntN, xStr.xName, xStr.xKMtr, xStr.xId9));
                    }
                }
                xLstRepInc = xLstRepInc.OrderBy(p => p.xKMtr).ToList();
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

    }
}
