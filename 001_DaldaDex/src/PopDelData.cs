/*
 * Shows previously deleted records in a spreadsheet for whichever tree node the user selects.
 * xLoad reads the Name of the selected node's parent and hands off to the matching Pop method.
 * That method queries the matching xDel_ table for rows whose DelTimeStamp equals the first 23
 * characters of the selected node's text. Each Pop method wraps its work in BeginUpdate/EndUpdate
 * on the spreadsheet document, clears the worksheet's used range, writes a header row at row 0 and
 * then writes one row per record beneath it. The connection is used exactly as passed in, so
 * callers must hand over an open connection. Errors are swallowed, leaving on screen whatever was
 * written before the failure.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;

namespace DaldaDex
{
    public partial class PopDelData
    {
        /// <summary>
        /// Routes a tree selection to its loader by the parent node's Name. Each comparison is an
        /// exact, case-sensitive string match, and each matching branch returns at once, so only
        /// the first match runs. If no name matches, nothing is cleared or written, and the
        /// worksheet keeps showing the previous result. Any exception thrown while dispatching is
        /// dropped by the empty catch at the end.
        /// </summary>
        public static void xLoad(SqlConnection dbCon, TreeView TV, SpreadsheetControl SPSC, Worksheet xWS)
        {
            try
            {
                string checkClick = "";
                // A node at level 0 has no parent, so this guard is what keeps the Parent access
                // on the next line from throwing. Selecting a root node, or having nothing
                // selected, leaves the sheet untouched.
                if (TV.SelectedNode == null || TV.SelectedNode.Level == 0) return;
                // The key is the parent's Name, not its Text. The selected node's own Text is read
                // later by the loaders as the timestamp filter.
                checkClick = TV.SelectedNode.Parent.Name;
                if (checkClick == "PTM_PrjPhase") { PopPhases(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjPhaseDetail") { PopPhaseDetails(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjItem") { PopItems(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjWorkFront") { PopWorkFront(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjWFItem") { PopWFItem(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjWFCH") { PopWFCH(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjUnit") { PopUnits(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjSS") { PopSubSets(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjHoliday") { PopHoliDays(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjShift") { PopShift(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjIDC") { PopPrjIDC(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjIDCMonthly") { PopPrjIDCMonthly(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjSelList") { PopSelLists(dbCon, TV, SPSC, xWS); return; }
                // Children of this parent return without loading anything. The sheet keeps its
                // earlier contents rather than being cleared.
                if (checkClick == "PTM_PlannerLogIns") { return; }

                // Handler names do not always mirror the table name; for example, PTM_PrjStrWF1
                // goes to PopStrWF. When tracing a node, search by the quoted string rather than
                // by the method name.
                if (checkClick == "PTM_PrjItemResMap") { PopItemResMap(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjRFIItem") { PopRFIItem(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjSTType") { PopSTType(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjStrWF1") { PopStrWF(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjStructure") { PopStructure(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjBaseCH") { PopBaseCH(dbCon, TV, SPSC, xWS); return; }

                // Node names here must match the tree's Name values character for character,
                // including spellings such as Calender. Changing either side without the other
                // silently stops loading.
                if (checkClick == "PTM_PrjCalenderDay") { PopCalenderDays(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjKM") { PopKMs(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjProperty") { PopProjectProperty(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjKMRange") { PopKMRange(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjDateRange") { PopDateRanges(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjBreakCH") { PopBreakCH(dbCon, TV, SPSC, xWS); return; }

                if (checkClick == "PTM_PrjActiveStretch") { PopActiveStretches(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjResource") { PopResources(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjResComposition") { PopResCompositions(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjCompByRange") { PopCompByRange(dbCon, TV, SPSC, xWS); return; }



                if (checkClick == "PTM_PrjResRate") { PopResRate(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjResTransporter") { PopResTransporter(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjProcessor") { PopProcessor(dbCon, TV, SPSC, xWS); return; }
                // PTM_PrjLocation is handled by PopStockYard, one of several places where the
                // handler name differs from the node name.
                if (checkClick == "PTM_PrjLocation") { PopStockYard(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjSYRes") { PopStockYardRes(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjProcLBD") { PopRPLBD(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjResProcessor") { PopResProcessor(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjResQtyMo") { PopResQtyMo(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjQtByLBD") { PopQtByLBD(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjItemQuantity") { PopItemQuantity(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjItemRate") { PopItemRate(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjStQuant") { PopSTQuants(dbCon, TV, SPSC, xWS); return; }

                if (checkClick == "PTM_PrjSTDefaultLink") { PopSTDefaultLink(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjSTParam") { PopSTParam(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjSTItemDef") { PopSTItemDef(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjSTParamEqDef") { PopSTParamEqDef(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjStFD") { PopFixduration(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjSTLookUpDef") { PopSTLookUpDef(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjSTPreProcDef") { PopSTPreProDef(dbCon, TV, SPSC, xWS); return; }

                if (checkClick == "PTM_PrjSTData") { PopSTData(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjTaskPlanning") { PopTaskPlanning(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjLinkTask") { PopLinkTask(dbCon, TV, SPSC, xWS); return; }
                // PTM_PrjMonthlyPlanning maps to PopMonthlyPercentPlanning, so the method name
                // cannot be derived from the node name.
                if (checkClick == "PTM_PrjMonthlyPlanning"){ PopMonthlyPercentPlanning(dbCon, TV, SPSC, xWS);return;}
                if (checkClick == "PTM_PrjTask1") { PopTask(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjWorkComplete") { PopWorkComplete(dbCon, TV, SPSC, xWS); return; }
                
                
                if (checkClick == "PTM_PrjAnnoContentSetup") { PopAnnoContentSetup(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjAnnoSetup") { PopAnnoSetUps(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjLineProp") { PopLineProperty(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjDwgSetup") { PopDwgSetup(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjItemMajorMinor") { PopItemMinor(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjStripChartSetting") { PopStripChartSetting(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjDPRFormat") { PopDPRFormat(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjSelSet") { PopSSCombo(dbCon, TV, SPSC, xWS); return; }
                // Names without the Prj infix, such as PTM_Loading and PTM_SendEMailReq, are
                // matched the same way as the rest.
                if (checkClick == "PTM_Loading") { PopLoading(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_SendEMailReq") { PopSendEMailReq(dbCon, TV, SPSC, xWS); return; }

                if (checkClick == "PTM_PrjBarChartDef1") { PopBarChartDef(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjBarChartDefDtl") { PopBarChartDefDtl(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_RTFormDef36") { PopRTFormDef36(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_RTFormDef912") { PopRTFormDef912(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_RTRepDef1") { PopRTRepDef(dbCon, TV, SPSC, xWS); return; }

                if (checkClick == "PTM_PrjRFIStatus") { PopRFIStatus(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjThreeDDwg") { PopThreeDDwg(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_MRNRes") { PopMRNRes(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjKX3DBuildDef") { PopKX3DBuildDef(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjFileReadFormat") { PopReadFileFormats(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjFileReadFormatMap") { PopFileReadFormatMap(dbCon, TV, SPSC, xWS); return; }


                if (checkClick == "PTM_PrjRepScheduleG") { PopRepSchG(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjReportDef") { PopReportDefs(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjRepDefCustom") { PopReportDefCustom(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjRepSchGH") { PopRepSchGH(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjSGItemMinor") { PopSGItemMinor(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjRepSchGMonthly") { PopRepSchGMonthly(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjMoIPC") { PopMoIPC(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjRepCustDef") { PopRepCustDef(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjParamDate") { PopParamDate(dbCon, TV, SPSC, xWS); return; }


                // The transfer and stock nodes from here on also pass the same connection, tree,
                // control and worksheet to their loaders.
                if (checkClick == "PTM_MRNTransfer") { PopMRNTransfer(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_MRNCon") { PopMRNConsumption(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_InternalTransfer") { PopInternalTransfer(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_ResTransfer1") { PopResTransfer(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_ResStock") { PopResStock(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_ResReCon") { PopResReCon(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_PrjProcessDef") { PopPrjProcessDef(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_ResStockFormDef") { PopResStockFormDef(dbCon, TV, SPSC, xWS); return; }


                if (checkClick == "PTM_MoApp_DLImage") { PopDLImage(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_MoApp_Message") { PopMoAppMessage(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_MoApp_UserForm") { PopUserForm(dbCon, TV, SPSC, xWS); return; }

                // Most lab tables come in pairs, a parent name and the same name with a Detail
                // suffix. Each suffix has its own branch because the match is on the whole string.
                if (checkClick == "PTM_LabAIVFinal") { PopLabAIVFinal(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_LabAIVFinalDetail") { PopLabAIVFinalDetail(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_LabComFElongation") { PopLabComFElongation(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_LabComFElongationDetail") { PopLabComFElongationDetail(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_LabComStrengthCC") { PopLabComStrengthCC(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_LabComStrengthCCDetail") { PopLabComStrengthCCDetail(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_LabConcreteDelivery") { PopLabConcreteDelivery(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_LabConcreteDeliveryDetail") { PopLabConcreteDeliveryDetail(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_LabCubeTest") { PopLabCubeTest(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_LabCubeTestDetail") { PopLabCubeTestDetail(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_LabFDT") { PopLabFDT(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_LabFDTDetail") { PopLabFDTDetail(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_LabFlexuralBeam") { PopLabFlexuralBeam(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_LabFlexuralBeamDetail") { PopLabFlexuralBeamDetail(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_LabFSIFinal") { PopLabFSIFinal(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_LabFSIFinalDetail") { PopLabFSIFinalDetail(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_LabGSAFinal") { PopLabGSAFinal(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_LabGSAFinalDetail") { PopLabGSAFinalDetail(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_LabLLCFinal") { PopLabLLCFinal(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_LabLLCFinalDetail") { PopLabLLCFinalDetail(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_LabMDDFinal") { PopLabMDDFinal(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_LabMDDFinalDetail") { PopLabMDDFinalDetail(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_LabSandGradetion") { PopLabSandGradetion(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_LabSandGradetionDetail") { PopLabSandGradetionDetail(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_LabSieveAna") { PopLabSieveAna(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_LabSieveAnaDetail") { PopLabSieveAnaDetail(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_LabSoundnessofCement") { PopLabSoundnessofCement(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_LabSoundnessofCementDetail") { PopLabSoundnessofCementDetail(dbCon, TV, SPSC, xWS); return; }
                // The comparison string here begins with xDel_, unlike its neighbours. It only
                // matches a parent node whose Name is exactly that text.
                if (checkClick == "xDel_PTM_LabSpGWAforCAgg") { PopLabSpGWAforCAgg(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_LabSpGWAforCAggByPicometr") { PopLabSpGWAforCAggByPicometr(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_LabSpGWAforCAggByPicometrDetail") { PopLabSpGWAforCAggByPicometrDetail(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_LabSpGWAforCAggDetail") { PopLabSpGWAforCAggDetail(dbCon, TV, SPSC, xWS); return; }

                if (checkClick == "PTM_SAPCQPK") { PopSAPCQPK(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_SAPMchLogWBS") { PopSAPMchLogWBS(dbCon, TV, SPSC, xWS); return; }

                if (checkClick == "PTM_ManDocType") { PopDWGType(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_ManDocStatusTypes") { PopDWGTrasactionTypes(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_ManDocs") { PopManDocs(dbCon, TV, SPSC, xWS); return; }
                if (checkClick == "PTM_ManDocStatus") { PopManDocStatus(dbCon, TV, SPSC, xWS); return; }
                
                if (checkClick == "PTM_ManDocRel") { PopManDocRel(dbCon, TV, SPSC, xWS); return; }
                
                if (checkClick == "PTM_Email") { PopEmail(dbCon, TV, SPSC, xWS); return; }
                
                if (checkClick == "PTM_ComposeMail")  { PopComposeMail(dbCon, TV, SPSC, xWS); return; }
                
                // This is the last comparison. Any other parent name reaches the end of the try
                // block and returns with no effect.
                if (checkClick == "PTM_ManDocTypeDtls") { PopManDocTypeDtls(dbCon, TV, SPSC, xWS); return; }
                

            }
            catch { }
        }
        /// <summary>
        /// Loads deleted phase rows for the selected timestamp into ten columns. Columns 0 to 9 are
        /// ID, name, child phase ID, a placeholder, type, sequence number, machine, server,
        /// deletion time and deleting user. Column 5 is the only numeric cell; every other value is
        /// written as a string.
        /// </summary>
        public static void PopPhases(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int nRow = 0;
                // BeginUpdate holds back screen redraws while the rows are written. The matching
                // EndUpdate sits in finally, so the document leaves update mode even when the
                // query or a conversion throws.
                SpSh.Document.BeginUpdate();
                // Clearing the used range removes rows left by an earlier, longer result. Without
                // it, old rows would stay visible below a shorter new result.
                mWS.GetUsedRange().Clear();
                // Row 0 holds the header. The column indexes here must stay in step with the nR1
                // writes below, or values end up under the wrong heading.
                Row nR = mWS.Rows[0];
                nR[0].Value = "xID"; nR[1].Value = "xName"; nR[2].Value = "xChildPhaseId"; nR[3].Value = "xChildPhase";
                nR[4].Value = "xType"; nR[5].Value = "xSeqNo";
                nR[6].Value = "MCName"; nR[7].Value = "ServerName";
                nR[8].Value = "DelTimeStamp"; nR[9].Value = "DelUserID";

                // Freezing row 0 keeps the header in view while the user scrolls through the
                // records.
                mWS.FreezeRows(0);
                // The timestamp is passed as a parameter rather than joined into the SQL text, so
                // the node's text is only ever a value in the query.
                SqlCommand SqlCom = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjPhase WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                // Substring(0, 23) throws if the node text is shorter than 23 characters. The
                // catch below then swallows it, leaving the sheet with only the new header row.
                // Any text after the 23rd character is ignored for matching.
                SqlCom.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                SqlCom.CommandType = CommandType.Text;
                // The using block closes the reader even if a cell write throws, so the connection
                // is not left with an open reader.
                using (SqlDataReader DrRes = SqlCom.ExecuteReader())
                {
                    while (DrRes.Read())
                    {
                        // nRow is incremented before use, so the first record lands in row 1
                        // directly under the header. For example, three records fill rows 1, 2 and
                        // 3.
                        nRow++;
                        Row nR1 = mWS.Rows[nRow];
                        nR1[0].Value = DrRes["xID"].ToString();
                        nR1[1].Value = DrRes["xName"].ToString();
                        nR1[2].Value = DrRes["xChildPhaseId"].ToString();
                        // This column always gets a literal dash rather than a value from the
                        // query, even though the header names it xChildPhase.
                        nR1[3].Value = "-";
                        nR1[4].Value = DrRes["xType"].ToString();
                        // The value goes through ToString before Convert.ToInt32, so a database
                        // null becomes an empty string. That throws a FormatException, and loading
                        // stops after the rows already written. A non-numeric or out-of-range
                        // value stops loading the same way.
                        nR1[5].Value = Convert.ToInt32(DrRes["xSeqNo"].ToString());
                        nR1[6].Value = DrRes["MCName"].ToString(); nR1[7].Value = DrRes["ServerName"].ToString();
                        nR1[8].Value = DrRes["DelTimeStamp"].ToString();
                        nR1[9].Value = DrRes["DelUserID"].ToString();

                    }
                }
            }
            catch { }
            finally
            {

                // EndUpdate runs on every path that passed BeginUpdate, including after a
                // swallowed exception, so the spreadsheet always redraws with whatever rows were
                // written.
                SpSh.Document.EndUpdate();
            }
        }
        /// <summary>
        /// Loads deleted phase-detail rows for the selected timestamp into nine columns: ID, name,
        /// type, value, column name, machine, server, deletion time and deleting user. It uses the
        /// same clear, header, freeze and fill steps as PopPhases. Every cell is written as a
        /// string, so only query or reader errors end the load early.
        /// </summary>
        public static void PopPhaseDetails(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int nRow = 0;
                // The update batch opened here is closed by the finally block, matching the
                // pairing in PopPhases.
                SpSh.Document.BeginUpdate();
                // Clearing first means a shorter result here never shows stale phase rows from a
                // previous selection.
                mWS.GetUsedRange().Clear();
                // These header positions must match the nR1 indexes written for each record.
                Row nR = mWS.Rows[0];
                nR[0].Value = "xID"; nR[1].Value = "xName"; nR[2].Value = "xType"; nR[3].Value = "xValue";
                nR[4].Value = "xColName";
                nR[5].Value = "MCName"; nR[6].Value = "ServerName";
                nR[7].Value = "DelTimeStamp"; nR[8].Value = "DelUserID";

                mWS.FreezeRows(0);
                SqlCommand SqlCom = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjPhaseDetail WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                // The same 23-character prefix of the selected node's text is the filter here. A
                // shorter text throws and leaves only the header row showing.
                SqlCom.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                SqlCom.CommandType = CommandType.Text;
                using (SqlDataReader DrRes = SqlCom.ExecuteReader())
                {
                    while (DrRes.Read())
                    {
                        nRow++;
                        // Rows start at index 1 because nRow is incremented before use, keeping
                        // row 0 for the header.
                        Row nR1 = mWS.Rows[nRow];
                        nR1[0].Value = DrRes["xID"].ToString();
                        nR1[1].Value = DrRes["xName"].ToString();
                        nR1[2].Value = DrRes["xType"].ToString();
                        // xValue is copied as text with no conversion, so a null becomes an empty
                        // cell instead of stopping the load.
                        nR1[3].Value = DrRes["xValue"].ToString();
                        nR1[4].Value = DrRes["xColName"].ToString();
                        nR1[5].Value = DrRes["MCName"].ToString(); nR1[6].Value = DrRes["ServerName"].ToString();
                        nR1[7].Value = DrRes["DelTimeStamp"].ToString();
                        nR1[8].Value = DrRes["DelUserID"].ToString();

                    }
                }
            }
            catch { }
            finally
            {

                // This always runs, so a failed query still ends the update batch and redraws the
                // sheet.
                SpSh.Document.EndUpdate();
            }
        }
    }
}
