/*
 * Builds supply reports on a DevExpress worksheet from resource-transfer data read through RTCalc
 * over a SQL connection. In the summary path, xGenRep resolves the processor selection and
 * xCalculate handles each processor group. For each group, xAddHeaders writes a header row of
 * resource names and PopRow writes one row per member processor, with a rounded quantity in each
 * cell. xGenRep_Details_Supply lists the individual transfers for one processor and one resource,
 * in sections chosen by style-ID prefix, and xGenRep_Monthly totals transfers per calendar month.
 * Each public entry point clears the sheet before writing, and it returns false instead of
 * throwing; xQtyFlag chooses which extra quantity columns or which kind of total is written.
 */
using CQBClasses;
using DaldaDex;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldaDex
{
    public class RTRep11s
    {
        /// <summary>
        /// Turns the template's processor selection into a list of group IDs. An xProcSS that
        /// starts with "121" is expanded into its member IDs, and any other value is used as a
        /// single group. If xProcSS is shorter than three characters, Substring throws, and the
        /// catch returns false.
        /// </summary>
        public static bool xGenRep(RTRepDef1 xTemp, SqlConnection DBConn,Worksheet xWS, StyleCollection xStyles,bool xApplyDateRange, string xQtyFlag) {
            try
            {
                List<string> xLstSSProcessors = new List<string>();
                if (xTemp.xProcSS.Substring(0, 3) == "121")
                {
                    xLstSSProcessors = SSs.xGetLstSSMemberID_BySSID(xTemp.xProcSS);
                }
                else
                {
                    xLstSSProcessors.Add(xTemp.xProcSS);
                }

                // xApplyDateRange and xQtyFlag are passed on unchanged, and the result of
                // xCalculate becomes the report's result.
                return xCalculate(DBConn, xWS, xStyles, xLstSSProcessors,xApplyDateRange, xQtyFlag);
            }
            catch {
                return false;
            }
        }
        
        /// <summary>
        /// Row layout: row 0 is the title, row 1 stays empty, and the first group header goes at
        /// row 2. Example: two groups with 3 and 2 resolvable members put header 2 with rows 3–5,
        /// then row 6 blank, then header 7 with rows 8–9.
        /// </summary>
        private static bool xCalculate(SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, List<string> xLstSSProcessors, bool xApplyDateRange, string xQtyFlag)
        {
            try {

                // Clearing the used range first stops rows from an earlier, longer report staying
                // below this one.
                xWS.GetUsedRange().Clear();
                {
                    // The title row holds the sheet name and the gCur date range in columns 1–5;
                    // column 0 is hidden at the end.
                    Row vRow = xWS.Rows[0];  //BOlD at Row 1
                    vRow[1].Value = xWS.Name;
                    vRow[2].Value = "Date From";
                    vRow[3].Value = gCur.DateFrom;
                    vRow[4].Value = "Date To";
                    vRow[5].Value = gCur.DateTo;
                    vRow.Font.Bold = true;
                }
                int RowIndex = 2;
                for (int i = 0; i < xLstSSProcessors.Count; i++)
                {
                    string xName = SSs.GetNameFromID(xLstSSProcessors[i]);

                    // The resource columns come from the transfers of this group's members. The
                    // same Lst feeds both the header and every PopRow call, so each quantity lands
                    // under its resource name.
                    List<string> xLstSSResources = SSs.xGetLstSSMemberID_BySSID(xLstSSProcessors[i]);
                    List<CQBClasses.Resource> Lst = Resources.xGetLstByLstID1(RTCalc.xGetRT_Supply_LstRes_ByProc1(DBConn, xLstSSResources));
                    //Add Headers.
                    xAddHeaders(xWS, xStyles, Lst, xName, RowIndex);

                    // These member IDs, taken from the same group ID as the resource lookup above,
                    // become the row processors.
                    List<string> xLstSSProcessors1 = SSs.xGetLstSSMemberID_BySSID(xLstSSProcessors[i]);
                    for (int ir = 0; ir < xLstSSProcessors1.Count; ir++)
                    {
                        CQBClasses.Processor xProc = new CQBClasses.Processor();
                        // RowIndex advances only when the processor resolves, so IDs that do not
                        // resolve leave no empty rows.
                        if (Processors.xGetByID(xLstSSProcessors1[ir],out xProc)) {
                            RowIndex++;
                            Row vRow = xWS.Rows[RowIndex];
                            PopRow(DBConn,vRow, xProc, Lst, xApplyDateRange, xQtyFlag);
                        }
                    }
                    //Blank Row
                    RowIndex++;

                    // This second step moves RowIndex to where the next group's header goes,
                    // leaving exactly one blank row between groups.
                    RowIndex++;
                }
                xWS.Columns[1].Width = 600;
                xWS.DefaultColumnWidth = 400;
                // Column 0 holds processor IDs and the word "Header", so hiding it leaves names in
                // column 1 as the first visible column.
                xWS.Columns[0].Visible = false;

                return true;
            } catch
            {
                return false;
            }
        } //xCalculate

        /// <summary>
        /// ColIndex starts at 1 and is increased before each write, so resource i goes to column
        /// i+2, in line with PopRow. Errors are swallowed, so a failed header still lets the rows
        /// be written.
        /// </summary>
        private static void xAddHeaders(Worksheet xWS, StyleCollection xStyles,List<CQBClasses.Resource> xLstResID, string xName, int RowNo)
        {
            try {
                Row vRow = xWS.Rows[RowNo];
                vRow.Style = xStyles["BOLD"];
                vRow[0].Value = "Header";
                vRow[1].Value = xName;
                int ColIndex = 1;
                for (int i = 0; i < xLstResID.Count; i++)
                {
                    ColIndex++;
                    vRow[ColIndex].Value = xLstResID[i].xName;
                }

            } catch
            {
            }
        }

        /// <summary>
        /// Each resource cell costs its own RTCalc query, so a row with n resources makes n
        /// database calls. Values are rounded to two decimals, for example 7.456 becomes 7.46. Any
        /// exception stops the row partway and returns false.
        /// </summary>
        private static bool PopRow(SqlConnection DBConn, Row xRow, CQBClasses.Processor xProc, List<CQBClasses.Resource> xLstResProd, bool xApplyDateRange, string xQtyFlag)
        {

            try {

                xRow[0].Value = xProc.xID;
                xRow[1].Value = xProc.xName;
                int ColIndex = 1;
                for (int i = 0; i < xLstResProd.Count; i++)
                {
                    ColIndex++;
                    double xQty = RTCalc.xGetRT_Supply_ByProc1_Qty(DBConn, xProc.xID, xLstResProd[i].xID, xApplyDateRange, xQtyFlag);
                    xRow[ColIndex].Value = Math.Round(xQty,2);
                }
                return true;
            } catch
            {
                return false;
            }
        } //PopRow

        /// <summary>
        /// Fetches all transfers for this processor and resource once, then splits them by the
        /// first three characters of xStyleID into up to five sections in a fixed order; empty
        /// sections are left out. Each section takes a two-row step, a title row, a column-label
        /// row and one row per transfer.
        /// </summary>
        public static bool xGenRep_Details_Supply(SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles,  CQBClasses.Processor xProc, CQBClasses.Resource xRes, bool xApplyDateRange, string xQtyFlag)
        {
            try {
                xWS.GetUsedRange().Clear();

                string xUnit = Units.xGetNameFromID(xRes.xUnitID);
                List<CQBClasses.ResTransfer> Lst = RTCalc.xGetRT_Supply_ByProc1(DBConn, xProc.xID, xRes.xID, "All", xApplyDateRange);
                // Starting at -1 puts the first section's title at row 1 after the two increments,
                // and its labels at row 2, leaving row 0 empty.
                int RowNo = -1;

                //Product
                List<CQBClasses.ResTransfer> LstProd = Lst.FindAll(p => p.xStyleID.Substring(0,3)=="102");
                if (LstProd.Count > 0)
                {
                    RowNo++;
                    RowNo++;
                    xShowColoumns(xWS);
                    xAddHeaderRow(xWS, xStyles, new List<string>() { xProc.xName, xRes.xName,"","","",xUnit },RowNo,xQtyFlag);
                    RowNo++;
                    xAddHeaderRow(xWS, xStyles, new List<string>() { "Date", "Vendor", "Re By", "Quantity","Remark" }, RowNo, xQtyFlag);
                    for (int i=0;i<LstProd.Count; i++)
                    {

                        RowNo++;
                        Row xR = xWS.Rows[RowNo];
                        // xProc1 fills the Vendor column and xProc2 fills the "Re By" column
                        // through the single-argument lookup.
                        CQBClasses.Processor xP1 = Processors.xGetByID(LstProd[i].xProc1);
                        CQBClasses.Processor xP2 = Processors.xGetByID(LstProd[i].xProc2);
                        xR[0].Value = CalenderDays.DBToDashDate(LstProd[i].xDate);
                        xR[1].Value = xP1.xName;
                        xR[2].Value = xP2.xName;
                        xR[3].Value = LstProd[i].xQuantity;
                        xR[4].Value = LstProd[i].xRemark1;
                        // Flag values start at column 5, right after the five labelled columns.
                        // This matches the label row, whose flag headings also start at its label
                        // count of 5.
                        xPopRowQtyByFlag(xR, 5, xQtyFlag, LstProd[i]);
                    }
                }

                //Consumption
                List<CQBClasses.ResTransfer> LstCons = Lst.FindAll(p => p.xStyleID.Substring(0, 3) == "104");
                // The consumption, DCProd and TUCons sections share one row shape: date, vendor,
                // item name, quantity, work-front name and xKmStr. Flag values start at column 6.
                if (LstCons.Count > 0)
                {
                    RowNo++;
                    RowNo++;
                    xShowColoumns(xWS);
                    xAddHeaderRow(xWS, xStyles, new List<string>() { xProc.xName, xRes.xName, "", "", "", xUnit }, RowNo, xQtyFlag);
                    RowNo++;
                    xAddHeaderRow(xWS, xStyles, new List<string>() { "Date", "Vendor", "Item", "Quantity", "WF","CH" }, RowNo, xQtyFlag);
                    for (int i = 0; i < LstCons.Count; i++)
                    {
                        RowNo++;
                        Row xR = xWS.Rows[RowNo];
                        CQBClasses.Processor xP1 = Processors.xGetByID(LstCons[i].xProc1);
                        xR[0].Value = CalenderDays.DBToDashDate(LstCons[i].xDate);
                        xR[1].Value = xP1.xName;
                        xR[2].Value = Resources.xGetByID(LstCons[i].xItemID).xName;
                        xR[3].Value = LstCons[i].xQuantity;
                        xR[4].Value = WorkFronts.xGetNameFromID(LstCons[i].xWFID9);
                        xR[5].Value = LstCons[i].xKmStr;
                        xPopRowQtyByFlag(xR, 6, xQtyFlag, LstCons[i]);
                    }
                }

                //DCProd
                List<CQBClasses.ResTransfer> LstCProd = Lst.FindAll(p => p.xStyleID.Substring(0, 3) == "105");
                if (LstCProd.Count > 0)
                {
                    RowNo++;
                    RowNo++;
                    xShowColoumns(xWS);
                    xAddHeaderRow(xWS, xStyles, new List<string>() { xProc.xName, xRes.xName, "", "", "", xUnit }, RowNo, xQtyFlag);
                    RowNo++;
                    xAddHeaderRow(xWS, xStyles, new List<string>() { "Date", "Vendor", "Item", "Quantity", "WF","CH"}, RowNo, xQtyFlag);
                    for (int i = 0; i < LstCProd.Count; i++)
                    {
                        RowNo++;
                        Row xR = xWS.Rows[RowNo];
                        CQBClasses.Processor xP1 = Processors.xGetByID(LstCProd[i].xProc1);
                        xR[0].Value = CalenderDays.DBToDashDate(LstCProd[i].xDate);
                        xR[1].Value = xP1.xName;
                        xR[2].Value = Resources.xGetByID(LstCProd[i].xItemID).xName;
                        xR[3].Value = LstCProd[i].xQuantity;
                        xR[4].Value = WorkFronts.xGetNameFromID(LstCProd[i].xWFID9);
                        xR[5].Value = LstCProd[i].xKmStr;
                        xPopRowQtyByFlag(xR, 6, xQtyFlag, LstCProd[i]);
                    }
                }


                //TUCons
                List<CQBClasses.ResTransfer> LstTUCons = Lst.FindAll(p => p.xStyleID.Substring(0, 3) == "106");
                if (LstTUCons.Count > 0)
                {
                    RowNo++;
                    RowNo++;
                    xShowColoumns(xWS);
                    // This title row has four cells instead of six, so the unit lands in column 3
                    // and the header flag columns begin at 4 rather than 6.
                    xAddHeaderRow(xWS, xStyles, new List<string>() { xProc.xName, xRes.xName, "", xUnit }, RowNo, xQtyFlag);
                    RowNo++;
                    xAddHeaderRow(xWS, xStyles, new List<string>() { "Date", "Vendor", "Item", "Quantity", "WF","CH"}, RowNo, xQtyFlag);
                    for (int i = 0; i < LstTUCons.Count; i++)
                    {
                        RowNo++;
                        Row xR = xWS.Rows[RowNo];
                        CQBClasses.Processor xP1 = Processors.xGetByID(LstTUCons[i].xProc1);
                        xR[0].Value = CalenderDays.DBToDashDate(LstTUCons[i].xDate);
                        xR[1].Value = xP1.xName;
                        xR[2].Value = Resources.xGetByID(LstTUCons[i].xItemID).xName;
                        xR[3].Value = LstTUCons[i].xQuantity;
                        xR[4].Value = WorkFronts.xGetNameFromID(LstTUCons[i].xWFID9);
                        xR[5].Value = LstTUCons[i].xKmStr;
                        xPopRowQtyByFlag(xR, 6, xQtyFlag, LstTUCons[i]);
                    }
                }


                //LessUsed
                List<CQBClasses.ResTransfer> LstLessUsed = Lst.FindAll(p => p.xStyleID.Substring(0, 3) == "142");
                // Unlike the other sections, the Vendor and Resource columns here show the
                // report's own processor and resource, not per-transfer lookups.
                if (LstLessUsed.Count > 0)
                {
                    RowNo++;
                    RowNo++;
                    xShowColoumns(xWS);
                    xAddHeaderRow(xWS, xStyles, new List<string>() { xProc.xName, xRes.xName, "", "", "", xUnit }, RowNo, xQtyFlag);
                    RowNo++;
                    xAddHeaderRow(xWS, xStyles, new List<string>() { "Date", "Vendor", "Resource", "Comp", "Quantity", "Rec By" }, RowNo, xQtyFlag);
                    for (int i = 0; i < LstLessUsed.Count; i++)
                    {
                        RowNo++;
                        Row xR = xWS.Rows[RowNo];
                        xR[0].Value = CalenderDays.DBToDashDate(LstLessUsed[i].xDate);
                        xR[1].Value = xProc.xName;
                        xR[2].Value = xRes.xName;
                        xR[3].Value = LstLessUsed[i].xResComp;
                        xR[4].Value = LstLessUsed[i].xQuantity;
                        CQBClasses.Processor xP2 = new CQBClasses.Processor();
                        // The receiver name is written only when xProc2 resolves; otherwise column
                        // 5 stays empty and the flag values still start at column 6.
                        if (Processors.xGetByID(LstLessUsed[i].xProc2,out xP2)) {
                            xR[5].Value = xP2.xName;
                        }
                        xPopRowQtyByFlag(xR, 6, xQtyFlag, LstLessUsed[i]);
                    }
                }
                // Column 0 holds dates in this layout and stays visible, so it gets the wide
                // width.
                xWS.Columns[0].Width = 600;
                xWS.DefaultColumnWidth = 400;

                return true;
            } catch
            {
                return false;
            }
        } //xGenRep_Details_Supply


        /// <summary>
        /// Makes columns 0 through 5 visible so that a column hidden by another layout on this
        /// worksheet shows again, then freezes the top row. It is called once per non-empty
        /// section, and repeat calls set the same state.
        /// </summary>
        private static void xShowColoumns(Worksheet xWS)
        {
            try
            {
                xWS.Columns[0].Visible = true;
                xWS.Columns[1].Visible = true;
                xWS.Columns[2].Visible = true;
                xWS.Columns[3].Visible = true;
                xWS.Columns[4].Visible = true;
                xWS.Columns[5].Visible = true;
                xWS.FreezeRows(1);
            } catch
            {
            }
        }

        /// <summary>
        /// Labels go from column 0 in order, and flag headings follow immediately after them.
        /// </summary>
        private static void xAddHeaderRow(Worksheet xWS, StyleCollection xStyles, List<string> xLst, int RowNo,string xQtyFlag)
        {
            try
            {
                Row vRow = xWS.Rows[RowNo];
                vRow.Style = xStyles["BOLD"];
                for (int i = 0; i < xLst.Count; i++)
                {
                    vRow[i].Value = xLst[i];
                }
                // Flag headers start at Count, directly after the last label.
                // For a six-label header that is column 6, where the detail values also start, so
                // each flag value sits under its header.
                xPopRowHeaderQtyByFlag(vRow, xLst.Count, xQtyFlag);
            }
            catch
            {
            }
        }

        //Popping extra information based on row.
        private static void xPopRowQtyByFlag(Row xRow, int ColIndex, string xQtyFlag, CQBClasses.ResTransfer RT)
        {
            try
            {
                if (xQtyFlag=="101") { return; }  //No qty type
                else if (xQtyFlag=="102")     //OD
                {
                    xRow[ColIndex++].Value = RT.xODFrom;  
                    xRow[ColIndex++].Value = RT.xODTo;

                }
                else if (xQtyFlag=="103") //Tiem
                {
                    xRow[ColIndex++].Value = RT.xTimeFrom;
                    xRow[ColIndex++].Value = RT.xTimeTo;
                }
                else if (xQtyFlag=="104")  //No
                {
                    xRow[ColIndex++].Value = RT.xNo;
                }
            } catch
            {
            }
        }

        //Popping extra information based on header.
        private static void xPopRowHeaderQtyByFlag(Row xRow, int ColIndex, string xQtyFlag)
        {
            try
            {
                if (xQtyFlag == "101") { return; }  //No qty type
                else if (xQtyFlag == "102")     //OD
                {
                    xRow[ColIndex++].Value = "OD-From";
                    xRow[ColIndex++].Value = "OD-To";

                }
                else if (xQtyFlag == "103") //Tiem
                {
                    xRow[ColIndex++].Value = "Time-From";
                    xRow[ColIndex++].Value = "Time-To";
                }
                else if (xQtyFlag == "104")  //No
                {
                    xRow[ColIndex++].Value = "Trips";
                }
            }
            catch
            {
            }
        }

        //Monthly
        public static bool xGenRep_Monthly(SqlConnection DBConn , string ProcSSId, Worksheet xWS, StyleCollection xStyles,   bool xApplyDateRange, string xQtyFlag)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                xWS.Columns[0].Width = 600;
                xWS.DefaultColumnWidth = 400;

                List<CQBClasses.Processor> Lst = Processors.xGetByLstID(SSs.xGetLstSSMemberID_BySSID(ProcSSId));
                // The month list fixes the columns. PopRow_Monthly queries with the date range
                // switched off and sorts transfers into these months.
                List<string> xLstMonths = CalenderDays.xGetMonthsInSelRange();
                int CurRowIndex = 0;
                List<string> LstRes = RTCalc.xGetRT_Supply_LstRes_ByProc1(DBConn, Lst.Select(p => p.xID).ToList());
                for (int i = 0; i < LstRes.Count; i++)
                {
                    CQBClasses.Resource xRes = new CQBClasses.Resource();
                    // A resource that does not resolve still moves CurRowIndex on by two, leaving
                    // two empty rows and no header.
                    if (Resources.xGetByID(LstRes[i], out xRes))
                    {
                        xAddCols_Monthly(xWS.Rows[CurRowIndex], xStyles, xLstMonths, xRes.xName);
                        xRes.xxLstComp = ResCompositions.xGetDistComp(xRes.xID);
                        for (int ir = 0; ir < Lst.Count; ir++)
                        {
                            //Read and distribute.
                            CurRowIndex++;
                            CQBClasses.Processor xProc = Lst[ir];
                            Row xRow = xWS.Rows[CurRowIndex];
                            PopRow_Monthly(DBConn, xRow, xStyles, xProc, xRes, xLstMonths, xQtyFlag);
                        }
                    }
                    CurRowIndex++;
                    CurRowIndex++;
                    //After that two blank rows.
                }
                xWS.Columns[0].Visible = false;
                return true;
            } catch
            {
                return false;
            }

        }

        /// <summary>
        /// Runs one query per processor row, then for each month keeps the transfers whose xDate
        /// shares its first six characters with the month string. "101" sums quantities, "102" sums
        /// xODTo minus xODFrom, and "103" sums time spans formatted by xGetTotalTime60. Other flags
        /// leave "-".
        /// </summary>
        private static bool PopRow_Monthly(SqlConnection DBConn, Row xRow, StyleCollection xStyles, CQBClasses.Processor xProc, CQBClasses.Resource xRes, List<string> xLstMonths, string xQtyFlag)
        {
            //Hidden ID
            try
            {
                xRow[0].Value = xProc.xID;
                xRow[1].Value = xProc.xName;

                int ColIndex = 1;
                List<CQBClasses.ResTransfer> Lst = RTCalc.xGetRT_Supply_ByProc1(DBConn, xProc.xID, xRes.xID,"All",false);
                for (int i=0;i<xLstMonths.Count;i++)
                {
                    ColIndex++;
                    string xStr = "-";
                    if (xQtyFlag=="101")
                    {
                        // The "#.##" format gives at most two decimals and drops optional digits:
                        // 3.456 shows as "3.46", 2.5 as "2.5", and 0 as an empty string.
                        xStr = Lst.FindAll(p => p.xDate.Substring(0, 6) == xLstMonths[i].Substring(0, 6)).Select(p => p.xQuantity).Sum().ToString("#.##");
                    } else if (xQtyFlag=="102")
                    {
                        xStr = Lst.FindAll(p => p.xDate.Substring(0, 6) == xLstMonths[i].Substring(0, 6)).Select(p => p.xODTo-p.xODFrom).Sum().ToString("#.##");
                    }
                    else if (xQtyFlag=="103")
                    {
                        xStr = PTMFunctions.xGetTotalTime60(Lst.FindAll(p => p.xDate.Substring(0, 6) == xLstMonths[i].Substring(0, 6)).Select(p => p.xTimeTo-p.xTimeFrom).Sum());

                    }
                    xRow[ColIndex].Value = xStr;
                }

                return true;
            } catch
            {
                return false;
            }
        }  //PopRow_Monthly

        /// <summary>
        /// If DBToDashMonth fails for a month, that cell stays blank but the column is still
        /// counted, so later months stay in line with the PopRow_Monthly columns.
        /// </summary>
        private static void xAddCols_Monthly(Row xRow, StyleCollection xStyles, List<string> xLstMonths, string xName)
        {
            try
            {
                xRow.Style = xStyles["BOLD"];
                xRow[0].Value = "ProcID";
                xRow[1].Value = xName;

                int ColIndex = 1;
                for (int i = 0; i < xLstMonths.Count; i++)
                {
                    ColIndex++;
                    string xStr = "";
                    if (CalenderDays.DBToDashMonth(xLstMonths[i], out xStr))
                    {
                        xRow[ColIndex].Value = xStr;
                    }
                }

            }
            catch
            {
            }
        }  //xAddCols_Monthly
    }
}
