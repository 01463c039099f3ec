/*
 * Keeps an in-memory list of prefix series records (ID, prefix, starting number, sequence number)
 * and mirrors it to the PTM_PrjAutoGenNo table. DownLoad fills the static list from the database.
 * The UI helpers then read and change that list and push the changes back, either one row at a
 * time (UpLoadSingle, DeleteSingle) or by rewriting the whole table (UpLoad). TreeView nodes and
 * combo items use each record's xID as their key, and that key is how selections are mapped back
 * to records. Series can also be exported to CSV and imported back, and the import replaces the
 * whole list and table.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;

using CQBClasses;


namespace DaldaDex
{
    public class AutoGenNos
    {
        /// <summary>
        /// Doubles each single quote so the value can be placed inside a quoted SQL string literal.
        /// A null input returns null.
        /// </summary>
        private static string xQ(string xValue)
        {
            return xValue?.Replace("'", "''");
        }

        /// <summary>
        /// Removes the record from the cache before deleting the row. The cache entry is gone even
        /// when the SQL call returns false or throws.
        /// </summary>
        public static bool DeleteSingle(SqlConnection DBConn, string xID)
        {
            try
            {
                mLst.RemoveAll(p => p.xID == xID);
                return CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjAutoGenNo WHERE xID = '" + xQ(xID) + "' ", false);
            }
            catch { return false; }
        }

        /// <summary>
        /// Shared cache that every method here reads or changes. Methods that need an order sort a
        /// copy by xSeqNo or xID rather than relying on list order.
        /// </summary>
        private static List<AutoGenNo> mLst = new List<AutoGenNo>();
        /// <summary>
        /// Deletes every row and then reinserts the cache, so the table ends up mirroring mLst
        /// exactly. Both run in one transaction, so a failed insert leaves the table as it was.
        /// </summary>
        private static void UpLoad(SqlConnection DBConn)
        {
            try
            {
                // The catch rolls back and rethrows, so callers such as AddRange, xReadFile and
                // UpOrDown see the failure in their own catch blocks.
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjAutoGenNo", false);

                ActualDBUpLoad(DBConn, mLst);
                CQSQL.ExeNonQuery(DBConn, "COMMIT TRANSACTION", false);
            }
            catch { CQSQL.ExeNonQuery(DBConn, "ROLLBACK TRANSACTION", false); throw; }
        }
        /// <summary>
        /// Replaces a single row by ID: it deletes any row with T.xID, then inserts T. Any
        /// exception is swallowed, so the caller gets no signal that it failed.
        /// </summary>
        public static void UpLoadSingle(SqlConnection DBConn, AutoGenNo T)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjAutoGenNo WHERE xID = '" + xQ(T.xID) + "'", false);

                List<AutoGenNo> xLst = new List<AutoGenNo>() { T };
                ActualDBUpLoad(DBConn, xLst);
            }
            catch { }
        }

        /// <summary>
        /// Builds one multi-row INSERT for each block of up to 100 records. Every row in the call
        /// shares one timestamp and carries the connection's user ID. A false return from
        /// ExeNonQuery becomes an exception, which is rethrown to the caller.
        /// </summary>
        public static void ActualDBUpLoad(SqlConnection DBConn, List<AutoGenNo> xLst)
        {
            try
            {

                int xListPos = 0;
                int xBlockNo = 0;
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");

                do
                {
                    bool xAny = false;
                    System.Text.StringBuilder xValuesForInsert = new System.Text.StringBuilder();

                    for (int x = 0; x < 100; ++x)
                    {
                        // xListPos ends each block at blockNo*100+99, and the loop stops once that
                        // value reaches the list count. With 250 records, blocks 0, 1 and 2 run
                        // and the loop stops at 299. With 200 records, a third, empty block runs
                        // and sends nothing. An empty list runs one block and inserts nothing.
                        xListPos = xBlockNo * 100 + x;
                        if (xListPos < xLst.Count)
                        {
                            xValuesForInsert.Append(",('" + xQ(xLst[xListPos].xID) + "'," +
                                                    "'" + xQ(xLst[xListPos].xPrefix) + "'," +
                                                    xLst[xListPos].xStartingNumber.ToString() + "," +
                                                    xLst[xListPos].xSeqNo.ToString() + "," +
                                                    "'" + xQ(GVar.ConnString.UserID) + "'," +
                                                     "'" + xTimeStamp + "')");


                            xAny = true;
                        }
                    }
                    ++xBlockNo;
                    if (xAny)
                    {
                        // Substring(1) drops the leading comma that the first appended row brought
                        // with it.
                        string xInsertCommand = "INSERT INTO dbo.PTM_PrjAutoGenNo " +
                                                "(xID,xPrefix,xStartingNumber,xSeqNo,xUserId,xTimeStamp)" +
                                                " VALUES" + xValuesForInsert.ToString().Substring(1);

                        if (!CQSQL.ExeNonQuery(DBConn, xInsertCommand, false))
                            throw new InvalidOperationException("Insert into PTM_PrjAutoGenNo failed.");
                    }
                } while (xListPos < xLst.Count);
            }
            catch { throw; }
        }

        /// <summary>
        /// Reads every remaining row into new records. If any field fails to convert, the whole
        /// result is dropped and an empty list is returned.
        /// </summary>
        public static List<AutoGenNo> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<AutoGenNo> xLst = new List<AutoGenNo>();
                while (oReader.Read())
                {
                    AutoGenNo xT = new AutoGenNo();
                    xT.xID = oReader["xID"].ToString().Trim();
                    xT.xPrefix = oReader["xPrefix"].ToString().Trim();
                    xT.xStartingNumber = Convert.ToInt32(oReader["xStartingNumber"].ToString().Trim());
                    xT.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString());

                    xLst.Add(xT);
                }
                return xLst;
            }
            catch { return new List<AutoGenNo>(); }
        }

        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                // The cache is cleared first, so a failed query or read leaves it empty rather
                // than stale.
                mLst.Clear();
                SqlCommand oComm = new SqlCommand("SELECT * FROM dbo.PTM_PrjAutoGenNo", DBConn);
                oComm.CommandType = System.Data.CommandType.Text;

                using (SqlDataReader oReader = oComm.ExecuteReader())
                {
                    mLst.AddRange(ActualDBDownLoad(oReader));
                }
            }
            catch { }
        }
        /// <summary>
        /// Returns "101" for an empty cache. Otherwise it takes the first xID in descending string
        /// order and adds one, so "105" gives "106". A non-numeric ID ends in the catch and gives
        /// "".
        /// </summary>
        private static string xGetNewID3()
        {
            try
            {
                List<AutoGenNo> xLst = mLst.OrderByDescending(p => p.xID).ToList();
                if (xLst.Count == 0) return "101";

                return Convert.ToString(Convert.ToInt32(xLst[0].xID) + 1);
            }
            catch { return ""; }
        }
        public static List<AutoGenNo> xGetList()
        {
            try
            {
                return (mLst.OrderBy(p => p.xSeqNo).ToList());
            }
            catch { return new List<AutoGenNo>(); }
        }
        /// <summary>
        /// Compares prefixes without regard to case and trims only the search text. The out value
        /// is "" whenever false is returned.
        /// </summary>
        public static bool xGetIDFromPrefix(string xName, out string xID)
        {
            xID = "";
            try
            {
                if (mLst.Count == 0) return false;
                AutoGenNo xT = mLst.Find(p => p.xPrefix.ToLower() == xName.ToLower().Trim());
                if (xT == null) return false;
                xID = xT.xID;
                return true;
            }
            catch { return false; }
        }
        public static bool xGetPrefixFromID(string xID, out string xPrefix)
        {
            xPrefix = "";
            try
            {
                if (mLst.Count == 0) return false;
                AutoGenNo xT = mLst.Find(p => p.xID == xID);
                if (xT == null) return false;
                xPrefix = xT.xPrefix;
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// The out value starts as a new record but is overwritten by Find's result, so it is null
        /// when false is returned.
        /// </summary>
        public static bool xGetByID(string xID, out AutoGenNo xAutoGenSeries)
        {
            xAutoGenSeries = new AutoGenNo();
            try
            {
                xAutoGenSeries = mLst.Find(p => p.xID == xID);
                if (xAutoGenSeries == null) return false;
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Returns null when no record has the ID.
        /// </summary>
        public static AutoGenNo xGetByID(string xID)
        {
            try
            {
                return mLst.Find(p => p.xID == xID);
            }
            catch { return new AutoGenNo(); }
        }

        /// <summary>
        /// Matches the prefix exactly, with case counting.
        /// </summary>
        public static AutoGenNo xGetByName(string xPrefix)
        {
            try
            {
                if (mLst.Count == 0) return null;
                return mLst.Find(p => p.xPrefix == xPrefix);
            }
            catch { return null; }
        }

        /// <summary>
        /// Returns one more than the highest xSeqNo, or 1 for an empty cache, so a new series goes
        /// to the end of the display order.
        /// </summary>
        private static int xGetNewSeqNo()
        {
            try
            {
                if (mLst.Count == 0) return 1;

                List<AutoGenNo> xLst = mLst.OrderByDescending(p => p.xSeqNo).ToList();
                if (xLst.Count == 0) return 1;

                return xLst[0].xSeqNo + 1;
            }
            catch { return 0; }
        }
        /// <summary>
        /// Replaces the cache with the given records. A null connection updates the cache only, and
        /// otherwise the table is rewritten to match.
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
            catch { }
        }

        public static void xAdd(SqlConnection DBConn, TreeView TV, TextBox txtPrefix, TextBox txtStartingNo)
        {
            try
            {
                if (txtPrefix.Text.Trim() == "" || txtPrefix.Text.Trim() == null)
                {
                    MessageBox.Show("Invalid Prefix");
                    return;
                }

                // This duplicate check is case-sensitive and untrimmed on the stored side, unlike
                // the check in xUpdate.
                if (mLst.Exists(p => p.xPrefix == txtPrefix.Text.Trim()))
                {
                    MessageBox.Show("Duplicate Prefix");
                    return;
                }

                AutoGenNo xT = new AutoGenNo();
                xT.xID = xGetNewID3();
                xT.xSeqNo = xGetNewSeqNo();
                xT.xPrefix = txtPrefix.Text.Trim();

                // A starting number that won't parse leaves xStartingNumber at 0.
                int.TryParse(txtStartingNo.Text, out xT.xStartingNumber);

                mLst.Add(xT);
                UpLoadSingle(DBConn, xT);

                xPopTV(TV);
                // Works because xPopTV keys each node by xID.
                TV.SelectedNode = TV.Nodes[xT.xID];
            }
            catch { }
        }
        public static void xUpdate(SqlConnection DBConn, string xID, TreeView TV,
                                    TextBox txtPrefix, TextBox txtStartingNo)
        {
            try
            {
                if (txtPrefix.Text.Trim() == "" || txtPrefix.Text.Trim() == null)
                {
                    MessageBox.Show("Invalid Prefix");
                    return;
                }
                // Excludes the record being edited, so saving it with its own prefix, even with
                // different case, passes the check.
                if (mLst.FindAll(p=>p.xID!=xID).Exists(p => p.xPrefix.ToLower() == txtPrefix.Text.Trim().ToLower()))
                {
                    MessageBox.Show("Duplicate Prefix");
                    return;
                }

                AutoGenNo xT = new AutoGenNo();
                // xT is the cached object itself, so the assignments below change the cache
                // directly before the row is written back.
                xGetByID(xID, out xT);
                if (xT == null) return;

                xT.xPrefix = txtPrefix.Text.Trim();
                int.TryParse(txtStartingNo.Text, out xT.xStartingNumber);

                UpLoadSingle(DBConn, xT);
                xPopTV(TV);
                TV.SelectedNode = TV.Nodes[xT.xID];
            }
            catch { }
        }
        /// <summary>
        /// Rebuilds the tree in xSeqNo order. The node key is xID and the node text is the prefix.
        /// </summary>
        public static void xPopTV(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();

                List<AutoGenNo> xLst = mLst.OrderBy(p => p.xSeqNo).ToList();

                for (int I = 0; I < xLst.Count; ++I)
                {
                    TV.Nodes.Add(xLst[I].xID, xLst[I].xPrefix);
                }
            }
            catch { }
        }
        /// <summary>
        /// Fills the edit boxes from the cached record. An unknown ID leaves them unchanged.
        /// </summary>
        public static void xPopInRev(string xID, TextBox txtPrefix, TextBox txtStartingNo)
        {
            try
            {
                AutoGenNo xT = new AutoGenNo();
                if (!xGetByID(xID, out xT)) return;

                txtPrefix.Text = xT.xPrefix;
                txtStartingNo.Text = xT.xStartingNumber.ToString();
            }
            catch { }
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

                // The node's Name is the xID key set by xPopTV.
                string xID = TV.SelectedNode.Name;
                DeleteSingle(DBConn, xID);
                xPopTV(TV);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Writes the cache to a new time-stamped CSV file in the data folder, in the same column
        /// order that xReadFile reads. When xOpen is true, it opens the file with the shell's
        /// default program.
        /// </summary>
        public static bool xWriteToFile(bool xOpen)
        {
            try
            {
                string strFileName = GVar.Path.DataFile + "214_AutoGenSeriess- " + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                string strCSVLine = "";

                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.AppendLine("xID,Prefix,StartingNumber,SeqNo");

                // Replaces the cache with a copy sorted by xID. Display order still depends only
                // on xSeqNo.
                mLst = mLst.OrderBy(p => p.xID).ToList();
                for (int I = 0; I < mLst.Count; ++I)
                {
                    strCSVLine = mLst[I].xID + "," +
                                 mLst[I].xPrefix + "," +
                                 mLst[I].xStartingNumber.ToString() + ","+
                                 mLst[I].xSeqNo.ToString();
                    sb.AppendLine(strCSVLine);
                }

                StreamWriter objSW = new StreamWriter(strFileName);
                objSW.Write(sb);

                objSW.Close();
                objSW.Dispose();
                if (xOpen)
                {
                    Process.Start(new ProcessStartInfo(strFileName) { UseShellExecute = true });
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// LineNo counts data lines from 1 after the header, so on failure it tells the caller how
        /// far the read got. Rows repeating an earlier ID, or an earlier prefix ignoring case and
        /// spaces, are skipped, and the first one wins.
        /// </summary>
        public static bool xReadFile(SqlConnection DBConn, string xFileName, out int LineNo)
        {
            LineNo = 0;

            try
            {
                StreamReader objSR = new StreamReader(xFileName);
                string strLine = "";

                string[] xWords;
                List<AutoGenNo> xLst = new List<AutoGenNo>();
                // Discards the header line.
                objSR.ReadLine();

                do
                {
                    ++LineNo;
                    strLine = objSR.ReadLine();
                    if (strLine == null) break;
                    xWords = strLine.Split(',');

                    if (xWords.Count() >= 3)
                    {
                        AutoGenNo xT = new AutoGenNo();

                        xT.xID = xWords[0];
                        xT.xPrefix = xWords[1];
                        int.TryParse(xWords[2], out xT.xStartingNumber);
                        xT.xSeqNo = Convert.ToInt32(xWords[3]);

                        if (!xLst.Exists(p => p.xID == xT.xID) &&
                            !xLst.Exists(p => p.xPrefix.ToLower().Trim() == xT.xPrefix.ToLower().Trim()))
                        {
                            xLst.Add(xT);
                        }
                    }
                } while (strLine != null);

                objSR.Close();

                // Reached only after the whole file is read, so a parse error leaves the cache and
                // table untouched. A failure inside UpLoad still returns false, but the cache has
                // already been replaced.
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
                return mLst.Exists(p => p.xID == xID);
            }
            catch { return false; }
        }
        /// <summary>
        /// Swaps the selected record's xSeqNo with that of its neighbour in display order, then
        /// rewrites the whole table. Only nodes whose key is three characters long are handled.
        /// </summary>
        public static void UpOrDown(SqlConnection DBConn, TreeView TV, bool MoveUp)
        {
            try
            {
                if (TV.SelectedNode == null) return;
                string xID = TV.SelectedNode.Name;

                List<AutoGenNo> xLst = new List<AutoGenNo>();
                if (xID.Length != 3) return;

                xLst = mLst.OrderBy(p => p.xSeqNo).ToList();
                if (xLst.Count < 2) return;

                // Repeated sequence numbers would make a swap meaningless, so they are first
                // renumbered 0..n-1 in the current sorted order.
                if (xLst.Count() != xLst.Select(p => p.xSeqNo).Distinct().Count())
                {
                    for (int I = 0; I < xLst.Count; ++I) xLst[I].xSeqNo = I;
                }

                // Reversing lets one loop serve both directions: the earlier element is always the
                // one to swap with. With A=1, B=2, C=3, moving C up gives C=2 and B=3, and moving
                // A down swaps A with B.
                if (!MoveUp) xLst.Reverse();

                // A record already first in the chosen direction has nothing to swap with.
                if (xLst[0].xID == xID) return;
                for (int I = 1; I < xLst.Count; ++I)
                {
                    if (xLst[I].xID == xID)
                    {
                        int T = xLst[I].xSeqNo;
                        xLst[I].xSeqNo = xLst[I - 1].xSeqNo;
                        xLst[I - 1].xSeqNo = T;
                    }
                }
                mLst.Clear();
                mLst.AddRange(xLst);
                UpLoad(DBConn);
                xPopTV(TV);
                PTMFunctions.SelectNode(TV, xID, true);
            }
            catch { }
        }
        /// <summary>
        /// Items are KeyValuePairs with xID as Key and the prefix as Value, in xSeqNo order. The
        /// cache is replaced with the sorted copy.
        /// </summary>
        public static void xPopCombo(ComboBox cmb)
        {
            try
            {
                cmb.DisplayMember = "Value";
                cmb.ValueMember = "Key";
                cmb.Items.Clear();

                mLst = mLst.OrderBy(p => p.xSeqNo).ToList();
                for (int I = 0; I < mLst.Count; ++I)
                {
                    cmb.Items.Add(new KeyValuePair<string, string>(mLst[I].xID, mLst[I].xPrefix));
                }
            }
            catch { }
        }
    }
}
