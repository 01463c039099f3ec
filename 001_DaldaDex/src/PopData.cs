/*
 * Fills a WinForms TreeView with a fixed list of table names and then, for a chosen name, fills a
 * DevExpress worksheet with that table's rows. PopTVPTM builds the tree, with the open phases
 * added as children of the "Task" node. xLoad switches on a table name and hands off to one Pop
 * method; xLoadTask forwards a phase ID to PopTaskByPhase. Each Pop method shown here first calls
 * DownLoad on static collection classes with the given connection, then clears the sheet, writes
 * header names into row 0 and writes one record per row from row 1. Every level has an empty
 * catch, so a failure leaves the tree or sheet partly filled with no message.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet;


namespace DaldaDex
{
    public partial class PopData
    {
        /// <summary>
        /// Rebuilds the whole tree on each call, so it can be called again after the data changes.
        /// Each top-level node uses the same string for its key (Name) and its displayed Text,
        /// except DPRFormat, whose text is "DPR Format". Many of these keys are the exact strings
        /// that xLoad switches on. Some have no case there, such as "Task", "TCS" and
        /// "MAppPhaseMap", and for those xLoad does nothing.
        /// </summary>
        public static void PopTVPTM(SqlConnection DBConn, TreeView TV)
        {

            try
            {

                // BeginUpdate stops the TreeView from repainting after each of the many Add calls
                // below; EndUpdate at the end of the try shows them all at once.
                TV.BeginUpdate();
                // Clearing first keeps a repeated call from adding every node a second time.
                TV.Nodes.Clear();
                TV.Nodes.Add("Annotations", "Annotations");
                TV.Nodes.Add("AnnoSetups", "AnnoSetups");
                TV.Nodes.Add("AnnoContentSetup", "AnnoContentSetup");
                TV.Nodes.Add("ProjectPropertys", "ProjectPropertys");
                TV.Nodes.Add("Phase", "Phase");
                TV.Nodes.Add("PhaseDetails", "PhaseDetails");
                TV.Nodes.Add("StQuants", "StQuants");
                TV.Nodes.Add("Structures", "Structures");

                // The reference to the "Task" node is kept so that phase children can be added
                // beneath it rather than at the top level.
                TreeNode tn = TV.Nodes.Add("Task", "Task");
                // DownLoad must run before xGetList6 so that the list is read from freshly loaded
                // data. The overload with no argument used here differs from the
                // xGetList6(phaseID) overload that PopPhases uses to get the tasks of a single
                // phase.
                Phases.DownLoad(DBConn); List<CQBClasses.Phase> oPhases = Phases.xGetList6();
                for (int i = 0; i < oPhases.Count; i++)
                {
                    // Each child's key is the phase's xID and its text is xName. A handler can
                    // therefore read the ID straight from the node Name, which is the kind of
                    // value xLoadTask takes.
                    tn.Nodes.Add(oPhases[i].xID, oPhases[i].xName);
                }

                TV.Nodes.Add("TaskLink", "TaskLink");
                TV.Nodes.Add("TaskDetails", "TaskDetails");

                TV.Nodes.Add("Item", "Item");
                TV.Nodes.Add("ItemCompositionsByRange", "ItemCompositionsByRange");
                TV.Nodes.Add("ItemQuantity", "ItemQuantity");
                TV.Nodes.Add("ItemQuantityByLBD", "ItemQuantityByLBD");
                TV.Nodes.Add("ItemRate", "ItemRate");
                TV.Nodes.Add("WorkFront", "WorkFront");

                TV.Nodes.Add("Resource", "Resource");
                TV.Nodes.Add("ResourceComposition", "ResourceComposition");
                TV.Nodes.Add("Processors", "Processors");
                TV.Nodes.Add("ResQtys", "ResQtys");
                TV.Nodes.Add("Subsets", "Subsets");

                TV.Nodes.Add("Units", "Units");

                TV.Nodes.Add("BaseCHS", "BaseCHS");
                TV.Nodes.Add("KMNOs", "KMNOs");
                TV.Nodes.Add("DateRanges", "DateRanges");
                TV.Nodes.Add("CHRanges", "CHRanges");
                TV.Nodes.Add("CalenderDays", "CalenderDays");
                TV.Nodes.Add("Holidays", "Holidays");
                TV.Nodes.Add("PrjIDC", "PrjIDC");
                TV.Nodes.Add("InDirectCostMasters", "InDirectCostMasters");

                TV.Nodes.Add("SelLists", "SelLists");
                TV.Nodes.Add("ReportDefs", "ReportDefs");
                TV.Nodes.Add("PhReadFormats", "PhReadFormats");

                TV.Nodes.Add("Crossings", "Crossings");
                TV.Nodes.Add("Employees", "Employees");

                TV.Nodes.Add("MonthlyPrograms", "MonthlyPrograms");

                TV.Nodes.Add("LineProperty", "LineProperty");
                TV.Nodes.Add("StockYard", "StockYard");
                TV.Nodes.Add("StockYard-Res", "StockYard-Res");
                TV.Nodes.Add("Devices", "Devices");
                TV.Nodes.Add("TCS", "TCS");
                TV.Nodes.Add("TCSWF", "TCSWF");
                TV.Nodes.Add("WFItem", "WFItem");
                TV.Nodes.Add("TCSCH", "TCSCH");
                TV.Nodes.Add("WFCH", "WFCH");
                TV.Nodes.Add("TCSWFItemDim", "TCSWFItemDim");
                TV.Nodes.Add("STLinks", "STLinks");
                TV.Nodes.Add("ExtLink", "ExtLink");
                TV.Nodes.Add("FileType", "FileType");

                TV.Nodes.Add("MAppPhaseMap", "MAppPhaseMap");
                TV.Nodes.Add("ResTransfer", "ResTransfer");
                TV.Nodes.Add("Loading", "Loading");
                TV.Nodes.Add("MRNTransfer", "MRNTransfer");
                TV.Nodes.Add("MRNConsumption", "MRNConsumption");

                //RT Report Acc Def
                TV.Nodes.Add("DPRFormat", "DPR Format");
                // These four nodes and the ones below are grouped by the existing comments only in
                // code order. The Sort call further down reorders every node by its text, so this
                // grouping does not appear in the tree.
                TV.Nodes.Add("StyleDERT", "StyleDERT");
                TV.Nodes.Add("StyleRT", "StyleRT");
                TV.Nodes.Add("ResTraForms", "ResTraForms");

                //Model
                TV.Nodes.Add("3DModel", "3DModel");
                TV.Nodes.Add("3DBuildDef", "3DBuildDef");

                //ST
                TV.Nodes.Add("STParam", "STParam");
                TV.Nodes.Add("STData", "STData");
                TV.Nodes.Add("STItemDef", "STItemDef");
                TV.Nodes.Add("STParamEqDef", "STParamEqDef");
                TV.Nodes.Add("STPreProDef", "STPreProDef");

                //MyBook
                TV.Nodes.Add("MyBookRes", "MyBookRes");
                TV.Nodes.Add("MyBookComp", "MyBookComp");
                TV.Nodes.Add("MyBookCBRates", "MyBookCBRates");

                //Percent Planning
                TV.Nodes.Add("MonthlyPercentPlanning", "MonthlyPercentPlanning");
                TV.Nodes.Add("RPLBD", "RPLBD");

                TV.Nodes.Add("BreakCH", "BreakCH");
                TV.Nodes.Add("Shift", "Shift");
                TV.Nodes.Add("ParamDate", "ParamDate");
                TV.Nodes.Add("ResRates", "ResRates");

                TV.Nodes.Add("RepSchGMajor", "RepSchGMajor");
                TV.Nodes.Add("RepSchGMinor", "RepSchGMinor");

                TV.Nodes.Add("RepDefCustom", "RepDefCustom");
                TV.Nodes.Add("WorkComplete", "WorkComplete");
                TV.Nodes.Add("STType", "STType");
                TV.Nodes.Add("StWF", "StWF");
                TV.Nodes.Add("ActiveStretches", "ActiveStretches");

                TV.Nodes.Add("ItemResMap", "ItemResMap");

                // TreeView.Sort orders the nodes at every level alphabetically by Text. This
                // includes the phase children under "Task", so the order of the Add calls above
                // has no effect on display.
                TV.Sort();

                TV.EndUpdate();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Kept apart from xLoad because a task's sheet depends on a phase ID rather than a table
        /// name. An exception from PopTaskByPhase is swallowed here, which leaves the sheet in
        /// whatever state PopTaskByPhase reached.
        /// </summary>
        public static void xLoadTask(SqlConnection DBConn, string PhaseID, SpreadsheetControl SPSC, DevExpress.Spreadsheet.Worksheet xWS)
        {
            try
            {
                    PopTaskByPhase(DBConn, PhaseID, SPSC, xWS);

            }
            catch
            {
            }

        }

        /// <summary>
        /// Maps a table name to the Pop method that fills xWS. A name with no matching case falls
        /// out of the switch, and the sheet keeps its previous contents. A few handlers, such as
        /// PopLinkTask, PopResQty, PopErrorLog, Pop3DBuildDef and PopMonthlyPercentPlanning, take
        /// no connection.
        /// </summary>
        public static void xLoad(SqlConnection DBConn, string mTBName, SpreadsheetControl SPSC, DevExpress.Spreadsheet.Worksheet xWS)
        {
            try
            {
                switch (mTBName)
                {
                    // Each case calls exactly one Pop method and then breaks, so a single call
                    // fills exactly one sheet.
                    case "ProjectPropertys":
                        PopProjectProperty(DBConn, SPSC, xWS);
                        break;
                    case "Phase":
                        PopPhases(DBConn, SPSC, xWS);
                        break;
                    case "PhaseDetails":
                        PopPhaseDetails(DBConn, SPSC, xWS);
                        break;
                    case "Structures":
                        PopStructure(DBConn, SPSC, xWS);
                        break;
                    case "StQuants":
                        PopSTQuants(DBConn, SPSC, xWS);
                        break;
                    case "TaskLink":
                        PopLinkTask(SPSC, xWS);
                        break;
                    case "Item":
                        PopItems(DBConn, SPSC, xWS);
                        break;
                    case "ResourceComposition":
                        PopResCompositions(DBConn, SPSC, xWS);
                        break;
                    case "ItemCompositionsByRange":
                        PopItemCompositionsByRange(DBConn, SPSC, xWS);
                        break;
                    case "ItemQuantity":
                        PopItemQuantity(DBConn, SPSC, xWS);
                        break;
                    case "ItemQuantityByLBD":
                        PopItemQuantityByLBD(DBConn, SPSC, xWS);
                        break;
                    case "ItemRate":
                        PopItemRate(DBConn, SPSC, xWS);
                        break;
                    case "WorkFront":
                        PopWorkFront(DBConn, SPSC, xWS);
                        break;
                    case "Resource":
                        PopResources(DBConn, SPSC, xWS);
                        break;
                    case "Processors":
                        PopProcessor(DBConn, SPSC, xWS);
                        break;
                    case "ResQtys":
                        PopResQty(SPSC, xWS);
                        break;
                    case "Subsets":
                        PopSubSets(DBConn, SPSC, xWS);
                        break;
                    case "Units":
                        PopUnits(DBConn, SPSC, xWS);
                        break;
                    case "BaseCHS":
                        PopBaseCH(DBConn, SPSC, xWS);
                        break;
                    case "KMNOs":
                        PopKMs(DBConn, SPSC, xWS);
                        break;
                    case "DateRanges":
                        PopDateRanges(DBConn, SPSC, xWS);
                        break;
                    case "CalenderDays":
                        PopCalenderDays(DBConn, SPSC, xWS);
                        break;
                    case "Holidays":
                        PopHoliDays(DBConn, SPSC, xWS);
                        break;
                    case "PrjIDC":
                        PopPrjIDC(DBConn, SPSC, xWS);
                        break;
                    case "InDirectCostMasters":
                        PopInDirectCostMaster(DBConn, SPSC, xWS);
                        break;
                    case "SelLists":
                        PopSelLists(DBConn, SPSC, xWS);
                        break;
                    case "ReportDefs":
                        PopReportDefs(DBConn, SPSC, xWS);
                        break;
                    case "RepDefCustom":
                        PopReportDefCustom(DBConn, SPSC, xWS);
                        break;
                    case "Annotations":
                        PopAnnotation(DBConn, SPSC, xWS);
                        break;
                    case "AnnoSetups":
                        PopAnnoSetUps(DBConn, SPSC, xWS);
                        break;
                    case "AnnoContentSetup":
                        PopAnnoContentSetup(DBConn, SPSC, xWS);
                        break;
                    // "DwgSetups" and "ErrorLog" are handled here even though PopTVPTM adds no
                    // tree nodes with those keys.
                    case "DwgSetups":
                        PopDwgSetup(DBConn, SPSC, xWS);
                        break;
                    case "ErrorLog":
                        PopErrorLog(SPSC, xWS);
                        break;

                    case "LineProperty":
                        PopLineProperty(DBConn, SPSC, xWS);
                        break;
                    case "StockYard":
                        PopStockYard(DBConn, SPSC, xWS);
                        break;
                    case "StockYard-Res":
                        PopStockYardRes(DBConn, SPSC, xWS);
                        break;
                    case "WFItem":
                        PopWFItem(DBConn, SPSC, xWS);
                        break;
                    case "WFCH":
                        PopWFCH(DBConn, SPSC, xWS);
                        break;
                    case "STLinks":
                        PopSTLinks(DBConn, SPSC, xWS);
                        break;
                    case "ExtLink":
                        PopExtLink(DBConn, SPSC, xWS);
                        break;

                    // "Loading" and "ResTransfer" are listed with an empty body, so choosing
                    // either node leaves the sheet unchanged, just as an unlisted name would.
                    case "Loading":
                    case "ResTransfer":
                        break;

                    case "StyleDERT":
                        PopStyleDERT(DBConn, SPSC, xWS);
                        break;
                    case "StyleRT":
                        PopRTFormDef(DBConn, SPSC, xWS);
                        break;
                    case "ResTraForms":
                        PopResTranForms(DBConn, SPSC, xWS);
                        break;

                    case "RPLBD":
                        PopRPLBD(DBConn, SPSC, xWS);
                        break;

                    case "BreakCH":
                        PopBreakCH(DBConn, SPSC, xWS);
                        break;
                    case "Shift":
                        PopShifts(DBConn, SPSC, xWS);
                        break;
                    case "ParamDate":
                        PopParamDate(DBConn, SPSC, xWS);
                        break;
                    case "ResRates":
                        PopResRates(DBConn, SPSC, xWS);
                        break;

                    case "STParam":
                        PopSTParam(DBConn, SPSC, xWS);
                        break;
                    case "STData":
                        PopSTData(DBConn, SPSC, xWS);
                        break;
                    case "STItemDef":
                        PopSTItemDef(DBConn, SPSC, xWS);
                        break;
                    case "STParamEqDef":
                        PopSTParamEqDef(DBConn, SPSC, xWS);
                        break;
                    case "STPreProDef":
                        PopSTPreProDef(DBConn, SPSC, xWS);
                        break;
                    case "ActiveStretches":
                        PopActiveStretches(DBConn, SPSC, xWS);
                        break;
                    case "3DBuildDef":
                        Pop3DBuildDef(SPSC, xWS);
                        break;
                    case "RepSchGMajor":
                        PopRepSchGMajor(DBConn, SPSC, xWS);
                        break;
                    case "RepSchGMinor":
                        PopRepSchGMinor(DBConn, SPSC, xWS);
                        break;
                    case "MonthlyPercentPlanning":
                        PopMonthlyPercentPlanning(SPSC, xWS);
                        break;

                    case "WorkComplete":
                        PopWorkComplete(DBConn, SPSC, xWS);
                        break;
                    case "STType":
                        PopSTType(DBConn, SPSC, xWS);
                        break;
                    case "StWF":
                        PopStWF(DBConn, SPSC, xWS);
                        break;

                }
            }

            catch
            {
            }


        }

        /// <summary>
        /// Writes phases and their tasks into one sheet, with each phase's tasks in the rows
        /// straight after it. Jj is a single row cursor shared by both loops. For example, with
        /// phase A having 3 tasks and phase B having 1, A goes to row 1, its tasks to rows 2–4, B
        /// to row 5 and its task to row 6.
        /// </summary>
        public static void PopPhases(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, DevExpress.Spreadsheet.Worksheet xWS)
        {
            try
            {
                // Jj starts at 0, the header row, and is incremented before each write, so the
                // first record lands in row 1.
                Phases.DownLoad(DBConn); int Jj = 0;

                // Disable the control temporarily to prevent multiple updates
                SPSCDataViewer.Document.BeginUpdate();

                // Clear existing data
                xWS.GetUsedRange().Clear();

                // FreezeRows(0) freezes the top visible row, which keeps the header row in view
                // while the sheet scrolls.
                xWS.FreezeRows(0);
                // Rows are zero-based, so Rows[0] is the header row and DRow[n] is column n of
                // that row.
                var DRow = xWS.Rows[0];

                DRow[0].Value = "xID";
                DRow[1].Value = "xName";
                DRow[2].Value = "xType";
                DRow[3].Value = "xSeqNo";

                // xGetList3 gives the top-level phases. The tasks of each phase are fetched
                // separately inside the loop.
                List<CQBClasses.Phase> OPhases = Phases.xGetList3();
                {
                    for (int j = 0; j < OPhases.Count; j++)
                    {
                        Jj = Jj + 1;
                        var Row = xWS.Rows[Jj];

                        Row[0].Value = OPhases[j].xID;
                        Row[1].Value = OPhases[j].xName;
                        // Phases and tasks share the same four columns, so the phase and task rows
                        // can only be told apart through these values.
                        Row[2].Value = OPhases[j].xType;
                        Row[3].Value = OPhases[j].xSeqNo;

                        // This lookup runs once for each phase, against data already loaded by the
                        // DownLoad call above.
                        List<CQBClasses.Phase> Tasks = Phases.xGetList6(OPhases[j].xID);

                        for (int k = 0; k < Tasks.Count; k++)
                        {
                            // The same cursor is incremented here, so the next phase starts
                            // directly below the last task of the current one.
                            Jj = Jj + 1;
                            var Row2 = xWS.Rows[Jj];

                            Row2[0].Value = Tasks[k].xID;
                            Row2[1].Value = Tasks[k].xName;
                            Row2[2].Value = Tasks[k].xType;
                            Row2[3].Value = Tasks[k].xSeqNo;
                        }
                    }

                }

            }
            catch
            {
            }
            finally
            {
                // EndUpdate is in finally so that the document is released for redraw even when a
                // write in the try block throws.
                SPSCDataViewer.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Lists the structures of one work front. The data is loaded alignment-wide through
        /// DownLoadByAln, and GetList then filters it by gCur.WFID3, a value held in the shared
        /// gCur state rather than passed in. A different current work front therefore gives
        /// different rows from the same call.
        /// </summary>
        public static void PopStructure(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, DevExpress.Spreadsheet.Worksheet xWS)
        {
            try
            {
                Structures.DownLoadByAln(DBConn); int Jj = 0;

                // Disable the control temporarily to prevent multiple updates
                SPSCDataViewer.Document.BeginUpdate();

                // Clear existing data
                xWS.GetUsedRange().Clear();

                xWS.FreezeRows(0);
                var DRow = xWS.Rows[0];

                // The header labels are literal text and do not come from property names. For
                // example, column 0 reads "xId" while its cells are filled from xId9.
                DRow[0].Value ="xId";
                DRow[1].Value ="xName";
                DRow[2].Value="xRD0From";
                DRow[3].Value ="xRD0To";
                DRow[4].Value ="xKMtr";
                DRow[5].Value = "xDesc";

                // If gCur.WFID3 matches no structures, the list is empty and only the header row
                // is written.
                List<DrareRel.Structure> OSts = Structures.GetList(gCur.WFID3);
                {
                    for (int j = 0; j < OSts.Count; j++)
                    {
                        Jj = Jj + 1;

                        var Row = xWS.Rows[Jj];

                        // The six cells are filled in the same order as the header columns above,
                        // so a new column needs both a header and a value at the same index.
                        Row[0].Value = OSts[j].xId9;
                        Row[1].Value = OSts[j].xName;
                        Row[2].Value = OSts[j].xRD0From;
                        Row[3].Value = OSts[j].xRD0To;
                        Row[4].Value = OSts[j].xKMtr;
                        Row[5].Value = OSts[j].xDesc;
                    }
                }

            }
            catch
            {
            }
            finally
            {
                SPSCDataViewer.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Lists structure quantities for the current phase and shows a name next to each ID. The
        /// lookups resolve the work front, structure and item names from caches loaded here. Those
        /// caches must be filled before the loop runs, so all four DownLoad calls come before any
        /// row is written.
        /// </summary>
        public static void PopSTQuants(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, DevExpress.Spreadsheet.Worksheet xWS)
        {
            try
            {
                // These DownLoad calls run before BeginUpdate, so the time spent fetching from the
                // database is not spent inside the document update.
                WorkFronts.DownLoadAllAln(DBConn);
                Structures.DownLoadByAln(DBConn);
                StQuants.DownLoad(DBConn);
                Resources.DownLoad(DBConn);
                int Jj = 0;

                // Disable the control temporarily to prevent multiple updates
                SPSCDataViewer.Document.BeginUpdate();

                // Clear existing data
                xWS.GetUsedRange().Clear();

                xWS.FreezeRows(0);
                var DRow = xWS.Rows[0];

                DRow[0].Value = "xPhaseID";
                DRow[1].Value = "WFID3";
                DRow[2].Value = "WF Name";
                DRow[3].Value = "xStId";
                DRow[4].Value = "xStName";
                DRow[5].Value = "xItemId";
                DRow[6].Value = "xItemName";
                DRow[7].Value = "xQuant";
                DRow[8].Value = "xV1";
                DRow[9].Value = "xV2";
                DRow[10].Value = "xComp";

                // GetListCurPhase filters by the current phase without a phase argument, so the
                // phase is taken from state outside this method.
                List<CQBClasses.StQuant> OQs = StQuants.GetListCurPhase();
                {
                    for (int j = 0; j < OQs.Count; j++)
                    {
                        Jj = Jj + 1;

                        var Row = xWS.Rows[Jj];

                        // Column 0 has the xPhaseID header, but the first value written to each
                        // row goes into column 1.
                        Row[1].Value = OQs[j].xWFID9;
                        // The name is looked up from the WorkFronts cache loaded above, next to
                        // the raw xWFID9 in column 1.
                        Row[2].Value = WorkFronts.xGetNameFromID(OQs[j].xWFID9);
                        Row[3].Value = OQs[j].xStId9;
                        // Structures.GetNameByID reads the cache filled by DownLoadByAln at the
                        // top of this method.
                        Row[4].Value = Structures.GetNameByID(OQs[j].xStId9);
                        Row[5].Value = OQs[j].xItemId9Or12;
                        // The item ID is resolved through Resources.xGetNameFromID, which is why
                        // Resources.DownLoad is among the calls at the top.
                        Row[6].Value = Resources.xGetNameFromID(OQs[j].xItemId9Or12);
                        Row[7].Value = OQs[j].xQuant;
                        Row[8].Value = OQs[j].xV1;
                        Row[9].Value = OQs[j].xV2;
                        // xComp goes to column 10, the last header column written above.
                        Row[10].Value = OQs[j].xComp;
                    }
                }

            }
            catch
            {
            }
            finally
            {
                // The finally block always runs, whether the loop finished or an exception was
                // swallowed by the empty catch.
                SPSCDataViewer.Document.EndUpdate();
            }
        }
    }
}
