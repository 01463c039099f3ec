/*
 * Holds a static list of ManDLP records, saves it to and loads it from ManDLP.cqd through
 * PTMFunctions, and shows the records in a TreeView and text boxes. A deserialize method or
 * xAddDefault must run before the tree is filled. xAddDefault replaces the list with three records
 * and writes them in binary form at once.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CQBClasses;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TrackBar;
using Microsoft.Data.SqlClient;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.ListView;
using Microsoft.Win32;

namespace DaldaDex
{
    public class ManDLPs
    {
        private static string mFileName = "ManDLP.cqd";
        private static List<ManDLP> mLst = new();

        #region Serialization
        internal static void xXMLSerialize() { PTMFunctions.xXMLSerialize(mLst, mFileName); }
        public static void xXMLDeserialize()
        { try { mLst = new List<ManDLP>(); mLst = PTMFunctions.xXMLDeSerialize<ManDLP>(mFileName); } catch { } }
        internal static void xBinSerialize() { PTMFunctions.xBinSerialize(mLst, mFileName); }
        public static void xBinDeserialize()
        { try { mLst = new List<ManDLP>(); mLst = PTMFunctions.xBinDeSerialize<ManDLP>(mFileName); } catch { } }
        #endregion Serialization

        #region Data Access
        /// <summary>
        /// Never returns null. An unknown ID gives a new, empty ManDLP, so callers can read its
        /// fields without checking.
        /// </summary>
        public static ManDLP xGetById(string xID) 
        { 
            var usr = mLst.Find(p => p.xID == xID); 
            if (usr == null) {return new ManDLP();}
            return usr; 
        }

        public static void xAddDefault()
        {
            mLst.Clear();
            mLst.Add(new ManDLP("101","BOX","BOX Culvert","-","-","-","-","-","-",101));
            mLst.Add(new ManDLP("102", "PIP", "Pipe Culvert", "-", "-", "-", "-", "-", "-",102));
            mLst.Add(new ManDLP("103", "Pavement", "Pavement", "-", "-", "-", "-", "-", "-", 103));
            xBinSerialize();
        }


        public static void xPopTV3(TreeView TV)
        {
            TV.Nodes.Clear();
            // Only records with three-character IDs become nodes. Each node's Name is the record
            // ID, which xPopInRev3 later uses for the lookup.
            List<ManDLP> xLst = mLst.FindAll(p => p.xID.Length == 3);
            for (int i=0;i< xLst.Count;i++)
            { TV.Nodes.Add(xLst[i].xID,xLst[i].xName); }
        }

        public static void xPopInRev3(TreeView TV, TextBox txtName, TextBox txtDesc, TextBox txtRemark)
        {
            // With no node selected, the text boxes keep their current contents.
            if (TV.SelectedNode == null) { return; }
            ManDLP xPrj = xGetById(TV.SelectedNode.Name);
            if (xPrj == null) { return; }
            txtName.Text = xPrj.xName;
            txtDesc.Text = xPrj.xDesc;
            txtRemark.Text = xPrj.xRemark;
        }

        #endregion Data Access
    }
}
