/*
 * Keeps a static in-memory cache of message rows from dbo.PTM_MoApp_IniMsg and mirrors changes to
 * SQL Server. DownLoadAll fills the cache. Save turns the checked or selected leaves of a
 * three-level tree into new rows, adds them to the cache and uploads them in batches. PopTV lists
 * one user's cached rows in a second tree. The two delete methods remove rows from both the server
 * and the cache. Every method catches its own exceptions, so callers learn of failure only through
 * a false or empty result.
 */
using CQBClasses;
using DaldaDex;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DaldaDex
{
    public class MoApp_IniMsgs

    {
        #region DATABASE

        /// <summary>
        /// Shared by all methods. DownLoadAll appends to it without clearing, so it must be loaded
        /// once before Save, GetNewSeqno or PopTV rely on it.
        /// </summary>
        private static List<MoApp_IniMsg> mLst = new List<MoApp_IniMsg>();

        /// <summary>
        /// Turns null into an empty string, so a null field is sent and stored as "" rather than
        /// left as a parameter with no value.
        /// </summary>
        private static object DbVal(object x)
        {
            return x ?? "";
        }

        /// <summary>
        /// Inserts the rows as multi-row INSERT statements of up to 100 rows each. Every row in one
        /// call shares the same xUserId and xTimeStamp. The statements run without a transaction,
        /// so batches that succeeded before a failure stay inserted while false is returned.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<MoApp_IniMsg> xLst)
        {
            try
            {
                int i = 0;
                int j = 0;
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");

                do
                {
                    bool xFlag = false;

                    StringBuilder xSb = new StringBuilder();
                    SqlCommand xCmd = new SqlCommand();

                    // 100 одновременных INSERT
                    for (int n = 0; n < 100; n++)
                    {
                        // i ends each pass at j*100+99, and that value drives the loop exit. With
                        // 250 rows the passes end at 99, 199 and 299, sending 100, 100 and 50
                        // rows. With exactly 100 rows a second, empty pass runs but sends nothing.
                        // An empty list exits after one empty pass and returns true.
                        i = j * 100 + n;

                        if (i < xLst.Count)
                        {
                            string p = "@p" + n.ToString();
                            xSb.Append(",(" + p + "a," + p + "b," + p + "c," + p + "d," + p + "e," + p + "f,@xUserId,@xTimeStamp)");
                            xCmd.Parameters.AddWithValue(p + "a", DbVal(xLst[i].xProcId));
                            xCmd.Parameters.AddWithValue(p + "b", DbVal(xLst[i].xType));
                            xCmd.Parameters.AddWithValue(p + "c", DbVal(xLst[i].V1));
                            xCmd.Parameters.AddWithValue(p + "d", DbVal(xLst[i].V2));
                            xCmd.Parameters.AddWithValue(p + "e", DbVal(xLst[i].V3));
                            xCmd.Parameters.AddWithValue(p + "f", xLst[i].SeqNo);

                            xFlag = true;
                        }
                    }

                    j++;

                    if (xFlag)
                    {
                        xCmd.Parameters.AddWithValue("@xUserId", DbVal(GVar.ConnString.UserID));
                        xCmd.Parameters.AddWithValue("@xTimeStamp", xTimeStamp);
                        // Substring(1) drops the leading comma from the first values group.
                        xCmd.CommandText = "INSERT INTO dbo.PTM_MoApp_IniMsg (xProcId,xType,V1,V2,V3,SeqNo,xUserId,xTimeStamp) VALUES" + xSb.ToString().Substring(1);
                        xCmd.Connection = DBConn;
                        xCmd.ExecuteNonQuery();
                    }

                }
                while (i < xLst.Count);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Any read or conversion error, such as an empty SeqNo that Convert.ToInt32 rejects,
        /// discards the rows already read and returns an empty list.
        /// </summary>
        public static List<MoApp_IniMsg> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<MoApp_IniMsg> lst = new List<MoApp_IniMsg>();

                while (oReader.Read())
                {
                    MoApp_IniMsg x = new MoApp_IniMsg();

                    x.xID = oReader["xID"].ToString().Trim();
                    x.xProcId = oReader["xProcId"].ToString().Trim();
                    x.xType = oReader["xType"].ToString().Trim();
                    x.V1 = oReader["V1"].ToString().Trim();
                    x.V2 = oReader["V2"].ToString().Trim();
                    x.V3 = oReader["V3"].ToString().Trim();
                    x.SeqNo = Convert.ToInt32(oReader["SeqNo"].ToString());
                    x.xUserId = oReader["xUserId"].ToString().Trim();
                    x.xTimeStamp = oReader["xTimeStamp"].ToString().Trim();

                    lst.Add(x);
                }
                return lst;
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
                SqlCommand xCmd = new SqlCommand("SELECT * FROM dbo.PTM_MoApp_IniMsg", DBConn);
                xCmd.CommandType = CommandType.Text;

                using (SqlDataReader oReader = xCmd.ExecuteReader())
                {
                    mLst.AddRange(ActualDBDownLoad(oReader));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// xlstTxt[0] and xlstTxt[1] are names converted to IDs through Phases. Either failing
        /// aborts with false. xlstTxt[2] must be one of V1 to V10, otherwise it defaults to "V1".
        /// </summary>
        public static bool Save(SqlConnection DBConn , string xType , TreeView TV , List<string> xlstTxt)
        {
            try
            {
                string xV1;
                if (!Phases.xGetIDFromName(xlstTxt[0], out xV1)) { return false; }

                string xV2;
                if (!Phases.xGetIDFromName(xlstTxt[1], out xV2)) { return false; }

                string V3;
                List<string> lst = new List<string>() { "V1" , "V2" , "V3" , "V4" , "V5" , "V6" , "V7" , "V8" , "V9" , "V10" };
                if (lst.Contains(xlstTxt[2])) { V3 = xlstTxt[2]; } else { V3 = "V1"; }

                List<MoApp_IniMsg> xLst = new List<MoApp_IniMsg>();

                foreach (TreeNode o1 in TV.Nodes)
                {
                    foreach (TreeNode o2 in o1.Nodes)
                    {
                        foreach (TreeNode o3 in o2.Nodes)
                        {
                            bool xFlag = false;

                            // A leaf is taken if it, its parent or its root node is checked, or if
                            // it is the tree's selected node. Its Name is used as xProcId.
                            if (o1.Checked || o2.Checked || o3.Checked) { xFlag = true; }

                            if (o3 == TV.SelectedNode) { xFlag = true; }

                            if (xFlag == false) { continue; }

                            string xProcId = o3.Name;                
                            // The cache is read before any of this call's rows are added, so
                            // leaves with the same Name in one call get the same SeqNo.
                            int SeqNo = GetNewSeqno(o3.Name);

                            MoApp_IniMsg x = new MoApp_IniMsg(xProcId, xType, xV1, xV2, V3, SeqNo);

                            xLst.Add(x);
                        }
                    }
                }

                List<MoApp_IniMsg> xNew = new List<MoApp_IniMsg>();

                // Записываем новые сообщения в локальную базу данных
                for (int i = 0; i < xLst.Count; i++)
                {
                    // Only new combinations go into the cache, and only those are uploaded to
                    // the server below.
                    if (mLst.Exists(p => p.xProcId == xLst[i].xProcId && p.xType == xLst[i].xType && p.V1 == xLst[i].V1 && p.V2 == xLst[i].V2 && p.V3 == xLst[i].V3)) { continue; }
                    // Adding inside the loop also skips repeats within this same call. SeqNo is
                    // not part of the duplicate test.
                    mLst.Add(xLst[i]);
                    xNew.Add(xLst[i]);
                }

                // Сохраняем данные в базе сервера
                if (!ActualDBUpLoad(DBConn, xNew))
                {
                    // Removes the instances added above, leaving the cache as it was before this
                    // call.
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
        /// Returns the highest cached SeqNo for xProcId plus one, or 1 if it has none. For example,
        /// cached SeqNos 1, 3 and 2 give 4. Returns 0 if an exception is thrown.
        /// </summary>
        public static int GetNewSeqno(string xProcId)
        {
            try
            {
                if (mLst.Exists(p => p.xProcId == xProcId) == false) { return 1; }
                else
                {
                    return mLst.FindAll(p => p.xProcId == xProcId).OrderBy(p => p.SeqNo).Last().SeqNo + 1;
                }

            }
            catch
            {
                return 0;
            }
        }

        public static void PopTV(TreeView TVUsers, TreeView TV)
        {
            try
            {
                // Cleared first, so the list stays empty when nothing, or only a root node, is
                // selected in TVUsers.
                TV.Nodes.Clear();

                if (TVUsers.SelectedNode == null || TVUsers.SelectedNode.Level == 0) { return; }

                string xID = TVUsers.SelectedNode.Name;

                List<MoApp_IniMsg> Lst = mLst.FindAll(p => p.xProcId == xID).OrderBy(p => p.SeqNo).ToList();

                for (int i = 0; i < Lst.Count; i++)
                {
                    string Name = Lst[i].xType + " : " + Phases.xGetNameFromID(Lst[i].V1) + " : " + Phases.xGetNameFromID(Lst[i].V2) + " : " + Lst[i].V3;
                    // The node key is the row's xID, which DeleteSingle reads back from the
                    // selected node. The text shows the type, the two names looked up from the
                    // IDs, and V3.
                    TV.Nodes.Add(Lst[i].xID, Name);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes every row of each leaf that is checked directly or through an ancestor. Unlike
        /// Save, the selected node alone does not count. Cache entries are removed while nodes are
        /// collected, before the DELETE runs.
        /// </summary>
        public static void DeleteByUser(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                StringBuilder xSb = new StringBuilder();
                SqlCommand xCmd = new SqlCommand();

                foreach (TreeNode o1 in TV.Nodes)
                {
                    foreach (TreeNode o2 in o1.Nodes)
                    {
                        foreach (TreeNode o3 in o2.Nodes)
                        {
                            if (o1.Checked == false && o2.Checked == false && o3.Checked == false) { continue; }

                            string xMoUserId = o3.Name;

                            mLst.RemoveAll(p => p.xProcId == xMoUserId);
                            // Names follow the parameter count, giving @p0, @p1 and so on in the
                            // IN list.
                            string xPar = "@p" + xCmd.Parameters.Count.ToString();
                            xSb.Append("," + xPar);
                            xCmd.Parameters.AddWithValue(xPar, DbVal(xMoUserId));
                        }
                    }
                }

                // With nothing checked, no statement is sent.
                if (xSb.Length == 0) { return; }

                xCmd.CommandText = "DELETE FROM PTM_MoApp_IniMsg WHERE xProcId IN (" + xSb.ToString().Substring(1) + ")";
                xCmd.Connection = DBConn;
                xCmd.ExecuteNonQuery();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Expects TV to be the list built by PopTV, where each node's Name is a row's xID.
        /// </summary>
        public static void DeleteSingle(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null) { return; }

                string xID = TV.SelectedNode.Name;

                SqlCommand xCmd = new SqlCommand("DELETE PTM_MoApp_IniMsg WHERE xID = @xID", DBConn);
                xCmd.Parameters.AddWithValue("@xID", DbVal(xID));
                xCmd.ExecuteNonQuery();

                // The cache changes only after the server delete has returned without an
                // exception.
                mLst.RemoveAll(p => p.xID == xID);
            }
            catch
            {
            }
        }

        #endregion DATABASE
    }
}
