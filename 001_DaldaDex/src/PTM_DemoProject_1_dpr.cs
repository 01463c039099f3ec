/*
 * Loads a fixed set of progress records into the database. ReadDPR first calls
 * MultiTasks.Del_DPR_All. It then fills one reused list from a series of reader methods, uploads
 * it with MultiTasks.UL_LinOrNonLin under an assignment ID, and sets that assignment's user with
 * DL_A_Tasks.UpdateUserID before starting the next group. The shown reader returns a hard-coded
 * List<Task> and catches its own exceptions by returning an empty list, so a failure there only
 * drops its rows from the group. The delete always runs before any upload, and each group's user
 * update runs after that group's upload.
 */
using System.Collections.Generic;
using CQBClasses;
using Microsoft.Data.SqlClient;
using Task = CQBClasses.Task;
namespace DaldaDex
{
    public static partial class PTM_DemoProject_1
    {
		/// <summary>
		/// Takes the connection used by every database call and runs four upload groups. The groups
		/// use assignment IDs "102101", "102102", "102105" and "102109" with second codes "1", "2",
		/// "9" and "1", and each is given the user ID "101101". Nothing is returned, so the caller
		/// gets no signal of success or failure.
		/// </summary>
		public static void ReadDPR(SqlConnection DBConn)
		{
			// Any exception from the delete, an upload or a user update lands in the empty catch
			// and ends the method there. Later groups are then not uploaded, while groups already
			// written stay in the database.
			try
			{
                // Runs once before all uploads, so whatever it removes cannot include rows written
                // later in this call; calling ReadDPR again repeats the delete first.
                MultiTasks.Del_DPR_All(DBConn);

				// One list is reused for every group: it is filled, passed to the upload, and
				// cleared before the next group.
				List<Task> allTasks = new List<Task>();

				// The list is already empty here, so this Clear changes nothing; it keeps the same
				// shape as the later groups.
				allTasks.Clear();
				// Readers' results are appended in call order, so the group's task order follows
				// the order of these calls; the shown reader adds 23 rows.
				allTasks.AddRange(ReadDPR_DPRRoad_CW_LHS_EW_Earthen_Shoulder());
				allTasks.AddRange(ReadDPR_DPRRoad_CW_LHS_SBC_GSB());
				allTasks.AddRange(ReadDPR_DPRRoad_CW_LHS_SBC_WMM());
				allTasks.AddRange(ReadDPR_DPRRoad_CW_LHS_FP_DBM());
				allTasks.AddRange(ReadDPR_DPRRoad_CW_LHS_FP_BC());
				allTasks.AddRange(ReadDPR_DPRRoad_CW_RHS_EW_Earthen_Shoulder());
				allTasks.AddRange(ReadDPR_DPRRoad_CW_RHS_SBC_GSB());
				allTasks.AddRange(ReadDPR_DPRRoad_CW_RHS_SBC_WMM());
				allTasks.AddRange(ReadDPR_DPRRoad_CW_RHS_FP_DBM());
				allTasks.AddRange(ReadDPR_DPRRoad_CW_RHS_FP_BC());
				allTasks.AddRange(ReadDPR_DPRRoad_EW_BHS_SCW_CnG());
				allTasks.AddRange(ReadDPR_DPRRoad_EW_BHS_EXC_Excavation_for_Road());
				allTasks.AddRange(ReadDPR_DPRRoad_EW_BHS_EW_Embankment());
				allTasks.AddRange(ReadDPR_DPRRoad_EW_BHS_EW_Subgrade());
				allTasks.AddRange(ReadDPR_DPRRoad_SR1_SCW_CnG());
				allTasks.AddRange(ReadDPR_DPRRoad_SR1_EW_Embankment());
				// Uploads the road group under "102101" with code "1"; the shown reader's rows
				// also carry "102101" as their second field, matching this ID.
				MultiTasks.UL_LinOrNonLin(DBConn, "102101", "1", allTasks);
				// Runs only after the upload, so the user is set on the group just written; the
				// named arguments take the assignment ID and the user ID "101101".
				DL_A_Tasks.UpdateUserID(DBConn, str_AssignID: "102101", str_UserID: "101101");

				// Without this Clear the structure group would resend every road task along with
				// its own.
				allTasks.Clear();
				// Structure readers for both sides are gathered into one list and uploaded
				// together under a single ID.
				allTasks.AddRange(ReadDPR_DPRStructure_CUL_LHS_CUL_ERWK_EXCS());
				allTasks.AddRange(ReadDPR_DPRStructure_CUL_LHS_CUL_M15_PCC());
				allTasks.AddRange(ReadDPR_DPRStructure_CUL_LHS_CUL_M25_RCC());
				allTasks.AddRange(ReadDPR_DPRStructure_CUL_LHS_CUL_FILTER_MEDIA());
				allTasks.AddRange(ReadDPR_DPRStructure_VUP_LHS_VUP_ERWK_EXCS());
				allTasks.AddRange(ReadDPR_DPRStructure_VUP_LHS_VUP_FND_PCCM15());
				allTasks.AddRange(ReadDPR_DPRStructure_VUP_LHS_VUP_FND_RCCM35());
				allTasks.AddRange(ReadDPR_DPRStructure_VUP_LHS_VUP_RET_PCCM15());
				allTasks.AddRange(ReadDPR_DPRStructure_VUP_LHS_VUP_RET_RCCM30());
				allTasks.AddRange(ReadDPR_DPRStructure_VUP_LHS_VUP_BOX_SUBSM35());
				allTasks.AddRange(ReadDPR_DPRStructure_VUP_LHS_VUP_BOX_SUPSM35());
				allTasks.AddRange(ReadDPR_DPRStructure_VUP_LHS_VUP_APSLAB_PCCM15());
				allTasks.AddRange(ReadDPR_DPRStructure_VUP_LHS_VUP_APSLAB_RCCM30());
				allTasks.AddRange(ReadDPR_DPRStructure_VUP_LHS_VUP_CBAR_M40());
				allTasks.AddRange(ReadDPR_DPRStructure_VUP_LHS_VUP_FILTER_MEDIA());
				allTasks.AddRange(ReadDPR_DPRStructure_LVUP_LHS_LVUP_ERWK_EXCS());
				allTasks.AddRange(ReadDPR_DPRStructure_LVUP_LHS_LVUP_FND_PCCM15());
				allTasks.AddRange(ReadDPR_DPRStructure_LVUP_LHS_LVUP_FND_RCCM35());
				allTasks.AddRange(ReadDPR_DPRStructure_LVUP_LHS_LVUP_RET_PCCM15());
				allTasks.AddRange(ReadDPR_DPRStructure_LVUP_LHS_LVUP_RET_RCCM30());
				allTasks.AddRange(ReadDPR_DPRStructure_LVUP_LHS_LVUP_BOX_SUBSM35());
				allTasks.AddRange(ReadDPR_DPRStructure_LVUP_LHS_LVUP_BOX_SUPSM35());
				allTasks.AddRange(ReadDPR_DPRStructure_LVUP_LHS_LVUP_APSLAB_M15());
				allTasks.AddRange(ReadDPR_DPRStructure_LVUP_LHS_LVUP_APSLAB_M30());
				allTasks.AddRange(ReadDPR_DPRStructure_LVUP_LHS_LVUP_CBAR_M40());
				allTasks.AddRange(ReadDPR_DPRStructure_LVUP_LHS_LVUP_FILTER_MEDIA());
				allTasks.AddRange(ReadDPR_DPRStructure_MNB_LHS_MNB_ERWK_EXCS());
				allTasks.AddRange(ReadDPR_DPRStructure_MNB_LHS_MNB_FND_PCCM15());
				allTasks.AddRange(ReadDPR_DPRStructure_MNB_LHS_MNB_RET_PCCM15());
				allTasks.AddRange(ReadDPR_DPRStructure_MNB_LHS_MNB_RET_RCCM30());
				allTasks.AddRange(ReadDPR_DPRStructure_MNB_LHS_MNB_FND_RCCM35());
				allTasks.AddRange(ReadDPR_DPRStructure_MNB_LHS_MNB_SUBS_RCCM35());
				allTasks.AddRange(ReadDPR_DPRStructure_MNB_LHS_MNB_SUPS_RCCM35());
				allTasks.AddRange(ReadDPR_DPRStructure_MNB_LHS_MNB_APSLAB_PCCM15());
				allTasks.AddRange(ReadDPR_DPRStructure_MNB_LHS_MNB_APSLAB_RCCM30());
				allTasks.AddRange(ReadDPR_DPRStructure_MNB_LHS_MNB_CBAR_M40());
				allTasks.AddRange(ReadDPR_DPRStructure_MNB_LHS_MNB_FILTER_MEDIA());
				allTasks.AddRange(ReadDPR_DPRStructure_CUL_RHS_CUL_ERWK_EXCS());
				allTasks.AddRange(ReadDPR_DPRStructure_CUL_RHS_CUL_M15_PCC());
				allTasks.AddRange(ReadDPR_DPRStructure_CUL_RHS_CUL_M25_RCC());
				allTasks.AddRange(ReadDPR_DPRStructure_CUL_RHS_CUL_FILTER_MEDIA());
				allTasks.AddRange(ReadDPR_DPRStructure_VUP_RHS_VUP_ERWK_EXCS());
				allTasks.AddRange(ReadDPR_DPRStructure_VUP_RHS_VUP_FND_PCCM15());
				allTasks.AddRange(ReadDPR_DPRStructure_VUP_RHS_VUP_FND_RCCM35());
				allTasks.AddRange(ReadDPR_DPRStructure_VUP_RHS_VUP_RET_PCCM15());
				allTasks.AddRange(ReadDPR_DPRStructure_VUP_RHS_VUP_RET_RCCM30());
				allTasks.AddRange(ReadDPR_DPRStructure_VUP_RHS_VUP_BOX_SUBSM35());
				allTasks.AddRange(ReadDPR_DPRStructure_VUP_RHS_VUP_BOX_SUPSM35());
				allTasks.AddRange(ReadDPR_DPRStructure_VUP_RHS_VUP_APSLAB_PCCM15());
				allTasks.AddRange(ReadDPR_DPRStructure_VUP_RHS_VUP_APSLAB_RCCM30());
				allTasks.AddRange(ReadDPR_DPRStructure_VUP_RHS_VUP_CBAR_M40());
				allTasks.AddRange(ReadDPR_DPRStructure_VUP_RHS_VUP_FILTER_MEDIA());
				allTasks.AddRange(ReadDPR_DPRStructure_LVUP_RHS_LVUP_ERWK_EXCS());
				allTasks.AddRange(ReadDPR_DPRStructure_LVUP_RHS_LVUP_FND_PCCM15());
				allTasks.AddRange(ReadDPR_DPRStructure_LVUP_RHS_LVUP_FND_RCCM35());
				allTasks.AddRange(ReadDPR_DPRStructure_LVUP_RHS_LVUP_RET_PCCM15());
				allTasks.AddRange(ReadDPR_DPRStructure_LVUP_RHS_LVUP_RET_RCCM30());
				allTasks.AddRange(ReadDPR_DPRStructure_LVUP_RHS_LVUP_BOX_SUBSM35());
				allTasks.AddRange(ReadDPR_DPRStructure_LVUP_RHS_LVUP_BOX_SUPSM35());
				allTasks.AddRange(ReadDPR_DPRStructure_LVUP_RHS_LVUP_APSLAB_M15());
				allTasks.AddRange(ReadDPR_DPRStructure_LVUP_RHS_LVUP_APSLAB_M30());
				allTasks.AddRange(ReadDPR_DPRStructure_LVUP_RHS_LVUP_CBAR_M40());
				allTasks.AddRange(ReadDPR_DPRStructure_LVUP_RHS_LVUP_FILTER_MEDIA());
				allTasks.AddRange(ReadDPR_DPRStructure_MNB_RHS_MNB_ERWK_EXCS());
				allTasks.AddRange(ReadDPR_DPRStructure_MNB_RHS_MNB_FND_PCCM15());
				allTasks.AddRange(ReadDPR_DPRStructure_MNB_RHS_MNB_RET_PCCM15());
				allTasks.AddRange(ReadDPR_DPRStructure_MNB_RHS_MNB_RET_RCCM30());
				allTasks.AddRange(ReadDPR_DPRStructure_MNB_RHS_MNB_FND_RCCM35());
				allTasks.AddRange(ReadDPR_DPRStructure_MNB_RHS_MNB_SUBS_RCCM35());
				allTasks.AddRange(ReadDPR_DPRStructure_MNB_RHS_MNB_SUPS_RCCM35());
				allTasks.AddRange(ReadDPR_DPRStructure_MNB_RHS_MNB_APSLAB_PCCM15());
				allTasks.AddRange(ReadDPR_DPRStructure_MNB_RHS_MNB_APSLAB_RCCM30());
				allTasks.AddRange(ReadDPR_DPRStructure_MNB_RHS_MNB_CBAR_M40());
				allTasks.AddRange(ReadDPR_DPRStructure_MNB_RHS_MNB_FILTER_MEDIA());
				allTasks.AddRange(ReadDPR_DPRStructure_SR1_BoxCUL_CUL_ERWK_EXCS());
				allTasks.AddRange(ReadDPR_DPRStructure_SR1_BoxCUL_CUL_M15_PCC());
				// Uploads the structure group under "102102" with code "2"; the same user ID is
				// set right after.
				MultiTasks.UL_LinOrNonLin(DBConn, "102102", "2", allTasks);
				DL_A_Tasks.UpdateUserID(DBConn, str_AssignID: "102102", str_UserID: "101101");

				allTasks.Clear();
				allTasks.AddRange(ReadDPR_DPRIDC_WF_IDC_Camp_SO_Concrete());
				allTasks.AddRange(ReadDPR_DPRIDC_WF_IDC_Camp_SO_Excav());
				// Only two readers feed this group, uploaded under "102105" with code "9".
				MultiTasks.UL_LinOrNonLin(DBConn, "102105", "9", allTasks);
				DL_A_Tasks.UpdateUserID(DBConn, str_AssignID: "102105", str_UserID: "101101");

				allTasks.Clear();
				allTasks.AddRange(ReadDPR_SubConRoad_SR1_SCW_CnG());
				// A single reader forms this group; it reuses code "1" from the first group but is
				// uploaded under its own ID "102109".
				MultiTasks.UL_LinOrNonLin(DBConn, "102109", "1", allTasks);
				DL_A_Tasks.UpdateUserID(DBConn, str_AssignID: "102109", str_UserID: "101101");
            }
			catch
			{
			}
		}

		/// <summary>
		/// Builds a new list from literal values on each call; nothing is read from the connection
		/// or any outside source. Each Task gets 22 arguments, most of them the same in every row.
		/// The rows differ in the fifth and sixth fields, the chainage labels and numbers, the
		/// value after the end chainage, the span, and the ID pair.
		/// </summary>
		public static List<Task> ReadDPR_DPRRoad_CW_LHS_EW_Earthen_Shoulder()
		{
			// The numeric chainage is the label's kilometre part times 1000 plus its metres, less
			// 200000. For example, "216+630" gives 216*1000+630-200000 = 16630, the start stored
			// beside it. Rows are listed by the fifth and sixth fields, not by chainage, yet
			// together they tile 0 to 20000 with no gap or overlap. Rows with "102101168" cover 0
			// to 10600 in 12 rows, and rows with "102101170" cover 10600 to 20000 in 11.
			try
			{
				// Records come in pairs per date, one from each crew; the fields
				// "102101168"/"301101119" and "102101170"/"301101120" always go together. For the
				// 6190 to 7070 stretch the span is 880 m, which is the value in the field after
				// 641. In every row that value equals the end chainage minus the start chainage.
				List<Task> allTasks = new List<Task>
				{
					new Task("-","102101", "101101101", "111103103", "20230419", "20230419", "206+190", "207+070", 6190, 7070, 641, 880, 0, 0, 0, "102101168", "301101119", "-", "-","-","-","-" ),
					new Task("-","102101", "101101101", "111103103", "20230419", "20230419", "216+630", "217+460", 16630, 17460, 575, 830, 0, 0, 0, "102101170", "301101120", "-", "-","-","-","-" ),
					new Task("-","102101", "101101101", "111103103", "20230420", "20230420", "202+650", "203+540", 2650, 3540, 655, 890, 0, 0, 0, "102101168", "301101119", "-", "-","-","-","-" ),
					new Task("-","102101", "101101101", "111103103", "20230420", "20230420", "217+460", "218+330", 17460, 18330, 597, 870, 0, 0, 0, "102101170", "301101120", "-", "-","-","-","-" ),
					new Task("-","102101", "101101101", "111103103", "20230421", "20230421", "200+000", "200+880", 0, 880, 616, 880, 0, 0, 0, "102101168", "301101119", "-", "-","-","-","-" ),
					new Task("-","102101", "101101101", "111103103", "20230421", "20230421", "213+170", "214+030", 13170, 14030, 627, 860, 0, 0, 0, "102101170", "301101120", "-", "-","-","-","-" ),
					new Task("-","102101", "101101101", "111103103", "20230422", "20230422", "208+830", "209+720", 8830, 9720, 636, 890, 0, 0, 0, "102101168", "301101119", "-", "-","-","-","-" ),
					new Task("-","102101", "101101101", "111103103", "20230422", "20230422", "210+600", "211+450", 10600, 11450, 632, 850, 0, 0, 0, "102101170", "301101120", "-", "-","-","-","-" ),
					new Task("-","102101", "101101101", "111103103", "20230423", "20230423", "209+720", "210+600", 9720, 10600, 616, 880, 0, 0, 0, "102101168", "301101119", "-", "-","-","-","-" ),
					new Task("-","102101", "101101101", "111103103", "20230423", "20230423", "214+030", "214+880", 14030, 14880, 607, 850, 0, 0, 0, "102101170", "301101120", "-", "-","-","-","-" ),
					new Task("-","102101", "101101101", "111103103", "20230425", "20230425", "200+880", "201+770", 880, 1770, 642, 890, 0, 0, 0, "102101168", "301101119", "-", "-","-","-","-" ),
					new Task("-","102101", "101101101", "111103103", "20230425", "20230425", "218+330", "219+160", 18330, 19160, 569, 830, 0, 0, 0, "102101170", "301101120", "-", "-","-","-","-" ),
					new Task("-","102101", "101101101", "111103103", "20230426", "20230426", "205+310", "206+190", 5310, 6190, 604, 880, 0, 0, 0, "102101168", "301101119", "-", "-","-","-","-" ),
					new Task("-","102101", "101101101", "111103103", "20230426", "20230426", "211+450", "212+290", 11450, 12290, 618, 840, 0, 0, 0, "102101170", "301101120", "-", "-","-","-","-" ),
					new Task("-","102101", "101101101", "111103103", "20230427", "20230427", "207+070", "207+960", 7070, 7960, 649, 890, 0, 0, 0, "102101168", "301101119", "-", "-","-","-","-" ),
					new Task("-","102101", "101101101", "111103103", "20230427", "20230427", "214+880", "215+760", 14880, 15760, 629, 880, 0, 0, 0, "102101170", "301101120", "-", "-","-","-","-" ),
					new Task("-","102101", "101101101", "111103103", "20230428", "20230428", "204+420", "205+310", 4420, 5310, 661, 890, 0, 0, 0, "102101168", "301101119", "-", "-","-","-","-" ),
					new Task("-","102101", "101101101", "111103103", "20230428", "20230428", "212+290", "213+170", 12290, 13170, 629, 880, 0, 0, 0, "102101170", "301101120", "-", "-","-","-","-" ),
					new Task("-","102101", "101101101", "111103103", "20230429", "20230429", "207+960", "208+830", 7960, 8830, 603, 870, 0, 0, 0, "102101168", "301101119", "-", "-","-","-","-" ),
					new Task("-","102101", "101101101", "111103103", "20230429", "20230429", "215+760", "216+630", 15760, 16630, 603, 870, 0, 0, 0, "102101170", "301101120", "-", "-","-","-","-" ),
					new Task("-","102101", "101101101", "111103103", "20230430", "20230430", "201+770", "202+650", 1770, 2650, 654, 880, 0, 0, 0, "102101168", "301101119", "-", "-","-","-","-" ),
					new Task("-","102101", "101101101", "111103103", "20230430", "20230430", "219+160", "220+000", 19160, 20000, 624, 840, 0, 0, 0, "102101170", "301101120", "-", "-","-","-","-" ),
					new Task("-","102101", "101101101", "111103103", "20230502", "20230502", "203+540", "204+420", 3540, 4420, 610, 880, 0, 0, 0, "102101168", "301101119", "-", "-","-","-","-" )
				};

				// Returned as built; ReadDPR appends it to its group with AddRange.
				return allTasks;
			}
			catch
			{
				// Reached only if building the list throws; the empty list lets ReadDPR's AddRange
				// go on with no rows from this reader.
				return new List<Task>();
			}
		}
    }
}
