/*
 * Keeps a static in-memory list of equation definition items and mirrors it to the table
 * dbo.PTM_PrjSTParamEqDef through SQL Server commands. Item ids are digit strings that grow by
 * three characters per level, so a row's parent is its id minus its last three characters: a
 * 9-character id names a parameter, 12 characters an equation under it, and 15 a member of that
 * equation. UI handlers read selections from WinForms tree views, change the list through the
 * memory helpers, write the changed rows back, then rebuild the equation tree with PopTVEqu. Most
 * methods catch every exception and return false, an empty value, or nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;
namespace DaldaDex
{
    public class STParamEqDefs
    {
        /// <summary>
        /// Shared by every method. DownLoad or AddRange fill it, and all lookups filter it by id
        /// prefix and id length.
        /// </summary>
        static private List<STItemDef> mLst = new List<STItemDef>();

        //Database
        public static bool UpLoadDBActual(SqlConnection DBConn, List<STItemDef> xLst)
        {
            // Sends the rows in batches of up to 100 per multi-row INSERT. Each row has four
            // parameters plus the shared @u and @t, so one command carries at most 402 parameters.
            // All batches share one timestamp string taken at the start.
            try
            {
                int iPos = 0; int iLastPos = 0; bool xOk = true;
                string xst = DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    bool xToCommit = false; System.Text.StringBuilder xSBFields = new System.Text.StringBuilder();
                    List<SqlParameter> xParams = new List<SqlParameter>();
                    for (int i = 0; i < 100; i++)
                    {
                        // iPos is the batch number times 100 plus the slot. After the inner loop
                        // it holds the batch's last slot, so the do-while runs again only while
                        // that slot is below Count. Example: 250 items give batches 0–99, 100–199
                        // and 200–249, then stop at iPos 299. Exactly 200 items cause a third pass
                        // that adds nothing and sends nothing.
                        iPos = iLastPos * 100 + i;
                        if (iPos < xLst.Count)
                        {
                            // Appends ",(@s0,@i0,@p0,@y0,@u,@t)" and so on for each row; the
                            // leading comma of the first group is dropped with Substring(1) below.
                            // Null ids, parent ids and styles become empty strings, and the
                            // sequence number is sent as text.
                            xSBFields.Append(",(@s" + i + ",@i" + i + ",@p" + i + ",@y" + i + ",@u,@t)");
                            xParams.Add(new SqlParameter("@s" + i, xLst[iPos].xSeqNo.ToString()));
                            xParams.Add(new SqlParameter("@i" + i, (object)xLst[iPos].xId ?? string.Empty));
                            xParams.Add(new SqlParameter("@p" + i, (object)xLst[iPos].xParId ?? string.Empty));
                            xParams.Add(new SqlParameter("@y" + i, (object)xLst[iPos].Style ?? string.Empty));
                            xToCommit = true;
                        }
                    }
                    iLastPos += 1;
                    // An empty list makes one pass with no command and returns true.
                    if (xToCommit)
                    {
                        // @u and @t are added once per batch and are referenced by every row in
                        // it.
                        xParams.Add(new SqlParameter("@u", (object)GVar.ConnString.UserID ?? string.Empty));
                        xParams.Add(new SqlParameter("@t", xst));
                        string xSql = "INSERT INTO dbo.PTM_PrjSTParamEqDef (xSeqNo,xId,xParId,Style,xUserId,xTimeStamp) VALUES" + xSBFields.ToString().Substring(1);
                        // A failed batch makes the result false; the later batches are still sent.
                        if (!ExeNonQueryParams(DBConn, xSql, xParams)) xOk = false;

                    }

                } while (iPos < xLst.Count);

                return xOk;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Runs one parameterized text command on the caller's connection, which must already be
        /// open. Any exception gives false instead of propagating.
        /// </summary>
        static private bool ExeNonQueryParams(SqlConnection DBConn, string xSql, List<SqlParameter> xParams)
        {
            try
            {
                using (SqlCommand xCmd = new SqlCommand(xSql, DBConn))
                {
                    xCmd.CommandType = CommandType.Text;
                    xCmd.Parameters.AddRange(xParams.ToArray());
                    xCmd.ExecuteNonQuery();
                }
                return true;
            }
            catch { return false; }
        }

        public static bool UpLoad(SqlConnection DBConn)
        {
            try
            {
                // Replaces the whole table with the memory list. The delete and the inserts are
                // separate commands, so a false result can come after the table has already been
                // emptied.
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjSTParamEqDef", false)) return false;
                return UpLoadDBActual(DBConn, mLst);
            }
            catch { return false; }
        }

        public static bool UpLoadSingle(SqlConnection DBConn, string xID)
        {
            try
            {
                // Deletes only the row whose id matches exactly; descendant rows stay in the
                // table.
                if (!ExeNonQueryParams(DBConn, "DELETE FROM dbo.PTM_PrjSTParamEqDef WHERE xId = @xId ", new List<SqlParameter>() { new SqlParameter("@xId", (object)xID ?? string.Empty) })) return false;
                int xPos = mLst.FindIndex(p => p.xId == xID);
                // If the id is not in memory, the delete above has already run and the result is
                // false.
                if (xPos == -1) return false;
                return UpLoadDBActual(DBConn, new List<STItemDef>() { mLst[xPos] });
            }
            catch { return false; }
        }

        public static List<STItemDef> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                // Fills a new local list that shares the static field's name; the static list is
                // left untouched. If any row fails to convert, the method returns an empty list
                // and drops the rows already read. The reader is neither closed nor disposed here.
                List<STItemDef> mLst = new List<STItemDef>();
                while (oReader.Read())
                {
                    STItemDef xTemp = new STItemDef();

                    xTemp.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString().Trim());
                    xTemp.xId = oReader["xId"].ToString().Trim();
                    xTemp.xParId = oReader["xParId"].ToString().Trim();
                    xTemp.Style = oReader["Style"].ToString().Trim();

                    mLst.Add(xTemp);
                }
                return mLst;
            }
            catch
            {
                return new List<STItemDef>();
            }
        }

        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                // The list is cleared before reading. If a row fails to convert, the list keeps
                // only the rows read before it and the error is swallowed.
                mLst.Clear();
                SqlCommand xCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjSTParamEqDef", DBConn);
                xCmd.CommandType = CommandType.Text;
                using (var oReader = xCmd.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        STItemDef xTemp = new STItemDef();

                        xTemp.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString().Trim());
                        xTemp.xId = oReader["xId"].ToString().Trim();
                        xTemp.xParId = oReader["xParId"].ToString().Trim();
                        xTemp.Style = oReader["Style"].ToString().Trim();



                        mLst.Add(xTemp);
                    }
                }
            }
            catch
            {
            }
        }
        //MEMORY

        static private long GetNewId(string xParentId)
        {
            try
            {
                // Gives the next id among the direct children of xParentId, which are ids three
                // characters longer that start with the parent id. With no children, the first
                // child is the parent plus "101"; otherwise it is the highest child id plus one.
                // Children share one length, so the string sort matches numeric order for digit
                // ids. Example: children "123456789101" and "123456789102" give 123456789103. Any
                // failure returns 0.
                List<STItemDef> xFilteredLst = mLst.FindAll(p => p.xId.Length == (xParentId.Length + 3) && p.xId.Substring(0, xParentId.Length) == xParentId);
                if (xFilteredLst.Count == 0) return Convert.ToInt64(xParentId + "101");
                else
                {
                    xFilteredLst = xFilteredLst.OrderByDescending(p => p.xId).ToList();
                    return Convert.ToInt64(xFilteredLst[0].xId) + 1;
                }
            }
            catch { return 0; }
        }

        static private int GetNewSeqNo(string xParentId)
        {
            try
            {
                if (mLst.Count == 0) return 1;
                // Takes the highest sequence number among all descendants of xParentId, not only
                // its direct children, and adds one. An empty list gives 1. A parent with no
                // descendants makes the index on the empty result throw, and the catch returns
                // 100001.
                List<STItemDef> xFilteredLst = mLst.FindAll(p => p.xId.Length > xParentId.Length && p.xId.Substring(0, xParentId.Length) == xParentId).OrderByDescending(p => p.xSeqNo).ToList();
                return xFilteredLst[0].xSeqNo + 1;
            }
            catch (Exception) { return 100001; }
        }
        public static List<STItemDef> GetList()
        {
            // Returns a new list, so callers that add or remove entries do not change mLst.
            try { return mLst.ToList(); }
            catch { return new List<STItemDef>(); }
        }

        public static List<String> GetDistRetParamId(string xWFID3)
        {
            // Returns the distinct 9-character parameter ids under the 3-character type xWFID3
            // that have at least one 15-character equation member. Any id shorter than three
            // characters throws inside the filter, and the whole result becomes empty.
            try { return mLst.FindAll(p => p.xId.Substring(0, 3) == xWFID3 && p.xId.Length == 15).Select(p => p.xId.Substring(0, 9)).Distinct().ToList(); }
            catch { return new List<string>(); }
        }

        public static List<STItemDef> GetList12(string xId9)
        {
            // GetList12, GetList15 and GetList18 each return the direct children one level below
            // the given id, ordered by sequence number.
            try { return mLst.FindAll(p => p.xId.Length == 12 && p.xId.Substring(0, 9) == xId9).OrderBy(p => Convert.ToDouble(p.xSeqNo)).ToList(); }
            catch { return new List<STItemDef>(); }
        }

        public static List<STItemDef> GetList15(string xId12)
        {
            try { return mLst.FindAll(p => p.xId.Length == 15 && p.xId.Substring(0, 12) == xId12).OrderBy(p => Convert.ToDouble(p.xSeqNo)).ToList(); }
            catch { return new List<STItemDef>(); }
        }


        public static List<STItemDef> GetList18(string xId15)
        {
            try { return mLst.FindAll(p => p.xId.Length == 18 && p.xId.Substring(0, 15) == xId15).OrderBy(p => Convert.ToDouble(p.xSeqNo)).ToList(); }
            catch { return new List<STItemDef>(); }
        }

        public static void xDeleteParamEq(string xSTType)
        {
            // Removes every item under the 3-character type from memory only; the table is not
            // touched.
            try { mLst.RemoveAll(p => p.xId.Substring(0, 3) == xSTType); }
            catch { }
        }

        public static string xAdd(STItemDef xTemp)
        {
            try
            {
                // On entry xTemp.xId holds the parent id. The sequence number must be computed
                // from it before the next line overwrites xId with the new child id.
                xTemp.xSeqNo = GetNewSeqNo(xTemp.xId);
                xTemp.xId = GetNewId(xTemp.xId).ToString();
                mLst.Add(new STItemDef(xTemp));
                return xTemp.xId;
            }
            catch { return string.Empty; }

        }


        public static string xAddParamEq(SqlConnection DBConn, STItemDef xTemp)
        {
            try
            {
                // Unlike xAdd, the item keeps the id it arrives with. The upload result is
                // ignored, so the id is returned even if the table write fails.
                mLst.Add(new STItemDef(xTemp));
                UpLoadSingle(DBConn, xTemp.xId);
                return xTemp.xId;
            }
            catch { return string.Empty; }

        }




        public static void xDelete(string xId)
        {
            // Removes the item and every descendant, since all descendant ids begin with its id.
            // This changes memory only.
            try { mLst.RemoveAll(p => p.xId.Length >= xId.Length && p.xId.Substring(0, xId.Length) == xId); }
            catch { }
        }

        public static void xAdd(SqlConnection DBConn, TextBox TxtParamOrNumber, TreeView TVParam, TreeView tvEquation, TreeView TVStyle)
        {
            try
            {
                // Needs an equation or member selected in tvEquation, a parameter below the root
                // of TVParam, and a style. A missing style returns without a message.
                if(tvEquation.SelectedNode==null) { MessageBox.Show("Please Select the equation"); return;}
                if(TVParam.SelectedNode == null || TVParam.SelectedNode.Level == 0) { MessageBox.Show("Please Select the Param"); return; }   

                String EqParamIdOrNum = TxtParamOrNumber.Text;
                if (TVStyle.SelectedNode == null) return;
                string EqPar = tvEquation.SelectedNode.Name;

                // CreateItemDefNum returns an item whose id is the selected equation's
                // 12-character id, so xAdd creates a 15-character member under it.
                STItemDef xTemp = CreateItemDefNum(EqPar, EqParamIdOrNum, TVStyle, tvEquation);
                if (xTemp == null) return;
                string xId = xAdd(xTemp);
                UpLoadSingle(DBConn, xId);
                // The tree is rebuilt for the 9-character parameter, and the equation that
                // received the member is selected again.
                PopTVEqu(tvEquation, EqPar.Substring(0, 9));
                tvEquation.SelectedNode = tvEquation.Nodes[xId.Substring(0, 12)];
            }
            catch { }
        }

        public static void xAddGroup(SqlConnection DBConn, TextBox tboPreProDefSubIName, TreeView TVParam, TreeView tvEquation)
        {
            try
            {
                if (string.IsNullOrEmpty(tboPreProDefSubIName.Text)) { MessageBox.Show("Please Enter Subitem name."); return; }
                if (TVParam.SelectedNode == null) { MessageBox.Show("Select  Parameter."); return; }
                if (TVParam.SelectedNode.Level == 0) { MessageBox.Show("Select Parameter."); return; }

                // The typed name becomes the display text and the selected parameter's id becomes
                // the parent, so xAdd gives the item a new 12-character equation id.
                STItemDef xSubEqItem = new STItemDef(); xSubEqItem.xParId = tboPreProDefSubIName.Text.Trim();
                string xParameterId = TVParam.SelectedNode.Name; xSubEqItem.xId = xParameterId;
                string xSubItemId = xAdd(xSubEqItem);
                UpLoadSingle(DBConn, xSubItemId);

                PopTVEqu(tvEquation, xSubItemId.Substring(0, 9));

                tvEquation.SelectedNode = tvEquation.Nodes[xSubItemId];
                // Advances the suggested name for the next group. The parameter tree is then
                // recoloured so this parameter shows as having equations.
                tboPreProDefSubIName.Text = xNextSubEQ(tboPreProDefSubIName.Text);

                HighLiteTVNode(TVParam);
            }
            catch { }
        }

        public static void xRemove(SqlConnection DBConn, TreeView tvItemDef, TreeView tvEquation)
        {
            try
            {
                string xDeleteItemID = string.Empty;
                string xEquId = string.Empty;

                if (tvEquation.SelectedNode == null) { MessageBox.Show("Please Selct the equation or parameter"); return; }
                if (tvItemDef.SelectedNode == null) { MessageBox.Show("Please Selct the item"); return; }




                xDeleteItemID = tvItemDef.SelectedNode.Name;
                xEquId = tvEquation.SelectedNode.Name;
                if (MessageBox.Show("Do You Want To Delete The Equation Member ?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;


                // The LIKE pattern deletes the selected node and every row below it in the table.
                // Memory is changed only if that delete succeeds.
                if (!ExeNonQueryParams(DBConn, "DELETE FROM dbo.PTM_PrjSTParamEqDef WHERE xId LIKE @xId + '%' ", new List<SqlParameter>() { new SqlParameter("@xId", (object)xEquId ?? string.Empty) })) return;
                // The selected equation node and all its members are removed from memory. The
                // same rows are deleted in the table.
                xDelete(xEquId);
                // The tree is rebuilt from the id selected in tvItemDef, and the equation
                // containing the removed node is reselected. When the removed node was the
                // equation itself, the lookup finds no node.
                PopTVEqu(tvEquation, xDeleteItemID);
                tvEquation.SelectedNode = tvEquation.Nodes[xEquId.Substring(0, 12)];

                HighLiteTVNode(tvItemDef);
            }
            catch { }
        }
        public static void AddRange(List<STItemDef> xLst, SqlConnection DBConn)
        {
            try
            {

                // Replaces memory with the given items. With a connection the table is replaced
                // too; with null only memory changes.
                mLst.Clear(); mLst.AddRange(xLst);
                if (DBConn == null) return;
                UpLoad(DBConn);
            }
            catch { }
        }
        //Helper Functions
        public static void PopTVEqu(TreeView tvEqu, string xId)
        {
            try
            {
                // Top-level nodes are the 12-character equations under the 9-character id, keyed
                // by id and labelled with their xParId text. Their children are the 15-character
                // members. The keys let callers find nodes with Nodes[id].
                tvEqu.Nodes.Clear();
                if (string.IsNullOrEmpty(xId)) return;
                List<STItemDef> xLst9 = mLst.FindAll(p => p.xId.Length == 12 && p.xId.Substring(0, 9) == xId).OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                for (int i = 0; i < xLst9.Count; i++)
                {
                    tvEqu.Nodes.Add(xLst9[i].xId, xLst9[i].xParId);
                    List<STItemDef> xLst15 = mLst.FindAll(p => p.xId.Length == 15 && p.xId.Substring(0, 12) == xLst9[i].xId).OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                    for (int j = 0; j < xLst15.Count; j++)
                    {
                        // A Number member shows its value alone, and a Complex member shows its
                        // text after "[Complex] ". Any other style holds a parameter id, which is
                        // shown by name after its style in brackets.
                        if (xLst15[j].Style == "Number")
                        {
                            // tvEqu.Nodes[i] is the node just added for xLst9[i], because the tree
                            // was cleared first.
                            tvEqu.Nodes[i].Nodes.Add(xLst15[j].xId, xLst15[j].xParId );
                        }
                        else       
                        if (xLst15[j].Style == "Complex")
                        {
                            tvEqu.Nodes[i].Nodes.Add(xLst15[j].xId,"["+ xLst15[j].Style + "] " + xLst15[j].xParId);
                        }
                        else
                        {
                            tvEqu.Nodes[i].Nodes.Add(xLst15[j].xId, "[" + xLst15[j].Style + "] " + STParams.GetNameByID(xLst15[j].xParId));
                        }
                    }

                }
                tvEqu.ExpandAll();
            }
            catch (Exception) { }
        }

        public static void UpOrDown(string xId, bool MoveUp)
        {
            try
            {
                List<STItemDef> xFilteredLst = new List<STItemDef>();
                // Siblings are items of the same length with the same parent, which is the id
                // minus its last three characters. Fewer than two siblings means there is nothing
                // to move.
                xFilteredLst = mLst.FindAll(p => p.xId.Length == xId.Length && p.xId.Substring(0, xId.Length - 3) == xId.Substring(0, xId.Length - 3));
                if (xFilteredLst.Count < 2) return;
                xFilteredLst = xFilteredLst.OrderBy(p => Convert.ToDouble(p.xSeqNo)).ToList();
                // When two siblings share a sequence number, a swap would change nothing. The
                // sorted siblings are therefore first renumbered 0, 1, 2 and so on.
                if (xFilteredLst.Count() != xFilteredLst.Select(p => p.xSeqNo).Distinct().Count())
                {
                    for (int i = 0; i < xFilteredLst.Count; i++) xFilteredLst[i].xSeqNo = i;
                }
                // For a move down the order is reversed, so in both directions the item swaps with
                // the element before it. An item already first in that order stays where it is.
                if (!MoveUp) xFilteredLst.Reverse();
                if (xFilteredLst[0].xId == xId) return;
                // Example: siblings A, B and C have sequence numbers 5, 7 and 9. Moving C up swaps
                // it with B, giving A 5, C 7, B 9. Moving A down reverses the order to C, B, A and
                // swaps A with B, giving B 5, A 7, C 9.
                for (int i = 0; i < xFilteredLst.Count; i++)
                {
                    if (xFilteredLst[i].xId == xId)
                    {
                        int xTemp = xFilteredLst[i].xSeqNo;
                        xFilteredLst[i].xSeqNo = xFilteredLst[i - 1].xSeqNo;
                        xFilteredLst[i - 1].xSeqNo = xTemp;
                    }
                }
                xFilteredLst = xFilteredLst.OrderBy(p => Convert.ToDouble(p.xSeqNo)).ToList();
                // After the swap, the siblings are renumbered from 0 and put back at the end of
                // mLst. Their place in the list changes, but the trees and GetList12/15/18 sort by
                // sequence number.
                for (int i = 0; i < xFilteredLst.Count; i++) xFilteredLst[i].xSeqNo = i;
                mLst.RemoveAll(p => p.xId.Length == xId.Length && p.xId.Substring(0, xId.Length - 3) == xId.Substring(0, xId.Length - 3));
                mLst.AddRange(xFilteredLst);
            }
            catch { }
        }

        public static void HighLiteTVNode(TreeView TVParam)
        {
            try
            {
                // Second-level nodes of the parameter tree are named by 9-character parameter ids.
                // Each turns blue when it has at least one 12-character equation in memory and
                // black otherwise. Root nodes are not recoloured.
                for (int i = 0; i < TVParam.Nodes.Count; i++)
                {
                    for (int j = 0; j < TVParam.Nodes[i].Nodes.Count; j++)
                    {
                        if (mLst.FindAll(p => p.xId.Length == 12 && p.xId.Substring(0, 9) == TVParam.Nodes[i].Nodes[j].Name).Count > 0)
                        {
                            TVParam.Nodes[i].Nodes[j].ForeColor = System.Drawing.Color.Blue;
                        }
                        else
                        {
                            TVParam.Nodes[i].Nodes[j].ForeColor = System.Drawing.Color.Black;
                        }

                    }
                }
            }
            catch (Exception) { }
        }

        static private string xNextSubEQ(string CurrEQ)
        {
            try
            {
                int xNum = 0;
                // Strips every capital Q and, if the rest is an integer, returns Q plus the next
                // number: "Q7" gives "Q8" and "12" gives "Q13". Text that is not numeric after
                // stripping is returned unchanged.
                string xNumPart = CurrEQ.Replace("Q", "");
                if (int.TryParse(xNumPart, out xNum))
                {
                    xNum += 1;
                    CurrEQ = "Q" + xNum;
                }

                return CurrEQ;
            }
            catch { return string.Empty; }
        }

        static private STItemDef CreateItemDefNum(string xId, string EqParamIdOrNum, TreeView TVStyle, TreeView tvEquation)
        {
            try
            {
                Double xNum9999 = 0;
                if (string.IsNullOrEmpty(xId)) return null;
                if (string.IsNullOrEmpty(EqParamIdOrNum)) return null;
                if (TVStyle.SelectedNode == null) return null;
                string xSty = TVStyle.SelectedNode.Name;
                // A Number style needs text that parses as a double, and Complex takes the text as
                // it is. Any other style treats the text as a parameter name and looks up its id
                // within the 3-character type of xId, rejecting an empty id.
                if (xSty == "Number")
                {
                    if (!Double.TryParse(EqParamIdOrNum, out xNum9999)) { MessageBox.Show("InValid Number"); return null; }
                }
                else
                {
                    if(xSty=="Complex")
                    {
                    }
                    else
                    {
                        EqParamIdOrNum = STParams.GetIDByName(xId.Substring(0, 3), EqParamIdOrNum);
                        if (EqParamIdOrNum == "") { MessageBox.Show("InValid Param"); return null; }
                    }
                }
                STItemDef oTemp = new STItemDef();
                string xPNam = String.Empty;
                // The new member's parent is the selected equation, or the equation above the
                // selected member.
                if (tvEquation.SelectedNode.Level == 0)
                {
                    xPNam = tvEquation.SelectedNode.Name;
                }
                else
                {
                    xPNam = tvEquation.SelectedNode.Parent.Name;
                }
                oTemp.xId = xPNam;
                oTemp.xParId = EqParamIdOrNum;
                oTemp.Style = xSty;
                return oTemp;
            }
            catch { return null; }
        }

        public static void xMove(SqlConnection DBConn, TreeView TVSTType, TreeView tvItemDef, TreeView tvEquation, bool up)
        {
            try
            {
                if (tvEquation.SelectedNode == null) return;
                if (tvItemDef.SelectedNode == null) return;
                if (tvEquation.SelectedNode == null) return;
                string xItemOrParamOrEqnId = "";
                xItemOrParamOrEqnId = tvItemDef.SelectedNode.Name;

                // The id moved is the one selected in tvEquation, which is either a 12-character
                // equation or a 15-character member.
                xItemOrParamOrEqnId = tvEquation.SelectedNode.Name;

                UpOrDown(xItemOrParamOrEqnId, up);
                // UpOrDown renumbers sibling rows in memory, so the whole table is rewritten
                // rather than one row.
                UpLoad(DBConn);
                PopTVEqu(tvEquation, xItemOrParamOrEqnId.Substring(0, 9));
                // The moved node is selected again: an equation at the top level, or a member
                // under its 12-character equation.
                if (xItemOrParamOrEqnId.Length == 12)
                    tvEquation.SelectedNode = tvEquation.Nodes[xItemOrParamOrEqnId];
                else
                if ((xItemOrParamOrEqnId.Length == 15))
                {
                    tvEquation.SelectedNode = tvEquation.Nodes[xItemOrParamOrEqnId.Substring(0, 12)].Nodes[xItemOrParamOrEqnId];
                }
            }
            catch { }
        }
    }
}
