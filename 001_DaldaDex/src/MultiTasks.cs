/*
 * Runs a two-step delete for many combinations of filters. Each private static method first calls
 * a DBDel_ counterpart that gets the open SqlConnection, and only if that returns true does it
 * call the matching MTDel_ counterpart, which gets the same filters without the connection. The
 * bool result is the second step's result. It is false when the first step returns false, and
 * false when either step throws, because a bare catch swallows every exception. Every method
 * forwards a phase id and an STID9 or STID3 string, plus, depending on the variant, an id or list
 * of ids, one item id or a list, one WFID or a list, and a day or month string.
 */
using Microsoft.Data.SqlClient;
using System.Collections.Generic;

namespace DaldaDex
{
    public partial class MultiTasks
    {
        #region " Delete Multi-Table "
        #region " Del Multi-Table: STID9 "
        #region " PN=CGA21604 Del Multi-Table: STID9 - DPR - By Phase "
        /// <summary>
        /// Forwards one xWFID and no item id, so both steps get only phase, WFID and STID9. The
        /// second step is MTDel_STID9_AllI_SWF, whose name lacks the DPR part.
        /// </summary>
        private static bool Del_DPR_STID9_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID, string xSTID9)
        {
            // The try wraps both steps, so an exception from either callee is turned into false
            // here instead of reaching the caller.
            try {
                // The database step always runs first. If it returns false, the method stops and
                // MTDel_ is never called, so the two steps cannot run in the opposite order.
                if (!DBDel_DPR_STID9_AllI_SWF(DBConn, xPhaseID, xWFID, xSTID9))
                {
                    return false;
                }
                // Reached only after the database step returned true, so the overall result equals
                // the MTDel_ result. For example, true then false gives false, and true then true
                // gives true. When this returns false, the database step has already reported
                // success and is not reversed in this method.
                return MTDel_STID9_AllI_SWF(xPhaseID, xWFID, xSTID9);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// Same shape as the single-WFID variant but takes a List&lt;string&gt; of WFIDs. The same
        /// list reference goes first to the database step, then to MTDel_, with no copy made here.
        /// </summary>
        private static bool Del_DPR_STID9_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xSTID9)
        {
            try {
                // An empty or null list is passed on unchanged; what it means for the delete is
                // decided by DBDel_ and MTDel_, not here.
                if (!DBDel_DPR_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xSTID9))
                {
                    return false;
                }
                return MTDel_STID9_AllI_MWF(xPhaseID, xLstWFID36, xSTID9);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// Takes neither an item id nor a WFID, only phase and STID9, the fewest filters in this
        /// phase-level STID9 set.
        /// </summary>
        private static bool Del_DPR_STID9_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xSTID9)
        {
            try {
                if (!DBDel_DPR_STID9_AllI_AllWF(DBConn, xPhaseID, xSTID9))
                {
                    return false;
                }
                return MTDel_STID9_AllI_AllWF(xPhaseID, xSTID9);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// Receives the same two filters as the AllI_AllWF variant above, but routes them to the
        /// separate _Phase pair of callees.
        /// </summary>
        private static bool Del_DPR_STID9_Phase(SqlConnection DBConn, string xPhaseID, string xSTID9)
        {
            try {
                if (!DBDel_DPR_STID9_Phase(DBConn, xPhaseID, xSTID9))
                {
                    return false;
                }
                return MTDel_STID9_Phase(xPhaseID, xSTID9);
            } catch
            {
                return false;
            }
        }

        /// <summary>
        /// Starts the Day set, which adds an xDate string. It forwards one item id, one xWFID, the
        /// date and STID9 to both steps in the same order, dropping only DBConn for the second.
        /// </summary>
        private static bool Del_DPR_Day_STID9_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID, string xDate, string xSTID9)
        {
            try {
                if (!DBDel_DPR_Day_STID9_SI_SWF(DBConn, xPhaseID, xItemID9, xWFID, xDate, xSTID9))
                {
                    return false;
                }
                return MTDel_Day_STID9_SI_SWF(xPhaseID, xItemID9, xWFID, xDate, xSTID9);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day variant with one item id and a list of WFIDs. The date string is passed on as
        /// received, with no parsing or validation in this method.
        /// </summary>
        private static bool Del_DPR_Day_STID9_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, string xDate, string xSTID9)
        {
            try {
                if (!DBDel_DPR_Day_STID9_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xDate, xSTID9))
                {
                    return false;
                }
                return MTDel_Day_STID9_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xDate, xSTID9);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day variant with one item id and no WFID argument at all.
        /// </summary>
        private static bool Del_DPR_Day_STID9_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xDate, string xSTID9)
        {
            try {
                if (!DBDel_DPR_Day_STID9_SI_AllWF(DBConn, xPhaseID, xItemID9, xDate, xSTID9))
                {
                    return false;
                }
                return MTDel_Day_STID9_SI_AllWF(xPhaseID, xItemID9, xDate, xSTID9);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day variant with a list of item ids and a single WFID, whose parameter is named xWFID36
        /// here instead of xWFID.
        /// </summary>
        private static bool Del_DPR_Day_STID9_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID36, string xDate, string xSTID9)
        {
            try {
                if (!DBDel_DPR_Day_STID9_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID36, xDate, xSTID9))
                {
                    return false;
                }
                return MTDel_Day_STID9_MI_SWF(xPhaseID, xLstItemID9, xWFID36, xDate, xSTID9);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day variant where both item ids and WFIDs are lists. For example, two item ids and three
        /// WFIDs reach DBDel_ exactly as given, and how the two lists combine is decided in the
        /// callees.
        /// </summary>
        private static bool Del_DPR_Day_STID9_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID36, string xDate, string xSTID9)
        {
            try {
                // If this database step returns false, neither list reaches
                // MTDel_Day_STID9_MI_MWF.
                if (!DBDel_DPR_Day_STID9_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xDate, xSTID9))
                {
                    return false;
                }
                return MTDel_Day_STID9_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xDate, xSTID9);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day variant with a list of item ids and no WFID argument.
        /// </summary>
        private static bool Del_DPR_Day_STID9_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xDate, string xSTID9)
        {
            try {
                if (!DBDel_DPR_Day_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemID9, xDate, xSTID9))
                {
                    return false;
                }
                return MTDel_Day_STID9_MI_AllWF(xPhaseID, xLstItemID9, xDate, xSTID9);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day variant with no item id and one xWFID.
        /// </summary>
        private static bool Del_DPR_Day_STID9_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID, string xDate, string xSTID9)
        {
            try {
                if (!DBDel_DPR_Day_STID9_AllI_SWF(DBConn, xPhaseID, xWFID, xDate, xSTID9))
                {
                    return false;
                }
                return MTDel_Day_STID9_AllI_SWF(xPhaseID, xWFID, xDate, xSTID9);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day variant with no item id and a list of WFIDs.
        /// </summary>
        private static bool Del_DPR_Day_STID9_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xDate, string xSTID9)
        {
            try {
                if (!DBDel_DPR_Day_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xDate, xSTID9))
                {
                    return false;
                }
                return MTDel_Day_STID9_AllI_MWF(xPhaseID, xLstWFID36, xDate, xSTID9);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day variant with only phase, date and STID9.
        /// </summary>
        private static bool Del_DPR_Day_STID9_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xDate, string xSTID9)
        {
#pragma warning disable CA1416 // Validate platform compatibility
            try {
                if (!DBDel_DPR_Day_STID9_AllI_AllWF(DBConn, xPhaseID, xDate, xSTID9))
                {
                    return false;
                }
                return MTDel_Day_STID9_AllI_AllWF(xPhaseID, xDate, xSTID9);
            } catch
            {
                return false;
            }
#pragma warning restore CA1416 // Validate platform compatibility
        }
        /// <summary>
        /// Declares the connection with the fully qualified type name, which is the same
        /// SqlConnection type the using directive imports. It forwards phase, date and STID9 to the
        /// Day _Phase pair.
        /// </summary>
        private static bool Del_DPR_Day_STID9_Phase(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, string xDate, string xSTID9)
        {
            try {
                // As in every method here, the date-scoped database delete must report true before
                // the date-scoped MTDel_ step is attempted.
                if (!DBDel_DPR_Day_STID9_Phase(DBConn, xPhaseID, xDate, xSTID9))
                {
                    return false;
                }
                return MTDel_Day_STID9_Phase(xPhaseID, xDate, xSTID9);
            } catch
            {
                return false;
            }
        }

        /// <summary>
        /// Starts the Month set, which takes an xMonth string where the Day set takes xDate. The
        /// rest of the argument list matches the Day SI_SWF variant.
        /// </summary>
        private static bool Del_DPR_Month_STID9_SI_SWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID, string xMonth, string xSTID9)
        {
            try {
                if (!DBDel_DPR_Month_STID9_SI_SWF(DBConn, xPhaseID, xItemID9, xWFID, xMonth, xSTID9))
                {
                    return false;
                }
                return MTDel_Month_STID9_SI_SWF(xPhaseID, xItemID9, xWFID, xMonth, xSTID9);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month variant with one item id and a list of WFIDs. The list reference goes unchanged to
        /// both steps.
        /// </summary>
        private static bool Del_DPR_Month_STID9_SI_MWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, string xMonth, string xSTID9)
        {
            try {
                if (!DBDel_DPR_Month_STID9_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xMonth, xSTID9))
                {
                    return false;
                }
                return MTDel_Month_STID9_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xMonth, xSTID9);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month variant with one item id and no WFID argument.
        /// </summary>
        private static bool Del_DPR_Month_STID9_SI_AllWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, string xItemID9, string xMonth, string xSTID9)
        {
            try {
                if (!DBDel_DPR_Month_STID9_SI_AllWF(DBConn, xPhaseID, xItemID9, xMonth, xSTID9))
                {
                    return false;
                }
                return MTDel_Month_STID9_SI_AllWF(xPhaseID, xItemID9, xMonth, xSTID9);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month variant with a list of item ids and a single WFID named xWFID36.
        /// </summary>
        private static bool Del_DPR_Month_STID9_MI_SWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID36, string xMonth, string xSTID9)
        {
            try {
                if (!DBDel_DPR_Month_STID9_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID36, xMonth, xSTID9))
                {
                    return false;
                }
                return MTDel_Month_STID9_MI_SWF(xPhaseID, xLstItemID9, xWFID36, xMonth, xSTID9);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month variant with lists for both item ids and WFIDs. A false from the database step
        /// skips MTDel_Month_STID9_MI_MWF entirely.
        /// </summary>
        private static bool Del_DPR_Month_STID9_MI_MWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID36, string xMonth, string xSTID9)
        {
            try {
                if (!DBDel_DPR_Month_STID9_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xMonth, xSTID9))
                {
                    return false;
                }
                return MTDel_Month_STID9_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xMonth, xSTID9);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month variant with a list of item ids and no WFID argument.
        /// </summary>
        private static bool Del_DPR_Month_STID9_MI_AllWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xMonth, string xSTID9)
        {
            try {
                if (!DBDel_DPR_Month_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemID9, xMonth, xSTID9))
                {
                    return false;
                }
                return MTDel_Month_STID9_MI_AllWF(xPhaseID, xLstItemID9, xMonth, xSTID9);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month variant with no item id and one xWFID.
        /// </summary>
        private static bool Del_DPR_Month_STID9_AllI_SWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, string xWFID, string xMonth, string xSTID9)
        {
            try {
                if (!DBDel_DPR_Month_STID9_AllI_SWF(DBConn, xPhaseID, xWFID, xMonth, xSTID9))
                {
                    return false;
                }
                return MTDel_Month_STID9_AllI_SWF(xPhaseID, xWFID, xMonth, xSTID9);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month variant with no item id and a list of WFIDs.
        /// </summary>
        private static bool Del_DPR_Month_STID9_AllI_MWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xMonth, string xSTID9)
        {
            try {
                if (!DBDel_DPR_Month_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xMonth, xSTID9))
                {
                    return false;
                }
                return MTDel_Month_STID9_AllI_MWF(xPhaseID, xLstWFID36, xMonth, xSTID9);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month variant with only phase, month and STID9.
        /// </summary>
        private static bool Del_DPR_Month_STID9_AllI_AllWF(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, string xMonth, string xSTID9)
        {
#pragma warning disable CA1416 // Validate platform compatibility
            try {
                if (!DBDel_DPR_Month_STID9_AllI_AllWF(DBConn, xPhaseID, xMonth, xSTID9))
                {
                    return false;
                }
                return MTDel_Month_STID9_AllI_AllWF(xPhaseID, xMonth, xSTID9);
            } catch
            {
                return false;
            }
#pragma warning restore CA1416 // Validate platform compatibility
        }
        /// <summary>
        /// Forwards phase, month and STID9 to the Month _Phase pair. It ends the STID9 set;
        /// everything below takes an xSTID3 string instead.
        /// </summary>
        private static bool Del_DPR_Month_STID9_Phase(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, string xMonth, string xSTID9)
        {
            try {
                if (!DBDel_DPR_Month_STID9_Phase(DBConn, xPhaseID, xMonth, xSTID9))
                {
                    return false;
                }
                return MTDel_Month_STID9_Phase(xPhaseID, xMonth, xSTID9);
            } catch
            {
                return false;
            }
        }
        #endregion " PN=CGA21604 Del Multi-Table: STID9 - DPR - By Phase "
        #region " PN=CGA21604 Del Multi-Table: STID9 - DPR - By Key "
        /// <summary>
        /// First of the STID3 methods. The database step is DBDel_Plan_STID3_Single, while the
        /// second step, MTDel_STID3_Single, is also called by Del_DPR_STID3_Single, so only the
        /// first step tells Plan and DPR apart.
        /// </summary>
        private static bool Del_Plan_STID3_Single(SqlConnection DBConn, string xPhaseID, string xID, string xSTID3)
        {
            try {
                // A single xID is forwarded here, with no item or WFID filters.
                if (!DBDel_Plan_STID3_Single(DBConn, xPhaseID, xID, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_Single(xPhaseID, xID, xSTID3);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// Takes a list of ids instead of one xID and forwards the same list reference to
        /// DBDel_Plan_STID3_LstID and then to the shared MTDel_STID3_LstID.
        /// </summary>
        private static bool Del_Plan_STID3_LstID(SqlConnection DBConn, string xPhaseID, List<string> xLstID, string xSTID3)
        {
            try {
                if (!DBDel_Plan_STID3_LstID(DBConn, xPhaseID, xLstID, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_LstID(xPhaseID, xLstID, xSTID3);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// Plan variant with one item id, named xItemId69 here, and one WFID named xWFID36.
        /// </summary>
        private static bool Del_Plan_STID3_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId69, string xWFID36, string xSTID3)
        {
            try {
                if (!DBDel_Plan_STID3_SI_SWF(DBConn, xPhaseID, xItemId69, xWFID36, xSTID3))
                {
                    return false;
                }
                // Shares MTDel_STID3_SI_SWF with the DPR SI_SWF method below.
                return MTDel_STID3_SI_SWF(xPhaseID, xItemId69, xWFID36, xSTID3);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// Plan variant with one item id and a list of WFIDs.
        /// </summary>
        private static bool Del_Plan_STID3_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID69, List<string> xLstWFID36, string xSTID3)
        {
            try {
                if (!DBDel_Plan_STID3_SI_MWF(DBConn, xPhaseID, xItemID69, xLstWFID36, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_SI_MWF(xPhaseID, xItemID69, xLstWFID36, xSTID3);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// Plan variant with one item id, named plainly xItemID, and no WFID argument.
        /// </summary>
        private static bool Del_Plan_STID3_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID, string xSTID3)
        {
            try {
                if (!DBDel_Plan_STID3_SI_AllWF(DBConn, xPhaseID, xItemID, xSTID3))
                {
                    return false;
                }
                // Arguments reach the shared MTDel_STID3_SI_AllWF in the same order the database
                // step received them.
                return MTDel_STID3_SI_AllWF(xPhaseID,xItemID,xSTID3);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// Plan variant with a list of item ids and a single WFID.
        /// </summary>
        private static bool Del_Plan_STID3_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, string xSTID3)
        {
            try {
                if (!DBDel_Plan_STID3_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_MI_SWF(xPhaseID,xLstItemId69,xWFID36,xSTID3);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// Plan variant with lists for both item ids and WFIDs, each forwarded as the same
        /// reference to both steps.
        /// </summary>
        private static bool Del_Plan_STID3_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, string xSTID3)
        {
            try {
                if (!DBDel_Plan_STID3_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_MI_MWF(xPhaseID,xLstItemId69,xLstWFID36,xSTID3);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// Plan variant with a list of item ids and no WFID argument.
        /// </summary>
        private static bool Del_Plan_STID3_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xSTID3)
        {
            try {
                if (!DBDel_Plan_STID3_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_MI_AllWF(xPhaseID,xLstItemId69,xSTID3);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// Plan variant with no item id and one xWFID.
        /// </summary>
        private static bool Del_Plan_STID3_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID, string xSTID3)
        {
            try {
                if (!DBDel_Plan_STID3_AllI_SWF(DBConn, xPhaseID, xWFID, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_AllI_SWF(xPhaseID, xWFID, xSTID3);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// Plan variant with no item id and a list of WFIDs.
        /// </summary>
        private static bool Del_Plan_STID3_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xSTID3)
        {
            try {
                if (!DBDel_Plan_STID3_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_AllI_MWF(xPhaseID, xLstWFID36, xSTID3);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// Plan variant with only phase and STID3. Its calls are wrapped in the same CA1416
        /// suppression as the other AllI_AllWF methods.
        /// </summary>
        private static bool Del_Plan_STID3_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xSTID3)
        {
#pragma warning disable CA1416 // Validate platform compatibility
            try {
                if (!DBDel_Plan_STID3_AllI_AllWF(DBConn, xPhaseID, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_AllI_AllWF(xPhaseID, xSTID3);
            } catch
            {
                return false;
            }
#pragma warning restore CA1416 // Validate platform compatibility
        }

        /// <summary>
        /// DPR counterpart of Del_Plan_STID3_Single. It takes the same arguments, calls
        /// DBDel_DPR_STID3_Single first, and then the same MTDel_STID3_Single as the Plan version.
        /// </summary>
        private static bool Del_DPR_STID3_Single(SqlConnection DBConn, string xPhaseID, string xID, string xSTID3)
        {
            try {
                if (!DBDel_DPR_STID3_Single(DBConn, xPhaseID, xID, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_Single(xPhaseID, xID, xSTID3);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// DPR counterpart of the Plan list-of-ids method, ending in the shared MTDel_STID3_LstID.
        /// </summary>
        private static bool Del_DPR_STID3_LstID(SqlConnection DBConn, string xPhaseID, List<string> xLstID, string xSTID3)
        {
            try {
                if (!DBDel_DPR_STID3_LstID(DBConn, xPhaseID, xLstID, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_LstID(xPhaseID, xLstID, xSTID3);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// DPR variant with one item id, named xItemId9 rather than the Plan side's xItemId69, and
        /// one WFID.
        /// </summary>
        private static bool Del_DPR_STID3_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, string xSTID3)
        {
            try {
                if (!DBDel_DPR_STID3_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xSTID3))
                {
                    return false;
                }
                // Only reached when DBDel_DPR_STID3_SI_SWF returned true; the second step is
                // identical to the Plan path.
                return MTDel_STID3_SI_SWF(xPhaseID, xItemId9, xWFID36, xSTID3);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// DPR variant with one item id and a list of WFIDs.
        /// </summary>
        private static bool Del_DPR_STID3_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, string xSTID3)
        {
            try {
                if (!DBDel_DPR_STID3_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xSTID3);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// DPR variant with one item id and no WFID argument.
        /// </summary>
        private static bool Del_DPR_STID3_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xSTID3)
        {
            try {
                if (!DBDel_DPR_STID3_SI_AllWF(DBConn, xPhaseID, xItemID9, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_SI_AllWF(xPhaseID,xItemID9,xSTID3);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// DPR variant with a list of item ids and a single WFID.
        /// </summary>
        private static bool Del_DPR_STID3_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID36, string xSTID3)
        {
            try {
                if (!DBDel_DPR_STID3_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID36, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_MI_SWF(xPhaseID,xLstItemID9,xWFID36,xSTID3);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// DPR variant with lists for both item ids and WFIDs.
        /// </summary>
        private static bool Del_DPR_STID3_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID36, string xSTID3)
        {
            try {
                if (!DBDel_DPR_STID3_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_MI_MWF(xPhaseID,xLstItemID9,xLstWFID36,xSTID3);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// DPR variant with a list of item ids and no WFID argument.
        /// </summary>
        private static bool Del_DPR_STID3_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xSTID3)
        {
            try {
                if (!DBDel_DPR_STID3_MI_AllWF(DBConn, xPhaseID, xLstItemID9, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_MI_AllWF(xPhaseID,xLstItemID9,xSTID3);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// DPR variant with no item id and one xWFID.
        /// </summary>
        private static bool Del_DPR_STID3_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID, string xSTID3)
        {
            try {
                if (!DBDel_DPR_STID3_AllI_SWF(DBConn, xPhaseID, xWFID, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_AllI_SWF(xPhaseID, xWFID, xSTID3);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// DPR variant with no item id and a list of WFIDs.
        /// </summary>
        private static bool Del_DPR_STID3_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xSTID3)
        {
            try {
                if (!DBDel_DPR_STID3_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_AllI_MWF(xPhaseID, xLstWFID36, xSTID3);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// DPR variant with only phase and STID3, wrapped in the CA1416 suppression.
        /// </summary>
        private static bool Del_DPR_STID3_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xSTID3)
        {
#pragma warning disable CA1416 // Validate platform compatibility
            try {
                if (!DBDel_DPR_STID3_AllI_AllWF(DBConn, xPhaseID, xSTID3))
                {
                    return false;
                }
                return MTDel_STID3_AllI_AllWF(xPhaseID, xSTID3);
            } catch
            {
                return false;
            }
#pragma warning restore CA1416 // Validate platform compatibility
        }


        /// <summary>
        /// Starts the STID3 Day set. Unlike the key-based STID3 methods, its second steps are
        /// date-scoped (MTDel_Day_STID3_...) and are not shared with any Plan method.
        /// </summary>
        private static bool Del_DPR_Day_STID3_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID, string xDate, string xSTID3)
        {
            try {
                // One item id, one WFID and the date are forwarded together, so the database step
                // gets every filter this method has.
                if (!DBDel_DPR_Day_STID3_SI_SWF(DBConn, xPhaseID, xItemID9, xWFID, xDate, xSTID3))
                {
                    return false;
                }
                return MTDel_Day_STID3_SI_SWF(xPhaseID, xItemID9, xWFID, xDate, xSTID3);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// STID3 Day variant with one item id and a list of WFIDs.
        /// </summary>
        private static bool Del_DPR_Day_STID3_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, string xDate, string xSTID3)
        {
            try {
                if (!DBDel_DPR_Day_STID3_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xDate, xSTID3))
                {
                    return false;
                }
                return MTDel_Day_STID3_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xDate, xSTID3);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// STID3 Day variant with one item id and no WFID argument.
        /// </summary>
        private static bool Del_DPR_Day_STID3_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xDate, string xSTID3)
        {
            try {
                if (!DBDel_DPR_Day_STID3_SI_AllWF(DBConn, xPhaseID, xItemID9, xDate, xSTID3))
                {
                    return false;
                }
                return MTDel_Day_STID3_SI_AllWF(xPhaseID, xItemID9, xDate, xSTID3);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// STID3 Day variant with a list of item ids and a single WFID.
        /// </summary>
        private static bool Del_DPR_Day_STID3_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID36, string xDate, string xSTID3)
        {
            try {
                if (!DBDel_DPR_Day_STID3_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID36, xDate, xSTID3))
                {
                    return false;
                }
                return MTDel_Day_STID3_MI_SWF(xPhaseID, xLstItemID9, xWFID36, xDate, xSTID3);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// STID3 Day variant with lists for both item ids and WFIDs.
        /// </summary>
        private static bool Del_DPR_Day_STID3_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID36, string xDate, string xSTID3)
        {
            try {
                if (!DBDel_DPR_Day_STID3_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xDate, xSTID3))
                {
                    return false;
                }
                return MTDel_Day_STID3_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xDate, xSTID3);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// STID3 Day variant with a list of item ids and no WFID argument.
        /// </summary>
        private static bool Del_DPR_Day_STID3_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xDate, string xSTID3)
        {
            try {
                if (!DBDel_DPR_Day_STID3_MI_AllWF(DBConn, xPhaseID, xLstItemID9, xDate, xSTID3))
                {
                    return false;
                }
                return MTDel_Day_STID3_MI_AllWF(xPhaseID, xLstItemID9, xDate, xSTID3);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// STID3 Day variant with no item id and one xWFID.
        /// </summary>
        private static bool Del_DPR_Day_STID3_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID, string xDate, string xSTID3)
        {
            try {
                if (!DBDel_DPR_Day_STID3_AllI_SWF(DBConn, xPhaseID, xWFID, xDate, xSTID3))
                {
                    return false;
                }
                return MTDel_Day_STID3_AllI_SWF(xPhaseID, xWFID, xDate, xSTID3);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// STID3 Day variant with no item id and a list of WFIDs.
        /// </summary>
        private static bool Del_DPR_Day_STID3_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xDate, string xSTID3)
        {
            try {
                if (!DBDel_DPR_Day_STID3_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xDate, xSTID3))
                {
                    return false;
                }
                return MTDel_Day_STID3_AllI_MWF(xPhaseID, xLstWFID36, xDate, xSTID3);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// STID3 Day variant with only phase, date and STID3. No Day _Phase method follows it for
        /// STID3.
        /// </summary>
        private static bool Del_DPR_Day_STID3_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xDate, string xSTID3)
        {
#pragma warning disable CA1416 // Validate platform compatibility
            // The suppressed CA1416 warning covers only these two calls; the catch below still
            // turns any exception into false.
            try {
                if (!DBDel_DPR_Day_STID3_AllI_AllWF(DBConn, xPhaseID, xDate, xSTID3))
                {
                    return false;
                }
                return MTDel_Day_STID3_AllI_AllWF(xPhaseID, xDate, xSTID3);
            } catch
            {
                return false;
            }
#pragma warning restore CA1416 // Validate platform compatibility
        }

        /// <summary>
        /// Starts the STID3 Month set, which takes xMonth in place of xDate and pairs
        /// DBDel_DPR_Month_STID3_ calls with MTDel_Month_STID3_ calls.
        /// </summary>
        private static bool Del_DPR_Month_STID3_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID, string xMonth, string xSTID3)
        {
            try {
                if (!DBDel_DPR_Month_STID3_SI_SWF(DBConn, xPhaseID, xItemID9, xWFID, xMonth, xSTID3))
                {
                    return false;
                }
                return MTDel_Month_STID3_SI_SWF(xPhaseID, xItemID9, xWFID, xMonth, xSTID3);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// STID3 Month variant with one item id and a list of WFIDs.
        /// </summary>
        private static bool Del_DPR_Month_STID3_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, string xMonth, string xSTID3)
        {
            try {
                if (!DBDel_DPR_Month_STID3_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xMonth, xSTID3))
                {
                    return false;
                }
                return MTDel_Month_STID3_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xMonth, xSTID3);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// STID3 Month variant with one item id and no WFID argument.
        /// </summary>
        private static bool Del_DPR_Month_STID3_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xMonth, string xSTID3)
        {
            try {
                if (!DBDel_DPR_Month_STID3_SI_AllWF(DBConn, xPhaseID, xItemID9, xMonth, xSTID3))
                {
                    return false;
                }
                return MTDel_Month_STID3_SI_AllWF(xPhaseID, xItemID9, xMonth, xSTID3);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// STID3 Month variant with a list of item ids and a single WFID.
        /// </summary>
        private static bool Del_DPR_Month_STID3_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID36, string xMonth, string xSTID3)
        {
            try {
                if (!DBDel_DPR_Month_STID3_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID36, xMonth, xSTID3))
                {
                    return false;
                }
                return MTDel_Month_STID3_MI_SWF(xPhaseID, xLstItemID9, xWFID36, xMonth, xSTID3);
            } catch
            {
                return false;
            }
        }
        /// <summary>
        /// STID3 Month variant with lists for both item ids and WFIDs. As everywhere in this class,
        /// it returns true only when both the database step and the MTDel_ step return true without
        /// throwing.
        /// </summary>
        private static bool Del_DPR_Month_STID3_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID36, string xMonth, string xSTID3)
        {
            try {
                if (!DBDel_DPR_Month_STID3_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xMonth, xSTID3))
                {
                    return false;
                }
                return MTDel_Month_STID3_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xMonth, xSTID3);
            } catch
            {
                return false;
            }
        }
        #endregion " PN=CGA21604 Del Multi-Table: STID9 - DPR - By Key "
        #endregion " Del Multi-Table: STID9 "
        #endregion " Delete Multi-Tables "
    }
}
