/*
 * Keeps the sequence numbers in the shared static list mLst of Resource objects and answers
 * lookups on it. Every ID is a string whose length gives its depth: 3 for a group, 6 for a branch,
 * 9 and 12 for deeper entries, and each child ID starts with its parent's ID. The UpOrDown methods
 * swap the xSeqNo of the selected tree node's entry with a neighbour's, call an upload with the
 * connection, rebuild the tree and reselect the node by ID. The lookups return sentinels such as
 * 0, -9999, "-" or an empty list when nothing is found, and many of them swallow exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;

using CQBClasses;

namespace DaldaDex
{
    public partial class Resources
    {
        /// <summary>
        /// Moves a 9-character entry one place up or down among its siblings, which share its first
        /// six characters. The selected node must be at tree level 2 and its Name must be the
        /// entry's ID. The list holds the same Resource objects as mLst, so changing xSeqNo here
        /// changes mLst directly. BeginUpdate comes before the early returns, and the finally block
        /// always calls EndUpdate, including when the method returns early. Any exception is
        /// swallowed, which leaves the tree and mLst in whatever state they had reached.
        /// </summary>
        public static void UpOrDown9(SqlConnection DBConn, TreeView TV, bool MoveUp)
        {
            try
            {
                TV.BeginUpdate();
                if (TV.SelectedNode == null)
                    return;

                if (TV.SelectedNode.Level != 2)
                    return;

                string xID = TV.SelectedNode.Name;

                List<Resource> lst = new List<Resource>();
                if (xID.Length != 9) return;

                // The length test runs first, and && short-circuits, so Substring only runs on IDs
                // that are nine characters long.
                lst = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID.Substring(0, 6));

                if (lst.Count < 2) return;

                lst = lst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                // Swapping needs distinct numbers. If any repeat, the sorted entries are
                // renumbered 0..n-1 in their current order. For example, 5,5,7 becomes 0,1,2.
                if (lst.Count != lst.Select(p => p.xSeqNo).Distinct().Count())
                {
                    for (int i = 0; i < lst.Count; i++)
                    {
                        lst[i].xSeqNo = i;
                    }
                }

                //reverse if move down
                if (!MoveUp)
                    lst.Reverse();

                // After the optional reverse, index 0 is the top when moving up and the bottom
                // when moving down. If the selected entry is already there, it cannot move.
                if (lst[0].xID == xID)
                    return;

                //swap seqno with the item on branch
                for (int i = 1; i < lst.Count; i++)
                {
                    // The selected entry trades numbers with the entry just before it in lst. In a
                    // reversed list, that is the entry after it in real order. For example, with B
                    // selected in A=0,B=1,C=2, moving up gives B=0,A=1. Moving down gives B=2,C=1.
                    if (lst[i].xID == xID)
                    {
                        int xIndex = lst[i].xSeqNo;
                        lst[i].xSeqNo = lst[i - 1].xSeqNo;
                        lst[i - 1].xSeqNo = xIndex;
                    }

                }

                RIUpLoadAll(DBConn);
                RPopTVSelected(TV, "B");
                // The node is found again through the ID prefixes, because the tree was rebuilt
                // and the old node objects are gone.
                TV.SelectedNode = TV.Nodes[xID.Substring(0, 3)].Nodes[xID.Substring(0, 6)].Nodes[xID];
            }
            catch
            { }
            finally
            {
                TV.EndUpdate();
            }
        }

        /// <summary>
        /// Same steps as UpOrDown9, one level higher. It handles a 6-character entry at tree level
        /// 1, and its siblings are the entries that share its first three characters.
        /// </summary>
        public static void UpOrDown6(SqlConnection DBConn, TreeView TV, bool MoveUp)
        {
            try
            {
                TV.BeginUpdate();
                if (TV.SelectedNode == null)
                    return;
                if (TV.SelectedNode.Level != 1)
                    return;

                string xID = TV.SelectedNode.Name;

                List<Resource> lst = new List<Resource>();

                if (xID.Length != 6) return;

                lst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID.Substring(0, 3));

                if (lst.Count < 2) return;

                lst = lst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();

                if (lst.Count != lst.Select(p => p.xSeqNo).Distinct().Count())
                {
                    for (int i = 0; i < lst.Count; i++)
                    {
                        lst[i].xSeqNo = i;
                    }
                }

                //reverse if move down
                if (!MoveUp)
                    lst.Reverse();

                if (lst[0].xID == xID)
                    return;

                //swap seqno with the item on branch
                for (int i = 1; i < lst.Count; i++)
                {
                    if (lst[i].xID == xID)
                    {
                        int xIndex = lst[i].xSeqNo;
                        lst[i].xSeqNo = lst[i - 1].xSeqNo;
                        lst[i - 1].xSeqNo = xIndex;
                    }

                }

                RIUpLoadAll(DBConn);
                RPopTVSelected(TV, "B");
                // The rebuilt tree is keyed by ID. The group node is found first by the
                // 3-character prefix, then the branch under it.
                TV.SelectedNode = TV.Nodes[xID.Substring(0, 3)].Nodes[xID];

            }
            catch
            { }
            finally
            {
                TV.EndUpdate();
            }
        }

        /// <summary>
        /// Reorders a 3-character group among the xIsItem groups whose first character equals
        /// xFlagLinOrNonLin. Unlike the deeper levels, it does not call BeginUpdate or EndUpdate.
        /// It calls UpLoad3 and IPopTV6 instead of the shared upload and tree refresh.
        /// </summary>
        public static void UpOrDown3(SqlConnection DBCQConn, TreeView TV, bool MoveUp, string xFlagLinOrNonLin)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level != 0) return;

                string xID = TV.SelectedNode.Name;

                List<Resource> lst = new List<Resource>();
                if (xID.Length != 3) return;

                lst = mLst.FindAll(p => p.xIsItem && p.xID.Length == 3 && p.xID.Substring(0, 1) == xFlagLinOrNonLin);

                if (lst.Count < 2) return;

                lst = lst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                if (lst.Count != lst.Select(p => p.xSeqNo).Distinct().Count())
                {
                    for (int i = 0; i < lst.Count; i++)
                    {
                        lst[i].xSeqNo = i;
                    }
                }

                // Sorting again keeps lst in sequence order after any renumbering, before the list
                // is reversed for a move down.
                lst = lst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();

                //reverse if move down
                if (!MoveUp)
                    lst.Reverse();

                if (lst[0].xID == xID)
                    return;

                //swap seqno with the item on branch
                for (int i = 1; i < lst.Count; i++)
                {
                    if (lst[i].xID == xID)
                    {
                        int xIndex = lst[i].xSeqNo;
                        lst[i].xSeqNo = lst[i - 1].xSeqNo;
                        lst[i - 1].xSeqNo = xIndex;
                    }

                }

                // Removes this flag's groups from mLst and re-adds the same objects. They end up
                // at the end of mLst, in lst's current order.
                mLst.RemoveAll(p => p.xIsItem && p.xID.Length == 3 && p.xID.Substring(0, 1) == xFlagLinOrNonLin);
                mLst.AddRange(lst);
                UpLoad3(DBCQConn);
                IPopTV6(TV, xFlagLinOrNonLin);
                // IPopTV6 keys root nodes by the 3-character ID, so the moved group can be
                // reselected by its ID.
                TV.SelectedNode = TV.Nodes[xID];
            }
            catch
            { }
        }

        /// <summary>
        /// Renumbers every entry returned by xGetList6 to 0..n-1, keeping its current order. Each
        /// entry in the list that xGetList9 returns for it is renumbered from 100, so three such
        /// entries become 100, 101 and 102. The numbering restarts at 100 for each parent. The
        /// upload is called once, after every number has been set.
        /// </summary>
        public static void ReOrderSeqNo(SqlConnection DBConn)
        {
            try
            {
                List<Resource> xLst = xGetList6().OrderBy(p => p.xSeqNo).ToList();

                for (int i = 0; i < xLst.Count; i++)
                {
                    xLst[i].xSeqNo = i;
                    List<Resource> xLst2 = xGetList9(xLst[i].xID).OrderBy(p => p.xSeqNo).ToList();

                    for (int j = 0; j < xLst2.Count; j++)
                    { xLst2[j].xSeqNo = Convert.ToInt32(j + 100); }

                }
                RIUpLoadAll(DBConn);
            }
            catch
            { }
        }

        /// <summary>
        /// Exact, case-sensitive match on the ID. Unlike IDExists, there is no catch, so an
        /// exception reaches the caller.
        /// </summary>
        public static bool xExistID(string xID)
        {
            return mLst.Exists(p => p.xID == xID);
        }
        public static bool xExistName(string xName)
        {
            return mLst.Exists(p => p.xName == xName);
        }
        /// <summary>
        /// Adds a fixed default group entry for one of the IDs 101 or 103 to 108 when mLst has no
        /// entry with that ID. Any other ID does nothing, and repeated calls never add a duplicate.
        /// </summary>
        public static void xCheckGroup(string xGroupID)
        {
            try
            {
                if (xGroupID == "101")
                {
                    if (mLst.Find(p => p.xID == "101") == null)
                        mLst.Add(new Resource("101", "CMAT", "Construction Material", "Construction Material",
                        "0", 0, false, false, 0, 1, 0, false));

                }

                if (xGroupID == "103")
                {
                    if (mLst.Find(p => p.xID == "103") == null)
                        mLst.Add(new Resource("103", "MANP", "Manpower", "Manpower",
                        "0", 0, false, false, 0, 11, 0, false));

                }

                if (xGroupID == "104")
                {
                    if (mLst.Find(p => p.xID == "104") == null)
                        mLst.Add(new Resource("104", "MACH", "Machinery", "Machinery",
                        "0", 0, false, false, 0, 14, 0, false));

                }

                if (xGroupID == "105")
                {
                    if (mLst.Find(p => p.xID == "105") == null)
                        mLst.Add(new Resource("105", "TRAN", "Material Transportation", "Material Transportation",
                        "0", 0, false, false, 0, 17, 0, false));

                }

                if (xGroupID == "106")
                {
                    if (mLst.Find(p => p.xID == "106") == null)
                        mLst.Add(new Resource("106", "SERV", "Services", "Services",
                        "0", 0, false, false, 0, 21, 0, false));
                }

                if (xGroupID == "107")
                {
                    if (mLst.Find(p => p.xID == "107") == null)
                        mLst.Add(new Resource("107", "Financial", "Financial", "Financial",
                        "0", 0, false, false, 0, 23, 0, false));
                }

                if (xGroupID == "108")
                {
                    if (mLst.Find(p => p.xID == "108") == null)
                        mLst.Add(new Resource("108", "B2B", "B2B", "B2B",
                        "0", 0, false, false, 0, 24, 0, false));

                }
            }
            catch
            { }
        }

        /// <summary>
        /// Makes sure all seven default groups exist. It adds only the missing ones, in the order
        /// listed.
        /// </summary>
        public static void CheckAllGrps()
        {
            try
            {
                xCheckGroup("101");//CMAT
                xCheckGroup("103");//MANP
                xCheckGroup("104");//MACH
                xCheckGroup("105");//TRAN
                xCheckGroup("106");//SERV
                xCheckGroup("107");//Financial
                xCheckGroup("108");//B2B
            }
            catch
            { }
        }

        public static bool xCheckDependency(string xResourceID)
        {

            try
            {
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same test as xExistName, except that an exception gives false instead of reaching the
        /// caller.
        /// </summary>
        public static bool NameExists(string xName)
        {
            try
            {
                return mLst.Exists(p => p.xName == xName);
            }
            catch
            {
                return false;
            }
        }

        public static bool IDExists(string xID)
        {
            try
            {
                return mLst.Exists(p => p.xID == xID);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns item entries with 9-character IDs whose first character equals xType, ordered by
        /// sequence number.
        /// </summary>
        public static List<Resource> xGetList9ByType(string xType)
        {
            return mLst.FindAll(p => p.xIsItem && p.xID.Length == 9 && p.xID.Substring(0, 1) == xType).OrderBy(p => p.xSeqNo).ToList();

        }
        /// <summary>
        /// Includes every item entry nine characters or longer, so 9- and 12-character entries come
        /// back mixed in one list, ordered only by xSeqNo.
        /// </summary>
        public static List<Resource> xGetList9or12()
        {
            try
            {
                return mLst.FindAll(p => p.xIsItem && p.xID.Length >= 9).OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<Resource>();
            }
        }

        /// <summary>
        /// Returns the 12-character entries whose 9-character prefix is in xLstID9. Contains scans
        /// the list once for each candidate.
        /// </summary>
        public static List<Resource> xGetList12(List<string> xLstID9)
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 12 && xLstID9.Contains(p.xID.Substring(0, 9))).OrderBy(p => p.xSeqNo).ToList();

            }
            catch
            {
                return new List<Resource>();
            }
        }

        /// <summary>
        /// Proposes the next free group ID for a first digit. For example, with existing IDs 201
        /// and 203, type 2 gives "204". When no group of that type exists, types 1, 2, 3 and 9 get
        /// fixed first IDs. Any other type falls through with an empty list, Max throws, and the
        /// catch returns "". For type 1, the highest ID is raised to at least 110, so a highest ID
        /// of 105 still yields "111".
        /// </summary>
        public static string xGetNewID3(int nType)
        {
            try
            {
                List<Resource> xLst = new List<Resource>();
                xLst = mLst.FindAll(p => p.xID.Length == 3 && p.xID.Substring(0, 1) == nType.ToString()).OrderByDescending(p => p.xID).ToList();
                if (xLst.Count == 0)
                {
                    if (nType == 1)
                        return "111";
                    if (nType == 2)
                        return "201";
                    if (nType == 3)
                        return "301";
                    if (nType == 9)
                        return "901";
                }
                xLst = xLst.OrderByDescending(p => Convert.ToInt32(p.xID)).ToList();
                // Max does not depend on the descending sort above, and the IDs must parse as
                // integers or the catch returns "".
                int xMax = xLst.Select(p => Convert.ToInt32(p.xID)).Max();
                if (xMax < 110 && nType == 1)
                    xMax = 110;
                return Convert.ToString(xMax + 1);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the IDs of the 9-character entries under a 6-character ID, in mLst order. The
        /// result is empty when mLst is null, empty or has no match.
        /// </summary>
        public static List<string> xGetLstID9(string xID6)
        {
            try
            {
                if (mLst == null || mLst.Count == 0)
                    return new List<string>();
                return mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6).Select(p => p.xID).ToList();
            }
            catch
            {
                return new List<string>();
            }
        }
        /// <summary>
        /// Does the same one level deeper: returns the IDs of the 12-character entries under a
        /// 9-character ID.
        /// </summary>
        public static List<string> xGetLstID12(string xID9)
        {
            try
            {
                if (mLst == null || mLst.Count == 0)
                    return new List<string>();
                return mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xID9).Select(p => p.xID).ToList();
            }
            catch
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// Returns the 6-character entries under a first character, ordered by sequence number. It
        /// does not filter on xIsItem.
        /// </summary>
        public static List<Resource> xGetLst6ByType(string xLinOrNonLin)
        {

            try
            {
                return mLst.FindAll(p => p.xID.Substring(0, 1) == xLinOrNonLin && p.xID.Length == 6).OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<Resource>();
            }
        }

        /// <summary>
        /// Matches codes case-insensitively and trims only the argument. When nothing matches,
        /// xItem is null rather than the fresh Resource, because Find's result replaces it.
        /// </summary>
        public static bool xGetByCode(string xCode, out Resource xItem)
        {
            xItem = new Resource();
            try
            {
                xItem = mLst.Find(p => p.xCode.ToLower() == xCode.ToLower().Trim());
                if (xItem == null)
                    return false;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// A name match wins over a code match, and both comparisons are exact. The out value is
        /// null when the method returns false.
        /// </summary>
        public static bool xGetByNameOrCode(string xNameorCode, out Resource xRet)
        {
            xRet = mLst.Find(p => p.xName == xNameorCode);
            if (xRet == null)
            {
                xRet = mLst.Find(p => p.xCode == xNameorCode);
                if (xRet == null)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the string "-9999" both for an empty list and for an unknown ID, so callers
        /// cannot tell the two cases apart.
        /// </summary>
        public static string xGetCodeFromID(string xID)
        {
            if (mLst.Count == 0)
                return "-9999";
            Resource xR = new Resource();
            xR = mLst.Find(p => p.xID == xID);
            if (xR == null)
                return "-9999";

            return xR.xCode;
        }
        /// <summary>
        /// Returns 0 for an unknown ID, which looks the same as a stored quantity of zero.
        /// </summary>
        public static double xGetQtyE(string xID)//Executed for this month
        {
            try
            {
                Resource xR = mLst.Find(p => p.xID == xID);
                if (xR == null)
                    return 0;

                return xR.xQuantityE;
            }
            catch
            {
                return 0;
            }
        }
        public static double xGetQtyT(string xID)//Quantity total it is B2B
        {
            try
            {
                Resource xR = mLst.Find(p => p.xID == xID);
                if (xR == null)
                    return 0;

                return xR.xQuantityT;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns -9999 for an empty list or an unknown ID, and 0 when an exception is caught.
        /// </summary>
        public static double xGetRateExecutionFromID(string xID)
        {
            try
            {
                if (mLst.Count == 0)
                    return -9999;
                Resource xR = new Resource();
                xR = mLst.Find(p => p.xID == xID);
                if (xR == null)
                    return -9999;

                return xR.xRateExec;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// There is no null check after Find. An unknown ID makes xR.xRate throw, and the catch
        /// returns 0, while an empty list returns -9999.
        /// </summary>
        public static double xGetRateFromID(string xID)
        {
            try
            {
                if (mLst.Count == 0)
                    return -9999;
                Resource xR = new Resource();
                xR = mLst.Find(p => p.xID == xID);
                return xR.xRate;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns every 6-character entry, whether or not it is an item, ordered by sequence
        /// number widened to Int64.
        /// </summary>
        public static List<Resource> xGetItemList()
        {

            try
            {
                List<Resource> xlst = new List<Resource>();
                if (mLst.Count == 0)
                    return xlst;
                xlst = mLst.FindAll(p => p.xID.Length == 6).OrderBy(p => Convert.ToInt64(p.xSeqNo)).ToList();
                return xlst;
            }
            catch
            {
                return new List<Resource>();
            }

        }

        /// <summary>
        /// Returns 0 for an unknown ID, which is the same value a first entry gets after
        /// renumbering.
        /// </summary>
        public static int xGetSeqNo(string xID)
        {
            try
            {
                Resource xR = mLst.Find(p => p.xID == xID);
                if (xR == null)
                    return 0;
                return xR.xSeqNo;
            }
            catch
            {
                return 0;
            }

        }

        /// <summary>
        /// Returns 'Q' when the ID is not found or an exception is caught.
        /// </summary>
        public static char xGetCompletionByById(string xID)
        {
            try
            {
                Resource xR = mLst.Find(p => p.xID == xID);
                if (xR == null)
                    return 'Q';
                return xR.xCompletionBy;
            }
            catch
            {
                return 'Q';
            }
        }

        /// <summary>
        /// The result keeps mLst order, not the order of xLstIDs, and gives one entry per match.
        /// </summary>
        public static List<Resource> xGetLstFromLstID(List<string> xLstIDs)
        {

            try
            {
                return mLst.FindAll(p => xLstIDs.Contains(p.xID));
            }
            catch
            {
                return new List<Resource>();
            }
        }

        /// <summary>
        /// Returns entries longer than six characters whose 9-character prefix is listed. This
        /// covers both the listed 9-character entries and their 12-character children.
        /// </summary>
        public static List<Resource> xGetLst9or12FromLstID9(List<string> xLstID9s)
        {

            try
            {
                return mLst.FindAll(p => p.xID.Length > 6 && xLstID9s.Contains(p.xID.Substring(0, 9)));
            }
            catch
            {
                return new List<Resource>();
            }
        }

        //Selection
        public static string xGetDefItem(string xFlagLinOrNonLin)
        {
            try
            {
                return mLst.Find(p => p.xID.Length == 9 && p.xID.Substring(0, 1) == xFlagLinOrNonLin).xID;
            }
            catch
            {
                return "-";
            }
        }

        /// <summary>
        /// Picks the lowest-numbered 12-character entry under a 9-character ID. When there is none,
        /// it returns false and xItem12 stays a fresh Resource.
        /// </summary>
        public static bool xGetActivity1(string xItemID9, out Resource xItem12)
        {

            xItem12 = new Resource();
            try
            {
                List<Resource> lst = mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xItemID9);
                if (lst.Count == 0) return false;
                xItem12 = lst.OrderBy(p => p.xSeqNo).First();
                return true;
            }
            catch
            {
                return false;
            }
        }

        //Resource6
        public static void IPopTV6(TreeView xTV, string xFlagLinOrNonLin)
        {//0=notChecked, anynumber= Lin or nonLin 
            // Rebuilds the tree from scratch, with groups as roots and their 6-character item
            // entries as children, both ordered by sequence number. Node keys are the IDs, which
            // the UpOrDown methods rely on when they reselect a node by name.
            try
            {
                xTV.Nodes.Clear();
                List<Resource> xLst3 = new List<Resource>();

                if (xFlagLinOrNonLin == "0")
                    xLst3 = mLst.FindAll(p => p.xIsItem && p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                else
                    xLst3 = mLst.FindAll(p => p.xIsItem && p.xID.Length == 3 && p.xID.Substring(0, 1) == xFlagLinOrNonLin).OrderBy(p => p.xSeqNo).ToList();

                for (int i = 0; i < xLst3.Count; i++)
                {
                    TreeNode xTreeNode = xTV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);
                    List<Resource> xLst2 = mLst.FindAll(p => p.xIsItem && p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xSeqNo).ToList();

                    for (int j = 0; j < xLst2.Count; j++)
                    {
                        xTreeNode.Nodes.Add(xLst2[j].xID, xLst2[j].xName);
                    }
                }
            }
            catch
            {

            }

        }

    }
}
