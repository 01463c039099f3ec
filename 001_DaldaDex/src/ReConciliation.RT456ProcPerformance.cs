/*
 * Reconciles resource transfers against planned and actual task quantities, and totals a
 * processor's monthly production and consumption. The non-linear pass walks the shared mReConData
 * month lists and narrows transfers by xSTID, work front, item and composition. It hands each
 * group to xReConRT456ItemComp, which splits it by composition link and date and lets
 * xReConRT456ByDay write reconciled quantities onto the transfer objects in place, then adds one
 * summary row per component to mLst_RT_ReCon_Summary_456. The processor methods sum transfers by
 * resource and component and derive each consumed pair's expected quantity from production through
 * ResCompositions child factors. The remaining methods write a processor's consumption to a
 * comma-separated file and fill DPR and transfer workbooks phase by phase.
 */
using DrareRel;
using DevExpress.Spreadsheet;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace DaldaDex
{
    public partial class ReConciliation
    {
        /// <summary>
        /// Nests five groupings (month, xSTID, xWFID9, xItemID, xItemComp), each level built with
        /// Distinct over the rows of the level above and FindAll to narrow them, so every group
        /// passed on shares all five keys. Any exception is swallowed by the empty catch, which
        /// ends the whole pass; groups already processed keep the values written to them.
        /// </summary>
        static void xReConRT456_NonLin()
        {
            try
            {
                List<MoResTransfer> xLstMoRT = mReConData.mLst_MoRT;
                for (int i1 = 0; i1 < xLstMoRT.Count; ++i1)
                {
                    var xMoRT = xLstMoRT[i1];
                    var xMonth = mReConData.mLst_MoRT[i1].xMonth;
                    var xLstSTID9 = xMoRT.xLstRT456.Select(row => row.xSTID).Distinct().ToList(); // STID9 List
                    for (int i = 0; i < xLstSTID9.Count; ++i)
                    {
                        var xLstSTID9RT = xMoRT.xLstRT456.FindAll(row => row.xSTID == xLstSTID9[i]);
                        var xLstWF6 = xLstSTID9RT.Select(row => row.xWFID9).Distinct().ToList(); // WF6 List
                        for (int k = 0; k < xLstWF6.Count; ++k)
                        {
                            var xLstWFRT = xLstSTID9RT.FindAll(row => row.xWFID9 == xLstWF6[k]); // Into New List
                            var xLstItemID9 = xLstWFRT.Select(row => row.xItemID).Distinct().ToList(); // ItemID9 List

                            for (int j = 0; j < xLstItemID9.Count; ++j)
                            {
                                var xLstItemID9RT = xLstWFRT.FindAll(row => row.xItemID == xLstItemID9[j]); // Into New List
                                // List.Find returns the first task matching both work front and
                                // item; when none matches, the transfers of that item are skipped
                                // and get no reconciled quantities.
                                var xNonLinTask = mReConData.mLst_NonLin_Tasks.Find(row => row.xWF6ID == xLstWF6[k] && row.xItemID == xLstItemID9[j]);

                                if (xNonLinTask != null)
                                {
                                    var xLstComp = xLstItemID9RT.Select(row => row.xItemComp).Distinct().ToList(); // Comp List
                                    // Tasks are kept by comparing the first six date characters
                                    // (yyyyMM) to the month.
                                    var xLstReConTask = xNonLinTask.xLst_DPR.FindAll(row => row.xDateFrom.Substring(0, 6) == xMonth);
                                    for (int l = 0; l < xLstComp.Count; ++l)
                                    {
                                        var xLstReConTaskItemComp = xLstReConTask.FindAll(row => row.xCompositionName == xLstComp[l]);
                                        var xLstRTItemComp = xLstItemID9RT.FindAll(row => row.xItemComp == xLstComp[l]).ToList(); // Into New List
                                        // The callee receives only this composition's transfers
                                        // and this month's tasks with the same composition name;
                                        // it splits them further by composition link and date.
                                        xReConRT456ItemComp(xLstRTItemComp, xLstReConTaskItemComp);

                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }//xReConRT456_NonLin
        /// <summary>
        /// Expects rows that share item, composition and work front, so the first row supplies all
        /// three keys. An empty list, or a failed work front, resource or composition lookup,
        /// returns with nothing written.
        /// </summary>
        static void xReConRT456ItemComp(List<ResTransfer> xLstRT, List<Task> xLstReConTask)
        {
            try
            {
                if (xLstRT.Count == 0) return;
                string xItemID = xLstRT[0].xItemID;
                string xItemComp = xLstRT[0].xItemComp;
                string xWFID = xLstRT[0].xWFID9;
                WorkFront xWF = new WorkFront();
                if (!WorkFronts.xGetByID(xWFID, out xWF)) return;
                Resource xRes = new Resource();
                if (!Resources.xGetByID(xItemID, out xRes)) return;
                List<ResComposition> xLstResComposite = new List<ResComposition>(); // Composition Lks
                if (!ResCompositions.xGetByItemIDAndComp(xItemID, xItemComp, out xLstResComposite)) return;
                for (int i = 0; i < xLstResComposite.Count; ++i)
                {
                    // Each composition link names a child resource and component; only transfers
                    // of that resource and component are reconciled under it, and links with no
                    // such transfers are skipped.
                    var xLstRTComp = xLstRT.FindAll(row => row.xResComp == xLstResComposite[i].xCCompName && row.xResID == xLstResComposite[i].xCResID); // Resource Comp Level
                    if (xLstRTComp.Count == 0) continue;
                    // The caller already grouped the transfers by work front, so the transfer
                    // filter on the next line keeps all of them; this task filter narrows the
                    // tasks to the same work front.
                    var xLstReConTaskComp = xLstReConTask.FindAll(row => row.xWFID9 == xWFID);
                    var xLstRTCompWF = xLstRTComp.FindAll(row => row.xWFID9 == xWFID);
                    // Transfers are matched to tasks by exact date equality. A task whose date text
                    // differs from the transfer's xDate will not match, and its day reconciles
                    // against zero.
                    var xLstDates = xLstRTCompWF.Select(row => row.xDate).Distinct().ToList();

                    for (int c = 0; c < xLstDates.Count; ++c)
                    {
                        var xLstReConTaskRTDate = xLstReConTaskComp.FindAll(row => row.xDateFrom == xLstDates[c]);
                        var xLstRTDate = xLstRTCompWF.FindAll(row => row.xDate == xLstDates[c]);
                        // xReConRT456ByDay writes xxReConQty1, xxReConQty2 and xSecQty onto these
                        // transfer objects, which are the same objects held in xLstRTComp, so the
                        // sums after this loop read the new values and must stay after it.
                        xReConRT456ByDay(xLstResComposite[i], xLstReConTaskRTDate, xLstRTDate); // Recon456
                    }

                    // Final Comp Check Sum
                    var xSumRTReConQty1 = xLstRTComp.Select(row => row.xxReConQty1).Sum();
                    var xSumRTReConQty2 = xLstRTComp.Select(row => row.xxReConQty2).Sum();
                    var xSumRTReConQty3 = xLstRTComp.Select(row => row.xQuantity).Sum();
                    Double xChkRecLinReConQty1 = xSumRTReConQty1;
                    Double xChkRecLinReConQty2 = xSumRTReConQty2;
                    Double xChkRecLinReConQty3 = xSumRTReConQty3;
                    // The summary row is added only when the planned reconciled total is nonzero,
                    // which also keeps the percentage below from dividing by zero.
                    if (xSumRTReConQty1 != 0)
                    {
                        var xtmpxRT = new ResTransfer();
                        xtmpxRT.xItemID = xRes.xID;
                        xtmpxRT.xItemComp = xItemComp;
                        xtmpxRT.xResID = xLstResComposite[i].xCResID;
                        xtmpxRT.xResComp = xLstResComposite[i].xCCompName;
                        xtmpxRT.xQuantity = Math.Round(xChkRecLinReConQty3,2);
                        xtmpxRT.xxReConQty1 = Math.Round(xChkRecLinReConQty1,2);
                        xtmpxRT.xxReConQty2 = Math.Round(xChkRecLinReConQty2,2);
                        // xSecQty holds transferred quantity as a percentage of the planned
                        // reconciled quantity: with 7 transferred and 31.5 reconciled, 7 * 100 /
                        // 31.5 gives 22.22. Both inputs are the unrounded sums.
                        xtmpxRT.xSecQty = Math.Round((xChkRecLinReConQty3 * 100) / xChkRecLinReConQty1,2);
                        mReConData.mLst_RT_ReCon_Summary_456.Add(xtmpxRT);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Spreads the day's task quantity over the day's transfers in proportion to each
        /// transfer's quantity. Yield per task unit is composition quantity times xMFCoeff times
        /// xMFWastage, e.g. 2 * 1.5 * 1.05 = 3.15. With task quantities summing to 10 (actual 8),
        /// planned reconciled is 31.5 and actual 25.2; transfers of 3 and 4 give a ratio of 31.5 /
        /// 7 = 4.5, so they receive 13.5 and 18, which add back to 31.5.
        /// </summary>
        static void xReConRT456ByDay(ResComposition xResComp, List<Task> xLstReConTasks, List<ResTransfer> xLstRT)
        {
            try
            {
                // Sum -> Metric x Nos
                Double xRCTQty = 0;
                xRCTQty = xLstReConTasks.Select(p => p.xQuantity).Sum();
                Double xRCTActQty = xLstReConTasks.Select(p => p.xAQuantity).Sum();
                Double xChkRecRT456_1 = xLstRT.Select(p => p.xQuantity).Sum();
                Double xTotalReConYield = xResComp.xQuantity * xResComp.xMFCoeff * xResComp.xMFWastage;
                Double xChkRecLinReConQty1 = xRCTQty * xTotalReConYield; // TBM
                Double xChkRecLinReConQty2 = xRCTActQty * xTotalReConYield; // Actuals
                Double xR1Qty = 0; Double xR2Qty = 0;
                // With no positive transfer total the ratios stay zero, so every transfer of the
                // day gets zero reconciled quantities but is still flagged xxReady.
                if (xChkRecRT456_1 > 0)
                {
                    xR1Qty = xChkRecLinReConQty1 / xChkRecRT456_1;
                    xR2Qty = xChkRecLinReConQty2 / xChkRecRT456_1;
                }
                for (int xIV1 = 0; xIV1 < xLstRT.Count; ++xIV1)
                {
                    xLstRT[xIV1].xxReConQty1 = xLstRT[xIV1].xQuantity * xR1Qty;
                    xLstRT[xIV1].xxReConQty2 = xLstRT[xIV1].xQuantity * xR2Qty;
                    xLstRT[xIV1].xxReady = true;
                    // Dividing back by the yield turns the transfer's share into task units: in
                    // the example above 13.5 / 3.15 = 4.29, which equals 3 * 10 / 7.
                    xLstRT[xIV1].xSecQty = (xLstRT[xIV1].xxReConQty1 / xTotalReConYield);// material on the basis of Task Yield
                }
            }
            catch { }
        }
        //******************************* Processor Reconcilation *****************
        public static MoProcPerformance xRT_ProcProcessor_Month( // At Time of Genration Reconsile month wise
            Processor xProc, string xMonth, List<ResTransfer> xLstP1_456, List<ResTransfer> xLstP3_456,
            List<ResTransfer> xLstP1_123, List<ResTransfer> xLstP2_123, List<ResTransfer> xLstP3_123, List<ResTransfer> xLstP1_T,
            List<ResStock> xLstResOpeningStock, List<ResStock> xLstResClosingStock)
        {
            try
            {
                // Production combines the P1 lists of the 123, 456 and T transfer sets, while
                // consumption takes only P2_123; the stock lists are stored as the same list
                // references, not copies.
                var xMoProcPer = new MoProcPerformance(xProc.xID, xMonth);
                xMoProcPer.xLstProduction.AddRange(xLstP1_123);
                xMoProcPer.xLstProduction.AddRange(xLstP1_456);
                xMoProcPer.xLstProduction.AddRange(xLstP1_T);
                xMoProcPer.xLstConsumption.AddRange(xLstP2_123);

                xMoProcPer.xLstOpenStockQty = xLstResOpeningStock;

                xMoProcPer.xLstCloseStockQty = xLstResClosingStock;

                var xLstProcCon = new List<ProcConsumption>();
                // Consumption and production are each collapsed to one row per distinct resource
                // and component pair holding the summed xQuantity, in order of first appearance in
                // the source list.
                var xLstResC = xMoProcPer.xLstConsumption.Select(row => row.xResID).Distinct().ToList();
                for (int i = 0; i < xLstResC.Count; ++i)
                {
                    var xLstComp = xMoProcPer.xLstConsumption.FindAll(row => row.xResID == xLstResC[i]).Select(row => row.xResComp).Distinct().ToList();
                    for (int j = 0; j < xLstComp.Count; ++j)
                    {
                        var xRT = xMoProcPer.xLstConsumption.FindAll(row => row.xResID == xLstResC[i] && row.xResComp == xLstComp[j]).Select(row => row.xQuantity).Sum();
                        xLstProcCon.Add(new ProcConsumption(xLstResC[i], xLstComp[j], xRT));
                    }
                }
                var xLstProcPro = new List<ProcProduction>();
                var xLstResP = xMoProcPer.xLstProduction.Select(row => row.xResID).Distinct().ToList();
                for (int i = 0; i < xLstResP.Count; ++i)
                {
                    var xLstComp = xMoProcPer.xLstProduction.FindAll(row => row.xResID == xLstResP[i]).Select(row => row.xResComp).Distinct().ToList();
                    for (int j = 0; j < xLstComp.Count; ++j)
                    {
                        var xRT = xMoProcPer.xLstProduction.FindAll(row => row.xResID == xLstResP[i] && row.xResComp == xLstComp[j]).Select(row => row.xQuantity).Sum();
                        xLstProcPro.Add(new ProcProduction(xLstResP[i], xLstComp[j], xRT));
                    }
                }
                // For each consumed pair, the expected quantity is the sum, over every produced
                // pair for which xGetChildFactor finds a factor, of factor times produced
                // quantity. For example, 100 units of a product with factor 0.2 for this component
                // plus 50 units of another with factor 0.4 give 20 + 20 = 40. A pair with no
                // factor from any product gets xReConQty of zero.
                for (int i = 0; i < xLstProcCon.Count; ++i)
                {
                    string xResID = xLstProcCon[i].xResID;
                    string xComp = xLstProcCon[i].xComp;
                    Double xCRTQty1 = 0;
                    Double xCRTQty2 = 0;
                    for (int j = 0; j < xLstProcPro.Count; ++j)
                    {
                        string xP_ResID = xLstProcPro[j].xResID;
                        string xP_Comp = xLstProcPro[j].xComp;
                        Double xCoeff = 0;
                        if (ResCompositions.xGetChildFactor(xP_ResID, xP_Comp, xResID, xComp, out xCoeff))
                        {
                            xCRTQty1 += xCoeff * xLstProcPro[j].xQty;
                            xCRTQty2 += xLstProcPro[j].xQty;
                        }
                    }
                    xLstProcCon[i].xReConQty = xCRTQty1;
                }
                xMoProcPer.xLstProcConsumption = xLstProcCon;
                xMoProcPer.xLstProcProduction = xLstProcPro;
                return xMoProcPer;
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user and returned as null, so callers must check for
                // null.
                MessageBox.Show(ex.Message); return null;
            }
        }// xRT_ProcProcessor
        /// <summary>
        /// Rebuilds the aggregated consumption and production rows from the lists already stored in
        /// xProMoPer, using the same factor rule as the monthly version, and replaces both result
        /// lists on that object; a failure is shown to the user and returns false.
        /// </summary>
        public static Boolean xRT_ProcProcessor_Day(MoProcPerformance xProMoPer, Processor xProc, string xMonth, List<ResTransfer> xLstP1_171)
        {
            try
            {
                var xLstProcCon = new List<ProcConsumption>();
                var xLstResC = xProMoPer.xLstConsumption.Select(row => row.xResID).Distinct().ToList();
                for (int i = 0; i < xLstResC.Count; ++i)
                {
                    var xLstComp = xProMoPer.xLstConsumption.FindAll(row => row.xResID == xLstResC[i]).Select(row => row.xResComp).Distinct().ToList();
                    for (int j = 0; j < xLstComp.Count; ++j)
                    {
                        var xRT = xProMoPer.xLstConsumption.FindAll(row => row.xResID == xLstResC[i] && row.xResComp == xLstComp[j]).Select(row => row.xQuantity).Sum();
                        xLstProcCon.Add(new ProcConsumption(xLstResC[i], xLstComp[j], xRT));
                    }
                }
                var xLstProcPro = new List<ProcProduction>();
                var xLstResP = xProMoPer.xLstProduction.Select(row => row.xResID).Distinct().ToList();
                for (int i = 0; i < xLstResP.Count; ++i)
                {
                    var xLstComp = xProMoPer.xLstProduction.FindAll(row => row.xResID == xLstResP[i]).Select(row => row.xResComp).Distinct().ToList();
                    for (int j = 0; j < xLstComp.Count; ++j)
                    {
                        var xRT = xProMoPer.xLstProduction.FindAll(row => row.xResID == xLstResP[i] && row.xResComp == xLstComp[j]).Select(row => row.xQuantity).Sum();
                        xLstProcPro.Add(new ProcProduction(xLstResP[i], xLstComp[j], xRT));
                    }
                }
                for (int i = 0; i < xLstProcCon.Count; ++i)
                {
                    string xResID = xLstProcCon[i].xResID;
                    string xComp = xLstProcCon[i].xComp;
                    Double xCRTQty1 = 0;
                    Double xCRTQty2 = 0;
                    for (int j = 0; j < xLstProcPro.Count; ++j)
                    {
                        string xP_ResID = xLstProcPro[j].xResID;
                        string xP_Comp = xLstProcPro[j].xComp;
                        Double xCoeff = 0;
                        if (ResCompositions.xGetChildFactor(xP_ResID, xP_Comp, xResID, xComp, out xCoeff))
                        {
                            xCRTQty1 += xCoeff * xLstProcPro[j].xQty;
                            xCRTQty2 += xLstProcPro[j].xQty;
                        }
                    }
                    xLstProcCon[i].xReConQty = xCRTQty1;
                }
                xProMoPer.xLstProcConsumption = xLstProcCon;
                xProMoPer.xLstProcProduction = xLstProcPro;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message); return false;
            }
        }// xRT_ProcProcessor
        /// <summary>
        /// Writes a header and then one line per consumption transfer across all of the processor's
        /// monthly performances. The processor name is looked up once, the resource name once per
        /// row, and numbers are written unrounded.
        /// </summary>
        public static Boolean xWriteProcPerToFile(ProcPerformance xProcPer, string xFileName)
        {
            try
            {
                // The header names the five values each row writes: processor, resource,
                // component, quantity and reconciled quantity.
                string xSTR = "Processor,Res,ResComp,Qty,ReConQty";
                StringBuilder xSTRLine = new StringBuilder();
                xSTRLine.AppendLine(xSTR);
                // All Recon
                var xProcName = Processors.xGetNameFromID(xProcPer.xProcID);
                for (int j = 0; j < xProcPer.xLstMoProcPerformance.Count; ++j)
                {
                    var xLstRT = xProcPer.xLstMoProcPerformance[j].xLstConsumption;
                    for (int i = 0; i < xLstRT.Count; ++i)
                    {
                        var xResName = Resources.xGetNameFromID(xLstRT[i].xResID);
                        xSTR = xProcName + "," + xResName + "," + xLstRT[i].xResComp + "," + xLstRT[i].xQuantity.ToString() + "," + xLstRT[i].xxReConQty1.ToString();
                        xSTRLine.AppendLine(xSTR);
                    }
                }
                // This StreamWriter constructor creates the file or overwrites an existing one;
                // the whole text is built in memory first and written in one call.
                StreamWriter xSWriter = new StreamWriter(xFileName);//important to set the path to file
                xSWriter.Write(xSTRLine);
                xSWriter.Close();
                return true;
            }
            catch { return false; }
        }
        //**************************Populate DPR *******************************
        public static Boolean xPop_DPR_123_456(CQBClasses.Phase xPhLin, CQBClasses.Phase xPhNonLin, String xMonth,
            IWorkbook xWBDPR, IWorkbook xWBRT456, IWorkbook xWBRT123)
        {
            try
            {
                //---- DPR Working -----
                xPopDPR(xWBDPR, xPhLin, xMonth);
                // Both phases go into the same DPR workbook, linear first; xPopDPR chooses what to
                // populate from each phase's type.
                xPopDPR(xWBDPR, xPhNonLin, xMonth);
                // The transfer workbooks are optional: a null workbook skips its population step.
                if (xWBRT456 != null)
                {
                    xPopRT456(xWBRT456, xPhLin, xPhNonLin);
                }
                if (xWBRT123 != null)
                {
                    xPopRT123(xWBRT123);
                }
                return true;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); return false; }
        }
        public static Boolean xPopDPR(IWorkbook xWB, CQBClasses.Phase xPhase, String xMonth) //DPR
        {
            // BeginUpdate is called before the try so the finally block always pairs it with
            // EndUpdate, even when population throws.
            xWB.BeginUpdate();
            try
            {
                // xType "1" is treated as linear and "2" as non-linear; any other value populates
                // nothing yet still returns true. In both branches the invalid-entries sheet is
                // filled before the main sheet, and the non-linear one is addressed by the phase
                // name prefixed with IV_.
                if (xPhase.xType == "1") // Lin
                {
                    // Invalid
                    xPop_DPR_InValid_Lin(xWB, xPhase);
                    xPop_DPR_Lin(xWB, xPhase);
                }
                else if (xPhase.xType == "2")// Nonlin
                {
                    // Invalid
                    xPop_DPR_InValid_NonLin(xWB, "IV_" + xPhase.xName);
                    xPop_DPR_NonLin(xWB, xPhase);
                }

                // Leaves the first worksheet active once population has finished.
                xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[0];
                return true;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); return false; } finally { xWB.EndUpdate(); }
        }
    }
}
