/*
 * Loads DPR task rows from the database and checks them, then reconciles them for a phase, for
 * selected work fronts and items, or for one work front and item. Every entry point first replaces
 * the shared static mReConData, then loads rows into it, then runs the reconcile steps, and
 * finally serialises the result or writes it to a workbook. Loading groups rows into linear or
 * non-linear task groups by work front, item and, for non-linear, structure. Rows whose item or
 * structure is not set up on their work front are copied into an invalid list with a remark. Phase
 * type "1" takes the linear path and "2" the non-linear one, and the query helpers read the
 * reconciled lists back out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.Utils;

using Microsoft.Data.SqlClient;

using Task = CQBClasses.Task;

namespace DaldaDex
{
    public partial class ReConciliation
    {
        #region Variables


        #endregion


        #region DPR+Pop WB


        /// <summary>
        /// Returns false if the phase ID is not found, if the load fails, or if any exception is
        /// raised; an exception also shows its message in a message box. For a phase type other
        /// than "1" or "2", the load returns true without loading anything, no reconcile runs, and
        /// the data is still serialised. xFileName is passed by reference to xSerialiseData, which
        /// may set it.
        /// </summary>
        public static bool xProcessDPR(SqlConnection DBConn, string xPhId, string xMonth, ref string xFileName)
        {
            try
            {
                Phase xPhase = new Phase();
                if (!Phases.xGetByID(xPhId, out xPhase))
                {
                    return false;
                }
                // Replaces the shared mReConData, built from the previous instance and the phase
                // type, before anything is loaded; every later step in this method reads and
                // writes this instance.
                mReConData = new ReConData(mReConData, xPhase.xType);
                // The caller passes true, so the load fills only xLst_DPR and leaves xLst_ReCon to
                // be built by the reconcile step that follows. A failed load returns false, and
                // this method then returns false too.
                if (!xLoadDPRData_All(DBConn, xPhase, xMonth, true))
                {
                    return false;
                }
                if (xPhase.xType == "1")
                {
                    ReCon_Ph_Lin_All(xPhId, xMonth);
                }
                if (xPhase.xType == "2")
                {
                    ReCon_Ph_NonLin(xPhId, xMonth);
                }
                // Runs only after the reconcile step, so the serialised data holds the reconciled
                // lists as well as the loaded ones.
                xSerialiseData(xPhase, ref xFileName);
                return true;
            }
            catch (Exception eX)
            { MessageBox.Show(eX.Message); return false; }
        }
        /// <summary>
        /// Crosses every item with every work front and loads and reconciles each pair on its own.
        /// For example, 2 items and 3 work fronts give 6 calls. The per-pair result is discarded,
        /// so a failing pair does not stop the remaining pairs. Empty lists make no calls.
        /// </summary>
        public static void xProcessDPR_MI_MWF_Lin(SqlConnection DBConn, string xPhId, List<string> LstItemID9, List<string> xLstWF9, string xMonth)
        {
            try
            {
                mReConData = new ReConData(mReConData, "1");
                for (int i = 0; i < LstItemID9.Count; i++)
                {
                    for (int j = 0; j < xLstWF9.Count; j++)
                    {
                        xProcessDPR_SI_SWF_Lin1(DBConn, xPhId, xLstWF9[j], LstItemID9[i], xMonth);
                    }
                }
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message);
            }
        }
        /// <summary>
        /// Loads DPR data once for all requested items and work fronts, then reconciles each pair
        /// with loading turned off. Pairs are limited to items that are both configured on the work
        /// front and requested.
        /// </summary>
        public static void xProcessDPR_MI_MWF_NonLin(SqlConnection DBConn, string xPhID, List<string> xLstItemID9, List<string> xLstWFID6, string xMonth)
        {
            try
            {
                // A month that is not numeric throws here, before mReConData is replaced, and the
                // catch only shows the message.
                int num = Convert.ToInt32(xMonth);
                mReConData = new ReConData(mReConData, "2");
                xLoadDPRData_MI_MWF_NonLin(DBConn, xPhID, xLstItemID9, xLstWFID6, xMonth);
                for (int j = 0; j < xLstWFID6.Count; j++)
                {
                    List<string> lstID6Items = WFItems.GetLstItemIDForWFID9(xLstWFID6[j]);
                    // Keeps the intersection of the two lists. If a work front has items A, B and
                    // C and the request is A, C and D, only A and C are reconciled for that work
                    // front.
                    lstID6Items.RemoveAll((p) => { return !xLstItemID9.Contains(p); });
                    for (int i = 0; i < lstID6Items.Count; i++)
                    {
                        xProcessDPR_SI_SWF_NonLin1(DBConn, xPhID, xLstWFID6[j], lstID6Items[i], xMonth, false);
                    }
                }
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message);

            }
        }

        /// <summary>
        /// Writes to the worksheet only when loading and reconciling the single pair both succeed;
        /// otherwise it returns false and leaves the workbook untouched.
        /// </summary>
        public static bool xProcessDPR_SI_SWF_Lin(SqlConnection DBConn, IWorkbook WB, Phase xPhase, string WFID9, string ItemID9, string xMonth)
        {
            try
            {
                mReConData = new ReConData(mReConData, "1");
                if (!xProcessDPR_SI_SWF_Lin1(DBConn, xPhase.xID, WFID9, ItemID9, xMonth))
                {
                    return false;
                }
                xPopWS_DPR_SWSI_Lin(WB, xPhase, WFID9, ItemID9);
                return true;
            }
            catch (Exception eX)
            { MessageBox.Show(eX.Message); return false; }
        }
        /// <summary>
        /// Loading replaces any earlier linear group for this work front and item, so the reconcile
        /// step that follows sees only the rows just read for the month.
        /// </summary>
        static bool xProcessDPR_SI_SWF_Lin1(SqlConnection DBConn, string xPhID, string WFID9, string ItemID9, string xMonth)
        {
            try
            {
                if (!xLoadDPRData_SISWFLin(DBConn, xPhID, WFID9, ItemID9, xMonth))
                {
                    return false;
                }
                return ReCon_SI_SW9_Lin(xPhID, WFID9, ItemID9, xMonth);
            }
            catch (Exception eX)
            { MessageBox.Show(eX.Message); return false; }
        }
        #region Non-Linear
        /// <summary>
        /// When ToLoadData is false, the caller must already have filled mLst_NonLin_Tasks. Each
        /// distinct structure ID among this work front's and item's groups is reconciled once,
        /// using the first group that has that ID. For example, groups with IDs S1, S1 and S2 give
        /// two calls: the first S1 group and the S2 group.
        /// </summary>
        static bool xProcessDPR_SI_SWF_NonLin1(SqlConnection DBConn, string xPhID, string WFID9, string ItemID9, string xMonth, bool ToLoadData)
        {
            try
            {
                if (ToLoadData)
                {
                    xLoadDPRData_SI_SWF_NonLin(DBConn, xPhID, WFID9, ItemID9, xMonth);
                }
                List<NonLinTasks> xLst = mReConData.mLst_NonLin_Tasks.FindAll((p) => { return p.xWF6ID == WFID9 && p.xItemID == ItemID9; });
                List<string> xLstSTID9 = xLst.Select((p) => { return p.xSTID; }).Distinct().ToList();
                for (int i = 0; i < xLstSTID9.Count; i++)
                {
                    xReConST_SI_SW_SSt(xLst.Find((p) => { return p.xSTID == xLstSTID9[i]; }), xPhID, xMonth);
                }
                return true;
            }
            catch (Exception eX)
            { MessageBox.Show(eX.Message); return false; }
        }
        #endregion


        /// <summary>
        /// Builds one strip chart per item, all inside a single BeginUpdate/EndUpdate pair. Any
        /// exception is swallowed without a message, and items after the failing one are skipped.
        /// The finally block still ends the update.
        /// </summary>
        public static void xGen_StripChart_Lin(IWorkbook xWB, string xPhId, List<Resource> xLstItem)
        {
            try
            {
                xWB.BeginUpdate();
                // Concatenating with an empty string turns a null ID into an empty string instead
                // of throwing later.
                string xPh9 = "" + xPhId;
                for (int i = 0; i < xLstItem.Count; i++)
                {
                    string xCatName = "SC_" + xLstItem[i].xName;
                    // Sheet names longer than 31 characters are cut to 30. A 40-character item
                    // name gives 43 characters with the prefix, which become the first 30. A name
                    // that reaches exactly 31 characters with the prefix is kept whole.
                    if (xCatName.Length > 31)
                    { xCatName = xCatName.Substring(0, 30); }
                    string id92 = "" + xLstItem[i].xID;
                    StripChartDef xStripChartDef = new StripChartDef();
                    // The phase and item IDs get the "SI" prefix; the work front and ID values are
                    // fixed literals passed to GenerateReConLin as they stand.
                    xStripChartDef.xPhase = "SI" + xPh9;
                    xStripChartDef.xItem = "SI" + id92;
                    xStripChartDef.xWF = "000";
                    xStripChartDef.xID = "701";
                    GenStripChart.GenerateReConLin(xCatName, xWB, xStripChartDef, mReConData);
                }
            }
            catch { }
            finally { xWB.EndUpdate(); }
        }
        /// <summary>
        /// Produces the non-linear chart for one work front from the current mReConData. Errors are
        /// swallowed silently, and the workbook update is always ended.
        /// </summary>
        public static void xGen_StripChart_NonLin(IWorkbook xWB, Phase xPh, WorkFront WF)
        {
            try
            {
                xWB.BeginUpdate();
                GenStripChart.GenerateReConNonLin(xWB, mReConData, xPh.xID, WF);
            }
            catch { }
            finally { xWB.EndUpdate(); }
        }
        #endregion

        #region RT4_6


        /// <summary>
        /// Loads the linear and the non-linear phase into one new ReConData. Because ||
        /// short-circuits, the non-linear phase is loaded only if the linear load succeeded. The
        /// order matters: both phases are reconciled first, then monthly RT data is loaded, then
        /// validated, and only then reconciled.
        /// </summary>
        public static bool xProcessDPRRT456(SqlConnection DBConn, Phase xPhaseLin, Phase xPhaseNonLin, string xMonth)
        {
            try
            {
                mReConData = new ReConData();
                xReSetInValid_RT_List();
                if (!xLoadDPRData_All(DBConn, xPhaseLin, xMonth, true) || !xLoadDPRData_All(DBConn, xPhaseNonLin, xMonth, true))
                {
                    return false;
                }
                ReCon_Ph_Lin_All(xPhaseLin.xID, xMonth);
                ReCon_Ph_NonLin(xPhaseNonLin.xID, xMonth);
                xLoadMoRT(DBConn, xMonth);
                xValidateRT456_Lin();
                xValidateRT456_NonLin();
                xReConRT456_Lin();
                xReConRT456_NonLin();
                return true;
            }
            catch (Exception eX)
            { MessageBox.Show(eX.Message); return false; }
        }
        public static bool xProcessDPRRT123(string xMonth)
        {
            try
            {
                return true;
            }
            catch (Exception eX)
            { MessageBox.Show(eX.Message); return false; }
        }
        #endregion

        #region Generic Functions - Lin

        /// <summary>
        /// Gathers the reconciled tasks of every linear group for the item, across all work fronts,
        /// whose column named by ColName equals ProcID. For example, "V3" with "P" returns each
        /// task whose V3 is "P". A ColName outside "V1" to "V9", or any exception, gives an empty
        /// list.
        /// </summary>
        public static List<Task> xGetLinProcQty(string ColName, string ItemID9, string ProcID)
        {
            try
            {
                List<Task> xLst = new List<Task>();
                List<LinTasks> xLstItem = mReConData.mLst_Lin_Tasks.FindAll((p) => { return p.xItemID == ItemID9; });
                xLst = new List<Task>();
                for (int i = 0; i < xLstItem.Count; i++)
                {
                    if (ColName == "V1") { xLst.AddRange(xLstItem[i].xLst_ReCon.FindAll((p) => { return p.V1 == ProcID; })); }
                    else if (ColName == "V2") { xLst.AddRange(xLstItem[i].xLst_ReCon.FindAll((p) => { return p.V2 == ProcID; })); }
                    else if (ColName == "V3") { xLst.AddRange(xLstItem[i].xLst_ReCon.FindAll((p) => { return p.V3 == ProcID; })); }
                    else if (ColName == "V4") { xLst.AddRange(xLstItem[i].xLst_ReCon.FindAll((p) => { return p.V4 == ProcID; })); }
                    else if (ColName == "V5") { xLst.AddRange(xLstItem[i].xLst_ReCon.FindAll((p) => { return p.V5 == ProcID; })); }
                    else if (ColName == "V6") { xLst.AddRange(xLstItem[i].xLst_ReCon.FindAll((p) => { return p.V6 == ProcID; })); }
                    else if (ColName == "V7") { xLst.AddRange(xLstItem[i].xLst_ReCon.FindAll((p) => { return p.V7 == ProcID; })); }
                    else if (ColName == "V8") { xLst.AddRange(xLstItem[i].xLst_ReCon.FindAll((p) => { return p.V8 == ProcID; })); }
                    else if (ColName == "V9") { xLst.AddRange(xLstItem[i].xLst_ReCon.FindAll((p) => { return p.V9 == ProcID; })); }
                }
                return xLst;
            }
            catch (Exception eX)
            { return new List<Task>(); }
        }
        /// <summary>
        /// Works like the linear query above, but over the reconciled lists of the non-linear
        /// groups for the item.
        /// </summary>
        public static List<Task> xGetNonLinProcQty(string ColName, string ItemID9, string ProcID)
        {
            try
            {
                List<Task> xLst = new List<Task>();
                List<NonLinTasks> xLstItem = mReConData.mLst_NonLin_Tasks.FindAll((p) => { return p.xItemID == ItemID9; });
                xLst = new List<Task>();
                for (int i = 0; i < xLstItem.Count; i++)
                {
                    if (ColName == "V1") { xLst.AddRange(xLstItem[i].xLst_ReCon.FindAll((p) => { return p.V1 == ProcID; })); }
                    else if (ColName == "V2") { xLst.AddRange(xLstItem[i].xLst_ReCon.FindAll((p) => { return p.V2 == ProcID; })); }
                    else if (ColName == "V3") { xLst.AddRange(xLstItem[i].xLst_ReCon.FindAll((p) => { return p.V3 == ProcID; })); }
                    else if (ColName == "V4") { xLst.AddRange(xLstItem[i].xLst_ReCon.FindAll((p) => { return p.V4 == ProcID; })); }
                    else if (ColName == "V5") { xLst.AddRange(xLstItem[i].xLst_ReCon.FindAll((p) => { return p.V5 == ProcID; })); }
                    else if (ColName == "V6") { xLst.AddRange(xLstItem[i].xLst_ReCon.FindAll((p) => { return p.V6 == ProcID; })); }
                    else if (ColName == "V7") { xLst.AddRange(xLstItem[i].xLst_ReCon.FindAll((p) => { return p.V7 == ProcID; })); }
                    else if (ColName == "V8") { xLst.AddRange(xLstItem[i].xLst_ReCon.FindAll((p) => { return p.V8 == ProcID; })); }
                    else if (ColName == "V9") { xLst.AddRange(xLstItem[i].xLst_ReCon.FindAll((p) => { return p.V9 == ProcID; })); }
                }
                return xLst;
            }
            catch (Exception eX)
            { return new List<Task>(); }
        }
        #endregion
        #region Load Functions
        /// <summary>
        /// Sends the load to the linear or non-linear loader by phase type. Any other type loads
        /// nothing and still returns true; an exception returns false.
        /// </summary>
        static bool xLoadDPRData_All(SqlConnection DBConn, Phase xPhase, string xMonth, bool xReConDPR)
        {
            try
            {
                if (xPhase.xType == "1")
                {
                    if (!xLoadDPRData_Lin_All(DBConn, xPhase, xMonth, xReConDPR))
                    {
                        return false;
                    }
                }
                else if (xPhase.xType == "2")
                {
                    if (!xLoadDPRData_NonLin_All(DBConn, xPhase, xMonth, xReConDPR))
                    {
                        return false;
                    }
                }
                return true;
            }
            catch
            { return false; }
        }
        /// <summary>
        /// When xReConDPR is true, only xLst_DPR is filled and the reconciled list is left for the
        /// reconcile step. Groups are added to the shared list without removing earlier ones, so it
        /// relies on callers having replaced mReConData first.
        /// </summary>
        static bool xLoadDPRData_Lin_All(SqlConnection DBConn, Phase xPhase, string xMonth, bool xReConDPR)
        {
            try
            {
                int xxMonth = Convert.ToInt32(xMonth);
                List<Task> LstDPR = MultiTasks.DL_Phase(DBConn, xPhase.xID);
                // Keeps rows whose xDateFrom, read as a six-digit number, is not after the month.
                // With month "202405", a row starting "202403" gives 202403 <= 202405 and is kept.
                // A row with fewer than six characters throws, and the whole load returns false.
                LstDPR = LstDPR.FindAll((p) => { return Convert.ToInt32(p.xDateFrom.Substring(0, 6)) <= xxMonth; });
                List<string> xLstWFID9 = LstDPR.Select((p) => { return p.xWFID9; }).Distinct().ToList();
                for (int i = 0; i < xLstWFID9.Count; i++)
                {
                    List<Task> xx = LstDPR.FindAll((p) => { return p.xWFID9 == xLstWFID9[i]; });
                    List<string> xLstItem = xx.Select((p) => { return p.xItemID; }).Distinct().ToList();
                    List<string> xLstItems = WFItems.GetLstItemIDForWFID9(xLstWFID9[i]);
                    for (int jj = 0; jj < xLstItem.Count; jj++)
                    {
                        var lstItems = xx.FindAll((p) => { return p.xItemID == xLstItem[jj]; });
                        // Rows for an item not configured on their work front are not grouped;
                        // each one is copied into the invalid list with the remark "InValid
                        // WF-Item".
                        if (xLstItems.Contains(xLstItem[jj]))
                        {
                            LinTasks x = new LinTasks(xLstWFID9[i], xLstItem[jj]);
                            // ToList gives each list its own List object, so adding to or removing
                            // from the reconciled list does not change the DPR list.
                            x.xLst_DPR = lstItems.ToList();
                            if (!xReConDPR)
                            {
                                x.xLst_ReCon = lstItems.ToList();
                            }
                            mReConData.mLst_Lin_Tasks.Add(x);
                        }
                        else
                        {
                            for (int j = 0; j < lstItems.Count; j++)
                            {
                                Task x = new Task(lstItems[j]);
                                x.xRemark = "InValid WF-Item";
                                mReConData.mLst_DPR_IV_Lin.Add(x);
                            }
                        }
                    }
                }
                return true;
            }
            catch
            { return false; }
        }
        /// <summary>
        /// Each work front's rows, structure quantities and month work-complete entries are taken
        /// out of the master lists with a FindAll and RemoveAll pair, and the same is done per
        /// item. As a result, a row picked up once is not searched again. Work-front IDs here are
        /// read from the xWFID9 field.
        /// </summary>
        static bool xLoadDPRData_NonLin_All(SqlConnection DBConn, Phase xPhase, string xMonth, bool xReConDPR)
        {
            try
            {
                int xxMonth = Convert.ToInt32(xMonth);
                List<Task> LstDPR = MultiTasks.DL_Phase(DBConn, xPhase.xID);
                LstDPR = LstDPR.FindAll((p) => { return Convert.ToInt32(p.xDateFrom.Substring(0, 6)) <= xxMonth; });
                List<string> xLstWFID6 = LstDPR.Select((p) => { return p.xWFID9; }).Distinct().ToList();
                List<StQuant> xLStQty = StQuants.GetListByPhase();
                List<WorkComplete> xLWC = WorkCompletes.xGetLst_Month_NonLin(xMonth);
                for (int i = 0; i < xLstWFID6.Count; i++)
                {
                    List<Task> xLstDPRAll = LstDPR.FindAll((p) => { return p.xWFID9 == xLstWFID6[i]; });
                    LstDPR.RemoveAll((p) => { return p.xWFID9 == xLstWFID6[i]; });
                    List<StQuant> xLstStQAll = xLStQty.FindAll((p) => { return p.xWFID9 == xLstWFID6[i]; });
                    xLStQty.RemoveAll((p) => { return p.xWFID9 == xLstWFID6[i]; });
                    List<WorkComplete> xLstWCAll = xLWC.FindAll((p) => { return p.xWFID9 == xLstWFID6[i]; });
                    xLWC.RemoveAll((p) => { return p.xWFID9 == xLstWFID6[i]; });
                    List<string> xLItem = xLstDPRAll.Select((p) => { return p.xItemID; }).Distinct().ToList();
                    // The allowed items and the structure IDs set up on this work front are read
                    // once per work front and used to check every item and structure below.
                    List<string> xLstItems = WFItems.GetLstItemIDForWFID9(xLstWFID6[i]);
                    List<string> xLstSTWF = STWFs.xGetListByWFID9(xLstWFID6[i]).Select((p) => { return p.xSTID9; }).ToList();
                    if (xLstDPRAll.Count != 0)
                    {
                        for (int j = 0; j < xLItem.Count; j++)
                        {
                            List<Task> lstItems = xLstDPRAll.FindAll((p) => { return p.xItemID == xLItem[j]; });
                            xLstDPRAll.RemoveAll((p) => { return p.xItemID == xLItem[j]; });
                            if (xLstItems.Contains(xLItem[j]))
                            {
                                List<StQuant> xLstStQ = xLstStQAll.FindAll((p) => { return p.xItemId9Or12 == xLItem[j]; });
                                xLstStQAll.RemoveAll((p) => { return p.xItemId9Or12 == xLItem[j]; });
                                List<WorkComplete> xWC = xLstWCAll.FindAll((p) => { return p.xItemID == xLItem[j]; });
                                xLstWCAll.RemoveAll((p) => { return p.xItemID == xLItem[j]; });
                                if (lstItems.Count != 0)
                                {
                                    List<string> xLstST = lstItems.Select((p) => { return p.xSTId; }).Distinct().ToList();
                                    for (int k = 0; k < xLstST.Count; k++)
                                    {
                                        // A group is created only for a structure set up on this
                                        // work front. It holds that structure's rows, its design
                                        // quantity and its work-complete entry.
                                        if (xLstSTWF.Contains(xLstST[k]))
                                        {
                                            NonLinTasks x = new NonLinTasks(xLstST[k], xLstWFID6[i], xLItem[j]);
                                            x.xLst_DPR = lstItems.FindAll((p) => { return p.xSTId == xLstST[k]; });
                                            // Find returns the type's default value, null for a
                                            // class, when nothing matches, so xDesSTQty and
                                            // xWorkComplete may be empty for a group.
                                            x.xDesSTQty = xLstStQ.Find((p) => { return p.xStId9 == xLstST[k]; });
                                            x.xWorkComplete = xWC.Find((p) => { return p.xSTId == xLstST[k]; });
                                            mReConData.mLst_NonLin_Tasks.Add(x);
                                            continue;
                                        }
                                        // This runs only for a structure not set up on the work
                                        // front, whose rows are copied into the invalid list as
                                        // "InValid Str-WF".
                                        var lstItemsNotValid = lstItems.FindAll((p) => { return p.xSTId == xLstST[k]; });
                                        for (int m = 0; m < lstItemsNotValid.Count; m++)
                                        {
                                            Task xTR = new Task(lstItemsNotValid[m]);
                                            xTR.xRemark = "InValid Str-WF";
                                            // Invalid non-linear rows go into the same
                                            // mLst_DPR_IV_Lin list that the linear load uses.
                                            mReConData.mLst_DPR_IV_Lin.Add(xTR);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                for (int m = 0; m < lstItems.Count; m++)
                                {
                                    Task xTR = new Task(lstItems[m]);
                                    xTR.xRemark = "InValid WF-Item";
                                    mReConData.mLst_DPR_IV_Lin.Add(xTR);
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch
            { return false; }
        }
        /// <summary>
        /// Reads the phase's tasks for one item and work front and applies the same month filter.
        /// No work-front/item check is made here, and only xLst_DPR is set on the new group.
        /// </summary>
        static bool xLoadDPRData_SISWFLin(SqlConnection DBConn, string xPhID, string WFID9, string ItemID9, string xMonth)
        {
            try
            {
                int xxMonth = Convert.ToInt32(xMonth);
                List<Task> lstTasks = MultiTasks.DL_SI_SWF(DBConn, xPhID, ItemID9, WFID9);
                lstTasks = lstTasks.FindAll((p) => { return Convert.ToInt32(p.xDateFrom.Substring(0, 6)) <= xxMonth; });
                LinTasks xLT = new LinTasks(WFID9, ItemID9);
                xLT.xLst_DPR = lstTasks;
                // Removing first means that calling again for the same pair replaces its group
                // instead of adding a second one.
                mReConData.mLst_Lin_Tasks.RemoveAll((p) => { return p.xItemID == ItemID9 && p.xWF9ID == WFID9; });
                mReConData.mLst_Lin_Tasks.Add(xLT);
                // The work front's WFCH entries are replaced with new copies, ordered by RDFrom,
                // so later steps read them in that order.
                mReConData.mLst_WFCH.RemoveAll((p) => { return p.xWFId9 == WFID9; });
                List<WFCH> lstWfCh = WFCHs.xGetListByWFId9(WFID9).OrderBy((p) => { return p.RDFrom; }).ToList();
                foreach (WFCH xWFCH in lstWfCh)
                {
                    mReConData.mLst_WFCH.Add(new WFCH(xWFCH));
                }
                return true;
            }
            catch
            { return false; }
        }


        #endregion
    }
}
