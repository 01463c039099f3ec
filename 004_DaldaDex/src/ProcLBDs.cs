/*
 * Keeps one static in-memory list of L, B and D values per RPID, and mirrors it to the table
 * dbo.PTM_PrjProcLBD. DownLoad fills the list from the table. The single-item edits change the
 * list and then replace only that id's rows, while AddRange, the CSV import and the worksheet
 * cleanup rewrite the whole table from the list. WinForms click handlers read the selected tree
 * node and text boxes, check them with xValidation and pass them to these edits. Other code reads
 * the list through xGetByRP and xGetList, and WritetoFile exports it as CSV with processor names
 * in place of ids.
 */
using CQBClasses;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CQCL;
using System.IO;
using System.Diagnostics;
using DevExpress.Spreadsheet;

namespace DaldaDex
{
    public class ProcLBDs
    {
        /// <summary>
        /// The shared cache that every method here reads or changes. The SQL methods treat it as
        /// the source of truth, so an edit that changes only this list is lost on the next
        /// DownLoad.
        /// </summary>
        static List<ProcLBD> mLst=new List<ProcLBD>();

        /// <summary>
        /// Builds a SQL string literal body by doubling each single quote, so O'Brien becomes
        /// O''Brien. Null becomes an empty string.
        /// </summary>
        private static string SqlText(string xValue)
        {
            return (xValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Replaces the cache with the given items. With a null connection only memory changes;
        /// otherwise the whole table is rewritten from the new list.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<ProcLBD> xLst)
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

        /// <summary>
        /// Deletes every row for this id and then inserts the cached entry. If the id is not in the
        /// cache, the call leaves the id deleted. If the delete fails, nothing is inserted.
        /// </summary>
        public static void UpLoadSingle(SqlConnection DBConn, string xRPID)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjProcLBD WHERE xRPID = '" + SqlText(xRPID) + "' ", false))
                    return;

                // Find returns null when no entry matches, which the next check handles.
                ProcLBD xLst = mLst.Find(p => p.xRPID == xRPID);

                if (xLst == null)
                    return;

                ActualDBUpLoad(DBConn, new List<ProcLBD> { xLst });
            }
            catch
            {
            }
        }

        public static void UpLoad(SqlConnection DBConn)
        {
            try
            {
                // This is a full replace: every row in the table is deleted first, then mLst is
                // written back. Anything that is in the table but not in mLst is lost. The delete
                // and the inserts run in one transaction, so a failed insert keeps the stored rows.
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjProcLBD", false);
                bool xDone = ActualDBUpLoad(DBConn, mLst);
                CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Inserts the given items as multi-row INSERT statements of up to 100 rows each. Returns
        /// false as soon as one batch fails or anything throws, and true for an empty list.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<ProcLBD> xLst)
        {
            try
            {
                int NOR = 0, k = 0;
                // Every row written by this call gets the same timestamp and user id.
                String CurrentDate = DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    bool R = false;
                    StringBuilder SB = new StringBuilder();
                    for (int l = 0; l < 100; l++)
                    {
                        // NOR is the absolute index. For 250 items, batch k=2 covers indexes 200
                        // to 249, and the loop ends once NOR reaches 299.
                        NOR = k * 100 + l;
                        if (NOR < xLst.Count)
                        {
                            ProcLBD ps = xLst[NOR];
                            SB.Append(",('" + SqlText(ps.xRPID) + "','" + ps.xL.ToString() + "','" + ps.xB.ToString() + "','" + ps.xD.ToString()+ "','" + SqlText(GVar.ConnString.UserID) + "','" + CurrentDate + "')");
                            R = true;
                        }
                    }
                    // For a count that is an exact multiple of 100, such as 200, one more pass
                    // runs with R false, so no empty INSERT is sent. That pass leaves NOR at 299,
                    // which ends the loop.
                    ++k;
                    if (R == true)
                    {
                        // Substring(1) drops the leading comma from the first VALUES tuple.
                        string str = "INSERT INTO dbo.PTM_PrjProcLBD (xRPID,xL,xB,xD,xUserId,xTimeStamp) VALUES" + SB.ToString().Substring(1);
                        if (!CQSQL.ExeNonQuery(DBConn, str, false)) { return false; }
                    }
                }
                while (NOR < xLst.Count);

                return true;
            }
            catch
            {
                return false;
            }
        }
        public static List<ProcLBD> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<ProcLBD> xLst=new List<ProcLBD>();
                while (oReader.Read())
                {
                    ProcLBD xLBD = new ProcLBD();
                    xLBD.xRPID = oReader["xRPID"].ToString().Trim();
                    xLBD.xL = Convert.ToDouble(oReader["xL"].ToString());
                    xLBD.xB = Convert.ToDouble(oReader["xB"].ToString());
                    xLBD.xD = Convert.ToDouble(oReader["xD"].ToString());
                    xLst.Add(xLBD);
                }
                return xLst;
            }
            catch
            {
                return new List<ProcLBD>();
            }
        }
        /// <summary>
        /// Refills the cache from the whole table. A NULL in xL, xB or xD leaves that field at its
        /// default. An error partway keeps the rows read so far.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try 
            {
                mLst.Clear(); 
                SqlCommand Cmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjProcLBD", DBConn);
                Cmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader oReader = Cmd.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        ProcLBD xLBD = new ProcLBD();
                        xLBD.xRPID = oReader["xRPID"].ToString().Trim();
                        if (oReader["xL"] != DBNull.Value) xLBD.xL= Convert.ToDouble(oReader["xL"].ToString());
                        if (oReader["xB"] != DBNull.Value) xLBD.xB= Convert.ToDouble(oReader["xB"].ToString());
                        if (oReader["xD"] != DBNull.Value) xLBD.xD= Convert.ToDouble(oReader["xD"].ToString());
                        mLst.Add(xLBD);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removing any entries for this id before adding keeps one cache entry per id.
        /// </summary>
        public static void xAdd(SqlConnection DBConn, String xRPID, double xL, double xB, double xD)
        {
            try
            {
                mLst.RemoveAll(p => p.xRPID == xRPID);
                mLst.Add(new ProcLBD(xRPID, xL, xB, xD));
                UpLoadSingle(DBConn, xRPID);
            }
            catch
            {
            }
        }

        public static void xDelete(SqlConnection DBConn, String xRPID)
        {
            try
            {
                // The cache entry is removed even when the SQL delete reports failure.
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjProcLBD WHERE xRPID = '" + SqlText(xRPID) + "' ", false);
                mLst.RemoveAll(p => p.xRPID == xRPID);
            }
            catch
            {
            }
        }

        public static void xUpDate(SqlConnection DBConn, String xRPID, double xL, double xB, double xD)
        {
            try
            {
                // When no entry has this id, FindIndex gives -1, so the indexer throws, the catch
                // ends the call, and neither the cache nor the table changes.
                int n = mLst.FindIndex(p => p.xRPID == xRPID);

                mLst[n].xL = xL;
                mLst[n].xB = xB;
                mLst[n].xD = xD;
                UpLoadSingle(DBConn, xRPID);
            }
            catch
            {
            }
        }

        /// <summary>
        /// True only if the id is a known processor id and all three texts parse as double in the
        /// current culture. Nothing is stored.
        /// </summary>
        public static bool xValidation(String xRPID,String xL,String xB,String xD)
        {
            try
            {
                if (!Processors.ExistsID(xRPID))
                    return false;
                double XL = 0;
                if (!double.TryParse(xL, out XL))
                    return false;
                double XB = 0;
                if (!double.TryParse(xB, out XB))
                    return false;
                double XD = 0;
                if (!double.TryParse(xD, out XD))
                    return false;

                return true;
            }
            catch { return false; }
        }

        public static void xAddClick(SqlConnection DBConn, TreeView TV,TextBox txtL,TextBox txtB,TextBox txtD)
        {
            try
            {
                // Only nodes at depth 2 or more can carry values. Root and first-level nodes are
                // ignored.
                if (TV.SelectedNode == null || TV.SelectedNode.Level==0 || TV.SelectedNode.Level == 1)
                    return;
                String RPId = TV.SelectedNode.Name;

                if (!xValidation(RPId, txtL.Text, txtB.Text, txtD.Text))
                    return;
                // Validation has already proven these parses succeed, so the results are used as
                // they are.
                double xL = 0, xB = 0,xD=0;
                double.TryParse(txtL.Text, out xL);
                double.TryParse(txtB.Text, out xB);
                double.TryParse(txtD.Text, out xD);
                xAdd(DBConn, RPId, xL, xB, xD);
            }
            catch { }
        }

        public static void xUpDateClick(SqlConnection DBConn, TreeView TV, TextBox txtL, TextBox txtB, TextBox txtD)
        {
            try
            {
                // No depth check here. Without a selected node, the catch ends the call.
                String RPId = TV.SelectedNode.Name;

                if (!xValidation(RPId, txtL.Text, txtB.Text, txtD.Text))
                    return;
                double xL = 0, xB = 0, xD = 0;
                double.TryParse(txtL.Text, out xL);
                double.TryParse(txtB.Text, out xB);
                double.TryParse(txtD.Text, out xD);

                xUpDate(DBConn, RPId, xL, xB, xD);
            }
            catch { }
        }

        public static void xDeleteClick(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                String RPId = TV.SelectedNode.Name;
                xDelete(DBConn, RPId);
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds the worksheet as a report of cache entries with 9-character ids that are
        /// missing from Processors.xGetList9. It then removes those entries and rewrites the table.
        /// Entries with ids of any other length are kept.
        /// </summary>
        public static void xDelGarbage(Worksheet xWS, SqlConnection dbConn)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                // Header row 0, columns 0 to 6. Only the first five cells get labels.
                CellRange xCR = xWS.Range.FromLTRB(0, 0, 6, 0);
                xCR[0].Value = "RPID";
                xCR[1].Value = "L";
                xCR[2].Value = "B";
                xCR[3].Value = "D";
                xCR[4].Value = "Remark";
                // Both lists are reloaded first, so the check compares current table data rather
                // than stale caches.
                Processors.DownLoad(dbConn);
                ProcLBDs.DownLoad(dbConn);
                List<string> xLstProcessor = Processors.xGetList9().Select(p => p.xID).ToList();
                List<ProcLBD> xLstInvalidRP = ProcLBDs.mLst.FindAll(p => p.xRPID.Length == 9 && !xLstProcessor.Contains(p.xRPID));
                PopInValidRPLBD(xWS, xLstInvalidRP, "Invalid Resource");
                // The same condition as the FindAll above, so exactly the entries listed on the
                // sheet are dropped.
                ProcLBDs.mLst.RemoveAll(p => p.xRPID.Length == 9 && !xLstProcessor.Contains(p.xRPID));
                ProcLBDs.UpLoad(dbConn);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Copies the selected node's stored values into the three boxes. If the node has no cache
        /// entry, the null result throws before the first box is set, so the boxes keep their text.
        /// </summary>
        public static void xPopInRev(TreeView TV,TextBox txtL,TextBox txtB,TextBox txtD)
        {
            try
            {
                String xRPId = TV.SelectedNode.Name;
                ProcLBD xLBD = ProcLBDs.mLst.Find(p => p.xRPID == xRPId);
                txtL.Text = xLBD.xL.ToString();
                txtB.Text = xLBD.xB.ToString();
                txtD.Text = xLBD.xD.ToString();
            }
            catch
            {
            }
        }
        private static void PopInValidRPLBD(Worksheet xWS,List<ProcLBD> xLst,String xRemark)
        {
            try
            {
                // Appends below the last used row. Right after the header is written, that is row
                // 1.
                int RowS = xWS.GetUsedRange().BottomRowIndex + 1;
                for (int i = 0; i < xLst.Count; i++)
                {
                    CellRange xCR = xWS.Range.FromLTRB(0, RowS + i, 6, RowS + i);
                    xCR[0].Value = xLst[i].xRPID;
                    xCR[1].Value = xLst[i].xL;
                    xCR[2].Value = xLst[i].xB;
                    xCR[3].Value = xLst[i].xD;
                    xCR[4].Value = xRemark;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns null when no entry matches. The returned object is the cached instance itself,
        /// so changes to it change the cache.
        /// </summary>
        public static ProcLBD xGetByRP(String xRPID)
        {
            try
            {
                return mLst.Find(p => p.xRPID == xRPID);
            }
            catch
            {
                return new ProcLBD();
            }
        }

        public static List<ProcLBD> xGetList()
        {
            try
            {
                // A new list, but it holds the same item objects as the cache.
                return mLst.ToList();
            }
            catch
            {
                return new List<ProcLBD>();
            }
        }

        /// <summary>
        /// Writes the cache to a CSV named with the current time to the second, and by default
        /// opens it with the shell's default program. Errors are shown in a message box.
        /// </summary>
        public static void WritetoFile(bool xOpen=true)
        {
            try
            {
                string xFName = GVar.Path.DataFile + "RPLBD-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

                // The only name clash possible is a second export within the same second, which
                // overwrites the first.
                if (File.Exists(xFName))
                    File.Delete(xFName);

                StringBuilder xAcity = new StringBuilder();
                xAcity.AppendLine("xRPID,xL,xB,xD");
                for (int i = 0; i < mLst.Count; i++)
                {
                    // The first column holds the processor name, not the id. xReadFromFile maps
                    // names back to ids.
                    xAcity.AppendLine(Processors.xGetNameFromID(mLst[i].xRPID) + "," + mLst[i].xL.ToString() + "," + mLst[i].xB.ToString()+ "," + mLst[i].xD.ToString());
                }
                StreamWriter xOut = new StreamWriter(xFName);
                xOut.Write(xAcity);
                xOut.Close();
                if (xOpen)
                {
                    ProcessStartInfo xP = new ProcessStartInfo { FileName = xFName, UseShellExecute = true };
                    Process.Start(xP);
                }
            }
            catch (Exception xEX)
            {

                MessageBox.Show(xEX.Message);
            }
        }
        /// <summary>
        /// Imports a CSV in the WritetoFile layout and replaces both the cache and the whole table
        /// with its rows.
        /// </summary>
        public static bool xReadFromFile(SqlConnection DBConn,String xFileName)
        {
            try
            {
                StreamReader R = new StreamReader(xFileName);
                String xInputRow = "";
                List<ProcLBD> xLst=new List<ProcLBD>();
                // Reads and ignores the header line.
                xInputRow = R.ReadLine();
                mLst.Clear();
                do
                {
                    xInputRow = R.ReadLine();
                    if (xInputRow == null)
                        break;
                    String[] XX = xInputRow.Split(',');
                    // Rows with fewer than four fields are skipped silently. Any extra fields are
                    // ignored.
                    if (XX.Count() > 3)
                    {
                        string xRPID = XX[0];
                        
                        // When the name is not found, a message is shown and the row is skipped.
                        if (!Processors.xGetIDFromName(XX[0].Trim(), out xRPID))
                        {
                            MessageBox.Show("InValid Res Pro");
                            continue;
                        }
                        // A value that does not parse is stored as 0 rather than rejecting the
                        // row.
                        double xL = 0,xB=0,xD=0;
                        double.TryParse(XX[1],out xL);
                        double.TryParse(XX[2],out xB);
                        double.TryParse(XX[3], out xD);
                        ProcLBD xLBD = new ProcLBD();
                        xLBD.xRPID = xRPID;
                        xLBD.xL = xL;
                        xLBD.xB = xB;
                        xLBD.xD = xD;
                        xLst.Add(xLBD);
                    }
                } while (xInputRow != null);

                mLst.AddRange(xLst);
                // Full replace: ids in the table but not in the file are deleted.
                UpLoad(DBConn);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
