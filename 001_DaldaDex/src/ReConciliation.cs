/*
 * Loads progress tasks up to a given month into NonLinTasks groups on the shared mReConData. It
 * then checks resource transfer records against those groups and the resource compositions, giving
 * each mismatch a remark and collecting it in static invalid lists. The loaders group tasks by
 * workflow, item and composition name, which is used as the structure ID, and attach the matching
 * quantity and work-complete entries. They report any failure as false rather than throwing. The
 * RT456 validators first clear their own item prefix from the shared invalid lists, '1' for linear
 * and '2' for non-linear, before refilling them. xValidateDPR loads first and then dispatches on
 * the phase type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;

namespace DaldaDex
{
    public partial class ReConciliation
    {
        /// <summary>
        /// Creates one NonLinTasks per distinct composition name among the item's tasks for WFID9.
        /// A group is created only when STWFs lists WFID9 among the workflows of that structure
        /// under gCur.WFID3. Entries are appended without removing earlier ones that have the same
        /// structure, item and workflow. On any exception it returns false, and groups added before
        /// the failure stay in mReConData.mLst_NonLin_Tasks.
        /// </summary>
        private static bool xLoadDPRData_SI_SWF_NonLin(SqlConnection DBConn, string xPhID, string WFID9, string xItemID9, string xMonth)
        {
            try
            {
                int xxMonth2 = Convert.ToInt32(xMonth);
                // Keeps progress up to and including the month. The task date and xMonth must be numeric
                // strings, otherwise Convert throws and the method returns false.
                List<CQBClasses.Task> xLstSTWFTasks = MultiTasks.DL_SI_SWF(DBConn, xPhID, xItemID9, WFID9).FindAll(p => Convert.ToInt32(p.xDateFrom.Substring(0, 6)) <= xxMonth2);

                // Design quantities for the phase, narrowed to this item; each group later picks
                // the entry whose xStId9 equals its composition name.
                List<CQBClasses.StQuant> xLstSTType = StQuants.GetListByPhase().FindAll(p => p.xItemId9Or12 == xItemID9);

                // Work-complete entries for the month and this item, matched to groups through
                // xSTId.
                List<CQBClasses.WorkComplete> xLstWC = WorkCompletes.xGetLst_Month_NonLin(xMonth).FindAll(p => (p.xItemID == xItemID9));

                // Tasks with composition names A, A, B give two candidate groups, A and B.
                List<string> xLstStID = xLstSTWFTasks.Select(p => p.xCompositionName).Distinct().ToList();

                for (int i = 0; i < xLstStID.Count; i++)
                {
                    if (STWFs.xGetListByStID9(gCur.WFID3, xLstStID[i]).Select(p => p.xWFID9).Contains(WFID9))
                    {
                        CQBClasses.NonLinTasks xT = new CQBClasses.NonLinTasks(xLstStID[i], WFID9, xItemID9);

                        xT.xLst_DPR = xLstSTWFTasks.FindAll(p => p.xCompositionName == xLstStID[i]);

                        // Find returns null when nothing matches, so xDesSTQty and xWorkComplete
                        // on a group may be null.
                        xT.xDesSTQty = xLstSTType.Find(p => p.xStId9 == xLstStID[i]);

                        xT.xWorkComplete = xLstWC.Find(p => p.xSTId == xLstStID[i]);

                        mReConData.mLst_NonLin_Tasks.Add(xT);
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
        /// Multi-item, multi-workflow form of the loader above. Before adding a group, it removes
        /// any existing group with the same structure, item and workflow, so loading overlapping
        /// inputs again replaces entries instead of duplicating them. Tasks whose item is not
        /// registered for their workflow are not grouped. Instead they are reported in
        /// mLst_DPR_IV_Lin.
        /// </summary>
        private static bool xLoadDPRData_MI_MWF_NonLin(SqlConnection DBConn, string xPhID, List<string> xLstItemID9, List<string> xLstWFID6, string xMonth)
        {
            try
            {
                int xxMonth2 = Convert.ToInt32(xMonth);
                List<CQBClasses.Task> xLstMWFTasks = MultiTasks.DL_MI_MWF(DBConn, xPhID, xLstItemID9, xLstWFID6).FindAll(p => Convert.ToInt32(p.xDateFrom.Substring(0, 6)) <= xxMonth2);

                // LstWFID6 holds the distinct xWFID9 values found on the tasks, so each workflow
                // in it has at least one task.
                List<string> LstWFID6 = xLstMWFTasks.Select(p => p.xWFID9).Distinct().ToList();

                // Unlike the single-item loader, these lists are not filtered by item here; the
                // loop narrows them per workflow and per item instead.
                List<CQBClasses.StQuant> xLstSTType = StQuants.GetListByPhase();
                List<CQBClasses.WorkComplete> xLstWC = WorkCompletes.xGetLst_Month_NonLin(xMonth);

                for (int i = 0; i < LstWFID6.Count; i++)
                {
                    List<CQBClasses.Task> xLstT = xLstMWFTasks.FindAll(p => p.xWFID9 == LstWFID6[i]);
                    // Each FindAll followed by RemoveAll of the same predicate moves the matching
                    // rows into the local group and out of the source. Every task, quantity and
                    // work-complete row is therefore handled under at most one workflow, and later
                    // searches scan shorter lists.
                    xLstMWFTasks.RemoveAll(p => p.xWFID9 == LstWFID6[i]);

                    List<CQBClasses.StQuant> xLstST = xLstSTType.FindAll(p => p.xWFID9 == LstWFID6[i]);
                    xLstSTType.RemoveAll(p => p.xWFID9 == LstWFID6[i]);

                    List<CQBClasses.WorkComplete> xLstWC2 = xLstWC.FindAll(p => p.xWFID9 == LstWFID6[i]);
                    xLstWC.RemoveAll(p => p.xWFID9 == LstWFID6[i]);

                    List<string> LstItemID9 = xLstT.Select(p => p.xItemID).Distinct().ToList();

                    // Items registered for this workflow; a task item not in this list is treated
                    // as invalid for the workflow.
                    List<string> xLstItemIDForWF = WFItems.GetLstItemIDForWFID9(LstWFID6[i]);

                    // Structure IDs linked to this workflow. Composition names outside this list
                    // are skipped without any report.
                    List<string> xLstSTID = STWFs.xGetListByWFID9(LstWFID6[i]).Select(p => p.xSTID9).ToList();

                    if (xLstT.Count > 0)
                    {
                        for (int j = 0; j < LstItemID9.Count; j++)
                        {
                            List<CQBClasses.Task> xLstShortT = xLstT.FindAll(p => p.xItemID == LstItemID9[j]);
                            // Removing the item's tasks here keeps xLstT shrinking as the item
                            // loop advances.
                            xLstT.RemoveAll(p => p.xItemID == LstItemID9[j]);

                            if (xLstItemIDForWF.Contains(LstItemID9[j]))
                            {
                                List<CQBClasses.StQuant> xLstSTQ = xLstST.FindAll(p => p.xItemId9Or12 == LstItemID9[j]);
                                xLstST.RemoveAll(p => p.xItemId9Or12 == LstItemID9[j]);

                                List<CQBClasses.WorkComplete> xLstSTWC = xLstWC2.FindAll(p => p.xItemID == LstItemID9[j]);
                                xLstWC2.RemoveAll(p => p.xItemID == LstItemID9[j]);

                                if (xLstShortT.Count > 0)
                                {
                                    List<string> xLstStID = xLstShortT.Select(p => p.xCompositionName).Distinct().ToList();

                                    for (int k = 0; k < xLstStID.Count; k++)
                                    {
                                        if (xLstSTID.Contains(xLstStID[k]))
                                        {
                                            CQBClasses.NonLinTasks xT = new CQBClasses.NonLinTasks(xLstStID[k], LstWFID6[i], LstItemID9[j]);

                                            xT.xLst_DPR = xLstShortT.FindAll(p => p.xCompositionName == xLstStID[k]);

                                            xT.xDesSTQty = xLstSTQ.Find(p => p.xStId9 == xLstStID[k]);

                                            xT.xWorkComplete = xLstSTWC.Find(p => p.xSTId == xLstStID[k]);

                                            // Removing the same structure, item and workflow key
                                            // first keeps at most one group per key in the shared
                                            // list.
                                            mReConData.mLst_NonLin_Tasks.RemoveAll(p => p.xSTID == xLstStID[k] && p.xItemID == LstItemID9[j] && p.xWF6ID == LstWFID6[i]);

                                            mReConData.mLst_NonLin_Tasks.Add(xT);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                for (int k = 0; k < xLstShortT.Count; k++)
                                {
                                    // Each copy gets the "InValid WF-Item" remark and goes into
                                    // the linear invalid-DPR list, even though it comes from this
                                    // non-linear load.
                                    CQBClasses.Task xT = new CQBClasses.Task(xLstShortT[k]);
                                    xT.xRemark = "InValid WF-Item";
                                    mReConData.mLst_DPR_IV_Lin.Add(xT);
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

        //All ReConciliation Functions

        public static bool xValidateRT456_Lin()
        {
            try
            {
                // xPhase supplies only the name shown in the confirmation prompt.
                var xPhase = new CQBClasses.Phase();

                // Only entries whose item ID starts with "1" are cleared. With items "1A" and "2B"
                // in the list, "1A" is removed and "2B" stays for the non-linear validator.
                mLstRT_IVLoc.RemoveAll(p => p.xItemID.Substring(0, 1) == "1");
                mLstRT_IVRes.RemoveAll(p => p.xItemID.Substring(0, 1) == "1");

                for (int i = 0; i < mReConData.mLst_Lin_Tasks.Count; i++)
                {
                    var xT = mReConData.mLst_Lin_Tasks[i];

                    List<CQBClasses.Task> xLstTasks = xT.xLst_DPR;

                    // Resource transfers recorded for this group's item and workflow.
                    List<CQBClasses.ResTransfer> xLstProdRTs = mReConData.xGetAllRT456_Item_WF6(xT.xItemID, xT.xWF9ID);

                    List<string> xLstItemComp = xLstProdRTs.Select(p => p.xItemComp).Distinct().ToList();

                    for (int j = 0; j < xLstItemComp.Count; j++)
                    {
                        var xLstTasks2 = xLstTasks.FindAll(p => p.xCompositionName == xLstItemComp[j]);

                        var xLstProdRT = xLstProdRTs.FindAll(p => p.xItemComp == xLstItemComp[j]);

                        List<CQBClasses.ResComposition> xLstComp = new List<CQBClasses.ResComposition>();
                        ResCompositions.xGetByItemIDAndComp(xT.xItemID, xLstItemComp[j], out xLstComp);

                        // Transfers are compared only with tasks on the same date string, so a
                        // transfer dated on a day with no task under its composition name always
                        // fails the location check.
                        var xLstDates = xLstProdRT.Select(p => p.xDate).Distinct().ToList();

                        for (int k = 0; k < xLstDates.Count; k++)
                        {
                            var xxLstTasks = xLstTasks2.FindAll(p => p.xDateFrom == xLstDates[k]);
                            var xxLstProdRT = xLstProdRT.FindAll(p => p.xDate == xLstDates[k]);

                            for (int m = 0; m < xxLstProdRT.Count; m++)
                            {
                                var xT1 = xxLstProdRT[m];


                                // The transferred resource must appear as xCResID in the
                                // compositions for this item and composition name. Otherwise the
                                // transfer fails as a resource relation and its location is not
                                // checked.
                                if (xLstComp.Exists(p => p.xCResID == xT1.xResID))
                                {
                                    // Location passes when some task that day covers xRD
                                    // inclusively. For a task spanning 100 to 200, xRD 200 passes
                                    // and xRD 201 fails.
                                    if (!xxLstTasks.Exists(p => p.xRDFrom <= xT1.xRD && xT1.xRD <= p.xRDTo))
                                    {
                                        // The flag and remark are set on the transfer object
                                        // itself, so anything else holding the same object sees
                                        // xxValid false.
                                        xT1.xxValid = false;
                                        xT1.xRemark1 = "InValid Location";
                                        mLstRT_IVLoc.Add(xT1);
                                    }
                                }
                                else
                                {
                                    xT1.xxValid = false;
                                    xT1.xRemark1 = "InValid Resource Resource Relation";
                                    mLstRT_IVRes.Add(xT1);
                                }
                            }
                        }
                    }

                }

                // The linear result is rebuilt from scratch with resource failures first and
                // location failures after, replacing any earlier list.
                mReConData.mLst_RT_IV_Lin = mLstRT_IVRes.FindAll(p => p.xItemID.Substring(0, 1) == "1");
                mReConData.mLst_RT_IV_Lin.AddRange(mLstRT_IVLoc.FindAll(p => p.xItemID.Substring(0, 1) == "1"));

                // The counts cover whole lists, so entries with prefix "2" left by the non-linear
                // validator also trigger this prompt.
                if (mLstRT_IVRes.Count > 0 || mLstRT_IVLoc.Count > 0)
                {
                    // Answering No returns false. Yes returns true and leaves the flagged entries
                    // in the lists.
                    if (MessageBox.Show("Validate RT " + xPhase.xName + " Failed,Invalid Data Will be Deleted, Do You Wish To Continue?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return false;
                    }
                }

                return true;
            }
            catch(Exception ex)
            {
                // Exceptions are shown to the user here; the non-linear validator returns false
                // without a message.
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Non-linear counterpart of xValidateRT456_Lin. A transfer's location passes only when its
        /// xRD equals some task's xRDFrom on the same date, not when it falls inside a range. It
        /// also clears and reports the workflow and workflow-item invalid lists for prefix "2",
        /// which this method does not fill itself.
        /// </summary>
        public static bool xValidateRT456_NonLin()
        {
            try
            {

                var xPhase = new CQBClasses.Phase();

                mLstRT_IVLoc.RemoveAll(p => p.xItemID.Substring(0, 1) == "2");
                mLstRT_IVRes.RemoveAll(p => p.xItemID.Substring(0, 1) == "2");
                mLstRT_IVWF.RemoveAll(p => p.xItemID.Substring(0, 1) == "2");
                mLstRT_IVWFItem.RemoveAll(p => p.xItemID.Substring(0, 1) == "2");
                
                for (int i = 0; i < mReConData.mLst_NonLin_Tasks.Count; i++)
                {
                    var xT = mReConData.mLst_NonLin_Tasks[i];

                    string xItemID = xT.xItemID;
                    string xWFID = xT.xWF6ID;
                    string xSTID = xT.xSTID;

                    List<CQBClasses.Task> xLstTasks = xT.xLst_DPR;

                    List<CQBClasses.ResTransfer> xLstProdRTs = mReConData.xGetAllRT456_STID(xSTID, xWFID, xItemID);

                    // Groups with no transfers contribute nothing, so their composition lookups
                    // are skipped.
                    if (xLstProdRTs.Count == 0) { continue; }

                    List<string> xLstItemComp = xLstProdRTs.Select(p => p.xItemComp).Distinct().ToList();

                    for (int j = 0; j < xLstItemComp.Count; j++)
                    {
                        var xLstTasks2 = xLstTasks.FindAll(p => p.xCompositionName == xLstItemComp[j]);

                        var xLstProdRT = xLstProdRTs.FindAll(p => p.xItemComp == xLstItemComp[j]);

                        List<CQBClasses.ResComposition> xLstComp = new List<CQBClasses.ResComposition>();
                        ResCompositions.xGetByItemIDAndComp(xItemID, xLstItemComp[j], out xLstComp);

                        var xLstDates = xLstProdRT.Select(p => p.xDate).Distinct().ToList();

                        for (int k = 0; k < xLstDates.Count; k++)
                        {
                            var xxLstTasks = xLstTasks2.FindAll(p => p.xDateFrom == xLstDates[k]);
                            var xxLstProdRT = xLstProdRT.FindAll(p => p.xDate == xLstDates[k]);

                            for (int m = 0; m < xxLstProdRT.Count; m++)
                            {
                                var xT1 = xxLstProdRT[m];

                                if (xLstComp.Exists(p => p.xCResID == xT1.xResID))
                                {
                                    // For a task with xRDFrom 150, only xRD 150 passes; 151 is
                                    // flagged with "InValid Date - Location".
                                    if (!xxLstTasks.Exists(p => p.xRDFrom == xT1.xRD))
                                    {
                                        xT1.xxValid = false;
                                        xT1.xRemark1 = "InValid Date - Location";
                                        mLstRT_IVLoc.Add(xT1);
                                    }
                                }
                                else
                                {
                                    xT1.xxValid = false;
                                    xT1.xRemark1 = "InValid Resource Resource Relation";
                                    mLstRT_IVRes.Add(xT1);
                                }
                            }
                        }
                    }
                }

                // The result lists location failures first, then resource, workflow and
                // workflow-item failures.
                mReConData.mLst_RT_IV_NonLin = mLstRT_IVLoc.FindAll(p => p.xItemID.Substring(0, 1) == "2");
                mReConData.mLst_RT_IV_NonLin.AddRange(mLstRT_IVRes.FindAll(p => p.xItemID.Substring(0, 1) == "2"));
                mReConData.mLst_RT_IV_NonLin.AddRange(mLstRT_IVWF.FindAll(p => p.xItemID.Substring(0, 1) == "2"));
                mReConData.mLst_RT_IV_NonLin.AddRange(mLstRT_IVWFItem.FindAll(p => p.xItemID.Substring(0, 1) == "2"));
                
                // As in the linear form, entries with prefix "1" in these lists also trigger the
                // prompt.
                if (mLstRT_IVRes.Count > 0 || mLstRT_IVLoc.Count > 0 || mLstRT_IVWF.Count > 0 || mLstRT_IVWFItem.Count > 0)
                {
                    if (MessageBox.Show("Validate RT " + xPhase.xName + " Failed,Invalid Data Will be Deleted, Do You Wish To Continue?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return false;
                    }
                }

                return true;
            }
            catch
            {
                // Failures return false silently, so the caller cannot tell an exception from the
                // user answering No.
                return false;
            }
        }

        public static bool xValidateRT123_Consumption ()
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        public static List<CQBClasses.ResTransfer> xValidateRT123_Transfer(List<CQBClasses.ResTransfer> xLstRT_C, List<CQBClasses.ResTransfer> xLstRT_P123)
        {
            try
            {
                return new List<CQBClasses.ResTransfer>();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return new List<CQBClasses.ResTransfer>();
            }
        }

        /// <summary>
        /// Groups consumption transfers by resource and then by resource composition. Each pair is
        /// checked once against the production transfers. When no production composition includes
        /// the pair, every consumption transfer of that pair goes into the returned list. For
        /// resource R with compositions C1 and C2, where only C1 is found in production, the C2
        /// transfers are returned. An empty consumption list gives an empty result. An exception
        /// also gives an empty list after a message, which the caller sees the same as "nothing
        /// invalid".
        /// </summary>
        public static List<CQBClasses.ResTransfer> xValidateRT123(List<CQBClasses.ResTransfer> xLstRT_C, List<CQBClasses.ResTransfer> xLstRT_P123)
        {
            try
            {
                List<CQBClasses.ResTransfer> xLstIV = new List<CQBClasses.ResTransfer>();
                List<string> xLstRes = xLstRT_C.Select(p => p.xResID).Distinct().ToList();
                for (int i = 0; i < xLstRes.Count; i++)
                {
                    List<CQBClasses.ResTransfer> xLstRT1 = xLstRT_C.FindAll(p => p.xResID == xLstRes[i]);

                    List<string> xLstComp = xLstRT1.Select(p => p.xResComp).Distinct().ToList();

                    for (int j = 0; j < xLstComp.Count; j++)
                    {
                        List<CQBClasses.ResTransfer> xLstRT2 = xLstRT1.FindAll(p => p.xResComp == xLstComp[j]);

                        if (!xValidateRT_ForResComp_1(xLstRes[i], xLstComp[j], xLstRT_P123))
                        {
                            xLstIV.AddRange(xLstRT2);
                        }
                        
                    }
                }

                return xLstIV;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return new List<CQBClasses.ResTransfer>();
            }
        }

        /// <summary>
        /// Returns true as soon as any distinct production resource and composition pair has a
        /// composition row whose xCResID and xCCompName equal the given resource and composition.
        /// An empty production list, no match, or an exception returns false. xGetCompForRes is
        /// called once per production pair, and xValidateRT123 calls this once per consumption
        /// pair, so lookups multiply with both list sizes.
        /// </summary>
        public static bool xValidateRT_ForResComp_1(string xResID, string xComp, List<CQBClasses.ResTransfer> xLstRTProd123)
        {
            try
            {
                List<string> xLstProdResID = xLstRTProd123.Select(p => p.xResID).Distinct().ToList();

                for (int i = 0; i < xLstProdResID.Count; i++)
                {
                    List<string> xLstProdResComp = xLstRTProd123.FindAll(p => p.xResID == xLstProdResID[i]).Select(p => p.xResComp).Distinct().ToList();

                    for (int j = 0; j < xLstProdResComp.Count; j++)
                    {
                        if (ResCompositions.xGetCompForRes(xLstProdResID[i], xLstProdResComp[j]).Exists(p => p.xCResID == xResID && p.xCCompName == xComp))
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Performs the same membership check as xValidateRT_ForResComp_1, here on a list of
        /// production transfers named for RT456.
        /// </summary>
        public static bool xValidateRT_ForResComp_2(string xResID, string xComp, List<CQBClasses.ResTransfer> xLstRTProd456)
        {
            try
            {
                List<string> xLstResID = xLstRTProd456.Select(p => p.xResID).Distinct().ToList();

                for (int i = 0; i < xLstResID.Count; i++)
                {
                    List<string> xLstResComp = xLstRTProd456.FindAll(p => p.xResID == xLstResID[i]).Select(p => p.xResComp).Distinct().ToList();

                    for(int j =0; j < xLstResComp.Count; j++)
                    {
                        if (ResCompositions.xGetCompForRes(xLstResID[i], xLstResComp[j]).Exists(p => p.xCResID == xResID && p.xCCompName == xComp))
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Loads the month's task data and then runs the validation for the phase type. Type "1"
        /// uses the linear check and type "2" the non-linear one with the phase ID. Any other type
        /// returns true once the load succeeds, and any exception returns false.
        /// </summary>
        public static bool xValidateDPR(SqlConnection DBConn, CQBClasses.Phase xPhase, string xMonth, bool xReConDPR)
        {
            try
            {
                 // Validation runs only when the data loads.
                 if (!xLoadDPRData_All(DBConn, xPhase, xMonth, xReConDPR)) { return false; }

                if (xPhase.xType == "1")
                {
                    if (!xValidateDPR_Lin()) { return false; }
                }
                if (xPhase.xType == "2")
                {
                    if (!xValidateDPR_NonLin(xPhase.xID)) { return false; }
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
