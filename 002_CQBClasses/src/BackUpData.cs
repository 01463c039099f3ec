/*
 * Holds one backup as a single serializable object: two strings, xType and xDBName, plus one
 * public list per record type, with several record types kept in more than one list under
 * different names. Every list field has an initializer, so an instance from either constructor
 * starts with each collection empty and non-null, and callers fill the lists afterwards with Add
 * or by assigning new lists. The two-argument constructor stores the two strings and then replaces
 * most lists with fresh empty instances; the parameterless one only resets the strings. The class
 * has no methods besides its constructors, so code that builds or restores a backup decides which
 * lists are filled and how their items relate.
 */
using System;
using System.Collections.Generic;
using CQBClasses;
using DrareRel;
namespace CQBClasses
{
    /// <summary>
    /// With [Serializable], formatters that honor the attribute, such as BinaryFormatter, write
    /// every field of the object graph. Each element type held in these lists must also be
    /// serializable for the whole object to serialize. Those formatters set fields straight from
    /// the stream without running either constructor below, so the empty-list defaults apply only
    /// to objects created in code.
    /// </summary>
    [Serializable]
    public class BackUpData
    {
        /// <summary>
        /// Starts as "" from its initializer. The two-argument constructor overwrites it with
        /// xxType as passed, so a null argument leaves this field null rather than "".
        /// </summary>
        public string xType = "";
        /// <summary>
        /// Same pattern as xType: "" by default, replaced by xxDBName in the two-argument
        /// constructor, including when that argument is null.
        /// </summary>
        public string xDBName = "";

        /// <summary>
        /// Every list field from here to xLstClientDtls has its own initializer, so none of them is
        /// null after construction by either constructor. Callers can Add to any list without a
        /// null check. An empty list and a list that was never filled look the same to code that
        /// reads the backup.
        /// </summary>
        public List<ActiveStretch> xActiveStretchs = new List<ActiveStretch>();
        /// <summary>
        /// The two-argument constructor does not reassign xLstCHNEs or xLstFieldBook. They keep the
        /// instance created by this initializer, which is still an empty, non-null list.
        /// </summary>
        public List<ChNE> xLstCHNEs = new List<ChNE>();
        public List<FieldBook> xLstFieldBook = new List<FieldBook>();
        public List<SAPCQPK> xSAPCQPKs = new List<SAPCQPK>();
        public List<AnnoContentSetup> xLstAnnConSetup = new List<AnnoContentSetup>();
        public List<AnnoSetup> xLstAnnoSetup = new List<AnnoSetup>();
        public List<LineProp> xLstLineProp = new List<LineProp>();
        public List<BarChartDef> xLstBarChartDef = new List<BarChartDef>();
        public List<BarChartDefDtl> xLstBarChartDefDtl = new List<BarChartDefDtl>();
        public List<BaseCH> xLstBaseCH = new List<BaseCH>();
        public List<BreakCH> xLstBreakCH = new List<BreakCH>();
        public List<Shift> xLstShift = new List<Shift>();
        public List<CalenderDay> xLstCalenderDay = new List<CalenderDay>();
        public List<ParamDate> xLstParamDate = new List<ParamDate>();
        public List<DwgSetup> xLstDwgSetup = new List<DwgSetup>();
        public List<ResComposition> xLstResComposition = new List<ResComposition>();
        public List<Holiday> xLstHoliday = new List<Holiday>();
        public List<PrjIDC> xLstPrjIDC = new List<PrjIDC>();
        public List<PrjIDCMonthly> xLstPrjIDCMonthly = new List<PrjIDCMonthly>();
        public List<KM> xLstKM = new List<KM>();
        public List<ProjectProperty> xLstProjectProperty = new List<ProjectProperty>();
        public List<ReportDef> xLstReportDef = new List<ReportDef>();
        /// <summary>
        /// xLstStripChartDef is also left out of the constructor's reassignments and relies only on
        /// this initializer for its empty list.
        /// </summary>
        public List<StripChartDef> xLstStripChartDef = new List<StripChartDef>();
        public List<Resource> xLstResource = new List<Resource>();
        public List<Processor> xLstProcessor = new List<Processor>();
        public List<SelList> xLstSelList = new List<SelList>();
        public List<Structure> xLstStructure = new List<Structure>();
        public List<STDefaultLink> xLstSTDefaultLink = new List<STDefaultLink>();
        public List<STParam> xLstSTParam = new List<STParam>();
        public List<STItemDef> xLstSTItemDef = new List<STItemDef>();
        /// <summary>
        /// Holds STItemDef records, the same element type as xLstSTItemDef above, but as a separate
        /// list instance. An item added to one does not appear in the other, so code that writes or
        /// reads these records must pick the list by field name, not by type.
        /// </summary>
        public List<STItemDef> xLstSTParamEqDef = new List<STItemDef>();
        public List<StQuant> xLstStQuant = new List<StQuant>();
        public List<STData> xLstSTData = new List<STData>();
        public List<StFD> xLstStFD = new List<StFD>();
        public List<STLookUpDef> xLstSTLookUpDef = new List<STLookUpDef>();
        public List<STPreProcDef> xLstSTPreProcDef = new List<STPreProcDef>();
        public List<SS> xLstSS = new List<SS>();
        public List<Unit> xLstUnit = new List<Unit>();
        public List<Phase> xLstPhase = new List<Phase>();
        public List<PhaseDetail> xLstPhaseDetail = new List<PhaseDetail>();
        public List<WorkFront> xLstWorkFront = new List<WorkFront>();
        public List<WFItem> xLstWFItem = new List<WFItem>();
        /// <summary>
        /// xLstWFItemQty is not reassigned in the two-argument constructor. It keeps the empty list
        /// from this initializer.
        /// </summary>
        public List<WFItemQty> xLstWFItemQty = new List<WFItemQty>();
        public List<DateRange> xLstDateRange = new List<DateRange>();
        public List<QtByLBD> xLstQtByLBD = new List<QtByLBD>();
        public List<WFCH> xLstWFCH = new List<WFCH>();
        public List<ItemQuantity> xLstItemQuantity = new List<ItemQuantity>();
        public List<StripChartSetting> xLstStripChartSetting = new List<StripChartSetting>();
        /// <summary>
        /// The field name and the element type differ here: xLstStockYard holds Location records.
        /// Code looking for Location data must use this field name.
        /// </summary>
        public List<Location> xLstStockYard = new List<Location>();
        public List<SYRes> xLstSYRes = new List<SYRes>();
        public List<ItemRate> xLstItemRate = new List<ItemRate>();
        public List<CompByRange> xLstCompByRange = new List<CompByRange>();
        public List<MoApp_Form> xLstMoAppForms = new List<MoApp_Form>();
        public List<MoApp_Data> xLstMoAppServerData = new List<MoApp_Data>();
        public List<PhaseMapIQ> xLstPhaseMap = new List<PhaseMapIQ>();
        public List<DPRFormat> xLstDPRFormat = new List<DPRFormat>();
        /// <summary>
        /// xLstSSCombo holds SelectionSet items, and xLstSS above holds SS items. They are
        /// unrelated lists of different types.
        /// </summary>
        public List<SelectionSet> xLstSSCombo = new List<SelectionSet>();
        public List<MoApp_DLImage> xLstMoAppDLImage = new List<MoApp_DLImage>();
        public List<Dongle> xLstDongle = new List<Dongle>();
        public List<Email> xLstEmail = new List<Email>();
        public List<ComposeMail> xLstComposeMail = new List<ComposeMail>();
        public List<Loading> xLstLoading = new List<Loading>();
        public List<MoApp_Message> xLstMoAppMessage = new List<MoApp_Message>();
        public List<SendEMailReq> xLstSendEMailReq = new List<SendEMailReq>();
        public List<MRNTransfer> xLstMRNTransfer = new List<MRNTransfer>();
        public List<MRNCon> xLstMRNCon = new List<MRNCon>();
        public List<InternalTransfer> xLstInternalTransfer = new List<InternalTransfer>();
        public List<ProcLBD> xLstRPLBD = new List<ProcLBD>();
        public List<ResProcMap> xLstResProc = new List<ResProcMap>();
        public List<ResQtyMo> xLstResQtyMo = new List<ResQtyMo>();
        /// <summary>
        /// xLstRTFormDef holds RTFormDef912, while xLstResTraForm further down holds RTFormDef36.
        /// They are two distinct element types kept in separate lists.
        /// </summary>
        public List<RTFormDef912> xLstRTFormDef = new List<RTFormDef912>();
        public List<RTRepDef1> xLstRTRepDef1 = new List<RTRepDef1>();
        public List<RFIStatus> xLstRFIStatus = new List<RFIStatus>();
        public List<RTFormDef36> xLstResTraForm = new List<RTFormDef36>();
        public List<ResRate> xLstResRate = new List<ResRate>();
        public List<ResTransporter> xLstResTransporter = new List<ResTransporter>();
        public List<ThreeDDwgDef> xLstThreeDDwg = new List<ThreeDDwgDef>();
        public List<MRNRes> xLstMRNRes = new List<MRNRes>();
        public List<KX3DBuildDef> xLstKX3DBuildDef = new List<KX3DBuildDef>();
        public List<LinkTask> xLstLinkTask = new List<LinkTask>();
        public List<ResTransfer> xLstResTransfer = new List<ResTransfer>();
        /// <summary>
        /// xLstRepScheduleG holds SchG records, and xLstRPLBD and xLstResProc above hold ProcLBD
        /// and ResProcMap. For these fields the element type cannot be read off the field name.
        /// </summary>
        public List<SchG> xLstRepScheduleG = new List<SchG>();
        /// <summary>
        /// xLstItemMajorMinor is not reassigned in the two-argument constructor and keeps the empty
        /// list from this initializer.
        /// </summary>
        public List<ItemMajorMinor> xLstItemMajorMinor = new List<ItemMajorMinor>();
        /// <summary>
        /// Holds SGItemMajor, the same element type as xSGItemMajors declared later. The two are
        /// separate list instances, so filling one leaves the other empty.
        /// </summary>
        public List<SGItemMajor> xLstRepSchGMinor = new List<SGItemMajor>();
        public List<MoApp_FormOption> xLstFormOption = new List<MoApp_FormOption>();
        /// <summary>
        /// Holds RepSchGH, the same element type as xRepSchGH declared later, again as an
        /// independent list.
        /// </summary>
        public List<RepSchGH> xLstRepBillingQty = new List<RepSchGH>();
        public List<RepDefCustom> xLstRepDefCustom = new List<RepDefCustom>();
        public List<RepSchGMonthly> xLstRepSchGMonthly = new List<RepSchGMonthly>();
        public List<STWF> xLstStrWF = new List<STWF>();
        public List<STType> xLstSTType = new List<STType>();
        public List<WorkComplete> xLstWorkComplete = new List<WorkComplete>();
        public List<MoApp_UserForm> xLstUserForm = new List<MoApp_UserForm>();
        public List<MoApp_ReportEntry> xLstReportEntries = new List<MoApp_ReportEntry>();
        public List<MCJobSheet> xLstMCJobSheet = new List<MCJobSheet>();
        public List<ResStock> xLstResStock = new List<ResStock>();
        /// <summary>
        /// xLstProcProcAssign, xLstDCDef2, xLstLabTestDef and xLstDCData2 are all skipped by the
        /// two-argument constructor. They keep the empty lists from their initializers.
        /// </summary>
        public List<ProcProcAssign> xLstProcProcAssign = new List<ProcProcAssign>();
        public List<RDCDef> xLstDCDef2 = new List<RDCDef>();
        public List<LabTestDef> xLstLabTestDef = new List<LabTestDef>();
        public List<RDCData> xLstDCData2 = new List<RDCData>();
        public List<ResStockFormDef> xLstResStockFormDef = new List<ResStockFormDef>();
        /// <summary>
        /// xLstMultiTaskPlan and xLstMultiTaskDPR both hold MultiTask items as two independent
        /// lists. Which one receives a given MultiTask depends only on the calling code.
        /// </summary>
        public List<MultiTask> xLstMultiTaskPlan = new List<MultiTask>();
        public List<MultiTask> xLstMultiTaskDPR = new List<MultiTask>();

        /// <summary>
        /// xPrjIDCs and xPrjIDCMonthlys hold the same element types as xLstPrjIDC and
        /// xLstPrjIDCMonthly declared above. Each field is its own list, so the backup can carry
        /// two separate sets of PrjIDC and PrjIDCMonthly records.
        /// </summary>
        public List<PrjIDC> xPrjIDCs = new List<PrjIDC>();
        public List<PrjIDCMonthly> xPrjIDCMonthlys = new List<PrjIDCMonthly>();
        public List<RepCustDef> xRepCustDefs = new List<RepCustDef>();
        /// <summary>
        /// Shares the RepSchGH element type with xLstRepBillingQty but is a separate list.
        /// </summary>
        public List<RepSchGH> xRepSchGH = new List<RepSchGH>();
        /// <summary>
        /// Shares the SGItemMajor element type with xLstRepSchGMinor but is a separate list.
        /// </summary>
        public List<SGItemMajor> xSGItemMajors = new List<SGItemMajor>();
        public List<MoIPC> xMoIPCs = new List<MoIPC>();
        public List<MoPlanWS> xMoPlanWSs = new List<MoPlanWS>();
        /// <summary>
        /// The LT lists from here on come in pairs: a record type followed by its Detail type, for
        /// example LTCube with LTCubeDetail. Nothing in this class links a detail item to its
        /// header item. Any such relation lives in the item types or in the code that fills them.
        /// </summary>
        public List<LTCube> xLstLabCubeTest = new List<LTCube>();
        public List<LTCubeDetail> xLstLabCubeTestDetail = new List<LTCubeDetail>();
        public List<LTFlexuralBeam> xLstLabFlexuralBeam = new List<LTFlexuralBeam>();
        public List<LTFlexuralBeamDetail> xLstLabFlexuralBeamDetail = new List<LTFlexuralBeamDetail>();
        public List<LTFDT> xLstLabFDT = new List<LTFDT>();
        public List<LTFDTDetail> xLstLabFDTDetail = new List<LTFDTDetail>();
        public List<LTComConcretestrength> xLstLabComStrengthCC = new List<LTComConcretestrength>();
        public List<LTComConcretestrengthDetail> xLstLabComStrengthCCDetail = new List<LTComConcretestrengthDetail>();
        public List<LTFIEIFinal> xLstLabComFElongation = new List<LTFIEIFinal>();
        public List<LTFIEIFinalDetail> xLstLabComFElongationDetail = new List<LTFIEIFinalDetail>();

        /// <summary>
        /// A second group of header and Detail pairs, declared the same way as the previous group
        /// and reset the same way in the two-argument constructor.
        /// </summary>
        public List<LTAIVFinal> xLstLabAIVFinal = new List<LTAIVFinal>();
        public List<LTAIVFinalDetail> xLstLabAIVFinalDetail = new List<LTAIVFinalDetail>();
        public List<LTAggBasketMethod> xLstLabSpGWAforCAgg = new List<LTAggBasketMethod>();
        public List<LTAggBasketMethodDetail> xLstLabSpGWAforCAggDetail = new List<LTAggBasketMethodDetail>();
        public List<LTAggPyconometer> xLstLabSpGWAforCAggByPicometr = new List<LTAggPyconometer>();
        public List<LTAggPyconometerDetail> xLstLabSpGWAforCAggByPicometrDetail = new List<LTAggPyconometerDetail>();
        public List<LTFSIFinal> xLstLabFSIFinal = new List<LTFSIFinal>();
        public List<LTFSIFinalDetail> xLstLabFSIFinalDetail = new List<LTFSIFinalDetail>();
        public List<LTGSAFinal> xLstLabGSAFinal = new List<LTGSAFinal>();
        public List<LTGSAFinalDetail> xLstLabGSAFinalDetail = new List<LTGSAFinalDetail>();
        public List<LTLLCFinal> xLstLabLLCFinal = new List<LTLLCFinal>();
        public List<LTLLCFinalDetail> xLstLabLLCFinalDetail = new List<LTLLCFinalDetail>();
        public List<LTMDDFinal> xLstLabMDDFinal = new List<LTMDDFinal>();
        public List<LTMDDFinalDetail> xLstLabMDDFinalDetail = new List<LTMDDFinalDetail>();

        /// <summary>
        /// The last group of LT header and Detail pairs. Like the groups above, each list in it
        /// starts empty and is replaced with a new empty list by the two-argument constructor.
        /// </summary>
        public List<LTSandGradation> xLstLabSandGradetion = new List<LTSandGradation>();
        public List<LTSandGradationDetail> xLstLabSandGradetionDetail = new List<LTSandGradationDetail>();
        public List<LTConcreteDelivery> xLstLabConcreteDelivery = new List<LTConcreteDelivery>();
        public List<LTConcreteDeliveryDetail> xLstLabConcreteDeliveryDetail = new List<LTConcreteDeliveryDetail>();
        public List<LTSoundnessofCement> xLstLabSoundnessofCement = new List<LTSoundnessofCement>();
        public List<LTSoundnessofCementDetail> xLstLabSoundnessofCementDetail = new List<LTSoundnessofCementDetail>();
        public List<LTSieveAnlysis> xLstLabSieveAna = new List<LTSieveAnlysis>();
        public List<LTSieveAnlysisDetail> xLstLabSieveAnaDetail = new List<LTSieveAnlysisDetail>();

        /// <summary>
        /// Unlike the LT lists above, LTClientDetail has no matching header list here. It stands
        /// alone.
        /// </summary>
        public List<LTClientDetail> xLstClientDtls = new List<LTClientDetail>();



        /// <summary>
        /// Sets the two strings first, then assigns a new empty list to most list fields. The new
        /// lists replace the instances made by the field initializers, which run before this body.
        /// A list is empty on return whether or not it is reassigned here. The arguments are stored
        /// without checks, so empty or null strings pass through unchanged.
        /// </summary>
        public BackUpData(string xxType, string xxDBName)
        {
            this.xType = xxType;
            this.xDBName = xxDBName;
            // Each pair of lines below follows the same pattern: create a new empty list of the
            // field's element type, then call TrimExcess on it. No items are copied, so any
            // records must be added after the constructor returns.
            xActiveStretchs = new List<ActiveStretch>();
            xActiveStretchs.TrimExcess();
            xSAPCQPKs = new List<SAPCQPK>();
            xSAPCQPKs.TrimExcess();
            xLstAnnConSetup = new List<AnnoContentSetup>();
            xLstAnnConSetup.TrimExcess();
            xLstAnnoSetup = new List<AnnoSetup>();
            xLstAnnoSetup.TrimExcess();
            xLstLineProp = new List<LineProp>();
            xLstLineProp.TrimExcess();
            xLstBarChartDef = new List<BarChartDef>();
            xLstBarChartDef.TrimExcess();
            xLstBarChartDefDtl = new List<BarChartDefDtl>();
            xLstBarChartDefDtl.TrimExcess();

            // Reassignment resumes with BaseCH, BreakCH, Shift, CalenderDay, ParamDate, DwgSetup
            // and ResComposition, in declaration order.
            xLstBaseCH = new List<BaseCH>();
            xLstBaseCH.TrimExcess();
            xLstBreakCH = new List<BreakCH>();
            xLstBreakCH.TrimExcess();
            xLstShift = new List<Shift>();
            xLstShift.TrimExcess();
            xLstCalenderDay = new List<CalenderDay>();
            xLstCalenderDay.TrimExcess();
            xLstParamDate = new List<ParamDate>();
            xLstParamDate.TrimExcess();
            xLstDwgSetup = new List<DwgSetup>();
            xLstDwgSetup.TrimExcess();
            xLstResComposition = new List<ResComposition>();
            xLstResComposition.TrimExcess();


            // xLstPrjIDC and xLstPrjIDCMonthly are reset here. Their same-typed counterparts
            // xPrjIDCs and xPrjIDCMonthlys are reset separately further down.
            xLstHoliday = new List<Holiday>();
            xLstHoliday.TrimExcess();
            xLstPrjIDC = new List<PrjIDC>();
            xLstPrjIDC.TrimExcess();
            xLstPrjIDCMonthly = new List<PrjIDCMonthly>();
            xLstPrjIDCMonthly.TrimExcess();


            xLstKM = new List<KM>();
            xLstKM.TrimExcess();
            xLstProjectProperty = new List<ProjectProperty>();
            xLstProjectProperty.TrimExcess();
            xLstReportDef = new List<ReportDef>();
            xLstReportDef.TrimExcess();



            // xLstStripChartDef, declared between xLstReportDef and xLstResource, has no
            // reassignment here and keeps its initializer list.
            xLstResource = new List<Resource>();
            xLstResource.TrimExcess();
            xLstProcessor = new List<Processor>();
            xLstProcessor.TrimExcess();

            xLstSelList = new List<SelList>();
            xLstSelList.TrimExcess();

            xLstStructure = new List<Structure>();
            xLstStructure.TrimExcess();

            xLstSTDefaultLink = new List<STDefaultLink>();
            xLstSTDefaultLink.TrimExcess();

            xLstSTParam = new List<STParam>();
            xLstSTParam.TrimExcess();
            xLstSTItemDef = new List<STItemDef>();
            xLstSTItemDef.TrimExcess();

            // Gets its own new list, distinct from the one just assigned to xLstSTItemDef. The two
            // same-typed fields never share an instance.
            xLstSTParamEqDef = new List<STItemDef>();
            xLstSTParamEqDef.TrimExcess();

            xLstStQuant = new List<StQuant>();
            xLstStQuant.TrimExcess();
            xLstSTData = new List<STData>();
            xLstSTData.TrimExcess();
            xLstStFD = new List<StFD>();
            xLstStFD.TrimExcess();
            xLstSTLookUpDef = new List<STLookUpDef>();
            xLstSTLookUpDef.TrimExcess();
            xLstSTPreProcDef = new List<STPreProcDef>();
            xLstSTPreProcDef.TrimExcess();

            xLstSS = new List<SS>();
            xLstSS.TrimExcess();

            xLstUnit = new List<Unit>();
            xLstUnit.TrimExcess();

            xLstPhase = new List<Phase>();
            xLstPhase.TrimExcess();

            xLstPhaseDetail = new List<PhaseDetail>();
            xLstPhaseDetail.TrimExcess();

            xLstWorkFront = new List<WorkFront>();
            xLstWorkFront.TrimExcess();

            // xLstWFItemQty, declared after xLstWFItem, is not reassigned here. Its empty list
            // comes from the initializer.
            xLstWFItem = new List<WFItem>();
            xLstWFItem.TrimExcess();


            xLstDateRange = new List<DateRange>();
            xLstDateRange.TrimExcess();
            xLstQtByLBD = new List<QtByLBD>();
            xLstQtByLBD.TrimExcess();
            xLstWFCH = new List<WFCH>();
            xLstWFCH.TrimExcess();

            xLstItemQuantity = new List<ItemQuantity>();
            xLstItemQuantity.TrimExcess();

            xLstStripChartSetting = new List<StripChartSetting>();
            xLstStripChartSetting.TrimExcess();

            // Resets the Location list held under the xLstStockYard name.
            xLstStockYard = new List<Location>();
            xLstStockYard.TrimExcess();

            xLstSYRes = new List<SYRes>();
            xLstSYRes.TrimExcess();

            xLstItemRate = new List<ItemRate>();
            xLstItemRate.TrimExcess();

            xLstCompByRange = new List<CompByRange>();
            xLstCompByRange.TrimExcess();


            // The MoApp_ prefixed lists and the records after them are reset in declaration order.
            // Each field gets a list of its own declared element type.
            xLstMoAppForms = new List<MoApp_Form>();
            xLstMoAppForms.TrimExcess();
            xLstMoAppServerData = new List<MoApp_Data>();
            xLstMoAppServerData.TrimExcess();

            xLstPhaseMap = new List<PhaseMapIQ>();
            xLstPhaseMap.TrimExcess();
            xLstDPRFormat = new List<DPRFormat>();
            xLstDPRFormat.TrimExcess();
            xLstSSCombo = new List<SelectionSet>();
            xLstSSCombo.TrimExcess();
            xLstMoAppDLImage = new List<MoApp_DLImage>();
            xLstMoAppDLImage.TrimExcess();
            xLstDongle = new List<Dongle>();
            xLstDongle.TrimExcess();
            xLstEmail = new List<Email>();
            xLstEmail.TrimExcess();
            xLstComposeMail = new List<ComposeMail>();
            xLstComposeMail.TrimExcess();
            xLstLoading = new List<Loading>();
            xLstLoading.TrimExcess();
            xLstMoAppMessage = new List<MoApp_Message>();
            xLstMoAppMessage.TrimExcess();
            xLstSendEMailReq = new List<SendEMailReq>();
            xLstSendEMailReq.TrimExcess();
            xLstMRNTransfer = new List<MRNTransfer>();
            xLstMRNTransfer.TrimExcess();
            xLstMRNCon = new List<MRNCon>();
            xLstMRNCon.TrimExcess();
            xLstInternalTransfer = new List<InternalTransfer>();
            xLstInternalTransfer.TrimExcess();
            xLstRPLBD = new List<ProcLBD>();
            xLstRPLBD.TrimExcess();
            xLstResProc = new List<ResProcMap>();
            xLstResProc.TrimExcess();
            xLstResQtyMo = new List<ResQtyMo>();
            xLstResQtyMo.TrimExcess();

            // RTFormDef912 and RTFormDef36 lists are reset separately. xLstResTraForm is the
            // RTFormDef36 one.
            xLstRTFormDef = new List<RTFormDef912>();
            xLstRTFormDef.TrimExcess();
            xLstRTRepDef1 = new List<RTRepDef1>();
            xLstRTRepDef1.TrimExcess();
            xLstRFIStatus = new List<RFIStatus>();
            xLstRFIStatus.TrimExcess();
            xLstResTraForm = new List<RTFormDef36>();
            xLstResTraForm.TrimExcess();
            xLstResRate = new List<ResRate>();
            xLstResRate.TrimExcess();
            xLstResTransporter = new List<ResTransporter>();
            xLstResTransporter.TrimExcess();

            xLstThreeDDwg = new List<ThreeDDwgDef>();
            xLstThreeDDwg.TrimExcess();
            xLstMRNRes = new List<MRNRes>();
            xLstMRNRes.TrimExcess();
            xLstKX3DBuildDef = new List<KX3DBuildDef>();
            xLstKX3DBuildDef.TrimExcess();

            xLstLinkTask = new List<LinkTask>();
            xLstLinkTask.TrimExcess();
            xLstResTransfer = new List<ResTransfer>();
            xLstResTransfer.TrimExcess();
            // xLstItemMajorMinor is declared between xLstRepScheduleG and xLstRepSchGMinor but is
            // not reset here.
            xLstRepScheduleG = new List<SchG>();
            xLstRepScheduleG.TrimExcess();
            xLstRepSchGMinor = new List<SGItemMajor>();
            xLstRepSchGMinor.TrimExcess();
            xLstFormOption = new List<MoApp_FormOption>();
            xLstFormOption.TrimExcess();
            // Resets xLstRepBillingQty. xRepSchGH, of the same RepSchGH type, is reset later as
            // its own list.
            xLstRepBillingQty = new List<RepSchGH>();
            xLstRepBillingQty.TrimExcess();
            xLstRepDefCustom = new List<RepDefCustom>();
            xLstRepDefCustom.TrimExcess();
            xLstRepSchGMonthly = new List<RepSchGMonthly>();
            xLstRepSchGMonthly.TrimExcess();
            xLstStrWF = new List<STWF>();
            xLstStrWF.TrimExcess();
            xLstSTType = new List<STType>();
            xLstSTType.TrimExcess();

            xLstWorkComplete = new List<WorkComplete>();
            xLstWorkComplete.TrimExcess();
            xLstUserForm = new List<MoApp_UserForm>();
            xLstUserForm.TrimExcess();

            xLstReportEntries = new List<MoApp_ReportEntry>();
            xLstReportEntries.TrimExcess();


            // xLstProcProcAssign, xLstDCDef2, xLstLabTestDef and xLstDCData2 fall between these
            // fields in the declarations and keep their initializer lists.
            xLstMCJobSheet = new List<MCJobSheet>();
            xLstMCJobSheet.TrimExcess();
            xLstResStock = new List<ResStock>();
            xLstResStock.TrimExcess();

            xLstResStockFormDef = new List<ResStockFormDef>();
            xLstResStockFormDef.TrimExcess();

            // Creates the two MultiTask lists as separate instances, so plan and DPR items stay
            // apart, as the field names indicate.
            xLstMultiTaskPlan = new List<MultiTask>();
            xLstMultiTaskPlan.TrimExcess();
            xLstMultiTaskDPR = new List<MultiTask>();
            xLstMultiTaskDPR.TrimExcess();

            // Resets the second set of same-typed lists declared after xLstMultiTaskDPR. Each one
            // gets a new instance separate from its xLst counterpart.
            xPrjIDCs = new List<PrjIDC>();
            xPrjIDCs.TrimExcess();
            xPrjIDCMonthlys = new List<PrjIDCMonthly>();
            xPrjIDCMonthlys.TrimExcess();
            xRepCustDefs = new List<RepCustDef>();
            xRepCustDefs.TrimExcess();
            xRepSchGH = new List<RepSchGH>();
            xRepSchGH.TrimExcess();
            // xSGItemMajors gets its own list, separate from xLstRepSchGMinor, which was reset
            // above with the same element type.
            xSGItemMajors = new List<SGItemMajor>();
            xSGItemMajors.TrimExcess();
            xMoIPCs = new List<MoIPC>();
            xMoIPCs.TrimExcess();
            xMoPlanWSs = new List<MoPlanWS>();
            xMoPlanWSs.TrimExcess();
            // Resets each LT header list and its Detail list in pairs, following the order of the
            // declarations.
            xLstLabCubeTest = new List<LTCube>();
            xLstLabCubeTest.TrimExcess();
            xLstLabCubeTestDetail = new List<LTCubeDetail>();
            xLstLabCubeTestDetail.TrimExcess();
            xLstLabFlexuralBeam = new List<LTFlexuralBeam>();
            xLstLabFlexuralBeam.TrimExcess();
            xLstLabFlexuralBeamDetail = new List<LTFlexuralBeamDetail>();
            xLstLabFlexuralBeamDetail.TrimExcess();
            xLstLabFDT = new List<LTFDT>();
            xLstLabFDT.TrimExcess();
            xLstLabFDTDetail = new List<LTFDTDetail>();
            xLstLabFDTDetail.TrimExcess();
            xLstLabComStrengthCC = new List<LTComConcretestrength>();
            xLstLabComStrengthCC.TrimExcess();
            xLstLabComStrengthCCDetail = new List<LTComConcretestrengthDetail>();
            xLstLabComStrengthCCDetail.TrimExcess();
            xLstLabComFElongation = new List<LTFIEIFinal>();
            xLstLabComFElongation.TrimExcess();
            xLstLabComFElongationDetail = new List<LTFIEIFinalDetail>();
            xLstLabComFElongationDetail.TrimExcess();

            // Continues the LT pairs with the AIV, aggregate, FSI, GSA, LLC, MDD, sand gradation,
            // concrete delivery, soundness and sieve types, each header followed by its Detail
            // list.
            xLstLabAIVFinal = new List<LTAIVFinal>();
            xLstLabAIVFinal.TrimExcess();
            xLstLabAIVFinalDetail = new List<LTAIVFinalDetail>();
            xLstLabAIVFinalDetail.TrimExcess();
            xLstLabSpGWAforCAgg = new List<LTAggBasketMethod>();
            xLstLabSpGWAforCAgg.TrimExcess();
            xLstLabSpGWAforCAggDetail = new List<LTAggBasketMethodDetail>();
            xLstLabSpGWAforCAggDetail.TrimExcess();
            xLstLabSpGWAforCAggByPicometr = new List<LTAggPyconometer>();
            xLstLabSpGWAforCAggByPicometr.TrimExcess();
            xLstLabSpGWAforCAggByPicometrDetail = new List<LTAggPyconometerDetail>();
            xLstLabSpGWAforCAggByPicometrDetail.TrimExcess();
            xLstLabFSIFinal = new List<LTFSIFinal>();
            xLstLabFSIFinal.TrimExcess();
            xLstLabFSIFinalDetail = new List<LTFSIFinalDetail>();
            xLstLabFSIFinalDetail.TrimExcess();
            xLstLabGSAFinal = new List<LTGSAFinal>();
            xLstLabGSAFinal.TrimExcess();
            xLstLabGSAFinalDetail = new List<LTGSAFinalDetail>();
            xLstLabGSAFinalDetail.TrimExcess();
            xLstLabLLCFinal = new List<LTLLCFinal>();
            xLstLabLLCFinal.TrimExcess();
            xLstLabLLCFinalDetail = new List<LTLLCFinalDetail>();
            xLstLabLLCFinalDetail.TrimExcess();
            xLstLabMDDFinal = new List<LTMDDFinal>();
            xLstLabMDDFinal.TrimExcess();
            xLstLabMDDFinalDetail = new List<LTMDDFinalDetail>();
            xLstLabMDDFinalDetail.TrimExcess();
            xLstLabSandGradetion = new List<LTSandGradation>();
            xLstLabSandGradetion.TrimExcess();
            xLstLabSandGradetionDetail = new List<LTSandGradationDetail>();
            xLstLabSandGradetionDetail.TrimExcess();
            xLstLabConcreteDelivery = new List<LTConcreteDelivery>();
            xLstLabConcreteDelivery.TrimExcess();
            xLstLabConcreteDeliveryDetail = new List<LTConcreteDeliveryDetail>();
            xLstLabConcreteDeliveryDetail.TrimExcess();
            xLstLabSoundnessofCement = new List<LTSoundnessofCement>();
            xLstLabSoundnessofCement.TrimExcess();
            xLstLabSoundnessofCementDetail = new List<LTSoundnessofCementDetail>();
            xLstLabSoundnessofCementDetail.TrimExcess();
            xLstLabSieveAna = new List<LTSieveAnlysis>();
            xLstLabSieveAna.TrimExcess();
            xLstLabSieveAnaDetail = new List<LTSieveAnlysisDetail>();
            xLstLabSieveAnaDetail.TrimExcess();

            // The last reset: the standalone LTClientDetail list, after which every LT list on the
            // object is a new empty instance.
            xLstClientDtls = new List<LTClientDetail>();
            xLstClientDtls.TrimExcess();


        }
        /// <summary>
        /// Builds an instance without naming a type or source string. Every list comes from its
        /// field initializer, so it is just as empty and non-null as one from the two-argument
        /// constructor. Serializers that require a public parameterless constructor, such as
        /// XmlSerializer, can use it.
        /// </summary>
        public BackUpData()
        {
            // Assigns the same "" values the field initializers already set, so both strings end
            // up empty on this path.
            xType = "";
            xDBName = "";
        }
    }
}
