/*
 * Keeps a static in-memory cache of ThreeDStr entries (offsets dX/dY/dZ, a rotation and an axis,
 * keyed by xId and tied to a WF item, entity type and connection point) and syncs it with the
 * dbo.PTM_PrjThreeDStr table and a local binary file. DownLoad or xBinDeserialize fill the cache.
 * Add and Delete change the cache and the table together. UL_All replaces the whole table with the
 * cache inside one transaction. Both upload paths go through ActualDBUpLoad, which writes rows in
 * batches. The PopTV, PopInRev and PopWFItemTVNodes helpers copy cached entries into WinForms
 * trees and text boxes.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CQBClasses;

namespace DaldaDex
{
    public class ThreeDStrs
    {
        /// <summary>
        /// Shared cache for every static member; DownLoad and xBinDeserialize replace it and the
        /// other methods read or change it in place.
        /// </summary>
        static List<ThreeDStr> mLst = new List<ThreeDStr>();
        static string mFileName = "ThreeDStrs.cqd";

        /// <summary>
        /// Writes rows as multi-row INSERTs of up to 100 rows each, and returns false on the first
        /// exception. Rows already sent stay written unless the caller's transaction is rolled
        /// back.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<ThreeDStr> xLst)
        {
            try
            {
                int xI = 0;
                int xBlock = 0;
                // One timestamp is shared by every row written in this call.
                string xM = System.DateTime.Now.ToString("yyyyMMddHHmmss");

                // Each pass covers one block: indexes xBlock*100 to xBlock*100+99. With 250
                // entries, the three passes send 100, 100 and 50 rows, and xI ends at 299, which
                // stops the loop. An empty list runs one pass, sends nothing and returns true.
                // Exactly 100 entries cause a second, empty pass.
                do
                {
                    bool xCanExe = false;
                    StringBuilder xSB = new StringBuilder();
                    using (SqlCommand oCmdInsert = new SqlCommand())
                    {
                        for (int i = (0 + 0); i < (0 + 100); i++)
                        {
                            xI = (xBlock * 100 + i);
                            if (xI < xLst.Count)
                            {
                                ThreeDStr xT = xLst[xI];
                                // Parameter names are suffixed with the row's position inside the
                                // block (0-99), so each command has unique names even though xI
                                // keeps growing.
                                string xN = i.ToString();

                                string xLine = ",(@xId" + xN + ",@xWFId" + xN + ",@xItemId" + xN + ",@xEntType" + xN + ",@xConnPt" + xN +
                                                    ",@xdX" + xN + ",@xdY" + xN + ",@xdZ" + xN + ",@xRotation" + xN + ",@xRoAxis" + xN +
                                                    ",@xUserID" + xN + ",@xTimeStamp" + xN + ")";
                                // Text columns are forced to strings by prefixing "", and the
                                // numeric fields are passed as doubles.
                                oCmdInsert.Parameters.AddWithValue("@xId" + xN, "" + xT.xId);
                                oCmdInsert.Parameters.AddWithValue("@xWFId" + xN, "" + xT.xWFId);
                                oCmdInsert.Parameters.AddWithValue("@xItemId" + xN, "" + xT.xItemId);
                                oCmdInsert.Parameters.AddWithValue("@xEntType" + xN, "" + xT.xEntType);
                                oCmdInsert.Parameters.AddWithValue("@xConnPt" + xN, "" + xT.xConnPt);
                                oCmdInsert.Parameters.AddWithValue("@xdX" + xN, xT.xdX);
                                oCmdInsert.Parameters.AddWithValue("@xdY" + xN, xT.xdY);
                                oCmdInsert.Parameters.AddWithValue("@xdZ" + xN, xT.xdZ);
                                oCmdInsert.Parameters.AddWithValue("@xRotation" + xN, xT.xRotation);
                                oCmdInsert.Parameters.AddWithValue("@xRoAxis" + xN, "" + xT.xRoAxis);
                                oCmdInsert.Parameters.AddWithValue("@xUserID" + xN, "" + CQBClasses.GVar.ConnString.UserID);
                                oCmdInsert.Parameters.AddWithValue("@xTimeStamp" + xN, xM);
                                xSB.Append(xLine);
                                xCanExe = true;
                            }
                        }
                        xBlock = xBlock + 1;
                        // A block with no rows, such as the trailing pass in the examples above,
                        // runs no command.
                        if (xCanExe)
                        {
                            //insert from xSB;
                            oCmdInsert.Connection = DBConn;
                            oCmdInsert.CommandType = CommandType.Text;
                            // Substring(1) drops the comma that leads the first appended VALUES
                            // group.
                            oCmdInsert.CommandText = "INSERT INTO dbo.PTM_PrjThreeDStr (xId,xWFId,xItemId,xEntType,xConnPt,xdX,xdY,xdZ,xRotation,xRoAxis,xUserID,xTimeStamp) " +
                                    "VALUES" + xSB.ToString().Substring(1);
                            oCmdInsert.ExecuteNonQuery();
                        }
                    }

                } while (xI < xLst.Count);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads every remaining row of the reader into new entries. Numeric columns are parsed
        /// from their trimmed text. Any failure discards the rows read so far and returns an empty
        /// list.
        /// </summary>
        public static List<ThreeDStr> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<ThreeDStr> xLst = new List<ThreeDStr>();
                while (oReader.Read())
                {
                    ThreeDStr xT = new ThreeDStr();
                    xT.xId = oReader["xId"].ToString().Trim();
                    xT.xWFId = oReader["xWFId"].ToString().Trim();
                    xT.xItemId = oReader["xItemId"].ToString().Trim();
                    xT.xEntType = oReader["xEntType"].ToString().Trim();
                    xT.xConnPt = oReader["xConnPt"].ToString().Trim();
                    xT.xdX = Convert.ToDouble( oReader["xdX"].ToString().Trim());
                    xT.xdY = Convert.ToDouble( oReader["xdY"].ToString().Trim());
                    xT.xdZ = Convert.ToDouble( oReader["xdZ"].ToString().Trim());
                    xT.xRotation = Convert.ToDouble(oReader["xRotation"].ToString().Trim());
                    xT.xRoAxis = oReader["xRoAxis"].ToString().Trim();

                    xLst.Add(xT);
                }

                return xLst;
            }
            catch
            {
                return new List<ThreeDStr>();
            }
        }

        /// <summary>
        /// Replaces the whole table with the cache. The delete and the batched insert run between
        /// BEGIN and COMMIT/ROLLBACK statements on the same connection, so an upload that returns
        /// false leaves the old rows in place.
        /// </summary>
        public static bool UL_All(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);

                //delete all
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjThreeDStr ", false);

                bool xDone = ActualDBUpLoad(DBConn, mLst);
                CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
                return xDone;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Works as an upsert by xId: it removes any row with that id and then inserts the entry
        /// through the batch writer as a one-row list.
        /// </summary>
        public static bool UL_Single(SqlConnection DBConn, ThreeDStr xT)
        {
            try
            {
                //delete this one
                using (SqlCommand oCmdDelete = new SqlCommand("DELETE FROM dbo.PTM_PrjThreeDStr WHERE  xId = @xId", DBConn))
                {
                    oCmdDelete.CommandType = CommandType.Text;
                    oCmdDelete.Parameters.AddWithValue("@xId", "" + xT.xId);
                    oCmdDelete.ExecuteNonQuery();
                }

                return ActualDBUpLoad(DBConn, new List<ThreeDStr>() { xT});
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reloads the cache with every row in the table. The cache is cleared first, so if the
        /// query fails, the cache is left empty and false is returned.
        /// </summary>
        public static bool DownLoad(SqlConnection DBConn)
        {
            try
            {
                //delete all
                mLst.Clear();

                string xSQL = "SELECT * FROM dbo.PTM_PrjThreeDStr";         //From every user
                SqlCommand oCmdSelect = new SqlCommand(xSQL, DBConn);
                oCmdSelect.CommandType = CommandType.Text;

                using (SqlDataReader oReader = oCmdSelect.ExecuteReader())
                {

                    mLst = ActualDBDownLoad(oReader);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Saves the cache to the local file through PTMFunctions, and shows errors to the user
        /// instead of throwing.
        /// </summary>
        internal static void xBinSerialize()
        {
            try
            {
                PTMFunctions.xBinSerialize(mLst, mFileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to save data: " + ex.Message);
            }
        }

        public static void xBinDeserialize()
        {
            try
            {
                // Sets an empty list first so that a failed file read leaves the cache empty
                // rather than holding the previous data.
                mLst = new List<ThreeDStr>();

                mLst = PTMFunctions.xBinDeSerialize<ThreeDStr>(mFileName);
            }
            catch
            {
            }
        }

        public static string GetNewID()
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return "101";
                }

                return "1000";
            }
            catch (Exception ex)
            {
                return "101";
            }
        }

        public static List<ThreeDStr> xGetList()
        {
            try
            {
                // Returns a new list, so callers can add or remove items without touching the
                // cache, but the entries themselves are shared objects.
                return mLst.ToList();
            }
            catch
            {
                return new List<ThreeDStr>();
            }
        }

        /// <summary>
        /// Returns the entries whose WF id and item id both match exactly; there is no trimming or
        /// case folding.
        /// </summary>
        public static List<ThreeDStr> xGetByWFItem(string WFId, string ItemId)
        {
            try
            {
                return mLst.FindAll(p => p.xWFId == WFId && p.xItemId == ItemId).ToList();
            }
            catch
            {
                return new List<ThreeDStr>();
            }
        }

        public static void xDelete(int xID)
        {
            xBinSerialize();
        }

        public static void xClear()
        {
            try
            {
                mLst.Clear();
            }
            catch
            {
            }
        }


        /// <summary>
        /// Produces the highest numeric xId plus one. For ids "101", "105" and "103", the result is
        /// "106". An empty cache gives "101". If any id fails to parse, it returns false and xID
        /// stays "101".
        /// </summary>
        static bool GetNewID(out string xID)
        {
            xID = "101";
            try
            {
                if (mLst.Count == 0)
                {
                    return true;
                }

                ThreeDStr xT = mLst.OrderByDescending(p => Convert.ToDouble(p.xId)).First();
                xID = (Convert.ToDouble(xT.xId) + 1).ToString();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// List.Find yields null when no entry has this id. A caller that then uses xT lands in its
        /// own catch.
        /// </summary>
        static bool GetByID(string xID, out ThreeDStr xT)
        {
            xT = new ThreeDStr();
            try
            {
                xT = mLst.Find(p => p.xId == xID);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds an entry with a fresh id from the given keys and the text boxes, adds it to the
        /// cache, and then writes it to the table. Boxes whose text does not parse as a double give
        /// 0, because TryParse sets its output to 0 on failure.
        /// </summary>
        public static bool Add(SqlConnection DBConn, string xWFId, string xItemId, string xEntType,
                            string xConnPt, TextBox txtdX, TextBox txtdY, TextBox txtdZ, TextBox txtRotation, TextBox txtRoAxis)
        {
            try
            {
                //Get NewID
                string xID = "";
                if (!GetNewID(out xID))
                {
                    return false;
                }

                ThreeDStr xT = new ThreeDStr();

                xT.xId = xID;
                xT.xWFId = xWFId;
                xT.xItemId = xItemId;
                xT.xEntType = xEntType;
                xT.xConnPt = xConnPt;
                double.TryParse(txtdX.Text.Trim(), out xT.xdX);
                double.TryParse(txtdY.Text.Trim(), out xT.xdY);
                double.TryParse(txtdZ.Text.Trim(), out xT.xdZ);
                double.TryParse(txtRotation.Text.Trim(), out xT.xRotation);
                xT.xRoAxis = txtRoAxis.Text.Trim();
                
                mLst.Add(xT);

                UL_Single(DBConn, xT);
              
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the row from the table first and only then removes it from the cache, so a
        /// database error leaves the cache unchanged.
        /// </summary>
        public static void Delete(SqlConnection DBConn, string xId)
        {
            try
            {
                using (SqlCommand oCmdDelete = new SqlCommand("DELETE FROM dbo.PTM_PrjThreeDStr WHERE  xId = @xId", DBConn))
                {
                    oCmdDelete.CommandType = CommandType.Text;
                    oCmdDelete.Parameters.AddWithValue("@xId", "" + xId);
                    oCmdDelete.ExecuteNonQuery();
                }
                mLst.RemoveAll(p => p.xId == xId);

            }
            catch
            {
            }
        }

        public static void PopTV(TreeView TV, string xWFID, string xItemID)
        {
            try
            {
                // Lists the cached entries for one WF item. Each node is keyed by xId, which
                // PopInRev later looks up, and labelled "ConnPt : EntType".
                TV.Nodes.Clear();

                List<ThreeDStr> xLst = xGetList().FindAll(p => p.xWFId == xWFID && p.xItemId == xItemID);

                for (int i = (0 + 0); i < (0 + xLst.Count); i++)
                {
                    TV.Nodes.Add(xLst[i].xId, xLst[i].xConnPt + " : " + xLst[i].xEntType);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads one entry back into the editing controls by selecting the matching tree nodes and
        /// filling the text boxes.
        /// </summary>
        public static void PopInRev(string xID, TreeView TVWFItem, TreeView TVEntType, TreeView TVConnPt, 
                                            TextBox txtdX, TextBox txtdY, TextBox txtdZ, TextBox txtRotation, TextBox txtRoAxis)
        {
            try
            {
                ThreeDStr xT = new ThreeDStr();
                if (!GetByID(xID, out xT))
                {
                    return;
                }

                // The WF item tree is three levels deep. The top node is keyed by the first three
                // characters of xWFId, then comes the full xWFId, then xItemId. A missing key
                // gives a null node, which throws here and skips filling the text boxes.
                TVWFItem.SelectedNode = TVWFItem.Nodes[xT.xWFId.Substring(0, 3)].
                                    Nodes[xT.xWFId].Nodes[xT.xItemId];
                TVEntType.SelectedNode = TVEntType.Nodes[xT.xEntType];
                TVConnPt.SelectedNode = TVConnPt.Nodes[xT.xConnPt];

                txtdX.Text = xT.xdX.ToString();
                txtdY.Text = xT.xdY.ToString();
                txtdZ.Text = xT.xdZ.ToString();
                txtRotation.Text = xT.xRotation.ToString();
                txtRoAxis.Text = xT.xRoAxis;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Colours each item node (third level, under a node named by WF id) blue if the cache
        /// holds any entry for that WF id and item id, and black otherwise. It uses the same tree
        /// shape as PopInRev.
        /// </summary>
        public static void PopWFItemTVNodes(TreeView TV)
        {
            try
            {
                foreach (TreeNode WFNode in TV.Nodes)
                {
                    foreach (TreeNode WFNode6 in WFNode.Nodes)
                    {
                        foreach (TreeNode ItemNode in WFNode6.Nodes)
                        {
                            if (mLst.Exists(p => p.xWFId == WFNode6.Name && p.xItemId == ItemNode.Name))
                            {
                                ItemNode.ForeColor = System.Drawing.Color.Blue;
                            }
                            else
                            {
                                ItemNode.ForeColor = System.Drawing.Color.Black;
                            }
                        }
                    }
                }

            }
            catch
            {
            }
        }
    }
}
