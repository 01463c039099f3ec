/*
 * Loads the demo project's stored data sets from XML files that sit beside the application, one
 * file for each public reader. Every reader hands off to the single generic helper ReadDemoSet,
 * passing its own name as the file stem and its element type as T. Path building, the existence
 * check and the fallback to an empty list therefore all live in one place. Nothing is cached or
 * shared between calls: each call builds the path, checks the disk, deserializes again and hands
 * back a list the caller owns. Callers always get a non-null list, whether the file is present or
 * absent, or yields something other than a List<T>.
 */
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using Microsoft.Data.SqlClient;

namespace DaldaDex
{
    /// <summary>
    /// The demo project's data sets that no part of the source holds. Each is read from
    /// DemoDataFolder\&lt;name&gt;.xml (a list written by PTMFunctions.xXmlSerialize, as the selective backups
    /// write theirs); a set whose file is not there loads nothing, as a failing reader does.
    /// </summary>
    public static partial class PTM_DemoProject_1
    {
        /// <summary>
        /// This is the generic core for every reader below. T is the element type of the stored
        /// list, and xName is the file stem, which here is always the exact name of the calling
        /// method. The method never returns null. An empty list covers both a missing file and an
        /// unusable deserialized result, so callers cannot tell those cases apart from a file that
        /// holds an empty list.
        /// </summary>
        private static List<T> ReadDemoSet<T>(string xName)
        {
            // The folder is resolved against the application's base directory, not the current
            // working directory, so it does not change with how the process was started. When the
            // DemoDataFolder key is absent, AppSettings returns null and the folder falls back to
            // DemoData; for example, a base of C:\App\ gives C:\App\DemoData. Path.Combine returns
            // the second part alone when it is rooted, so an absolute setting such as D:\Sets
            // replaces the base directory entirely.
            string xFolder = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["DemoDataFolder"] ?? "DemoData");
            // The file name is the set name plus the .xml extension, with no further mapping, so
            // ReadRepDef is read from the folder's ReadRepDef.xml. If the name string in a reader
            // changes, the matching file must be renamed too, or that set quietly loads empty.
            string xFile = Path.Combine(xFolder, xName + ".xml");
            // Each of the three steps here can lead to the empty fallback. File.Exists guards the
            // read, so an absent file never reaches the deserializer. The seed new List<T>() is
            // handed to xXmlDeserialize, and its return value is cast with as, which turns any
            // object that is not a List<T> into null instead of throwing. The final ?? then
            // replaces that null, or the null from a missing file, with a fresh empty list.
            return (File.Exists(xFile) ? PTMFunctions.xXmlDeserialize(new List<T>(), xFile) as List<T> : null) ?? new List<T>();
        }

        /// <summary>
        /// Every Task reader from here on follows one pattern: the string passed in equals the
        /// method's own name, so the file on disk is that name plus .xml, here
        /// ReadDPR_DPRIDC_WF_IDC_Camp_SO_Concrete.xml. The helper runs with T set to
        /// CQBClasses.Task. The deserialized result must therefore be a List&lt;CQBClasses.Task&gt;
        /// to survive the cast; anything else comes back empty.
        /// </summary>
        public static List<CQBClasses.Task> ReadDPR_DPRIDC_WF_IDC_Camp_SO_Concrete() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRIDC_WF_IDC_Camp_SO_Concrete"); }
        public static List<CQBClasses.Task> ReadDPR_DPRIDC_WF_IDC_Camp_SO_Excav() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRIDC_WF_IDC_Camp_SO_Excav"); }
        /// <summary>
        /// The road sets come as LHS and RHS readers with parallel names. Each reads its own file,
        /// so one side can be present while the other loads empty.
        /// </summary>
        public static List<CQBClasses.Task> ReadDPR_DPRRoad_CW_LHS_FP_BC() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRRoad_CW_LHS_FP_BC"); }
        public static List<CQBClasses.Task> ReadDPR_DPRRoad_CW_LHS_FP_DBM() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRRoad_CW_LHS_FP_DBM"); }
        public static List<CQBClasses.Task> ReadDPR_DPRRoad_CW_LHS_SBC_GSB() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRRoad_CW_LHS_SBC_GSB"); }
        public static List<CQBClasses.Task> ReadDPR_DPRRoad_CW_LHS_SBC_WMM() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRRoad_CW_LHS_SBC_WMM"); }
        public static List<CQBClasses.Task> ReadDPR_DPRRoad_CW_RHS_EW_Earthen_Shoulder() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRRoad_CW_RHS_EW_Earthen_Shoulder"); }
        public static List<CQBClasses.Task> ReadDPR_DPRRoad_CW_RHS_FP_BC() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRRoad_CW_RHS_FP_BC"); }
        public static List<CQBClasses.Task> ReadDPR_DPRRoad_CW_RHS_FP_DBM() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRRoad_CW_RHS_FP_DBM"); }
        public static List<CQBClasses.Task> ReadDPR_DPRRoad_CW_RHS_SBC_GSB() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRRoad_CW_RHS_SBC_GSB"); }
        public static List<CQBClasses.Task> ReadDPR_DPRRoad_CW_RHS_SBC_WMM() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRRoad_CW_RHS_SBC_WMM"); }
        public static List<CQBClasses.Task> ReadDPR_DPRRoad_EW_BHS_EW_Subgrade() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRRoad_EW_BHS_EW_Subgrade"); }
        public static List<CQBClasses.Task> ReadDPR_DPRRoad_EW_BHS_EXC_Excavation_for_Road() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRRoad_EW_BHS_EXC_Excavation_for_Road"); }
        public static List<CQBClasses.Task> ReadDPR_DPRRoad_EW_BHS_SCW_CnG() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRRoad_EW_BHS_SCW_CnG"); }
        /// <summary>
        /// Each structure reader maps to a separate file, and none of them shares or combines data
        /// with another. Adding a set means adding both a method here and its XML file.
        /// </summary>
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_CUL_RHS_CUL_ERWK_EXCS() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_CUL_RHS_CUL_ERWK_EXCS"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_CUL_RHS_CUL_FILTER_MEDIA() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_CUL_RHS_CUL_FILTER_MEDIA"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_CUL_RHS_CUL_M15_PCC() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_CUL_RHS_CUL_M15_PCC"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_CUL_RHS_CUL_M25_RCC() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_CUL_RHS_CUL_M25_RCC"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_LVUP_LHS_LVUP_APSLAB_M15() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_LVUP_LHS_LVUP_APSLAB_M15"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_LVUP_LHS_LVUP_APSLAB_M30() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_LVUP_LHS_LVUP_APSLAB_M30"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_LVUP_LHS_LVUP_BOX_SUBSM35() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_LVUP_LHS_LVUP_BOX_SUBSM35"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_LVUP_LHS_LVUP_BOX_SUPSM35() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_LVUP_LHS_LVUP_BOX_SUPSM35"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_LVUP_LHS_LVUP_CBAR_M40() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_LVUP_LHS_LVUP_CBAR_M40"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_LVUP_LHS_LVUP_ERWK_EXCS() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_LVUP_LHS_LVUP_ERWK_EXCS"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_LVUP_LHS_LVUP_FILTER_MEDIA() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_LVUP_LHS_LVUP_FILTER_MEDIA"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_LVUP_LHS_LVUP_FND_PCCM15() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_LVUP_LHS_LVUP_FND_PCCM15"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_LVUP_LHS_LVUP_FND_RCCM35() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_LVUP_LHS_LVUP_FND_RCCM35"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_LVUP_LHS_LVUP_RET_PCCM15() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_LVUP_LHS_LVUP_RET_PCCM15"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_LVUP_LHS_LVUP_RET_RCCM30() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_LVUP_LHS_LVUP_RET_RCCM30"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_LVUP_RHS_LVUP_APSLAB_M15() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_LVUP_RHS_LVUP_APSLAB_M15"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_LVUP_RHS_LVUP_APSLAB_M30() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_LVUP_RHS_LVUP_APSLAB_M30"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_LVUP_RHS_LVUP_BOX_SUBSM35() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_LVUP_RHS_LVUP_BOX_SUBSM35"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_LVUP_RHS_LVUP_BOX_SUPSM35() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_LVUP_RHS_LVUP_BOX_SUPSM35"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_LVUP_RHS_LVUP_CBAR_M40() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_LVUP_RHS_LVUP_CBAR_M40"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_LVUP_RHS_LVUP_ERWK_EXCS() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_LVUP_RHS_LVUP_ERWK_EXCS"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_LVUP_RHS_LVUP_FILTER_MEDIA() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_LVUP_RHS_LVUP_FILTER_MEDIA"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_LVUP_RHS_LVUP_FND_PCCM15() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_LVUP_RHS_LVUP_FND_PCCM15"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_LVUP_RHS_LVUP_FND_RCCM35() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_LVUP_RHS_LVUP_FND_RCCM35"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_LVUP_RHS_LVUP_RET_PCCM15() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_LVUP_RHS_LVUP_RET_PCCM15"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_LVUP_RHS_LVUP_RET_RCCM30() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_LVUP_RHS_LVUP_RET_RCCM30"); }
        /// <summary>
        /// The MNB groups hold more sets than the culvert ones, yet each is still a one-line
        /// forwarder. No reader checks that its file exists ahead of time, so a missing file only
        /// shows when that reader is called and returns empty.
        /// </summary>
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_MNB_LHS_MNB_APSLAB_PCCM15() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_MNB_LHS_MNB_APSLAB_PCCM15"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_MNB_LHS_MNB_APSLAB_RCCM30() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_MNB_LHS_MNB_APSLAB_RCCM30"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_MNB_LHS_MNB_CBAR_M40() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_MNB_LHS_MNB_CBAR_M40"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_MNB_LHS_MNB_ERWK_EXCS() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_MNB_LHS_MNB_ERWK_EXCS"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_MNB_LHS_MNB_FILTER_MEDIA() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_MNB_LHS_MNB_FILTER_MEDIA"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_MNB_LHS_MNB_FND_PCCM15() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_MNB_LHS_MNB_FND_PCCM15"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_MNB_LHS_MNB_FND_RCCM35() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_MNB_LHS_MNB_FND_RCCM35"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_MNB_LHS_MNB_RET_PCCM15() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_MNB_LHS_MNB_RET_PCCM15"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_MNB_LHS_MNB_RET_RCCM30() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_MNB_LHS_MNB_RET_RCCM30"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_MNB_LHS_MNB_SUBS_RCCM35() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_MNB_LHS_MNB_SUBS_RCCM35"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_MNB_LHS_MNB_SUPS_RCCM35() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_MNB_LHS_MNB_SUPS_RCCM35"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_MNB_RHS_MNB_APSLAB_PCCM15() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_MNB_RHS_MNB_APSLAB_PCCM15"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_MNB_RHS_MNB_APSLAB_RCCM30() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_MNB_RHS_MNB_APSLAB_RCCM30"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_MNB_RHS_MNB_CBAR_M40() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_MNB_RHS_MNB_CBAR_M40"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_MNB_RHS_MNB_ERWK_EXCS() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_MNB_RHS_MNB_ERWK_EXCS"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_MNB_RHS_MNB_FILTER_MEDIA() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_MNB_RHS_MNB_FILTER_MEDIA"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_MNB_RHS_MNB_FND_PCCM15() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_MNB_RHS_MNB_FND_PCCM15"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_MNB_RHS_MNB_FND_RCCM35() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_MNB_RHS_MNB_FND_RCCM35"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_MNB_RHS_MNB_RET_PCCM15() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_MNB_RHS_MNB_RET_PCCM15"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_MNB_RHS_MNB_RET_RCCM30() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_MNB_RHS_MNB_RET_RCCM30"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_MNB_RHS_MNB_SUBS_RCCM35() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_MNB_RHS_MNB_SUBS_RCCM35"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_MNB_RHS_MNB_SUPS_RCCM35() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_MNB_RHS_MNB_SUPS_RCCM35"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_SR1_BoxCUL_CUL_ERWK_EXCS() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_SR1_BoxCUL_CUL_ERWK_EXCS"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_SR1_BoxCUL_CUL_M15_PCC() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_SR1_BoxCUL_CUL_M15_PCC"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_VUP_LHS_VUP_APSLAB_PCCM15() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_VUP_LHS_VUP_APSLAB_PCCM15"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_VUP_LHS_VUP_APSLAB_RCCM30() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_VUP_LHS_VUP_APSLAB_RCCM30"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_VUP_LHS_VUP_BOX_SUBSM35() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_VUP_LHS_VUP_BOX_SUBSM35"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_VUP_LHS_VUP_BOX_SUPSM35() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_VUP_LHS_VUP_BOX_SUPSM35"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_VUP_LHS_VUP_CBAR_M40() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_VUP_LHS_VUP_CBAR_M40"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_VUP_LHS_VUP_FILTER_MEDIA() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_VUP_LHS_VUP_FILTER_MEDIA"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_VUP_RHS_VUP_APSLAB_PCCM15() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_VUP_RHS_VUP_APSLAB_PCCM15"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_VUP_RHS_VUP_APSLAB_RCCM30() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_VUP_RHS_VUP_APSLAB_RCCM30"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_VUP_RHS_VUP_BOX_SUBSM35() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_VUP_RHS_VUP_BOX_SUBSM35"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_VUP_RHS_VUP_BOX_SUPSM35() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_VUP_RHS_VUP_BOX_SUPSM35"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_VUP_RHS_VUP_CBAR_M40() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_VUP_RHS_VUP_CBAR_M40"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_VUP_RHS_VUP_ERWK_EXCS() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_VUP_RHS_VUP_ERWK_EXCS"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_VUP_RHS_VUP_FILTER_MEDIA() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_VUP_RHS_VUP_FILTER_MEDIA"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_VUP_RHS_VUP_FND_PCCM15() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_VUP_RHS_VUP_FND_PCCM15"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_VUP_RHS_VUP_FND_RCCM35() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_VUP_RHS_VUP_FND_RCCM35"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_VUP_RHS_VUP_RET_PCCM15() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_VUP_RHS_VUP_RET_PCCM15"); }
        public static List<CQBClasses.Task> ReadDPR_DPRStructure_VUP_RHS_VUP_RET_RCCM30() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_DPRStructure_VUP_RHS_VUP_RET_RCCM30"); }
        /// <summary>
        /// This is the last Task reader. After it the element types change, so each following
        /// reader deserializes a different T through the same helper.
        /// </summary>
        public static List<CQBClasses.Task> ReadDPR_SubConRoad_SR1_SCW_CnG() { return ReadDemoSet<CQBClasses.Task>("ReadDPR_SubConRoad_SR1_SCW_CnG"); }
        /// <summary>
        /// This reader returns WorkComplete entries rather than Task entries, using the same folder
        /// and naming rule; its file is Read_WC_NonLin.xml.
        /// </summary>
        public static List<CQBClasses.WorkComplete> Read_WC_NonLin() { return ReadDemoSet<CQBClasses.WorkComplete>("Read_WC_NonLin"); }
        /// <summary>
        /// ReadResStockFormDef and ReadResStock are separate files and separate calls. Nothing here
        /// links the form definitions to the stock rows, so a caller that pairs them must read
        /// both.
        /// </summary>
        public static List<ResStockFormDef> ReadResStockFormDef() { return ReadDemoSet<ResStockFormDef>("ReadResStockFormDef"); }
        public static List<ResStock> ReadResStock() { return ReadDemoSet<ResStock>("ReadResStock"); }
        /// <summary>
        /// These are two report definition sets of different types, ReportDef and RepCustDef, each
        /// from its own file. A missing file for one does not affect the other.
        /// </summary>
        public static List<CQBClasses.ReportDef> ReadRepDef() { return ReadDemoSet<CQBClasses.ReportDef>("ReadRepDef"); }
        public static List<RepCustDef> ReadCustRepDef() { return ReadDemoSet<RepCustDef>("ReadCustRepDef"); }
        public static List<RTRepDef1> ReadRTRepDef() { return ReadDemoSet<RTRepDef1>("ReadRTRepDef"); }
        /// <summary>
        /// Strip chart settings and definitions are read independently, like the report sets.
        /// ReadStripChartSettings returns CQBClasses.StripChartSetting, while ReadStripChartDef
        /// returns StripChartDef.
        /// </summary>
        public static List<CQBClasses.StripChartSetting> ReadStripChartSettings() { return ReadDemoSet<CQBClasses.StripChartSetting>("ReadStripChartSettings"); }
        public static List<StripChartDef> ReadStripChartDef() { return ReadDemoSet<StripChartDef>("ReadStripChartDef"); }
        /// <summary>
        /// This returns SS entries, the same element type the hard-coded subset readers build. This
        /// set, however, is taken from Read_Subsets_Resource.xml instead of being built in code, so
        /// it is empty when that file is absent.
        /// </summary>
        public static List<CQBClasses.SS> Read_Subsets_Resource() { return ReadDemoSet<CQBClasses.SS>("Read_Subsets_Resource"); }
        /// <summary>
        /// Here T is List&lt;string&gt;, so the helper's seed is a List&lt;List&lt;string&gt;&gt;
        /// and each element of the result is itself a list of strings. A missing file still yields
        /// an empty outer list, not a list holding one empty inner list.
        /// </summary>
        public static List<List<string>> ReadRTDef36() { return ReadDemoSet<List<string>>("ReadRTDef36"); }
        /// <summary>
        /// This has the same nested shape as ReadRTDef36 and is read from its own file,
        /// ReadRTDef912.xml.
        /// </summary>
        public static List<List<string>> ReadRTDef912() { return ReadDemoSet<List<string>>("ReadRTDef912"); }
        /// <summary>
        /// This set is read from GetResourceTracking.xml through the same helper as every other
        /// reader, giving a fresh ResTransfer list on each call.
        /// </summary>
        public static List<ResTransfer> GetResourceTracking(SqlConnection DBConn) { return ReadDemoSet<ResTransfer>("GetResourceTracking"); }
    }
}
