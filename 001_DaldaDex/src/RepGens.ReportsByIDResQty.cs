/*
 * Prepares report definitions by ID and fills a spreadsheet with resource quantities per chainage
 * interval. Each xRepGenByID method fetches a ReportDef. For a monthly time report it sets the
 * clubbed flag and the month plan. Some of these methods then hand the definition to a workbook
 * builder. xResourceQuantity clears the sheet, preprocesses the definition and dispatches to one
 * of eight layout builders, chosen by chainage or time, structure or linear, and clubbed or
 * separate work fronts. The chainage builders share static state: the selected work fronts in
 * mLstWF9, the selected resources in mLstRes, and gCur.WFID3, which each builder sets to the
 * parent work front being written.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CQBClasses;

namespace DaldaDex
{
    public partial class RepGens
    {
        /// <summary>
        /// Every xRepGenByID method follows the same pattern and returns true once the definition
        /// is found and adjusted. They return false when the ID has no definition or when any step
        /// throws. The caller gets no exception detail.
        /// </summary>
        static bool xRepGenByID_123(string xMonthPlan, string xID6, SqlConnection DBConn)
        {
            try
            {
                // A null result is the only "not found" signal handled here; it ends the method
                // with false before any flag is touched.
                CQBClasses.ReportDef xDef = ReportDefs.xGetByID(xID6);
                if (xDef == null) return false;

                // Both strings must match exactly, so "time" or "monthly" in another case leaves
                // the definition unchanged. For example, with xChOrTime "Time" and xInc "Monthly",
                // xClubWF becomes true. xClubWF later makes xResourceQuantity pick a clubbed
                // layout.
                if (xDef.xChOrTime == "Time" && xDef.xInc == "Monthly")
                {
                    xDef.xClubWF = true;
                    xDef.xMonthlyPlan = xMonthPlan;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
        static bool xRepGenByID_124(string xMonthPlan, string xID6, SqlConnection DBConn)
        {
            try
            {
                CQBClasses.ReportDef xDef = ReportDefs.xGetByID(xID6);
                if (xDef == null) return false;

                if (xDef.xChOrTime == "Time" && xDef.xInc == "Monthly")
                {
                    xDef.xClubWF = true;
                    xDef.xMonthlyPlan = xMonthPlan;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
        static bool xRepGenByID_131(string xMonthPlan, string xID6, SqlConnection DBConn)
        {
            try
            {
                CQBClasses.ReportDef xDef = ReportDefs.xGetByID(xID6);
                if (xDef == null) return false;

                if (xDef.xChOrTime == "Time" && xDef.xInc == "Monthly")
                {
                    xDef.xClubWF = true;
                    xDef.xMonthlyPlan = xMonthPlan;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Differs from the plain pattern in that, after flagging, it passes the definition,
        /// workbook and connection to xResConDetails. A throw from there is also reported as false.
        /// </summary>
        static bool xRepGenByID_132(string xMonthPlan, string xID6, IWorkbook xWB, SqlConnection DBConn)
        {
            try
            {
                CQBClasses.ReportDef xDef = ReportDefs.xGetByID(xID6);
                if (xDef == null) return false;

                if (xDef.xChOrTime == "Time" && xDef.xInc == "Monthly")
                {
                    xDef.xClubWF = true;
                    xDef.xMonthlyPlan = xMonthPlan;
                }

                // Runs after the monthly flag is set, so xResConDetails sees xClubWF and
                // xMonthlyPlan already updated for monthly time reports.
                xResConDetails(xDef, xWB, DBConn);
                return true;
            }
            catch
            {
                return false;
            }
        }

        static bool xRepGenByID_133(string xMonthPlan, string xID6, SqlConnection DBConn)
        {
            try
            {
                CQBClasses.ReportDef xDef = ReportDefs.xGetByID(xID6);
                if (xDef == null) return false;

                if (xDef.xChOrTime == "Time" && xDef.xInc == "Monthly")
                {
                    xDef.xClubWF = true;
                    xDef.xMonthlyPlan = xMonthPlan;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        static bool xRepGenByID_135(string xMonthPlan, string xID6, SqlConnection DBConn)
        {
            try
            {
                CQBClasses.ReportDef xDef = ReportDefs.xGetByID(xID6);
                if (xDef == null) return false;

                if (xDef.xChOrTime == "Time" && xDef.xInc == "Monthly")
                {
                    xDef.xClubWF = true;
                    xDef.xMonthlyPlan = xMonthPlan;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
        static bool xRepGenByID_136(string xMonthPlan, string xID6, SqlConnection DBConn)
        {
            try
            {
                CQBClasses.ReportDef xDef = ReportDefs.xGetByID(xID6);
                if (xDef == null) return false;

                if (xDef.xChOrTime == "Time" && xDef.xInc == "Monthly")
                {
                    xDef.xClubWF = true;
                    xDef.xMonthlyPlan = xMonthPlan;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        static bool xRepGenByID_141(string xMonthPlan, string xID6)
        {
            try
            {
                CQBClasses.ReportDef xDef = ReportDefs.xGetByID(xID6);
                if (xDef == null) return false;

                if (xDef.xChOrTime == "Time" && xDef.xInc == "Monthly")
                {
                    xDef.xClubWF = true;
                    xDef.xMonthlyPlan = xMonthPlan;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// After flagging, hands the definition and workbook to xTaskDetails; a failure there
        /// surfaces only as a false return.
        /// </summary>
        static bool xRepGenByID_151(string xMonthPlan, string xID6, IWorkbook xWB)
        {
            try
            {
                CQBClasses.ReportDef xDef = ReportDefs.xGetByID(xID6);
                if (xDef == null) return false;

                if (xDef.xChOrTime == "Time" && xDef.xInc == "Monthly")
                {
                    xDef.xClubWF = true;
                    xDef.xMonthlyPlan = xMonthPlan;
                }
                xTaskDetails(xDef, xWB);
                return true;
            }
            catch
            {
                return false;
            }
        }

        static bool xRepGenByID_152(string xMonthPlan, string xID6, string xFlag, IWorkbook xWB)
        {
            try
            {
                CQBClasses.ReportDef xDef = ReportDefs.xGetByID(xID6);
                if (xDef == null) return false;

                if (xDef.xChOrTime == "Time" && xDef.xInc == "Monthly")
                {
                    xDef.xClubWF = true;
                    xDef.xMonthlyPlan = xMonthPlan;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        static bool xRepGenByID_171(string xMonthPlan, string xID6)
        {
            try
            {
                CQBClasses.ReportDef xDef = ReportDefs.xGetByID(xID6);
                if (xDef == null) return false;

                if (xDef.xChOrTime == "Time" && xDef.xInc == "Monthly")
                {
                    xDef.xClubWF = true;
                    xDef.xMonthlyPlan = xMonthPlan;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// The entry point for the resource-quantity sheet. It returns whatever the chosen layout
        /// builder returns, and returns false if any step throws. Column widths are set only when
        /// no exception occurs, even if the builder itself returned false.
        /// </summary>
        public static bool xResourceQuantity(CQBClasses.ReportDef xDef, Worksheet WS)
        {
            try
            {
                // The sheet is reset before PreProcRep and before any builder runs, so each call
                // starts from an empty sheet rather than appending to earlier output.
                ResetWS(WS);
                PreProcRep(xDef);

                bool xB = false;
                // Only the exact value "Ch" selects chainage layouts; any other value, including
                // "Time" or an unexpected string, falls through to the time-based layouts.
                if (xDef.xChOrTime == "Ch")
                {
                    // xStructure picks the structure-based (NonLin) builders over the linear ones.
                    // xClubWF then picks between one combined row per resource component and
                    // separate rows per child work front.
                    if (xDef.xStructure)
                    {
                        if (xDef.xClubWF) xB = Res_CH_NonLin_SiPh_ClWF(xDef, WS);
                        else xB = Res_CH_NonLin_SiPh_SepWF(xDef, WS);
                    }
                    else
                    {
                        if (xDef.xClubWF) xB = Res_CH_Lin_SiPh_ClWF(xDef, WS);
                        else xB = Res_CH_Lin_SiPh_SepWF(xDef, WS);
                    }
                }
                else
                {
                    if (xDef.xStructure)
                    {
                        if (xDef.xClubWF) xB = Res_Time_NonLin_SiPh_ClWF(xDef, WS);
                        else xB = Res_Time_NonLin_SiPh_SepWF(xDef, WS);
                    }
                    else
                    {
                        if (xDef.xClubWF) xB = Res_Time_Lin_SiPh_ClWF(xDef, WS);
                        else xB = Res_Time_Lin_SiPh_SepWF(xDef, WS);
                    }
                }

                // Widths are applied after the data is written, so they cover whatever columns the
                // chosen builder filled.
                xSetColWidth(WS, 1000, 300);

                return xB;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Chainage report, linear work, separate work fronts. For each selected parent work front
        /// it writes a heading. Then, for each selected resource and component, it writes an
        /// interval header, one row per child work front, and a total row when the parent has more
        /// than one selected child. It returns false as soon as interval lookup fails, leaving rows
        /// written so far on the sheet.
        /// </summary>
        static bool Res_CH_Lin_SiPh_SepWF(ReportDef xDef, Worksheet WS)
        {
            try
            {
                // Parents are identified by the first three characters of each selected child ID.
                // For example, two children sharing the same first three characters yield a single
                // parent entry here.
                List<string> xLstWF3 = mLstWF9.Select(p => p.Substring(0, 3)).Distinct().ToList();

                List<WorkFront> xLstWF3N = WorkFronts.xGetList3();

                // Starts at -1 so the first two increments place the first heading on row 1,
                // leaving row 0 blank. The two increments run for every parent in the master list,
                // selected or not, so each skipped parent still advances the row by two.
                int xRow = -1;
                for (int j = 0; j <= xLstWF3N.Count - 1; j++)
                {
                    xRow = xRow + 1;
                    xRow = xRow + 1;

                    string xWF3 = xLstWF3N[j].xID;
                    if (xLstWF3.Contains(xLstWF3N[j].xID))
                    {
                        // gCur.WFID3 is shared state; it is set before the interval lookup so that
                        // call and any code reading gCur see the parent currently being written.
                        gCur.WFID3 = xLstWF3N[j].xID;

                        WriteAlnName(WS, xRow, xLstWF3N[j].xName);

                        List<string> xLstWF9 = mLstWF9.FindAll(p => p.Substring(0, 3) == xWF3);
                        List<RepInc> xLstCH = new List<RepInc>();
                        // A failure for any one parent stops the whole report and returns false
                        // instead of skipping that parent.
                        if (!xGetCHIncList(xDef, gCur.WFID3, out xLstCH))    //  get inc list INTERVALS
                            return false;
                        List<ResQty> xLstResR1 = xLin_CH_CalcResQty(xDef, xWF3, xLstCH);
                        // Quantities are kept only when their resource ID appears verbatim in
                        // mLstRes.
                        xLstResR1.RemoveAll(p => !mLstRes.Contains(p.xResID) );

                        // Declared once per parent and reset to 1 for each resource below.
                        double xUMF = 1;
                        // Intervals are sorted by sequence number so that interval index l lines
                        // up with the column order used by every row and total below.
                        xLstCH = xLstCH.OrderBy(p => p.xSeqNo).ToList();

                        for (int k = 0; k <= mLstRes.Count - 1; k++)
                        {
                            Resource xRes = Resources.xGetByID(mLstRes[k]);
                            if (xRes == null)
                                continue;

                            string xResId9 = mLstRes[k];
                            xUMF = 1;
                            // A 12-character resource ID carries its own unit factor xAUMF. It is
                            // shortened to its first nine characters for matching quantities,
                            // rates and line colours. For example, with xAUMF 2.5, quantities 4
                            // and 6 in one interval are written as (4 + 6) × 2.5 = 25.
                            if (xResId9.Length == 12)
                            {
                                xUMF = Resources.xGetByID(xResId9).xAUMF;
                                xResId9 = xResId9.Substring(0, 9);
                            }
                            List<ResQty> xLstResR = xLstResR1.FindAll(p => p.xResID == xResId9).ToList();
                            if (xLstResR.Count == 0)
                                continue;

                            // Each distinct component name of the resource gets its own block: a
                            // heading row, an interval header row and the work front rows.
                            List<string> xLstDistComp = xLstResR.Select(p => p.xCompName).Distinct().ToList();

                            for (int m = 0; m <= xLstDistComp.Count - 1; m++)
                            {
                                string xComp = xLstDistComp[m];
                                List<ResQty> xLstRes = xLstResR.FindAll(p => p.xCompName == xComp );

                                double xRate = ResRates.xGetResRate(xResId9, xComp, "U");

                                xRow = xRow + 1;

                                System.Drawing.Color xColR = System.Drawing.Color.FromArgb(LineProps.xGetByResID(xResId9).xColor);
                                int xColorI = xColR.ToArgb();

                                // The heading combines the resource name, the component in
                                // brackets and the unit name, and it takes the row before the
                                // interval header.
                                WriteItem(WS, xRow, xRes.xName + "( " + xComp +" )" + " " + Units.xGetByID(xRes.xUnitID).xName);
                                xRow = xRow + 1;

                                WriteLstInc(WS, xLstCH, xRow, "Chainage");

                                // xRowTot remembers the header row, so the grand total below sums
                                // from this row down to the last work front row.
                                WS.Rows[xRow][1].Value = "Total";
                                int xRowTot = xRow;

                                for (int i = 0; i <= xLstWF9.Count - 1; i++)
                                {
                                    List<ResQty> xResWF = xLstRes.FindAll(p => p.xWFID9 == xLstWF9[i]);
                                    if (xResWF.Count == 0)
                                        continue;


                                    xRow = xRow + 1;
                                    WS.Rows[xRow][0].Value = WorkFronts.xGetNameFromID(xLstWF9[i]);
                                    double xDone = 0;
                                    for (int l = 0; l <= xLstCH.Count - 1; l++)
                                    {
                                        double xPD = 0;

                                        // Matching is by string: a quantity belongs to interval l
                                        // only if its xV1 equals the interval's xFrom converted
                                        // with ToString. For example, an xFrom of 1500 matches
                                        // only an xV1 of "1500". Entries formatted differently
                                        // fall into no interval.
                                        List<ResQty> xResIntv = xResWF.FindAll(p => p.xV1 == xLstCH[l].xFrom.ToString());


                                        double xD1 = xResIntv.Select(p => p.xQuantity).Sum() * xUMF;
                                        xPD = xPD + xD1;

                                        xDone = xDone + xPD;
                                        WriteRepValue(WS, xRow, l, xPD, xColorI);
                                    }
                                    // Column 1 of each work front row holds the sum over all
                                    // intervals, rounded to two decimals. The per-interval cells
                                    // keep the unrounded values.
                                    WS.Rows[xRow][1].Value = Math.Round(xDone, 2);
                                }
                                
                                // This advance happens even when no total row follows, so a parent
                                // with a single selected child gets a blank row after each
                                // component block.
                                xRow = xRow + 1;
                                // The test counts selected children of the parent, not rows
                                // actually written. A total row therefore appears even if only one
                                // child had quantities for this component.
                                if (xLstWF9.Count > 1)
                                {
                                    WS.Rows[xRow][0].Value = "Total";
                                    for (int l = 0; l <= xLstCH.Count - 1; l++)
                                    {
                                        // Interval l is summed from column l + 2, since columns 0
                                        // and 1 hold the label and the row total. The range runs
                                        // from the header row to the last work front row.
                                        double xTD = xGetColTotal(WS.Columns[l + 2], xRowTot, xRow - 1);
                                        WriteRepValue(WS, xRow, l, xTD, xColorI);
                                    }
                                    xRow = xRow + 1;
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

        /// <summary>
        /// Chainage report, linear work, clubbed work fronts. All child work fronts of a parent are
        /// combined, so each resource component gets one row. A parent gets a single interval
        /// header row only when some of its quantities survive the resource filter. There is no
        /// per-work-front row and no grand total row.
        /// </summary>
        static bool Res_CH_Lin_SiPh_ClWF(ReportDef xDef, Worksheet WS)
        {
            try
            {
                List<string> xLstWF3 = mLstWF9.Select(p => p.Substring(0, 3)).Distinct().ToList();

                List<WorkFront> xLstWF3N = WorkFronts.xGetList3();

                int xRow = -1;
                // Unlike the separate layout, the two-row advance happens only for selected
                // parents, so unselected parents leave no blank rows.
                for (int j = 0; j <= xLstWF3N.Count - 1; j++)
                {
                    string xWF3 = xLstWF3N[j].xID;
                    if (xLstWF3.Contains(xLstWF3N[j].xID))
                    {
                        gCur.WFID3 = xLstWF3N[j].xID;

                        List<string> xLstWF9 = mLstWF9.FindAll(p => p.Substring(0, 3) == xWF3);

                        xRow = xRow + 1;
                        xRow = xRow + 1;
                        WriteAlnName(WS, xRow, xLstWF3N[j].xName);

                        List<RepInc> xLstCH = new List<RepInc>();
                        if (!xGetCHIncList(xDef, gCur.WFID3, out xLstCH))    //  get inc list INTERVALS
                            return false;
                        List<ResQty> xLstResR1 = xLin_CH_CalcResQty(xDef, xWF3, xLstCH);
                        xLstResR1.RemoveAll(p => !mLstRes.Contains(p.xResID));

                        double xUMF = 1;
                        // When no quantities remain for this parent, only its heading is written,
                        // with no interval header or resource rows.
                        if (xLstResR1.Count >0)
                        {
                            xLstCH = xLstCH.OrderBy(p => p.xSeqNo).ToList();
                            xRow = xRow + 1;
                            WriteLstInc(WS, xLstCH, xRow, "Chainage");
                            WS.Rows[xRow][1].Value = "Total";

                            for (int k = 0; k <= mLstRes.Count - 1; k++)
                            {
                                // xUMF is reset for each resource; a 12-character ID sets its own.
                                string xResId9 = mLstRes[k];
                                xUMF = 1;
                                if (xResId9.Length == 12)
                                {
                                    xUMF = Resources.xGetByID(xResId9).xAUMF;
                                    xResId9 = xResId9.Substring(0, 9);
                                }
                                // The line colour is looked up by the shortened ID before the
                                // resource record is checked, so a resource with no record still
                                // needs a colour entry to reach the skip below.
                                System.Drawing.Color xColR = System.Drawing.Color.FromArgb(LineProps.xGetByResID(xResId9).xColor);
                                int xColorI = xColR.ToArgb();

                                Resource xRes = new Resource();
                                // The record is fetched with the full ID from mLstRes, including
                                // any 12-character suffix. Quantities are matched with the
                                // shortened ID.
                                if (!Resources.xGetByID(mLstRes[k], out xRes))
                                    continue;
                                List<ResQty> xLstRes = xLstResR1.FindAll(p => p.xResID == xResId9 );
                                if (xLstRes.Count == 0)
                                    continue;

                                List<string> xLstDistComp = xLstRes.Select(p => p.xCompName).Distinct().ToList();
                                for (int m = 0; m <= xLstDistComp.Count - 1; m++)
                                {
                                    string xComp = xLstDistComp[m];
                                    List<ResQty> xLstRes1 = xLstRes.FindAll(p => p.xCompName == xComp );

                                    double xRate = ResRates.xGetResRate(xResId9, xComp, "U");

                                    xRow = xRow + 1;
                                    // The label combines the resource name, the component and the
                                    // unit. Every clubbed row sits directly under the shared
                                    // interval header.
                                    WS.Rows[xRow][0].Value = xRes.xName + " ( " + xComp + " ) " + Units.xGetNameFromID(xRes.xUnitID);
                                    double xTot = 0;
                                    for (int l = 0; l <= xLstCH.Count - 1; l++)
                                    {
                                        double xW = 0;

                                        // The component test repeats the filter already applied to
                                        // xLstRes1. The interval match uses the same
                                        // xFrom.ToString string comparison as the separate layout.
                                        List<ResQty> xIntvRes = xLstRes1.FindAll(p => p.xV1 == xLstCH[l].xFrom.ToString() && p.xCompName == xLstDistComp[m]);
                                        if (xIntvRes.Count > 0)
                                        {
                                            double xD1 = xIntvRes.Select(p => p.xQuantity).Sum() * xUMF;
                                            xW = xW + xD1;
                                        }


                                        xTot = xTot + xW;
                                        WriteRepValue(WS, xRow, l, xW, xColorI);
                                    }
                                    WS.Rows[xRow][1].Value = Math.Round(xTot, 2);
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception Ex)
            {
                // This builder shows the exception message to the user before returning false; the
                // other builders here return false without any message.
                MessageBox.Show(Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Chainage report, structure-based work, clubbed work fronts. Intervals are kilometre
        /// points rather than from-to ranges. For each parent, it maps those points to structure
        /// IDs and computes quantities for those structures. Each resource component gets one row
        /// showing either quantity or amount, depending on the report definition.
        /// </summary>
        static bool Res_CH_NonLin_SiPh_ClWF(ReportDef xDef, Worksheet WS)
        {
            try
            {
                List<string> xLstWF3 = mLstWF9.Select(p => p.Substring(0, 3)).Distinct().ToList();

                List<WorkFront> xLstWF3N = WorkFronts.xGetList3();

                int xRow = -1;
                for (int j = 0; j <= xLstWF3N.Count - 1; j++)
                {
                    string xWF3 = xLstWF3N[j].xID;
                    if (xLstWF3.Contains(xLstWF3N[j].xID))
                    {
                        gCur.WFID3 = xLstWF3N[j].xID;

                        xRow = xRow + 1;
                        xRow = xRow + 1;
                        WriteAlnName(WS, xRow, xLstWF3N[j].xName);

                        List<string> xLstWF9 = mLstWF9.FindAll(p => p.Substring(0, 3) == xWF3);

                        List<RepIncSTR> xLstCH = new List<RepIncSTR>();
                        // The structure interval lookup takes the parent ID first and the
                        // definition second, the reverse order of the linear lookup. A failure
                        // stops the whole report with false.
                        if (!xGetSTRCHIncList(gCur.WFID3, xDef, out xLstCH))
                            return false;

                        // The kilometre values of the intervals are turned into structure IDs for
                        // this parent, and the quantity calculation works from those IDs.
                        List<string> LstKMNs = Structures.GetLstIdByKMList(gCur.WFID3,xLstCH.Select(p => p.xKMtr).ToList() );

                        List<ResQty> xLstResR1 = xNonLin_CH_CalcResQty(xDef, gCur.WFID3, LstKMNs);
                        xLstResR1.RemoveAll(p => !mLstRes.Contains(p.xResID));

                        // Resources are taken from the quantities themselves, in their first-seen
                        // order, rather than from mLstRes. Selected resources with no quantities
                        // therefore produce no rows here.
                        List<string> xLstResIDs = xLstResR1.Select(p => p.xResID).Distinct().ToList();

                        double xUMF = 1;
                        if (xLstResR1.Count >0)
                        {
                           
                            xLstCH = xLstCH.OrderBy(p => p.xSeqNo).ToList();
                            xRow = xRow + 1;
                            WriteLstIncSTR(WS, xLstCH, xRow, "Chainage");
                            WS.Rows[xRow][1].Value = "Total";

                            for (int k = 0; k <= xLstResIDs.Count - 1; k++)
                            {
                                string xResId9 = xLstResIDs[k];
                                xUMF = 1;
                                if (xResId9.Length == 12)
                                {
                                    xUMF = Resources.xGetByID(xResId9).xAUMF;
                                    xResId9 = xResId9.Substring(0, 9);
                                }
                                ResRates.xGetRateForAllComp(xResId9);

                                System.Drawing.Color xColR = System.Drawing.Color.FromArgb(LineProps.xGetByResID(xResId9).xColor);
                                int xColorI = xColR.ToArgb();

                                // The record is fetched with the unshortened ID, and a missing
                                // record skips the resource without writing anything.
                                Resource xRes = Resources.xGetByID(xLstResIDs[k]);
                                if (xRes == null)
                                    continue;
                                
                                List<ResQty> xLstRes = xLstResR1.FindAll(p => p.xResID == xResId9 );
                                if (xLstRes.Count == 0)
                                    continue;

                                List<string> xLstComp = xLstRes.Select(p => p.xCompName).Distinct().ToList();
                                for (int m = 0; m <= xLstComp.Count - 1; m++)
                                {
                                    string xComp = xLstComp[m];

                                    double xRate = ResRates.xGetResRate(xResId9, xComp, "U");
                                    List<ResQty> xLstRes1 = xLstRes.FindAll(p => p.xCompName == xComp );

                                    xRow = xRow + 1;
                                    WS.Rows[xRow][0].Value = xRes.xName + " ( " + xComp + " )  ( " + Units.xGetNameFromID(xRes.xUnitID) + " )";
                                    double xTot = 0;
                                    for (int l = 0; l <= xLstCH.Count - 1; l++)
                                    {
                                        double xPD = 0;
                                        double xTemp = 0;

                                        // A quantity belongs to interval l when its xV1 equals
                                        // that interval's kilometre value converted with ToString.
                                        List<ResQty> xResIntv = xLstRes1.FindAll(p => p.xV1 == xLstCH[l].xKMtr.ToString());
                                        double xD1 = xResIntv.Select(p => p.xQuantity).Sum() * xUMF;
                                        // Dividing by xUMF cancels the factor applied to xD1, so
                                        // the amount is the raw quantity times the rate. For
                                        // example, quantities summing to 10, with xUMF 2 and rate
                                        // 50, give xD1 = 20 and xD2 = 20 × 50 / 2 = 500. An xUMF
                                        // of zero makes xD2 NaN, since 0 / 0 is not a number.
                                        double xD2 = xD1 * xRate / xUMF;
                                        xPD = xPD + xD1;
                                        xTemp = xTemp + xD2;

                                        // Only the exact value "Q" writes quantities. Any other
                                        // value writes amounts, and the row total in column 1
                                        // follows the same choice.
                                        if (xDef.xLorQorAmt == "Q")
                                        {
                                            xTot = xTot + xPD;
                                            WriteRepValue(WS, xRow, l, xPD, xColorI);
                                        }
                                        else
                                        {
                                            xTot = xTot + xTemp;
                                            WriteRepValue(WS, xRow, l, xTemp, xColorI);
                                        }
                                    }
                                    WS.Rows[xRow][1].Value = Math.Round(xTot, 2);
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

    }
}
