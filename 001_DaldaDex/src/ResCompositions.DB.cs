using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// The project-database side of ResCompositions: the same composition store (mLst) loaded
    /// from and written to dbo.PTM_PrjResComposition, plus the look-ups the project screens use.
    /// A composition row links a parent resource/item and its composition name (xPResID,
    /// xPCompName) to a child resource and the child's composition (xCResID, xCCompName); the
    /// child quantity per unit of parent is xQuantity * xMFCoeff * xMFWastage.
    /// </summary>
    public partial class ResCompositions
    {
        #region UpLoad / DownLoad

        /// <summary>
        /// Inserts the rows in batches of up to 100 per statement, all with one timestamp.
        /// </summary>
        private static bool xDBUpLoad(SqlConnection DBConn, List<ResComposition> xLst)
        {
            try
            {
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                for (int i = 0; i < xLst.Count; i += 100)
                {
                    StringBuilder SB = new StringBuilder();
                    List<SqlParameter> xParams = new List<SqlParameter>();
                    for (int j = i; j < Math.Min(i + 100, xLst.Count); j++)
                    {
                        string P = j.ToString();
                        ResComposition r = xLst[j];
                        SB.Append(",(@I" + P + ",@P" + P + ",@PC" + P + ",@C" + P + ",@CC" + P + ",@Q" + P + ",@S" + P + ",@MC" + P + ",@MW" + P + ",@R" + P + ",@U,@T)");
                        xParams.Add(new SqlParameter("@I" + P, r.xxID ?? ""));
                        xParams.Add(new SqlParameter("@P" + P, r.xPResID ?? ""));
                        xParams.Add(new SqlParameter("@PC" + P, r.xPCompName ?? ""));
                        xParams.Add(new SqlParameter("@C" + P, r.xCResID ?? ""));
                        xParams.Add(new SqlParameter("@CC" + P, r.xCCompName ?? ""));
                        xParams.Add(new SqlParameter("@Q" + P, r.xQuantity));
                        xParams.Add(new SqlParameter("@S" + P, r.xSeqNo));
                        xParams.Add(new SqlParameter("@MC" + P, r.xMFCoeff));
                        xParams.Add(new SqlParameter("@MW" + P, r.xMFWastage));
                        xParams.Add(new SqlParameter("@R" + P, r.xRemark ?? "-"));
                    }
                    xParams.Add(new SqlParameter("@U", Convert.ToString(GVar.ConnString.UserID)));
                    xParams.Add(new SqlParameter("@T", xTimeStamp));
                    string xSQL = "INSERT INTO dbo.PTM_PrjResComposition (xxID,xPResID,xPCompName,xCResID,xCCompName,xQuantity,xSeqNo,xMFCoeff,xMFWastage,xRemark,xUserId,xTimeStamp) VALUES" + SB.ToString().Substring(1);
                    if (!CQSQL.ExeNonQuery(DBConn, xSQL, false, xParams.ToArray())) return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static bool xDBUpLoadAll(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjResComposition", false);
                return xDBUpLoad(DBConn, mLst);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the store with the rows of the project database.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                List<ResComposition> xLst = new List<ResComposition>();
                using (SqlCommand oCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjResComposition ORDER BY xPResID,xPCompName,xSeqNo", DBConn))
                using (SqlDataReader oReader = oCmd.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        ResComposition r = new ResComposition();
                        r.xxID = oReader["xxID"].ToString().Trim();
                        r.xPResID = oReader["xPResID"].ToString().Trim();
                        r.xPCompName = oReader["xPCompName"].ToString().Trim();
                        r.xCResID = oReader["xCResID"].ToString().Trim();
                        r.xCCompName = oReader["xCCompName"].ToString().Trim();
                        r.xQuantity = Convert.ToDouble(oReader["xQuantity"].ToString());
                        int.TryParse(oReader["xSeqNo"].ToString(), out r.xSeqNo);
                        r.xMFCoeff = Convert.ToDouble(oReader["xMFCoeff"].ToString());
                        r.xMFWastage = Convert.ToDouble(oReader["xMFWastage"].ToString());
                        r.xRemark = oReader["xRemark"].ToString().Trim();
                        xLst.Add(r);
                    }
                }
                mLst = xLst;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies back the rows deleted at the given DelTimeStamp (xDel_PTM_PrjResComposition).
        /// </summary>
        public static bool Recover(SqlConnection DBConn, string xDelTimeStamp)
        {
            try
            {
                string xCMD = "INSERT INTO dbo.PTM_PrjResComposition (xxID,xPResID,xPCompName,xCResID,xCCompName,xQuantity,xSeqNo,xMFCoeff,xMFWastage,xRemark,xUserId,xTimeStamp) " +
                              "SELECT xxID,xPResID,xPCompName,xCResID,xCCompName,xQuantity,xSeqNo,xMFCoeff,xMFWastage,xRemark,xUserId,xTimeStamp FROM dbo.xDel_PTM_PrjResComposition WHERE DelTimeStamp = @DelTimeStamp";
                return CQSQL.ExeNonQuery(DBConn, xCMD, false, new SqlParameter("@DelTimeStamp", xDelTimeStamp ?? ""));
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region Delete

        /// <summary>
        /// Empties the store and the table.
        /// </summary>
        public static void xClear(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjResComposition", false);
                mLst.Clear();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes the compositions of a resource (as parent or as child).
        /// </summary>
        public static void xDelByResID9(SqlConnection DBConn, string xID9)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjResComposition WHERE xPResID = @ID OR xCResID = @ID", false, new SqlParameter("@ID", xID9 ?? ""));
                mLst.RemoveAll(p => p.xPResID == xID9 || p.xCResID == xID9);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes the compositions of every resource of a resource group (parent or child).
        /// </summary>
        public static void xDelAllByID6(SqlConnection DBConn, string xID6)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjResComposition WHERE xPResID LIKE @ID OR xCResID LIKE @ID", false, new SqlParameter("@ID", (xID6 ?? "") + "%"));
                mLst.RemoveAll(p => p.xPResID.StartsWith(xID6) || p.xCResID.StartsWith(xID6));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lists on the sheet the rows whose parent or child resource no longer exists, drops them
        /// and rewrites the table.
        /// </summary>
        public static void xDelGarbage(Worksheet xWS, SqlConnection dbConn)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                string[] xHdr = { "ID", "PResID", "PResource", "PComposition", "CResID", "CResource", "CComposition", "Quantity", "Remark" };
                for (int j = 0; j < xHdr.Length; j++) xWS.Rows[0][j].Value = xHdr[j];
                DownLoad(dbConn);
                List<ResComposition> xInvalid = mLst.FindAll(p => !Resources.IDExists(p.xPResID) || !Resources.IDExists(p.xCResID));
                for (int i = 0; i < xInvalid.Count; i++)
                {
                    Row xRW = xWS.Rows[i + 1];
                    xRW[0].Value = xInvalid[i].xxID;
                    xRW[1].Value = xInvalid[i].xPResID;
                    xRW[2].Value = Resources.xGetNameFromID(xInvalid[i].xPResID);
                    xRW[3].Value = xInvalid[i].xPCompName;
                    xRW[4].Value = xInvalid[i].xCResID;
                    xRW[5].Value = Resources.xGetNameFromID(xInvalid[i].xCResID);
                    xRW[6].Value = xInvalid[i].xCCompName;
                    xRW[7].Value = xInvalid[i].xQuantity;
                    xRW[8].Value = !Resources.IDExists(xInvalid[i].xPResID) ? "Invalid Parent Resource" : "Invalid Child Resource";
                }
                if (xInvalid.Count == 0) return;
                mLst.RemoveAll(p => xInvalid.Contains(p));
                xDBUpLoadAll(dbConn);
            }
            catch
            {
            }
        }

        #endregion

        #region Get

        private static double xFactor(ResComposition r)
        {
            return r.xQuantity * r.xMFCoeff * r.xMFWastage;
        }

        /// <summary>
        /// True when the item (or resource) has a composition of that name. With xShowMsg a
        /// missing composition is reported.
        /// </summary>
        public static bool xCompExists(string xItemID, string xCompName, bool xShowMsg = false)
        {
            try
            {
                bool xExists = mLst.Exists(p => p.xPResID == xItemID && p.xPCompName == xCompName);
                if (!xExists && xShowMsg) MessageBox.Show("Composition " + xCompName + " not found for " + Resources.xGetNameFromID(xItemID));
                return xExists;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Whether the resource has a composition of that name.
        /// </summary>
        public static bool xNameExist(string xCompName, string xPResID)
        {
            return xCompExists(xPResID, xCompName);
        }

        /// <summary>
        /// The rows of one composition of a parent, in xSeqNo order.
        /// </summary>
        public static List<ResComposition> xGetCompForRes(string xPResID, string xPCompName)
        {
            try
            {
                return mLst.FindAll(p => p.xPResID == xPResID && p.xPCompName == xPCompName).OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<ResComposition>();
            }
        }

        /// <summary>
        /// Replaces the store with the given rows and, with a connection, the table's rows too.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<ResComposition> xLst)
        {
            mLst.Clear();
            mLst.AddRange(xLst);
            if (DBConn == null) return;
            xDBUpLoadAll(DBConn);
        }

        /// <summary>
        /// Composition names of a parent, in the order they first appear by xSeqNo.
        /// </summary>
        public static List<string> xGetDistComp(string xPResID)
        {
            try
            {
                return mLst.FindAll(p => p.xPResID == xPResID).OrderBy(p => p.xSeqNo).Select(p => p.xPCompName).Distinct().ToList();
            }
            catch
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// Composition names of an item (9 characters) or activity (12 characters).
        /// </summary>
        public static List<string> xGetListCompByItemID9Or12(string xItemID)
        {
            return xGetDistComp(xItemID);
        }

        /// <summary>
        /// The default composition of an item: "Default" when it has one, else its first
        /// composition, "Default" when it has none.
        /// </summary>
        public static string xGetDefaultComp(string xItemID)
        {
            try
            {
                List<string> xLst = xGetDistComp(xItemID);
                if (xLst.Count == 0 || xLst.Contains("Default")) return "Default";
                return xLst[0];
            }
            catch
            {
                return "Default";
            }
        }

        public static List<ResComposition> xGetCompForItem(string xItemID, string xCompName)
        {
            try
            {
                return mLst.FindAll(p => p.xPResID == xItemID && p.xPCompName == xCompName).OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<ResComposition>();
            }
        }

        /// <summary>
        /// Every composition row of an item, all composition names.
        /// </summary>
        public static List<ResComposition> xGetAllCompForItem(string xItemID)
        {
            try
            {
                return mLst.FindAll(p => p.xPResID == xItemID).OrderBy(p => p.xPCompName).ThenBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<ResComposition>();
            }
        }

        /// <summary>
        /// Every composition row of a resource as parent.
        /// </summary>
        public static List<ResComposition> xGetAllCompForRes(string xResID)
        {
            return xGetAllCompForItem(xResID);
        }

        /// <summary>
        /// Rows in which the resource is a child.
        /// </summary>
        public static List<ResComposition> xGetPResList(string xCResID)
        {
            try
            {
                return mLst.FindAll(p => p.xCResID == xCResID);
            }
            catch
            {
                return new List<ResComposition>();
            }
        }

        /// <summary>
        /// Direct children of the parents listed, each once.
        /// </summary>
        public static List<string> xGetLstCResForLstPRes(List<string> xLstPRes)
        {
            try
            {
                return mLst.FindAll(p => xLstPRes.Contains(p.xPResID)).Select(p => p.xCResID).Distinct().ToList();
            }
            catch
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// Direct children (resource ids) of a parent's composition.
        /// </summary>
        public static List<string> xGetLstCResDirect(string xPResID, string xPCompName)
        {
            try
            {
                return xGetCompForItem(xPResID, xPCompName).Select(p => p.xCResID).ToList();
            }
            catch
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// Composition rows of the items and composition: false when the item has none of that
        /// name.
        /// </summary>
        public static bool xGetByItemIDAndComp(string xItemID, string xCompName, out List<ResComposition> xLst)
        {
            xLst = xGetCompForItem(xItemID, xCompName);
            return xLst.Count > 0;
        }

        /// <summary>
        /// Every composition row of the items listed.
        /// </summary>
        public static bool xGetByItemIDAndComp(List<string> xLstItemID, out List<ResComposition> xLst)
        {
            xLst = new List<ResComposition>();
            try
            {
                xLst = mLst.FindAll(p => xLstItemID.Contains(p.xPResID)).OrderBy(p => p.xPResID).ThenBy(p => p.xPCompName).ThenBy(p => p.xSeqNo).ToList();
                return xLst.Count > 0;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// True when the resource is a child, at any depth, of the item's composition.
        /// </summary>
        public static bool xCheckItemCompResComp(string xItemID, string xItemComp, string xResID)
        {
            try
            {
                bool xFound = false;
                xSumFactor(xItemID, xItemComp, xResID, null, 0, ref xFound);
                return xFound;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Quantity of the child, in its composition xCCompName, per unit of the parent's
        /// composition: the factors (quantity x coefficient x wastage) are multiplied down
        /// through the children's compositions and summed when the child is reached more than
        /// once. False when the child is not part of the composition.
        /// </summary>
        public static bool xGetChildFactor(string xPResID, string xPCompName, string xCResID, string xCCompName, out double xFactorOut)
        {
            xFactorOut = 0;
            try
            {
                bool xFound = false;
                xFactorOut = xSumFactor(xPResID, xPCompName, xCResID, xCCompName, 0, ref xFound);
                return xFound;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// As the out-form; 0 when the child is not part of the composition.
        /// </summary>
        public static double xGetChildFactor(string xPResID, string xPCompName, string xCResID, string xCCompName)
        {
            double xF;
            return xGetChildFactor(xPResID, xPCompName, xCResID, xCCompName, out xF) ? xF : 0;
        }

        /// <summary>
        /// Quantity of the child, whatever its composition, per unit of the parent's composition;
        /// 0 when the child is not part of it.
        /// </summary>
        public static double xGetChildFactor(string xPResID, string xPCompName, string xCResID)
        {
            return xGetChildFactor(xPResID, xPCompName, xCResID, null);
        }

        /// <summary>
        /// The factor of xGetChildFactor for a custom report column (child and its composition).
        /// </summary>
        public static bool xGetFactors(string xPResID, string xPCompName, string xCResID, string xCCompName, out double xFactorOut)
        {
            return xGetChildFactor(xPResID, xPCompName, xCResID, xCCompName, out xFactorOut);
        }

        private static double xSumFactor(string xPResID, string xPCompName, string xCResID, string xCCompName, int xDepth, ref bool xFound)
        {
            // Compositions are checked against cycles when they are made; the depth limit only
            // guards against a cycle in imported data.
            if (xDepth > 20) return 0;
            double xSum = 0;
            foreach (ResComposition r in xGetCompForItem(xPResID, xPCompName))
            {
                if (r.xCResID == xCResID && (xCCompName == null || r.xCCompName == xCCompName))
                {
                    xSum += xFactor(r);
                    xFound = true;
                }
                else if (r.xCResID != xPResID)
                {
                    xSum += xFactor(r) * xSumFactor(r.xCResID, r.xCCompName, xCResID, xCCompName, xDepth + 1, ref xFound);
                }
            }
            return xSum;
        }

        #endregion

        #region Pop

        /// <summary>
        /// Adds the composition names of an item under its node (node name = item id); with
        /// xShowChild each composition node also gets its child resources.
        /// </summary>
        public static void xPopNodeItemComp(TreeNode xNode, bool xShowChild)
        {
            try
            {
                xNode.Nodes.Clear();
                foreach (string xComp in xGetDistComp(xNode.Name))
                {
                    TreeNode xNC = xNode.Nodes.Add(xComp, xComp);
                    if (!xShowChild) continue;
                    foreach (ResComposition r in xGetCompForItem(xNode.Name, xComp)) xNC.Nodes.Add(r.xCResID, Resources.xGetNameFromID(r.xCResID) + " : " + r.xCCompName);
                }
                xNode.Expand();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds the composition names of a resource under its node.
        /// </summary>
        public static void xPopNodeComp(TreeNode xNode)
        {
            xPopNodeItemComp(xNode, false);
        }

        /// <summary>
        /// Fills the tree with the child resources of an item's composition (node name = child
        /// id, text = name, child composition and quantity).
        /// </summary>
        public static void xPopTV(TreeView TV, string xItemID, string xCompName)
        {
            try
            {
                TV.Nodes.Clear();
                foreach (ResComposition r in xGetCompForItem(xItemID, xCompName))
                {
                    if (TV.Nodes.ContainsKey(r.xCResID)) continue;
                    TV.Nodes.Add(r.xCResID, Resources.xGetNameAndUnit(r.xCResID) + " : " + r.xCCompName + " : " + Math.Round(xFactor(r), 5));
                }
            }
            catch
            {
            }
        }

        #endregion

        #region Default

        /// <summary>
        /// The default compositions of the demo project (PTM_DemoProject.ReadResComp), one entry
        /// per parent with its children in xLstResQty. ReadResComp fills this store and writes it
        /// to the Rate-Analysis file; both are kept as they were: the store is swapped out and the
        /// file name pointed at a scratch file for the call.
        /// </summary>
        internal static List<ResComposition> xGetDemoCompositions()
        {
            List<ResComposition> xSaved = mLst;
            string xSavedFile = mFileName;
            try
            {
                mLst = new List<ResComposition>();
                mFileName = Path.Combine(Path.GetTempPath(), "ResComp_Default.XML");
                PTM_DemoProject.ReadResComp();
                return mLst;
            }
            finally
            {
                mLst = xSaved;
                mFileName = xSavedFile;
            }
        }

        #endregion

        #region File

        /// <summary>
        /// Writes every composition to "102_ResComp_All_..." in the data folder (Read All reads the
        /// "102" file): parent, parent composition, child, child composition (names), quantity,
        /// coefficient, wastage (%), remark.
        /// </summary>
        public static bool xWriteAll(bool xOpen)
        {
            try
            {
                string xFileName = GVar.Path.DataFile + "102_ResComp_All_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                StringBuilder SB = new StringBuilder();
                SB.AppendLine("PResource,PComposition,CResource,CComposition,Quantity,Coeff,Wastage,Remark");
                foreach (ResComposition r in mLst.OrderBy(p => p.xPResID).ThenBy(p => p.xPCompName).ThenBy(p => p.xSeqNo))
                {
                    SB.AppendLine(Resources.xGetNameFromID(r.xPResID) + "," + r.xPCompName + "," + Resources.xGetNameFromID(r.xCResID) + "," + r.xCCompName + "," +
                                  r.xQuantity + "," + r.xMFCoeff + "," + Math.Round(100 * (r.xMFWastage - 1), 3) + "," + r.xRemark);
                }
                File.WriteAllText(xFileName, SB.ToString());
                if (xOpen) Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads a file in the xWriteAll layout and replaces every composition. A line with an
        /// unknown resource (other than "-") or a value that is not a number stops the read with a
        /// message and leaves the store as it was.
        /// </summary>
        public static bool xReadFile(SqlConnection DBConn, string xFileName)
        {
            try
            {
                string[] xLines = File.ReadAllLines(xFileName);
                List<ResComposition> xNew = new List<ResComposition>();
                for (int i = 1; i < xLines.Length; i++)
                {
                    if (xLines[i].Trim() == "") continue;
                    string[] c = xLines[i].Split(',');
                    // "-" is the name xWriteAll gives a resource ID that is no resource, such as
                    // the "-" parent of some demo compositions; it is read back as "-".
                    string xPID = "-", xCID = "-";
                    double xQty = 0, xCoeff = 0, xWas = 0;
                    if (c.Length < 7 || (c[0].Trim() != "-" && !Resources.xGetIDFromName(c[0].Trim(), out xPID)) || (c[2].Trim() != "-" && !Resources.xGetIDFromName(c[2].Trim(), out xCID))
                        || !double.TryParse(c[4], out xQty) || !double.TryParse(c[5], out xCoeff) || !double.TryParse(c[6], out xWas))
                    {
                        MessageBox.Show("Invalid Line : " + (i + 1));
                        return false;
                    }
                    string xPComp = c[1].Trim() == "" ? "Default" : c[1].Trim();
                    string xCComp = c[3].Trim() == "" ? "Default" : c[3].Trim();
                    int xSeqNo = xNew.Count(p => p.xPResID == xPID && p.xPCompName == xPComp) + 1;
                    ResComposition r = new ResComposition((xNew.Count + 1).ToString(), xPID, xPComp, xCID, xCComp, xQty, xCoeff, 1 + xWas / 100, c.Length > 7 ? c[7].Trim() : "-", xSeqNo);
                    xNew.Add(r);
                }
                mLst = xNew;
                return xDBUpLoadAll(DBConn);
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
