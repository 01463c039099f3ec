using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    public partial class MultiTasks
    {
        #region "DPR DL Selection"

        #region "DPR DL Selection Day"

        //=======Start Of DPR STID3 ===========
        //Date & StType & Item9s And AllWorkFronts
        private static List<Task>
        DL_DPR_Day_STID3_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xDate, string xSTId3)
        {
            // Fetch first, then upload, then the common-task step. The returned list comes only
            // from MTDL_Day_STID3_MI_AllWF, never from xDPRList directly. Starting with an empty
            // list means the caller never gets null.
            List<Task> Ret_Val = new List<Task>();
            try
            {
                // With a null connection the fetch and upload are skipped, but the MTDL call below
                // still runs and its result is returned.
                if (DBConn != null) //If The Connection is not NULL
                {
                    //Get The DPRs From The Database
                    List<Task> xDPRList = DL_A_Tasks.NonLin_MI_AWF_Date_STType(DBConn, xPhaseID, xLstItemID9, xDate, xSTId3, "");
                    //Analysis And Upload DPR List of Exe
                    MTUL_Day_STID3_MI_AllWF(xPhaseID, xLstItemID9, xDate, xDPRList, xSTId3);
                }
                //Process Common Tasks
                Ret_Val = MTDL_Day_STID3_MI_AllWF(xPhaseID, xLstItemID9, xDate, xSTId3);
            }
            catch { Ret_Val = new List<Task>(); }
            // Any exception from the fetch, the upload or the MTDL call ends here as an empty
            // list, so a failure looks the same as a day with no reports.
            return Ret_Val;
        }

        //Date & StType & AllItems And WFID69
        private static List<Task>
        DL_DPR_Day_STID3_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID69, string xDate, string xSTId3)
        {
            // This has the same three steps as the item-list variant, but filters by one work
            // front ID across all items. A null connection still runs MTDL_Day_STID3_AllI_SWF.
            List<Task> Ret_Val = new List<Task>();
            try
            {
                if (DBConn != null) //If The Connection is not NULL
                {
                    //Get The DPRs From The Database
                    List<Task> xDPRList = DL_A_Tasks.NonLin_AI_SWF_Date_STType(DBConn, xPhaseID, xWFID69, xDate, xSTId3, "");
                    //Analysis And Upload DPR List of Exe
                    MTUL_Day_STID3_AllI_SWF(xPhaseID, xWFID69, xDate, xDPRList, xSTId3);
                }
                //Process Common Tasks
                Ret_Val = MTDL_Day_STID3_AllI_SWF(xPhaseID, xWFID69, xDate, xSTId3);
            }
            catch { Ret_Val = new List<Task>(); }
            return Ret_Val;
        }

        //Date & StType & AllItems And WFID36s
        private static List<Task>
        DL_DPR_Day_STID3_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xDate, string xSTId3)
        {
            // This has the same three steps, filtering by a list of work front IDs across all
            // items. Any exception gives an empty list.
            List<Task> Ret_Val = new List<Task>();
            try
            {
                if (DBConn != null) //If The Connection is not NULL
                {
                    //Get The DPRs From The Database
                    List<Task> xDPRList = DL_A_Tasks.NonLin_AI_MWF_Date_STType(DBConn, xPhaseID, xLstWFID36, xDate, xSTId3, "");
                    //Analysis And Upload DPR List of Exe
                    MTUL_Day_STID3_AllI_MWF(xPhaseID, xLstWFID36, xDate, xDPRList, xSTId3);
                }
                //Process Common Tasks
                Ret_Val = MTDL_Day_STID3_AllI_MWF(xPhaseID, xLstWFID36, xDate, xSTId3);
            }
            catch { Ret_Val = new List<Task>(); }
            return Ret_Val;
        }

        //Date & StType & AllItems And AllWorkFronts
        private static List<Task>
        DL_DPR_Day_STID3_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xDate, string xSTId3)
        {
            // This has the same three steps, with only the phase, date and status type narrowing
            // the rows.
            List<Task> Ret_Val = new List<Task>();
            try
            {
                if (DBConn != null) //If The Connection is not NULL
                {
                    //Get The DPRs From The Database
                    List<Task> xDPRList = DL_A_Tasks.NonLin_AI_AWF_Date_STType(DBConn, xPhaseID, xDate, xSTId3, "");
                    //Analysis And Upload DPR List of Exe
                    MTUL_Day_STID3_AllI_AllWF(xPhaseID, xDate, xDPRList, xSTId3);
                }
                //Process Common Tasks
                Ret_Val = MTDL_Day_STID3_AllI_AllWF(xPhaseID, xDate, xSTId3);
            }
            catch { Ret_Val = new List<Task>(); }
            return Ret_Val;
        }
        //=========End Of DPR STID3 ========

        

        #endregion

        #region "DPR DL Selection Month"

        //=======Start Of DPR STID3 ===========
        //Month & StType & Item9 And WFID69
        private static List<Task>
        DL_DPR_Month_STID3_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID69, string xMonth, string xSTId3)
        {
            // This is the month form with one item and one work front. The upload must be called
            // before MTDL_Month_STID3_SI_SWF to keep the order used by every loader here.
            List<Task> Ret_Val = new List<Task>();
            try
            {
                if (DBConn != null) //If The Connection is not NULL
                {
                    //Get The DPRs From The Database
                    List<Task> xDPRList = DL_A_Tasks.NonLin_SI_SWF_Month_STType(DBConn, xPhaseID, xItemId9, xWFID69, xMonth, xSTId3, "");
                    //Analysis And Upload DPR List of Exe
                    MTUL_Month_STID3_SI_SWF(xPhaseID, xItemId9, xWFID69, xMonth, xDPRList, xSTId3);
                }
                //Process Common Tasks
                Ret_Val = MTDL_Month_STID3_SI_SWF(xPhaseID, xItemId9, xWFID69, xMonth, xSTId3);
            }
            catch { Ret_Val = new List<Task>(); }
            return Ret_Val;
        }

        //Month & StType & Item9 And WFID36
        private static List<Task>
        DL_DPR_Month_STID3_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, string xMonth, string xSTId3)
        {
            // This is the month form with one item and a list of work fronts. A null connection
            // skips only the fetch and upload.
            List<Task> Ret_Val = new List<Task>();
            try
            {
                if (DBConn != null) //If The Connection is not NULL
                {
                    //Get The DPRs From The Database
                    List<Task> xDPRList = DL_A_Tasks.NonLin_SI_MWF_Month_STType(DBConn, xPhaseID, xItemID9, xLstWFID36, xMonth, xSTId3, "");
                    //Analysis And Upload DPR List of Exe
                    MTUL_Month_STID3_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xMonth, xDPRList, xSTId3);
                }
                //Process Common Tasks
                Ret_Val = MTDL_Month_STID3_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xMonth, xSTId3);
            }
            catch { Ret_Val = new List<Task>(); }
            return Ret_Val;
        }

        //Month & StType & Item9 And AllWorkFronts
        private static List<Task>
        DL_DPR_Month_STID3_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xMonth, string xSTId3)
        {
            // This is the month form with one item and all work fronts. Any exception gives an
            // empty list, not null.
            List<Task> Ret_Val = new List<Task>();
            try
            {
                if (DBConn != null) //If The Connection is not NULL
                {
                    //Get The DPRs From The Database
                    List<Task> xDPRList = DL_A_Tasks.NonLin_SI_AWF_Month_STType(DBConn, xPhaseID, xItemId9, xMonth, xSTId3, "");
                    //Analysis And Upload DPR List of Exe
                    MTUL_Month_STID3_SI_AllWF(xPhaseID, xItemId9, xMonth, xDPRList, xSTId3);
                }
                //Process Common Tasks
                Ret_Val = MTDL_Month_STID3_SI_AllWF(xPhaseID, xItemId9, xMonth, xSTId3);
            }
            catch { Ret_Val = new List<Task>(); }
            return Ret_Val;
        }

        //Month & StType & Item9s And WFID69
        private static List<Task>
        DL_DPR_Month_STID3_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID69, string xMonth, string xSTId3)
        {
            // This is the month form with a list of items and one work front.
            List<Task> Ret_Val = new List<Task>();
            try
            {
                if (DBConn != null) //If The Connection is not NULL
                {
                    //Get The DPRs From The Database
                    List<Task> xDPRList = DL_A_Tasks.NonLin_MI_SWF_Month_STType(DBConn, xPhaseID, xLstItemID9, xWFID69, xMonth, xSTId3, "");
                    //Analysis And Upload DPR List of Exe
                    MTUL_Month_STID3_MI_SWF(xPhaseID, xLstItemID9, xWFID69, xMonth, xDPRList, xSTId3);
                }
                //Process Common Tasks
                Ret_Val = MTDL_Month_STID3_MI_SWF(xPhaseID, xLstItemID9, xWFID69, xMonth, xSTId3);
            }
            catch { Ret_Val = new List<Task>(); }
            return Ret_Val;
        }

        //Month & StType & Item9s And WFID36s
        private static List<Task>
        DL_DPR_Month_STID3_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID36, string xMonth,
            string xSTId3)
        {
            // This is the month form with lists of both items and work fronts. Both lists go
            // unchanged to the fetch, the upload and MTDL.
            List<Task> Ret_Val = new List<Task>();
            try
            {
                if (DBConn != null) //If The Connection is not NULL
                {
                    //Get The DPRs From The Database
                    List<Task> xDPRList = DL_A_Tasks.NonLin_MI_MWF_Month_STType(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xMonth, xSTId3, "");
                    //Analysis And Upload DPR List of Exe
                    MTUL_Month_STID3_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xMonth, xDPRList, xSTId3);
                }
                //Process Common Tasks
                Ret_Val = MTDL_Month_STID3_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xMonth, xSTId3);
            }
            catch { Ret_Val = new List<Task>(); }
            return Ret_Val;
        }

        //Month & StType & Item9s And AllWorkFronts
        private static List<Task>
        DL_DPR_Month_STID3_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xMonth, string xSTId3)
        {
            // This is the month form with a list of items and all work fronts.
            List<Task> Ret_Val = new List<Task>();
            try
            {
                if (DBConn != null) //If The Connection is not NULL
                {
                    //Get The DPRs From The Database
                    List<Task> xDPRList = DL_A_Tasks.NonLin_MI_AWF_Month_STType(DBConn, xPhaseID, xLstItemID9, xMonth, xSTId3, "");
                    //Analysis And Upload DPR List of Exe
                    MTUL_Month_STID3_MI_AllWF(xPhaseID, xLstItemID9, xMonth, xDPRList, xSTId3);
                }
                //Process Common Tasks
                Ret_Val = MTDL_Month_STID3_MI_AllWF(xPhaseID, xLstItemID9, xMonth, xSTId3);
            }
            catch { Ret_Val = new List<Task>(); }
            return Ret_Val;
        }

        //Month & StType & AllItems And WFID69
        private static List<Task>
        DL_DPR_Month_STID3_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID69, string xMonth, string xSTId3)
        {
            // This is the month form with all items and one work front.
            List<Task> Ret_Val = new List<Task>();
            try
            {
                if (DBConn != null) //If The Connection is not NULL
                {
                    //Get The DPRs From The Database
                    List<Task> xDPRList = DL_A_Tasks.NonLin_AI_SWF_Month_STType(DBConn, xPhaseID, xWFID69, xMonth, xSTId3, "");
                    //Analysis And Upload DPR List of Exe
                    MTUL_Month_STID3_AllI_SWF(xPhaseID, xWFID69, xMonth, xDPRList, xSTId3);
                }
                //Process Common Tasks
                Ret_Val = MTDL_Month_STID3_AllI_SWF(xPhaseID, xWFID69, xMonth, xSTId3);
            }
            catch { Ret_Val = new List<Task>(); }
            return Ret_Val;
        }

        //Month & StType & AllItems And WFID36
        private static List<Task>
        DL_DPR_Month_STID3_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xMonth, string xSTId3)
        {
            // This is the month form with all items and a list of work fronts.
            List<Task> Ret_Val = new List<Task>();
            try
            {
                if (DBConn != null) //If The Connection is not NULL
                {
                    //Get The DPRs From The Database
                    List<Task> xDPRList = DL_A_Tasks.NonLin_AI_MWF_Month_STType(DBConn, xPhaseID, xLstWFID36, xMonth, xSTId3, "");
                    //Analysis And Upload DPR List of Exe
                    MTUL_Month_STID3_AllI_MWF(xPhaseID, xLstWFID36, xMonth, xDPRList, xSTId3);
                }
                //Process Common Tasks
                Ret_Val = MTDL_Month_STID3_AllI_MWF(xPhaseID, xLstWFID36, xMonth, xSTId3);
            }
            catch { Ret_Val = new List<Task>(); }
            return Ret_Val;
        }

        //Month & StType & AllItems And AllWorkFronts
        private static List<Task>
        DL_DPR_Month_STID3_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xMonth, string xSTId3)
        {
            // This is the month form where only the phase, month and status type narrow the rows.
            List<Task> Ret_Val = new List<Task>();
            try
            {
                if (DBConn != null) //If The Connection is not NULL
                {
                    //Get The DPRs From The Database
                    List<Task> xDPRList = DL_A_Tasks.NonLin_AI_AWF_Month_STType(DBConn, xPhaseID, xMonth, xSTId3, "");
                    //Analysis And Upload DPR List of Exe
                    MTUL_Month_STID3_AllI_AllWF(xPhaseID, xMonth, xDPRList, xSTId3);
                }
                //Process Common Tasks
                Ret_Val = MTDL_Month_STID3_AllI_AllWF(xPhaseID, xMonth, xSTId3);
            }
            catch { Ret_Val = new List<Task>(); }
            return Ret_Val;
        }
        //=========End Of DPR STID3 ========

        //=======Start Of DPR STID9 ===========
        //Date & StId9 & AllItems And AllWorkFronts
        private static List<Task> 
        DL_DPR_Day_STID9(SqlConnection DBConn, string xPhaseID, string xDate, string xSTId9)
        {
            // This filters by the status ID xSTId9 for one date, across all items and work fronts.
            // It calls the STId fetch, not the STType one.
            List<Task> Ret_Val = new List<Task>();
            try
            {
                if (DBConn != null) //If The Connection is not NULL
                {
                    //Get The DPRs From The Database
                    List<Task> xDPRList = DL_A_Tasks.NonLin_AI_AWF_Date_STId(DBConn, xPhaseID, xDate, xSTId9, "");
                    //Analysis And Upload DPR List of Exe
                    MTUL_Day_STID9(xPhaseID, xDate, xDPRList, xSTId9);
                }
                //Process Common Tasks
                Ret_Val = MTDL_Day_STID9(xPhaseID, xDate, xSTId9);
            }
            catch { Ret_Val = new List<Task>(); }
            return Ret_Val;
        }

        //Month & StId9 & AllItems And AllWorkFronts
        private static List<Task>
        DL_DPR_Month_STID9(SqlConnection DBConn, string xPhaseID, string Month, string xSTId9)
        {
            // This is the month form of the xSTId9 filter. A null connection still runs
            // MTDL_Month_STID9.
            List<Task> Ret_Val = new List<Task>();
            try
            {
                if (DBConn != null) //If The Connection is not NULL
                {
                    //Get The DPRs From The Database
                    List<Task> xDPRList = DL_A_Tasks.NonLin_AI_AWF_Month_STId(DBConn, xPhaseID, Month, xSTId9, "");
                    //Analysis And Upload DPR List of Exe
                    MTUL_Month_STID9(xPhaseID, Month, xDPRList, xSTId9);
                }
                //Process Common Tasks
                Ret_Val = MTDL_Month_STID9(xPhaseID, Month, xSTId9);
            }
            catch { Ret_Val = new List<Task>(); }
            return Ret_Val;
        }

        //StId9 & AllItems And AllWorkFronts
        private static List<Task>
        DL_DPR_STID9(SqlConnection DBConn, string xPhaseID, string xSTId9)
        {
            // This is the xSTId9 filter with no date limit, so the fetch covers every date in the
            // phase.
            List<Task> Ret_Val = new List<Task>();
            try
            {
                if (DBConn != null) //If The Connection is not NULL
                {
                    //Get The DPRs From The Database
                    List<Task> xDPRList = DL_A_Tasks.NonLin_AI_AWF_DateAll_STId(DBConn, xPhaseID, xSTId9, "");
                    //Analysis And Upload DPR List of Exe
                    MTUL_STID9(xPhaseID, xDPRList, xSTId9);
                }
                //Process Common Tasks
                Ret_Val = MTDL_STID9(xPhaseID, xSTId9);
            }
            catch { Ret_Val = new List<Task>(); }
            return Ret_Val;
        }
        //=========End Of DPR STID9 ========
        //=======Start Of DPR STType (STID4) ===========
        //Date & StType & AllItems And AllWorkFronts
        private static List<Task>
        DL_DPR_Day_STType(SqlConnection DBConn, string xPhaseID, string xDate, string xSTTypeID)
        {
            // This filters by the status type for one date, across all items and work fronts.
            List<Task> Ret_Val = new List<Task>();
            try
            {
                if (DBConn != null) //If The Connection is not NULL
                {
                    //Get The DPRs From The Database
                    List<Task> xDPRList = DL_A_Tasks.NonLin_AI_AWF_Date_STType(DBConn, xPhaseID, xDate, xSTTypeID, "");
                    //Analysis And Upload DPR List of Exe
                    MTUL_Day_STType(xPhaseID, xDate, xDPRList, xSTTypeID);
                }
                //Process Common Tasks
                Ret_Val = MTDL_Day_STType(xPhaseID, xDate, xSTTypeID);
            }
            catch { Ret_Val = new List<Task>(); }
            return Ret_Val;
        }

        //Month & StType & AllItems And AllWorkFronts
        private static List<Task>
        DL_DPR_Month_STType(SqlConnection DBConn, string xPhaseID, string Month, string xSTTypeID)
        {
            // This is the month form of the status type filter.
            List<Task> Ret_Val = new List<Task>();
            try
            {
                if (DBConn != null) //If The Connection is not NULL
                {
                    //Get The DPRs From The Database
                    List<Task> xDPRList = DL_A_Tasks.NonLin_AI_AWF_Month_STType(DBConn, xPhaseID, Month, xSTTypeID, "");
                    //Analysis And Upload DPR List of Exe
                    MTUL_Month_STType(xPhaseID, Month, xDPRList, xSTTypeID);
                }
                //Process Common Tasks
                Ret_Val = MTDL_Month_STType(xPhaseID, Month, xSTTypeID);
            }
            catch { Ret_Val = new List<Task>(); }
            return Ret_Val;
        }

        //StType & AllItems And AllWorkFronts
        private static List<Task>
        DL_DPR_STType(SqlConnection DBConn, string xPhaseID, string xSTTypeID)
        {
            // This is the status type filter with no date limit, across every date in the phase.
            List<Task> Ret_Val = new List<Task>();
            try
            {
                if (DBConn != null) //If The Connection is not NULL
                {
                    //Get The DPRs From The Database
                    List<Task> xDPRList = DL_A_Tasks.NonLin_AI_AWF_DateAll_STType(DBConn, xPhaseID, xSTTypeID, "");
                    //Analysis And Upload DPR List of Exe
                    MTUL_STType(xPhaseID, xDPRList, xSTTypeID);
                }
                //Process Common Tasks
                Ret_Val = MTDL_STType(xPhaseID, xSTTypeID);
            }
            catch { Ret_Val = new List<Task>(); }
            return Ret_Val;
        }
        //=========End Of DPR STType (STID4) ========
        //=======Start Of DPR STAll ===========
        //Date & StTypeAll & AllItems And AllWorkFronts
        private static List<Task>
       DL_DPR_Day_STAll(SqlConnection DBConn, string xPhaseID, string xDate)
        {
            // This has no status filter, so all status types for the date are loaded. The fetch
            // takes no status argument.
            List<Task> Ret_Val = new List<Task>();
            try
            {
                if (DBConn != null) //If The Connection is not NULL
                {
                    //Get The DPRs From The Database
                    List<Task> xDPRList = DL_A_Tasks.NonLin_AI_AWF_Date_STAll(DBConn, xPhaseID, xDate, "");
                    //Analysis And Upload DPR List of Exe
                    MTUL_Day_STAll(xPhaseID, xDate, xDPRList);
                }
                //Process Common Tasks
                Ret_Val = MTDL_Day_STAll(xPhaseID, xDate);
            }
            catch { Ret_Val = new List<Task>(); }
            return Ret_Val;
        }

        //Month & StTypeAll & AllItems And AllWorkFronts
        private static List<Task>
        DL_DPR_Month_STAll(SqlConnection DBConn, string xPhaseID, string Month)
        {
            // This is the month form without a status filter.
            List<Task> Ret_Val = new List<Task>();
            try
            {
                if (DBConn != null) //If The Connection is not NULL
                {
                    //Get The DPRs From The Database
                    List<Task> xDPRList = DL_A_Tasks.NonLin_AI_AWF_Month_STAll(DBConn, xPhaseID, Month, "");
                    //Analysis And Upload DPR List of Exe
                    MTUL_Month_STAll(xPhaseID, Month, xDPRList);
                }
                //Process Common Tasks
                Ret_Val = MTDL_Month_STAll(xPhaseID, Month);
            }
            catch { Ret_Val = new List<Task>(); }
            return Ret_Val;
        }

        //StTypeAll & AllItems And AllWorkFronts
        private static List<Task>
        DL_DPR_STAll(SqlConnection DBConn, string xPhaseID)
        {
            // This has no date or status filter, so every report in the phase is fetched and
            // uploaded before MTDL_STAll runs.
            List<Task> Ret_Val = new List<Task>();
            try
            {
                if (DBConn != null) //If The Connection is not NULL
                {
                    //Get The DPRs From The Database
                    List<Task> xDPRList = DL_A_Tasks.NonLin_AI_AWF_DateAll_STAll(DBConn, xPhaseID, "");
                    //Analysis And Upload DPR List of Exe
                    MTUL_STAll(xPhaseID, xDPRList);
                }
                //Process Common Tasks
                Ret_Val = MTDL_STAll(xPhaseID);
            }
            catch { Ret_Val = new List<Task>(); }
            return Ret_Val;
        }
        //=========End Of DPR STAll ========
        #endregion

        #endregion

        #region "Create Common Task"
        public static bool 
        CreateTaskDPR(SqlDataReader oReader, out Task xRetTask)
        {
            // The task is created before the try so the out parameter is always assigned. On a
            // false return the caller still receives a partly filled task, holding the defaults
            // below plus any columns read before the failure.
            xRetTask = new Task();
            try
            {
                // These defaults cover fields the row does not supply. They stay in place
                // whichever column read later throws.
                xRetTask.xADateFrom = 1;
                xRetTask.xADateTo = 1;
                xRetTask.xALength = 1;
                xRetTask.xxX1 = 1;
                xRetTask.xxY1 = 1;
                xRetTask.xxX2 = 1;
                xRetTask.xxY2 = 1;
                xRetTask.xActive = false;
                xRetTask.xTReady = false;
                xRetTask.xFixedDuration = 1;
                // This is overwritten from the xIsComplete column further down. False only remains
                // if reading stops before that column.
                xRetTask.xIsComplete = false;
                xRetTask.xHasStarted = false;
                xRetTask.xDir = 1;
                xRetTask.xSeqNo = 1;
                xRetTask.xRateOfExec = 1;
                // The link lists start empty, never null, so code that adds links needs no null
                // check.
                xRetTask.xParents = new List<LinkTask>();
                xRetTask.xTChildren = new List<LinkTask>();
                xRetTask.xxValidXY = false;
                // The indexer throws IndexOutOfRangeException when a column is absent from the
                // query, and that becomes a false return. A NULL value comes back as DBNull, whose
                // ToString gives an empty string, so text fields become "" rather than null. Trim
                // strips surrounding spaces, e.g. "P01   " becomes "P01".
                xRetTask.xID = oReader["xID"].ToString().Trim();
                xRetTask.xPhaseID = oReader["xPhaseID"].ToString().Trim();
                xRetTask.xWFID9 = oReader["xWFID9"].ToString().Trim();
                xRetTask.xItemID = oReader["xItemID"].ToString().Trim();
                xRetTask.xDateFrom = oReader["xDateFrom"].ToString().Trim();
                xRetTask.xDateTo = oReader["xDateTo"].ToString().Trim();
                xRetTask.xRDFrom = Convert.ToDouble(oReader["xRDFrom"].ToString().Trim());
                xRetTask.xRDTo = Convert.ToDouble(oReader["xRDTo"].ToString().Trim());
                xRetTask.xKMtrFrom = oReader["xKMtrFrom"].ToString().Trim();
                xRetTask.xKMtrTo = oReader["xKMtrTo"].ToString().Trim();
                xRetTask.xQuantity = Convert.ToDouble(oReader["xQuantity"].ToString().Trim());
                xRetTask.xAQuantity = Convert.ToDouble(oReader["xAQuantity"].ToString().Trim());
                xRetTask.xCompositionName = oReader["xCompositionName"].ToString().Trim();
                xRetTask.xSTId = oReader["xSTId"].ToString().Trim();
                xRetTask.xL = Convert.ToDouble(oReader["xL"].ToString().Trim());
                xRetTask.xW = Convert.ToDouble(oReader["xW"].ToString().Trim());
                xRetTask.xD = Convert.ToDouble(oReader["xD"].ToString().Trim());
                xRetTask.xNo = Convert.ToDouble(oReader["xNo"].ToString().Trim());
                xRetTask.xRemark = oReader["xRemark"].ToString().Trim();
                xRetTask.xRFIRemark = oReader["xRFIRemark"].ToString().Trim();
                // Convert.ToBoolean on a string accepts only "True" or "False" in any case, with
                // surrounding spaces trimmed. A bit column formats as one of these, but a text
                // value of "1" or "0" throws and the row is rejected.
                xRetTask.xIsComplete = Convert.ToBoolean(oReader["xIsComplete"].ToString().Trim());
                xRetTask.V1 = oReader["V1"].ToString().Trim();
                xRetTask.V2 = oReader["V2"].ToString().Trim();
                xRetTask.V3 = oReader["V3"].ToString().Trim();
                xRetTask.V4 = oReader["V4"].ToString().Trim();
                xRetTask.V5 = oReader["V5"].ToString().Trim();
                xRetTask.V6 = oReader["V6"].ToString().Trim();
                xRetTask.V7 = oReader["V7"].ToString().Trim();
                xRetTask.V8 = oReader["V8"].ToString().Trim();
                xRetTask.V9 = oReader["V9"].ToString().Trim();
                xRetTask.V10 = oReader["V10"].ToString().Trim();
                xRetTask.V11 = oReader["V11"].ToString().Trim();
                xRetTask.V12 = oReader["V12"].ToString().Trim();
                xRetTask.V13 = oReader["V13"].ToString().Trim();
                xRetTask.V14 = oReader["V14"].ToString().Trim();
                xRetTask.V15 = oReader["V15"].ToString().Trim();
                xRetTask.V16 = oReader["V16"].ToString().Trim();
                xRetTask.V17 = oReader["V17"].ToString().Trim();
                xRetTask.V18 = oReader["V18"].ToString().Trim();
                xRetTask.V19 = oReader["V19"].ToString().Trim();
                xRetTask.V20 = oReader["V20"].ToString().Trim();
                xRetTask.xUserId = oReader["xUserId"].ToString().Trim();
                xRetTask.xTimeStamp = oReader["xTimeStamp"].ToString().Trim();
                xRetTask.xApproval1 = oReader["xApproval1"].ToString().Trim();
                xRetTask.xApproval2 = oReader["xApproval2"].ToString().Trim();
                xRetTask.xRefDPRId = oReader["xRefDPRId"].ToString().Trim();
                xRetTask.xApproval = oReader["xApproval"].ToString().Trim();
                xRetTask.xAppRemark1 = oReader["xAppRemark1"].ToString().Trim();
                xRetTask.xAppRemark2 = oReader["xAppRemark2"].ToString().Trim();
                xRetTask.xAppRemark3 = oReader["xAppRemark3"].ToString().Trim();
                xRetTask.xRefDPRId = oReader["xRefDPRId"].ToString().Trim();
                if (oReader["xIFileName"] != null) { xRetTask.xIFileName = oReader["xIFileName"].ToString().Trim(); }
                if (oReader["xLatLong"] != null) { xRetTask.xLatLong = oReader["xLatLong"].ToString().Trim(); }
                // True is returned only after every column above has been read and converted.
                return true;
            }
            catch
            {
                // Every failure is reported only as false, whether a missing column, a NULL
                // numeric value or bad boolean text. The exception itself is discarded.
                return false;
            }
        }
        #endregion

    }
}
