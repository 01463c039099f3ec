/*
 * Turns planned work into resource demand for the report. Each public entry point first gathers
 * item quantities. These come either from a six-character monthly plan or from tasks filtered by
 * the shared static phase, item and nine-character workfront selections. The quantities then go to
 * xCalcResQty, which multiplies them through each item's resource compositions.
 * xRecursive_CalcResQty then expands every non-Direct result through that resource's own
 * compositions until nothing is pending. The static lists are read directly inside the loops, so
 * they must be filled before any entry point runs.
 */
using CQBClasses;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;


namespace DaldaDex
{
    public partial class RepGens
    {
        private Color mColorInc = Color.DarkBlue;
        private Color mColorWF = Color.DarkRed;
        private Color mColorItem = Color.DarkGreen;
        private Color mColorAln = Color.DarkMagenta;

        private static List<Task> mLst = new List<Task>();
        private static List<Task> mLstRepSS = new List<Task>();
        private static List<ItemCompVer> mLstItemCompVer = new List<ItemCompVer>();
        /// <summary>
        /// Selected phase IDs. The time-based and linear chainage methods keep only tasks whose
        /// xPhaseID appears here.
        /// </summary>
        public static List<string> mLstPhase = new List<string>();
        /// <summary>
        /// Selected nine-character workfront IDs. Callers compare their first three characters with
        /// three-character workfront IDs, so an entry shorter than three characters makes Substring
        /// throw.
        /// </summary>
        public static List<string> mLstWF9 = new List<string>();
        /// <summary>
        /// Selected item IDs. The task paths filter on these, and the monthly-plan lookups receive
        /// a copy of the list.
        /// </summary>
        public static List<string> mLstItem = new List<string>();
        /// <summary>
        /// Resource IDs allowed for Direct composition rows. A Direct child whose resource is not
        /// listed here is dropped from the result.
        /// </summary>
        public static List<string> mLstRes = new List<string>();
        public static bool mAppProcessorFilter = false;
        public static string mProcessorPhaseCol = "-";
        public static string mProcessorSS = "-";
        public static string mBasePlan = "";
        private static List<Phase> mLst_Phase = new List<Phase>();
        private static List<WorkFront> mLst_WF = new List<WorkFront>();
        private static List<Resource> mLst_Item = new List<Resource>();

        #region Demand Report

        #region Public Functions

        //Linear Time Demand
        public static List<ResQty> xLin_Time_CalcResQty(ReportDef xDef, List<RepInc> xLstInc)
        {
            List<ItemQuantity> LstIQ = new List<ItemQuantity>();
            // A plan key of exactly six characters switches the source to the monthly plan: one
            // lookup per increment, keyed by its start, for the selected items. Any other length
            // builds quantities from tasks instead.
            if (xDef.xMonthlyPlan.Length == 6)
            {
                for (int i = 0; i < xLstInc.Count; i++)
                {
                    List<ItemQuantity> xLstIQ = MoPlanWSs.xGetItemQty(xDef.xMonthlyPlan, xLstInc[i].xFrom.ToString(), mLstItem.ToList());
                    LstIQ.AddRange(xLstIQ);
                }
            }
            else
            {
                List<WorkFront> xWF3 = WorkFronts.xGetList3();
                for (int iWF = 0; iWF < xWF3.Count; iWF++)
                {
                    // Keeps only the selected nine-character workfronts whose first three
                    // characters equal this three-character workfront.
                    List<string> xLstWF9 = mLstWF9.FindAll(p => p.Substring(0, 3) == xWF3[iWF].xID);
                    //Get tasks for mlstitems in mlstphase // Exclude EM
                    List<Task> xTasks = xGetTasksInRangeMP_MI_MW(xDef.xClubActivity, xWF3[iWF].xID);
                    xApplyCHRange(xTasks);
                    // Tasks of every selected phase are used here.
                    List<Task> phTasks = xTasks.FindAll(p => mLstPhase.Contains(p.xPhaseID));
                    // Because phases are matched with Contains, a phase listed twice is still
                    // counted once here. A duplicated item or workfront entry, however, appends
                    // its tasks' quantities again.
                    for (int iItem = 0; iItem < mLstItem.Count; iItem++)
                    {
                        List<Task> itemTasks = phTasks.FindAll(p => p.xItemID == mLstItem[iItem]);
                        for (int iWF9 = 0; iWF9 < xLstWF9.Count; iWF9++)
                        {
                            List<Task> wfTasks = itemTasks.FindAll(p => p.xWFID9 == xLstWF9[iWF9]).ToList();
                            for (int iInc = 0; iInc < xLstInc.Count; iInc++)
                            {
                                List<ItemQuantity> xLstIQ = new List<ItemQuantity>();
                                // Each item, workfront and increment combination is queried
                                // separately with the increment bounds as strings, and every batch
                                // is appended to the shared list.
                                xGetQtyAndLenInDateRange(wfTasks.ToList(), xLstInc[iInc].xFrom.ToString(), xLstInc[iInc].xTo.ToString(), out xLstIQ);
                                LstIQ.AddRange(xLstIQ);
                            }
                        }
                    }
                }
            }
            // There is no try block in this method, so an exception from any lookup propagates to
            // the caller.
            return xCalcResQty(LstIQ);
        }

        //Non-Linear Time Demand
        public static List<ResQty> xNonLin_Time_CalcResQty(ReportDef xDef, List<RepInc> xLstInc)
        {
            // Any exception in this method, including a too-short workfront ID reaching Substring,
            // returns an empty list instead of propagating.
            try
            {
                List<ItemQuantity> xLstIQ = new List<ItemQuantity>();
                if (xDef.xMonthlyPlan.Length == 6)
                {
                    for (int i = 0; i < xLstInc.Count; i++)
                    {
                        List<ItemQuantity> LstIQ = MoPlanWSs.xGetItemQty(xDef.xMonthlyPlan, xLstInc[i].xFrom.ToString(), mLstItem.ToList());
                        xLstIQ.AddRange(LstIQ);
                    }
                }
                else
                {
                    List<WorkFront> xWF3 = WorkFronts.xGetList3();
                    for (int iWF = 0; iWF < xWF3.Count; iWF++)
                    {
                        List<string> xLstWF9 = mLstWF9.FindAll(p => p.Substring(0, 3) == xWF3[iWF].xID);
                        //Get tasks for mlstitems in mlstphase // Exclude EM
                        List<Task> xTasks = xGetTasksInRangeMP_MI_MW(xDef.xClubActivity, xWF3[iWF].xID);
                        xApplyCHRange(xTasks);
                        // Narrows the tasks to items and workfronts that belong to structure types
                        // before any grouping.
                        xTasks = xFilter_StrTask(xTasks);
                        // Phases are walked one by one, so a phase listed twice in mLstPhase
                        // contributes its tasks' quantities twice.
                        for (int iPh = 0; iPh < mLstPhase.Count; iPh++)
                        {
                            List<Task> phTasks = xTasks.FindAll(p => p.xPhaseID == mLstPhase[iPh]);
                            for (int iItem = 0; iItem < mLstItem.Count; iItem++)
                            {
                                List<Task> itemTasks = phTasks.FindAll(p => p.xItemID == mLstItem[iItem]);
                                for (int iWF9 = 0; iWF9 < xLstWF9.Count; iWF9++)
                                {
                                    List<Task> wfTasks = itemTasks.FindAll(p => p.xWFID9 == xLstWF9[iWF9]).ToList();
                                    for (int iInc = 0; iInc < xLstInc.Count; iInc++)
                                    {
                                        List<ItemQuantity> LstIQ = new List<ItemQuantity>();
                                        xGetQtyAndLenInDateRange(wfTasks.ToList(), xLstInc[iInc].xFrom.ToString(), xLstInc[iInc].xTo.ToString(), out LstIQ);
                                        xLstIQ.AddRange(LstIQ);
                                    }
                                }
                            }
                        }
                    }
                }
                return xCalcResQty(xLstIQ);
            }
            catch { return new List<ResQty>(); }
        }

        //Linear CH Demand
        public static List<ResQty> xLin_CH_CalcResQty(ReportDef xDef, string WFID3, List<RepInc> xLstInc)
        {
            List<ItemQuantity> xLstIQ = new List<ItemQuantity>();
            // Only tasks for the given workfront are loaded, and no chainage range is applied to
            // them before filtering.
            List<Task> xTasks = xGetTasksInRangeMP_MI_MW(xDef.xClubActivity, WFID3);
            for (int iPh = 0; iPh < mLstPhase.Count; iPh++)
            {
                List<Task> phTasks = xTasks.FindAll(p => p.xPhaseID == mLstPhase[iPh]);
                for (int iItem = 0; iItem < mLstItem.Count; iItem++)
                {
                    List<Task> itemTasks = phTasks.FindAll(p => p.xItemID == mLstItem[iItem]);
                    for (int iWF9 = 0; iWF9 < mLstWF9.Count; iWF9++)
                    {
                        List<Task> wfTasks = itemTasks.FindAll(p => p.xWFID9 == mLstWF9[iWF9]).ToList();
                        for (int iInc = 0; iInc < xLstInc.Count; iInc++)
                        {
                            List<ItemQuantity> LstIQ = new List<ItemQuantity>();
                            // Increment bounds are passed unconverted to the chainage-range query,
                            // unlike the time methods, which pass strings.
                            xGetQtyAndLenInCHRange(wfTasks.ToList(), xLstInc[iInc].xFrom, xLstInc[iInc].xTo, out LstIQ);
                            xLstIQ.AddRange(LstIQ);
                        }
                    }
                }
            }
            return xCalcResQty(xLstIQ);
        }

        //Non-Lin Ch Demand
        public static List<ResQty> xNonLin_CH_CalcResQty(ReportDef xDef, string WFID3, List<string> xLstSTID) 
        {
            try
            {
                List<ItemQuantity> xLstIQ = new List<ItemQuantity>();
                List<Task> xTasks = xGetTasksInRangeMP_MI_MW(xDef.xClubActivity, WFID3);
                xTasks = xFilter_StrTask(xTasks);
                // Each requested structure ID contributes one ItemQuantity per matching task, with
                // no date or chainage range. The item and composition grouping only fixes the
                // order, because the groups partition the tasks. A structure ID listed twice adds
                // its tasks twice.
                foreach (string xSTID in xLstSTID)
                {
                    List<Task> xLstStStrTask = xTasks.FindAll(p => p.xSTId == xSTID);
                    List<string> xDistItems = xLstStStrTask.Select(p => p.xItemID).Distinct().ToList();
                    for (int iItem = 0; iItem < xDistItems.Count; iItem++)
                    {
                        List<Task> iTempLst = xLstStStrTask.FindAll(p => p.xItemID == xDistItems[iItem]).ToList();
                        List<string> xDistComp = iTempLst.Select(p => p.xCompositionName).Distinct().ToList();
                        for (int iComp = 0; iComp < xDistComp.Count; iComp++)
                        {
                            List<Task> xCompTask = iTempLst.FindAll(p => p.xCompositionName == xDistComp[iComp]).ToList();
                            for (int iTask = 0; iTask < xCompTask.Count; iTask++)
                            {
                                xLstIQ.Add(new ItemQuantity(xCompTask[iTask]));
                            }
                        }
                    }
                }
                return xCalcResQty(xLstIQ);
            }
            catch { return new List<ResQty>(); }
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// Explodes item quantities into resource quantities, one row per quantity and composition
        /// line, then hands the list to the recursive expansion. Any exception discards everything
        /// and returns an empty list.
        /// </summary>
        public static List<ResQty> xCalcResQty(List<ItemQuantity> xLstIQ)
        {
            try
            {
                List<ResQty> xLstResQ = new List<ResQty>();
                //Loop Distinct ItemIDs
                List<string> xDistItems = xLstIQ.Select(p => p.xItemID).Distinct().ToList();
                for (int iItem = 0; iItem < xDistItems.Count; iItem++)
                {
                    //Loop For Distinct Compositions For Specified Item 
                    List<string> xDistItemComp = xLstIQ.FindAll(p => p.xItemID == xDistItems[iItem]).Select(p => p.xComp).Distinct().ToList();
                    for (int iComp = 0; iComp < xDistItemComp.Count; iComp++)
                    {
                        //Get Compositions
                        List<ResComposition> xLstRC = ResCompositions.xGetCompForItem(xDistItems[iItem], xDistItemComp[iComp]);
                        List<ItemQuantity> xItemQtys = xLstIQ.FindAll(p => p.xItemID == xDistItems[iItem] && p.xComp == xDistItemComp[iComp]).ToList();

                        for (int iItemQty = 0; iItemQty < xItemQtys.Count; iItemQty++)
                        {
                            //Loop For Compositions 
                            for (int iRC = 0; iRC < xLstRC.Count; iRC++)
                            {
                                double xUsed = 0;
                                double x = 0;
                                // Base demand is the item quantity times the composition quantity,
                                // its coefficient and its wastage factor. For example, 10 × 2 ×
                                // 1.5 × 1.05 gives 31.5.
                                x = xItemQtys[iItemQty].xQuantity * xLstRC[iRC].xQuantity * xLstRC[iRC].xMFCoeff * xLstRC[iRC].xMFWastage;
                                // Child resources whose ID starts with "105" are scaled by pile
                                // distance instead of being used directly. An ID shorter than
                                // three characters throws, and the catch then empties the whole
                                // result.
                                if (xLstRC[iRC].xCResID.Substring(0, 3) != "105")
                                {
                                    xUsed = x;
                                }
                                else
                                {
                                    double xPileDist = 0, xPileLen = 0;
                                    // xMid is the midpoint of the RD1 to RD2 span and xVer2 is
                                    // half its length. For example, RD1 = 0 and RD2 = 200 give mid
                                    // 100 and half-span 100.
                                    double xMid = (xItemQtys[iItemQty].xxRD2 - xItemQtys[iItemQty].xxRD1) / 2 + xItemQtys[iItemQty].xxRD1;
                                    double xVer2 = Math.Abs((xItemQtys[iItemQty].xxRD2 - xItemQtys[iItemQty].xxRD1) / 2);
                                    // When GetDist returns false, xUsed stays 0 and a
                                    // zero-quantity row is still added. The unbraced else belongs
                                    // to the inner distance test.
                                    if (Locations.GetDist(xItemQtys[iItemQty].xWFID9.Substring(0, 3), xLstRC[iRC].xCResID, xMid, out xPileDist, out xPileLen))
                                        if (xPileDist < xVer2)
                                        {
                                            // x is split in proportion to the two sides of the
                                            // pile point. For example, x = 100, half-span 100,
                                            // distance 20 and length 5 give sides 120 and 80,
                                            // parts 60 and 40, and 60·65/1000 + 40·45/1000 = 5.7.
                                            // A distance of 150 instead takes the else branch:
                                            // 100·155/1000 = 15.5.
                                            double xTemp1 = xVer2 + xPileDist;
                                            double xTemp2 = xVer2 - xPileDist;
                                            double xTemp1Qty = x * xTemp1 / (xTemp1 + xTemp2);
                                            double xTemp2Qty = x * xTemp2 / (xTemp1 + xTemp2);
                                            xUsed = (xTemp1Qty * (xPileLen + xTemp1 / 2)) / 1000 + (xTemp2Qty * (xPileLen + xTemp2 / 2)) / 1000;
                                        }
                                        else
                                            xUsed = x * (xPileDist + xPileLen) / 1000;
                                }
                                // Non-Direct rows are created with false as the final argument,
                                // and the recursion expands exactly those with xCalculated false.
                                // Direct rows are created with true and kept only for resources in
                                // mLstRes.
                                if (xLstRC[iRC].xCCompName != "Direct")
                                {
                                    xLstResQ.Add(new ResQty(xItemQtys[iItemQty].xWFID9,
                                        xDistItems[iItem], "-", xLstRC[iRC].xCResID, xUsed,
                                        xItemQtys[iItemQty].xV1, xLstRC[iRC].xCCompName, false));
                                }
                                else
                                {
                                    if (mLstRes.Contains(xLstRC[iRC].xCResID))
                                    {
                                        xLstResQ.Add(new ResQty(xItemQtys[iItemQty].xWFID9,
                                            xDistItems[iItem], "-", xLstRC[iRC].xCResID, xUsed,
                                            xItemQtys[iItemQty].xV1, xLstRC[iRC].xCCompName, true));
                                    }
                                }
                            }
                        }
                    }
                }

                // Expands the non-Direct rows in place. Its return value is not read here.
                xRecursive_CalcResQty(ref xLstResQ);
                return xLstResQ;
            }
            catch { return new List<ResQty>(); }
        }
        /// <summary>
        /// Repeats the same explosion for resources. Each pass expands the currently pending rows
        /// through their resource's compositions and appends the children, and a new pass runs
        /// while any pending row remains. Parent rows stay in the list, so intermediate resources
        /// appear alongside their children.
        /// </summary>
        public static bool xRecursive_CalcResQty(ref List<ResQty> xLstResQ)
        {
            try
            {
                // The pending rows are copied into a separate list, so appending to xLstResQ
                // inside the loops does not disturb the iteration.
                List<ResQty> xPendingLst = xLstResQ.FindAll(p => p.xCalculated == false);
                List<string> xLstResID = xPendingLst.Select(p => p.xResID).Distinct().ToList();
                for (int iRes = 0; iRes < xLstResID.Count; iRes++)
                {
                    List<ResQty> xLstPRes = xPendingLst.ToList().FindAll(p => p.xResID == xLstResID[iRes]);
                    List<string> xLstPComp = xLstPRes.Select(p => p.xCompName).Distinct().ToList();
                    for (int iPRC = 0; iPRC < xLstPComp.Count; iPRC++)
                    {
                        //Get Compositions
                        List<ResComposition> xLstRC = ResCompositions.xGetCompForRes(xLstResID[iRes], xLstPComp[iPRC]);
                        List<ResQty> xPendingResLst = xLstPRes.FindAll(p => p.xCompName == xLstPComp[iPRC]);

                        for (int iPRQty = 0; iPRQty < xPendingResLst.Count; iPRQty++)
                        {
                            // Rows are marked before expansion, so a resource with no compositions
                            // is simply marked and adds nothing. This is what lets chains end.
                            xPendingResLst[iPRQty].xCalculated = true;
                            //Loop For Compositions 
                            for (int iRC = 0; iRC < xLstRC.Count; iRC++)
                            {
                                double xUsed = 0;
                                double x = 0;
                                // Uses the same quantity formula as xCalcResQty, with the pending
                                // row's quantity in place of the item quantity.
                                x = xPendingResLst[iPRQty].xQuantity * xLstRC[iRC].xQuantity * xLstRC[iRC].xMFCoeff * xLstRC[iRC].xMFWastage;
                                if (xLstRC[iRC].xCResID.Substring(0, 3) != "105")
                                {
                                    xUsed = x;
                                }
                                else
                                {
                                    double xPileDist = 0, xPileLen = 0;
                                    // The pile split here uses the row's own xRDFrom and xRDTo
                                    // span, with the same rule and numbers as in xCalcResQty.
                                    double xMid = (xPendingResLst[iPRQty].xRDTo - xPendingResLst[iPRQty].xRDFrom) / 2 + xPendingResLst[iPRQty].xRDFrom;
                                    double xVer2 = Math.Abs((xPendingResLst[iPRQty].xRDTo - xPendingResLst[iPRQty].xRDFrom) / 2);
                                    if (Locations.GetDist(xPendingResLst[iPRQty].xWFID9.Substring(0, 3), xLstRC[iRC].xCResID, xMid, out xPileDist, out xPileLen))
                                    {
                                        if (xPileDist < xVer2)
                                        {
                                            double xTemp1 = xVer2 + xPileDist;
                                            double xTemp2 = xVer2 - xPileDist;
                                            double xTemp1Qty = x * xTemp1 / (xTemp1 + xTemp2);
                                            double xTemp2Qty = x * xTemp2 / (xTemp1 + xTemp2);
                                            xUsed = (xTemp1Qty * (xPileLen + xTemp1 / 2)) / 1000 + (xTemp2Qty * (xPileLen + xTemp2 / 2)) / 1000;
                                        }
                                        else
                                            xUsed = x * (xPileDist + xPileLen) / 1000;
                                    }
                                }
                                if (xLstRC[iRC].xCCompName != "Direct")
                                {
                                    // Children inherit the parent row's workfront, item and xV1,
                                    // so their demand stays attributed to the original item and
                                    // location.
                                    xLstResQ.Add(new ResQty(xPendingResLst[iPRQty].xWFID9,
                                        xPendingResLst[iPRQty].xItemID, "-", xLstRC[iRC].xCResID, xUsed,
                                        xPendingResLst[iPRQty].xV1, xLstRC[iRC].xCCompName, false));
                                }
                                else
                                {
                                    if (mLstRes.Contains(xLstRC[iRC].xCResID))
                                    {
                                        xLstResQ.Add(new ResQty(xPendingResLst[iPRQty].xWFID9,
                                            xPendingResLst[iPRQty].xItemID, "-", xLstRC[iRC].xCResID, xUsed,
                                            xPendingResLst[iPRQty].xV1, xLstRC[iRC].xCCompName, true));
                                    }
                                }
                            }
                        }
                    }
                }
                // Recursion stops once a pass leaves no pending rows, that is, when every chain
                // reaches a Direct line or a resource without compositions.
                if (xLstResQ.Exists(p => p.xCalculated == false))
                    xRecursive_CalcResQty(ref xLstResQ);
                // On an exception the method returns false and leaves in the list any rows already
                // appended.
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Keeps the tasks whose item belongs to a structure type's workfronts and whose workfront
        /// prefix matches one of those workfronts. Results are collected in structure-type order,
        /// and any exception returns an empty list.
        /// </summary>
        public static List<Task> xFilter_StrTask(List<Task> xLstTask)
        {
            List<Task> xFilteredLstTask = new List<Task>();
            try
            {
                //Get StTypes
                List<STType> xLstST = STTypes.xGetList();
                for (int iST = 0; iST < xLstST.Count; iST++)
                {
                    //Check type for structure exists in this list
                    List<string> xLStr = Structures.GetBySTTypeID3(xLstST[iST].xID, gCur.WFID3).Select(p => p.xId9).ToList();
                    List<string> xLstWF9 = STWFs.xGetListByLstStr(xLStr).Select(p => p.xWFID9).Distinct().ToList();
                    // Nine-character workfronts are reduced to distinct three-character prefixes,
                    // and tasks are later matched on their own prefix.
                    List<string> xLstWFID3 = xLstWF9.Select(p => p.Substring(0, 3)).Distinct().ToList();
                    //find for resource in xSTID
                    List<string> xLstItems = WFItems.xGetItemsForLstWF9(xLstWF9).Select(p => p.xID).ToList();
                    for (int iItem = 0; iItem < xLstItems.Count; iItem++)
                    {
                        List<Task> itemTasks = xLstTask.FindAll(p => p.xItemID == xLstItems[iItem]).ToList();
                        for (int iWF = 0; iWF < xLstWFID3.Count; iWF++)
                        {
                            //Check for WF
                            xFilteredLstTask.AddRange(itemTasks.FindAll(p => p.xWFID9.Substring(0, 3) == xLstWFID3[iWF]).ToList());
                        }
                    }
                }
                return xFilteredLstTask;
            }
            catch { return new List<Task>(); }
        }

        /// <summary>
        /// Loads the pending task list, keeps the tasks in the selected nine-character workfronts
        /// and labels each one. Any exception returns an empty list.
        /// </summary>
        public static List<Task> xTaskDetails1(ReportDef xDef)
        {
            try
            {
                List<Task> allTasks = xTaskDetailsList(xDef);
                allTasks = allTasks.FindAll(p => mLstWF9.Contains(p.xWFID9));
                for (int i = 0; i < allTasks.Count; i++)
                {
                    string xName = Resources.xGetNameFromID(allTasks[i].xItemID);
                    // Overwrites xxItemName on the task objects themselves, for example "X : 12 :
                    // 15" for a resource named X spanning 12 to 15.
                    allTasks[i].xxItemName = xName + " : " + allTasks[i].xKMtrFrom + " : " + allTasks[i].xKMtrTo;
                }
                return allTasks;
            }
            catch { return new List<Task>(); }
        }
        public static List<Task> xTaskDetailsList(ReportDef xDef)
        {
            return xGetTasksInRangeSP_MI_MW(xDef.xClubActivity, "ToDo");
        }
        #endregion

        #endregion
    }
}
