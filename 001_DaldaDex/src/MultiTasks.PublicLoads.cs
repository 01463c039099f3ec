/*
 * Routes every load, upload and month delete of Task records in MultiTasks to one of two helper
 * families, chosen by whether the phase ID begins with "101". For that prefix the
 * DL_Plan_/UL_Plan_ helpers are used; for any other prefix the DL_DPR_/UL_DPR_/Del_DPR_ helpers
 * are used. Each method wraps its work in a try/catch that swallows every exception and returns
 * false, an empty List<Task> or a new Task instead, so a caller cannot tell a failure from an
 * empty result. Uploads, and deletes that report success, are followed by a Tasks.Refresh_* call
 * over the same scope, made only after the database call has returned. Every day-scoped load,
 * every month-scoped load except DL_Month_Phase, and every month delete does nothing for the "101"
 * prefix; only the two all-phase loads skip the prefix test.
 */
using System.Collections.Generic;
using CQBClasses;
using Microsoft.Data.SqlClient;
using Task = CQBClasses.Task;

namespace DaldaDex
{
    public partial class MultiTasks
    {
        /// <summary>
        /// Deletes xMonth's rows that match both the item list and the WFID list through
        /// Del_DPR_Month_MI_MWF, then refreshes that same scope in Tasks. Returns true only when
        /// the delete reports success and neither call throws.
        /// </summary>
        public static bool Del_Month_MI_MWF(
        SqlConnection DBConn,
        string xPhaseID,
        List<string> xLstItemId9,
        List<string> xLstWFID36,
        string xMonth)
        {
            try
            {
                // Month deletes are refused for phases whose ID starts with "101": nothing is
                // deleted and false comes back. A null ID, or one shorter than three characters,
                // makes Substring throw, and the catch turns that into false as well.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                // The refresh runs only after the delete reports true, so a delete that fails
                // without throwing leaves Tasks un-refreshed.
                if (!Del_DPR_Month_MI_MWF(DBConn, xPhaseID, xLstItemId9, xLstWFID36, xMonth))
                {
                    return false;
                }
                // Passes null as the first argument, like every Refresh call in this class. If
                // this call throws, the catch returns false even though the delete has already
                // run, so false does not prove that nothing was removed.
                Tasks.Refresh_Month_MI_MWF(null, xPhaseID, xLstItemId9, xLstWFID36, xMonth);
                return true;
            }
            catch
            {
                // Every exception, from the prefix test, the delete or the refresh, ends here as a
                // plain false with no detail kept.
                return false;
            }

        }
        /// <summary>
        /// Same refuse, delete, refresh sequence as Del_Month_MI_MWF, but scoped by xMonth and the
        /// item list alone. It is passed to Del_DPR_Month_MI_AllWF and then to
        /// Tasks.Refresh_Month_MI_AllWF.
        /// </summary>
        public static bool Del_Month_MI_AllWF(
        SqlConnection DBConn,
        string xPhaseID,
        List<string> xLstItemId9,
        string xMonth)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                // A false from the delete helper skips the refresh and is passed straight back to
                // the caller.
                if (!Del_DPR_Month_MI_AllWF(DBConn, xPhaseID, xLstItemId9, xMonth))
                {
                    return false;
                }
                Tasks.Refresh_Month_MI_AllWF(null, xPhaseID, xLstItemId9, xMonth);
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Deletes xMonth's rows for a single workflow ID across the phase, refusing "101" phases.
        /// It then refreshes the same month and workflow scope.
        /// </summary>
        public static bool Del_Month_AllI_SWF(
        SqlConnection DBConn,
        string xPhaseID,
        string xWFID,
        string xMonth)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                if (!Del_DPR_Month_AllI_SWF(DBConn, xPhaseID, xWFID, xMonth))
                {
                    return false;
                }
                Tasks.Refresh_Month_AllI_SWF(null, xPhaseID, xWFID, xMonth);
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Month delete scoped by a list of workflow IDs. It follows the same rule: no work for
        /// "101" phases, and a refresh only after the delete succeeds.
        /// </summary>
        public static bool Del_Month_AllI_MWF(
        SqlConnection DBConn,
        string xPhaseID,
        List<string> xLstWFID36,
        string xMonth)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                if (!Del_DPR_Month_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xMonth))
                {
                    return false;
                }
                Tasks.Refresh_Month_AllI_MWF(null, xPhaseID, xLstWFID36, xMonth);
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Widest item and workflow scope for a month delete: only the phase and the month are
        /// passed down. A "101" phase still returns false before anything is deleted.
        /// </summary>
        public static bool Del_Month_AllI_AllWF(
            SqlConnection DBConn,
            string xPhaseID,
            string xMonth)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                if (!Del_DPR_Month_AllI_AllWF(DBConn, xPhaseID, xMonth))
                {
                    return false;
                }
                Tasks.Refresh_Month_AllI_AllWF(null, xPhaseID, xMonth);
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Month delete filtered by the xLinOrNonLin value. The delete helper receives the month
        /// before xLinOrNonLin, while Refresh_Month_LinOrNonLin receives xLinOrNonLin before the
        /// month.
        /// </summary>
        public static bool Del_Month_LinOrNonLin(
        SqlConnection DBConn,
        string xPhaseID,
        string xMonth,
        string xLinOrNonLin)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                if (!Del_DPR_Month_LinOrNonLin(DBConn, xPhaseID, xMonth, xLinOrNonLin))
                {
                    return false;
                }
                Tasks.Refresh_Month_LinOrNonLin(null, xPhaseID, xLinOrNonLin, xMonth);
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Deletes a whole month for one phase through Del_DPR_Month_Phase. It then refreshes the
        /// phase and month in Tasks, and only if the delete returned true.
        /// </summary>
        public static bool Del_Month_Phase(
        SqlConnection DBConn,
        string xPhaseID,
        string xMonth)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }
                if (!Del_DPR_Month_Phase(DBConn, xPhaseID, xMonth))
                {
                    return false;
                }
                Tasks.Refresh_Month_Phase(null, xPhaseID, xMonth);
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Loads the tasks for one item ID and one workflow ID. The source is picked by the phase
        /// prefix, and any exception gives an empty list.
        /// </summary>
        public static List<Task> DL_SI_SWF(
        SqlConnection DBConn,
        string xPhaseID,
        string xItemId9,
        string xWFID69)
        {
            try
            {
                // Prefix test shared by nearly every method here. For example, "10123" starts with
                // "101" and goes to the Plan helper, "1102" goes to the DPR helper, and "10"
                // throws in Substring and ends in the catch.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return DL_Plan_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID69);
                }
                return DL_DPR_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID69);
            }
            catch
            {
                // A fresh empty list is returned on failure, so callers can enumerate the result
                // without a null check but cannot tell the error from a query with no rows.
                return new List<Task>();
            }

        }
        /// <summary>
        /// Loads one item's tasks limited to a list of workflow IDs, through the Plan or DPR helper
        /// chosen by the prefix.
        /// </summary>
        public static List<Task> DL_SI_MWF(
        SqlConnection DBConn,
        string xPhaseID,
        string xItemID9,
        List<string> xLstWFID36)
        {
            try
            {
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
        /// Loads every task of one item regardless of workflow, routed by the prefix like
        /// DL_SI_SWF.
        /// </summary>
        public static List<Task> DL_SI_AllWF(
        SqlConnection DBConn,
        string xPhaseID,
        string xItemID9)
        {
            try
            {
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
        /// Loads tasks for a list of item IDs under one workflow ID. The lists are handed to the
        /// helper unchanged.
        /// </summary>
        public static List<Task> DL_MI_SWF(
        SqlConnection DBConn,
        string xPhaseID,
        List<string> xLstItemId9,
        string xWFID36)
        {
            try
            {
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
        /// Loads tasks matching both an item list and a workflow list, from the Plan or DPR helper.
        /// </summary>
        public static List<Task> DL_MI_MWF(
        SqlConnection DBConn,
        string xPhaseID,
        List<string> xLstItemId9,
        List<string> xLstWFID36)
        {
            try
            {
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
        /// Loads all tasks of the listed items; the empty-list-on-exception rule still holds.
        /// </summary>
        public static List<Task> DL_MI_AllWF(
        SqlConnection DBConn,
        string xPhaseID,
        List<string> xLstItemId9)
        {
            try
            {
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
        /// Loads every item's tasks for one workflow ID in the phase.
        /// </summary>
        public static List<Task> DL_AllI_SWF(
        SqlConnection DBConn,
        string xPhaseID,
        string xWFID)
        {
            try
            {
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
        /// Loads every item's tasks for the listed workflow IDs in the phase.
        /// </summary>
        public static List<Task> DL_AllI_MWF(
        SqlConnection DBConn,
        string xPhaseID,
        List<string> xLstWFID36)
        {
            try
            {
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
        /// Loads all tasks of the phase through the AllI_AllWF helpers, chosen by the prefix.
        /// </summary>
        public static List<Task> DL_AllI_AllWF(
        SqlConnection DBConn,
        string xPhaseID)
        {
            try
            {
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
        /// Takes no phase ID, so there is no prefix test: this method calls only
        /// DL_DPR_Month_AllPhase, and no Plan helper is reached from here.
        /// </summary>
        public static List<Task> DL_Month_AllPhase(
        SqlConnection DBConn,
        string xMonth)
        {
            try
            {

                return DL_DPR_Month_AllPhase(DBConn, xMonth);

            }
            catch
            {
                return new List<Task>();
            }

        }
        /// <summary>
        /// Loads a single task by xID within the phase. On any exception it returns a newly
        /// constructed Task rather than null, so a null test by the caller will not reveal the
        /// failure.
        /// </summary>
        public static Task DL_Single(
        SqlConnection DBConn,
        string xPhaseID,
        string xID)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return DL_Plan_Single(DBConn, xPhaseID, xID);
                }
                return DL_DPR_Single(DBConn, xPhaseID, xID);
            }
            catch
            {
                return new Task();
            }

        }
        /// <summary>
        /// Loads the tasks whose IDs are in xLstID, using the Plan or DPR list helper chosen by the
        /// prefix.
        /// </summary>
        public static List<Task> DL_LstId(
        SqlConnection DBConn,
        string xPhaseID,
        List<string> xLstID)
        {
            try
            {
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
        /// Loads the phase's tasks filtered by xLinOrNonLin, with the same prefix routing and the
        /// same empty-list fallback.
        /// </summary>
        public static List<Task> DL_LinOrNonLin(
        SqlConnection DBConn,
        string xPhaseID,
        string xLinOrNonLin)
        {
            try
            {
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
        /// Per-user loading exists only for phases outside the "101" prefix. For that prefix the
        /// result is an empty list, the same as no match or an error.
        /// </summary>
        public static List<Task> DL_Phase_User(
        SqlConnection DBConn,
        string xPhaseID,
        string xUserID)
        {
            try
            {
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
        /// Loads every task of one phase; the prefix chooses DL_Plan_Phase or DL_DPR_Phase.
        /// </summary>
        public static List<Task> DL_Phase(
        SqlConnection DBConn,
        string xPhaseID)
        {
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
        /// Routes exactly as the two-argument DL_Phase does and calls the same two helpers with
        /// only the connection and the phase ID.
        /// </summary>
        public static List<Task> DL_Phase(
        SqlConnection DBConn,
        string xPhaseID,
        string xLinNonLin)
        {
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
        /// Runs the Plan bulk load and then the DPR bulk load on the same connection. Their return
        /// values are discarded, so true means only that neither call threw.
        /// </summary>
        public static bool DL_All(
        SqlConnection DBConn)
        {
            try
            {
                // If this call throws, DL_DPR_All is never reached and the method returns false.
                DL_Plan_All(DBConn);
                DL_DPR_All(DBConn);
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Loads by xTimeStamp, for phases outside the "101" prefix only. For that prefix it
        /// returns an empty list without calling any helper.
        /// </summary>
        public static List<Task> DL_TimeStamp(
        SqlConnection DBConn,
        string xPhaseID,
        string xTimeStamp)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                return DL_DPR_TimeStamp(DBConn, xPhaseID, xTimeStamp);
            }
            catch
            {
                return new List<Task>();
            }

        }
        /// <summary>
        /// Day-scoped load for one item and one workflow on xDate. Like every DL_Day_ method that
        /// takes a phase ID, it returns an empty list for "101" phases without calling any helper.
        /// </summary>
        public static List<Task> DL_Day_SI_SWF(
        SqlConnection DBConn,
        string xPhaseID,
        string xDate,
        string xItemId9,
        string xWFID)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                return DL_DPR_Day_SI_SWF(DBConn, xPhaseID, xDate, xItemId9, xWFID);
            }
            catch
            {
                return new List<Task>();
            }

        }
        /// <summary>
        /// Day load for one item limited to a list of workflow IDs, served only by the DPR helper.
        /// </summary>
        public static List<Task> DL_Day_SI_MWF(
        SqlConnection DBConn,
        string xPhaseID,
        string xDate,
        string xItemId9,
        List<string> xLstWFID36)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                return DL_DPR_Day_SI_MWF(DBConn, xPhaseID, xDate, xItemId9, xLstWFID36);
            }
            catch
            {
                return new List<Task>();
            }

        }
        /// <summary>
        /// Day load for all workflows of one item; a "101" prefix or any exception gives an empty
        /// list.
        /// </summary>
        public static List<Task> DL_Day_SI_AllWF(
        SqlConnection DBConn,
        string xPhaseID,
        string xDate,
        string xItemId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                return DL_DPR_Day_SI_AllWF(DBConn, xPhaseID, xDate, xItemId9);
            }
            catch
            {
                return new List<Task>();
            }

        }
        /// <summary>
        /// Day load for a list of items under one workflow ID, passed to DL_DPR_Day_MI_SWF with the
        /// date in third position.
        /// </summary>
        public static List<Task> DL_Day_MI_SWF(
        SqlConnection DBConn,
        string xPhaseID,
        string xDate,
        List<string> xLstItemID9,
        string xWFID)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                return DL_DPR_Day_MI_SWF(DBConn, xPhaseID, xDate, xLstItemID9, xWFID);
            }
            catch
            {
                return new List<Task>();
            }

        }
        /// <summary>
        /// Day load matching both the item list and the workflow list on xDate.
        /// </summary>
        public static List<Task> DL_Day_MI_MWF(
        SqlConnection DBConn,
        string xPhaseID,
        string xDate,
        List<string> xLstItemID9,
        List<string> xLstWFID36)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                return DL_DPR_Day_MI_MWF(DBConn, xPhaseID, xDate, xLstItemID9, xLstWFID36);
            }
            catch
            {
                return new List<Task>();
            }

        }
        /// <summary>
        /// Day load for all workflows of the listed items.
        /// </summary>
        public static List<Task> DL_Day_MI_AllWF(
        SqlConnection DBConn,
        string xPhaseID,
        string xDate,
        List<string> xLstItemID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                return DL_DPR_Day_MI_AllWF(DBConn, xPhaseID, xDate, xLstItemID9);
            }
            catch
            {
                return new List<Task>();
            }

        }
        /// <summary>
        /// Day load of every item's tasks for one workflow ID on xDate.
        /// </summary>
        public static List<Task> DL_Day_AllI_SWF(
        SqlConnection DBConn,
        string xPhaseID,
        string xDate,
        string xWFID)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                return DL_DPR_Day_AllI_SWF(DBConn, xPhaseID, xDate, xWFID);
            }
            catch
            {
                return new List<Task>();
            }

        }
        /// <summary>
        /// Day load of every item's tasks for the listed workflow IDs.
        /// </summary>
        public static List<Task> DL_Day_AllI_MWF(
        SqlConnection DBConn,
        string xPhaseID,
        string xDate,
        List<string> xLstWFID)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                return DL_DPR_Day_AllI_MWF(DBConn, xPhaseID, xDate, xLstWFID);
            }
            catch
            {
                return new List<Task>();
            }

        }
        /// <summary>
        /// Day load of the whole phase for xDate; "101" phases get an empty list.
        /// </summary>
        public static List<Task> DL_Day_AllI_AllWF(
        SqlConnection DBConn,
        string xPhaseID,
        string xDate)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                return DL_DPR_Day_AllI_AllWF(DBConn, xPhaseID, xDate);
            }
            catch
            {
                return new List<Task>();
            }

        }
        /// <summary>
        /// Day load filtered by xLinOrNonLin, with the date passed before the filter value.
        /// </summary>
        public static List<Task> DL_Day_LinOrNonLin(
        SqlConnection DBConn,
        string xPhaseID,
        string xDate,
        string xLinOrNonLin)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                return DL_DPR_Day_LinOrNonLin(DBConn, xPhaseID, xDate, xLinOrNonLin);
            }
            catch
            {
                return new List<Task>();
            }

        }
        /// <summary>
        /// Day load for the whole phase through DL_DPR_Day_Phase; empty for a "101" prefix.
        /// </summary>
        public static List<Task> DL_Day_Phase(
        SqlConnection DBConn,
        string xPhaseID,
        string xDate)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                return DL_DPR_Day_Phase(DBConn, xPhaseID, xDate);
            }
            catch
            {
                return new List<Task>();
            }

        }
        /// <summary>
        /// Like DL_Month_AllPhase, there is no phase ID and so no prefix test. Every call goes to
        /// DL_DPR_Day_AllPhase, and only an exception gives the empty list.
        /// </summary>
        public static List<Task> DL_Day_AllPhase(
        SqlConnection DBConn,
        string xDate)
        {
            try
            {

                return DL_DPR_Day_AllPhase(DBConn, xDate);
            }
            catch
            {
                return new List<Task>();
            }

        }
        /// <summary>
        /// Month-scoped load for one item and one workflow. Like the other DL_Month_ loads apart
        /// from DL_Month_Phase and DL_Month_AllPhase, it returns an empty list for "101" phases.
        /// </summary>
        public static List<Task> DL_Month_SI_SWF(
        SqlConnection DBConn,
        string xPhaseID,
        string xMonth,
        string xItemId9,
        string xWFID3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                return DL_DPR_Month_SI_SWF(DBConn, xPhaseID, xMonth, xItemId9, xWFID3);
            }
            catch
            {
                return new List<Task>();
            }

        }
        /// <summary>
        /// Month load for one item limited to the listed workflow IDs, served by the DPR helper
        /// only.
        /// </summary>
        public static List<Task> DL_Month_SI_MWF(
        SqlConnection DBConn,
        string xPhaseID,
        string xMonth,
        string xItemId9,
        List<string> xLstWFID36)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                return DL_DPR_Month_SI_MWF(DBConn, xPhaseID, xMonth, xItemId9, xLstWFID36);
            }
            catch
            {
                return new List<Task>();
            }

        }
        /// <summary>
        /// Month load for all workflows of one item.
        /// </summary>
        public static List<Task> DL_Month_SI_AllWF(
        SqlConnection DBConn,
        string xPhaseID,
        string xMonth,
        string xItemId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                return DL_DPR_Month_SI_AllWF(DBConn, xPhaseID, xMonth, xItemId9);
            }
            catch
            {
                return new List<Task>();
            }

        }
        /// <summary>
        /// Month load for a list of items under one workflow ID.
        /// </summary>
        public static List<Task> DL_Month_MI_SWF(
        SqlConnection DBConn,
        string xPhaseID,
        string xMonth,
        List<string> xLstItemID9,
        string xWFID)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                return DL_DPR_Month_MI_SWF(DBConn, xPhaseID, xMonth, xLstItemID9, xWFID);
            }
            catch
            {
                return new List<Task>();
            }

        }
        /// <summary>
        /// Month load matching both the item list and the workflow list.
        /// </summary>
        public static List<Task> DL_Month_MI_MWF(
        SqlConnection DBConn,
        string xPhaseID,
        string xMonth,
        List<string> xLstItemID9,
        List<string> xLstWFID36)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                return DL_DPR_Month_MI_MWF(DBConn, xPhaseID, xMonth, xLstItemID9, xLstWFID36);
            }
            catch
            {
                return new List<Task>();
            }

        }
        /// <summary>
        /// Month load for all workflows of the listed items.
        /// </summary>
        public static List<Task> DL_Month_MI_AllWF(
        SqlConnection DBConn,
        string xPhaseID,
        string xMonth,
        List<string> xLstItemID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                return DL_DPR_Month_MI_AllWF(DBConn, xPhaseID, xMonth, xLstItemID9);
            }
            catch
            {
                return new List<Task>();
            }

        }
        /// <summary>
        /// Month load of every item's tasks for one workflow ID.
        /// </summary>
        public static List<Task> DL_Month_AllI_SWF(
        SqlConnection DBConn,
        string xPhaseID,
        string xMonth,
        string xWFID)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                return DL_DPR_Month_AllI_SWF(DBConn, xPhaseID, xMonth, xWFID);
            }
            catch
            {
                return new List<Task>();
            }

        }
        /// <summary>
        /// Month load of every item's tasks for the listed workflow IDs.
        /// </summary>
        public static List<Task> DL_Month_AllI_MWF(
        SqlConnection DBConn,
        string xPhaseID,
        string xMonth,
        List<string> xLstWFID36)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                return DL_DPR_Month_AllI_MWF(DBConn, xPhaseID, xMonth, xLstWFID36);
            }
            catch
            {
                return new List<Task>();
            }

        }
        /// <summary>
        /// Month load of the whole phase, with no item or workflow filter passed down.
        /// </summary>
        public static List<Task> DL_Month_AllI_AllWF(
        SqlConnection DBConn,
        string xPhaseID,
        string xMonth)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                return DL_DPR_Month_AllI_AllWF(DBConn, xPhaseID, xMonth);
            }
            catch
            {
                return new List<Task>();
            }

        }
        /// <summary>
        /// Month load filtered by xLinOrNonLin; "101" phases get an empty list.
        /// </summary>
        public static List<Task> DL_Month_LinOrNonLin(
        SqlConnection DBConn,
        string xPhaseID,
        string xMonth,
        string xLinOrNonLin)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<Task>();
                }
                return DL_DPR_Month_LinOrNonLin(DBConn, xPhaseID, xMonth, xLinOrNonLin);
            }
            catch
            {
                return new List<Task>();
            }

        }
        /// <summary>
        /// This month-scoped load differs from the other DL_Month_ methods: a "101" phase is served
        /// by DL_Plan_Month_Phase instead of receiving an empty list.
        /// </summary>
        public static List<Task> DL_Month_Phase(
        SqlConnection DBConn,
        string xPhaseID,
        string xMonth)
        {
            try
            {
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
        /// Writes one task, then refreshes Tasks. This is the only upload here that returns its
        /// helper's own status instead of a fixed true.
        /// </summary>
        public static bool UL_Single(
        SqlConnection DBConn,
        string xPhaseID,
        Task xNew)
        {
            try
            {
                // Holds the helper's result so that it can be returned after the refresh, which
                // runs whether the write reported true or false.
                bool xSt;
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    xSt = UL_Plan_Single(DBConn, xPhaseID, xNew);
                    // The Plan branch refreshes just this record by xNew.xID, while the DPR branch
                    // below refreshes every workflow of the task's item by xNew.xItemID. A null
                    // xNew throws no later than this property read, and that exception becomes
                    // false.
                    Tasks.Refresh_Single(null, xPhaseID, xNew.xID);
                }
                else
                {
                    xSt = UL_DPR_Single(DBConn, xPhaseID, xNew);
                    // Refreshing the whole item rather than the single record means that other
                    // rows of that item are reloaded too.
                    Tasks.Refresh_SI_AllWF(null, xPhaseID, xNew.xItemID);
                }
                return xSt;
            }
            catch
            {
                // False here can follow a write that already completed, if the refresh was the
                // call that threw.
                return false;
            }

        }
        /// <summary>
        /// Writes a list of tasks, then refreshes the whole phase, whichever tasks the list held.
        /// The helper's return value is ignored, so true means only that nothing threw.
        /// </summary>
        public static bool UL_Lst(
        SqlConnection DBConn,
        string xPhaseID,
        List<Task> xLstNew)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    UL_Plan_Lst(DBConn, xPhaseID, xLstNew);
                }
                else
                {
                    UL_DPR_Lst(DBConn, xPhaseID, xLstNew);
                }
                // Shared by both branches, so it runs after either the Plan or the DPR list write
                // returns.
                Tasks.Refresh_Phase(null, xPhaseID);
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Uploads xLstNew for one item and one workflow, then refreshes that scope. True reflects
        /// only the absence of an exception, not the helper's own result.
        /// </summary>
        public static bool UL_SI_SWF(
        SqlConnection DBConn,
        string xPhaseID,
        string xItemId9,
        string xWFID36,
        List<Task> xLstNew)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    UL_Plan_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xLstNew);
                }
                else
                {
                    UL_DPR_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xLstNew);
                }
                // The refresh scope matches the upload scope, so no other items or workflows are
                // reloaded.
                Tasks.Refresh_SI_SWF(null, xPhaseID, xItemId9, xWFID36);
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Uploads for one item over a list of workflow IDs, then calls Refresh_SI_MWF with the
        /// same item and list.
        /// </summary>
        public static bool UL_SI_MWF(
        SqlConnection DBConn,
        string xPhaseID,
        string xItemID9,
        List<string> xLstWFID36,
        List<Task> xLstNew)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    UL_Plan_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xLstNew);
                }
                else
                {
                    UL_DPR_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xLstNew);
                }
                Tasks.Refresh_SI_MWF(null, xPhaseID, xItemID9, xLstWFID36);
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Uploads for all workflows of one item, then refreshes that item with Refresh_SI_AllWF,
        /// the same refresh a DPR UL_Single uses.
        /// </summary>
        public static bool UL_SI_AllWF(
        SqlConnection DBConn,
        string xPhaseID,
        string xItemID9,
        List<Task> xLstNew)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    UL_Plan_SI_AllWF(DBConn, xPhaseID, xItemID9, xLstNew);
                }
                else
                {
                    UL_DPR_SI_AllWF(DBConn, xPhaseID, xItemID9, xLstNew);
                }
                Tasks.Refresh_SI_AllWF(null, xPhaseID, xItemID9);
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Uploads for a list of items under one workflow ID, then refreshes that same list and
        /// workflow.
        /// </summary>
        public static bool UL_MI_SWF(
        SqlConnection DBConn,
        string xPhaseID,
        List<string> xLstItemId9,
        string xWFID36,
        List<Task> xLstNew)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    UL_Plan_MI_SWF(DBConn, xPhaseID, xLstItemId9, xWFID36, xLstNew);
                }
                else
                {
                    UL_DPR_MI_SWF(DBConn, xPhaseID, xLstItemId9, xWFID36, xLstNew);
                }
                Tasks.Refresh_MI_SWF(null, xPhaseID, xLstItemId9, xWFID36);
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Uploads for an item list and a workflow list, then refreshes with both lists unchanged.
        /// </summary>
        public static bool UL_MI_MWF(
        SqlConnection DBConn,
        string xPhaseID,
        List<string> xLstItemId9,
        List<string> xLstWFID36,
        List<Task> xLstNew)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    UL_Plan_MI_MWF(DBConn, xPhaseID, xLstItemId9, xLstWFID36, xLstNew);
                }
                else
                {
                    UL_DPR_MI_MWF(DBConn, xPhaseID, xLstItemId9, xLstWFID36, xLstNew);
                }
                Tasks.Refresh_MI_MWF(null, xPhaseID, xLstItemId9, xLstWFID36);
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Uploads for all workflows of the listed items, then refreshes with Refresh_MI_AllWF.
        /// Like the other list uploads, it returns true unless some step threw.
        /// </summary>
        public static bool UL_MI_AllWF(
        SqlConnection DBConn,
        string xPhaseID,
        List<string> xLstItemId9,
        List<Task> xLstNew)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    UL_Plan_MI_AllWF(DBConn, xPhaseID, xLstItemId9, xLstNew);
                }
                else
                {
                    UL_DPR_MI_AllWF(DBConn, xPhaseID, xLstItemId9, xLstNew);
                }
                Tasks.Refresh_MI_AllWF(null, xPhaseID, xLstItemId9);
                return true;
            }
            catch
            {
                return false;
            }

        }
    }
}
