/*
 * Keeps a static in-memory list of WorkFront entries, mirrors it to the dbo.PTM_PrjWorkFront1
 * table, and drives the WinForms trees, lists and edit boxes that show and change it. IDs form a
 * three-level hierarchy by length: a 3-character ID is a root, a 6-character ID belongs to the
 * root named by its first three characters, and a 9-character ID belongs to the 6-character entry
 * named by its first six, with the fourth character carrying a type digit such as 1, 2 or 9. Edits
 * change mLst first and are then persisted by deleting the affected rows and re-inserting them
 * from mLst through ActualDBUpLoad, so mLst must be loaded by DownLoadAllAln before any edit. Many
 * lookups, tree builders and saves are limited to the prefix held in gCur.WFID3. Most methods
 * catch every exception and return a fallback such as false, "-", an empty list or a sentinel ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Data.SqlClient;
using System.Data;
using DevExpress.Spreadsheet;
using CQBClasses;

namespace DaldaDex
{
    public partial class WorkFronts
    {
        /// <summary>
        /// Shared cache read by every lookup and tree builder here. It is replaced wholesale by
        /// DownLoadAllAln and by UpLoadAllAln(conn, list), so a reference kept from an earlier call
        /// may no longer be mLst. Entries returned by Find and FindAll are the same objects, so
        /// editing their fields changes mLst directly.
        /// </summary>
        private static List<WorkFront> mLst = new List<WorkFront>();

        /// <summary>
        /// Every value is sent as a string parameter and a null becomes an empty string rather than
        /// DBNull, so null fields are stored as '' and numbers and booleans rely on the server
        /// converting their text.
        /// </summary>
        private static SqlParameter xParam(string xName, string xValue)
        {
            return new SqlParameter(xName, xValue ?? "");
        }
        /// <summary>
        /// Opens the connection when it is not open and leaves it open afterwards. Any exception,
        /// such as a failed open or a constraint violation, is turned into false; callers that
        /// ignore the result carry on either way.
        /// </summary>
        private static bool ExeNonQueryWithParams(SqlConnection DBConn, string xSQL, params SqlParameter[] xParams)
        {
            try
            {
                if (DBConn.State != ConnectionState.Open) DBConn.Open();
                using (SqlCommand oCmd = new SqlCommand(xSQL, DBConn))
                {
                    oCmd.CommandType = CommandType.Text;
                    oCmd.Parameters.AddRange(xParams);
                    oCmd.ExecuteNonQuery();
                }
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Runs only while PTM_PrjWorkFront1 is empty: it inserts a root row '101' and copies every
        /// row of PTM_PrjWorkFront, prefixing each ID with '101' and taking xType from the first
        /// character of the old ID. For example an old row '201102' becomes '101201102' with xType
        /// '2'. The copy is one INSERT ... SELECT statement, so if it fails only the root row
        /// remains, and since the count is then above zero, later calls do not retry.
        /// </summary>
        public static void TransferDataToNew(SqlConnection DBConn)
        {
            try
            {
                string commandText = "SELECT COUNT(xID) FROM dbo.PTM_PrjWorkFront1";
                var result = CQSQL.ExeScaler(DBConn, commandText, false);
                // Any existing row, even a single one, counts as already transferred.
                if (result > 0) return;

                commandText = "INSERT INTO dbo.PTM_PrjWorkFront1(xID,xName,xDesc,xSeqNo,xLeft,xType,xUserId,xTimeStamp) VALUES('101', 'Aln1', 'Aln1', 0, 'false', 0, '-','-')";
                CQSQL.ExeNonQuery(DBConn, commandText, false);
                commandText = "INSERT INTO dbo.PTM_PrjWorkFront1(xID,xName,xDesc,xSeqNo,xLeft,xType,xUserId,xTimeStamp)";
                commandText += " SELECT '101' + xID,xName,xDesc,xSeqNo,xLeft,LEFT(xID,1),xUserId,xTimeStamp FROM dbo.PTM_PrjWorkFront";
                CQSQL.ExeNonQuery(DBConn, commandText, false);
            }
            catch { }
        }
        /// <summary>
        /// Replaces the entries whose first three characters equal gCur.WFID3 with xLst, then, when
        /// a connection is given, rewrites that prefix in the table through UpLoadByAln. A null
        /// connection updates memory only. Entries in xLst with another prefix are added to mLst
        /// but are not uploaded, because UpLoadByAln selects by gCur.WFID3.
        /// </summary>
        public static void AddAlnRange(SqlConnection DBConn, List<WorkFront> xLst)
        {
            try
            {
                // An ID shorter than three characters makes Substring throw; the exception is
                // swallowed and nothing after this step runs.
                mLst.RemoveAll(p => p.xID.Substring(0, 3) == gCur.WFID3);
                mLst.AddRange(xLst);
                if (DBConn == null) return;
                UpLoadByAln(DBConn);
            }
            catch { }
        }
        /// <summary>
        /// Appends xLst, after clearing mLst when xClear is true, and then replaces the entire
        /// table with mLst through UpLoadAllAln. With xClear false, an entry already cached with
        /// the same ID as a new one is kept, so both are sent to the table.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<WorkFront> xLst, bool xClear)
        {
            try
            {
                if (xClear == true) mLst.Clear();
                mLst.AddRange(xLst);
                UpLoadAllAln(DBConn);
            }
            catch { }
        }
        /// <summary>
        /// Works on one type within the gCur.WFID3 prefix: it drops cached entries longer than
        /// three characters whose fourth character equals xType, adds xLst, and has UpLoadByType
        /// delete rows whose first four characters are gCur.WFID3 + xType before inserting xLst.
        /// For example with gCur.WFID3 '101' and xType '2', entries like '101201' and '101201103'
        /// are replaced.
        /// </summary>
        public static void AddByType(SqlConnection DBConn, string xType, List<WorkFront> xLst)
        {
            try
            {
                // The length test comes before Substring(3, 1), so 3-character roots are skipped
                // instead of throwing, and the root itself is never removed.
                mLst.RemoveAll(p => p.xID.Length > 3 && p.xID.Substring(0, 3) == gCur.WFID3 && p.xID.Substring(3, 1) == xType);
                mLst.AddRange(xLst);
                UpLoadByType(DBConn, xType, xLst);
            }
            catch { }
        }

        /// <summary>
        /// Rewrites only root rows from mLst; 6- and 9-character rows in the table stay as they
        /// were, which is enough when only root fields such as xSeqNo changed.
        /// </summary>
        public static bool UpLoad3(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjWorkFront1 WHERE LEN(xID) = 3 ", false);
                return ActualDBUpLoad(DBConn, mLst.FindAll(p => p.xID.Length == 3));
            }
            catch { return false; }
        }
        /// <summary>
        /// mLst is made to refer to the caller's list object, not a copy, so later changes the
        /// caller makes to that list also change the cache. Then the whole table is emptied and
        /// every entry re-inserted.
        /// </summary>
        public static bool UpLoadAllAln(SqlConnection DBConn, List<WorkFront> xLst)
        {
            try
            {
                mLst = xLst;
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjWorkFront1 ", false);
                return ActualDBUpLoad(DBConn, mLst);
            }
            catch { return false; }
        }
        /// <summary>
        /// Replaces every row of the table with the contents of mLst; used after changes that may
        /// touch any level or prefix, such as ReOrderSeqNo and xReadFile. With an empty mLst the
        /// table ends up empty.
        /// </summary>
        public static bool UpLoadAllAln(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjWorkFront1 ", false);
                return ActualDBUpLoad(DBConn, mLst);
            }
            catch { return false; }
        }
        /// <summary>
        /// Rewrites the rows of the gCur.WFID3 prefix from mLst. Entries of other prefixes changed
        /// in memory are not saved by this call.
        /// </summary>
        public static bool UpLoadByAln(SqlConnection DBConn)
        {
            try
            {
                // Deleting the whole prefix first lets renamed, reordered and removed entries all
                // be handled by one re-insert of the cached entries.
                ExeNonQueryWithParams(DBConn, "DELETE FROM dbo.PTM_PrjWorkFront1 WHERE LEFT (xID,3) = @ID3", xParam("@ID3", gCur.WFID3));
                return ActualDBUpLoad(DBConn, mLst.FindAll(p => p.xID.Substring(0, 3) == gCur.WFID3));
            }
            catch { return false; }
        }
        /// <summary>
        /// Deletes rows whose first four characters equal gCur.WFID3 + xType and inserts xLst as
        /// given rather than the matching entries of mLst, so xLst must hold exactly the rows
        /// wanted for that type.
        /// </summary>
        public static bool UpLoadByType(SqlConnection DBConn, string xType, List<WorkFront> xLst)
        {
            try
            {
                ExeNonQueryWithParams(DBConn, "DELETE FROM dbo.PTM_PrjWorkFront1 WHERE LEFT(xID,4) = @ID4", xParam("@ID4", gCur.WFID3 + xType));
                return ActualDBUpLoad(DBConn, xLst);
            }
            catch { return false; }
        }
        /// <summary>
        /// Persists one entry by deleting its row and inserting the cached entry with the same ID.
        /// The entry must already be in mLst: if none matches, the delete has already run,
        /// ActualDBUpLoad meets a null item and returns false, and the row is gone from the table.
        /// A failed delete returns false before the insert.
        /// </summary>
        public static bool UpLoadSingle(SqlConnection DBConn, string xID)
        {
            try
            {
                if (ExeNonQueryWithParams(DBConn, "DELETE FROM dbo.PTM_PrjWorkFront1 WHERE xID = @ID", xParam("@ID", xID)) == false) return false;
                // Find returns the first entry with that ID, so if mLst holds duplicates only the
                // first is written back, while the delete removed every row with that ID.
                WorkFront xWF = mLst.Find(p => p.xID == xID);
                return ActualDBUpLoad(DBConn, new List<WorkFront> { xWF });
            }
            catch { return false; }
        }
        /// <summary>
        /// Deletes and re-inserts every row whose first ID character is the given one, in all
        /// alignments, so the deleted and re-inserted sets are the same.
        /// </summary>
        public static bool UpLoadByAln(SqlConnection DBConn, string xFlagLinOrNonLin)
        {
            try
            {
                // With a one-character flag, LEFT(xID,1) matches rows of every prefix that start
                // with it, e.g. '1' matches '101', '102105' and '199101101'.
                if (ExeNonQueryWithParams(DBConn, "DELETE FROM dbo.PTM_PrjWorkFront1 WHERE LEFT(xID,1) = @ID1", xParam("@ID1", xFlagLinOrNonLin)) == false) return false;
                List<WorkFront> xLst = mLst.FindAll(p => p.xID.Substring(0, 1) == xFlagLinOrNonLin);
                return ActualDBUpLoad(DBConn, xLst);
            }
            catch { return false; }
        }
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<WorkFront> xLst)
        {
            try
            {
                int i = 0, k = 0;
                // One timestamp, formatted to the second, is taken before the loop so every row
                // written by this call carries the same value.
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    bool Blnflag = false;
                    StringBuilder oStr = new StringBuilder();
                    List<SqlParameter> oParams = new List<SqlParameter>();
                    for (int j = 0; j < 100; j++)
                    {
                        // i is the absolute index of slot j in batch k, e.g. batch 1 slot 5 is row
                        // 105. Slots past the end are skipped, and i keeps the last slot's index
                        // k*100+99, so the do-while stops after the first batch that reaches the
                        // end. For 250 rows the batches cover 0-99, 100-199 and 200-249, after
                        // which i is 299. For exactly 100 rows a second pass finds no rows and
                        // sends nothing.
                        i = k * 100 + j;
                        if (i < xLst.Count)
                        {
                            // The leading comma is removed later with Substring(1), so every row
                            // can be appended the same way.
                            oStr.Append(",(@ID" + j + ",@Name" + j + ",@Desc" + j + ",@SeqNo" + j + ",@Left" + j + ",@Type" + j + ",@UserId,@TimeStamp)");
                            oParams.Add(xParam("@ID" + j, xLst[i].xID));
                            oParams.Add(xParam("@Name" + j, xLst[i].xName));
                            oParams.Add(xParam("@Desc" + j, xLst[i].xDesc));
                            // Numbers and the bool go in as text; xLeft becomes 'True' or 'False',
                            // the form bool.TryParse reads back in ActualDBDownLoad.
                            oParams.Add(xParam("@SeqNo" + j, xLst[i].xSeqNo.ToString()));
                            oParams.Add(xParam("@Left" + j, xLst[i].xLeft.ToString()));
                            oParams.Add(xParam("@Type" + j, xLst[i].xType.ToString()));
                            Blnflag = true;
                        }
                    }
                    k++;
                    // Blnflag stays false for a batch with no rows, such as an empty xLst or the
                    // extra pass, so no INSERT with an empty VALUES list is built.
                    if (Blnflag == true)
                    {
                        oParams.Add(xParam("@UserId", Convert.ToString(GVar.ConnString.UserID)));
                        oParams.Add(xParam("@TimeStamp", xTimeStamp));
                        string xSQL = "INSERT INTO dbo.PTM_PrjWorkFront1 (xID,xName,xDesc,xSeqNo,xLeft,xType,xUserId,xTimeStamp) VALUES" + oStr.ToString().Substring(1);
                        ExeNonQueryWithParams(DBConn, xSQL, oParams.ToArray());
                    }
                }
                while (i < xLst.Count);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Reads every row into WorkFront objects. A value that does not convert, such as a blank
        /// xType, is read as false or 0 and the row is kept. Any other error discards the whole
        /// result and returns an empty list, not the rows read before the error.
        /// </summary>
        public static List<WorkFront> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {

                List<WorkFront> xLst = new List<WorkFront>();
                while (oReader.Read())
                {
                    WorkFront xWF = new WorkFront();
                    // DBNull.ToString gives an empty string, so a NULL ID, name or description is
                    // read as ''.
                    xWF.xID = oReader["xID"].ToString().Trim();
                    xWF.xName = oReader["xName"].ToString().Trim();
                    xWF.xDesc = oReader["xDesc"].ToString().Trim();
                    bool xLeft;
                    // bool.TryParse accepts 'True' and 'false' in any letter case, as written by
                    // ActualDBUpLoad and by the seeded 'false' row; a value such as '1' gives
                    // false.
                    bool.TryParse(oReader["xLeft"].ToString(), out xLeft);
                    xWF.xLeft = xLeft;
                    int xType, xSeqNo;
                    int.TryParse(oReader["xType"].ToString().Trim(), out xType);
                    xWF.xType = xType;
                    int.TryParse(oReader["xSeqNo"].ToString(), out xSeqNo);
                    xWF.xSeqNo = xSeqNo;
                    xLst.Add(xWF);
                }
                return xLst;
            }
            catch
            {
                return new List<WorkFront>();
            }
        }
        /// <summary>
        /// Reloads the cache from the table, then lets xAddDefaultGroup add and save the default
        /// groups of gCur.WFID3 when they are missing. The connection must already be open, because
        /// SqlCommand.ExecuteReader does not open it. mLst is cleared first, so a failure during
        /// the read leaves the cache empty rather than holding the old rows.
        /// </summary>
        public static void DownLoadAllAln(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                SqlCommand oCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjWorkFront1", DBConn);
                oCmd.CommandType = CommandType.Text;
                using (SqlDataReader oReader = oCmd.ExecuteReader())
                { mLst = ActualDBDownLoad(oReader); }
                xAddDefaultGroup(DBConn);
            }
            catch { }
        }
        /// <summary>
        /// Copies rows back from dbo.xDel_PTM_PrjWorkFront1 whose DelTimeStamp equals the given
        /// value, keeping their stored user and timestamp. xType is not in the column list, so
        /// restored rows do not get a type from this statement. mLst is not updated; a later
        /// DownLoadAllAln is needed to see the rows.
        /// </summary>
        public static bool Recover(SqlConnection DBConn, string xDelTimeStamp)
        {
            try
            {
                string oSql = "INSERT INTO dbo.PTM_PrjWorkFront1 (xID,xName,xDesc,xSeqNo,xLeft,xUserId,xTimeStamp)";
                oSql += " SELECT xID,xName,xDesc,xSeqNo,xLeft,xUserId,xTimeStamp FROM dbo.xDel_PTM_PrjWorkFront1";
                oSql += " WHERE DelTimeStamp = @DelTimeStamp";
                return ExeNonQueryWithParams(DBConn, oSql, xParam("@DelTimeStamp", xDelTimeStamp));
            }
            catch { return false; }
        }

        /// <summary>
        /// The next root ID is the numerically largest 3-character ID plus one, or 101 when there
        /// is none; e.g. roots 101, 102 and 105 give 106, so gaps are not reused. After 999 the
        /// result is 1000, which has four characters and is no longer matched by the Length == 3
        /// filters. A non-numeric ID makes Convert.ToInt32 throw and 0 is returned.
        /// </summary>
        private static int xGetNewID3()
        {
            try
            {
                List<WorkFront> xLst = mLst.FindAll(p => p.xID.Length == 3);
                if (xLst.Count == 0) return 101;
                xLst = xLst.OrderByDescending(p => Convert.ToInt32(p.xID)).ToList();
                return Convert.ToInt32(xLst[0].xID) + 1;
            }
            catch { return 0; }
        }
        /// <summary>
        /// The next 6-character ID under xID3 is xID3 * 1000 + 101 when it has no groups, e.g.
        /// '102' gives 102101; otherwise the largest group plus one, e.g. 102101 and 102104 give
        /// 102105. Adding one to a value ending in 999 carries into the prefix, e.g. 102999 gives
        /// 103000.
        /// </summary>
        private static int xGetNewID6(string xID3)
        {
            try
            {
                List<WorkFront> xLst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3);
                if (xLst.Count == 0) return Convert.ToInt32(xID3) * 1000 + 101;
                xLst = xLst.OrderByDescending(p => Convert.ToInt32(p.xID)).ToList();
                return Convert.ToInt32(xLst[0].xID) + 1;
            }
            catch { return 0; }
        }
        /// <summary>
        /// Same scheme one level down, built as a string: xID6 + '101' when there are no children,
        /// otherwise the largest child plus one, e.g. '101102105' gives '101102106'. Children are
        /// sorted as strings, which for digit strings of equal length matches numeric order, and
        /// nine-digit values fit in an int. Returns an empty string on any error.
        /// </summary>
        private static string xGetNewID9(string xID6)
        {
            try
            {
                List<WorkFront> xLst = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6);
                if (xLst.Count == 0) return xID6 + "101";
                xLst = xLst.OrderByDescending(p => p.xID).ToList();
                return Convert.ToString(Convert.ToInt32(xLst[0].xID) + 1);
            }
            catch { return ""; }
        }
        /// <summary>
        /// Sequence numbers are global across all levels and prefixes: a new entry gets the largest
        /// xSeqNo in mLst plus one, or 100001 when mLst is empty; e.g. a largest value of 100007
        /// gives 100008. After ReOrderSeqNo numbers entries from 0 within each parent, new entries
        /// still sort after all of them.
        /// </summary>
        private static int xGetNewSeqNo()
        {
            try
            {
                if (mLst.Count == 0) return 100001;
                List<WorkFront> xLst = mLst.ToList();
                xLst = xLst.OrderByDescending(p => Convert.ToInt32(p.xSeqNo)).ToList();
                if (xLst.Count == 0) return 100001;
                return Convert.ToInt32(xLst[0].xSeqNo) + 1;
            }
            catch { return 0; }
        }

        /// <summary>
        /// Roots of every prefix in xSeqNo order; ties keep their order in mLst because LINQ
        /// OrderBy is stable.
        /// </summary>
        public static List<WorkFront> xGetList3()
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
            }
            catch { return new List<WorkFront>(); }
        }
        /// <summary>
        /// 6-character entries under gCur.WFID3, ordered by the xType field first and then by
        /// xSeqNo, so groups of one type stay together.
        /// </summary>
        public static List<WorkFront> xGetList6()
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == gCur.WFID3).OrderBy(p => p.xType).ThenBy(p => p.xSeqNo).ToList();
            }
            catch { return new List<WorkFront>(); }
        }
        /// <summary>
        /// Same as the parameterless form for an explicit prefix; ReOrderSeqNo uses it to visit
        /// each root's groups.
        /// </summary>
        public static List<WorkFront> xGetList6(string WFID3)
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == WFID3).OrderBy(p => p.xType).ThenBy(p => p.xSeqNo).ToList();
            }
            catch { return new List<WorkFront>(); }
        }
        /// <summary>
        /// A new list holding the same WorkFront objects: adding to or removing from it leaves mLst
        /// unchanged, but editing an entry changes the cache.
        /// </summary>
        public static List<WorkFront> xGetListAll()
        {
            try
            { return mLst.ToList(); }
            catch { return new List<WorkFront>(); }
        }
        /// <summary>
        /// Entries of every length under gCur.WFID3, the root included, by xSeqNo. Only '1', '2'
        /// and '9' filter on the xType field; any other value, including the default '0', returns
        /// everything. A call with no argument binds to the parameterless xGetListAll, because C#
        /// prefers the overload that needs no default arguments, so this form runs only when xType
        /// is passed.
        /// </summary>
        public static List<WorkFront> xGetListAll(string xType = "0")
        {
            try
            {
                List<WorkFront> xLst = mLst.FindAll(p => p.xID.Substring(0, 3) == gCur.WFID3).OrderBy(p => p.xSeqNo).ToList();
                if (xType == "1") { xLst.RemoveAll(p => p.xType != 1); }
                if (xType == "2") { xLst.RemoveAll(p => p.xType != 2); }
                if (xType == "9") { xLst.RemoveAll(p => p.xType != 9); }
                return xLst;
            }
            catch { return new List<WorkFront>(); }
        }
        /// <summary>
        /// '0' returns every 9-character entry under gCur.WFID3; any other value is converted with
        /// Convert.ToInt32 and compared with the xType field, so a non-numeric value throws and
        /// yields an empty list.
        /// </summary>
        public static List<WorkFront> xGetList9ByType(string xType)
        {
            try
            {
                if (xType == "0")
                { return mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 3) == gCur.WFID3).OrderBy(p => p.xSeqNo).ToList(); }
                else
                { return mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 3) == gCur.WFID3 && p.xType == Convert.ToInt32(xType)).OrderBy(p => p.xSeqNo).ToList(); }
            }
            catch { return new List<WorkFront>(); }
        }
        /// <summary>
        /// 9-character entries of any group under the given root, merged into one xSeqNo order.
        /// </summary>
        public static List<WorkFront> xGetList9By3(string WFID3)
        {
            try
            { return mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 3) == WFID3).OrderBy(p => p.xSeqNo).ToList(); }
            catch { return new List<WorkFront>(); }
        }
        /// <summary>
        /// Children of one 6-character group in xSeqNo order; ReOrderSeqNo renumbers them through
        /// this list.
        /// </summary>
        public static List<WorkFront> xGetList9By6(string xWFID6)
        {
            try
            { return mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xWFID6).ToList().OrderBy(p => p.xSeqNo).ToList(); }
            catch { return new List<WorkFront>(); }
        }
        /// <summary>
        /// Children of any of the given groups, merged into one xSeqNo order rather than grouped by
        /// parent.
        /// </summary>
        public static List<WorkFront> xGetList9ByLst6(List<string> xLstWFID6)
        {
            try
            { return mLst.FindAll(p => p.xID.Length == 9 && xLstWFID6.Contains(p.xID.Substring(0, 6))).OrderBy(p => p.xSeqNo).ToList(); }
            catch { return new List<WorkFront>(); }
        }
        /// <summary>
        /// Entries of any length whose ID is in the list; IDs not cached are dropped, and an ID
        /// listed twice still yields its entry once because the scan runs over mLst.
        /// </summary>
        public static List<WorkFront> xGetLstByLst(List<string> xLstWFID)
        {
            try
            { return mLst.FindAll(p => xLstWFID.Contains(p.xID)).OrderBy(p => p.xSeqNo).ToList(); }
            catch { return new List<WorkFront>(); }
        }

        /// <summary>
        /// Case-insensitive name lookup that trims only the argument, so a stored name with
        /// surrounding spaces never matches. It returns '-9999' for an empty cache or no match but
        /// '-999999' after an exception such as a null xName, so a caller testing for one sentinel
        /// does not catch the other. The first match in mLst order wins.
        /// </summary>
        public static string xGetIDFromName(string xName)
        {
            try
            {
                if (mLst.Count == 0) return "-9999";
                WorkFront xWF = mLst.Find(p => p.xName.ToLower() == xName.ToLower().Trim());
                if (xWF == null) return "-9999";
                else return xWF.xID;
            }
            catch { return "-999999"; }
        }
        /// <summary>
        /// Same match as the string form, with success as the return value; xID stays '-999999' on
        /// every failure path.
        /// </summary>
        public static bool xGetIDFromName(string xName, out string xID)
        {
            xID = "-999999";
            try
            {
                if (mLst.Count == 0) return false;
                WorkFront xWF = mLst.Find(p => p.xName.ToLower() == xName.ToLower().Trim());
                if (xWF == null) return false;
                xID = xWF.xID;
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Returns the first six characters of the matched ID, i.e. the group itself or the parent
        /// of a 9-character match. A 3-character match makes Substring throw, so false is returned
        /// with xID left at '999999'.
        /// </summary>
        public static bool xGetID6FromName(string xName, out string xID)
        {
            xID = "999999";
            try
            {
                if (mLst.Count == 0) return false;
                WorkFront xWF = mLst.Find(p => p.xName.ToLower() == xName.ToLower().Trim());
                if (xWF == null) return false;
                xID = xWF.xID.Substring(0, 6);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Only 9-character entries can match, so a root or group with the same name is ignored.
        /// </summary>
        public static bool xGetID9FromName(string xName, out string xID9)
        {
            xID9 = "999999999";
            try
            {
                if (mLst.Count == 0) return false;
                WorkFront xWF = mLst.Find(p => p.xID.Length == 9 && p.xName.ToLower() == xName.ToLower().Trim());
                if (xWF == null) return false;
                xID9 = xWF.xID;
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Exact, case-sensitive ID match; '-' is returned for an empty cache, a null ID or no
        /// match.
        /// </summary>
        public static string xGetNameFromID(string xID)
        {
            try
            {
                if (mLst.Count == 0) return "-";
                if (xID == null) return "-";
                WorkFront xWF = mLst.Find(p => p.xID == xID);
                if (xWF == null) return "-";
                else return xWF.xName;
            }
            catch { return "-"; }
        }
        /// <summary>
        /// Out form of the ID-to-name lookup; xName is '-' whenever false is returned.
        /// </summary>
        public static bool xGetNameFromID(string xID, out string xName)
        {
            xName = "-";
            try
            {
                if (mLst.Count == 0) return false;
                WorkFront xWF = mLst.Find(p => p.xID == xID);
                if (xWF == null) return false;
                xName = xWF.xName; ;
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Returns IDs of the 6-character entries under gCur.WFID3 in mLst order, filtered on the
        /// fourth ID character rather than the xType field; '0' or any other value keeps all. An
        /// exception returns null, not an empty list, so callers must test for null.
        /// </summary>
        public static List<string> xGetListID6(string xType = "0")
        {
            try
            {
                List<string> xLst = mLst.FindAll(p => p.xID.Substring(0, 3) == gCur.WFID3 && p.xID.Length == 6).Select(p => p.xID).ToList();
                if (xType == "1") { xLst.RemoveAll(p => p.Substring(3, 1) != "1"); }
                if (xType == "2") { xLst.RemoveAll(p => p.Substring(3, 1) != "2"); }
                if (xType == "9") { xLst.RemoveAll(p => p.Substring(3, 1) != "9"); }
                return xLst;
            }
            catch { return null; }
        }
        /// <summary>
        /// All 9-character entries of every prefix by xSeqNo, filtered on the fourth ID character
        /// for '1', '2' and '9'. xPopTV3ByItem and xPopTV6ByItem pass the first character of an
        /// item ID here, so an item starting with another character gets every entry.
        /// </summary>
        public static List<WorkFront> xGet9All(string xType = "0")
        {
            try
            {
                List<WorkFront> xLst = mLst.FindAll(p => p.xID.Length == 9).OrderBy(p => p.xSeqNo).ToList();
                if (xType == "1") { xLst.RemoveAll(p => p.xID.Substring(3, 1) != "1"); }
                if (xType == "2") { xLst.RemoveAll(p => p.xID.Substring(3, 1) != "2"); }
                if (xType == "9") { xLst.RemoveAll(p => p.xID.Substring(3, 1) != "9"); }
                return xLst;
            }
            catch { return new List<WorkFront>(); }
        }

        /// <summary>
        /// Null when no entry has the ID; several callers read .xName directly and rely on their
        /// own catch for that case.
        /// </summary>
        public static WorkFront xGetByID(string xID)
        {
            try
            { return mLst.Find(p => p.xID == xID); }
            catch { return null; }
        }
        /// <summary>
        /// Same result as xGetNameFromID; an empty cache or a null ID simply finds no entry and
        /// also gives '-'.
        /// </summary>
        public static string xGetNameByID(string xID)
        {
            try
            {
                WorkFront oWF = mLst.Find(p => p.xID == xID);
                if (oWF == null) return "-";
                else return oWF.xName;
            }
            catch { return "-"; }
        }
        /// <summary>
        /// xWF is first given a new object only because an out parameter must be assigned; Find
        /// then overwrites it, so after false it is null, not that empty object.
        /// </summary>
        public static bool xGetByID(string xID, out WorkFront xWF)
        {
            xWF = new WorkFront();
            try
            {
                xWF = mLst.Find(p => p.xID == xID);
                if (xWF == null)
                    return false;
                else return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Joins the names of the root, the group and the full ID with ' : '. For '101102105' it
        /// returns name(101) : name(101102) : name(101102105), and for '101102' only the first two.
        /// A missing entry at any level makes reading .xName throw, and an ID of four or five
        /// characters makes Substring(0, 6) throw; both return '-'.
        /// </summary>
        public static string xGetFullName(string xID)
        {
            try
            {
                string xFullName = xGetByID(xID.Substring(0, 3)).xName;
                if (xID.Length == 3) return xFullName;

                string xNameG = xGetByID(xID.Substring(0, 6)).xName;
                if (xID.Length == 6) return xFullName + " : " + xNameG;

                string xName6 = xGetByID(xID).xName;
                return xFullName + " : " + xNameG + " : " + xName6;
            }
            catch { return "-"; }
        }
        /// <summary>
        /// Exact, case-sensitive and untrimmed, unlike the out overload below, so the two can
        /// disagree for the same input.
        /// </summary>
        public static WorkFront xGetByName(string xName)
        {
            try
            {
                return mLst.Find(p => p.xName == xName);
            }
            catch { return null; }
        }
        /// <summary>
        /// Case-insensitive with the argument trimmed, the same test the validation methods use;
        /// after false xWF is null.
        /// </summary>
        public static bool xGetByName(string xName, out WorkFront xWF)
        {
            xWF = new WorkFront();
            try
            {
                xWF = mLst.Find(p => p.xName.ToLower() == xName.ToLower().Trim());
                if (xWF == null)
                    return false;
                else return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Same result as xGetLstByLst; the second sort leaves the order unchanged.
        /// </summary>
        public static List<WorkFront> xGetLstFromIDLst(List<string> xLstId)
        {
            try
            { return mLst.FindAll(p => xLstId.Contains(p.xID)).OrderBy(p => p.xSeqNo).ToList().OrderBy(p => p.xSeqNo).ToList(); }
            catch { return new List<WorkFront>(); }
        }

        /// <summary>
        /// Swaps the xSeqNo of the selected level-1 node with its neighbour among the groups under
        /// gCur.WFID3, saves that prefix, rebuilds the tree and reselects the node. Siblings come
        /// from gCur.WFID3, not from the node's own prefix, so a selection under another root is
        /// not found in the list and nothing is swapped.
        /// </summary>
        public static void xMoveUpOrDown6(SqlConnection DBConn, System.Windows.Forms.TreeView TV, bool MoveUp)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level != 1) return;
                string xID = TV.SelectedNode.Name;
                List<WorkFront> xLst = new List<WorkFront>();
                if (xID.Length != 6) return;

                xLst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == gCur.WFID3);
                if (xLst.Count < 2) return;
                // Sorting puts the siblings in display order; ties keep their mLst order because
                // OrderBy is stable.
                xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();

                // Duplicate sequence numbers would make a swap change nothing, so the siblings are
                // first renumbered 0, 1, 2 ... in their current order; e.g. 5, 5, 7 become 0, 1,
                // 2.
                if (xLst.Count != xLst.Select(p => p.xSeqNo).Distinct().Count())
                {
                    for (int i = 0; i < xLst.Count; i++)
                    { xLst[i].xSeqNo = i; }
                }

                // Reversing lets one loop serve both directions, since the neighbour to swap with
                // is always the previous element. Moving B down in A, B, C gives C, B, A, so B
                // swaps with C.
                if (MoveUp == false) xLst.Reverse();
                // After any reversal the first element is already at the end it is moving towards
                // and has nothing to swap with.
                if (xLst[0].xID == xID) return;
                for (int i = 1; i < xLst.Count; i++)
                {
                    if (xLst[i].xID == xID)
                    {
                        // Worked case: A=0, B=1, C=2 and C moves up, so C takes 1 and B takes 2,
                        // giving A, C, B. The objects are shared with mLst, so the change is
                        // already cached when UpLoadByAln saves it.
                        int xBuff = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                        xLst[i - 1].xSeqNo = xBuff;
                    }
                }
                UpLoadByAln(DBConn);
                xPopTV369(TV);
                PTMFunctions.SelectNode(TV, xID, false);
            }
            catch { }
        }
        /// <summary>
        /// Same swap for a level-2 node among the 9-character entries sharing its first six
        /// characters. The save goes through UpLoadByAln, which writes only gCur.WFID3 rows, so an
        /// entry under another root is reordered in memory but not in the table.
        /// </summary>
        public static void xMoveUpOrDown9(SqlConnection DBConn, System.Windows.Forms.TreeView TV, bool MoveUp)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level != 2) return;
                string xID9 = TV.SelectedNode.Name;
                List<WorkFront> xLst = new List<WorkFront>();
                if (xID9.Length != 9) return;

                xLst = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID9.Substring(0, 6));
                if (xLst.Count < 2) return;
                xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();

                if (xLst.Count != xLst.Select(p => p.xSeqNo).Distinct().Count())
                {
                    for (int i = 0; i < xLst.Count; i++)
                    { xLst[i].xSeqNo = i; }
                }

                if (MoveUp == false) xLst.Reverse();
                if (xLst[0].xID == xID9) return;
                for (int i = 1; i < xLst.Count; i++)
                {
                    if (xLst[i].xID == xID9)
                    {
                        int xBuff = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                        xLst[i - 1].xSeqNo = xBuff;
                    }
                }
                UpLoadByAln(DBConn);
                xPopTV369(TV);
                PTMFunctions.SelectNode(TV, xID9, true);
            }
            catch { }
        }

        /// <summary>
        /// Each node's Name is the ID and its Text the name, so later code finds nodes through
        /// Nodes[id]; every tree builder here keys nodes the same way.
        /// </summary>
        public static void xPopTV3(System.Windows.Forms.TreeView xTV)
        {
            try
            {
                xTV.Nodes.Clear();
                List<WorkFront> xLst = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst.Count; i++)
                {
                    xTV.Nodes.Add(xLst[i].xID, xLst[i].xName);
                }
            }
            catch { }
        }
        /// <summary>
        /// DisplayMember 'Value' makes each KeyValuePair item show the name while the item itself
        /// carries the ID as its Key.
        /// </summary>
        public static void PopCmbAln(System.Windows.Forms.ComboBox cmb)
        {
            try
            {
                cmb.DisplayMember = "Value";
                cmb.ValueMember = "Key";
                cmb.Items.Clear();
                List<WorkFront> xLst = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst.Count; i++)
                    cmb.Items.Add(new KeyValuePair<string, string>(xLst[i].xID, xLst[i].xName));
            }
            catch { }
        }
        /// <summary>
        /// Builds the same root list as xPopTV3; here the entries are read before the tree is
        /// cleared.
        /// </summary>
        public static void PopTVAln(System.Windows.Forms.TreeView TV)
        {
            try
            {
                List<WorkFront> xLst = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                TV.Nodes.Clear();
                for (int i = 0; i < xLst.Count; i++)
                {
                    TV.Nodes.Add(xLst[i].xID, xLst[i].xName);
                }
            }
            catch { }
        }
        /// <summary>
        /// Builds a two-level tree for gCur.WFID3 with groups as roots and their 9-character
        /// children below. An empty xType keeps all children; a one-character xType keeps children
        /// whose xType field starts with that digit, e.g. '1' keeps xType 1. A group is added only
        /// when at least one child is kept, so empty groups are hidden.
        /// </summary>
        public static void xPopTV69(System.Windows.Forms.TreeView xTV, string xType)
        {
            try
            {
                xTV.Nodes.Clear();
                List<WorkFront> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == gCur.WFID3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst6.Count; i++)
                {

                    List<WorkFront> xLst9 = new List<WorkFront>();
                    if (xType == "") { xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[i].xID).OrderBy(p => p.xSeqNo).ToList(); }
                    else { for (int j = 0; j < xType.Length; j++) { xLst9.AddRange(mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[i].xID && p.xType.ToString().Substring(j, 1) == xType).OrderBy(p => p.xSeqNo).ToList()); } }
                    if (xLst9.Count > 0)
                    {
                        System.Windows.Forms.TreeNode xNode = xTV.Nodes.Add(xLst6[i].xID, xLst6[i].xName);
                        for (int j = 0; j < xLst9.Count; j++) { xNode.Nodes.Add(xLst9[j].xID, xLst9[j].xName); }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Lists the names of entries longer than six characters under gCur.WFID3 in mLst order,
        /// filtered on the xType field for '1', '2', '3' and '9', and checks those whose ID is in
        /// GVar.PTM.Sel.LstWF. Items hold only names, so item i matches xLst[i]; code mapping a
        /// checked item back to an ID must rebuild the same list in the same order.
        /// </summary>
        public static void xPopWFCheckedList(System.Windows.Forms.CheckedListBox lstWF, string xType = "0")
        {
            try
            {
                lstWF.Items.Clear();
                List<WorkFront> xLst = mLst.FindAll(p => p.xID.Length > 6 && p.xID.Substring(0, 3) == gCur.WFID3).ToList();
                if (xType == "1") { xLst.RemoveAll(p => p.xType != 1); }
                if (xType == "2") { xLst.RemoveAll(p => p.xType != 2); }
                if (xType == "3") { xLst.RemoveAll(p => p.xType != 3); }
                if (xType == "9") { xLst.RemoveAll(p => p.xType != 9); }
                for (int i = 0; i < xLst.Count; i++)
                {
                    lstWF.Items.Add(xLst[i].xName);
                    // The item was just added at index i because the list was cleared first; the
                    // inner loop then checks it when its ID is selected.
                    lstWF.SetItemChecked(i, false);
                    for (int j = 0; j < GVar.PTM.Sel.LstWF.Count; j++)
                    {
                        if (xLst[i].xID == GVar.PTM.Sel.LstWF[j])
                        {
                            lstWF.SetItemChecked(i, true);
                            break;
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Shows the selected entry's name, description and side in the edit controls. The
        /// null-selection check sits outside the try, so its message box always runs. The boxes are
        /// cleared before the lookup, so an unknown ID leaves them empty instead of showing the
        /// previous entry; xLeft true checks rbtLeft, false checks rbtRight.
        /// </summary>
        public static void xPopInRev(System.Windows.Forms.TreeView TVWF, System.Windows.Forms.TextBox txtWFName, System.Windows.Forms.TextBox txtWFDesc, System.Windows.Forms.RadioButton rbtLeft, System.Windows.Forms.RadioButton rbtRight)
        {
            if (TVWF.SelectedNode == null)
            {
                System.Windows.Forms.MessageBox.Show("Please select Work Front Name from the list.", GVar.PTM.Prj.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            string xID = TVWF.SelectedNode.Name;
            WorkFront xWF = mLst.Find(p => p.xID == xID);
            try
            {
                txtWFName.Text = "";
                txtWFDesc.Text = "";
                if (xWF == null)
                    return;
                txtWFName.Text = xWF.xName;
                txtWFDesc.Text = xWF.xDesc;
                if (xWF.xLeft == true)
                    rbtLeft.Checked = true;
                else rbtRight.Checked = true;
            }
            catch
            { }
        }
        /// <summary>
        /// Builds a two-level tree of the 9-character entries under gCur.WFID3 with xType 1 and
        /// then xType 2, each under its group. Group nodes are created on first use, so a group
        /// appears only when it has such a child, groups follow the order of their first child, and
        /// a child whose group entry is missing is skipped.
        /// </summary>
        public static void xPopTV69_1_2(System.Windows.Forms.TreeView xTV)
        {
            try
            {
                xTV.Nodes.Clear();
                List<WorkFront> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == gCur.WFID3).OrderBy(p => p.xSeqNo).ToList();

                List<WorkFront> xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 3) == gCur.WFID3 && p.xType == 1).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < (xLst9.Count); i++)
                {
                    // Looks up an existing group node by key, relying on node Names being IDs;
                    // null means the group has not been added yet.
                    System.Windows.Forms.TreeNode xNode = xTV.Nodes[xLst9[i].xID.Substring(0, 6)];
                    if (xNode == null)
                    {
                        WorkFront xWF = mLst.Find(p => p.xID == xLst9[i].xID.Substring(0, 6));
                        if (xWF == null)
                            continue;
                        xNode = xTV.Nodes.Add(xWF.xID, xWF.xName);
                    }
                    xNode.Nodes.Add(xLst9[i].xID, xLst9[i].xName);
                }

                // Type 2 children reuse group nodes created in the type 1 pass, so a group with
                // both kinds lists its type 1 children first.
                xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 3) == gCur.WFID3 && p.xType == 2).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < (xLst9.Count); i++)
                {
                    System.Windows.Forms.TreeNode xNode = xTV.Nodes[xLst9[i].xID.Substring(0, 6)];
                    if (xNode == null)
                    {
                        WorkFront xWF = mLst.Find(p => p.xID == xLst9[i].xID.Substring(0, 6));
                        if (xWF == null)
                            continue;
                        xNode = xTV.Nodes.Add(xWF.xID, xWF.xName);
                    }
                    xNode.Nodes.Add(xLst9[i].xID, xLst9[i].xName);
                }
            }
            catch { }
        }
        /// <summary>
        /// Groups with type digit 1 in the ID first, then type digit 2, each in xSeqNo order. Other
        /// types are not shown.
        /// </summary>
        public static void xPopWF6TV(System.Windows.Forms.TreeView xTV)
        {
            List<WorkFront> lstWF = new List<WorkFront>();
            try
            {
                xTV.Nodes.Clear();
                lstWF = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == gCur.WFID3 && p.xID.Substring(3, 1) == "1").OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < lstWF.Count; i++)
                {
                    xTV.Nodes.Add(lstWF[i].xID, lstWF[i].xName);
                }
                lstWF = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == gCur.WFID3 && p.xID.Substring(3, 1) == "2").OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < lstWF.Count; i++)
                {
                    xTV.Nodes.Add(lstWF[i].xID, lstWF[i].xName);
                }
            }
            catch { }
        }
        /// <summary>
        /// Groups under gCur.WFID3 filtered on the xType field, not the fourth ID character, so
        /// groups saved with xType 0, such as those from xAdd6 and the default groups, appear only
        /// with '0' or an unlisted value.
        /// </summary>
        public static void xPopTV6(System.Windows.Forms.TreeView xTV, string xType = "0")
        {
            try
            {
                xTV.Nodes.Clear();
                List<WorkFront> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == gCur.WFID3).OrderBy(p => p.xSeqNo).ToList();
                if (xType == "1") { xLst6.RemoveAll(p => p.xType != 1); }
                if (xType == "2") { xLst6.RemoveAll(p => p.xType != 2); }
                if (xType == "3") { xLst6.RemoveAll(p => p.xType != 3); }
                if (xType == "9") { xLst6.RemoveAll(p => p.xType != 9); }
                xLst6 = xLst6.OrderBy(p => p.xSeqNo).ToList();

                for (int i = 0; i < xLst6.Count; i++)
                {
                    xTV.Nodes.Add(xLst6[i].xID, xLst6[i].xName);
                }
            }
            catch { }
        }
        /// <summary>
        /// Replaces the children of xNode with the entries whose IDs WFItems returns for xItemID9,
        /// in that list's order; IDs not in mLst are skipped.
        /// </summary>
        public static void xPopTVNodeByItemID9(System.Windows.Forms.TreeNode xNode, string xItemID9)
        {
            try
            {
                xNode.Nodes.Clear();
                List<string> xLst = WFItems.xGetLstWFID9ByItemID(xItemID9);
                if (xLst.Count == 0) return;
                for (int i = 0; i < xLst.Count; i++)
                {
                    WorkFront xWF = new WorkFront();
                    if (xGetByID(xLst[i], out xWF))
                    {
                        xNode.Nodes.Add(xWF.xID, xWF.xName);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Same as xPopTVNodeByItemID9 but fills the root level of a tree.
        /// </summary>
        public static void xPopTVByItemID9(System.Windows.Forms.TreeView TV, string xItemID9)
        {
            try
            {
                TV.Nodes.Clear();
                List<string> xLst = WFItems.xGetLstWFID9ByItemID(xItemID9);
                if (xLst.Count == 0) return;
                for (int i = 0; i < xLst.Count; i++)
                {
                    WorkFront xWF = new WorkFront();
                    if (xGetByID(xLst[i], out xWF))
                    {
                        TV.Nodes.Add(xWF.xID, xWF.xName);
                    }
                }
            }
            catch { }
        }


        /// <summary>
        /// Appends one row per entry below the sheet's used range, writing ID, name, description,
        /// xSeqNo, xLeft and the remark into columns 0 to 5. With only the header in row 0,
        /// BottomRowIndex is 0 and writing starts at row 1.
        /// </summary>
        private static void PopInValidWorkFront(Worksheet xWS, List<WorkFront> xLst, string xRemark)
        {
            try
            {
                int skip = xWS.GetUsedRange().BottomRowIndex + 1;
                for (int i = 0; i < xLst.Count; i++)
                {
                    Row xRow = xWS.Rows[skip + i];
                    xRow[0].Value = xLst[i].xID;
                    xRow[1].Value = xLst[i].xName;
                    xRow[2].Value = xLst[i].xDesc;
                    xRow[3].Value = xLst[i].xSeqNo;
                    xRow[4].Value = xLst[i].xLeft;
                    xRow[5].Value = xRemark;
                }
            }
            catch { }
        }

        /// <summary>
        /// Shows the members of the set named by gCur.WFSSID9 under their roots; '-9999' means no
        /// set and leaves the tree empty. Members are filtered on the fourth ID character for '1',
        /// '2' and '9'. A member or root missing from mLst makes xGetByID return null, and the
        /// exception ends the loop with the tree partly filled.
        /// </summary>
        public static void xPopTVWFSS(System.Windows.Forms.TreeView xTV, string xType = "0")
        {
            try
            {
                xTV.Nodes.Clear();
                if (gCur.WFSSID9 == "-9999") return;
                List<string> xLst = SSs.xGetLstSSMemberID_BySSID(gCur.WFSSID9);

                if (xType == "1") { xLst.RemoveAll(p => p.Substring(3, 1) != "1"); }
                if (xType == "2") { xLst.RemoveAll(p => p.Substring(3, 1) != "2"); }
                if (xType == "9") { xLst.RemoveAll(p => p.Substring(3, 1) != "9"); }

                for (int i = 0; i < xLst.Count; i++)
                {
                    // Root nodes are created the first time one of their members appears, so roots
                    // follow the order of the member list.
                    System.Windows.Forms.TreeNode xTM = xTV.Nodes[xLst[i].Substring(0, 3)];
                    if (xTM == null)
                    {
                        WorkFront xWG = xGetByID(xLst[i].Substring(0, 3));
                        xTM = xTV.Nodes.Add(xWG.xID, xWG.xName);
                    }
                    WorkFront xWF = xGetByID(xLst[i]);
                    xTM.Nodes.Add(xWF.xID, xWF.xName);
                }
            }
            catch { }
        }

        /// <summary>
        /// Adds the type to the five-control form: xType 1, 2 and 9 check rbtLin, rbtNonLin and
        /// rbtIDC. Any other type leaves all three as they were, so an earlier entry's type can
        /// stay checked.
        /// </summary>
        public static void xPopInRev(System.Windows.Forms.TreeView TVWF, System.Windows.Forms.TextBox txtWFName, System.Windows.Forms.TextBox txtWFDesc, System.Windows.Forms.RadioButton rbtLeft, System.Windows.Forms.RadioButton rbtRight, System.Windows.Forms.RadioButton rbtLin, System.Windows.Forms.RadioButton rbtNonLin, System.Windows.Forms.RadioButton rbtIDC)
        {
            if (TVWF.SelectedNode == null)
            {
                System.Windows.Forms.MessageBox.Show("Please select Work Front Name from the list.", "PelbeLia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            string xID = TVWF.SelectedNode.Name;
            WorkFront xWF = mLst.Find(p => p.xID == xID);
            try
            {
                txtWFName.Text = "";
                txtWFDesc.Text = "";
                if (xWF == null)
                    return;
                txtWFName.Text = xWF.xName;
                txtWFDesc.Text = xWF.xDesc;
                if (xWF.xLeft == true)
                    rbtLeft.Checked = true;
                else rbtRight.Checked = true;

                if (xWF.xType == 1)
                    rbtLin.Checked = true;
                else if (xWF.xType == 2)
                    rbtNonLin.Checked = true;
                else if (xWF.xType == 9)
                    rbtIDC.Checked = true;
            }
            catch
            { }
        }
        /// <summary>
        /// Builds the full three-level tree of every prefix, each level in xSeqNo order. xType 0
        /// keeps all 9-character children; another value keeps only children with that xType field.
        /// Groups are shown even when no child matches, unlike xPopTV69. Because node Names are
        /// IDs, callers reselect with Nodes[id3].Nodes[id6].Nodes[id9].
        /// </summary>
        public static void xPopTV369(System.Windows.Forms.TreeView xTV, int xType = 0)
        {
            try
            {
                xTV.Nodes.Clear();
                List<WorkFront> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    System.Windows.Forms.TreeNode n3 = xTV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);

                    List<WorkFront> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        System.Windows.Forms.TreeNode n6 = n3.Nodes.Add(xLst6[j].xID, xLst6[j].xName);
                        List<WorkFront> xLst9 = new List<WorkFront>();
                        if (xType == 0)
                        {
                            xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID).OrderBy(p => p.xSeqNo).ToList();
                        }
                        else
                        {
                            xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID && p.xType == xType).OrderBy(p => p.xSeqNo).ToList();
                        }
                        for (int k = 0; k < xLst9.Count; k++)
                        {
                            n6.Nodes.Add(xLst9[k].xID, xLst9[k].xName);
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Colours blue the third-level nodes whose entry has the given xType and leaves other
        /// nodes' colours unchanged, so it belongs on a freshly built tree such as one from
        /// xPopTV369, or earlier highlights remain.
        /// </summary>
        public static void HighLiteNodes(System.Windows.Forms.TreeView xTV, int xType)
        {
            try
            {
                foreach (System.Windows.Forms.TreeNode xNode3 in xTV.Nodes)
                {
                    foreach (System.Windows.Forms.TreeNode xNode6 in xNode3.Nodes)
                    {
                        foreach (System.Windows.Forms.TreeNode xNode9 in xNode6.Nodes)
                        {
                            WorkFront xWF = mLst.Find(p => p.xID == xNode9.Name);
                            if (xWF != null && xWF.xType == xType)
                                xNode9.ForeColor = System.Drawing.Color.Blue;
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Shows the roots of the 9-character entries linked to the item. When WFItems returns
        /// none, it falls back to the 9-character entries whose fourth character equals the item
        /// ID's first character, or all of them when xGet9All does not filter on that character.
        /// Each root is added once.
        /// </summary>
        public static void xPopTV3ByItem(System.Windows.Forms.TreeView xTV, string xItemID)
        {
            try
            {
                xTV.Nodes.Clear();
                List<string> xLstWF9 = WFItems.xGetLstWFID9ByItemID(xItemID);
                // An empty item ID makes Substring throw; the tree has already been cleared and
                // stays empty.
                if (xLstWF9.Count == 0) xLstWF9 = xGet9All(xItemID.Substring(0, 1)).Select(p => p.xID).ToList();
                List<string> xLstWFID3 = xLstWF9.Select(p => p.Substring(0, 3)).Distinct().ToList();
                for (int i = 0; i < xLstWFID3.Count; i++)
                {
                    WorkFront xWF = new WorkFront();
                    if (xGetByID(xLstWFID3[i], out xWF))
                    {
                        xTV.Nodes.Add(xWF.xID, xWF.xName);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Adds the linked 9-character entries themselves as root nodes, with the same fallback as
        /// xPopTV3ByItem when the item has no links.
        /// </summary>
        public static void xPopTV6ByItem(System.Windows.Forms.TreeView xTV, string xItemID)
        {
            try
            {
                xTV.Nodes.Clear();
                List<string> xLstWF9 = WFItems.xGetLstWFID9ByItemID(xItemID);
                if (xLstWF9.Count == 0) xLstWF9 = xGet9All(xItemID.Substring(0, 1)).Select(p => p.xID).ToList();
                for (int i = 0; i < xLstWF9.Count; i++)
                {
                    WorkFront xWF = new WorkFront();
                    if (xGetByID(xLstWF9[i], out xWF))
                    {
                        xTV.Nodes.Add(xWF.xID, xWF.xName);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Ensures gCur.WFID3 has its default groups. With an empty cache it adds the groups
        /// gCur.WFID3 + '101', '102', '201' and '901' and five children below them, then saves the
        /// prefix with UpLoadByAln. Otherwise it adds and saves, one at a time, the group ending in
        /// 101, 201 or 901 for each type digit 1, 2 or 9 that has no group yet. The root gCur.WFID3
        /// itself is not created here.
        /// </summary>
        public static void xAddDefaultGroup(SqlConnection DBConn)
        {
            try
            {
                if (mLst.Count == 0)
                {
                    // Constructor arguments are ID, name, description, xSeqNo, xLeft and xType,
                    // the order xReadFile also passes them. These groups get xType 0 while their
                    // fourth ID character is 1, 2 or 9, so filters on the character and filters on
                    // the xType field treat them differently.
                    mLst.Add(new WorkFront(gCur.WFID3 + "101", "Flexible", "Flexibe", 102, false, 0));
                    mLst.Add(new WorkFront(gCur.WFID3 + "102", "Ser Road", "Service Road", 103, false, 0));
                    mLst.Add(new WorkFront(gCur.WFID3 + "201", "Structures", "Structures", 104, false, 0));
                    mLst.Add(new WorkFront(gCur.WFID3 + "901", "IDC", "InDirect Costs", 104, false, 0));

                    // The children carry xType 1, 2 and 9, matching the fourth character of their
                    // IDs.
                    mLst.Add(new WorkFront(gCur.WFID3 + "101101", "CW-LHS", "Flexible Pavement LHS", 101, true, 1));
                    mLst.Add(new WorkFront(gCur.WFID3 + "101102", "CW-RHS", "Flexible Pavement RHS", 102, false, 1));
                    mLst.Add(new WorkFront(gCur.WFID3 + "201101", "ST - RHS", "ST RHS", 101, false, 2));
                    mLst.Add(new WorkFront(gCur.WFID3 + "201102", "ST - LHS", "ST LHS", 102, true, 2));
                    mLst.Add(new WorkFront(gCur.WFID3 + "901101", "IDC-Misc", "IDC Misc", 104, false, 9));
                    UpLoadByAln(DBConn);
                }
                else
                {
                    // Any group of that type digit counts: with gCur.WFID3 '101', an existing
                    // '101102' satisfies the type 1 check even though '101101' is absent.
                    if (mLst.Exists(p => p.xID.Length == 6 && p.xID.StartsWith(gCur.WFID3 + "1")) == false)
                    {
                        mLst.Add(new WorkFront(gCur.WFID3 + "101", "Flexible", "Flexibe", 102, false, 0));
                        // Each added group is saved on its own through UpLoadSingle, which needs
                        // it to be in mLst already.
                        UpLoadSingle(DBConn, gCur.WFID3 + "101");
                    }
                    if (mLst.Exists(p => p.xID.Length == 6 && p.xID.StartsWith(gCur.WFID3 + "2")) == false)
                    {
                        mLst.Add(new WorkFront(gCur.WFID3 + "201", "Structures", "Structures", 104, false, 0));
                        UpLoadSingle(DBConn, gCur.WFID3 + "201");
                    }
                    if (mLst.Exists(p => p.xID.Length == 6 && p.xID.StartsWith(gCur.WFID3 + "9")) == false)
                    {
                        mLst.Add(new WorkFront(gCur.WFID3 + "901", "IDC", "InDirect Costs", 104, false, 0));
                        UpLoadSingle(DBConn, gCur.WFID3 + "901");
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Validates, adds a 9-character entry under the selected group, rebuilds the whole tree
        /// and selects the new node by walking root, group and entry keys. If xAdd9 returns a
        /// sentinel, the key walk finds no node and the resulting exception is swallowed.
        /// </summary>
        public static void xAdd9Click(SqlConnection DBConn, System.Windows.Forms.TreeView TVWF, System.Windows.Forms.TextBox txtName, System.Windows.Forms.TextBox txtDesc, bool xLeft, int xType)
        {//   xType = 1 (Lin), 2 (NonLin), 9 (IDC)
            try
            {
                txtName.Text.Trim();
                txtDesc.Text.Trim();
                if (xValidationNew9(TVWF, txtName, txtDesc) == false) return;
                string xID = xAdd9(DBConn, TVWF, txtName, txtDesc, xLeft, xType);
                xPopTV369(TVWF);
                TVWF.SelectedNode = TVWF.Nodes[xID.Substring(0, 3)].Nodes[xID.Substring(0, 6)].Nodes[xID];
                TVWF.SelectedNode.Parent.Expand();
                TVWF.SelectedNode.Expand();
            }
            catch { }
        }
        /// <summary>
        /// Trims both boxes in place, fills an empty description with the name, requires a selected
        /// node below the root level and rejects a name already used by any entry of any level or
        /// prefix, compared case-insensitively. Each failure shows its own message and returns
        /// false.
        /// </summary>
        public static bool xValidationNew9(System.Windows.Forms.TreeView TVWF, System.Windows.Forms.TextBox txtName, System.Windows.Forms.TextBox txtDesc)
        {
            try
            {
                txtName.Text = txtName.Text.Trim();
                txtDesc.Text = txtDesc.Text.Trim();
                if (txtName.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show("Please enter WorkFront Name.", "PelbeLia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return false;
                }
                if (txtDesc.Text == "") txtDesc.Text = txtName.Text;
                // Level 0 is a root; a new 9-character entry needs a group or one of its entries
                // selected.
                if (TVWF.SelectedNode == null || TVWF.SelectedNode.Level == 0)
                {
                    System.Windows.Forms.MessageBox.Show("Please Select Group Name", "PelbeLia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
                // Names are unique across the whole cache, not per parent.
                if (mLst.Find(p => p.xName.ToLower() == txtName.Text.ToLower()) != null)
                {
                    System.Windows.Forms.MessageBox.Show("WorkFront Name already exists", "PelbeLia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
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
        /// Takes the parent group from the first six characters of the selected node's name, so
        /// selecting a group or one of its entries adds a child to that group. A name already
        /// cached, compared case-insensitively, returns that entry's ID without adding anything.
        /// The entry is added to mLst before UpLoadSingle, which reads it from there. Returns
        /// '101101101' on an exception, e.g. when a root is selected and Substring(0, 6) throws.
        /// </summary>
        public static string xAdd9(SqlConnection DBConn, System.Windows.Forms.TreeView TVWF, System.Windows.Forms.TextBox txtName, System.Windows.Forms.TextBox txtDesc, bool xLeft, int xType)
        {
            try
            {
                string xID3 = "-999999";
                xID3 = TVWF.SelectedNode.Name.Substring(0, 6).ToString();
                if (xID3.Length != 6) return "-999999999";
                WorkFront xWF = mLst.Find(p => p.xName.ToLower() == txtName.Text.ToLower());
                if (xWF != null) return xWF.xID;
                xWF = new WorkFront();
                xWF = new WorkFront();
                xWF.xID = xGetNewID9(xID3).ToString();
                xWF.xName = txtName.Text;
                xWF.xDesc = txtDesc.Text;
                xWF.xLeft = xLeft;
                // xSeqNo is the global maximum plus one, so the new entry sorts after its
                // siblings.
                xWF.xSeqNo = xGetNewSeqNo();
                xWF.xType = xType;
                mLst.Add(xWF);
                UpLoadSingle(DBConn, xWF.xID);
                return xWF.xID;
            }
            catch { return "101101101"; }
        }

        /// <summary>
        /// Same flow as xAdd9Click one level up: validate, add a group under the selected node's
        /// root, rebuild and select root then group.
        /// </summary>
        public static void xAdd6Click(SqlConnection DBConn, System.Windows.Forms.TreeView TVWF, System.Windows.Forms.TextBox txtName, System.Windows.Forms.TextBox txtDesc, bool xLeft)
        {
            try
            {
                txtName.Text.Trim();
                txtDesc.Text.Trim();
                if (xValidationNew6(TVWF, txtName, txtDesc) == false) return;
                string xID = xAdd6(DBConn, TVWF, txtName, txtDesc, xLeft);
                xPopTV369(TVWF);
                TVWF.SelectedNode = TVWF.Nodes[xID.Substring(0, 3)].Nodes[xID];
                TVWF.SelectedNode.Expand();
            }
            catch { }
        }
        /// <summary>
        /// Same checks as xValidationNew9 except that any selected node, a root included, is
        /// accepted.
        /// </summary>
        public static bool xValidationNew6(System.Windows.Forms.TreeView TVWF, System.Windows.Forms.TextBox txtName, System.Windows.Forms.TextBox txtDesc)
        {
            try
            {
                txtName.Text = txtName.Text.Trim();
                txtDesc.Text = txtDesc.Text.Trim();
                if (txtName.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show("Please enter WorkFront Name.", "PelbeLia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return false;
                }
                if (txtDesc.Text == "") txtDesc.Text = txtName.Text;
                if (TVWF.SelectedNode == null)
                {
                    System.Windows.Forms.MessageBox.Show("Please select Group Name", "PelbeLia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
                if (mLst.Find(p => p.xName.ToLower() == txtName.Text.ToLower()) != null)
                {
                    System.Windows.Forms.MessageBox.Show("WorkFront Name already exists", "PelbeLia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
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
        /// The parent root is the first three characters of the selected node, so a root, group or
        /// entry may be selected. The new group gets xType 0 whatever its ID and a global xSeqNo
        /// from xGetNewSeqNo. Returns '101101' on an exception.
        /// </summary>
        public static string xAdd6(SqlConnection DBConn, System.Windows.Forms.TreeView TVWF, System.Windows.Forms.TextBox txtName, System.Windows.Forms.TextBox txtDesc, bool xLeft)
        {
            try
            {
                string xID3 = "-999";
                xID3 = TVWF.SelectedNode.Name.Substring(0, 3).ToString();
                if (xID3.Length != 3) return "-999999";
                WorkFront xWF = mLst.Find(p => p.xName.ToLower() == txtName.Text.ToLower());
                if (xWF != null) return xWF.xID;
                xWF = new WorkFront();
                xWF = new WorkFront();
                xWF.xID = xGetNewID6(xID3).ToString();
                xWF.xName = txtName.Text;
                xWF.xDesc = txtDesc.Text;
                xWF.xLeft = xLeft;
                xWF.xSeqNo = xGetNewSeqNo();
                xWF.xType = 0;
                mLst.Add(xWF);
                UpLoadSingle(DBConn, xWF.xID);
                return xWF.xID;
            }
            catch { return "101101"; }
        }
        /// <summary>
        /// Exact, case-sensitive comparison, unlike the validation checks; a name differing only in
        /// case counts as absent here.
        /// </summary>
        public static bool xExistsByName(string xName)
        {
            try
            { return mLst.Exists(p => p.xName == xName); }
            catch { return false; }
        }

        /// <summary>
        /// Name and duplicate checks only; no tree selection is required.
        /// </summary>
        public static bool xValidationNewGroup(System.Windows.Forms.TreeView TVWF, System.Windows.Forms.TextBox txtName, System.Windows.Forms.TextBox txtDesc)
        {
            try
            {
                txtName.Text = txtName.Text.Trim();
                txtDesc.Text = txtDesc.Text.Trim();
                if (txtName.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show("Please enter WorkFront Name.", GVar.PTM.Prj.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return false;
                }
                if (txtDesc.Text == "") txtDesc.Text = txtName.Text;
                if (mLst.Find(p => p.xName.ToLower() == txtName.Text.ToLower()) != null)
                {
                    System.Windows.Forms.MessageBox.Show("WorkFront Name already exists", GVar.PTM.Prj.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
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
        /// The duplicate check runs only when the new name differs, ignoring case, from the
        /// selected node's text, so keeping the name or changing only its case passes even though
        /// the entry itself is in mLst.
        /// </summary>
        public static bool xValidationUpDate3(System.Windows.Forms.TreeView TVWF, System.Windows.Forms.TextBox txtName, System.Windows.Forms.TextBox txtDesc)
        {
            try
            {
                txtName.Text = txtName.Text.Trim();
                txtDesc.Text = txtDesc.Text.Trim();
                if (txtName.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show("Please enter WorkFront Name.", GVar.PTM.Prj.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return false;
                }
                if (txtDesc.Text == "") txtDesc.Text = txtName.Text;
                if (TVWF.SelectedNode == null)
                {
                    System.Windows.Forms.MessageBox.Show("Please select WorkFront Name to edit.", GVar.PTM.Prj.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
                if (TVWF.SelectedNode.Text.ToLower() != txtName.Text.ToLower())
                {
                    if (mLst.Find(p => p.xName.ToLower() == txtName.Text.ToLower()) != null)
                    {
                        System.Windows.Forms.MessageBox.Show("WorkFront Name already exists", GVar.PTM.Prj.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return false;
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
        /// Same checks as xValidationNew6, with captions from GVar.PTM.Prj.Caption.
        /// </summary>
        public static bool xValidationNewWF(System.Windows.Forms.TreeView TVWF, System.Windows.Forms.TextBox txtName, System.Windows.Forms.TextBox txtDesc)
        {
            try
            {
                txtName.Text = txtName.Text.Trim();
                txtDesc.Text = txtDesc.Text.Trim();
                if (txtName.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show("Please enter WorkFront Name.", GVar.PTM.Prj.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return false;
                }
                if (txtDesc.Text == "") txtDesc.Text = txtName.Text;
                if (TVWF.SelectedNode == null)
                {
                    System.Windows.Forms.MessageBox.Show("Please select Group Name", GVar.PTM.Prj.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
                if (mLst.Find(p => p.xName.ToLower() == txtName.Text.ToLower()) != null)
                {
                    System.Windows.Forms.MessageBox.Show("WorkFront Name already exists", GVar.PTM.Prj.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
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
        /// Same rules as xValidationUpDate3.
        /// </summary>
        public static bool xValidationUpDateWF(System.Windows.Forms.TreeView TVWF, System.Windows.Forms.TextBox txtName, System.Windows.Forms.TextBox txtDesc)
        {
            try
            {
                txtName.Text = txtName.Text.Trim();
                txtDesc.Text = txtDesc.Text.Trim();
                if (txtName.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show("Please enter WorkFront Name.", GVar.PTM.Prj.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return false;
                }
                if (txtDesc.Text == "") txtDesc.Text = txtName.Text;
                if (TVWF.SelectedNode == null)
                {
                    System.Windows.Forms.MessageBox.Show("Please select WorkFront Name to edit.", GVar.PTM.Prj.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
                if (TVWF.SelectedNode.Text.ToLower() != txtName.Text.ToLower())
                {
                    if (mLst.Find(p => p.xName.ToLower() == txtName.Text.ToLower()) != null)
                    {
                        System.Windows.Forms.MessageBox.Show("WorkFront Name already exists", GVar.PTM.Prj.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return false;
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
        /// Adds a group under the root of the selected node: a 3-character name is used as it is, a
        /// longer one is cut to its first three characters. Unlike xAdd6, xType is not set, so it
        /// keeps the value a new WorkFront has.
        /// </summary>
        public static string xAdd(SqlConnection DBConn, System.Windows.Forms.TreeView TVWF, System.Windows.Forms.TextBox txtName, System.Windows.Forms.TextBox txtDesc, bool xLeft)
        {
            try
            {
                string xID3 = "-999";
                if (TVWF.SelectedNode.Name.Length == 3)
                    xID3 = TVWF.SelectedNode.Name;
                else
                    xID3 = TVWF.SelectedNode.Name.Substring(0, 3).ToString();
                if (xID3.Length != 3) return "-999999";
                WorkFront xWF = mLst.Find(p => p.xName.ToLower() == txtName.Text.ToLower());
                if (xWF != null) return xWF.xID;
                xWF = new WorkFront();
                xWF = new WorkFront();
                xWF.xID = xGetNewID6(xID3).ToString();
                xWF.xName = txtName.Text;
                xWF.xDesc = txtDesc.Text;
                xWF.xLeft = xLeft;
                xWF.xSeqNo = xGetNewSeqNo();
                mLst.Add(xWF);
                UpLoadSingle(DBConn, xWF.xID);
                return xWF.xID;
            }
            catch { return "101101"; }
        }
        /// <summary>
        /// Uses the current alignment's "901" group as the parent of a 9-digit ID.
        /// </summary>
        public static string xAddIDC(SqlConnection DBConn, System.Windows.Forms.TextBox txtName, System.Windows.Forms.TextBox txtDesc, bool xLeft)
        {
            try
            {
                // Example: gCur.WFID3 '101' gives the parent '101901' and, with no children yet,
                // the first ID '101901101'. xType is not set on the new entry.
                string xID3 = gCur.WFID3 + "901";
                WorkFront xWF = mLst.Find(p => p.xName.ToLower() == txtName.Text.ToLower());
                if (xWF != null) return xWF.xID;
                xWF = new WorkFront();
                xWF = new WorkFront();
                xWF.xID = xGetNewID9(xID3).ToString();
                xWF.xName = txtName.Text;
                xWF.xDesc = txtDesc.Text;
                xWF.xLeft = xLeft;
                xWF.xSeqNo = xGetNewSeqNo();
                mLst.Add(xWF);
                UpLoadSingle(DBConn, xWF.xID);
                return xWF.xID;
            }
            catch { return "901101"; }
        }

        /// <summary>
        /// The xType argument is used as the 3-character parent passed to xGetNewID6, e.g. '102'
        /// gives '102101' for the first group under it. The new entry's own xType is not set.
        /// Returns '-999' on an exception.
        /// </summary>
        public static string xAddGroup(SqlConnection DBConn, System.Windows.Forms.TextBox txtName, System.Windows.Forms.TextBox txtDesc, bool xLeft, string xType)
        {
            try
            {
                WorkFront xWF = mLst.Find(p => p.xName.ToLower() == txtName.Text.ToLower());
                if (xWF != null) return xWF.xID;
                xWF = new WorkFront();
                xWF = new WorkFront();
                xWF.xName = txtName.Text;
                xWF.xDesc = txtDesc.Text;
                xWF.xID = xGetNewID6(xType).ToString();
                xWF.xSeqNo = xGetNewSeqNo();
                xWF.xLeft = xLeft;
                mLst.Add(xWF);
                UpLoadSingle(DBConn, xWF.xID);
                return xWF.xID;
            }
            catch { return "-999"; }
        }

        /// <summary>
        /// Deletes in the table and then in mLst every entry of any prefix whose ID starts with the
        /// given character, e.g. '1' removes '101', '102201' and '101101101'.
        /// </summary>
        public static void xDeleteBytype(SqlConnection DBConn, string xID12or9)
        {
            try
            {
                ExeNonQueryWithParams(DBConn, "DELETE FROM dbo.PTM_PrjWorkFront1 WHERE LEFT(xID,1) = @ID1", xParam("@ID1", xID12or9));
                mLst.RemoveAll(p => p.xID.Substring(0, 1) == xID12or9);
            }
            catch { }
        }
        /// <summary>
        /// Deletes the selected node's entry after confirmation. The entry named by gCur.WFID9, or
        /// its root, cannot be deleted. A root asks a second time and removes every entry with that
        /// prefix; any other ID removes only that exact entry, so deleting a group leaves its
        /// 9-character children in the table and in mLst. The tree is rebuilt by xPopTV69 with the
        /// first character of the deleted ID as the type filter.
        /// </summary>
        public static void xDelete(SqlConnection DBConn, System.Windows.Forms.TreeView TVWF)
        {
            try
            {
                if (TVWF.SelectedNode == null)
                {
                    System.Windows.Forms.MessageBox.Show("Please Select the Work Front Name From the List.", GVar.PTM.Prj.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                if (System.Windows.Forms.MessageBox.Show("All Related Data of the Selected Work Front Will Be Deleted. Are You Sure?", "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                    return;
                string xID = TVWF.SelectedNode.Name;
                // If gCur.WFID9 has fewer than three characters, Substring throws and the catch
                // ends the method with nothing deleted.
                if (gCur.WFID9 == xID || gCur.WFID9.Substring(0, 3) == xID)
                {
                    System.Windows.Forms.MessageBox.Show("You Cannot Delete the Active WorkFront.");
                    return;
                }
                // ============ Group Delete =================
                if (xID.Length == 3)
                {
                    if (System.Windows.Forms.MessageBox.Show("You have Selected Work Front Group. The Selected Group Along With its Member and Their Related Data Will Be Deleted. Are You Sure?", "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                        return;

                    List<WorkFront> xLst = mLst.FindAll(p => p.xID.Substring(0, 3) == xID && p.xID.Length > 3).ToList();
                    for (int i = 0; i < xLst.Count; i++)
                        xDeleteDependancy(DBConn, xLst[i].xID);

                    // The table delete matches LEFT(xID,3), so the root row goes together with its
                    // groups and their children, the same set mLst loses next.
                    ExeNonQueryWithParams(DBConn, "DELETE FROM dbo.PTM_PrjWorkFront1 WHERE LEFT(xID,3) = @ID3", xParam("@ID3", xID));
                    mLst.RemoveAll(p => p.xID.Substring(0, 3) == xID);
                }
                else
                {
                    xDeleteDependancy(DBConn, xID);
                    ExeNonQueryWithParams(DBConn, "DELETE FROM dbo.PTM_PrjWorkFront1 WHERE xID = @ID", xParam("@ID", xID));
                    mLst.RemoveAll(p => p.xID == xID);
                }
                xPopTV69(TVWF, xID.Substring(0, 1));
            }
            catch { }
        }
        private static void xDeleteDependancy(SqlConnection DBConn, string xID9)
        {
            try
            {
            }
            catch { }
        }

        /// <summary>
        /// Reloads everything from the table, writes to the worksheet the 9-character entries whose
        /// group is missing, removes them from mLst and saves the gCur.WFID3 rows. Orphans under
        /// other prefixes are listed and removed from memory but stay in the table, because
        /// UpLoadByAln writes only that prefix.
        /// </summary>
        public static void xDelGarbage(Worksheet xWS, SqlConnection dbConn)
        {
            try
            {
                xWS.GetUsedRange().Clear();

                CellRange oRng;
                // The header range spans columns 0 to 7 of row 0; the six titles fill columns 0 to
                // 5, the same columns PopInValidWorkFront writes.
                oRng = xWS.Range.FromLTRB(0, 0, 7, 0);
                oRng[0].Value = "ID";
                oRng[1].Value = "WorkFront";
                oRng[2].Value = "Desc";
                oRng[3].Value = "SeqNo";
                oRng[4].Value = "Left";
                oRng[5].Value = "Remark";
                // DownLoadAllAln may also add default groups for gCur.WFID3 before the orphan
                // scan.
                DownLoadAllAln(dbConn);
                // Group IDs are collected first and each 9-character entry is checked by its first
                // six characters; a group whose own root is missing still counts as present.
                List<string> xLst6 = mLst.FindAll(p => p.xID.Length == 6).Select(p => p.xID).ToList();

                List<WorkFront> xInvalidWFLst = mLst.FindAll(p => p.xID.Length == 9 && !xLst6.Contains(p.xID.Substring(0, 6)));
                PopInValidWorkFront(xWS, xInvalidWFLst, "Invalid WorkFront");

                // Uses the same test as the listing, so exactly the listed entries are removed.
                mLst.RemoveAll(p => p.xID.Length == 9 && !xLst6.Contains(p.xID.Substring(0, 6)));
                UpLoadByAln(dbConn);
            }
            catch { }
        }

        /// <summary>
        /// Exact, case-sensitive check against mLst only, not the table.
        /// </summary>
        public static bool IDExists(string xID)
        {
            try { return mLst.Exists(p => p.xID == xID); }
            catch { return false; }
        }
        public static bool NameExists(string xName)
        {
            try { return mLst.Exists(p => p.xName == xName); }
            catch { return false; }
        }

        /// <summary>
        /// Renumbers xSeqNo from 0 within each parent while keeping the current order: roots 0, 1,
        /// 2 ..., each root's groups 0, 1 ..., each group's children 0, 1 ..., then replaces the
        /// whole table. E.g. roots numbered 100004 and 100009 become 0 and 1. Groups whose root is
        /// missing, and children whose group is missing, keep their old numbers.
        /// </summary>
        public static void ReOrderSeqNo(SqlConnection DBConn)
        {
            try
            {

                List<WorkFront> xLst3 = xGetList3();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    xLst3[i].xSeqNo = i;
                    // xGetList6 orders by xType first; the extra OrderBy puts the groups back into
                    // plain xSeqNo order before numbering.
                    List<WorkFront> xLst6 = xGetList6(xLst3[i].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        xLst6[j].xSeqNo = j;
                        List<WorkFront> xLst9 = xGetList9By6(xLst6[j].xID).OrderBy(p => p.xSeqNo).ToList();
                        for (int k = 0; k < xLst9.Count; k++)
                        {
                            xLst9[k].xSeqNo = k;
                        }
                    }
                }
                UpLoadAllAln(DBConn);
            }
            catch { }
        }

        // ============ 3 (Group)=============
        public static void xAdd3Click(SqlConnection DBConn, System.Windows.Forms.TreeView TVWF, System.Windows.Forms.TextBox txtName, System.Windows.Forms.TextBox txtDesc, bool xLeft)
        {
            try
            {
                txtName.Text.Trim();
                txtDesc.Text.Trim();
                // xValidationNew3 trims the boxes in place, so xAdd3 sees the trimmed text; a root
                // needs no tree selection.
                if (xValidationNew3(txtName, txtDesc) == false) return;
                string xID = xAdd3(DBConn, txtName, txtDesc, xLeft);
                // The tree is rebuilt with roots only, and the new root is selected by its ID key.
                xPopTV3(TVWF);
                TVWF.SelectedNode = TVWF.Nodes[xID];
            }
            catch { }
        }
        public static bool xValidationNew3(System.Windows.Forms.TextBox txtName, System.Windows.Forms.TextBox txtDesc)
        {
            try
            {
                txtName.Text = txtName.Text.Trim();
                txtDesc.Text = txtDesc.Text.Trim();
                if (txtName.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show("Please enter WorkFront Name.", "PelbeLia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return false;
                }
                if (txtDesc.Text == "") txtDesc.Text = txtName.Text;
                if (mLst.Find(p => p.xName.ToLower() == txtName.Text.ToLower()) != null)
                {
                    System.Windows.Forms.MessageBox.Show("WorkFront Name already exists", "PelbeLia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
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
        /// New roots get xGetNewID3, a global xSeqNo and xType 0; a name already cached returns
        /// that entry's ID instead. '-999' on an exception matches no node key, so the caller
        /// selects nothing.
        /// </summary>
        public static string xAdd3(SqlConnection DBConn, System.Windows.Forms.TextBox txtName, System.Windows.Forms.TextBox txtDesc, bool xLeft)
        {
            try
            {
                WorkFront xWF = mLst.Find(p => p.xName.ToLower() == txtName.Text.ToLower());
                if (xWF != null) return xWF.xID;
                xWF = new WorkFront();
                xWF = new WorkFront();
                xWF.xName = txtName.Text;
                xWF.xDesc = txtDesc.Text;
                xWF.xID = xGetNewID3().ToString();
                xWF.xSeqNo = xGetNewSeqNo();
                xWF.xLeft = xLeft;
                xWF.xType = 0;
                mLst.Add(xWF);
                UpLoadSingle(DBConn, xWF.xID);
                return xWF.xID;
            }
            catch { return "-999"; }
        }

        // ============ Edit 3 =============
        public static void xUpDate3Click(SqlConnection DBConn, System.Windows.Forms.TreeView TV, System.Windows.Forms.TextBox txtName, System.Windows.Forms.TextBox txtDesc)
        {
            try
            {
                // Only roots, at tree level 0, can be edited here.
                if (TV.SelectedNode == null || TV.SelectedNode.Level != 0)
                {
                    System.Windows.Forms.MessageBox.Show("Please select Work Front Name from the list.", "PelbeLia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                // The ID is read before the rebuild, since xPopTV3 clears the nodes and with them
                // the selection.
                string xID = TV.SelectedNode.Name;
                if (xValidationUpDate3(TV, txtName, txtDesc) == false) return;
                // xLeft is passed as true, so saving a root always sets its xLeft to true.
                xUpDate(DBConn, TV, txtName, txtDesc, true);
                xPopTV3(TV);
                TV.SelectedNode = TV.Nodes[xID];
            }
            catch { }
        }
        /// <summary>
        /// Edits the cached entry of the selected node in place (name, description, xLeft) and
        /// saves just that row; ID, xType and xSeqNo stay unchanged.
        /// </summary>
        public static void xUpDate(SqlConnection DBConn, System.Windows.Forms.TreeView TVWF, System.Windows.Forms.TextBox txtName, System.Windows.Forms.TextBox txtDesc, bool xLeft)
        {
            try
            {
                if (TVWF.SelectedNode == null) return;
                string xID = TVWF.SelectedNode.Name;
                if (mLst.Exists(p => p.xID == xID) == false) return;
                int n = mLst.FindIndex(p => p.xID == xID);
                mLst[n].xName = txtName.Text;
                mLst[n].xDesc = txtDesc.Text;
                mLst[n].xLeft = xLeft;
                UpLoadSingle(DBConn, xID);
            }
            catch { }
        }

        // ============ Delete 3 =============
        public static void xDelete3(SqlConnection DBConn, System.Windows.Forms.TreeView TVWF)
        {
            try
            {
                // Root selections only; two confirmations follow. Unlike xDelete, there is no
                // check against gCur.WFID9 here.
                if (TVWF.SelectedNode == null || TVWF.SelectedNode.Level != 0)
                {
                    System.Windows.Forms.MessageBox.Show("Please Select the Work Front To Delete.", "PelbeLia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                if (System.Windows.Forms.MessageBox.Show("All Related Data of the Selected Work Front Will Be Deleted. Are You Sure?", "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                    return;
                string xID3 = TVWF.SelectedNode.Name;
                if (System.Windows.Forms.MessageBox.Show("You have Selected Work Front Group. The Selected Group Along With its Member and Their Related Data Will Be Deleted. Are You Sure?", "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                    return;

                // The cache is cleared before the table; every entry starting with the root's
                // three characters goes, including its groups and their children.
                mLst.RemoveAll(p => p.xID.Substring(0, 3) == xID3);
                ExeNonQueryWithParams(DBConn, "DELETE FROM dbo.PTM_PrjWorkFront1 WHERE LEFT(xID,3) = @ID3", xParam("@ID3", xID3));

                xPopTV3(TVWF);
            }
            catch { }
        }

        // ============ Move 3 =============

        public static void xMoveUpOrDown3(SqlConnection DBConn, System.Windows.Forms.TreeView TV, bool MoveUp)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level != 0) return;
                string xID = TV.SelectedNode.Name;
                List<WorkFront> xLst = new List<WorkFront>();
                if (xID.Length != 3) return;

                // All roots of every prefix are treated as siblings.
                xLst = mLst.FindAll(p => p.xID.Length == 3);
                if (xLst.Count < 2) return;
                xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();

                if (xLst.Count != xLst.Select(p => p.xSeqNo).Distinct().Count())
                {
                    for (int i = 0; i < xLst.Count; i++)
                    { xLst[i].xSeqNo = i; }
                }

                if (MoveUp == false) xLst.Reverse();
                if (xLst[0].xID == xID) return;
                for (int i = 1; i < xLst.Count; i++)
                {
                    if (xLst[i].xID == xID)
                    {
                        int xBuff = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                        xLst[i - 1].xSeqNo = xBuff;
                    }
                }
                // UpLoad3 rewrites only root rows, which covers every xSeqNo changed here.
                UpLoad3(DBConn);
                xPopTV3(TV);
                PTMFunctions.SelectNode(TV, xID, false);
            }
            catch { }
        }

        // ============ 6 (WorkFront) =============
        public static void xUpDate6Click(SqlConnection DBConn, System.Windows.Forms.TreeView TVWF, System.Windows.Forms.TextBox txtName, System.Windows.Forms.TextBox txtDesc)
        {
            try
            {
                // Any non-root selection is accepted.
                if (TVWF.SelectedNode == null || TVWF.SelectedNode.Level == 0)
                {
                    System.Windows.Forms.MessageBox.Show("Please select Work Front Name from the list.", "PelbeLia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                string xID = TVWF.SelectedNode.Name;
                if (xValidationUpDate6(TVWF, txtName, txtDesc) == false) return;
                // xLeft is passed as true, so the saved entry's xLeft becomes true.
                xUpDate(DBConn, TVWF, txtName, txtDesc, true);
                xPopTV369(TVWF);
                // The key walk of root then group finds the node when the edited ID has six
                // characters.
                TVWF.SelectedNode = TVWF.Nodes[xID.Substring(0, 3)].Nodes[xID];
            }
            catch { }
        }
        public static void xUpDate9Click(SqlConnection DBConn, System.Windows.Forms.TreeView TVWF, System.Windows.Forms.TextBox txtName, System.Windows.Forms.TextBox txtDesc, bool xLeft)
        {
            try
            {
                // Level 2 only; the caller's xLeft is saved.
                if (TVWF.SelectedNode == null || TVWF.SelectedNode.Level != 2)
                {
                    System.Windows.Forms.MessageBox.Show("Please select Work Front Name from the list.", "PelbeLia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                string xID = TVWF.SelectedNode.Name;
                if (xValidationUpDate9(TVWF, txtName, txtDesc) == false) return;
                xUpDate(DBConn, TVWF, txtName, txtDesc, xLeft);
                xPopTV369(TVWF);
                TVWF.SelectedNode = TVWF.Nodes[xID.Substring(0, 3)].Nodes[xID.Substring(0, 6)].Nodes[xID];
            }
            catch { }
        }
        /// <summary>
        /// Same rules as xValidationUpDate3, with fixed captions.
        /// </summary>
        public static bool xValidationUpDate6(System.Windows.Forms.TreeView TVWF, System.Windows.Forms.TextBox txtName, System.Windows.Forms.TextBox txtDesc)
        {
            try
            {
                txtName.Text = txtName.Text.Trim();
                txtDesc.Text = txtDesc.Text.Trim();
                if (txtName.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show("Please enter WorkFront Name.", "PelbeLia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return false;
                }
                if (txtDesc.Text == "") txtDesc.Text = txtName.Text;
                if (TVWF.SelectedNode == null)
                {
                    System.Windows.Forms.MessageBox.Show("Please select WorkFront Name to edit.", "PelbeLia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
                if (TVWF.SelectedNode.Text.ToLower() != txtName.Text.ToLower())
                {
                    if (mLst.Find(p => p.xName.ToLower() == txtName.Text.ToLower()) != null)
                    {
                        System.Windows.Forms.MessageBox.Show("WorkFront Name already exists", "PelbeLia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return false;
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
        /// Same as xValidationUpDate6 but also requires the selection to be at tree level 2.
        /// </summary>
        public static bool xValidationUpDate9(System.Windows.Forms.TreeView TVWF, System.Windows.Forms.TextBox txtName, System.Windows.Forms.TextBox txtDesc)
        {
            try
            {
                txtName.Text = txtName.Text.Trim();
                txtDesc.Text = txtDesc.Text.Trim();
                if (txtName.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show("Please enter WorkFront Name.", "PelbeLia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return false;
                }
                if (txtDesc.Text == "") txtDesc.Text = txtName.Text;
                if (TVWF.SelectedNode == null || TVWF.SelectedNode.Level != 2)
                {
                    System.Windows.Forms.MessageBox.Show("Please select WorkFront Name to edit.", "PelbeLia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
                if (TVWF.SelectedNode.Text.ToLower() != txtName.Text.ToLower())
                {
                    if (mLst.Find(p => p.xName.ToLower() == txtName.Text.ToLower()) != null)
                    {
                        System.Windows.Forms.MessageBox.Show("WorkFront Name already exists", "PelbeLia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return false;
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static void xDelete6(SqlConnection DBConn, System.Windows.Forms.TreeView TVWF)
        {
            try
            {
                if (TVWF.SelectedNode == null || TVWF.SelectedNode.Level == 0)
                {
                    System.Windows.Forms.MessageBox.Show("Please Select the Work Front To Delete.", "PelbeLia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                if (System.Windows.Forms.MessageBox.Show("All Related Data of the Selected Work Front Will Be Deleted. Are You Sure?", "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                    return;
                string xID6 = TVWF.SelectedNode.Name;
                // Removes the group and, through its first six characters, all of its children;
                // the length test keeps roots out, whose Substring(0, 6) would throw.
                mLst.RemoveAll(p => p.xID.Length > 3 && p.xID.Substring(0, 6) == xID6);
                // With a null connection only memory changes; otherwise the table loses the same
                // set through LEFT(xID,6).
                if (DBConn != null) ExeNonQueryWithParams(DBConn, "DELETE FROM dbo.PTM_PrjWorkFront1 WHERE LEFT(xID,6) = @ID6", xParam("@ID6", xID6));
                xPopTV369(TVWF);
                // The parent root is selected and expanded after the rebuild.
                TVWF.SelectedNode = TVWF.Nodes[xID6.Substring(0, 3)];
                TVWF.SelectedNode.Expand();
            }
            catch { }
        }
        public static void xDelete9(SqlConnection DBConn, System.Windows.Forms.TreeView TVWF)
        {
            try
            {
                if (TVWF.SelectedNode == null || TVWF.SelectedNode.Level != 2)
                {
                    System.Windows.Forms.MessageBox.Show("Please Select the Work Front To Delete.", "PelbeLia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                if (System.Windows.Forms.MessageBox.Show("All Related Data of the Selected Work Front Will Be Deleted. Are You Sure?", "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                    return;
                string xID9 = TVWF.SelectedNode.Name;
                // Only the selected entry is removed.
                mLst.RemoveAll(p => p.xID == xID9);
                if (DBConn != null) ExeNonQueryWithParams(DBConn, "DELETE FROM dbo.PTM_PrjWorkFront1 WHERE xID = @ID", xParam("@ID", xID9));
                xPopTV369(TVWF);

                // Selects the former parent group so the user stays where the entry was.
                TVWF.SelectedNode = TVWF.Nodes[xID9.Substring(0, 3)].Nodes[xID9.Substring(0, 6)];
                TVWF.SelectedNode.Parent.Expand();
                TVWF.SelectedNode.Expand();
            }
            catch { }
        }

        // ============================ Save/ Load =================================
        public static bool WritetoFile(bool xOpenFile = true)
        {
            try
            {
                // The file name ends with a timestamp to the second, so repeated exports normally
                // create new files; a file with the same name is replaced.
                string xFile = GVar.Path.DataFile + "233_WF_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                if (System.IO.File.Exists(xFile)) System.IO.File.Delete(xFile);

                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // Columns are ID, name, description, xLeft and xType; xSeqNo is not exported, and
                // xReadFile assigns new numbers from line order.
                sb.AppendLine("xID,Name,Desc,xLeft,xType");
                // Rows are written depth-first, each root followed by its groups and each group by
                // its children, the order xReadFile needs because it accepts a child only after
                // its parent. Entries whose parent is missing are not written, and roots always
                // get type 0.
                List<WorkFront> xLst3 = mLst.FindAll(p => p.xID.Length == 3);
                for (int i = 0; i < xLst3.Count; i++)
                {
                    // Fields are joined with commas and not quoted, so a name or description
                    // containing a comma shifts the columns when the file is read back.
                    sb.AppendLine(xLst3[i].xID + "," + xLst3[i].xName + "," + xLst3[i].xDesc + "," + xLst3[i].xLeft.ToString() + "," + "0");
                    List<WorkFront> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID);
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        sb.AppendLine(xLst6[j].xID + "," + xLst6[j].xName + "," + xLst6[j].xDesc + "," + xLst6[j].xLeft.ToString() + "," + xLst6[j].xType.ToString());
                        List<WorkFront> xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID);
                        for (int k = 0; k < xLst9.Count; k++)
                        {
                            sb.AppendLine(xLst9[k].xID + "," + xLst9[k].xName + "," + xLst9[k].xDesc + "," + xLst9[k].xLeft.ToString() + "," + xLst9[k].xType.ToString());
                        }
                    }
                }
                System.IO.StreamWriter xOut = new System.IO.StreamWriter(xFile);
                xOut.Write(sb);
                xOut.Close();
                // UseShellExecute opens the file with the program associated with its extension.
                if (xOpenFile)
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFile) { UseShellExecute = true });
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
        public static bool xReadFile(SqlConnection DBConn, string xFileName)
        {
            try
            {
                System.IO.StreamReader xIn = new System.IO.StreamReader(xFileName);
                // mLst is cleared before reading, so a later failure leaves the cache partly
                // filled while the table still holds the old rows.
                mLst.Clear();
                string xLine = xIn.ReadLine();
                // An empty file returns false with mLst already empty.
                if (xLine == null)
                    return false;

                // i is the xSeqNo given to each accepted row, starting at 1 and rising only when a
                // row is added.
                int i = 1;
                do
                {
                    xLine = xIn.ReadLine();
                    if (xLine == null)
                        break;
                    string[] lst = xLine.Split(',');
                    // Lines with fewer than five fields are skipped.
                    if (lst.Length >= 5)
                    {
                        long xID = 0;
                        // The level comes from the parsed number's length, so leading zeros are
                        // dropped, e.g. '0101' reads as 101 and becomes a root; text that is not a
                        // whole number is skipped.
                        if (long.TryParse(lst[0], out xID))
                        {
                            // Roots ignore the file's type column and get 0, and a duplicate ID is
                            // skipped. Convert.ToBoolean accepts 'True' or 'False' in any case;
                            // other text, or a type column that is not an integer, throws and ends
                            // the whole import with a message.
                            if (xID.ToString().Length == 3)
                            {
                                if (mLst.Find(p => p.xID == xID.ToString()) == null)
                                    mLst.Add(new WorkFront(xID.ToString(), lst[1], lst[2], i++, Convert.ToBoolean(lst[3]), 0));
                            }
                            else if (xID.ToString().Length == 6)
                            {
                                // A group is kept only when its root is already loaded, i.e.
                                // appears earlier in the file.
                                if (mLst.Find(p => p.xID == xID.ToString().Substring(0, 3)) != null)
                                {
                                    if (mLst.Find(p => p.xID == xID.ToString()) == null)
                                        mLst.Add(new WorkFront(xID.ToString(), lst[1], lst[2], i++, Convert.ToBoolean(lst[3]), Convert.ToInt32(lst[4])));
                                }
                            }
                            else if (xID.ToString().Length == 9)
                            {
                                // A 9-character entry needs both its root and its group earlier in
                                // the file.
                                if (mLst.Find(p => p.xID == xID.ToString().Substring(0, 3)) != null)
                                {
                                    if (mLst.Find(p => p.xID == xID.ToString().Substring(0, 6)) != null)
                                    {
                                        if (mLst.Find(p => p.xID == xID.ToString()) == null)
                                            mLst.Add(new WorkFront(xID.ToString(), lst[1], lst[2], i++, Convert.ToBoolean(lst[3]), Convert.ToInt32(lst[4])));
                                    }
                                }
                            }
                        }
                    }
                }
                while (xLine != null);
                xIn.Close();
                // The whole table is replaced with what was read, so entries missing from the file
                // are deleted from the database.
                UpLoadAllAln(DBConn);
                return true;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Error Data Imported From" + Environment.NewLine + xFileName, "PelbeLia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }
        }
    }
}
