/*
 * Keeps the in-memory per-phase task cache mLst in step with the database after plan and DPR
 * saves. Each UL_ method first calls a DBUL_ method and stops with false if that fails, then
 * rereads the affected rows with a DBDL_ or DL_A_Tasks call and hands them to an MTUL_ method. The
 * MTUL_Month_, MTUL_Day_ and MTUL_ST methods in the first region each find or create the phase's
 * MultiTask in mLst, remove the cached tasks in their scope and append the new ones. Every method
 * catches exceptions and returns false, so false can arrive after the database has already
 * changed.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static DaldaDex.DL_A_Tasks;

namespace DaldaDex
{
    public partial class MultiTasks
    {
        #region Multi_Tasks_UL

        /// <summary>
        /// Replaces cached tasks that pass four tests. The first nine xItemID characters are in
        /// xLstItemId9, xWFID9 is in xLstWFID36, the first three xSTId characters equal xSTID3's,
        /// and the first six xDateFrom characters equal xMonth's. For example, a task with xItemID
        /// "ABCDEFGHI-01" is cut to "ABCDEFGHI", and it is removed only if that string is in the
        /// list and the other three tests also hold; xLstTask is then appended.
        /// </summary>
        private static Boolean MTUL_Month_STID3_MI_MWF(string xPhaseID,List<string> xLstItemId9,List<string> xLstWFID36,string xMonth, List<CQBClasses.Task> xLstTask,string xSTID3)
        {
            try
            {
                // The lookup is by exact xPhaseID. A phase with no cache entry gets a new empty
                // MultiTask added to mLst, and that entry stays in mLst even if a later step
                // throws and false is returned.
                CQBClasses.MultiTask xMulti = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMulti == null)
                {
                    xMulti = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMulti);
                }

                // Removal must come before AddRange, or any new task matching the same filter
                // would be removed again. The predicate runs once per cached task, so an xItemID
                // shorter than nine characters, or an xSTID3 or xMonth that is too short, makes
                // Substring throw and the method return false. With an empty cache list the
                // predicate never runs, so short arguments do not fail.
                xMulti.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && xLstWFID36.Contains(p.xWFID9) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                // A null xLstTask makes AddRange throw ArgumentNullException, which becomes false
                // after the removal above has already taken effect.
                xMulti.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                // Every exception, including the Substring ones, ends here; the caller only learns
                // that the update did not complete.
                return false;
            }
        }

        /// <summary>
        /// Same as MTUL_Month_STID3_MI_MWF but without a work front test. Every cached task whose
        /// nine-character item prefix is in xLstItemId9, and whose xSTId and xDateFrom prefixes
        /// match, is replaced whatever its xWFID9.
        /// </summary>
        private static Boolean MTUL_Month_STID3_MI_AllWF(string xPhaseID, List<string> xLstItemId9, string xMonth, List<CQBClasses.Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMulti = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMulti == null)
                {
                    xMulti = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMulti);
                }

                // List.Contains uses ordinary case-sensitive string equality, so an item prefix
                // that differs only in letter case does not match and its task stays.
                xMulti.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                xMulti.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces cached tasks of any item whose xWFID9 equals xWFID3 exactly and whose
        /// three-character xSTId prefix and six-character xDateFrom prefix match, then appends
        /// xLstTask.
        /// </summary>
        private static Boolean MTUL_Month_STID3_AllI_SWF(string xPhaseID,string xWFID3, string xMonth, List<CQBClasses.Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMulti = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMulti == null)
                {
                    xMulti = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMulti);
                }

                // Because && short-circuits, the Substring calls run only for tasks whose xWFID9
                // already equals xWFID3. A short xSTId on another work front's task therefore
                // cannot make this fail, and a null xWFID9 just fails the == test.
                xMulti.xLstTask.RemoveAll(p => p.xWFID9 == xWFID3 && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                xMulti.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// List form of MTUL_Month_STID3_AllI_SWF. Any cached task whose xWFID9 is in xLstWFID3,
        /// whatever its item, is replaced if its xSTId and xDateFrom prefixes match.
        /// </summary>
        private static Boolean MTUL_Month_STID3_AllI_MWF(string xPhaseID, List<string> xLstWFID3, string xMonth, List<CQBClasses.Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMulti = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMulti == null)
                {
                    xMulti = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMulti);
                }

                // A null xLstWFID3 only throws once the cache holds at least one task; with an
                // empty cache list the method still returns true.
                xMulti.xLstTask.RemoveAll(p =>xLstWFID3.Contains(p.xWFID9) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0,6));
                xMulti.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Ignores item and work front. Every cached task of the phase that shares its first three
        /// xSTId characters with xSTID3 and its first six xDateFrom characters with xMonth is
        /// dropped before xLstTask is appended.
        /// </summary>
        private static Boolean MTUL_Month_STID3_AllI_AllWF(string xPhaseID, string xMonth, List<CQBClasses.Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMulti = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMulti == null)
                {
                    xMulti = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMulti);
                }

                // With xSTID3 "ABCxyz" only "ABC" is compared, so tasks with xSTId "ABC123456" and
                // "ABC999999" are both removed when their xDateFrom prefix matches.
                xMulti.xLstTask.RemoveAll(p => p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                xMulti.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces tasks whose xSTId equals xSTID9 and whose xDateFrom equals xDate, both compared
        /// whole. No Substring is taken, so short strings cannot throw in the filter.
        /// </summary>
        private static Boolean MTUL_Day_STID9(string xPhaseID,string xDate,List<CQBClasses.Task> xLstTask, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask xMulti = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMulti == null)
                {
                    xMulti = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMulti);
                }

                // The exact comparison means a cached xDateFrom "1234567" is not removed for xDate
                // "123456", unlike the six-character prefix test of the month methods.
                xMulti.xLstTask.RemoveAll(p => p.xSTId == xSTID9 && p.xDateFrom == xDate);
                xMulti.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Day-scoped replacement by the first three xSTId characters, comparing xDateFrom whole.
        /// </summary>
        private static Boolean MTUL_Day_STType(string xPhaseID, string xDate, List<CQBClasses.Task> xLstTask, string xSTTypeID)
        {
            try
            {
                CQBClasses.MultiTask xMulti = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMulti == null)
                {
                    xMulti = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMulti);
                }

                // The xSTId test comes first in the &&, so both of its Substring calls run for
                // every cached task, including tasks on other days. One cached xSTId under three
                // characters makes the call return false.
                xMulti.xLstTask.RemoveAll(p => p.xSTId.Substring(0, 3) == xSTTypeID.Substring(0, 3) && p.xDateFrom == xDate);
                xMulti.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Clears every cached task of the phase whose xDateFrom equals xDate, whatever its xSTId,
        /// item or work front, then appends xLstTask. Any task for that xDateFrom not in xLstTask
        /// is gone from the cache afterwards.
        /// </summary>
        private static Boolean MTUL_Day_STAll(string xPhaseID, string xDate, List<CQBClasses.Task> xLstTask)
        {
            try
            {
                CQBClasses.MultiTask xMulti = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMulti == null)
                {
                    xMulti = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMulti);
                }

                xMulti.xLstTask.RemoveAll(p => p.xDateFrom == xDate);
                xMulti.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Whole-xSTId match within a six-character xDateFrom prefix. With xMonth "123456xx",
        /// cached tasks dated "12345601" and "12345630" that carry exactly xSTID9 are both
        /// replaced.
        /// </summary>
        private static Boolean MTUL_Month_STID9(string xPhaseID, string xMonth, List<CQBClasses.Task> xLstTask, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask xMulti = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMulti == null)
                {
                    xMulti = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMulti);
                }

                // The xSTId equality is tested first, so the xDateFrom Substring runs only for
                // tasks with that exact xSTId. xMonth still needs six characters whenever one such
                // task exists.
                xMulti.xLstTask.RemoveAll(p => p.xSTId == xSTID9 && p.xDateFrom.Substring(0,6) == xMonth.Substring(0,6));
                xMulti.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Like MTUL_Day_STType, but it compares the six-character xDateFrom prefix instead of the
        /// whole xDateFrom.
        /// </summary>
        private static Boolean MTUL_Month_STType(string xPhaseID, string xMonth, List<CQBClasses.Task> xLstTask, string xSTTypeID)
        {
            try
            {
                CQBClasses.MultiTask xMulti = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMulti == null)
                {
                    xMulti = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMulti);
                }

                // A cached task whose xSTId prefix matches but whose xDateFrom is under six
                // characters throws here and turns the whole call into false.
                xMulti.xLstTask.RemoveAll(p => p.xSTId.Substring(0, 3) == xSTTypeID.Substring(0, 3) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                xMulti.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Drops every cached task of the phase whose first six xDateFrom characters equal
        /// xMonth's, then appends xLstTask.
        /// </summary>
        private static Boolean MTUL_Month_STAll(string xPhaseID, string xMonth, List<CQBClasses.Task> xLstTask)
        {
            try
            {
                CQBClasses.MultiTask xMulti = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMulti == null)
                {
                    xMulti = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMulti);
                }

                // Here xDateFrom.Substring runs on every cached task of the phase. A single task
                // with fewer than six xDateFrom characters makes this method return false for any
                // xMonth.
                xMulti.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                xMulti.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// No date filter: every cached task with exactly this xSTId, on any date, is replaced by
        /// xLstTask.
        /// </summary>
        private static Boolean MTUL_STID9(string xPhaseID, List<CQBClasses.Task> xLstTask, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask xMulti = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMulti == null)
                {
                    xMulti = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMulti);
                }

                xMulti.xLstTask.RemoveAll(p => p.xSTId == xSTID9 );
                xMulti.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces all cached tasks, on any date, whose first three xSTId characters match
        /// xSTTypeID's.
        /// </summary>
        private static Boolean MTUL_STType(string xPhaseID, List<CQBClasses.Task> xLstTask, string xSTTypeID)
        {
            try
            {
                CQBClasses.MultiTask xMulti = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMulti == null)
                {
                    xMulti = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMulti);
                }

                // With xSTTypeID "ABC", this removes "ABC000001" and "ABCZZZZZZ" but keeps
                // "ABD000001".
                xMulti.xLstTask.RemoveAll(p => p.xSTId.Substring(0, 3) == xSTTypeID.Substring(0, 3) );
                xMulti.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Only appends and removes nothing first, so tasks already cached for the phase stay.
        /// Calling it twice with the same list leaves two copies of each task.
        /// </summary>
        private static Boolean MTUL_STAll(string xPhaseID, List<CQBClasses.Task> xLstTask)
        {
            try
            {
                CQBClasses.MultiTask xMulti = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMulti == null)
                {
                    xMulti = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMulti);
                }
                
                xMulti.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion Multi_Tasks_UL

        #region UL_Items_Plan

        /// <summary>
        /// Saves one plan task, rereads it by xNew.xID and passes the reread task, not xNew, to
        /// MTUL_Single. The cache therefore gets the values as read back from the database.
        /// </summary>
        private static Boolean UL_Plan_Single(SqlConnection DBConn, string xPhaseID, CQBClasses.Task xNew)
        {
            try
            {
                // A failed write returns false before any read, leaving the cache untouched.
                if (!DBUL_Plan_Single(DBConn, xPhaseID, xNew))
                { return false; }

                // A null reread gives false even though the write above already succeeded, and the
                // cache keeps its earlier state for that task.
                CQBClasses.Task xTask = DBDL_Plan_Single(DBConn, xPhaseID, xNew.xID);
                if (xTask == null)
                { return false; }


                return MTUL_Single(xPhaseID, xTask);
            }
            catch { return false; }
        }

        /// <summary>
        /// Batch form of UL_Plan_Single: saves xLst, rereads the same rows by their xID values and
        /// hands them to MTUL_Lst.
        /// </summary>
        private static Boolean UL_Plan_Lst(SqlConnection dbConn, string xPhaseID, List<CQBClasses.Task> xLst)
        {
            try
            {
                if (!DBUL_Plan_Lst(dbConn, xPhaseID, xLst))
                { return false; }

                // The IDs come from the input tasks, so the reread asks for exactly the rows just
                // saved; duplicate xID values in xLst are passed on as duplicates.
                List<string> xIDs = xLst.Select(p => p.xID).ToList();

                List<CQBClasses.Task> xTasks = DBDL_Plan_Lst(dbConn, xPhaseID, xIDs);

                return MTUL_Lst(xPhaseID, xTasks);
            }
            catch { return false; }
        }

        /// <summary>
        /// Update 1 per Item_ID, 1 per Work_Front_ID, but for all dates and shifts
        /// </summary>
        private static Boolean UL_Plan_SI_SWF(SqlConnection DBConn, string xPhaseID,string xItemId69, string xWFID36,List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_Plan_SI_SWF(DBConn, xPhaseID, xItemId69,xWFID36, xLstNew))
                { return false; }

                // The reread uses the same xItemId69 and xWFID36 as the write. The list given to
                // MTUL_SI_SWF is therefore whatever the database now holds for that item and work
                // front, not just xLstNew.
                List<CQBClasses.Task> xLst = DBDL_Plan_SI_SWF(DBConn, xPhaseID,xItemId69, xWFID36);

                return MTUL_SI_SWF(xPhaseID, xItemId69,xWFID36, xLst );
            }
            catch { return false; }
        }

        /// <summary>
        /// Update 1 per Item_ID, multiple Work_Front_IDs, but for all dates and shifts
        /// </summary>
        private static Boolean UL_Plan_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID69, List<string> xLstWFID36, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_Plan_SI_MWF(DBConn, xPhaseID, xItemID69, xLstWFID36, xLstNew))
                { return false; }

                // Reread scoped by the same item and work front list as the write, so the cache
                // step sees the stored rows for all of those work fronts.
                List<CQBClasses.Task> xLst = DBDL_Plan_SI_MWF(DBConn, xPhaseID, xItemID69, xLstWFID36);


                return MTUL_SI_MWF(xPhaseID, xItemID69, xLstWFID36, xLst);
            }
            catch { return false; }
        }

        /// <summary>
        /// Update 1 per Item_ID, but all work fronts, for all dates and shifts
        /// </summary>
        private static Boolean UL_Plan_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId69, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_Plan_SI_AllWF(DBConn, xPhaseID, xItemId69, xLstNew))
                { return false; }

                // Reread for the item across every work front; MTUL_SI_AllWF gets the same
                // xItemId69 to find the cached tasks it replaces.
                List<CQBClasses.Task> xLst = DBDL_Plan_SI_AllWF(DBConn, xPhaseID, xItemId69);

                return MTUL_SI_AllWF(xPhaseID, xItemId69, xLst);
            }
            catch { return false; }
        }

        /// <summary>
        /// Update multiple Item_IDs and 1 Work_Front_ID, for all dates and shifts
        /// </summary>
        private static Boolean UL_Plan_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_Plan_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xLstNew))
                { return false; }

                // The list of items and the single work front are passed unchanged to the write,
                // the reread and the cache step, so all three cover one scope.
                List<CQBClasses.Task> xLst = DBDL_Plan_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36);

                return MTUL_MI_SWF(xPhaseID, xLstItemId69, xWFID36, xLst);
            }
            catch { return false; }
        }

        /// <summary>
        /// Update multiple Item_IDs and multiple Work_Front_IDs, for all dates and shifts
        /// </summary>
        private static Boolean UL_Plan_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_Plan_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xLstNew))
                { return false; }

                // Reread over every pairing of the listed items and work fronts that the database
                // holds, then handed to MTUL_MI_MWF with the same two lists.
                List<CQBClasses.Task> xLst = DBDL_Plan_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36);

                return MTUL_MI_MWF(xPhaseID, xLstItemId69, xLstWFID36, xLst);

            }
            catch { return false; }
        }

        /// <summary>
        /// Plan save for several items across every work front. It saves through
        /// DBUL_Plan_MI_AllWF, rereads by the same item list, then refreshes the cache through
        /// MTUL_MI_AllWF.
        /// </summary>
        private static Boolean UL_Plan_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_Plan_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xLstNew))
                { return false; }

                List<CQBClasses.Task> xLst = DBDL_Plan_MI_AllWF(DBConn, xPhaseID, xLstItemId69);

                return MTUL_MI_AllWF(xPhaseID, xLstItemId69, xLst);
            }
            catch { return false; }
        }

        /// <summary>
        /// Plan save for one work front across every item; the same xWFID36 drives the write, the
        /// reread and MTUL_AllI_SWF.
        /// </summary>
        private static Boolean UL_Plan_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID36, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_Plan_AllI_SWF(DBConn, xPhaseID, xWFID36, xLstNew))
                { return false; }

                List<CQBClasses.Task> xLst = DBDL_Plan_AllI_SWF(DBConn, xPhaseID, xWFID36);

                return MTUL_AllI_SWF(xPhaseID, xWFID36, xLst);
            }
            catch { return false; }
        }

        /// <summary>
        /// Same as UL_Plan_AllI_SWF, but for a list of work fronts.
        /// </summary>
        private static Boolean UL_Plan_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_Plan_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xLstNew))
                { return false; }

                List<CQBClasses.Task> xLst = DBDL_Plan_AllI_MWF(DBConn, xPhaseID, xLstWFID36);


                return MTUL_AllI_MWF(xPhaseID, xLstWFID36, xLst);

            }
            catch { return false; }
        }

        /// <summary>
        /// Whole-phase plan save: the write, the reread and the cache step are given only xPhaseID,
        /// so no item or work front limits them.
        /// </summary>
        private static Boolean UL_Plan_AllI_AllWF(SqlConnection DBConn, string xPhaseID, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_Plan_AllI_AllWF(DBConn, xPhaseID, xLstNew))
                { return false; }

                List<CQBClasses.Task> xLst = DBDL_Plan_AllI_AllWF(DBConn, xPhaseID);

                return MTUL_AllI_AllWF(xPhaseID, xLst);
            }
            catch { return false; }
        }

        /// <summary>
        /// The write, the reread and the cache refresh are all keyed by xLinOrNonLin within the
        /// phase. The write goes through DBUL_Ph_Plan_LinOrNonLin and the read through
        /// DBDL_Plan_LinOrNonLin.
        /// </summary>
        private static Boolean UL_Plan_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xLinOrNonLin, List<CQBClasses.Task> xLst)
        {
            try
            {
                if (!DBUL_Ph_Plan_LinOrNonLin(DBConn, xPhaseID, xLinOrNonLin, xLst))
                { return false; }

                List<CQBClasses.Task> xLst2 = DBDL_Plan_LinOrNonLin(DBConn, xPhaseID, xLinOrNonLin);

                return MTUL_LinOrNonLin(xPhaseID, xLinOrNonLin, xLst2);
            }
            catch { return false; }
        }


        /// <summary>
        /// Replaces all the phase's rows with the list, then rereads the whole phase for the cache.
        /// </summary>
        private static Boolean UL_Plan_Phase(SqlConnection DBConn, string xPhaseID, List<CQBClasses.Task> xLst)
        {
            try
            {
                // Same write as UL_Plan_AllI_AllWF, but the reread uses DBDL_Plan_Phase and the
                // cache step uses MTUL_Phase instead of the AllI_AllWF pair.
                if (!DBUL_Plan_AllI_AllWF(DBConn, xPhaseID, xLst))
                { return false; }

                List<CQBClasses.Task> xLst2 = DBDL_Plan_Phase(DBConn, xPhaseID);

                return MTUL_Phase(xPhaseID, xLst2);
            }
            catch { return false; }
        }

        /// <summary>
        /// Saves each MultiTask in xLst as a whole phase, in list order, through UL_Plan_Phase.
        /// </summary>
        private static Boolean UL_Plan_All(SqlConnection dbConn, List<CQBClasses.MultiTask> xLst)
        {
            try
            {
                for (int xCountPhase = 0; xCountPhase < xLst.Count; xCountPhase++)
                {
                    // The result of UL_Plan_Phase is discarded, and that method catches its own
                    // exceptions, so a failing phase does not stop the loop and this method still
                    // returns true. Only a null xLst or a null element reaches the catch here and
                    // gives false, ending the loop at that point.
                    UL_Plan_Phase(dbConn, xLst[xCountPhase].xPhaseID, xLst[xCountPhase].xLstTask);
                }

                return true;
            }
            catch { return false; }
        }

        #endregion UL_Items_Plan

        #region UL_Items_DPR

        /// <summary>
        /// Saves one DPR task, rereads the rows for its nine-character item prefix on its xDateFrom
        /// across all work fronts, and hands them to MTUL_Day_SI_AllWF with the full xItemID. It is
        /// the only method here whose catch shows the exception message in a MessageBox before
        /// returning false.
        /// </summary>
        private static Boolean UL_DPR_Single(SqlConnection DBConn, string xPhID, CQBClasses.Task xNew)
        {
            try
            {
                if (!DBUL_DPR_Single(DBConn, xPhID, xNew))
                { return false; }

                // An xItemID of "ABCDEFGHI-07" is read back as "ABCDEFGHI". An xItemID under nine
                // characters throws here after the write already succeeded, so the message box
                // appears and the cache does not reflect the stored change.
                List<CQBClasses.Task> xLst = DL_A_Tasks.SI_AWF_Day_CHAll(DBConn, xPhID, xNew.xItemID.Substring(0, 9), xNew.xDateFrom, "");


                return MTUL_Day_SI_AllWF(xPhID, xNew.xDateFrom, xNew.xItemID, xLst);
            }
            catch (Exception e) { MessageBox.Show(e.Message); ; return false; }
        }

        /// <summary>
        /// Saves through DBUL_DPR_Lst but rereads with DBDL_Plan_Lst, the same read UL_Plan_Lst
        /// uses, then refreshes the cache by ID through MTUL_Lst.
        /// </summary>
        private static Boolean UL_DPR_Lst(SqlConnection dbConn, string xPhaseID, List<CQBClasses.Task> xLst)
        {
            try
            {
                if (!DBUL_DPR_Lst(dbConn, xPhaseID, xLst))
                { return false; }

                List<string> xIDs = xLst.Select(p => p.xID).ToList();

                List<CQBClasses.Task> xTasks = DBDL_Plan_Lst(dbConn, xPhaseID, xIDs);

                return MTUL_Lst(xPhaseID, xTasks);
            }
            catch { return false; }
        }

        /// <summary>
        /// Update 1 per Item_ID, 1 per Work_Front_ID, but for all dates and shifts
        /// </summary>
        private static Boolean UL_DPR_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_DPR_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xLstNew))
                { return false; }

                // Rereads through DL_A_Tasks.SI_SWF_DateAll_CHAll rather than a DBDL_DPR_ method.
                // Every DL_A_Tasks reread in this region passes an empty string as its last
                // argument.
                List<CQBClasses.Task> xLst = DL_A_Tasks.SI_SWF_DateAll_CHAll(DBConn, xPhaseID, xItemId9, xWFID36, "");

                return MTUL_SI_SWF(xPhaseID, xItemId9, xWFID36, xLst);


            }
            catch { return false; }
        }

        /// <summary>
        /// Update 1 per Item_ID, multiple Work_Front_IDs, but for all dates and shifts
        /// </summary>
        private static Boolean UL_DPR_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<string> xLstWFID36, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_DPR_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xLstNew))
                { return false; }

                // Reread for the item over the listed work fronts; the same list goes to
                // MTUL_SI_MWF so it replaces the matching cached tasks.
                List<CQBClasses.Task> xLst = DL_A_Tasks.SI_MWF_DateAll_CHAll(DBConn, xPhaseID, xItemId9, xLstWFID36, "");

                return MTUL_SI_MWF(xPhaseID, xItemId9, xLstWFID36, xLst);


            }
            catch { return false; }
        }

        /// <summary>
        /// Update 1 per Item_ID, but all work fronts, for all dates and shifts
        /// </summary>
        private static Boolean UL_DPR_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_DPR_SI_AllWF(DBConn, xPhaseID, xItemId9, xLstNew))
                { return false; }

                // Reread for the item across every work front, with the same empty last argument
                // as the other DL_A_Tasks calls.
                List<CQBClasses.Task> xLst = DL_A_Tasks.SI_AWF_DateAll_CHAll(DBConn, xPhaseID, xItemId9, "");

                return MTUL_SI_AllWF(xPhaseID, xItemId9, xLst);
            }
            catch { return false; }
        }

        /// <summary>
        /// Update multiple Item_IDs and 1 Work_Front_ID, for all dates and shifts
        /// </summary>
        private static Boolean UL_DPR_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_DPR_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xLstNew))
                { return false; }

                // The item list and work front used for the write also bound the reread and the
                // cache step.
                List<CQBClasses.Task> xLst = DL_A_Tasks.MI_SWF_DateAll_CHAll(DBConn, xPhaseID, xLstItemId69, xWFID36, "");


                return MTUL_MI_SWF(xPhaseID, xLstItemId69, xWFID36, xLst);
            }
            catch { return false; }
        }

        /// <summary>
        /// Update multiple Item_IDs and multiple Work_Front_IDs, for all dates and shifts
        /// </summary>
        private static Boolean UL_DPR_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_DPR_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xLstNew))
                { return false; }

                // The item list and work front list are passed unchanged to the reread and to
                // MTUL_MI_MWF.
                List<CQBClasses.Task> xLst = DL_A_Tasks.MI_MWF_DateAll_CHAll(DBConn, xPhaseID, xLstItemId69, xLstWFID36, "");


                return MTUL_MI_MWF(xPhaseID, xLstItemId69, xLstWFID36, xLst);

            }
            catch { return false; }
        }

        private static Boolean UL_DPR_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_DPR_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xLstNew))
                { return false; }


                // Reread for the listed items across every work front, then handed to
                // MTUL_MI_AllWF with the same list.
                List<CQBClasses.Task> xLst = DL_A_Tasks.MI_AWF_DateAll_CHAll(DBConn, xPhaseID, xLstItemId69, "");

                return MTUL_MI_AllWF(xPhaseID, xLstItemId69, xLst);
            }
            catch { return false; }
        }

        /// <summary>
        /// Saves the progress rows of one work front for every item, then rereads them and replaces
        /// them in the cache.
        /// </summary>
        private static Boolean UL_DPR_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID9, List<CQBClasses.Task> xLstNew)
        {
            try
            {

                if (!DBUL_DPR_AllI_SWF(DBConn, xPhaseID, xWFID9, xLstNew))
                { return false; }

                // The one work front id xWFID9 scopes the write, the reread and the cache step
                // alike.
                List<CQBClasses.Task> xLst = DL_A_Tasks.AI_SWF_DateAll_CHAll(DBConn, xPhaseID, xWFID9, "");

                return MTUL_AllI_SWF(xPhaseID, xWFID9, xLst);

            }
            catch { return false; }
        }

        private static Boolean UL_DPR_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_DPR_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xLstNew))
                { return false; }

                // Reread for every item on the listed work fronts, then handed to MTUL_AllI_MWF
                // with the same list.
                List<CQBClasses.Task> xLst = DL_A_Tasks.AI_MWF_DateAll_CHAll(DBConn, xPhaseID, xLstWFID36, "");


                return MTUL_AllI_MWF(xPhaseID, xLstWFID36, xLst);

            }
            catch { return false; }
        }

        private static Boolean UL_DPR_AllI_AllWF(SqlConnection DBConn, string xPhaseID, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_DPR_AllI_AllWF(DBConn, xPhaseID, xLstNew))
                { return false; }

                // Reread of every item and work front of the phase for MTUL_AllI_AllWF.
                List<CQBClasses.Task> xLst = DL_A_Tasks.AI_AWF_DateAll_CHAll(DBConn, xPhaseID, "");

                return MTUL_AllI_AllWF(xPhaseID, xLst);
            }
            catch { return false; }
        }

        /// <summary>
        /// DPR counterpart of UL_Plan_LinOrNonLin; it shares MTUL_LinOrNonLin for the cache step
        /// but uses the DPR write and read.
        /// </summary>
        private static Boolean UL_DPR_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xLinOrNonLin, List<CQBClasses.Task> xLst)
        {
            try
            {
                if (!DBUL_DPR_LinOrNonLin(DBConn, xPhaseID, xLinOrNonLin, xLst))
                { return false; }

                List<CQBClasses.Task> xLst2 = DBDL_DPR_LinOrNonLin(DBConn, xPhaseID, xLinOrNonLin);

                return MTUL_LinOrNonLin(xPhaseID, xLinOrNonLin, xLst2);
            }
            catch { return false; }
        }


        /// <summary>
        /// DPR counterpart of UL_Plan_Phase: writes the phase, rereads it with DBDL_DPR_Phase and
        /// refreshes the cache through MTUL_Phase.
        /// </summary>
        private static Boolean UL_DPR_Phase(SqlConnection DBConn, string xPhaseID, List<CQBClasses.Task> xLst)
        {
            try
            {
                if (!DBUL_DPR_Phase(DBConn, xPhaseID, xLst))
                { return false; }

                List<CQBClasses.Task> xLst2 = DBDL_DPR_Phase(DBConn, xPhaseID);

                return MTUL_Phase(xPhaseID, xLst2);
            }
            catch { return false; }
        }

        /// <summary>
        /// Saves each MultiTask in xLst as a whole phase through UL_DPR_Phase, in list order.
        /// </summary>
        private static Boolean UL_DPR_All(SqlConnection dbConn, List<CQBClasses.MultiTask> xLst)
        {
            try
            {
                for (int xCountPhase = 0; xCountPhase < xLst.Count; xCountPhase++)
                {
                    // The result of UL_DPR_Phase is discarded, so one failing phase neither stops
                    // the loop nor changes the true returned at the end.
                    UL_DPR_Phase(dbConn, xLst[xCountPhase].xPhaseID, xLst[xCountPhase].xLstTask);
                }

                return true;
            }
            catch { return false; }
        }
        #endregion UL_Items_DPR
    }
}
