/*
 * Copies one database table at a time into an in-memory BackUpData set and logs each copy in a
 * TreeView on the admin form. The caller passes an open SqlConnection, the set by reference, a
 * table name and the log view. The name selects a branch that asks a collection in the DaldaDex
 * namespace to download its rows over that connection, then stores the collection's list in the
 * matching field of the set. A root node with the name and row count is then appended to the log.
 * Several branches read lists filtered by gCur.WFID3, so that value must be set before a backup
 * run starts.
 */
using Microsoft.Data.SqlClient;
using System.Windows.Forms;
using System.Runtime.CompilerServices;




namespace DaldaDex
{
    //*******************************************************************************************
    //*******************************************************************************************
    public partial class frmAdmin1 : System.Windows.Forms.Form
    {

        //----------------------------------------------------
        private void DLTBData(SqlConnection DBConn, ref CQBClasses.BackUpData xBUData, string xTBName, 
                              TreeView TVLog)
        //----------------------------------------------------
        {
            // Every download, list read and log write sits inside this try. Any exception is passed
            // on to the caller: no node is added for the table, and fields of xBUData assigned
            // before the failure keep their new values. Each call fills at most one field of
            // xBUData, so a full backup means calling this once per table name.
            try
            {
                // Names are compared with ordinal, case-sensitive equality, so "ptm_prjholiday"
                // matches nothing. A name not listed here, and each branch left empty, does
                // nothing at all and adds no log node. A missing table in the tree view can
                // therefore mean an unmatched or empty branch as well as a failure.
                if (xTBName == "PTM_SAPCQPK") //not used
                {
                }
                else if (xTBName == "PTM_PrjActiveStretch")
                {
                    // Each branch follows the same order: download into the static collection,
                    // read its list into xBUData, then log the count. Reading the list before the
                    // download would store whatever the collection held from an earlier load.
                    DaldaDex.ActiveStretchs.DownLoad(DBConn);
                    // The field is overwritten, not appended to. Calling DLTBData twice with the
                    // same name leaves only the second read in xActiveStretchs. Because xBUData is
                    // passed by ref, the assignment lands in the caller's variable whether
                    // BackUpData is a class or a struct.
                    xBUData.xActiveStretchs = DaldaDex.ActiveStretchs.xGetList();
                    // The log line is the table name, a space-colon-space separator and the record
                    // count, for example "PTM_PrjActiveStretch : 14". If the list is null, Count
                    // throws, the catch ends the routine and no line is written.
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xActiveStretchs.Count.ToString());
                }
                else if (xTBName == "PTM_PrjAnnoContentSetup")
                {
                    // Content setup rows get their own DownLoad call. The PTM_PrjAnnoSetup branch
                    // below reads a different collection and does not reuse anything loaded here.
                    DaldaDex.AnnoContentSetups.DownLoad(DBConn);
                    // The field name xLstAnnConSetup is shorter than the collection name. Code
                    // that reads the backup set must use the field exactly as spelled here.
                    xBUData.xLstAnnConSetup = DaldaDex.AnnoContentSetups.xGetList();
                    // Nodes are only ever added, never cleared, so the log keeps growing across
                    // calls. An empty list still gets a node, for example "PTM_PrjAnnoContentSetup
                    // : 0". TVLog is a WinForms control, so this method must run on the thread
                    // that created it.
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstAnnConSetup.Count.ToString());
                }
                else if (xTBName == "PTM_PrjAnnoSetup")
                {
                    // Same three steps, with AnnoSetups. Nothing here links these rows to the
                    // content-setup rows loaded in the branch above.
                    DaldaDex.AnnoSetups.DownLoad(DBConn);
                    xBUData.xLstAnnoSetup = DaldaDex.AnnoSetups.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstAnnoSetup.Count.ToString());
                }
                else if (xTBName == "PTM_PrjBarChartDef1")
                {
                    // BarChartDefs is read with GetList rather than xGetList. Reader names differ
                    // from collection to collection in this method, so each must be kept as it
                    // stands when a branch is copied or added.
                    DaldaDex.BarChartDefs.DownLoad(DBConn);
                    // The table name ends in the digit 1 but the field xLstBarChartDef does not.
                    // The name string must include that digit for this branch to run.
                    xBUData.xLstBarChartDef = DaldaDex.BarChartDefs.GetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstBarChartDef.Count.ToString());
                }
                else if (xTBName == "PTM_PrjBarChartDefDtl")
                {
                    // Bar chart detail rows come from their own collection, BarChartDefDtls. The
                    // Lab tables further down work differently: there, header and detail share one
                    // collection.
                    DaldaDex.BarChartDefDtls.DownLoad(DBConn);
                    xBUData.xLstBarChartDefDtl = DaldaDex.BarChartDefDtls.GetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstBarChartDefDtl.Count.ToString());
                }
                else if (xTBName == "PTM_PrjBaseCH")
                {
                    DaldaDex.BaseCHS.DownLoadAll(DBConn);
                    // BaseCHS downloads everything, but the list is read filtered by gCur.WFID3.
                    // The logged count covers only the rows for that value, not the whole table.
                    xBUData.xLstBaseCH = DaldaDex.BaseCHS.xGetList(gCur.WFID3);
                    // Worked example: suppose the download holds 500 rows and 120 of them match
                    // gCur.WFID3. Then only those 120 go into xLstBaseCH, and the log reads
                    // "PTM_PrjBaseCH : 120".
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstBaseCH.Count.ToString());
                }
                else if (xTBName == "PTM_PrjBreakCH")
                {
                    // BreakCHs is downloaded with DownLoad but read with GetListAll. Unlike
                    // BaseCH, no gCur value narrows what is stored.
                    DaldaDex.BreakCHs.DownLoad(DBConn);
                    xBUData.xLstBreakCH = DaldaDex.BreakCHs.GetListAll();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstBreakCH.Count.ToString());
                }
                else if (xTBName == "PTM_PrjCalenderDay")
                {
                    // CalenderDays is downloaded here and again in the PTM_PrjMonthlyPlanning
                    // branch. xLstCalenderDay keeps only the list read at this point; the later
                    // download does not reassign this field.
                    DaldaDex.CalenderDays.DownLoad(DBConn);
                    xBUData.xLstCalenderDay = DaldaDex.CalenderDays.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstCalenderDay.Count.ToString());
                }
                else if (xTBName == "PTM_PrjCompByRange")
                {
                    // The CompByRanges rows are stored in xLstCompByRange, with the plural dropped
                    // from the field name.
                    DaldaDex.CompByRanges.DownLoad(DBConn);
                    xBUData.xLstCompByRange = DaldaDex.CompByRanges.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstCompByRange.Count.ToString());
                }
                else if (xTBName == "PTM_ComposeMail")
                {
                    // PTM_ComposeMail has no Prj segment, unlike most names here. The caller must
                    // pass it exactly like this for the branch to run.
                    DaldaDex.ComposeMails.DownLoad(DBConn);
                    xBUData.xLstComposeMail = DaldaDex.ComposeMails.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstComposeMail.Count.ToString());
                }
                else if (xTBName == "PTM_PrjDateRange")
                {
                    // DateRanges follows the plain pattern: DownLoad, then xGetList, into
                    // xLstDateRange.
                    DaldaDex.DateRanges.DownLoad(DBConn);
                    xBUData.xLstDateRange = DaldaDex.DateRanges.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstDateRange.Count.ToString());
                }
                else if (xTBName == "PTM_MoApp_DLImage")
                {
                    // This name uses the MoApp_ prefix with an underscore. Its rows are read with
                    // GetList and stored in xLstMoAppDLImage.
                    DaldaDex.MoApp_DLImages.DownLoad(DBConn);
                    xBUData.xLstMoAppDLImage = DaldaDex.MoApp_DLImages.GetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstMoAppDLImage.Count.ToString());
                }
                else if (xTBName == "PTM_PrjDwgSetup")
                {
                    // DwgSetups follows the plain DownLoad and xGetList pattern into xLstDwgSetup.
                    DaldaDex.DwgSetups.DownLoad(DBConn);
                    xBUData.xLstDwgSetup = DaldaDex.DwgSetups.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstDwgSetup.Count.ToString());
                }
                else if (xTBName == "PTM_Email")
                {
                    // Email rows come from Emails. PTM_SendEMailReq further down uses a separate
                    // collection, SendEMailReqs, and the two lists are never combined in the set.
                    DaldaDex.Emails.DownLoad(DBConn);
                    xBUData.xLstEmail = DaldaDex.Emails.xGetList();   
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstEmail.Count.ToString());
                }
                else if (xTBName == "PTM_PrjHoliday")
                {
                    // Holidays is read with GetList, without the x prefix, and stored in
                    // xLstHoliday.
                    DaldaDex.Holidays.DownLoad(DBConn);
                    xBUData.xLstHoliday = DaldaDex.Holidays.GetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstHoliday.Count.ToString());
                }
                else if (xTBName == "PTM_PrjItem")
                {
                }
                else if (xTBName == "PTM_PrjItemResMap")
                {
                }
                else if (xTBName == "PTM_PrjItemMajorMinor")
                {
                    // ItemMajorMinors goes into xLstItemMajorMinor. PTM_PrjSGItemMinor below does
                    // not touch this collection.
                    DaldaDex.ItemMajorMinors.DownLoad(DBConn);
                    xBUData.xLstItemMajorMinor = DaldaDex.ItemMajorMinors.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstItemMajorMinor.Count.ToString());
                }
                else if (xTBName == "PTM_PrjItemQuantity")
                {
                    // ItemQuantitys downloads with DL_All and reads with xGetList_AllPh. Replacing
                    // either call with the DownLoad or xGetList names used elsewhere would change
                    // which call fills the list and which reads it.
                    DaldaDex.ItemQuantitys.DL_All(DBConn);
                    xBUData.xLstItemQuantity = DaldaDex.ItemQuantitys.xGetList_AllPh();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstItemQuantity.Count.ToString());
                }
                else if (xTBName == "PTM_PrjItemRate")
                {
                    // ItemRates follows the plain pattern into xLstItemRate.
                    DaldaDex.ItemRates.DownLoad(DBConn);
                    xBUData.xLstItemRate = DaldaDex.ItemRates.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstItemRate.Count.ToString());
                }
                else if (xTBName == "PTM_PrjKM")
                {
                    // KMs uses DownLoadAll with xGetListAll, so this list is not narrowed by gCur.
                    DaldaDex.KMs.DownLoadAll(DBConn);
                    // Because xGetListAll reads what DownLoadAll loaded, the logged count equals
                    // the number of rows stored in xLstKM.
                    xBUData.xLstKM = DaldaDex.KMs.xGetListAll();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstKM.Count.ToString());
                }
                else if (xTBName == "PTM_PrjKX3DBuildDef")
                {
                }
                else if (xTBName == "PTM_LabAIVFinal")
                {
                    // The header rows are loaded by DownLoadAll and read with xGetList. The
                    // matching detail rows come from a separate call in the next branch.
                    DaldaDex.LTAIVFinals.DownLoadAll(DBConn);
                    // Header rows land in xLstLabAIVFinal. Their detail rows are stored only if
                    // the caller also passes PTM_LabAIVFinalDetail.
                    xBUData.xLstLabAIVFinal = DaldaDex.LTAIVFinals.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabAIVFinal.Count.ToString());
                }
                else if (xTBName == "PTM_LabAIVFinalDetail")
                {
                    // DownLoadDetailsAll loads only the detail rows, and xGetListDetails reads
                    // only those. A call for a Detail table leaves the header list of the same
                    // collection as it was. The same split holds for every Lab pair below.
                    DaldaDex.LTAIVFinals.DownLoadDetailsAll(DBConn);
                    // Worked example: a header call that finds 10 rows and a detail call that
                    // finds 37 produce two separate nodes, "PTM_LabAIVFinal : 10" and
                    // "PTM_LabAIVFinalDetail : 37", each backed by its own download.
                    xBUData.xLstLabAIVFinalDetail = DaldaDex.LTAIVFinals.xGetListDetails();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabAIVFinalDetail.Count.ToString());
                }
                else if (xTBName == "PTM_LabComFElongation")
                {
                    // PTM_LabComFElongation is served by LTFIEIFinals. The collection name does
                    // not follow the table name, so this branch is the only place that ties them
                    // together.
                    DaldaDex.LTFIEIFinals.DownLoadAll(DBConn);
                    xBUData.xLstLabComFElongation = DaldaDex.LTFIEIFinals.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabComFElongation.Count.ToString());
                }
                else if (xTBName == "PTM_LabComFElongationDetail")
                {
                    // Details for the same table come from LTFIEIFinals through DownLoadDetailsAll
                    // and xGetListDetails.
                    DaldaDex.LTFIEIFinals.DownLoadDetailsAll(DBConn);
                    xBUData.xLstLabComFElongationDetail = DaldaDex.LTFIEIFinals.xGetListDetails();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabComFElongationDetail.Count.ToString());
                }
                else if (xTBName == "PTM_LabComStrengthCC")
                {
                    // The collection is spelled LTComConcretestrengths, with a lower-case s in
                    // strengths. It feeds the CC header table.
                    DaldaDex.LTComConcretestrengths.DownLoadAll(DBConn);
                    xBUData.xLstLabComStrengthCC = DaldaDex.LTComConcretestrengths.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabComStrengthCC.Count.ToString());
                }
                else if (xTBName == "PTM_LabComStrengthCCDetail")
                {
                    // The CC detail table uses the same collection through its detail calls, into
                    // xLstLabComStrengthCCDetail.
                    DaldaDex.LTComConcretestrengths.DownLoadDetailsAll(DBConn);
                    xBUData.xLstLabComStrengthCCDetail = DaldaDex.LTComConcretestrengths.xGetListDetails();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabComStrengthCCDetail.Count.ToString());
                }
                else if (xTBName == "PTM_LabConcreteDelivery")
                {
                    // Concrete delivery headers come from LTConcreteDeliverys through DownLoadAll
                    // and xGetList.
                    DaldaDex.LTConcreteDeliverys.DownLoadAll(DBConn);
                    xBUData.xLstLabConcreteDelivery = DaldaDex.LTConcreteDeliverys.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabConcreteDelivery.Count.ToString());
                }
                else if (xTBName == "PTM_LabConcreteDeliveryDetail")
                {
                    // Concrete delivery details fill xLstLabConcreteDeliveryDetail only. Whatever
                    // xLstLabConcreteDelivery already holds in the set stays as it is.
                    DaldaDex.LTConcreteDeliverys.DownLoadDetailsAll(DBConn);
                    xBUData.xLstLabConcreteDeliveryDetail = DaldaDex.LTConcreteDeliverys.xGetListDetails();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabConcreteDeliveryDetail.Count.ToString());
                }
                else if (xTBName == "PTM_LabCubeTest")
                {
                    // Cube test headers come from LTCubes. The table name says CubeTest, but the
                    // collection is just LTCubes.
                    DaldaDex.LTCubes.DownLoadAll(DBConn);
                    xBUData.xLstLabCubeTest = DaldaDex.LTCubes.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabCubeTest.Count.ToString());
                }
                else if (xTBName == "PTM_LabCubeTestDetail")
                {
                    // Cube test details follow the same header and detail split through LTCubes.
                    DaldaDex.LTCubes.DownLoadDetailsAll(DBConn);
                    xBUData.xLstLabCubeTestDetail = DaldaDex.LTCubes.xGetListDetails();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabCubeTestDetail.Count.ToString());
                }
                else if (xTBName == "PTM_LabFDT")
                {
                    // LTFDTs feeds the FDT header table.
                    DaldaDex.LTFDTs.DownLoadAll(DBConn);
                    xBUData.xLstLabFDT = DaldaDex.LTFDTs.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabFDT.Count.ToString());
                }
                else if (xTBName == "PTM_LabFDTDetail")
                {
                    // The FDT detail rows are read after their own DownLoadDetailsAll call on
                    // LTFDTs.
                    DaldaDex.LTFDTs.DownLoadDetailsAll(DBConn);
                    xBUData.xLstLabFDTDetail = DaldaDex.LTFDTs.xGetListDetails();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabFDTDetail.Count.ToString());
                }
                else if (xTBName == "PTM_LabFlexuralBeam")
                {
                    // LTFlexuralBeams feeds both flexural beam tables. This is the header half.
                    DaldaDex.LTFlexuralBeams.DownLoadAll(DBConn);
                    xBUData.xLstLabFlexuralBeam = DaldaDex.LTFlexuralBeams.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabFlexuralBeam.Count.ToString());
                }
                else if (xTBName == "PTM_LabFlexuralBeamDetail")
                {
                    // Flexural beam details go into xLstLabFlexuralBeamDetail.
                    DaldaDex.LTFlexuralBeams.DownLoadDetailsAll(DBConn);
                    xBUData.xLstLabFlexuralBeamDetail = DaldaDex.LTFlexuralBeams.xGetListDetails();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabFlexuralBeamDetail.Count.ToString());
                }
                else if (xTBName == "PTM_LabFSIFinal")
                {
                    // LTFSIFinals feeds the FSI header table through DownLoadAll.
                    DaldaDex.LTFSIFinals.DownLoadAll(DBConn);
                    xBUData.xLstLabFSIFinal = DaldaDex.LTFSIFinals.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabFSIFinal.Count.ToString());
                }
                else if (xTBName == "PTM_LabFSIFinalDetail")
                {
                    // The FSI detail rows come from LTFSIFinals through its detail calls.
                    DaldaDex.LTFSIFinals.DownLoadDetailsAll(DBConn);
                    xBUData.xLstLabFSIFinalDetail = DaldaDex.LTFSIFinals.xGetListDetails();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabFSIFinalDetail.Count.ToString());
                }
                else if (xTBName == "PTM_LabGSAFinal")
                {
                    // LTGSAFinals provides the GSA header rows.
                    DaldaDex.LTGSAFinals.DownLoadAll(DBConn);
                    xBUData.xLstLabGSAFinal = DaldaDex.LTGSAFinals.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabGSAFinal.Count.ToString());
                }
                else if (xTBName == "PTM_LabGSAFinalDetail")
                {
                    // The GSA detail rows are downloaded separately, so the header and detail
                    // counts come from two distinct calls.
                    DaldaDex.LTGSAFinals.DownLoadDetailsAll(DBConn);
                    xBUData.xLstLabGSAFinalDetail = DaldaDex.LTGSAFinals.xGetListDetails();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabGSAFinalDetail.Count.ToString());
                }
                else if (xTBName == "PTM_LabLLCFinal")
                {
                    // LTLLCFinals provides the LLC header rows.
                    DaldaDex.LTLLCFinals.DownLoadAll(DBConn);
                    xBUData.xLstLabLLCFinal = DaldaDex.LTLLCFinals.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabLLCFinal.Count.ToString());
                }
                else if (xTBName == "PTM_LabLLCFinalDetail")
                {
                    // The LLC detail rows go into xLstLabLLCFinalDetail.
                    DaldaDex.LTLLCFinals.DownLoadDetailsAll(DBConn);
                    xBUData.xLstLabLLCFinalDetail = DaldaDex.LTLLCFinals.xGetListDetails();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabLLCFinalDetail.Count.ToString());
                }
                else if (xTBName == "PTM_LabMDDFinal")
                {
                    // LTMDDFinals provides the MDD header rows.
                    DaldaDex.LTMDDFinals.DownLoadAll(DBConn);
                    xBUData.xLstLabMDDFinal = DaldaDex.LTMDDFinals.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabMDDFinal.Count.ToString());
                }
                else if (xTBName == "PTM_LabMDDFinalDetail")
                {
                    // The MDD detail rows come from LTMDDFinals through DownLoadDetailsAll.
                    DaldaDex.LTMDDFinals.DownLoadDetailsAll(DBConn);
                    xBUData.xLstLabMDDFinalDetail = DaldaDex.LTMDDFinals.xGetListDetails();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabMDDFinalDetail.Count.ToString());
                }
                else if (xTBName == "PTM_LabSandGradetion")
                {
                    // The table and field names spell Gradetion, while the collection spells
                    // LTSandGradations. Each must be written as it appears here.
                    DaldaDex.LTSandGradations.DownLoadAll(DBConn);
                    xBUData.xLstLabSandGradetion = DaldaDex.LTSandGradations.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabSandGradetion.Count.ToString());
                }
                else if (xTBName == "PTM_LabSandGradetionDetail")
                {
                    // Sand gradation details go into xLstLabSandGradetionDetail, keeping the
                    // table's spelling.
                    DaldaDex.LTSandGradations.DownLoadDetailsAll(DBConn);
                    xBUData.xLstLabSandGradetionDetail = DaldaDex.LTSandGradations.xGetListDetails();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabSandGradetionDetail.Count.ToString());
                }
                else if (xTBName == "PTM_LabSieveAna")
                {
                    // Sieve analysis is served by the collection spelled LTSieveAnlysiss. The
                    // table name uses the short form SieveAna.
                    DaldaDex.LTSieveAnlysiss.DownLoadAll(DBConn);
                    xBUData.xLstLabSieveAna = DaldaDex.LTSieveAnlysiss.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabSieveAna.Count.ToString());
                }
                else if (xTBName == "PTM_LabSieveAnaDetail")
                {
                    // Sieve analysis details come from the same collection through its detail
                    // calls.
                    DaldaDex.LTSieveAnlysiss.DownLoadDetailsAll(DBConn);
                    xBUData.xLstLabSieveAnaDetail = DaldaDex.LTSieveAnlysiss.xGetListDetails();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabSieveAnaDetail.Count.ToString());
                }
                else if (xTBName == "PTM_LabSoundnessofCement")
                {
                    // LTSoundnessofCements provides the cement soundness header rows.
                    DaldaDex.LTSoundnessofCements.DownLoadAll(DBConn);
                    xBUData.xLstLabSoundnessofCement = DaldaDex.LTSoundnessofCements.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabSoundnessofCement.Count.ToString());
                }
                else if (xTBName == "PTM_LabSoundnessofCementDetail")
                {
                    // The soundness detail rows go into xLstLabSoundnessofCementDetail.
                    DaldaDex.LTSoundnessofCements.DownLoadDetailsAll(DBConn);
                    xBUData.xLstLabSoundnessofCementDetail = DaldaDex.LTSoundnessofCements.xGetListDetails();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabSoundnessofCementDetail.Count.ToString());
                }
                else if (xTBName == "PTM_LabSpGWAforCAgg")
                {
                    // PTM_LabSpGWAforCAgg is served by LTAggBasketMethods. The two names share no
                    // common part, so this line is the only mapping between them.
                    DaldaDex.LTAggBasketMethods.DownLoadAll(DBConn);
                    xBUData.xLstLabSpGWAforCAgg = DaldaDex.LTAggBasketMethods.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabSpGWAforCAgg.Count.ToString());
                }
                else if (xTBName == "PTM_LabSpGWAforCAggDetail")
                {
                    // The detail rows for that table come from LTAggBasketMethods as well.
                    DaldaDex.LTAggBasketMethods.DownLoadDetailsAll(DBConn);
                    xBUData.xLstLabSpGWAforCAggDetail = DaldaDex.LTAggBasketMethods.xGetListDetails();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabSpGWAforCAggDetail.Count.ToString());
                }
                else if (xTBName == "PTM_LabSpGWAforCAggByPicometr")
                {
                    // The table name spells Picometr, while the collection is LTAggPyconometers.
                    // Both spellings must be kept as shown.
                    DaldaDex.LTAggPyconometers.DownLoadAll(DBConn);
                    xBUData.xLstLabSpGWAforCAggByPicometr = DaldaDex.LTAggPyconometers.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabSpGWAforCAggByPicometr.Count.ToString());
                }
                else if (xTBName == "PTM_LabSpGWAforCAggByPicometrDetail")
                {
                    // The pyconometer detail rows go into the field named with the table's
                    // Picometr spelling.
                    DaldaDex.LTAggPyconometers.DownLoadDetailsAll(DBConn);
                    xBUData.xLstLabSpGWAforCAggByPicometrDetail = DaldaDex.LTAggPyconometers.xGetListDetails();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLabSpGWAforCAggByPicometrDetail.Count.ToString());
                }
                else if (xTBName == "PTM_PrjLineProp")
                {
                    // LineProps follows the plain DownLoad and xGetList pattern into xLstLineProp.
                    DaldaDex.LineProps.DownLoad(DBConn);
                    xBUData.xLstLineProp = DaldaDex.LineProps.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstLineProp.Count.ToString());
                }
                else if (xTBName == "PTM_PrjLinkTask")
                {
                }
                else if (xTBName == "PTM_Loading")
                {
                }
                else if (xTBName == "PTM_PrjMoIPC")
                {
                    // MoIPCs is stored in xMoIPCs. That field lacks the xLst prefix most fields
                    // here use.
                    DaldaDex.MoIPCs.DownLoad(DBConn);
                    xBUData.xMoIPCs = DaldaDex.MoIPCs.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xMoIPCs.Count.ToString());
                }
                else if (xTBName == "PTM_PrjMonthlyPlanning")
                {
                    // Calendar days and resources are downloaded again before the monthly planning
                    // rows, always in this order and always with MoPlanWSs last. Only the
                    // MoPlanWSs list is stored and counted, even though three tables are read from
                    // the database.
                    DaldaDex.CalenderDays.DownLoad(DBConn);
                    // Resources is downloaded here as well as in the PTM_PrjResource branch. Only
                    // that other branch stores the Resources list.
                    DaldaDex.Resources.DownLoad(DBConn);
                    // MoPlanWSs is downloaded only after CalenderDays and Resources have been
                    // refreshed above it.
                    DaldaDex.MoPlanWSs.DownLoad(DBConn);
                    // Worked example: with 8 monthly planning rows, the node reads
                    // "PTM_PrjMonthlyPlanning : 8", even though three collections were downloaded
                    // to get there.
                    xBUData.xMoPlanWSs = DaldaDex.MoPlanWSs.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xMoPlanWSs.Count.ToString());
                }
                else if (xTBName == "PTM_PrjParamDate")
                {
                    // ParamDates follows the plain pattern into xLstParamDate.
                    DaldaDex.ParamDates.DownLoad(DBConn);
                    xBUData.xLstParamDate = DaldaDex.ParamDates.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstParamDate.Count.ToString());

                }
                else if (xTBName == "PTM_PrjPhase")
                {
                    // Phases is downloaded with DownLoad and read with xGetListAll.
                    DaldaDex.Phases.DownLoad(DBConn);
                    xBUData.xLstPhase = DaldaDex.Phases.xGetListAll();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstPhase.Count.ToString());
                }
                else if (xTBName == "PTM_PrjPhaseDetail")
                {
                    DaldaDex.PhaseDetails.DownLoad(DBConn);
                    // PhaseDetails is read with xGetList, while Phases above uses xGetListAll. The
                    // two counts can differ in scope.
                    xBUData.xLstPhaseDetail = DaldaDex.PhaseDetails.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstPhaseDetail.Count.ToString());
                }
                else if (xTBName == "PTM_PrjIDC")
                {
                    // PrjIDCs follows the plain DownLoad and xGetList pattern.
                    DaldaDex.PrjIDCs.DownLoad(DBConn);
                    xBUData.xLstPrjIDC = DaldaDex.PrjIDCs.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstPrjIDC.Count.ToString());
                }
                else if (xTBName == "PTM_PrjIDCMonthly")
                {
                    // PrjIDCMonthlys downloads with DownLoadAll but is read with the plain
                    // xGetList.
                    DaldaDex.PrjIDCMonthlys.DownLoadAll(DBConn);
                    xBUData.xLstPrjIDCMonthly = DaldaDex.PrjIDCMonthlys.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstPrjIDCMonthly.Count.ToString());
                }
                else if (xTBName == "PTM_PrjProperty")
                {
                    // The ProjectPropertys rows are stored in xLstProjectProperty.
                    DaldaDex.ProjectPropertys.DownLoad(DBConn);
                    xBUData.xLstProjectProperty = DaldaDex.ProjectPropertys.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstProjectProperty.Count.ToString());
                }
                else if (xTBName == "PTM_PrjQtByLBD")
                {
                    // QtByLBDs uses DL_All, not DownLoad, to fill the list for this table.
                    DaldaDex.QtByLBDs.DL_All(DBConn);
                    // The list read after DL_All goes into xLstQtByLBD.
                    xBUData.xLstQtByLBD = DaldaDex.QtByLBDs.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstQtByLBD.Count.ToString());
                }
                else if (xTBName == "PTM_PrjRepSchGH")
                {
                }
                else if (xTBName == "PTM_PrjRepCustDef")
                {
                    // RepCustDefs is stored in xRepCustDefs, another field without the xLst
                    // prefix.
                    DaldaDex.RepCustDefs.DownLoad(DBConn);
                    xBUData.xRepCustDefs = DaldaDex.RepCustDefs.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xRepCustDefs.Count.ToString());
                }
                else if (xTBName == "PTM_PrjRepDefCustom")
                {
                    // RepDefCustoms follows the plain pattern into xLstRepDefCustom.
                    DaldaDex.RepDefCustoms.DownLoad(DBConn);
                    xBUData.xLstRepDefCustom = DaldaDex.RepDefCustoms.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstRepDefCustom.Count.ToString());
                }
                else if (xTBName == "PTM_PrjReportDef")
                {
                    // ReportDefs is read with GetList, without the x prefix.
                    DaldaDex.ReportDefs.DownLoad(DBConn);
                    xBUData.xLstReportDef = DaldaDex.ReportDefs.GetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstReportDef.Count.ToString());
                }
                else if (xTBName == "PTM_PrjRepScheduleG")
                {
                }
                else if (xTBName == "PTM_PrjRepSchGMonthly")
                {
                }
                else if (xTBName == "PTM_PrjResComposition")
                {
                    // ResCompositions follows the plain pattern into xLstResComposition.
                    DaldaDex.ResCompositions.DownLoad(DBConn);
                    xBUData.xLstResComposition = DaldaDex.ResCompositions.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstResComposition.Count.ToString());
                }
                else if (xTBName == "PTM_PrjResource")
                {
                    // Resources is read with xGetListAll here. The same collection is also
                    // downloaded by the monthly planning branch, which does not store it.
                    DaldaDex.Resources.DownLoad(DBConn);
                    xBUData.xLstResource = DaldaDex.Resources.xGetListAll();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstResource.Count.ToString());
                }
                else if (xTBName == "PTM_PrjProcessor")
                {
                    // Processors is downloaded with DownLoad and read with xGetListAll.
                    DaldaDex.Processors.DownLoad(DBConn);
                    xBUData.xLstProcessor = DaldaDex.Processors.xGetListAll();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstProcessor.Count.ToString());
                }
                else if (xTBName == "PTM_PrjResRate")
                {
                    // ResRates follows the plain pattern into xLstResRate.
                    DaldaDex.ResRates.DownLoad(DBConn);
                    xBUData.xLstResRate = DaldaDex.ResRates.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstResRate.Count.ToString());
                }
                else if (xTBName == "PTM_RTFormDef36")
                {
                    // RTFormDef36s is stored in xLstResTraForm. The field name does not follow the
                    // collection or table name.
                    DaldaDex.RTFormDef36s.DownLoad(DBConn);
                    xBUData.xLstResTraForm = DaldaDex.RTFormDef36s.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstResTraForm.Count.ToString());
                }
                else if (xTBName == "PTM_ResTransfer1")
                {
                    // This branch makes no download call. The list is whatever ResTransfers
                    // already holds in memory, so the count may be zero or out of date compared
                    // with the database.
                    xBUData.xLstResTransfer = DaldaDex.ResTransfers.xGetList();
                    // Because nothing is downloaded, this is the only branch whose result depends
                    // entirely on what other code loaded into ResTransfers earlier in the session.
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstResTransfer.Count.ToString());
                }
                else if (xTBName == "PTM_PrjRFIStatus")
                {
                    // RFIStatuss follows the plain pattern into xLstRFIStatus.
                    DaldaDex.RFIStatuss.DownLoad(DBConn);
                    xBUData.xLstRFIStatus = DaldaDex.RFIStatuss.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstRFIStatus.Count.ToString());
                }
                else if (xTBName == "PTM_PrjProcLBD")
                {
                    // ProcLBDs is stored in xLstRPLBD, under a field name that differs from the
                    // collection's.
                    DaldaDex.ProcLBDs.DownLoad(DBConn);
                    xBUData.xLstRPLBD = DaldaDex.ProcLBDs.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstRPLBD.Count.ToString());
                }
                else if (xTBName == "PTM_RTRepDef1")
                {
                    // RTRepDef1s follows the plain pattern into xLstRTRepDef1.
                    DaldaDex.RTRepDef1s.DownLoad(DBConn);
                    xBUData.xLstRTRepDef1 = DaldaDex.RTRepDef1s.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstRTRepDef1.Count.ToString());
                }
                else if (xTBName == "PTM_PrjSelList")
                {
                    // SelLists follows the plain pattern into xLstSelList.
                    DaldaDex.SelLists.DownLoad(DBConn);
                    xBUData.xLstSelList = DaldaDex.SelLists.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstSelList.Count.ToString());
                }
                else if (xTBName == "PTM_SendEMailReq")
                {
                    // SendEMailReqs is separate from the Emails collection used for PTM_Email.
                    DaldaDex.SendEMailReqs.DownLoad(DBConn);
                    xBUData.xLstSendEMailReq = DaldaDex.SendEMailReqs.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstSendEMailReq.Count.ToString());
                }
                else if (xTBName == "PTM_PrjSGItemMinor")
                {
                    // The table name checked here is PTM_PrjSGItemMinor, but the data loaded and
                    // stored comes from SGItemMajors into xSGItemMajors.
                    DaldaDex.SGItemMajors.DownLoad(DBConn);
                    // The result is stored in xSGItemMajors, a field without the xLst prefix.
                    xBUData.xSGItemMajors = DaldaDex.SGItemMajors.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xSGItemMajors.Count.ToString());
                }
                else if (xTBName == "PTM_PrjShift")
                {
                    // Shifts follows the plain pattern into xLstShift.
                    DaldaDex.Shifts.DownLoad(DBConn);
                    xBUData.xLstShift = DaldaDex.Shifts.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstShift.Count.ToString());
                }
                else if (xTBName == "PTM_PrjSTData")
                {
                    // STDatas follows the plain pattern into xLstSTData.
                    DaldaDex.STDatas.DownLoad(DBConn);
                    xBUData.xLstSTData = DaldaDex.STDatas.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstSTData.Count.ToString());
                }
                else if (xTBName == "PTM_PrjSTDefaultLink")
                {
                    // STDefaultLinks is read with GetList.
                    DaldaDex.STDefaultLinks.DownLoad(DBConn);
                    xBUData.xLstSTDefaultLink = DaldaDex.STDefaultLinks.GetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstSTDefaultLink.Count.ToString());
                }
                else if (xTBName == "PTM_PrjStFD")
                {
                    // StFDs is read with GetListAll, without the x prefix.
                    DaldaDex.StFDs.DownLoad(DBConn);
                    xBUData.xLstStFD = DaldaDex.StFDs.GetListAll();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstStFD.Count.ToString());
                }
                else if (xTBName == "PTM_PrjSTItemDef")
                {
                    // STItemDefs is also read with GetListAll.
                    DaldaDex.STItemDefs.DownLoad(DBConn);
                    xBUData.xLstSTItemDef = DaldaDex.STItemDefs.GetListAll();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstSTItemDef.Count.ToString());
                }
                else if (xTBName == "PTM_PrjSTLookUpDef")
                {
                    // STLookUpDefs is read with GetList.
                    DaldaDex.STLookUpDefs.DownLoad(DBConn);
                    xBUData.xLstSTLookUpDef = DaldaDex.STLookUpDefs.GetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstSTLookUpDef.Count.ToString());
                }
                else if (xTBName == "PTM_PrjLocation")
                {
                    // Rows for PTM_PrjLocation are stored in the xLstStockYard field of the backup
                    // set.
                    DaldaDex.Locations.DownLoad(DBConn);
                    // xGetListAll means the stored list is not narrowed by gCur.
                    xBUData.xLstStockYard = DaldaDex.Locations.xGetListAll();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstStockYard.Count.ToString());
                }
                else if (xTBName == "PTM_PrjSTParam")
                {
                    // STParams is read with GetList.
                    DaldaDex.STParams.DownLoad(DBConn);
                    xBUData.xLstSTParam = DaldaDex.STParams.GetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstSTParam.Count.ToString());
                }
                else if (xTBName == "PTM_PrjSTParamEqDef")
                {
                    // STParamEqDefs is read with GetList.
                    DaldaDex.STParamEqDefs.DownLoad(DBConn);
                    xBUData.xLstSTParamEqDef = DaldaDex.STParamEqDefs.GetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstSTParamEqDef.Count.ToString());
                }
                else if (xTBName == "PTM_PrjSTPreProcDef")
                {
                    // STPreProcDefs is read with GetListAll.
                    DaldaDex.STPreProcDefs.DownLoad(DBConn);
                    xBUData.xLstSTPreProcDef = DaldaDex.STPreProcDefs.GetListAll();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstSTPreProcDef.Count.ToString());
                }
                else if (xTBName == "PTM_PrjStQuant")
                {
                    // StQuants is read with GetListAll.
                    DaldaDex.StQuants.DownLoad(DBConn);
                    xBUData.xLstStQuant = DaldaDex.StQuants.GetListAll();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstStQuant.Count.ToString());
                }
                else if (xTBName == "PTM_PrjStripChartSetting")
                {
                    // StripChartSettings is read with GetList.
                    DaldaDex.StripChartSettings.DownLoad(DBConn);
                    xBUData.xLstStripChartSetting = DaldaDex.StripChartSettings.GetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstStripChartSetting.Count.ToString());
                }
                else if (xTBName == "PTM_PrjStructure")
                {
                    // Structures is downloaded by alignment and then read filtered by gCur.WFID3.
                    // The count reflects only the rows for that value.
                    DaldaDex.Structures.DownLoadByAln(DBConn);
                    // Worked example: if DownLoadByAln yields 60 structures and 15 carry the
                    // current gCur.WFID3, then xLstStructure holds 15 and the log reads
                    // "PTM_PrjStructure : 15".
                    xBUData.xLstStructure = DaldaDex.Structures.GetList(gCur.WFID3);
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstStructure.Count.ToString());
                }
                else if (xTBName == "PTM_PrjStrWF1")
                {
                    DaldaDex.STWFs.DownLoad(DBConn);
                    // STWFs is downloaded in full but read through xGetListByAln, so the stored
                    // list is the alignment-based view.
                    xBUData.xLstStrWF = DaldaDex.STWFs.xGetListByAln();
                    // The count logged is the length of that alignment view, not the number of
                    // rows downloaded.
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstStrWF.Count.ToString());
                }
                else if (xTBName == "PTM_PrjSTType")
                {
                    // STTypes follows the plain pattern into xLstSTType.
                    DaldaDex.STTypes.DownLoad(DBConn);
                    xBUData.xLstSTType = DaldaDex.STTypes.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstSTType.Count.ToString());
                }
                else if (xTBName == "PTM_RTFormDef912")
                {
                    // RTFormDef912s is stored in xLstRTFormDef, a field name without the 912
                    // suffix.
                    DaldaDex.RTFormDef912s.DownLoad(DBConn);
                    xBUData.xLstRTFormDef = DaldaDex.RTFormDef912s.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstRTFormDef.Count.ToString());
                }
                else if (xTBName == "PTM_Subset")
                {
                    // PTM_Subset is loaded with DownLoad and read with xGetListAll into xLstSS.
                    DaldaDex.SSs.DownLoad(DBConn);
                    xBUData.xLstSS = DaldaDex.SSs.xGetListAll();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstSS.Count.ToString());
                }
                else if (xTBName == "PTM_PrjSYRes")
                {
                    // SYRess follows the plain pattern into xLstSYRes.
                    DaldaDex.SYRess.DownLoad(DBConn);
                    xBUData.xLstSYRes = DaldaDex.SYRess.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstSYRes.Count.ToString());
                }
                else if (xTBName == "PTM_PrjTask1")
                {
                    // MultiTasks backs two tables. Each call downloads it again with DL_All and
                    // keeps only the DPR list here.
                    DaldaDex.MultiTasks.DL_All(DBConn);
                    // Only the DPR list is assigned, so xLstMultiTaskPlan in the set is left
                    // unchanged by this branch.
                    xBUData.xLstMultiTaskDPR = DaldaDex.MultiTasks.xGetListDPR();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstMultiTaskDPR.Count.ToString());
                }
                else if (xTBName == "PTM_PrjTaskPlanning")
                {
                    // This branch runs the same DL_All as PTM_PrjTask1, but keeps the planning
                    // list instead. Backing up both tables hits the database twice.
                    DaldaDex.MultiTasks.DL_All(DBConn);
                    // Only the planning list is assigned, so xLstMultiTaskDPR keeps whatever the
                    // PTM_PrjTask1 branch stored.
                    xBUData.xLstMultiTaskPlan = DaldaDex.MultiTasks.xGetListPlan();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstMultiTaskPlan.Count.ToString());

                }
                else if (xTBName == "PTM_PrjUnit")
                {
                    // Units follows the plain pattern into xLstUnit.
                    DaldaDex.Units.DownLoad(DBConn);
                    xBUData.xLstUnit = DaldaDex.Units.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstUnit.Count.ToString());
                }
                else if (xTBName == "PTM_MoApp_UserForm")
                {
                    // MoApp_UserForms is stored in xLstUserForm, without the MoApp prefix.
                    DaldaDex.MoApp_UserForms.DownLoad(DBConn);
                    xBUData.xLstUserForm = DaldaDex.MoApp_UserForms.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstUserForm.Count.ToString());
                }
                else if (xTBName == "PTM_PrjWFCH")
                {
                    DaldaDex.WFCHs.DownLoad(DBConn);
                    // WFCHs is read by alignment, filtered by gCur.WFID3, so rows for other values
                    // are left out of the backup.
                    xBUData.xLstWFCH = DaldaDex.WFCHs.xGetListByAln(gCur.WFID3);
                    // Worked example: with 40 rows downloaded and 6 matching gCur.WFID3, the node
                    // reads "PTM_PrjWFCH : 6".
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstWFCH.Count.ToString());
                }
                else if (xTBName == "PTM_PrjWFItem")
                {
                    // WFItems follows the plain pattern into xLstWFItem.
                    DaldaDex.WFItems.DownLoad(DBConn);
                    xBUData.xLstWFItem = DaldaDex.WFItems.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstWFItem.Count.ToString());
                }
                else if (xTBName == "PTM_PrjWFItemQty")
                {
                    // WFItemQtys follows the plain pattern into xLstWFItemQty.
                    DaldaDex.WFItemQtys.DownLoad(DBConn);
                    xBUData.xLstWFItemQty = DaldaDex.WFItemQtys.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstWFItemQty.Count.ToString());
                }
                else if (xTBName == "PTM_PrjWorkComplete")
                {
                    // WorkCompletes downloads with DownLoadAll but is read with the plain
                    // xGetList.
                    DaldaDex.WorkCompletes.DownLoadAll(DBConn);
                    xBUData.xLstWorkComplete = DaldaDex.WorkCompletes.xGetList();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstWorkComplete.Count.ToString());
                }
                else if (xTBName == "PTM_PrjWorkFront")
                {
                    // WorkFronts uses DownLoadAllAln before xGetListAll. This is the only branch
                    // that downloads through that call.
                    DaldaDex.WorkFronts.DownLoadAllAln(DBConn);
                    // xGetListAll here reads what DownLoadAllAln loaded, so no gCur value narrows
                    // the stored list.
                    xBUData.xLstWorkFront = DaldaDex.WorkFronts.xGetListAll();
                    TVLog.Nodes.Add(xTBName + " : " + xBUData.xLstWorkFront.Count.ToString());
                }
                else if (xTBName == "PTM_SAPMchLog")
                {
                }
                else if (xTBName == "PTM_PlannerLogIns")
                {
                }
            }
            catch
            {
                // A bare throw rethrows the same exception with its original stack trace. The
                // finally block then runs before the exception reaches the caller, so the cursor
                // is restored even on failure.
                throw;
            }
            finally
            {
                // The cursor is set back to the default on every exit, whether the table matched,
                // failed or was skipped. This holds even when no download took place.
                this.Cursor = Cursors.Default;
            }
        }


    }
}
