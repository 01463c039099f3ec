/*
 * Builds a spreadsheet report that sets each processor's actual consumption of resources beside
 * its production and transfer output, and can add an estimate of that consumption from composition
 * factors. xGenRep turns three subset IDs into processor, consumption-resource and
 * production-resource lists and passes them to xCalculate. xCalculate writes a header row through
 * xAddCols and then one row per processor through PopRow, or through PopRowWithCoeff when
 * estimates are asked for. The estimate helpers multiply summed output by ResCompositions child
 * factors. The remaining public methods fill a detail sheet for one processor, either by
 * delegating or by listing every estimate line against the actual quantity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// Processor-Consumption and Transfer-Production Qty.
    /// </summary>
    public class RTRep91s
    {
        #region Processor Routing Report
        /// <summary>
        /// Entry point for the summary sheet, called with a report definition whose xProcSS,
        /// xRes1SS and xRes2SS name the processor, consumption and production subsets. Any
        /// exception while resolving the subsets or building the sheet gives false, so callers only
        /// get a success flag.
        /// </summary>
        public static bool xGenRep(RTRepDef1 xTemp, SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, bool xApplyDateRange, bool CalcEstConQty, string xConQtyFlag, string xProdQtyFlag)
        {
            try
            {
                List<string> xLstProcID = SSs.xGetLstSSMemberID_BySSID(xTemp.xProcSS);
                List<string> xLstResConID = SSs.xGetLstSSMemberID_BySSID(xTemp.xRes1SS);
                List<string> xLstResProdID = SSs.xGetLstSSMemberID_BySSID(xTemp.xRes2SS);

                // Column order on the sheet follows the order of these lists, so consumption
                // columns come before production columns.
                List<Resource> xLstResCon = Resources.xGetLstByLstID(xLstResConID);
                List<Resource> xLstResProd = Resources.xGetLstByLstID(xLstResProdID);
                List<Processor> xLstProc = Processors.xGetByLstID(xLstProcID);
                return xCalculate(DBConn, xWS, xStyles, xLstProc, xLstResCon, xLstResProd, xApplyDateRange, CalcEstConQty, xConQtyFlag, xProdQtyFlag);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the whole sheet. The header must come first because the estimate block that
        /// xAddCols writes fixes the column layout that PopRowWithCoeff's offsets depend on.
        /// </summary>
        private static bool xCalculate(SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, List<Processor> xLstProc, List<Resource> xLstResCon, List<Resource> xLstResProd, bool xApplyDateRange, bool CalcEstConQty, string xConQtyFlag, string xProdQtyFlag)
        {
            try
            {
                // The worksheet is reused, so old content is cleared before anything is written;
                // otherwise cells from a wider earlier report would stay past the new last column.
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);

                //Add Composition Production Resource...
                for (int i1 = 0; i1 < xLstResProd.Count; i1++)
                {
                    // Stores the distinct compositions of each production resource on that
                    // resource object before any rows are filled.
                    xLstResProd[i1].xxLstComp = ResCompositions.xGetDistComp(xLstResProd[i1].xID);
                }

                xAddCols(xWS, xStyles, xLstResCon, xLstResProd, CalcEstConQty);

                int xRow = 0;
                for (int i1 = 0; i1 < xLstProc.Count; i1++)
                {
                    Processor xProc = xLstProc[i1];
                    // Row 0 holds the header, so processor i goes to row i+1, e.g. the third
                    // processor lands on row 3.
                    xRow++;
                    Row xR = xWS.Rows[xRow];
                    // The bool returned by either row filler is ignored, so a row that throws
                    // part-way is left partly filled and the loop goes on to the next processor.
                    if (CalcEstConQty)
                        PopRowWithCoeff(DBConn, xR, xStyles, xProc, xLstResCon, xLstResProd, xApplyDateRange, xConQtyFlag, xProdQtyFlag);
                    else
                        PopRow(DBConn, xR, xProc, xLstResCon, xLstResProd, xApplyDateRange, xConQtyFlag, xProdQtyFlag);
                }
                xWS.Columns[1].Width = 600;
                xWS.DefaultColumnWidth = 400;
                // Column 0 keeps the processor ID for lookups but is hidden; column 1 with the
                // name is what the user sees.
                xWS.Columns[0].Visible = false;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Fills one processor row with rounded quantities and no estimates. Column 0 gets the ID
        /// and column 1 the name, then one column per consumption resource and one per production
        /// resource, in list order. This matches the headers from xAddCols.
        /// </summary>
        private static bool PopRow(SqlConnection DBConn, Row xRow, Processor xProc, List<Resource> xLstResCon, List<Resource> xLstResProd, bool xApplyDateRange, string xConQtyFlag, string xProdQtyFlag)
        {
            try
            {
                xRow[0].Value = xProc.xID;
                xRow[1].Value = xProc.xName;

                // Starts at 1 so the first increment puts the first quantity in column 2, next to
                // the name.
                int xCol = 1;
                List<ResQty> xLstRQ = new List<ResQty>();
                List<ResQty> xLstRQProd_Tran = new List<ResQty>();

                for (int i1 = 0; i1 < xLstResCon.Count; i1++)
                {
                    xCol++;
                    Resource xRes = xLstResCon[i1];
                    double xQty = RTCalc.xGetRT_Con_Qty(DBConn, xProc.xID, xRes.xID, xApplyDateRange, xConQtyFlag);
                    xRow[xCol].Value = System.Math.Round(xQty, 2);
                }
                for (int i1 = 0; i1 < xLstResProd.Count; i1++)
                {
                    // Production resources whose ID starts with "105" are treated as transfer
                    // resources and get a transfer quantity; any other resource gets its plain
                    // production quantity over all compositions. An ID shorter than three
                    // characters throws, and the method then returns false.
                    if ((xLstResProd[i1].xID).Substring(0, 3) == "105")
                    {
                        xCol++;
                        double xQty = RTCalc.xGetRT_Prod_Tran_Qty(DBConn, xProc.xID, xLstResProd[i1].xID, xApplyDateRange);
                        xRow[xCol].Value = System.Math.Round(xQty, 2);
                    }
                    else
                    {
                        xCol++;
                        double xQty = RTCalc.xGetRT_Prod_Qty(DBConn, xProc.xID, xLstResProd[i1].xID, "All", xApplyDateRange, xProdQtyFlag);
                        xRow[xCol].Value = System.Math.Round(xQty, 2);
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
        /// Same layout as PopRow, followed by a second block of estimated consumption columns, one
        /// for each consumption resource. While filling the production columns it keeps the raw
        /// production and transfer records so the estimates can be worked out from them afterwards.
        /// </summary>
        private static bool PopRowWithCoeff(SqlConnection DBConn, Row xRow, StyleCollection xStyles, Processor xProc, List<Resource> xLstResCon, List<Resource> xLstResProd, bool xApplyDateRange, string xConQtyFlag, string xProdQtyFlag)
        {
            try
            {
                xRow[0].Value = xProc.xID;
                xRow[1].Value = xProc.xName;

                int xCol = 1;
                List<ResQty> xLstRQ = new List<ResQty>();
                List<ResTransfer> xLstRTProd = new List<ResTransfer>();
                List<ResTransfer> xLstRTTranProd = new List<ResTransfer>();
                for (int i1 = 0; i1 < xLstResCon.Count; i1++)
                {
                    xCol++;
                    Resource xRes = xLstResCon[i1];
                    double xQty = RTCalc.xGetRT_Con_Qty(DBConn, xProc.xID, xRes.xID, xApplyDateRange, xConQtyFlag);
                    xRow[xCol].Value = System.Math.Round(xQty, 2);
                    xLstRQ.Add(new ResQty(xRes.xID, "", "", xQty));
                }
                for (int i1 = 0; i1 < xLstResProd.Count; i1++)
                {
                    xCol++;
                    if ((xLstResProd[i1].xID).Substring(0, 3) == "105")
                    {
                        //Transfer..
                        List<ResTransfer> xLstRT = RTCalc.xGetRT_Prod_Tran(DBConn, xProc.xID, xLstResProd[i1].xID, xApplyDateRange);
                        double xQty = 0;
                        // The unit ID prefix picks which field of the transfer records is summed:
                        // "122" sums xxxMH (time), "131" sums xNo (count), and any other prefix
                        // sums xxxLeadDist (distance).
                        if ((xLstResProd[i1].xUnitID).Substring(0, 3) == "122")
                        {
                            //Time..
                            xQty = xLstRT.Select(p => p.xxxMH).Sum();
                        }
                        else if ((xLstResProd[i1].xUnitID).Substring(0, 3) == "131")
                        {
                            //No..
                            xQty = xLstRT.Select(p => p.xNo).Sum();
                        }
                        else
                        {
                            //Distance..
                            xQty = xLstRT.Select(p => p.xxxLeadDist).Sum();
                        }
                        xRow[xCol].Value = System.Math.Round(xQty, 2);
                        // The transfer records are kept for xGetDesTranConQty, which groups them
                        // again by transfer resource.
                        xLstRTTranProd.AddRange(xLstRT);
                    }
                    else
                    {
                        //Qty..
                        List<ResTransfer> xLstRT = RTCalc.xGetRT_Prod(DBConn, xProc.xID, xLstResProd[i1].xID, "All", xApplyDateRange);
                        // The displayed cell comes from xGetRT_Prod_Qty with the production flag,
                        // while the estimate later uses the xQuantity of the records fetched just
                        // above, so the two are computed separately.
                        double xQty = RTCalc.xGetRT_Prod_Qty(DBConn, xProc.xID, xLstResProd[i1].xID, "All", xApplyDateRange, xProdQtyFlag);
                        xRow[xCol].Value = System.Math.Round(xQty, 2);
                        xLstRTProd.AddRange(xLstRT);
                    }
                }

                // The distance from an estimate column back to the actual column for the same
                // resource. With 2 consumption and 3 production resources, actual values sit in
                // columns 2–3 and production in 4–6. The estimates go in 7–8, and 7 − 5 = 2 reads
                // back the first actual value.
                int xColCon = xLstResProd.Count + xLstResCon.Count;
                for (int i1 = 0; i1 < xLstResCon.Count; i1++)
                {
                    xCol++;
                    double xQtySub = xGetDesConQty(xLstResCon[i1].xID, xLstRTProd);
                    xQtySub += xGetDesTranConQty(xLstResCon[i1].xID, xLstRTTranProd);
                    double xDQty = 0;
                    // The actual quantity is read back from the cell already written in this row.
                    // If the text does not parse, xDQty stays 0.
                    double.TryParse((xRow[xCol - xColCon]).Value.ToString(), out xDQty);
                    string xLocCheck = "";
                    // The bracketed ratio is actual divided by estimated and is added only when
                    // there is an estimate, which avoids dividing by zero. For example, an actual
                    // of 90 and an estimate of 120 give "120 ( 0.75 )" as text in the cell.
                    if (xQtySub > 0)
                        xLocCheck = " ( " + System.Math.Round((xDQty / xQtySub), 2).ToString() + " )";
                    xRow[xCol].Value = xQtySub.ToString() + xLocCheck;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Estimates how much of one consumption resource the given production records should have
        /// used. It groups the records by production resource and then by composition, sums
        /// xQuantity in each group, and multiplies each sum by the child factor for that resource,
        /// composition and consumption resource. For example, records of 10 and 5 for resource P,
        /// composition A, with a factor of 2, add 30.
        /// </summary>
        private static double xGetDesConQty(string ResConID, List<ResTransfer> xLstRTProd)
        {
            try
            {
                double xTotQty = 0;
                List<string> xLstResP = xLstRTProd.Select(p => p.xResID).Distinct().ToList();
                for (int i1 = 0; i1 < xLstResP.Count; i1++)
                {
                    List<ResTransfer> xLstRT1 = xLstRTProd.FindAll(p => p.xResID == xLstResP[i1]);
                    List<string> xLstResCompP = xLstRT1.Select(p => p.xResComp).Distinct().ToList();
                    for (int i2 = 0; i2 < xLstResCompP.Count; i2++)
                    {
                        double xProdQty = xLstRT1.FindAll(p => p.xResComp == xLstResCompP[i2]).Select(p => p.xQuantity).Sum();
                        double xCoeff = ResCompositions.xGetChildFactor(xLstResP[i1], xLstResCompP[i2], ResConID);
                        xTotQty += xProdQty * xCoeff;
                    }
                }
                return xTotQty;
            }
            catch
            {
                // Any failure, including one from the factor lookup, gives 0 for the whole
                // resource rather than a partial total.
                return 0;
            }
        }

        /// <summary>
        /// Transfer version of the estimate. It groups records by xTranResID, sums each group in
        /// the unit of that transfer resource, and multiplies by its "Default" composition factor
        /// for the consumption resource.
        /// </summary>
        private static double xGetDesTranConQty(string xResConID, List<ResTransfer> xLstRTTranProd)
        {
            try
            {
                double xTotQty = 0;
                List<string> xLstTranResP = xLstRTTranProd.Select(p => p.xTranResID).Distinct().ToList();
                for (int i1 = 0; i1 < xLstTranResP.Count; i1++)
                {
                    List<ResTransfer> xLstRTP = xLstRTTranProd.FindAll(p => p.xTranResID == xLstTranResP[i1]);
                    double xTQty = 0;
                    // The unit is taken from the resource looked up by xTranResID, so the field
                    // chosen for the sum follows the transfer resource of each group.
                    Resource xTRes = Resources.xGetByID(xLstTranResP[i1]);
                    if ((xTRes.xUnitID).Substring(0, 3) == "122")
                    {
                        xTQty = xLstRTP.Select(p => p.xxxMH).Sum();
                    }
                    else if ((xTRes.xUnitID).Substring(0, 3) == "131")
                    {
                        xTQty = xLstRTP.Select(p => p.xNo).Sum();
                    }
                    else
                    {
                        xTQty = xLstRTP.Select(p => p.xxxLeadDist).Sum();
                    }
                    double xCoeff = ResCompositions.xGetChildFactor(xLstTranResP[i1], "Default", xResConID);
                    xTotQty += xTQty * xCoeff;
                }
                return xTotQty;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Writes header row 0 and colours whole columns: consumption columns dark blue, production
        /// columns dark red. When estimates are on, it adds one dark-blue "*" column per
        /// consumption resource and a warning note. Exceptions are swallowed, so xCalculate goes on
        /// even with a partial header.
        /// </summary>
        private static void xAddCols(Worksheet xWS, StyleCollection xStyles, List<Resource> xLstResCon, List<Resource> xLstResProd, bool CalcEstConQty)
        {
            try
            {
                Row xR = xWS.Rows[0];
                xR.Style = xStyles["BOLD"];

                xR[0].Value = "ProcID";
                xR[1].Value = "Processor";
                int xCol = 2;
                //Consumption..
                for (int i1 = 0; i1 < xLstResCon.Count; i1++)
                {
                    // Header text starts at column 2 and xCol moves on by each list's count, which
                    // keeps the headers lined up with the columns PopRow and PopRowWithCoeff fill.
                    xR[i1 + xCol].Value = xLstResCon[i1].xName;
                    xWS.Columns[i1 + xCol].Font.Color = System.Drawing.Color.DarkBlue;
                }
                xCol += xLstResCon.Count;

                for (int i1 = 0; i1 < xLstResProd.Count; i1++)
                {
                    xR[i1 + xCol].Value = xLstResProd[i1].xName;
                    xWS.Columns[i1 + xCol].Font.Color = System.Drawing.Color.DarkRed;
                }
                xCol += xLstResProd.Count;


                // Only in estimate mode is a column for each consumption resource repeated, with "
                // *" added to its name to mark it as estimated.
                if (CalcEstConQty)
                {
                    //To Make Cols for Calculated Con Qty With Composition Factor..
                    for (int i1 = 0; i1 < xLstResCon.Count; i1++)
                    {
                        xR[i1 + xCol].Value = xLstResCon[i1].xName + " *";
                        xWS.Columns[i1 + xCol].Font.Color = System.Drawing.Color.DarkBlue;
                    }
                    xCol += xLstResCon.Count;

                    xR = xWS.Rows[0];
                    // The warning goes in the first column after the estimate block, in rows 0–3.
                    // Those rows also hold processors, but this column lies beyond every data
                    // column, so no values are overwritten.
                    xR[xCol].Value = " * Warning";
                    xR = xWS.Rows[1];
                    xR[xCol].Value = "The Value Of Estimated Consumption Quantity";
                    xR = xWS.Rows[2];
                    xR[xCol].Value = "Will Be Incorrect ";
                    xR = xWS.Rows[3];
                    xR[xCol].Value = " if The Sub Set Of Production Is Incomplete";
                }

                xWS.FreezeRows(0);
            }
            catch
            { }
        }

        #endregion


        #region Consumption
        /// <summary>
        /// Thin wrapper that hands the consumption detail sheet to RTRep32s and turns any exception
        /// into false.
        /// </summary>
        public static bool xGenRep_Details_Con(SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, Processor xProc, Resource xRes, bool xApplyDateRange)
        {
            try
            {
                return RTRep32s.xGenRep_Details_Con(DBConn, xWS, xStyles, xProc, xRes, xApplyDateRange);
            }
            catch
            {
                return false;
            }

        }
        #endregion


        #region Production
        /// <summary>
        /// Thin wrapper that hands the production detail sheet to RTRep22s and turns any exception
        /// into false.
        /// </summary>
        public static bool xGenRep_Details_Prod(SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, Processor xProc, Resource xRes, bool xApplyDateRange)
        {
            try
            {
                return RTRep22s.xGenRep_Details_Prod(DBConn, xWS, xStyles, xProc, xRes, xApplyDateRange);
            }
            catch
            {
                return false;
            }

        }
        #endregion


        #region Estimated Consumption
        /// <summary>
        /// Builds a detail sheet for one processor that shows, for each consumption resource, every
        /// production or transfer line that adds to its estimate, then a total beside the actual
        /// consumption. Unlike xGenRep it reads only the two resource subsets from the definition
        /// and takes the processor directly.
        /// </summary>
        public static bool xGenRep_Details_EstCon(SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, RTRepDef1 xTemp, Processor xProc, bool xApplyDateRange, string xQtyFlag)
        {
            try
            {
                List<string> xLstResConID = SSs.xGetLstSSMemberID_BySSID(xTemp.xRes1SS);
                List<string> xLstResProdID = SSs.xGetLstSSMemberID_BySSID(xTemp.xRes2SS);

                xWS.GetUsedRange().Clear();

                int xRow = 0;
                List<Resource> xLstResCon = Resources.xGetLstByLstID(xLstResConID);
                List<Resource> xLstResProd = Resources.xGetLstByLstID(xLstResProdID);

                // Row 0 is left blank; row 1 carries the processor name in bold dark red.
                xRow++;
                Row xR = xWS.Rows[xRow];
                xR[0].Value = "Processor";
                xR[1].Value = xProc.xName;
                xR.Font.Bold = true;
                xR.Font.Color = System.Drawing.Color.DarkRed;
                for (int i1 = 0; i1 < xLstResCon.Count; i1++)
                {
                    // Each consumption resource block starts after one blank row: a title row with
                    // the resource name under the "Est. Con. Qty." column, then a header row. The
                    // first block therefore has its title on row 3 and its header on row 4.
                    xRow++;
                    xRow++;
                    xR = xWS.Rows[xRow];
                    xR[4].Value = xLstResCon[i1].xName;
                    xR.Font.Color = System.Drawing.Color.DarkBlue;
                    xRow++;
                    xR = xWS.Rows[xRow];
                    xR[0].Value = "Prod. Res.";
                    xR[1].Value = "Res. Comp.";
                    xR[2].Value = "Prod. Qty";
                    xR[3].Value = "Est. Coeff.";
                    xR[4].Value = "Est. Con. Qty.";
                    xR[5].Value = "Act. Con. Qty.";
                    xR[6].Value = "Percent Variation";
                    double xTotEstQty = 0;
                    for (int i2 = 0; i2 < xLstResProd.Count; i2++)
                    {
                        List<ResTransfer> xLstRT = new List<ResTransfer>();
                        List<ResTransfer> xLstRTTran = new List<ResTransfer>();
                        // Transfer resources have no composition breakdown, so they give a single
                        // line using the "Default" factor, with rounded values. Other resources
                        // give one unrounded line per composition.
                        if ((xLstResProd[i2].xID).Substring(0, 3) == "105")
                        {
                            xLstRTTran = RTCalc.xGetRT_Prod_Tran(DBConn, xProc.xID, xLstResProd[i2].xID, xApplyDateRange);
                            double xQty = 0;
                            if ((xLstResProd[i2].xUnitID).Substring(0, 3) == "122")
                            {
                                //Time..
                                xQty = xLstRTTran.Select(p => p.xxxMH).Sum();
                            }
                            else if ((xLstResProd[i2].xUnitID).Substring(0, 3) == "131")
                            {
                                //No..
                                xQty = xLstRTTran.Select(p => p.xNo).Sum();
                            }
                            else
                            {
                                //Distance..
                                xQty = xLstRTTran.Select(p => p.xxxLeadDist).Sum();
                            }
                            double xCoeff = ResCompositions.xGetChildFactor(xLstResProd[i2].xID, "Default", xLstResCon[i1].xID);
                            double xEstQty = xQty * xCoeff;
                            // Lines whose estimate is zero or negative, for example where the
                            // factor is 0, are neither listed nor added to the total.
                            if (xEstQty > 0)
                            {
                                xRow++;
                                xR = xWS.Rows[xRow];
                                xR[0].Value = xLstResProd[i2].xName;
                                xR[1].Value = "Default";
                                xR[2].Value = System.Math.Round(xQty, 2);
                                xR[3].Value = xCoeff;
                                xR[4].Value = System.Math.Round(xEstQty, 2);
                                xTotEstQty += xEstQty;
                            }

                        }
                        else
                        {
                            xLstRT = RTCalc.xGetRT_Prod(DBConn, xProc.xID, xLstResProd[i2].xID, "All", xApplyDateRange);
                            List<string> xLstCompP = xLstRT.Select(p => p.xResComp).Distinct().ToList();
                            for (int i3 = 0; i3 < xLstCompP.Count; i3++)
                            {
                                double xProdQty = xLstRT.FindAll(p => p.xResComp == xLstCompP[i3]).Select(p => p.xQuantity).Sum();
                                double xCoeff = ResCompositions.xGetChildFactor(xLstResProd[i2].xID, xLstCompP[i3], xLstResCon[i1].xID);
                                double xEstQty = xProdQty * xCoeff;
                                if (xEstQty > 0)
                                {
                                    xRow++;
                                    xR = xWS.Rows[xRow];
                                    xR[0].Value = xLstResProd[i2].xName;
                                    xR[1].Value = xLstCompP[i3];
                                    xR[2].Value = xProdQty;
                                    xR[3].Value = xCoeff;
                                    xR[4].Value = xEstQty;
                                    xTotEstQty += xEstQty;
                                }
                            }
                        }
                    }
                    // The total row puts the summed estimate beside the actual consumption, which
                    // comes from xGetRT_Con_Qty with xQtyFlag.
                    xRow++;
                    xR = xWS.Rows[xRow];
                    xR[3].Value = "Total";
                    xR[4].Value = xTotEstQty;
                    double xActQty = RTCalc.xGetRT_Con_Qty(DBConn, xProc.xID, xLstResCon[i1].xID, xApplyDateRange, xQtyFlag);
                    xR[5].Value = (xActQty);
                    // Column 6 shows actual as a percentage of the estimate, written only when the
                    // estimate is positive. For example, 90 against 120 gives 75.
                    if (xTotEstQty > 0)
                        xR[6].Value = System.Math.Round(100 * (xActQty / xTotEstQty), 3);
                }
                xWS.DefaultColumnWidth = 400;
                xWS.Columns[0].Width = 500;
                xWS.Columns[1].Width = 500;

                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
