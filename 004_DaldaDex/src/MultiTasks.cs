/*
 * Each method deletes the same scope of records in two steps and reports overall success as a
 * bool. First it calls a DBDel_ method with the open SqlConnection. Only if that returns true does
 * it call the matching MTDel_ method, which takes the same keys without the connection, and that
 * call's result becomes the method's result. Any exception from either step is caught and turned
 * into false. The methods differ only in which keys they pass: phase and STID9 or STID3, plus
 * optional date or month, item and WF arguments given as one string, a list, or left out.
 */
using DevExpress.XtraPrinting;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace DaldaDex
{
    public partial class MultiTasks
    {
        #region StID9
        /// <summary>
        /// Takes only the phase and STID9 keys, with no item, WF, date or month argument, so the
        /// scope is everything under that pair. The result is true only when both the database step
        /// and the MTDel_ step report success.
        /// </summary>
        private static bool Del_DPR_STID9_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xSTID9)
        {
            try
            {
                // The database step runs first and acts as a gate. When it returns false the
                // method stops here, and MTDel_STID9_AllI_AllWF is never called, so a failed
                // database delete is not followed by the second step.
                if (!DBDel_DPR_STID9_AllI_AllWF(DBConn, xPhaseID, xSTID9))
                {
                    return false;
                }
                // At this point the database delete has already returned true. If the second step
                // then returns false, the caller still gets false, even though the database step
                // succeeded. The two outcomes are not reported separately.
                return MTDel_STID9_AllI_AllWF(xPhaseID, xSTID9);
            }
            catch
            {
                // The bare catch covers exceptions from both calls. For example, if DBDel_ returns
                // true and MTDel_ then throws, the result is false with the database delete
                // already done. The caller cannot tell which step failed or why, because no
                // exception is rethrown or logged here.
                return false;
            }
        }
        /// <summary>
        /// Has the same parameter list as Del_DPR_STID9_AllI_AllWF but calls the _Phase pair of
        /// methods instead. Choosing between the two decides which DBDel_ and MTDel_ calls run for
        /// the same phase and STID9 keys.
        /// </summary>
        private static bool Del_DPR_STID9_Phase(SqlConnection DBConn, string xPhaseID, string xSTID9)
        {
            try
            {
                if (!DBDel_DPR_STID9_Phase(DBConn, xPhaseID, xSTID9))
                {
                    return false;
                }
                return MTDel_STID9_Phase(xPhaseID, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Day variants add an xDate string that is passed unchanged to both steps; no parsing or
        /// format check happens here. This SI_SWF form takes a single item string and a single WF
        /// string.
        /// </summary>
        private static bool Del_DPR_Day_STID9_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID, string xDate, string xSTID9)
        {
            try
            {
                if (!DBDel_DPR_Day_STID9_SI_SWF(DBConn, xPhaseID, xItemID9, xWFID, xDate, xSTID9))
                {
                    return false;
                }
                return MTDel_Day_STID9_SI_SWF(xPhaseID, xItemID9, xWFID, xDate, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// The WF argument here is a List&lt;string&gt;, and the same list instance is handed first
        /// to the database step and then to MTDel_Day_STID9_SI_MWF. No copy is made and the list is
        /// not checked for null or emptiness at this level.
        /// </summary>
        private static bool Del_DPR_Day_STID9_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, string xDate, string xSTID9)
        {
            try
            {
                if (!DBDel_DPR_Day_STID9_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xDate, xSTID9))
                {
                    return false;
                }
                return MTDel_Day_STID9_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xDate, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Leaves out the WF argument entirely, so only phase, item, date and STID9 reach the two
        /// steps.
        /// </summary>
        private static bool Del_DPR_Day_STID9_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xDate, string xSTID9)
        {
            try
            {
                if (!DBDel_DPR_Day_STID9_SI_AllWF(DBConn, xPhaseID, xItemID9, xDate, xSTID9))
                {
                    return false;
                }
                return MTDel_Day_STID9_SI_AllWF(xPhaseID, xItemID9, xDate, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Takes a list of item strings with one WF string, the reverse of the SI_MWF form. The
        /// item list goes unchanged to both steps.
        /// </summary>
        private static bool Del_DPR_Day_STID9_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID36, string xDate, string xSTID9)
        {
            try
            {
                if (!DBDel_DPR_Day_STID9_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID36, xDate, xSTID9))
                {
                    return false;
                }
                return MTDel_Day_STID9_MI_SWF(xPhaseID, xLstItemID9, xWFID36, xDate, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Both item and WF arguments are lists here; both list instances are passed as-is to the
        /// database step and then to the MTDel_ step.
        /// </summary>
        private static bool Del_DPR_Day_STID9_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID36, string xDate, string xSTID9)
        {
            try
            {
                if (!DBDel_DPR_Day_STID9_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xDate, xSTID9))
                {
                    return false;
                }
                return MTDel_Day_STID9_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xDate, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// A list of items with no WF argument; the call shape matches Del_DPR_Day_STID9_SI_AllWF
        /// with the single item replaced by the list.
        /// </summary>
        private static bool Del_DPR_Day_STID9_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xDate, string xSTID9)
        {
            try
            {
                if (!DBDel_DPR_Day_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemID9, xDate, xSTID9))
                {
                    return false;
                }
                return MTDel_Day_STID9_MI_AllWF(xPhaseID, xLstItemID9, xDate, xSTID9);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Has no item parameter at all, only a single WF string alongside phase, date and STID9.
        /// </summary>
        private static bool Del_DPR_Day_STID9_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID, string xDate, string xSTID9)
        {
            try
            {
                if (!DBDel_DPR_Day_STID9_AllI_SWF(DBConn, xPhaseID, xWFID, xDate, xSTID9))
                {
                    return false;
                }
                return MTDel_Day_STID9_AllI_SWF(xPhaseID, xWFID, xDate, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Like Del_DPR_Day_STID9_AllI_SWF but with a WF list instead of one WF string.
        /// </summary>
        private static bool Del_DPR_Day_STID9_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xDate, string xSTID9)
        {
            try
            {
                if (!DBDel_DPR_Day_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xDate, xSTID9))
                {
                    return false;
                }
                return MTDel_Day_STID9_AllI_MWF(xPhaseID, xLstWFID36, xDate, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// The broadest Day form for STID9: only phase, date and STID9 are passed, with no item or
        /// WF narrowing.
        /// </summary>
        private static bool Del_DPR_Day_STID9_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xDate, string xSTID9)
        {
            try
            {
                if (!DBDel_DPR_Day_STID9_AllI_AllWF(DBConn, xPhaseID, xDate, xSTID9))
                {
                    return false;
                }
                return MTDel_Day_STID9_AllI_AllWF(xPhaseID, xDate, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same arguments as Del_DPR_Day_STID9_AllI_AllWF, but it calls the Day _Phase pair
        /// instead, so the two must not be swapped when picking a scope.
        /// </summary>
        private static bool Del_DPR_Day_STID9_Phase(SqlConnection DBConn, string xPhaseID, string xDate, string xSTID9)
        {
            try
            {
                if (!DBDel_DPR_Day_STID9_Phase(DBConn, xPhaseID, xDate, xSTID9))
                {
                    return false;
                }
                return MTDel_Day_STID9_Phase(xPhaseID, xDate, xSTID9);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Month variants follow the Day pattern argument for argument, with an xMonth string in
        /// place of xDate. The value is passed through without checks to both steps.
        /// </summary>
        private static bool Del_DPR_Month_STID9_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID, string xMonth, string xSTID9)
        {
            try
            {
                if (!DBDel_DPR_Month_STID9_SI_SWF(DBConn, xPhaseID, xItemID9, xWFID, xMonth, xSTID9))
                {
                    return false;
                }
                return MTDel_Month_STID9_SI_SWF(xPhaseID, xItemID9, xWFID, xMonth, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Single item string with a WF list. The list instance is shared between the two calls.
        /// </summary>
        private static bool Del_DPR_Month_STID9_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, string xMonth, string xSTID9)
        {
            try
            {
                if (!DBDel_DPR_Month_STID9_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xMonth, xSTID9))
                {
                    return false;
                }
                return MTDel_Month_STID9_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xMonth, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Single item with no WF argument, scoped by month.
        /// </summary>
        private static bool Del_DPR_Month_STID9_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xMonth, string xSTID9)
        {
            try
            {
                if (!DBDel_DPR_Month_STID9_SI_AllWF(DBConn, xPhaseID, xItemID9, xMonth, xSTID9))
                {
                    return false;
                }
                return MTDel_Month_STID9_SI_AllWF(xPhaseID, xItemID9, xMonth, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Item list with a single WF string for a month. The parameter is named xWFID36, while the
        /// AllI_SWF forms call it xWFID.
        /// </summary>
        private static bool Del_DPR_Month_STID9_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID36, string xMonth, string xSTID9)
        {
            try
            {
                if (!DBDel_DPR_Month_STID9_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID36, xMonth, xSTID9))
                {
                    return false;
                }
                return MTDel_Month_STID9_MI_SWF(xPhaseID, xLstItemID9, xWFID36, xMonth, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Both item and WF lists for a month; each list goes unchanged to both steps in order.
        /// </summary>
        private static bool Del_DPR_Month_STID9_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID36, string xMonth, string xSTID9)
        {
            try
            {
                if (!DBDel_DPR_Month_STID9_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xMonth, xSTID9))
                {
                    return false;
                }
                return MTDel_Month_STID9_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xMonth, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Item list with no WF argument for a month.
        /// </summary>
        private static bool Del_DPR_Month_STID9_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xMonth, string xSTID9)
        {
            try
            {
                if (!DBDel_DPR_Month_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemID9, xMonth, xSTID9))
                {
                    return false;
                }
                return MTDel_Month_STID9_MI_AllWF(xPhaseID, xLstItemID9, xMonth, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// No item argument; a single WF string narrows the month delete.
        /// </summary>
        private static bool Del_DPR_Month_STID9_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID, string xMonth, string xSTID9)
        {
            try
            {
                if (!DBDel_DPR_Month_STID9_AllI_SWF(DBConn, xPhaseID, xWFID, xMonth, xSTID9))
                {
                    return false;
                }
                return MTDel_Month_STID9_AllI_SWF(xPhaseID, xWFID, xMonth, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// No item argument; a WF list narrows the month delete.
        /// </summary>
        private static bool Del_DPR_Month_STID9_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xMonth, string xSTID9)
        {
            try
            {
                if (!DBDel_DPR_Month_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xMonth, xSTID9))
                {
                    return false;
                }
                return MTDel_Month_STID9_AllI_MWF(xPhaseID, xLstWFID36, xMonth, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Only phase, month and STID9 are passed, the widest Month scope for STID9.
        /// </summary>
        private static bool Del_DPR_Month_STID9_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xMonth, string xSTID9)
        {
            try
            {
                if (!DBDel_DPR_Month_STID9_AllI_AllWF(DBConn, xPhaseID, xMonth, xSTID9))
                {
                    return false;
                }
                return MTDel_Month_STID9_AllI_AllWF(xPhaseID, xMonth, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Month counterpart of Del_DPR_Day_STID9_Phase, calling the Month _Phase pair with the
        /// same three keys.
        /// </summary>
        private static bool Del_DPR_Month_STID9_Phase(SqlConnection DBConn, string xPhaseID, string xMonth, string xSTID9)
        {
            try
            {
                if (!DBDel_DPR_Month_STID9_Phase(DBConn, xPhaseID, xMonth, xSTID9))
                {
                    return false;
                }
                return MTDel_Month_STID9_Phase(xPhaseID, xMonth, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        #endregion


        // StID3 : @@@ STID3_Single @@@
        private static bool Del_Plan_STID3_Single(SqlConnection DBConn, string xPhaseID, string xID, string xSTID3)
        {
            // The database step for this Plan method is DBDel_Plan_STID3_Single. The second step,
            // MTDel_STID3_Single, is the same one Del_DPR_STID3_Single calls after its own
            // database delete.
            try
            {
                if (!DBDel_Plan_STID3_Single(DBConn, xPhaseID, xID, xSTID3))
                {
                    return false;
                }
                // This second step is shared by the Plan and DPR STID3 single-ID paths, so a
                // change to MTDel_STID3_Single affects both.
                return MTDel_STID3_Single(xPhaseID, xID, xSTID3);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Same two-step shape as the single-ID form, with a list of IDs passed unchanged to
        /// DBDel_Plan_STID3_LstID and then to MTDel_STID3_LstID.
        /// </summary>
        private static bool Del_Plan_STID3_LstID(SqlConnection DBConn, string xPhaseID, List<string> xLstID, string xSTID3)
        {
            try
            {
                if (!DBDel_Plan_STID3_LstID(DBConn, xPhaseID, xLstID, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_LstID(xPhaseID, xLstID, xSTID3);
            }
            catch
            {
                return false;
            }
        }


        // StID3 : @@@ STID3_Val_SI_SWF @@@
        private static bool Del_Plan_STID3_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId69, string xWFID36, string xSTID3)
        {
            // The Plan SI_SWF path names its item argument xItemId69, while the DPR path uses
            // xItemId9. Both end in the same MTDel_STID3_SI_SWF call once their own database
            // delete succeeds.
            try
            {
                if (!DBDel_Plan_STID3_SI_SWF(DBConn, xPhaseID, xItemId69, xWFID36, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_SI_SWF(xPhaseID, xItemId69, xWFID36, xSTID3);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// The item is one string and the WF argument a list; that list is handed to the Plan
        /// database step and then to the shared MTDel_ step.
        /// </summary>
        private static bool Del_Plan_STID3_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID69, List<string> xLstWFID36, string xSTID3)
        {
            try
            {
                if (!DBDel_Plan_STID3_SI_MWF(DBConn, xPhaseID, xItemID69, xLstWFID36, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_SI_MWF(xPhaseID, xItemID69, xLstWFID36, xSTID3);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// No WF argument. The item string is named xItemID here and reaches both steps as given.
        /// </summary>
        private static bool Del_Plan_STID3_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID, string xSTID3)
        {
            try
            {
                if (!DBDel_Plan_STID3_SI_AllWF(DBConn, xPhaseID, xItemID, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_SI_AllWF(xPhaseID, xItemID, xSTID3);
            }
            catch
            {
                return false;
            }
        }


        // StID3 : MI_SWF
        private static bool Del_Plan_STID3_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, string xSTID3)
        {
            // A list of items with one WF string. If DBDel_Plan_STID3_MI_SWF returns false,
            // MTDel_STID3_MI_SWF is skipped and the result is false.
            try
            {
                if (!DBDel_Plan_STID3_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_MI_SWF(xPhaseID, xLstItemId69, xWFID36, xSTID3);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Both lists are passed through unchanged. This Plan form and Del_DPR_STID3_MI_MWF share
        /// the same second step.
        /// </summary>
        private static bool Del_Plan_STID3_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, string xSTID3)
        {
            try
            {
                if (!DBDel_Plan_STID3_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_MI_MWF(xPhaseID, xLstItemId69, xLstWFID36, xSTID3);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Item list without WF narrowing, using the Plan database delete first.
        /// </summary>
        private static bool Del_Plan_STID3_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xSTID3)
        {
            try
            {
                if (!DBDel_Plan_STID3_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_MI_AllWF(xPhaseID, xLstItemId69, xSTID3);
            }
            catch
            {
                return false;
            }
        }


        // StID3 : AllI_SWF
        private static bool Del_Plan_STID3_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID, string xSTID3)
        {
            // No item argument and a single WF string. The database step is the Plan one, and the
            // result comes from MTDel_STID3_AllI_SWF.
            try
            {
                if (!DBDel_Plan_STID3_AllI_SWF(DBConn, xPhaseID, xWFID, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_AllI_SWF(xPhaseID, xWFID, xSTID3);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// No item argument, with a WF list shared by both calls.
        /// </summary>
        private static bool Del_Plan_STID3_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xSTID3)
        {
            try
            {
                if (!DBDel_Plan_STID3_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_AllI_MWF(xPhaseID, xLstWFID36, xSTID3);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// The widest Plan STID3 scope: only phase and STID3 are passed to both steps.
        /// </summary>
        private static bool Del_Plan_STID3_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xSTID3)
        {
            try
            {
                if (!DBDel_Plan_STID3_AllI_AllWF(DBConn, xPhaseID, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_AllI_AllWF(xPhaseID, xSTID3);
            }
            catch
            {
                return false;
            }
        }



        // Del_DPR_StID3 : @@@ Del_DPR_StID3_Single @@@
        private static bool Del_DPR_STID3_Single(SqlConnection DBConn, string xPhaseID, string xID, string xSTID3)
        {
            // DPR counterpart of Del_Plan_STID3_Single. Only the database step differs,
            // DBDel_DPR_STID3_Single instead of the Plan one.
            try
            {
                if (!DBDel_DPR_STID3_Single(DBConn, xPhaseID, xID, xSTID3))
                {
                    return false;
                }
                // The same MTDel_STID3_Single runs here as in the Plan path, so both paths apply
                // an identical second step for a given phase, ID and STID3.
                return MTDel_STID3_Single(xPhaseID, xID, xSTID3);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// DPR form of the ID-list delete. The list goes to DBDel_DPR_STID3_LstID and then to the
        /// shared MTDel_STID3_LstID.
        /// </summary>
        private static bool Del_DPR_STID3_LstID(SqlConnection DBConn, string xPhaseID, List<string> xLstID, string xSTID3)
        {
            try
            {
                if (!DBDel_DPR_STID3_LstID(DBConn, xPhaseID, xLstID, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_LstID(xPhaseID, xLstID, xSTID3);
            }
            catch
            {
                return false;
            }
        }


        // @@@ SI_SWF @@@
        private static bool Del_DPR_STID3_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, string xSTID3)
        {
            // Single item and single WF string on the DPR side. The item argument is xItemId9
            // here, compared with xItemId69 in the Plan form.
            try
            {
                if (!DBDel_DPR_STID3_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xSTID3))
                {
                    return false;
                }
                // The same call appears in Del_Plan_STID3_SI_SWF, so the result here depends on
                // the same second step.
                return MTDel_STID3_SI_SWF(xPhaseID, xItemId9, xWFID36, xSTID3);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Single item with a WF list, database delete on the DPR side first.
        /// </summary>
        private static bool Del_DPR_STID3_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, string xSTID3)
        {
            try
            {
                if (!DBDel_DPR_STID3_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xSTID3);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Single item with no WF argument; the result is false if either the DPR database delete
        /// or the MTDel_ step fails.
        /// </summary>
        private static bool Del_DPR_STID3_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xSTID3)
        {
            try
            {
                if (!DBDel_DPR_STID3_SI_AllWF(DBConn, xPhaseID, xItemID9, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_SI_AllWF(xPhaseID, xItemID9, xSTID3);
            }
            catch
            {
                return false;
            }
        }


        // Del_DPR_StID3 : MI_SWF
        private static bool Del_DPR_STID3_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID36, string xSTID3)
        {
            // Item list with one WF string, DPR database step first.
            try
            {
                if (!DBDel_DPR_STID3_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID36, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_MI_SWF(xPhaseID, xLstItemID9, xWFID36, xSTID3);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Both lists reach DBDel_DPR_STID3_MI_MWF and then MTDel_STID3_MI_MWF as the same
        /// instances.
        /// </summary>
        private static bool Del_DPR_STID3_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID36, string xSTID3)
        {
            try
            {
                if (!DBDel_DPR_STID3_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xSTID3);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Item list without WF narrowing on the DPR side.
        /// </summary>
        private static bool Del_DPR_STID3_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xSTID3)
        {
            try
            {
                if (!DBDel_DPR_STID3_MI_AllWF(DBConn, xPhaseID, xLstItemID9, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_MI_AllWF(xPhaseID, xLstItemID9, xSTID3);
            }
            catch
            {
                return false;
            }
        }


        // Del_DPR_StID3 : AllI_SWF
        private static bool Del_DPR_STID3_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID, string xSTID3)
        {
            // No item argument and one WF string, mirroring Del_Plan_STID3_AllI_SWF apart from the
            // database call.
            try
            {
                if (!DBDel_DPR_STID3_AllI_SWF(DBConn, xPhaseID, xWFID, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_AllI_SWF(xPhaseID, xWFID, xSTID3);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// No item argument with a WF list, DPR database step first.
        /// </summary>
        private static bool Del_DPR_STID3_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xSTID3)
        {
            try
            {
                if (!DBDel_DPR_STID3_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_AllI_MWF(xPhaseID, xLstWFID36, xSTID3);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Only phase and STID3, the widest DPR STID3 scope. It shares MTDel_STID3_AllI_AllWF with
        /// the Plan form.
        /// </summary>
        private static bool Del_DPR_STID3_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xSTID3)
        {
            try
            {
                if (!DBDel_DPR_STID3_AllI_AllWF(DBConn, xPhaseID, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_AllI_AllWF(xPhaseID, xSTID3);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Day variants for STID3 add an xDate string and call Day-specific methods for both steps,
        /// unlike the undated STID3 forms above, which share their second step between Plan and
        /// DPR.
        /// </summary>
        private static bool Del_DPR_Day_STID3_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID, string xDate, string xSTID3)
        {
            try
            {
                if (!DBDel_DPR_Day_STID3_SI_SWF(DBConn, xPhaseID, xItemID9, xWFID, xDate, xSTID3))
                {
                    return false;
                }
                return MTDel_Day_STID3_SI_SWF(xPhaseID, xItemID9, xWFID, xDate, xSTID3);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Single item with a WF list for one date; the list instance is shared by both calls.
        /// </summary>
        private static bool Del_DPR_Day_STID3_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, string xDate, string xSTID3)
        {
            try
            {
                if (!DBDel_DPR_Day_STID3_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xDate, xSTID3))
                {
                    return false;
                }
                return MTDel_Day_STID3_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xDate, xSTID3);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Single item, no WF argument, one date.
        /// </summary>
        private static bool Del_DPR_Day_STID3_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xDate, string xSTID3)
        {
            try
            {
                if (!DBDel_DPR_Day_STID3_SI_AllWF(DBConn, xPhaseID, xItemID9, xDate, xSTID3))
                {
                    return false;
                }
                return MTDel_Day_STID3_SI_AllWF(xPhaseID, xItemID9, xDate, xSTID3);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Item list with one WF string for one date.
        /// </summary>
        private static bool Del_DPR_Day_STID3_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID36, string xDate, string xSTID3)
        {
            try
            {
                if (!DBDel_DPR_Day_STID3_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID36, xDate, xSTID3))
                {
                    return false;
                }
                return MTDel_Day_STID3_MI_SWF(xPhaseID, xLstItemID9, xWFID36, xDate, xSTID3);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Item and WF lists for one date, passed in order to the database step and then the MTDel_
        /// step.
        /// </summary>
        private static bool Del_DPR_Day_STID3_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID36, string xDate, string xSTID3)
        {
            try
            {
                if (!DBDel_DPR_Day_STID3_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xDate, xSTID3))
                {
                    return false;
                }
                return MTDel_Day_STID3_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xDate, xSTID3);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Item list without WF narrowing for one date.
        /// </summary>
        private static bool Del_DPR_Day_STID3_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xDate, string xSTID3)
        {
            try
            {
                if (!DBDel_DPR_Day_STID3_MI_AllWF(DBConn, xPhaseID, xLstItemID9, xDate, xSTID3))
                {
                    return false;
                }
                return MTDel_Day_STID3_MI_AllWF(xPhaseID, xLstItemID9, xDate, xSTID3);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// No item argument, one WF string, one date.
        /// </summary>
        private static bool Del_DPR_Day_STID3_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID, string xDate, string xSTID3)
        {
            try
            {
                if (!DBDel_DPR_Day_STID3_AllI_SWF(DBConn, xPhaseID, xWFID, xDate, xSTID3))
                {
                    return false;
                }
                return MTDel_Day_STID3_AllI_SWF(xPhaseID, xWFID, xDate, xSTID3);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// No item argument, a WF list, one date.
        /// </summary>
        private static bool Del_DPR_Day_STID3_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xDate, string xSTID3)
        {
            try
            {
                if (!DBDel_DPR_Day_STID3_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xDate, xSTID3))
                {
                    return false;
                }
                return MTDel_Day_STID3_AllI_MWF(xPhaseID, xLstWFID36, xDate, xSTID3);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Only phase, date and STID3. Unlike the STID9 section, no Day _Phase form follows for
        /// STID3 in this class.
        /// </summary>
        private static bool Del_DPR_Day_STID3_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xDate, string xSTID3)
        {
            try
            {
                if (!DBDel_DPR_Day_STID3_AllI_AllWF(DBConn, xPhaseID, xDate, xSTID3))
                {
                    return false;
                }
                return MTDel_Day_STID3_AllI_AllWF(xPhaseID, xDate, xSTID3);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Month forms for STID3 replace xDate with xMonth and otherwise mirror the Day forms call
        /// for call.
        /// </summary>
        private static bool Del_DPR_Month_STID3_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID, string xMonth, string xSTID3)
        {
            try
            {
                if (!DBDel_DPR_Month_STID3_SI_SWF(DBConn, xPhaseID, xItemID9, xWFID, xMonth, xSTID3))
                {
                    return false;
                }
                return MTDel_Month_STID3_SI_SWF(xPhaseID, xItemID9, xWFID, xMonth, xSTID3);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Single item with a WF list for a month, list shared between both steps.
        /// </summary>
        private static bool Del_DPR_Month_STID3_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, string xMonth, string xSTID3)
        {
            try
            {
                if (!DBDel_DPR_Month_STID3_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xMonth, xSTID3))
                {
                    return false;
                }
                return MTDel_Month_STID3_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xMonth, xSTID3);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Single item, no WF argument, for a month.
        /// </summary>
        private static bool Del_DPR_Month_STID3_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xMonth, string xSTID3)
        {
            try
            {
                if (!DBDel_DPR_Month_STID3_SI_AllWF(DBConn, xPhaseID, xItemID9, xMonth, xSTID3))
                {
                    return false;
                }
                return MTDel_Month_STID3_SI_AllWF(xPhaseID, xItemID9, xMonth, xSTID3);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Item list with one WF string for a month.
        /// </summary>
        private static bool Del_DPR_Month_STID3_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID36, string xMonth, string xSTID3)
        {
            try
            {
                if (!DBDel_DPR_Month_STID3_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID36, xMonth, xSTID3))
                {
                    return false;
                }
                return MTDel_Month_STID3_MI_SWF(xPhaseID, xLstItemID9, xWFID36, xMonth, xSTID3);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Item and WF lists for a month; both pass unchanged through the two steps.
        /// </summary>
        private static bool Del_DPR_Month_STID3_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID36, string xMonth, string xSTID3)
        {
            try
            {
                if (!DBDel_DPR_Month_STID3_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xMonth, xSTID3))
                {
                    return false;
                }
                return MTDel_Month_STID3_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xMonth, xSTID3);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Item list without WF narrowing for a month.
        /// </summary>
        private static bool Del_DPR_Month_STID3_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xMonth, string xSTID3)
        {
            try
            {
                if (!DBDel_DPR_Month_STID3_MI_AllWF(DBConn, xPhaseID, xLstItemID9, xMonth, xSTID3))
                {
                    return false;
                }
                return MTDel_Month_STID3_MI_AllWF(xPhaseID, xLstItemID9, xMonth, xSTID3);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// No item argument and a single WF string for a month, the last STID3 Month form in this
        /// class.
        /// </summary>
        private static bool Del_DPR_Month_STID3_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID, string xMonth, string xSTID3)
        {
            try
            {
                // If this database delete returns false, the method returns false and
                // MTDel_Month_STID3_AllI_SWF does not run.
                if (!DBDel_DPR_Month_STID3_AllI_SWF(DBConn, xPhaseID, xWFID, xMonth, xSTID3))
                {
                    return false;
                }
                // Reached only after the database step returned true; the MTDel_ result is
                // returned directly.
                return MTDel_Month_STID3_AllI_SWF(xPhaseID, xWFID, xMonth, xSTID3);
            }
            catch
            {
                // Any exception from either call ends here as false, with no detail passed to the
                // caller.
                return false;
            }
        }
    }
}
