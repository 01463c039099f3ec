/*
 * Holds static lists of table schema entries, kept apart by group, plus a public list of procedure
 * names; each list starts empty and is shared by every instance.
 */
using System.Collections.Generic;

namespace DaldaDex {
    public partial class TBStrs {

        #region 테이블 스키마

        // 마스터 테이블 정보
        static List<CQBClasses.TBSchema> mLst_Schema_MB = new List<CQBClasses.TBSchema>();
        static List<CQBClasses.TBSchema> mLst_Schema_Master = new List<CQBClasses.TBSchema>();
        static List<CQBClasses.TBSchema> mLst_Schema_Prj = new List<CQBClasses.TBSchema>();
        static List<CQBClasses.TBSchema> mLst_Schema_MoApp = new List<CQBClasses.TBSchema>();

        /// <summary>
        /// Unlike the private schema lists, this one is public, so code outside the class can read
        /// or change it directly.
        /// </summary>
        public static List<string> mLstProcNames = new List<string>();

        #endregion 테이블 스키마
    }
}
