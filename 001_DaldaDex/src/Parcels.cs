/*
 * Keeps an in-memory list of parcel records in a static field and saves it to one file through
 * PTMFunctions. IDs form a two-level hierarchy: a three-character ID is a group, and a
 * nine-character ID whose first three characters match a group ID is a parcel inside that group.
 * Methods that change the list call the binary save, then rebuild a TreeView of groups (each node
 * keyed by its ID) and reselect the node they worked on. The child nodes, the grid and the list
 * box are all filled from the same list. A deserialize method has to run before reads see stored
 * data, and most methods catch every exception and return a fallback value or nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CQBClasses;

namespace DaldaDex
{
    public class Parcels
    {
        /// <summary>
        /// Both the XML and the binary save and load methods use this file, so the two formats
        /// overwrite each other's data.
        /// </summary>
        static string mFileName = "Parcel.cqd";
        /// <summary>
        /// Single shared store of groups and parcels; every lookup, tree fill and save works on it
        /// directly.
        /// </summary>
        static List<Parcel> mLst = new List<Parcel>();

        internal static void xXMLSerialize()
        {
            try
            {
                PTMFunctions.xXMLSerialize<Parcel>(mLst, mFileName);
            }
            catch
            {
            }
        }

        public static void xXMLDeserialize()
        {
            try
            {
                // The list is reset first, so a failed load leaves an empty list rather than the
                // earlier contents.
                mLst = new List<Parcel>();
                mLst = PTMFunctions.xXMLDeSerialize<Parcel>(mFileName);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Every change in this class is saved through this method; on failure the user sees a
        /// message box and the in-memory list keeps the change.
        /// </summary>
        internal static void xBinSerialize()
        {
            try
            {
                PTMFunctions.xBinSerialize<Parcel>(mLst, mFileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to save data: " + ex.Message);
            }
        }

        public static void xBinDeserialize()
        {
            try
            {
                // As in the XML load, a throwing load leaves the list empty.
                mLst = new List<Parcel>();
                mLst = PTMFunctions.xBinDeSerialize<Parcel>(mFileName);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Passing false lets a caller add many records and save once at the end, for example by
        /// calling xBinSerialize afterwards.
        /// </summary>
        internal static void xAdd1(Parcel xTemp, bool xSer)
        {
            try
            {
                mLst.Add(xTemp);
                if (xSer)
                {
                    xBinSerialize();
                }
            }
            catch
            {
            }
        }

        public static void xAdd(TreeView TV, TextBox xtxtName)
        {
            try
            {
                Parcel xT1 = new Parcel();

                // The name check is trimmed and case-insensitive and runs over every record,
                // parcels included; on a match the existing node is selected and nothing is added.
                var xT2 = mLst.Find(p => p.xName.ToLower() == xtxtName.Text.Trim().ToLower());
                if (xT2 != null)
                {
                    TV.SelectedNode = TV.Nodes[xT2.xID];
                    return;
                }


                // The new group gets the next three-digit ID and the next sequence number, which
                // puts it at the end of the tree order.
                string xID3 = xGetNewID3();

                xT1.xName = xtxtName.Text.Trim();
                xT1.xSeqNo = xGetNewSeqNo();
                xT1.xID = xID3;

                mLst.Add(xT1);
                xBinSerialize();
                // The tree is rebuilt before the selection so that the new group's node exists to
                // select.
                xPopTV3(TV);
                PTMFunctions.SelectNode(TV, xID3, true);
            }
            catch
            {
            }
        }

        public static void xAddDefaultGroups()
        {
            try
            {
                // Seeding only happens when the list is empty, so loaded data is never mixed with
                // the defaults.
                if (mLst.Count > 0)
                {
                    return;
                }

                mLst.Add(new Parcel(0, 0, 0, "Land Acquisition", "101"));

                // Parcel IDs put the group ID "101" in front of a six-digit counter, which makes
                // them children of the "Land Acquisition" group.
                mLst.Add(new Parcel(0, 0, 0, "GatNo 123", "101100001"));
                List<gcPoint> xLst1 = new List<gcPoint> { new gcPoint(-608, 1103, 0), new gcPoint(-553, 1149, 0), new gcPoint(-482, 1174, 0), new gcPoint(-542, 1068, 0) };
                // The parcel has to be in the list before AddParcelPoints runs, because that
                // method finds it by ID; each call also saves the file.
                AddParcelPoints("101100001", xLst1);

                mLst.Add(new Parcel(0, 0, 0, "GatNo 456", "101100002"));
                List<gcPoint> xLst2 = new List<gcPoint> { new gcPoint(379, 1174, 0), new gcPoint(489, 1043, 0), new gcPoint(543, 1103, 0), new gcPoint(417, 1187, 0) };
                AddParcelPoints("101100002", xLst2);

                mLst.Add(new Parcel(0, 0, 0, "GatNo 789", "101100003"));
                List<gcPoint> xLst3 = new List<gcPoint> { new gcPoint(-321, 1105, 0), new gcPoint(-375, 974, 0), new gcPoint(-283, 979, 0), new gcPoint(-265, 1132, 0) };
                AddParcelPoints("101100003", xLst3);

                mLst.Add(new Parcel(0, 0, 0, "GatNo z-222", "101100004"));
                List<gcPoint> xLst4 = new List<gcPoint> { new gcPoint(840, 1580, 0), new gcPoint(880, 1523, 0), new gcPoint(928, 1577, 0), new gcPoint(869, 1631, 0) };
                AddParcelPoints("101100004", xLst4);

                mLst.Add(new Parcel(0, 0, 0, "GatNo 709", "101100005"));
                List<gcPoint> xLst5 = new List<gcPoint> { new gcPoint(1129, 2124, 0), new gcPoint(1127, 2066, 0), new gcPoint(1198, 2083, 0), new gcPoint(1195, 2137, 0) };
                AddParcelPoints("101100005", xLst5);

                mLst.Add(new Parcel(0, 0, 0, "GatNo 112", "101100006"));
                List<gcPoint> xLst6 = new List<gcPoint> { new gcPoint(1892, 2734, 0), new gcPoint(1814, 2729, 0), new gcPoint(1775, 2787, 0), new gcPoint(1904, 2789, 0) };
                AddParcelPoints("101100006", xLst6);

                mLst.Add(new Parcel(0, 0, 0, "GatNo 479", "101100007"));
                List<gcPoint> xLst7 = new List<gcPoint> { new gcPoint(1746, 3779, 0), new gcPoint(1687, 3727, 0), new gcPoint(1643, 3790, 0), new gcPoint(1708, 3825, 0) };
                AddParcelPoints("101100007", xLst7);

                mLst.Add(new Parcel(0, 0, 0, "GatNo 269", "101100008"));
                List<gcPoint> xLst8 = new List<gcPoint> { new gcPoint(1828, 3159, 0), new gcPoint(1971, 3217, 0), new gcPoint(1882, 3304, 0), new gcPoint(1817, 3238, 0) };
                AddParcelPoints("101100008", xLst8);

                mLst.Add(new Parcel(0, 0, 0, "GatNo 300", "101100009"));
                List<gcPoint> xLst9 = new List<gcPoint> { new gcPoint(1587, 2361, 0), new gcPoint(1484, 2225, 0), new gcPoint(1701, 2314, 0), new gcPoint(1712, 2424, 0) };
                AddParcelPoints("101100009", xLst9);

                mLst.Add(new Parcel(0, 0, 0, "GatNo 750", "101100010"));
                List<gcPoint> xLst10 = new List<gcPoint> { new gcPoint(1637, 4221, 0), new gcPoint(1621, 4145, 0), new gcPoint(1714, 4101, 0), new gcPoint(1716, 4209, 0) };
                AddParcelPoints("101100010", xLst10);

                mLst.Add(new Parcel(0, 0, 0, "Forest", "102"));

                xBinSerialize();
            }
            catch
            {
            }
        }

        /// <summary>
        /// With xClear set to true the list is replaced instead of appended to; duplicate IDs are
        /// not checked for.
        /// </summary>
        public static void AddRange(List<Parcel> xLst, bool xClear)
        {
            try
            {
                if (xClear)
                {
                    mLst.Clear();
                }

                mLst.AddRange(xLst);
                xBinSerialize();
            }
            catch
            {
            }
        }


        public static void AddParcelPoints(string xID9, List<gcPoint> xLstPoints)
        {
            try
            {
                // If no record has the ID, FindIndex returns -1 and the indexer throws; the catch
                // swallows this, so nothing changes and nothing is saved.
                int n = mLst.FindIndex(p => p.xID == xID9);
                mLst[n].xPoints = xLstPoints;
                xBinSerialize();
            }
            catch
            {
            }
        }


        public static void xUpDate(TreeView TV, TextBox txtName)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                // Only top-level nodes, which are groups, can be renamed here.
                if (TV.SelectedNode.Level > 0)
                {
                    return;
                }

                string xID3 = TV.SelectedNode.Name;
                int xPos = mLst.FindIndex(p => p.xID == xID3);
                if (xPos == -1)
                {
                    return;
                }

                // The duplicate test covers groups only and compares trimmed names without regard
                // to case.
                if (mLst.FindAll(p => p.xID.Length == 3 && p.xName.ToLower() == txtName.Text.Trim().ToLower()).Count > 0)
                {
                    MessageBox.Show("Duplicate Name.");
                    return;
                }

                // The name is written into the shared record itself, so any list already handed
                // out by the getters sees the new name.
                mLst[xPos].xName = txtName.Text.Trim();

                xBinSerialize();
                xPopTV3(TV);
                PTMFunctions.SelectNode(TV, xID3, true);
            }
            catch
            {
            }
        }

        private static string xGetNewID9(string xID3)
        {
            try
            {
                List<Parcel> mList = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 3) == xID3).OrderByDescending(p => p.xID).ToList();
                if (mList.Count == 0)
                {
                    return xID3 + "100001";
                }

                return (Convert.ToInt64(mList[0].xID) + 1).ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// The highest three-character ID is found by a descending string sort, which matches
        /// numeric order for same-length digit strings: with "101" and "102" present the result is
        /// "103".
        /// </summary>
        private static string xGetNewID3()
        {
            try
            {
                // An empty list, or one with no groups, starts numbering at "101".
                if (mLst.Count == 0)
                {
                    return "101";
                }

                List<Parcel> mList = mLst.FindAll(p => p.xID.Length == 3).OrderByDescending(p => p.xID).ToList();
                if (mList.Count == 0)
                {
                    return "101";
                }

                return (Convert.ToInt64(mList[0].xID) + 1).ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// The sequence number sets the display order. The first record gets 1000001, and later
        /// ones get the current maximum plus one, so gaps left by deletes are never filled.
        /// </summary>
        private static long xGetNewSeqNo()
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return 1000001;
                }

                return mLst.Select(p => p.xSeqNo).Max() + 1;
            }
            catch
            {
                return 0;
            }
        }


        public static List<string> xGetNameList()
        {
            try
            {
                // Only parcel names are returned: group IDs have length 3 and are excluded, as is
                // the ID "-999".
                return mLst.FindAll(p => p.xID != "-999" && p.xID.Length > 3).Select(p => p.xName).ToList();
            }
            catch
            {
                return null;
            }
        }

        public static List<Parcel> xGetListAll()
        {
            try
            {
                return mLst.OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<Parcel>();
            }
        }


        public static List<Parcel> xGetList9(string xID3)
        {
            try
            {
                // The prefix test also matches the group's own three-character ID, so the group
                // comes back together with its parcels. An ID shorter than three characters makes
                // Substring throw, and an empty list is returned.
                return mLst.FindAll(p => p.xID.Substring(0, 3) == xID3).OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<Parcel>();
            }
        }


        /// <summary>
        /// The name match is exact and case-sensitive. "-9999" means the list is empty or has no
        /// match, and "000000000" means the lookup threw.
        /// </summary>
        public static string xGetIDFromName(string xName)
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return "-9999";
                }

                Parcel xT1 = mLst.Find(p => p.xName == xName);
                if (xT1 == null)
                {
                    return "-9999";
                }

                return xT1.xID;
            }
            catch
            {
                return "000000000";
            }
        }


        public static string xGetNameFromID(string xID)
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return "-";
                }

                Parcel xT1 = mLst.Find(p => p.xID == xID);
                if (xT1 == null)
                {
                    return "-";
                }

                return xT1.xName;
            }
            catch
            {
                return "-";
            }
        }


        /// <summary>
        /// Returns the stored record itself, not a copy, so changes made by the caller show up in
        /// the list and in the next save.
        /// </summary>
        public static Parcel xGetByID(string xID)
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return null;
                }

                Parcel xT1 = mLst.Find(p => p.xID == xID);
                if (xT1 == null)
                {
                    return null;
                }

                return xT1;
            }
            catch
            {
                return new Parcel();
            }
        }

        /// <summary>
        /// Unlike xGetByID, a missing name returns a new empty Parcel; null comes back only when
        /// the list itself is empty.
        /// </summary>
        public static Parcel xGetByName(string xName)
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return null;
                }

                Parcel X = mLst.Find(p => p.xName == xName);
                if (X == null)
                {
                    return new Parcel();
                }

                return X;
            }
            catch
            {
                return new Parcel();
            }
        }


        /// <summary>
        /// Same lookup as the single-argument overload, but failure is shown by the return value,
        /// and xId stays "-9999".
        /// </summary>
        public static bool xGetIDFromName(string xName, out string xId)
        {
            xId = "-9999";
            try
            {
                if (mLst.Count == 0)
                {
                    return false;
                }

                Parcel xT1 = new Parcel();
                xT1 = mLst.Find(p => p.xName == xName);
                if (xT1 == null)
                {
                    return false;
                }

                xId = xT1.xID;
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Clearing the tree also removes any child parcel nodes, so PopTV9 must run again to show
        /// a group's parcels.
        /// </summary>
        public static void xPopTV3(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();

                // Groups are shown in sequence-number order, which UpOrDown changes. Each node's
                // key is the ID, which is how later code reads the ID back from SelectedNode.Name.
                List<Parcel> xLst = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst.Count; i++)
                {
                    TV.Nodes.Add(xLst[i].xID, xLst[i].xName);
                }
            }
            catch
            {
            }
        }

        public static void xPopList(ListBox lst)
        {
            try
            {
                lst.Items.Clear();

                List<string> xLst = xGetNameList();
                for (int i = 0; i < xLst.Count; i++)
                {
                    lst.Items.Add(xLst[i]);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The group prefix is taken from the first three characters of the selected node's name. A
        /// selected parcel node therefore shows its whole group, just as the group node does.
        /// </summary>
        public static void PopDGV(DataGridView DGV, TreeView TV)
        {
            try
            {
                DGV.Columns.Clear();

                if (TV.SelectedNode == null)
                {
                    return;
                }

                string xID3 = TV.SelectedNode.Name.Substring(0, 3);
                List<Parcel> xLst = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 3) == xID3);

                DGV.Columns.Add("xName", "xName");
                DGV.Columns.Add("xRemark", "Remark");

                for (int i = 0; i < xLst.Count; i++)
                {
                    // The "Remark" column holds the parcel's ID.
                    DGV.Rows.Add(new object[] { xLst[i].xName, xLst[i].xID.ToString() });
                }
            }
            catch
            {
            }
        }


        public static void PopTV9(TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                // Parcel nodes are only loaded when a group is selected; clicking a parcel node
                // leaves the tree unchanged.
                if (TV.SelectedNode.Level == 0)
                {
                    string xID3 = TV.SelectedNode.Name.Substring(0, 3);
                    List<Parcel> xLst = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 3) == xID3);

                    // Children of every group are cleared first, so only the selected group shows
                    // its parcels.
                    foreach (TreeNode xT1 in TV.Nodes)
                    {
                        xT1.Nodes.Clear();
                    }

                    for (int i = 0; i < xLst.Count; i++)
                    {
                        TV.Nodes[xID3].Nodes.Add(xLst[i].xID.ToString(), xLst[i].xName);
                    }
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Removes every record with exactly this ID. A group's parcels are kept; xDelete3 removes
        /// them too.
        /// </summary>
        public static void xDelete(string xID, bool xSer = false)
        {
            try
            {
                mLst.RemoveAll(p => p.xID == xID);
                if (xSer)
                {
                    xBinSerialize();
                }
            }
            catch
            {
            }
        }

        public static void xDelGarbage()
        {
        }


        public static void xDelete3(TreeView TV, TextBox txtName)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                // Only groups can be deleted here, and only after the user confirms.
                if (TV.SelectedNode.Level > 0)
                {
                    return;
                }

                string xID3 = TV.SelectedNode.Name;

                if (mLst.FindIndex(p => p.xID == xID3) == -1)
                {
                    return;
                }

                if (MessageBox.Show("Are You Sure You Wish To Delete the Group. ", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }

                // Every record whose ID starts with the group ID is removed, so the group and all
                // its parcels go together.
                mLst.RemoveAll(p => p.xID.Substring(0, 3) == xID3);

                xBinSerialize();
                xPopTV3(TV);
            }
            catch
            {
            }
        }

        public static bool IDExists(string xID)
        {
            return mLst.Exists(p => p.xID == xID);
        }

        public static bool xIsNameExits(string xName)
        {
            return mLst.Exists(p => p.xName == xName);
        }

        public static void UpOrDown(TreeView TV, bool MoveUp)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }
                string xT1 = TV.SelectedNode.Name;

                List<Parcel> xLst = new List<Parcel>();
                // Only groups can be moved; a parcel node's nine-character name ends the method
                // here.
                if (xT1.Length != 3)
                {
                    return;
                }

                xLst = mLst.FindAll(p => p.xID.Length == 3);
                if (xLst.Count < 2)
                {
                    return;
                }

                // For a move down the sorted list is reversed, so in both directions the node
                // swaps with the entry just before it in the list.
                xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                if (!MoveUp)
                {
                    xLst.Reverse();
                }

                // A group already at the top (or at the bottom for a move down) stays where it is.
                if (xLst[0].xID == xT1)
                {
                    return;
                }

                // The two records swap sequence numbers. For example, with A=1000001, B=1000002,
                // C=1000003, moving B up gives B=1000001 and A=1000002, while moving B down swaps
                // B with C.
                for (int i = 1; i < xLst.Count; i++)
                {
                    if (xLst[i].xID == xT1)
                    {
                        long xVal = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                        xLst[i - 1].xSeqNo = xVal;
                    }
                }

                xBinSerialize();
                xPopTV3(TV);
                PTMFunctions.SelectNode(TV, xT1, true);
            }
            catch
            {
            }
        }


    }
}
