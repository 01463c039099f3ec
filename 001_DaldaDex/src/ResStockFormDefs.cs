using CQBClasses;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DaldaDex
{
    /// <summary>
    /// Stock-entry lists (dbo.PTM_ResStockFormDef) for frmPTMRT_ResStock: a list (style) has a
    /// 3-digit id and a name, and names the processors and, for each, the resources whose stock is
    /// entered with it. The style's own row carries "-" for processor and resource; every
    /// processor/resource pair is one more row with the style's id and name. ResStocks keeps the
    /// quantities under the style id.
    /// </summary>
    public static class ResStockFormDefs
    {
        static List<ResStockFormDef> mLst = new List<ResStockFormDef>();

        #region Database

        static bool xInsert(SqlConnection DBConn, List<ResStockFormDef> xLst)
        {
            try
            {
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                for (int i = 0; i < xLst.Count; i++)
                {
                    using (SqlCommand oCmd = new SqlCommand("INSERT INTO dbo.PTM_ResStockFormDef (xID,xStyleName,xProcID,xResID,xUserId,xTimeStamp) VALUES (@xID,@xStyleName,@xProcID,@xResID,@xUserId,@xTimeStamp)", DBConn))
                    {
                        oCmd.CommandType = CommandType.Text;
                        oCmd.Parameters.AddWithValue("@xID", xLst[i].xID ?? "-");
                        oCmd.Parameters.AddWithValue("@xStyleName", xLst[i].xStyleName ?? "-");
                        oCmd.Parameters.AddWithValue("@xProcID", xLst[i].xProcID ?? "-");
                        oCmd.Parameters.AddWithValue("@xResID", xLst[i].xResID ?? "-");
                        oCmd.Parameters.AddWithValue("@xUserId", GVar.ConnString.UserID ?? "-");
                        oCmd.Parameters.AddWithValue("@xTimeStamp", xTimeStamp);
                        oCmd.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the rows of style xID; a processor id (and a resource id) narrows it to that
        /// processor (and resource).
        /// </summary>
        static bool xDeleteRows(SqlConnection DBConn, string xID, string xProcID, string xResID)
        {
            try
            {
                string xSql = "DELETE FROM dbo.PTM_ResStockFormDef WHERE xID = @xID";
                if (xProcID != null) xSql += " AND xProcID = @xProcID";
                if (xResID != null) xSql += " AND xResID = @xResID";
                using (SqlCommand oCmd = new SqlCommand(xSql, DBConn))
                {
                    oCmd.CommandType = CommandType.Text;
                    oCmd.Parameters.AddWithValue("@xID", xID ?? "");
                    if (xProcID != null) oCmd.Parameters.AddWithValue("@xProcID", xProcID);
                    if (xResID != null) oCmd.Parameters.AddWithValue("@xResID", xResID);
                    oCmd.ExecuteNonQuery();
                }
                mLst.RemoveAll(p => p.xID == xID && (xProcID == null || p.xProcID == xProcID) && (xResID == null || p.xResID == xResID));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Loads every row into the cache.
        /// </summary>
        public static void Download(SqlConnection DBConn)
        {
            try
            {
                List<ResStockFormDef> xLst = new List<ResStockFormDef>();
                using (SqlCommand oCmd = new SqlCommand("SELECT * FROM dbo.PTM_ResStockFormDef", DBConn))
                {
                    oCmd.CommandType = CommandType.Text;
                    using (SqlDataReader oReader = oCmd.ExecuteReader())
                    {
                        while (oReader.Read())
                        {
                            xLst.Add(new ResStockFormDef(oReader["xID"].ToString().Trim(), oReader["xStyleName"].ToString().Trim(),
                                                         oReader["xProcID"].ToString().Trim(), oReader["xResID"].ToString().Trim()));
                        }
                    }
                }
                mLst = xLst;
            }
            catch { }
        }

        /// <summary>
        /// Replaces the cache and the table with xLst.
        /// </summary>
        public static bool AddRange(SqlConnection DBConn, List<ResStockFormDef> xLst)
        {
            try
            {
                mLst = new List<ResStockFormDef>(xLst);
                using (SqlCommand oCmd = new SqlCommand("DELETE FROM dbo.PTM_ResStockFormDef", DBConn))
                {
                    oCmd.CommandType = CommandType.Text;
                    oCmd.ExecuteNonQuery();
                }
                return xInsert(DBConn, mLst);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the list that belongs to stock form xID6 (and any list whose id begins with it).
        /// </summary>
        public static void xDel_ByID6(SqlConnection DBConn, string xID6)
        {
            try
            {
                using (SqlCommand oCmd = new SqlCommand("DELETE FROM dbo.PTM_ResStockFormDef WHERE xID LIKE @xID", DBConn))
                {
                    oCmd.CommandType = CommandType.Text;
                    oCmd.Parameters.AddWithValue("@xID", (xID6 ?? "") + "%");
                    oCmd.ExecuteNonQuery();
                }
                mLst.RemoveAll(p => p.xID != null && p.xID.StartsWith(xID6 ?? ""));
            }
            catch { }
        }

        #endregion

        #region Lookups

        public static List<ResStockFormDef> xGetList()
        {
            return mLst;
        }

        static List<ResStockFormDef> xGetStyles()
        {
            return mLst.FindAll(p => p.xProcID == "-" && p.xResID == "-").OrderBy(p => p.xID).ToList();
        }

        /// <summary>
        /// The style row (list header) with id xID3.
        /// </summary>
        public static bool xGetStyleByID3(string xID3, out ResStockFormDef xStyle)
        {
            xStyle = mLst.Find(p => p.xID == xID3 && p.xProcID == "-" && p.xResID == "-");
            if (xStyle == null) { xStyle = new ResStockFormDef(); return false; }
            return true;
        }

        /// <summary>
        /// Id of the style named xName; "-" when there is none.
        /// </summary>
        public static string xGetID3ByStyleName(string xName)
        {
            ResStockFormDef xT = xGetStyles().Find(p => p.xStyleName.Trim().ToLower() == (xName ?? "").Trim().ToLower());
            return xT == null ? "-" : xT.xID;
        }

        static string xGetNewID3()
        {
            int xMax = 100;
            foreach (ResStockFormDef x in xGetStyles())
            {
                int n;
                if (x.xID.Length == 3 && int.TryParse(x.xID, out n) && n > xMax) xMax = n;
            }
            return (xMax + 1).ToString();
        }

        #endregion

        #region Screen

        /// <summary>
        /// Adds a new list named by the text box (a name must be new) and shows it selected.
        /// </summary>
        public static void xAddGrp(SqlConnection DBConn, TextBox txtStyleName, TreeView TV)
        {
            try
            {
                string xName = txtStyleName.Text.Trim();
                if (xName == "" || xName == "-") { MessageBox.Show("Enter a list name."); return; }
                if (xGetID3ByStyleName(xName) != "-") { MessageBox.Show("List " + xName + " exists."); return; }
                ResStockFormDef xNew = new ResStockFormDef(xGetNewID3(), xName, "-", "-");
                if (!xInsert(DBConn, new List<ResStockFormDef> { xNew })) return;
                mLst.Add(xNew);
                xPopTV(TV);
                TV.SelectedNode = TV.Nodes[xNew.xID];
            }
            catch { }
        }

        /// <summary>
        /// Sets the resources of the processor selected in TVProc, in the list selected in
        /// TVStyle, to the resources checked in TVRes.
        /// </summary>
        public static void xSave(SqlConnection DBConn, TreeView TVStyle, TreeView TVProc, TreeView TVRes)
        {
            try
            {
                if (TVStyle.SelectedNode == null) { MessageBox.Show("Select a list."); return; }
                TreeNode xNode = TVStyle.SelectedNode;
                while (xNode.Parent != null) xNode = xNode.Parent;
                ResStockFormDef xStyle;
                if (!xGetStyleByID3(xNode.Name, out xStyle)) return;
                if (TVProc.SelectedNode == null || TVProc.SelectedNode.Name.Length != 9) { MessageBox.Show("Select a processor."); return; }
                string xProcID = TVProc.SelectedNode.Name;

                List<string> xLstRes = new List<string>();
                xChecked(TVRes.Nodes, xLstRes);
                xDeleteRows(DBConn, xStyle.xID, xProcID, null);
                List<ResStockFormDef> xNew = xLstRes.Select(p => new ResStockFormDef(xStyle.xID, xStyle.xStyleName, xProcID, p)).ToList();
                if (xNew.Count > 0 && xInsert(DBConn, xNew)) mLst.AddRange(xNew);
                xPopTV(TVStyle);
                TreeNode xN = TVStyle.Nodes[xStyle.xID];
                if (xN != null) { xN.Expand(); TVStyle.SelectedNode = xN.Nodes[xProcID] ?? xN; }
            }
            catch { }
        }

        static void xChecked(TreeNodeCollection xNodes, List<string> xLst)
        {
            foreach (TreeNode n in xNodes)
            {
                if (n.Checked && n.Name.Length == 9 && !xLst.Contains(n.Name)) xLst.Add(n.Name);
                xChecked(n.Nodes, xLst);
            }
        }

        static void xCheck(TreeNodeCollection xNodes, List<string> xLst)
        {
            foreach (TreeNode n in xNodes)
            {
                n.Checked = xLst.Contains(n.Name);
                if (n.Checked && n.Parent != null) n.Parent.Expand();
                xCheck(n.Nodes, xLst);
            }
        }

        /// <summary>
        /// Deletes the node selected in TV: a whole list (level 0), a processor of a list (level
        /// 1) or one resource of it (level 2).
        /// </summary>
        public static void xDelete(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                TreeNode xNode = TV.SelectedNode;
                if (xNode == null) return;
                if (xNode.Level == 0) xDeleteRows(DBConn, xNode.Name, null, null);
                else if (xNode.Level == 1) xDeleteRows(DBConn, xNode.Parent.Name, xNode.Name, null);
                else xDeleteRows(DBConn, xNode.Parent.Parent.Name, xNode.Parent.Name, xNode.Name);
                xPopTV(TV);
            }
            catch { }
        }

        /// <summary>
        /// Lists, processors of each list, resources of each processor.
        /// </summary>
        public static void xPopTV(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                foreach (ResStockFormDef xStyle in xGetStyles())
                {
                    TreeNode n0 = TV.Nodes.Add(xStyle.xID, xStyle.xStyleName);
                    List<ResStockFormDef> xRows = mLst.FindAll(p => p.xID == xStyle.xID && p.xProcID != "-");
                    foreach (string xProcID in xRows.Select(p => p.xProcID).Distinct())
                    {
                        TreeNode n1 = n0.Nodes.Add(xProcID, Processors.xGetNameFromID(xProcID));
                        foreach (ResStockFormDef r in xRows.FindAll(p => p.xProcID == xProcID && p.xResID != "-"))
                            n1.Nodes.Add(r.xResID, Resources.xGetNameFromID(r.xResID));
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Shows the node selected in TVStyle in the pickers: its processor selected in TVProc and
        /// that processor's resources checked in TVRes (nothing checked for a list node).
        /// </summary>
        public static void xPopInRev(TreeView TVStyle, TreeView TVProc, TreeView TVRes)
        {
            try
            {
                List<string> xLstRes = new List<string>();
                TreeNode xNode = TVStyle.SelectedNode;
                if (xNode != null && xNode.Level > 0)
                {
                    TreeNode xProcNode = xNode.Level == 1 ? xNode : xNode.Parent;
                    string xID = xProcNode.Parent.Name;
                    string xProcID = xProcNode.Name;
                    xLstRes = mLst.FindAll(p => p.xID == xID && p.xProcID == xProcID && p.xResID != "-").Select(p => p.xResID).ToList();
                    TreeNode[] xFound = TVProc.Nodes.Find(xProcID, true);
                    if (xFound.Length > 0) { TVProc.SelectedNode = xFound[0]; xFound[0].EnsureVisible(); }
                }
                xCheck(TVRes.Nodes, xLstRes);
            }
            catch { }
        }

        /// <summary>
        /// Lists as combo items (id, name).
        /// </summary>
        public static void xPopCmbList(ComboBox xCmb)
        {
            try
            {
                xCmb.DisplayMember = "Value";
                xCmb.ValueMember = "Key";
                xCmb.Items.Clear();
                foreach (ResStockFormDef x in xGetStyles())
                    xCmb.Items.Add(new KeyValuePair<string, string>(x.xID, x.xStyleName));
            }
            catch { }
        }

        /// <summary>
        /// Lays out the stock sheet of list xStyleID: header in row 0, then one row per processor
        /// and resource: 0 processor id, 1 resource id, 2 processor, 3 resource, 4 quantity (left
        /// for ResStocks.xPopWS and the user), 5 remark.
        /// </summary>
        public static void xPopWS(string xStyleID, IWorkbook xWB)
        {
            xWB.BeginUpdate();
            try
            {
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                Row xHdr = xWS.Rows[0];
                xHdr[0].Value = "ProcID";
                xHdr[1].Value = "ResID";
                xHdr[2].Value = "Processor";
                xHdr[3].Value = "Resource";
                xHdr[4].Value = "Quantity";
                xHdr[5].Value = "Remark";
                xHdr.Font.Bold = true;
                List<ResStockFormDef> xRows = mLst.FindAll(p => p.xID == xStyleID && p.xProcID != "-" && p.xResID != "-");
                for (int i = 0; i < xRows.Count; i++)
                {
                    Row xR = xWS.Rows[i + 1];
                    xR[0].Value = xRows[i].xProcID;
                    xR[1].Value = xRows[i].xResID;
                    xR[2].Value = Processors.xGetNameFromID(xRows[i].xProcID);
                    xR[3].Value = Resources.xGetNameAndUnit(xRows[i].xResID);
                    xR[4].Value = "";
                    xR[5].Value = "-";
                }
                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Visible = false;
            }
            catch { }
            finally
            {
                xWB.EndUpdate();
            }
        }

        #endregion

        #region File

        /// <summary>
        /// Writes the lists to DataFile\503_ResourceStockDef_&lt;time&gt;.csv as names:
        /// StyleName,Processor,Resource (a list without processors has "-" in both).
        /// </summary>
        public static bool xWrite(bool xOpen)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("StyleName,Processor,Resource");
                foreach (ResStockFormDef xStyle in xGetStyles())
                {
                    List<ResStockFormDef> xRows = mLst.FindAll(p => p.xID == xStyle.xID && p.xProcID != "-");
                    if (xRows.Count == 0) sb.AppendLine(xStyle.xStyleName + ",-,-");
                    foreach (ResStockFormDef r in xRows)
                        sb.AppendLine(xStyle.xStyleName + "," + Processors.xGetNameFromID(r.xProcID) + "," + (r.xResID == "-" ? "-" : Resources.xGetNameFromID(r.xResID)));
                }
                string xFileName = GVar.Path.DataFile + "503_ResourceStockDef_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                File.WriteAllText(xFileName, sb.ToString());
                if (xOpen) Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads a file in the xWrite layout and replaces every list with it; names are turned
        /// back into ids, and rows whose processor or resource is unknown are left out.
        /// </summary>
        public static bool xRead(SqlConnection DBConn, string xFileName)
        {
            try
            {
                if (!File.Exists(xFileName)) return false;
                List<ResStockFormDef> xLst = new List<ResStockFormDef>();
                int xNo = 100;
                string[] xLines = File.ReadAllLines(xFileName);
                for (int i = 1; i < xLines.Length; i++)
                {
                    string[] s = xLines[i].Split(',');
                    if (s.Length < 3 || s[0].Trim() == "") continue;
                    string xName = s[0].Trim();
                    ResStockFormDef xStyle = xLst.Find(p => p.xStyleName == xName && p.xProcID == "-");
                    if (xStyle == null)
                    {
                        xNo++;
                        xStyle = new ResStockFormDef(xNo.ToString(), xName, "-", "-");
                        xLst.Add(xStyle);
                    }
                    if (s[1].Trim() == "-") continue;
                    string xProcID, xResID;
                    if (!Processors.xGetIDFromName(s[1].Trim(), out xProcID)) continue;
                    if (!Resources.xGetIDFromName(s[2].Trim(), out xResID)) continue;
                    xLst.Add(new ResStockFormDef(xStyle.xID, xName, xProcID, xResID));
                }
                return AddRange(DBConn, xLst);
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
