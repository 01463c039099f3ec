/*
 * Keeps a three-level set of definitions in one static list and mirrors it to the table
 * dbo.PTM_PrjDCDef2. An entry's level comes from its ID length: three characters for a group, six
 * for a form whose ID starts with its group's ID, and nine for a column whose ID starts with its
 * form's ID. DownLoad fills the list from the table; edits change the list first and then write
 * back, by replacing the whole table (UpLoadAll), the columns of one form (UpLoadBy6), or a single
 * row by UPDATE, and every insert goes through the batched UpLoadDBActual. The tree and combo
 * helpers key their items by ID, which the add, update and move methods use to reselect the edited
 * node, and the CSV and spreadsheet imports build entries that then replace the table. Most
 * methods catch all exceptions and return false, an empty result or nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DrareRel;
using System.Text;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using DevExpress.XtraSpreadsheet;
using System.Diagnostics;
using DevExpress.Spreadsheet;

namespace DaldaDex
{
    /// <summary>
    /// All members are static, so there is one shared set of definitions per process, and lookups
    /// return nothing until DownLoad or an import has filled the list.
    /// </summary>
    public class RDCDefs
    {
        /// <summary>
        /// Cache of all rows of all three levels, mixed in one list; an entry's level is read from
        /// its ID length and its parent from its ID prefix. Lookups and tree fills read only this
        /// list, and the table changes only where a method calls an upload or runs its own
        /// statement.
        /// </summary>
        private static List<RDCDef> mLst = new List<RDCDef>();
        /// <summary>
        /// A null value is replaced by an empty string, so the parameter never carries null and the
        /// column receives '' instead.
        /// </summary>
        private static SqlParameter xStrParam(string xParamName, string xValue)
        {
            return new SqlParameter(xParamName, (object)xValue ?? "");
        }
        /// <summary>
        /// Runs one parameterized statement on the caller's open connection and disposes the
        /// command; exceptions go up to the caller.
        /// </summary>
        private static void xExeNonQuery(SqlConnection DBConn, string xSQL, List<SqlParameter> xParams)
        {
            using (SqlCommand oCmd = new SqlCommand(xSQL, DBConn))
            {
                oCmd.CommandType = CommandType.Text;
                oCmd.Parameters.AddRange(xParams.ToArray());
                oCmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Inserts the entries with multi-row INSERT statements of at most 100 rows each, stamping
        /// every row with the current user ID and one timestamp taken at the start, so all batches
        /// of a call share it. Returns false at the first failure; batches already sent stay unless
        /// the caller rolls back, as UpLoadBy6 and UpLoadAll do.
        /// </summary>
        public static bool UpLoadDBActual(SqlConnection DBConn,List<RDCDef> xLst)
        {
            try
            {
                // Ctr5 is the absolute index into xLst and Ctr10 the batch number; after a batch
                // Ctr5 holds the last index tried, and the loop exit reads it.
                int Ctr5 = 0;
                int Ctr10 = 0;
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                // Trace for 250 entries: batch 0 covers indexes 0 to 99 and ends with Ctr5 = 99,
                // batch 1 covers 100 to 199, and batch 2 adds 200 to 249 and ends with Ctr5 = 299,
                // which stops the loop. For exactly 200 entries a third pass finds no rows, so xGo
                // stays false and nothing is sent. An empty list makes one empty pass.
                do
                {
                    // Set once any row falls in this batch; without it an empty batch would build
                    // an INSERT with no VALUES.
                    bool xGo = false;
                StringBuilder SB = new StringBuilder();
                List<SqlParameter> xParams = new List<SqlParameter>();
                // Parameter suffixes restart at 0 in each batch because each batch is a separate
                // command. At 100 rows a batch uses 502 parameters, within SQL Server's 2100 per
                // command, and 100 rows are within its 1000-row limit for a VALUES list.
                for (int Ctr = 0; Ctr < 100; Ctr++)
                {
                    Ctr5 = (Ctr10 * 100) + Ctr;
                    if (Ctr5 < xLst.Count)
                    {
                            string P = Ctr.ToString();
                            // Integer fields go straight into the SQL text because they come from
                            // int values; string fields go through numbered parameters. Each tuple
                            // starts with a comma, which is stripped before the statement is sent.
                            SB.Append(",(@xID" + P + "," + xLst[Ctr5].xSeqNo.ToString() + "," + xLst[Ctr5].xColNo.ToString() + "," + xLst[Ctr5].xColSize.ToString() + ",@xType" + P + ",@xName" + P + ",@xSS" + P + "," + xLst[Ctr5].xShowSCAll.ToString() + ",@xIsReqD" + P + ",@xUserId,@xTimeStamp)");
                            xParams.Add(xStrParam("@xID" + P, xLst[Ctr5].xID));
                            xParams.Add(xStrParam("@xType" + P, xLst[Ctr5].xType));
                            xParams.Add(xStrParam("@xName" + P, xLst[Ctr5].xName));
                            xParams.Add(xStrParam("@xSS" + P, xLst[Ctr5].xSS));
                            // The bool is sent as its text, "True" or "False", which SQL Server
                            // converts for the xIsReqD column.
                            xParams.Add(xStrParam("@xIsReqD" + P, xLst[Ctr5].xIsReqD.ToString()));
                        xGo = true;
                    }
                }
                    Ctr10++;
                    if (xGo)
                    {
                        // These two parameters are shared by every tuple in the batch, so they are
                        // added once per batch.
                        xParams.Add(xStrParam("@xUserId", Convert.ToString(GVar.ConnString.UserID)));
                        xParams.Add(xStrParam("@xTimeStamp", xTimeStamp));
                        // Substring(1) drops the leading comma of the first tuple.
                        string xSQL = "INSERT INTO dbo.PTM_PrjDCDef2 (xID,xSeqNo,xColNo,xColSize,xType,xName,xSS,xShowSCAll,xIsReqD,xUserId,xTimeStamp) VALUES" + SB.ToString().Substring(1);
                        xExeNonQuery(DBConn, xSQL, xParams);
                    }
                } while (Ctr5 < xLst.Count);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Maps each remaining row of the reader to an RDCDef and trims the text columns. A
        /// conversion failure, such as a NULL or non-numeric xSeqNo, throws, and the method then
        /// returns an empty list instead of the rows read so far.
        /// </summary>
        public static List<RDCDef> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<RDCDef> xLst = new List<RDCDef>();
                while (oReader.Read())
                {
                    RDCDef xRDCDef = new RDCDef();

                    xRDCDef.xID = oReader["xID"].ToString().Trim();
                    xRDCDef.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString().Trim());
                    xRDCDef.xColNo = Convert.ToInt32(oReader["xColNo"].ToString().Trim());
                    xRDCDef.xColSize = Convert.ToInt32(oReader["xColSize"].ToString().Trim());
                    xRDCDef.xName = oReader["xName"].ToString().Trim();
                    xRDCDef.xSS = oReader["xSS"].ToString().Trim();
                    xRDCDef.xType = oReader["xType"].ToString().Trim();
                    // This field is not trimmed, but Convert.ToInt32 accepts surrounding
                    // whitespace anyway.
                    xRDCDef.xShowSCAll = Convert.ToInt32(oReader["xShowSCAll"].ToString());
                    // A NULL xIsReqD leaves the field at its default; UpDateIsReqD_ForLegacyData
                    // sets such rows to 1 in the table.
                    if (oReader["xIsReqD"] != null && oReader["xIsReqD"] != DBNull.Value)
                    {
                        xRDCDef.xIsReqD = Convert.ToBoolean(oReader["xIsReqD"]);
                    }
                    xLst.Add(xRDCDef);
                }
                return xLst;
            }
            catch
            {
                return new List<RDCDef>();
            }
        }
        /// <summary>
        /// Rewrites every form column (9-character ID) under one form. It renumbers their xSeqNo to
        /// 1..n in their current order, so gaps and duplicates left by adds or moves are closed.
        /// The rows for the group and the form themselves are not touched. The delete and the
        /// inserts run in one transaction, so a failed insert keeps the stored columns.
        /// </summary>
        public static void UpLoadBy6(SqlConnection DBConn, string xID6)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                xExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjDCDef2 WHERE LEN (xID) = 9 AND LEFT(xID,6) =@xID6", new List<SqlParameter> { xStrParam("@xID6", xID6) });
                // Sorting by the current xSeqNo before renumbering keeps the displayed order. For
                // example, stored numbers 2, 2, 5 become 1, 2, 3, and the two 2s stay in list
                // order because OrderBy is stable.
                List<RDCDef> xLst = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6).OrderBy(p => p.xSeqNo).ToList();
                for (int Ctr = 0; Ctr < xLst.Count; Ctr++)
                {
                    xLst[Ctr].xSeqNo = Ctr + 1;
                }
                // The new numbers are also in the shared mLst entries, because xLst holds the same
                // objects.
                bool xDone = UpLoadDBActual(DBConn, xLst);
                CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sets xIsReqD to 1 for rows stored with NULL there, so they read back as required; only
        /// the table changes, and mLst stays as it is until the next DownLoad.
        /// </summary>
        public static void UpDateIsReqD_ForLegacyData(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "UPDATE dbo.PTM_PrjDCDef2 SET xIsReqD = 1 WHERE  xIsReqD is null", false);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Deletes every row whose ID starts with xID3, including the forms and columns under it,
        /// then inserts only the entry whose ID is exactly xID3. Add3 calls it with an ID it has
        /// just derived from mLst.
        /// </summary>
        public static void UpLoadSingle3(SqlConnection DBConn, string xID3)
        {
            // 1. Upload to Database
            try
            {
                xExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjDCDef2 WHERE  LEFT(xID,3) =@xID3", new List<SqlParameter> { xStrParam("@xID3", xID3) });
                List<RDCDef> xLst = mLst.FindAll(p => p.xID == xID3);
                UpLoadDBActual(DBConn, xLst);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Deletes every row whose ID starts with xID6, including its columns, then inserts only
        /// the entry whose ID is exactly xID6, as Add6 needs for a newly made form.
        /// </summary>
        public static void UpLoadSingle6(SqlConnection DBConn, string xID6)
        {
            // 1. Upload to Database
            try
            {
                xExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjDCDef2 WHERE  LEFT(xID,6) =@xID6", new List<SqlParameter> { xStrParam("@xID6", xID6) });
                List<RDCDef> xLst = mLst.FindAll(p => p.xID == xID6);
                UpLoadDBActual(DBConn, xLst);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Replaces the whole table with the in-memory list: everything is deleted, then all of
        /// mLst is inserted in batches. Every row gets the current user and the same new timestamp.
        /// The delete and the inserts run in one transaction, so a failed insert keeps the stored
        /// rows.
        /// </summary>
        public static void UpLoadAll(SqlConnection DBConn)
        {
            // 1. Upload to Database
            try
            {
                    CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                    CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjDCDef2", false);
                bool xDone = UpLoadDBActual(DBConn, mLst);
                CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
            }
            catch
            {
            }
            }
        /// <summary>
        /// Removes an entry and, for a group or form, everything under it, first from the table and
        /// then from mLst. The level is chosen by ID length, and any other length does nothing. If
        /// the DELETE throws, mLst is left unchanged.
        /// </summary>
        public static void Delete(SqlConnection DBConn, string xID)
        {
            try
            {
                    if (xID.Length == 3)
                {
                    xExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjDCDef2 WHERE  LEFT(xID,3)= @xID", new List<SqlParameter> { xStrParam("@xID", xID.Substring(0, 3)) });
                    mLst.RemoveAll(p => p.xID.Substring(0, 3) == xID.Substring(0, 3));
                }
                else if (xID.Length == 6)
                {
                    xExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjDCDef2 WHERE  LEFT(xID,6)= @xID", new List<SqlParameter> { xStrParam("@xID", xID.Substring(0, 6)) });
                    // The length guard skips three-character entries, which are too short for
                    // Substring(0, 6).
                    mLst.RemoveAll(p => p.xID.Length >= 6 && p.xID.Substring(0, 6) == xID.Substring(0, 6));
                }
                else if (xID.Length == 9)
                {
                        xExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjDCDef2 WHERE xID= @xID", new List<SqlParameter> { xStrParam("@xID", xID) });
                    mLst.RemoveAll(p => p.xID == xID);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// mLst is emptied first, so a failed query or a failed row conversion leaves the cache
        /// empty, not stale.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            // Parsing Database data to xLst[]
            try
            {
                mLst.Clear();
                SqlCommand oCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjDCDef2", DBConn);
                oCmd.CommandType = CommandType.Text;
                using (SqlDataReader oReader = oCmd.ExecuteReader())
                {
                    mLst.AddRange(ActualDBDownLoad(oReader));
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Appends to the cache, or replaces it when xClear is true, and then rewrites the entire
        /// table, so the passed entries are stored together with everything already in mLst.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<RDCDef> xLst, bool xClear)
        {
            try
            {
                if (xClear)
                {
                    mLst.Clear();
                }
                mLst.AddRange(xLst);
                UpLoadAll(DBConn);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Creates a top-level entry at the end of the order. The name check ignores case and
        /// surrounding spaces and covers all top-level entries; a duplicate shows a message and
        /// adds nothing. After saving, the tree is rebuilt and the new node, found by its ID key,
        /// is selected.
        /// </summary>
        public static bool Add3(SqlConnection DBConn, TreeView TV, string xName)
        {
            try
            {
                RDCDef xRDCDef = new RDCDef();
                // The ID and sequence are computed before the entry is added, so they reflect only
                // existing entries: with top-level IDs 101 and 102 this gives 103.
                xRDCDef.xID = GetNewID3();
                xRDCDef.xSeqNo = GetNewSeqNo3();
                if (mLst.Exists(p => p.xID.Length == 3 && p.xName.ToLower().Trim() == xName.ToLower().Trim()))
                {
                    MessageBox.Show("Duplicate Name.");
                    return false;
                }
                xRDCDef.xColNo = 0;
                xRDCDef.xName = xName;
                xRDCDef.xShowSCAll = 0;
                mLst.Add(xRDCDef);
                UpLoadSingle3(DBConn, xRDCDef.xID);
                xPopTV(TV);
                TV.SelectedNode = TV.Nodes[xRDCDef.xID];
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Takes the group from the first three characters of the selected node's name, so a
        /// selected group, form or column all give the same group. With no selection, the null
        /// reference lands in the catch and false is returned.
        /// </summary>
        public static bool Add6(SqlConnection DBConn,TreeView TV, string xName)
        {
            try
            {
                // parent<<level-0>> is mandatory.
                string xID3 = TV.SelectedNode.Name.Substring(0, 3);
                RDCDef xRDCDef = new RDCDef();
                xRDCDef.xID = GetNewID6(xID3);
                xRDCDef.xSeqNo = GetNewSeqNo6(xID3);
                // A form name only has to be unique among forms of the same group.
                if (mLst.Exists(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3 && p.xName.ToLower().Trim() == xName.ToLower().Trim()))
                {
                    MessageBox.Show("Duplicate Name.");
                    return false;
                }
                xRDCDef.xColNo = 0;
                xRDCDef.xName = xName;
                xRDCDef.xShowSCAll = 0;
                
                mLst.Add(xRDCDef);
                UpLoadSingle6(DBConn,xRDCDef.xID);
                xPopTV(TV);
                // The lookup group node, then form node, works because xPopTV keys each node by
                // its ID.
                TV.SelectedNode = TV.Nodes[xID3].Nodes[xRDCDef.xID];
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Adds a column to the form that owns the selected node, which must be a form or a column;
        /// a group's three-character ID is too short and makes the call return false. Type,
        /// sub-selection, column number, width and flags come from the controls. All columns of the
        /// form are then rewritten through UpLoadBy6.
        /// </summary>
        public static bool Add9(SqlConnection DBConn, TreeView TV, ComboBox cmbTypes,ComboBox cmbSS,TextBox txtColNo,TextBox txtColSize, string xName,CheckBox chkShowSCAll, CheckBox chkIsreqD)
        {
            try
            {
                // parents<<level-0 and level-1> are mandatory.
                // Control txtColNo is returned with a number.
                string xID6 = TV.SelectedNode.Name.Substring(0, 6);
                RDCDef xRDCDef = new RDCDef();
                xRDCDef.xID = GetNewID9(xID6);
                xRDCDef.xSeqNo = GetNewSeqNo9(xID6);
                if (mLst.Exists(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6 && p.xName.ToLower().Trim() == xName.ToLower().Trim()))
                {
                    MessageBox.Show("Duplicate Name.");
                    return false;
                }
                xRDCDef.xName = xName;
                // When no type is picked, the first type in the combo is used.
                if (cmbTypes.SelectedIndex == -1) { cmbTypes.SelectedIndex = 0; }
                string xType = ((KeyValuePair<string,string>)cmbTypes.SelectedItem).Key;
                xRDCDef.xType = xType;
                // Only types returned by RDCDataTypes.GetTypesWithSS take a value from cmbSS;
                // other types store "-", which xPopTV reads as nothing to show. If such a type has
                // no selection, false is returned and nothing is added.
                List<string> xTypesWithSS = RDCDataTypes.GetTypesWithSS();
                xRDCDef.xSS = "-";
                if (xTypesWithSS.Contains(xType))
                {
                    if (cmbSS.SelectedIndex == -1) { return false; }
                    xRDCDef.xSS = ((KeyValuePair<string, string>)cmbSS.SelectedItem).Key;
                }
                // Blank column-number text gets the next free number, which is also written back
                // into txtColNo.
                if (txtColNo.Text.Trim() == "")
                {
                    txtColNo.Text = GetNewColNo(xID6).ToString();
                }
                // Text that doesn't parse gives 0.
                int xColNo = 0; int.TryParse(txtColNo.Text, out xColNo);
                // A number already used in this form is replaced by the next free one. With
                // columns 1, 2 and 5, typing 2 yields 6, and the text box shows it.
                if (mLst.Exists(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6 && p.xColNo == xColNo))
                {
                    txtColNo.Text = GetNewColNo(xID6).ToString();
                    int.TryParse(txtColNo.Text, out xColNo);
                }
                xRDCDef.xColNo = xColNo;
                // TryParse overwrites the 50 with 0 when the text doesn't parse, so blank or
                // non-numeric width ends up as 20 after the clamp; any width under 20 is raised to
                // 20.
                int ColSize = 50; int.TryParse(txtColSize.Text, out ColSize);
                if (ColSize < 20) { ColSize = 20; }
                xRDCDef.xColSize = ColSize;
                xRDCDef.xShowSCAll = chkShowSCAll.Checked ? 1 : 0;
                xRDCDef.xIsReqD = chkIsreqD.Checked;
                mLst.Add(xRDCDef);
                // Rewrites every column of the form, not just the new one.
                UpLoadBy6(DBConn, xID6);
                xPopTV(TV);
                TV.SelectedNode = TV.Nodes[xID6.Substring(0, 3)].Nodes[xID6].Nodes[xRDCDef.xID];
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns one more than the highest column number in the form, or 1 if the form has no
        /// columns. Gaps are not reused: 1, 2 and 5 give 6.
        /// </summary>
        private static int GetNewColNo(string xID6)
        {
            // Get a New ColNo from Existing ColNos
            int xColNo = 1;
            if (mLst.Exists(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6))
            {
                xColNo = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6).Max(p => p.xColNo) + 1;
            }
            return xColNo;
        }
        /// <summary>
        /// Renames a top-level entry. mLst is changed first, then one UPDATE keyed on the ID writes
        /// the entry's fields with the current user and a new timestamp; xColNo and xShowSCAll are
        /// forced to 0.
        /// </summary>
        public static bool Update3(SqlConnection DBConn, string xID3, TreeView TV, string xName)
        {
            try
            {
                RDCDef xRDCDef = GetByID(xID3);
                if (xRDCDef is null) { return false; }
                xRDCDef.xColNo = 0;
                xRDCDef.xName = xName;
                xRDCDef.xShowSCAll = 0;
                // Update Database.
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                // The int fields go directly into the SQL text; the strings, including the ID
                // written back unchanged, go as parameters, and @xWhereID picks the row.
                xExeNonQuery(DBConn, "UPDATE dbo.PTM_PrjDCDef2  SET xID = @xID,xSeqNo = " + xRDCDef.xSeqNo.ToString() + ",xColNo = " + xRDCDef.xColNo.ToString() + ",xType = @xType,xName = @xName,xSS =@xSS ,xShowSCAll = " + xRDCDef.xShowSCAll.ToString() + ",xIsReqD = @xIsReqD,xUserId = @xUserId,xTimeStamp = @xTimeStamp WHERE xID=@xWhereID ;",
                    new List<SqlParameter> { xStrParam("@xID", xRDCDef.xID), xStrParam("@xType", xRDCDef.xType), xStrParam("@xName", xRDCDef.xName), xStrParam("@xSS", xRDCDef.xSS), xStrParam("@xIsReqD", xRDCDef.xIsReqD.ToString()), xStrParam("@xUserId", Convert.ToString(GVar.ConnString.UserID)), xStrParam("@xTimeStamp", xTimeStamp), xStrParam("@xWhereID", xID3) });
                // Reload into TV.
                xPopTV(TV);
                TV.SelectedNode = TV.Nodes[xRDCDef.xID];
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Follows the same flow as Update3, adding a check that no other form in the same group
        /// has the name, with case ignored and spaces not trimmed.
        /// </summary>
        public static bool Update6(SqlConnection DBConn, string xID6, TreeView TV, string xName)
        {
            try
            {
                RDCDef xRDCDef = GetByID(xID6);
                if (xRDCDef is null) { return false; }
                xRDCDef.xColNo = 0;
                xRDCDef.xName = xName;
                xRDCDef.xShowSCAll = 0;

                if (mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID6.Substring(0, 3)).Exists(p => p.xID != xID6 && p.xName.ToLower() == xName.ToLower()))
                {
                    MessageBox.Show("Duplicate Name");
                    return false;
                }
                // Update Database.
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                xExeNonQuery(DBConn, "UPDATE dbo.PTM_PrjDCDef2  SET xID = @xID,xSeqNo = " + xRDCDef.xSeqNo.ToString() + ",xColNo = " + xRDCDef.xColNo.ToString() + ",xType = @xType,xName = @xName,xSS =@xSS ,xShowSCAll = " + xRDCDef.xShowSCAll.ToString() + ",xIsReqD = @xIsReqD, xUserId = @xUserId,xTimeStamp = @xTimeStamp WHERE xID=@xWhereID ;",
                    new List<SqlParameter> { xStrParam("@xID", xRDCDef.xID), xStrParam("@xType", xRDCDef.xType), xStrParam("@xName", xRDCDef.xName), xStrParam("@xSS", xRDCDef.xSS), xStrParam("@xIsReqD", xRDCDef.xIsReqD.ToString()), xStrParam("@xUserId", Convert.ToString(GVar.ConnString.UserID)), xStrParam("@xTimeStamp", xTimeStamp), xStrParam("@xWhereID", xID6) });
                // Reload into TV.
                xPopTV(TV);
                TV.SelectedNode = TV.Nodes[xRDCDef.xID.Substring(0, 3)].Nodes[xRDCDef.xID];
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Updates a column from the edit controls and writes it with one UPDATE keyed on xID9.
        /// Width follows the Add9 rule (unparsable text or values under 20 become 20), and the
        /// column number is taken as typed, with unparsable text giving 0. The name must be unique,
        /// ignoring case, among the other columns of the same form.
        /// </summary>
        public static bool Update9(SqlConnection DBConn, string xID9, TreeView TV, ComboBox cmbTypes, ComboBox cmbSS, TextBox txtColNo, TextBox txtColSize, string xName, CheckBox chkShowSCAll, CheckBox ChkIsReq)
        {
            try
            {
                // parents<<level-0 and level-1> are mandatory.
                RDCDef xRDCDef = GetByID(xID9);
                if (xRDCDef is null) { return false; }
                int xColNo = 0;int.TryParse(txtColNo.Text, out xColNo);
                xRDCDef.xColNo = xColNo;
                int ColSize = 50;int.TryParse(txtColSize.Text, out ColSize);
                if (ColSize < 20) { ColSize = 20; }
                xRDCDef.xColSize = ColSize;
                xRDCDef.xName = xName;

                if (mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID9.Substring(0, 6)).Exists(p => p.xID != xID9 && p.xName.ToLower() == xName.ToLower()))
                {
                    MessageBox.Show("Duplicate Name");
                    return false;
                }

                if (cmbTypes.SelectedIndex == -1) { cmbTypes.SelectedIndex = 0; }
                string xType = ((KeyValuePair<string,string>)cmbTypes.SelectedItem).Key;
                xRDCDef.xType = xType;
                List<string> xTypesWithSS = RDCDataTypes.GetTypesWithSS();
                xRDCDef.xSS = "-";
                if (xTypesWithSS.Contains(xType))
                {
                    if (cmbSS.SelectedIndex == -1) { return false; }
                    xRDCDef.xSS = ((KeyValuePair<string, string>)cmbSS.SelectedItem).Key;
                }
                if (chkShowSCAll.Checked) { xRDCDef.xShowSCAll = 1; } else { xRDCDef.xShowSCAll = 0; }
                xRDCDef.xIsReqD = ChkIsReq.Checked;
                // Update Database.
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                xExeNonQuery(DBConn, "UPDATE dbo.PTM_PrjDCDef2  SET xID = @xID,xSeqNo = " + xRDCDef.xSeqNo.ToString() + ",xColNo = " + xRDCDef.xColNo.ToString() + ",xColSize = " + xRDCDef.xColSize.ToString() + ",xName = @xName,xSS =@xSS ,xShowSCAll = " + xRDCDef.xShowSCAll.ToString() + ",xIsReqD = @xIsReqD,xUserId = @xUserId,xTimeStamp = @xTimeStamp WHERE xID =@xWhereID ;",
                    new List<SqlParameter> { xStrParam("@xID", xRDCDef.xID), xStrParam("@xName", xRDCDef.xName), xStrParam("@xSS", xRDCDef.xSS), xStrParam("@xIsReqD", xRDCDef.xIsReqD.ToString()), xStrParam("@xUserId", Convert.ToString(GVar.ConnString.UserID)), xStrParam("@xTimeStamp", xTimeStamp), xStrParam("@xWhereID", xID9) });
                // Reload into TV.
                xPopTV(TV);
                TV.SelectedNode = TV.Nodes[xRDCDef.xID.Substring(0, 3)].Nodes[xRDCDef.xID.Substring(0, 6)].Nodes[xRDCDef.xID];
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Saves which columns of a form are checked. All rows whose ID starts with the form's ID,
        /// the form row and its columns, are set to xShowSCAll = 0, the checked child nodes are
        /// then set to 1 in one UPDATE with an IN list, and mLst is reloaded from the table to
        /// match.
        /// </summary>
        public static bool UpdateSCSetting(SqlConnection DBConn, TreeNode xNode6)
        {
            // Node: Level-1
            try
            {
                string xID6 = xNode6.Name;
                if (GetByID(xID6) is null) { return false; }
                // Reset Entire SC of the form
                xExeNonQuery(DBConn, "UPDATE dbo.PTM_PrjDCDef2  SET xShowSCAll = 0 WHERE LEFT(xID,6) = @xID6 ;", new List<SqlParameter> { xStrParam("@xID6", xID6) });
                // Update the Selections
                string xIDs = "";
                List<SqlParameter> xParams = new List<SqlParameter>();
                // Only direct children are read, so xNode6 must be a form node; each checked node
                // adds a parameter @xID0, @xID1 and so on, in node order.
                foreach (TreeNode Nd in xNode6.Nodes)
                {
                    if (Nd.Checked)
                    {
                        string P = "@xID" + xParams.Count.ToString();
                        xIDs = xIDs + "," + P;
                        xParams.Add(xStrParam(P, Nd.Name));
                    }
                }
                // With no checked node, the method returns false after the reset has already run.
                if (xIDs.Length == 0)
                {
                    return false;
                }
                // For two checked nodes this yields (@xID0,@xID1).
                xIDs = "(" + xIDs.Substring(1) + ")";
                xExeNonQuery(DBConn, "UPDATE dbo.PTM_PrjDCDef2  SET  xShowSCAll = 1 WHERE  xID IN " + xIDs, xParams);
                DownLoad(DBConn);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the first entry with exactly this ID, or null when there is none, since that is
        /// List.Find's default for a class; callers test for null.
        /// </summary>
        public static RDCDef GetByID(string xID)
        {
            try
            {
                return mLst.Find(p => p.xID == xID);
            }
            catch
            {
                return new RDCDef();
            }
        }
        /// <summary>
        /// On a miss the out value ends as null, not the RDCDef made above, and false is returned.
        /// The match is exact and covers all levels.
        /// </summary>
        public static bool GetByName(string xName, out RDCDef xDCDef)
        {
            xDCDef = new RDCDef();
            try
            {
                xDCDef = mLst.Find(p => p.xName == xName); if (xDCDef is null) { return false; }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Reports found or not found for an exact ID; on a miss xDCDef is null.
        /// </summary>
        public static bool GetByID(string xID, out RDCDef xDCDef)
        {
            xDCDef = new RDCDef();
            try
            {
                xDCDef = mLst.Find(p => p.xID == xID); if (xDCDef is null) { return false; }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Next sequence number for a top-level entry: the highest existing one plus 1, or 1 when
        /// there are none, so 1, 2, 4 gives 5. A return of 0 signals an exception.
        /// </summary>
        public static int GetNewSeqNo3()
        {
            try
            {
                List<RDCDef> xLst = mLst.FindAll(p => p.xID.Length == 3).OrderByDescending(p => p.xSeqNo).ToList();
                if (xLst.Count == 0) { return 1; }
                return xLst.First().xSeqNo + 1;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Applies the GetNewSeqNo3 rule to the forms of one group.
        /// </summary>
        public static int GetNewSeqNo6(string xID3)
        {
            try
            {
                List<RDCDef> xLst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).OrderByDescending(p => p.xSeqNo).ToList();
                if (xLst.Count == 0) { return 1; }
                return xLst.First().xSeqNo + 1;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Applies the GetNewSeqNo3 rule to the columns of one form.
        /// </summary>
        public static int GetNewSeqNo9(string xID6)
        {
            try
            {
                List<RDCDef> xLst = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6).OrderByDescending(p => p.xSeqNo).ToList();
                if (xLst.Count == 0) { return 1; }
                return xLst.First().xSeqNo + 1;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Compares IDs as numbers and returns the highest plus 1 as text, so 101 and 102 give
        /// "103". "-" signals an exception, such as an ID that isn't numeric.
        /// </summary>
        public static string GetNewID3()
        {
            try
            {
                // First ID is 101.
                List<RDCDef> xLst = mLst.FindAll(p => p.xID.Length == 3).OrderByDescending(p => Convert.ToDouble(p.xID)).ToList();
                if (xLst.Count == 0) { return "101"; }
                return (Convert.ToDouble(xLst.First().xID) + 1).ToString();
            }
            catch
            {
                return "-";
            }
        }
        /// <summary>
        /// For group 101 with forms 101101 and 101102 the result is 101103; values of this size are
        /// exact in a double and convert back to text without decimals.
        /// </summary>
        public static string GetNewID6(string xID3)
        {
            try
            {
                //Ex: xID3 = 101 ; first ID is 101101.
                List<RDCDef> xLst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0,3)==xID3).OrderByDescending(p => Convert.ToDouble(p.xID)).ToList();
                if (xLst.Count == 0) { return xID3 + "101"; }
                return (Convert.ToDouble(xLst.First().xID) + 1).ToString();
            }
            catch
            {
                return "-";
            }
        }
        /// <summary>
        /// Uses the same scheme one level down: for form 101101 with columns 101101101 and
        /// 101101102 the result is 101101103.
        /// </summary>
        public static string GetNewID9(string xID6)
        {
            try
            {
                //Ex: xID6 = 101101 ; first ID is 101101101.
                List<RDCDef> xLst = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6).OrderByDescending(p => Convert.ToDouble(p.xID)).ToList();
                if (xLst.Count == 0) { return xID6 + "101"; }
                return (Convert.ToDouble(xLst.First().xID) + 1).ToString();
            }
            catch
            {
                return "-";
            }
        }
        /// <summary>
        /// Returns a new list with the same entries, so adding or removing items leaves mLst alone,
        /// but changing an entry's fields changes it in mLst.
        /// </summary>
        public static List<RDCDef> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<RDCDef>();
            }
        }
        /// <summary>
        /// Top-level entries in display order, ascending xSeqNo.
        /// </summary>
        public static List<RDCDef> GetList3()
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<RDCDef>();
            }
        }
        public static List<RDCDef> GetList6(string xID3)
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<RDCDef>();
            }
        }
        /// <summary>
        /// Forms of all groups together, ordered only by xSeqNo, so forms of different groups
        /// interleave.
        /// </summary>
        public static List<RDCDef> GetList6All()
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 6).OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<RDCDef>();
            }
        }
        /// <summary>
        /// Gives the same result as xGetList.
        /// </summary>
        public static List<RDCDef> GetListAll()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<RDCDef>();
            }
        }
    
        /// <summary>
        /// Columns of one form in display order.
        /// </summary>
        public static List<RDCDef> GetList9(string xID6)
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6).OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<RDCDef>();
            }
        }
        /// <summary>
        /// If no entry has the name, Find returns null and reading .xID throws; the catch turns
        /// that into false, with xID left as "".
        /// </summary>
        public static bool GetIDFromName(string xName, out string xID)
        {
            xID = "";
            try
            {
                xID = mLst.Find(p => p.xName == xName).xID;
                if (xID is null){ return false; }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Uses the pattern of GetIDFromName: a missing ID ends in the catch and returns false with
        /// xName left as "".
        /// </summary>
        public static bool GetNameFromID(string xID, out string xName)
        {
            xName = "";
            try
            {
                xName = mLst.Find(p => p.xID == xID).xName;
                if (xName is null) { return false; }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Builds the label "FormName : ColumnName" for a column; an ID that isn't nine characters,
        /// or a missing form or column, gives "".
        /// </summary>
        public static string GetFormColNameFromID(string xID9)
        {
            try
            {
                if (xID9.Length != 9) { return ""; }
                string xID6 = xID9.Substring(0, 6);
                string xName6 = mLst.Find(p => p.xID == xID6).xName;
                string xName9 = mLst.Find(p => p.xID == xID9).xName;
                return xName6 + " : " + xName9;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Splits on ':' and looks up the trimmed text after the first colon. The lookup uses that
        /// name alone across all entries, so the first entry in mLst with the name is returned; the
        /// form part is not used.
        /// </summary>
        public static bool GetIDFromFormColName(string FormColName, out string xID9)
        {
            xID9 = "";
            try
            {
                List<string> xNames = FormColName.Split(':').ToList();
                if (xNames.Count < 2) { return false; }
                var xRDCDef9 = mLst.Find(p => p.xName == xNames[1].Trim());
                if (xRDCDef9 is null) { return false; }
                xID9 = xRDCDef9.xID;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Loads an entry into the edit controls. The type, sub-selection and column number are
        /// cleared first, so a group or form shows only its name and checkboxes. For a column, each
        /// combo item is picked by building a KeyValuePair that equals the stored item, which
        /// matches only when the combo holds a pair with the same key and display text.
        /// </summary>
        public static void xPopInRev(string xID, ComboBox cmbTypes, ComboBox cmbSS, TextBox txtColNo, TextBox txtColSize, TextBox txtName, CheckBox chkShowSCAll, CheckBox chkIsReqD)
        {
            try
            {
                cmbTypes.SelectedIndex = -1;
                cmbSS.Text = "";
                cmbSS.SelectedIndex = -1;
                txtColNo.Text = "";
                RDCDef xRDCDef = GetByID(xID);if (xRDCDef is null) { return; }
                if (xRDCDef.xShowSCAll == 1) { chkShowSCAll.Checked = true; } else { chkShowSCAll.Checked = false; }
                if (xID.Length == 3 || xID.Length == 6) 
                { 
                    txtName.Text = xRDCDef.xName;
                }
                else
                {
                    txtName.Text = xRDCDef.xName;
                    txtColNo.Text = xRDCDef.xColNo.ToString();
                    txtColSize.Text = xRDCDef.xColSize.ToString();
                    string xType = xRDCDef.xType;
                    List<string> xSSTypes = RDCDataTypes.GetTypesWithSS();
                    cmbTypes.SelectedItem = new KeyValuePair<string, string>(xRDCDef.xType, RDCDataTypes.GetNameByID (xRDCDef.xType));
                    if (xSSTypes.Contains(xType))
                    {
                        cmbSS.SelectedItem = new KeyValuePair<string, string>(xRDCDef.xSS, SSs.GetNameFromID(xRDCDef.xSS));
                    }
                }
                chkIsReqD.Checked = xRDCDef.xIsReqD;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Rebuilds the three-level tree from mLst, each level in xSeqNo order, keying every node
        /// by its entry's ID for the TV.Nodes[id] lookups elsewhere. Column nodes read "Name :
        /// TypeName", plus " : SSName" when xSS isn't "-". With ChkBox true, columns flagged
        /// xShowSCAll = 1 start checked. There is no catch here, so errors reach the caller.
        /// </summary>
        public static void xPopTV(TreeView TV, bool ChkBox=false)
        {
            TV.Nodes.Clear();
            List<RDCDef> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
            for (int i = 0; i < xLst3.Count; i++)
            {
                TreeNode xNd3 = TV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);
                List<RDCDef> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xSeqNo).ToList();
                for (int i6 = 0; i6 < xLst6.Count; i6++)
                {
                    TreeNode xNd6 = xNd3.Nodes.Add(xLst6[i6].xID, xLst6[i6].xName);
                    List<RDCDef> xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[i6].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int i9 = 0; i9 < xLst9.Count; i9++)
                    {
                        string Txt = xLst9[i9].xName;
                        Txt = Txt + " : " + RDCDataTypes.GetNameByID(xLst9[i9].xType);
                        if (xLst9[i9].xSS != "-") { Txt = Txt + " : " + SSs.GetNameFromID(xLst9[i9].xSS); }
                        TreeNode xNd9 = xNd6.Nodes.Add(xLst9[i9].xID, Txt);
                        if (ChkBox && xLst9[i9].xShowSCAll == 1) { xNd9.Checked = true; }
                    }
                }
            }
        }
        /// <summary>
        /// Fills the tree with one root, the form itself, and its columns beneath it in xSeqNo
        /// order, labelled as in xPopTV; a missing form gives a root with an empty label.
        /// </summary>
        public static void xPopTVDef(TreeView TV, string xID6)
        {
            TV.Nodes.Clear();
            string xName6 = "";GetNameFromID(xID6, out xName6);
            TreeNode xNd3 = TV.Nodes.Add(xID6, xName6);
            List<RDCDef> xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6).OrderBy(p => p.xSeqNo).ToList();
                for (int i9 = 0; i9 < xLst9.Count; i9++)
                {
                    string Txt = xLst9[i9].xName;
                Txt = Txt + " : " + RDCDataTypes.GetNameByID(xLst9[i9].xType);
                if (xLst9[i9].xSS != "-") { Txt = Txt + " : " + SSs.GetNameFromID(xLst9[i9].xSS); }
                xNd3.Nodes.Add(xLst9[i9].xID, Txt);
            }
        }
        /// <summary>
        /// Builds the two-level version of xPopTV, groups and their forms, without columns.
        /// </summary>
        public static void xPopTVForms(TreeView TV)
        {
            TV.Nodes.Clear();
            List<RDCDef> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
            for (int i = 0; i < xLst3.Count; i++)
            {
                TreeNode xNd3 = TV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);
                List<RDCDef> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xSeqNo).ToList();
                for (int i6 = 0; i6 < xLst6.Count; i6++)
                {
                    xNd3.Nodes.Add(xLst6[i6].xID, xLst6[i6].xName);
                }

            }
        }
        /// <summary>
        /// Lists the forms of a group that have at least one column, as pairs with Key = ID and
        /// Value = name, which DisplayMember and ValueMember point at.
        /// </summary>
        public static void xPopCmb6(ComboBox xCmb, string xID3)
        {
            try
            {
                xCmb.DisplayMember = "Value";
                xCmb.ValueMember = "Key";
                xCmb.Items.Clear();
                xCmb.Text = "";
                List<RDCDef> xLst6 = GetList6(xID3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst6.Count; i++)
                {
                    if(GetList9(xLst6[i].xID).Count != 0)
                    {
                        xCmb.Items.Add(new KeyValuePair<string, string>(xLst6[i].xID, xLst6[i].xName));
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Lists the groups that have at least one form, in the same pair format as xPopCmb6.
        /// </summary>
        public static void xPopCmb3(ComboBox xCmb)
        {
            try
            {
                xCmb.DisplayMember = "Value";
                xCmb.ValueMember = "Key";
                xCmb.Items.Clear();
                xCmb.Text = "";
                List<RDCDef> xLst3 = GetList3().OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    if (GetList6(xLst3[i].xID).Count != 0)
                    {
                        xCmb.Items.Add(new KeyValuePair<string, string>(xLst3[i].xID, xLst3[i].xName));
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Swaps the selected top-level entry with its neighbour in xSeqNo order, then rewrites the
        /// whole table and refreshes the tree. Only a selected root node with a three-character ID
        /// qualifies, and at least two top-level entries must exist.
        /// </summary>
        public static void xMoveUpOrDown3(SqlConnection DBConn,TreeView TV, bool MoveUp)
        {
            try
            {
                if (TV.SelectedNode is null || TV.SelectedNode.Level != 0) { return; }
                string xID = TV.SelectedNode.Name;

                List<RDCDef> xLst = new List<RDCDef>();

                if (xID.Length != 3) { return; }
                xLst = mLst.FindAll(p => p.xID.Length == 3);
                if (xLst.Count <2) { return; }
                xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                // Re-arrange if duplicate index.
                if (xLst.Count != xLst.Select(p => p.xSeqNo).Distinct().Count())
                {
                    // Runs only when sequence numbers repeat: they are renumbered 0 to n-1 in
                    // sorted order so that the swap below changes the order, so 1, 1, 2 becomes 0,
                    // 1, 2.
                    for (int i = 0; i < xLst.Count; i++)
                    {
                        xLst[i].xSeqNo = i;
                    }
                }
                
                // Reversing turns a move down into a move up in the reversed list, so the entry
                // always swaps with the one before it; an entry already first does not move.
                if (!MoveUp) { xLst.Reverse(); }
                if (xLst[0].xID == xID ) { return; }
                // Trace of a move up with A=1, B=2, C=3 and C selected: C gets 2 and B gets 3, so
                // the order becomes A, C, B.
                for (int i = 1; i < xLst.Count; i++)
                {
                    if (xLst[i].xID == xID)
                    {
                        int xSeqNo = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                        xLst[i - 1].xSeqNo = xSeqNo;
                    }
                }
                // Writes every level, because UpLoadAll replaces the whole table from mLst.
                UpLoadAll(DBConn);
                xPopTV(TV);
                PTMFunctions.SelectNode(TV, xID, false);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Runs the steps of xMoveUpOrDown3 for a form among the forms of its group; the selected
        /// node must not be a root and must have a six-character ID.
        /// </summary>
        public static void xMoveUpOrDown6(SqlConnection DBConn, TreeView TV, bool MoveUp)
        {
            try
            {
                if (TV.SelectedNode is null || TV.SelectedNode.Level == 0) { return; }
                string xID6 = TV.SelectedNode.Name;
                List<RDCDef> xLst = new List<RDCDef>();
                if (xID6.Length != 6) { return; }
                xLst = mLst.FindAll(p => p.xID.Substring(0, 3) == xID6.Substring(0, 3) && p.xID.Length == 6);
                if (xLst.Count < 2) { return; }
                xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                // Re-arrange if duplicate index.
                if (xLst.Count != xLst.Select(p => p.xSeqNo).Distinct().Count())
                {
                    for (int i = 0; i < xLst.Count; i++)
                    {
                        xLst[i].xSeqNo = i;
                    }
                }
                if (!MoveUp) { xLst.Reverse(); }
                if (xLst[0].xID == xID6) { return; }
                for (int i = 1; i < xLst.Count; i++)
                {
                    if (xLst[i].xID == xID6)
                    {
                        int xSeqNo = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                        xLst[i - 1].xSeqNo = xSeqNo;
                    }
                }
                UpLoadAll(DBConn);
                xPopTV(TV);
                PTMFunctions.SelectNode(TV, xID6, true);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Runs the same steps for a column among its form's columns; only that form's columns are
        /// rewritten, through UpLoadBy6, which then numbers them 1 to n in the new order.
        /// </summary>
        public static void xMoveUpOrDown9(SqlConnection DBConn, TreeView TV, bool MoveUp)
        {
            try
            {
                if (TV.SelectedNode is null || TV.SelectedNode.Level != 2) { return; }
                string xID9 = TV.SelectedNode.Name;
                List<RDCDef> xLst = new List<RDCDef>();
                if (xID9.Length != 9) { return; }
                xLst = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID9.Substring(0, 6));
                if (xLst.Count < 2) { return; }
                xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                // Re-arrange if duplicate index.
                if (xLst.Count != xLst.Select(p => p.xSeqNo).Distinct().Count())
                {
                    for (int i = 0; i < xLst.Count; i++)
                    {
                        xLst[i].xSeqNo = i;
                    }
                }
                if (!MoveUp) { xLst.Reverse(); }
                if (xLst[0].xID == xID9) { return; }
                for (int i = 1; i < xLst.Count; i++)
                {
                    if (xLst[i].xID == xID9)
                    {
                        int xSeqNo = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                        xLst[i - 1].xSeqNo = xSeqNo;
                    }
                }

                UpLoadBy6(DBConn, xID9.Substring(0, 6));
                xPopTV(TV);
                PTMFunctions.SelectNode(TV, xID9, true);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Exports mLst to a timestamped CSV in the data folder: a header, then each group followed
        /// by its forms, and each form followed by its columns, in mLst order rather than xSeqNo
        /// order. With xOpen true, the file is then opened by the shell in its default application.
        /// </summary>
        public static bool xWriteToFile(bool xOpen)
        {
            try
            {
                string xFileName = GVar.Path.DataFile + "601_DCDef- " + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                List<RDCDef> xLst3 = new List<RDCDef>();
                xLst3 = mLst.FindAll(p=>p.xID.Length ==  3);
                string Txt = "";
                StringBuilder SB = new StringBuilder();
                SB.AppendLine("xID,xSeqNo,xColNo,xType,xColSize,xName,xSS");
                if (xLst3.Count > 0)
                {
                    //Write L3
                    for (int i = 0; i < xLst3.Count; i++)
                    {
                        Txt = xLst3[i].xID + "," + xLst3[i].xSeqNo.ToString() + "," + xLst3[i].xColNo.ToString() + "," + xLst3[i].xType +"," + xLst3[i].xColSize.ToString() + "," + xLst3[i].xName + "," + xLst3[i].xSS;
                        SB.AppendLine(Txt);
                        //Write L6
                        List<RDCDef> xLst6 = new List<RDCDef>();
                        xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0,3) == xLst3[i].xID);
                        for (int i6=0;i6<xLst6.Count;i6++)
                        {
                            Txt = xLst6[i6].xID + "," + xLst6[i6].xSeqNo.ToString() + "," + xLst6[i6].xColNo.ToString() + "," + xLst6[i6].xType + "," + xLst6[i6].xColSize.ToString() + "," + xLst6[i6].xName + "," + xLst6[i6].xSS;
                            SB.AppendLine(Txt);
                            //Write L9
                            List<RDCDef> xLst9 = new List<RDCDef>();
                            xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[i6].xID);
                            for (int i9 = 0; i9 < xLst9.Count; i9++)
                            {
                                // Column rows store the sub-selection's name instead of its ID,
                                // while group and form rows write xSS as is; xReadFile turns these
                                // names back into IDs.
                                Txt = xLst9[i9].xID + "," + xLst9[i9].xSeqNo.ToString() + "," + xLst9[i9].xColNo.ToString() + "," + xLst9[i9].xType + "," + xLst9[i9].xColSize.ToString() + "," + xLst9[i9].xName + "," + SSs.GetNameFromID(xLst9[i9].xSS);
                                SB.AppendLine(Txt);
                            }
                        }
                    }
                }
                StreamWriter SW = new StreamWriter(xFileName);
                SW.Write(SB);
                SW.Close();SW.Dispose();
                if (xOpen)
                {
                    Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Imports a CSV in the xWriteToFile layout, skipping the header line, and replaces mLst
        /// and the whole table with it if xValidateReadData accepts it. A parse error such as a
        /// non-numeric sequence makes it return false, and mLst changes only after every line has
        /// parsed and passed validation.
        /// </summary>
        public static bool xReadFile(SqlConnection DBConn,string xFileName)
        {
            try
            {
                int Ctr = 0;
                StreamReader SR = new StreamReader(xFileName);
                string lc_Rec = "";
                string[] lc_Arr;
                List<RDCDef> xLst = new List<RDCDef>();
                SR.ReadLine();
                do
                {
                    Ctr++;
                    lc_Rec = SR.ReadLine();
                    if (lc_Rec is null) { break; }
                    lc_Arr = lc_Rec.Split(',');
                    // Lines with fewer than five fields are skipped.
                    if (lc_Arr.Count() >= 5)
                    {
                        RDCDef xRDCDef = new RDCDef();
                        xRDCDef.xID = lc_Arr[0];
                        xRDCDef.xSeqNo = Convert.ToInt32(lc_Arr[1]);
                        xRDCDef.xColNo=Convert.ToInt32(lc_Arr[2]);
                        xRDCDef.xType = lc_Arr[3];
                        xRDCDef.xColSize = Convert.ToInt32(lc_Arr[4]);
                        // Widths under 20 are raised to 20, the same floor used by Add9 and
                        // Update9.
                        if (xRDCDef.xColSize < 20) { xRDCDef.xColSize = 20; }
                        xRDCDef.xName = lc_Arr[5];
                        // For these type codes the seventh field is a name, turned back into an ID
                        // within the category that matches the type; other types keep the xSS the
                        // new RDCDef starts with.
                        if(xRDCDef.xType=="105") 
                        {
                            SSs.GetIDFromName("Item", lc_Arr[6], out xRDCDef.xSS);
                        }
                        if (xRDCDef.xType == "106")
                        {
                            SSs.GetIDFromName("WF", lc_Arr[6], out xRDCDef.xSS);
                        }
                        if (xRDCDef.xType == "107")
                        {
                            SSs.GetIDFromName("Resource", lc_Arr[6], out xRDCDef.xSS);
                        }
                        if (xRDCDef.xType == "108")
                        {
                            SSs.GetIDFromName("Processor", lc_Arr[6], out xRDCDef.xSS);
                        }
                        if (xRDCDef.xType == "201")
                        {
                            SSs.GetIDFromName("Structure", lc_Arr[6], out xRDCDef.xSS);
                        }
                        
                        xLst.Add(xRDCDef);
                    }
                } while (lc_Rec != null);
                SR.Close();
                if (!xValidateReadData(xLst))
                {
                    MessageBox.Show("Duplicate Name or Id or Seq No");return false;
                }
                // Reached only after validation, so a rejected file leaves mLst and the table as
                // they were.
                mLst.Clear();
                mLst.AddRange(xLst);
                UpLoadAll(DBConn);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Checks a list before it replaces mLst. IDs must be unique overall; names must be unique,
        /// ignoring case, among groups, among the forms of each group and among the columns of each
        /// form; and column numbers must be unique within each form. Columns "Qty" and "qty" in one
        /// form fail. Forms or columns whose parent isn't in the list are not checked.
        /// </summary>
        public static bool xValidateReadData(List<RDCDef> xLst)
        {
            try
            {
                // Check for duplicate IDs
                if (xLst.Count != xLst.Select(p => p.xID).Distinct().Count())
                {
                    return false;
                }
                // Check for duplicate Names L3
                List<RDCDef> xLst3 = new List<RDCDef>();
                xLst3 = xLst.FindAll(p => p.xID.Length == 3);
                if (xLst3.Count != xLst3.Select(p => p.xName.ToLower()).Distinct().Count())
                {
                    return false;
                }
                // Check for duplicate IDs L3
                if (xLst3.Count != xLst3.Select(p => p.xID).Distinct().Count())
                {
                    return false;
                }
                for (int i = 0; i < xLst3.Count; i++)
                {
                    List<RDCDef> xLst6 = new List<RDCDef>();
                    xLst6 = xLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID);
                    if (xLst6.Count != xLst6.Select(p => p.xName.ToLower()).Distinct().Count())
                    {
                        return false;
                    }
                    if (xLst6.Count != xLst6.Select(p => p.xID).Distinct().Count())
                    {
                        return false;
                    }
                    for (int i6 = 0; i6 < xLst6.Count; i6++)
                    {
                        List<RDCDef> xLst9 = new List<RDCDef>();
                        xLst9 = xLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[i6].xID);
                        //duplicate Name
                        if (xLst9.Count != xLst9.Select(p => p.xName.ToLower()).Distinct().Count())
                        {
                            return false;
                        }
                        //duplicate ID
                        if (xLst9.Count != xLst9.Select(p => p.xID).Distinct().Count())
                        {
                            return false;
                        }
                        //duplicate ColNo
                        if (xLst9.Count != xLst9.Select(p => p.xColNo).Distinct().Count())
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Picks a name for an entry: the trimmed text if there is any, otherwise the node's own
        /// text for a root, its parent's text for a second-level node, and "" for anything deeper.
        /// </summary>
        public static string xCheckForDefaultName(TextBox xTxtName, TreeNode xNode)
        {
            try
            {
                if (xTxtName.Text.Trim() != "")
                {
                    return xTxtName.Text.Trim();
                }
                if (xNode.Level == 0)
                {
                    return xNode.Text;
                }
                if (xNode.Level == 1)
                {
                    return xNode.Parent.Text;
                }
                return xTxtName.Text.Trim();
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Turns a workbook into a new group named from the file name; each worksheet becomes a
        /// form, and each column of a sheet's used range becomes a column named from the sheet's
        /// first row. The whole table is then rewritten. Each entry is added to mLst before the
        /// next ID is computed, so GetNewID6 and GetNewID9 see it and hand out consecutive IDs,
        /// such as forms 103101 and 103102 under group 103.
        /// </summary>
        public static void SaveWB(SqlConnection DBConn,IWorkbook WB, string xFileName)
        {
            try
            {
                // Container
                List<string> xSheets = new List<string>();
                for (int Ctr=0;Ctr<WB.Worksheets.Count;Ctr++)
                {
                    Worksheet ws = WB.Worksheets[Ctr];
                    xSheets.Add(ws.Name);
                }
                GetListAll();
                string xID3 = GetNewID3();
                int xSeqNo3 = GetNewSeqNo3();
                string xName3 = PTMFunctions.xRemoveUnwantedChar(Path.GetFileNameWithoutExtension(xFileName));
                RDCDef RDC3 = new RDCDef();
                RDC3.xID = xID3;RDC3.xSeqNo = xSeqNo3;RDC3.xName = xName3;RDC3.xIsReqD = true;
                // Added before the sheet loop, so GetNewID6 finds no forms under the new group and
                // starts at its ID plus "101".
                mLst.Add(RDC3);
                for (int Ctr = 0; Ctr < xSheets.Count; Ctr++)
                {
                    RDCDef RDC6 = new RDCDef();
                    RDC6.xID = GetNewID6(RDC3.xID);RDC6.xSeqNo = GetNewSeqNo6(RDC3.xID);RDC6.xName = xSheets[Ctr];RDC6.xIsReqD = true;
                    mLst.Add(RDC6);
                    Worksheet Ws = WB.Worksheets[xSheets[Ctr]];
                    // The used range's column count sets how many cells of the first row are read,
                    // counting from its first cell.
                    int ColCount = Ws.GetUsedRange().ColumnCount;
                    for (int Ctr3 = 0; Ctr3 < ColCount; Ctr3++)
                    {
                        RDCDef RDC9 = new RDCDef();
                        RDC9.xID = GetNewID9(RDC6.xID);
                        RDC9.xSeqNo = GetNewSeqNo9(RDC6.xID);
                        RDC9.xName = Ws.Rows[0][Ctr3].Value.ToString();
                        RDC9.xIsReqD = true;
                        mLst.Add(RDC9);
                    }
                }
                // Upload
                UpLoadAll(DBConn);
            }
            catch
            {
            }
        }
    }
}
