/*
 * Holds a fixed table of ID-to-name pairs for quantity sources, filled once by the static
 * constructor, and feeds it to lookups and WinForms controls. The Transportation flag decides
 * whether the "2" entries join the "1" entries; popCmb and popTV take their items from GetList,
 * while Exists, GetID and GetName search the whole table.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DaldaDex
{
    public static class RTQtySources
    {
        /// <summary>
        /// GetList returns this same instance when Transportation is true, so edits to that result
        /// change the table for every caller.
        /// </summary>
        private static List<KeyValuePair<string, string>> mLst = new List<KeyValuePair<string, string>>();

        static RTQtySources()
        {
            mLst.Add(new KeyValuePair<string, string>("101", "Quantity"));
            mLst.Add(new KeyValuePair<string, string>("102", "OD-From-To"));
            mLst.Add(new KeyValuePair<string, string>("103", "Time-From-To"));
            mLst.Add(new KeyValuePair<string, string>("104", "Trips"));

            mLst.Add(new KeyValuePair<string, string>("201", "MH"));
            mLst.Add(new KeyValuePair<string, string>("202", "Dist"));
        }

        public static List<KeyValuePair<string, string>> GetList(bool Transportation) 
        {
            try
            {
                // FindAll builds a new list, so with the flag false only 101 to 104 come back.
                if (Transportation == true)
                    return mLst;
                else
                    return mLst.FindAll(p => p.Key.StartsWith("1"));
            }
            catch { return new List<KeyValuePair<string, string>>(); }
        }

        public static void popCmb(ComboBox cmb, bool Transportation = false)
        {
            try
            {
                // Each item is a whole pair: the combo shows its Value and reports its Key, e.g.
                // "Trips" shown for "104".
                cmb.DisplayMember = "Value";
                cmb.ValueMember = "Key";
                cmb.Items.Clear();

                var Lst = GetList(Transportation);

                for (int i = 0; i < Lst.Count; i++)
                    cmb.Items.Add(Lst[i]);

                cmb.SelectedIndex = 0;
            }
            catch { }
        }

        public static void popTV(TreeView TV, bool Transportation = false)
        {
            try
            {
                TV.Nodes.Clear();
                var Lst = GetList(Transportation);

                // Nodes are keyed by ID and labelled with the name.
                for (int i = 0; i < Lst.Count; i++)
                    TV.Nodes.Add(Lst[i].Key, Lst[i].Value);
            }
            catch { }
        }

        public static bool Exists(string T)
        {
            try
            {
                // Matches by name, not by ID.
                return mLst.Exists(p => p.Value == T);
            }
            catch { return false; }
        }

        public static string GetID(string xName, string xDefault)
        {
            try
            {
                // With no match Find yields a default pair whose Key is null, so GetID("Trips",
                // "x") gives "104" and an unknown name gives "x".
                var xKP = mLst.Find(p => p.Value == xName);
                if (xKP.Key == null)
                    return xDefault;
                else
                    return xKP.Key;

            }
            catch { return "101"; }
        }

        public static string GetName(string xID, string xDefault)
        {
            try
            {
                // Same lookup by ID, e.g. GetName("202", "") gives "Dist".
                var xKP = mLst.Find(p => p.Key == xID);
                if (xKP.Value == null)
                    return xDefault;
                else
                    return xKP.Value;
            }
            catch { return "101"; }
        }

    }
}
