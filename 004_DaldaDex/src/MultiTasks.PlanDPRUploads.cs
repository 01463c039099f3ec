/*
 * Keeps an in-memory cache of tasks per phase, the static mLst list of MultiTask entries, in step
 * with the database after plan and DPR uploads. Each UL_ method writes through a DBUL_ method
 * first. It then reads the affected rows back through a DBDL_ method or DL_A_Tasks and hands what
 * it read to an MTUL_ method. Each MTUL_ method finds or creates the phase's MultiTask in mLst,
 * removes the cached tasks that match its filter, then appends the fresh list. The filter combines
 * the phase with some mix of xSTId prefix, day or month, items and xWFID values. Every method
 * reports success as a bool and catches its exceptions as false, and a failed database write
 * returns before the cache is touched.
 */
using System;
using System.Collections.Generic;
using CQBClasses;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace DaldaDex
{
    public partial class MultiTasks
    {
        #region Multi Task

        #region Multi Task UL

        #region By Month

        /// <summary>
        /// Replaces, for one phase, the cached tasks that match a set of xWFID9 values, a
        /// three-character xSTId prefix and a month. A task is removed only when all three hold:
        /// xLstWFID3 contains its xWFID9 exactly, its xSTId starts with the same three characters
        /// as xSTID3, and its xDateFrom starts with the same six characters as xMonth. Example:
        /// with xSTID3 "ABC" and xMonth "XXXXYY", a cached task with xSTId "ABC123456" and
        /// xDateFrom "XXXXYY15" is removed if its xWFID9 is listed. The same task is kept if its
        /// xWFID9 is not listed.
        /// </summary>
        private static bool MTUL_Month_STID3_AllI_MWF(string xPhaseID, List<string> xLstWFID3, string xMonth, List<Task> xLstTask, string xSTID3)
        {
            try
            {
                #region Search Phase In multi Task

                // Find returns only the first entry with this xPhaseID, and the branch below adds
                // an entry only when none exists. Calls through these methods therefore never add
                // a second MultiTask for a phase.
                MultiTask PhTask = mLst.Find(p => p.xPhaseID == xPhaseID);

                if (PhTask == null)
                {
                    PhTask = new MultiTask(xPhaseID);
                    // The new entry goes into mLst before the removal and the append, so it stays
                    // in mLst even when a later step throws and the method returns false.
                    mLst.Add(PhTask);
                }

                #endregion

                #region DELETE and Insert

                // The Contains test comes first, so substrings are only taken for tasks whose
                // xWFID9 is listed. For such a task, an xSTId under three characters, an xDateFrom
                // under six, or a short xSTID3 or xMonth throws ArgumentOutOfRangeException. The
                // catch turns that into false before AddRange runs. With an empty cached list the
                // predicate never runs, so short arguments do not throw.
                PhTask.xLstTask.RemoveAll(p => xLstWFID3.Contains(p.xWFID9) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                // AddRange checks xLstTask neither against the filter above nor for duplicates. A
                // supplied task that lies outside the filter and is already cached therefore
                // appears twice.
                PhTask.xLstTask.AddRange(xLstTask);

                #endregion

                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Same replace as MTUL_Month_STID3_AllI_MWF but without the xWFID9 condition. Every cached
        /// task of the phase whose xSTId shares its first three characters with xSTID3 and whose
        /// xDateFrom shares its first six with xMonth is dropped, and then xLstTask is appended.
        /// </summary>
        private static bool MTUL_Month_STID3_AllI_AllWF(string xPhaseID, string xMonth, List<Task> xLstTask, string xSTID3)
        {
            try
            {
                #region Search Phase In multi Task

                MultiTask PhTask = mLst.Find(p => p.xPhaseID == xPhaseID);

                if (PhTask == null)
                {
                    PhTask = new MultiTask(xPhaseID);
                    mLst.Add(PhTask);
                }

                #endregion

                #region DELETE and Insert

                // With no Contains test in front, the xSTId substring is taken for every cached
                // task, so a single xSTId under three characters makes the call return false. The
                // xDateFrom substring is only reached for tasks whose prefix matched.
                PhTask.xLstTask.RemoveAll(p => p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                PhTask.xLstTask.AddRange(xLstTask);

                #endregion

                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Day-level replace by exact match: a cached task is removed only when its whole xSTId
        /// equals xSTID9 and its whole xDateFrom equals xDate. No substring is taken, so short
        /// strings cannot throw here. Example: xDate "D1" removes a task dated "D1" but not one
        /// dated "D10".
        /// </summary>
        private static bool MTUL_Day_STID9(string xPhaseID, string xDate, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                #region Search Phase In multi Task

                MultiTask PhTask = mLst.Find(p => p.xPhaseID == xPhaseID);

                if (PhTask == null)
                {
                    PhTask = new MultiTask(xPhaseID);
                    mLst.Add(PhTask);
                }

                #endregion

                #region DELETE and Insert

                PhTask.xLstTask.RemoveAll(p => p.xSTId == xSTID9 && p.xDateFrom == xDate);
                PhTask.xLstTask.AddRange(xLstTask);

                #endregion

                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Day-level replace by type: a task's xSTId must share its first three characters with
        /// xSTTypeID, and its xDateFrom must equal xDate in full. xSTTypeID.Substring(0, 3) is
        /// evaluated for each cached task, so an xSTTypeID under three characters returns false
        /// whenever the phase has cached tasks.
        /// </summary>
        private static bool MTUL_Day_STType(string xPhaseID, string xDate, List<Task> xLstTask, string xSTTypeID)
        {
            try
            {
                #region Search Phase In multi Task

                MultiTask PhTask = mLst.Find(p => p.xPhaseID == xPhaseID);

                if (PhTask == null)
                {
                    PhTask = new MultiTask(xPhaseID);
                    mLst.Add(PhTask);
                }

                #endregion

                #region DELETE and Insert

                // The type test comes first, so tasks of other type prefixes stay cached even when
                // they fall on the same day.
                PhTask.xLstTask.RemoveAll(p => p.xSTId.Substring(0, 3) == xSTTypeID.Substring(0, 3) && p.xDateFrom == xDate);
                PhTask.xLstTask.AddRange(xLstTask);

                #endregion

                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Widest day-level replace: every cached task of the phase whose xDateFrom equals xDate
        /// exactly is dropped, whatever its xSTId, and then xLstTask is appended.
        /// </summary>
        private static bool MTUL_Day_STAll(string xPhaseID, string xDate, List<Task> xLstTask)
        {
            try
            {
                #region Search Phase In multi Task

                MultiTask PhTask = mLst.Find(p => p.xPhaseID == xPhaseID);

                if (PhTask == null)
                {
                    PhTask = new MultiTask(xPhaseID);
                    mLst.Add(PhTask);
                }

                #endregion

                #region DELETE and Insert

                PhTask.xLstTask.RemoveAll(p => p.xDateFrom == xDate);
                PhTask.xLstTask.AddRange(xLstTask);

                #endregion

                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Month-level replace for one full xSTId. The whole xSTId must equal xSTID9, while only
        /// the first six characters of xDateFrom and xMonth are compared. All days within those six
        /// characters are therefore replaced together.
        /// </summary>
        private static bool MTUL_Month_STID9(string xPhaseID, string xMonth, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                #region Search Phase In multi Task

                MultiTask PhTask = mLst.Find(p => p.xPhaseID == xPhaseID);

                if (PhTask == null)
                {
                    PhTask = new MultiTask(xPhaseID);
                    mLst.Add(PhTask);
                }

                #endregion

                #region DELETE and Insert

                // The equality test runs first, so the date substrings are taken only for tasks
                // whose xSTId equals xSTID9. A short xMonth throws only when such a task is
                // cached.
                PhTask.xLstTask.RemoveAll(p => p.xSTId == xSTID9 && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                PhTask.xLstTask.AddRange(xLstTask);

                #endregion

                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Month-level replace by type: a task's xSTId must share its first three characters with
        /// xSTTypeID, and its xDateFrom must share its first six with xMonth.
        /// </summary>
        private static bool MTUL_Month_STType(string xPhaseID, string xMonth, List<Task> xLstTask, string xSTTypeID)
        {
            try
            {
                #region Search Phase In multi Task

                MultiTask PhTask = mLst.Find(p => p.xPhaseID == xPhaseID);

                if (PhTask == null)
                {
                    PhTask = new MultiTask(xPhaseID);
                    mLst.Add(PhTask);
                }

                #endregion

                #region DELETE and Insert

                // Either substring on a short cached value throws, and the method then returns
                // false before xLstTask is appended.
                PhTask.xLstTask.RemoveAll(p => p.xSTId.Substring(0, 3) == xSTTypeID.Substring(0, 3) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                PhTask.xLstTask.AddRange(xLstTask);

                #endregion

                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Month-level replace across all task IDs: every cached task whose xDateFrom shares its
        /// first six characters with xMonth is dropped. Any cached xDateFrom under six characters
        /// makes the call return false.
        /// </summary>
        private static bool MTUL_Month_STAll(string xPhaseID, string xMonth, List<Task> xLstTask)
        {
            try
            {
                #region Search Phase In multi Task

                MultiTask PhTask = mLst.Find(p => p.xPhaseID == xPhaseID);

                if (PhTask == null)
                {
                    PhTask = new MultiTask(xPhaseID);
                    mLst.Add(PhTask);
                }

                #endregion

                #region DELETE and Insert

                PhTask.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                PhTask.xLstTask.AddRange(xLstTask);

                #endregion

                return true;
            }
            catch { return false; }
        }
        #endregion

        #region All

        /// <summary>
        /// Replaces every cached task of the phase whose xSTId equals xSTID9, whatever its date.
        /// The exact comparison cannot throw on short strings.
        /// </summary>
        private static bool MTUL_STID9(string xPhaseID, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                #region Search Phase In multi Task

                MultiTask PhTask = mLst.Find(p => p.xPhaseID == xPhaseID);

                if (PhTask == null)
                {
                    PhTask = new MultiTask(xPhaseID);
                    mLst.Add(PhTask);
                }

                #endregion

                #region DELETE and Insert

                PhTask.xLstTask.RemoveAll(p => p.xSTId == xSTID9);
                PhTask.xLstTask.AddRange(xLstTask);

                #endregion

                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Replaces every cached task of the phase whose xSTId shares its first three characters
        /// with xSTTypeID, whatever its date.
        /// </summary>
        private static bool MTUL_STType(string xPhaseID, List<Task> xLstTask, string xSTTypeID)
        {
            try
            {
                #region Search Phase In multi Task

                MultiTask PhTask = mLst.Find(p => p.xPhaseID == xPhaseID);

                if (PhTask == null)
                {
                    PhTask = new MultiTask(xPhaseID);
                    mLst.Add(PhTask);
                }

                #endregion

                #region DELETE and Insert

                PhTask.xLstTask.RemoveAll(p => p.xSTId.Substring(0, 3) == xSTTypeID.Substring(0, 3));
                PhTask.xLstTask.AddRange(xLstTask);

                #endregion

                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Replaces the phase's whole cached list with xLstTask; only a failure to find or create
        /// the phase entry can stop it.
        /// </summary>
        private static bool MTUL_STAll(string xPhaseID, List<Task> xLstTask)
        {
            try
            {
                #region Search Phase In multi Task

                MultiTask PhTask = mLst.Find(p => p.xPhaseID == xPhaseID);

                if (PhTask == null)
                {
                    PhTask = new MultiTask(xPhaseID);
                    mLst.Add(PhTask);
                }

                #endregion

                #region DELETE and Insert

                // Every cached task of the phase is removed first, so the fetched tasks replace
                // them.
                PhTask.xLstTask.Clear();
                PhTask.xLstTask.AddRange(xLstTask);

                #endregion

                return true;
            }
            catch { return false; }
        }
        #endregion

        #region Single Task
        /// <summary>
        /// Uploads one task in three steps: write it with DBUL_Plan_Single, read it back by
        /// xNew.xID with DBDL_Plan_Single, then cache the read copy through MTUL_Single. The cache
        /// receives the row as read from the database, not xNew itself, so the read must follow the
        /// write.
        /// </summary>
        private static bool UL_Plan_Single(SqlConnection DBConn, string xPhaseID, Task xNew)
        {
            try
            {
                #region DB Update
                if (!DBUL_Plan_Single(DBConn, xPhaseID, xNew)) { return false; }
                #endregion

                #region DB Down
                Task xDwn = DBDL_Plan_Single(DBConn, xPhaseID, xNew.xID);
                // A null read-back returns false after the database write has already been made,
                // and in that case the cache is not updated.
                if (xDwn == null) { return false; }
                #endregion

                #region Multi Task Update
                return MTUL_Single(xPhaseID, xDwn);
                #endregion
            }
            catch { return false; }
        }

        #endregion

        #region Lst Task All
        /// <summary>
        /// Uploads a list of tasks and refreshes only those tasks in the cache. After the write,
        /// the IDs of xLst are used to read the same tasks back, and MTUL_Lst puts them into the
        /// phase's cache.
        /// </summary>
        private static bool UL_Plan_Lst(SqlConnection dbConn, string xPhaseID, List<Task> xLst)
        {
            try
            {
                #region DB UL
                if (!DBUL_Plan_Lst(dbConn, xPhaseID, xLst)) { return false; }
                #endregion

                #region Query Down
                // Tasks are read back by the IDs of the input list rather than by a filter. An
                // empty xLst gives an empty ID list.
                List<string> xLstTaskID = xLst.Select(p => p.xID).ToList();
                List<Task> xLstDown = DBDL_Plan_Lst(dbConn, xPhaseID, xLstTaskID);
                #endregion

                #region Multi Tasks
                return MTUL_Lst(xPhaseID, xLstDown);
                #endregion
            }
            catch { return false; }
        }

        #endregion

        #region Plan

        #region Plan By Month

        #region Plan SI SWF

        /// <summary>
        /// Plan upload for one xItemId69 and one xWFID36. The read-back uses the same phase, item
        /// and xWFID36 arguments as the write, so MTUL_SI_SWF receives what is stored for that
        /// selection rather than xLstNew.
        /// </summary>
        private static bool UL_Plan_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId69, string xWFID36, List<Task> xLstNew)
        {
            try
            {
                #region DB Update
                if (!DBUL_Plan_SI_SWF(DBConn, xPhaseID, xItemId69, xWFID36, xLstNew)) { return false; }
                #endregion

                #region Query Down
                List<Task> xLstTask = DBDL_Plan_SI_SWF(DBConn, xPhaseID, xItemId69, xWFID36);
                #endregion

                #region Multi Tasks
                return MTUL_SI_SWF(xPhaseID, xItemId69, xWFID36, xLstTask);
                #endregion
            }
            catch { return false; }
        }
        #endregion

        #region Plan SI MWF
        /// <summary>
        /// Same write, read and cache sequence as UL_Plan_SI_SWF, with the selection widened to a
        /// list of xWFID36 values for one item.
        /// </summary>
        private static bool UL_Plan_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID69, List<string> xLstWFID36, List<Task> xLstNew)
        {
            try
            {
                #region DB Update
                if (!DBUL_Plan_SI_MWF(DBConn, xPhaseID, xItemID69, xLstWFID36, xLstNew)) { return false; }
                #endregion

                #region Query Down
                List<Task> xLstTask = DBDL_Plan_SI_MWF(DBConn, xPhaseID, xItemID69, xLstWFID36);

                #endregion

                #region Multi Tasks
                return MTUL_SI_MWF(xPhaseID, xItemID69, xLstWFID36, xLstTask);
                #endregion
            }
            catch { return false; }
        }
        #endregion

        #region Plan SI AllWF
        /// <summary>
        /// One item across all xWFID values: neither the read-back nor MTUL_SI_AllWF takes an xWFID
        /// argument.
        /// </summary>
        private static bool UL_Plan_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId69, List<Task> xLstNew)
        {
            try
            {
                #region DB Update
                if (!DBUL_Plan_SI_AllWF(DBConn, xPhaseID, xItemId69, xLstNew)) { return false; }
                #endregion

                #region Query Down
                List<Task> xLstTask = DBDL_Plan_SI_AllWF(DBConn, xPhaseID, xItemId69);

                #endregion

                #region Multi Tasks
                return MTUL_SI_AllWF(xPhaseID, xItemId69, xLstTask);
                #endregion
            }
            catch { return false; }
        }
        #endregion

        #region Plan MI SWF
        /// <summary>
        /// Several items and one xWFID36. The same item list bounds the write, the read-back and
        /// the cache replace, so all three steps work on one selection.
        /// </summary>
        private static bool UL_Plan_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, List<Task> xLstNew)
        {
            try
            {
                #region DB Update
                if (!DBUL_Plan_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xLstNew)) { return false; }
                #endregion

                #region Query Down
                List<Task> xLstTask = DBDL_Plan_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36);

                #endregion

                #region Multi Tasks
                return MTUL_MI_SWF(xPhaseID, xLstItemId69, xWFID36, xLstTask);
                #endregion
            }
            catch { return false; }
        }

        #endregion

        #region Plan MI MWF
        /// <summary>
        /// Several items and several xWFID36 values. Both lists pass unchanged through the write,
        /// read and cache steps.
        /// </summary>
        private static bool UL_Plan_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, List<Task> xLstNew)
        {
            try
            {
                #region DB Update
                if (!DBUL_Plan_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xLstNew)) { return false; }
                #endregion

                #region Query Down
                List<Task> xLstTask = DBDL_Plan_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36);

                #endregion

                #region Multi Tasks
                return MTUL_MI_MWF(xPhaseID, xLstItemId69, xLstWFID36, xLstTask);
                #endregion
            }
            catch { return false; }
        }

        #endregion

        #region Plan MI AllWF
        /// <summary>
        /// Several items across all xWFID values; only the phase and the item list bound each step.
        /// </summary>
        private static bool UL_Plan_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<Task> xLstNew)
        {
            try
            {
                #region DB Update
                if (!DBUL_Plan_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xLstNew)) { return false; }
                #endregion

                #region Query Down
                List<Task> xLstTask = DBDL_Plan_MI_AllWF(DBConn, xPhaseID, xLstItemId69);
                #endregion

                #region Multi Tasks
                return MTUL_MI_AllWF(xPhaseID, xLstItemId69, xLstTask);
                #endregion
            }
            catch { return false; }
        }

        #endregion

        #region Plan AllI SWF
        /// <summary>
        /// All items for one xWFID36; only the phase and xWFID36 bound the write, the read and the
        /// cache replace.
        /// </summary>
        private static bool UL_Plan_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID36, List<Task> xLstNew)
        {
            try
            {
                #region DB Update
                if (!DBUL_Plan_AllI_SWF(DBConn, xPhaseID, xWFID36, xLstNew)) { return false; }
                #endregion

                #region Query Down
                List<Task> xLstTask = DBDL_Plan_AllI_SWF(DBConn, xPhaseID, xWFID36);
                #endregion

                #region Multi Tasks
                return MTUL_AllI_SWF(xPhaseID, xWFID36, xLstTask);
                #endregion
            }
            catch { return false; }
        }
        #endregion

        #region Plan AllI MWF
        /// <summary>
        /// All items for a list of xWFID36 values, passed unchanged to all three steps.
        /// </summary>
        private static bool UL_Plan_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, List<Task> xLstNew)
        {
            try
            {
                #region DB Update
                if (!DBUL_Plan_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xLstNew)) { return false; }
                #endregion

                #region Query Down
                List<Task> xLstTask = DBDL_Plan_AllI_MWF(DBConn, xPhaseID, xLstWFID36);
                #endregion

                #region Multi Tasks
                return MTUL_AllI_MWF(xPhaseID, xLstWFID36, xLstTask);
                #endregion
            }
            catch { return false; }
        }

        #endregion

        #region Plan AllI AllWF
        /// <summary>
        /// Whole-phase plan upload through the AllI_AllWF methods. The read-back takes only the
        /// phase ID, and MTUL_AllI_AllWF receives everything returned for it.
        /// </summary>
        private static bool UL_Plan_AllI_AllWF(SqlConnection DBConn, string xPhaseID, List<Task> xLstNew)
        {
            try
            {
                #region DB Update
                if (!DBUL_Plan_AllI_AllWF(DBConn, xPhaseID, xLstNew)) { return false; }
                #endregion

                #region Query Down
                List<Task> xLstTask = DBDL_Plan_AllI_AllWF(DBConn, xPhaseID);
                #endregion

                #region Multi Tasks
                return MTUL_AllI_AllWF(xPhaseID, xLstTask);
                #endregion
            }
            catch { return false; }
        }
        #endregion

        #region Plan For Linear Or Non-Linear

        /// <summary>
        /// Upload selected by xLinOrNonLin. The same value goes to the write, the read-back and
        /// MTUL_LinOrNonLin, so the cached part that is replaced matches the part that was written.
        /// </summary>
        private static bool UL_Plan_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xLinOrNonLin, List<Task> xLst)
        {
            try
            {
                #region DB Update
                if (!DBUL_Ph_Plan_LinOrNonLin(DBConn, xPhaseID, xLinOrNonLin, xLst)) { return false; }
                #endregion

                #region Query Down
                List<Task> xLstTask = DBDL_Plan_LinOrNonLin(DBConn, xPhaseID, xLinOrNonLin);
                #endregion

                #region Multi Tasks
                return MTUL_LinOrNonLin(xPhaseID, xLinOrNonLin, xLstTask);
                #endregion
            }
            catch { return false; }
        }

        #endregion

        #region Plan For Phase

        /// <summary>
        /// Phase-wide plan upload. It writes through DBUL_Ph_Plan_LinOrNonLin with the literal "1"
        /// as the xLinOrNonLin argument, which is the same write UL_Plan_LinOrNonLin uses. It then
        /// reads back with DBDL_Plan_Phase by phase ID only and refreshes the cache with
        /// MTUL_Phase.
        /// </summary>
        private static bool UL_Plan_Phase(SqlConnection DBConn, string xPhaseID, List<Task> xLst)
        {
            try
            {
                #region DB Update
                if (!DBUL_Ph_Plan_LinOrNonLin(DBConn, xPhaseID, "1", xLst)) { return false; }
                #endregion

                #region Query Down
                List<Task> xLstTask = DBDL_Plan_Phase(DBConn, xPhaseID);
                #endregion

                #region Multi Tasks
                return MTUL_Phase(xPhaseID, xLstTask);
                #endregion
            }
            catch { return false; }
        }

        #endregion

        #region Plan ALL

        /// <summary>
        /// Calls UL_Plan_Phase once per MultiTask in xLst, in list order, with each entry's own
        /// xPhaseID and xLstTask. UL_Plan_Phase catches its own exceptions and its bool is not
        /// kept. The result is therefore false only when xLst or one of its entries is null.
        /// </summary>
        private static bool UL_Plan_All(SqlConnection dbConn, List<MultiTask> xLst)
        {
            try
            {
                for (int i = 0; i < xLst.Count; i++)
                {
                    UL_Plan_Phase(dbConn, xLst[i].xPhaseID, xLst[i].xLstTask);
                }
                return true;
            }
            catch { return false; }
        }

        #endregion

        #endregion

        #endregion

        #region DPR

        #region DPR By Day by Phase
        /// <summary>
        /// Uploads one DPR task, then reads back with DL_A_Tasks.SI_AWF_Day_CHAll using the first
        /// nine characters of xNew.xItemID and xNew.xDateFrom. The cache is refreshed through
        /// MTUL_Day_SI_AllWF, which is given the full xNew.xItemID. Only this method shows the
        /// exception message in a MessageBox before returning false. An xItemID under nine
        /// characters ends that way.
        /// </summary>
        private static bool UL_DPR_Single(SqlConnection DBConn, string xPhID, Task xNew)
        {
            try
            {
                #region SQL
                if (!DBUL_DPR_Single(DBConn, xPhID, xNew)) { return false; }
                #endregion

                #region Get List All Item
                List<Task> xLst = DL_A_Tasks.SI_AWF_Day_CHAll(DBConn, xPhID, xNew.xItemID.Substring(0, 9), xNew.xDateFrom);

                return MTUL_Day_SI_AllWF(xPhID, xNew.xDateFrom, xNew.xItemID, xLst);
                #endregion
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); return false; }
        }
        #endregion

        #region Detil
        /// <summary>
        /// DPR counterpart of UL_Plan_Lst. The write goes through DBUL_DPR_Lst, but the read-back
        /// by task IDs uses the same DBDL_Plan_Lst as the plan upload, and MTUL_Lst refreshes the
        /// cache from it.
        /// </summary>
        private static bool UL_DPR_Lst(SqlConnection dbConn, string xPhaseID, List<Task> xLst)
        {
            try
            {
                #region DB UL
                if (!DBUL_DPR_Lst(dbConn, xPhaseID, xLst)) { return false; }
                #endregion

                #region Query Down
                List<string> xLstTaskID = xLst.Select(p => p.xID).ToList();
                List<Task> xLstDown = DBDL_Plan_Lst(dbConn, xPhaseID, xLstTaskID);
                #endregion

                #region Multi Tasks
                return MTUL_Lst(xPhaseID, xLstDown);
                #endregion
            }
            catch { return false; }
        }
        #endregion

        #region DPR By Month
        /// <summary>
        /// DPR upload for one item and one xWFID36. The read comes from DL_A_Tasks instead of a
        /// DBDL_ method, and the cache is refreshed through MTUL_SI_SWF, the same method
        /// UL_Plan_SI_SWF uses. Plan and DPR uploads for a given selection therefore replace the
        /// cache with the same filter.
        /// </summary>
        private static bool UL_DPR_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, List<Task> xLstNew)
        {
            try
            {
                #region DB Update
                if (!DBUL_DPR_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xLstNew)) { return false; }
                #endregion

                #region Query Down
                List<Task> xLstTask = DL_A_Tasks.SI_SWF_DateAll_CHAll(DBConn, xPhaseID, xItemId9, xWFID36);
                #endregion

                #region Multi Tasks
                return MTUL_SI_SWF(xPhaseID, xItemId9, xWFID36, xLstTask);
                #endregion
            }
            catch { return false; }
        }

        /// <summary>
        /// One item and a list of xWFID36 values. The read goes through
        /// DL_A_Tasks.SI_MWF_DateAll_CHAll, and MTUL_SI_MWF is shared with the plan upload.
        /// </summary>
        private static bool UL_DPR_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<string> xLstWFID36, List<Task> xLstNew)
        {
            try
            {
                #region DB Update
                if (!DBUL_DPR_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xLstNew)) { return false; }
                #endregion

                #region Query Down
                List<Task> xLstTask = DL_A_Tasks.SI_MWF_DateAll_CHAll(DBConn, xPhaseID, xItemId9, xLstWFID36);

                #endregion

                #region Multi Tasks
                return MTUL_SI_MWF(xPhaseID, xItemId9, xLstWFID36, xLstTask);
                #endregion
            }
            catch { return false; }
        }

        /// <summary>
        /// One item across all xWFID values. The read goes through DL_A_Tasks.SI_AWF_DateAll_CHAll,
        /// and the refresh goes through the shared MTUL_SI_AllWF.
        /// </summary>
        private static bool UL_DPR_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<Task> xLstNew)
        {
            try
            {
                #region DB Update
                if (!DBUL_DPR_SI_AllWF(DBConn, xPhaseID, xItemId9, xLstNew)) { return false; }
                #endregion

                #region Query Down
                List<Task> xLstTask = DL_A_Tasks.SI_AWF_DateAll_CHAll(DBConn, xPhaseID, xItemId9);

                #endregion

                #region Multi Tasks
                return MTUL_SI_AllWF(xPhaseID, xItemId9, xLstTask);
                #endregion
            }
            catch { return false; }
        }

        /// <summary>
        /// Several items and one xWFID36. The same item list bounds the DPR write, the DL_A_Tasks
        /// read and MTUL_MI_SWF.
        /// </summary>
        private static bool UL_DPR_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, List<Task> xLstNew)
        {
            try
            {
                #region DB Update
                if (!DBUL_DPR_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xLstNew)) { return false; }
                #endregion

                #region Query Down
                List<Task> xLstTask = DL_A_Tasks.MI_SWF_DateAll_CHAll(DBConn, xPhaseID, xLstItemId69, xWFID36);

                #endregion

                #region Multi Tasks
                return MTUL_MI_SWF(xPhaseID, xLstItemId69, xWFID36, xLstTask);
                #endregion
            }
            catch { return false; }
        }


        /// <summary>
        /// Several items and several xWFID36 values. Both lists pass unchanged to DBUL_DPR_MI_MWF,
        /// the DL_A_Tasks read and MTUL_MI_MWF.
        /// </summary>
        private static bool UL_DPR_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, List<Task> xLstNew)
        {
            try
            {
                #region DB Update
                if (!DBUL_DPR_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xLstNew)) { return false; }
                #endregion

                #region Query Down
                List<Task> xLstTask = DL_A_Tasks.MI_MWF_DateAll_CHAll(DBConn, xPhaseID, xLstItemId69, xLstWFID36);

                #endregion

                #region Multi Tasks
                return MTUL_MI_MWF(xPhaseID, xLstItemId69, xLstWFID36, xLstTask);
                #endregion
            }
            catch { return false; }
        }

        /// <summary>
        /// Several items across all xWFID values; only the phase and the item list bound each step.
        /// </summary>
        private static bool UL_DPR_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<Task> xLstNew)
        {
            try
            {
                #region DB Update
                if (!DBUL_DPR_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xLstNew)) { return false; }
                #endregion

                #region Query Down
                List<Task> xLstTask = DL_A_Tasks.MI_AWF_DateAll_CHAll(DBConn, xPhaseID, xLstItemId69);

                #endregion

                #region Multi Tasks
                return MTUL_MI_AllWF(xPhaseID, xLstItemId69, xLstTask);
                #endregion
            }
            catch { return false; }
        }

        /// <summary>
        /// All items for one xWFID value. The xWFID9 argument goes unchanged to the write, the
        /// DL_A_Tasks read and MTUL_AllI_SWF.
        /// </summary>
        private static bool UL_DPR_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID9, List<Task> xLstNew)
        {
            try
            {
                #region DB Update
                if (!DBUL_DPR_AllI_SWF(DBConn, xPhaseID, xWFID9, xLstNew))
                    return false;
                #endregion

                #region Query Down
                List<Task> xLstTask = DL_A_Tasks.AI_SWF_DateAll_CHAll(DBConn, xPhaseID, xWFID9);
                #endregion

                #region Multi Tasks
                return MTUL_AllI_SWF(xPhaseID, xWFID9, xLstTask);
                #endregion
            }
            catch { return false; }
        }

        /// <summary>
        /// All items for a list of xWFID36 values, written, read back and cached with the same
        /// list.
        /// </summary>
        private static bool UL_DPR_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, List<Task> xLstNew)
        {
            try
            {
                #region DB Update
                if (!DBUL_DPR_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xLstNew))
                    return false;
                #endregion

                #region Query Down
                List<Task> xLstTask = DL_A_Tasks.AI_MWF_DateAll_CHAll(DBConn, xPhaseID, xLstWFID36);
                #endregion

                #region Multi Tasks
                return MTUL_AllI_MWF(xPhaseID, xLstWFID36, xLstTask);
                #endregion
            }
            catch { return false; }
        }

        /// <summary>
        /// Whole-phase DPR upload through the AllI_AllWF methods. The read-back takes only the
        /// phase ID.
        /// </summary>
        private static bool UL_DPR_AllI_AllWF(SqlConnection DBConn, string xPhaseID, List<Task> xLstNew)
        {
            try
            {
                #region DB Update
                if (!DBUL_DPR_AllI_AllWF(DBConn, xPhaseID, xLstNew)) { return false; }
                #endregion

                #region Query Down
                List<Task> xLstTask = DL_A_Tasks.AI_AWF_DateAll_CHAll(DBConn, xPhaseID);
                #endregion

                #region Multi Tasks
                return MTUL_AllI_AllWF(xPhaseID, xLstTask);
                #endregion
            }
            catch { return false; }
        }

        /// <summary>
        /// Same sequence as UL_Plan_LinOrNonLin but with the DPR write and read methods. The cache
        /// refresh goes through the shared MTUL_LinOrNonLin.
        /// </summary>
        private static bool UL_DPR_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xLinOrNonLin, List<Task> xLst)
        {
            try
            {
                #region DB Update
                if (!DBUL_DPR_LinOrNonLin(DBConn, xPhaseID, xLinOrNonLin, xLst)) { return false; }
                #endregion

                #region Query Down
                List<Task> xLstTask = DBDL_DPR_LinOrNonLin(DBConn, xPhaseID, xLinOrNonLin);
                #endregion

                #region Multi Tasks
                return MTUL_LinOrNonLin(xPhaseID, xLinOrNonLin, xLstTask);
                #endregion
            }
            catch { return false; }
        }

        /// <summary>
        /// Phase-wide DPR upload: write with DBUL_DPR_Phase, read the phase back with
        /// DBDL_DPR_Phase, then replace the phase's cache through MTUL_Phase.
        /// </summary>
        private static bool UL_DPR_Phase(SqlConnection DBConn, string xPhaseID, List<Task> xLst)
        {
            try
            {
                #region DB Update
                if (!DBUL_DPR_Phase(DBConn, xPhaseID, xLst)) { return false; }
                #endregion

                #region Query Down
                List<Task> xLstTask = DBDL_DPR_Phase(DBConn, xPhaseID);
                #endregion

                #region Multi Tasks
                return MTUL_Phase(xPhaseID, xLstTask);
                #endregion
            }
            catch { return false; }
        }

        /// <summary>
        /// Calls UL_DPR_Phase for each MultiTask in order and does not combine the per-phase
        /// results. The return value is false only when a null xLst or a null entry throws here.
        /// </summary>
        private static bool UL_DPR_All(SqlConnection dbConn, List<MultiTask> xLst)
        {
            try
            {
                for (int i = 0; i < xLst.Count; i++)
                {
                    UL_DPR_Phase(dbConn, xLst[i].xPhaseID, xLst[i].xLstTask);
                }
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Takes a flat task list and uploads it phase by phase. Phases come from
        /// Phases.xGetList6(), those whose xID starts with "101" are skipped, and each remaining
        /// phase gets its own tasks through UL_DPR_Phase. A phase with no matching task is still
        /// called with an empty list. A task whose xPhaseID is not among the remaining phases is
        /// not uploaded. Example: with tasks in phases P1, P1 and P2 and phases P1, P2 and P3
        /// listed, the calls carry two, one and zero tasks.
        /// </summary>
        private static bool UL_DPR_All(SqlConnection dbConn, List<Task> xLst)
        {
            try
            {
                // Any listed phase xID under three characters throws inside FindAll, so the call
                // returns false before any upload starts.
                List<Phase> xLstPhase = Phases.xGetList6().FindAll(p => p.xID.Substring(0,3) != "101");
                for (int i = 0; i < xLstPhase.Count; i++)
                {
                    // FindAll scans the whole xLst once per phase, so the work grows with the
                    // number of phases times the number of tasks.
                    List<Task> xLstTask = xLst.FindAll(p => p.xPhaseID == xLstPhase[i].xID);
                    UL_DPR_Phase(dbConn, xLstPhase[i].xID, xLstTask);
                }
                return true;
            }
            catch { return false; }
        }

        #endregion

        #region Day

        /// <summary>
        /// Day-level DPR upload for one item and one xWFID36. xDate bounds the write, the
        /// DL_A_Tasks read and the cache refresh. MTUL_Day_SI_SWF takes xDate before the item,
        /// whereas both database calls take it after the xWFID36 argument.
        /// </summary>
        private static bool UL_DPR_Day_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, string xDate, List<Task> xLstNew)
        {
            try
            {
                #region DB Update
                if (!DBUL_DPR_Day_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xDate, xLstNew)) { return false; }
                #endregion

                #region Query Down
                List<Task> xLstTask = DL_A_Tasks.SI_SWF_Date_CHAll(DBConn, xPhaseID, xItemId9, xWFID36, xDate);
                #endregion

                #region Multi Tasks
                return MTUL_Day_SI_SWF(xPhaseID, xDate, xItemId9, xWFID36, xLstTask);
                #endregion
            }
            catch { return false; }
        }

        /// <summary>
        /// One item and a list of xWFID36 values on xDate. The same list and day go to
        /// DBUL_DPR_Day_SI_MWF, SI_MWF_Date_CHAll and MTUL_Day_SI_MWF, the last with xDate moved
        /// ahead of the item.
        /// </summary>
        private static bool UL_DPR_Day_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<string> xLstWFID36, string xDate, List<Task> xLstNew)
        {
            try
            {
                #region DB Update

                if (!DBUL_DPR_Day_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xDate, xLstNew))
                    return false;

                #endregion

                #region Query Down
                List<Task> xLstTask = DL_A_Tasks.SI_MWF_Date_CHAll(DBConn, xPhaseID, xItemId9, xLstWFID36, xDate);
                #endregion

                #region Multi Tasks
                return MTUL_Day_SI_MWF(xPhaseID, xDate, xItemId9, xLstWFID36, xLstTask);
                #endregion
            }
            catch { return false; }
        }

        /// <summary>
        /// One item across all xWFID values on xDate. The read-back uses the same
        /// DL_A_Tasks.SI_AWF_Day_CHAll call as UL_DPR_Single, but it is given xItemId9 as passed
        /// rather than a nine-character substring.
        /// </summary>
        private static bool UL_DPR_Day_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xDate, List<Task> xLstNew)
        {
            try
            {
                #region DB Update
                if (!DBUL_DPR_Day_SI_AllWF(DBConn, xPhaseID, xItemId9, xDate, xLstNew)) { return false; }
                #endregion

                #region Query Down
                List<Task> xLstTask = DL_A_Tasks.SI_AWF_Day_CHAll(DBConn, xPhaseID, xItemId9, xDate);
                #endregion

                #region Multi Tasks
                return MTUL_Day_SI_AllWF(xPhaseID, xDate, xItemId9, xLstTask);
                #endregion
            }
            catch { return false; }
        }
        #endregion

        #endregion

        #endregion

        #endregion
    }
}
