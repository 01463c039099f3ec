/*
 * Turns database rows into in-memory tasks and links, keeps the static mLst of per-phase MultiTask
 * entries, and sends deletions to the right store. CreateTaskPlan builds one Task per reader row
 * with empty link lists. CreateTaskLink then hangs each link row on tasks already built, so all
 * tasks of a set must exist before its links are read. Phases whose ID starts with "101" go to the
 * Plan deleters and xGetListPlan; all others go to the DPR deleters. Each Del_ method deletes in
 * the database first and refreshes the in-memory phase through Tasks only after that succeeds.
 */
using DrareRel;
using DevExpress.XtraSpreadsheet.Commands;
using DevExpress.XtraSpreadsheet.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class MultiTasks
    {
        #region MAIN STATIC METHODS
        #region OBJECT CREATION
        /// <summary>
        /// Reads every column of the reader's current row, so the reader must already be positioned
        /// on a row. Returns false after a message box if any column is missing or fails to
        /// convert, leaving xRetTask partly filled.
        /// </summary>
        public static bool CreateTaskPlan(SqlDataReader oReader, out Task xRetTask)
        {
            // Assigned before the try, so the out value is set even when conversion fails; callers
            // must check the return value, not test for null.
            xRetTask = new Task();
            try
            {
                xRetTask.xID = oReader["xID"].ToString().Trim();
                xRetTask.xPhaseID = oReader["xPhaseID"].ToString().Trim();
                xRetTask.xWFID9 = oReader["xWFID9"].ToString().Trim();
                xRetTask.xItemID = oReader["xItemID"].ToString().Trim();
                xRetTask.xDateFrom = oReader["xDateFrom"].ToString().Trim();
                xRetTask.xDateTo = oReader["xDateTo"].ToString().Trim();
                // Numeric columns go through ToString and then Convert. A NULL column gives an
                // empty string, which throws FormatException and fails the whole row. Both steps
                // use the current culture.
                xRetTask.xRDFrom = Convert.ToDouble(oReader["xRDFrom"].ToString().Trim());
                xRetTask.xRDTo = Convert.ToDouble(oReader["xRDTo"].ToString().Trim());
                xRetTask.xKMtrFrom = oReader["xKMtrFrom"].ToString().Trim();
                xRetTask.xKMtrTo = oReader["xKMtrTo"].ToString().Trim();
                xRetTask.xQuantity = Convert.ToDouble(oReader["xQuantity"].ToString().Trim());
                xRetTask.xCompositionName = oReader["xCompositionName"].ToString().Trim();
                // Convert.ToInt32 on text rejects fractions, so a column printing as "2.0" throws
                // rather than rounding.
                xRetTask.xDir = Convert.ToInt32(oReader["xDir"].ToString().Trim());
                xRetTask.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString().Trim());
                xRetTask.xRateOfExec = Convert.ToDouble(oReader["xRateOfExec"].ToString().Trim());
                xRetTask.xSTId = oReader["xSTId"].ToString().Trim();
                xRetTask.xL = Convert.ToDouble(oReader["xL"].ToString().Trim());
                xRetTask.xW = Convert.ToDouble(oReader["xW"].ToString().Trim());
                xRetTask.xD = Convert.ToDouble(oReader["xD"].ToString().Trim());
                xRetTask.xNo = Convert.ToDouble(oReader["xNo"].ToString().Trim());
                // Convert.ToBoolean on a string accepts only "True" or "False" in any case, which
                // is how a SQL bit value prints; "1" or "0" would throw.
                xRetTask.xActive = Convert.ToBoolean(oReader["xActive"].ToString().Trim());
                xRetTask.xTReady = Convert.ToBoolean(oReader["xTReady"].ToString().Trim());
                // xADateFrom and xADateTo are read as doubles, unlike the string xDateFrom and
                // xDateTo above.
                xRetTask.xADateFrom = Convert.ToDouble(oReader["xADateFrom"].ToString().Trim());
                xRetTask.xADateTo = Convert.ToDouble(oReader["xADateTo"].ToString().Trim());
                xRetTask.xAQuantity = Convert.ToDouble(oReader["xAQuantity"].ToString().Trim());
                xRetTask.xALength = Convert.ToDouble(oReader["xALength"].ToString().Trim());
                // Convert.ToInt16 limits xFixedDuration to -32768..32767; a larger value throws
                // OverflowException and fails the row.
                xRetTask.xFixedDuration = Convert.ToInt16(oReader["xFixedDuration"].ToString().Trim());
                xRetTask.xIsComplete = Convert.ToBoolean(oReader["xIsComplete"].ToString().Trim());
                xRetTask.xHasStarted = Convert.ToBoolean(oReader["xHasStarted"].ToString().Trim());
                xRetTask.xRemark = oReader["xRemark"].ToString().Trim();
                // V1 to V9 are copied as trimmed text with no conversion, so they fail only when
                // the column is absent.
                xRetTask.V1 = oReader["V1"].ToString().Trim();
                xRetTask.V2 = oReader["V2"].ToString().Trim();
                xRetTask.V3 = oReader["V3"].ToString().Trim();
                xRetTask.V4 = oReader["V4"].ToString().Trim();
                xRetTask.V5 = oReader["V5"].ToString().Trim();
                xRetTask.V6 = oReader["V6"].ToString().Trim();
                xRetTask.V7 = oReader["V7"].ToString().Trim();
                xRetTask.V8 = oReader["V8"].ToString().Trim();
                xRetTask.V9 = oReader["V9"].ToString().Trim();
                // xTry only receives the TryParse result; the stored value comes from a second
                // Convert call below.
                int xTry = 0;
                // When xWDFrom is NULL (its text is empty) or not an integer, the WD number is
                // derived from xDateFrom through CalenderDays.xGetWDNoFromDate. That is why
                // xDateFrom must be assigned before this step.
                if (oReader["xWDFrom"] == null || !int.TryParse(oReader["xWDFrom"].ToString(), out xTry))
                {
                    int xWDNo; CalenderDays.xGetWDNoFromDate(xRetTask.xDateFrom, 0, out xWDNo);
                    xRetTask.xWDFrom = xWDNo;
                }
                else
                {
                    // Example: a column holding 42 stores 42 without consulting CalenderDays at
                    // all.
                    xRetTask.xWDFrom = Convert.ToInt32(oReader["xWDFrom"].ToString().Trim());
                }
                // Same rule for the end: an empty or non-integer xWDTo is rebuilt from xDateTo.
                if (oReader["xWDTo"] == null || !int.TryParse(oReader["xWDTo"].ToString(), out xTry))
                {
                    int xWDNo; CalenderDays.xGetWDNoFromDate(xRetTask.xDateTo, 0, out xWDNo);
                    xRetTask.xWDTo = xWDNo;
                }
                else
                {
                    xRetTask.xWDTo = Convert.ToInt32(oReader["xWDTo"].ToString().Trim());
                }
                // xMajor is the one column checked against DBNull, so a NULL here yields false
                // instead of failing the row as NULL numeric or other boolean columns do.
                if (oReader["xMajor"] != DBNull.Value)
                {
                    xRetTask.xMajor = Convert.ToBoolean(oReader["xMajor"].ToString());
                }
                else
                {
                    xRetTask.xMajor = false;
                }
                // Both link lists start empty so CreateTaskLink can add to them; a Task built here
                // has no links until link rows are read.
                xRetTask.xParents = new List<LinkTask>();
                xRetTask.xTChildren = new List<LinkTask>();
                return true;
            }
            catch (Exception e)
            {
                // The error is shown to the user and swallowed, so the caller sees only the false
                // return.
                MessageBox.Show(e.Message);
                return false;
            }
        }
        /// <summary>
        /// Attaches one link row to both ends: the child task (TaskID) gets it in xParents and the
        /// parent task (xParentTaskID) in xTChildren. Both lists hold the same LinkTask instance,
        /// so a change seen from one side shows on the other. Any parse error shows a message and
        /// the row is skipped, as in CreateTaskPlan.
        /// </summary>
        public static void CreateTaskLink(SqlDataReader oReader, List<Task> xLstTasks)
        {
            // Every field is parsed before the link is added to any task, so a bad row attaches to
            // neither side.
            try
            {
                LinkTask xNew = new LinkTask();
                xNew.TaskID = oReader["TaskID"].ToString().Trim();
                // xID is narrowed to Int16; values outside -32768..32767 throw and skip the row.
                xNew.xID = Convert.ToInt16(oReader["xID"].ToString().Trim());
                xNew.xParentTaskID = oReader["xParentTaskID"].ToString().Trim();
                xNew.xLinkStyle = oReader["xLinkStyle"].ToString().Trim();
                xNew.xReqdStartDate = oReader["xReqdStartDate"].ToString().Trim();
                xNew.xReqdEndDate = oReader["xReqdEndDate"].ToString().Trim();
                xNew.xDelayDays = Convert.ToInt32(oReader["xDelayDays"].ToString().Trim());
                xNew.ExtLink = Convert.ToBoolean(oReader["ExtLink"].ToString().Trim());
                // Convert.ToChar needs exactly one character after trimming; an empty or longer
                // ParentType throws FormatException.
                xNew.ParentType = Convert.ToChar(oReader["ParentType"].ToString().Trim());
                int xTry = 0;
                // As in CreateTaskPlan, an empty or non-integer xReqdStartWDNo is derived from
                // xReqdStartDate, which is read above for that reason.
                if (oReader["xReqdStartWDNo"] == null || !int.TryParse(oReader["xReqdStartWDNo"].ToString(), out xTry))
                {
                    int xWDNo; CalenderDays.xGetWDNoFromDate(xNew.xReqdStartDate, 0, out xWDNo);
                    xNew.xReqdStartWDNo = xWDNo;
                }
                else
                {
                    xNew.xReqdStartWDNo = Convert.ToInt32(oReader["xReqdStartWDNo"].ToString().Trim());
                }
                // Same fallback for the end number, derived from xReqdEndDate.
                if (oReader["xReqdEndWDNo"] == null || !int.TryParse(oReader["xReqdEndWDNo"].ToString(), out xTry))
                {
                    int xWDNo; CalenderDays.xGetWDNoFromDate(xNew.xReqdEndDate, 0, out xWDNo);
                    xNew.xReqdEndWDNo = xWDNo;
                }
                else
                {
                    xNew.xReqdEndWDNo = Convert.ToInt32(oReader["xReqdEndWDNo"].ToString().Trim());
                }
                // FindIndex matches IDs by exact, case-sensitive string equality and takes only
                // the first task with that ID; later duplicates get nothing.
                int indx1 = xLstTasks.FindIndex(delegate (Task p) { return p.xID == xNew.TaskID; });
                // A TaskID not in xLstTasks is skipped silently while the parent side may still be
                // attached, so a link can exist on one end only.
                if (indx1 > -1)
                {
                    xLstTasks[indx1].xParents.Add(xNew);
                }
                // If TaskID equals xParentTaskID, the same task receives the link in both its
                // lists.
                int indx2 = xLstTasks.FindIndex(delegate (Task p) { return p.xID == xNew.xParentTaskID; });
                if (indx2 > -1)
                {
                    xLstTasks[indx2].xTChildren.Add(xNew);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
        #endregion OBJECT CREATION

        /// <summary>
        /// Makes sure the phase has an entry and empties its task list, so xPhDataExists returns
        /// false for it afterwards. Exceptions are swallowed, so a failure leaves no trace.
        /// </summary>
        public static void xClear(string xPhaseID)
        {
            try
            {
                MultiTask xMT = mLst.Find(delegate (MultiTask p) { return p.xPhaseID == xPhaseID; });
                if (xMT == null)
                {
                    xMT = new MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }
                // Clear empties the existing list object, so any other reference to it, such as a
                // list handed in through AddRangeDPR, is emptied too.
                xMT.xLstTask.Clear();
            }
            catch { }
        }
        /// <summary>
        /// IDs come out in mLst order, one per entry, so duplicate entries give duplicate IDs.
        /// </summary>
        public static List<string> xGetPhases()
        {
            return mLst.Select(p => p.xPhaseID).ToList();
        }
        /// <summary>
        /// The returned list is new, but its MultiTask entries are the shared ones, so changing
        /// their tasks changes what mLst holds. A phase ID shorter than three characters makes
        /// Substring throw, and nothing here catches it.
        /// </summary>
        public static List<MultiTask> xGetListPlan()
        {
            return mLst.FindAll(p => p.xPhaseID.Substring(0, 3) == "101").ToList();
        }
        /// <summary>
        /// The complement of xGetListPlan: every entry whose ID does not start with "101", with the
        /// same sharing and the same throw on short IDs.
        /// </summary>
        public static List<MultiTask> xGetListDPR()
        {
            return mLst.FindAll(p => p.xPhaseID.Substring(0, 3) != "101").ToList();
        }
        /// <summary>
        /// Stores the caller's list itself rather than a copy, so later edits to xLst show in the
        /// phase. No prefix check is made, so a "101" ID is accepted too.
        /// </summary>
        public static void AddRangeDPR(string xPhaseID, List<Task> xLst)
        {
            MultiTask xT = mLst.Find(delegate (MultiTask p) { return p.xPhaseID == xPhaseID; });
            if (xT == null)
            {
                mLst.Add(new MultiTask(xPhaseID));
                // Looked up again after adding, so xT refers to the entry now held in mLst.
                xT = mLst.Find(delegate (MultiTask p) { return p.xPhaseID == xPhaseID; });
            }
            xT.xLstTask = xLst;
        }
        public static void AddRangePlan(List<MultiTask> xLst)
        {
            try
            {
                // Every "101" entry is removed before the new ones are added. Afterwards mLst
                // holds the "101" entries from xLst plus the untouched others. Entries of xLst
                // with any other prefix are dropped, not added.
                mLst.RemoveAll(p => p.xPhaseID.Substring(0, 3) == "101");
                // Example: mLst holds 101A and 205B, xLst holds 101C and 300D; the result is 205B
                // followed by 101C.
                mLst.AddRange(xLst.FindAll(p => p.xPhaseID.Substring(0, 3) == "101").ToList());
            }
            catch { }
        }

        /// <summary>
        /// Returns the distinct xDateFrom strings of the phase's tasks whose xItemID starts with
        /// the flag. A missing phase, no match or any exception all yield an empty list.
        /// </summary>
        public static List<string> xGetDistDates(string xPhaseID, string xFlagLinOrNonLin)
        {
            try
            {
                MultiTask xT = mLst.Find(delegate (MultiTask p) { return p.xPhaseID == xPhaseID; });
                if (xT == null)
                {
                    return new List<string>();
                }
                // Substring(0, 1) gives a single character, so a flag of any other length never
                // matches. An empty xItemID throws and ends in the empty list from the catch.
                List<Task> xLst1 = xT.xLstTask.FindAll(p => p.xItemID.Substring(0, 1) == xFlagLinOrNonLin).ToList();
                if (xLst1.Count == 0)
                {
                    return new List<string>();
                }
                // Dates are compared as text. Items L1, N2, L3 dated d1, d2, d1 with flag "L" give
                // just d1, but the same day written in two formats would count twice.
                return xLst1.Select(p => p.xDateFrom).Distinct().ToList();
            }
            catch
            {
                return new List<string>();
            }
        }
        /// <summary>
        /// True only when the phase has an entry and that entry holds at least one task; a phase
        /// just cleared by xClear reports false.
        /// </summary>
        public static bool xPhDataExists(string xPhID)
        {
            List<Task> xRetLst = new List<Task>();
            try
            {
                MultiTask xT = mLst.Find(delegate (MultiTask p) { return p.xPhaseID == xPhID; });
                if (xT == null)
                {
                    return false;
                }
                if (xT.xLstTask.Count == 0)
                {
                    return false;
                }
                return true;
            }
            catch { return false; }
        }
        #endregion MAIN STATIC METHODS


        #region DELETION

        #region PHASE SPECIFIC
        /// <summary>
        /// Deletes one task by xID. The phase prefix selects the Plan or DPR deleter, and the
        /// in-memory phase is refreshed only when that deleter returns true.
        /// </summary>
        public static bool Del_Single(SqlConnection DBConn, string xPhaseID, string xID)
        {
            try
            {
                // A phase ID shorter than three characters throws here, and the catch returns
                // false before any deletion.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    if (Del_Plan_Single(DBConn, xPhaseID, xID)) { }
                    else { return false; }
                }
                else
                {
                    if (Del_DPR_Single(DBConn, xPhaseID, xID)) { }
                    else { return false; }
                }
                // The refresh also sits inside the try, so false can come back after the database
                // rows were already deleted if the refresh throws.
                Tasks.Refresh_Phase(null, xPhaseID);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Same routing and refresh rule for a list of IDs, which is passed unchanged to the
        /// deleter.
        /// </summary>
        public static bool Del_LstID(SqlConnection DBConn, string xPhaseID, List<string> xLstID)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    if (Del_Plan_LstID(DBConn, xPhaseID, xLstID)) { }
                    else { return false; }
                }
                else
                {
                    if (Del_DPR_LstID(DBConn, xPhaseID, xLstID)) { }
                    else { return false; }
                }
                Tasks.Refresh_Phase(null, xPhaseID);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// One item ID with one xWFID9. Only that pair is handed to the refresh, not the whole
        /// phase.
        /// </summary>
        public static bool Del_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    if (Del_Plan_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID9)) { }
                    else { return false; }
                }
                else
                {
                    if (Del_DPR_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID9)) { }
                    else { return false; }
                }
                Tasks.Refresh_SI_SWF(null, xPhaseID, xItemId9, xWFID9);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// One item with a list of xLstWFID36 values. The same arguments go to the deleter and then
        /// to Tasks.Refresh_SI_MWF.
        /// </summary>
        public static bool Del_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    if (Del_Plan_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36)) { }
                    else { return false; }
                }
                else
                {
                    if (Del_DPR_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36)) { }
                    else { return false; }
                }
                Tasks.Refresh_SI_MWF(null, xPhaseID, xItemID9, xLstWFID36);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Every entry for one item in the phase, whatever its WF ID.
        /// </summary>
        public static bool Del_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    if (Del_Plan_SI_AllWF(DBConn, xPhaseID, xItemID9)) { }
                    else { return false; }
                }
                else
                {
                    if (Del_DPR_SI_AllWF(DBConn, xPhaseID, xItemID9)) { }
                    else { return false; }
                }
                Tasks.Refresh_SI_AllWF(null, xPhaseID, xItemID9);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// A list of item IDs against one WF ID, refreshed with the same pair.
        /// </summary>
        public static bool Del_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, string xWFID36)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    if (Del_Plan_MI_SWF(DBConn, xPhaseID, xLstItemId9, xWFID36)) { }
                    else { return false; }
                }
                else
                {
                    if (Del_DPR_MI_SWF(DBConn, xPhaseID, xLstItemId9, xWFID36)) { }
                    else { return false; }
                }
                Tasks.Refresh_MI_SWF(null, xPhaseID, xLstItemId9, xWFID36);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Lists on both sides. The deleter decides which combinations are removed, and the refresh
        /// gets the same two lists.
        /// </summary>
        public static bool Del_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID36)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    if (Del_Plan_MI_MWF(DBConn, xPhaseID, xLstItemId9, xLstWFID36)) { }
                    else { return false; }
                }
                else
                {
                    if (Del_DPR_MI_MWF(DBConn, xPhaseID, xLstItemId9, xLstWFID36)) { }
                    else { return false; }
                }
                Tasks.Refresh_MI_MWF(null, xPhaseID, xLstItemId9, xLstWFID36);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// All WF IDs of each listed item.
        /// </summary>
        public static bool Del_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    if (Del_Plan_MI_AllWF(DBConn, xPhaseID, xLstItemId9)) { }
                    else { return false; }
                }
                else
                {
                    if (Del_DPR_MI_AllWF(DBConn, xPhaseID, xLstItemId9)) { }
                    else { return false; }
                }
                Tasks.Refresh_MI_AllWF(null, xPhaseID, xLstItemId9);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// One WF ID across all items of the phase.
        /// </summary>
        public static bool Del_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    if (Del_Plan_AllI_SWF(DBConn, xPhaseID, xWFID)) { }
                    else { return false; }
                }
                else
                {
                    if (Del_DPR_AllI_SWF(DBConn, xPhaseID, xWFID)) { }
                    else { return false; }
                }
                Tasks.Refresh_AllI_SWF(null, xPhaseID, xWFID);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// A list of WF IDs across all items of the phase.
        /// </summary>
        public static bool Del_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    if (Del_Plan_AllI_MWF(DBConn, xPhaseID, xLstWFID36)) { }
                    else { return false; }
                }
                else
                {
                    if (Del_DPR_AllI_MWF(DBConn, xPhaseID, xLstWFID36)) { }
                    else { return false; }
                }
                Tasks.Refresh_AllI_MWF(null, xPhaseID, xLstWFID36);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Clears the whole phase in its store, then refreshes it through Tasks.Refresh_AllI_AllWF.
        /// </summary>
        public static bool Del_AllI_AllWF(SqlConnection DBConn, string xPhaseID)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    if (Del_Plan_AllI_AllWF(DBConn, xPhaseID)) { }
                    else { return false; }
                }
                else
                {
                    if (Del_DPR_AllI_AllWF(DBConn, xPhaseID)) { }
                    else { return false; }
                }
                Tasks.Refresh_AllI_AllWF(null, xPhaseID);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Deletes by the xLinOrNonLin flag, which is passed unchanged to both the deleter and the
        /// refresh.
        /// </summary>
        public static bool Del_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xLinOrNonLin)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    if (Del_Plan_LinOrNonLin(DBConn, xPhaseID, xLinOrNonLin)) { }
                    else { return false; }
                }
                else
                {
                    if (Del_DPR_LinOrNonLin(DBConn, xPhaseID, xLinOrNonLin)) { }
                    else { return false; }
                }
                Tasks.Refresh_LinOrNonLin(null, xPhaseID, xLinOrNonLin);
                return true;
            }
            catch { return false; }
        }
        #endregion PHASE SPECIFIC

        #region ALL INSTANCE
        /// <summary>
        /// Calls both store-wide deleters and returns true whenever neither throws. Their bool
        /// results are not read, and no Tasks refresh follows.
        /// </summary>
        public static bool Del_All(SqlConnection dbConn)
        {
            try
            {
                // The Plan store is cleared before the DPR store; if the first call throws, the
                // second is never attempted.
                Del_Plan_All(dbConn);
                Del_DPR_All(dbConn);
                return true;
            }
            catch { return false; }
        }
        #endregion ALL INSTANCE

        #region DPR SPECIFIC
        /// <summary>
        /// The DPR-only methods refuse any "101" phase with false before touching the database, and
        /// otherwise narrow the deletion to one xDate. This one covers one item and one WF ID.
        /// </summary>
        public static bool Del_Day_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID, string xDate)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                if (Del_DPR_Day_SI_SWF(DBConn, xPhaseID, xItemID9, xWFID, xDate)) { }
                else { return false; }
                // The refresh gets the same item, WF ID and date, so it receives exactly the scope
                // just deleted.
                Tasks.Refresh_Day_SI_SWF(null, xPhaseID, xItemID9, xWFID, xDate);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// One item with a list of WF IDs, limited to xDate.
        /// </summary>
        public static bool Del_Day_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, string xDate)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                if (Del_DPR_Day_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xDate)) { }
                else { return false; }
                Tasks.Refresh_Day_SI_MWF(null, xPhaseID, xItemID9, xLstWFID36, xDate);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// All WF IDs of one item, limited to xDate.
        /// </summary>
        public static bool Del_Day_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xDate)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                if (Del_DPR_Day_SI_AllWF(DBConn, xPhaseID, xItemID9, xDate)) { }
                else { return false; }
                Tasks.Refresh_Day_SI_AllWF(null, xPhaseID, xItemID9, xDate);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// A list of items with one WF ID, limited to xDate.
        /// </summary>
        public static bool Del_Day_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, string xWFID36, string xDate)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                if (Del_DPR_Day_MI_SWF(DBConn, xPhaseID, xLstItemId9, xWFID36, xDate)) { }
                else { return false; }
                Tasks.Refresh_Day_MI_SWF(null, xPhaseID, xLstItemId9, xWFID36, xDate);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Lists of items and WF IDs, limited to xDate.
        /// </summary>
        public static bool Del_Day_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID36, string xDate)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                if (Del_DPR_Day_MI_MWF(DBConn, xPhaseID, xLstItemId9, xLstWFID36, xDate)) { }
                else { return false; }
                Tasks.Refresh_Day_MI_MWF(null, xPhaseID, xLstItemId9, xLstWFID36, xDate);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// All WF IDs of each listed item, limited to xDate.
        /// </summary>
        public static bool Del_Day_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, string xDate)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                if (Del_DPR_Day_MI_AllWF(DBConn, xPhaseID, xLstItemId9, xDate)) { }
                else { return false; }
                Tasks.Refresh_Day_MI_AllWF(null, xPhaseID, xLstItemId9, xDate);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// One WF ID across all items, limited to xDate.
        /// </summary>
        public static bool Del_Day_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID, string xDate)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                if (Del_DPR_Day_AllI_SWF(DBConn, xPhaseID, xWFID, xDate)) { }
                else { return false; }
                Tasks.Refresh_Day_AllI_SWF(null, xPhaseID, xWFID, xDate);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// A list of WF IDs across all items, limited to xDate.
        /// </summary>
        public static bool Del_Day_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xDate)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                if (Del_DPR_Day_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xDate)) { }
                else { return false; }
                Tasks.Refresh_Day_AllI_MWF(null, xPhaseID, xLstWFID36, xDate);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Every entry of the phase on xDate.
        /// </summary>
        public static bool Del_Day_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xDate)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                if (Del_DPR_Day_AllI_AllWF(DBConn, xPhaseID, xDate)) { }
                else { return false; }
                Tasks.Refresh_Day_AllI_AllWF(null, xPhaseID, xDate);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Argument order differs between the two calls below. The deleter takes xDate before
        /// xLinOrNonLin plus an extra empty string, while the refresh takes xLinOrNonLin before
        /// xDate.
        /// </summary>
        public static bool Del_Day_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xDate, string xLinOrNonLin)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                if (Del_DPR_Day_LinOrNonLin(DBConn, xPhaseID, xDate, xLinOrNonLin, "")) { }
                else { return false; }
                Tasks.Refresh_Day_LinOrNonLin(null, xPhaseID, xLinOrNonLin, xDate);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Every entry of the phase on xDate, routed to Del_DPR_Day_Phase and
        /// Tasks.Refresh_Day_Phase.
        /// </summary>
        public static bool Del_Day_Phase(SqlConnection DBConn, string xPhaseID, string xDate)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                if (Del_DPR_Day_Phase(DBConn, xPhaseID, xDate)) { }
                else { return false; }
                Tasks.Refresh_Day_Phase(null, xPhaseID, xDate);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// The month variants mirror the day ones, with xMonth in place of xDate. xMonth is passed
        /// unchanged, so its format is whatever the deleter and refresh expect.
        /// </summary>
        public static bool Del_Month_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID, string xMonth)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                if (Del_DPR_Month_SI_SWF(DBConn, xPhaseID, xItemID9, xWFID, xMonth)) { }
                else { return false; }
                Tasks.Refresh_Month_SI_SWF(null, xPhaseID, xItemID9, xWFID, xMonth);
                return true;

            }
            catch { return false; }
        }
        /// <summary>
        /// One item with a list of WF IDs, limited to xMonth.
        /// </summary>
        public static bool Del_Month_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, string xMonth)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                if (Del_DPR_Month_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xMonth)) { }
                else { return false; }
                Tasks.Refresh_Month_SI_MWF(null, xPhaseID, xItemID9, xLstWFID36, xMonth);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// All WF IDs of one item, limited to xMonth.
        /// </summary>
        public static bool Del_Month_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xMonth)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                if (Del_DPR_Month_SI_AllWF(DBConn, xPhaseID, xItemID9, xMonth)) { }
                else { return false; }
                Tasks.Refresh_Month_SI_AllWF(null, xPhaseID, xItemID9, xMonth);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// A list of items with one WF ID, limited to xMonth; "101" phases are refused as above.
        /// </summary>
        public static bool Del_Month_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, string xWFID36, string xMonth)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                if (Del_DPR_Month_MI_SWF(DBConn, xPhaseID, xLstItemId9, xWFID36, xMonth)) { }
                else { return false; }
                Tasks.Refresh_Month_MI_SWF(null, xPhaseID, xLstItemId9, xWFID36, xMonth);
                return true;
            }
            catch { return false; }
        }
        #endregion DPR SPECIFIC
        #endregion DELETION
    }
}
