/*
 * Keeps a process-wide cache of rows from dbo.PTM_MoApp_IniMsg and mirrors edits to it in the
 * database. DownLoadAll fills the cache, and Save, GetNewSeqno, PopTV and the two delete methods
 * then read or change it. The cache starts empty, so until DownLoadAll runs, duplicate checks find
 * nothing and sequence numbers restart at 1. Save turns the third-level nodes picked in a tree
 * view into new entries, drops those the cache already holds, and writes the rest through
 * ActualDBUpLoad in multi-row INSERT batches. PopTV lists one step's cached entries in a second
 * tree whose node names are the row IDs that DeleteSingle uses.
 */
using System;
using Microsoft.Data.SqlClient;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using CQBClasses;


namespace DaldaDex
{
    public class MoApp_IniMsgs
    {
        /// <summary>
        /// Shared by every method here: replaced as a whole by DownLoadAll, grown by Save and
        /// shrunk by the two deletes.
        /// </summary>
        private static List<MoApp_IniMsg> mLst = new List<MoApp_IniMsg>();

        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal by doubling each quote, so it's
        /// becomes it''s; null becomes an empty string.
        /// </summary>
        private static string xQ(string xVal)
        {
            return xVal == null ? "" : xVal.Replace("'", "''");
        }

        /// <summary>
        /// Returns true when every batch succeeds or the list is empty, and false on the first
        /// failed batch or on any exception.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn ,List<MoApp_IniMsg> xLst)
        {
            try
            {
                int iSeqNo = 0, counter = 0;
                // Taken once per call, so every row of this upload carries the same 14-digit local
                // time value.
                string xTimeStamp = System.DateTime.Now.ToString("yyyyMMddHHmmss");

                // The loop ends once the last index tried, counter*100+99, reaches the list size:
                // for 250 items the passes cover 0-99, 100-199 and 200-299, and 299 stops it. An
                // empty list makes one pass that writes nothing.
                do {
                    bool xWrite = false;
                    StringBuilder xBVal = new StringBuilder();
                    // Each pass covers indexes counter*100 to counter*100+99, and indexes past the
                    // end of the list are skipped.
                    for (int i = 0; i < 100; i++)
                    {
                        iSeqNo = (counter * 100) + i;
                        if (iSeqNo < xLst.Count)
                        {
                            // Every row starts with a comma, which the Substring(1) below strips
                            // from the first one. Text fields go through xQ, SeqNo is written as a
                            // bare number and xUserId comes from GVar.ConnString.UserID.
                            xBVal.Append(",('" + xQ(xLst[iSeqNo].xProcId) + "','" + xQ(xLst[iSeqNo].xType) + "','" + xQ(xLst[iSeqNo].V1) + "','" + xQ(xLst[iSeqNo].V2) + "','" + xQ(xLst[iSeqNo].V3) + "'," + xLst[iSeqNo].SeqNo.ToString() + ",'" + xQ(GVar.ConnString.UserID) + "','" + xTimeStamp + "')");
                            xWrite = true;
                        }
                    }

                    counter++;

                    if (xWrite == true)
                    {
                        string xCmd = "INSERT INTO dbo.PTM_MoApp_IniMsg (xProcId,xType,V1,V2,V3,SeqNo,xUserId,xTimeStamp) VALUES" + xBVal.ToString().Substring(1);
                        if (CQSQL.ExeNonQuery(DBConn, xCmd, false) == false)
                        {
                            return false;
                        }
                    }
                } while (iSeqNo < xLst.Count);

                return true;
            }
            catch 
            {
                return false;
            }
        }

        /// <summary>
        /// Turns every row left in the reader into an entry, trimming the text columns. If a column
        /// is missing or SeqNo is not an integer, the exception yields an empty list and the rows
        /// already read are dropped.
        /// </summary>
        public static List<MoApp_IniMsg> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<MoApp_IniMsg> xLst = new List<MoApp_IniMsg>();
                while (oReader.Read())
                {
                    MoApp_IniMsg xMoApp_IniMsg = new MoApp_IniMsg();
                    xMoApp_IniMsg.xID = oReader["xID"].ToString().Trim();
                    xMoApp_IniMsg.xProcId = oReader["xProcId"].ToString().Trim();
                    xMoApp_IniMsg.xType = oReader["xType"].ToString().Trim();
                    xMoApp_IniMsg.V1 = oReader["V1"].ToString().Trim();
                    xMoApp_IniMsg.V2 = oReader["V2"].ToString().Trim();
                    xMoApp_IniMsg.V3 = oReader["V3"].ToString().Trim();
                    xMoApp_IniMsg.SeqNo = Convert.ToInt32(oReader["SeqNo"].ToString());
                    xMoApp_IniMsg.xUserId = oReader["xUserId"].ToString().Trim();
                    xMoApp_IniMsg.xTimeStamp = oReader["xTimeStamp"].ToString().Trim();
                    xLst.Add(xMoApp_IniMsg);
                }
                return xLst;
            }
            catch
            {
                return new List<MoApp_IniMsg>();
            }
        }

        public static void DownLoadAll(SqlConnection DBConn)
        {
            try
            {
                // Any failure here or in the reader leaves the cache as it was.
                SqlCommand SqlComm = new SqlCommand("SELECT * FROM dbo.PTM_MoApp_IniMsg", DBConn);
                SqlComm.CommandType = CommandType.Text;
                using (SqlDataReader oReader = SqlComm.ExecuteReader())
                {
                    // The cache is replaced, so calling this again does not double the entries.
                    mLst = ActualDBDownLoad(oReader);
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// xlstTxt must hold at least three items: names at 0 and 1 that Phases.xGetIDFromName must
        /// resolve, and at 2 a field name that is used only if it is one of V1 to V10, otherwise
        /// V1. Returns false if a name does not resolve, the upload fails or anything throws.
        /// </summary>
        public static bool Save(SqlConnection DBConn, string xType ,TreeView TV, List<string> xlstTxt)
        {
            try
            {
                string xMoUserId = "";
                string xValue = "";
                string xSetField = "V1";

                List<string> xLstFieldSet = new List<string> { "V1", "V2", "V3", "V4", "V5", "V6", "V7", "V8", "V9", "V10" };

                if (Phases.xGetIDFromName(xlstTxt[0], out xMoUserId) == false) 
                {
                    return false;
                }

                if (Phases.xGetIDFromName(xlstTxt[1], out xValue) == false)
                {
                    return false;
                }

                if (xLstFieldSet.Contains(xlstTxt[2]))
                {
                    xSetField = xlstTxt[2];
                }
                
                List<MoApp_IniMsg> xLst = new List<MoApp_IniMsg>();

                foreach (TreeNode tn0 in TV.Nodes)
                {
                    foreach (TreeNode tn1 in tn0.Nodes)
                    {
                        foreach (TreeNode tn2 in tn1.Nodes)
                        {
                            // Only third-level nodes become entries, each keyed by its Name. A
                            // node counts when it, its parent or its root is checked, or when it
                            // is the tree's selected node.
                            if (tn0.Checked || tn1.Checked || tn2.Checked || tn2 == TV.SelectedNode)
                            {
                                string xProcId = tn2.Name;
                                // Read from the cache before this entry is added, so it is one
                                // past the highest SeqNo already cached for the node.
                                int iSeqNo = GetNewSeqno(tn2.Name);
                                MoApp_IniMsg xMoApp_IniMsg = new MoApp_IniMsg(xProcId, xType, xMoUserId, xValue, xSetField, iSeqNo);
                                xLst.Add(xMoApp_IniMsg);
                            }
                        }
                    }
                }

                List<MoApp_IniMsg> xLstNew = new List<MoApp_IniMsg>();
                for (int i = 0; i < xLst.Count; i++)
                {
                    // An entry joins the in-memory list, and the upload below, only when no
                    // cached entry has the same step, type and V1 to V3.
                    if ((mLst.Exists(p => p.xProcId == xLst[i].xProcId &&
                                            p.xType == xLst[i].xType &&
                                            p.V1 == xLst[i].V1 &&
                                            p.V2 == xLst[i].V2 &&
                                            p.V3 == xLst[i].V3) ==false))                                                 
                    {
                        mLst.Add(xLst[i]);
                        xLstNew.Add(xLst[i]);
                    }

                }

                // An empty xLstNew still returns true, since ActualDBUpLoad writes nothing for it.
                if (ActualDBUpLoad(DBConn, xLstNew) == false)
                {
                    // Takes the items of xLst back out of the cache, which covers every entry
                    // added above, so the cache drops what this call added.
                    mLst.RemoveAll(p => xLst.Contains(p));
                    return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Example: cached SeqNo values 1, 2 and 5 for the step give 6. A step with no entry gives
        /// 1, and any exception gives 0.
        /// </summary>
        public static int GetNewSeqno(string xProcId)
        {
            try
            {
                if (mLst.Exists(p => p.xProcId == xProcId) == false)
                {
                    return 1;
                }
                return mLst.FindAll(p => p.xProcId == xProcId).OrderBy(p => p.SeqNo).Last().SeqNo + 1;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// TV is cleared first, so it stays empty when nothing or a root node is selected in
        /// TVUsers. Otherwise it shows the cached entries whose xProcId is the selected node's
        /// Name, in SeqNo order.
        /// </summary>
        public static void PopTV(TreeView TVUsers, TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                if (TVUsers.SelectedNode == null || TVUsers.SelectedNode.Level == 0)
                {
                    return;
                }

                string xID = TVUsers.SelectedNode.Name;
                List<MoApp_IniMsg> xLst = mLst.FindAll(p => p.xProcId == xID).OrderBy(p => p.SeqNo).ToList();

                for (int i = 0; i < xLst.Count; i++) 
                {
                    // V1 and V2 are shown through Phases.xGetNameFromID, and V3 as stored.
                    string xT = xLst[i].xType + " : " + Phases.xGetNameFromID(xLst[i].V1) + " : " + Phases.xGetNameFromID(xLst[i].V2) + " : " + xLst[i].V3;
                    // The node key is the row's xID, which DeleteSingle later reads back as the
                    // selected node's Name.
                    TV.Nodes.Add(xLst[i].xID, xT);
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Uses the same three-level walk and checkbox rule as Save, without the selected-node
        /// case, and deletes every cached and stored row for each qualifying node Name.
        /// </summary>
        public static void DeleteByUser(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                StringBuilder xb = new StringBuilder();
                foreach (TreeNode tn0 in TV.Nodes)
                {
                    foreach (TreeNode tn1 in tn0.Nodes)
                    {
                        foreach(TreeNode tn2 in tn1.Nodes)
                        {
                            if(tn0.Checked || tn1.Checked || tn2.Checked)
                            {
                                string xMoUserId = tn2.Name;
                                // The cache is trimmed as each node is found, before the single
                                // DELETE below runs.
                                mLst.RemoveAll(p => p.xProcId == xMoUserId);
                                xb.Append(",'" + xQ(xMoUserId) + "'");
                            }
                        }
                    }
                }

                // When no node qualifies, no DELETE is sent.
                if (xb.Length == 0)
                {
                    return;
                }

                string xCmd = "DELETE FROM PTM_MoApp_IniMsg WHERE xProcId IN (" + xb.ToString().Substring(1) + ")";
                CQSQL.ExeNonQuery(DBConn, xCmd, false);  
            }
            catch
            {
                return;
            }
        }

        public static void DeleteSingle(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                // Expects a tree filled by PopTV, where node Names are row IDs. The row is removed
                // from the database first and then from the cache.
                string xID = TV.SelectedNode.Name;
                string xCmd = "DELETE PTM_MoApp_IniMsg WHERE xID = '" + xQ(xID) + "'";
                CQSQL.ExeNonQuery(DBConn, xCmd, false);
                mLst.RemoveAll(p => p.xID == xID);
            }
            catch
            {
                return;
            }
        }
    }
}
