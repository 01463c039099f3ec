using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;
using DrareRel;
using DevExpress.Spreadsheet;

namespace DaldaDex
{
    /// <summary>
    /// In-memory store of the structure to work-front links (which work fronts of an alignment
    /// pass through each structure), kept in one static list and mirrored to dbo.PTM_PrjStrWF1.
    /// A link is (xSTID9, xWFID9, xSeqNo); the work front's first three characters name its
    /// alignment.
    /// </summary>
    public class STWFs
    {
        private static List<STWF> mLst = new List<STWF>();

        #region UpLoad / DownLoad

        /// <summary>
        /// Inserts the links in batches of up to 100 rows per statement, all with one timestamp.
        /// </summary>
        private static bool ActualDBUpLoad(SqlConnection DBConn, List<STWF> xLst)
        {
            try
            {
                string TimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                for (int i = 0; i < xLst.Count; i += 100)
                {
                    StringBuilder SbInsert = new StringBuilder();
                    List<SqlParameter> xParams = new List<SqlParameter>();
                    for (int j = i; j < Math.Min(i + 100, xLst.Count); j++)
                    {
                        SbInsert.Append(",(@S" + j + ",@W" + j + ",@N" + j + ",@U,@T)");
                        xParams.Add(new SqlParameter("@S" + j, xLst[j].xSTID9 ?? ""));
                        xParams.Add(new SqlParameter("@W" + j, xLst[j].xWFID9 ?? ""));
                        xParams.Add(new SqlParameter("@N" + j, xLst[j].xSeqNo));
                    }
                    xParams.Add(new SqlParameter("@U", "" + GVar.ConnString.UserID));
                    xParams.Add(new SqlParameter("@T", TimeStamp));
                    string sSQL = "INSERT INTO dbo.PTM_PrjStrWF1 (xSTID9,xWFID9,xSeqNo,xUserId,xTimeStamp) VALUES" + SbInsert.ToString().Substring(1);
                    if (!CQSQL.ExeNonQuery(DBConn, sSQL, false, xParams.ToArray())) return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Rewrites the whole table from the in-memory list.
        /// </summary>
        private static bool UpLoadAll(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjStrWF1", false);
                return ActualDBUpLoad(DBConn, mLst);
            }
            catch
            {
                return false;
            }
        }

        private static List<STWF> ActualDBDownLoad(SqlDataReader oReader)
        {
            List<STWF> xLst = new List<STWF>();
            try
            {
                while (oReader.Read())
                {
                    STWF T = new STWF();
                    T.xSTID9 = oReader["xSTID9"].ToString().Trim();
                    T.xWFID9 = oReader["xWFID9"].ToString().Trim();
                    int.TryParse(oReader["xSeqNo"].ToString(), out T.xSeqNo);
                    xLst.Add(T);
                }
                return xLst;
            }
            catch
            {
                return new List<STWF>();
            }
        }

        /// <summary>
        /// Reloads every link from the database; the list is cleared first.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                using (SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjStrWF1 ORDER BY xSTID9,xSeqNo", DBConn))
                using (SqlDataReader oReader = cmd.ExecuteReader())
                {
                    mLst.AddRange(ActualDBDownLoad(oReader));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies back the links deleted at the given DelTimeStamp (xDel_PTM_PrjStrWF1).
        /// </summary>
        public static bool Recover(SqlConnection DBConn, string xDelTimeStamp)
        {
            try
            {
                string xCMD = "INSERT INTO dbo.PTM_PrjStrWF1 (xSTID9,xWFID9,xSeqNo,xUserId,xTimeStamp) " +
                              "SELECT xSTID9,xWFID9,xSeqNo,xUserId,xTimeStamp FROM dbo.xDel_PTM_PrjStrWF1 WHERE DelTimeStamp = @DelTimeStamp";
                return CQSQL.ExeNonQuery(DBConn, xCMD, false, new SqlParameter("@DelTimeStamp", xDelTimeStamp ?? ""));
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds the links (after clearing the store when xClear is set) and rewrites the table.
        /// A link already present for the same structure and work front is replaced.
        /// </summary>
        public static bool AddRange(SqlConnection DBConn, List<STWF> xLst, bool xClear)
        {
            try
            {
                if (xClear) mLst.Clear();
                foreach (STWF t in xLst)
                {
                    mLst.RemoveAll(p => p.xSTID9 == t.xSTID9 && p.xWFID9 == t.xWFID9);
                    mLst.Add(t);
                }
                return UpLoadAll(DBConn);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Restores a backup list: the alignments it holds replace the links of those alignments.
        /// </summary>
        public static bool AddRangeByAln(SqlConnection DBConn, List<STWF> xLst)
        {
            try
            {
                List<string> xLstAln = xLst.Select(p => p.xWFID9.Substring(0, 3)).Distinct().ToList();
                mLst.RemoveAll(p => xLstAln.Contains(p.xWFID9.Substring(0, 3)));
                mLst.AddRange(xLst);
                return UpLoadAll(DBConn);
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region Get

        /// <summary>
        /// Every link, alignment by alignment (the backup set of the table).
        /// </summary>
        public static List<STWF> xGetListByAln()
        {
            try
            {
                return mLst.OrderBy(p => p.xWFID9.Substring(0, 3)).ThenBy(p => p.xSTID9).ThenBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<STWF>();
            }
        }

        /// <summary>
        /// Links of one structure whose work front lies in the alignment WFID3, in xSeqNo order.
        /// </summary>
        public static List<STWF> xGetListByStID9(string WFID3, string xSTID9)
        {
            try
            {
                return mLst.FindAll(p => p.xSTID9 == xSTID9 && p.xWFID9.StartsWith(WFID3)).OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<STWF>();
            }
        }

        /// <summary>
        /// Links whose work front id starts with the given id, so a 3, 6 or 9 character id gives
        /// the links of an alignment, a work-front group or one work front.
        /// </summary>
        public static List<STWF> xGetListByWFID9(string xWFID9)
        {
            try
            {
                return mLst.FindAll(p => p.xWFID9.StartsWith(xWFID9)).OrderBy(p => p.xSTID9).ThenBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<STWF>();
            }
        }

        public static List<STWF> xGetListByListWFID9(List<string> xLstWFID9)
        {
            try
            {
                return mLst.FindAll(p => xLstWFID9.Contains(p.xWFID9));
            }
            catch
            {
                return new List<STWF>();
            }
        }

        public static List<STWF> xGetListByLstStr(List<string> xLstSTID9)
        {
            try
            {
                return mLst.FindAll(p => xLstSTID9.Contains(p.xSTID9));
            }
            catch
            {
                return new List<STWF>();
            }
        }

        public static bool xGetBySTID9WFID9(string xSTID9, string xWFID9, out STWF xSTWF)
        {
            xSTWF = null;
            try
            {
                xSTWF = mLst.Find(p => p.xSTID9 == xSTID9 && p.xWFID9 == xWFID9);
                return xSTWF != null;
            }
            catch
            {
                return false;
            }
        }

        public static bool xCheckForStrId9AndWFID9(string xSTID9, string xWFID9)
        {
            try
            {
                return mLst.Exists(p => p.xSTID9 == xSTID9 && p.xWFID9 == xWFID9);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// True when the structure is linked to the work front and the item is one of that work
        /// front's items.
        /// </summary>
        public static bool xCheckSTForWFAndItem(string xSTID9, string xWFID9, string xItemID)
        {
            try
            {
                if (!xCheckForStrId9AndWFID9(xSTID9, xWFID9)) return false;
                return WFItems.GetListByWFID9(xWFID9).Exists(p => p.ItemId == xItemID);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds the linked work fronts under a structure node (node name = structure id).
        /// </summary>
        public static void xPopNodeWF(TreeNode xNodeST)
        {
            try
            {
                xNodeST.Nodes.Clear();
                List<STWF> xLst = mLst.FindAll(p => p.xSTID9 == xNodeST.Name).OrderBy(p => p.xSeqNo).ToList();
                foreach (STWF t in xLst)
                {
                    WorkFront xWF;
                    if (WorkFronts.xGetByID(t.xWFID9, out xWF)) xNodeST.Nodes.Add(xWF.xID, xWF.xName);
                }
            }
            catch
            {
            }
        }

        #endregion

        #region Save / Delete

        /// <summary>
        /// Saves the structure/work-front grid of one structure type (layout of
        /// Structures.xPopWSStrWFBySTTypeID3: column 0 structure id, column 1 name, work-front names
        /// from column 2). The links of the listed structures in the current alignment are
        /// replaced. A work-front name that is not known stops the save with a message.
        /// </summary>
        public static bool xSave(SqlConnection DBConn, IWorkbook xWB, string xSTTypeID3)
        {
            try
            {
                Worksheet WS = xWB.Worksheets.ActiveWorksheet;
                CellRange xUR = WS.GetUsedRange();
                List<STWF> xNew = new List<STWF>();
                List<string> xLstST = new List<string>();
                for (int i = 1; i <= xUR.BottomRowIndex; i++)
                {
                    Row xRW = WS.Rows[i];
                    string xSTID9 = xRW[0].Value.ToString().Trim();
                    if (xSTID9 == "" || !xSTID9.StartsWith(xSTTypeID3)) continue;
                    xLstST.Add(xSTID9);
                    int xSeqNo = 0;
                    for (int j = 2; j <= xUR.RightColumnIndex; j++)
                    {
                        string xWFName = xRW[j].Value.ToString().Trim();
                        if (xWFName == "") continue;
                        WorkFront xWF = WorkFronts.xGetList9By3(gCur.WFID3).Find(p => p.xName.ToLower() == xWFName.ToLower());
                        if (xWF == null)
                        {
                            MessageBox.Show("Invalid WorkFront : " + xWFName + " , Row : " + (i + 1));
                            return false;
                        }
                        if (xNew.Exists(p => p.xSTID9 == xSTID9 && p.xWFID9 == xWF.xID)) continue;
                        xSeqNo++;
                        xNew.Add(new STWF(xSTID9, xWF.xID, xSeqNo));
                    }
                }
                mLst.RemoveAll(p => xLstST.Contains(p.xSTID9) && p.xWFID9.StartsWith(gCur.WFID3));
                mLst.AddRange(xNew);
                return UpLoadAll(DBConn);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the links of every structure of one type in the current alignment.
        /// </summary>
        public static void xDelByType(SqlConnection DBConn, string xSTTypeID3)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjStrWF1 WHERE LEFT(xSTID9,3) = @ST AND LEFT(xWFID9,3) = @WF3", false,
                    new SqlParameter("@ST", xSTTypeID3 ?? ""), new SqlParameter("@WF3", gCur.WFID3 ?? ""));
                mLst.RemoveAll(p => p.xSTID9.StartsWith(xSTTypeID3) && p.xWFID9.StartsWith(gCur.WFID3));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lists on the sheet the links whose structure or work front no longer exists, then drops
        /// them and rewrites the table.
        /// </summary>
        public static void xDelGarbage(Worksheet xWS, SqlConnection dbConn)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                CellRange xHdr = xWS.Range.FromLTRB(0, 0, 3, 0);
                xHdr[0].Value = "STID9";
                xHdr[1].Value = "WFID9";
                xHdr[2].Value = "SeqNo";
                xHdr[3].Value = "Remark";
                DownLoad(dbConn);
                List<STWF> xInvalid = new List<STWF>();
                List<string> xRemark = new List<string>();
                foreach (STWF t in mLst)
                {
                    WorkFront xWF;
                    if (!Structures.ExistsID(t.xSTID9)) { xInvalid.Add(t); xRemark.Add("Invalid Structure"); }
                    else if (!WorkFronts.xGetByID(t.xWFID9, out xWF)) { xInvalid.Add(t); xRemark.Add("Invalid WorkFront"); }
                }
                for (int i = 0; i < xInvalid.Count; i++)
                {
                    CellRange xRow = xWS.Range.FromLTRB(0, i + 1, 3, i + 1);
                    xRow[0].Value = xInvalid[i].xSTID9;
                    xRow[1].Value = xInvalid[i].xWFID9;
                    xRow[2].Value = xInvalid[i].xSeqNo;
                    xRow[3].Value = xRemark[i];
                }
                if (xInvalid.Count == 0) return;
                mLst.RemoveAll(p => xInvalid.Contains(p));
                UpLoadAll(dbConn);
            }
            catch
            {
            }
        }

        #endregion

        #region File

        /// <summary>
        /// Writes every link to a new CSV file "255_STWF_All_..." (Aln, STType, Structure, WF),
        /// names instead of ids; opens it when xOpen is set.
        /// </summary>
        public static bool WritetoFileAll1(bool xOpen)
        {
            try
            {
                string xFileName = GVar.Path.DataFile + "255_STWF_All_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("Aln,STType,Structure,WF");
                foreach (STWF t in xGetListByAln())
                {
                    string xAln = t.xWFID9.Substring(0, 3);
                    sb.AppendLine(WorkFronts.xGetNameByID(xAln) + "," + STTypes.xGetNameFromID(t.xSTID9.Substring(0, 3)) + "," +
                                  Structures.GetNameByID(t.xSTID9) + "," + WorkFronts.xGetNameByID(t.xWFID9));
                }
                File.WriteAllText(xFileName, sb.ToString());
                if (xOpen) Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads a file in the WritetoFileAll1 layout (header line skipped) and replaces every
        /// link. A line naming an unknown alignment, structure or work front stops the read with
        /// a message and leaves the links as they were.
        /// </summary>
        public static bool xReadFileAll(SqlConnection DBConn, string xFileName)
        {
            try
            {
                string[] xLines = File.ReadAllLines(xFileName);
                List<STWF> xNew = new List<STWF>();
                for (int i = 1; i < xLines.Length; i++)
                {
                    if (xLines[i].Trim() == "") continue;
                    string[] xCols = xLines[i].Split(',');
                    if (xCols.Length < 4)
                    {
                        MessageBox.Show("Invalid Line : " + (i + 1));
                        return false;
                    }
                    WorkFront xAln = WorkFronts.xGetList3().Find(p => p.xName.ToLower() == xCols[0].Trim().ToLower());
                    Structure xST;
                    if (xAln == null || !Structures.GetByName(xAln.xID, xCols[2].Trim(), out xST))
                    {
                        MessageBox.Show("Invalid Alignment / Structure : Line : " + (i + 1));
                        return false;
                    }
                    WorkFront xWF = WorkFronts.xGetList9By3(xAln.xID).Find(p => p.xName.ToLower() == xCols[3].Trim().ToLower());
                    if (xWF == null)
                    {
                        MessageBox.Show("Invalid WorkFront : Line : " + (i + 1));
                        return false;
                    }
                    if (xNew.Exists(p => p.xSTID9 == xST.xId9 && p.xWFID9 == xWF.xID)) continue;
                    xNew.Add(new STWF(xST.xId9, xWF.xID, xNew.Count(p => p.xSTID9 == xST.xId9) + 1));
                }
                mLst.Clear();
                mLst.AddRange(xNew);
                return UpLoadAll(DBConn);
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
