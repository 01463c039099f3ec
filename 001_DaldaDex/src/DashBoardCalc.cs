/*
 * Computes dashboard figures for a DashBoardDef. Each public Calc method first turns the
 * definition's item, work-front, phase, resource and process selections into ID lists. It then
 * queries a data class, either once per ID pair or in one filtered call, and sums the results into
 * an out double; when a listing is asked for instead of a total, the matching records go into an
 * out list. A SISSAll value of 1 means the matching ID field is used alone, and 2 means it names a
 * set whose member IDs come from SSs.xGetLstSSMemberID_BySSID. Every public method sets its out
 * values before its try block and returns false when anything throws. CalcWIP calls CalcDPR for
 * its top-up, CalcDPR hands its task list to the private length and count helpers, and
 * GetTargetBalanceDays builds on GetTargetDate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using System.Linq;
using CQBClasses;

/// <summary>
/// this is to support Dashboard build
/// </summary>
namespace DaldaDex
{
    /// <summary>
    /// Holds no fields; each method works only from its arguments and the data classes it calls.
    /// </summary>
    public static class DashBoardCalc
    {
        
        /// <summary>
        /// Estimated quantity for the definition's items across its work fronts. With xQtyFlag true
        /// it adds a value for every resource and work-front pair: ItemQuantitys.xGetQtyWF9 for IDs
        /// starting "1" and StQuants.xGetWFItemQty for IDs starting "2". With the flag false it
        /// collects StQuant rows into xLstDummyStQty for "2" resources only, and xQty stays 0.
        /// Example: two "2" resources over three work fronts make six lookups whose values are
        /// summed.
        /// </summary>
        public static bool CalcEstQty(DashBoardDef xT12, bool xQtyFlag, out double xQty, 
            out List<ItemQuantity> xLstDummyIQty, out List<StQuant> xLstDummyStQty)
        {
            // The outs are set before the try block, so a false return still leaves zero and empty
            // lists for the caller to read.
            xLstDummyIQty = new List<ItemQuantity>();
            xLstDummyStQty = new List<StQuant>();
            xQty = 0;
            try
            {
                List<string> xLstRes = new List<string>();
                List<string> xLstWFid = new List<string>();

                // ItemSISSAll 1 uses ItemID as the only resource and 2 expands it as a set. Any
                // other value leaves xLstRes empty, so the loops do nothing and the method returns
                // true with 0.
                if (xT12.ItemSISSAll == 1)
                {
                    xLstRes.Add(xT12.ItemID);
                }
                else if (xT12.ItemSISSAll == 2)
                {
                    // The set's member IDs replace the list outright, and their order drives the
                    // order of the queries and of any listing.
                    xLstRes = SSs.xGetLstSSMemberID_BySSID(xT12.ItemID);
                }

                // Work fronts follow the same 1-or-2 rule; an empty work-front list also gives 0
                // with true.
                if (xT12.WFSISSAll == 1)
                {
                    xLstWFid.Add(xT12.WFID);
                }
                else if (xT12.WFSISSAll == 2)
                {
                    xLstWFid = SSs.xGetLstSSMemberID_BySSID(xT12.WFID);
                }

                xQty = 0;
                if (xQtyFlag)
                {
                    for (int i = 0; i < xLstRes.Count; i++)
                    {
                        Resource xRes = new Resource();
                        // Resources that xGetByID cannot find are skipped rather than treated as a
                        // failure. A found resource with an empty xID makes Substring throw, and
                        // the whole call then returns false.
                        if (Resources.xGetByID(xLstRes[i], out xRes))
                        {
                            for (int k = 0; k < xLstWFid.Count; k++)
                            {
                                // The first character of the resource ID picks the data source.
                                // IDs starting with anything other than "1" or "2" add nothing.
                                // The two tests are independent, but one character can match only
                                // one of them.
                                if (xRes.xID.Substring(0, 1) == "1")
                                {
                                    xQty = xQty + ItemQuantitys.xGetQtyWF9(xLstWFid[k], xRes);
                                }
                                if (xRes.xID.Substring(0, 1) == "2")
                                {
                                    xQty = xQty + StQuants.xGetWFItemQty(xRes.xID, xLstWFid[k]);
                                }
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < xLstRes.Count; i++)
                    {
                        Resource xRes = new Resource();
                        if (Resources.xGetByID(xLstRes[i], out xRes))
                        {
                            for (int k = 0; k < xLstWFid.Count; k++)
                            {
                                // Listing mode gathers StQuant rows only, so resources starting
                                // "1" contribute nothing here.
                                if (xRes.xID.Substring(0, 1) == "2")
                                {
                                    xLstDummyStQty.AddRange(StQuants.GetListWFItemQty(xRes.xID, xLstWFid[k]));
                                }
                            }
                        }
                    }
                }
                // Reaching this point only means nothing threw, even if no resource was found or
                // no branch produced a value.
                return true;
            }
            catch
            {
                return false;
            }
        } //CalcEstQty

        /// <summary>
        /// Work-front length. In quantity mode it sums RDTo minus RDFrom over every WFCH record of
        /// each selected work front; in listing mode it collects those records. Example: records
        /// spanning 0–100 and 150–200 add 100 + 50 = 150. Overlapping records are added in full,
        /// unlike the merged lengths of CalDPRLen1.
        /// </summary>
        public static bool CalcWFLen(DashBoardDef xT12, bool xQtyFlag, out double xQty, out List<WFCH> xLstWFCH)
        {
            xLstWFCH = new List<WFCH>();
            xQty = 0;
            try
            {
                List<string> xLstRes = new List<string>();
                List<string> xLstWFid = new List<string>();

                if (xT12.ItemSISSAll == 1)
                {
                    xLstRes.Add(xT12.ItemID);
                }
                else if (xT12.ItemSISSAll == 2)
                {
                    xLstRes = SSs.xGetLstSSMemberID_BySSID(xT12.ItemID);
                }

                xLstRes.RemoveAll(p => p.Substring(0, 1) == "1");

                if (xT12.WFSISSAll == 1)
                {
                    xLstWFid.Add(xT12.WFID);
                }
                else if (xT12.WFSISSAll == 2)
                {
                    xLstWFid = SSs.xGetLstSSMemberID_BySSID(xT12.WFID);
                }

                xQty = 0;
                if (xQtyFlag)
                {
                    for (int k = 0; k < xLstWFid.Count; k++)
                    {
                        // Nothing removes duplicates from xLstWFid, so a work front that appears
                        // twice in the set expansion is summed twice.
                        xQty = xQty + WFCHs.xGetListByWFId9(xLstWFid[k]).Select(p => p.RDTo - p.RDFrom).Sum();
                    }
                }
                else
                {
                    for (int k = 0; k < xLstWFid.Count; k++)
                    {
                        xLstWFCH.AddRange(WFCHs.xGetListByWFId9(xLstWFid[k]));
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        } //CalcWFLen

        /// <summary>
        /// Counts structures linked to the selected work fronts through STWFs. Quantity mode counts
        /// distinct structure IDs, so a structure on two work fronts counts once: work front A with
        /// ST1 and ST2 plus work front B with ST2 gives 2. Listing mode passes the raw ID list,
        /// duplicates included, to Structures.GetListFromIDLst. The item selection plays no part.
        /// </summary>
        public static bool CalcSTCount(DashBoardDef xT12, bool xQtyFlag, out double xQty, out List<Structure> xLstStructures)
        {
            xLstStructures = new List<Structure>();
            xQty = 0;
            try
            {
                List<string> xLstWFid = new List<string>();

                if (xT12.WFSISSAll == 1)
                {
                    xLstWFid.Add(xT12.WFID);
                }
                else if (xT12.WFSISSAll == 2)
                {
                    xLstWFid = SSs.xGetLstSSMemberID_BySSID(xT12.WFID);
                }

                List<string> xLstSTId = new List<string>();
                for (int i = 0; i < xLstWFid.Count; i++)
                {
                    // IDs from all work fronts are concatenated first, so the Distinct in quantity
                    // mode works across work fronts, not within each one.
                    xLstSTId.AddRange(STWFs.xGetListByWFID9(xLstWFid[i]).Select(p => p.xSTID9).ToList());
                }

                xQty = 0;
                if (xQtyFlag)
                {
                    xQty = xQty + xLstSTId.Distinct().Count();
                }
                else
                {
                    xLstStructures = Structures.GetListFromIDLst(xLstSTId);
                }

                return true;
            }
            catch
            {
                return false;
            }
        } //CalcSTCount

        /// <summary>
        /// Bill-of-quantity total: sums xQuantityE over each selected resource that
        /// Resources.xGetByID finds. Work front and phase are ignored and xQtyFlag is never read,
        /// so both modes return the same sum. Example: two found resources holding 120 and 30 give
        /// 150, and a missing third adds nothing.
        /// </summary>
        public static bool CalcBOQ(DashBoardDef xT12, bool xQtyFlag, out double xQty)
        {
            xQty = 0;
            try
            {
                List<string> xLstRes = new List<string>();

                if (xT12.ItemSISSAll == 1)
                {
                    xLstRes.Add(xT12.ItemID);
                }
                else if (xT12.ItemSISSAll == 2)
                {
                    xLstRes = SSs.xGetLstSSMemberID_BySSID(xT12.ItemID);
                }

                xQty = 0;
                for (int i = 0; i < xLstRes.Count; i++)
                {
                    Resource xRes = new Resource();
                    if (Resources.xGetByID(xLstRes[i], out xRes))
                    {
                        // xQuantityE is taken from each found resource as it is, with no split by
                        // work front.
                        xQty = xQty + xRes.xQuantityE;
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        } //CalcBOQ

        /// <summary>
        /// Work-completion quantity for the month before xxMonth. In quantity mode, each resource
        /// and work-front pair adds GetWCQtyLin for IDs starting "1" or GetWCQtyNonLin for IDs
        /// starting "2". In listing mode, each resource's WorkComplete rows for that month are kept
        /// only when their xWFID9 is among the selected work fronts.
        /// </summary>
        public static bool CalcWCQty(DashBoardDef xT12, string xxMonth, bool QtyFlag, out double xQty, out List<WorkComplete> xLstWC)
        {
            xLstWC = new List<WorkComplete>();
            xQty = 0;

            try
            {
                string xMonth;
                
                // All figures use the month before xxMonth, not xxMonth itself. If CalenderDays
                // cannot derive that month, the method returns false with 0 and an empty list.
                if (!CalenderDays.xGetPrevMonth(xxMonth, out xMonth))
                {
                    return false;
                }
                
                List<string> xLstRes = new List<string>();
                List<string> xLstWF = new List<string>();

                if (xT12.ItemSISSAll == 1)
                {
                    xLstRes.Add(xT12.ItemID);
                }
                else if (xT12.ItemSISSAll == 2)
                {
                    xLstRes = SSs.xGetLstSSMemberID_BySSID(xT12.ItemID);
                }

                if (xT12.WFSISSAll == 1)
                {
                    xLstWF.Add(xT12.WFID);
                }
                else if (xT12.WFSISSAll == 2)
                {
                    xLstWF = SSs.xGetLstSSMemberID_BySSID(xT12.WFID);
                }

                xQty = 0;
                for (int i = 0; i < xLstRes.Count; i++)
                {
                    Resource xRes = new Resource();
                    if (Resources.xGetByID(xLstRes[i], out xRes))
                    {
                        // QtyFlag is fixed for the call, so every resource takes the same path,
                        // summing or listing.
                        if (QtyFlag)
                        {
                            for (int k = 0; k < xLstWF.Count; k++)
                            {
                                if (xRes.xID.Substring(0, 1) == "1")
                                {
                                    // Linear and non-linear completions come from separate
                                    // WorkCompletes methods. Both receive the resolved previous
                                    // month, the Resource object and one work front.
                                    xQty = xQty + WorkCompletes.GetWCQtyLin(xMonth, xRes, xLstWF[k]);
                                }
                                if (xRes.xID.Substring(0, 1) == "2")
                                {
                                    xQty = xQty + WorkCompletes.GetWCQtyNonLin(xMonth, xRes, xLstWF[k]);
                                }
                            }
                        }
                        else // for listing
                        {
                            // Listing mode makes one fetch per resource and filters by work-front
                            // membership in memory, instead of one query per work front as in
                            // quantity mode. A work front repeated in xLstWF therefore does not
                            // repeat rows here.
                            xLstWC.AddRange(WorkCompletes.xGetListByItemAndMonth(xMonth, xRes.xID, false).FindAll(p => xLstWF.Contains(p.xWFID9)));
                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        } //CalcWCQty

        /// <summary>
        /// Completed length for the month before xxMonth, limited to resources whose IDs start "1".
        /// For each resource and work-front pair, GetWCLenLin returns a length and the records
        /// behind it. Lengths are summed and records appended in resource-then-work-front order.
        /// Example: two resources on one work front returning 40 and 25 give 65.
        /// </summary>
        public static bool CalcWCLen(DashBoardDef xT12, string xxMonth, out double xLen, out List<WorkComplete> xLst)
        {
            xLst = new List<WorkComplete>();
            xLen = 0;

            try
            {
                string xMonth;

                if (!CalenderDays.xGetPrevMonth(xxMonth, out xMonth))
                {
                    return false;
                }

                List<string> xLstRes = new List<string>();
                List<string> xLstWF = new List<string>();

                if (xT12.ItemSISSAll == 1)
                {
                    xLstRes.Add(xT12.ItemID);
                }
                else if (xT12.ItemSISSAll == 2)
                {
                    xLstRes = SSs.xGetLstSSMemberID_BySSID(xT12.ItemID);
                }

                // Drops every resource ID not starting "1" before any lookup. An empty ID makes
                // Substring throw here, and the call returns false.
                xLstRes.RemoveAll(p => p.Substring(0,1) != "1");

                if (xT12.WFSISSAll == 1)
                {
                    xLstWF.Add(xT12.WFID);
                }
                else if (xT12.WFSISSAll == 2)
                {
                    xLstWF = SSs.xGetLstSSMemberID_BySSID(xT12.WFID);
                }

                xLen = 0;
                for (int i = 0; i < xLstRes.Count; i++)
                {
                    Resource xRes = new Resource();
                    if (Resources.xGetByID(xLstRes[i], out xRes))
                    {
                        for (int k = 0; k < xLstWF.Count; k++)
                        {
                            List<WorkComplete> xLst2 = new List<WorkComplete>();
                            xLen = xLen + WorkCompletes.GetWCLenLin(xMonth, xRes, xLstWF[k], out xLst2);
                            xLst.AddRange(xLst2);
                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        } //CalcWCLen

        /// <summary>
        /// Same flow as CalcWCLen, but it keeps only IDs starting "2" and sums the counts from
        /// GetWCCountNonLin, collecting their records the same way.
        /// </summary>
        public static bool CalcWCCount(DashBoardDef xT12, string xxMonth, out double xCount, out List<WorkComplete> xLst)
        {
            xLst = new List<WorkComplete>();
            xCount = 0;

            try
            {
                string xMonth;

                if (!CalenderDays.xGetPrevMonth(xxMonth, out xMonth))
                {
                    return false;
                }

                List<string> xLstRes = new List<string>();
                List<string> xLstWF = new List<string>();

                if (xT12.ItemSISSAll == 1)
                {
                    xLstRes.Add(xT12.ItemID);
                }
                else if (xT12.ItemSISSAll == 2)
                {
                    xLstRes = SSs.xGetLstSSMemberID_BySSID(xT12.ItemID);
                }

                // From here on, only IDs starting "2" are looked up.
                xLstRes.RemoveAll(p => p.Substring(0, 1) != "2");

                if (xT12.WFSISSAll == 1)
                {
                    xLstWF.Add(xT12.WFID);
                }
                else if (xT12.WFSISSAll == 2)
                {
                    xLstWF = SSs.xGetLstSSMemberID_BySSID(xT12.WFID);
                }

                xCount = 0;

                for (int i = 0; i < xLstRes.Count; i++)
                {
                    Resource xRes = new Resource();
                    if (Resources.xGetByID(xLstRes[i], out xRes))
                    {
                        for (int k = 0; k < xLstWF.Count; k++)
                        {
                            List<WorkComplete> xLst2 = new List<WorkComplete>();
                            xCount = xCount + WorkCompletes.GetWCCountNonLin(xMonth, xRes, xLstWF[k], out xLst2);
                            xLst.AddRange(xLst2);
                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        } //CalcWCCount

        /// <summary>
        /// Work in progress up to DateTo. The first six characters of DateTo give the current
        /// month, and CalenderDays supplies the month before it, which the WIPs lookups use. For
        /// each resource and work front, IDs starting "1" use WIPs.GetWIPLin and "2" use
        /// GetWIPNonLin; task quantities are summed and the tasks collected. When TimeRange is
        /// "Till Date", the first linear lookup that succeeds also adds CalcDPR for the current
        /// month up to DateTo. A failed WIPs lookup just skips that pair.
        /// </summary>
        public static bool CalcWIP(SqlConnection DBConn, DashBoardDef xT15, string DateTo, string xFlag, out double xQty, out List<Task> xLstRetTasks)
        {
            xLstRetTasks = new List<Task>();
            xQty = 0;
            try
            {
                // DateTo is read as yyyyMMdd, so its first six characters are the year and month.
                // A DateTo shorter than six characters throws here, and the method returns false.
                string DateFrom = DateTo.Substring(0, 6);
                string PrevMo;
                // If the month before cannot be derived, nothing is computed and the method
                // returns false.
                if (!CalenderDays.xGetPrevMonth(DateFrom, out PrevMo))
                {
                    return false;
                }


                List<string> xLstRes = new List<string>();
                List<string> xLstWFid = new List<string>();

                if (xT15.ItemSISSAll == 1)
                {
                    xLstRes.Add(xT15.ItemID);
                }
                else if (xT15.ItemSISSAll == 2)
                {
                    xLstRes = SSs.xGetLstSSMemberID_BySSID(xT15.ItemID);
                }

                if (xT15.WFSISSAll == 1)
                {
                    xLstWFid.Add(xT15.WFID);
                }
                else if (xT15.WFSISSAll == 2)
                {
                    xLstWFid = SSs.xGetLstSSMemberID_BySSID(xT15.WFID);
                }

                xQty = 0;
                // Keeps the Till Date top-up to at most one addition per call, however many
                // resources and work fronts there are.
                bool xTopUpDone = false;

                for (int i = 0; i < xLstRes.Count; i++)
                {
                    Resource xRes = new Resource();
                    // Missing resources are skipped. PhaseID goes to WIPs as stored, since
                    // PhSISSAll is not consulted in this method.
                    if (Resources.xGetByID(xLstRes[i], out xRes))
                    {
                        for (int k = 0; k < xLstWFid.Count; k++)
                        {
                            if (xRes.xID.Substring(0, 1) == "1")// Lin
                            {
                                List<Task> xLstRetTasks2 = new List<Task>();
                                if (WIPs.GetWIPLin(DBConn, xT15.PhaseID, PrevMo, xRes, xLstWFid[k], out xLstRetTasks2))
                                {
                                    // The WIP figure for a pair is the sum of xQuantity over the
                                    // tasks returned.
                                    xQty = xQty + xLstRetTasks2.Select(p => p.xQuantity).Sum();
                                    xLstRetTasks.AddRange(xLstRetTasks2);
                                    // The top-up fires only from the linear branch. A definition
                                    // with no "1" resources, or one whose linear WIP lookups all
                                    // fail, gets no CalcDPR addition.
                                    if (xT15.TimeRange == "Till Date" && !xTopUpDone)
                                    {
                                        // The top-up range starts at the current month's first six
                                        // characters plus "00" and ends at DateTo. xFlag decides
                                        // whether CalcDPR returns a quantity, a length or a count.
                                        List<Task> xLstRetTasks3 = new List<Task>();
                                        double xQty3 = 0;
                                        // The top-up goes through the same DashBoardDef filters,
                                        // not just the current resource and work front, so it is
                                        // added only once for the whole definition.
                                        if (CalcDPR(DBConn, xT15, xFlag, out xQty3, out xLstRetTasks3, DateFrom + "00", DateTo))
                                        {
                                            // The flag is set only after CalcDPR succeeds, so a
                                            // failed top-up is tried again on the next linear
                                            // pair.
                                            xTopUpDone = true;
                                            xQty = xQty + xQty3;
                                            xLstRetTasks.AddRange(xLstRetTasks3);
                                        }
                                    }
                                }
                            }
                            if (xRes.xID.Substring(0, 1) == "2")  //Non-Lin
                            {
                                List<Task> xLstLocal2 = new List<Task>();
                                // Non-linear resources get no top-up; only the previous month's
                                // WIP counts for them.
                                if (WIPs.GetWIPNonLin(DBConn, xT15.PhaseID, PrevMo, xRes, xLstWFid[k], out xLstLocal2))
                                {
                                    xQty = xQty + xLstLocal2.Select(p => p.xQuantity).Sum();
                                    xLstRetTasks.AddRange(xLstLocal2);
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
        } //CalcWIP

        /// <summary>
        /// Daily progress figures from DL_A_Tasks for a date range. The phase, work-front and item
        /// selections each become either a single ID or a member list, and one GetQty_3 call
        /// filters by all three. The eight branches differ only in which filters are lists and in
        /// the order of the column/value pairs, with single values always passed before lists.
        /// xFlag "Len" and "Count" derive xQty from the returned tasks.
        /// </summary>
        public static bool CalcDPR(SqlConnection DBConn, DashBoardDef xT15, string xFlag, out double xQty, out List<Task> xLst, string DateFrom, string DateTo)
        {
            xLst = new List<Task>();
            xQty = 0;
            try
            {
                // Only the exact string "Qty" selects quantity mode. "Len" and "Count" need the
                // task rows, so they run with the flag false and compute their figure afterwards.
                bool xQtyFlag = false;
                if (xFlag == "Qty")
                {
                    xQtyFlag = true;
                }
                // A PhSISSAll, WFSISSAll or ItemSISSAll outside 1 and 2 makes no query, leaving
                // xQty at 0 and xLst empty, and the method still returns true.
                if (xT15.PhSISSAll == 1)
                {
                    if (xT15.WFSISSAll == 1)
                    {
                        if (xT15.ItemSISSAll == 1)
                        {
                            // Each branch makes exactly one GetQty_3 call. Its return value is not
                            // checked, so a failed query still ends in true with whatever GetQty_3
                            // assigned to the outs.
                            DL_A_Tasks.GetQty_3(DBConn, "xPhaseID", xT15.PhaseID, "xWFID9", xT15.WFID, "xItemID", xT15.ItemID, DateFrom, DateTo, xQtyFlag, out xQty, out xLst);
                        }
                        else if (xT15.ItemSISSAll == 2)
                        {
                            // Sets are expanded inside each branch just before the call, so each
                            // set is read once per call.
                            List<string> xLstItemID = SSs.xGetLstSSMemberID_BySSID(xT15.ItemID);
                            DL_A_Tasks.GetQty_3(DBConn, "xPhaseID", xT15.PhaseID, "xWFID9", xT15.WFID, "xItemID", xLstItemID, DateFrom, DateTo, xQtyFlag, out xQty, out xLst);
                        }
                    }
                    else if (xT15.WFSISSAll == 2)
                    {
                        List<string> xLstWFID = SSs.xGetLstSSMemberID_BySSID(xT15.WFID);
                        if (xT15.ItemSISSAll == 1)
                        {
                            DL_A_Tasks.GetQty_3(DBConn, "xPhaseID", xT15.PhaseID, "xItemID", xT15.ItemID, "xWFID9", xLstWFID, DateFrom, DateTo, xQtyFlag, out xQty, out xLst);
                        }
                        else if (xT15.ItemSISSAll == 2)
                        {
                            List<string> xLstItemID = SSs.xGetLstSSMemberID_BySSID(xT15.ItemID);
                            DL_A_Tasks.GetQty_3(DBConn, "xPhaseID", xT15.PhaseID, "xWFID9", xLstWFID, "xItemID", xLstItemID, DateFrom, DateTo, xQtyFlag, out xQty, out xLst);
                        }
                    }
                }
                else if (xT15.PhSISSAll == 2)
                {
                    List<string> xLstPhID = SSs.xGetLstSSMemberID_BySSID(xT15.PhaseID);
                    if (xT15.WFSISSAll == 1)
                    {
                        if (xT15.ItemSISSAll == 1)
                        {
                            DL_A_Tasks.GetQty_3(DBConn, "xItemID", xT15.ItemID, "xWFID9", xT15.WFID, "xPhaseID", xLstPhID, DateFrom, DateTo, xQtyFlag, out xQty, out xLst);
                        }
                        else if (xT15.ItemSISSAll == 2)
                        {
                            List<string> xLstItemID = SSs.xGetLstSSMemberID_BySSID(xT15.ItemID);
                            DL_A_Tasks.GetQty_3(DBConn, "xWFID9", xT15.WFID, "xItemID", xLstItemID, "xPhaseID", xLstPhID, DateFrom, DateTo, xQtyFlag, out xQty, out xLst);
                        }
                    }
                    else if (xT15.WFSISSAll == 2)
                    {
                        List<string> xLstWFID = SSs.xGetLstSSMemberID_BySSID(xT15.WFID);
                        if (xT15.ItemSISSAll == 1)
                        {
                            DL_A_Tasks.GetQty_3(DBConn, "xItemID", xT15.ItemID, "xPhaseID", xLstPhID, "xWFID9", xLstWFID, DateFrom, DateTo, xQtyFlag, out xQty, out xLst);
                        }
                        else if (xT15.ItemSISSAll == 2)
                        {
                            List<string> xLstItemID = SSs.xGetLstSSMemberID_BySSID(xT15.ItemID);
                            DL_A_Tasks.GetQty_3(DBConn, "xPhaseID", xLstPhID, "xWFID9", xLstWFID, "xItemID", xLstItemID, DateFrom, DateTo, xQtyFlag, out xQty, out xLst);
                        }
                    }
                }

                // For length and count, xQty is replaced by a figure computed from the tasks. The
                // helpers remove non-matching tasks from xLst itself, so after "Len" the out list
                // holds only items starting "1" and after "Count" only items starting "2". Any
                // other xFlag keeps the GetQty_3 value.
                if (xFlag == "Len")
                {
                    xQty = CalDPRLen(xLst);
                }
                else if (xFlag == "Count")
                {
                    xQty = CalDPRCount(xLst);
                }

                return true;
            }
            catch
            {
                return false;
            }
        } //CalcDPR

        /// <summary>
        /// Total linear length covered by tasks. It keeps tasks whose item IDs start "1", groups
        /// them by work front, and adds each group's merged length from CalDPRLen1. Overlaps are
        /// therefore counted once within a work front but separately across work fronts. It returns
        /// 0 for an empty result or on any exception.
        /// </summary>
        private static double CalDPRLen(List<Task> xLst)
        {
            try
            {
                // This changes the caller's list in place; CalcDPR passes its own out list here.
                xLst.RemoveAll(p => p.xItemID.Substring(0, 1) != "1");
                if (xLst.Count == 0)
                {
                    return 0;
                }
                // The distinct work fronts fix the grouping; the order of the groups does not
                // change the sum.
                List<string> xLstWFID = xLst.Select(p => p.xWFID9).Distinct().ToList();

                double xS = 0;
                for (int i = 0; i < xLstWFID.Count; i++)
                {
                    // Every group is non-empty because its key came from the list itself, which
                    // CalDPRLen1 relies on when it reads xLst[0].
                    List<Task> xLst2 = xLst.FindAll(p => p.xWFID9 == xLstWFID[i]);
                    xS = xS + CalDPRLen1(xLst2);
                }
                return xS;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Length of the union of the xRDFrom–xRDTo ranges in one group. After sorting by start, it
        /// tracks the furthest end seen in xTo and adds only the part of each range that lies
        /// beyond it. Example: 0–10, 5–15 and 20–25 add 10, then 15 − 10 = 5, then 5 for the
        /// disjoint range, 20 in all. A range lying inside an earlier one adds nothing.
        /// </summary>
        private static double CalDPRLen1(List<Task> xLst)
        {
            try
            {
                // Sorting by start lets one running end value detect every overlap; unsorted input
                // would let a later-starting range hide gaps before it.
                xLst = xLst.OrderBy(p => p.xRDFrom).ToList();
                // An empty list throws here, and the catch returns 0.
                double xS = xLst[0].xRDTo - xLst[0].xRDFrom;
                double xTo = xLst[0].xRDTo;
                for (int i = 1; i < xLst.Count; i++)
                {
                    // A range ending at or before xTo is already covered, so it is skipped and xTo
                    // stays put.
                    if (xLst[i].xRDTo > xTo)
                    {
                        // A range starting at or after xTo is disjoint and counts in full; a
                        // touching range such as 10–20 after 0–10 adds 10.
                        if (xLst[i].xRDFrom >= xTo)
                        {
                            xS = xS + (xLst[i].xRDTo - xLst[i].xRDFrom);
                        }
                        else if (xLst[i].xRDTo > xTo)
                        {
                            // Otherwise the range overlaps, and only its tail beyond xTo counts.
                            xS = xS + (xLst[i].xRDTo - xTo);
                        }
                        xTo = xLst[i].xRDTo;
                    }
                }
                return xS;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Counts distinct structures per work front and item, for items starting "2". Example: on
        /// work front A, item X on ST1, ST1 and ST2 counts 2 and item Y on ST1 counts 1. The same
        /// structure under work front B counts again, so the result is a sum of per-group counts,
        /// not one global distinct count. It returns 0 when empty or on an exception.
        /// </summary>
        private static double CalDPRCount(List<Task> xLst1)
        {
            try
            {
                double xS = 0;
                // Removes non-"2" tasks from the caller's list in place.
                xLst1.RemoveAll(p => p.xItemID.Substring(0, 1) != "2");
                if (xLst1.Count == 0)
                {
                    return 0;
                }
                List<string> WF6 = xLst1.Select(p => p.xWFID9).Distinct().ToList();
                for (int j = 0; j < WF6.Count; j++)
                {
                    List<Task> xLst2 = xLst1.FindAll(p => p.xWFID9 == WF6[j]);
                    List<string> Item9 = xLst2.Select(p => p.xItemID).Distinct().ToList();
                    for (int k = 0; k < Item9.Count; k++)
                    {
                        List<Task> xLst3 = xLst2.FindAll(p => p.xItemID == Item9[k]);
                        // Repeated task rows for one structure collapse here through Distinct on
                        // xSTId.
                        xS = xS + xLst3.Select(p => p.xSTId).Distinct().Count();
                    }
                }
                return xS;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Planned monthly quantity from MoPlanWSs for every item and work-front pair in the
        /// definition's PhaseID, with xDate6 passed on unchanged. Unlike the other item calculators
        /// it does not look resources up. IDs are used even when Resources has no record for them,
        /// and no prefix split applies.
        /// </summary>
        public static bool CalcDesignQtyMoPlan(DashBoardDef xT12, string xDate6, out double xQty)
        {
            xQty = 0;
            try
            {
                List<string> xLstRes = new List<string>();
                List<string> xLstWF = new List<string>();

                if (xT12.ItemSISSAll == 1)
                {
                    xLstRes.Add(xT12.ItemID);
                }
                else if (xT12.ItemSISSAll == 2)
                {
                    xLstRes = SSs.xGetLstSSMemberID_BySSID(xT12.ItemID);
                }

                if (xT12.WFSISSAll == 1)
                {
                    xLstWF.Add(xT12.WFID);
                }
                else if (xT12.WFSISSAll == 2)
                {
                    xLstWF = SSs.xGetLstSSMemberID_BySSID(xT12.WFID);
                }

                xQty = 0;
                for (int i = 0; i < xLstRes.Count; i++)
                {
                    for (int k = 0; k < xLstWF.Count; k++)
                    {
                        // Each pair is queried separately, so an ID repeated in a member list
                        // counts its plan twice.
                        xQty = xQty + MoPlanWSs.xGetWFItemQty(xLstRes[i], xLstWF[k], xT12.PhaseID, xDate6);
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        } //CalcDesignQtyMoPlan

        /// <summary>
        /// Planned quantity for the week of the month that contains xDate, summed from
        /// MoPlanWeeklyDists over found resources and all work fronts. The first six characters of
        /// xDate give the month and the remaining characters give the day.
        /// </summary>
        public static bool CalcDesignQtyWeeklyPlan(DashBoardDef xT12, string xDate, out double xQty)
        {
            xQty = 0;
            try
            {
                List<string> xLstRes = new List<string>();
                List<string> xLstWF = new List<string>();

                if (xT12.ItemSISSAll == 1)
                {
                    xLstRes.Add(xT12.ItemID);
                }
                else if (xT12.ItemSISSAll == 2)
                {
                    xLstRes = SSs.xGetLstSSMemberID_BySSID(xT12.ItemID);
                }

                if (xT12.WFSISSAll == 1)
                {
                    xLstWF.Add(xT12.WFID);
                }
                else if (xT12.WFSISSAll == 2)
                {
                    xLstWF = SSs.xGetLstSSMemberID_BySSID(xT12.WFID);
                }

                xQty = 0;
                // Weeks are fixed seven-day blocks counted from day 1: days 1–7 are week 1, 8–14
                // week 2, 15–21 week 3, 22–28 week 4, and day 29 onward keeps the default 5.
                // Example: day "15" gives week 3. A non-numeric day makes Convert.ToInt32 throw,
                // and the method returns false.
                int xWeekNo = 5;
                int xD = Convert.ToInt32(xDate.Substring(6));
                if (xD < 8)
                {
                    xWeekNo = 1;
                }
                else if (xD < 15)
                {
                    xWeekNo = 2;
                }
                else if (xD < 22)
                {
                    xWeekNo = 3;
                }
                else if (xD < 29)
                {
                    xWeekNo = 4;
                }

                for (int i = 0; i < xLstRes.Count; i++)
                {
                    Resource xRes = new Resource();
                    if (Resources.xGetByID(xLstRes[i], out xRes))
                    {
                        for (int k = 0; k < xLstWF.Count; k++)
                        {
                            // The month passed is the first six characters of xDate, and the item
                            // ID is the raw list entry, not xRes.xID.
                            xQty = xQty + MoPlanWeeklyDists.GetWFItemweekQty(xT12.PhaseID, xDate.Substring(0, 6), xLstWF[k], xLstRes[i], xWeekNo);
                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        } //CalcDesignQtyWeeklyPlan


        /// <summary>
        /// Target date from TargetDates for the definition's phase, work front and item.
        /// xTargetDate starts as today's date in yyyyMMdd, so it holds a value on every path. The
        /// method returns false when a set selection for items or work fronts has no members, or on
        /// any exception. Otherwise TargetDates.GetTargetDate decides both the result and the date.
        /// </summary>
        public static bool GetTargetDate(DashBoardDef xT12, out string xTargetDate)
        {
            xTargetDate = DateTime.Now.ToString("yyyyMMdd");
            try
            {
                string xResID;
                if (xT12.ItemSISSAll == 1)
                {
                    xResID = xT12.ItemID;
                }
                else if (xT12.ItemSISSAll == 2)
                {
                    List<string> xLst = SSs.xGetLstSSMemberID_BySSID(xT12.ItemID);
                    // An empty item set stops here with false, and xTargetDate keeps today's date.
                    if (xLst.Count == 0)
                    {
                        return false;
                    }
                    xResID = xLst[0];
                }

                string xWFID;
                if (xT12.WFSISSAll == 1)
                {
                    xWFID = xT12.WFID;
                }
                else if (xT12.WFSISSAll == 2)
                {
                    List<string> xLst = SSs.xGetLstSSMemberID_BySSID(xT12.WFID);
                    // An empty work-front set likewise returns false with today's date.
                    if (xLst.Count == 0)
                    {
                        return false;
                    }
                    xWFID = xLst[0];
                }

                // The returned date string is later parsed by GetTargetBalanceDays as exact
                // yyyyMMdd.
                return TargetDates.GetTargetDate(xT12.PhaseID, xT12.WFID, xT12.ItemID, out xTargetDate);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Days from DateTo to the target date, computed as target minus DateTo, so a target after
        /// DateTo is positive and one already passed is negative. Example: DateTo on day 10 and a
        /// target on day 25 of the same month give 15. Both strings must be exactly yyyyMMdd. A
        /// parse failure or a false GetTargetDate returns false with 0.
        /// </summary>
        public static bool GetTargetBalanceDays(DashBoardDef xT12, string DateTo, out double xBalDays)
        {
            xBalDays = 0;
            try
            {
                DateTime xToday = DateTime.Now;
                string xTargetDate = xToday.ToString("yyyyMMdd");
                if (!GetTargetDate(xT12,out xTargetDate))
                {
                    return false;
                }

                xBalDays = 0;

                DateTime dateValue;
                // The parse is exact and uses the invariant culture: yyyyMMdd only, with no
                // separators or time, and the local culture has no effect.
                if (!DateTime.TryParseExact(DateTo, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture,
                                  System.Globalization.DateTimeStyles.None, out dateValue))
                {
                    return false;
                }
                DateTime dateValue1;
                if (!DateTime.TryParseExact(xTargetDate, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture,
                                  System.Globalization.DateTimeStyles.None, out dateValue1))
                {
                    return false;
                }

                // Both values parse to midnight, so TotalDays is always a whole number.
                xBalDays = dateValue1.Subtract(dateValue).TotalDays;
                
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Quantity of the Res1 resources taken up through the compositions of the Res2 resources.
        /// For each Res2 resource it measures production through CalcProdForAutoCon over the
        /// auto-consumption forms. Then, for each Res1 resource found in that product's
        /// compositions, it adds the composition quantity times the production. Example: production
        /// of 40 with a composition quantity of 0.5 adds 20. Production records go to xLstDummy,
        /// and a Res2 resource whose production call fails is skipped.
        /// </summary>
        public static bool CalcAutoConsumption(SqlConnection DBConn, DashBoardDef xT15, bool xQtyFlag, string DateFrom, string DateTo, out double xQty, out List<ResTransfer> xLstDummy)
        {
            xQty = 0;
            xLstDummy = new List<ResTransfer>();
            try
            {
                
                List<string> xLstResCon = new List<string>();
                // The Res1 IDs collected here are later matched against xCResID in each product's
                // compositions.
                if (xT15.Res1SISSAll == 1)
                {
                    xLstResCon.Add(xT15.Res1ID);
                }
                if (xT15.Res1SISSAll == 2)
                {
                    xLstResCon = SSs.xGetLstSSMemberID_BySSID(xT15.Res1ID);
                }

                List<string> xLstRes = new List<string>();
                if (xT15.Res2SISSAll == 1)
                {
                    xLstRes.Add(xT15.Res2ID);
                }
                if (xT15.Res2SISSAll == 2)
                {
                    xLstRes = SSs.xGetLstSSMemberID_BySSID(xT15.Res2ID);
                }

                List<string> xLstProc = new List<string>();
                if (xT15.Proc1SISSAll == 1)
                {
                    xLstProc.Add(xT15.Res2ID);
                }
                if (xT15.Proc1SISSAll == 2)
                {
                    xLstProc = SSs.xGetLstSSMemberID_BySSID(xT15.Res2ID);
                }

                // xT is built from xT15 and gets its Res1 fields set to one Res2 resource on each
                // loop pass, so CalcProdForAutoCon sees a single-resource definition.
                DashBoardDef xT = new DashBoardDef(xT15);
                List<string> xLstForms = RTCalc.mStrProdForms.Split(',').ToList();

                // A form qualifies when its xAutoCon name is "AutoCon" and the first three
                // characters of its xId6 appear in the comma-separated RTCalc.mStrProdForms.
                List<string> xLstForms2 = RTFormDef36s.xGetList().FindAll(p=>p.xAutoCon.xName == "AutoCon").Select(p => p.xId6).ToList().FindAll(p=>xLstForms.Contains(p.Substring(0,3)));

                // The loop builds ",A,B", and the leading comma is stripped later with
                // Substring(1), so forms F1 and F2 become "F1,F2". If no form qualifies and there
                // is at least one Res2 resource, Substring(1) on the empty string throws and the
                // method returns false.
                string xAuto = "";
                foreach (string x in xLstForms2)
                {
                    xAuto = xAuto + "," + x;
                }
                for (int i = 0; i < xLstRes.Count; i++)
                {
                    // Res1SISSAll is forced to 1 so the Res2 entry is treated as a lone ID rather
                    // than a set.
                    xT.Res1SISSAll = 1;
                    xT.Res1ID = xLstRes[i];
                    double xAutoQty;
                    List<ResTransfer> xLstDummy2;
                    if (CalcProdForAutoCon(DBConn, xT, xAuto.Substring(1), xQtyFlag, DateFrom, DateTo, out xAutoQty, out xLstDummy2))
                    {
                        List<ResComposition> xLstAll = ResCompositions.xGetAllCompForRes(xLstRes[i]);
                        for (int k = 0; k < xLstResCon.Count; k++)
                        {
                            // List.Find uses only the first composition line per Res1 ID; an ID
                            // with no line adds nothing.
                            ResComposition xR = xLstAll.Find(p => p.xCResID == xLstResCon[k]);
                            if (xR != null)
                            {
                                // Several Res1 IDs found in the same product add up.
                                xQty = xQty + (xR.xQuantity * xAutoQty);
                            }
                        }
                        xLstDummy.AddRange(xLstDummy2);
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
        /// Production quantity or records for the single resource in xT.Res1ID through the given
        /// forms, filtered by the Proc1 selection. The process list holds one ID, a set's members,
        /// or nothing when Proc1SISSAll is neither 1 nor 2.
        /// </summary>
        public static bool CalcProdForAutoCon(SqlConnection DBConn, DashBoardDef xT, string xLstForms6, bool xQtyFlag, string DateFrom, string DateTo, out double xQty, out List<ResTransfer> xLstDummy)
        {
            xQty = 0;
            xLstDummy = new List<ResTransfer>();
            try
            {
                List<string> xLstProc = new List<string>();
                if (xT.Proc1SISSAll == 1)
                {
                    xLstProc.Add(xT.Proc1ID);
                }
                else if (xT.Proc1SISSAll == 2)
                {
                    xLstProc = SSs.xGetLstSSMemberID_BySSID(xT.Proc1ID);
                }
                // The boolean from GetQty_ForACon becomes this method's result, unlike the
                // CalcProc methods, which return true whatever their RTCalc call reports.
                return RTCalc.GetQty_ForACon(DBConn, xT.Res1ID, xLstProc, xLstForms6, DateFrom, DateTo, xQtyFlag, out xQty, out xLstDummy);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Resource-transfer quantity or records from RTCalc.GetQty_2, filtered by resource and
        /// first process. The four branches differ only in which filter is a list, with single
        /// values passed before lists. xQtyFlag is a string passed straight through.
        /// </summary>
        public static bool CalcProc1(SqlConnection DBConn, DashBoardDef xT, string xLstForms, string xQtyFlag, string DateFrom, string DateTo, out double xQty, out List<ResTransfer> xLstDummy)
        {
            xQty = 0;
            xLstDummy = new List<ResTransfer>();
            try
            {
                // Only 1 and 2 are handled for each field; any other combination makes no call and
                // leaves 0 and an empty list with true.
                if (xT.Proc1SISSAll == 1)
                {
                    if (xT.Res1SISSAll == 1)
                    {
                        RTCalc.GetQty_2(DBConn, "xResID", xT.Res1ID, "xProc1", xT.Proc1ID, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLstDummy);
                    }
                    else if (xT.Res1SISSAll == 2)
                    {
                        List<string> xLstRes = SSs.xGetLstSSMemberID_BySSID(xT.Res1ID);
                        RTCalc.GetQty_2(DBConn, "xProc1", xT.Proc1ID, "xResID", xLstRes, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLstDummy);
                    }
                }
                else if (xT.Proc1SISSAll == 2)
                {
                    List<string> xLstProc = SSs.xGetLstSSMemberID_BySSID(xT.Proc1ID);

                    if (xT.Res1SISSAll == 1)
                    {
                        RTCalc.GetQty_2(DBConn, "xResID", xT.Res1ID, "xProc1", xLstProc, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLstDummy);
                    }
                    else if (xT.Res1SISSAll == 2)
                    {
                        List<string> xLstRes = SSs.xGetLstSSMemberID_BySSID(xT.Res1ID);
                        RTCalc.GetQty_2(DBConn, "xResID", xLstRes, "xProc1", xLstProc, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLstDummy);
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
        /// Three-filter version on Proc1, Proc2 and Res1 through RTCalc.GetQty_3. The eight
        /// branches cover each mix of single ID and set, and each call passes single-value pairs
        /// before list pairs. The result of GetQty_3 is not checked, so only an exception gives
        /// false.
        /// </summary>
        public static bool CalcProc1Proc2Res1(SqlConnection DBConn, DashBoardDef xT9, string xLstForms, string xQtyFlag, string DateFrom, string DateTo, out double xQty, out List<ResTransfer> xLstDummy)
        {
            xQty = 0;
            xLstDummy = new List<ResTransfer>();
            try
            {
                if (xT9.Proc1SISSAll == 1)
                {
                    if (xT9.Proc2SISSAll == 1)
                    {
                        if (xT9.Res1SISSAll == 1)
                        {
                            RTCalc.GetQty_3(DBConn, "xProc1", xT9.Proc1ID, "xProc2", xT9.Proc2ID, "xResID", xT9.Res1ID, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLstDummy);
                        }
                        else if (xT9.Res1SISSAll == 2)
                        {
                            List<string> xLstRes = SSs.xGetLstSSMemberID_BySSID(xT9.Res1ID);
                            RTCalc.GetQty_3(DBConn, "xProc1", xT9.Proc1ID, "xProc2", xT9.Proc2ID, "xResID", xLstRes, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLstDummy);
                        }
                    }
                    else if (xT9.Proc2SISSAll == 2)
                    {
                        List<string> xLstProc = SSs.xGetLstSSMemberID_BySSID(xT9.Proc2ID);
                        if (xT9.Res1SISSAll == 1)
                        {
                            RTCalc.GetQty_3(DBConn, "xProc1", xT9.Proc1ID, "xResID", xT9.Res1ID, "xProc2", xLstProc, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLstDummy);
                        }
                        else if (xT9.Res1SISSAll == 2)
                        {
                            List<string> xLstRes = SSs.xGetLstSSMemberID_BySSID(xT9.Res1ID);
                            RTCalc.GetQty_3(DBConn, "xProc1", xT9.Proc1ID, "xProc2", xLstProc, "xResID", xLstRes, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLstDummy);
                        }
                    }
                }
                else if (xT9.Proc1SISSAll == 2)
                {
                    List<string> xLstProc1 = SSs.xGetLstSSMemberID_BySSID(xT9.Proc1ID);
                    if (xT9.Proc2SISSAll == 1)
                    {
                        if (xT9.Res1SISSAll == 1)
                        {
                            RTCalc.GetQty_3(DBConn, "xResID", xT9.Res1ID, "xProc2", xT9.Proc2ID, "xProc1", xLstProc1, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLstDummy);
                        }
                        else if (xT9.Res1SISSAll == 2)
                        {
                            List<string> xLstRes = SSs.xGetLstSSMemberID_BySSID(xT9.Res1ID);
                            RTCalc.GetQty_3(DBConn, "xProc2", xT9.Proc2ID, "xResID", xLstRes, "xProc1", xLstProc1, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLstDummy);
                        }
                    }
                    else if (xT9.Proc2SISSAll == 2)
                    {
                        List<string> xLstProc2 = SSs.xGetLstSSMemberID_BySSID(xT9.Proc2ID);
                        if (xT9.Res1SISSAll == 1)
                        {
                            RTCalc.GetQty_3(DBConn, "xResID", xT9.Res1ID, "xProc1", xLstProc1, "xProc2", xLstProc2, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLstDummy);
                        }
                        else if (xT9.Res1SISSAll == 2)
                        {
                            List<string> xLstRes = SSs.xGetLstSSMemberID_BySSID(xT9.Res1ID);
                            RTCalc.GetQty_3(DBConn, "xProc1", xLstProc1, "xProc2", xLstProc2, "xResID", xLstRes, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLstDummy);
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
        /// Same branch layout as CalcProc1, but every call filters the xProc2 column, with its
        /// value and mode taken from the definition's Proc1ID and Proc1SISSAll.
        /// </summary>
        public static bool CalcProc2(SqlConnection DBConn, DashBoardDef xT, string xLstForms, string xQtyFlag, string DateFrom, string DateTo, out double xQty, out List<ResTransfer> xLstDummy)
        {
            xLstDummy = new List<ResTransfer>();
            xQty = 0;
            try
            {
                if (xT.Proc1SISSAll == 1)
                {
                    if (xT.Res1SISSAll == 1)
                    {
                        RTCalc.GetQty_2(DBConn, "xResID", xT.Res1ID, "xProc2", xT.Proc1ID, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLstDummy);
                    }
                    else if (xT.Res1SISSAll == 2)
                    {
                        List<string> xLstRes = SSs.xGetLstSSMemberID_BySSID(xT.Res1ID);
                        RTCalc.GetQty_2(DBConn, "xProc2", xT.Proc1ID, "xResID", xLstRes, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLstDummy);
                    }
                }
                else if (xT.Proc1SISSAll == 2)
                {
                    List<string> xLstProc = SSs.xGetLstSSMemberID_BySSID(xT.Proc1ID);

                    if (xT.Res1SISSAll == 1)
                    {
                        RTCalc.GetQty_2(DBConn, "xResID", xT.Res1ID, "xProc2", xLstProc, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLstDummy);
                    }
                    else if (xT.Res1SISSAll == 2)
                    {
                        List<string> xLstRes = SSs.xGetLstSSMemberID_BySSID(xT.Res1ID);
                        RTCalc.GetQty_2(DBConn, "xResID", xLstRes, "xProc2", xLstProc, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLstDummy);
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
        /// Column total from an RDC table named in the definition's Name. Name must split on ':'
        /// into exactly three parts. The second part, trimmed, is appended to "PTM_RDC_" as the
        /// table, and the third, trimmed, is the column. Example: "X : Pour : Volume" reads column
        /// "Volume" of "PTM_RDC_Pour". The first part is ignored, and more or fewer colons return
        /// false.
        /// </summary>
        public static bool CalcRDCTotal(SqlConnection DBConn, DashBoardDef xDef, string DateFrom, string DateTo, out double xQty)
        {
            xQty = 0;
            try
            {
                List<string> xLst = xDef.Name.Split(':').ToList();
                if (xLst.Count != 3)
                {
                    return false;
                }

                // DBConn and the date range are handed to RDCDatas unchanged.
                xQty = RDCDatas.xGetColTotal(DBConn, "PTM_RDC_" + xLst[1].Trim(), xLst[2].Trim(), DateFrom, DateTo);
                return true;

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Four-filter resource-transfer figure through RTCalc.GetQty_4 on work front, first
        /// process, item and resource. Each of the sixteen branches expands whichever selections
        /// are sets and passes single-value pairs before list pairs. The result of GetQty_4 is not
        /// checked, and any SISSAll outside 1 and 2 leaves 0 and an empty list.
        /// </summary>
        public static bool CalcSiteIsuue(SqlConnection DBConn, DashBoardDef xT9, string xLstForms, string xQtyFlag, string DateFrom, string DateTo, out double xQty, out List<ResTransfer> xLstDummy)
        {
            xQty = 0;
            xLstDummy = new List<ResTransfer>();
            try
            {
                if (xT9.WFSISSAll == 1)
                {
                    if (xT9.Proc1SISSAll == 1)
                    {
                        if (xT9.ItemSISSAll == 1)
                        {
                            if (xT9.Res1SISSAll == 1)
                            {
                                RTCalc.GetQty_4(DBConn, "xWFID9", xT9.WFID, "xProc1", xT9.Proc1ID, "xItemID", xT9.ItemID, "xResID", xT9.Res1ID, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLstDummy);
                            }
                            else if (xT9.Res1SISSAll == 2)
                            {
                                List<string> xLstRes = SSs.xGetLstSSMemberID_BySSID(xT9.Res1ID);
                                RTCalc.GetQty_4(DBConn, "xWFID9", xT9.WFID, "xProc1", xT9.Proc1ID, "xItemID", xT9.ItemID, "xResID", xLstRes, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLstDummy);
                            }
                        }
                        else if (xT9.ItemSISSAll == 2)
                        {
                            List<string> xLstItem = SSs.xGetLstSSMemberID_BySSID(xT9.ItemID);
                            if (xT9.Res1SISSAll == 1)
                            {
                                RTCalc.GetQty_4(DBConn, "xWFID9", xT9.WFID, "xProc1", xT9.Proc1ID, "xResID", xT9.Res1ID, "xItemID", xLstItem, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLstDummy);
                            }
                            else if (xT9.Res1SISSAll == 2)
                            {
                                List<string> xLstRes = SSs.xGetLstSSMemberID_BySSID(xT9.Res1ID);
                                RTCalc.GetQty_4(DBConn, "xWFID9", xT9.WFID, "xProc1", xT9.Proc1ID, "xItemID", xLstItem, "xResID", xLstRes, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLstDummy);
                            }
                        }
                    }
                    else if (xT9.Proc1SISSAll == 2)
                    {
                        List<string> xLstProc = SSs.xGetLstSSMemberID_BySSID(xT9.Proc1ID);
                        if (xT9.ItemSISSAll == 1)
                        {
                            if (xT9.Res1SISSAll == 1)
                            {
                                RTCalc.GetQty_4(DBConn, "xWFID9", xT9.WFID, "xResID", xT9.Res1ID, "xItemID", xT9.ItemID, "xProc1", xLstProc, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLstDummy);
                            }
                            else if (xT9.Res1SISSAll == 2)
                            {
                                List<string> xLstRes = SSs.xGetLstSSMemberID_BySSID(xT9.Res1ID);
                                RTCalc.GetQty_4(DBConn, "xWFID9", xT9.WFID, "xItemID", xT9.ItemID, "xResID", xLstRes, "xProc1", xLstProc, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLstDummy);
                            }
                        }
                        else if (xT9.ItemSISSAll == 2)
                        {
                            List<string> xLstItem = SSs.xGetLstSSMemberID_BySSID(xT9.ItemID);
                            if (xT9.Res1SISSAll == 1)
                            {
                                RTCalc.GetQty_4(DBConn, "xWFID9", xT9.WFID, "xResID", xT9.Res1ID, "xProc1", xLstProc, "xItemID", xLstItem, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLstDummy);
                            }
                            else if (xT9.Res1SISSAll == 2)
                            {
                                List<string> xLstRes = SSs.xGetLstSSMemberID_BySSID(xT9.Res1ID);
                                RTCalc.GetQty_4(DBConn, "xWFID9", xT9.WFID, "xProc1", xLstProc, "xItemID", xLstItem, "xResID", xLstRes, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLstDummy);
                            }
                        }
                    }
                }
                else if (xT9.WFSISSAll == 2)
                {
                    List<string> xLstWF = SSs.xGetLstSSMemberID_BySSID(xT9.WFID);
                    if (xT9.Proc1SISSAll == 1)
                    {
                        if (xT9.ItemSISSAll == 1)
                        {
                            if (xT9.Res1SISSAll == 1)
                            {
                                RTCalc.GetQty_4(DBConn, "xProc1", xT9.Proc1ID, "xItemID", xT9.ItemID, "xResID", xT9.Res1ID, "xWFID9", xLstWF, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLstDummy);
                            }
                            else if (xT9.Res1SISSAll == 2)
                            {
                                List<string> xLstRes = SSs.xGetLstSSMemberID_BySSID(xT9.Res1ID);
                                RTCalc.GetQty_4(DBConn, "xProc1", xT9.Proc1ID, "xItemID", xT9.ItemID, "xResID", xLstRes, "xWFID9", xLstWF, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLstDummy);
                            }
                        }
                        else if (xT9.ItemSISSAll == 2)
                        {
                            List<string> xLstItem = SSs.xGetLstSSMemberID_BySSID(xT9.ItemID);
                            if (xT9.Res1SISSAll == 1)
                            {
                                RTCalc.GetQty_4(DBConn, "xProc1", xT9.Proc1ID, "xResID", xT9.Res1ID, "xItemID", xLstItem, "xWFID9", xLstWF, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLstDummy);
                            }
                            else if (xT9.Res1SISSAll == 2)
                            {
                                List<string> xLstRes = SSs.xGetLstSSMemberID_BySSID(xT9.Res1ID);
                                RTCalc.GetQty_4(DBConn, "xProc1", xT9.Proc1ID, "xItemID", xLstItem, "xResID", xLstRes, "xWFID9", xLstWF, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLstDummy);
                            }
                        }
                    }
                    else if (xT9.Proc1SISSAll == 2)
                    {
                        List<string> xLstProc = SSs.xGetLstSSMemberID_BySSID(xT9.Proc1ID);
                        if (xT9.ItemSISSAll == 1)
                        {
                            if (xT9.Res1SISSAll == 1)
                            {
                                RTCalc.GetQty_4(DBConn, "xResID", xT9.Res1ID, "xItemID", xT9.ItemID, "xProc1", xLstProc, "xWFID9", xLstWF, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLstDummy);
                            }
                            else if (xT9.Res1SISSAll == 2)
                            {
                                List<string> xLstRes = SSs.xGetLstSSMemberID_BySSID(xT9.Res1ID);
                                RTCalc.GetQty_4(DBConn, "xItemID", xT9.ItemID, "xResID", xLstRes, "xProc1", xLstProc, "xWFID9", xLstWF, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLstDummy);
                            }
                        }
                        else if (xT9.ItemSISSAll == 2)
                        {
                            List<string> xLstItem = SSs.xGetLstSSMemberID_BySSID(xT9.ItemID);
                            if (xT9.Res1SISSAll == 1)
                            {
                                RTCalc.GetQty_4(DBConn, "xResID", xT9.Res1ID, "xProc1", xLstProc, "xItemID", xLstItem, "xWFID9", xLstWF, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLstDummy);
                            }
                            else if (xT9.Res1SISSAll == 2)
                            {
                                List<string> xLstRes = SSs.xGetLstSSMemberID_BySSID(xT9.Res1ID);
                                RTCalc.GetQty_4(DBConn, "xProc1", xLstProc, "xItemID", xLstItem, "xResID", xLstRes, "xWFID9", xLstWF, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLstDummy);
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
        /// Sums the newest stock record for every resource and process pair. Both lists come from
        /// the Res1 and Proc1 selections, with sets expanded through SSs. CalcStocRec1's boolean is
        /// not checked, so a pair that returns false still adds its xQty and its list.
        /// </summary>
        public static bool CalcStockRec(SqlConnection DBConn, DashBoardDef xT9, bool xQtyFlag, string DateFrom, string DateTo, out double xQty, out List<ResStock> xLstDummy)
        {
            xQty = 0;
            xLstDummy = new List<ResStock>();
            try
            {
                List<string> xLstRes = new List<string>();
                // These are two separate ifs rather than else-if; a value cannot equal both 1 and
                // 2, so the effect is the same.
                if (xT9.Res1SISSAll == 1)
                {
                    xLstRes.Add(xT9.Res1ID);
                }
                if (xT9.Res1SISSAll == 2)
                {
                    xLstRes = SSs.xGetLstSSMemberID_BySSID(xT9.Res1ID);
                }

                List<string> xLstProc = new List<string>();
                if (xT9.Proc1SISSAll == 1)
                {
                    xLstProc.Add(xT9.Proc1ID);
                }
                if (xT9.Proc1SISSAll == 2)
                {
                    xLstProc = SSs.xGetLstSSMemberID_BySSID(xT9.Proc1ID);
                }

                DashBoardDef xT = new DashBoardDef(xT9);

                double xQtyLocal = 0;
                // Pairs run resource-outer and process-inner, which sets the order of the listing.
                for (int i = 0; i < xLstRes.Count; i++)
                {
                    for (int k = 0; k < xLstProc.Count; k++)
                    {
                        // The quantity or the listing is requested as xQtyFlag says, and each
                        // process/resource pair's list is appended to xLstDummy.
                        List<ResStock> xLstLocal;
                        CalcStocRec1(DBConn, xLstProc[k], xLstRes[i], xQtyFlag, out xQtyLocal, out xLstLocal);
                        xQty = xQty + xQtyLocal;
                        xLstDummy.AddRange(xLstLocal);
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
        /// Reads the most recent PTM_ResStock row, by xDate, for one process and resource. Quantity
        /// mode reads only its xQty, and listing mode builds the row through
        /// ResStocks.ActualDBDownLoad. Null IDs are sent as empty strings. DBConn must already be
        /// open, because ExecuteReader throws otherwise and the method then returns false.
        /// </summary>
        public static bool CalcStocRec1(SqlConnection DBConn, string Proc, string Res, bool xQtyFlag, out double xQty, out List<ResStock> xLst)
        {
            xQty = 0;
            xLst = new List<ResStock>();
            try
            {
                if (xQtyFlag)
                {
                    // The query is parameterised, and TOP 1 with ORDER BY xDate DESC keeps only
                    // the newest row for the pair.
                    SqlCommand DBCmd = new SqlCommand("SELECT TOP 1 xQty FROM dbo.PTM_ResStock  Where xProcID = @Proc AND xResID = @Res order by xDate Desc", DBConn);
                    DBCmd.CommandType = System.Data.CommandType.Text;
                    DBCmd.Parameters.AddWithValue("@Proc", Proc ?? string.Empty);
                    DBCmd.Parameters.AddWithValue("@Res", Res ?? string.Empty);

                    // The using block closes the reader before the next command runs on the same
                    // connection, which SqlConnection requires unless multiple active result sets
                    // are enabled.
                    using (var DBR = DBCmd.ExecuteReader())
                    {
                        if (!DBR.Read())
                        {
                            xQty = 0;
                        }
                        xQty = Convert.ToDouble(DBR[0]);
                    }

                }
                else
                {
                    // Same filter as quantity mode, but it selects all columns so that ResStocks
                    // can build the record.
                    SqlCommand DBCmd = new SqlCommand("SELECT TOP 1 * FROM  dbo.PTM_ResStock  Where xProcID = @Proc AND xResID = @Res order by xDate Desc", DBConn);
                    DBCmd.CommandType = System.Data.CommandType.Text;
                    DBCmd.Parameters.AddWithValue("@Proc", Proc ?? string.Empty);
                    DBCmd.Parameters.AddWithValue("@Res", Res ?? string.Empty);

                    using (var DBR = DBCmd.ExecuteReader())
                    {
                        xLst = ResStocks.ActualDBDownLoad(DBR);
                    }
                }
                // The result is false whenever xQty is 0. That includes a stored zero stock and
                // every listing call, since listing mode never assigns xQty.
                if (xQty == 0)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
