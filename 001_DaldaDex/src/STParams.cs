/*
 * Keeps one static in-memory list of parameter records whose ids nest by prefix: a three-character
 * workfront prefix, six-character groups, nine-character parameters under a group, and
 * twelve-character entries under a parameter. WinForms handlers check the tree views and text
 * boxes, change the list, write the change to dbo.PTM_PrjSTParam and rebuild the parameter tree
 * with PopTV. Writes to the table delete rows and then insert them again. UpLoad replaces the
 * whole table with the list, and UpLoadSingle replaces the rows of one id. Lookups and new-id
 * generation read only the list, so DownLoad must run first for them to see stored records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Microsoft.Data.SqlClient;

using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// All members are static and share mLst, so every caller sees and changes the same records.
    /// </summary>
    public class STParams
    {
        //########################################################################################
        // DB 
        //########################################################################################

        public static void ActualDBUpLoad(SqlConnection DBConn, List<STParam> xLst)
        {
            // Any exception ends the loop silently; batches already executed are not undone here.
            try
            {
                // j is the list index being read and k the batch number; rows k*100 to k*100+99 go
                // into one multi-row INSERT. For 250 records, batch 0 takes 0-99, batch 1 takes
                // 100-199 and batch 2 takes 200-249, leaving j at 299, which ends the loop.
                int j = 0; int k = 0;
                // One timestamp per call, so every row written together carries the same
                // xTimeStamp.
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    // Stays false when a batch gets no rows, so no INSERT with an empty VALUES
                    // list is sent. This happens for an empty list, or when the count is an exact
                    // multiple of 100: 200 records leave j at 199, which starts a third, empty
                    // batch.
                    bool IsRecord = false;
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    for (int i = 0; i < 100; i++)
                    {
                        j = (k * 100) + i;
                        if (j < xLst.Count)
                        {
                            // Each row starts with a comma. Text fields pass through SqlText so
                            // quotes inside them survive within the single-quoted literals, while
                            // numbers and the flag use ToString.
                            sb.Append(",('" + SqlText(xLst[j].xId) + "','" + xLst[j].xSeqNo.ToString() + "','" + SqlText(xLst[j].xName) + "','" +
                                                              xLst[j].xValue.ToString() + "','" + xLst[j].isVar.ToString() + "','" +
                                                              SqlText(GVar.ConnString.UserID) + "','" + xTimeStamp + "')");
                            IsRecord = true;
                        }
                    }
                    k++;
                    if (IsRecord)
                    {
                        // Substring(1) drops the comma in front of the first row.
                        string sLn = "INSERT INTO dbo.PTM_PrjSTParam (xId,xSeqNo,xName,xValue,isVar,xUserId,xTimeStamp) VALUES"
                                          + sb.ToString().Substring(1);
                        CQSQL.ExeNonQuery(DBConn, sLn);
                    }
                } while (j < xLst.Count);
            }
            catch { }
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a single-quoted SQL literal. A null
        /// input stays null, and string concatenation turns it into nothing between the quotes.
        /// </summary>
        private static string SqlText(string xText)
        {
            return xText == null ? null : xText.Replace("'", "''");
        }

        public static void UpLoad(SqlConnection DBConn)
        {
            try
            {
                // Empties the table first so that afterwards it mirrors mLst exactly, including
                // records removed from the list.
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjSTParam");

                ActualDBUpLoad(DBConn, mLst);
            }
            catch { }
        }

        public static void UpLoadSingle(SqlConnection DBConn, string xID)
        {
            try
            {
                // Stops when the delete reports failure, so the insert cannot add a second row for
                // the same id.
                if (!(CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjSTParam WHERE xId = '" + SqlText(xID) + "' ")))
                    return;

                // Matches the id exactly. The record sent is the current in-memory one, so any
                // edit made to mLst before this call is what reaches the table.
                STParam xTemp = mLst.Find(p => (p.xId == xID));
                ActualDBUpLoad(DBConn, new List<STParam>() { xTemp });
            }
            catch { }
        }

        /// <summary>
        /// Reads every row of a reader that the caller opened into a new list, without touching
        /// mLst. Any conversion error discards the rows read so far and returns an empty list.
        /// </summary>
        public static List<STParam> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<STParam> xLstTemp = new List<STParam>();
                while (oReader.Read())
                {
                    STParam xTemp = new DrareRel.STParam();
                    // Strings are trimmed. Numbers and the flag are parsed from their text form,
                    // so isVar must read as True or False and xValue must parse under the current
                    // culture.
                    xTemp.xId = oReader["xId"].ToString().Trim();
                    xTemp.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString().Trim());
                    xTemp.xName = oReader["xName"].ToString().Trim();
                    xTemp.xValue = Convert.ToDouble(oReader["xValue"].ToString());
                    xTemp.isVar = Convert.ToBoolean(oReader["isVar"].ToString());
                    xLstTemp.Add(xTemp);
                }
                return xLstTemp;
            }
            catch { return new List<STParam>(); }
        }

        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                // The list is cleared before reading, so after a read error it holds only the rows
                // read before the failure.
                mLst.Clear();
                // There is no ORDER BY, so list order follows whatever the server returns; PopTV
                // sorts by xSeqNo for display instead.
                SqlCommand sq = new SqlCommand("SELECT * FROM dbo.PTM_PrjSTParam", DBConn) { CommandType = System.Data.CommandType.Text };
                using (SqlDataReader oReader = sq.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        STParam xTemp = new DrareRel.STParam();
                        xTemp.xId = oReader["xId"].ToString().Trim();
                        xTemp.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString().Trim());
                        xTemp.xName = oReader["xName"].ToString().Trim();
                        xTemp.xValue = Convert.ToDouble(oReader["xValue"].ToString());
                        xTemp.isVar = Convert.ToBoolean(oReader["isVar"].ToString());
                        mLst.Add(xTemp);
                    }
                }
            }
            catch { }
        }

        //########################################################################################
        // List
        //########################################################################################

        static List<STParam> mLst = new List<STParam>();

        //########################################################################################
        // Actions
        //########################################################################################

        public static string xAdd(STParam xTemp)
        {
            // Expects xTemp.xId to hold the six-character group id on entry. On success that id is
            // replaced by the new nine-character id and returned; null comes back if anything
            // throws.
            try
            {
                if (NameExists(xTemp.xId.Substring(0, 6), xTemp.xName))
                {
                    return GetIDByName(xTemp.xId.Substring(0, 6), xTemp.xName);
                }
                // Must run before the next line, because both lookups take the group id from
                // xTemp.xId, which that line overwrites.
                xTemp.xSeqNo = GetNewSeqNo(xTemp.xId);
                // New ids extend the group id. The first parameter of group 201101 gets 201101101,
                // and after 201101104 the next one is 201101105.
                xTemp.xId = GetNewID(xTemp.xId).ToString();
                mLst.Add(xTemp);
                return xTemp.xId;
            }
            catch { return null; }
        }

        /// <summary>
        /// Returns the new six-character group id, or "000" when the name is already used in the
        /// workfront or an error occurs. The group is added to mLst only, not to the table.
        /// </summary>
        public static string xAddGroup(string xWFID3, string STGrpName)
        {
            try
            {

                if (NameExists(xWFID3, STGrpName))
                {
                    MessageBox.Show("Name in use.");
                    return "000";
                }
                STParam xRec = new STParam();
                // For workfront 201 the first group becomes 201101, and later ones take the
                // highest existing group id plus one. The sequence number starts at 100001 and
                // likewise counts up from the highest.
                xRec.xId = GetNewGrpIdID(xWFID3).ToString();
                xRec.xSeqNo = GetNewGrpSeqNo(xWFID3);
                xRec.xName = STGrpName;
                mLst.Add(xRec);
                return xRec.xId;
            }
            catch { return "000"; }
        }

        /// <summary>
        /// Adds a parameter under the selected group from the form's fields, stores it and
        /// reselects it in the rebuilt tree. Each failed check shows a message and returns before
        /// anything changes.
        /// </summary>
        public static void xAddPar(SqlConnection DBConn, TreeView TVWF, TextBox tboSTParamName, TextBox tboSTParamValueMt, TreeView tvSTParams, CheckBox chkIsVar)
        {
            try
            {
                if (TVWF.SelectedNode == null)
                {
                    MessageBox.Show("Please Select WorkFront Group ");
                    return;
                }

                if (tvSTParams.SelectedNode == null)
                {
                    MessageBox.Show("Please Select Structure - Component ");
                    return;
                }

                if (string.IsNullOrEmpty(tboSTParamName.Text))
                {
                    MessageBox.Show("Please Enter STParameter Name");
                    return;
                }
                if (string.IsNullOrEmpty(tboSTParamValueMt.Text))
                {
                    MessageBox.Show("Please Enter STParameter Meter Value");
                    return;
                }

                // The selected workfront node's name is the prefix that NameExists compares with
                // the first three characters of each id.
                if (NameExists(TVWF.SelectedNode.Name, tboSTParamName.Text.Trim()))
                {
                    MessageBox.Show("Name Already In Use.");
                    return;
                }

                double xValue = 0;
                // An unparsable value is stored as 0, and the box is reset to show "0".
                if (!(Double.TryParse(tboSTParamValueMt.Text.Trim(), out xValue)))
                {
                    tboSTParamValueMt.Text = "0";
                }
                STParam xRec = new STParam();
                // Level 0 nodes are groups keyed by their six-character id. For a parameter node
                // the parent group's id is used, so the new parameter lands beside the selected
                // one.
                if (tvSTParams.SelectedNode.Level == 0)
                {
                    xRec.xId = tvSTParams.SelectedNode.Name;
                }
                else if (tvSTParams.SelectedNode.Level == 1)
                {
                    xRec.xId = tvSTParams.SelectedNode.Parent.Name;
                }
                xRec.xName = tboSTParamName.Text.Trim();
                xRec.xValue = xValue;
                xRec.isVar = false;
                if (chkIsVar.Checked) { xRec.isVar = true; }


                // xAdd changes xRec.xId in place to the new id, so the next line uploads the
                // record just added.
                string xNewNodeKey = xAdd(xRec);

                UpLoadSingle(DBConn, xRec.xId);

                PopTV(TVWF.SelectedNode.Name, tvSTParams);
                // Group nodes are keyed by the first six characters of a parameter id and
                // parameter nodes by the full id, matching how PopTV builds the tree.
                tvSTParams.SelectedNode = tvSTParams.Nodes[xNewNodeKey.Substring(0, 6)].Nodes[xNewNodeKey];
            }
            catch
            {

            }
        }

        /// <summary>
        /// Creates a group under the selected workfront and selects it after the tree is rebuilt.
        /// The checks run in order, and each failure returns with a message.
        /// </summary>
        public static void xAddGroup(SqlConnection DBConn, TreeView TVWF, TextBox txtGrpName, TreeView tvSTParams)
        {
            try
            {
                if (TVWF.SelectedNode == null)
                {
                    MessageBox.Show("Please Select Workfront ");
                    return;
                }

                if (string.IsNullOrEmpty(txtGrpName.Text))
                {
                    MessageBox.Show("Please Enter STParameter Name");
                    return;
                }

                if (NameExists(TVWF.SelectedNode.Name, txtGrpName.Text.Trim()))
                {
                    MessageBox.Show("Name Already In Use.");
                    return;
                }

                // Only the first three characters of the workfront node name become the prefix of
                // the new group id.
                string sId = xAddGroup(TVWF.SelectedNode.Name.Substring(0, 3), txtGrpName.Text.Trim());
                UpLoadSingle(DBConn, sId);
                PopTV(TVWF.SelectedNode.Name, tvSTParams);

                // Top-level nodes are keyed by group id, so the new group is found directly in
                // Nodes.
                tvSTParams.SelectedNode = tvSTParams.Nodes[sId];
            }
            catch { }
        }

        /// <summary>
        /// Saves edits to the selected parameter. Group nodes at level 0 are rejected, and the
        /// value must parse as a double before anything changes.
        /// </summary>
        public static void xUpDate(SqlConnection DBConn, TextBox tboSTParamName, TextBox tboSTParamValueMt, TreeView tvSTParams, CheckBox chkIsVar)
        {
            try
            {
                if (tvSTParams.SelectedNode == null || tvSTParams.SelectedNode.Level == 0)
                {
                    MessageBox.Show("Please Select STParam");
                    return;
                }

                if (string.IsNullOrEmpty(tboSTParamName.Text))
                {
                    MessageBox.Show("Please Enter STParameter Name");
                    return;
                }

                double xValue = 0;
                if (string.IsNullOrEmpty(tboSTParamValueMt.Text) || !(double.TryParse(tboSTParamValueMt.Text.Trim(), out xValue)))
                {
                    MessageBox.Show("Please Enter STParameter Meter Value");
                    return;
                }

                string xID = tvSTParams.SelectedNode.Name;
                // The name is passed untrimmed. The upload and tree rebuild below still run when
                // this call refuses the change, which rewrites the unchanged row.
                xUpDate(xID, tboSTParamName.Text, xValue, chkIsVar.Checked);
                UpLoadSingle(DBConn, xID);
                // The first three characters of a parameter id are its workfront prefix, which
                // PopTV needs.
                PopTV(xID.Substring(0, 3), tvSTParams);
            }
            catch { }
        }

        /// <summary>
        /// Replaces the whole in-memory list. With a null connection the change stays in memory;
        /// otherwise the table is rewritten to match.
        /// </summary>
        public static void AddRange(List<STParam> xLst, SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                if (DBConn == null)
                {
                    return;
                }
                UpLoad(DBConn);
            }
            catch { }
        }

        /// <summary>
        /// Changes the name, value and flag of one record in memory only; the callers here write it
        /// out afterwards with UpLoadSingle.
        /// </summary>
        public static void xUpDate(string xID, string xName, double xValue, bool IsVar)
        {
            try
            {
                STParam xRec = mLst.Find(p => p.xId == xID);
                if (xRec == null)
                    return;

                // The name check covers every other record in the list, across all workfronts and
                // groups, and compares with exact case, unlike NameExists.
                if (mLst.Exists(p => p.xId != xID && p.xName == xName))
                {
                    MessageBox.Show("ST Param Name, Already Exists");
                    return;
                }

                xRec.xName = xName;
                xRec.xValue = xValue;
                xRec.isVar = IsVar;
            }
            catch { }
        }

        /// <summary>
        /// Deletes the selected group or parameter from both the list and the table, then rebuilds
        /// the tree.
        /// </summary>
        public static void xDelete(SqlConnection DBConn, TreeView TVWF, TreeView TV)
        {
            try
            {
                if (TVWF.SelectedNode == null)
                    return;

                if (TV.SelectedNode == null)
                    return;



                // Removing a group takes every record whose id starts with its six characters, so
                // its parameters and their twelve-character entries go with it.
                if (TV.SelectedNode.Level == 0)
                {
                    string xId6 = TV.SelectedNode.Name;
                    mLst.RemoveAll(p => p.xId.Substring(0, 6) == xId6);

                    // Here mLst is changed before the table. When the delete reports failure, the
                    // method returns without rebuilding the tree.
                    if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjSTParam WHERE LEFT(xId,6) = '" + SqlText(xId6) + "' "))
                        return;

                    PopTV(xId6.Substring(0, 3), TV);
                }
                else
                {
                    string xId9 = TV.SelectedNode.Name;
                    // For a single parameter the table row is removed first, and mLst changes only
                    // if that succeeds. Only the exact id is removed, so twelve-character entries
                    // beneath it remain.
                    if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjSTParam WHERE xId = '" + SqlText(xId9) + "' "))
                        return;

                    mLst.RemoveAll(p => p.xId == xId9);
                    PopTV(xId9.Substring(0, 3), TV);

                    // Rebuilding leaves the tree collapsed, so the group that held the deleted
                    // parameter is expanded again.
                    TV.Nodes[xId9.Substring(0, 6)].ExpandAll();
                }
            }
            catch { }
        }

        /// <summary>
        /// Reloads workfronts and parameters from the database and removes records whose parent is
        /// missing. Each removed record is listed on the worksheet with a reason, and the table is
        /// rewritten from what is left.
        /// </summary>
        public static void xDelGarbage(DevExpress.Spreadsheet.Worksheet xWS, SqlConnection dbConn)
        {
            try
            {
                DevExpress.Spreadsheet.CellRange rng = xWS.GetUsedRange();
                rng.Clear();

                // The header range spans columns 0 to 7, but only the first six cells get titles;
                // PopInValidSTParam fills the same six columns.
                DevExpress.Spreadsheet.CellRange r = xWS.Range.FromLTRB(0, 0, 7, 0);
                r[0].Value = "Id";
                r[1].Value = "SeqNo";
                r[2].Value = "Name";
                r[3].Value = "Value";
                r[4].Value = "isVar";
                r[5].Value = "Remark";

                // Both reloads come from the database, so changes in mLst that were never uploaded
                // are dropped before the check.
                WorkFronts.DownLoadAllAln(dbConn);
                STParams.DownLoad(dbConn);

                // The xID values from WorkFronts.xGetList6 are matched against the first three
                // characters of every record.
                List<string> xLstWF3 = WorkFronts.xGetList6().Select(p => p.xID).ToList();
                List<STParam> xLstInValid = mLst.FindAll(p => !xLstWF3.Contains(p.xId.Substring(0, 3)));
                PopInValidSTParam(xWS, xLstInValid, "Invalid WorkFront");
                mLst.RemoveAll(p => !xLstWF3.Contains(p.xId.Substring(0, 3)));

                xLstInValid = new List<STParam>();
                // Runs after the workfront pass, so groups removed there also count as missing
                // parents, and their parameters are caught here.
                List<string> xLst6 = mLst.FindAll(p => p.xId.Length == 6).Select(p => p.xId).ToList();
                xLstInValid = mLst.FindAll(p => p.xId.Length == 9 && !xLst6.Contains(p.xId.Substring(0, 6)));
                PopInValidSTParam(xWS, xLstInValid, "Invalid STParam");
                mLst.RemoveAll(p => p.xId.Length == 9 && !xLst6.Contains(p.xId.Substring(0, 6)));

                xLstInValid = new List<STParam>();
                // Same step one level down: twelve-character entries whose nine-character parent
                // was removed or never existed.
                List<string> xLst9 = mLst.FindAll(p => p.xId.Length == 9).Select(p => p.xId).ToList();
                xLstInValid = mLst.FindAll(p => p.xId.Length == 12 && !xLst9.Contains(p.xId.Substring(0, 9)));
                PopInValidSTParam(xWS, xLstInValid, "Invalid STParam");
                mLst.RemoveAll(p => p.xId.Length == 12 && !xLst9.Contains(p.xId.Substring(0, 9)));

                // Rewrites the whole table from the pruned list.
                UpLoad(dbConn);

            }
            catch { }
        }

        //########################################################################################
        // Fetch
        //########################################################################################

        public static List<STParam> GetList()
        {
            // ToList returns a new list, so callers can add or remove items without changing mLst,
            // but the records in it are the same objects.
            try
            {
                return mLst.ToList();
            }
            catch { return new List<STParam>(); }
        }

        public static List<STParam> GetList6(string xID3)
        {
            try
            {
                // Groups of one workfront: six-character ids whose first three characters match.
                return mLst.FindAll(p => p.xId.Length == 6 && p.xId.Substring(0, 3) == xID3);
            }
            catch { return new List<STParam>(); }
        }

        public static List<STParam> GetList9(string xID6)
        {
            try
            {
                // Parameters of one group: nine-character ids that start with the group id.
                return mLst.FindAll(p => p.xId.Length == 9 && p.xId.Substring(0, 6) == xID6);
            }
            catch { return new List<STParam>(); }
        }

        public static List<STParam> GetList9All()
        {
            // Every parameter in every group, in list order.
            return mLst.FindAll(p => p.xId.Length == 9);
        }

        public static List<STParam> GetList12(string xID9)
        {
            // Entries one level below a parameter, matched on its nine characters.
            return mLst.FindAll(p => p.xId.Length == 12 && p.xId.Substring(0, 9) == xID9);
        }

        public static List<STParam> GetList12By6(string xID6)
        {
            try
            {
                // Entries two levels below a group, matched on the group's six characters.
                return mLst.FindAll(p => p.xId.Length == 12 && p.xId.Substring(0, 6) == xID6);
            }
            catch { return new List<STParam>(); }
        }

        public static STParam GetByID(string xId)
        {
            try
            {
                // Find returns null when no id matches; the empty STParam is returned only when an
                // exception occurs.
                return mLst.Find(p => p.xId == xId);
            }
            catch { return new STParam(); }
        }

        public static double GetValByID(string xId)
        {
            try
            {
                // A missing id reads as 0, the same as a stored zero.
                STParam xTemp = mLst.Find(p => p.xId == xId);

                if (xTemp == null)
                    return 0;

                return xTemp.xValue;
            }
            catch { return 0; }
        }

        public static STParam GetByName(string xSTTYpe, string xName)
        {
            try
            {
                // The group must match exactly, while the name comparison ignores case.
                return mLst.Find(p => p.xId.Substring(0, 6) == xSTTYpe && p.xName.ToLower() == xName.ToLower());
            }
            catch { return new STParam(); }
        }

        /// <summary>
        /// When Value Not found will also return empty "", So check for Empty after the function call.
        /// </summary>
        public static string GetIDByName(string xWFID3, string xName)
        {
            try
            {
                // "-" maps straight to "000000" without a lookup.
                if (xName == "-")
                {
                    return "000000";
                }

                // Searches the whole workfront, groups and parameters alike, ignoring case; the
                // first match in list order wins.
                STParam xTemp = mLst.Find(p => p.xId.Substring(0, 3) == xWFID3 && p.xName.ToLower() == xName.ToLower());

                if (xTemp == null)
                {
                    return "";
                }

                return xTemp.xId;
            }
            catch { return ""; }
        }

        public static bool GetIDByName(string xWFID3, string xName, out string xID)
        {
            // xID stays "000000" whenever false is returned, including for "-".
            xID = "000000";
            try
            {
                if (xName == "-")
                {
                    return false;
                }

                STParam xTemp = mLst.Find(p => p.xId.Substring(0, 3) == xWFID3 && p.xName.ToLower() == xName.ToLower());

                if (xTemp == null)
                {
                    return false;
                }

                xID = xTemp.xId;

                return true;
            }
            catch { return false; }
        }


        public static string GetNameByID(string xId)
        {
            try
            {
                STParam xTemp = mLst.Find(p => p.xId == xId);

                if (xTemp == null)
                {
                    return "";
                }

                return xTemp.xName;
            }
            catch { return ""; }
        }

        /// <summary>
        /// The list is sorted numerically in descending order so its first element holds the
        /// highest id. The method returns 0 if any id in the group does not parse as a number.
        /// </summary>
        private static long GetNewID(string xId6)
        {
            try
            {
                List<STParam> xLst = mLst.FindAll(p => p.xId.Length == 9 && p.xId.Substring(0, 6) == xId6);
                if (xLst.Count == 0)
                {
                    return Convert.ToInt64(xId6 + "101");
                }
                xLst = xLst.OrderBy(p => Convert.ToInt64(p.xId)).Reverse().ToList();

                return Convert.ToInt64(xLst[0].xId) + 1;
            }
            catch { return 0; }
        }

        /// <summary>
        /// Same scheme as GetNewID, one level up: the highest six-character group id of the
        /// workfront plus one, or the workfront prefix followed by 101.
        /// </summary>
        private static long GetNewGrpIdID(string xWDID3)
        {
            try
            {
                List<STParam> xLst = mLst.FindAll(p => p.xId.Length == 6 && p.xId.Substring(0, 3) == xWDID3);

                if (xLst.Count == 0)
                {
                    return Convert.ToInt64(xWDID3 + "101");
                }
                xLst = xLst.OrderBy(p => Convert.ToInt64(p.xId)).Reverse().ToList();

                return Convert.ToInt64(xLst[0].xId) + 1;
            }
            catch { return 0; }
        }

        /// <summary>
        /// Sequence numbers are kept apart from ids. They start at 100001 in each group and count
        /// up from the highest present, so gaps left by deletes are not reused.
        /// </summary>
        private static int GetNewSeqNo(string xId6)
        {
            try
            {
                List<STParam> xLst = mLst.FindAll(p => p.xId.Length == 9 && p.xId.Substring(0, 6) == xId6);
                if (xLst.Count == 0)
                {
                    return 100001;
                }
                xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).Reverse().ToList();

                return Convert.ToInt32(xLst[0].xSeqNo) + 1;
            }
            catch { return 0; }
        }

        private static int GetNewGrpSeqNo(string xWDID3)
        {
            try
            {
                List<STParam> xLst = mLst.FindAll(p => p.xId.Length == 6 && p.xId.Substring(0, 3) == xWDID3);
                if (xLst.Count == 0)
                {
                    return 100001;
                }
                xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).Reverse().ToList();

                return Convert.ToInt32(xLst[0].xSeqNo) + 1;
            }
            catch { return 0; }
        }

        /// <summary>
        /// Appends rows below the current used range. The start row is fixed before the loop, so
        /// records fill consecutive rows; with only the header present, the first record goes to
        /// row index 1.
        /// </summary>
        private static void PopInValidSTParam(DevExpress.Spreadsheet.Worksheet xWS, List<STParam> xLst, string xRemark)
        {
            try
            {
                int xUsedRngRow = xWS.GetUsedRange().BottomRowIndex + 1;
                for (int i = 0; i < xLst.Count; i++)
                {
                    DevExpress.Spreadsheet.CellRange r = xWS.Range.FromLTRB(0, xUsedRngRow + i, 7, xUsedRngRow + i);
                    r[0].Value = xLst[i].xId;
                    r[1].Value = xLst[i].xSeqNo;
                    r[2].Value = xLst[i].xName;
                    r[3].Value = xLst[i].xValue;
                    r[4].Value = xLst[i].isVar;
                    r[5].Value = xRemark;
                }
            }
            catch { }
        }

        //########################################################################################
        // Pop Method
        //########################################################################################
        public static void PopInRev(TreeView TVSTParamSTTypes, TreeView tvSTParams, TextBox tboSTParamName, TextBox tboSTParamValueMt, CheckBox chkIsVar)
        {
            // Fills the editor boxes from the selected parameter. Nothing happens for a group
            // node, an unknown id, or when the other tree has no selection.
            try
            {
                if (tvSTParams.SelectedNode == null)
                    return;

                if (tvSTParams.SelectedNode.Level == 0)
                    return;

                if (TVSTParamSTTypes.SelectedNode == null)
                    return;

                STParam xTemp = GetByID(tvSTParams.SelectedNode.Name);

                if (xTemp == null)
                    return;

                tboSTParamName.Text = xTemp.xName;
                // The value is shown with ToString under the current culture, the same culture the
                // update path parses with.
                tboSTParamValueMt.Text = xTemp.xValue.ToString();

                chkIsVar.Checked = false;
                if (xTemp.isVar)
                {
                    chkIsVar.Checked = true;
                }
            }
            catch { }
        }

        public static void PopTV(string xWFID3, TreeView TV, bool xShowValue = false)
        {
            try
            {
                // The tree is cleared up front, so each call rebuilds it completely for the given
                // workfront.
                TV.Nodes.Clear();

                List<STParam> xLstSTTypes = mLst.FindAll(p => p.xId.Length == 6 && p.xId.Substring(0, 3) == xWFID3.ToString()).OrderBy(p => Convert.ToInt64(p.xSeqNo)).ToList();

                // A workfront with no groups is seeded with seven default groups whose ids end in
                // 101 to 106 and 110. They are added to mLst only and reach the table when a later
                // upload includes them.
                if (xLstSTTypes.Count == 0)
                {
                    xLstSTTypes.Add(new STParam(xWFID3 + "101", 101, "Thickness", 0, false));
                    xLstSTTypes.Add(new STParam(xWFID3 + "102", 102, "Height", 0, false));
                    xLstSTTypes.Add(new STParam(xWFID3 + "103", 103, "Width", 0, false));
                    xLstSTTypes.Add(new STParam(xWFID3 + "104", 104, "Length", 0, false));
                    xLstSTTypes.Add(new STParam(xWFID3 + "105", 105, "RL", 0, false));
                    xLstSTTypes.Add(new STParam(xWFID3 + "106", 106, "Depth", 0, false));
                    xLstSTTypes.Add(new STParam(xWFID3 + "110", 110, "Misc", 0, false));
                    mLst.AddRange(xLstSTTypes);
                }

                for (int i = 0; i < xLstSTTypes.Count; i++)
                {
                    // Group nodes are keyed by their six-character id and their children by the
                    // nine-character parameter id; other methods here look nodes up by these keys.
                    // Twelve-character entries are not shown.
                    TreeNode nd = TV.Nodes.Add(xLstSTTypes[i].xId, xLstSTTypes[i].xName);

                    List<STParam> xLst2 = mLst.FindAll(p => p.xId.Length == 9 &&
                                       p.xId.Substring(0, 6) == xLstSTTypes[i].xId).OrderBy(p => Convert.ToInt64(p.xSeqNo)).ToList();
                    for (int j = 0; j < xLst2.Count; j++)
                    {
                        string xtext = xLst2[j].xName;
                        // With xShowValue set, the node text becomes "name : value".
                        if (xShowValue)
                            xtext += " : " + xLst2[j].xValue.ToString();

                        nd.Nodes.Add(xLst2[j].xId, xtext);
                    }


                }
            }
            catch { }
        }

        //########################################################################################
        // Other Methods
        //########################################################################################

        public static bool NameExists(int xWFID3, string xName)
        {
            try
            {
                // The number is compared in its plain decimal form, so 201 matches the prefix
                // "201" but 1 cannot match "001". Names are compared with exact case here.
                return mLst.Exists(p => p.xId.Substring(0, 3) == xWFID3.ToString() && p.xName == xName);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool NameExists(string xWFID3, string STParamName)
        {
            try
            {
                // Ignores case and checks every record in the workfront, groups and parameters
                // alike.
                if (mLst.Exists(p => p.xId.Substring(0, 3) == xWFID3 && p.xName.ToLower() == STParamName.ToLower()))
                {
                    return true;
                }
                return false;
            }
            catch { return false; }
        }

        public static bool IDExists(string xID)
        {
            try
            {
                return mLst.Exists(p => p.xId == xID);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Moves one parameter one place up or down among the parameters of its group by swapping
        /// sequence numbers with its neighbour, then rewrites the table.
        /// </summary>
        public static void UpOrDown(SqlConnection DBConn, string xId, bool MoveUp)
        {
            try
            {
                List<STParam> xLst = new List<STParam>();

                xLst = mLst.FindAll(p => p.xId.Length == 9 && p.xId.Substring(0, 6) == xId.Substring(0, 6));
                // With fewer than two parameters there is nothing to swap with.
                if (xLst.Count < 2) { return; }

                xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                int xTotalCT = xLst.Count();
                // Duplicate sequence numbers would make a swap ineffective, so the group is first
                // renumbered 0, 1, 2 and so on in sorted order. The list holds the same objects as
                // mLst, so the renumbering takes effect there too.
                int xDistinctSeqNoCT = xLst.Select(p => p.xSeqNo).Distinct().Count();
                if (xTotalCT != xDistinctSeqNoCT)
                {
                    for (int i = 0; i < xLst.Count; i++)
                    {
                        xLst[i].xSeqNo = i;
                    }
                }


                // Reversing the list for a downward move lets the same loop swap with the
                // next-higher neighbour.
                if (!MoveUp) { xLst.Reverse(); }

                // Already first means already at the top when moving up, or at the bottom when
                // moving down; nothing changes and nothing is uploaded.
                if (xLst[0].xId == xId) { return; }
                for (int i = 1; i < xLst.Count; i++)
                {
                    /////   KEEP IN EVERY UP AND DOWN CASE.   //////////////
                    if (xLst[i].xId == xId)
                    {

                        // Example: A, B and C hold 100001, 100002 and 100003. Moving B up swaps it
                        // with A, giving B 100001 and A 100002.
                        int j = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                        xLst[i - 1].xSeqNo = j;
                    }
                }
                // A full upload: every row in the table is deleted and reinserted, not just this
                // group's.
                UpLoad(DBConn);
            }
            catch { }
        }
    }
}
