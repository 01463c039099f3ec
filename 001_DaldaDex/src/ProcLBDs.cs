/*
 * Keeps a static in-memory list of ProcLBD records (an RPID with L, B and D values) and mirrors it
 * to the table dbo.PTM_PrjProcLBD. DownLoad, AddRange, xReadFromFile and xDelGarbage replace the
 * cached list as a whole and, except DownLoad, rewrite the whole table through UpLoad. xAdd,
 * xUpDate and xDelete change one RPID in the cache and then delete and reinsert only that RPID's
 * rows. The Click methods read the RPID from the selected tree node's Name and the values from
 * three text boxes, then forward to those methods. Most methods swallow exceptions, so a failure
 * shows up only as false, an empty list or no change.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CQBClasses;
using DevExpress.Spreadsheet;

namespace DaldaDex
{
    public class ProcLBDs
    {

        /// <summary>
        /// The shared cache that every method reads or replaces. Lookups such as xGetByRP and
        /// xPopInRev see only what DownLoad, AddRange, xReadFromFile or the single-record methods
        /// last put here.
        /// </summary>
        static List<ProcLBD> mLst = new List<ProcLBD>();

        /// <summary>
        /// Replaces the cache with the given records. A null connection updates only the cache;
        /// otherwise the whole table is rewritten to match.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<ProcLBD> xLst)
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

        /// <summary>
        /// Turns any exception from ExecuteNonQuery into false, so callers can branch on the result
        /// instead of catching.
        /// </summary>
        private static bool xExeCommand(SqlCommand command)
        {
            try
            {
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes every row for one RPID; a null RPID is sent as an empty string.
        /// </summary>
        private static bool xDeleteByRPID(SqlConnection DBConn, string xRPID)
        {
            using (SqlCommand command = new SqlCommand("DELETE FROM dbo.PTM_PrjProcLBD WHERE xRPID = @xRPID", DBConn))
            {
                command.Parameters.AddWithValue("@xRPID", xRPID ?? "");
                return xExeCommand(command);
            }
        }

        /// <summary>
        /// Syncs one RPID by deleting its rows and then inserting the cached entry. If the delete
        /// fails nothing is inserted; if the RPID is no longer cached, its rows stay deleted. The
        /// two steps are not wrapped in a transaction.
        /// </summary>
        public static void UpLoadSingle(SqlConnection DBConn, string xRPID)
        {
            try
            {
                if (!xDeleteByRPID(DBConn, xRPID)) return;
                ProcLBD p = mLst.Find(p => p.xRPID == xRPID);
                if (p == null) return;
                ActualDBUpLoad(DBConn, new List<ProcLBD>() { p });
            }
            catch
            {

            }
        }

        public static void UpLoad(SqlConnection DBConn)
        {
            try
            {
                // The whole table is emptied before the cache is written back, so the table ends
                // up holding exactly the cached rows. The delete and the inserts run in one
                // transaction, so a failed insert keeps the stored rows.
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjProcLBD");
                bool xDone = ActualDBUpLoad(DBConn, mLst);
                CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
            }
            catch
            {

            }
        }


        public static bool ActualDBUpLoad(SqlConnection DBConn, List<ProcLBD> xLst)
        {
            try
            {
                int i = 0; int xBlock = 0;
                // Taken once, so every block of one call carries the same timestamp.
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    bool xDBBlockEmpty = false;
                    StringBuilder xLBDSB = new StringBuilder();
                    using (SqlCommand command = new SqlCommand("", DBConn))
                    {
                        for (int j = 0; j < 100; j++)
                        {
                            i = xBlock * 100 + j;
                            if (i < xLst.Count)
                            {
                                ProcLBD p = xLst[i];
                                // Each row fragment starts with a comma; Substring(1) later drops
                                // the first one so the VALUES list is well formed.
                                xLBDSB.Append(",(@r" + j + ",@l" + j + ",@b" + j + ",@d" + j + ",@u,@t)");
                                command.Parameters.AddWithValue("@r" + j, p.xRPID ?? "");
                                command.Parameters.AddWithValue("@l" + j, p.xL.ToString());
                                command.Parameters.AddWithValue("@b" + j, p.xB.ToString());
                                command.Parameters.AddWithValue("@d" + j, p.xD.ToString());
                                // Set once at least one row lands in this block; a block past the
                                // end of the list sends no command.
                                xDBBlockEmpty = true;
                            }
                        }
                        xBlock++;
                        if (xDBBlockEmpty)
                        {
                            command.Parameters.AddWithValue("@u", "" + GVar.ConnString.UserID);
                            command.Parameters.AddWithValue("@t", xTimeStamp);
                            command.CommandText = "INSERT INTO dbo.PTM_PrjProcLBD (xRPID,xL,xB,xD,xUserId,xTimeStamp) VALUES" + xLBDSB.ToString().Substring(1);
                            // A failed block stops the upload, and the method returns false.
                            if (!xExeCommand(command)) { return false; }
                        }
                    }
                } while (i < xLst.Count);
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
                List<ProcLBD> xReturnSet = new List<ProcLBD>();

                while (oReader.Read())
                {
                    ProcLBD p = new ProcLBD();
                    p.xRPID = oReader["xRPID"].ToString().Trim();
                    p.xL = Convert.ToDouble(oReader["xL"].ToString());
                    p.xB = Convert.ToDouble(oReader["xB"].ToString());
                    p.xD = Convert.ToDouble(oReader["xD"].ToString());
                    xReturnSet.Add(p);
                }
                return xReturnSet;
            }
            catch
            {
                return new List<ProcLBD>();
            }
        }

        /// <summary>
        /// Clears the cache first, so a failed query leaves it empty or partly filled. A NULL in
        /// xL, xB or xD leaves that field at whatever value ProcLBD's constructor gives it.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                SqlCommand command = new SqlCommand("SELECT * FROM dbo.PTM_PrjProcLBD", DBConn);
                command.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        ProcLBD p = new ProcLBD();
                        p.xRPID = reader["xRPID"].ToString().Trim();
                        if (reader["xL"] != DBNull.Value) p.xL = Convert.ToDouble(reader["xL"].ToString());
                        if (reader["xB"] != DBNull.Value) p.xB = Convert.ToDouble(reader["xB"].ToString());
                        if (reader["xD"] != DBNull.Value) p.xD = Convert.ToDouble(reader["xD"].ToString());
                        mLst.Add(p);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Removes any cached entries with the same RPID before adding, so after this call the
        /// cache holds one entry for it. UpLoadSingle then replaces its rows in the table.
        /// </summary>
        public static void xAdd(SqlConnection DBConn, string xRPID, double xL, double xB, double xD)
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

        /// <summary>
        /// Deletes from the table first and then from the cache. The cache entry is removed even
        /// when the database delete fails.
        /// </summary>
        public static void xDelete(SqlConnection DBConn, string xRPID)
        {
            try
            {
                xDeleteByRPID(DBConn, xRPID);
                mLst.RemoveAll(p => p.xRPID == xRPID);
            }
            catch
            {

            }
        }

        /// <summary>
        /// FindIndex returns -1 for an RPID that is not cached; the indexer then throws, and the
        /// catch ends the call with nothing changed or uploaded.
        /// </summary>
        public static void xUpDate(SqlConnection DBConn, string xRPID, double xL, double xB, double xD)
        {
            try
            {
                int xInd = mLst.FindIndex(p => p.xRPID == xRPID);
                mLst[xInd].xL = xL; mLst[xInd].xB = xB; mLst[xInd].xD = xD;
                UpLoadSingle(DBConn, xRPID);

            }
            catch
            {

            }

        }

        /// <summary>
        /// The RPID must be known to Processors and all three strings must parse as doubles; the
        /// parsed values are thrown away.
        /// </summary>
        public static bool xValidation(string xRPID, string xL, string xB, string xD)
        {
            try
            {
                if (!Processors.ExistsID(xRPID)) return false;
                double d = 0;
                if (!double.TryParse(xL, out d)) return false;
                if (!double.TryParse(xB, out d)) return false;
                if (!double.TryParse(xD, out d)) return false;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Only nodes deeper than level 1 are treated as records. The texts are parsed again after
        /// validation because xValidation does not return the values.
        /// </summary>
        public static void xAddClick(SqlConnection DBConn, System.Windows.Forms.TreeView TV, System.Windows.Forms.TextBox txtL,
            System.Windows.Forms.TextBox txtB, System.Windows.Forms.TextBox txtD)
        {
            try
            {
                if (TV.SelectedNode == null) return;
                if (TV.SelectedNode.Level == 0 || TV.SelectedNode.Level == 1) return;
                string xRPID = TV.SelectedNode.Name;
                if (!xValidation(xRPID, txtL.Text, txtB.Text, txtD.Text)) return;
                double xL = 0;
                double xB = 0;
                double xD = 0;
                double.TryParse(txtL.Text, out xL);
                double.TryParse(txtB.Text, out xB);
                double.TryParse(txtD.Text, out xD);
                xAdd(DBConn, xRPID, xL, xB, xD);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Unlike xAddClick there is no check on the selected node or its level. With no selection
        /// the Name access throws and the catch ends the call.
        /// </summary>
        public static void xUpDateClick(SqlConnection DBConn, System.Windows.Forms.TreeView TV, System.Windows.Forms.TextBox txtL,
            System.Windows.Forms.TextBox txtB, System.Windows.Forms.TextBox txtD)
        {
            try
            {
                string xRPID = TV.SelectedNode.Name;
                if (!xValidation(xRPID, txtL.Text, txtB.Text, txtD.Text)) return;
                double xL = 0;
                double xB = 0;
                double xD = 0;
                double.TryParse(txtL.Text, out xL);
                double.TryParse(txtB.Text, out xB);
                double.TryParse(txtD.Text, out xD);
                xUpDate(DBConn, xRPID, xL, xB, xD);
            }
            catch
            {

            }
        }

        public static void xDeleteClick(SqlConnection DBConn, System.Windows.Forms.TreeView TV)
        {
            try
            {
                string xRPID = TV.SelectedNode.Name;
                xDelete(DBConn, xRPID);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Rebuilds the worksheet as a report of cached records whose 9-character RPID is not in
        /// Processors.xGetList9. Those records are listed under a header row, dropped from the
        /// cache, and the table is then rewritten. RPIDs of any other length are kept without
        /// checking.
        /// </summary>
        public static void xDelGarbage(Worksheet xWS, SqlConnection dbConn)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                CellRange cr = xWS.Range.FromLTRB(0, 0, 6, 0);
                cr[0].Value = "RPID"; cr[1].Value = "L";cr[2].Value = "B";
                cr[3].Value = "D"; cr[4].Value = "Remark";

                // Both lists are refreshed from the database first, so the comparison uses stored
                // data rather than any edits still only in the cache.
                Processors.DownLoad(dbConn);
                DownLoad(dbConn);

                List<string> xLstProcessor = Processors.xGetList9().Select(p => p.xID).ToList();

                List<ProcLBD> tLst = mLst.FindAll(p => p.xRPID.Length == 9 && !xLstProcessor.Contains(p.xRPID));
                PopInValidRPLBD(xWS, tLst, "Invalid Resource");

                mLst.RemoveAll(p => p.xRPID.Length == 9 && !xLstProcessor.Contains(p.xRPID));
                UpLoad(dbConn);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Copies the cached values for the selected node into the text boxes. If the RPID is not
        /// cached, p is null and the first property read throws before any box is set.
        /// </summary>
        public static void xPopInRev(System.Windows.Forms.TreeView TV, System.Windows.Forms.TextBox txtL, System.Windows.Forms.TextBox txtB, System.Windows.Forms.TextBox txtD)
        {
            try
            {
                string xRPId = TV.SelectedNode.Name;
                ProcLBD p = mLst.Find(p => p.xRPID == xRPId);
                txtL.Text = p.xL.ToString(); txtB.Text = p.xB.ToString(); txtD.Text = p.xD.ToString();

            }
            catch
            {

            }
        }

        /// <summary>
        /// Appends one row per record below the used range, with the RPID, L, B, D and the remark
        /// in columns 0 to 4. After xDelGarbage writes its header, the used range ends at row 0, so
        /// the first record goes to row 1.
        /// </summary>
        private static void PopInValidRPLBD(Worksheet xWS, List<ProcLBD> xLst, string xRemark)
        {
            try
            {
                int xR = xWS.GetUsedRange().BottomRowIndex + 1;
                for (int i = 0; i < xLst.Count; i++)
                {
                    CellRange cr = xWS.Range.FromLTRB(0, xR + i, 6, xR + i);
                    cr[0].Value = xLst[i].xRPID;
                    cr[1].Value = xLst[i].xL; cr[2].Value = xLst[i].xB;
                    cr[3].Value = xLst[i].xD; cr[4].Value = xRemark;
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns null when no entry matches, because List.Find then returns the default value.
        /// </summary>
        public static ProcLBD xGetByRP(string xRPID)
        {
            try
            {
              return mLst.Find(p =>p.xRPID == xRPID);
            }
            catch 
            {
                return new ProcLBD();
            }
        }
    
        /// <summary>
        /// Gives the caller a new list, so adding to or removing from it does not change the cache.
        /// </summary>
        public static List<ProcLBD> xGetList()
        {
            try
            {
               return  mLst.ToList();
            }
            catch
            {
                return new List<ProcLBD>();
            }
        }
    
        /// <summary>
        /// Exports the cache as CSV with a header line. The first column holds the processor name
        /// from Processors.xGetNameFromID rather than the RPID, which is the form xReadFromFile
        /// turns back into an ID. The file name carries the time to the second. When xOpen is true
        /// the file is opened with the shell's default program.
        /// </summary>
        public static void WritetoFile(bool xOpen = true)
        {
            try
            {
                string xFileName = GVar.Path.DataFile + @"RPLBD-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

                if (System.IO.File.Exists(xFileName)) System.IO.File.Delete(xFileName);
                StringBuilder strBLDipm = new StringBuilder();
                strBLDipm.AppendLine("xRPID,xL,xB,xD");
                for (int i = 0; i < mLst.Count; i++)
                {
                    strBLDipm.AppendLine(Processors.xGetNameFromID(mLst[i].xRPID) + "," + mLst[i].xL.ToString() + "," + mLst[i].xB.ToString() + "," + mLst[i].xD.ToString());
                }
                System.IO.StreamWriter oWriterDipm = new System.IO.StreamWriter(xFileName);
                oWriterDipm.Write(strBLDipm);
                oWriterDipm.Close();
                if (xOpen) System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
    
        /// <summary>
        /// Replaces the cache with the file's records and rewrites the whole table. The first line
        /// is skipped as a header, and rows with fewer than four fields are ignored. Because
        /// TryParse sets its output to 0 on failure, a number that does not parse is stored as 0.
        /// The cache is cleared before reading, so if the read throws it is left empty.
        /// </summary>
        public static bool xReadFromFile(SqlConnection DBConn, string xFileName)
        {
            try
            {
                System.IO.StreamReader oReader = new System.IO.StreamReader(xFileName);
                string xRow = "";
                xRow = oReader.ReadLine();
                string[] xIds;
                string xRPId; double xL = 0; double xB = 0; double xD = 0;
                List<ProcLBD> xList = new List<ProcLBD>();
                mLst.Clear();
                do
                {
                    xRow = oReader.ReadLine();
                    if (xRow == null) break;
                    xIds = xRow.Split(',');
                    if (xIds.Count() > 3)
                    {
                        xRPId = xIds[0];
                        // When the name lookup fails a message is shown and the row is skipped.
                        if (!Processors.xGetIDFromName(xIds[0].Trim(), out xRPId)) { System.Windows.Forms.MessageBox.Show("InValid Res Pro"); continue; }
                        double.TryParse(xIds[1], out xL); double.TryParse(xIds[2], out xB); double.TryParse(xIds[3], out xD);
                        ProcLBD p = new ProcLBD();
                        p.xRPID = xRPId; p.xL = xL; p.xB = xB; p.xD = xD;
                        xList.Add(p);
                    }

                } while (xRow != null);
                mLst.AddRange(xList);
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
