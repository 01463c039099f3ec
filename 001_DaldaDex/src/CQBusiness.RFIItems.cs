/*
 * Keeps a static in-memory cache of RFI items and keeps it in step with the dbo.PTM_PrjRFIItem
 * table, a worksheet, a tree view and CSV files. Items form groups by ID: a 12-character xID whose
 * first 9 characters equal a parent xID9 belongs to that parent, and most methods filter the cache
 * that way. Loads replace the cache from the database. Edits change cached objects first, then
 * write back one row, one parent's group inside a transaction, or the whole table. Batch inserts
 * go through ActualDBUpLoad, and most methods swallow exceptions and report failure as false, an
 * empty list, "-" or a message box.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DaldaDex
{
    public class RFIItems
    {
        /// <summary>
        /// The shared cache that every method reads or replaces; Find hands out these same objects,
        /// so editing a found item changes the cache directly.
        /// </summary>
        private static List<CQBClasses.RFIItem> mLst = new List<CQBClasses.RFIItem>();

        /// <summary>
        /// Runs one parameterised statement on the caller's open connection. Any exception is
        /// swallowed and becomes false, including one from the transaction control statements sent
        /// through here.
        /// </summary>
        private static bool ExeParamNonQuery(SqlConnection DBConn, string xSQL, params SqlParameter[] xParams)
        {
            try
            {
                using (var oCommand = new SqlCommand(xSQL, DBConn) { CommandType = CommandType.Text })
                {
                    oCommand.Parameters.AddRange(xParams);
                    oCommand.ExecuteNonQuery();
                }

                return true;
            }
            catch
            { return false; }
        }

        /// <summary>
        /// Inserts the list in batches of up to 100 rows per INSERT, naming parameters by the row's
        /// index within its batch, so each command carries at most 500 parameters. Every row gets
        /// the same timestamp and the current user ID. Example with 250 items: batch 0 covers n
        /// 0-99, batch 1 covers 100-199 and batch 2 covers 200-249; after batch 2 n is 299 and the
        /// loop ends. An empty list runs one pass with no SQL and returns true.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<CQBClasses.RFIItem> xLst)
        {
            try
            {
                int n = 0;
                int iP = 0;

                string xTS = DateTime.Now.ToString("yyyyMMddHHmmss");

                var xSB = new StringBuilder();
                var xParams = new List<SqlParameter>();

                do
                {
                    bool xFlag = false;

                    xSB.Clear(); //SQL Part
                    xParams.Clear();

                    // n ends each pass at iP*100+99 even when the list ran out earlier, and that
                    // value is what stops the outer loop.
                    for (int i = 0; i < 100; i++)
                    {
                        n = iP * 100 + i;
                        if (n < xLst.Count)
                        {
                            xSB.Append(",(" +
                             "@xID" + i + "," +
                             "@xRFIItem" + i + "," +
                             "@xSeqNo" + i + "," +
                             "@xUserId" + i + "," +
                             "@xTimeStamp" + i +
                             ")");
                            xParams.Add(new SqlParameter("@xID" + i, xLst[n].xID ?? ""));
                            xParams.Add(new SqlParameter("@xRFIItem" + i, xLst[n].xRFIItem ?? ""));
                            xParams.Add(new SqlParameter("@xSeqNo" + i, xLst[n].xSeqNo));
                            xParams.Add(new SqlParameter("@xUserId" + i, "" + CQBClasses.GVar.ConnString.UserID));
                            xParams.Add(new SqlParameter("@xTimeStamp" + i, xTS));
                            xFlag = true;
                        }
                    }

                    iP = iP + 1;

                    // Guards the extra pass after an exact multiple of 100: with 100 items the
                    // second pass adds no rows, and building a statement then would leave an empty
                    // VALUES list.
                    if (xFlag)
                    {
                        // Substring(1) drops the leading comma of the first tuple.
                        string xSQL = "INSERT INTO dbo.PTM_PrjRFIItem (xID,xRFIItem,xSeqNo,xUserId,xTimeStamp) " + "VALUES" + xSB.ToString().Substring(1);
                        // A failed batch stops the upload and is reported as false.
                        if (!ExeParamNonQuery(DBConn, xSQL, xParams.ToArray()))
                            return false;
                    }
                } while (n < xLst.Count);

                return true;
            }
            catch
            { return false; }
        }

        /// <summary>
        /// Reads all remaining rows into new objects with trimmed text. If any column is missing or
        /// xSeqNo is not an integer, everything read so far is discarded and an empty list is
        /// returned.
        /// </summary>
        public static List<CQBClasses.RFIItem> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<CQBClasses.RFIItem> List = new List<CQBClasses.RFIItem>();

                while (oReader.Read())
                {
                    var Struct = new CQBClasses.RFIItem
                    {
                        xID = oReader["xID"].ToString().Trim(),
                        xRFIItem = oReader["xRFIItem"].ToString().Trim(),
                        xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString().Trim()),
                    };
                    List.Add(Struct);
                }

                return List;
            }
            catch
            { return new List<CQBClasses.RFIItem>(); }
        }

        /// <summary>
        /// Replaces one row. The delete's result is not checked, so the method returns only the
        /// insert's result, and the two statements run without a transaction.
        /// </summary>
        public static bool UpLoadSingle(SqlConnection DBConn, CQBClasses.RFIItem xNew)
        {
            try
            {
                ExeParamNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjRFIItem WHERE xID = @xID",
                    new SqlParameter("@xID", xNew.xID ?? ""));

                var xLst = new List<CQBClasses.RFIItem> { xNew };
                return ActualDBUpLoad(DBConn, xLst);
            }
            catch
            { return false; }
        }

        /// <summary>
        /// Rewrites one parent's group: deletes every 12-character row under xID9, then inserts the
        /// cached items of that group, all inside a T-SQL transaction opened on the same connection
        /// session. Any failed step rolls back and returns false; otherwise the result is that of
        /// the commit.
        /// </summary>
        public static bool UpLoad12ByID9(SqlConnection DBConn, string xID9)
        {
            try
            {
                if (!ExeParamNonQuery(DBConn, "BEGIN TRANSACTION"))
                    return false;

                if (!ExeParamNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjRFIItem WHERE LEN(xID) = 12 AND LEFT (xID,9)= @xID9",
                    new SqlParameter("@xID9", xID9 ?? "")))
                {
                    ExeParamNonQuery(DBConn, "ROLLBACK TRANSACTION");
                    return false;
                }

                // An item with a null xID throws here and the method returns false; the delete is
                // then rolled back.
                List<CQBClasses.RFIItem> xLst = mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xID9);

                if (!ActualDBUpLoad(DBConn, xLst))
                {
                    ExeParamNonQuery(DBConn, "ROLLBACK TRANSACTION");
                    return false;
                }

                return ExeParamNonQuery(DBConn, "COMMIT TRANSACTION");
            }
            catch
            {
                ExeParamNonQuery(DBConn, "ROLLBACK TRANSACTION");
                return false;
            }
        }

        /// <summary>
        /// Clears the whole table before reinserting the cache; if the insert fails, the delete
        /// is rolled back.
        /// </summary>
        public static bool UpLoad(SqlConnection DBConn)
        {
            try
            {
                if (!ExeParamNonQuery(DBConn, "BEGIN TRANSACTION"))
                    return false;

                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjRFIItem", false))
                {
                    ExeParamNonQuery(DBConn, "ROLLBACK TRANSACTION");
                    return false;
                }

                // The cache is written as it stands, so an empty cache leaves the table empty
                // after the commit.
                if (!ActualDBUpLoad(DBConn, mLst))
                {
                    ExeParamNonQuery(DBConn, "ROLLBACK TRANSACTION");
                    return false;
                }

                return ExeParamNonQuery(DBConn, "COMMIT TRANSACTION");
            }
            catch
            {
                ExeParamNonQuery(DBConn, "ROLLBACK TRANSACTION");
                return false;
            }
        }

        /// <summary>
        /// Replaces the cache with the whole table. The cache is cleared first, so a failed query
        /// leaves it empty; the error is shown in a message box.
        /// </summary>
        public static bool DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();

                var oCommand = new SqlCommand("SELECT * FROM dbo.PTM_PrjRFIItem", DBConn)
                { CommandType = CommandType.Text };

                using (SqlDataReader oReader = oCommand.ExecuteReader())
                {
                    mLst.AddRange(ActualDBDownLoad(oReader));
                }

                return true;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message); return false;
            }
        }

        /// <summary>
        /// Replaces the whole cache with only the rows whose first 9 characters match those of
        /// xItemID, whatever their length, and returns the cache list itself rather than a copy. An
        /// xItemID shorter than 9 characters throws, shows the message and returns a new empty
        /// list, with the cache already cleared.
        /// </summary>
        public static List<CQBClasses.RFIItem> DownLoad_ItemID(SqlConnection DBConn, string xItemID)
        {
            try
            {
                mLst.Clear();

                var oCommand = new SqlCommand("SELECT * FROM dbo.PTM_PrjRFIItem WHERE LEFT(xID,9) = @xID9", DBConn)
                    { CommandType = CommandType.Text };
                oCommand.Parameters.AddWithValue("@xID9", xItemID.Substring(0,9));

                using (SqlDataReader oReader = oCommand.ExecuteReader())
                {
                    mLst.AddRange(ActualDBDownLoad(oReader));
                }

                return mLst;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
                return new List<CQBClasses.RFIItem>();
            }
        }

        /// <summary>
        /// Removes the item from the cache before the database, so the cache loses it even when the
        /// delete fails.
        /// </summary>
        public static bool xDelete(SqlConnection DBConn, string xID)
        {
            try
            {
                mLst.RemoveAll(p => p.xID == xID);

                return ExeParamNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjRFIItem " +
                    " WHERE xID = @xID ", new SqlParameter("@xID", xID ?? ""));
            }
            catch
            { return false; }
        }

        /// <summary>
        /// Proposes the next child ID as the largest numeric 12-character ID under xID9 plus one,
        /// or xID9 + "101" when the group is empty. Example: children 123456789101 and 123456789105
        /// give 123456789106. Returns an empty string on any error.
        /// </summary>
        private static string GetNewID(string xID9)
        {
            try
            {
                if (mLst.Count == 0) return xID9 + "101";

                var xLst = mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xID9).
                      OrderByDescending(p => Convert.ToInt64(p.xID)).ToList();

                if (xLst.Count == 0) return xID9 + "101";

                return (Convert.ToInt64(xLst[0].xID) + 1).ToString();
            }
            catch
            { return ""; }
        }

        /// <summary>
        /// Same search for the next sequence number: the group's highest xSeqNo plus one, 100001
        /// for an empty group, and 0 on error.
        /// </summary>
        private static int GetNewxSeqNo(string xID9)
        {
            try
            {
                if (mLst.Count == 0) return 100001;

                var xLst = mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xID9).
                      OrderByDescending(p => Convert.ToInt64(p.xSeqNo)).ToList();

                if (xLst.Count == 0) return 100001;

                return xLst[0].xSeqNo + 1;
            }
            catch
            { return 0; }
        }

        /// <summary>
        /// Returns a parent's children ordered by xSeqNo, the order the tree and the worksheet
        /// show. A cached item with a null xID makes it return an empty list.
        /// </summary>
        public static List<CQBClasses.RFIItem> GetList12FromID9(string xID9)
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xID9).OrderBy(p => p.xSeqNo).ToList();
            }
            catch { return new List<CQBClasses.RFIItem>(); }
        }

        /// <summary>
        /// Returns "-" for a null ID, an empty cache, no match or any error.
        /// </summary>
        public static string xGetNameFromID(string xID)
        {
            try
            {
                if (mLst.Count == 0) return "-";
                if (xID == null) return "-";

                var xT = new CQBClasses.RFIItem();
                xT = mLst.Find(p => p.xID == xID);

                if (xT == null)
                    return "-";

                return xT.xRFIItem;
            }
            catch { return "-"; }
        }

        /// <summary>
        /// Matches names case-insensitively, trimming only the search text and not the stored
        /// names. When nothing matches, xT is set to null. If a cached name or the argument is
        /// null, the exception leaves xT as the fresh empty item.
        /// </summary>
        public static bool xGetByName(string xRFIItem, out CQBClasses.RFIItem xT)
        {
            xT = new CQBClasses.RFIItem();

            try
            {
                xT = mLst.Find(p => p.xRFIItem.ToLower() == xRFIItem.ToLower().Trim());
                if (xT == null)
                    return false;

                return true;
            }
            catch
            { return false; }
        }

        /// <summary>
        /// Returns a new list holding the same item objects: adding or removing entries does not
        /// touch the cache, but editing an item does.
        /// </summary>
        public static List<CQBClasses.RFIItem> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch { return new List<CQBClasses.RFIItem>(); }
        }

        /// <summary>
        /// Replaces the cache with the given items and, when a connection is supplied, rewrites the
        /// whole table; the upload result is ignored.
        /// </summary>
        public static void AddRange(List<CQBClasses.RFIItem> xLst, SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);

                if (DBConn == null) return;

                UpLoad(DBConn);
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds one parent's group from the worksheet's first column, rows 1 to the used
        /// range's bottom row, then rewrites that group in the database. IDs run upward from xID9 +
        /// "001" and xSeqNo equals the row index: for xID9 123456789 and three rows, items
        /// 123456789001 to 123456789003 get sequence 1 to 3. The old group is removed from the
        /// cache before the upload, so after a failed save the cache already holds the worksheet
        /// rows.
        /// </summary>
        public static void xSave(SqlConnection DBConn, string xID9, DevExpress.Spreadsheet.Worksheet WS)
        {
            try
            {
                // Parsing to long drops leading zeros, so an xID9 starting with 0 produces IDs
                // shorter than 12 characters, which the group filters do not match.
                long xNewID = long.Parse(xID9.ToString() + "001");

                // BottomRowIndex is zero-based. With only the header row it is 0, the loop adds
                // nothing, and the upload deletes the whole group.
                int xCount = WS.GetUsedRange().BottomRowIndex;

                mLst.RemoveAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xID9);

                for (int i = 1; i <= xCount; i++) //title is in 0
                {
                    var xRow = WS.Rows[i];

                    var xNew = new CQBClasses.RFIItem
                    {
                        xID = (xNewID++).ToString(),
                        xSeqNo = i,
                        xRFIItem = xRow[0].Value.ToString(),
                    };

                    mLst.Add(xNew);
                }

                if (!UpLoad12ByID9(DBConn, xID9))
                    System.Windows.Forms.MessageBox.Show("RFI items could not be saved");
            }
            catch (Exception e)
            { System.Windows.Forms.MessageBox.Show(e.Message); }
        }

        /// <summary>
        /// Changes the description of a cached item and writes that single row. The item is edited
        /// in the cache before the write. An empty description is refused with a message, and an
        /// unknown ID does nothing.
        /// </summary>
        public static void xUpdate(SqlConnection DBConn, string xID, string xRFIDesc)
        {
            try
            {
                var xT = mLst.Find(p => p.xID == xID);
                if (xT == null) return;

                xT.xID = xID;

                if (xRFIDesc == "")
                {
                    System.Windows.Forms.MessageBox.Show("Please Give RFIItem");
                    return;
                }

                xT.xRFIItem = xRFIDesc;

                UpLoadSingle(DBConn, xT);
            }
            catch { }
        }

        /// <summary>
        /// Lets Resources.IPopTV build the tree, then adds children from the cache under every
        /// third-level node, using the node's Name as xID9. New nodes get the xID as Name and the
        /// description as text, which MoveUpOrDown12 reads back.
        /// </summary>
        public static void xPopTV12(System.Windows.Forms.TreeView TV, string xFlagLinOrNonLin)
        {
            try
            {
                Resources.IPopTV(TV, xFlagLinOrNonLin, false);

                foreach (System.Windows.Forms.TreeNode Lv1 in TV.Nodes)
                {
                    foreach (System.Windows.Forms.TreeNode Lv2 in Lv1.Nodes)
                    {
                        foreach (System.Windows.Forms.TreeNode Lv3 in Lv2.Nodes)
                        {
                            var xLst = GetList12FromID9(Lv3.Name);
                            foreach (var xT in xLst)
                            {
                                Lv3.Nodes.Add(xT.xID, xT.xRFIItem);
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Swaps the selected item's xSeqNo with its neighbour in the group, then rewrites the
        /// group, rebuilds the tree and reselects the item. Only level-3 nodes with a 12-character
        /// Name are moved, and groups of fewer than two items are left alone.
        /// </summary>
        public static void MoveUpOrDown12(SqlConnection DBCQConn, System.Windows.Forms.TreeView TV, string xFlagLinOrNonLin, bool MoveUp)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level != 3) return; //only level 3 - RFIItems

                var xID12 = TV.SelectedNode.Name;

                var xLst = new List<CQBClasses.RFIItem>();

                if (xID12.Length != 12) return;

                string xID9 = xID12.Substring(0, 9);

                xLst = mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xID9);

                if (xLst.Count < 2) return;

                xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();

                // Duplicate sequence numbers would make a swap change nothing, so the sorted group
                // is first renumbered 0, 1, 2 and so on.
                if (xLst.Count != xLst.Select(p => p.xSeqNo).Distinct().Count())
                {
                    for (int i = 0; i < xLst.Count; i++) //reSeqNo
                    {
                        xLst[i].xSeqNo = i;
                    }
                }

                // Reversing turns moving down into moving up in the reversed order. Example: A1,
                // B2, C3 with A moving down becomes C3, B2, A1; A at index 2 swaps with B, giving
                // A2 and B1.
                if (!MoveUp) xLst.Reverse(); //for move Down

                if (xLst[0].xID == xID12) return; //if top Item, Go Out

                // These are the cached objects, so the swap already updates the cache that
                // UpLoad12ByID9 writes.
                for (int i = 1; i < xLst.Count; i++)
                {
                    if (xLst[i].xID == xID12)
                    {
                        int xSeqNo = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                        xLst[i - 1].xSeqNo = xSeqNo;
                    }
                }

                UpLoad12ByID9(DBCQConn, xID9);

                xPopTV12(TV, xFlagLinOrNonLin);

                PTMFunctions.SelectNode12ByID(TV, xID12);
            }
            catch
            { }
        }

        /// <summary>
        /// Both fields must match exactly, case included.
        /// </summary>
        public static bool xExists(string xID, string xRFIItem)
        {
            try
            {
                return mLst.Exists(p => p.xID == xID && p.xRFIItem == xRFIItem);
            }
            catch { return false; }
        }

        /// <summary>
        /// Writes a header, then a parent's items in xSeqNo order down the first column from row 1,
        /// the layout xSave reads back. Unlike the group filters elsewhere, it does not require a
        /// 12-character ID. BeginUpdate is paired with EndUpdate in finally, so the workbook leaves
        /// update mode even when filling fails.
        /// </summary>
        public static void popWS(DevExpress.Spreadsheet.IWorkbook WB, string xID)
        {
            WB.BeginUpdate();
            try
            {
                var WS = WB.Worksheets.ActiveWorksheet;

                WS.GetUsedRange().Clear();

                var xRow = WS.Rows[0];
                WS.FreezeRows(0);

                xRow[0].Value = "RIF Description";

                WS.Columns[0].Width = 1000;

                int xRwNo = 1;

                // No length check: an xID shorter than 9 characters throws and leaves the sheet
                // with only the header. Rows come in xSeqNo order.
                var xLst = mLst.FindAll(p => p.xID.Substring(0, 9) == xID).OrderBy(p => p.xSeqNo).ToList();

                for (int X = 0; X < xLst.Count; X++)
                {
                    WS.Rows[xRwNo++][0].Value = xLst[X].xRFIItem;
                }

                return;
            }
            catch { return; }
            finally { WB.EndUpdate(); }
        }

        /// <summary>
        /// Exports cached items as ItemCode,RFIItem lines to a new timestamped CSV in the data
        /// folder, optionally opening it with the shell. It walks the Resources hierarchy three
        /// levels down and, for each third-level resource, writes its name next to each cached item
        /// whose ID starts with that resource's xID. Items under no such resource are not exported,
        /// and fields are not quoted.
        /// </summary>
        public static bool xWriteToFile(bool xOpen)
        {
            try
            {
                string PathFile = CQBClasses.GVar.Path.DataFile +
               "226_RFIItems- " + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

                string Line = "";

                var xSB = new StringBuilder();
                xSB.AppendLine("ItemCode" + "," + "RFIItem");

                var xLst1Links = Resources.xGetList3();
                for (int i = 0; i < xLst1Links.Count; i++)
                {
                    var xLst5Spans = Resources.xGetList6(xLst1Links[i].xID);
                    for (int j = 0; j < xLst5Spans.Count; j++)
                    {
                        var xResLst9s = Resources.xGetList9(xLst5Spans[j].xID);
                        for (int k = 0; k < xResLst9s.Count; k++)
                        {
                            var xLst = mLst.FindAll(p => p.xID.Substring(0,9) == xResLst9s[k].xID).ToList();
                            for (int l = 0; l < xLst.Count; l++)
                            {
                                Line = xResLst9s[k].xName + "," + xLst[l].xRFIItem;
                                xSB.AppendLine(Line);
                            }
                        }
                    }
                }

                // The writer is closed before the shell opens the file, so its content is flushed
                // to disk first.
                System.IO.StreamWriter oStreamWriter = new(PathFile);
                oStreamWriter.Write(xSB);

                oStreamWriter.Close();
                oStreamWriter.Dispose();

                if (xOpen)
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(PathFile) { UseShellExecute = true });

                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Imports a CSV in the xWriteToFile layout and replaces both the cache and the whole table
        /// with its contents. LineNo counts data lines after the header and ends one past the last
        /// line. Lines without a comma are skipped.
        /// </summary>
        public static bool xReadFile(SqlConnection DBConn, string xFileName, out int LineNo)
        {
            LineNo = 0;

            try
            {
                System.IO.StreamReader oStreamReader;

                oStreamReader = new System.IO.StreamReader(xFileName);

                string Line;
                string[] xLine;

                var xLst = new List<CQBClasses.RFIItem>();

                var xLstFinal = new List<CQBClasses.RFIItem>();
                oStreamReader.ReadLine();

                do
                {
                    LineNo = LineNo + 1;
                    Line = oStreamReader.ReadLine();
                    if(Line == null) break;

                    // Split at the first comma only, so the description keeps any commas it holds.
                    xLine = Line.Split(new[] { ',' }, 2);

                    if (xLine.Count() >= 2)
                    {
                        var xItemCode = xLine[0];
                        var xDesc = xLine[1];
                        xLst.Add(new CQBClasses.RFIItem(xItemCode, xDesc, 0));
                    }
                } while (Line != null); //while reading Lines

                // Groups lines by item name, held for now in xID, and keeps only names that
                // Resources resolves to an xID9; rows with unknown names are dropped without
                // notice.
                var xLstItems9 = xLst.Select(p => p.xID).Distinct().ToList();

                for (int i = 0; i < xLstItems9.Count; i++)
                {
                    string xID9;

                    if (Resources.xGetIDFromName(xLstItems9[i], out xID9)) //get xID from description
                    {
                        // Each group gets IDs from xID9 + "001" upward and sequence numbers from 0
                        // in file order: two lines for a name resolving to 123456789 become
                        // 123456789001 with 0 and 123456789002 with 1.
                        long xNewID = Convert.ToInt64(xID9 + "001");

                        var xLstDedi = xLst.FindAll(p => p.xID == xLstItems9[i]);

                        for (int j = 0; j < xLstDedi.Count; j ++)
                            xLstFinal.Add(new CQBClasses.RFIItem((xNewID++).ToString(), xLstDedi[j].xRFIItem, j));
                    }
                }

                oStreamReader.Close();

                // The cache is replaced even if the upload that follows fails.
                mLst.Clear();
                mLst.AddRange(xLstFinal);

                if (!UpLoad(DBConn))
                    return false;

                return true;

            }
            catch
            { return false; }
        }
    }
}
