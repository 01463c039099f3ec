/*
 * Keeps every floor record in one static in-memory list and syncs that list with a SQL Server
 * table. Uploads work by deleting a building's rows, or all rows, and re-inserting them from the
 * list. DownLoadAll reloads the list from the table, so lookups, tree-node filling and worksheet
 * output only see data after it has run. The first three characters of a floor ID select its
 * building, and most filters use that prefix. SaveWS rebuilds a building's floors from an edited
 * DevExpress worksheet, re-uploads them, and hands each row to FloorWFs.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using System.Linq;
using CQBClasses;
using DevExpress.Spreadsheet;
using System.IO;
using System.Windows.Forms;

namespace DaldaDex
{
    public class Floors
    {
        /// <summary>
        /// Shared cache for all static members. DownLoadAll replaces its contents, SaveWS replaces
        /// one building's entries, xDeleteById9 removes entries, and the lookups read from it.
        /// </summary>
        private static List<Floor> mLst = new List<Floor>();
        protected static string mTBName = "PTM_PrjBldFloors";
        #region ==========  db Access  
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. A null passes through, and string concatenation then turns it into an
        /// empty '' literal.
        /// </summary>
        private static string SqlText(string xValue)
        {
            return xValue == null ? null : xValue.Replace("'", "''");
        }
        /// <summary>
        /// Inserts the list in batches of up to 100 rows, one multi-row INSERT per batch. All rows
        /// get the same user ID and a single timestamp taken before the first batch. It returns
        /// false at the first failed batch, and batches already sent stay inserted.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<Floor> xLst)
        {
            try
            {
                // ii is the list index of the last slot tried. LpCnt counts batches, so batch n
                // covers indexes n*100 to n*100+99.
                int ii = 0; int LpCnt = 0;
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    bool xExit = false;
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    // The inner loop always runs all 100 slots, so ii ends at LpCnt*100+99. For
                    // 250 items the batches cover 0-99, 100-199 and 200-249, and then ii is 299,
                    // which ends the loop.
                    for (int i = 0; i < 100; i++)
                    {
                        ii = (LpCnt * 100) + i;
                        if (ii < xLst.Count)
                        {
                            sb.Append(",('" + SqlText(xLst[ii].xId9) + "','" + SqlText(xLst[ii].xName) + "','" + SqlText(xLst[ii].xDesc) + "'," + xLst[ii].SeqNo.ToString() + ",'" + SqlText(GVar.ConnString.UserID) + "','" + xTimeStamp + "')");
                            xExit = true;
                        }
                    }
                    LpCnt += 1;
                    // Set only when the batch received at least one row. With exactly 200 items,
                    // the third pass adds nothing and skips the INSERT. With an empty list, no
                    // query is sent and the method returns true.
                    if (xExit)
                    {
                        // Substring(1) drops the leading comma of the first appended tuple.
                        string qry = "INSERT INTO dbo." + mTBName + " (xId9,xName,xDesc,SeqNo,xUserId,xTimeStamp) VALUES" + sb.ToString().Substring(1);
                        if (!CQSQL.ExeNonQuery(DBConn, qry)) { return false; }
                    }
                } while (ii < xLst.Count);
                return true;
            }
            catch
            { return false; }
        }
        
        /// <summary>
        /// Re-uploads one floor from the cache by deleting its database row and inserting the
        /// cached copy. It returns false without touching the database if the ID is not cached.
        /// </summary>
        public static bool UpLoadSingle(SqlConnection DBConn, string xID9)
        {
            try
            {
                Floor xSt = mLst.Find(p => p.xId9 == xID9);
                if (xSt == null) { return false; }
                string qry = "DELETE FROM dbo." + mTBName + " WHERE xId9 = '" + SqlText(xID9) + "' ";
                if (!CQSQL.ExeNonQuery(DBConn, qry)) { return false; }
                return ActualDBUpLoad(DBConn, new List<Floor> { xSt });
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces every database row whose ID starts with the three-character building ID. The
        /// delete result is ignored, so insertion proceeds even if the delete fails. An ID shorter
        /// than three characters makes Substring throw, which is caught and gives false.
        /// </summary>
        public static bool UpLoadByBuilding(SqlConnection DBConn, string xID3)
        {
            try
            {
                string qry = "DELETE FROM dbo." + mTBName + " WHERE LEFT(xId9,3) = '"+ SqlText(xID3)+"'";
                CQSQL.ExeNonQuery(DBConn, qry);
                return ActualDBUpLoad(DBConn, mLst.FindAll(p => p.xId9.Substring(0, 3)  == xID3));
            }
            catch
            {
                return false;
            }
        }
        public static bool UpLoadAll(SqlConnection DBConn)
        {
            try
            {
                // Clears the whole table before re-inserting the entire cache.
                string qry = "DELETE FROM dbo." + mTBName;
                CQSQL.ExeNonQuery(DBConn, qry);
                return ActualDBUpLoad(DBConn, mLst);
            }
            catch
            {
                return false;
            }
        }
        public static bool UpLoadForBuildingID3(SqlConnection DBConn, string xBuildingID3)
        {
            try
            {
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Reads all remaining rows into new Floor objects with trimmed text. If any row fails,
        /// such as a SeqNo that does not convert to Int32, the whole result is replaced by an empty
        /// list.
        /// </summary>
        public static List<Floor> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<Floor> xLst = new List<Floor>();
                while (oReader.Read())
                {
                    Floor xSt = new Floor();
                    xSt.xId9 = oReader["xId9"].ToString().Trim();
                    xSt.xName = oReader["xName"].ToString().Trim();
                    xSt.xDesc = oReader["xDesc"].ToString().Trim();
                    xSt.SeqNo = Convert.ToInt32( oReader["SeqNo"].ToString().Trim());
                    xLst.Add(xSt);
                }
                return xLst;
            }
            catch
            {
                return new List<Floor>();
            }
        }
        public static void DownLoadAll(SqlConnection DBConn)
        {
            try
            {
                // The cache is cleared before the query. A failing query or read therefore leaves
                // it empty rather than holding stale rows.
                mLst.Clear();
                SqlCommand DBCmd = new SqlCommand("SELECT * FROM dbo." + mTBName + " ", DBConn);
                DBCmd.CommandType = System.Data.CommandType.Text;
                using SqlDataReader oReader = DBCmd.ExecuteReader();
                mLst.AddRange(ActualDBDownLoad(oReader));
            }
            catch
            { }
        }
        public static void DownLoadByAln(SqlConnection DBConn)
        {

        }
        /// <summary>
        /// Only the table changes here. The cache does not see the recovered rows until DownLoadAll
        /// runs again.
        /// </summary>
        public static bool Recover(SqlConnection DBConn, string xDelTimeStamp)
        {
            try
            {
                // Copies back the rows saved under the given deletion timestamp in
                // dbo.xDel_PTM_PrjBldFloors.
                string qry = "INSERT INTO dbo." + mTBName + " (xId9,xName,xDesc,SeqNo,xUserId,xTimeStamp)" +
                    "SELECT xId9,xName,xDesc,SeqNo,xUserId,xTimeStamp FROM dbo.xDel_" + mTBName + " WHERE DelTimeStamp = '" + SqlText(xDelTimeStamp) + "'";
                return CQSQL.ExeNonQuery(DBConn, qry);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Deletes only database rows for the building. The cache still holds its floors
        /// afterwards.
        /// </summary>
        internal static void xDeleteForBuildingID3(SqlConnection DBConn, string xBuildingID3)
        {
            try
            {
                string xqry = "DELETE FROM dbo." + mTBName + " WHERE  LEFT(xId9,3) = '" + SqlText(xBuildingID3) + "' ";
                CQSQL.ExeNonQuery(DBConn, xqry);
            }
            catch
            {

            }

        }
        /// <summary>
        /// Removes the floor from both the table and the cache, then deletes StQuants and Tasks
        /// records keyed by the same ID.
        /// </summary>
        internal static void xDeleteById9(SqlConnection DBConn, string xStId9)
        {
            try
            {
                string xqry = "DELETE FROM dbo." + mTBName + " WHERE   xId9 = '" + SqlText(xStId9) + "' ";
                CQSQL.ExeNonQuery(DBConn, xqry);
                mLst.RemoveAll(p => p.xId9 == xStId9);
                
                xDeleteDependancy(DBConn, xStId9);
            }
            catch
            {

            }
        }

        private static void xDeleteDependancy(SqlConnection DBConn, string xID)
        {
            try
            {
                StQuants.xDelAllForStr(DBConn,xID);
                Tasks.xDelAllForSTIDSel(DBConn,xID);
            }
            catch
            {

            }
        }
        #endregion
        #region ==========  txt file Write, Read and Export Excel

        internal static bool WriteToFile(string WFID3, bool xOpen)
        {

            try
            {
                // The name combines the data path, the work-front name and a second-resolution
                // timestamp. A file that already exists under that name is deleted first.
                string xFName = GVar.Path.DataFile + "352_Floors_" + WorkFronts.xGetNameByID(WFID3) + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                if (File.Exists(xFName)) { File.Delete(xFName); }
                System.Text.StringBuilder sb = new ();
                sb.AppendLine("BuildingType,CH,Name,Desc,KMFrom,KMTo");
                return true;

            }
            catch
            { return false; }

        }

        public static bool xReadFile(SqlConnection DBConn, string WFID3, string xFileName)
        {
            try
            {
                StreamReader FileReader = new StreamReader(xFileName);
                List<Floor> xLst = new List<Floor>();

                // The first line is treated as a header and skipped. An empty file, or one with
                // only a header, returns false.
                string xTmp = FileReader.ReadLine();
                if (xTmp == null) { return false; }
                string xKMFrom = "", xKMTo="", xKMTot = "", xHCName = "", xName = "",xDesc="";
                double xKMFr = 0;  double xKMTotal = 0;double xKMto = 0;

                xTmp = FileReader.ReadLine();
                if (xTmp == null) { return false; }
                
                do
                {
                    string[] xTemp = xTmp.Split(',');
                    // Lines with fewer than six comma-separated fields are ignored. Field order is
                    // building name, KM from, name, description, KM to, and KM total.
                    if (xTemp.Length > 5)
                    {
                        xHCName = xTemp[0].Trim(); xKMFrom = xTemp[1].Trim().Replace("(","").Replace(")",""); xName = xTemp[2].Trim(); xDesc = xTemp[3].Trim(); xKMTo = xTemp[4].Trim().Replace("(", "").Replace(")", ""); xKMTot = xTemp[5].Trim().Replace("(",  "").Replace(")", "");
                        string xBuildingID3 = "";
                        // Only lines whose first field matches a known building name are
                        // processed.
                        if (Buildings.xGetIDFromName(xHCName, out xBuildingID3))
                            {
                            // Each KM string is registered with BaseCHS if it is not already
                            // known, then validated by KMs.xCheckKM, which may rewrite it through
                            // ref. Any KM that fails validation aborts the import with false.
                            if (!BaseCHS.CheckKMStr(WFID3, xKMFrom)) { BaseCHS.AddKMStrIfReqD(DBConn, WFID3, xKMFrom); }
                            if (!KMs.xCheckKM(WFID3, ref xKMFrom, out xKMFr)) { return false; }

                            if (!BaseCHS.CheckKMStr(WFID3, xKMTo)) { BaseCHS.AddKMStrIfReqD(DBConn, WFID3, xKMTo); }
                            if (!KMs.xCheckKM(WFID3, ref xKMTo, out xKMto)) { return false; }

                            if (!BaseCHS.CheckKMStr(WFID3, xKMTot)) { BaseCHS.AddKMStrIfReqD(DBConn, WFID3, xKMTot); }
                            if (!KMs.xCheckKM(WFID3, ref xKMTot, out xKMTotal)) { return false; }

                            // A blank name becomes the building name plus the KM-from value, and a
                            // blank description copies the name.
                            if (xName == "") { xName = xHCName + "-" + xKMFrom; }
                            if (xDesc == "") { xDesc = xName; }
                        }
                    }
                    xTmp = FileReader.ReadLine();
                }
                while (xTmp != null);
                FileReader.Close();

                for (int i = 0; i < xLst.Count; i++)
                {
                    xLst[i].xId9 = GetNewID(xLst[i].xId9);
                    mLst.Add(xLst[i]);
                }

                foreach (string xBID3 in xLst.Select(p => p.xId9.Substring(0, 3)).Distinct().ToList())
                { UpLoadByBuilding(DBConn, xBID3); }

                return true;
            }
            catch
            {
                // Any exception during the import is reported to the user in a message box.
                MessageBox.Show("Error Data Imported From" + Environment.NewLine + xFileName, GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
        }
        #endregion
        #region ========== data access

        public static List<Floor> GetListForItem(string WFID3, string xItemID9)
        {
            try
            {
                List<STWF> xSTWFs = STWFs.xGetListByListWFID9(WFItems.GetListByItemID9(WFID3, xItemID9).FindAll(p => p.WFId9.Substring(0, 3) == WFID3).Select(p => p.WFId9).Distinct().ToList());
                List<string> xSTs = xSTWFs.Select(p => p.xSTID9).ToList();
                return new List<Floor>();
            }
            catch
            { return new List<Floor>(); }
        }
        public static string GetNameByID(string xId)
        {
            try
            {
                // A null ID or an unknown ID gives "-", while an exception gives an empty string,
                // so callers can tell the two outcomes apart.
                if (xId == null) { return "-"; }
                Floor xSt = mLst.Find(p => (p.xId9.Length == xId.Length) && (p.xId9 == xId));
                if (xSt == null) { return "-"; }
                return xSt.xName;
            }
            catch
            { return ""; }
        }
        public static bool GetNameByID(string xID, out string xName)
        {
            xName = "";
            try
            {
                // Returns false with an empty name when the cache is empty or the ID is not found.
                if (mLst.Count == 0) { return false; }
                Floor xSt = mLst.Find(p => p.xId9 == xID);
                if (xSt == null) { return false; }
                xName = xSt.xName;
                return true;
            }
            catch
            { return false; }
        }

        public static List<Floor> GetByBuildingID3(string xBuildingID3)
        {
            try
            {
                // Matches on the three-character building prefix and orders by SeqNo. Any ID
                // shorter than three characters throws, and the method then returns an empty list.
                return mLst.FindAll(p => p.xId9.Substring(0,3) == xBuildingID3).OrderBy(p=> p.SeqNo).ToList();
            }
            catch
            { return new List<Floor>(); }
        }
        public static List<Floor> GetListAll()
        {
            try
            {
                // Returns a new list, but its elements are the same Floor objects held in the
                // cache.
                return mLst.ToList();
            }
            catch
            { return new List<Floor>(); }
        }

        public static List<Floor> GetList(string WFID3)
        {
            try
            {
                // Returns all cached floors ordered by SeqNo, whatever WFID3 is.
                return mLst.OrderBy(p=> p.SeqNo).ToList();
            }
            catch
            { return new List<Floor>(); }
        }
        
        public static List<Floor> GetListFromIDLst(List<string>  xLstID)
        {
            try
            {
                return mLst.FindAll(p => xLstID.Contains(p.xId9)).OrderBy(p => p.SeqNo).ToList();
            }
            catch
            { return new List<Floor>(); }
        }
        /// <summary>
        /// If the ID is not found, List.Find returns null, so xST is null when false is returned.
        /// If xId is null, the comparison throws before assignment, and xST keeps the new empty
        /// Floor.
        /// </summary>
        public static bool GetByID(string xId, out Floor xST)
        {
            xST = new Floor();
            try
            {
                xST = mLst.Find(p => (p.xId9.Length == xId.Length) && (p.xId9 == xId));
                if (xST == null) { return false; }
                return true;
            }
            catch
            { return false; }
        }
        public static bool GetByName(string WFID3, string xName, out Floor xSt)
        {
            xSt = new Floor();

            try
            {
                return true;
            }
            catch
            { return false; }
        }
        /// <summary>
        /// Never returns null. A missing ID or an exception yields a fresh empty Floor.
        /// </summary>
        public static Floor GetByID(string xId)
        {
           
            try
            {
                Floor xSt = mLst.Find(p => (p.xId9.Length == xId.Length) && (p.xId9 == xId));
                if (xSt == null) { return new Floor(); }
                return xSt;
            }
            catch
            { return new Floor(); }
        }

        #endregion
        #region ==========  xharp Functions
        /// <summary>
        /// Produces the next numeric ID within a building. A building "123" with no floors gets
        /// "123101101", and with "123101101" and "123101105" cached the result is "123101106".
        /// Every ID of that building must parse as Int64, otherwise the result is an empty string.
        /// </summary>
        private static string GetNewID(string xBuildingID3)
        {
            try
            {
                List<Floor> xLst = mLst.FindAll(p => p.xId9.Substring(0,3) == xBuildingID3);
                if (xLst.Count == 0) { return xBuildingID3 + "101101"; }
                xLst = xLst.OrderBy(p => Convert.ToInt64(p.xId9)).Reverse().ToList();
                return Convert.ToString(Convert.ToInt64(xLst[0].xId9) + 1);
            }
            catch
            { return ""; }
        }

        /// <summary>
        /// Compares names case-insensitively and trims only the argument, not the stored names. The
        /// first match wins, and xID stays "-9999" when nothing matches.
        /// </summary>
        public static bool xGetIDFromName(string xName, out string xID)
        {
            xID = "-9999";
            try
            {
                if(mLst.Count == 0) { return false; }
                Floor xST = mLst.Find(p => p.xName.ToLower() == xName.ToLower().Trim());
                if (xST == null) { return false; }
                xID = xST.xId9;
                return true;
            }

            catch
            { return false; }
        }

        /// <summary>
        /// Replaces the node's children with one child per floor of the building named by the node.
        /// Each child uses the floor ID as key and the floor name as text, in cache order.
        /// </summary>
        public static void xPopNodeLoc(TreeNode xNode3,string WFID3)
        {
            try
            {
                xNode3.Nodes.Clear();
                string xID3 = xNode3.Name;
                List<Floor> xLst = mLst.FindAll(p => p.xId9.Substring(0, 3) == xID3 );
                for (int i = 0; i < xLst.Count; i++)
                {
                    xNode3.Nodes.Add(xLst[i].xId9, xLst[i].xName);
                }
            }
            catch
            {

            }

        }
        /// <summary>
        /// Fills the active sheet with one row per floor of the building, ordered by SeqNo, below a
        /// bold header row. Column 0 holds the ID and is hidden, and FloorWFs.xPopRow fills the
        /// remaining columns of each row.
        /// </summary>
        internal static void xPopWS(IWorkbook xWB, string xBuildingID3)
        {
            try
            {
                // The finally block pairs this with EndUpdate, so the workbook leaves update mode
                // even when filling throws.
                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                DevExp.CheckWBStyle(xWB, "BOLD");

                xWS.FreezeRows(0);
                Row Hr1 = xWS.Rows[0];
                Hr1.Style = xWB.Styles["BOLD"];
                Hr1[0].Value = "ID";
                Hr1[1].Value = "Name";               
                Hr1[2].Value = "Desc";
                Hr1[3].Value = "Floor Type";
                Hr1[4].Value = "Floor Type";

                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Width = 300;
                xWS.Columns[2].Width = 600;
                xWS.Columns[3].Width = 600;
                xWS.Columns[4].Width = 300;
                xWS.Columns[5].Width = 300;
                Hr1.Style = xWB.Styles["BOLD"];

                List<Floor> xLst = mLst.FindAll(p => p.xId9.Substring(0,3) == xBuildingID3).OrderBy(p => p.SeqNo).ToList();
                for (int i = 0; i < xLst.Count; i++)
                {
                    
                    Row Vr = xWS.Rows[i + 1];
                    Vr[0].Value = xLst[i].xId9;
                    Vr[1].Value = xLst[i].xName;
                    Vr[2].Value = xLst[i].xDesc;

                    List<WorkFront> xLstWFID9 = WorkFronts.xGet9All("3");
                    FloorWFs.xPopRow(Vr, xLst[i].xId9);
                    
                }
            }
            catch
            {
            }
            finally
            { xWB.EndUpdate(); }
        }
        /// <summary>
        /// Adds FloorWFs entries under the building node for each floor, in SeqNo order.
        /// </summary>
        internal static void xPopNode(TreeNode xNode3)
        {
            try
            {
                string xBuildingID3 = xNode3.Name;
                List<Floor> xLst = mLst.FindAll(p => p.xId9.Substring(0, 3) == xBuildingID3).OrderBy(p => p.SeqNo).ToList();
                for (int i = 0; i < xLst.Count; i++)
                { 
                    List<WorkFront> xLstWFID9 = WorkFronts.xGet9All("3");
                    FloorWFs.xPopNode(xNode3, xLst[i]);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Rebuilds the selected building's floors from the sheet, replacing the cached ones. It
        /// does nothing when no tree node is selected.
        /// </summary>
        internal static void SaveWS(SqlConnection DBConn, Worksheet WS, TreeView TV)
        {
            try
            {
                if ((TV.SelectedNode == null)) { return; }
                string xBuildingID3 = TV.SelectedNode.Name;
                Building xBldg = Buildings.xGetByID(xBuildingID3);
                // The old floors are dropped before reading the sheet, so rows deleted in the
                // sheet disappear from the cache and, after the upload below, from the table.
                mLst.RemoveAll(p => p.xId9.Substring(0, 3) == xBuildingID3);
                CellRange xCellRange = WS.GetUsedRange();
                int xCol = xCellRange.RightColumnIndex;
                // The first used row is taken as the header, and data starts on the next row.
                for (int i = xCellRange.TopRowIndex + 1; i <= xCellRange.BottomRowIndex; i++)
                {
                    Row Vr = WS.Rows[i];
                    Floor xSt = new Floor();
                    // A row with an empty Name is skipped. Later rows, and the uploads below,
                    // are still processed.
                    if (Vr[1].Value == null || Vr[1].Value.ToString().Trim() == "")
                    {
                        continue;
                    }
                    xSt.xName = Vr[1].Value.ToString();
                    if (Vr[2].Value == null || Vr[2].Value.ToString().Trim() == "")
                    {
                        // A blank description is filled with the name and written back into the
                        // sheet cell.
                        Vr[2].Value = xSt.xName;
                    }
                    xSt.xDesc = Vr[2].Value.ToString();

                    // SeqNo is the sheet row index, and the ID is the building ID plus that index
                    // in six digits. Row 5 of building "123" becomes "123000005", so moving rows
                    // changes floor IDs. The hidden ID column is not read.
                    xSt.SeqNo = i;
                    xSt.xId9 = xBldg.xId3 + xSt.SeqNo.ToString("000000");
                    mLst.Add(xSt);
                    // xCol is the rightmost used column, which tells FloorWFs how far the row's
                    // per-work-front cells extend.
                    FloorWFs.xSave(Vr, xSt.xId9, xCol);
                }
                // The floors are uploaded before their FloorWFs rows, and both are replaced per
                // building.
                UpLoadByBuilding(DBConn, xBldg.xId3);
                FloorWFs.UpLoadByBuilding(DBConn,xBldg.xId3);
            }
            catch
            {

            }

        }

        #endregion
    }

}
