/*
 * Builds a fixed list of item types and shows each one as a top-level tree node keyed by its ID.
 * The list is rebuilt on every fill, so the flag passed to PopTV decides whether the type with ID
 * "9" appears.
 */
using CQBClasses;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DaldaDex
{
    public class ItemTypes
    {
        static List<ItemType> mLst = new List<ItemType>();
        
        /// <summary>
        /// Clearing first keeps repeated calls from duplicating entries.
        /// </summary>
        public static void xAddDefault( bool xShowOH)
        {
            try
            {
                mLst.Clear();
                mLst.Add(new ItemType("1", "Linear"));
                mLst.Add(new ItemType("2", "Non-Linear"));
                mLst.Add(new ItemType("3", "Building"));
                if (xShowOH) { mLst.Add(new ItemType("9", "IDC")); }

            }
            catch
            {

            }
        }
        public static void PopTV(TreeView TV, bool xShowOH)
        {
            try
            {
                xAddDefault(xShowOH);
                TV.Nodes.Clear();
                for (int i = 0; i < mLst.Count; i++)
                {
                    TV.Nodes.Add(mLst[i].xID, mLst[i].xName);
                }             
            }
            catch
            {

            }
        }
    }
}
