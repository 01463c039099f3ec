/*
 * Loads a fixed set of work records into the database over one connection. ReadDPR first calls
 * MultiTasks.Del_DPR_All. It then builds four batches of Task rows from builder methods that each
 * return a hard-coded list. Each batch goes to MultiTasks.UL_LinOrNonLin with a batch code and a
 * second code, followed by DL_A_Tasks.UpdateUserID for that same batch code. One List<Task> is
 * reused for all batches, so it is cleared between them. The shown builder catches its own
 * exceptions and returns an empty list, and ReadDPR swallows any exception, so a failure never
 * reaches the caller.
 */
using System.Collections.Generic;
using CQLib;
using RalvaTia;
using CQBClasses;
using DaldaDex;
using SD = RalvaTia.GlobalData;
using DataTable = System.Data.DataTable;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using SqlConnection = System.Data.SqlClient.SqlConnection;
using DevExpress.XtraScheduler;
using DevExpress.XtraSpreadsheet;
using PTM_DLL;
using PTMHolidays;

namespace DaldaDex
{
    public static partial class PTM_DemoProject_1
    {
        
        /// <summary>
        /// Runs the whole load in a fixed order: one delete, then an upload and a user update for
        /// each batch. The connection is passed unchanged to every database call, and this method
        /// neither opens nor closes it, so the caller must supply it in the state those calls
        /// expect.
        /// </summary>
        public static void ReadDPR(SqlConnection DBConn)
        {
            // The catch below is empty, so an exception in any step skips every step after it.
            // Batches already uploaded stay as they were, and the method returns normally either
            // way.
            try
            {
                // Called once, ahead of every upload in this method, on the same connection the
                // uploads use.
                MultiTasks.Del_DPR_All(DBConn);

                List<Task> T = new List<Task>();
                // The list starts empty, so this first Clear changes nothing; the later Clear
                // calls are the ones that keep each batch separate.
                T.Clear();
                // First batch: sixteen road lists, appended in the order written, so their rows
                // reach the upload grouped by list in that order. AddRange copies each builder's
                // items into T, and the returned list is not kept afterward.
                T.AddRange(ReadDPR_DPRRoad_CW_LHS_EW_Earthen_Shoulder());
                T.AddRange(ReadDPR_DPRRoad_CW_LHS_SBC_GSB());
                T.AddRange(ReadDPR_DPRRoad_CW_LHS_SBC_WMM());
                T.AddRange(ReadDPR_DPRRoad_CW_LHS_FP_DBM());
                T.AddRange(ReadDPR_DPRRoad_CW_LHS_FP_BC());
                T.AddRange(ReadDPR_DPRRoad_CW_RHS_EW_Earthen_Shoulder());
                T.AddRange(ReadDPR_DPRRoad_CW_RHS_SBC_GSB());
                T.AddRange(ReadDPR_DPRRoad_CW_RHS_SBC_WMM());
                T.AddRange(ReadDPR_DPRRoad_CW_RHS_FP_DBM());
                T.AddRange(ReadDPR_DPRRoad_CW_RHS_FP_BC());  
                T.AddRange(ReadDPR_DPRRoad_EW_BHS_SCW_CnG());
                T.AddRange(ReadDPR_DPRRoad_EW_BHS_EXC_Excavation_for_Road());
                T.AddRange(ReadDPR_DPRRoad_EW_BHS_EW_Embankment());
                T.AddRange(ReadDPR_DPRRoad_EW_BHS_EW_Subgrade());
                T.AddRange(ReadDPR_DPRRoad_SR1_SCW_CnG());
                T.AddRange(ReadDPR_DPRRoad_SR1_EW_Embankment());
                
                // The batch code "102101" equals the second argument of every row in the shown
                // road builder, and that builder's ids "102101168" and "102101170" begin with it.
                // The second code "1" is not unique per batch, since the last batch also passes
                // "1".
                MultiTasks.UL_LinOrNonLin(DBConn, "102101", "1", T);
                // Follows the upload for the same batch code; every batch here pairs its code with
                // "101101".
                DL_A_Tasks.UpdateUserID(DBConn, "102101", "101101");

                // Emptying T here keeps the sixteen road lists from being sent again with the next
                // batch. The second batch is 76 structure lists: the LHS items, then the RHS
                // items, then two SR1 box culvert lists.
                T.Clear();
                T.AddRange(ReadDPR_DPRStructure_CUL_LHS_CUL_ERWK_EXCS());
                T.AddRange(ReadDPR_DPRStructure_CUL_LHS_CUL_M15_PCC());  
                T.AddRange(ReadDPR_DPRStructure_CUL_LHS_CUL_M25_RCC());
                T.AddRange(ReadDPR_DPRStructure_CUL_LHS_CUL_FILTER_MEDIA());
                T.AddRange(ReadDPR_DPRStructure_VUP_LHS_VUP_ERWK_EXCS());
                T.AddRange(ReadDPR_DPRStructure_VUP_LHS_VUP_FND_PCCM15());
                T.AddRange(ReadDPR_DPRStructure_VUP_LHS_VUP_FND_RCCM35());
                T.AddRange(ReadDPR_DPRStructure_VUP_LHS_VUP_RET_PCCM15());
                T.AddRange(ReadDPR_DPRStructure_VUP_LHS_VUP_RET_RCCM30());
                T.AddRange(ReadDPR_DPRStructure_VUP_LHS_VUP_BOX_SUBSM35());
                T.AddRange(ReadDPR_DPRStructure_VUP_LHS_VUP_BOX_SUPSM35());
                T.AddRange(ReadDPR_DPRStructure_VUP_LHS_VUP_APSLAB_PCCM15());
                T.AddRange(ReadDPR_DPRStructure_VUP_LHS_VUP_APSLAB_RCCM30());
                T.AddRange(ReadDPR_DPRStructure_VUP_LHS_VUP_CBAR_M40());
                T.AddRange(ReadDPR_DPRStructure_VUP_LHS_VUP_FILTER_MEDIA());
                T.AddRange(ReadDPR_DPRStructure_LVUP_LHS_LVUP_ERWK_EXCS());
                T.AddRange(ReadDPR_DPRStructure_LVUP_LHS_LVUP_FND_PCCM15());
                T.AddRange(ReadDPR_DPRStructure_LVUP_LHS_LVUP_FND_RCCM35());
                T.AddRange(ReadDPR_DPRStructure_LVUP_LHS_LVUP_RET_PCCM15());
                T.AddRange(ReadDPR_DPRStructure_LVUP_LHS_LVUP_RET_RCCM30());
                T.AddRange(ReadDPR_DPRStructure_LVUP_LHS_LVUP_BOX_SUBSM35());
                T.AddRange(ReadDPR_DPRStructure_LVUP_LHS_LVUP_BOX_SUPSM35());
                T.AddRange(ReadDPR_DPRStructure_LVUP_LHS_LVUP_APSLAB_M15());
                T.AddRange(ReadDPR_DPRStructure_LVUP_LHS_LVUP_APSLAB_M30());
                T.AddRange(ReadDPR_DPRStructure_LVUP_LHS_LVUP_CBAR_M40());
                T.AddRange(ReadDPR_DPRStructure_LVUP_LHS_LVUP_FILTER_MEDIA());
                T.AddRange(ReadDPR_DPRStructure_MNB_LHS_MNB_ERWK_EXCS());
                T.AddRange(ReadDPR_DPRStructure_MNB_LHS_MNB_FND_PCCM15());
                T.AddRange(ReadDPR_DPRStructure_MNB_LHS_MNB_RET_PCCM15());
                T.AddRange(ReadDPR_DPRStructure_MNB_LHS_MNB_RET_RCCM30());
                T.AddRange(ReadDPR_DPRStructure_MNB_LHS_MNB_FND_RCCM35());
                T.AddRange(ReadDPR_DPRStructure_MNB_LHS_MNB_SUBS_RCCM35());
                T.AddRange(ReadDPR_DPRStructure_MNB_LHS_MNB_SUPS_RCCM35());
                T.AddRange(ReadDPR_DPRStructure_MNB_LHS_MNB_APSLAB_PCCM15());
                T.AddRange(ReadDPR_DPRStructure_MNB_LHS_MNB_APSLAB_RCCM30());
                T.AddRange(ReadDPR_DPRStructure_MNB_LHS_MNB_CBAR_M40());
                T.AddRange(ReadDPR_DPRStructure_MNB_LHS_MNB_FILTER_MEDIA());
                T.AddRange(ReadDPR_DPRStructure_CUL_RHS_CUL_ERWK_EXCS());
                T.AddRange(ReadDPR_DPRStructure_CUL_RHS_CUL_M15_PCC());  
                T.AddRange(ReadDPR_DPRStructure_CUL_RHS_CUL_M25_RCC());
                T.AddRange(ReadDPR_DPRStructure_CUL_RHS_CUL_FILTER_MEDIA());
                T.AddRange(ReadDPR_DPRStructure_VUP_RHS_VUP_ERWK_EXCS());
                T.AddRange(ReadDPR_DPRStructure_VUP_RHS_VUP_FND_PCCM15());
                T.AddRange(ReadDPR_DPRStructure_VUP_RHS_VUP_FND_RCCM35());
                T.AddRange(ReadDPR_DPRStructure_VUP_RHS_VUP_RET_PCCM15());
                T.AddRange(ReadDPR_DPRStructure_VUP_RHS_VUP_RET_RCCM30());
                T.AddRange(ReadDPR_DPRStructure_VUP_RHS_VUP_BOX_SUBSM35());
                T.AddRange(ReadDPR_DPRStructure_VUP_RHS_VUP_BOX_SUPSM35());
                T.AddRange(ReadDPR_DPRStructure_VUP_RHS_VUP_APSLAB_PCCM15());
                T.AddRange(ReadDPR_DPRStructure_VUP_RHS_VUP_APSLAB_RCCM30());
                T.AddRange(ReadDPR_DPRStructure_VUP_RHS_VUP_CBAR_M40());
                T.AddRange(ReadDPR_DPRStructure_VUP_RHS_VUP_FILTER_MEDIA());
                T.AddRange(ReadDPR_DPRStructure_LVUP_RHS_LVUP_ERWK_EXCS());
                T.AddRange(ReadDPR_DPRStructure_LVUP_RHS_LVUP_FND_PCCM15());
                T.AddRange(ReadDPR_DPRStructure_LVUP_RHS_LVUP_FND_RCCM35());
                T.AddRange(ReadDPR_DPRStructure_LVUP_RHS_LVUP_RET_PCCM15());
                T.AddRange(ReadDPR_DPRStructure_LVUP_RHS_LVUP_RET_RCCM30());
                T.AddRange(ReadDPR_DPRStructure_LVUP_RHS_LVUP_BOX_SUBSM35());
                T.AddRange(ReadDPR_DPRStructure_LVUP_RHS_LVUP_BOX_SUPSM35());
                T.AddRange(ReadDPR_DPRStructure_LVUP_RHS_LVUP_APSLAB_M15());
                T.AddRange(ReadDPR_DPRStructure_LVUP_RHS_LVUP_APSLAB_M30());
                T.AddRange(ReadDPR_DPRStructure_LVUP_RHS_LVUP_CBAR_M40());
                T.AddRange(ReadDPR_DPRStructure_LVUP_RHS_LVUP_FILTER_MEDIA());
                T.AddRange(ReadDPR_DPRStructure_MNB_RHS_MNB_ERWK_EXCS());
                T.AddRange(ReadDPR_DPRStructure_MNB_RHS_MNB_FND_PCCM15());
                T.AddRange(ReadDPR_DPRStructure_MNB_RHS_MNB_RET_PCCM15());
                T.AddRange(ReadDPR_DPRStructure_MNB_RHS_MNB_RET_RCCM30());
                T.AddRange(ReadDPR_DPRStructure_MNB_RHS_MNB_FND_RCCM35());
                T.AddRange(ReadDPR_DPRStructure_MNB_RHS_MNB_SUBS_RCCM35());
                T.AddRange(ReadDPR_DPRStructure_MNB_RHS_MNB_SUPS_RCCM35());
                T.AddRange(ReadDPR_DPRStructure_MNB_RHS_MNB_APSLAB_PCCM15());
                T.AddRange(ReadDPR_DPRStructure_MNB_RHS_MNB_APSLAB_RCCM30());
                T.AddRange(ReadDPR_DPRStructure_MNB_RHS_MNB_CBAR_M40());
                T.AddRange(ReadDPR_DPRStructure_MNB_RHS_MNB_FILTER_MEDIA());
                T.AddRange(ReadDPR_DPRStructure_SR1_BoxCUL_CUL_ERWK_EXCS());
                T.AddRange(ReadDPR_DPRStructure_SR1_BoxCUL_CUL_M15_PCC());
                // All 76 structure lists go up in this one call, under "102102" with "2".
                MultiTasks.UL_LinOrNonLin(DBConn, "102102", "2", T);
                DL_A_Tasks.UpdateUserID(DBConn, "102102", "101101");

                // The third batch holds just two lists, uploaded under "102105" with "9".
                T.Clear();
                T.AddRange(ReadDPR_DPRIDC_WF_IDC_Camp_SO_Concrete());
                T.AddRange(ReadDPR_DPRIDC_WF_IDC_Camp_SO_Excav());
                MultiTasks.UL_LinOrNonLin(DBConn, "102105", "9", T);
                DL_A_Tasks.UpdateUserID(DBConn, "102105", "101101");

                // The last batch is a single list, uploaded under "102109" with "1", the same
                // second code as the road batch.
                T.Clear();
                T.AddRange(ReadDPR_SubConRoad_SR1_SCW_CnG());
                MultiTasks.UL_LinOrNonLin(DBConn, "102109", "1", T);
                DL_A_Tasks.UpdateUserID(DBConn, "102109", "101101");
            }
            catch
            {

            }
        }
       
        #region PTM_DPR_Road_1121010
        /// <summary>
        /// Returns the 23 rows for one road item. A new list is built on every call, so ReadDPR can
        /// copy its items into T without sharing any list this method holds.
        /// </summary>
        public static List<Task> ReadDPR_DPRRoad_CW_LHS_EW_Earthen_Shoulder()
        {
            // The rows are listed by date, not by position. Across all 23 rows the numeric
            // chainage spans join end to end with no gap or overlap. The 12 rows of the first id
            // pair run from 0 to 10600, and the 11 rows of the second pair run from 10600 to
            // 20000. Every span field lies between 830 and 890. The fifth row writes its start as
            // 000, which C# reads as the integer 0 because it has no octal literals.
            try
            {
                // Each row is one day's work: the two date strings are the same yyyyMMdd day. The
                // chainage strings "km+m" are repeated as metres past 200+000, e.g. "206+190"
                // becomes (206 − 200) × 1000 + 190 = 6190, and "200+000" becomes 0. In the first
                // row the number after 641 is 880, which is 7070 − 6190, the span between the two
                // numeric chainages. Rows alternate between two pairs of ids,
                // "102101168"/"301101119" and "102101170"/"301101120". The first pair takes
                // chainages below 210+000, and the second pair takes the chainages from 210+000
                // on.
                List<Task> TRD = new List<Task>()
                {
                    new Task("-", "102101", "101101101", "111103103", "20230419", "20230419", "206+190", "207+070", 6190, 7070, 641, 880, 0, 0, 0, "102101168", "301101119", "-", "-", "-", "-", "-"),
                    new Task("-", "102101", "101101101", "111103103", "20230419", "20230419", "216+630", "217+460", 16630, 17460, 575, 830, 0, 0, 0, "102101170", "301101120", "-", "-", "-", "-", "-"),
                    new Task("-", "102101", "101101101", "111103103", "20230420", "20230420", "202+650", "203+540", 2650, 3540, 655, 890, 0, 0, 0, "102101168", "301101119", "-", "-", "-", "-", "-"),
                    new Task("-", "102101", "101101101", "111103103", "20230420", "20230420", "217+460", "218+330", 17460, 18330, 597, 870, 0, 0, 0, "102101170", "301101120", "-", "-", "-", "-", "-"),
                    new Task("-", "102101", "101101101", "111103103", "20230421", "20230421", "200+000", "200+880", 000, 880, 616, 880, 0, 0, 0, "102101168", "301101119", "-", "-", "-", "-", "-"),
                    new Task("-", "102101", "101101101", "111103103", "20230421", "20230421", "213+170", "214+030", 13170, 14030, 627, 860, 0, 0, 0, "102101170", "301101120", "-", "-", "-", "-", "-"),
                    new Task("-", "102101", "101101101", "111103103", "20230422", "20230422", "208+830", "209+720", 8830, 9720, 636, 890, 0, 0, 0, "102101168", "301101119", "-", "-", "-", "-", "-"),
                    new Task("-", "102101", "101101101", "111103103", "20230422", "20230422", "210+600", "211+450", 10600, 11450, 632, 850, 0, 0, 0, "102101170", "301101120", "-", "-", "-", "-", "-"),
                    new Task("-", "102101", "101101101", "111103103", "20230423", "20230423", "209+720", "210+600", 9720, 10600, 616, 880, 0, 0, 0, "102101168", "301101119", "-", "-", "-", "-", "-"),
                    new Task("-", "102101", "101101101", "111103103", "20230423", "20230423", "214+030", "214+880", 14030, 14880, 607, 850, 0, 0, 0, "102101170", "301101120", "-", "-", "-", "-", "-"),
                    new Task("-", "102101", "101101101", "111103103", "20230425", "20230425", "200+880", "201+770", 880, 1770, 642, 890, 0, 0, 0, "102101168", "301101119", "-", "-", "-", "-", "-"),
                    new Task("-", "102101", "101101101", "111103103", "20230425", "20230425", "218+330", "219+160", 18330, 19160, 569, 830, 0, 0, 0, "102101170", "301101120", "-", "-", "-", "-", "-"),
                    new Task("-", "102101", "101101101", "111103103", "20230426", "20230426", "205+310", "206+190", 5310, 6190, 604, 880, 0, 0, 0, "102101168", "301101119", "-", "-", "-", "-", "-"),
                    new Task("-", "102101", "101101101", "111103103", "20230426", "20230426", "211+450", "212+290", 11450, 12290, 618, 840, 0, 0, 0, "102101170", "301101120", "-", "-", "-", "-", "-"),
                    new Task("-", "102101", "101101101", "111103103", "20230427", "20230427", "207+070", "207+960", 7070, 7960, 649, 890, 0, 0, 0, "102101168", "301101119", "-", "-", "-", "-", "-"),
                    new Task("-", "102101", "101101101", "111103103", "20230427", "20230427", "214+880", "215+760", 14880, 15760, 629, 880, 0, 0, 0, "102101170", "301101120", "-", "-", "-", "-", "-"),
                    new Task("-", "102101", "101101101", "111103103", "20230428", "20230428", "204+420", "205+310", 4420, 5310, 661, 890, 0, 0, 0, "102101168", "301101119", "-", "-", "-", "-", "-"),
                    new Task("-", "102101", "101101101", "111103103", "20230428", "20230428", "212+290", "213+170", 12290, 13170, 629, 880, 0, 0, 0, "102101170", "301101120", "-", "-", "-", "-", "-"),
                    new Task("-", "102101", "101101101", "111103103", "20230429", "20230429", "207+960", "208+830", 7960, 8830, 603, 870, 0, 0, 0, "102101168", "301101119", "-", "-", "-", "-", "-"),
                    new Task("-", "102101", "101101101", "111103103", "20230429", "20230429", "215+760", "216+630", 15760, 16630, 603, 870, 0, 0, 0, "102101170", "301101120", "-", "-", "-", "-", "-"),
                    new Task("-", "102101", "101101101", "111103103", "20230430", "20230430", "201+770", "202+650", 1770, 2650, 654, 880, 0, 0, 0, "102101168", "301101119", "-", "-", "-", "-", "-"),
                    new Task("-", "102101", "101101101", "111103103", "20230430", "20230430", "219+160", "220+000", 19160, 20000, 624, 840, 0, 0, 0, "102101170", "301101120", "-", "-", "-", "-", "-"),
                    new Task("-", "102101", "101101101", "111103103", "20230502", "20230502", "203+540", "204+420", 3540, 4420, 610, 880, 0, 0, 0, "102101168", "301101119", "-", "-", "-", "-", "-")

                };
                // The list is returned as built, with no sorting or checking, so the row order
                // above is the order ReadDPR passes on.
                return TRD;
            }
            catch
            {
                // Reached only if building the list throws, for example from a Task constructor.
                // The rows built so far are dropped and an empty list comes back, so ReadDPR's
                // AddRange adds nothing for this item and its batch still uploads.
                return new List<Task>();
            }
        }
        #endregion
    }
}
