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

        private static string mFileName = BaseVar.FolderName + "Units.XML";
        private static List<Unit> mLst = new List<Unit>();

        /// <summary>
        /// Errors while saving are swallowed, so a failed write does not tell the user.
        /// </summary>
        internal static void xSerialize()
        {
            try
            {
                BaseFunctions.xXmlSerialize(mLst, mFileName);
            }
            catch
            {

            }
        }
        public static void xDeserialize()
        {
            try
            {
                // The current list is passed in, and on failure the catch keeps it, so a bad file
                // leaves the list unchanged and does not load the defaults.
                mLst = (List<Unit>)BaseFunctions.xXmlDeserialize(mLst, mFileName);
                if (mLst == null) mLst = new List<Unit>();
                // The default set is loaded only when the file gives no units at all; a partly
                // filled file is kept as it is.
                if (mLst.Count == 0) xLoadDefault();
            }
            catch
            {

            }
        }

        private static string xGetNewID3()
        {
            try
            {
                // The highest three-character ID is parsed as a number and incremented, so with
                // 100, 101 and 131 present the next group is 132.
                List<Unit> xLst = mLst.FindAll(p => p.xID.Length == 3).OrderByDescending(p => Convert.ToInt32(p.xID)).ToList();
                // A missing group returns "101" even when 101 is absent but other groups exist;
                // that only happens on an empty set of groups.
                if (xLst.Count == 0) return "101";
                return Convert.ToString(Convert.ToInt32(xLst[0].xID) + 1);
            }
            catch
            {
                return "";
            }
        }

        public static string xGetNewID6(string xID3)
        {
            try
            {
                // Sorting here is by string, which matches numeric order only because every ID it
                // compares has the same length of six.
                List<Unit> xLst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).OrderByDescending(p => p.xID).ToList();
                // The first member of group 102 gets 102101, and the next one after 102103 is
                // 102104.
                if (xLst.Count == 0) return xID3 + "101";
                // The whole six-character ID is incremented, so a member ending in 999 would
                // produce an ID starting with the next group's prefix.
                return Convert.ToString(Convert.ToInt32(xLst[0].xID) + 1);
            }
            catch
            {
                return "";
            }
        }

        private static int xGetNewSeqNo()
        {
            try
            {
                if (mLst.Count == 0) return 1;
                // The sequence number is one past the largest in the whole list, groups and
                // members together, not per group.
                List<Unit> xLst = mLst.OrderByDescending(p => p.xSeqNo).ToList();
                if (xLst.Count == 0) return 1;
                return (xLst[0].xSeqNo + 1);
            }
            catch
            {
                // On failure the sequence number becomes 0, which sorts the new unit before every
                // other unit in xGetList.
                return 0;
            }
        }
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

        public static Unit xGetByID(string xID)
        {
            try
            {
                Unit xUnit = mLst.Find(p => p.xID == xID);
                // A missing ID returns a blank Unit rather than null, so callers such as xPopInRev
                // never see null from here.
                if (xUnit == null) return new Unit();
                return xUnit;
            }
            catch
            {
                return new Unit();
            }
        }
        public static bool xGetByID(string xID, out Unit xUnit)
        {
            xUnit = new Unit();
            try
            {
                // Find returns null when nothing matches, so xUnit is null, not the blank Unit,
                // whenever this returns false from here.
                xUnit = mLst.Find(p => p.xID == xID);
                if (xUnit == null) return false;
                return true;
            }
            catch
            {
                return false;
            }
        }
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
        public static string xGetIDFromName(string xName)
        {
            try
            {
                // "-" is the value returned for "not found", so a unit whose name or ID is "-"
                // cannot be told apart from a miss.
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
        /// Unlike the string overload, this has no try block, so a null name in the list or in the
        /// argument throws to the caller.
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
        public static void AddRange(List<Unit> xLst, bool xClear)
        {
            try
            {
                if (xClear) mLst.Clear();
                mLst.AddRange(xLst);
                xSerialize();
            }
            catch
            {

            }
        }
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

        public static string xAdd3(string xName, string xDescription)
        {
            try
            {
                string xID = xGetNewID3();
                int xSeqNo = xGetNewSeqNo();
                mLst.Add(new Unit(xID, xName, xDescription, xSeqNo));
                xSerialize();
                return xID;
            }
            catch
            {
                return "";
            }
        }
        public static void xAddClick3(TreeView TV ,TextBox txtName, TextBox txtDesc)
        {
            try
            {
                if (!xValidationAdd(txtName.Text)) return;
                // An empty description takes the unit name, and the text box is updated too so the
                // form shows what was stored.
                if (txtDesc.Text == "") txtDesc.Text = txtName.Text;
                string xID = xAdd3(txtName.Text, txtDesc.Text);
                xPopTV(TV);
                // The new group must already be in the tree, so xPopTV has to run before this
                // selection.
                TV.SelectedNode = TV.Nodes[xID];
            }
            catch
            {

            }

        }

        public static string xAdd6(string xID3, string xName, string xDescription)
        {
            try
            {
                string xID = xGetNewID6(xID3);
                int xSeqNo = xGetNewSeqNo();
                mLst.Add(new Unit(xID, xName, xDescription, xSeqNo));
                xSerialize();
                return xID;
            }
            catch
            {
                return "";
            }
        }
        public static void xAddClick6(TreeView TV, TextBox txtName, TextBox txtDesc)
        {
            try
            {
                if (TV.SelectedNode == null) return;                
                if (!xValidationAdd(txtName.Text.Trim())) return;
                string xID = "";
                // Adding with a member selected puts the new unit in that member's group; a deeper
                // level would leave xID empty and the node lookup would throw.
                if (TV.SelectedNode.Level == 0)
                {
                    xID = TV.SelectedNode.Name;
                }
                else if (TV.SelectedNode.Level == 1)
                {
                    xID = TV.SelectedNode.Parent.Name;
                }

                if (txtDesc.Text == "") txtDesc.Text = txtName.Text;
                string xNewID = xAdd6(xID, txtName.Text.Trim(), txtDesc.Text);
                xPopTV(TV);
                // Nodes are found by key, which relies on xPopTV naming every node with its unit
                // ID.
                TV.SelectedNode = TV.Nodes[xID].Nodes[xNewID];
                TV.Nodes[xID].Expand();
            }
            catch
            {

            }
        }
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
                // The selected unit is left out of the check, so renaming a unit to its own name
                // with different case is allowed.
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
        public static void xUpdate(string xID, string xName, string xDescription)
        {
            try
            {
                Unit xUnit = mLst.Find(p => p.xID == xID);
                if (xUnit == null) return;
                xUnit.xName = xName;
                xUnit.xDescription = xDescription;
                xSerialize();
            }
            catch
            {

            }
        }
        public static void xUpdateClick(TreeView TV, TextBox txtName, TextBox txtDesc)
        {
            try
            {
                if (!xValidationUpdate(TV, txtName.Text)) return;
                string xID = TV.SelectedNode.Name;
                if (txtDesc.Text == "") txtDesc.Text = txtName.Text;
                xUpdate(xID, txtName.Text, txtDesc.Text);
                xPopTV(TV);
                if (xID.Length == 3)
                {
                    TV.SelectedNode = TV.Nodes[xID];
                }
                else if (xID.Length == 6)
                {
                    TV.SelectedNode = TV.Nodes[xID.Substring(0, 3)].Nodes[xID];
                    // A six-character ID always belongs to a three-character parent node, which is
                    // opened so the selection is visible.
                    TV.Nodes[xID.Substring(0, 3)].Expand();
                }
            }
            catch
            {

            }
        }
        public static void xDeleteMember(string xID)
        {
            try
            {
                mLst.RemoveAll(p => p.xID == xID);
                xSerialize();
            }
            catch
            {

            }

        }
        public static void xDeleteGrp(string xID)
        {
            try
            {
                // This removes the group and every member whose ID starts with the same three
                // characters.
                mLst.RemoveAll(p => p.xID.Length >= 3 && p.xID.Substring(0, 3) == xID);
                xSerialize();
            }
            catch
            {

            }
        }

        public static void xDeleteClick(TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null) return;
                string xID = TV.SelectedNode.Name;
                if (xID.Length == 3)
                {
                    xDeleteGrp(xID);
                    xPopTV(TV);
                }
                else if (xID.Length == 6)
                {
                    xDeleteMember(xID);
                    xPopTV(TV);
                    TV.Nodes[xID.Substring(0, 3)].Expand();
                }
                // Both delete paths already serialize, so this writes the list a second time.
                xSerialize();
            }
            catch
            {

            }
        }
        public static void xSaveSpSh(SpreadsheetControl SpSh)
        {
            try
            {
                SpSh.BeginUpdate();
                SpSh.CloseCellEditor(CellEditorEnterValueMode.Default);
                Worksheet xWS = SpSh.Document.Worksheets["Units"];
                if (xWS == null) return;
                List<Unit> xLst = new List<Unit>();
                // BottomRowIndex is zero-based and row 0 holds the header, so rows 1 to
                // BottomRowIndex are the data rows.
                int xRows = xWS.GetUsedRange().BottomRowIndex;
                for (int xIdx = 1; xIdx <= xRows; xIdx++)
                {
                    //xID : Name : Description
                    Row xRH = xWS.Rows[xIdx];
                    string xID36 = xRH[0].DisplayText;
                    // A row whose ID is neither 3 nor 6 characters long is skipped and keeps its
                    // old font colour, since the red marking comes after this check.
                    if (xID36.Length != 3 && xID36.Length != 6) continue;
                    xRH.Font.Color = Color.Red;

                    string xName = xRH[1].DisplayText.Trim();
                    if (xLst.Exists(p => p.xID == xID36)) continue;
                    // This name check is case-sensitive, unlike the checks in xValidationAdd and
                    // xReadFromFile, so "Kg" and "KG" can both survive a spreadsheet save.
                    if (xName == "" || xLst.Exists(p => p.xName == xName)) continue;

                    if (xID36.Length == 3)
                    {
                        // The row index becomes the sequence number, so the saved order follows
                        // the sheet order rather than the old xSeqNo values.
                        xLst.Add(new Unit(xID36, xName, xRH[2].DisplayText, xIdx));
                    }
                    else if (xID36.Length == 6)
                    {
                        // A six-character ID is kept only when its three-character group appeared
                        // on an earlier row, so a member listed above its group is dropped.
                        if (!xLst.Exists(p => p.xID == xID36.Substring(0, 3))) continue;
                        xLst.Add(new Unit(xID36, xName, xRH[2].DisplayText, xIdx));
                    }
                    // Only rows that pass every check reach here and turn black, so any row left
                    // red was skipped on save.
                    xRH.Font.Color = Color.Black;
                }
                // The list is replaced outright, so any unit not written back to the sheet is lost
                // once this is serialized.
                mLst = xLst;
                xSerialize();

            }
            catch
            {

            }
            finally
            {
                SpSh.EndUpdate();
            }
        }
        public static void xPopInRev(TreeView TV, TextBox txtName, TextBox txtDescription)
        {
            try
            {
                txtName.Text = "";
                txtDescription.Text = "";
                if (TV.SelectedNode == null) return;
                string xID = TV.SelectedNode.Name;
                Unit xUnit = xGetByID(xID);
                if (xUnit == null) return;
                txtName.Text = xUnit.xName;
                txtDescription.Text = xUnit.xDescription;

            }
            catch
            {

            }
        }
        public static void xPopTV(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                if (mLst.Count == 0) return;
                // Groups and members are ordered by ID, not xSeqNo, so the tree order can differ
                // from xGetList.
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
        public static void xPopEdSpSh(SpreadsheetControl SpSh)
        {
            try
            {
                SpSh.BeginUpdate();
                // The sheet is created if it is missing, so the lookup below finds it.
                DevExp.CheckWSExists(SpSh.Document,"Units");
                
                Worksheet xWS = SpSh.Document.Worksheets["Units"];
                SpSh.Document.Worksheets.ActiveWorksheet = xWS;
                // The old contents are cleared first so rows from a longer list do not remain
                // below the new data.
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);
                // When the list is empty the sheet has no header row at all; the finally block
                // still ends the update.
                if (mLst.Count == 0) return;

                List<Unit> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xID).ToList();
                int xRow = 0;
                Row xRH = xWS.Rows[xRow];
                xRH.Font.Bold = true;
                xRH[0].Value = "xID";
                xRH[1].Value = "Name";
                xRH[2].Value = "Description";
                for (int i = 0; i < xLst3.Count; i++)
                {
                    xRow++;
                    xRH = xWS.Rows[xRow];
                    xRH[0].Value = xLst3[i].xID;
                    xRH[1].Value = xLst3[i].xName;
                    xRH[2].Value = xLst3[i].xDescription;

                    List<Unit> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xID).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        xRow++;
                        xRH = xWS.Rows[xRow];
                        xRH[0].Value = xLst6[j].xID;
                        xRH[1].Value = xLst6[j].xName;
                        xRH[2].Value = xLst6[j].xDescription;
                    }
                }
                // The ID column is hidden but read back by xSaveSpSh, so a row with no ID there is
                // dropped on save.
                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Width = 500;
                xWS.Columns[2].Width = 1000;
            }
            catch
            {

            }
            finally
            {
                SpSh.EndUpdate();
            }
        }
        public static bool xReadFromFile(string xFileName)
        {
            try
            {
                //xID : Name : Description

                StreamReader xRdr = new StreamReader(xFileName);
                string xLine = "";
                // The list is cleared before the file is read, so if reading fails partway the
                // list holds only the rows read so far and is not written to disk here.
                mLst.Clear();
                int xSeqNo = 100;

                // The first line is the header written by xWriteToFile and is skipped.
                xRdr.ReadLine();
                while (true)

                {
                    xLine = xRdr.ReadLine();
                    if (xLine == null) break;
                    // Fields are split on every comma, so a name or description that contains a
                    // comma moves the later text into the next field.
                    string[] xText = xLine.Split(',');
                    if (xText.Count() > 2)
                    {
                        // Single quotes are turned into spaces in all three fields.
                        xText[0] = xText[0].Replace("'", " ");
                        xText[1] = xText[1].Replace("'", " ");
                        xText[2] = xText[2].Replace("'", " ");
                        if (xText[0].Trim().Length == 3 || xText[0].Trim().Length == 6)
                        {
                            if (mLst.Exists(p => p.xID == xText[0].Trim())) continue;
                            // Names are compared trimmed and case-insensitive, so the first of two
                            // rows named "kg" and "KG " wins.
                            if (mLst.Exists(p => p.xName.Trim().ToLower() == xText[1].Trim().ToLower())) continue;
                            // Imported units are numbered from 100 upward in file order; only the
                            // ID is trimmed, while name and description keep their spaces.
                            mLst.Add(new Unit(xText[0].Trim(), xText[1], xText[2], xSeqNo++));
                        }
                    }
                }
                xRdr.Close();
                return true;
            }
            catch (Exception xEx)
            {
                MessageBox.Show(xEx.Message);
                return false;
            }
        }
        public static bool xWriteToFile(bool xOpen)
        {
            try
            {
                //xID : Unit : Description
                string xFileName = BaseVar.Path.DataFile + "202_Units-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                List<Unit> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xID).ToList();

                if (File.Exists(xFileName)) File.Delete(xFileName);

                StringBuilder sb = new StringBuilder();
                string xHeader = "xID,Unit,Description";
                sb.AppendLine(xHeader);
                if (xLst3.Count > 0)
                {
                    for (int i = 0; i < xLst3.Count; i++)
                    {
                        // Values are written without quoting, so a comma inside a name or
                        // description makes an extra column when read back.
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

                StreamWriter xWtr = new StreamWriter(xFileName);
                xWtr.Write(sb);
                xWtr.Close();
                if (xOpen) Process.Start(xFileName);
                return true;

            }
            catch
            {
                return false;
            }
        }

        public static bool xIsUnitNameExits(string xName)
        {
            return mLst.Exists(p => p.xName.ToLower() == xName.ToLower());
        }
        public static bool IDExists(string xID)
        {
            return mLst.Exists(p => p.xID == xID);
        }        

        public static void xLoadDefault()
        {
            try
            {
                // Defaults are added only to an empty list and never mixed with existing units.
                if (mLst.Count > 0) return;
                // Group 100 has no members, and 101 to 131 are not consecutive, so xGetNewID3
                // continues from 132.
                mLst.Add(new Unit("100", "Misc", "Misc", 100));            
                mLst.Add(new Unit("101", "Length", "Length", 101));
                // Member sequence numbers restart at 101 in each group, so they overlap with group
                // numbers; xGetList orders by these values, so groups and members are interleaved.
                mLst.Add(new Unit("101101", "M", "M", 101));
                mLst.Add(new Unit("101102", "RMT", "Running Meter", 102));
                mLst.Add(new Unit("101103", "KM", "KiloMeter", 103));
                mLst.Add(new Unit("101104", "CM HT", "CM HT", 104));
                mLst.Add(new Unit("102", "Area", "Area", 102));
                mLst.Add(new Unit("102101", "SQM", "Square Meter", 101));
                mLst.Add(new Unit("102102", "M2", "M2", 102));
                mLst.Add(new Unit("102103", "HECT", "Hector", 103));
                mLst.Add(new Unit("103", "Volume", "Volume", 103));
                mLst.Add(new Unit("103101", "L", "Litre", 101));
                mLst.Add(new Unit("103102", "KL", "Kilo Litre", 102));
                mLst.Add(new Unit("103103", "M3", "M3", 103));
                mLst.Add(new Unit("103104", "CUM", "Cubic Meter", 104));
                mLst.Add(new Unit("103105", "CUC", "Cubic CM", 105));
                mLst.Add(new Unit("111", "Time", "Time", 111));
                mLst.Add(new Unit("111101", "Day", "Day", 101));
                mLst.Add(new Unit("111102", "Week", "Week", 102));
                mLst.Add(new Unit("111103", "Month", "Month", 103));
                mLst.Add(new Unit("111104", "Year", "Year", 104));
                mLst.Add(new Unit("111105", "Hrs", "Hours", 105));
                mLst.Add(new Unit("121", "Weight", "Weight", 121));
                mLst.Add(new Unit("121101", "Kg", "Kilo Gram", 101));
                mLst.Add(new Unit("121102", "MT", "Metric Tonne", 102));
                mLst.Add(new Unit("122", "MassHaul", "MassHaul", 122));
                mLst.Add(new Unit("122101", "MT.KM", "MTone KM", 101));
                mLst.Add(new Unit("122102", "M3-KM", "M3-KM", 102));
                mLst.Add(new Unit("131", "Count", "Count", 131));
                mLst.Add(new Unit("131101", "Nos", "Numbers", 101));
                mLst.Add(new Unit("131102", "Each", "Each", 102));
                mLst.Add(new Unit("131103", "1000 Nos", "1000 Numbers", 103));
                mLst.Add(new Unit("131104", "LS", "Lumpsum", 104));
                mLst.Add(new Unit("131105", "Job", "Job", 105));
                mLst.Add(new Unit("131106", "Qty", "Qty", 106));
                xSerialize();
            }
            catch
            {

            }
        }
    }
}
