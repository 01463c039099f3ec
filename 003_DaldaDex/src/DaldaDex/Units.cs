/*
 * Keeps every unit in one static in-memory list that all the methods share, arranged in two
 * levels: units with 3-character IDs are parents, and units with 6-character IDs are children of
 * the parent whose ID matches their first three characters. On top of that list the class
 * generates new IDs and sequence numbers, looks units up by ID or name, and validates names for
 * add and update, reporting problems in message boxes. It also fills a TreeView with the two-level
 * hierarchy and exports the same hierarchy to a timestamped CSV file. The tree nodes are keyed by
 * unit ID, and the update validation and the form-filling method read that ID back from the
 * selected node.
 */
using CQLibrary;
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraSpreadsheet;
using CQBClasses;
using System.Drawing;

namespace DaldaDex
{
    public class Units
    {

        /// <summary>
        /// Holds every unit, parents and children together; the level of a unit is decided only by
        /// the length of its xID.
        /// </summary>
        private static List<Unit> mLst = new List<Unit>();


        /// <summary>
        /// Takes the highest numeric 3-character ID and adds one, so IDs 101 and 102 give "103",
        /// and an empty level gives "101". If any 3-character ID is not numeric, Convert throws,
        /// and the method returns "" instead of an ID.
        /// </summary>
        private static string xGetNewID3()
        {
            try
            {
                List<Unit> xLst = mLst.FindAll(p => p.xID.Length == 3).OrderByDescending(p => Convert.ToInt32(p.xID)).ToList();
                if (xLst.Count == 0) return "101";
                return Convert.ToString(Convert.ToInt32(xLst[0].xID) + 1);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Sorts the children of xID3 as strings, which matches numeric order for equal-length
        /// digit strings. For xID3 "102" with children 102101 and 102105 it returns "102106"; with
        /// no children it returns "102101".
        /// </summary>
        public static string xGetNewID6(string xID3)
        {
            try
            {
                List<Unit> xLst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).OrderByDescending(p => p.xID).ToList();
                if (xLst.Count == 0) return xID3 + "101";
                return Convert.ToString(Convert.ToInt32(xLst[0].xID) + 1);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Returns one more than the highest xSeqNo, or 1 when the list is empty, so new units sort
        /// last in xGetList; 0 is returned only if an exception is caught.
        /// </summary>
        private static int xGetNewSeqNo()
        {
            try
            {
                if (mLst.Count == 0) return 1;
                List<Unit> xLst = mLst.OrderByDescending(p => p.xSeqNo).ToList();
                if (xLst.Count == 0) return 1;
                return (xLst[0].xSeqNo + 1);
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Returns a new list ordered by xSeqNo, so callers can change the result without touching
        /// mLst.
        /// </summary>
        public static List<Unit> xGetList()
        {
            try
            {
                return mLst.OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<Unit>();
            }
        }
        /// <summary>
        /// Only top-level units, in sequence order rather than ID order.
        /// </summary>
        public static List<Unit> xGetList3()
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<Unit>();
            }
        }

        /// <summary>
        /// Returns a blank Unit instead of null when no ID matches, so callers can read its fields
        /// without a null check.
        /// </summary>
        public static Unit xGetByID(string xID)
        {
            try
            {
                Unit xUnit = mLst.Find(p => p.xID == xID);
                if (xUnit == null) return new Unit();
                return xUnit;
            }
            catch
            {
                return new Unit();
            }
        }
        /// <summary>
        /// Although xUnit starts as a new Unit, it is overwritten by what Find returns, so it is
        /// null whenever the result is false.
        /// </summary>
        public static bool xGetByID(string xID, out Unit xUnit)
        {
            xUnit = new Unit();
            try
            {
                xUnit = mLst.Find(p => p.xID == xID);
                if (xUnit == null) return false;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Name match here is exact and case-sensitive, unlike xGetIDFromName.
        /// </summary>
        public static bool xGetByName(string xName, out Unit xUnit)
        {
            xUnit = new Unit();
            try
            {
                xUnit = mLst.Find(p => p.xName == xName);
                if (xUnit == null) return false;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Matches names without regard to case and uses "-" as the not-found result, both for an
        /// empty list and for no match.
        /// </summary>
        public static string xGetIDFromName(string xName)
        {
            try
            {
                if (mLst.Count == 0) return "-";
                Unit xUnit = mLst.Find(p => p.xName.ToLower() == xName.ToLower());
                if (xUnit == null) return "-";
                return xUnit.xID;
            }
            catch
            {
                return "-";
            }
        }
        /// <summary>
        /// Has no try block, so a null xName, or a unit whose name is null, throws to the caller
        /// instead of returning false.
        /// </summary>
        public static bool xGetIDFromName(string xName, out string xID)
        {
            xID = "-";
            if (mLst.Count == 0) return false;
            Unit xUnit = mLst.Find(p => p.xName.ToLower() == xName.ToLower());
            if (xUnit == null) return false;
            xID = xUnit.xID;
            return true;
        }
        /// <summary>
        /// Exact ID match; "-" is returned both when the list is empty and when no unit has this
        /// ID.
        /// </summary>
        public static string xGetNameFromID(string xID)
        {

            if (mLst.Count == 0) return "-";
            Unit xUnit = mLst.Find(p => p.xID == xID);
            if (xUnit == null) return "-";
            return xUnit.xName;
        }
        public static bool xGetNameFromID(string xID, out string xName)
        {
            xName = "-";
            if (mLst.Count == 0) return false;
            Unit xUnit = mLst.Find(p => p.xID == xID);
            if (xUnit == null) return false;
            xName = xUnit.xName;
            return true;
        }
        /// <summary>
        /// Checks a trimmed copy of the name against the stored names without regard to case, so
        /// "Kg " clashes with "kg". It returns true only when no error box was shown.
        /// </summary>
        public static bool xValidationAdd(string xName)
        {
            try
            {
                xName = xName.Trim();
                if (xName == "")
                {
                    MessageBox.Show("Invalid Unit Name", "-", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                Unit xUnit = mLst.Find(p => p.xName.ToLower() == xName.ToLower());
                if (xUnit != null)
                {
                    MessageBox.Show("Unit Name is already exists", "-", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// The selected node's Name holds the unit ID, as set in xPopTV.
        /// </summary>
        private static bool xValidationUpdate(TreeView TV, string xName)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    MessageBox.Show("Please select Unit Name", "-", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                xName = xName.Trim();
                if (xName == "")
                {
                    MessageBox.Show("Invalid Name", "-", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // Leaves out the unit being edited, so saving a unit under its own name, even with
                // a change of case, is not treated as a duplicate.
                if (mLst.Exists(p => p.xID != TV.SelectedNode.Name && p.xName.ToLower() == xName.Trim().ToLower()))
                {
                    MessageBox.Show("Duplicate Name");
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The boxes are cleared first, so a missing selection leaves them empty rather than
        /// showing the previous unit.
        /// </summary>
        public static void xPopInRev(TreeView TV, TextBox txtName, TextBox txtDescription)
        {
            try
            {
                txtName.Text = "";
                txtDescription.Text = "";
                if (TV.SelectedNode == null) return;
                string xID = TV.SelectedNode.Name;
                // xGetByID never returns null; an unknown ID fills the boxes from a new Unit.
                Unit xUnit = xGetByID(xID);
                if (xUnit == null) return;
                txtName.Text = xUnit.xName;
                txtDescription.Text = xUnit.xDescription;

            }
            catch
            {

            }
        }
        /// <summary>
        /// Each node is added with the unit ID as its key and the name as its text, and both levels
        /// are sorted by ID rather than by xSeqNo. A 6-character unit whose prefix matches no
        /// 3-character unit gets no node.
        /// </summary>
        public static void xPopTV(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                if (mLst.Count == 0) return;
                List<Unit> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xID).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    TreeNode xTN = TV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);
                    List<Unit> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xID).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        TreeNode xTN1 = xTN.Nodes.Add(xLst6[j].xID, xLst6[j].xName);
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Writes each parent row followed at once by its child rows, using the same ordering and
        /// the same orphan rule as xPopTV. Returns false on any exception, including a failure to
        /// create or write the file.
        /// </summary>
        public static bool xWriteToFile(bool xOpen)
        {
            try
            {
                //xID : Unit : Description
                string xFileName = BaseVar.Path.DataFile + "202_Units-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                List<Unit> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xID).ToList();

                // The timestamp changes every second, so an existing file of this name can only
                // come from an earlier export in the same second.
                if (File.Exists(xFileName)) File.Delete(xFileName);

                StringBuilder sb = new StringBuilder();
                string xHeader = "xID,Unit,Description";
                sb.AppendLine(xHeader);
                if (xLst3.Count > 0)
                {
                    for (int i = 0; i < xLst3.Count; i++)
                    {
                        xHeader = xLst3[i].xID + "," + xLst3[i].xName + "," + xLst3[i].xDescription ;
                        sb.AppendLine(xHeader);

                        List<Unit> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xID).ToList();
                        for (int j = 0; j < xLst6.Count; j++)
                        {
                            xHeader = xLst6[j].xID + "," + xLst6[j].xName + "," + xLst6[j].xDescription;
                            sb.AppendLine(xHeader);
                        }
                    }
                }

                // The whole text is built in memory first, so the file is written in a single call
                // and closed before it is opened.
                StreamWriter xWtr = new StreamWriter(xFileName);
                xWtr.Write(sb);
                xWtr.Close();
                // Process.Start with a file path opens the CSV in whatever program the system
                // associates with .csv files.
                if (xOpen) Process.Start(xFileName);
                return true;

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Case-insensitive comparison like xValidationAdd, but the name is not trimmed here.
        /// </summary>
        public static bool xIsUnitNameExits(string xName)
        {
            return mLst.Exists(p => p.xName.ToLower() == xName.ToLower());
        }
        /// <summary>
        /// Case-sensitive, exact ID comparison.
        /// </summary>
        public static bool IDExists(string xID)
        {
            return mLst.Exists(p => p.xID == xID);
        }        

    }
}
