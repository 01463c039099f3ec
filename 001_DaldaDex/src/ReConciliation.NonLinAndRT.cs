/*
 * Reconciles non-linear tasks' reported quantities against their designed quantity and
 * work-complete records, and splits resource transfers into per-month buckets that feed processor
 * performance and linear-task reconciliation. Non-linear results go into each task's xLst_ReCon.
 * Transfer buckets go into mReConData.mLst_MoRT and processor results into
 * mReConData.mLst_ProcPer. xLoadMoRT must fill mLst_MoRT before xReConRT123 or xReConRT456_Lin
 * read it. Most methods catch exceptions and return an empty list, false or true instead of
 * throwing, so callers see no exception.
 */
using CQBClasses;
using DevExpress.Utils;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class ReConciliation
    {
        #region HelpFunctions
        /// <summary>
        /// Gathers the start and end chainages of the given tasks into one ascending list without
        /// repeats. A null list ends in the catch and yields an empty list.
        /// </summary>
        private static List<double> xGetDistCH(List<Task> xLstTask)
        {
            try
            {
                List<double> xLstPoints = new List<double>();
                xLstPoints.AddRange(xLstTask.Select(p => p.xRDFrom).ToList());
                xLstPoints.AddRange(xLstTask.Select(p => p.xRDTo).ToList());

                // Tasks spanning 0–5 and 5–10 give the points 0, 5, 5, 10, which become 0, 5, 10.
                return xLstPoints.Distinct().OrderBy(p => p).ToList();
            }
            catch
            {
                return new List<double>();
            }
        }
        /// <summary>
        /// Same as xGetDistCH but for work-complete records, with an explicit early return for an
        /// empty list.
        /// </summary>
        private static List<double> xGetDistWCCH(List<WorkComplete> xLstWC)
        {
            try
            {
                if (xLstWC.Count == 0)
                {
                    return new List<double> { };
                }
                List<double> xLstPoints = new List<double>();
                xLstPoints.AddRange(xLstWC.Select(p => p.xRDFrom).ToList());
                xLstPoints.AddRange(xLstWC.Select(p => p.xRDTo).ToList());

                return xLstPoints.Distinct().OrderBy(p => p).ToList();
            }
            catch
            {
                return new List<double>();
            }
        }
        #endregion
        #region ReCon(NonLin, Lin)
        #region ReCon_NonLin
        /// <summary>
        /// Reconciles every non-linear task in turn. Each result from ReCon_Ph_NonLin1 is ignored,
        /// and true is returned once the loop ends.
        /// </summary>
        private static bool ReCon_Ph_NonLin(string xPhID, string xMonth)
        {
           
            for (int i = 0; i < mReConData.mLst_NonLin_Tasks.Count; i++)
            {
                ReCon_Ph_NonLin1(xPhID, mReConData.mLst_NonLin_Tasks[i].xWF6ID, mReConData.mLst_NonLin_Tasks[i].xItemID ,mReConData.mLst_NonLin_Tasks[i].xSTID, xMonth);
            }
            return true;
        }
        /// <summary>
        /// Finds the non-linear task by item, workflow and sub-task keys and reconciles it. Returns
        /// false when no task matches, and shows the message and returns false on an exception.
        /// </summary>
        private static bool ReCon_Ph_NonLin1(string xPhID, string WFID9, string ItemID9, string xSTId, string xMonth)
        {
            try
            {
                // Find returns the first task with the three keys, so tasks sharing all three keys
                // are all resolved to that first entry.
                var xNLT = mReConData.mLst_NonLin_Tasks.Find(p => p.xItemID == ItemID9 && p.xWF6ID == WFID9 && p.xSTID == xSTId);
                if (xNLT == null)
                {
                    return false;
                }

                xReConST_SI_SW_SSt(xNLT, xPhID, xMonth);
                return true;
            }
            catch(Exception error)
            {
                MessageBox.Show(error.Message);
                return false;
            }
        }
        #region Help--------------------
       
        /// <summary>
        /// Builds a synthetic reconciled task from a work-complete record. The task carries zero
        /// planned quantity and the whole given quantity as actual, and is dated to the last day of
        /// the record's month. Returns false when that date can't be found; xT is then only partly
        /// filled.
        /// </summary>
        private static bool xAddUnKnownForWCNonLin(string xReConPhaseID, string xItemID, WorkComplete xWC, double xQuantity, out Task xT)
        {
            xT = new Task();
            try
            {
                xT.xPhaseID = xReConPhaseID;
                xT.xWFID9 = xWC.xWFID9;
                xT.xItemID = xItemID;
                string xDate = "";
                int xDay = 1;
                if (!CalenderDays.xGetLastDate(xWC.xMonth, out xDate, out xDay))
                {
                    return false;
                }
                xT.xDateFrom = xDate;
                xT.xDateTo = xDate;
                xT.xWDFrom = xDay;
                xT.xWDTo = xDay;
                xT.xRDFrom = xWC.xRDFrom;
                xT.xRDTo = xWC.xRDTo;
                xT.xKMtrFrom = xWC.xKMtrFrom;
                xT.xKMtrTo = xWC.xKMtrTo;
                // Planned quantity stays 0, so the whole amount shows up only as actual quantity.
                xT.xQuantity = 0;
                xT.xAQuantity = xQuantity;
                xT.xSTId = xWC.xSTId;
                xT.xIsComplete = true;
                xT.xRemark = "ByWorkComplete";
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
        #region ReCon_ST_SI_SW_SSt
        /// <summary>
        /// Spreads a non-linear task's designed quantity over its reported entries and appends the
        /// results to xLst_ReCon. Entries are scaled down when reports exceed the design. With a
        /// work-complete record, entries are scaled up or down to match the design exactly and
        /// marked complete. Returns true on every path, including a caught exception.
        /// </summary>
        private static bool xReConST_SI_SW_SSt(NonLinTasks xT, string xPhID, string xMonth)
        {
            try
            {

                // ToList copies only the list, so setting xAQuantity below also changes the task's
                // own report entries before they are copied.
                List<Task> xLstDPR = xT.xLst_DPR.ToList();
                string xItem = xT.xItemID;
                string xWF9 = xT.xWF6ID;
                string xStID = xT.xSTID;
                StQuant xQTY = xT.xDesSTQty;

                // With no reports, a work-complete record alone produces one synthetic task
                // holding the full designed quantity. Without one, nothing is added.
                if (xLstDPR.Count == 0)
                {
                    if (xT.xWorkComplete != null)
                    {

                        var xTNoDPR = new Task();
                        if (xAddUnKnownForWCNonLin(xPhID, xItem, xT.xWorkComplete, xQTY.xQuant, out xTNoDPR))
                        {
                            xTNoDPR.xUserId = "-";
                            xT.xLst_ReCon.Add(xTNoDPR);

                        }
                    }

                    return true;
                }


                // A designed quantity of zero or less with reports present adds nothing. The ratio
                // is the reported total over the design, e.g. reports 60 and 90 against 100 give
                // 1.5.
                if (xQTY.xQuant > 0)
                {

                    double xRatio = 1;
                    xRatio = xLstDPR.Select(p => p.xQuantity).Sum() / xQTY.xQuant;
                    if (xT.xWorkComplete == null)

                    {
                        // Reports below the design are kept as they are and stay incomplete, since
                        // the work is not finished.
                        if (xRatio < 1)
                        {
                            foreach (var iPDN in xLstDPR)
                            {
                                iPDN.xAQuantity = iPDN.xQuantity;
                                Task xTAct = new Task(iPDN);
                                xTAct.xIsComplete = false;
                                xTAct.xUserId = "-";
                                xT.xLst_ReCon.Add(xTAct);
                            }
                        }
                        else
                        {
                            // Reports of 60 and 90 against a design of 100 become 40 and 60, so
                            // the actual total equals the design.
                            foreach (var iPDN in xLstDPR)
                            {
                                iPDN.xAQuantity = iPDN.xQuantity / xRatio;
                                Task xTAct = new Task(iPDN);
                                xTAct.xIsComplete = false;
                                xTAct.xUserId = "-";
                                xT.xLst_ReCon.Add(xTAct);
                            }
                        }


                        return true;
                    }
                    // With a work-complete record, scaling also raises under-reports: reports 30
                    // and 20 against 100 give ratio 0.5 and actuals 60 and 40, all marked
                    // complete.
                    foreach (var iLT in xLstDPR)
                    {

                        iLT.xAQuantity = iLT.xQuantity / xRatio;
                        Task xTAct = new Task(iLT);
                        xTAct.xIsComplete = true;
                        xTAct.xUserId = "-";
                        xT.xLst_ReCon.Add(xTAct);

                    }
                }
                return true;

            }
            catch
            {
                return true;
            }
        }

        #endregion
        #endregion ReCon_NonLin
        #region ReCon_Lin

        #endregion
        #endregion
        #region ReCon(RT)
        #region Help RT
        /// <summary>
        /// Replaces the four invalid-transfer lists with new empty lists.
        /// </summary>
        private static void xReSetInValid_RT_List()
        {
            try
            {
                mLstRT_IVLoc = new List<ResTransfer>();
                mLstRT_IVRes = new List<ResTransfer>();
                mLstRT_IVWF = new List<ResTransfer>();
                mLstRT_IVWFItem = new List<ResTransfer>();
            }
            catch
            {

            }
        }
        #endregion
        #region Load
        /// <summary>
        /// Loads all resource transfers up to xMonth and groups them into one MoResTransfer per
        /// month. On an exception before the reset, mLst_MoRT keeps its old content. On an
        /// exception after it, mLst_MoRT is left partly filled.
        /// </summary>
        private static void xLoadMoRT(SqlConnection DBConn,string xMonth) //Based on Month;
        {
            try
            {
                var xLstRT = ResTransfers.DL_ALL(DBConn);
                // The first six characters of each date and xMonth are compared as integers, so
                // both must parse, or the whole load is abandoned.
                xLstRT = xLstRT.FindAll(p => Convert.ToInt32(p.xDate.Substring(0,6))<=Convert.ToInt32(xMonth) );
                // Style types 1–3 and 4–9 are separate groups. The transporter list (xProc3 not
                // "-") can hold the same transfers as either group.
                var xLstRT456 = xLstRT.FindAll(p => p.xxStyleType == "4" || p.xxStyleType == "5" || p.xxStyleType == "6" ||
                       p.xxStyleType == "7" || p.xxStyleType == "8" || p.xxStyleType == "9");
                var xLstRT123 = xLstRT.FindAll(p => p.xxStyleType == "1" || p.xxStyleType == "2" || p.xxStyleType == "3");
                var xLstRT_Transporter = xLstRT.FindAll(p=> p.xProc3!="-");
                mReConData.mLst_MoRT = new List<MoResTransfer>();

                // Months keep the order in which they first occur among the transfers, not sorted
                // order.
                List<string> xLstMonths = xLstRT.Select(p => p.xDate.Substring(0, 6)).Distinct().ToList();
                for (int i = 0; i < xLstMonths.Count; i++)
                {
                    List<ResTransfer> xLstRT456M = xLstRT456.FindAll(p => p.xDate.Substring(0, 6) == xLstMonths[i]);
                    List<ResTransfer> xLstRT123M = xLstRT123.FindAll(p => p.xDate.Substring(0, 6) == xLstMonths[i]);
                    List<ResTransfer> xLstRT_TransporterM = xLstRT_Transporter.FindAll(p=>p.xDate.Substring(0,6)==xLstMonths[i]);
                    // Transporter transfers are rebased onto the transporter resource before being
                    // stored; records whose resource is unknown drop out there.
                    xLstRT_TransporterM = xLoadMoResTrans_Transporter(xLstRT_TransporterM);
                    mReConData.mLst_MoRT.Add(new MoResTransfer(xLstMonths[i],xLstRT456M,xLstRT123M,xLstRT_TransporterM));
                    // Removing the month's records shrinks the working lists for later months;
                    // each month is handled exactly once because the list holds distinct months.
                    xLstRT456.RemoveAll(p => p.xDate.Substring(0, 6) == xLstMonths[i]);
                    xLstRT123.RemoveAll(p => p.xDate.Substring(0, 6) == xLstMonths[i]);
                    xLstRT_Transporter.RemoveAll(p => p.xDate.Substring(0, 6) == xLstMonths[i]);

                }
            }
            catch
            {

            }
        }
        private static List<ResTransfer> xGetTransportation123(TreeNode xNode)
        {
            try
            {
                return new List<ResTransfer>();
             }

            catch
            {
                return new List<ResTransfer>();
            }
        }
        /// <summary>
        /// Copies the style 4–9 transfers that have a transporter, grouped by resource and then by
        /// resource composition. Each copy is rebased so that xProc3 becomes the processor, the
        /// transporter resource becomes the resource, and the transport quantity becomes the
        /// quantity.
        /// </summary>
        private static List<ResTransfer> xGetTransportation456(MoResTransfer xMoRT, TreeNode xNode)
        {
            try
            {
                
                List<ResTransfer> xLstRT = new List<ResTransfer>();
                var xLstRT456= xMoRT.xLstRT456.FindAll( p=>p.xProc3!="-");
                
                List<string> xLstRes = xLstRT456.Select(p => p.xResID).Distinct().ToList();
                
                for (int i = 0; i < xLstRes.Count; i++)
                {
                    List<ResTransfer> xLstRTRes = xLstRT456.FindAll(p => p.xResID == xLstRes[i]);
                    List<string> xLstComp = xLstRTRes.Select(p => p.xResComp).Distinct().ToList();
                    for (int j = 0; j < xLstComp.Count; j++)
                    {
                        var xLstRTComp = xLstRTRes.FindAll(p => p.xResComp == xLstComp[j]);
                        for (int k = 0; k < xLstRTComp.Count; k++)
                        {
                            ResTransfer xRT = new ResTransfer(xLstRTComp[k]);
                            xRT.xProc1 = xRT.xProc3;
                            xRT.xResID = xRT.xTranResID;
                            xRT.xQuantity = xRT.xTransQty;
                            xLstRT.Add(xRT);
                        }
                    }
                }
                return xLstRT;
            }

            catch
            {
                return new List<ResTransfer>();
            }
        }
        /// <summary>
        /// Rebases transporter transfers onto their transporter resource, grouped by that resource.
        /// Transfers whose transporter resource isn't found by Resources.xGetByID are left out.
        /// </summary>
        private static List<ResTransfer> xLoadMoResTrans_Transporter(List<ResTransfer> xLstRT)
        {
            try
            {
                
                List<ResTransfer> xLstRTRes = new List<ResTransfer>();
                List<string> xLstTranRes = xLstRT.Select(p => p.xTranResID).Distinct().ToList();
                for (int i = 0; i < xLstTranRes.Count; i++)
                {
                    Resource xRes = new Resource();
                    if (Resources.xGetByID(xLstTranRes[i], out xRes))
                    {
                            string xUnitID = xRes.xUnitID;
                        var xLstRT1 = xLstRT.FindAll(p=>p.xTranResID==xLstTranRes[i]);
                        for (int j = 0; j < xLstRT1.Count; j++)
                        {
                            ResTransfer xT = new ResTransfer(xLstRT1[j]);
                            xT.xProc1 = xT.xProc3;
                            xT.xResID = xT.xTranResID;
                            // The quantity field is chosen by the unit's first three characters:
                            // "122" takes xxxMH, "131" takes xNo, any other takes xxxLeadDist. A
                            // unit ID shorter than three characters throws, and the whole result
                            // becomes empty.
                            if (xUnitID.Substring(0, 3) == "122")
                                xT.xQuantity = xT.xxxMH;
                            else if (xUnitID.Substring(0, 3) == "131")
                                xT.xQuantity = xT.xNo;
                            else
                                xT.xQuantity = xT.xxxLeadDist;
                            xLstRTRes.Add(xT);
                        }

                    }
                }
                return xLstRTRes;
            }
            catch
            {
                return new List<ResTransfer>();
            }
        }
        #endregion
        /// <summary>
        /// Rebuilds processor performance from scratch for every month bucket in mLst_MoRT, so
        /// xLoadMoRT must run first. Shows the error and returns false on an exception, leaving
        /// mLst_ProcPer partly rebuilt.
        /// </summary>
        public static bool xReConRT123(string xMonth)
        {
            try
            {
                mReConData.mLst_ProcPer.Clear();
                List<MoResTransfer> xLstRT123 = mReConData.mLst_MoRT;
                for (int k=0;k<xLstRT123.Count;k++)
                {
                    List<ResTransfer> xLstRT456 = xLstRT123[k].xLstRT456;
                    List<ResTransfer> xLstRT123M = xLstRT123[k].xLstRT123;
                    List<ResTransfer> xLstRT_Transporter = xLstRT123[k].xLstRT_Transporter;
                    // Processor IDs come from the style 4–9 xProc1, both ends of style 1–3
                    // transfers, and the rebased transporter processors. Duplicates are then
                    // removed.
                    List<string> xLstProcID = xLstRT456.Select(p => p.xProc1).ToList().Distinct().ToList();
                    xLstProcID.AddRange(xLstRT123M.Select(p => p.xProc1).ToList().Distinct().ToList());
                    xLstProcID.AddRange(xLstRT123M.Select(p => p.xProc2).ToList().Distinct().ToList());
                    xLstProcID.AddRange(xLstRT_Transporter.Select(p => p.xProc1).ToList().Distinct().ToList());
                    xLstProcID = xLstProcID.Distinct().ToList();
                    for (int i=0;i<xLstProcID.Count;i++)
                    {
                        var xProc = new Processor();
                        // IDs not found by Processors.xGetByID are skipped, so they get no
                        // performance entry.
                        if (Processors.xGetByID(xLstProcID[i], out xProc))
                        {
                            List<ResTransfer> xLstRT1 = xLstRT456.FindAll(p => p.xProc1 == xLstProcID[i]);
                            List<ResTransfer> xLstRT2 = xLstRT456.FindAll(p => p.xProc3 == xLstProcID[i]);
                            List<ResTransfer> xLstRT3 = xLstRT123M.FindAll(p => p.xProc1 == xLstProcID[i]);
                            List<ResTransfer> xLstRT4 = xLstRT123M.FindAll(p => p.xProc2 == xLstProcID[i]);
                            List<ResTransfer> xLstRT5 = xLstRT123M.FindAll(p => p.xProc3 == xLstProcID[i]);
                            List<ResTransfer> xLstRT_Tran = xLstRT_Transporter.FindAll(p=>p.xProc1==xLstProcID[i]);
                            List<ResStock> xLstSt = new List<ResStock>();
                            List<ResStock> xLstStSch = new List<ResStock>();
                            // Stock is read for the xMonth argument, while the transfers passed
                            // alongside come from the bucket's own month.
                            ResStocks.xGetStock(xLstProcID[i], xMonth, out xLstSt, out xLstStSch);
                            var xProcPerByMonth = xRT_ProcProcessor_Month(xProc, mReConData.mLst_MoRT[k].xMonth, xLstRT1,xLstRT2,xLstRT3,xLstRT4,xLstRT5,xLstRT_Tran, xLstSt, xLstStSch);
                            var xProcPer = mReConData.mLst_ProcPer.Find(p => p.xProcID == xLstProcID[i]);
                            if (xProcPer == null)
                            {
                                xProcPer = new ProcPerformance(xLstProcID[i]);
                                mReConData.mLst_ProcPer.Add(xProcPer);
                            }                        
                            // Any earlier result for the same processor and month is replaced, so
                            // each processor holds at most one entry per month.
                            xProcPer.xLstMoProcPerformance.RemoveAll(p => p.xMonth == mReConData.mLst_MoRT[k].xMonth);
                            xProcPer.xLstMoProcPerformance.Add(xProcPerByMonth);
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// For each month bucket, matches style 4–9 transfers to linear tasks by item ID, workflow
        /// and composition, and hands each matching group with its reconciled tasks to
        /// xReConRT456ItemComp. Exceptions end the whole pass silently.
        /// </summary>
        private static void xReConRT456_Lin()
        {
            try
            {
                for (int i =0;i<mReConData.mLst_MoRT.Count;i++)
                {
                    var xMoRT = mReConData.mLst_MoRT[i];
                    // Only item IDs that start with "1" are grouped, in three levels: the first 3
                    // characters, then 6, then 9. Item IDs shorter than nine characters cannot
                    // match at the last level and are left out.
                    List<string> xLstItem6 = xMoRT.xLstRT456.Select(P=>P.xItemID).Distinct().ToList().FindAll(p=>p.Length >= 9 && p.Substring(0,1)=="1");
                    List<string> xLstItemID3 = xLstItem6.Select(p=>p.Substring(0,3)).Distinct().ToList();
                    for (int j=0;j<xLstItemID3.Count;j++)
                    {
                        var xLstRT = xMoRT.xLstRT456.FindAll(p=>p.xItemID.StartsWith(xLstItemID3[j], StringComparison.Ordinal));
                        if (xLstRT.Count==0)
                        {
                            continue;
                        }
                        List<string> xLstItemID6 = xLstItem6.FindAll(p=>p.Substring(0,3)==xLstItemID3[j]).Select(p=>p.Substring(0,6)).Distinct().ToList();
                        for (int k = 0; k < xLstItemID6.Count; k++)
                        {
                            var xLstRT1 = xLstRT.FindAll(p => p.xItemID.StartsWith(xLstItemID6[k], StringComparison.Ordinal));
                            if (xLstRT1.Count == 0)
                            {
                                continue;
                            }
                            // xLstItemID holds whole item IDs rather than nine-character prefixes.
                            List<string> xLstItemID = xLstItem6.FindAll(p=>p.Substring(0,6)==xLstItemID6[k]).Distinct().ToList();
                            for (int l = 0; l < xLstItemID.Count; l++)
                            {
                                // Because each whole item ID is compared with a nine-character
                                // prefix, only transfers whose item ID is exactly nine characters
                                // long are selected.
                                var xLstRT2 = xLstRT1.FindAll(p => p.xItemID.Length >= 9 && p.xItemID.Substring(0, 9) == xLstItemID[l]);
                                if (xLstRT2.Count == 0)
                                {
                                    continue;
                                }
                                List<Task> xLstLineTasks = new List<Task>();
                                // Every linear task with the same item ID is handled separately,
                                // each with its own reconciled task list.
                                List<LinTasks> xLstLinTasks = mReConData.mLst_Lin_Tasks.FindAll(p => p.xItemID == xLstItemID[l]);
                                for (int m=0; m < xLstLinTasks.Count; m++)
                                {
                                    xLstLineTasks = xLstLinTasks[m].xLst_ReCon;
                                    List<string> xLstComp = xLstRT2.Select(p => p.xItemComp).Distinct().ToList();
                                    for (int n = 0; n < xLstComp.Count; n++)
                                    {
                                        var xTs = xLstLineTasks.FindAll(p => p.xCompositionName == xLstComp[n]);
                                        // Transfers are narrowed to the composition and to the
                                        // linear task's workflow. Tasks are narrowed by
                                        // composition name only.
                                        xReConRT456ItemComp(xLstRT2.FindAll(p => p.xItemComp == xLstComp[n] 
                                        && p.xWFID9==xLstLinTasks[m].xWF9ID), xTs);

                                    }

                                }
                            }
                            
                        }
                    }

                }
            }
            catch
            {

            }

        }
        #endregion
    }
}
