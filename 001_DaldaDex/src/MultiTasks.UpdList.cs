using System.ComponentModel.Design;

namespace DaldaDex
{
    public partial class MultiTasks
    {

        /// <summary>
        /// Update DPR for STID9 All-Item-Single-WF
        /// </summary>        
        private static bool UL_DPR_STID9_AllI_SWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, string xWFID9, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            // The steps run in a fixed order: save to the database, reload from it, then update
            // the model. The model is built from the reloaded rows, not from xLstNew, so it
            // matches what the database now holds. If the save fails, the method returns at once
            // and the model stays as it was.
            try
            {
                //Update additional DB
                if (!DBUL_DPR_STID9_AllI_SWF(DBConn, xPhaseID, xWFID9, xLstNew, xSTID9)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DL_A_Tasks.NonLin_AI_SWF_DateAll_STId(DBConn, xPhaseID, xWFID9, xSTID9);

                //Update model
                return MTUL_STID9_AllI_SWF(xPhaseID, xWFID9, xLstTask, xSTID9);
            }
            catch
            {
                // Every exception becomes false, the same result as a failed save, so callers
                // cannot tell them apart. If the reload or the model update throws after the save
                // has worked, the database already holds the new entries while the in-memory model
                // does not.
                return false;
            }
        }


        /// <summary>
        /// Update DPR for STID9 All-Item-Multiple-WF
        /// </summary>        
        private static bool UL_DPR_STID9_AllI_MWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, List<string> xLstWFID6, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            // Same save, reload, update order as the single-workflow version. The workflow list is
            // passed unchanged to all three steps, so the reload and the model update cover
            // exactly the set that was saved.
            try
            {
                //Update additional DB
                if (!DBUL_DPR_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID6, xLstNew, xSTID9)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DL_A_Tasks.NonLin_AI_MWF_DateAll_STId(DBConn, xPhaseID, xLstWFID6, xSTID9);

                //Update model
                return MTUL_STID9_AllI_MWF(xPhaseID, xLstWFID6, xLstTask, xSTID9);
            }
            catch
            {
                // This false can also follow a save that already succeeded, when the reload or the
                // model update fails.
                return false;
            }
        }


        /// <summary>
        /// Update DPR for STID9 All-Item-All-WF
        /// </summary>        
        private static bool UL_DPR_STID9_AllI_AllWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            // Across all items and all workflows, only the phase and xSTID9 narrow the save, the
            // reload and the model update.
            try
            {
                //Update additional DB
                if (!DBUL_DPR_STID9_AllI_AllWF(DBConn, xPhaseID, xLstNew, xSTID9)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DL_A_Tasks.NonLin_AI_AWF_DateAll_STId(DBConn, xPhaseID, xSTID9);

                //Update model
                return MTUL_STID9_AllI_AllWF(xPhaseID, xLstTask, xSTID9);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Update DPR for STID9 Phase
        /// </summary>        
        private static bool UL_DPR_STID9_Phase(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            // The reload uses the same all-item, all-workflow query as UL_DPR_STID9_AllI_AllWF.
            // Only the model step differs, calling MTUL_STID9_Phase, so the two entry points share
            // one data load and update different parts of the model.
            try
            {
                //Update additional DB
                if (!DBUL_DPR_STID9_Phase(DBConn, xPhaseID, xLstNew, xSTID9)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DL_A_Tasks.NonLin_AI_AWF_DateAll_STId(DBConn, xPhaseID, xSTID9);

                //Update model
                return MTUL_STID9_Phase(xPhaseID, xLstTask, xSTID9);
            }
            catch
            {
                // Returns false on any exception from the save, the reload or the model update.
                return false;
            }
        }


        /// <summary>
        /// Update DPR for STID9 Specific-Date Single-Item Single-WF
        /// </summary>        
        private static bool UL_DPR_Day_STID9_SI_SWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, string xDate, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            // MTUL_Day_STID9_SI_SWF takes xDate before the item and workflow, while the save and
            // the reload take it after them. Keep this order when changing the signatures, since
            // all of these are strings and a swap would still compile.
            try
            {
                //Update additional DB
                if (!DBUL_DPR_Day_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xDate, xLstNew, xSTID9)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DL_A_Tasks.NonLin_SI_SWF_Date_STId(DBConn, xPhaseID, xItemId9, xWFID36, xDate, xSTID9);

                //Update model
                return MTUL_Day_STID9_SI_SWF(xPhaseID, xDate, xItemId9, xWFID36, xLstTask, xSTID9);
            }
            catch
            {
                // Returns false on any exception, including one thrown after the day's entries
                // were already saved.
                return false;
            }
        }


        /// <summary>
        /// Update DPR for STID9 Specific-Date Single-Item Multiple-WF
        /// </summary>        
        private static bool UL_DPR_Day_STID9_SI_MWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, string xItemId9, List<string> xLstWFID36, string xDate, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            // For a single item on a given day, the workflow list is handed unchanged to the save,
            // the reload and the model update. Here xDate comes after the workflow list in the
            // model call, unlike the single-workflow day variant.
            try
            {
                //Update additional DB
                if (!DBUL_DPR_Day_STID9_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xDate, xLstNew, xSTID9)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DL_A_Tasks.NonLin_SI_MWF_Date_STId(DBConn, xPhaseID, xItemId9, xLstWFID36, xDate, xSTID9);

                //Update model
                return MTUL_Day_STID9_SI_MWF(xPhaseID, xItemId9, xLstWFID36, xDate, xLstTask, xSTID9);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Update DPR for STID9 Specific-Date Single-Item All-WF
        /// </summary>        
        private static bool UL_DPR_Day_STID9_SI_AllWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, string xItemId9, string xDate, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            // As in UL_DPR_Day_STID9_SI_SWF, the model update takes xDate before xItemId9, while
            // the save and the reload take the item first.
            try
            {
                //Update additional DB
                if (!DBUL_DPR_Day_STID9_SI_AllWF(DBConn, xPhaseID, xItemId9, xDate, xLstNew, xSTID9)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DL_A_Tasks.NonLin_SI_AWF_Date_STId(DBConn, xPhaseID, xItemId9, xDate, xSTID9);

                //Update model
                return MTUL_Day_STID9_SI_AllWF(xPhaseID, xDate, xItemId9, xLstTask, xSTID9);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Update DPR for STID9 Specific-Date Multiple-Item Single-WF
        /// </summary>        
        private static bool UL_DPR_Day_STID9_MI_SWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, string xDate, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            // Multiple items and a single workflow on one day. The item list and the workflow id
            // keep the same order in all three calls.
            try
            {
                //Update additional DB
                if (!DBUL_DPR_Day_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xDate, xLstNew, xSTID9)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DL_A_Tasks.NonLin_MI_SWF_Date_STId(DBConn, xPhaseID, xLstItemId69, xWFID36, xDate, xSTID9);

                //Update model
                return MTUL_Day_STID9_MI_SWF(xPhaseID, xLstItemId69, xWFID36, xDate, xLstTask, xSTID9);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Update DPR for STID9 Specific-Date Multiple-Item Multiple-WF
        /// </summary>        
        private static bool UL_DPR_Day_STID9_MI_MWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, string xDate, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            // Both the item list and the workflow list pass through unchanged, so the reload and
            // the model update use the same filter that was saved.
            try
            {
                //Update additional DB
                if (!DBUL_DPR_Day_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xDate, xLstNew, xSTID9)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DL_A_Tasks.NonLin_MI_MWF_Date_STId(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xDate, xSTID9);

                //Update model
                return MTUL_Day_STID9_MI_MWF(xPhaseID, xLstItemId69, xLstWFID36, xDate, xLstTask, xSTID9);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Update DPR for STID9 Specific-Date Multiple-Item All-WF
        /// </summary>        
        private static bool UL_DPR_Day_STID9_MI_AllWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xDate, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            // The item list is passed to all three steps unchanged. No workflow filter applies.
            try
            {
                //Update additional DB
                if (!DBUL_DPR_Day_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xDate, xLstNew, xSTID9)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DL_A_Tasks.NonLin_MI_AWF_Date_STId(DBConn, xPhaseID, xLstItemId69, xDate, xSTID9);

                //Update model
                return MTUL_Day_STID9_MI_AllWF(xPhaseID, xLstItemId69, xDate, xLstTask, xSTID9);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Update DPR for STID9 Specific-Date All-Item Single-WF
        /// </summary>        
        private static bool UL_DPR_Day_STID9_AllI_SWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, string xWFID9, string xDate, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            // For all items and one workflow on xDate, the same xWFID9 narrows the save, the
            // reload and the model update.
            try
            {
                //Update additional DB
                if (!DBUL_DPR_Day_STID9_AllI_SWF(DBConn, xPhaseID, xWFID9, xDate, xLstNew, xSTID9)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DL_A_Tasks.NonLin_AI_SWF_Date_STId(DBConn, xPhaseID, xWFID9, xDate, xSTID9);

                //Update model
                return MTUL_Day_STID9_AllI_SWF(xPhaseID, xWFID9, xDate, xLstTask, xSTID9);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Update DPR for STID9 Specific-Date All-Item Multiple-WF
        /// </summary>        
        private static bool UL_DPR_Day_STID9_AllI_MWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xDate, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            // The day variant of UL_DPR_STID9_AllI_MWF. xDate follows the workflow list in all
            // three calls.
            try
            {
                //Update additional DB
                if (!DBUL_DPR_Day_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xDate, xLstNew, xSTID9)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DL_A_Tasks.NonLin_AI_MWF_Date_STId(DBConn, xPhaseID, xLstWFID36, xDate, xSTID9);

                //Update model
                return MTUL_Day_STID9_AllI_MWF(xPhaseID, xLstWFID36, xDate, xLstTask, xSTID9);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Update DPR for STID9 Specific-Date All-Item All-WF
        /// </summary>        
        private static bool UL_DPR_Day_STID9_AllI_AllWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, string xDate, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            // Only the phase, xDate and xSTID9 narrow this day update.
            try
            {
                //Update additional DB
                if (!DBUL_DPR_Day_STID9_AllI_AllWF(DBConn, xPhaseID, xDate, xLstNew, xSTID9)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DL_A_Tasks.NonLin_AI_AWF_Date_STId(DBConn, xPhaseID, xDate, xSTID9);

                //Update model
                return MTUL_Day_STID9_AllI_AllWF(xPhaseID, xDate, xLstTask, xSTID9);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Update DPR for STID9 Specific-Date Phase
        /// </summary>        
        private static bool UL_DPR_Day_STID9_Phase(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, string xDate, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            // Like UL_DPR_STID9_Phase, this reloads with the all-item, all-workflow query for
            // xDate and differs only in the model step.
            try
            {
                //Update additional DB
                if (!DBUL_DPR_Day_STID9_Phase(DBConn, xPhaseID, xDate, xLstNew, xSTID9)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DL_A_Tasks.NonLin_AI_AWF_Date_STId(DBConn, xPhaseID, xDate, xSTID9);

                //Update model
                return MTUL_Day_STID9_Phase(xPhaseID, xDate, xLstTask, xSTID9);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Update DPR for STID9 Specific-Month Single-Item Single-WF
        /// </summary>        
        private static bool UL_DPR_Month_STID9_SI_SWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, string xMonth, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            // The month variant keeps the argument order of the day variant.
            // MTUL_Month_STID9_SI_SWF takes xMonth before the item and workflow, and the save and
            // the reload take it last.
            try
            {
                //Update additional DB
                if (!DBUL_DPR_Month_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xMonth, xLstNew, xSTID9)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DL_A_Tasks.NonLin_SI_SWF_Month_STId(DBConn, xPhaseID, xItemId9, xWFID36, xMonth, xSTID9);

                //Update model
                return MTUL_Month_STID9_SI_SWF(xPhaseID, xMonth, xItemId9, xWFID36, xLstTask, xSTID9);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Update DPR for STID9 Specific-Month Single-Item Multiple-WF
        /// </summary>        
        private static bool UL_DPR_Month_STID9_SI_MWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, string xItemId9, List<string> xLstWFID36, string xMonth, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            // The workflow list passes through unchanged. xMonth follows it in the model call.
            try
            {
                //Update additional DB
                if (!DBUL_DPR_Month_STID9_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xMonth, xLstNew, xSTID9)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DL_A_Tasks.NonLin_SI_MWF_Month_STId(DBConn, xPhaseID, xItemId9, xLstWFID36, xMonth, xSTID9);

                //Update model
                return MTUL_Month_STID9_SI_MWF(xPhaseID, xItemId9, xLstWFID36, xMonth, xLstTask, xSTID9);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Update DPR for STID9 Specific-Month Single-Item All-WF
        /// </summary>        
        private static bool UL_DPR_Month_STID9_SI_AllWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, string xItemId9, string xMonth, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            // The model update takes xMonth before xItemId9, while the save and the reload take
            // the item first.
            try
            {
                //Update additional DB
                if (!DBUL_DPR_Month_STID9_SI_AllWF(DBConn, xPhaseID, xItemId9, xMonth, xLstNew, xSTID9)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DL_A_Tasks.NonLin_SI_AWF_Month_STId(DBConn, xPhaseID, xItemId9, xMonth, xSTID9);

                //Update model
                return MTUL_Month_STID9_SI_AllWF(xPhaseID, xMonth, xItemId9, xLstTask, xSTID9);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Update DPR for STID9 Specific-Month Multiple-Item Single-WF
        /// </summary>        
        private static bool UL_DPR_Month_STID9_MI_SWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, string xMonth, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            // Multiple items and a single workflow for xMonth. The argument order is the same in
            // all three calls.
            try
            {
                //Update additional DB
                if (!DBUL_DPR_Month_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xMonth, xLstNew, xSTID9)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DL_A_Tasks.NonLin_MI_SWF_Month_STId(DBConn, xPhaseID, xLstItemId69, xWFID36, xMonth, xSTID9);

                //Update model
                return MTUL_Month_STID9_MI_SWF(xPhaseID, xLstItemId69, xWFID36, xMonth, xLstTask, xSTID9);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Update DPR for STID9 Specific-Month Multiple-Item Multiple-WF
        /// </summary>        
        private static bool UL_DPR_Month_STID9_MI_MWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, string xMonth, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            // The item and workflow lists are reused unchanged in the save, the reload and the
            // model update.
            try
            {
                //Update additional DB
                if (!DBUL_DPR_Month_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xMonth, xLstNew, xSTID9)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DL_A_Tasks.NonLin_MI_MWF_Month_STId(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xMonth, xSTID9);

                //Update model
                return MTUL_Month_STID9_MI_MWF(xPhaseID, xLstItemId69, xLstWFID36, xMonth, xLstTask, xSTID9);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Update DPR for STID9 Specific-Month Multiple-Item All-WF
        /// </summary>        
        private static bool UL_DPR_Month_STID9_MI_AllWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xMonth, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            // Only the item list, xMonth and xSTID9 narrow this update. No workflow filter
            // applies.
            try
            {
                //Update additional DB
                if (!DBUL_DPR_Month_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xMonth, xLstNew, xSTID9)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DL_A_Tasks.NonLin_MI_AWF_Month_STId(DBConn, xPhaseID, xLstItemId69, xMonth, xSTID9);

                //Update model
                return MTUL_Month_STID9_MI_AllWF(xPhaseID, xLstItemId69, xMonth, xLstTask, xSTID9);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Update DPR for STID9 Specific-Month All-Item Single-WF
        /// </summary>        
        private static bool UL_DPR_Month_STID9_AllI_SWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, string xWFID3, string xMonth, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            // The workflow id here is named xWFID3 and is passed as-is to all three steps.
            try
            {
                //Update additional DB
                if (!DBUL_DPR_Month_STID9_AllI_SWF(DBConn, xPhaseID, xWFID3, xMonth, xLstNew, xSTID9)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DL_A_Tasks.NonLin_AI_SWF_Month_STId(DBConn, xPhaseID, xWFID3, xMonth, xSTID9);

                //Update model
                return MTUL_Month_STID9_AllI_SWF(xPhaseID, xWFID3, xMonth, xLstTask, xSTID9);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Update DPR for STID9 Specific-Month All-Item Multiple-WF
        /// </summary>        
        private static bool UL_DPR_Month_STID9_AllI_MWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xMonth, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            // This is the month variant of UL_DPR_STID9_AllI_MWF.
            try
            {
                //Update additional DB
                if (!DBUL_DPR_Month_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xMonth, xLstNew, xSTID9)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DL_A_Tasks.NonLin_AI_MWF_Month_STId(DBConn, xPhaseID, xLstWFID36, xMonth, xSTID9);

                //Update model
                return MTUL_Month_STID9_AllI_MWF(xPhaseID, xLstWFID36, xMonth, xLstTask, xSTID9);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Update DPR for STID9 Specific-Month All-Item All-WF
        /// </summary>        
        private static bool UL_DPR_Month_STID9_AllI_AllWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, string xMonth, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            // Only the phase, xMonth and xSTID9 narrow this update.
            try
            {
                //Update additional DB
                if (!DBUL_DPR_Month_STID9_AllI_AllWF(DBConn, xPhaseID, xMonth, xLstNew, xSTID9)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DL_A_Tasks.NonLin_AI_AWF_Month_STId(DBConn, xPhaseID, xMonth, xSTID9);

                //Update model
                return MTUL_Month_STID9_AllI_AllWF(xPhaseID, xMonth, xLstTask, xSTID9);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Update DPR for STID9 Specific-Month Phase
        /// </summary>        
        private static bool UL_DPR_Month_STID9_Phase(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, string xMonth, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            // This shares the all-item, all-workflow month reload with
            // UL_DPR_Month_STID9_AllI_AllWF and differs only in calling MTUL_Month_STID9_Phase.
            try
            {
                //Update additional DB
                if (!DBUL_DPR_Month_STID9_Phase(DBConn, xPhaseID, xMonth, xLstNew, xSTID9)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DL_A_Tasks.NonLin_AI_AWF_Month_STId(DBConn, xPhaseID, xMonth, xSTID9);

                //Update model
                return MTUL_Month_STID9_Phase(xPhaseID, xMonth, xLstTask, xSTID9);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Update Plan for STID3 Single-Item Single-WF
        /// </summary>        
        private static bool UL_Plan_STID3_SI_SWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, string xItemId69, string xWFID36, List<CQBClasses.Task> xLstNew, string xSTID3)
        {
            // Plan updates reload through this class's own DBDL_Plan_* methods, not through
            // DL_A_Tasks. The result is then passed to the same MTUL_STID3_* model methods that
            // the STID3 DPR updates use.
            try
            {
                //Update additional DB
                if (!DBUL_Plan_STID3_SI_SWF(DBConn, xPhaseID, xItemId69, xWFID36, xLstNew, xSTID3)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DBDL_Plan_STID3_SI_SWF(DBConn, xPhaseID, xItemId69, xWFID36, xSTID3);

                //Update model
                return MTUL_STID3_SI_SWF(xPhaseID, xItemId69, xWFID36, xLstTask, xSTID3);
            }
            catch
            {
                // Returns false on any exception, including one thrown after the plan entries were
                // saved.
                return false;
            }
        }


        /// <summary>
        /// Update Plan for STID3 Single-Item Multiple-WF
        /// </summary>        
        private static bool UL_Plan_STID3_SI_MWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, string xItemID69, List<string> xLstWFID36, List<CQBClasses.Task> xLstNew, string xSTID3)
        {
            // The single item and the workflow list pass unchanged through the plan save, the plan
            // reload and the model update.
            try
            {
                //Update additional DB
                if (!DBUL_Plan_STID3_SI_MWF(DBConn, xPhaseID, xItemID69, xLstWFID36, xLstNew, xSTID3)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DBDL_Plan_STID3_SI_MWF(DBConn, xPhaseID, xItemID69, xLstWFID36, xSTID3);

                //Update model
                return MTUL_STID3_SI_MWF(xPhaseID, xItemID69, xLstWFID36, xLstTask, xSTID3);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Update Plan for STID3 Single-Item All-WF
        /// </summary>        
        private static bool UL_Plan_STID3_SI_AllWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, string xItemId69, List<CQBClasses.Task> xLstNew, string xSTID3)
        {
            // For one item across all workflows, only the phase, the item and xSTID3 narrow the
            // plan reload.
            try
            {
                //Update additional DB
                if (!DBUL_Plan_STID3_SI_AllWF(DBConn, xPhaseID, xItemId69, xLstNew, xSTID3)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DBDL_Plan_STID3_SI_AllWF(DBConn, xPhaseID, xItemId69, xSTID3);

                //Update model
                return MTUL_STID3_SI_AllWF(xPhaseID, xItemId69, xLstTask, xSTID3);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Update Plan for STID3 Multiple-Item Single-WF
        /// </summary>        
        private static bool UL_Plan_STID3_MI_SWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, List<CQBClasses.Task> xLstNew, string xSTID3)
        {
            // The item list and the workflow id keep the same order in all three calls.
            try
            {
                //Update additional DB
                if (!DBUL_Plan_STID3_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xLstNew, xSTID3)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DBDL_Plan_STID3_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xSTID3);

                //Update model
                return MTUL_STID3_MI_SWF(xPhaseID, xLstItemId69, xWFID36, xLstTask, xSTID3);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Update Plan for STID3 Multiple-Item Multiple-WF
        /// </summary>        
        private static bool UL_Plan_STID3_MI_MWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, List<CQBClasses.Task> xLstNew, string xSTID3)
        {
            // Both lists pass through unchanged, so the model is updated for the same item and
            // workflow set that was saved.
            try
            {
                //Update additional DB
                if (!DBUL_Plan_STID3_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xLstNew, xSTID3)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DBDL_Plan_STID3_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xSTID3);

                //Update model
                return MTUL_STID3_MI_MWF(xPhaseID, xLstItemId69, xLstWFID36, xLstTask, xSTID3);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Update Plan for STID3 Multiple-Item All-WF
        /// </summary>        
        private static bool UL_Plan_STID3_MI_AllWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<CQBClasses.Task> xLstNew, string xSTID3)
        {
            // This update is narrowed by the item list only. No workflow filter applies.
            try
            {
                //Update additional DB
                if (!DBUL_Plan_STID3_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xLstNew, xSTID3)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DBDL_Plan_STID3_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xSTID3);

                //Update model
                return MTUL_STID3_MI_AllWF(xPhaseID, xLstItemId69, xLstTask, xSTID3);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Update Plan for STID3 All-Item Single-WF
        /// </summary>        
        private static bool UL_Plan_STID3_AllI_SWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, string xWFID36, List<CQBClasses.Task> xLstNew, string xSTID3)
        {
            // For all items and one workflow, xWFID36 narrows the plan save, the plan reload and
            // the model update.
            try
            {
                //Update additional DB
                if (!DBUL_Plan_STID3_AllI_SWF(DBConn, xPhaseID, xWFID36, xLstNew, xSTID3)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DBDL_Plan_STID3_AllI_SWF(DBConn, xPhaseID, xWFID36, xSTID3);

                //Update model
                return MTUL_STID3_AllI_SWF(xPhaseID, xWFID36, xLstTask, xSTID3);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Update Plan for STID3 All-Item Multiple-WF
        /// </summary>        
        private static bool UL_Plan_STID3_AllI_MWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, List<CQBClasses.Task> xLstNew, string xSTID3)
        {
            // All items, with the workflow list reused unchanged in all three steps.
            try
            {
                //Update additional DB
                if (!DBUL_Plan_STID3_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xLstNew, xSTID3)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DBDL_Plan_STID3_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xSTID3);

                //Update model
                return MTUL_STID3_AllI_MWF(xPhaseID, xLstWFID36, xLstTask, xSTID3);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Update Plan for STID3 All-Item All-WF
        /// </summary>        
        private static bool UL_Plan_STID3_AllI_AllWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, List<CQBClasses.Task> xLstNew, string xSTID3)
        {
            // Only the phase and xSTID3 narrow this plan update.
            try
            {
                //Update additional DB
                if (!DBUL_Plan_STID3_AllI_AllWF(DBConn, xPhaseID, xLstNew, xSTID3)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DBDL_Plan_STID3_AllI_AllWF(DBConn, xPhaseID, xSTID3);

                //Update model
                return MTUL_STID3_AllI_AllWF(xPhaseID, xLstTask, xSTID3);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Update DPR for STID3 Single
        /// </summary>        
        private static bool UL_DPR_STID3_Single(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, CQBClasses.Task xNew, string xSTID3)
        {
            // This handles a single task rather than a list. The value returned by
            // DBDL_DPR_STID3_Single is not used, and the model is updated from xNew as passed in.
            // A null xNew throws in one of the calls, and the catch turns that into false.
            try
            {
                //Update additional DB
                if (!DBUL_DPR_STID3_Single(DBConn, xPhaseID, xNew, xSTID3)) { return false; }

                //Load latest data
                DBDL_DPR_STID3_Single(DBConn, xPhaseID, xNew.xID, xSTID3);

                //Update model
                return MTUL_STID3_Single(xPhaseID, xNew, xSTID3);
            }
            catch
            {
                // Returns false on any exception, including one from reading xNew.xID.
                return false;
            }
        }


        /// <summary>
        /// Update DPR for STID3 Single-Item Single-WF
        /// </summary>        
        private static bool UL_DPR_STID3_SI_SWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, List<CQBClasses.Task> xLstNew, string xSTID3)
        {
            // STID3 DPR reloads use the *_STType queries, while the STID9 updates use *_STId. Both
            // are filtered by the value passed as xSTID3.
            try
            {
                //Update additional DB
                if (!DBUL_DPR_STID3_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xLstNew, xSTID3)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DL_A_Tasks.NonLin_SI_SWF_DateAll_STType(DBConn, xPhaseID, xItemId9, xWFID36, xSTID3);

                //Update model
                return MTUL_STID3_SI_SWF(xPhaseID, xItemId9, xWFID36, xLstTask, xSTID3);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Update DPR for STID3 Single-Item Multiple-WF
        /// </summary>        
        private static bool UL_DPR_STID3_SI_MWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, string xItemId9, List<string> xLstWFID36, List<CQBClasses.Task> xLstNew, string xSTID3)
        {
            // The workflow list passes unchanged to the save, the STType reload and the model
            // update.
            try
            {
                //Update additional DB
                if (!DBUL_DPR_STID3_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xLstNew, xSTID3)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DL_A_Tasks.NonLin_SI_MWF_DateAll_STType(DBConn, xPhaseID, xItemId9, xLstWFID36, xSTID3);

                //Update model
                return MTUL_STID3_SI_MWF(xPhaseID, xItemId9, xLstWFID36, xLstTask, xSTID3);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Update DPR for STID3 Single-Item All-WF
        /// </summary>        
        private static bool UL_DPR_STID3_SI_AllWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, string xItemId9, List<CQBClasses.Task> xLstNew, string xSTID3)
        {
            // For one item across all workflows, only the phase, the item and xSTID3 narrow the
            // reload.
            try
            {
                //Update additional DB
                if (!DBUL_DPR_STID3_SI_AllWF(DBConn, xPhaseID, xItemId9, xLstNew, xSTID3)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DL_A_Tasks.NonLin_SI_AWF_DateAll_STType(DBConn, xPhaseID, xItemId9, xSTID3);

                //Update model
                return MTUL_STID3_SI_AllWF(xPhaseID, xItemId9, xLstTask, xSTID3);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Update DPR for STID3 Multiple-Item Single-WF
        /// </summary>        
        private static bool UL_DPR_STID3_MI_SWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, List<CQBClasses.Task> xLstNew, string xSTID3)
        {
            // The item list and the workflow id keep the same order in all three calls.
            try
            {
                //Update additional DB
                if (!DBUL_DPR_STID3_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xLstNew, xSTID3)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DL_A_Tasks.NonLin_MI_SWF_DateAll_STType(DBConn, xPhaseID, xLstItemId69, xWFID36, xSTID3);

                //Update model
                return MTUL_STID3_MI_SWF(xPhaseID, xLstItemId69, xWFID36, xLstTask, xSTID3);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Update DPR for STID3 Multiple-Item Multiple-WF
        /// </summary>        
        private static bool UL_DPR_STID3_MI_MWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, List<CQBClasses.Task> xLstNew, string xSTID3)
        {
            // Both lists pass through unchanged, so the reload covers exactly the saved set.
            try
            {
                //Update additional DB
                if (!DBUL_DPR_STID3_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xLstNew, xSTID3)) { return false; }

                //Load latest date range
                List<CQBClasses.Task> xLstTask = DL_A_Tasks.NonLin_MI_MWF_DateAll_STType(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xSTID3);

                //Update model
                return MTUL_STID3_MI_MWF(xPhaseID, xLstItemId69, xLstWFID36, xLstTask, xSTID3);
            }
            catch
            {
                // Returns false on any exception, including one thrown after the save succeeded.
                return false;
            }
        }
    }
}
