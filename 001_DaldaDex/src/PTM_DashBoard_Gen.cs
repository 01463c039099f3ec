/*
 * Builds spreadsheet dashboards from stored definitions and fills their cells with values computed
 * over a date range. A three-character definition ID expands to several sheets and a six-character
 * ID to one sheet; each sheet's cell entries are either fixed labels or formulas, or values summed
 * from component calculations. GenerateSheet places each entry, GenerateCell evaluates its
 * components through DashBoardCalc and FormatCell styles the result, then MergeCell spans it and
 * GenerateChart adds charts. SaveToDB reuses GenerateCell on a scratch cell to store the displayed
 * results, CalcCell recomputes one clicked cell, and GenerateDetails lists the records behind one
 * entry through the PopDetails methods. Most methods catch and discard exceptions, so a failure
 * quietly ends the current method and keeps whatever was already written.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;
using CQBClasses;
using DevExpress.XtraEditors;

namespace DaldaDex
{
    /// <summary>
    /// Every member is static; between calls, the only state kept is the definition held in mDef36.
    /// </summary>
    public static class PTM_DashBoard_Gen
    {
        
        #region DashBoard
        /// <summary>
        /// Overwritten by GetByID in both Generate and SaveToDB; the length of its xID (3 or 6)
        /// picks the generation path.
        /// </summary>
        private static CQBClasses.DashBoardDef mDef36 = new CQBClasses.DashBoardDef();
        private static string mMoPlanId = "000000";
        
        /// <summary>
        /// Rebuilds dashboard sheets in WB for definition xID36 over DateFrom to DateTo; GenChart
        /// controls whether charts are added. Errors reach the user as a message box rather than as
        /// an exception to the caller.
        /// </summary>
        public static void Generate(SqlConnection xDBConn, string xID36, IWorkbook WB, string DateFrom, string DateTo, bool GenChart)
        {
            try
            {
                // BeginUpdate suspends workbook refresh while many cells change; the finally block
                // pairs it with EndUpdate, including on the early return below.
                WB.BeginUpdate();

                // An unknown ID leaves the workbook unchanged.
                if (!DaldaDex.DashBoardDefs.GetByID(xID36, out mDef36))
                {
                    return;
                }

                // A three-character ID is a group: each child definition from GetList6 becomes its
                // own sheet, named after the child. Unlike the six-character path, no row heights
                // or column widths are applied and the active sheet is not changed.
                if (mDef36.xID.Length == 3)
                {
                    List<DashBoardDef> LstT6 = DaldaDex.DashBoardDefs.GetList6(mDef36.xID);

                    for (int i = 0; i < LstT6.Count; i++)
                    {
                        // Deleting and then re-creating by name gives a blank sheet, so cells,
                        // merges and charts from an earlier run are gone; the indexer lookup below
                        // relies on the sheet existing after CheckWSExists.
                        DevExp.WSDelete(WB, LstT6[i].Name);
                        DevExp.CheckWSExists(WB, LstT6[i].Name);

                        Worksheet WS = WB.Worksheets[LstT6[i].Name];

                        GenerateSheet(xDBConn, WS, LstT6[i].xID, DateFrom, DateTo, GenChart);
                        // Borders go on after generation, so the light gray inside lines cover the
                        // whole cell range of the finished sheet.
                        WS.Cells.SetInsideBorders(Color.LightGray, BorderLineStyle.Thin);
                    }
                }
                else if (mDef36.xID.Length == 6)
                {
                    // Single sheet: the same delete and re-create, but FormatSheet sizes rows and
                    // columns before content goes in, and the sheet is made active afterwards.
                    DevExp.WSDelete(WB, mDef36.Name);
                    DevExp.CheckWSExists(WB, mDef36.Name);

                    Worksheet WS = WB.Worksheets[mDef36.Name];

                    FormatSheet(WS, mDef36);
                    GenerateSheet(xDBConn, WS, mDef36.xID, DateFrom, DateTo, GenChart);
                    WB.Worksheets.ActiveWorksheet = WS;
                    WS.Cells.SetInsideBorders(Color.LightGray, BorderLineStyle.Thin);
                }

            }
            catch (Exception ex)
            {
                // The message is shown to the user, and EndUpdate still runs in the finally block.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                WB.EndUpdate();
            }
        }

        /// <summary>
        /// Computes each cell entry of the six-character definition xID6 and uploads one
        /// DashBoardReport per entry in a single UpLoadSingle call. DummyCell is a scratch cell
        /// supplied by the caller; values are formatted there so the stored text matches what the
        /// sheet would display.
        /// </summary>
        public static void SaveToDB(SqlConnection xDBConn, string xID6, string DateFrom, string DateTo, Cell DummyCell)
        {
            try
            {
                List<DashBoardReport> Lst = new List<DashBoardReport>();

                // Loads into the shared mDef36, replacing whatever Generate left there.
                if (!DaldaDex.DashBoardDefs.GetByID(xID6, out mDef36))
                {
                    return;
                }

                // Group definitions (three-character IDs) are not saved; nothing is uploaded for
                // them.
                if (mDef36.xID.Length != 6)
                {
                    return;
                }

                List<CQBClasses.DashBoardDef> LstT12 = DaldaDex.DashBoardDefs.GetList12(xID6);

                for (int i = 0; i < LstT12.Count; i++)
                {
                    // The report is keyed by the sheet name, DateFrom and the entry itself; xText
                    // is filled in below.
                    DashBoardReport tReport = new CQBClasses.DashBoardReport(mDef36.Name, DateFrom, LstT12[i]);

                    CQBClasses.DashBoardDef mDefT12 = LstT12[i];

                    // Mirrors GenerateSheet: entries with no components are not computed, and when
                    // DateTo is empty no entry is. Of these, only entries whose Formula is "-" get
                    // text (their Name); formula entries keep whatever xText the constructor set.
                    if (DaldaDex.DashBoardDefs.GetList15(mDefT12.xID).Count == 0 || DateTo == "")
                    {
                        if (mDefT12.Formula == "-")
                        {
                            tReport.xText = mDefT12.Name;
                        }
                    }
                    else
                    {
                        // Clearing first stops a previous entry's value from being read as this
                        // one's if GenerateCell stops before writing.
                        DummyCell.Value = CellValue.Empty;
                        GenerateCell(xDBConn, DummyCell, mDefT12, DateFrom, DateTo);
                        // DisplayText gives the formatted string, so a numeric result is stored as
                        // the text shown in the cell.
                        tReport.xText = DummyCell.DisplayText;
                    }

                    Lst.Add(tReport);
                }

                // The upload happens once, after the loop, so an exception anywhere above discards
                // the whole batch, and the empty catch means the caller is not told.
                CQBClasses.DashBoardReports.UpLoadSingle(xDBConn, Lst);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Reads the sheet definition's FontDetails as two ';'-separated lists joined by '-': row
        /// heights first, then column widths, applied from row 0 and column 0. For
        /// "20;15-80;60;60", rows 0 and 1 get heights 20 and 15, and columns 0 to 2 get widths 80,
        /// 60 and 60.
        /// </summary>
        private static void FormatSheet(Worksheet WS, DashBoardDef xDef6)
        {
            try
            {
                List<string> Lst = xDef6.FontDetails.Split('-').ToList();

                // Any other number of '-' parts leaves the default sizes. A value that does not
                // parse as a double ends the method at that item and keeps the sizes already set.
                if (Lst.Count != 2)
                {
                    return;
                }

                List<string> Lst1 = Lst[0].Split(';').ToList();
                List<string> Lst2 = Lst[1].Split(';').ToList();
                
                for (int i = 0; i < Lst1.Count; i++)
                {
                    WS.Rows[i].Height = Convert.ToDouble(Lst1[i]);
                }

                for (int i = 0; i < Lst2.Count; i++)
                {
                    WS.Columns[i].Width = Convert.ToDouble(Lst2[i]);
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Fills one sheet from the cell entries of xID6, merges each entry across its RowRange by
        /// ColRange block, and optionally adds the charts listed by GetList9 for the same ID.
        /// </summary>
        private static void GenerateSheet(SqlConnection xDBConn, Worksheet WS, string xID6, string DateFrom, string DateTo, bool GenChart)
        {
            try
            {
                List<DashBoardDef> LstT12 = DashBoardDefs.GetList12(xID6);

                for (int i = 0; i < LstT12.Count; i++)
                {
                    DashBoardDef mDef12 = LstT12[i];
                    List<DashBoardDef> LstT15 = DashBoardDefs.GetList15(mDef12.xID);

                    // The indexes are zero-based, so RowNo 0 with ColNo 0 is cell A1.
                    Cell tCell = WS.Rows[mDef12.RowNo][mDef12.ColNo];

                    // An empty DateTo forces layout only: every entry shows its formula or name
                    // and nothing is computed, so a sheet can be drawn without a date range.
                    if (LstT15.Count == 0 || DateTo == "")
                    {
                        // A Formula of "-" marks an entry with no formula; it then shows its Name
                        // as a label.
                        if (mDef12.Formula != "-")
                        {
                            tCell.Formula = mDef12.Formula;
                        }
                        else
                        {
                            tCell.Value = mDef12.Name;
                        }

                        // Only static entries carry their ID in the Tag; computed cells are found
                        // by position instead, as CalcCell does.
                        tCell.Tag = mDef12.xID;
                        FormatCell(tCell, mDef12, false);
                    }
                    else
                    {
                        // Computed entries get both their value and their formatting from
                        // GenerateCell.
                        GenerateCell(xDBConn, tCell, mDef12, DateFrom, DateTo);
                    }

                    // Merging comes after the value is written, so the content sits in the
                    // top-left cell of the merged area.
                    MergeCell(WS, mDef12);
                }

                // Charts are added only after every cell entry has been written, so their data
                // ranges already hold values.
                List<DashBoardDef> LstT9 = DashBoardDefs.GetList9(xID6);
                if (GenChart)
                {
                    GenerateChart(WS, LstT9);
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Evaluates one cell entry by running each of its components from GetList15 in list order.
        /// Each result is scaled by MF and added or subtracted; the total is then written to xCell
        /// and styled. Called by GenerateSheet, by SaveToDB with a scratch cell, and by CalcCell
        /// with the clicked cell.
        /// </summary>
        public static void GenerateCell(SqlConnection xDBConn, Cell xCell, DashBoardDef xT12, string DateFrom, string DateTo)
        {
            try
            {
                List<DashBoardDef> LstT15 = DashBoardDefs.GetList15(xT12.xID);

                // Running total; within this method, this local name hides the DevExpress
                // CellValue type.
                double CellValue = 0;

                List<ResTransfer> LstRes = new List<ResTransfer>();
                List<Task> LstTask = new List<Task>();
                List<ItemQuantity> LstIQ = new List<ItemQuantity>();
                List<WFCH> LstWFCH = new List<WFCH>();
                List<Structure> LstStructure = new List<Structure>();
                List<StQuant> LstStQuant = new List<StQuant>();
                

                for (int i = 0; i < LstT15.Count; i++)
                {
                    // DateFrom and DateTo are this method's own parameters passed by ref, so each
                    // component's TimeRange revision carries over into the dates seen by every
                    // later component.
                    PTMFunctions.ReviseDateFromTo(LstT15[i].TimeRange, ref DateFrom, ref DateTo);

                    // Reset for each component; a Type that matches no branch, or "StockCalc",
                    // leaves it at 0 and so adds nothing.
                    double tSubVal = 0;
                    string Mondate = "";

                    //  Quantity related

                    if (LstT15[i].Type == "EstQty")
                    {
                        DashBoardCalc.CalcEstQty(LstT15[i], true, out tSubVal, out LstIQ, out LstStQuant);
                    }
                    else if (LstT15[i].Type == "WFLen")
                    {
                        DashBoardCalc.CalcWFLen(LstT15[i], true, out tSubVal, out LstWFCH);
                    }
                    else if (LstT15[i].Type == "STCount")
                    {
                        DashBoardCalc.CalcSTCount(LstT15[i], true, out tSubVal, out LstStructure);
                    }
                    else if (LstT15[i].Type == "BOQ")
                    {
                        DashBoardCalc.CalcBOQ(LstT15[i], true, out tSubVal);
                    }
                    else if (LstT15[i].Type == "WCQty")
                    {
                        List<WorkComplete> LstWC = new List<WorkComplete>();
                        // The month is the first six characters of DateTo, so DateTo must be in
                        // yyyyMMdd form; a shorter string throws, and the cell is left unwritten.
                        string xMonth= DateTo.Substring(0, 6);
                        DashBoardCalc.CalcWCQty(LstT15[i], xMonth, true, out tSubVal, out LstWC);
                    }
                    else if (LstT15[i].Type == "WCLen")
                    {
                        List<WorkComplete> LstWC = new List<WorkComplete>();
                        string xMonth = DateTo.Substring(0, 6);
                        DashBoardCalc.CalcWCLen(LstT15[i], xMonth, out tSubVal, out LstWC);
                    }
                    else if (LstT15[i].Type == "WCCount")
                    {
                        List<WorkComplete> LstWC = new List<WorkComplete>();
                        string xMonth = DateTo.Substring(0, 6);
                        DashBoardCalc.CalcWCCount(LstT15[i], xMonth, out tSubVal, out LstWC);
                    }

                    else if (LstT15[i].Type == "WIPQty")
                    {
                        DashBoardCalc.CalcWIP(xDBConn, LstT15[i], DateTo, "Qty", out tSubVal, out LstTask);                   
                    }
                    else if (LstT15[i].Type == "WIPLen")
                    {
                        DashBoardCalc.CalcWIP(xDBConn, LstT15[i], DateTo, "Len", out tSubVal, out LstTask);  
                    }
                    else if (LstT15[i].Type == "WIPCount")
                    {
                        DashBoardCalc.CalcWIP(xDBConn, LstT15[i], DateTo, "Count", out tSubVal, out LstTask);  
                    }
                    else if (LstT15[i].Type == "DPRQty")
                    {
                        DashBoardCalc.CalcDPR(xDBConn, LstT15[i], "Qty", out tSubVal, out LstTask, DateFrom, DateTo);
                    }
                    else if (LstT15[i].Type == "DPRLen")
                    {
                        DashBoardCalc.CalcDPR(xDBConn, LstT15[i], "Len", out tSubVal, out LstTask, DateFrom, DateTo);
                    }
                    else if (LstT15[i].Type == "DPRCount")
                    {
                        DashBoardCalc.CalcDPR(xDBConn, LstT15[i], "Count", out tSubVal, out LstTask, DateFrom, DateTo);
                    }
                    else if (LstT15[i].Type == "PlanMonthQty")
                    {
                        // The monthly plan takes the yyyyMM prefix, while the weekly plan below
                        // takes the whole DateTo.
                        DashBoardCalc.CalcDesignQtyMoPlan(LstT15[i], DateTo.Substring(0, 6), out tSubVal);
                    }
                    else if (LstT15[i].Type == "PlanWeekQty")
                    {
                        DashBoardCalc.CalcDesignQtyWeeklyPlan(LstT15[i], DateTo, out tSubVal);
                    }

                    //  Progress related
                    else if (LstT15[i].Type == "TargetDate")
                    {
                        // TargetDate, Today and SelDate write text and return at once. The running
                        // total and any later components are dropped, so such a component only
                        // makes sense alone or first in the list.
                        DashBoardCalc.GetTargetDate(LstT15[i], out Mondate);
                        // Mondate comes back in database date form and is converted by
                        // CalenderDays.DBToDashDate for display.
                        xCell.Value = CalenderDays.DBToDashDate(Mondate);                       
                        FormatCell(xCell, xT12, true);
                        return;
                    }
                    else if (LstT15[i].Type == "TargetBalanceDays")
                    {
                        // Balance days are numeric and join the sum like the quantity types do.
                        DashBoardCalc.GetTargetBalanceDays(LstT15[i], DateTo, out tSubVal);
                    }


                    //  Result related
                    else if (LstT15[i].Type == "Supply")
                    {
                        // Supply, Transfer, Production, Consumption and SiteIssue differ in the
                        // set of form IDs taken from RTCalc and in the DashBoardCalc routine
                        // called; all pass the component's ResField and the current date range.
                        string DesTransID = RTCalc.mStrSupplyForms;
                        DashBoardCalc.CalcProc1Proc2Res1(xDBConn, LstT15[i], DesTransID, LstT15[i].ResField, DateFrom, DateTo, out tSubVal, out LstRes);                   
                    }
                    else if (LstT15[i].Type == "Transfer")
                    {
                        string DesTransID = RTCalc.mStrTransferForms;
                        DashBoardCalc.CalcProc1Proc2Res1(xDBConn, LstT15[i], DesTransID, LstT15[i].ResField, DateFrom, DateTo, out tSubVal, out LstRes);                   
                    }
                    else if (LstT15[i].Type == "Production")
                    {
                        string DesTransID = RTCalc.mStrProdForms;
                        DashBoardCalc.CalcProc1(xDBConn, LstT15[i], DesTransID, LstT15[i].ResField, DateFrom, DateTo, out tSubVal, out LstRes);                    
                    }
                    else if (LstT15[i].Type == "Consumption")
                    {
                        string DesTransID = RTCalc.mStrConForms;
                        DashBoardCalc.CalcProc2(xDBConn, LstT15[i], DesTransID, LstT15[i].ResField, DateFrom, DateTo, out tSubVal, out LstRes);
                    }
                    else if (LstT15[i].Type == "AutoConsumption")
                    {
                        // AutoConsumption takes no form ID set and no ResField.
                        DashBoardCalc.CalcAutoConsumption(xDBConn, LstT15[i], true, DateFrom, DateTo, out tSubVal, out LstRes);
                    }
                    else if (LstT15[i].Type == "SiteIssue")
                    {
                        string DesTransID = RTCalc.mStrIssueForms;
                        DashBoardCalc.CalcSiteIsuue(xDBConn, LstT15[i], DesTransID, LstT15[i].ResField, DateFrom, DateTo, out tSubVal, out LstRes);
                    }
                    else if (LstT15[i].Type == "StockRecorded")
                    {
                        List<ResStock> tLstStock = new List<ResStock>();
                        DashBoardCalc.CalcStockRec(xDBConn, LstT15[i], true, DateFrom, DateTo, out tSubVal, out tLstStock);
                    }
                    else if (LstT15[i].Type == "StockCalc")
                    {

                    }

                    // Calculation related
                    else if (LstT15[i].Type == "RDCTotal1")
                    {
                        DashBoardCalc.CalcRDCTotal(xDBConn, LstT15[i], DateFrom, DateTo, out tSubVal);
                    }

                    // Date Related
                    else if (LstT15[i].Type == "Today")
                    {
                        // Today uses the machine clock in dd-MM-yyyy form, whatever range was
                        // chosen.
                        xCell.Value = DateTime.Now.ToString("dd-MM-yyyy");
                        FormatCell(xCell, xT12, true);
                        return;
                    }
                    else if (LstT15[i].Type == "SelDate")
                    {
                        // Shows the end of the range after the TimeRange revisions applied so far,
                        // including this component's own.
                        xCell.Value = CalenderDays.DBToDashDate(DateTo);
                        FormatCell(xCell, xT12, true);
                        return;
                    }
                    

                    // Example: components of 120 (MF 1, AddSub true) and 20 (MF 0.5, AddSub false)
                    // give 120 - 10 = 110.
                    tSubVal = tSubVal * LstT15[i].MF;

                    if (LstT15[i].AddSub)
                    {
                        CellValue += tSubVal;
                    }
                    else
                    {
                        CellValue -= tSubVal;
                    }
                }

                // Written as a number; FormatCell sets font, alignment and fill but no number
                // format.
                xCell.Value = CellValue;
                FormatCell(xCell, xT12, true);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Applies seven ';'-separated style fields from the entry's FontDetails, in the order
        /// given by the comment below. Integer fields are cast straight to the DevExpress enums,
        /// and colors are packed ARGB integers read by Color.FromArgb.
        /// </summary>
        private static void FormatCell(Cell xCell, DashBoardDef xT12, bool IsNumber)
        {
            try
            {
                //  FontName | FontSiz | FontColor | FontStyle | Horizontal | Vertica | BackColor

                List<string> Lst = xT12.FontDetails.Split(';').ToList();

                // Fewer than seven fields leaves the cell unstyled; extra fields are ignored.
                if (Lst.Count < 7)
                {
                    return;
                }

                xCell.Font.Name = Lst[0];
                // The size is parsed as an integer, so a fractional size such as 10.5 fails to
                // convert and ends styling here, with the font name set and nothing after it.
                xCell.Font.Size = Convert.ToInt32(Lst[1]);
                xCell.Font.Color = Color.FromArgb(Convert.ToInt32(Lst[2]));
                xCell.Font.FontStyle = (SpreadsheetFontStyle)Convert.ToInt32(Lst[3]);
                xCell.Alignment.Horizontal = (SpreadsheetHorizontalAlignment)Convert.ToInt32(Lst[4]);
                xCell.Alignment.Vertical = (SpreadsheetVerticalAlignment)Convert.ToInt32(Lst[5]);
                xCell.FillColor = Color.FromArgb(Convert.ToInt32(Lst[6]));
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Merges the block anchored at the entry's RowNo and ColNo that spans RowRange rows and
        /// ColRange columns. FromLTRB takes left, top, right and bottom, hence the minus one: ColNo
        /// 2, RowNo 5, ColRange 3 and RowRange 2 give columns 2 to 4 and rows 5 to 6.
        /// </summary>
        private static void MergeCell(Worksheet WS, DashBoardDef xT6)
        {
            try
            {
                // A range of 0 or 1 in both directions means a single cell, which needs no merge.
                if (xT6.RowRange < 2 && xT6.ColRange < 2)
                {
                    return;
                }

                WS.Range.FromLTRB(xT6.ColNo, xT6.RowNo, (xT6.ColNo - 1) + xT6.ColRange, (xT6.RowNo - 1) + xT6.RowRange).Merge();
            }
            catch (Exception ex)
            {

            }
        }

        #endregion

        #region Details
        
        /// <summary>
        /// Clears WS and lists, block by block, the records behind each component of one cell
        /// entry. It calls the same DashBoardCalc routines as GenerateCell, with the flag false
        /// where GenerateCell passes true, or with mode "Details", and hands the returned record
        /// lists to a PopDetails method.
        /// </summary>
        public static void GenerateDetails(SqlConnection xDBConn, Worksheet WS, DashBoardDef xT12, string DateFrom, string DateTo)
        {
            try
            {
                List<DashBoardDef> LstT15 = DashBoardDefs.GetList15(xT12.xID);

                List<ResTransfer> LstRes = new List<ResTransfer>();
                List<Task> LstTask = new List<Task>();
                List<ItemQuantity> LstIQ = new List<ItemQuantity>();
                List<StQuant> LstStQuant = new List<StQuant>();

                // Starts at -2 so that the two increments below put the first block at row 0; each
                // later block starts two rows after the last row written, which leaves one blank
                // row between blocks.
                int RowNo = -2;

                WS.GetUsedRange().Clear();

                for (int i = 0; i < LstT15.Count; i++)
                {
                    RowNo++;
                    RowNo++;
                    
                    // As in GenerateCell, revised dates carry over into later components.
                    PTMFunctions.ReviseDateFromTo(LstT15[i].TimeRange, ref DateFrom, ref DateTo);
                    double tSubVal = 0;

                    // Quantity-type components have no detail listing; each such component raises
                    // its own message box and writes nothing.
                    if (LstT15[i].Type == "EstQty" || LstT15[i].Type == "WFLen" || LstT15[i].Type == "STCount")
                    {
                        MessageBox.Show("No Details Provided for Resource Quantity");
                    }
                    else if (LstT15[i].Type == "WCQty")
                    {
                        List<WorkComplete> LstWC = new List<WorkComplete>();
                        string xMonth = DateTo.Substring(0, 6);
                        DashBoardCalc.CalcWCQty(LstT15[i], xMonth, false, out tSubVal, out LstWC);
                        
                        // The WC listings write their header one row below RowNo, so their blocks
                        // sit one row lower than the others.
                        PopDetailsWCQty(WS, xT12.PhaseID, LstWC, ref RowNo);
                    }
                    else if (LstT15[i].Type == "WCLen")
                    {
                        List<WorkComplete> LstWC = new List<WorkComplete>();
                        string xMonth = DateTo.Substring(0, 6);
                        DashBoardCalc.CalcWCLen(LstT15[i], xMonth, out tSubVal, out LstWC);

                        PopDetailsWCLen(WS, xT12.PhaseID, LstWC, ref RowNo);
                    }
                    else if (LstT15[i].Type == "WCCount")
                    {
                        List<WorkComplete> LstWC = new List<WorkComplete>();
                        string xMonth = DateTo.Substring(0, 6);
                        DashBoardCalc.CalcWCCount(LstT15[i], xMonth, out tSubVal, out LstWC);

                        PopDetailsWCCount(WS, xT12.PhaseID, LstWC, ref RowNo);
                    }


                    else if (LstT15[i].Type == "DPRQty" || LstT15[i].Type == "DPRLen" || LstT15[i].Type == "DPRCount")
                    {
                        // All three DPR kinds are fetched in "Details" mode; only the listing
                        // differs.
                        DashBoardCalc.CalcDPR(xDBConn, LstT15[i], "Details", out tSubVal, out LstTask,  DateFrom, DateTo);

                        if (LstT15[i].Type == "DPRQty" || LstT15[i].Type == "DPRCount")
                        {
                            PopDetailsTask(WS, LstTask, ref RowNo);
                        }
                        else if (LstT15[i].Type == "DPRLen")
                        {
                            // The length listing starts one row lower than the Qty and Count
                            // listings.
                            RowNo++;
                            PopDetailsTaskLen(WS, LstTask, ref RowNo);
                        }
                    }
                    
                    else if (LstT15[i].Type == "Supply")
                    {
                        string DesTransID = RTCalc.mStrSupplyForms;
                        // Detail listings pass the fixed field code "100" where GenerateCell
                        // passes the component's ResField.
                        DashBoardCalc.CalcProc1Proc2Res1(xDBConn, LstT15[i], DesTransID, "100", DateFrom, DateTo, out tSubVal, out LstRes);
                        PopDetailsSupply(WS, LstRes, ref RowNo);
                    }
                    else if (LstT15[i].Type == "Transfer")
                    {
                        string DesTransID = RTCalc.mStrTransferForms;
                        DashBoardCalc.CalcProc1Proc2Res1(xDBConn, LstT15[i], DesTransID, "100", DateFrom, DateTo, out tSubVal, out LstRes);
                        PopDetailsTransfer(WS, LstRes, ref RowNo);
                    }
                    else if (LstT15[i].Type == "Production")
                    {
                        string DesTransID = RTCalc.mStrProdForms;
                        DashBoardCalc.CalcProc1(xDBConn, LstT15[i], DesTransID, "100", DateFrom, DateTo, out tSubVal, out LstRes);
                        PopDetailsProductionORCon(WS, LstRes, ref RowNo);
                    }
                    else if (LstT15[i].Type == "Consumption")
                    {
                        string DesTransID = RTCalc.mStrConForms;
                        DashBoardCalc.CalcProc2(xDBConn, LstT15[i], DesTransID, "100", DateFrom, DateTo, out tSubVal, out LstRes);
                        PopDetailsProductionORCon(WS, LstRes, ref RowNo);
                    }
                    else if (LstT15[i].Type == "AutoConsumption")
                    {
                        List<string> Res2ids = new List<string>();
                        DashBoardCalc.CalcAutoConsumption(xDBConn, LstT15[i], false, DateFrom, DateTo, out tSubVal, out LstRes);
                        PopDetailsAutoCon(WS, LstRes, LstT15[i], ref RowNo);
                    }
                    else if (LstT15[i].Type == "SiteIssue")
                    {
                        string DesTransID = RTCalc.mStrIssueForms;
                        DashBoardCalc.CalcSiteIsuue(xDBConn, LstT15[i], DesTransID, "100", DateFrom, DateTo, out tSubVal, out LstRes);
                        PopDetailsSiteIssue(WS, LstRes, ref RowNo);
                    }
                    else if (LstT15[i].Type == "StockRecorded")
                    {
                        List<ResStock> tLstStock = new List<ResStock>();
                        DashBoardCalc.CalcStockRec(xDBConn, LstT15[i], false, DateFrom, DateTo, out tSubVal, out tLstStock);
                    }
                    else if (LstT15[i].Type == "StockCalc")
                    {

                    }


                    else if (LstT15[i].Type == "WIPQty")
                    {
                        // WIP details pass the yyyyMM prefix of DateTo, where GenerateCell passes
                        // the whole DateTo.
                        DashBoardCalc.CalcWIP(xDBConn,  LstT15[i], DateTo.Substring(0, 6), "Qty", out tSubVal, out LstTask);
                        PopDetailsTask(WS, LstTask, ref RowNo);
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }
        
        #region GenerateDetails2

        /// <summary>
        /// Writes a bold header on the row after xRowNo, then one row per work-complete record
        /// below it. xRowNo is left on the last row written, so the caller continues from there.
        /// </summary>
        public static void PopDetailsWCQty(Worksheet WS, string xPhID, List<WorkComplete> xLst, ref int xRowNo)
        {
            try
            {
                Row tRow = WS.Rows[++xRowNo];
                tRow.Font.Bold = true;
                tRow[0].Value = "Month";
                tRow[1].Value = "CH From";
                tRow[2].Value = "CH To";
                tRow[3].Value = "WorkFront";
                tRow[4].Value = "Item";
                tRow[5].Value = "Quantity";

                for (int i = 0; i < xLst.Count; i++)
                {
                    tRow = WS.Rows[++xRowNo];
                    
                    tRow[0].Value = xLst[i].xMonth;
                    tRow[1].Value = xLst[i].xKMtrFrom;
                    tRow[2].Value = xLst[i].xKMtrTo;
                    tRow[3].Value = WorkFronts.xGetNameFromID(xLst[i].xWFID9);
                    // The item shown comes from the first nine characters of the item ID; an ID
                    // shorter than nine characters throws and ends the listing at that row.
                    tRow[4].Value = Resources.xGetNameFromID(xLst[i].xItemID.Substring(0, 9));

                    // The first character of the item ID decides how the quantity is found: "1"
                    // computes it over the record's RDFrom to RDTo span, "2" looks it up by item
                    // and workfront, and any other prefix leaves Quantity blank.
                    if (xLst[i].xItemID.Substring(0, 1) == "1")
                    {
                        double xQty = 0;
                        ItemQuantitys.xCalCHQtyByRD(xLst[i].xWFID9, xLst[i].xItemID, xLst[i].xRDFrom, xLst[i].xRDTo, out xQty);
                        tRow[5].Value = Math.Round(xQty, 2);
                    }

                    if (xLst[i].xItemID.Substring(0, 1) == "2")
                    {
                        double xQty = 0;
                        xQty = StQuants.xGetWFItemQty(xLst[i].xItemID, xLst[i].xWFID9);    // gets the structure from stquant      
                        tRow[5].Value = Math.Round(xQty, 2);
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Same layout as PopDetailsWCQty, with Length in place of Quantity.
        /// </summary>
        public static void PopDetailsWCLen(Worksheet WS, string xPhID, List<WorkComplete> xLst, ref int xRowNo)
        {
            try
            {
                Row tRow = WS.Rows[++xRowNo];
                tRow.Font.Bold = true;
                tRow[0].Value = "Month";
                tRow[1].Value = "CH From";
                tRow[2].Value = "CH To";
                tRow[3].Value = "WorkFront";
                tRow[4].Value = "Item";
                tRow[5].Value = "Length";

                for (int i = 0; i < xLst.Count; i++)
                {
                    tRow = WS.Rows[++xRowNo];

                    tRow[0].Value = xLst[i].xMonth;
                    tRow[1].Value = xLst[i].xKMtrFrom;
                    tRow[2].Value = xLst[i].xKMtrTo;
                    tRow[3].Value = WorkFronts.xGetNameFromID(xLst[i].xWFID9);
                    tRow[4].Value = Resources.xGetNameFromID(xLst[i].xItemID.Substring(0, 9));

                    // Only items with prefix "1" get a length, RDTo minus RDFrom rounded to two
                    // places; for example, 12.5 to 20.25 gives 7.75.
                    if (xLst[i].xItemID.Substring(0, 1) == "1")
                    {
                        tRow[5].Value = Math.Round(xLst[i].xRDTo - xLst[i].xRDFrom, 2);
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Count listing: one row per record, with only the starting chainage shown under CH.
        /// </summary>
        public static void PopDetailsWCCount(Worksheet WS, string xPhID, List<WorkComplete> xLst, ref int xRowNo)
        {
            try
            {
                Row tRow = WS.Rows[++xRowNo];
                tRow.Font.Bold = true;
                tRow[0].Value = "Month";
                tRow[1].Value = "CH";
                tRow[2].Value = "WorkFront";
                tRow[3].Value = "Item";

                for (int i = 0; i < xLst.Count; i++)
                {
                    tRow = WS.Rows[++xRowNo];

                    tRow[0].Value = xLst[i].xMonth;
                    tRow[1].Value = xLst[i].xKMtrFrom;
                    tRow[2].Value = WorkFronts.xGetNameFromID(xLst[i].xWFID9);
                    tRow[3].Value = Resources.xGetNameFromID(xLst[i].xItemID.Substring(0, 9));
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Unlike the WC listings, the header goes on xRowNo itself and the records follow it.
        /// xRowNo ends on the last record, or stays on the header row if the list is empty.
        /// </summary>
        public static void PopDetailsTask(Worksheet WS, List<Task> xLst, ref int xRowNo)
        {
            try
            {
                Row tRow = WS.Rows[xRowNo];
                tRow.Font.Bold = true;
                tRow[0].Value = "DateFrom";
                tRow[1].Value = "CH From";
                tRow[2].Value = "CH To";
                tRow[3].Value = "WorkFront";
                tRow[4].Value = "Item";
                tRow[5].Value = "Activity";
                tRow[6].Value = "Composition";
                tRow[7].Value = "Quantity";

                for (int i = 0; i < xLst.Count; i++)
                {
                    tRow = WS.Rows[++xRowNo];

                    tRow[0].Value = xLst[i].xDateFrom;
                    tRow[1].Value = xLst[i].xKMtrFrom;
                    tRow[2].Value = xLst[i].xKMtrTo;
                    tRow[3].Value = WorkFronts.xGetNameFromID(xLst[i].xWFID9);
                    // Column 4 names the item from the nine-character prefix of the ID, and column
                    // 5 names the full ID, shown as Activity.
                    tRow[4].Value = Resources.xGetNameFromID(xLst[i].xItemID.Substring(0, 9));
                    tRow[5].Value = Resources.xGetNameFromID(xLst[i].xItemID);
                    tRow[6].Value = xLst[i].xCompositionName;
                    tRow[7].Value = xLst[i].xQuantity;
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Lists DPR tasks grouped by workfront and works out an Effective Length that counts each
        /// stretch of RD covered by overlapping tasks only once.
        /// </summary>
        public static void PopDetailsTaskLen(Worksheet WS, List<Task> xLst2, ref int xRowNo)
        {
            try
            {
                // An empty list writes no header and leaves xRowNo unchanged.
                if (xLst2.Count == 0)
                {
                    return;
                }

                Row tRow = WS.Rows[xRowNo];
                tRow.Font.Bold = true;

                tRow[0].Value = "DateFrom";
                tRow[1].Value = "CH From";
                tRow[2].Value = "CH To";
                tRow[3].Value = "WorkFront";
                tRow[4].Value = "Item";
                tRow[5].Value = "Activity";
                tRow[6].Value = "Composition";
                tRow[7].Value = "Quantity";
                tRow[8].Value = " Length";
                tRow[9].Value = "Effective Length";

                // Workfronts appear in order of first occurrence. Within each one, tasks are
                // sorted by RDFrom so that overlap can be judged against the furthest RDTo reached
                // so far.
                List<string> xLstWF = xLst2.Select(p => p.xWFID9).Distinct().ToList();

                for (int j = 0; j < xLstWF.Count; j++)
                {
                    List<Task> xLstWFTasks = xLst2.FindAll(p => p.xWFID9 == xLstWF[j]).OrderBy(p => p.xRDFrom).ToList();
                    // MaxRD restarts for each workfront, so overlap is only counted within one
                    // workfront.
                    double MaxRD = 0;

                    for (int i = 0; i < xLstWFTasks.Count; i++)
                    {
                        tRow = WS.Rows[++xRowNo];

                        tRow[0].Value = xLstWFTasks[i].xDateFrom;
                        tRow[1].Value = xLstWFTasks[i].xKMtrFrom;
                        tRow[2].Value = xLstWFTasks[i].xKMtrTo;
                        tRow[3].Value = WorkFronts.xGetNameFromID(xLstWFTasks[i].xWFID9);
                        tRow[4].Value = Resources.xGetNameFromID(xLstWFTasks[i].xItemID.Substring(0, 9));
                        tRow[5].Value = Resources.xGetNameFromID(xLstWFTasks[i].xItemID);
                        tRow[6].Value = xLstWFTasks[i].xCompositionName;
                        tRow[7].Value = xLstWFTasks[i].xQuantity;
                        tRow[8].Value = xLstWFTasks[i].xRDTo - xLstWFTasks[i].xRDFrom;

                        // Trace for tasks 0-100, 50-150, 200-250 and 210-240: effective lengths
                        // are 100, then 50 (only the part past 100), then 50 (after a gap, so the
                        // full length), and blank for the last, which lies inside 250 and leaves
                        // MaxRD unchanged.
                        if (i == 0)
                        {
                            tRow[9].Value = xLstWFTasks[i].xRDTo - xLstWFTasks[i].xRDFrom;
                            MaxRD = xLstWFTasks[i].xRDTo;
                        }
                        else if ((xLstWFTasks[i].xRDFrom) > MaxRD)
                        {
                            tRow[9].Value = xLstWFTasks[i].xRDTo - xLstWFTasks[i].xRDFrom;
                            MaxRD = xLstWFTasks[i].xRDTo;
                        }
                        else if ((xLstWFTasks[i].xRDTo) > MaxRD)
                        {
                            tRow[9].Value = xLstWFTasks[i].xRDTo - MaxRD;
                            MaxRD = xLstWFTasks[i].xRDTo;
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        #endregion

        /// <summary>
        /// Header on xRowNo, then one row per record with both processor names resolved; Supply
        /// shows the resource between the two processors, unlike the Transfer listing.
        /// </summary>
        public static void PopDetailsSupply(Worksheet WS, List<ResTransfer> xLst, ref int xRowNo)
        {
            try
            {
                Row tRow = WS.Rows[xRowNo];
                tRow.Font.Bold = true;
                tRow[0].Value = "Date";
                tRow[1].Value = "Processor 1";
                tRow[2].Value = "Resource";
                tRow[3].Value = "Composition";
                tRow[4].Value = "Processor 2";
                tRow[5].Value = "Quantity";

                for (int i = 0; i < xLst.Count; i++)
                {
                    tRow = WS.Rows[++xRowNo];

                    tRow[0].Value = xLst[i].xDate;
                    tRow[1].Value = Processors.xGetNameFromID(xLst[i].xProc1);
                    tRow[2].Value = Resources.xGetNameFromID(xLst[i].xResID);
                    tRow[3].Value = xLst[i].xResComp;
                    tRow[4].Value = Processors.xGetNameFromID(xLst[i].xProc2);
                    tRow[5].Value = xLst[i].xQuantity;
                }
            }
            catch (Exception ex)
            {

            }
        }

        public static void PopDetailsTransfer(Worksheet WS, List<ResTransfer> xLst, ref int xRowNo)
        {
            try
            {
                Row tRow = WS.Rows[xRowNo];
                tRow.Font.Bold = true;
                tRow[0].Value = "Date";
                tRow[1].Value = "Processor 1";
                tRow[2].Value = "Processor 2";
                tRow[3].Value = "Resource";
                tRow[4].Value = "Composition";
                tRow[5].Value = "Quantity";

                for (int i = 0; i < xLst.Count; i++)
                {
                    tRow = WS.Rows[++xRowNo];

                    tRow[0].Value = xLst[i].xDate;
                    tRow[1].Value = Processors.xGetNameFromID(xLst[i].xProc1);
                    tRow[2].Value = Processors.xGetNameFromID(xLst[i].xProc2);
                    tRow[3].Value = Resources.xGetNameFromID(xLst[i].xResID);
                    tRow[4].Value = xLst[i].xResComp;
                    tRow[5].Value = xLst[i].xQuantity;
                }

                // These widths apply to the whole sheet, so they also change the columns of blocks
                // written before and after this one.
                WS.DefaultColumnWidth = 300;
                WS.Columns[1].Width = 500;
                WS.Columns[2].Width = 500;
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Shared by Production and Consumption details: one processor, resource, composition and
        /// quantity per record.
        /// </summary>
        public static void PopDetailsProductionORCon(Worksheet WS, List<ResTransfer> xLst, ref int xRowNo)
        {
            try
            {
                Row tRow = WS.Rows[xRowNo];
                tRow.Font.Bold = true;
                tRow[0].Value = "Date";
                tRow[1].Value = "Processor 1";
                tRow[2].Value = "Resource";
                tRow[3].Value = "Composition";
                tRow[4].Value = "Quantity";

                for (int i = 0; i < xLst.Count; i++)
                {
                    tRow = WS.Rows[++xRowNo];

                    tRow[0].Value = xLst[i].xDate;
                    tRow[1].Value = Processors.xGetNameFromID(xLst[i].xProc1);
                    tRow[2].Value = Resources.xGetNameFromID(xLst[i].xResID);
                    tRow[3].Value = xLst[i].xResComp;
                    tRow[4].Value = xLst[i].xQuantity;
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Lists auto-consumption records and adds one column per child resource, from column 5 on,
        /// holding the quantity that record implies for that child.
        /// </summary>
        public static void PopDetailsAutoCon(Worksheet WS, List<ResTransfer> xLst, DashBoardDef xT15, ref int xRowNo)
        {
            try
            {
                List<string> AutoCon2Str = new List<string>();

                // Res1SISSAll picks the child list: 1 uses Res1ID alone, 2 expands Res1ID through
                // SSs into its member IDs, and any other value gives no extra columns.
                if (xT15.Res1SISSAll == 1)
                {
                    AutoCon2Str.Add(xT15.Res1ID);
                }

                if (xT15.Res1SISSAll == 2)
                {
                    AutoCon2Str = SSs.xGetLstSSMemberID_BySSID(xT15.Res1ID);
                }

                Row tRow = WS.Rows[xRowNo];
                tRow.Font.Bold = true;
                tRow[0].Value = "Date";
                tRow[1].Value = "Processor 1";
                tRow[2].Value = "Resource";
                tRow[3].Value = "Composition";
                tRow[4].Value = "Quantity";

                for (int i = 0; i < AutoCon2Str.Count; i++)
                {
                    tRow[5 + i].Value = Resources.xGetNameFromID(AutoCon2Str[i]);
                }

                for (int i = 0; i < xLst.Count; i++)
                {
                    tRow = WS.Rows[++xRowNo];

                    tRow[0].Value = xLst[i].xDate;
                    tRow[1].Value = Processors.xGetNameFromID(xLst[i].xProc1);
                    tRow[2].Value = Resources.xGetNameFromID(xLst[i].xResID);
                    tRow[3].Value = xLst[i].xResComp;
                    tRow[4].Value = xLst[i].xQuantity;

                    for (int j = 0; j < AutoCon2Str.Count; j++)
                    {
                        // Child factor for this resource, composition and child; a factor of 0 or
                        // less leaves the cell blank. A quantity of 40 with a factor of 0.25 shows
                        // 10.
                        double tCF = ResCompositions.xGetChildFactor(xLst[i].xResID, xLst[i].xResComp, AutoCon2Str[j]);

                        if (tCF > 0)
                        {
                            tRow[5 + j].Value = Math.Round(xLst[i].xQuantity * tCF, 2);     
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Site issue rows add the chainage string, workfront, item and item composition to the
        /// usual date, processor, resource and quantity columns.
        /// </summary>
        public static void PopDetailsSiteIssue(Worksheet WS, List<ResTransfer> xLst, ref int xRowNo)
        {
            try
            {
                Row tRow = WS.Rows[xRowNo];
                tRow.Font.Bold = true;
                tRow[0].Value = "Date";
                tRow[1].Value = "Processor 1";
                tRow[2].Value = "Resource";
                tRow[3].Value = "Composition";
                tRow[4].Value = "CH";
                tRow[5].Value = "WorkFront";
                tRow[6].Value = "Item";
                tRow[7].Value = "Item Composition";
                tRow[8].Value = "Quantity";

                for (int i = 0; i < xLst.Count; i++)
                {
                    tRow = WS.Rows[++xRowNo];

                    tRow[0].Value = xLst[i].xDate;
                    tRow[1].Value = Processors.xGetNameFromID(xLst[i].xProc1);
                    tRow[2].Value = Resources.xGetNameFromID(xLst[i].xResID);
                    tRow[3].Value = xLst[i].xResComp;
                    tRow[4].Value = xLst[i].xKmStr;
                    tRow[5].Value = WorkFronts.xGetNameFromID(xLst[i].xWFID9);
                    tRow[6].Value = Resources.xGetNameFromID(xLst[i].xItemID);
                    tRow[7].Value = xLst[i].xItemComp;
                    tRow[8].Value = xLst[i].xQuantity;
                }
            }
            catch (Exception ex)
            {

            }
        }
    
        #endregion
        
        #region Navigation

        /// <summary>
        /// Recomputes the single clicked cell from the dates in the two text boxes, normalizing and
        /// saving those dates first.
        /// </summary>
        public static void CalcCell(SqlConnection DBConn, Cell xCell, string xID6, TextBox txtDateFrom, TextBox txtDateTo)
        {
            try
            {
                int RowNo = 0;
                int ColNo = 0;

                // A click inside a merged block is mapped to its top-left cell, which is where the
                // entry's RowNo and ColNo point, since MergeCell anchors the merge there.
                if (xCell.IsMerged)
                {
                    RowNo = xCell.GetMergedRanges().First().First().RowIndex;
                    ColNo = xCell.GetMergedRanges().First().First().ColumnIndex;
                }
                else
                {
                    RowNo = xCell.RowIndex;
                    ColNo = xCell.ColumnIndex;
                }

                DashBoardDef tT12 = DashBoardDefs.GetByRowColNo(xID6, RowNo, ColNo);

                // Static labels and formulas have no components, so they cannot be recalculated.
                if (tT12 == null || DashBoardDefs.GetList15(tT12.xID).Count == 0)
                {
                    MessageBox.Show("No Function is Attached");
                    return;
                }

                DateTime dtDateTo = DateTime.Now;
                DateTime dtDateFrom = dtDateTo.AddDays(-500);

                // Text that is not in dd-MM-yyyy form falls back to today for the end date and
                // seven days earlier for the start date, and the boxes are rewritten to show the
                // values used.
                if (!DateTime.TryParseExact(txtDateTo.Text, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dtDateTo))
                {
                    dtDateTo = DateTime.Now;
                    txtDateTo.Text = dtDateTo.ToString("dd-MM-yyyy");
                }

                if (!DateTime.TryParseExact(txtDateFrom.Text, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dtDateFrom))
                {
                    dtDateFrom = dtDateTo.AddDays(-7);
                    txtDateFrom.Text = dtDateFrom.ToString("dd-MM-yyyy");
                }

                // Stored before the swap below, so the saved pair keeps the order the user
                // entered.
                Application.UserAppDataRegistry.SetValue("DashBoardDateFrom", txtDateFrom.Text);
                Application.UserAppDataRegistry.SetValue("DashBoardDateTo", txtDateTo.Text);   // save it in the Registry

                // Swapping both the DateTime values and the box texts keeps the display in step
                // with the range passed on.
                if (dtDateTo.CompareTo(dtDateFrom) < 0)   // if date to is earlier than date from, then swap
                {
                    DateTime Date1 = dtDateFrom;
                    dtDateFrom = dtDateTo;
                    dtDateTo = Date1;

                    string Date2 = txtDateFrom.Text;
                    txtDateFrom.Text = txtDateTo.Text;
                    txtDateTo.Text = Date2;
                }

                // GenerateCell expects yyyyMMdd strings; its month-based components take the first
                // six characters.
                GenerateCell(DBConn, xCell, tT12, dtDateFrom.ToString("yyyyMMdd"), dtDateTo.ToString("yyyyMMdd"));
            }
            catch (Exception ex)
            {

            }
        }

        #endregion

        #region  DashBoD Chart

        /// <summary>
        /// Adds one chart per chart entry. The entry's Type must exactly match a DevExpress
        /// ChartType member name, or Enum.Parse throws; because the try wraps the whole loop, no
        /// later charts are added after such a failure.
        /// </summary>
        public static void GenerateChart(Worksheet WS, List<CQBClasses.DashBoardDef> Lst)
        {
            try
            {
                for (int i = 0; i < Lst.Count; i++)
                {
                    CQBClasses.DashBoardDef tT9 = Lst[i];

                    DevExpress.Spreadsheet.Charts.ChartType ChartType1 = (DevExpress.Spreadsheet.Charts.ChartType)Enum.Parse(typeof(DevExpress.Spreadsheet.Charts.ChartType), tT9.Type);

                    // Here ColRange and RowRange are used as the right column and bottom row
                    // indexes, not as spans as in MergeCell: ColNo 1, RowNo 2, ColRange 4 and
                    // RowRange 10 cover columns 1 to 4 and rows 2 to 10.
                    DevExpress.Spreadsheet.CellRange DataRange = WS.Range.FromLTRB(tT9.ColNo, tT9.RowNo, tT9.ColRange, tT9.RowRange);

                    DevExpress.Spreadsheet.Charts.Chart ChartToAdd = WS.Charts.Add(ChartType1, DataRange);

                    // TopLeft and BotRight are read as cell references, and each corner is set
                    // independently; a corner that is not set keeps the position WS.Charts.Add
                    // gave it.
                    if (WS.Cells[tT9.TopLeft] != null)
                    {
                        ChartToAdd.TopLeftCell = WS.Cells[tT9.TopLeft];
                    }

                    if (WS.Cells[tT9.BotRight] != null)
                    {
                        ChartToAdd.BottomRightCell = WS.Cells[tT9.BotRight];
                    }
                    
                }
            }
            catch (Exception ex)
            {

            }
        }

        #endregion

    }
}
