/*
 * Backs up and restores database tables one at a time, picking the table by an exact,
 * case-sensitive name. Each download method runs an if/else chain on that name, calls the matching
 * loader's download on the given SqlConnection, reads the rows back through that loader's getter
 * into one list field of a backup container, and adds a "name : count" node to a log TreeView.
 * Each restore chain hands the same field back to a loader's AddRange or upload call, so a restore
 * relies on an earlier download of that name into the same container. All methods catch every
 * exception, and an unmatched name usually shows a message box.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;

namespace DaldaDex
{
    /// <summary>
    /// Holds only static methods and no fields of its own. All backed-up rows live in the container
    /// objects the caller passes in, so the caller keeps a container between the download and the
    /// restore of a table. Download and restore chains are paired by table name: a name handled in
    /// a download method reaches a branch in the matching restore method that reads the same
    /// container field. A name added to one chain but not the other either produces no data to
    /// restore or reaches the restore method's not-found message box.
    /// </summary>
    public class DB_BUSel
    {
        /// <summary>
        /// Resets the tree to five top-level nodes with the TreeNodeCollection.Add(key, text)
        /// overload, so each node carries a string key beside its label and can later be fetched
        /// with Nodes[key] or Find. Clearing first means repeated calls rebuild the same five nodes
        /// instead of appending duplicates. Nothing is returned and every exception is swallowed,
        /// so the caller cannot tell a complete rebuild from a partial one.
        /// </summary>
        public static void xPopTV(TreeView TVBURoles)
        {
            // If Clear or any Add throws, the catch leaves whatever nodes were added before the
            // failure, for example only the first two roots if the third Add fails.
            try
            {
                // Clear removes every root together with all nodes under it, so any child nodes a
                // caller hung under these roots earlier are lost on each call.
                TVBURoles.Nodes.Clear();
                // Nodes are shown in the order they are added, not in key order, unless the
                // TreeView's Sorted property is set, which orders by label instead: key "999" is
                // shown first and "301104" last.
                TVBURoles.Nodes.Add("999", "CQMaster");
                TVBURoles.Nodes.Add("101", "Project Data");
                TVBURoles.Nodes.Add("201", "MobApp Data");
                TVBURoles.Nodes.Add("401", "MyBook Data");
                // Keys are plain strings, so nothing checks their length or value; this key has
                // six characters while the other four have three.
                TVBURoles.Nodes.Add("301104", "Drawing Data");
            }
            catch { }
        }

        #region CQMater Data Download
        /// <summary>
        /// Downloads one CQMaster table named by xTBName into the matching list field of
        /// xBUCQMasterData and logs its row count. Six names are recognised; in each branch the
        /// loader's DownLoad runs on DBCQMasterConn before its xGetList is read, and three of the
        /// loaders also get false as a second argument. Example: for "PTM_MyBookUser" with a getter
        /// returning 42 rows, xLstUsers is set and the log node reads "PTM_MyBookUser : 42". The
        /// return value is true unless an exception is caught.
        /// </summary>
        public static bool xBackUpCQMasterData(SqlConnection DBCQMasterConn, BackUpDataCQMaster xBUCQMasterData, string xTBName, TreeView TVLog)
        {
            // The whole chain sits in one try, so any exception from a loader, a getter or the log
            // TreeView becomes a false return instead of reaching the caller.
            try
            {
                // String == compares ordinally and case-sensitively, so "ptm_mybookuser" matches
                // nothing and falls to the error box; a null name also matches nothing and the
                // message then ends after "Table ". Inside each branch the log node is added last,
                // so a table whose download or getter threw gets no log line. If a getter returns
                // null, the field is already set to null when Count throws, and the method returns
                // false.
                if (xTBName == 
                    "PTM_MyBookProject") { MBProjects.DownLoad(DBCQMasterConn); xBUCQMasterData.xLstProjects = MBProjects.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUCQMasterData.xLstProjects.Count.ToString()); }
                else if (xTBName == "PTM_MyBookUser") { MyBookUsers.DownLoad(DBCQMasterConn); xBUCQMasterData.xLstUsers = MyBookUsers.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUCQMasterData.xLstUsers.Count.ToString()); }
                else if (xTBName == "PTM_MyBookPrjUser") { PrjUsers.DownLoad(DBCQMasterConn); xBUCQMasterData.xLstPrjUsers = PrjUsers.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUCQMasterData.xLstPrjUsers.Count.ToString()); }
                else if (xTBName == "PTM_MyBookAssignRole") { AssignPrjRoles.DownLoad(DBCQMasterConn, false); xBUCQMasterData.xLstAssignRoles = AssignPrjRoles.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUCQMasterData.xLstAssignRoles.Count.ToString()); }
                else if (xTBName == "PTM_MyBookAssignMBRole") { AssignMBRoles.DownLoad(DBCQMasterConn, false); xBUCQMasterData.xLstAssignMBRoles = AssignMBRoles.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUCQMasterData.xLstAssignMBRoles.Count.ToString()); }
                else if (xTBName == "PTM_MyBookRoleRight") { DBRoleRights.DownLoad(DBCQMasterConn, false); xBUCQMasterData.xLstRoleRights = DBRoleRights.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUCQMasterData.xLstRoleRights.Count.ToString()); }
                else { MessageBox.Show("Error : Downloading Table " + xTBName); }
                // Reached after a matched table and also after the unmatched-name message box, so
                // true means only that nothing threw, not that a table was downloaded. A caller
                // has to look at the log or the field to tell the two cases apart.
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Writes one table from xBUCQMasterData back through DBCQMasterConn by handing the list
        /// field that xBackUpCQMasterData filled for the same name to a loader's AddRange. It
        /// returns nothing and swallows exceptions, so a failed write is silent; only an unmatched
        /// name is reported, with a "&lt;name&gt; Not Found" box. The six names are the same ones
        /// xBackUpCQMasterData accepts, and each branch reads the field its download counterpart
        /// set. A name should therefore be downloaded into this container before it is restored.
        /// </summary>
        public static void xRestoreMBData(SqlConnection DBCQMasterConn, BackUpDataCQMaster xBUCQMasterData, string xTBName)
        {
            // Catching everything here means an exception for one table does not stop a caller
            // that restores several tables with separate calls, but nothing records which table
            // failed.
            try
            {
                // Each branch passes only the connection and the stored list. What happens to rows
                // already in the target table is decided inside the loader, not here, and a field
                // whose table was never downloaded into this container is passed as it stands.
                if (xTBName == "PTM_MyBookProject") MBProjects.AddRange(DBCQMasterConn, xBUCQMasterData.xLstProjects);
                else if (xTBName == "PTM_MyBookUser") Users.AddRange(DBCQMasterConn, xBUCQMasterData.xLstUsers);
                else if (xTBName == "PTM_MyBookPrjUser") PrjUsers.AddRange(DBCQMasterConn, xBUCQMasterData.xLstPrjUsers);
                else if (xTBName == "PTM_MyBookAssignRole") AssignPrjRoles.AddRange(DBCQMasterConn, xBUCQMasterData.xLstAssignRoles);
                else if (xTBName == "PTM_MyBookAssignMBRole") AssignMBRoles.AddRange(DBCQMasterConn, xBUCQMasterData.xLstAssignMBRoles);
                else if (xTBName == "PTM_MyBookRoleRight") DBRoleRights.AddRange(DBCQMasterConn, xBUCQMasterData.xLstRoleRights);
                else { MessageBox.Show(xTBName + " Not Found"); }
            }
            catch { }
        }
        #endregion

        #region Download Project Data
        /// <summary>
        /// Downloads one project-database table named by xTBName into the matching field of xBUData
        /// and logs "name : count". The parameter is passed by ref, but only fields of the object
        /// are assigned, so the caller's variable keeps referring to the same object. Unlike the
        /// CQMaster and MyBook variants there is no return value, so a failure shows only as a
        /// missing log node. Getter and field names vary by branch (xGetList, xGetListAll, GetList,
        /// GetListAll; PTM_PrjLocation fills xLstStockYard, PTM_PrjProcLBD fills xLstRPLBD), so a
        /// new table has to use the field its restore branch reads.
        /// </summary>
        public static void DLTBPrjData(SqlConnection dbConn, ref BackUpData xBUData, string xTBName, TreeView TVLog)
        {
            // Branches with an empty body, such as PTM_PrjItem or the PTM_MRNRes group, are
            // recognised but skipped, with no download, no log node and no error box.
            // MultiTasks.DL_All serves both PTM_PrjTaskPlanning and PTM_PrjTask1, which differ
            // only in getter (xGetListPlan or xGetListDPR) and target field. Each LT loader except
            // LTClientDetails serves two names: DownLoadAll with xGetList for the base name, and
            // DownLoadDetailsAll with xGetListDetails for the name ending in Detail. An unmatched
            // name shows the error box, and the catch hides every other failure.
            try
            {
                // Some branches filter by gCur.WFID3 (PTM_PrjWFCH1, PTM_PrjStructure1,
                // PTM_PrjBaseCH1), so their backups depend on the current selection at call time.
                // The PTM_PrjMonthlyPlanning1 branch loads CalenderDays and Resources before
                // MoPlanWSs in the same call. The PTM_PrjItemMajorMinor branch copies the loader's
                // items into a new List, so later changes to that loader's list are not reflected
                // in the stored list. The PTM_PrjDCDef2 branch logs two nodes, the second with the
                // suffix "2". PTM_ResTransfer1 takes its list straight from the DL_All return
                // value rather than from a separate getter.
                if (xTBName == "PTM_PrjPhase") { Phases.DownLoad(dbConn); xBUData.xLstPhase = Phases.xGetListAll(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstPhase.Count.ToString()); }
                else if (xTBName == "PTM_PrjPhaseDetail") { PhaseDetails.DownLoad(dbConn); xBUData.xLstPhaseDetail = PhaseDetails.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstPhaseDetail.Count.ToString()); }

                else if (xTBName == "PTM_PrjItem") { } 
                else if (xTBName == "PTM_PrjWorkFront1") { WorkFronts.DownLoadAllAln(dbConn); xBUData.xLstWorkFront = WorkFronts.xGetListAll(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstWorkFront.Count.ToString()); }
                else if (xTBName == "PTM_PrjWFItem1") { WFItems.DownLoad(dbConn); xBUData.xLstWFItem = WFItems.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstWFItem.Count.ToString()); }
                else if (xTBName == "PTM_PrjWFItemQty") { WFItemQtys.DownLoad(dbConn); xBUData.xLstWFItemQty = WFItemQtys.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstWFItemQty.Count.ToString()); }
                else if (xTBName == "PTM_PrjWFCH1") { WFCHs.DownLoad(dbConn); xBUData.xLstWFCH = WFCHs.xGetListByAln(gCur.WFID3); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstWFCH.Count.ToString()); }
                else if (xTBName == "PTM_PrjUnit") { Units.DownLoad(dbConn); xBUData.xLstUnit = Units.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstUnit.Count.ToString()); }
                else if (xTBName == "PTM_PrjSS") { SSs.DownLoad(dbConn); xBUData.xLstSS = SSs.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstSS.Count.ToString()); }
                else if (xTBName == "PTM_PrjHoliday") { Holidays.DownLoad(dbConn); xBUData.xLstHoliday = Holidays.GetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstHoliday.Count.ToString()); }
                else if (xTBName == "PTM_PrjShift") { Shifts.DownLoad(dbConn); xBUData.xLstShift = Shifts.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstShift.Count.ToString()); }
                else if (xTBName == "PTM_PrjIDC") { PrjIDCs.DownLoad(dbConn); xBUData.xLstPrjIDC = PrjIDCs.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstPrjIDC.Count.ToString()); }
                else if (xTBName == "PTM_PrjIDCMonthly") { PrjIDCMonthlys.DownLoadAll(dbConn); xBUData.xLstPrjIDCMonthly = PrjIDCMonthlys.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstPrjIDCMonthly.Count.ToString()); }
                else if (xTBName == "PTM_PrjSelList") { SelLists.DownLoad(dbConn); xBUData.xLstSelList = SelLists.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstSelList.Count.ToString()); }
                else if (xTBName == "PTM_PlannerLogIns") { }

                else if (xTBName == "PTM_PrjSTType") { STTypes.DownLoad(dbConn); xBUData.xLstSTType = STTypes.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstSTType.Count.ToString()); }
                else if (xTBName == "PTM_PrjStrWF1") { STWFs.DownLoad(dbConn); xBUData.xLstStrWF = STWFs.xGetListByAln(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstStrWF.Count.ToString()); }
                else if (xTBName == "PTM_PrjStructure1") { Structures.DownLoadByAln(dbConn); xBUData.xLstStructure = Structures.GetList(gCur.WFID3); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstStructure.Count.ToString()); }
                else if (xTBName == "PTM_PrjBaseCH1") { BaseCHS.DownLoadAll(dbConn); xBUData.xLstBaseCH = BaseCHS.xGetList(gCur.WFID3); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstBaseCH.Count.ToString()); }
                else if (xTBName == "PTM_PrjCalenderDay") { CalenderDays.DownLoad(dbConn); xBUData.xLstCalenderDay = CalenderDays.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstCalenderDay.Count.ToString()); }
                else if (xTBName == "PTM_PrjKM1") { KMs.DownLoadAll(dbConn); xBUData.xLstKM = KMs.xGetListAll(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstKM.Count.ToString()); }
                else if (xTBName == "PTM_PrjProperty") { ProjectPropertys.DownLoad(dbConn); xBUData.xLstProjectProperty = ProjectPropertys.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstProjectProperty.Count.ToString()); }
                else if (xTBName == "PTM_PrjDateRange") { DateRanges.DownLoad(dbConn); xBUData.xLstDateRange = DateRanges.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstDateRange.Count.ToString()); }
                else if (xTBName == "PTM_PrjBreakCH") { BreakCHs.DownLoad(dbConn); xBUData.xLstBreakCH = BreakCHs.GetListAll(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstBreakCH.Count.ToString()); }
                else if (xTBName == "PTM_PrjActiveStretch") { ActiveStretchs.DownLoad(dbConn); xBUData.xActiveStretchs = ActiveStretchs.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xActiveStretchs.Count.ToString()); }

                else if (xTBName == "PTM_PrjResource") { Resources.DownLoad(dbConn); xBUData.xLstResource = Resources.xGetListAll(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstResource.Count.ToString()); }
                else if (xTBName == "PTM_PrjResComposition") { ResCompositions.DownLoad(dbConn); xBUData.xLstResComposition = ResCompositions.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstResComposition.Count.ToString()); }
                else if (xTBName == "PTM_PrjCompByRange") { CompByRanges.DownLoad(dbConn); xBUData.xLstCompByRange = CompByRanges.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstCompByRange.Count.ToString()); }
                else if (xTBName == "PTM_PrjResRate") { ResRates.DownLoad(dbConn); xBUData.xLstResRate = ResRates.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstResRate.Count.ToString()); }
                else if (xTBName == "PTM_PrjResTransporter") { ResTransporters.DownLoad(dbConn); xBUData.xLstResTransporter = ResTransporters.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstResTransporter.Count.ToString()); }
                else if (xTBName == "PTM_PrjProcessor") { Processors.DownLoad(dbConn); xBUData.xLstProcessor = Processors.xGetListAll(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstProcessor.Count.ToString()); }
                else if (xTBName == "PTM_PrjLocation") { Locations.DownLoad(dbConn); xBUData.xLstStockYard = Locations.xGetListAll(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstStockYard.Count.ToString()); }
                else if (xTBName == "PTM_PrjSYRes") { SYRess.DownLoad(dbConn); xBUData.xLstSYRes = SYRess.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstSYRes.Count.ToString()); }

                else if (xTBName == "PTM_PrjProcLBD") { ProcLBDs.DownLoad(dbConn); xBUData.xLstRPLBD = ProcLBDs.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstRPLBD.Count.ToString()); }
                else if (xTBName == "PTM_PrjResProcessor") { ResProcessors.DownLoad(dbConn); xBUData.xLstResProc = ResProcessors.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstResProc.Count.ToString()); }
                else if (xTBName == "PTM_PrjResQtyMo") { ResQtyMos.DownLoad(dbConn); xBUData.xLstResQtyMo = ResQtyMos.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstResQtyMo.Count.ToString()); }

                else if (xTBName == "PTM_PrjQtByLBD") { QtByLBDs.DL_All(dbConn); xBUData.xLstQtByLBD = QtByLBDs.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstQtByLBD.Count.ToString()); }
                else if (xTBName == "PTM_PrjItemQuantity1") { ItemQuantitys.DL_All(dbConn); xBUData.xLstItemQuantity = ItemQuantitys.xGetList_AllPh(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstItemQuantity.Count.ToString()); }
                else if (xTBName == "PTM_PrjItemRate") { ItemRates.DownLoad(dbConn); xBUData.xLstItemRate = ItemRates.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstItemRate.Count.ToString()); }
                else if (xTBName == "PTM_PrjStQuant1") { StQuants.DownLoad(dbConn); xBUData.xLstStQuant = StQuants.GetListAll(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstStQuant.Count.ToString()); }

                else if (xTBName == "PTM_PrjSTDefaultLink") { STDefaultLinks.DownLoad(dbConn); xBUData.xLstSTDefaultLink = STDefaultLinks.GetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstSTDefaultLink.Count.ToString()); }
                else if (xTBName == "PTM_PrjSTParam") { STParams.DownLoad(dbConn); xBUData.xLstSTParam = STParams.GetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstSTParam.Count.ToString()); }
                else if (xTBName == "PTM_PrjSTItemDef") { STItemDefs.DownLoad(dbConn); xBUData.xLstSTItemDef = STItemDefs.GetListAll(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstSTItemDef.Count.ToString()); }
                else if (xTBName == "PTM_PrjSTParamEqDef") { STParamEqDefs.DownLoad(dbConn); xBUData.xLstSTParamEqDef = STParamEqDefs.GetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstSTParamEqDef.Count.ToString()); }
                else if (xTBName == "PTM_PrjStFD") { StFDs.DownLoad(dbConn); xBUData.xLstStFD = StFDs.GetListAll(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstStFD.Count.ToString()); }
                else if (xTBName == "PTM_PrjSTLookUpDef") { STLookUpDefs.DownLoad(dbConn); xBUData.xLstSTLookUpDef = STLookUpDefs.GetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstSTLookUpDef.Count.ToString()); }
                else if (xTBName == "PTM_PrjSTPreProcDef") { STPreProcDefs.DownLoad(dbConn); xBUData.xLstSTPreProcDef = STPreProcDefs.GetListAll(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstSTPreProcDef.Count.ToString()); }
                else if (xTBName == "PTM_PrjSTData") { STDatas.DownLoad(dbConn); xBUData.xLstSTData = STDatas.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstSTData.Count.ToString()); }

                else if (xTBName == "PTM_PrjTaskPlanning") { MultiTasks.DL_All(dbConn); xBUData.xLstMultiTaskPlan = MultiTasks.xGetListPlan(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstMultiTaskPlan.Count.ToString()); }
                else if (xTBName == "PTM_PrjLinkTask") { }

                else if (xTBName == "PTM_PrjMonthlyPlanning1") { CalenderDays.DownLoad(dbConn); Resources.DownLoad(dbConn); MoPlanWSs.DownLoad(dbConn); xBUData.xMoPlanWSs = MoPlanWSs.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xMoPlanWSs.Count.ToString()); }
                else if (xTBName == "PTM_PrjTask1") { MultiTasks.DL_All(dbConn); xBUData.xLstMultiTaskDPR = MultiTasks.xGetListDPR(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstMultiTaskDPR.Count.ToString()); }
                else if (xTBName == "PTM_PrjWorkComplete1") { WorkCompletes.DownLoadAll(dbConn); xBUData.xLstWorkComplete = WorkCompletes.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstWorkComplete.Count.ToString()); }

                else if (xTBName == "PTM_PrjAnnoContentSetup") { AnnoContentSetups.DownLoad(dbConn); xBUData.xLstAnnConSetup = AnnoContentSetups.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstAnnConSetup.Count.ToString()); }
                else if (xTBName == "PTM_PrjAnnoSetup") { AnnoSetups.DownLoad(dbConn); xBUData.xLstAnnoSetup = AnnoSetups.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstAnnoSetup.Count.ToString()); }
                else if (xTBName == "PTM_PrjLineProp") { LineProps.DownLoad(dbConn); xBUData.xLstLineProp = LineProps.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLineProp.Count.ToString()); }
                else if (xTBName == "PTM_PrjDwgSetup") { DwgSetups.DownLoad(dbConn); xBUData.xLstDwgSetup = DwgSetups.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstDwgSetup.Count.ToString()); }
                else if (xTBName == "PTM_PrjItemMajorMinor") { ItemMajorMinors.DownLoad(dbConn); List<ItemMajorMinor> iCHNek = new List<ItemMajorMinor>(); iCHNek.AddRange(ItemMajorMinors.xGetList()); xBUData.xLstItemMajorMinor = iCHNek; TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstItemMajorMinor.Count.ToString()); }
                else if (xTBName == "PTM_PrjStripChartSetting") { StripChartSettings.DownLoad(dbConn); xBUData.xLstStripChartSetting = StripChartSettings.GetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstStripChartSetting.Count.ToString()); }
                else if (xTBName == "PTM_SendEMailReq") { SendEMailReqs.DownLoad(dbConn); xBUData.xLstSendEMailReq = SendEMailReqs.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstSendEMailReq.Count.ToString()); }

                else if (xTBName == "PTM_PrjBarChartDef1") { BarChartDefs.DownLoad(dbConn); xBUData.xLstBarChartDef = BarChartDefs.GetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstBarChartDef.Count.ToString()); }
                else if (xTBName == "PTM_PrjBarChartDefDtl") { BarChartDefDtls.DownLoad(dbConn); xBUData.xLstBarChartDefDtl = BarChartDefDtls.GetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstBarChartDefDtl.Count.ToString()); }

                else if (xTBName == "PTM_RTFormDef36") { RTFormDef36s.DownLoad(dbConn); xBUData.xLstResTraForm = RTFormDef36s.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstResTraForm.Count.ToString()); }
                else if (xTBName == "PTM_RTFormDef912") { RTFormDef912s.DownLoad(dbConn); xBUData.xLstRTFormDef = RTFormDef912s.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstRTFormDef.Count.ToString()); }
                else if (xTBName == "PTM_RTRepDef1") { RTRepDef1s.DownLoad(dbConn); xBUData.xLstRTRepDef1 = RTRepDef1s.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstRTRepDef1.Count.ToString()); }

                else if (xTBName == "PTM_PrjRFIStatus") { RFIStatuss.DownLoad(dbConn); xBUData.xLstRFIStatus = RFIStatuss.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstRFIStatus.Count.ToString()); }
                else if (
                       xTBName == "PTM_MRNRes"
                    || xTBName == "PTM_PrjKX3DBuildDef"
                    || xTBName == "PTM_PrjFileReadFormat"
                    || xTBName == "PTM_PrjFileReadFormatMap"
                    || xTBName == "PTM_PrjRepScheduleG"
                    ) { }

                else if (xTBName == "PTM_PrjReportDef") { ReportDefs.DownLoad(dbConn); xBUData.xLstReportDef = ReportDefs.GetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstReportDef.Count.ToString()); }
                else if (xTBName == "PTM_PrjRepDefCustom") { RepDefCustoms.DownLoad(dbConn); xBUData.xLstRepDefCustom = RepDefCustoms.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstRepDefCustom.Count.ToString()); }
                else if (xTBName == "PTM_PrjRepSchGH") { }

                else if (xTBName == "PTM_PrjSGItemMinor") { SGItemMajors.DownLoad(dbConn); xBUData.xSGItemMajors = SGItemMajors.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xSGItemMajors.Count.ToString()); }
                else if (xTBName == "PTM_PrjRepSchGMonthly") { }
                else if (xTBName == "PTM_PrjMoIPC") { MoIPCs.DownLoad(dbConn); xBUData.xMoIPCs = MoIPCs.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xMoIPCs.Count.ToString()); }
                else if (xTBName == "PTM_PrjRepCustDef") { RepCustDefs.DownLoad(dbConn); xBUData.xRepCustDefs = RepCustDefs.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xRepCustDefs.Count.ToString()); }
                else if (xTBName == "PTM_PrjParamDate") { ParamDates.DownLoad(dbConn); xBUData.xLstParamDate = ParamDates.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstParamDate.Count.ToString()); }

                else if (xTBName == "PTM_ResTransfer1") { List<ResTransfer> iLst1 = ResTransfers.DL_All(dbConn); xBUData.xLstResTransfer = iLst1; TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstResTransfer.Count.ToString()); }
                else if (
                       xTBName == "PTM_MRNTransfer"
                    || xTBName == "PTM_MRNCon"
                    || xTBName == "PTM_InternalTransfer"
                    ) { }

                else if (xTBName == "PTM_ResStock") { ResStocks.DownLoad(dbConn); xBUData.xLstResStock = ResStocks.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstResStock.Count.ToString()); }
                else if (xTBName == "PTM_ResStockFormDef") { ResStockFormDefs.Download(dbConn); xBUData.xLstResStockFormDef = ResStockFormDefs.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstResStockFormDef.Count.ToString()); }

                else if (xTBName == "PTM_ProcProcAssign") { ProcProcAssigns.DownLoad(dbConn); xBUData.xLstProcProcAssign = ProcProcAssigns.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstProcProcAssign.Count.ToString()); }

                else if (xTBName == "PTM_PrjDCDef2") { RDCDefs.DownLoad(dbConn); xBUData.xLstDCDef2 = RDCDefs.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstDCDef2.Count.ToString()); LabTestDefs.DownLoad(dbConn); xBUData.xLstLabTestDef = LabTestDefs.xGetList(); TVLog.Nodes.Add(xTBName + "2 : " + xBUData.xLstLabTestDef.Count.ToString()); }
                else if (xTBName == "PTM_PrjDCData1") { }

                else if (xTBName == "PTM_LabAIVFinal") { LTAIVFinals.DownLoadAll(dbConn); xBUData.xLstLabAIVFinal = LTAIVFinals.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabAIVFinal.Count.ToString()); }
                else if (xTBName == "PTM_LabAIVFinalDetail") { LTAIVFinals.DownLoadDetailsAll(dbConn); xBUData.xLstLabAIVFinalDetail = LTAIVFinals.xGetListDetails(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabAIVFinalDetail.Count.ToString()); }
                else if (xTBName == "PTM_LabComFElongation") { LTFIEIFinals.DownLoadAll(dbConn); xBUData.xLstLabComFElongation = LTFIEIFinals.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabComFElongation.Count.ToString()); }
                else if (xTBName == "PTM_LabComFElongationDetail") { LTFIEIFinals.DownLoadDetailsAll(dbConn); xBUData.xLstLabComFElongationDetail = LTFIEIFinals.xGetListDetails(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabComFElongationDetail.Count.ToString()); }
                else if (xTBName == "PTM_LabComStrengthCC") { LTComConcretestrengths.DownLoadAll(dbConn); xBUData.xLstLabComStrengthCC = LTComConcretestrengths.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabComStrengthCC.Count.ToString()); }
                else if (xTBName == "PTM_LabComStrengthCCDetail") { LTComConcretestrengths.DownLoadDetailsAll(dbConn); xBUData.xLstLabComStrengthCCDetail = LTComConcretestrengths.xGetListDetails(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabComStrengthCCDetail.Count.ToString()); }
                else if (xTBName == "PTM_LabConcreteDelivery") { LTConcreteDeliverys.DownLoadAll(dbConn); xBUData.xLstLabConcreteDelivery = LTConcreteDeliverys.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabConcreteDelivery.Count.ToString()); }
                else if (xTBName == "PTM_LabConcreteDeliveryDetail") { LTConcreteDeliverys.DownLoadDetailsAll(dbConn); xBUData.xLstLabConcreteDeliveryDetail = LTConcreteDeliverys.xGetListDetails(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabConcreteDeliveryDetail.Count.ToString()); }
                else if (xTBName == "PTM_LabCubeTest") { LTCubes.DownLoadAll(dbConn); xBUData.xLstLabCubeTest = LTCubes.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabCubeTest.Count.ToString()); }
                else if (xTBName == "PTM_LabCubeTestDetail") { LTCubes.DownLoadDetailsAll(dbConn); xBUData.xLstLabCubeTestDetail = LTCubes.xGetListDetails(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabCubeTestDetail.Count.ToString()); }
                else if (xTBName == "PTM_LabFDT") { LTFDTs.DownLoadAll(dbConn); xBUData.xLstLabFDT = LTFDTs.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabFDT.Count.ToString()); }
                else if (xTBName == "PTM_LabFDTDetail") { LTFDTs.DownLoadDetailsAll(dbConn); xBUData.xLstLabFDTDetail = LTFDTs.xGetListDetails(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabFDTDetail.Count.ToString()); }
                else if (xTBName == "PTM_LabFlexuralBeam") { LTFlexuralBeams.DownLoadAll(dbConn); xBUData.xLstLabFlexuralBeam = LTFlexuralBeams.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabFlexuralBeam.Count.ToString()); }
                else if (xTBName == "PTM_LabFlexuralBeamDetail") { LTFlexuralBeams.DownLoadDetailsAll(dbConn); xBUData.xLstLabFlexuralBeamDetail = LTFlexuralBeams.xGetListDetails(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabFlexuralBeamDetail.Count.ToString()); }
                else if (xTBName == "PTM_LabFSIFinal") { LTFSIFinals.DownLoadAll(dbConn); xBUData.xLstLabFSIFinal = LTFSIFinals.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabFSIFinal.Count.ToString()); }
                else if (xTBName == "PTM_LabFSIFinalDetail") { LTFSIFinals.DownLoadDetailsAll(dbConn); xBUData.xLstLabFSIFinalDetail = LTFSIFinals.xGetListDetails(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabFSIFinalDetail.Count.ToString()); }
                else if (xTBName == "PTM_LabGSAFinal") { LTGSAFinals.DownLoadAll(dbConn); xBUData.xLstLabGSAFinal = LTGSAFinals.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabGSAFinal.Count.ToString()); }
                else if (xTBName == "PTM_LabGSAFinalDetail") { LTGSAFinals.DownLoadDetailsAll(dbConn); xBUData.xLstLabGSAFinalDetail = LTGSAFinals.xGetListDetails(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabGSAFinalDetail.Count.ToString()); }
                else if (xTBName == "PTM_LabLLCFinal") { LTLLCFinals.DownLoadAll(dbConn); xBUData.xLstLabLLCFinal = LTLLCFinals.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabLLCFinal.Count.ToString()); }
                else if (xTBName == "PTM_LabLLCFinalDetail") { LTLLCFinals.DownLoadDetailsAll(dbConn); xBUData.xLstLabLLCFinalDetail = LTLLCFinals.xGetListDetails(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabLLCFinalDetail.Count.ToString()); }
                else if (xTBName == "PTM_LabMDDFinal") { LTMDDFinals.DownLoadAll(dbConn); xBUData.xLstLabMDDFinal = LTMDDFinals.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabMDDFinal.Count.ToString()); }
                else if (xTBName == "PTM_LabMDDFinalDetail") { LTMDDFinals.DownLoadDetailsAll(dbConn); xBUData.xLstLabMDDFinalDetail = LTMDDFinals.xGetListDetails(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabMDDFinalDetail.Count.ToString()); }
                else if (xTBName == "PTM_LabSandGradetion") { LTSandGradations.DownLoadAll(dbConn); xBUData.xLstLabSandGradetion = LTSandGradations.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabSandGradetion.Count.ToString()); }
                else if (xTBName == "PTM_LabSandGradetionDetail") { LTSandGradations.DownLoadDetailsAll(dbConn); xBUData.xLstLabSandGradetionDetail = LTSandGradations.xGetListDetails(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabSandGradetionDetail.Count.ToString()); }
                else if (xTBName == "PTM_LabSieveAna") { LTSieveAnlysiss.DownLoadAll(dbConn); xBUData.xLstLabSieveAna = LTSieveAnlysiss.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabSieveAna.Count.ToString()); }
                else if (xTBName == "PTM_LabSieveAnaDetail") { LTSieveAnlysiss.DownLoadDetailsAll(dbConn); xBUData.xLstLabSieveAnaDetail = LTSieveAnlysiss.xGetListDetails(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabSieveAnaDetail.Count.ToString()); }
                else if (xTBName == "PTM_LabSoundnessofCement") { LTSoundnessofCements.DownLoadAll(dbConn); xBUData.xLstLabSoundnessofCement = LTSoundnessofCements.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabSoundnessofCement.Count.ToString()); }
                else if (xTBName == "PTM_LabSoundnessofCementDetail") { LTSoundnessofCements.DownLoadDetailsAll(dbConn); xBUData.xLstLabSoundnessofCementDetail = LTSoundnessofCements.xGetListDetails(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabSoundnessofCementDetail.Count.ToString()); }
                else if (xTBName == "PTM_LabSpGWAforCAgg") { LTAggBasketMethods.DownLoadAll(dbConn); xBUData.xLstLabSpGWAforCAgg = LTAggBasketMethods.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabSpGWAforCAgg.Count.ToString()); }
                else if (xTBName == "PTM_LabSpGWAforCAggDetail") { LTAggBasketMethods.DownLoadDetailsAll(dbConn); xBUData.xLstLabSpGWAforCAggDetail = LTAggBasketMethods.xGetListDetails(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabSpGWAforCAggDetail.Count.ToString()); }
                else if (xTBName == "PTM_LabSpGWAforCAggByPicometr") { LTAggPyconometers.DownLoadAll(dbConn); xBUData.xLstLabSpGWAforCAggByPicometr = LTAggPyconometers.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabSpGWAforCAggByPicometr.Count.ToString()); }
                else if (xTBName == "PTM_LabSpGWAforCAggByPicometrDetail") { LTAggPyconometers.DownLoadDetailsAll(dbConn); xBUData.xLstLabSpGWAforCAggByPicometrDetail = LTAggPyconometers.xGetListDetails(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabSpGWAforCAggByPicometrDetail.Count.ToString()); }
                else if (xTBName == "PTM_LabClientDetails") { LTClientDetails.DownLoad(dbConn); xBUData.xLstClientDtls = LTClientDetails.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstClientDtls.Count.ToString()); }

                else if (xTBName == "PTM_SAPCQPK") { }

                else if (xTBName == "PTM_PrjCHNE") { ChNEs.DownLoadAll(dbConn); xBUData.xLstCHNEs = ChNEs.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstCHNEs.Count.ToString()); }
                else if (xTBName == "PTM_PrjFieldBook") { FieldBooks.DownLoad(dbConn); xBUData.xLstFieldBook = FieldBooks.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstFieldBook.Count.ToString()); }
                else if (xTBName == "PTM_SAPMchLogWBS") { }
                else { MessageBox.Show("Error : Downloading Table " + xTBName); }
            }
            catch { }
        }
        #endregion

        #region Down Downloading MoApp 
        /// <summary>
        /// Downloads one of two MoApp tables into xBUData, which is the same BackUpData type the
        /// project download fills, and logs its count. There is no final else, so an unmatched name
        /// does nothing at all: no message box, no log node and no exception, unlike the other
        /// download methods. As in DLTBPrjData, the ref parameter is never reassigned, so only the
        /// object's fields change.
        /// </summary>
        public static void DLTBMoAppData(SqlConnection DBConn, ref BackUpData xBUData, string xTBName, TreeView TVLog)
        {
            // Exceptions are swallowed and nothing is returned, so the log TreeView is the only
            // sign that a table was read. A node appears only after both the download and the
            // field assignment have succeeded.
            try
            {
                // MoApp_DLImages is read through GetList while MoApp_UserForms uses xGetList; in
                // each branch the getter runs only after its own DownLoad.
                if (xTBName == "PTM_MoApp_DLImage") { MoApp_DLImages.DownLoad(DBConn); xBUData.xLstMoAppDLImage = MoApp_DLImages.GetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstMoAppDLImage.Count.ToString()); }
                else if (xTBName == "PTM_MoApp_UserForm") { MoApp_UserForms.DownLoad(DBConn); xBUData.xLstUserForm = MoApp_UserForms.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstUserForm.Count.ToString()); }
            }
            catch { }
        }
        #endregion

        #region Down Loading MyBook 
        /// <summary>
        /// Downloads one MyBook-database table into xBUMBData and logs its count, returning false
        /// only when an exception is caught. It uses the same MBProjects and MyBookUsers loaders as
        /// xBackUpCQMasterData, but with DBMBConn, and for users it calls DL_MB rather than
        /// DownLoad before the same xGetList. The resource branch calls DownLoadGrp with "-" and
        /// true, passed through unchanged. Example: "PTM_MyBookUnit" with five rows from the getter
        /// sets xLstUnit and logs "PTM_MyBookUnit : 5".
        /// </summary>
        public static bool DLTBMBData(SqlConnection DBMBConn, BackUpDataMB xBUMBData, string xTBName, TreeView TVLog)
        {
            // Any exception in a loader, a getter or TVLog.Nodes.Add lands in the catch and
            // becomes false, and the field may already have been assigned by then.
            try
            {
                // The eight meeting and assignment names, PTM_MyBookPlannerLogIns,
                // PTM_MyBookRelDate and PTM_MyBookPrjReCon fall into empty branches further down.
                // These eleven are accepted without any download, log node or message, and only an
                // unlisted name reaches the error box.
                if (xTBName == "PTM_MyBookComposition") { MyBookCompositions.DownLoadAll(DBMBConn); xBUMBData.xLstResComposition = MyBookCompositions.xGetListAll(); TVLog.Nodes.Add(xTBName + " : " + xBUMBData.xLstResComposition.Count.ToString()); }
                else if (xTBName == "PTM_MyBookIDC") { MyBookIDCs.DownLoad(DBMBConn); xBUMBData.xLstIDC = MyBookIDCs.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUMBData.xLstIDC.Count.ToString()); }
                else if (xTBName == "PTM_MyBookProcessor") { MyBookProcessors.DownLoad(DBMBConn); xBUMBData.xLstProcessor = MyBookProcessors.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUMBData.xLstProcessor.Count.ToString()); }
                else if (xTBName == "PTM_MyBookUnit") { MyBookUnits.DownLoad(DBMBConn); xBUMBData.xLstUnit = MyBookUnits.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUMBData.xLstUnit.Count.ToString()); }
                else if (xTBName == "PTM_SAPResMap") { SAPResMaps.DownLoadAll(DBMBConn); xBUMBData.xLstSAPResMap = SAPResMaps.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUMBData.xLstSAPResMap.Count.ToString()); }

                else if (xTBName == "PTM_MyBookResource") { MyBookResS.DownLoadGrp(DBMBConn, "-", true); xBUMBData.xLstRes = MyBookResS.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUMBData.xLstRes.Count.ToString()); }
                else if (xTBName == "PTM_MyBookRPResMap") { MyBookRPResMaps.DownLoadAll(DBMBConn); xBUMBData.xLstRPResMap = MyBookRPResMaps.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUMBData.xLstRPResMap.Count.ToString()); }

                else if (xTBName == "PTM_MyBookPlannerLogIns") { }

                else if (
                       xTBName == "PTM_MyBookMeeting"
                    || xTBName == "PTM_MyBookMeetingParticipants"
                    || xTBName == "PTM_MyBookMeetingAttendees"
                    || xTBName == "PTM_MyBookMeetingSentMails"
                    || xTBName == "PTM_MyBookMeetingAgenda"
                    || xTBName == "PTM_MyBookMeetingMinutes"
                    || xTBName == "PTM_MyBookAssignments"
                    || xTBName == "PTM_MyBookAssignRemarks"
                    ) { }

                else if (xTBName == "PTM_MyBookProject") { MBProjects.DownLoad(DBMBConn); xBUMBData.xLstProjects = MBProjects.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUMBData.xLstProjects.Count.ToString()); }
                else if (xTBName == "PTM_MyBookUser") { MyBookUsers.DL_MB(DBMBConn); xBUMBData.xLstUsers = MyBookUsers.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUMBData.xLstUsers.Count.ToString()); }
                else if (xTBName == "PTM_MyBookPrjUser") { MBPrjUsers.DownLoad(DBMBConn); xBUMBData.xLstPrjUsers = MBPrjUsers.xGetList(); TVLog.Nodes.Add(xTBName + " : " + xBUMBData.xLstPrjUsers.Count.ToString()); }
                else if (xTBName == "PTM_MyBookSS") { MyBookSSs.DownLoad(DBMBConn); xBUMBData.xLstSubset = MyBookSSs.xGetListAll(); TVLog.Nodes.Add(xTBName + " : " + xBUMBData.xLstSubset.Count.ToString()); }
                else if (xTBName == "PTM_MyBookRelDate") { }

                else if (xTBName == "PTM_MyBookPrjReCon") { }
                else { MessageBox.Show("Error : Downloading Table " + xTBName); }
                // As in xBackUpCQMasterData, true covers matched, skipped and unmatched names
                // alike. For example, "PTM_MyBookRelDate" returns true with no log node and with
                // xBUMBData unchanged.
                return true;
            }
            catch { return false; }
        }
        #endregion

        #region Restore Data
        /// <summary>
        /// Restores one project-database table from xBUData through DBConn, reading the field
        /// DLTBPrjData filled for the same name. Some branches give the list and connection to one
        /// call (AddRange, AddRangeAll, AddAlnRange, UL_All, Set_mLst or ResTransfers.UpLoad).
        /// Others first give the list to AddRange without a connection and then call UpLoad,
        /// UpLoadAll or UpLoadDetailsAll with it, so the connection reaches the loader only in that
        /// second call and the order matters. Argument order also varies by loader, (conn, list) in
        /// some and (list, conn) in others.
        /// </summary>
        public static void SelBURestorePrj(SqlConnection DBConn, BackUpData xBUData, string xTBName)
        {
            // There is no return value and the catch is empty, so to the caller a failed restore
            // looks like a successful one. An unmatched name is the only case reported, with
            // "<name> Not Found".
            try
            {
                // Several calls pass true as an extra argument (Units, Structures, BreakCHs,
                // WorkCompletes, ItemQuantitys.Add_All_Ph, PrjIDCs, MoPlanWSs, ChNEs, FieldBooks
                // and the lab loaders); what it selects is decided inside those loaders. SSs,
                // ItemRates and Resources call a second upload after an AddRange that already had
                // the connection. For most lab pairs, the base name calls UpLoadAll and the Detail
                // name calls UpLoadDetailsAll on the same loader after AddRange; LTFDTs spells its
                // detail upload UpLoadDetailAll. MultiTasks.UL_All writes both task names, each
                // from its own list field.
                if (xTBName == "PTM_PrjPhase") Phases.AddRange(DBConn, xBUData.xLstPhase);
                else if (xTBName == "PTM_PrjPhaseDetail") PhaseDetails.AddRange(DBConn, xBUData.xLstPhaseDetail);

                else if (xTBName == "PTM_PrjItem") { }
                else if (xTBName == "PTM_PrjWorkFront1") WorkFronts.AddAlnRange(DBConn, xBUData.xLstWorkFront);
                else if (xTBName == "PTM_PrjWFItem1") WFItems.AddRange(DBConn, xBUData.xLstWFItem);
                else if (xTBName == "PTM_PrjWFCH1") WFCHs.AddRange(DBConn, xBUData.xLstWFCH);
                else if (xTBName == "PTM_PrjUnit") Units.AddRange(DBConn, xBUData.xLstUnit, true);
                else if (xTBName == "PTM_PrjSS") { SSs.AddRange(DBConn, xBUData.xLstSS); SSs.UpLoad(DBConn); }
                else if (xTBName == "PTM_PrjHoliday") Holidays.AddRange(DBConn, xBUData.xLstHoliday);
                else if (xTBName == "PTM_PrjShift") Shifts.AddRange(DBConn, xBUData.xLstShift);
                else if (xTBName == "PTM_PrjIDC") { PrjIDCs.AddRange(xBUData.xLstPrjIDC, true); PrjIDCs.UpLoad(DBConn); }
                else if (xTBName == "PTM_PrjIDCMonthly") { PrjIDCMonthlys.AddRange(xBUData.xLstPrjIDCMonthly); PrjIDCMonthlys.UpLoadAll(DBConn); }
                else if (xTBName == "PTM_PrjSelList") SelLists.AddRange(DBConn, xBUData.xLstSelList);
                else if (xTBName == "PTM_PlannerLogIns") { }

                else if (xTBName == "PTM_PrjSTType") STTypes.AddRange(DBConn, xBUData.xLstSTType);
                else if (xTBName == "PTM_PrjStrWF1") STWFs.AddRangeByAln(DBConn, xBUData.xLstStrWF);
                else if (xTBName == "PTM_PrjStructure1") Structures.AddRange(DBConn, xBUData.xLstStructure, true);
                else if (xTBName == "PTM_PrjBaseCH1") BaseCHS.AddRangeAll(DBConn, xBUData.xLstBaseCH);
                else if (xTBName == "PTM_PrjCalenderDay") CalenderDays.AddRange(DBConn, xBUData.xLstCalenderDay);
                else if (xTBName == "PTM_PrjKM1") KMs.AddRangeAll(DBConn, xBUData.xLstKM);
                else if (xTBName == "PTM_PrjProperty") ProjectPropertys.AddRange(xBUData.xLstProjectProperty,DBConn);
                else if (xTBName == "PTM_PrjDateRange") DateRanges.AddRange(DBConn, xBUData.xLstDateRange);
                else if (xTBName == "PTM_PrjBreakCH") BreakCHs.AddRange(DBConn, xBUData.xLstBreakCH, true);
                else if (xTBName == "PTM_PrjActiveStretch") ActiveStretchs.AddRange(DBConn, xBUData.xActiveStretchs);

                else if (xTBName == "PTM_PrjResource") { Resources.RAddRange(DBConn, xBUData.xLstResource); Resources.RIUpLoadAll(DBConn); }
                else if (xTBName == "PTM_PrjResComposition") ResCompositions.AddRange(DBConn, xBUData.xLstResComposition);
                else if (xTBName == "PTM_PrjCompByRange") CompByRanges.AddRange(DBConn, xBUData.xLstCompByRange);
                else if (xTBName == "PTM_PrjResRate") ResRates.AddRange(DBConn, xBUData.xLstResRate);
                else if (xTBName == "PTM_PrjResTransporter") ResTransporters.AddRange(DBConn, xBUData.xLstResTransporter);
                else if (xTBName == "PTM_PrjProcessor") Processors.AddRange(DBConn, xBUData.xLstProcessor);
                else if (xTBName == "PTM_PrjLocation") Locations.AddRange(DBConn, xBUData.xLstStockYard);
                else if (xTBName == "PTM_PrjSYRes") SYRess.AddRange(xBUData.xLstSYRes, DBConn);

                else if (xTBName == "PTM_PrjProcLBD") ProcLBDs.AddRange(DBConn, xBUData.xLstRPLBD);
                else if (xTBName == "PTM_PrjResProcessor") ResProcessors.AddRange(DBConn, xBUData.xLstResProc);
                else if (xTBName == "PTM_PrjResQtyMo") ResQtyMos.AddRange(DBConn, xBUData.xLstResQtyMo);

                else if (xTBName == "PTM_PrjQtByLBD") QtByLBDs.AddRange(DBConn, xBUData.xLstQtByLBD);
                else if (xTBName == "PTM_PrjItemQuantity1") ItemQuantitys.Add_All_Ph(DBConn, xBUData.xLstItemQuantity, true);
                else if (xTBName == "PTM_PrjItemRate") { ItemRates.AddRange(DBConn, xBUData.xLstItemRate); ItemRates.UpLoad(DBConn); }
                else if (xTBName == "PTM_PrjStQuant1") StQuants.AddRange(DBConn, xBUData.xLstStQuant);

                else if (xTBName == "PTM_PrjSTDefaultLink") STDefaultLinks.AddRange(xBUData.xLstSTDefaultLink, DBConn);
                else if (xTBName == "PTM_PrjSTParam") STParams.AddRange(xBUData.xLstSTParam, DBConn);
                else if (xTBName == "PTM_PrjSTItemDef") STItemDefs.AddRange(xBUData.xLstSTItemDef, DBConn);
                else if (xTBName == "PTM_PrjSTParamEqDef") STParamEqDefs.AddRange(xBUData.xLstSTItemDef, DBConn);
                else if (xTBName == "PTM_PrjStFD") StFDs.AddRange(DBConn, xBUData.xLstStFD);
                else if (xTBName == "PTM_PrjSTLookUpDef") STLookUpDefs.AddRange(DBConn, xBUData.xLstSTLookUpDef);
                else if (xTBName == "PTM_PrjSTPreProcDef") STPreProcDefs.AddRange(xBUData.xLstSTPreProcDef, DBConn);
                else if (xTBName == "PTM_PrjSTData") STDatas.AddRange(xBUData.xLstSTData, DBConn);

                else if (xTBName == "PTM_PrjTaskPlanning") MultiTasks.UL_All(DBConn, xBUData.xLstMultiTaskPlan);
                else if (xTBName == "PTM_PrjLinkTask") { }

                else if (xTBName == "PTM_PrjMonthlyPlanning1") { MoPlanWSs.AddRange(xBUData.xMoPlanWSs, true); MoPlanWSs.UpLoad(DBConn); }
                else if (xTBName == "PTM_PrjTask1") MultiTasks.UL_All(DBConn, xBUData.xLstMultiTaskDPR);
                else if (xTBName == "PTM_PrjWorkComplete1") WorkCompletes.AddRange(DBConn, xBUData.xLstWorkComplete, true);

                else if (xTBName == "PTM_PrjAnnoContentSetup") AnnoContentSetups.AddRange(DBConn, xBUData.xLstAnnConSetup);
                else if (xTBName == "PTM_PrjAnnoSetup") AnnoSetups.AddRange(DBConn, xBUData.xLstAnnoSetup);
                else if (xTBName == "PTM_PrjLineProp") LineProps.AddRange(DBConn, xBUData.xLstLineProp);
                else if (xTBName == "PTM_PrjDwgSetup") DwgSetups.AddRange(DBConn, xBUData.xLstDwgSetup);
                else if (xTBName == "PTM_PrjItemMajorMinor") ItemMajorMinors.AddRange(xBUData.xLstItemMajorMinor, DBConn);
                else if (xTBName == "PTM_PrjStripChartSetting") StripChartSettings.AddRange(DBConn, xBUData.xLstStripChartSetting);
                else if (xTBName == "PTM_Loading") { }
                else if (xTBName == "PTM_SendEMailReq") SendEMailReqs.AddRange(DBConn, xBUData.xLstSendEMailReq);

                else if (xTBName == "PTM_PrjBarChartDef1") BarChartDefs.AddRange(xBUData.xLstBarChartDef, DBConn);
                else if (xTBName == "PTM_PrjBarChartDefDtl") BarChartDefDtls.AddRange(xBUData.xLstBarChartDefDtl, DBConn);

                else if (xTBName == "PTM_RTFormDef36") { RTFormDef36s.AddRange(xBUData.xLstResTraForm, DBConn); }
                else if (xTBName == "PTM_RTFormDef912") { RTFormDef912s.Set_mLst(DBConn, xBUData.xLstRTFormDef); }
                else if (xTBName == "PTM_RTRepDef1") { RTRepDef1s.AddRange(DBConn, xBUData.xLstRTRepDef1); }  

                else if (xTBName == "PTM_PrjRFIStatus") RFIStatuss.AddRange(DBConn, xBUData.xLstRFIStatus);
                else if (
                       xTBName == "PTM_MRNRes"
                    || xTBName == "PTM_PrjKX3DBuildDef"
                    || xTBName == "PTM_PrjFileReadFormat"
                    || xTBName == "PTM_PrjFileReadFormatMap"
                    || xTBName == "PTM_PrjRepScheduleG"
                    ) { }

                else if (xTBName == "PTM_PrjReportDef") ReportDefs.AddRange(DBConn, xBUData.xLstReportDef);
                else if (xTBName == "PTM_PrjStripChartDef") StripChartDefs.AddRange(DBConn, xBUData.xLstStripChartDef);
                else if (xTBName == "PTM_PrjRepDefCustom") RepDefCustoms.AddRange(DBConn, xBUData.xLstRepDefCustom);

                else if (xTBName == "PTM_PrjRepSchGH") { }

                else if (xTBName == "PTM_PrjSGItemMinor") SGItemMajors.AddRange(DBConn, xBUData.xSGItemMajors);
                else if (xTBName == "PTM_PrjRepSchGMonthly") { }
                else if (xTBName == "PTM_PrjMoIPC") MoIPCs.AddRange(DBConn, xBUData.xMoIPCs);
                else if (xTBName == "PTM_PrjRepCustDef") RepCustDefs.AddRange(DBConn, xBUData.xRepCustDefs);
                else if (xTBName == "PTM_PrjParamDate") ParamDates.AddRange(DBConn, xBUData.xLstParamDate);

                else if (xTBName == "PTM_ResTransfer1") ResTransfers.UpLoad(DBConn, xBUData.xLstResTransfer);
                else if (
                       xTBName == "PTM_MRNTransfer"
                    || xTBName == "PTM_MRNCon"
                    || xTBName == "PTM_InternalTransfer"
                    ) { }
                else if (xTBName == "PTM_PrjMCJobSheet") { }

                else if (xTBName == "PTM_ResStock") ResStocks.AddRange(DBConn, xBUData.xLstResStock);
                else if (xTBName == "PTM_ResStockFormDef") ResStockFormDefs.AddRange(DBConn, xBUData.xLstResStockFormDef);

                else if (xTBName == "PTM_LabComFElongation") { LTFIEIFinals.AddRange(xBUData.xLstLabComFElongation, true); LTFIEIFinals.UpLoadAll(DBConn); }
                else if (xTBName == "PTM_LabComFElongationDetail") { LTFIEIFinals.AddRange(xBUData.xLstLabComFElongationDetail, true); LTFIEIFinals.UpLoadDetailsAll(DBConn); }
                else if (xTBName == "PTM_LabAIVFinal") { LTAIVFinals.AddRange(xBUData.xLstLabAIVFinal, true); LTAIVFinals.UpLoadAll(DBConn); }
                else if (xTBName == "PTM_LabAIVFinalDetail") { LTAIVFinals.AddRange(xBUData.xLstLabAIVFinalDetail, true); LTAIVFinals.UpLoadDetailsAll(DBConn); }
                else if (xTBName == "PTM_LabSpGWAforCAgg") { LTAggBasketMethods.AddRange(xBUData.xLstLabSpGWAforCAgg, true); LTAggBasketMethods.UpLoadAll(DBConn); }
                else if (xTBName == "PTM_LabSpGWAforCAggDetail") { LTAggBasketMethods.AddRange(xBUData.xLstLabSpGWAforCAggDetail, true); LTAggBasketMethods.UpLoadDetailsAll(DBConn); }
                else if (xTBName == "PTM_LabSpGWAforCAggByPicometr") { LTAggPyconometers.AddRange(xBUData.xLstLabSpGWAforCAggByPicometr, true); LTAggPyconometers.UpLoadAll(DBConn); }
                else if (xTBName == "PTM_LabSpGWAforCAggByPicometrDetail") { LTAggPyconometers.AddRange(xBUData.xLstLabSpGWAforCAggByPicometrDetail, true); LTAggPyconometers.UpLoadDetailsAll(DBConn); }
                else if (xTBName == "PTM_LabClientDetails") { LTClientDetails.AddRange(DBConn, xBUData.xLstClientDtls); }
                else if (xTBName == "PTM_LabFSIFinal") { LTFSIFinals.AddRange(xBUData.xLstLabFSIFinal, true); LTFSIFinals.UpLoadAll(DBConn); }
                else if (xTBName == "PTM_LabFSIFinalDetail") { LTFSIFinals.AddRange(xBUData.xLstLabFSIFinalDetail, true); LTFSIFinals.UpLoadDetailsAll(DBConn); }
                else if (xTBName == "PTM_LabGSAFinal") { LTGSAFinals.AddRange(xBUData.xLstLabGSAFinal, true); LTGSAFinals.UpLoadAll(DBConn); }
                else if (xTBName == "PTM_LabGSAFinalDetail") { LTGSAFinals.AddRange(xBUData.xLstLabGSAFinalDetail, true); LTGSAFinals.UpLoadDetailsAll(DBConn); }
                else if (xTBName == "PTM_LabLLCFinal") { LTLLCFinals.AddRange(xBUData.xLstLabLLCFinal, true); LTLLCFinals.UpLoadAll(DBConn); }
                else if (xTBName == "PTM_LabLLCFinalDetail") { LTLLCFinals.AddRange(xBUData.xLstLabLLCFinalDetail, true); LTLLCFinals.UpLoadDetailsAll(DBConn); }
                else if (xTBName == "PTM_LabMDDFinal") { LTMDDFinals.AddRange(xBUData.xLstLabMDDFinal, true); LTMDDFinals.UpLoadAll(DBConn); }
                else if (xTBName == "PTM_LabMDDFinalDetail") { LTMDDFinals.AddRange(xBUData.xLstLabMDDFinalDetail, true); LTMDDFinals.UpLoadDetailsAll(DBConn); }
                else if (xTBName == "PTM_LabSandGradetion") { LTSandGradations.AddRange(xBUData.xLstLabSandGradetion, true); LTSandGradations.UpLoadAll(DBConn); }
                else if (xTBName == "PTM_LabSandGradetionDetail") { LTSandGradations.AddRange(xBUData.xLstLabSandGradetionDetail, true); LTSandGradations.UpLoadDetailsAll(DBConn); }
                else if (xTBName == "PTM_LabConcreteDelivery") { LTConcreteDeliverys.AddRange(xBUData.xLstLabConcreteDelivery, true); LTConcreteDeliverys.UpLoadAll(DBConn); }
                else if (xTBName == "PTM_LabConcreteDeliveryDetail") { LTConcreteDeliverys.AddRange(xBUData.xLstLabConcreteDeliveryDetail, true); LTConcreteDeliverys.UpLoadDetailsAll(DBConn); }
                else if (xTBName == "PTM_LabSoundnessofCement") { LTSoundnessofCements.AddRange(xBUData.xLstLabSoundnessofCement, true); LTSoundnessofCements.UpLoadAll(DBConn); }
                else if (xTBName == "PTM_LabSoundnessofCementDetail") { LTSoundnessofCements.AddRange(xBUData.xLstLabSoundnessofCementDetail, true); LTSoundnessofCements.UpLoadDetailsAll(DBConn); }
                else if (xTBName == "PTM_LabSieveAna") { LTSieveAnlysiss.AddRange(xBUData.xLstLabSieveAna, true); LTSieveAnlysiss.UpLoadAll(DBConn); }
                else if (xTBName == "PTM_LabSieveAnaDetail") { LTSieveAnlysiss.AddRange(xBUData.xLstLabSieveAnaDetail, true); LTSieveAnlysiss.UpLoadDetailsAll(DBConn); }
                else if (xTBName == "PTM_LabCubeTest") { LTCubes.AddRange(xBUData.xLstLabCubeTest, true); LTCubes.UpLoadAll(DBConn); }
                else if (xTBName == "PTM_LabCubeTestDetail") { LTCubes.AddRange(xBUData.xLstLabCubeTestDetail, true); LTCubes.UpLoadDetailsAll(DBConn); }
                else if (xTBName == "PTM_LabFlexuralBeam") { LTFlexuralBeams.AddRange(xBUData.xLstLabFlexuralBeam, true); LTFlexuralBeams.UpLoadAll(DBConn); }
                else if (xTBName == "PTM_LabFlexuralBeamDetail") { LTFlexuralBeams.AddRange(xBUData.xLstLabFlexuralBeamDetail, true); LTFlexuralBeams.UpLoadDetailsAll(DBConn); }
                else if (xTBName == "PTM_LabFDT") { LTFDTs.AddRange(xBUData.xLstLabFDT, true); LTFDTs.UpLoadAll(DBConn); }
                else if (xTBName == "PTM_LabFDTDetail") { LTFDTs.AddRange(xBUData.xLstLabFDTDetail, true); LTFDTs.UpLoadDetailAll(DBConn); }
                else if (xTBName == "PTM_LabComStrengthCC") { LTFDTs.AddRange(xBUData.xLstLabFDTDetail, true); LTFDTs.UpLoadDetailAll(DBConn); }
                else if (xTBName == "PTM_LabComStrengthCCDetail") { LTFDTs.AddRange(xBUData.xLstLabFDTDetail, true); LTFDTs.UpLoadDetailAll(DBConn); }

                else if (xTBName == "PTM_PrjCHNE") { ChNEs.AddRange(xBUData.xLstCHNEs, true); ChNEs.UpLoad(DBConn); }
                else if (xTBName == "PTM_PrjFieldBook") { FieldBooks.AddRange(xBUData.xLstFieldBook, true); FieldBooks.UpLoadAll(DBConn); }
                else if (xTBName == "PTM_SAPCQPK") { }
                else if (xTBName == "PTM_SAPMchLogWBS") { }
                else { MessageBox.Show(xTBName + " Not Found"); }
            }
            catch { }
        }

        /// <summary>
        /// Restores one of the two MoApp tables named in DLTBMoAppData, each with a single AddRange
        /// that takes the connection first. With no else branch and an empty catch, an unmatched
        /// name and a failed write both return silently.
        /// </summary>
        public static void SelBURestoreMoApp(SqlConnection DBConn, BackUpData xBUData, string xTBName)
        {
            // Only xLstMoAppDLImage and xLstUserForm are read from xBUData here, the same two
            // fields DLTBMoAppData sets, so a container that skipped that download passes those
            // fields as they stand.
            try
            {
                // Names are compared with the same exact, case-sensitive == as in DLTBMoAppData,
                // so the string that selected a download also selects its restore.
                if (xTBName == "PTM_MoApp_DLImage") { MoApp_DLImages.AddRange(DBConn, xBUData.xLstMoAppDLImage); }
                else if (xTBName == "PTM_MoApp_UserForm") { MoApp_UserForms.AddRange(DBConn, xBUData.xLstUserForm); }
            }
            catch { }
        }

        /// <summary>
        /// Restores one MyBook-database table from the fields DLTBMBData filled.
        /// MyBookCompositions, MyBookIDCs, MyBookResS and MyBookSSs hand over the list first and
        /// then call UpLoad or UpLoadAll with DBMBConn. MyBookRPResMaps is written by xUpLoadLst in
        /// one call. The eleven names DLTBMBData skips are skipped here too, and any other
        /// unmatched name shows "&lt;name&gt; Not Found".
        /// </summary>
        public static void SelBURestoreMB(SqlConnection DBMBConn, BackUpDataMB xBUMBData, string xTBName)
        {
            // An exception in either step of a two-step branch is swallowed, so the list may have
            // been handed to the loader without the upload having run, and the caller is not told.
            try
            {
                // MyBookCompositions is restored with AddRangeAll, the counterpart of the
                // DownLoadAll and xGetListAll pair used for it in DLTBMBData, while MyBookIDCs
                // takes AddRange; neither of these first calls receives the connection.
                if (xTBName == "PTM_MyBookComposition") { MyBookCompositions.AddRangeAll(xBUMBData.xLstResComposition); MyBookCompositions.UpLoad(DBMBConn); }
                else if (xTBName == "PTM_MyBookIDC") { MyBookIDCs.AddRange(xBUMBData.xLstIDC); MyBookIDCs.UpLoad(DBMBConn); }
                else if (xTBName == "PTM_MyBookProcessor") MyBookProcessors.AddRange(DBMBConn, xBUMBData.xLstProcessor);
                else if (xTBName == "PTM_MyBookUnit") MyBookUnits.AddRange(xBUMBData.xLstUnit, DBMBConn);
                else if (xTBName == "PTM_SAPResMap") SAPResMaps.AddRange(DBMBConn, xBUMBData.xLstSAPResMap);

                else if (xTBName == "PTM_MyBookResource") { MyBookResS.AddRange(DBMBConn, xBUMBData.xLstRes); MyBookResS.UpLoadAll(DBMBConn); }
                else if (xTBName == "PTM_MyBookRPResMap") MyBookRPResMaps.xUpLoadLst(DBMBConn, xBUMBData.xLstRPResMap);

                else if (xTBName == "PTM_MyBookPlannerLogIns") { }

                else if (
                       xTBName == "PTM_MyBookMeeting"
                    || xTBName == "PTM_MyBookMeetingParticipants"
                    || xTBName == "PTM_MyBookMeetingAttendees"
                    || xTBName == "PTM_MyBookMeetingSentMails"
                    || xTBName == "PTM_MyBookMeetingAgenda"
                    || xTBName == "PTM_MyBookMeetingMinutes"
                    || xTBName == "PTM_MyBookAssignments"
                    || xTBName == "PTM_MyBookAssignRemarks"
                    ) { }

                else if (xTBName == "PTM_MyBookProject") MBProjects.AddRange(DBMBConn, xBUMBData.xLstProjects);
                else if (xTBName == "PTM_MyBookUser") MyBookUsers.AddRange(DBMBConn, xBUMBData.xLstUsers);
                else if (xTBName == "PTM_MyBookPrjUser") MBPrjUsers.AddRange(DBMBConn, xBUMBData.xLstPrjUsers);
                else if (xTBName == "PTM_MyBookSS") { MyBookSSs.AddRange(DBMBConn, xBUMBData.xLstSubset); MyBookSSs.UpLoad(DBMBConn); }
                else if (xTBName == "PTM_MyBookRelDate") { }

                else if (xTBName == "PTM_MyBookPrjReCon") { }
                else { MessageBox.Show(xTBName + " Not Found"); }

            }
            catch { }
        }
        #endregion
    }
}
