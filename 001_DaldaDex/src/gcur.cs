/*
 * Holds the application's current selections as static fields, such as dates, IDs, set IDs and
 * road range values. Some setters do more than store a value. Setting WFID3 reloads the
 * RDFrom/RDTo range from KMs. Setting PhSelID resolves the phase and passes its ID to either
 * TasksP or Tasks. Setting ItemSSID rebuilds the cached item ID list that lstSSItems returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldaDex
{
    public static class gCur
    {
        public static string Date = "";
        public static string SelDate = "-9999";

        public static string TaskID = "";
        public static string WFID9 = "";

        public static string ItemID9 = "";
        public static string ResID = "";
        public static string RProID = "";
        public static string Report = "";
        public static string User = "";
        public static string LinkParentID = "";
        public static string LinkChildID = "";

        public static double RDTo = 0;
        public static double RDFrom = -9999;
        public static string DispType = "";
        public static string DispRoadNStr = "";

        private static string mBldID3 = "101";
        public static string BldID3 { get { return mBldID3; } set { mBldID3 = value; } }
        private static string mWFID3 = "101";

        /// <summary>
        /// Each set recomputes RDFrom and RDTo for the new ID, so any values assigned directly to
        /// those fields are overwritten.
        /// </summary>
        public static string WFID3
        {
            get { return mWFID3; }
            set
            {
                mWFID3 = value;
                RDFrom = KMs.xGetPrjStartRD(mWFID3);
                RDTo = KMs.xGetPrjEndRD(WFID3);
            }
        }
        private static string mPhId = "000000";
        private static string mPhId0 = "000000";
        private static string mPhId1 = "000000";
        private static string mPhId2 = "000000";
        private static string mPhId3 = "000000";
        private static string mPhId9 = "000000";
        public static string PhID { get { return mPhId; } }
        public static string PhID0 { get { return mPhId0; } }
        public static string PhID1 { get { return mPhId1; } }
        public static string PhID2 { get { return mPhId2; } }
        public static string PhID3 { get { return mPhId3; } }
        public static string PhID9 { get { return mPhId9; } }

        private static string mPhSelId = "000000";
        /// <summary>
        /// The selection is stored first, even if it is unchanged or the phase can't be found; in
        /// those cases PhID and the task classes stay as they were. Phase type "0" sends the ID to
        /// TasksP, while "1", "2", "3" and "9" each keep their own slot and send it to Tasks. Any
        /// other type updates PhID alone.
        /// </summary>
        public static string PhSelID
        {
            get { return mPhSelId; }
            set
            {
                mPhSelId = value;
                if (mPhId == mPhSelId) { return; }
                CQBClasses.Phase T;
                if (!Phases.xGetByID(mPhSelId, out T)) { return; }
                mPhId = mPhSelId;
                string T_1 = T.xType;
                switch (T_1)
                {
                    case "0":
                        mPhId0 = mPhSelId;
                        TasksP.PhID = mPhId;
                        break;
                    case "1":
                        mPhId1 = mPhSelId;
                        Tasks.PhID = mPhId;
                        break;
                    case "2":
                        mPhId2 = mPhSelId;
                        Tasks.PhID = mPhId;
                        break;
                    case "3":
                        mPhId3 = mPhSelId;
                        Tasks.PhID = mPhId;
                        break;
                    case "9":
                        mPhId9 = mPhSelId;
                        Tasks.PhID = mPhId;
                        break;
                }
            }
        }

        private static string mPhSSID = "";
        public static string PhaseSSID { get { return mPhSSID; } set { mPhSSID = value; } }

        private static string mWFSSID9 = "";

        private static string mFloorSSID9 = "";
        private static string mDateFrom = "-9999";
        private static string mDateTo = "-9999";
        private static string mItemSSID = "";
        private static string mResSSID = "";
        private static string mRProSSID = "";


        public static string WFSSID9 { get { return mWFSSID9; } set { mWFSSID9 = value; } }
        public static string FloorSSID9 { get { return mFloorSSID9; } set { mFloorSSID9 = value; } }
        public static string DateFrom { get { return mDateFrom; } set { mDateFrom = value; } }
        public static string DateTo { get { return mDateTo; } set { mDateTo = value; } }

        /// <summary>
        /// Assigning the set ID also rebuilds the item list right away, so ItemID9 should already
        /// hold its value when this is set.
        /// </summary>
        public static string ItemSSID
        {
            get { return mItemSSID; }
            set
            {
                mItemSSID = value;
                ReLoadItem();
            }
        }

        public static string ResSSID { get { return mResSSID; } set { mResSSID = value; } }
        public static string RProSSID { get { return mRProSSID; } set { mRProSSID = value; } }


        private static List<string> mLstItemID = new List<string>();

        /// <summary>
        /// Builds the item list from the members of the current set, always including ItemID9. Only
        /// IDs that Resources.xGetByID resolves are kept, and each is stored as the found
        /// resource's xID. The list is cleared before the loop, so an error leaves it partly
        /// filled.
        /// </summary>
        public static void ReLoadItem()
        {
            try
            {
                List<string> xLst = SSs.xGetLstSSMemberID_BySSID(mItemSSID);
                mLstItemID.Clear();
                if (xLst.Contains(gCur.ItemID9) == false) { xLst.Add(gCur.ItemID9); }
                foreach (string s in xLst)
                {
                    CQBClasses.Resource T = Resources.xGetByID(s);
                    if (T != null)
                    {
                        mLstItemID.Add(T.xID);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns the cached list itself, not a copy, so the next ReLoadItem changes what callers
        /// are holding.
        /// </summary>
        public static List<string> lstSSItems()
        {
            try
            {
                return mLstItemID;
            }
            catch
            {
                return new List<string>();
            }
        }
    }
}
