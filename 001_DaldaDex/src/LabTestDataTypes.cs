/*
 * Keeps a static table of lab test data types, each with a three-digit string ID and a display
 * name, and binds it to WinForms combo boxes. LoadDataTypes must run first, because it builds the
 * shared list that the combo filler and the lookups read; until then they all see an empty list.
 * Types 105 to 108 and 201 need a second selection, which xPopCmbSS fills from SSs according to
 * the chosen type.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CQBClasses;

namespace DaldaDex
{
    public class LabTestDataTypes
    {
        private static List<RDCDataType> mLst = new();

        /// <summary>
        /// Rebuilds the shared list on every call and returns that same list object. A caller who
        /// changes the returned list therefore changes what the lookups and combo boxes see.
        /// </summary>
        public static List<RDCDataType> LoadDataTypes()
        {
            try
            {
                mLst = new List<RDCDataType>();
                mLst.Add(new RDCDataType("101", 1, "Text"));
                mLst.Add(new RDCDataType("102", 1, "Number"));
                mLst.Add(new RDCDataType("103", 1, "Date"));
                mLst.Add(new RDCDataType("104", 1, "CH"));
                mLst.Add(new RDCDataType("105", 1, "ItemSS"));
                mLst.Add(new RDCDataType("106", 1, "WFSS"));
                mLst.Add(new RDCDataType("107", 1, "ResSS"));
                mLst.Add(new RDCDataType("108", 1, "ProcSS"));
                mLst.Add(new RDCDataType("201", 1, "STRSS"));

                return mLst;
            }
            catch
            { return new List<RDCDataType>(); }
        }

        public static List<string> GetTypesWithSS()
        {
            try
            {

                // These are the same IDs that get a second combo in xPopCmbSS. When a type is
                // added, update both places together.
                return new List<string>(){"105","106","107","108","201"};
            }
            catch
            { return new List<string>(); }
        }

        public static void xPopCmbDataType(ComboBox Cmb)
        {
            try
            {
                // Each item is a KeyValuePair of ID and name. DisplayMember "Value" shows the
                // name, while xPopCmbSS casts SelectedItem back to the pair to read the ID.
                Cmb.DisplayMember = "Value";
                Cmb.ValueMember = "Key";
                Cmb.Items.Clear();

                for (int i = 0; i < mLst.Count; i++) { Cmb.Items.Add(new KeyValuePair<string, string>(mLst[i].xID, mLst[i].xName)); }

                if (Cmb.Items.Count > 0) { Cmb.SelectedIndex = 0; }
            }
            catch { }
        }

        public static void xPopCmbSS(ComboBox CmbType, ComboBox CmbSS)
        {
            try
            {
                // The second box is always cleared and re-enabled first, then disabled again for
                // types without a sub-list. For example, selecting 102 leaves it empty and
                // disabled.
                CmbSS.Items.Clear(); CmbSS.Enabled = true;
                if (CmbType.SelectedItem== null) { return; }
                var xDataTypeID = ((KeyValuePair<string, string>)CmbType.SelectedItem).Key;
                if (xDataTypeID == "105") { SSs.xPopCombo(CmbSS, "Item", true); }
                else if (xDataTypeID == "106") { SSs.xPopCombo(CmbSS, "WF", true); }
                else if (xDataTypeID == "107") { SSs.xPopCombo(CmbSS, "Resource", true); }
                else if (xDataTypeID == "108") { SSs.xPopCombo(CmbSS, "Processor", true); }
                else if (xDataTypeID == "201") { SSs.xPopCombo(CmbSS, "Structure", true); }
                else { CmbSS.Enabled = false; }

                if (CmbSS.Items.Count > 0) { CmbSS.SelectedIndex = 0; }
            }
            catch { }
        }

        /// <summary>
        /// Returns an empty string when no type has this ID.
        /// </summary>
        public static string GetNameByID(string xID)
        {
            string xName = "";
            try
            {
                var xOut = mLst.Find(p => p.xID == xID);
                if (xOut != null) { xName = xOut.xName; }
                return xName;
            }
            catch { return ""; }
        }

        /// <summary>
        /// The return value only shows that the lookup ran without an exception. An unknown ID
        /// still returns true with xName empty, so callers must test xName.
        /// </summary>
        public static bool GetNameByID(string xID,out string xName)
        {
            xName = "";
            try
            {
                var xOut = mLst.Find(p => p.xID == xID);
                if (xOut != null) { xName = xOut.xName; }
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// If several types share a name, Find returns the first one in list order. An unknown name
        /// returns true with xID empty.
        /// </summary>
        public static bool GetIDByName(string xName,out string xID)
        {
            xID = "";
            try
            {
                var xOut = mLst.Find(p => p.xName == xName);
                if (xOut != null) { xID = xOut.xID; }
                return true;
            }
            catch { return false; }
        }


    }
}
