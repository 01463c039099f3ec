/*
 * Keeps the project's planned tasks in one static list, mLst, and builds, links, edits, splits,
 * merges, imports, exports and displays them. Linear tasks are built per chainage span of a work
 * front and item, with minor items tied to their major item. Non-linear tasks are built per
 * structure, with default links between items at the same chainage. End days come from quantity
 * over rate of execution or a fixed duration, cut at the project's last working day. Many editing
 * methods first write mLst to an XML snapshot, change tasks in memory, then call
 * CalTaskDates.xReCalculatePhase1 and reload the snapshot if that fails; results go to the
 * database through MultiTasks and to trees, grids and worksheets filtered by the selection held in
 * gCur.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using System.Windows.Forms;
using System.Linq;
using DevExpress.Spreadsheet;
using System.IO;
using System.Text;
using System.Drawing;
using System.Data.Common;
using DevExpress.Utils;
using CQBClasses;

namespace DaldaDex

{
    public class TasksP
    {
        /// <summary>
        /// Snapshot file, named without a folder, so it is resolved against the process's current
        /// directory. xXMLSerialize writes mLst here before an edit and xXMLDeserialize reads it
        /// back when recalculation fails. Every such pair shares this one file, so each new
        /// snapshot replaces the one before it.
        /// </summary>
        private static string mFileName = "DetailedPlan.XML";
        internal static void xXMLSerialize() => PTMFunctions.xXMLSerialize<CQBClasses.Task>(mLst, mFileName);
        /// <summary>
        /// Restores mLst from the snapshot file. Editing methods call it after
        /// CalTaskDates.xReCalculatePhase1 fails, which undoes every change made since the last
        /// xXMLSerialize.
        /// </summary>
        public static void xXMLDeserialize()
        {
            try
            {
                // mLst is reset before the read. If the read throws, for a missing or unreadable
                // file, the plan in memory ends up empty rather than keeping the edited tasks.
                mLst = new List<CQBClasses.Task>();
                mLst = PTMFunctions.xXMLDeSerialize<CQBClasses.Task>(mFileName);
            }
            catch
            {
            }
        }
        private static string mPhId;
        /// <summary>
        /// The shared store of tasks for all phases and work fronts; nearly every method here reads
        /// or changes it. Task IDs are numeric strings, which xGetNewID relies on. Links live
        /// inside the tasks: xParents holds a task's predecessor links and xTChildren its successor
        /// links, and one LinkTask object may sit in both lists.
        /// </summary>
        private static List<CQBClasses.Task> mLst = new List<CQBClasses.Task>();
        /// <summary>
        /// Setting the phase also selects it in gCur when the two differ, so screens that read
        /// gCur.PhSelID follow it. The getter returns only the stored value.
        /// </summary>
        public static string PhID
        {
            get { return mPhId; }
            set
            {
                mPhId = value;
                if (gCur.PhSelID != mPhId)
                    gCur.PhSelID = mPhId;
            }
        }
        /// <summary>
        /// Rebuilds the linear tasks of one work front. Each chainage span of the work front gets
        /// one task per major item and one per minor item of that major. Every task starts at the
        /// project start, working day 1, and ends where its duration runs out. Minor tasks receive
        /// one link to their major task, and major tasks get none. The new tasks carry the ID of
        /// the work front record found for xWFID9, and they replace in one step, at the end, all
        /// tasks of xWFID9 in any phase.
        /// </summary>
        public static void Task_Create_Lin_WF9(string xPhID, string xWFID9)
        {
            try
            {
                // Project end as a working-day number; xCalculateDates cuts every end day below at
                // this value.
                int xPrjEndWD = CalenderDays.xGetPrjEndWD();
                List<CQBClasses.Task> pLstInsert = new List<CQBClasses.Task>();
                // Seed for new IDs. Each task increments it before use, so the first task gets
                // xGetNewID()+1. It is taken before the removal below, so IDs of the tasks about
                // to be removed are not reused in this run.
                int pNewID = xGetNewID();
                // Old tasks go before the work front is looked up. If the lookup fails, or
                // anything throws later, the method returns with them removed and nothing added.
                mLst.RemoveAll(p => p.xWFID9 == xWFID9);
                DrareRel.WorkFront xWF = new DrareRel.WorkFront();
                if (!WorkFronts.xGetByID(xWFID9, out xWF)) 
                    return;
                string xWFID3 = xWF.xID;
                string xWFName3 = xWF.xName;
                string pStartDate = GVar.PTM.Prj.StartDate;
                // Chainage spans and items are read for the work front record's own ID. Each span
                // becomes one row of tasks.
                List<WFCH> xLstWFCH = WFCHs.xGetListByWFId9(xWFID3);
                List<CQBClasses.Resource> xLstItem1 = WFItems.GetLstItemForWFID9(xWFID3);
                // Tags each item as Major, or as a minor by setting xWBSLevel to its major's ID
                // and xLayerLag to its lead/lag; see Set_Major_Minor.
                xLstItem1 = Set_Major_Minor(xLstItem1);

                // Only Major entries drive the loop, and each minor is reached through its major
                // below. Set_Major_Minor also marks items claimed by no major as Major, so those
                // items still get tasks.
                List<CQBClasses.Resource> xLstMajor = xLstItem1.FindAll(p => p.xWBSLevel == "Major");
                // The alignment key is the first three characters of the work front ID. KMs turns
                // chainage strings into running distances (RD) within that alignment.
                string xLink3 = xWFID3.Substring(0, 3);
                for (int i = 0; i < xLstWFCH.Count; i++)
                {
                    double xRD1 = 0;
                    double xRD2 = 0;
                    double xQuantity = 0;
                    int xDateWD1 = 1;
                    string xDateTo = "";
                    double xRateOfExec = 1;
                    string xKM1 = xLstWFCH[i].KMtrFrom;
                    string xKM2 = xLstWFCH[i].KMtrTo;
                    // A span is skipped unless both of its chainage strings resolve to RDs.
                    if (KMs.xGetRD(xLink3, xKM1, out xRD1) && KMs.xGetRD(xLink3, xKM2, out xRD2))
                    {
                        for (int j = 0; j < xLstMajor.Count; j++)
                        {
                            string xItemID1 = xLstMajor[j].xID;
                            CQBClasses.Resource xItem = new CQBClasses.Resource();
                            // An item missing from Resources gets no task and no minor tasks.
                            if (!Resources.xGetByID(xItemID1, out xItem)) 
                                continue;
                            ItemQuantitys.xCalculateQty(xWFID9, xItem, xRD1, xRD2, out xQuantity);
                            // Quantity over rate gives the end working day. For example, 250 units
                            // at 40 per day make 7 days, so the task runs from working day 1 to 7
                            // unless that passes the project end.
                            xCalculateDates(xPrjEndWD, xItem, xQuantity, out xDateTo, out xDateWD1, out xRateOfExec);
                            pNewID++;
                            CQBClasses.Task xTask1 = xCreateSingle(pNewID, xPhID, xWFID3, xItem.xID, pStartDate, xDateTo,
                                1, xDateWD1, xKM1, xKM2, xRD1, xRD2, xQuantity, xRateOfExec, "-9999", xItem.xFixedDuration, 0, 0, new List<CQBClasses.LinkTask>());
                            xTask1.xMajor = true;
                            pLstInsert.Add(xTask1);
                            // The major's end day is kept here, before the minor loop overwrites
                            // xDateWD1 with each minor's end day.
                            Int16 pEndWD = Convert.ToInt16(xDateWD1);
                            List<CQBClasses.Resource> xLstMinor = xLstItem1.FindAll(p=>p.xWBSLevel == xItem.xID);
                            for (int k = 0; k < xLstMinor.Count; k++)
                            {
                                // xItem is reused for the minor item and replaces the major in
                                // that variable; xTask1 still refers to the major task.
                                if (!Resources.xGetByID(xLstMinor[k].xID, out xItem)) continue;
                                ItemQuantitys.xCalculateQty(xWFID9, xItem, xRD1, xRD2, out xQuantity);
                                xCalculateDates(xPrjEndWD, xItem, xQuantity, out xDateTo, out xDateWD1, out xRateOfExec);
                                // Every task here starts on day 1, so this value is the minor
                                // task's end working day.
                                Int16 pStartWD = Convert.ToInt16(xDateWD1);
                                List<LinkTask> pLstLinks = new List<LinkTask>();
                                pNewID++;
                                // With all starts on day 1, only the ends differ. If the major
                                // ends later than the minor, say day 12 against day 8, the minor
                                // is tied End-End; otherwise, as with day 8 against day 12, it is
                                // tied Start-Start. The lag is the minor's xLayerLag and the link
                                // ID is 101, the first ID in a task's link list.
                                if (pEndWD > pStartWD)
                                    pLstLinks.Add(new LinkTask(101, pNewID.ToString(), xTask1.xID, "End-End", xLstMinor[k].xLayerLag, 'R'));
                                else
                                    pLstLinks.Add(new LinkTask(101, pNewID.ToString(), xTask1.xID, "Start-Start", xLstMinor[k].xLayerLag, 'R'));
                                // Minor tasks are created with their link already in xParents. The
                                // major task's xTChildren is not updated here.
                                var xTa2 = xCreateSingle(pNewID, xPhID, xWFID3, xItem.xID, pStartDate, xDateTo,
                                1, xDateWD1, xKM1, xKM2, xRD1, xRD2, xQuantity, xRateOfExec, "-9999", xItem.xFixedDuration, 0,0, pLstLinks);
                                xTa2.xMajor = false;
                                pLstInsert.Add(xTa2);
                            }
                        }
                    }
                }
                // New tasks reach mLst only here. If an exception occurs earlier, the tasks built
                // so far are discarded by the catch.
                mLst.AddRange(pLstInsert);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Next free task ID: one more than the largest numeric ID in mLst, so gaps left by
        /// deletions are not refilled. With no tasks, the first ID is the current phase ID followed
        /// by 101; a phase ID of 7, for example, gives 7101. Returns 0 when any ID is not numeric
        /// or does not fit an int.
        /// </summary>
        public static int xGetNewID()
        {
            try
            {
                if (mLst.Count == 0)
                    return Convert.ToInt32(gCur.PhID0 + "101");
                return mLst.Max(p => Convert.ToInt32(p.xID)) + 1;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Sorts a work front's items using the major-minor table under key 102. Listed majors are
        /// marked Major, their minors found in the list are tagged with the major's ID and
        /// lead/lag, and every remaining item is marked Major on its own. Works on new Resource
        /// objects built from the inputs. Returns majors, then minors, then the stand-alone items.
        /// On an exception it returns an empty list, so the caller builds no tasks.
        /// </summary>
        private static List<CQBClasses.Resource> Set_Major_Minor(List<CQBClasses.Resource> xLstItem1)
        {
            List<CQBClasses.Resource> xWBSLst = new List<CQBClasses.Resource>();
            foreach (var xT in xLstItem1)
                xWBSLst.Add(new CQBClasses.Resource(xT));
            List<CQBClasses.Resource> xLstRet = new List<CQBClasses.Resource>();
            try
            {
                List<string> xLst9 = ItemMajorMinors.xGetAllMajorID("102", "1");
                List<CQBClasses.Resource> xLstMajorWBS = new List<CQBClasses.Resource>();
                foreach (var xT in xWBSLst)
                {
                    if (xLst9.Contains(xT.xID))
                    {
                        xT.xWBSLevel = "Major";
                        xLstMajorWBS.Add(xT);
                    }
                }
                // Majors leave the working list, so the items left can only be minors or
                // stand-alone items.
                xWBSLst.RemoveAll(p => p.xWBSLevel == "Major");
                List<CQBClasses.Resource> xLstMinorAll = new List<CQBClasses.Resource>();
                for (int i = 0; i < xLstMajorWBS.Count; i++)
                {
                    List<CQBClasses.ItemMajorMinor> xLstMinor = ItemMajorMinors.xGetListMinorByMajorItemID("102", xLstMajorWBS[i].xID);
                    List<string> xLstMinorIDs = xLstMinor.Select(p => p.xItemIDMinor).ToList();
                    // Only minors that are in this work front's item list get tagged. Minors that
                    // the table names but the list lacks are ignored.
                    List<CQBClasses.Resource> xLstMinor1 = xWBSLst.FindAll(p => xLstMinorIDs.Contains(p.xID));
                    foreach (var xT in xLstMinor1)
                    {
                        xT.xWBSLevel = xLstMajorWBS[i].xID;
                        // The lead/lag comes from the table row that links this minor to this
                        // major. A value that does not convert to a 16-bit integer sends the
                        // method to its catch, which returns an empty list.
                        xT.xLayerLag = Convert.ToInt16(xLstMinor.Find(p => p.xItemIDMinor == xT.xID).xLeadLag);
                    }
                    xLstMinorAll.AddRange(xLstMinor1);
                }

                // Every item claimed as a minor by any major leaves the working list; what remains
                // was claimed by no major.
                xWBSLst.RemoveAll(p => xLstMinorAll.Select(q => q.xID).Contains(p.xID));
                // Unclaimed items become majors of their own so they still get tasks, with no link
                // to another task.
                foreach (var xT in xWBSLst)
                    xT.xWBSLevel = "Major";
                xLstRet.AddRange(xLstMajorWBS);
                xLstRet.AddRange(xLstMinorAll);
                xLstRet.AddRange(xWBSLst);
                return xLstRet;
            }
            catch
            {
                return new List<Resource>();
            }
        }
        /// <summary>
        /// Works out a task's end working day for a task that starts on day 1. A fixed duration is
        /// used as it is; otherwise quantity over rate is rounded up, with at least 1 day, and a
        /// rate of zero or below counts as 1. If the end passes the project end, or has no calendar
        /// date, the task is cut at the project end and its rate becomes quantity over the
        /// project's working days, rounded to 2 places. Returns false only when something throws,
        /// giving rate 1, day 1 and an empty date.
        /// </summary>
        public static bool xCalculateDates(int xPrjEndWD, CQBClasses.Resource xItem, double xQty, out string xDateTo, out int xWDTo, out double xROE)
        {
            try
            {
                double xNoOfWD = xItem.xFixedDuration;
                double xDur = 1;
                xROE = xItem.xRateExec;
                if(xROE <= 0)
                    xROE = 1;
                if (xNoOfWD == 0)
                {
                    // For example, 250 units at 40 per day give 6.25, rounded up to 7. A quantity
                    // of 0 gives 0, which is raised to 1 below.
                    xDur = xQty / xROE;
                    xDur = Math.Ceiling(xDur);
                    if (xDur == 0)
                        xDur = 1;
                }
                else
                    xDur = xNoOfWD;
                // The duration is already a whole number here, from Math.Ceiling or the Int16
                // fixed duration, so the conversion does not change it.
                xWDTo = Convert.ToInt32(xDur);
                if (xWDTo > xPrjEndWD || !CalenderDays.xGetDateFromWD(xWDTo, out xDateTo))
                {
                    xWDTo = xPrjEndWD;
                    xDateTo = GVar.PTM.Prj.EndDate;
                    // For example, 250 units cut to a 5-day project run at 50 per day; the end
                    // date becomes the project's end date string.
                    xROE = Math.Round(Convert.ToDouble(xQty) / xPrjEndWD, 2);
                }
                return true;
            }
            catch
            {
                xROE = 1;
                xWDTo = 1;
                xDateTo = "";
                return false;
            }
        }
        /// <summary>
        /// Builds a chainage-span task without adding it to mLst. Direction is 1 when RD rises from
        /// start to end and -1 when it falls. It is 0 for a task tied to a structure, that is, when
        /// xSTId is not -9999. The link list passed in is assigned as the task's xParents, and
        /// xTChildren starts empty. On an exception it returns a blank Task rather than null.
        /// </summary>
        public static CQBClasses.Task xCreateSingle(int xNewID, string xPhaseID, string xWFID9, string xItemID, string xDateFrom, string xDateTo, int xWDFrom, int xWDTo, string xCHFrom, string xCHTo, double xRDFrom, double xRDTo, double xQuantity, double xRateOfExec, string xSTId,
            Int16 xFixedDuration, double xW, double xD, List<CQBClasses.LinkTask> xLstLinks)
        {
            try
            {
                CQBClasses.Task xTask = new CQBClasses.Task();
                int pDir = 1;
                if (xRDFrom > xRDTo) pDir = -1;
                if (xSTId != "-9999")
                    pDir = 0;
                xTask.xID = xNewID.ToString();
                xTask.xPhaseID = xPhaseID;
                xTask.xWFID9 = xWFID9;
                xTask.xCompositionName = "Default";
                xTask.xItemID = xItemID;
                xTask.xDateFrom = xDateFrom;
                xTask.xDateTo = xDateTo;
                xTask.xWDFrom = xWDFrom;
                xTask.xWDTo = xWDTo;
                xTask.xKMtrFrom = xCHFrom;
                xTask.xKMtrTo = xCHTo;
                xTask.xRDFrom = xRDFrom;
                xTask.xRDTo = xRDTo;
                xTask.xDir = pDir;
                // Quantity is rounded to 2 decimals here. xCreateSTTask, by contrast, stores its
                // quantity as given.
                xTask.xQuantity = Math.Round(xQuantity,2);
                if (xLstLinks.Count > 0)
                    xTask.xParents = xLstLinks;
                else
                    xTask.xParents = xLstLinks;
                xTask.xTChildren = new List<CQBClasses.LinkTask>();
                xTask.xRateOfExec = xRateOfExec;
                xTask.xW = xW;  xTask.xD = xD;
                // -9999 marks actual dates not yet recorded; xUpDate_ActualStart and
                // xUpDate_ActualEnd fill these fields.
                xTask.xADateFrom = -9999; xTask.xADateTo = -9999;
                xTask.xActive = true;
                xTask.xSTId = xSTId;
                xTask.xFixedDuration = xFixedDuration;
                return xTask;
            }
            catch
            {
                return new CQBClasses.Task();
            }
        }
        /// <summary>
        /// Rebuilds the linear tasks of every alignment. For each alignment-level work front, every
        /// child work front of type 1 is rebuilt by Task_Create_Lin_WF9. Only a phase whose ID
        /// starts with 101 is accepted. gCur.WFID3 is set to each alignment in turn and keeps the
        /// last one. Returns true once the loop ends, even when single work fronts fail inside
        /// Task_Create_Lin_WF9, which reports nothing.
        /// </summary>
        public static bool Task_Create_Lin_All(string xPhID)
        {
            try
            {
                GVar.ErrorLog.Clear();
                if (xPhID.Substring(0, 3) != "101")
                {
                    MessageBox.Show("Current Phase Is Not a Planning Phase.");
                    return false;
                }
                CalenderDays.xGetPrjEndWD();
                List<DrareRel.WorkFront> xLstWF3 = WorkFronts.xGetList3();
                for (int k = 0; k < xLstWF3.Count; k++)
                {
                    gCur.WFID3 = xLstWF3[k].xID;
                    List<DrareRel.WorkFront> xLstWF9 = WorkFronts.xGetList9By3(gCur.WFID3);
                    // Type 1 work fronts take linear tasks; CreateTask_NonLin_All handles type 2.
                    xLstWF9 = xLstWF9.FindAll(p => p.xType == 1);
                    List<string> xLstWF3_9 = xLstWF9.Select(p => p.xID).ToList();
                    for (int i = 0; i < xLstWF3_9.Count; i++)
                        Task_Create_Lin_WF9(xPhID, xLstWF3_9[i]);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Does what Task_Create_Lin_All does, but only for the alignment in gCur.WFID3 and with
        /// the phase in gCur.PhID0. There is no planning-phase check here.
        /// </summary>
        public static bool Task_Create_Lin_Aln()
        {
            try
            {
                GVar.ErrorLog.Clear();
                int xPrjEndWD = CalenderDays.xGetPrjEndWD();
                List<DrareRel.WorkFront> xLstWF3 = WorkFronts.xGetList3();
                List<DrareRel.WorkFront> xLstWF9 = WorkFronts.xGetList9By3(gCur.WFID3);
                xLstWF9 = xLstWF9.FindAll(p => p.xType == 1);
                List<string> xLstWF3_9 = xLstWF9.Select(p => p.xID).ToList();
                for (int i = 0; i < xLstWF3_9.Count; i++)
                    Task_Create_Lin_WF9(gCur.PhID0, xLstWF3_9[i]);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Rebuilds the structure tasks of every type 2 work front under every alignment through
        /// Task_Create_NonLin_WFID9, leaving gCur.WFID3 at the last alignment. No phase check is
        /// made.
        /// </summary>
        public static bool CreateTask_NonLin_All(string xPhID)
        {
            try
            {
                List<DrareRel.WorkFront> xLstWF3 = WorkFronts.xGetList3();
                for (int k = 0; k < xLstWF3.Count; k++)
                {
                    gCur.WFID3 = xLstWF3[k].xID;
                    List<DrareRel.WorkFront> xLstWF9 = WorkFronts.xGetList9By3(gCur.WFID3);
                    xLstWF9 = xLstWF9.FindAll(p => p.xType == 2);
                    List<string> xLstWF3_9 = xLstWF9.Select(p => p.xID).ToList();
                    for (int i = 0; i < xLstWF3_9.Count; i++)
                        Task_Create_NonLin_WFID9(xPhID, xLstWF3_9[i]);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Structure tasks for the type 2 work fronts of the current alignment only, in phase
        /// gCur.PhID0.
        /// </summary>
        public static bool CreateTask_NonLin_Aln()
        {
            try
            {
                List<DrareRel.WorkFront> xLstWF9 = WorkFronts.xGetList9By3(gCur.WFID3);
                xLstWF9 = xLstWF9.FindAll(p => p.xType == 2);
                List<string> xLstWF3_9 = xLstWF9.Select(p => p.xID).ToList();
                for (int i = 0; i < xLstWF3_9.Count; i++)
                    Task_Create_NonLin_WFID9(gCur.PhID0, xLstWF3_9[i]);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Rebuilds the structure tasks of one work front in one phase. For each item of the work
        /// front and each structure on it, it makes one point task at the structure's chainage,
        /// starting at the project start. The quantity is the sum of the structure-quantity rows
        /// for that item and structure. Default links between items at the same chainage are added
        /// next, and the surviving tasks enter mLst together at the end.
        /// </summary>
        public static void Task_Create_NonLin_WFID9(string xPhID, string xWFID9)
        {
            // IDs are taken with a post-increment below, so the first task gets xGetNewID()
            // itself. The linear builder, by contrast, starts one higher.
            int pNewID = xGetNewID();
            try
            {
                // Only this phase's tasks of the work front are removed. Task_Create_Lin_WF9, by
                // contrast, removes a work front's tasks across all phases.
                mLst.RemoveAll(p => p.xPhaseID == xPhID && p.xWFID9 == xWFID9);

                int xPrjEndWD = CalenderDays.xGetPrjEndWD();
                List<DrareRel.WFItem> xLstWFItem = WFItems.GetListByWFID9(xWFID9);
                List<CQBClasses.StQuant> xLstStQty = StQuants.GetListForWFID9(xWFID9);
                List<DrareRel.STWF> xLstSTWF = STWFs.xGetListByWFID9(xWFID9);
                List<CQBClasses.StFD> xLstStFD = StFDs.GetListByWFID9(xWFID9);

                List<CQBClasses.Task> pLstInsert = new List<CQBClasses.Task>();
                for (int j = 0; j < xLstWFItem.Count; j++)
                {
                    CQBClasses.Resource xItem = new CQBClasses.Resource();
                    if (!Resources.xGetByID(xLstWFItem[j].ItemId, out xItem)) continue;
                    List<CQBClasses.StQuant> xLstSQF = new List<CQBClasses.StQuant>();
                    // A summary item collects the rows of its sub-items, whose 12-character IDs
                    // start with the 9-character item ID. For example, item 123456789 gathers rows
                    // 123456789001 and 123456789002. Any other item takes only the rows with its
                    // own ID.
                    if (xItem.xSumActivity)
                        xLstSQF = xLstStQty.FindAll(p => (p.xItemId9Or12.Length == 12) && (p.xItemId9Or12.Substring(0, 9) == xItem.xID));
                    else
                        xLstSQF = xLstStQty.FindAll(p => p.xItemId9Or12 == xItem.xID);
                    List<CQBClasses.StFD> xLstSTFD = xLstStFD.FindAll(p => p.xItemId == xItem.xID);
                    for (int k = 0; k < xLstSTWF.Count; k++)
                    {
                        DrareRel.Structure xStr = new DrareRel.Structure();
                        if (!Structures.GetByID(xLstSTWF[k].xSTID9, out xStr)) continue;
                        double pRDStr = xStr.xRD0From;
                        string pKMStr = xStr.xKMtr;
                        string pStartDate = GVar.PTM.Prj.StartDate;
                        // Rows are narrowed to this structure; with no rows the quantity is 0.
                        List<CQBClasses.StQuant> xLstFil = xLstSQF.FindAll(p => p.xStId9 == xStr.xId9);
                        double pQty = xLstFil.Sum(p => p.xQuant);
                        double pROE = xItem.xRateExec;
                        int pWD = 1;
                        int pFd = 0;
                        CQBClasses.StFD xStFD = xLstSTFD.Find(p => p.xStId9 == xStr.xId9);
                        // Duration order of preference: first a non-zero duration set for this
                        // structure and item, then the item's fixed duration, then quantity over
                        // rate rounded up. For example, 35 units at 10 per day make 4 days. pFd
                        // records the fixed duration that applied and stays 0 when the duration
                        // came from the rate.
                        if (xStFD == null || xStFD.xDuration == 0)
                        {
                            if (xItem.xFixedDuration > 0)
                            {
                                pWD = xItem.xFixedDuration;
                                pFd = pWD;
                            }
                            else
                            {
                                // With a rate of 0 or less, the duration stays at its initial 1
                                // day.
                                if (pROE > 0)
                                    pWD = Convert.ToInt16(Math.Ceiling(pQty / pROE));
                            }
                        }
                        else
                        {
                            pFd = xStFD.xDuration;
                            pWD = xStFD.xDuration;
                        }
                        // Rounding up a quantity of 0 gives 0, and this floor makes every
                        // structure task last at least one day.
                        if (pWD < 1)
                            pWD = 1;
                        string pDateTo = "";
                        Int32 pDW = Convert.ToInt16(pWD);
                        // Same cut as in xCalculateDates: a task that ends beyond the project end,
                        // or on a day without a calendar date, ends at the project end, and its
                        // rate is spread over the whole project.
                        if (pDW > xPrjEndWD || !CalenderDays.xGetDateFromWD(pDW, out pDateTo))
                        {
                            pDW = xPrjEndWD;
                            pDateTo = GVar.PTM.Prj.EndDate;
                            pROE = Math.Round(pQty / xPrjEndWD, 2);
                        }
                        var xTask = xCreateSTTask(pNewID++, xPhID, xWFID9, xItem.xID, pStartDate, pDateTo,
                            1, pDW, pKMStr, pRDStr, pQty, pROE, pFd, xStr.xId9);
                        pLstInsert.Add(xTask);
                    }
                }
                // This call also strips pLstInsert of tasks whose item ID does not start with 2,
                // because it edits the list it is given. Only those tasks reach mLst.
                Links_Create_NonLin_Default(pLstInsert);
                mLst.AddRange(pLstInsert);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Adds default links among structure tasks at the same chainage. Tasks whose item ID does
        /// not start with 2 are first removed from the list passed in, which changes the caller's
        /// list. Each task's xParents is cleared. Then, for every default link of its item, each
        /// task at the same chainage with the link's parent item becomes a parent, through one
        /// LinkTask object added to both the child's xParents and the parent's xTChildren.
        /// </summary>
        private static void Links_Create_NonLin_Default(List<CQBClasses.Task> xLstWFID9Tasks)
        {
            try
            {
                xLstWFID9Tasks.RemoveAll(p => p.xItemID.Substring(0, 1) != "2");
                // Structure tasks start and end at one chainage, so grouping by start chainage
                // gathers the tasks placed at the same point.
                List<string> xStKMFrom = xLstWFID9Tasks.Select(p => p.xKMtrFrom).Distinct().ToList();
                for (int j = 0; j < xStKMFrom.Count; j++)
                {
                    List<CQBClasses.Task> xLstKM = xLstWFID9Tasks.FindAll(p => p.xKMtrFrom == xStKMFrom[j]);
                    for (int i = 0; i < xLstKM.Count; i++)
                    {
                        xLstKM[i].xParents.Clear();
                        List<CQBClasses.STDefaultLink> xLstLinks = STDefaultLinks.GetLinksForItemID(xLstKM[i].xItemID);
                        // Link IDs restart at 101 for each child task, which keeps them unique
                        // within one task's xParents, the list where link IDs are searched.
                        short xParentID = 101;
                        for (int k = 0; k < xLstLinks.Count; k++)
                        {
                            // Several tasks of the parent item at this chainage each become a
                            // parent of the task, with the link's style and lag.
                            List<CQBClasses.Task> pTasks = xLstKM.FindAll(p => p.xItemID == xLstLinks[k].xItemID9P);
                            for (int l = 0; l < pTasks.Count; l++)
                            {
                                CQBClasses.LinkTask linkTask = new CQBClasses.LinkTask(xParentID++, xLstKM[i].xID, pTasks[l].xID,
                                xLstLinks[k].xStyle, xLstLinks[k].xLag, 'S');
                                xLstKM[i].xParents.Add(linkTask);
                                pTasks[l].xTChildren.Add(linkTask);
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
        /// Builds a point task for a structure. Its start and end chainage are both the structure's
        /// chainage, its start and end RD are both the structure's RD, and its direction is 0. The
        /// fixed duration is stored as given: 0 when the duration came from the rate. Links start
        /// empty, and Links_Create_NonLin_Default fills them. Returns null on an exception, whereas
        /// xCreateSingle returns a blank Task.
        /// </summary>
        public static CQBClasses.Task xCreateSTTask(int xNewID, string xPhaseID, string xWFID9, string xItemID, string xDateFrom, string xDateTo, int xWDFrom, int xWDTo, string xCH, double xRDFrom, double xQuantity, double xRateOfExec, int FixedDuration, string xSTId)
        {
            try
            {
                CQBClasses.Task xTask = new CQBClasses.Task();
                int pDir = -0;
                xTask.xID = xNewID.ToString();
                xTask.xPhaseID = xPhaseID;
                xTask.xWFID9 = xWFID9;
                xTask.xCompositionName = "Default";
                xTask.xItemID = xItemID;
                xTask.xDateFrom = xDateFrom;
                xTask.xDateTo = xDateTo;
                xTask.xWDFrom = xWDFrom;
                xTask.xWDTo = xWDTo;
                xTask.xKMtrFrom = xCH;
                xTask.xKMtrTo = xCH;
                xTask.xRDFrom = xRDFrom;
                xTask.xRDTo = xRDFrom;
                xTask.xDir = pDir;
                xTask.xQuantity = xQuantity;
                xTask.xFixedDuration = Convert.ToInt16(FixedDuration);
                xTask.xParents = new List<CQBClasses.LinkTask>();
                xTask.xTChildren = new List<CQBClasses.LinkTask>();
                xTask.xRateOfExec = xRateOfExec;
                xTask.xADateFrom = -9999; xTask.xADateTo = -9999;
                xTask.xActive = true;
                xTask.xSTId = xSTId;
                return xTask;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Deletes the link shown by the selected child node in the tree built by
        /// xPopTVTaskLink2FromToCH, where top nodes are named by task ID and their children by
        /// parent task ID. The user is asked to confirm before the selection is checked. After the
        /// deletion the tree is rebuilt and the task's node is expanded again.
        /// </summary>
        public static void xDeleteTaskLinkClick(SqlConnection DBConn, TreeView xTV, Label lblParam, ListBox lstStyle, TextBox txtDelay)
        {
            try
            {
                if (MessageBox.Show("Selected Link will be deleted. Are you sure ?", GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
                if (xTV.SelectedNode == null)
                {
                    MessageBox.Show("Please select the Child item", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (xTV.SelectedNode.Level == 0)
                {
                    MessageBox.Show("Please select the Child item", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                string xTaskID = xTV.SelectedNode.Parent.Name;
                string xPTaskID = xTV.SelectedNode.Name;
                // Removes the link in the database first and then from the task in memory.
                xDeleteTaskLink1(DBConn, xTaskID, xPTaskID);
                // Rebuilding clears every node, so the task node is found again by its name to
                // expand it.
                xPopTVTaskLink2FromToCH(xTV);
                xTV.Nodes[xTaskID].Expand();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Deletes every link from xPTaskID on task xTaskID, both in the database for phase
        /// gCur.PhID and in the child's xParents. The parent task's xTChildren is left as it is.
        /// Nothing happens when the child is not in mLst.
        /// </summary>
        public static void xDeleteTaskLink1(SqlConnection DBConn, string xTaskID, string xPTaskID)
        {
            try
            {
                int i = mLst.FindIndex(p => p.xID == xTaskID);
                if (i != -1)
                {
                    MultiTasks.Del_Links_TaskIDAndPTaskID(DBConn, gCur.PhID, xTaskID, xPTaskID);
                    mLst[i].xParents.RemoveAll(p => p.xParentTaskID == xPTaskID);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Memory-only deletion. It clears the child's links from xPTaskID and, on the parent task,
        /// removes the xTChildren entries whose xParentTaskID equals xTaskID. If either task is
        /// missing, the other is still handled.
        /// </summary>
        public static void xDeleteTaskLink2(string xTaskID, string xPTaskID)
        {
            try
            {
                int i = mLst.FindIndex(p => p.xID == xTaskID);
                if (i != -1)
                    mLst[i].xParents.RemoveAll(p => p.xParentTaskID == xPTaskID);
                int j = mLst.FindIndex(p => p.xID == xPTaskID);
                if (j != -1)
                    mLst[j].xTChildren.RemoveAll(p => p.xParentTaskID == xTaskID);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Clears all predecessor links of one task in memory. Other tasks' xTChildren lists are
        /// not touched and nothing is saved.
        /// </summary>
        public static void xDeleteTaskLinkByTask(string xTaskID)
        {
            try
            {
                int i = mLst.FindIndex(p => p.xID == xTaskID);
                if (i == -1) return;
                mLst[i].xParents.Clear();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Removes all predecessor links of the current item's tasks on the current work front
        /// (gCur.ItemID9, gCur.WFID9), task by task, first in the database for phase gCur.PhID and
        /// then in memory.
        /// </summary>
        public static void xDeleteLinksAll(SqlConnection DBConn)
        {
            try
            {
                List<CQBClasses.Task> xLstTasks = mLst.FindAll(p => p.xWFID9 == gCur.WFID9 && p.xItemID == gCur.ItemID9);
                for (int i = 0; i < xLstTasks.Count; i++)
                {
                    MultiTasks.Del_Links_ID(DBConn, gCur.PhID, xLstTasks[i].xID);
                    xLstTasks[i].xParents.Clear();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Drops non-linear tasks whose structure does not match their item. A task stays when its
        /// item ID starts with 1, or when the first three characters of its item ID and of its
        /// xSTId agree. For example, an item 205… on structure 205… stays, while on structure 310…
        /// it is removed. A too-short ID throws and ends the loop, keeping the removals already
        /// made.
        /// </summary>
        public static void DelInValidStTasksP()
        {
            try
            {
                for (int i = 0; i < mLst.Count; i++)
                {
                    if ((mLst[i].xItemID.Substring(0, 1) != "1") && (mLst[i].xItemID.Substring(0, 3) != mLst[i].xSTId.Substring(0, 3)))
                    {
                        mLst.RemoveAt(i);
                        // Stepping back keeps the index on the task that slid into the freed slot,
                        // so no task is skipped.
                        i--;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Clears predecessor links for a chosen scope, after a snapshot. The scopes are: all
        /// tasks; the current item on the current work front; the current item on all work fronts;
        /// or the selected items (gCur.lstSSItems) on the current work front or on all of them. An
        /// unknown flag clears nothing. With ReCal, the plan is recalculated and, on success,
        /// uploaded for the phase. On failure the snapshot is restored and then replaced by a fresh
        /// load from the database through RefreshAll.
        /// </summary>
        public static void DelLinks(SqlConnection DBConn, string xFlag, bool ReCal)
        {
            try
            {
                xXMLSerialize();
                if (xFlag == "All")
                    mLst.ForEach(p => p.xParents.Clear());
                else if (xFlag == "CurItemCurWF")
                    mLst.FindAll(p => p.xItemID == gCur.ItemID9 && p.xWFID9 == gCur.WFID9).ForEach(p => p.xParents.Clear());
                else if (xFlag == "CurItemSSWF")
                    mLst.FindAll(p => p.xItemID == gCur.ItemID9).ForEach(p => p.xParents.Clear());
                else if (xFlag == "SSItemCurWF")
                    mLst.FindAll(p => gCur.lstSSItems().Contains(p.xItemID) && p.xWFID9 == gCur.WFID9).ForEach(p => p.xParents.Clear());
                else if (xFlag == "SSItemSSWF")
                    mLst.FindAll(p => gCur.lstSSItems().Contains(p.xItemID)).ForEach(p => p.xParents.Clear());
                if (ReCal)
                {
                    if (CalTaskDates.xReCalculatePhase1())
                        UpLoadDB(DBConn);
                    else
                    {
                        xXMLDeserialize();
                        PTMFunctions.ReCalFailMsg();
                        RefreshAll(DBConn);
                    }
                }

            }
            catch
            {
            }
        }
        /// <summary>
        /// Writes a comma-separated file of one item's tasks on the given work fronts: a header,
        /// then, for each work front in list order, one row per task. A row holds the work front's
        /// name, the chainages, the quantity and the stored dates. Any existing file is deleted
        /// first. Values are joined with commas as they are, and any error shows a message naming
        /// the file.
        /// </summary>
        public static void xWriteToFileByItem(string xItemId, List<string> xLstWFId, string xFileName)
        {
            try
            {
                if (File.Exists(xFileName))
                    File.Delete(xFileName);
                string xWF = "";
                StringBuilder SB = new StringBuilder();
                SB.AppendLine("Workfront,CH From, CH To,Quantity,Date From,Date To ");
                Resource xItem = Resources.xGetByID(xItemId);
                for (int i = 0; i < xLstWFId.Count; i++)
                {
                    xWF = WorkFronts.xGetNameFromID(xLstWFId[i]);
                    List<CQBClasses.Task> xLstTasks = mLst.FindAll(p => p.xItemID == xItemId && p.xWFID9 == xLstWFId[i]).ToList();
                    for (int j = 0; j < xLstTasks.Count; j++)
                        SB.AppendLine(xWF + "," + xLstTasks[j].xKMtrFrom + "," + xLstTasks[j].xKMtrTo + "," + xLstTasks[j].xQuantity.ToString() + "," + xLstTasks[j].xDateFrom + "," + xLstTasks[j].xDateTo);
                }
                StreamWriter SW = new StreamWriter(xFileName);
                SW.Write(SB);
                SW.Close();
            }
            catch
            {
                MessageBox.Show("Error Creating File " + Environment.NewLine + xFileName, GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Writes every task in mLst, of all phases, as comma-separated rows in the column order
        /// xReadFile reads: item name, work front name, start and end dates, start and end
        /// chainage, quantity. Tasks whose item or work front name cannot be found are skipped.
        /// </summary>
        public static void xWriteToFileAllPTasks(string xFileName)
        {
            try
            {
                if (File.Exists(xFileName))
                    File.Delete(xFileName);
                string xHeading;
                StringBuilder SB = new StringBuilder();
                xHeading = "Item Name,Workfront,Date From, Date To, CH From, CH To,Quantity";
                SB.Append(xHeading + Environment.NewLine);
                // The old file has already been deleted by this point, so with no tasks no file is
                // left.
                if (mLst.Count == 0)
                    return;
                for (int i = 0; i < mLst.Count; i++)
                {
                    xHeading = "";
                    var xRItem = Resources.xGetByID(mLst[i].xItemID);
                    if (xRItem == null) continue;
                    string xWFName = WorkFronts.xGetNameFromID(mLst[i].xWFID9);
                    if (xWFName == null)
                        continue;
                    xHeading = xRItem.xName + "," + xWFName + "," + mLst[i].xDateFrom + "," + mLst[i].xDateTo + "," + mLst[i].xKMtrFrom + "," + mLst[i].xKMtrTo + "," + mLst[i].xQuantity.ToString();
                    SB.Append(xHeading + Environment.NewLine);
                }
                StreamWriter SW = new StreamWriter(xFileName);
                SW.Write(SB);
                SW.Close();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Imports tasks from a comma-separated file with at least seven fields per row: item name,
        /// work front name, start date, end date, start chainage, end chainage, quantity. A row is
        /// skipped silently when a name is unknown, a date does not convert or is not in the
        /// calendar, a chainage is not on the alignment, or the quantity does not parse. Accepted
        /// rows become tasks of phase gCur.PhID with the item's rate and no links. They are added
        /// to mLst but not uploaded.
        /// </summary>
        public static bool xReadFile(SqlConnection DBConn, string xLinOrNonLin, string xFileName)
        {
            try
            {
                if (!File.Exists(xFileName))
                {
                    MessageBox.Show("File Not Found In" + Environment.NewLine + xFileName);
                    return false;
                }
                // IDs are taken with a post-increment below, so the first imported task gets
                // xGetNewID() itself.
                int pNewID = xGetNewID();
                FileStream FS = new FileStream(xFileName, FileMode.Open, FileAccess.Read);
                StreamReader SR = new StreamReader(FS);
                List<CQBClasses.Task> pLstInsert = new List<CQBClasses.Task>();
                while (!SR.EndOfStream)
                {
                    // Rows are split on every comma, and quotes get no special treatment.
                    string[] pStr = SR.ReadLine().ToString().Trim().Split(',');
                    if (pStr.Length < 7) continue;
                    string WFID3 = "";
                    double pQuantity = 0;
                    var xItem = new CQBClasses.Resource();
                    if (!Resources.xGetByName(pStr[0], out xItem))
                        continue;
                    if (!WorkFronts.xGetIDFromName(pStr[1], out WFID3))
                        continue;
                    string pDateFrom = "";
                    string pDateTo = "";
                    if (!CalenderDays.UserDateToDBDate(pStr[2], out pDateFrom))
                        continue;
                    if (!CalenderDays.UserDateToDBDate(pStr[3], out pDateTo))
                        continue;
                    if (!CalenderDays.xDateExists(pDateFrom))
                        continue;
                    if (!CalenderDays.xDateExists(pDateTo))
                        continue;
                    // Chainages are checked against the alignment given by the first three
                    // characters of the work front ID.
                    if (!KMs.xCheckKM(WFID3.Substring(0, 3), pStr[4]))
                        continue;
                    if (!KMs.xCheckKM(WFID3.Substring(0, 3), pStr[5]))
                        continue;
                    double pCHRDFrom = KMs.xGetRD(WFID3.Substring(0, 3), pStr[4]);
                    double pCHRDTo = KMs.xGetRD(WFID3.Substring(0, 3), pStr[5]);
                    if (!double.TryParse(pStr[6], out pQuantity))
                        continue;
                    List<CQBClasses.LinkTask> xLstLinks1 = new List<CQBClasses.LinkTask>();
                    int pDateWDFrom = 0;
                    int pDateWDTo = 0;
                    // Both dates are turned into working-day numbers with direction 1, the
                    // direction xAssignDates uses for start dates.
                    CalenderDays.xGetWDNoFromDate(pDateFrom, 1, out pDateWDFrom);
                    CalenderDays.xGetWDNoFromDate(pDateTo, 1, out pDateWDTo);
                    pLstInsert.Add(xCreateSingle(pNewID++, gCur.PhID, WFID3, xItem.xID, pDateFrom, pDateTo, pDateWDFrom, pDateWDTo, pStr[4], pStr[5], pCHRDFrom, pCHRDTo,
                        pQuantity, xItem.xRateExec, "-9999", xItem.xFixedDuration, 0, 0, xLstLinks1));
                }
                mLst.AddRange(pLstInsert);
                SR.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Imports tasks from a comma-separated file that gives each task's end date instead of its
        /// start. The fields are item name, work front name, start chainage, end chainage and end
        /// date, then an optional quantity and an optional rate. The start is worked back from the
        /// end by the duration. New tasks go into mLst, are uploaded for phase gCur.PhID, and the
        /// phase is refreshed. Rows with zero quantity or zero rate are dropped, with one message
        /// per kind after the import.
        /// </summary>
        public static bool xReadFileByEndDate(SqlConnection DBConn, string xFileName, bool AddEndDateLink)
        {
            try
            {
                Boolean xZeroRoe = false;
                Boolean xZeroQty = false;
                if (!File.Exists(xFileName))
                {
                    MessageBox.Show("File Not Found In" + Environment.NewLine + xFileName);
                    return false;
                }
                int pNewID = xGetNewID();
                FileStream FS = new FileStream(xFileName, FileMode.Open, FileAccess.Read);
                StreamReader SR = new StreamReader(FS);
                List<CQBClasses.Task> pLstInsert = new List<CQBClasses.Task>();
                while (!SR.EndOfStream)
                {
                    string[] pStr = SR.ReadLine().ToString().Trim().Split(',');
                    if (pStr.Length < 5) continue;
                    string WFID3 = "";
                    double pQuantity = 0;
                    var xRItem = Resources.xGetByName(pStr[0]);
                    if (xRItem == null) continue;
                    if (!WorkFronts.xGetIDFromName(pStr[1], out WFID3)) continue;
                    if (!KMs.xCheckKM(WFID3.Substring(0, 3), pStr[2])) continue;
                    if (!KMs.xCheckKM(WFID3.Substring(0, 3), pStr[3])) continue;
                    double pCHRDFrom = KMs.xGetRD(WFID3.Substring(0, 3), pStr[2]);
                    double pCHRDTo = KMs.xGetRD(WFID3.Substring(0, 3), pStr[3]);
                    string pDateTo = "";
                    int pDateWDTo = 0;
                    if (!CalenderDays.UserDateToDBDate(pStr[4], out pDateTo)) continue;
                    // The end date becomes a working day with direction -1, whereas xReadFile's
                    // dates use direction 1. A row is skipped when this fails or the date is not
                    // in the calendar.
                    if (!CalenderDays.xGetWDNoFromDate(pDateTo, -1, out pDateWDTo)) continue;
                    if (!CalenderDays.xDateExists(pDateTo)) continue;
                    // A missing or unparsable sixth field leaves 0, which triggers the quantity
                    // fallback below.
                    pQuantity = 0;
                    if (pStr.Length > 5)
                        double.TryParse(pStr[5], out pQuantity);
                    // Fallback quantity: for items completed by quantity ('Q'), it comes from the
                    // quantity tables over the chainage range; otherwise it is the length of the
                    // range. For example, RD 1200 to 1450 gives 250.
                    if (pQuantity == 0)
                    {
                        if (xRItem.xCompletionBy == 'Q')
                            ItemQuantitys.xCalCHQtyByRD(WFID3, xRItem.xID, pCHRDFrom, pCHRDTo, out pQuantity);
                        else
                            pQuantity = Math.Abs(pCHRDTo - pCHRDFrom);
                    }
                    if (pQuantity == 0)
                    {
                        xZeroQty = true;
                        continue;
                    }
                    int pDateWDFrom = 1;
                    double pRateOfExec = 0;
                    if (pStr.Length > 6)
                        double.TryParse(pStr[6], out pRateOfExec);
                    // A rate in the file overrides the item's rate; 0 or a missing value falls
                    // back to the item's rate.
                    if (pRateOfExec == 0)
                        pRateOfExec = xRItem.xRateExec;
                    if (pRateOfExec == 0)
                    {
                        xZeroRoe = true;
                        continue;
                    }
                    // Days before the end: the duration rounded up, minus one. For example, 120
                    // units at 25 per day give 4.8, so 5 days, and the start is 4 working days
                    // before the end: end day 30 gives start day 26.
                    pDateWDFrom = Convert.ToInt16(Math.Ceiling(pQuantity / pRateOfExec)) - 1;
                    string pDateFrom = "";
                    int xSD = pDateWDTo - pDateWDFrom;
                    // A start before day 1, or on a day without a date, moves to day 1 and the
                    // project's start date. For example, 120 units ending on day 3 then run at 40
                    // per day.
                    if (xSD < 1 || !CalenderDays.xGetDateFromWD(xSD, out pDateFrom))
                    {
                        xSD = 1;
                        pDateFrom = GVar.PTM.Prj.StartDate;
                        // The rate is recomputed for this task only, over the span from the
                        // project start to the end.
                        pRateOfExec = pQuantity / (pDateWDTo - xSD + 1);
                    }
                    List<CQBClasses.LinkTask> xLstLinks1 = new List<CQBClasses.LinkTask>();
                    // Pre-increment, so the first task gets xGetNewID()+1; pTaskID is this task's
                    // ID for the link lookup below.
                    pNewID++;
                    string pTaskID = pNewID.ToString();

                    pLstInsert.Add(xCreateSingle(pNewID, gCur.PhID, WFID3, xRItem.xID, pDateFrom, pDateTo, xSD, pDateWDTo, pStr[2], pStr[3], pCHRDFrom, pCHRDTo,
                        pQuantity, pRateOfExec, "-9999", xRItem.xFixedDuration, 0, 0, xLstLinks1));
                    // With AddEndDateLink, the task gets a Date-End link carrying its end date,
                    // with link ID 101.
                    if (AddEndDateLink)
                    {
                        int xCIndex = pLstInsert.FindIndex(p => p.xID == pTaskID);
                        if (xCIndex != -1)
                            pLstInsert[xCIndex].xParents.Add(new LinkTask(101, pLstInsert[xCIndex].xID, "Date-End",
                                "-9999", pDateTo));
                    }
                }
                SR.Close();
                mLst.AddRange(pLstInsert);
                // The upload is given only the newly built tasks.
                MultiTasks.UL_Phase(DBConn, gCur.PhID, pLstInsert);
                Tasks.Refresh_Phase(null, gCur.PhID);
                if (xZeroRoe)
                    MessageBox.Show("Some Items Had Zero Rate Of Execution, Hence These Tasks Were By Ignored.");
                if (xZeroQty)
                    MessageBox.Show("Some Tasks Had Zero Resource Quantity, Hence These Tasks Were By Ignored.");
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes the phase's tasks of one work front from memory only; nothing is written to the
        /// database.
        /// </summary>
        public static bool Del_AllI_SWF(string xPhaseID, string xWFID, bool xSer = true)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && p.xWFID9 == xWFID);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes the phase's tasks of one item on one work front from memory only.
        /// </summary>
        public static bool Del_SI_SWF(string xPhaseID, string xItemId9, string xWFID9, bool xSer = true)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && p.xWFID9 == xWFID9 && p.xItemID == xItemId9);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Empties the whole plan in memory for every phase; the database is not touched.
        /// </summary>
        public static bool Del_All()
        {
            try
            {
                mLst.Clear();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes the linear (item ID starting with 1) or non-linear (starting with 2) tasks of
        /// phase gCur.PhID0, in memory and in the database; xLinOrNonLin is that first character.
        /// </summary>
        public static bool Del_Phase(SqlConnection DBConn, string xLinOrNonLin)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == gCur.PhID0 && p.xItemID.Substring(0, 1) == xLinOrNonLin);
                MultiTasks.Del_Plan_LinOrNonLin(DBConn, gCur.PhID0, xLinOrNonLin);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Splits one linear planning task back into the work front's chainage spans that lie
        /// inside its range. Each span becomes a new task built from the original, starting on the
        /// original's start day, with its own quantity and end day. The original is then deleted
        /// and the plan recalculated. Returns false for a task outside a 101 phase or with a
        /// non-linear item, and, after restoring the snapshot, when recalculation fails.
        /// </summary>
        public static bool DeMerge(string xTaskID)
        {
            try
            {
                xXMLSerialize();
                int pNewID = xGetNewID();
                // A missing task leaves xT null, the next line throws, and the method returns
                // false.
                CQBClasses.Task xT = xGetByIDP(xTaskID);
                List<string> xStrLst1 = new List<string>();
                string xWFId9 = xT.xWFID9;
                string xItemID = xT.xItemID;
                if (xT.xPhaseID.Substring(0, 3) != "101" || xItemID.Substring(0, 1) != "1")
                    return false;
                List<DrareRel.WFCH> xLstWFCH = WFCHs.xGetListByAln(gCur.WFID3).FindAll(p => p.xWFId9 == xWFId9);
                CQBClasses.Resource xItem = Resources.xGetByID(xItemID);
                double pCHFrom = xT.xRDFrom;
                double pCHTo = xT.xRDTo;
                // The range is put in rising order so that spans can be tested against it whatever
                // the task's direction.
                if (pCHTo < pCHFrom)
                {
                    double pZ = pCHFrom;
                    pCHFrom = pCHTo;
                    pCHTo = pZ;
                }
                // Only spans lying wholly inside the task survive. For example, a task over RD
                // 0–300 with spans 0–100, 100–200 and 200–350 gives two pieces, because the last
                // span crosses the end.
                xLstWFCH = xLstWFCH.FindAll(p => pCHFrom <= p.RDFrom && p.RDTo <= pCHTo);
                List<CQBClasses.Task> xLstInsert = new List<CQBClasses.Task>();
                for (int i = 0; i < xLstWFCH.Count; i++)
                {
                    double xQuantity = 0;
                    double xFD = xItem.xFixedDuration;
                    int xPrjEndWD = CalenderDays.xGetPrjEndWD();
                    double xROE = xItem.xRateExec;
                    if (xROE <= 0)
                        xROE = 1;
                    if (xFD == 0)
                    {
                        if (xItem.xCompletionBy == 'Q')
                            ItemQuantitys.xCalCHQtyByRD(xWFId9, xItemID, xLstWFCH[i].RDFrom, xLstWFCH[i].RDTo, out xQuantity);
                        else
                            xQuantity = Math.Abs(xLstWFCH[i].RDTo - xLstWFCH[i].RDFrom);
                        if (xQuantity > 0)
                        {
                            xFD = xQuantity / xROE;
                            // Extra days after the start day. For example, 90 units at 20 per day
                            // give 4.5, so 5 days, and the piece ends 4 working days after the
                            // original's start.
                            xFD = Math.Ceiling(xFD) - 1;
                        }
                    }
                    string xDateTo = "";
                    Int32 xWDTo = xT.xWDFrom + Convert.ToInt32(xFD);
                    if (xWDTo > xPrjEndWD || !CalenderDays.xGetDateFromWD(xWDTo, out xDateTo))
                    {
                        xWDTo = xPrjEndWD;
                        xDateTo = GVar.PTM.Prj.EndDate;
                        // When a piece is cut at the project end, its rate is rounded up to a
                        // whole number over the days left from the original start.
                        xROE = Math.Ceiling(xQuantity / (xWDTo - xT.xWDFrom + 1));
                    }
                    // The rate is stored on the original task, which the Task constructor on the
                    // next line uses as its template.
                    xT.xRateOfExec = xROE;
                    CQBClasses.Task xNT = new CQBClasses.Task(xT, pNewID++, xDateTo,  xWDTo, xLstWFCH[i].RDFrom, xLstWFCH[i].RDTo,
                        xLstWFCH[i].KMtrFrom, xLstWFCH[i].KMtrTo, xQuantity);
                    xLstInsert.Add(xNT);
                }
                // The original is removed by ID only after all pieces have been built from it.
                DeleteByID(xT.xPhaseID, xT.xID);
                mLst.AddRange(xLstInsert);
                if (!CalTaskDates.xReCalculatePhase1())
                {
                    PTMFunctions.ReCalFailMsg();
                    xXMLDeserialize();
                    return false;
                }
                return true;
            }
            catch (Exception xEx)
            {
                return false;
            }
        }
        /// <summary>
        /// Checks the item's tasks on the listed work fronts for overlap. When none overlap, it
        /// removes all of them from mLst and returns true; a failed check shows a message and
        /// returns false. xCheckforOverLap turns reversed tasks round in place, and these are the
        /// task objects held in mLst.
        /// </summary>
        public static bool xMergeTasksMulWF(List<string> xLstWF, string xItem, string xCurWF)
        {
            try
            {
                List<CQBClasses.Task> xLstTasks = mLst.FindAll(p => p.xItemID == xItem);
                xLstTasks.RemoveAll(p=> !xLstWF.Contains(p.xWFID9));
                List<CQBClasses.Task> xLstOrdered = xLstTasks.OrderBy(p => p.xRDFrom).ToList();
                List<CQBClasses.Task> xLstProcessed = xLstOrdered.ToList();
                if (!xCheckforOverLap(xLstOrdered))
                    return false;
                mLst.RemoveAll(p => p.xItemID == xItem && xLstWF.Contains(p.xWFID9));
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns false, after a message naming the first clash, when two tasks overlap along the
        /// chainage. Reversed tasks are first turned round in place: their RD ends are swapped and
        /// xDir is set to 1, while the chainage strings are left as they are. Tasks that only touch
        /// do not count as overlapping: 0–100 and 100–250 pass, while 0–100 and 90–200 fail at 90.
        /// </summary>
        private static bool xCheckforOverLap(List<CQBClasses.Task> xLst)
        {
            try
            {
                // Fewer than two tasks cannot overlap.
                if (xLst.Count < 2) return true;
                // OrderBy builds a new list, but its elements are still the caller's task objects.
                xLst = xLst.OrderBy(p=> p.xRDFrom).ToList();
                for (int i = 0; i < xLst.Count; i++)
                {
                    if (xLst[i].xRDFrom > xLst[i].xRDTo)
                    {
                        double pX = xLst[i].xRDFrom;
                        xLst[i].xRDFrom = xLst[i].xRDTo;
                        xLst[i].xRDTo = pX;
                        xLst[i].xDir = 1;
                    }
                }
                for (int i = 1; i < xLst.Count; i++)
                {
                    if (xLst[i].xRDFrom < xLst[i - 1].xRDTo)
                    {
                        MessageBox.Show("Error, OverLap CH : " + xLst[i].xRDFrom.ToString());
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Removes the task with this ID from memory. Links on other tasks that name it as parent
        /// are not removed here.
        /// </summary>
        public static void DeleteByID(string xPhaseID, string xID)
        {
            try
            {
                mLst.RemoveAll(p => p.xID == xID);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Tasks of one phase whose item and work front both appear in the given lists. Exceptions,
        /// for example from a null list, are not caught here.
        /// </summary>
        public static List<CQBClasses.Task> xGetListP_MIMW(string xPhaseID, List<string> xLstItem, List<string> xLstWF)
        {
            return mLst.FindAll(p => p.xPhaseID == xPhaseID && xLstItem.Contains(p.xItemID) && xLstWF.Contains(p.xWFID9));
        }
        /// <summary>
        /// Linear tasks of every phase for the current viewing window. A task qualifies when its
        /// item ID starts with 1, it touches the RD range gCur.RDFrom–gCur.RDTo, and it starts
        /// between gCur.DateFrom and gCur.DateTo inclusive.
        /// </summary>
        public static List<CQBClasses.Task> xGetListLinP()
        {
            try
            {
                // This removes tasks without an item from mLst itself, not only from the result,
                // so the Substring below never meets null.
                mLst.RemoveAll(p => (p.xItemID == null) || (p.xItemID == ""));
                List<CQBClasses.Task> xLstRet = mLst.FindAll(p => p.xItemID.Substring(0, 1) == "1").ToList();
                // A task is dropped only when both of its ends lie before the window or both lie
                // after it, which works for either direction. For window 1000–2000, a task
                // 1500→2500 stays and 500→900 goes. A task ending exactly on the window edge
                // stays.
                xLstRet.RemoveAll(p => p.xRDFrom < gCur.RDFrom && p.xRDTo < gCur.RDFrom);
                xLstRet.RemoveAll(p => p.xRDFrom > gCur.RDTo && p.xRDTo > gCur.RDTo);
                // Dates are compared as numbers, which orders them correctly when they are stored
                // as yyyyMMdd digit strings. A non-numeric date throws, and the result is empty.
                return xLstRet.FindAll(p => (Convert.ToDouble(gCur.DateFrom) <= Convert.ToDouble(p.xDateFrom) && Convert.ToDouble(p.xDateFrom) <= Convert.ToDouble(gCur.DateTo)));
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Non-linear tasks, with item ID starting with 2, of every phase. If any task has no item
        /// ID, the Substring throws and the result is empty.
        /// </summary>
        public static List<CQBClasses.Task> xGetListNonLinP()
        {
            try
            {
                return mLst.FindAll(p => p.xItemID.Substring(0, 1) == "2");
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Tasks of one item across all phases and work fronts: a new list holding the same task
        /// objects.
        /// </summary>
        public static List<CQBClasses.Task> xGetListForItemP(string xItemID)
        {
            try
            {
                return mLst.FindAll(p => p.xItemID == xItemID).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        public static List<CQBClasses.Task> xGetListForMulItemP(List<string> xLstItemIDs)
        {
            try
            {
                return mLst.FindAll(p => xLstItemIDs.Contains(p.xItemID)).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Item ID of a task, or an empty string when the ID is not in mLst; xGetWFIDFromTaskIDP
        /// below does the same for the work front.
        /// </summary>
        public static string xGetItemIDFromTaskIDP(string xTaskID)
        {
            try
            {
                CQBClasses.Task xR = mLst.Find(p => p.xID == xTaskID);
                return xR == null ? "" : xR.xItemID;
            }
            catch
            {
                return "";
            }
        }
        public static string xGetWFIDFromTaskIDP(string xTaskID)
        {
            try
            {
                CQBClasses.Task xR = mLst.Find(p => p.xID == xTaskID);
                return xR == null ? "" : xR.xWFID9;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Finds the first task that matches the work front, the item and both chainage strings
        /// exactly. Order matters: a reversed task is not found with the chainage arguments
        /// swapped. When nothing matches, xRetTask is null and the result is false.
        /// </summary>
        public static bool xGetByParams(string WFId, string ItemID, string KMFrom, string KMTo, out CQBClasses.Task xRetTask)
        {
            xRetTask = new CQBClasses.Task();
            try
            {
                xRetTask = mLst.Find(p => p.xWFID9 == WFId && p.xItemID == ItemID && p.xKMtrFrom == KMFrom && p.xKMtrTo == KMTo);
                if (xRetTask == null) return false;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Chains the given tasks of the current item one after another. Sorted by start chainage,
        /// each task's predecessor links are replaced by a single link of the given style to the
        /// task before it, using the project's default lead/lag; the first task keeps its links.
        /// Tasks of other items are ignored. An ID that is not in mLst throws and returns false,
        /// after the snapshot has been written.
        /// </summary>
        public static bool xAddLinkMulEndStart(List<string> xLstTaskId, string xLinkStyle)
        {
            try
            {
                xXMLSerialize();
                List<CQBClasses.Task> xLstT1 = new List<CQBClasses.Task>();
                for (int i = 0; i < xLstTaskId.Count; i++)
                {
                    CQBClasses.Task xT = mLst.Find(p => p.xID == xLstTaskId[i]);
                    if (xT.xItemID == gCur.ItemID9)
                        xLstT1.Add(xT);
                }
                // Sorting is by the chainage text, not by its numeric value.
                xLstT1 = xLstT1.OrderBy(p => p.xKMtrFrom).ToList();
                for (int i = 1; i < xLstT1.Count; i++)
                {
                    LinkTask xLink = new LinkTask();
                    // Each link becomes the only entry in its task's xParents, so the fixed ID 101
                    // cannot clash.
                    xLink.xID = 101;
                    xLink.xLinkStyle = xLinkStyle;
                    xLink.xParentTaskID = xLstT1[i - 1].xID;
                    xLink.xReqdStartDate = "-9999";
                    xLink.xReqdEndDate = "-9999";
                    xLink.xReqdStartWDNo = 0;
                    xLink.xReqdEndWDNo = 0;
                    xLink.xDelayDays = GVar.PTM.Task.DefaultDayLeadLag;
                    xLink.TaskID = xLstT1[i].xID;
                    xLstT1[i].xParents.Clear();
                    xLstT1[i].xParents.Add(xLink);
                    // The same LinkTask object sits in both lists, so later edits to it show on
                    // both sides.
                    xLstT1[i - 1].xTChildren.Add(xLink);
                }
                if (!CalTaskDates.xReCalculatePhase1())
                {
                    PTMFunctions.ReCalFailMsg();
                    xXMLDeserialize();
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Uploads every task in mLst under phase gCur.PhID0. ToList passes a separate list that
        /// holds the same task objects.
        /// </summary>
        public static bool UpLoadDB(SqlConnection DBConn)
        {
            try
            {
                List<CQBClasses.Task> xLstUL = mLst.ToList();
                MultiTasks.UL_Phase(DBConn, gCur.PhID0, xLstUL);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces mLst with whatever MultiTasks.DL_Phase returns for phase gCur.PhID0, so changes
        /// in memory that were not uploaded are lost.
        /// </summary>
        public static bool RefreshAll(SqlConnection DBConn)
        {
            try
            {
                mLst = MultiTasks.DL_Phase(DBConn, gCur.PhID0);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// The actual start is a number, with -9999 meaning not recorded. A missing task also gives
        /// "-9999", but returns false.
        /// </summary>
        public static bool xGetActualStartDate(string xTaskID, out string xAStartDate)
        {
            CQBClasses.Task xTR = mLst.Find(p => p.xID == xTaskID);
            if (xTR == null)
            {
                xAStartDate = "-9999";
                return false;
            }
            xAStartDate = xTR.xADateFrom.ToString();
            return true;
        }
        /// <summary>
        /// Returns 1 for an unknown task and 0 if the lookup throws; xGetROE below behaves the same
        /// way for the rate.
        /// </summary>
        public static double xGetFixDuration(string xTaskID)
        {
            try
            {
                int i = mLst.FindIndex(p => p.xID == xTaskID);
                if (i == -1)
                    return 1;
                return mLst[i].xFixedDuration;
            }
            catch
            {
                return 0;
            }
        }
        public static double xGetROE(string xTaskID)
        {
            try
            {
                int i = mLst.FindIndex(p => p.xID == xTaskID);
                if (i == -1)
                    return 1;
                return mLst[i].xRateOfExec;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Lists the tasks on the critical path. It starts from the task IDs stored under the
        /// property CriticalTask and walks backward, breadth first, through predecessor links whose
        /// xPerDelayDays is 0, adding each task as it is reached. A task reached by two routes
        /// appears twice. A date link with no delay adds its parent ID -9999, which matches no task
        /// and ends that branch.
        /// </summary>
        public static List<string> xCriticalPath()
        {
            try
            {
                List<string> xLstTasks = new List<string>();
                List<string> xLstRet = CurrPropertys.xGetValueForMultiple("CriticalTask");
                xLstTasks = new List<string>();
                List<string> pNextPredecList = new List<string>();
                pNextPredecList.AddRange(xLstRet);
                while (pNextPredecList.Count != 0)
                {
                    xLstTasks.Add(pNextPredecList[0]);
                    CQBClasses.Task xRTask = xGetByIDP(pNextPredecList[0]);
                    if (xRTask != null && xRTask.xParents != null)
                        pNextPredecList.AddRange(xRTask.xParents.FindAll(p => p.xPerDelayDays == 0).Select(p => p.xParentTaskID).ToList());
                    pNextPredecList.RemoveAt(0);
                }
                return xLstTasks;
            }
            catch
            {
                return new List<string>();
            }
        }
        /// <summary>
        /// Adds one predecessor link to task xCTaskID, after a snapshot. Existing external links
        /// and date links are removed first, all links go when GVar.PTM.DelExLinks is set, and
        /// ValidateLink may ask to remove links that clash with the new style, or cancel.
        /// Date-Start and Date-End links need no parent task; for them xDelayDays carries the
        /// required date as a date number. With RecalAndUL the plan is recalculated and, on
        /// success, uploaded through a new connection; on failure the snapshot is restored. xID
        /// returns the new link ID, or -1 when the link is refused.
        /// </summary>
        public static bool xAddParent(string xCTaskID, string xPTaskID, string xLinkStyle, int xDelayDays, out Int16 xID, char xParentType, bool RecalAndUL)
        {
            xID = -1;
            try
            {
                xXMLSerialize();
                LinkTask xParentRel = new LinkTask();
                CQBClasses.Task xTask = mLst.Find(p => p.xID == xCTaskID);
                if (xTask == null)
                    return false;
                CQBClasses.Task xPTask = mLst.Find(p => p.xID == xPTaskID);
                // A parent task is required unless the style is a date style; a missing parent
                // makes the call return false.
                if (((xLinkStyle != "Date-Start") && (xLinkStyle != "Date-End")) && (xPTask == null))
                    return false;

                xTask.xParents.RemoveAll(p => p.ExtLink);
                // A task therefore holds at most one date link, the newest, and adding any other
                // link here also clears it.
                xTask.xParents.RemoveAll(p => p.xLinkStyle.Substring(0, 4) == "Date");

                if (GVar.PTM.DelExLinks)
                    xTask.xParents.Clear();
                if (!ValidateLink(xTask, xLinkStyle)) // Validate Link
                    return false;

                // Link IDs count from 101, and later links take one more than the highest ID
                // present: IDs 101 and 103, for example, give 104.
                if ((xTask.xParents == null) || (xTask.xParents.Count == 0))
                    xID = 101;
                else
                {
                    List<CQBClasses.LinkTask> xSortedList = xTask.xParents.OrderBy(p => p.xID).ToList();
                    xSortedList.Reverse();
                    xID = Convert.ToInt16(xSortedList[0].xID + 1);
                }
                xParentRel.xID = xID;
                if (xLinkStyle == "Date-Start")
                {
                    xParentRel.xParentTaskID = "-9999";
                    xParentRel.xReqdStartDate = xDelayDays.ToString();
                    int pWD = 0;
                    // The required date's working day is found with direction 0, whereas
                    // xAddDateLink uses direction 1.
                    CalenderDays.xGetWDNoFromDate(xDelayDays.ToString(), 0, out pWD);
                    xParentRel.xReqdStartWDNo = pWD;
                    xParentRel.xDelayDays = 0;
                    xParentRel.xReady = true;
                }
                else if (xLinkStyle == "Date-End")
                {
                    xParentRel.xParentTaskID = "-9999";
                    xParentRel.xReqdEndDate = xDelayDays.ToString();
                    int pWD = 0;
                    CalenderDays.xGetWDNoFromDate(xDelayDays.ToString(), 0, out pWD);
                    xParentRel.xReqdEndWDNo = pWD;
                    xParentRel.xDelayDays = 0;
                    xParentRel.xReady = true;
                }
                else
                {
                    xParentRel.xParentTaskID = xPTaskID;
                    xParentRel.xReqdStartDate = "-9999";
                    xParentRel.xReqdEndDate = "-9999";
                    xParentRel.xReqdStartWDNo = 0; xParentRel.xReqdEndWDNo = 0;
                    xParentRel.xDelayDays = xDelayDays;
                }
                xParentRel.xLinkStyle = xLinkStyle;
                xParentRel.ParentType = xParentType;
                xParentRel.TaskID = xCTaskID;
                xTask.xParents.Add(xParentRel);
                // The link is added to a parent's xTChildren only when a parent task was found,
                // which never happens for a date link to -9999.
                if (xPTask != null)
                    xPTask.xTChildren.Add(xParentRel);
                // Without RecalAndUL the caller must recalculate and save; bulk callers use this
                // to recalculate once at the end.
                if (RecalAndUL)
                    if (!CalTaskDates.xReCalculatePhase1())
                    {
                        PTMFunctions.ReCalFailMsg();
                        xXMLDeserialize();
                        return false;
                    }
                    else
                        using (SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj))
                        {
                            DBConn.Open();
                            UpLoadDB(DBConn);
                        }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces all predecessor links of a task with a single date link, after the user
        /// confirms when links exist. The style must be Date-Start or Date-End: the text after its
        /// first five characters decides which required date is set, so "Date-End" gives "End". The
        /// required date becomes a working day with direction 1. Recalculation is optional, and
        /// nothing is uploaded here.
        /// </summary>
        public static bool xAddDateLink(string xTaskID, string xLinkStyle, string xReqdDate, bool Recal)
        {
            try
            {
                xXMLSerialize();
                LinkTask xParentRel = new LinkTask();
                CQBClasses.Task xTask = mLst.Find(p => p.xID == xTaskID);

                if (xTask == null)
                    return false;
                if (xTask.xParents.Count > 0)
                {
                    // The prompt comes after the snapshot, so declining leaves the plan unchanged,
                    // and only the snapshot file has been rewritten.
                    if (MessageBox.Show("All Other Links will be Deleted, Are You Sure ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                        return false;
                }
                xTask.xParents.Clear();
                xParentRel.xID = 101;
                xParentRel.xParentTaskID = "-9999";
                if (xLinkStyle.Substring(5) == "Start")
                {
                    xParentRel.xReqdStartDate = xReqdDate;
                    int pWD = 0;
                    CalenderDays.xGetWDNoFromDate(xReqdDate, 1, out pWD);
                    xParentRel.xReqdStartWDNo = pWD;
                    xParentRel.xReqdEndDate = "-9999";
                    xParentRel.xReqdEndWDNo = 0;
                }
                else if (xLinkStyle.Substring(5) == "End")
                {
                    xParentRel.xReqdStartDate = "-9999";
                    xParentRel.xReqdStartWDNo = 0;
                    xParentRel.xReqdEndDate = xReqdDate;
                    int pWD = 0;
                    CalenderDays.xGetWDNoFromDate(xReqdDate, 1, out pWD);
                    xParentRel.xReqdEndWDNo = pWD;
                }
                xParentRel.xDelayDays = 0;
                xParentRel.xReady = true;
                xParentRel.xLinkStyle = xLinkStyle;
                xParentRel.ParentType = 'R';
                xTask.xParents.Add(xParentRel);
                if (Recal)
                    if (!CalTaskDates.xReCalculatePhase1())
                    {
                        PTMFunctions.ReCalFailMsg();
                        xXMLDeserialize();
                        return false;
                    }
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Makes a task's links fit a new link style, asking the user before removing any. The
        /// first matching rule applies. A style containing Distance, or the style Parallel,
        /// requires removing all links. A style ending in End removes links that do not end in End,
        /// and a style ending in Start removes links that do not end in Start, so a task keeps only
        /// end-type or only start-type links. A style ending in Loc asks, then removes links that
        /// do not end in Start. Returns false when the user declines; with no existing links, or
        /// for any other style, it returns true without asking.
        /// </summary>
        private static bool ValidateLink(CQBClasses.Task xTask, string xNewLinkStyle)
        {
            if (xTask.xParents.Count == 0)
                return true;
            if (xNewLinkStyle.Contains("Distance"))
            {
                if (xTask.xParents.Count > 0)
                {
                    if (MessageBox.Show("Exisiting Links Detected, Do you Want to Delete Them ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                        return false;
                    else
                        xTask.xParents.Clear();
                }
            }
            else if (xNewLinkStyle.EndsWith("End"))
            {
                if (xTask.xParents.FindAll(p => !p.xLinkStyle.EndsWith("End")).Count > 0)
                {
                    if (MessageBox.Show("Exisiting Start Links Detected, Do you Want to Delete Them ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                        return false;
                    else
                        xTask.xParents.RemoveAll(p => !p.xLinkStyle.EndsWith("End"));
                }
            }
            else if (xNewLinkStyle.EndsWith("Start"))
            {
                if (xTask.xParents.FindAll(p => !p.xLinkStyle.EndsWith("Start")).Count > 0)
                {
                    if (MessageBox.Show("Exisiting End Links Detected Do you Want to Delete Them ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                        return false;
                    else
                        xTask.xParents.RemoveAll(p => !p.xLinkStyle.EndsWith("Start"));
                }
            }
            else if (xNewLinkStyle.EndsWith("Loc"))
            {
                if (MessageBox.Show("Exisiting Non Location Links Detected Do you Want to Delete Them ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                    return false;
                else
                    xTask.xParents.RemoveAll(p => !p.xLinkStyle.EndsWith("Start"));
            }
            else if (xNewLinkStyle == "Parallel")
            {
                if (xTask.xParents.Count == 0)
                    return true;
                if (MessageBox.Show("Exisiting Links Detected, Do you Want to Delete Them ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                    return false;
                else
                    xTask.xParents.Clear();
            }
            return true;
        }
        /// <summary>
        /// Adds a link from xParentTaskID to xTaskID, with recalculation and upload. A link from a
        /// task to itself, or a second link from the same parent, is refused with a message. The
        /// link is typed 'S' when the parent's item is non-linear, with an ID starting with 2, and
        /// 'R' otherwise. An unknown parent makes xGetByIDP return null, which ends in the error
        /// message.
        /// </summary>
        public static void xAddNodeLink(string xTaskID, string xStyle, int xLeadLagDays, string xParentTaskID)
        {
            try
            {
                int pIndex = mLst.FindIndex(p => p.xID == xTaskID);
                if (pIndex == -1)
                    return;
                if (xParentTaskID == xTaskID)
                {
                    MessageBox.Show("Invalid Parent Link.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (mLst[pIndex].xParents.Find(p => p.xParentTaskID == xParentTaskID) != null)
                {
                    MessageBox.Show("Link already defined", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                Int16 xIdRet = 0;
                char pParentType = 'R';
                if (xGetByIDP(xParentTaskID).xItemID.Substring(0, 1) == "2")
                    pParentType = 'S';
                xAddParent(xTaskID, xParentTaskID, xStyle, Convert.ToInt32(xLeadLagDays), out xIdRet, pParentType, true);
            }
            catch
            {
                MessageBox.Show("Error in Add Link Task");
            }
        }
        private static bool xIsTaskHasStarted(string xTaskID)
        {
            CQBClasses.Task xT = mLst.Find(p => p.xID == xTaskID);
            if (xT == null) return false;
            return xT.xHasStarted;
        }
        /// <summary>
        /// Pins a task between two dates and removes its links. The start is resolved forward to a
        /// working day and the end backward, the two are swapped if they cross, and the dates
        /// stored are the calendar's dates for those days. The rate becomes quantity over the
        /// inclusive working days, rounded to 2 places: 100 units over days 5 to 8, for example,
        /// give 25 per day. Nothing is recalculated or saved.
        /// </summary>
        public static bool xAssignDates(string xTaskID, string xDateFrom, string xDateTo, bool xSer)
        {
            CQBClasses.Task xT = mLst.Find(p => p.xID == xTaskID);
            if (xT == null)
                return false;
            xT.xParents.Clear();
            int xWDFrom = 0;
            int xWDTo = 0;
            if (!CalenderDays.xGetWDNoFromDate(xDateFrom, 1, out xWDFrom))
                return false;
            if (!CalenderDays.xGetWDNoFromDate(xDateTo, -1, out xWDTo))
                return false;
            if (xWDFrom > xWDTo)
            {
                int Z = xWDTo;
                xWDTo = xWDFrom;
                xWDFrom = Z;
            }
            CalenderDays.xGetDateFromWD(xWDFrom, out xDateFrom);
            CalenderDays.xGetDateFromWD(xWDTo, out xDateTo);
            xT.xDateFrom = xDateFrom;
            xT.xDateTo = xDateTo;
            xT.xRateOfExec = Math.Round((xT.xQuantity / (xWDTo - xWDFrom + 1)), 2);
            return true;
        }
        /// <summary>
        /// Only tasks of the phase selected in gCur can be switched on or off; for any other phase
        /// the call does nothing.
        /// </summary>
        public static void xActivateTask(string xId, string xPhaseId, bool xActivate)
        {
            if (gCur.PhSelID != xPhaseId)
                return;
            int pIndex = mLst.FindIndex(p => p.xID == xId);
            if (pIndex == -1) return;
            mLst[pIndex].xActive = xActivate;
        }
        /// <summary>
        /// Re-times every linear task from its item's current rate, after a snapshot. With xFixEnd
        /// the end stays and the start moves; otherwise the start stays and the end moves. Items
        /// with a rate of 0 are skipped. The stored rate becomes quantity over the new inclusive
        /// span. The plan is then recalculated, and the snapshot is restored on failure.
        /// </summary>
        public static void xApplyROE(bool xFixEnd)
        {
            try
            {
                xXMLSerialize();
                List<string> xLstRates = mLst.Select(p => p.xItemID).Distinct().ToList();
                for (int i = 0; i < xLstRates.Count; i++)
                {
                    string xItemID = xLstRates[i];
                    if (xItemID.Substring(0, 1) == "2")
                        continue;
                    double xROE = 0;
                    CQBClasses.Resource xItem = Resources.xGetByID(xItemID);
                    xROE = Resources.xGetRateExecutionFromID(xItemID);
                    if (xROE == 0)
                        continue;
                    List<CQBClasses.Task> xLstTasks = mLst.FindAll(p => p.xItemID == xItemID);
                    int xPrjEndWD = CalenderDays.xGetPrjEndWD();
                    foreach (var xT in xLstTasks)
                    {
                        int xDays = 1;
                        // Extra days beyond the first, taken from the quantity for items completed
                        // by quantity and from RD length otherwise. For example, 100 units at 30
                        // per day give 3.33, so 4 days and 3 extra.
                        if (xItem.xCompletionBy == 'Q')
                            xDays = Convert.ToInt32(Math.Ceiling(xT.xQuantity / xROE)) - 1;
                        else
                            xDays = Convert.ToInt32(Math.Ceiling((xT.xRDTo - xT.xRDFrom) / xROE) - 1);
                        if (xFixEnd)
                        {
                            string xDate = xT.xDateTo;
                            string xNewFrom = "";
                            int xWD = xT.xWDTo - xDays;
                            // A start before day 1, or on a day without a date, pins the task to
                            // the project start.
                            if (xWD < 1 || !CalenderDays.xGetDateFromWD(xWD, out xNewFrom))
                            {
                                xT.xDateFrom = GVar.PTM.Prj.StartDate;
                                xT.xWDFrom = 1;
                                // Here the span counts from day 1, so it is xWDTo days long.
                                xT.xRateOfExec = Math.Abs(xT.xQuantity / xT.xWDTo);
                            }
                            else
                            {
                                xT.xDateFrom = xNewFrom;
                                xT.xWDFrom = xWD;
                                // The rate is spread over the inclusive day count of the span.
                                xT.xRateOfExec = Math.Abs(xT.xQuantity / (xT.xWDTo - xWD + 1));
                            }
                        }
                        else
                        {
                            string xDate = xT.xDateFrom;
                            string xNewTo = "";
                            int xWD = xT.xWDFrom + xDays;
                            // For example, start day 10 with 3 extra days ends on day 13, and the
                            // rate becomes 100 / 4 = 25. An end beyond the project end is cut
                            // there, and the rate is spread over the days up to it.
                            if (xWD > xPrjEndWD || !CalenderDays.xGetDateFromWD(xWD, out xNewTo))
                            {
                                xT.xDateTo = GVar.PTM.Prj.EndDate;
                                xT.xWDTo =  xPrjEndWD;
                                xT.xRateOfExec = xT.xQuantity / (xPrjEndWD - xT.xWDFrom + 1);
                            }
                            else
                            {
                                xT.xDateTo = xNewTo;
                                xT.xWDTo = xWD;
                                xT.xRateOfExec = Math.Abs(xT.xQuantity / (xWD - xT.xWDFrom + 1));
                            }
                        }
                    }
                }
                if (!CalTaskDates.xReCalculatePhase1())
                {
                    xXMLDeserialize();
                    PTMFunctions.ReCalFailMsg();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Rebuilds one item's linear tasks on one work front, over all its chainage spans or only
        /// over spans inside xRDRangeFrom–xRDRangeTo. The matching old tasks of the phase are
        /// removed from mLst. The new tasks, one per span, start at the project start and are
        /// uploaded with MultiTasks.UL_SI_SWF; they are not added to mLst here. Only a phase
        /// starting with 101 is accepted, and the item must be linked to the work front.
        /// </summary>
        public static bool Task_Create_Lin_WF9SI(SqlConnection DBConn, string xPhID, string xWFID9, string xItemId, double xRDRangeFrom, double xRDRangeTo, bool xAllRange)
        {
            try
            {
                GVar.ErrorLog.Clear();
                if (xPhID.Substring(0, 3) != "101")
                {
                    MessageBox.Show("Current Phase Is Not a Planning Phase.");
                    return false;
                }
                int pNewID = xGetNewID();
                int xPrjEndWD = CalenderDays.xGetPrjEndWD();
                // A partial rebuild removes a task when its start RD is at or above the lower
                // bound and its end RD at or below the upper bound. Tasks that cross the range
                // edges stay.
                if (xAllRange)
                    mLst.RemoveAll(p => p.xPhaseID == xPhID && p.xWFID9 == xWFID9 && p.xItemID == xItemId);
                else
                    mLst.RemoveAll(p => p.xPhaseID == xPhID && p.xWFID9 == xWFID9 && p.xItemID == xItemId && xRDRangeFrom <= p.xRDFrom && p.xRDTo <= xRDRangeTo);
                List<CQBClasses.Task> pLstInsert = new List<CQBClasses.Task>();
                string pStartDate = GVar.PTM.Prj.StartDate;
                int pStartWD = 1;
                string xWFName = "";
                CQBClasses.Resource xItem = new CQBClasses.Resource();
                if (!Resources.xGetByID(xItemId, out xItem))
                    return false;
                if (!WorkFronts.xGetNameFromID(xWFID9, out xWFName))
                    return false;
                if (!WFItems.xExists(xWFID9, xItemId))
                    return false;
                List<DrareRel.WFCH> xLstWFCH = WFCHs.xGetListByWFId9(xWFID9);
                string xLink3 = xWFID9.Substring(0, 3);
                for (int i = 0; i < xLstWFCH.Count; i++)
                {
                    double xRD1 = 0;
                    double xRD2 = 0;
                    string xKM1 = xLstWFCH[i].KMtrFrom;
                    string xKM2 = xLstWFCH[i].KMtrTo;
                    double xQuantity = 0;
                    if (KMs.xGetRD(xLink3, xKM1, out xRD1) && KMs.xGetRD(xLink3, xKM2, out xRD2))
                    {
                        string xDateTo = "";
                        int xDateWD1 = 0;
                        double xRateOfExec = 0;
                        // Spans are tested the same way: span 100–200 is rebuilt in range 0–300,
                        // while span 250–350 is not.
                        if ((xAllRange) || (xRDRangeFrom <= xRD1 && xRD2 <= xRDRangeTo))
                        {
                            ItemQuantitys.xCalculateQty(xWFID9, xItem, xRD1, xRD2, out xQuantity);
                            xCalculateDates(xPrjEndWD, xItem, xQuantity, out xDateTo, out xDateWD1, out xRateOfExec);
                            pLstInsert.Add(xCreateSingle(pNewID++, xPhID, xWFID9, xItem.xID, pStartDate, xDateTo,
                                pStartWD, xDateWD1, xKM1, xKM2, xRD1, xRD2, xQuantity, xRateOfExec, "-9999", xItem.xFixedDuration, 0, 0, new List<CQBClasses.LinkTask>()));
                        }
                    }
                }
                MultiTasks.UL_SI_SWF(DBConn, xPhID, xItemId, xWFID9, pLstInsert);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Adds one linear task covering the current window gCur.RDFrom–gCur.RDTo on work front
        /// gCur.WFID9, after checking that it overlaps no task of the item there. The task starts
        /// at the project start, is timed by xCalculateDates and is uploaded on its own; it is not
        /// added to mLst here. Its chainage strings come from the window's RDs on alignment WFID3.
        /// </summary>
        public static bool Task_Create_Lin_FullLen_SI(SqlConnection DBConn, string WFID3, string xPhID, string xItemID, bool xReCal, bool xShowMsg)
        {
            try
            {
                string xWFID9 = gCur.WFID9;
                double xRDFrom = gCur.RDFrom;
                double xRDTo = gCur.RDTo;
                string xKMFrom = KMs.xGetKMtrFromRD(WFID3, xRDFrom);
                string xKMTo = KMs.xGetKMtrFromRD(WFID3, xRDTo);
                CQBClasses.Resource xItem = new CQBClasses.Resource();
                if (!Resources.xGetByID(xItemID, out xItem))
                    return false;
                if (xPhID.Substring(0, 3) != "101")
                {
                    MessageBox.Show("Current Phase is Not a Planning Phase");
                    return false;
                }
                string pStartDate = GVar.PTM.Prj.StartDate;
                double xQuantity = 0;
                if (xIsTaskOverlappedP(xWFID9, xItemID, xRDFrom, xRDTo))
                {
                    if (xShowMsg)
                        MessageBox.Show("Overlapping  CQBClasses.Task exist. Can not add Task.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                string xDateTo = "";
                int xDateWD1 = 1;
                double xRateOfExec = 1;
                int xPrjEndWD = CalenderDays.xGetPrjEndWD();
                ItemQuantitys.xCalculateQty(xWFID9, xItem, xRDFrom, xRDTo, out xQuantity);
                xCalculateDates(xPrjEndWD, xItem, xQuantity, out xDateTo, out xDateWD1, out xRateOfExec);
                var xT = xCreateSingle(xGetNewID(), xPhID, xWFID9, xItemID, pStartDate, xDateTo,
                    1, xDateWD1, xKMFrom, xKMTo, xRDFrom, xRDTo, xQuantity, xRateOfExec, "-9999", xItem.xFixedDuration, 0, 0, new List<CQBClasses.LinkTask>());
                MultiTasks.UL_Single(DBConn, xPhID, xT);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// True when any task of the item on the work front shares more than a point with the
        /// range. The range is put in rising order. A task is cleared when both its ends lie at or
        /// before the range start, or both lie at or after the range end. For range 100–200, a task
        /// over 50–100 does not overlap and one over 150–300 does. Returns false on any exception.
        /// </summary>
        private static bool xIsTaskOverlappedP(string xWFID3, string xItemID, double xCHFrom, double xCHTo)
        {
            try
            {
                List<CQBClasses.Task> xLstExt = mLst.FindAll(p => p.xWFID9 == xWFID3 && p.xItemID == xItemID);
                if (xLstExt.Count == 0) return false;
                if (xCHFrom > xCHTo)
                {
                    double Z = xCHFrom;
                    xCHFrom = xCHTo;
                    xCHTo = Z;
                }
                xLstExt.RemoveAll(p => p.xRDFrom <= xCHFrom && p.xRDTo <= xCHFrom);
                xLstExt.RemoveAll(p => p.xRDFrom >= xCHTo && p.xRDTo >= xCHTo);
                if (xLstExt.Count == 0)
                    return false;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Builds one item's linear tasks on a work front from its quantity rows. Rows with a
        /// quantity, sorted by start RD, are joined into continuous stretches, and each stretch
        /// becomes one task starting at the project start. The tasks are uploaded for the item and
        /// work front and the plan is marked as changed; they are not added to mLst here. With no
        /// rows, the first index access throws and the method returns false.
        /// </summary>
        public static bool Task_Create_Lin_DisCont_SISW(SqlConnection DBConn, string xPhID, string xWFID3, string xItemID9)
        {
            try
            {
                string xDateTo = "";
                int xDateWD1 = 1;
                double xRateOfExec = 1;
                string pStartDate = GVar.PTM.Prj.StartDate;
                CQBClasses.Resource xItem = new CQBClasses.Resource();
                if (!Resources.xGetByID(xItemID9, out xItem)) return false;
                int xPrjEndWD = CalenderDays.xGetPrjEndWD();
                List<CQBClasses.ItemQuantity> xLstItRes = ItemQuantitys.xGetListByItemID(xItemID9, xWFID3);
                xLstItRes.RemoveAll(p => p.xQuantity == 0);
                xLstItRes = xLstItRes.OrderBy(p => p.xxRD1).ToList();
                List<CQBClasses.Task> pLstInsert = new List<CQBClasses.Task>();
                int pNewID = xGetNewID();
                double xRD1 = xLstItRes[0].xxRD1;
                double xRD2 = 0;
                double xCHRDMin = xLstItRes[0].xxRD2;
                double xQuantity = xLstItRes[0].xQuantity;
                // A row starting after the furthest end reached so far opens a gap; rows that
                // overlap or touch extend the current stretch. For example, rows 0–100, 80–150 and
                // 200–260 give the stretches 0–150 and 200–260.
                for (int i = 1; i < xLstItRes.Count; i++)
                {
                    if (xLstItRes[i].xxRD1 > xCHRDMin)
                    {
                        xRD2 = xCHRDMin;
                        // The stretch's quantity is recomputed from the tables, replacing the
                        // running sum.
                        ItemQuantitys.xCalculateQty(xWFID3, xItem, xRD1, xRD2, out xQuantity);
                        xCalculateDates(xPrjEndWD, xItem, xQuantity, out xDateTo, out xDateWD1, out xRateOfExec);
                        string xKM1 = "";
                        string xKM2 = "";
                        // If either end has no chainage string, the stretch is not closed: the row
                        // is absorbed, and the stretch runs on to the next gap.
                        if (!KMs.xGetKMtrFromRD(xWFID3, xRD1, out xKM1) || !KMs.xGetKMtrFromRD(xWFID3, xRD2, out xKM2))
                        {
                            xQuantity = xQuantity + xLstItRes[i].xQuantity;
                            if (xCHRDMin < xLstItRes[i].xxRD2)
                                xCHRDMin = xLstItRes[i].xxRD2;
                            continue;
                        }
                        pLstInsert.Add(xCreateSingle(++pNewID, xPhID, xWFID3, xItemID9, pStartDate, xDateTo,
                            1, xDateWD1, xKM1, xKM2, xRD1, xRD2, xQuantity, xRateOfExec, "-9999", xItem.xFixedDuration, 0, 0, new List<CQBClasses.LinkTask>()));
                        xQuantity = xLstItRes[i].xQuantity;
                        xCHRDMin = xLstItRes[i].xxRD2;
                        xRD1 = xLstItRes[i].xxRD1;
                    }
                    else
                    {
                        xQuantity = xQuantity + xLstItRes[i].xQuantity;
                        if (xCHRDMin < xLstItRes[i].xxRD2)
                            xCHRDMin = xLstItRes[i].xxRD2;
                    }
                }
                // The last stretch is closed after the loop, in the same way as the others.
                xRD2 = xCHRDMin;
                ItemQuantitys.xCalculateQty(xWFID3, xItem, xRD1, xRD2, out xQuantity);
                xCalculateDates(xPrjEndWD, xItem, xQuantity, out xDateTo, out xDateWD1, out xRateOfExec);
                string xKMEnd1 = "";
                string xKMEnd2 = "";
                if (KMs.xGetKMtrFromRD(xWFID3, xRD1, out xKMEnd1) && KMs.xGetKMtrFromRD(xWFID3, xRD2, out xKMEnd2))
                    pLstInsert.Add(xCreateSingle(++pNewID, xPhID, xWFID3, xItemID9, pStartDate, xDateTo,
                        1, xDateWD1, xKMEnd1, xKMEnd2, xRD1, xRD2, xQuantity, xRateOfExec, "-9999", xItem.xFixedDuration, 0, 0, new List<CQBClasses.LinkTask>()));
                MultiTasks.UL_SI_SWF(DBConn, xPhID, xItemID9, xWFID3, pLstInsert);
                GVar.Misc.IsDirty = true;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Joins touching tasks of one item on one work front in the current phase, after a
        /// snapshot. Reversed tasks are first turned to rising RD in place, swapping the chainage
        /// strings as well; xDir is left as it is. Then, in mLst order, a task whose start equals
        /// the previous task's end, with matching xW and xD, is folded into it: the previous task
        /// takes its end and adds its quantity, and the folded task leaves mLst. The plan is then
        /// recalculated, and the snapshot is restored on failure.
        /// </summary>
        public static bool Merge_SISW(string xItemID9, string WFId3)
        {
            try
            {
                xXMLSerialize();
                CQBClasses.Resource xItem = new CQBClasses.Resource();
                if (!Resources.xGetByID(xItemID9, out xItem)) return false;
                List<CQBClasses.Task> xLstTasks = mLst.FindAll(p => p.xPhaseID == gCur.PhID && p.xItemID == xItemID9 && p.xWFID9 == WFId3).ToList();
                if (xLstTasks.Count == 0)
                    return true;
                for (int i = 0; i < xLstTasks.Count; i++)
                {
                    if (xLstTasks[i].xRDFrom > xLstTasks[i].xRDTo)
                    {
                        double xRd = xLstTasks[i].xRDFrom;
                        xLstTasks[i].xRDFrom = xLstTasks[i].xRDTo;
                        xLstTasks[i].xRDTo = xRd;
                        string xKm = xLstTasks[i].xKMtrFrom;
                        xLstTasks[i].xKMtrFrom = xLstTasks[i].xKMtrTo;
                        xLstTasks[i].xKMtrTo = xKm;
                    }
                }
                for (int i = 1; i < xLstTasks.Count; i++)
                {
                    if (xLstTasks[i].xRDFrom == xLstTasks[i - 1].xRDTo && xLstTasks[i].xW == xLstTasks[i - 1].xW && xLstTasks[i].xD == xLstTasks[i - 1].xD)
                    {
                        xLstTasks[i - 1].xRDTo = xLstTasks[i].xRDTo;
                        xLstTasks[i - 1].xKMtrTo = xLstTasks[i].xKMtrTo;
                        xLstTasks[i - 1].xQuantity = xLstTasks[i - 1].xQuantity + xLstTasks[i].xQuantity;
                        mLst.Remove(xLstTasks[i]);
                        xLstTasks.RemoveAt(i);
                        // Stepping back compares the grown task with the next one. Listed in that
                        // order, tasks over 0–100, 100–200 and 200–300 collapse into a single
                        // 0–300 task.
                        i--;
                    }
                }
                if (!CalTaskDates.xReCalculatePhase1())
                {
                    PTMFunctions.ReCalFailMsg();
                    xXMLDeserialize();
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Splits a task at RD xRD into two parts. The original keeps its start and ends at the
        /// split, and its fixed duration is cleared. The copy gets a new ID and runs from the split
        /// to the original end. Both quantities are recomputed from the tables. The split must lie
        /// within the task's RD range, in either direction; a split at an end is accepted and gives
        /// a zero-length part. For a major task, both parts lose their predecessor links and links
        /// from other tasks to the original are removed. The plan is then recalculated.
        /// </summary>
        public static bool xSplitTask1(string xTaskID, double xRD)
        {
            try
            {
                xXMLSerialize();
                CQBClasses.Task xT = mLst.Find(p => p.xID == xTaskID);
                if (xT == null)
                    return false;
                if (xT.xRDFrom < xT.xRDTo)
                {
                    if (xRD < xT.xRDFrom || xRD > xT.xRDTo)
                    {
                        MessageBox.Show("InValid Split CH");
                        return false;
                    }
                }
                else if (xT.xRDFrom > xT.xRDTo)
                {
                    if (xRD < xT.xRDTo || xRD > xT.xRDFrom)
                    {
                        MessageBox.Show("InValid Split CH");
                        return false;
                    }
                }
                string xPhID = xT.xPhaseID;

                // The copy is taken before the original is cut, so it still carries the original
                // end.
                CQBClasses.Task xT1 = new CQBClasses.Task(xT);
                xT.xRDTo = xRD;
                xT.xKMtrTo = KMs.xGetKMtrFromRD(xT.xWFID9.Substring(0, 3), xRD);
                xT.xQuantity = ItemQuantitys.xCalculateTaskQuantity1(xT);
                xT.xFixedDuration = 0;
                // The copy is not yet in mLst, so its ID is one past the current highest ID.
                xT1.xID = xGetNewID().ToString();
                xT1.xRDFrom = xRD;
                xT1.xKMtrFrom = xT.xKMtrTo;
                xT1.xQuantity = ItemQuantitys.xCalculateTaskQuantity1(xT1);
                xT1.xDateFrom = xT.xDateFrom;
                if (xT.xMajor)
                {
                    xT1.xParents.Clear();
                    xT.xParents.Clear();
                    for (int i = 0; i < mLst.Count; i++)
                        mLst[i].xParents.RemoveAll(p => p.xParentTaskID == xT.xID);
                }
                mLst.Add(xT1);
                if (!CalTaskDates.xReCalculatePhase1())
                {
                    PTMFunctions.ReCalFailMsg();
                    xXMLDeserialize();
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Reverses a task in place: the RD and chainage ends are swapped and xDir is negated, so a
        /// direction 0 task stays 0. For a major task, its predecessor links and all links naming
        /// it as parent are removed. It acts only when xPhaseId is gCur.PhID, and nothing is
        /// recalculated or saved.
        /// </summary>
        public static void xReverseTaskDirection(string xId, string xPhaseId)
        {
            try
            {
                if (gCur.PhID != xPhaseId)
                    return;
                int xIndex = mLst.FindIndex(p => p.xID == xId);
                if (xIndex == -1) return;
                double xT = mLst[xIndex].xRDFrom;
                string xKMT = mLst[xIndex].xKMtrFrom;
                mLst[xIndex].xRDFrom = mLst[xIndex].xRDTo;
                mLst[xIndex].xRDTo = xT;
                mLst[xIndex].xKMtrFrom = mLst[xIndex].xKMtrTo;
                mLst[xIndex].xKMtrTo = xKMT;
                mLst[xIndex].xDir = -1 * mLst[xIndex].xDir;
                if (mLst[xIndex].xMajor)
                {
                    mLst[xIndex].xParents.Clear();
                    for (int i = 0; i < mLst.Count; i++)
                        mLst[i].xParents.RemoveAll(p => p.xParentTaskID == mLst[xIndex].xID);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Merges task xTaskID2 into xTaskID1 when both are of the same item and share an end
        /// point, in any mix of directions. xTaskID1 takes the outer ends of the pair, new chainage
        /// strings and a recomputed quantity. xTaskID2 is deleted and the plan recalculated. Tasks
        /// that do not adjoin give a message and false.
        /// </summary>
        public static bool xMergeTasks(string xWFID, string xTaskID1, string xTaskID2)
        {
            try
            {
                xXMLSerialize();
                CQBClasses.Task xT1 = xGetByIDP(xTaskID1);
                CQBClasses.Task xT2 = xGetByIDP(xTaskID2);
                if (xT1.xItemID != xT2.xItemID)
                {
                    MessageBox.Show("Select Task of Same Item", GVar.PTM.Prj.Caption);
                    return false;
                }
                double xCHFrom = 0;
                double xCHTo = 0;

                // Both rising: T1 over 0–100 and T2 over 100–250 give 0–250. Mixed: T1 rising over
                // 0–100 and T2 falling 250→100 share the point 100 and also give 0–250, taking
                // T1's start and T2's far end.
                if (xT1.xRDFrom < xT1.xRDTo)
                {
                    if (xT2.xRDFrom < xT2.xRDTo)
                    {
                        if (xT1.xRDTo == xT2.xRDFrom)
                        {
                            xCHFrom = xT1.xRDFrom;
                            xCHTo = xT2.xRDTo;
                        }
                        else if (xT2.xRDTo == xT1.xRDFrom)
                        {
                            xCHFrom = xT2.xRDFrom;
                            xCHTo = xT1.xRDTo;
                        }
                        else
                        {
                            MessageBox.Show("Tasks Should be Adjoining. ");
                            return false;
                        }
                    }
                    else
                    {
                        if (xT1.xRDFrom == xT2.xRDFrom)
                        {
                            xCHFrom = xT2.xRDTo;
                            xCHTo = xT1.xRDTo;
                        }
                        else if (xT2.xRDTo == xT1.xRDTo)
                        {
                            xCHFrom = xT1.xRDFrom;
                            xCHTo = xT2.xRDFrom;
                        }
                        else
                        {
                            MessageBox.Show("Tasks Should be Adjoining. ");
                            return false;
                        }
                    }
                }
                else
                {
                    if (xT2.xRDFrom < xT2.xRDTo)
                    {
                        if (xT1.xRDFrom == xT2.xRDFrom)
                        {
                            xCHFrom = xT2.xRDTo;
                            xCHTo = xT1.xRDTo;
                        }
                        else if (xT2.xRDTo == xT1.xRDTo)
                        {
                            xCHFrom = xT1.xRDFrom;
                            xCHTo = xT2.xRDFrom;
                        }
                        else
                        {
                            MessageBox.Show("Tasks Should be Adjoining. ");
                            return false;
                        }
                    }
                    else
                    {
                        // Both falling: T1 300→200 and T2 200→100 give 300→100.
                        if (xT1.xRDTo == xT2.xRDFrom)
                        {
                            xCHFrom = xT1.xRDFrom;
                            xCHTo = xT2.xRDTo;
                        }
                        else if (xT2.xRDTo == xT1.xRDFrom)
                        {
                            xCHFrom = xT2.xRDFrom;
                            xCHTo = xT1.xRDTo;
                        }
                        else
                        {
                            MessageBox.Show("Tasks Should be Adjoining. ");
                            return false;
                        }
                    }
                }
                xT1.xRDFrom = xCHFrom;
                xT1.xRDTo = xCHTo;
                xT1.xKMtrFrom = KMs.xGetKMtrFromRD(xT1.xWFID9.Substring(0, 3), xCHFrom);
                xT1.xKMtrTo = KMs.xGetKMtrFromRD(xT1.xWFID9.Substring(0, 3), xCHTo);
                xT1.xQuantity = ItemQuantitys.xCalculateTaskQuantity1(xT1);
                DeleteByID(gCur.PhID, xT2.xID);
                if (!CalTaskDates.xReCalculatePhase1())
                {
                    PTMFunctions.ReCalFailMsg();
                    xXMLDeserialize();
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Merges all listed tasks into the one with the lowest start RD, one pair at a time,
        /// through xMergeTasks. Sorting by start RD lets each next task in a chain of rising tasks
        /// adjoin the growing first task. Each xMergeTasks call writes its own snapshot over the
        /// same file and recalculates, so a failure restores only to the state before the last
        /// pair. A pair that does not adjoin stops the run, keeping the earlier merges.
        /// </summary>
        public static bool xMergeTasksMul(string xWFID, List<string> xTaskID)
        {
            try
            {
                xXMLSerialize();
                List<CQBClasses.Task> xLstPTasks = mLst.FindAll(p => xTaskID.Contains(p.xID)).OrderBy(p => p.xRDFrom).ToList();

                for (int i = 1; i < xLstPTasks.Count; i++)
                {
                    if (!xMergeTasks(xWFID, xLstPTasks[0].xID, xLstPTasks[i].xID))
                    {
                        return false;
                    }
                }
                // The first task's quantity is computed once more over its final range.
                xLstPTasks[0].xQuantity = ItemQuantitys.xCalculateTaskQuantity1(xLstPTasks[0]);
                if (!CalTaskDates.xReCalculatePhase1())
                {
                    PTMFunctions.ReCalFailMsg();
                    xXMLDeserialize();
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Moves a task's start to the given working day and date and removes its links. The end is
        /// not changed and nothing is recalculated. xT returns the task, or null when it is not
        /// found. If xPhaseId differs from gCur.PhID, the selected phase is switched to it first.
        /// </summary>
        public static bool xSetTaskStartWD(string xTaskID, string xPhaseId, int xStartWD, string xStartDate, out CQBClasses.Task xT)
        {
            xT = new CQBClasses.Task();
            try
            {
                if (xPhaseId != gCur.PhID)
                    gCur.PhSelID = xPhaseId;
                xT = mLst.Find(p => p.xID == xTaskID);
                if (xT == null) return false;
                xT.xParents.Clear();
                xT.xDateFrom = xStartDate;
                xT.xWDFrom = xStartWD;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Sets a task's end to the given date, resolved backward to a working day, and works its
        /// start back from its fixed duration, or from quantity over rate rounded up when none is
        /// fixed. Links are dropped. When the computed start falls before working day 1 or has no
        /// date, the task starts at the project start and the rate is spread over its span.
        /// </summary>
        public static void xSetTaskEndDate(string xTaskID, string xPhaseId, string xEndDate)
        {
            try
            {
                xXMLSerialize();
                if (xPhaseId != gCur.PhSelID)
                    gCur.PhSelID = xPhaseId;
                int pIndex = mLst.FindIndex(p => p.xID == xTaskID);
                if (pIndex == -1) return;
                int xWDTo = 0;
                string xDateTo = "";
                // The end is resolved backward to a working day and then turned back into that
                // day's date, so the stored end is always a calendar working day.
                if (!CalenderDays.xGetWDNoFromDate(xEndDate, -1, out xWDTo) || !CalenderDays.xGetDateFromWD(xWDTo, out xDateTo))
                    return;
                mLst[pIndex].xParents.Clear();
                mLst[pIndex].xDateTo = xDateTo;
                mLst[pIndex].xWDTo = xWDTo;
                int xFD = mLst[pIndex].xFixedDuration;
                // Without a fixed duration, the days come from quantity over rate rounded up. For
                // example, 50 units at 12 per day give 4.17, so 5 days.
                if (xFD == 0)
                    xFD = Convert.ToInt32(Math.Ceiling(mLst[pIndex].xQuantity / mLst[pIndex].xRateOfExec));
                string xDateFrom;
                // The span is inclusive: end day 20 with 5 days gives start day 16.
                int xDateWD1 = mLst[pIndex].xWDTo - xFD + 1;
                if (xDateWD1 < 1 || !CalenderDays.xGetDateFromWD(xDateWD1, out xDateFrom))
                {
                    mLst[pIndex].xDateFrom = GVar.PTM.Prj.StartDate;
                    mLst[pIndex].xWDFrom = 1;
                    mLst[pIndex].xRateOfExec = mLst[pIndex].xQuantity / ((mLst[pIndex].xWDTo - mLst[pIndex].xWDFrom) + 1);
                }
                else
                {
                    mLst[pIndex].xDateFrom = xDateFrom;
                    mLst[pIndex].xWDFrom = xDateWD1;
                }
                if (!CalTaskDates.xReCalculatePhase1())
                {
                    PTMFunctions.ReCalFailMsg();
                    xXMLDeserialize();
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Gives the listed tasks one fixed duration and recalculates, restoring the snapshot on
        /// failure. An ID that is not in mLst ends the call there: tasks before it keep the new
        /// value, and no recalculation runs.
        /// </summary>
        public static void xSetFixDuration(List<string> xLstTaskIDs, short xFixDuration)
        {
            try
            {
                xXMLSerialize();
                foreach (string xTaskID in xLstTaskIDs)
                {
                    int pIndex = mLst.FindIndex(p => p.xID == xTaskID);
                    if (pIndex == -1)
                        return;
                    mLst[pIndex].xFixedDuration = xFixDuration;
                }
                if (!CalTaskDates.xReCalculatePhase1())
                {
                    PTMFunctions.ReCalFailMsg();
                    xXMLDeserialize();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sets one rate of execution on the listed tasks and clears their fixed duration, since
        /// the duration builders here prefer a fixed duration over the rate. It then recalculates
        /// and restores the snapshot on failure. An unknown ID ends the call as in xSetFixDuration.
        /// </summary>
        public static void xSetROE(List<string> xLstTaskIDs, double xROEValue)
        {
            try
            {
                xXMLSerialize();
                foreach (string xTaskID in xLstTaskIDs)
                {
                    CQBClasses.Task xT = xGetByIDP(xTaskID);
                    if (xT == null)
                        return;
                    xT.xRateOfExec = xROEValue;
                    xT.xFixedDuration = 0;
                }
                if (!CalTaskDates.xReCalculatePhase1())
                {
                    PTMFunctions.ReCalFailMsg();
                    xXMLDeserialize();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Gives each listed task a Date-Start link to xDate, a numeric date string, through
        /// xAddParent without recalculation, then recalculates once. xAddParent writes its own
        /// snapshot each time, over the same file, so a failed recalculation restores the state
        /// from before the last task's link. An empty list only shows a message.
        /// </summary>
        public static void xSetStartDate(List<string> xLstTaskID, string xDate)
        {
            try
            {
                xXMLSerialize();
                if (xLstTaskID.Count == 0)
                {
                    MessageBox.Show("Select Tasks");
                    return;
                }
                for (int i = 0; i < xLstTaskID.Count; i++)
                {
                    int xIndex = mLst.FindIndex(p => p.xID == xLstTaskID[i]);

                    if (xIndex != -1)
                    {
                        Int16 xSid1 = 0;
                        // For Date-Start the parent ID "-" is not looked up; these links get
                        // ParentType 'Z'.
                        if (xAddParent(xLstTaskID[i], "-", "Date-Start", Convert.ToInt32(xDate), out xSid1, 'Z', false))
                            GVar.Misc.IsDirty = true;
                    }
                }

                if (!CalTaskDates.xReCalculatePhase1())
                {
                    xXMLDeserialize();
                    PTMFunctions.ReCalFailMsg();
                    return;
                }
                GVar.Misc.IsDirty = true;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Records the actual start (dd.MM.yyyy, stored as a yyyyMMdd number) on the tasks of the
        /// rows selected in the sheet. The plan in memory is changed; saving writes it.
        /// </summary>
        public static void xUpDate_ActualStart(IWorkbook xWB, Label lblItemName, TextBox txtStartDate)
        {
            try
            {
                txtStartDate.Text = txtStartDate.Text.Trim();
                if (!PTMFunctions.xIsddMMyyyyDotDate(txtStartDate.Text))
                {
                    MessageBox.Show("Invalid Start Date", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                List<CQBClasses.Task> xLst = xGetSelTasks(xWB, lblItemName);
                foreach (CQBClasses.Task xT in xLst)
                {
                    // The dd.MM.yyyy text is converted to the database date form and stored as a
                    // number; every selected task gets the same date and is flagged as started.
                    xT.xADateFrom = Convert.ToDouble(CalenderDays.DotToDBDate(txtStartDate.Text));
                    xT.xHasStarted = true;
                }
                if (xLst.Count > 0)
                    GVar.Misc.IsDirty = true;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Records the actual end on the tasks of the rows selected in the sheet and marks them
        /// complete, then saves the plan. Each task needs an actual start on or before the end.
        /// </summary>
        public static void xUpDate_ActualEnd(SqlConnection DBConn, IWorkbook xWB, Label lblItemName, TextBox txtEndDate)
        {
            try
            {
                txtEndDate.Text = txtEndDate.Text.Trim();
                if (!PTMFunctions.xIsddMMyyyyDotDate(txtEndDate.Text))
                {
                    MessageBox.Show("Invalid End Date", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                List<CQBClasses.Task> xLst = xGetSelTasks(xWB, lblItemName);
                // All tasks are checked before any is changed, so a single failing task leaves
                // every selected task untouched.
                foreach (CQBClasses.Task xT in xLst)
                {
                    string xAStartDate;
                    xGetActualStartDate(xT.xID, out xAStartDate);
                    // A task with no actual start holds -9999 (or 0), which gives no dot date.
                    xAStartDate = CalenderDays.DBToDotDate(xAStartDate);
                    if (!PTMFunctions.xIsddMMyyyyDotDate(xAStartDate))
                    {
                        MessageBox.Show("Actual Start Not Set : CH " + xT.xKMtrFrom + " : " + xT.xKMtrTo, GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // The end date may not be earlier than the recorded actual start.
                    if (!CalenderDays.xCompareDisplayDates(xAStartDate, txtEndDate.Text))
                    {
                        MessageBox.Show("End Date earlier than Actual Start Date : CH " + xT.xKMtrFrom + " : " + xT.xKMtrTo, GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                if (xLst.Count == 0) return;
                foreach (CQBClasses.Task xT in xLst)
                {
                    xT.xADateTo = Convert.ToDouble(CalenderDays.DotToDBDate(txtEndDate.Text));
                    xT.xIsComplete = true;
                }
                // The whole plan in memory is uploaded, not only the changed tasks.
                UpLoadDB(DBConn);
            }
            catch
            {
            }
        }
        /// <summary>
        /// The tasks of the rows selected in the sheet that xPopWB_Lst filled (task ID in column
        /// 0); the header and rows without a task are skipped.
        /// </summary>
        private static List<CQBClasses.Task> xGetSelTasks(IWorkbook xWB, Label lblItemName)
        {
            List<CQBClasses.Task> xLst = new List<CQBClasses.Task>();
            Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
            foreach (CellRange xCR in xWS.GetSelectedRanges())
                for (int r = xCR.TopRowIndex; r <= xCR.BottomRowIndex; r++)
                {
                    // Column 0 holds the task ID that xPopWB_Lst wrote. A row with no matching ID,
                    // such as the header, adds nothing, and a row inside two selected ranges is
                    // taken once.
                    CQBClasses.Task xT = mLst.Find(p => p.xID == xWS.Rows[r][0].Value.ToString());
                    if (xT != null && !xLst.Contains(xT))
                        xLst.Add(xT);
                }
            if (xLst.Count == 0)
                MessageBox.Show("Select The Tasks Of " + lblItemName.Text, GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return xLst;
        }
        /// <summary>
        /// Returns the task with this ID, or null when there is none; a blank Task comes back only
        /// if the search throws.
        /// </summary>
        public static CQBClasses.Task xGetByIDP(string xID)
        {
            try
            {
                return mLst.Find(p => p.xID == xID);
            }
            catch
            {
                return new CQBClasses.Task();
            }
        }
        /// <summary>
        /// Applies a start date and chainage range typed on the edit form to an existing task,
        /// after a snapshot. The start must be a working day, which IsWorkday may move and gives a
        /// day number for, and it may not be before the project start. Both chainages must be valid
        /// on the alignment. The quantity is recomputed for the new range, the end follows from the
        /// item's rate, and the plan is recalculated, restoring the snapshot on failure. A quantity
        /// of zero or less ends the call without a message.
        /// </summary>
        public static void xUpdate_FromForm(SqlConnection DBConn, string xTaskID, TextBox txtStartDate, TextBox txtKMFrom, TextBox txtKMTo)
        {
            try
            {
                xXMLSerialize();
                CQBClasses.Task xT = xGetByIDP(xTaskID);
                string xWFID9 = xT.xWFID9;
                string xWFID3 = xWFID9.Substring(0, 3);
                string xItemID = xT.xItemID;
                txtStartDate.Text = txtStartDate.Text.Trim();
                txtKMFrom.Text = txtKMFrom.Text.Trim();
                txtKMTo.Text = txtKMTo.Text.Trim();
                string xCHFrom = txtKMFrom.Text;
                string xCHTo = txtKMTo.Text;
                if (!PTMFunctions.xIsddMMyyyyDotDate(txtStartDate.Text))
                {
                    MessageBox.Show("Invalid Start Date", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                string xSDate = CalenderDays.DotToDBDate(txtStartDate.Text);
                int xWD = 0;
                if (!CalenderDays.IsWorkday(xSDate, true, out xSDate, out xWD))
                {
                    MessageBox.Show("Start Date is InValid", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (!CalenderDays.xCompareDisplayDates(CalenderDays.DBToDotDate(GVar.PTM.Prj.StartDate), txtStartDate.Text))
                {
                    MessageBox.Show("Start Date earlirt than project start date", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                string xGVCEndDate = CalenderDays.DBToDotDate(GVar.PTM.Prj.EndDate);

                if (!BaseCHS.CheckKMStr(xWFID3, txtKMFrom.Text))
                {
                    MessageBox.Show("Invalid Start CH", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                double pRD1 = KMs.xGetRD(xWFID3, txtKMFrom.Text);
                // A result of -9999 is treated as a chainage that cannot be placed.
                if (pRD1 == -9999)
                {
                    MessageBox.Show("Invalid Start CH", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (!BaseCHS.CheckKMStr(xWFID3, txtKMTo.Text))
                {
                    MessageBox.Show("Invalid End CH", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                double pRD2 = KMs.xGetRD(xWFID3, txtKMTo.Text);
                if (pRD2 == -9999)
                {
                    MessageBox.Show("Invalid End CH", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                double xQuantity = 0;
                ItemQuantitys.xCalCHQtyByRD(xWFID9, xItemID, pRD1, pRD2, out xQuantity);
                if (xQuantity <= 0) return;

                double xROE = Resources.xGetRateExecutionFromID(xItemID);
                double xDays = xQuantity / xROE;
                // Extra days after the start. For example, 60 units at 15 per day take 4 days, so
                // start day 8 ends on day 11.
                xDays = Math.Ceiling(xDays) - 1;
                string xDateTo = "";
                int xPrjEndWD = CalenderDays.xGetPrjEndWD();
                Int32 xWD1 = xWD + Convert.ToInt32(xDays);
                if (xWD1 > xPrjEndWD || !CalenderDays.xGetDateFromWD(xWD1, out xDateTo))
                {
                    xWD1 = xPrjEndWD;
                    xDateTo = GVar.PTM.Prj.EndDate;
                    // When the task is cut at the project end, the rate spreads the quantity over
                    // the days left: 60 units over days 8 to 10, for example, give 20 per day.
                    xROE = xQuantity / (xWD1 - xWD + 1);
                }

                // The chainage text is stored as typed, trimmed, together with the RDs found for
                // it.
                xUpdate1(xTaskID, xSDate, xDateTo, xWD, xWD1,
                        xCHFrom, xCHTo, pRD1, pRD2, xQuantity, xROE);
                if (!CalTaskDates.xReCalculatePhase1())
                {
                    PTMFunctions.ReCalFailMsg();
                    xXMLDeserialize();
                }
            }
            catch
            {
                return;
            }
        }
        /// <summary>
        /// Writes new dates, working days, chainage, quantity and rate onto a task in memory. A
        /// date given as "-9999" leaves that end's date and working day unchanged, and a rate of
        /// -9999 keeps the current rate. Chainage and quantity are always replaced.
        /// </summary>
        private static bool xUpdate1(string xTaskID, string xDateFrom, string xDateTo, int xWDFrom, int xWDTo,
            string xKMFrom, string xKMTo, double xRDFrom, double xRDTo, double xQuantity, double  xRateOfExec)
        {
            try
            {
                CQBClasses.Task xT = mLst.Find(p => p.xID == xTaskID);
                if (xT == null) return false;
                if ((xDateFrom != "-9999"))
                {
                    xT.xDateFrom = xDateFrom;
                    xT.xWDFrom = xWDFrom;
                }
                if ((xDateTo != "-9999"))
                {
                    xT.xDateTo = xDateTo;
                    xT.xWDTo = xWDTo;
                }
                xT.xRDFrom = xRDFrom;
                xT.xRDTo = xRDTo;
                xT.xKMtrFrom = xKMFrom;
                xT.xKMtrTo = xKMTo;
                if ((xRateOfExec != -9999))
                    xT.xRateOfExec = xRateOfExec;
                xT.xQuantity = xQuantity;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Adds one task from the add form after checking chainages, the start date and overlap
        /// with the item's tasks, then writes it to the database. It is not added to memory.
        /// WFID3 is the task's work front; its chainages are those of its alignment.
        /// </summary>
        public static bool xAdd_FromForm(SqlConnection DBConn, string WFID3, string xItemID, TextBox txtCHFrom, TextBox txtCHTo, TextBox txtDateFrom)
        {
            try
            {
                // Chainages are checked first as text and then resolved, where -9999 marks one
                // that cannot be placed.
                if (!BaseCHS.CheckKMStr(WFID3.Substring(0, 3), txtCHFrom.Text))
                {
                    MessageBox.Show("Invalid Start CH", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                double xRDFrom = KMs.xGetRD(WFID3.Substring(0, 3), txtCHFrom.Text);
                if (xRDFrom == -9999)
                {
                    MessageBox.Show("Invalid Start CH", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (!BaseCHS.CheckKMStr(WFID3.Substring(0, 3), txtCHTo.Text))
                {
                    MessageBox.Show("Invalid End CH", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                double xRDTo = KMs.xGetRD(WFID3.Substring(0, 3), txtCHTo.Text);
                if (xRDTo == -9999)
                {
                    MessageBox.Show("Invalid End CH", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (!PTMFunctions.xIsddMMyyyyDotDate(txtDateFrom.Text))
                {
                    MessageBox.Show("Invalid Start Date", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                string xSDate = CalenderDays.DotToDBDate(txtDateFrom.Text);
                int xWD = 1;
                if (!CalenderDays.IsWorkday(xSDate, true, out xSDate, out xWD))
                {
                    MessageBox.Show("Start Date is InValid", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // The date must also have an ID in the calendar.
                if (CalenderDays.xGetIDFromDate(xSDate) == -9999)
                {
                    MessageBox.Show("Invalid Start Date", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (xIsTaskOverlappedP(WFID3, xItemID, xRDFrom, xRDTo))
                {
                    MessageBox.Show("Overlapping  CQBClasses.Task exist. Can not add Task.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                CQBClasses.Resource xItem = Resources.xGetByID(xItemID);
                double xQuantity = 0;
                double xRateOfExec = xItem.xRateExec;
                double xDays =  xItem.xFixedDuration;
                int xPrjEndWD = CalenderDays.xGetPrjEndWD();
                if (xRateOfExec <= 0) xRateOfExec = 1;
                // Without a fixed duration, the extra days come from the quantity. For example, 90
                // units at 20 per day give 4 extra days, so start day 5 ends on day 9. A quantity
                // of zero leaves 0 extra days, which makes a one-day task.
                if (xDays == 0)
                {
                    {
                        if (xItem.xCompletionBy == 'Q')
                            ItemQuantitys.xCalCHQtyByRD(WFID3, xItemID, xRDFrom, xRDTo, out xQuantity);
                        else
                            xQuantity = Math.Abs(xRDTo - xRDFrom);
                        if (xQuantity > 0)
                        {
                            xDays = xQuantity / xRateOfExec;
                            xDays = Math.Ceiling(xDays) - 1;
                        }
                    }
                }
                string xDateTo = "";
                Int32 xWD1 = xWD + Convert.ToInt32(xDays);
                if (xWD1 > xPrjEndWD || !CalenderDays.xGetDateFromWD(xWD1, out xDateTo))
                {
                    xWD1 = xPrjEndWD;
                    xDateTo = GVar.PTM.Prj.EndDate;
                    // When the task is cut at the project end, the rate is the quantity over the
                    // whole project, rounded up.
                    xRateOfExec = Math.Ceiling(xQuantity / xPrjEndWD);
                }
                List<CQBClasses.LinkTask> xLstLinks1 = new List<CQBClasses.LinkTask>();
                CQBClasses.Task xT = xCreateSingle(xGetNewID(), gCur.PhID, WFID3, xItemID, xSDate, xDateTo,
                        xWD, xWD1, txtCHFrom.Text, txtCHTo.Text, xRDFrom, xRDTo, xQuantity, xRateOfExec, "-9999", xItem.xFixedDuration, 0, 0, xLstLinks1);
                // The connection passed in is opened here and not closed, so it has to arrive
                // closed; SqlConnection.Open throws on an open connection.
                DBConn.Open();

                MultiTasks.UL_Single(DBConn, gCur.PhID, xT);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Links every task of the selected task's item and work front, stretch by stretch, to the
        /// parent item's task on the same stretch. The parent is picked in TVParent at task level,
        /// level 2 or deeper, and must share its end chainages with the selected task, in either
        /// order. The links take the chosen style and a delay of 0 and go through xAddParent
        /// without recalculation; the plan is recalculated once at the end and restored on failure.
        /// A stretch with no parent task raises an exception, shown as an error, and the links made
        /// before it remain.
        /// </summary>
        public static void xAddNodeLinkMulTask(TreeView TVTask, ListBox lstStyle, TextBox txtDelay, TreeView TVParent)
        {
            try
            {
                string xTaskID;
                string xPTaskID = "-9999";
                string xStyle;
                string xDelay = "0";
                xXMLSerialize();
                if (TVTask.SelectedNode == null)
                {
                    MessageBox.Show("Please select the item", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Either the task node or one of its link nodes may be selected; for a link node,
                // its parent is the task.
                if (TVTask.SelectedNode.Level == 0)
                    xTaskID = TVTask.SelectedNode.Name;
                else
                    xTaskID = TVTask.SelectedNode.Parent.Name;
                CQBClasses.Task xTask = mLst.Find(p => p.xID == xTaskID);
                if (xTask == null)
                    return;
                List<CQBClasses.Task> xLst1 = mLst.FindAll(p => p.xItemID == xTask.xItemID && p.xWFID9 == xTask.xWFID9);
                xStyle = lstStyle.Text;
                if ((TVParent.SelectedNode == null) || (TVParent.SelectedNode.Level < 2))
                {
                    MessageBox.Show("Select Parent Task");
                    return;
                }
                xPTaskID = TVParent.SelectedNode.Name;
                if (xPTaskID == xTaskID)
                {
                    MessageBox.Show("Invalid Parent Link.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                CQBClasses.Task xPTask = mLst.Find(p => p.xID == xPTaskID);
                if (xPTask == null)
                    return;
                if ((xTask.xKMtrFrom != xPTask.xKMtrFrom) && (xTask.xKMtrFrom != xPTask.xKMtrTo))
                {
                    MessageBox.Show("Invalid Link Chainage.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if ((xTask.xKMtrTo != xPTask.xKMtrTo) && (xTask.xKMtrTo != xPTask.xKMtrFrom))
                {
                    MessageBox.Show("Invalid Link Chainage.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                //set link type. 
                char xParentType = 'R';
                // Location styles, and parents whose item is non-linear (ID starting with 2), are
                // typed 'S'; the rest are typed 'R'.
                if (xStyle.Substring(0, 3) == "Loc")
                    xParentType = 'S';
                else if (xGetByIDP(xPTaskID).xItemID.Substring(0, 1) == "2")
                    xParentType = 'S';
                for (int i = 0; i < xLst1.Count; i++)
                {
                    string xKM1 = xLst1[i].xKMtrFrom;
                    string xKM2 = xLst1[i].xKMtrTo;
                    // The stretch match accepts either orientation: a task over 0–100 finds a
                    // parent task running 100→0.
                    CQBClasses.Task xT = GetListForStretchP(xKM1, xKM2).Find(p => p.xItemID == xPTask.xItemID && p.xWFID9 == xPTask.xWFID9);
                    //create the link
                    Int16 xSID;
                    if (!xAddParent(xLst1[i].xID, xT.xID, xStyle, Convert.ToInt32(xDelay), out xSID, xParentType, false))
                        return;
                }
                xPopTVTaskLink2FromToCH(TVTask);
                if (!CalTaskDates.xReCalculatePhase1())
                {
                    PTMFunctions.ReCalFailMsg();
                    xXMLDeserialize();
                }
            }
            catch
            {
                MessageBox.Show("Error in Add Link Task");
            }
        }
        /// <summary>
        /// All tasks, of any phase, item or work front, whose chainage strings equal the given pair
        /// in either order.
        /// </summary>
        public static List<CQBClasses.Task> GetListForStretchP(string xKMFrom, string xKMTo)
        {
            try
            {
                return mLst.FindAll(p => (p.xKMtrFrom == xKMFrom && p.xKMtrTo == xKMTo) || (p.xKMtrFrom == xKMTo && p.xKMtrTo == xKMFrom));
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Changes only the lead/lag of an existing link; style and parent are not changed. The plan
        /// is recalculated and saved.
        /// </summary>
        public static void xUpdateNodeLink(TreeView TVTask, ListBox lstStyle, TextBox txtDelay, TreeView TVParent)
        {
            try
            {
                Int16 xSID = 0;
                // Only a link node, at level 1 under its task, can be edited; its parent node
                // names the task and its own name names the parent task.
                if ((TVTask.SelectedNode == null) || (TVTask.SelectedNode.Level != 1))
                {
                    MessageBox.Show("Please select the item", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                string xTaskID = TVTask.SelectedNode.Parent.Name;
                string xPTaskID = TVTask.SelectedNode.Name;
                string xStyle = lstStyle.Text;
                if ((TVParent.SelectedNode == null) || (TVParent.SelectedNode.Level < 0))
                {
                    MessageBox.Show("Please select the Parent Link Item", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (TVParent.SelectedNode.Name == xTaskID)
                {
                    MessageBox.Show("Invalid Parent Link.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                CQBClasses.Task xTask = mLst.Find(p => p.xID == xTaskID);
                if (xTask == null)
                    return;
                // A delay that is not a 16-bit whole number is ignored without a message.
                if (!short.TryParse(txtDelay.Text, out xSID))
                    return;
                CQBClasses.LinkTask xLink = xTask.xParents.Find(p => p.xParentTaskID == xPTaskID);
                if(xLink==null)
                    return;
                // The snapshot is taken only after all checks have passed, just before the change.
                xXMLSerialize();
                xLink.xDelayDays = xSID;
                if (!CalTaskDates.xReCalculatePhase1())
                {
                    PTMFunctions.ReCalFailMsg();
                    xXMLDeserialize();
                    return;
                }
                using (SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj))
                {
                    DBConn.Open();
                    UpLoadDB(DBConn);
                }
                xPopTVTaskLink2FromToCH(TVTask);
                // After the rebuild, the edited link is selected again by task ID and parent task
                // ID.
                TVTask.SelectedNode = TVTask.Nodes[xTaskID].Nodes[xPTaskID.ToString()];
            }
            catch
            {
                MessageBox.Show("Error in Add Link Task");
            }
        }
        /// <summary>
        /// Adds a date link chosen on a calendar to the selected task, refusing a second date link.
        /// The date is formatted as dd.MM.yyyy, converted to the database date number and passed to
        /// xAddParent as its delay, with parent "000000" and type 'D'. xAddParent then recalculates
        /// and uploads.
        /// </summary>
        public static void xAddDateLink(TreeView TVTask, ListBox lstStyle, MonthCalendar xCalender)
        {
            try
            {
                string xTaskID;
                int xReqdDate = 0;
                if (TVTask.SelectedNode == null)
                {
                    MessageBox.Show("Please select the item", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (TVTask.SelectedNode.Level == 0)
                    xTaskID = TVTask.SelectedNode.Name;
                else
                    xTaskID = TVTask.SelectedNode.Parent.Name;
                int xIndex = mLst.FindIndex(p => p.xID == xTaskID);
                if (xIndex == -1)
                    return;
                if (lstStyle.SelectedIndex == -1)
                {
                    MessageBox.Show("Please select Style", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                string xStyle = lstStyle.Text;
                if (mLst[xIndex].xParents.Find(p => p.xLinkStyle == "Date-Start" || p.xLinkStyle == "Date-End") != null)
                {
                    MessageBox.Show("Link already defined", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                string xDate = xCalender.SelectionStart.ToString("dd.MM.yyyy");
                if (!PTMFunctions.xIsddMMyyyyDotDate(xDate))
                {
                    MessageBox.Show("Invalid Date.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                xReqdDate = Convert.ToInt32(CalenderDays.DotToDBDate(xDate));
                Int16 xSID = -1;
                xAddParent(xTaskID, "000000", xStyle, xReqdDate, out xSID, 'D', true);
            }
            catch
            {
                MessageBox.Show("Error in Add Link Task");
            }
        }
        /// <summary>
        /// Adds one link from the task selected in TVParent to the task selected in TVTask, with
        /// the chosen style and the typed delay. TVParent needs a task-level node selected, level 2
        /// or deeper, whose name is the parent task ID. A link from a task to itself, or a second
        /// link from the same parent, is refused. xAddParent recalculates and uploads, and then the
        /// tree is rebuilt.
        /// </summary>
        public static void xAddNodeLink(TreeView TVTask, ListBox lstStyle, TextBox txtDelay, TreeView TVParent)
        {
            try
            {
                string xTaskID;
                string xParentTaskID = "-9999";
                string xStyle;
                string xDelay = "0";
                if (TVTask.SelectedNode == null)
                {
                    MessageBox.Show("Please select the item", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (TVTask.SelectedNode.Level == 0)
                    xTaskID = TVTask.SelectedNode.Name;
                else
                    xTaskID = TVTask.SelectedNode.Parent.Name;
                int xIndex = mLst.FindIndex(p => p.xID == xTaskID);
                if (xIndex == -1)
                    return;
                if (lstStyle.SelectedIndex == -1)
                {
                    MessageBox.Show("Please select Link Style", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                xStyle = lstStyle.Text;
                if ((TVParent.SelectedNode == null) || (TVParent.SelectedNode.Level < 2))
                {
                    MessageBox.Show("Please select the Parent Link Item", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                xParentTaskID = TVParent.SelectedNode.Name;
                if (xParentTaskID == xTaskID)
                {
                    MessageBox.Show("Invalid Parent Link.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (mLst[xIndex].xParents.Find(p => p.xParentTaskID == xParentTaskID) != null)
                {
                    MessageBox.Show("Link already defined", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                int xParDelay = 0;
                // A delay that is not a whole number is reset to 0 in the box and used as 0.
                if (!int.TryParse(txtDelay.Text, out xParDelay))
                    txtDelay.Text = "0";
                xDelay = txtDelay.Text;
                Int16 xSID = 0;
                char xType = 'R';
                if (xGetByIDP(xParentTaskID).xItemID.Substring(0, 1) == "2")
                    xType = 'S';
                if (!xAddParent(xTaskID, xParentTaskID, xStyle, Convert.ToInt32(xDelay), out xSID, xType, true))
                    return;
                xPopTVTaskLink2FromToCH(TVTask);
                TVTask.Nodes[xTaskID].Expand();
                TVTask.SelectedNode = TVTask.Nodes[xTaskID].Nodes[xSID.ToString()];
            }
            catch
            {
                MessageBox.Show("Error in Add Link Task");
            }
        }
        /// <summary>
        /// Sets one task's rate and recalculates, restoring the snapshot on failure; nothing is
        /// uploaded.
        /// </summary>
        public static void xSaveROE_Single(string TaskId, double xROE)
        {
            try
            {
                xXMLSerialize();
                CQBClasses.Task xTask = mLst.Find(p => p.xID == TaskId);
                if (xTask == null)
                    return;
                xTask.xRateOfExec = xROE;
                if (!CalTaskDates.xReCalculatePhase1())
                {
                    PTMFunctions.ReCalFailMsg();
                    xXMLDeserialize();
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Sets the rate on every task of the item and work front in phase gCur.PhID, then
        /// recalculates, restoring the snapshot on failure. Nothing is written through DBConn here.
        /// </summary>
        public static void xSaveROE_SISW(SqlConnection DBConn, string xItemID, string xWFID, double xROE)
        {
            try
            {
                xXMLSerialize();
                List<CQBClasses.Task> xLstTasks1 = mLst.FindAll(p => p.xPhaseID == gCur.PhID && p.xItemID == xItemID && p.xWFID9 == xWFID);
                for (int i = 0; i < xLstTasks1.Count; i++)
                    xLstTasks1[i].xRateOfExec = xROE;
                if (!CalTaskDates.xReCalculatePhase1())
                {
                    PTMFunctions.ReCalFailMsg();
                    xXMLDeserialize();
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Sets the rate on the tasks whose IDs are listed, then recalculates, restoring the
        /// snapshot on failure.
        /// </summary>
        public static void xSaveROE_Lst(SqlConnection DBConn, List<string> xLstTaskId, string WFID, string ItemID, double xROE)
        {
            try
            {
                xXMLSerialize();
                List<CQBClasses.Task> xLstTasks1 = mLst.FindAll(p => xLstTaskId.Contains(p.xID));
                for (int i = 0; i < xLstTasks1.Count; i++)
                    xLstTasks1[i].xRateOfExec = xROE;
                if (!CalTaskDates.xReCalculatePhase1())
                {
                    PTMFunctions.ReCalFailMsg();
                    xXMLDeserialize();
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Works on the listed tasks of the item and work front in the plan in memory, and does
        /// not save them or restore on failure.
        /// </summary>
        public static void xSaveFD_Lst(SqlConnection DBConn, string ItemID, string WFID, List<string> xLstTaskId, Int16 xDuration)
        {
            try
            {
                // A task is changed only when its ID is listed and it belongs to the given item
                // and work front.
                List<CQBClasses.Task> xLstTasks1 = mLst.FindAll(p => p.xItemID == ItemID && p.xWFID9 == WFID && xLstTaskId.Contains(p.xID));
                for (int i = 0; i < xLstTasks1.Count; i++)
                    xLstTasks1[i].xFixedDuration = xDuration;
                if (!CalTaskDates.xReCalculatePhase1())
                    PTMFunctions.ReCalFailMsg();
            }
            catch
            {

            }
        }
        /// <summary>
        /// Sets the fixed duration on the tasks that MultiTasks.DL_SI_SWF returns for phase
        /// gCur.PhID, the item and the work front, then recalculates; no snapshot is taken.
        /// </summary>
        public static void xSaveFD_SISW(SqlConnection DBConn, string ItemID, string WFID, Int16 xDuration)
        {
            try
            {
                List<CQBClasses.Task> xLstTasks1 = MultiTasks.DL_SI_SWF(null, gCur.PhID, ItemID, WFID);
                for (int i = 0; i < xLstTasks1.Count; i++)
                    xLstTasks1[i].xFixedDuration = xDuration;
                if (!CalTaskDates.xReCalculatePhase1())
                    PTMFunctions.ReCalFailMsg();
            }
            catch
            {

            }
        }
        /// <summary>
        /// Sets one task's fixed duration and recalculates, restoring the snapshot on failure.
        /// </summary>
        public static void xSaveFDSingle(SqlConnection DBConn, string xTaskId, Int16 xDuration)
        {
            try
            {
                xXMLSerialize();
                CQBClasses.Task xTask = mLst.Find(p => p.xID == xTaskId);
                if (xTask == null)
                    return;
                xTask.xFixedDuration = xDuration;
                if (!CalTaskDates.xReCalculatePhase1())
                {
                    PTMFunctions.ReCalFailMsg();
                    xXMLDeserialize();
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Renames the composition of the listed tasks of one item and work front. It then uploads
        /// all of that item's tasks on the work front in phase gCur.PhID and refreshes the linear
        /// or non-linear plan, chosen by the current item's first digit. No recalculation is done.
        /// </summary>
        public static void xSaveComp(SqlConnection DBConn, List<string> xLstTaskId, string WFID, string ItemID, string xComposition)
        {
            try
            {
                for (int i = 0; i < xLstTaskId.Count; i++)
                {
                    int pIndex = mLst.FindIndex(p => p.xID == xLstTaskId[i] && p.xItemID == ItemID && p.xWFID9 == WFID);
                    if (pIndex != -1)
                        mLst[pIndex].xCompositionName = xComposition;
                }
                List<CQBClasses.Task> xLstTasks = mLst.FindAll(p => p.xPhaseID == gCur.PhID && p.xItemID == ItemID && p.xWFID9 == WFID);
                MultiTasks.UL_SI_SWF(DBConn, gCur.PhID, ItemID, WFID, xLstTasks);
                Tasks.Refresh_LinOrNonLin(null, gCur.PhID, gCur.ItemID9.Substring(0, 1));
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same flow as xSaveComp, but for quantity: every listed task gets the same quantity, and
        /// dates are not recalculated.
        /// </summary>
        public static void xSaveQty(SqlConnection DBConn, List<string> xLstTaskId, string WFID, string ItemID, double xQuantity)
        {
            try
            {
                for (int i = 0; i < xLstTaskId.Count; i++)
                {
                    int pIndex = mLst.FindIndex(p => p.xID == xLstTaskId[i] && p.xItemID == ItemID && p.xWFID9 == WFID);
                    if (pIndex != -1)
                        mLst[pIndex].xQuantity = xQuantity;
                }
                List<CQBClasses.Task> xLstTasks = mLst.FindAll(p => p.xPhaseID == gCur.PhID && p.xItemID == ItemID && p.xWFID9 == WFID);
                MultiTasks.UL_SI_SWF(DBConn, gCur.PhID, ItemID, WFID, xLstTasks);
                Tasks.Refresh_LinOrNonLin(null, gCur.PhID, gCur.ItemID9.Substring(0, 1));
            }
            catch
            {
            }
        }
        /// <summary>
        /// Cuts the tasks of the listed items on one work front at every break RD that falls inside
        /// them. Rising and falling tasks are cut separately, each with the break points in its
        /// travel order, and pieces with zero quantity are dropped. The originals are removed
        /// inside the worker below, and the pieces join mLst together at the end. One ID counter
        /// runs across all items.
        /// </summary>
        public static void xBreakCH(string xWFId9, List<string> xLstItems, List<double> xBCHRDs)
        {
            try
            {

                List<CQBClasses.Task> xLstWFItemTasks = new List<CQBClasses.Task>();
                List<CQBClasses.Task> xLstPhaseTasks = mLst.FindAll(p => p.xWFID9 == xWFId9).ToList();
                List<CQBClasses.Task> xLstTemp = new List<CQBClasses.Task>();
                int xID1 = xGetNewID();
                foreach (var xItemId in xLstItems)
                {
                    List<CQBClasses.Task> xLstTask1 = xLstPhaseTasks.FindAll(p => p.xItemID == xItemId && p.xRDFrom < p.xRDTo);
                    List<CQBClasses.Task> xLstTask2 = xLstPhaseTasks.FindAll(p => p.xItemID == xItemId && p.xRDTo < p.xRDFrom);
                    // This trims only the local copy, so later items search fewer tasks; mLst is
                    // not changed here.
                    xLstPhaseTasks.RemoveAll(p => p.xWFID9 == xWFId9 && p.xItemID == xItemId);


                    // Sorting on each pass undoes the Reverse from the previous item, so rising
                    // tasks always see ascending breaks and falling tasks descending ones.
                    xBCHRDs.Sort();
                    if (xBreakCH(xWFId9.Substring(0, 3), xBCHRDs, xLstTask1, out xLstWFItemTasks, ref xID1))
                    {
                        xLstWFItemTasks.RemoveAll(p => p.xQuantity == 0);
                        xLstTemp.AddRange(xLstWFItemTasks);
                    }
                    xBCHRDs.Reverse();
                    if (xBreakCH(xWFId9.Substring(0, 3), xBCHRDs, xLstTask2, out xLstWFItemTasks, ref xID1))
                    {
                        xLstWFItemTasks.RemoveAll(p => p.xQuantity == 0);
                        xLstTemp.AddRange(xLstWFItemTasks);
                    }
                }
                mLst.AddRange(xLstTemp);
            }
            catch
            {

            }
        }
        /// <summary>
        /// For each task with break points strictly inside its range, removes it from mLst,
        /// together with every link naming it as parent, and returns its pieces. For example, 0→300
        /// with breaks 100 and 200 gives 0–100, 100–200 and 200–300, and 300→0 with breaks given as
        /// 200 and 100 gives 300–200, 200–100 and 100–0. Tasks with no inner break stay in mLst
        /// untouched. The item is taken from the first task. An empty list returns false.
        /// </summary>
        public static bool xBreakCH(string WFID3, List<double> xBCHRDs, List<CQBClasses.Task> xLstTaskWFItem, out List<CQBClasses.Task> xRetLstTask, ref int xId)
        {
            xRetLstTask = new List<CQBClasses.Task>();
            try
            {
                if (xLstTaskWFItem.Count == 0) return false;
                CQBClasses.Resource xItem = Resources.xGetByID(xLstTaskWFItem[0].xItemID);
                foreach (var xT in xLstTaskWFItem)
                {
                    // The strict tests exclude break points on an end, so no zero-length piece
                    // arises from them.
                    List<double> xLstRDs = xBCHRDs.FindAll(p => ((xT.xRDFrom < p) && (p < xT.xRDTo)) || ((xT.xRDTo < p) && (p < xT.xRDFrom)));
                    if (xLstRDs.Count > 0)
                    {
                        mLst.RemoveAll(p => p.xID == xT.xID);
                        foreach (var xT1 in mLst)
                            xT1.xParents.RemoveAll(p => p.xParentTaskID == xT.xID);
                        string xKMFrom = xT.xKMtrFrom;
                        double xRDFrom = xT.xRDFrom;
                        for (int i = 0; i < xLstRDs.Count; i++)
                        {
                            string xKM1 = KMs.xGetKMtrFromRD(WFID3, xLstRDs[i]);
                            double xRD = xLstRDs[i];
                            CQBClasses.Task xT1 = new CQBClasses.Task();
                            // The ID goes up by one before each piece, and the counter returns to
                            // the caller by ref.
                            xId = xId + 1;
                            if (xBreakCH1(xT, xKMFrom, xKM1, xRDFrom, xRD, xItem, xId, out xT1))
                                xRetLstTask.Add(xT1);
                            xRDFrom = xRD;
                            xKMFrom = xKM1;
                        }
                        CQBClasses.Task xTT = new CQBClasses.Task();
                        xId = xId + 1;
                        if (xBreakCH1(xT, xKMFrom, xT.xKMtrTo, xRDFrom, xT.xRDTo, xItem, xId, out xTT))
                            xRetLstTask.Add(xTT);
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
        /// Builds one piece of a broken task, using the original as template, with the piece's
        /// chainage, RD and quantity. The quantity comes from the tables for items completed by
        /// quantity and from RD length otherwise. The piece's end working day is the original's end
        /// day plus the item's fixed duration, or, without one, the extra days from quantity over
        /// rate; 90 units at 20 per day, for example, add 4 days. When that day has no date, the
        /// original end date is kept together with the computed day.
        /// </summary>
        public static bool xBreakCH1(CQBClasses.Task xT, string xKMFrom, string xKMTo, double xRDFrom, double xRDTo, CQBClasses.Resource xItem, int xId, out CQBClasses.Task xRetTask)
        {
            xRetTask = new CQBClasses.Task();
            try
            {
                double xQuantity = 0;
                double xDur = xItem.xFixedDuration;
                double xROE = xItem.xRateExec;
                if (xROE <= 0) xROE = 1;
                if (xDur == 0)
                {
                    if (xItem.xCompletionBy == 'Q')
                        ItemQuantitys.xCalCHQtyByRD(xT.xWFID9, xItem.xID, xRDFrom, xRDTo, out xQuantity);
                    else
                        xQuantity = Math.Abs(xRDTo - xRDFrom);
                    if (xQuantity > 0)
                    {
                        xDur = xQuantity / xROE;
                        xDur = Math.Ceiling(xDur) - 1;
                    }
                }
                string xDateTo = "";
                Int32 xWDTo = xT.xWDTo + Convert.ToInt32(xDur);
                if (CalenderDays.xGetDateFromWD(xWDTo, out xDateTo))
                    xRetTask = new CQBClasses.Task(xT, xId, xDateTo, xWDTo, xRDFrom, xRDTo, xKMFrom, xKMTo, xQuantity);
                else
                {
                    xDateTo = xT.xDateTo;
                    xRetTask = new CQBClasses.Task(xT, xId, xDateTo, xWDTo, xRDFrom, xRDTo, xKMFrom, xKMTo, xQuantity);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Tasks of one phase, in mLst order.
        /// </summary>
        public static List<CQBClasses.Task> GetList(string xPhaseId)
        {
            try
            {
                return mLst.FindAll(p => p.xPhaseID == xPhaseId).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// A new list holding the same task objects, so callers can reorder it, while edits to the
        /// tasks themselves reach mLst.
        /// </summary>
        public static List<CQBClasses.Task> GetListAll()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// RD ends as stored; both are -9999 when the task is missing.
        /// </summary>
        public static bool GetRDFromTaskIDP(string xTaskID, out double xRDStart, out double xRDEnd)
        {
            xRDStart = -9999;
            xRDEnd = -9999;
            try
            {
                CQBClasses.Task xT = mLst.Find(p => p.xID == xTaskID);
                if (xT == null)
                    return false;
                xRDStart = xT.xRDFrom;
                xRDEnd = xT.xRDTo;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Fills the edit boxes with a task's start date as a dot date, its chainage, its rate and
        /// its quantity.
        /// </summary>
        public static bool xPopInRev(string xTaskID, TextBox txtStartDate, TextBox txtStartCH, TextBox txtEndCH, TextBox txtRateOfExec, TextBox txtQuantity)
        {
            try
            {
                CQBClasses.Task xT = mLst.Find(p => p.xID == xTaskID);
                if (xT == null)
                    return false;
                txtStartDate.Text = CalenderDays.DBToDotDate(xT.xDateFrom);
                txtStartCH.Text = xT.xKMtrFrom;
                txtEndCH.Text = xT.xKMtrTo;
                txtRateOfExec.Text = xT.xRateOfExec.ToString();
                txtQuantity.Text = xT.xQuantity.ToString();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Shows the current phase's tasks of one work front in the sheet, ordered by item ID as
        /// text and then by start RD.
        /// </summary>
        public static void xPopWB_SW(IWorkbook xWB, string WFID9)
        {
            try
            {
                List<CQBClasses.Task> xLst = mLst.FindAll(p => p.xPhaseID == gCur.PhID0 && p.xWFID9 == WFID9).ToList();
                xLst = xLst.OrderBy(p => p.xItemID).ThenBy(p => p.xRDFrom).ToList();
                xPopWB_Lst(xWB, xLst);
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Shows the current phase's tasks on every work front of one alignment, matched on the
        /// first three characters of the work front ID, limited to linear or non-linear items by
        /// the item's first digit.
        /// </summary>
        public static void xPopWB(IWorkbook xWB, string xWFID3, string xFlagLinORNonLin)
        {
            try
            {
                List<CQBClasses.Task> xLst = mLst.FindAll(p => p.xPhaseID == gCur.PhID0 && p.xWFID9.Substring(0, 3) == xWFID3 && p.xItemID.Substring(0, 1) == xFlagLinORNonLin).ToList();
                xLst = xLst.OrderBy(p => p.xItemID).ThenBy(p => p.xRDFrom).ToList();
                xPopWB_Lst(xWB, xLst);
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Shows the current phase's tasks of the current work front and item, ordered by start RD.
        /// </summary>
        public static void xPopWB_SW_SI(IWorkbook xWB)
        {
            try
            {
                List<CQBClasses.Task> xLst = mLst.FindAll(p => p.xPhaseID == gCur.PhID0 && p.xWFID9 == gCur.WFID9 && p.xItemID == gCur.ItemID9);
                xLst = xLst.OrderBy(p => p.xRDFrom).ToList();
                xPopWB_Lst(xWB, xLst);
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Items are ordered as 64-bit numbers, so item 9 comes before item 10, the reverse of text
        /// order.
        /// </summary>
        public static void xPopWB_MW(IWorkbook xWB, List<string> xLstWFID9)
        {
            try
            {
                List<CQBClasses.Task> xLst = mLst.FindAll(p => p.xPhaseID == gCur.PhID0 && xLstWFID9.Contains(p.xWFID9)).OrderBy(p => Convert.ToInt64(p.xItemID)).ThenBy(p => p.xRDFrom).ToList();
                xPopWB_Lst(xWB, xLst);
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Task ID 000000 is left out, and items are ordered by number as in xPopWB_MW.
        /// </summary>
        public static void xPopWB_SIMW(IWorkbook xWB, string xItemID, List<string> xLstWFID9)
        {
            try
            {
                List<CQBClasses.Task> xLstTasks = mLst.FindAll(p => p.xPhaseID == gCur.PhID0 && p.xItemID == xItemID && xLstWFID9.Contains(p.xWFID9));
                xLstTasks = xLstTasks.FindAll(p => p.xID != "000000").OrderBy(p => Convert.ToInt64(p.xItemID)).ThenBy(p => p.xRDFrom).ToList();
                xPopWB_Lst(xWB, xLstTasks);
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Rewrites the active sheet: a bold, frozen header in row 0, then one row per task, in
        /// list order, from row 1. Columns 0 to 2 are hidden and hold the task, work front and item
        /// IDs; xGetSelTasks reads column 0 to map selected rows back to tasks. Dates are shown as
        /// dot dates, and a date that converts to -9999 is shown blank.
        /// </summary>
        public static void xPopWB_Lst(IWorkbook xWB, List<CQBClasses.Task> xLst)
        {
            try
            {
                // BeginUpdate is matched by EndUpdate in finally, so the sheet is redrawn once,
                // after all rows are written.
                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                // The whole used range is cleared, so rows from a longer earlier list do not
                // remain.
                xWS.Clear(xWS.GetUsedRange());
                DevExp.CheckWBStyle(xWB, "BOLD");
                xWS.FreezeRows(0);
                CellRange xR = xWS.Rows[0];
                xR.Style = xWB.Styles["BOLD"];
                xR[0].Value = "TaskID";
                xR[1].Value = "WF ID";
                xR[2].Value = "Item ID";
                xR[3].Value = "Start Date";
                xR[4].Value = "End Date";
                xR[5].Value = "Start CH";
                xR[6].Value = "End CH";
                xR[7].Value = "Quantity";
                xR[8].Value = "ROE";
                xR[9].Value = "Comp";
                xR[10].Value = "Item";
                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Visible = false;
                xWS.Columns[2].Visible = false;
                xWS.Columns[3].Width = 400;
                xWS.Columns[4].Width = 400;
                xWS.Columns[5].Width = 400;
                xWS.Columns[6].Width = 400;
                xWS.Columns[7].Width = 400;
                xWS.Columns[8].Width = 400;
                xWS.Columns[9].Width = 400;

                int pRowCount = 0;
                for (int i = 0; i < xLst.Count; i++)
                {
                    pRowCount = pRowCount + 1;
                    xR = xWS.Rows[pRowCount];
                    xR[0].Value = xLst[i].xID;
                    xR[1].Value = xLst[i].xWFID9;
                    xR[2].Value = xLst[i].xItemID;
                    string xDate = CalenderDays.DBToDotDate(xLst[i].xDateFrom);
                    if (xDate == "-9999")
                        xR[3].Value = "";
                    else
                        xR[3].Value = xDate;
                    xDate = CalenderDays.DBToDotDate(xLst[i].xDateTo);
                    if (xDate == "-9999")
                        xR[4].Value = "";
                    else
                        xR[4].Value = xDate;
                    xR[5].Value = xLst[i].xKMtrFrom;
                    xR[6].Value = xLst[i].xKMtrTo;
                    xR[7].Value = xLst[i].xQuantity;
                    xR[8].Value = xLst[i].xRateOfExec;
                    xR[9].Value = xLst[i].xCompositionName;
                    xR[10].Value = Resources.xGetNameFromID(xLst[i].xItemID);
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Fills a grid with tasks of all phases whose work front's first three characters are in
        /// the current work-front subset and whose item is in the current item subset, limited to
        /// the current RD window. Tasks are ordered by item number, then by start RD. With
        /// xHighLightLinks, rows of tasks that have predecessor links are shaded grey.
        /// </summary>
        public static void xPopDGVByCurWFItemSS(DataGridView DGV, bool xHighLightLinks = false)
        {
            try
            {
                DGV.Columns.Clear();
                DGV.Columns.Add("TaskID", "TaskID");
                DGV.Columns.Add("WF", "WF");
                DGV.Columns.Add("Item", "Item");
                DGV.Columns.Add("StartDT", "Start DT");
                DGV.Columns.Add("EndDT", "End DT");
                DGV.Columns.Add("StartCH", "Start CH");
                DGV.Columns.Add("EndCH", "End CH");
                DGV.Columns.Add("Qty", "Qty");
                DGV.Columns.Add("ROE", "ROE");
                DGV.Columns["StartDT"].SortMode = DataGridViewColumnSortMode.NotSortable;
                DGV.Columns["EndDT"].SortMode = DataGridViewColumnSortMode.NotSortable;
                DGV.Columns["StartCH"].SortMode = DataGridViewColumnSortMode.NotSortable;
                DGV.Columns["EndCH"].SortMode = DataGridViewColumnSortMode.NotSortable;
                DGV.Columns["Qty"].SortMode = DataGridViewColumnSortMode.NotSortable;
                DGV.Columns["ROE"].SortMode = DataGridViewColumnSortMode.NotSortable;
                DGV.Columns["TaskID"].Visible = false;
                DGV.Columns["WF"].Width = 250;
                DGV.Columns["Item"].Width = 250;
                // Task ID 000000 is excluded. Item IDs must convert to int for the ordering;
                // otherwise the grid keeps only its headers.
                List<CQBClasses.Task> xLst = mLst.FindAll(p => p.xID != "000000").OrderBy(p => Convert.ToInt32(p.xItemID)).ThenBy(p => p.xRDFrom).ToList();
                List<string> xLstWFs = SSs.xGetLstSSMemberID_BySSID(gCur.WFSSID9);
                List<string> xLstItems = SSs.xGetLstSSMemberID_BySSID(gCur.ItemSSID);
                xLst.RemoveAll(p => !xLstWFs.Contains(p.xWFID9.Substring(0, 3)));
                xLst.RemoveAll(p => !xLstItems.Contains(p.xItemID));

                // Unlike xGetListLinP, a task that only touches the window edge is dropped here:
                // for window 1000–2000, a task 500→1000 goes.
                xLst.RemoveAll(p => p.xRDFrom <= gCur.RDFrom && p.xRDTo <= gCur.RDFrom);
                xLst.RemoveAll(p => p.xRDFrom >= gCur.RDTo && p.xRDTo >= gCur.RDTo);
                if (xLst.Count == 0)
                    return;
                for (int i = 0; i < xLst.Count; i++)
                {
                    int xP = DGV.Rows.Add();
                    DGV.Rows[xP].Cells["TaskID"].Value = xLst[i].xID;
                    DGV.Rows[xP].Cells["WF"].Value = WorkFronts.xGetNameFromID(xLst[i].xWFID9);
                    DGV.Rows[xP].Cells["Item"].Value = Resources.xGetNameFromID(xLst[i].xItemID);
                    string xStr = CalenderDays.DBToDotDate(xLst[i].xDateFrom);
                    if (xStr == "-9999")
                        DGV.Rows[xP].Cells["StartDT"].Value = "";
                    else
                        DGV.Rows[xP].Cells["StartDT"].Value = xStr;
                    xStr = CalenderDays.DBToDotDate(xLst[i].xDateTo);
                    if (xStr == "-9999")
                        DGV.Rows[xP].Cells["EndDT"].Value = "";
                    else
                        DGV.Rows[xP].Cells["EndDT"].Value = xStr;
                    DGV.Rows[xP].Cells["StartCH"].Value = xLst[i].xKMtrFrom;
                    DGV.Rows[xP].Cells["EndCH"].Value = xLst[i].xKMtrTo;
                    DGV.Rows[xP].Cells["Qty"].Value = xLst[i].xQuantity;
                    DGV.Rows[xP].Cells["ROE"].Value = xLst[i].xRateOfExec;
                    if (xHighLightLinks)
                    {
                        if (xLst[i].xParents.Count > 0)
                            DGV.Rows[xP].DefaultCellStyle.BackColor = Color.LightGray;
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Writes the same kind of selection as xPopDGVByCurWFItemSS into the active sheet, but
        /// only for phase gCur.PhID0, matching the full work front ID against the subset. The
        /// header goes in row 0 and the tasks from row 1 on, and the sheet is not cleared first.
        /// </summary>
        public static void xPopWBByCurWFItemSS(IWorkbook WB, bool xHighLightLinks = false)
        {
            WB.BeginUpdate();
            try
            {
                Worksheet xWS1 = WB.Worksheets.ActiveWorksheet;
                CellRange UR = xWS1.GetUsedRange();
                CellRange xR = xWS1.Rows[0];
                xR[0].Value = "TaskID";
                xR[1].Value = "WF";
                xR[2].Value = "Item";
                xR[3].Value = "Start DT";
                xR[4].Value = "End DT";
                xR[5].Value = "Start CH";
                xR[6].Value = "End CH";
                xR[7].Value = "Qty";
                xR[8].Value = "ROE";
                xWS1.Columns[0].Visible = false;
                xWS1.Columns[1].Width = 500;
                xWS1.Columns[2].Width = 500;
                List<CQBClasses.Task> xLst = mLst.FindAll(p => p.xPhaseID == gCur.PhID0).OrderBy(p => Convert.ToInt32(p.xItemID)).ThenBy(p => p.xRDFrom).ToList();
                List<string> xLstWFs = SSs.xGetLstSSMemberID_BySSID(gCur.WFSSID9);
                List<string> xLstItems = SSs.xGetLstSSMemberID_BySSID(gCur.ItemSSID);
                xLst.RemoveAll(p => !xLstWFs.Contains(p.xWFID9));
                xLst.RemoveAll(p => !xLstItems.Contains(p.xItemID));
                xLst.RemoveAll(p => p.xRDFrom <= gCur.RDFrom && p.xRDTo <= gCur.RDFrom);
                xLst.RemoveAll(p => p.xRDFrom >= gCur.RDTo && p.xRDTo >= gCur.RDTo);

                if (xLst.Count == 0)
                    return;
                int xInd = 0;
                for (int i = 0; i < xLst.Count; i++)
                {
                    xInd = xInd + 1;
                    xR = xWS1.Rows[xInd];
                    xR[0].Value = xLst[i].xID;
                    xR[1].Value = WorkFronts.xGetNameFromID(xLst[i].xWFID9);
                    xR[2].Value = Resources.xGetNameFromID(xLst[i].xItemID);
                    string xStr = CalenderDays.DBToDotDate(xLst[i].xDateFrom);
                    if (xStr == "-9999")
                        xR[3].Value = "";
                    else
                        xR[3].Value = xStr;
                    xStr = CalenderDays.DBToDotDate(xLst[i].xDateTo);
                    if (xStr == "-9999")
                        xR[4].Value = "";
                    else
                        xR[4].Value = xStr;
                    xR[5].Value = xLst[i].xKMtrFrom;
                    xR[6].Value = xLst[i].xKMtrTo;
                    xR[7].Value = xLst[i].xQuantity;
                    xR[8].Value = xLst[i].xRateOfExec;
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                WB.EndUpdate();
            }
        }
        /// <summary>
        /// Lists the current item's tasks inside the current window, each with its links below it.
        /// Only tasks of the work front gCur.WFID9 are listed. Direction 1 and -1 tasks are tested
        /// against the window on their own ends; direction 0 tasks are always kept.
        /// </summary>
        public static void xPopTVTaskLink2FromToCH(TreeView xTV)
        {
            try
            {
                double xRD1 = gCur.RDFrom;
                double xRD2 = gCur.RDTo;
                xTV.Nodes.Clear();

                List<CQBClasses.Task> xLst = mLst.FindAll(p => p.xPhaseID == gCur.PhID0 && p.xWFID9 == gCur.WFID9 && p.xItemID == gCur.ItemID9).OrderBy(p => p.xItemID).ThenBy(p => p.xRDFrom).ToList();
                // A rising task (xDir 1) is out when it ends before the window or starts after it;
                // a falling task (xDir -1) is tested with its ends the other way round. For window
                // 1000–2000, a rising task over 500–900 goes and a falling task 2500→1500 stays.
                xLst.RemoveAll(p => (p.xDir == 1) && (p.xRDTo < xRD1));
                xLst.RemoveAll(p => (p.xDir == 1) && (p.xRDFrom > xRD2));
                xLst.RemoveAll(p => (p.xDir == -1) && (p.xRDFrom < xRD1));
                xLst.RemoveAll(p => (p.xDir == -1) && (p.xRDTo > xRD2));
                for (int i = 0; i < xLst.Count; i++)
                {
                    // External links are removed from the tasks in mLst themselves, not just left
                    // out of the tree.
                    xLst[i].xParents.RemoveAll(p => p.ExtLink);
                    xPopTVTaskLink3(xTV.Nodes.Add(xLst[i].xID, Resources.xGetNameFromID(xLst[i].xItemID) + " : " + xLst[i].xKMtrFrom + " : " + xLst[i].xKMtrTo), xLst[i]);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Lists a task's predecessor links under its node, each keyed by the parent task ID and
        /// labelled style : delay : target. Date links show their required date. Other links show
        /// the parent's item and chainage, prefixed by its work front name when gCur.WFID9 differs
        /// from the first three characters of the parent's work front ID.
        /// </summary>
        public static void xPopTVTaskLink3(TreeNode xNode, CQBClasses.Task xTask)
        {
            try
            {
                xNode.Nodes.Clear();
                for (int i = 0; i < xTask.xParents.Count; i++)
                {
                    string xLinkDesc = xTask.xParents[i].xLinkStyle + " : " + xTask.xParents[i].xDelayDays.ToString() + " : ";
                    if (xTask.xParents[i].xLinkStyle == "Date-Start")
                    {
                        xLinkDesc = xLinkDesc + CalenderDays.DBToDotDate(xTask.xParents[i].xReqdStartDate);
                    }
                    else if (xTask.xParents[i].xLinkStyle == "Date-End")
                    {
                        xLinkDesc = xLinkDesc + CalenderDays.DBToDotDate(xTask.xParents[i].xReqdEndDate);
                    }
                    else
                    {
                        CQBClasses.Task xT = xGetByIDP(xTask.xParents[i].xParentTaskID);
                        string xFromCH1 = "";
                        if (gCur.WFID9 != xT.xWFID9.Substring(0, 3))
                            xFromCH1 = WorkFronts.xGetByID(xT.xWFID9).xName + " : ";
                        xLinkDesc = xLinkDesc + xFromCH1 + Resources.xGetNameFromID(xT.xItemID) + " : " + xT.xKMtrFrom + " : " + xT.xKMtrTo;
                    }
                    xNode.Nodes.Add(xTask.xParents[i].xParentTaskID.ToString(), xLinkDesc);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Loads the selected link's style and delay into the edit controls. The selected node's
        /// parent names the task, and the node's own name is parsed as the link's numeric ID.
        /// </summary>
        public static void xPopInRevTaskLink(TreeView xTV, ListBox lstStyle, TextBox txtDelay)
        {
            try
            {
                if (xTV.SelectedNode == null)
                    return;
                if (xTV.SelectedNode == null)
                    return;
                if (xTV.SelectedNode.Level != 0)
                {
                    string xPTaskID = xTV.SelectedNode.Parent.Name;
                    Int16 xID = Convert.ToInt16(xTV.SelectedNode.Name);
                    CQBClasses.LinkTask xLink = xGetByIDP(xPTaskID).xParents.Find(p => p.xID == xID);
                    if (xLink.xLinkStyle == "Date-Start")
                    {
                        txtDelay.Text = CalenderDays.DBToDotDate(xLink.xReqdStartDate);
                        lstStyle.Text = xLink.xLinkStyle;
                    }
                    if (xLink.xLinkStyle == "Date-End")
                    {
                        txtDelay.Text = CalenderDays.DBToDotDate(xLink.xReqdEndDate);
                        lstStyle.Text = xLink.xLinkStyle;
                    }
                    else
                        lstStyle.Text = xLink.xLinkStyle;
                    txtDelay.Text = xLink.xDelayDays.ToString();

                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Loads the link selected in the task-link tree into the edit controls. For a date link,
        /// the required date goes into the delay box. Otherwise the style and delay are shown, and
        /// the parent task is selected in TVPTasks by work front ID, then item ID, then task ID,
        /// the keys that PopTVByWF gives its nodes.
        /// </summary>
        public static void xPopInRevTaskLink2(TreeView xTVTasks, ListBox lstStyle, TextBox txtDelay, TreeView TVPTasks, MonthCalendar xCalender)
        {

            try
            {
                if (xTVTasks.SelectedNode == null)
                    return;
                if (xTVTasks.SelectedNode == null)
                    return;
                if (xTVTasks.SelectedNode.Level == 0)
                    return;
                string xTaskID = xTVTasks.SelectedNode.Parent.Name;
                string xPTaskID = xTVTasks.SelectedNode.Name;
                CQBClasses.Task xT = xGetByIDP(xTaskID);
                if (xT == null)
                    return;
                CQBClasses.LinkTask xLink = xT.xParents.Find(p => p.xParentTaskID == xPTaskID);

                if (xLink.xLinkStyle == "Date-Start")
                {
                    txtDelay.Text = CalenderDays.DBToDotDate(xLink.xReqdStartDate);
                    lstStyle.Text = xLink.xLinkStyle;
                }
                else if (xLink.xLinkStyle == "Date-End")
                {
                    txtDelay.Text = CalenderDays.DBToDotDate(xLink.xReqdEndDate);
                    lstStyle.Text = xLink.xLinkStyle;
                }
                else
                {
                    CQBClasses.Task xPT = xGetByIDP(xLink.xParentTaskID);
                    lstStyle.Text = xLink.xLinkStyle;
                    txtDelay.Text = xLink.xDelayDays.ToString();
                    string xPWF9 = xGetWFIDFromTaskIDP(xPT.xID);
                    string xPItemID = xGetItemIDFromTaskIDP(xPT.xID);
                    TVPTasks.SelectedNode = TVPTasks.Nodes[xPWF9.ToString()].Nodes[xPItemID].Nodes[xPT.xID];
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Builds a three-level tree: the work fronts from WorkFronts.xGet9All("0"), the items with
        /// tasks of the current phase on each work front, and those items' tasks on that work
        /// front, of any phase, by start RD. Node keys are joined: work front ID, plus item ID,
        /// plus task ID, so a task node's name is not the bare task ID.
        /// </summary>
        public static void xPopTVTaskLink1(TreeView xTV, bool xShowLink = false)
        {
            try
            {
                xTV.Nodes.Clear();
                List<DrareRel.WorkFront> xLstWF = WorkFronts.xGet9All("0");
                if (xLstWF.Count == 0)
                    return;
                for (int i = 0; i < xLstWF.Count; i++)
                {
                    TreeNode xTN1 = xTV.Nodes.Add(xLstWF[i].xID, xLstWF[i].xName);
                    List<string> xLstItem = mLst.FindAll(p => p.xPhaseID == gCur.PhID0 && p.xWFID9 == xLstWF[i].xID).OrderBy(p => p.xItemID).Select(p => p.xItemID).Distinct().ToList();
                    for (int j = 0; j < xLstItem.Count; j++)
                    {
                        TreeNode xTN2 = xTN1.Nodes.Add(xLstWF[i].xID + xLstItem[j], Resources.xGetNameFromID(xLstItem[j]));
                        List<CQBClasses.Task> xLstTask = mLst.FindAll(p => p.xItemID == xLstItem[j] && p.xWFID9 == xLstWF[i].xID).OrderBy(p => p.xRDFrom).ToList();
                        for (int k = 0; k < xLstTask.Count; k++)
                        {
                            xTN2.Nodes.Add(xLstWF[i].xID + xLstItem[j] + xLstTask[k].xID, "CH : " + xLstTask[k].xKMtrFrom + " : " + xLstTask[k].xKMtrTo);
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Shows a task's chainage, quantity, item name and work front name in labels; an unknown
        /// ID leaves the labels as they were.
        /// </summary>
        public static void xPopInRevTaskDtl(string xTaskID, Label lblStartCH, Label lblEndCH, Label lblItem, Label lblWF, Label lblQuantity)
        {
            try
            {
                if (!mLst.Exists(p => p.xID == xTaskID))
                    return;
                CQBClasses.Task xT = mLst.Find(p => p.xID == xTaskID);
                if (xT == null)
                    return;
                lblStartCH.Text = xT.xKMtrFrom;
                lblEndCH.Text = xT.xKMtrTo;
                lblQuantity.Text = xT.xQuantity.ToString();
                lblItem.Text = Resources.xGetNameFromID(xT.xItemID);
                lblWF.Text = WorkFronts.xGetNameFromID(xT.xWFID9);
                return;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Tree of the work fronts of the current work-front subset, then selected items with tasks,
        /// then those tasks keyed by task ID. Items with no task on a work front are left out.
        /// </summary>
        public static void PopTVByWF(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                List<string> LstWF3 = SSs.xGetLstSSMemberID_BySSID(gCur.WFSSID9);
                List<string> LstItem = SSs.xGetLstSSMemberID_BySSID(gCur.ItemSSID);

                for (int i = 0; i < LstWF3.Count; i++)
                {
                    TreeNode xT1 = TV.Nodes.Add(LstWF3[i], WorkFronts.xGetNameFromID(LstWF3[i]));
                    for (int j = 0; j < LstItem.Count; j++)
                    {
                        // Tasks are filtered by phase gCur.PhID0 and by the full work front ID
                        // from the subset.
                        List<CQBClasses.Task> xLst = mLst.FindAll(p => p.xPhaseID == gCur.PhID0 && p.xWFID9 == LstWF3[i] && p.xItemID == LstItem[j]).OrderBy(p => p.xRDFrom).ToList();
                        if (xLst.Count > 0)
                        {
                            TreeNode xT2 = xT1.Nodes.Add(LstItem[j], Resources.xGetNameFromID(LstItem[j]));
                            for (int k = 0; k < xLst.Count; k++)
                            {
                                string xS1 = xLst[k].xKMtrFrom + " : " + xLst[k].xKMtrTo;
                                xT2.Nodes.Add(xLst[k].xID, xS1);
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
        /// Fills the active sheet with the current item's tasks on the current work front in phase
        /// gCur.PhID0, for editing fixed durations. It writes hidden ID columns 0 to 2 as in
        /// xPopWB_Lst, then the dates, chainage and quantity, with the fixed duration in column 8.
        /// With no tasks, only the header remains.
        /// </summary>
        public static void xPopFD(IWorkbook xWB, bool AddChkBox = false)
        {
            try
            {
                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.Clear(xWS.GetUsedRange());
                DevExp.CheckWBStyle(xWB, "BOLD");
                xWS.FreezeRows(0);
                CellRange xR = xWS.Rows[0];
                xR[0].Value = "Task ID";
                xR[1].Value = "WF ID";
                xR[2].Value = "Item ID";
                xR[3].Value = "Start DT";
                xR[4].Value = "End DT";
                xR[5].Value = "Start CH";
                xR[6].Value = "End CH";
                xR[7].Value = "Qty";
                xR[8].Value = "Duration";
                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Visible = false;
                xWS.Columns[2].Visible = false;
                xWS.Columns[3].Width = 400;
                xWS.Columns[4].Width = 400;
                xWS.Columns[5].Width = 400;
                xWS.Columns[6].Width = 400;
                xWS.Columns[7].Width = 400;
                List<CQBClasses.Task> xLst = mLst.FindAll(p => p.xPhaseID == gCur.PhID0 && p.xWFID9 == gCur.WFID9 && p.xItemID == gCur.ItemID9).OrderBy(p => Convert.ToInt32(p.xItemID)).ThenBy(p => p.xRDFrom).ToList();
                if (xLst.Count == 0)
                    return;
                int xRowCount = 0;
                for (int i = 0; i < xLst.Count; i++)
                {
                    xRowCount = xRowCount + 1;
                    xR = xWS.Rows[xRowCount];
                    xR[0].Value = xLst[i].xID;
                    xR[1].Value = xLst[i].xWFID9;
                    xR[2].Value = xLst[i].xItemID;
                    string xStr = CalenderDays.DBToDotDate(xLst[i].xDateFrom);
                    if (xStr == "-9999")
                        xR[3].Value = "";
                    else
                        xR[3].Value = xStr;
                    xStr = CalenderDays.DBToDotDate(xLst[i].xDateTo);
                    if (xStr == "-9999")
                        xR[4].Value = "";
                    else
                        xR[4].Value = xStr;
                    xR[5].Value = xLst[i].xKMtrFrom;
                    xR[6].Value = xLst[i].xKMtrTo;
                    xR[7].Value = xLst[i].xQuantity;
                    xR[8].Value = xLst[i].xFixedDuration;
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                xWB.EndUpdate();
            }
        }
    }
}
