/*
 * Holds a static, in-memory copy of the resources chosen for QC and syncs it with the
 * PTM_QCResource table. IDs form a three-level tree by length: 3, 6 and 9 characters, where a
 * child's ID begins with its parent's. DownLoad reads the table into the list, UpLoad deletes and
 * rewrites the table in one transaction using batches of 100 rows, and AddRange replaces or
 * extends the list directly. xAddResources copies resources from the project tree together with
 * their parents, xDelete removes a node with its descendants, and both rebuild the tree through
 * xPopTV, whose node keys are the IDs used to reselect nodes.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using Microsoft.Data.SqlClient;
using CQBClasses;
using DaldaDex;

namespace DaldaDex
{
    public class QCResources
    {
        /// <summary>
        /// When true, an optional DownLoad keeps the current list instead of querying again.
        /// </summary>
        public static bool mDataDL = false;
        static List<Resource> mLst = new List<Resource>();

        /// <summary>
        /// With xClear false the rows are appended, and no check for duplicate IDs is made.
        /// </summary>
        public static void AddRange(List<Resource> xLst, bool xClear)
        {
            if (xClear) mLst.Clear();
            mLst.AddRange(xLst);
        }
        /// <summary>
        /// Any exception thrown while creating the table is swallowed.
        /// </summary>
        public static void CreateTable(SqlConnection DBConn)
        {
            try
            {
                string aQry = "CREATE TABLE dbo.PTM_QCResource (xID varchar(20),xCode varchar(50),xName varchar(1000),xDescription varchar(1000),xUnitID varchar(20),xRate FLOAT,xTimeDependent bit,xMultiTask smallint,xCapacity FLOAT,xClubDist FLOAT,xAUMF FLOAT,xSeqNo INT,V1 INT,xAUorBrand varchar(2));";
                CQSQL.ExeNonQuery(DBConn, aQry, false);
            }
            catch { }
        }
        public static void UpLoad(SqlConnection DBConn)
        {
            SqlTransaction aTr = null;
            try
            {
                aTr = DBConn.BeginTransaction();
                // The delete runs inside the transaction, so a rollback restores the old rows.
                new SqlCommand("DELETE FROM dbo.PTM_QCResource", DBConn, aTr).ExecuteNonQuery();
                int index = 0;
                int I = 0;
                // Each pass builds one multi-row INSERT of up to 100 rows. For 250 rows the passes
                // write rows 0-99, 100-199 and 200-249; 100 rows × 14 values gives 1,400
                // parameters per command, within SQL Server's 2,100-parameter limit.
                do
                {
                    bool Run = false;
                    StringBuilder sb = new StringBuilder(); ;
                    SqlCommand aCmd = new SqlCommand();
                    aCmd.Connection = DBConn;
                    aCmd.Transaction = aTr;
                    for (int k = 0; k < 100; k++)
                    {
                        index = I * 100 + k;
                        if (index < mLst.Count)
                        {
                            // The value order must match the INSERT column list: xRoundOff goes to
                            // xTimeDependent and xMTDist to xClubDist, the same pairing DownLoad
                            // reads back.
                            object[] xVals = { mLst[index].xID, mLst[index].xCode, mLst[index].xName, mLst[index].xDescription, mLst[index].xUnitID, mLst[index].xRate, mLst[index].xRoundOff, mLst[index].xMultiTask, mLst[index].xCapacity, mLst[index].xMTDist, mLst[index].xAUMF, mLst[index].xSeqNo, mLst[index].V1, mLst[index].xAUorBrand };
                            sb.Append(",(");
                            for (int v = 0; v < xVals.Length; v++)
                            {
                                // Names are unique within a batch, e.g. @p3_5 is row 3, column 5;
                                // they can repeat across batches because each pass builds a new
                                // SqlCommand.
                                string aPrm = "@p" + k.ToString() + "_" + v.ToString();
                                if (v > 0) sb.Append(",");
                                sb.Append(aPrm);
                                // Null values are sent as empty strings.
                                aCmd.Parameters.AddWithValue(aPrm, xVals[v] ?? "");
                            }
                            sb.Append(")");
                            Run = true;
                        }
                    }
                    I++;
                    if (Run)
                    {
                        // Substring(1) drops the leading comma that each row group starts with.
                        string aQry = "INSERT INTO dbo.PTM_QCResource (xID,xCode,xName,xDescription,xUnitID,xRate,xTimeDependent,xMultiTask,xCapacity,xClubDist,xAUMF,xSeqNo,V1,xAUorBrand) VALUES" + sb.ToString().Substring(1);
                        aCmd.CommandText = aQry;
                        aCmd.ExecuteNonQuery();
                    }
                } while (index < mLst.Count);
                aTr.Commit();
            }
            catch (Exception Ex)
            {
                // The rollback has its own try so that a rollback failure cannot hide the original
                // error.
                try { if (aTr != null) aTr.Rollback(); } catch { }
                // Nothing is lost when there was nothing to save (e.g. the table was never created).
                if (mLst.Count > 0) System.Windows.Forms.MessageBox.Show(Ex.Message);
            }
        }
        public static void DownLoad(SqlConnection DBConn, bool xOptinal)
        {
            try
            {
                // Skipping also keeps any unsaved edits in the list.
                if (xOptinal && mDataDL) return;
                mLst.Clear();
                SqlCommand aCmd = new SqlCommand("SELECT * FROM dbo.PTM_QCResource", DBConn);
                aCmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader aRd = aCmd.ExecuteReader())
                {
                    while (aRd.Read())
                    {
                        Resource Rsrc = new Resource();
                        Rsrc.xID = aRd["xID"].ToString();
                        Rsrc.xCode = aRd["xCode"].ToString();
                        Rsrc.xName = aRd["xName"].ToString();
                        Rsrc.xDescription = aRd["xDescription"].ToString();
                        Rsrc.xUnitID = aRd["xUnitID"].ToString();
                        Rsrc.xRate = Convert.ToDouble(aRd["xRate"].ToString());
                        // Column names differ from property names here: xTimeDependent feeds
                        // xRoundOff and xClubDist feeds xMTDist.
                        Rsrc.xRoundOff = Convert.ToBoolean(aRd["xTimeDependent"].ToString());
                        Rsrc.xMultiTask = Convert.ToInt16(aRd["xMultiTask"].ToString());
                        Rsrc.xCapacity = Convert.ToDouble(aRd["xCapacity"].ToString());
                        Rsrc.xMTDist = Convert.ToDouble(aRd["xClubDist"].ToString());
                        Rsrc.xSeqNo = Convert.ToInt32(aRd["xSeqNo"].ToString());
                        Rsrc.V1 = Convert.ToInt32(aRd["V1"].ToString());
                        Rsrc.xAUorBrand = aRd["xAUorBrand"].ToString();
                        Rsrc.xAUMF = Convert.ToDouble(aRd["xAUMF"].ToString());
                        mLst.Add(Rsrc);
                    }
                }
            }
            catch { }
        }
        public static void xAddResources(TreeView TVPrjRes, TreeView TVQCRes)
        {
            try
            {
                // Root nodes of the project tree are ignored; only level 1 (a group) and level 2
                // (a single resource) are handled.
                if (TVPrjRes.SelectedNode == null || TVPrjRes.SelectedNode.Level == 0) return;
                List<string> xSelRPID9s = new List<string>();
                string xID = ""; 
                if (TVPrjRes.SelectedNode.Level == 1)
                {
                    xID = TVPrjRes.SelectedNode.Name;
                    // A group adds every ID that Resources.xGetList9 returns for it.
                    xSelRPID9s = Resources.xGetList9(xID).Select(p => p.xID).ToList();
                }
                else if (TVPrjRes.SelectedNode.Level == 2)
                {
                    xID = TVPrjRes.SelectedNode.Name;
                    xSelRPID9s.Add(xID);
                }
                for (int i = 0; i < xSelRPID9s.Count; i++)
                {
                    // Parents are derived by prefix, e.g. 101102103 gives 101 and 101102, and each
                    // one is added if missing so xPopTV can place the child under it.
                    string xID3 = xSelRPID9s[i].Substring(0, 3);
                    string xID6 = xSelRPID9s[i].Substring(0, 6);
                    if (!mLst.Exists(p => p.xID == xID3))
                    {
                        Resource r3 = Resources.xGetByID(xID3);
                        // Only the eight fields passed to the constructor are copied from the
                        // project resource.
                        mLst.Add(new Resource(r3.xID, r3.xCode, r3.xName, r3.xDescription, r3.xUnitID, r3.xRate, r3.xSeqNo, r3.xAdvNoticeDays));
                    }
                    if (!mLst.Exists(p => p.xID == xID6))
                    {
                        Resource r6 = Resources.xGetByID(xID6);
                        mLst.Add(new Resource(r6.xID, r6.xCode, r6.xName, r6.xDescription, r6.xUnitID, r6.xRate, r6.xSeqNo, r6.xAdvNoticeDays));
                    }
                    if (!mLst.Exists(p => p.xID == xSelRPID9s[i]))
                    {
                        Resource r9 = Resources.xGetByID(xSelRPID9s[i]);
                        mLst.Add(new Resource(r9.xID, r9.xCode, r9.xName, r9.xDescription, r9.xUnitID, r9.xRate, r9.xSeqNo, r9.xAdvNoticeDays));
                    }
                }
                xPopTV(TVQCRes);
                // The selection is restored by ID through the keys set in xPopTV: a group (6
                // characters) is selected and expanded, and a single resource (9 characters) is
                // selected.
                if (xID.Length == 6)
                {
                    TVQCRes.SelectedNode = TVQCRes.Nodes[xID.Substring(0,3)].Nodes[xID];
                    TVQCRes.SelectedNode.Expand();
                }
                else if (xID.Length == 9)
                {
                    TVQCRes.SelectedNode = TVQCRes.Nodes[xID.Substring(0, 3)].Nodes[xID.Substring(0, 6)].Nodes[xID];
                }
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message);
            }
        }
        public static void xDelete(TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null) return;
                string xID = TV.SelectedNode.Name;
                // Removes the node and every resource whose ID starts with it, e.g. deleting
                // 101102 also removes 101102103.
                mLst.RemoveAll(p => p.xID.Length >= xID.Length && p.xID.Substring(0, xID.Length) == xID);
                xPopTV(TV);
                // After the rebuild, the deleted node's parent branch is expanded again so the
                // user stays in the same place.
                if (xID.Length == 3) return;
                else if (xID.Length == 6)
                {
                    TV.Nodes[xID.Substring(0, 3)].Expand();
                }
                if(xID.Length == 9)
                {
                    TV.Nodes[xID.Substring(0, 3)].Nodes[xID.Substring(0, 6)].Expand();
                }
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message);
            }
        }
        public static void xPopTV(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                // Top-level nodes follow list order; the two lower levels are sorted by xSeqNo.
                List<Resource> xLst3 = mLst.FindAll(p => p.xID.Length == 3);
                for (int i = 0; i < xLst3.Count; i++)
                {
                    // Each node is keyed by its resource ID, which lets other methods find it
                    // through Nodes[id].
                    TreeNode aN3 = TV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);
                    List<Resource> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        TreeNode aN6 = aN3.Nodes.Add(xLst6[j].xID, xLst6[j].xName);
                        List<Resource> xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID).OrderBy(p => p.xSeqNo).ToList();
                        for (int k = 0; k < xLst9.Count; k++)
                        {
                            TreeNode aN9 = aN6.Nodes.Add(xLst9[k].xID, xLst9[k].xName);
                        }
                    }
                }
            }
            catch { }
        }
    }
}
