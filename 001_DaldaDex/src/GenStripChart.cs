/*
 * Turns strip-chart definitions and reconciliation data into DevExpress worksheets. Each public
 * generator resolves its selection (phases, work fronts, items or WF-item pairs), mostly through
 * xMembers and the project database. It groups the tasks into lanes of bars per 9-character work
 * front or per alignment (the first three characters of a work-front id) and hands each group to
 * xDrawBlock. xDrawBlock lays the blocks down the sheet and returns the next free row, so a
 * running row counter threads through every loop. The non-linear and non-linear reconciliation
 * charts write quantity grids or tables instead. Most definition-driven generators clear the
 * active sheet inside BeginUpdate/EndUpdate, while the work-front and reconciliation methods draw
 * on a sheet they are given or look up by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;
using CQBClasses;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Builds strip charts on a worksheet: chainage runs across the columns (one column per
    /// chainage step, labelled with the KM text of the alignment), and each lane is a row whose
    /// cells are filled with a style over the chainage a task, design quantity or work-front
    /// stretch covers. The definition (StripChartDef) names the phases, work fronts and items as
    /// "SI" + id (one) or "SS" + subset id (a subset), and the display setting (xSetting / xV1)
    /// which texts the first cell of each bar shows.
    /// </summary>
    public static class GenStripChart
    {
        /// <summary>
        /// One bar on a lane: chainage from/to, the cell style and the text of its first cell.
        /// </summary>
        private class Bar
        {
            /// <summary>
            /// Chainage values; the constructor keeps xRDFrom no greater than xRDTo.
            /// </summary>
            public double xRDFrom, xRDTo;
            public string xStyle, xText;
            public Bar(double xxRDFrom, double xxRDTo, string xxStyle, string xxText)
            {
                // A stretch given backwards is stored in order, so Bar(500, 200, …) holds
                // 200..500, and the column range computed in xDrawBlock never has its end before
                // its start.
                xRDFrom = Math.Min(xxRDFrom, xxRDTo);
                xRDTo = Math.Max(xxRDFrom, xxRDTo);
                xStyle = xxStyle;
                xText = xxText;
            }
        }

        /// <summary>
        /// One worksheet row: the title goes in column 0 and the bars fill chainage cells. Bars are
        /// painted in list order, so a later bar that overlaps an earlier one overwrites its cell
        /// styles.
        /// </summary>
        private class Lane
        {
            public string xTitle;
            public List<Bar> xBars = new List<Bar>();
            public Lane(string xxTitle) { xTitle = xxTitle; }
        }

        /// <summary>
        /// Most chainage columns a block gets; the step is the smallest round length that keeps
        /// the block within it.
        /// </summary>
        private const int MaxCols = 150;

        #region Core

        /// <summary>
        /// Returns the first round step whose column count fits MaxCols. For a length of 2300,
        /// 2300/10 = 230 is too many and 2300/20 = 115 fits, so the step is 20. Lengths above 10000
        /// × 150 fall back to ceil(length/150), so 2,000,000 gives a step of 13334.
        /// </summary>
        private static double xGetStep(double xLen)
        {
            double[] xSteps = { 1, 2, 5, 10, 20, 25, 50, 100, 200, 250, 500, 1000, 2000, 5000, 10000 };
            foreach (double s in xSteps)
            {
                if (xLen / s <= MaxCols) return s;
            }
            return Math.Ceiling(xLen / MaxCols);
        }

        /// <summary>
        /// Uses the named style only when the workbook's style lookup finds it; otherwise it uses
        /// the default. This is how per-phase "P"+id and per-item "I"+id styles fall back to "DPR".
        /// </summary>
        private static string xStyleOr(IWorkbook xWB, string xStyle, string xDefault)
        {
            return (xStyle != null && xWB.Styles[xStyle] != null) ? xStyle : xDefault;
        }

        /// <summary>
        /// Draws one block (a title row, a chainage row and one row per lane) from xRow on and
        /// returns the first free row after it. The chainage range covers every bar; with no bar
        /// only the titles are written.
        /// </summary>
        private static int xDrawBlock(Worksheet WS, StyleCollection xStyles, string xTitle, string WFID3, List<Lane> xLanes, int xRow)
        {
            // Block layout: the title is at xRow, the chainage row at xRow+1 and the lanes from
            // xRow+2. The returned xRow+lanes+3 therefore leaves one blank row before the next
            // block.
            WS.Rows[xRow][0].Value = xTitle;
            WS.Rows[xRow][0].Style = xStyles["xTitle"];
            List<Bar> xAll = xLanes.SelectMany(p => p.xBars).ToList();
            // With no bars there is no chainage range, so only the unstyled lane titles are
            // written. The same row count is returned, so the spacing of later blocks stays
            // identical.
            if (xAll.Count == 0)
            {
                for (int i = 0; i < xLanes.Count; i++) WS.Rows[xRow + 2 + i][0].Value = xLanes[i].xTitle;
                return xRow + xLanes.Count + 3;
            }
            // Worked example: bars spanning 1230..3480 give a length of 2250 and a step of 20.
            // xFrom becomes floor(1230/20)×20 = 1220, and the column count is ceil((3480−1220)/20)
            // = 113.
            double xFrom = xAll.Min(p => p.xRDFrom);
            double xTo = xAll.Max(p => p.xRDTo);
            // Math.Max(…, 1) keeps a zero-length range (all bars at one chainage) from producing a
            // step of 0; it yields a step of 1 instead.
            double xStep = xGetStep(Math.Max(xTo - xFrom, 1));
            xFrom = Math.Floor(xFrom / xStep) * xStep;
            // Math.Max keeps at least one column when every bar sits at xFrom.
            int xNCols = Math.Max(1, (int)Math.Ceiling((xTo - xFrom) / xStep));
            // Chainage row: the KM text of every column start, written vertically by the style.
            Row xCH = WS.Rows[xRow + 1];
            xCH[0].Value = "Chainage";
            xCH[0].Style = xStyles["CHTitle"];
            for (int c = 0; c < xNCols; c++)
            {
                string xKM;
                double xRD = xFrom + c * xStep;
                // If the alignment has no KM text for this chainage, the raw chainage number is
                // shown.
                if (!KMs.xGetKMtrFromRD(WFID3, xRD, out xKM)) xKM = xRD.ToString();
                xCH[c + 1].Value = xKM;
                xCH[c + 1].Style = xStyles["Chainage"];
            }
            for (int i = 0; i < xLanes.Count; i++)
            {
                Row xRW = WS.Rows[xRow + 2 + i];
                xRW[0].Value = xLanes[i].xTitle;
                xRW[0].Style = xStyles["xTitle"];
                foreach (Bar b in xLanes[i].xBars)
                {
                    // c1 rounds down, and c2 is ceil(end)−1, so a bar ending exactly on a column
                    // start does not paint that column. With xFrom 1220, step 20 and a bar
                    // 1300..1400, c1 = 4 and c2 = 9−1 = 8. A zero-length bar at 1300 gives c2 = 3,
                    // which Math.Max lifts to 4, so it still gets one cell. The Min clamps c2 to
                    // the last column.
                    int c1 = (int)Math.Floor((b.xRDFrom - xFrom) / xStep);
                    int c2 = Math.Max(c1, (int)Math.Ceiling((b.xRDTo - xFrom) / xStep) - 1);
                    c2 = Math.Min(c2, xNCols - 1);
                    // A null or unknown style name falls back to "Blank". The ?? "" keeps the
                    // lookup from being indexed with null.
                    Style xStyle = xStyles[xStyles[b.xStyle ?? ""] != null ? b.xStyle : "Blank"];
                    for (int c = c1; c <= c2; c++) xRW[c + 1].Style = xStyle;
                    // Text goes only in the bar's first cell. A later bar starting in the same
                    // column replaces it, but cells merely restyled by a later bar keep any
                    // earlier text.
                    if (!string.IsNullOrEmpty(b.xText)) xRW[c1 + 1].Value = b.xText;
                }
            }
            // Column 0 holds the block and lane titles and is widened for them. The chainage
            // columns keep their width.
            WS.Columns[0].Width = 400;
            return xRow + xLanes.Count + 3;
        }

        /// <summary>
        /// Makes sure the chart styles exist, then returns the active sheet when no name is given.
        /// Otherwise the name is cut to 30 characters, the sheet is created if missing, and it is
        /// made active so later drawing lands on it.
        /// </summary>
        private static Worksheet xGetSheet(IWorkbook xWB, string xName)
        {
            DevExp.CheckWBStyle(xWB, mStyles);
            if (string.IsNullOrEmpty(xName)) return xWB.Worksheets.ActiveWorksheet;
            if (xName.Length > 30) xName = xName.Substring(0, 30);
            DevExp.CheckWSExists(xWB, xName);
            Worksheet WS = xWB.Worksheets[xName];
            xWB.Worksheets.ActiveWorksheet = WS;
            return WS;
        }

        /// <summary>
        /// Style names the linear charts draw with. xGetSheet and xClearActive check them in the
        /// workbook before any block is drawn.
        /// </summary>
        private static readonly List<string> mStyles = new List<string> { "Chainage", "STChainage", "xTitle", "WFCH", "WC", "DPR", "DPRReCon", "DesQty", "InValid", "CHTitle", "Blank", "Structure", "RED", "DARKRED", "BLUE", "GREEN" };

        /// <summary>
        /// Linear generators always draw on the active sheet from row 0. Its used range is cleared
        /// first so leftovers from a longer earlier chart do not remain.
        /// </summary>
        private static Worksheet xClearActive(IWorkbook xWB)
        {
            DevExp.CheckWBStyle(xWB, mStyles);
            Worksheet WS = xWB.Worksheets.ActiveWorksheet;
            WS.GetUsedRange().Clear();
            return WS;
        }

        /// <summary>
        /// The first-cell text of a task bar, built from the display setting: each shown field
        /// with its prefix and suffix, separated by blanks.
        /// </summary>
        private static string xBarText(StripChartSetting xSet, Task xT)
        {
            // A null setting yields empty text, so bars are styled but unlabelled.
            if (xSet == null) return "";
            List<string> xParts = new List<string>();
            if (xSet.xShowPhase) xParts.Add(xSet.xPrefixPhase + Phases.xGetNameFromID(xT.xPhaseID) + xSet.xSuffixPhase);
            if (xSet.xShowWF) xParts.Add(xSet.xPrefixWF + WorkFronts.xGetNameByID(xT.xWFID9) + xSet.xSuffixWF);
            if (xSet.xShowItem) xParts.Add(xSet.xPrefixItem + Resources.xGetNameFromID(xT.xItemID) + xSet.xSuffixItem);
            if (xSet.xShowFromEntity) xParts.Add(xSet.xPrefixFromEntity + xT.xKMtrFrom + xSet.xSuffixFromEntity);
            if (xSet.xShowToEntity) xParts.Add(xSet.xPrefixToEntity + xT.xKMtrTo + xSet.xSuffixToEntity);
            // The quantity is rounded to two decimals before joining.
            if (xSet.xShowQty) xParts.Add(xSet.xPrefixQty + Math.Round(xT.xQuantity, 2) + xSet.xSuffixQty);
            if (xSet.xShowDateFrom) xParts.Add(xSet.xPrefixDateFrom + xT.xDateFrom + xSet.xSuffixDateFrom);
            if (xSet.xShowDateTo) xParts.Add(xSet.xPrefixDateTo + xT.xDateTo + xSet.xSuffixDateTo);
            if (xSet.xShowRemark) xParts.Add(xSet.xPrefixRemark + xT.xRemark + xSet.xSuffixRemark);
            if (xSet.xShowV1) xParts.Add(xSet.xPrefixV1 + xT.V1 + xSet.xSuffixV1);
            if (xSet.xShowV2) xParts.Add(xSet.xPrefixV2 + xT.V2 + xSet.xSuffixV2);
            // Parts are joined with single blanks, and parts that are blank after trimming are
            // dropped, so a shown field with empty prefix, value and suffix leaves no double
            // space.
            return string.Join(" ", xParts.Where(p => p != null && p.Trim() != ""));
        }

        /// <summary>
        /// The setting named in xSetting is tried first and then the one named in xV1; empty or "-"
        /// means none. If neither is found, a freshly constructed setting is returned, so callers
        /// always get an object.
        /// </summary>
        private static StripChartSetting xGetSetting(StripChartDef xDef)
        {
            StripChartSetting xSet = null;
            if (!string.IsNullOrEmpty(xDef.xSetting) && xDef.xSetting != "-") xSet = StripChartSettings.xGetByName(xDef.xSetting);
            if (xSet == null && !string.IsNullOrEmpty(xDef.xV1) && xDef.xV1 != "-") xSet = StripChartSettings.xGetByName(xDef.xV1);
            return xSet ?? new StripChartSetting();
        }

        /// <summary>
        /// Structure lane of an alignment when the setting asks for it.
        /// </summary>
        private static void xAddStructureLane(List<Lane> xLanes, StripChartSetting xSet, string WFID3)
        {
            // The structure lane is added only when the setting asks for it and the alignment has
            // at least one structure. It is inserted at index 0 so it is drawn right under the
            // chainage row.
            if (xSet == null || !xSet.xShowStructure) return;
            Lane xL = new Lane("Structure");
            foreach (Structure s in Structures.GetList(WFID3)) xL.xBars.Add(new Bar(s.xRD0From, s.xRD0To, "Structure", s.xName));
            if (xL.xBars.Count > 0) xLanes.Insert(0, xL);
        }

        private static Bar xTaskBar(Task xT, string xStyle, StripChartSetting xSet)
        {
            return new Bar(xT.xRDFrom, xT.xRDTo, xStyle, xBarText(xSet, xT));
        }

        #endregion

        #region Selection

        /// <summary>
        /// Turns a selection into ids. "SS" plus an id gives that subset's members, "SI" plus an id
        /// gives just that id, and any other value of three or more characters is used whole. For
        /// example, "SI12345" gives ["12345"]. Empty or shorter values such as "-" give an empty
        /// list, so nothing is selected.
        /// </summary>
        private static List<string> xMembers(string xSel)
        {
            if (string.IsNullOrEmpty(xSel) || xSel.Length < 3) return new List<string>();
            if (xSel.StartsWith("SS")) return SSs.xGetLstSSMemberID_BySSID(xSel.Substring(2));
            if (xSel.StartsWith("SI")) return new List<string> { xSel.Substring(2) };
            return new List<string> { xSel };
        }

        private static List<Phase> xGetPhases(StripChartDef xDef)
        {
            // "All" bypasses xMembers; for other selections, ids with no matching phase are
            // dropped.
            if (xDef.xPhase == "All") return Phases.xGetList6();
            List<Phase> xLst = new List<Phase>();
            foreach (string xID in xMembers(xDef.xPhase))
            {
                Phase xPh = Phases.xGetByID(xID);
                if (xPh != null) xLst.Add(xPh);
            }
            return xLst;
        }

        /// <summary>
        /// Work fronts (9 characters) under the selected work fronts or groups.
        /// </summary>
        private static List<WorkFront> xGetWF9s(StripChartDef xDef)
        {
            // "All" means the current alignment. Selected ids act as prefixes, so a group id pulls
            // in every 9-character work front under it. The result is sorted by id, then by
            // sequence number, and this order is the block order of the charts.
            List<string> xSel = xDef.xWF == "All" ? new List<string> { gCur.WFID3 } : xMembers(xDef.xWF);
            return WorkFronts.xGetListAll().FindAll(p => p.xID.Length == 9 && xSel.Exists(s => p.xID.StartsWith(s))).OrderBy(p => p.xID).ThenBy(p => p.xSeqNo).ToList();
        }

        private static List<Resource> xGetItems(StripChartDef xDef)
        {
            // "All" takes the full item list; otherwise ids that do not resolve to a resource are
            // skipped.
            if (xDef.xItem == "All") return Resources.xGetList9();
            List<Resource> xLst = new List<Resource>();
            foreach (string xID in xMembers(xDef.xItem))
            {
                Resource xRes;
                if (Resources.xGetByID(xID, out xRes)) xLst.Add(xRes);
            }
            return xLst;
        }

        /// <summary>
        /// WF-item pairs of a WFItem subset (members "WFID-ItemID"), each work-front group opened
        /// to its 9-character work fronts.
        /// </summary>
        private static List<KeyValuePair<WorkFront, Resource>> xGetWFItems(string xSel)
        {
            List<KeyValuePair<WorkFront, Resource>> xLst = new List<KeyValuePair<WorkFront, Resource>>();
            foreach (string xM in xMembers(xSel))
            {
                // A member must split on '-' into exactly two parts whose second part is a known
                // item; anything else is skipped. The first part is a work-front prefix, so a
                // group member produces one pair per 9-character work front under it, all sharing
                // the same item.
                string[] xP = xM.Split('-');
                Resource xRes;
                if (xP.Length != 2 || !Resources.xGetByID(xP[1], out xRes)) continue;
                foreach (WorkFront xWF in WorkFronts.xGetListAll().FindAll(p => p.xID.Length == 9 && p.xID.StartsWith(xP[0])).OrderBy(p => p.xID))
                {
                    xLst.Add(new KeyValuePair<WorkFront, Resource>(xWF, xRes));
                }
            }
            return xLst;
        }

        /// <summary>
        /// Tasks of one phase on the given work fronts, read from the project database.
        /// </summary>
        private static List<Task> xGetTasks(string xPhaseID, List<string> xLstWFID9)
        {
            // No work fronts means no query and no connection opened; the using block disposes the
            // connection after the read.
            if (xLstWFID9.Count == 0) return new List<Task>();
            using (SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj))
            {
                DBConn.Open();
                return DL_A_Tasks.AI_MWF_DateAll_CHAll(DBConn, xPhaseID, xLstWFID9);
            }
        }

        private static List<Task> xGetTasks(StripChartDef xDef, List<WorkFront> xLstWF)
        {
            List<Task> xLst = new List<Task>();
            // Work-front ids are de-duplicated so a front shared by several pairs is queried once.
            // Tasks are then read with one query per selected phase and concatenated.
            List<string> xLstWFID = xLstWF.Select(p => p.xID).Distinct().ToList();
            foreach (Phase xPh in xGetPhases(xDef)) xLst.AddRange(xGetTasks(xPh.xID, xLstWFID));
            return xLst;
        }

        #endregion

        #region Linear charts of a definition

        /// <summary>
        /// Single item, multiple phases: a block per work front, one lane per phase.
        /// </summary>
        public static void Generate201(IWorkbook xWB, StripChartDef xDef)
        {
            // BeginUpdate and EndUpdate are paired through try/finally, so the workbook leaves
            // update mode even when a query or lookup throws part way.
            xWB.BeginUpdate();
            try
            {
                Worksheet WS = xClearActive(xWB);
                StripChartSetting xSet = xGetSetting(xDef);
                List<WorkFront> xLstWF = xGetWF9s(xDef);
                List<string> xLstItem = xGetItems(xDef).Select(p => p.xID).ToList();
                List<Phase> xLstPh = xGetPhases(xDef);
                // Items only filter the tasks here; the lanes are phases, and tasks of every
                // selected item share them.
                List<Task> xTasks = xGetTasks(xDef, xLstWF).FindAll(p => xLstItem.Contains(p.xItemID));
                int xRow = 0;
                foreach (WorkFront xWF in xLstWF)
                {
                    List<Lane> xLanes = new List<Lane>();
                    foreach (Phase xPh in xLstPh)
                    {
                        Lane xL = new Lane(xPh.xName);
                        // Each phase lane uses the workbook style "P"+phase id when one exists,
                        // else "DPR".
                        foreach (Task t in xTasks.FindAll(p => p.xWFID9 == xWF.xID && p.xPhaseID == xPh.xID)) xL.xBars.Add(xTaskBar(t, xStyleOr(xWB, "P" + xPh.xID, "DPR"), xSet));
                        xLanes.Add(xL);
                    }
                    // Structures and KM texts are looked up by the alignment, which is the first
                    // three characters of the 9-character work-front id.
                    xAddStructureLane(xLanes, xSet, xWF.xID.Substring(0, 3));
                    // Each block starts at the row the previous block returned.
                    xRow = xDrawBlock(WS, xWB.Styles, xDef.xName + " : " + xWF.xName, xWF.xID.Substring(0, 3), xLanes, xRow);
                }
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Single phase, multiple items: a block per work front, one lane per item.
        /// </summary>
        public static void GenerateSPMI(IWorkbook xWB, StripChartDef xDef)
        {
            xWB.BeginUpdate();
            try
            {
                Worksheet WS = xClearActive(xWB);
                StripChartSetting xSet = xGetSetting(xDef);
                List<WorkFront> xLstWF = xGetWF9s(xDef);
                List<Resource> xLstItem = xGetItems(xDef);
                List<Task> xTasks = xGetTasks(xDef, xLstWF);
                int xRow = 0;
                foreach (WorkFront xWF in xLstWF)
                {
                    List<Lane> xLanes = new List<Lane>();
                    foreach (Resource xItem in xLstItem)
                    {
                        Lane xL = new Lane(xItem.xName);
                        // Each item lane uses the style "I"+item id when the workbook has it, else
                        // "DPR".
                        foreach (Task t in xTasks.FindAll(p => p.xWFID9 == xWF.xID && p.xItemID == xItem.xID)) xL.xBars.Add(xTaskBar(t, xStyleOr(xWB, "I" + xItem.xID, "DPR"), xSet));
                        xLanes.Add(xL);
                    }
                    xAddStructureLane(xLanes, xSet, xWF.xID.Substring(0, 3));
                    xRow = xDrawBlock(WS, xWB.Styles, xDef.xName + " : " + xWF.xName, xWF.xID.Substring(0, 3), xLanes, xRow);
                }
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Top layer: one lane per work front showing, at every chainage, the last of the selected
        /// items (in their order) that was done there.
        /// </summary>
        public static void GenerateTL(IWorkbook xWB, StripChartDef xDef)
        {
            xWB.BeginUpdate();
            try
            {
                Worksheet WS = xClearActive(xWB);
                StripChartSetting xSet = xGetSetting(xDef);
                List<WorkFront> xLstWF = xGetWF9s(xDef);
                List<Resource> xLstItem = xGetItems(xDef);
                List<Task> xTasks = xGetTasks(xDef, xLstWF);
                int xRow = 0;
                // One block per alignment, in first-seen order of the sorted work fronts, with one
                // lane per work front under it.
                foreach (string WFID3 in xLstWF.Select(p => p.xID.Substring(0, 3)).Distinct())
                {
                    List<Lane> xLanes = new List<Lane>();
                    foreach (WorkFront xWF in xLstWF.FindAll(p => p.xID.StartsWith(WFID3)))
                    {
                        Lane xL = new Lane(xWF.xName);
                        // Bars are appended item by item in selection order, and xDrawBlock paints
                        // them in that order. Where chainages overlap, a later item's style
                        // overwrites an earlier one, which is what makes each cell show the last
                        // item done there. Bar text is the item name, not the setting text.
                        foreach (Resource xItem in xLstItem)
                        {
                            foreach (Task t in xTasks.FindAll(p => p.xWFID9 == xWF.xID && p.xItemID == xItem.xID))
                            {
                                xL.xBars.Add(new Bar(t.xRDFrom, t.xRDTo, xStyleOr(xWB, "I" + xItem.xID, "DPR"), xItem.xName));
                            }
                        }
                        xLanes.Add(xL);
                    }
                    xAddStructureLane(xLanes, xSet, WFID3);
                    xRow = xDrawBlock(WS, xWB.Styles, xDef.xName + " : " + WorkFronts.xGetNameByID(WFID3), WFID3, xLanes, xRow);
                }
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Work done: one lane per WF-item pair of the two WFItem subsets (left, then right), the
        /// tasks of the phases of the definition.
        /// </summary>
        public static void GenerateWorkDone(IWorkbook xWB, StripChartDef xDef)
        {
            xWB.BeginUpdate();
            try
            {
                Worksheet WS = xClearActive(xWB);
                StripChartSetting xSet = xGetSetting(xDef);
                // The xWF and xItem fields are both read as WFItem subsets, and the second's pairs
                // are appended after the first's.
                List<KeyValuePair<WorkFront, Resource>> xPairs = xGetWFItems(xDef.xWF);
                xPairs.AddRange(xGetWFItems(xDef.xItem));
                // Tasks come from every phase of the definition on all paired work fronts, and are
                // split per pair below.
                List<Task> xTasks = xGetTasks(xDef, xPairs.Select(p => p.Key).ToList());
                int xRow = 0;
                foreach (string WFID3 in xPairs.Select(p => p.Key.xID.Substring(0, 3)).Distinct())
                {
                    List<Lane> xLanes = new List<Lane>();
                    foreach (var xP in xPairs.FindAll(p => p.Key.xID.StartsWith(WFID3)))
                    {
                        Lane xL = new Lane(xP.Key.xName + " : " + xP.Value.xName);
                        // Every work-done bar uses the "DPR" style whatever its phase or item.
                        foreach (Task t in xTasks.FindAll(p => p.xWFID9 == xP.Key.xID && p.xItemID == xP.Value.xID)) xL.xBars.Add(xTaskBar(t, "DPR", xSet));
                        xLanes.Add(xL);
                    }
                    xAddStructureLane(xLanes, xSet, WFID3);
                    xRow = xDrawBlock(WS, xWB.Styles, xDef.xName + " : " + WorkFronts.xGetNameByID(WFID3), WFID3, xLanes, xRow);
                }
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Month of a task date ("yyyyMMdd..."), "" when the date is shorter.
        /// </summary>
        private static string xMonthOf(string xDate)
        {
            // Takes the first six characters, i.e. the "yyyyMM" part.
            return (xDate != null && xDate.Length >= 6) ? xDate.Substring(0, 6) : "";
        }

        /// <summary>
        /// Work complete / work in progress up to a month: tasks finished before the month are
        /// "WC", tasks of the month "DPR"; later tasks are left out.
        /// </summary>
        private static Bar xWCBar(Task t, string xMonth, StripChartSetting xSet)
        {
            // The task's month comes from xDateTo when it has six characters, else from xDateFrom.
            // Ordinal comparison of "yyyyMM" strings follows calendar order. Without a usable
            // month on the definition, status comes from xIsComplete instead. A task with neither
            // date usable gets "", which compares below any month and so is drawn "WC".
            string xM = xMonthOf(t.xDateTo != null && t.xDateTo.Length >= 6 ? t.xDateTo : t.xDateFrom);
            if (xMonth == null || xMonth.Length < 6 || xMonth == "-") return xTaskBar(t, t.xIsComplete ? "WC" : "DPR", xSet);
            // Tasks whose month is after the chosen month return null and are left off the chart.
            if (string.Compare(xM, xMonth, StringComparison.Ordinal) > 0) return null;
            return xTaskBar(t, string.Compare(xM, xMonth, StringComparison.Ordinal) < 0 ? "WC" : "DPR", xSet);
        }

        /// <summary>
        /// Multiple items work complete: WF-item pairs of the two WFItem subsets up to the month
        /// of the definition (xWCMonth).
        /// </summary>
        public static void GenerateMIWC(IWorkbook xWB, StripChartDef xDef)
        {
            xWB.BeginUpdate();
            try
            {
                Worksheet WS = xClearActive(xWB);
                StripChartSetting xSet = xGetSetting(xDef);
                List<KeyValuePair<WorkFront, Resource>> xPairs = xGetWFItems(xDef.xWF);
                xPairs.AddRange(xGetWFItems(xDef.xItem));
                List<Task> xTasks = xGetTasks(xDef, xPairs.Select(p => p.Key).ToList());
                int xRow = 0;
                foreach (string WFID3 in xPairs.Select(p => p.Key.xID.Substring(0, 3)).Distinct())
                {
                    List<Lane> xLanes = new List<Lane>();
                    foreach (var xP in xPairs.FindAll(p => p.Key.xID.StartsWith(WFID3)))
                    {
                        Lane xL = new Lane(xP.Key.xName + " : " + xP.Value.xName);
                        foreach (Task t in xTasks.FindAll(p => p.xWFID9 == xP.Key.xID && p.xItemID == xP.Value.xID))
                        {
                            // Null bars, meaning tasks after the month, are skipped.
                            Bar b = xWCBar(t, xDef.xWCMonth, xSet);
                            if (b != null) xL.xBars.Add(b);
                        }
                        xLanes.Add(xL);
                    }
                    xAddStructureLane(xLanes, xSet, WFID3);
                    xRow = xDrawBlock(WS, xWB.Styles, xDef.xName + " : " + WorkFronts.xGetNameByID(WFID3) + " : " + xDef.xWCMonth, WFID3, xLanes, xRow);
                }
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Single item work complete for a month: one lane per work front of the definition that
        /// has the item.
        /// </summary>
        public static void GenerateSIWC(IWorkbook xWB, StripChartDef xDef, string xMonth, string xItemID)
        {
            xWB.BeginUpdate();
            try
            {
                Worksheet WS = xClearActive(xWB);
                StripChartSetting xSet = xGetSetting(xDef);
                List<WorkFront> xLstWF = xGetWF9s(xDef);
                // With no work fronts selected, this falls back to every 9-character work front of
                // the current alignment.
                if (xLstWF.Count == 0) xLstWF = WorkFronts.xGetListAll().FindAll(p => p.xID.Length == 9 && p.xID.StartsWith(gCur.WFID3));
                List<string> xWFWithItem = WFItems.xGetLstWFID9ByItemID(xItemID);
                // Only work fronts that carry the item stay, so fronts without it get no lane.
                xLstWF = xLstWF.FindAll(p => xWFWithItem.Contains(p.xID));
                // All selected phases are read, then narrowed to the one item.
                List<Task> xTasks = xGetTasks(xDef, xLstWF).FindAll(p => p.xItemID == xItemID);
                int xRow = 0;
                foreach (string WFID3 in xLstWF.Select(p => p.xID.Substring(0, 3)).Distinct())
                {
                    List<Lane> xLanes = new List<Lane>();
                    foreach (WorkFront xWF in xLstWF.FindAll(p => p.xID.StartsWith(WFID3)))
                    {
                        Lane xL = new Lane(xWF.xName);
                        foreach (Task t in xTasks.FindAll(p => p.xWFID9 == xWF.xID))
                        {
                            Bar b = xWCBar(t, xMonth, xSet);
                            if (b != null) xL.xBars.Add(b);
                        }
                        xLanes.Add(xL);
                    }
                    xAddStructureLane(xLanes, xSet, WFID3);
                    xRow = xDrawBlock(WS, xWB.Styles, Resources.xGetNameFromID(xItemID) + " : " + WorkFronts.xGetNameByID(WFID3) + " : " + xMonth, WFID3, xLanes, xRow);
                }
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        #endregion

        #region Non-linear (structure) charts

        /// <summary>
        /// Quantity done per structure and WF-item pair: rows (or columns) are the structures
        /// linked to the pair's work front, the other axis the pairs; a cell holds the quantity
        /// done, "WC" style once it reaches the structure's quantity, "DPR" style before.
        /// </summary>
        private static void xGen_SC_NonLin(IWorkbook xWB, StripChartDef xDef, bool xHor)
        {
            xWB.BeginUpdate();
            try
            {
                Worksheet WS = xClearActive(xWB);
                // Checks only the four styles this grid uses; the linear style list is handled by
                // xClearActive.
                DevExp.CheckWBStyle(xWB, new List<string> { "xTitle", "DPR", "WC", "Structure" });
                List<KeyValuePair<WorkFront, Resource>> xPairs = xGetWFItems(xDef.xWF);
                xPairs.AddRange(xGetWFItems(xDef.xItem));
                List<Task> xTasks = xGetTasks(xDef, xPairs.Select(p => p.Key).ToList());
                // These are the structures linked to any pair's work front, de-duplicated and
                // ordered by start chainage, which gives the structure axis its order.
                List<string> xLstST = xPairs.SelectMany(p => STWFs.xGetListByWFID9(p.Key.xID).Select(s => s.xSTID9)).Distinct().ToList();
                List<Structure> xLstStr = Structures.xGetLstFromIDLst(xLstST).OrderBy(p => p.xRD0From).ToList();
                WS.Rows[0][0].Value = xDef.xName;
                WS.Rows[0][0].Style = xWB.Styles["xTitle"];
                // Row 0 holds the title. When xHor is true, the pairs head columns 1.. on row 1
                // and the structures run down column 0 from row 2; when false, the axes swap.
                for (int j = 0; j < xPairs.Count; j++)
                {
                    Cell xHd = xHor ? WS.Rows[1][j + 1] : WS.Rows[j + 2][0];
                    xHd.Value = xPairs[j].Key.xName + " : " + xPairs[j].Value.xName;
                    xHd.Style = xWB.Styles["xTitle"];
                }
                for (int i = 0; i < xLstStr.Count; i++)
                {
                    Cell xSt = xHor ? WS.Rows[i + 2][0] : WS.Rows[1][i + 1];
                    xSt.Value = xLstStr[i].xName;
                    xSt.Style = xWB.Styles["Structure"];
                    for (int j = 0; j < xPairs.Count; j++)
                    {
                        string xWFID9 = xPairs[j].Key.xID, xItemID = xPairs[j].Value.xID;
                        // A cell stays empty when the structure is not linked to this pair's work
                        // front or nothing was done, so a blank means either case.
                        if (!STWFs.xCheckForStrId9AndWFID9(xLstStr[i].xId9, xWFID9)) continue;
                        double xDone = xTasks.FindAll(p => p.xSTId == xLstStr[i].xId9 && p.xWFID9 == xWFID9 && p.xItemID == xItemID).Sum(p => p.xQuantity);
                        if (xDone == 0) continue;
                        double xDes = StQuants.xGetSTRQty(xWFID9, xLstStr[i].xId9, xItemID);
                        Cell xC = xHor ? WS.Rows[i + 2][j + 1] : WS.Rows[j + 2][i + 1];
                        xC.Value = Math.Round(xDone, 2);
                        // "WC" needs a positive design quantity that the done quantity reaches.
                        // With a design of 120 and 120.4 done, the cell shows 120.4 in "WC". A
                        // design of 0 always gives "DPR".
                        xC.Style = xWB.Styles[(xDes > 0 && xDone >= xDes) ? "WC" : "DPR"];
                    }
                }
                WS.Columns[0].Width = 400;
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Horizontal layout: pairs across the columns, structures down the rows.
        /// </summary>
        public static void xGen_SC_Hor_NonLin(IWorkbook xWB, StripChartDef xDef)
        {
            xGen_SC_NonLin(xWB, xDef, true);
        }

        /// <summary>
        /// Vertical layout: structures across the columns, pairs down the rows.
        /// </summary>
        public static void xGen_SC_Ver_NonLin(IWorkbook xWB, StripChartDef xDef)
        {
            xGen_SC_NonLin(xWB, xDef, false);
        }

        #endregion

        #region Work-front charts (frmWF)

        /// <summary>
        /// Work fronts of an alignment: one lane per work front with its chainage stretches.
        /// </summary>
        public static void GenerateWFLin(string WFID3, Worksheet WS, StyleCollection xStyles)
        {
            // Draws from row 0 of the given sheet without clearing it or batching updates; the
            // caller supplies the sheet and its styles.
            List<Lane> xLanes = new List<Lane>();
            foreach (WorkFront xWF in WorkFronts.xGetList9By3(WFID3).OrderBy(p => p.xID))
            {
                Lane xL = new Lane(xWF.xName);
                // The style "W" plus the first six characters of the id (the work-front group) is
                // used when present, else "WFCH". All fronts of one group therefore share a
                // colour.
                string xStyle = xStyles["W" + xWF.xID.Substring(0, 6)] != null ? "W" + xWF.xID.Substring(0, 6) : "WFCH";
                foreach (WFCH ch in WFCHs.xGetListByWFId9(xWF.xID)) xL.xBars.Add(new Bar(ch.RDFrom, ch.RDTo, xStyle, ch.KMtrFrom + " - " + ch.KMtrTo));
                xLanes.Add(xL);
            }
            xDrawBlock(WS, xStyles, WorkFronts.xGetNameByID(WFID3), WFID3, xLanes, 0);
        }

        /// <summary>
        /// The work fronts of an alignment that carry one item, with their chainage stretches.
        /// </summary>
        public static void GenerateItem(string WFID3, Worksheet WS, StyleCollection xStyles, string xItemID9)
        {
            List<Lane> xLanes = new List<Lane>();
            // Gives one lane per distinct work front carrying the item, sorted by id.
            List<string> xLstWF9 = WFItems.GetListByItemID9(WFID3, xItemID9).Select(p => p.WFId9).Distinct().OrderBy(p => p).ToList();
            // One style serves every lane: "I"+item id if defined, else "WFCH".
            string xStyle = xStyles["I" + xItemID9] != null ? "I" + xItemID9 : "WFCH";
            foreach (string xWFID9 in xLstWF9)
            {
                Lane xL = new Lane(WorkFronts.xGetNameByID(xWFID9));
                foreach (WFCH ch in WFCHs.xGetListByWFId9(xWFID9)) xL.xBars.Add(new Bar(ch.RDFrom, ch.RDTo, xStyle, ch.KMtrFrom + " - " + ch.KMtrTo));
                xLanes.Add(xL);
            }
            xDrawBlock(WS, xStyles, Resources.xGetNameFromID(xItemID9) + " : " + WorkFronts.xGetNameByID(WFID3), WFID3, xLanes, 0);
        }

        /// <summary>
        /// Design quantities of a work front on the sheet xName: one lane per item.
        /// </summary>
        public static void GenerateDesItemQty(string xName, IWorkbook xWB, StripChartDef xDef, LinTasks xTasks)
        {
            // The named sheet is cleared and then gets one lane per distinct item, in the order
            // items first appear among the design-quantity tasks.
            Worksheet WS = xGetSheet(xWB, xName);
            WS.GetUsedRange().Clear();
            StripChartSetting xSet = xGetSetting(xDef);
            List<Lane> xLanes = new List<Lane>();
            foreach (string xItemID in xTasks.xLst_DesQtyTask.Select(p => p.xItemID).Distinct())
            {
                Lane xL = new Lane(Resources.xGetNameFromID(xItemID));
                foreach (Task t in xTasks.xLst_DesQtyTask.FindAll(p => p.xItemID == xItemID)) xL.xBars.Add(xTaskBar(t, "DesQty", xSet));
                xLanes.Add(xL);
            }
            // KM texts come from the alignment of xWF9ID; without a usable id, the current
            // alignment is used.
            string WFID3 = xTasks.xWF9ID != null && xTasks.xWF9ID.Length >= 3 ? xTasks.xWF9ID.Substring(0, 3) : gCur.WFID3;
            xDrawBlock(WS, xWB.Styles, xName, WFID3, xLanes, 0);
        }

        #endregion

        #region Reconciliation charts

        /// <summary>
        /// Reconciliation of a linear item on the sheet xCatName: a block per work front with the
        /// work-front stretches, design quantity, DPR, reconciled, invalid and work-complete lanes.
        /// </summary>
        public static void GenerateReConLin(string xCatName, IWorkbook xWB, StripChartDef xDef, ReConData xData)
        {
            Worksheet WS = xGetSheet(xWB, xCatName);
            WS.GetUsedRange().Clear();
            StripChartSetting xSet = xGetSetting(xDef);
            // An "SI"-prefixed selection is reduced to its id; any other value is compared with
            // the LinTasks item ids as it stands.
            string xItemID = xDef.xItem != null && xDef.xItem.StartsWith("SI") ? xDef.xItem.Substring(2) : xDef.xItem;
            int xRow = 0;
            // One block per matching LinTasks entry. Each block always has the same six lanes in a
            // fixed order, so empty lanes still take a row.
            foreach (LinTasks xLT in xData.mLst_Lin_Tasks.FindAll(p => p.xItemID == xItemID))
            {
                List<Lane> xLanes = new List<Lane>();
                Lane xCH = new Lane("WF CH");
                foreach (WFCH ch in xData.mLst_WFCH.FindAll(p => p.xWFId9 == xLT.xWF9ID)) xCH.xBars.Add(new Bar(ch.RDFrom, ch.RDTo, "WFCH", ch.KMtrFrom + " - " + ch.KMtrTo));
                xLanes.Add(xCH);
                xLanes.Add(xTaskLane("Design Qty", xLT.xLst_DesQtyTask, "DesQty", xSet));
                xLanes.Add(xTaskLane("DPR", xLT.xLst_DPR, "DPR", xSet));
                xLanes.Add(xTaskLane("ReCon", xLT.xLst_ReCon, "DPRReCon", xSet));
                xLanes.Add(xTaskLane("InValid", xLT.xLst_IV, "InValid", xSet));
                xLanes.Add(xTaskLane("Work Complete", xLT.xLst_WC, "WC", xSet));
                string WFID3 = xLT.xWF9ID != null && xLT.xWF9ID.Length >= 3 ? xLT.xWF9ID.Substring(0, 3) : gCur.WFID3;
                xRow = xDrawBlock(WS, xWB.Styles, WorkFronts.xGetNameByID(xLT.xWF9ID) + " : " + Resources.xGetNameFromID(xItemID), WFID3, xLanes, xRow);
            }
        }

        /// <summary>
        /// Wraps a task list as one lane in a single style, with bar text from the setting.
        /// </summary>
        private static Lane xTaskLane(string xTitle, List<Task> xLst, string xStyle, StripChartSetting xSet)
        {
            Lane xL = new Lane(xTitle);
            foreach (Task t in xLst) xL.xBars.Add(xTaskBar(t, xStyle, xSet));
            return xL;
        }

        /// <summary>
        /// Reconciliation of the structures of one work front group for a phase on a sheet named
        /// after the work front: structure, item, design quantity, DPR quantity and balance, the
        /// DPR cell in "GREEN" when it matches the design, "RED" when above it, "BLUE" below.
        /// </summary>
        public static void GenerateReConNonLin(IWorkbook xWB, ReConData xData, string xPhaseID, WorkFront xWF)
        {
            // The sheet is named after the work front and cleared; row 0 is the header and the
            // data starts at row 1.
            Worksheet WS = xGetSheet(xWB, xWF.xName);
            WS.GetUsedRange().Clear();
            DevExp.CheckWBStyle(xWB, new List<string> { "xTitle", "RED", "GREEN", "BLUE" });
            Row xHd = WS.Rows[0];
            string[] xTitles = { "Structure", "WorkFront", "Item", "Design Qty", "DPR Qty", "Balance" };
            for (int j = 0; j < xTitles.Length; j++) { xHd[j].Value = xTitles[j]; xHd[j].Style = xWB.Styles["xTitle"]; }
            int i = 1;
            // Entries are matched by prefix, so all entries whose xWF6ID starts with this work
            // front's id are listed.
            foreach (NonLinTasks xNT in xData.mLst_NonLin_Tasks.FindAll(p => p.xWF6ID != null && p.xWF6ID.StartsWith(xWF.xID)))
            {
                // A missing design record counts as a design quantity of 0.
                double xDes = xNT.xDesSTQty != null ? xNT.xDesSTQty.xQuant : 0;
                // An empty phase id sums DPR quantities across every phase.
                double xDPR = xNT.xLst_DPR.FindAll(p => string.IsNullOrEmpty(xPhaseID) || p.xPhaseID == xPhaseID).Sum(p => p.xQuantity);
                Row xRW = WS.Rows[i++];
                xRW[0].Value = Structures.GetNameByID(xNT.xSTID);
                xRW[1].Value = WorkFronts.xGetNameByID(xNT.xWF6ID);
                xRW[2].Value = Resources.xGetNameFromID(xNT.xItemID);
                xRW[3].Value = Math.Round(xDes, 3);
                xRW[4].Value = Math.Round(xDPR, 3);
                xRW[5].Value = Math.Round(xDes - xDPR, 3);
                // The tolerance is 0.001. With a design of 50, DPR 50.0004 is "GREEN", and DPR 52
                // is "RED" with a balance of −2. DPR 48 is "BLUE".
                xRW[4].Style = xWB.Styles[Math.Abs(xDes - xDPR) < 0.001 ? "GREEN" : (xDPR > xDes ? "RED" : "BLUE")];
            }
            // All six table columns get the same width.
            for (int j = 0; j < xTitles.Length; j++) WS.Columns[j].Width = 400;
        }

        #endregion
    }
}
