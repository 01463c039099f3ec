/*
 * Serves filtered reads from an in-memory task cache held in the shared static list mLst, which
 * has one MultiTask entry per phase ID, each holding its tasks in xLstTask. Nearly every method
 * first looks up the phase entry and adds an empty one when the ID is missing, so a plain read can
 * grow mLst. It then filters the tasks by any of these: exact xDateFrom, six-character month
 * prefix, xSTId, nine-character xItemID prefix, xWFID9, or the first character of xItemID. The two
 * AllPhase methods instead walk every cached phase except those whose ID starts with "101". Any
 * exception yields an empty list, so callers cannot tell a failed read from no matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CQBClasses;
using SpreadsheetCtl = DevExpress.XtraSpreadsheet.SpreadsheetControl;
using TreeList = DevExpress.XtraTreeList.TreeList;
namespace DaldaDex
{
    public partial class MultiTasks
    {
        /// <summary>
        /// Keeps tasks on the exact xDateFrom whose first nine xItemID characters appear in
        /// xLstItemId9. List.Contains scans the list once per task. A task on that day whose
        /// xItemID is shorter than nine characters makes Substring throw, and the whole result
        /// becomes empty rather than skipping that task.
        /// </summary>
        static List<Task> MTDL_Day_MI_AllWF(string xPhaseID, string xDate, List<string> xLstItemId9) { try { MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID); if (x == null) { x = new MultiTask(xPhaseID); mLst.Add(x); } return x.xLstTask.FindAll(p => p.xDateFrom == xDate && xLstItemId9.Contains(p.xItemID.Substring(0, 9))).ToList(); } catch { return new List<Task>(); } } 
        /// <summary>
        /// xWFID must equal xWFID9 under ordinal string equality, so differences in case or padding
        /// give no match.
        /// </summary>
        static List<Task> MTDL_Day_AllI_SWF(string xPhaseID, string xDate, string xWFID) { try { MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID); if (x == null) { x = new MultiTask(xPhaseID); mLst.Add(x); } return x.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xWFID9 == xWFID).ToList(); } catch { return new List<Task>(); } } 
        /// <summary>
        /// Tests each task's xWFID9 for membership in xLstWFID36. A null list throws once a task
        /// passes the date test, and the catch returns an empty list.
        /// </summary>
        static List<Task> MTDL_Day_AllI_MWF(string xPhaseID, string xDate, List<string> xLstWFID36) { try { MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID); if (x == null) { x = new MultiTask(xPhaseID); mLst.Add(x); } return x.xLstTask.FindAll(p => p.xDateFrom == xDate && xLstWFID36.Contains(p.xWFID9)).ToList(); } catch { return new List<Task>(); } } 
        /// <summary>
        /// Filters only by exact xDateFrom, so it returns the same tasks as MTDL_Day_Phase.
        /// </summary>
        static List<Task> MTDL_Day_AllI_AllWF(string xPhaseID, string xDate) { try { MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID); if (x == null) { x = new MultiTask(xPhaseID); mLst.Add(x); } return x.xLstTask.FindAll(p => p.xDateFrom == xDate).ToList(); } catch { return new List<Task>(); } } 
        /// <summary>
        /// Compares only the first character of xItemID with xLinOrNonLin, so a multi-character
        /// xLinOrNonLin never matches. An empty xItemID on a matching day throws, and the result is
        /// empty.
        /// </summary>
        static List<Task> MTDL_Day_LinOrNonLin(string xPhaseID, string xDate, string xLinOrNonLin) { try { MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID); if (x == null) { x = new MultiTask(xPhaseID); mLst.Add(x); } return x.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xItemID.Substring(0, 1) == xLinOrNonLin).ToList(); } catch { return new List<Task>(); } }
        /// <summary>
        /// Same filter as MTDL_Day_AllI_AllWF. Both also register the phase in mLst when it is
        /// missing.
        /// </summary>
        static List<Task> MTDL_Day_Phase(string xPhaseID, string xDate) { try { MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID); if (x == null) { x = new MultiTask(xPhaseID); mLst.Add(x); } return x.xLstTask.FindAll(p => p.xDateFrom == xDate).ToList(); } catch { return new List<Task>(); } }
        /// <summary>
        /// Creates no phase entries and reads whatever mLst already holds, skipping entries whose
        /// xPhaseID starts with "101". A phase ID shorter than three characters throws inside the
        /// loop, and the catch discards the tasks already gathered from earlier phases.
        /// </summary>
        static List<Task> MTDL_Day_AllPhase(string xDate) { try { List<Task> xLst = new List<Task>(); for (int i = 0; i < mLst.Count; i++) { if (mLst[i].xPhaseID.Substring(0, 3) != "101") xLst.AddRange(mLst[i].xLstTask.FindAll(p => p.xDateFrom == xDate)); } return xLst; } catch { return new List<Task>(); } } 

        /// <summary>
        /// Month readers match the first six characters of xDateFrom against xMonth, so xMonth must
        /// be exactly that six-character prefix. Because the conditions are joined with &amp;&amp;,
        /// the xItemID Substring runs only for tasks already in the month.
        /// </summary>
        static List<Task> MTDL_Month_SI_SWF(string xPhaseID, string xMonth, string xItemID9, string xWFID) { try { MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID); if (x == null) { x = new MultiTask(xPhaseID); mLst.Add(x); } return x.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xItemID.Substring(0, 9) == xItemID9 && p.xWFID9 == xWFID).ToList(); } catch { return new List<Task>(); } } 
        static List<Task> MTDL_Month_SI_MWF(string xPhaseID, string xMonth, string xItemID9, List<string> xLstWFID36) { try { MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID); if (x == null) { x = new MultiTask(xPhaseID); mLst.Add(x); } return x.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xItemID.Substring(0, 9) == xItemID9 && xLstWFID36.Contains(p.xWFID9)).ToList(); } catch { return new List<Task>(); } } 
        static List<Task> MTDL_Month_SI_AllWF(string xPhaseID, string xMonth, string xItemID9) { try { MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID); if (x == null) { x = new MultiTask(xPhaseID); mLst.Add(x); } return x.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xItemID.Substring(0, 9) == xItemID9).ToList(); } catch { return new List<Task>(); } } 
        static List<Task> MTDL_Month_MI_SWF(string xPhaseID, string xMonth, List<string> xLstItemId9, string xWFID) { try { MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID); if (x == null) { x = new MultiTask(xPhaseID); mLst.Add(x); } return x.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && p.xWFID9 == xWFID).ToList(); } catch { return new List<Task>(); } } 
        /// <summary>
        /// The most restrictive multi-value form scans both lists per task. A null list throws only
        /// if some task reaches that test, and the catch then returns an empty list.
        /// </summary>
        static List<Task> MTDL_Month_MI_MWF(string xPhaseID, string xMonth, List<string> xLstItemId9, List<string> xLstWFID36) { try { MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID); if (x == null) { x = new MultiTask(xPhaseID); mLst.Add(x); } return x.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && xLstWFID36.Contains(p.xWFID9)).ToList(); } catch { return new List<Task>(); } }
        static List<Task> MTDL_Month_MI_AllWF(string xPhaseID, string xMonth, List<string> xLstItemId9) { try { MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID); if (x == null) { x = new MultiTask(xPhaseID); mLst.Add(x); } return x.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && xLstItemId9.Contains(p.xItemID.Substring(0, 9))).ToList(); } catch { return new List<Task>(); } } 
        /// <summary>
        /// Ignores the item ID and keeps every task in the month whose xWFID9 equals xWFID.
        /// </summary>
        static List<Task> MTDL_Month_AllI_SWF(string xPhaseID, string xMonth, string xWFID) { try { MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID); if (x == null) { x = new MultiTask(xPhaseID); mLst.Add(x); } return x.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xWFID9 == xWFID).ToList(); } catch { return new List<Task>(); } } 
        static List<Task> MTDL_Month_AllI_MWF(string xPhaseID, string xMonth, List<string> xLstWFID36) { try { MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID); if (x == null) { x = new MultiTask(xPhaseID); mLst.Add(x); } return x.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && xLstWFID36.Contains(p.xWFID9)).ToList(); } catch { return new List<Task>(); } } 
        /// <summary>
        /// Returns every task of the phase whose xDateFrom starts with xMonth, whatever its item or
        /// xWFID9.
        /// </summary>
        static List<Task> MTDL_Month_AllI_AllWF(string xPhaseID, string xMonth) { try { MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID); if (x == null) { x = new MultiTask(xPhaseID); mLst.Add(x); } return x.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth).ToList(); } catch { return new List<Task>(); } } 
        /// <summary>
        /// Takes a full date and derives the month key from its first six characters, so for an
        /// eight-character xDate the last two are ignored. An xDate shorter than six characters
        /// throws before the phase lookup, so no entry is added to mLst.
        /// </summary>
        static List<Task> MTDL_Month_LinOrNonLin(string xPhaseID, string xDate, string xLinOrNonLin) { try { string xMonth = xDate.Substring(0, 6); MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID); if (x == null) { x = new MultiTask(xPhaseID); mLst.Add(x); } return x.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xItemID.Substring(0, 1) == xLinOrNonLin).ToList(); } catch { return new List<Task>(); } }
        /// <summary>
        /// Derives the month the same way as MTDL_Month_LinOrNonLin but without the item-character
        /// test. It returns what MTDL_Month_AllI_AllWF returns for xDate's six-character prefix.
        /// </summary>
        static List<Task> MTDL_Month_Phase(string xPhaseID, string xDate) { try { string xMonth = xDate.Substring(0, 6); MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID); if (x == null) { x = new MultiTask(xPhaseID); mLst.Add(x); } return x.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth).ToList(); } catch { return new List<Task>(); } }
        /// <summary>
        /// Month counterpart of MTDL_Day_AllPhase, with the same "101" exclusion and the same
        /// all-or-nothing catch. xMonth is compared as given, not trimmed from a longer date.
        /// </summary>
        static List<Task> MTDL_Month_AllPhase(string xMonth) { try { List<Task> xLst = new List<Task>(); for (int i = 0; i < mLst.Count; i++) { if (mLst[i].xPhaseID.Substring(0, 3) != "101") xLst.AddRange(mLst[i].xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth)); } return xLst; } catch { return new List<Task>(); } } 

        /// <summary>
        /// Matches xSTId and xID together and ignores dates. The result can hold several tasks if
        /// more than one in the phase shares that pair.
        /// </summary>
        static List<Task> MTDL_STID9_Single(string xPhaseID, string xID, string xSTID9) { try { MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID); if (x == null) { x = new MultiTask(xPhaseID); mLst.Add(x); } return x.xLstTask.FindAll(p => p.xSTId == xSTID9 && p.xID == xID).ToList(); } catch { return new List<Task>(); } }

        /// <summary>
        /// The xSTId readers ignore xDateFrom entirely. The xSTId test comes first, so the item and
        /// xWFID9 checks, and their Substring calls, run only on tasks already matching xSTID9.
        /// </summary>
        static List<Task> MTDL_STID9_SI_SWF(string xPhaseID, string xItemID9, string xWFID, string xSTID9) { try { MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID); if (x == null) { x = new MultiTask(xPhaseID); mLst.Add(x); } return x.xLstTask.FindAll(p => p.xSTId == xSTID9 && p.xItemID.Substring(0, 9) == xItemID9 && p.xWFID9 == xWFID).ToList(); } catch { return new List<Task>(); } } 
        static List<Task> MTDL_STID9_SI_MWF(string xPhaseID, string xItemID9, List<string> xLstWFID, string xSTID9) { try { MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID); if (x == null) { x = new MultiTask(xPhaseID); mLst.Add(x); } return x.xLstTask.FindAll(p => p.xSTId == xSTID9 && p.xItemID.Substring(0, 9) == xItemID9 && xLstWFID.Contains(p.xWFID9)).ToList(); } catch { return new List<Task>(); } } 
        static List<Task> MTDL_STID9_SI_AllWF(string xPhaseID, string xItemID9, string xSTID9) { try { MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID); if (x == null) { x = new MultiTask(xPhaseID); mLst.Add(x); } return x.xLstTask.FindAll(p => p.xSTId == xSTID9 && p.xItemID.Substring(0, 9) == xItemID9).ToList(); } catch { return new List<Task>(); } } 
        static List<Task> MTDL_STID9_MI_SWF(string xPhaseID, List<string> xLstItemID9, string xWFID, string xSTID9) { try { MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID); if (x == null) { x = new MultiTask(xPhaseID); mLst.Add(x); } return x.xLstTask.FindAll(p => p.xSTId == xSTID9 && xLstItemID9.Contains(p.xItemID.Substring(0, 9)) && p.xWFID9 == xWFID).ToList(); } catch { return new List<Task>(); } } 
        static List<Task> MTDL_STID9_MI_MWF(string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID, string xSTID9) { try { MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID); if (x == null) { x = new MultiTask(xPhaseID); mLst.Add(x); } return x.xLstTask.FindAll(p => p.xSTId == xSTID9 && xLstItemID9.Contains(p.xItemID.Substring(0, 9)) && xLstWFID.Contains(p.xWFID9)).ToList(); } catch { return new List<Task>(); } } 
        /// <summary>
        /// Keeps tasks with xSTID9 whose nine-character item prefix is in xLstItemID9, with no
        /// xWFID9 restriction.
        /// </summary>
        static List<Task> MTDL_STID9_MI_AllWF(string xPhaseID, List<string> xLstItemID9, string xSTID9) { try { MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID); if (x == null) { x = new MultiTask(xPhaseID); mLst.Add(x); } return x.xLstTask.FindAll(p => p.xSTId == xSTID9 && xLstItemID9.Contains(p.xItemID.Substring(0, 9))).ToList(); } catch { return new List<Task>(); } } 
        static List<Task> MTDL_STID9_AllI_SWF(string xPhaseID, string xWFID, string xSTID9) { try { MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID); if (x == null) { x = new MultiTask(xPhaseID); mLst.Add(x); } return x.xLstTask.FindAll(p => p.xSTId == xSTID9 && p.xWFID9 == xWFID).ToList(); } catch { return new List<Task>(); } } 
        static List<Task> MTDL_STID9_AllI_MWF(string xPhaseID, List<string> xLstWFID, string xSTID9) { try { MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID); if (x == null) { x = new MultiTask(xPhaseID); mLst.Add(x); } return x.xLstTask.FindAll(p => p.xSTId == xSTID9 && xLstWFID.Contains(p.xWFID9)).ToList(); } catch { return new List<Task>(); } } 
        /// <summary>
        /// Same filter as MTDL_STID9_Phase. Both return every task of the phase that carries
        /// xSTID9.
        /// </summary>
        static List<Task> MTDL_STID9_AllI_AllWF(string xPhaseID, string xSTID9) { try { MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID); if (x == null) { x = new MultiTask(xPhaseID); mLst.Add(x); } return x.xLstTask.FindAll(p => p.xSTId == xSTID9).ToList(); } catch { return new List<Task>(); } } 
        static List<Task> MTDL_STID9_Phase(string xPhaseID, string xSTID9) { try { MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID); if (x == null) { x = new MultiTask(xPhaseID); mLst.Add(x); } return x.xLstTask.FindAll(p => p.xSTId == xSTID9).ToList(); } catch { return new List<Task>(); } } 

        /// <summary>
        /// Combines an exact day, xSTId, the item prefix and xWFID9. The day check runs first, so
        /// only tasks on xDate reach the later tests.
        /// </summary>
        static List<Task> MTDL_Day_STID9_SI_SWF(string xPhaseID, string xItemID9, string xWFID, string xDate, string xSTID9) { try { MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID); if (x == null) { x = new MultiTask(xPhaseID); mLst.Add(x); } return x.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xSTId == xSTID9 && p.xItemID.Substring(0, 9) == xItemID9 && p.xWFID9 == xWFID).ToList(); } catch { return new List<Task>(); } }
        /// <summary>
        /// Same as the method above, except any xWFID9 found in xLstWFID is accepted.
        /// </summary>
        static List<Task> MTDL_Day_STID9_SI_MWF(string xPhaseID, string xItemID9, List<string> xLstWFID, string xDate, string xSTID9) { try { MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID); if (x == null) { x = new MultiTask(xPhaseID); mLst.Add(x); } return x.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xSTId == xSTID9 && p.xItemID.Substring(0, 9) == xItemID9 && xLstWFID.Contains(p.xWFID9)).ToList(); } catch { return new List<Task>(); } }
    }
}
