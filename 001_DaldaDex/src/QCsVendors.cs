/*
 * Holds the vendors chosen for QC as Processor records in three levels of IDs (three, six and nine
 * digits, each level prefixing the next), shows them in a TreeView, and stores them in the
 * PTM_QCVendor table. DownLoad fills the static list and flags a read that stopped part-way. In
 * that case UpLoad leaves the table alone; otherwise it deletes and reinserts every row in one
 * SqlTransaction. xAddVendors copies processors from Processors together with any missing
 * ancestors, so every chosen item has a path in the tree. xDelete removes a node and everything
 * under it.
 */
using CQBClasses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Data.SqlClient;
using System.Windows.Forms;
using System.Data;


namespace DaldaDex
{
    public class QCsVendors
    {
        /// <summary>
        /// Static list shared by every method; AddRange lets a caller fill or extend it directly.
        /// </summary>
        private static List<Processor> mLst = new List<Processor>();
        // Set while a read of the table stopped part-way; UpLoad then keeps the stored vendors.
        private static bool mReadBroken = false;

        /// <summary>
        /// With xClear false, items are appended with no check for IDs already in the list.
        /// </summary>
        public static void AddRange(List<Processor> xLst, bool xClear)
        {
            if (xClear == true)
            {
                mLst.Clear();
            }
            mLst.AddRange(xLst);
        }

        public static void CreateTable(SqlConnection DBConn)
        {
            try
            {
                string xSql = "CREATE TABLE dbo.PTM_QCVendor (" +
                        "xID varchar(20)," +
                        "xCode varchar(20)," +
                        "xName varchar(100)," +
                        "xDescription varchar(700)," +
                        "xSeqNo bigint," +
                        "xEMailID varchar(50)," +
                        "xMobNo varchar(20)," +
                        "xTemp varchar(20)" +
                        ");";

                CQSQL.ExeNonQuery(DBConn, xSql);
            }
            catch (Exception)
            {

            }
        }

        public static void UpLoad(SqlConnection DBConn)
        {
            if (mReadBroken) return;
            // The DELETE and every batch insert share this transaction, so a failure in any batch
            // restores the rows deleted here.
            SqlTransaction xTran = DBConn.BeginTransaction();
            try
            {
                using (SqlCommand xDel = new SqlCommand("DELETE FROM dbo.PTM_QCVendor", DBConn, xTran))
                {
                    xDel.ExecuteNonQuery();
                }
                // i is the index into the whole list and j the slot within a batch of at most 100
                // rows. Parameter names carry j, so they repeat between batches but never inside
                // one command.
                int i = 0;
                int xBatch = 0;

                // For example, 250 vendors give batches of 100, 100 and 50; after the third batch
                // i is 299, which is not below 250, so the loop ends. With an empty list, one pass
                // runs, finds no data, and only the delete is committed.
                do
                {
                    bool xDataExists = false;
                    StringBuilder xStr = new StringBuilder();
                    SqlCommand xCmd = new SqlCommand();
                    for (int j = 0; j < 100; j++)
                    {
                        i = (xBatch * 100) + j;
                        if (i < mLst.Count)
                        {
                            xStr.Append(
                                ",(@xID" + j + "," +
                                "@xCode" + j + "," +
                                "@xName" + j + "," +
                                "@xDescription" + j + "," +
                                "@xSeqNo" + j + "," +
                                "@xEMailID" + j + "," +
                                "@xMobNo" + j + "," +
                                "@xTemp" + j + ")"
                                );
                            xCmd.Parameters.AddWithValue("@xID" + j, mLst[i].xID ?? "");
                            xCmd.Parameters.AddWithValue("@xCode" + j, mLst[i].xCode ?? "");
                            xCmd.Parameters.AddWithValue("@xName" + j, mLst[i].xName ?? "");
                            xCmd.Parameters.AddWithValue("@xDescription" + j, mLst[i].xDescription ?? "");
                            xCmd.Parameters.AddWithValue("@xSeqNo" + j, mLst[i].xSeqNo);
                            xCmd.Parameters.AddWithValue("@xEMailID" + j, mLst[i].xEMailID ?? "");
                            xCmd.Parameters.AddWithValue("@xMobNo" + j, mLst[i].xMobNo ?? "");
                            // The xTemp column holds the processor's xPrjID, and DownLoad reads it
                            // back into xPrjID.
                            xCmd.Parameters.AddWithValue("@xTemp" + j, mLst[i].xPrjID ?? "");
                            xDataExists = true;
                        }
                    }
                    xBatch++;
                    if (xDataExists == true)
                    {
                        // Substring(1) drops the comma in front of the first row tuple.
                        string xSql = "INSERT INTO dbo.PTM_QCVendor (xID,xCode,xName,xDescription,xSeqNo,xEMailID,xMobNo,xTemp) VALUES" + xStr.ToString().Substring(1);
                        xCmd.Connection = DBConn;
                        xCmd.Transaction = xTran;
                        xCmd.CommandText = xSql;
                        xCmd.ExecuteNonQuery();
                    }
                    xCmd.Dispose();

                } while (i < mLst.Count);
                xTran.Commit();
            }
            catch (Exception Ex)
            {
                try
                {
                    xTran.Rollback();
                }
                catch
                {
                }
                // Nothing is lost when there was nothing to save (e.g. the table was never created).
                if (mLst.Count > 0) MessageBox.Show(Ex.Message);
            }

        }

        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                // The list is cleared before the query, so a failed query leaves it empty.
                mLst.Clear();
                mReadBroken = false;

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_QCVendor", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader sdr = cmd.ExecuteReader())
                {
                    // The flag is raised once the reader is open and lowered only after the last
                    // row. An exception inside the loop, such as a non-numeric xSeqNo, leaves it
                    // set; a failure of ExecuteReader itself leaves it false.
                    mReadBroken = true;
                    while (sdr.Read())
                    {
                        Processor temp = new Processor();
                        temp.xID = (sdr["xID"].ToString());
                        temp.xCode = (sdr["xCode"].ToString());
                        temp.xName = (sdr["xName"].ToString());
                        temp.xDescription = (sdr["xDescription"].ToString());
                        temp.xSeqNo = Convert.ToInt32(sdr["xSeqNo"].ToString());
                        temp.xEMailID = (sdr["xEMailID"].ToString());
                        temp.xMobNo = (sdr["xMobNo"].ToString());
                        temp.xPrjID = (sdr["xTemp"].ToString());

                        mLst.Add(temp);
                    }
                    mReadBroken = false;
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Takes either every ID that Processors.xGetList9 returns for a selected level-1 node, or
        /// one selected level-2 node; root selections are ignored. For each ID, any missing three-
        /// and six-digit ancestors are added first so that xPopTV can place it, and IDs already
        /// present are skipped. Copies are made with the five-argument Processor constructor.
        /// </summary>
        public static void xAddVendors(TreeView TVPrjProcessorc, TreeView TVQCVendors)
        {
            try
            {
                if ((TVPrjProcessorc.SelectedNode == null) || (TVPrjProcessorc.SelectedNode.Level == 0))
                {
                    return;
                }

                string xSel9ID = "";
                List<string> xSelRPID9s = new List<string>();
                if (TVPrjProcessorc.SelectedNode.Level == 1)
                {
                    xSel9ID = TVPrjProcessorc.SelectedNode.Name;
                    xSelRPID9s = Processors.xGetList9(xSel9ID).Select(p => p.xID).ToList();
                }
                else if (TVPrjProcessorc.SelectedNode.Level == 2)
                {
                    xSel9ID = TVPrjProcessorc.SelectedNode.Name;
                    xSelRPID9s.Add(xSel9ID);
                }


                for (int i = 0; i < xSelRPID9s.Count; i++)
                {
                    // For example, 101102103 gives the ancestors 101 and 101102.
                    string xID3 = xSelRPID9s[i].Substring(0, 3);
                    string xID6 = xSelRPID9s[i].Substring(0, 6);

                    //Add for Parent 3 Level
                    if (mLst.Exists(p => p.xID == xID3) == false)
                    {
                        Processor xItem = Processors.xGetByID(xID3);
                        mLst.Add(new Processor(xItem.xID, xItem.xCode, xItem.xName, xItem.xDescription, xItem.xSeqNo));
                    }

                    //Add for Parent 6 Level
                    if (mLst.Exists(p => p.xID == xID6) == false)
                    {
                        Processor xItem = Processors.xGetByID(xID6);
                        mLst.Add(new Processor(xItem.xID, xItem.xCode, xItem.xName, xItem.xDescription, xItem.xSeqNo));
                    }

                    //Add for Processor Name
                    if (mLst.Exists(p => p.xID == xSelRPID9s[i]) == false)
                    {
                        Processor xItem = Processors.xGetByID(xSelRPID9s[i]);
                        mLst.Add(new Processor(xItem.xID, xItem.xCode, xItem.xName, xItem.xDescription, xItem.xSeqNo));
                    }
                }

                xPopTV(TVQCVendors);
                // Reselects by ID length. A six-digit selection is reached through its three-digit
                // root and expanded, and a nine-digit one is reached through both of its
                // ancestors.
                if (xSel9ID.Length == 6)
                {
                    TVQCVendors.SelectedNode = TVQCVendors.Nodes[xSel9ID.Substring(0, 3)].Nodes[xSel9ID];
                    TVQCVendors.SelectedNode.Expand();
                }
                else if (xSel9ID.Length == 9)
                {
                    TVQCVendors.SelectedNode = TVQCVendors.Nodes[xSel9ID.Substring(0, 3)].Nodes[xSel9ID.Substring(0, 6)].Nodes[xSel9ID];
                }



            }
            catch (Exception xEx)
            {
                MessageBox.Show(xEx.Message);
            }
        }

        /// <summary>
        /// Removes the selected ID and every ID that starts with it; deleting 101102, for example,
        /// also removes all nine-digit IDs beginning with 101102. After the rebuild, the deleted
        /// node's parent is expanded, and a root has no parent to expand.
        /// </summary>
        public static void xDelete(TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                string xID = TV.SelectedNode.Name;

                mLst.RemoveAll(p => p.xID.Length >= xID.Length && p.xID.Substring(0, xID.Length) == xID);
                xPopTV(TV);

                if (xID.Length == 3)
                {
                    return;
                }
                if (xID.Length == 6)
                {
                    TV.Nodes[xID.Substring(0, 3)].Expand();
                }
                else if (xID.Length == 9)
                {
                    TV.Nodes[xID.Substring(0, 3)].Nodes[xID.Substring(0, 6)].Expand();
                }
            }
            catch (Exception xEx)
            {
                MessageBox.Show(xEx.Message);
            }
        }

        /// <summary>
        /// Root nodes come from three-digit IDs in list order. Under each root, six-digit and then
        /// nine-digit children are placed under the ID they start with, ordered by xSeqNo. IDs
        /// whose prefix matches no parent are not shown. Node keys are the IDs, which xAddVendors
        /// and xDelete use to find nodes.
        /// </summary>
        public static void xPopTV(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();

                var xLst3 = mLst.FindAll(p => p.xID.Length == 3).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    TreeNode xNode3 = TV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);

                    var xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        TreeNode xNode6 = xNode3.Nodes.Add(xLst6[j].xID, xLst6[j].xName);

                        var xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID).OrderBy(p => p.xSeqNo).ToList();
                        for (int k = 0; k < xLst9.Count; k++)
                        {
                            xNode6.Nodes.Add(xLst9[k].xID, xLst9[k].xName);
                        }
                    }
                }
            }
            catch
            {

            }
        }
    }
}
