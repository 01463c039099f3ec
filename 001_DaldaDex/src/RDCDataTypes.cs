/*
 * Keeps a fixed catalog of data types in a static list and uses it to fill WinForms combo boxes
 * and to convert between type IDs and names. LoadDCDataTypes must run first, because the combo
 * filler and the lookups read the shared list and find it empty until then. Picking a type with an
 * ID from 105 to 108 or 201 lets xPopCmbSS fill a second combo through SSs.xPopCombo, and other
 * types disable that combo. Exceptions are swallowed and turned into empty results, false or no
 * change.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace DaldaDex
{
    public class RDCDataTypes
    {
        /// <summary>
        /// Shared by every method below, and replaced rather than added to on each LoadDCDataTypes
        /// call.
        /// </summary>
        static List<CQBClasses.RDCDataType> mLst = new List<CQBClasses.RDCDataType>();

        public static List<CQBClasses.RDCDataType> LoadDCDataTypes()
        {
            try
            {
                // Building a new list means a repeated load still gives nine entries, not
                // eighteen.
                mLst = new List<CQBClasses.RDCDataType>();

                mLst.Add(new CQBClasses.RDCDataType("101", 1, "Text"));
                mLst.Add(new CQBClasses.RDCDataType("102", 1, "Number"));
                mLst.Add(new CQBClasses.RDCDataType("103", 1, "Date"));
                mLst.Add(new CQBClasses.RDCDataType("104", 1, "CH"));
                mLst.Add(new CQBClasses.RDCDataType("105", 1, "ItemSS"));
                mLst.Add(new CQBClasses.RDCDataType("106", 1, "WFSS"));
                mLst.Add(new CQBClasses.RDCDataType("107", 1, "ResSS"));
                mLst.Add(new CQBClasses.RDCDataType("108", 1, "ProcSS"));
                mLst.Add(new CQBClasses.RDCDataType("201", 1, "STRSS"));

                return mLst;
            }
            catch
            {
                return new List<CQBClasses.RDCDataType>();
            }
        }

        public static List<string> GetTypesWithSS()
        {
            try
            {
                // These are the IDs that xPopCmbSS maps to a second list, but it does not read
                // this method, so the two must be kept in step by hand.
                return new List<string>() { "105", "106", "107", "108", "201" };
            }
            catch
            {
                return new List<string>();
            }
        }

        public static void xPopCmbDataType(ComboBox Cmb)
        {
            try
            {
                // Items are KeyValuePair values, so the combo shows the name while Key holds the
                // ID that xPopCmbSS casts back out.
                Cmb.DisplayMember = "Value";
                Cmb.ValueMember = "Key";
                Cmb.Items.Clear();

                for (int i = 0; i < mLst.Count; i++)
                {
                    Cmb.Items.Add(new KeyValuePair<string, string>(mLst[i].xID, mLst[i].xName));
                }
                if (Cmb.Items.Count > 0)
                    Cmb.SelectedIndex = 0;
            }
            catch
            {
            }
        }
        public static void xPopCmbSS(ComboBox CmbType, ComboBox CmbSS)
        {
            try
            {
                CmbSS.Items.Clear();
                // Re-enabled on every call so an earlier disable does not stick. For example,
                // picking 103 disables an empty CmbSS, and picking 105 then enables it and fills
                // it.
                CmbSS.Enabled = true;
                if (CmbType.SelectedItem == null)
                    return;
                // The cast expects items added by xPopCmbDataType. Any other item type throws, and
                // the exception is swallowed, leaving CmbSS empty and enabled.
                string ID = ((KeyValuePair<string, string>)CmbType.SelectedItem).Key;

                if (ID == "105")
                {
                    SSs.xPopCombo(CmbSS, "Item", true);
                }
                else if (ID == "106")
                {
                    SSs.xPopCombo(CmbSS, "WF", true);
                }
                else if (ID == "107")
                {
                    SSs.xPopCombo(CmbSS, "Resource", true);
                }
                else if (ID == "108")
                {
                    SSs.xPopCombo(CmbSS, "Processor", true);
                }
                else if (ID == "201")
                {
                    SSs.xPopCombo(CmbSS, "Structure", true);
                }
                else
                    CmbSS.Enabled = false;

                if (CmbSS.Items.Count > 0)
                    CmbSS.SelectedIndex = 0;
            }
            catch
            {
            }
        }
        public static string GetNameByID(string xID)
        {
            string xName = "";
            try
            {
                // Find gives the first match or null, so an unknown ID returns an empty string.
                CQBClasses.RDCDataType x = mLst.Find(p => p.xID == xID);
                if (x != null)
                    xName = x.xName;
                return xName;
            }
            catch
            {
                return "";
            }
        }
        public static bool GetNameByID(string xID, out string xName)
        {
            xName = "";
            try
            {
                CQBClasses.RDCDataType x = mLst.Find(p => p.xID == xID);
                if (x != null)
                    xName = x.xName;
                // Returns true even when nothing matched, so callers must test xName for empty to
                // detect a miss.
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool GetIDByName(string xName, out string xID)
        {
            xID = "";
            try
            {
                // The match is exact and case-sensitive, so "text" does not find "Text".
                CQBClasses.RDCDataType x = mLst.Find(p => p.xName == xName);
                if (x != null)
                    xID = x.xID;
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
