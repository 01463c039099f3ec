using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace DaldaDex
{
    #region CQ_Kross_Multi_Task_Core_Planning
    /*///The whole core of multitasks_planning*/

    public partial class MultiTasks
    {
        #region Multi_Plan_v2_Commands



        #region Delete_And_Insert_Commands
        /// <summary>
        /// Removes the phase's planning rows for the listed task items under one workflow, then
        /// stores xLstNew. Nothing is stored unless the delete reports true. xSTID3 only narrows
        /// the delete; the insert is given just the phase and the new list.
        /// </summary>
        private static bool DBUL_Plan_STID3_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, List<CQBClasses.Task> xLstNew, string xSTID3)
        {/*///Deletion and then Insertion or Update planning data of some (or many) "Tasks_instances's ItemIDs", iff "DENOR" has "some Phase that was measured by WF_List" in "DBServer"*/

            // Any exception from either step, including a null argument, ends up as false. The
            // caller cannot tell a failed delete from a failed insert, or from a thrown error.
            try
            {
                // The delete must run before the insert. Otherwise new rows would sit next to the
                // old ones they replace, or be removed with them. The delete and the store run in
                // one transaction, so a false after a successful delete keeps the old rows.
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                if (MultiTasks.DBDel_Plan_STID3_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xSTID3))
                {
                    /*///Deletion is success*/
                    bool xDone = MultiTasks.DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                    CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
                    return xDone;
                }
                else
                {
                    /*///Deletion is failed*/
                    CQSQL.ExeNonQuery(DBConn, "ROLLBACK TRANSACTION", false);
                    return false;
                }

            }
            catch
            {
                // Swallows the exception without logging it. Callers only see false.
                return false;
            }
        }

        /// <summary>
        /// Same delete-then-store order as the single-workflow variant, but the delete is not
        /// narrowed by workflow. Every workflow's planning rows for the listed items in this phase
        /// go first.
        /// </summary>
        private static bool DBUL_Plan_STID3_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<CQBClasses.Task> xLstNew, string xSTID3)
        {/*///Deletion and then Insertion or Update planning data of some (or many) "Tasks_instances's ItemIDs", iff "DENOR" has "some Phase that was measured by all ND_WFs" in "DBServer"*/

            try
            {
                // A false delete skips the insert, so the existing rows stay as they were.
                if (MultiTasks.DBDel_Plan_STID3_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xSTID3))
                {
                    /*///Deletion is success*/
                    return MultiTasks.DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                }
                else
                {
                    /*///Deletion is failed*/
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Covers every task item of the phase, narrowed only by one workflow id and xSTID3, then
        /// stores xLstNew in that phase.
        /// </summary>
        private static bool DBUL_Plan_STID3_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID36, List<CQBClasses.Task> xLstNew, string xSTID3)
        {/*///Deletion and then Insertion or Update planning data of All Tasks_instances's ItemIDs, iff "DENOR" has "some Phase that was measured by WF_List" in "DBServer"*/

            try
            {
                if (MultiTasks.DBDel_Plan_STID3_AllI_SWF(DBConn, xPhaseID, xWFID36, xSTID3))
                {
                    /*///Deletion is success*/
                    return MultiTasks.DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                }
                else
                {
                    /*///Deletion is failed*/
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Covers every task item of the phase, narrowed by a list of workflow ids, then stores
        /// xLstNew in that phase.
        /// </summary>
        private static bool DBUL_Plan_STID3_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, List<CQBClasses.Task> xLstNew, string xSTID3)
        {/*///Deletion and then Insertion or Update planning data of All Tasks_instances's ItemIDs, iff "DENOR" has "some Phase that was measured by many WFs" in "DBServer"*/

            try
            {
                if (MultiTasks.DBDel_Plan_STID3_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xSTID3))
                {
                    /*///Deletion is success*/
                    return MultiTasks.DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                }
                else
                {
                    /*///Deletion is failed*/
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The widest planning variant. Only the phase and xSTID3 narrow the delete, so all
        /// planning rows matching them are replaced by xLstNew.
        /// </summary>
        private static bool DBUL_Plan_STID3_AllI_AllWF(SqlConnection DBConn, string xPhaseID, List<CQBClasses.Task> xLstNew, string xSTID3)
        {/*///Deletion and then Insertion or Update planning data of All Tasks_instances's ItemIDs, iff "DENOR" has "some Phase that was measured by ND_WFs" in "DBServer"*/

            try
            {
                if (MultiTasks.DBDel_Plan_STID3_AllI_AllWF(DBConn, xPhaseID, xSTID3))
                {
                    /*///Deletion is success*/
                    return MultiTasks.DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                }
                else
                {
                    /*///Deletion is failed*/
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Replaces the daily progress of one task. The delete is keyed by that task's xID, not by
        /// a list of items.
        /// </summary>
        private static bool DBUL_DPR_STID3_Single(SqlConnection DBConn, string xPhaseID, CQBClasses.Task xNew, string xSTID3)
        {/*///Deletion and then Insertion or Update daily progressing data of "Task_Instance's PhaseID", "Task_Instance's ItemIDs", iff "DENOR" has "PhaseID"*/
            try
            {
                // xNew is read here first. A null xNew throws at this point and is reported as
                // false by the catch below.
                if (!MultiTasks.DBDel_DPR_STID3_Single(DBConn, xPhaseID, xNew.xID, xSTID3))
                {
                    // The delete failed, so nothing is stored.
                    return false;
                }
                else
                {/*///Deletion is success*/
                    // DBULActual_DPR takes a list, so the single task is wrapped in a one-element
                    // list. Unlike the planning store, it is not given the phase id.
                    List<CQBClasses.Task> xLstNew = new List<CQBClasses.Task>();
                    xLstNew.Add(xNew);
                    return MultiTasks.DBULActual_DPR(DBConn, xLstNew);
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Daily progress for one task item under one workflow in the phase. The old rows go first,
        /// then xLstNew is stored. The phase only narrows the delete, because the store call is not
        /// given it.
        /// </summary>
        private static bool DBUL_DPR_STID3_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, List<CQBClasses.Task> xLstNew, string xSTID3)
        {/*///Deletion and then Insertion or Update daily progressing data of "Task_Instance's PhaseID", "Task_Instance's ItemId9", iff "DENOR" has "PhaseID" and "Task_Instance's ItemId9" and "WF_Instance's ItemId36"*/
            // Every failure path below returns false. Nothing is thrown to the caller.
            try
            {
                if (MultiTasks.DBDel_DPR_STID3_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xSTID3))
                {
                    /*///Deletion is success*/
                    return MultiTasks.DBULActual_DPR(DBConn, xLstNew);
                }
                else
                {
                    /*///Deletion is failed*/
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// One task item, with a list of workflow ids narrowing the delete. The rows stored are
        /// whatever xLstNew holds, whether or not they match those workflows.
        /// </summary>
        private static bool DBUL_DPR_STID3_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<string> xLstWFID36, List<CQBClasses.Task> xLstNew, string xSTID3)
        {/*///Deletion and then Insertion or Update daily progressing data of "Task_Instance's PhaseID", "Task_Instance's ItemId9", iff "DENOR" has "PhaseID" and "Task_Instance's ItemId9" and "WF_Instances's ItemId36s of WFs"*/
            try
            {
                if (MultiTasks.DBDel_DPR_STID3_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xSTID3))
                {
                    /*///Deletion is success*/
                    return MultiTasks.DBULActual_DPR(DBConn, xLstNew);
                }
                else
                {
                    /*///Deletion is failed*/
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// One task item across all workflows. Only phase, item and xSTID3 narrow the delete.
        /// </summary>
        private static bool DBUL_DPR_STID3_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<CQBClasses.Task> xLstNew, string xSTID3)
        {/*///Deletion and then Insertion or Update daily progressing data of "Task_Instance's PhaseID", "Task_Instance's ItemId9", iff "DENOR" has "PhaseID" and "Task_Instance's ItemId9"*/
            try
            {
                if (MultiTasks.DBDel_DPR_STID3_SI_AllWF(DBConn, xPhaseID, xItemId9, xSTID3))
                {
                    /*///Deletion is success*/
                    return MultiTasks.DBULActual_DPR(DBConn, xLstNew);
                }
                else
                {
                    /*///Deletion is failed*/
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Several task items under one workflow. Old daily progress goes first, then xLstNew is
        /// stored.
        /// </summary>
        private static bool DBUL_DPR_STID3_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, List<CQBClasses.Task> xLstNew, string xSTID3)
        {/*///Deletion and then Insertion or Update "daily progressing data" of "some Tasks_instances's ItemIDs", iff "DENOR" has "PhaseID and Task's ItemIDs and this WF's ItemID36"*/
            try
            {
                if (MultiTasks.DBDel_DPR_STID3_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xSTID3))
                {
                    /*///Deletion is success*/
                    return MultiTasks.DBULActual_DPR(DBConn, xLstNew);
                }
                else
                {
                    /*///Deletion is failed*/
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Several task items and several workflow ids narrow the delete before xLstNew is stored.
        /// </summary>
        private static bool DBUL_DPR_STID3_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, List<CQBClasses.Task> xLstNew, string xSTID3)
        {/*///Deletion and then Insertion or Update "daily progressing data" of "some Tasks_instances's ItemIDs", iff "DENOR" has "PhaseID and Task's ItemIDs and some WF's ItemID36"*/
            try
            {
                if (MultiTasks.DBDel_DPR_STID3_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xSTID3))
                {
                    /*///Deletion is success*/
                    return MultiTasks.DBULActual_DPR(DBConn, xLstNew);
                }
                else
                {
                    /*///Deletion is failed*/
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Several task items with no workflow narrowing. Their rows for every workflow in the
        /// phase go first.
        /// </summary>
        private static bool DBUL_DPR_STID3_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<CQBClasses.Task> xLstNew, string xSTID3)
        {/*///Deletion and then Insertion or Update "daily progressing data" of "some Tasks_instances's ItemIDs", iff "DENOR" has "PhaseID and Task's ItemIDs and All, ALL OR ANY WF's ItemID36"*/
            try
            {
                if (MultiTasks.DBDel_DPR_STID3_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xSTID3))
                {
                    /*///Deletion is success*/
                    return MultiTasks.DBULActual_DPR(DBConn, xLstNew);
                }
                else
                {
                    /*///Deletion is failed*/
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// All task items of the phase under one workflow. The parameter is xWFID3 here but is
        /// passed where the other variants pass a workflow id.
        /// </summary>
        private static bool DBUL_DPR_STID3_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID3, List<CQBClasses.Task> xLstNew, string xSTID3)
        {/*///Deletion and then Insertion or Update "daily progressing data" of All Tasks_instances's ItemIDs, iff "DENOR" has "PhaseID and this WF's ItemID36"*/
            try
            {
                if (MultiTasks.DBDel_DPR_STID3_AllI_SWF(DBConn, xPhaseID, xWFID3, xSTID3))
                {
                    /*///Deletion is success*/
                    return MultiTasks.DBULActual_DPR(DBConn, xLstNew);
                }
                else
                {
                    /*///Deletion is failed*/
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// All task items under a list of workflow ids are deleted, then xLstNew is stored.
        /// </summary>
        private static bool DBUL_DPR_STID3_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, List<CQBClasses.Task> xLstNew, string xSTID3)
        {/*///Deletion and then Insertion or Update "daily progressing data" of All Tasks_instances's ItemIDs, iff "DENOR" has "PhaseID and some WF's ItemID36"*/
            try
            {
                if (MultiTasks.DBDel_DPR_STID3_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xSTID3))
                {
                    /*///Deletion is success*/
                    return MultiTasks.DBULActual_DPR(DBConn, xLstNew);
                }
                else
                {
                    /*///Deletion is failed*/
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The widest daily-progress variant. Every daily progress row of the phase that matches
        /// xSTID3 is replaced.
        /// </summary>
        private static bool DBUL_DPR_STID3_AllI_AllWF(SqlConnection DBConn, string xPhaseID, List<CQBClasses.Task> xLstNew, string xSTID3)
        {/*///Deletion and then Insertion or Update "daily progressing data" of All Tasks_instances's ItemIDs, iff "DENOR" has "PhaseID and All, ALL OR ANY WF's ItemID36"*/
            try
            {
                if (MultiTasks.DBDel_DPR_STID3_AllI_AllWF(DBConn, xPhaseID, xSTID3))
                {
                    /*///Deletion is success*/
                    return MultiTasks.DBULActual_DPR(DBConn, xLstNew);
                }
                else
                {
                    /*///Deletion is failed*/
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Day variants add xDate to the delete only. The store call never sees the date, so
        /// xLstNew should already hold just that day's rows.
        /// </summary>
        private static bool DBUL_DPR_Day_STID3_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, string xDate, List<CQBClasses.Task> xLstNew, string xSTID3)
        {/*///Deletion and then Insertion or Update daily progressing data of "Task_Instance's PhaseID", "Task_Instance's ItemId9", iff "DENOR" has "PhaseID" and "Task_Instance's ItemId9" and "WF_Instances's ItemId36" and "start_plan_date" and "end_plan_date"*/
            try
            {
                // xDate is passed on as a string with no parsing or format check here.
                if (MultiTasks.DBDel_DPR_Day_STID3_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xDate, xSTID3))
                {
                    /*///Deletion is success*/
                    return MultiTasks.DBULActual_DPR(DBConn, xLstNew);
                }
                else
                {
                    /*///Deletion is failed*/
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// One item, several workflows, limited to one day, then xLstNew is stored.
        /// </summary>
        private static bool DBUL_DPR_Day_STID3_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<string> xLstWFID36, string xDate, List<CQBClasses.Task> xLstNew, string xSTID3)
        {/*///Deletion and then Insertion or Update daily progressing data of "SI_", iff "DENOR" has this "PhaseID" and this "ItemId9" and any of those "WF's ItemId36" and "this date is existed within both start_plan_date and end_plan_date"*/
            try
            {
                if (MultiTasks.DBDel_DPR_Day_STID3_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xDate, xSTID3))
                {
                    /*///Deletion is success*/
                    return MultiTasks.DBULActual_DPR(DBConn, xLstNew);
                }
                else
                {
                    /*///Deletion is failed*/
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// One item, all workflows, limited to one day.
        /// </summary>
        private static bool DBUL_DPR_Day_STID3_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xDate, List<CQBClasses.Task> xLstNew, string xSTID3)
        {/*///Deletion and then Insertion or Update daily progressing data of "SI_", iff "DENOR" has this "PhaseID" and this "Task_Instance's ItemId9" and "this date is existed within both start_plan_date and end_plan_date"*/
            try
            {
                if (MultiTasks.DBDel_DPR_Day_STID3_SI_AllWF(DBConn, xPhaseID, xItemId9, xDate, xSTID3))
                {
                    /*///Deletion is success*/
                    return MultiTasks.DBULActual_DPR(DBConn, xLstNew);
                }
                else
                {
                    /*///Deletion is failed*/
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Several items, one workflow, limited to one day.
        /// </summary>
        private static bool DBUL_DPR_Day_STID3_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, string xDate, List<CQBClasses.Task> xLstNew, string xSTID3)
        {/*///Deletion and then Insertion or Update daily progressing data of "MI_", iff "DENOR" has this "PhaseID" and all of this "ItemId9s" and "this WF's ItemID36" and "this date is existed within both start_plan_date and end_plan_date"*/
            try
            {
                if (MultiTasks.DBDel_DPR_Day_STID3_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xDate, xSTID3))
                {
                    /*///Deletion is success*/
                    return MultiTasks.DBULActual_DPR(DBConn, xLstNew);
                }
                else
                {
                    /*///Deletion is failed*/
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Several items and several workflows, limited to one day.
        /// </summary>
        private static bool DBUL_DPR_Day_STID3_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, string xDate, List<CQBClasses.Task> xLstNew, string xSTID3)
        {/*///Deletion and then Insertion or Update daily progressing data of "MI_", iff "DENOR" has this "PhaseID" and all of the "ItemId9s" and Any of top WFs' ItemID36s and "this date is existed within both start_plan_date and end_plan_date"*/
            try
            {
                if (MultiTasks.DBDel_DPR_Day_STID3_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xDate, xSTID3))
                {
                    /*///Deletion is success*/
                    return MultiTasks.DBULActual_DPR(DBConn, xLstNew);
                }
                else
                {
                    /*///Deletion is failed*/
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Several items, all workflows, limited to one day.
        /// </summary>
        private static bool DBUL_DPR_Day_STID3_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xDate, List<CQBClasses.Task> xLstNew, string xSTID3)
        {/*///Deletion and then Insertion or Update daily progressing data of "MI_", iff "DENOR" has this "PhaseID" and all of the "ItemId9s" and "this date is existed within both start_plan_date and end_plan_date"*/
            try
            {
                if (MultiTasks.DBDel_DPR_Day_STID3_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xDate, xSTID3))
                {
                    /*///Deletion is success*/
                    return MultiTasks.DBULActual_DPR(DBConn, xLstNew);
                }
                else
                {
                    /*///Deletion is failed*/
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// All items, one workflow, limited to one day.
        /// </summary>
        private static bool DBUL_DPR_Day_STID3_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID3, string xDate, List<CQBClasses.Task> xLstNew, string xSTID3)
        {/*///Deletion and then Insertion or Update daily progressing data of "AllI_", iff "DENOR" has this "PhaseID" and this WF's ItemID36 and "this date is existed within both start_plan_date and end_plan_date"*/
            try
            {
                if (MultiTasks.DBDel_DPR_Day_STID3_AllI_SWF(DBConn, xPhaseID, xWFID3, xDate, xSTID3))
                {
                    /*///Deletion is success*/
                    return MultiTasks.DBULActual_DPR(DBConn, xLstNew);
                }
                else
                {
                    /*///Deletion is failed*/
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// All items, several workflows, limited to one day.
        /// </summary>
        private static bool DBUL_DPR_Day_STID3_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xDate, List<CQBClasses.Task> xLstNew, string xSTID3)
        {/*///Deletion and then Insertion or Update daily progressing data of "AllI_", iff "DENOR" has this "PhaseID" and any of this WFs' ItemID36s and "this date is existed within both start_plan_date and end_plan_date"*/
            try
            {
                if (MultiTasks.DBDel_DPR_Day_STID3_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xDate, xSTID3))
                {
                    /*///Deletion is success*/
                    return MultiTasks.DBULActual_DPR(DBConn, xLstNew);
                }
                else
                {
                    /*///Deletion is failed*/
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// All items and all workflows of the phase, limited to one day.
        /// </summary>
        private static bool DBUL_DPR_Day_STID3_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xDate, List<CQBClasses.Task> xLstNew, string xSTID3)
        {/*///Deletion and then Insertion or Update daily progressing data of "AllI_", iff "DENOR" has this "PhaseID" and "this date is existed within both start_plan_date and end_plan_date"*/
            try
            {
                if (MultiTasks.DBDel_DPR_Day_STID3_AllI_AllWF(DBConn, xPhaseID, xDate, xSTID3))
                {
                    /*///Deletion is success*/
                    return MultiTasks.DBULActual_DPR(DBConn, xLstNew);
                }
                else
                {
                    /*///Deletion is failed*/
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Month variants narrow the delete by xMonth instead of a day. xMonth is passed through
        /// unchanged and is not used by the store call.
        /// </summary>
        private static bool DBUL_DPR_Month_STID3_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, string xMonth, List<CQBClasses.Task> xLstNew, string xSTID3)
        {/*///Deletion and then Insertion or Update daily progressing data of "SI_", iff "DENOR" has this "PhaseID" and this "ItemId9" and this "WF's ItemId36" and "this month is existed within both start_plan_date_month and end_plan_date_month"*/
            try
            {
                if (MultiTasks.DBDel_DPR_Month_STID3_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xMonth, xSTID3))
                {
                    /*///Deletion is success*/
                    return MultiTasks.DBULActual_DPR(DBConn, xLstNew);
                }
                else
                {
                    /*///Deletion is failed*/
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// One item, several workflows, limited to one month.
        /// </summary>
        private static bool DBUL_DPR_Month_STID3_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<string> xLstWFID36, string xMonth, List<CQBClasses.Task> xLstNew, string xSTID3)
        {/*///Deletion and then Insertion or Update daily progressing data of "SI_", iff "DENOR" has this "PhaseID" and this "ItemId9" and any of the "WF's ItemId36s"and this month is existed within both "start_plan_date_month" and "end_plan_date_month"*/
            try
            {
                if (MultiTasks.DBDel_DPR_Month_STID3_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xMonth, xSTID3))
                {
                    /*///Deletion is success*/
                    return MultiTasks.DBULActual_DPR(DBConn, xLstNew);
                }
                else
                {
                    /*///Deletion is failed*/
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// One item, all workflows, limited to one month.
        /// </summary>
        private static bool DBUL_DPR_Month_STID3_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xMonth, List<CQBClasses.Task> xLstNew, string xSTID3)
        {/*///Deletion and then Insertion or Update daily progressing data of "SI_", iff "DENOR" has this "PhaseID" and this "ItemId9" and this month is existed within both "start_plan_date_month" and "end_plan_date_month"*/
            try
            {
                if (MultiTasks.DBDel_DPR_Month_STID3_SI_AllWF(DBConn, xPhaseID, xItemId9, xMonth, xSTID3))
                {
                    /*///Deletion is success*/
                    return MultiTasks.DBULActual_DPR(DBConn, xLstNew);
                }
                else
                {
                    /*///Deletion is failed*/
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Several items, one workflow, limited to one month.
        /// </summary>
        private static bool DBUL_DPR_Month_STID3_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, string xMonth, List<CQBClasses.Task> xLstNew, string xSTID3)
        {/*///Deletion and then Insertion or Update daily progressing data of "MI_", iff "DENOR" has this "PhaseID" and all of those "ItemId9's" and this "WF's ItemId36" and this month is existed within both "start_plan_date_month" and "end_plan_date_month"*/
            try
            {
                if (MultiTasks.DBDel_DPR_Month_STID3_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xMonth, xSTID3))
                {
                    /*///Deletion is success*/
                    return MultiTasks.DBULActual_DPR(DBConn, xLstNew);
                }
                else
                {
                    /*///Deletion is failed*/
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Several items and several workflows, limited to one month.
        /// </summary>
        private static bool DBUL_DPR_Month_STID3_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, string xMonth, List<CQBClasses.Task> xLstNew, string xSTID3)
        {/*///Deletion and then Insertion or Update daily progressing data of "MI_", iff "DENOR" has this "PhaseID" and all of these "ItemId9's" and any of those "WF's ItemId36s" and this month is existed within both "start_plan_date_month" and "end_plan_date_month"*/
            try
            {
                if (MultiTasks.DBDel_DPR_Month_STID3_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xMonth, xSTID3))
                {
                    /*///Deletion is success*/
                    return MultiTasks.DBULActual_DPR(DBConn, xLstNew);
                }
                else
                {
                    /*///Deletion is failed*/
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Several items, all workflows, limited to one month.
        /// </summary>
        private static bool DBUL_DPR_Month_STID3_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xMonth, List<CQBClasses.Task> xLstNew, string xSTID3)
        {/*///Deletion and then Insertion or Update daily progressing data of "MI_", iff "DENOR" has this "PhaseID" and all of these "ItemId9's" and this month is existed within both "start_plan_date_month" and "end_plan_date_month"*/
            try
            {
                if (MultiTasks.DBDel_DPR_Month_STID3_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xMonth, xSTID3))
                {
                    /*///Deletion is success*/
                    return MultiTasks.DBULActual_DPR(DBConn, xLstNew);
                }
                else
                {
                    /*///Deletion is failed*/
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// All items, one workflow, limited to one month.
        /// </summary>
        private static bool DBUL_DPR_Month_STID3_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID3, string xMonth, List<CQBClasses.Task> xLstNew, string xSTID3)
        {/*///Deletion and then Insertion or Update daily progressing data of "AllI_", iff "DENOR" has this "PhaseID" and this "WF's ItemId36" and this month is existed within both "start_plan_date_month" and "end_plan_date_month"*/
            try
            {
                if (MultiTasks.DBDel_DPR_Month_STID3_AllI_SWF(DBConn, xPhaseID, xWFID3, xMonth, xSTID3))
                {
                    /*///Deletion is success*/
                    return MultiTasks.DBULActual_DPR(DBConn, xLstNew);
                }
                else
                {
                    /*///Deletion is failed*/
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// All items, several workflows, limited to one month.
        /// </summary>
        private static bool DBUL_DPR_Month_STID3_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xMonth, List<CQBClasses.Task> xLstNew, string xSTID3)
        {/*///Deletion and then Insertion or Update daily progressing data of "AllI_", iff "DENOR" has this "PhaseID" and any of this WFs' ItemId36s and thiss month is existed within both "start_plan_date_month" and "end_plan_date_month"*/
            try
            {
                if (MultiTasks.DBDel_DPR_Month_STID3_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xMonth, xSTID3))
                {
                    /*///Deletion is success*/
                    return MultiTasks.DBULActual_DPR(DBConn, xLstNew);
                }
                else
                {
                    /*///Deletion is failed*/
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// All items and all workflows of the phase, limited to one month.
        /// </summary>
        private static bool DBUL_DPR_Month_STID3_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xMonth, List<CQBClasses.Task> xLstNew, string xSTID3)
        {/*///Deletion and then Insertion or Update daily progressing data of "AllI_", iff "DENOR" has this "PhaseID" and thiss month is existed within both "start_plan_date_month" and "end_plan_date_month"*/
            try
            {
                if (MultiTasks.DBDel_DPR_Month_STID3_AllI_AllWF(DBConn, xPhaseID, xMonth, xSTID3))
                {
                    /*///Deletion is success*/
                    return MultiTasks.DBULActual_DPR(DBConn, xLstNew);
                }
                else
                {
                    /*///Deletion is failed*/
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }

        #endregion



        /// <summary>
        /// Static, so one list is shared by every use of MultiTasks in the process. It is created
        /// once when the class is first used.
        /// </summary>
        private static List<CQBClasses.MultiTask> mLst = new List<CQBClasses.MultiTask>();



        #endregion
    }

    #endregion
}
