/*
 * Static in-memory lists of small record types hold working data shared across calls, such as link
 * triples, chainage-to-X lookups, report quantities, date ranges, points and chainage spans. Each
 * holder class exposes a public static list plus helpers that add, clear, look up or copy entries,
 * so all callers share one list per type. TempRpts can also save its list to a file and load it
 * back. TempRptLens turns task chainage ranges into merged spans whose dates cover the whole span
 * and whose quantities are summed.
 */
using System.Collections.Generic;
using CQBClasses;

namespace DaldaDex
{
    [System.Serializable]
    public class Temp1
    {
        public string xLinkID;
        public string xParentID;
        public string xChildID;

        public Temp1()
        {
        }

        public Temp1(string xLinkID, string xParentID, string xChildID)
        {
            this.xLinkID = xLinkID;
            this.xParentID = xParentID;
            this.xChildID = xChildID;
        }
    }

    public class Temp1s
    {
        public static List<Temp1> mLst = new List<Temp1>();

        public static void xAdd(string xLinkID, string xParentID, string xChildID)
        {
            var local = new Temp1
            {
                xLinkID = xLinkID,
                xParentID = xParentID,
                xChildID = xChildID
            };
            mLst.Add(local);
        }

        public static void xCopyTemp2ToTemp1()
        {
            // Entries with a non-empty parent ID are removed and those with an empty parent are
            // kept, then every Temp2 entry is appended; for example, parents "" and "A" plus two
            // Temp2 rows leave three entries.
            mLst.RemoveAll(p => p.xParentID.Length > 0);
            if (Temp2s.mLst.Count == 0)
                return;
            for (var i = 0; i < Temp2s.mLst.Count; i++)
                xAdd(Temp2s.mLst[i].xLinkID, Temp2s.mLst[i].xParentID, Temp2s.mLst[i].xChildID);
        }
    }

    public class Temp2
    {
        public string xLinkID;
        public string xParentID;
        public string xChildID;

        public Temp2()
        {
        }

        public Temp2(string xLinkID, string xParentID, string xChildID)
        {
            this.xLinkID = xLinkID;
            this.xParentID = xParentID;
            this.xChildID = xChildID;
        }
    }

    public class Temp2s
    {
        public static List<Temp2> mLst = new List<Temp2>();

        public static void xAdd(string xLinkID, string xParentID, string xChildID)
        {
            var local = new Temp2
            {
                xLinkID = xLinkID,
                xParentID = xParentID,
                xChildID = xChildID
            };
            mLst.Add(local);
        }
    }

    public class TempDraw
    {
        public double xCH;
        public double xX;

        public TempDraw()
        {
        }

        public TempDraw(double xCH, double xX)
        {
            this.xCH = xCH;
            this.xX = xX;
        }
    }

    public class TempDraws
    {
        public static List<TempDraw> mLst = new List<TempDraw>();

        public static void xDeleteAll()
        {
            mLst.Clear();
        }

        public static void xAdd(double xCH, double xX)
        {
            // The match is on exact double equality of xCH, so a repeated chainage keeps its first
            // X and the new X is dropped.
            if (mLst.Exists(p => p.xCH == xCH))
                return;
            mLst.Add(new TempDraw
            {
                xCH = xCH,
                xX = xX
            });
        }

        public static double xGetXFromCH(double xCH)
        {
            var index = mLst.FindIndex(p => p.xCH == xCH);
            // -9999.0 is the not-found result, so callers must test for it rather than for zero.
            return index == -1 ? -9999.0 : mLst[index].xX;
        }
    }

    public class TempRpt
    {
        public string xDate;
        public string xResID;
        public double xQty;

        public TempRpt()
        {
        }

        public TempRpt(string xDate, string xResID, double xQty)
        {
            this.xDate = xDate;
            this.xResID = xResID;
            this.xQty = xQty;
        }
    }

    public class TempRpts
    {
        private static string mFileName = "TempRpt.cqd";
        public static List<TempRpt> mLst = new List<TempRpt>();

        public static void xBinSerialize() => PTMFunctions.xBinSerialize(mLst, mFileName);

        public static void xBinDeserialize()
        {
            // Whatever was in memory is discarded and the list becomes the one read from
            // mFileName.
            mLst = new List<TempRpt>();
            mLst = PTMFunctions.xBinDeSerialize<TempRpt>(mFileName);
        }

        public static void xDeleteAll()
        {
            mLst.Clear();
        }

        public static void xAdd(string xDate, string xResID, double xQty)
        {
            // Only one entry per date and resource is kept. A repeat of the same date and
            // resource is silently ignored.
            if (mLst.Exists(p => p.xDate == xDate && p.xResID == xResID))
                return;
            mLst.Add(new TempRpt
            {
                xDate = xDate,
                xResID = xResID,
                xQty = xQty
            });
        }

        public static double xGetQty(string xDate, string xResID)
        {
            // The list is reloaded from the file on every lookup, so entries added with xAdd but
            // not yet saved with xBinSerialize are lost here and are not found.
            xBinDeserialize();
            var index = mLst.FindIndex(p => p.xDate == xDate && p.xResID == xResID);
            return index == -1 ? 0.0 : mLst[index].xQty;
        }
    }

    public class Temp5Rpt
    {
        public string xResID;
        public string xFrom;
        public string xTo;
        public double xQty;

        public Temp5Rpt()
        {
        }

        public Temp5Rpt(string xResID, string xFrom, string xTo, double xQty)
        {
            this.xResID = xResID;
            this.xFrom = xFrom;
            this.xTo = xTo;
            this.xQty = xQty;
        }
    }

    public class TempRptDate
    {
        public int xYear;
        public int xMonth;
        public int xWeek;
        public int xSDate;
        public int xEDate;

        public TempRptDate()
        {
        }

        public TempRptDate(int xYear, int xMonth, int xWeek, int xSDate, int xEDate)
        {
            this.xYear = xYear;
            this.xMonth = xMonth;
            this.xWeek = xWeek;
            this.xSDate = xSDate;
            this.xEDate = xEDate;
        }
    }

    public class TempRptDates
    {
        public static List<TempRptDate> mLst = new List<TempRptDate>();

        public static void xDeleteAll()
        {
            mLst.Clear();
        }

        public static void xAdd(int xYear, int xMonth, int xWeek, int xSDate, int xEDate)
        {
            var local = new TempRptDate
            {
                xYear = xYear,
                xMonth = xMonth,
                xWeek = xWeek,
                xSDate = xSDate,
                xEDate = xEDate
            };
            mLst.Add(local);
        }

        /// <summary>
        /// Returns the shared list itself, so changes made by the caller change mLst.
        /// </summary>
        public static List<TempRptDate> xGetList() => mLst;
    }

    public class TempPoint
    {
        public double X;
        public double Y;
        public short xColor;

        public TempPoint()
        {
        }

        public TempPoint(double X, double Y, short xColor)
        {
            this.X = X;
            this.Y = Y;
            this.xColor = xColor;
        }

        public TempPoint(double X, double Y)
        {
            this.X = X;
            this.Y = Y;
            // With no colour given, the two-argument constructor sets xColor to 6.
            xColor = 6;
        }
    }

    public class TempPointS
    {
        public static List<TempPoint> mLst = new List<TempPoint>();

        public static void xDeleteAll()
        {
            mLst.Clear();
        }

        /// <summary>
        /// Returns the shared list itself, not a copy.
        /// </summary>
        public static List<TempPoint> xGetList() => mLst;
    }

    public class TempRptLen
    {
        public double xCHFrom;
        public double xCHTo;
        public string xDateFrom;
        public string xDateTo;
        public double xQuantity;
    }

    public class TempRptLens
    {
        public static List<TempRptLen> mLst = new List<TempRptLen>();

        public static void xDeleteAll()
        {
            mLst.Clear();
        }

        /// <summary>
        /// The target list is a parameter, so the same helper fills both mLst and the local merge
        /// list in xCalculateLen; each call adds a new object, so the added entry shares nothing
        /// with the caller's variables.
        /// </summary>
        public static void xAdd(
            List<TempRptLen> xLst,
            double xCHFrom,
            double xCHTo,
            string xDateFrom,
            string xDateTo,
            double xQuantity)
        {
            var local1 = new TempRptLen
            {
                xCHFrom = xCHFrom,
                xCHTo = xCHTo,
                xDateFrom = xDateFrom,
                xDateTo = xDateTo,
                xQuantity = xQuantity
            };
            xLst.Add(local1);
        }

        public static void xCopyTaskList(List<Task> xLstTask)
        {
            if (xLstTask.Count == 0)
                return;
            // Task RD From and To become chainage From and To; the order is kept as given and is
            // normalised later by xSortCH.
            for (var i = 0; i < xLstTask.Count; i++)
                xAdd(mLst, xLstTask[i].xRDFrom, xLstTask[i].xRDTo, xLstTask[i].xDateFrom, xLstTask[i].xDateTo,
                    xLstTask[i].xQuantity);
        }

        /// <summary>
        /// Builds merged chainage spans from xLstTask into xLst. Tasks are appended to mLst, which
        /// is not cleared here, so callers clear it first with xDeleteAll. Otherwise earlier
        /// tasks are merged in too.
        /// </summary>
        public static void xCalculateLen(List<Task> xLstTask, out List<TempRptLen> xLst)
        {
            xCopyTaskList(xLstTask);
            xSortCH();
            xLst = new List<TempRptLen>();
            var lstMerged = new List<TempRptLen>();
            var rec = new TempRptLen();
            // Tasks are merged in list order. Worked example: tasks 10→0 (qty 2), 5→20 (qty 3) and
            // 30→40 (qty 1) become 0–10, 5–20 and 30–40. The second overlaps, giving 0–20 with qty
            // 5. The third starts past 20, so 0–20 is written and 30–40 starts a new span.
            for (var i = 0; i < mLst.Count; ++i)
            {
                if (i == 0)
                {
                    // Starting and restarting values come from the normalised mLst[i], so a
                    // task given with From > To starts a span already ascending.
                    rec.xCHFrom = mLst[i].xCHFrom;
                    rec.xCHTo = mLst[i].xCHTo;
                    rec.xDateFrom = mLst[i].xDateFrom;
                    rec.xDateTo = mLst[i].xDateTo;
                    rec.xQuantity = mLst[i].xQuantity;
                }
                else
                {
                    // xSetTaskData changes rec in place and returns that same object when they
                    // overlap, so newRec and rec are one object in that case.
                    var newRec = xSetTaskData(rec, mLst[i], out var notOverlapping);
                    if (notOverlapping)
                    {
                        // Copying rec's fields into a new entry keeps later changes to rec out of
                        // the saved span.
                        xAdd(lstMerged, rec.xCHFrom, rec.xCHTo, rec.xDateFrom, rec.xDateTo, rec.xQuantity);
                        rec.xCHFrom = mLst[i].xCHFrom;
                        rec.xCHTo = mLst[i].xCHTo;
                        rec.xDateFrom = mLst[i].xDateFrom;
                        rec.xDateTo = mLst[i].xDateTo;
                        rec.xQuantity = mLst[i].xQuantity;
                    }
                    else
                    {
                        rec = newRec;
                    }
                }
            }

            // The open span is written after the loop; with an empty mLst the loop never runs and
            // one entry with default values (0, 0, null, null, 0) is still added.
            xAdd(lstMerged, rec.xCHFrom, rec.xCHTo, rec.xDateFrom, rec.xDateTo, rec.xQuantity);
            xLst.AddRange(lstMerged);
        }

        public static void xSortCH()
        {
            // Only From and To within each entry are swapped so that From <= To; the order of
            // entries in the list is unchanged.
            for (var i = 0; i < mLst.Count; i++)
            {
                if (mLst[i].xCHFrom > mLst[i].xCHTo)
                {
                    var num = mLst[i].xCHFrom;
                    mLst[i].xCHFrom = mLst[i].xCHTo;
                    mLst[i].xCHTo = num;
                }
            }
        }

        private static TempRptLen xSetTaskData(TempRptLen xRec, TempRptLen xNewTask, out bool xNotOverlapping)
        {
            var tempRptLen = new TempRptLen();
            xNotOverlapping = false;
            // The new task counts as separate only when it starts beyond the current span's end;
            // the empty record returned then is ignored by the caller.
            if (xNewTask.xCHFrom > xRec.xCHTo && xNewTask.xCHTo > xRec.xCHTo)
            {
                xNotOverlapping = true;
                return tempRptLen;
            }

            // Only the upper end of the span can grow here; xCHFrom keeps the value of the task
            // that opened the span.
            if (xNewTask.xCHTo > xRec.xCHTo)
                xRec.xCHTo = xNewTask.xCHTo;
            // Dates are compared as integers through Convert.ToInt32, so "5" is earlier than "12".
            // A null string converts to 0, and a non-numeric string throws FormatException.
            if (System.Convert.ToInt32(xNewTask.xDateFrom) < System.Convert.ToInt32(xRec.xDateFrom))
                xRec.xDateFrom = xNewTask.xDateFrom;
            if (System.Convert.ToInt32(xNewTask.xDateTo) > System.Convert.ToInt32(xRec.xDateTo))
                xRec.xDateTo = xNewTask.xDateTo;
            // Quantities of all overlapping tasks add up, so the merged span carries their total.
            xRec.xQuantity = xRec.xQuantity + xNewTask.xQuantity;
            return xRec;
        }

        public static List<TempRptLen> xGetList() => mLst;
    }
}
