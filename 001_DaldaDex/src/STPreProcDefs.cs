/*
 * Manages an in-memory list of pre-processing steps for every workflow id (xWFID9) and mirrors it
 * into dbo.PTM_PrjSTPreProcDef. Each step has a sequence number, an id, a command type ('101' look
 * up, '102' parameter equation) and a parameter id as argument. PopTVCmdTypes offers the commands
 * that STLookUpDefs and STParamEqDefs hold for a workflow. The tree-driven xAdd numbers the chosen
 * command through GetNewSeqNo and GetNewID and inserts it. xDelete and UpOrDown remove or reorder
 * steps and write the table, and PopTV lists a workflow's steps in sequence order.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DaldaDex
{
    public class STPreProcDefs
    {
        /// <summary>
        /// Steps of all workflows live together here; methods select a workflow's steps by xWFID9
        /// and order them by xSeqNo.
        /// </summary>
        static List<STPreProcDef> mLst = new List<STPreProcDef>();
        /// <summary>
        /// Uses the same batching as STLookUpDefs.ActualUpLoad: up to 100 rows per INSERT, with one
        /// shared time stamp and the current user id, and nothing sent for an empty list.
        /// </summary>
        public static void ActualUpLoad(SqlConnection DBConn, List<STPreProcDef> xLst)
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
                            strB.Append((",('" + xLst[i].xSeqNo.ToString() + "','" + STLookUpDefs.SqlEsc(xLst[i].xId) + "','" + STLookUpDefs.SqlEsc(xLst[i].xArg1) + "','" + STLookUpDefs.SqlEsc(xLst[i].xStItemId) + "','" + STLookUpDefs.SqlEsc(xLst[i].xCmdType) + "','" + STLookUpDefs.SqlEsc(xLst[i].xWFID9) + "','" + STLookUpDefs.SqlEsc(CQBClasses.GVar.ConnString.UserID) + "','" + xTimeStamp + "')"));
                            e = true;
                        }
                    }
                    j++;
                    if (e)
                    {
                        string xSQL = "INSERT INTO dbo.PTM_PrjSTPreProcDef (xSeqNo,xId,xArg1,xStItemId,xCmdType,xWFID9,xUserId,xTimeStamp) VALUES" + strB.ToString().Substring(1);
                        DaldaDex.CQSQL.ExeNonQuery(DBConn, xSQL, false);
                    }
                } while (i < xLst.Count);
            }
            catch { }
        }
        /// <summary>
        /// Replaces the whole table with memory; a failed DELETE skips the inserts.
        /// </summary>
        public static void UpLoad(SqlConnection DBConn)
        {
            try
            {
                if (!DaldaDex.CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjSTPreProcDef", false)) { return; };
                ActualUpLoad(DBConn, mLst);
            }
            catch { }
        }
        /// <summary>
        /// Rewrites one workflow's rows from memory; this is how UpOrDown's new sequence numbers
        /// reach the table.
        /// </summary>
        public static void UpLoadByWF(SqlConnection DBConn, string xWFID9)
        {
            try
            {
                if (!DaldaDex.CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjSTPreProcDef WHERE xWFID9 = '" + STLookUpDefs.SqlEsc(xWFID9) + "' ", false)) { return; };
                List<STPreProcDef> oLst = mLst.FindAll(p => p.xWFID9 == xWFID9);
                ActualUpLoad(DBConn, oLst);
            }
            catch { }
        }
        /// <summary>
        /// Deletes rows with this id in every workflow, then inserts only the first in-memory step
        /// with that id, writing six columns without user id or time stamp. An id absent from
        /// memory stays deleted.
        /// </summary>
        public static void UpLoadSingle(SqlConnection DBConn, string xId)
        {
            try
            {
                if (!DaldaDex.CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjSTPreProcDef WHERE xId = '" + STLookUpDefs.SqlEsc(xId) + "' ", false)) { return; };
                int idx = mLst.FindIndex(p => p.xId == xId);
                if (idx == -1) { return; }
                string xRec = (" ('" + mLst[idx].xSeqNo.ToString() + "','" + STLookUpDefs.SqlEsc(mLst[idx].xId) + "','" + STLookUpDefs.SqlEsc(mLst[idx].xArg1) + "','" + STLookUpDefs.SqlEsc(mLst[idx].xStItemId) + "','" + STLookUpDefs.SqlEsc(mLst[idx].xCmdType) + "','" + STLookUpDefs.SqlEsc(mLst[idx].xWFID9) + "')");
                string xSQL = "INSERT INTO dbo.PTM_PrjSTPreProcDef (xSeqNo,xId,xArg1,xStItemId,xCmdType,xWFID9) VALUES" + xRec;
                DaldaDex.CQSQL.ExeNonQuery(DBConn, xSQL, false);
            }
            catch { }
        }
        /// <summary>
        /// Reads all remaining rows from a caller-owned reader. A non-integer xSeqNo or any other
        /// error returns an empty list and drops the rows already read.
        /// </summary>
        public static List<STPreProcDef> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<STPreProcDef> oLst = new List<STPreProcDef>();
                while (oReader.Read())
                {
                    STPreProcDef oTemp = new STPreProcDef();
                    oTemp.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString().Trim());
                    oTemp.xId = oReader["xId"].ToString().Trim();
                    oTemp.xArg1 = oReader["xArg1"].ToString().Trim();
                    oTemp.xStItemId = oReader["xStItemId"].ToString().Trim();
                    oTemp.xCmdType = oReader["xCmdType"].ToString().Trim();
                    oTemp.xWFID9 = oReader["xWFID9"].ToString().Trim();
                    oLst.Add(oTemp);
                }
                return oLst;
            }
            catch { return new List<STPreProcDef>(); }
        }
        /// <summary>
        /// Clears memory first, so an error part way through leaves only the rows read before it.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                SqlCommand nCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjSTPreProcDef", DBConn);
                nCmd.CommandType = CommandType.Text;
                using (SqlDataReader nReader = nCmd.ExecuteReader())
                {
                    while (nReader.Read())
                    {
                        STPreProcDef oTemp = new STPreProcDef();
                        oTemp.xSeqNo = Convert.ToInt32(nReader["xSeqNo"].ToString().Trim());
                        oTemp.xId = nReader["xId"].ToString().Trim();
                        oTemp.xArg1 = nReader["xArg1"].ToString().Trim();
                        oTemp.xStItemId = nReader["xStItemId"].ToString().Trim();
                        oTemp.xCmdType = nReader["xCmdType"].ToString().Trim();
                        oTemp.xWFID9 = nReader["xWFID9"].ToString().Trim();
                        mLst.Add(oTemp);
                    }
                }
            }
            catch { }
        }
       
        /// <summary>
        /// Returns 200001 for a workflow's first step, otherwise the highest id plus one compared
        /// as numbers; e.g. ids 200001 and 200004 give 200005. A non-numeric id throws, and 0 is
        /// returned.
        /// </summary>
        private static long GetNewID(string xWFID9)
        {
            try
            {
                if (mLst.Count == 0) { return 200001; }
                List<STPreProcDef> oLst = mLst.FindAll(p => p.xWFID9 == xWFID9);
                if (oLst.Count == 0) { return 200001; }
                oLst = mLst.FindAll(p => p.xWFID9 == xWFID9).OrderBy(p => Convert.ToInt32(p.xId)).Reverse().ToList();
                return Convert.ToInt64(oLst[0].xId) + 1;
            }
            catch { return 0; }
        }
        /// <summary>
        /// Follows the same rule for sequence numbers. After UpOrDown has renumbered steps to
        /// 0,1,2, the next is 3.
        /// </summary>
        private static int GetNewSeqNo(string xWFID9)
        {
            try
            {
                if (mLst.Count == 0) { return 200001; }
                List<STPreProcDef> oLst = mLst.FindAll(p => p.xWFID9 == xWFID9).OrderBy(p => Convert.ToInt32(p.xSeqNo)).Reverse().ToList();
                if (oLst.Count == 0) { return 200001; }
                return Convert.ToInt32(oLst[0].xSeqNo) + 1;
            }
            catch { return 0; }
        }
        public static List<STPreProcDef> GetListAll()
        {
            try
            {
                return mLst.ToList();
            }
            catch { return new List<STPreProcDef>(); }
        }
        public static List<STPreProcDef> GetBDListForWFID3(string xWFID9)
        {
            try
            {
                return mLst.FindAll(p => p.xWFID9 == xWFID9).OrderBy(p => Convert.ToInt64(p.xSeqNo)).ToList();
            }
            catch { return new List<STPreProcDef>(); }
        }
        /// <summary>
        /// Numbers the step from its workflow's existing steps before adding it, so it does not
        /// count itself. The step is added to memory only, and its id is returned.
        /// </summary>
        public static string xAdd(STPreProcDef xTemp)
        {
            try
            {
                xTemp.xSeqNo = GetNewSeqNo(xTemp.xWFID9);
                xTemp.xId = GetNewID(xTemp.xWFID9).ToString();
                mLst.Add(xTemp);
                return xTemp.xId;
            }
            catch { return string.Empty; }
        }
        /// <summary>
        /// Removes the selected step from the table and, only on success, from memory, then
        /// redraws. The remaining sequence numbers keep their gaps.
        /// </summary>
        public static void xDelete(SqlConnection DBConn, TreeView TVWF, TreeView TV)
        {
            try
            {
                if (TVWF.SelectedNode == null) { return; }
                if (TV.SelectedNode == null) { return; }

                string xWFID9 = TVWF.SelectedNode.Name;
                string xId = TV.SelectedNode.Name;
                
                if (!DaldaDex.CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjSTPreProcDef WHERE xId = '" + STLookUpDefs.SqlEsc(xId) + "' AND xWFID9 = '" + STLookUpDefs.SqlEsc(xWFID9) + "' ", false)) { return; };
                mLst.RemoveAll(p => p.xWFID9 == xWFID9 && p.xId == xId);
                PopTV(TVWF, TV);
            }
            catch { }
        }
        /// <summary>
        /// Appends the selected command as the workflow's last step. The command node must be a
        /// child: its parent's Name is the command type, its own Name the argument, and xStItemId
        /// is '-'. Only the new step is inserted, found by workflow and returned id.
        /// </summary>
        public static void xAdd(SqlConnection DBConn, TreeView TVWF, TreeView TVBDCommands, TreeView TVBDSelCommands)
        {
            try
            {
                if (TVWF.SelectedNode == null) { return; }
                string xWFID9 = TVWF.SelectedNode.Name;
                if (TVBDCommands.SelectedNode == null) { return; }
                if (TVBDCommands.SelectedNode.Level == 0) { return; }
                string xCmdType = TVBDCommands.SelectedNode.Parent.Name;
                string xArg1 = TVBDCommands.SelectedNode.Name;
                STPreProcDef xBDTempEmpty = new STPreProcDef() { xCmdType = xCmdType, xArg1 = xArg1, xStItemId = "-", xWFID9 = xWFID9 };
                string xRetID = xAdd(xBDTempEmpty);
                ActualUpLoad(DBConn, mLst.FindAll(p => p.xWFID9 == xWFID9 && p.xId == xRetID));
                PopTV(TVWF, TVBDSelCommands);
            }
            catch (Exception e) { }
        }
        /// <summary>
        /// A null connection loads memory without rewriting the table.
        /// </summary>
        public static void AddRange(List<STPreProcDef> xLst, SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                if (DBConn == null) { return; }
                UpLoad(DBConn);
            }
            catch { }
        }
       
        /// <summary>
        /// The two top nodes are keyed by the codes '101' and '102', so a picked child's
        /// Parent.Name is the command type xAdd stores. Under them go the ids the two modules
        /// return for the selected workflow's Name, shown by parameter name.
        /// </summary>
        public static void PopTVCmdTypes(TreeView TVWF, TreeView TV)
        {
            try
            {
                if (TVWF.SelectedNode == null) { return; }
                string xParID = TVWF.SelectedNode.Name;
                TV.Nodes.Clear();
                TreeNode oNodLUp = TV.Nodes.Add("101", "Look Ups");
                TreeNode oNodPEq = TV.Nodes.Add("102", "Param Eqs");
                List<string> LInDGList = STLookUpDefs.GetDistListOfChildId(xParID);
                for (int i = 0; i < LInDGList.Count; i++)
                {
                    oNodLUp.Nodes.Add(LInDGList[i], STParams.GetNameByID(LInDGList[i]));
                }
                List<string> LInTVList = STParamEqDefs.GetDistRetParamId(xParID);
                for (int i = 0; i < LInTVList.Count; i++)
                {
                    oNodPEq.Nodes.Add(LInTVList[i], STParams.GetNameByID(LInTVList[i]));
                }

            }
            catch (Exception e) { }
        }
        /// <summary>
        /// Steps are keyed by id so xDelete and UpOrDown can find the selection. Types other than
        /// '101' and '102' show only the arrow. The tree is cleared even with no workflow selected.
        /// </summary>
        public static void PopTV(TreeView TVWF, TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                if (TVWF.SelectedNode == null) { return; }
                string xWFID9 = TVWF.SelectedNode.Name;
                List<DrareRel.STPreProcDef> oLst = mLst.FindAll(p => p.xWFID9 == xWFID9).OrderBy(p => Convert.ToInt64(p.xSeqNo)).ToList();
                for (int i = 0; i < oLst.Count; i++)
                {
                    string xCmdType = oLst[i].xCmdType;
                    string xCmdTypeName = "";
                    if (xCmdType == "101")
                    {
                        xCmdTypeName = "Look Up : " + STParams.GetNameByID(oLst[i].xArg1);
                    }
                    else if (xCmdType == "102")
                    {
                        xCmdTypeName = "Param Eq : " + STParams.GetNameByID(oLst[i].xArg1);
                    }
                    TV.Nodes.Add(oLst[i].xId, "  -> " + xCmdTypeName);
                }
            }
            catch { }
        }
        /// <summary>
        /// Swaps the selected step's sequence number with its neighbour's, rewrites the workflow's
        /// table rows, redraws, and reselects the step by key.
        /// </summary>
        public static void UpOrDown(SqlConnection DBConn, TreeView TVWF, TreeView TVBD, bool MoveUp)
        {
            try
            {
                if (TVWF.SelectedNode == null) { return; }
                string xWFID9 = TVWF.SelectedNode.Name;
                if (TVBD.SelectedNode == null) { return; }
                if (TVBD.Nodes.Count < 2) { return; }
                string xId = TVBD.SelectedNode.Name;

                List<STPreProcDef> oLst = mLst.FindAll(p => p.xWFID9 == xWFID9).OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                // With duplicate numbers a swap could change nothing, so the steps are first
                // renumbered 0,1,2,... in their current order.
                if (oLst.Count() != (oLst.Select(p => p.xSeqNo).Distinct().Count()))
                {
                    for (int i = 0; i < oLst.Count; i++)
                    {
                        oLst[i].xSeqNo = i;
                    }
                }
                // Reversal lets one loop serve both directions. E.g. with a=1, b=2, c=3, moving a
                // down gives c,b,a; a swaps with b, so a gets 2 and b gets 1.
                if (!MoveUp)
                {
                    oLst.Reverse();
                }
                // The step is already at the end it would move towards.
                if (oLst[0].xId == xId) { return; }
                for (int i = 1; i < oLst.Count; i++)
                {
                    if (oLst[i].xId == xId)
                    {
                        int xTemp = oLst[i].xSeqNo;
                        oLst[i].xSeqNo = oLst[i - 1].xSeqNo;
                        oLst[i - 1].xSeqNo = xTemp;
                        break;
                    }
                }
                
                // oLst holds the same edited step objects, so the workflow's entries are replaced
                // by them before UpLoadByWF writes them.
                mLst.RemoveAll(p => p.xWFID9 == xWFID9);
                mLst.AddRange(oLst);
                UpLoadByWF(DBConn, xWFID9);
                PopTV(TVWF, TVBD);
                TVBD.SelectedNode = TVBD.Nodes[xId];
            }
            catch { }
        }
        
  
    }
}
