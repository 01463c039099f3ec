/*
 * Keeps a static in-memory list of item definition rows, copies it to and from the
 * PTM_PrjSTItemDef table, and drives the WinForms trees used to edit it. Rows form a tree through
 * their string ids: each level adds three characters, so a 12-character group id holds
 * 15-character equations and those hold 18-character members, and prefix tests find children and
 * descendants. DownLoad or AddRange fills the list. The edit handlers change the list through
 * xAddGrp, xDelete or UpOrDown, write it back with UpLoadSingle, a prefix DELETE or a full UpLoad,
 * and then rebuild the equation tree with PopTVEqu. Most methods share mLst, and exceptions are
 * caught and turned into false, null, an empty result or no action.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{

    public class STItemDefs
    {
        /// <summary>
        /// Shared working copy of every row. Edits change it first, and the database is then
        /// brought in line with it, so it must be loaded before any edit handler runs.
        /// </summary>
        private static List<DrareRel.STItemDef> mLst = new List<DrareRel.STItemDef>();

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' SQL literal. A null comes back
        /// as null, and string concatenation then writes it as an empty literal.
        /// </summary>
        private static string SqlText(string xValue)
        {
            return xValue == null ? null : xValue.Replace("'", "''");
        }

        /// <summary>
        /// Inserts the given rows as multi-row INSERT statements of at most 100 rows each. It
        /// returns false only if an exception is thrown.
        /// </summary>
        public static bool UpLoadDBActual(Microsoft.Data.SqlClient.SqlConnection DBConn, List<DrareRel.STItemDef> xLst)
        {
            try
            {
                int i = 0;
                int grp = 0;
                // One timestamp for the whole call, so every row written together shares the same
                // xTimeStamp.
                string xTS = DateTime.Now.ToString("yyyyMMddHHmmss");
                // After each pass i holds the last index tried in that group, grp*100+99, so the
                // loop stops once a group reaches the end. With 250 rows, passes cover 0-99,
                // 100-199 and 200-249, and then i is 299. With 0 rows, one empty pass runs and
                // nothing is executed.
                do
                {
                    bool xSomeDataFound = false;
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    for (var j = 0; j < 100; j++)
                    {
                        i = grp * 100 + j;
                        if (i < xLst.Count)
                        {
                            DrareRel.STItemDef xTemp = xLst[i];
                            // Each row is prefixed with a comma so rows can be appended in any
                            // number. The current connection user is stamped on every row.
                            sb.Append(",('" + xTemp.xSeqNo.ToString() + "','" + SqlText(xTemp.xId) + "','" + SqlText(xTemp.xParId) + "','" + SqlText(xTemp.Style) + "','" + SqlText(xTemp.xWFID9) + "','" + SqlText(CQBClasses.GVar.ConnString.UserID) + "','" + xTS + "')");
                            xSomeDataFound = true;
                        }
                    }
                    grp += 1;
                    if (xSomeDataFound == true)
                    {
                        // Substring(1) drops the comma in front of the first row.
                        string Stmt = "INSERT INTO dbo." + "PTM_PrjSTItemDef" + " (xSeqNo,xId,xParId,Style,xWFID9,xUserId,xTimeStamp) VALUES" + sb.ToString().Substring(1);
                        CQSQL.ExeNonQuery(DBConn, Stmt);
                    }
                } while (i < xLst.Count);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Uploads the whole list, optionally emptying the table first. Without the delete, rows
        /// already present are inserted again.
        /// </summary>
        public static bool UpLoad(Microsoft.Data.SqlClient.SqlConnection DBConn, bool xDelTableData)
        {
            try
            {
                if ((xDelTableData == true))
                {
                    if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo." + "PTM_PrjSTItemDef") == false)
                    {
                        return false;
                    }
                }
                return UpLoadDBActual(DBConn, mLst);
            }
            catch
            {
                return false;
            }
        }

        public static bool UpLoadSingle(Microsoft.Data.SqlClient.SqlConnection DBConn, string xID)
        {
            try
            {
                // The database rows for this id are deleted before the in-memory lookup, so an id
                // missing from mLst still loses its rows and returns false.
                if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo." + "PTM_PrjSTItemDef" + " WHERE xID = '" + SqlText(xID) + "' ") == false)
                {
                    return false;
                }
                int xIndex = mLst.FindIndex(p => (p.xId == xID));
                if (xIndex == -1)
                {
                    return false;
                }
                DrareRel.STItemDef xLev3 = mLst[xIndex];
                return UpLoadDBActual(DBConn, new List<DrareRel.STItemDef>() { xLev3 });
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads every remaining row of the caller's reader into a new list without touching mLst.
        /// Any conversion error discards the rows read so far and returns an empty list.
        /// </summary>
        public static List<DrareRel.STItemDef> ActualDBDownLoad(Microsoft.Data.SqlClient.SqlDataReader oReader)
        {
            try
            {
                List<DrareRel.STItemDef> xLst = new List<DrareRel.STItemDef>();
                while (oReader.Read())
                {
                    DrareRel.STItemDef xTemp = new DrareRel.STItemDef();
                    {
                        xTemp.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString().Trim());
                        xTemp.xId = oReader["xId"].ToString().Trim();
                        xTemp.xParId = oReader["xParId"].ToString().Trim();
                        xTemp.Style = oReader["Style"].ToString().Trim();
                        xTemp.xWFID9 = oReader["xWFID9"].ToString().Trim();
                    }
                    xLst.Add(xTemp);
                }
                return xLst;
            }
            catch
            {
                return new List<DrareRel.STItemDef>();
            }
        }

        public static void DownLoad(Microsoft.Data.SqlClient.SqlConnection DBConn)
        {
            try
            {
                // The list is cleared before reading. If reading fails part way, mLst keeps only
                // the rows read up to that point.
                mLst.Clear();
                Microsoft.Data.SqlClient.SqlCommand command = new Microsoft.Data.SqlClient.SqlCommand("SELECT * FROM dbo." + "PTM_PrjSTItemDef", DBConn) { CommandType = CommandType.Text };
                using (Microsoft.Data.SqlClient.SqlDataReader oReader = command.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        DrareRel.STItemDef xTemp = new DrareRel.STItemDef();
                        {
                            xTemp.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString().Trim());
                            xTemp.xId = oReader["xId"].ToString().Trim();
                            xTemp.xParId = oReader["xParId"].ToString().Trim();
                            xTemp.Style = oReader["Style"].ToString().Trim();
                            xTemp.xWFID9 = oReader["xWFID9"].ToString().Trim();
                        }
                        mLst.Add(xTemp);
                    }
                }
            }
            catch
            {
                return;
            }
        }

        //======================================================================
        #region "Support"

        private static long GetNewId(string xParentId)
        {
            // The children of a parent are rows whose id is exactly three characters longer and
            // starts with the parent id. The first child ends in 101, and each later one is the
            // numerically largest child plus one. Because sibling ids have equal length, ordering
            // them as strings matches numeric order. Returns 0 when the ids are not numeric.
            try
            {
                var xLst = mLst.FindAll(p => (p.xId.Length == xParentId.Length + 3 && p.xId.Substring(0, xParentId.Length) == xParentId));
                if (xLst.Count == 0)
                {
                    return Convert.ToInt64(xParentId + "101");
                }
                //sort 
                xLst = xLst.OrderByDescending(p => (p.xId)).ToList();
                // For example, children ending 101 and 102 give an id ending 103.
                return (Convert.ToInt64(xLst[0].xId) + 1);
            }
            catch
            {
                return 0L;
            }
        }

        /// <summary>
        /// Gives the next sequence number as one more than the highest xSeqNo among all descendants
        /// of the parent at any depth. 100001 is both the starting value and the fallback.
        /// </summary>
        private static int GetNewSeqNo(string xParentId)
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return 100001;
                }
                var xLst = mLst.FindAll(p => (p.xId.Length > xParentId.Length && p.xId.Substring(0, xParentId.Length) == xParentId));
                List<DrareRel.STItemDef> sortedList = xLst.OrderByDescending(p => p.xSeqNo).ToList();
                // With no descendants the list is empty, the index throws, and the catch returns
                // 100001.
                return sortedList[0].xSeqNo + 1;
            }
            catch (Exception)
            {
                return 100001;
            }
        }

        #endregion

        //======================================================================
        #region "Data"

        public static List<DrareRel.STItemDef> GetListAll()
        {
            // Returns a new list, so callers can add or remove entries without changing mLst.
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<DrareRel.STItemDef>();
            }

        }

        /// <summary>
        /// Filters only on xWFID9, so rows of every depth are returned.
        /// </summary>
        public static List<DrareRel.STItemDef> GetListByWFID3(string xWFID9)
        {
            try
            {
                return mLst.FindAll(p => p.xWFID9 == xWFID9);
            }
            catch
            {
                return new List<DrareRel.STItemDef>();
            }
        }

        public static List<DrareRel.STItemDef> GetList15(string xWFID9, string xId12)
        {
            try
            {
                // Rows whose id is 15 characters and starts with the given 12-character id, within
                // one xWFID9.
                return mLst.FindAll(p => p.xWFID9 == xWFID9 && p.xId.Length == 15 && p.xId.Substring(0, 12) == xId12);
            }
            catch
            {
                return new List<DrareRel.STItemDef>();
            }
        }

        public static List<DrareRel.STItemDef> GetList18(string xWFID9, string xId15)
        {
            try
            {
                // Same filter as GetList15, one level deeper: 18-character ids under a
                // 15-character prefix.
                return mLst.FindAll(p => p.xWFID9 == xWFID9 && p.xId.Length == 18 && p.xId.Substring(0, 15) == xId15);
            }
            catch
            {
                return new List<DrareRel.STItemDef>();
            }
        }

        public static string xAddGrp(DrareRel.STItemDef xTemp)
        {
            try
            {
                // The sequence number must be computed before xId is overwritten, because both
                // calls read xTemp.xId as the parent id. The caller's object also ends up holding
                // the new id.
                xTemp.xSeqNo = GetNewSeqNo(xTemp.xId);
                xTemp.xId = GetNewId(xTemp.xId).ToString();
                mLst.Add(new DrareRel.STItemDef(xTemp));
                return xTemp.xId;
            }
            catch
            {
                return string.Empty;
            }
        }

        public static void xDelete(string xId)
        {
            try
            {
                // Removes the row and every descendant, because any id that starts with the given
                // id matches.
                mLst.RemoveAll(p => (p.xId.Length >= xId.Length && p.xId.Substring(0, xId.Length) == xId));
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Builds, but does not store, a member row for the selected equation. Style comes from the
        /// selected TVStyle node. A "Number" value must parse as a double, a "Complex" value is
        /// kept as typed, and any other style treats the text as a parameter name and converts it
        /// to its id. Returns null when input is missing or invalid.
        /// </summary>
        private static DrareRel.STItemDef SaveSTItemDefNum(string xWFID9, string xId, string EqParamIdOrNum, TreeView TVStyle, TreeView tvEquation)
        {
            try
            {
                double num = 0.0;
                if (string.IsNullOrEmpty(xId))
                    return null;
                if (string.IsNullOrEmpty(EqParamIdOrNum))
                    return null;
                if (TVStyle.SelectedNode == null)
                    return null;
                if (TVStyle.SelectedNode == null)
                    TVStyle.SelectedNode = TVStyle.Nodes[0];
                string name = TVStyle.SelectedNode.Name;
                if (name == "Number")
                {
                    if (double.TryParse(EqParamIdOrNum, out num) == false)
                    {
                        MessageBox.Show("InValid Number");
                        return null;
                    }
                }
                else if (name != "Complex")
                {
                    // The first three characters of the equation id scope the parameter lookup.
                    EqParamIdOrNum = STParams.GetIDByName(xId.Substring(0, 3), EqParamIdOrNum);
                    if (EqParamIdOrNum == "")
                    {
                        MessageBox.Show("InValid Param");
                        return null;
                    }
                }
                DrareRel.STItemDef xTemp = new DrareRel.STItemDef();
                string xParId = string.Empty;
                string xId1;
                // The new row's xId is the 15-character equation id, whether the equation itself
                // or one of its members is selected. xAddGrp later turns it into a new
                // 18-character member id.
                if (tvEquation.SelectedNode.Level == 0)
                {
                    xParId = tvEquation.SelectedNode.Text;
                    xId1 = tvEquation.SelectedNode.Name;
                }
                else
                {
                    xParId = tvEquation.SelectedNode.Parent.Text;
                    xId1 = tvEquation.SelectedNode.Parent.Name;
                }
                xTemp.xId = xId1;
                xTemp.xParId = EqParamIdOrNum;
                xTemp.Style = name;
                xTemp.xWFID9 = xWFID9;
                return xTemp;
            }
            catch
            {
                return null;
            }
        }

        #endregion

        //======================================================================
        #region "Events"

        public static void xAdd(Microsoft.Data.SqlClient.SqlConnection DBConn, TextBox TxtSTItemDefParam, TreeView TVWF, TreeView TVItem, TreeView tvEquation, TreeView TVStyle)
        {
            // Adds a member to the selected equation, saves that one row, and then rebuilds and
            // reselects the equation tree and recolours the item tree.
            try
            {
                if (TVItem.SelectedNode == null)
                {
                    MessageBox.Show("Please Select the Item");
                    return;
                }
                string xItem = string.Empty;
                if (tvEquation.SelectedNode == null)
                {
                    MessageBox.Show("Please Select the equation");
                    return;
                }
                if (TVWF.SelectedNode == null)
                {
                    return;
                }
                string EqParamIdOrNum = TxtSTItemDefParam.Text;
                string xId = tvEquation.SelectedNode.Name;
                string xWFID9 = TVWF.SelectedNode.Name;
                DrareRel.STItemDef xLev3 = SaveSTItemDefNum(xWFID9, xId, EqParamIdOrNum, TVStyle, tvEquation);
                if (xLev3 == null)
                {
                    return;
                }
                // Returns the new 18-character id, or an empty string on failure, which makes the
                // later Substring calls throw into the catch.
                string _with6 = xAddGrp(xLev3);
                UpLoadSingle(DBConn, _with6);
                // The tree is rebuilt from a prefix of the selected node name, chosen by whether
                // that name ends in "000".
                if (xId.EndsWith("000"))
                {
                    PopTVEqu(xWFID9, tvEquation, xId.Substring(0, 6));
                    // Equation nodes are keyed by id, so the first 12 or 15 characters of the new
                    // member id pick the node to select.
                    tvEquation.SelectedNode = tvEquation.Nodes[_with6.Substring(0, 12)];
                }
                else
                {
                    PopTVEqu(xWFID9, tvEquation, xId.Substring(0, 9));
                    tvEquation.SelectedNode = tvEquation.Nodes[_with6.Substring(0, 15)];
                }
                HighLiteTreeNodes(TVItem, xWFID9);
                return;
            }
            catch
            {
                return;
            }
        }

        public static void xAddSubEQ(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeView TVWF, TextBox txtName, TreeView TVItem, TreeView tvEquation)
        {
            // Adds a new equation under the selected item, using the text box as its display text,
            // saves it and selects it. The box is then advanced to the next "Q" name.
            try
            {
                if (TVWF.SelectedNode == null)
                {
                    return;
                }
                if (string.IsNullOrEmpty(txtName.Text))
                {
                    MessageBox.Show("Please Enter Subitem name.");
                    return;
                }
                if (TVItem.SelectedNode == null)
                {
                    MessageBox.Show("Please Enter Subitem name.");
                    return;
                }
                string xWFID9 = TVWF.SelectedNode.Name;
                DrareRel.STItemDef xTemp = new DrareRel.STItemDef();
                {
                    xTemp.xWFID9 = xWFID9;
                    xTemp.xParId = txtName.Text.Trim();
                }
                string xId = TVItem.SelectedNode.Name;
                // A 9-character item id becomes its 12-character group id, so xAddGrp creates a
                // 15-character equation beneath it.
                if (xId.Length == 9)
                {
                    xId = xId + "000";
                }
                xTemp.xId = xId;
                xId = xAddGrp(xTemp);
                UpLoadSingle(DBConn, xId);
                PopTVEqu(xWFID9, tvEquation, xId.Substring(0, 12));
                tvEquation.SelectedNode = tvEquation.Nodes[xId];
                // Prepares the next name so several equations can be added in a row.
                txtName.Text = xNextSubEQ(txtName.Text);
                return;
            }
            catch
            {
                return;
            }
        }

        public static void xRemove(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeView TVWF, TreeView tvSTItemDef, TreeView tvEquation)
        {
            try
            {
                // Removes the selected equation or member and its descendants after a Yes/No
                // confirmation.
                string xidLess4 = string.Empty, xidLess7 = string.Empty;
                if (tvEquation.SelectedNode == null)
                {
                    MessageBox.Show("Please Selct the equation or parameter");
                    return;
                }
                if (tvSTItemDef.SelectedNode == null)
                {
                    MessageBox.Show("Please Selct the item");
                    return;
                }
                if (TVWF.SelectedNode == null)
                {
                    MessageBox.Show("Please Selct the WF");
                    return;
                }
                string xWFID9 = TVWF.SelectedNode.Name;
                xidLess4 = tvSTItemDef.SelectedNode.Name;
                xidLess7 = tvEquation.SelectedNode.Name;
                if (MessageBox.Show("Do You Want To Delete The Equation Member ?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }
                // The database rows, including descendants, are removed first; if that fails the
                // in-memory list stays as it is.
                if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo." + "PTM_PrjSTItemDef" + " WHERE LEFT(xID, " + xidLess7.Length.ToString() + ") = '" + SqlText(xidLess7) + "' ") == false)
                {
                    return;
                }
                // Applies the same prefix removal to mLst that the DELETE applied to the table.
                xDelete(xidLess7);
                PopTVEqu(xWFID9, tvEquation, xidLess4);
                tvEquation.SelectedNode = tvEquation.Nodes[xidLess7.Substring(0, 9)];
                return;
            }
            catch
            {
                return;
            }
        }

        public static void AddRange(List<DrareRel.STItemDef> xLst, Microsoft.Data.SqlClient.SqlConnection DBConn)
        {
            // Replaces the list contents with the given rows. With a connection, the rows are also
            // inserted without deleting existing table rows first.
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                if (DBConn == null)
                {
                    return;
                }
                UpLoad(DBConn, false);
                return;
            }
            catch
            {
                return;
            }
        }

        public static void PopTVEqu(string xWFID9, TreeView tvEqu, string xId9Or12)
        {
            // Rebuilds the equation tree for one workflow and group. The roots are the
            // 15-character equations, and their children are the 18-character members, both sorted
            // by xSeqNo. Each node key is the row id, so later code can find a node by id.
            try
            {
                tvEqu.Nodes.Clear();
                if (string.IsNullOrEmpty(xId9Or12))
                {
                    return;
                }
                if (xId9Or12.Length == 9)
                {
                    // A 9-character item id is widened to its group id, so callers can pass either
                    // length.
                    xId9Or12 = xId9Or12 + "000";
                }
                List<DrareRel.STItemDef> xLst12 = mLst.FindAll(p => p.xWFID9 == xWFID9 && p.xId.Length == 15 && p.xId.Substring(0, 12) == xId9Or12).OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                for (int i = 0; i <= xLst12.Count - 1; i++)
                {
                    tvEqu.Nodes.Add(xLst12[i].xId, xLst12[i].xParId);
                    List<DrareRel.STItemDef> xLst18 = mLst.FindAll(p => p.xWFID9 == xWFID9 && p.xId.Length == 18 && p.xId.Substring(0, 15) == xLst12[i].xId).OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                    for (int j = 0; j <= xLst18.Count - 1; j++)
                    {
                        if (xLst18[j].Style == "Number")
                        {
                            // Nodes[i] is the root just added, because the tree was cleared and
                            // roots are added in the same order as xLst12.
                            tvEqu.Nodes[i].Nodes.Add(xLst18[j].xId, xLst18[j].xParId);
                        }
                        else if (xLst18[j].Style == "Complex")
                        {
                            // Complex and parameter members are shown with their style in
                            // brackets. Parameter members show the parameter name looked up from
                            // the stored id instead of the id.
                            tvEqu.Nodes[i].Nodes.Add(xLst18[j].xId, "[" + xLst18[j].Style + "] " + xLst18[j].xParId);
                        }
                        else
                        {
                            tvEqu.Nodes[i].Nodes.Add(xLst18[j].xId, "[" + xLst18[j].Style + "] " + STParams.GetNameByID(xLst18[j].xParId));
                        }
                    }
                }
                tvEqu.ExpandAll();
            }
            catch (Exception)
            {
                return;
            }
        }

        public static void UpOrDown(string xId, bool MoveUp)
        {
            // Swaps the row's sequence number with its neighbour among siblings (same id length
            // and same id apart from the last three characters). It then renumbers those siblings
            // from 100001 and puts them back into mLst. This changes memory only.
            try
            {
                List<DrareRel.STItemDef> xLst = new List<DrareRel.STItemDef>();
                xLst = mLst.FindAll(p => p.xId.Length == xId.Length && p.xId.Substring(0, xId.Length - 3) == xId.Substring(0, xId.Length - 3));
                if (xLst.Count < 2)
                    return;
                // Entries in xLst are the same objects held in mLst, so sequence changes made here
                // apply to the master list.
                xLst = xLst.OrderBy(p => Convert.ToDouble(p.xSeqNo)).ToList();

                //If the group holds duplicate sequence numbers, renumber it starting with 0
                if (xLst.Count() != xLst.Select(p => p.xSeqNo).Distinct().Count())
                {
                    for (var i = 0; i < xLst.Count; i++)
                    {
                        xLst[i].xSeqNo = i;
                    }
                }

                // Reversing the list makes "the entry before" mean the next one down, so the same
                // swap code handles moving down.
                if (!MoveUp)
                {
                    xLst.Reverse();
                }
                // An entry already first in the chosen direction stays put. This check also keeps
                // i-1 in range below.
                if (xLst[0].xId == xId)
                {
                    return;
                }
                for (int i = 0; i < xLst.Count; i++)
                {

                    if (xLst[i].xId == xId)
                    {
                        // For example, with siblings 100001, 100002 and 100003, moving the third
                        // one up swaps it with the second, giving 100001, 100003 and 100002. The
                        // list is then re-sorted and renumbered.
                        int j = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                        xLst[i - 1].xSeqNo = j;
                    }
                }
                //First sort it in seq no order 
                xLst = xLst.OrderBy(p => Convert.ToDouble(p.xSeqNo)).ToList();

                //Now reset the seq no  with new values, say starting from 100001.
                for (var i = 0; i < xLst.Count; i++)
                {
                    xLst[i].xSeqNo = 100001 + i;
                }

                //replace the group in the master list
                mLst.RemoveAll(p => (p.xId.Length == xId.Length && p.xId.Substring(0, xId.Length - 3) == xId.Substring(0, xId.Length - 3)));
                mLst.AddRange(xLst);
            }
            catch
            {
                return;
            }
        }

        private static string xNextSubEQ(string CurrEQ)
        {
            // Increments a "Q"-numbered name: "Q3" becomes "Q4". Every "Q" is stripped before
            // parsing, and text that does not parse after that is returned unchanged.
            try
            {
                string CurrEQ1 = CurrEQ.Replace("Q", "");
                int j = 0;
                if (int.TryParse(CurrEQ1, out j))
                {
                    j++;
                    CurrEQ = "Q" + j;
                }
                return CurrEQ;
            }
            catch
            {
                return string.Empty;
            }
        }

        public static void xMove(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeView tvSTItemDef, TreeView tvEquation, TreeView TVWF, bool up)
        {
            // Reorders the selected equation node, rewrites the whole table from mLst, and
            // rebuilds the equation tree for the item.
            try
            {
                if (tvEquation.SelectedNode == null)
                {
                    return;
                }
                if (tvSTItemDef.SelectedNode == null)
                {
                    return;
                }
                if (TVWF.SelectedNode == null)
                {
                    return;
                }
                string xKey = tvSTItemDef.SelectedNode.Name;
                string xWF = TVWF.SelectedNode.Name;
                bool xStatus = tvEquation.SelectedNode.IsExpanded;
                string xKey1 = tvEquation.SelectedNode.Name;
                UpOrDown(xKey1, up);
                // Passing true empties the table first, so the full re-upload replaces every row
                // with the renumbered list.
                UpLoad(DBConn, true);
                PopTVEqu(xWF, tvEquation, xKey1.Substring(0, 9));
            }
            catch
            {
                return;
            }
        }

        public static void HighLiteTreeNodes(TreeView TV, string xWFID9)
        {
            // Colours the item tree for one workflow: blue marks nodes that have definitions under
            // them, and black marks the rest.
            try
            {
                for (int i = 0; i <= TV.Nodes.Count - 1; i++)
                {
                    // A top-level node is blue when any 15-character row in the workflow starts
                    // with its name.
                    if (mLst.FindAll(p => (p.xWFID9 == xWFID9 && p.xId.Length == 15 && p.xId.Substring(0, 9) == TV.Nodes[i].Name)).Count() > 0)
                    {
                        TV.Nodes[i].ForeColor = System.Drawing.Color.Blue;
                    }
                    else
                    {
                        TV.Nodes[i].ForeColor = System.Drawing.Color.Black;
                    }
                    for (int j = 0; j <= TV.Nodes[i].Nodes.Count - 1; j++)
                    {
                        // A child node is blue when any 18-character row in the workflow has its
                        // name as the first 12 characters.
                        if (mLst.FindAll(p => (p.xWFID9 == xWFID9 && p.xId.Length == 18 && p.xId.Substring(0, 12) == TV.Nodes[i].Nodes[j].Name)).Count() > 0)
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
            catch
            {
                return;
            }
        }

        #endregion

    }
}
