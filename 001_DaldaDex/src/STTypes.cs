/*
 * Keeps the ST types in a static in-memory list, mirrors that list to the SQL Server table named
 * in mTBName, and drives a WinForms tree and text boxes that edit it. DownLoad fills the list from
 * the table. Editing methods change the list first, then write either one row (UpLoadSingle) or
 * the whole list (UpLoadAll); both end in ActualDBUpLoad's batched parameterised inserts. The tree
 * shows items ordered by xSeqNo and keyed by xID, so the selected node's Name is the ID the click
 * handlers look up. Errors are caught inside each method and become false, a placeholder value or
 * a silent return.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DaldaDex
{
    /// <summary>
    /// All members are static, so the list and table name are shared by every caller in the
    /// process.
    /// </summary>
    public class STTypes
    {
        /// <summary>
        /// The cache every method reads and writes. Its order is insertion or load order, while
        /// display and move logic sort by xSeqNo. DownLoad, AddRange and xReadFile replace its
        /// contents.
        /// </summary>
        private static List<DrareRel.STType> mLst = new List<DrareRel.STType>();
        /// <summary>
        /// Target table name, concatenated into every SQL statement; Recover also builds the xDel_
        /// table name from it.
        /// </summary>
        protected static string mTBName = "PTM_PrjSTType";
        #region STTypes
        /// <summary>
        /// Rewrites the table from mLst. Reordering, moving, bulk replacement and CSV import call
        /// it because they change many rows at once.
        /// </summary>
        public static bool UpLoadAll(SqlConnection DBConn)
        {
            try
            {
                // Clears the whole table before reinserting mLst. The delete and the inserts run in
                // one transaction, so if an insert fails the stored rows are kept.
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo." + mTBName, false);

                bool xDone = ActualDBUpLoad(DBConn, mLst);
                CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
                return xDone;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces one row: it deletes by xID, then inserts the current mLst item with that ID.
        /// The item must already be in mLst, as it is when xAddClick and xUpDate call this. The two
        /// statements run without a transaction.
        /// </summary>
        public static bool UpLoadSingle(SqlConnection DBConn, string xID)
        {
            try
            {
                // The null fallback sends an empty string instead of a null parameter value.
                if (!ExeParamNonQuery(DBConn, "DELETE FROM dbo." + mTBName + " WHERE xID = @xID ",
                                      new SqlParameter("@xID", (object)xID ?? "")))
                {
                    return false;
                }
                STType xType = mLst.Find(p => p.xID == xID);

                return ActualDBUpLoad(DBConn, new List<STType>() { xType });
            }
            catch
            {
                return false;
            }
        }

        public static bool ActualDBUpLoad(SqlConnection DBConn, List<STType> xLst)
        {
            try
            {
                int iCount = 0;
                int xCounter = 0;
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");

                // xCounter picks the batch, and each pass leaves iCount at xCounter*100+99, which
                // decides whether another pass runs. With 250 items the passes cover 0–99, 100–199
                // and 200–249; iCount then reaches 299 and the loop stops. With exactly 100 items
                // a second pass finds nothing, leaves bFlag false and sends no statement.
                do
                {
                    // Set only when this pass added a row, so an empty pass sends no INSERT.
                    bool bFlag = false;
                    StringBuilder sb = new StringBuilder();
                    List<SqlParameter> xParams = new List<SqlParameter>();
                    for (int i = 0; i < 100; i++)
                    {
                        iCount = xCounter * 100 + i;
                        if (iCount < xLst.Count)
                        {
                            string xP = "@p" + i.ToString();
                            // Each tuple starts with a comma; Substring(1) drops the first one
                            // when the statement is built.
                            sb.Append(",(" + xP + "ID," +
                                         xP + "Code," +
                                         xP + "Name," +
                                         xP + "Desc," +
                                         xP + "SeqNo," +
                                         xP + "User," +
                                         xP + "TS)");

                            xParams.Add(new SqlParameter(xP + "ID", (object)xLst[iCount].xID ?? ""));
                            xParams.Add(new SqlParameter(xP + "Code", (object)xLst[iCount].xCode ?? ""));
                            xParams.Add(new SqlParameter(xP + "Name", (object)xLst[iCount].xName ?? ""));
                            xParams.Add(new SqlParameter(xP + "Desc", (object)xLst[iCount].xDesc ?? ""));
                            xParams.Add(new SqlParameter(xP + "SeqNo", xLst[iCount].xSeqNo));
                            xParams.Add(new SqlParameter(xP + "User", Convert.ToString(GVar.ConnString.UserID) ?? ""));
                            xParams.Add(new SqlParameter(xP + "TS", xTimeStamp));

                            bFlag = true;
                        }
                    }
                    xCounter = xCounter + 1;

                    if (bFlag)
                    {
                        string strQry = "INSERT INTO dbo." + mTBName + " (xID,xCode,xName,xDesc,xSeqNo,xUserId,xTimeStamp) VALUES" + sb.ToString().Substring(1);
                        // A failed batch stops the upload, and the method returns false.
                        if (!ExeParamNonQuery(DBConn, strQry, xParams.ToArray()))
                        {
                            return false;
                        }
                    }
                } while (iCount < xLst.Count);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Runs one parameterised statement, opening the connection first if it is not open. Any
        /// exception, including a failed open or an SQL error, gives false. The connection is left
        /// open afterwards.
        /// </summary>
        private static bool ExeParamNonQuery(SqlConnection DBConn, string strQry, params SqlParameter[] xParams)
        {
            try
            {
                if (DBConn.State != ConnectionState.Open)
                {
                    DBConn.Open();
                }

                using (SqlCommand oCommand = new SqlCommand(strQry, DBConn))
                {
                    oCommand.CommandType = CommandType.Text;
                    oCommand.Parameters.AddRange(xParams);
                    oCommand.ExecuteNonQuery();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads every remaining row into new STType objects, trimming the text columns and parsing
        /// xSeqNo from its string form. Any error, such as a non-numeric xSeqNo, discards the rows
        /// already read and returns an empty list. The caller owns the reader and disposes it.
        /// </summary>
        public static List<STType> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<STType> xLst = new List<STType>();

                while (oReader.Read())
                {
                    STType xType = new STType();
                    xType.xID = oReader["xID"].ToString().Trim();
                    xType.xCode = oReader["xCode"].ToString().Trim();
                    xType.xName = oReader["xName"].ToString().Trim();
                    xType.xDesc = oReader["xDesc"].ToString().Trim();
                    xType.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString());

                    xLst.Add(xType);
                }

                return xLst;
            }
            catch
            {
                return new List<STType>();
            }
        }

        /// <summary>
        /// Reloads mLst from the whole table. The list is cleared before the query, so a failed
        /// query or read leaves mLst empty. Unlike ExeParamNonQuery, this does not open the
        /// connection, so it must already be open.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();

                SqlCommand oCommand = new SqlCommand("SELECT * FROM dbo." + mTBName, DBConn);
                oCommand.CommandType = CommandType.Text;

                using (SqlDataReader oReader = oCommand.ExecuteReader())
                {
                    mLst = ActualDBDownLoad(oReader);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies back every row in the xDel_ table whose DelTimeStamp matches, keeping their
        /// stored user and timestamp columns. Only the table changes; mLst does not see these rows
        /// until DownLoad runs again.
        /// </summary>
        public static bool Recover(SqlConnection DBConn, string xDelTimeStamp)
        {
            try
            {
                string xQry = " INSERT INTO dbo." + mTBName +
                              " (xID,xCode,xName,xDesc,xSeqNo,xUserId,xTimeStamp)" +
                              " SELECT xID,xCode,xName,xDesc,xSeqNo,xUserId,xTimeStamp" +
                              " FROM dbo.xDel_" + mTBName +
                              " WHERE DelTimeStamp = @DelTimeStamp";

                return ExeParamNonQuery(DBConn, xQry, new SqlParameter("@DelTimeStamp", (object)xDelTimeStamp ?? ""));
            }
            catch
            {
                return false;
            }

        }
        #endregion

        /// <summary>
        /// Replaces mLst with xLst's items. With a null connection only memory changes; otherwise
        /// UpLoadAll rewrites the table and its result is ignored. Items are not validated here.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<STType> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                if (DBConn == null)
                {
                    return;
                }
                UpLoadAll(DBConn);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds an item from the text boxes. Name and code are required, and an empty description
        /// takes the name, which is also written back into the text box. The ID comes from
        /// xGetNewID3 and xSeqNo from xGetNewSeqNo, so the new item sorts last. After saving, the
        /// tree is rebuilt and the new node is selected by its ID key.
        /// </summary>
        public static void xAddClick(SqlConnection DBConn, TreeView TV,
                                     TextBox txtCode, TextBox txtName, TextBox txtDesc)
        {
            try
            {
                if (txtName.Text.Trim() == "")
                {
                    MessageBox.Show("InValid Name");
                    return;
                }
                if (txtCode.Text.Trim() == "")
                {
                    MessageBox.Show("InValid Code");
                    return;
                }
                if (txtDesc.Text.Trim() == "")
                {
                    txtDesc.Text = txtName.Text.Trim();
                }

                STType xT = new STType();
                xT.xID = xGetNewID3();
                xT.xCode = txtCode.Text.Trim();
                xT.xName = txtName.Text.Trim();
                xT.xDesc = txtDesc.Text.Trim();
                xT.xSeqNo = xGetNewSeqNo();

                // Validation runs before mLst.Add, so the new item is compared only with existing
                // ones. If it fails, the method returns with nothing stored and the tree
                // unchanged.
                if (!xValidate(xT))
                {
                    return;
                }
                mLst.Add(xT);
                UpLoadSingle(DBConn, xT.xID);
                xPopTV(TV);
                TV.SelectedNode = TV.Nodes[xT.xID];
            }
            catch
            {
            }
        }

        /// <summary>
        /// Changes the code, name and description of the item with this ID in mLst, then rewrites
        /// that one row; the ID and xSeqNo stay as they were. An unknown ID returns without
        /// touching the table.
        /// </summary>
        public static void xUpDate(SqlConnection DBConn, string xID,
                                   string xCode, string xName, string xDesc)
        {
            try
            {
                int iI = mLst.FindIndex(p => p.xID == xID);

                if (iI == -1)
                {
                    return;
                }
                mLst[iI].xCode = xCode;
                mLst[iI].xName = xName;
                mLst[iI].xDesc = xDesc;

                UpLoadSingle(DBConn, xID);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves edits to the selected node's item; the node Name holds the item's ID because
        /// xPopTV keys nodes that way. Only the name is required, and an empty description is
        /// replaced by the name, as in xAddClick.
        /// </summary>
        public static void xUpdateClick(SqlConnection DBConn, TreeView TV,
                                        TextBox txtCode, TextBox txtName, TextBox txtDesc)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                if (txtName.Text.Trim() == "")
                {
                    MessageBox.Show("InValid Name");
                    return;
                }
                if (txtDesc.Text.Trim() == "")
                {
                    txtDesc.Text = txtName.Text.Trim();
                }

                string xID = TV.SelectedNode.Name;

                xUpDate(DBConn, xID, txtCode.Text.Trim(), txtName.Text.Trim(), txtDesc.Text.Trim());

                xPopTV(TV);
                // The tree has just been rebuilt, so the node must be found again by its ID key to
                // restore the selection.
                TV.SelectedNode = TV.Nodes[xID];
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes the selected item's row and removes the item from mLst, whatever
        /// ExeParamNonQuery returned. The tree is not rebuilt here, so the caller refreshes it with
        /// xPopTV.
        /// </summary>
        public static void xDeleteClick(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                string xID = TV.SelectedNode.Name;
                ExeParamNonQuery(DBConn, "DELETE FROM dbo." + mTBName + " WHERE xID = @xID ",
                                 new SqlParameter("@xID", (object)xID ?? ""));

                mLst.RemoveAll(p => p.xID == xID);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Empties both the table and mLst; the tree is not refreshed here.
        /// </summary>
        public static void xDeleteAllClick(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo." + mTBName, false);
                mLst.Clear();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the tree as a flat list ordered by xSeqNo, each node keyed by xID and labelled
        /// with xName. OrderBy is stable, so items with equal xSeqNo keep their mLst order.
        /// </summary>
        public static void xPopTV(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                List<STType> xLst = mLst.OrderBy(p => p.xSeqNo).ToList();

                for (int i = 0; i < xLst.Count; i++)
                {
                    TV.Nodes.Add(xLst[i].xID, xLst[i].xName);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the selected item's code, name and description into the text boxes. With no
        /// selection, or an ID not in mLst, they keep their current text.
        /// </summary>
        public static void xPopInRev(TreeView TV, TextBox txtCode, TextBox txtName, TextBox txtDesc)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                string xID = TV.SelectedNode.Name;

                STType xT = mLst.Find(p => p.xID == xID);

                if (xT == null)
                {
                    return;
                }

                txtCode.Text = xT.xCode;
                txtName.Text = xT.xName;
                txtDesc.Text = xT.xDesc;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Renumbers xSeqNo to 0, 1, 2 and so on in the current order, closing gaps and breaking
        /// ties: 3, 7, 7, 10 becomes 0, 1, 2, 3. UpLoadAll then writes mLst to the table.
        /// </summary>
        public static void xReOrderSeqNo(SqlConnection DBConn)
        {
            try
            {
                List<STType> lst = mLst.OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < lst.Count; i++)
                {
                    lst[i].xSeqNo = i;
                }

                UpLoadAll(DBConn);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Swaps the selected item's xSeqNo with its neighbour's among items with three-character
        /// IDs, towards the top when MoveUp is true and towards the bottom otherwise. Nothing
        /// happens when there is no selection, when the selected ID has another length, when fewer
        /// than two such items exist, or when the item is already first in the chosen direction.
        /// </summary>
        public static void xMoveUpOrDown3(SqlConnection DBConn, TreeView TV, bool MoveUp)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                string xSelectedId = TV.SelectedNode.Name;
                List<STType> xLst = new List<STType>();

                if (xSelectedId.Length != 3)
                {
                    return;
                }

                xLst = mLst.FindAll(p => p.xID.Length == 3);
                if (xLst.Count < 2)
                {
                    return;
                }
                else
                {
                    xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                }

                // Duplicate sequence numbers would make the swap change nothing, so in that case
                // they are first renumbered 0 to n-1 in sorted order.
                if (xLst.Count() != xLst.Select(p => p.xSeqNo).Distinct().Count())
                {
                    for (int i = 0; i < xLst.Count; i++)
                    {
                        xLst[i].xSeqNo = i;
                    }
                }

                // Reversing lets the same loop handle moving down, because in the reversed list
                // the item's predecessor is the one below it.
                if (!MoveUp)
                {
                    xLst.Reverse();
                }

                if (xLst[0].xID == xSelectedId)
                {
                    return;
                }

                // Example: items A, B and C have xSeqNo 0, 1 and 2. Moving C up swaps it with B,
                // giving C 1 and B 2. Moving A down works on C, B, A and swaps A with B, giving A
                // 1 and B 0.
                for (int i = 1; i < xLst.Count; i++)
                {
                    if (xLst[i].xID == xSelectedId)
                    {
                        int x = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                        xLst[i - 1].xSeqNo = x;
                    }
                }
                // The whole table is rewritten, then the tree is rebuilt and the moved node
                // reselected by its ID.
                UpLoadAll(DBConn);
                xPopTV(TV);
                PTMFunctions.SelectNode(TV, xSelectedId, false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Exports mLst to a CSV in GVar.Path.DataFile, named with the current time to the second,
        /// so only another export within the same second replaces a file. Values are written
        /// without quoting, so a value containing a comma splits into extra columns when xReadFile
        /// reads it back. When xOpenFile is true, the file is opened with the shell's default
        /// program.
        /// </summary>
        public static bool WritetoFile(bool xOpenFile)
        {
            try
            {
                string xFileName = GVar.Path.DataFile + "251_StrType-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

                if (File.Exists(xFileName))
                {
                    File.Delete(xFileName);
                }

                StringBuilder sb = new StringBuilder();
                // The header has five fields and its first, xID, is not a number, so xValidate
                // rejects this line when xReadFile reads the file.
                sb.AppendLine("xID,Code,Name,Desc,xSeqNo");

                for (int i = 0; i < mLst.Count; i++)
                {
                    sb.AppendLine(mLst[i].xID + "," +
                                   mLst[i].xCode + "," +
                                   mLst[i].xName + "," +
                                   mLst[i].xDesc + "," +
                                   mLst[i].xSeqNo);
                }

                StreamWriter SW = new StreamWriter(xFileName);
                SW.Write(sb);
                SW.Close();

                if (xOpenFile)
                {
                    Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
                }
                return true;
            }
            catch (Exception e)
            {
                // Unlike the other methods, this one shows the failure message to the user.
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Replaces mLst with the rows of a CSV file, then rewrites the table with UpLoadAll. Lines
        /// with four or more fields are used. A fifth field, such as the exported xSeqNo, is
        /// ignored: each accepted row gets the next sequence number, so the file's line order
        /// becomes the display order. Returns true once the file is read, whether or not rows were
        /// rejected or the upload succeeded.
        /// </summary>
        public static bool xReadFile(SqlConnection DBConn, string xFileName)
        {
            try
            {
                System.IO.StreamReader SR = new System.IO.StreamReader(xFileName);
                mLst.Clear();

                string xT = "";
                do
                {
                    xT = SR.ReadLine();
                    if (xT == null)
                    {
                        break;
                    }

                    string[] xSplit = xT.Split(',');
                    if (xSplit.Length > 3)
                    {
                        STType xReadPlace = new STType();
                        xReadPlace.xID = xSplit[0].Trim();
                        xReadPlace.xCode = xSplit[1].Trim();
                        xReadPlace.xName = xSplit[2].Trim();
                        xReadPlace.xDesc = xSplit[3].Trim();
                        xReadPlace.xSeqNo = xGetNewSeqNo();

                        // Each row is checked against the rows already taken from this file, so
                        // the later of two rows sharing a code or name is dropped with a Duplicate
                        // message.
                        if (xValidate(xReadPlace))
                        {
                            mLst.Add(xReadPlace);
                        }
                    }
                } while (xT != null);

                SR.Close();
                UpLoadAll(DBConn);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Accepts an item whose ID parses as an integer from 100 to 999 and whose code and name
        /// differ, ignoring case, from every item in mLst. Only duplicates produce a message; a bad
        /// ID is rejected silently. An item already in mLst would match itself, so call this before
        /// adding it.
        /// </summary>
        private static bool xValidate(DrareRel.STType xT)
        {
            try
            {
                int iOut = 0;
                if (!int.TryParse(xT.xID, out iOut))
                {
                    return false;
                }

                if (iOut < 100 || iOut > 999)
                {
                    return false;
                }

                if (mLst.Exists(p => p.xCode.ToLower() == xT.xCode.ToLower()))
                {
                    MessageBox.Show("Duplicate Code");
                    return false;
                }

                if (mLst.Exists(p => p.xName.ToLower() == xT.xName.ToLower()))
                {
                    MessageBox.Show("Duplicate Name");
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
        /// Returns the item's name for an ID, or "-" for an empty list, an unknown ID or an error.
        /// </summary>
        public static string xGetNameFromID(string xID)
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return "-";
                }

                STType xT = mLst.Find(p => p.xID == xID);
                if (xT == null)
                {
                    return "-";
                }
                return xT.xName;
            }
            catch
            {
                return "-";
            }
        }

        /// <summary>
        /// Returns whatever List.Find gives, which is the type's default when no ID matches. A new
        /// STType is returned only on an exception.
        /// </summary>
        public static DrareRel.STType xGetByID(string xID)
        {
            try
            {
                return mLst.Find(p => p.xID == xID);
            }
            catch
            {
                return new STType();
            }
        }

        /// <summary>
        /// True means only that the lookup ran. An unknown ID still returns true, with xT set to
        /// Find's default, so callers must test xT itself. xT starts as a new STType so that it is
        /// assigned even on the false path.
        /// </summary>
        public static bool xGetByID(string xID, out DrareRel.STType xT)
        {
            xT = new STType();
            try
            {
                xT = mLst.Find(p => p.xID == xID);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Looks up an item by name, ignoring case. The argument is trimmed, while stored names are
        /// compared as held; DownLoad trims them on load. On failure xID stays "-999999" and the
        /// result is false.
        /// </summary>
        public static bool xGetIDFromName(string xName, out string xID)
        {
            xID = "-999999";

            try
            {
                if (mLst.Count == 0)
                {
                    return false;
                }

                DrareRel.STType xT = mLst.Find(p => p.xName.ToLower() == xName.ToLower().Trim());
                if (xT == null)
                {
                    return false;
                }
                xID = xT.xID;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns a new list holding mLst's items, so adding to or removing from it leaves mLst
        /// unchanged.
        /// </summary>
        public static List<STType> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<STType>();
            }
        }

        /// <summary>
        /// Returns the items whose ID is in xLst, in mLst order. IDs that are repeated in xLst, or
        /// absent from mLst, add nothing to the result.
        /// </summary>
        public static List<STType> xGetLstFromLstID(List<string> xLst)
        {
            try
            {
                return mLst.FindAll(p => xLst.Contains(p.xID)).ToList();
            }
            catch
            {
                return new List<STType>();
            }
        }

        /// <summary>
        /// Gives the next three-character ID: the numeric maximum plus one, or "201" when none
        /// exist. For IDs 201, 205 and 209 it returns "210". A three-character ID that is not a
        /// number makes Convert.ToInt32 throw, so the result is "", which xValidate rejects. After
        /// "999" the result is "1000", which xValidate also rejects.
        /// </summary>
        public static string xGetNewID3()
        {
            try
            {
                List<STType> xLstT = mLst.FindAll(p => p.xID.Length == 3).OrderByDescending(p => p.xID).ToList();
                if (xLstT.Count == 0)
                {
                    return "201";
                }

                // This numeric sort is the one that decides which ID is the maximum.
                xLstT = xLstT.OrderByDescending(p => Convert.ToInt32(p.xID)).ToList();
                return Convert.ToString(Convert.ToInt32(xLstT[0].xID) + 1);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the largest xSeqNo plus one, 1 for an empty list, or 0 on an error; with 0, 1
        /// and 2 in use it returns 3. xAddClick and xReadFile both use it, so new items sort after
        /// existing ones.
        /// </summary>
        public static int xGetNewSeqNo()
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return 1;
                }

                List<STType> xLstT = mLst.OrderByDescending(p => p.xSeqNo).ToList();
                if (xLstT.Count == 0)
                {
                    return 1;
                }
                return xLstT[0].xSeqNo + 1;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Matches the name exactly, including case, unlike xGetIDFromName, which ignores case.
        /// </summary>
        public static bool xExists(string xSTType)
        {
            try
            {
                return mLst.Exists(p => p.xName == xSTType);
            }
            catch
            {
                return false;
            }
        }
    }
}
