/*
 * Keeps an in-memory copy of the dbo.PTM_PrjSYRes rows, each pairing a stockyard ID with a
 * resource ID and a sequence number, and keeps it in step with the database, tree views, a
 * spreadsheet and CSV files. DownLoad fills the static list from the table, and most edits change
 * the list first and then call UpLoad, which rewrites the whole table from it. The targeted
 * deletes run SQL first and then trim the list. Within one stockyard, SeqNo sets the display
 * order: new entries get the highest SeqNo plus one, and UpOrDown swaps values between neighbours.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.SqlClient;
using System.Data.Common;
using System.Windows.Forms;
using System.Text;
using System.Diagnostics;
using System.IO;
using DevExpress.Spreadsheet;
namespace DaldaDex
{
    public class SYRess
    {
        /// <summary>
        /// Shared static cache used by every method here; it is the source UpLoad writes from, so
        /// any change to it is saved on the next UpLoad.
        /// </summary>
        public static List<CQBClasses.SYRes> mLst = new List<CQBClasses.SYRes>();
        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, and turns null
        /// into an empty string.
        /// </summary>
        private static String xSqlStr(String xVal)
        {
            return (xVal ?? "").Replace("'", "''");
        }
        /// <summary>
        /// Inserts the list in batches of at most 100 rows per INSERT statement, all stamped with
        /// the same time and user. With 250 items the passes cover indexes 0–99, 100–199 and
        /// 200–249; index ends at 299, which stops the loop. An empty list runs one pass with
        /// nothing appended and returns true. It returns false on the first failed batch, and
        /// earlier batches stay unless the caller rolls back.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<CQBClasses.SYRes> xLst)
        {
            try
            {
                Int32 index = 0;
                Int32 LoopCount = 0;
                String xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    Boolean xBool = false;
                    StringBuilder SB = new StringBuilder();
                    for (Int32 i = 0; i < 100; i++)
                    {
                        index = (LoopCount * 100) + i;
                        if (index < xLst.Count)
                        {
                            CQBClasses.SYRes xRes = xLst[index];
                            SB.Append(",('" + xRes.SeqNo.ToString() + "','" + xSqlStr(xRes.ResId) + "','" + xSqlStr(xRes.SYId) + "','" + xSqlStr(CQBClasses.GVar.ConnString.UserID) + "','" + xTimeStamp + "')");
                            xBool = true;
                        }
                    }
                    LoopCount++;
                    if (xBool)
                    {
                        // Substring(1) drops the leading comma from the first appended row.
                        String str = "INSERT INTO dbo.PTM_PrjSYRes (SeqNo,ResId,SYId,xUserId,xTimeStamp) VALUES" + SB.ToString().Substring(1);
                        if (!CQSQL.ExeNonQuery(DBConn, str, false)) return false;
                    }
                } while (index < xLst.Count);
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool UpLoad(SqlConnection DBConn)
        {
            try
            {
                // The whole table is replaced on each save: everything is deleted, then all of
                // mLst is inserted again. Both steps run in one transaction, so a failure in
                // either step rolls back and leaves the table as it was.
                if (!CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false)) return false;
                if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjSYRes", false) && SYRess.ActualDBUpLoad(DBConn, mLst))
                    return CQSQL.ExeNonQuery(DBConn, "COMMIT TRANSACTION", false);
                else
                    CQSQL.ExeNonQuery(DBConn, "ROLLBACK TRANSACTION", false);
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Reads rows from a reader the caller supplies and leaves mLst untouched; any error
        /// discards the partly read rows and gives an empty list.
        /// </summary>
        public static List<CQBClasses.SYRes> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<CQBClasses.SYRes> xLst = new List<CQBClasses.SYRes>();
                while (oReader.Read())
                {
                    CQBClasses.SYRes xRes = new CQBClasses.SYRes();
                    xRes.SeqNo = Convert.ToInt32(oReader["SeqNo"].ToString());
                    xRes.ResId = oReader["ResId"].ToString().Trim();
                    xRes.SYId = oReader["SYId"].ToString().Trim();
                    xLst.Add(xRes);
                }
                return xLst;
            }
            catch
            {
                return new List<CQBClasses.SYRes>();
            }
        }
        /// <summary>
        /// mLst is replaced only after every row has been read, so if the query or a conversion
        /// fails, the previous contents stay unchanged.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                List<CQBClasses.SYRes> xLst = new List<CQBClasses.SYRes>();
                SqlCommand DBCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjSYRes", DBConn);
                DBCmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader oReader = DBCmd.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        CQBClasses.SYRes xRes = new CQBClasses.SYRes();
                        xRes.SeqNo = Convert.ToInt32(oReader["SeqNo"].ToString());
                        xRes.ResId = oReader["ResId"].ToString().Trim();
                        xRes.SYId = oReader["SYId"].ToString().Trim();
                        xLst.Add(xRes);
                    }
                }
                mLst.Clear();
                mLst.AddRange(xLst);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Any existing pair is removed first, so adding a pair again moves it to the end of its
        /// stockyard's order. The new SeqNo is worked out after the removal. The UpLoad result is
        /// not checked.
        /// </summary>
        public static void xAdd1(SqlConnection DBConn, String SYId, string ResId)
        {
            mLst.RemoveAll(p => p.ResId == ResId && p.SYId == SYId);
            Int32 xSeqNo = SYRess.xGetNewSeqNo(SYId);
            CQBClasses.SYRes xRes = new CQBClasses.SYRes(SYId, ResId, xSeqNo);
            mLst.Add(xRes);
            UpLoad(DBConn);
        }
        public static void xAddClick(SqlConnection DBConn, TreeView TVSY, TreeView TVRes, TreeView TVSelRes)
        {
            if (TVSY.SelectedNode == null || TVRes.SelectedNode == null) return;
            // Only nodes at level 2 or deeper are taken as resources. This matches the three-level
            // path PopInRev walks.
            if (TVRes.SelectedNode.Level < 2) return;
            xAdd1(DBConn, TVSY.SelectedNode.Name, TVRes.SelectedNode.Name);
            xPopTV(TVSelRes, TVSY.SelectedNode.Name);
        }
        public static void AddRange(List<CQBClasses.SYRes> xLst, SqlConnection DBConn)
        {
            mLst.Clear();
            mLst.AddRange(xLst);
            // With no connection, only the in-memory list is replaced.
            if (DBConn == null) return;
            UpLoad(DBConn);
        }
        /// <summary>
        /// Returns the highest SeqNo for that stockyard plus one, so gaps are not filled: SeqNos 1
        /// and 3 give 4. A stockyard with no entries gets 1.
        /// </summary>
        public static Int32 xGetNewSeqNo(String xWFId)
        {
            if (mLst.Count == 0) return 1;
            if (mLst.FindAll(p => p.SYId == xWFId).Count == 0) return 1;
            Int32 SeqNo = mLst.FindAll(p => p.SYId == xWFId).Select(p => p.SeqNo).Max() + 1;
            return SeqNo;
        }
        public static List<CQBClasses.SYRes> xGetList()
        {
            // Returns a new list, but it holds the same SYRes objects, so changing an element
            // changes the cached entry.
            return mLst.ToList();
        }
        public static List<CQBClasses.SYRes> GetLstForResId(String ResID)
        {
            return mLst.FindAll(p => p.ResId == ResID).OrderBy(p => p.SeqNo).ToList();
        }
        /// <summary>
        /// Gives the same result as xGetNewSeqNo, the stockyard's highest SeqNo plus one, or 1 when
        /// it has none.
        /// </summary>
        private static Int32 xGetSeqNo(String SYId, String ResID)
        {
            List<CQBClasses.SYRes> xLst = mLst.FindAll(p => p.SYId == SYId).OrderByDescending(p => p.SeqNo).ToList();
            if (xLst.Count == 0) { return 1; }
            return xLst[0].SeqNo + 1;
        }
        /// <summary>
        /// Node keys are resource IDs and node texts are resource names, in ascending SeqNo order.
        /// UpOrDown reselects nodes by this key.
        /// </summary>
        public static void xPopTV(TreeView TV, String xSYID)
        {
            TV.Nodes.Clear();
            List<CQBClasses.SYRes> xLst = mLst.FindAll(p => p.SYId == xSYID).OrderBy(p => p.SeqNo).ToList();
            for (Int32 i = 0; i < xLst.Count; i++)
            {
                TV.Nodes.Add(xLst[i].ResId, Resources.xGetNameFromID(xLst[i].ResId));
            }
        }
        /// <summary>
        /// Selects the matching resource in TVRes by walking keys made from the ID: its first 3
        /// characters, then its first 6, then the full ID. A missing node or an ID shorter than 6
        /// characters throws, and the catch ignores it.
        /// </summary>
        public static void PopInRev(TreeView TVSY, TreeView TVSelRes, TreeView TVRes)
        {
            try
            {
                if (TVSY.SelectedNode == null || TVSelRes.SelectedNode == null) return;
                String SYID = TVSY.SelectedNode.Name;
                String SelResID = TVSelRes.SelectedNode.Name;
                CQBClasses.SYRes xRes = mLst.Find(p => p.SYId == SYID && p.ResId == SelResID);
                if (xRes == null) return;
                TVRes.SelectedNode = TVRes.Nodes[xRes.ResId.Substring(0, 3)].Nodes[xRes.ResId.Substring(0, 6)].Nodes[xRes.ResId];
            }
            catch { }
        }
        /// <summary>
        /// Appends one row per entry below the last used row, filling columns 0–3 (SeqNo, ResId,
        /// SYId, remark) to match the header xDelGarbage writes.
        /// </summary>
        private static void PopInValidSYRes(Worksheet xWS, List<CQBClasses.SYRes> xLst, String xRemark)
        {
            try
            {
                Int32 RowNo = xWS.GetUsedRange().BottomRowIndex + 1;
                for (Int32 i = 0; i < xLst.Count; i++)
                {
                    CellRange xRange = xWS.Range.FromLTRB(0, RowNo + i, 5, RowNo + i);
                    xRange[0].Value = xLst[i].SeqNo;
                    xRange[1].Value = xLst[i].ResId;
                    xRange[2].Value = xLst[i].SYId;
                    xRange[3].Value = xRemark;
                }
            }
            catch 
            { }
        }
        #region Delete
        public static void xDeleteClick(SqlConnection DBConn, TreeView TVSY, TreeView TVSelRes)
        {
            if (TVSY.SelectedNode == null || TVSelRes.SelectedNode == null) return;
            xDelete(DBConn, TVSY.SelectedNode.Name, TVSelRes.SelectedNode.Name);
            xPopTV(TVSelRes, TVSY.SelectedNode.Name);
        }
        /// <summary>
        /// The cached pair is removed only when the SQL delete reports success, so the list and the
        /// table stay aligned.
        /// </summary>
        private static void xDelete(SqlConnection DBConn, String xSYID, String xResID)
        {
            String xQry = "DELETE FROM dbo.PTM_PrjSYRes WHERE ResId = '" + xSqlStr(xResID) + "' AND SYId = '" + xSqlStr(xSYID) + "'  ";
            if(CQSQL.ExeNonQuery(DBConn, xQry, false) == false) return;
            mLst.RemoveAll(p => p.ResId == xResID && p.SYId == xSYID);
        }
        /// <summary>
        /// Unlike xDelete, the cache is cleared whether or not the SQL delete succeeded.
        /// </summary>
        public static void xDeleteAllForSelectedSY(SqlConnection DBConn, String xSYId)
        {
            String xQry = "DELETE FROM dbo.PTM_PrjSYRes WHERE  SYId = '" + xSqlStr(xSYId) + "'  ";
            CQSQL.ExeNonQuery(DBConn, xQry, false);
            mLst.RemoveAll(p => p.SYId == xSYId);
        }
        public static void xDeleteAll(SqlConnection DBConn)
        {
            String xQry = "DELETE FROM dbo.PTM_PrjSYRes  ";
            CQSQL.ExeNonQuery(DBConn, xQry, false);
            mLst.Clear();
        }
        /// <summary>
        /// Reloads resources, locations and this list from the database so the checks use current
        /// data. Rows are then dropped in two passes, and each dropped row is first logged to the
        /// worksheet with its reason.
        /// </summary>
        public static void xDelGarbage(Worksheet xWS, SqlConnection dbConn)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                CellRange xRange = xWS.Range.FromLTRB(0, 0, 5, 0);
                xRange[0].Value = "SeqNo";
                xRange[1].Value = "ResId";
                xRange[2].Value = "SYId";
                xRange[3].Value = "Remark";
                Resources.DownLoad(dbConn);
                Locations.DownLoad(dbConn);
                DownLoad(dbConn);
                List<String> xLstRes9 = Resources.xGetList9().Select(p => p.xID).ToList();
                // Only 9-character resource IDs are checked; IDs of any other length pass this
                // step.
                List<CQBClasses.SYRes> xLstInvalid = mLst.FindAll(p => p.ResId.Length == 9 && !xLstRes9.Contains(p.ResId));
                PopInValidSYRes(xWS, xLstInvalid, "Invalid Resources");
                mLst.RemoveAll(p => p.ResId.Length == 9 && !xLstRes9.Contains(p.ResId));
                // Runs after the resource pass, so a row already dropped for its resource is not
                // listed again as an invalid stockyard.
                List<String> xLstStockyard = Locations.xGetList(gCur.WFID3).Select(p => p.xProcID).ToList();
                xLstInvalid = mLst.FindAll(p => !xLstStockyard.Contains(p.SYId));
                PopInValidSYRes(xWS, xLstInvalid, "Invalid StockYards");
                mLst.RemoveAll(p => !xLstStockyard.Contains(p.SYId));
                // Rewrites the whole table from the cleaned list.
                UpLoad(dbConn);
            }
            catch { }
        }
        #endregion
        #region File
        /// <summary>
        /// Exports stockyard and resource names, not IDs, one line per pair. The file name carries
        /// a timestamp to the second.
        /// </summary>
        public static void WriteToFile(bool xOpen = true)
        {
            // Distinct keeps first-appearance order, so stockyards come out in the order their
            // first entry appears in mLst. Each stockyard's resources are then listed by SeqNo.
            List<String> xLstSY = mLst.Select(p => p.SYId).ToList().Distinct().ToList();
            string xPath = CQBClasses.GVar.Path.DataFile + "SYRess-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            try
            {
                if (System.IO.File.Exists(xPath))
                {
                    System.IO.File.Delete(xPath);
                }
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("StockYard,Resource");
                for (Int32 i = 0; i < xLstSY.Count; i++)
                {
                    String xStrSYName = Processors.xGetNameFromID(xLstSY[i]);
                    List<CQBClasses.SYRes> xLst = mLst.FindAll(p => p.SYId == xLstSY[i]).OrderBy(p => p.SeqNo).ToList();
                    for (Int32 j = 0; j < xLst.Count; j++)
                    {
                        String xStrResName = Resources.xGetNameFromID(xLst[j].ResId);
                        sb.AppendLine(xStrSYName + "," + xStrResName);
                    }
                }
                StreamWriter sw = new StreamWriter(xPath);
                sw.Write(sb);
                sw.Close();
                // UseShellExecute makes the OS open the CSV with its default application.
                if (xOpen)
                { Process.Start(new ProcessStartInfo(xPath) { UseShellExecute = true }); }
            }
            catch
            {
            }

        }
        /// <summary>
        /// Reads the format WriteToFile produces: each line's first two fields are names, which are
        /// mapped back to IDs. Lines with fewer than two fields or a name that can't be mapped are
        /// skipped.
        /// </summary>
        public static void ReadFromFile(SqlConnection DBConn, String xFileName)
        {
            try
            {
                // The cache is cleared before reading. An empty file leaves it empty with no
                // upload, and a failure partway through leaves the rows read so far without saving
                // them.
                mLst.Clear();
                StreamReader sr = new StreamReader(xFileName);
                String xStr = sr.ReadLine();
                if (xStr == null) return;
                do
                {
                    String[] xArr = xStr.Split(',');
                    if (xArr.Length > 1)
                    {
                        String SYID = "";
                        String ResID = "";
                        bool xRes = Processors.xGetIDFromName(xArr[0].Trim(), out SYID);
                        if (xRes)
                        { xRes = Resources.xGetIDFromName(xArr[1].Trim(), out ResID); }
                        if (xRes)
                        {
                            // SeqNos follow line order within each stockyard: three lines for one
                            // stockyard get 1, 2 and 3.
                            Int32 xSeqNo = xGetSeqNo(SYID, ResID);
                            mLst.Add(new CQBClasses.SYRes(SYID, ResID, xSeqNo));
                        }
                    }
                    xStr = sr.ReadLine();
                } while (xStr != null);
                sr.Close();
                if (!SYRess.UpLoad(DBConn)) MessageBox.Show("Data Not Saved");
            }
            catch (Exception)
            {
                MessageBox.Show("Error Data Imported From" + Environment.NewLine + xFileName, CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion
        #region UpOrDwonClick
        /// <summary>
        /// Moves the selected resource one place up or down within its stockyard by swapping SeqNo
        /// with its neighbour, then saves, redraws and reselects it.
        /// </summary>
        public static void UpOrDown(SqlConnection DBConn, TreeView TV, String xSYID, bool MoveUp)
        {
            try
            {
                if (TV.SelectedNode == null) return;
                String xResID = TV.SelectedNode.Name;
                List<CQBClasses.SYRes> xLst = mLst.FindAll(p => p.SYId == xSYID).OrderBy(p => p.SeqNo).ToList();
                if (xLst.Count < 2) return;
                // If SeqNos repeat, the stockyard is renumbered 0..n-1 in current order first; for
                // example 1,2,2 becomes 0,1,2, so the swap always changes the order.
                if (xLst.Count() != xLst.Select(p => p.SeqNo).Distinct().Count())
                {
                    for (Int32 j = 0; j < xLst.Count; j++)
                    { xLst[j].SeqNo = j; }
                }
                // Reversing lets the same swap-with-previous loop move an item down. The item at
                // the front is already at the top or bottom, so the method stops there.
                if (!MoveUp) { xLst.Reverse(); }
                if (xLst[0].ResId == xResID) return;
                for (Int32 i = 1; i < xLst.Count; i++)
                {
                    if (xLst[i].ResId == xResID)
                    {
                        Int32 xSwapVal = xLst[i].SeqNo;
                        xLst[i].SeqNo = xLst[i-1].SeqNo;
                        xLst[i-1].SeqNo = xSwapVal;
                    }
                }
                // xLst holds the same objects as mLst, so this removes them and adds them back
                // with their swapped SeqNos before the full UpLoad.
                mLst.RemoveAll(p => p.SYId == xSYID);
                mLst.AddRange(xLst);
                UpLoad(DBConn);
                SYRess.xPopTV(TV, xSYID);
                TV.SelectedNode = TV.Nodes[xResID];
            }
            catch
            {
            }
        }
        #endregion
    }
}
