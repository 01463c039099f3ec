/*
 * Holds the database half of MultiTasks. Each DBDel_ method builds a TaskSqlFilter for one of the
 * two tables and hands it to DBDel, which appends the filter's Where text to a DELETE and runs it
 * with the filter's parameters. Each DBDL_Plan_ method builds a filter for the plan table and
 * hands it to DBDL, which reads the matching rows and then the phase's links. The methods differ
 * only in which filter calls they chain (Item or Items, WF or WFs, ID or IDs, Day or Month, STID3
 * or STID9, LinOrNonLin, User). No state is kept beyond the two table names. The entry methods
 * report failure as false or as an empty list or null, and never throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CQBClasses;
using Microsoft.Data.SqlClient;
using Task = CQBClasses.Task;

namespace DaldaDex
{
    /// <summary>
    /// The database steps of MultiTasks that pair with its in-memory steps: DBDel_X deletes from
    /// the table the rows MTDel_X removes from the store (same filters, see TaskSqlFilter), and
    /// DBDL_Plan_X reads the plan rows that MTUL_X then stores. DPR entries live in
    /// PTM_PrjTask1, plan entries in PTM_PrjTaskPlanning.
    /// </summary>
    public partial class MultiTasks
    {
        /// <summary>
        /// The table names already carry the dbo schema and go straight after "DELETE FROM " or
        /// "SELECT * FROM ", so DBDel and DBDL add no schema of their own.
        /// </summary>
        private const string mTBDPR = "dbo.PTM_PrjTask1";
        private const string mTBPlan = "dbo.PTM_PrjTaskPlanning";

        /// <summary>False when the delete fails; the caller then leaves the store as it is.</summary>
        private static bool DBDel(SqlConnection DBConn, string xTable, TaskSqlFilter xFilter)
        {
            try
            {
                // A null connection fails before the filter is read, so callers may pass one
                // unchecked and still get false.
                if (DBConn == null) return false;
                // Where is appended right after the table name, so it must be empty or start with
                // whitespace; an empty Where deletes every row of the table. The result of
                // CQSQL.ExeNonQuery is returned unchanged.
                return CQSQL.ExeNonQuery(DBConn, "DELETE FROM " + xTable + xFilter.Where, false, xFilter.Params);
            }
            catch
            {
                // Exceptions from building Where or Params, and from the command itself, end here
                // as false.
                return false;
            }
        }

        /// <summary>
        /// Reads plan rows with CreateTaskPlan and attaches the phase's links (PTM_PrjLinkTask)
        /// to them with CreateTaskLink. A failing query gives an empty list.
        /// </summary>
        private static List<Task> DBDL(SqlConnection DBConn, string xSql, string xPhaseID)
        {
            try
            {
                // The SqlCommand built from the raw text is handed to the inner overload, which
                // disposes it.
                return DBDL(new SqlCommand(xSql, DBConn), DBConn, xPhaseID);
            }
            catch
            {
                return new List<Task>();
            }
        }

        private static List<Task> DBDL(SqlConnection DBConn, TaskSqlFilter xFilter, string xPhaseID)
        {
            try
            {
                // xFilter.Command turns the filter into the SELECT over the plan table; the table
                // comes from mTBPlan, so this overload always reads PTM_PrjTaskPlanning.
                return DBDL(xFilter.Command(DBConn, "SELECT * FROM " + mTBPlan, ""), DBConn, xPhaseID);
            }
            catch
            {
                // A failure anywhere in the read, including the link query after plan rows were
                // read, discards everything and yields an empty list.
                return new List<Task>();
            }
        }

        private static List<Task> DBDL(SqlCommand xCmd, SqlConnection DBConn, string xPhaseID)
        {
            // Has no try of its own: both wrapping overloads catch and turn any exception into an
            // empty list.
            List<Task> xRes = new List<Task>();
            // using (xCmd) disposes the caller's command, so a command must not be reused after it
            // has been passed in.
            using (xCmd)
            using (SqlDataReader Rd = xCmd.ExecuteReader())
            {
                while (Rd.Read())
                {
                    Task xTask;
                    // Rows for which CreateTaskPlan returns false are skipped without failing the
                    // read.
                    if (CreateTaskPlan(Rd, out xTask)) xRes.Add(xTask);
                }
            }
            // With no plan rows there is nothing to attach links to, so the link query is skipped.
            if (xRes.Count == 0) return xRes;

            // The first reader is already closed here; a SqlConnection without multiple active
            // result sets cannot run this command while another reader is open on it.
            using (SqlCommand xLinkCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjLinkTask WHERE PhaseID = @PhaseID", DBConn))
            {
                // A null phase id becomes "", which matches only links stored with an empty
                // PhaseID.
                xLinkCmd.Parameters.AddWithValue("@PhaseID", xPhaseID ?? "");
                using (SqlDataReader Rd = xLinkCmd.ExecuteReader())
                {
                    while (Rd.Read())
                    {
                        // Every link row of the phase is read, not only the links of the filtered
                        // tasks; CreateTaskLink receives the whole result list for each row.
                        CreateTaskLink(Rd, xRes);
                    }
                }
            }
            return xRes;
        }

        #region DBDel DPR (PTM_PrjTask1)
        /// <summary>
        /// Built with the parameterless TaskSqlFilter and no phase id, this is the widest delete on
        /// PTM_PrjTask1; its scope is exactly what that constructor puts into Where.
        /// </summary>
        private static bool DBDel_DPR_All(SqlConnection DBConn)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter());
        }

        /// <summary>
        /// A phase-only filter; DBDel_DPR_Phase builds the identical filter, so both delete the
        /// same rows.
        /// </summary>
        private static bool DBDel_DPR_AllI_AllWF(SqlConnection DBConn, string xPhaseID)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID));
        }

        /// <summary>
        /// The WF list goes whole to WFs, next to the phase condition; the _SWF twin below passes
        /// one xWFID to WF instead.
        /// </summary>
        private static bool DBDel_DPR_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).WFs(xLstWFID));
        }

        private static bool DBDel_DPR_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).WF(xWFID));
        }

        /// <summary>
        /// Day adds the xDate condition to the phase filter; DBDel_DPR_Day_Phase builds the same
        /// filter.
        /// </summary>
        private static bool DBDel_DPR_Day_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xDate)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Day(xDate));
        }

        /// <summary>
        /// The parameter order is phase, WF list, date, while the chain calls WFs before Day; the
        /// date and ids are all strings, so swapped arguments still compile.
        /// </summary>
        private static bool DBDel_DPR_Day_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID, string xDate)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).WFs(xLstWFID).Day(xDate));
        }

        /// <summary>
        /// Same day delete with one xWFID passed to WF in place of a list.
        /// </summary>
        private static bool DBDel_DPR_Day_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID, string xDate)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).WF(xWFID).Day(xDate));
        }

        /// <summary>xUserID, when given, keeps the delete to that user's entries.</summary>
        private static bool DBDel_DPR_Day_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xDate, string xLinOrNonLin, string xUserID)
        {
            // Day and then LinOrNonLin narrow the phase filter; both values are passed on as
            // given, with no check here.
            TaskSqlFilter xFilter = new TaskSqlFilter(xPhaseID).Day(xDate).LinOrNonLin(xLinOrNonLin);
            // The value User returns is not kept, so the user condition reaches the statement only
            // through User changing xFilter itself; a null or empty xUserID adds no user condition
            // at all.
            if (!string.IsNullOrEmpty(xUserID)) xFilter.User(xUserID);
            return DBDel(DBConn, mTBDPR, xFilter);
        }

        /// <summary>
        /// Every MI method passes the list xLstItemID9 whole to Items, and every SI method passes
        /// one xItemID9 to Item.
        /// </summary>
        private static bool DBDel_DPR_Day_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xDate)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).Day(xDate));
        }

        /// <summary>
        /// The fullest day delete without an ST id: phase, items, WFs and date, chained in that
        /// order.
        /// </summary>
        private static bool DBDel_DPR_Day_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID, string xDate)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WFs(xLstWFID).Day(xDate));
        }

        /// <summary>
        /// Item list and one WF on one day; only the WF call differs from the method above.
        /// </summary>
        private static bool DBDel_DPR_Day_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID, string xDate)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WF(xWFID).Day(xDate));
        }

        /// <summary>
        /// Same filter as DBDel_DPR_Day_AllI_AllWF.
        /// </summary>
        private static bool DBDel_DPR_Day_Phase(SqlConnection DBConn, string xPhaseID, string xDate)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Day(xDate));
        }

        /// <summary>
        /// Adds no WF condition, so only phase, item and date restrict the delete.
        /// </summary>
        private static bool DBDel_DPR_Day_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xDate)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Item(xItemID9).Day(xDate));
        }

        /// <summary>
        /// One item and a WF list on one day; the argument order follows the chain: item, WFs,
        /// date.
        /// </summary>
        private static bool DBDel_DPR_Day_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID, string xDate)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Item(xItemID9).WFs(xLstWFID).Day(xDate));
        }

        /// <summary>
        /// One item, one WF, one day: the narrowest day delete without an ST id.
        /// </summary>
        private static bool DBDel_DPR_Day_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID, string xDate)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Item(xItemID9).WF(xWFID).Day(xDate));
        }

        /// <summary>
        /// In every STID3 and STID9 method the ST id comes last, both in the parameter list and in
        /// the chain; here it follows Day.
        /// </summary>
        private static bool DBDel_DPR_Day_STID3_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xDate, string xSTID3)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Day(xDate).STID3(xSTID3));
        }

        /// <summary>
        /// The date sits between the WF list and xSTID3, the same order as the chain: WFs, Day,
        /// STID3.
        /// </summary>
        private static bool DBDel_DPR_Day_STID3_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID, string xDate, string xSTID3)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).WFs(xLstWFID).Day(xDate).STID3(xSTID3));
        }

        /// <summary>
        /// Single-WF form of the method above.
        /// </summary>
        private static bool DBDel_DPR_Day_STID3_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID, string xDate, string xSTID3)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).WF(xWFID).Day(xDate).STID3(xSTID3));
        }

        /// <summary>
        /// Items, then Day, then STID3, all on one phase.
        /// </summary>
        private static bool DBDel_DPR_Day_STID3_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xDate, string xSTID3)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).Day(xDate).STID3(xSTID3));
        }

        /// <summary>
        /// Six parameters, five of them strings or string lists, in the order phase, items, WFs,
        /// date, ST id.
        /// </summary>
        private static bool DBDel_DPR_Day_STID3_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID, string xDate, string xSTID3)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WFs(xLstWFID).Day(xDate).STID3(xSTID3));
        }

        /// <summary>
        /// One WF in place of the WF list of the method above.
        /// </summary>
        private static bool DBDel_DPR_Day_STID3_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID, string xDate, string xSTID3)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WF(xWFID).Day(xDate).STID3(xSTID3));
        }

        /// <summary>
        /// One item on one day under one STID3, with no WF condition.
        /// </summary>
        private static bool DBDel_DPR_Day_STID3_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xDate, string xSTID3)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Item(xItemID9).Day(xDate).STID3(xSTID3));
        }

        /// <summary>
        /// One item with a WF list, then the date and the STID3.
        /// </summary>
        private static bool DBDel_DPR_Day_STID3_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID, string xDate, string xSTID3)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Item(xItemID9).WFs(xLstWFID).Day(xDate).STID3(xSTID3));
        }

        /// <summary>
        /// One item, one WF, one day and one STID3.
        /// </summary>
        private static bool DBDel_DPR_Day_STID3_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID, string xDate, string xSTID3)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Item(xItemID9).WF(xWFID).Day(xDate).STID3(xSTID3));
        }

        /// <summary>
        /// The STID9 day deletes mirror the STID3 ones method for method, calling STID9 in place of
        /// STID3.
        /// </summary>
        private static bool DBDel_DPR_Day_STID9_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xDate, string xSTID9)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Day(xDate).STID9(xSTID9));
        }

        /// <summary>
        /// WF list, date and STID9 on one phase.
        /// </summary>
        private static bool DBDel_DPR_Day_STID9_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID, string xDate, string xSTID9)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).WFs(xLstWFID).Day(xDate).STID9(xSTID9));
        }

        /// <summary>
        /// Single-WF form of the method above.
        /// </summary>
        private static bool DBDel_DPR_Day_STID9_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID, string xDate, string xSTID9)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).WF(xWFID).Day(xDate).STID9(xSTID9));
        }

        /// <summary>
        /// Item list, date and STID9, with no WF condition.
        /// </summary>
        private static bool DBDel_DPR_Day_STID9_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xDate, string xSTID9)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).Day(xDate).STID9(xSTID9));
        }

        /// <summary>
        /// Item list, WF list, date and STID9: the widest set of conditions among the day deletes.
        /// </summary>
        private static bool DBDel_DPR_Day_STID9_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID, string xDate, string xSTID9)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WFs(xLstWFID).Day(xDate).STID9(xSTID9));
        }

        /// <summary>
        /// One WF in place of the WF list of the method above.
        /// </summary>
        private static bool DBDel_DPR_Day_STID9_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID, string xDate, string xSTID9)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WF(xWFID).Day(xDate).STID9(xSTID9));
        }

        /// <summary>
        /// Same filter as DBDel_DPR_Day_STID9_AllI_AllWF; no STID3 method ends in _Phase.
        /// </summary>
        private static bool DBDel_DPR_Day_STID9_Phase(SqlConnection DBConn, string xPhaseID, string xDate, string xSTID9)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Day(xDate).STID9(xSTID9));
        }

        /// <summary>
        /// One item with date and STID9, and no WF condition.
        /// </summary>
        private static bool DBDel_DPR_Day_STID9_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xDate, string xSTID9)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Item(xItemID9).Day(xDate).STID9(xSTID9));
        }

        /// <summary>
        /// One item, a WF list, then date and STID9.
        /// </summary>
        private static bool DBDel_DPR_Day_STID9_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID, string xDate, string xSTID9)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Item(xItemID9).WFs(xLstWFID).Day(xDate).STID9(xSTID9));
        }

        /// <summary>
        /// One item, one WF, one day and one STID9.
        /// </summary>
        private static bool DBDel_DPR_Day_STID9_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID, string xDate, string xSTID9)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Item(xItemID9).WF(xWFID).Day(xDate).STID9(xSTID9));
        }

        /// <summary>
        /// LinOrNonLin across the whole phase with no date; only the day form above also accepts a
        /// user.
        /// </summary>
        private static bool DBDel_DPR_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xLinOrNonLin)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).LinOrNonLin(xLinOrNonLin));
        }

        /// <summary>
        /// The listed entry ids of the phase go whole to IDs; the _Single methods pass one xID to
        /// ID instead.
        /// </summary>
        private static bool DBDel_DPR_LstID(SqlConnection DBConn, string xPhaseID, List<string> xLstID)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).IDs(xLstID));
        }

        /// <summary>
        /// Item-list deletes without any date begin here; their conditions are the phase plus items
        /// and, in the next two, WFs.
        /// </summary>
        private static bool DBDel_DPR_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Items(xLstItemID9));
        }

        /// <summary>
        /// Item list and WF list, with no date.
        /// </summary>
        private static bool DBDel_DPR_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WFs(xLstWFID));
        }

        /// <summary>
        /// Item list and one WF, with no date.
        /// </summary>
        private static bool DBDel_DPR_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WF(xWFID));
        }

        /// <summary>
        /// Month takes xMonth in place of a day; DBDel_DPR_Month_Phase builds the same filter.
        /// </summary>
        private static bool DBDel_DPR_Month_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xMonth)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Month(xMonth));
        }

        /// <summary>
        /// WF list and month, in that order in both the parameters and the chain.
        /// </summary>
        private static bool DBDel_DPR_Month_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID, string xMonth)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).WFs(xLstWFID).Month(xMonth));
        }

        /// <summary>
        /// One WF and a month.
        /// </summary>
        private static bool DBDel_DPR_Month_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID, string xMonth)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).WF(xWFID).Month(xMonth));
        }

        /// <summary>
        /// Unlike the day form, this month form takes no user and adds no User call.
        /// </summary>
        private static bool DBDel_DPR_Month_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xMonth, string xLinOrNonLin)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Month(xMonth).LinOrNonLin(xLinOrNonLin));
        }

        /// <summary>
        /// Item list and month, with no WF condition.
        /// </summary>
        private static bool DBDel_DPR_Month_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xMonth)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).Month(xMonth));
        }

        /// <summary>
        /// Item list, WF list and month.
        /// </summary>
        private static bool DBDel_DPR_Month_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID, string xMonth)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WFs(xLstWFID).Month(xMonth));
        }

        /// <summary>
        /// Item list, one WF and a month.
        /// </summary>
        private static bool DBDel_DPR_Month_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID, string xMonth)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WF(xWFID).Month(xMonth));
        }

        /// <summary>
        /// Same filter as DBDel_DPR_Month_AllI_AllWF.
        /// </summary>
        private static bool DBDel_DPR_Month_Phase(SqlConnection DBConn, string xPhaseID, string xMonth)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Month(xMonth));
        }

        /// <summary>
        /// One item and a month, with no WF condition.
        /// </summary>
        private static bool DBDel_DPR_Month_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xMonth)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Item(xItemID9).Month(xMonth));
        }

        /// <summary>
        /// One item, a WF list and a month.
        /// </summary>
        private static bool DBDel_DPR_Month_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID, string xMonth)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Item(xItemID9).WFs(xLstWFID).Month(xMonth));
        }

        /// <summary>
        /// One item, one WF and a month.
        /// </summary>
        private static bool DBDel_DPR_Month_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID, string xMonth)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Item(xItemID9).WF(xWFID).Month(xMonth));
        }

        /// <summary>
        /// The month deletes with an ST id repeat the day ones, calling Month where those call Day.
        /// </summary>
        private static bool DBDel_DPR_Month_STID3_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xMonth, string xSTID3)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Month(xMonth).STID3(xSTID3));
        }

        /// <summary>
        /// WF list, month and STID3.
        /// </summary>
        private static bool DBDel_DPR_Month_STID3_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID, string xMonth, string xSTID3)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).WFs(xLstWFID).Month(xMonth).STID3(xSTID3));
        }

        /// <summary>
        /// One WF, a month and an STID3.
        /// </summary>
        private static bool DBDel_DPR_Month_STID3_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID, string xMonth, string xSTID3)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).WF(xWFID).Month(xMonth).STID3(xSTID3));
        }

        /// <summary>
        /// Item list, month and STID3.
        /// </summary>
        private static bool DBDel_DPR_Month_STID3_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xMonth, string xSTID3)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).Month(xMonth).STID3(xSTID3));
        }

        /// <summary>
        /// Item list, WF list, month and STID3.
        /// </summary>
        private static bool DBDel_DPR_Month_STID3_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID, string xMonth, string xSTID3)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WFs(xLstWFID).Month(xMonth).STID3(xSTID3));
        }

        /// <summary>
        /// Item list, one WF, month and STID3.
        /// </summary>
        private static bool DBDel_DPR_Month_STID3_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID, string xMonth, string xSTID3)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WF(xWFID).Month(xMonth).STID3(xSTID3));
        }

        /// <summary>
        /// One item, a month and an STID3.
        /// </summary>
        private static bool DBDel_DPR_Month_STID3_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xMonth, string xSTID3)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Item(xItemID9).Month(xMonth).STID3(xSTID3));
        }

        /// <summary>
        /// One item, a WF list, a month and an STID3.
        /// </summary>
        private static bool DBDel_DPR_Month_STID3_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID, string xMonth, string xSTID3)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Item(xItemID9).WFs(xLstWFID).Month(xMonth).STID3(xSTID3));
        }

        /// <summary>
        /// One item, one WF, a month and an STID3.
        /// </summary>
        private static bool DBDel_DPR_Month_STID3_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID, string xMonth, string xSTID3)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Item(xItemID9).WF(xWFID).Month(xMonth).STID3(xSTID3));
        }

        /// <summary>
        /// Month and STID9 on the whole phase.
        /// </summary>
        private static bool DBDel_DPR_Month_STID9_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xMonth, string xSTID9)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Month(xMonth).STID9(xSTID9));
        }

        /// <summary>
        /// WF list, month and STID9.
        /// </summary>
        private static bool DBDel_DPR_Month_STID9_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID, string xMonth, string xSTID9)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).WFs(xLstWFID).Month(xMonth).STID9(xSTID9));
        }

        /// <summary>
        /// One WF, a month and an STID9.
        /// </summary>
        private static bool DBDel_DPR_Month_STID9_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID, string xMonth, string xSTID9)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).WF(xWFID).Month(xMonth).STID9(xSTID9));
        }

        /// <summary>
        /// Item list, month and STID9.
        /// </summary>
        private static bool DBDel_DPR_Month_STID9_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xMonth, string xSTID9)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).Month(xMonth).STID9(xSTID9));
        }

        /// <summary>
        /// Item list, WF list, month and STID9.
        /// </summary>
        private static bool DBDel_DPR_Month_STID9_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID, string xMonth, string xSTID9)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WFs(xLstWFID).Month(xMonth).STID9(xSTID9));
        }

        /// <summary>
        /// Item list, one WF, month and STID9.
        /// </summary>
        private static bool DBDel_DPR_Month_STID9_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID, string xMonth, string xSTID9)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WF(xWFID).Month(xMonth).STID9(xSTID9));
        }

        /// <summary>
        /// Same filter as DBDel_DPR_Month_STID9_AllI_AllWF.
        /// </summary>
        private static bool DBDel_DPR_Month_STID9_Phase(SqlConnection DBConn, string xPhaseID, string xMonth, string xSTID9)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Month(xMonth).STID9(xSTID9));
        }

        /// <summary>
        /// One item, a month and an STID9.
        /// </summary>
        private static bool DBDel_DPR_Month_STID9_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xMonth, string xSTID9)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Item(xItemID9).Month(xMonth).STID9(xSTID9));
        }

        /// <summary>
        /// One item, a WF list, a month and an STID9.
        /// </summary>
        private static bool DBDel_DPR_Month_STID9_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID, string xMonth, string xSTID9)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Item(xItemID9).WFs(xLstWFID).Month(xMonth).STID9(xSTID9));
        }

        /// <summary>
        /// One item, one WF, a month and an STID9.
        /// </summary>
        private static bool DBDel_DPR_Month_STID9_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID, string xMonth, string xSTID9)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Item(xItemID9).WF(xWFID).Month(xMonth).STID9(xSTID9));
        }

        /// <summary>
        /// Same filter as DBDel_DPR_AllI_AllWF.
        /// </summary>
        private static bool DBDel_DPR_Phase(SqlConnection DBConn, string xPhaseID)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID));
        }

        /// <summary>
        /// One item with no date or WF condition.
        /// </summary>
        private static bool DBDel_DPR_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Item(xItemID9));
        }

        /// <summary>
        /// One item and a WF list, with no date.
        /// </summary>
        private static bool DBDel_DPR_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Item(xItemID9).WFs(xLstWFID));
        }

        /// <summary>
        /// One item and one WF, with no date.
        /// </summary>
        private static bool DBDel_DPR_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Item(xItemID9).WF(xWFID));
        }

        /// <summary>
        /// The dateless deletes with an ST id begin here; each adds STID3 or STID9 to the phase and
        /// its other conditions.
        /// </summary>
        private static bool DBDel_DPR_STID3_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xSTID3)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).STID3(xSTID3));
        }

        /// <summary>
        /// WF list and STID3.
        /// </summary>
        private static bool DBDel_DPR_STID3_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID, string xSTID3)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).WFs(xLstWFID).STID3(xSTID3));
        }

        /// <summary>
        /// One WF and an STID3.
        /// </summary>
        private static bool DBDel_DPR_STID3_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID, string xSTID3)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).WF(xWFID).STID3(xSTID3));
        }

        /// <summary>
        /// An id list and an STID3 together; without an ST id, DBDel_DPR_LstID is the same delete.
        /// </summary>
        private static bool DBDel_DPR_STID3_LstID(SqlConnection DBConn, string xPhaseID, List<string> xLstID, string xSTID3)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).IDs(xLstID).STID3(xSTID3));
        }

        /// <summary>
        /// Item list and STID3.
        /// </summary>
        private static bool DBDel_DPR_STID3_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xSTID3)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).STID3(xSTID3));
        }

        /// <summary>
        /// Item list, WF list and STID3.
        /// </summary>
        private static bool DBDel_DPR_STID3_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID, string xSTID3)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WFs(xLstWFID).STID3(xSTID3));
        }

        /// <summary>
        /// Item list, one WF and an STID3.
        /// </summary>
        private static bool DBDel_DPR_STID3_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID, string xSTID3)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WF(xWFID).STID3(xSTID3));
        }

        /// <summary>
        /// One item and an STID3.
        /// </summary>
        private static bool DBDel_DPR_STID3_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xSTID3)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Item(xItemID9).STID3(xSTID3));
        }

        /// <summary>
        /// One item, a WF list and an STID3.
        /// </summary>
        private static bool DBDel_DPR_STID3_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID, string xSTID3)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Item(xItemID9).WFs(xLstWFID).STID3(xSTID3));
        }

        /// <summary>
        /// One item, one WF and an STID3.
        /// </summary>
        private static bool DBDel_DPR_STID3_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID, string xSTID3)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Item(xItemID9).WF(xWFID).STID3(xSTID3));
        }

        /// <summary>
        /// One entry id plus STID3.
        /// </summary>
        private static bool DBDel_DPR_STID3_Single(SqlConnection DBConn, string xPhaseID, string xID, string xSTID3)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).ID(xID).STID3(xSTID3));
        }

        /// <summary>
        /// The whole phase under one STID9; DBDel_DPR_STID9_Phase builds the same filter.
        /// </summary>
        private static bool DBDel_DPR_STID9_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xSTID9)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).STID9(xSTID9));
        }

        /// <summary>
        /// WF list and STID9.
        /// </summary>
        private static bool DBDel_DPR_STID9_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID, string xSTID9)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).WFs(xLstWFID).STID9(xSTID9));
        }

        /// <summary>
        /// One WF and an STID9.
        /// </summary>
        private static bool DBDel_DPR_STID9_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID, string xSTID9)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).WF(xWFID).STID9(xSTID9));
        }

        /// <summary>
        /// An id list and an STID9.
        /// </summary>
        private static bool DBDel_DPR_STID9_LstID(SqlConnection DBConn, string xPhaseID, List<string> xLstID, string xSTID9)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).IDs(xLstID).STID9(xSTID9));
        }

        /// <summary>
        /// Item list and STID9.
        /// </summary>
        private static bool DBDel_DPR_STID9_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xSTID9)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).STID9(xSTID9));
        }

        /// <summary>
        /// Item list, WF list and STID9.
        /// </summary>
        private static bool DBDel_DPR_STID9_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID, string xSTID9)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WFs(xLstWFID).STID9(xSTID9));
        }

        /// <summary>
        /// Item list, one WF and an STID9.
        /// </summary>
        private static bool DBDel_DPR_STID9_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID, string xSTID9)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WF(xWFID).STID9(xSTID9));
        }

        /// <summary>
        /// Same filter as DBDel_DPR_STID9_AllI_AllWF.
        /// </summary>
        private static bool DBDel_DPR_STID9_Phase(SqlConnection DBConn, string xPhaseID, string xSTID9)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).STID9(xSTID9));
        }

        /// <summary>
        /// One item and an STID9.
        /// </summary>
        private static bool DBDel_DPR_STID9_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xSTID9)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Item(xItemID9).STID9(xSTID9));
        }

        /// <summary>
        /// One item, a WF list and an STID9.
        /// </summary>
        private static bool DBDel_DPR_STID9_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID, string xSTID9)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Item(xItemID9).WFs(xLstWFID).STID9(xSTID9));
        }

        /// <summary>
        /// One item, one WF and an STID9.
        /// </summary>
        private static bool DBDel_DPR_STID9_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID, string xSTID9)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).Item(xItemID9).WF(xWFID).STID9(xSTID9));
        }

        /// <summary>
        /// One entry id plus STID9.
        /// </summary>
        private static bool DBDel_DPR_STID9_Single(SqlConnection DBConn, string xPhaseID, string xID, string xSTID9)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).ID(xID).STID9(xSTID9));
        }

        /// <summary>
        /// One entry id of the phase with no further condition; DBDel_Plan_Single is the same
        /// delete on the plan table.
        /// </summary>
        private static bool DBDel_DPR_Single(SqlConnection DBConn, string xPhaseID, string xID)
        {
            return DBDel(DBConn, mTBDPR, new TaskSqlFilter(xPhaseID).ID(xID));
        }
        #endregion

        #region DBDel Plan (PTM_PrjTaskPlanning)
        /// <summary>
        /// Parameterless filter on PTM_PrjTaskPlanning, the plan-table twin of DBDel_DPR_All.
        /// </summary>
        private static bool DBDel_Plan_All(SqlConnection DBConn)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter());
        }

        /// <summary>
        /// The plan table has no Day or Month deletes; its conditions stop at phase, item, WF, id,
        /// LinOrNonLin and ST id.
        /// </summary>
        private static bool DBDel_Plan_AllI_AllWF(SqlConnection DBConn, string xPhaseID)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID));
        }

        /// <summary>
        /// WF list on the plan table.
        /// </summary>
        private static bool DBDel_Plan_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID).WFs(xLstWFID));
        }

        /// <summary>
        /// One WF on the plan table.
        /// </summary>
        private static bool DBDel_Plan_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID).WF(xWFID));
        }

        /// <summary>
        /// LinOrNonLin on the plan table, with no date or user form.
        /// </summary>
        private static bool DBDel_Plan_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xLinOrNonLin)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID).LinOrNonLin(xLinOrNonLin));
        }

        /// <summary>
        /// Named _Lst where the DPR twin is named _LstID; both pass the list to IDs.
        /// </summary>
        private static bool DBDel_Plan_Lst(SqlConnection DBConn, string xPhaseID, List<string> xLstID)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID).IDs(xLstID));
        }

        /// <summary>
        /// Item list on the plan table.
        /// </summary>
        private static bool DBDel_Plan_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID).Items(xLstItemID9));
        }

        /// <summary>
        /// Item list and WF list on the plan table.
        /// </summary>
        private static bool DBDel_Plan_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WFs(xLstWFID));
        }

        /// <summary>
        /// Item list and one WF on the plan table.
        /// </summary>
        private static bool DBDel_Plan_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WF(xWFID));
        }

        /// <summary>
        /// One item on the plan table.
        /// </summary>
        private static bool DBDel_Plan_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID).Item(xItemID9));
        }

        /// <summary>
        /// One item and a WF list on the plan table.
        /// </summary>
        private static bool DBDel_Plan_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID).Item(xItemID9).WFs(xLstWFID));
        }

        /// <summary>
        /// One item and one WF on the plan table.
        /// </summary>
        private static bool DBDel_Plan_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID).Item(xItemID9).WF(xWFID));
        }

        /// <summary>
        /// The STID3 plan deletes mirror the dateless STID3 deletes on PTM_PrjTask1, with the ST id
        /// last.
        /// </summary>
        private static bool DBDel_Plan_STID3_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xSTID3)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID).STID3(xSTID3));
        }

        /// <summary>
        /// WF list and STID3 on the plan table.
        /// </summary>
        private static bool DBDel_Plan_STID3_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID, string xSTID3)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID).WFs(xLstWFID).STID3(xSTID3));
        }

        /// <summary>
        /// One WF and an STID3 on the plan table.
        /// </summary>
        private static bool DBDel_Plan_STID3_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID, string xSTID3)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID).WF(xWFID).STID3(xSTID3));
        }

        /// <summary>
        /// An id list and an STID3 on the plan table.
        /// </summary>
        private static bool DBDel_Plan_STID3_LstID(SqlConnection DBConn, string xPhaseID, List<string> xLstID, string xSTID3)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID).IDs(xLstID).STID3(xSTID3));
        }

        /// <summary>
        /// Item list and STID3 on the plan table.
        /// </summary>
        private static bool DBDel_Plan_STID3_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xSTID3)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).STID3(xSTID3));
        }

        /// <summary>
        /// Item list, WF list and STID3 on the plan table.
        /// </summary>
        private static bool DBDel_Plan_STID3_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID, string xSTID3)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WFs(xLstWFID).STID3(xSTID3));
        }

        /// <summary>
        /// Item list, one WF and an STID3 on the plan table.
        /// </summary>
        private static bool DBDel_Plan_STID3_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID, string xSTID3)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WF(xWFID).STID3(xSTID3));
        }

        /// <summary>
        /// One item and an STID3 on the plan table.
        /// </summary>
        private static bool DBDel_Plan_STID3_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xSTID3)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID).Item(xItemID9).STID3(xSTID3));
        }

        /// <summary>
        /// One item, a WF list and an STID3 on the plan table.
        /// </summary>
        private static bool DBDel_Plan_STID3_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID, string xSTID3)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID).Item(xItemID9).WFs(xLstWFID).STID3(xSTID3));
        }

        /// <summary>
        /// One item, one WF and an STID3 on the plan table.
        /// </summary>
        private static bool DBDel_Plan_STID3_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID, string xSTID3)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID).Item(xItemID9).WF(xWFID).STID3(xSTID3));
        }

        /// <summary>
        /// One entry id plus STID3 on the plan table.
        /// </summary>
        private static bool DBDel_Plan_STID3_Single(SqlConnection DBConn, string xPhaseID, string xID, string xSTID3)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID).ID(xID).STID3(xSTID3));
        }

        /// <summary>
        /// The whole phase under one STID9; DBDel_Plan_STID9_Phase builds the same filter.
        /// </summary>
        private static bool DBDel_Plan_STID9_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xSTID9)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID).STID9(xSTID9));
        }

        /// <summary>
        /// WF list and STID9 on the plan table.
        /// </summary>
        private static bool DBDel_Plan_STID9_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID, string xSTID9)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID).WFs(xLstWFID).STID9(xSTID9));
        }

        /// <summary>
        /// One WF and an STID9 on the plan table.
        /// </summary>
        private static bool DBDel_Plan_STID9_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID, string xSTID9)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID).WF(xWFID).STID9(xSTID9));
        }

        /// <summary>
        /// An id list and an STID9 on the plan table.
        /// </summary>
        private static bool DBDel_Plan_STID9_LstID(SqlConnection DBConn, string xPhaseID, List<string> xLstID, string xSTID9)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID).IDs(xLstID).STID9(xSTID9));
        }

        /// <summary>
        /// Item list and STID9 on the plan table.
        /// </summary>
        private static bool DBDel_Plan_STID9_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xSTID9)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).STID9(xSTID9));
        }

        /// <summary>
        /// Item list, WF list and STID9 on the plan table.
        /// </summary>
        private static bool DBDel_Plan_STID9_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID, string xSTID9)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WFs(xLstWFID).STID9(xSTID9));
        }

        /// <summary>
        /// Item list, one WF and an STID9 on the plan table.
        /// </summary>
        private static bool DBDel_Plan_STID9_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID, string xSTID9)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WF(xWFID).STID9(xSTID9));
        }

        /// <summary>
        /// Same filter as DBDel_Plan_STID9_AllI_AllWF.
        /// </summary>
        private static bool DBDel_Plan_STID9_Phase(SqlConnection DBConn, string xPhaseID, string xSTID9)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID).STID9(xSTID9));
        }

        /// <summary>
        /// One item and an STID9 on the plan table.
        /// </summary>
        private static bool DBDel_Plan_STID9_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xSTID9)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID).Item(xItemID9).STID9(xSTID9));
        }

        /// <summary>
        /// One item, a WF list and an STID9 on the plan table.
        /// </summary>
        private static bool DBDel_Plan_STID9_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID, string xSTID9)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID).Item(xItemID9).WFs(xLstWFID).STID9(xSTID9));
        }

        /// <summary>
        /// One item, one WF and an STID9 on the plan table.
        /// </summary>
        private static bool DBDel_Plan_STID9_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID, string xSTID9)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID).Item(xItemID9).WF(xWFID).STID9(xSTID9));
        }

        /// <summary>
        /// One entry id plus STID9 on the plan table.
        /// </summary>
        private static bool DBDel_Plan_STID9_Single(SqlConnection DBConn, string xPhaseID, string xID, string xSTID9)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID).ID(xID).STID9(xSTID9));
        }

        /// <summary>
        /// One entry id of the phase on the plan table, with no further condition.
        /// </summary>
        private static bool DBDel_Plan_Single(SqlConnection DBConn, string xPhaseID, string xID)
        {
            return DBDel(DBConn, mTBPlan, new TaskSqlFilter(xPhaseID).ID(xID));
        }
        #endregion

        #region DBDL Plan (PTM_PrjTaskPlanning)
        /// <summary>Plan entries of every planning phase (IDs starting "101"), phase by phase.</summary>
        private static List<Task> DBDL_Plan_All(SqlConnection DBConn)
        {
            // Collected across phases; a failed read of one phase gives an empty list for that
            // phase only, because DBDL catches it, and the loop goes on.
            List<Task> xRes = new List<Task>();
            try
            {
                // Substring(0, 3) throws on a phase id shorter than 3 characters, which makes the
                // whole call return an empty list.
                List<Phase> xLstPhases = Phases.xGetList6().FindAll(p => p.xID.Substring(0, 3) == "101");
                for (int i = 0; i < xLstPhases.Count; i++)
                {
                    // Each phase costs one plan query and, when rows come back, one link query.
                    xRes.AddRange(DBDL_Plan_Phase(DBConn, xLstPhases[i].xID));
                }
                return xRes;
            }
            catch
            {
                // Reached when Phases.xGetList6 or the prefix test throws; tasks collected so far
                // are dropped.
                return new List<Task>();
            }
        }

        private static List<Task> DBDL_Plan_AllI_AllWF(SqlConnection DBConn, string xPhaseID)
        {
            // xPhaseID is passed twice, once into the filter and once for the link query, so links
            // always come from the phase the rows were read for; DBDL_Plan_Phase is the same read.
            return DBDL(DBConn, new TaskSqlFilter(xPhaseID), xPhaseID);
        }

        private static List<Task> DBDL_Plan_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID)
        {
            // WF list within the phase.
            return DBDL(DBConn, new TaskSqlFilter(xPhaseID).WFs(xLstWFID), xPhaseID);
        }

        private static List<Task> DBDL_Plan_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID)
        {
            // One WF within the phase.
            return DBDL(DBConn, new TaskSqlFilter(xPhaseID).WF(xWFID), xPhaseID);
        }

        /// <summary>
        /// The plan table is read by Day and Month here, though no Day or Month delete exists for
        /// it.
        /// </summary>
        private static List<Task> DBDL_Plan_Day(SqlConnection DBConn, string xPhaseID, string xDate)
        {
            return DBDL(DBConn, new TaskSqlFilter(xPhaseID).Day(xDate), xPhaseID);
        }

        private static List<Task> DBDL_Plan_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xLinOrNonLin)
        {
            // LinOrNonLin within the phase.
            return DBDL(DBConn, new TaskSqlFilter(xPhaseID).LinOrNonLin(xLinOrNonLin), xPhaseID);
        }

        private static List<Task> DBDL_Plan_Lst(SqlConnection DBConn, string xPhaseID, List<string> xLstID)
        {
            // The listed entry ids within the phase, passed whole to IDs.
            return DBDL(DBConn, new TaskSqlFilter(xPhaseID).IDs(xLstID), xPhaseID);
        }

        private static List<Task> DBDL_Plan_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9)
        {
            // Item list within the phase.
            return DBDL(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9), xPhaseID);
        }

        private static List<Task> DBDL_Plan_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID)
        {
            // Item list and WF list within the phase.
            return DBDL(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WFs(xLstWFID), xPhaseID);
        }

        private static List<Task> DBDL_Plan_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID)
        {
            // Item list and one WF within the phase.
            return DBDL(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WF(xWFID), xPhaseID);
        }

        private static List<Task> DBDL_Plan_Month(SqlConnection DBConn, string xPhaseID, string xMonth)
        {
            // Month in place of a day, with nothing else but the phase.
            return DBDL(DBConn, new TaskSqlFilter(xPhaseID).Month(xMonth), xPhaseID);
        }

        /// <summary>
        /// The base read used by DBDL_Plan_All and DBDL_Plan_TimeStamp.
        /// </summary>
        private static List<Task> DBDL_Plan_Phase(SqlConnection DBConn, string xPhaseID)
        {
            return DBDL(DBConn, new TaskSqlFilter(xPhaseID), xPhaseID);
        }

        private static List<Task> DBDL_Plan_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9)
        {
            // One item within the phase.
            return DBDL(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9), xPhaseID);
        }

        private static List<Task> DBDL_Plan_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID)
        {
            // One item and a WF list within the phase.
            return DBDL(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WFs(xLstWFID), xPhaseID);
        }

        private static List<Task> DBDL_Plan_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID)
        {
            // One item and one WF within the phase.
            return DBDL(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WF(xWFID), xPhaseID);
        }

        /// <summary>
        /// Only STID9 reads exist for the plan table; there is no STID3 read.
        /// </summary>
        private static List<Task> DBDL_Plan_STID9_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID, string xSTID9)
        {
            return DBDL(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WF(xWFID).STID9(xSTID9), xPhaseID);
        }

        private static List<Task> DBDL_Plan_STID9_Phase(SqlConnection DBConn, string xPhaseID, string xSTID9)
        {
            // The whole phase under one STID9.
            return DBDL(DBConn, new TaskSqlFilter(xPhaseID).STID9(xSTID9), xPhaseID);
        }

        private static List<Task> DBDL_Plan_STID9_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xSTID9)
        {
            // One item and an STID9.
            return DBDL(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).STID9(xSTID9), xPhaseID);
        }

        private static List<Task> DBDL_Plan_STID9_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID, string xSTID9)
        {
            // One item, a WF list and an STID9.
            return DBDL(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WFs(xLstWFID).STID9(xSTID9), xPhaseID);
        }

        private static List<Task> DBDL_Plan_STID9_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID, string xSTID9)
        {
            // One item, one WF and an STID9.
            return DBDL(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WF(xWFID).STID9(xSTID9), xPhaseID);
        }

        private static List<Task> DBDL_Plan_STID9_Single(SqlConnection DBConn, string xPhaseID, string xID, string xSTID9)
        {
            // One entry id plus STID9, returned as a list, unlike DBDL_Plan_Single.
            return DBDL(DBConn, new TaskSqlFilter(xPhaseID).ID(xID).STID9(xSTID9), xPhaseID);
        }

        /// <summary>One plan entry by its xID; null when there is none.</summary>
        private static Task DBDL_Plan_Single(SqlConnection DBConn, string xPhaseID, string xID)
        {
            // FirstOrDefault gives null both when no row matches and when the read fails, since
            // DBDL returns an empty list in either case; when several rows match, only the first
            // in read order is kept.
            return DBDL(DBConn, new TaskSqlFilter(xPhaseID).ID(xID), xPhaseID).FirstOrDefault();
        }

        /// <summary>Plan entries of the phase stamped after xTimeStamp; the same test as
        /// MTDL_TimeStamp (first 12 digits of the stamp, compared as numbers).</summary>
        private static List<Task> DBDL_Plan_TimeStamp(SqlConnection DBConn, string xPhaseID, string xTimeStamp)
        {
            try
            {
                // A non-numeric xTimeStamp throws here and gives an empty list. xTimeStamp should
                // itself have 12 digits, because a 14-digit value is about 100 times any 12-digit
                // prefix and no row would pass.
                double dTimeStamp = Convert.ToDouble(xTimeStamp);
                // The whole phase is read and then filtered in memory. Rows whose stamp is shorter
                // than 12 characters, or whose prefix is not a number, are left out. The test is
                // strictly greater, so e.g. with 100000000000 a stamp starting 100000000001 passes
                // and one starting 100000000000 does not.
                return DBDL_Plan_Phase(DBConn, xPhaseID).FindAll(p =>
                    p.xTimeStamp.Length >= 12 && double.TryParse(p.xTimeStamp.Substring(0, 12), out double d) && d > dTimeStamp);
            }
            catch
            {
                // A row with a null xTimeStamp also throws inside FindAll and lands here, dropping
                // every result.
                return new List<Task>();
            }
        }
        #endregion
    }
}
