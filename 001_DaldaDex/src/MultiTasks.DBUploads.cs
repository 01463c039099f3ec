/*
 * Reads and rewrites rows of dbo.PTM_PrjTask1 through static methods of the partial class
 * MultiTasks. The DBDL readers run a SELECT and turn each row into a CQBClasses.Task through
 * CreateTaskDPR, keeping only the rows it accepts; on any exception they return an empty list. The
 * DBUL writers all follow one order: a matching DBDel method first removes the scope being
 * replaced, such as one task, some items or workfaces, a day, a month or a phase. Only then are
 * the new tasks inserted, through DBULActual_Plan for plans or DBULActual_DPR for DPR rows.
 * DBULActual_DPR builds multi-row INSERT statements of at most 100 rows and quotes every value
 * with xSqlQuote. Recover copies rows back from dbo.xDel_PTM_PrjTask, and every method works on a
 * SqlConnection the caller has already opened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

using Microsoft.Data.SqlClient;

namespace DaldaDex
{
    public partial class MultiTasks
    {
        #region Adding

        //   Month wise
        //         all Tasks
        private static List<CQBClasses.Task> DBDL_DPR_Month_AllPhase(SqlConnection DBConn, string xDate)
        {
            // The list is filled row by row and returned only if the whole read finishes. Any
            // exception throws it away and returns a fresh empty list instead.
            List<CQBClasses.Task> xLst = new List<CQBClasses.Task>();
            try
            {
                // Only the first six characters of xDate are used, so the argument must hold at
                // least six digits. A shorter string or a non-numeric prefix throws here, and the
                // catch turns that into an empty list.
                double itmp1 = Convert.ToDouble(xDate.Substring(0, 6));
                // The upper bound is the next six-digit prefix: for example "123456" gives 123456
                // and 123457.
                double itmp2 = itmp1 + 1;

                // Multiplying by 100 appends two zero digits, turning the prefixes into
                // eight-digit bounds: 123456 becomes 12345600 and 123457 becomes 12345700. Both
                // comparisons below are strict, so xDateFrom values 12345601 through 12345699
                // match, while the two bounds themselves do not.
                itmp1 = itmp1 * 100;
                itmp2 = itmp2 * 100;

                // The two numeric bounds are appended to the command text. No phase, item or
                // workface filter is applied, so rows from every phase in the range come back in
                // one list.
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjTask1 WHERE xDateFrom > " + itmp1.ToString() + "  AND xDateFrom < " + itmp2.ToString() + " ", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    // One Task is built per row read. The query has no ORDER BY, so the list
                    // follows whatever order SQL Server returns.
                    while (dr.Read())
                    {
                        CQBClasses.Task xNew = new CQBClasses.Task();

                        // CreateTaskDPR fills xNew from the current row, replacing the Task
                        // created just above. Rows for which it returns false are skipped, so the
                        // list can hold fewer tasks than the query returned.
                        bool xSt = CreateTaskDPR(dr, out xNew);
                        if (xSt == true)
                        {
                            xLst.Add(xNew);
                        }
                    }
                }
                return xLst;
            }
            catch
            {
                // Any failure, from parsing xDate to a command error, gives an empty list, so a
                // caller cannot tell an error apart from a month with no rows.
                return new List<CQBClasses.Task>();
            }
        }

        //        Single Task
        private static List<CQBClasses.Task> DBDL_DPR_STID9_Single(SqlConnection DBConn, string xPhaseID, string xID, string xSTID9)
        {
            List<CQBClasses.Task> xLst = new List<CQBClasses.Task>();
            try
            {
                // The filter needs an exact match on all three of xPhaseID, xID and the full
                // xSTId. Every value goes in as a parameter, so the text of an id cannot change
                // the statement.
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjTask1 WHERE xPhaseID = @xPhaseID AND xID = @xID AND xSTId = @xSTId", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                // A null id is sent as an empty string, so it matches only rows whose column holds
                // an empty string.
                cmd.Parameters.AddWithValue("@xPhaseID", xPhaseID ?? "");
                cmd.Parameters.AddWithValue("@xID", xID ?? "");
                cmd.Parameters.AddWithValue("@xSTId", xSTID9 ?? "");
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        CQBClasses.Task xNew = new CQBClasses.Task();

                        // As in the month reader, rows that CreateTaskDPR rejects are dropped.
                        bool xSt = CreateTaskDPR(dr, out xNew);
                        if (xSt == true)
                        {
                            xLst.Add(xNew);
                        }
                    }
                }
                return xLst;
            }
            catch
            {
                // An exception gives the same empty list as no matching row.
                return new List<CQBClasses.Task>();
            }
        }

        //Day
        //        Single Workface
        //        Single STID9
        private static List<CQBClasses.Task> DBDL_DPR_Day_STID9_Single(SqlConnection DBConn, string xPhaseID, string xID, string xDate, string xSTID9)
        {
            List<CQBClasses.Task> xLst = new List<CQBClasses.Task>();
            try
            {
                // This adds an exact match on xDateFrom to the single-task filter, so only rows
                // stored with exactly xDate are read.
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjTask1 WHERE xPhaseID = @xPhaseID AND xID = @xID AND xSTId = @xSTId AND xDateFrom = @xDate ", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@xPhaseID", xPhaseID ?? "");
                cmd.Parameters.AddWithValue("@xID", xID ?? "");
                cmd.Parameters.AddWithValue("@xSTId", xSTID9 ?? "");
                // Unlike the ids, xDate has no null fallback. A null value leaves the parameter
                // without a value, SqlClient rejects the command, and the catch returns an empty
                // list.
                cmd.Parameters.AddWithValue("@xDate", xDate);
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        CQBClasses.Task xNew = new CQBClasses.Task();

                        bool xSt = CreateTaskDPR(dr, out xNew);
                        if (xSt == true)
                        {
                            xLst.Add(xNew);
                        }
                    }
                }
                return xLst;
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }


        //        Single Workface
        //        Single STID3
        private static List<CQBClasses.Task> DBDL_DPR_STID3_Single(SqlConnection DBConn, string xPhaseID, string xID, string xSTID3)
        {
            List<CQBClasses.Task> xLst = new List<CQBClasses.Task>();
            try
            {
                // LEFT(xSTId,3) compares only the first three characters, so one call returns
                // every task of the workface whose xSTId starts with that prefix. For example,
                // prefix "ABC" matches "ABC" followed by anything.
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjTask1 WHERE xPhaseID = @xPhaseID AND xID = @xID AND LEFT(xSTId,3) = @xSTId3", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@xPhaseID", xPhaseID ?? "");
                cmd.Parameters.AddWithValue("@xID", xID ?? "");
                // Only the first three characters of xSTID3 are sent, so a longer value is cut
                // short. A null or shorter value throws here and ends in an empty list.
                cmd.Parameters.AddWithValue("@xSTId3", xSTID3.Substring(0, 3));
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        CQBClasses.Task xNew = new CQBClasses.Task();

                        // Rows rejected by CreateTaskDPR are left out, as in the other readers.
                        bool xSt = CreateTaskDPR(dr, out xNew);
                        if (xSt == true)
                        {
                            xLst.Add(xNew);
                        }
                    }
                }
                return xLst;
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }

        //Day
        //        Single Task
        //        Single STID3
        private static List<CQBClasses.Task> DBDL_DPR_Day_STID3_Single(SqlConnection DBConn, string xPhaseID, string xID, string xDate, string xSTID3)
        {
            List<CQBClasses.Task> xLst = new List<CQBClasses.Task>();
            try
            {
                // This uses the same three-character prefix match as DBDL_DPR_STID3_Single,
                // narrowed to one xDateFrom value.
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjTask1 WHERE xPhaseID = @xPhaseID AND xID = @xID AND LEFT(xSTId,3) = @xSTId3 AND xDateFrom = @xDate", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@xPhaseID", xPhaseID ?? "");
                cmd.Parameters.AddWithValue("@xID", xID ?? "");
                cmd.Parameters.AddWithValue("@xSTId3", xSTID3.Substring(0, 3));
                cmd.Parameters.AddWithValue("@xDate", " " + xDate + " ");
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        CQBClasses.Task xNew = new CQBClasses.Task();

                        bool xSt = CreateTaskDPR(dr, out xNew);
                        if (xSt == true)
                        {
                            xLst.Add(xNew);
                        }
                    }
                }
                return xLst;
            }
            catch
            {
                // An exception, including one from Substring on a short xSTID3, gives the same
                // empty result as no match.
                return new List<CQBClasses.Task>();
            }
        }


        #endregion

        #region UPDATING

        #region Update Plan
        /*************************/
        // Plan
        /*************************/

        //  Single Activity
        //       Single WF
        private static bool DBUL_Plan_Single(SqlConnection DBConn, string xPhaseID, CQBClasses.Task xNew)
        {
            try
            {
                // The stored row with this task's xID in the phase is deleted first. The task is
                // then inserted through DBULActual_Plan as a one-element list, and that call's
                // result is returned.
                bool xSt = DBDel_Plan_Single(DBConn, xPhaseID, xNew.xID);
                if (xSt) { return DBULActual_Plan(DBConn, xPhaseID, new List<CQBClasses.Task>() { xNew }); }
                return true;
            }
            catch
            {
                return false;
            }
        }

        //Single Activity
        //       multiple WF
        private static bool DBUL_Plan_Lst(SqlConnection DBConn, string xPhaseID, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // The delete uses the xID of every task in xLstNew, and then the same list is
                // inserted, so each task replaces its own stored row. An empty xLstNew sends an
                // empty id list to the delete.
                bool xSt = DBDel_Plan_Lst(DBConn, xPhaseID, xLstNew.Select(p => p.xID).ToList());
                if (xSt) { xSt = DBULActual_Plan(DBConn, xPhaseID, xLstNew); }
                // The insert runs only after a successful delete. A failed delete returns false
                // with nothing inserted; otherwise the insert's result is returned.
                return xSt;
            }
            catch
            {
                return false;
            }
        }
        //    Single Item
        //       Single Workface
        private static bool DBUL_Plan_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId69, string xWFID36, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // The delete covers one item in one workface, but the insert writes everything in
                // xLstNew. The caller must pass only tasks inside that scope, or tasks outside it
                // are added next to rows that were never deleted.
                bool xSt = DBDel_Plan_SI_SWF(DBConn, xPhaseID, xItemId69, xWFID36);
                if (xSt) { xSt = DBULActual_Plan(DBConn, xPhaseID, xLstNew); }
                return xSt;
            }
            catch
            {
                return false;
            }
        }

        //    Single Item
        //       Multiple Workface
        private static bool DBUL_Plan_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID69, List<string> xLstWFID36, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // This keeps the same delete-then-insert order, scoped to one item across the
                // listed workfaces. xLstNew should hold only tasks for that item and those
                // workfaces.
                bool xSt = DBDel_Plan_SI_MWF(DBConn, xPhaseID, xItemID69, xLstWFID36);
                if (xSt) { xSt = DBULActual_Plan(DBConn, xPhaseID, xLstNew); }
                return xSt;
            }
            catch
            {
                return false;
            }
        }

        //    Single Item
        //       All Workface
        private static bool DBUL_Plan_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId69, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // The item is removed across every workface of the phase before xLstNew is
                // inserted.
                bool xSt = DBDel_Plan_SI_AllWF(DBConn, xPhaseID, xItemId69);
                if (xSt) { xSt = DBULActual_Plan(DBConn, xPhaseID, xLstNew); }
                return xSt;
            }
            catch
            {
                return false;
            }
        }

        //    Multiple Item
        //       Single Workface
        private static bool DBUL_Plan_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // The listed items are deleted in one workface, and then the new tasks are
                // inserted if that succeeded.
                bool xSt = DBDel_Plan_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36);
                if (xSt) { xSt = DBULActual_Plan(DBConn, xPhaseID, xLstNew); }
                return xSt;
            }
            catch
            {
                return false;
            }
        }

        //    Multiple Item
        //       Multiple Workface
        private static bool DBUL_Plan_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // The delete covers every combination of the listed items and listed workfaces
                // before the insert.
                bool xSt = DBDel_Plan_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36);
                if (xSt) { xSt = DBULActual_Plan(DBConn, xPhaseID, xLstNew); }
                return xSt;
            }
            catch
            {
                return false;
            }
        }
        //    Multiple Item
        //       All Workface
        private static bool DBUL_Plan_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // The listed items are cleared in all workfaces of the phase, and then the new
                // tasks are inserted.
                bool xSt = DBDel_Plan_MI_AllWF(DBConn, xPhaseID, xLstItemId69);
                if (xSt) { xSt = DBULActual_Plan(DBConn, xPhaseID, xLstNew); }
                return xSt;
            }
            catch
            {
                return false;
            }
        }

        //    All Item
        //       Single Workface
        private static bool DBUL_Plan_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID36, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // Every item in one workface of the phase is deleted first, so xLstNew must hold
                // that workface's complete new plan.
                bool xSt = DBDel_Plan_AllI_SWF(DBConn, xPhaseID, xWFID36);
                if (xSt) { xSt = DBULActual_Plan(DBConn, xPhaseID, xLstNew); }
                return xSt;
            }
            catch
            {
                return false;
            }
        }

        //    All Item
        //      Multiple Workface
        private static bool DBUL_Plan_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // Every item in the listed workfaces is deleted before the insert.
                bool xSt = DBDel_Plan_AllI_MWF(DBConn, xPhaseID, xLstWFID36);
                if (xSt) { xSt = DBULActual_Plan(DBConn, xPhaseID, xLstNew); }
                return xSt;
            }
            catch
            {
                return false;
            }
        }

        //    All Item
        //      All Workface
        private static bool DBUL_Plan_AllI_AllWF(SqlConnection DBConn, string xPhaseID, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // The whole plan of the phase is deleted, so anything not in xLstNew is gone once
                // this returns true.
                bool xSt = DBDel_Plan_AllI_AllWF(DBConn, xPhaseID);
                if (xSt) { xSt = DBULActual_Plan(DBConn, xPhaseID, xLstNew); }
                return xSt;
            }
            catch
            {
                return false;
            }
        }

        //Linear Nonlinear
        private static bool DBUL_Ph_Plan_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xLinOrNonLin, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // The delete is scoped by xLinOrNonLin within the phase. The new tasks are
                // inserted only after the delete succeeds.
                bool xSt = DBDel_Plan_LinOrNonLin(DBConn, xPhaseID, xLinOrNonLin);
                if (xSt) { xSt = DBULActual_Plan(DBConn, xPhaseID, xLstNew); }
                return xSt;
            }
            catch
            {
                return false;
            }
        }

        //Phase
        private static void DBUL_Plan_All(Microsoft.Data.SqlClient.SqlConnection dbConn, List<CQBClasses.Task> xLst)
        {
            // Only phases whose ID starts with "101" are handled here, which is the exact
            // complement of DBUL_DPR_All. A phase ID shorter than three characters makes Substring
            // throw, and since this method has no catch, the exception reaches the caller.
            List<CQBClasses.Phase> xLstPhase = Phases.xGetList6().FindAll(p => p.xID.Substring(0, 3) == "101");
            for (int i = 0; i < xLstPhase.Count; i++)
            {
                // Each phase gets only the tasks whose xPhaseID equals its ID, so tasks for phases
                // outside this list are never written.
                List<CQBClasses.Task> xLstHere = xLst.FindAll(p => p.xPhaseID == xLstPhase[i].xID);
                // The bool result is discarded. A failed phase neither stops the loop nor reaches
                // the caller, and the later phases are still processed.
                DBUL_Plan_Lst(dbConn, xLstPhase[i].xID, xLstHere);
            }
        }

        #endregion

        #region to be used all by all
        /// <summary>
        /// Prepares a value for a single-quoted SQL literal by doubling each single quote, so it's
        /// becomes it''s. Null becomes an empty string, so a null field is stored as '' rather than
        /// NULL.
        /// </summary>
        private static string xSqlQuote(object xVal)
        {
            return xVal == null ? "" : xVal.ToString().Replace("'", "''");
        }

        //all WF all STID
        private static bool DBULActual_DPR(SqlConnection DBConn, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // iCounter is the absolute index into xLstNew and i100Counter is the batch number.
                // Each pass of the do loop covers indexes i100Counter*100 through
                // i100Counter*100+99.
                int iCounter = 0;
                int i100Counter = 0;
                do
                {
                    // One timestamp, to the second, is taken per batch and written to xTimeStamp
                    // for every row of that batch. Batches built within the same second share the
                    // same value.
                    string xRefDPRId = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                    // xREntry records whether this batch received at least one row, so a pass
                    // beyond the end of the list sends no INSERT.
                    bool xREntry = false;
                    StringBuilder xStrMain = new StringBuilder();
                    for (int i = 0; i < 100; i++)
                    {
                        // For example, with 250 tasks, pass 0 covers 0–99 and pass 1 covers
                        // 100–199. Pass 2 adds 200–249 and leaves iCounter at 299, which ends the
                        // loop.
                        iCounter = i100Counter * 100 + i;
                        // Indexes past the end are skipped, but the for loop still runs all 100
                        // steps. That leaves iCounter at the batch's last index for the while
                        // test.
                        if (iCounter < xLstNew.Count)
                        {
                            var xNew = xLstNew[iCounter];
                            // Each row starts with a comma and lists 51 values in the same order
                            // as the column list of the INSERT below, so adding or moving a column
                            // means changing both places together. Numeric and boolean fields are
                            // turned into text with ToString and sent quoted. xID is not among the
                            // columns written.
                            var xStr = (",('" + xSqlQuote(xNew.xPhaseID) + "','" + xSqlQuote(xNew.xWFID9) + "','" + xSqlQuote(xNew.xItemID) + "','" +
                                xSqlQuote(xNew.xDateFrom) + "','" + xSqlQuote(xNew.xDateTo) + "','" + xSqlQuote(xNew.xRDFrom.ToString()) + "','" + xSqlQuote(xNew.xRDTo.ToString()) + "','" +
                                xSqlQuote(xNew.xKMtrFrom) + "','" + xSqlQuote(xNew.xKMtrTo) + "','" + xSqlQuote(xNew.xQuantity.ToString()) + "','" + xSqlQuote(xNew.xAQuantity.ToString()) + "','" + xSqlQuote(xNew.xCompositionName) + "','" +
                                xSqlQuote(xNew.xSTId) + "','" + xSqlQuote(xNew.xL.ToString()) + "','" + xSqlQuote(xNew.xW.ToString()) + "','" + xSqlQuote(xNew.xD.ToString()) + "','" + xSqlQuote(xNew.xNo.ToString()) + "','" +
                                xSqlQuote(xNew.xUserId) + "','" + xSqlQuote(xNew.xRemark) + "','" + xSqlQuote(xNew.xRFIRemark) + "','" + xSqlQuote(xNew.xIsComplete.ToString()) + "','" +
                                xSqlQuote(xNew.V1) + "','" + xSqlQuote(xNew.V2) + "','" + xSqlQuote(xNew.V3) + "','" + xSqlQuote(xNew.V4) + "','" + xSqlQuote(xNew.V5) + "','" + xSqlQuote(xNew.V6) + "','" + xSqlQuote(xNew.V7) + "','" + xSqlQuote(xNew.V8) + "','" + xSqlQuote(xNew.V9) + "','" + xSqlQuote(xNew.V10) +
                                "','" + xSqlQuote(xNew.V11) + "','" + xSqlQuote(xNew.V12) + "','" + xSqlQuote(xNew.V13) + "','" + xSqlQuote(xNew.V14) + "','" + xSqlQuote(xNew.V15) + "','" + xSqlQuote(xNew.V16) + "','" + xSqlQuote(xNew.V17) + "','" + xSqlQuote(xNew.V18) + "','" + xSqlQuote(xNew.V19) + "','" + xSqlQuote(xNew.V20) +
                                "','" + xSqlQuote(xNew.xApproval) + "','" + xSqlQuote(xNew.xAppRemark1) + "','" + xSqlQuote(xNew.xAppRemark2) + "','" + xSqlQuote(xNew.xAppRemark3) + "','" + xSqlQuote(xNew.xApproval1) + "','" + xSqlQuote(xNew.xApproval2) + "','" + xSqlQuote(xNew.xRefDPRId) + "','" + xRefDPRId +
                                "','" + xSqlQuote(xNew.xIFileName) + "','" + xSqlQuote(xNew.xLatLong) + "')");
                            xStrMain.Append(xStr);
                            xREntry = true;
                        }
                    }
                    // The batch number advances before the insert, so the next pass starts 100
                    // indexes further on whether or not this batch wrote anything.
                    i100Counter = i100Counter + 1;
                    if (xREntry)
                    {
                        // Substring(1) drops the leading comma of the first row, so the VALUES
                        // list begins with an opening parenthesis.
                        string xStrMainMain = "INSERT INTO dbo.PTM_PrjTask1 (xPhaseID,xWFID9,xItemID,xDateFrom,xDateTo,xRDFrom,xRDTo,xKMtrFrom,xKMtrTo,xQuantity,xAQuantity,xCompositionName,xSTId,xL,xW,xD,xNo,xUserId,xRemark,xRFIRemark,xIsComplete,V1,V2,V3,V4,V5,V6,V7,V8,V9,V10,V11,V12,V13,V14,V15,V16,V17,V18,V19,V20,xApproval,xAppRemark1,xAppRemark2,xAppRemark3,xApproval1,xApproval2,xRefDPRId,xTimeStamp,xIFileName,xLatLong) VALUES" + xStrMain.ToString().Substring(1);
                        // A failed batch makes the method return false at once. Later batches are
                        // not attempted, and batches already sent are not undone here.
                        if (!DaldaDex.CQSQL.ExeNonQuery(DBConn, xStrMainMain, false)) { return false; }
                    }
                } while (iCounter < xLstNew.Count);
                // The loop stops once the last index examined reaches the list count. An empty
                // list makes one pass with no INSERT and returns true, and exactly 100 tasks need
                // a second, empty pass before the test fails.
                return true;
            }
            catch (Exception ex)
            {
                // Here an exception is shown in a Windows Forms message box, which waits until the
                // user closes it, before false is returned.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }

        #endregion

        public static bool Recover(SqlConnection DBConn, string xDelTimeStamp)
        {
            try
            {
                // This copies every row of dbo.xDel_PTM_PrjTask whose DelTimeStamp equals the
                // argument into dbo.PTM_PrjTask1, column for column. The rows keep their stored
                // xTimeStamp and xCTId. xApproval, the three xAppRemark columns and xRefDPRId are
                // not copied, so they get whatever the table supplies for omitted columns.
                string xStrMain = "INSERT INTO dbo.PTM_PrjTask1 (xPhaseID,xWFID9,xItemID,xDateFrom,xDateTo,xRDFrom,xRDTo,xKMtrFrom,xKMtrTo,xQuantity,xAQuantity,xCompositionName,xCTId,xSTId,xL,xW,xD,xNo,xUserId,xRemark,xRFIRemark,xIsComplete,V1,V2,V3,V4,V5,V6,V7,V8,V9,V10,V11,V12,V13,V14,V15,V16,V17,V18,V19,V20,xTimeStamp,xIFileName,xLatLong,xApproval1,xApproval2)SELECT xPhaseID,xWFID9,xItemID,xDateFrom,xDateTo,xRDFrom,xRDTo,xKMtrFrom,xKMtrTo,xQuantity,xAQuantity,xCompositionName,xCTId,xSTId,xL,xW,xD,xNo,xUserId,xRemark,xRFIRemark,xIsComplete,V1,V2,V3,V4,V5,V6,V7,V8,V9,V10,V11,V12,V13,V14,V15,V16,V17,V18,V19,V20,xTimeStamp,xIFileName,xLatLong,xApproval1,xApproval2 FROM dbo.xDel_PTM_PrjTask  WHERE DelTimeStamp = '" + xSqlQuote(xDelTimeStamp) + "'";
                // The result of CQSQL.ExeNonQuery is passed straight back. An exception while the
                // text is built or sent gives false.
                return DaldaDex.CQSQL.ExeNonQuery(DBConn, xStrMain, false);
            }
            catch
            {
                return false;
            }
        }
        #region DPR

        #region Single

        //DPR
        //    Single Activity
        //       Single WF
        private static bool DBUL_DPR_Single(SqlConnection DBConn, string xPhaseID, CQBClasses.Task xNew)
        {
            try
            {
                // The stored row with this task's xID in the phase is deleted, and a failed delete
                // returns false before anything is written.
                bool xSt = DBDel_DPR_Single(DBConn, xPhaseID, xNew.xID);
                if (!xSt) { return false; }
                // The single task is wrapped in a one-element list, so it gets its own batch and a
                // fresh xTimeStamp.
                xSt = DBULActual_DPR(DBConn, new List<CQBClasses.Task>() { xNew });
                return xSt;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region Lst

        //Single Activity
        //       multiple WF
        private static bool DBUL_DPR_Lst(SqlConnection DBConn, string xPhaseID, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // Every task in xLstNew replaces the stored row with its xID, and the new rows
                // receive xTimeStamp values taken at insert time.
                bool xSt = DBDel_DPR_LstID(DBConn, xPhaseID, xLstNew.Select(p => p.xID).ToList());
                if (!xSt) { return false; }
                xSt = DBULActual_DPR(DBConn, xLstNew);
                return xSt;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region SI

        //    Single Item
        //       Single Workface
        private static bool DBUL_DPR_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // One item in one workface is deleted, and then the new rows are inserted. A
                // failed delete and a failed insert both return false.
                bool xSt = DBDel_DPR_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36);
                if (xSt)
                {
                    return DBULActual_DPR(DBConn, xLstNew);
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        //    Single Item
        //       Multiple Workface
        private static bool DBUL_DPR_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<string> xLstWFID36, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // The item is cleared in each listed workface, and xLstNew is inserted only after
                // that succeeds.
                bool xSt = DBDel_DPR_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36);
                if (!xSt) { return false; }
                else { return DBULActual_DPR(DBConn, xLstNew); }
            }
            catch
            {
                return false;
            }
        }

        //    Single Item
        //       All Workface
        private static bool DBUL_DPR_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // The item is removed from every workface of the phase before the new rows go in.
                bool xSt = DBDel_DPR_SI_AllWF(DBConn, xPhaseID, xItemId9);
                if (!xSt) { return false; }
                else { return DBULActual_DPR(DBConn, xLstNew); }
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region MI

        //    Multiple Item
        //       Single Workface
        private static bool DBUL_DPR_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // The listed items are deleted in one workface, and the insert follows only on
                // success.
                bool xSt = DBDel_DPR_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36);
                if (!xSt) { return false; }
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }

        //    Multiple Item
        //       Multiple Workface
        private static bool DBUL_DPR_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // Every listed item in every listed workface is deleted before the insert.
                bool xSt = DBDel_DPR_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36);
                if (!xSt) { return false; }
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }
        //    Multiple Item
        //       All Workface
        private static bool DBUL_DPR_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // The listed items are cleared across all workfaces of the phase, and then xLstNew
                // is written.
                bool xSt = DBDel_DPR_MI_AllWF(DBConn, xPhaseID, xLstItemId69);
                if (!xSt) { return false; }
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region ALL ITEM

        //    All Item
        //       Single Workface
        private static bool DBUL_DPR_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID3, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // Every item in the given workface of the phase is deleted, so xLstNew must carry
                // that workface's full new set of rows.
                bool xSt = DBDel_DPR_AllI_SWF(DBConn, xPhaseID, xWFID3);
                if (!xSt) { return false; }
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }

        //    All Item
        //      Multiple Workface
        private static bool DBUL_DPR_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // All items in the listed workfaces are removed first, and then the new rows are
                // inserted.
                bool xSt = DBDel_DPR_AllI_MWF(DBConn, xPhaseID, xLstWFID36);
                if (!xSt) { return false; }
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }

        //    All Item
        //      All Workface
        private static bool DBUL_DPR_AllI_AllWF(SqlConnection DBConn, string xPhaseID, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // The entire phase is deleted first, so anything the caller leaves out of xLstNew
                // is lost.
                bool xSt = DBDel_DPR_AllI_AllWF(DBConn, xPhaseID);
                if (!xSt) { return false; }
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region Phase 

        //Linear Nonlinear
        private static bool DBUL_DPR_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xLinOrNonLin, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // The xLinOrNonLin group of the phase is deleted, and then xLstNew is inserted. A
                // failed delete returns false without inserting.
                bool xSt = DBDel_DPR_LinOrNonLin(DBConn, xPhaseID, xLinOrNonLin);
                if (xSt) { return DBULActual_DPR(DBConn, xLstNew); }
                return false;
            }
            catch
            {
                return false;
            }
        }

        //Phase
        private static bool DBUL_DPR_Phase(SqlConnection DBConn, string xPhaseID, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // The whole phase is cleared before inserting, so xLstNew must hold the complete
                // new contents of the phase.
                bool xSt = DBDel_DPR_Phase(DBConn, xPhaseID);
                if (xSt) { return DBULActual_DPR(DBConn, xLstNew); }
                return false;
            }
            catch
            {
                return false;
            }
        }

        //Phase
        private static void DBUL_DPR_All(Microsoft.Data.SqlClient.SqlConnection dbConn, List<CQBClasses.Task> xLst)
        {
            // This handles every phase whose ID does not start with "101", the complement of
            // DBUL_Plan_All. As there, a phase ID under three characters throws out of this
            // method.
            List<CQBClasses.Phase> xLstPhase = Phases.xGetList6().FindAll(p => p.xID.Substring(0, 3) != "101");
            for (int i = 0; i < xLstPhase.Count; i++)
            {
                // A phase with no tasks in xLst still goes through DBUL_DPR_Phase, so its stored
                // rows are deleted and nothing replaces them.
                List<CQBClasses.Task> xLstHere = xLst.FindAll(p => p.xPhaseID == xLstPhase[i].xID);
                // Results are ignored, so one failed phase neither stops the rest nor is reported.
                DBUL_DPR_Phase(dbConn, xLstPhase[i].xID, xLstHere);
            }
        }

        #endregion

        #endregion


        #region Day


        //Day
        //    Single Activity
        //       Single WF
        private static bool DBUL_DPR_Day_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, string xDate, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // Only the given item's rows in one workface for the date xDate are deleted, so
                // other days stay as they are before the insert.
                bool xSt = DBDel_DPR_Day_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xDate);
                if (!xSt) { return false; }
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }

        //Day
        //    Single Activity
        //       Multiple WF
        private static bool DBUL_DPR_Day_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<string> xLstWFID36, string xDate, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // The item's rows for xDate are deleted in each listed workface, and then the
                // insert runs.
                bool xSt = DBDel_DPR_Day_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xDate);
                if (!xSt) { return false; }
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }


        //Day
        //    Single Activity
        //       All WF
        private static bool DBUL_DPR_Day_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xDate, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // The item's rows for xDate are deleted in every workface of the phase.
                bool xSt = DBDel_DPR_Day_SI_AllWF(DBConn, xPhaseID, xItemId9, xDate);
                if (!xSt) { return false; }
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }




        //Day
        //    Multiple Actv
        //       Single WF
        private static bool DBUL_DPR_Day_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, string xDate, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // The listed items are deleted for xDate within one workface, and then xLstNew is
                // inserted.
                bool xSt = DBDel_DPR_Day_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xDate);
                if (!xSt) { return false; }
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }

        //Day
        //    Multiple Actv
        //       Multiple WF
        private static bool DBUL_DPR_Day_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, string xDate, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // Rows for xDate are deleted for each listed item in each listed workface.
                bool xSt = DBDel_DPR_Day_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xDate);
                if (!xSt) { return false; }
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }


        //Day
        //    Multiple Actv
        //       All WF
        private static bool DBUL_DPR_Day_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xDate, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // The listed items are cleared for xDate across all workfaces, and the insert
                // follows only on success.
                bool xSt = DBDel_DPR_Day_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xDate);
                if (!xSt) { return false; }
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }




        //Day
        //    All Actv
        //       Single WF
        private static bool DBUL_DPR_Day_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID3, string xDate, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // Every item in one workface is deleted for xDate, so xLstNew must hold that
                // workface's full day.
                bool xSt = DBDel_DPR_Day_AllI_SWF(DBConn, xPhaseID, xWFID3, xDate);
                if (!xSt) { return false; }
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }

        //Day
        //    All Actv
        //       Multiple WF
        private static bool DBUL_DPR_Day_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xDate, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // Every item in the listed workfaces is cleared for xDate before inserting.
                bool xSt = DBDel_DPR_Day_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xDate);
                if (!xSt) { return false; }
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }


        //Day
        //    All Actv
        //       ALL WF
        private static bool DBUL_DPR_Day_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xDate, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // The whole phase is cleared for the one day, so anything absent from xLstNew
                // disappears for that date.
                bool xSt = DBDel_DPR_Day_AllI_AllWF(DBConn, xPhaseID, xDate);
                if (!xSt) { return false; }
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }
        #endregion



        //Linear Nonlinear
        private static bool DBUL_DPR_Day_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xDate, string xLinOrNonLin, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // An empty string is passed as the last argument of the delete, and the new tasks
                // are written only if the delete succeeds.
                bool xSt = DBDel_DPR_Day_LinOrNonLin(DBConn, xPhaseID, xDate, xLinOrNonLin, "");
                if (!xSt) { return false; }
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch (Exception ex)
            {
                // As in DBULActual_DPR, the exception text is shown in a message box before false
                // is returned.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }


        //Phase
        private static bool DBUL_DPR_Day_Phase(SqlConnection DBConn, string xPhaseID, string xDate, List<CQBClasses.Task> xLstNew, bool xDel)
        {
            try
            {
                // With xDel false the delete is skipped and the tasks are only appended, so
                // calling this twice with the same list sends every row twice.
                if (xDel) { bool itmp = DBDel_DPR_Day_Phase(DBConn, xPhaseID, xDate); if (!itmp) { return false; } }
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }






        #region Month

        //Month
        //    Single Activity
        //       Single WF
        private static bool DBUL_DPR_Month_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, string xMonth, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // xMonth is passed to the delete unchanged. The insert runs only when the delete
                // for that month, item and workface succeeds.
                bool xSt = DBDel_DPR_Month_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xMonth);
                if (xSt) { return DBULActual_DPR(DBConn, xLstNew); }
                return false;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #endregion
    }
}
