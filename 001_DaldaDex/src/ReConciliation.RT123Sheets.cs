/*
 * Fills worksheets of a DevExpress workbook with resource-transfer reconciliation figures read
 * from the shared static mReConData. One routine rebuilds a "Details" sheet for a single
 * item/resource pair and groups its transfers by processor. The two xPopRT entry points run the
 * sheet builders in a fixed order and pass one sheet counter by ref, so each builder's sheet lands
 * at the next tab position; they then activate the first tab. The consumption, production and
 * supply builders share a pattern: they walk mReConData.mLst_ProcPer and each processor's monthly
 * performance, write one coloured processor row, then write one row per entry whose resource
 * lookup succeeds. The sheet builders swallow their own exceptions, so a failure leaves a partly
 * filled sheet rather than an error.
 */
using CQBClasses;
using DaldaDex;
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldaDex
{
    public partial class ReConciliation
    {
        /// <summary>
        /// Writes a "Details" sheet for one item/composition and resource/composition pair. It
        /// gathers matching xLstRT456 records from every mLst_MoRT entry and splits them into one
        /// block per distinct xProc1. Each block has an item row, a resource row with the child
        /// factor, a column header row, a totals row and then one row per transfer in date order.
        /// BeginUpdate and the EndUpdate in finally bracket all changes, including the early
        /// return.
        /// </summary>
        public static void xPop_RT_456_Details_NonLin(IWorkbook xWB, string xItemID, string xItemComp, string xResID, string xResComp)
        {
            xWB.BeginUpdate();
            try
            {
                // An item ID of any length other than 9 ends the method with no sheet written. The
                // finally block still closes the update.
                if (xItemID.Length != 9)
                {
                    return;
                }
                string xSheetName = "Details";
                // Any existing Details sheet is deleted and a new one is added. Earlier content
                // and formatting never survive a call. After the removal, the Contains check below
                // is always false, so Add always runs.
                if (xWB.Worksheets.Contains(xSheetName))
                {
                    xWB.Worksheets.Remove(xWB.Worksheets[xSheetName]);
                }
                if (!xWB.Worksheets.Contains(xSheetName))
                {
                    xWB.Worksheets.Add(xSheetName);
                }
                Worksheet xTermSheet = xWB.Worksheets[xSheetName];
                xTermSheet.GetUsedRange().Clear();
                xTermSheet.Rows[0].Font.Bold = true;
                xTermSheet.DefaultColumnWidth = 500;
                xTermSheet.Columns[1].Width = 300;
                xTermSheet.Columns[4].Width = 300;
                xTermSheet.Columns[5].Width = 300;
                // Starting at -1 lets the first ++xLine write to row 0.
                int xLine = -1;


                List<ResTransfer> xRT456 = new List<ResTransfer>();

                for (int i = 0; i < mReConData.mLst_MoRT.Count; i++)
                {
                    // Only records that match all four keys are kept. Records are gathered across
                    // every monthly entry, so one processor's block can span many months.
                    xRT456.AddRange(mReConData.mLst_MoRT[i].xLstRT456.FindAll(p => p.xItemID == xItemID && p.xItemComp == xItemComp && p.xResID == xResID && p.xResComp == xResComp).ToList());
                }

                // Each distinct xProc1 value produces one block. Blocks appear in the order in
                // which each processor first occurs in xRT456.
                List<string> xLstRPID = xRT456.Select(p => p.xProc1).Distinct().ToList();

                for (int i = 0; i < xLstRPID.Count; i++)
                {
                    var xRow = xTermSheet.Rows[++xLine];
                    xRow[0].Value = "Item";
                    xRow[1].Value = Resources.xGetNameFromID(xItemID);
                    xRow[2].Value = xItemComp;
                    xRow.Font.Color = System.Drawing.Color.DarkRed;
                    xRow.Font.Bold = true;

                    var xRow1 = xTermSheet.Rows[++xLine];
                    xRow1[0].Value = "Resource";
                    xRow1[1].Value = Resources.xGetNameFromID(xResID);
                    xRow1[2].Value = xResComp;
                    // This is the composition factor between the item and the resource, shown
                    // beside the resource name.
                    xRow1[3].Value = ResCompositions.xGetChildFactor(xItemID, xItemComp, xResID, xResComp);
                    xRow1.Font.Color = System.Drawing.Color.Blue;
                    xRow1.Font.Bold = true;

                    var xRow2 = xTermSheet.Rows[++xLine];
                    xRow2[0].Value = "Date";
                    xRow2[1].Value = "Qty";
                    xRow2[2].Value = "ReCon Qty";
                    xRow2[3].Value = "Variance (%)";
                    xRow2[4].Value = "CH";
                    xRow2.Font.Bold = true;

                    // The records for this processor are sorted by date, so the per-transfer rows
                    // below run chronologically.
                    List<ResTransfer> xLstRT = xRT456.FindAll(p => p.xProc1 == xLstRPID[i]).OrderBy(p => p.xDate).ToList();


                    var xRow3 = xTermSheet.Rows[++xLine];
                    xRow3[0].Value = Processors.xGetNameFromID(xLstRPID[i]);
                    xRow3[1].Value = (xLstRT.Select(p => p.xQuantity).Sum()).ToString("0.##");
                    xRow3[2].Value = (xLstRT.Select(p => p.xxReConQty1).Sum()).ToString("0.##");
                    // The totals row holds the summed quantity, the summed ReCon quantity and 100
                    // times their ratio. For example, quantities 45 and 45 against ReCon
                    // quantities 50 and 50 give 100*90/100, written as "90". The format "0.##"
                    // keeps at most two decimals.
                    xRow3[3].Value = (100 * xLstRT.Select(p => p.xQuantity).Sum()/ xLstRT.Select(p => p.xxReConQty1).Sum()).ToString("0.##");
                    xRow3.Font.Color = System.Drawing.Color.DeepSkyBlue;
                    xRow3.Font.Bold = true;
                    

                    for (int j = 0; j < xLstRT.Count; j++)
                    {
                        var xRow4 = xTermSheet.Rows[++xLine];

                        xRow4[0].Value = xLstRT[j].xDate;
                        xRow4[1].Value = xLstRT[j].xQuantity;
                        xRow4[2].Value = xLstRT[j].xxReConQty1;
                        // The per-transfer ratio is computed the same way as the total and rounded
                        // to two decimals. For example, 45 over 50 gives 90.
                        xRow4[3].Value = Math.Round(100 * xLstRT[j].xQuantity / xLstRT[j].xxReConQty1, 2);
                        xRow4[4].Value = xLstRT[j].xKmStr;
                    }
                    // Skipping a row leaves one blank line between processor blocks.
                    xLine++;
                }
                return;
            }
            catch
            {

                // Any exception ends the method quietly. Rows already written stay on the sheet.
                return;
            }
            finally
            {
                // This runs on every exit path, so the workbook always leaves update mode.
                xWB.EndUpdate();
            }
        }


        /// <summary>
        /// Builds the consumption, production and supply sheets after calling xClear_Sheets1. It
        /// returns true when nothing escapes. Those three builders catch their own exceptions, so a
        /// false result, shown in a message box, can only come from the calls made outside them.
        /// </summary>
        public static bool xPopRT1231(IWorkbook xWB, Phase xPh)
        {
            try
            {


                xClear_Sheets1(xWB);

                // At -1, the ++xSheetNo inside each builder moves the three sheets to tab
                // positions 0, 1 and 2, in call order.
                int xSheetNo = -1;
                xPop_RT_123_Consumption(xWB, ref xSheetNo);
                xPop_RT_123_Production(xWB, ref xSheetNo);
                xPop_RT_123_Supply(xWB, ref xSheetNo);

                // The first tab becomes the active sheet whatever tab was active before.
                xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[0];


                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }

        }

        /// <summary>
        /// Runs the same sequence as xPopRT1231, but with no clearing step and with the
        /// invalid-transfer sheet added first. That puts RT_InValid at tab 0, then consumption,
        /// production and supply at tabs 1 to 3. The name "IV_RT_123" is passed, but the invalid
        /// builder writes to its own fixed sheet name.
        /// </summary>
        public static bool xPopRT123(IWorkbook xWB)
        {
            try
            {
                int xSheetNo = -1;
                xPopRT_123_Invalid(xWB, mReConData.mLst_RT_IV_123, "IV_RT_123", ref xSheetNo);
                xPop_RT_123_Consumption(xWB, ref xSheetNo);
                xPop_RT_123_Production(xWB, ref xSheetNo);
                xPop_RT_123_Supply(xWB, ref xSheetNo);

                xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[0];

                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }

        }

        /// <summary>
        /// The body is empty. Calling it writes nothing and leaves xSheetNo unchanged.
        /// </summary>
        public static void xPopRT_123_Invalid1(IWorkbook xWB, ref int xSheetNo)
        {
        }
        /// <summary>
        /// Lists every record of xLst on the RT_InValid sheet, one row each. Each row holds the
        /// receiving processor's name, the date, the resource name, the quantity, and the style ID
        /// and its name. The sheet is reused if present and its used range is cleared. The xName
        /// argument has no effect on the output. Any exception stops the listing, and the rows
        /// written so far are kept.
        /// </summary>
        public static void xPopRT_123_Invalid(IWorkbook xWB, List<ResTransfer> xLst, string xName, ref int xSheetNo)
        {

            try
            {

                // Row 0 holds the headers, so starting at 0 makes the first ++xLine write data to
                // row 1.
                int xLine = 0;
                string xSheetName = "RT_InValid";
                if (!xWB.Worksheets.Contains(xSheetName))
                {
                    xWB.Worksheets.Add(xSheetName);
                }
                Worksheet xTermSheet = xWB.Worksheets[xSheetName];
                xTermSheet.GetUsedRange().Clear();
                // Moves this sheet to the next tab slot and advances the caller's counter for the
                // builders that follow.
                xTermSheet.Move(++xSheetNo);

                var xRow = xTermSheet.Rows[0];

                // Freezing at offset 0 keeps the header row in view while scrolling.
                xTermSheet.FreezeRows(0);
                xTermSheet.Rows[0].Font.Bold = true;
                xTermSheet.Columns[1].Width = 800;
                xTermSheet.Columns[2].Width = 500;
                xTermSheet.Columns[3].Width = 350;
                xTermSheet.Columns[4].Width = 350;
                xTermSheet.Columns[5].Width = 350;

                xRow[0].Value = "Proc To ";
                xRow[1].Value = "Month";
                xRow[2].Value = "Res Consume";
                xRow[3].Value = "Qty";

                for (int i = 0; i < xLst.Count; i++)
                {
                    xRow = xTermSheet.Rows[++xLine];
                    xRow[0].Value = Processors.xGetByID(xLst[i].xProc2).xName;
                    xRow[1].Value = xLst[i].xDate;
                    xRow[2].Value = Resources.xGetByID(xLst[i].xResID).xName;
                    xRow[3].Value = xLst[i].xQuantity;


                    // Columns 4 and 5 carry the style ID and its name but get no header text.
                    xRow[4].Value = xLst[i].xStyleID;
                    xRow[5].Value = RTFormDef912s.xGetNameFromID(xLst[i].xStyleID);
                }

         
            }
            catch
            {

               
            }


        }
        /// <summary>
        /// Lists, per processor and month, only the production entries whose composition is
        /// "Direct". This is the exact complement of the production sheet. A processor that is not
        /// found is skipped entirely. A processor with no Direct entries in any month gets no name
        /// row. A resource that is not found skips only that entry.
        /// </summary>
        private static void xPop_RT_123_Supply(IWorkbook xWB, ref int xSheetNo)
        {
            try
            {

                int xLine = 0;
                string xSheetName = "RT_Supply";
                if (!xWB.Worksheets.Contains(xSheetName))
                {
                    xWB.Worksheets.Add(xSheetName);
                }
                Worksheet xTermSheet = xWB.Worksheets[xSheetName];
                xTermSheet.GetUsedRange().Clear();
                xTermSheet.Move(++xSheetNo);

                var xRow = xTermSheet.Rows[0];

                xTermSheet.FreezeRows(0);
                xTermSheet.Rows[0].Font.Bold = true;
                xTermSheet.Columns[1].Width = 800;
                xTermSheet.Columns[2].Width = 500;
                xTermSheet.Columns[3].Width = 350;
                xTermSheet.Columns[4].Width = 350;
                xTermSheet.Columns[5].Width = 350;

                xRow[0].Value = "Processor";
                xRow[1].Value = "Month";
                xRow[2].Value = "Resource";
                xRow[3].Value = "Qty";



                // Column 0 is hidden but repeats the processor name on every data row. The visible
                // name comes from the coloured row, which writes it into column 1.
                xTermSheet.Columns[0].Visible = false;

                for (int i = 0; i < mReConData.mLst_ProcPer.Count; i++)
                {
                    Processor xProc = new Processor();
                    if (!Processors.xGetByID(mReConData.mLst_ProcPer[i].xProcID, out xProc))
                    {
                        continue;
                    }


                    ProcPerformance xProcPerf = mReConData.mLst_ProcPer[i];

                    // The flag makes the coloured processor row appear once, just before the first
                    // month that has Direct entries, rather than once per month.
                    bool xFlag = true;
                    for (int j = 0; j < xProcPerf.xLstMoProcPerformance.Count; j++)
                    {
                        MoProcPerformance xMoProcPerf = xProcPerf.xLstMoProcPerformance[j];

                        // FindAll returns a new list, so the shared production data is not
                        // changed.
                        List<ProcProduction> xLst = xMoProcPerf.xLstProcProduction.FindAll(p => p.xComp == "Direct");

                        if (xLst.Count == 0)
                        {
                            continue;
                        }

                        if (xFlag)
                        {
                            xRow = xTermSheet.Rows[++xLine];
                            xRow[1].Value = xProc.xName;
                            xRow.Font.Color = System.Drawing.Color.DeepSkyBlue;
                            xFlag = false;
                        }




                        for (int k = 0; k < xLst.Count; k++)
                        {
                            Resource xRes = new Resource();
                            if (!Resources.xGetByID(xLst[k].xResID, out xRes))
                            {
                                continue;
                            }
                            xRow = xTermSheet.Rows[++xLine];
                            xRow[0].Value = xProc.xName;
                            string xMonthStr = "-";
                            // Converts the stored month value into its dash form for display in
                            // the Month column.
                            CalenderDays.DBToDashMonth(xMoProcPerf.xMonth, out xMonthStr);
                            xRow[1].Value = xMonthStr;
                            xRow[2].Value = xRes.xName;
                            xRow[3].Value = xLst[k].xQty;
                        }
                    }
                } // all Processor
            }
            catch
            {


            }
        }


        /// <summary>
        /// Lists, per processor and month, every production entry except those with composition
        /// "Direct", which the supply sheet shows instead. The row layout matches the supply sheet,
        /// plus a Composition column ahead of Qty. Processor and resource lookups that fail skip
        /// the processor or the entry, as on the supply sheet.
        /// </summary>
        private static void xPop_RT_123_Production(IWorkbook xWB, ref int xSheetNo)
        {
            try
            {

                int xLine = 0;
                string xSheetName = "RT_Production";
                if (!xWB.Worksheets.Contains(xSheetName))
                {
                    xWB.Worksheets.Add(xSheetName);
                }
                Worksheet xTermSheet = xWB.Worksheets[xSheetName];
                xTermSheet.GetUsedRange().Clear();
                xTermSheet.Move(++xSheetNo);

                var xRow = xTermSheet.Rows[0];

                xTermSheet.FreezeRows(0);
                xTermSheet.Rows[0].Font.Bold = true;
                xTermSheet.Columns[1].Width = 800;
                xTermSheet.Columns[2].Width = 500;
                xTermSheet.Columns[3].Width = 350;
                xTermSheet.Columns[4].Width = 350;
                xTermSheet.Columns[5].Width = 350;

                xRow[0].Value = "Processor";
                xRow[1].Value = "Month";
                xRow[2].Value = "Resource";
                xRow[3].Value = "Composition";
                xRow[4].Value = "Qty";


                xTermSheet.Columns[0].Visible = false;

                for (int i = 0; i < mReConData.mLst_ProcPer.Count; i++)
                {
                    Processor xProc = new Processor();
                    if (!Processors.xGetByID(mReConData.mLst_ProcPer[i].xProcID, out xProc))
                    {
                        continue;
                    }


                    ProcPerformance xProcPerf = mReConData.mLst_ProcPer[i];

                    bool xFlag = true;
                    for (int j = 0; j < xProcPerf.xLstMoProcPerformance.Count; j++)
                    {
                        MoProcPerformance xMoProcPerf = xProcPerf.xLstMoProcPerformance[j];

                        // The list is copied before RemoveAll. Removing from xLstProcProduction
                        // itself would strip the Direct entries from mReConData, and the supply
                        // sheet, built after this one, would then find none.
                        List<ProcProduction> xLst = new List<ProcProduction>(xMoProcPerf.xLstProcProduction);
                        xLst.RemoveAll(p => p.xComp == "Direct");


                        if (xLst.Count == 0)
                        {
                            continue;
                        }

                        // The processor row is written once, before the first month that still has
                        // entries after Direct ones are removed.
                        if (xFlag)
                        {
                            xRow = xTermSheet.Rows[++xLine];
                            xRow[1].Value = xProc.xName;
                            xRow.Font.Color = System.Drawing.Color.DeepSkyBlue;
                            xFlag = false;
                        }




                        for (int k = 0; k < xLst.Count; k++)
                        {
                            Resource xRes = new Resource();
                            if (!Resources.xGetByID(xLst[k].xResID, out xRes))
                            {
                                continue;
                            }



                            xRow = xTermSheet.Rows[++xLine];
                            xRow[0].Value = xProc.xName;
                            string xMonthStr = "-";
                            CalenderDays.DBToDashMonth(xMoProcPerf.xMonth, out xMonthStr);
                            xRow[1].Value = xMonthStr;
                            xRow[2].Value = xRes.xName;
                            // The composition of each non-Direct entry is shown as stored.
                            xRow[3].Value = xLst[k].xComp;

                            xRow[4].Value = xLst[k].xQty;

                        }
                    }
                } // all Processor
            }
            catch
            {


            }
        }

        /// <summary>
        /// Builds an alternative RT_Consumption layout with columns 0 to 2 hidden. The sheet is
        /// moved and cleared in the same way as the other builders. Each processor gets its own
        /// column header row and a coloured name row, followed by resource rows and detail rows
        /// holding quantity, ReCon quantity and a percentage. Nothing is written to row 0, because
        /// xLine starts at 0 and is incremented before each write.
        /// </summary>
        private static void xPop_RT_123_Consumption1(IWorkbook xWB, ref int xSheetNo)
        {

            try
            {

                int xLine = 0;
                string xSheetName = "RT_Consumption";
                if (!xWB.Worksheets.Contains(xSheetName))
                {
                    xWB.Worksheets.Add(xSheetName);
                }
                Worksheet xTermSheet = xWB.Worksheets[xSheetName];
                xTermSheet.GetUsedRange().Clear();
                xTermSheet.Move(++xSheetNo);






                xTermSheet.FreezeRows(0);
                xTermSheet.Rows[0].Font.Bold = true;
                xTermSheet.Columns[1].Width = 800;
                xTermSheet.Columns[2].Width = 500;
                xTermSheet.Columns[3].Width = 350;
                xTermSheet.Columns[4].Width = 350;
                xTermSheet.Columns[5].Width = 350;


                xTermSheet.Columns[0].Visible = false;
                xTermSheet.Columns[1].Visible = false;
                xTermSheet.Columns[2].Visible = false;


                // A single Resource variable is shared by all iterations and is overwritten by
                // each lookup.
                Resource xRes = new Resource();

                for (int i = 0; i < mReConData.mLst_ProcPer.Count; i++)
                {
                    Processor xProc = new Processor();
                    if (!Processors.xGetByID(mReConData.mLst_ProcPer[i].xProcID, out xProc))
                    {
                        continue;
                    }


                    ProcPerformance xProcPerf = mReConData.mLst_ProcPer[i];

                    bool xFlag = true;
                    for (int j = 0; j < xProcPerf.xLstMoProcPerformance.Count; j++)
                    {
                        MoProcPerformance xMoProcPerf = xProcPerf.xLstMoProcPerformance[j];

                        List<ProcConsumption> xLst = xMoProcPerf.xLstProcConsumption;

                        if (xLst.Count == 0)
                        {
                            continue;
                        }

                        // Unlike the other builders, the column headers are repeated above each
                        // processor's name row.
                        if (xFlag)
                        {
                            var xRow1 = xTermSheet.Rows[++xLine];
                            xRow1[0].Value = "Processor";
                            xRow1[1].Value = "Resource";
                            xRow1[2].Value = "Composition";
                            
                            xRow1[3].Value = "Month";
                            xRow1[4].Value = "Qty";
                            xRow1[5].Value = "ReConQty";
                            xRow1[6].Value = "%Deviation";

                            xRow1 = xTermSheet.Rows[++xLine];
                            xRow1[3].Value = xProc.xName;
                            xRow1.Font.Color = System.Drawing.Color.DeepSkyBlue;
                            xFlag = false;
                        }




                        for (int k = 0; k < xLst.Count; k++)
                        {
                            if (!Resources.xGetByID(xProcPerf.xLstMoProcPerformance[i].xLstResComp[0].xPResID, out xRes))
                            {
                                continue;
                            }
                            var xRow = xTermSheet.Rows[++xLine];
                            xRow[4].Value = xRes.xName;
                            xRow[5].Value = xLst[i].xComp;



                            // Collects every consumption entry of the same month that has the same
                            // resource ID. These become the detail rows under the resource row.
                            List<ProcConsumption> yLst = xMoProcPerf.xLstProcConsumption.FindAll(p=> p.xResID == xLst[i].xResID);
                           

                            for (int l = 0; l < yLst.Count; l++)
                            {
                               
                                xRow = xTermSheet.Rows[++xLine];
                                string xMonthStr = "-";
                                CalenderDays.DBToDashMonth(xMoProcPerf.xMonth, out xMonthStr);
                                
                                xRow[0].Value = xProc.xName;
                                xRow[3].Value = xMonthStr;
                                xRow[4].Value = yLst[l].xQty;
                                xRow[5].Value = yLst[l].xReConQty;
                                // The percentage is written only when the ReCon quantity is
                                // positive. Otherwise the cell stays empty, which avoids dividing
                                // by zero.
                                if (yLst[l].xReConQty > 0)
                                {
                                    xRow[6].Value = Math.Round( 100 * yLst[l].xQty / yLst[l].xReConQty,2);
                                }
                            }
                        }
                    }
                } // all Processor
            }
            catch
            {


            }
        }

        /// <summary>
        /// Writes the RT_Consumption sheet that both entry points use. It has one header row at row
        /// 0. Each processor then gets a blank spacer row and a bold coloured name row. Each
        /// consumption entry follows on its own row with month, resource, composition, quantity,
        /// ReCon quantity and a percentage. Entries whose resource cannot be found are skipped.
        /// </summary>
        private static void xPop_RT_123_Consumption(IWorkbook xWB, ref int xSheetNo)
        {

            try
            {

                // Starting at -1 puts the header row at row 0.
                int xLine = -1;
                string xSheetName = "RT_Consumption";
                if (!xWB.Worksheets.Contains(xSheetName))
                {
                    xWB.Worksheets.Add(xSheetName);
                }
                Worksheet xTermSheet = xWB.Worksheets[xSheetName];
                xTermSheet.GetUsedRange().Clear();
                xTermSheet.Move(++xSheetNo);


                xTermSheet.FreezeRows(0);

                var xRow1 = xTermSheet.Rows[++xLine];
                xRow1[0].Value = "Processor";
                xRow1[1].Value = "Month";
                xRow1[2].Value = "Resource";
                xRow1[3].Value = "Composition";
                xRow1[4].Value = "Qty";
                xRow1[5].Value = "ReConQty";
                xRow1[6].Value = "%Deviation";

                xRow1.Font.Bold = true;
                xTermSheet.Rows[0].Font.Bold = true;
                xTermSheet.Columns[1].Width = 800;
                xTermSheet.Columns[2].Width = 500;
                xTermSheet.Columns[3].Width = 350;
                xTermSheet.Columns[4].Width = 350;
                xTermSheet.Columns[5].Width = 350;
                // Column 0 is hidden but holds the processor name on each data row. The visible
                // name is on the coloured row, in column 1.
                xTermSheet.Columns[0].Visible = false;


               




                for (int i = 0; i < mReConData.mLst_ProcPer.Count; i++)
                {
                    Processor xProc = new Processor();
                    if (!Processors.xGetByID(mReConData.mLst_ProcPer[i].xProcID, out xProc))
                    {
                        continue;
                    }


                    ProcPerformance xProcPerf = mReConData.mLst_ProcPer[i];

                    bool xFlag = true;
                    for (int j = 0; j < xProcPerf.xLstMoProcPerformance.Count; j++)
                    {
                        MoProcPerformance xMoProcPerf = xProcPerf.xLstMoProcPerformance[j];

                        // Unlike the production and supply sheets, no composition filter applies
                        // here: every consumption entry of the month is listed.
                        List<ProcConsumption> xLst = xMoProcPerf.xLstProcConsumption;

                        if (xLst.Count == 0)
                        {
                            continue;
                        }

                        if (xFlag)
                        {
                            // The extra increment leaves a blank row before each processor. For
                            // example, the first processor's name lands on row 2 and its data
                            // starts at row 3, below the header at row 0.
                            xLine++;
                            var xRow = xTermSheet.Rows[++xLine];
                            xRow[1].Value = xProc.xName;
                            xRow.Font.Color = System.Drawing.Color.DeepSkyBlue;
                            xRow.Font.Bold = true;

                            xFlag = false;
                        }




                        for (int k = 0; k < xLst.Count; k++)
                        {
                            Resource xRes = new Resource();

                            if (!Resources.xGetByID(xLst[k].xResID, out xRes))
                            {
                                continue;
                            }
                            var xRow = xTermSheet.Rows[++xLine];
                            xRow[0].Value = xProc.xName;
                            string xMonthStr = "-";
                            CalenderDays.DBToDashMonth(xMoProcPerf.xMonth, out xMonthStr);
                            xRow[1].Value = xMonthStr;
                            xRow[2].Value = xRes.xName;
                            xRow[3].Value = xLst[k].xComp;
                            xRow[4].Value = xLst[k].xQty;
                            xRow[5].Value = xLst[k].xReConQty;
                            // The %Deviation cell holds 100 times Qty over ReConQty, not a
                            // difference. For example, 45 over 50 gives 90. A ReConQty of zero or
                            // less leaves the cell empty instead of dividing.
                            if (xLst[k].xReConQty > 0)
                                xRow[6].Value = Math.Round(100 * xLst[k].xQty / xLst[k].xReConQty, 2);
                        }
                    }
                } // all Processor
            }
            catch
            {


            }
        }


    }
}
