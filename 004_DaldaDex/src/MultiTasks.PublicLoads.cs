/*
 * Deletes, loads and uploads task records through static entry points that pick a storage path
 * from the first three characters of the phase id. A prefix of "101" selects the DL_Plan_ and
 * UL_Plan_ helpers; any other prefix selects the DL_DPR_, UL_DPR_ and Del_DPR_ helpers. Every
 * month delete, and the day, per-user, time-stamp and most month queries, turn a "101" phase away
 * without a query. Each method wraps its work in a catch-all, so failures show up only as false,
 * an empty List<Task> or a fresh Task. Deletes and uploads end with a matching Tasks.Refresh_
 * call, with null as its first argument, after the storage call returns.
 */
using GarbeNo;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Windows.Forms;
using DrareRel;


namespace DaldaDex
{
    public partial class MultiTasks
    {
        /// <summary>
        /// 刪除某月的多工項的多工作流
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xLstItemId9"></param>
        /// <param name="xLstWFID36"></param>
        /// <param name="xMonth"></param>
        /// <returns></returns>
        public static bool Del_Month_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID36, string xMonth)
        {
            // The catch-all also covers the Substring check. A null xPhaseID throws
            // NullReferenceException and an id shorter than three characters throws
            // ArgumentOutOfRangeException. Both end as false, the same result as a refused phase
            // or a failed delete, so a caller cannot tell these cases apart from the return value.
            try
            {
                // Month deletes are never run for a "101" phase. For example "101XYZ" returns
                // false before any database work, while "102XYZ" goes on to Del_DPR_Month_MI_MWF
                // with the same arguments.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                // The refresh is skipped when the delete reports false. The Tasks side is only
                // touched after Del_DPR_Month_MI_MWF has returned true.
                if (!Del_DPR_Month_MI_MWF(DBConn, xPhaseID, xLstItemId9, xLstWFID36, xMonth))
                {
                    return false;
                }
                // Refresh gets null instead of DBConn, plus the same item list, workflow list and
                // month as the delete. If it throws, the method returns false even though the
                // delete has already completed.
                Tasks.Refresh_Month_MI_MWF(null, xPhaseID, xLstItemId9, xLstWFID36, xMonth);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 删除某月的某些多工项的多工作流，每个多工项为所有的工作流
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xLstItemId9"></param>
        /// <param name="xMonth"></param>
        /// <returns></returns>
        public static bool Del_Month_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, string xMonth)
        {
            // Keeps the same order as Del_Month_MI_MWF: prefix guard, then delete, then refresh. A
            // failure at any step becomes false.
            try
            {
                // A "101" phase is refused here as well, so no Plan-side month delete exists for
                // any item selection.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                // No workflow list is passed, so the delete covers every workflow of the listed
                // items within xMonth.
                if (!Del_DPR_Month_MI_AllWF(DBConn, xPhaseID, xLstItemId9, xMonth))
                {
                    return false;
                }
                // Reached only on a true delete result. The refresh's own return value is not
                // read, so true here means the delete succeeded and the refresh did not throw.
                Tasks.Refresh_Month_MI_AllWF(null, xPhaseID, xLstItemId9, xMonth);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 删除某月的所有单工项的某单工作流
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xWFID"></param>
        /// <param name="xMonth"></param>
        /// <returns></returns>
        public static bool Del_Month_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID, string xMonth)
        {
            // Single-workflow, all-items variant of the month delete, with the same three-step
            // order and the same failure mapping to false.
            try
            {
                // The same "101" refusal as the other month deletes, checked before the connection
                // is used.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                // Only a workflow id is given, no item list, so the delete spans that one workflow
                // across all items of the month.
                if (!Del_DPR_Month_AllI_SWF(DBConn, xPhaseID, xWFID, xMonth))
                {
                    return false;
                }
                // The refresh mirrors the delete's selection exactly (phase, workflow, month), so
                // the refreshed slice matches what was removed.
                Tasks.Refresh_Month_AllI_SWF(null, xPhaseID, xWFID, xMonth);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 删除某月的所有单工项的多工作流
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xLstWFID36"></param>
        /// <param name="xMonth"></param>
        /// <returns></returns>
        public static bool Del_Month_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xMonth)
        {
            // Multi-workflow, all-items variant, following the same guard-delete-refresh sequence.
            try
            {
                // Returns false for "101" phases before xLstWFID36 is looked at, so the list's
                // contents never matter for them.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                // The workflow list goes to the delete unchanged. It is not checked here, so null
                // or empty handling belongs to Del_DPR_Month_AllI_MWF or surfaces as false through
                // the catch.
                if (!Del_DPR_Month_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xMonth))
                {
                    return false;
                }
                // The refresh receives the same list instance as the delete, so changing that list
                // between the two calls would make them disagree.
                Tasks.Refresh_Month_AllI_MWF(null, xPhaseID, xLstWFID36, xMonth);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 刪除某月的所有単工项所有的単工作流
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xMonth"></param>
        /// <returns></returns>
        public static bool Del_Month_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xMonth)
        {
            // Broadest item-and-workflow delete for one month, keyed only by phase and month.
            try
            {
                // The prefix guard applies even though no item or workflow filter is given.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                // Every item and every workflow of the phase for xMonth is covered by this one
                // delete call.
                if (!Del_DPR_Month_AllI_AllWF(DBConn, xPhaseID, xMonth))
                {
                    return false;
                }
                // The refresh is also month-wide for the phase, matching the delete's scope.
                Tasks.Refresh_Month_AllI_AllWF(null, xPhaseID, xMonth);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 刪除某月的某种工作类型的数据
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xMonth"></param>
        /// <param name="xLinOrNonLin"></param>
        /// <returns></returns>
        public static bool Del_Month_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xMonth, string xLinOrNonLin)
        {
            // Deletes one work-type slice of a month, with the same refusal, success check and
            // refresh order as the deletes above.
            try
            {
                // A "101" phase gives false without reaching the database.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                // The delete takes xMonth before xLinOrNonLin.
                if (!Del_DPR_Month_LinOrNonLin(DBConn, xPhaseID, xMonth, xLinOrNonLin))
                {
                    return false;
                }
                // Refresh_Month_LinOrNonLin takes xLinOrNonLin before xMonth, the reverse of the
                // delete's order. Both are strings, so a swap would still compile; keep each
                // call's own order when editing.
                Tasks.Refresh_Month_LinOrNonLin(null, xPhaseID, xLinOrNonLin, xMonth);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 刪除某月的某个项目下的所有类型的数据
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xMonth"></param>
        /// <returns></returns>
        public static bool Del_Month_Phase(SqlConnection DBConn, string xPhaseID, string xMonth)
        {
            // Deletes a whole month of one phase, the widest phase-scoped delete here.
            try
            {
                // The same "101" refusal as every other month delete in this file.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                // Only phase and month are passed, so no item, workflow or work-type filter
                // narrows the delete.
                if (!Del_DPR_Month_Phase(DBConn, xPhaseID, xMonth))
                {
                    return false;
                }
                // The refresh runs for the same phase and month only after the delete returned
                // true.
                Tasks.Refresh_Month_Phase(null, xPhaseID, xMonth);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        ///  获得某个单工项某个工作流的任务集
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xItemId9"></param>
        /// <param name="xWFID69"></param>
        /// <returns></returns>
        public static List<Task> DL_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID69)
        {
            // Loads tasks for one item and one workflow. Unlike the deletes, a "101" prefix is not
            // refused here; it is routed to a different loader.
            try
            {
                // For example "101AB" calls DL_Plan_SI_SWF and "205AB" calls DL_DPR_SI_SWF. Both
                // loaders receive the identical argument list.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return DL_Plan_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID69);
                }
                return DL_DPR_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID69);
            }
            catch
            {
                // Any exception, including one from a null or too-short xPhaseID, yields a new
                // empty list. Callers can iterate the result without a null check, but cannot tell
                // a failure from an empty result.
                return new List<Task>();
            }
        }
        /// <summary>
        ///  获得某个单工项一定工作流的任务集
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xItemID9"></param>
        /// <param name="xLstWFID36"></param>
        /// <returns></returns>
        public static List<Task> DL_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36)
        {
            // One item with a list of workflows, routed by prefix the same way as DL_SI_SWF.
            try
            {
                // The workflow list is passed through unchanged. Null or empty handling is left to
                // DL_Plan_SI_MWF and DL_DPR_SI_MWF, or ends in the empty list from the catch.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return DL_Plan_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36);
                }
                return DL_DPR_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得一个单工项下面的所有工作流的任务集合
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xItemID9"></param>
        /// <returns></returns>
        public static List<Task> DL_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9)
        {
            // Loads every workflow of one item. Only the phase id decides Plan versus DPR.
            try
            {
                // No workflow argument exists here, so each loader receives just the connection,
                // phase id and item id.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return DL_Plan_SI_AllWF(DBConn, xPhaseID, xItemID9);
                }
                return DL_DPR_SI_AllWF(DBConn, xPhaseID, xItemID9);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得多个单工项的一种工作流的任务集
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xLstItemId9"></param>
        /// <param name="xWFID36"></param>
        /// <returns></returns>
        public static List<Task> DL_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, string xWFID36)
        {
            // Many items, one workflow, routed by the same three-character prefix test.
            try
            {
                // The item list is passed as given to whichever loader is chosen; nothing here
                // copies, sorts or deduplicates it.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return DL_Plan_MI_SWF(DBConn, xPhaseID, xLstItemId9, xWFID36);
                }
                return DL_DPR_MI_SWF(DBConn, xPhaseID, xLstItemId9, xWFID36);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得多个单工项的一定工作流的任务集
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xLstItemId9"></param>
        /// <param name="xLstWFID36"></param>
        /// <returns></returns>
        public static List<Task> DL_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID36)
        {
            // Many items crossed with many workflows. This is the only two-list load in this file
            // without a date or month.
            try
            {
                // Both lists reach the chosen loader unchanged. If either loader throws, the
                // caller sees an empty list.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return DL_Plan_MI_MWF(DBConn, xPhaseID, xLstItemId9, xLstWFID36);
                }
                return DL_DPR_MI_MWF(DBConn, xPhaseID, xLstItemId9, xLstWFID36);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        ///获得多工项的所有工作流的任务集
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xLstItemId9"></param>
        /// <returns></returns>
        public static List<Task> DL_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9)
        {
            // All workflows of the listed items, routed by prefix.
            try
            {
                // A "101" phase reads through DL_Plan_MI_AllWF; all others read through
                // DL_DPR_MI_AllWF.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return DL_Plan_MI_AllWF(DBConn, xPhaseID, xLstItemId9);
                }
                return DL_DPR_MI_AllWF(DBConn, xPhaseID, xLstItemId9);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得所有单工项的一种工作流的任务集 
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xWFID"></param>
        /// <returns></returns>
        public static List<Task> DL_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID)
        {
            // One workflow across all items of the phase.
            try
            {
                // The routing test is repeated in every method instead of being stored, so each
                // call re-reads the first three characters of xPhaseID.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return DL_Plan_AllI_SWF(DBConn, xPhaseID, xWFID);
                }
                return DL_DPR_AllI_SWF(DBConn, xPhaseID, xWFID);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得所有单工项的一定工作流的任务集 
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xLstWFID36"></param>
        /// <returns></returns>
        public static List<Task> DL_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36)
        {
            // A set of workflows across all items, routed by prefix.
            try
            {
                // The workflow list is not inspected here; its use is entirely up to the chosen
                // loader.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return DL_Plan_AllI_MWF(DBConn, xPhaseID, xLstWFID36);
                }
                return DL_DPR_AllI_MWF(DBConn, xPhaseID, xLstWFID36);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        ///获得所有单工项的所有工作流的任务集
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <returns></returns>
        public static List<Task> DL_AllI_AllWF(SqlConnection DBConn, string xPhaseID)
        {
            // Every item and workflow of the phase, with no further filter.
            try
            {
                // A "101" phase goes to DL_Plan_AllI_AllWF, otherwise DL_DPR_AllI_AllWF.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return DL_Plan_AllI_AllWF(DBConn, xPhaseID);
                }
                return DL_DPR_AllI_AllWF(DBConn, xPhaseID);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得所有项目的所有类型下面的某月指定月的数据表
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xMonth"></param>
        /// <returns></returns>
        public static List<Task> DL_Month_AllPhase(SqlConnection DBConn, string xMonth)
        {
            // Takes no phase id, so there is no prefix check and no Plan path. Only exceptions
            // thrown by the DPR loader reach the catch.
            try
            {
                // The month string is forwarded unchanged; any format handling happens inside
                // DL_DPR_Month_AllPhase.
                return DL_DPR_Month_AllPhase(DBConn, xMonth);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得单个任务
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xID"></param>
        /// <returns></returns>
        public static Task DL_Single(SqlConnection DBConn, string xPhaseID, string xID)
        {
            // Loads one task by id, routed by the phase prefix.
            try
            {
                // The id goes to DL_Plan_Single for "101" phases and to DL_DPR_Single for all
                // others.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return DL_Plan_Single(DBConn, xPhaseID, xID);
                }
                return DL_DPR_Single(DBConn, xPhaseID, xID);
            }
            catch
            {
                // On failure a newly constructed Task comes back instead of null. A caller testing
                // for null will not see the error and has to look at the Task's fields instead.
                return new Task();
            }
        }
        /// <summary>
        /// 获得任务集合
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xLstID"></param>
        /// <returns></returns>
        public static List<Task> DL_LstId(SqlConnection DBConn, string xPhaseID, List<string> xLstID)
        {
            // Loads the tasks named in xLstID from one phase.
            try
            {
                // Routing follows the same prefix rule. The id list itself is not checked for
                // null, empty or duplicate entries here.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return DL_Plan_LstID(DBConn, xPhaseID, xLstID);
                }
                return DL_DPR_LstID(DBConn, xPhaseID, xLstID);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得一种工作类型的任务集合
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xLinOrNonLin"></param>
        /// <returns></returns>
        public static List<Task> DL_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xLinOrNonLin)
        {
            // Loads one work type of a phase.
            try
            {
                // A "101" phase reads through DL_Plan_LinOrNonLin, any other through
                // DL_DPR_LinOrNonLin, with xLinOrNonLin passed unchanged.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return DL_Plan_LinOrNonLin(DBConn, xPhaseID, xLinOrNonLin);
                }
                return DL_DPR_LinOrNonLin(DBConn, xPhaseID, xLinOrNonLin);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得某个Phase的某个用户的任务Tsk集
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xUserID"></param>
        /// <returns></returns>
        public static List<Task> DL_Phase_User(SqlConnection DBConn, string xPhaseID, string xUserID)
        {
            // Per-user load for one phase.
            try
            {
                // A "101" phase gets an empty list without a query, because no Plan loader is
                // called for per-user data. An empty result can therefore also mean the phase had
                // this prefix.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                return DL_DPR_Phase_User(DBConn, xPhaseID, xUserID);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得某个Phase的全部任务Tsk集
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <returns></returns>
        public static List<Task> DL_Phase(SqlConnection DBConn, string xPhaseID)
        {
            // Loads every task of a phase through the prefix routing.
            try
            {
                // "101" phases read via DL_Plan_Phase and others via DL_DPR_Phase, with only the
                // connection and phase id.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return DL_Plan_Phase(DBConn, xPhaseID);
                }
                return DL_DPR_Phase(DBConn, xPhaseID);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得某个Phase的全部任务Tsk集
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xLinNonLin"></param>
        /// <returns></returns>
        public static List<Task> DL_Phase(SqlConnection DBConn, string xPhaseID, string xLinNonLin)
        {
            // This overload calls DL_Plan_Phase or DL_DPR_Phase with only the connection and phase
            // id, exactly as the two-argument DL_Phase does.
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return DL_Plan_Phase(DBConn, xPhaseID);
                }
                return DL_DPR_Phase(DBConn, xPhaseID);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得所有的任务
        /// </summary>
        /// <param name="DBConn"></param>
        /// <returns></returns>
        public static bool DL_All(SqlConnection DBConn)
        {
            // Loads both sides with no phase filter, Plan first and DPR second.
            try
            {
                // If DL_Plan_All throws, DL_DPR_All is never reached and the method returns false.
                DL_Plan_All(DBConn);
                DL_DPR_All(DBConn);
                // Whatever the two loaders return is discarded, so true means only that neither of
                // them threw.
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 获得上传的任务时间戳
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xTimeStamp"></param>
        /// <returns></returns>
        public static List<Task> DL_TimeStamp(SqlConnection DBConn, string xPhaseID, string xTimeStamp)
        {
            // Load filtered by an upload time stamp.
            try
            {
                // A "101" phase returns an empty list with no query; only the DPR side is read for
                // time stamps.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                // xTimeStamp is forwarded as a string unchanged; its format is not checked here.
                return DL_DPR_TimeStamp(DBConn, xPhaseID, xTimeStamp);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得Day表
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xDate"></param>
        /// <param name="xItemId9"></param>
        /// <param name="xWFID"></param>
        /// <returns></returns>
        public static List<Task> DL_Day_SI_SWF(SqlConnection DBConn, string xPhaseID, string xDate, string xItemId9, string xWFID)
        {
            // Each phase-scoped Day_ load in this file returns an empty list for "101" phases
            // without touching the database, so only DPR day data is ever read.
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                // xDate is forwarded as given. A date the loader cannot handle surfaces only if
                // DL_DPR_Day_SI_SWF throws, and then as an empty list.
                return DL_DPR_Day_SI_SWF(DBConn, xPhaseID, xDate, xItemId9, xWFID);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得Day表
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xDate"></param>
        /// <param name="xItemId9"></param>
        /// <param name="xLstWFID36"></param>
        /// <returns></returns>
        public static List<Task> DL_Day_SI_MWF(SqlConnection DBConn, string xPhaseID, string xDate, string xItemId9, List<string> xLstWFID36)
        {
            // Day load for one item and several workflows; the same "101" short-circuit applies.
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                // The workflow list and the date both pass through unchanged to the DPR day
                // loader.
                return DL_DPR_Day_SI_MWF(DBConn, xPhaseID, xDate, xItemId9, xLstWFID36);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得Day表
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xDate"></param>
        /// <param name="xItemId9"></param>
        /// <returns></returns>
        public static List<Task> DL_Day_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xDate, string xItemId9)
        {
            // Day load for every workflow of one item.
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                // Only phase, date and item id are forwarded; no workflow filter is applied at
                // this level.
                return DL_DPR_Day_SI_AllWF(DBConn, xPhaseID, xDate, xItemId9);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得Day表
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xDate"></param>
        /// <param name="xLstItemID9"></param>
        /// <param name="xWFID"></param>
        /// <returns></returns>
        public static List<Task> DL_Day_MI_SWF(SqlConnection DBConn, string xPhaseID, string xDate, List<string> xLstItemID9, string xWFID)
        {
            // Day load for several items and one workflow.
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                // The item list reaches DL_DPR_Day_MI_SWF as the same instance the caller passed
                // in.
                return DL_DPR_Day_MI_SWF(DBConn, xPhaseID, xDate, xLstItemID9, xWFID);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得Day表
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xDate"></param>
        /// <param name="xLstItemID9"></param>
        /// <param name="xLstWFID36"></param>
        /// <returns></returns>
        public static List<Task> DL_Day_MI_MWF(SqlConnection DBConn, string xPhaseID, string xDate, List<string> xLstItemID9, List<string> xLstWFID36)
        {
            // Day load crossing an item list with a workflow list.
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                // Neither list is checked here, so an exception from either one inside the loader
                // becomes an empty list.
                return DL_DPR_Day_MI_MWF(DBConn, xPhaseID, xDate, xLstItemID9, xLstWFID36);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得Day表
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xDate"></param>
        /// <param name="xLstItemID9"></param>
        /// <returns></returns>
        public static List<Task> DL_Day_MI_AllWF(SqlConnection DBConn, string xPhaseID, string xDate, List<string> xLstItemID9)
        {
            // Day load for all workflows of the listed items.
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                // Forwards phase, date and item list only.
                return DL_DPR_Day_MI_AllWF(DBConn, xPhaseID, xDate, xLstItemID9);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得Day表
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xDate"></param>
        /// <param name="xWFID"></param>
        /// <returns></returns>
        public static List<Task> DL_Day_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xDate, string xWFID)
        {
            // Day load for one workflow across all items.
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                // The workflow id is passed as given; no item filter applies.
                return DL_DPR_Day_AllI_SWF(DBConn, xPhaseID, xDate, xWFID);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得Day表
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xDate"></param>
        /// <param name="xLstWFID"></param>
        /// <returns></returns>
        public static List<Task> DL_Day_AllI_MWF(SqlConnection DBConn, string xPhaseID, string xDate, List<string> xLstWFID)
        {
            // Day load for a workflow list across all items.
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                // xLstWFID is forwarded unchanged to the DPR day loader.
                return DL_DPR_Day_AllI_MWF(DBConn, xPhaseID, xDate, xLstWFID);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得Day表
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xDate"></param>
        /// <returns></returns>
        public static List<Task> DL_Day_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xDate)
        {
            // Day load for all items and workflows of the phase.
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                // Phase and date are the only filters applied.
                return DL_DPR_Day_AllI_AllWF(DBConn, xPhaseID, xDate);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得Day表
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xDate"></param>
        /// <param name="xLinOrNonLin"></param>
        /// <returns></returns>
        public static List<Task> DL_Day_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xDate, string xLinOrNonLin)
        {
            // Day load for one work type.
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                // xDate comes before xLinOrNonLin here, matching this method's own parameter
                // order.
                return DL_DPR_Day_LinOrNonLin(DBConn, xPhaseID, xDate, xLinOrNonLin);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得Day表
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xDate"></param>
        /// <returns></returns>
        public static List<Task> DL_Day_Phase(SqlConnection DBConn, string xPhaseID, string xDate)
        {
            // Day load for the whole phase.
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                // A non-"101" phase reads every day record of the phase for xDate through the DPR
                // loader.
                return DL_DPR_Day_Phase(DBConn, xPhaseID, xDate);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得Day表
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xDate"></param>
        /// <returns></returns>
        public static List<Task> DL_Day_AllPhase(SqlConnection DBConn, string xDate)
        {
            // Like DL_Month_AllPhase, this takes no phase id, so there is no prefix check and no
            // Plan path.
            try
            {
                // Only an exception from DL_DPR_Day_AllPhase leads to the empty-list fallback.
                return DL_DPR_Day_AllPhase(DBConn, xDate);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得月份表
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xMonth"></param>
        /// <param name="xItemId9"></param>
        /// <param name="xWFID3"></param>
        /// <returns></returns>
        public static List<Task> DL_Month_SI_SWF(SqlConnection DBConn, string xPhaseID, string xMonth, string xItemId9, string xWFID3)
        {
            // Each month load from here through DL_Month_LinOrNonLin returns an empty list for
            // "101" phases; DL_Month_Phase further down is the only month load with a Plan path.
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                // Month, item and workflow are forwarded in the same order as this method's
                // parameters.
                return DL_DPR_Month_SI_SWF(DBConn, xPhaseID, xMonth, xItemId9, xWFID3);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得月份表
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xMonth"></param>
        /// <param name="xItemId9"></param>
        /// <param name="xLstWFID36"></param>
        /// <returns></returns>
        public static List<Task> DL_Month_SI_MWF(SqlConnection DBConn, string xPhaseID, string xMonth, string xItemId9, List<string> xLstWFID36)
        {
            // Month load for one item and several workflows.
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                // The workflow list passes through unchanged.
                return DL_DPR_Month_SI_MWF(DBConn, xPhaseID, xMonth, xItemId9, xLstWFID36);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得月份表
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xMonth"></param>
        /// <param name="xItemId9"></param>
        /// <returns></returns>
        public static List<Task> DL_Month_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xMonth, string xItemId9)
        {
            // Month load for every workflow of one item.
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                // Only phase, month and item id narrow this query.
                return DL_DPR_Month_SI_AllWF(DBConn, xPhaseID, xMonth, xItemId9); 
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得月份表
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xMonth"></param>
        /// <param name="xLstItemID9"></param>
        /// <param name="xWFID"></param>
        /// <returns></returns>
        public static List<Task> DL_Month_MI_SWF(SqlConnection DBConn, string xPhaseID, string xMonth, List<string> xLstItemID9, string xWFID)
        {
            // Month load for several items and one workflow.
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                // The item list is handed to the DPR month loader as given.
                return DL_DPR_Month_MI_SWF(DBConn, xPhaseID, xMonth, xLstItemID9, xWFID);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得月份表
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xMonth"></param>
        /// <param name="xLstItemID9"></param>
        /// <param name="xLstWFID36"></param>
        /// <returns></returns>
        public static List<Task> DL_Month_MI_MWF(SqlConnection DBConn, string xPhaseID, string xMonth, List<string> xLstItemID9, List<string> xLstWFID36)
        {
            // Month load crossing items with workflows.
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                // Both lists reach DL_DPR_Month_MI_MWF unchanged; failures inside it become an
                // empty list.
                return DL_DPR_Month_MI_MWF(DBConn, xPhaseID, xMonth, xLstItemID9, xLstWFID36);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得月份表
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xMonth"></param>
        /// <param name="xLstItemID9"></param>
        /// <returns></returns>
        public static List<Task> DL_Month_MI_AllWF(SqlConnection DBConn, string xPhaseID, string xMonth, List<string> xLstItemID9)
        {
            // Month load for all workflows of the listed items.
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                // Forwards phase, month and item list.
                return DL_DPR_Month_MI_AllWF(DBConn, xPhaseID, xMonth, xLstItemID9);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得月份表
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xMonth"></param>
        /// <param name="xWFID"></param>
        /// <returns></returns>
        public static List<Task> DL_Month_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xMonth, string xWFID)
        {
            // Month load for one workflow across all items.
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                // The workflow id is forwarded without an item filter.
                return DL_DPR_Month_AllI_SWF(DBConn, xPhaseID, xMonth, xWFID);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得月份表
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xMonth"></param>
        /// <param name="xLstWFID36"></param>
        /// <returns></returns>
        public static List<Task> DL_Month_AllI_MWF(SqlConnection DBConn, string xPhaseID, string xMonth, List<string> xLstWFID36)
        {
            // Month load for a workflow list across all items.
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                // xLstWFID36 reaches the loader unchanged.
                return DL_DPR_Month_AllI_MWF(DBConn, xPhaseID, xMonth, xLstWFID36);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得月份表
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xMonth"></param>
        /// <returns></returns>
        public static List<Task> DL_Month_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xMonth)
        {
            // Month load for all items and workflows of the phase.
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                // Phase and month are the only filters.
                return DL_DPR_Month_AllI_AllWF(DBConn, xPhaseID, xMonth);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得月份表
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xMonth"></param>
        /// <param name="xLinOrNonLin"></param>
        /// <returns></returns>
        public static List<Task> DL_Month_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xMonth, string xLinOrNonLin)
        {
            // Month load for one work type.
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                // xMonth precedes xLinOrNonLin in this load call, unlike in
                // Refresh_Month_LinOrNonLin above.
                return DL_DPR_Month_LinOrNonLin(DBConn, xPhaseID, xMonth, xLinOrNonLin);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 获得月份表
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xMonth"></param>
        /// <returns></returns>
        public static List<Task> DL_Month_Phase(SqlConnection DBConn, string xPhaseID, string xMonth)
        {
            // Month load for a whole phase, with routing on both sides.
            try
            {
                // This is the only month method in the file with a Plan path: a "101" phase loads
                // via DL_Plan_Month_Phase instead of getting an empty list.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return DL_Plan_Month_Phase(DBConn, xPhaseID, xMonth);
                }
                return DL_DPR_Month_Phase(DBConn, xPhaseID, xMonth);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// 更新单条任务
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xNew"></param>
        /// <returns></returns>
        public static bool UL_Single(SqlConnection DBConn, string xPhaseID, Task xNew)
        {
            // Writes one task and then refreshes. The refresh scope depends on which side the
            // phase belongs to.
            try
            {
                // The upload helpers' results are not read; only an exception stops the refresh
                // and turns the result into false.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    UL_Plan_Single(DBConn, xPhaseID, xNew);
                    // The Plan side refreshes just the single task identified by xNew.xID.
                    Tasks.Refresh_Single(null, xPhaseID, xNew.xID);
                }
                else
                {
                    UL_DPR_Single(DBConn, xPhaseID, xNew);
                    // The DPR side refreshes more broadly, reloading all workflows of the item in
                    // xNew.xItemID. A null xNew ends in false by this point at the latest, once
                    // its field is read.
                    Tasks.Refresh_SI_AllWF(null, xPhaseID, xNew.xItemID);
                }
                // True means the upload and the refresh both returned without throwing.
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 更新批量任务
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xLstNew"></param>
        /// <returns></returns>
        public static bool UL_Lst(SqlConnection DBConn, string xPhaseID, List<Task> xLstNew)
        {
            // Uploads a batch, then refreshes the entire phase.
            try
            {
                // Plan versus DPR upload is chosen by prefix, but the refresh below runs for both.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    UL_Plan_Lst(DBConn, xPhaseID, xLstNew);
                }
                else
                {
                    UL_DPR_Lst(DBConn, xPhaseID, xLstNew);
                }
                // The refresh covers the whole phase regardless of which tasks were in xLstNew, so
                // even a small batch causes a phase-wide refresh.
                Tasks.Refresh_Phase(null, xPhaseID);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 更新单工项单工作流的数据
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xItemId9"></param>
        /// <param name="xWFID36"></param>
        /// <param name="xLstNew"></param>
        /// <returns></returns>
        public static bool UL_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, List<Task> xLstNew)
        {
            // Uploads one item's one workflow, then refreshes exactly that slice.
            try
            {
                // Unlike the deletes, a "101" phase is uploaded through the Plan helper rather
                // than refused.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    UL_Plan_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xLstNew);
                }
                else
                {
                    UL_DPR_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xLstNew);
                }
                // The refresh is keyed by the item and workflow arguments, not by the contents of
                // xLstNew. Tasks in the list outside that slice are not covered by this refresh.
                Tasks.Refresh_SI_SWF(null, xPhaseID, xItemId9, xWFID36);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 更新单工项多工作流的数据
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xItemID9"></param>
        /// <param name="xLstWFID36"></param>
        /// <param name="xLstNew"></param>
        /// <returns></returns>
        public static bool UL_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, List<Task> xLstNew)
        {
            // Uploads one item across a workflow list.
            try
            {
                // Both helpers get the same workflow list and task list.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    UL_Plan_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xLstNew);
                }
                else
                {
                    UL_DPR_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xLstNew);
                }
                // The refresh reuses the caller's workflow list, so it covers the same workflows
                // the upload was given.
                Tasks.Refresh_SI_MWF(null,xPhaseID,xItemID9,xLstWFID36); 
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 更新单工项所有工作流的数据
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xItemID9"></param>
        /// <param name="xLstNew"></param>
        /// <returns></returns>
        public static bool UL_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<Task> xLstNew)
        {
            // Uploads all workflows of one item.
            try
            {
                // The choice between UL_Plan_SI_AllWF and UL_DPR_SI_AllWF rests only on the phase
                // prefix.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    UL_Plan_SI_AllWF(DBConn, xPhaseID, xItemID9, xLstNew);
                }
                else
                {
                    UL_DPR_SI_AllWF(DBConn, xPhaseID, xItemID9, xLstNew);
                }
                // The refresh is item-wide, matching the upload's scope.
                Tasks.Refresh_SI_AllWF(null,xPhaseID,xItemID9); 
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 更新多项单工作流的任务
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xLstItemId9"></param>
        /// <param name="xWFID36"></param>
        /// <param name="xLstNew"></param>
        /// <returns></returns>
        public static bool UL_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, string xWFID36, List<Task> xLstNew)
        {
            // Uploads one workflow for several items.
            try
            {
                // The item list and the task list are passed through unchanged to the chosen
                // helper.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    UL_Plan_MI_SWF(DBConn, xPhaseID, xLstItemId9, xWFID36, xLstNew);
                }
                else
                {
                    UL_DPR_MI_SWF(DBConn, xPhaseID, xLstItemId9, xWFID36, xLstNew);
                }
                // The refresh covers the listed items for xWFID36 only.
                Tasks.Refresh_MI_SWF(null,xPhaseID, xLstItemId9, xWFID36); 
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 更新多项多工作流的任务
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xLstItemId9"></param>
        /// <param name="xLstWFID36"></param>
        /// <param name="xLstNew"></param>
        /// <returns></returns>
        public static bool UL_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID36, List<Task> xLstNew)
        {
            // Uploads several items crossed with several workflows.
            try
            {
                // Both lists go to the helper as given; a throw there skips the refresh and yields
                // false.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    UL_Plan_MI_MWF(DBConn, xPhaseID, xLstItemId9, xLstWFID36, xLstNew);
                }
                else
                {
                    UL_DPR_MI_MWF(DBConn, xPhaseID, xLstItemId9, xLstWFID36, xLstNew);
                }
                // The refresh uses the same two lists, so its scope equals the upload's selection.
                Tasks.Refresh_MI_MWF(null,xPhaseID, xLstItemId9, xLstWFID36); 
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 更新多项所有工作流的任务
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xLstItemId9"></param>
        /// <param name="xLstNew"></param>
        /// <returns></returns>
        public static bool UL_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, List<Task> xLstNew)
        {
            // Uploads all workflows of several items.
            try
            {
                // Routing is by prefix, as in every upload here.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    UL_Plan_MI_AllWF(DBConn, xPhaseID, xLstItemId9, xLstNew);
                }
                else
                {
                    UL_DPR_MI_AllWF(DBConn, xPhaseID, xLstItemId9, xLstNew);
                }
                // An item-list-wide refresh over all workflows follows the upload.
                Tasks.Refresh_MI_AllWF(null,xPhaseID, xLstItemId9); 
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 更新所有项单工作流的任务
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xWFID9"></param>
        /// <param name="xLstNew"></param>
        /// <returns></returns>
        public static bool UL_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID9, List<Task> xLstNew)
        {
            // Uploads one workflow across all items of the phase.
            try
            {
                // A "101" phase writes through UL_Plan_AllI_SWF, any other through
                // UL_DPR_AllI_SWF.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    UL_Plan_AllI_SWF(DBConn, xPhaseID, xWFID9, xLstNew);
                }
                else
                {
                    UL_DPR_AllI_SWF(DBConn, xPhaseID, xWFID9, xLstNew);
                }
                // The refresh covers that workflow for every item, mirroring the upload's scope.
                Tasks.Refresh_AllI_SWF(null,xPhaseID, xWFID9); 
                // The result reports only that nothing threw; the helpers' own outcomes are not
                // read.
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
