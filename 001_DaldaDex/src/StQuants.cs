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
    /// In-memory store of the item quantities of each structure on each work front (structure
    /// quantities of the structure and building screens), kept in one static list and mirrored
    /// to dbo.PTM_PrjStQuant1 (xWFID9, xStId, xItemId, xQuant, xV1, xV2). The grid and file
    /// layouts follow StFDs: one row per structure linked to the work front, one column per item
    /// of the work front.
    /// </summary>
    public class StQuants
    {
        private static List<StQuant> mLst = new List<StQuant>();

        #region UpLoad / DownLoad

        /// <summary>
        /// Inserts the rows in batches of up to 100 per statement, all with one timestamp. xV1 is
        /// an int column; a non-numeric xV1 is stored as 0.
        /// </summary>
        private static bool ActualDBUpLoad(SqlConnection DBConn, List<StQuant> xLst)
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
                        int xV1 = 0;
                        int.TryParse(xLst[j].xV1, out xV1);
                        SbInsert.Append(",(@W" + j + ",@S" + j + ",@I" + j + ",@Q" + j + ",@A" + j + ",@B" + j + ",@U,@T)");
                        xParams.Add(new SqlParameter("@W" + j, xLst[j].xWFID9 ?? ""));
                        xParams.Add(new SqlParameter("@S" + j, xLst[j].xStId9 ?? ""));
                        xParams.Add(new SqlParameter("@I" + j, xLst[j].xItemId9Or12 ?? ""));
                        xParams.Add(new SqlParameter("@Q" + j, xLst[j].xQuant));
                        xParams.Add(new SqlParameter("@A" + j, xV1));
                        xParams.Add(new SqlParameter("@B" + j, xLst[j].xV2 ?? "-"));
                    }
                    xParams.Add(new SqlParameter("@U", "" + GVar.ConnString.UserID));
                    xParams.Add(new SqlParameter("@T", TimeStamp));
                    string sSQL = "INSERT INTO dbo.PTM_PrjStQuant1 (xWFID9,xStId,xItemId,xQuant,xV1,xV2,xUserId,xTimeStamp) VALUES" + SbInsert.ToString().Substring(1);
                    if (!CQSQL.ExeNonQuery(DBConn, sSQL, false, xParams.ToArray())) return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static bool UpLoadAll(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjStQuant1", false);
                return ActualDBUpLoad(DBConn, mLst);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Computes the template quantities (structure type templates: pre-processing steps, then
        /// CalcStCompQuantity.CalQuantities) of every structure linked to a work front under
        /// xWFID9, for each item of that work front, puts them in the store and rewrites the rows
        /// of those work fronts. Items without a template keep the quantities they had.
        /// </summary>
        public static bool UpLoadForWFID3(SqlConnection DBConn, string xWFID9)
        {
            try
            {
                List<STPreProcDef> xLstPreProc = STPreProcDefs.GetBDListForWFID3(xWFID9);
                foreach (STWF xLink in STWFs.xGetListByWFID9(xWFID9))
                {
                    CalcStCompQuantity.ExecStPreProc(xWFID9, xLstPreProc, xLink.xSTID9);
                    foreach (string xItemID in WFItems.GetLstItemIDForWFID9(xLink.xWFID9))
                    {
                        double xQuant;
                        string xQD;
                        if (!CalcStCompQuantity.CalQuantities(xWFID9, xItemID, xLink.xSTID9, out xQuant, false, out xQD)) continue;
                        xAdd(xLink.xWFID9, xLink.xSTID9, xItemID, xQuant);
                    }
                }
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjStQuant1 WHERE xWFID9 LIKE @W", false, new SqlParameter("@W", (xWFID9 ?? "") + "%"));
                return ActualDBUpLoad(DBConn, mLst.FindAll(p => p.xWFID9.StartsWith(xWFID9)));
            }
            catch
            {
                return false;
            }
        }

        private static List<StQuant> ActualDBDownLoad(SqlDataReader oReader)
        {
            List<StQuant> xLst = new List<StQuant>();
            try
            {
                while (oReader.Read())
                {
                    StQuant T = new StQuant();
                    T.xWFID9 = oReader["xWFID9"].ToString().Trim();
                    T.xStId9 = oReader["xStId"].ToString().Trim();
                    T.xItemId9Or12 = oReader["xItemId"].ToString().Trim();
                    T.xQuant = Convert.ToDouble(oReader["xQuant"].ToString());
                    T.xV1 = oReader["xV1"].ToString().Trim();
                    T.xV2 = oReader["xV2"].ToString().Trim();
                    xLst.Add(T);
                }
                return xLst;
            }
            catch
            {
                return new List<StQuant>();
            }
        }

        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                using (SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjStQuant1", DBConn))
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
        /// Copies back the rows deleted at the given DelTimeStamp (xDel_PTM_PrjStQuant1).
        /// </summary>
        public static bool Recover(SqlConnection DBConn, string xDelTimeStamp)
        {
            try
            {
                string xCMD = "INSERT INTO dbo.PTM_PrjStQuant1 (xWFID9,xStId,xItemId,xQuant,xV1,xV2,xUserId,xTimeStamp) " +
                              "SELECT xWFID9,xStId,xItemId,xQuant,xV1,xV2,xUserId,xTimeStamp FROM dbo.xDel_PTM_PrjStQuant1 WHERE DelTimeStamp = @DelTimeStamp";
                return CQSQL.ExeNonQuery(DBConn, xCMD, false, new SqlParameter("@DelTimeStamp", xDelTimeStamp ?? ""));
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds the rows, a row for the same work front, structure and item replacing the stored
        /// one, and rewrites the table.
        /// </summary>
        public static bool AddRange(SqlConnection DBConn, List<StQuant> xLst)
        {
            try
            {
                foreach (StQuant t in xLst) xAdd(t.xWFID9, t.xStId9, t.xItemId9Or12, t.xQuant, t.xV1, t.xV2);
                return UpLoadAll(DBConn);
            }
            catch
            {
                return false;
            }
        }

        private static void xAdd(string xWFID9, string xStId9, string xItemID, double xQuant, string xV1 = "-", string xV2 = "-")
        {
            mLst.RemoveAll(p => p.xWFID9 == xWFID9 && p.xStId9 == xStId9 && p.xItemId9Or12 == xItemID);
            mLst.Add(new StQuant(xWFID9, xStId9, xItemID, xQuant, xV1, xV2));
        }

        #endregion

        #region Delete

        /// <summary>
        /// Deletes the quantities of every work front whose id starts with xWFID (a group or one
        /// work front).
        /// </summary>
        public static void xDelForWFID6(SqlConnection DBConn, string xWFID)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjStQuant1 WHERE xWFID9 LIKE @W", false, new SqlParameter("@W", (xWFID ?? "") + "%"));
                mLst.RemoveAll(p => p.xWFID9.StartsWith(xWFID));
            }
            catch
            {
            }
        }

        public static void xDelAllForStr(SqlConnection DBConn, string xStId9)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjStQuant1 WHERE xStId = @S", false, new SqlParameter("@S", xStId9 ?? ""));
                mLst.RemoveAll(p => p.xStId9 == xStId9);
            }
            catch
            {
            }
        }

        #endregion

        #region Get

        public static List<StQuant> GetListAll()
        {
            try { return mLst.ToList(); }
            catch { return new List<StQuant>(); }
        }

        /// <summary>
        /// Structure quantities carry no phase (the table has no phase column), so the quantities
        /// of the current phase are the whole store.
        /// </summary>
        public static List<StQuant> GetListByPhase()
        {
            return GetListAll();
        }

        public static List<StQuant> GetListCurPhase()
        {
            return GetListAll();
        }

        public static List<StQuant> GetListForWFID9(string xWFID9)
        {
            try { return mLst.FindAll(p => p.xWFID9.StartsWith(xWFID9)); }
            catch { return new List<StQuant>(); }
        }

        public static List<StQuant> GetListWFItemQty(string xItemID, string xWFID9)
        {
            try { return mLst.FindAll(p => p.xItemId9Or12 == xItemID && p.xWFID9.StartsWith(xWFID9)); }
            catch { return new List<StQuant>(); }
        }

        /// <summary>
        /// Total quantity of an item over every structure of the work front.
        /// </summary>
        public static double xGetWFItemQty(string xItemID, string xWFID9)
        {
            try { return GetListWFItemQty(xItemID, xWFID9).Sum(p => p.xQuant); }
            catch { return 0; }
        }

        public static double xGetSTRQty(string xWFID9, string xStId9, string xItemID)
        {
            try { return mLst.FindAll(p => p.xWFID9 == xWFID9 && p.xStId9 == xStId9 && p.xItemId9Or12 == xItemID).Sum(p => p.xQuant); }
            catch { return 0; }
        }

        /// <summary>
        /// Total quantity of an item over every structure and work front.
        /// </summary>
        public static double xGetItemQty(string xItemID)
        {
            try { return mLst.FindAll(p => p.xItemId9Or12 == xItemID).Sum(p => p.xQuant); }
            catch { return 0; }
        }

        #endregion

        #region Grid

        /// <summary>
        /// Item columns of a work front: summary activities are replaced by their sub-items, as
        /// in StFDs.
        /// </summary>
        private static List<Resource> xGetItemCols(string xWFID9)
        {
            List<Resource> xLstItem = WFItems.GetLstItemForWFID9(xWFID9).OrderBy(p => p.xSeqNo).ToList();
            List<Resource> xSub = new List<Resource>();
            for (int j = 0; j < xLstItem.Count; j++)
            {
                if (xLstItem[j].xSumActivity)
                {
                    xSub.AddRange(Resources.xGetList12(xLstItem[j].xID));
                    xLstItem.RemoveAt(j);
                    j--;
                }
            }
            xLstItem.AddRange(xSub);
            return xLstItem;
        }

        private static List<Structure> xGetStructures(string xWFID9)
        {
            List<string> xLstST = STWFs.xGetListByWFID9(xWFID9).Select(p => p.xSTID9).Distinct().ToList();
            return Structures.xGetLstFromIDLst(xLstST).OrderBy(p => p.xRD0From).ToList();
        }

        /// <summary>
        /// Fills the active sheet: column 0 the hidden structure id, column 1 the structure name,
        /// then one column per item (header = item name) with the stored quantities.
        /// </summary>
        public static void xPopWS(IWorkbook xWB, string xWFID9)
        {
            try
            {
                xWB.BeginUpdate();
                DevExp.CheckWBStyle(xWB, "BOLD");
                Worksheet WS = xWB.Worksheets.ActiveWorksheet;
                WS.GetUsedRange().Clear();
                WS.Rows[0].Style = xWB.Styles["BOLD"];
                WS.FreezePanes(0, 1);
                List<Resource> xLstItem = xGetItemCols(xWFID9);
                Row xRW = WS.Rows[0];
                xRW[0].Value = "xStID";
                xRW[1].Value = "Structure";
                for (int j = 0; j < xLstItem.Count; j++) xRW[j + 2].Value = xLstItem[j].xName;
                List<Structure> xLstStr = xGetStructures(xWFID9);
                for (int i = 0; i < xLstStr.Count; i++)
                {
                    xRW = WS.Rows[i + 1];
                    xRW[0].Value = xLstStr[i].xId9;
                    xRW[1].Value = xLstStr[i].xName;
                    for (int j = 0; j < xLstItem.Count; j++)
                    {
                        List<StQuant> xQ = mLst.FindAll(p => p.xWFID9 == xWFID9 && p.xStId9 == xLstStr[i].xId9 && p.xItemId9Or12 == xLstItem[j].xID);
                        if (xQ.Count > 0) xRW[j + 2].Value = xQ.Sum(p => p.xQuant);
                    }
                }
                for (int j = 1; j < xLstItem.Count + 2; j++) WS.Columns[j].Width = 500;
                WS.Columns[0].Visible = false;
            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Saves the sheet filled by xPopWS: every structure row replaces the quantities of that
        /// structure on the work front; a blank cell removes the item's quantity. xPhaseID is not
        /// stored (the table has no phase).
        /// </summary>
        public static bool xSaveGrid(SqlConnection DBConn, IWorkbook xWB, string xPhaseID, string xWFID9)
        {
            try
            {
                Worksheet WS = xWB.Worksheets.ActiveWorksheet;
                CellRange xUR = WS.GetUsedRange();
                List<string> xLstItemID = new List<string>();
                for (int j = 0; j <= xUR.RightColumnIndex; j++)
                {
                    Resource xRes;
                    if (j > 1 && Resources.xGetByName(WS.Rows[0][j].Value.ToString().Trim(), out xRes)) xLstItemID.Add(xRes.xID);
                    else xLstItemID.Add("-");
                }
                for (int i = 1; i <= xUR.BottomRowIndex; i++)
                {
                    string xStId9 = WS.Rows[i][0].Value.ToString().Trim();
                    if (!STWFs.xCheckForStrId9AndWFID9(xStId9, xWFID9)) continue;
                    for (int j = 2; j < xLstItemID.Count; j++)
                    {
                        if (xLstItemID[j] == "-") continue;
                        string xItemID = xLstItemID[j];
                        double xQuant;
                        if (double.TryParse(WS.Rows[i][j].Value.ToString(), out xQuant)) xAdd(xWFID9, xStId9, xItemID, xQuant);
                        else mLst.RemoveAll(p => p.xWFID9 == xWFID9 && p.xStId9 == xStId9 && p.xItemId9Or12 == xItemID);
                    }
                }
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjStQuant1 WHERE xWFID9 = @W", false, new SqlParameter("@W", xWFID9 ?? ""));
                return ActualDBUpLoad(DBConn, mLst.FindAll(p => p.xWFID9 == xWFID9));
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region File

        /// <summary>
        /// Writes the quantities of one work front to a CSV "STQuant-..." in the data folder:
        /// header "KMtr" then the item names, one row per linked structure (its KMtr), an empty
        /// cell where no quantity is stored.
        /// </summary>
        public static bool xWriteToFileH(WorkFront xWF, bool xOpen)
        {
            try
            {
                string xFName = GVar.Path.DataFile + "STQuant-" + xWF.xName + "-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                List<Resource> xLstItem = xGetItemCols(xWF.xID);
                StringBuilder sb = new StringBuilder("KMtr");
                foreach (Resource t in xLstItem) sb.Append("," + t.xName);
                sb.AppendLine();
                foreach (Structure xSt in xGetStructures(xWF.xID))
                {
                    sb.Append(xSt.xKMtr);
                    foreach (Resource t in xLstItem)
                    {
                        List<StQuant> xQ = mLst.FindAll(p => p.xWFID9 == xWF.xID && p.xStId9 == xSt.xId9 && p.xItemId9Or12 == t.xID);
                        sb.Append("," + (xQ.Count > 0 ? xQ.Sum(p => p.xQuant).ToString() : ""));
                    }
                    sb.AppendLine();
                }
                File.WriteAllText(xFName, sb.ToString());
                if (xOpen) Process.Start(new ProcessStartInfo(xFName) { UseShellExecute = true });
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads a file in the xWriteToFileH layout for one work front into a list (not stored).
        /// Structures are found by KMtr among those linked to the work front, items by name;
        /// empty cells are skipped. An unknown structure or item, or a value that is not a number,
        /// makes it return false.
        /// </summary>
        public static bool xReadForWFID9(string xWFID9, string xFileName, out List<StQuant> xLst)
        {
            xLst = new List<StQuant>();
            try
            {
                string[] xLines = File.ReadAllLines(xFileName);
                if (xLines.Length == 0) return false;
                string[] xHdr = xLines[0].Split(',');
                List<string> xLstItemID = new List<string>();
                for (int j = 1; j < xHdr.Length; j++)
                {
                    Resource xRes;
                    if (!Resources.xGetByName(xHdr[j].Trim(), out xRes)) return false;
                    xLstItemID.Add(xRes.xID);
                }
                List<Structure> xLstStr = xGetStructures(xWFID9);
                for (int i = 1; i < xLines.Length; i++)
                {
                    if (xLines[i].Trim() == "") continue;
                    string[] xCols = xLines[i].Split(',');
                    Structure xSt = xLstStr.Find(p => p.xKMtr == xCols[0].Trim());
                    if (xSt == null) return false;
                    for (int j = 1; j < xCols.Length && j <= xLstItemID.Count; j++)
                    {
                        if (xCols[j].Trim() == "") continue;
                        double xQuant;
                        if (!double.TryParse(xCols[j].Trim(), out xQuant)) return false;
                        xLst.Add(new StQuant(xWFID9, xSt.xId9, xLstItemID[j - 1], xQuant, "-", "-"));
                    }
                }
                return true;
            }
            catch
            {
                xLst = new List<StQuant>();
                return false;
            }
        }

        /// <summary>
        /// Replaces the quantities of one work front with those of a file in the xWriteToFileH
        /// layout.
        /// </summary>
        public static bool xReadFromFileH(SqlConnection DBConn, string xWFID9, string xFileName)
        {
            try
            {
                List<StQuant> xLst;
                if (!xReadForWFID9(xWFID9, xFileName, out xLst)) return false;
                mLst.RemoveAll(p => p.xWFID9 == xWFID9);
                mLst.AddRange(xLst);
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjStQuant1 WHERE xWFID9 = @W", false, new SqlParameter("@W", xWFID9 ?? ""));
                return ActualDBUpLoad(DBConn, xLst);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes every quantity, one per line, to "261_STQuant_All_..." in the data folder (the name
        /// Read All looks for): WF, Structure, Item, Quantity (names).
        /// </summary>
        public static bool xWriteQtyToFileV(bool xOpen)
        {
            try
            {
                string xFName = GVar.Path.DataFile + "261_STQuant_All_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("WF,Structure,Item,Quantity");
                foreach (StQuant t in mLst.OrderBy(p => p.xWFID9).ThenBy(p => p.xStId9))
                {
                    sb.AppendLine(WorkFronts.xGetNameByID(t.xWFID9) + "," + Structures.GetNameByID(t.xStId9) + "," + Resources.xGetNameFromID(t.xItemId9Or12) + "," + t.xQuant);
                }
                File.WriteAllText(xFName, sb.ToString());
                if (xOpen) Process.Start(new ProcessStartInfo(xFName) { UseShellExecute = true });
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads a file in the xWriteQtyToFileV layout and replaces every quantity. A line with an
        /// unknown work front, structure or item, or a quantity that is not a number, stops the
        /// read with a message and leaves the store as it was.
        /// </summary>
        public static bool xReadQtyFromFileV(SqlConnection DBConn, string xFileName)
        {
            try
            {
                string[] xLines = File.ReadAllLines(xFileName);
                List<StQuant> xNew = new List<StQuant>();
                for (int i = 1; i < xLines.Length; i++)
                {
                    if (xLines[i].Trim() == "") continue;
                    string[] xCols = xLines[i].Split(',');
                    WorkFront xWF;
                    Structure xSt;
                    Resource xRes;
                    double xQuant = 0;
                    if (xCols.Length < 4 || !WorkFronts.xGetByName(xCols[0].Trim(), out xWF) || xWF.xID.Length != 9
                        || !Structures.GetByName(xWF.xID.Substring(0, 3), xCols[1].Trim(), out xSt)
                        || !Resources.xGetByName(xCols[2].Trim(), out xRes) || !double.TryParse(xCols[3].Trim(), out xQuant))
                    {
                        MessageBox.Show("Invalid Line : " + (i + 1));
                        return false;
                    }
                    xNew.RemoveAll(p => p.xWFID9 == xWF.xID && p.xStId9 == xSt.xId9 && p.xItemId9Or12 == xRes.xID);
                    xNew.Add(new StQuant(xWF.xID, xSt.xId9, xRes.xID, xQuant, "-", "-"));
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
