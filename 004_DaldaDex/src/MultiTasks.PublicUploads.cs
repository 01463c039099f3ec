/*
 * Routes task uploads and downloads to one of two paths by the first three characters of the phase
 * ID: "101" selects the Plan methods and any other prefix selects the DPR methods. Upload wrappers
 * write the given tasks through the chosen path and then call the matching Tasks.Refresh_* method,
 * passing null where the upload received the connection. Day and month variants exist only for
 * DPR; with a "101" phase they return false or an empty list without calling anything. Every
 * wrapper catches all exceptions and returns false or a new empty list instead, so callers never
 * see the exception itself.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    public partial class MultiTasks
    {
        //PROCEDURES
        //1A. REFRESH The word 'ALL refers to both Plan and DPR'
        //DEPENDS ON XPHASEID (SHCODE|CTR|SCH)
        //**************************************************
        public static bool UL_AllI_MW(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, List<Task> xLstNew)
        {
            // The try also covers the prefix test: a null xPhaseID, or one shorter than three
            // characters, makes Substring throw, and the catch turns that into false.
            try
            {
                // Example: "101..." gives Substring(0, 3) == "101" and takes the Plan upload,
                // while "102..." takes the DPR upload. Only an exception from the upload stops
                // this method; no result from it is examined here.
                if (xPhaseID.Substring(0, 3) == "101")
                    UL_Plan_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xLstNew);
                else
                    UL_DPR_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xLstNew);
                // Reached only when the upload returned normally, and given the same phase and
                // workflow list. If the refresh throws, the method returns false even though the
                // upload has already run.
                Tasks.Refresh_AllI_MWF(null, xPhaseID, xLstWFID36);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Same pattern as UL_AllI_MW without a workflow filter, so the refresh receives only the
        /// phase ID.
        /// </summary>
        public static bool UL_AllI_AllWF(SqlConnection DBConn, string xPhaseID, List<Task> xLstNew)
        { try { if (xPhaseID.Substring(0, 3) == "101") UL_Plan_AllI_AllWF(DBConn, xPhaseID, xLstNew); else UL_DPR_AllI_AllWF(DBConn, xPhaseID, xLstNew); Tasks.Refresh_AllI_AllWF(null, xPhaseID); return true; } catch { return false; } }
        /// <summary>
        /// xLinOrNonLin goes unchanged to both the chosen upload and Tasks.Refresh_LinOrNonLin, so
        /// the refresh covers the same subset that was written.
        /// </summary>
        public static bool UL_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xLinOrNonLin, List<Task> xLst)//1A.
        { try { if (xPhaseID.Substring(0, 3) == "101") UL_Plan_LinOrNonLin(DBConn, xPhaseID, xLinOrNonLin, xLst); else UL_DPR_LinOrNonLin(DBConn, xPhaseID, xLinOrNonLin, xLst); Tasks.Refresh_LinOrNonLin(null, xPhaseID, xLinOrNonLin); return true; } catch { return false; } }
        /// <summary>
        /// Uploads a whole phase's task list and then refreshes that phase. Any exception,
        /// including one from a short or null phase ID, yields false.
        /// </summary>
        public static bool UL_Phase(SqlConnection DBConn, string xPhaseID, List<Task> xLst)
        { try { if (xPhaseID.Substring(0, 3) == "101") UL_Plan_Phase(DBConn, xPhaseID, xLst); else UL_DPR_Phase(DBConn, xPhaseID, xLst); Tasks.Refresh_Phase(null, xPhaseID); return true; } catch { return false; } }
        /// <summary>
        /// Each MultiTask entry is routed by its own phase prefix, so one call can mix Plan and DPR
        /// phases. Tasks.Refresh_All runs once, after the loop. If any entry throws, the loop stops
        /// there, later entries are not uploaded, Refresh_All is not reached, and the method
        /// returns false after the earlier uploads have already been made.
        /// </summary>
        public static bool UL_All(SqlConnection dbConn, List<MultiTask> xLst)
        { try { for (int i = 0; i < xLst.Count; i++) { if (xLst[i].xPhaseID.Substring(0, 3) == "101") UL_Plan_Phase(dbConn, xLst[i].xPhaseID, xLst[i].xLstTask); else UL_DPR_Phase(dbConn, xLst[i].xPhaseID, xLst[i].xLstTask); } Tasks.Refresh_All(null); return true; } catch { return false; } }//for saving manpower matrix after successfull import
                                                                                                                                                                                                                                                    //DAY LVL
        public static bool UL_Day_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, string xDate, List<Task> xLst)
        { try { if (xPhaseID.Substring(0, 3) == "101") return false; if (!UL_DPR_Day_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xDate, xLst)) return false; Tasks.Refresh_Day_SI_SWF(null, xPhaseID, xItemId9, xWFID36, xDate); return true; } catch { return false; } }
        /// <summary>
        /// Day-level uploads have no Plan path: a "101" phase returns false before any database
        /// call. The DPR upload returns a bool, and false from it skips the refresh, so the refresh
        /// follows only a reported success.
        /// </summary>
        public static bool UL_Day_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, string xDate, List<Task> xLst)//1B.
        { try { if (xPhaseID.Substring(0, 3) == "101") return false; if (!UL_DPR_Day_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xDate, xLst)) return false; Tasks.Refresh_Day_SI_MWF(null, xPhaseID, xItemID9, xLstWFID36, xDate); return true; } catch { return false; } }
        /// <summary>
        /// Covers every workflow of one item. xDate goes to both the upload and
        /// Tasks.Refresh_Day_SI_AllWF, so the refresh matches the day that was written.
        /// </summary>
        public static bool UL_Day_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xDate, List<Task> xLst)//1B.
        { try { if (xPhaseID.Substring(0, 3) == "101") return false; if (!UL_DPR_Day_SI_AllWF(DBConn, xPhaseID, xItemID9, xDate, xLst)) return false; Tasks.Refresh_Day_SI_AllWF(null, xPhaseID, xItemID9, xDate); return true; } catch { return false; } }

        public static bool UL_Day_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, string xWFID36, string xDate, List<Task> xLst)
        { try { if (xPhaseID.Substring(0, 3) == "101") return false; if (!UL_DPR_Day_MI_SWF(DBConn, xPhaseID, xLstItemId9, xWFID36, xDate, xLst)) return false; Tasks.Refresh_Day_MI_SWF(null, xPhaseID, xLstItemId9, xWFID36, xDate); return true; } catch { return false; } }
        /// <summary>
        /// The item list and the workflow list reach the upload and then the refresh as the same
        /// list objects, in the same order.
        /// </summary>
        public static bool UL_Day_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID36, string xDate, List<Task> xLst)
        { try { if (xPhaseID.Substring(0, 3) == "101") return false; if (!UL_DPR_Day_MI_MWF(DBConn, xPhaseID, xLstItemId9, xLstWFID36, xDate, xLst)) return false; Tasks.Refresh_Day_MI_MWF(null, xPhaseID, xLstItemId9, xLstWFID36, xDate); return true; } catch { return false; } }
        /// <summary>
        /// The day filter here is by items only. No workflow list is passed, so the refresh is
        /// keyed only on the items and xDate.
        /// </summary>
        public static bool UL_Day_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, string xDate, List<Task> xLst)//1B.
        { try { if (xPhaseID.Substring(0, 3) == "101") return false; if (!UL_DPR_Day_MI_AllWF(DBConn, xPhaseID, xLstItemId9, xDate, xLst)) return false; Tasks.Refresh_Day_MI_AllWF(null, xPhaseID, xLstItemId9, xDate); return true; } catch { return false; } }

        /// <summary>
        /// Takes a single xWFID3 rather than a list of workflows and forwards it as given to both
        /// the DPR upload and the refresh.
        /// </summary>
        public static bool UL_Day_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID3, string xDate, List<Task> xLst)
        { try { if (xPhaseID.Substring(0, 3) == "101") return false; if (!UL_DPR_Day_AllI_SWF(DBConn, xPhaseID, xWFID3, xDate, xLst)) return false; Tasks.Refresh_Day_AllI_SWF(null, xPhaseID, xWFID3, xDate); return true; } catch { return false; } }//1C.
        public static bool UL_Day_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xDate, List<Task> xLst)//1D..
        { try { if (xPhaseID.Substring(0, 3) == "101") return false; if (!UL_DPR_Day_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xDate, xLst)) return false; Tasks.Refresh_Day_AllI_MWF(null, xPhaseID, xLstWFID36, xDate); return true; } catch { return false; } }
        public static bool UL_Day_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xDate, List<Task> xLst)//1D..
        { try { if (xPhaseID.Substring(0, 3) == "101") return false; if (!UL_DPR_Day_AllI_AllWF(DBConn, xPhaseID, xDate, xLst)) return false; Tasks.Refresh_Day_AllI_AllWF(null, xPhaseID, xDate); return true; } catch { return false; } }
        /// <summary>
        /// Argument order differs between the two calls: the upload takes (xDate, xLinOrNonLin) and
        /// the refresh takes (xLinOrNonLin, xDate). Both are strings, so a swap would still
        /// compile.
        /// </summary>
        public static bool UL_Day_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xDate, string xLinOrNonLin, List<Task> xLst)//1E.
        { try { if (xPhaseID.Substring(0, 3) == "101") return false; if (!UL_DPR_Day_LinOrNonLin(DBConn, xPhaseID, xDate, xLinOrNonLin, xLst)) return false; Tasks.Refresh_Day_LinOrNonLin(null, xPhaseID, xLinOrNonLin, xDate); return true; } catch { return false; } }
        /// <summary>
        /// xDel is forwarded only to UL_DPR_Day_Phase. The refresh receives only the phase and the
        /// date, so it is called the same way whatever xDel is.
        /// </summary>
        public static bool UL_Day_Phase(SqlConnection DBConn, string xPhaseID, string xDate, List<Task> xLst, Boolean xDel)//1F.
        { try { if (xPhaseID.Substring(0, 3) == "101") return false; if (!UL_DPR_Day_Phase(DBConn, xPhaseID, xDate, xLst, xDel)) return false; Tasks.Refresh_Day_Phase(null, xPhaseID, xDate); return true; } catch { return false; } }

        //MONTH LVL
        public static bool UL_Month_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, string xMonth, List<Task> xLst)
        { try { if (xPhaseID.Substring(0, 3) == "101") return false; if (!UL_DPR_Month_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xMonth, xLst)) return false; Tasks.Refresh_Month_SI_SWF(null, xPhaseID, xItemId9, xWFID36, xMonth); return true; } catch { return false; } }
        /// <summary>
        /// Month-level uploads mirror the day level with xMonth in place of xDate: "101" returns
        /// false, a false DPR result skips the refresh, and exceptions become false.
        /// </summary>
        public static bool UL_Month_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, string xMonth, List<Task> xLst)//1B.
        { try { if (xPhaseID.Substring(0, 3) == "101") return false; if (!UL_DPR_Month_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xMonth, xLst)) return false; Tasks.Refresh_Month_SI_MWF(null, xPhaseID, xItemID9, xLstWFID36, xMonth); return true; } catch { return false; } }
        /// <summary>
        /// Passes the single item and xMonth to both calls without a workflow list.
        /// </summary>
        public static bool UL_Month_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9, string xMonth, List<Task> xLst)//1B.
        { try { if (xPhaseID.Substring(0, 3) == "101") return false; if (!UL_DPR_Month_SI_AllWF(DBConn, xPhaseID, xItemID9, xMonth, xLst)) return false; Tasks.Refresh_Month_SI_AllWF(null, xPhaseID, xItemID9, xMonth); return true; } catch { return false; } }

        /// <summary>
        /// The refresh is keyed on the same items, workflow and month as the write.
        /// </summary>
        public static bool UL_Month_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, string xWFID36, string xMonth, List<Task> xLst)
        { try { if (xPhaseID.Substring(0, 3) == "101") return false; if (!UL_DPR_Month_MI_SWF(DBConn, xPhaseID, xLstItemId9, xWFID36, xMonth, xLst)) return false; Tasks.Refresh_Month_MI_SWF(null, xPhaseID, xLstItemId9, xWFID36, xMonth); return true; } catch { return false; } }
        /// <summary>
        /// Both lists are forwarded unchanged, as the same objects and in the same order, to the
        /// upload and to the refresh.
        /// </summary>
        public static bool UL_Month_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID36, string xMonth, List<Task> xLst)
        { try { if (xPhaseID.Substring(0, 3) == "101") return false; if (!UL_DPR_Month_MI_MWF(DBConn, xPhaseID, xLstItemId9, xLstWFID36, xMonth, xLst)) return false; Tasks.Refresh_Month_MI_MWF(null, xPhaseID, xLstItemId9, xLstWFID36, xMonth); return true; } catch { return false; } }
        public static bool UL_Month_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, string xMonth, List<Task> xLst)//1B.
        { try { if (xPhaseID.Substring(0, 3) == "101") return false; if (!UL_DPR_Month_MI_AllWF(DBConn, xPhaseID, xLstItemId9, xMonth, xLst)) return false; Tasks.Refresh_Month_MI_AllWF(null, xPhaseID, xLstItemId9, xMonth); return true; } catch { return false; } }

        /// <summary>
        /// As at day level, a single xWFID3 is forwarded unchanged to both calls.
        /// </summary>
        public static bool UL_Month_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID3, string xMonth, List<Task> xLst)
        { try { if (xPhaseID.Substring(0, 3) == "101") return false; if (!UL_DPR_Month_AllI_SWF(DBConn, xPhaseID, xWFID3, xMonth, xLst)) return false; Tasks.Refresh_Month_AllI_SWF(null, xPhaseID, xWFID3, xMonth); return true; } catch { return false; } }//1C.
        public static bool UL_Month_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xMonth, List<Task> xLst)//1D..
        { try { if (xPhaseID.Substring(0, 3) == "101") return false; if (!UL_DPR_Month_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xMonth, xLst)) return false; Tasks.Refresh_Month_AllI_MWF(null, xPhaseID, xLstWFID36, xMonth); return true; } catch { return false; } }
        public static bool UL_Month_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xMonth, List<Task> xLst)//1D..
        { try { if (xPhaseID.Substring(0, 3) == "101") return false; if (!UL_DPR_Month_AllI_AllWF(DBConn, xPhaseID, xMonth, xLst)) return false; Tasks.Refresh_Month_AllI_AllWF(null, xPhaseID, xMonth); return true; } catch { return false; } }
        /// <summary>
        /// Same order difference as the day version: the upload takes (xMonth, xLinOrNonLin) and
        /// the refresh takes (xLinOrNonLin, xMonth). Both are strings, so the compiler won't catch
        /// a mix-up.
        /// </summary>
        public static bool UL_Month_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xMonth, string xLinOrNonLin, List<Task> xLst)//1E.
        { try { if (xPhaseID.Substring(0, 3) == "101") return false; if (!UL_DPR_Month_LinOrNonLin(DBConn, xPhaseID, xMonth, xLinOrNonLin, xLst)) return false; Tasks.Refresh_Month_LinOrNonLin(null, xPhaseID, xLinOrNonLin, xMonth); return true; } catch { return false; } }
        /// <summary>
        /// Unlike UL_Day_Phase, this takes no delete flag. A true result from the upload is still
        /// needed before Tasks.Refresh_Month_Phase runs.
        /// </summary>
        public static bool UL_Month_Phase(SqlConnection DBConn, string xPhaseID, string xMonth, List<Task> xLst)//1F.
        { try { if (xPhaseID.Substring(0, 3) == "101") return false; if (!UL_DPR_Month_Phase(DBConn, xPhaseID, xMonth, xLst)) return false; Tasks.Refresh_Month_Phase(null, xPhaseID, xMonth); return true; } catch { return false; } }

        //2. DOWNLOAD STID9 
        //****************************************
        public static List<Task> DL_STID9_Single(SqlConnection DBConn, string xPhaseID, string xID, string xSTId9)//2.
        { try { if (xPhaseID.Substring(0, 3) == "101") return DL_Plan_STID9_Single(DBConn, xPhaseID, xID, xSTId9); return DL_DPR_STID9_Single(DBConn, xPhaseID, xID, xSTId9); } catch { return new List<Task>(); } }
        /// <summary>
        /// At this level downloads have both Plan and DPR paths and return the chosen method's list
        /// directly. Any exception yields a new empty list, so an empty result can mean either no
        /// matching tasks or a failure.
        /// </summary>
        public static List<Task> DL_STID9_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID, string xSTId9)//2.
        { try { if (xPhaseID.Substring(0, 3) == "101") return DL_Plan_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID, xSTId9); return DL_DPR_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID, xSTId9); } catch { return new List<Task>(); } }
        /// <summary>
        /// The workflow list and xSTId9 pass through unchanged, and the returned list is handed
        /// back as is.
        /// </summary>
        public static List<Task> DL_STID9_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<string> xLstWFID36, string xSTId9)//2.
        { try { if (xPhaseID.Substring(0, 3) == "101") return DL_Plan_STID9_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xSTId9); return DL_DPR_STID9_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xSTId9); } catch { return new List<Task>(); } }
        public static List<Task> DL_STID9_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xSTId9)//2.
        { try { if (xPhaseID.Substring(0, 3) == "101") return DL_Plan_STID9_SI_AllWF(DBConn, xPhaseID, xItemId9, xSTId9); return DL_DPR_STID9_SI_AllWF(DBConn, xPhaseID, xItemId9, xSTId9); } catch { return new List<Task>(); } }

        public static List<Task> DL_STID9_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID, string xSTId9)//2.
        { try { if (xPhaseID.Substring(0, 3) == "101") return DL_Plan_STID9_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID, xSTId9); return DL_DPR_STID9_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID, xSTId9); } catch { return new List<Task>(); } }
        public static List<Task> DL_STID9_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID36, string xSTId9)//2.
        { try { if (xPhaseID.Substring(0, 3) == "101") return DL_Plan_STID9_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xSTId9); return DL_DPR_STID9_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xSTId9); } catch { return new List<Task>(); } }
        /// <summary>
        /// Filters by items only; no workflow argument goes to either download.
        /// </summary>
        public static List<Task> DL_STID9_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xSTId9)//2.
        { try { if (xPhaseID.Substring(0, 3) == "101") return DL_Plan_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemID9, xSTId9); return DL_DPR_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemID9, xSTId9); } catch { return new List<Task>(); } }

        public static List<Task> DL_STID9_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID, string xSTId9)//2.
        { try { if (xPhaseID.Substring(0, 3) == "101") return DL_Plan_STID9_AllI_SWF(DBConn, xPhaseID, xWFID, xSTId9); return DL_DPR_STID9_AllI_SWF(DBConn, xPhaseID, xWFID, xSTId9); } catch { return new List<Task>(); } }
        public static List<Task> DL_STID9_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xSTId9)//2.
        { try { if (xPhaseID.Substring(0, 3) == "101") return DL_Plan_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xSTId9); return DL_DPR_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xSTId9); } catch { return new List<Task>(); } }
        public static List<Task> DL_STID9_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xSTId9)//2.
        { try { if (xPhaseID.Substring(0, 3) == "101") return DL_Plan_STID9_AllI_AllWF(DBConn, xPhaseID, xSTId9); return DL_DPR_STID9_AllI_AllWF(DBConn, xPhaseID, xSTId9); } catch { return new List<Task>(); } }

        /// <summary>
        /// A whole-phase download by xSTId9, with the same routing and empty-list fallback as the
        /// other STID9 wrappers.
        /// </summary>
        public static List<Task> DL_STID9_Phase(SqlConnection DBConn, string xPhaseID, string xSTId9)//2.
        { try { if (xPhaseID.Substring(0, 3) == "101") return DL_Plan_STID9_Phase(DBConn, xPhaseID, xSTId9); return DL_DPR_STID9_Phase(DBConn, xPhaseID, xSTId9); } catch { return new List<Task>(); } }

        //DAY LVL
        //*********************************
        public static List<Task> DL_Day_STID9_SI_SWF(SqlConnection DBConn, string xPhaseID, string xDate, string xItemId9, string xWFID, string xSTId9)//2.
        { try { if (xPhaseID.Substring(0, 3) == "101") return new List<Task>(); return DL_DPR_Day_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID, xDate, xSTId9); } catch { return new List<Task>(); } }
        /// <summary>
        /// Day-level downloads are DPR only: a "101" phase returns an empty list without a database
        /// call. The public order puts xDate before the item and workflows, but the DPR call takes
        /// (item, workflow list, xDate, xSTId9).
        /// </summary>
        public static List<Task> DL_Day_STID9_SI_MWF(SqlConnection DBConn, string xPhaseID, string xDate, string xItemId9, List<string> xLstWFID36, string xSTId9)//2.
        { try { if (xPhaseID.Substring(0, 3) == "101") return new List<Task>(); return DL_DPR_Day_STID9_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xDate, xSTId9); } catch { return new List<Task>(); } }
        /// <summary>
        /// The same reordering applies: xDate moves from second place in this signature to after
        /// xItemId9.
        /// </summary>
        public static List<Task> DL_Day_STID9_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xDate, string xItemId9, string xSTId9)//2.
        { try { if (xPhaseID.Substring(0, 3) == "101") return new List<Task>(); return DL_DPR_Day_STID9_SI_AllWF(DBConn, xPhaseID, xItemId9, xDate, xSTId9); } catch { return new List<Task>(); } }

        /// <summary>
        /// The item list and the single workflow are passed before xDate, which reverses the public
        /// order.
        /// </summary>
        public static List<Task> DL_Day_STID9_MI_SWF(SqlConnection DBConn, string xPhaseID, string xDate, List<string> xLstItemID9, string xWFID, string xSTId9)//2.
        { try { if (xPhaseID.Substring(0, 3) == "101") return new List<Task>(); return DL_DPR_Day_STID9_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID, xDate, xSTId9); } catch { return new List<Task>(); } }
        public static List<Task> DL_Day_STID9_MI_MWF(SqlConnection DBConn, string xPhaseID, string xDate, List<string> xLstItemID9, List<string> xLstWFID36, string xSTId9)//2.
        { try { if (xPhaseID.Substring(0, 3) == "101") return new List<Task>(); return DL_DPR_Day_STID9_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xDate, xSTId9); } catch { return new List<Task>(); } }
        /// <summary>
        /// Forwards the item list, xDate and xSTId9 to the all-workflow DPR download; a "101" phase
        /// returns an empty list.
        /// </summary>
        public static List<Task> DL_Day_STID9_MI_AllWF(SqlConnection DBConn, string xPhaseID, string xDate, List<string> xLstItemID9, List<string> xLstWFID36, string xSTId9)//2.
        { try { if (xPhaseID.Substring(0, 3) == "101") return new List<Task>(); return DL_DPR_Day_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemID9, xDate, xSTId9); } catch { return new List<Task>(); } }

        /// <summary>
        /// One workflow across all items for the day; xWFID is passed before xDate to the DPR
        /// download.
        /// </summary>
        public static List<Task> DL_Day_STID9_AllI_SW(SqlConnection DBConn, string xPhaseID, string xDate, string xWFID, string xSTId9)//2.
        { try { if (xPhaseID.Substring(0, 3) == "101") return new List<Task>(); return DL_DPR_Day_STID9_AllI_SWF(DBConn, xPhaseID, xWFID, xDate, xSTId9); } catch { return new List<Task>(); } }
        public static List<Task> DL_Day_STID9_AllI_MWF(SqlConnection DBConn, string xPhaseID, string xDate, List<string> xLstWFID36, string xSTId9)//2.
        { try { if (xPhaseID.Substring(0, 3) == "101") return new List<Task>(); return DL_DPR_Day_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xDate, xSTId9); } catch { return new List<Task>(); } }
        public static List<Task> DL_Day_STID9_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xDate, string xSTId9)//2.
        { try { if (xPhaseID.Substring(0, 3) == "101") return new List<Task>(); return DL_DPR_Day_STID9_AllI_AllWF(DBConn, xPhaseID, xDate, xSTId9); } catch { return new List<Task>(); } }

        /// <summary>
        /// A whole-phase day download by xSTId9, DPR only, falling back to an empty list.
        /// </summary>
        public static List<Task> DL_Day_STID9_Phase(SqlConnection DBConn, string xPhaseID, string xDate, string xSTId9)//2.
        { try { if (xPhaseID.Substring(0, 3) == "101") return new List<Task>(); return DL_DPR_Day_STID9_Phase(DBConn, xPhaseID, xDate, xSTId9); } catch { return new List<Task>(); } }

        //MONTH LVL
        //*******************************
        public static List<Task> DL_Month_STID9_SI_SWF(SqlConnection DBConn, string xPhaseID, string xMonth, string xItemId9, string xWFID, string xSTId9)//2.
        { try { if (xPhaseID.Substring(0, 3) == "101") return new List<Task>(); return DL_DPR_Month_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID, xMonth, xSTId9); } catch { return new List<Task>(); } }
        /// <summary>
        /// Month downloads follow the day pattern with xMonth: "101" returns an empty list, and
        /// xMonth moves after the item and the workflow list in the DPR call.
        /// </summary>
        public static List<Task> DL_Month_STID9_SI_MWF(SqlConnection DBConn, string xPhaseID, string xMonth, string xItemId9, List<string> xLstWFID36, string xSTId9)//2.
        { try { if (xPhaseID.Substring(0, 3) == "101") return new List<Task>(); return DL_DPR_Month_STID9_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xMonth, xSTId9); } catch { return new List<Task>(); } }
    }
}
