/*
 * Fills a DevExpress worksheet with production reports read through RTCalc. xGenRep resolves the
 * chosen scheme into one or more entries, and xCalculate writes one block per entry: a bold header
 * row naming the resources, then one row of quantities for each member processor.
 * xGenRep_Details_Prod lists the individual transfer records for one processor and resource,
 * grouped first by the three-character prefix of the record's style ID (121 to 126) and then by
 * composition. xGenRep_Monthly writes one block per resource, with a row per processor and a
 * column per month holding production plus transfers in minus transfers out. Each public method
 * clears the used range first and returns false if an exception reaches its catch, while the
 * helpers swallow their own exceptions.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public class RTRep21s
    {
        // General Reports for Scheme and Scheme List in Res and in Prod mode
        ////////////Generate Report
        public static bool xGenRep(RTRepDef1 xRTDef, SqlConnection DBConn, DevExpress.Spreadsheet.Worksheet xWS, StyleCollection xStyles, bool xApplyDateRange, string QtySource)
        {
            try
            {
                List<string> xLstSSProcessors = new List<string>();
                // A scheme ID starting with "121" is expanded into its member IDs, and any other
                // ID becomes a one-entry list. A value shorter than three characters makes
                // Substring throw, and the catch below then returns false.
                if (xRTDef.xProcSS.Substring(0, 3) == "121")
                {
                    xLstSSProcessors = SSs.xGetLstSSMemberID_BySSID(xRTDef.xProcSS);
                }
                else
                {
                    xLstSSProcessors.Add(xRTDef.xProcSS);
                }
                // xCalculate expands each entry again into its members. For a "121" scheme with
                // members A and B, the sheet therefore gets two blocks, listing the members of A
                // and then the members of B.
                return xCalculate(DBConn, xWS, xStyles, xLstSSProcessors, xApplyDateRange, QtySource);
            }
            catch
            {
                return false;
            }
        }
        // Calculate
        private static bool xCalculate(SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, List<string> xLstSSProcessors, bool xApplyDateRange, string QtySource)
        {
            try
            {
                //Clear the sheet
                xWS.GetUsedRange().Clear();

                //Titles
                Row R = xWS.Rows[0];
                // Row 0 holds the titles: the sheet name in column 1, then the label/value pairs
                // "Date From" in columns 2–3 and "Date To" in columns 4–5.
                R[1].Value = xWS.Name;
                R[2].Value = "Date From"; R[3].Value = gCur.DateFrom;
                R[4].Value = "Date To"; R[5].Value = gCur.DateTo;
                R.Font.Bold = true;
                //Data
                int RowNo = 2;
                // RowNo starts at 2, so row 1 stays blank under the titles. Each header goes at
                // RowNo, and each processor row is placed by incrementing RowNo first.
                for (int j = 0; j < xLstSSProcessors.Count; j++)
                {
                    string xSSName = SSs.GetNameFromID(xLstSSProcessors[j]);
                    List<string> xLstProcID = SSs.xGetLstSSMemberID_BySSID(xLstSSProcessors[j]);
                    // Only resources that RTCalc reports for these processors become columns, so
                    // different blocks can have different column sets.
                    List<Resource> xLstResProd = Resources.xGetLstByLstID1(RTCalc.xGetRT_Prod_LstRes_ByProcID(DBConn, xLstProcID));
                    //Add Headers
                    xAddHeaders(xWS, xStyles, xLstResProd, xSSName, RowNo);
                    for (int k = 0; k < xLstProcID.Count; k++)
                    {
                        Processor xProc=new Processor();
                        // A processor ID that xGetByID cannot resolve is skipped without using a
                        // row, so no gap is left for it.
                        if (Processors.xGetByID(xLstProcID[k],out xProc))
                        {
                            RowNo++;
                            Row xRow = xWS.Rows[RowNo];
                            //Row Items
                            PopRow(DBConn, xRow, xStyles, xProc, xLstResProd, xApplyDateRange, QtySource);
                        }
                    }                
                    // The double increment leaves one empty row between blocks. For example, a
                    // header at row 2 with two processors at rows 3 and 4 puts the next header at
                    // row 6.
                    RowNo++; RowNo++;
                }
                xWS.DefaultColumnWidth = 400;
                // Column 0 holds the processor IDs and the "Header" markers, so it is hidden and
                // only names and values show.
                xWS.Columns[0].Visible = false;
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Writes the block title row. Column 0 gets the "Header" marker, column 1 the scheme name,
        /// and columns 2 onward the resource names.
        /// </summary>
        private static void xAddHeaders(Worksheet xWS, StyleCollection xStyles, List<Resource> xLstResProd, string xName, int RowNo)
        {
            try
            {
                Row R = xWS.Rows[RowNo];
                R.Style = xStyles["BOLD"];
                R[0].Value = "Header";
                R[1].Value = xName;
                // ColNo starts at 1, so the first resource lands in column 2. This is the same
                // column that PopRow uses for that resource's value, because both loops walk the
                // same xLstResProd in the same order.
                int ColNo = 1;
                for (int j = 0; j < xLstResProd.Count; j++)
                {
                    ColNo++;
                    R[ColNo].Value = xLstResProd[j].xName;
                }
            }
            catch { }
        }
        /// <summary>
        /// Writes the processor ID and name, then one quantity per resource in the column order set
        /// by xAddHeaders. The bool result is not read by xCalculate.
        /// </summary>
        private static bool PopRow(SqlConnection DBConn, Row xRow, StyleCollection xStyles, Processor xProc, List<Resource> xLstResProd, bool xApplyDateRange, string QtySource)
        {
            try
            {
                xRow[0].Value = xProc.xID;xRow[1].Value = xProc.xName;
                int ColNo = 1;
                for (int j = 0; j < xLstResProd.Count; j++)
                {
                    ColNo++;
                    // One RTCalc query runs per cell, so the number of queries equals processors
                    // times resources for each block.
                    double xValue = RTCalc.xGetRT_Prod_Qty(DBConn, xProc.xID, xLstResProd[j].xID, "All", xApplyDateRange, QtySource);
                    // For QtySource "103" the value is formatted by PTMFunctions.xGetTotalTime60.
                    // Any other source is rounded to two decimals, so 7.126 becomes 7.13.
                    if (QtySource == "103")
                    {
                        xRow[ColNo].Value = PTMFunctions.xGetTotalTime60(xValue); 
                    }
                    else
                    {
                        xRow[ColNo].Value = Math.Round(xValue, 2);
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
        /// Lists every record RTCalc returns for this processor and resource, grouped by style-ID
        /// prefix. The groups are written in the order 121, 122, 123, 124, 125, 126, and within
        /// each prefix one section follows per distinct composition.
        /// </summary>
        public static bool xGenRep_Details_Prod(SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, Processor xProc, Resource xRes, bool xApplyDateRange)
        {
            try
            {
                //Clear the sheet
                xWS.GetUsedRange().Clear();
                //Unit
                string xUnit = Units.xGetNameFromID(xRes.xUnitID);
                //Get Prod and Tra
                List<ResTransfer> xLstTra = RTCalc.xGetRT_Prod(DBConn, xProc.xID, xRes.xID, "All", xApplyDateRange);
                // Only compositions in this list get sections. A record whose xResComp is not in
                // the list, or whose style ID has any other prefix, does not appear on the sheet.
                List<string> xLstDistComp = ResCompositions.xGetDistComp(xRes.xID);
                // RowNo starts at -1, so the first section's +2 puts its title at row 1. Row 0
                // stays empty and is the row frozen by xShowColoumns.
                int RowNo = -1;
                //Records with Source "Tra-In SRef 121 "
                List<ResTransfer> xLstTra121 = xLstTra.FindAll(p => p.xStyleID.Substring(0, 3) == "121");
                if (xLstTra121.Count > 0)
                {
                    //process per each composition
                    for (int j = 0; j < xLstDistComp.Count; j++)
                    {
                        //filter records per composition
                        List<ResTransfer> xLstTemp = xLstTra121.FindAll(p => p.xResComp == xLstDistComp[j]);
                        if (xLstTemp.Count > 0)
                        {
                            // Each section has an empty row, a title row (processor, resource,
                            // composition, with the unit in column 5), a column header row, and
                            // then one row per record.
                            RowNo++; RowNo++;
                            xShowColoumns(xWS);
                            xAddHeaderRow(xWS, xStyles, xProc.xName, xRes.xName, xLstDistComp[j], "", "", xUnit, RowNo);
                            RowNo++;
                            xAddHeaderRow(xWS, xStyles, "Date", "Issued To", "Quantity", "Remark", "", "", RowNo);
                            for (int k = 0; k < xLstTemp.Count; k++)
                            {
                                RowNo++;
                                Row xR = xWS.Rows[RowNo];
                                Processor xProcTest = Processors.xGetByID(xLstTemp[k].xProc1);
                                xR[0].Value = CalenderDays.DBToDashDate(xLstTemp[k].xDate);
                                // For prefix 121 the "Issued To" column always shows the literal
                                // "SELF" instead of a looked-up processor name.
                                xR[1].Value = "SELF";
                                xR[2].Value = xLstTemp[k].xQuantity;
                                xR[3].Value = xLstTemp[k].xRemark1;
                            }
                        }
                    }                  
                }
                //Records with Source "Tra-In DRef 122 "
                List<ResTransfer> xLstTra122 = xLstTra.FindAll(p => p.xStyleID.Substring(0, 3) == "122");
                if (xLstTra122.Count > 0)
                { 
                    //process per each composition
                    for (int j = 0; j < xLstDistComp.Count; j++)
                    {
                        //filter records per composition
                        List<ResTransfer> xLstTemp = xLstTra122.FindAll(p => p.xResComp == xLstDistComp[j]);
                        if (xLstTemp.Count > 0)
                        {
                            RowNo++; RowNo++;
                            xShowColoumns(xWS);
                            xAddHeaderRow(xWS, xStyles, xProc.xName, xRes.xName, xLstDistComp[j], "", "", xUnit, RowNo);
                            RowNo++;
                            xAddHeaderRow(xWS, xStyles, "Date", "Issued To", "Quantity", "Remark", "", "", RowNo);
                            for (int k = 0; k < xLstTemp.Count; k++)
                            {
                                RowNo++;
                                Row xR = xWS.Rows[RowNo];
                                // For prefix 122 the counterpart name comes from xProc2, while the
                                // 123 and 126 sections use xProc1.
                                Processor xProcTest = Processors.xGetByID(xLstTemp[k].xProc2);
                                xR[0].Value = CalenderDays.DBToDashDate(xLstTemp[k].xDate);
                                // If xGetByID returns null for the record's processor, reading
                                // xName throws and the whole method returns false.
                                xR[1].Value = xProcTest.xName;
                                xR[2].Value = xLstTemp[k].xQuantity;
                                xR[3].Value = xLstTemp[k].xRemark1;
                            }
                        }
                    }
                }
                //Records with Source "Tra-In HS 123 "
                List<ResTransfer> xLstTra123 = xLstTra.FindAll(p => p.xStyleID.Substring(0, 3) == "123");
                if (xLstTra123.Count > 0)
                { 
                    //process per each composition
                    for (int j = 0; j < xLstDistComp.Count; j++)
                    {
                        //filter records per composition
                        List<ResTransfer> xLstTemp = xLstTra123.FindAll(p => p.xResComp == xLstDistComp[j]);
                        if (xLstTemp.Count > 0)
                        {
                            RowNo++; RowNo++;
                            xShowColoumns(xWS);
                            xAddHeaderRow(xWS, xStyles, xProc.xName, xRes.xName, xLstDistComp[j], "", "", xUnit, RowNo);
                            RowNo++;
                            xAddHeaderRow(xWS, xStyles, "Date", "Issued To", "Quantity", "Remark", "", "", RowNo);
                            for (int k = 0; k < xLstTemp.Count; k++)
                            {
                                RowNo++;
                                Row xR = xWS.Rows[RowNo];
                                Processor xProcTest = Processors.xGetByID(xLstTemp[k].xProc1);
                                xR[0].Value = CalenderDays.DBToDashDate(xLstTemp[k].xDate);
                                xR[1].Value = xProcTest.xName;
                                xR[2].Value = xLstTemp[k].xQuantity;
                                xR[3].Value = xLstTemp[k].xRemark1;
                            }
                        }
                    }
                }
                //Records with Source "Tra-In Receive 124 "
                List<ResTransfer> xLstTra124 = xLstTra.FindAll(p => p.xStyleID.Substring(0, 3) == "124");
                if (xLstTra124.Count > 0)
                { 
                    //process per each composition
                    for (int j = 0; j < xLstDistComp.Count; j++)
                    {
                        //filter records per composition
                        List<ResTransfer> xLstTemp = xLstTra124.FindAll(p => p.xResComp == xLstDistComp[j]);
                        if (xLstTemp.Count > 0)
                        {
                            RowNo++; RowNo++;
                            xShowColoumns(xWS);
                            // In this section the unit is passed as the fourth value, so it shows
                            // in column 3 rather than column 5 as in the other sections.
                            xAddHeaderRow(xWS, xStyles, xProc.xName, xRes.xName, xLstDistComp[j], xUnit, "", "", RowNo);
                            RowNo++;
                            // The 124 and 125 sections add two columns: the name looked up from
                            // xWFID9 under "WF", and xKmStr under "CH". The Item column shows the
                            // resource name for xItemID.
                            xAddHeaderRow(xWS, xStyles, "Date", "Item", "Quantity", "Remark", "WF", "CH", RowNo);
                            for (int k = 0; k < xLstTemp.Count; k++)
                            {
                                RowNo++;
                                Row xR = xWS.Rows[RowNo];
                                xR[0].Value = CalenderDays.DBToDashDate(xLstTemp[k].xDate);
                                xR[1].Value = Resources.xGetByID(xLstTemp[k].xItemID).xName;
                                xR[2].Value = xLstTemp[k].xQuantity;
                                xR[3].Value = xLstTemp[k].xRemark1;
                                xR[4].Value = WorkFronts.xGetNameFromID(xLstTemp[k].xWFID9);
                                xR[5].Value = xLstTemp[k].xKmStr;
                            }
                        }
                    }
                }
                //Records with Source "Tra-In RV 125 "
                List<ResTransfer> xLstTra125 = xLstTra.FindAll(p => p.xStyleID.Substring(0, 3) == "125");
                if (xLstTra125.Count > 0)
                {
                    //process per each composition
                    for (int j = 0; j < xLstDistComp.Count; j++)
                    {
                        //filter records per composition
                        List<ResTransfer> xLstTemp = xLstTra125.FindAll(p => p.xResComp == xLstDistComp[j]);
                        if (xLstTemp.Count > 0)
                        {
                            RowNo++; RowNo++;
                            xShowColoumns(xWS);
                            xAddHeaderRow(xWS, xStyles, xProc.xName, xRes.xName, xLstDistComp[j], "", "", xUnit, RowNo);
                            RowNo++;
                            xAddHeaderRow(xWS, xStyles, "Date", "Item", "Quantity", "Remark", "WF", "CH", RowNo);
                            for (int k = 0; k < xLstTemp.Count; k++)
                            {
                                RowNo++;
                                Row xR = xWS.Rows[RowNo];
                                xR[0].Value = CalenderDays.DBToDashDate(xLstTemp[k].xDate);
                                xR[1].Value = Resources.xGetByID(xLstTemp[k].xItemID).xName;
                                xR[2].Value = xLstTemp[k].xQuantity;
                                xR[3].Value = xLstTemp[k].xRemark1;
                                xR[4].Value = WorkFronts.xGetNameFromID(xLstTemp[k].xWFID9);
                                xR[5].Value = xLstTemp[k].xKmStr; 
                            }
                        }
                    }
                }
                //Records with Source "Prod HB 126 "
                List<ResTransfer> xLstTra126 = xLstTra.FindAll(p => p.xStyleID.Substring(0, 3) == "126");
                if (xLstTra126.Count > 0)
                { 
                    //process per each composition
                    for (int j = 0; j < xLstDistComp.Count; j++)
                    {
                        //filter records per composition
                        List<ResTransfer> xLstTemp = xLstTra126.FindAll(p => p.xResComp == xLstDistComp[j]);
                        if (xLstTemp.Count > 0)
                        {
                            RowNo++; RowNo++;
                            xShowColoumns(xWS);
                            xAddHeaderRow(xWS, xStyles, xProc.xName, xRes.xName, xLstDistComp[j], "", "", xUnit, RowNo);
                            RowNo++;
                            xAddHeaderRow(xWS, xStyles, "Date", "Item", "Quantity", "Remark", "WF", "-", RowNo);
                            for (int k = 0; k < xLstTemp.Count; k++)
                            {
                                RowNo++;
                                Row xR = xWS.Rows[RowNo];
                                Processor xProcTest = Processors.xGetByID(xLstTemp[k].xProc1);
                                xR[0].Value = CalenderDays.DBToDashDate(xLstTemp[k].xDate);
                                xR[1].Value = xProcTest.xName;
                                xR[2].Value = xLstTemp[k].xQuantity;
                                xR[3].Value = xLstTemp[k].xRemark1;
                            }
                        }
                    }
                }
                //Fixings
                xWS.Columns[0].Width = 600;
                xWS.DefaultColumnWidth = 400;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Unhides columns 0–5, which xCalculate and xGenRep_Monthly hide, and freezes the top row.
        /// It runs once per section, and repeating it only reapplies the same settings.
        /// </summary>
        private static void xShowColoumns(Worksheet xWS)
        {
            try
            {
                xWS.Columns[0].Visible = true;xWS.Columns[1].Visible = true;
                xWS.Columns[2].Visible = true;xWS.Columns[3].Visible = true;
                xWS.Columns[4].Visible = true;xWS.Columns[5].Visible = true;
                xWS.FreezeRows(1);
            }
            catch { }
        }
        /// <summary>
        /// Writes six text values into columns 0–5 of one row in the "BOLD" style. The style
        /// applies to the whole row, not only those six cells.
        /// </summary>
        private static void xAddHeaderRow(Worksheet xWS, StyleCollection xStyles, string V0, string V1, string V2, string V3, string V4, string V5, int RowNo)
        {
            try
            {
                Row R = xWS.Rows[RowNo];
                R.Style = xStyles["BOLD"];
                R[0].Value = V0; R[1].Value = V1; R[2].Value = V2; R[3].Value = V3; R[4].Value = V4; R[5].Value = V5;
            }
            catch { }
        }
        /// Generate Report: Monthly Report
        public static bool xGenRep_Monthly(SqlConnection DBConn, string ProcSSID, Worksheet xWS, StyleCollection xStyles, bool xApplyDateRange)
        {
            // Layout: a month header row for the resource at CurRow, one row per processor below
            // it, then a skip of two rows. For example, a header at 0 with three processors fills
            // rows 1–3, and the next header goes at row 5.
            try
            {
                //Clear the sheet
                xWS.GetUsedRange().Clear();
                //Rows
                List<Processor> xLstProc = Processors.xGetByLstID(SSs.xGetLstSSMemberID_BySSID(ProcSSID));
                // The month list fixes the column order for both the headers and the values. Month
                // j always goes in column j+2.
                List<string> LstMonth = CalenderDays.xGetMonthsInSelRange();
                int CurRow = 0;
                // The resource IDs are collected across all the scheme's processors at once. Every
                // processor then gets a row under every resource, including rows that end up all
                // zero.
                List<string> xLstResourceID = RTCalc.xGetRT_Prod_LstRes_ByProcID(DBConn,xLstProc.Select(p=>p.xID).ToList());
                for (int j = 0; j < xLstResourceID.Count; j++)
                {
                    Resource xRes = new Resource();
                    // An unknown resource ID writes neither a header nor rows. CurRow still
                    // advances by two, leaving empty rows where its block would have been.
                    if (Resources.xGetByID(xLstResourceID[j],out xRes))
                    {
                        xRes.xxLstComp = ResCompositions.xGetDistComp(xRes.xID);
                        xAddCols_Monthly(xWS.Rows[CurRow], xStyles, LstMonth, xRes.xName);
                        for (int k = 0; k < xLstProc.Count; k++)
                        {
                            Processor xProc = xLstProc[k];
                            CurRow++;
                            Row xR = xWS.Rows[CurRow];
                            PopRow_Monthly(DBConn, xR, xStyles, xProc, xRes, LstMonth);
                        }
                    }                
                    CurRow++;CurRow++; //For Blank lines
                }
                //Add Column Widths
                xWS.Columns[1].Width = 600;xWS.DefaultColumnWidth = 400;xWS.Columns[0].Visible = false;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// The three lists are fetched once per processor and resource and then filtered in memory
        /// for each month. False is passed for the date-range flag, so the month columns alone
        /// decide which records are counted.
        /// </summary>
        private static bool PopRow_Monthly(SqlConnection DBConn, Row xRow, StyleCollection xStyles, Processor xProc, Resource xRes, List<string> xLstMonths)
        {
            try
            {
                xRow[0].Value = xProc.xID;xRow[1].Value = xProc.xName;
                int ColNo = 1;
                //Get from prod
                List<ResTransfer> xLstProd = RTCalc.xGetRT_Prod(DBConn, xProc.xID, xRes.xID, "All", false);
                List<ResTransfer> xLstTraIn = RTCalc.xGetRT_TraIn(DBConn, xProc.xID, xRes.xID, false);
                List<ResTransfer> xLstTraOut = RTCalc.xGetRT_TraOut(DBConn, xProc.xID, xRes.xID, false);

                for (int j = 0; j < xLstMonths.Count; j++)
                {
                    ColNo++;
                    // A record counts toward a month when the first six characters of its xDate
                    // equal the first six characters of the month entry. A record with a shorter
                    // xDate makes Substring throw, and the method then returns false.
                    double xQtyProd = xLstProd.FindAll(p => p.xDate.Substring(0, 6) == xLstMonths[j].Substring(0, 6)).Select(p=>p.xQuantity).Sum();
                    double xQtyTraIn = xLstTraIn.FindAll(p => p.xDate.Substring(0, 6) == xLstMonths[j].Substring(0, 6)).Select(p => p.xQuantity).Sum();
                    double xQtyTraOut = xLstTraOut.FindAll(p => p.xDate.Substring(0, 6) == xLstMonths[j].Substring(0, 6)).Select(p=>p.xQuantity).Sum();
                    // Net quantity is production plus transfers in minus transfers out. For
                    // example, 10 produced, 4 received and 3 sent out gives 11, and a month with
                    // no records shows 0.
                    xRow[ColNo].Value = (xQtyProd+xQtyTraIn-xQtyTraOut);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Writes the resource title row: "ProcID" in column 0, the resource name in column 1, and
        /// a month label in each column from 2 onward.
        /// </summary>
        private static void xAddCols_Monthly(Row xRow, StyleCollection xStyles, List<string> xLstMonths,string xName)
        {
            try
            {
                xRow.Style = xStyles["BOLD"];
                xRow[0].Value = "ProcID"; xRow[1].Value = xName;
                int ColNo = 1;
                for (int j = 0; j < xLstMonths.Count; j++)
                {
                    ColNo++;
                    string xMonName = "";
                    // If DBToDashMonth fails, the cell is left blank. ColNo still advances, so the
                    // later labels stay aligned with the value columns written by PopRow_Monthly.
                    if (CalenderDays.DBToDashMonth(xLstMonths[j], out xMonName))
                    {
                        xRow[ColNo].Value = xMonName;
                    }
                }
            }
            catch { }
        }       
    }
}
