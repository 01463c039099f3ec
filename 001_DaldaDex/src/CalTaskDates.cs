/*
 * Recalculates the working-day start and end of the active major tasks in the current phase, then
 * places minor tasks against their major parents. xReCalculatePhase1 stores the project start and
 * end in static fields that the later range checks use. xReCalcMajor resets the tasks and
 * schedules them in waves: each wave processes the tasks whose parent links are all resolved, then
 * resolves their children's links. xSetTaskDependencyReadySingle and its distance and parallel
 * helpers turn a link into a required start or end day, and xProcessTaskReady combines these with
 * the task's duration. External links are applied to child tasks before the waves and refreshed
 * from parent tasks after them.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DaldaDex
{
    public class CalTaskDates
    {
        /// <summary>
        /// Working-day number of the project start, filled by xReCalculatePhase1 before any
        /// scheduling. Being static, it is shared by every method here and overwritten on each run.
        /// xResetTasks copies it into each task's xWDFrom.
        /// </summary>
        internal static int mPrjStartWD = 1;
        /// <summary>
        /// Working-day number of the project end. Most computed working days below are checked
        /// against the range 1 to this value, and values outside it fall back to the project start
        /// or end. It must therefore be set before xReCalcMajor or xReCalcMinor run.
        /// </summary>
        internal static int mPrjEndWD = 1;
        /// <summary>
        /// Project start and end dates as read from the global project settings. xResetTasks writes
        /// them into tasks as initial xDateFrom and xDateTo values.
        /// </summary>
        private static string mPrjStartDate = "";
        private static string mPrjEndDate = "";

        /// <summary>
        /// Entry point. Returns true when the major and minor tasks of the current phase have been
        /// rescheduled, or when the phase has no active major tasks. Returns false if either
        /// project boundary date cannot be turned into a working-day number, the phase ID fails the
        /// check below, a scheduling step fails, or anything throws.
        /// </summary>
        public static bool xReCalculatePhase1()
        {
            //Recalculate All Tasks.
            CalTaskDates.mPrjStartDate = CQBClasses.GVar.PTM.Prj.StartDate;
            CalTaskDates.mPrjEndDate = CQBClasses.GVar.PTM.Prj.EndDate;
            //Set For The ReCalc.
            try
            {
                // The boundary dates are converted first because later range checks compare
                // against mPrjEndWD and xResetTasks seeds tasks with mPrjStartWD. If either
                // conversion fails, nothing is recalculated.
                if (!CalenderDays.xGetWDNoFromDate(mPrjStartDate, -1, out mPrjStartWD))
                {
                    return false;
                }
                if (!CalenderDays.xGetWDNoFromDate(mPrjEndDate, -1, out mPrjEndWD))
                {
                    return false;
                }
                //Check For Phase Type.
                if (gCur.PhID0.Length != 6 || gCur.PhID0.Substring(0, 3) != "101")
                {
                    // Reached when the current phase ID is not six characters long or does not
                    // begin with 101. Such phases are left untouched.
                    return false;
                }
                //Get All Task.
                List<CQBClasses.Task> mLstTasks = TasksP.GetList(gCur.PhID0);
                // Only major tasks take part in the wave scheduling; minor ones are placed
                // afterwards from their major parents. Inactive tasks are then dropped, so they
                // are neither scheduled nor used to resolve their children's links.
                mLstTasks = mLstTasks.FindAll(p => p.xMajor == true);
                mLstTasks.RemoveAll(p => p.xActive == false);
                // With no active major tasks there is nothing to schedule, and minor tasks are not
                // processed either. This counts as success.
                if (mLstTasks.Count == 0)
                {
                    return true;
                }
                // A fresh copy of the list is passed because xReCalcMajor removes tasks from its
                // argument as they are scheduled.
                if (xReCalcMajor(mLstTasks.ToList()) == true)
                {
                    //OK. Done.
                    //Handle All Minor Tasks.
                    List<CQBClasses.Task> mLstTasksMaj = TasksP.GetList(gCur.PhID0).FindAll(p => p.xMajor == true);
                    List<CQBClasses.Task> mLstTasksMin = TasksP.GetList(gCur.PhID0).FindAll(p => p.xMajor == false);
                    if (!xReCalcMinor(mLstTasksMaj, mLstTasksMin))
                    {
                        return false;
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // Any exception during the run is reported only as false, with no message here.
                return false;
            }
        }

        /// <summary>
        /// Schedules the given major tasks in dependency order. It resets them, fixes tasks already
        /// started from their actual dates when the settings ask for it, and attaches external
        /// links. It then repeats waves: each ready task gets its dates from xProcessTaskReady and
        /// its link delays from xSetPerDelay, and xSetTaskDependencyReady resolves its children's
        /// links, which may make them ready for the next wave. Returns false on a reset failure, an
        /// unresolved cycle, a task that cannot be placed, or an exception.
        /// </summary>
        private static bool xReCalcMajor(List<CQBClasses.Task> xTasksToBeProcessed)
        {
            // Untouched copy of the full set, kept because the working list shrinks as tasks are
            // scheduled. The external links are published from this copy at the end, so both
            // started and scheduled tasks are found.
            List<CQBClasses.Task> mLstItask = xTasksToBeProcessed.ToList();
            // The error log is shared and cleared per run, so after a false return it holds only
            // IDs added by this run.
            CQBClasses.GVar.ErrorLog.Clear();
            try
            {
                //Reset All.
                if (!xResetTasks(xTasksToBeProcessed))
                {
                    return false;
                }
                // When actual dates are in use, tasks that have already started are not scheduled
                // from their links. Their dates come from the recorded actual dates, they leave
                // the queue at once, and their children's links are resolved against those dates
                // just as for a scheduled task.
                if (CQBClasses.GVar.PTM.Task.UseActDates == true)
                {
                    List<CQBClasses.Task> mLst1 = xTasksToBeProcessed.FindAll(p => p.xHasStarted == true);
                    if (mLst1.Count > 0)
                    {
                        //Remove Them From Queue.
                        xTasksToBeProcessed.RemoveAll(p => p.xHasStarted == true);
                        // Each started task is fixed from its actual dates and immediately
                        // resolves its children's links, so a child whose only parents have
                        // started can be ready for the first wave.
                        for (int mC = 0; mC < mLst1.Count; mC++)
                        {
                            xSetDatesFromActDates(mLst1[mC]);
                            xSetTaskDependencyReady(xTasksToBeProcessed, mLst1[mC]);
                        }
                    }
                    // If every task had already started there is no wave to run. The external
                    // links are still published, so links whose parent is in this phase receive
                    // the new dates.
                    if (xTasksToBeProcessed.Count == 0)
                    {
                        UpDateExternalLinks(mLstItask);
                        return true;
                    }
                }
                //Before Starting , Get The External Links , If Any , Just Load Them.
                ApplyExternalLinks(xTasksToBeProcessed);

                // First wave: tasks marked ready by the reset (no links, or a single date link),
                // by a started parent, or by external links. They are removed from the queue, so
                // the queue holds only tasks still waiting on parents.
                List<CQBClasses.Task> mLstTasksIsReady = xTasksToBeProcessed.FindAll(p => p.xTReady).ToList<CQBClasses.Task>();
                xTasksToBeProcessed.RemoveAll(p => p.xTReady);
                if (mLstTasksIsReady.Count == 0)
                {
                    //Try Del Invalid Connections.
                    if (xDelInValidLinks(xTasksToBeProcessed) == true)
                    {
                        // If removing links to tasks outside the queue freed any task, the first
                        // wave is taken again from the queue.
                        mLstTasksIsReady = xTasksToBeProcessed.FindAll(p => p.xTReady).ToList<CQBClasses.Task>();
                        xTasksToBeProcessed.RemoveAll(p => p.xTReady);
                    }
                    if (mLstTasksIsReady.Count == 0)
                    {
                        // With no task ready, every remaining task waits on another queued task,
                        // which is reported as a circular reference. Answering Yes drops all
                        // parent links of those tasks and marks them ready, so xProcessTaskReady
                        // places them as independent tasks.
                        List<CQBClasses.Task> mLstBadTasks = xTasksToBeProcessed.FindAll(p => p.xTReady == false);//It Means A Circular Reference Exists.
                        if (MessageBox.Show("Circular Reference Detected For " + mLstBadTasks.Count().ToString() + " Tasks , Do You Wish To Delete their Links ? ", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            foreach (var task in mLstBadTasks)
                            {
                                task.xParents.Clear(); //Clear Off All The Links.
                                task.xTReady = true;
                            }
                            mLstTasksIsReady = xTasksToBeProcessed.FindAll(p => p.xTReady).ToList<CQBClasses.Task>();
                        }
                        else
                        {
                            // Declining the deletion aborts the whole recalculation with false and
                            // leaves the error log empty.
                            MessageBox.Show("At Least One  CQBClasses.Task must be Independent Start Task.");
                            return false;
                        }
                    }
                }

                // Each pass processes one wave. A task's children can only become ready after it
                // is processed, so the passes follow the dependency graph. For example, A, then B
                // (End-Start from A), then C (Start-Start from B) takes three passes, because a
                // child marked ready in this pass is only collected after the loop.
                while (mLstTasksIsReady.Count > 0)
                {
                    for (int xC = 0; xC < mLstTasksIsReady.Count; xC++)
                    {
                        // A task whose links fix both a start and an end fails here (see
                        // xProcessTaskReady). Its ID is logged and scheduling stops, leaving tasks
                        // of later waves with their reset values.
                        if (!xProcessTaskReady(mLstTasksIsReady[xC]))
                        {
                            CQBClasses.GVar.ErrorLog.Add(mLstTasksIsReady[xC].xID);
                            return false;
                        }
                        // Delays are recorded only after the task's own dates are final, since
                        // they compare each link's required day with the chosen start or end.
                        xSetPerDelay(mLstTasksIsReady[xC]);
                        //Now After Calcing ,  Check Children For Dependency.
                        xSetTaskDependencyReady(xTasksToBeProcessed, mLstTasksIsReady[xC]);
                    }
                    // Next wave: tasks whose last pending link was resolved during this pass.
                    mLstTasksIsReady = xTasksToBeProcessed.FindAll(p => p.xTReady).ToList<CQBClasses.Task>();
                    xTasksToBeProcessed.RemoveAll(p => p.xTReady);
                    if (mLstTasksIsReady.Count == 0)
                    {
                        //It Means A Circular Reference Exists.
                        if (xTasksToBeProcessed.Count > 0)
                        {
                            // Tasks still queued when no new task became ready cannot be reached
                            // from any processed task. All their IDs are logged and the run fails.
                            CQBClasses.GVar.ErrorLog.AddRange(xTasksToBeProcessed.Select(p => p.xID).ToList<string>());
                            return false;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                // Reached when the queue is empty. The published links then carry the final dates
                // of every task passed in.
                UpDateExternalLinks(mLstItask);
                return true; //Reached The End.
            }
            catch (Exception xE)
            {
                // Unexpected errors are shown to the user and end the run with false. Tasks keep
                // whatever dates were written so far.
                MessageBox.Show(xE.Message);
                return false;
            }
        }

        /// <summary>
        /// Removes, from each not-ready task, every parent link whose parent ID is not among the
        /// given tasks, and marks a task ready once it has no links left. Returns true if at least
        /// one link was removed, so the caller knows to look for ready tasks again. Returns false
        /// when nothing changed or on an exception.
        /// </summary>
        private static bool xDelInValidLinks(List<CQBClasses.Task> xLstTask)
        {
            try
            {
                bool mRes = false;
                foreach (var item in xLstTask)
                {
                    if (!item.xTReady && item.xParents.Count > 0)
                    {
                        foreach (var xLT in item.xParents.ToList())
                        {
                            // Iterating a copy allows removal from xParents inside the loop.
                            // Example: a task with links to P (outside the list) and Q (queued)
                            // loses only the P link and stays not ready.
                            if (xLstTask.Exists(p => p.xID == xLT.xParentTaskID) == false)
                            {
                                mRes = true;  //Apply Update.
                                              //Delete this LinkTask
                                item.xParents.Remove(xLT);
                            }
                            // Checked after every link, so a task whose links all pointed to
                            // outside tasks becomes ready, while a task that still has a link to a
                            // queued task keeps waiting.
                            if (item.xParents.Count == 0)
                            {
                                item.xTReady = true;
                            }
                        }
                    }
                }
                return mRes;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Prepares every task for a fresh scheduling run and decides which tasks can start the
        /// first wave. Returns false for an empty list, which the caller treats as a failure, and
        /// on any exception.
        /// </summary>
        private static bool xResetTasks(List<CQBClasses.Task> xLst)
        {
            try
            {
                if (xLst.Count == 0)
                {
                    return false;
                }

                foreach (var item in xLst)
                {
                    // xxValidXY is cleared on every task in a separate pass before the per-task
                    // reset.
                    item.xxValidXY = false;
                }
                foreach (var item in xLst)
                {
                    // Each task starts out ready and at the project start; the checks below mark
                    // it not ready when it has a link that must wait for a parent. External links
                    // are removed first because ApplyExternalLinks adds them again on every run,
                    // so repeated runs do not pile up copies.
                    item.xTReady = true;

                    //Clear Any External Link.
                    item.xParents.RemoveAll(p => p.ExtLink == true);
                    // Every task, linked or not, begins at the project start date and working day.
                    // For an independent task this is its scheduled start, since xProcessTaskReady
                    // starts such a task at xWDFrom.
                    item.xDateFrom = CalTaskDates.mPrjStartDate;
                    item.xWDFrom = CalTaskDates.mPrjStartWD;
                    if (item.xParents.Count == 0)
                    {
                        continue;
                    }
                    // A task whose only link is Date-Start or Date-End is ready at once, because
                    // that link does not depend on another task's dates. With two or more links,
                    // even if all are date links, the task goes through the not-ready path below,
                    // where its date links are marked ready.
                    if (item.xParents.Count == 1)
                    {
                        if ((item.xParents[0]).xLinkStyle == "Date-Start" || (item.xParents[0]).xLinkStyle == "Date-End")
                        {
                            continue;
                        }
                    }
                    // Waiting tasks get the project end as a provisional end date.
                    item.xTReady = false;
                    item.xDateTo = CalTaskDates.mPrjEndDate;
                    item.xWDTo = CalTaskDates.mPrjEndWD;
                    // Date links are ready from the start. Every other link is cleared to not
                    // ready, with -9999 as its dates and 0 as its working days, until its parent
                    // is processed. Example: a waiting task with Date-Start and End-Start links
                    // has a ready Date-Start link and an End-Start link that waits for its parent.
                    foreach (var pL in item.xParents)
                    {
                        if (pL.xLinkStyle == "Date-Start" || pL.xLinkStyle == "Date-End")
                        {
                            pL.xReady = true;
                            continue;
                        }
                        pL.xReady = false;
                        pL.xPerDelayDays = 0;
                        pL.xReqdStartDate = "-9999";
                        pL.xReqdEndDate = "-9999";
                        pL.xReqdStartWDNo = 0;
                        pL.xReqdEndWDNo = 0;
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
        /// Publishes the scheduled dates of tasks in this phase to external links whose parent
        /// phase is gCur.PhID. For each such link whose parent task is in the given list, a new
        /// Task holding the parent's RD range and its date and working-day ranges is stored on the
        /// link. The link is then marked ready, which ApplyExternalLinks in the child phase
        /// requires. Links whose parent is not found keep their earlier state. Exceptions are
        /// ignored, so a failure part-way leaves some links updated and others not.
        /// </summary>
        private static void UpDateExternalLinks(List<CQBClasses.Task> xTasksToBeProcessed)
        {
            try
            {
                foreach (var xExtLink in ExtLinks.GetByParentPhase(gCur.PhID))
                {
                    CQBClasses.Task mTask = xTasksToBeProcessed.Find(p => p.xID == xExtLink.ParentTaskId);
                    if (mTask != null)
                    {
                        //Copy The Required Data.
                        xExtLink.xPareantTask = new CQBClasses.Task(mTask.xRDFrom, mTask.xRDTo, mTask.xDateFrom, mTask.xDateTo, mTask.xWDFrom, mTask.xWDTo);
                        xExtLink.Ready = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Turns the external links whose child phase is the current one into ordinary parent links
        /// on the queued child tasks. Returns false on an exception.
        /// </summary>
        private static bool ApplyExternalLinks(List<CQBClasses.Task> xTasksToBeProcessed)
        {
            try
            {
                List<CQBClasses.ExtLink> mLstExtLinks = ExtLinks.GetByChildPhase(gCur.PhID);
                // Every incoming link must already be marked ready by its parent phase. Otherwise
                // the message names the parent phase of the first such link, and false is returned
                // before any link is applied.
                var mNotReady = mLstExtLinks.FindAll(p => p.Ready == false);
                if (mNotReady.Count > 0)
                {
                    MessageBox.Show("External Links Not Ready..... Phase : " + Phases.xGetNameFromID(mNotReady[0].ParentPhID));
                    return false;
                }
                foreach (var xExtLink in mLstExtLinks)
                {
                    // Links whose child is not in the queue are skipped. This covers a started
                    // task already removed, and a minor or inactive task.
                    CQBClasses.Task mTaskChild = xTasksToBeProcessed.Find(p => p.xID == xExtLink.ChildTaskId);
                    if (mTaskChild != null)
                    {
                        CQBClasses.Task mTaskParent = xExtLink.xPareantTask;
                        CQBClasses.LinkTask mLink = new CQBClasses.LinkTask();
                        mLink.ExtLink = true;
                        mLink.xLinkStyle = xExtLink.LinkStyle;
                        mLink.xDelayDays = xExtLink.DelayDays;
                        // The link is resolved immediately against the parent snapshot stored by
                        // UpDateExternalLinks, so it needs that snapshot's working-day values as
                        // well as its dates. It is resolved before being added to xParents. The
                        // child becomes ready only if no link, old or new, is still pending.
                        xSetTaskDependencyReadySingle(mTaskChild, mTaskParent, mLink); //It Must Have WD VALUES ALSO.
                        mTaskChild.xParents.Add(mLink);
                        if (mTaskChild.xParents.FindAll(p => p.xReady == false).Count == 0)
                        {
                            mTaskChild.xTReady = true;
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
        /// Sets a started task's dates from its actual dates. The start is the actual start date
        /// and its working-day number. The end is the actual end for a completed task; otherwise it
        /// is the start plus the planned duration. An exception leaves the task partly updated
        /// without notice.
        /// </summary>
        private static void xSetDatesFromActDates(CQBClasses.Task xTask)
        {
            try
            {
                int mWD1 = 0;
                string mNotUsed = "", mNotUsed1 = "";
                int mWD2 = 0;

                // Only the working-day number output of IsWorkday is used; the string output is
                // discarded.
                CalenderDays.IsWorkday(xTask.xADateFrom.ToString(), true, out mNotUsed, out mWD1);
                xTask.xDateFrom = xTask.xADateFrom.ToString();
                xTask.xWDFrom = mWD1;
                if (xTask.xIsComplete == true)
                {
                    CalenderDays.IsWorkday(xTask.xADateTo.ToString(), true, out mNotUsed1, out mWD2);
                    xTask.xDateTo = xTask.xADateTo.ToString();
                    xTask.xWDTo = mWD2;
                }
                else
                {
                    Int16 mDur = xTask.xFixedDuration;
                    if (mDur == 0)
                    {
                        // Without a fixed duration, the duration is quantity divided by rate,
                        // rounded up; for example, quantity 120 at rate 30 gives 4 days. A result
                        // above the Int16 range throws and is caught.
                        mDur = System.Convert.ToInt16(Math.Ceiling(xTask.xQuantity / xTask.xRateOfExec));
                    }
                    // The end is inclusive: starting on working day 10 with a 4-day duration ends
                    // on working day 13. If that day has no date, the end fields keep their
                    // previous values.
                    int mW = xTask.xWDFrom + mDur - 1;
                    string mD = "";
                    if (CalenderDays.xGetDateFromWD(mW, out mD))
                    {
                        xTask.xDateTo = mD;
                        xTask.xWDTo = mW;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Called once a task's dates are final. For each child listed on that task that is still
        /// queued, it finds the child's link pointing back at this task and resolves it. It marks
        /// the child ready when none of the child's links is still pending. Exceptions stop the
        /// loop silently.
        /// </summary>
        private static void xSetTaskDependencyReady(List<CQBClasses.Task> xLstToBeProcessed, CQBClasses.Task xNewReadyTask)
        {
            try
            {
                for (int mC = 0; mC < xNewReadyTask.xTChildren.Count; mC++)
                {
                    // The child is matched by ID in the queue, so a child already scheduled in an
                    // earlier wave, or one that is not an active major task, is not touched.
                    var z = xLstToBeProcessed.FindIndex(p => p.xID == xNewReadyTask.xTChildren[mC].TaskID);
                    if (z != -1)
                    {
                        // Only the first link whose xParentTaskID matches this task is resolved.
                        var y = xLstToBeProcessed[z].xParents.FindIndex(p => p.xParentTaskID == xNewReadyTask.xID);
                        if (y > -1)
                        {
                            // When xSetTaskDependencyReadySingle returns false (an unknown style
                            // or a failed location lookup), the child's readiness is not rechecked
                            // on this call.
                            if (xSetTaskDependencyReadySingle(xLstToBeProcessed[z], xNewReadyTask, xLstToBeProcessed[z].xParents[y]))
                            {
                                if ((xLstToBeProcessed[z].xParents.FindAll(p => p.xReady == false).ToList<CQBClasses.LinkTask>()).Count == 0)
                                {
                                    xLstToBeProcessed[z].xTReady = true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Converts one link into the day the child must start or end, based on the ready parent's
        /// dates. The result is stored on the link as xReqdStartWDNo/xReqdStartDate or
        /// xReqdEndWDNo/xReqdEndDate. The fixed-offset styles fall back to the project start or end
        /// when the computed day is outside 1..mPrjEndWD or has no date, so they return true. Loc
        /// styles return false when the parent has no working day for the child's RD, as do styles
        /// without a case.
        /// </summary>
        private static bool xSetTaskDependencyReadySingle(CQBClasses.Task ChildTask, CQBClasses.Task xReadyParentTask, CQBClasses.LinkTask xLink)
        {
            try
            {
                // Defaults used if a branch does not overwrite them; -9999 matches the marker set
                // by xResetTasks.
                string mRStartDateTemp = "-9999";
                int mRStartWDTemp = 1;

                switch (xLink.xLinkStyle)
                {
                    case "Start-Start":
                        // Start-Start: the child may start delay working days after the parent
                        // starts; parent start 10 with delay 2 gives 12.
                        mRStartWDTemp = xReadyParentTask.xWDFrom + xLink.xDelayDays;
                        // Accepted only within the project's working days and when a date exists
                        // for that day. Otherwise the child is required to start at working day 1
                        // with the project start date.
                        if ((mRStartWDTemp > 0 && mRStartWDTemp <= CalTaskDates.mPrjEndWD) && (CalenderDays.xGetDateFromWD(mRStartWDTemp, out mRStartDateTemp)))
                        {
                            xLink.xReqdStartDate = mRStartDateTemp;
                            xLink.xReqdStartWDNo = mRStartWDTemp;
                            xLink.xReady = true;
                            return true;
                        }
                        else
                        {
                            xLink.xReqdStartDate = CQBClasses.GVar.PTM.Prj.StartDate;
                            xLink.xReqdStartWDNo = 1;
                            xLink.xReady = true;
                            return true;
                        }
                    case "End-Start":
                        // End-Start: the day after the parent ends, plus the delay; parent end 15
                        // with delay 0 gives 16.
                        mRStartWDTemp = xReadyParentTask.xWDTo + xLink.xDelayDays + 1;
                        if ((mRStartWDTemp > 0 && mRStartWDTemp <= CalTaskDates.mPrjEndWD) && (CalenderDays.xGetDateFromWD(mRStartWDTemp, out mRStartDateTemp)))
                        {
                            xLink.xReqdStartDate = mRStartDateTemp;
                            xLink.xReqdStartWDNo = mRStartWDTemp;
                            xLink.xReady = true;
                            return true;
                        }
                        else
                        {
                            xLink.xReqdStartDate = CQBClasses.GVar.PTM.Prj.StartDate;
                            xLink.xReqdStartWDNo = 1;
                            xLink.xReady = true;
                            return true;
                        }

                    case "Start-End":
                        // Start-End: the child must end by the parent's start plus the delay, less
                        // one; parent start 10 with delay 3 gives 12. Out-of-range values fall
                        // back to the project end.
                        mRStartWDTemp = xReadyParentTask.xWDFrom + xLink.xDelayDays - 1;
                        if ((mRStartWDTemp > 0 && mRStartWDTemp <= CalTaskDates.mPrjEndWD) && (CalenderDays.xGetDateFromWD(mRStartWDTemp, out mRStartDateTemp)))
                        {
                            xLink.xReqdEndDate = mRStartDateTemp;
                            xLink.xReqdEndWDNo = mRStartWDTemp;
                            xLink.xReady = true;
                            return true;
                        }
                        else
                        {
                            xLink.xReqdEndDate = CQBClasses.GVar.PTM.Prj.EndDate;
                            xLink.xReqdEndWDNo = CalTaskDates.mPrjEndWD;
                            xLink.xReady = true;
                            return true;
                        }
                    case "End-End":
                        // End-End: parent end 15 with delay 2 requires the child to end on 17.
                        mRStartWDTemp = xReadyParentTask.xWDTo + xLink.xDelayDays;
                        if ((mRStartWDTemp > 0 && mRStartWDTemp <= CalTaskDates.mPrjEndWD) && (CalenderDays.xGetDateFromWD(mRStartWDTemp, out mRStartDateTemp)))
                        {
                            xLink.xReqdEndDate = mRStartDateTemp;
                            xLink.xReqdEndWDNo = mRStartWDTemp;
                            xLink.xReady = true;
                            return true;
                        }
                        else
                        {
                            xLink.xReqdEndDate = CQBClasses.GVar.PTM.Prj.EndDate;
                            xLink.xReqdEndWDNo = CalTaskDates.mPrjEndWD;
                            xLink.xReady = true;
                            return true;
                        }
                    case "Start-Loc":
                        // Start-Loc: the child's start is offset from the parent's start by the RD
                        // distance between their start points. That distance is converted to days
                        // at the child's own pace, its duration divided by its RD span.
                        Int16 xTaskReadyDur = ChildTask.xFixedDuration;
                        if (xTaskReadyDur == 0)
                        {
                            xTaskReadyDur = System.Convert.ToInt16(Math.Ceiling(ChildTask.xQuantity / ChildTask.xRateOfExec));
                        }
                        double xRDPerDay = xTaskReadyDur / (ChildTask.xRDTo - ChildTask.xRDFrom);
                        // Example: child duration 10 over RD 3..8 gives 10/5 = 2 days per RD unit.
                        // Child RDFrom 3 against parent RDFrom 0 gives floor(3*2) = 6, so with
                        // parent start 20 and delay 1 the child must start on 27.
                        int mRemDays = System.Convert.ToInt32(Math.Floor((ChildTask.xRDFrom - xReadyParentTask.xRDFrom) * xRDPerDay));
                        mRStartWDTemp = xReadyParentTask.xWDFrom + xLink.xDelayDays + mRemDays;
                        if ((mRStartWDTemp > 0 && mRStartWDTemp <= CalTaskDates.mPrjEndWD) && (CalenderDays.xGetDateFromWD(mRStartWDTemp, out mRStartDateTemp)))
                        {
                            xLink.xReqdStartDate = mRStartDateTemp;
                            xLink.xReqdStartWDNo = mRStartWDTemp;
                            xLink.xReady = true;
                            return true;
                        }
                        else
                        {
                            xLink.xReqdStartDate = CQBClasses.GVar.PTM.Prj.StartDate;
                            xLink.xReqdStartWDNo = 1;
                            xLink.xReady = true;
                            return true;
                        }
                    case "End-Loc":

                        Int16 xTaskReadyDur1 = ChildTask.xFixedDuration;
                        if (xTaskReadyDur1 == 0)
                        {
                            xTaskReadyDur1 = System.Convert.ToInt16(Math.Ceiling(ChildTask.xQuantity / ChildTask.xRateOfExec));
                        }
                        double xRDPerDay1 = xTaskReadyDur1 / (ChildTask.xRDTo - ChildTask.xRDFrom);
                        int mRemDays1 = System.Convert.ToInt32(Math.Floor((ChildTask.xRDFrom - xReadyParentTask.xRDTo) * xRDPerDay1));
                        // End-Loc: as Start-Loc, but measured from the parent's end RD and end
                        // day, plus one day so the child begins after the parent's last day.
                        mRStartWDTemp = xReadyParentTask.xWDTo + xLink.xDelayDays + mRemDays1 + 1;
                        if ((mRStartWDTemp > 0 && mRStartWDTemp <= CalTaskDates.mPrjEndWD) && (CalenderDays.xGetDateFromWD(mRStartWDTemp, out mRStartDateTemp)))
                        {
                            xLink.xReqdStartDate = mRStartDateTemp;
                            xLink.xReqdStartWDNo = mRStartWDTemp;
                            xLink.xReady = true;
                            return true;
                        }
                        else
                        {
                            xLink.xReqdStartDate = CQBClasses.GVar.PTM.Prj.StartDate;
                            xLink.xReqdStartWDNo = 1;
                            xLink.xReady = true;
                            return true;
                        }
                    case "Loc-Start":
                        double mRDFrom = ChildTask.xRDFrom;
                        // Loc-Start: TaskF.xGetWDForRD gives the parent's working day at the
                        // child's starting RD, and the child must start one day later plus the
                        // delay. If that lookup fails, the switch breaks and the method returns
                        // false without touching the link.
                        if (TaskF.xGetWDForRD(xReadyParentTask, mRDFrom, out mRStartWDTemp, 1))
                        {
                            mRStartWDTemp = mRStartWDTemp + xLink.xDelayDays + 1;
                            if ((mRStartWDTemp > 0 && mRStartWDTemp <= CalTaskDates.mPrjEndWD) && (CalenderDays.xGetDateFromWD(mRStartWDTemp, out mRStartDateTemp)))
                            {
                                xLink.xReqdStartDate = mRStartDateTemp;
                                xLink.xReqdStartWDNo = mRStartWDTemp;
                                xLink.xReady = true;
                                return true;
                            }
                            else
                            {
                                xLink.xReqdStartDate = CQBClasses.GVar.PTM.Prj.StartDate;
                                xLink.xReqdStartWDNo = 1;
                                xLink.xReady = true;
                                return true;
                            }
                        }
                        break;
                    case "Loc-End":
                        double mRDTo = ChildTask.xRDTo;
                        // Loc-End: the parent's working day at the child's ending RD, looked up
                        // with the other direction flag, less one day plus the delay, becomes the
                        // child's required end.
                        if (TaskF.xGetWDForRD(xReadyParentTask, mRDTo, out mRStartWDTemp, -1))
                        {
                            mRStartWDTemp = mRStartWDTemp + xLink.xDelayDays - 1;
                            if ((mRStartWDTemp > 0 && mRStartWDTemp <= CalTaskDates.mPrjEndWD) && (CalenderDays.xGetDateFromWD(mRStartWDTemp, out mRStartDateTemp)))
                            {
                                xLink.xReqdEndDate = mRStartDateTemp;
                                xLink.xReqdEndWDNo = mRStartWDTemp;
                                xLink.xReady = true;
                                return true;
                            }
                            else
                            {
                                xLink.xReqdEndDate = CQBClasses.GVar.PTM.Prj.EndDate;
                                xLink.xReqdEndWDNo = CalTaskDates.mPrjEndWD;
                                xLink.xReady = true;
                                return true;
                            }
                        }
                        break;
                    // Distance styles are resolved by the RD-overlap helpers below, which may
                    // remove the link instead of resolving it.
                    case "Distance-Start":
                        return CalcDistLinkStart(ChildTask, xReadyParentTask, xLink);

                    case "Distance-End":
                        return CalcDistLinkEnd(ChildTask, xReadyParentTask, xLink);
                    // Parallel links are marked ready before the helper runs, so the link counts
                    // as resolved even if the helper returns false.
                    case "Parallel":
                        xLink.xReady = true;
                        return CalcParallelLink(ChildTask, xReadyParentTask, xLink);
                }
                // Reached by styles without a case, such as Date-Start and Date-End, and by a
                // failed Loc lookup.
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Dispatches a Distance-Start link by the direction of the two RD ranges. When both run
        /// upward or both run downward and they overlap, the matching helper computes the start.
        /// When they do not overlap, or their directions differ (including a zero-length range),
        /// every link from this parent is removed from the child and true is returned, so the child
        /// is no longer bound by this parent.
        /// </summary>
        private static bool CalcDistLinkStart(CQBClasses.Task ChildTask, CQBClasses.Task ParentTask, CQBClasses.LinkTask xLink)
        {
            //This Method Calcs The Start Dates And Is Obvioulsy Useful When Tasks Are Reversed.

            try
            {
                if (ChildTask.xRDFrom < ChildTask.xRDTo && ParentTask.xRDFrom < ParentTask.xRDTo)
                {
                    // Upward ranges that do not overlap have no shared RD to measure from; for
                    // example, child 50..60 against parent 0..40.
                    if (ChildTask.xRDFrom > ParentTask.xRDTo || ChildTask.xRDTo < ParentTask.xRDFrom)
                    {
                        ChildTask.xParents.RemoveAll(p => p.xParentTaskID == xLink.xParentTaskID);
                        return true;
                    }
                    return CalcDistLinkLToRStart(ChildTask, ParentTask, xLink);
                }
                else if (ChildTask.xRDFrom > ChildTask.xRDTo && ParentTask.xRDFrom > ParentTask.xRDTo)
                {
                    // For downward ranges the test is mirrored; for example, child 60..50 against
                    // parent 40..0 does not overlap.
                    if (ChildTask.xRDFrom < ParentTask.xRDTo || ChildTask.xRDTo > ParentTask.xRDFrom)
                    {
                        ChildTask.xParents.RemoveAll(p => p.xParentTaskID == xLink.xParentTaskID);
                        return true;
                    }
                    return CalcDistLinkRToLStart(ChildTask, ParentTask, xLink);
                }
                else //Tasks Are Reverse To Each Other. Dist Cant Be Calculated.
                {
                    ChildTask.xParents.RemoveAll(p => p.xParentTaskID == xLink.xParentTaskID);
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same dispatch as CalcDistLinkStart, for Distance-End links, using the End helpers.
        /// </summary>
        private static bool CalcDistLinkEnd(CQBClasses.Task ChildTask, CQBClasses.Task ParentTask, CQBClasses.LinkTask xLink)
        {
            try
            {
                if (ChildTask.xRDFrom < ChildTask.xRDTo && ParentTask.xRDFrom < ParentTask.xRDTo)
                {
                    if (ChildTask.xRDFrom > ParentTask.xRDTo || ChildTask.xRDTo < ParentTask.xRDFrom)
                    {
                        ChildTask.xParents.RemoveAll(p => p.xParentTaskID == xLink.xParentTaskID);
                        return true;
                    }
                    return CalcDistLinkLToREnd(ChildTask, ParentTask, xLink);
                }
                else if (ChildTask.xRDFrom > ChildTask.xRDTo && ParentTask.xRDFrom > ParentTask.xRDTo)
                {
                    if (ChildTask.xRDFrom < ParentTask.xRDTo || ChildTask.xRDTo > ParentTask.xRDFrom)
                    {
                        ChildTask.xParents.RemoveAll(p => p.xParentTaskID == xLink.xParentTaskID);
                        return true;
                    }
                    return CalcDistLinkRToLEnd(ChildTask, ParentTask, xLink);
                }
                else //Tasks Are Reverse To Each Other. Dist Cant Be Calculated.
                {
                    ChildTask.xParents.RemoveAll(p => p.xParentTaskID == xLink.xParentTaskID);
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Computes a Distance-Start requirement for two upward RD ranges. The overlap of the
        /// ranges is mapped onto the parent's working days by linear interpolation over the
        /// parent's inclusive day span. The link delay is then added as an RD distance, and the
        /// child's start day is set so the child reaches that point at its own pace. The working
        /// day is stored as computed, without the project-range fallback used by the fixed-offset
        /// styles.
        /// </summary>
        private static bool CalcDistLinkLToRStart(CQBClasses.Task ChildTask, CQBClasses.Task ParentTask, CQBClasses.LinkTask xLink)
        {
            try
            {
                double P_start = ParentTask.xRDFrom;
                double P_end = ParentTask.xRDTo;
                double mC_Start = ChildTask.xRDFrom;
                double mC_End = ChildTask.xRDTo;
                double PW_Start = System.Convert.ToDouble(ParentTask.xWDFrom);
                double PW_End = System.Convert.ToDouble(ParentTask.xWDTo);
                //What is The Intersect Of Parent On Child
                double xIntersect_Start = 0;
                double xIntersect_End = 0;
                if (ChildTask.xRDFrom > ParentTask.xRDFrom)
                {
                    xIntersect_Start = ChildTask.xRDFrom;
                    // The parent start day is moved to where the parent reaches the child's start
                    // RD. Example: parent RD 0..100 on days 10..19 spans 10 inclusive days, so RD
                    // 40 maps to 10 + 40*10/100 = 14.
                    PW_Start = PW_Start + ((xIntersect_Start - P_start) * (PW_End + 1 - PW_Start) / (P_end - P_start));
                }
                else
                {
                    xIntersect_Start = ParentTask.xRDFrom;
                }
                if (ChildTask.xRDTo < ParentTask.xRDTo)
                {
                    xIntersect_End = ChildTask.xRDTo;
                    // The end of the overlap is located the same way. When the parent ends first,
                    // its end is taken as the day after its last day (19 becomes 20), matching the
                    // inclusive span used above.
                    PW_End = ParentTask.xWDFrom + ((xIntersect_End - P_start) * (ParentTask.xWDTo + 1 - ParentTask.xWDFrom) / (P_end - P_start));
                }
                else
                {
                    xIntersect_End = ParentTask.xRDTo;
                    PW_End = ParentTask.xWDTo + 1;
                }
                double xIntersect_Start2 = 0;
                double xIntersect_End2 = 0;
                double PW_End2 = 0;
                // Positive delay: the point delay RD units past the start of the overlap is
                // located on the parent's days. Continuing the example with child RD 40..200, the
                // overlap is 40..100 on days 14..20; with delay 20, RD 60 maps to 14 + 20*6/60 =
                // 16.
                if (xLink.xDelayDays > 0)
                {
                    xIntersect_End2 = xIntersect_Start + xLink.xDelayDays;
                    xIntersect_Start2 = xIntersect_Start;
                    PW_End2 = PW_Start + ((xIntersect_End2 - xIntersect_Start) * (PW_End - PW_Start) / (xIntersect_End - xIntersect_Start));
                }
                else
                {
                    // Zero or negative delay: the reference RD moves forward by the size of the
                    // delay while the reference day stays at the overlap start, so the child's
                    // start is pulled earlier by that distance at its own pace.
                    xIntersect_Start2 = xIntersect_Start - xLink.xDelayDays;
                    PW_End2 = PW_Start;
                }
                Int16 xTaskReadyDur = ChildTask.xFixedDuration;
                if (xTaskReadyDur == 0)
                {
                    xTaskReadyDur = System.Convert.ToInt16(Math.Ceiling(ChildTask.xQuantity / ChildTask.xRateOfExec));
                }
                double xRDPerDay = xTaskReadyDur / (ChildTask.xRDTo - ChildTask.xRDFrom);
                // D is the number of child days from the child's start RD to the reference RD. In
                // the example the reference RD 40 equals the child's start, so D is 0 and the
                // required start is floor(16) = 16.
                double D = (xIntersect_Start2 - mC_Start) * xRDPerDay;
                string mD = "";
                int mWD = System.Convert.ToInt32(Math.Floor(PW_End2 - D));
                CalenderDays.xGetDateFromWD(mWD, out mD);
                xLink.xReqdStartDate = mD;
                xLink.xReqdStartWDNo = mWD;
                xLink.xReady = true;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Distance-End counterpart for upward ranges. The overlap is located on the parent's days
        /// as in the Start variant, but the distance is measured back from the end of the overlap.
        /// The result is stored as the child's required start, which is how xProcessTaskReady reads
        /// Distance-End links.
        /// </summary>
        private static bool CalcDistLinkLToREnd(CQBClasses.Task ChildTask, CQBClasses.Task ParentTask, CQBClasses.LinkTask xLink)
        {

            try
            {
                double P_start = ParentTask.xRDFrom;
                double P_end = ParentTask.xRDTo;
                double mC_Start = ChildTask.xRDFrom;
                double mC_End = ChildTask.xRDTo;
                double PW_Start = System.Convert.ToDouble(ParentTask.xWDFrom);
                double PW_End = System.Convert.ToDouble(ParentTask.xWDTo);
                //What is The Intersect Of Parent On Child
                double xIntersect_Start = 0;
                double xIntersect_End = 0;
                if (ChildTask.xRDFrom > ParentTask.xRDFrom)
                {
                    xIntersect_Start = ChildTask.xRDFrom;
                    PW_Start = PW_Start + ((xIntersect_Start - P_start) * (PW_End + 1 - PW_Start) / (P_end - P_start));
                }
                else
                {
                    xIntersect_Start = ParentTask.xRDFrom;
                }
                if (ChildTask.xRDTo < ParentTask.xRDTo)
                {
                    xIntersect_End = ChildTask.xRDTo;
                    PW_End = ParentTask.xWDFrom + ((xIntersect_End - P_start) * (ParentTask.xWDTo + 1 - ParentTask.xWDFrom) / (P_end - P_start));
                }
                else
                {
                    xIntersect_End = ParentTask.xRDTo;
                    PW_End = ParentTask.xWDTo + 1;
                }

                double xIntersect_Start2 = 0;
                double xIntersect_End2 = 0;
                double PW_End2 = 0;
                if (xLink.xDelayDays > 0)
                {
                    // Positive delay: the reference RD lies delay units before the overlap end,
                    // and the reference day is the overlap's end day. The child's start is counted
                    // back from that day by the child days needed to reach the reference RD.
                    xIntersect_Start2 = xIntersect_End - xLink.xDelayDays;
                    PW_End2 = PW_End;
                }
                else
                {
                    // Zero or negative delay: the reference day is interpolated at the point the
                    // delay's size before the overlap end, while D is measured to the overlap end
                    // itself.
                    xIntersect_End2 = xIntersect_End + xLink.xDelayDays;
                    xIntersect_Start2 = xIntersect_End;
                    PW_End2 = PW_Start + ((xIntersect_End2 - xIntersect_Start) * (PW_End - PW_Start) / (xIntersect_End - xIntersect_Start));
                }
                Int16 xTaskReadyDur = ChildTask.xFixedDuration;
                if (xTaskReadyDur == 0)
                {
                    xTaskReadyDur = System.Convert.ToInt16(Math.Ceiling(ChildTask.xQuantity / ChildTask.xRateOfExec));
                }
                double xRDPerDay = xTaskReadyDur / (ChildTask.xRDTo - ChildTask.xRDFrom);
                double D = (xIntersect_Start2 - mC_Start) * xRDPerDay;
                string mD = "";
                int mWD = System.Convert.ToInt32(Math.Floor(PW_End2 - D));
                CalenderDays.xGetDateFromWD(mWD, out mD);
                xLink.xReqdStartDate = mD;
                xLink.xReqdStartWDNo = mWD;
                xLink.xReady = true;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Distance-Start for two downward RD ranges. It uses the same construction as the upward
        /// helper with the comparisons reversed and the delay applied downward. D is computed as
        /// child start minus reference RD and added to the reference day.
        /// </summary>
        private static bool CalcDistLinkRToLStart(CQBClasses.Task ChildTask, CQBClasses.Task ParentTask, CQBClasses.LinkTask xLink)
        {
            try
            {
                double P_start = ParentTask.xRDFrom;
                double P_end = ParentTask.xRDTo;
                double mC_Start = ChildTask.xRDFrom;
                double mC_End = ChildTask.xRDTo;
                double PW_Start = System.Convert.ToDouble(ParentTask.xWDFrom);
                double PW_End = System.Convert.ToDouble(ParentTask.xWDTo);
                //What is The Intersect Of Parent On Child
                double xIntersect_Start = 0;
                double xIntersect_End = 0;
                // For downward ranges the overlap starts at the lower of the two RDFrom values.
                // The interpolation ratio stays positive because both its numerator and
                // denominator are negative.
                if (ChildTask.xRDFrom < ParentTask.xRDFrom)
                {
                    xIntersect_Start = ChildTask.xRDFrom;
                    PW_Start = PW_Start + ((xIntersect_Start - P_start) * (PW_End + 1 - PW_Start) / (P_end - P_start));
                }
                else
                {
                    xIntersect_Start = ParentTask.xRDFrom;

                }
                if (ChildTask.xRDTo > ParentTask.xRDTo)
                {
                    xIntersect_End = ChildTask.xRDTo;
                    PW_End = ParentTask.xWDFrom + ((xIntersect_End - P_start) * (ParentTask.xWDTo + 1 - ParentTask.xWDFrom) / (P_end - P_start));
                }
                else
                {
                    xIntersect_End = ParentTask.xRDTo;
                    PW_End = PW_End + 1;
                }

                double xIntersect_Start2 = 0;
                double xIntersect_End2 = 0;
                double PW_End2 = 0;
                if (xLink.xDelayDays > 0)
                {
                    // A positive delay moves the reference point delay units further down the RD
                    // axis.
                    xIntersect_End2 = xIntersect_Start - xLink.xDelayDays;
                    xIntersect_Start2 = xIntersect_Start;
                    PW_End2 = PW_Start + ((xIntersect_End2 - xIntersect_Start) * (PW_End - PW_Start) / (xIntersect_End - xIntersect_Start));
                }
                else
                {
                    xIntersect_Start2 = xIntersect_Start + xLink.xDelayDays;
                    PW_End2 = PW_Start;
                }
                Int16 xTaskReadyDur = ChildTask.xFixedDuration;
                if (xTaskReadyDur == 0)
                {
                    xTaskReadyDur = System.Convert.ToInt16(Math.Ceiling(ChildTask.xQuantity / ChildTask.xRateOfExec));
                }
                double xRDPerDay = xTaskReadyDur / (ChildTask.xRDTo - ChildTask.xRDFrom);
                double D = (mC_Start - xIntersect_Start2) * xRDPerDay;
                string mD = "";
                int mWD = System.Convert.ToInt32(Math.Floor(PW_End2 + D));
                CalenderDays.xGetDateFromWD(mWD, out mD);
                xLink.xReqdStartDate = mD;
                xLink.xReqdStartWDNo = mWD;
                xLink.xReady = true;
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Distance-End for two downward RD ranges, mirroring CalcDistLinkLToREnd; the result is
        /// again stored as the required start.
        /// </summary>
        private static bool CalcDistLinkRToLEnd(CQBClasses.Task ChildTask, CQBClasses.Task ParentTask, CQBClasses.LinkTask xLink)
        {
            try
            {
                double P_start = ParentTask.xRDFrom;
                double P_end = ParentTask.xRDTo;
                double mC_Start = ChildTask.xRDFrom;
                double mC_End = ChildTask.xRDTo;
                double PW_Start = System.Convert.ToDouble(ParentTask.xWDFrom);
                double PW_End = System.Convert.ToDouble(ParentTask.xWDTo);
                //What is The Intersect Of Parent On Child
                double xIntersect_Start = 0;
                double xIntersect_End = 0;
                if (ChildTask.xRDFrom < ParentTask.xRDFrom)
                {
                    xIntersect_Start = ChildTask.xRDFrom;
                    PW_Start = PW_Start + ((xIntersect_Start - P_start) * (PW_End + 1 - PW_Start) / (P_end - P_start));
                }
                else
                {
                    xIntersect_Start = ParentTask.xRDFrom;
                }
                if (ChildTask.xRDTo > ParentTask.xRDTo)
                {
                    xIntersect_End = ChildTask.xRDTo;
                    PW_End = ParentTask.xWDFrom + ((xIntersect_End - P_start) * (ParentTask.xWDTo + 1 - ParentTask.xWDFrom) / (P_end - P_start));
                }
                else
                {
                    xIntersect_End = ParentTask.xRDTo;
                    PW_End = ParentTask.xWDTo + 1;
                }

                double xIntersect_Start2 = 0;
                double xIntersect_End2 = 0;
                double PW_End2 = 0;
                if (xLink.xDelayDays > 0)
                {
                    // Positive delay: the reference RD lies delay units beyond the overlap end in
                    // the downward direction, and the reference day is the overlap's end day.
                    xIntersect_Start2 = xIntersect_End + xLink.xDelayDays;
                    PW_End2 = PW_End;
                }
                else
                {
                    // Zero or negative delay: the reference day is interpolated at the point the
                    // delay's size short of the overlap end.
                    xIntersect_End2 = xIntersect_End - xLink.xDelayDays;
                    xIntersect_Start2 = xIntersect_End;
                    PW_End2 = PW_Start + ((xIntersect_End2 - xIntersect_Start) * (PW_End - PW_Start) / (xIntersect_End - xIntersect_Start));
                }
                Int16 xTaskReadyDur = ChildTask.xFixedDuration;
                if (xTaskReadyDur == 0)
                {
                    xTaskReadyDur = System.Convert.ToInt16(Math.Ceiling(ChildTask.xQuantity / ChildTask.xRateOfExec));
                }
                double xRDPerDay = xTaskReadyDur / (ChildTask.xRDTo - ChildTask.xRDFrom);
                double D = (mC_Start - xIntersect_Start2) * xRDPerDay;
                string mD = "";
                int mWD = System.Convert.ToInt32(Math.Floor(PW_End2 + D));
                CalenderDays.xGetDateFromWD(mWD, out mD);
                xLink.xReqdStartDate = mD;
                xLink.xReqdStartWDNo = mWD;
                xLink.xReady = true;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Resolves a Parallel link by placing the child on the parent's RD-to-day line. Both tasks
        /// are first oriented so that start means the RD where work begins: xDir 1 keeps From..To,
        /// and any other value swaps them. The child's start and end RD are interpolated onto the
        /// parent's days, floored and shifted by the delay. Both a required start and a required
        /// end are stored.
        /// </summary>
        private static bool CalcParallelLink(CQBClasses.Task ChildTask, CQBClasses.Task ParentTask, CQBClasses.LinkTask xLink)
        {


            try
            {
                double P_start = 0.0;
                double P_end = 0.0;
                double PW_Start = 0.0;
                double PW_End = 0.0;
                int tpWD1 = 0;
                int tpWD2 = 0;

                double mC_Start = 0.0;
                double mC_End = 0.0;
                double falsWD1 = 0.0;
                double falWD2 = 0.0;

                if (ChildTask.xDir == 1)
                {
                    mC_Start = ChildTask.xRDFrom;
                    mC_End = ChildTask.xRDTo;
                }
                else
                {
                    mC_End = ChildTask.xRDFrom;
                    mC_Start = ChildTask.xRDTo;
                }


                if (ParentTask.xDir == 1)
                {
                    P_start = ParentTask.xRDFrom;
                    P_end = ParentTask.xRDTo;
                    tpWD1 = ParentTask.xWDFrom;
                    tpWD2 = ParentTask.xWDTo;
                }
                else
                {
                    P_end = ParentTask.xRDFrom;
                    P_start = ParentTask.xRDTo;
                    tpWD2 = ParentTask.xWDFrom;
                    tpWD1 = ParentTask.xWDTo;
                }


                PW_Start = System.Convert.ToDouble(tpWD1);
                PW_End = System.Convert.ToDouble(tpWD2);
                // Example: parent with xDir 1 on RD 0..100 over days 10..20, and child RD 30..80:
                // 10 + 30*10/100 = 13 and 10 + 80*10/100 = 18, so with delay 1 the required days
                // are 14 and 19. Unlike the distance helpers, the parent span here is WDTo -
                // WDFrom without the extra day.
                falsWD1 = PW_Start + ((mC_Start - P_start) * (PW_End - PW_Start) / (P_end - P_start));
                falWD2 = PW_Start + ((mC_End - P_start) * (PW_End - PW_Start) / (P_end - P_start));
                int sta = System.Convert.ToInt32(Math.Floor(falsWD1)) + xLink.xDelayDays;
                int eta = System.Convert.ToInt32(Math.Floor(falWD2)) + xLink.xDelayDays;
                string sta1 = "-9999";
                string eta1 = "-9999";
                // When the parent runs the other way, its days were swapped too. The day computed
                // for the child's end point then becomes the required start and the other the
                // required end, with the dates swapped to match.
                if (ParentTask.xDir == 1)
                {
                    CalenderDays.xGetDateFromWD(sta, out sta1);
                    CalenderDays.xGetDateFromWD(eta, out eta1);
                    xLink.xReqdStartWDNo = sta;
                    xLink.xReqdEndWDNo = eta;
                    xLink.xReqdStartDate = sta1;
                    xLink.xReqdEndDate = eta1;
                }
                else
                {
                    CalenderDays.xGetDateFromWD(sta, out eta1);
                    CalenderDays.xGetDateFromWD(eta, out sta1);
                    xLink.xReqdStartWDNo = eta;
                    xLink.xReqdEndWDNo = sta;
                    xLink.xReqdStartDate = sta1;
                    xLink.xReqdEndDate = eta1;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Fixes one ready task's start and end working days and dates from its resolved parent
        /// links and its duration. Start-type links combine to the latest required start, and
        /// end-type links to the earliest required end. A task constrained at both ends returns
        /// false, which the caller logs as a failure. Loc links can push the start later, and each
        /// checked day outside 1..mPrjEndWD or without a date falls back to the project start or
        /// end.
        /// </summary>
        private static bool xProcessTaskReady(CQBClasses.Task xTaskReady)
        {
            try
            {
                int mParWDFrom = 1;
                int mParWDTo = 1;
                int mParWDFixed = 1;
                Int32 mDuration = xTaskReady.xFixedDuration;
                string mDateTemp = "";
                if (mDuration == 0)
                {
                    // The duration is the fixed duration, otherwise quantity over rate rounded up,
                    // and at least one day, so a zero quantity gives a one-day task.
                    mDuration = System.Convert.ToInt32(Math.Ceiling(xTaskReady.xQuantity / xTaskReady.xRateOfExec));
                }
                if (mDuration == 0)
                {
                    mDuration = 1;
                }

                // An independent task keeps the start working day set by xResetTasks, which is the
                // project start, and ends duration - 1 days later.
                if (xTaskReady.xParents.Count == 0)
                {
                    //Must Be A Independent Tasks. In This Case , S/T And E/T Must Be Valid.
                    Int32 mSTWDTemp = xTaskReady.xWDFrom;
                    if ((mSTWDTemp > 0 && mSTWDTemp <= CalTaskDates.mPrjEndWD) && (CalenderDays.xGetDateFromWD(mSTWDTemp, out mDateTemp)))
                    {
                        xTaskReady.xDateFrom = mDateTemp;
                    }
                    else
                    {
                        xTaskReady.xWDFrom = 1;
                        xTaskReady.xDateFrom = CQBClasses.GVar.PTM.Prj.StartDate;
                    }
                    // Example: start day 1 with a 5-day duration ends on day 5. A result past
                    // mPrjEndWD ends the task at the project end instead.
                    int mETWDTemp = mSTWDTemp + mDuration - 1;
                    if ((mETWDTemp > 0 && mETWDTemp <= CalTaskDates.mPrjEndWD) && (CalenderDays.xGetDateFromWD(mETWDTemp, out mDateTemp)))
                    {
                        xTaskReady.xDateTo = mDateTemp;
                        xTaskReady.xWDTo = mETWDTemp;
                    }
                    else
                    {
                        xTaskReady.xWDTo = CalTaskDates.mPrjEndWD;
                        xTaskReady.xDateTo = CQBClasses.GVar.PTM.Prj.EndDate;
                    }
                    return true;
                }

                else
                {
                    bool mIsWDFromDef = false;
                    bool mIsWDToDef = false;
                    bool mIsWD_LocDef = false;
                    // Collects constraints from every link. Example: End-Start requiring day 12
                    // and Start-Start requiring day 15 give a start of 15; End-End requiring 30
                    // and Start-End requiring 25 give an end of 25.
                    for (int mC = 0; mC < xTaskReady.xParents.Count; mC++)
                    {
                        if (xTaskReady.xParents[mC].xLinkStyle == "Start-Start" ||
                            xTaskReady.xParents[mC].xLinkStyle == "End-Start" || xTaskReady.xParents[mC].xLinkStyle == "Loc-Start")
                        {
                            if (!mIsWDFromDef)
                            {
                                mParWDFrom = xTaskReady.xParents[mC].xReqdStartWDNo;
                                mIsWDFromDef = true;
                            }
                            else
                            {
                                if (xTaskReady.xParents[mC].xReqdStartWDNo > mParWDFrom)
                                {
                                    mParWDFrom = xTaskReady.xParents[mC].xReqdStartWDNo;
                                }
                            }
                        }

                        if (xTaskReady.xParents[mC].xLinkStyle == "End-End" ||
                            xTaskReady.xParents[mC].xLinkStyle == "Start-End" || xTaskReady.xParents[mC].xLinkStyle == "Loc-End")
                        {
                            if (!mIsWDToDef)
                            {
                                mParWDTo = xTaskReady.xParents[mC].xReqdEndWDNo;
                                mIsWDToDef = true;
                            }
                            else
                            {
                                if (xTaskReady.xParents[mC].xReqdEndWDNo < mParWDTo)
                                {
                                    mParWDTo = xTaskReady.xParents[mC].xReqdEndWDNo;
                                }
                            }
                        }

                        // Start-Loc and End-Loc are kept apart from ordinary start links and
                        // combined to their latest required start in mParWDFixed.
                        if (xTaskReady.xParents[mC].xLinkStyle == "Start-Loc" ||
                            xTaskReady.xParents[mC].xLinkStyle == "End-Loc")
                        {
                            if (!mIsWD_LocDef)
                            {
                                mParWDFixed = xTaskReady.xParents[mC].xReqdStartWDNo;
                                mIsWD_LocDef = true;
                            }
                            else
                            {
                                if (xTaskReady.xParents[mC].xReqdStartWDNo > mParWDFixed)
                                {
                                    mParWDFixed = xTaskReady.xParents[mC].xReqdStartWDNo;
                                }
                            }
                        }

                        // Date-Start and Date-End set the value at their position in the list
                        // without comparison, replacing what earlier links gave. A later start- or
                        // end-type link can still raise the start or lower the end.
                        if (xTaskReady.xParents[mC].xLinkStyle == "Date-Start")
                        {
                            mParWDFrom = xTaskReady.xParents[mC].xReqdStartWDNo;
                            mIsWDFromDef = true;
                        }
                        else if (xTaskReady.xParents[mC].xLinkStyle == "Date-End")
                        {
                            mParWDTo = xTaskReady.xParents[mC].xReqdEndWDNo;
                            mIsWDToDef = true;
                        }
                        else if (xTaskReady.xParents[mC].xLinkStyle == "Distance-Start" || xTaskReady.xParents[mC].xLinkStyle == "Distance-End")
                        {
                            // Distance links also set the start without comparison, so among
                            // several of them the last one in the list wins.
                            mParWDFrom = xTaskReady.xParents[mC].xReqdStartWDNo;
                            mIsWDFromDef = true;
                        }

                        else if (xTaskReady.xParents[mC].xLinkStyle == "Parallel")
                        {
                            // Parallel sets both values but raises neither flag. Unless another
                            // link defines the start or end, the task takes both days straight
                            // from this link in the branch below, without applying its duration.
                            mParWDFrom = xTaskReady.xParents[mC].xReqdStartWDNo;
                            mParWDTo = xTaskReady.xParents[mC].xReqdEndWDNo;
                        }
                    }

                    //Now From And To Could Be Defined , Just Need To See If There Is Wrong Situation.
                    if (mIsWDFromDef)
                    {
                        // A task bound at both start and end is not placed: false is returned with
                        // its dates unchanged, and the caller logs its ID and stops the run.
                        if (mIsWDToDef)
                        {
                            return false;
                        }
                    }

                    if (mIsWDFromDef)
                    {
                        //This Means The S/Date Can Be real , But E/Dte need to be Evaluated. But Both Link And T/Duration is needed For E/Date.
                        if (mParWDFrom > 0 && mParWDFrom <= CalTaskDates.mPrjEndWD && (CalenderDays.xGetDateFromWD(mParWDFrom, out mDateTemp)))
                        {
                            xTaskReady.xWDFrom = mParWDFrom;
                            xTaskReady.xDateFrom = mDateTemp;
                        }
                        else
                        {
                            xTaskReady.xWDFrom = 1;
                            xTaskReady.xDateFrom = CQBClasses.GVar.PTM.Prj.StartDate;
                            mParWDFrom = 1;
                        }
                        // Start-bound: the end follows from the duration, e.g. start 15 with 4
                        // days gives end 18.
                        int mEndWDTemp = mParWDFrom + mDuration - 1;
                        if ((mEndWDTemp > 0 && mEndWDTemp <= CalTaskDates.mPrjEndWD) && (CalenderDays.xGetDateFromWD(mEndWDTemp, out mDateTemp)))
                        {
                            xTaskReady.xWDTo = mEndWDTemp;
                            xTaskReady.xDateTo = mDateTemp;
                        }
                        else
                        {
                            mEndWDTemp = CalTaskDates.mPrjEndWD;
                            xTaskReady.xWDTo = mEndWDTemp;
                            xTaskReady.xDateTo = CQBClasses.GVar.PTM.Prj.EndDate;
                        }
                    }

                    //This means Only The T/Duration Can be Calculated.
                    else if (mIsWDToDef)
                    {
                        // When the required end is outside the project or has no date, the project
                        // end is used and the start is counted back from it.
                        if (mParWDTo > 0 && mParWDTo <= CalTaskDates.mPrjEndWD && (CalenderDays.xGetDateFromWD(mParWDTo, out mDateTemp)))
                        {
                            xTaskReady.xWDTo = mParWDTo;
                            xTaskReady.xDateTo = mDateTemp;
                        }
                        else
                        {
                            xTaskReady.xWDTo = CalTaskDates.mPrjEndWD;
                            mParWDTo = CalTaskDates.mPrjEndWD;
                            xTaskReady.xDateTo = CQBClasses.GVar.PTM.Prj.EndDate;
                        }
                        // End-bound: the start is counted back from the end, e.g. end 25 with 4
                        // days gives start 22; a result before day 1 becomes the project start.
                        int mStartWDTemp = mParWDTo - mDuration + 1;
                        if ((mStartWDTemp > 0 && mStartWDTemp <= CalTaskDates.mPrjEndWD) && (CalenderDays.xGetDateFromWD(mStartWDTemp, out mDateTemp)))
                        {
                            xTaskReady.xWDFrom = mStartWDTemp;
                            xTaskReady.xDateFrom = mDateTemp;
                        }
                        else
                        {
                            xTaskReady.xDateFrom = CQBClasses.GVar.PTM.Prj.StartDate;
                            xTaskReady.xWDFrom = 1;
                        }
                    }
                    //Neither was Set.
                    else
                    {
                        //Use Once Again The Default.
                        if (mParWDFrom > 0 && mParWDFrom <= CalTaskDates.mPrjEndWD && (CalenderDays.xGetDateFromWD(mParWDFrom, out mDateTemp)))
                        {
                            // Neither bound: the defaults are day 1 for both unless a Parallel
                            // link supplied values, and each end is checked on its own.
                            xTaskReady.xWDFrom = mParWDFrom;
                            xTaskReady.xDateFrom = mDateTemp;
                        }
                        else
                        {
                            xTaskReady.xDateFrom = CQBClasses.GVar.PTM.Prj.StartDate;
                            xTaskReady.xWDFrom = 1;
                        }
                        if (mParWDTo > 0 && mParWDTo <= CalTaskDates.mPrjEndWD && (CalenderDays.xGetDateFromWD(mParWDTo, out mDateTemp)))
                        {
                            xTaskReady.xWDTo = mParWDTo;
                            xTaskReady.xDateTo = mDateTemp;
                        }
                        else
                        {
                            xTaskReady.xDateTo = CQBClasses.GVar.PTM.Prj.EndDate;
                            xTaskReady.xWDTo = CalTaskDates.mPrjEndWD;
                            mParWDTo = CalTaskDates.mPrjEndWD;
                        }
                    }

                    //Now Check For Any Loc Type Link.
                    if (mIsWD_LocDef)
                    {
                        // Loc links decide the start outright when no other link bound the task.
                        if (!mIsWDToDef && !mIsWDFromDef)
                        {
                            if (mParWDFixed > 0 && mParWDFixed <= CalTaskDates.mPrjEndWD && (CalenderDays.xGetDateFromWD(mParWDFixed, out mDateTemp)))
                            {
                                xTaskReady.xWDFrom = mParWDFixed;
                                xTaskReady.xDateFrom = mDateTemp;
                            }
                            else
                            {
                                xTaskReady.xDateFrom = CQBClasses.GVar.PTM.Prj.StartDate;
                                xTaskReady.xWDFrom = 1;
                                mParWDFixed = 1;
                            }
                        }
                        else
                        {
                            // Otherwise Loc links only move the start later. If the start already
                            // reached is at or after mParWDFixed, the method returns here, keeping
                            // the dates above, including an end that came from an end-bound link.
                            if (xTaskReady.xWDFrom < mParWDFixed)
                            {
                                if (mParWDFixed > 0 && mParWDFixed <= CalTaskDates.mPrjEndWD && (CalenderDays.xGetDateFromWD(mParWDFixed, out mDateTemp)))
                                {
                                    xTaskReady.xWDFrom = mParWDFixed;
                                    xTaskReady.xDateFrom = mDateTemp;
                                }
                                else
                                {
                                    xTaskReady.xDateFrom = CQBClasses.GVar.PTM.Prj.StartDate;
                                    xTaskReady.xWDFrom = 1;
                                    mParWDFixed = 1;
                                }
                            }
                            else
                            {
                                return true; //Dont Proceed With the rest.
                            }
                        }
                        // After a Loc shift the end is recomputed from mParWDFixed and the
                        // duration, replacing any end set above; e.g. Loc start 20 with 4 days
                        // ends on 23.
                        int mEnddDTemp1 = mParWDFixed + mDuration - 1;
                        if ((mEnddDTemp1 > 0 && mEnddDTemp1 <= CalTaskDates.mPrjEndWD) && (CalenderDays.xGetDateFromWD(mEnddDTemp1, out mDateTemp)))
                        {
                            xTaskReady.xWDTo = mEnddDTemp1;
                            xTaskReady.xDateTo = mDateTemp;
                        }
                        else
                        {
                            xTaskReady.xDateTo = CQBClasses.GVar.PTM.Prj.EndDate;
                            xTaskReady.xWDTo = CalTaskDates.mPrjEndWD;
                        }
                    }
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Records on each link how far the task's actual start or end lies from what that link
        /// alone required, computed as required minus actual. Example: a Start-Start link requiring
        /// day 12 on a task that starts on day 15 stores -3, while the link that set the start
        /// stores 0. Other link styles store 0. Exceptions are ignored.
        /// </summary>
        private static void xSetPerDelay(CQBClasses.Task xTask)
        {
            try
            {
                for (int mC = 0; mC < xTask.xParents.Count; mC++)
                {
                    int PD = 0;
                    if ((xTask.xParents[mC].xLinkStyle == "Start-Start" || xTask.xParents[mC].xLinkStyle == "End-Start"))
                    {
                        PD = xTask.xParents[mC].xReqdStartWDNo - xTask.xWDFrom;
                    }
                    else if ((xTask.xParents[mC].xLinkStyle == "End-End" || xTask.xParents[mC].xLinkStyle == "Start-End"))
                    {
                        PD = xTask.xParents[mC].xReqdEndWDNo - xTask.xWDTo;
                    }
                    xTask.xParents[mC].xPerDelayDays = PD;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Places minor tasks from their first parent link, which must point at a major task in the
        /// given list. Only Start-Start and End-End links move a minor task. Tasks with no links,
        /// other styles, a parent not among the majors, or a required day outside the project keep
        /// their current dates. An exception shows a message with the index of the minor task being
        /// processed and returns false.
        /// </summary>
        private static bool xReCalcMinor(List<CQBClasses.Task> xTasksMajor, List<CQBClasses.Task> xTasksMinor)
        {
            if (xTasksMinor.Count == 0)
            {
                return true;
            }
            int mC = 0;
            try
            {
                for (mC = 0; mC < xTasksMinor.Count; mC++)
                {
                    if (xTasksMinor[mC].xParents.Count == 0)
                    {
                        continue;
                    }
                    CQBClasses.LinkTask xLink = xTasksMinor[mC].xParents[0]; // Minor Tasks Can Only Have One Parent.
                    CQBClasses.Task mTask = xTasksMajor.Find(p => p.xID == xLink.xParentTaskID);
                    if (mTask != null)
                    {
                        int mDuration = xTasksMinor[mC].xFixedDuration;
                        if (mDuration == 0)
                        {
                            mDuration = System.Convert.ToInt32(Math.Ceiling(xTasksMinor[mC].xQuantity / xTasksMinor[mC].xRateOfExec));
                        }
                        if (mDuration == 0)
                        {
                            mDuration = 1;
                        }
                        if (xLink.xLinkStyle == "Start-Start")
                        {
                            // Start-Start: start = parent start + delay, e.g. 10 + 2 = 12, and
                            // with a 3-day duration the end is 14. An end beyond the project is
                            // cut to the project end.
                            int mSTemp = mTask.xWDFrom + xLink.xDelayDays;
                            string mDTemp = "";
                            string mDTemp1 = "";
                            if ((mSTemp > 0 && mSTemp <= CalTaskDates.mPrjEndWD) && (CalenderDays.xGetDateFromWD(mSTemp, out mDTemp)))
                            {
                                xLink.xReqdStartDate = mDTemp;
                                xLink.xReqdStartWDNo = mSTemp;
                                xLink.xReady = true;
                                xTasksMinor[mC].xDateFrom = mDTemp;
                                xTasksMinor[mC].xWDFrom = mSTemp;
                                int mETemp = mSTemp + mDuration - 1;
                                if ((mETemp > 0 && mETemp <= CalTaskDates.mPrjEndWD) && (CalenderDays.xGetDateFromWD(mETemp, out mDTemp1)))
                                {
                                    xTasksMinor[mC].xWDTo = mETemp;
                                    xTasksMinor[mC].xDateTo = mDTemp1;
                                }
                                else
                                {
                                    mETemp = CalTaskDates.mPrjEndWD;
                                    xTasksMinor[mC].xWDTo = mETemp;
                                    xTasksMinor[mC].xDateTo = CQBClasses.GVar.PTM.Prj.EndDate;
                                }
                            }
                        }
                        else if (xLink.xLinkStyle == "End-End")
                        {
                            // End-End: end = parent end + delay, and the start is counted back; 20
                            // + 0 with 3 days gives 18..20. A start before day 1 becomes the
                            // project start.
                            int mSTemp = mTask.xWDTo + xLink.xDelayDays;
                            string mDTemp = "";
                            string mDTemp1 = "";
                            if ((mSTemp > 0 && mSTemp <= CalTaskDates.mPrjEndWD) && (CalenderDays.xGetDateFromWD(mSTemp, out mDTemp)))
                            {
                                xLink.xReqdEndDate = mDTemp;
                                xLink.xReqdEndWDNo = mSTemp;
                                xLink.xReady = true;
                                xTasksMinor[mC].xDateTo = mDTemp;
                                xTasksMinor[mC].xWDTo = mSTemp;
                                int mETemp = mSTemp - mDuration + 1;
                                if ((mETemp > 0 && mETemp <= CalTaskDates.mPrjEndWD) && (CalenderDays.xGetDateFromWD(mETemp, out mDTemp1)))
                                {
                                    xTasksMinor[mC].xWDFrom = mETemp;
                                    xTasksMinor[mC].xDateFrom = mDTemp1;
                                }
                                else
                                {
                                    xTasksMinor[mC].xWDFrom = 1;
                                    xTasksMinor[mC].xDateFrom = CQBClasses.GVar.PTM.Prj.StartDate;
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception xE)
            {
                // mC is declared outside the try so the failing index can be shown here.
                MessageBox.Show(xE.Message + " : " + mC.ToString());
                return false;
            }
        }

    }
}
