/*
 * Keeps Resource records in one static list and addresses them by numeric string IDs that form a
 * hierarchy: each level adds three digits to its parent's ID, giving 3-, 6-, 9- and 12-character
 * IDs. Lookups by ID, name or code, child listings, next-ID and sequence generation all scan that
 * shared list, matching by ID length and prefix. Most methods catch exceptions and return a
 * placeholder such as "-", "", "000", "-9999", an empty list or a new Resource. xCheckGroup and
 * CheckAllGrps add fixed top-level groups, and xPopTV_CRes builds a three-level TreeView using
 * ResCompositions and Units.
 */
using DrareRel;
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace DaldaDex
{
    public class Resources
    {
        /// <summary>
        /// Shared by every member of the class. Lookups use Find and take the first match, so a
        /// duplicate ID or name hides any later entries.
        /// </summary>
        private static List<Resource> mLst = new List<Resource>();




        //--- New ID --------------------------------------------
        private static string xGetNewID9(string xID6)
        {
            // Takes the highest existing 9-character ID under the 6-character parent. Sorting
            // compares strings, which matches numeric order here because every compared ID has the
            // same length. Example: with children 101101101 and 101101102 under 101101, the result
            // is 101101103.
            List<Resource> xLst = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6).OrderByDescending(p => p.xID).ToList();
            if (xLst.Count == 0)
            {
                // The first child under a parent gets suffix 101, so children are numbered 101,
                // 102 and so on.
                return xID6 + "101";
            }
            // There is no try block here, so a non-numeric ID makes Convert.ToInt64 throw to the
            // caller.
            return Convert.ToString(Convert.ToInt64(xLst[0].xID) + 1);
        }
        private static string xGetNewID12(string xID9)
        {
            try
            {
                // Same scheme one level down: 12-character children under a 9-character parent,
                // for example 101101101 to 101101101101.
                List<Resource> xLst = mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xID9).OrderByDescending(p => p.xID).ToList();
                if (xLst.Count == 0)
                {
                    return xID9 + "101";
                }
                return Convert.ToString(Convert.ToInt64(xLst[0].xID) + 1);
            }
            catch
            {
                // An empty string signals a failure, for example a non-numeric highest ID.
                return "";
            }
        }
        public static string xGetNewID6(string xID3)
        {
            try
            {
                // Finds 6-character children under a 3-character group. Example: group 104 with no
                // children yields 104101.
                List<Resource> xLst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).OrderByDescending(p => p.xID).ToList();
                if (xLst.Count == 0)
                {
                    return xID3 + "101";
                }
                return Convert.ToString(Convert.ToInt64(xLst[0].xID) + 1);
            }
            catch
            {
                // Returns "-" on failure, unlike the "" that xGetNewID12 returns.
                return "-";
            }
        }
        /// <summary>
        /// Computes the next sequence number as the largest xSeqNo plus one. Example: existing
        /// values 4, 7 and 2 give 8.
        /// </summary>
        public static int xGetNewSeqNo()
        {
            try
            {
                // An empty store starts numbering at 1. A result of 0 means an exception occurred.
                if (mLst.Count == 0)
                    return 1;
                List<Resource> xLst = mLst.OrderByDescending(p => p.xSeqNo).ToList();
                if (xLst.Count == 0)
                    return 1;
                return xLst[0].xSeqNo + 1;
            }
            catch
            {
                return 0;
            }
        }
        //--- List ------------------------------------------------
        public static List<string> xGetChildIDList9(string xGroupID6)
        {
            try
            {
                // Returns the IDs in list order, unsorted. The filter matches xGetChildIDList, but
                // failures here are silent.
                return mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xGroupID6).Select(p => p.xID).ToList();
            }
            catch
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// A missing ID returns a blank Resource, not null. Callers that need to tell a miss apart
        /// should use the bool overload.
        /// </summary>
        public static Resource xGetByID(string xID)
        {
            try
            {
                Resource xRes = mLst.Find(p => p.xID == xID);
                if (xRes == null)
                    return new Resource();
                return xRes;
            }
            catch
            {
                return new Resource();
            }
        }

        public static List<Resource> xGetLstByLstID(List<string> xLstID)
        {
            try
            {
                // The result follows the store's order, not the order of xLstID. Repeated IDs in
                // the input do not repeat the output.
                return mLst.FindAll(p => xLstID.Contains(p.xID));
            }
            catch
            {
                return new List<Resource>();
            }
        }

        public static List<Resource> xGetLstByLstID1(List<string> xLstID)
        {
            try
            {
                List<Resource> xLst = new List<Resource>();
                // Here the output follows the order of xLstID. Each ID does its own Find, so
                // repeated IDs repeat the resource and unknown IDs are skipped.
                for (int i = 0; i < xLstID.Count; i++)
                {
                    var xRes = mLst.Find(p => p.xID == xLstID[i]);
                    if (xRes != null)
                        xLst.Add(xRes);
                }
                return xLst;

            }
            catch
            {
                return new List<Resource>();
            }
        }

        public static bool xGetByID(string xID, out Resource xRes)
        {
            xRes = new Resource();
            try
            {
                // Find overwrites the placeholder, so on a miss the out value is null when false
                // is returned.
                xRes = mLst.Find(p => p.xID == xID);
                if (xRes == null)
                    return false;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Pass a name or code and get the ID of it.
        /// </summary>
        /// <param name="xNameOrCode"></param>
        /// <param name="xID"></param>
        /// <returns></returns>
        public static bool xGetIDFromNameOrCode(string xNameOrCode, out string xID)
        {
            // "-" is left in place whenever false is returned.
            xID = "-";
            try
            {
                if (mLst.Count == 0)
                    return false;
                Resource xRes = new Resource();
                // The first pass compares trimmed names case-sensitively, and the second pass
                // compares trimmed codes. A name match wins even if another resource's code also
                // matches.
                xRes = mLst.Find(p => p.xName.Trim() == xNameOrCode.Trim());
                if (xRes == null)
                {
                    //pass 2
                    xRes = mLst.Find(p => p.xCode.Trim() == xNameOrCode.Trim());
                    if (xRes == null)
                        return false;
                }
                xID = xRes.xID;
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool xGetByName(string xName, out Resource xRes)
        {
            xRes = new Resource();
            try
            {
                // The comparison ignores case and trims only the argument. A stored name with
                // surrounding spaces therefore never matches. The out value is null on a miss.
                xRes = mLst.Find(p => p.xName.ToLower() == xName.ToLower().Trim());
                if (xRes == null)
                    return false;
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static Resource xGetByName(string xName)
        {
            try
            {
                // Returns null when nothing matches, unlike xGetByID(string), which returns a
                // blank Resource.
                return mLst.Find(p => p.xName.ToLower() == xName.ToLower().Trim());
            }
            catch
            {
                return null;
            }
        }

        private static List<Resource> GetList12(string xID9)
        {
            try
            {
                List<Resource> xLst = new List<Resource>();
                // Returns the unsorted 12-character children of a 9-character parent.
                xLst = mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xID9);
                return xLst;
            }
            catch
            {
                return new List<Resource>();
            }
        }

        public static string xGetIDFromName(string xName)
        {
            try
            {
                // Returns "-9999" when no name matches and "000" when an exception occurs, so
                // callers must check for both values.
                var xRes = mLst.Find(p => p.xName.ToLower() == xName.ToLower().Trim());
                if (xRes == null)
                    return "-9999";
                return xRes.xID;
            }
            catch
            { return "000"; }
        }

        public static string xGetNameFromID(string xID)
        {
            try
            {
                // Returns "-" for an empty store or an unknown ID, and "000" on an exception.
                if (mLst.Count == 0)
                    return "-";
                Resource xRes = mLst.Find(p => p.xID == xID);
                if (xRes == null)
                    return "-";
                return xRes.xName;
            }
            catch
            { return "000"; }
        }

        public static List<string> xGetNameFromID(List<string> xLstID)
        {
            try
            {
                // Unknown IDs are dropped and names come out in the store's order. The result can
                // be shorter than the input, and positions need not line up with xLstID.
                return mLst.FindAll(p => xLstID.Contains(p.xID)).Select(p => p.xName).ToList();
            }
            catch
            { return new List<string>(); }
        }

        public static bool xGetNameFromID(string xID, out string xName)
        {
            xName = "";
            try
            {
                if (mLst.Count == 0)
                    return false;
                Resource xRes = mLst.Find(p => p.xID == xID);
                if (xRes == null)
                    return false;
                xName = xRes.xName;
                return true;
            }
            catch
            { return false; }
        }

        public static List<Resource> xGetList3()
        {
            try
            {
                // Top-level groups are ordered by xSeqNo, not by ID.
                List<Resource> xLst = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                return xLst;
            }
            catch
            {
                return new List<Resource>();
            }
        }

        public static List<Resource> xGetList6()
        {
            try
            {
                // Returns every 6-character entry across all groups, in store order.
                List<Resource> xLst = mLst.FindAll(p => p.xID.Length == 6).ToList();
                return xLst;
            }
            catch
            {
                return new List<Resource>();
            }
        }

        public static List<Resource> xGetList6(string xResID3)
        {
            try
            {
                // Sorted by ID as strings. This is numeric order because all the IDs have 6
                // digits.
                return mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xResID3).OrderBy(p => p.xID).ToList();
            }
            catch
            {
                return new List<Resource>();
            }
        }

        public static List<Resource> xGetList9(string xResID6)
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xResID6).OrderBy(p => p.xID).ToList();
            }
            catch
            {
                return new List<Resource>();
            }
        }

        public static List<Resource> xGetList9()
        {
            try
            {
                List<Resource> xLst = mLst.FindAll(p => p.xID.Length == 9).ToList();
                return xLst;
            }
            catch
            {
                return new List<Resource>();
            }
        }

        public static List<Resource> xGetList12(string xResID9)
        {
            // There is no try block here. Substring is safe because the length check runs first.
            List<Resource> xLst = mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xResID9).ToList();
            return xLst;
        }

        public static List<Resource> xGetListAll(string xID)
        {
            // Matches the exact ID, so the list normally holds zero or one entry.
            List<Resource> xLst = mLst.FindAll(p => p.xID == xID).ToList();
            return xLst;
        }

        public static List<Resource> xGetListAll()
        {
            try
            {
                List<Resource> xLst = mLst.OrderBy(p => p.xSeqNo).ToList();
                return xLst;
            }
            catch
            {
                return new List<Resource>();
            }
        }

        public static bool xGetCapacity(string xResID, out double xCapacity)
        {
            xCapacity = 0;
            try
            {
                // The result reports only whether the ID exists. xCapacity stays 0 whether or not
                // a match is found.
                var xRes = mLst.Find(p => p.xID == xResID);
                if (xRes == null)
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool xGetIDFromName(string xName, out string xId)
        {
            xId = "-9999";
            try
            {
                if (mLst.Count == 0)
                    return false;
                Resource xRes = new Resource();
                // Trims both sides but compares case-sensitively, unlike xGetIDFromName(string),
                // which lower-cases both.
                xRes = mLst.Find(p => p.xName.Trim() == xName.Trim());
                if (xRes == null)
                    return false;
                xId = xRes.xID;
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static string xGetNameAndUnit(string xId)
        {
            try
            {
                var xRes = mLst.Find(p => p.xID == xId);
                if (xRes == null)
                {
                    return "-";
                }

                // Example: a resource named Cement whose unit name is Bag yields "Cement : Bag".
                // An unknown ID gives "-" and an exception gives "".
                var xUnitName = Units.xGetNameFromID(xRes.xUnitID);
                return xRes.xName + " : " + xUnitName;
            }
            catch
            { return ""; }
        }

        public static List<string> xGetChildIDList(string xID6)
        {
            try
            {
                // Same filter as xGetChildIDList9, but an exception is shown to the user in a
                // message box before the empty list is returned.
                return mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6).Select(p => p.xID).ToList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return new List<string>();
            }
        }











        public static void xPopTV_CRes(TreeView xTV)
        {
            try
            {
                //Populate treeview with Composite resources data
                xTV.Nodes.Clear();
                // Walks groups, then subgroups, then items. Each level is ordered by xSeqNo and
                // matched to its parent by ID prefix.
                List<Resource> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    // Each node's key is the resource ID and its text is the name, so callers can
                    // look nodes up by ID.
                    TreeNode xNode3 = xTV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);

                    List<Resource> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        TreeNode xNode6 = xNode3.Nodes.Add(xLst6[j].xID, xLst6[j].xName);

                        List<Resource> xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID).OrderBy(p => p.xSeqNo).ToList();
                        for (int k = 0; k < xLst9.Count; k++)
                        {
                            // Only 9-character resources that ResCompositions reports as composite
                            // become leaves.
                            if (ResCompositions.xCheckIfCRes(xLst9[k].xID))
                            {
                                // The leaf label appends the unit name in parentheses, for example
                                // "Mixer (Hour)".
                                TreeNode xNode9 = xNode6.Nodes.Add(xLst9[k].xID, xLst9[k].xName + " (" + Units.xGetNameFromID(xLst9[k].xUnitID) + ")");
                            }
                        }
                        // Subgroups with no composite leaves are removed, so every branch left in
                        // the tree ends in a composite resource.
                        if (xNode6.Nodes.Count == 0)
                            xNode6.Remove();

                    }
                    // Top-level groups whose subgroups were all removed are also removed. If an
                    // exception occurs, the partly built tree stays as it is.
                    if (xNode3.Nodes.Count == 0)
                        xNode3.Remove();
                }
            }
            catch
            {
            }
        }





        public static void xUpDateResCapacity1(string xResID, int xCapacity)
        {
            try
            {
                var index = mLst.FindIndex(p => p.xID == xResID);
                if (index == -1)
                    return;
            }
            catch { }
        }







        #region SupportFunctions

        public static bool xExistID(string xID)
        {
            // Exact, case-sensitive ID match with no try block.
            return mLst.Exists(p => p.xID == xID);
        }

        public static bool xExistName(string xName)
        {
            // Exact, case-sensitive name match with no trimming.
            return mLst.Exists(p => p.xName == xName);
        }

        public static void xCheckGroup(string xGroupID)
        {
            try
            {
                // Each known group code adds a fixed record only when its ID is missing, so
                // repeated calls never duplicate a group. Codes without a branch add nothing.
                if (xGroupID == "101")
                {
                    if (mLst.Find(p => p.xID == xGroupID) == null)
                        mLst.Add(new Resource(xGroupID, "CMAT", "Material", " Material", "0", 0));

                }
                if (xGroupID == "103")
                {
                    if (mLst.Find(p => p.xID == xGroupID) == null)
                        mLst.Add(new Resource(xGroupID, "MANP", "Manpower", "Manpower", "0", 0));

                }
                if (xGroupID == "104")
                {
                    if (mLst.Find(p => p.xID == xGroupID) == null)
                        mLst.Add(new Resource(xGroupID, "MACH", "Machinery", "Machinery", "0", 0));

                }
                if (xGroupID == "105")
                {
                    if (mLst.Find(p => p.xID == xGroupID) == null)
                        mLst.Add(new Resource(xGroupID, "TRAN", "Transportation", "Transportation", "0", 0));
                }

                if (xGroupID == "106")
                {
                    if (mLst.Find(p => p.xID == xGroupID) == null)
                        mLst.Add(new Resource(xGroupID, "SER", "Services", "Services", "0", 0));
                }
                if (xGroupID == "107")
                {
                    if (mLst.Find(p => p.xID == xGroupID) == null)
                        mLst.Add(new Resource(xGroupID, "FIN", "Financial", "Financial", "0", 0));
                }
                if (xGroupID == "110")
                {
                    if (mLst.Find(p => p.xID == xGroupID) == null)
                        mLst.Add(new Resource(xGroupID, "Production", "Production", "Production", "0", 0));
                }



            }
            catch
            {

            }
        }

        public static void CheckAllGrps()
        {
            try
            {
                xCheckGroup("101");
                // Code 102 has no branch in xCheckGroup, so this call leaves the list unchanged.
                xCheckGroup("102");
                xCheckGroup("103");
                xCheckGroup("104");
                xCheckGroup("105");
                xCheckGroup("106");
                xCheckGroup("107");
                xCheckGroup("110");
            }
            catch
            {

            }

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

        public static bool NameExists(string xName)
        {
            try
            {
                // Behaves like xExistName, but an exception gives false instead of propagating.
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
                // Behaves like xExistID, but an exception gives false instead of propagating.
                return mLst.Exists(p => p.xID == xID);
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
