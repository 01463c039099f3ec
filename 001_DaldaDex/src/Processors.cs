/*
 * Keeps a static in-memory list of processor records and keeps it in step with the SQL Server
 * table dbo.PTM_PrjProcessor. Records form a three-level hierarchy by ID length: 3-digit groups,
 * 6-digit entries that start with their group's ID, and 9-digit entries that start with their
 * 6-digit parent's ID. DownLoad fills the list from the table. Edits change the list first and are
 * then written back: matching rows are deleted and re-inserted from the list, in batches of up to
 * 100, through ActualDBUpLoad. WinForms helpers validate text boxes, add, update, reorder and
 * delete entries, and rebuild TreeViews whose node keys are the IDs; spreadsheet routines export
 * the hierarchy to xlsx and import it again.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using static DaldaDex.ReadWrite;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;

namespace DaldaDex
{
    /// <summary>
    /// Every member is static, so the whole application shares one processor list through this
    /// class. Nearly every method catches its own exceptions and returns a fallback value or shows
    /// a message box instead of throwing.
    /// </summary>
    public class Processors
    {
        // ================================== For Processor =========================================

        static List<CQBClasses.Processor> mLst = new List<CQBClasses.Processor>();
        /// <summary>
        /// Seed for xUpdateRndKey. It stays empty until the first key is made; after that it holds
        /// the first eight characters of the last key generated.
        /// </summary>
        static string mSeed = "";

        // ===================================== For Processor DBase Server ============================================

        private static string xSqlStr(string? xStr)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, for
            // example O'Neil becomes O''Neil. A null input becomes an empty string, so a missing
            // field is written as ''.
            return xStr?.Replace("'", "''") ?? "";
        }

        /// <summary>
        /// Writes the given records as multi-row INSERT statements of up to 100 rows each. jk
        /// counts batches and ij is the absolute index. With 250 items, batch 0 covers indexes 0–99
        /// and batch 1 covers 100–199. Batch 2 appends 200–249, and the loop stops because ij has
        /// reached 299. An empty list runs one pass with nothing appended, issues no statement, and
        /// ends.
        /// </summary>
        public static void ActualDBUpLoad(SqlConnection DBConn, List<CQBClasses.Processor> xLst)
        {
            try
            {
                int ij = 0; int jk = 0;
                // Taken once per call, so every row written by one upload carries the same
                // xTimeStamp.
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    bool xBool1 = false;
                    StringBuilder sbTemp = new StringBuilder();
                    for (int i = 0; i < 100; i++)
                    {
                        // After the inner loop, ij is jk*100+99 whether or not rows were appended.
                        // The do-while test uses that value to decide whether another batch is
                        // needed.
                        ij = jk * 100 + i;
                        if (ij < xLst.Count)
                        {
                            // Each row tuple starts with a comma. The leading comma of the first
                            // tuple is removed with Substring(1) when the statement is built.
                            sbTemp.Append(",('"
                                   + xSqlStr(xLst[ij].xID) + "','"
                                   + xSqlStr(xLst[ij].xCode) + "','"
                                   + xSqlStr(xLst[ij].xRefCode1) + "','"
                                   + xSqlStr(xLst[ij].xRefCode2) + "','"
                                   + xSqlStr(xLst[ij].xName) + "','"
                                   + xSqlStr(xLst[ij].xDescription) + "','"
                                   + Convert.ToString(xLst[ij].xSeqNo) + "','"
                                   + xSqlStr(xLst[ij].xEMailID) + "','"
                                   + xSqlStr(xLst[ij].xMobNo) + "','"
                                   + xSqlStr(xLst[ij].xPrjID) + "','"
                                   + xSqlStr(xLst[ij].xRndKey) + "','"
                                   + xSqlStr(CQBClasses.GVar.ConnString.UserID) + "','"
                                   + xTimeStamp + "')");
                            // Marks that this batch holds at least one row. A batch that starts
                            // past the end of the list therefore sends no empty INSERT.
                            xBool1 = true;
                        }
                    }
                    jk = jk + 1;
                    if (xBool1)
                    {
                        // The column list must stay in the same order as the values appended
                        // above. xUserId is filled from the current connection's user ID, not from
                        // the record.
                        string xQry = "INSERT INTO dbo.PTM_PrjProcessor (xID,xCode,xRefCode1,xRefCode2,xName,xDescription,xSeqNo,xEMailID,xMobNo,xPrjID,xRndKey,xUserId,xTimeStamp) VALUES"
                            + sbTemp.ToString()?.Substring(1);
                        // The return value of ExeNonQuery is not checked here. A failed batch does
                        // not stop the later batches.
                        CQSQL.ExeNonQuery(DBConn, xQry);
                    }
                } while (ij < xLst.Count);
            }
            catch { }
        }

        /// <summary>
        /// Rewrites the whole table. It first deletes every row and then inserts every entry of
        /// mLst. The delete must come first, or each entry would be stored twice. Many edit
        /// routines call this after changing mLst.
        /// </summary>
        public static void UpLoad(SqlConnection DBConn)
        {
            try
            {
                // The delete and the inserts run as separate statements. No transaction is opened
                // here.
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjProcessor");
                ActualDBUpLoad(DBConn, mLst);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces one row: deletes the row for xID, then inserts the list entry with that ID. The
        /// insert runs only when ExeNonQuery reports success for the delete. Callers put the new or
        /// changed record into mLst before calling this.
        /// </summary>
        public static void UpLoadSingle(SqlConnection DBConn, string xID)
        {
            try
            {
                bool xBool1 = CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjProcessor WHERE xID = '" + xSqlStr(xID) + "' ");
                if (!xBool1) return;
                // The match is exact and case-sensitive. The first list entry with this ID is the
                // one written.
                CQBClasses.Processor xRes = mLst.Find(p => p.xID == xID);
                ActualDBUpLoad(DBConn, [xRes]);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rewrites every descendant of a 3-digit group, at both the 6-digit and the 9-digit level.
        /// For "101", rows 101101 and 101101102 are deleted and re-inserted, but the group row 101
        /// itself is not touched.
        /// </summary>
        public static void UpLoad6(SqlConnection DBConn, string xID3)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjProcessor WHERE LEN(xID) > 3 AND LEFT(xID,3) = '" + xSqlStr(xID3) + "'");
                // This filter mirrors the SQL WHERE clause, so the same set of IDs that was
                // deleted is inserted again from the list.
                List<CQBClasses.Processor> xLst = mLst.FindAll(p => p.xID.Length > 3 && p.xID.Substring(0, 3) == xID3);
                ActualDBUpLoad(DBConn, xLst);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same pattern one level down. It deletes and re-inserts every ID longer than 6 characters
        /// whose first six characters equal xID6, which covers the 9-digit children of that entry.
        /// </summary>
        public static void UpLoad9(SqlConnection DBConn, string xID6)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjProcessor WHERE LEN(xID) > 6 AND LEFT(xID,6) = '" + xSqlStr(xID6) + "'");
                List<CQBClasses.Processor> xLst = mLst.FindAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xID6);
                ActualDBUpLoad(DBConn, xLst);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Turns each row of the reader into a Processor. Text fields are trimmed, and xSeqNo must
        /// hold integer text. A single bad row, such as a null or non-numeric xSeqNo, sends control
        /// to the catch, and the catch returns an empty list. Any rows already read are dropped.
        /// </summary>
        public static List<CQBClasses.Processor> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<CQBClasses.Processor> xLst = new List<CQBClasses.Processor>();
                while (oReader.Read())
                {
                    CQBClasses.Processor xRes = new CQBClasses.Processor();
                    xRes.xID = oReader["xID"].ToString()?.Trim();
                    xRes.xCode = oReader["xCode"].ToString()?.Trim();
                    xRes.xRefCode1 = oReader["xRefCode1"].ToString()?.Trim();
                    xRes.xRefCode2 = oReader["xRefCode2"].ToString()?.Trim();
                    xRes.xName = oReader["xName"].ToString()?.Trim();
                    xRes.xDescription = oReader["xDescription"].ToString()?.Trim();
                    // DBNull.ToString() gives "", and Convert.ToInt32("") throws. A null sequence
                    // number therefore empties the whole result through the catch below.
                    xRes.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString());
                    xRes.xEMailID = oReader["xEMailID"].ToString()?.Trim();
                    xRes.xMobNo = oReader["xMobNo"].ToString()?.Trim();
                    xRes.xPrjID = oReader["xPrjID"].ToString()?.Trim();
                    xRes.xRndKey = oReader["xRndKey"].ToString()?.Trim();
                    xLst.Add(xRes);
                }
                return xLst;
            }
            catch
            {
                return new List<CQBClasses.Processor>();
            }
        }

        /// <summary>
        /// Replaces mLst with the current contents of the table. When the result is empty, it tries
        /// to seed the default groups. Errors are shown in a message box, and the list is left in
        /// whatever state it reached.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                // The list is cleared before the query. If the reader cannot be opened, the
                // in-memory list stays empty instead of keeping stale data.
                mLst.Clear();
                SqlCommand Cmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjProcessor", DBConn);
                Cmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader oReader = Cmd.ExecuteReader())
                {
                    // The reader is disposed at the end of the using block. The scalar query that
                    // xAddDefaultGroup may run next does not share the connection with an open
                    // reader.
                    mLst = ActualDBDownLoad(oReader);
                }
                // An empty list can come from an empty table or from a read that failed inside
                // ActualDBDownLoad. xAddDefaultGroup counts the table's rows itself and seeds only
                // when that count is zero.
                if (mLst.Count == 0) xAddDefaultGroup(DBConn);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Copies back every row in dbo.xDel_PTM_PrjProcessor whose DelTimeStamp equals the given
        /// value. The restored rows keep their saved xUserId and xTimeStamp. xRndKey is not in
        /// either column list, so it is not copied. mLst is not refreshed; call DownLoad afterwards
        /// to see the restored rows.
        /// </summary>
        public static bool Recover(SqlConnection DBConn, string xDelTimeStamp)
        {
            try
            {
                string sqry = "INSERT INTO dbo.PTM_PrjProcessor (xID,xCode,xRefCode1,xRefCode2,xName,xDescription,xSeqNo,xEMailID,xMobNo,xPrjID,xUserId,xTimeStamp)" +
                                "SELECT  xID,xCode,xRefCode1,xRefCode2,xName,xDescription,xSeqNo,xEMailID,xMobNo,xPrjID,xUserId,xTimeStamp" +
                                " FROM dbo.xDel_PTM_PrjProcessor" +
                                " WHERE DelTimeStamp = '" + xSqlStr(xDelTimeStamp) + "'";

                return CQSQL.ExeNonQuery(DBConn, sqry);
            }
            catch
            {
                return false;
            }
        }
        // ===================================== For Processor Function ============================================

        public static string xGetNewID3()//GetNewID3
        {
            try
            {
                // Picks the largest 3-character ID by descending string order and adds 1. For
                // fixed-length digit strings that order matches numeric order. Groups 101, 102 and
                // 901 give "902", and no groups gives "101". A non-numeric 3-character ID makes
                // Convert throw, and the method returns "-999". A largest ID of 999 gives "1000",
                // which is four characters long and so is not picked up by the length-3 filters
                // used elsewhere.
                List<string> xLst = mLst.FindAll(p => p.xID.Length == 3).Select(p => p.xID).OrderByDescending(p => p).Select(p => p).ToList();
                if (xLst.Count == 0) return "101";
                return Convert.ToString(Convert.ToInt64(xLst[0]) + 1);
            }
            catch
            {
                return "-999";
            }
        }

        public static string xGetNewID6(string xID)//GetNewID6
        {
            try
            {
                // Looks only at 6-character IDs under group xID. With children 101101 and 101102
                // under "101", the result is "101103". A group with no children gets xID + "101",
                // so its first child is 101101.
                List<string> xLst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID).Select(p => p.xID).OrderByDescending(p => p).Select(p => p).ToList();
                if (xLst.Count == 0) return xID + "101";
                return Convert.ToString(Convert.ToInt64(xLst[0]) + 1);
            }
            catch
            {
                return "-999999";
            }
        }

        public static string xGetNewID9(string xID6)//GetNewID9
        {
            try
            {
                // Same scheme at the third level. With no children under "101102" the result is
                // "101102101"; otherwise it is one more than the largest sibling, for example
                // 101102104 after 101102103.
                List<string> xLst = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6).Select(p => p.xID).OrderByDescending(p => p).Select(p => p).ToList();
                if (xLst.Count == 0) return xID6 + "101";
                return Convert.ToString(Convert.ToInt64(xLst[0]) + 1);
            }
            catch
            {
                return "-999999999";
            }
        }

        /// <summary>
        /// Takes the highest xSeqNo across every level, not only among siblings, and adds 1.
        /// Entries 0, 3 and 7 anywhere in the list give 8, and an empty list gives 1. After
        /// ReOrderSeqNo renumbers each level from 0, the numbers overlap between levels, and this
        /// still returns one past the overall maximum.
        /// </summary>
        public static int xGetNewSeqNo()//GetNewSeqNo
        {
            try
            {
                if (mLst.Count == 0) return 1;
                List<CQBClasses.Processor> xLst = mLst.OrderByDescending(p => p.xSeqNo).ToList();
                if (xLst.Count == 0) return 1;
                return xLst[0].xSeqNo + 1;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Never returns null. A missing ID gives a freshly constructed, empty Processor, so
        /// callers cannot tell "not found" from the result alone. Use the out overload when that
        /// difference matters.
        /// </summary>
        public static CQBClasses.Processor xGetByID(string xID)
        {
            try
            {
                CQBClasses.Processor? xT = mLst.Find(p => p.xID == xID);
                if (xT == null) return new CQBClasses.Processor();
                return xT;
            }
            catch
            {
                return new CQBClasses.Processor();
            }
        }

        public static bool xGetByID(string xID, out CQBClasses.Processor xRP)
        {
            try
            {
                // Find returns null when nothing matches, so xRP is null whenever the method
                // returns false from this branch.
                xRP = mLst.Find(p => p.xID == xID);
                if (xRP == null) return false;  //No Process Found
                return true;
            }
            catch
            {
                xRP = new CQBClasses.Processor();
                return false;
            }
        }

        public static bool xGetByName(string xName, out CQBClasses.Processor xRP)
        {
            try
            {
                // Exact, case-sensitive name match that takes the first entry found. The string
                // lookups further down (xGetIDFromName) compare case-insensitively instead.
                xRP = mLst.Find(p => p.xName == xName);
                if (xRP == null) return false;  //No Process Found
                return true;
            }
            catch
            {
                xRP = new CQBClasses.Processor();
                return false;
            }
        }

        public static bool xGetByCode(string xCode, out CQBClasses.Processor xRP)
        {
            try
            {
                // Exact, case-sensitive code match on the first entry found. Validation only
                // blocks duplicate codes through the Add and Edit screens, so other paths can
                // still store duplicates.
                xRP = mLst.Find(p => p.xCode == xCode);
                if (xRP == null) return false;  //No Process Found
                return true;
            }
            catch
            {
                xRP = new CQBClasses.Processor();
                return false;
            }
        }

        public static List<CQBClasses.Processor> xGetList3()
        {
            try
            {
                // The list is new, but its elements are the same Processor objects as in mLst.
                // Changing a field on a returned item changes the shared list, and ReOrderSeqNo
                // relies on this. The result stays in mLst order; it is not sorted.
                return mLst.FindAll(p => p.xID.Length == 3).ToList();
            }
            catch
            {
                return new List<CQBClasses.Processor>();
            }
        }

        public static List<CQBClasses.Processor> xGetList6()
        {
            try
            {
                // Every 6-character ID under every group, in mLst order. xPopProcessor filters
                // this list further.
                return mLst.FindAll(p => p.xID.Length == 6).ToList();
            }
            catch
            {
                return new List<CQBClasses.Processor>();
            }
        }

        public static List<CQBClasses.Processor> xGetList6(string xID3)
        {
            try
            {
                // xID3 is compared with the first three characters, so only the children of that
                // group are returned. The same shared-object rule as xGetList3 applies.
                return mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).ToList();
            }
            catch
            {
                return new List<CQBClasses.Processor>();
            }
        }

        public static List<CQBClasses.Processor> xGetList9(string xID6)
        {
            try
            {
                // The 9-character children of one 6-character entry. Every 9-character ID is at
                // least six long, so Substring(0, 6) cannot throw here.
                return mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6).ToList();
            }
            catch
            {
                return new List<CQBClasses.Processor>();
            }
        }

        public static List<CQBClasses.Processor> xGetList9()
        {
            try
            {
                // All third-level entries regardless of parent, including any whose parent no
                // longer exists.
                return mLst.FindAll(p => p.xID.Length == 9).ToList();
            }
            catch
            {
                return new List<CQBClasses.Processor>();
            }
        }

        public static List<CQBClasses.Processor> xGetListAll()
        {
            try
            {
                // Sorted by xSeqNo across all levels together, so groups and children can
                // interleave when their numbers overlap.
                return mLst.OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<CQBClasses.Processor>();
            }
        }

        public static List<string> xGetLstNameFromLstID(List<string> xLstId)
        {
            try
            {
                // Names come out in mLst order, not in the order of xLstId. IDs with no record are
                // skipped, so the result can be shorter than the input.
                return mLst.FindAll(p => xLstId.Contains(p.xID)).Select(p => p.xName).ToList();
            }
            catch
            {
                return new List<string>();
            }
        }

        public static List<CQBClasses.Processor> xGetByLstID(List<string> xLstId)
        {
            try
            {
                // Keeps mLst order, and duplicate IDs in the input do not repeat an entry.
                // xGetLstByLstID1 below keeps the input order instead.
                return mLst.FindAll(p => xLstId.Contains(p.xID)).ToList();
            }
            catch
            {
                return new List<CQBClasses.Processor>();
            }
        }

        public static List<CQBClasses.Processor> xGetLstByLstID1(List<string> xLstID)
        {
            try
            {
                List<CQBClasses.Processor> xLst = new List<CQBClasses.Processor>();
                // Walks the input in order. An ID listed twice gives the same record twice, and an
                // unknown ID is skipped.
                for (int i = 0; i < xLstID.Count; i++)
                {
                    CQBClasses.Processor? xT = mLst.Find(p => p.xID == xLstID[i]);
                    if (xT != null) xLst.Add(xT);
                }
                return xLst;
            }
            catch
            {
                return new List<CQBClasses.Processor>();
            }
        }

        public static string xGetIDFromName(string xName)
        {
            try
            {
                if (mLst.Count == 0) return "-9999";
                // Only the search text is trimmed; stored names are compared as they are,
                // lower-cased. Both an empty list and no match return "-9999". "000" comes back
                // only when an exception occurs, for example a record whose xName is null.
                CQBClasses.Processor? xT = mLst.Find(p => p.xName.ToLower() == xName.ToLower().Trim());
                if (xT == null) return "-9999";
                return xT.xID;
            }
            catch
            {
                return "000";
            }
        }

        public static string xGetIDFromNameorCode(string xNameorCode)
        {
            try
            {
                // Names are checked before codes. If one record's name equals another record's
                // code, the name match wins.
                CQBClasses.Processor? xT = mLst.Find(p => p.xName.ToLower() == xNameorCode.ToLower().Trim());
                if (xT == null)
                {
                    xT = mLst.Find(p => p.xCode.ToLower() == xNameorCode.ToLower().Trim());
                    if (xT == null) return "-9999";
                }
                return xT.xID;
            }
            catch
            {
                return "000";
            }
        }

        public static bool xGetIDFromName(string xName, out String xId)
        {
            xId = "-9999";
            try
            {
                if (mLst.Count == 0) return false; //No Processor 
                CQBClasses.Processor? xT = new CQBClasses.Processor();
                // The Processor created on the line above is replaced straight away by the Find
                // result, so xT is null when no name matches.
                xT = mLst.Find(p => p.xName.ToLower() == xName.ToLower().Trim());
                if (xT == null) return false; //No Processor Found
                xId = xT.xID;
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static string xGetCodeFromID(string xID)
        {
            try
            {
                // "-" means null input or no match, and "000" means an exception occurred.
                // xGetNameFromID, xGetNameFromID6 and xGetFullNameFromID6Or9 use the same return
                // values.
                if (xID == null) return "-";
                CQBClasses.Processor? xT = mLst.Find(p => p.xID == xID);
                if (xT == null) return "-";
                return xT.xCode;
            }
            catch
            {
                return "000";
            }
        }

        public static string xGetNameFromID(string xID)
        {
            try
            {
                if (xID == null) return "-";
                CQBClasses.Processor? xT = mLst.Find(p => p.xID == xID);
                if (xT == null) return "-";
                return xT.xName;
            }
            catch
            {
                return "000";
            }
        }

        public static List<string> xGetNameFromLstID(List<string> xLstID)
        {
            try
            {
                // Same result as xGetLstNameFromLstID above: names in mLst order, with unknown IDs
                // skipped.
                return mLst.FindAll(p => xLstID.Contains(p.xID)).Select(p => p.xName).ToList();
            }
            catch
            {
                return new List<string>();
            }
        }

        public static bool xGetNameFromID(string xID, out string xName)
        {
            xName = "";
            try
            {
                // xName stays "" whenever the method returns false.
                if (mLst.Count == 0) return false; //No Processor 
                CQBClasses.Processor? xT = mLst.Find(p => p.xID == xID);
                if (xT == null) return false; //No Processor Found
                xName = xT.xName;
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static string xGetNameFromID6(string xID6)
        {
            try
            {
                // Accepts any ID of six or more characters and looks up its first six. For
                // "101102103" it returns the name of 101102.
                if (xID6 == null || xID6.Length < 6) return "-";
                CQBClasses.Processor? xT = mLst.Find(p => p.xID == xID6.Substring(0, 6));
                if (xT == null) return "-";
                return xT.xName;
            }
            catch
            {
                return "000";
            }
        }

        public static string xGetFullNameFromID6Or9(string xID6Or9)
        {
            try
            {
                // For a 6-character ID, a missing record makes .xName throw, and the catch returns
                // "000" instead of "-".
                if (xID6Or9.Length == 6)
                {
                    return mLst.Find(p => p.xID == xID6Or9).xName;
                }

                // A 9-character ID gives "Parent : Child", for example "Engineers : Site A". If
                // the 6-character parent is missing, only the child's name is returned. A
                // 3-character ID is found here, but Substring(0, 6) then throws and the result is
                // "000".
                CQBClasses.Processor? xT = mLst.Find(p => p.xID == xID6Or9);
                if (xT == null) return "-";

                CQBClasses.Processor? xT6 = mLst.Find(p => p.xID == xID6Or9.Substring(0, 6));
                if (xT6 == null) return xT.xName;

                return xT6.xName + " : " + xT.xName;
            }
            catch
            {
                return "000";
            }
        }

        // ================================== For Processor Utility =========================================

        public static void xAddGrClick(SqlConnection DBConn, TreeView TV, TextBox txtName, TextBox txtDescription, TextBox txtCode)
        {
            try
            {
                // xGrValidation trims the text boxes and fills a blank description before the
                // values are read below.
                if (!xGrValidation(txtName, txtDescription, txtCode))
                {
                    return;
                }
                // The group is added to mLst first. UpLoadSingle then writes that one row.
                string xR = xGrAdd(txtName.Text, txtDescription.Text, txtCode.Text);
                UpLoadSingle(DBConn, xR);
                xPopTV(TV);
                // After the rebuild the new group is found by its key, because xPopTV uses each ID
                // as its node key.
                TV.SelectedNode = TV.Nodes[xR];
            }
            catch
            {
            }
        }

        public static void xAddClick(SqlConnection DBConn, TreeView TV, TextBox txtName, TextBox txtDescription, TextBox txtEMailID, TextBox txtMobNo, TextBox txtCode, TextBox txtCode1, TextBox txtCode2)
        {
            try
            {
                // xValidationNew in "Add" mode also checks that a node is selected, so the ! on
                // SelectedNode below relies on that check.
                if (!xValidationNew(TV, txtName, txtDescription, txtEMailID, txtMobNo, "Add", txtCode)) return;
                // At level 0 the parent is the selected group, and a 6-digit entry is created. At
                // any deeper level the first six characters are taken, and a 9-digit entry is
                // created. Selecting 101102105 therefore adds a sibling under 101102.
                string xRP6 = (TV.SelectedNode!.Level == 0) ? TV.SelectedNode.Name.Substring(0, 3) : TV.SelectedNode.Name.Substring(0, 6);
                string xR = xAdd(xRP6, txtName.Text, txtDescription.Text, txtEMailID.Text, txtMobNo.Text, txtCode.Text, txtCode1.Text, txtCode2.Text);
                UpLoadSingle(DBConn, xR);
                xPopTV(TV);
                // The new node is found again by walking the keys from the group down, then
                // selected and its parent expanded.
                if (xR.Length == 6)
                {
                    TV.Nodes[xR.Substring(0, 3)].Expand();
                    TV.SelectedNode = TV.Nodes[xR.Substring(0, 3)].Nodes[xR];
                }
                else if (xR.Length == 9)
                {
                    TV.Nodes[xR.Substring(0, 3)].Nodes[xR.Substring(0, 6)].Expand();
                    TV.SelectedNode = TV.Nodes[xR.Substring(0, 3)].Nodes[xR.Substring(0, 6)].Nodes[xR];
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds the record as given, with no ID allocation and no duplicate check. The caller must
        /// supply a unique xID before the single-row write.
        /// </summary>
        public static void xAdd(SqlConnection DBConn, CQBClasses.Processor xProcessor)
        {
            try
            {
                mLst.Add(xProcessor);
                UpLoadSingle(DBConn, xProcessor.xID); //Upload Only 9 Level
            }
            catch
            {
            }
        }

        /// <summary>
        /// Creates a record under a 3- or 6-digit parent and returns its ID. If an entry with the
        /// same name already exists (case-insensitive), its ID is returned and nothing is added.
        /// Any other parent length leaves the ID as "000". On an exception the method returns null,
        /// so callers' later Substring calls on the result fail into their own catch blocks.
        /// </summary>
        public static string xAdd(string xGroupID3or6, string xName, string xDescription, string xEMailID, string xMobNo, string xCode, string xRefCode1, string xRefCode2)//(ID)
        {
            try
            {
                string xProcessorID = "000";
                CQBClasses.Processor xRP = new CQBClasses.Processor();
                CQBClasses.Processor? xT = mLst.Find(p => p.xName.ToLower() == xName.ToLower());
                if (xT != null) return xT.xID;
                // The parent's length decides the child's level: 3 gives a new 6-digit ID and 6
                // gives a new 9-digit ID.
                if (xGroupID3or6.Length == 3) xProcessorID = xGetNewID6(xGroupID3or6);
                if (xGroupID3or6.Length == 6) xProcessorID = xGetNewID9(xGroupID3or6);
                xRP.xName = xName;
                xRP.xDescription = xDescription;
                xRP.xEMailID = xEMailID;
                xRP.xMobNo = xMobNo;
                // The sequence number is global, not per parent; see xGetNewSeqNo.
                xRP.xSeqNo = xGetNewSeqNo();
                xRP.xCode = xCode;
                xRP.xRefCode1 = xRefCode1;
                xRP.xRefCode2 = xRefCode2;
                xRP.xID = xProcessorID;
                mLst.Add(xRP);
                return xProcessorID;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Builds a top-level group with "-" placeholders for e-mail and mobile, the same
        /// placeholders validation uses for blank fields. If this fails, "101" is returned even
        /// though nothing was added.
        /// </summary>
        private static string xGrAdd(string xName, string xDescription, string xCode)
        {
            try
            {
                CQBClasses.Processor xRP = new CQBClasses.Processor();
                xRP.xName = xName;
                xRP.xDescription = xDescription;
                xRP.xEMailID = "-";
                xRP.xMobNo = "-";
                xRP.xCode = xCode;
                xRP.xSeqNo = xGetNewSeqNo();
                xRP.xID = xGetNewID3();
                mLst.Add(xRP);
                return (xRP.xID);
            }
            catch
            {
                return "101";
            }
        }

        /// <summary>
        /// Seeds the fixed starter groups only when both mLst and the table are empty. It returns
        /// true when the list already has entries. It returns false when the table still holds rows
        /// while the list is empty, so data that failed to load is not overwritten by the defaults.
        /// </summary>
        public static bool xAddDefaultGroup(SqlConnection? DBConn)
        {
            try
            {
                if (mLst.Count > 0) return true;

                string xQry = "SELECT COUNT (xID) FROM dbo.PTM_PrjProcessor";

                if (CQSQL.ExeScaler(DBConn, xQry) > 0) return false;

                // Constructor arguments are ID, code, name, description and sequence number, the
                // same order LoadAllFromMyBook uses. The two 6-digit entries below sit under
                // groups 611 and 901.
                mLst.Add(new CQBClasses.Processor("101", "EMPLOYEES", "Employees", "Employees", 101));
                mLst.Add(new CQBClasses.Processor("102", "ENGINEERS", "Engineers", "Engineers", 102));
                mLst.Add(new CQBClasses.Processor("103", "SURVEYORS", "Surveyors", "Surveyors", 103));

                mLst.Add(new CQBClasses.Processor("201", "EQUIPMENTS", "Equipment", "Equipment", 201));

                mLst.Add(new CQBClasses.Processor("401", "VENDORS", "Vendors", "Vendors", 401));

                mLst.Add(new CQBClasses.Processor("501", "CLIENTS", "Client", "Client", 501));

                mLst.Add(new CQBClasses.Processor("601", "SUBCONS", "SubContractor", "SubContractor", 601));

                mLst.Add(new CQBClasses.Processor("611", "COSTCEN", "Cost Center", "Cost Center", 611));
                mLst.Add(new CQBClasses.Processor("611101", "CC", "CC", "CC", 101));

                mLst.Add(new CQBClasses.Processor("621", "ORDERS", "Orders", "Orders", 621));

                mLst.Add(new CQBClasses.Processor("901", "GENERAL", "General", "General", 901));
                mLst.Add(new CQBClasses.Processor("901101", "NOTAPP", "N.A.", "N.A.", 1));

                // With no connection, the defaults live only in memory. Otherwise the whole table
                // is rewritten from the list.
                if (DBConn == null) return true;
                UpLoad(DBConn);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Checks the form in "Add" or "Edit" mode. It writes trimmed and default values back into
        /// the text boxes, so callers read the corrected text afterwards. Blank descriptions become
        /// the name, and blank e-mail and mobile fields become "-". txtCode is not trimmed, and
        /// codes are compared exactly and case-sensitively, while names are compared
        /// case-insensitively.
        /// </summary>
        private static bool xValidationNew(TreeView TVProcessor, TextBox txtName, TextBox txtDesc, TextBox txtEmail, TextBox txtMobNo, string xCheckFor, TextBox txtCode)
        {
            try
            {
                //First Trim
                txtName.Text = txtName.Text.Trim();
                txtDesc.Text = txtDesc.Text.Trim();
                txtEmail.Text = txtEmail.Text.Trim();
                txtMobNo.Text = txtMobNo.Text.Trim();

                //Basic Check
                if (TVProcessor.SelectedNode == null)
                {
                    MessageBox.Show("Please select Group Name", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (txtName.Text == "")
                {
                    MessageBox.Show("Please enter Processor Name.", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                //Defaults
                if (txtDesc.Text == "") txtDesc.Text = txtName.Text;
                if (txtEmail.Text == "") txtEmail.Text = "-";
                if (txtMobNo.Text == "") txtMobNo.Text = "-";

                //Lvl
                if (xCheckFor == "Edit")
                {
                    // In Edit mode a 3-digit group node is refused here. Groups are also filtered
                    // out by the length check in xUpdateClick.
                    if (TVProcessor.SelectedNode.Name.Length == 3)
                    {
                        MessageBox.Show("Please select Processor Name", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    //Check 4 Duplicacy ..For Code, Only When Editing and the caption is used in some other resource
                    bool xBool = mLst.Exists(p => p.xID != TVProcessor.SelectedNode.Name && p.xCode == txtCode.Text);
                    if (xBool)
                    {
                        MessageBox.Show("Code Exists");
                        return false;
                    }

                    //Validate by Namae too
                    CQBClasses.Processor xRPName = mLst.Find(p => p.xID == TVProcessor.SelectedNode.Name)!;
                    // The name check runs only when the name actually changed, ignoring case.
                    // Renaming "Site A" to "SITE A" is therefore allowed even though the names
                    // match case-insensitively.
                    if (xRPName != null && xRPName.xName.ToLower() != txtName.Text.ToLower())
                    {
                        if (mLst.Find(p => p.xName.ToLower() == txtName.Text.ToLower()) != null)
                        {
                            MessageBox.Show("Processor Name already exists", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }

                if (xCheckFor == "Add")
                {
                    //Check 4 Duplicacy Code
                    bool xBool1 = mLst.Exists(p => p.xCode == txtCode.Text);
                    if (xBool1)
                    {
                        MessageBox.Show("Code Exists");
                        return false;
                    }

                    if (mLst.Find(p => p.xName.ToLower() == txtName.Text.ToLower()) != null)
                    {
                        MessageBox.Show("Processor Name already exists", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// Group validation requires a name and a code and rejects duplicate names. Group codes are
        /// not checked for duplicates.
        /// </summary>
        private static bool xGrValidation(TextBox txtName, TextBox txtDesc, TextBox txtCode)
        {
            try
            {
                //First Trim
                txtName.Text = txtName.Text.Trim();
                txtDesc.Text = txtDesc.Text.Trim();

                //Basic Check
                if (txtName.Text.Trim() == "" || txtCode.Text.Trim() == "")
                {
                    MessageBox.Show("Please enter Processor Name and Code.", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                //Defaults
                if (txtDesc.Text.Trim() == "") txtDesc.Text = txtName.Text;

                //Check 4 Duplicacy of Name
                if (mLst.Find(p => p.xName.ToLower() == txtName.Text.ToLower()) != null)
                {
                    MessageBox.Show("Processor Name already exists", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static void xUpdateClick(SqlConnection DBConn, TreeView TV, TextBox txtName, TextBox txtDescription, TextBox txtEMailID, TextBox txtMobNo, TextBox txtCode, TextBox txtRefCode1, TextBox txtRefCode2)//(Update Click)
        {
            try
            {
                // Validation runs first because it trims and fills defaults in the text boxes
                // whose values are passed on below.
                if (!xValidationNew(TV, txtName, txtDescription, txtEMailID, txtMobNo, "Edit", txtCode)) return;
                // 3-digit groups are not edited through this path.
                if (TV.SelectedNode!.Name.Length < 4) return;
                string strID = TV.SelectedNode.Name; //Level3 Or Level6 Or Level9
                xUpdate(DBConn, strID, txtName.Text, txtDescription.Text, txtEMailID.Text, txtMobNo.Text, txtCode.Text, txtRefCode1.Text, txtRefCode2.Text);
                xPopTV(TV);
                // The node is found again by a three-key path: group, 6-digit prefix, then the
                // full ID.
                TV.SelectedNode = TV.Nodes[strID.Substring(0, 3)].Nodes[strID.Substring(0, 6)].Nodes[strID];
                TV.Nodes[strID.Substring(0, 3)].Nodes[strID.Substring(0, 6)].Expand();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Overwrites the editable fields of the matching list entry in place. xID, xSeqNo, xRndKey
        /// and xPrjID are kept. The single row is then rewritten in the table. An unknown ID
        /// changes nothing.
        /// </summary>
        private static void xUpdate(SqlConnection DBConn, string xID, string xName, string xDescription, string xEMailID, string xMobNo, string xCode, string xRefCode1, string xRefCode2)
        {
            try
            {
                int i = mLst.FindIndex(p => p.xID == xID);
                if (i == -1) return;
                // The notice is shown before the new value is stored, while the old mobile number
                // can still be compared.
                if (mLst[i].xMobNo != xMobNo)//(Horribly Specific)
                {
                    MessageBox.Show("Mobile Number is Changed, You need To reassign Mobile Forms if Any...");
                }
                mLst[i].xName = xName;
                mLst[i].xDescription = xDescription;
                mLst[i].xEMailID = xEMailID;
                mLst[i].xMobNo = xMobNo;
                mLst[i].xCode = xCode;
                mLst[i].xRefCode1 = xRefCode1;
                mLst[i].xRefCode2 = xRefCode2;
                UpLoadSingle(DBConn, xID);
            }
            catch
            {
            }
        }
        //
        public static void xAddEmpFromMaster(SqlConnection DBConn, TreeView TVEmpMaster, TreeView TVEmpPrj)
        {
            try
            {
                List<DrareRel.MBUser> xLstMBUsers = new List<DrareRel.MBUser>();
                // Walks a two-level master tree. A child node is taken when it or its parent group
                // is checked, and each parent group is added only once.
                foreach (TreeNode Node3 in TVEmpMaster.Nodes)
                {
                    foreach (TreeNode Node in Node3.Nodes)
                    {
                        if (Node3.Checked == true || Node.Checked == true)
                        {
                            xLstMBUsers.Add(MyBookUsers.xGetByID(Node.Name));
                            //That Employees Group Is not Existing
                            if (!xLstMBUsers.Exists(p => p.xID == Node3.Name)) xLstMBUsers.Add(MyBookUsers.xGetByID(Node3.Name));
                        }
                    }
                }
                List<CQBClasses.Processor> xLst = new List<CQBClasses.Processor>();
                for (int i = 0; i < xLstMBUsers.Count; i++)
                {
                    mLst.Exists(p => p.xID == ("101" + xLstMBUsers[i].xID));
                }
                mLst.AddRange(xLst);
                // Rewrites every descendant of group 101 in the table from the current list.
                UpLoad6(DBConn, "101");
            }
            catch
            {
            }
        }

        public static void xUpdateRndKey(SqlConnection DBConn, string xID9)
        {
            try
            {
                // The first key of a session is seeded from the clock's minutes, seconds and
                // ten-thousandths of a second. Later keys chain from the previous key.
                if (mSeed == "")
                {
                    mSeed = DateTime.Now.ToString("mmssffff");
                }
                string xRndKey = PTMFunctions.xCreateRandomKey(mSeed, 9);
                // Only the table row is updated. The matching entry in mLst keeps its old xRndKey
                // until the list is downloaded again.
                string xStr = "UPDATE dbo.PTM_PrjProcessor SET xRndKey = '" + xSqlStr(xRndKey) + "' WHERE xID = '" + xSqlStr(xID9) + "'";
                CQSQL.ExeNonQuery(DBConn, xStr);
                //...RndKey Length Has Been Set...
                mSeed = xRndKey.Substring(0, 8);
            }
            catch
            {
            }
        }

        //TV3
        public static void xPopTV3(TreeView TV)
        {
            try
            {
                // A flat tree of groups only, ordered by xSeqNo. Node keys are the IDs.
                TV.Nodes.Clear();
                List<CQBClasses.Processor> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    TV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);
                }
            }
            catch
            {
            }
        }

        //TV6 and 9
        public static void xPopTV(TreeView TV)
        {
            try
            {
                // Rebuilds the full three-level tree from mLst, with each level sorted by xSeqNo
                // within its parent. Node keys are IDs, which lets callers reselect with
                // TV.Nodes[id]. Entries whose parent is missing do not appear.
                TV.Nodes.Clear();
                List<CQBClasses.Processor> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    TreeNode Node3 = TV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);
                    List<CQBClasses.Processor> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        TreeNode Node6 = Node3.Nodes.Add(xLst6[j].xID, xLst6[j].xName);
                        List<CQBClasses.Processor> xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID).OrderBy(p => p.xSeqNo).ToList();
                        for (int k = 0; k < xLst9.Count; k++)
                        {
                            // Only the third-level nodes get the ID as a tooltip.
                            Node6.Nodes.Add(xLst9[k].xID, xLst9[k].xName).ToolTipText = xLst9[k].xID;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        public static void xPopTVBy3(TreeView TV, string xID3)
        {
            try
            {
                TV.Nodes.Clear();
                // Rebuilds the tree for one group, with 6-digit entries as roots. The 6-digit
                // entries keep mLst order, while their 9-digit children are sorted by xSeqNo.
                List<CQBClasses.Processor> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3);
                for (int i = 0; i < xLst6.Count; i++)
                {
                    TreeNode Node6 = TV.Nodes.Add(xLst6[i].xID, xLst6[i].xName);
                    List<CQBClasses.Processor> xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[i].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst9.Count; j++)
                    {
                        Node6.Nodes.Add(xLst9[j].xID, xLst9[j].xName);
                    }
                }
            }
            catch
            {
            }
        }

        public static void xPopTVForRP(string xRP6, TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                // A flat list of the 9-digit children of one 6-digit entry, in mLst order.
                List<CQBClasses.Processor> xLst = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xRP6);
                for (int i = 0; i < xLst.Count; i++)
                {
                    TV.Nodes.Add(xLst[i].xID, xLst[i].xName);
                }
            }
            catch
            {
            }
        }

        public static void xPopInRev(TreeView TV, TextBox txtName, TextBox txtDescription, TextBox txtEMailID, TextBox txtMobNo, TextBox txtCode, TextBox txtRefCode1, TextBox txtRefCode2)
        {
            try
            {
                // xGetByID never returns null. An ID with no record fills the boxes from an empty
                // Processor, so the null check on the next line does not catch that case.
                CQBClasses.Processor xRP = xGetByID(TV.SelectedNode!.Name);
                if (xRP == null) return;
                txtName.Text = xRP.xName;
                txtDescription.Text = xRP.xDescription;
                txtEMailID.Text = xRP.xEMailID;
                txtMobNo.Text = xRP.xMobNo;
                txtCode.Text = xRP.xCode;
                txtRefCode1.Text = xRP.xRefCode1;
                txtRefCode2.Text = xRP.xRefCode2;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends one row per record below the sheet's last used row. The columns follow the
        /// header that xDelGarbage writes, with the remark in column 8. With only the header in row
        /// 0, BottomRowIndex is 0 and writing starts at row 1.
        /// </summary>
        private static void PopInValidProcessor(Worksheet xWS, List<CQBClasses.Processor> xLst, string xRemark)
        {
            try
            {
                int rw = xWS.GetUsedRange().BottomRowIndex + 1;

                for (int i = 0; i < xLst.Count; i++)
                {
                    // The range spans columns 0 to 9, and only indexes 0 to 8 are filled.
                    CellRange xCR = xWS.Range.FromLTRB(0, rw + i, 9, rw + i);

                    xCR[0].Value = xLst[i].xID;
                    xCR[1].Value = xLst[i].xName;
                    xCR[2].Value = xLst[i].xDescription;
                    xCR[3].Value = xLst[i].xSeqNo;
                    xCR[4].Value = xLst[i].xEMailID;
                    xCR[5].Value = xLst[i].xMobNo;
                    xCR[6].Value = xLst[i].xPrjID;
                    xCR[7].Value = xLst[i].xCode;
                    xCR[8].Value = xRemark;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds a tree that shows only the given 9-digit IDs and their ancestors. The parent
        /// prefixes are taken from the IDs themselves. Each input must have at least six
        /// characters, or Substring throws and the method returns false. Groups and entries appear
        /// in mLst order, not by xSeqNo.
        /// </summary>
        public static bool xPopProcessor(TreeView TVProc, List<string> xLstProcID9)//(Imp Method)
        {
            try
            {
                TVProc.Nodes.Clear();
                List<string> xLstProcID6 = xLstProcID9.Select(p => p.Substring(0, 6)).Distinct().ToList();//Needed Level6
                List<string> xLstProcID3 = xLstProcID6.Select(p => p.Substring(0, 3)).Distinct().ToList();//Needed Level3
                List<CQBClasses.Processor> xLst3 = xGetList3();
                // Removes every group that is not an ancestor of a requested ID. The 6- and
                // 9-digit lists are filtered the same way on the following lines.
                xLst3.RemoveAll(p => !xLstProcID3.Contains(p.xID));
                List<CQBClasses.Processor> xLst6 = xGetList6();
                xLst6.RemoveAll(p => !xLstProcID6.Contains(p.xID));
                List<CQBClasses.Processor> xLst9 = xGetList9();
                xLst9.RemoveAll(p => !xLstProcID9.Contains(p.xID));
                for (int i = 0; i < xLst3.Count; i++)
                {
                    TreeNode Node3 = TVProc.Nodes.Add(xLst3[i].xID, xLst3[i].xName);
                    List<CQBClasses.Processor> xxLst6 = xLst6.FindAll(p => p.xID.Substring(0, 3) == xLst3[i].xID);
                    for (int j = 0; j < xxLst6.Count; j++)
                    {
                        TreeNode Node6 = Node3.Nodes.Add(xxLst6[j].xID, xxLst6[j].xName);
                        List<CQBClasses.Processor> xxLst9 = xLst9.FindAll(p => p.xID.Substring(0, 6) == xxLst6[j].xID);
                        for (int k = 0; k < xxLst9.Count; k++)
                        {
                            Node6.Nodes.Add(xxLst9[k].xID, xxLst9[k].xName);
                        }
                    }
                }
                return true; //Successfuly completed
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Lists the 9-digit children of one 6-digit entry on the active sheet, starting at row 0
        /// with no header. Each row holds the ID, the name, and the project ID followed by the
        /// entry's xRndKey. The ID column is then hidden.
        /// </summary>
        public static void xPopSpSh(string xID6, IWorkbook xWB)
        {
            try
            {
                // BeginUpdate is paired with the EndUpdate in the finally block, so the workbook
                // is released even after an error.
                xWB.BeginUpdate();
                Worksheet xWSActive = xWB.Worksheets.ActiveWorksheet;
                xWSActive.GetUsedRange().Clear();

                List<CQBClasses.Processor> xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6).OrderBy(p => p.xSeqNo).ToList();

                int rcount = xWSActive.GetUsedRange().RowCount;
                for (int i = 0; i < xLst9.Count; i++)
                {
                    Row xR = xWSActive.Rows[i];//(For ActiveSheetRow)
                    xR[0].Value = xLst9[i].xID;
                    xR[1].Value = xLst9[i].xName;
                    xR[2].Value = "'" + CQBClasses.GVar.PTM.Prj.ID + xLst9[i].xRndKey;
                }
                xWSActive.Columns[0].Visible = false;
                xWSActive.DefaultColumnWidth = 600;
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Builds the tree only from the ID strings. Node text comes from xGetNameFromID, so a
        /// prefix with no record still gets a node labelled "-". Groups and entries appear in the
        /// order they first occur in the input. Each ID must have at least six characters.
        /// </summary>
        public static void xPopTVbyLst9(TreeView TV, List<string> xLst9)//DefaultProcessor
        {
            try
            {
                TV.Nodes.Clear();
                List<string> xLst3 = xLst9.Select(p => p.Substring(0, 3)).Distinct().ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    TreeNode Node3 = TV.Nodes.Add(xLst3[i], xGetNameFromID(xLst3[i]));
                    List<string> xLst6 = xLst9.FindAll(p => p.Substring(0, 3) == xLst3[i]).Select(p => p.Substring(0, 6)).Distinct().ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        TreeNode Node6 = Node3.Nodes.Add(xLst6[j], xGetNameFromID(xLst6[j]));
                        List<string> xLst91 = xLst9.FindAll(p => p.Substring(0, 6) == xLst6[j]);
                        for (int k = 0; k < xLst91.Count; k++)
                        {
                            Node6.Nodes.Add(xLst91[k], xGetNameFromID(xLst91[k]));
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Renumbers xSeqNo from 0 within each set of siblings, keeping their current relative
        /// order. Groups with sequence numbers 5, 9 and 12 become 0, 1 and 2. The lists hold the
        /// same objects as mLst, so the assignments change the shared list, and the whole table is
        /// rewritten afterwards. Entries whose parent is missing are not renumbered.
        /// </summary>
        public static void ReOrderSeqNo(SqlConnection DBConn)
        {
            try
            {
                List<CQBClasses.Processor> xLst3 = xGetList3();
                xLst3 = xLst3.OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    xLst3[i].xSeqNo = i;
                    List<CQBClasses.Processor> xLst6 = xGetList6(xLst3[i].xID);
                    xLst6 = xLst6.OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        xLst6[j].xSeqNo = j;
                        List<CQBClasses.Processor> xLst91 = xGetList9(xLst6[j].xID);
                        xLst91 = xLst91.OrderBy(p => p.xSeqNo).ToList();
                        for (int k = 0; k < xLst91.Count; k++)
                        {
                            xLst91[k].xSeqNo = k;
                        }
                    }
                }
                UpLoad(DBConn);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces the whole list with the given records. The table is rewritten only when a
        /// connection is supplied.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<CQBClasses.Processor> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                if (DBConn == null) return;
                UpLoad(DBConn);
                return;
            }
            catch
            {
            }
        }

        public static bool ExistsID(string xID)
        {
            try
            {
                // Exact, case-sensitive ID match.
                return mLst.Exists(p => p.xID == xID);
            }
            catch
            {
                return false;
            }
        }

        public static bool NameExists(string xName)
        {
            try
            {
                // Exact, case-sensitive name match, unlike the case-insensitive name checks used
                // during validation.
                return mLst.Exists(p => p.xName == xName);
            }
            catch
            {
                return false;
            }
        }
        //
        public static void UpOrDown3(SqlConnection DBConn, TreeView TV, bool MoveUp)
        {
            try
            {
                // Moves the selected group one place up or down by swapping xSeqNo with its
                // neighbour.
                if (TV.SelectedNode == null) return;
                if (TV.SelectedNode.Level != 0) return;//No movement Needed in Level6 Or 9
                string xID3 = TV.SelectedNode.Name;
                List<CQBClasses.Processor> xLst3 = new List<CQBClasses.Processor>();
                if (xID3.Length != 3) return;
                // Sorted by xSeqNo, so the list order is the order shown in the tree.
                xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                // If two groups share a sequence number, a swap would change nothing. Renumbering
                // to 0..n-1 first makes the numbers distinct, so 1, 1, 2 becomes 0, 1, 2.
                if (xLst3.Count != xLst3.Select(p => p.xSeqNo).Distinct().Count())//Scale Check
                {
                    for (int i = 0; i < xLst3.Count; i++)
                    {
                        xLst3[i].xSeqNo = i;
                    }
                }
                if (xLst3.Count < 2) return;
                // Reversing lets one loop serve both directions: swapping with the previous item
                // in reversed order moves the node down. With A0, B1, C2, moving B up gives B0 A1.
                // Moving B down uses the order C, B, A and gives B2 C1.
                if (!MoveUp) xLst3.Reverse();
                // A node already at the edge in the requested direction is left as it is.
                if (xLst3[0].xID == xID3) return;
                for (int i = 1; i < xLst3.Count; i++)
                {
                    if (xLst3[i].xID == xID3)
                    {
                        int xTemp = xLst3[i].xSeqNo;
                        xLst3[i].xSeqNo = xLst3[i - 1].xSeqNo;
                        xLst3[i - 1].xSeqNo = xTemp;
                    }
                }
                // Any change of order is written by rewriting the whole table. The tree is then
                // rebuilt, and the moved node is selected again by its key.
                UpLoad(DBConn);
                xPopTV(TV);
                PTMFunctions.xSelectTVNode(TV, xID3);
            }
            catch
            {
            }
        }

        public static void UpOrDown6(SqlConnection DBConn, TreeView TV, bool MoveUp)
        {
            try
            {
                if (TV.SelectedNode == null) return;
                if (TV.SelectedNode.Level != 1) return;//No movement Needed in Level1 Or 3
                string xID = TV.SelectedNode.Name;
                List<CQBClasses.Processor> xLst = new List<CQBClasses.Processor>();
                if (xID.Length != 6) return;
                // Only siblings under the same group take part. The Level check and the length
                // check both require a 6-digit node.
                xLst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID.Substring(0, 3)).OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                if (xLst.Count < 2) return;
                // Same renumbering as in UpOrDown3, so that the swap below always changes the
                // order.
                if (xLst.Count != xLst.Select(p => p.xSeqNo).Distinct().Count()) //Scale Check
                {
                    for (int i = 0; i < xLst.Count; i++)
                    {
                        xLst[i].xSeqNo = i;
                    }
                }
                // Same trick of reversing for a downward move as in UpOrDown3.
                if (!MoveUp) xLst.Reverse();
                if (xLst[0].xID == xID) return;
                for (int i = 1; i < xLst.Count; i++)
                {
                    if (xLst[i].xID == xID)
                    {
                        int xTemp = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                        xLst[i - 1].xSeqNo = xTemp;
                    }
                }
                UpLoad(DBConn);
                xPopTV(TV);
                PTMFunctions.xSelectTVNode(TV, xID);
            }
            catch
            {
            }
        }

        public static void UpOrDown9(SqlConnection DBConn, TreeView TV, bool MoveUp)
        {
            try
            {
                if (TV.SelectedNode == null) return;
                if (TV.SelectedNode.Level != 2) return;//#Only Level2 Needed As Level3 is Parent and Level1 Is Fixed Area.
                string xID = TV.SelectedNode.Name;
                List<CQBClasses.Processor> xLst = new List<CQBClasses.Processor>();
                if (xID.Length != 9) return;
                // Only the 9-digit siblings under the same 6-digit parent are reordered.
                xLst = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID.Substring(0, 6)).OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                if (xLst.Count < 2) return;//1 or 0
                if (xLst.Count != xLst.Select(p => p.xSeqNo).Distinct().Count()) //Scale Check
                {
                    for (int i = 0; i < xLst.Count; i++)
                    {
                        xLst[i].xSeqNo = i;
                    }
                }
                // Same direction handling and swap as UpOrDown3, with the list limited to this
                // parent's children.
                if (!MoveUp) xLst.Reverse();
                if (xLst[0].xID == xID) return;
                for (int i = 1; i < xLst.Count; i++)
                {
                    if (xLst[i].xID == xID)
                    {
                        int xTemp = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                        xLst[i - 1].xSeqNo = xTemp;
                    }
                }
                UpLoad(DBConn);
                xPopTV(TV);
                PTMFunctions.xSelectTVNode(TV, xID);
            }
            catch
            {
            }
        }

        public static void xDelParentLess(SqlConnection DBConn)
        {
            try
            {
                // Rebuilds the list by walking down from each group. Any entry whose parent chain
                // is broken is dropped, as is any ID whose length is not 3, 6 or 9. The list is
                // then ordered group by group, and the whole table is rewritten.
                List<CQBClasses.Processor> xLstNew = new List<CQBClasses.Processor>();
                List<CQBClasses.Processor> xLst3 = xGetList3();
                xLstNew.AddRange(xLst3);
                for (int i = 0; i < xLst3.Count; i++)
                {
                    List<CQBClasses.Processor> xLst6 = xGetList6(xLst3[i].xID);
                    xLstNew.AddRange(xLst6);
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        List<CQBClasses.Processor> xLst9 = xGetList9(xLst6[j].xID);
                        xLstNew.AddRange(xLst9);
                    }
                }
                mLst = xLstNew;
                UpLoad(DBConn);
            }
            catch
            {
            }
        }

        public static void xDelete9ByID6(SqlConnection DBConn, string xID6)
        {
            try
            {
                // The table row goes first. Entries are removed from the list only when
                // ExeNonQuery reports success, which keeps list and table in step.
                bool xBool1 = CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjProcessor WHERE LEN(xID) > 6 AND LEFT(xID,6) = '" + xSqlStr(xID6) + "' ");
                if (!xBool1) return;
                // Removes all 9-digit children of this 6-digit entry, but not the entry itself.
                mLst.RemoveAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xID6);
            }
            catch
            {
            }
        }

        public static void xDelete9(SqlConnection DBConn, string xID9)
        {
            try
            {
                // Removes one row, in the same order as above: the table first, then the list.
                bool xBool1 = CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjProcessor WHERE  xID = '" + xSqlStr(xID9) + "' ");
                if (!xBool1) return;
                mLst.RemoveAll(p => p.xID == xID9);
            }
            catch
            {
            }
        }

        public static void xDelGarbage(Worksheet xWS, SqlConnection dbConn)
        {
            try
            {
                // Writes a header row, reloads the list from the table, then logs and removes
                // orphaned entries. The header columns match what PopInValidProcessor writes.
                xWS.GetUsedRange().Clear();
                CellRange xCR = xWS.Range.FromLTRB(0, 0, 9, 0);
                xCR[0].Value = "ID";
                xCR[1].Value = "Name";
                xCR[2].Value = "Description";
                xCR[3].Value = "SeqNo";
                xCR[4].Value = "EMailID";
                xCR[5].Value = "MobNo";
                xCR[6].Value = "xPrjID";
                xCR[7].Value = "Code";
                xCR[8].Value = "Remark";

                // Reloading first means the check runs against what is stored, not against unsaved
                // edits in memory.
                DownLoad(dbConn);

                List<string> xLst3 = xGetList3().Select(p => p.xID).ToList();
                // 6-digit entries whose group no longer exists are written to the sheet and
                // removed before the next step.
                List<CQBClasses.Processor> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && !xLst3.Contains(p.xID.Substring(0, 3)));
                PopInValidProcessor(xWS, xLst6, "Invalid Resource");
                mLst.RemoveAll(p => p.xID.Length == 6 && !xLst3.Contains(p.xID.Substring(0, 3)));

                xLst6 = new List<CQBClasses.Processor>();
                // The set of valid parents is built after that removal. 9-digit entries under a
                // 6-digit entry that was just dropped are therefore caught as invalid too.
                List<string> xLst6s = xGetList6().Select(p => p.xID).ToList();
                xLst6 = mLst.FindAll(p => p.xID.Length == 9 && !xLst6s.Contains(p.xID.Substring(0, 6)));
                PopInValidProcessor(xWS, xLst6, "Invalid Processor");
                mLst.RemoveAll(p => p.xID.Length == 9 && !xLst6s.Contains(p.xID.Substring(0, 6)));
                // The cleaned list replaces the whole table.
                UpLoad(dbConn);
            }
            catch
            {
            }
        }

        public static void xDelete(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                // Deletes the selected node and everything under it. The table is changed first
                // and the list after, whatever ExeNonQuery returns. The tree is then rebuilt with
                // the parent expanded.
                if (TV.SelectedNode == null) return;
                string xID = TV.SelectedNode.Name;
                if (xID.Length == 3)
                {
                    // Groups with a number below 901 are refused. A non-numeric 3-character ID
                    // makes Convert.ToInt16 throw, and its message is shown.
                    if (Convert.ToInt16(xID) < 901)
                    {
                        MessageBox.Show("You Can Not Delete Default Groups. ");
                        return;
                    }
                    if (!xDeleteWarning36()) return;
                    // The >= 3 test includes the group row itself as well as its 6- and 9-digit
                    // descendants.
                    CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjProcessor WHERE LEN(xID) >= 3 AND LEFT(xID,3) = '" + xSqlStr(xID) + "' ");
                    mLst.RemoveAll(p => p.xID.Length >= 3 && p.xID.Substring(0, 3) == xID);
                }
                else if (xID.Length == 6)
                {
                    if (!xDeleteWarning36()) return;
                    CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjProcessor WHERE LEN(xID) >= 6 AND LEFT(xID,6) = '" + xSqlStr(xID) + "' ");
                    mLst.RemoveAll(p => p.xID.Length >= 6 && p.xID.Substring(0, 6) == xID);
                }
                else if (xID.Length == 9)
                {
                    if (!xDeleteWarning9()) return;
                    CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjProcessor WHERE xID = '" + xSqlStr(xID) + "' ");
                    mLst.RemoveAll(p => p.xID == xID);
                    // Only when a single 9-digit entry is deleted is SSs.xDel_ByMemberID also
                    // called, with "Processor" and the ID.
                    SSs.xDel_ByMemberID(DBConn, "Processor", xID);
                }
                // The tree is rebuilt after the removal. For a 3-digit delete, the lookup on the
                // next lines finds no node with that key.
                xPopTV(TV);
                if (xID.Length == 3)
                {
                    TV.SelectedNode = TV.Nodes[xID];
                }
                else if (xID.Length == 6)
                {
                    TV.Nodes[xID.Substring(0, 3)].Expand();
                }
                else if (xID.Length == 9)
                {
                    TV.Nodes[xID.Substring(0, 3)].Expand();
                    TV.Nodes[xID.Substring(0, 3)].Nodes[xID.Substring(0, 6)].Expand();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public static void xDeleteBy3(SqlConnection DBConn, string xID3)
        {
            try
            {
                // Removes a group's descendants from the table only. Neither the group row nor
                // mLst is changed.
                string xStr = "Delete From dbo.PTM_PrjProcessor WHERE LEN(xID) > 3 AND LEFT(xID,3) = '" + xSqlStr(xID3) + "' ";
                CQSQL.ExeNonQuery(DBConn, xStr);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public static bool xDeleteWarning36()
        {
            try
            {
                //Open Dilaog Box
                String xR, xStr;
                xStr = "Processor Group Will Be Deleted , are You Sure ?";
                xR = "DeleteGroup";
                // The dialog's constructor sets xR through an out parameter, replacing the value
                // assigned just above.
                frmPTMSel_Confirmation xOF = new frmPTMSel_Confirmation(xStr, out xR);
                xOF.ShowDialog();
                xOF.Dispose();

                //Check the Selection 
                if (xR != CQBClasses.GVar.PTM.Sel.Confirmation)
                {
                    return false;
                };
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool xDeleteWarning9()
        {
            try
            {
                //Open Dilaog Box
                String xR, xStr;
                xStr = "Processor  Will Be Deleted , are You Sure ?";
                xR = "DeleteProcessor";
                // Same dialog and comparison as xDeleteWarning36, with wording for a single
                // processor.
                frmPTMSel_Confirmation xOF = new frmPTMSel_Confirmation(xStr, out xR);
                xOF.ShowDialog();
                xOF.Dispose();

                //Check the Selection 
                if (xR != CQBClasses.GVar.PTM.Sel.Confirmation)
                {
                    return false;
                };
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        //
        public static bool xWriteToFileAll(bool xOpen)
        {
            // An off-screen spreadsheet control holds the workbook. EndUpdate in the finally block
            // always closes the BeginUpdate begun here.
            SpreadsheetControl xSPSC = new SpreadsheetControl();
            xSPSC.Document.BeginUpdate();
            try
            {
                // The timestamp to the second makes the name unique per run. The existence check
                // below only matters if a file with the same name is already there.
                string xFilename = CQBClasses.GVar.Path.DataFile + "271_Processor-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                Worksheet xWS = xSPSC.ActiveWorksheet;
                Row xRHead = xWS.Rows[0];
                // Column order 0–9 must match what xReadFileAll reads. That matching order is what
                // lets an exported file be imported again.
                List<String> xStrLst = new List<String>() { "xID", "Name", "Description", "EMailID", "MobNo", "Code", "SeqNo", "RndKey", "RefCode1", "RefCode2" };
                DevExp.xAddXlsLine(xRHead, xStrLst);

                if (File.Exists(xFilename)) File.Delete(xFilename);
                List<CQBClasses.Processor> xLst = mLst.ToList();

                List<CQBClasses.Processor> xLst3 = xLst.FindAll(p => p.xID.Length == 3).OrderBy(p => Convert.ToDouble(p.xID)).ToList();
                int r = 0;
                for (int i = 0; i < xLst3.Count; i++)//3RD Level
                {
                    // Row 0 holds the header, so the first record goes into row 1.
                    r = r + 1;
                    Row xRS = xWS.Rows[r];
                    xStrLst = new List<String>() { xLst3[i].xID, xLst3[i].xName, xLst3[i].xDescription, xLst3[i].xEMailID, xLst3[i].xMobNo, xLst3[i].xCode, xLst3[i].xSeqNo.ToString(), xLst3[i].xRndKey,xLst3[i].xRefCode1,xLst3[i].xRefCode2 };
                    DevExp.xAddXlsLine(xRS, xStrLst);

                    List<CQBClasses.Processor> xLst6 = xLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => Convert.ToDouble(p.xID)).ToList();
                    for (int j = 0; j < xLst6.Count; j++)//6th Level
                    {
                        r = r + 1;
                        Row xRS2 = xWS.Rows[r];
                        xStrLst = new List<String>() { xLst6[j].xID, xLst6[j].xName, xLst6[j].xDescription, xLst6[j].xEMailID, xLst6[j].xMobNo, xLst6[j].xCode, xLst6[j].xSeqNo.ToString(), xLst6[j].xRndKey,xLst6[j].xRefCode1,xLst6[j].xRefCode2 };
                        DevExp.xAddXlsLine(xRS2, xStrLst);

                        List<CQBClasses.Processor> xLst9 = xLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID).OrderBy(p => Convert.ToDouble(p.xID)).ToList();
                        for (int k = 0; k < xLst9.Count; k++)//9th Level
                        {
                            r = r + 1;
                            Row xRS3 = xWS.Rows[r];
                            xStrLst = new List<String>() { xLst9[k].xID, xLst9[k].xName, xLst9[k].xDescription, xLst9[k].xEMailID, xLst9[k].xMobNo, xLst9[k].xCode, xLst9[k].xSeqNo.ToString(), xLst9[k].xRndKey ,xLst9[k].xRefCode1,xLst9[k].xRefCode2};
                            DevExp.xAddXlsLine(xRS3, xStrLst);
                        }
                    }
                }
                xSPSC.SaveDocument(xFilename);
                if (xOpen)
                {
                    // UseShellExecute opens the saved file with the program the system associates
                    // with .xlsx.
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFilename) { UseShellExecute = true });
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                xSPSC.Document.EndUpdate();
            }
        }

        public static bool xReadFileAll(SqlConnection DBConn, SpreadsheetControl SPSC, out int LineNo)
        {
            LineNo = 0;
            try
            {
                //First Read In list  "Read Checking"
                List<CQBClasses.Processor> xLstRes = new List<CQBClasses.Processor>();
                // Reads every row after the header into candidate records, filters them, then
                // replaces mLst and the whole table. Rows whose ID length is not 3, 6, 9 or 12 are
                // skipped, so blank rows are ignored.
                int xUsedRows = SPSC.ActiveWorksheet.GetUsedRange().RowCount;
                for (int i = 1; i <= xUsedRows; i++)
                {
                    Row xRS = SPSC.ActiveWorksheet.Rows[i];
                    CQBClasses.Processor xRes = new CQBClasses.Processor();
                    xRes.xID = xRS[0].Value.ToString()?.Trim();
                    if (xRes.xID.Length == 3 || xRes.xID.Length == 6 || xRes.xID.Length == 9 || xRes.xID.Length == 12)//For readability (Length Check)
                    {
                        xRes.xName = xRemoveUnwantedChar1(xRS[1].Value.ToString()).Trim();
                        // Rows whose name is longer than 50 characters are skipped entirely.
                        if (xRes.xName.Length > 50) continue;
                        xRes.xDescription = xRemoveUnwantedChar1(xRS[2].Value.ToString()).Trim();
                        xRes.xEMailID = xRemoveUnwantedChar2(xRS[3].Value.ToString()).Trim();
                        xRes.xMobNo = xRemoveUnwantedChar1(xRS[4].Value.ToString()).Trim();
                        xRes.xCode = xRemoveUnwantedChar1(xRS[5].Value.ToString()).Trim();
                        int xSeqNo = 0;
                        // A row is kept only if column 6 parses as an integer sequence number.
                        if (int.TryParse(xRS[6].Value.ToString()?.Trim(), out xSeqNo))
                        {
                            xRes.xRndKey = xRemoveUnwantedChar1(xRS[7].Value.ToString()).Trim();
                            xRes.xRefCode1 = xRemoveUnwantedChar1(xRS[8].Value.ToString()).Trim();
                            xRes.xRefCode2 = xRemoveUnwantedChar1(xRS[9].Value.ToString()).Trim();
                            // A blank key is stored as "-".
                            if (xRes.xRndKey.Trim() == "") xRes.xRndKey = "-";
                            // The first row wins for each code and each name, compared
                            // case-insensitively. A later row that repeats either one is dropped.
                            if (!xLstRes.Exists(p => p.xCode.ToLower() == xRes.xCode.ToLower())) //Do NOT Duplicate Code
                            {
                                if (!xLstRes.Exists(p => p.xName.ToLower() == xRes.xName.ToLower())) //Do NOT Duplicate Names (for time being)
                                {
                                    xRes.xSeqNo = xSeqNo;
                                    xLstRes.Add(xRes);
                                }
                            }
                        }
                    }
                    else continue;//Just For Readability of 'Invalid Ignored Items'
                }

                //Check By XMPL
                long xL = 0;
                // Only rows reachable from a numeric group through numeric 6- and 9-digit parents
                // are kept. Rows 101, 101101 and 101101101 survive; 202101 is dropped when there
                // is no group 202. 12-character IDs pass the first filter but are never walked
                // here, so they are dropped.
                List<CQBClasses.Processor> xLstCorrected = new List<CQBClasses.Processor>();
                var xLst3 = xLstRes.FindAll(p => p.xID.Length == 3);
                for (int i = 0; i < xLst3.Count; i++)
                {
                    if (Int64.TryParse(xLst3[i].xID, out xL))//Case (3 Level ID is Valid Integer)
                    {
                        xLstCorrected.Add(xLst3[i]);
                        var xLst6 = xLstRes.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID);
                        for (int j = 0; j < xLst6.Count; j++)
                        {
                            if (Int64.TryParse(xLst6[j].xID, out xL)) //(Case 6 Level ID is Valid Integer)
                            {
                                xLstCorrected.Add(xLst6[j]);
                                var xLst9 = xLstRes.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID);
                                for (int k = 0; k < xLst9.Count; k++)
                                {
                                    if (Int64.TryParse(xLst9[k].xID, out xL)) //Case 9 Level ID is Valid Integer 
                                    {
                                        xLstCorrected.Add(xLst9[k]);
                                    }
                                }
                            }
                        }
                    }
                }
                // The import replaces everything. Any entry missing from the sheet is removed from
                // the list and, through UpLoad, from the table. xPrjID is not read from the sheet.
                mLst.Clear();
                mLst.AddRange(xLstCorrected);
                UpLoad(DBConn);
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }

        public static void LoadAllFromMyBook(List<CQBClasses.Processor> xLst, SqlConnection DBConn)
        {
            try
            {
                //IMP First Populate List CTypes
                mLst.Clear();
                for (int i = 0; i < xLst.Count; i++)
                {
                    // Copies are built with the five-argument constructor (ID, code, name,
                    // description, sequence number). E-mail, mobile, reference codes and key are
                    // not carried over from the source records.
                    mLst.Add(new CQBClasses.Processor(xLst[i].xID, xLst[i].xCode, xLst[i].xName, xLst[i].xDescription, xLst[i].xSeqNo));
                }
                UpLoad(DBConn);//(all lvl Selected processors)
            }
            catch
            {
            }
        }

        public static void LoadBy3FromMyBook(List<CQBClasses.Processor> xLst, SqlConnection DBConn)
        {
            try
            {
                // Every entry sharing the first three characters of the first input ID is removed,
                // including the group itself, and the input is added in its place. An empty input
                // throws on xLst[0] and leaves the list unchanged.
                mLst.RemoveAll(p => p.xID.Substring(0, 3) == xLst[0].xID.Substring(0, 3));
                for (int i = 0; i < xLst.Count; i++)
                {
                    mLst.Add(new CQBClasses.Processor(xLst[i].xID, xLst[i].xCode, xLst[i].xName, xLst[i].xDescription, xLst[i].xSeqNo));
                }
                UpLoad(DBConn);
            }
            catch
            {
            }
        }

        public static void LoadBy6FromMyBook(List<CQBClasses.Processor> xLst, SqlConnection DBConn)
        {
            try
            {
                // Only the children longer than six characters under the first input's 6-digit
                // prefix are removed. The 6-digit entry itself stays in the list.
                mLst.RemoveAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xLst[0].xID.Substring(0, 6));
                for (int i = 0; i < xLst.Count; i++)
                {
                    mLst.Add(new CQBClasses.Processor(xLst[i].xID, xLst[i].xCode, xLst[i].xName, xLst[i].xDescription, xLst[i].xSeqNo));
                }
                UpLoad(DBConn);
            }
            catch
            {
            }
        }

        public static void LoadSelected9FromMyBook(List<CQBClasses.Processor> xLst9, SqlConnection DBConn)
        {
            try
            {
                for (int i = 0; i < xLst9.Count; i++)
                {
                    // Adds only IDs not yet present; existing entries keep their current fields.
                    if (!mLst.Exists(p => p.xID == xLst9[i].xID))
                    {
                        mLst.Add(new CQBClasses.Processor(xLst9[i].xID, xLst9[i].xCode, xLst9[i].xName, xLst9[i].xDescription, xLst9[i].xSeqNo));
                    }
                }
                UpLoad(DBConn);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keeps one arbitrary row per distinct xID and rewrites the table with one row per ID.
        /// DoEvents lets the counter label repaint during the loop. xRndKey and the reference codes
        /// are read and carried over.
        /// </summary>
        public static void DeleteDuplicate(System.Windows.Forms.Label lbl)
        {
            // Uses its own connection instead of taking one from the caller. The finally block
            // closes it.
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                int i = 0;
                List<string> xLstxID = new List<string>();
                string xQry = "SELECT DISTINCT (xID) FROM dbo.PTM_PrjProcessor";
                DBConn.Open();
                SqlCommand Cmd = new SqlCommand(xQry, DBConn);
                Cmd.CommandType = System.Data.CommandType.Text;
                // This reader must be disposed before the next command runs on the same
                // connection. The using block does that before the loop below starts.
                using (SqlDataReader oReader = Cmd.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        xLstxID.Add(oReader["xID"].ToString().Trim());
                    }
                }
                List<CQBClasses.Processor> xLstRes = new List<CQBClasses.Processor>();
                for (i = 0; i < xLstxID.Count; i++)
                {
                    // One query per distinct ID. TOP 1 without ORDER BY returns whichever matching
                    // row the server gives first.
                    SqlCommand Cmd1 = new SqlCommand("SELECT TOP 1 * From dbo.PTM_PrjProcessor WHERE xID = '" + xSqlStr(xLstxID[i]) + "'", DBConn);
                    Cmd1.CommandType = System.Data.CommandType.Text;
                    using (SqlDataReader oReader = Cmd1.ExecuteReader())
                    {
                        {
                            // The row must exist, because its ID came from the distinct list read
                            // a moment earlier.
                            oReader.Read();
                            CQBClasses.Processor xRes = new CQBClasses.Processor();
                            xRes.xID = oReader["xID"].ToString().Trim();
                            xRes.xCode = oReader["xCode"].ToString().Trim();
                            xRes.xName = oReader["xName"].ToString().Trim();
                            xRes.xDescription = oReader["xDescription"].ToString().Trim();
                            xRes.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString());
                            xRes.xEMailID = oReader["xEMailID"].ToString().Trim();
                            xRes.xMobNo = oReader["xMobNo"].ToString().Trim();
                            xRes.xPrjID = oReader["xPrjID"].ToString().Trim();
                            xRes.xRndKey = oReader["xRndKey"].ToString().Trim();
                            xRes.xRefCode1 = oReader["xRefCode1"].ToString().Trim();
                            xRes.xRefCode2 = oReader["xRefCode2"].ToString().Trim();
                            xLstRes.Add(xRes);
                        }
                    }
                    lbl.Text = i.ToString();
                    Application.DoEvents();
                }
                mLst = xLstRes;
                // mLst now holds one record per ID. UpLoad deletes every row and re-inserts these
                // records, which removes the duplicates. The re-inserted rows get a fresh
                // xTimeStamp and the current user as xUserId.
                UpLoad(DBConn);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DBConn.Close();
            }
        }
    }
}
