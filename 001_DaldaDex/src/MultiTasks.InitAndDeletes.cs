/*
 * Loads tasks and their links from SQL rows into Task objects, and keeps the shared static list
 * mLst, which holds one MultiTask per phase ID with its task list. CreateTaskPlan builds one Task
 * per row with empty parent and child link lists. CreateTaskLink then attaches each link row to
 * tasks already in a list, so tasks must be read before links. The fetch helpers split mLst by
 * whether a phase ID starts with "101". The delete methods send each request to a Plan or DPR
 * delete method by that same prefix and, on success, call the matching Tasks.Refresh method; the
 * Day and Month deletes refuse "101" phases. Most methods catch errors and turn them into false,
 * an empty result or a message box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.Data.SqlClient;
using CQBClasses;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class MultiTasks
    {
        #region INITIALIZATION
        public static bool CreateTaskPlan(SqlDataReader oReader, out Task xRetTask)
        {
            xRetTask = new Task();
            try
            {
                // Text columns are stored trimmed. A DBNull text column becomes an empty string,
                // because DBNull.ToString returns String.Empty.
                xRetTask.xID = oReader["xID"].ToString().Trim();
                xRetTask.xPhaseID = oReader["xPhaseID"].ToString().Trim();
                xRetTask.xWFID9 = oReader["xWFID9"].ToString().Trim();
                xRetTask.xItemID = oReader["xItemID"].ToString().Trim();

                xRetTask.xDateFrom = oReader["xDateFrom"].ToString().Trim();
                xRetTask.xDateTo = oReader["xDateTo"].ToString().Trim();
                // Numeric columns are converted from their string form. A DBNull or non-numeric
                // value throws and ends the whole row with false.
                xRetTask.xRDFrom = Convert.ToDouble(oReader["xRDFrom"].ToString().Trim());
                xRetTask.xRDTo = Convert.ToDouble(oReader["xRDTo"].ToString().Trim());
                xRetTask.xKMtrFrom = oReader["xKMtrFrom"].ToString().Trim();
                xRetTask.xKMtrTo = oReader["xKMtrTo"].ToString().Trim();

                xRetTask.xQuantity = Convert.ToDouble(oReader["xQuantity"].ToString().Trim());
                xRetTask.xCompositionName = oReader["xCompositionName"].ToString().Trim();
                xRetTask.xDir = Convert.ToInt32(oReader["xDir"].ToString().Trim());
                xRetTask.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString().Trim());
                xRetTask.xRateOfExec = Convert.ToDouble(oReader["xRateOfExec"].ToString().Trim());
                xRetTask.xSTId = oReader["xSTId"].ToString().Trim();
                xRetTask.xL = Convert.ToDouble(oReader["xL"].ToString().Trim());
                xRetTask.xW = Convert.ToDouble(oReader["xW"].ToString().Trim());
                xRetTask.xD = Convert.ToDouble(oReader["xD"].ToString().Trim());
                xRetTask.xNo = Convert.ToDouble(oReader["xNo"].ToString().Trim());
                // Booleans are parsed from text. A bool value's text "True" or "False" parses,
                // while the empty text of a DBNull throws.
                xRetTask.xActive = Convert.ToBoolean(oReader["xActive"].ToString().Trim());
                xRetTask.xTReady = Convert.ToBoolean(oReader["xTReady"].ToString().Trim());
                xRetTask.xADateFrom = Convert.ToDouble(oReader["xADateFrom"].ToString().Trim());
                xRetTask.xADateTo = Convert.ToDouble(oReader["xADateTo"].ToString().Trim());
                xRetTask.xAQuantity = Convert.ToDouble(oReader["xAQuantity"].ToString().Trim());
                xRetTask.xALength = Convert.ToDouble(oReader["xALength"].ToString().Trim());
                // xFixedDuration is narrowed to Int16, so a value outside -32768..32767 throws an
                // overflow and the row fails.
                xRetTask.xFixedDuration = Convert.ToInt16(oReader["xFixedDuration"].ToString().Trim());
                xRetTask.xIsComplete = Convert.ToBoolean(oReader["xIsComplete"].ToString().Trim());
                xRetTask.xHasStarted = Convert.ToBoolean(oReader["xHasStarted"].ToString().Trim());
                xRetTask.xRemark = oReader["xRemark"].ToString().Trim();
                xRetTask.V1 = oReader["V1"].ToString().Trim();
                xRetTask.V2 = oReader["V2"].ToString().Trim();
                xRetTask.V3 = oReader["V3"].ToString().Trim();
                xRetTask.V4 = oReader["V4"].ToString().Trim();
                xRetTask.V5 = oReader["V5"].ToString().Trim();
                xRetTask.V6 = oReader["V6"].ToString().Trim();
                xRetTask.V7 = oReader["V7"].ToString().Trim();
                xRetTask.V8 = oReader["V8"].ToString().Trim();
                xRetTask.V9 = oReader["V9"].ToString().Trim();
                // xNo is only the target of the TryParse checks below. The values that are stored
                // are converted again from the trimmed text.
                int xNo = 0;

                // When xWDFrom doesn't parse as an int, the number comes from
                // CalenderDays.xGetWDNoFromDate on the xDateFrom text, with 0 as the second
                // argument. A DBNull gives empty text, so it takes this path. Example: "15" stores
                // 15, while DBNull stores whatever that call returns for xDateFrom. The initial 1
                // in xNo1 is always replaced, because an out argument must be assigned.
                if (oReader["xWDFrom"] == null || !int.TryParse(oReader["xWDFrom"].ToString(), out xNo))
                {
                    int xNo1 = 1;
                    CalenderDays.xGetWDNoFromDate(xRetTask.xDateFrom, 0, out xNo1);
                    xRetTask.xWDFrom = xNo1;
                }
                else
                {
                    xRetTask.xWDFrom = Convert.ToInt32(oReader["xWDFrom"].ToString().Trim());
                }

                // Same fallback for the end number, worked out from xDateTo instead of xDateFrom.
                if (oReader["xWDTo"] == null || !int.TryParse(oReader["xWDTo"].ToString(), out xNo))
                {
                    int xNo2 = 1;
                    CalenderDays.xGetWDNoFromDate(xRetTask.xDateTo, 0, out xNo2);
                    xRetTask.xWDTo = xNo2;
                }
                else
                {
                    xRetTask.xWDTo = Convert.ToInt32(oReader["xWDTo"].ToString().Trim());
                }
                // xMajor is the one column here compared against DBNull.Value. A null becomes
                // false instead of throwing as the other boolean columns would.
                if (oReader["xMajor"] != System.DBNull.Value)
                {
                    xRetTask.xMajor = Convert.ToBoolean(oReader["xMajor"].ToString());
                }
                else
                {
                    xRetTask.xMajor = false;
                }

                // Both link lists start empty, so CreateTaskLink can append to any task built here
                // without a null check.
                xRetTask.xParents = new List<LinkTask>();
                xRetTask.xTChildren = new List<LinkTask>();

                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Attaches one link row to tasks already in xLstTasks, so the tasks must be loaded first.
        /// The same LinkTask object goes into the xParents of the task whose xID equals TaskID. It
        /// also goes into the xTChildren of the task whose xID equals xParentTaskID. A change made
        /// through one list is therefore seen through the other.
        /// </summary>
        public static void CreateTaskLink(SqlDataReader oReader, List<Task> xLstTasks)
        {
            try
            {
                LinkTask xNew = new LinkTask();
                xNew.TaskID = oReader["TaskID"].ToString().Trim();
                // xID is read as Int16, so an ID above 32767 throws. Any error in this row shows
                // a message and the link is skipped, as in CreateTaskPlan.
                xNew.xID = Convert.ToInt16(oReader["xID"].ToString().Trim());
                xNew.xParentTaskID = oReader["xParentTaskID"].ToString().Trim();
                xNew.xLinkStyle = oReader["xLinkStyle"].ToString().Trim();
                xNew.xReqdStartDate = oReader["xReqdStartDate"].ToString().Trim();
                xNew.xReqdEndDate = oReader["xReqdEndDate"].ToString().Trim();
                xNew.xDelayDays = Convert.ToInt32(oReader["xDelayDays"].ToString().Trim());
                xNew.ExtLink = Convert.ToBoolean(oReader["ExtLink"].ToString().Trim());
                // Convert.ToChar needs exactly one character after trimming. An empty or longer
                // ParentType throws here.
                xNew.ParentType = Convert.ToChar(oReader["ParentType"].ToString().Trim());
                int xNo = 0;

                // Mirrors the task date fallback: a start number that doesn't parse as an int is
                // taken from CalenderDays.xGetWDNoFromDate on xReqdStartDate.
                if (oReader["xReqdStartWDNo"] == null || !int.TryParse(oReader["xReqdStartWDNo"].ToString(), out xNo))
                {
                    int xNo1 = 1;
                    CalenderDays.xGetWDNoFromDate(xNew.xReqdStartDate, 0, out xNo1);
                    xNew.xReqdStartWDNo = xNo1;
                }
                else
                {
                    xNew.xReqdStartWDNo = Convert.ToInt32(oReader["xReqdStartWDNo"].ToString().Trim());
                }

                // The end number falls back in the same way, using xReqdEndDate.
                if (oReader["xReqdEndWDNo"] == null || !int.TryParse(oReader["xReqdEndWDNo"].ToString(), out xNo))
                {
                    int xNo2 = 1;
                    CalenderDays.xGetWDNoFromDate(xNew.xReqdEndDate, 0, out xNo2);
                    xNew.xReqdEndWDNo = xNo2;
                }
                else
                {
                    xNew.xReqdEndWDNo = Convert.ToInt32(oReader["xReqdEndWDNo"].ToString().Trim());
                }


                // FindIndex returns the first match only, so if two tasks share an xID only the
                // first gets the link. Example: TaskID "T2" and xParentTaskID "T1" put the link in
                // T2.xParents and in T1.xTChildren.
                int xIndex = xLstTasks.FindIndex(p => p.xID == xNew.TaskID);
                if (xIndex > -1)
                {
                    xLstTasks[xIndex].xParents.Add(xNew);
                }

                // This lookup is separate from the one above. The parent side is still recorded
                // when the child task isn't in the list, and the reverse also holds. When neither
                // task is in the list, the link is kept nowhere.
                int xIndex1 = xLstTasks.FindIndex(p => p.xID == xNew.xParentTaskID);
                if (xIndex1 > -1)
                {
                    xLstTasks[xIndex1].xTChildren.Add(xNew);
                }

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Makes sure mLst has an entry for xPhaseID and then empties its task list. A missing
        /// phase gets a new MultiTask added to mLst before the clear. Any exception is swallowed,
        /// so the caller can't tell whether the clear happened.
        /// </summary>
        public static void xClear(string xPhaseID)
        {
            try
            {
                MultiTask xObj = mLst.Find(p => p.xPhaseID == xPhaseID);

                if (xObj == null)
                {
                    xObj = new MultiTask(xPhaseID);
                    mLst.Add(xObj);
                }

                xObj.xLstTask.Clear();
            }
            catch
            {
            }
        }
        #endregion

        #region Data Fetch
        /// <summary>
        /// Returns the phase IDs in mLst order, as a new list on each call.
        /// </summary>
        public static List<string> xGetPhases()
        {
            return mLst.Select(p => p.xPhaseID).ToList();
        }

        /// <summary>
        /// The "101" prefix splits mLst into two groups, here and in every delete method below.
        /// There is no catch, so a phase ID shorter than three characters throws
        /// ArgumentOutOfRangeException to the caller. The returned list is new, but it holds the
        /// same MultiTask objects as mLst.
        /// </summary>
        public static List<MultiTask> xGetListPlan()
        {
            return mLst.FindAll(p => p.xPhaseID.Substring(0, 3) == "101").ToList();
        }

        /// <summary>
        /// Returns the complement of xGetListPlan: every entry whose first three characters are not
        /// "101". Short IDs throw here in the same way.
        /// </summary>
        public static List<MultiTask> xGetListDPR()
        {
            return mLst.FindAll(p => p.xPhaseID.Substring(0, 3) != "101").ToList();
        }

        /// <summary>
        /// Replaces, rather than appends to, the task list of the phase. It stores the caller's
        /// list itself, so later changes to xLst show up in mLst. There is no prefix check, so
        /// "101" phases are accepted too. Once xObj was null, the second Find can only return the
        /// entry just added.
        /// </summary>
        public static void AddRangeDPR(string xPhaseID, List<Task> xLst)
        {
            MultiTask xObj = mLst.Find(p => p.xPhaseID == xPhaseID);
            if (xObj == null)
            {
                mLst.Add(new MultiTask(xPhaseID));
                xObj = mLst.Find(p => p.xPhaseID == xPhaseID);
            }
            xObj.xLstTask = xLst;
        }

        /// <summary>
        /// Replaces every "101" entry in mLst with the "101" entries of xLst. Entries of xLst with
        /// other prefixes are dropped, and other entries of mLst stay. Example: mLst {"1010A",
        /// "2000B"} and xLst {"1010C", "3000D"} give {"2000B", "1010C"}, because AddRange appends
        /// at the end. Errors are swallowed.
        /// </summary>
        public static void AddRangePlan(List<MultiTask> xLst)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID.Substring(0, 3) == "101");
                mLst.AddRange(xLst.FindAll(p => p.xPhaseID.Substring(0, 3) == "101"));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the distinct xDateFrom strings of the phase's tasks whose xItemID starts with
        /// xFlagLinOrNonLin. The match is exact string equality against one character, so a flag
        /// longer than one character never matches. The result is an empty list when the phase is
        /// missing or nothing matches. It is also empty when any task's empty xItemID makes
        /// Substring throw.
        /// </summary>
        public static List<string> xGetDistDates(string xPhaseID, string xFlagLinOrNonLin)
        {
            try
            {
                MultiTask xObj = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xObj == null)
                {
                    return new List<string>();
                }

                List<Task> xLstPh = xObj.xLstTask.FindAll(p => p.xItemID.Substring(0, 1) == xFlagLinOrNonLin).ToList();

                if (xLstPh.Count == 0)
                {
                    return new List<string>();
                }

                // Dates are compared as plain strings, so the same day written in two formats
                // counts twice. Example: items "L1", "L2" and "N1" with dates d1, d1 and d2, and
                // flag "L", give [d1].
                return xLstPh.Select(p => p.xDateFrom).Distinct().ToList();
            }
            catch
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// True only when the phase has an entry in mLst and that entry holds at least one task. A
        /// null task list throws inside the try and gives false.
        /// </summary>
        public static bool xPhDataExists(string xPhID)
        {
            List<Task> xLstPh = new List<Task>();
            try
            {
                MultiTask xObj = mLst.Find(p => p.xPhaseID == xPhID);
                if (xObj == null)
                {
                    return false;
                }

                if (xObj.xLstTask.Count == 0)
                {
                    return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region Single SweetSpot
        /// <summary>
        /// Deletes one task by xID. Phase IDs starting with "101" go to Del_Plan_Single and all
        /// others go to Del_DPR_Single. A false return from the delete skips the refresh. Any
        /// exception gives false, including Substring on a phase ID under three characters. Every
        /// Del_ method below follows this same shape.
        /// </summary>
        public static bool Del_Single(SqlConnection DBConn, string xPhaseID, string xID)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    if (!Del_Plan_Single(DBConn, xPhaseID, xID))
                    {
                        return false;
                    }
                }
                else
                {
                    if (!Del_DPR_Single(DBConn, xPhaseID, xID))
                    {
                        return false;
                    }
                }

                // The refresh runs only after the delete reports success, and it gets null as its
                // first argument. If the refresh throws, the method returns false even though the
                // delete step has already finished.
                Tasks.Refresh_Phase(null, xPhaseID);

                return true;

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The list form of Del_Single: every ID in xLstID goes to one Plan or DPR call chosen by
        /// the "101" prefix. Afterwards the whole phase is refreshed, as in the single case.
        /// </summary>
        public static bool Del_LstID(SqlConnection DBConn, string xPhaseID, List<string> xLstID)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    if (!Del_Plan_LstID(DBConn, xPhaseID, xLstID))
                    {
                        return false;
                    }
                }
                else
                {
                    if (!Del_DPR_LstID(DBConn, xPhaseID, xLstID))
                    {
                        return false;
                    }
                }

                Tasks.Refresh_Phase(null, xPhaseID);

                return true;

            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region SI_SWF
        /// <summary>
        /// Routes by the "101" prefix to the Plan or DPR SI_SWF delete with one item ID and one
        /// workflow ID. It passes the same four selection values to Tasks.Refresh_SI_SWF.
        /// </summary>
        public static bool Del_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    if (!Del_Plan_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID9))
                    {
                        return false;
                    }
                }
                else
                {
                    if (!Del_DPR_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID9))
                    {
                        return false;
                    }
                }

                Tasks.Refresh_SI_SWF(null, xPhaseID, xItemId9, xWFID9);

                return true;

            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region SI_MWF
        /// <summary>
        /// Same routing for one item ID with a list of workflow IDs. The identical list is handed
        /// to both the delete and Tasks.Refresh_SI_MWF.
        /// </summary>
        public static bool Del_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    if (!Del_Plan_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36))
                    {
                        return false;
                    }
                }
                else
                {
                    if (!Del_DPR_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36))
                    {
                        return false;
                    }
                }

                Tasks.Refresh_SI_MWF(null, xPhaseID, xItemID9, xLstWFID36);

                return true;

            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region SI_ALLWF
        /// <summary>
        /// Same routing for one item ID with no workflow filter. Only xPhaseID and xItemID9 reach
        /// the delete and the refresh.
        /// </summary>
        public static bool Del_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    if (!Del_Plan_SI_AllWF(DBConn, xPhaseID, xItemID9))
                    {
                        return false;
                    }
                }
                else
                {
                    if (!Del_DPR_SI_AllWF(DBConn, xPhaseID, xItemID9))
                    {
                        return false;
                    }
                }

                Tasks.Refresh_SI_AllWF(null, xPhaseID, xItemID9);

                return true;

            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region MI_SWF
        /// <summary>
        /// Same routing for a list of item IDs with a single workflow ID. The same list and ID go
        /// on to Tasks.Refresh_MI_SWF.
        /// </summary>
        public static bool Del_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, string xWFID36)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    if (!Del_Plan_MI_SWF(DBConn, xPhaseID, xLstItemId9, xWFID36))
                    {
                        return false;
                    }
                }
                else
                {
                    if (!Del_DPR_MI_SWF(DBConn, xPhaseID, xLstItemId9, xWFID36))
                    {
                        return false;
                    }
                }

                Tasks.Refresh_MI_SWF(null, xPhaseID, xLstItemId9, xWFID36);

                return true;

            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region MI_MWF
        /// <summary>
        /// Same routing for a list of item IDs combined with a list of workflow IDs. Both lists are
        /// passed unchanged to the delete and to Tasks.Refresh_MI_MWF.
        /// </summary>
        public static bool Del_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID36)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    if (!Del_Plan_MI_MWF(DBConn, xPhaseID, xLstItemId9, xLstWFID36))
                    {
                        return false;
                    }
                }
                else
                {
                    if (!Del_DPR_MI_MWF(DBConn, xPhaseID, xLstItemId9, xLstWFID36))
                    {
                        return false;
                    }
                }

                Tasks.Refresh_MI_MWF(null, xPhaseID, xLstItemId9, xLstWFID36);

                return true;

            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region MI_AllWF
        /// <summary>
        /// Same routing for a list of item IDs with no workflow filter. The refresh receives the
        /// same item list.
        /// </summary>
        public static bool Del_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    if (!Del_Plan_MI_AllWF(DBConn, xPhaseID, xLstItemId9))
                    {
                        return false;
                    }
                }
                else
                {
                    if (!Del_DPR_MI_AllWF(DBConn, xPhaseID, xLstItemId9))
                    {
                        return false;
                    }
                }

                Tasks.Refresh_MI_AllWF(null, xPhaseID, xLstItemId9);

                return true;

            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region AllI_SWF
        /// <summary>
        /// Same routing for one workflow ID with no item filter, followed by Tasks.Refresh_AllI_SWF
        /// with the same ID.
        /// </summary>
        public static bool Del_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    if (!Del_Plan_AllI_SWF(DBConn, xPhaseID, xWFID))
                    {
                        return false;
                    }
                }
                else
                {
                    if (!Del_DPR_AllI_SWF(DBConn, xPhaseID, xWFID))
                    {
                        return false;
                    }
                }

                Tasks.Refresh_AllI_SWF(null, xPhaseID, xWFID);

                return true;

            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region AllI_MWF
        /// <summary>
        /// Same routing for a list of workflow IDs with no item filter. The same list goes to
        /// Tasks.Refresh_AllI_MWF.
        /// </summary>
        public static bool Del_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    if (!Del_Plan_AllI_MWF(DBConn, xPhaseID, xLstWFID36))
                    {
                        return false;
                    }
                }
                else
                {
                    if (!Del_DPR_AllI_MWF(DBConn, xPhaseID, xLstWFID36))
                    {
                        return false;
                    }
                }

                Tasks.Refresh_AllI_MWF(null, xPhaseID, xLstWFID36);

                return true;

            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region AllI_AllWF
        /// <summary>
        /// Same routing with only the phase ID, followed by Tasks.Refresh_AllI_AllWF for that
        /// phase.
        /// </summary>
        public static bool Del_AllI_AllWF(SqlConnection DBConn, string xPhaseID)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    if (!Del_Plan_AllI_AllWF(DBConn, xPhaseID))
                    {
                        return false;
                    }
                }
                else
                {
                    if (!Del_DPR_AllI_AllWF(DBConn, xPhaseID))
                    {
                        return false;
                    }
                }

                Tasks.Refresh_AllI_AllWF(null, xPhaseID);

                return true;

            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region LinOrNonLin
        /// <summary>
        /// Same routing with a phase ID and xLinOrNonLin, which are passed as given to the delete
        /// and to Tasks.Refresh_LinOrNonLin.
        /// </summary>
        public static bool Del_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xLinOrNonLin)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    if (!Del_Plan_LinOrNonLin(DBConn, xPhaseID, xLinOrNonLin))
                    {
                        return false;
                    }
                }
                else
                {
                    if (!Del_DPR_LinOrNonLin(DBConn, xPhaseID, xLinOrNonLin))
                    {
                        return false;
                    }
                }

                Tasks.Refresh_LinOrNonLin(null, xPhaseID, xLinOrNonLin);

                return true;

            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region ALL_TASK
        /// <summary>
        /// Takes no phase, so there is no prefix routing: Del_Plan_All runs first and then
        /// Del_DPR_All. It returns true whenever neither call throws. If Del_Plan_All throws,
        /// Del_DPR_All is not reached. No Refresh call follows.
        /// </summary>
        public static bool Del_All(SqlConnection dbConn)
        {
            try
            {
                Del_Plan_All(dbConn);
                Del_DPR_All(dbConn);
                return true;

            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region DAY
        #region DAY_SI_SWF
        /// <summary>
        /// Day deletes accept only non-"101" phases. A "101" phase returns false at once, with no
        /// delete and no refresh. xDate is passed through unchanged to both the delete and the
        /// refresh. The Day methods below share this gate.
        /// </summary>
        public static bool Del_Day_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID, string xDate)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                else
                {
                    if (!Del_DPR_Day_SI_SWF(DBConn, xPhaseID, xItemID9, xWFID, xDate))
                    {
                        return false;
                    }
                }

                Tasks.Refresh_Day_SI_SWF(null, xPhaseID, xItemID9, xWFID, xDate);

                return true;

            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region DAY_SI_MWF
        /// <summary>
        /// Day form of SI_MWF. The same workflow list and date are handed to Del_DPR_Day_SI_MWF and
        /// to the refresh.
        /// </summary>
        public static bool Del_Day_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, string xDate)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                else
                {
                    if (!Del_DPR_Day_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xDate))
                    {
                        return false;
                    }
                }

                Tasks.Refresh_Day_SI_MWF(null, xPhaseID, xItemID9, xLstWFID36, xDate);

                return true;

            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region DAY_SI_AllWF
        /// <summary>
        /// Day form of SI_AllWF: one item ID and a date, with no workflow filter.
        /// </summary>
        public static bool Del_Day_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xDate)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                else
                {
                    if (!Del_DPR_Day_SI_AllWF(DBConn, xPhaseID, xItemID9, xDate))
                    {
                        return false;
                    }
                }

                Tasks.Refresh_Day_SI_AllWF(null, xPhaseID, xItemID9, xDate);

                return true;

            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region DAY_MI_SWF
        /// <summary>
        /// Day form of MI_SWF: a list of item IDs, one workflow ID and a date.
        /// </summary>
        public static bool Del_Day_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, string xWFID36, string xDate)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                else
                {
                    if (!Del_DPR_Day_MI_SWF(DBConn, xPhaseID, xLstItemId9, xWFID36, xDate))
                    {
                        return false;
                    }
                }

                Tasks.Refresh_Day_MI_SWF(null, xPhaseID, xLstItemId9, xWFID36, xDate);

                return true;

            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region DAY_MI_MWF
        /// <summary>
        /// Day form of MI_MWF: the item list, workflow list and date reach both calls unchanged.
        /// </summary>
        public static bool Del_Day_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID36, string xDate)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                else
                {
                    if (!Del_DPR_Day_MI_MWF(DBConn, xPhaseID, xLstItemId9, xLstWFID36, xDate))
                    {
                        return false;
                    }
                }

                Tasks.Refresh_Day_MI_MWF(null, xPhaseID, xLstItemId9, xLstWFID36, xDate);

                return true;

            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region DAY_MI_AllWF
        /// <summary>
        /// Day form of MI_AllWF: a list of item IDs and a date, with no workflow filter.
        /// </summary>
        public static bool Del_Day_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, string xDate)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                else
                {
                    if (!Del_DPR_Day_MI_AllWF(DBConn, xPhaseID, xLstItemId9, xDate))
                    {
                        return false;
                    }
                }

                Tasks.Refresh_Day_MI_AllWF(null, xPhaseID, xLstItemId9, xDate);

                return true;

            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region Day_AllI_SWF
        /// <summary>
        /// Day form of AllI_SWF: one workflow ID and a date, across all items.
        /// </summary>
        public static bool Del_Day_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID, string xDate)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                else
                {
                    if (!Del_DPR_Day_AllI_SWF(DBConn, xPhaseID, xWFID, xDate))
                    {
                        return false;
                    }
                }

                Tasks.Refresh_Day_AllI_SWF(null, xPhaseID, xWFID, xDate);

                return true;

            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region DAY_AllI_MWF
        /// <summary>
        /// Day form of AllI_MWF: a list of workflow IDs and a date, across all items.
        /// </summary>
        public static bool Del_Day_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xDate)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                else
                {
                    if (!Del_DPR_Day_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xDate))
                    {
                        return false;
                    }
                }

                Tasks.Refresh_Day_AllI_MWF(null, xPhaseID, xLstWFID36, xDate);

                return true;

            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region DAY_AllI_AllWF
        /// <summary>
        /// Day form of AllI_AllWF. Only the phase and the date narrow the delete.
        /// </summary>
        public static bool Del_Day_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xDate)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                else
                {
                    if (!Del_DPR_Day_AllI_AllWF(DBConn, xPhaseID, xDate))
                    {
                        return false;
                    }
                }

                Tasks.Refresh_Day_AllI_AllWF(null, xPhaseID, xDate);

                return true;

            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region DAY_LinOrNonLin
        /// <summary>
        /// The delete receives xDate before xLinOrNonLin, plus an empty fifth argument.
        /// Tasks.Refresh_Day_LinOrNonLin receives xLinOrNonLin before xDate. Keep these two
        /// argument orders apart when editing either call.
        /// </summary>
        public static bool Del_Day_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xDate, string xLinOrNonLin)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                else
                {
                    if (!Del_DPR_Day_LinOrNonLin(DBConn, xPhaseID, xDate, xLinOrNonLin, ""))
                    {
                        return false;
                    }
                }

                Tasks.Refresh_Day_LinOrNonLin(null, xPhaseID, xLinOrNonLin, xDate);

                return true;

            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region Day_Phase
        /// <summary>
        /// Day form for a whole phase: only the phase ID and the date are passed on. A "101" phase
        /// is refused like the other Day methods.
        /// </summary>
        public static bool Del_Day_Phase(SqlConnection DBConn, string xPhaseID, string xDate)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                else
                {
                    if (!Del_DPR_Day_Phase(DBConn, xPhaseID, xDate))
                    {
                        return false;
                    }
                }

                Tasks.Refresh_Day_Phase(null, xPhaseID, xDate);

                return true;

            }
            catch
            {
                return false;
            }
        }
        #endregion
        #endregion

        #region MONTF
        #region MONTH_SI_SWF
        /// <summary>
        /// Month deletes use the same gate as the Day ones: a "101" phase returns false with no
        /// delete and no refresh. xMonth is passed unchanged to both the DPR delete and the
        /// refresh.
        /// </summary>
        public static bool Del_Month_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID, string xMonth)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                else
                {
                    if (!Del_DPR_Month_SI_SWF(DBConn, xPhaseID, xItemID9, xWFID, xMonth))
                    {
                        return false;
                    }
                }

                Tasks.Refresh_Month_SI_SWF(null, xPhaseID, xItemID9, xWFID, xMonth);

                return true;

            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region Month_SI_MWF
        /// <summary>
        /// Month form of SI_MWF: one item ID, a list of workflow IDs and the month text.
        /// </summary>
        public static bool Del_Month_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, string xMonth)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                else
                {
                    if (!Del_DPR_Month_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xMonth))
                    {
                        return false;
                    }
                }

                Tasks.Refresh_Month_SI_MWF(null, xPhaseID, xItemID9, xLstWFID36, xMonth);

                return true;

            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region Month_SI_AllWF
        /// <summary>
        /// Month form of SI_AllWF: one item ID and the month, with no workflow filter.
        /// </summary>
        public static bool Del_Month_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xMonth)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                else
                {
                    if (!Del_DPR_Month_SI_AllWF(DBConn, xPhaseID, xItemID9, xMonth))
                    {
                        return false;
                    }
                }

                Tasks.Refresh_Month_SI_AllWF(null, xPhaseID, xItemID9, xMonth);

                return true;

            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region Month_MI_SWF
        /// <summary>
        /// Month form of MI_SWF: a list of item IDs, one workflow ID and the month. It returns true
        /// only after both the DPR delete and Tasks.Refresh_Month_MI_SWF complete without error.
        /// </summary>
        public static bool Del_Month_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, string xWFID36, string xMonth)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                else
                {
                    if (!Del_DPR_Month_MI_SWF(DBConn, xPhaseID, xLstItemId9, xWFID36, xMonth))
                    {
                        return false;
                    }
                }

                Tasks.Refresh_Month_MI_SWF(null, xPhaseID, xLstItemId9, xWFID36, xMonth);

                return true;

            }
            catch
            {
                return false;
            }
        }
        #endregion
        #endregion
    }
}
