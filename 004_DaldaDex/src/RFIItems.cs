/*
 * Keeps RFI items in a static in-memory cache and mirrors it to the dbo.PTM_PrjRFIItem table by
 * deleting rows and inserting them again, for the whole table, one group or a single row. Items
 * are grouped by the first nine characters of a twelve-character xID, and that prefix is matched
 * against Resources IDs for the tree, the spreadsheet and the CSV export. The editing paths (xSave
 * from a worksheet, xReadFile from CSV, MoveUpOrDown12 from a tree view) change the cache first
 * and then upload the affected rows. Most methods swallow exceptions and return false, an empty
 * list or a placeholder.
 */
using CQBClasses;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DaldaDex
{
   public class RFIItems
    {
        /// <summary>
        /// Shared by every method here. The download, import and save paths replace its contents,
        /// and DownLoad_ItemID hands this same list object back to its caller.
        /// </summary>
        private static List<RFIItem> mLst = new List<RFIItem>();

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal; null becomes an
        /// empty string.
        /// </summary>
        private static string xEsc(string xValue)
        {
            return (xValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Inserts up to 100 rows per INSERT, stamping every row with the current user and one
        /// timestamp taken at the start. k counts batches, and l ends each pass at the last index
        /// tried, so the loop stops once that index passes the end. For 250 items the batches are
        /// 0-99, 100-199 and 200-249, and l ends at 299. An empty list sends nothing and returns
        /// true. A failed batch returns false, and the earlier batches stay written.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<RFIItem> xLst)
        {
            try
            {
                int l = 0;
                int k = 0;
                string TS = DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    bool dataAdded = false;
                   
                    StringBuilder SB = new StringBuilder();
                    for (int i = 0; i < 100; i++)
                    {
                        l = k * 100 + i;
                        if (l < xLst.Count)
                        {
                           
                            SB.Append(",('" + xEsc(xLst[l].xID) + "'," +
                                            "'" + xEsc(xLst[l].xRFIItem) + "'," + xLst[l].xSeqNo.ToString() + "," +
                                            "'" + xEsc(GVar.ConnString.UserID) + "'," +
                                            "'" + TS + "')");
                            dataAdded = true;
                        }
                    }
                    k++;
                    // When the count is an exact multiple of 100, the last pass adds nothing, and
                    // this check stops an empty VALUES list from being sent.
                    if (dataAdded)
                    {
                        string mySQL = "INSERT INTO dbo.PTM_PrjRFIItem (xID,xRFIItem,xSeqNo,xUserId,xTimeStamp) VALUES" + SB.ToString().Substring(1);
                        if (!CQSQL.ExeNonQuery(DBConn, mySQL, false)) { return false; }
                    }

                } while (l < xLst.Count);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads all remaining rows. Any failure, such as a non-numeric xSeqNo, discards the rows
        /// already read and returns an empty list.
        /// </summary>
        public static List<RFIItem> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<RFIItem> xLst = new List<RFIItem>();
                while (oReader.Read())
                {
                    RFIItem xNew = new RFIItem();
                    xNew.xID = oReader["xID"].ToString().Trim();
                    xNew.xRFIItem = oReader["xRFIItem"].ToString().Trim();
                    xNew.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString().Trim());
                    xLst.Add(xNew);
                }

                return xLst;
            }
            catch
            {
                return new List<RFIItem>();
            }
        }

        /// <summary>
        /// The delete's result is not checked, so only the insert decides the return value.
        /// </summary>
        public static bool UpLoadSingle(SqlConnection DBConn, RFIItem xNew)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjRFIItem WHERE xID = '" + xEsc(xNew.xID) + "'", false);
                List<RFIItem> xLst = new List<RFIItem>() { xNew };
                return ActualDBUpLoad(DBConn, xLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Deletes every stored row with a 12-character xID starting with xID9, then inserts the
        /// cache entries that pass the same test, so the table's group ends up equal to the cache's
        /// group.
        /// </summary>
        public static bool UpLoad12ByID9(SqlConnection DBConn, string xID9)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjRFIItem WHERE LEN(xID) = 12 AND LEFT (xID,9)= '" + xEsc(xID9) + "'", false)) { return false; }
                List<RFIItem> xLst = mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xID9);
                return ActualDBUpLoad(DBConn, xLst);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Empties the whole table and then inserts the full cache, so after a successful run the
        /// table mirrors the cache.
        /// </summary>
        public static bool UpLoad(SqlConnection DBConn)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjRFIItem", false)) { return false; }
                return ActualDBUpLoad(DBConn, mLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// On failure the cache stays cleared and the error message is shown.
        /// </summary>
        public  static bool DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                SqlCommand myCM = new SqlCommand("SELECT * FROM dbo.PTM_PrjRFIItem", DBConn);
                myCM.CommandType = CommandType.Text;
                using (SqlDataReader oReader = myCM.ExecuteReader())
                {
                    mLst.AddRange(ActualDBDownLoad(oReader));
                }

                return true;
            }
            catch(Exception EX)
            {
                MessageBox.Show(EX.Message);
                return false;
            }
        }
        /// <summary>
        /// Replaces the whole cache with only the rows sharing the first nine characters of
        /// xItemID, so items of other groups drop out of memory. If xItemID is shorter than nine
        /// characters, the message is shown and an empty list is returned.
        /// </summary>
        public static List<RFIItem> DownLoad_ItemID(SqlConnection DBConn, string xItemID)
        {
            try
            {
                mLst.Clear();
               
                SqlCommand myCM = new SqlCommand("SELECT * FROM dbo.PTM_PrjRFIItem WHERE LEFT(xID,9) = @xID9", DBConn);
                myCM.CommandType = CommandType.Text;
                myCM.Parameters.AddWithValue("@xID9", xItemID.Substring(0, 9));
                using (SqlDataReader oReader = myCM.ExecuteReader())
                {
                    mLst.AddRange(ActualDBDownLoad(oReader));
                }

                return mLst;
            }
            catch(Exception EX)
            {
                MessageBox.Show(EX.Message);
                return new List<RFIItem>();
            }
        }
      
        /// <summary>
        /// The cache entry is removed before the database delete runs, so it is gone even if that
        /// delete fails.
        /// </summary>
        public static bool xDelete(SqlConnection DBConn, string xID)
        {
            try
            {
                mLst.RemoveAll(p => p.xID == xID);
                return CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjRFIItem  WHERE xID = '" + xEsc(xID) + "' ", false);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Takes the highest 12-character xID in the group as a number and adds one, so
        /// 123456789105 gives 123456789106. An empty cache or empty group yields xID9 followed by
        /// "101", and a non-numeric ID yields an empty string.
        /// </summary>
        private static string GetNewID(string xID9)
        {
            try
            {
                if (mLst.Count == 0) { return xID9 + "101"; }
                List<RFIItem> xLst = mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xID9).OrderByDescending(p => Convert.ToInt64(p.xID)).ToList();
                if (xLst.Count == 0) { return xID9 + "101"; }
                return (Convert.ToInt64(xLst[0].xID) + 1).ToString();
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Returns the group's highest xSeqNo plus one. It returns 100001 for an empty cache or
        /// group, and 0 on failure.
        /// </summary>
        private static int GetNewxSeqNo(string xID9)
        {
            try
            {
                if (mLst.Count == 0) { return 100001; }
                List<RFIItem> xLst = mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xID9).OrderByDescending(p => Convert.ToInt64(p.xSeqNo)).ToList();
                if (xLst.Count == 0) { return 100001; }
                return xLst[0].xSeqNo + 1;
            }
            catch
            {
                return 0;
            }
        }
        
        public static List<RFIItem> GetList12FromID9(string xID9)
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xID9).OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<RFIItem>();
            }
        }
       
        public static string xGetNameFromID(string xID)
        {
            try
            {
                if (mLst.Count == 0) { return "-"; }
                if (xID == null) { return "-"; }
                RFIItem xT = new RFIItem();
                xT = mLst.Find(p => p.xID == xID);
                if (xT == null) { return "-"; }
                return xT.xRFIItem;
            }
            catch
            {
                return "-";
            }
        }
        /// <summary>
        /// The stored text is lowercased but not trimmed, while the searched name is both
        /// lowercased and trimmed. When nothing matches, xT ends up null rather than the fresh
        /// instance assigned first.
        /// </summary>
        public static bool xGetByName(string xRFIItem, out RFIItem xT)
        {
            xT = new RFIItem();
            try
            {
                xT = mLst.Find(p => p.xRFIItem.ToLower() == xRFIItem.ToLower().Trim());
                if (xT == null) { return false; }
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static List<RFIItem> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<RFIItem>();
            }
        }
      
        /// <summary>
        /// A null connection keeps the change in memory only; otherwise the whole table is
        /// rewritten and the upload result is ignored.
        /// </summary>
        public static void AddRange(List<RFIItem> xLst, SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                if (DBConn == null) { return; }
                UpLoad(DBConn);
            }
            catch
            {

            }
        }

       
      
        /// <summary>
        /// Reads a worksheet in the layout popWS writes: row 0 is the header, and rows 1 through
        /// the last used row become items. IDs count up from xID9 followed by "001", so 123456789
        /// gives 123456789001, 123456789002 and so on, and each xSeqNo is the row index. The old
        /// group leaves the cache first, so the renumbered items don't sit beside stale ones.
        /// </summary>
        public static void xSave(SqlConnection DBConn, string xID9, DevExpress.Spreadsheet.Worksheet WS)
        {
            try
            {
                long xBaseNo = long.Parse(xID9.ToString() + "001");
                int r2 = WS.GetUsedRange().BottomRowIndex;

                mLst.RemoveAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xID9);
                for (int i = 1; i <= r2; i++)
                {
                    var row = WS.Rows[i];
                    RFIItem xT = new RFIItem() { xID = (xBaseNo++).ToString(), xSeqNo = i, xRFIItem = row[0].Value.ToString() };
                    mLst.Add(xT);
                }
                UpLoad12ByID9(DBConn, xID9);

            }
            catch
            {

            }
        }
        /// <summary>
        /// An unknown ID does nothing. An empty description shows a prompt and leaves the item
        /// unchanged.
        /// </summary>
        public static void xUpdate(SqlConnection DBConn, string xID, string xRFIDesc)
        {
            try
            {
                RFIItem xOld = mLst.Find(p => p.xID == xID);
                if (xOld == null) { return; }
                xOld.xID = xID;
                if (xRFIDesc == "")
                {
                    MessageBox.Show("Please Give RFIItem");
                    return;
                }
                else
                {
                    xOld.xRFIItem = xRFIDesc;
                }
                UpLoadSingle(DBConn, xOld);
            }
            catch
            {

            }
        }
    
        /// <summary>
        /// After Resources builds the tree, each third-level node's Name is used as the group
        /// prefix, and that group's items are added under it in xSeqNo order. Item nodes are keyed
        /// by their full xID, which MoveUpOrDown12 reads back from the selection.
        /// </summary>
        public static void xPopTV12(TreeView TV, string xFlagLinOrNonLin)
        {
            try
            {
                Resources.IPopTV(TV, xFlagLinOrNonLin, false);
                foreach (TreeNode n1 in TV.Nodes)
                {
                    foreach (TreeNode n2 in n1.Nodes)
                    {
                        foreach (TreeNode n3 in n2.Nodes)
                        {
                            List<RFIItem> xLst = GetList12FromID9(n3.Name);
                            foreach (RFIItem xT in xLst)
                            {
                                n3.Nodes.Add(xT.xID, xT.xRFIItem);
                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Only item nodes (Level 3) with a 12-character key qualify. Moving down reuses the
        /// move-up swap on the reversed list. With A=1, B=2 and C=3, moving C up gives C=2 and B=3.
        /// Moving A down reverses the list to C, B, A and gives A=2 and B=1. The group is then
        /// uploaded, the tree rebuilt and the item reselected.
        /// </summary>
        public static void MoveUpOrDown12(SqlConnection DBCQConn, TreeView TV, string xFlagLinOrNonLin, bool MoveUp)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level != 3) { return; }
                string xID = TV.SelectedNode.Name;
                List<RFIItem> xLst = new List<RFIItem>();
                if (xID.Length != 12) { return; }
                string xID9 = xID.Substring(0, 9);
                xLst = mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xID9);
                if (xLst.Count < 2) { return; }
                xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                // With duplicate sequence numbers a swap would change nothing, so the group is
                // renumbered 0 to n-1 in its current order. These are the cached objects, so the
                // new numbers persist.
                if (xLst.Count() != xLst.Select(p => p.xSeqNo).Distinct().Count())
                {
                    for (int i = 0; i < xLst.Count; i++)
                    {
                        xLst[i].xSeqNo = i;
                    }
                }
                if (!MoveUp)
                {
                    xLst.Reverse();
                }
                // The item is already first in this direction, so there is nothing to swap.
                if (xLst[0].xID == xID) { return; }
                for (int i = 1; i < xLst.Count; i++)
                {
                    if (xLst[i].xID == xID)
                    {
                        int sortsave = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                        xLst[i - 1].xSeqNo = sortsave;
                    }
                }
                UpLoad12ByID9(DBCQConn, xID9);
                xPopTV12(TV, xFlagLinOrNonLin);
                PTMFunctions.SelectNode12ByID(TV, xID);
            }
            catch
            {

            }
        }

        public static bool xExists(string xID, string xRFIItem)
        {
            try
            {
                return mLst.Exists(p => p.xID == xID && p.xRFIItem == xRFIItem);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Writes a header in row 0 and the group's texts from row 1 in xSeqNo order, which is the
        /// layout xSave reads back. EndUpdate sits in finally so the batch update always ends, even
        /// if filling fails.
        /// </summary>
        public static void popWS(DevExpress.Spreadsheet.IWorkbook WB, string xID)
        {
            WB.BeginUpdate();
            try
            {
                DevExpress.Spreadsheet.Worksheet WS = WB.Worksheets.ActiveWorksheet;
                WS.GetUsedRange().Clear();
                var row = WS.Rows[0];
                WS.FreezeRows(0);
                row[0].Value = "RIF Description";
                 
                    WS.Columns[0].Width = 1000;
                int r = 1;
                List<RFIItem> xLstRFIItems = mLst.FindAll(p => p.xID.Substring(0, 9) == xID).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLstRFIItems.Count; i++)
                {
                    WS.Rows[r++][0].Value = xLstRFIItems[i].xRFIItem;
                }
            }
            catch
            {

            }
            finally
            {
                WB.EndUpdate();
            }
        }
        /// <summary>
        /// Walks Resources from xGetList3 through xGetList6 to xGetList9. Each item whose first
        /// nine characters match a resource ID is written as that resource's name and the item
        /// text. The timestamped name makes each export a new file; with xOpen set, the file is
        /// opened by its associated application.
        /// </summary>
        public static bool xWriteToFile(bool xOpen)
        {
            try
            {
                string xFileName = GVar.Path.DataFile + "226_RFIItems- " + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                string xStr = "";
                StringBuilder SB = new StringBuilder();
                SB.AppendLine("ItemCode,RFIItem");

                List<Resource> xLstMajor = Resources.xGetList3();
                for (int i = 0; i < xLstMajor.Count; i++)
                {
                    List<Resource> xLst = Resources.xGetList6(xLstMajor[i].xID);
                    for (int j = 0; j < xLst.Count; j++)
                    {
                        List<Resource> xLst9 = Resources.xGetList9(xLst[j].xID);
                        for (int k = 0; k < xLst9.Count; k++)
                        {
                            List<RFIItem> xRFIItem = mLst.FindAll(p => p.xID.Substring(0,9) == xLst9[k].xID);
                            for (int l = 0; l < xRFIItem.Count; l++)
                            {
                                xStr = xLst9[k].xName + "," + xRFIItem[l].xRFIItem;
                                SB.AppendLine(xStr);
                            }
                        }
                    }
                }
                

                StreamWriter W = new StreamWriter(xFileName);
                W.Write(SB);
                W.Close();
                W.Dispose();

                if (xOpen)
                {
                    Process p = new Process { StartInfo = new ProcessStartInfo(xFileName) { UseShellExecute = true } };
                    p.Start();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Reads the layout xWriteToFile writes. Lines with fewer than two fields are skipped, and
        /// fields past the second are ignored. Each first field is looked up as a resource name,
        /// and lines whose name is not found are dropped. Matched items get IDs counting up from
        /// that resource's ID plus "001" and xSeqNo from 0, then replace the entire cache and
        /// table.
        /// </summary>
        public static bool xReadFile(SqlConnection DBConn, string xFileName, out int LineNo)
        {
            LineNo = 0;
            try
            {
                StreamReader SR = new StreamReader(xFileName);
                string xString = "";
                string[] xValues;
                List<RFIItem> xLst = new List<RFIItem>();
                List<RFIItem> xLstID = new List<RFIItem>();
                 
                SR.ReadLine(); //removes the first line which is the header
                do
                {
                    // The count includes the final read that returns null, so a header plus three
                    // data lines ends at 4.
                    LineNo = LineNo + 1;
                    xString = SR.ReadLine();
                    if (xString == null) { break; }
                    xValues = xString.Split(',');
                    if (xValues.Count() >= 2)
                    {
                        string xID = xValues[0];
                        string xRFIItem = xValues[1]; //The second bit is the value
                        xLst.Add(new RFIItem(xID, xRFIItem, 0));
                    }
                } while (xString != null);

                List<string> xLstItems9 = xLst.Select(p => p.xID).Distinct().ToList();
                for (int i = 0; i < xLstItems9.Count; i++)
                {
                    string xID = "";
                    if (Resources.xGetIDFromName(xLstItems9[i], out xID))
                    {
                        long xBaseNo = Convert.ToInt64(xID + "001"); //the code to be inserted into the DB
                        List<RFIItem> xLstV = xLst.FindAll(p => p.xID == xLstItems9[i]);
                        for (int k = 0; k < xLstV.Count; k++)
                        {
                            xLstID.Add(new RFIItem((xBaseNo++).ToString(), xLstV[k].xRFIItem, k)); //list to upload to the DB
                        }

                    }
                }

                SR.Close();
                mLst.Clear();
                mLst.AddRange(xLstID);
                return UpLoad(DBConn);
            }
            catch
            {
                return false;
            }
        }


    }
}
