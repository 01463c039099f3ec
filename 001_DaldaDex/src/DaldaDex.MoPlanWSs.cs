/*
 * Builds a work-done review sheet on a DevExpress worksheet. It writes a header row, then one row
 * for each work front from WorkFronts.xGetList6 and each requested major item, and optionally that
 * item's minor items. Each row shows the design length, the quantity done in earlier months,
 * today, this month so far and in total, the percentage done and the balance. Row positions come
 * from one counter that each row writer takes by ref and advances. Plans are looked up in the
 * static list mLst, and the same list feeds the monthly plan sum in GetPlanPerForTheMonth.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class MoPlanWSs
    {
        public static int mFixedCols = 6;
        /// <summary>
        /// Both plan lookups in this class read this list by xPlanID; when it has no matching plan,
        /// the sheet keeps only its header row and GetPlanPerForTheMonth returns false.
        /// </summary>
        static List<MoPlanWS> mLst = new List<MoPlanWS>();

        public static void xPopWBWDByKMReview(Worksheet xWS, string xPhAID,string xDate,StyleCollection xStyles, List<string> xLstMajorItems, string xPlanID, string xFlagPorQ, bool xShowMinor, bool xShowFTD)
        {            
            try
            {
                string xPlanIDMin2 = "";
                // Column 6's header carries the previous month's label: the month text from
                // xGetMonthFromID for characters 4–5 of that plan ID, then "-", then characters
                // 2–3, so an ID 202402 gives the text for "02" followed by "-24".
                CalenderDays.xGetPrevMonth(xPlanID, out xPlanIDMin2);
                string xPlanIDMin2Short = CalenderDays.xGetMonthFromID(xPlanIDMin2.Substring(4,2)) + "-" + xPlanIDMin2.Substring(2, 2);
                // Clearing the used range first stops rows from a longer earlier run from staying
                // below the new report.
                xWS.Clear(xWS.GetUsedRange());
                Row xR = xWS.Rows[0];
                xR[0].Value = "Sr No";
                xR[1].Value = "Code";
                xR[2].Value = "WorkFront";
                xR[3].Value = "Description";
                xR[4].Value = "Unit";
                xR[5].Value = "Des L";
                xR[6].Value = "WD L" + " (" + xPlanIDMin2Short + ")";
                xR[7].Value = "WD FTD";
                xR[8].Value = "WD FTM";
                xR[9].Value = "WD Total";
                xR[10].Value = "WD %";
                xR[11].Value = "Bal L";
                xR.Font.Bold = true;
                xWS.DefaultColumnWidth = 300;
                xWS.Columns[2].Width = 600;
                xWS.Columns[3].Width = 600;
                xWS.Columns[6].Width = 500;
                xWS.FreezeColumns(0);

                // Row 0 is the header; each row writer increments this before writing, so the
                // first data row lands at index 1.
                int xRNo = 0;
                MoPlanWS xPlan = mLst.Find(p => p.xPlanID == xPlanID);
                if (xPlan == null)
                {
                    return;
                }

                List<MoWFItemRow> xLstRows = xPlan.xLstWFItemRows;
                List<WorkFront> xLstWF6 = WorkFronts.xGetList6();

                // Work front is the outer loop, so rows are grouped by work front and, within
                // each, follow the order of xLstMajorItems.
                for (int k = 0; k < xLstWF6.Count; k++)
                {
                    for (int lx = 0; lx < xLstMajorItems.Count; lx++)
                    {
                        Resource xItem9or12 = new Resource();
                        if (Resources.xGetByID(xLstMajorItems[lx], out xItem9or12) == false)
                        {
                            continue;
                        }
                        Resource xActivity = new Resource();
                        // When the item has an activity resource, the row reports that activity
                        // instead of the item itself, while minor lookups below still use the
                        // item's ID.
                        if (Resources.xGetActivity1(xLstMajorItems[lx], out xActivity))
                        {
                            xPopWBWDByKMReview1(xWS, xPhAID, xDate, ref xRNo, xActivity, xLstWF6[k].xID, xShowFTD, false);
                        }
                        else
                        {
                            xPopWBWDByKMReview1(xWS, xPhAID, xDate, ref xRNo, xItem9or12, xLstWF6[k].xID, xShowFTD, false);
                        }

                        if (xShowMinor)
                        {
                            List<string> xLstMinors = ItemMajorMinors.xGetListMinorIDByMajorItemID("102", xItem9or12.xID);
                            // The minor rows follow the order of Resources.xGetListAll, not the
                            // order of xLstMinors, and IDs missing from that list are silently
                            // dropped.
                            List<Resource> xLstMinorItems = Resources.xGetListAll().FindAll(p => xLstMinors.Contains(p.xID)).ToList();
                            for (int j = 0; j < xLstMinorItems.Count; j++)
                            {
                                // This reuses xItem9or12 for the minor item; the minor list was
                                // already built from the major ID, so the loop is not affected.
                                if (Resources.xGetByID(xLstMinorItems[j].xID, out xItem9or12) == false)
                                {
                                    continue;
                                }
                                xActivity = new Resource();
                                if (Resources.xGetActivity1(xLstMinorItems[j].xID, out xActivity))
                                {
                                    xPopWBWDByKMReview1(xWS, xPhAID, xDate, ref xRNo, xActivity, xLstWF6[k].xID, xShowFTD, true);
                                }
                                else
                                {
                                    xPopWBWDByKMReview1(xWS, xPhAID, xDate, ref xRNo, xItem9or12, xLstWF6[k].xID, xShowFTD, true);
                                }
                            }
                        }
                    }
                }
                // Runs after every row is written; the ID and code columns stay filled but hidden.
                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Visible = false;
                xWS.FreezePanes(0,3);
            }
            catch (System.Exception ex)
            {
                // Errors are shown rather than thrown, so rows written before the failure remain
                // on the sheet.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes one row for a resource on a work front, with quantities measured as task lengths
        /// inside the work front's chainage ranges; nothing is written when the work front lacks
        /// the item, is not found, or has no today quantity while xShowFTD is set.
        /// </summary>
        public static void xPopWBWDByKMReview1(Worksheet xWS, string xPhAID, string xDate, ref int xRNo, Resource xItem9or12, string xWFID9, bool xShowFTD, bool xIsMinor)
        {
            try
            {
                // Item matching uses the first nine characters of the resource ID, so an activity
                // and its item share the same work-front and length lookups.
                if (WFItems.xExists(xWFID9, xItem9or12.xID.Substring(0, 9)) == false)
                {
                    return;
                }
                WorkFront xWF = new WorkFront();
                if (WorkFronts.xGetByID(xWFID9, out xWF) == false)
                {
                    return;
                }
                double xQtyL = WFCHs.xGetLengthWFID6AndItem(xWF.xID, xItem9or12.xID.Substring(0, 9));
                List<Task> xLstTasks = MultiTasks.DL_SI_MWF(null, xPhAID, xItem9or12.xID.Substring(0, 9), WorkFronts.xGetList9By6(xWF.xID).Select(p => p.xID).ToList());
                // The tasks are fetched by the nine-character prefix and then narrowed to the
                // exact resource ID, so an activity's row counts only its own tasks.
                xLstTasks = xLstTasks.FindAll(p => p.xItemID == xItem9or12.xID);
                double xQtyTD = 0;
                double xQtyTM = 0;
                double xQtyPM = 0;
                double xQtyTot = 0;

                // Dates are compared as numbers, which relies on the yyyyMMdd form. In that form
                // the first 6 characters are the month, e.g. 20240315 gives month 202403. "Today"
                // means an exact match. FTM runs from the 1st of the month up to and including
                // xDate. PM covers months before this one. Total counts tasks up to and including
                // xDate.
                List<Task> xLstTDTasks = xLstTasks.FindAll(p => p.xDateFrom == xDate);
                List<Task> xLstTasksFTM = xLstTasks.FindAll(p => p.xDateFrom.Substring(0,6) == xDate.Substring(0, 6) && Convert.ToDouble(p.xDateFrom) <= Convert.ToDouble(xDate));
                // With xDate 20240315, a task dated 20240228 counts as PM (202402 < 202403) but
                // not FTM; every task in Total falls in exactly one of PM or FTM, so PM + FTM
                // equals Total.
                List<Task > xLstTasksPM = xLstTasks.FindAll(p => Convert.ToDouble(p.xDateFrom.Substring(0, 6)) < Convert.ToDouble(xDate.Substring(0, 6)));
                List<Task> xLstTasksTotal = xLstTasks.FindAll(p => Convert.ToDouble(p.xDateFrom) <= Convert.ToDouble(xDate));

                List<WorkFront> xLst9 = WorkFronts.xGetList9By6(xWFID9);             
                // Each sub work front that carries the item contributes every chainage range from
                // WFCHs, and each range adds the task length found inside it to all four totals.
                for (int k = 0; k < xLst9.Count; k++)
                {
                    if (WFItems.xExists(xLst9[k].xID, xItem9or12.xID.Substring(0, 9)) == false)
                    {
                        continue;
                    }
                    List<WFCH> xLstRDs = WFCHs.xGetListByWFId9(xLst9[k].xID);
                    for (int x = 0; x < xLstRDs.Count; x++)
                    {
                        double xLen = 0;
                        // xLen is overwritten by each call before it is added, so no value carries
                        // over from one total to the next.
                        RepGens.xGetNOLLenInCHRange(xLstTDTasks, xLstRDs[x].RDFrom, xLstRDs[x].RDTo, out xLen);
                        xQtyTD += xLen;
                        RepGens.xGetNOLLenInCHRange(xLstTasksFTM, xLstRDs[x].RDFrom, xLstRDs[x].RDTo, out xLen);
                        xQtyTM += xLen;
                        RepGens.xGetNOLLenInCHRange(xLstTasksPM, xLstRDs[x].RDFrom, xLstRDs[x].RDTo, out xLen);
                        xQtyPM += xLen;
                        RepGens.xGetNOLLenInCHRange(xLstTasksTotal, xLstRDs[x].RDFrom, xLstRDs[x].RDTo, out xLen);
                        xQtyTot += xLen;
                    }
                }

                // With xShowFTD set, only rows with work today are written, and xRNo is left
                // unchanged for skipped rows.
                if (xShowFTD && xQtyTD == 0)
                {
                    return;
                }

                xRNo++;
                Row xR12 = xWS.Rows[xRNo];
                xR12[0].Value = xItem9or12.xID;
                xR12[1].Value = xItem9or12.xCode;
                xR12[2].Value = xWF.xName;
                xR12[3].Value = xItem9or12.xName;
                // The unit is fixed because every quantity here is a chainage length.
                xR12[4].Value = "Mtr";
                xR12[5].Value = Math.Round(xQtyL, 2);
                xR12[6].Value = Math.Round(xQtyPM, 2);
                xR12[7].Value = Math.Round(xQtyTD, 2);
                xR12[8].Value = Math.Round(xQtyTM, 2);
                xR12[9].Value = Math.Round(xQtyTot, 2);
                // The percentage is total done over design length, e.g. 250 of 1000 gives 25.
                xR12[10].Value = Math.Round((xQtyTot * 100 / xQtyL), 2);
                // The balance is rounded to a whole number while the other cells keep two
                // decimals, e.g. 1000 − 250.4 = 749.6 shows as 750.
                xR12[11].Value = Math.Round(xQtyL - xQtyTot);
                // Green marks any row with work today; blue marks only minor rows without it, and
                // major rows without it keep the default colour.
                if (xQtyTD == 0)
                {
                    if (xIsMinor)
                    {
                        xR12.Font.Color = Color.Blue;
                    }                    
                }
                else
                {
                    xR12.Font.Color = Color.Green;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes the same row layout as xPopWBWDByKMReview1, but each quantity is the sum of task
        /// xQuantity instead of a chainage length, and the unit is read from the item.
        /// </summary>
        public static void xPopWBWDByReviewByWF1(Worksheet xWS, string xPhPID, string xPhAID, string xDate, ref int xRNo, Resource xItem9or12, string xWFID9, bool xShowFTD, bool xIsMinor)
        {
            try
            {
                WorkFront xWF = new WorkFront();
                if (WorkFronts.xGetByID(xWFID9, out xWF) == false)
                {
                    return;
                }
                double xQtyL = 0;
                // Tasks are not narrowed to the exact resource ID here, so every task under the
                // nine-character prefix is counted.
                List<Task> xLstAllTasks = MultiTasks.DL_SI_MWF(null, xPhAID, xItem9or12.xID.Substring(0, 9), WorkFronts.xGetList9By6(xWF.xID).Select(p => p.xID).ToList());

                double xQtyTD = 0;
                double xQtyTM = 0;
                double xQtyPM = 0;
                double xQtyTot = 0;
                List<Task> xLstTDTasks = xLstAllTasks.FindAll(p => p.xDateFrom == xDate);
                List<Task> xLstTasksFTM = xLstAllTasks.FindAll(p => p.xDateFrom.Substring(0, 6) == xDate.Substring(0, 6) && Convert.ToDouble(p.xDateFrom) <= Convert.ToDouble(xDate));
                List<Task> xLstTasksPM = xLstAllTasks.FindAll(p => Convert.ToDouble(p.xDateFrom.Substring(0, 6)) < Convert.ToDouble(xDate.Substring(0, 6)));
                List<Task> xLstTasksTotal = xLstAllTasks.FindAll(p => Convert.ToDouble(p.xDateFrom) <= Convert.ToDouble(xDate));

                List<WorkFront> xLst9 = WorkFronts.xGetList9By6(xWFID9);
                // Each pass assigns sums over the whole task lists, so the result does not depend
                // on which sub work front matched; the totals stay 0 when no sub work front
                // carries the item.
                for (int k = 0; k < xLst9.Count; k++)
                {
                    if (WFItems.xExists(xLst9[k].xID, xItem9or12.xID.Substring(0, 9)) == false)
                    {
                        continue;
                    }
                    List<WFCH> xLstRDs = WFCHs.xGetListByWFId9(xLst9[k].xID);                   
                    xQtyTD = xLstTDTasks.Select(p => p.xQuantity).Sum();
                    xQtyTM = xLstTasksFTM.Select(p => p.xQuantity).Sum();
                    xQtyPM = xLstTasksPM.Select(p => p.xQuantity).Sum();
                    xQtyTot = xLstTasksTotal.Select(p => p.xQuantity).Sum();
                }

                if (xShowFTD && xQtyTD == 0)
                {
                    return;
                }

                xRNo++;
                Row xR12 = xWS.Rows[xRNo];
                xR12[0].Value = xItem9or12.xID;
                xR12[1].Value = xItem9or12.xCode;
                xR12[2].Value = xWF.xName;
                xR12[3].Value = xItem9or12.xName;
                // The unit cell shows the name of the item's own unit from Units, unlike the fixed
                // text in the length-based writer.
                xR12[4].Value = Units.xGetByID(xItem9or12.xUnitID).xName;
                // xQtyL is never set above, so the design-length cell is always written as 0.
                xR12[5].Value = Math.Round(xQtyL, 2);
                xR12[6].Value = Math.Round(xQtyPM, 2);
                xR12[7].Value = Math.Round(xQtyTD, 2);
                xR12[8].Value = Math.Round(xQtyTM, 2);
                xR12[9].Value = Math.Round(xQtyTot, 2);
                xR12[10].Value = Math.Round((xQtyTot * 100 / xQtyL), 2);
                xR12[11].Value = Math.Round(xQtyL - xQtyTot);
                if (xQtyTD == 0)
                {
                    if (xIsMinor)
                    {
                        xR12.Font.Color = Color.Blue;
                    }
                }
                else
                {
                    xR12.Font.Color = Color.Green;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Sums, over every plan row for the item, that row's planned quantity for the month
        /// multiplied by the quantity of its matching work-front item.
        /// </summary>
        public static bool GetPlanPerForTheMonth(string xPlanID, string xMonth, string ItemID, out double RetVal)
        {
            // RetVal starts at 0 so the out value is set on every path, including an early return.
            RetVal = 0;
            try
            {
                MoPlanWS xPlan = mLst.Find(p => p.xPlanID == xPlanID);
                if (xPlan == null)
                {
                    return false;
                }
                List<MoWFItemRow> xLstRows = xPlan.xLstWFItemRows.FindAll(p => p.xItemID == ItemID);
                for (int lx = 0; lx < xLstRows.Count; lx++)
                {
                    // Months are compared as numbers, so surrounding whitespace in either string
                    // does not stop a match; only the first matching cell in each row is used.
                    MoPlanCell xCell = xLstRows[lx].xLstPlanCells.Find(p => Convert.ToDouble(p.xMonthExec) == Convert.ToDouble(xMonth));
                    if (xCell == null)
                    {
                        continue;
                    }
                    MoPlanWFItem xItemWF = new MoPlanWFItem();
                    // Rows without a matching MoPlanWFItem for the same work front, item and
                    // component name add nothing.
                    if (MoPlanWFItems.xGet(xPlanID, xLstRows[lx].xWFID9, xLstRows[lx].xItemID, xLstRows[lx].xCompName, out xItemWF))
                    {
                        RetVal += xCell.xPlanQty * xItemWF.xQty;
                    }
                }                
                // True means the plan was found, even when no row matched and RetVal is still 0.
                return true;
            }
            catch
            {
                // On an exception, RetVal keeps whatever partial sum was added before the failure.
                return false;
            }
        }
    }
}
