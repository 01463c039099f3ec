/*
 * Keeps an in-memory list of style-definition records, loads it from and saves it to the
 * PTM_RTFormDef912 table, and drives the WinForms tree views, combo boxes and text boxes used to
 * add, edit, show and delete those records. Records with 9-character IDs are style headers;
 * records with 12-character IDs are detail rows under the style whose ID is their first nine
 * characters; the first six characters of any ID name the owning form. Every lookup and tree-fill
 * method reads the shared static list, so DownLoad must run first. Add and update methods change
 * that list and write each record with a delete-then-insert through UpLoadSingle. CSV export and
 * import, spreadsheet reporting and bulk cleanup rebuild the whole table through UpLoadAll.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using File = System.IO.File;
using StreamReader = System.IO.StreamReader;
using StreamWriter = System.IO.StreamWriter;
using StringBuilder = System.Text.StringBuilder;

namespace DaldaDex
{

    /// <summary>
    /// Static-only holder: every member works on the single shared list below, so all forms that
    /// use it see the same cached rows.
    /// </summary>
    public class RTFormDef912s
    {

        /// <summary>
        /// Process-wide cache of every record in the table, 9-character style headers and
        /// 12-character detail rows together. DownLoad, xReadAll and xReadByFormID replace or
        /// refill it; the add, update and delete methods edit it in place. Lookups assume each
        /// record has a non-null xID.
        /// </summary>
        private static List<CQBClasses.RTFormDef912> mLst = new List<CQBClasses.RTFormDef912>();

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, for example
        /// it's becomes it''s. A null input is returned as null, and string concatenation then adds
        /// nothing for it.
        /// </summary>
        private static String xSqlEsc(String xValue)
        {
            if (xValue == null) { return xValue; }
            return xValue.Replace("'", "''");
        }

        /// <summary>
        /// Inserts the given records as multi-row INSERT statements of up to 100 rows each. Nothing
        /// is deleted here; callers delete the rows they are replacing first. Returns false on the
        /// first exception, and batches already run stay in the table.
        /// </summary>
        public static bool ActualDBUpLoad(Microsoft.Data.SqlClient.SqlConnection DBConn, List<CQBClasses.RTFormDef912> xLst)
        {
            try
            {

                // x is the list index being placed; y counts finished batches. Every row written
                // in this call gets the same timestamp string.
                int x = 0;
                int y = 0;
                String xdtime = DateTime.Now.ToString("yyyyMMddHHmmss");
                // Worked example with 250 records: pass one takes indexes 0 to 99, pass two 100 to
                // 199, pass three 200 to 249 and ends with x = 299, which stops the loop. With
                // exactly 100 records, a second pass finds nothing, leaves xOK false and sends no
                // statement.
                do
                {
                    bool xOK = false;
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < 100; i++)
                    {

                        // Maps batch number and slot to a list index, so batch 2, slot 5 reads
                        // index 205.
                        x = y * 100 + i;
                        if (x < xLst.Count)
                        {
                            CQBClasses.RTFormDef912 xT = xLst[x];
                            // Each row starts with a comma. Text columns are escaped and quoted.
                            // The two sequence numbers go in unquoted as integers. The user ID
                            // comes from the global connection settings. Only the xName1 of each
                            // column object is stored.
                            sb.Append(",('" + xSqlEsc(xT.xID) + "','" + xSqlEsc(xT.xStyleName) + "','"
                                + xSqlEsc(xT.xType) + "','" + xSqlEsc(xT.xItemID.xName1) + "','" + xSqlEsc(xT.xItemComp.xName1) + "','"
                                + xSqlEsc(xT.xResID.xName1) + "','" + xSqlEsc(xT.xResComp.xName1) + "','"
                                + xSqlEsc(xT.xProc1.xName1) + "','" + xSqlEsc(xT.xProc2.xName1) + "','" + xSqlEsc(xT.xProc3.xName1) + "','"
                                + xSqlEsc(xT.xProc11.xName1) + "','" + xSqlEsc(xT.xProc12.xName1) + "','" + xSqlEsc(xT.xProc13.xName1) + "',"
                                + xT.xRowSeqNo.ToString() + "," + xT.xStyleSeqNo.ToString() + ",'" + xSqlEsc(CQBClasses.GVar.ConnString.UserID) + "','" + xdtime + "')");

                            // Marks that the batch has at least one row, so a trailing empty pass
                            // runs no INSERT.
                            xOK = true;
                        }
                    }
                    y = y + 1;
                    if (xOK)
                    {
                        // Substring(1) drops the leading comma of the first row, leaving a valid
                        // VALUES list.
                        String strTmp = @"INSERT INTO dbo.PTM_RTFormDef912 (xID,xStyleName,xType,xItemID,xItemComp,xResID,xResComp,xProc1,xProc2,xProc3,xProc11,xProc12,xProc13,xRowSeqNo,xStyleSeqNo,xUserId,xTimeStamp) VALUES"
                        + sb.ToString().Substring(1);

                        // The return value is not checked here, so a failed batch does not stop
                        // later batches.
                        CQSQL.ExeNonQuery(DBConn, strTmp);
                    }
                } while (x < xLst.Count);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, such as a null column object on a record, makes the whole upload
                // report failure.
                return false;
            }
        }

        /// <summary>
        /// Turns every remaining row of an open reader into a record, trimming text columns and
        /// wrapping each reference column in an RTColumn together with its column name. On any
        /// exception, such as a DBNull sequence number, it returns an empty list and drops the rows
        /// already read.
        /// </summary>
        public static List<CQBClasses.RTFormDef912> ActualDBDownLoad(Microsoft.Data.SqlClient.SqlDataReader oReader)
        {
            try
            {
                List<CQBClasses.RTFormDef912> xLst = new List<CQBClasses.RTFormDef912>();
                // Reads until the reader is exhausted, so the caller owns and disposes the reader.
                while (oReader.Read())
                {
                    CQBClasses.RTFormDef912 xT = new CQBClasses.RTFormDef912();
                    xT.xID = oReader["xID"].ToString().Trim();
                    xT.xStyleName = oReader["xStyleName"].ToString().Trim();
                    xT.xType = oReader["xType"].ToString().Trim();
                    // Convert.ToInt32 throws on DBNull, so a null sequence number aborts the whole
                    // read.
                    xT.xRowSeqNo = System.Convert.ToInt32(oReader["xRowSeqNo"]);
                    xT.xStyleSeqNo = System.Convert.ToInt32(oReader["xStyleSeqNo"]);
                    xT.xItemID = new CQBClasses.RTColumn(oReader["xItemID"].ToString().Trim(), "xItemID");
                    xT.xItemComp = new CQBClasses.RTColumn(oReader["xItemComp"].ToString().Trim(), "xItemComp");
                    xT.xResID = new CQBClasses.RTColumn(oReader["xResID"].ToString().Trim(), "xResID");
                    xT.xResComp = new CQBClasses.RTColumn(oReader["xResComp"].ToString().Trim(), "xResComp");
                    xT.xProc1 = new CQBClasses.RTColumn(oReader["xProc1"].ToString().Trim(), "xProc1");
                    xT.xProc2 = new CQBClasses.RTColumn(oReader["xProc2"].ToString().Trim(), "xProc2");
                    xT.xProc3 = new CQBClasses.RTColumn(oReader["xProc3"].ToString().Trim(), "xProc3");
                    xT.xProc11 = new CQBClasses.RTColumn(oReader["xProc11"].ToString().Trim(), "xProc11");
                    xT.xProc12 = new CQBClasses.RTColumn(oReader["xProc12"].ToString().Trim(), "xProc12");
                    xT.xProc13 = new CQBClasses.RTColumn(oReader["xProc13"].ToString().Trim(), "xProc13");
                    xLst.Add(xT);
                }
                return xLst;
            }
            catch (Exception ex)
            {
                // Callers cannot tell an empty table from a failed read.
                return new List<CQBClasses.RTFormDef912>();
            }
        }

        /// <summary>
        /// Replaces the whole table with the cache: it deletes every row and then bulk-inserts
        /// mLst. If the delete fails, nothing is inserted and false is returned. If the insert then
        /// fails, the table is left empty or partly filled.
        /// </summary>
        public static bool UpLoadAll(Microsoft.Data.SqlClient.SqlConnection DBConn)
        {
            try
            {
                String strTmp = @"DELETE FROM dbo.PTM_RTFormDef912";
                if (!CQSQL.ExeNonQuery(DBConn, strTmp)) { return false; }
                return ActualDBUpLoad(DBConn, mLst);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes one record as an upsert: every row with the same xID is deleted, then the record
        /// is inserted. Returns false when either step fails. The cache is not touched.
        /// </summary>
        public static bool UpLoadSingle(Microsoft.Data.SqlClient.SqlConnection DBConn, CQBClasses.RTFormDef912 xNew)
        {
            try
            {
                String strTmp = @"DELETE FROM dbo.PTM_RTFormDef912 WHERE xID = '" + xSqlEsc(xNew.xID) + "'";
                if (!CQSQL.ExeNonQuery(DBConn, strTmp)) { return false; }
                // Wraps the single record in a list so it goes through the same batched insert
                // path as bulk uploads.
                return ActualDBUpLoad(DBConn, new List<CQBClasses.RTFormDef912>() { xNew });
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Reloads the whole cache from the table. Errors are swallowed.
        /// </summary>
        public static void DownLoad(Microsoft.Data.SqlClient.SqlConnection DBConn)
        {
            try
            {
                // The cache is cleared before the query, so a failed query or read leaves it empty
                // rather than stale.
                mLst.Clear();
                Microsoft.Data.SqlClient.SqlCommand oCmd;
                Microsoft.Data.SqlClient.SqlDataReader oReader;
                String strTmp = @"SELECT * FROM dbo.PTM_RTFormDef912";
                oCmd = new Microsoft.Data.SqlClient.SqlCommand(strTmp, DBConn);
                oCmd.CommandType = System.Data.CommandType.Text;
                using (oReader = oCmd.ExecuteReader())
                {
                    // Replaces the list reference, so a list obtained earlier through xGetList
                    // keeps the old rows.
                    mLst = ActualDBDownLoad(oReader);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Reads one record straight from the database by exact ID with a parameterised query,
        /// bypassing the cache. Returns false and a blank record when no row matches or an error
        /// occurs. When several rows match, the first one read wins.
        /// </summary>
        public static bool DownLoad(Microsoft.Data.SqlClient.SqlConnection DBConn, String xID, out CQBClasses.RTFormDef912 xT)
        {
            xT = new CQBClasses.RTFormDef912();
            try
            {
                Microsoft.Data.SqlClient.SqlCommand oCmd;
                Microsoft.Data.SqlClient.SqlDataReader oReader;
                String strTmp = @"SELECT * FROM dbo.PTM_RTFormDef912 WHERE xID = @xID";
                oCmd = new Microsoft.Data.SqlClient.SqlCommand(strTmp, DBConn);
                oCmd.CommandType = System.Data.CommandType.Text;
                // A null ID is sent as an empty string, which matches only rows whose xID is
                // empty.
                oCmd.Parameters.AddWithValue("@xID", (object)xID ?? "");
                using (oReader = oCmd.ExecuteReader())
                {
                    List<CQBClasses.RTFormDef912> xLst = ActualDBDownLoad(oReader);
                    if (xLst.Count == 0) { return false; }
                    xT = xLst[0];
                    return true;
                }
            }

            catch (Exception ex)
            {
                return false;
            }
        }


        /// <summary>
        /// Replaces the cache contents with the given records and then rewrites the entire table
        /// from them. The upload result is discarded, so the caller cannot tell whether the table
        /// was saved.
        /// </summary>
        public static void Set_mLst(Microsoft.Data.SqlClient.SqlConnection DBConn, List<CQBClasses.RTFormDef912> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                UpLoadAll(DBConn);

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Copies every row stamped with the given deletion timestamp from the xDel_ backup table
        /// back into the live table. The cache is not refreshed, so restored rows appear only after
        /// the next DownLoad.
        /// </summary>
        public static bool Recover(Microsoft.Data.SqlClient.SqlConnection DBConn, String xDelTimeStamp)
        {
            try
            {
                String strTmp = @"INSERT INTO dbo.PTM_RTFormDef912 (xID,xStyleName,xType,xItemID,xItemComp,xResID,xResComp,xProc1,xProc2,xProc3,xProc11,xProc12,xProc13,xRowSeqNo,xStyleSeqNo,xUserId,xTimeStamp)"
                +"SELECT xID,xStyleName,xType,xItemID,xItemComp,xResID,xResComp,xProc1,xProc2,xProc3,xProc11,xProc12,xProc13,xRowSeqNo,xStyleSeqNo,xUserId,xTimeStamp "
                + "FROM dbo.xDel_PTM_RTFormDef912 "
                + "WHERE DelTimeStamp = '" + xSqlEsc(xDelTimeStamp) + "'";

                return CQSQL.ExeNonQuery(DBConn, strTmp);
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Returns a shallow copy, so callers can add or remove entries without changing the cache,
        /// but edits to the records themselves still reach the shared objects.
        /// </summary>
        public static List<CQBClasses.RTFormDef912> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch (Exception ex)
            {
                return new List<CQBClasses.RTFormDef912>();
            }

        }

        /// <summary>
        /// Makes the next detail-row ID under a style: the highest existing 12-character ID with
        /// that 9-character prefix, plus one. Example: style 123456101 with no rows gives
        /// 123456101101, and with row 123456101105 present it gives 123456101106. Returns an empty
        /// string on any error, such as a non-numeric ID.
        /// </summary>
        private static String xGetNewID12(String xID9)
        {
            try
            {
                long x;
                // The length test runs before Substring, so shorter IDs never throw. All matches
                // have the same length, so for digit-only IDs the descending string sort puts the
                // numerically largest first.
                List<CQBClasses.RTFormDef912> yLst = mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xID9).OrderByDescending(p => p.xID).ToList();

                if (yLst.Count > 0)
                {
                    // Parsed as long because a 12-digit ID is larger than Int32 can hold.
                    x = Convert.ToInt64(yLst[0].xID) + 1;
                }
                else
                {
                    return xID9 + "101";
                }
                return x.ToString();
            }
            catch (Exception ex)
            {
                return "";
            }
        }
        /// <summary>
        /// Returns one more than the largest xStyleSeqNo in the cache, 1 when the cache is empty,
        /// and 0 on error.
        /// </summary>
        private static int xGetNewSeqNo()
        {
            try
            {
                if (mLst.Count == 0) { return 1; }
                List<CQBClasses.RTFormDef912> yLst = mLst.OrderByDescending(p => p.xStyleSeqNo).ToList();
                if (yLst.Count == 0) { return 1; }
                return yLst[0].xStyleSeqNo + 1;
            }
            catch (Exception ex)
            {
                return 0;
            }
        }
        /// <summary>
        /// Returns the detail rows under one style: IDs of length 12 whose first nine characters
        /// equal the given style ID.
        /// </summary>
        public static List<CQBClasses.RTFormDef912> xGetLst12ByID9(String xID9)
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xID9);
            }
            catch (Exception ex)
            {
                return new List<CQBClasses.RTFormDef912>();
            }
        }
        /// <summary>
        /// Makes the next style ID within a form, following the same rule as xGetNewID12 but one
        /// level up. Example: form 123456 with no styles gives 123456101, and with 123456104
        /// present gives 123456105. Returns "-" on error.
        /// </summary>
        private static String xGetNewID9(String xID6)
        {
            try
            {
                List<CQBClasses.RTFormDef912> yLst = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6);
                if (yLst.Count == 0) { return xID6 + "101"; }
                yLst = yLst.OrderByDescending(p => p.xID).ToList();
                // A 9-digit ID fits in Int32, whose maximum is above 2,000,000,000.
                return (Convert.ToInt32(yLst.First().xID) + 1).ToString();
            }
            catch (Exception ex)
            {
                return "-";
            }
        }
        /// <summary>
        /// Returns every style header of a form, whatever its type: 9-character IDs that begin with
        /// the 6-character form ID.
        /// </summary>
        public static List<CQBClasses.RTFormDef912> xGetList9(String xID6)
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6).ToList();
            }
            catch (Exception ex)
            {
                return new List<CQBClasses.RTFormDef912>();
            }
        }

        /// <summary>
        /// Same as the overload above but keeps only one type, such as "DE", "Gen" or "DPR", which
        /// the add and update methods write into xType.
        /// </summary>
        public static List<CQBClasses.RTFormDef912> xGetList9(String xID6, string xType)
        {
            try
            {
                return mLst.FindAll(p => p.xType == xType && p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6).ToList();
            }
            catch (Exception ex)
            {
                return new List<CQBClasses.RTFormDef912>();
            }
        }
        /// <summary>
        /// Every style header in the cache, across all forms.
        /// </summary>
        public static List<CQBClasses.RTFormDef912> xGetList9All()
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 9).ToList();
            }
            catch (Exception ex)
            {
                return new List<CQBClasses.RTFormDef912>();
            }
        }
        /// <summary>
        /// Exact-ID lookup in the cache; works for both 9- and 12-character IDs. Returns null when
        /// nothing matches, and a blank record only if the search itself throws.
        /// </summary>
        public static CQBClasses.RTFormDef912 xGetByID(String xID9)
        {
            try
            {
                CQBClasses.RTFormDef912 xT = mLst.Find(p => (p.xID == xID9));
                if (xT == null) { return null; }
                return xT;
            }
            catch (Exception ex)
            {
                return new CQBClasses.RTFormDef912();
            }
        }
        /// <summary>
        /// First record in the given form whose style name matches exactly, whether header or
        /// detail row. Substring(0, 6) runs on every record checked, so an ID shorter than six
        /// characters throws and the catch returns a blank record instead of null.
        /// </summary>
        public static CQBClasses.RTFormDef912 xGetByName(string xName, String xID6)
        {
            try
            {
                CQBClasses.RTFormDef912 xT = mLst.Find(p => p.xID.Substring(0, 6) == xID6 && p.xStyleName == xName);
                if (xT == null) { return null; }
                return xT;
            }
            catch (Exception ex)
            {
                return new CQBClasses.RTFormDef912();
            }
        }
        /// <summary>
        /// Searches all forms by exact style name. On no match, Find leaves xT null and the method
        /// returns false, so callers must not use xT when false comes back.
        /// </summary>
        public static bool xGetByName(string xName, out CQBClasses.RTFormDef912 xT)
        {
            xT = new CQBClasses.RTFormDef912();
            try
            {
                xT = mLst.Find(p => p.xStyleName == xName);
                if (xT == null) { return false; }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Maps an ID to its style name. Returns "-" when the ID is not cached and "" on error, so
        /// callers can tell the two cases apart.
        /// </summary>
        public static String xGetNameFromID(string xID)
        {
            try
            {
                CQBClasses.RTFormDef912 xT = new CQBClasses.RTFormDef912();
                xT = mLst.Find(p => (p.xID == xID));
                if (xT == null) { return "-"; }
                return xT.xStyleName;
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        /// <summary>
        /// Reverse of xGetNameFromID. xID stays empty unless a record with that exact name is
        /// found, and the first match in cache order wins.
        /// </summary>
        public static bool xGetIDByName(String xStyleName, out String xID)
        {
            xID = "";
            try
            {
                CQBClasses.RTFormDef912 xT = new CQBClasses.RTFormDef912();
                xT = mLst.Find(p => p.xStyleName == xStyleName);
                if (xT == null) { return false; }
                xID = xT.xID;
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Handles adding one detail row of type DE for the layout with three processor trees and a
        /// resource tree. It checks the tree selections, turns them into IDs, saves through the
        /// private overload, then rebuilds the form's style nodes and selects the style that
        /// received the row. It returns false after a message box for a missing selection, or
        /// silently for an empty new name or any exception.
        /// </summary>
        public static bool xAddDE123(Microsoft.Data.SqlClient.SqlConnection DBConn, CQBClasses.RTFormDef36 xRTForm,
            TextBox txtName, TreeView TVProc1, TreeView TVProc2, TreeView TVProc3, TreeView TVRes
            , TreeView TVProc11, TreeView TVProc12, TreeView TVProc13, TreeView TVStyle
            )
        {
            try
            {
                string xStyleName = "";
                // With the form's root node selected, the style name comes from the text box and a
                // new style may be created. With a style node selected, its text names an existing
                // style. A null selection throws here and ends in the catch.
                if (TVStyle.SelectedNode.Level == 0)
                {
                    if (txtName.Text.Trim() == "")
                    {
                        return false;
                    }
                    xStyleName = txtName.Text;
                }
                else
                {
                    xStyleName = TVStyle.SelectedNode.Text;
                }

                // Processor trees 1 to 3 must have a node at depth 2 selected, but only for
                // columns the form marks with xIsAlive.
                if (xRTForm.xProc1.xIsAlive)
                {
                    if (TVProc1.SelectedNode == null || TVProc1.SelectedNode.Level != 2)
                    {
                        System.Windows.Forms.MessageBox.Show("Please Select " + xRTForm.xProc1.xName); return false;
                    }
                }
                if (xRTForm.xProc2.xIsAlive)
                {
                    if (TVProc2.SelectedNode == null || TVProc2.SelectedNode.Level != 2)
                    {
                        System.Windows.Forms.MessageBox.Show("Please Select " + xRTForm.xProc2.xName); return false;
                    }
                }
                if (xRTForm.xProc3.xIsAlive)
                {
                    if (TVProc3.SelectedNode == null || TVProc3.SelectedNode.Level != 2)
                    {
                        System.Windows.Forms.MessageBox.Show("Please Select " + xRTForm.xProc3.xName); return false;
                    }
                }

                // Trees 11 to 13 accept any selected node. A depth-1 pick is turned into its
                // parent's name further down.
                if (xRTForm.xProc11.xIsAlive)
                {
                    if (TVProc11.SelectedNode == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Please Select " + xRTForm.xProc11.xName); return false;
                    }
                }
                if (xRTForm.xProc12.xIsAlive)
                {
                    if (TVProc12.SelectedNode == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Please Select " + xRTForm.xProc12.xName); return false;
                    }
                }
                if (xRTForm.xProc13.xIsAlive)
                {
                    if (TVProc13.SelectedNode == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Please Select " + xRTForm.xProc13.xName); return false;
                    }
                }

                // The resource is always required, whatever the form's flags, and it must be a
                // depth-2 node.
                if (TVRes.SelectedNode == null || TVRes.SelectedNode.Level != 2)
                {
                    System.Windows.Forms.MessageBox.Show("Please Select Resource "); return false;
                }

                // Columns the form does not use are stored as "-".
                string xProc1 = "-";
                if (xRTForm.xProc1.xIsAlive) { xProc1 = TVProc1.SelectedNode.Name; }
                string xProc2 = "-";
                if (xRTForm.xProc2.xIsAlive) { xProc2 = TVProc2.SelectedNode.Name; }
                string xProc3 = "-";
                if (xRTForm.xProc3.xIsAlive) { xProc3 = TVProc3.SelectedNode.Name; }
                string xProc11 = "-";
                // A depth-1 node stands for its parent, so the root-level node's key is what gets
                // saved.
                if (xRTForm.xProc11.xIsAlive) { xProc11 = TVProc11.SelectedNode.Name;
                    if(TVProc11.SelectedNode.Level == 1){ xProc11 = TVProc11.SelectedNode.Parent.Name; }
                }
                string xProc12 = "-";
                if (xRTForm.xProc12.xIsAlive) { xProc12 = TVProc12.SelectedNode.Name;
                    if (TVProc12.SelectedNode.Level == 1) { xProc12 = TVProc12.SelectedNode.Parent.Name; }
                }
                string xProc13 = "-";
                if (xRTForm.xProc13.xIsAlive) { xProc13 = TVProc13.SelectedNode.Name;
                    if (TVProc13.SelectedNode.Level == 1) { xProc13 = TVProc13.SelectedNode.Parent.Name; }
                }
                String xRes = TVRes.SelectedNode.Name;

                // Returns the new 12-character row ID, or 999999999 if saving failed.
                String xNodeName = xAddDE123(DBConn, xRTForm, xProc1, xProc2, xProc3, xRes, xProc11, xProc12, xProc13, xStyleName);

                // If a style node is selected, step up to its form node so the whole style list
                // under the form can be rebuilt.
                TreeNode TVSNode = TVStyle.SelectedNode;
                if (TVSNode.Name.Length == 9) { TVSNode = TVSNode.Parent; }

                xPopTVNodeList9(TVSNode, "DE");
                // The first nine characters of the detail-row ID are its style ID, which is the
                // key of the style node just rebuilt.
                TVStyle.SelectedNode = TVSNode.Nodes[xNodeName.Substring(0, 9)];

            }
            catch (Exception ex)
            {
                return false;
            }
            return true;

        }
        /// <summary>
        /// Finds the DE style header with this name in the form, creating and saving one with a new
        /// 9-character ID if none exists, then adds a 12-character detail row under it carrying the
        /// chosen processors and resource. Returns that row's ID, or 999999999 on error.
        /// </summary>
        private static string xAddDE123(Microsoft.Data.SqlClient.SqlConnection DBConn, CQBClasses.RTFormDef36 xForm, String xProc1, String xProc2, string xProc3, string xRes
            , String xProc11, string xProc12, string xProc13, String xName)
        {
            try
            {
                CQBClasses.RTFormDef912 minLst912 = new CQBClasses.RTFormDef912();

                // Matching is exact and case-sensitive on the name, and only 9-character headers
                // count.
                CQBClasses.RTFormDef912 yT = mLst.Find(p => (p.xID.Length == 9 && p.xStyleName == xName && p.xID.Substring(0, 6) == xForm.xId6));

                if (yT == null)
                {
                    yT = new CQBClasses.RTFormDef912();
                    // The header is added to the cache before it is uploaded, and the cache keeps
                    // it whatever UpLoadSingle returns.
                    yT.xID = xGetNewID9(xForm.xId6);
                    yT.xType = "DE";
                    yT.xStyleName = xName;
                    mLst.Add(yT);
                    UpLoadSingle(DBConn, yT);
                }

                // Must run before the new row is added to the cache. Each call sees the rows added
                // by earlier calls, so repeated adds under one style give 101, 102 and so on.
                minLst912.xID = xGetNewID12(yT.xID);

                minLst912.xProc1.xName = xProc1;
                minLst912.xProc2.xName = xProc2;
                minLst912.xProc3.xName = xProc3;
                minLst912.xProc11.xName = xProc11;
                minLst912.xProc12.xName = xProc12;
                minLst912.xProc13.xName = xProc13;
                minLst912.xResID.xName = xRes;
                // Item and composition are not used by this layout, so "-" is stored for them.
                minLst912.xResComp.xName = "-";
                minLst912.xItemID.xName = "-";

                minLst912.xStyleName = xName;
                minLst912.xType = "DE";

                // The detail row is uploaded first and then cached, whatever the upload result.
                UpLoadSingle(DBConn, minLst912);
                mLst.Add(minLst912);
                return minLst912.xID;
            }
            catch (Exception ex)
            {
                // The fallback is nine characters long, so the caller's Substring(0, 9) still
                // works; it just finds no node.
                return "999999999";
            }
        }

        /// <summary>
        /// Same flow as xAddDE123, but for the layout that also picks an item composition. Whether
        /// the second tree is checked and read depends on the form's xFlag123456 value: "4", "5" or
        /// "6" need a depth-3 node there.
        /// </summary>
        public static bool xAddDE456(Microsoft.Data.SqlClient.SqlConnection DBConn, CQBClasses.RTFormDef36 xRTForm,
            TextBox txtName, TreeView TVProc1, TreeView TVItemComp, TreeView TVProc3, TreeView TVRes
            , TreeView TVProc11, TreeView TVProc12, TreeView TVProc13, TreeView TVStyle
            )
        {

            try
            {

                string xStyleName = "";
                // A selected root node means a new style named by the trimmed text box. A selected
                // style node means its text is used.
                if (TVStyle.SelectedNode.Level == 0)
                {
                    if (txtName.Text.Trim() == "")
                    {
                        return false;
                    }
                    xStyleName = txtName.Text.Trim();
                }
                else
                {
                    xStyleName = TVStyle.SelectedNode.Text;
                }

                String xFlag = xRTForm.xFlag123456;
                if (TVProc1.SelectedNode == null || TVProc1.SelectedNode.Level != 2)
                {
                    System.Windows.Forms.MessageBox.Show("Please Select " + xRTForm.xProc1.xName); return false;
                }
                // For these flags, the selected node holds the composition and its parent holds
                // the item ID.
                if (xFlag == "4" || xFlag == "5" || xFlag == "6")
                {
                    if (TVItemComp.SelectedNode == null || TVItemComp.SelectedNode.Level != 3)
                    {
                        System.Windows.Forms.MessageBox.Show("Please Select Resource Node Level 3 "); return false;
                    }
                }
                if (xRTForm.xProc3.xIsAlive)
                {
                    if (TVProc3.SelectedNode == null || TVProc3.SelectedNode.Level != 2)
                    {
                        System.Windows.Forms.MessageBox.Show("Please Select   " + xRTForm.xProc3 + ""); return false;
                    }
                }
                if (xRTForm.xProc11.xIsAlive)
                {
                    if (TVProc11.SelectedNode == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Please Select " + xRTForm.xProc11.xName); return false;
                    }
                }
                if (xRTForm.xProc12.xIsAlive)
                {
                    if (TVProc12.SelectedNode == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Please Select " + xRTForm.xProc12.xName); return false;
                    }
                }
                if (xRTForm.xProc13.xIsAlive)
                {
                    if (TVProc13.SelectedNode == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Please Select " + xRTForm.xProc13.xName); return false;
                    }
                }
                // Unlike the 1-2-3 layout, any selected resource node is accepted here.
                if (TVRes.SelectedNode == null)
                {
                    System.Windows.Forms.MessageBox.Show("Please Select Resource And it's Composition"); return false;
                }



                String xProc1 = TVProc1.SelectedNode.Name;
                String xProc3 = "-";
                if (xRTForm.xProc3.xIsAlive) { xProc3 = TVProc3.SelectedNode.Name; }
                String xItemID9 = "-"; String xItemCom = "-";
                // The three flag values are read the same way. For any other flag both values stay
                // "-".
                if (xFlag == "4") { xItemID9 = TVItemComp.SelectedNode.Parent.Name; xItemCom = TVItemComp.SelectedNode.Name; }
                else if (xFlag == "5") { xItemID9 = TVItemComp.SelectedNode.Parent.Name; xItemCom = TVItemComp.SelectedNode.Name; }
                else if (xFlag == "6") { xItemID9 = TVItemComp.SelectedNode.Parent.Name; xItemCom = TVItemComp.SelectedNode.Name; }
                String xProc11 = "-";

                if (xRTForm.xProc11.xIsAlive)
                {
                    xProc11 = TVProc11.SelectedNode.Name;
                    if (TVProc11.SelectedNode.Level == 1)
                    {
                        xProc11 = TVProc11.SelectedNode.Parent.Name;
                    }
                }

                String xProc12 = "-";

                if (xRTForm.xProc12.xIsAlive)
                {
                    xProc12 = TVProc12.SelectedNode.Name;
                    if (TVProc12.SelectedNode.Level == 1)
                    {
                        xProc12 = TVProc12.SelectedNode.Parent.Name;
                    }
                }

                String xProc13 = "-";
                if (xRTForm.xProc13.xIsAlive)
                {
                    xProc13 = TVProc13.SelectedNode.Name;
                    if (TVProc13.SelectedNode.Level == 1)
                    {
                        xProc13 = TVProc13.SelectedNode.Parent.Name;
                    }
                }

                String xRes = TVRes.SelectedNode.Name;

                // The second processor column is not set from the UI in this layout; the private
                // overload stores "-" for it.
                String xNodeName = xAddDE4561(DBConn, xRTForm, xProc1, xItemID9, xItemCom, xProc3, xRes, xProc11, xProc12, xProc13, xStyleName);


                TreeNode TVSNode = TVStyle.SelectedNode;
                // Same parent step as the 1-2-3 add, so the rebuild and reselection run against
                // the form node.
                if (TVSNode.Name.Length == 9) { TVSNode = TVSNode.Parent; }

                xPopTVNodeList9(TVSNode, "DE");
                TVStyle.SelectedNode = TVSNode.Nodes[xNodeName.Substring(0, 9)];


            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Twin of the private xAddDE123: it finds or creates the named DE header in the form and
        /// appends a new 12-character row. Here the row records item ID and composition, while the
        /// second processor and the resource composition are stored as "-".
        /// </summary>
        private static string xAddDE4561(Microsoft.Data.SqlClient.SqlConnection DBConn, CQBClasses.RTFormDef36 xForm, String xProc1, String xItemID9, string xItemComp, string xProc3
            , string xRes, String xProc11, string xProc12, string xProc13, String xName)
        {
            try
            {
                CQBClasses.RTFormDef912 minLst912 = new CQBClasses.RTFormDef912();

                // Header lookup by exact name among 9-character IDs of this form only.
                CQBClasses.RTFormDef912 yT = mLst.Find(p => (p.xID.Length == 9 && p.xStyleName == xName && p.xID.Substring(0, 6) == xForm.xId6));

                if (yT == null)
                {
                    yT = new CQBClasses.RTFormDef912();
                    yT.xID = xGetNewID9(xForm.xId6);
                    yT.xType = "DE";
                    yT.xStyleName = xName;
                    mLst.Add(yT);
                    UpLoadSingle(DBConn, yT);
                }

                // The detail ID is computed from the cache before the row is added, so consecutive
                // adds do not collide.
                minLst912.xID = xGetNewID12(yT.xID);

                minLst912.xProc1.xName = xProc1;
                minLst912.xProc2.xName = "-";
                minLst912.xItemID.xName = xItemID9;
                minLst912.xItemComp.xName = xItemComp;
                minLst912.xProc3.xName = xProc3;
                minLst912.xProc11.xName = xProc11;
                minLst912.xProc12.xName = xProc12;
                minLst912.xProc13.xName = xProc13;
                minLst912.xResID.xName = xRes;
                minLst912.xResComp.xName = "-";

                minLst912.xStyleName = xName;
                minLst912.xType = "DE";

                UpLoadSingle(DBConn, minLst912);
                mLst.Add(minLst912);
                return minLst912.xID;
            }
            catch (Exception ex)
            {
                return "999999999";
            }
        }

        /// <summary>
        /// Handles add and update of a Gen style header for the layout with three processor trees
        /// and a resource tree. An add passes an empty ID; an update passes the selected style
        /// node's ID. After saving, the form's Gen styles are rebuilt and the saved or matching
        /// style is reselected.
        /// </summary>
        public static bool xAddUpdateGenClick123(Microsoft.Data.SqlClient.SqlConnection DBConn,
            CQBClasses.RTFormDef36 xRTForm, bool xAdd,
            TreeView TVStyle, TreeView TVProc1, TreeView TVProc2, TreeView TVProc3, TreeView TVRes
            , TreeView TVProc11, TreeView TVProc12, TreeView TVProc13, TextBox txtName)
        {
            try
            {
                if (TVStyle.SelectedNode == null)
                {
                    MessageBox.Show("Select Form !");
                    return false;
                }
                // An empty name ends the call silently, with no message.
                if (txtName.Text.Trim() == "") { return false; }


                string xNodeID9 = "";
                // Updates need a style node, not the form root; its Name is the 9-character ID
                // that will be overwritten.
                if (!xAdd)
                {
                    if (TVStyle.SelectedNode.Level == 0)
                    {
                        MessageBox.Show("Select Style To UpDate !");
                        return false;
                    }
                    xNodeID9 = TVStyle.SelectedNode.Name;
                }


                if (xRTForm.xProc1.xIsAlive)
                {
                    if (TVProc1.SelectedNode == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Please Select SubSet For " + xRTForm.xProc1); return false;
                    }
                }
                if (xRTForm.xProc2.xIsAlive)
                {
                    if (TVProc2.SelectedNode == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Please Select SubSet For " + xRTForm.xProc2.xName); return false;
                    }
                }
                if (xRTForm.xProc3.xIsAlive)
                {
                    if (TVProc3.SelectedNode == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Please Select SubSet For " + xRTForm.xProc3.xName); return false;
                    }
                }
                if (xRTForm.xProc11.xIsAlive)
                {
                    if (TVProc11.SelectedNode == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Please Select SubSet For " + xRTForm.xProc11.xName); return false;
                    }
                }
                if (xRTForm.xProc12.xIsAlive)
                {
                    if (TVProc12.SelectedNode == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Please Select SubSet For " + xRTForm.xProc12.xName); return false;
                    }
                }
                if (xRTForm.xProc13.xIsAlive)
                {
                    if (TVProc13.SelectedNode == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Please Select SubSet For " + xRTForm.xProc13.xName); return false;
                    }
                }
                if (TVRes.SelectedNode == null)
                {
                    System.Windows.Forms.MessageBox.Show("Please Select Resource SubSet Name"); return false;
                }

                // For each active column, a depth-1 pick is replaced by its parent, so the stored
                // key is the root-level node's.
                string xProc1 = "-";
                if (xRTForm.xProc1.xIsAlive)
                {
                    xProc1 = TVProc1.SelectedNode.Name;
                    if (TVProc1.SelectedNode.Level == 1) { xProc1 = TVProc1.SelectedNode.Parent.Name; }

                }
                string xProc2 = "-";
                if (xRTForm.xProc2.xIsAlive)
                {
                    xProc2 = TVProc2.SelectedNode.Name;
                    if (TVProc2.SelectedNode.Level == 1) { xProc2 = TVProc2.SelectedNode.Parent.Name; }

                }
                string xProc3 = "-";
                if (xRTForm.xProc3.xIsAlive)
                {
                    xProc3 = TVProc3.SelectedNode.Name;
                    if (TVProc3.SelectedNode.Level == 1) { xProc3 = TVProc3.SelectedNode.Parent.Name; }

                }
                string xProc11 = "-";
                if (xRTForm.xProc11.xIsAlive)
                {
                    xProc11 = TVProc11.SelectedNode.Name;
                    if (TVProc11.SelectedNode.Level == 1) { xProc11 = TVProc11.SelectedNode.Parent.Name; }

                }
                string xProc12 = "-";
                if (xRTForm.xProc12.xIsAlive)
                {
                    xProc12 = TVProc12.SelectedNode.Name;
                    if (TVProc12.SelectedNode.Level == 1) { xProc12 = TVProc12.SelectedNode.Parent.Name; }

                }
                string xProc13 = "-";
                if (xRTForm.xProc13.xIsAlive)
                {
                    xProc13 = TVProc13.SelectedNode.Name;
                    if (TVProc13.SelectedNode.Level == 1) { xProc13 = TVProc13.SelectedNode.Parent.Name; }

                }

                // Resource picks at any depth up to 2 climb to the root-level node: a depth-2 node
                // uses Parent.Parent, so only the top resource key is stored.
                String xRes = TVRes.SelectedNode.Name;
                if (TVRes.SelectedNode.Level == 1) { xRes = TVRes.SelectedNode.Parent.Name; }
                if (TVRes.SelectedNode.Level == 2) { xRes = TVRes.SelectedNode.Parent.Parent.Name; }

                // May return an existing style's ID instead of the edited one when the new name is
                // already taken in the form.
                xNodeID9 = xAddUpdateGen123(DBConn, xRTForm, xNodeID9, xProc1, xProc2, xProc3, xRes, xProc11, xProc12, xProc13, txtName.Text);



                // If the selection is a style (9-character name), its parent form node is the one
                // to rebuild.
                TreeNode TVSNode = TVStyle.SelectedNode;
                if (TVSNode.Name.Length == 9) { TVSNode = TVSNode.Parent; }

                xPopTVNodeList9(TVSNode, "Gen");
                // The indexer finds the node by key among the form's children. If no child has
                // that key, the selection is cleared.
                TVStyle.SelectedNode = TVSNode.Nodes[xNodeID9];

            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Gen add and update for the layout with an item tree instead of the second and third
        /// processor trees. The first processor and item trees must always have a selection, and no
        /// resource is stored.
        /// </summary>
        public static bool xAddUpdateGenClick456(Microsoft.Data.SqlClient.SqlConnection DBConn,
            CQBClasses.RTFormDef36 xRTForm, bool xAdd,
           TreeView TVStyle, TreeView TVProc1, TreeView TVProc3, TreeView TVItem
           , TreeView TVProc11, TreeView TVProc12, TreeView TVProc13, TextBox txtName)
        {
            try
            {
                if (TVStyle.SelectedNode == null)
                {
                    MessageBox.Show("Select Form !");
                    return false;
                }
                if (txtName.Text.Trim() == "") { return false; }

                String xNodeID9 = "";
                if (!xAdd)
                {
                    if (TVStyle.SelectedNode.Level == 0)
                    {
                        MessageBox.Show("Select Style To UpDate !");
                        return false;
                    }
                    xNodeID9 = TVStyle.SelectedNode.Name;
                }

                // The first processor is required here without checking xIsAlive, unlike the 1-2-3
                // layout.
                if (TVProc1.SelectedNode == null)
                {
                    System.Windows.Forms.MessageBox.Show("Please Select SubSet For " + xRTForm.xProc1.xName); return false;
                }
                if (TVItem.SelectedNode == null)
                {
                    System.Windows.Forms.MessageBox.Show("Please Select SubSet For Item"); return false;
                }
                if (xRTForm.xProc3.xIsAlive)
                {
                    if (TVProc3.SelectedNode == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Please Select SubSet For " + xRTForm.xProc3.xName); return false;
                    }
                }
                if (xRTForm.xProc11.xIsAlive)
                {
                    if (TVProc11.SelectedNode == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Please Select SubSet For " + xRTForm.xProc11.xName); return false;
                    }
                }
                if (xRTForm.xProc12.xIsAlive)
                {
                    if (TVProc12.SelectedNode == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Please Select SubSet For " + xRTForm.xProc12.xName); return false;
                    }
                }
                if (xRTForm.xProc13.xIsAlive)
                {
                    if (TVProc13.SelectedNode == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Please Select SubSet For " + xRTForm.xProc13.xName); return false;
                    }
                }

                string xProc1 = TVProc1.SelectedNode.Name;
                if (TVProc1.SelectedNode.Level == 1) { xProc1 = TVProc1.SelectedNode.Parent.Name; }

                // The item is saved only when the form marks its item column with xIsAlive;
                // otherwise "-" is stored even though a selection was required.
                string xItemID9 = "-";
                if (xRTForm.xItemID.xIsAlive)
                {
                    xItemID9 = TVItem.SelectedNode.Name;
                    if (TVItem.SelectedNode.Level == 1) { xItemID9 = TVItem.SelectedNode.Parent.Name; }

                }

                string xProc3 = "-";
                if (xRTForm.xProc3.xIsAlive)
                {
                    xProc3 = TVProc3.SelectedNode.Name;
                    if (TVProc3.SelectedNode.Level == 1) { xProc3 = TVProc3.SelectedNode.Parent.Name; }

                }
                string xProc11 = "-";
                if (xRTForm.xProc11.xIsAlive)
                {
                    xProc11 = TVProc11.SelectedNode.Name;
                    if (TVProc11.SelectedNode.Level == 1) { xProc11 = TVProc11.SelectedNode.Parent.Name; }

                }
                string xProc12 = "-";
                if (xRTForm.xProc12.xIsAlive)
                {
                    xProc12 = TVProc12.SelectedNode.Name;
                    if (TVProc12.SelectedNode.Level == 1) { xProc12 = TVProc12.SelectedNode.Parent.Name; }

                }
                string xProc13 = "-";
                if (xRTForm.xProc13.xIsAlive)
                {
                    xProc13 = TVProc13.SelectedNode.Name;
                    if (TVProc13.SelectedNode.Level == 1) { xProc13 = TVProc13.SelectedNode.Parent.Name; }

                }

                // This layout has no resource, so "-" is passed.
                String xRes = "-";

                xNodeID9 = xAddUpDateGen456(DBConn, xRTForm, xNodeID9, xProc1, xProc3, xItemID9, xRes, xProc11, xProc12, xProc13, txtName.Text);


                TreeNode TVSNode = TVStyle.SelectedNode;
                if (TVSNode.Name.Length == 9) { TVSNode = TVSNode.Parent; }

                xPopTVNodeList9(TVSNode, "Gen");
                TVStyle.SelectedNode = TVSNode.Nodes[xNodeID9];

            }
            catch (Exception ex)
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// Add and update for styles of type DPR. It has the same checks as the 4-5-6 layout but no
        /// item tree, and after saving it rebuilds the form's DPR nodes instead of Gen.
        /// </summary>
        public static bool xAddUpdateGenClick7(Microsoft.Data.SqlClient.SqlConnection DBConn, CQBClasses.RTFormDef36 xRTForm, bool xAdd, TreeView TVStyle, TreeView TVProc1, TreeView TVProc3
            , TreeView TVProc11, TreeView TVProc12, TreeView TVProc13, TextBox txtName)
        {
            try
            {
                if (TVStyle.SelectedNode == null)
                {
                    MessageBox.Show("Select Form !");
                    return false;
                }
                if (txtName.Text.Trim() == "") { return false; }

                String xNodeID9 = "";
                if (!xAdd)
                {
                    if (TVStyle.SelectedNode.Level == 0)
                    {
                        MessageBox.Show("Select Style To UpDate !");
                        return false;
                    }
                    xNodeID9 = TVStyle.SelectedNode.Name;
                }

                if (TVProc1.SelectedNode == null)
                {
                    System.Windows.Forms.MessageBox.Show("Please Select SubSet For " + xRTForm.xProc1.xName); return false;
                }
                if (xRTForm.xProc3.xIsAlive)
                {
                    if (TVProc3.SelectedNode == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Please Select SubSet For " + xRTForm.xProc3.xName); return false;
                    }
                }
                if (xRTForm.xProc11.xIsAlive)
                {
                    if (TVProc11.SelectedNode == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Please Select SubSet For " + xRTForm.xProc11.xName); return false;
                    }
                }
                if (xRTForm.xProc12.xIsAlive)
                {
                    if (TVProc12.SelectedNode == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Please Select SubSet For " + xRTForm.xProc12.xName); return false;
                    }
                }
                if (xRTForm.xProc13.xIsAlive)
                {
                    if (TVProc13.SelectedNode == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Please Select SubSet For " + xRTForm.xProc13.xName); return false;
                    }
                }

                string xProc1 = TVProc1.SelectedNode.Name;
                if (TVProc1.SelectedNode.Level == 1) { xProc1 = TVProc1.SelectedNode.Parent.Name; }

                string xProc3 = "-";
                if (xRTForm.xProc3.xIsAlive)
                {
                    xProc3 = TVProc3.SelectedNode.Name;
                    if (TVProc3.SelectedNode.Level == 1) { xProc3 = TVProc3.SelectedNode.Parent.Name; }

                }
                string xProc11 = "-";
                if (xRTForm.xProc11.xIsAlive)
                {
                    xProc11 = TVProc11.SelectedNode.Name;
                    if (TVProc11.SelectedNode.Level == 1) { xProc11 = TVProc11.SelectedNode.Parent.Name; }

                }
                string xProc12 = "-";
                if (xRTForm.xProc12.xIsAlive)
                {
                    xProc12 = TVProc12.SelectedNode.Name;
                    if (TVProc12.SelectedNode.Level == 1) { xProc12 = TVProc12.SelectedNode.Parent.Name; }

                }
                string xProc13 = "-";
                if (xRTForm.xProc13.xIsAlive)
                {
                    xProc13 = TVProc13.SelectedNode.Name;
                    if (TVProc13.SelectedNode.Level == 1) { xProc13 = TVProc13.SelectedNode.Parent.Name; }

                }

                // No resource is stored for DPR styles.
                String xRes = "-";

                xNodeID9 = xAddUpDateGen7(DBConn, xRTForm, xNodeID9, xProc1, xProc3, xRes, xProc11, xProc12, xProc13, txtName.Text);

                TreeNode TVSNode = TVStyle.SelectedNode;
                if (TVSNode.Name.Length == 9) { TVSNode = TVSNode.Parent; }

                // Rebuilds the DPR branch only, so the new or updated DPR style shows among its
                // own type.
                xPopTVNodeList9(TVSNode, "DPR");
                TVStyle.SelectedNode = TVSNode.Nodes[xNodeID9];

            }
            catch (Exception ex)
            {
                return false;
            }
            return true;

        }
        /// <summary>
        /// Creates or updates a Gen style header and returns the ID the UI should select. Adding
        /// with a name already used in the form returns that existing ID without saving anything.
        /// Updating to a name held by another record in the form also returns that record's ID and
        /// leaves the edited one unchanged. Returns "-" on error.
        /// </summary>
        public static String xAddUpdateGen123(Microsoft.Data.SqlClient.SqlConnection DBConn, CQBClasses.RTFormDef36 xRTForm
            , String xID9, String xProc1, String xProc2, String xProc3, String xRes
            , String xProc11, string xProc12, string xProc13, String xName)
        {
            try
            {
                CQBClasses.RTFormDef912 xT = new CQBClasses.RTFormDef912();
                // An empty ID means add.
                if (xID9 == "") //This Should never take place Should be normal UpDate in Normal Cases 
                {
                    // Names are compared without case here, and IDs of any length in the form are
                    // checked, so a DE detail row with the same name also blocks the add.
                    CQBClasses.RTFormDef912 yT = mLst.Find(p => (p.xID.Substring(0, 6) == xRTForm.xId6 && p.xStyleName.ToLower() == xName.ToLower()));
                    if (yT != null)
                    {
                        return yT.xID;
                    }
                    xID9 = xGetNewID9(xRTForm.xId6);
                    xT.xID = xID9;
                    xT.xStyleName = xName;
                }
                else // This is Normal Case And Above 1 Should be very rare
                {
                    // Excludes the record being edited, so keeping the same name, or changing only
                    // its case, is allowed.
                    CQBClasses.RTFormDef912 yA = mLst.Find(p => (p.xID != xID9 && p.xID.Substring(0, 6) == xRTForm.xId6 && p.xStyleName.ToLower() == xName.ToLower()));
                    if (yA != null)
                    {
                        return yA.xID;
                    }
                    // An ID that is not cached is returned unchanged, and nothing is written.
                    xT = mLst.Find(p => (p.xID == xID9));
                    if (xT == null) { return xID9; }
                    // The old cached copy is taken out first. It goes back only if the database
                    // write below succeeds; otherwise the record stays out of the cache until the
                    // next DownLoad.
                    mLst.RemoveAll(p => (p.xID == xID9));
                }
                xT.xType = "Gen";
                xT.xStyleName = xName;
                xT.xProc1.xName = xProc1;
                xT.xProc2.xName = xProc2;
                xT.xProc3.xName = xProc3;
                xT.xProc11.xName = xProc11;
                xT.xProc12.xName = xProc12;
                xT.xProc13.xName = xProc13;
                xT.xResID.xName = xRes;
                // Unlike the DE adds, the cache is updated only after a successful
                // delete-and-insert.
                if (UpLoadSingle(DBConn, xT))
                {
                    mLst.Add(xT);
                }
                return xID9;
            }
            catch (Exception ex)
            {
                return "-";
            }

        }

        /// <summary>
        /// Same rules as xAddUpdateGen123, but the record is typed DPR and has no second processor.
        /// On update, xProc2 keeps whatever the stored record had.
        /// </summary>
        public static String xAddUpDateGen7(Microsoft.Data.SqlClient.SqlConnection DBConn, CQBClasses.RTFormDef36 xRTForm,
            String xID9, String xProc1, string xProc3, String xRes, String xProc11, string xProc12, string xProc13, String xName)
        {
            try
            {
                CQBClasses.RTFormDef912 xT = new CQBClasses.RTFormDef912();
                if (xID9 == "") //This Should never take place Should be normal UpDate in Normal Cases 
                {
                    CQBClasses.RTFormDef912 yT = mLst.Find(p => (p.xID.Substring(0, 6) == xRTForm.xId6 && p.xStyleName.ToLower() == xName.ToLower()));
                    if (yT != null)
                    {
                        return yT.xID;
                    }
                    xID9 = xGetNewID9(xRTForm.xId6);
                    xT.xID = xID9;
                    xT.xStyleName = xName;
                }
                else // This is Normal Case And Above 1 Should be very rare
                {
                    CQBClasses.RTFormDef912 yA = mLst.Find(p => (p.xID != xID9 && p.xID.Substring(0, 6) == xRTForm.xId6 && p.xStyleName.ToLower() == xName.ToLower()));
                    if (yA != null)
                    {
                        return yA.xID;
                    }
                    xT = mLst.Find(p => (p.xID == xID9));
                    if (xT == null) { return xID9; }
                    mLst.RemoveAll(p => (p.xID == xID9));

                }
                // The type is forced on every save, so updating through this method turns any
                // edited record into DPR.
                xT.xType = "DPR";
                xT.xStyleName = xName;
                xT.xProc1.xName = xProc1;
                xT.xProc3.xName = xProc3;
                xT.xProc11.xName = xProc11;
                xT.xProc12.xName = xProc12;
                xT.xProc13.xName = xProc13;
                xT.xResID.xName = xRes;
                if (UpLoadSingle(DBConn, xT))
                {
                    mLst.Add(xT);
                }
                return xID9;
            }
            catch (Exception ex)
            {
                return "-";
            }

        }

        /// <summary>
        /// Same add and update rules as xAddUpdateGen123, for the item layout: it stores the item
        /// ID in place of the second processor, and the resource is whatever the caller passes.
        /// </summary>
        public static String xAddUpDateGen456(Microsoft.Data.SqlClient.SqlConnection DBConn, CQBClasses.RTFormDef36 xRTForm,
            String xID9, String xProc1, string xProc3, String xItem, String xRes
            , String xProc11, string xProc12, string xProc13, String xName)
        {
            try
            {
                CQBClasses.RTFormDef912 xT = new CQBClasses.RTFormDef912();
                if (xID9 == "") //This Should never take place Should be normal UpDate in Normal Cases 
                {
                    CQBClasses.RTFormDef912 yT = mLst.Find(p => (p.xID.Substring(0, 6) == xRTForm.xId6 && p.xStyleName.ToLower() == xName.ToLower()));
                    if (yT != null)
                    {
                        return yT.xID;
                    }
                    xID9 = xGetNewID9(xRTForm.xId6);
                    xT.xID = xID9;
                    xT.xStyleName = xName;
                }
                else // This is Normal Case And Above 1 Should be very rare
                {
                    CQBClasses.RTFormDef912 yA = mLst.Find(p => (p.xID != xID9 && p.xID.Substring(0, 6) == xRTForm.xId6 && p.xStyleName.ToLower() == xName.ToLower()));
                    if (yA != null)
                    {
                        return yA.xID;
                    }
                    xT = mLst.Find(p => (p.xID == xID9));
                    if (xT == null) { return xID9; }

                    mLst.RemoveAll(p => (p.xID == xID9));
                }
                // Saved as Gen, the same type the 1-2-3 layout uses, so both appear together when
                // Gen styles are listed.
                xT.xType = "Gen";
                xT.xStyleName = xName;
                xT.xProc1.xName = xProc1;
                xT.xProc3.xName = xProc3;
                xT.xItemID.xName = xItem;
                xT.xProc11.xName = xProc11;
                xT.xProc12.xName = xProc12;
                xT.xProc13.xName = xProc13;
                xT.xResID.xName = xRes;
                if (UpLoadSingle(DBConn, xT))
                {
                    mLst.Add(xT);
                }
                return xID9;
            }
            catch (Exception ex)
            {
                return "-";
            }

        }



        /// <summary>
        /// Adds a DE detail row for the layout that takes one processor and a resource composition.
        /// The name always comes from the text box, the processor must be a depth-2 node and the
        /// resource a depth-3 composition node. The style list is then rebuilt at the tree's root
        /// level rather than under a form node.
        /// </summary>
        public static bool xAddDE171(Microsoft.Data.SqlClient.SqlConnection DBConn, CQBClasses.RTFormDef36 xRTForm,
            TextBox txtName, TreeView TVProc1, TreeView TVRes, TreeView TVProc11, TreeView TVProc12, TreeView TVProc13, TreeView TVStyle)
        {
            try
            {
                // Unlike the other DE adds, the selected style node is not consulted, so an
                // existing style is reused only when the typed name matches it exactly.
                if (txtName.Text.Trim() == "") { return false; }
                if (TVProc1.SelectedNode == null || TVProc1.SelectedNode.Level != 2)
                {
                    System.Windows.Forms.MessageBox.Show("Please Select " + xRTForm.xProc1.xName); return false;
                }
                if (xRTForm.xProc11.xIsAlive)
                {
                    if (TVProc11.SelectedNode == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Please Select " + xRTForm.xProc11.xName); return false;
                    }
                }
                if (xRTForm.xProc12.xIsAlive)
                {
                    if (TVProc12.SelectedNode == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Please Select " + xRTForm.xProc12.xName); return false;
                    }
                }
                if (xRTForm.xProc13.xIsAlive)
                {
                    if (TVProc13.SelectedNode == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Please Select " + xRTForm.xProc13.xName); return false;
                    }
                }
                // Depth 3 is required because the selected node is the composition and its parent
                // is the resource.
                if (TVRes.SelectedNode == null || TVRes.SelectedNode.Level != 3)
                {
                    System.Windows.Forms.MessageBox.Show("Please Select Resource And it's Composition"); return false;
                }

                String xProc1 = TVProc1.SelectedNode.Name;
                String xProc11 = "-";

                if (xRTForm.xProc11.xIsAlive)
                {
                    xProc11 = TVProc11.SelectedNode.Name;
                    if (TVProc11.SelectedNode.Level == 1)
                    {
                        xProc11 = TVProc11.SelectedNode.Parent.Name;
                    }
                }

                String xProc12 = "-";

                if (xRTForm.xProc12.xIsAlive)
                {
                    xProc12 = TVProc12.SelectedNode.Name;
                    if (TVProc12.SelectedNode.Level == 1)
                    {
                        xProc12 = TVProc12.SelectedNode.Parent.Name;
                    }
                }

                String xProc13 = "-";
                if (xRTForm.xProc13.xIsAlive)
                {
                    xProc13 = TVProc13.SelectedNode.Name;
                    if (TVProc13.SelectedNode.Level == 1)
                    {
                        xProc13 = TVProc13.SelectedNode.Parent.Name;
                    }
                }

                // Example: with a composition node under a resource node, xRes is the resource's
                // key and xCompName the composition's key.
                String xRes = TVRes.SelectedNode.Parent.Name;
                String xCompName = TVRes.SelectedNode.Name;


                String xNodeName = xAddDE171(DBConn, xRTForm, xProc1, xRes, xCompName, xProc11, xProc12, xProc13, txtName.Text);

                // Clears the whole style tree and lists this form's DE headers as root nodes, so
                // the result can be selected by key straight from TVStyle.Nodes.
                xPopTVList9(TVStyle, xRTForm.xId6, "DE");
                TVStyle.SelectedNode = TVStyle.Nodes[xNodeName.Substring(0, 9)];

            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Finds or creates the named DE header in the form, then appends a detail row with one
        /// processor, a resource and its composition. The second and third processors are stored as
        /// "-". Returns the row ID, or 999999999 on error.
        /// </summary>
        private static string xAddDE171(Microsoft.Data.SqlClient.SqlConnection DBConn, CQBClasses.RTFormDef36 xForm, String xProc1, String xRes, String xCompName
            , String xProc11, string xProc12, string xProc13, String xName)
        {
            try
            {
                CQBClasses.RTFormDef912 minLst912 = new CQBClasses.RTFormDef912();

                // Exact-name match among this form's 9-character headers.
                CQBClasses.RTFormDef912 yT = mLst.Find(p => (p.xID.Length == 9 && p.xStyleName == xName && p.xID.Substring(0, 6) == xForm.xId6));

                if (yT == null)
                {
                    yT = new CQBClasses.RTFormDef912();
                    yT.xID = xGetNewID9(xForm.xId6);
                    yT.xType = "DE";
                    yT.xStyleName = xName;
                    mLst.Add(yT);
                    UpLoadSingle(DBConn, yT);
                }

                minLst912.xID = xGetNewID12(yT.xID);

                minLst912.xProc1.xName = xProc1;
                minLst912.xProc2.xName = "-";
                minLst912.xProc3.xName = "-";
                minLst912.xProc11.xName = xProc11;
                minLst912.xProc12.xName = xProc12;
                minLst912.xProc13.xName = xProc13;

                minLst912.xResID.xName = xRes;
                minLst912.xResComp.xName = xCompName;
                minLst912.xStyleName = xName;

                minLst912.xType = "DE";

                UpLoadSingle(DBConn, minLst912);
                mLst.Add(minLst912);
                return minLst912.xID;
            }
            catch (Exception ex)
            {
                return "999999999";
            }
        }

        /// <summary>
        /// Removes every record of one form, headers and detail rows alike, first from the table
        /// and then from the cache. If the delete fails, the cache is left as it was.
        /// </summary>
        public static void xDel_ByID6(Microsoft.Data.SqlClient.SqlConnection DBConn, String xID6)
        {
            try
            {
                // LEFT(xID, 6) picks every ID that starts with the form ID, whatever its length.
                string strTmp = @"DELETE FROM dbo.PTM_RTFormDef912 
 WHERE LEFT(xID,6) = '" + xSqlEsc(xID6) + "' ";

                if (!CQSQL.ExeNonQuery(DBConn, strTmp)) { return; }
                // Mirrors the SQL filter in memory; IDs shorter than six characters would make
                // Substring throw, which the catch swallows.
                mLst.RemoveAll(p => p.xID.Substring(0, 6) == xID6);

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Deletes the selected style together with all of its detail rows after a yes/no
        /// confirmation. A missing selection or the form root does nothing.
        /// </summary>
        public static void xDEDelStyle(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level == 0) { return; }
                if (MessageBox.Show("All Data Of The Selected Style Will Be Deleted, Are You Sure", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                // Taking the first nine characters works whether a header or a detail row is
                // selected. Example: 123456101 and 123456101101 both give 123456101, which then
                // removes the header and all its rows.
                String xStyleID9 = TV.SelectedNode.Name.Substring(0, 9);
                string strTmp = @"DELETE FROM dbo.PTM_RTFormDef912 
 WHERE LEFT(xID,9) = '" + xSqlEsc(xStyleID9) + "' ";

                if (!CQSQL.ExeNonQuery(DBConn, strTmp)) { return; }
                // The cache is pruned only after the delete succeeds, so it matches the table.
                mLst.RemoveAll(p => p.xID.Substring(0, 9) == xStyleID9);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Deletes one record by exact ID from the table, and from the cache only if the SQL call
        /// succeeds. Deleting a header this way leaves its detail rows in place.
        /// </summary>
        public static void Del_ID12(Microsoft.Data.SqlClient.SqlConnection DBConn, string xID)
        {
            try
            {
                string strTmp = @"DELETE FROM dbo.PTM_RTFormDef912 
 WHERE xID = '" + xSqlEsc(xID) + "'  ";

                if (!CQSQL.ExeNonQuery(DBConn, strTmp)) { return; }
                mLst.RemoveAll(p => p.xID == xID);

            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Reloads reference data and this cache, lists on the worksheet every record whose
        /// processor, item or resource reference no longer exists, drops those records from the
        /// cache, and finally rewrites the whole table from what remains. Errors are swallowed, and
        /// the worksheet may then show only part of the report.
        /// </summary>
        public static void xDelGarbage(DevExpress.Spreadsheet.Worksheet xWS, Microsoft.Data.SqlClient.SqlConnection dbConn)
        {
            try
            {
                // The sheet is emptied first, so the header row lands in row 0 and the report rows
                // appended below start at row 1.
                xWS.GetUsedRange().Clear();
                var xRng = xWS.Range.FromLTRB(0, 0, 15, 0);
                xRng[0].Value = "ID";
                xRng[1].Value = "StyleName";
                xRng[2].Value = "RProBy";
                xRng[3].Value = "RProTo";
                xRng[4].Value = "RProTran";
                xRng[5].Value = "RProVehicle";
                xRng[6].Value = "Res";
                xRng[7].Value = "WF";
                xRng[8].Value = "Item";
                xRng[9].Value = "Composition";
                xRng[10].Value = "RowSeqNo";
                xRng[11].Value = "StyleSeqNo";
                xRng[12].Value = "SubCon";
                xRng[13].Value = "Remark";

                // These reference lists must be loaded before the checks below read them.
                Resources.DownLoad(dbConn);
                Processors.DownLoad(dbConn);
                WorkFronts.DownLoadAllAln(dbConn);

                Resources.DownLoad(dbConn);
                RTFormDef912s.DownLoad(dbConn);
                

                // Only 9-character processor keys count as references; "-" and other lengths are
                // never flagged.
                List<String> xLstProcessor9 = Processors.xGetList9().Select(p => p.xID).ToList();
                // Records are written to the sheet before they are removed, so each invalid record
                // is reported once, at its first failing check.
                List<CQBClasses.RTFormDef912> xInv = mLst.FindAll(p => p.xProc1.xName.Length == 9 && !xLstProcessor9.Contains(p.xProc1.xName));
                PopInValidStyleDERT(xWS, xInv, "Invalid Processor");
                // Removing after the first check means the second-processor check sees only
                // records that passed the first.
                mLst.RemoveAll(p => p.xProc1.xName.Length == 9 && !xLstProcessor9.Contains(p.xProc1.xName));

                xInv = new List<CQBClasses.RTFormDef912>();
                xInv = mLst.FindAll(p => p.xProc2.xName.Length == 9 && !xLstProcessor9.Contains(p.xProc2.xName));
                PopInValidStyleDERT(xWS, xInv, "Invalid Processor");
                mLst.RemoveAll(p => p.xProc2.xName.Length == 9 && !xLstProcessor9.Contains(p.xProc2.xName));

                // These calls pass empty lists, so no rows are written.
                xInv = new List<CQBClasses.RTFormDef912>();
                PopInValidStyleDERT(xWS, xInv, "Invalid Processor");
                xInv = new List<CQBClasses.RTFormDef912>();
                PopInValidStyleDERT(xWS, xInv, "Invalid Processor");
                xInv = new List<CQBClasses.RTFormDef912>();
                PopInValidStyleDERT(xWS, xInv, "Invalid Processor");
                xInv = new List<CQBClasses.RTFormDef912>();


                List<String> xLstWF9 = WorkFronts.xGet9All("0").Select(p => p.xID).ToList();
                PopInValidStyleDERT(xWS, xInv, "Invalid Processor");
                List<String> xLstItem9 = Resources.xGetList9or12().Select(p => p.xID).ToList();

                xInv = new List<CQBClasses.RTFormDef912>();
                // For items, only keys longer than nine characters are checked, against the list
                // that Resources.xGetList9or12 returns.
                xInv = mLst.FindAll(p => p.xItemID.xName.Length > 9 && !xLstItem9.Contains(p.xItemID.xName));
                PopInValidStyleDERT(xWS, xInv, "Invalid Processor");
                mLst.RemoveAll(p => p.xItemID.xName.Length > 9 && !xLstItem9.Contains(p.xItemID.xName));

                xInv = new List<CQBClasses.RTFormDef912>();
                List<String> xLstRes9 = Resources.xGetList9().Select(p => p.xID).ToList();
                // Every report row gets the remark "Invalid Processor", including rows removed for
                // an item or resource.
                xInv = mLst.FindAll(p => p.xResID.xName.Length == 9 && !xLstRes9.Contains(p.xResID.xName));
                PopInValidStyleDERT(xWS, xInv, "Invalid Processor");
                mLst.RemoveAll(p => p.xResID.xName.Length == 9 && !xLstRes9.Contains(p.xResID.xName));
                // Rewrites the whole table from the pruned cache, so the removals become
                // permanent.
                RTFormDef912s.UpLoadAll(dbConn);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Deletes the selected style header by exact ID and rebuilds its parent's style list for
        /// the given type. Detail rows under the style are not deleted. The cache is pruned even if
        /// the SQL call fails, because its result is not checked.
        /// </summary>
        public static void xDeleteStyleGen(Microsoft.Data.SqlClient.SqlConnection DBConn,TreeView TV, String xType)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level == 0) { return; }
                // The parent is captured before the delete, because it is the node whose children
                // are rebuilt afterwards.
                TreeNode tmpNode = TV.SelectedNode.Parent;
                String xID9 = TV.SelectedNode.Name;

                string strTmp = @"DELETE FROM dbo.PTM_RTFormDef912 
 WHERE xID = '" + xSqlEsc(xID9) + "' ";

                CQSQL.ExeNonQuery(DBConn, strTmp);
                mLst.RemoveAll(p => p.xID == xID9);
                // Redraws from the cache, so the removed style disappears from the tree at once.
                xPopTVNodeList9(tmpNode, xType);

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Appends one worksheet row per record below the sheet's last used row, filling ID, name,
        /// two processors, resource, item, both sequence numbers and the remark. The other columns
        /// stay empty.
        /// </summary>
        private static void PopInValidStyleDERT(DevExpress.Spreadsheet.Worksheet xWS, List<CQBClasses.RTFormDef912> xLst, String xRemark)
        {
            try
            {
                // Example: with only the header row used, BottomRowIndex is 0, so the first record
                // is written to row 1 and the next to row 2.
                int xMaxRows = xWS.GetUsedRange().BottomRowIndex + 1;
                for (int k = 0; k < xLst.Count; k++)
                {
                    // Each row is a 16-cell range starting at column 0, and the indexes below pick
                    // cells in it.
                    var xRng = xWS.Range.FromLTRB(0, xMaxRows + k, 15, xMaxRows + k);
                    xRng[0].Value = xLst[k].xID;
                    xRng[1].Value = xLst[k].xStyleName;
                    xRng[2].Value = xLst[k].xProc1.xName;
                    xRng[3].Value = xLst[k].xProc2.xName;
                    xRng[6].Value = xLst[k].xResID.xName;
                    xRng[8].Value = xLst[k].xItemID.xName;
                    xRng[10].Value = xLst[k].xRowSeqNo;
                    xRng[11].Value = xLst[k].xStyleSeqNo;
                    xRng[13].Value = xRemark;
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Rebuilds the tree with one root node per form returned for the 3-character group ID,
        /// each keyed by its 6-character form ID, and adds that form's DPR styles beneath it.
        /// </summary>
        public static void xPopTVList9By3(TreeView TV, String xID3)
        {
            try
            {
                TV.Nodes.Clear();
                List<CQBClasses.RTFormDef36> xLst = RTFormDef36s.xGetList6(xID3).ToList();

                for (int i = 0; i < xLst.Count; i++)
                {
                    TreeNode TVNode = TV.Nodes.Add(xLst[i].xId6, xLst[i].xName);
                    List<CQBClasses.RTFormDef912> xSlst = xGetList9(xLst[i].xId6, "DPR").ToList();
                    for (int j = 0; j < xSlst.Count; j++)
                    {
                        TVNode.Nodes.Add(xSlst[j].xID, xSlst[j].xStyleName);
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Refills one form node's children with its styles. "Any" lists every type, while any
        /// other flag lists only styles whose xType equals it, Gen by default.
        /// </summary>
        public static void xPopTVNode(TreeNode xNode6, string xFlag = "Gen")
        {
            try
            {
                string xID6 = xNode6.Name;
                xNode6.Nodes.Clear();
                List<CQBClasses.RTFormDef912> xSlst = new List<CQBClasses.RTFormDef912>();
                // "Any" selects the overload without a type filter.
                if (xFlag == "Any")
                {
                    xSlst = xGetList9(xID6).ToList();
                }
                else
                {

                    xSlst = xGetList9(xID6, xFlag).ToList();
                }
                for (int j = 0; j < xSlst.Count; j++)
                {
                    xNode6.Nodes.Add(xSlst[j].xID, xSlst[j].xStyleName);
                }
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Puts one form's styles of a single type at the root of a tree, keyed by 9-character ID
        /// and shown by name. Used when the tree has no form level, as in xAddDE171.
        /// </summary>
        public static void xPopTVList9(TreeView TVStyle, String xID6, string xType)
        {
            try
            {
                TVStyle.Nodes.Clear();

                List<CQBClasses.RTFormDef912> xSlst = xGetList9(xID6, xType).ToList();
                for (int j = 0; j < xSlst.Count; j++)
                {
                    TVStyle.Nodes.Add(xSlst[j].xID, xSlst[j].xStyleName);
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Refills one form node's children with its styles of a single type. The node's Name must
        /// be the 6-character form ID.
        /// </summary>
        public static void xPopTVNodeList9(TreeNode xNode6, String xType)
        {
            try
            {
                xNode6.Nodes.Clear();
                List<CQBClasses.RTFormDef912> xSlst = xGetList9(xNode6.Name, xType).ToList();
                for (int j = 0; j < xSlst.Count; j++)
                {
                    xNode6.Nodes.Add(xSlst[j].xID, xSlst[j].xStyleName);
                }

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Builds the full form tree through RTFormDef36s, then hangs the Gen and DPR styles under
        /// each second-level node. DE styles are left out.
        /// </summary>
        public static void xPopTVList9(TreeView TV)
        {
            try
            {
                // Every child of a root node is then used as a 6-character form ID when looking up
                // styles.
                RTFormDef36s.xPopTV(TV, false);
                for (int i = 0; i < TV.Nodes.Count; i++)
                {
                    TreeNode xTVNode = TV.Nodes[i];
                    for (int j = 0; j < xTVNode.Nodes.Count; j++)
                    {
                        TreeNode xTVSubNode = xTVNode.Nodes[j];
                        // Gen styles are added before DPR styles, so they are grouped by type
                        // rather than sorted together.
                        List<CQBClasses.RTFormDef912> xSlst = xGetList9(xTVSubNode.Name, "Gen").ToList();
                        for (int k = 0; k < xSlst.Count; k++)
                        {
                            xTVSubNode.Nodes.Add(xSlst[k].xID, xSlst[k].xStyleName);
                        }

                        xSlst = xGetList9(xTVSubNode.Name, "DPR").ToList();
                        for (int k = 0; k < xSlst.Count; k++)
                        {
                            xTVSubNode.Nodes.Add(xSlst[k].xID, xSlst[k].xStyleName);
                        }

                    }

                }

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Fills a combo box with one form's styles of one type. Each item pairs the ID as Key with
        /// the style name as Value.
        /// </summary>
        public static void xPopCmbList(ComboBox xCmb, String xID6, string xType)
        {
            try
            {
                // Points display and value at the KeyValuePair properties, so the name is shown
                // and the ID can be read back from the selected item.
                xCmb.DisplayMember = "Value";
                xCmb.ValueMember = "Key";
                xCmb.Items.Clear();
                xCmb.Text = "";
                List<CQBClasses.RTFormDef912> xSlst = xGetList9(xID6, xType).ToList();
                for (int j = 0; j < xSlst.Count; j++)
                {
                    xCmb.Items.Add(new KeyValuePair<string, string>(xSlst[j].xID, xSlst[j].xStyleName));
                }

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Loads the selected Gen style back into the editor for the 1-2-3 layout. It selects each
        /// saved column's node and fills in the name. Returns false when the ID is not cached, and
        /// shows a message on any exception, such as no style being selected.
        /// </summary>
        public static bool xPopInRev123(TreeView TVStyle, TreeView TVProc1, TreeView TVProc2, TreeView TVProc3, TreeView TVRes
            , TreeView TVProc11, TreeView TVProc12, TreeView TVProc13, TextBox txtStyleName)
        {
            try
            {
                // A null style selection throws here and leads to the error message.
                CQBClasses.RTFormDef912 xT912 = xGetByID(TVStyle.SelectedNode.Name);
                if (xT912 == null) { return false; }

                // Nodes[key] searches only the root level. That matches the saving side, which
                // always stores the root-level key, and an unknown key clears the selection.
                if (xT912.xProc1.xIsAlive)
                { TVProc1.SelectedNode = TVProc1.Nodes[xT912.xProc1.xName]; }
                if (xT912.xProc2.xIsAlive)
                { TVProc2.SelectedNode = TVProc2.Nodes[xT912.xProc2.xName]; }
                if (xT912.xProc3.xIsAlive)
                { TVProc3.SelectedNode = TVProc3.Nodes[xT912.xProc3.xName]; }
                if (xT912.xProc11.xIsAlive)
                { TVProc11.SelectedNode = TVProc11.Nodes[xT912.xProc11.xName]; }
                if (xT912.xProc12.xIsAlive)
                { TVProc12.SelectedNode = TVProc12.Nodes[xT912.xProc12.xName]; }
                if (xT912.xProc13.xIsAlive)
                { TVProc13.SelectedNode = TVProc13.Nodes[xT912.xProc13.xName]; }
                // The resource is selected without checking xIsAlive, the same way the add path
                // always requires it.
                TVRes.SelectedNode = TVRes.Nodes[xT912.xResID.xName];

                txtStyleName.Text = xT912.xStyleName;
                return true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Loads a style into the item-layout editor. The first processor and the item are always
        /// selected from their saved keys, and the remaining processors only where xIsAlive is set.
        /// </summary>
        public static bool xPopInRev456(String xID9, TreeView TVProc1, TreeView TVItem, TreeView TVProc3
            , TreeView TVProc11, TreeView TVProc12, TreeView TVProc13, TextBox txtStyleName)
        {
            try
            {
                CQBClasses.RTFormDef912 xT912 = xGetByID(xID9);
                if (xT912 == null) { return false; }

                // A stored "-" matches no node key, so the selection is cleared.
                TVProc1.SelectedNode = TVProc1.Nodes[xT912.xProc1.xName];
                TVItem.SelectedNode = TVItem.Nodes[xT912.xItemID.xName];
                if (xT912.xProc3.xIsAlive)
                { TVProc3.SelectedNode = TVProc3.Nodes[xT912.xProc3.xName]; }
                if (xT912.xProc11.xIsAlive)
                { TVProc11.SelectedNode = TVProc11.Nodes[xT912.xProc11.xName]; }
                if (xT912.xProc12.xIsAlive)
                { TVProc12.SelectedNode = TVProc12.Nodes[xT912.xProc12.xName]; }
                if (xT912.xProc13.xIsAlive)
                { TVProc13.SelectedNode = TVProc13.Nodes[xT912.xProc13.xName]; }

                txtStyleName.Text = xT912.xStyleName;
                return true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Loads a DPR style into its editor by ID. The first processor is always restored;
        /// processors 3, 11, 12 and 13 only when xIsAlive is set.
        /// </summary>
        public static bool xPopInRev7(String xID9, TreeView TVProc1, TreeView TVProc3
            , TreeView TVProc11, TreeView TVProc12, TreeView TVProc13, TextBox txtStyleName)
        {
            try
            {
                CQBClasses.RTFormDef912 xT912 = xGetByID(xID9);
                if (xT912 == null) { return false; }
                TVProc1.SelectedNode = TVProc1.Nodes[xT912.xProc1.xName];
                if (xT912.xProc3.xIsAlive)
                { TVProc3.SelectedNode = TVProc3.Nodes[xT912.xProc3.xName]; }
                if (xT912.xProc11.xIsAlive)
                { TVProc11.SelectedNode = TVProc11.Nodes[xT912.xProc11.xName]; }
                if (xT912.xProc12.xIsAlive)
                { TVProc12.SelectedNode = TVProc12.Nodes[xT912.xProc12.xName]; }
                if (xT912.xProc13.xIsAlive)
                { TVProc13.SelectedNode = TVProc13.Nodes[xT912.xProc13.xName]; }

                txtStyleName.Text = xT912.xStyleName;
                return true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Loads the selected style into the processor-and-resource editor, selecting saved
        /// root-level keys and filling in the name. A missing selection or unknown ID ends in
        /// false.
        /// </summary>
        public static bool xPopInRevResStock(TreeView TVStyle, TreeView TVProc1, TreeView TVRes
            , TreeView TVProc11, TreeView TVProc12, TreeView TVProc13, TextBox txtStyleName)
        {
            try
            {
                CQBClasses.RTFormDef912 xT912 = xGetByID(TVStyle.SelectedNode.Name);
                if (xT912 == null) { return false; }

                TVProc1.SelectedNode = TVProc1.Nodes[xT912.xProc1.xName];
                if (xT912.xProc11.xIsAlive)
                { TVProc11.SelectedNode = TVProc11.Nodes[xT912.xProc11.xName]; }
                if (xT912.xProc12.xIsAlive)
                { TVProc12.SelectedNode = TVProc12.Nodes[xT912.xProc12.xName]; }
                if (xT912.xProc13.xIsAlive)
                { TVProc13.SelectedNode = TVProc13.Nodes[xT912.xProc13.xName]; }

                TVRes.SelectedNode = TVRes.Nodes[xT912.xResID.xName];
                txtStyleName.Text = xT912.xStyleName;

                return true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return false;
            }
        }


        /// <summary>
        /// Reloads the cache from the database and writes every record to a new timestamped CSV in
        /// the data folder. With xOpen set, it opens the file with the shell's default program.
        /// Errors are shown in a message box and return false.
        /// </summary>
        public static bool WriteAll(Microsoft.Data.SqlClient.SqlConnection DBConn, bool xOpen)
        {
            try
            {
                // The export reflects the database, not unsaved changes held only in memory.
                DownLoad(DBConn);
                StringBuilder SB = new StringBuilder();

                // This column order is what xReadAll and xReadByFormID read back by position: item
                // and resource pairs come before the processors, unlike in the table.
                SB.AppendLine("xID,xStyleName,xType,xItem,xItemComp,xRes,xResComp,xProc1,xProc2,xProc3,xProc11,xProc12,xProc13,xRowSeqNo,xStyleSeqNo");
                for (int j = 0; j < mLst.Count; j++)
                {
                    SB.AppendLine(mLst[j].xID + "," + mLst[j].xStyleName + "," + mLst[j].xType
                        + "," + mLst[j].xItemID.xName + "," + mLst[j].xItemComp.xName
                        + "," + mLst[j].xResID.xName + "," + mLst[j].xResComp.xName
                        + "," + mLst[j].xProc1.xName + "," + mLst[j].xProc2.xName + "," + mLst[j].xProc3.xName
                        + "," + mLst[j].xProc11.xName + "," + mLst[j].xProc12.xName + "," + mLst[j].xProc13.xName
                        + "," + mLst[j].xRowSeqNo.ToString() + "," + mLst[j].xStyleSeqNo.ToString());
                }

                // The second-level timestamp in the name keeps each export in its own file.
                String xFile = CQBClasses.GVar.Path.DataFile + "510_ResourceTranferStyleDef_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                StreamWriter xWriter = new StreamWriter(xFile);
                xWriter.Write(SB);
                xWriter.Close();
                if (xOpen)
                {
                    // UseShellExecute lets the operating system choose the program for a .csv
                    // path.
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFile) { UseShellExecute = true });
                }
                return true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same as WriteAll but exports only the records whose ID begins with the given form's
        /// 6-character ID, and puts the form's name in the file name.
        /// </summary>
        public static bool WriteByFormID(Microsoft.Data.SqlClient.SqlConnection DBConn, CQBClasses.RTFormDef36 xRTForm, bool xOpen)
        {
            try
            {
                RTFormDef912s.DownLoad(DBConn);
                StringBuilder SB = new StringBuilder();

                SB.AppendLine("xID,xStyleName,xType,xItem,xItemComp,xRes,xResComp,xProc1,xProc2,xProc3,xProc11,xProc12,xProc13,xRowSeqNo,xStyleSeqNo");
                // Headers and detail rows of the form are both exported, in cache order.
                List<CQBClasses.RTFormDef912> xLst = mLst.FindAll(p => p.xID.Substring(0, 6) == xRTForm.xId6);
                for (int j = 0; j < xLst.Count; j++)
                {
                    SB.AppendLine(xLst[j].xID + "," + xLst[j].xStyleName + "," + xLst[j].xType
                        + "," + xLst[j].xItemID.xName + "," + xLst[j].xItemComp.xName
                        + "," + xLst[j].xResID.xName + "," + xLst[j].xResComp.xName
                        + "," + xLst[j].xProc1.xName + "," + xLst[j].xProc2.xName + "," + xLst[j].xProc3.xName
                        + "," + xLst[j].xProc11.xName + "," + xLst[j].xProc12.xName + "," + xLst[j].xProc13.xName
                        + "," + xLst[j].xRowSeqNo.ToString() + "," + xLst[j].xStyleSeqNo.ToString());
                }

                String xFile = CQBClasses.GVar.Path.DataFile + "510_ResourceTranferStyleDef_" + xRTForm.xName + "_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                StreamWriter xWriter = new StreamWriter(xFile);
                xWriter.Write(SB);
                xWriter.Close();
                if (xOpen)
                {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFile) { UseShellExecute = true });
                }
                return true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Replaces all records with the contents of a CSV in the WriteAll layout, then rewrites
        /// the whole table. Returns false if the file is missing, a sequence number does not parse,
        /// or the upload fails. The cache changes only after the whole file has been read.
        /// </summary>
        public static bool xReadAll(Microsoft.Data.SqlClient.SqlConnection DBConn, String xFileName)
        {
            try
            {
                List<CQBClasses.RTFormDef912> xLst = new List<CQBClasses.RTFormDef912>();
                if (!File.Exists(xFileName)) { return false; }
                // The first line is read and discarded as the header.
                StreamReader sr = new StreamReader(xFileName);
                string header = sr.ReadLine();
                String line = "";
                do
                {
                    line = sr.ReadLine();
                    if (line == null) break;
                    List<String> lst = line.Split(',').ToList();
                    // Each line is split on every comma, and lines with fewer than 15 fields are
                    // skipped silently. Extra fields past the fifteenth are ignored.
                    if (lst.Count >= 15)
                    {
                        CQBClasses.RTFormDef912 xT = new CQBClasses.RTFormDef912();
                        xT.xID = lst[0];
                        xT.xStyleName = lst[1];
                        xT.xType = lst[2];
                        xT.xItemID.xName = lst[3];
                        xT.xItemComp.xName = lst[4];
                        xT.xResID.xName = lst[5];
                        xT.xResComp.xName = lst[6];
                        xT.xProc1.xName = lst[7];
                        xT.xProc2.xName = lst[8];
                        xT.xProc3.xName = lst[9];
                        xT.xProc11.xName = lst[10];
                        xT.xProc12.xName = lst[11];
                        xT.xProc13.xName = lst[12];
                        // A non-numeric sequence number throws, which aborts the whole import
                        // before mLst is replaced.
                        xT.xRowSeqNo = Convert.ToInt32(lst[13]);
                        xT.xStyleSeqNo = Convert.ToInt32(lst[14]);
                        xLst.Add(xT);
                    }
                }
                while (line != null);
                // The whole cache is swapped for the file's records just before UpLoadAll deletes
                // and reinserts every row.
                mLst = xLst;
                return UpLoadAll(DBConn);
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        /// <summary>
        /// Imports a CSV in the WriteAll layout for one form. It drops that form's cached records,
        /// adds every parsed line, then rewrites the whole table. The file's rows are not filtered
        /// by form, so rows for other forms are added as well.
        /// </summary>
        public static bool xReadByFormID(Microsoft.Data.SqlClient.SqlConnection DBConn, CQBClasses.RTFormDef36 xRTForm, String xFileName)
        {
            try
            {
                List<CQBClasses.RTFormDef912> xLst = new List<CQBClasses.RTFormDef912>();
                if (!File.Exists(xFileName)) { return false; }
                StreamReader sr = new StreamReader(xFileName);
                string header = sr.ReadLine();
                String line = "";
                do
                {
                    line = sr.ReadLine();
                    if (line == null) break;
                    List<String> lst = line.Split(',').ToList();
                    if (lst.Count >= 15)
                    {
                        CQBClasses.RTFormDef912 xT = new CQBClasses.RTFormDef912();
                        xT.xID = lst[0];
                        xT.xStyleName = lst[1];
                        xT.xType = lst[2];
                        xT.xItemID.xName = lst[3];
                        xT.xItemComp.xName = lst[4];
                        xT.xResID.xName = lst[5];
                        xT.xResComp.xName = lst[6];
                        xT.xProc1.xName = lst[7];
                        xT.xProc2.xName = lst[8];
                        xT.xProc3.xName = lst[9];
                        xT.xProc11.xName = lst[10];
                        xT.xProc12.xName = lst[11];
                        xT.xProc13.xName = lst[12];
                        xT.xRowSeqNo = Convert.ToInt32(lst[13]);
                        xT.xStyleSeqNo = Convert.ToInt32(lst[14]);
                        xLst.Add(xT);
                    }
                }
                while (line != null);
                // Only the cached rows of this form are removed; every other form's rows are kept
                // and rewritten unchanged.
                mLst.RemoveAll(p => p.xID.Substring(0, 6) == xRTForm.xId6);
                mLst.AddRange(xLst);
                // UpLoadAll rewrites every form, not just this one, so the table ends up exactly
                // matching the cache.
                return UpLoadAll(DBConn);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Keeps only records whose first six ID characters appear in the given list of form IDs,
        /// then rewrites the whole table from the cache.
        /// </summary>
        public static void xDeleteGarbage(Microsoft.Data.SqlClient.SqlConnection DBConn, List<String> xLstRTForm36)
        {
            try
            {
                // Any record whose form is not in the list is dropped, including all of a form's
                // rows when the list leaves that form out.
                mLst.RemoveAll(p => !xLstRTForm36.Contains(p.xID.Substring(0, 6)));
                UpLoadAll(DBConn);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
