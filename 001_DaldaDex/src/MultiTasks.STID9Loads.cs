/*
 * Loads phase task lists through one three-step pattern, with one private static loader for each
 * mix of time span (one day, one month, or all dates tied to an STId9 value) and item and workflow
 * selection (single, several or all). Each loader, when given a non-null SqlConnection, fetches
 * rows either through DL_A_Tasks or through one of the class's own DBDL_ helpers. It passes those
 * rows to the MTUL_ method with the matching suffix, then returns what the matching MTDL_ method
 * yields for the same arguments. With a null connection the fetch and the MTUL_ step are skipped
 * and only the MTDL_ read runs. Any exception from any of the three steps is swallowed and becomes
 * a new empty list, so callers never see an exception and cannot tell a failure from an empty
 * result.
 */
using System.Collections.Generic;

namespace DaldaDex {
    public partial class MultiTasks {

        #region Plan SingleLvl Data

        /// <summary>
        /// Day-level loader for all items and one workflow xWFID. AI_SWF_Date_CHAll takes the
        /// workflow before the date, while the MTUL_ and MTDL_ calls take phase, date, workflow in
        /// this method's own parameter order. All of these are strings, so a swapped argument would
        /// still compile.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Day_AllI_SWF(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            string xDate,
            string xWFID) {
            // The try covers the fetch, the update and the read together. If the database call
            // throws, the MTDL_ read is never attempted and a fresh empty list is returned in its
            // place.
            try {
                // A null connection is the read-only path: nothing is fetched or handed to MTUL_,
                // and the result comes from MTDL_Day_AllI_SWF alone.
                if (DBConn != null) {
                    var nLstTasks = DL_A_Tasks.AI_SWF_Date_CHAll(
                        DBConn,
                        xPhaseID, xWFID, xDate, "");
                    // Whatever the fetch returned, empty or not, is handed over unchanged.
                    MTUL_Day_AllI_SWF(
                        xPhaseID, xDate, xWFID, nLstTasks);
                }

                // This read runs on both paths and always after the update. With a live
                // connection, the caller therefore gets the MTDL_ result, not the fetched list
                // itself.
                return MTDL_Day_AllI_SWF(
                    xPhaseID, xDate, xWFID);
            }
            catch { return new List<CQBClasses.Task>(); }
        }
        /// <summary>
        /// Same day-level pattern for a list of workflows, xLstWFID36. The same list object is
        /// passed to the fetch, the update and the read, and nothing here checks it for null or
        /// emptiness.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Day_AllI_MWF(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            string xDate,
            List<string> xLstWFID36) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DL_A_Tasks.AI_MWF_Date_CHAll(
                        DBConn,
                        xPhaseID, xLstWFID36, xDate, "");
                    MTUL_Day_AllI_MWF(
                        xPhaseID, xDate, xLstWFID36, nLstTasks);
                }

                return MTDL_Day_AllI_MWF(
                    xPhaseID, xDate, xLstWFID36);
            }
            catch { return new List<CQBClasses.Task>(); }
        }
        /// <summary>
        /// Day-level loader with no item or workflow filter: only the phase and the date reach the
        /// three calls.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Day_AllI_AllWF(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            string xDate) {
            try {
                if (DBConn != null) {
                    // AI_AWF_Day_CHAll is the day counterpart of the AI_AWF_Month_CHAll fetch used
                    // by DL_DPR_Month_Phase and DL_DPR_Month_AllI_AllWF.
                    var nLstTasks = DL_A_Tasks.AI_AWF_Day_CHAll(
                        DBConn,
                        xPhaseID, xDate, "");
                    MTUL_Day_AllI_AllWF(
                        xPhaseID, xDate, nLstTasks);
                }

                return MTDL_Day_AllI_AllWF(
                    xPhaseID, xDate);
            }
            catch { return new List<CQBClasses.Task>(); }
        }

        #endregion

        #region Plan Non SingleLvl Data

        /// <summary>
        /// Month-level loader for a whole phase. It makes the same AI_AWF_Month_CHAll call, with
        /// the same arguments, as DL_DPR_Month_AllI_AllWF. The rows then go to MTUL_Month_Phase and
        /// the result comes from MTDL_Month_Phase. So the two loaders fetch the same way but update
        /// and read through different methods.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Month_Phase(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            string xMonth) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DL_A_Tasks.AI_AWF_Month_CHAll(
                        DBConn,
                        xPhaseID, xMonth, "");
                    MTUL_Month_Phase(
                        xPhaseID, xMonth, nLstTasks);
                }

                return MTDL_Month_Phase(xPhaseID, xMonth);
            }
            catch { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Month loader for one xLinOrNonLin value, which is carried as an extra argument into the
        /// fetch, the update and the read.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Month_LinOrNonLin(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            string xMonth,
            string xLinOrNonLin) {
            try {
                if (DBConn != null) {
                    // This fetch goes through the class's own DBDL helper instead of
                    // DL_A_Tasks. The store steps are otherwise the same as in the sibling
                    // loaders.
                    var nLstTasks = DBDL_DPR_Month_LinOrNonLin(
                        DBConn,
                        xPhaseID, xMonth, xLinOrNonLin);
                    MTUL_Month_LinOrNonLin(
                        xPhaseID, xMonth, xLinOrNonLin, nLstTasks);
                }

                // The read gets the same phase, month and xLinOrNonLin values that were handed to
                // the update just before.
                return MTDL_Month_LinOrNonLin(
                    xPhaseID, xMonth, xLinOrNonLin);
            }
            catch { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Month loader for one item, xItemId9, and one workflow, xWFID9. The fetch takes phase,
        /// item, workflow, month, while the update and read take phase, month, item, workflow. Keep
        /// the two orders apart when editing, because every one of these arguments is a string.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Month_SI_SWF(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            string xMonth,
            string xItemId9,
            string xWFID9) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DL_A_Tasks.SI_SWF_Month_CHAll(
                        DBConn,
                        xPhaseID, xItemId9, xWFID9, xMonth, "");
                    MTUL_Month_SI_SWF(
                        xPhaseID, xMonth, xItemId9, xWFID9, nLstTasks);
                }

                return MTDL_Month_SI_SWF(
                    xPhaseID, xMonth, xItemId9, xWFID9);
            }
            catch { return new List<CQBClasses.Task>(); }
        }
        
        /// <summary>
        /// One item with a list of workflows. The ordering difference between the fetch and the
        /// update and read calls is the same as in DL_DPR_Month_SI_SWF.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Month_SI_MWF(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            string xMonth,
            string xItemId9,
            List<string> xLstWFID36) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DL_A_Tasks.SI_MWF_Month_CHAll(
                        DBConn,
                        xPhaseID, xItemId9, xLstWFID36, xMonth, "");
                    MTUL_Month_SI_MWF(
                        xPhaseID, xMonth, xItemId9, xLstWFID36, nLstTasks);
                }

                return MTDL_Month_SI_MWF(
                    xPhaseID, xMonth, xItemId9, xLstWFID36);
            }
            catch { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// One item over every workflow: the workflow argument is dropped from all three calls.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Month_SI_AllWF(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            string xMonth,
            string xItemId9) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DL_A_Tasks.SI_AWF_Month_CHAll(
                        DBConn,
                        xPhaseID, xItemId9, xMonth, "");
                    MTUL_Month_SI_AllWF(
                        xPhaseID, xMonth, xItemId9, nLstTasks);
                }

                return MTDL_Month_SI_AllWF(
                    xPhaseID, xMonth, xItemId9);
            }
            catch { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Several items, xLstItemID9, with one workflow, xWFID. Both go before xMonth in the fetch
        /// and after it in the update and read.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Month_MI_SWF(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            string xMonth,
            List<string> xLstItemID9,
            string xWFID) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DL_A_Tasks.MI_SWF_Month_CHAll(
                        DBConn,
                        xPhaseID, xLstItemID9, xWFID, xMonth, "");
                    MTUL_Month_MI_SWF(
                        xPhaseID, xMonth, xLstItemID9, xWFID, nLstTasks);
                }

                return MTDL_Month_MI_SWF(
                    xPhaseID, xMonth, xLstItemID9, xWFID);
            }
            catch { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Several items and several workflows. Both lists are passed on as given, so the called
        /// methods decide what an empty list means. Any exception they raise ends in an empty
        /// result here.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Month_MI_MWF(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            string xMonth,
            List<string> xLstItemID9,
            List<string> xLstWFID36) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DL_A_Tasks.MI_MWF_Month_CHAll(
                        DBConn,
                        xPhaseID, xLstItemID9, xLstWFID36, xMonth, "");
                    MTUL_Month_MI_MWF(
                        xPhaseID, xMonth, xLstItemID9, xLstWFID36, nLstTasks);
                }

                return MTDL_Month_MI_MWF(
                    xPhaseID, xMonth, xLstItemID9, xLstWFID36);
            }
            catch { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Several items over every workflow in the month.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Month_MI_AllWF(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            string xMonth,
            List<string> xLstItemID9) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DL_A_Tasks.MI_AWF_Month_CHAll(
                        DBConn,
                        xPhaseID, xLstItemID9, xMonth, "");
                    MTUL_Month_MI_AllWF(
                        xPhaseID, xMonth, xLstItemID9, nLstTasks);
                }

                return MTDL_Month_MI_AllWF(
                    xPhaseID, xMonth, xLstItemID9);
            }
            catch { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// All items with one workflow for the month. This mirrors DL_DPR_Day_AllI_SWF, using the
        /// month fetch AI_SWF_Month_CHAll in place of the day fetch.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Month_AllI_SWF(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            string xMonth,
            string xWFID) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DL_A_Tasks.AI_SWF_Month_CHAll(
                        DBConn,
                        xPhaseID, xWFID, xMonth,"");
                    MTUL_Month_AllI_SWF(
                        xPhaseID, xMonth, xWFID, nLstTasks);
                }

                return MTDL_Month_AllI_SWF(
                    xPhaseID, xMonth, xWFID);
            }
            catch { return new List<CQBClasses.Task>(); }
        }
        /// <summary>
        /// All items with a list of workflows for the month. This mirrors DL_DPR_Day_AllI_MWF.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Month_AllI_MWF(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            string xMonth,
            List<string> xLstWFID36) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DL_A_Tasks.AI_MWF_Month_CHAll(
                        DBConn,
                        xPhaseID, xLstWFID36, xMonth, "");
                    MTUL_Month_AllI_MWF(
                        xPhaseID, xMonth, xLstWFID36, nLstTasks);
                }

                return MTDL_Month_AllI_MWF(
                    xPhaseID, xMonth, xLstWFID36);
            }
            catch { return new List<CQBClasses.Task>(); }
        }
        /// <summary>
        /// All items and all workflows for the month. DL_DPR_Month_Phase makes this same fetch but
        /// updates and reads through different methods.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Month_AllI_AllWF(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            string xMonth) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DL_A_Tasks.AI_AWF_Month_CHAll(
                        DBConn,
                        xPhaseID, xMonth, "");
                    MTUL_Month_AllI_AllWF(
                        xPhaseID, xMonth, nLstTasks);
                }

                return MTDL_Month_AllI_AllWF(
                    xPhaseID, xMonth);
            }
            catch { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// The only loader here with no phase argument: the month alone drives the DBDL_ fetch, the
        /// MTUL_ update and the MTDL_ read.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Month_AllPhase(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xMonth) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DBDL_DPR_Month_AllPhase(DBConn, xMonth);
                    MTUL_Month_AllPhase(
                        xMonth, nLstTasks);
                }

                return MTDL_Month_AllPhase(xMonth);
            }
            catch { return new List<CQBClasses.Task>(); }
        }

        #endregion

        #region Plan Non SingleLvl STid9 Data

        /// <summary>
        /// Plan-path loader for one xID under an STId9 value. The fetch returns a list, but only
        /// its first element is passed on, so MTUL_STID9_Single receives a single task. If the
        /// fetch returns an empty list, nLstTasks[0] throws, the catch returns a new empty list,
        /// and MTDL_STID9_Single is never reached. Any elements after the first are not passed on.
        /// </summary>
        private static List<CQBClasses.Task> DL_Plan_STID9_Single(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            string xID,
            string xSTId9) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DBDL_Plan_STID9_Single(
                        DBConn,
                        xPhaseID, xID, xSTId9);
                    MTUL_STID9_Single(
                        xPhaseID, nLstTasks[0], xSTId9);
                }

                return MTDL_STID9_Single(
                    xPhaseID, xID, xSTId9);
            }
            catch { return new List<CQBClasses.Task>(); }
        }
        /// <summary>
        /// Plan-path STId9 loader for one item and one workflow, xWFID69. In this and all later
        /// loaders, xSTId9 is the last argument of every fetch, update and read. In the update
        /// call, the fetched list sits just before xSTId9 rather than at the end as in the day and
        /// month loaders above.
        /// </summary>
        private static List<CQBClasses.Task> DL_Plan_STID9_SI_SWF(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            string xItemId9,
            string xWFID69,
            string xSTId9) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DBDL_Plan_STID9_SI_SWF(
                        DBConn,
                        xPhaseID, 
                        xItemId9, 
                        xWFID69, 
                        xSTId9);
                    MTUL_STID9_SI_SWF(
                        xPhaseID, xItemId9, xWFID69, nLstTasks, xSTId9);
                }

                return MTDL_STID9_SI_SWF(
                    xPhaseID, xItemId9, xWFID69, xSTId9);
            }
            catch { return new List<CQBClasses.Task>(); }
        }
        /// <summary>
        /// One item with a list of workflows, fetched through DBDL_Plan_STID9_SI_MWF.
        /// </summary>
        private static List<CQBClasses.Task> DL_Plan_STID9_SI_MWF(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            string xItemID9,
            List<string> xLstWFID36,
            string xSTId9) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DBDL_Plan_STID9_SI_MWF(
                        DBConn,
                        xPhaseID, 
                        xItemID9, 
                        xLstWFID36, 
                        xSTId9);
                    MTUL_STID9_SI_MWF(
                        xPhaseID, xItemID9, xLstWFID36, nLstTasks, xSTId9);
                }

                return MTDL_STID9_SI_MWF(
                    xPhaseID, xItemID9, xLstWFID36, xSTId9);
            }
            catch { return new List<CQBClasses.Task>(); }
        }   
        /// <summary>
        /// One item over all workflows for the STId9 value.
        /// </summary>
        private static List<CQBClasses.Task> DL_Plan_STID9_SI_AllWF(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            string xItemId9,
            string xSTId9) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DBDL_Plan_STID9_SI_AllWF(
                        DBConn,
                        xPhaseID, 
                        xItemId9, 
                        xSTId9);
                    MTUL_STID9_SI_AllWF(
                        xPhaseID, xItemId9, nLstTasks, xSTId9);
                }

                return MTDL_STID9_SI_AllWF(
                    xPhaseID, xItemId9, xSTId9);
            }
            catch { return new List<CQBClasses.Task>(); }
        }
        /// <summary>
        /// Several items with one workflow, xWFID69.
        /// </summary>
        private static List<CQBClasses.Task> DL_Plan_STID9_MI_SWF(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            List<string> xLstItemID9,
            string xWFID69,
            string xSTId9) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DBDL_Plan_STID9_MI_SWF(
                        DBConn,
                        xPhaseID,
                        xLstItemID9,
                        xWFID69,
                        xSTId9);
                    MTUL_STID9_MI_SWF(
                        xPhaseID, xLstItemID9, xWFID69, nLstTasks, xSTId9);
                }

                return MTDL_STID9_MI_SWF(
                    xPhaseID, xLstItemID9, xWFID69, xSTId9);
            }
            catch { return new List<CQBClasses.Task>(); }
        }
        /// <summary>
        /// Several items with a list of workflows. Both lists reach the fetch, the update and the
        /// read as the same objects.
        /// </summary>
        private static List<CQBClasses.Task> DL_Plan_STID9_MI_MWF(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            List<string> xLstItemID9,
            List<string> xLstWFID36,
            string xSTId9) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DBDL_Plan_STID9_MI_MWF(
                        DBConn,
                        xPhaseID,
                        xLstItemID9,
                        xLstWFID36,
                        xSTId9);
                    MTUL_STID9_MI_MWF(
                        xPhaseID, xLstItemID9, xLstWFID36, nLstTasks, xSTId9);
                }

                return MTDL_STID9_MI_MWF(
                    xPhaseID, xLstItemID9, xLstWFID36, xSTId9);
            }
            catch { return new List<CQBClasses.Task>(); }
        }
        /// <summary>
        /// Several items over all workflows.
        /// </summary>
        private static List<CQBClasses.Task> DL_Plan_STID9_MI_AllWF(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            List<string> xLstItemID9,
            string xSTId9) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DBDL_Plan_STID9_MI_AllWF(
                        DBConn,
                        xPhaseID,
                        xLstItemID9,
                        xSTId9);
                    MTUL_STID9_MI_AllWF(
                        xPhaseID, xLstItemID9, nLstTasks, xSTId9);
                }

                return MTDL_STID9_MI_AllWF(
                    xPhaseID, xLstItemID9, xSTId9);
            }
            catch { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// All items with one workflow, xWFID69.
        /// </summary>
        private static List<CQBClasses.Task> DL_Plan_STID9_AllI_SWF(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            string xWFID69,
            string xSTId9) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DBDL_Plan_STID9_AllI_SWF(
                        DBConn,
                        xPhaseID,
                        xWFID69,
                        xSTId9);
                    MTUL_STID9_AllI_SWF(
                        xPhaseID, xWFID69, nLstTasks, xSTId9);
                }

                return MTDL_STID9_AllI_SWF(
                    xPhaseID, xWFID69, xSTId9);
            }
            catch { return new List<CQBClasses.Task>(); }
        }
        /// <summary>
        /// All items with a list of workflows.
        /// </summary>
        private static List<CQBClasses.Task> DL_Plan_STID9_AllI_MWF(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            List<string> xLstWFID36,
            string xSTId9) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DBDL_Plan_STID9_AllI_MWF(
                        DBConn,
                        xPhaseID,
                        xLstWFID36,
                        xSTId9);
                    MTUL_STID9_AllI_MWF(
                        xPhaseID, xLstWFID36, nLstTasks, xSTId9);
                }

                return MTDL_STID9_AllI_MWF(
                    xPhaseID, xLstWFID36, xSTId9);
            }
            catch { return new List<CQBClasses.Task>(); }
        }
        /// <summary>
        /// All items and all workflows: only the phase and xSTId9 reach the three calls.
        /// </summary>
        private static List<CQBClasses.Task> DL_Plan_STID9_AllI_AllWF(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            string xSTId9) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DBDL_Plan_STID9_AllI_AllWF(
                        DBConn,
                        xPhaseID,
                        xSTId9);
                    MTUL_STID9_AllI_AllWF(
                        xPhaseID, nLstTasks, xSTId9);
                }

                return MTDL_STID9_AllI_AllWF(
                    xPhaseID, xSTId9);
            }
            catch { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Whole-phase plan loader. It takes the same phase and STId9 arguments as
        /// DL_Plan_STID9_AllI_AllWF, but fetches through DBDL_Plan_STID9_Phase and updates and
        /// reads through the _Phase methods.
        /// </summary>
        private static List<CQBClasses.Task> DL_Plan_STID9_Phase(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            string xSTId9) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DBDL_Plan_STID9_Phase(
                        DBConn,
                        xPhaseID,
                        xSTId9);
                    MTUL_STID9_Phase(xPhaseID, nLstTasks, xSTId9);
                }

                return MTDL_STID9_Phase(
                    xPhaseID, xSTId9);
            }
            catch { return new List<CQBClasses.Task>(); }
        }

        #endregion

        #region DPR STID9 Data

        /// <summary>
        /// DPR counterpart of DL_Plan_STID9_Single. Only the fetch differs; the update and read go
        /// through the same MTUL_STID9_Single and MTDL_STID9_Single calls as the plan path. The
        /// first-element rule holds here too: an empty fetch result makes nLstTasks[0] throw, and
        /// the method returns an empty list.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_STID9_Single(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            string xID,
            string xSTId9) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DBDL_DPR_STID9_Single(
                        DBConn,
                        xPhaseID, xID, xSTId9);
                    MTUL_STID9_Single(
                        xPhaseID, nLstTasks[0], xSTId9);
                }

                return MTDL_STID9_Single(
                    xPhaseID, xID, xSTId9);
            }
            catch { return new List<CQBClasses.Task>(); }
        }
        /// <summary>
        /// The DPR loaders from here to DL_DPR_STID9_Phase fetch through
        /// DL_A_Tasks.NonLin_*_DateAll_STId. They then hand the rows to the same MTUL_STID9_ and
        /// MTDL_STID9_ methods that the plan loaders with the same suffix use. So a plan call and a
        /// DPR call with equal arguments feed, and read back from, the same update and read
        /// methods, differing only in where the rows came from.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_STID9_SI_SWF(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            string xItemId9,
            string xWFID69,
            string xSTId9) {
            try {
                if (DBConn != null) {
                    // The trailing empty string is passed through as is, as in every DL_A_Tasks
                    // call in this file.
                    var nLstTasks = DL_A_Tasks.NonLin_SI_SWF_DateAll_STId(
                        DBConn,
                        xPhaseID,
                        xItemId9,
                        xWFID69,
                        xSTId9, "");
                    MTUL_STID9_SI_SWF(
                        xPhaseID, xItemId9, xWFID69, nLstTasks, xSTId9);
                }

                return MTDL_STID9_SI_SWF(
                    xPhaseID, xItemId9, xWFID69, xSTId9);
            }
            catch { return new List<CQBClasses.Task>(); }
        }
        /// <summary>
        /// One item with a list of workflows over all dates.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_STID9_SI_MWF(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            string xItemID9,
            List<string> xLstWFID36,
            string xSTId9) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DL_A_Tasks.NonLin_SI_MWF_DateAll_STId(
                        DBConn,
                        xPhaseID,
                        xItemID9,
                        xLstWFID36,
                        xSTId9, "");
                    MTUL_STID9_SI_MWF(
                        xPhaseID, xItemID9, xLstWFID36, nLstTasks, xSTId9);
                }

                return MTDL_STID9_SI_MWF(
                    xPhaseID, xItemID9, xLstWFID36, xSTId9);
            }
            catch { return new List<CQBClasses.Task>(); }
        }   
        /// <summary>
        /// One item over all workflows over all dates.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_STID9_SI_AllWF(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            string xItemId9,
            string xSTId9) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DL_A_Tasks.NonLin_SI_AWF_DateAll_STId(
                        DBConn,
                        xPhaseID,
                        xItemId9,
                        xSTId9, "");
                    MTUL_STID9_SI_AllWF(
                        xPhaseID, xItemId9, nLstTasks, xSTId9);
                }

                return MTDL_STID9_SI_AllWF(
                    xPhaseID, xItemId9, xSTId9);
            }
            catch { return new List<CQBClasses.Task>(); }
        }
        /// <summary>
        /// Several items with one workflow over all dates.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_STID9_MI_SWF(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            List<string> xLstItemID9,
            string xWFID69,
            string xSTId9) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DL_A_Tasks.NonLin_MI_SWF_DateAll_STId(
                        DBConn,
                        xPhaseID,
                        xLstItemID9,
                        xWFID69,
                        xSTId9, "");
                    MTUL_STID9_MI_SWF(
                        xPhaseID, xLstItemID9, xWFID69, nLstTasks, xSTId9);
                }

                return MTDL_STID9_MI_SWF(
                    xPhaseID, xLstItemID9, xWFID69, xSTId9);
            }
            catch { return new List<CQBClasses.Task>(); }
        }
        /// <summary>
        /// Several items with a list of workflows over all dates.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_STID9_MI_MWF(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            List<string> xLstItemID9,
            List<string> xLstWFID36,
            string xSTId9) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DL_A_Tasks.NonLin_MI_MWF_DateAll_STId(
                        DBConn,
                        xPhaseID,
                        xLstItemID9,
                        xLstWFID36,
                        xSTId9, "");
                    MTUL_STID9_MI_MWF(
                        xPhaseID, xLstItemID9, xLstWFID36, nLstTasks, xSTId9);
                }

                return MTDL_STID9_MI_MWF(
                    xPhaseID, xLstItemID9, xLstWFID36, xSTId9);
            }
            catch { return new List<CQBClasses.Task>(); }
        }
        /// <summary>
        /// Several items over all workflows over all dates.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_STID9_MI_AllWF(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            List<string> xLstItemID9,
            string xSTId9) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DL_A_Tasks.NonLin_MI_AWF_DateAll_STId(
                        DBConn,
                        xPhaseID,
                        xLstItemID9,
                        xSTId9, "");
                    MTUL_STID9_MI_AllWF(
                        xPhaseID, xLstItemID9, nLstTasks, xSTId9);
                }

                return MTDL_STID9_MI_AllWF(
                    xPhaseID, xLstItemID9, xSTId9);
            }
            catch { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// All items with one workflow over all dates.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_STID9_AllI_SWF(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            string xWFID69,
            string xSTId9) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DL_A_Tasks.NonLin_AI_SWF_DateAll_STId(
                        DBConn,
                        xPhaseID,
                        xWFID69,
                        xSTId9, "");
                    MTUL_STID9_AllI_SWF(
                        xPhaseID, xWFID69, nLstTasks, xSTId9);
                }

                return MTDL_STID9_AllI_SWF(
                    xPhaseID, xWFID69, xSTId9);
            }
            catch { return new List<CQBClasses.Task>(); }
        }
        /// <summary>
        /// Here the workflow list is named xLstWFID6, where the sibling loaders use xLstWFID36. It
        /// is passed unchanged to all three calls.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_STID9_AllI_MWF(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            List<string> xLstWFID6,
            string xSTId9) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DL_A_Tasks.NonLin_AI_MWF_DateAll_STId(
                        DBConn,
                        xPhaseID,
                        xLstWFID6,
                        xSTId9, "");
                    MTUL_STID9_AllI_MWF(
                        xPhaseID, xLstWFID6, nLstTasks, xSTId9);
                }

                return MTDL_STID9_AllI_MWF(
                    xPhaseID, xLstWFID6, xSTId9);
            }
            catch { return new List<CQBClasses.Task>(); }
        }    
        /// <summary>
        /// All items and all workflows over all dates for the STId9 value.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_STID9_AllI_AllWF(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            string xSTId9) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DL_A_Tasks.NonLin_AI_AWF_DateAll_STId(
                        DBConn,
                        xPhaseID,
                        xSTId9, "");
                    MTUL_STID9_AllI_AllWF(
                        xPhaseID, nLstTasks, xSTId9);
                }

                return MTDL_STID9_AllI_AllWF(
                    xPhaseID, xSTId9);
            }
            catch { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Makes the same NonLin_AI_AWF_DateAll_STId fetch, with the same arguments, as
        /// DL_DPR_STID9_AllI_AllWF. Only the update and read differ, going through MTUL_STID9_Phase
        /// and MTDL_STID9_Phase.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_STID9_Phase(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            string xSTId9) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DL_A_Tasks.NonLin_AI_AWF_DateAll_STId(
            DBConn,
                        xPhaseID,
                        xSTId9, "");
                    MTUL_STID9_Phase(xPhaseID, nLstTasks, xSTId9);
                }

                return MTDL_STID9_Phase(
                    xPhaseID, xSTId9);
            }
            catch { return new List<CQBClasses.Task>(); }
        }

        #endregion

        #region DPR STID9 Return Default Data

        /// <summary>
        /// The day-level STId9 loaders add xDate, placed just before xSTId9 in every call. They
        /// fetch through NonLin_*_Date_STId and use their own MTUL_Day_STID9_ and MTDL_Day_STID9_
        /// methods. Unlike the all-dates DPR loaders above, they share no update or read method
        /// with the plan path.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Day_STID9_SI_SWF(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            string xItemId9,
            string xWFID69,
            string xDate,
            string xSTId9) {
            try {
                if (DBConn != null) {
                    // The fetch takes phase, item, workflow, date and STId9. The update takes the
                    // same order but puts the fetched list between the date and xSTId9.
                    var nLstTasks = DL_A_Tasks.NonLin_SI_SWF_Date_STId(
                        DBConn,
                        xPhaseID,
                        xItemId9,
                        xWFID69,
                        xDate,
                        xSTId9, "");
                    MTUL_Day_STID9_SI_SWF(
                        xPhaseID, xItemId9, xWFID69, xDate, nLstTasks, xSTId9);
                }

                return MTDL_Day_STID9_SI_SWF(
                    xPhaseID, xItemId9, xWFID69, xDate, xSTId9);
            }
            catch { return new List<CQBClasses.Task>(); }
        }
        /// <summary>
        /// One item with a list of workflows on one day.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Day_STID9_SI_MWF(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            string xItemID9,
            List<string> xLstWFID36,
            string xDate,
            string xSTId9) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DL_A_Tasks.NonLin_SI_MWF_Date_STId(
                        DBConn,
                        xPhaseID,
                        xItemID9,
                        xLstWFID36,
                        xDate,
                        xSTId9, "");
                    MTUL_Day_STID9_SI_MWF(
                        xPhaseID, xItemID9, xLstWFID36, xDate, nLstTasks, xSTId9);
                }

                return MTDL_Day_STID9_SI_MWF(
                    xPhaseID, xItemID9, xLstWFID36, xDate, xSTId9);
            }
            catch { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// One item over all workflows on one day: the workflow argument is left out of all three
        /// calls.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Day_STID9_SI_AllWF(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            string xItemId9,
            string xDate,
            string xSTId9) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DL_A_Tasks.NonLin_SI_AWF_Date_STId(
                        DBConn,
                        xPhaseID,
                        xItemId9,
                        xDate,
                        xSTId9, "");
                    MTUL_Day_STID9_SI_AllWF(
                        xPhaseID, xItemId9, xDate, nLstTasks, xSTId9);
                }

                return MTDL_Day_STID9_SI_AllWF(
                    xPhaseID, xItemId9, xDate, xSTId9);
            }
            catch { return new List<CQBClasses.Task>(); }
        }
        /// <summary>
        /// Several items with one workflow on one day. The item list and xWFID69 are passed
        /// unchanged to the fetch, the update and the read.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Day_STID9_MI_SWF(
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            string xPhaseID,
            List<string> xLstItemID9,
            string xWFID69,
            string xDate,
            string xSTId9) {
            try {
                if (DBConn != null) {
                    var nLstTasks = DL_A_Tasks.NonLin_MI_SWF_Date_STId(
                        DBConn,
                        xPhaseID,
                        xLstItemID9,
                        xWFID69,
                        xDate,
                        xSTId9, "");
                    MTUL_Day_STID9_MI_SWF(
                        xPhaseID, xLstItemID9, xWFID69, xDate, nLstTasks, xSTId9);
                }

                return MTDL_Day_STID9_MI_SWF(
                    xPhaseID, xLstItemID9, xWFID69, xDate, xSTId9);
            }
            catch { return new List<CQBClasses.Task>(); }
        }  

        #endregion
    }
}
