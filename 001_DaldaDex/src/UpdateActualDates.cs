/*
 * Fills each plan task's actual quantity, covered length, actual start and end dates and
 * completion flag from the tasks loaded for a DPR id. Plan and reported tasks are paired by xWFID9
 * and xItemID. xSetActuals keeps the reports whose RD span overlaps the plan task's span and
 * prorates their quantities into it with xGetQtyInRange. It also subtracts the uncovered gaps from
 * the planned length. xSetCompletion then marks each task complete by quantity or by length
 * against xFactor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DaldaDex;
namespace DaldaDex
{
    public class UpdateActualDates
    {
        /// <summary>
        /// To Set the Actual Dates.
        /// </summary>
        public static bool xUpdate(string xPlanID, string xDPRID, char CompletionBy, double xFactor)
        {
            try
            {
                var xLstDPR = MultiTasks.DL_Phase(null, xDPRID);
                TaskF.UniDirection(xLstDPR);

                // This assigns the shared gCur.PhSelID, and the plan list is then fetched through
                // gCur.PhID0 rather than through xPlanID. Keep the two steps in this order.
                gCur.PhSelID = xPlanID;
                var xLstPlan = TasksP.GetList(gCur.PhID0);
                var xLstDistItemID = xLstPlan.Select(p => p.xItemID).Distinct().ToList();
                var xLstDistWFID = xLstPlan.Select(p => p.xWFID9).Distinct().ToList();
                // Every WF/item pair is tried, including pairs without plan tasks. Each plan task
                // receives its own copy of the reports because xSetActuals removes entries from
                // the list it gets.
                for (int i = 0; i < xLstDistWFID.Count; i++)
                {
                    for (int j = 0; j < xLstDistItemID.Count; j++)
                    {
                        var xLstDPR1 = xLstDPR.FindAll(p => p.xWFID9 == xLstDistWFID[i] && p.xItemID == xLstDistItemID[j]).ToList();
                        var xLstPlan1 = xLstPlan.FindAll(p => p.xWFID9 == xLstDistWFID[i] && p.xItemID == xLstDistItemID[j]).ToList();
                        for (int k = 0; k < xLstPlan1.Count; k++)
                        {
                            xSetActuals(xLstPlan1[k], xLstDPR1.ToList());
                        }
                    }
                }
                xSetCompletion(xLstPlan, CompletionBy, xFactor);

                return true;
            }
            catch
            { return false; }
        }

        /// <summary>
        /// Set the Actual Dates for One Task in the Plan.
        /// </summary>
        private static void xSetActuals(CQBClasses.Task xPlanTask, List<CQBClasses.Task> xLstDPR)
        {
            try
            {
                // xStretch collects the parts of the plan span that no report covers: the leading
                // gap, the gaps between reports and the trailing gap.
                double xStretch = 0;//to be subtracted at the end
                double xQty = 0;

                double RDStart = xPlanTask.xRDFrom;
                double RDEnd = xPlanTask.xRDTo;
                if (xPlanTask.xRDTo < xPlanTask.xRDFrom)
                {
                    RDStart = xPlanTask.xRDTo;
                    RDEnd = xPlanTask.xRDFrom;
                }
                // Keeps reports that overlap the open plan span, so ranges that only touch an end
                // are dropped. For plan 100-200, a report for 50-100 is dropped and one for
                // 150-250 is kept.
                xLstDPR.RemoveAll(p => p.xRDTo <= RDStart || p.xRDFrom >= RDEnd);
                if (xLstDPR.Count == 0) //It means that there are no DPR Tasks in that Phase, the Plan Task has not started
                {
                    // The task's other actual fields keep their earlier values.
                    xPlanTask.xHasStarted = false;
                    return;
                }

                //Arrange
                xLstDPR = xLstDPR.OrderBy(p => p.xRDFrom).ToList();

                if (RDStart < xLstDPR[0].xRDFrom)
                {
                    xStretch = xLstDPR[0].xRDFrom - RDStart;
                }

                // Tracks the furthest end reached so far, so overlapping reports do not count as
                // gaps.
                double xLastRDEnd = xLstDPR[0].xRDTo;

                string xMinSDate = xLstDPR[0].xDateFrom;
                string xMaxEDate = xLstDPR[0].xDateTo;


                for (int i = 0; i < xLstDPR.Count; i++)
                {
                    // Passes the ordered RDStart and RDEnd, since the quantity split assumes
                    // xRDFrom is at most xRDTo.
                    xQty += xGetQtyInRange(RDStart, RDEnd, xLstDPR[i]);

                    // Dates are compared as Int32 values parsed from their strings, so they must
                    // be integer strings that sort numerically.
                    if (Convert.ToInt32(xMinSDate) > Convert.ToInt32(xLstDPR[i].xDateFrom))
                        xMinSDate = xLstDPR[i].xDateFrom;
                    if (Convert.ToInt32(xMaxEDate) < Convert.ToInt32(xLstDPR[i].xDateTo))
                        xMaxEDate = xLstDPR[i].xDateTo;

                    // Trace: plan 0-100 with reports 10-40, 30-60 and 70-90 gives a leading gap of
                    // 10 and a gap of 70-60=10. The trailing gap is 100-90=10, so the stretch is
                    // 30 and xALength is 70.
                    if (xLastRDEnd < xLstDPR[i].xRDFrom)
                    {
                        xStretch += xLstDPR[i].xRDFrom - xLastRDEnd;
                    }
                    xLastRDEnd = Math.Max(xLastRDEnd, xLstDPR[i].xRDTo);
                }
                // After reversing, index 0 is the report with the largest xRDFrom; the tail gap
                // is measured from the furthest reported end.
                xLstDPR.Reverse();
                if (RDEnd > xLastRDEnd)
                {
                    xStretch += RDEnd - xLastRDEnd;
                }
                xPlanTask.xAQuantity = xQty;
                // Uses the ordered range, so a reversed plan task gets a non-negative span.
                xPlanTask.xALength = RDEnd - RDStart - xStretch;

                xPlanTask.xADateFrom = Convert.ToDouble(xMinSDate);
                xPlanTask.xADateTo = Convert.ToDouble(xMaxEDate);
                xPlanTask.xHasStarted = true;

            }
            catch
            {
            }
        }

        private static void xSetCompletion(List<CQBClasses.Task> xLstPlan, char CompletionBy, double xFactor)
        {
            try
            {
                var xLstDistItemID = xLstPlan.Select(p => p.xItemID).Distinct().ToList();

                for (int i = 0; i < xLstDistItemID.Count; i++)
                {
                    var xLstTask = xLstPlan.FindAll(p => p.xItemID == xLstDistItemID[i]);
                    char xCompletionBy = CompletionBy;
                    // 'D' looks up each item's own setting through Resources. 'Q' selects
                    // quantity, and any other value selects length.
                    if (xCompletionBy == 'D')//Default
                    {
                        xCompletionBy = Resources.xGetCompletionByById(xLstDistItemID[i]);
                    }

                    if (xCompletionBy == 'Q')
                        xSetCompletionByQty(xLstTask, xFactor);
                    else
                        xSetCompletionByLen(xLstTask, xFactor);
                }

            }
            catch
            { }
        }
        private static void xSetCompletionByLen(List<CQBClasses.Task> xLstTask, double xFactor)
        {
            try
            {
                foreach (var Task in xLstTask)
                {

                    Task.xIsComplete = false;
                    // Complete when the covered length reaches xFactor times the planned span.
                    // With a factor of 0.95 and a span of 200, it needs at least 190.
                    if (Task.xALength >= xFactor * Math.Abs(Task.xRDTo - Task.xRDFrom))
                        Task.xIsComplete = true;

                }

            }
            catch
            { }
        }
        private static void xSetCompletionByQty(List<CQBClasses.Task> xLstTask, double xFactor)
        {
            try
            {
                foreach (var Task in xLstTask)
                {

                    Task.xIsComplete = false;
                    // The same rule as by length, using the absolute planned quantity. With a
                    // factor of 0.9 and a quantity of 50, it needs at least 45.
                    if (Task.xAQuantity >= xFactor * Math.Abs(Task.xQuantity))
                        Task.xIsComplete = true;

                }

            }
            catch
            { }
        }


        /// <summary>
        /// Prorates a report's quantity by the part of its span inside the range, treating the
        /// quantity as spread evenly. A report for 50-150 with quantity 200 has a unit rate of 2,
        /// so for range 100-200 it gives 2*(150-100)=100. A report whose xRDFrom equals its xRDTo
        /// gives an infinite or NaN rate without throwing, which affects only the prorated
        /// branches.
        /// </summary>
        private static double xGetQtyInRange(double xRDFrom, double xRDTo, CQBClasses.Task xTask)
        {
            try
            {
                double xQty = 0;
                var xUnitQty = xTask.xQuantity / (xTask.xRDTo - xTask.xRDFrom);
                if (xTask.xRDFrom < xRDFrom && xTask.xRDTo <= xRDTo)
                {
                    xQty = xUnitQty * (xTask.xRDTo - xRDFrom);
                }
                else if (xTask.xRDFrom >= xRDFrom && xTask.xRDTo > xRDTo)
                {
                    xQty = xUnitQty * (xRDTo - xTask.xRDFrom);
                }
                else if (xRDFrom <= xTask.xRDFrom && xTask.xRDTo <= xRDTo)
                {
                    xQty = xTask.xQuantity;
                }
                else if (xTask.xRDFrom < xRDFrom && xTask.xRDTo > xRDTo)
                {
                    xQty = xUnitQty * (xRDTo - xRDFrom);

                }
                // Shows a message but still returns the negative value.
                if (xQty < 0)
                {
                    MessageBox.Show("---");
                }
                return xQty;
            }
            catch
            {
                return 0;
            }
        }


    }

}
