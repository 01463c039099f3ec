/*
 * Writes strip-chart rows through clsExcelXML in which each task of an item, phase and work front
 * becomes one merged cell placed by its start and end chainages. A sorted list of chainages
 * defines the columns: the chainage at index j maps to column j + mFixedCol, and WriteChainages
 * writes the same list as a header row. The two strip writers query tasks in the chainage range,
 * sort them by start and hand each to WriteTask, which wraps to a new row whenever a task would
 * start at or before the previous task's end column. CreateItemQuantityString builds the cell text
 * from the shared mSCSetting. The row counter is passed by reference through every call, and every
 * method except xGetPhDetails turns an exception into a false or "-" result instead of throwing.
 */
using DrareRel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldaDex
{
    /// <summary>
    /// All members are static, so the settings and the column offset are shared by every report
    /// written in the process.
    /// </summary>
    public class RepRFI
    {
        static List<String> mLstRFIStatus = new List<String>();
        static List<Task> mLstRFITasks = new List<Task>();
        static List<Task> mLstRefTasks = new List<Task>();
        static List<WorkFront> mLstWF = new List<WorkFront>();
        static double mCurKMNo = 0; static double mLastKMNo = 0;
        /// <summary>
        /// Column offset added to a chainage's index in WriteTask; for example, the chainage at
        /// index 0 lands in column 3.
        /// </summary>
        static int mFixedCol = 3;
        /// <summary>
        /// Display settings read by CreateItemQuantityString: each Show flag selects a field, and a
        /// Prefix or Suffix value of exactly "-" means none.
        /// </summary>
        static StripChartSetting mSCSetting = new StripChartSetting();

        /// <summary>
        /// Writes the header row that labels the columns. RowNo is advanced before the row is
        /// added, and each chainage is converted by KMs.xGetKMtrFromRD with the key in gCur.WFID3.
        /// The chainages are written in list order, so the list must already be in the order the
        /// task columns use.
        /// </summary>
        private static bool WriteChainages(List<double> xChainages, ref int RowNo)
        {
            try
            {
                RowNo += 1;

                List<String> Lst = new List<String>();
                for (int i = 0; i < xChainages.Count; i++)
                {
                    Lst.Add(KMs.xGetKMtrFromRD(gCur.WFID3, xChainages[i]));
                }

                clsExcelXML.AddRow(RowNo, "Chainages");
                clsExcelXML.WriteMulCells(2, Lst);
                clsExcelXML.CloseRow();
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes one row of tasks for the item, phase and work front across the whole chainage
        /// range, using the given columns unchanged; xChainages is sorted in place, so the caller's
        /// list changes order.
        /// </summary>
        private static bool WriteKMStripRefPhase(Resource xItem, Phase xPhase, WorkFront xWF3, String xRowTitle, List<double> xChainages, String StyleId,
            List<PhaseDetail> xLstPhaseDtl, ref int RowNo)
        {
            try
            {
                int PreColNo = 0;
                xChainages.Sort();
                // Sorting and then reading index 0 before and after a Reverse gives the smallest
                // and largest chainage. The second Reverse restores ascending order for the
                // IndexOf lookups in WriteTask. An empty list throws here, and the method returns
                // false.
                double StartCH = xChainages[0]; xChainages.Reverse(); double EndCH = xChainages[0]; xChainages.Reverse(); List<Task> Lst = new List<Task>();
                String ItemUnit = Units.xGetNameFromID(xItem.xUnitID);
                // Unlike WriteKMStripRFI, this passes false as the sixth argument; a false return
                // from the query writes nothing and still reports success.
                if (RepGens.xRepGetItemTaskInCHRange(xItem.xID, xPhase.xID, xWF3.xID, StartCH, EndCH, false, out Lst, true))
                {
                    // With no tasks, RowNo is stepped back by one and nothing is written, so that
                    // row number is reused.
                    if (Lst.Count == 0) { RowNo -= 1; return true; }
                    clsExcelXML.AddRow(RowNo);
                    clsExcelXML.WriteCell(1, "Tasks", xRowTitle);

                    // Tasks go through TaskF.UniDirection and are ordered by start chainage, so
                    // WriteTask sees them left to right and can detect overlaps by comparing
                    // against PreColNo.
                    TaskF.UniDirection(Lst);
                    Lst = Lst.OrderBy(p => p.xRDFrom).ToList();
                    for (int i = 0; i < Lst.Count; i++)
                    {
                        WriteTask(Lst[i], xItem, xRowTitle, xChainages, ItemUnit, StyleId, xLstPhaseDtl, ref RowNo, ref PreColNo);
                    }
                    clsExcelXML.CloseRow();
                }

                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Works like WriteKMStripRefPhase, but first widens the column list so that every task
        /// boundary inside the range gets its own chainage, then queries again and writes the row.
        /// When xRFISta is positive, only tasks whose IDs appear in that status's list for the
        /// phase are kept.
        /// </summary>
        private static bool WriteKMStripRFI(Resource xItem, Phase xPhase, WorkFront xWF3, String xRowTitle, List<double> xChainages, String StyleId, int xRFISta,
            List<PhaseDetail> xLstPhaseDtl, ref int RowNo)
        {
            try
            {
                int PreColNo = 0;
                xChainages.Sort();
                double StartCH = xChainages[0]; xChainages.Reverse(); double EndCH = xChainages[0]; xChainages.Reverse(); List<Task> Lst = new List<Task>();
                String ItemUnit = Units.xGetNameFromID(xItem.xUnitID);
                bool FoundChainages = false;
                if (RepGens.xRepGetItemTaskInCHRange(xItem.xID, xPhase.xID, xWF3.xID, StartCH, EndCH, true, out Lst, true))
                {
                    if (xRFISta > 0)
                    {
                        List<String> xLst = RFIStatuss.xGetList(xRFISta, xPhase.xID).Select(p => p.xID).ToList();
                        Lst = Lst.FindAll(p => xLst.Contains(p.xID));
                    }

                    // An empty filtered list steps RowNo back, and because FoundChainages stays
                    // false the method then returns false.
                    if (Lst.Count == 0) { RowNo -= 1; }
                    else
                    {
                        TaskF.UniDirection(Lst);
                        Lst = Lst.OrderBy(p => p.xRDFrom).ToList();
                        for (int i = 0; i < Lst.Count; i++)
                        {
                            double TaskFromCH = Lst[i].xRDFrom; double TaskToCH = Lst[i].xRDTo;

                            // Task ends that lie inside [StartCH, EndCH] and are not yet listed
                            // are appended, so columns split at them. For example, [0, 1000, 2000]
                            // with a task 250–750 becomes [0, 250, 750, 1000, 2000] after the sort
                            // below. The caller's list is extended too.
                            if (!xChainages.Contains(TaskFromCH) && StartCH <= TaskFromCH && TaskFromCH <= EndCH) { xChainages.Add(TaskFromCH); }
                            if (!xChainages.Contains(TaskToCH) && StartCH <= TaskToCH && TaskToCH <= EndCH) { xChainages.Add(TaskToCH); }
                            FoundChainages = true;
                        }
                    }
                }


                // Reached with FoundChainages false when the query failed or no task passed the
                // status filter.
                if (!FoundChainages) { return false; }
                // The added points were appended at the end, so the list must be sorted again
                // before WriteTask uses IndexOf positions as columns.
                xChainages.Sort();

                // The query and status filter are repeated with the same arguments, so the row is
                // written from a fresh list against the widened columns.
                if (RepGens.xRepGetItemTaskInCHRange(xItem.xID, xPhase.xID, xWF3.xID, StartCH, EndCH, true, out Lst, true))
                {
                    if (xRFISta > 0)
                    {
                        List<String> xLst = RFIStatuss.xGetList(xRFISta, xPhase.xID).Select(p => p.xID).ToList();
                        Lst = Lst.FindAll(p => xLst.Contains(p.xID));
                    }

                    if (Lst.Count == 0) { RowNo -= 1; return true; }

                    clsExcelXML.AddRow(RowNo);
                    clsExcelXML.WriteCell(1, "Tasks", xRowTitle);

                    TaskF.UniDirection(Lst);
                    Lst = Lst.OrderBy(p => p.xRDFrom).ToList();
                    for (int i = 0; i < Lst.Count; i++)
                    {
                        WriteTask(Lst[i], xItem, xRowTitle, xChainages, ItemUnit, StyleId, xLstPhaseDtl, ref RowNo, ref PreColNo);
                    }
                    clsExcelXML.CloseRow();
                }

                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Places one task as a merged cell. The start column is the index of its start chainage
        /// plus mFixedCol; the end column is the index of its end chainage plus mFixedCol minus
        /// one, so the interval between chainages j and j+1 is column j + 3. With [0, 250, 750,
        /// 1000], a task 0–750 gives start 3, end 4 and a span argument of 1; a task 250–750 gives
        /// 4, 4 and 0.
        /// </summary>
        private static bool WriteTask(Task xTask, Resource xItem, String xRowTilte, List<double> xChainages, String ItemUnit, String StyleId,
            List<PhaseDetail> xLstPhaseDtl, ref int RowNo, ref int PreColNo)
        {
            try
            {
                double TaskFromCH = xTask.xRDFrom; double TaskToCH = xTask.xRDTo;
                // A start chainage missing from the list yields -1, which becomes column 2.
                int iCurCol = xChainages.IndexOf(TaskFromCH);
                iCurCol = iCurCol + mFixedCol;
                // Starting at or before the previous task's end column would overlap, so the
                // current row is closed and a new row with the same title is opened, advancing
                // RowNo.
                if (iCurCol <= PreColNo)
                {
                    clsExcelXML.CloseRow(); RowNo += 1;
                    clsExcelXML.AddRow(RowNo);
                    clsExcelXML.WriteCell(1, "Tasks", xRowTilte);
                }
                int TaskEnd = xChainages.IndexOf(TaskToCH);
                // If the end chainage is not listed, the index of the first larger chainage is
                // used, or the count when none is larger. For example, [0, 1000, 2000] with end
                // 1500 gives index 2 and end column 4, so the cell runs to the interval ending at
                // 2000.
                if (TaskEnd == -1) { TaskEnd = 0; for (; TaskEnd < xChainages.Count; TaskEnd++) { if (TaskToCH < xChainages[TaskEnd]) { break; } } }
                TaskEnd = TaskEnd + mFixedCol - 1;
                // Remembered for the overlap test of the next task on this row.
                PreColNo = TaskEnd;

                String Temp = CreateItemQuantityString(xTask, ItemUnit, xLstPhaseDtl);
                clsExcelXML.WriteMergedCell(iCurCol, TaskEnd - iCurCol, StyleId, Temp);
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the cell text by appending, in a fixed order, each field whose Show flag is set:
        /// phase, work front, item, from and to kilometre texts, quantity with unit, the two dates,
        /// the remark, then the task's V1 and V2 values through xGetPhDetails. Each field is
        /// wrapped in its prefix and suffix unless these are exactly "-".
        /// </summary>
        private static String CreateItemQuantityString(Task xTask, String ItemUnit, List<PhaseDetail> xLstPhaseDtl)
        {
            try
            {
                System.Text.StringBuilder Sb = new System.Text.StringBuilder();
                // Without settings, only the quantity is returned.
                if (mSCSetting == null) { return xTask.xQuantity.ToString(); }
                if (mSCSetting.xShowPhase)
                {
                    if (mSCSetting.xPrefixPhase != "-") { Sb.Append(mSCSetting.xPrefixPhase); }
                    Sb.Append(Phases.xGetNameFromID(xTask.xPhaseID));
                    if (mSCSetting.xSuffixPhase != "-") { Sb.Append(mSCSetting.xSuffixPhase); }
                }
                if (mSCSetting.xShowWF)
                {
                    if (mSCSetting.xPrefixWF != "-") { Sb.Append(mSCSetting.xPrefixWF); }
                    Sb.Append(WorkFronts.xGetNameFromID(xTask.xWFID9));
                    if (mSCSetting.xSuffixWF != "-") { Sb.Append(mSCSetting.xSuffixWF); }
                }
                if (mSCSetting.xShowItem)
                {
                    if (mSCSetting.xPrefixItem != "-") { Sb.Append(mSCSetting.xPrefixItem); }
                    Sb.Append(Resources.xGetNameFromID(xTask.xItemID));
                    if (mSCSetting.xSuffixItem != "-") { Sb.Append(mSCSetting.xSuffixItem); }
                }
                if (mSCSetting.xShowFromEntity)
                {
                    if (mSCSetting.xPrefixFromEntity != "-") { Sb.Append(mSCSetting.xPrefixFromEntity); }
                    // The first three characters of xWFID9 serve as the key for the kilometre
                    // text; a shorter ID throws, and the whole text becomes "-".
                    Sb.Append(KMs.xGetKMtrFromRD(xTask.xWFID9.Substring(0, 3), xTask.xRDFrom));
                    if (mSCSetting.xSuffixFromEntity != "-") { Sb.Append(mSCSetting.xSuffixFromEntity); }
                }
                if (mSCSetting.xShowToEntity)
                {
                    if (mSCSetting.xPrefixToEntity != "-") { Sb.Append(mSCSetting.xPrefixToEntity); }
                    Sb.Append(KMs.xGetKMtrFromRD(xTask.xWFID9.Substring(0, 3), xTask.xRDTo));
                    if (mSCSetting.xSuffixToEntity != "-") { Sb.Append(mSCSetting.xSuffixToEntity); }
                }
                if (mSCSetting.xShowQty)
                {
                    if (mSCSetting.xPrefixQty != "-") { Sb.Append(mSCSetting.xPrefixQty); }
                    Sb.Append(xTask.xQuantity.ToString() + " " + ItemUnit);
                    if (mSCSetting.xSuffixQty != "-") { Sb.Append(mSCSetting.xSuffixQty); }
                }
                if (mSCSetting.xShowDateFrom)
                {
                    if (mSCSetting.xPrefixDateFrom != "-") { Sb.Append(mSCSetting.xPrefixDateFrom); }
                    Sb.Append(CalenderDays.DBToDashDate(xTask.xDateFrom));
                    if (mSCSetting.xSuffixDateFrom != "-") { Sb.Append(mSCSetting.xSuffixDateFrom); }
                }
                if (mSCSetting.xShowDateTo)
                {
                    if (mSCSetting.xPrefixDateTo != "-") { Sb.Append(mSCSetting.xPrefixDateTo); }
                    Sb.Append(CalenderDays.DBToDashDate(xTask.xDateTo));
                    if (mSCSetting.xSuffixDateTo != "-") { Sb.Append(mSCSetting.xSuffixDateTo); }
                }
                if (mSCSetting.xShowRemark)
                {
                    if (mSCSetting.xPrefixRemark != "-") { Sb.Append(mSCSetting.xPrefixRemark); }
                    Sb.Append(xTask.xRemark);
                    if (mSCSetting.xSuffixRemark != "-") { Sb.Append(mSCSetting.xSuffixRemark); }
                }
                if (mSCSetting.xShowV1)
                {
                    if (mSCSetting.xPrefixV1 != "-") { Sb.Append(mSCSetting.xPrefixV1); }
                    // The value is formatted according to the phase detail registered for column
                    // "V1".
                    string Temp = ""; xGetPhDetails(xLstPhaseDtl, "V1", xTask.V1, out Temp); Sb.Append(Temp);
                    if (mSCSetting.xSuffixV1 != "-") { Sb.Append(mSCSetting.xSuffixV1); }
                }
                if (mSCSetting.xShowV2)
                {
                    if (mSCSetting.xPrefixV2 != "-") { Sb.Append(mSCSetting.xPrefixV2); }
                    string Temp = ""; xGetPhDetails(xLstPhaseDtl, "V2", xTask.V2, out Temp); Sb.Append(Temp);
                    if (mSCSetting.xSuffixV2 != "-") { Sb.Append(mSCSetting.xSuffixV2); }
                }
                return Sb.ToString();
            }
            catch (Exception e)
            {
                // Any exception in any field, including one raised by xGetPhDetails, discards the
                // partial text and yields "-".
                return "-";
            }
        }

        /// <summary>
        /// Looks up the phase detail for xColName and formats xValue by its xType: "Text" and
        /// "Number" pass it through, "Date" goes through DBToDotDate, and "Res SS" and "RPro SS"
        /// are resolved to names. With no matching detail, the raw value is returned; a detail of
        /// any other type gives an empty string. It has no handler of its own, so exceptions reach
        /// the caller.
        /// </summary>
        private static void xGetPhDetails(List<PhaseDetail> xLst, String xColName, String xValue, out String xTemp)
        {
            PhaseDetail xPD = xLst.Find(p => p.xColName == xColName); if (xPD == null) { xTemp = xValue; return; }
            xTemp = "";

            if (xPD.xType == "Text" || xPD.xType == "Number") { xTemp = xValue; }
            else if (xPD.xType == "Date") { xTemp = CalenderDays.DBToDotDate(xValue); }
            else if (xPD.xType == "Res SS") { xTemp = Resources.xGetNameFromID(xValue); }
            else if (xPD.xType == "RPro SS") { xTemp = Processors.xGetNameFromID(xValue); }
        }
    }
}
