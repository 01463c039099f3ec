/*
 * Writes planning rows, their link rows and progress (DPR) rows to SQL Server by deleting an old
 * scope and then inserting the new task list. Each DBUL_ wrapper pairs one DBDel_ delete with one
 * insert. The delete's scope is set by phase, item set, workflow set, day or month, and STID9. The
 * insert is DBULActual_DPR for progress rows and DBULActual_Plan for planning rows; the insert
 * runs only after the delete returns true. DBULActual_Plan sends planning rows in batches of up to
 * 100 and then calls DBUL_Links, which rebuilds the phase's links inside one transaction. Values
 * are built into SQL text through EscSql, and failures come back as false.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class MultiTasks
    {
        /// <summary>
        /// Makes a value fit inside a '...' SQL literal by doubling each single quote, so it''s
        /// goes into the text for it's. A null input stays null because of ?., and concatenating
        /// null adds nothing to the query string.
        /// </summary>
        private static string EscSql(string xValue)
        {
            return xValue?.Replace("'", "''");
        }

        //DPR S 36 9
        //SingleItem MultiWF
        private static bool DBUL_DPR_Month_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<string> xLstWFID36, string xMonth, List<Task> xLstNew)
        {
            try
            {
                // The month's progress rows for this one item and the listed workflows are deleted
                // first. If the delete reports false, the new rows are not inserted.
                if (!DBDel_DPR_Month_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xMonth))
                    return false;

                // The wrapper's result is the insert's result, so true means both the delete and
                // the insert reported success.
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                // Any exception from either call is turned into false, and no message is shown.
                return false;
            }
        }

        private static bool DBUL_DPR_Month_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xMonth, List<Task> xLstNew)
        {
            try
            {
                // Month scope for one item across every workflow, so no workflow list is passed to
                // the delete.
                if (!DBDel_DPR_Month_SI_AllWF(DBConn, xPhaseID, xItemId9, xMonth))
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


        //DPR M 36 1
        //MultiItems SingleWF
        private static bool DBUL_DPR_Month_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, string xMonth, List<Task> xLstNew)
        {
            try
            {
                // Month scope for several items under one workflow. The item list and the workflow
                // ID are passed through unchanged for the delete to match on.
                if (!DBDel_DPR_Month_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xMonth))
                    return false;

                // The rows inserted come from xLstNew alone; the item list only limits what is
                // deleted.
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }

        //DPR M 36 9
        //MultiItems MultiWF
        private static bool DBUL_DPR_Month_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, string xMonth, List<Task> xLstNew)
        {
            try
            {
                // Month scope limited to both an item list and a workflow list.
                if (!DBDel_DPR_Month_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xMonth))
                    return false;

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }


        //DPR M 36 0
        //MultiItems AllWF
        private static bool DBUL_DPR_Month_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xMonth, List<Task> xLstNew)
        {
            try
            {
                // Month scope for the listed items in every workflow of the phase.
                if (!DBDel_DPR_Month_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xMonth))
                    return false;

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }


        //DPR M 0 1
        //AllItems SingleWF
        private static bool DBUL_DPR_Month_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID3, string xMonth, List<Task> xLstNew)
        {
            try
            {
                // Month scope for every item under a single workflow. Here the workflow ID
                // parameter is named xWFID3.
                if (!DBDel_DPR_Month_AllI_SWF(DBConn, xPhaseID, xWFID3, xMonth))
                    return false;

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }

        //DPR M 0 9
        //AllItems MultiWF
        private static bool DBUL_DPR_Month_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xMonth, List<Task> xLstNew)
        {
            try
            {
                // Month scope for every item under the listed workflows.
                if (!DBDel_DPR_Month_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xMonth))
                    return false;

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }


        //DPR M 0 0
        //AllItems AllWF
        private static bool DBUL_DPR_Month_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xMonth, List<Task> xLstNew)
        {
            try
            {
                // Widest month scope short of the whole phase: every item and every workflow for
                // the month.
                if (!DBDel_DPR_Month_AllI_AllWF(DBConn, xPhaseID, xMonth))
                    return false;

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }

        private static bool DBUL_DPR_Month_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xDate, string xLinOrNonLin, List<Task> xLstNew)
        {
            try
            {
                // Deletes by a date and a lin/non-lin selector instead of an item or workflow
                // list. The text in xLinOrNonLin is passed through as given.
                if (!DBDel_DPR_Month_LinOrNonLin(DBConn, xPhaseID, xDate, xLinOrNonLin))
                    return false;

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch (Exception ex)
            {
                // Unlike most wrappers here, an exception is shown in a message box before false
                // is returned.
                MessageBox.Show(ex.Message);
                return false;
            }

        }
        private static bool DBUL_DPR_Month_Phase(SqlConnection DBConn, string xPhaseID, string xMonth, List<Task> xLstNew)
        {
            try
            {
                // Deletes the whole phase's progress rows for the month before inserting xLstNew.
                if (!DBDel_DPR_Month_Phase(DBConn, xPhaseID, xMonth))
                    return false;

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }

        private static bool DBUL_ForCheckDirection(SqlConnection DBConn, string xID, string xPhaseID, double RDFrom, double RDTo, string xCHFrom, string xCHTo)
        {
            try
            {
                // Writes the row with its two ends swapped: RDTo goes into xRDFrom and RDFrom into
                // xRDTo, and the chainage texts swap the same way. For example, RDFrom 10 and RDTo
                // 25 are stored as xRDFrom '25' and xRDTo '10'. The row is matched by xID alone,
                // and the phase ID parameter is not used in the query.
                return CQSQL.ExeNonQuery(DBConn, "UPDATE dbo.PTM_PrjTask1  SET xRDFrom = '" + RDTo.ToString() + "',xRDTo = '" + RDFrom.ToString() + "',xKMtrFrom = '" + EscSql(xCHTo) + "',xKMtrTo = '" + EscSql(xCHFrom) + "' WHERE  xID = '" + EscSql(xID) + "'  ", false);
            }
            catch
            {
                return false;
            }
        }

        private static bool DBUL_Comp_ID(SqlConnection DBConn, string xPhaseID, string xID, string xComposition)
        {
            try
            {
                // Sets the composition name on the planning row that matches both the phase ID and
                // the row ID.
                return CQSQL.ExeNonQuery(DBConn, "UPDATE dbo.PTM_PrjTaskPlanning  SET xCompositionName = '" + EscSql(xComposition) + "' WHERE xPhaseID = '" + EscSql(xPhaseID) + "' AND xID = '" + EscSql(xID) + "'  ", false);
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Replaces every link row of the phase with the parent links carried by LstPhTasks. Links
        /// of phase tasks that are not in the list are deleted and not written back. The delete
        /// and the inserts run in one transaction: a failed batch keeps the old links and gives
        /// false.
        /// </summary>
        private static bool DBUL_Links(SqlConnection DBConn, string xPhaseID, List<Task> LstPhTasks)
        {
            try
            {
                // BEGIN is sent as its own statement on the same connection, so the DELETE and
                // every INSERT batch below run inside it until COMMIT or ROLLBACK.
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                // xOK starts as the delete's result and is carried through every batch. At the end
                // it alone decides whether to commit or roll back.
                bool xOK = CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjLinkTask Where PhaseID ='" + EscSql(xPhaseID) + "'", false);
                // With an empty list the phase ends up with no links. The delete is committed if
                // it succeeded and rolled back if not, and the batching loop is never reached.
                if (LstPhTasks.Count == 0) { CQSQL.ExeNonQuery(DBConn, xOK ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false); return xOK; }

                // Links from all tasks go into one flat list, so a batch of 100 can span several
                // tasks.
                List<LinkTask> allLinks = new List<LinkTask>();

                foreach (Task newTask in LstPhTasks)
                {
                    foreach (LinkTask link in newTask.xParents)
                    {
                        // The owning task's xID is written into each link before the insert. This
                        // changes the LinkTask objects held in the caller's tasks, not copies of
                        // them.
                        link.TaskID = newTask.xID;
                    }
                    allLinks.AddRange(newTask.xParents);
                }
                // ii is the absolute index into allLinks; jj is the batch number.
                int ii = 0;
                int jj = 0;
                // One timestamp, year down to second, is stamped on every link row written by this
                // call.
                string xDateTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                // Batching trace for 250 links: pass jj=0 covers indexes 0–99, jj=1 covers
                // 100–199, and jj=2 appends 200–249. ii then reaches 299, which is not below 250,
                // so the loop stops. With exactly 200 links a third pass still runs, because ii is
                // 199 after the second pass.
                do
                {
                    // ForQ records whether this pass appended any row. In the 200-link case the
                    // last pass appends nothing, and ForQ stops an INSERT with an empty VALUES
                    // list from being sent.
                    bool ForQ = false;
                    StringBuilder Sb = new StringBuilder();
                    for (int i = 0; i < 100; i++)
                    {
                        // Index of row i within batch jj; for example, jj=2 and i=5 give link 205.
                        ii = (jj * 100) + i;

                        // The final batch may hold fewer than 100 rows; indexes past the end are
                        // skipped.
                        if (ii < allLinks.Count)
                        {
                            LinkTask link = allLinks[ii];
                            // Each row tuple starts with a comma, and Substring(1) below removes
                            // the first one. Most fields are written as quoted strings, including
                            // numeric ones passed through Convert.ToString, but xReqdStartWDNo and
                            // xReqdEndWDNo are written bare. The user ID comes from
                            // GVar.ConnString, not from the link.
                            Sb.Append(",('" + EscSql(xPhaseID) + "','" + EscSql(link.TaskID) + "','" + EscSql(Convert.ToString(link.xID)) + "','" + EscSql(link.xParentTaskID) + "','" + EscSql(link.xLinkStyle) + "','" + EscSql(Convert.ToString(link.xDelayDays)) + "','" + EscSql(Convert.ToString(link.xPerDelayDays)) + "','" + EscSql(link.xReqdStartDate) + "','" + EscSql(link.xReqdEndDate) + "','" + EscSql(Convert.ToString(link.xReady)) + "','" + EscSql(Convert.ToString(link.xLayerLinkCH)) + "','" + EscSql(Convert.ToString(link.ExtLink)) + "'," +
                                        "'" + EscSql(Convert.ToString(link.ParentType)) + "'," + link.xReqdStartWDNo + "," + link.xReqdEndWDNo + ",'" + EscSql(GVar.ConnString.UserID) + "','" + xDateTimeStamp + "')");

                            ForQ = true;
                        }
                    }
                    // jj moves on after each pass, whether or not that pass appended rows.
                    jj = jj + 1;
                    if (ForQ)
                    {
                        // The 17 column names must line up one-to-one with the 17 values built
                        // above, so adding a field means adding it in both places at the same
                        // position. At 100 rows per statement, each VALUES list stays within SQL
                        // Server's 1000-row limit for a row constructor.
                        string Query = "INSERT INTO dbo.PTM_PrjLinkTask (PhaseID, TaskID, xID,xParentTaskID,xLinkStyle,xDelayDays,xPerDelayDays,xReqdStartDate,xReqdEndDate,xReady,xLayerLinkCH,ExtLink,ParentType,xReqdStartWDNo,xReqdEndWDNo,xUserId,xTimeStamp) \r\n                          VALUES" + Sb.ToString().Substring(1);

                        // A failed batch skips the later batches and rolls the links back.
                        xOK = xOK && CQSQL.ExeNonQuery(DBConn, Query, false);
                    }
                } while (ii < allLinks.Count);
                // Closes the transaction opened at the start, using the combined result of the
                // delete and all batches.
                CQSQL.ExeNonQuery(DBConn, xOK ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
                return xOK;
            }
            catch
            {
                // The exception is swallowed here, so a caller such as DBULActual_Plan only sees
                // false and shows no message for link errors.
                CQSQL.ExeNonQuery(DBConn, "ROLLBACK TRANSACTION", false);
                return false;
            }
        }

        //UL Plan All
        private static bool DBULActual_Plan(SqlConnection DBConn, string xPhaseID, List<Task> xLstNew)
        {
            try
            {
                // Same batching scheme as DBUL_Links: ii = jj*100 + i, with up to 100 rows per
                // INSERT.
                int ii = 0;
                int jj = 0;
                // This timestamp is taken separately from the one in DBUL_Links, so planning rows
                // and link rows from one save can differ by a second.
                string xDateTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");

                do
                {
                    bool ForQ = false;
                    StringBuilder Sb = new StringBuilder();

                    // Builds at most 100 row tuples for batch jj; a pass past the end of xLstNew
                    // builds none.
                    for (int i = 0; i < 100; i++)
                    {
                        ii = (jj * 100) + i;

                        if (ii < xLstNew.Count)
                        {
                            Task xNew = xLstNew[ii];
                            // Fields concatenated without quotes (xID, the date, RD, quantity,
                            // size, rate and WD fields) go in as bare literals, so their ToString
                            // text must read as a valid SQL value. The quoted fields pass through
                            // EscSql. The user ID here is taken from each task.
                            Sb.Append(",(" + xNew.xID + ",'" + EscSql(xNew.xPhaseID) + "','" + EscSql(xNew.xWFID9) + "','" + EscSql(xNew.xItemID) + "'," + xNew.xDateFrom + "," + xNew.xDateTo + "," + xNew.xRDFrom.ToString() + "," + xNew.xRDTo.ToString() + ",'" + EscSql(xNew.xKMtrFrom) + "','" + EscSql(xNew.xKMtrTo) + "'," + xNew.xQuantity.ToString() + ",'" + EscSql(xNew.xCompositionName) + "'," + xNew.xDir.ToString() + "," + xNew.xSeqNo.ToString() + "," + xNew.xRateOfExec.ToString() + ",'" + EscSql(xNew.xSTId) + "'," + xNew.xL.ToString() + "," + xNew.xW.ToString() + "," + xNew.xD.ToString() + "," + xNew.xNo.ToString() + ",'" + EscSql(xNew.xActive.ToString()) + "','" + EscSql(xNew.xTReady.ToString()) + "'," + xNew.xADateFrom.ToString() + "," + xNew.xADateTo.ToString() + "," + xNew.xAQuantity.ToString() + "," + xNew.xALength.ToString() + "," + xNew.xFixedDuration.ToString() + ",'" + EscSql(xNew.xIsComplete.ToString()) + "','" + EscSql(xNew.xHasStarted.ToString()) + "','" + EscSql(xNew.xUserId) + "','" + EscSql(xNew.xRemark) + "','" + EscSql(xNew.V1) + "','" + EscSql(xNew.V2) + "','" + EscSql(xNew.V3) + "','" + EscSql(xNew.V4) + "','" + EscSql(xNew.V5) + "','" + EscSql(xNew.V6) + "','" + EscSql(xNew.V7) + "','" + EscSql(xNew.V8) + "','" + EscSql(xNew.V9) + "'," + xNew.xWDFrom.ToString() + "," + xNew.xWDTo.ToString() + ",'" + EscSql(xNew.xMajor.ToString()) + "','" + xDateTimeStamp + "' )");
                            // Marks that this pass produced at least one row, so a query is sent
                            // for it.
                            ForQ = true;
                        }
                    }
                    jj = jj + 1;
                    if (ForQ)
                    {
                        // The 44 column names match the 44 values in each tuple, in order. Any
                        // change to one list has to be mirrored in the other.
                        string Query = "INSERT INTO dbo.PTM_PrjTaskPlanning (xID, xPhaseID, xWFID9,xItemID,xDateFrom,xDateTo,xRDFrom,xRDTo,xKMtrFrom,xKMtrTo,xQuantity,xCompositionName,xDir,xSeqNo,xRateOfExec,xSTId,xL,xW,xD,xNo,xActive,xTReady,xADateFrom,xADateTo,xAQuantity,xALength,xFixedDuration,\r\n                   xIsComplete,xHasStarted,xUserId,xRemark,V1,V2,V3,V4,V5,V6,V7,V8,V9,xWDFrom,xWDTo,xMajor,xTimeStamp) VALUES" + Sb.ToString().Substring(1);

                        // A failed insert returns false at once; the links are then not rewritten.
                        if (!CQSQL.ExeNonQuery(DBConn, Query, false)) { return false; }
                    }
                } while (ii < xLstNew.Count);
                // The link rewrite is given the same xLstNew that was just inserted. After a
                // single-task save through DBUL_Plan_STID9_Single, the phase therefore holds links
                // for that one task only.
                return DBUL_Links(DBConn, xPhaseID, xLstNew);
            }
            catch (Exception ex)
            {
                // Exceptions thrown while building or sending planning batches are shown in a
                // message box; link errors are handled inside DBUL_Links.
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        private static bool DBUL_Plan_STID9_Single(SqlConnection DBConn, string xPhaseID, Task xNew, string xSTID9)
        {
            try
            {
                // Deletes the one planning row by its xID within the STID9 scope, then re-inserts
                // that task.
                if (DBDel_Plan_STID9_Single(DBConn, xPhaseID, xNew.xID, xSTID9))
                {

                    // The task is wrapped in a new one-item list so it can go through the same
                    // batched insert and link rewrite.
                    return DBULActual_Plan(DBConn, xPhaseID, new List<Task> { xNew });
                }


                // A delete that reports false leaves the insert and the link rewrite undone.
                return false;
            }
            catch
            {
                return false;
            }
        }
        private static bool DBUL_Plan_STID9_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID69, List<string> xLstWFID36, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // Planning delete for one item across the listed workflows within STID9. Only on
                // success are the rows and the phase links written.
                if (DBDel_Plan_STID9_SI_MWF(DBConn, xPhaseID, xItemID69, xLstWFID36, xSTID9))
                {
                    return DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        //Plan 36 1 STID
        private static bool DBUL_Plan_STID9_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId69, string xWFID36, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // Planning delete for one item under one workflow within STID9.
                if (DBDel_Plan_STID9_SI_SWF(DBConn, xPhaseID, xItemId69, xWFID36, xSTID9))
                {
                    return DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        //Plan 36 0 STID
        private static bool DBUL_Plan_STID9_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId69, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // Planning delete for one item in every workflow within STID9.
                if (DBDel_Plan_STID9_SI_AllWF(DBConn, xPhaseID, xItemId69, xSTID9))
                {
                    return DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        //Plan 36 9 STID
        private static bool DBUL_Plan_STID9_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // Planning delete for the listed items under the listed workflows within STID9.
                if (DBDel_Plan_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xSTID9))
                {
                    return DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        //Plan 36 1 STID
        private static bool DBUL_Plan_STID9_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // Planning delete for the listed items under one workflow within STID9.
                if (DBDel_Plan_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xSTID9))
                {
                    return DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        //Plan 36 0 STID
        private static bool DBUL_Plan_STID9_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // Planning delete for the listed items in every workflow within STID9.
                if (DBDel_Plan_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xSTID9))
                {
                    return DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        // Plan 0 1 STID
        private static bool DBUL_Plan_STID9_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID36, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // Planning delete for every item under one workflow within STID9.
                if (DBDel_Plan_STID9_AllI_SWF(DBConn, xPhaseID, xWFID36, xSTID9))
                {
                    return DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        //Plan 0 9 STID
        private static bool DBUL_Plan_STID9_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // Planning delete for every item under the listed workflows within STID9.
                if (DBDel_Plan_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xSTID9))
                {
                    return DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        //Plan 0 0 STID9
        private static bool DBUL_Plan_STID9_AllI_AllWF(SqlConnection DBConn, string xPhaseID, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // Planning delete for every item and workflow within STID9.
                if (DBDel_Plan_STID9_AllI_AllWF(DBConn, xPhaseID, xSTID9))
                {
                    return DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        private static bool DBUL_Plan_STID9_Phase(SqlConnection DBConn, string xPhaseID, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // Planning delete for the whole phase within STID9, followed by the full insert
                // and link rewrite.
                if (DBDel_Plan_STID9_Phase(DBConn, xPhaseID, xSTID9))
                {
                    return DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        //DBUL DPR STID9
        private static bool DBUL_DPR_STID9_Single(SqlConnection DBConn, string xPhaseID, Task xNew, string xSTID9)
        {
            try
            {
                // Deletes one progress row by task xID within STID9, then inserts that task alone.
                if (!DBDel_DPR_STID9_Single(DBConn, xPhaseID, xNew.xID, xSTID9))
                    return false;

                return DBULActual_DPR(DBConn, new List<Task> { xNew });
            }
            catch
            {
                return false;
            }
        }

        //DPR S 36 1
        //LinSingleWFSTID9
        private static bool DBUL_DPR_STID9_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // This wrapper tests for delete success rather than failure, but the outcome
                // matches the others: the insert runs only after a true delete.
                if (DBDel_DPR_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xSTID9))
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
        private static bool DBUL_DPR_STID9_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<string> xLstWFID36, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // Progress delete for one item across the listed workflows within STID9.
                if (!DBDel_DPR_STID9_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xSTID9))
                    return false;

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }
        private static bool DBUL_DPR_STID9_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // Progress delete for one item in every workflow within STID9.
                if (!DBDel_DPR_STID9_SI_AllWF(DBConn, xPhaseID, xItemId9, xSTID9))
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


        //DPR M 36 1
        //MultiItems SingleWFSTID9
        private static bool DBUL_DPR_STID9_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // Progress delete for the listed items under one workflow within STID9.
                if (!DBDel_DPR_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xSTID9))
                    return false;

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }

        //DPR M 36 9
        //MultiItems MultiWF
        private static bool DBUL_DPR_STID9_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // Progress delete for the listed items under the listed workflows within STID9.
                if (!DBDel_DPR_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xSTID9))
                    return false;

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }


        //DPR M 36 0
        //MultiItems AllWF
        private static bool DBUL_DPR_STID9_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // Progress delete for the listed items in every workflow within STID9.
                if (!DBDel_DPR_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xSTID9))
                    return false;

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }


        //DPR M 0 1
        //AllItems SingleWF
        private static bool DBUL_DPR_STID9_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID3, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // Progress delete for every item under one workflow within STID9.
                if (!DBDel_DPR_STID9_AllI_SWF(DBConn, xPhaseID, xWFID3, xSTID9))
                    return false;

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }

        //DPR M 0 9
        //AllItems MultiWF
        private static bool DBUL_DPR_STID9_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // Progress delete for every item under the listed workflows within STID9.
                if (!DBDel_DPR_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xSTID9))
                    return false;

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }


        //DPR M 0 0
        //AllItems AllWF
        private static bool DBUL_DPR_STID9_AllI_AllWF(SqlConnection DBConn, string xPhaseID, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // Progress delete for every item and workflow within STID9, with no date or month
                // filter passed.
                if (!DBDel_DPR_STID9_AllI_AllWF(DBConn, xPhaseID, xSTID9))
                    return false;

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }

        private static bool DBUL_DPR_STID9_Phase(SqlConnection DBConn, string xPhaseID, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // Progress delete for the whole phase within STID9, after which xLstNew is
                // inserted.
                if (!DBDel_DPR_STID9_Phase(DBConn, xPhaseID, xSTID9))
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

        //DPR D 36 1
        //SingleItem SingleWFSTID9
        private static bool DBUL_DPR_Day_STID9_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, string xDate, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // Day-scoped delete: the rows for xDate, one item and one workflow within STID9
                // are removed before the insert.
                if (!DBDel_DPR_Day_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xDate, xSTID9))
                    return false;

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }

        //DPR D 36 9
        //SingleItem MultiWFSTID9
        private static bool DBUL_DPR_Day_STID9_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<string> xLstWFID36, string xDate, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // Day scope for one item across the listed workflows.
                if (!DBDel_DPR_Day_STID9_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xDate, xSTID9))
                    return false;

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }

        //DPR D 36 0
        //SingleItem AllWFSTID9
        private static bool DBUL_DPR_Day_STID9_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xDate, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // Day scope for one item in every workflow.
                if (!DBDel_DPR_Day_STID9_SI_AllWF(DBConn, xPhaseID, xItemId9, xDate, xSTID9))
                    return false;

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }


        //DPR D 36 1
        //MultiItems SingleWFSTID9
        private static bool DBUL_DPR_Day_STID9_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, string xDate, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // Day scope for the listed items under one workflow.
                if (!DBDel_DPR_Day_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xDate, xSTID9))
                    return false;

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }

        //DPR D 36 9
        //MultiItems MultiWFSTID9
        private static bool DBUL_DPR_Day_STID9_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, string xDate, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // Day scope for the listed items under the listed workflows.
                if (!DBDel_DPR_Day_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xDate, xSTID9))
                    return false;

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }


        //DPR D 36 0
        //MultiItems AllWFSTID9
        private static bool DBUL_DPR_Day_STID9_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xDate, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // Day scope for the listed items in every workflow.
                if (!DBDel_DPR_Day_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xDate, xSTID9))
                    return false;

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }


        //DPR D 0 1
        //AllItems SingleWFSTID9
        private static bool DBUL_DPR_Day_STID9_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID3, string xDate, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // Day scope for every item under one workflow.
                if (!DBDel_DPR_Day_STID9_AllI_SWF(DBConn, xPhaseID, xWFID3, xDate, xSTID9))
                    return false;

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }

        //DPR D 0 9
        //AllItems MultiWFSTID9
        private static bool DBUL_DPR_Day_STID9_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xDate, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // Day scope for every item under the listed workflows.
                if (!DBDel_DPR_Day_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xDate, xSTID9))
                    return false;

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }


        //DPR D 0 0
        //AllItems AllWFSTID9
        private static bool DBUL_DPR_Day_STID9_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xDate, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // Day scope for every item and workflow within STID9.
                if (!DBDel_DPR_Day_STID9_AllI_AllWF(DBConn, xPhaseID, xDate, xSTID9))
                    return false;

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }

        private static bool DBUL_DPR_Day_STID9_Phase(SqlConnection DBConn, string xPhaseID, string xDate, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // Deletes the whole phase's progress rows for xDate within STID9.
                if (!DBDel_DPR_Day_STID9_Phase(DBConn, xPhaseID, xDate, xSTID9))
                    return false;

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch (Exception ex)
            {
                // This day-level phase wrapper shows the exception text before returning false.
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        //DPR M 36 1
        //SingleItem SingleWFSTID9
        private static bool DBUL_DPR_Month_STID9_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, string xMonth, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // Month scope for one item under one workflow within STID9.
                if (!DBDel_DPR_Month_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xMonth, xSTID9))
                    return false;

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }

        //DPR M 36 9
        //SingleItem MultiWFSTID9
        private static bool DBUL_DPR_Month_STID9_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<string> xLstWFID36, string xMonth, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // Month scope for one item across the listed workflows within STID9.
                if (!DBDel_DPR_Month_STID9_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xMonth, xSTID9))
                    return false;

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }

        //DPR M 36 0
        //SingleItem AllWFSTID9
        private static bool DBUL_DPR_Month_STID9_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xMonth, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // Month scope for one item in every workflow within STID9. If the delete reports
                // false, nothing is inserted.
                if (!DBDel_DPR_Month_STID9_SI_AllWF(DBConn, xPhaseID, xItemId9, xMonth, xSTID9))
                    return false;

                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch
            {
                return false;
            }
        }

    }
}
