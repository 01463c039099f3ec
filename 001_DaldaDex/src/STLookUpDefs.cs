/*
 * Keeps a process-wide in-memory list of lookup rows and mirrors it into dbo.PTM_PrjSTLookUpDef.
 * Each row pairs a child parameter id and value with a master parameter id and value. DownLoad
 * fills the list from the table. xSave, xDelete and AddRange change the list and then rewrite the
 * affected table rows; UpLoad and UpLoadSingle each run a DELETE before ActualUpLoad inserts.
 * xPopDGV and HighLiteTreeNodes read the list to fill a two-column grid for the selected child
 * node and to colour child nodes that have rows.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DaldaDex
{
    public class STLookUpDefs
    {
        /// <summary>
        /// Every method below shares this list: DownLoad and AddRange replace its contents, xSave
        /// and xDelete edit it per child id, and the uploads copy it to the table.
        /// </summary>
        static List<DrareRel.STLookUpDef> mLst = new List<DrareRel.STLookUpDef>();

        /// <summary>
        /// Doubles each single quote so the text can sit inside a '...' SQL literal, e.g. a'b
        /// becomes a''b. STPreProcDefs also uses it.
        /// </summary>
        internal static string SqlEsc(object xVal)
        {
            return Convert.ToString(xVal).Replace("'", "''");
        }
       
        /// <summary>
        /// Inserts the rows in batches of at most 100 per INSERT, with one time stamp taken up
        /// front so all rows of one call share it. Index i runs as j*100+k across passes. For 250
        /// rows, pass 0 covers 0..99, pass 1 covers 100..199, and pass 2 covers 200..249 and leaves
        /// i at 299, which ends the loop. An empty list, or the extra pass after exactly 100 rows,
        /// appends nothing; e stays false, so no SQL is sent.
        /// </summary>
        public static void ActualUpLoad(SqlConnection DBConn, List<DrareRel.STLookUpDef> xLst)
        {
            try
            {
                int i = 0;
                int j = 0;
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    bool e = false;
                    StringBuilder strB = new StringBuilder();
                    for (int k = 0; k < 100; k++)
                    {
                        i = (j * 100 + k);
                        if (i < xLst.Count)
                        {
                            strB.Append((",('" + SqlEsc(xLst[i].xChildParId) + "','" + SqlEsc(xLst[i].xMasterParId) + "','" + xLst[i].xChildValue.ToString() +
                            "','" + xLst[i].xMasterValue.ToString() + "','" + SqlEsc(CQBClasses.GVar.ConnString.UserID) + "','" + xTimeStamp + "')"));
                            e = true;
                        }
                    }
                    j++;
                    if (e)
                    {
                        // Substring(1) drops the comma that starts the first row tuple.
                        string xSQL = "INSERT INTO dbo.PTM_PrjSTLookUpDef (xChildParId,xMasterParId,xChildValue,xMasterValue,xUserId,xTimeStamp) VALUES" + strB.ToString().Substring(1);
                        DaldaDex.CQSQL.ExeNonQuery(DBConn, xSQL, false);
                    }
                } while (i < xLst.Count);
            }
            catch { }
        }
        /// <summary>
        /// Replaces the whole table with the in-memory list. If the DELETE reports failure, nothing
        /// is inserted and the table keeps its old rows.
        /// </summary>
        public static void UpLoad(SqlConnection DBConn)
        {
            try
            {
                if (!DaldaDex.CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjSTLookUpDef", false)) { return; };
                ActualUpLoad(DBConn, mLst);
            }
            catch { }
        }
        /// <summary>
        /// Rewrites only one child id's table rows: it deletes them, then inserts that child's
        /// in-memory entries. When memory holds none, the rows stay deleted.
        /// </summary>
        public static void UpLoadSingle(SqlConnection DBConn, string xChildParId)
        {
            try
            {
                if (!DaldaDex.CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjSTLookUpDef WHERE xChildParId = '" + SqlEsc(xChildParId) + "' ", false)) { return; };
                List<DrareRel.STLookUpDef> oLst = mLst.FindAll(p => p.xChildParId == xChildParId);
                if (oLst.Count == 0) { return; }
                ActualUpLoad(DBConn, oLst);
            }
            catch { }
        }
        /// <summary>
        /// Reads every remaining row from a reader the caller opened, trimming the ids and parsing
        /// the values as doubles in the current culture. Any error discards the rows read so far
        /// and returns an empty list.
        /// </summary>
        public static List<DrareRel.STLookUpDef> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<DrareRel.STLookUpDef> oLst = new List<DrareRel.STLookUpDef>();
                while (oReader.Read())
                {
                    DrareRel.STLookUpDef oTemp = new DrareRel.STLookUpDef();
                    oTemp.xChildParId = oReader["xChildParId"].ToString().Trim();
                    oTemp.xMasterParId = oReader["xMasterParId"].ToString().Trim();
                    oTemp.xChildValue = Convert.ToDouble(oReader["xChildValue"].ToString());
                    oTemp.xMasterValue = Convert.ToDouble(oReader["xMasterValue"].ToString());
                    oLst.Add(oTemp);
                }
                return oLst;
            }
            catch { return new List<DrareRel.STLookUpDef>(); }
        }
        /// <summary>
        /// Clears the list first, so an error part way through leaves only the rows read before it.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                SqlCommand nCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjSTLookUpDef", DBConn);
                nCmd.CommandType = CommandType.Text;
                using (SqlDataReader nReader = nCmd.ExecuteReader())
                {
                    while (nReader.Read())
                    {
                        DrareRel.STLookUpDef oTemp = new DrareRel.STLookUpDef();
                        oTemp.xChildParId = nReader["xChildParId"].ToString().Trim();
                        oTemp.xMasterParId = nReader["xMasterParId"].ToString().Trim();
                        oTemp.xChildValue = Convert.ToDouble(nReader["xChildValue"].ToString());
                        oTemp.xMasterValue = Convert.ToDouble(nReader["xMasterValue"].ToString());
                        mLst.Add(oTemp);
                    }
                }
            }
            catch { }
        }
        
        /// <summary>
        /// Replaces every in-memory entry for the selected child with the grid rows, keyed by both
        /// trees' node Names. It then rewrites that child's table rows and recolours the child
        /// tree.
        /// </summary>
        public static void xSave(SqlConnection DBConn, TreeView TVMaster, TreeView TVChild, DataGridView DGV)
        {
            try
            {
                if (TVMaster.SelectedNode == null) { return; }
                if (TVChild.SelectedNode == null) { return; }

                string xMasterID = TVMaster.SelectedNode.Name;
                string xChildID = TVChild.SelectedNode.Name;

                // Removal happens even if no grid row is valid, so saving an empty grid clears the
                // child.
                mLst.RemoveAll(p => p.xChildParId == xChildID);
                for (int i = 0; i < DGV.Rows.Count; i++)
                {
                    double xMasterValue = 0;
                    double xChildValue = 0;
                    // A row is kept only when both cells are non-null and parse as double; a blank
                    // new-row line or text such as abc is skipped.
                    if (DGV.Rows[i].Cells[0].Value != null && DGV.Rows[i].Cells[1].Value != null)
                    {
                        if (double.TryParse(DGV.Rows[i].Cells[0].Value.ToString(), out xChildValue) && double.TryParse(DGV.Rows[i].Cells[1].Value.ToString(), out xMasterValue))
                        {
                            mLst.Add(new DrareRel.STLookUpDef(xChildID, xMasterID, xMasterValue, xChildValue));
                        }
                    }
                }
                STLookUpDefs.UpLoadSingle(DBConn, xChildID);
                HighLiteTreeNodes(TVChild);
            }
            catch { }
        }
        /// <summary>
        /// Level 0 nodes are group headers, so only deeper nodes can be deleted. Memory changes
        /// only after the table DELETE succeeds.
        /// </summary>
        public static void xDelete(SqlConnection DBConn, TreeView TVChild, DataGridView DGV)
        {
            try
            {
                if (TVChild.SelectedNode == null) { return; }
                if (TVChild.SelectedNode.Level == 0) { return; }
                string xChildID = TVChild.SelectedNode.Name;
                if (!DaldaDex.CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjSTLookUpDef WHERE xChildParId  = '" + SqlEsc(xChildID) + "' ", false)) { return; };
                mLst.RemoveAll(p => p.xChildParId == xChildID);
                DGV.Rows.Clear();
                HighLiteTreeNodes(TVChild);
            }
            catch { }
        }

        public static void AddRange(SqlConnection DBConn, List<DrareRel.STLookUpDef> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                UpLoad(DBConn);
            }
            catch { }
        }
        /// <summary>
        /// Returns a new list, so changing it leaves mLst as it is.
        /// </summary>
        public static List<DrareRel.STLookUpDef> GetLstForCildId(string xChildId)
        {
            try
            {
                return mLst.FindAll(p => p.xChildParId == xChildId);
            }
            catch { return new List<DrareRel.STLookUpDef>(); }
        }
        public static List<DrareRel.STLookUpDef> GetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch { return new List<DrareRel.STLookUpDef>(); }
        }
        /// <summary>
        /// Compares the first three characters of each child id with the argument, e.g. ABC matches
        /// ABC123. An id shorter than three characters throws, and the catch returns an empty list.
        /// </summary>
        public static List<string> GetDistListOfChildId(string xWFID3)
        {
            try
            {
                return mLst.FindAll(p => p.xChildParId.Substring(0, 3) == xWFID3).Select(p => p.xChildParId).Distinct().ToList();
            }
            catch { return new List<string>(); }
        }
        
        /// <summary>
        /// Rebuilds the grid with Master and Child columns and rows sorted by master value
        /// ascending. The master tree selection moves to the first entry's master. That node is
        /// looked up under a top node keyed by the first six characters of the master id. If either
        /// node is missing the lookup throws, leaving the grid with no columns.
        /// </summary>
        public static void xPopDGV(TreeView TVChild, TreeView TVMaster, DataGridView DGV)
        {
            try
            {
                if ((TVChild.SelectedNode == null) || (TVChild.SelectedNode.Level == 0)) { return; }
                string xChildID = TVChild.SelectedNode.Name;
                string xChildName = "( " + TVChild.SelectedNode.Text + " )";
                DGV.Rows.Clear();
                DGV.Columns.Clear();

                List<DrareRel.STLookUpDef> LInDGList = mLst.FindAll(p => p.xChildParId == xChildID).OrderBy(p => p.xMasterValue).ToList();

                if (LInDGList.Count == 0)
                {
                    DGV.Columns.Add("xMasterValue", "Master");
                    DGV.Columns.Add("xChildValue", "Child");
                    return;
                }

                string xMasterParID = LInDGList[0].xMasterParId;
                TVMaster.SelectedNode = TVMaster.Nodes[xMasterParID.Substring(0, 6)].Nodes[xMasterParID];
                string xMasterName = "( " + TVMaster.SelectedNode.Text + " )";

                DGV.Columns.Add("xMasterValue", "Master" + xMasterName);
                DGV.Columns.Add("xChildValue", "Child" + xChildName);
                DGV.Columns["xMasterValue"].Width = 150;
                DGV.Columns["xChildValue"].Width = 150;
                for (int i = 0; i < LInDGList.Count; i++)
                {
                    DGV.Rows.Add(new object[] { LInDGList[i].xMasterValue, LInDGList[i].xChildValue });
                }
            }
            catch { }
        }
        /// <summary>
        /// Colours only second-level nodes: blue when mLst has an entry for the node's Name, black
        /// otherwise.
        /// </summary>
        public static void HighLiteTreeNodes(TreeView TV)
        {
            try
            {
                for (int i = 0; i < TV.Nodes.Count; i++)
                {
                    for (int j = 0; j < TV.Nodes[i].Nodes.Count; j++)
                    {
                        if (mLst.FindAll(p => p.xChildParId == TV.Nodes[i].Nodes[j].Name).Count > 0)
                        {
                            TV.Nodes[i].Nodes[j].ForeColor = System.Drawing.Color.Blue;
                        }
                        else
                        {
                            TV.Nodes[i].Nodes[j].ForeColor = System.Drawing.Color.Black;
                        }
                    }
                }
            }
            catch { }
        }

    }
}
