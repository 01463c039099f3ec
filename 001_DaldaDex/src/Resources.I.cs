using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// Item (I*) members of Resources that pair with the existing writers and movers: the item
    /// file read back in IWriteToFile's layout, the IDC item file, moving groups and items up or
    /// down (as IUpOrDown12 does for activities), and the executed-quantity reset.
    /// </summary>
    public partial class Resources
    {
        /// <summary>
        /// Items (9 characters) of every category.
        /// </summary>
        public static List<Resource> IGetList9()
        {
            try
            {
                return mLst.FindAll(p => p.xIsItem && p.xID.Length == 9).OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<Resource>();
            }
        }

        /// <summary>
        /// Sets the executed quantity (xQuantityE) of every item of the category ("1" linear,
        /// "2" non-linear) to 0 and rewrites those items.
        /// </summary>
        public static bool IReSetEQuant(SqlConnection DBConn, string xLinOrNonLin)
        {
            try
            {
                foreach (Resource xRes in mLst.FindAll(p => p.xIsItem && p.xID.StartsWith(xLinOrNonLin))) xRes.xQuantityE = 0;
                return IUpLoad(DBConn, xLinOrNonLin);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads an item file in the IWriteToFile layout (xID, Item Code, Short Name, Description,
        /// Quantity, Unit, Rate, Amount, Rate of execution, Comp By, Width, Depth, Fixed Duration,
        /// Layer Lag, Percent, SumActivity, RefCode1, RefCode2[, Count]) and rewrites the items of
        /// the category. A row whose id is known updates that item; a new id is added when its
        /// group exists or comes earlier in the file. Groups (3 and 6 characters) need no unit. A
        /// row of an item with an unknown unit, an id outside the category or a value that is not a
        /// number stops the read with a message before anything is stored.
        /// </summary>
        public static bool IReadFile(SqlConnection DBCQConn, string xFileName, string xLinOrNonLin)
        {
            try
            {
                string[] xLines = File.ReadAllLines(xFileName);
                List<Resource> xRead = new List<Resource>();
                for (int i = 1; i < xLines.Length; i++)
                {
                    if (xLines[i].Trim() == "") continue;
                    string[] c = xLines[i].Split(',');
                    Resource xRes;
                    if (c.Length < 18 || !xParseItemRow(c, xLinOrNonLin, xRead, out xRes))
                    {
                        MessageBox.Show("Invalid Line : " + (i + 1), CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    xRead.Add(xRes);
                }
                foreach (Resource xNew in xRead)
                {
                    Resource xOld = mLst.Find(p => p.xID == xNew.xID);
                    if (xOld != null)
                    {
                        xNew.xSeqNo = xOld.xSeqNo;
                        xNew.xQuantityE = xOld.xQuantityE;
                        xNew.xShow = xOld.xShow;
                        xNew.xWBSLevel = xOld.xWBSLevel;
                        mLst.Remove(xOld);
                    }
                    else
                    {
                        xNew.xSeqNo = xGetNewSeqNo();
                    }
                    mLst.Add(xNew);
                }
                return IUpLoad(DBCQConn, xLinOrNonLin);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
                return false;
            }
        }

        private static bool xParseItemRow(string[] c, string xLinOrNonLin, List<Resource> xRead, out Resource xRes)
        {
            xRes = new Resource();
            string xID = c[0].Trim();
            if (xID.Length < 3 || xID.Length % 3 != 0 || !xID.StartsWith(xLinOrNonLin)) return false;
            string xGroupID = xID.Substring(0, xID.Length - 3);
            if (xGroupID != "" && !mLst.Exists(p => p.xID == xGroupID) && !xRead.Exists(p => p.xID == xGroupID)) return false;
            string xUnitID;
            if (!Units.xGetIDFromName(c[5].Trim(), out xUnitID) && xID.Length > 6) return false;
            double xQty, xRate, xAmt, xROE, xW, xD, xPC;
            short xFD, xLag;
            if (!double.TryParse(c[4], out xQty) || !double.TryParse(c[6], out xRate) || !double.TryParse(c[7], out xAmt) || !double.TryParse(c[8], out xROE)
                || !double.TryParse(c[10], out xW) || !double.TryParse(c[11], out xD) || !short.TryParse(c[12], out xFD) || !short.TryParse(c[13], out xLag)
                || !double.TryParse(c[14], out xPC)) return false;
            xRes.xID = xID;
            xRes.xCode = c[1].Trim();
            xRes.xName = c[2].Trim();
            xRes.xDescription = c[3].Trim();
            xRes.xQuantityT = xQty;
            xRes.xUnitID = xUnitID;
            xRes.xRate = xRate;
            xRes.xAmount = xAmt;
            xRes.xRateExec = xROE;
            xRes.xCompletionBy = c[9].Trim().Length > 0 ? c[9].Trim()[0] : 'Q';
            xRes.xWidth = xW;
            xRes.xDepth = xD;
            xRes.xFixedDuration = xFD;
            xRes.xLayerLag = xLag;
            xRes.xPercent = xPC;
            xRes.xSumActivity = c[15].Trim() == "1";
            xRes.xRefCode1 = c[16].Trim();
            xRes.xRefCode2 = c[17].Trim();
            double xCount = 1;
            if (c.Length > 18 && double.TryParse(c[18], out xCount)) xRes.xCount = xCount;
            xRes.xIsItem = true;
            return true;
        }

        /// <summary>
        /// Writes the IDC items (ids starting with "9") to "225_Items-IDC-..." in the data folder, the
        /// name Read All looks for: xID, Code, Short Name, Description, Unit.
        /// </summary>
        public static bool IWriteFileIDC(bool xOpen)
        {
            try
            {
                string xFileName = CQBClasses.GVar.Path.DataFile + "225_Items-IDC-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                StringBuilder csv = new StringBuilder();
                csv.AppendLine("xID,Code,Short Name,Description,Unit");
                foreach (Resource xRes in mLst.FindAll(p => p.xID.StartsWith("9")).OrderBy(p => p.xID))
                {
                    string xUnit = xRes.xID.Length >= 9 ? Units.xGetNameFromID(xRes.xUnitID) : "-";
                    csv.AppendLine(xRes.xID + "," + xRes.xCode.Replace(",", "") + "," + xRes.xName.Replace(",", "") + "," + xRes.xDescription.Replace(",", "") + "," + xUnit);
                }
                File.WriteAllText(xFileName, csv.ToString());
                if (xOpen) Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces every IDC item with the rows of a file in the IWriteFileIDC layout. Groups (3
        /// and 6 characters) need no unit; a row of a 9-character item with an unknown unit, or
        /// whose group is not in the file, stops the read before anything is changed.
        /// </summary>
        public static bool IReadFileIDC(SqlConnection DBCQConn, string xFileName)
        {
            try
            {
                string[] xLines = File.ReadAllLines(xFileName);
                List<Resource> xNew = new List<Resource>();
                for (int i = 1; i < xLines.Length; i++)
                {
                    if (xLines[i].Trim() == "") continue;
                    string[] c = xLines[i].Split(',');
                    string xID = c[0].Trim();
                    string xUnitID = "-9999";
                    bool xOK = c.Length >= 5 && xID.StartsWith("9") && (xID.Length == 3 || xID.Length == 6 || xID.Length == 9)
                               && (xID.Length == 3 || xNew.Exists(p => p.xID == xID.Substring(0, xID.Length - 3)));
                    if (xOK && xID.Length == 9) xOK = Units.xGetIDFromName(c[4].Trim(), out xUnitID);
                    if (!xOK || xNew.Exists(p => p.xID == xID))
                    {
                        MessageBox.Show("Invalid Line : " + (i + 1), CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    Resource xRes = new Resource();
                    xRes.xID = xID;
                    xRes.xCode = c[1].Trim();
                    xRes.xName = c[2].Trim();
                    xRes.xDescription = c[3].Trim() == "" ? c[2].Trim() : c[3].Trim();
                    xRes.xUnitID = xUnitID;
                    xRes.xShow = true;
                    xRes.xSeqNo = xNew.Count + 1;
                    xNew.Add(xRes);
                }
                if (!IDBDeleteIDC(DBCQConn)) return false;
                mLst.RemoveAll(p => p.xID.StartsWith("9"));
                mLst.AddRange(xNew);
                ActualDBUpLoad(DBCQConn, xNew);
                return true;
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
                return false;
            }
        }

        /// <summary>
        /// Swaps the selected node's sequence number with its neighbour's among the entries of
        /// the same parent and length, and moves the node in the tree the same way.
        /// </summary>
        private static bool xMoveSeqNo(TreeView TV, int xLen, bool MoveUp)
        {
            if (TV.SelectedNode == null || TV.SelectedNode.Name.Length != xLen) return false;
            TreeNode xNode = TV.SelectedNode;
            string xID = xNode.Name;
            string xParent = xID.Substring(0, xLen - 3);
            List<Resource> xLst = mLst.FindAll(p => p.xID.Length == xLen && p.xID.Substring(0, xLen - 3) == xParent).OrderBy(p => p.xSeqNo).ToList();
            int i = xLst.FindIndex(p => p.xID == xID);
            int j = MoveUp ? i - 1 : i + 1;
            if (i < 0 || j < 0 || j >= xLst.Count) return false;
            for (int k = 0; k < xLst.Count; k++) xLst[k].xSeqNo = k;
            xLst[i].xSeqNo = j;
            xLst[j].xSeqNo = i;
            TreeNodeCollection xNodes = xNode.Parent == null ? TV.Nodes : xNode.Parent.Nodes;
            int xNew = MoveUp ? xNode.Index - 1 : xNode.Index + 1;
            if (xNew >= 0 && xNew < xNodes.Count)
            {
                xNodes.Remove(xNode);
                xNodes.Insert(xNew, xNode);
            }
            TV.SelectedNode = xNode;
            return true;
        }

        /// <summary>
        /// Moves the selected group (6 characters) up or down among its siblings.
        /// </summary>
        public static void IUpOrDown6(SqlConnection DBCQConn, TreeView TV, bool MoveUp, string xFlagLinOrNonLin)
        {
            try
            {
                if (!xMoveSeqNo(TV, 6, MoveUp)) return;
                IUpLoad6ByID3(DBCQConn, TV.SelectedNode.Name.Substring(0, 3));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moves the selected item (9 characters) up or down among its siblings.
        /// </summary>
        public static void IUpOrDown9(SqlConnection DBCQConn, TreeView TV, bool MoveUp, string xFlagLinOrNonLin)
        {
            try
            {
                if (!xMoveSeqNo(TV, 9, MoveUp)) return;
                IUpLoad9ByID6(DBCQConn, TV.SelectedNode.Name.Substring(0, 6));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows a CSV file on the active sheet of the control (numbers as numbers); nothing is
        /// stored.
        /// </summary>
        public static void xReadFileSh(string xFileName, SpreadsheetControl SpSh)
        {
            SpSh.BeginUpdate();
            try
            {
                Worksheet WS = SpSh.Document.Worksheets.ActiveWorksheet;
                WS.GetUsedRange().Clear();
                string[] xLines = File.ReadAllLines(xFileName);
                for (int i = 0; i < xLines.Length; i++)
                {
                    string[] c = xLines[i].Split(',');
                    for (int j = 0; j < c.Length; j++)
                    {
                        double d;
                        if (i > 0 && double.TryParse(c[j], out d)) WS.Rows[i][j].Value = d;
                        else WS.Rows[i][j].Value = c[j];
                    }
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
            finally
            {
                SpSh.EndUpdate();
            }
        }
    }
}
