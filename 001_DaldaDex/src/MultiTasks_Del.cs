/*
 * Deletes plan and DPR records, including day-, month- and STID9-scoped variants, in two steps:
 * first a DBDel_* helper runs on the given SqlConnection, and then, only if that helper returns
 * true, the matching MTDel_* helper runs with the same filter values but without the connection.
 * Every method wraps both steps in a try with a bare catch, so an exception from either step
 * reaches the caller as false. A false result does not say which step stopped, and the database
 * rows may already be gone when the second step fails. The connection is never opened, closed or
 * disposed here, so its lifetime stays with the caller.
 */
using Microsoft.Data.SqlClient;

using System.Collections.Generic;


namespace DaldaDex
{
    public partial class MultiTasks
    {
        #region 计划的条件删除

        #region 单条信息删除

        /// <summary>
        /// Removes one plan record named by xID under xPhaseID. The database helper runs first, and
        /// MTDel_Single runs only after it returns true. xID is forwarded unchanged to both steps
        /// and is not checked for null or empty here, so the helpers decide how such input is
        /// handled; any exception they throw comes back as false.
        /// </summary>
        private static bool Del_Plan_Single(SqlConnection DBConn, string xPhaseID, string xID)
        {
            try
            {
                // Checking the database result first means the second step never runs for a
                // deletion the database step did not report as done.
                if (!DBDel_Plan_Single(DBConn, xPhaseID, xID))
                {
                    return false;
                }

                // The second step's boolean becomes the method's result, so true needs both steps
                // to succeed. A false here arrives after the database delete has already
                // completed.
                return MTDel_Single(xPhaseID, xID);
            }
            catch
            {
                // This bare catch also traps exceptions thrown by MTDel_Single, so after a throw
                // the caller cannot tell whether the database rows were removed.
                return false;
            }
        }

        #endregion 单条信息删除

        #region 根据ID列表删除

        /// <summary>
        /// DB中根据ID列表批量删除计划
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xLstID"></param>
        /// <returns></returns>
        private static bool Del_Plan_LstID(SqlConnection DBConn, string xPhaseID, List<string> xLstID)
        {
            // The same List<string> reference goes to both steps; it is not copied here. If the
            // database helper changes the list, MTDel_LstID receives the changed list. For
            // example, with xLstID holding "a" and "b", both helpers get that two-element list in
            // that order.
            try
            {
                if (!DBDel_Plan_Lst(DBConn, xPhaseID, xLstID))
                {
                    return false;
                }

                // The whole ID list goes to the second step in one call; this wrapper does not
                // loop per ID.
                return MTDel_LstID(xPhaseID, xLstID);
            }
            catch
            {
                return false;
            }
        }
        #endregion 根据ID列表删除

        #region 单个零件单个工序

        /// <summary>
        /// 单个零件的单个工序批量删除
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xItemId69">Item9</param>
        /// <param name="xWFID69">工序ID</param>
        /// <returns>True</returns>
        private static bool Del_Plan_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId69, string xWFID69)
        {
            // xItemId69 and xWFID69 pass through without validation or trimming, so all matching
            // rules live in DBDel_Plan_SI_SWF and MTDel_SI_SWF. Both are plain strings, so the
            // compiler would not catch swapped arguments.
            try
            {
                if (!DBDel_Plan_SI_SWF(DBConn, xPhaseID, xItemId69, xWFID69))
                {
                    return false;
                }

                // MTDel_SI_SWF is also the second step of Del_DPR_SI_SWF. Changing its signature
                // or behaviour therefore affects DPR deletions as well.
                return MTDel_SI_SWF(xPhaseID, xItemId69, xWFID69);
            }
            catch
            {
                return false;
            }
        }

        #endregion 单个零件单个工序

        #region 单个零件多个工序

        /// <summary>
        /// 单个零件的多个工序批量删除
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xItemID69">Item9</param>
        /// <param name="xLstWFID69">工序列表</param>
        /// <returns>True</returns>
        private static bool Del_Plan_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID69, List<string> xLstWFID69)
        {
            // One item with a list of process IDs. An empty or null xLstWFID69 is not rejected
            // here, so its effect depends on the two helpers, and an exception they raise on it
            // comes back as false.
            try
            {
                if (!DBDel_Plan_SI_MWF(DBConn, xPhaseID, xItemID69, xLstWFID69))
                {
                    return false;
                }

                // Runs only after DBDel_Plan_SI_MWF returned true, and its boolean is returned
                // unchanged.
                return MTDel_SI_MWF(xPhaseID, xItemID69, xLstWFID69);
            }
            catch
            {
                return false;
            }
        }

        #endregion 单个零件多个工序

        #region 单个零件所有工序

        /// <summary>
        /// 删除单个零件的所有计划
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xItemID">零件ID</param>
        /// <returns>True</returns>
        private static bool Del_Plan_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID)
        {
            // Unlike the SI_SWF and SI_MWF variants, no process filter is passed. Both steps
            // receive only the phase and the item ID.
            try
            {
                if (!DBDel_Plan_SI_AllWF(DBConn, xPhaseID, xItemID))
                {
                    return false;
                }

                // Shared with Del_DPR_SI_AllWF, which uses the same helper with the same argument
                // shape.
                return MTDel_SI_AllWF(xPhaseID, xItemID);
            }
            catch
            {
                return false;
            }
        }

        #endregion 单个零件所有工序

        #region 多个零件单个工序

        /// <summary>
        /// 多个零件的单个工序批量删除
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xLstItemId69">Item9列表</param>
        /// <param name="xWFID36">工序ID</param>
        /// <returns>True</returns>
        private static bool Del_Plan_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36)
        {
            // Many items with one process: xLstItemId69 and xWFID36 go unchanged to both steps,
            // the database step first.
            try
            {
                if (!DBDel_Plan_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36))
                {
                    return false;
                }

                // The list reference passed here is the one the database step already received, so
                // the second step sees the list in whatever state the database helper left it.
                return MTDel_MI_SWF(xPhaseID, xLstItemId69, xWFID36);
            }
            catch
            {
                return false;
            }
        }

        #endregion 多个零件单个工序

        #region 多个零件多个工序

        /// <summary>
        /// 多个零件的多个工序批量删除
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xLstItemId69">零件列表</param>
        /// <param name="xLstWFID36">工序列表</param>
        /// <returns>True</returns>
        private static bool Del_Plan_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69,
                                            List<string> xLstWFID36)
        {
            // The item list and the process list are forwarded as two separate arguments. Nothing
            // here pairs them or compares their lengths, so DBDel_Plan_MI_MWF and MTDel_MI_MWF
            // decide how they combine. A two-item, three-process call reaches both helpers as
            // exactly those two lists.
            try
            {
                if (!DBDel_Plan_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36))
                {
                    return false;
                }

                // The result of this step is returned directly, so a false means the database step
                // has already returned true.
                return MTDel_MI_MWF(xPhaseID, xLstItemId69, xLstWFID36);
            }
            catch
            {
                return false;
            }
        }

        #endregion 多个零件多个工序

        #region 多个零件所有工序

        /// <summary>
        /// 删除多个零件的所有工序
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xLstItemId69">零件列表</param>
        /// <returns>True</returns>
        private static bool Del_Plan_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69)
        {
            // Deletes all processes for the listed items: apart from the phase, only the item list
            // narrows the deletion.
            try
            {
                if (!DBDel_Plan_MI_AllWF(DBConn, xPhaseID, xLstItemId69))
                {
                    return false;
                }

                // Called only when the database step succeeded, so true means both steps accepted
                // the same item list.
                return MTDel_MI_AllWF(xPhaseID, xLstItemId69);
            }
            catch
            {
                return false;
            }
        }

        #endregion 多个零件所有工序

        #region 所有零件单个工序

        /// <summary>
        /// 删除所有零件的单个工序
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xWFID">工序ID</param>
        /// <returns>True</returns>
        private static bool Del_Plan_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID)
        {
            // Deletes one process across all items: xWFID is the only filter besides xPhaseID.
            try
            {
                if (!DBDel_Plan_AllI_SWF(DBConn, xPhaseID, xWFID))
                {
                    return false;
                }

                // MTDel_AllI_SWF is also used by Del_DPR_AllI_SWF, so both record kinds depend on
                // its behaviour.
                return MTDel_AllI_SWF(xPhaseID, xWFID);
            }
            catch
            {
                return false;
            }
        }

        #endregion 所有零件单个工序

        #region 所有零件多个工序

        /// <summary>
        /// 所有零件的多个工序批量删除
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xLstWFID36">工序列表</param>
        /// <returns>True</returns>
        private static bool Del_Plan_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36)
        {
            // Deletes several processes across all items; the process list is the only narrowing
            // argument besides the phase.
            try
            {
                if (!DBDel_Plan_AllI_MWF(DBConn, xPhaseID, xLstWFID36))
                {
                    return false;
                }

                return MTDel_AllI_MWF(xPhaseID, xLstWFID36);
            }
            catch
            {
                return false;
            }
        }

        #endregion 所有零件多个工序

        #region 所有零件所有工序

        /// <summary>
        /// 删除所有零件的所有工序
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <returns>True</returns>
        private static bool Del_Plan_AllI_AllWF(SqlConnection DBConn, string xPhaseID)
        {
            // The widest conditional plan deletion: only xPhaseID is passed, so every plan the
            // helpers match under that phase is targeted.
            try
            {
                if (!DBDel_Plan_AllI_AllWF(DBConn, xPhaseID))
                {
                    return false;
                }
                // Only runs after the database step returned true. There is no blank line before
                // it, but control flow is identical to the other methods.
                return MTDel_AllI_AllWF(xPhaseID);
            }
            catch
            {
                return false;
            }
        }

        #endregion 所有零件所有工序

        #region 线上/线下计划
        /// <summary>
        /// 批量删除线上/线下的人工计划
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xLinOrNonLin">线上/线下</param>
        /// <returns>True</returns>
        public static bool Del_Plan_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xLinOrNonLin)
        {
            // The only public conditional plan deletion in this file. xLinOrNonLin is forwarded as
            // a plain string to both steps without checking its value, so whatever values the
            // helpers accept or reject are decided there.
            try
            {
                if (!DBDel_Plan_LinOrNonLin(DBConn, xPhaseID, xLinOrNonLin))
                {
                    return false;
                }

                // MTDel_LinOrNonLin is shared with Del_DPR_LinOrNonLin and takes the same phase
                // and flag arguments.
                return MTDel_LinOrNonLin(xPhaseID, xLinOrNonLin);
            }
            catch
            {
                return false;
            }
        } 
        #endregion 线上/线下计划

        #endregion 计划的条件删除

        #region 计划的全部删除

        /// <summary>
        /// 删除所有机台的计划
        /// </summary>
        /// <param name="dbConn"></param>
        /// <returns></returns>
        public static bool Del_Plan_All(SqlConnection dbConn)
        {
            // Takes no phase or filter, so the database helper receives only the connection.
            try
            {
                if (!DBDel_Plan_All(dbConn))
                {
                    return false;
                }

                // The boolean that MTDelAll returns is not read here. Once it finishes without
                // throwing, the method reports true, so success rests on the database step and the
                // absence of exceptions. Del_DPR_All instead returns MTDelAll's result. The string
                // argument is "Plan" here and "DPR" there.
                MTDelAll("Plan");
                return true;
            }
            catch
            {
                // An exception from either DBDel_Plan_All or MTDelAll ends up here and becomes
                // false.
                return false;
            }
        }

        #endregion 计划的全部删除

        #region DPR的条件删除

        #region 单条信息删除

        /// <summary>
        /// Only the database helper differs from Del_Plan_Single. The second step calls the same
        /// MTDel_Single with the same two arguments, so that helper receives nothing telling it
        /// whether a plan or a DPR record is meant.
        /// </summary>
        private static bool Del_DPR_Single(SqlConnection DBConn, string xPhaseID, string xID)
        {
            try
            {
                if (!DBDel_DPR_Single(DBConn, xPhaseID, xID))
                {
                    return false;
                }

                // Returned as-is, so true requires both the DPR database delete and MTDel_Single
                // to succeed.
                return MTDel_Single(xPhaseID, xID);
            }
            catch
            {
                return false;
            }
        }

        #endregion 单条信息删除

        #region 根据ID列表删除

        /// <summary>
        /// DB中根据ID列表批量删除DPR
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xLstID"></param>
        /// <returns></returns>
        private static bool Del_DPR_LstID(SqlConnection DBConn, string xPhaseID, List<string> xLstID)
        {
            // The database step receives the full ID list first. MTDel_LstID, shared with
            // Del_Plan_LstID, runs only if the database step returned true.
            try
            {
                if (!DBDel_DPR_LstID(DBConn, xPhaseID, xLstID))
                {
                    return false;
                }

                return MTDel_LstID(xPhaseID, xLstID);
            }
            catch
            {
                // Swallows any exception from either step; callers see only false.
                return false;
            }
        }
        #endregion 根据ID列表删除

        #region 单个零件单个工序

        /// <summary>
        /// 单个零件的单个工序批量删除
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xItemId9">Item9</param>
        /// <param name="xWFID36">工序ID</param>
        /// <returns>True</returns>
        private static bool Del_DPR_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36)
        {
            // Forwards xItemId9 and xWFID36 in the same positions as the plan variant. Since all
            // three are strings, the argument order must be kept by hand.
            try
            {
                if (!DBDel_DPR_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36))
                {
                    return false;
                }

                // Shares MTDel_SI_SWF with Del_Plan_SI_SWF; the DPR-specific work happens only in
                // DBDel_DPR_SI_SWF.
                return MTDel_SI_SWF(xPhaseID, xItemId9, xWFID36);
            }
            catch
            {
                return false;
            }
        }

        #endregion 单个零件单个工序

        #region 单个零件多个工序

        /// <summary>
        /// 单个零件的多个工序批量删除
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xItemID9">Item9</param>
        /// <param name="xLstWFID36">工序列表</param>
        /// <returns>True</returns>
        private static bool Del_DPR_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36)
        {
            // One item with several processes, with the same two-step order. The process list
            // reference reaches both helpers unchanged.
            try
            {
                if (!DBDel_DPR_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36))
                {
                    return false;
                }

                // Evaluated only after a true from DBDel_DPR_SI_MWF, and its result is the
                // method's result.
                return MTDel_SI_MWF(xPhaseID, xItemID9, xLstWFID36);
            }
            catch
            {
                return false;
            }
        }

        #endregion 单个零件多个工序

        #region 单个零件的所有工序

        /// <summary>
        /// 删除单个零件的所有工序
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xItemID9">Item9</param>
        /// <returns>True</returns>
        private static bool Del_DPR_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9)
        {
            // Drops the process filter, so both steps get only the phase and xItemID9.
            try
            {
                if (!DBDel_DPR_SI_AllWF(DBConn, xPhaseID, xItemID9))
                {
                    return false;
                }

                // Same second step as Del_Plan_SI_AllWF.
                return MTDel_SI_AllWF(xPhaseID, xItemID9);
            }
            catch
            {
                return false;
            }
        }

        #endregion 单个零件的所有工序

        #region 多个零件单个工序

        /// <summary>
        /// 多个零件的单个工序批量删除
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xLstItemID9">Item9列表</param>
        /// <param name="xWFID36">工序ID</param>
        /// <returns>True</returns>
        private static bool Del_DPR_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID36)
        {
            // Many items with one process; a null or empty xLstItemID9 is passed on without a
            // check.
            try
            {
                if (!DBDel_DPR_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID36))
                {
                    return false;
                }

                // Called with the same list reference the database step received.
                return MTDel_MI_SWF(xPhaseID, xLstItemID9, xWFID36);
            }
            catch
            {
                return false;
            }
        }

        #endregion 多个零件单个工序

        #region 多个零件多个工序

        /// <summary>
        /// 多个零件的多个工序批量删除
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xLstItemID9">零件列表</param>
        /// <param name="xLstWFID36">工序列表</param>
        /// <returns>True</returns>
        private static bool Del_DPR_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9,
                                           List<string> xLstWFID36)
        {
            // The two lists go to both helpers as separate arguments, and this method imposes no
            // rule on how they relate.
            try
            {
                if (!DBDel_DPR_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36))
                {
                    return false;
                }

                // A false here follows a database delete that already reported success.
                return MTDel_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36);
            }
            catch
            {
                return false;
            }
        }

        #endregion 多个零件多个工序

        #region 多个零件所有工序

        /// <summary>
        /// 删除多个零件的所有工序
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xLstItemID9">零件列表</param>
        /// <returns>True</returns>
        private static bool Del_DPR_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9)
        {
            // The item list is the only narrowing value besides the phase.
            try
            {
                if (!DBDel_DPR_MI_AllWF(DBConn, xPhaseID, xLstItemID9))
                {
                    return false;
                }

                // Shared with Del_Plan_MI_AllWF.
                return MTDel_MI_AllWF(xPhaseID, xLstItemID9);
            }
            catch
            {
                return false;
            }
        }

        #endregion 多个零件所有工序

        #region 所有零件单个工序

        /// <summary>
        /// 所有零件的单个工序批量删除
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xWFID">工序ID</param>
        /// <returns>True</returns>
        private static bool Del_DPR_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID)
        {
            // Deletes one process across all items for the phase, database first.
            try
            {
                if (!DBDel_DPR_AllI_SWF(DBConn, xPhaseID, xWFID))
                {
                    return false;
                }

                // Runs only when the database step returned true.
                return MTDel_AllI_SWF(xPhaseID, xWFID);
            }
            catch
            {
                return false;
            }
        }

        #endregion 所有零件单个工序

        #region 所有零件多个工序

        /// <summary>
        /// 所有零件的多个工序批量删除
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xLstWFID">工序列表</param>
        /// <returns>True</returns>
        private static bool Del_DPR_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID)
        {
            // xLstWFID goes to both steps; no element-level handling happens in this wrapper.
            try
            {
                if (!DBDel_DPR_AllI_MWF(DBConn, xPhaseID, xLstWFID))
                {
                    return false;
                }

                // Shared with Del_Plan_AllI_MWF.
                return MTDel_AllI_MWF(xPhaseID, xLstWFID);
            }
            catch
            {
                return false;
            }
        }

        #endregion 所有零件多个工序

        #region 所有零件所有工序

        /// <summary>
        /// 删除所有零件的所有工序
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <returns>True</returns>
        private static bool Del_DPR_AllI_AllWF(SqlConnection DBConn, string xPhaseID)
        {
            // Only xPhaseID is forwarded, so this targets all DPR rows that the helpers match
            // under the phase.
            try
            {
                if (!DBDel_DPR_AllI_AllWF(DBConn, xPhaseID))
                {
                    return false;
                }

                // Shares MTDel_AllI_AllWF with Del_Plan_AllI_AllWF.
                return MTDel_AllI_AllWF(xPhaseID);
            }
            catch
            {
                return false;
            }
        }

        #endregion 所有零件所有工序

        #region 线上/线下的所有所有

        /// <summary>
        /// 批量删除线上/线下所有的DPR
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机编号</param>
        /// <param name="xLinOrNonLin">线上/线下</param>
        /// <returns></returns>
        private static bool Del_DPR_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xLinOrNonLin)
        {
            // Forwards the flag string unchecked to both steps, in the same order as
            // Del_Plan_LinOrNonLin, but this variant is private.
            try
            {
                if (!DBDel_DPR_LinOrNonLin(DBConn, xPhaseID, xLinOrNonLin))
                {
                    return false;
                }

                // Shares MTDel_LinOrNonLin with the public plan variant.
                return MTDel_LinOrNonLin(xPhaseID, xLinOrNonLin);
            }
            catch
            {
                return false;
            }
        }

        #endregion 线上/线下的所有所有

        #region 机台的DPR全部删除

        /// <summary>
        /// 删除交换机的DPR
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <returns>True</returns>
        private static bool Del_DPR_Phase(SqlConnection DBConn, string xPhaseID)
        {
            // Deletes every DPR under one phase: DBDel_DPR_Phase first, then MTDel_Phase, with
            // only the phase as filter.
            try
            {
                if (!DBDel_DPR_Phase(DBConn, xPhaseID))
                {
                    return false;
                }

                // The result of MTDel_Phase is returned unchanged.
                return MTDel_Phase(xPhaseID);
            }
            catch
            {
                return false;
            }
        }

        #endregion 机台的DPR全部删除

        #endregion DPR的条件删除

        #region DPR的全部删除

        /// <summary>
        /// 删除所有机台的DPR
        /// </summary>
        /// <param name="dbConn"></param>
        /// <returns></returns>
        public static bool Del_DPR_All(SqlConnection dbConn)
        {
            // The database step gets only the connection, with no phase or other filter.
            try
            {
                if (!DBDel_DPR_All(dbConn))
                {
                    return false;
                }

                // Unlike Del_Plan_All, this returns MTDelAll's boolean, so a false from the second
                // step reaches the caller even though the database rows are already deleted.
                return MTDelAll("DPR");
            }
            catch
            {
                return false;
            }
        }

        #endregion DPR的全部删除

        #region DPR_Day的条件删除

        #region 日单个零件单个工序批量删除

        /// <summary>
        /// 日单个零件的单个工序批量删除
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xItemID9">Item9</param>
        /// <param name="xWFID">工序ID</param>
        /// <returns>True</returns>
        private static bool Del_DPR_Day_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID, string xDate)
        {
            // Day-scoped variant: xDate is an extra trailing argument passed to both steps as an
            // unparsed string. Any format rule is enforced, if at all, by the helpers.
            try
            {
                if (!DBDel_DPR_Day_SI_SWF(DBConn, xPhaseID, xItemID9, xWFID, xDate))
                {
                    return false;
                }

                // Uses the day-specific MTDel_Day_SI_SWF rather than the undated MTDel_SI_SWF,
                // with xDate as its last argument.
                return MTDel_Day_SI_SWF(xPhaseID, xItemID9, xWFID, xDate);
            }
            catch
            {
                return false;
            }
        }

        #endregion 日单个零件单个工序批量删除

        #region 日单个零件多个工序批量删除

        /// <summary>
        /// 日单个零件的多个工序批量删除
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xItemID9">Item9</param>
        /// <param name="xLstWFID36">工序列表</param>
        /// <returns>True</returns>
        private static bool Del_DPR_Day_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, string xDate)
        {
            // One item with several processes for one day; all four filter values reach both steps
            // in the same order.
            try
            {
                if (!DBDel_DPR_Day_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xDate))
                {
                    return false;
                }

                // The result is returned only after DBDel_DPR_Day_SI_MWF succeeded.
                return MTDel_Day_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xDate);
            }
            catch
            {
                return false;
            }
        }

        #endregion 日单个零件多个工序批量删除

        #region 日单个零件的所有工序

        /// <summary>
        /// 日删除单个零件的所有工序
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xItemID9">Item9</param>
        /// <returns>True</returns>
        private static bool Del_DPR_Day_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xDate)
        {
            // No process filter: item and date narrow the deletion within the phase.
            try
            {
                if (!DBDel_DPR_Day_SI_AllWF(DBConn, xPhaseID, xItemID9, xDate))
                {
                    return false;
                }

                // Shares the argument order phase, item, date with the database call.
                return MTDel_Day_SI_AllWF(xPhaseID, xItemID9, xDate);
            }
            catch
            {
                return false;
            }
        }

        #endregion 日单个零件的所有工序

        #region 日多个零件单个工序批量删除

        /// <summary>
        /// 日多个零件的单个工序批量删除
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xLstItemID9">Item9列表</param>
        /// <param name="xWFID36">工序ID</param>
        /// <returns>True</returns>
        private static bool Del_DPR_Day_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID36, string xDate)
        {
            // Several items with one process for one day. The three string arguments and the list
            // are positional, so their order must match the helper signatures.
            try
            {
                if (!DBDel_DPR_Day_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID36, xDate))
                {
                    return false;
                }

                // The same list reference the database step received.
                return MTDel_Day_MI_SWF(xPhaseID, xLstItemID9, xWFID36, xDate);
            }
            catch
            {
                return false;
            }
        }

        #endregion 日多个零件单个工序批量删除

        #region 日多个零件多个工序批量删除

        /// <summary>
        /// 日多个零件的多个工序批量删除
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xLstItemID9">零件列表</param>
        /// <param name="xLstWFID36">工序列表</param>
        /// <returns>True</returns>
        private static bool Del_DPR_Day_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9,
                                               List<string> xLstWFID36, string xDate)
        {
            // Two lists plus a date are forwarded; nothing here relates the lists to each other.
            try
            {
                if (!DBDel_DPR_Day_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xDate))
                {
                    return false;
                }

                // A false here still follows a completed database delete.
                return MTDel_Day_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xDate);
            }
            catch
            {
                return false;
            }
        }

        #endregion 日多个零件多个工序批量删除

        #region 日多个零件的所有工序

        /// <summary>
        /// 日删除多个零件的所有工序
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xLstItemID9">零件列表</param>
        /// <returns>True</returns>
        private static bool Del_DPR_Day_MI_AllWF(SqlConnection DBConn, string xPhaseID,
                                                 List<string> xLstItemID9, string xDate)
        {
            // All processes of the listed items on one day.
            try
            {
                if (!DBDel_DPR_Day_MI_AllWF(DBConn, xPhaseID, xLstItemID9, xDate))
                {
                    return false;
                }

                // Called only after the database step returned true.
                return MTDel_Day_MI_AllWF(xPhaseID, xLstItemID9, xDate);
            }
            catch
            {
                return false;
            }
        }

        #endregion 日多个零件的所有工序

        #region 日所有零件单个工序批量删除

        /// <summary>
        /// 日所有零件的单个工序批量删除
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xWFID">工序ID</param>
        /// <returns>True</returns>
        private static bool Del_DPR_Day_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID, string xDate)
        {
            // One process across all items on one day.
            try
            {
                if (!DBDel_DPR_Day_AllI_SWF(DBConn, xPhaseID, xWFID, xDate))
                {
                    return false;
                }

                // Its boolean becomes the method's result.
                return MTDel_Day_AllI_SWF(xPhaseID, xWFID, xDate);
            }
            catch
            {
                return false;
            }
        }

        #endregion 日所有零件单个工序批量删除

        #region 日所有零件多个工序批量删除

        /// <summary>
        /// 日所有零件的多个工序批量删除
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xLstWFID">工序列表</param>
        /// <returns>True</returns>
        private static bool Del_DPR_Day_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID, string xDate)
        {
            // Several processes across all items on one day.
            try
            {
                if (!DBDel_DPR_Day_AllI_MWF(DBConn, xPhaseID, xLstWFID, xDate))
                {
                    return false;
                }

                // Runs only when DBDel_DPR_Day_AllI_MWF returned true.
                return MTDel_Day_AllI_MWF(xPhaseID, xLstWFID, xDate);
            }
            catch
            {
                return false;
            }
        }

        #endregion 日所有零件多个工序批量删除

        #region 日所有零件所有工序

        /// <summary>
        /// 日删除所有零件的所有工序
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <returns>True</returns>
        private static bool Del_DPR_Day_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xDate)
        {
            // Only phase and date narrow this deletion.
            try
            {
                if (!DBDel_DPR_Day_AllI_AllWF(DBConn, xPhaseID, xDate))
                {
                    return false;
                }

                // The day-specific second step, with phase and date.
                return MTDel_Day_AllI_AllWF(xPhaseID, xDate);
            }
            catch
            {
                return false;
            }
        }

        #endregion 日所有零件所有工序

        #region 线上/线下的日DPR批量删除
        /// <summary>
        /// 线上/线下的批量日DPR批量删除
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机编号</param>
        /// <param name="xDate">日期</param>
        /// <param name="xLinOrNonLin">线上/线下</param>
        /// <param name="xUserID">操作人</param>
        /// <returns></returns>
        private static bool Del_DPR_Day_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xDate, string xLinOrNonLin, string xUserID)
        {
            // Argument order is phase, date, flag, user for the database call and phase, date,
            // flag for the second call. All are strings, so swapping date and flag would compile
            // without warning.
            try
            {
                // xUserID goes only to the database step. MTDel_Day_LinOrNonLin never receives it,
                // so the user ID has no effect on the second step.
                if (!DBDel_DPR_Day_LinOrNonLin(DBConn, xPhaseID, xDate, xLinOrNonLin, xUserID))
                {
                    return false;
                }

                // Returned unchanged; a false here comes after the database delete already
                // succeeded.
                return MTDel_Day_LinOrNonLin(xPhaseID, xDate, xLinOrNonLin);
            }
            catch
            {
                return false;
            }
        } 
        #endregion 线上/线下的日DPR批量删除

        #region 日交换机的DPR全部删除

        /// <summary>
        /// 日删除交换机的DPR
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <returns>True</returns>
        private static bool Del_DPR_Day_Phase(SqlConnection DBConn, string xPhaseID, string xDate)
        {
            // Deletes all DPR for one phase on one day: phase and date are the only filters.
            try
            {
                if (!DBDel_DPR_Day_Phase(DBConn, xPhaseID, xDate))
                {
                    return false;
                }

                // Runs only when DBDel_DPR_Day_Phase returned true.
                return MTDel_Day_Phase(xPhaseID, xDate);
            }
            catch
            {
                return false;
            }
        }

        #endregion 日交换机的DPR全部删除

        #endregion DPR_Day的条件删除

        #region DPR_Month的条件删除

        #region 月单个零件单个工序批量删除

        /// <summary>
        /// 月单个零件的单个工序批量删除
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xItemID9">Item9</param>
        /// <param name="xWFID">工序</param>
        /// <param name="xMonth">月份</param>
        /// <returns>True</returns>
        private static bool Del_DPR_Month_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID, string xMonth)
        {
            // Month-scoped variant: xMonth takes the place of xDate as the trailing string
            // argument to both steps, with no parsing here.
            try
            {
                if (!DBDel_DPR_Month_SI_SWF(DBConn, xPhaseID, xItemID9, xWFID, xMonth))
                {
                    return false;
                }

                // Uses the month-specific second step with the same argument order as the database
                // call.
                return MTDel_Month_SI_SWF(xPhaseID, xItemID9, xWFID, xMonth);
            }
            catch
            {
                return false;
            }
        }

        #endregion 月单个零件单个工序批量删除

        #region 月单个零件多个工序批量删除

        /// <summary>
        /// 月单个零件的多个工序批量删除
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xItemID9">Item9</param>
        /// <param name="xLstWFID36">工序列表</param>
        /// <returns>True</returns>
        private static bool Del_DPR_Month_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, string xMonth)
        {
            // One item with several processes for one month; the list reference is passed to both
            // steps.
            try
            {
                if (!DBDel_DPR_Month_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xMonth))
                {
                    return false;
                }

                // Evaluated only after the database step reported success.
                return MTDel_Month_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xMonth);
            }
            catch
            {
                return false;
            }
        }

        #endregion 月单个零件多个工序批量删除

        #region 月单个零件的所有工序

        /// <summary>
        /// 月删除单个零件的所有工序
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xItemID9">Item9</param>
        /// <returns>True</returns>
        private static bool Del_DPR_Month_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xMonth)
        {
            // Item and month, without a process filter.
            try
            {
                if (!DBDel_DPR_Month_SI_AllWF(DBConn, xPhaseID, xItemID9, xMonth))
                {
                    return false;
                }

                // Same phase, item, month order as the database call.
                return MTDel_Month_SI_AllWF(xPhaseID, xItemID9, xMonth);
            }
            catch
            {
                return false;
            }
        }

        #endregion 月单个零件的所有工序

        #region 月多个零件单个工序批量删除

        /// <summary>
        /// 月多个零件的单个工序批量删除
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xLstItemID9">Item9列表</param>
        /// <param name="xWFID36">工序</param>
        /// <param name="xMonth">月份</param>
        /// <returns>True</returns>
        private static bool Del_DPR_Month_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID36, string xMonth)
        {
            // Several items with one process for one month; the helpers decide how an empty item
            // list behaves.
            try
            {
                if (!DBDel_DPR_Month_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID36, xMonth))
                {
                    return false;
                }

                // Returned unchanged.
                return MTDel_Month_MI_SWF(xPhaseID, xLstItemID9, xWFID36, xMonth);
            }
            catch
            {
                return false;
            }
        }

        #endregion 月多个零件单个工序批量删除

        #region 月多个零件多个工序批量删除

        /// <summary>
        /// 月多个零件的多个工序批量删除
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xLstItemID9">零件列表</param>
        /// <param name="xLstWFID36">工序列表</param>
        /// <returns>True</returns>
        private static bool Del_DPR_Month_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID36, string xMonth)
        {
            // Two lists and a month, forwarded without any pairing or length check.
            try
            {
                if (!DBDel_DPR_Month_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xMonth))
                {
                    return false;
                }

                // A false here follows a database delete that already returned true.
                return MTDel_Month_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xMonth);
            }
            catch
            {
                return false;
            }
        }

        #endregion 月多个零件多个工序批量删除

        #region 月多个零件的所有工序

        /// <summary>
        /// 月删除多个零件的所有工序
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xLstItemID9">零件列表</param>
        /// <returns>True</returns>
        private static bool Del_DPR_Month_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xMonth)
        {
            // All processes of the listed items in one month.
            try
            {
                if (!DBDel_DPR_Month_MI_AllWF(DBConn, xPhaseID, xLstItemID9, xMonth))
                {
                    return false;
                }

                // Called only after DBDel_DPR_Month_MI_AllWF succeeded.
                return MTDel_Month_MI_AllWF(xPhaseID, xLstItemID9, xMonth);
            }
            catch
            {
                return false;
            }
        }

        #endregion 月多个零件的所有工序

        #region 月所有零件单个工序批量删除

        /// <summary>
        /// 月所有零件的单个工序批量删除
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xWFID">工序ID</param>
        /// <returns>True</returns>
        private static bool Del_DPR_Month_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID, string xMonth)
        {
            // One process across all items in one month.
            try
            {
                if (!DBDel_DPR_Month_AllI_SWF(DBConn, xPhaseID, xWFID, xMonth))
                {
                    return false;
                }

                // Its boolean is the method's result.
                return MTDel_Month_AllI_SWF(xPhaseID, xWFID, xMonth);
            }
            catch
            {
                return false;
            }
        }

        #endregion 月所有零件单个工序批量删除

        #region 月所有零件多个工序批量删除

        /// <summary>
        /// 月所有零件的多个工序批量删除
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xLstWFID">工序列表</param>
        /// <returns>True</returns>
        private static bool Del_DPR_Month_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID, string xMonth)
        {
            // Several processes across all items in one month.
            try
            {
                if (!DBDel_DPR_Month_AllI_MWF(DBConn, xPhaseID, xLstWFID, xMonth))
                {
                    return false;
                }

                // Runs only after the database step returned true.
                return MTDel_Month_AllI_MWF(xPhaseID, xLstWFID, xMonth);
            }
            catch
            {
                return false;
            }
        }

        #endregion 月所有零件多个工序批量删除

        #region 月所有零件所有工序

        /// <summary>
        /// 月删除所有零件的所有工序
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <returns>True</returns>
        private static bool Del_DPR_Month_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xMonth)
        {
            // Only phase and month narrow this deletion.
            try
            {
                if (!DBDel_DPR_Month_AllI_AllWF(DBConn, xPhaseID, xMonth))
                {
                    return false;
                }

                // The month-specific counterpart of MTDel_AllI_AllWF.
                return MTDel_Month_AllI_AllWF(xPhaseID, xMonth);
            }
            catch
            {
                return false;
            }
        }

        #endregion 月所有零件所有工序

        #region 线上/线下的月DPR批量删除
        /// <summary>
        /// 线上/线下的月DPR批量删除
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机编号</param>
        /// <param name="xMonth">月份</param>
        /// <param name="xLinOrNonLin">线上/线下</param>
        /// <returns></returns>
        private static bool Del_DPR_Month_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xMonth, string xLinOrNonLin)
        {
            // The order is phase, month, flag in both calls. Unlike the day variant, there is no
            // user ID argument.
            try
            {
                if (!DBDel_DPR_Month_LinOrNonLin(DBConn, xPhaseID, xMonth, xLinOrNonLin))
                {
                    return false;
                }

                // Returned unchanged once the database step has succeeded.
                return MTDel_Month_LinOrNonLin(xPhaseID, xMonth, xLinOrNonLin);
            }
            catch
            {
                return false;
            }
        } 
        #endregion 线上/线下的月DPR批量删除

        #region 月交换机的DPR全部删除

        /// <summary>
        /// 月删除交换机的DPR
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <returns>True</returns>
        private static bool Del_DPR_Month_Phase(SqlConnection DBConn, string xPhaseID, string xMonth)
        {
            // Deletes all DPR for one phase in one month.
            try
            {
                if (!DBDel_DPR_Month_Phase(DBConn, xPhaseID, xMonth))
                {
                    return false;
                }

                // Phase and month are the only arguments to the second step.
                return MTDel_Month_Phase(xPhaseID, xMonth);
            }
            catch
            {
                return false;
            }
        }

        #endregion 月交换机的DPR全部删除

        #endregion DPR_Month的条件删除

        #region 计划STID9的条件删除

        #region 单条信息删除

        /// <summary>
        /// STID9 variants add xSTID9 as the last argument to both steps. The MTDel_STID9_* helpers
        /// receive no plan or DPR indicator and are shared with the DPR_STID9 methods further down.
        /// As elsewhere, a database false skips the second step.
        /// </summary>
        private static bool Del_Plan_STID9_Single(SqlConnection DBConn, string xPhaseID, string xID, string xSTID9)
        {
            try
            {
                if (!DBDel_Plan_STID9_Single(DBConn, xPhaseID, xID, xSTID9))
                {
                    return false;
                }

                // The same MTDel_STID9_Single is also called by Del_DPR_STID9_Single.
                return MTDel_STID9_Single(xPhaseID, xID, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        #endregion 单条信息删除

        #region 根据ID列表删除

        /// <summary>
        /// DB中根据ID列表批量删除计划
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xLstID"></param>
        /// <returns></returns>
        private static bool Del_Plan_STID9_LstID(SqlConnection DBConn, string xPhaseID, List<string> xLstID, string xSTID9)
        {
            // The ID list and xSTID9 go to both steps, with the list reference shared rather than
            // copied.
            try
            {
                if (!DBDel_Plan_STID9_LstID(DBConn, xPhaseID, xLstID, xSTID9))
                {
                    return false;
                }

                // Runs only after DBDel_Plan_STID9_LstID returned true.
                return MTDel_STID9_LstID(xPhaseID, xLstID, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        #endregion 根据ID列表删除

        #region 单个零件单个工序

        /// <summary>
        /// 单个零件的单个工序批量删除
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xItemId69">Item9</param>
        /// <param name="xWFID36">工序ID</param>
        /// <returns>True</returns>
        private static bool Del_Plan_STID9_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId69, string xWFID36, string xSTID9)
        {
            // Four positional strings (phase, item, process, STID9) reach both helpers in that
            // order, and none is checked here.
            try
            {
                if (!DBDel_Plan_STID9_SI_SWF(DBConn, xPhaseID, xItemId69, xWFID36, xSTID9))
                {
                    return false;
                }

                // Shared with Del_DPR_STID9_SI_SWF.
                return MTDel_STID9_SI_SWF(xPhaseID, xItemId69, xWFID36, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        #endregion 单个零件单个工序

        #region 单个零件多个工序

        /// <summary>
        /// 单个零件的多个工序批量删除
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xItemID69">Item9</param>
        /// <param name="xLstWFID36">工序列表</param>
        /// <returns>True</returns>
        private static bool Del_Plan_STID9_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID69, List<string> xLstWFID36, string xSTID9)
        {
            // One item with several processes, narrowed further by xSTID9.
            try
            {
                if (!DBDel_Plan_STID9_SI_MWF(DBConn, xPhaseID, xItemID69, xLstWFID36, xSTID9))
                {
                    return false;
                }

                // Its result is the method's result.
                return MTDel_STID9_SI_MWF(xPhaseID, xItemID69, xLstWFID36, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        #endregion 单个零件多个工序

        #region 单个零件所有工序

        /// <summary>
        /// 删除单个零件的所有计划
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xItemID">零件ID</param>
        /// <returns>True</returns>
        private static bool Del_Plan_STID9_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID, string xSTID9)
        {
            // Item and STID9 only, with no process filter.
            try
            {
                if (!DBDel_Plan_STID9_SI_AllWF(DBConn, xPhaseID, xItemID, xSTID9))
                {
                    return false;
                }

                // Shared with Del_DPR_STID9_SI_AllWF.
                return MTDel_STID9_SI_AllWF(xPhaseID, xItemID, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        #endregion 单个零件所有工序

        #region 多个零件单个工序

        /// <summary>
        /// 多个零件的单个工序批量删除
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xLstItemId69">Item9列表</param>
        /// <param name="xWFID36">工序ID</param>
        /// <returns>True</returns>
        private static bool Del_Plan_STID9_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, string xSTID9)
        {
            // Several items with one process under one STID9 value.
            try
            {
                if (!DBDel_Plan_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xSTID9))
                {
                    return false;
                }

                // The same list reference the database step received.
                return MTDel_STID9_MI_SWF(xPhaseID, xLstItemId69, xWFID36, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        #endregion 多个零件单个工序

        #region 多个零件多个工序

        /// <summary>
        /// 多个零件的多个工序批量删除
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xLstItemId69">零件列表</param>
        /// <param name="xLstWFID36">工序列表</param>
        /// <returns>True</returns>
        private static bool Del_Plan_STID9_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69,
                                            List<string> xLstWFID36, string xSTID9)
        {
            // Two lists and xSTID9 are forwarded; how the lists combine is decided by the helpers.
            try
            {
                if (!DBDel_Plan_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xSTID9))
                {
                    return false;
                }

                // A false here follows a completed database delete.
                return MTDel_STID9_MI_MWF(xPhaseID, xLstItemId69, xLstWFID36, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        #endregion 多个零件多个工序

        #region 多个零件所有工序

        /// <summary>
        /// 删除多个零件的所有工序
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xLstItemId69">零件列表</param>
        /// <returns>True</returns>
        private static bool Del_Plan_STID9_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xSTID9)
        {
            // All processes of the listed items under one STID9 value.
            try
            {
                if (!DBDel_Plan_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xSTID9))
                {
                    return false;
                }

                // Shared with Del_DPR_STID9_MI_AllWF.
                return MTDel_STID9_MI_AllWF(xPhaseID, xLstItemId69, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        #endregion 多个零件所有工序

        #region 所有零件单个工序

        /// <summary>
        /// 删除所有零件的单个工序
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xWFID">工序ID</param>
        /// <returns>True</returns>
        private static bool Del_Plan_STID9_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID, string xSTID9)
        {
            // One process across all items under one STID9 value.
            try
            {
                if (!DBDel_Plan_STID9_AllI_SWF(DBConn, xPhaseID, xWFID, xSTID9))
                {
                    return false;
                }

                // Runs only after the database step succeeded.
                return MTDel_STID9_AllI_SWF(xPhaseID, xWFID, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        #endregion 所有零件单个工序

        #region 所有零件多个工序

        /// <summary>
        /// 所有零件的多个工序批量删除
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xLstWFID36">工序列表</param>
        /// <returns>True</returns>
        private static bool Del_Plan_STID9_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xSTID9)
        {
            // Several processes across all items under one STID9 value.
            try
            {
                if (!DBDel_Plan_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xSTID9))
                {
                    return false;
                }

                // Returned unchanged.
                return MTDel_STID9_AllI_MWF(xPhaseID, xLstWFID36, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        #endregion 所有零件多个工序

        #region 所有零件所有工序

        /// <summary>
        /// 删除所有零件的所有工序
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <returns>True</returns>
        private static bool Del_Plan_STID9_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xSTID9)
        {
            // Phase and STID9 are the only filters.
            try
            {
                if (!DBDel_Plan_STID9_AllI_AllWF(DBConn, xPhaseID, xSTID9))
                {
                    return false;
                }
                // Called only when DBDel_Plan_STID9_AllI_AllWF returned true.
                return MTDel_STID9_AllI_AllWF(xPhaseID, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        #endregion 所有零件所有工序

        #region 机台的计划全部删除

        /// <summary>
        /// 删除交换机的计划
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <returns>True</returns>
        private static bool Del_Plan_STID9_Phase(SqlConnection DBConn, string xPhaseID, string xSTID9)
        {
            // Phase and STID9 are passed to DBDel_Plan_STID9_Phase and then to MTDel_STID9_Phase.
            try
            {
                if (!DBDel_Plan_STID9_Phase(DBConn, xPhaseID, xSTID9))
                {
                    return false;
                }

                // The second step's boolean becomes the result.
                return MTDel_STID9_Phase(xPhaseID, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        #endregion 机台的计划全部删除

        #endregion 计划STID9的条件删除

        #region DPR_STID9的条件删除

        #region 单条信息删除

        /// <summary>
        /// Mirrors Del_Plan_STID9_Single, but the database step targets DPR. The second step is the
        /// same MTDel_STID9_Single call.
        /// </summary>
        private static bool Del_DPR_STID9_Single(SqlConnection DBConn, string xPhaseID, string xID, string xSTID9)
        {
            try
            {
                if (!DBDel_DPR_STID9_Single(DBConn, xPhaseID, xID, xSTID9))
                {
                    return false;
                }

                // Runs only when the DPR database delete returned true.
                return MTDel_STID9_Single(xPhaseID, xID, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        #endregion 单条信息删除

        #region 根据ID列表删除

        /// <summary>
        /// DB中根据ID列表批量删除DPR
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xLstID"></param>
        /// <returns></returns>
        private static bool Del_DPR_STID9_LstID(SqlConnection DBConn, string xPhaseID, List<string> xLstID, string xSTID9)
        {
            // ID list plus xSTID9, with the database step first.
            try
            {
                if (!DBDel_DPR_STID9_LstID(DBConn, xPhaseID, xLstID, xSTID9))
                {
                    return false;
                }

                // Shared with Del_Plan_STID9_LstID.
                return MTDel_STID9_LstID(xPhaseID, xLstID, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        #endregion 根据ID列表删除

        #region 单个零件单个工序

        /// <summary>
        /// 单个零件的单个工序批量删除
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xItemId9">Item9</param>
        /// <param name="xWFID36">工序ID</param>
        /// <returns>True</returns>
        private static bool Del_DPR_STID9_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, string xSTID9)
        {
            // Phase, item, process and STID9 strings are forwarded in a fixed order that must
            // match both helpers.
            try
            {
                if (!DBDel_DPR_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xSTID9))
                {
                    return false;
                }

                // Returned as-is after a successful database step.
                return MTDel_STID9_SI_SWF(xPhaseID, xItemId9, xWFID36, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        #endregion 单个零件单个工序

        #region 单个零件多个工序

        /// <summary>
        /// 单个零件的多个工序批量删除
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xItemID9">Item9</param>
        /// <param name="xLstWFID36">工序列表</param>
        /// <returns>True</returns>
        private static bool Del_DPR_STID9_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, string xSTID9)
        {
            // One item with several processes under one STID9 value.
            try
            {
                if (!DBDel_DPR_STID9_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xSTID9))
                {
                    return false;
                }

                // Shared with Del_Plan_STID9_SI_MWF.
                return MTDel_STID9_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        #endregion 单个零件多个工序

        #region 单个零件的所有工序

        /// <summary>
        /// 删除单个零件的所有工序
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xItemID9">Item9</param>
        /// <returns>True</returns>
        private static bool Del_DPR_STID9_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xSTID9)
        {
            // Item and STID9 without a process filter.
            try
            {
                if (!DBDel_DPR_STID9_SI_AllWF(DBConn, xPhaseID, xItemID9, xSTID9))
                {
                    return false;
                }

                // Called only after DBDel_DPR_STID9_SI_AllWF returned true.
                return MTDel_STID9_SI_AllWF(xPhaseID, xItemID9, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        #endregion 单个零件的所有工序

        #region 多个零件单个工序

        /// <summary>
        /// 多个零件的单个工序批量删除
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xLstItemID9">Item9列表</param>
        /// <param name="xWFID36">工序ID</param>
        /// <returns>True</returns>
        private static bool Del_DPR_STID9_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID36, string xSTID9)
        {
            // Several items with one process under one STID9 value.
            try
            {
                if (!DBDel_DPR_STID9_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID36, xSTID9))
                {
                    return false;
                }

                // Shared with Del_Plan_STID9_MI_SWF.
                return MTDel_STID9_MI_SWF(xPhaseID, xLstItemID9, xWFID36, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        #endregion 多个零件单个工序

        #region 多个零件多个工序

        /// <summary>
        /// 多个零件的多个工序批量删除
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xLstItemID9">零件列表</param>
        /// <param name="xLstWFID36">工序列表</param>
        /// <returns>True</returns>
        private static bool Del_DPR_STID9_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9,
                                           List<string> xLstWFID36, string xSTID9)
        {
            // Two lists and xSTID9 go to both steps with no check on either list.
            try
            {
                if (!DBDel_DPR_STID9_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xSTID9))
                {
                    return false;
                }

                // A false here still follows a database delete that already succeeded.
                return MTDel_STID9_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        #endregion 多个零件多个工序

        #region 多个零件所有工序

        /// <summary>
        /// 删除多个零件的所有工序
        /// </summary>
        /// <param name="DBConn">DB连接</param>
        /// <param name="xPhaseID">交换机ID</param>
        /// <param name="xLstItemID9">零件列表</param>
        /// <returns>True</returns>
        private static bool Del_DPR_STID9_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xSTID9)
        {
            // All processes of the listed items under one STID9 value, with the database step
            // first.
            try
            {
                if (!DBDel_DPR_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemID9, xSTID9))
                {
                    return false;
                }

                // Shared with Del_Plan_STID9_MI_AllWF. Its result is returned only when the
                // database step succeeded.
                return MTDel_STID9_MI_AllWF(xPhaseID, xLstItemID9, xSTID9);
            }
            catch
            {
                // Any exception from either step lands here and is reported as false.
                return false;
            }
        }

        #endregion 多个零件所有工序

        #endregion DPR_STID9的条件删除
    }
}
