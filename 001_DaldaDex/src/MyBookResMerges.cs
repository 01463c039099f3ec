/*
 * Keeps a static, file-backed list of resource merge records, each pairing a new resource ID and
 * name with an old one. Callers load the list with xDeserialize, change it through xAdd or
 * xClearList, and save it with xSerialize. xGetRes maps an old resource name to its current merged
 * ID, and xPopTV builds a TreeView from the list. Every method swallows exceptions, so a failure
 * leaves the list or the tree partly updated with no error raised.
 */
using CQBClasses;
using DaldaDex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public class MyBookResMerges
    {
        // Serialization metodi
        internal static void xSerialize()
        {
            try
            {
                string xPath = GVar.Path.Drive + @"MyBook\MyBookResMerge.CQD";
                PTMFunctions.xBinSerializeWithPath(mLst, xPath);
            }

            catch
            {
                return;
            }

        }

        public static void xDeserialize()
        {
            try
            {
                string xPath = GVar.Path.Drive + @"MyBook\MyBookResMerge.CQD";
                // Resetting before loading means a failed read leaves an empty list rather than
                // stale records.
                mLst = new List<MyBookResMerge>();
                // Serialize ettiðimiz dosyayý tutarýma deserialize et
                mLst = PTMFunctions.xBinDeSerializeWithpath<MyBookResMerge>(xPath);

            }
            catch
            {
                return;
            }

        }


        public static void xClearList()
        {
            try
            {
                mLst.Clear();
                // Saving right after clearing empties the stored file as well.
                xSerialize();
            }
            catch
            {
                return;
            }
        }
        public static List<MyBookResMerge> xGetList()
        {
            try
            {
                // Returns a copy, so callers can't add or remove records in the shared list.
                return mLst.ToList();
            }
            catch
            {
                return new List<MyBookResMerge>();
            }
        }

        public static void xAdd(string xNewResID, string xOldResID, string xNewResName, string xOldResName)
        {
            try
            {
                // Records already pointing at the resource being merged away are moved to the new
                // target, so merge chains collapse. Example: after A→B and then B→C, the A record
                // becomes A→C and B→C is added.
                var xFnd = mLst.FindAll(p => p.xNewResID == xOldResID);
                for (int i = 0; i < xFnd.Count; i++)
                {
                    xFnd[i].xNewResID = xNewResID;
                    xFnd[i].xNewResName = xNewResName;
                }

                mLst.Add(new MyBookResMerge(xNewResID, xOldResID, xNewResName, xOldResName));
            }
            catch
            {
                return;
            }

        }

        public static void xPopTV(TreeView TV)
        {
            try
            {
                // The tree is cleared before BeginUpdate, so if anything later throws, the control
                // is left empty.
                TV.Nodes.Clear();
                TV.BeginUpdate();
                var xLstResId = mLst.Select(p => p.xNewResID).ToList();
                // IDs are hierarchical: three characters for a group, six for a subgroup, nine for
                // a resource. The 6- and 3-character prefixes are added so the parent levels are
                // found too. An ID shorter than six characters throws, and the catch ends the
                // fill.
                xLstResId.AddRange(xLstResId.Select(p => p.Substring(0, 6)).Distinct().ToList());
                xLstResId.AddRange(xLstResId.Select(p => p.Substring(0, 3)).Distinct().ToList());
                var xRes =
                    MyBookResS.xGetList().FindAll(p => xLstResId.Contains(p.xID)).ToList();
                List<Resource> xLstRes3 = xRes.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLstRes3.Count; i++)
                {

                    List<Resource> xLstRes6 = xRes.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLstRes3[i].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLstRes6.Count; j++)
                    {
                        List<Resource> xLstRes9 = xRes.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLstRes6[j].xID).OrderBy(p => p.xSeqNo).ToList();
                        // Top-level nodes are the six-character subgroups, labelled "group name :
                        // subgroup name" and keyed by the subgroup ID.
                        TreeNode Nod3 = TV.Nodes.Add(xLstRes6[j].xID, xLstRes3[i].xName + " : " + xLstRes6[j].xName);
                        for (int k = 0; k < xLstRes9.Count; k++)
                        {
                            var Nod9 = Nod3.Nodes.Add(xLstRes9[k].xID, xLstRes9[k].xName);

                            // Under each resource, one child node is added for each old resource
                            // name merged into it.
                            var xLstRes12 = mLst.FindAll(p => p.xNewResID == xLstRes9[k].xID).Select(p => p.xOldResName).ToList();
                            for (int m = 0; m < xLstRes12.Count; m++)
                            {
                                Nod9.Nodes.Add(xLstRes12[m], xLstRes12[m]);
                            }

                        }




                    }

                }
            }
            catch
            {
                return;
            }
            finally
            {
                TV.EndUpdate();
            }

        }

        public static bool xGetRes(string xOldResName, out string xResID)
        {
            // "-" is the output whenever no match is found or an error occurs; only the first
            // matching record is used.
            xResID = "-";
            try
            {
                var xDr = mLst.Find(p => p.xOldResName == xOldResName);
                if (xDr == null) { return false; }
                xResID = xDr.xNewResID;
                return true;
            }
            catch
            {
                return false;
            }
        }


        #region " Fields...... "
        private static List<MyBookResMerge> mLst = new List<MyBookResMerge>();
        #endregion

    }

}
