/*
 * Writes a comma-separated task report to a file and can open it afterwards. xGenReport first
 * calls PreProcRep, which turns the report definition's phase, work front, item and resource
 * filters into ID lists kept in shared static fields. It then fetches the tasks for that phase,
 * those items and those work fronts. The tasks are grouped by item and then by composition name,
 * and xGenReport_SI_SC writes each group row by row, in the column order of the custom definition
 * list. The filter lists are static and rebuilt on each run, so one run replaces what the previous
 * run left.
 */
using CQBClasses;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public  class RepGenCustom
    {
        /// <summary>
        /// PreProcRep refills this list. xGenReport reads only its first entry as the phase.
        /// </summary>
        public static List<string> mLstPhase = new List<string>();
        public static List<string> mLstWF3 = new List<string>();
        public static List<string> mLstItem = new List<string>();
        public static List<string> mLstRes = new List<string>();
        /// <summary>
        /// PreProcRep fills this only when mAppProcessorFilter is set and never clears it. A
        /// processor looked up by name is appended to whatever an earlier call left, while "All" or
        /// a set replaces the whole list.
        /// </summary>
        public static List<string> mLstProcessor = new List<string>();

        public static bool mAppProcessorFilter = false;


        /// <summary>
        /// PreProcRep reads mProcessorSS as "All", a processor name, or "SS:" followed by a set ID.
        /// </summary>
        public static string mProcessorPhaseCol = "-",mProcessorSS="-";
        public static string mBasePlan = "";

        /// <summary>
        /// After the Rev functions have normalized each filter, a value starting with "SI" gives a
        /// single ID (the text after those two characters). Any other value is treated as a set,
        /// and the set's members become the list. The phase is the exception: a non-"SI" phase
        /// falls back to gCur.PhSelID.
        /// </summary>
        private static bool PreProcRep(ReportDef xDef, bool RoadAndSt = false)
        {
            mLstPhase.Clear();
            mLstWF3.Clear(); mLstItem.Clear(); mLstRes.Clear();

            // Normalization example: "SI07" is kept as it is and gives the one-entry list ["07"].
            // "SS:SS3" loses its "SS:" prefix to become "SS3", so the list becomes the members of
            // set "3".
            string xItem = RevItem(xDef.xItem);
            string xPhase = RevPhase(xDef.xPhase);
            string xRes = RevRes(xDef.xRes);
            // When the item filter is "All", the full resource list is used if RoadAndSt is set.
            // Otherwise xStructure keeps only IDs starting with "2", and its absence keeps only
            // IDs starting with "1". The same first-character split is applied to an item set's
            // members.
            string xWF = RevWF(xDef.xWF);

            //1
            if (xPhase.Substring(0, 2) == "SI") { mLstPhase.Add(xPhase.Substring(2)); }
            else { mLstPhase.Add(gCur.PhSelID); }


            //2
            if (xDef.xWF == "All") { mLstWF3 = WorkFronts.xGetListID6("0"); }
            else if (xWF.Substring(0, 2) == "SI") { mLstWF3.Add(xWF.Substring(2)); }
            else { mLstWF3 = SSs.xGetLstSSMemberID_BySSID(xWF.Substring(2)); }


            //3
            if (xDef.xItem == "All")
            { if (RoadAndSt) { mLstItem = Resources.xGetList9or12().Select(p => p.xID).ToList(); } else if (xDef.xStructure) { mLstItem = Resources.xGetList9or12().FindAll(p => p.xID.Substring(0, 1) == "2").Select(p => p.xID).ToList(); } else { mLstItem = Resources.xGetList9or12().FindAll(p => p.xID.Substring(0, 1) == "1").Select(p => p.xID).ToList(); } }
            else if (xItem.Substring(0, 2) == "SI") { mLstItem.Add(xItem.Substring(2)); }
            else if (RoadAndSt) { mLstItem = SSs.xGetLstSSMemberID_BySSID(xItem.Substring(2)); } else if (xDef.xStructure) { mLstItem = SSs.xGetLstSSMemberID_BySSID(xItem.Substring(2)).FindAll(p => p.Substring(0, 1) == "2").ToList(); } else { mLstItem = SSs.xGetLstSSMemberID_BySSID(xItem.Substring(2)).FindAll(p => p.Substring(0, 1) == "1").ToList(); }
                 

            //4
            if (xDef.xRes == "All") { mLstRes = Resources.xGetListAll().Select(p => p.xID).ToList(); }
            else if (xRes.Substring(0, 2) == "SI") { mLstRes.Add(xRes.Substring(2)); Resources.xGetNameFromID(xRes.Substring(2)); }
            else { mLstRes = SSs.xGetLstSSMemberID_BySSID(xRes.Substring(2)); }



            // A value not starting with "SS:" is taken as a processor name and converted to its
            // ID.
            if (mAppProcessorFilter)
            {
                if (mProcessorSS == "All")
                { mLstProcessor = Processors.xGetList6().Select(p => p.xID).ToList(); }
                else if (mProcessorSS.Substring(0, 3) != "SS:")
                { mLstProcessor.Add(Processors.xGetIDFromName(mProcessorSS)); }
                else
                { mLstProcessor = SSs.xGetLstSSMemberID_BySSID(mProcessorSS.Substring(3)); }
            
            }

            // The result is always true, and xGenReport ignores it.
            return true;
        }

        /// <summary>
        /// Returns one of three things: an ID looked up by name, the text after an "SS:" prefix, or
        /// the value unchanged when it starts with "SI" or "SS".
        /// </summary>
        private static string RevPhase(string xPhase)
        {
            // Values shorter than three characters cannot carry the "SS:" prefix. They are looked
            // up by name, which also avoids Substring(0, 3) throwing on short input. A value in the
            // form a report definition stores ("SI" or "SS" and the ID) is kept as PreProcRep reads it.
            if (xPhase.Length < 3)
            {
                xPhase = Phases.xGetIDFromName(xPhase);
            }
            else if (xPhase.Substring(0, 3) == "SS:")
            {
                xPhase = xPhase.Substring(3, xPhase.Length - 3);
            }
            else if (xPhase.Substring(0, 2) != "SI" && xPhase.Substring(0, 2) != "SS") { xPhase = Phases.xGetIDFromName(xPhase); }
            return xPhase;
        }
        /// <summary>
        /// Uses the same normalization as RevPhase, but looks names up among work fronts.
        /// </summary>
        private static string RevWF(string xWF)
        {
            if (xWF.Length < 3)
            {
                xWF = WorkFronts.xGetIDFromName(xWF);
            }
            else if (xWF.Substring(0, 3) == "SS:")
            {
                xWF = xWF.Substring(3, xWF.Length - 3);
            }
            else if (xWF.Substring(0, 2) != "SI" && xWF.Substring(0, 2) != "SS") { xWF = WorkFronts.xGetIDFromName(xWF); }
            return xWF;
        }
        /// <summary>
        /// Uses the same normalization as RevPhase, but looks names up among resources.
        /// </summary>
        private static string RevItem(string xItem)
        {
            if (xItem.Length < 3)
            {
                xItem = Resources.xGetIDFromName(xItem);
            }
            else if (xItem.Substring(0, 3) == "SS:")
            {
                xItem = xItem.Substring(3, xItem.Length - 3);
            }
            else if (xItem.Substring(0, 2) != "SI" && xItem.Substring(0, 2) != "SS") { xItem = Resources.xGetIDFromName(xItem); }
            return xItem;
        }
        /// <summary>
        /// Uses the same normalization as RevItem, resolving names against resources.
        /// </summary>
        private static string RevRes(string xRes)
        {
            if (xRes.Length < 3)
            {
                xRes = Resources.xGetIDFromName(xRes);
            }
            else if (xRes.Substring(0, 3) == "SS:")
            {
                xRes = xRes.Substring(3, xRes.Length - 3);
            }
            else if (xRes.Substring(0, 2) != "SI" && xRes.Substring(0, 2) != "SS") { xRes = Resources.xGetIDFromName(xRes); }

            return xRes;
        }






        /// <summary>
        /// xID6 selects the custom column definitions, and RoadAndSt widens the "All" item filter
        /// to every resource. Any exception stops the run silently, and if it happens before the
        /// write no file is produced.
        /// </summary>
        public static void xGenReport(ReportDef xDef, string xID6, bool RoadAndSt, bool xOpen = true)
        {
            try
            {
                PreProcRep(xDef, RoadAndSt);

                List<RepDefCustom> xLst9 = RepDefCustoms.xGetList9(xID6);
                // With no column definitions, no file is written at all.
                if (xLst9.Count == 0) { return; }


                System.Text.StringBuilder SB = new System.Text.StringBuilder();
                string xCols = "";


                // Example: columns "Item" and "Qty" build ",Item,Qty", and Substring(1) trims the
                // leading comma to give "Item,Qty".
                for (int i = 0; i < xLst9.Count; i++)
                { xCols = xCols + "," + xLst9[i].xName; } SB.AppendLine(xCols.Substring(1));



                // Only the first phase entry is passed on, so a report always covers a single
                // phase.
                List<Task> xLst = MultiTasks.DL_MI_MWF(null, mLstPhase[0], mLstItem, mLstWF3);


                for (int i = 0; i < mLstItem.Count; i++)
                {
                    // Rows follow the order of mLstItem. An item with no tasks adds nothing,
                    // because xGenReport_SI_SC returns on an empty list.
                    List<Task> xLstItemTasks = xLst.FindAll(p => p.xItemID == mLstItem[i]);

                    List<string> xLstComp1 = xLstItemTasks.Select(p => p.xCompositionName).Distinct().ToList();

                    for (int j = 0; j < xLstComp1.Count; j++)
                    {
                        // Each group passed on shares one item and one composition name.
                        // xGenReport_SI_SC depends on this, because it builds the composition
                        // factors from the group's first task.
                        List<Task> xLstComTasks = xLstItemTasks.FindAll(p => p.xCompositionName == xLstComp1[j]);

                        RepGenCustom.xGenReport_SI_SC(xLst9, xLstComTasks, ref SB);
                    }
                }

            
                // The file is named after the first column's name and is overwritten on every run.
                string path = CQBClasses.GVar.Path.DataFile + xLst9[0].xName + ".csv";


                System.IO.StreamWriter SW = new System.IO.StreamWriter(path);
                SW.Write(SB.ToString()); SW.Close();
                // UseShellExecute makes the file open in whatever program is associated with .csv.
                if (xOpen) { System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(path) { UseShellExecute = true }); }
            }
            catch { }
        }


        /// <summary>
        /// Appends one line per task to SB, with fields in the order of xLst9. If an exception
        /// occurs, the rows appended so far stay in SB.
        /// </summary>
        public static void xGenReport_SI_SC(List<RepDefCustom> xLst9, List<Task> xLstTasks, ref System.Text.StringBuilder SB)
        {
            try
            {
                if (xLstTasks.Count == 0) { return; }

                string xVal = "";
                // The composition factors are computed once per group, from the first task's item
                // and composition.
                List<ResComposition> xRC = GetCompLst(xLstTasks[0].xItemID, xLstTasks[0].xCompositionName, xLst9);


                for (int i = 0; i < xLstTasks.Count; i++)
                {
                    xVal = "";

                    // The parent resource comes from the first nine characters of the task's item
                    // ID.
                    CQBClasses.Resource PRes = Resources.xGetByID(xLstTasks[i].xItemID.Substring(0, 9));

                    // Each recognized column kind appends exactly one comma-prefixed field. A
                    // column whose kind matches none of the tests below adds no field.
                    for (int j = 0; j < xLst9.Count; j++)
                    {

                        if (xLst9[j].xV1 == "Item") { xVal = xVal + "," + PRes.xName; }

                        if (xLst9[j].xV1 == "Activity") { xVal = xVal + "," + Resources.xGetNameFromID(xLstTasks[i].xItemID); }


                        if (xLst9[j].xV1 == "Qty") { xVal = xVal + "," + xLstTasks[i].xQuantity.ToString(); }
                        if (xLst9[j].xV1 == "Len") { xVal = xVal + "," + xLstTasks[i].xL.ToString(); }





                        if (xLst9[j].xV1 == "WF")
                        { xVal = xVal + "," + WorkFronts.xGetNameFromID(xLstTasks[i].xWFID9); }


                        // Dates and chainages are appended in their default string form.
                        if (xLst9[j].xV1 == "DateFrom") { xVal = xVal + "," + xLstTasks[i].xDateFrom; }
                        if (xLst9[j].xV1 == "DateTo") { xVal = xVal + "," + xLstTasks[i].xDateTo; }




                        if (xLst9[j].xV1 == "CHFrom") { xVal = xVal + "," + xLstTasks[i].xKMtrFrom; }
                        if (xLst9[j].xV1 == "CHTo") { xVal = xVal + "," + xLstTasks[i].xKMtrTo; }


                        if (xLst9[j].xV1 == "CRes")
                        {
                            string xPResId = PRes.xID;
                            // A factor matches on three things: the parent resource, the child
                            // resource given in xV2, and the child composition name given in xV3.
                            ResComposition xComp = xRC.Find(p => p.xPResID == xPResId && p.xCResID == xLst9[j].xV2 && p.xCCompName == xLst9[j].xV3);
                            // Example: a task quantity of 12 with a factor of 0.25 writes "3".
                            // When no factor matches, an empty field is written, which keeps later
                            // fields under their headers.
                            if (xComp == null) { xVal = xVal + ","; } else { xVal = xVal + "," + (xLstTasks[i].xQuantity * xComp.xQuantity).ToString(); }
                        }
                    }

                    // The leading comma of the first field is dropped.
                    if (xVal.Length > 0) { SB.AppendLine(xVal.Substring(1)); }
                }


            }
            catch { }
        }













        /// <summary>
        /// The method only clears the grid's columns, and any exception is ignored.
        /// </summary>
        public static void xPopDGV(DataGridView DGV)
        {
            try
            {
                DGV.Columns.Clear();


            }
            catch { }
        }



        /// <summary>
        /// Builds one composition entry for each "CRes" column that has a usable factor. The
        /// column's index is stored with each entry.
        /// </summary>
        private static List<ResComposition> GetCompLst(string xItemId, string xPTaskCompName, List<RepDefCustom> xLst9)
        {
            try
            {
                // The project code is the first three characters of the current project's ID.
                string xPrj = CQBClasses.GVar.PTM.Prj.ID.Substring(0, 3);
                List<ResComposition> xRC = new List<ResComposition>();
                string xPResID = xItemId;

                List<RepDefCustom> xLstCRes = xLst9.FindAll(p => p.xV1 == "CRes");
                if (xLstCRes.Count == 0) { return new List<ResComposition>(); }

                for (int i = 0; i < xLstCRes.Count; i++)
                {
                    // A column that asks for the parent resource itself gets factor 1, so its
                    // field equals the task quantity.
                    if (xPResID == xLstCRes[i].xV2)
                    { xRC.Add(new ResComposition(xPrj, "1", xPResID, xPTaskCompName, xLstCRes[i].xV2, 1d, xLstCRes[i].xV3, i)); }
                    else
                    {
                        double xFactor = 0d;
                        // If the lookup fails or gives a factor of zero or less, no entry is
                        // added, and the matching field in each row stays empty.
                        if (ResCompositions.xGetFactors(xPResID, xPTaskCompName, xLstCRes[i].xV2, xLstCRes[i].xV3, out xFactor) && xFactor > 0d)
                        { xRC.Add(new ResComposition(xPrj, "1", xPResID, xPTaskCompName, xLstCRes[i].xV2, xFactor, xLstCRes[i].xV3, i)); }
                    }
                }
                // The caller receives an empty list when an error occurs or when there are no
                // "CRes" columns.
                return xRC;
            }
            catch { return new List<ResComposition>(); }
        }





    }
}
