/*
 * Replaces stored plan and DPR task rows for a phase, one scope at a time. Each method first calls
 * its matching DBDel_ helper with the phase, the scope arguments and the STID value. Only when
 * that delete reports true does it pass the new tasks to one of the two shared writers,
 * DBULActual_DPR or DBULActual_Plan. The scope arguments reach only the delete, while the writer
 * sees only the task list and, for plan rows, the phase. Every method returns false when the
 * delete reports false, when the writer reports false or when anything throws. All of them work on
 * the caller's SqlConnection, and only DBUL_Plan_STID3_MI_SWF wraps the two steps in an explicit
 * transaction.
 */
using System.Net.Mail;
using Microsoft.Data.SqlClient;
using DevExpress.XtraGantt;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using CQBClasses;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;


namespace DaldaDex
{
    public partial class MultiTasks
    {
        /// <summary>
        /// Being static, one list is shared by the whole process and by every MultiTasks instance;
        /// it starts empty when the type is first used.
        /// </summary>
        static List<MultiTask> mLst = new();

        /// <summary>
        /// Month-scope DPR replace keyed by xSTID9: xPhaseID, xLstItemId69, xWFID36, xMonth and
        /// xSTID9 select what DBDel_DPR_Month_STID9_MI_SWF removes, and xLstNew is then written as
        /// is by DBULActual_DPR.
        /// </summary>
        private static bool DBUL_DPR_Month_STID9_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, string xMonth, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // The delete must come first: if it ran after the write, a delete over the same
                // scope could also match the rows just written.
                bool xResult = DBDel_DPR_Month_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xMonth, xSTID9);

                // A false delete ends the call before any write, so nothing from xLstNew is stored
                // and the rows stay as the delete left them.
                if (xResult == false)
                {
                    return false;
                }

                // Once the delete has succeeded, the method's result is simply the writer's
                // result.
                return DBULActual_DPR(DBConn, xLstNew);

            }
            catch
            {
                // Any exception from either helper is swallowed and reported as plain false, so
                // the caller cannot tell it apart from a failed delete or a failed write.
                return false;
            }
        }
        /// <summary>
        /// Same two steps as the single-workflow month variant, but the workflow scope is the list
        /// xLstWFID36, handed to the delete unchanged; a null or empty list goes through as is, and
        /// its effect is up to DBDel_DPR_Month_STID9_MI_MWF.
        /// </summary>
        private static bool DBUL_DPR_Month_STID9_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, string xMonth, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                bool xResult = DBDel_DPR_Month_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xMonth, xSTID9);

                if (xResult == false)
                {
                    return false;
                }

                // xLstNew is not checked against xLstItemId69 or xLstWFID36 here; the writer gets
                // every task in it, whatever scope the delete covered.
                return DBULActual_DPR(DBConn, xLstNew);

            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// No workflow argument at all: the delete is narrowed only by phase, the item list, the
        /// month and xSTID9.
        /// </summary>
        private static bool DBUL_DPR_Month_STID9_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xMonth, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // An empty xLstNew does not stop this delete from running; the write that follows
                // then has nothing to add.
                bool xResult = DBDel_DPR_Month_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xMonth, xSTID9);

                if (xResult == false)
                {
                    return false;
                }

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Takes one workflow id named xWFID3 and no item ids; the id goes straight to
        /// DBDel_DPR_Month_STID9_AllI_SWF.
        /// </summary>
        private static bool DBUL_DPR_Month_STID9_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID3, string xMonth, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                bool xResult = DBDel_DPR_Month_STID9_AllI_SWF(DBConn, xPhaseID, xWFID3, xMonth, xSTID9);

                if (xResult == false)
                {
                    return false;
                }

                return DBULActual_DPR(DBConn, xLstNew);

            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// List-of-workflows form without item ids; as elsewhere, the list reaches only the delete.
        /// </summary>
        private static bool DBUL_DPR_Month_STID9_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xMonth, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                bool xResult = DBDel_DPR_Month_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xMonth, xSTID9);

                if (xResult == false)
                {
                    return false;
                }

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Narrowest argument set of the month STID9 family: only phase, month and xSTID9 reach the
        /// delete, so it is the broadest filter among these methods.
        /// </summary>
        private static bool DBUL_DPR_Month_STID9_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xMonth, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                bool xResult = DBDel_DPR_Month_STID9_AllI_AllWF(DBConn, xPhaseID, xMonth, xSTID9);

                if (xResult == false)
                {
                    return false;
                }

                return DBULActual_DPR(DBConn, xLstNew);

            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Unlike the others here, this method takes xDate rather than xMonth and shows exceptions
        /// to the user instead of hiding them.
        /// </summary>
        private static bool DBUL_DPR_Month_STID9_Phase(SqlConnection DBConn, string xPhaseID, string xDate, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // xDate is handed to the month delete helper exactly as received; any parsing or
                // range check is left to DBDel_DPR_Month_STID9_Phase.
                bool xResult = DBDel_DPR_Month_STID9_Phase(DBConn, xPhaseID, xDate, xSTID9);

                if (xResult == false)
                {
                    return false;
                }

                return DBULActual_DPR(DBConn, xLstNew);

            }
            catch (Exception ex)
            {
                // MessageBox.Show is modal, so the calling thread waits until the box is closed
                // before false is returned; every other method in this file returns false
                // silently.
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Plan replace for one task: the delete is narrowed by xNew.xID, and that same task is
        /// then written.
        /// </summary>
        private static bool DBUL_Plan_STID3_Single(SqlConnection DBConn, string xPhaseID, Task xNew, string xSTID3)
        {
            try
            {
                // xNew must not be null: reading xNew.xID would throw, and the catch turns that
                // into false before anything is deleted.
                bool xResult = DBDel_Plan_STID3_Single(DBConn, xPhaseID, xNew.xID, xSTID3);

                if (xResult == true)
                {
                    // Wrapping xNew in a one-element list lets the single case reuse the batch
                    // writer; unlike the DPR writer, DBULActual_Plan also receives xPhaseID.
                    return DBULActual_Plan(DBConn, xPhaseID, new List<Task> { xNew });
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// xItemID69 and the list xLstWFID36 scope the plan delete; the new tasks are written only
        /// if that delete reports true.
        /// </summary>
        private static bool DBUL_Plan_STID3_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID69, List<string> xLstWFID36, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                bool xResult = DBDel_Plan_STID3_SI_MWF(DBConn, xPhaseID, xItemID69, xLstWFID36, xSTID3);

                if (xResult == true)
                {
                    // Plan rows are written with xPhaseID as well as the tasks, while the DPR
                    // methods in this file call their writer with the task list only.
                    return DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// One item id and one workflow id scope the delete; otherwise this matches the other plan
        /// variants step for step.
        /// </summary>
        private static bool DBUL_Plan_STID3_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId69, string xWFID36, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                bool xResult = DBDel_Plan_STID3_SI_SWF(DBConn, xPhaseID, xItemId69, xWFID36, xSTID3);

                if (xResult == true)
                {
                    // The result is the plan writer's result, reached only after a successful
                    // delete.
                    return DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Without a workflow argument, every workflow under xItemId69 for this phase and xSTID3
        /// falls inside the delete's filter.
        /// </summary>
        private static bool DBUL_Plan_STID3_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId69, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                bool xResult = DBDel_Plan_STID3_SI_AllWF(DBConn, xPhaseID, xItemId69, xSTID3);

                if (xResult == true)
                {
                    return DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Both scope lists are passed to the delete without copying, so a caller that changes them
        /// during the call affects the filter.
        /// </summary>
        private static bool DBUL_Plan_STID3_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                bool xResult = DBDel_Plan_STID3_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xSTID3);

                if (xResult == true)
                {
                    return DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Plan variant for several items and one workflow. The delete and the write run in one
        /// transaction, so a failed write keeps the old plan rows.
        /// </summary>
        private static bool DBUL_Plan_STID3_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, List<Task> xLstNew, string xSTID3)
        {
            // All three SQL steps below share DBConn, and the outcome of the write decides whether
            // the delete is kept.
            try
            {
                // BEGIN TRANSACTION is sent as plain T-SQL, so the transaction belongs to DBConn's
                // session; the delete and write helpers share it as long as they run their
                // commands on that same connection.
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                // Runs inside the open transaction, so the rows it removes are only final once
                // COMMIT is sent.
                bool xResult = DBDel_Plan_STID3_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xSTID3);

                if (xResult == true)
                {
                    // xDone is held in a variable so the same value both picks COMMIT or ROLLBACK
                    // and becomes the return value.
                    bool xDone = DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                    // With true both the delete and the new rows become permanent together; with
                    // false both are undone.
                    CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
                    return xDone;
                }
                else
                {
                    // A false delete is rolled back too, so any rows it removed inside the
                    // transaction come back and no write is tried.
                    CQSQL.ExeNonQuery(DBConn, "ROLLBACK TRANSACTION", false);
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Item list with no workflow filter; the delete covers every workflow for those items in
        /// this phase and xSTID3.
        /// </summary>
        private static bool DBUL_Plan_STID3_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                bool xResult = DBDel_Plan_STID3_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xSTID3);

                if (xResult == true)
                {
                    return DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// One workflow id and no item ids reach the delete, so every item under that workflow is
        /// in scope.
        /// </summary>
        private static bool DBUL_Plan_STID3_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID36, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                bool xResult = DBDel_Plan_STID3_AllI_SWF(DBConn, xPhaseID, xWFID36, xSTID3);

                if (xResult == true)
                {
                    return DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Workflow list and no item ids; otherwise the same delete-then-write steps as its
        /// neighbours.
        /// </summary>
        private static bool DBUL_Plan_STID3_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                bool xResult = DBDel_Plan_STID3_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xSTID3);

                if (xResult == true)
                {
                    return DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Only phase and xSTID3 narrow this delete, the widest plan scope in the file; xLstNew is
        /// written afterwards even if empty.
        /// </summary>
        private static bool DBUL_Plan_STID3_AllI_AllWF(SqlConnection DBConn, string xPhaseID, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                bool xResult = DBDel_Plan_STID3_AllI_AllWF(DBConn, xPhaseID, xSTID3);

                if (xResult == true)
                {
                    return DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// DPR counterpart of the single-task plan method: xNew.xID narrows the delete, and xNew
        /// alone is written without xPhaseID reaching the writer.
        /// </summary>
        private static bool DBUL_DPR_STID3_Single(SqlConnection DBConn, string xPhaseID, Task xNew, string xSTID3)
        {
            try
            {
                // A null xNew throws here on xNew.xID, and the catch returns false before any
                // delete or write.
                bool xResult = DBDel_DPR_STID3_Single(DBConn, xPhaseID, xNew.xID, xSTID3);

                if (xResult == false)
                {
                    return false;
                }

                // A one-element list adapts the single task to the batch-shaped DBULActual_DPR.
                return DBULActual_DPR(DBConn, new List<Task> { xNew });
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Takes a single xItemId9 and a single xWFID36; it uses an if/else rather than the early
        /// return of its DPR neighbours, with the same effect of writing only after a true delete.
        /// </summary>
        private static bool DBUL_DPR_STID3_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                bool xResult = DBDel_DPR_STID3_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xSTID3);

                if (xResult == true)
                {
                    return DBULActual_DPR(DBConn, xLstNew);
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Single item id with a workflow list; both go only to the delete.
        /// </summary>
        private static bool DBUL_DPR_STID3_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<string> xLstWFID36, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                bool xResult = DBDel_DPR_STID3_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xSTID3);

                if (xResult == false)
                {
                    return false;
                }

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Single item id and no workflow filter, so all workflows of that item for this phase and
        /// xSTID3 fall inside the delete.
        /// </summary>
        private static bool DBUL_DPR_STID3_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                bool xResult = DBDel_DPR_STID3_SI_AllWF(DBConn, xPhaseID, xItemId9, xSTID3);

                if (xResult == false)
                {
                    return false;
                }

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Item list with one workflow id; the write still receives all of xLstNew regardless of
        /// which items it belongs to.
        /// </summary>
        private static bool DBUL_DPR_STID3_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                bool xResult = DBDel_DPR_STID3_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xSTID3);

                if (xResult == false)
                {
                    return false;
                }

                return DBULActual_DPR(DBConn, xLstNew);

            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Both item and workflow lists scope the delete; neither list is checked for null or
        /// emptiness here.
        /// </summary>
        private static bool DBUL_DPR_STID3_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                bool xResult = DBDel_DPR_STID3_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xSTID3);

                if (xResult == false)
                {
                    return false;
                }

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Item list without a workflow filter; same order of steps as the other DPR variants.
        /// </summary>
        private static bool DBUL_DPR_STID3_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                bool xResult = DBDel_DPR_STID3_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xSTID3);

                if (xResult == false)
                {
                    return false;
                }

                return DBULActual_DPR(DBConn, xLstNew);

            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Single workflow id named xWFID3 and no items; it passes unchanged to
        /// DBDel_DPR_STID3_AllI_SWF.
        /// </summary>
        private static bool DBUL_DPR_STID3_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID3, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                bool xResult = DBDel_DPR_STID3_AllI_SWF(DBConn, xPhaseID, xWFID3, xSTID3);

                if (xResult == false)
                {
                    return false;
                }

                return DBULActual_DPR(DBConn, xLstNew);

            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Workflow list with no item ids; as elsewhere, the list reaches only the delete.
        /// </summary>
        private static bool DBUL_DPR_STID3_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                bool xResult = DBDel_DPR_STID3_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xSTID3);

                if (xResult == false)
                {
                    return false;
                }

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Only phase and xSTID3 reach the delete, the widest DPR STID3 scope; the write follows
        /// only on a true result.
        /// </summary>
        private static bool DBUL_DPR_STID3_AllI_AllWF(SqlConnection DBConn, string xPhaseID, List<Task> xLstNew, string xSTID3)
        {
            try
            {

                bool xResult = DBDel_DPR_STID3_AllI_AllWF(DBConn, xPhaseID, xSTID3);

                if (xResult == false)
                {
                    return false;
                }

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day-scope versions begin here: xDate is passed only to the delete, so it limits which
        /// stored rows are removed but does not change the tasks written.
        /// </summary>
        private static bool DBUL_DPR_Day_STID3_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, string xDate, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                bool xResult = DBDel_DPR_Day_STID3_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xDate, xSTID3);

                if (xResult == false)
                {
                    return false;
                }

                // The writer does not receive xDate, so any date the stored rows carry comes from
                // the tasks in xLstNew themselves.
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day scope with one item id and a workflow list.
        /// </summary>
        private static bool DBUL_DPR_Day_STID3_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<string> xLstWFID36, string xDate, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                bool xResult = DBDel_DPR_Day_STID3_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xDate, xSTID3);

                if (xResult == false)
                {
                    return false;
                }

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day scope with one item id and no workflow filter.
        /// </summary>
        private static bool DBUL_DPR_Day_STID3_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xDate, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                bool xResult = DBDel_DPR_Day_STID3_SI_AllWF(DBConn, xPhaseID, xItemId9, xDate, xSTID3);

                if (xResult == false)
                {
                    return false;
                }

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day scope with an item list and one workflow id.
        /// </summary>
        private static bool DBUL_DPR_Day_STID3_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, string xDate, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                bool xResult = DBDel_DPR_Day_STID3_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xDate, xSTID3);

                if (xResult == false)
                {
                    return false;
                }

                return DBULActual_DPR(DBConn, xLstNew);

            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day scope with both item and workflow lists; each is forwarded without copying.
        /// </summary>
        private static bool DBUL_DPR_Day_STID3_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, string xDate, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                bool xResult = DBDel_DPR_Day_STID3_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xDate, xSTID3);

                if (xResult == false)
                {
                    return false;
                }

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day scope with an item list and no workflow filter.
        /// </summary>
        private static bool DBUL_DPR_Day_STID3_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xDate, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                bool xResult = DBDel_DPR_Day_STID3_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xDate, xSTID3);

                if (xResult == false)
                {
                    return false;
                }

                return DBULActual_DPR(DBConn, xLstNew);

            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day scope with one workflow id, xWFID3, and no item ids.
        /// </summary>
        private static bool DBUL_DPR_Day_STID3_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID3, string xDate, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                bool xResult = DBDel_DPR_Day_STID3_AllI_SWF(DBConn, xPhaseID, xWFID3, xDate, xSTID3);

                if (xResult == false)
                {
                    return false;
                }

                return DBULActual_DPR(DBConn, xLstNew);

            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day scope with a workflow list and no item ids.
        /// </summary>
        private static bool DBUL_DPR_Day_STID3_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xDate, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                bool xResult = DBDel_DPR_Day_STID3_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xDate, xSTID3);

                if (xResult == false)
                {
                    return false;
                }

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day scope narrowed only by phase, xDate and xSTID3, the widest day filter here.
        /// </summary>
        private static bool DBUL_DPR_Day_STID3_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xDate, List<Task> xLstNew, string xSTID3)
        {
            try
            {

                bool xResult = DBDel_DPR_Day_STID3_AllI_AllWF(DBConn, xPhaseID, xDate, xSTID3);

                if (xResult == false)
                {
                    return false;
                }

                return DBULActual_DPR(DBConn, xLstNew);

            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month-scope versions keyed by xSTID3 begin here; they mirror the STID9 month methods at
        /// the top but use xItemId9 in the single-id forms.
        /// </summary>
        private static bool DBUL_DPR_Month_STID3_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, string xMonth, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                bool xResult = DBDel_DPR_Month_STID3_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xMonth, xSTID3);

                if (xResult == false)
                {
                    return false;
                }

                // As in every month method, xMonth reaches only the delete and the writer gets
                // just the task list.
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month scope with one item id and a workflow list.
        /// </summary>
        private static bool DBUL_DPR_Month_STID3_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<string> xLstWFID36, string xMonth, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                bool xResult = DBDel_DPR_Month_STID3_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xMonth, xSTID3);

                if (xResult == false)
                {
                    return false;
                }

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month scope with one item id and no workflow filter.
        /// </summary>
        private static bool DBUL_DPR_Month_STID3_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xMonth, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                bool xResult = DBDel_DPR_Month_STID3_SI_AllWF(DBConn, xPhaseID, xItemId9, xMonth, xSTID3);

                if (xResult == false)
                {
                    return false;
                }

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month scope with an item list and one workflow id.
        /// </summary>
        private static bool DBUL_DPR_Month_STID3_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, string xMonth, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                bool xResult = DBDel_DPR_Month_STID3_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xMonth, xSTID3);

                if (xResult == false)
                {
                    return false;
                }

                return DBULActual_DPR(DBConn, xLstNew);

            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month scope with both lists; a failure in either step, or any exception, yields false.
        /// </summary>
        private static bool DBUL_DPR_Month_STID3_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, string xMonth, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                bool xResult = DBDel_DPR_Month_STID3_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xMonth, xSTID3);

                if (xResult == false)
                {
                    return false;
                }

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month scope with an item list and no workflow filter.
        /// </summary>
        private static bool DBUL_DPR_Month_STID3_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xMonth, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                bool xResult = DBDel_DPR_Month_STID3_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xMonth, xSTID3);

                if (xResult == false)
                {
                    return false;
                }

                return DBULActual_DPR(DBConn, xLstNew);

            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month scope with one workflow id, xWFID3, and no item ids.
        /// </summary>
        private static bool DBUL_DPR_Month_STID3_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID3, string xMonth, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                bool xResult = DBDel_DPR_Month_STID3_AllI_SWF(DBConn, xPhaseID, xWFID3, xMonth, xSTID3);

                if (xResult == false)
                {
                    return false;
                }

                return DBULActual_DPR(DBConn, xLstNew);

            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month scope with a workflow list and no item ids.
        /// </summary>
        private static bool DBUL_DPR_Month_STID3_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xMonth, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                bool xResult = DBDel_DPR_Month_STID3_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xMonth, xSTID3);

                if (xResult == false)
                {
                    return false;
                }

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month scope narrowed only by phase, xMonth and xSTID3, the widest month filter for
        /// STID3.
        /// </summary>
        private static bool DBUL_DPR_Month_STID3_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xMonth, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                // The delete runs even when xLstNew is empty, so the call can remove rows without
                // adding any.
                bool xResult = DBDel_DPR_Month_STID3_AllI_AllWF(DBConn, xPhaseID, xMonth, xSTID3);

                if (xResult == false)
                {
                    return false;
                }

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }
    }
}
