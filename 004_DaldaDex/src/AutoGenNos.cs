/*
 * Keeps an in-memory cache of auto-numbering series (ID, prefix, starting number, sequence number)
 * and mirrors it to the dbo.PTM_PrjAutoGenNo table. DownLoad fills the static list from the table,
 * and the lookup methods, tree view, combo box and CSV export all read from that list. Edits go to
 * the list first and then to the table. UpLoadSingle replaces one row by deleting and reinserting
 * it. UpLoad rewrites the whole table from the list inside a transaction. ActualDBUpLoad is the
 * shared insert path, so every writer depends on the list already holding the wanted state.
 */
using CQBClasses;
using DevExpress.Office.Utils;
using DevExpress.Utils.Extensions;
using DevExpress.XtraPrinting.Native;
using PTM_DLL;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DaldaDex
{
    /// <summary>
    /// Static helper class: all members share the single cache below, so every form that uses it
    /// sees the same series.
    /// </summary>
    public class AutoGenNos
    {
        /// <summary>
        /// Process-wide cache of series records; xID is the key used by tree nodes, combo values
        /// and row deletes.
        /// </summary>
        private static List<AutoGenNo> mLst = new List<AutoGenNo>();

        /// <summary>
        /// The cache is changed before the DELETE runs, so if the command throws, false is returned
        /// with the record already gone from memory.
        /// </summary>
        public static bool DeleteSingle(SqlConnection DBConn, string xID)
        {
            try
            {
                mLst.Remove(p => p.xID == xID);

                using (var xCmd = new SqlCommand(@"DELETE FROM dbo.PTM_PrjAutoGenNo WHERE xID = @xID", DBConn))
                {
                    xCmd.Parameters.AddWithValue("@xID", (object)xID ?? "");
                    xCmd.ExecuteNonQuery();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the full table contents with mLst; callers must set mLst first, as AddRange,
        /// xReadFile and UpOrDown do.
        /// </summary>
        private static void UpLoad(SqlConnection DBConn)
        {
            try
            {
                // Every row in the table is deleted before the in-memory list is written back, so
                // the table ends up matching mLst. If the insert fails after the delete, the
                // delete is rolled back and the error is passed on.
                using (var xCmd = new SqlCommand(@"BEGIN TRANSACTION", DBConn))
                {
                    xCmd.ExecuteNonQuery();
                }
                CQSQL.ExeNonQuery(DBConn, @"DELETE FROM dbo.PTM_PrjAutoGenNo");
                ActualDBUpLoad(DBConn, mLst);
                using (var xCmd = new SqlCommand(@"COMMIT TRANSACTION", DBConn))
                {
                    xCmd.ExecuteNonQuery();
                }
            }
            catch
            {
                // The @@TRANCOUNT check keeps ROLLBACK from raising its own error when the failure
                // happened before BEGIN TRANSACTION took effect.
                using (var xCmd = new SqlCommand(@"IF @@TRANCOUNT > 0 ROLLBACK TRANSACTION", DBConn))
                {
                    xCmd.ExecuteNonQuery();
                }
                throw;
            }
        }

        /// <summary>
        /// Writes one record by deleting any row with its xID and inserting it again; this is not
        /// wrapped in a transaction and errors are swallowed, so callers get no signal of failure.
        /// </summary>
        public static void UpLoadSingle(SqlConnection DBConn, AutoGenNo T)
        {
            try
            {
                using (var xCmd = new SqlCommand(@"DELETE FROM dbo.PTM_PrjAutoGenNo WHERE xID = @xID", DBConn))
                {
                    xCmd.Parameters.AddWithValue("@xID", (object)T.xID ?? "");
                    xCmd.ExecuteNonQuery();
                }
                ActualDBUpLoad(DBConn, new List<AutoGenNo> { T });
            }
            catch
            {

            }
        }

        /// <summary>
        /// Inserts rows with multi-row INSERT statements of up to 100 rows each; the list is not
        /// deduplicated and existing rows are not removed here.
        /// </summary>
        public static void ActualDBUpLoad(SqlConnection DBConn, List<AutoGenNo> xLst)
        {
            try
            {
                // k is the absolute index into xLst and n is the batch number. Example with 250
                // records: batch 0 covers 0–99, batch 1 covers 100–199, and batch 2 covers 200–249
                // while k runs on to 299 and ends the loop.
                int k = 0;
                int n = 0;
                // Taken once, so every row from one call gets the same timestamp across all
                // batches.
                var xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                //UpLoad in batch of 100 records
                do
                {
                    // Stays false when a batch has no rows; that happens for an empty list, or for
                    // an exact multiple of 100 where the last pass finds nothing. No INSERT is
                    // then sent.
                    var xIrep = false;
                    var xVal = new StringBuilder();
                    var xCmd = new SqlCommand();
                    for (int i = 0; i < 100; i++)
                    {
                        k = (n * 100) + i;
                        if (k < xLst.Count)
                        {
                            // Parameter names use the in-batch index i, so each batch reuses
                            // @xID0..@xID99 on a fresh command. The two integer columns are
                            // written straight into the SQL text, while the string columns go
                            // through parameters.
                            xVal.Append(@",(@xID" + i + @",@xPrefix" + i + @"," +
                                        xLst[k].xStartingNumber.ToString() + @"," +
                                        xLst[k].xSeqNo.ToString() + @",@xUserId,@xTimeStamp)");
                            xCmd.Parameters.AddWithValue("@xID" + i, (object)xLst[k].xID ?? "");
                            xCmd.Parameters.AddWithValue("@xPrefix" + i, (object)xLst[k].xPrefix ?? "");
                            xIrep = true;
                        }
                    }
                    n = n + 1;

                    if (xIrep)
                    {
                        // Substring(1) drops the leading comma that every VALUES group begins
                        // with.
                        string xQry = "INSERT INTO dbo.PTM_PrjAutoGenNo " +
                             "(xID,xPrefix,xStartingNumber,xSeqNo," +
                             "xUserId,xTimeStamp)" +
                             " VALUES" + xVal.ToString().Substring(1);

                        // The user ID and timestamp are added once per command and shared by all
                        // rows in the batch.
                        xCmd.Parameters.AddWithValue("@xUserId", (object)GVar.ConnString.UserID ?? "");
                        xCmd.Parameters.AddWithValue("@xTimeStamp", xTimeStamp);
                        xCmd.CommandText = xQry;
                        xCmd.Connection = DBConn;
                        xCmd.ExecuteNonQuery();
                    }
                    xCmd.Dispose();
                } while (k < xLst.Count);

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Reads every row from the reader into new records. If any value fails to convert, the
        /// rows already read are discarded and an empty list is returned.
        /// </summary>
        public static List<AutoGenNo> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<AutoGenNo> xLst = new List<AutoGenNo>();
                while (oReader.Read())
                {
                    var xT = new AutoGenNo();

                    xT.xID = oReader["xID"].ToString().Trim();
                    xT.xPrefix = oReader["xPrefix"].ToString().Trim();
                    xT.xStartingNumber = Convert.ToInt32(oReader["xStartingNumber"].ToString().Trim());
                    xT.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString());

                    xLst.Add(xT);
                }
                return xLst;
            }
            catch
            {
                return new List<AutoGenNo>();
            }
        }

        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                // The cache is cleared before querying, so a failed query leaves it empty rather
                // than holding stale records.
                mLst.Clear();
                SqlCommand myCommand = new SqlCommand(@"SELECT * FROM dbo.PTM_PrjAutoGenNo", DBConn);
                myCommand.CommandType = System.Data.CommandType.Text;

                using (SqlDataReader oReader = myCommand.ExecuteReader()) { mLst.AddRange(ActualDBDownLoad(oReader)); }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns "101" for the first series. Otherwise it takes the first ID in descending string
        /// order and adds one (e.g. "101","102" → "103"). A non-numeric ID makes the conversion
        /// throw and "" is returned.
        /// </summary>
        private static string xGetNewID3()
        {
            try
            {
                var xAGS = mLst.OrderByDescending(p => p.xID).ToList();

                if (xAGS.Count == 0) return "101";
                else return Convert.ToString(Convert.ToInt32(xAGS[0].xID) + 1);

            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Returns a copy sorted by sequence number, so callers can reorder it without touching the
        /// cache.
        /// </summary>
        public static List<AutoGenNo> xGetList()
        {
            try
            {
                return mLst.OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<AutoGenNo>();
            }
        }

        public static bool xGetIDFromPrefix(string xName, out string xID)
        {
            xID = "";
            try
            {
                if (mLst.Count == 0)
                {
                    return false;
                }

                // Case-insensitive match; the input is trimmed but the stored prefix is not, and
                // the first match wins.
                var xAGN = mLst.Find(p => p.xPrefix.ToLower() == xName.ToLower().Trim());
                if (xAGN == null)
                {
                    return false;
                }
                else
                {
                    xID = xAGN.xID;
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        public static bool xGetPrefixFromID(string xID, out string xPrefix)
        {
            xPrefix = "";
            try
            {
                if (mLst.Count == 0)
                {
                    return false;
                }

                // Exact, case-sensitive match on xID.
                var xAGN = mLst.Find(p => p.xID == xID);
                if (xAGN == null)
                {
                    return false;
                }
                else
                {
                    xPrefix = xAGN.xPrefix;
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The new instance only covers the throw path; Find overwrites it with null when no record
        /// has this ID, so callers must check the return value or null.
        /// </summary>
        public static bool xGetByID(string xID, out AutoGenNo xAutoGenSeries)
        {
            xAutoGenSeries = new AutoGenNo();
            try
            {
                // Find returns the cached object itself, so changes the caller makes to it change
                // the cache too (xUpdate relies on this).
                xAutoGenSeries = mLst.Find(p => p.xID == xID);
                if (xAutoGenSeries == null) return false;
                else return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns null when the ID is not cached, and a new empty record only if the search
        /// throws.
        /// </summary>
        public static AutoGenNo xGetByID(string xID)
        {
            try
            {
                var xAutoGenSeries = mLst.Find(p => p.xID == xID);

                return xAutoGenSeries;
            }
            catch
            {
                return new AutoGenNo();
            }
        }

        /// <summary>
        /// Unlike xGetIDFromPrefix, this comparison is case-sensitive and the input is not trimmed.
        /// </summary>
        public static AutoGenNo xGetByName(string xPrefix)
        {
            try
            {
                if (mLst.Count == 0) return null;

                return mLst.Find(p => p.xPrefix == xPrefix);

            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns one past the largest sequence number (e.g. 1,2,5 → 6), or 1 for an empty cache;
        /// 0 only if the search throws.
        /// </summary>
        private static int xGetNewSeqNo()
        {
            try
            {
                if (mLst.Count == 0) return 1;

                var xAGS = mLst.OrderByDescending(p => p.xSeqNo).ToList();

                if (xAGS.Count == 0) return 1;
                else return xAGS[0].xSeqNo + 1;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Replaces the cache with the given list; a null connection updates memory only, otherwise
        /// the table is rewritten to match.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<AutoGenNo> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                if (DBConn == null) return;
                UpLoad(DBConn);
            }
            catch
            {
            }
        }

        public static void xAdd(SqlConnection DBConn, TreeView TV, TextBox txtPrefix, TextBox txtStartingNo)
        {
            try
            {
                // Checks that the trimmed prefix is not empty.
                if (txtPrefix.Text.Trim() == "" || txtPrefix.Text.Trim() == null)
                {
                    MessageBox.Show("Invalid Prefix");
                    return;
                }

                // This duplicate check is case-sensitive, while xUpdate and xReadFile compare
                // prefixes case-insensitively.
                if (mLst.Exists(p => p.xPrefix == txtPrefix.Text.Trim()))
                {
                    MessageBox.Show("Duplicate Prefix");
                    return;
                }

                var xT = new AutoGenNo();
                xT.xID = xGetNewID3();
                xT.xSeqNo = xGetNewSeqNo();
                xT.xPrefix = txtPrefix.Text.Trim();
                var xn = 0;
                // A starting number that does not parse is stored as 0.
                int.TryParse(txtStartingNo.Text, out xn);
                xT.xStartingNumber = xn;

                // The record is added to the cache before the database write, and UpLoadSingle
                // swallows its own errors, so the tree can show a series the table lacks.
                mLst.Add(xT);
                UpLoadSingle(DBConn, xT);

                xPopTV(TV);
                // Nodes are keyed by xID in xPopTV, so the new series can be selected by its ID.
                TV.SelectedNode = TV.Nodes[xT.xID];
            }
            catch
            {
            }
        }

        public static void xUpdate(SqlConnection DBConn, string xID, TreeView TV, TextBox txtPrefix, TextBox txtStartingNo)
        {
            try
            {
                if (txtPrefix.Text.Trim() == "" || txtPrefix.Text.Trim() == null)
                {
                    MessageBox.Show("Invalid Prefix");
                    return;
                }

                // Leaves out the record being edited, so saving with an unchanged prefix does not
                // count as a duplicate.
                var xList = mLst.FindAll(p => p.xID != xID);

                if (xList.Exists(p => p.xPrefix.ToLower() == txtPrefix.Text.Trim().ToLower()))
                {
                    MessageBox.Show("Duplicate Prefix");
                    return;
                };

                AutoGenNo xT = new AutoGenNo();

                // The returned object is the cached record, so the assignments below edit the
                // cache in place before it is written.
                xGetByID(xID, out xT);
                if (xT == null)
                {
                    return;
                }

                xT.xPrefix = txtPrefix.Text.Trim();

                var xn = 0;
                int.TryParse(txtStartingNo.Text, out xn);
                xT.xStartingNumber = xn;

                UpLoadSingle(DBConn, xT);
                xPopTV(TV);
                TV.SelectedNode = TV.Nodes[xT.xID];
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the tree in sequence-number order. Node Name holds xID and node Text shows the
        /// prefix, which xDelete and UpOrDown read back through SelectedNode.Name.
        /// </summary>
        public static void xPopTV(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                List<AutoGenNo> xLst = mLst.OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst.Count; i++)
                {
                    TV.Nodes.Add(xLst[i].xID, xLst[i].xPrefix);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies a record's prefix and starting number into the edit boxes; the boxes are left
        /// unchanged when the ID is not cached.
        /// </summary>
        public static void xPopInRev(string xID, TextBox txtPrefix, TextBox txtStartingNo)
        {
            try
            {
                var T = new AutoGenNo();

                if (!xGetByID(xID, out T))
                {
                    return;
                }
                txtPrefix.Text = T.xPrefix;
                txtStartingNo.Text = T.xStartingNumber.ToString();
            }
            catch
            {
            }
        }

        public static void xDelete(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    MessageBox.Show("Select Prefix to Delete.");
                    return;
                }

                var xID = TV.SelectedNode.Name;

                DeleteSingle(DBConn, xID);

                xPopTV(TV);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Exports the cache as CSV to a new timestamped file under GVar.Path.DataFile. The column
        /// order is the one xReadFile expects.
        /// </summary>
        public static bool xWriteToFile(bool xOpen)
        {
            try
            {
                var xFilePath = GVar.Path.DataFile + @"214_AutoGenSeriess- " + DateTime.Now.ToString("yyyyMMddHHmmss") + @".csv";
                var xH = "";
                StringBuilder xCsv = new StringBuilder();

                xH = "xID,Prefix,StartingNumber,SeqNo";
                xCsv.AppendLine(xH);

                // Reassigns the cache to a copy sorted by xID, so the cache's order changes as a
                // side effect of exporting.
                mLst = mLst.OrderBy(p => p.xID).ToList();

                for (int i = 0; i < mLst.Count; i++)
                {
                    xH = (mLst[i].xID + "," +
                         mLst[i].xPrefix + "," +
                         mLst[i].xStartingNumber.ToString() + "," +
                         mLst[i].xSeqNo.ToString());

                    xCsv.AppendLine(xH);
                }

                var xSW = new System.IO.StreamWriter(xFilePath);
                xSW.Write(xCsv);
                xSW.Close();
                xSW.Dispose();
                // UseShellExecute lets the OS open the CSV with whatever program is registered for
                // that file type.
                if (xOpen)
                {
                    var xInfo = new ProcessStartInfo(xFilePath);

                    xInfo.UseShellExecute = true;
                    xInfo.FileName = xFilePath;

                    Process.Start(xInfo);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Imports a CSV like the one xWriteToFile writes and, on success, replaces both the cache
        /// and the table with its rows. LineNo counts the data lines read after the header, so
        /// after a failure it tells the caller which line was being parsed.
        /// </summary>
        public static bool xReadFile(SqlConnection DBConn, string xFileName, out int LineNo)
        {
            LineNo = 0;

            try
            {
                var SR = new System.IO.StreamReader(xFileName);
                var xEntireLine = "";
                string[] xF;
                var xLst = new List<AutoGenNo>();

                // Skips the header row.
                SR.ReadLine();
                do
                {
                    LineNo = LineNo + 1;
                    xEntireLine = SR.ReadLine();
                    if (xEntireLine == null) { break; }
                    else
                    {
                        xF = xEntireLine.Split(',');
                        if (xF.Count() >= 3)
                        {
                            var xT = new AutoGenNo();
                            xT.xID = xF[0];
                            xT.xPrefix = xF[1];
                            // A starting number that does not parse becomes 0. A SeqNo that does
                            // not convert throws, which abandons the whole import before the cache
                            // or table is changed.
                            int.TryParse(xF[2], out xT.xStartingNumber);
                            xT.xSeqNo = Convert.ToInt32(xF[3]);

                            // The first row wins. Later rows that repeat an ID, or a prefix
                            // compared case-insensitively after trimming, are dropped without
                            // notice.
                            if (!xLst.Exists(p => p.xID == xT.xID))
                            {
                                if (!xLst.Exists(p => p.xPrefix.ToLower().Trim() == xT.xPrefix.ToLower().Trim()))
                                {
                                    xLst.Add(xT);
                                }
                            }
                        }
                    }
                } while (xEntireLine != null);

                SR.Close();

                // Reached only after the whole file has parsed, so a bad line leaves the existing
                // data in place.
                mLst.Clear();
                mLst.AddRange(xLst);
                UpLoad(DBConn);

                return true;

            }
            catch
            {
                return false;
            }
        }

        public static bool IDExists(string xID)
        {
            try
            {
                var xbool = mLst.Exists(p => p.xID == xID);

                return xbool;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Moves the selected series one place up or down by swapping its sequence number with its
        /// neighbour's, then rewrites the whole table and rebuilds the tree.
        /// </summary>
        public static void UpOrDown(SqlConnection DBConn, TreeView TV, bool MoveUp)
        {
            try
            {
                if (TV.SelectedNode == null) return;
                var xSelectedNode = TV.SelectedNode.Name;

                var xLst = new List<AutoGenNo>();

                // Only proceeds when the node name is three characters long, like the IDs from
                // xGetNewID3.
                if (xSelectedNode.Length != 3) return;

                xLst = mLst.OrderBy(p => p.xSeqNo).ToList();

                if (xLst.Count < 2) return;

                // When sequence numbers repeat, a swap could leave the order unchanged, so they
                // are renumbered 0..n-1 in the current order first.
                if (xLst.Count() != xLst.Select(p => p.xSeqNo).Distinct().Count())
                {
                    for (int i = 0; i < xLst.Count; i++)
                    {
                        xLst[i].xSeqNo = i;
                    }
                }

                // Reversing the list lets one loop handle both directions, because the neighbour
                // to swap with is always the previous element. Example: seqs A=1,B=2,C=3; moving B
                // down gives the order C,B,A, and the swap sets B=3, C=2.
                if (!MoveUp) xLst.Reverse();

                // The selected item is already first in the chosen direction, so there is nothing
                // to swap.
                if (xLst[0].xID == xSelectedNode) return;


                // Only the sequence numbers are swapped, and the elements stay where they are, so
                // the selected ID is found at most once per pass.
                for (int i = 1; i < xLst.Count; i++)
                {
                    if (xLst[i].xID == xSelectedNode)
                    {
                        var n = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                        xLst[i - 1].xSeqNo = n;
                    }
                }

                // The cache becomes this reordered list before UpLoad writes it, because UpLoad
                // reads mLst rather than taking a list.
                mLst.Clear();
                mLst.AddRange(xLst);
                UpLoad(DBConn);

                xPopTV(TV);
                PTMFunctions.SelectNode(TV, xSelectedNode, true);

            }
            catch
            {
            }
        }

        /// <summary>
        /// Each item is a KeyValuePair of xID and prefix, so the combo shows the prefix (Value) and
        /// hands back the ID (Key). Like xWriteToFile, this re-sorts the cache itself, here by
        /// sequence number.
        /// </summary>
        public static void xPopCombo(ComboBox cmb)
        {
            try
            {
                cmb.DisplayMember = "Value";
                cmb.ValueMember = "Key";
                cmb.Items.Clear();
                mLst = mLst.OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < mLst.Count; i++)
                {
                    cmb.Items.Add(new KeyValuePair<string, string>(mLst[i].xID, mLst[i].xPrefix));
                }
            }
            catch
            {
            }
        }



    }
}
