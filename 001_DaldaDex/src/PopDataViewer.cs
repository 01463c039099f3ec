/*
 * Copies the rows of a SQL Server table into a DevExpress spreadsheet worksheet, picking the table
 * from the node selected in a WinForms tree. xLoad reads the selected node's Name and passes the
 * same connection, tree, control and worksheet to one fill method per table name. Each fill method
 * shown reads the whole table into a list first, then clears the sheet, writes a header row of
 * column names at row 0 and one record per row from row 1. The sheet writes are bracketed by
 * Document.BeginUpdate and an EndUpdate in a finally block. Exceptions in xLoad and in both fill
 * methods shown end in empty catch blocks, so a failed load gives no message. The connection must
 * already be open, because SqlCommand.ExecuteReader throws on a closed one.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DrareRel;
using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet;
using Microsoft.VisualBasic;
using DevExpress.Utils;


namespace DaldaDex
{
    public partial class PopDataViewer
    {
        /// <summary>
        /// Picks the fill method by exact, case-sensitive string equality between the selected
        /// node's Name and a table name, testing the names in order so the first match wins. A name
        /// that matches no branch falls through every test and leaves the worksheet as it was.
        /// Adding a table means adding a node with that Name and a branch here.
        /// </summary>
        public static void xLoad(SqlConnection dbCon, TreeView TV, SpreadsheetControl SPSC, Worksheet xWS)
        {
            // Any exception thrown by a fill method surfaces here and is discarded, so the
            // worksheet keeps whatever that method had already written.
            try
            {
                string s = "";

                // With nothing selected there is no table to show, so the worksheet is left
                // untouched.
                if (TV.SelectedNode == null)
                    return;

                // Name, not the displayed Text, is the key, so each node's Name must be spelled
                // exactly like the string it is compared with below.
                s = TV.SelectedNode.Name;

                // Each branch passes the same four arguments through unchanged; PTM_PlannerLogIns
                // returns without loading, so selecting that node leaves the previous table on the
                // sheet.
                if (s == "PTM_PrjPhase")
                    PopPhases(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjPhaseDetail")
                    PopPhaseDetails(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjItem")
                    PopItems(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjWorkFront")
                    PopWorkFront(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjWFItem")
                    PopWFItem(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjWFCH")
                    PopWFCH(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjUnit")
                    PopUnits(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjSS")
                    PopSubSets(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjHoliday")
                    PopHoliDays(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjShift")
                    PopShift(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjIDC")
                    PopPrjIDC(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjIDCMonthly")
                    PopPrjIDCMonthly(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjSelList")
                    PopSelLists(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PlannerLogIns")
                    return;
                else if (s == "PTM_PrjSTType")
                    PopSTType(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjStrWF1")
                    PopStrWF(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjStructure")
                    PopStructure(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjBaseCH")
                    PopBaseCH(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjCalenderDay")
                    PopCalenderDays(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjKM")
                    PopKMs(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjProperty")
                    PopProjectProperty(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjDateRange")
                    PopDateRanges(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjBreakCH")
                    PopBreakCH(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjActiveStretch")
                    PopActiveStretches(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjResource")
                    PopResources(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjResComposition")
                    PopResCompositions(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjCompByRange")
                    PopCompByRange(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjResRate")
                    PopResRate(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjResTransporter")
                    PopResTransporter(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjProcessor")
                    PopProcessor(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjLocation")
                    PopStockYard(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjSYRes")
                    PopStockYardRes(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjProcLBD")
                    PopRPLBD(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjResProcessor")
                    PopResProcessor(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjResQtyMo")
                    PopResQtyMo(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjQtByLBD")
                    PopQtByLBD(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjItemQuantity")
                    PopItemQuantity(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjItemRate")
                    PopItemRate(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjStQuant")
                    PopSTQuants(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjSTDefaultLink")
                    PopSTDefaultLink(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjSTParam")
                    PopSTParam(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjSTItemDef")
                    PopSTItemDef(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjSTParamEqDef")
                    PopSTParamEqDef(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjStFD")
                    PopFixduration(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjSTLookUpDef")
                    PopSTLookUpDef(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjSTPreProcDef")
                    PopSTPreProDef(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjSTData")
                    PopSTData(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjTaskPlanning")
                    PopTaskPlanning(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjLinkTask")
                    PopLinkTask(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjMonthlyPlanning")
                    PopMonthlyPercentPlanning(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjTask1")
                    PopTask(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjWorkComplete")
                    PopWorkComplete(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjAnnoContentSetup")
                    PopAnnoContentSetup(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjAnnoSetup")
                    PopAnnoSetUps(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjLineProp")
                    PopLineProperty(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjDwgSetup")
                    PopDwgSetup(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjItemMajorMinor")
                    PopItemMinor(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjStripChartSetting")
                    PopStripChartSetting(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjDPRFormat")
                    PopDPRFormat(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_Loading")
                    PopLoading(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_SendEMailReq")
                    PopSendEMailReq(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjBarChartDef1")
                    PopBarChartDef(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjBarChartDefDtl")
                    PopBarChartDefDtl(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_RTFormDef36")
                    PopRTFormDef36(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_RTFormDef912")
                    PopRTFormDef912(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_RTRepDef1")
                    PopRTRepDef(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjRFIStatus")
                    PopRFIStatus(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_MRNRes")
                    PopMRNRes(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjKX3DBuildDef")
                    PopKX3DBuildDef(dbCon, TV, SPSC, xWS);

                else if (s == "PTM_PrjFileReadFormat")
                    PopReadFileFormats(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjFileReadFormatMap")
                    PopFileReadFormatMap(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjRepScheduleG")
                    PopRepSchG(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjReportDef")
                    PopReportDefs(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjRepDefCustom")
                    PopReportDefCustom(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjRepSchGH")
                    PopRepSchGH(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjSGItemMinor")
                    PopSGItemMinor(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjRepSchGMonthly")
                    PopRepSchGMonthly(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjMoIPC")
                    PopMoIPC(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjRepCustDef")
                    PopRepCustDef(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_PrjParamDate")
                    PopParamDate(dbCon, TV, SPSC, xWS);

                else if (s == "PTM_MRNTransfer")
                    PopMRNTransfer(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_MRNCon")
                    PopMRNConsumption(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_InternalTransfer")
                    PopInternalTransfer(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_ResTransfer1")
                    PopResTransfer(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_ResStock")
                    PopResStock(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_ResReCon")
                    PopResReCon(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_ResStockFormDef")
                    PopResStockFormDef(dbCon, TV, SPSC, xWS);

                else if (s == "PTM_MoApp_DLImage")
                    PopDLImage(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_MoApp_Message")
                    PopMoAppMessage(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_MoApp_UserForm")
                    PopUserForm(dbCon, TV, SPSC, xWS);

                else if (s == "PTM_LabAIVFinal")
                    PopLabAIVFinal(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_LabAIVFinalDetail")
                    PopLabAIVFinalDetail(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_LabComFElongation")
                    PopLabComFElongation(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_LabComFElongationDetail")
                    PopLabComFElongationDetail(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_LabComStrengthCC")
                    PopLabComStrengthCC(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_LabComStrengthCCDetail")
                    PopLabComStrengthCCDetail(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_LabConcreteDelivery")
                    PopLabConcreteDelivery(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_LabConcreteDeliveryDetail")
                    PopLabConcreteDeliveryDetail(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_LabCubeTest")
                    PopLabCubeTest(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_LabCubeTestDetail")
                    PopLabCubeTestDetail(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_LabFDT")
                    PopLabFDT(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_LabFDTDetail")
                    PopLabFDTDetail(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_LabFlexuralBeam")
                    PopLabFlexuralBeam(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_LabFlexuralBeamDetail")
                    PopLabFlexuralBeamDetail(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_LabFSIFinal")
                    PopLabFSIFinal(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_LabFSIFinalDetail")
                    PopLabFSIFinalDetail(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_LabGSAFinal")
                    PopLabGSAFinal(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_LabGSAFinalDetail")
                    PopLabGSAFinalDetail(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_LabLLCFinal")
                    PopLabLLCFinal(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_LabLLCFinalDetail")
                    PopLabLLCFinalDetail(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_LabMDDFinal")
                    PopLabMDDFinal(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_LabMDDFinalDetail")
                    PopLabMDDFinalDetail(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_LabSandGradetion")
                    PopLabSandGradetion(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_LabSandGradetionDetail")
                    PopLabSandGradetionDetail(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_LabSieveAna")
                    PopLabSieveAna(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_LabSieveAnaDetail")
                    PopLabSieveAnaDetail(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_LabSoundnessofCement")
                    PopLabSoundnessofCement(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_LabSoundnessofCementDetail")
                    PopLabSoundnessofCementDetail(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_LabSpGWAforCAgg")
                    PopLabSpGWAforCAgg(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_LabSpGWAforCAggByPicometr")
                    PopLabSpGWAforCAggByPicometr(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_LabSpGWAforCAggByPicometrDetail")
                    PopLabSpGWAforCAggByPicometrDetail(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_LabSpGWAforCAggDetail")
                    PopLabSpGWAforCAggDetail(dbCon, TV, SPSC, xWS);


                else if (s == "PTM_SAPCQPK")
                    PopSAPCQPK(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_SAPMchLogWBS")
                    PopSAPMchLogWBS(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_ManDocType")
                    PopDWGType(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_ManDocStatusTypes")
                    PopDWGTrasactionTypes(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_ManDocs")
                    PopManDocs(dbCon, TV, SPSC, xWS);
                else if (s == "PTM_ManDocStatus")
                    PopManDocStatus(dbCon, TV, SPSC, xWS);

                else if (s == "PTM_ManDocRel")
                    PopManDocRel(dbCon, TV, SPSC, xWS);

                else if (s == "PTM_Email")
                    PopEmail(dbCon, TV, SPSC, xWS);


                else if (s == "PTM_ComposeMail")
                    PopComposeMail(dbCon, TV, SPSC, xWS);

                else if (s == "PTM_ManDocTypeDtls")
                    PopManDocTypeDtls(dbCon, TV, SPSC, xWS);




            }
            catch
            {
            }

        }

        #region Data filling Methods

        /// <summary>
        /// Writes the phases as a two-level outline: each row whose xID has three characters is
        /// written, followed at once by every row whose xID has six characters and starts with
        /// those three. For IDs "001", "002", "001002", "002001", "00101" the sheet gets 001,
        /// 001002, 002, 002001 in that order. Rows with any other ID length, such as "00101", and
        /// six-character IDs with no three-character parent, are never written. Parents appear in
        /// the order the reader returned them.
        /// </summary>
        public static void PopPhases(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {

                // Holding every record in memory lets the reader close before the sheet is
                // touched, and lets the loops below search the full set more than once.
                List<Phase> xLst = new List<Phase>();

                // The query has no ORDER BY, so the row order on the sheet is the order SQL Server
                // returns, which is not guaranteed to be stable.
                SqlCommand mCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjPhase", DBConn);
                mCmd.CommandType = System.Data.CommandType.Text;
                // Disposing the reader releases the connection for the next command; a connection
                // without multiple active result sets allows only one open reader at a time.
                using (SqlDataReader dr = mCmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        Phase xP = new Phase();
                        // Columns are looked up by name, so a table without one of these columns
                        // makes the indexer throw and the method stops before the sheet is
                        // cleared.
                        if (dr["xID"] != null)
                            xP.xID = dr["xID"].ToString();
                        if (dr["xName"] != null)
                            xP.xName = dr["xName"].ToString();
                        if (dr["xType"] != null)
                            xP.xType = dr["xType"].ToString();
                        // The value goes through its string form before parsing, so "12" becomes
                        // 12, while a non-numeric string throws FormatException and the whole load
                        // is abandoned.
                        if (dr["xSeqNo"] != null)
                            xP.xSeqNo = Convert.ToInt32(dr["xSeqNo"].ToString());
                        xLst.Add(xP);
                    }
                }

                // R holds the index of the last row written; it starts at the header row 0 and is
                // increased before each write, so the first record lands on row 1.
                Int32 R = 0;

                // Batches all the cell writes so the control does not redraw after each one; the
                // matching EndUpdate is in the finally block.
                SpSh.Document.BeginUpdate();
                // Clearing the used range removes rows left by a longer table shown before, which
                // would otherwise remain below the new data. If the previous table filled 50 rows
                // and this one fills 10, rows 11 to 50 are removed here.
                mWS.GetUsedRange().Clear();
                // The header labels match the database column names, so the sheet columns line up
                // with the fields written in the loops below.
                Row xWSRow = mWS.Rows[0];
                xWSRow[0].Value = "xID";
                xWSRow[1].Value = "xName";
                xWSRow[2].Value = "xType";
                xWSRow[3].Value = "xSeqNo";
                mWS.FreezeRows(0);

                // Three-character IDs are the top level; FindAll keeps their reader order.
                List<Phase> xLst3 = xLst.FindAll(p => p.xID.Length == 3);

                // Each parent row is written first and its children directly after it, so R
                // advances through one continuous block with no gaps.
                for (int j = 0; j < xLst3.Count; j++)
                {

                    R++;
                    xWSRow = mWS.Rows[R];
                    xWSRow[0].Value = xLst3[j].xID;
                    xWSRow[1].Value = xLst3[j].xName;
                    xWSRow[2].Value = xLst3[j].xType;
                    xWSRow[3].Value = xLst3[j].xSeqNo;
                    // The && tests Length first, so Substring(0, 3) only runs on six-character IDs
                    // and cannot go out of range. FindAll runs the lambda at once, while j still
                    // holds the current parent's index, and scans the full list for each parent.
                    var xLst6 = xLst.FindAll(p => (p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[j].xID));
                    for (int i = 0; i < xLst6.Count; i++)
                    {

                        // Children go on the rows immediately after their parent, in the order
                        // they came from the reader.
                        R++;
                        xWSRow = mWS.Rows[R];
                        xWSRow[0].Value = xLst6[i].xID;
                        xWSRow[1].Value = xLst6[i].xName;
                        xWSRow[2].Value = xLst6[i].xType;
                        xWSRow[3].Value = xLst6[i].xSeqNo;

                    }

                }


            }
            catch
            {
            }
            finally
            {
                // Runs whether or not an exception occurred, so the batched update started above
                // is always ended.
                SpSh.Document.EndUpdate();
            }

        }

        /// <summary>
        /// Copies dbo.PTM_PrjPhaseDetail to the sheet as a flat list of five columns, one row per
        /// record in reader order. Unlike PopPhases, it writes every record and does no grouping by
        /// ID length.
        /// </summary>
        public static void PopPhaseDetails(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {

                // All rows are read into this list before the sheet is cleared, so an error while
                // reading leaves the sheet showing the previous table.
                List<PhaseDetail> xLst = new List<PhaseDetail>();

                // SELECT * with no ORDER BY returns all columns, but only the five read below are
                // kept; their order on the sheet follows the reader.
                SqlCommand mCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjPhaseDetail", DBConn);
                mCmd.CommandType = System.Data.CommandType.Text;
                // The using block closes the reader before the sheet writes begin, leaving the
                // connection free for other commands.
                using (SqlDataReader dr = mCmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        PhaseDetail xP = new PhaseDetail();
                        // A missing column name makes the indexer throw, which ends the method
                        // through the empty catch before any write.
                        if (dr["xID"] != null)
                            xP.xID = dr["xID"].ToString();
                        if (dr["xName"] != null)
                            xP.xName = dr["xName"].ToString();
                        if (dr["xType"] != null)
                            xP.xType = dr["xType"].ToString();
                        // xValue and xColName are both kept as their string form, so numbers or
                        // dates in these columns are written to the sheet as text.
                        if (dr["xValue"] != null)
                            xP.xValue = dr["xValue"].ToString();
                        if (dr["xColName"] != null)
                            xP.xColName = dr["xColName"].ToString();
                        xLst.Add(xP);
                    }
                }

                // R tracks the last row written; it starts at the header row, so the first record
                // goes to row 1.
                Int32 R = 0;

                SpSh.Document.BeginUpdate();
                // Removes leftover cells from the previously shown table before the new header and
                // rows are written.
                mWS.GetUsedRange().Clear();
                Row xWSRow = mWS.Rows[0];
                xWSRow[0].Value = "xID";
                xWSRow[1].Value = "xName";
                xWSRow[2].Value = "xType";
                xWSRow[3].Value = "xValue";
                xWSRow[4].Value = "xColName";
                mWS.FreezeRows(0);

                // Record i goes to row i + 1, because R is increased before each write; for three
                // records, rows 1 to 3 are filled below the header.
                for (int i = 0; i < xLst.Count; i++)
                {

                    R++;
                    xWSRow = mWS.Rows[R];
                    xWSRow[0].Value = xLst[i].xID;
                    xWSRow[1].Value = xLst[i].xName;
                    xWSRow[2].Value = xLst[i].xType;
                    xWSRow[3].Value = xLst[i].xValue;
                    xWSRow[4].Value = xLst[i].xColName;
                }

            }
            catch
            {
            }
            finally
            {
                // Ends the batched update begun above even when a write throws, so the control
                // resumes redrawing.
                SpSh.Document.EndUpdate();
            }

        }

        #endregion
    }
}
