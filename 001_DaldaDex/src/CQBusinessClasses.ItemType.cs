/*
 * Keeps a fixed static list of item types and shows it as the root nodes of a tree view,
 * rebuilding the list on every call.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace DaldaDex
{
     public class ItemTypes
    {
        private static List<CQBClasses.ItemType> mLst = new List<CQBClasses.ItemType>();

        /// <summary>
        /// Clears before refilling, so repeated calls never duplicate entries.
        /// </summary>
        public static void xAddDefault(bool xShowOH)
        {
            try
            {
                mLst.Clear();

                mLst.Add(new CQBClasses.ItemType("1", "Linear"));
                mLst.Add(new CQBClasses.ItemType("2", "Non-Linear"));
                mLst.Add(new CQBClasses.ItemType("3", "Building"));

                // Type 9 is included only when xShowOH is set.
                if (xShowOH) mLst.Add(new CQBClasses.ItemType("9", "IDC"));
            }
            catch { }
        }

        public static void PopTV(TreeView TV, bool xShowOH)
        {
            try
            {
                xAddDefault(xShowOH);

                TV.Nodes.Clear();

                for (int i = 0; i < mLst.Count; i++)
                {
                    // Each root node is keyed by the type ID, with the type name as its text.
                    TV.Nodes.Add(mLst[i].xID, mLst[i].xName);
                }
            }
            catch { }
        }
    }
}
