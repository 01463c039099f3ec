/*
 * Keeps an in-memory list of default links and mirrors it to the table dbo.PTM_PrjSTDefaultLink.
 * Each link holds a child ID, a linked ID, a style, a lag and a sequence number. DownLoad fills
 * the shared static list from the table. The WinForms handlers change the list first and then
 * write it back: one pair through UpLoadSingle, or the whole table through UpLoad, which deletes
 * every row and reinserts the list in batches. CSV export and import use Resources to turn IDs
 * into names and back. Each method catches its own exceptions and signals failure by returning
 * false, an empty list, or nothing.
 */
using System;
using System.Linq;
using System.IO;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;

using CQBClasses;
namespace DaldaDex
{
    public class STDefaultLinks
    {
        /// <summary>
        /// Shared by every method. DownLoad swaps in a new list object, and GetList returns a new
        /// list that holds the same STDefaultLink objects.
        /// </summary>
        private static List<STDefaultLink> mLst = new List<STDefaultLink>();
        /// <summary>
        /// Returns false instead of throwing when the command fails, so callers can branch on the
        /// result.
        /// </summary>
        private static bool xExeNonQuery(SqlConnection DBConn, string SQL, params SqlParameter[] xParams)
        {
            try
            {
                using (SqlCommand ocmd = new SqlCommand(SQL, DBConn))
                {
                    ocmd.CommandType = CommandType.Text;
                    ocmd.Parameters.AddRange(xParams);
                    ocmd.ExecuteNonQuery();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool UpLoadDBActual(SqlConnection DBConn, List<STDefaultLink> xLst)
        {
            try
            {
                int i1 = 0;
                int i2 = 0;
                bool xOk = true;
                // Taken once, so every row written by one call carries the same timestamp.
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                // i2 counts batches of 100 and i1 is the absolute index. With 250 items the
                // batches cover 0–99, 100–199 and 200–249, and i1 ends at 299, which stops the
                // loop. An empty list makes one pass with nothing selected and returns true.
                do
                {
                    bool blnItemSel = false;
                    StringBuilder SQL1 = new StringBuilder();
                    List<SqlParameter> xParams = new List<SqlParameter>();
                    // At 100 rows of 7 values, one command carries 700 parameters. This stays
                    // under SQL Server's limit of 2100 parameters per request.
                    for (int i = 0; i < 100; ++i)
                    {
                        i1 = i2 * 100 + i;
                        if (i1 < xLst.Count())
                        {
                            // Every column is sent as a string. Appending "" turns a null field
                            // into an empty string.
                            string[] xValues = { xLst[i1].xItemID9 + "", xLst[i1].xItemID9P + "", xLst[i1].xStyle + "", xLst[i1].xLag.ToString(), xLst[i1].xSeqNo.ToString(), GVar.ConnString.UserID + "", xTimeStamp };
                            StringBuilder xRow = new StringBuilder();
                            for (int k = 0; k < xValues.Length; k++)
                            {
                                // Names take the form @p{row}_{column}, for example @p3_4. They
                                // only need to be unique within one batch, because each batch is a
                                // new command.
                                xRow.Append(",@p" + i + "_" + k);
                                xParams.Add(new SqlParameter("@p" + i + "_" + k, xValues[k]));
                            }
                            // Substring(1) drops the leading comma that the loop adds before the
                            // first value. The same is done for the row list in the INSERT below.
                            SQL1.Append(",(" + xRow.ToString().Substring(1) + ")");
                            blnItemSel = true;
                        }
                    }
                    ++i2;
                    if (blnItemSel)
                    {
                        string SQL = "INSERT INTO dbo.PTM_PrjSTDefaultLink (xItemID9,xItemID9P,xStyle,xLag,xSeqNo,xUserId,xTimeStamp) VALUES" + SQL1.ToString().Substring(1);
                        // A failed insert makes the method return false; the later batches
                        // are still sent.
                        if (!xExeNonQuery(DBConn, SQL, xParams.ToArray()))
                            xOk = false;
                    }
                } while (i1 < xLst.Count());
                return xOk;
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
                // The delete and the inserts run as separate commands. If the inserts then fail,
                // the deleted rows are not restored.
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjSTDefaultLink", false))
                    return false;
                return UpLoadDBActual(DBConn, mLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces the database rows for one pair with the copy in mLst, so callers must update
        /// mLst first. If the pair is not in mLst, the delete has already run and the method
        /// returns false.
        /// </summary>
        public static bool UpLoadSingle(SqlConnection DBConn, string xItemID9, string xItemID9P)
        {
            try
            {
                if (!xExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjSTDefaultLink WHERE xItemID9 = @xItemID9 AND xItemID9P = @xItemID9P ", new SqlParameter("@xItemID9", xItemID9 + ""), new SqlParameter("@xItemID9P", xItemID9P + "")))
                    return false;
                // Takes the first match. xAddClick removes any existing copy of a pair before
                // adding it again.
                int index = mLst.FindIndex(p => p.xItemID9 == xItemID9 && p.xItemID9P == xItemID9P);
                if (index == -1)
                    return false;
                return UpLoadDBActual(DBConn, new List<STDefaultLink> { mLst[index] });
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Fields are read by column name and the strings are trimmed. A NULL or non-numeric xLag
        /// or xSeqNo throws, and then the whole result is an empty list, including rows already
        /// read.
        /// </summary>
        public static List<STDefaultLink> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {                
                List<STDefaultLink> xList = new List<STDefaultLink>();
                while (oReader.Read())
                {
                    STDefaultLink Li = new STDefaultLink();
                    Li.xItemID9 = oReader["xItemID9"].ToString().Trim();
                    Li.xItemID9P = oReader["xItemID9P"].ToString().Trim();
                    Li.xStyle = oReader["xStyle"].ToString().Trim();
                    Li.xLag = Convert.ToInt32(oReader["xLag"].ToString());
                    Li.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString());
                    xList.Add(Li);
                }
                return xList;
            }
            catch
            {
                return new List<STDefaultLink>();
            }
        }
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                // Cleared before the query, so a failed query leaves the list empty rather than
                // stale.
                mLst.Clear();
                SqlCommand ocmd1 = new SqlCommand("SELECT * FROM dbo.PTM_PrjSTDefaultLink", DBConn);
                ocmd1.CommandType = CommandType.Text;
                using (SqlDataReader oReader = ocmd1.ExecuteReader())
                {
                    mLst = ActualDBDownLoad(oReader);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Replaces the contents of mLst with the objects from xLst. A null connection keeps the
        /// change in memory only; otherwise the whole table is rewritten.
        /// </summary>
        public static void AddRange(List<STDefaultLink> xLst, SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                if (DBConn == null)
                    return;
                UpLoad(DBConn);
            }
            catch
            {

            }
        }
        public static void xAddClick(SqlConnection DBConn, TreeView TVCItem, TreeView TVPItems, ListBox LstStyles, TextBox txtLag)
        {
            try
            {
                // Only nodes at depth 2 or deeper are accepted. Their Name is used as the item ID
                // below.
                if (TVCItem.SelectedNode == null || (TVCItem.SelectedNode != null && TVCItem.SelectedNode.Level < 2))
                {
                    MessageBox.Show("Select Structure Item");
                    return;
                }
                if (TVPItems.SelectedNode == null || (TVPItems.SelectedNode != null && TVPItems.SelectedNode.Level < 2))
                {
                    MessageBox.Show("Select Link Item");
                    return;
                }
                // With no style selected, the first entry of the list is picked and shown.
                if (LstStyles.SelectedIndex == -1)
                    LstStyles.SelectedIndex = 0;
                string xStyle = LstStyles.Text;
                string xItemID9 = TVCItem.SelectedNode.Name;
                string xItemID9P = TVPItems.SelectedNode.Name;
                // A link from an item to itself is ignored.
                if (xItemID9 == xItemID9P)
                    return;
                int xLag = 0;
                // Text that is not a number gives a lag of 0, and the box is rewritten so it shows
                // the value actually stored.
                int.TryParse(txtLag.Text, out xLag);
                txtLag.Text = xLag.ToString();
                int xSeq = 1;
                // The new link goes after the child's highest sequence number. For existing values
                // 101, 102 and 105 it gets 106; a child with no links starts at 1.
                List<STDefaultLink> xLst = mLst.FindAll(p => p.xItemID9 == xItemID9).OrderByDescending(p => p.xSeqNo).ToList();
                if (xLst.Count > 0)
                    xSeq = xLst[0].xSeqNo + 1;
                // Re-adding an existing pair replaces its style and lag and moves it to the end.
                mLst.RemoveAll(p => p.xItemID9 == xItemID9 && p.xItemID9P == xItemID9P);
                mLst.Add(new STDefaultLink(xItemID9, xItemID9P, xStyle, xLag, xSeq));
                UpLoadSingle(DBConn, xItemID9, xItemID9P);
            }
            catch
            {
            }
        }
        public static void xUpdate(SqlConnection DBConn, TreeView TVChild, TreeView TVParent, TextBox txtLag)
        {
            try
            {
                string xItemID9 = TVChild.SelectedNode.Name;
                // xPopTV names its nodes as child ID + linked ID, so Substring(9) assumes a
                // 9-character child ID. A missing selection, or a pair not in mLst (FindIndex
                // returns -1), throws and is swallowed, which leaves nothing changed.
                string xItemID9P = TVParent.SelectedNode.Name.Substring(9);
                if (xItemID9 == xItemID9P)
                    return;

                int xLag = 0;
                int.TryParse(txtLag.Text, out xLag);
                txtLag.Text = xLag.ToString();
                int i = mLst.FindIndex(p => p.xItemID9 == xItemID9 && p.xItemID9P == xItemID9P);
                mLst[i].xLag = xLag;
                UpLoadSingle(DBConn, xItemID9, xItemID9P);
            }
            catch
            {
            }
        }
        public static void xRemoveClick(SqlConnection DBConn, TreeView TV, TreeView TVSel)
        {
            try
            {
                if (TV.SelectedNode == null || (TV.SelectedNode != null && TV.SelectedNode.Level < 2))
                    return;
                if (TVSel.SelectedNode == null)
                    return;
                // Splits the composite node key built by xPopTV at character 9.
                string xItemID9 = TVSel.SelectedNode.Name.Substring(0, 9);
                string xItemID9P = TVSel.SelectedNode.Name.Substring(9);
                if (!xExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjSTDefaultLink WHERE xItemID9 = @xItemID9 AND xItemID9P = @xItemID9P", new SqlParameter("@xItemID9", xItemID9), new SqlParameter("@xItemID9P", xItemID9P)))
                    return;
                
                // mLst is only changed after the database delete succeeds, so memory and table
                // stay matched when the delete fails.
                mLst.RemoveAll(p => p.xItemID9 == xItemID9 && p.xItemID9P == xItemID9P);
                xPopTV(TV, TVSel);
            }
            catch
            {
            }
        }
        public static void xRemoveAll(SqlConnection DBConn, TreeView TV, TreeView TVSel)
        {
            try
            {
                if (TV.SelectedNode == null || (TV.SelectedNode != null && TV.SelectedNode.Level < 2))
                    return;
                string xItemID9 = TV.SelectedNode.Name;
                // The result of the delete is ignored, so the in-memory links are removed even
                // when the delete fails.
                xExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjSTDefaultLink WHERE xItemID9 = @xItemID9", new SqlParameter("@xItemID9", xItemID9 + ""));
                mLst.RemoveAll(p => p.xItemID9 == xItemID9);
                TVSel.Nodes.Clear();
            }
            catch
            {
            }
        }
        public static void xDelAll(SqlConnection DBConn)
        {
            try
            {
                // Empties both the table and the list without a confirmation step.
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjSTDefaultLink  ", false);
                mLst.Clear();
            }
            catch
            {
            }
        }
        public static void xPopTV(TreeView TVC, TreeView TVSel)
        {
            try
            {
                // Cleared first, so when no valid child is selected the view is left empty.
                TVSel.Nodes.Clear();
                if (TVC.SelectedNode == null || TVC.SelectedNode.Level < 2)
                    return;
                string xItemID9 = TVC.SelectedNode.Name;
                List<STDefaultLink> xLst = mLst.FindAll(p => p.xItemID9 == xItemID9).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst.Count(); i++)
                    TVSel.Nodes.Add(xLst[i].xItemID9 + xLst[i].xItemID9P, Resources.xGetNameFromID(xLst[i].xItemID9P) + " ( " + xLst[i].xLag.ToString() + " ) : ( " + xLst[i].xStyle + " )");
            }
            catch
            {
            }
        }
        public static List<STDefaultLink> GetList()
        {
            try
            {
                // The list is new, but the STDefaultLink objects in it are the same ones held by
                // mLst.
                return mLst.ToList();
            }
            catch
            {
                return new List<STDefaultLink>();
            }
        }
        public static List<STDefaultLink> GetLinksForItemID(string xItemID9)
        {
            List<STDefaultLink> xLinks = new List<STDefaultLink>();
            try
            {
                // Sorted by sequence number. An unknown ID gives an empty list.
                xLinks = mLst.FindAll(p => p.xItemID9 == xItemID9).OrderBy(p => p.xSeqNo).ToList();
            }
            catch { }
            return xLinks;

        }
        public static void xWriteToFile(bool xOpen = true)
        {
            try
            {
                // The timestamp in the name gives each export its own file.
                string strFileName = GVar.Path.DataFile + "STDefaultLinks-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                StringBuilder data = new StringBuilder();
                // xReadFile has no special case for this header. It is still never imported,
                // because " Lag" fails int.TryParse.
                data.AppendLine("WorkFront, Item, Link-Style, Lag");

                // Rows from all children are mixed together and ordered only by sequence number.
                List<STDefaultLink> xLst = mLst.OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst.Count(); i++)
                    data.AppendLine(Resources.xGetNameFromID(xLst[i].xItemID9) + "," + Resources.xGetNameFromID(xLst[i].xItemID9P) + "," + xLst[i].xStyle + "," + xLst[i].xLag.ToString());
                StreamWriter sw = new StreamWriter(strFileName);
                sw.Write(data);
                sw.Close();
                if (xOpen)
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(strFileName) { UseShellExecute = true });
            }
            catch
            {
            }
        }
        public static void xReadFile(SqlConnection DBConn, string xFileName)
        {
            try
            {
                // Cleared before the file check, so a missing file leaves memory empty while the
                // table is untouched.
                mLst.Clear();
                if (!File.Exists(xFileName))
                {
                    MessageBox.Show("File Not found In." + Environment.NewLine + xFileName, GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                   
                // Numbering starts at 101 and rises by one for each accepted row, so file order
                // becomes link order.
                int xSeq = 101;
                string xItemID9 = "";
                string xItemID9P = "";
                string xLinkStyle = "";
                int xLag = 0;
                StreamReader sr = new StreamReader(new FileStream(xFileName, FileMode.Open, FileAccess.Read));
                string[] xSplit;
                while (!sr.EndOfStream)
                {
                    xSplit = sr.ReadLine().ToString().Trim().Split(',');
                    // Lines with fewer than four fields are skipped, and fields after the fourth
                    // are ignored.
                    if (xSplit.Length < 4)
                        continue;
                    if(Resources.xGetIDFromName(xSplit[0], out xItemID9) && Resources.xGetIDFromName(xSplit[1], out xItemID9P))
                    {
                        xLinkStyle = xSplit[2];
                        // A row is kept only if both names resolve to IDs, LinkTasks.xChkLinkStyle
                        // accepts the style and the lag parses. Duplicate pairs in the file are
                        // not merged.
                        if (LinkTasks.xChkLinkStyle(xLinkStyle) && int.TryParse(xSplit[3],out xLag))
                            mLst.Add(new STDefaultLink(xItemID9, xItemID9P, xLinkStyle, xLag, xSeq++));
                    }
                }
                // Replaces the whole table with the imported list.
                UpLoad(DBConn);
                sr.Close();
            }
            catch
            {
            }
        }
        public static void MoveUpOrDown(SqlConnection DBConn, TreeView TV, TreeView TVSel, bool xUP)
        {
            try
            {
                if (TV.SelectedNode == null || (TV.SelectedNode != null && TV.SelectedNode.Level < 2))
                    return;
                if (TVSel.SelectedNode == null)
                    return;
                string xItemID9 = TV.SelectedNode.Name;                
                string xMenuID = TVSel.SelectedNode.Name;
                string xItemID9P = xMenuID.Substring(9);
                List<STDefaultLink> xLst = mLst.FindAll(p => p.xItemID9 == xItemID9).OrderBy(p => p.xSeqNo).ToList();
                // Reversing for a move down lets the same rule apply in both directions: swap with
                // the previous entry. For seq 101 A, 102 B, 103 C, moving C up gives C 102 and B
                // 103, and moving A down gives A 102 and B 101.
                if (!xUP)
                    xLst.Reverse();
                if (xLst.Count < 2)
                    return;
                // The selected link is already at the top in the chosen direction.
                if (xLst[0].xItemID9P == xItemID9P)
                    return;
                // When sequence numbers repeat, a swap would change nothing. So they are rewritten
                // as 0, 1, 2… in xLst's current order; for example 5, 5, 7 become 0, 1, 2.
                if (xLst.Count() != xLst.Select(p => p.xSeqNo).Distinct().Count())
                    for (int i = 0; i < xLst.Count(); i++)
                        xLst[i].xSeqNo = i;
                for (int i = 1; i < xLst.Count; i++)
                {
                    if (xLst[i].xItemID9P == xItemID9P)
                    {
                        int j = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                        xLst[i - 1].xSeqNo = j;
                        break;
                    }
                }
                // The whole table is rewritten so the swapped sequence numbers are stored.
                UpLoad(DBConn);
                xPopTV(TV, TVSel);
                // Reselects the moved node by its key, so repeated clicks keep moving the same
                // link.
                TVSel.SelectedNode = TVSel.Nodes[xMenuID];
            }
            catch
            {
            }
        }
    }
}
