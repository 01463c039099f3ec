/*
 * Keeps per-structure parameter values in one static in-memory list and mirrors that list to the
 * PTM_PrjSTData table. DownLoad fills the list. Calculations read through xGetValueForIQ and
 * xGetValueFor3D, which fall back to a parameter's default, and write through xSetValue. SaveDGV
 * copies grid edits in and xClearCell removes entries, and each then rewrites the table rows for
 * the selected group through UpLoadByWFID3. The list is shared static state with no locking, and
 * most methods swallow exceptions.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CQBClasses;

namespace DaldaDex
{
    public class STDatas
    {
        /// <summary>
        /// The cache. After an xSetValue call it holds exactly one entry for that structure and
        /// parameter pair; rows loaded from the table or passed to AddRange are kept as given.
        /// </summary>
        static List<DrareRel.STData> mLst = new List<DrareRel.STData>();

        /// <summary>
        /// Inserts rows in batches of 100 multi-row VALUES tuples. A batch that fails is reported
        /// to the user, and the rest carry on. All rows share one timestamp.
        /// </summary>
        public static void ActualUpLoad(Microsoft.Data.SqlClient.SqlConnection DBConn, List<DrareRel.STData> xLst)
        {
            try
            {
                int i = 0;
                int Start = 0;

                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");

                do
                {
                    bool IsValue = false;

                    StringBuilder xSBuId = new StringBuilder();
                    SqlCommand xSqlCmd = new SqlCommand();

                    // Batch number Start covers rows Start*100 to Start*100+99. Parameter names
                    // carry only j, so each batch needs its own command.
                    for (int j = 0; j < 100; j++)
                    {
                        i = (Start * 100) + j;

                        if (i < xLst.Count)
                        {
                            // Each tuple refers to its own four parameters plus the two shared
                            // ones, so a command has at most 402 parameters.
                            xSBuId.Append(",(@xSTId" + j + ",@xParamID" + j + ",@xParamVal" + j + ",@IsCalc" + j + ",@xUserId,@xTimeStamp)");

                            xSqlCmd.Parameters.AddWithValue("@xSTId" + j, xLst[i].xSTId ?? "");
                            xSqlCmd.Parameters.AddWithValue("@xParamID" + j, xLst[i].xParamID ?? "");
                            xSqlCmd.Parameters.AddWithValue("@xParamVal" + j, xLst[i].xParamVal.ToString());
                            xSqlCmd.Parameters.AddWithValue("@IsCalc" + j, xLst[i].IsCalc.ToString());

                            IsValue = true;
                        }
                    }

                    // i holds the last index tried, so the loop stops once a batch reaches past
                    // the list. Example: 250 rows run batches 0, 1 and 2, and the third ends with
                    // i = 299. An empty list runs one batch with nothing to insert.
                    Start++;

                    if (IsValue)
                    {
                        xSqlCmd.Parameters.AddWithValue("@xUserId", "" + CQBClasses.GVar.ConnString.UserID);
                        xSqlCmd.Parameters.AddWithValue("@xTimeStamp", xTimeStamp);

                        // Substring(1) drops the leading comma of the first tuple.
                        string St4Exec = "INSERT INTO dbo.PTM_PrjSTData (xSTId,xParamID,xParamVal,IsCalc,xUserId,xTimeStamp) VALUES" + xSBuId.ToString().Substring(1);
                        xSqlCmd.CommandText = St4Exec;
                        xSqlCmd.Connection = DBConn;

                        try
                        {
                            xSqlCmd.ExecuteNonQuery();
                        }
                        catch (Exception xE)
                        {
                            MessageBox.Show(xE.Message);
                        }
                    }
                } while (i < xLst.Count);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Rewrites the whole table from the cache by deleting every row and then inserting the
        /// list. If the delete reports failure, the table is left as it was.
        /// </summary>
        public static void UpLoad(Microsoft.Data.SqlClient.SqlConnection DBConn)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjSTData", false))
                {
                    return;
                }

                ActualUpLoad(DBConn, mLst);
            }
            catch
            {

            }
        }

        public static void UpLoadByWFID3(Microsoft.Data.SqlClient.SqlConnection DBConn, string xWFID3)
        {
            try
            {
                // Matches on the first three characters of the parameter ID, the same prefix used
                // below to pick rows from the cache, so only that group's rows are replaced.
                using (SqlCommand xSqlCmd = new SqlCommand("DELETE FROM dbo.PTM_PrjSTData WHERE LEFT(xParamID,3) = @xWFID3 ", DBConn))
                {
                    xSqlCmd.Parameters.AddWithValue("@xWFID3", xWFID3 ?? "");
                    xSqlCmd.ExecuteNonQuery();
                }

                List<DrareRel.STData> lstSub = mLst.FindAll(p => p.xParamID[0..3] == xWFID3);

                ActualUpLoad(DBConn, lstSub);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Reads every row of an open reader into a new list without touching the cache. Any read
        /// or conversion error discards the rows read so far and returns an empty list.
        /// </summary>
        public static List<DrareRel.STData> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<DrareRel.STData> xLst = new List<DrareRel.STData>();

                while (oReader.Read())
                {
                    DrareRel.STData xW = new DrareRel.STData();

                    xW.xSTId = oReader["xSTId"].ToString().Trim();
                    xW.xParamID = oReader["xParamID"].ToString().Trim();
                    xW.xParamVal = Convert.ToDouble(oReader["xParamVal"].ToString());
                    xW.IsCalc = Convert.ToBoolean(oReader["IsCalc"].ToString());

                    xLst.Add(xW);
                }

                return xLst;
            }
            catch
            {
                return new List<DrareRel.STData>();
            }
        }

        /// <summary>
        /// Replaces the in-memory list with the table contents. If the read fails, the previous
        /// list is kept and the error is shown.
        /// </summary>
        public static void DownLoad(Microsoft.Data.SqlClient.SqlConnection DBConn)
        {
            // ToList makes a separate list, so clearing mLst below does not empty this snapshot.
            List<DrareRel.STData> xPrev = mLst.ToList();

            try
            {
                mLst.Clear();

                string Str4Exc = "SELECT * FROM dbo.PTM_PrjSTData";

                Microsoft.Data.SqlClient.SqlCommand xSqlCmd1 = new Microsoft.Data.SqlClient.SqlCommand(Str4Exc, DBConn);
                xSqlCmd1.CommandType = System.Data.CommandType.Text;

                using (Microsoft.Data.SqlClient.SqlDataReader oReader = xSqlCmd1.ExecuteReader())
                {
                    while(oReader.Read())
                    {
                        DrareRel.STData xW = new DrareRel.STData();

                        xW.xSTId = oReader["xSTId"].ToString().Trim();
                        xW.xParamID = oReader["xParamID"].ToString().Trim();
                        xW.xParamVal = Convert.ToDouble(oReader["xParamVal"].ToString());
                        xW.IsCalc = Convert.ToBoolean(oReader["IsCalc"].ToString());

                        mLst.Add(xW);
                    }
                }
            }
            catch (Exception xE)
            {
                mLst.Clear();
                mLst.AddRange(xPrev);
                MessageBox.Show(xE.Message);
            }
        }

        /// <summary>
        /// Copies the rows in the xDel_PTM_PrjSTData archive that carry the given deletion
        /// timestamp back into PTM_PrjSTData. The cache is not updated here. Returns true whenever
        /// the insert runs, even if no row matched.
        /// </summary>
        public static bool Recover(Microsoft.Data.SqlClient.SqlConnection DBConn, string xDelTimeStamp)
        {
            try
            {
                string xQns1 = "INSERT INTO dbo.PTM_PrjSTData" +
                    " (xSTId,xParamID,xParamVal,IsCalc,xUserId,xTimeStamp)" +
                    "SELECT xSTId,xParamID,xParamVal,IsCalc,xUserId,xTimeStamp" +
                    " FROM dbo.xDel_PTM_PrjSTData" +
                    " WHERE DelTimeStamp = @xDelTimeStamp";

                using (SqlCommand xSqlCmd = new SqlCommand(xQns1, DBConn))
                {
                    xSqlCmd.Parameters.AddWithValue("@xDelTimeStamp", xDelTimeStamp ?? "");
                    xSqlCmd.ExecuteNonQuery();
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        //AddRange means replace
        public static void AddRange(List<DrareRel.STData> xLst, Microsoft.Data.SqlClient.SqlConnection DBConn)
        {
            try
            {
                // Replaces the cache contents instead of appending to them.
                mLst.Clear();

                mLst.AddRange(xLst);

                // A null connection updates memory only.
                if (DBConn == null)
                {
                    return;
                }

                // A full table rewrite, not just the rows for one group.
                UpLoad(DBConn);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Removes the pair from the cache only; afterwards, reads fall back to the parameter
        /// default until the table is rewritten and reloaded.
        /// </summary>
        public static void xDeletedSingle(string xStId, string xParamID)
        {
            try
            {
                mLst.RemoveAll(p => p.xSTId == xStId && p.xParamID == xParamID);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Copies typed grid values into the cache as user-entered (IsCalc false), then rewrites
        /// the table rows for the selected tree group. A row counts only when its xId cell names a
        /// known structure, and a column only when it is named by a known parameter ID. Blank or
        /// unparseable cells leave the cached value as it is.
        /// </summary>
        public static void SaveDGV(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeView TVWF, DataGridView DGV)
        {
            try
            {
                String xStId7 = "";
                double xValue;

                if (TVWF.SelectedNode == null)
                {
                    return;
                }

                // The group is the tree root: a level-0 node is used as is, and levels 1 and 2
                // climb one or two parents.
                string xWFID6 = TVWF.SelectedNode.Name;

                if (TVWF.SelectedNode.Level == 1)
                {
                    xWFID6 = TVWF.SelectedNode.Parent.Name;
                }

                if (TVWF.SelectedNode.Level == 2)
                {
                    xWFID6 = TVWF.SelectedNode.Parent.Parent.Name;
                }

                DGV.Update();

                foreach (DataGridViewRow xRow in DGV.Rows)
                {
                    if (xRow.Cells["xId"].Value != null && DaldaDex.Structures.ExistsID(xRow.Cells["xId"].Value.ToString()))
                    {
                        xStId7 = xRow.Cells["xId"].Value.ToString();

                        // Starts at 2 to skip the hidden xId and CH columns that xDGVAddCols puts
                        // first.
                        for (int j = 2; j < DGV.Columns.Count; j++)
                        {
                            if (DaldaDex.STParams.IDExists(DGV.Columns[j].Name))
                            {
                                string xParamID = DGV.Columns[j].Name;

                                if (xRow.Cells[j].Value != null && double.TryParse(xRow.Cells[j].Value.ToString(), out xValue))
                                {
                                    // Also overwrites a calculated value, which then no longer
                                    // shows in blue.
                                    xSetValue(xStId7, xParamID, xValue, false);
                                }
                            }
                        }
                    }
                }

                UpLoadByWFID3(DBConn, xWFID6);
            }
            catch (Exception xE)
            {
                MessageBox.Show(xE.Message);
            }
        }

        public static void xClearCell(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeView TV, DataGridView DGV)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                // The group prefix is taken from the root of the selected tree node, as in SaveDGV.
                string xSPrjId = TV.SelectedNode.Name;

                if (TV.SelectedNode.Level == 1)
                {
                    xSPrjId = TV.SelectedNode.Parent.Name;
                }

                if (TV.SelectedNode.Level == 2)
                {
                    xSPrjId = TV.SelectedNode.Parent.Parent.Name;
                }

                // Each selected cell removes the entry for the structure ID in column 0 and the
                // parameter named by the cell's column; a column name with no cached entry removes
                // nothing.
                foreach (DataGridViewCell xCell in DGV.SelectedCells)
                {
                    int xRow = xCell.RowIndex;
                    string xParamID = DGV.Columns[xCell.ColumnIndex].Name;
                    xDeletedSingle(Convert.ToString(DGV.Rows[xRow].Cells[0].Value), xParamID);
                }

                // The removals reach the table only through this rewrite.
                UpLoadByWFID3(DBConn, xSPrjId);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Rebuilds the grid columns: a hidden read-only xId column at index 0, a CH column at
        /// index 1, then one column for each variable parameter of the group. Parameter columns are
        /// named by parameter ID so SaveDGV and xPopDGV can map cells back to parameters.
        /// </summary>
        public static void xDGVAddCols(DataGridView DGV, string xParamID9)
        {
            try
            {
                DGV.Columns.Clear();

                int i = 0;
                i = DGV.Columns.Add("xId", "Id");
                DGV.Columns[i].ReadOnly = true;
                DGV.Columns[i].Visible = false;

                i = DGV.Columns.Add("CH", "CH");

                List<DrareRel.STParam> xLst = DaldaDex.STParams.GetList9(xParamID9);

                for (int j = 0; j < xLst.Count; j++)
                {
                    if (xLst[j].isVar)
                    {
                        i = DGV.Columns.Add(xLst[j].xId, xLst[j].xName);

                        DGV.Columns[i].Width = 100;
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Fills one row per structure linked to the workflow ID, with the structure's xKMtr in CH
        /// and cached values, rounded to three places, in the parameter columns. Calculated values
        /// are shown in blue. A pair with no cache entry stays blank, without the default that
        /// xGetValueForIQ would give.
        /// </summary>
        public static void xPopDGV(string xParamID9, string xWFID6, DataGridView DGV)
        {
            try
            {
                xDGVAddCols(DGV, xParamID9);

                List<DrareRel.Structure> xLst;

                List<DrareRel.STWF> LstWf = STWFs.xGetListByWFID9(xWFID6);
                // Distinct, so a structure linked more than once still gets only one row.
                List<string> LstSt = LstWf.Select(p => p.xSTID9).Distinct().ToList();

                xLst = DaldaDex.Structures.xGetLstFromIDLst(LstSt);

                if (xLst.Count == 0)
                {
                    return;
                }

                for (int i = 0; i < xLst.Count; i++)
                {
                    DrareRel.Structure xStr = new DrareRel.Structure();

                    if (DaldaDex.Structures.GetByID(xLst[i].xId9, out xStr))
                    {
                        int xrow = DGV.Rows.Add();

                        DGV.Rows[xrow].Cells[0].Value = xStr.xId9;
                        DGV.Rows[xrow].Cells[1].Value = xStr.xKMtr;

                        for (int j = 2; j < DGV.ColumnCount; j++)
                        {
                            string xParamID = DGV.Columns[j].Name;

                            DrareRel.STData xD = mLst.Find(p => p.xSTId == xStr.xId9 && p.xParamID == xParamID);

                            if (xD != null)
                            {
                                DGV.Rows[xrow].Cells[j].Value = Math.Round(xD.xParamVal, 3).ToString();

                                if (xD.IsCalc)
                                {
                                    DGV.Rows[xrow].Cells[j].Style.ForeColor = System.Drawing.Color.Blue;
                                }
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
        /// Replaces the selected node's children with the parameters STParams.GetList6 returns for
        /// its name, each with its own child parameters labelled "name : value" and checked when
        /// isVar is set. Clearing first means repeated calls rebuild the nodes rather than
        /// duplicate them.
        /// </summary>
        public static void xPopTV9(TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                List<DrareRel.STParam> xLst = DaldaDex.STParams.GetList6(TV.SelectedNode.Name);

                TV.SelectedNode.Nodes.Clear();

                for (int i = 0; i < xLst.Count; i++)
                {
                    TreeNode xtnP = TV.SelectedNode.Nodes.Add(xLst[i].xId, xLst[i].xName);

                    List<DrareRel.STParam> xLstC = DaldaDex.STParams.GetList9(xLst[i].xId);

                    for (int j = 0; j < xLstC.Count; j++)
                    {
                        TreeNode xtnC = xtnP.Nodes.Add(xLstC[j].xId, xLstC[j].xName + " : " + xLstC[j].xValue);

                        if (xLstC[j].isVar)
                        {
                            xtnC.Checked = true;
                        }
                        else
                        {
                            xtnC.Checked = false;
                        }
                    }
                }

                TV.SelectedNode.Expand();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Fills only a level-1 node; its children are rebuilt from GetList12By6 with "name :
        /// value" labels.
        /// </summary>
        public static void xPopTV12(TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level != 1)
                {
                    return;
                }

                TreeNode xTN = TV.SelectedNode;

                xTN.Nodes.Clear();

                List<DrareRel.STParam> xLst = DaldaDex.STParams.GetList12By6(xTN.Name);

                for (int i = 0; i < xLst.Count; i++)
                {
                    xTN.Nodes.Add(xLst[i].xId, xLst[i].xName + " : " + xLst[i].xValue);
                }

                xTN.Expand();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns the cached value for the pair, otherwise the parameter's default xValue. Returns
        /// false when neither exists or a conversion throws. Example: with no entry for (S1, P) and
        /// a default of "2.5" for P, it gives 2.5 and true.
        /// </summary>
        public static bool xGetValueForIQ(string xStId, string xParamID, out double xValue)
        {
            xValue = 0;

            try
            {
                DrareRel.STData xD = mLst.Find(p => p.xSTId == xStId && p.xParamID == xParamID);

                if (xD == null)
                {
                    STParam xP = DaldaDex.STParams.GetByID(xParamID);

                    if (xP == null)
                    {
                        return false;
                    }

                    xValue = Convert.ToDouble(xP.xValue);

                    return true;
                }

                xValue = Convert.ToDouble(xD.xParamVal);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same lookup as xGetValueForIQ, except the parameter is found by name within the workflow
        /// ID, and an unknown name returns false.
        /// </summary>
        public static bool xGetValueFor3D(string xStId, string xWFID3, string xParamName, out double xValue)
        {
            DrareRel.STParam xParam;

            xValue = 0;

            try
            {
                xParam = DaldaDex.STParams.GetByName(xWFID3, xParamName);

                if (xParam == null)
                {
                    return false;
                }

                DrareRel.STData xD = mLst.Find(p => p.xSTId == xStId && p.xParamID == xParam.xId);

                if (xD == null)
                {
                    xValue = Convert.ToDouble(xParam.xValue);
                    return true;
                }

                xValue = Convert.ToDouble(xD.xParamVal);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removing every matching entry before adding leaves exactly one entry for the pair, so
        /// Find in the readers sees the latest value.
        /// </summary>
        public static void xSetValue(string xStId, string xParamID, double xValue, bool IsCalc)
        {
            try
            {
                mLst.RemoveAll(p => p.xSTId == xStId && p.xParamID == xParamID);

                mLst.Add(new DrareRel.STData(xStId, xParamID, xValue, IsCalc));
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns a copy of the list, so callers can add or remove entries without changing the
        /// cache; the entry objects themselves are shared.
        /// </summary>
        public static List<DrareRel.STData> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<DrareRel.STData>();
            }
        }

        /// <summary>
        /// All cached entries for one structure, as a new list.
        /// </summary>
        public static List<DrareRel.STData> xGetListForStr(string xStrId)
        {
            try
            {
                return mLst.FindAll(p => p.xSTId == xStrId).ToList();
            }
            catch
            {
                return new List<DrareRel.STData>();
            }
        }
    }
}
