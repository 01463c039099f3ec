/*
 * Keeps a static in-memory list of units in two levels and saves the whole list to an XML file
 * after each change. Three-character IDs are groups, and six-character IDs are members whose first
 * three characters name their group. Click handlers read a TreeView and text boxes, call the add,
 * update or delete members, rebuild the tree with xPopTV and reselect the changed node. The list
 * can also be edited on a "Units" worksheet (xPopEdSpSh writes it and xSaveSpSh reads it back) or
 * replaced from a comma-separated file. Exceptions are swallowed everywhere except in
 * xReadFromFile.
 */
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
    // Rate-Analysis members moved from the 003 copy (003_DaldaDex/src/DaldaDex/Units.cs): the XML-file
    // based behaviour that 003's kept files and frmRAMain call, beside the database members of this class.
    public partial class Units
    {
        /// <summary>
        /// Built once when the type initializes, so a later change to BaseVar.FolderName does not
        /// move the file.
        /// </summary>
        private static string mFileName = BaseVar.FolderName + "Units.XML";
        internal static void xSerialize()
        {
            // A failed write is ignored, so the file can fall behind the in-memory list.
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
                // A null result becomes an empty list, and an empty list is seeded with defaults,
                // which xLoadDefault also saves.
                mLst = (List<Unit>)BaseFunctions.xXmlDeserialize(mLst, mFileName);
                if (mLst == null) mLst = new List<Unit>();
                if (mLst.Count == 0) xLoadDefault();
            }
            catch
            {

            }
        }
        public static void AddRange(List<Unit> xLst, bool xClear)
        {
            try
            {
                // With xClear false the items are appended, and no check is made for IDs that are
                // already present.
                if (xClear) mLst.Clear();
                mLst.AddRange(xLst);
                xSerialize();
            }
            catch
            {

            }
        }
        /// <summary>
        /// Returns the new group ID, or an empty string if any step throws.
        /// </summary>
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
                // An empty description takes the name, and the box is updated so the screen shows
                // the stored value.
                if (txtDesc.Text == "") txtDesc.Text = txtName.Text;
                string xID = xAdd3(txtName.Text, txtDesc.Text);
                xPopTV(TV);
                // xPopTV rebuilt the tree, so the new node is found again by its key, the new ID.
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
                // A level-0 node is a group. A level-1 node is a member, so the new unit goes into
                // that member's parent group. Any other level leaves xID empty.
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
                // The new member is selected under its group's node and the group is expanded.
                TV.SelectedNode = TV.Nodes[xID].Nodes[xNewID];
                TV.Nodes[xID].Expand();
            }
            catch
            {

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
                // ID length tells the level. For example, "101102" is found under root node "101",
                // while "101" is found at the root.
                if (xID.Length == 3)
                {
                    TV.SelectedNode = TV.Nodes[xID];
                }
                else if (xID.Length == 6)
                {
                    TV.SelectedNode = TV.Nodes[xID.Substring(0, 3)].Nodes[xID];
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
                // RemoveAll drops every entry with this ID, including duplicates.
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
                // Prefix match removes the group and all its members. For example, "101" removes
                // "101" and "101101" through "101104". The length guard keeps Substring from
                // throwing on short IDs.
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
                // Paired with EndUpdate in the finally block, which also runs on the early return
                // below.
                SpSh.BeginUpdate();
                // Commits a cell still being edited, so its typed value is read.
                SpSh.CloseCellEditor(CellEditorEnterValueMode.Default);
                Worksheet xWS = SpSh.Document.Worksheets["Units"];
                if (xWS == null) return;
                List<Unit> xLst = new List<Unit>();
                // Row 0 is the header. BottomRowIndex is zero-based, so the loop runs to it
                // inclusively.
                int xRows = xWS.GetUsedRange().BottomRowIndex;
                for (int xIdx = 1; xIdx <= xRows; xIdx++)
                {
                    //xID : Name : Description
                    Row xRH = xWS.Rows[xIdx];
                    string xID36 = xRH[0].DisplayText;
                    if (xID36.Length != 3 && xID36.Length != 6) continue;
                    // The row is marked red first and reset to black only once accepted, so every
                    // rejected row stays red on the sheet.
                    xRH.Font.Color = Color.Red;

                    string xName = xRH[1].DisplayText.Trim();
                    // The first row wins. Later rows with the same ID, or with an empty name or an
                    // exactly equal name, are skipped.
                    if (xLst.Exists(p => p.xID == xID36)) continue;
                    if (xName == "" || xLst.Exists(p => p.xName == xName)) continue;

                    if (xID36.Length == 3)
                    {
                        // The row index becomes the sequence number.
                        xLst.Add(new Unit(xID36, xName, xRH[2].DisplayText, xIdx));
                    }
                    else if (xID36.Length == 6)
                    {
                        // A member is kept only if its group appeared on an earlier row. For
                        // example, a row "101101" above row "101" is rejected.
                        if (!xLst.Exists(p => p.xID == xID36.Substring(0, 3))) continue;
                        xLst.Add(new Unit(xID36, xName, xRH[2].DisplayText, xIdx));
                    }
                    xRH.Font.Color = Color.Black;
                }
                // Replaces the whole list, so a sheet whose rows are all rejected leaves the list
                // empty.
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
        public static void xPopEdSpSh(SpreadsheetControl SpSh)
        {
            try
            {
                SpSh.BeginUpdate();
                DevExp.CheckWSExists(SpSh.Document,"Units");
                
                Worksheet xWS = SpSh.Document.Worksheets["Units"];
                SpSh.Document.Worksheets.ActiveWorksheet = xWS;
                // Old contents are cleared before rewriting, so rows from an earlier fill do not
                // linger below the new data.
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);
                // An empty list leaves the sheet blank with no header row.
                if (mLst.Count == 0) return;

                // Each group is written in ID order, followed by its own members in ID order. This
                // puts groups above their members, which is what xSaveSpSh requires. A member
                // whose group is absent is not written at all.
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
                // The ID column is hidden but still holds the IDs that xSaveSpSh reads from column
                // 0.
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
                // The list is cleared before reading, and nothing here writes the XML file.
                mLst.Clear();
                // Sequence numbers follow file order, starting at 100.
                int xSeqNo = 100;

                // The first line is skipped as a header.
                xRdr.ReadLine();
                while (true)

                {
                    xLine = xRdr.ReadLine();
                    if (xLine == null) break;
                    // This is a plain comma split with no quote handling. Lines with fewer than
                    // three fields are skipped, and extra fields are ignored.
                    string[] xText = xLine.Split(',');
                    if (xText.Count() > 2)
                    {
                        // Apostrophes in the first three fields become spaces.
                        xText[0] = xText[0].Replace("'", " ");
                        xText[1] = xText[1].Replace("'", " ");
                        xText[2] = xText[2].Replace("'", " ");
                        if (xText[0].Trim().Length == 3 || xText[0].Trim().Length == 6)
                        {
                            // The ID is compared trimmed, and the first occurrence is kept.
                            if (mLst.Exists(p => p.xID == xText[0].Trim())) continue;
                            // Names are compared trimmed and case-insensitively, unlike the sheet
                            // path. For example, "kg " after "Kg" is skipped. Name and description
                            // are stored as read, untrimmed.
                            if (mLst.Exists(p => p.xName.Trim().ToLower() == xText[1].Trim().ToLower())) continue;
                            mLst.Add(new Unit(xText[0].Trim(), xText[1], xText[2], xSeqNo++));
                        }
                    }
                }
                xRdr.Close();
                return true;
            }
            catch (Exception xEx)
            {
                // On failure the error is shown and false is returned, and the list keeps whatever
                // rows were read so far.
                MessageBox.Show(xEx.Message);
                return false;
            }
        }
        public static void xLoadDefault()
        {
            try
            {
                // Seeds only an empty list, so existing units are never overwritten.
                if (mLst.Count > 0) return;
                // Group sequence numbers equal their IDs, while member numbers restart at 101
                // within each group.
                mLst.Add(new Unit("100", "Misc", "Misc", 100));            
                mLst.Add(new Unit("101", "Length", "Length", 101));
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
                // The seeded defaults are saved at once, so the next xDeserialize finds them in
                // the file.
                xSerialize();
            }
            catch
            {

            }
        }
    }
}
