/*
 * Sends task lookups and deletions to either a Plan or a DPR implementation, based only on the
 * first three characters of the phase ID. When those characters are "101", some calls go to the
 * matching DL_Plan_/Del_Plan_ method: the undated STID3 lookups and all deletes. The Day, Month,
 * STID9 and STType lookups instead return a new empty list without calling anything. Any other
 * prefix goes to the matching DL_DPR_/Del_DPR_ method. The methods keep no state and share only
 * the caller's SqlConnection, which is passed on without being opened or closed here. Every body
 * is wrapped in a try/catch, so a bad phase ID or any exception from the delegate comes back as an
 * empty list or false.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DaldaDex
{
    public partial class MultiTasks
    {
        #region DL Day / Month / All
        /// <summary>
        /// For a "101" phase the result is an empty list and no query runs. For example, "101A"
        /// gives Substring(0, 3) = "101", so the result is empty, while "205A" gives "205" and
        /// calls DL_DPR_Day_STID9 with xDay and xSTId9 unchanged.
        /// </summary>
        public static List<CQBClasses.Task> DL_Day_STID9(SqlConnection DBConn, string xPhaseID, string xDay, string xSTId9)
        {
            // Substring(0, 3) throws ArgumentOutOfRangeException for a phase ID shorter than three
            // characters and NullReferenceException for null. Both land in the catch, so "10" or
            // null gives an empty list rather than an error.
            try
            {
                // C# string == is an ordinal, case-sensitive match on exactly these three
                // characters. A phase ID with a leading space, such as " 101", therefore takes the
                // DPR branch.
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else
                { return DL_DPR_Day_STID9(DBConn, xPhaseID, xDay, xSTId9); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Same "101" gate as the day lookup by STID9, but it filters by xSTTypeID. Callers cannot
        /// tell a failed query from one with no rows, because both return a new empty list.
        /// </summary>
        public static List<CQBClasses.Task> DL_Day_STType(SqlConnection DBConn, string xPhaseID, string xDay, string xSTTypeID) 
        {
            // Any exception from DL_DPR_Day_STType is swallowed here along with a bad phase ID.
            // Errors from that method never reach the caller.
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else
                { return DL_DPR_Day_STType(DBConn, xPhaseID, xDay, xSTTypeID); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Even with no STID or type filter, "101" phases get an empty list. Every other phase gets
        /// whatever DL_DPR_Day_STAll returns for xDay.
        /// </summary>
        public static List<CQBClasses.Task> DL_Day_STAll(SqlConnection DBConn, string xPhaseID, string xDay)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else
                { return DL_DPR_Day_STAll(DBConn, xPhaseID, xDay); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// xMonth is passed through untouched, so it must already be in the form DL_DPR_Month_STID9
        /// expects. No parsing or range check happens at this level.
        /// </summary>
        public static List<CQBClasses.Task> DL_Month_STID9(SqlConnection DBConn, string xPhaseID, string xMonth, string xSTId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else
                { return DL_DPR_Month_STID9(DBConn, xPhaseID, xMonth, xSTId9); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Month lookup by type. Apart from the "101" gate, it only forwards xPhaseID, xMonth and
        /// xSTTypeID in the same order to the DPR method.
        /// </summary>
        public static List<CQBClasses.Task> DL_Month_STType(SqlConnection DBConn, string xPhaseID, string xMonth, string xSTTypeID)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else
                { return DL_DPR_Month_STType(DBConn, xPhaseID, xMonth, xSTTypeID); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Month lookup with no STID filter. "101" phases and failures both give an empty list.
        /// </summary>
        public static List<CQBClasses.Task> DL_Month_STAll(SqlConnection DBConn, string xPhaseID, string xMonth)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else 
                { return DL_DPR_Month_STAll(DBConn, xPhaseID, xMonth); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Has no date filter, yet a "101" phase still returns an empty list rather than calling a
        /// Plan lookup. This differs from the undated STID3 methods further down.
        /// </summary>
        public static List<CQBClasses.Task> DL_STID9(SqlConnection DBConn, string xPhaseID, string xSTId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else
                { return DL_DPR_STID9(DBConn, xPhaseID, xSTId9); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Undated lookup by type. Arguments go to DL_DPR_STType in the order they arrive.
        /// </summary>
        public static List<CQBClasses.Task> DL_STType(SqlConnection DBConn, string xPhaseID, string xSTTypeID)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else
                { return DL_DPR_STType(DBConn, xPhaseID, xSTTypeID); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Undated lookup of everything for the phase. Only xPhaseID and the connection are
        /// forwarded.
        /// </summary>
        public static List<CQBClasses.Task> DL_STAll(SqlConnection DBConn, string xPhaseID)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else 
                { return DL_DPR_STAll(DBConn, xPhaseID); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }
        #endregion

        #region DL STID9
        /// <summary>
        /// The signature takes xMonth before xItemId9, but the DPR call receives xItemId9,
        /// xLstWFID36, xMonth, xSTId9. Month and item ID are both strings, so swapping them during
        /// an edit would compile and quietly query with the wrong values.
        /// </summary>
        public static List<CQBClasses.Task> DL_Month_STID9_SI_MWF(SqlConnection DBConn, string xPhaseID, string xMonth, string xItemId9, List<string> xLstWFID36, string xSTId9)
        {
            try
            {
                // xLstWFID36 is passed on as the same list reference and is not checked for null
                // or emptiness here. How an empty or null list is handled is up to
                // DL_DPR_Month_STID9_SI_MWF, and any exception it throws turns into an empty list.
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else
                { return DL_DPR_Month_STID9_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xMonth, xSTId9); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// The month moves behind the item ID in the DPR call: DL_DPR_Month_STID9_SI_AllWF gets
        /// xItemId9, then xMonth, then xSTId9.
        /// </summary>
        public static List<CQBClasses.Task> DL_Month_STID9_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xMonth, string xItemId9, string xSTId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else
                { return DL_DPR_Month_STID9_SI_AllWF(DBConn, xPhaseID, xItemId9, xMonth, xSTId9); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// The DPR call receives the item list and xWFID first, then xMonth, then xSTId9. A "101"
        /// phase returns an empty list without touching either list.
        /// </summary>
        public static List<CQBClasses.Task> DL_Month_STID9_MI_SWF(SqlConnection DBConn, string xPhaseID, string xMonth, List<string> xLstItemID9, string xWFID, string xSTId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else
                { return DL_DPR_Month_STID9_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID, xMonth, xSTId9); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Both lists come before xMonth in the forwarded call. Keep that order if the DPR
        /// signature changes, because the compiler only catches it where the types differ.
        /// </summary>
        public static List<CQBClasses.Task> DL_Month_STID9_MI_MWF(SqlConnection DBConn, string xPhaseID, string xMonth, List<string> xLstItemID9, List<string> xLstWFID36, string xSTId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else
                { return DL_DPR_Month_STID9_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xMonth, xSTId9); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Forwards xLstItemID9, xMonth, xSTId9 to DL_DPR_Month_STID9_MI_AllWF. There is no
        /// workflow argument here.
        /// </summary>
        public static List<CQBClasses.Task> DL_Month_STID9_MI_AllWF(SqlConnection DBConn, string xPhaseID, string xMonth, List<string> xLstItemID9, string xSTId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else
                { return DL_DPR_Month_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemID9, xMonth, xSTId9); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Forwards xWFID before xMonth. Both are strings, so this order is not enforced by the
        /// compiler.
        /// </summary>
        public static List<CQBClasses.Task> DL_Month_STID9_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xMonth, string xWFID, string xSTId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else
                { return DL_DPR_Month_STID9_AllI_SWF(DBConn, xPhaseID, xWFID, xMonth, xSTId9); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Forwards the workflow list, then xMonth, then xSTId9. "101" phases get an empty list.
        /// </summary>
        public static List<CQBClasses.Task> DL_Month_STID9_AllI_MWF(SqlConnection DBConn, string xPhaseID, string xMonth, List<string> xLstWFID36, string xSTId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else
                { return DL_DPR_Month_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xMonth, xSTId9); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Only the month and STID9 filter the DPR query. The argument order matches the signature.
        /// </summary>
        public static List<CQBClasses.Task> DL_Month_STID9_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xMonth, string xSTId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else
                { return DL_DPR_Month_STID9_AllI_AllWF(DBConn, xPhaseID, xMonth, xSTId9); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Passes xMonth and xSTId9 straight through to DL_DPR_Month_STID9_Phase after the usual
        /// "101" gate.
        /// </summary>
        public static List<CQBClasses.Task> DL_Month_STID9_Phase(SqlConnection DBConn, string xPhaseID, string xMonth, string xSTId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else
                { return DL_DPR_Month_STID9_Phase(DBConn, xPhaseID, xMonth, xSTId9); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }
        #endregion

        #region DL STID3
        /// <summary>
        /// Here a "101" phase is no longer answered with an empty list. It goes to
        /// DL_Plan_STID3_Single, while other prefixes go to DL_DPR_STID3_Single. Both branches get
        /// identical arguments in identical order, so changing one signature usually means changing
        /// the other.
        /// </summary>
        public static List<CQBClasses.Task> DL_STID3_Single(SqlConnection DBConn, string xPhaseID, string xID, string xSTId3)
        {
            try
            {
                // The catch also covers the Plan branch, so an exception in either
                // DL_Plan_STID3_Single or DL_DPR_STID3_Single ends as an empty list.
                if (xPhaseID.Substring(0, 3) == "101")
                { return DL_Plan_STID3_Single(DBConn, xPhaseID, xID, xSTId3); }
                else
                { return DL_DPR_STID3_Single(DBConn, xPhaseID, xID, xSTId3); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Same Plan/DPR split. Item ID, workflow ID and xSTId3 are forwarded unchanged to
        /// whichever branch matches the prefix.
        /// </summary>
        public static List<CQBClasses.Task> DL_STID3_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return DL_Plan_STID3_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID, xSTId3); }
                else
                { return DL_DPR_STID3_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID, xSTId3); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Plan or DPR gets the same xLstWFID36 reference. Nothing here copies or filters the list.
        /// </summary>
        public static List<CQBClasses.Task> DL_STID3_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<string> xLstWFID36, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return DL_Plan_STID3_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xSTId3); }
                else
                { return DL_DPR_STID3_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xSTId3); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Plan/DPR split for one item with no workflow filter. Only xItemId9 and xSTId3 are passed
        /// besides the phase.
        /// </summary>
        public static List<CQBClasses.Task> DL_STID3_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return DL_Plan_STID3_SI_AllWF(DBConn, xPhaseID, xItemId9, xSTId3); }
                else
                { return DL_DPR_STID3_SI_AllWF(DBConn, xPhaseID, xItemId9, xSTId3); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Several items with one workflow. Both branches take the list first, then xWFID, then
        /// xSTId3.
        /// </summary>
        public static List<CQBClasses.Task> DL_STID3_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return DL_Plan_STID3_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID, xSTId3); }
                else
                { return DL_DPR_STID3_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID, xSTId3); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Both lists are forwarded to Plan or DPR in the order item list, workflow list.
        /// </summary>
        public static List<CQBClasses.Task> DL_STID3_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID36, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return DL_Plan_STID3_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xSTId3); }
                else
                { return DL_DPR_STID3_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xSTId3); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Item list plus xSTId3. A "101" phase goes to DL_Plan_STID3_MI_AllWF.
        /// </summary>
        public static List<CQBClasses.Task> DL_STID3_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return DL_Plan_STID3_MI_AllWF(DBConn, xPhaseID, xLstItemID9, xSTId3); }
                else
                { return DL_DPR_STID3_MI_AllWF(DBConn, xPhaseID, xLstItemID9, xSTId3); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Workflow ID plus xSTId3, routed to Plan for "101" and to DPR otherwise.
        /// </summary>
        public static List<CQBClasses.Task> DL_STID3_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return DL_Plan_STID3_AllI_SWF(DBConn, xPhaseID, xWFID, xSTId3); }
                else
                { return DL_DPR_STID3_AllI_SWF(DBConn, xPhaseID, xWFID, xSTId3); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Workflow list plus xSTId3, routed the same way as the other undated STID3 methods.
        /// </summary>
        public static List<CQBClasses.Task> DL_STID3_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return DL_Plan_STID3_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xSTId3); }
                else
                { return DL_DPR_STID3_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xSTId3); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// The widest undated STID3 lookup. Only the phase and xSTId3 reach the Plan or DPR method.
        /// </summary>
        public static List<CQBClasses.Task> DL_STID3_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return DL_Plan_STID3_AllI_AllWF(DBConn, xPhaseID, xSTId3); }
                else
                { return DL_DPR_STID3_AllI_AllWF(DBConn, xPhaseID, xSTId3); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Dated STID3 lookups go back to returning an empty list for "101". In the DPR call, xDate
        /// moves from third place to after xItemId9 and xWFID, so keep the order (xItemId9, xWFID,
        /// xDate, xSTId3).
        /// </summary>
        public static List<CQBClasses.Task> DL_Day_STID3_SI_SWF(SqlConnection DBConn, string xPhaseID, string xDate, string xItemId9, string xWFID, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else
                { return DL_DPR_Day_STID3_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID, xDate, xSTId3); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// DPR receives xItemId9, xLstWFID36, xDate, xSTId3, which is a different order from the
        /// signature's xDate-first layout.
        /// </summary>
        public static List<CQBClasses.Task> DL_Day_STID3_SI_MWF(SqlConnection DBConn, string xPhaseID, string xDate, string xItemId9, List<string> xLstWFID36, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else
                { return DL_DPR_Day_STID3_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xDate, xSTId3); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Forwards xItemId9, then xDate, then xSTId3 to DL_DPR_Day_STID3_SI_AllWF.
        /// </summary>
        public static List<CQBClasses.Task> DL_Day_STID3_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xDate, string xItemId9, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else
                { return DL_DPR_Day_STID3_SI_AllWF(DBConn, xPhaseID, xItemId9, xDate, xSTId3); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Item list and xWFID precede xDate in the DPR call. "101" returns empty before either is
        /// used.
        /// </summary>
        public static List<CQBClasses.Task> DL_Day_STID3_MI_SWF(SqlConnection DBConn, string xPhaseID, string xDate, List<string> xLstItemID9, string xWFID, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else
                { return DL_DPR_Day_STID3_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID, xDate, xSTId3); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Both lists go ahead of xDate in the forwarded call.
        /// </summary>
        public static List<CQBClasses.Task> DL_Day_STID3_MI_MWF(SqlConnection DBConn, string xPhaseID, string xDate, List<string> xLstItemID9, List<string> xLstWFID36, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else
                { return DL_DPR_Day_STID3_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xDate, xSTId3); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// The DPR call receives xLstItemID9, then xDate, then xSTId3. For a "101" phase nothing is
        /// forwarded.
        /// </summary>
        public static List<CQBClasses.Task> DL_Day_STID3_MI_AllWF(SqlConnection DBConn, string xPhaseID, string xDate, List<string> xLstItemID9, List<string> xLstWFID36, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else
                { return DL_DPR_Day_STID3_MI_AllWF(DBConn, xPhaseID, xLstItemID9, xDate, xSTId3); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Calls DL_DPR_Day_STID3_AllI_SWF with xWFID before xDate. Both are strings, so that order
        /// is not checked by the compiler.
        /// </summary>
        public static List<CQBClasses.Task> DL_Day_STID3_AllI_SW(SqlConnection DBConn, string xPhaseID, string xDate, string xWFID, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else
                { return DL_DPR_Day_STID3_AllI_SWF(DBConn, xPhaseID, xWFID, xDate, xSTId3); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Forwards the workflow list, then xDate, then xSTId3.
        /// </summary>
        public static List<CQBClasses.Task> DL_Day_STID3_AllI_MWF(SqlConnection DBConn, string xPhaseID, string xDate, List<string> xLstWFID36, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else
                { return DL_DPR_Day_STID3_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xDate, xSTId3); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Only xDate and xSTId3 filter the DPR query.
        /// </summary>
        public static List<CQBClasses.Task> DL_Day_STID3_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xDate, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else
                { return DL_DPR_Day_STID3_AllI_AllWF(DBConn, xPhaseID, xDate, xSTId3); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Month counterpart of the day STID3 lookups: empty for "101", otherwise xMonth is placed
        /// after the item and workflow IDs.
        /// </summary>
        public static List<CQBClasses.Task> DL_Month_STID3_SI_SWF(SqlConnection DBConn, string xPhaseID, string xMonth, string xItemId9, string xWFID, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else
                { return DL_DPR_Month_STID3_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID, xMonth, xSTId3); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// DPR receives xItemId9, xLstWFID36, xMonth, xSTId3.
        /// </summary>
        public static List<CQBClasses.Task> DL_Month_STID3_SI_MWF(SqlConnection DBConn, string xPhaseID, string xMonth, string xItemId9, List<string> xLstWFID36, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else
                { return DL_DPR_Month_STID3_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xMonth, xSTId3); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Forwards xItemId9, xMonth, xSTId3.
        /// </summary>
        public static List<CQBClasses.Task> DL_Month_STID3_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xMonth, string xItemId9, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else
                { return DL_DPR_Month_STID3_SI_AllWF(DBConn, xPhaseID, xItemId9, xMonth, xSTId3); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Item list and xWFID come before xMonth in the forwarded call.
        /// </summary>
        public static List<CQBClasses.Task> DL_Month_STID3_MI_SWF(SqlConnection DBConn, string xPhaseID, string xMonth, List<string> xLstItemID9, string xWFID, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else
                { return DL_DPR_Month_STID3_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID, xMonth, xSTId3); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Both lists are forwarded before xMonth. A failure in DL_DPR_Month_STID3_MI_MWF is
        /// returned as an empty list.
        /// </summary>
        public static List<CQBClasses.Task> DL_Month_STID3_MI_MWF(SqlConnection DBConn, string xPhaseID, string xMonth, List<string> xLstItemID9, List<string> xLstWFID36, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else
                { return DL_DPR_Month_STID3_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xMonth, xSTId3); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Forwards the item list, then xMonth, then xSTId3.
        /// </summary>
        public static List<CQBClasses.Task> DL_Month_STID3_MI_AllWF(SqlConnection DBConn, string xPhaseID, string xMonth, List<string> xLstItemID9, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else
                { return DL_DPR_Month_STID3_MI_AllWF(DBConn, xPhaseID, xLstItemID9, xMonth, xSTId3); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// xWFID precedes xMonth in the DPR call.
        /// </summary>
        public static List<CQBClasses.Task> DL_Month_STID3_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xMonth, string xWFID, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else
                { return DL_DPR_Month_STID3_AllI_SWF(DBConn, xPhaseID, xWFID, xMonth, xSTId3); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Forwards the workflow list, then xMonth, then xSTId3.
        /// </summary>
        public static List<CQBClasses.Task> DL_Month_STID3_AllI_MWF(SqlConnection DBConn, string xPhaseID, string xMonth, List<string> xLstWFID36, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else
                { return DL_DPR_Month_STID3_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xMonth, xSTId3); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Only xMonth and xSTId3 filter the DPR query. "101" phases get an empty list.
        /// </summary>
        public static List<CQBClasses.Task> DL_Month_STID3_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xMonth, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return new List<CQBClasses.Task>(); }
                else
                { return DL_DPR_Month_STID3_AllI_AllWF(DBConn, xPhaseID, xMonth, xSTId3); }
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }
        #endregion

        #region DE STID9
        /// <summary>
        /// Deletes route "101" phases to the Plan method and all others to the DPR method. false
        /// comes back both when the delegate returns false and when anything throws, including a
        /// null or short phase ID, so false alone does not show which happened.
        /// </summary>
        public static bool Del_STID9_Single(SqlConnection DBConn, string xPhaseID, string xID, string xSTID9)
        {
            // The same try/catch pattern as the lookups, except that the fallback value is false
            // instead of an empty list.
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return Del_Plan_STID9_Single(DBConn, xPhaseID, xID, xSTID9); }
                else
                { return Del_DPR_STID9_Single(DBConn, xPhaseID, xID, xSTID9); }
            }
            catch
            { return false; }
        }

        /// <summary>
        /// Deletes by a list of IDs. The list is passed as the same reference to
        /// Del_Plan_STID9_LstID or Del_DPR_STID9_LstID without any null or empty check here.
        /// </summary>
        public static bool Del_STID9_LstID(SqlConnection DBConn, string xPhaseID, List<string> xLstID, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return Del_Plan_STID9_LstID(DBConn, xPhaseID, xLstID, xSTID9); }
                else
                { return Del_DPR_STID9_LstID(DBConn, xPhaseID, xLstID, xSTID9); }
            }
            catch
            { return false; }
        }

        /// <summary>
        /// Maps to the SI_AllWF delete variants. Only the item ID and xSTID9 are sent besides the
        /// phase.
        /// </summary>
        public static bool Del_STID9_SI(SqlConnection DBConn, string xPhaseID, string xItemID9, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return Del_Plan_STID9_SI_AllWF(DBConn, xPhaseID, xItemID9, xSTID9); }
                else
                { return Del_DPR_STID9_SI_AllWF(DBConn, xPhaseID, xItemID9, xSTID9); }
            }
            catch
            { return false; }
        }

        /// <summary>
        /// Maps to the AllI_SWF delete variants, passing xWFID and xSTID9.
        /// </summary>
        public static bool Del_STID9_SW(SqlConnection DBConn, string xPhaseID, string xWFID, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return Del_Plan_STID9_AllI_SWF(DBConn, xPhaseID, xWFID, xSTID9); }
                else
                { return Del_DPR_STID9_AllI_SWF(DBConn, xPhaseID, xWFID, xSTID9); }
            }
            catch
            { return false; }
        }

        /// <summary>
        /// Maps to the SI_SWF delete variants. Item ID, workflow ID and xSTID9 keep their order for
        /// both branches.
        /// </summary>
        public static bool Del_STID9_SISW(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return Del_Plan_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID, xSTID9); }
                else
                { return Del_DPR_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID, xSTID9); }
            }
            catch
            { return false; }
        }

        /// <summary>
        /// Maps to the MI_SWF delete variants, with the item list first and then xWFID36.
        /// </summary>
        public static bool Del_STID9_MISW(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, string xWFID36, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return Del_Plan_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId9, xWFID36, xSTID9); }
                else
                { return Del_DPR_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId9, xWFID36, xSTID9); }
            }
            catch
            { return false; }
        }

        /// <summary>
        /// Maps to the SI_MWF delete variants, with the item ID first and then the workflow list.
        /// Any exception from either branch becomes false.
        /// </summary>
        public static bool Del_STID9_SIMW(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                { return Del_Plan_STID9_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xSTID9); }
                else
                { return Del_DPR_STID9_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xSTID9); }
            }
            catch
            { return false; }
        }
        #endregion
    }
}
