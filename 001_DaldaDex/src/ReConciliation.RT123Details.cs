/*
 * Builds reconciliation detail worksheets from one selected row of another sheet, and gathers
 * invalid tasks by phase. Each xPopRT_123 method reads a processor name, a dash-format month, a
 * resource name and a composition from columns 0–3 of that row. It resolves them through
 * Processors, CalenderDays and Resources and finds the monthly performance record in the shared
 * mReConData. Then it deletes and recreates its own named sheet and writes a title, a header, one
 * row per transfer and a total row. The two xGet_Ph_InValid methods scan the linear or non-linear
 * task groups in mReConData for invalid tasks of one phase.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldaDex
{
    public partial class ReConciliation
    {
        /// <summary>
        /// Fills the Supply_Details sheet with every entry of the month's production list for the
        /// processor named in the row, grouped by resource and then composition, followed by a
        /// quantity total.
        /// </summary>
        public static void xPopRT_123_Supply_Details(IWorkbook xWB, Row xRowRead)
        {
            // BeginUpdate is called before the try so that the finally block's EndUpdate pairs
            // with it on every path, including the early returns and a swallowed exception.
            xWB.BeginUpdate();
            try
            {
                Processor xProc = new Processor();
                string xMonth = "-";

                // Any failed lookup returns before the sheet is touched, so a Supply_Details sheet
                // from an earlier call stays as it was.
                if (!Processors.xGetByName(xRowRead[0].Value.ToString(), out xProc))
                    return;

                // The month is turned into DB form because MoProcPerformance.xMonth is compared in
                // that form. It is turned back into dash form only for the title.
                if (!CalenderDays.DashToDBMonth(xRowRead[1].Value.ToString(), out xMonth))
                    return;

                ProcPerformance mProcPer = mReConData.mLst_ProcPer.Find(p => p.xProcID == xProc.xID);

                if (mProcPer == null)
                    return;

                MoProcPerformance MoProcPer = mProcPer.xLstMoProcPerformance.Find(p => p.xMonth == xMonth);

                if (MoProcPer == null)
                    return;

                string xResId = "-";

                if (!Resources.xGetIDFromName(xRowRead[2].Value.ToString(), out xResId))
                    return;

                string xResComp = xRowRead[3].Value.ToString();

                int mRow = 0;

                string mSheetName = "Supply_Details";

                // Removing and re-adding the sheet means no rows from a previous call survive into
                // the new layout.
                if (xWB.Worksheets.Contains(mSheetName))
                    xWB.Worksheets.Remove(xWB.Worksheets[mSheetName]);

                if (!xWB.Worksheets.Contains(mSheetName))
                    xWB.Worksheets.Add(mSheetName);

                Worksheet xWS = xWB.Worksheets[mSheetName];

                xWS.GetUsedRange().Clear();

                Row RowHeader = xWS.Rows[mRow];

                xWS.DefaultColumnWidth = 600;

                xWS.Columns[3].Width = 300;
                xWS.Columns[4].Width = 300;
                xWS.Columns[5].Width = 300;


                List<ResTransfer> mLst_Prod = MoProcPer.xLstProduction;

                Row Row_1 = xWS.Rows[mRow];

                Row_1[0].Value = "Supply - " + xProc.xName;

                string mMonthDash = "-";

                CalenderDays.DBToDashMonth(xMonth, out mMonthDash);

                Row_1[1].Value = "Month - " + mMonthDash;

                Row_1.Font.Color = System.Drawing.Color.DeepSkyBlue;

                Row_1.Font.Bold = true;

                // Two increments leave row 1 blank, so the header lands on row 2 and the first
                // detail row on row 3.
                mRow++;
                mRow++;

                Row Row_2 = xWS.Rows[mRow];

                Row_2[0].Value = Conts.cDate;
                Row_2[1].Value = Conts.cResource;
                Row_2[2].Value = Conts.cResComp;
                Row_2[3].Value = Conts.cQuantity;
                Row_2.Font.Bold = true;

                double mTotQty = 0;

                // Distinct keeps first-appearance order, so resources appear in the order they
                // first occur in the production list. Within a resource, compositions also follow
                // first-appearance order, and within each composition the entries keep list order.
                List < string > xLstPRes = mLst_Prod.Select(p => p.xResID).Distinct().ToList();

                for (int j = 0; j < xLstPRes.Count; j++)
                {
                    List <string> xLstPResComp = mLst_Prod.FindAll(p => p.xResID == xLstPRes[j]).Select(p => p.xResComp).Distinct().ToList();

                    Resource xResource = new Resource();

                    // A resource ID that Resources cannot resolve is skipped entirely: its entries
                    // are neither written nor added to the total.
                    if (Resources.xGetByID(xLstPRes[j], out xResource))
                    {
                        for (int k = 0; k < xLstPResComp.Count; k++)
                        {
                            List<ResTransfer> xLst_Prod = mLst_Prod.FindAll(p => p.xResID == xLstPRes[j] && p.xResComp == xLstPResComp[k]);
                            
                            for (int a = 0; a < xLst_Prod.Count; a++)
                            {
                                mRow++;

                                Row Rowtemp = xWS.Rows[mRow];

                                Rowtemp[0].Value = xLst_Prod[a].xDate;
                                Rowtemp[1].Value = xResource.xName;
                                Rowtemp[2].Value = xLstPResComp[k];
                                Rowtemp[3].Value = xLst_Prod[a].xQuantity;

                                mTotQty += xLst_Prod[a].xQuantity;
                            }
                        }
                    }
                }
                // The total sits directly under the last detail row. With two entries on rows 3
                // and 4, it goes on row 5. With no entries, it goes on row 3, right under the
                // header.
                mRow++;

                Row Row_3 = xWS.Rows[mRow];

                Row_3[2].Value = Conts.cTotal;
                // The total is stored as text via ToString, while the detail quantities above are
                // written as numbers.
                Row_3[3].Value = mTotQty.ToString();
                Row_3.Font.Color = System.Drawing.Color.DarkRed;

            }
            catch { }
            finally
            {
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Same lookups, layout and grouping as the supply method, written to Production_Details
        /// with a "Production - " title.
        /// </summary>
        public static void xPopRT_123_Production_Details(IWorkbook xWB, Row xRowRead)
        {
            xWB.BeginUpdate();
            try
            {
                Processor xProc = new Processor();
                string xMonth = "-";

                if (!Processors.xGetByName(xRowRead[0].Value.ToString(), out xProc))
                    return;

                if (!CalenderDays.DashToDBMonth(xRowRead[1].Value.ToString(), out xMonth))
                    return;

                ProcPerformance mProcPer = mReConData.mLst_ProcPer.Find(p => p.xProcID == xProc.xID);

                if (mProcPer == null)
                    return;

                MoProcPerformance MoProcPer = mProcPer.xLstMoProcPerformance.Find(p => p.xMonth == xMonth);

                if (MoProcPer == null)
                    return;

                string xResId = "-";

                if (!Resources.xGetIDFromName(xRowRead[2].Value.ToString(), out xResId))
                    return;

                string xResComp = xRowRead[3].Value.ToString();

                int mRow = 0;

                string mSheetName = "Production_Details";

                if (xWB.Worksheets.Contains(mSheetName))
                    xWB.Worksheets.Remove(xWB.Worksheets[mSheetName]);

                if (!xWB.Worksheets.Contains(mSheetName))
                    xWB.Worksheets.Add(mSheetName);

                Worksheet xWS = xWB.Worksheets[mSheetName];

                xWS.GetUsedRange().Clear();

                Row RowHeader = xWS.Rows[mRow];

                xWS.DefaultColumnWidth = 600;

                xWS.Columns[3].Width = 300;
                xWS.Columns[4].Width = 300;
                xWS.Columns[5].Width = 300;


                List<ResTransfer> mLst_Prod = MoProcPer.xLstProduction;

                Row Row_1 = xWS.Rows[mRow];

                Row_1[0].Value = "Production - " + xProc.xName;

                string mMonthDash = "-";

                CalenderDays.DBToDashMonth(xMonth, out mMonthDash);

                Row_1[1].Value = "Month - " + mMonthDash;

                Row_1.Font.Color = System.Drawing.Color.DeepSkyBlue;

                Row_1.Font.Bold = true;

                mRow++;
                mRow++;

                Row Row_2 = xWS.Rows[mRow];

                Row_2[0].Value = Conts.cDate;
                Row_2[1].Value = Conts.cResource;
                Row_2[2].Value = Conts.cResComp;
                Row_2[3].Value = Conts.cQuantity;
                Row_2.Font.Bold = true;

                double mTotQty = 0;

                List<string> xLstPRes = mLst_Prod.Select(p => p.xResID).Distinct().ToList();

                for (int j = 0; j < xLstPRes.Count; j++)
                {
                    List<string> xLstPResComp = mLst_Prod.FindAll(p => p.xResID == xLstPRes[j]).Select(p => p.xResComp).Distinct().ToList();

                    Resource xResource = new Resource();

                    if (Resources.xGetByID(xLstPRes[j], out xResource))
                    {
                        for (int k = 0; k < xLstPResComp.Count; k++)
                        {
                            List<ResTransfer> xLst_Prod = mLst_Prod.FindAll(p => p.xResID == xLstPRes[j] && p.xResComp == xLstPResComp[k]);

                            for (int a = 0; a < xLst_Prod.Count; a++)
                            {
                                mRow++;

                                Row Rowtemp = xWS.Rows[mRow];

                                Rowtemp[0].Value = xLst_Prod[a].xDate;
                                Rowtemp[1].Value = xResource.xName;
                                Rowtemp[2].Value = xLstPResComp[k];
                                Rowtemp[3].Value = xLst_Prod[a].xQuantity;

                                mTotQty += xLst_Prod[a].xQuantity;
                            }
                        }
                    }
                }
                mRow++;

                Row Row_3 = xWS.Rows[mRow];

                Row_3[2].Value = Conts.cTotal;
                Row_3[3].Value = mTotQty.ToString();
                Row_3.Font.Color = System.Drawing.Color.DarkRed;

            }
            catch { }
            finally
            {
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Writes Consumption_Details for one processor, resource and composition. It lists the
        /// actual consumption entries, then production entries scaled by a composition factor into
        /// an estimated consumption, and a summary block comparing the two totals.
        /// </summary>
        public static void xPopRT_123_Consumption_Details(IWorkbook xWB, Row xRowRead)
        {
            xWB.BeginUpdate();
            try
            {
                Processor xProc = new Processor();
                string xMonth = "-";

                if (!Processors.xGetByName(xRowRead[0].Value.ToString(), out xProc))
                    return;

                if (!CalenderDays.DashToDBMonth(xRowRead[1].Value.ToString(), out xMonth))
                    return;

                ProcPerformance mProcPer = mReConData.mLst_ProcPer.Find(p => p.xProcID == xProc.xID);

                if (mProcPer == null)
                    return;

                MoProcPerformance MoProcPer = mProcPer.xLstMoProcPerformance.Find(p => p.xMonth == xMonth);

                if (MoProcPer == null)
                    return;

                string xResId = "-";

                if (!Resources.xGetIDFromName(xRowRead[2].Value.ToString(), out xResId))
                    return;

                string xResComp = xRowRead[3].Value.ToString();

                // Lookups happen before this point, so a failed lookup leaves any earlier
                // Consumption_Details sheet untouched.
                string mSheetName = "Consumption_Details";

                if (xWB.Worksheets.Contains(mSheetName))
                    xWB.Worksheets.Remove(xWB.Worksheets[mSheetName]);

                if (!xWB.Worksheets.Contains(mSheetName))
                    xWB.Worksheets.Add(mSheetName);

                Worksheet xWS = xWB.Worksheets[mSheetName];

                xWS.GetUsedRange().Clear();

                // Rows 0 to 2 form a summary block: labels sit in column 3, and the matching
                // values are filled into column 4 after both totals are known.
                Row Row_1 = xWS.Rows[0];

                Row_1[0].Value = xProc.xName;

                // This is the resource name text as read from the input row, not a name looked up
                // from the resolved ID.
                Row_1[1].Value = xRowRead[2].Value.ToString();

                Row_1[2].Value = xResComp;

                Row_1[3].Value = "Est. Qty";


                Row_1.Font.Bold = true;
                Row_1.Font.Color = System.Drawing.Color.DeepSkyBlue;

                Row Row_2 = xWS.Rows[1];

                string mMonthDash = "-";


                CalenderDays.DBToDashMonth(xMonth, out mMonthDash);

                Row_2[0].Value = "Month - " + mMonthDash;
                Row_2[3].Value = "Actual Qty";

                Row_2.Font.Bold = true;
                Row_2.Font.Color = System.Drawing.Color.DeepSkyBlue;

                Row Row_3 = xWS.Rows[2];

                Row_3[0].Value = "Consumption - ";


                Row_3[3].Value = "Deviation";

                Row_3.Font.Bold = true;
                Row_3.Font.Color = System.Drawing.Color.DeepSkyBlue;

                // The table header is on row 3, so consumption entries start at row 4 because mRow
                // is incremented before each write.
                int mRow = 3;

                Row RowHeader = xWS.Rows[mRow];

                RowHeader[0].Value = Conts.cDate;
                RowHeader[1].Value = xRowRead[2].Value.ToString() + " - Quantity";
                RowHeader.Font.Bold = true;
              
                
                xWS.DefaultColumnWidth = 600;

                xWS.Columns[3].Width = 500;
                xWS.Columns[4].Width = 500;
                xWS.Columns[5].Width = 500;


                // Only consumption entries matching the resolved resource ID, the composition text
                // and the processor ID through xProc2 are listed. A composition that differs only
                // in case or spacing matches nothing.
                List<ResTransfer> mLst_Cons = MoProcPer.xLstConsumption.FindAll(p=>p.xResID == xResId && p.xResComp== xResComp && p.xProc2 == xProc.xID);

                double mTotQty= 0;

                for(int k=0; k< mLst_Cons.Count; k++)
                {
                    mRow++;

                    Row Rowtemp = xWS.Rows[mRow];

                    Rowtemp[0].Value = mLst_Cons[k].xDate;
                    Rowtemp[1].Value = mLst_Cons[k].xQuantity;

                    mTotQty += mLst_Cons[k].xQuantity;
                }

                mRow++;

                Row Row_4 = xWS.Rows[mRow];

                Row_4[0].Value = Conts.cTotal;
                Row_4[1].Value = mTotQty.ToString();
                // The actual total also goes into the summary cell beside the "Actual Qty" label.
                // Row 0 then gets the estimate and row 2 the deviation, so each value sits next to
                // its label in column 3.
                xWS.Rows[1][4].Value = mTotQty.ToString();
                

                Row_4.Font.Color = System.Drawing.Color.DarkRed;




                // This increment and the one at 402 leave a blank row between the consumption
                // total and the production section title.
                mRow++;

                List<ResTransfer> mLst_Prod = MoProcPer.xLstProduction;


                mRow++;

                Row Row_5 = xWS.Rows[mRow];

                Row_5[0].Value = Conts.cProduction;
               

               
                Row_5.Font.Color = System.Drawing.Color.DeepSkyBlue;
                Row_5.Font.Bold = true;

                mRow++;

                Row Row_6 = xWS.Rows[mRow];

                Row_6[0].Value = Conts.cDate;
                Row_6[1].Value = Conts.cResource;
                Row_6[2].Value = Conts.cResComp;
                Row_6[3].Value = Conts.cQuantity;
                Row_6[4].Value = Conts.cCoeff;
                Row_6[5].Value = Conts.cEstQty +" - " + xRowRead[2].Value.ToString();
                Row_6.Font.Bold = true;

                double mTotQtyEst = 0;

                // Production entries are grouped the same way as on the supply and production
                // sheets: by resource and then composition, in first-appearance order.
                List<string> xLstPRes = mLst_Prod.Select(p => p.xResID).Distinct().ToList();

                for (int j = 0; j < xLstPRes.Count; j++)
                {
                    List<string> xLstPResComp = mLst_Prod.FindAll(p => p.xResID == xLstPRes[j]).Select(p => p.xResComp).Distinct().ToList();

                    Resource xResource = new Resource();

                    if (Resources.xGetByID(xLstPRes[j], out xResource))
                    {
                        for (int k = 0; k < xLstPResComp.Count; k++)
                        {
                            List<ResTransfer> xLst_Prod = mLst_Prod.FindAll(p => p.xResID == xLstPRes[j] && p.xResComp == xLstPResComp[k]);


                            double mFactor = 0;

                            // Only produced resource/composition pairs for which a child factor to
                            // the consumed resource and composition exists are written and
                            // counted. Pairs without a factor are left out of the estimate.
                            if(ResCompositions.xGetChildFactor(xLstPRes[j], xLstPResComp[k], xResId, xResComp, out mFactor))
                            {
                                for (int a = 0; a < xLst_Prod.Count; a++)
                                {
                                    mRow++;

                                    Row Row_7 = xWS.Rows[mRow];

                                    Row_7[0].Value = xLst_Prod[a].xDate;
                                    Row_7[1].Value = xResource.xName;
                                    Row_7[2].Value = xLstPResComp[k];
                                    Row_7[3].Value = xLst_Prod[a].xQuantity;
                                    Row_7[4].Value = mFactor;
                                    // Estimated quantity is the factor times the produced
                                    // quantity. For example, 200 units produced with a factor of
                                    // 0.5 estimate 100 units consumed.
                                    Row_7[5].Value = mFactor * xLst_Prod[a].xQuantity;

                                    mTotQtyEst += mFactor * xLst_Prod[a].xQuantity;
                                }
                            }
                        }
                    }
                }



                mRow++;

                Row Row_8 = xWS.Rows[mRow];

                Row_8[4].Value = Conts.cTotal;
                Row_8[5].Value = mTotQtyEst.ToString();
                Row_8.Font.Color = System.Drawing.Color.DarkRed;

                // The estimated total is written to row 0, column 4, beside the "Est. Qty"
                // label.
                xWS.Rows[0][4].Value = mTotQtyEst.ToString();


                // Deviation is actual over estimated. Actual 90 against an estimate of 100 gives
                // 0.9, and the "##.###" format prints it as ".9" with no leading zero. A zero
                // estimate makes the double division give infinity or NaN rather than throw.
                xWS.Rows[2][4].Value = ( mTotQty/ mTotQtyEst  ).ToString("##.###");




                // Colours the summary labels and values in columns 3–4 of rows 0–2 dark red.
                xWS.Range.FromLTRB(3, 0, 4, 2).Font.Color = System.Drawing.Color.DarkRed;



            }
            catch { }
            finally
            {
                xWB.EndUpdate();
            }
        }


        /// <summary>
        /// Collects, from each linear task group in mReConData in list order, the invalid tasks
        /// whose phase ID equals xPhaseId. A phase with no match yields an empty list.
        /// </summary>
        public static List<CQBClasses.Task> xGet_Ph_InValid_Lin(string xPhaseId)
        {
            try
            {
                List<CQBClasses.Task> xList = new List<CQBClasses.Task>();

                for (int j = 0; j < mReConData.mLst_Lin_Tasks.Count; j++)
                {
                    xList.AddRange(mReConData.mLst_Lin_Tasks[j].xLst_IV.FindAll(p => p.xPhaseID == xPhaseId));
                }

                return xList;
            }
            catch
            {
                // Any exception discards the tasks gathered so far and returns a fresh empty list,
                // so callers never see a partial result.
                return new List<CQBClasses.Task>();
            }
        }

        /// <summary>
        /// Same collection as the linear version, but over the non-linear task groups.
        /// </summary>
        public static List<CQBClasses.Task> xGet_Ph_InValid_NonLin(string xPhaseId)
        {
            try
            {
                List<CQBClasses.Task> xList = new List<CQBClasses.Task>();

                for (int j = 0; j < mReConData.mLst_NonLin_Tasks.Count; j++)
                {
                    xList.AddRange(mReConData.mLst_NonLin_Tasks[j].xLst_IV.FindAll(p => p.xPhaseID == xPhaseId));
                }

                return xList;
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
    }
}
