/*
 * Builds spreadsheet reports of task quantities and offers helpers that read, group and sum rows
 * of the PTM_PrjTask1 table. Pro_IQ_Summary and xWorkInProgress are the report entry points: each
 * clears the worksheet with ResetWS and runs PreProcRep on the report definition before it reads
 * the class-level lists mLstItem, mLstWF9 and mLstPhase. Both walk the alignments from
 * WorkFronts.xGetList3 and record the current one in gCur.WFID3. The processor column of a task is
 * not fixed: a PhaseDetail of type "RPro SS" names which of the task's V columns holds it, and
 * each query and filter here is given that column name.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Linq;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace DaldaDex
{
    public partial class RepGens
    {
        /// <summary>
        /// Returns the distinct values of the processor column for the tasks' phase, sorted by
        /// SSs.SortIDs using the phase detail's xValue. The phase ID comes from the first task
        /// only, so the list is assumed to hold a single phase. Any exception, such as a phase
        /// detail ID shorter than six characters reaching Substring, gives an empty list.
        /// </summary>
        private static List<string> GetDistProcessor(List<Task> xLstTask, string xFieldName)
        {
            if (xLstTask.Count == 0)
            {
                return new List<string>();
            }

            string xPhaseID = xLstTask[0].xPhaseID;
            List<Task> xLstTask1 = new List<Task>();
            try
            { 

                List<string> xLstProc = new List<string>();

                // Matches a phase detail whose ID begins with the six-character phase ID and whose
                // name and type fit; a miss gives an empty list.
                PhaseDetail xPhD = PhaseDetails.xGetList().Find(
                    p => (p.xID).Substring(0, 6) == xPhaseID &&
                    p.xName == xFieldName && p.xType == "RPro SS");
                if (xPhD is null)
                {
                    return new List<string>();
                }
                // Only column names V1 to V9 are recognised; any other name falls through to the
                // empty xLstProc.
                if (xPhD.xColName == "V1")
                {
                    return SSs.SortIDs(xLstTask.Select(p => p.V1).Distinct().ToList(), xPhD.xValue);
                }

                if (xPhD.xColName == "V2")
                {
                    return SSs.SortIDs(xLstTask.Select(p => p.V2).Distinct().ToList(), xPhD.xValue);
                }
                if (xPhD.xColName == "V3")
                {
                    return SSs.SortIDs(xLstTask.Select(p => p.V3).Distinct().ToList(), xPhD.xValue);
                }
                if (xPhD.xColName == "V4")
                {
                    return SSs.SortIDs(xLstTask.Select(p => p.V4).Distinct().ToList(), xPhD.xValue);
                }
                if (xPhD.xColName == "V5")
                {
                    return SSs.SortIDs(xLstTask.Select(p => p.V5).Distinct().ToList(), xPhD.xValue);
                }
                if (xPhD.xColName == "V6")
                {
                    return SSs.SortIDs(xLstTask.Select(p => p.V6).Distinct().ToList(), xPhD.xValue);
                }
                if (xPhD.xColName == "V7")
                {
                    return SSs.SortIDs(xLstTask.Select(p => p.V7).Distinct().ToList(), xPhD.xValue);
                }
                if (xPhD.xColName == "V8")
                {
                    return SSs.SortIDs(xLstTask.Select(p => p.V8).Distinct().ToList(), xPhD.xValue);
                }
                if (xPhD.xColName == "V9")
                {
                    return SSs.SortIDs(xLstTask.Select(p => p.V9).Distinct().ToList(), xPhD.xValue);
                }
                return xLstProc;

            }
            catch
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// Writes one row per alignment, item and processor that has tasks, with DPR and design
        /// quantities split into complete and in-progress totals. Returns early, with only the
        /// cleared sheet, if the phase, its detail or the "RPro SS" type check fails, and shows any
        /// exception in a message box.
        /// </summary>
        public static void Pro_IQ_Summary(SqlConnection DBConn, Worksheet WS, ReportDef xDef, string xFieldName, string xMonth)
        {
            try
            {
                ResetWS(WS);
                PreProcRep(xDef);

                // The first two characters of the report's phase string are dropped to get the
                // phase ID used for lookups.
                string xPhaseID = xDef.xPhase.Substring(2);
                CQBClasses.Phase xPhase = new Phase();
                if (!Phases.xGetByID(xPhaseID, out xPhase))
                {
                    return;
                }

                PhaseDetail xPhD = new PhaseDetail();
                if (!PhaseDetails.xGetByName(xPhaseID, xFieldName, out xPhD))
                {
                    return;
                }

                if (xPhD.xType != "RPro SS")
                {
                    return;
                }

                string xV12345 = xPhD.xColName;

                // ToList makes a new list, so filtering below leaves mLstItem itself unchanged.
                List<string> xLstItem = mLstItem.ToList();

                WS.DefaultColumnWidth = 500;

                Row xHeaderRow = WS.Rows[0];
                xHeaderRow.Font.Color = ColorInc;
                // Freezes the header row so it stays visible while scrolling.
                WS.FreezeRows(0);

                xHeaderRow[0].Value = "Alignment";
                xHeaderRow[1].Value = "Item";
                xHeaderRow[2].Value = "Processor";
                xHeaderRow[3].Value = "DPR Qty";
                xHeaderRow[4].Value = "Des.Qty";
                xHeaderRow[5].Value = "WC-DPR-Qty ";                                    // Work Completely Completed
                xHeaderRow[6].Value = "WIP-DPR-Qty";

                xHeaderRow[7].Value = "WC-Des-Qty ";                                    // Work Completely Completed
                xHeaderRow[8].Value = "WIP-Des-Qty";

                // Row 0 holds the header, so the pre-increment before each write puts the first
                // data row at 1; rows run on without gaps or alignment headings.
                int xCurRow = 0;


                List<WorkFront> xLstWF3 = WorkFronts.xGetList3();
                for (int i = 0; i < xLstWF3.Count; i++)
                {
                    gCur.WFID3 = xLstWF3[i].xID;

                    // Selects the detail work fronts whose ID starts with this alignment's
                    // three-character ID.
                    List<string> xLstWF9 = mLstWF9.FindAll(p=>p.Substring(0, 3) == xLstWF3[i].xID);

                    // Phase type "1" reconciles only items whose ID starts with "1", and type "2"
                    // only those starting with "2". Any other type runs no reconciliation and gets
                    // no tasks below, so no data rows are written.
                    if (xPhase.xType == "1")
                    {
                        ReConciliation.xProcessDPR_MI_MWF_Lin(DBConn, xDef.xPhase.Substring(2), xLstItem.FindAll(p => p.Substring(0, 1) == "1"), xLstWF9, xMonth);
                    }
                    else if (xPhase.xType == "2")
                    {
                        ReConciliation.xProcessDPR_MI_MWF_NonLin(DBConn, xDef.xPhase.Substring(2), xLstItem.FindAll(p=>p.Substring(0,1) == "2"), xLstWF9, xMonth);
                    }

                    for (int l = 0; l < xLstItem.Count; l++)
                    {
                        string xItemName = Resources.xGetNameFromID(xLstItem[l]);

                        // Get All the processor
                        List<string> xLstProc = GetDistV12345(DBConn, xPhaseID, xLstItem[l], xV12345);

                        // A processor ID that cannot be resolved, or one with no tasks, is skipped
                        // and takes no row.
                        for (int m = 0; m < xLstProc.Count; m++)
                        {
                            Processor xProc = new Processor();
                            if (!Processors.xGetByID(xLstProc[m], out xProc))
                            {
                                continue;
                            }

                            List<Task> xLstTask = new List<Task>();
                            if (xPhase.xType == "1")
                            {
                                xLstTask = ReConciliation.xGetLinProcQty(xPhD.xColName, xLstItem[l], xProc.xID);
                            }
                            else if (xPhase.xType == "2")
                            {
                                xLstTask = ReConciliation.xGetNonLinProcQty(xPhD.xColName, xLstItem[l], xProc.xID);
                            }

                            if (xLstTask.Count == 0)
                            {
                                continue;
                            }

                            
                            xCurRow++;

                            Row xSumRow = WS.Rows[xCurRow ];
                            xSumRow[0].Value = xLstWF3[i].xName;
                            xSumRow[1].Value = xItemName;
                            xSumRow[2].Value = xProc.xName;
                            // Each quantity is rounded to two places after summing. For example, a
                            // completed task of 2.5 and an open one of 1.25 give DPR Qty 3.75,
                            // WC-DPR-Qty 2.5 and WIP-DPR-Qty 1.25.
                            xSumRow[3].Value = Math.Round(xLstTask.Select(p => p.xQuantity).Sum(),2);
                            xSumRow[4].Value = Math.Round(xLstTask.Select(p => p.xAQuantity).Sum(), 2);

                            xSumRow[5].Value = Math.Round(xLstTask.FindAll(p=>p.xIsComplete == true).Select(p => p.xQuantity).Sum(), 2);
                            xSumRow[6].Value = Math.Round(xLstTask.FindAll(p => p.xIsComplete == false).Select(p => p.xQuantity).Sum(), 2);

                            xSumRow[7].Value = Math.Round(xLstTask.FindAll(p => p.xIsComplete == true).Select(p => p.xAQuantity).Sum(), 2);
                            xSumRow[8].Value = Math.Round(xLstTask.FindAll(p => p.xIsComplete == false).Select(p => p.xAQuantity).Sum(), 2);

                        }
                    }
                }
            }
            catch (Exception e4)
            {
                // Errors are shown to the user rather than returned, so a caller cannot tell a
                // failed report from an empty one.
                MessageBox.Show(e4.Message);
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted T-SQL literal, for
        /// example a'b becomes a''b; null becomes an empty string.
        /// </summary>
        private static string xSqlStr(string xVal)
        {
            return (xVal ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Wraps a column name in square brackets and doubles any closing bracket, for example V2
        /// becomes [V2] and a]b becomes [a]]b], so the name can be spliced into SQL as an
        /// identifier.
        /// </summary>
        private static string xSqlCol(string xCol)
        {
            return "[" + (xCol ?? "").Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Sums xQuantity for one phase, item and processor, where xCol names the column holding
        /// the processor. Values are escaped with xSqlStr and the column with xSqlCol; any
        /// exception yields 0.
        /// </summary>
        public static double GetQty_Item_Proc(SqlConnection DBConn, string xPhase,
                string xItem, string xCol, string xProc)
        {
            try
            {
                string xSQL = "SELECT SUM (xQuantity) FROM PTM_PrjTask1 " +
                    "WHERE xPhaseID = '" + xSqlStr(xPhase) + "' " +
                    "AND xItemID = '" + xSqlStr(xItem) + "' " +
                    "AND " + xSqlCol(xCol) + " = '" + xSqlStr(xProc) + "'";

                return CQSQL.ExeScaler1(DBConn, xSQL, false);
            }
            catch (Exception e1)
            {
                return 0;
            }
        }
        /// <summary>
        /// Parameterised overload that returns both the DPR and design sums through out values and
        /// reports success as a bool. Both outs start at 0 so they are defined on every false
        /// return.
        /// </summary>
        public static bool GetQty_Item_Proc(SqlConnection DBConn, string xPhase,
               string xItem, string xV12345, string xProc, out double xQty, out double xAQty)
        {
            xQty = 0;
            xAQty = 0;
            try
            {
                string strSQLCmd = "SELECT SUM (xQuantity) , " +
                    " SUM (xAQuantity) " +
                    " FROM PTM_PrjTask1 " +
                    "WHERE xPhaseID = @xPhase " +
                    "AND xItemID = @xItem " +
                    "AND " + xSqlCol(xV12345) + " = @xProc";

                SqlCommand xDBCmd = new SqlCommand(strSQLCmd, DBConn);
                xDBCmd.CommandType = CommandType.Text;
                xDBCmd.Parameters.AddWithValue("@xPhase", xPhase ?? "");
                xDBCmd.Parameters.AddWithValue("@xItem", xItem ?? "");
                xDBCmd.Parameters.AddWithValue("@xProc", xProc ?? "");
                using (SqlDataReader oReader = xDBCmd.ExecuteReader())
                {
                    // An aggregate without GROUP BY returns a single row, so this loop runs at
                    // most once. When no task matches, SUM yields NULL, which reads as an empty
                    // string and fails TryParse, so the method returns false.
                    while (oReader.Read())
                    {
                        if (!Double.TryParse(oReader[0].ToString(), out xQty))
                        {
                            return false;
                        }
                        if (!Double.TryParse(oReader[1].ToString(), out xAQty))
                        {
                            return false;
                        }
                        return true;
                    }
                }
                return false;
            }
            catch (Exception e1)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the full task rows for one phase, item and processor value, loaded through
        /// DL_A_Tasks.ExecuteCmd; an exception gives an empty list.
        /// </summary>
        public static List<Task> GetTask_Item_Proc(SqlConnection DBConn, string xPhase,
                string xItem, string xCol, string xProc)
        {
            try
            {
                string xSQL = "SELECT * FROM PTM_PrjTask1 " +
                    "WHERE xPhaseID = '" + xSqlStr(xPhase) + "' " +
                    "AND xItemID = '" + xSqlStr(xItem) + "' " +
                    "AND " + xSqlCol(xCol) + " = '" + xSqlStr(xProc) + "'";

                return DL_A_Tasks.ExecuteCmd(DBConn, xSQL);
            }
            catch (Exception e1)
            {
                return new List<Task>();
            }
        }

        /// <summary>
        /// Filters tasks whose V column, named by xColName, equals xRPName. Only V1 to V5 are
        /// checked; any other column name returns an empty list.
        /// </summary>
        public static List<Task> GetLstByPhDtlRP(List<Task> xLst, 
            string xColName, string xRPName)
        {
            List<Task> xNew_Lst = new List<Task>();
            try
            {

                if (xColName == "V1")
                {
                    xNew_Lst = xLst.FindAll(p => p.V1 == xRPName);
                }
                if (xColName == "V2")
                {
                    xNew_Lst = xLst.FindAll(p => p.V2 == xRPName);
                }
                if (xColName == "V3")
                {
                    xNew_Lst = xLst.FindAll(p => p.V3 == xRPName);
                }
                if (xColName == "V4")
                {
                    xNew_Lst = xLst.FindAll(p => p.V4 == xRPName);
                }
                if (xColName == "V5")
                {
                    xNew_Lst = xLst.FindAll(p => p.V5 == xRPName);
                }

                return xNew_Lst;
            }
            catch (Exception e1)
            {
                return new List<Task>();
            }
        }

        /// <summary>
        /// Lists the distinct values of the given column for one phase and item. The column name is
        /// bracketed into the SQL, while phase and item go in as parameters.
        /// </summary>
        public static List<string> GetDistProc(SqlConnection DBConn, string xPhase,
                string xItem, string xColName)
        {

            try
            {

                string xSQL = "SELECT DISTINCT (" + xSqlCol(xColName) + ") FROM PTM_PrjTask1 " +
                    "WHERE xPhaseID = @xPhase " +
                    "AND xItemID = @xItem " ;

                List<string> xLst = new List<string>();
                SqlCommand xDBCmd = new SqlCommand(xSQL, DBConn);
                xDBCmd.CommandType = CommandType.Text;
                xDBCmd.Parameters.AddWithValue("@xPhase", xPhase ?? "");
                xDBCmd.Parameters.AddWithValue("@xItem", xItem ?? "");
                using (SqlDataReader oReader = xDBCmd.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        // A NULL column value reads as an empty string, and each value is trimmed
                        // before it is added.
                        xLst.Add(oReader[0].ToString().Trim());
                    }
                }
                return xLst;
            }
            catch (Exception e1)
            {
                return new List<string>();
            }
        }
        /// <summary>
        /// Fills a detail sheet with one row per task for an item and processor, then a totals row
        /// for the DPR and design quantities. Tasks are always fetched with the linear query,
        /// whatever the phase type.
        /// </summary>
        public static void xProcessorBasedItemQtySummary_Details(Worksheet xWS1,
            string xPhId, string xItem, string xCol, string xProc)
        {
            try
            {
                // Clears only the used range, so formatting outside it is kept.
                xWS1.GetUsedRange().Clear();
                xWS1.FreezeRows(0);

                Row xHeaderRow = xWS1.Rows[0];
                xHeaderRow.Font.Color = ColorInc;
                xHeaderRow.Font.Bold = true;

                xHeaderRow[0].Value = "Item";
                xHeaderRow[1].Value = "WorkFront";
                xHeaderRow[2].Value = "KMFrom";

                xHeaderRow[3].Value = "KMTo";
                xHeaderRow[4].Value = "Date";
                xHeaderRow[5].Value = "DPR Qty";
                xHeaderRow[6].Value = "Des Qty";
                xHeaderRow[7].Value = "Is Complete";

                List<Task> xLstTask = ReConciliation.xGetLinProcQty(xCol, xItem, xProc);

                int xCurRow = 0;

                double xTotQ = 0;
                double xTotAQ = 0;
                for (int i = 0; i < xLstTask.Count; i++)
                {
                    xCurRow ++;

                    Row xSumRow = xWS1.Rows[xCurRow];
                    xSumRow[0].Value = Resources.xGetNameFromID(xLstTask[i].xItemID);
                    xSumRow[1].Value = WorkFronts.xGetNameFromID(xLstTask[i].xWFID9);
                    xSumRow[2].Value = xLstTask[i].xKMtrFrom;
                    xSumRow[3].Value = xLstTask[i].xKMtrTo;
                    xSumRow[4].Value = CalenderDays.DBToDashDate(xLstTask[i].xDateFrom);
                    xSumRow[5].Value = xLstTask[i].xQuantity;
                    xSumRow[6].Value = xLstTask[i].xAQuantity;
                    xSumRow[7].Value = xLstTask[i].xIsComplete.ToString();

                    xTotQ += xLstTask[i].xQuantity;
                    xTotAQ += xLstTask[i].xAQuantity;
                }
                // Totals go one row below the last task in the quantity columns. With tasks of 4
                // and 6 in rows 1 and 2, row 3 shows 10; with no tasks, row 1 shows 0 and 0.
                xWS1[xCurRow + 1, 5].Value = xTotQ;
                xWS1[xCurRow + 1, 6].Value = xTotAQ;

                xWS1.DefaultColumnWidth = 400;
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message);
            }
        }

        /// <summary>
        /// Builds the work-in-progress report, choosing the linear layout when xStructure is false
        /// and the non-linear one when it is true. Column widths are set after either layout, and
        /// an exception returns false.
        /// </summary>
        public static bool xWorkInProgress(ReportDef xRptDef, Worksheet WS, string xMonth)
        {
            try
            {
                ResetWS(WS);
                PreProcRep(xRptDef);

                bool xFlag = false;
                if (!xRptDef.xStructure) 
                {
                    xFlag = WIP_Lin(xRptDef, WS, xMonth);
                }
                else if (xRptDef.xStructure)
                {
                    xFlag = WIP_NonLin(xRptDef, WS, xMonth);
                }
                xSetColWidth(WS, 500, 300);
                return xFlag;
            }
            catch
            {
                return false;
            }

        }

        // For Linear Activity/Item
        // AlignmentID 
        // --> phase then Size-Item
        private static bool WIP_Lin(ReportDef xDef, Worksheet WS, string xMonth)
        {
            // Starting at -1 and adding two before each alignment name puts the first name at row
            // 1 with row 0 blank, its header at row 2 and its items from row 3.
            try
            {
                int xCurRow = -1;

                List<string> xLstNesAln = WorkCompletes.GetWF3("1");
                List<WorkFront> xLstWF3 = WorkFronts.xGetList3();
                for (int i = 0; i < xLstWF3.Count; i++)
                {
                    string xAlnID = xLstWF3[i].xID;

                    // Only alignments listed by WorkCompletes.GetWF3("1") get a section; all
                    // others are skipped and leave no rows.
                    if (xLstNesAln.Contains(xLstWF3[i].xID))
                        {

                        gCur.WFID3 = xLstWF3[i].xID;
                        
                        

                        xCurRow++;
                        xCurRow++;

                        WriteAlnName(WS, xCurRow, xLstWF3[i].xName);


                        //----- Column Header ---------
                        xCurRow += 1;
                        Row xRow1 = WS.Rows[xCurRow];
                        xRow1.Font.Color = ColorInc;
                        xRow1[0].Value = "Items";
                        xRow1[1].Value = "Unit";
                        xRow1[2].Value = "WC-Len";
                        xRow1[3].Value = "WC-Qty";
                        xRow1[4].Value = "WIP-Qty";
                        xRow1[5].Value = "WIP-Des Qty";
                        xRow1[6].Value = "WIP-Len";

                        for (int j = 0; j < mLstItem.Count; j++)
                        {
                            Resource xItm = new Resource();
                            // Items that cannot be resolved are skipped without taking a row.
                            if (!(Resources.xGetByID(mLstItem[j], out xItm)))
                            { continue; }
                            //------ Procedure to get the Values for the WC and WIP --------
                            xCurRow++;
                            xRow1 = WS.Rows[xCurRow ];
                            xRow1[0].Value = xItm.xName;
                            xRow1[1].Value = Units.xGetNameFromID(xItm.xUnitID);
                            xRow1[2].Value = WorkCompletes.GetWCLenLinByAln(xMonth, xItm, xAlnID);
                            xRow1[3].Value = WorkCompletes.GetWCQtyLinByAln(xMonth, xItm, xAlnID);


                            List<Task> xTaskAlnItem = new List<Task>();
                            // The WIP lookup always uses the first entry of mLstPhase. If it
                            // returns false, the WIP columns of this row stay blank, while the WC
                            // length and quantity are still filled.
                            if (WIPs.GetWIPLinByAln(mLstPhase[0], xMonth, xItm, xAlnID, out xTaskAlnItem))
                            {
                                xRow1[4].Value = xTaskAlnItem.Select(p => p.xQuantity).Sum();
                                xRow1[5].Value = xTaskAlnItem.Select(p => p.xAQuantity).Sum();
                                // WIP length sums each task's span. For example, tasks from 10 to
                                // 12.5 and from 20 to 21 give 3.5.
                                xRow1[6].Value = xTaskAlnItem.Select(p => p.xRDTo - p.xRDFrom).Sum();
                            }


                        }
                        // This leaves a blank row after the items. With the two added before the
                        // next name, two blank rows separate alignment sections.
                        xCurRow++;

                    }
                }

                // Returns true even when no alignment qualified and nothing was written.
                return true;
            }
            catch 
            {
                return false;
            }
        }
    }
}
