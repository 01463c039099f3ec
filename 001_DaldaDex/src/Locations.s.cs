/*
 * Keeps a shared in-memory list of Location records, each tied to a WFID3 and processor ID, and
 * mirrors it to the dbo.PTM_PrjLocation table. DownLoad fills the list from the table. UpLoadAll
 * rewrites the whole table from the list, and UpLoadSingle rewrites the rows of one pair. The UI
 * helpers validate input, fill text boxes and trim a processor tree to nodes that have a location,
 * while the distance helpers turn RD differences plus extended leads into kilometres. A CSV export
 * and import round-trips the list through front and processor names. Most failures are caught and
 * surface only as false, an empty list or 0.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Text;

using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    public class Locations
    {
        /// <summary>
        /// Shared by every method here. DownLoad and WritetoFile assign a new list object, while
        /// the other methods change it in place.
        /// </summary>
        static List<Location> mLst = new List<Location>();

        /// <summary>
        /// Runs one parameterized text command on a connection that must already be open. Any
        /// exception is swallowed and reported as false, so callers only learn whether it worked.
        /// </summary>
        private static bool ExeNonQueryParam(SqlConnection DBConn, string strsql, params SqlParameter[] xParams)
        {
            try
            {
                using (SqlCommand oSqlCmd = new SqlCommand(strsql, DBConn))
                {
                    oSqlCmd.CommandType = CommandType.Text;
                    oSqlCmd.Parameters.AddRange(xParams);
                    oSqlCmd.ExecuteNonQuery();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool ActualDBUpLoad(SqlConnection DBConn,List <Location> xLst)
        {
            try
            {
                int I = 0;
                int K = 0;
                // Taken once, so every batch of one call carries the same timestamp.
                String xtimestamp=System.DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    Boolean Modified=false;
                    StringBuilder sbsql = new StringBuilder();
                    var xParams = new List<SqlParameter>();
                    // A null user ID is stored as an empty string.
                    xParams.Add(new SqlParameter("@u", (object)GVar.ConnString.UserID ?? ""));
                    xParams.Add(new SqlParameter("@t", xtimestamp));
                    for (int j = 0; j < 100; j++)
                    {
                        I = (K * 100) + j;
                        if (I < xLst.Count)
                        {
                            var p = xLst[I];
                            // Every row starts with a comma, and Substring(1) below drops the
                            // first one.
                            sbsql.Append(",(@w" + j + ",@p" + j + ",@c" + j + ",@e" + j + ",@r" + j + ",@m" + j + ",@u,@t)");
                            xParams.Add(new SqlParameter("@w" + j, p.xWFID3 ?? ""));
                            xParams.Add(new SqlParameter("@p" + j, p.xProcID ?? ""));
                            xParams.Add(new SqlParameter("@c" + j, p.xCH ?? ""));
                            xParams.Add(new SqlParameter("@e" + j, p.xExtLead.ToString()));
                            xParams.Add(new SqlParameter("@r" + j, p.xRD.ToString()));
                            xParams.Add(new SqlParameter("@m" + j, p.xRemark ?? ""));
                            Modified = true;
                        }
                    }
                    K++;
                    // A batch with no rows would produce an empty VALUES list, so the insert is
                    // built only when a row was added.
                    if (Modified)
                    {
                        string strsql = "INSERT INTO dbo.PTM_PrjLocation (xWFID3,xProcID,xCH,xExtLead,xRD,xRemark,xUserId,xTimeStamp) " +
                                                             "VALUES" + sbsql.ToString().Substring(1);
                        // A batch that fails stops the later batches and the method returns false.
                        if (!ExeNonQueryParam(DBConn, strsql, xParams.ToArray()))
                            return false;
                    }
                } while (I<xLst.Count);

                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Deletes every row, then inserts the whole list. The delete and the inserts are separate
        /// commands, so when a batch fails the table keeps only the batches inserted before it.
        /// </summary>
        public static bool UpLoadAll(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjLocation", false);
                return ActualDBUpLoad(DBConn, mLst);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the stored rows for one WFID3/ProcID pair, then inserts the in-memory entry
        /// again. If the delete fails, nothing is inserted. If the list has no entry for the pair,
        /// the rows stay deleted. Find returns only the first match, so one row is written back.
        /// </summary>
        public static void UpLoadSingle(SqlConnection DBConn, string xWFID3, string xProcID)
        {
            try
            {
                if (!ExeNonQueryParam(DBConn, "DELETE FROM dbo.PTM_PrjLocation WHERE xWFID3 = @WFID3 AND xProcID = @ProcID ",
                                        new SqlParameter("@WFID3", xWFID3 ?? ""), new SqlParameter("@ProcID", xProcID ?? "")))
                    return;

                var Item = mLst.Find(p => (p.xWFID3 == xWFID3 && p.xProcID == xProcID));
                if (Item == null)
                    return;

                ActualDBUpLoad(DBConn, new List<Location> { Item });
            }
            catch
            {
            }
        }

        public static List<Location> ActualDBDownLoad(SqlDataReader oReader )
        {
            try
            {
                List<Location> xLst = new List<Location>();
                while (oReader.Read())
                {                     
                    var p = new Location();
                    p.xWFID3 = oReader["xWFID3"].ToString().Trim();
                    p.xProcID = oReader["xProcID"].ToString().Trim();
                    p.xCH = oReader["xCH"].ToString().Trim();
                    p.xExtLead = Convert.ToDouble(oReader["xExtLead"].ToString());
                    p.xRD = Convert.ToDouble(oReader["xRD"].ToString());
                    p.xRemark = oReader["xRemark"].ToString().Trim();
                    xLst.Add(p);
                }
                return xLst;
            }
            catch
            {
                return new List<Location>();
            }
        }

        public static void DownLoad(SqlConnection DBConn) 
        {
            try
            {
                // Cleared first, so a failing query leaves the list empty rather than stale.
                mLst.Clear();
                SqlCommand oSqlCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjLocation", DBConn);
                oSqlCmd.CommandType = CommandType.Text;
                using (SqlDataReader oSqlReader = oSqlCmd.ExecuteReader())
                {
                    mLst = ActualDBDownLoad(oSqlReader);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces the list with the given items. A null connection updates memory only and
        /// reports success.
        /// </summary>
        public static bool AddRange(SqlConnection DBConn,List<Location> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                if (DBConn == null)
                    return true;

                return UpLoadAll(DBConn);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Passes only when a non-root tree node is selected, KMs.xCheckKM accepts the chainage and
        /// the extended lead parses as a double. A failed check shows an error box and returns
        /// false.
        /// </summary>
        public static bool xValidationAdd(TreeView TV,string WFID3, string xCH, string xExtLead, string xRemark)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level ==0) 
                    return false;


                if (!KMs.xCheckKM(WFID3, xCH))
                {
                    MessageBox.Show("Invalid Chainage.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                double xExtLeadNmrc = 00.0;
                if (!double.TryParse(xExtLead, out xExtLeadNmrc))
                {
                    MessageBox.Show("Invalid Extended Lead.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (xRemark == "")
                    xRemark = "-";
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds a new entry for the selected processor node, with RD derived from the chainage by
        /// KMs.xGetRD. It adds the entry to memory, writes that pair to the table and rebuilds the
        /// tree.
        /// </summary>
        public static void xAdd(SqlConnection DBConn,string WFID3,TreeView TVLoc, string xKMtr, double xExtLead,string xRemark,bool xShowSYOnly)
        {
            try
            {
                var xProcID = TVLoc.SelectedNode.Name;
                var cL1 = new Location();
                cL1.xProcID = xProcID;
                cL1.xCH = xKMtr;
                cL1.xWFID3 = WFID3;
                cL1.xRD = KMs.xGetRD(WFID3, xKMtr);
                cL1.xExtLead = xExtLead;
                cL1.xRemark = xRemark;
                mLst.Add(cL1);
                UpLoadSingle(DBConn, WFID3, xProcID);
                xPopTV(TVLoc, xShowSYOnly);

                // Reselects the node through its three-level path. For an ID like 101203005 the
                // path is 101, then 101203, then 101203005. A shorter ID or a missing node throws,
                // and the empty catch ignores it.
                TVLoc.SelectedNode = TVLoc.Nodes[xProcID.Substring(0, 3)].Nodes[xProcID.Substring(0, 6)].Nodes[xProcID];

            }
            catch
            {
            }
        }

        /// <summary>
        /// Changes the existing entry for the selected node in place and writes that pair back.
        /// FindIndex gives -1 when there is no entry, and indexing with it throws. That exception
        /// is swallowed, so nothing changes.
        /// </summary>
        public static void xUpDate(SqlConnection DBConn, string WFID3, TreeView TVDefSY, string xKMtr, double xExtLead, string xRemark)
        {
            try
            {
                var xProcID = TVDefSY.SelectedNode.Name;
                var di = mLst.FindIndex(p => (p.xWFID3 == WFID3 && p.xProcID == xProcID));
                mLst[di].xCH = xKMtr;
                mLst[di].xRD = KMs.xGetRD(WFID3,xKMtr);
                mLst[di].xExtLead = xExtLead;
                mLst[di].xRemark = xRemark;               
                UpLoadSingle(DBConn, WFID3, xProcID);

                TVDefSY.SelectedNode = TVDefSY.Nodes[xProcID.Substring(0, 3)].Nodes[xProcID.Substring(0, 6)].Nodes[xProcID];
            }
            catch
            {
            }
        }

        /// <summary>
        /// The result of the table delete is ignored, so the entry is removed from memory even if
        /// the delete failed.
        /// </summary>
        public static void xDeleteClick(SqlConnection DBConn, string WFID3, string xProcID)
        {
            try
            {
                ExeNonQueryParam(DBConn, "DELETE FROM dbo.PTM_PrjLocation WHERE xWFID3 = @WFID3 AND xProcID = @ProcID ",
                                    new SqlParameter("@WFID3", WFID3 ?? ""), new SqlParameter("@ProcID", xProcID ?? ""));
                mLst.RemoveAll(p => (p.xWFID3 == WFID3 && p.xProcID == xProcID));

            }
            catch
            {

            }
        }

        public static void xDelGarbage(Worksheet xWS, SqlConnection dbConn)
        {
        }
 
        /// <summary>
        /// Leaves the text boxes unchanged when no node is selected, the root level is selected or
        /// the pair has no location.
        /// </summary>
        public static void xPopInRev(string WFID3,TreeView TV, TextBox txtCH, TextBox txtExtLead, TextBox txtRemark)
        {

            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level ==0)
                    return ;
                var xProcID = TV.SelectedNode.Name;
                var cL =xGetByID(WFID3,xProcID);
                if (cL == null)
                    return ;

                txtCH.Text = cL.xCH;
                txtExtLead.Text = cL.xExtLead.ToString();               
                txtRemark.Text = cL.xRemark;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Rebuilds the tree through Processors.xPopTV. When xShowSYOnly is set, it then removes
        /// every leaf whose name has no location entry. A second-level or root node is removed only
        /// when it has no children left and its own name has no entry.
        /// </summary>
        public static void xPopTV(TreeView TV,bool xShowSYOnly)
        {
            try
            {
                Processors.xPopTV(TV);
                // Gathers the processor IDs of all entries whose ID is not "-999", across every
                // WFID3.
                var xRpIds = new List<string>(mLst.FindAll(p => (p.xProcID != "-999")).Select(p => p.xProcID));

                if (xShowSYOnly)
                {
                    for (int i = 0; i < TV.Nodes.Count; i++)
                    {
                        for (int j = 0; j < TV.Nodes[i].Nodes.Count; j++)
                        {
                            for (int l = 0; l < TV.Nodes[i].Nodes[j].Nodes.Count; l++)
                            {
                                if (!xRpIds.Contains(TV.Nodes[i].Nodes[j].Nodes[l].Name))
                                {
                                    TV.Nodes[i].Nodes[j].Nodes[l].Remove();
                                    // Remove shifts the later siblings down by one, so the index
                                    // steps back to avoid skipping the next node. The j-- and i--
                                    // below do the same.
                                    l--;
                                }
                            }
                            if (TV.Nodes[i].Nodes[j].Nodes.Count == 0 && !xRpIds.Contains(TV.Nodes[i].Nodes[j].Name))
                            {
                                TV.Nodes[i].Nodes[j].Remove();
                                j--;
                            }
                        }
                        if (TV.Nodes[i].Nodes.Count == 0 && !xRpIds.Contains(TV.Nodes[i].Name))
                        {
                            TV.Nodes[i].Remove();
                            i--;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Appends one row per entry below the last used row, in columns 0-4. Column 4 gets the
        /// given remark instead of the stored one.
        /// </summary>
        private static void PopInValidRPStockYard(Worksheet xWS, List<Location> xLst, string xRemark)
        {
            try
            {
                var i = xWS.GetUsedRange().BottomRowIndex+1;
                for (int j = 0; j < xLst.Count; j++)
                {
                    CellRange xRng = xWS.Range.FromLTRB(0, i + j, 7, i + j);
                    xRng[0].Value = xLst[j].xProcID;
                    xRng[1].Value = xLst[j].xCH;
                    xRng[2].Value = xLst[j].xExtLead;
                    xRng[3].Value = xLst[j].xRD;
                    xRng[4].Value = xRemark;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Returns null when no entry matches. A new empty Location comes back only when an
        /// exception is thrown.
        /// </summary>
        public static Location xGetByID(string WFID3,string xProcID)
        {
            try
            { 
                return mLst.Find(p => p.xWFID3 == WFID3 && p.xProcID == xProcID);
            }
            catch
            {
                return new Location();
            }
        }

        public static List<Location> xGetListAll()
        {
            try
            {
                // Gives a new list, so changes to its order or size don't touch the shared list.
                // The Location objects in it are the same ones.
                return mLst.ToList();
            }
            catch
            {
                return new List<Location>();
            }
        }

        public static List<Location>xGetList (string WFID3)
        {
            try
            {
                return mLst.FindAll(p => p.xWFID3 == WFID3).ToList();
            }
            catch
            {
                return new List<Location>();
            }
        }

        /// <summary>
        /// Among the stockyards that SYRess lists for ResId and that have a location in WFID3,
        /// picks the one whose RD is closest to RD. It returns that absolute RD gap and the
        /// stockyard's extended lead. For RD 1500 with candidates at 1200 and 1900, the gaps are
        /// 300 and 400, so the first is chosen and xDist is 300. Because the test is a strict &lt;,
        /// a tie keeps the earlier candidate. No candidate with a location gives false and zeros.
        /// </summary>
        public static bool GetDist(string WFID3, string ResId, double RD,out double xDist, out double xExDist)
        {
            xExDist = 0;
            xDist = 0;
            try
            {
                var lst = SYRess.GetLstForResId(ResId);
                int I =0;
                double xThreshold = 999999999;
                bool xFnd = false;
                for (int i = 0; i < lst.Count; i++)
                {
                    var xSY = mLst.Find(p => (p.xWFID3 == WFID3 && p.xProcID == lst[i].SYId));
                    if (xSY != null)
                    {                        
                        var xDifRd = Math.Abs(RD - xSY.xRD);
                        if (xDifRd < xThreshold)
                        {
                            I = i;
                            xFnd = true;
                            xThreshold = xDifRd;
                        }
                    }
                }
                if (!xFnd)
                    return false;

                var xSYNear = mLst.Find(p => (p.xWFID3 == WFID3 && p.xProcID == lst[I].SYId));
                xDist = Math.Abs(xSYNear.xRD - RD);
                xExDist = xSYNear.xExtLead;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Kilometres are (|RD1-RD2| + lead1 + lead2) / 1000, rounded to 2 decimals. RDs 2500 and
        /// 1000 with leads 200 and 300 give (1500+500)/1000 = 2.0. If either ID is missing,
        /// xGetByID returns null, the dereference throws and the result is 0.
        /// </summary>
        public static double GetDistBetInKM(string WFID3, string xSYID1, string xSYID2)
        {
            try
            {
                var xLoc1 = xGetByID(WFID3, xSYID1);
                var xLoc2 = xGetByID(WFID3, xSYID2);
                return Math.Round((Math.Abs(xLoc1.xRD - xLoc2.xRD) + xLoc1.xExtLead + xLoc2.xExtLead) / 1000, 2);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Same formula, but it ignores WFID3 and takes the first entry with each processor ID from
        /// any front.
        /// </summary>
        public static double GetDistBetInKM(string xSYID1, string xSYID2)
        {
            try
            {
                var xLoc1 = mLst.Find(p => p.xProcID == xSYID1);
                var xLoc2 = mLst.Find(p => p.xProcID == xSYID2);
                return Math.Round((Math.Abs(xLoc1.xRD - xLoc2.xRD) + xLoc1.xExtLead + xLoc2.xExtLead) / 1000, 2);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// One-sided distance: RD 3000 against CurRD 1800 with lead 250 gives (1200+250)/1000 =
        /// 1.45. An unknown RPId gives 0.
        /// </summary>
        public static double GetDistinKM(string RPId, double CurRD)
        {
            try
            {
                var xLoc1 = mLst.Find(p => p.xProcID == RPId);
                if (xLoc1 == null)
                    return 0;
                return Math.Round((Math.Abs(xLoc1.xRD - CurRD) + xLoc1.xExtLead) / 1000, 2);
            }
            catch
            {
                return 0;
            }
        }

        public static bool WritetoFile(bool xOpen =true)
        {
            try
            {
                var xFileName = GVar.Path.DataFile + "Locations-" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                if (System.IO.File.Exists(xFileName))
                    System.IO.File.Delete(xFileName);
                var sb = new StringBuilder();
                sb.AppendLine("Aln,ID,CH,ExtLead,Remark");
                // Re-sorts the shared list itself by front and then RD, so the order stays changed
                // after the export.
                mLst = mLst.OrderBy(p => p.xWFID3).ThenBy(p => p.xRD).ToList();
                for (int j = 0; j < mLst.Count; j++)
                {
                    var str = mLst[j].xCH;
                    // Chainages starting with "-0" are written in parentheses. xReadFromFile
                    // removes the parentheses when it reads them back.
                    if (str.StartsWith("-0"))
                        str = "(" + str + ")";
                    sb.AppendLine(WorkFronts.xGetNameFromID(mLst[j].xWFID3) + "," + Processors.xGetNameFromID(mLst[j].xProcID) + "," + str + "," +
                                    mLst[j].xExtLead.ToString() + "," + mLst[j].xRemark);
                }
                System.IO.StreamWriter Fl1 = new StreamWriter(xFileName);
                Fl1.Write(sb);
                Fl1.Close();
                if (xOpen)
                    Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Skips the header line and clears the shared list before parsing. A row needs at least
        /// four fields, and the front name, processor name and chainage must all resolve, or the
        /// row is dropped without notice. An extended lead that doesn't parse becomes 0 and the
        /// remark is optional. The parsed rows then replace both the list and the whole table
        /// through UpLoadAll.
        /// </summary>
        public static bool xReadFromFile(SqlConnection DBConn, string xFileName)
        {
            try
            {
                using System.IO.StreamReader Fl1 = new StreamReader(xFileName);
                string strline = "";
                string[] SplitLine;
                strline = Fl1.ReadLine();
                string xProcID;
                string xCH;
                List<Location> xLst = new List<Location>();
                mLst.Clear();
                do
                {
                    strline = Fl1.ReadLine();
                    if (strline == null)
                        break;
                    SplitLine = strline.Split(',');
                    if (SplitLine.Count() >= 4)
                    {
                        var cLoc = new Location();
                        string xWFID3 = "";
                        if (WorkFronts.xGetIDFromName(SplitLine[0],out xWFID3))
                        {
                            // A 9-character front ID is replaced by the ID that
                            // WorkFronts.xGetIDFromName returns for its first three characters.
                            if (xWFID3.Length == 9)
                                xWFID3 = WorkFronts.xGetIDFromName(xWFID3.Substring(0, 3));
                            if (Processors.xGetIDFromName(SplitLine[1], out xProcID))
                            {                              
                                cLoc.xProcID = xProcID;
                                xCH = SplitLine[2].Replace("(", "").Replace(")", "");
                                cLoc.xCH = xCH;
                                double xRDout;
                                if (KMs.xGetRD(xWFID3, xCH, out xRDout))
                                {
                                    cLoc.xRD = Convert.ToDouble(xRDout);
                                    double xExtLead = 00.0;
                                    double.TryParse(SplitLine[3], out xExtLead);
                                    cLoc.xExtLead = xExtLead;                                   
                                    cLoc.xRemark = SplitLine.Length > 4 ? SplitLine[4] : "";
                                    xLst.Add(cLoc);
                                }
                            }
                        }
                    }
                }
                while (strline != null);
                mLst.AddRange(xLst);
                return UpLoadAll(DBConn);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Recomputes every RD from its stored chainage, then rewrites the whole table. The result
        /// of the upload is ignored.
        /// </summary>
        public static void xUpDateRD(SqlConnection DBConn)
        {
            try
            {
                for (int i = 0; i < mLst.Count; i++)
                {
                    mLst[i].xRD = KMs.xGetRD(mLst[i].xWFID3, mLst[i].xCH);
                }
                UpLoadAll(DBConn);
            }
            catch
            {

            }
        }

    }
}
