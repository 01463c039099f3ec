/*
 * Validates, clips, reconciles and imports work-complete records held in the static list mLst,
 * using lookup data from Structures, WorkFronts, Resources, KMs and STWFs. One path cleans mLst
 * against those lookups and uploads what remains; another reads rows from a spreadsheet, validates
 * each one and uploads them for a month. The reconcile methods cut RD intervals of work completes
 * against WFCH ranges, either keeping the covered parts or emitting the uncovered gaps as Task
 * objects. Minor items are trimmed into the gaps between consecutive major work completes. The
 * tree methods colour and expand nodes by what mLst holds for a month, and several methods filter
 * by gCur.WFID3.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using Microsoft.Data.SqlClient;


using DevExpress.Utils;
using DevExpress.Spreadsheet;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using CQBClasses;

namespace DaldaDex
{
    public partial class WorkCompletes
    {
        /// <summary>
        /// Rewrites the sheet as an exception report and prunes mLst in four passes: structure,
        /// work front, item, then KM range. The first three passes write their rejects to the sheet
        /// under a reason text; the KM pass only removes from mLst. Any exception is swallowed, and
        /// UpLoad is then skipped.
        /// </summary>
        public static void xDelGarbage(Worksheet xWS, SqlConnection dbConn)
        {
            try
            {
                xWS.GetUsedRange().Clear();

                // The range spans 19 columns (0 to 18), but only the first 16 get header labels.
                CellRange xCell = xWS.Range.FromLTRB(0, 0, 18, 0);
                xCell[0].Value = "ID";
                xCell[1].Value = "WFID3";
                xCell[2].Value = "ItemID";
                xCell[3].Value = "RDFrom";
                xCell[4].Value = "RDTo";
                xCell[5].Value = "KMtrFrom";
                xCell[6].Value = "KMtrTo";
                xCell[7].Value = "PCComplete";
                xCell[8].Value = "STId";
                xCell[9].Value = "V1";
                xCell[10].Value = "V2";
                xCell[11].Value = "V3";
                xCell[12].Value = "V4";
                xCell[13].Value = "V5";
                xCell[14].Value = "Month";
                xCell[15].Value = "Remark";


                // Downloads come first because every filter below reads Structures, WorkFronts,
                // Resources, KMs or mLst.
                Structures.DownLoadByAln(dbConn);
                WorkFronts.DownLoadAllAln(dbConn);
                Resources.DownLoad(dbConn);
                KMs.DownLoadAll(dbConn);
                BaseCHS.DownLoadAll(dbConn);
                WorkCompletes.DownLoadAll(dbConn);


                // Only entries whose xSTId is exactly 9 characters are checked against the current
                // WFID3's structures; other lengths pass untouched.
                List<string> xLstStr = Structures.GetList(gCur.WFID3).Select(p => p.xId9).ToList();
                List<WorkComplete> Lst = mLst.FindAll(p => p.xSTId.Length == 9 && !xLstStr.Contains(p.xSTId));
                PopInValidWorkComp(xWS, Lst, "Invalid Structure");
                // Uses the same predicate as the FindAll above, so the rows reported and the rows
                // removed are the same set.
                mLst.RemoveAll(p => p.xSTId.Length == 9 && !xLstStr.Contains(p.xSTId));



                Lst = new List<WorkComplete>();
                List<string> xLstWF6 = WorkFronts.xGetList6().Select(p => p.xID).ToList();
                // Only xWFID9 values of exactly 3 characters are checked against the work-front
                // list.
                Lst = mLst.FindAll(p => p.xWFID9.Length == 3 && !xLstWF6.Contains(p.xWFID9));
                PopInValidWorkComp(xWS, Lst, "Invalid WorkFront");
                mLst.RemoveAll(p => p.xWFID9.Length == 3 && !xLstWF6.Contains(p.xWFID9));




                Lst = new List<WorkComplete>();
                List<string> xLstItem9 = Resources.xGetList9or12().Select(p => p.xID).ToList();
                // Only 9-character item IDs are checked against the list from xGetList9or12.
                Lst = mLst.FindAll(p => p.xItemID.Length == 9 && !xLstItem9.Contains(p.xItemID));
                PopInValidWorkComp(xWS, Lst, "Invalid Items");
                mLst.RemoveAll(p => p.xItemID.Length == 9 && !xLstItem9.Contains(p.xItemID));


                for (int i = 0; i < mLst.Count; i++)
                {
                    if (KMs.xCheckKM(gCur.WFID3, mLst[i].xKMtrFrom) == false ||
                                    KMs.xCheckKM(gCur.WFID3, mLst[i].xKMtrTo) == false)
                    {
                        Lst.Add(mLst[i]);
                        // i is decremented after RemoveAt so the element shifted into slot i is
                        // still checked.
                        mLst.RemoveAt(i);
                        i--;
                    }
                }
                // Runs only after every removal from mLst has happened.
                UpLoad(dbConn);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the gaps between consecutive major work completes with minor ones. If there are no
        /// minor records, the major list comes back as is. Otherwise the result holds only minor
        /// pieces. Fewer than two majors gives an empty list, because there are no gaps.
        /// </summary>
        public static List<WorkComplete> xAppendMinorToMajor(string xMonth, string xItemIDMinor, string xWFID9, List<WorkComplete> xLstWCMajor)
        {
            try
            {
                List<WorkComplete> xLstWCMinor = xGetUnRefByMonthItemLin1(xMonth, xItemIDMinor, xWFID9);

                if (xLstWCMinor.Count == 0) { return xLstWCMajor; }

                List<WorkComplete> xLst = new List<WorkComplete>();

                // Each gap runs from major[i-1].xRDTo to major[i].xRDFrom. For majors 0..100 and
                // 150..300, the gap is 100..150.
                for (int i = 1; i < xLstWCMajor.Count; i++)
                {
                    // Each gap gets its own copy of the list, so removals in one gap do not shrink
                    // another gap's list. The WorkComplete objects are shared, though, so RD and
                    // KMtr edits made in one gap carry into later gaps.
                    xLst.AddRange(xAppendMinorToMajor(xLstWCMinor.ToList(), xLstWCMajor[i - 1].xRDTo, xLstWCMajor[i].xRDFrom, xLstWCMajor[i - 1].xKMtrTo, xLstWCMajor[i].xKMtrFrom));
                }
                return xLst;
            }
            catch
            {
                return new List<WorkComplete>();
            }
        }

        /// <summary>
        /// Fits minor records into one gap xWCRD1..xWCRD2. It edits the passed objects in place and
        /// returns those that touch the gap.
        /// </summary>
        public static List<WorkComplete> xAppendMinorToMajor(List<WorkComplete> xLstWCMinor, double xWCRD1, double xWCRD2, string xKMtr1, string xKMtr2)
        {
            List<WorkComplete> xRetLst = new List<WorkComplete>();

            try
            {

                // Drops minors that end before the gap or start after it. An endpoint equal to a
                // gap bound is kept: with gap 100..150, 90..100 stays and 40..90 goes.
                xLstWCMinor.RemoveAll(p => p.xRDTo < xWCRD1);
                xLstWCMinor.RemoveAll(p => p.xRDFrom > xWCRD2);

                //fully overlap
                WorkComplete xWC = xLstWCMinor.Find(p => p.xRDFrom <= xWCRD1 && xWCRD2 <= p.xRDTo);
                // The first minor spanning the whole gap is cut to exactly the gap and takes the
                // gap's KMtr values; it is returned alone. For example, 80..170 becomes 100..150.
                if (xWC != null)
                {
                    xWC.xRDFrom = xWCRD1;
                    xWC.xRDTo = xWCRD2;
                    xWC.xKMtrFrom = xKMtr1;
                    xWC.xKMtrTo = xKMtr2;
                    xRetLst.Add(xWC);

                    return xRetLst;
                }


                // A minor that starts at or before the gap and ends inside it is stretched to the
                // gap end. For example, 80..120 becomes 80..150.
                xWC = xLstWCMinor.Find(p => p.xRDFrom <= xWCRD1 && xWCRD2 > p.xRDTo);
                if (xWC != null)
                {
                    xWC.xRDTo = xWCRD2;
                    xWC.xKMtrTo = xKMtr2;
                    xRetLst.Add(xWC);

                    // Other minors of this same shape are discarded, so only the first one found
                    // gets stretched.
                    xLstWCMinor.RemoveAll(p => p.xRDFrom <= xWCRD1 && xWCRD2 > p.xRDTo);
                }

                // A minor that starts inside the gap and reaches its end is pulled back to the gap
                // start. For example, 120..170 becomes 100..170.
                xWC = xLstWCMinor.Find(p => p.xRDFrom > xWCRD1 && xWCRD2 <= p.xRDTo);
                if (xWC != null)
                {
                    xWC.xRDFrom = xWCRD1;
                    xWC.xKMtrFrom = xKMtr1;
                    xRetLst.Add(xWC);

                    xLstWCMinor.RemoveAll(p => p.xRDFrom > xWCRD1 && xWCRD2 <= p.xRDTo);
                }
                // Whatever is still in the list, such as minors lying wholly inside the gap, is
                // appended after the adjusted ones.
                xRetLst.AddRange(xLstWCMinor);
                return xRetLst;
            }
            catch
            {
                return new List<WorkComplete>();
            }

        }

        public static void xCreateMergeList(string xMonth)
        {
            try
            {
                List<WorkComplete> mLstWCMnth = mLst.FindAll(p => p.xMonth == xMonth).ToList();

                // Stores the xMerge1 result for the month in mLstMerged. If an exception occurs,
                // mLstMerged keeps its previous value.
                mLstMerged = xMerge1(mLstWCMnth).ToList();
            }
            catch
            {
            }
        }

        //non Lin
        public static void xApplyWCNonLin(string xPhaseId, string xMonth)
        {
            try
            {
                // Marks phase tasks complete from this month's work completes, considering only
                // items whose ID starts with "2". Any exception, including a non-numeric date
                // prefix, ends the whole pass silently.
                List<Task> xLstTasks = MultiTasks.DL_Phase(null, xPhaseId);
                List<string> xLstItemId = xLstTasks.FindAll(p => p.xItemID.Substring(0, 1) == "2").Select(p => p.xItemID).Distinct().ToList();

                for (int i = 0; i < xLstItemId.Count; i++)
                {
                    List<WorkComplete> xLstWorkComps = mLst.FindAll(p => p.xItemID == xLstItemId[i] && p.xMonth == xMonth);
                    // A task is kept when the first six characters of xDateFrom, read as a number,
                    // do not exceed xMonth read as a number. For example, a prefix of 5 against
                    // month 7 is kept.
                    List<Task> xLstTasksforItem = xLstTasks.FindAll(p =>
                                                                        p.xItemID == xLstItemId[i] &&
                                                                        Convert.ToDouble(p.xDateFrom.Substring(0, 6)) <=
                                                                        Convert.ToDouble(xMonth));

                    List<string> xLstWFId = xLstTasksforItem.Select(p => p.xWFID9).Distinct().ToList();





                    for (int j = 0; j < xLstWFId.Count; j++)
                    {
                        List<WorkComplete> xLstWC = xLstWorkComps.FindAll(p => p.xWFID9 == xLstWFId[j]).ToList();
                        List<Task> xLstTasksfor1WF = xLstTasksforItem.FindAll(p => p.xWFID9 == xLstWFId[j]);

                        for (int k = 0; k < xLstWC.Count; k++)
                        {
                            // Sets xIsComplete only for tasks whose structure has a work complete
                            // with xPCComplete above zero. Nothing here ever sets it back to
                            // false.
                            xLstTasksfor1WF.FindAll(p => p.xSTId == xLstWC[k].xSTId && xLstWC[k].xPCComplete > 0).ForEach(p => p.xIsComplete = true);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clips merged work completes to the WFCH ranges of the same three-character work-front
        /// prefix and returns the clipped pieces as new objects. The list is assigned before the
        /// try, so on an exception the caller gets false along with the pieces built so far.
        /// </summary>
        public static bool xReConWorkComplete(List<WorkComplete> xLstMergedWC, List<WFCH>xLstMergedWFCH, out List<WorkComplete> xRetLst)
        {
            xRetLst = new List<WorkComplete>();
            try
            {
                xLstMergedWC = xLstMergedWC.OrderBy(p => p.xRDFrom).ToList();

                List<string> xWFID3WC = xLstMergedWC.Select(p => p.xWFID9.Substring(0, 3)).Distinct().ToList();

                List<string> xTemp = xLstMergedWFCH.Select(p => p.xWFID3).Distinct().ToList();
                // Only prefixes present in both inputs are processed; the others produce nothing.
                List<string> xLstWFID3 = xTemp.FindAll(p => xWFID3WC.Contains(p)).Distinct().ToList();

                for (int i = 0; i < xLstWFID3.Count; i++)
                {
                    List<WorkComplete> xLstArrangedWC = xLstMergedWC.FindAll(p => xLstWFID3[i] == p.xWFID9.Substring(0,3));
                    List<WFCH> xLstMergedWFCH1 = xLstMergedWFCH.FindAll(p => xLstWFID3[i] == p.xWFID3);


                    for (int j = 0; j < xLstMergedWFCH1.Count; j++)
                    {
                        List<WorkComplete> xLstWC = xLstArrangedWC.ToList();
                        // Keeps work completes overlapping the range, including those that only
                        // touch an endpoint. With range 100..200, both 50..100 and 200..250
                        // remain.
                        xLstWC.RemoveAll(p => p.xRDTo < xLstMergedWFCH1[j].RDFrom || p.xRDFrom > xLstMergedWFCH1[j].RDTo);

                        for (int k = 0; k < xLstWC.Count; k++)
                        { 
                            // The cases are tested in order, so a work complete exactly equal to
                            // the range takes this first branch and keeps its own values.
                            if(xLstMergedWFCH1[j].RDFrom <= xLstWC[k].xRDFrom && xLstWC[k].xRDTo <= xLstMergedWFCH1[j].RDTo)
                            {
                                xRetLst.Add(new WorkComplete(xLstWC[k].xWFID9, xLstWC[k].xItemID, xLstWC[k].xRDFrom, xLstWC[k].xRDTo, xLstWC[k].xKMtrFrom, xLstWC[k].xKMtrTo));
                            }
                            else if (xLstMergedWFCH1[j].RDFrom >= xLstWC[k].xRDFrom && xLstWC[k].xRDTo >= xLstMergedWFCH1[j].RDTo)
                            {
                                // The work complete covers the range, so the piece is the range
                                // itself with the WFCH KMtr values. For example, 50..250 against
                                // 100..200 gives 100..200.
                                xRetLst.Add(new WorkComplete(xLstWC[k].xWFID9, xLstWC[k].xItemID, xLstMergedWFCH1[j].RDFrom, xLstMergedWFCH1[j].RDTo, xLstMergedWFCH1[j].KMtrFrom, xLstMergedWFCH1[j].KMtrTo));

                            }
                            else if (xLstMergedWFCH1[j].RDFrom >= xLstWC[k].xRDFrom && xLstWC[k].xRDTo <= xLstMergedWFCH1[j].RDTo)
                            {
                                // The work complete starts at or before the range and ends inside
                                // it. For example, 50..150 against 100..200 gives 100..150, with
                                // KMtrFrom from WFCH and KMtrTo from the work complete.
                                xRetLst.Add(new WorkComplete(xLstWC[k].xWFID9, xLstWC[k].xItemID, xLstMergedWFCH1[j].RDFrom, xLstWC[k].xRDTo, xLstMergedWFCH1[j].KMtrFrom, xLstWC[k].xKMtrTo));
                            }
                            else if (xLstMergedWFCH1[j].RDFrom <= xLstWC[k].xRDFrom && xLstWC[k].xRDTo >= xLstMergedWFCH1[j].RDTo)
                            {
                                // The work complete starts inside the range and runs past it. For
                                // example, 150..250 gives 150..200, with the WFCH end KMtr.
                                xRetLst.Add(new WorkComplete(xLstWC[k].xWFID9, xLstWC[k].xItemID, xLstWC[k].xRDFrom, xLstMergedWFCH1[j].RDTo, xLstWC[k].xKMtrFrom, xLstMergedWFCH1[j].KMtrTo));
                            }
                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds Task records for the parts of each WFCH range that no work complete covers. A
        /// range with no overlapping work complete yields no task at all. Each task takes its item
        /// and work front from the work complete next to its gap.
        /// </summary>
        public static bool xReConWIP(List<WorkComplete> xLst_WC, List<WFCH> xLst_WFCH, out List<Task> xRetLst)
        {
            xRetLst = new List<Task>();
            try
            {

                List<string> xWFWorkComp = xLst_WC.Select(p => p.xWFID9.Substring(0, 3)).Distinct().ToList();

                List<string> xAllWF = xLst_WFCH.Select(p => p.xWFID3).Distinct().ToList();
                List<string> xLstWF3 = xAllWF.FindAll(p => xWFWorkComp.Contains(p));

                for(int i=0;i< xLstWF3.Count;i++)
                {
                    List<WorkComplete> xLst_WC1 = xLst_WC.FindAll(p => p.xWFID9.Substring(0, 3) == xLstWF3[i]);
                    List<WFCH> xLst_WFCH1 = xLst_WFCH.FindAll(p => p.xWFID3 == xLstWF3[i]).OrderBy(p=>p.RDFrom).ToList();

                    for (int j = 0; j < xLst_WFCH1.Count; j++)
                    {
                        List<WorkComplete> xLstWCWF = xLst_WC1.ToList();
                        // Touching endpoints count as no overlap here. A second filter also drops
                        // entries whose KMtr string equals the range's opposite KMtr.
                        xLstWCWF.RemoveAll(p => p.xRDTo <= xLst_WFCH1[j].RDFrom || p.xRDFrom >= xLst_WFCH1[j].RDTo);
                        xLstWCWF.RemoveAll(p => p.xKMtrFrom == xLst_WFCH1[j].KMtrTo || p.xKMtrTo == xLst_WFCH1[j].KMtrFrom);
                        xLstWCWF =xLstWCWF.OrderBy(p => p.xRDFrom).ToList();

                        if (xLstWCWF.Count > 0)
                        {
                            // This is the leading gap. With range 0..100 and work completes 10..30
                            // and 50..70, it gives 0..10.
                            if (xLstWCWF[0].xRDFrom > xLst_WFCH1[j].RDFrom)
                            {
                                Task xTH = new Task();
                                xTH.xRDFrom = xLst_WFCH1[j].RDFrom;
                                xTH.xKMtrFrom = xLst_WFCH1[j].KMtrFrom;
                                xTH.xRDTo = xLstWCWF[0].xRDFrom;
                                xTH.xKMtrTo = xLstWCWF[0].xKMtrFrom;
                                xTH.xItemID = xLstWCWF[0].xItemID;
                                xTH.xWFID9 = xLstWCWF[0].xWFID9;
                                xRetLst.Add(xTH);
                            }
                            // Each gap runs from the previous end to the next start. In the same
                            // example, it gives 30..50.
                            for (int k = 1; k < xLstWCWF.Count; k++)
                            {
                                Task xTH = new Task();
                                xTH.xRDFrom = xLstWCWF[k-1].xRDTo;
                                xTH.xKMtrFrom = xLstWCWF[k-1].xKMtrTo;
                                xTH.xRDTo = xLstWCWF[k].xRDFrom;
                                xTH.xKMtrTo = xLstWCWF[k].xKMtrFrom;
                                xTH.xItemID = xLstWCWF[k].xItemID;
                                xTH.xWFID9 = xLstWCWF[k].xWFID9;
                                xRetLst.Add(xTH);
                            }
                            xLstWCWF.Reverse();
                            // After Reverse, index 0 is the entry with the latest start. In the
                            // example, its end 70 is below 100, so the trailing task is 70..100.
                            if (xLstWCWF[0].xRDTo < xLst_WFCH1[j].RDTo)
                            {
                                Task xTH = new Task();
                                xTH.xRDFrom = xLstWCWF[0].xRDTo;
                                xTH.xKMtrFrom = xLstWCWF[0].xKMtrTo;
                                xTH.xRDTo = xLst_WFCH1[j].RDTo;
                                xTH.xKMtrTo = xLst_WFCH1[j].KMtrTo;
                                xTH.xItemID = xLstWCWF[0].xItemID;
                                xTH.xWFID9 = xLstWCWF[0].xWFID9;
                                xRetLst.Add(xTH);
                            }
                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static void GenStripChart(string xMonth, string xItemId, string xWFSS6Name, bool xOpen)
        {
        }
        /// <summary>
        /// Colours each top-level node blue when mLst has an entry whose month equals the node
        /// name, whose work front is gCur.WFID3, and whose item ID starts with xFlagLinOrNonLin.
        /// Otherwise the node is coloured black.
        /// </summary>
        public static void xHighliteTV(TreeView TV, string xFlagLinOrNonLin)
        {
            try
            {
                foreach (TreeNode xNode in TV.Nodes)
                {
                    // Substring throws on a work-front ID shorter than 3 characters. The catch
                    // then stops the loop, and the remaining nodes keep their old colour.
                    if (mLst.FindAll(p => p.xMonth == xNode.Name & p.xWFID9.Substring(0, 3) == gCur.WFID3 && p.xItemID.Substring(0, 1) == xFlagLinOrNonLin).Count > 0)
                    {
                        xNode.ForeColor = Color.Blue;
                    }
                    else
                    {
                        xNode.ForeColor = Color.Black;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Walks a three-level tree in which second-level names are compared with xWFID9 and
        /// third-level names with xItemID. Leaf nodes matching a work complete for the month turn
        /// blue, and their parents are expanded.
        /// </summary>
        public static void xHighliteItemsTV(TreeView TV, string xMonth)
        {

            try
            {
                foreach (TreeNode xNode0 in TV.Nodes)
                {
                    // Everything is collapsed first, so afterwards only branches containing a
                    // match are left expanded.
                    xNode0.Collapse();

                    foreach (TreeNode xNode6 in xNode0.Nodes)
                    {
                        xNode6.Collapse();
                        foreach (TreeNode xNode9 in xNode6.Nodes)
                        {
                            if (mLst.Exists(p => p.xMonth == xMonth && p.xWFID9 == xNode6.Name && p.xItemID == xNode9.Name) == true)
                            {
                                xNode0.Expand();
                                xNode6.Expand();
                                xNode9.ForeColor = Color.Blue;
                            }
                            else
                            {
                                xNode9.ForeColor = Color.Black;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Imports one month's non-linear work completes from the active sheet. The columns are
        /// work front name, resource name, structure name and percent complete. The first invalid
        /// row shows a message and returns false before anything is uploaded, so a bad row blocks
        /// the whole import.
        /// </summary>
        public static bool ReadFile_VerFormat(SqlConnection DBConn, DevExpress.XtraSpreadsheet.SpreadsheetControl SPSC, string xMonth)
        {
            try
            {
                List<WorkComplete> xLstWorkComps = new List<WorkComplete>();
                int xRowCount_Used11 = SPSC.ActiveWorksheet.GetUsedRange().RowCount;
                // IDs are allocated from xGetNewID_NonLin and incremented before each row is
                // added, so the first row gets that value plus one.
                int xId = xGetNewID_NonLin();

                // Row 0 is skipped as the header. The message line numbers add one to j to give
                // one-based sheet rows.
                for (int j = 1; j <= xRowCount_Used11; j++)
                {
                    var xRow = SPSC.ActiveWorksheet.Rows[j];
                    WorkFront xWorkFront = new WorkFront();
                    // Rows with an empty first column are skipped without any error.
                    if (xRow[0].Value.ToString().Trim() == "")  { continue; }
                    if (WorkFronts.xGetByName(xRow[0].Value.ToString().Trim(), out xWorkFront) == false)
                    {
                        MessageBox.Show("Invalid WF : " + xRow[0].Value.ToString().Trim() + " : LineNo : " + (j + 1).ToString());
                        return false;
                    }

                    Resource xResource = new Resource();
                    if (Resources.xGetByName(xRow[1].Value.ToString().Trim(), out xResource) == false)
                    {
                        MessageBox.Show("Invalid Resource : " + xRow[1].Value.ToString().Trim() + " : LineNo : " + (j + 1).ToString());
                        return false;
                    }

                    Structure xStructure = new Structure();
                    // The structure name is looked up within the first three characters of the
                    // work front's ID.
                    if (Structures.GetByName(xWorkFront.xID.Substring(0,3), xRow[2].Value.ToString().Trim(), out xStructure) == false)
                    {
                        MessageBox.Show("Invalid Structure : " + xRow[2].Value.ToString().Trim() + " : LineNo : " + (j + 1).ToString());
                        return false;
                    }

                    double xPCCompele = 0;
                    // If the cell does not parse as a number, xPCCompele stays 0 and the row is
                    // still imported.
                    double.TryParse(xRow[3].Value.ToString().Trim(), out xPCCompele);

                    // The row is accepted only if STWFs confirms this structure, work front and
                    // resource combination.
                    if (STWFs.xCheckSTForWFAndItem(xStructure.xId9, xWorkFront.xID, xResource.xID) == false)
                    {
                        MessageBox.Show("Invalid Structure , Resource , WF Combination  : LineNo : " + (j + 1).ToString());
                        return false;
                    }
                    else
                    {
                        // Both KMtr fields take the structure's single xKMtr, and the RD bounds
                        // take xRD0From and xRD0To.
                        xId += 1;
                        xLstWorkComps.Add(new WorkComplete(xId.ToString(), xWorkFront.xID, xResource.xID,
                                                        xStructure.xKMtr, xStructure.xKMtr, xStructure.xRD0From, xStructure.xRD0To, xStructure.xId9,
                                                        "", xPCCompele, xMonth));
                    }
                }
                // Uploads all collected rows for the month in one call, with "2" as the item
                // category.
                WorkCompletes.UpLoad_Month(DBConn, "2", xMonth, xLstWorkComps);
                return true;
            }
            catch
            {
                return false;
            }
        }


    }
}
