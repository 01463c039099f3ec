/*
 * Runs the admin form's server backup, restore, MB user-role and data-viewer tabs. Event handlers
 * read tree, combo and text box selections and pass them to DB, PopData, GarbageClearance,
 * CheckPlannerLogIns and the per-table collections; SelBURestore maps one table name to the
 * collection that writes its backed-up rows. Selecting a project node must come first: it writes
 * GVar.ConnString.DBName and mDBID6, and fills the backup-file tree that backup, delete and
 * restore then read. The data-viewer table tree is likewise filled on project selection before
 * View or Clear Garbage can act on it. Most handlers discard exceptions; backup, restore and role
 * assignment show the message instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;

using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;

using CQBClasses;
using DaldaDex;

namespace DaldaDex
{
    public partial class frmAdmin1 : Form
    {
        /// <summary>
        /// Holds the Name (key) of the project node selected last in either the backup tree or the
        /// data-viewer tree; both AfterSelect handlers overwrite it, so it reflects whichever tab
        /// was used most recently.
        /// </summary>
        static string mDBID6 = "";

        /// <summary>
        /// BackUp Data (Data Base)
        /// </summary>
        void SelBURestore(SqlConnection DBConn, BackUpData xBUData, string xTBName)
        {
            // Restores one table from a BackUpData object by choosing that table's collection and
            // its list from the backup. Any exception raised by any case ends the method inside
            // the empty catch, so the caller gets no signal that a table failed to restore.
            try
            {
                // Matching is exact and case-sensitive on the table name. Most cases follow one of
                // two shapes: the list is staged into a collection and then an upload call
                // receives only the connection, or a single call receives both the connection and
                // the list.
                switch (xTBName)
                {
                    // Table names that are recognised but restore nothing still have a case so
                    // that they do not fall through to the "Not Found" message in the default
                    // branch.
                    case "PTM_SAPCQPK":
                        break;

                    case "PTM_LabComFElongation":
                        // UpLoadAll is given only the connection, so the backed-up rows reach it
                        // through the preceding AddRange; the two calls must stay in this order.
                        // The Detail cases pair AddRange with UpLoadDetailsAll instead.
                        LTFIEIFinals.AddRange(xBUData.xLstLabComFElongation, true);
                        LTFIEIFinals.UpLoadAll(DBConn);
                        break;

                    case "PTM_LabComFElongationDetail":
                        LTFIEIFinals.AddRange(xBUData.xLstLabComFElongationDetail, true);
                        LTFIEIFinals.UpLoadDetailsAll(DBConn);
                        break;

                    case "PTM_LabAIVFinal":
                        LTAIVFinals.AddRange(xBUData.xLstLabAIVFinal, true);
                        LTAIVFinals.UpLoadAll(DBConn);
                        break;

                    case "PTM_LabAIVFinalDetail":
                        LTAIVFinals.AddRange(xBUData.xLstLabAIVFinalDetail, true);
                        LTAIVFinals.UpLoadDetailsAll(DBConn);
                        break;

                    case "PTM_LabSpGWAforCAgg":
                        LTAggBasketMethods.AddRange(xBUData.xLstLabSpGWAforCAgg, true);
                        LTAggBasketMethods.UpLoadAll(DBConn);
                        break;

                    case "PTM_LabSpGWAforCAggDetail":
                        LTAggBasketMethods.AddRange(xBUData.xLstLabSpGWAforCAggDetail, true);
                        LTAggBasketMethods.UpLoadDetailsAll(DBConn);
                        break;

                    case "PTM_LabSpGWAforCAggByPicometr":
                        LTAggPyconometers.AddRange(xBUData.xLstLabSpGWAforCAggByPicometr, true);
                        LTAggPyconometers.UpLoadAll(DBConn);
                        break;

                    case "PTM_LabSpGWAforCAggByPicometrDetail":
                        LTAggPyconometers.AddRange(xBUData.xLstLabSpGWAforCAggByPicometrDetail, true);
                        LTAggPyconometers.UpLoadDetailsAll(DBConn);
                        break;

                    case "PTM_LabFSIFinal":
                        LTFSIFinals.AddRange(xBUData.xLstLabFSIFinal, true);
                        LTFSIFinals.UpLoadAll(DBConn);
                        break;

                    case "PTM_LabFSIFinalDetail":
                        LTFSIFinals.AddRange(xBUData.xLstLabFSIFinalDetail, true);
                        LTFSIFinals.UpLoadDetailsAll(DBConn);
                        break;

                    case "PTM_LabGSAFinal":
                        LTGSAFinals.AddRange(xBUData.xLstLabGSAFinal, true);
                        LTGSAFinals.UpLoadAll(DBConn);
                        break;

                    case "PTM_LabGSAFinalDetail":
                        LTGSAFinals.AddRange(xBUData.xLstLabGSAFinalDetail, true);
                        LTGSAFinals.UpLoadDetailsAll(DBConn);
                        break;

                    case "PTM_LabLLCFinal":
                        LTLLCFinals.AddRange(xBUData.xLstLabLLCFinal, true);
                        LTLLCFinals.UpLoadAll(DBConn);
                        break;

                    case "PTM_LabLLCFinalDetail":
                        LTLLCFinals.AddRange(xBUData.xLstLabLLCFinalDetail, true);
                        LTLLCFinals.UpLoadDetailsAll(DBConn);
                        break;

                    case "PTM_LabMDDFinal":
                        LTMDDFinals.AddRange(xBUData.xLstLabMDDFinal, true);
                        LTMDDFinals.UpLoadAll(DBConn);
                        break;

                    case "PTM_LabMDDFinalDetail":
                        LTMDDFinals.AddRange(xBUData.xLstLabMDDFinalDetail, true);
                        LTMDDFinals.UpLoadDetailsAll(DBConn);
                        break;

                    case "PTM_LabSandGradetion":
                        LTSandGradations.AddRange(xBUData.xLstLabSandGradetion, true);
                        LTSandGradations.UpLoadAll(DBConn);
                        break;

                    case "PTM_LabSandGradetionDetail":
                        LTSandGradations.AddRange(xBUData.xLstLabSandGradetionDetail, true);
                        LTSandGradations.UpLoadDetailsAll(DBConn);
                        break;

                    case "PTM_LabConcreteDelivery":
                        LTConcreteDeliverys.AddRange(xBUData.xLstLabConcreteDelivery, true);
                        LTConcreteDeliverys.UpLoadAll(DBConn);
                        break;

                    case "PTM_LabConcreteDeliveryDetail":
                        LTConcreteDeliverys.AddRange(xBUData.xLstLabConcreteDeliveryDetail, true);
                        LTConcreteDeliverys.UpLoadDetailsAll(DBConn);
                        break;

                    case "PTM_LabSoundnessofCement":
                        LTSoundnessofCements.AddRange(xBUData.xLstLabSoundnessofCement, true);
                        LTSoundnessofCements.UpLoadAll(DBConn);
                        break;

                    case "PTM_LabSoundnessofCementDetail":
                        LTSoundnessofCements.AddRange(xBUData.xLstLabSoundnessofCementDetail, true);
                        LTSoundnessofCements.UpLoadDetailsAll(DBConn);
                        break;

                    case "PTM_LabSieveAna":
                        LTSieveAnlysiss.AddRange(xBUData.xLstLabSieveAna, true);
                        LTSieveAnlysiss.UpLoadAll(DBConn);
                        break;

                    case "PTM_LabSieveAnaDetail":
                        LTSieveAnlysiss.AddRange(xBUData.xLstLabSieveAnaDetail, true);
                        LTSieveAnlysiss.UpLoadDetailsAll(DBConn);
                        break;

                    case "PTM_LabCubeTest":
                        LTCubes.AddRange(xBUData.xLstLabCubeTest, true);
                        LTCubes.UpLoadAll(DBConn);
                        break;

                    case "PTM_LabCubeTestDetail":
                        LTCubes.AddRange(xBUData.xLstLabCubeTestDetail, true);
                        LTCubes.UpLoadDetailsAll(DBConn);
                        break;

                    case "PTM_LabFlexuralBeam":
                        LTFlexuralBeams.AddRange(xBUData.xLstLabFlexuralBeam, true);
                        LTFlexuralBeams.UpLoadAll(DBConn);
                        break;

                    case "PTM_LabFlexuralBeamDetail":
                        LTFlexuralBeams.AddRange(xBUData.xLstLabFlexuralBeamDetail, true);
                        LTFlexuralBeams.UpLoadDetailsAll(DBConn);
                        break;

                    case "PTM_LabFDT":
                        LTFDTs.AddRange(xBUData.xLstLabFDT, true);
                        LTFDTs.UpLoadAll(DBConn);
                        break;

                    case "PTM_LabFDTDetail":
                        LTFDTs.AddRange(xBUData.xLstLabFDTDetail, true);
                        LTFDTs.UpLoadDetailAll(DBConn);
                        break;
                    case "PTM_LabComStrengthCC":
                        LTFDTs.AddRange(xBUData.xLstLabFDTDetail, true);
                        LTFDTs.UpLoadDetailAll(DBConn);
                        break;

                    case "PTM_LabComStrengthCCDetail":
                        LTFDTs.AddRange(xBUData.xLstLabFDTDetail, true);
                        LTFDTs.UpLoadDetailAll(DBConn);
                        break;

                    // From here most tables use the single-call form, where the connection goes to
                    // AddRange together with the backed-up list and no separate upload follows.
                    case "PTM_MoApp_UserForm": MoApp_UserForms.AddRange(DBConn, xBUData.xLstUserForm); break;
                    case "PTM_PrjAnnoContentSetup": AnnoContentSetups.AddRange(DBConn, xBUData.xLstAnnConSetup); break;
                    case "PTM_PrjAnnoSetup": AnnoSetups.AddRange(DBConn, xBUData.xLstAnnoSetup); break;
                    case "PTM_PrjLineProp": LineProps.AddRange(DBConn, xBUData.xLstLineProp); break;
                    case "PTM_PrjBreakCH": BreakCHs.AddRange(DBConn, xBUData.xLstBreakCH, true); break;
                    case "PTM_PrjActiveStretch": ActiveStretchs.AddRange(DBConn, xBUData.xActiveStretchs); break;
                    case "PTM_PrjBarChartDef1": BarChartDefs.AddRange(xBUData.xLstBarChartDef, DBConn); break;
                    case "PTM_PrjBarChartDefDtl": BarChartDefDtls.AddRange(xBUData.xLstBarChartDefDtl, DBConn); break;
                    case "PTM_PrjBaseCH": BaseCHS.AddRangeAll(DBConn, xBUData.xLstBaseCH); break;
                    case "PTM_PrjParamDate": ParamDates.AddRange(DBConn, xBUData.xLstParamDate); break;
                    case "PTM_PrjItem": break;
                    case "PTM_PrjItemResMap": break;
                    case "PTM_PrjCalenderDay": CalenderDays.AddRange(DBConn, xBUData.xLstCalenderDay); break;
                    case "PTM_PrjDwgSetup": DwgSetups.AddRange(DBConn, xBUData.xLstDwgSetup); break;
                    case "PTM_PrjResComposition": ResCompositions.AddRange(DBConn, xBUData.xLstResComposition); break;
                    case "PTM_PrjHoliday": Holidays.AddRange(DBConn, xBUData.xLstHoliday); break;
                    case "PTM_PrjShift": Shifts.AddRange(DBConn, xBUData.xLstShift); break;
                    case "PTM_PrjIDC":
                        PrjIDCs.AddRange(xBUData.xLstPrjIDC, true);
                        PrjIDCs.UpLoad(DBConn);
                        break;
                    case "PTM_PrjIDCMonthly":
                        PrjIDCMonthlys.AddRange(xBUData.xLstPrjIDCMonthly);
                        PrjIDCMonthlys.UpLoadAll(DBConn);
                        break;
                    case "PTM_PrjKM": KMs.AddRangeAll(DBConn, xBUData.xLstKM); break;
                    case "PTM_PrjProperty": ProjectPropertys.AddRange(xBUData.xLstProjectProperty, DBConn); break;
                    case "PTM_PrjReportDef": ReportDefs.AddRange(DBConn, xBUData.xLstReportDef); break;
                    case "PTM_PrjRepDefCustom": RepDefCustoms.AddRange(DBConn, xBUData.xLstRepDefCustom); break;
                    case "PTM_PrjRepSchGH":
                        break;
                    // Same stage-then-upload order as the lab tables, using this collection's
                    // RAddRange and RIUpLoadAll names.
                    case "PTM_PrjResource":
                        Resources.RAddRange(DBConn, xBUData.xLstResource);
                        Resources.RIUpLoadAll(DBConn);
                        break;
                    case "PTM_PrjProcessor": Processors.AddRange(DBConn, xBUData.xLstProcessor); break;
                    case "PTM_PrjSelList": SelLists.AddRange(DBConn, xBUData.xLstSelList); break;
                    case "PTM_PrjSTType": STTypes.AddRange(DBConn, xBUData.xLstSTType); break;
                    case "PTM_PrjStrWF1": STWFs.AddRangeByAln(DBConn, xBUData.xLstStrWF); break;
                    case "PTM_PrjStructure": Structures.AddRange(DBConn, xBUData.xLstStructure, true); break;
                    case "PTM_PrjSTDefaultLink": STDefaultLinks.AddRange(xBUData.xLstSTDefaultLink, DBConn); break;
                    case "PTM_PrjSTParam": STParams.AddRange(xBUData.xLstSTParam, DBConn); break;
                    case "PTM_PrjSTItemDef": STItemDefs.AddRange(xBUData.xLstSTItemDef, DBConn); break;
                    case "PTM_PrjSTParamEqDef": STParamEqDefs.AddRange(xBUData.xLstSTItemDef, DBConn); break;
                    case "PTM_PrjStQuant": StQuants.AddRange(DBConn, xBUData.xLstStQuant); break;
                    case "PTM_PrjSTData": STDatas.AddRange(xBUData.xLstSTData, DBConn); break;
                    case "PTM_PrjStFD": StFDs.AddRange(DBConn, xBUData.xLstStFD); break;
                    case "PTM_PrjSTLookUpDef": STLookUpDefs.AddRange(DBConn, xBUData.xLstSTLookUpDef); break;
                    case "PTM_PrjSTPreProcDef": STPreProcDefs.AddRange(xBUData.xLstSTPreProcDef, DBConn); break;
                    case "PTM_Subset":
                        SSs.AddRange(DBConn, xBUData.xLstSS);
                        SSs.UpLoad(DBConn);
                        break;
                    case "PTM_PrjUnit": Units.AddRange(DBConn, xBUData.xLstUnit, true); break;
                    case "PTM_PrjPhase": Phases.AddRange(DBConn, xBUData.xLstPhase); break;
                    case "PTM_PrjPhaseDetail": PhaseDetails.AddRange(DBConn, xBUData.xLstPhaseDetail); break;
                    case "PTM_PrjWorkFront": WorkFronts.AddAlnRange(DBConn, xBUData.xLstWorkFront); break;
                    case "PTM_PrjWFItem": WFItems.AddRange(DBConn, xBUData.xLstWFItem); break;
                    case "PTM_PrjDateRange": DateRanges.AddRange(DBConn, xBUData.xLstDateRange); break;
                    case "PTM_PrjQtByLBD": QtByLBDs.AddRange(DBConn, xBUData.xLstQtByLBD); break;
                    case "PTM_PrjWFCH": WFCHs.AddRange(DBConn, xBUData.xLstWFCH); break;
                    case "PTM_PrjItemQuantity": ItemQuantitys.Add_All_Ph(DBConn, xBUData.xLstItemQuantity, true); break;
                    case "PTM_PrjStripChartSetting": StripChartSettings.AddRange(DBConn, xBUData.xLstStripChartSetting); break;
                    case "PTM_PrjLocation": Locations.AddRange(DBConn, xBUData.xLstStockYard); break;
                    case "PTM_PrjSYRes": SYRess.AddRange(xBUData.xLstSYRes, DBConn); break;
                    case "PTM_PrjItemRate":
                        ItemRates.AddRange(DBConn, xBUData.xLstItemRate);
                        ItemRates.UpLoad(DBConn);
                        break;
                    case "PTM_PrjCompByRange":
                        CompByRanges.AddRange(DBConn, xBUData.xLstCompByRange);
                        break;
                    case "PTM_MoApp_DLImage":
                        MoApp_DLImages.AddRange(DBConn, xBUData.xLstMoAppDLImage);
                        break;
                    case "PTM_Email":
                        Emails.AddRange(DBConn, xBUData.xLstEmail);
                        break;
                    case "PTM_ComposeMail":
                        ComposeMails.AddRange(xBUData.xLstComposeMail);
                        ComposeMails.UpLoad(DBConn);
                        break;
                    case "PTM_SendEMailReq":
                        SendEMailReqs.AddRange(DBConn, xBUData.xLstSendEMailReq);
                        break;
                    case "PTM_RTStyleDE":
                        RTFormDef912s.Set_mLst(DBConn, xBUData.xLstRTFormDef);
                        break;
                    case "PTM_PrjProcLBD": ProcLBDs.AddRange(DBConn, xBUData.xLstRPLBD); break;
                    case "PTM_RTFormDef912": RTFormDef912s.Set_mLst(DBConn, xBUData.xLstRTFormDef); break;
                    case "PTM_RTRepDef1": RTRepDef1s.AddRange(DBConn, xBUData.xLstRTRepDef1); break;
                    case "PTM_PrjRFIStatus": RFIStatuss.AddRange(DBConn, xBUData.xLstRFIStatus); break;
                    case "PTM_RTFormDef36": RTFormDef36s.AddRange(xBUData.xLstResTraForm, DBConn); break;
                    case "PTM_PrjResRate": ResRates.AddRange(DBConn, xBUData.xLstResRate); break;
                    case "PTM_PrjKX3DBuildDef": break;
                    case "PTM_PrjTaskPlanning": MultiTasks.UL_All(DBConn, xBUData.xLstMultiTaskPlan); break;
                    case "PTM_PrjTask1": MultiTasks.UL_All(DBConn, xBUData.xLstMultiTaskDPR); break;
                    case "PTM_PrjWorkComplete":
                        WorkCompletes.AddRange(DBConn, xBUData.xLstWorkComplete, true);
                        break;
                    case "PTM_PrjLinkTask": break;
                    case "PTM_ResTransfer1": RTFormDef36s.AddRange(xBUData.xLstResTraForm, DBConn); break;
                    // This table only shows a "To Do" message naming it and writes no rows.
                    case "PTM_PrjMCJobSheet": MessageBox.Show("To Do : " + xTBName); break;
                    case "PTM_PrjRepScheduleG": break;
                    case "PTM_PrjItemMajorMinor": ItemMajorMinors.AddRange(xBUData.xLstItemMajorMinor, DBConn); break;
                    case "PTM_PrjSGItemMinor": SGItemMajors.AddRange(DBConn, xBUData.xSGItemMajors); break;
                    case "PTM_PrjRepSchGMonthly": break;
                    case "PTM_PrjMonthlyPlanning": MoPlanWSs.AddRange(xBUData.xMoPlanWSs, true); MoPlanWSs.UpLoad(DBConn); break;
                    case "PTM_PrjMoIPC": MoIPCs.AddRange(DBConn, xBUData.xMoIPCs); break;
                    case "PTM_PrjRepCustDef": RepCustDefs.AddRange(DBConn, xBUData.xRepCustDefs); break;
                    case "PTM_SAPMchLog": break;
                    case "PTM_PlannerLogIns": break;
                    // Any table name without a case is reported to the user one message box at a
                    // time, and nothing is written for it.
                    default: MessageBox.Show(xTBName + " Not Found"); break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// DB Back Up Select
        /// </summary>
        private void TVDBBU_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Level-0 nodes are grouping roots rather than projects, so selecting one, or
                // having nothing selected, changes no state.
                if (TVSerBUPrj.SelectedNode == null || TVSerBUPrj.SelectedNode.Level == 0) { return; }

                // DBName is stored upper-cased, but the file list is filtered with the trimmed
                // text in its original case. The prefix test in PopTVBackUpFiles is
                // case-sensitive, so project "Alpha" lists "Alpha_1.bak" but not "ALPHA_1.bak".
                GVar.ConnString.DBName = TVSerBUPrj.SelectedNode.Text.Trim().ToUpper();
                mDBID6 = TVSerBUPrj.SelectedNode.Name;
                PopTVBackUpFiles(TVSerBUPrj.SelectedNode.Text.Trim());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Back Up Button Click
        /// </summary>
        private void btnBackUp_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // A blank or non-numeric entry makes TryParse set xTimeOut to 0, which the floor
                // then lifts to 30. For example "abc" gives 30, "12" gives 30 and "90" stays 90.
                // The value is stored as a string on the shared connection settings.
                double xTimeOut = 30;
                double.TryParse(txtSerBUTimeOut.Text.Trim(), out xTimeOut);
                if (xTimeOut < 30) xTimeOut = 30;
                GVar.ConnString.TimeOut = xTimeOut.ToString();

                // DB.BackUp receives the project tree, the file tree and the drive combo, and
                // returns file names that are used below only when the server is not local.
                List<string> xFiles = DB.BackUp(TVSerBUPrj, TVSerBUFiles, cmbSerBUServerDrive);
                // On a local server the file tree is rebuilt from the BackUp folder on disk, so it
                // also shows backups made earlier. On a remote server PopTVBackUpFiles would clear
                // the tree and return, so the names returned by DB.BackUp are shown instead.
                if (GVar.ConnString.DB_IPAddress.ToLower() == "localhost" && TVSerBUPrj.SelectedNode != null)
                {
                    string xPrjName = TVSerBUPrj.SelectedNode.Text.Trim();
                    PopTVBackUpFiles(xPrjName);
                }
                else
                {
                    // These nodes are added by text only, unlike PopTVBackUpFiles, which sets both
                    // key and text to the file name.
                    TVSerBUFiles.Nodes.Clear();
                    for (int i = 0; i < xFiles.Count; i++)
                    {
                        TVSerBUFiles.Nodes.Add(xFiles[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // The catch does not rethrow, so the cursor is restored on both the success and the
            // failure path.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Server BackUp Delete Selected file
        /// </summary>
        private void btnDelSelBUFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVSerBUFiles.SelectedNode == null) { return; }
                string xFileName = TVSerBUFiles.SelectedNode.Name;
                // The drive text is joined directly with "BackUp\\", so it must end with a
                // separator: "D:\" and "Alpha_1.bak" give "D:\BackUp\Alpha_1.bak". The node's Name
                // is used, which PopTVBackUpFiles sets to the file name.
                File.Delete(cmbSerBUServerDrive.Text.Trim() + "BackUp\\" + xFileName);

                // Rebuilds the list from disk so the deleted file disappears. This reads the
                // selected project node, and any exception here or in the delete is discarded.
                PopTVBackUpFiles(TVSerBUPrj.SelectedNode.Text.Trim());
            }
            catch
            {

            }
        }

        /// <summary>
        /// Keeps the chosen server drive in GVar.Path.ServerDrive and writes it under "DBDrive" in
        /// the per-user application registry key, so the choice can be read back in a later
        /// session.
        /// </summary>
        private void cmbBURestDrive_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GVar.Path.ServerDrive = cmbSerBUServerDrive.Text;
                Application.UserAppDataRegistry.SetValue("DBDrive", cmbSerBUServerDrive.Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Restore Button Click
        /// </summary>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            try
            {
                // The validation returns below happen inside the try, so the finally block still
                // restores the cursor when the user is told to pick a project or a file.
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                if (TVSerBUPrj.SelectedNode == null || TVSerBUPrj.SelectedNode.Level == 0)
                {
                    MessageBox.Show("Select Project");
                    return;
                }

                if (TVSerBUFiles.SelectedNode == null)
                {
                    MessageBox.Show("Select BackUp File");
                    return;
                }

                // The project name is passed trimmed but not upper-cased, unlike the DBName that
                // was stored when the node was selected.
                DB.Restore(TVSerBUPrj.SelectedNode.Text.Trim(), TVSerBUFiles, cmbSerBUServerDrive);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Fills the backup-file tree with the .bak files in the drive's BackUp folder whose names
        /// start with the given project name, in descending name order. Each node's key and text
        /// are both the file name, which the delete handler reads back through Name.
        /// </summary>
        void PopTVBackUpFiles(string xPrjName)
        {
            try
            {
                // The tree is cleared first, so on a non-local server it is left empty; the folder
                // is on this machine's drive and is read only when the database is local.
                TVSerBUFiles.Nodes.Clear();
                if (GVar.ConnString.DB_IPAddress.ToLower() != "localhost") return;

                List<string> xFiles = new List<string>();
                // No separator is added here, so the drive text must end with one: "D:\" gives
                // "D:\BackUp".
                string xPath = cmbSerBUServerDrive.Text.Trim() + "BackUp";


                // Creates the folder when it is missing, so a first visit shows an empty list
                // rather than failing in GetFiles.
                if (!Directory.Exists(xPath)) Directory.CreateDirectory(xPath);
                string[] xfiles = Directory.GetFiles(xPath);
                foreach (string xfile in xfiles)
                {
                    string filename = Path.GetFileName(xfile);
                    // The extension test ignores case, so "Alpha_1.BAK" is listed too.
                    if (filename.ToLower().EndsWith(".bak"))
                    {
                        xFiles.Add(filename);
                    }
                }

                // An empty name skips the filter and lists every .bak file. Otherwise the test is
                // a plain case-sensitive prefix match, so "Alpha" also matches "AlphaTwo_1.bak".
                // The length check stops Substring from throwing on shorter names.
                if (xPrjName != "")
                {
                    xFiles = xFiles.FindAll(p => p.Length > xPrjName.Length && p.Substring(0, xPrjName.Length) == xPrjName);
                }
                // Uses descending string order, so "Alpha_2.bak" is listed above "Alpha_1.bak".
                xFiles = xFiles.OrderByDescending(p => p).ToList();
                foreach (string xF in xFiles)
                {
                    TVSerBUFiles.Nodes.Add(xF, xF);
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Passes the MB users tree to DB.AssignRoleMBAdmin. Errors are shown to the user, unlike
        /// btnMBClear_Click, which discards them.
        /// </summary>
        private void btnMBAssignAdmin_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                DB.AssignRoleMBAdmin(TVMBUsers);
            }
            catch (Exception xErr)
            {
                MessageBox.Show(xErr.Message);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Passes the MB users tree to DB.DeleteMBAdmin. Any exception is discarded, and the
        /// finally block restores the cursor.
        /// </summary>
        private void btnMBClear_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                DB.DeleteMBAdmin(TVMBUsers);
            }
            catch
            {
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Ticks every second-level node of the MB users tree and expands each root so the change
        /// can be seen. The root nodes' own check boxes are left as they are, and deeper levels are
        /// not touched.
        /// </summary>
        private void BtnMBSelAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (TreeNode xRNode in TVMBUsers.Nodes)
                {
                    foreach (TreeNode xNode in xRNode.Nodes)
                    {
                        xNode.Checked = true;
                    }
                    xRNode.Expand();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears the same second-level check boxes that BtnMBSelAll_Click sets, then collapses the
        /// whole tree.
        /// </summary>
        private void btnMBUnSelAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (TreeNode xRNode in TVMBUsers.Nodes)
                {
                    foreach (TreeNode xNode in xRNode.Nodes)
                    {
                        xNode.Checked = false;
                    }
                }
                TVMBUsers.CollapseAll();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens a connection with the MB connection string and passes it to
        /// CheckPlannerLogIns.Delete_Tables_MB. Failures are discarded without a message.
        /// </summary>
        private void btnMBClearDeletedData_Click(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            using (SqlConnection DBConn = new SqlConnection(GVar.ConnString.MB))
            {
                try
                {
                    DBConn.Open();
                    CheckPlannerLogIns.Delete_Tables_MB(DBConn);
                }
                catch
                {
                }
                finally
                {
                    // Close runs in finally even when Open failed; the using block then disposes
                    // the connection as well.
                    DBConn.Close();
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Loads the table tree for the project picked in the data viewer. Root-level nodes and an
        /// empty selection are ignored, as in the backup tab.
        /// </summary>
        private void TVDataViewerDB_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVDViewerProjects.SelectedNode == null || TVDViewerProjects.SelectedNode.Level == 0) { return; }

                // DBName is written before GVar.ConnString.CQPrj is read on the next line, so any
                // part of that connection string taken from DBName already reflects the new
                // project.
                GVar.ConnString.DBName = TVDViewerProjects.SelectedNode.Text.Trim().ToUpper();
                using (SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj))
                {
                    mDBID6 = TVDViewerProjects.SelectedNode.Name;
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    DBConn.Open();
                    // PopData.PopTVPTM rebuilds TVDViewerTables, which btnView_Click and
                    // btnClearGarbage_Click then read.
                    PopData.PopTVPTM(DBConn, TVDViewerTables);
                    DBConn.Close();
                }
            }
            catch
            {
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Loads the selected table into the SPSCDViewer spreadsheet through mWS. Returning early
        /// with no selection still runs the finally block, which closes the connection and resets
        /// the cursor.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            using (SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj))
            {
                try
                {
                    if (TVDViewerTables.SelectedNode == null) { return; }
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    mTBName = TVDViewerTables.SelectedNode.Text;
                    DBConn.Open();
                    // A root node names a table directly and is loaded with its text.
                    if (TVDViewerTables.SelectedNode.Level == 0)
                    {
                        PopData.xLoad(DBConn, mTBName, SPSCDViewer, mWS);
                    }
                    else if (TVDViewerTables.SelectedNode.Level == 1 && TVDViewerTables.SelectedNode.Parent.Text == "Task")
                    {
                        // A child of the "Task" root is loaded by its node key, while mTBName is
                        // set to "Task" rather than the child's text. Children of other roots, and
                        // deeper nodes, load nothing.
                        mTBName = TVDViewerTables.SelectedNode.Parent.Text;
                        PopData.xLoadTask(DBConn, TVDViewerTables.SelectedNode.Name, SPSCDViewer, mWS);
                    }
                }
                catch
                {
                }
                finally
                {
                    DBConn.Close();
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Chooses between clearing every checked table and clearing only the selected table,
        /// reusing one open connection for all of them.
        /// </summary>
        private void btnClearGarbage_Click(object sender, EventArgs e)
        {
            using (SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj))
            {
                try
                {
                    DBConn.Open();
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    // Descendants walks every level of the tree, so a checked node at any depth
                    // selects the multi-table path. The list is used only for its count.
                    List<string> xTBNames = TVDViewerTables.Nodes.Descendants().Where(n => { return n.Checked; }).Select(n => { return n.Name; }).ToList();
                    if (xTBNames.Count > 0)
                    {
                        ClearGarbageMul(DBConn);
                    }
                    else
                    {
                        // With nothing checked and nothing selected there is nothing to clear; the
                        // return still runs the finally block.
                        if (TVDViewerTables.SelectedNode == null) { return; }
                        ClearGarbageSingle(DBConn, TVDViewerTables.SelectedNode.Text);
                    }
                }
                catch
                {
                }
                finally
                {
                    DBConn.Close();
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Makes sure the viewer has a worksheet named after the table, then passes that sheet, the
        /// connection and the name to GarbageClearance.xClearGarbage.
        /// </summary>
        void ClearGarbageSingle(SqlConnection DBConn, string xName)
        {
            try
            {
                bool t = false;
                // The loop only records whether a sheet with this exact name already exists, so
                // that the Add below never creates a second sheet with the same name.
                foreach (Worksheet item in SPSCDViewer.Document.Worksheets)
                {
                    if (item.Name == xName) { t = true; }
                }
                if (!t)
                {
                    SPSCDViewer.Document.Worksheets.Add(xName);
                }

                // The sheet was added above if it was missing, so First always finds a match here.
                GarbageClearance.xClearGarbage(SPSCDViewer.Document.Worksheets.First(p => p.Name == xName), DBConn, xName);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears each checked top-level table in tree order on the shared connection.
        /// ClearGarbageSingle discards its own exceptions, so one table that fails does not stop
        /// the tables after it.
        /// </summary>
        void ClearGarbageMul(SqlConnection DBConn)
        {
            try
            {
                for (int i = 0; i < TVDViewerTables.Nodes.Count; i++)
                {
                    if (TVDViewerTables.Nodes[i].Checked)
                    {
                        ClearGarbageSingle(DBConn, TVDViewerTables.Nodes[i].Text);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Closes the admin form; any exception raised while closing is discarded.
        /// </summary>
        private void btnDataViewerExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch
            {
            }
        }
    }
}
