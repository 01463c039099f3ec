/*
 * Keeps an in-memory list of subset rows, mirrors it to the dbo.PTM_PrjSS table, and builds
 * WinForms trees, combos, a worksheet and CSV files from it. Each row's xID encodes its level:
 * three characters for a type, six for a subset (type ID plus three digits, e.g. 101101), and more
 * than six for a member (subset ID followed by the member's own ID). Callers load the cache with
 * DownLoad first. Lookups, adds, deletes and reorders then work on mLst, and the UL_ methods,
 * UpLoad, Recover and direct DELETE statements carry changes to the table. Most UL_ methods delete
 * one slice of the table by ID prefix and reinsert that slice from the cache. Member display names
 * come from the caches of the member types (Phases, Resources, Processors, WorkFronts, Structures,
 * RTFormDef36s), so those must be loaded as well.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using System.Linq;
using CQBClasses;
using Microsoft.Data.SqlClient;
using DevExpress.Utils;

namespace DaldaDex
{
    public partial class SSs
    {
        public static bool mDataDL = false;
        /// <summary>
        /// The one shared cache holding all three levels. The lists returned by lookups are new
        /// lists made by FindAll or ToList, but the SS objects in them are the cached ones, so
        /// setting xName or xSeqNo on a returned row changes the cache. The move and rename methods
        /// rely on this before they upload.
        /// </summary>
        private static List<SS> mLst = new List<SS>();

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal built by
        /// concatenation. A null input stays null, and a null concatenated into the statement
        /// becomes empty text.
        /// </summary>
        private static string xSqlStr(string xValue)
        {
            return xValue == null ? null : xValue.Replace("'", "''");
        }

        /// <summary>
        /// Inserts the given rows into dbo.PTM_PrjSS in batches of 100 VALUES tuples. The caller
        /// must already have deleted the rows being replaced, or they will be inserted twice.
        /// Returns false if any step throws or a batch fails, but rows inserted by other batches
        /// stay in the table.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<SS> xLst)
        {
            try
            {
                int i;
                int k;
                int c;
                bool xOK = true;
                // Rows with a three-character ID are never inserted by this method, and every call
                // also deletes all type rows from the table. The rows are left out of a copy, so
                // when UpLoad passes mLst the type rows stay in the cache.
                xLst = xLst.FindAll(p => p.xID.Length != 3);
                string strSQL = "DELETE FROM dbo.PTM_PrjSS WHERE LEN(xID) = 3";
                CQSQL.ExeNonQuery(DBConn, strSQL); 

                // Temp subsets live only in memory or in the serialized files. They are removed
                // from the table and from the copy before inserting, so a Temp row never reaches
                // the database from here.
                strSQL = "DELETE FROM dbo.PTM_PrjSS WHERE LOWER(xName) = 'temp'";
                CQSQL.ExeNonQuery(DBConn, strSQL);
                xLst.RemoveAll(P => P.xName.ToLower() == "temp");

                // One timestamp for the whole call, so every row written by one upload carries the
                // same xTimeStamp value.
                string xTimeStamp = System.DateTime.Now.ToString("yyyyMMddHHmmss");

                // c counts batches and i is the absolute row index, so pass c covers rows c*100 to
                // c*100+99. With 250 rows, pass 0 writes rows 0-99 (i ends at 99), pass 1 writes
                // 100-199 (i ends at 199), and pass 2 writes 200-249 with i ending at 299, which
                // ends the loop. With an empty list the first pass finds no row, i ends at 99 and
                // the loop stops.
                c = 0;
                i = 0;
                do
                {
                    // xFlag stays false when a pass finds no rows. This happens on the last pass
                    // whenever the count is a multiple of 100, including zero, and then no empty
                    // INSERT is sent.
                    bool xFlag =false;
                    StringBuilder sb = new StringBuilder();
                    for (k = 0; k < 100; k++)
                    {
                        i = c * 100 + k;
                        if (i < xLst.Count)
                        {
                            // Every tuple starts with a comma; the comma before the first one is
                            // cut off by Substring(1) when the statement is built. xSeqNo is
                            // written as a quoted string, and the user ID comes from the global
                            // connection settings rather than from the row.
                            sb.Append(",('" + xSqlStr(xLst[i].xID) + "','" + 
                                        xSqlStr(xLst[i].xName) + "','" + 
                                        xLst[i].xSeqNo.ToString() + "','" + 
                                        xSqlStr(GVar.ConnString.UserID) + "','" +
                                        xTimeStamp + "')");
                            xFlag = true;
                        }
                    }
                    c++;
                    if (xFlag)
                    {
                        // Up to 100 tuples go into one INSERT ... VALUES statement, so a large
                        // list costs one round trip per hundred rows.
                        strSQL = "INSERT INTO dbo.PTM_PrjSS (xID,xName,xSeqNo,xUserId,xTimeStamp) VALUES" + sb.ToString().Substring(1);
                        // A failed batch only clears xOK. The later batches are still sent, so the
                        // result tells that something failed but not which rows.
                        if (!CQSQL.ExeNonQuery(DBConn, strSQL)) xOK = false;
                    }
                }
                while (i < xLst.Count);

                return xOK;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces one row by its exact xID: deletes it, then inserts it again through
        /// ActualDBUpLoad. The add and rename methods use it for a single subset row; member rows
        /// of that subset are not touched. If the DELETE reports failure, nothing is inserted.
        /// </summary>
        public static bool UL_Single(SqlConnection DBConn, SS xNew)
        {
            try
            {
                string strSQL = "DELETE FROM dbo.PTM_PrjSS WHERE xID = '" + xSqlStr(xNew.xID) + "'";
                if (!CQSQL.ExeNonQuery(DBConn, strSQL))
                {
                    return false;
                }
                return ActualDBUpLoad(DBConn, new List<SS>() { xNew });
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Full replace: empties the table and then writes the whole cache. ActualDBUpLoad filters
        /// mLst into a new list before it removes Temp rows, so Temp rows stay in the cache even
        /// though they are not written. ReOrderSeqNo and AddRange call this after they rewrite the
        /// cache.
        /// </summary>
        public static bool UpLoad(SqlConnection DBConn)
        {
            try
            {
                string strSQL = "DELETE FROM dbo.PTM_PrjSS";
                if (!CQSQL.ExeNonQuery(DBConn, strSQL))
                {
                    return false;
                }
                return ActualDBUpLoad(DBConn, mLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces every subset row and member row of one type. It deletes each table row whose
        /// xID is longer than three characters and starts with xID3, then inserts the cache rows
        /// that pass the same test. Example: xID3 = 102 removes 102101, 102101 followed by any
        /// member ID, 102102 and so on, then writes back whatever mLst holds under 102.
        /// </summary>
        public static bool UL_ByID3(SqlConnection DBConn, string xID3)
        {
            try
            {
                string strSQL = "DELETE FROM dbo.PTM_PrjSS WHERE LEN(xID) > 3 AND LEFT(xID,3) = '" + xSqlStr(xID3) + "'";
                if (!CQSQL.ExeNonQuery(DBConn, strSQL))
                {
                    return false;
                }
                // The cache filter matches the SQL condition: more than three characters and the
                // same three-character prefix. Without this match, deleted rows would not be
                // replaced, or rows would be inserted twice.
                var xLst = mLst.FindAll(p => p.xID.Length > 3 && p.xID.Substring(0, 3) == xID3);
                return ActualDBUpLoad(DBConn, xLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces only the member rows of one subset. The six-character subset row stays in the
        /// table, so a new subset also needs UL_Single. The add, reorder and member-replace methods
        /// end with this call.
        /// </summary>
        public static bool UL_ByID6(SqlConnection DBConn, string xID6)
        {
            try
            {

                string strSQL = "DELETE FROM dbo.PTM_PrjSS WHERE LEN(xID) > 6 AND LEFT(xID,6) = '" + xSqlStr(xID6) + "'";
                if (!CQSQL.ExeNonQuery(DBConn, strSQL))
                {
                    return false;
                }
                var xLst = mLst.FindAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xID6);
                return ActualDBUpLoad(DBConn, xLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces the subset rows of every type at once (all xIDs of exactly six characters) with
        /// the cache's six-character rows. Member rows are left alone. xUpOrDownSS uses it to store
        /// swapped sequence numbers.
        /// </summary>
        public static bool UL_ID6(SqlConnection DBConn)
        {
            try
            {
                string strSQL = "DELETE FROM dbo.PTM_PrjSS WHERE LEN(xID) = 6 ";
                if (!CQSQL.ExeNonQuery(DBConn, strSQL))
                {
                    return false;
                }
                var xLst = mLst.FindAll(p => p.xID.Length == 6 );
                return ActualDBUpLoad(DBConn, xLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces the member rows (longer than six characters) of every subset of the named type,
        /// but not the subset rows. It returns false before touching the table if the type name is
        /// not found in the cache.
        /// </summary>
        public static bool UL_Type(SqlConnection DBConn, string xType)
        {
            try
            {
                string xID3 = "-";
                if (!GetID3(xType, out xID3))
                {
                    return false;
                }

                string strSQL = "DELETE FROM dbo.PTM_PrjSS WHERE LEN(xID) > 6 AND LEFT(xID,3) = '" + xSqlStr(xID3) + "'";
                if (!CQSQL.ExeNonQuery(DBConn, strSQL))
                {
                    return false;
                }
                var xLst = mLst.FindAll(p => p.xID.Length > 6 && p.xID.Substring(0, 3) == xID3);
                return ActualDBUpLoad(DBConn, xLst);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds SS objects from the reader's xName, xID and xSeqNo columns, trimming both
        /// strings. If xSeqNo is null or not numeric, Convert.ToInt32 throws and the whole read
        /// returns an empty list rather than the rows read so far.
        /// </summary>
        public static List<SS> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<SS> xLst = new List<SS>();
                while (oReader.Read())
                {
                    SS xR = new SS();
                    xR.xName = oReader["xName"].ToString().Trim();
                    xR.xID = oReader["xID"].ToString().Trim();
                    xR.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString());
                    xLst.Add(xR);
                }
                // Member rows of a Temp subset carry the name Temp as their xName (see
                // xAddTempSubSet). This single case-insensitive filter therefore drops both the
                // Temp subset row and its members from what reaches the cache.
                xLst.RemoveAll(P => P.xName.ToLower() == "temp");
                return xLst;
            }
            catch
            {
                return new List<SS>();
            }
        }
        /// <summary>
        /// Reloads the cache from the whole table, then adds any missing built-in type rows. The
        /// cache is cleared first. If the query throws, the catch swallows the error, the cache
        /// stays empty and CheckID3 is skipped. If only the row parsing fails, the cache holds an
        /// empty list and CheckID3 still adds the type rows.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                string strSQL = "SELECT * FROM dbo.PTM_PrjSS";
                SqlCommand oCmd = new SqlCommand(strSQL, DBConn);
                oCmd.CommandType = CommandType.Text;
                using (SqlDataReader reader = oCmd.ExecuteReader())
                {
                    mLst = ActualDBDownLoad(reader);
                }
                CheckID3(DBConn);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Copies back the rows of the xDel_PTM_PrjSS table whose DelTimeStamp equals the given
        /// text, keeping their IDs, names, sequence numbers, user IDs and timestamps. Only the
        /// table changes; call DownLoad afterwards for the cache and trees to show the recovered
        /// rows.
        /// </summary>
        public static bool Recover(SqlConnection DBConn, string xDelTimeStamp)
        {
            try
            {
                string strSQL = "INSERT INTO dbo.PTM_PrjSS (xID,xName,xSeqNo,xUserId,xTimeStamp)" +
                                "SELECT xID,xName,xSeqNo,xUserId,xTimeStamp " +
                                "FROM dbo.xDel_PTM_PrjSS " +
                                "WHERE DelTimeStamp = '" + xSqlStr(xDelTimeStamp) + "'";
                return CQSQL.ExeNonQuery(DBConn, strSQL);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Resolves the type name to its ID3 and then the subset name to its ID6; the subset name
        /// must match exactly, including case. It returns the member rows of that subset in cache
        /// order, not in sequence order. Any failed lookup gives an empty list.
        /// </summary>
        public static List<SS> xGetLstSSMembers_Name(string xSSName, string xType)
        {
            try
            {
                string xID3 = "-";
                if (!GetID3(xType, out xID3))
                {
                    return new List<SS>();
                }

                string xID6 = "-";
                if (!GetID6(xID3, xSSName, out xID6))
                {
                    return new List<SS>();
                }

                return mLst.FindAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xID6);
            }
            catch
            {
                return new List<SS>();
            }
        }
        /// <summary>
        /// Same members as bare member IDs: the six-character subset prefix is cut off, so an xID
        /// of 101101 followed by M yields M.
        /// </summary>
        public static List<string> xGetLstSSMemberID_Name1(string xName, string xType)
        {
            try
            {
                return xGetLstSSMembers_Name(xName, xType).Select(p => p.xID.Substring(6)).ToList();
            }
            catch
            {
                return new List<string>();
            }
        }
        /// <summary>
        /// Member IDs of one subset ordered by xSeqNo, with the prefix removed and repeated IDs
        /// dropped (Distinct keeps the first one). xSSID must be a full six-character subset ID,
        /// because each row is matched on its first six characters.
        /// </summary>
        public static List<string> xGetLstSSMemberID_BySSID(string xSSID)
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xSSID).OrderBy(P => P.xSeqNo).Select(p => p.xID.Substring(6)).Distinct().ToList();
            }
            catch
            {
                return new List<string>();
            }
        }
        /// <summary>
        /// Same as xGetLstSSMemberID_BySSID but keeps repeated member IDs, so the count equals the
        /// number of member rows.
        /// </summary>
        public static List<string> xGetLstSSMemberID_BySSID1(string xSSID)
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xSSID).OrderBy(P => P.xSeqNo).Select(p => p.xID.Substring(6)).ToList();
            }
            catch
            {
                return new List<string>();
            }
        }
        /// <summary>
        /// Returns the members of xSSID that belong to the requested type. A subset of the SubSet
        /// type (ID3 121) has other subsets' IDs as its members. Each member subset whose first
        /// three characters equal the type's ID3 is expanded into its own members, and the results
        /// are appended in order without removing repeats. Example: type Phase (101) and xSSID
        /// 121101 with members 101102 and 102104 give the members of 101102 only. Any other xSSID
        /// is returned directly if its prefix matches the type; otherwise the list is empty.
        /// </summary>
        public static List<string> xGetLstSSMemberID_BySSID(string xSSID, string xType)
        {
            List<string> xIDList = new List<string>();
            try
            {
                string xTypeID3 = "";
                if (!GetID3(xType, out xTypeID3))
                {
                    return new List<string>();
                }
                if (xSSID.Substring(0, 3) == "121")
                {
                    // This calls the single-argument overload, so the expansion goes one level
                    // deep: a SubSet member that is itself a SubSet subset yields its raw member
                    // IDs rather than expanded ones.
                    List<string> xParentIDs = SSs.xGetLstSSMemberID_BySSID(xSSID);
                    for (int x = 0; x < xParentIDs.Count; x++)
                    {
                        if (xParentIDs[x].Substring(0, 3) == xTypeID3)
                        {
                            xIDList.AddRange(xGetLstSSMemberID_BySSID(xParentIDs[x]));
                        }
                    }
                }
                else if (xSSID.Substring(0, 3) == xTypeID3)
                {
                    xIDList = xGetLstSSMemberID_BySSID(xSSID);
                }
                return xIDList;
            }
            catch
            {
                return xIDList;
            }
        }
        /// <summary>
        /// A shallow copy of the cache in stored order.
        /// </summary>
        public static List<SS> xGetListAll()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<SS>();
            }
        }
        /// <summary>
        /// A copy sorted by xSeqNo alone, so types, subsets and members of all types are
        /// interleaved. OrderBy is stable, so rows with equal numbers keep their cache order.
        /// </summary>
        public static List<SS> xGetList()
        {
            try
            {
                return mLst.OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<SS>();
            }
        }
        /// <summary>
        /// Names of the type's subset rows in cache order, including Temp when a Temp subset is
        /// loaded.
        /// </summary>
        public static List<string> xGetLstSSNames(string xType)
        {
            try
            {
                string xID3 = "-";
                if (!GetID3(xType, out xID3))
                {
                    return new List<string>();
                }
                return mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).Select(p => p.xName).ToList();
            }
            catch
            {
                return new List<string>();
            }
        }
        /// <summary>
        /// The subset rows of the type in cache order; GetLst6 returns the same rows sorted by
        /// xSeqNo.
        /// </summary>
        public static List<SS> xGetLstSS(string xType)
        {
            try
            {
                string xID3 = "-";
                if (!GetID3(xType, out xID3))
                {
                    return new List<SS>();
                }
                return mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3);
            }
            catch
            {
                return new List<SS>();
            }
        }
        /// <summary>
        /// The default is the first subset row of the type found in cache order, not the one with
        /// the lowest sequence number. The out value stays "-" when the type or all of its subsets
        /// are missing.
        /// </summary>
        public static bool xGetDefaultSSName(string xType, out string xSSDeafultName)
        {
            xSSDeafultName = "-";
            try
            {
                string xID3 = "-";
                if (!GetID3(xType, out xID3))
                {
                    return false;
                }

                SS xT = mLst.Find(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3);
                if (xT == null)
                {
                    return false;
                }
                xSSDeafultName = xT.xName;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Next sequence number for a new subset of a type: one more than the highest xSeqNo among
        /// the type's subset rows, or 101 when there are none. Example: subsets numbered 101, 104
        /// and 102 give 105; gaps are not reused. Any error also yields 101.
        /// </summary>
        private static int xGetNewSeqNo6(string xID3)
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return 101;
                }
                List<SS> xLstID6 = SSs.GetLst6(xID3);
                if (xLstID6.Count == 0)
                {
                    return 101;
                }
                return xLstID6.OrderByDescending(p => p.xSeqNo).ToList().First().xSeqNo + 1;
            }
            catch
            {
                return 101;
            }
        }
        /// <summary>
        /// Same rule for the members of one subset. It rereads mLst on each call, so calling it
        /// once for each member as that member is added gives consecutive numbers: with the highest
        /// member at 106, three added members get 107, 108 and 109.
        /// </summary>
        private static int xGetNewSeqNo6P(string xID6)
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return 101;
                }
                List<SS> xLstPID6 = SSs.GetLst6P(xID6);
                if (xLstPID6.Count == 0)
                {
                    return 101;
                }
                return xLstPID6.OrderByDescending(p => p.xSeqNo).ToList().First().xSeqNo + 1;
            }
            catch
            {
                return 101;
            }
        }

        /// <summary>
        /// Looks up a row by exact xID with no length test, so a type ID, a subset ID or a full
        /// member ID all work. It returns an empty string when the row is absent, while
        /// GetNameFromID(string) returns "-".
        /// </summary>
        public static string xGetNameFromID(string xID6)
        {
            try
            {
                SS xT = mLst.Find(p => p.xID == xID6);
                if (xT == null)
                {
                    return "";
                }
                return xT.xName;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Out-parameter form; the bool separates a missing row from a row whose name is empty.
        /// </summary>
        public static bool xGetNameFromID(string xID6, out string xName)
        {
            xName = "";
            try
            {
                SS xT = mLst.Find(p => p.xID == xID6);
                if (xT == null)
                {
                    return false;
                }
                xName = xT.xName;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Only six-character IDs match. When nothing matches, Find returns null and that
        /// overwrites the new SS assigned first, so the out value is null whenever the result is
        /// false.
        /// </summary>
        public static bool xGetByID(string xID6, out SS xT)
        {
            xT = new SS();
            try
            {
                xT = mLst.Find(p => p.xID.Length == 6 && p.xID == xID6);
                if (xT == null)
                {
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
        /// Member IDs of the type's Temp subset, whose ID is the type ID followed by 000. The ID is
        /// built arithmetically: ID3 101 gives 101 * 1000 = 101000. A non-numeric ID3 makes
        /// Convert.ToInt32 throw, and the catch returns an empty list.
        /// </summary>
        public static List<string> xGetTempMembers( string xType)
        {
            List<string> xLst = new List<string>();
            try
            {
                string xID3 = "-";

                if (!GetID3(xType, out xID3))
                {
                    return new List<string>();
                }
                string xID6 = (Convert.ToInt32(xID3) * 1000).ToString();
                return mLst.FindAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xID6).Select(p => p.xID.Substring(6)).ToList();
            }
            catch
            {
                return new List<string>();
            }
        }


        /// <summary>
        /// Maps a type name to its three-character ID, ignoring case, so phase finds Phase. The out
        /// value is "-" when nothing is found. Almost every name-based method starts here, so a
        /// missing type row makes all of them return empty or false. CheckID3 adds the built-in
        /// type rows during DownLoad.
        /// </summary>
        public static bool GetID3(string xType, out string xID3)
        {
            xID3 = "-";
            try
            {
                SS xT = mLst.Find(p => p.xID.Length == 3 && p.xName.ToLower() == xType.ToLower());
                if (xT == null)
                {
                    return false;
                }
                xID3 = xT.xID;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Reverse lookup from ID to name. It matches the exact xID with no length test, so passing
        /// a six-character ID returns a subset name rather than a type name.
        /// </summary>
        public static bool GetType3(string xID3, out string xType)
        {
            xType = "-";
            try
            {
                SS xT = mLst.Find(p => p.xID == xID3);
                if (xT == null)
                {
                    return false;
                }
                xType = xT.xName;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Finds a subset of the type by name with an exact, case-sensitive comparison. The add and
        /// rename checks trim and ignore case, so a name accepted as a duplicate there may still
        /// not be found here with different spacing or case.
        /// </summary>
        public static bool GetID6(string xID3, string xSSName, out string xID6)
        {
            xID6 = "-";
            try
            {
                SS xT = mLst.Find(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3 && p.xName == xSSName);
                if (xT == null)
                {
                    return false;
                }
                xID6 = xT.xID;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// All type rows, ordered by xSeqNo.
        /// </summary>
        public static List<SS> GetLst3()
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 3).OrderBy(p5 => p5.xSeqNo).ToList();
            }
            catch
            {
                return new List<SS>();
            }
        }

        /// <summary>
        /// Subset rows of one type, ordered by xSeqNo. This order is used by the trees, combos, the
        /// CSV export and the worksheet.
        /// </summary>
        public static List<SS> GetLst6(string xID3)
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).OrderBy(p5 => p5.xSeqNo).ToList();
            }
            catch
            {
                return new List<SS>();
            }
        }

        /// <summary>
        /// Member rows of one subset ordered by xSeqNo. The Temp subset (suffix 000) is handled
        /// like any other.
        /// </summary>
        public static List<SS> GetLst6P(string xID6)
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xID6).OrderBy(p9 => p9.xSeqNo).ToList();
            }
            catch
            {
                return new List<SS>();
            }
        }

        /// <summary>
        /// The same members reduced to bare member IDs, keeping repeats.
        /// </summary>
        public static List<string> GetLst6PId(string xID6)
        {
            try
            { 
                return mLst.FindAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xID6).OrderBy(p9 => p9.xSeqNo).Select(p => p.xID.Substring(6)).ToList();
            }
            catch
            {
                return new List<string>();
            }
        }
        
        /// <summary>
        /// Chains GetID3 and GetID6. The out value is "-" if the type is missing, and GetID6 resets
        /// it to "-" if the subset is missing.
        /// </summary>
        public static bool GetIDFromName(string xType, string xName, out string xID6)
        {
            xID6 = "-";
            try
            {
                string xID3 = "-";
                if (!GetID3(xType, out xID3))
                {
                    return false;
                }

                if (!GetID6(xID3, xName, out xID6))
                {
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
        /// Same lookup as the bool xGetNameFromID, but a miss leaves "-" instead of an empty string
        /// in the out value.
        /// </summary>
        public static bool GetNameFromID(string xID6, out string xName)
        {
            xName = "-";
            try
            {
                SS xT = mLst.Find(p => p.xID == xID6);
                if (xT == null)
                {
                    return false;
                }
                xName = xT.xName;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns "-" when the ID is absent; xPopTVSSofSS uses this text as node labels.
        /// </summary>
        public static string GetNameFromID(string xID6)
        {
            try
            {
                SS xT = mLst.Find(p => p.xID == xID6);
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
        /// Next subset ID for a type: the numerically largest existing six-character ID plus one,
        /// or ID3 followed by 101 when the type has no subsets. Example: subsets 103101, 103107 and
        /// 103102 give 103108. The Temp subset (ID3 + 000) counts as well, so when it is the only
        /// subset the result is ID3 + 001. Any error returns "-999999".
        /// </summary>
        public static string xGetNewID6(string xID3)
        {
            try
            {
                List<SS> xLstID6 = SSs.GetLst6(xID3);
                if (xLstID6.Count == 0)
                {
                    return xID3 + "101";
                }
                else
                {
                    return (Convert.ToDouble(xLstID6.OrderByDescending(p => Convert.ToDouble(p.xID)).ToList().First().xID) + 1).ToString();
                }
            }
            catch
            {
                return "-999999";
            }
        }

        /// <summary>
        /// Deletes a whole subset, its row and all of its members, from both the table and the
        /// cache, after a confirmation dialog. A selected member node (level 1) is mapped to its
        /// parent subset. The DELETE result is not checked, so the cache and tree change even if
        /// the statement failed.
        /// </summary>
        public static bool xDeleteSS(SqlConnection DBConn, TreeView TVSS, string xType)
        {
            try
            {
                if (TVSS.SelectedNode == null)
                {
                    MessageBox.Show("Please Select the SS Name.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                string xPrompt = "Do You Wish To Delete The SubSet";
                string xConfirmation = "DeleteSubSet";
                // Deletion goes ahead only if the string passed back through the form
                // constructor's out argument equals GVar.PTM.Sel.Confirmation.
                frmPTMSel_Confirmation xfrm = new frmPTMSel_Confirmation(xPrompt, out xConfirmation);
                xfrm.ShowDialog();
                xfrm.Dispose();
                if (xConfirmation != GVar.PTM.Sel.Confirmation)
                {
                    return false;
                }

                string xID6 = TVSS.SelectedNode.Name;
                if (TVSS.SelectedNode.Level == 1)
                {
                    xID6 = TVSS.SelectedNode.Parent.Name;
                }
                // LEFT(xID,6) also matches the six-character subset row itself, so one statement
                // removes the subset and all its members. The cache removal below uses >= 6 for
                // the same reason.
                string strSQL = "DELETE FROM dbo.PTM_PrjSS WHERE LEFT(xID,6) = '" + xSqlStr(xID6) + "' ";
                CQSQL.ExeNonQuery(DBConn, strSQL);

                mLst.RemoveAll(p => p.xID.Length >= 6 && p.xID.Substring(0, 6) == xID6);
                xPopTV(TVSS, xType);
                return true;
            }
            catch
            {
                return false;
            }
        }
        
        /// <summary>
        /// Removes only the member rows of the named subset from the table. The subset row and the
        /// cache are left as they are, so a caller that needs the cache to match must change mLst
        /// itself.
        /// </summary>
        public static bool xDeleteByName(SqlConnection DBConn, string xSSName, string xType)
        {
            try
            {
                string xID3 = "-";
                if (!GetID3(xType, out xID3))
                {
                    return false;
                }

                string xID6 = "-";
                if (!GetID6(xID3, xSSName, out xID6))
                {
                    return false;
                }

                string strSQL = "DELETE FROM dbo.PTM_PrjSS WHERE  LEN(xID) > 6 AND LEFT(xID,6) = '" + xSqlStr(xID6) + "' ";
                return CQSQL.ExeNonQuery(DBConn, strSQL);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the selected member. The full xID is rebuilt from the parent node's name (the
        /// subset ID) plus the member node's name (the member ID), which is how xPopTV names its
        /// nodes. A null selection or a subset node (level 0) does nothing.
        /// </summary>
        public static void xDeleteMember(SqlConnection DBConn, TreeView TVSS, string xType)
        {
            try
            {
                if (TVSS.SelectedNode == null || TVSS.SelectedNode.Level == 0)
                {
                    return;
                }
                string xID = TVSS.SelectedNode.Parent.Name + TVSS.SelectedNode.Name;
                string strSQL = "DELETE FROM dbo.PTM_PrjSS WHERE xID = '" + xSqlStr(xID) + "' ";
                CQSQL.ExeNonQuery(DBConn, strSQL);

                mLst.RemoveAll(p => p.xID == xID);
                xPopTV(TVSS, xType);

                // After the rebuild, the parent subset is found again by the first six characters
                // of the deleted ID and is selected and expanded, so the user stays in the same
                // subset.
                TVSS.SelectedNode = TVSS.Nodes[xID.Substring(0, 6)];
                TVSS.SelectedNode.Expand();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears the worksheet, writes a header row (Type, Name, MemberID, SeqNo and Remark in the
        /// first five columns of row one), and reloads the caches of each member type and then this
        /// one. Nothing below the header is written here.
        /// </summary>
        public static void xDelGarbage(Worksheet xWS, SqlConnection dbConn)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                CellRange xRg = xWS.Range.FromLTRB(0, 0, 6, 0);
                xRg[0].Value = "Type";
                xRg[1].Value = "Name";
                xRg[2].Value = "MemberID";
                xRg[3].Value = "SeqNo";
                xRg[4].Value = "Remark";

                // SSs.DownLoad runs after the member-type caches are loaded, and it also runs
                // CheckID3.
                Phases.DownLoad(dbConn);
                WorkFronts.DownLoadAllAln(dbConn);
                Resources.DownLoad(dbConn);
                Resources.DownLoad(dbConn);
                Processors.DownLoad(dbConn);
                BreakCHs.DownLoad(dbConn);
                RTFormDef36s.DownLoad(dbConn);
                SSs.DownLoad(dbConn);
            }
            catch
            {
            }

        }

        /// <summary>
        /// Removes, from every subset of the type, each member whose member part starts with xID.
        /// The cache is changed first, then the table. This is a prefix match, so a short xID
        /// removes every member whose ID begins with it.
        /// </summary>
        public static bool xDel_ByMemberID(SqlConnection DBConn, string xType, string xID)
        {
            string xID3;

            try
            {
                xID3 = "-";
                if (!GetID3(xType, out xID3))
                {
                    return false;
                }

                mLst.RemoveAll(p => p.xID.Length > 6 && p.xID.Substring(0, 3) == xID3 && p.xID.Substring(6).StartsWith(xID));
                // SQL SUBSTRING positions start at 1, so position 7 is the character at C# index
                // 6, where the member part begins. Example: type ID3 103 and xID 101 remove
                // 103104101005 (member 101005 of subset 103104) but keep 103104102001.
                string strSQL1 = "DELETE FROM dbo.PTM_PrjSS WHERE LEN(xID) > 6 AND LEFT(xID,3) = '" + xSqlStr(xID3) + "'  " +
                                 "AND SUBSTRING(xID,7," + xID.Length.ToString() + ") = '" + xSqlStr(xID) + "' ";
                return CQSQL.ExeNonQuery(DBConn, strSQL1);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Exports one type's subsets to a CSV file, one line per member: the subset name, then the
        /// member's display name. WFItem lines carry work front and resource names as two fields,
        /// and SubSet lines carry a type name and a subset name, which is the layout
        /// xReadFileByType reads back. Members whose names cannot be resolved are skipped, and
        /// subsets without members write no line. Types with no branch here, for example RTForms,
        /// write the subset name with an empty second field.
        /// </summary>
        public static bool WritetoFileByType(string xType, bool xOpen)
        {
            try
            {
                string xSSID3 = "-";
                if (!GetID3(xType, out xSSID3))
                {
                    return false;
                }
                if (xSSID3 == "-")
                {
                    return false;
                }
                string fileName = "";
                // The name embeds the type and the current time to the second. StreamWriter
                // overwrites an existing file, so two exports of the same type within one second
                // leave only the second one.
                fileName = GVar.Path.DataFile + "281_" + xType + "-SS-" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

                StringBuilder sb = new StringBuilder();
                List<SS> xLstSS = GetLst6(xSSID3);
                for (int x = 0; x < xLstSS.Count; x++)
                {
                    List<SS> xLstSSItem = GetLst6P(xLstSS[x].xID);
                    for (int y = 0; y < xLstSSItem.Count; y++)
                    {
                        string xName = "";
                        if (xType == "Phase")
                        {
                            if (Phases.xGetNameFromID(xLstSSItem[y].xID.Substring(6), out xName))
                            {
                            }
                            else
                            { continue; }
                        }
                        else if (xType == "Item")
                        {
                            if (Resources.xGetNameFromID(xLstSSItem[y].xID.Substring(6), out xName))
                            {
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else if (xType == "Resource")
                        {
                            if (Resources.xGetNameFromID(xLstSSItem[y].xID.Substring(6), out xName))
                            {
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else if (xType == "Processor")
                        {
                            if (Processors.xGetNameFromID(xLstSSItem[y].xID.Substring(6), out xName))
                            {
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else if (xType == "WF")
                        {
                            if (WorkFronts.xGetNameFromID(xLstSSItem[y].xID.Substring(6), out xName))
                            {
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else if (xType == "WFItem")
                        {
                            // WFItem member IDs are stored as work front ID, hyphen, resource ID;
                            // an ID that does not split into exactly two parts is skipped.
                            List<string> xIDs = xLstSSItem[y].xID.Substring(6).Split('-').ToList();
                            if (xIDs.Count != 2)
                            {
                                continue;
                            }
                            string xN1 = "";
                            string xN2 = "";
                            if (!WorkFronts.xGetNameFromID(xIDs[0], out xN1) || !Resources.xGetNameFromID(xIDs[1], out xN2))
                            {
                                continue;
                            }
                            xName = xN1 + "," + xN2;
                        }
                        else if (xType == "Structure")
                        {
                            if (Structures.GetNameByID(xLstSSItem[y].xID.Substring(6), out xName))
                            {
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else if (xType == "SubSet")
                        {
                            // A SubSet member is another subset's ID. The type name taken from its
                            // first three characters is written before its name, so the import can
                            // resolve type and name back to the ID.
                            string xID6 = xLstSSItem[y].xID.Substring(6);
                            string xNa = "";
                            string xTyp = "";
                            if (!GetNameFromID(xID6, out xNa))
                            {
                                continue;
                            }
                            if (!GetType3(xID6.Substring(0, 3), out xTyp))
                            {
                                continue;
                            }
                            xName = xTyp + "," + xNa;

                        }
                        // Each line begins with the owning subset's name, which xReadFileByType
                        // uses to group the lines back into subsets.
                        sb.AppendLine(xLstSS[x].xName + "," + xName);
                    }
                }

                StreamWriter swFile = new StreamWriter(fileName);
                swFile.Write(sb);
                swFile.Close();
                if (xOpen)
                {
                    // With xOpen the file is handed to the shell, which opens it with the program
                    // associated with .csv files.
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(fileName) { UseShellExecute = true });
                }
                return true;
            }
            catch (System.Exception ex)
            {
                // Unlike most methods here, errors are shown in a message box before false is
                // returned.
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Replaces all subsets of one type with the contents of a CSV in the WritetoFileByType
        /// layout. It drops the type's subset and member rows from the cache, maps each line's
        /// member name to an ID through the member type's cache, and groups the lines by subset
        /// name in order of first appearance. The subsets get fresh IDs ID3+101, ID3+102 and so on,
        /// so a subset's ID comes from its position in the file, not from its previous ID.
        /// </summary>
        public static bool xReadFileByType(SqlConnection DBConn, string xFileName, string xType)
        {
            int i = 0;
            try
            {
                string xName;

                string xID3 = "-";
                if (!GetID3(xType, out xID3))
                {
                    return false;
                }

                // This removal also takes out the type's Temp subset (ID3 + 000), and Temp is not
                // rebuilt because names equal to temp are dropped below.
                mLst.RemoveAll(p => p.xID.Length > 3 && p.xID.Substring(0, 3) == xID3);

                StreamReader reader = new StreamReader(xFileName);

                string strLn = "";
                string xMemberID = "";
                string[] xArr;
                int x;
                List<SS> xLst = new List<SS>();
                do
                {
                    strLn = reader.ReadLine();
                    if (strLn == null)
                    {
                        break;
                    }
                    // Fields are split on commas only. The first field, the subset name, is used
                    // untrimmed, while member names are trimmed before lookup.
                    xArr = strLn.Split(',');
                    if (xArr.Count() > 1)
                    {
                        xName = xArr[0];
                        if (xType == "Item")
                        {
                            if (!Resources.xGetIDFromName(xArr[1].Trim(), out xMemberID))
                            {
                                continue;
                            }
                            // A lookup whose ID does not have the expected length is skipped: nine
                            // characters for Item, Resource, Processor, WF and Structure, six for
                            // Phase.
                            if (xMemberID.Length != 9)
                            {
                                continue;
                            }
                        }
                        else if (xType == "Phase")
                        {
                            if (!Phases.xGetIDFromName(xArr[1].Trim(), out xMemberID))
                            {
                                continue;
                            }
                            if (xMemberID.Length != 6)
                            {
                                continue;
                            }
                        }
                        else if (xType == "Resource")
                        {
                            if (!Resources.xGetIDFromName(xArr[1].Trim(), out xMemberID))
                            {
                                continue;
                            }
                            if (xMemberID.Length != 9)
                            {
                                continue;
                            }
                        }
                        else if (xType == "Processor")
                        {
                            if (!Processors.xGetIDFromName(xArr[1].Trim(), out xMemberID))
                            {
                                continue;
                            }
                            if (xMemberID.Length != 9)
                            {
                                continue;
                            }
                        }
                        else if (xType == "WF")
                        {
                            if (!WorkFronts.xGetIDFromName(xArr[1].Trim(), out xMemberID))
                            {
                                continue;
                            }
                            if (xMemberID.Length != 9)
                            {
                                continue;
                            }
                        }
                        else if (xType == "WFItem")
                        {
                            // A WFItem line needs a third field. The work front and resource names
                            // are resolved separately, both IDs must have nine characters, and
                            // they are joined with a hyphen as in the stored member IDs.
                            if (xArr.Length > 2)
                            {
                                string xTemp1 = "";
                                string xTemp2 = "";
                                if (!WorkFronts.xGetIDFromName(xArr[1].Trim(), out xTemp1) || !Resources.xGetIDFromName(xArr[2].Trim(), out xTemp2))
                                {
                                    continue;
                                }
                                if (xTemp1.Length != 9 || xTemp2.Length != 9)
                                {
                                    continue;
                                }
                                xMemberID = xTemp1 + "-" + xTemp2;
                            }
                        }
                        else if (xType == "Structure")
                        {
                            // Structure names are resolved within gCur.WFID3, so the same file can
                            // map to different structures depending on the current work front.
                            if (!Structures.xGetIDFromName(gCur.WFID3, xArr[1].Trim(), out xMemberID))
                            {
                                continue;
                            }
                            if (xMemberID.Length != 9)
                            {
                                continue;
                            }
                        }
                        else if (xType == "SubSet")
                        {
                            // For SubSet the second and third fields are a type name and a subset
                            // name, and the member ID becomes that subset's six-character ID.
                            if (!GetIDFromName(xArr[1].Trim(), xArr[2].Trim(), out xMemberID))
                            {
                                continue;
                            }
                        }
                        else
                        {
                            // Types with no branch here, such as RTForms or BreakCH, import no
                            // lines.
                            continue;
                        }
                        // A member ID is added once per subset name. The sequence number is a
                        // running counter over accepted lines starting at 1, so members keep their
                        // file order within each subset.
                        if (!xLst.Exists(p => p.xID == xMemberID && p.xName == xName))
                        {
                            xLst.Add(new SS(xMemberID, xName, i++ + 1));
                        }
                    }
                }
                while (strLn != null);
                // Subset names in order of first appearance in the file. A name equal to temp
                // after trimming, in any case, is dropped together with its members.
                List<string> xSSNames = xLst.Select(p => p.xName).Distinct().ToList();
                xSSNames.RemoveAll(p => p.ToLower().Trim() == "temp");
                // xID6 starts as the integer ID3*1000+100 and is incremented before each use, so
                // for ID3 102 the subsets become 102101, 102102, and so on.
                int xID6 = Convert.ToInt32(xID3 + "100");
                List<SS> xLstAll = new List<SS>();
                for (x = 0; x < xSSNames.Count; x++)
                {
                    List<SS> xLst6 = xLst.FindAll(p => p.xName == xSSNames[x]);
                    xID6++;
                    // Subset sequence numbers restart at 101 and follow the file order.
                    xLstAll.Add(new SS(xID6.ToString(), xSSNames[x], 101 + x));
                    for (i = 0; i < xLst6.Count; i++)
                    {
                        // An int plus a string concatenates, so 102101 plus member ID M gives the
                        // text 102101M. This changes the xID of the objects in xLst, and copies of
                        // them go to xLstAll.
                        xLst6[i].xID = xID6 + xLst6[i].xID;
                        xLstAll.Add(new SS(xLst6[i]));
                    }
                }

                mLst.AddRange(xLstAll);
                // The cache now holds only the imported subsets for this type, so UL_ByID3 makes
                // the table match; its result is returned.
                return SSs.UL_ByID3(DBConn, xID3);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// True when the bare member ID is among the members of the named subset. The type name
        /// match ignores case; the subset name and member ID must match exactly.
        /// </summary>
        public static bool xMemberExists(string xType, string xSSName, string xMemberID)
        {
            try
            {
                string xID3 = "-";
                if (!GetID3(xType, out xID3))
                {
                    return false;
                }

                string xID6 = "-";
                if (!GetID6(xID3, xSSName, out xID6))
                {
                    return false;
                }

                return GetLst6PId(xID6).Exists(p => p == xMemberID);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Routes a move by tree depth: level 0 moves a subset among its type's subsets, and level
        /// 1 moves a member within its subset. Other levels and a null selection do nothing.
        /// </summary>
        public static void xUpOrDown(SqlConnection DBConn, TreeView TVSS, bool MoveUp, string xType)
        {
            try
            {
                if (TVSS.SelectedNode == null)
                {
                    return;
                }
                if (TVSS.SelectedNode.Level == 0)
                {
                    xUpOrDownSS(DBConn, TVSS, MoveUp, xType);
                }
                else if (TVSS.SelectedNode.Level == 1)
                {
                    xUpOrDownMember(DBConn, TVSS, MoveUp, xType);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moves the selected member one place by swapping its sequence number with its
        /// neighbour's. It then uploads the subset's members and rebuilds the tree with the same
        /// member selected.
        /// </summary>
        public static void xUpOrDownMember(SqlConnection DBConn, TreeView TVSS, bool MoveUp, string xType)
        {
            try
            {
                string xID6 = TVSS.SelectedNode.Parent.Name;
                string xID = xID6 + TVSS.SelectedNode.Name;
                List<SS> xLst = new List<SS>();
                xLst = mLst.FindAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xID6).OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                if (xLst.Count < 2)
                {
                    return;
                }
                // If any two members share a number, all are first renumbered 101, 102, ... in
                // their current order, because swapping two equal numbers would not move anything.
                // Example: 101, 103, 103 become 101, 102, 103.
                if (xLst.Count != xLst.Select(p => p.xSeqNo).Distinct().Count())
                {
                    for (int x = 0; x < xLst.Count; x++)
                    {
                        xLst[x].xSeqNo = 101 + x;
                    }
                }
                // Moving down reverses the list, so the neighbour is again the element before the
                // selected one. Example: seqs 101, 102, 103 with the second member moving down.
                // The reversed list is 103, 102, 101, the selected row is at index 1 and takes
                // 103, and the former third member takes 102.
                if (!MoveUp)
                {
                    xLst.Reverse();
                }
                // Already at the end in the direction of travel (top when moving up, bottom when
                // moving down), so there is nothing to swap.
                if (xLst[0].xID == xID)
                {
                    return;
                }
                for (int i = 1; i < xLst.Count; i++)
                {
                    if (xLst[i].xID == xID)
                    {
                        int x = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                        xLst[i - 1].xSeqNo = x;
                        break;
                    }
                }
                // The swapped objects are the cached ones, so uploading from mLst stores the new
                // order. The tree is rebuilt and reselected only if the upload succeeds, although
                // the cache has already changed either way.
                if (UL_ByID6(DBConn, xID6))
                {
                    xPopTV(TVSS, xType);
                    TVSS.Nodes[xID6].Expand();
                    TVSS.SelectedNode = TVSS.Nodes[xID6].Nodes[xID.Substring(6)];
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same swap technique applied to the subset rows that share the selected subset's first
        /// three characters. The Convert.ToInt32 ordering and the renumbering of duplicates work as
        /// in xUpOrDownMember.
        /// </summary>
        public static void xUpOrDownSS(SqlConnection DBConn, TreeView TVSS, bool MoveUp, string xType)
        {
            try
            {
                string xID6 = TVSS.SelectedNode.Name;
                List<SS> xLst = new List<SS>();
                xLst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID6.Substring(0, 3)).OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                if (xLst.Count < 2)
                {
                    return;
                }
                if (xLst.Count != xLst.Select(p => p.xSeqNo).Distinct().Count())
                {
                    for (int x = 0; x < xLst.Count; x++)
                    {
                        xLst[x].xSeqNo = 101 + x;
                    }
                }
                if (!MoveUp)
                {
                    xLst.Reverse();
                }
                if (xLst[0].xID == xID6)
                {
                    return;
                }
                for (int i = 1; i < xLst.Count; i++)
                {
                    if (xLst[i].xID == xID6)
                    {
                        int x = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                        xLst[i - 1].xSeqNo = x;
                        break;
                    }
                }
                // UL_ID6 rewrites the subset rows of every type, not just this one, so any pending
                // cache change to other types' subset rows is stored too.
                if (UL_ID6(DBConn))
                {
                    xPopTV(TVSS, xType);
                    TVSS.SelectedNode = TVSS.Nodes[xID6];
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Renumbers every level from 101 in cache order: the types 101, 102, ...; each type's
        /// subsets from 101; each subset's members from 101. The old sequence numbers are not
        /// consulted, so the new order is the order in which rows sit in mLst. The whole table is
        /// then replaced through UpLoad.
        /// </summary>
        public static void ReOrderSeqNo(SqlConnection DBConn)
        {
            try
            {
                List<SS> xLstID3 = mLst.FindAll(p => p.xID.Length == 3);
                for (int i = 0; i < xLstID3.Count; i++)
                {
                    xLstID3[i].xSeqNo = 101 + i;
                    List<SS> xLstID6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLstID3[i].xID);
                    for (int j = 0; j < xLstID6.Count; j++)
                    {
                        xLstID6[j].xSeqNo = 101 + j;
                        List<SS> xLstP = mLst.FindAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xLstID6[j].xID);
                        for (int k = 0; k < xLstP.Count; k++)
                        {
                            xLstP[k].xSeqNo = 101 + k;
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
        /// Saves the type's Temp subset to a binary file named SS_Temp_ followed by the type and
        /// .cqd. The subset is found by the exact name Temp, and the &gt;= 6 test takes both its
        /// six-character row and its members.
        /// </summary>
        public static void xSerTemp(string xType)
        {
            try
            {
                string xID3 = "-";
                if (!SSs.GetID3(xType, out xID3))
                {
                    return;
                }
                string xID6 = "-";
                if (!SSs.GetID6(xID3, "Temp", out xID6))
                {
                    return;
                }
                // Both the subset row and its members go into the file, so xDeSerTemp can add them
                // back without building the subset row.
                List<SS> xLst = mLst.FindAll(p => p.xID.Length >= 6 && p.xID.Substring(0, 6) == xID6);
                string fileName = "SS_Temp_" + xType + ".cqd";
                PTMFunctions.xBinSerialize(xLst, fileName);
            }
            catch
            { }
        }
        /// <summary>
        /// Drops every cached row named exactly Temp, which covers Temp subset rows and their
        /// members since both carry that name, then reloads each listed type's saved file. A listed
        /// name with no matching type row makes xDeSerTemp return without loading anything.
        /// </summary>
        public static void xDeSerAllTemp()
        {
            try
            {
                mLst.RemoveAll(p => p.xName == "Temp");
                xDeSerTemp("Phase");
                xDeSerTemp("Item");
                xDeSerTemp("WorkFront");
                xDeSerTemp("Resource");
                xDeSerTemp("Processor");
                xDeSerTemp("BreakCH");
            }
            catch
            { }
        }
        /// <summary>
        /// Merges one type's saved Temp rows into the cache. The removal here covers only rows
        /// longer than six characters, while the file also holds the six-character subset row. Any
        /// Temp subset row already in the cache must be removed first, as xDeSerAllTemp does, or
        /// that row would appear twice.
        /// </summary>
        public static void xDeSerTemp(string xType)
        {
            try
            {
                string xID3 = "-";
                if (!SSs.GetID3(xType, out xID3))
                {
                    return;
                }
                string xID6 = xID3 + "000";
                List<SS> xLst = PTMFunctions.xBinDeSerialize<SS>("SS_Temp_" + xType + ".cqd");
                mLst.RemoveAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xID6);
                mLst.AddRange(xLst);

            }
            catch
            { }
        }

        /// <summary>
        /// Exact, case-sensitive name test, unlike the trimmed, case-insensitive duplicate check
        /// used when adding or renaming.
        /// </summary>
        public static bool xSSExist(string xSSName, string xType)
        {
            try
            {
                string xID3 = "-";
                if (!GetID3(xType, out xID3))
                {
                    return false;
                }

                return mLst.Exists(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3 && p.xName == xSSName);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Puts the given IDs into the subset's member order. It walks the subset's members by
        /// xSeqNo and keeps those present in xLstToSort, so IDs not in the subset are dropped and
        /// repeats in the input collapse to one. Example: members A(101), B(102), C(103) and input
        /// C, A, X give A, C.
        /// </summary>
        public static List<string> SortIDs(List<string> xLstToSort, string SSID)
        {
            try
            {
                return xGetLstSSMemberID_BySSID(SSID).FindAll(p => xLstToSort.Contains(p));
            }
            catch
            {
                return new List<string>();
            }
        }
        /// <summary>
        /// Replaces the entire cache with the given list and then the entire table through UpLoad.
        /// The list's objects become the cache's objects, so later changes to them also change the
        /// cache.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<SS> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                SSs.UpLoad(DBConn);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Adds any missing built-in type row to the cache and writes each one through UL_Single;
        /// the UL_Single results are not checked. The IDs are fixed because other code depends on
        /// them, such as 121 for SubSet in xGetLstSSMemberID_BySSID and the node keys in xPopAllSS.
        /// Returns true unless something throws.
        /// </summary>
        public static bool CheckID3(SqlConnection DBConn)
        {
            try
            {
                List<string> xLstID3 = SSs.mLst.FindAll(p => p.xID.Length == 3).Select(p => p.xID).ToList();
                SS xNew;
                if (!xLstID3.Contains("101"))
                {
                    xNew = new SS("101", "Phase", 101);
                    mLst.Add(xNew);
                    SSs.UL_Single(DBConn, xNew);
                }
                if (!xLstID3.Contains("102"))
                {
                    xNew = new SS("102", "Item", 102);
                    mLst.Add(xNew);
                    SSs.UL_Single(DBConn, xNew);
                }
                if (!xLstID3.Contains("103"))
                {
                    xNew = new SS("103", "Resource", 103);
                    mLst.Add(xNew);
                    SSs.UL_Single(DBConn, xNew);
                }
                if (!xLstID3.Contains("104"))
                {
                    xNew = new SS("104", "Processor", 104);
                    mLst.Add(xNew);
                    SSs.UL_Single(DBConn, xNew);
                }
                if (!xLstID3.Contains("105"))
                {
                    xNew = new SS("105", "WF", 105);
                    mLst.Add(xNew);
                    SSs.UL_Single(DBConn, xNew);
                }
                if (!xLstID3.Contains("107"))
                {
                    xNew = new SS("107", "WFItem", 107);
                    mLst.Add(xNew);
                    SSs.UL_Single(DBConn, xNew);
                }
                if (!xLstID3.Contains("111"))
                {
                    xNew = new SS("111", "Structure", 111);
                    mLst.Add(xNew);
                    SSs.UL_Single(DBConn, xNew);
                }
                if (!xLstID3.Contains("112"))
                {
                    xNew = new SS("112", "BreakCH", 112);
                    mLst.Add(xNew);
                    SSs.UL_Single(DBConn, xNew);
                }
                if (!xLstID3.Contains("113"))
                {
                    xNew = new SS("113", "RTForms", 113);
                    mLst.Add(xNew);
                    SSs.UL_Single(DBConn, xNew);
                }
                if (!xLstID3.Contains("114"))
                {
                    xNew = new SS("114", "SchG", 114);
                    mLst.Add(xNew);
                    SSs.UL_Single(DBConn, xNew);
                }
                if (!xLstID3.Contains("121"))
                {
                    xNew = new SS("121", "SubSet", 114);
                    mLst.Add(xNew);
                    SSs.UL_Single(DBConn, xNew);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Creates a subset from the user's name. It refuses temp and any name that matches an
        /// existing subset of the type after trimming and ignoring case, but it stores the name as
        /// typed. The row is added to the cache and written with UL_Single, and the tree is rebuilt
        /// with the new subset selected.
        /// </summary>
        public static void xAddSSNameClick(SqlConnection DBConn, TreeView TVSS, string xSSName, string xType)
        {
            try
            {
                if (xSSName.Trim().ToLower() == "temp")
                {
                    MessageBox.Show("You Cannot Use SubSet Name as \" Temp \" ");
                    return;
                }

                string xID3 = "-";
                if (!GetID3(xType, out xID3))
                {
                    return;
                }

                List<SS> xLstID6 = GetLst6(xID3);

                if (xLstID6.Exists(p => p.xName.ToLower().Trim() == xSSName.ToLower().Trim()))
                {
                    MessageBox.Show("SS Name already exists", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                SS xT;
                // With no subsets yet, the ID and sequence number are fixed at 101. A Temp subset
                // counts as a subset here, so when Temp is the only one, xGetNewID6 gives ID3 +
                // 001.
                if (xLstID6.Count == 0)
                {
                    xT = new SS(xID3 + "101", xSSName, 101);
                }
                else
                {
                    string xID6 = xGetNewID6(xID3);
                    int xSeqNo = xGetNewSeqNo6(xID3);
                    xT = new SS(xID6, xSSName, xSeqNo);
                }
                mLst.Add(xT);
                SSs.UL_Single(DBConn, xT);
                xPopTV(TVSS, xType);
                TVSS.SelectedNode = TVSS.Nodes[xT.xID];
            }
            catch
            { }
        }

        /// <summary>
        /// Same creation rules as xAddSSNameClick, without the temp check and without refreshing a
        /// tree.
        /// </summary>
        public static void xAddSSName(SqlConnection DBConn, string xSSName, string xType)
        {
            try
            {
                string xID3 = "-";
                if (!GetID3(xType, out xID3))
                {
                    return;
                }

                List<SS> xLstID6 = GetLst6(xID3);

                if (xLstID6.Exists(p => p.xName.ToLower().Trim() == xSSName.ToLower().Trim()))
                {
                    MessageBox.Show("SS Name already exists", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                SS xT;
                if (xLstID6.Count == 0)
                {
                    xT = new SS(xID3 + "101", xSSName, 101);
                }
                else
                {
                    string xID6 = xGetNewID6(xID3);
                    int xSeqNo = xGetNewSeqNo6(xID3);
                    xT = new SS(xID6, xSSName, xSeqNo);
                }
                mLst.Add(xT);
                SSs.UL_Single(DBConn, xT);
            }
            catch
            { }
        }

        /// <summary>
        /// Adds every child of a group selected in the selection tree to the selected subset. The
        /// group key is the first three characters of the selected node's name, and only Phase and
        /// RTForms provide child lists here; other types get the No member to add message. Members
        /// already in the cache are skipped, new ones follow the subset's highest sequence number,
        /// and the subset's members are then uploaded.
        /// </summary>
        public static void xAddGrp3(SqlConnection DBConn, TreeView TVSS, TreeView TVSel, string xType)
        {
            try
            {
                if (TVSel.SelectedNode == null)
                {
                    MessageBox.Show("Select Group To Add");
                    return;
                }
                string xID3 = TVSel.SelectedNode.Name.Substring(0, 3);
                List<string> xLstID = new List<string>();
                if (xType == "Phase")
                {
                    xLstID = Phases.xGetChildIDList(xID3);
                }
                else if (xType == "RTForms")
                {
                    xLstID = RTFormDef36s.xGetChildIDList(xID3);
                }
                if (xLstID.Count == 0)
                {
                    MessageBox.Show("No member to add", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (TVSS.SelectedNode == null)
                {
                    MessageBox.Show("Please select SS Name.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                TreeNode xNode = TVSS.SelectedNode;
                // A selected member node (level 1) still targets its subset, which is that node's
                // parent. The member-adding methods below all resolve the target subset this way.
                if (TVSS.SelectedNode.Level == 1)
                {
                    xNode = TVSS.SelectedNode.Parent;
                }
                string xID6 = xNode.Name;
                string xName = xNode.Text;
                for (int i = 0; i < xLstID.Count; i++)
                {
                    string xMemberID = xLstID[i];
                    if (!mLst.Exists(p => p.xID == xID6 + xMemberID))
                    {
                        SS xT = new SS();
                        xT.xName = xName;
                        xT.xID = xID6 + xMemberID;
                        // xGetNewSeqNo6P rereads the cache, and the previous member was added just
                        // before, so the new members get consecutive numbers.
                        xT.xSeqNo = xGetNewSeqNo6P(xID6);
                        mLst.Add(xT);
                    }
                }
                SSs.UL_ByID6(DBConn, xID6);
                xPopTV(TVSS, xType);
                TVSS.SelectedNode = TVSS.Nodes[xID6];
                TVSS.SelectedNode.Expand();
            }
            catch
            { }
        }

        /// <summary>
        /// The six-character version of xAddGrp3: the selection node must be below the top level,
        /// and Item and Resource both take their children from Resources. The subset ID is the
        /// first six characters of the selected subset node's name.
        /// </summary>
        public static void xAddGrp6(SqlConnection DBConn, TreeView TVSS, TreeView TVSel, string xType)
        {
            try
            {
                if (TVSel.SelectedNode == null || TVSel.SelectedNode.Level == 0)
                {
                    MessageBox.Show("Select Group To Add");
                    return;
                }
                if (TVSS.SelectedNode == null)
                {
                    MessageBox.Show("Select Sub Set Name");
                    return;
                }
                string xIDX6 = TVSS.SelectedNode.Name.Substring(0, 6);
                string xSelID6 = TVSel.SelectedNode.Name.Substring(0, 6);
                List<string> xLstID = new List<string>();
                if (xType == "Item")
                {
                    xLstID = Resources.xGetChildIDList(xSelID6);
                }
                else if (xType == "Resource")
                {
                    xLstID = Resources.xGetChildIDList(xSelID6);
                }
                if (xLstID.Count == 0)
                {
                    MessageBox.Show("No member to add", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (TVSS.SelectedNode == null)
                {
                    MessageBox.Show("Please select SS Name.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                string xName = TVSS.SelectedNode.Text;
                if (TVSS.SelectedNode.Level == 1)
                {
                    xName = TVSS.SelectedNode.Parent.Text;
                }
                for (int i = 0; i < xLstID.Count; i++)
                {
                    string xMemberID = xIDX6 + xLstID[i];
                    if (!mLst.Exists(p => p.xID == xMemberID))
                    {
                        SS xT = new SS();
                        xT.xName = xName;
                        xT.xID = xMemberID;
                        xT.xSeqNo = xGetNewSeqNo6P(xIDX6);
                        mLst.Add(xT);
                    }
                }
                SSs.UL_ByID6(DBConn, xIDX6);
                xPopTV(TVSS, xType);

                // The subset node is found again by its text after the rebuild. If several subsets
                // share that text, the loop leaves the last one selected.
                TreeNode xTN = new TreeNode();
                foreach (TreeNode xN in TVSS.Nodes)
                {
                    if (xN.Text == xName)
                    {
                        xTN = xN;
                    }
                }
                TVSS.SelectedNode = xTN;
                xTN.Expand();
            }
            catch
            { }
        }

        /// <summary>
        /// Adds or re-adds one member to the named subset in the cache only; nothing is written to
        /// the table. An existing row with the same ID is removed first, so re-adding moves the
        /// member to the end with a sequence number computed after the removal.
        /// </summary>
        public static bool xAddMember(string xSSName, string MemID, string xType)
        {
            try
            {
                string xID3 = "-";
                if (!GetID3(xType, out xID3))
                {
                    return false;
                }

                string xID6 = "-";
                if (!GetID6(xID3, xSSName, out xID6))
                {
                    return false;
                }
                string xID = xID6 + MemID;
                mLst.RemoveAll(p => p.xID == xID);

                SSs.mLst.Add(new SS
                {
                    xName = xSSName,
                    xID = xID,
                    xSeqNo = xGetNewSeqNo6P(xID6)
                });
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Creates a new subset from a list of member IDs and returns its ID6, or "-" when the type
        /// is unknown, the user declines, or an error occurs. Repeated member IDs are removed, and
        /// the members are numbered 101 up in list order. The subset row is written with UL_Single
        /// and the members with UL_ByID6.
        /// </summary>
        public static string xAddLstMembersToSubSet(SqlConnection DBConn, string xSSName, List<string> xLst69, string xType)
        {
            try
            {
                string xID3 = "-";
                if (!GetID3(xType, out xID3))
                {
                    return "-";
                }
                // The name test trims and ignores case. Answering Yes continues and creates a
                // second subset with the same name under a new ID.
                if (SSs.mLst.Exists(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3 && p.xName.Trim().ToLower() == xSSName.Trim().ToLower()))
                {
                    if (MessageBox.Show("Name Already Exists ", "PelbeLia", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return "-";
                    }
                }
                string xID6 = xGetNewID6(xID3);
                xLst69 = xLst69.Distinct().ToList();
                SS xT = new SS();
                xT.xName = xSSName;
                xT.xID = xID6;
                xT.xSeqNo = SSs.xGetNewSeqNo6(xID3);
                mLst.Add(xT);
                SSs.UL_Single(DBConn, xT);
                for (int i = 0; i < xLst69.Count; i++)
                {
                    xT = new SS();
                    xT.xName = xSSName;
                    xT.xID = xID6 + xLst69[i];
                    xT.xSeqNo = 101 + i;
                    mLst.Add(xT);
                }
                SSs.UL_ByID6(DBConn, xID6);
                return xID6;
            }
            catch
            {
                return "-";
            }
        }
        /// <summary>
        /// Replaces all members of an existing subset, found by name after trimming and ignoring
        /// case, with the given list. Repeats are removed and the members are numbered 101 up in
        /// list order. If several subsets match, the first one in the cache is used. The new member
        /// rows take the caller's spelling of the name, not the stored one.
        /// </summary>
        public static bool xUpDateLstMembersToSubSet(SqlConnection DBConn, string xSSName, List<string> xLstMemberID, string xType)
        {
            try
            {
                string xID3 = "-";
                if (!GetID3(xType, out xID3))
                {
                    return false;
                }

                SS xT = mLst.Find(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3 && p.xName.Trim().ToLower() == xSSName.Trim().ToLower());
                if (xT == null)
                {
                    return false;
                }
                mLst.RemoveAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xT.xID);
                xLstMemberID = xLstMemberID.Distinct().ToList();
                for (int i = 0; i < xLstMemberID.Count; i++)
                {
                    SS xT1 = new SS();
                    xT1.xName = xSSName;
                    xT1.xID = xT.xID + xLstMemberID[i];
                    xT1.xSeqNo = 101 + i;
                    mLst.Add(xT1);
                }
                SSs.UL_ByID6(DBConn, xT.xID);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the type's scratch subset in the cache only: ID ID3 + 000, name Temp, and the
        /// listed members with repeats removed, numbered 101, 102, ... by xGetNewSeqNo6P. Returns
        /// the ID6, or an empty string if the type is unknown. Nothing goes to the table here;
        /// xSerTemp is how Temp rows are kept.
        /// </summary>
        public static string xAddTempSubSet(List<string> xLst, string xxType)
        {
            try
            {
                string xType = xxType;
                if (xType == "Phase" | xType == "Phase")
                {
                    xType = "Phase";
                }
                string xID3 = "-";
                if (!GetID3(xType, out xID3))
                {
                    return "";
                }
                string xID6 = xID3 + "000";
                // Any earlier Temp subset of this type, its row and its members, is removed before
                // the new one is built, so each type has at most one Temp subset.
                mLst.RemoveAll(p => p.xID.Length >= 6 && p.xID.Substring(0, 6) == xID6);
                xLst = xLst.Distinct().ToList();

                SS xT;
                xT = new SS();
                xT.xName = "Temp";
                xT.xID = xID6;
                xT.xSeqNo = xGetNewSeqNo6(xID3);
                mLst.Add(xT);
                foreach (string xmemberID in xLst)
                {
                    xT = new SS();
                    xT.xName = "Temp";
                    xT.xID = xID6 + xmemberID;
                    xT.xSeqNo = xGetNewSeqNo6P(xID6);
                    mLst.Add(xT);
                }
                return xID6;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Renames the selected subset. The new name must not be temp or match any subset name of
        /// the same type after trimming and ignoring case, so keeping the current name is also
        /// refused. Only the six-character row is rewritten through UL_Single; member rows keep
        /// their stored xName.
        /// </summary>
        public static void xUpDateSSNameClick(SqlConnection DBConn, TreeView TVSS, string xSSName, string xType)
        {
            try
            {
                if (xSSName.Trim().ToLower() == "temp")
                {
                    MessageBox.Show("You Cannot Use SubSet Name as \" Temp \" ");
                    return;
                }
                if (TVSS.SelectedNode == null)
                {
                    return;
                }
                string xID6 = "";
                if (TVSS.SelectedNode.Level == 0)
                {
                    xID6 = TVSS.SelectedNode.Name;
                }
                if (TVSS.SelectedNode.Level == 1)
                {
                    xID6 = TVSS.SelectedNode.Parent.Name;
                }
                // The type comes from the first three characters of the subset ID, not from xType,
                // and xType is used only to rebuild the tree.
                List<SS> xLstID6 = GetLst6(xID6.Substring(0, 3));
                if (xLstID6.Exists(p => p.xName.ToLower().Trim() == xSSName.ToLower().Trim()))
                {
                    MessageBox.Show("SS Name already exists", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                SS xT = mLst.Find(p => p.xID == xID6);
                xT.xName = xSSName;
                SSs.UL_Single(DBConn, xT);
                xPopTV(TVSS, xType);
                TVSS.SelectedNode = TVSS.Nodes[xT.xID];
            }
            catch
            {
            }
        }

        /// <summary>
        /// Turns a level-1 node of the selection tree into a subset of the same name, creating the
        /// subset if no subset of the type has that name (ignoring case). Each child node is then
        /// added as a member. The subset's members are uploaded, but the subset tree is not rebuilt
        /// here.
        /// </summary>
        public static void xAddItemGrp(SqlConnection DBConn, TreeView TVSel, TreeView TVSS, string xType)
        {
            try
            {
                if (TVSel.SelectedNode == null || TVSel.SelectedNode.Level != 1)
                {
                    return;
                }
                string xName = TVSel.SelectedNode.Text;
                string xID3 = "-";
                if (!GetID3(xType, out xID3))
                {
                    return;
                }
                SS xT = mLst.Find(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3 && p.xName.ToLower() == xName.ToLower());
                if (xT == null)
                {
                    xT = new SS();
                    xT.xID = xGetNewID6(xID3);
                    xT.xName = xName;
                    xT.xSeqNo = xGetNewSeqNo6(xID3);
                    mLst.Add(xT);
                    SSs.UL_Single(DBConn, xT);
                }

                TreeNode xTN = TVSel.SelectedNode;
                for (int i = 0; i < xTN.Nodes.Count; i++)
                {
                    TreeNode xNode = xTN.Nodes[i];
                    string xID = xT.xID + xNode.Name;
                    if (!mLst.Exists(p => p.xID == xID))
                    {
                        // New members take the child node's text as xName, not the subset name,
                        // and their sequence number is 101 plus the child's index, not one above
                        // the subset's current highest.
                        mLst.Add(new SS(xT.xID + xNode.Name, xNode.Text, 101 + i));
                    }
                }

                SSs.UL_ByID6(DBConn, xT.xID);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Collects member IDs from checked nodes of the selection tree and adds those not already
        /// in the cache to the selected subset. The depth of the member nodes depends on the type:
        /// level 2 for Resource, Processor, WF and Structure, levels 2 and 3 for Item, and level 1
        /// for the others. A node counts when it or any of its ancestors is checked, and the
        /// selected node at the member level is added too.
        /// </summary>
        public static void xAddMemberClick(SqlConnection DBConn, TreeView TVSel, TreeView TVSS, string xType)
        {
            try
            {
                if (TVSS.SelectedNode == null)
                {
                    MessageBox.Show("Please select SS Name.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                TreeNode xNode = TVSS.SelectedNode;
                if (TVSS.SelectedNode.Level == 1)
                {
                    xNode = TVSS.SelectedNode.Parent;
                }
                string xSSName = xNode.Text;
                string xID6 = xNode.Name;
                List<string> xLstMemberID = new List<string>();
                if (xType == "Resource" || xType == "Processor" || xType == "WF" || xType == "Structure")
                {
                    foreach (TreeNode xTN0 in TVSel.Nodes)
                    {
                        foreach (TreeNode xTN1 in xTN0.Nodes)
                        {
                            foreach (TreeNode xTN2 in xTN1.Nodes)
                            {
                                // A check on any ancestor selects all leaves below it, so checking
                                // a top node adds its whole branch.
                                if (xTN2.Checked || xTN1.Checked || xTN0.Checked)
                                {
                                    xLstMemberID.Add(xID6 + xTN2.Name);
                                }
                            }
                        }
                    }
                    if (TVSel.SelectedNode != null && TVSel.SelectedNode.Level == 2)
                    {
                        if (!xLstMemberID.Contains(TVSel.SelectedNode.Name))
                        {
                            xLstMemberID.Add(xID6 + TVSel.SelectedNode.Name);
                        }
                    }
                }
                else if (xType == "Item")
                {
                    foreach (TreeNode xTN0 in TVSel.Nodes)
                    {
                        foreach (TreeNode xTN1 in xTN0.Nodes)
                        {
                            foreach (TreeNode xTN2 in xTN1.Nodes)
                            {
                                if (xTN2.Checked || xTN1.Checked || xTN0.Checked)
                                {
                                    xLstMemberID.Add(xID6 + xTN2.Name);
                                }
                                foreach (TreeNode xTN3 in xTN2.Nodes)
                                {
                                    if (xTN3.Checked || xTN2.Checked || xTN1.Checked || xTN0.Checked)
                                    {
                                        xLstMemberID.Add(xID6 + xTN3.Name);
                                    }
                                }
                            }
                        }
                    }
                    if (TVSel.SelectedNode != null && TVSel.SelectedNode.Level == 2)
                    {
                        if (!xLstMemberID.Contains(TVSel.SelectedNode.Name))
                        {
                            xLstMemberID.Add(xID6 + TVSel.SelectedNode.Name);
                        }
                    }
                }
                else if (xType == "WFItem")
                {
                    // In a WFItem tree the work fronts are at level 2 and the resources at levels
                    // 3 and 4, and each pair becomes WFID-ResourceID. A level-4 resource counts
                    // only if it is checked itself; checks on higher nodes do not reach it.
                    foreach (TreeNode xTN0 in TVSel.Nodes)
                    {
                        foreach (TreeNode xTN1 in xTN0.Nodes)
                        {
                            foreach (TreeNode xTN2 in xTN1.Nodes)
                            {
                                foreach (TreeNode xTN3 in xTN2.Nodes)
                                {
                                    if (xTN3.Checked || xTN2.Checked || xTN1.Checked || xTN0.Checked)
                                    {
                                        xLstMemberID.Add(xID6 + xTN2.Name + "-" + xTN3.Name);
                                    }
                                    foreach (TreeNode xTN4 in xTN3.Nodes)
                                    {
                                        if (xTN4.Checked)
                                        {
                                            xLstMemberID.Add(xID6 + xTN2.Name + "-" + xTN4.Name);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (TVSel.SelectedNode != null && TVSel.SelectedNode.Level == 2)
                    {
                        if (!xLstMemberID.Contains(TVSel.SelectedNode.Name))
                        {
                            xLstMemberID.Add(xID6 + TVSel.SelectedNode.Parent.Name + "-" + TVSel.SelectedNode.Name);
                        }
                    }
                }
                else
                {
                    foreach (TreeNode xTN0 in TVSel.Nodes)
                    {
                        foreach (TreeNode xTN1 in xTN0.Nodes)
                        {
                            if (xTN1.Checked || xTN0.Checked)
                            {
                                xLstMemberID.Add(xID6 + xTN1.Name);
                            }
                        }
                    }
                    if (TVSel.SelectedNode != null && TVSel.SelectedNode.Level == 1)
                    {
                        if (!xLstMemberID.Contains(TVSel.SelectedNode.Name))
                        {
                            xLstMemberID.Add(xID6 + TVSel.SelectedNode.Name);
                        }
                    }
                }

                // Repeats from overlapping checks do no harm: once an ID is added to mLst, the
                // Exists test skips it the next time. Each sequence number is computed against the
                // growing cache, so the new members number consecutively.
                for (int i = 0; i < xLstMemberID.Count; i++)
                {
                    if (!mLst.Exists(p => p.xID == xLstMemberID[i]))
                    {
                        SS xT = new SS();
                        xT.xName = xSSName;
                        xT.xID = xLstMemberID[i];
                        xT.xSeqNo = xGetNewSeqNo6P(xID6);
                        mLst.Add(xT);
                    }
                }
                SSs.UL_ByID6(DBConn, xID6);
                xPopTV(TVSS, xType);
                TVSS.SelectedNode = TVSS.Nodes[xID6];
                TVSS.SelectedNode.Expand();
            }
            catch
            {
            }
        }

        public static void xAddMemberClick(SqlConnection DBConn, TreeView TVSel, TreeView TVSS)
        {
            try
            {
                if (TVSS.SelectedNode == null)
                {
                    MessageBox.Show("Please select SS Name.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                TreeNode xNode = TVSS.SelectedNode;
                if (TVSS.SelectedNode.Level == 1)
                {
                    xNode = TVSS.SelectedNode.Parent;
                }
                string xSSName = xNode.Text;
                string xID6 = xNode.Name;

                List<string> xLstMemberID = new List<string>();
                for (int i = 0; i < xLstMemberID.Count; i++)
                {
                    if (!mLst.Exists(p => p.xID == xLstMemberID[i]))
                    {
                        SS xT = new SS();
                        xT.xName = xSSName;
                        xT.xID = xLstMemberID[i];
                        xT.xSeqNo = xGetNewSeqNo6P(xID6);
                        mLst.Add(xT);
                    }
                }
                // The subset's cached members are written to the table and its node is selected
                // and expanded; the tree is not rebuilt here.
                SSs.UL_ByID6(DBConn, xID6);
                TVSS.SelectedNode = TVSS.Nodes[xID6];
                TVSS.SelectedNode.Expand();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Item form of xAddMemberClick: nodes at levels 2 and 3 of the selection tree become
        /// members, then the Item tree is rebuilt with the subset expanded.
        /// </summary>
        public static void xAddItemMemberClick(SqlConnection DBConn, TreeView TVSel, TreeView TVSS)
        {
            try
            {
                if (TVSS.SelectedNode == null)
                {
                    MessageBox.Show("Please select SS Name.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                TreeNode xNode = TVSS.SelectedNode;
                if (TVSS.SelectedNode.Level == 1)
                {
                    xNode = TVSS.SelectedNode.Parent;
                }
                string xSSName = xNode.Text;
                string xID6 = xNode.Name;
                List<string> xLstMemberID = new List<string>();
                foreach (TreeNode xTN0 in TVSel.Nodes)
                {
                    foreach (TreeNode xTN1 in xTN0.Nodes)
                    {
                        foreach (TreeNode xTN2 in xTN1.Nodes)
                        {
                            if (xTN2.Checked || xTN1.Checked || xTN0.Checked)
                            {
                                xLstMemberID.Add(xID6 + xTN2.Name);
                            }
                            foreach (TreeNode xTN3 in xTN2.Nodes)
                            {
                                if (xTN3.Checked || xTN2.Checked || xTN1.Checked || xTN0.Checked)
                                {
                                    xLstMemberID.Add(xID6 + xTN3.Name);
                                }
                            }
                        }
                    }
                }
                if (TVSel.SelectedNode != null && TVSel.SelectedNode.Level == 2)
                {
                    if (!xLstMemberID.Contains(TVSel.SelectedNode.Name))
                    {
                        xLstMemberID.Add(xID6 + TVSel.SelectedNode.Name);
                    }
                }

                for (int i = 0; i < xLstMemberID.Count; i++)
                {
                    if (!mLst.Exists(p => p.xID == xLstMemberID[i]))
                    {
                        SS xT = new SS();
                        xT.xName = xSSName;
                        xT.xID = xLstMemberID[i];
                        xT.xSeqNo = xGetNewSeqNo6P(xID6);
                        mLst.Add(xT);
                    }
                }
                SSs.UL_ByID6(DBConn, xID6);
                xPopTV(TVSS, "Item");
                TVSS.SelectedNode = TVSS.Nodes[xID6];
                TVSS.SelectedNode.Expand();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resource form: level-2 nodes whose own or ancestor check is set become members; then the
        /// Resource tree is rebuilt.
        /// </summary>
        public static void xAddResourceMemberClick(SqlConnection DBConn, TreeView TVSel, TreeView TVSS)
        {
            try
            {
                if (TVSS.SelectedNode == null)
                {
                    MessageBox.Show("Please select SS Name.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                TreeNode xNode = TVSS.SelectedNode;
                if (TVSS.SelectedNode.Level == 1)
                {
                    xNode = TVSS.SelectedNode.Parent;
                }
                string xSSName = xNode.Text;
                string xID6 = xNode.Name;
                List<string> xLstMemberID = new List<string>();
                foreach (TreeNode xTN0 in TVSel.Nodes)
                {
                    foreach (TreeNode xTN1 in xTN0.Nodes)
                    {
                        foreach (TreeNode xTN2 in xTN1.Nodes)
                        {
                            if (xTN2.Checked || xTN1.Checked || xTN0.Checked)
                            {
                                xLstMemberID.Add(xID6 + xTN2.Name);
                            }
                        }
                    }
                }
                if (TVSel.SelectedNode != null && TVSel.SelectedNode.Level == 2)
                {
                    if (!xLstMemberID.Contains(TVSel.SelectedNode.Name))
                    {
                        xLstMemberID.Add(xID6 + TVSel.SelectedNode.Name);
                    }
                }
                for (int i = 0; i < xLstMemberID.Count; i++)
                {
                    if (!mLst.Exists(p => p.xID == xLstMemberID[i]))
                    {
                        SS xT = new SS();
                        xT.xName = xSSName;
                        xT.xID = xLstMemberID[i];
                        xT.xSeqNo = xGetNewSeqNo6P(xID6);
                        mLst.Add(xT);
                    }
                }
                SSs.UL_ByID6(DBConn, xID6);
                xPopTV(TVSS, "Resource");
                TVSS.SelectedNode = TVSS.Nodes[xID6];
                TVSS.SelectedNode.Expand();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Processor form with the same level-2 rule, rebuilding the Processor tree at the end.
        /// </summary>
        public static void xAddProcMemberClick(SqlConnection DBConn, TreeView TVSel, TreeView TVSS)
        {
            try
            {
                if (TVSS.SelectedNode == null)
                {
                    MessageBox.Show("Please select SS Name.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                TreeNode xNode = TVSS.SelectedNode;
                if (TVSS.SelectedNode.Level == 1)
                {
                    xNode = TVSS.SelectedNode.Parent;
                }
                string xSSName = xNode.Text;
                string xID6 = xNode.Name;
                List<string> xLstMemberID = new List<string>();
                foreach (TreeNode xTN0 in TVSel.Nodes)
                {
                    foreach (TreeNode xTN1 in xTN0.Nodes)
                    {
                        foreach (TreeNode xTN2 in xTN1.Nodes)
                        {
                            if (xTN2.Checked || xTN1.Checked || xTN0.Checked)
                            {
                                xLstMemberID.Add(xID6 + xTN2.Name);
                            }
                        }
                    }
                }
                if (TVSel.SelectedNode != null && TVSel.SelectedNode.Level == 2)
                {
                    if (!xLstMemberID.Contains(TVSel.SelectedNode.Name))
                    {
                        xLstMemberID.Add(xID6 + TVSel.SelectedNode.Name);
                    }
                }
                for (int i = 0; i < xLstMemberID.Count; i++)
                {
                    if (!mLst.Exists(p => p.xID == xLstMemberID[i]))
                    {
                        SS xT = new SS();
                        xT.xName = xSSName;
                        xT.xID = xLstMemberID[i];
                        xT.xSeqNo = xGetNewSeqNo6P(xID6);
                        mLst.Add(xT);
                    }
                }
                SSs.UL_ByID6(DBConn, xID6);
                xPopTV(TVSS, "Processor");
                TVSS.SelectedNode = TVSS.Nodes[xID6];
                TVSS.SelectedNode.Expand();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Work front form with the same level-2 rule; the upload result is not checked before the
        /// tree is rebuilt.
        /// </summary>
        public static void xAddWFMemberClick(SqlConnection DBConn, TreeView TVSel, TreeView TVSS)
        {
            try
            {
                if (TVSS.SelectedNode == null)
                {
                    MessageBox.Show("Please select SS Name.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                TreeNode xNode = TVSS.SelectedNode;
                if (TVSS.SelectedNode.Level == 1)
                {
                    xNode = TVSS.SelectedNode.Parent;
                }
                string xSSName = xNode.Text;
                string xID6 = xNode.Name;

                List<string> xLstMemberID = new List<string>();
                foreach (TreeNode xTN0 in TVSel.Nodes)
                {
                    foreach (TreeNode xTN1 in xTN0.Nodes)
                    {
                        foreach (TreeNode xTN2 in xTN1.Nodes)
                        {
                            if (xTN2.Checked || xTN1.Checked || xTN0.Checked)
                            {
                                xLstMemberID.Add(xID6 + xTN2.Name);
                            }
                        }
                    }
                }
                if (TVSel.SelectedNode != null && TVSel.SelectedNode.Level == 2)
                {
                    if (!xLstMemberID.Contains(TVSel.SelectedNode.Name))
                    {
                        xLstMemberID.Add(xID6 + TVSel.SelectedNode.Name);
                    }
                }
                for (int i = 0; i < xLstMemberID.Count; i++)
                {
                    if (!mLst.Exists(p => p.xID == xLstMemberID[i]))
                    {
                        SS xT = new SS();
                        xT.xName = xSSName;
                        xT.xID = xLstMemberID[i];
                        xT.xSeqNo = xGetNewSeqNo6P(xID6);
                        mLst.Add(xT);
                    }
                }
                SSs.UL_ByID6(DBConn, xID6);
                xPopTV(TVSS, "WF");
                TVSS.SelectedNode = TVSS.Nodes[xID6];
                TVSS.SelectedNode.Expand();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Structure form with the same level-2 rule, rebuilding the Structure tree.
        /// </summary>
        public static void xAddSTMemberClick(SqlConnection DBConn, TreeView TVSel, TreeView TVSS)
        {
            try
            {
                if (TVSS.SelectedNode == null)
                {
                    MessageBox.Show("Please select SS Name.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                TreeNode xNode = TVSS.SelectedNode;
                if (TVSS.SelectedNode.Level == 1)
                {
                    xNode = TVSS.SelectedNode.Parent;
                }
                string xSSName = xNode.Text;
                string xID6 = xNode.Name;
                List<string> xLstMemberID = new List<string>();
                foreach (TreeNode xTN0 in TVSel.Nodes)
                {
                    foreach (TreeNode xTN1 in xTN0.Nodes)
                    {
                        foreach (TreeNode xTN2 in xTN1.Nodes)
                        {
                            if (xTN2.Checked || xTN1.Checked || xTN0.Checked)
                            {
                                xLstMemberID.Add(xID6 + xTN2.Name);
                            }
                        }
                    }
                }
                if (TVSel.SelectedNode != null && TVSel.SelectedNode.Level == 2)
                {
                    if (!xLstMemberID.Contains(TVSel.SelectedNode.Name))
                    {
                        xLstMemberID.Add(xID6 + TVSel.SelectedNode.Name);
                    }
                }
                for (int i = 0; i < xLstMemberID.Count; i++)
                {
                    if (!mLst.Exists(p => p.xID == xLstMemberID[i]))
                    {
                        SS xT = new SS();
                        xT.xName = xSSName;
                        xT.xID = xLstMemberID[i];
                        xT.xSeqNo = xGetNewSeqNo6P(xID6);
                        mLst.Add(xT);
                    }
                }
                SSs.UL_ByID6(DBConn, xID6);
                xPopTV(TVSS, "Structure");
                TVSS.SelectedNode = TVSS.Nodes[xID6];
                TVSS.SelectedNode.Expand();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Phase form: the selection tree has only two levels, so level-1 nodes become members.
        /// </summary>
        public static void xAddPhaseMemberClick(SqlConnection DBConn, TreeView TVSel, TreeView TVSS)
        {
            try
            {
                if (TVSS.SelectedNode == null)
                {
                    MessageBox.Show("Please select SS Name.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                TreeNode xNode = TVSS.SelectedNode;
                if (TVSS.SelectedNode.Level == 1)
                {
                    xNode = TVSS.SelectedNode.Parent;
                }
                string xSSName = xNode.Text;
                string xID6 = xNode.Name;

                List<string> xLstMemberID = new List<string>();
                foreach (TreeNode xTN0 in TVSel.Nodes)
                {
                    foreach (TreeNode xTN1 in xTN0.Nodes)
                    {
                        if (xTN1.Checked || xTN0.Checked)
                        {
                            xLstMemberID.Add(xID6 + xTN1.Name);
                        }
                    }
                }
                if (TVSel.SelectedNode != null && TVSel.SelectedNode.Level == 1)
                {
                    if (!xLstMemberID.Contains(TVSel.SelectedNode.Name))
                    {
                        xLstMemberID.Add(xID6 + TVSel.SelectedNode.Name);
                    }
                }
                for (int i = 0; i < xLstMemberID.Count; i++)
                {
                    if (!mLst.Exists(p => p.xID == xLstMemberID[i]))
                    {
                        SS xT = new SS();
                        xT.xName = xSSName;
                        xT.xID = xLstMemberID[i];
                        xT.xSeqNo = xGetNewSeqNo6P(xID6);
                        mLst.Add(xT);
                    }
                }
                SSs.UL_ByID6(DBConn, xID6);
                xPopTV(TVSS, "Phase");
                TVSS.SelectedNode = TVSS.Nodes[xID6];
                TVSS.SelectedNode.Expand();
            }
            catch
            {
            }
        }

        /// <summary>
        /// WFItem form: each checked resource is paired with the level-2 work front above it as
        /// WFID-ResourceID. Level-4 resources need their own check mark.
        /// </summary>
        public static void xAddWFItemMemberClick(SqlConnection DBConn, TreeView TVSel, TreeView TVSS)
        {
            try
            {
                if (TVSS.SelectedNode == null)
                {
                    MessageBox.Show("Please select SS Name.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                TreeNode xNode = TVSS.SelectedNode;
                if (TVSS.SelectedNode.Level == 1)
                {
                    xNode = TVSS.SelectedNode.Parent;
                }
                string xSSName = xNode.Text;
                string xID6 = xNode.Name;

                List<string> xLstMemberID = new List<string>();
                foreach (TreeNode xTN0 in TVSel.Nodes)
                {
                    foreach (TreeNode xTN1 in xTN0.Nodes)
                    {
                        foreach (TreeNode xTN2 in xTN1.Nodes)
                        {
                            foreach (TreeNode xTN3 in xTN2.Nodes)
                            {
                                if (xTN3.Checked || xTN2.Checked || xTN1.Checked || xTN0.Checked)
                                {
                                    xLstMemberID.Add(xID6 + xTN2.Name + "-" + xTN3.Name);
                                }
                                foreach (TreeNode xTN4 in xTN3.Nodes)
                                {
                                    if (xTN4.Checked)
                                    {
                                        xLstMemberID.Add(xID6 + xTN2.Name + "-" + xTN4.Name);
                                    }
                                }
                            }
                        }
                    }
                }
                if (TVSel.SelectedNode != null && TVSel.SelectedNode.Level == 2)
                {
                    if (!xLstMemberID.Contains(TVSel.SelectedNode.Name))
                    {
                        xLstMemberID.Add(xID6 + TVSel.SelectedNode.Parent.Name + "-" + TVSel.SelectedNode.Name);
                    }
                }
                for (int i = 0; i < xLstMemberID.Count; i++)
                {
                    if (!mLst.Exists(p => p.xID == xLstMemberID[i]))
                    {
                        SS xT = new SS();
                        xT.xName = xSSName;
                        xT.xID = xLstMemberID[i];
                        xT.xSeqNo = xGetNewSeqNo6P(xID6);
                        mLst.Add(xT);
                    }
                }
                SSs.UL_ByID6(DBConn, xID6);
                xPopTV(TVSS, "WFItem");
                TVSS.SelectedNode = TVSS.Nodes[xID6];
                TVSS.SelectedNode.Expand();
            }
            catch
            {
            }
        }

        /// <summary>
        /// SubSet form: level-1 nodes become members. The members of a SubSet subset are other
        /// subsets' IDs, which xPopTV labels through SSs.xGetNameFromID.
        /// </summary>
        public static void xAddSubSetMemberClick(SqlConnection DBConn, TreeView TVSel, TreeView TVSS)
        {
            try
            {
                if (TVSS.SelectedNode == null)
                {
                    MessageBox.Show("Please select SS Name.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                TreeNode xNode = TVSS.SelectedNode;
                if (TVSS.SelectedNode.Level == 1)
                {
                    xNode = TVSS.SelectedNode.Parent;
                }
                string xSSName = xNode.Text;
                string xID6 = xNode.Name;

                List<string> xLstMemberID = new List<string>();
                foreach (TreeNode xTN0 in TVSel.Nodes)
                {
                    foreach (TreeNode xTN1 in xTN0.Nodes)
                    {
                        if (xTN1.Checked || xTN0.Checked)
                        {
                            xLstMemberID.Add(xID6 + xTN1.Name);
                        }
                    }
                }
                if (TVSel.SelectedNode != null && TVSel.SelectedNode.Level == 1)
                {
                    if (!xLstMemberID.Contains(TVSel.SelectedNode.Name))
                    {
                        xLstMemberID.Add(xID6 + TVSel.SelectedNode.Name);
                    }
                }
                for (int i = 0; i < xLstMemberID.Count; i++)
                {
                    if (!mLst.Exists(p => p.xID == xLstMemberID[i]))
                    {
                        SS xT = new SS();
                        xT.xName = xSSName;
                        xT.xID = xLstMemberID[i];
                        xT.xSeqNo = xGetNewSeqNo6P(xID6);
                        mLst.Add(xT);
                    }
                }
                SSs.UL_ByID6(DBConn, xID6);
                xPopTV(TVSS, "SubSet");
                TVSS.SelectedNode = TVSS.Nodes[xID6];
                TVSS.SelectedNode.Expand();
            }
            catch
            {
            }
        }

        /// <summary>
        /// BreakCH form using level-1 nodes; xPopTV has no BreakCH name branch, so the rebuilt
        /// member nodes have empty text.
        /// </summary>
        public static void xAddBreakChMemberClick(SqlConnection DBConn, TreeView TVSel, TreeView TVSS)
        {
            try
            {
                if (TVSS.SelectedNode == null)
                {
                    MessageBox.Show("Please select SS Name.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                TreeNode xNode = TVSS.SelectedNode;
                if (TVSS.SelectedNode.Level == 1)
                {
                    xNode = TVSS.SelectedNode.Parent;
                }
                string xSSName = xNode.Text;
                string xID6 = xNode.Name;
                List<string> xLstMemberID = new List<string>();
                foreach (TreeNode xTN0 in TVSel.Nodes)
                {
                    foreach (TreeNode xTN1 in xTN0.Nodes)
                    {
                        if (xTN1.Checked || xTN0.Checked)
                        {
                            xLstMemberID.Add(xID6 + xTN1.Name);
                        }
                    }
                }
                if (TVSel.SelectedNode != null && TVSel.SelectedNode.Level == 1)
                {
                    if (!xLstMemberID.Contains(TVSel.SelectedNode.Name))
                    {
                        xLstMemberID.Add(xID6 + TVSel.SelectedNode.Name);
                    }
                }
                for (int i = 0; i < xLstMemberID.Count; i++)
                {
                    if (!mLst.Exists(p => p.xID == xLstMemberID[i]))
                    {
                        SS xT = new SS();
                        xT.xName = xSSName;
                        xT.xID = xLstMemberID[i];
                        xT.xSeqNo = xGetNewSeqNo6P(xID6);
                        mLst.Add(xT);
                    }
                }
                SSs.UL_ByID6(DBConn, xID6);
                xPopTV(TVSS, "BreakCH");
                TVSS.SelectedNode = TVSS.Nodes[xID6];
                TVSS.SelectedNode.Expand();
            }
            catch
            {
            }
        }

        /// <summary>
        /// RTForms form using level-1 nodes; xPopTV labels them through RTFormDef36s.
        /// </summary>
        public static void xAddRTFormsMemberClick(SqlConnection DBConn, TreeView TVSel, TreeView TVSS)
        {
            try
            {
                if (TVSS.SelectedNode == null)
                {
                    MessageBox.Show("Please select SS Name.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                TreeNode xNode = TVSS.SelectedNode;
                if (TVSS.SelectedNode.Level == 1)
                {
                    xNode = TVSS.SelectedNode.Parent;
                }
                string xSSName = xNode.Text;
                string xID6 = xNode.Name;
                List<string> xLstMemberID = new List<string>();
                foreach (TreeNode xTN0 in TVSel.Nodes)
                {
                    foreach (TreeNode xTN1 in xTN0.Nodes)
                    {
                        if (xTN1.Checked || xTN0.Checked)
                        {
                            xLstMemberID.Add(xID6 + xTN1.Name);
                        }
                    }
                }
                if (TVSel.SelectedNode != null && TVSel.SelectedNode.Level == 1)
                {
                    if (!xLstMemberID.Contains(TVSel.SelectedNode.Name))
                    {
                        xLstMemberID.Add(xID6 + TVSel.SelectedNode.Name);
                    }
                }
                for (int i = 0; i < xLstMemberID.Count; i++)
                {
                    if (!mLst.Exists(p => p.xID == xLstMemberID[i]))
                    {
                        SS xT = new SS();
                        xT.xName = xSSName;
                        xT.xID = xLstMemberID[i];
                        xT.xSeqNo = xGetNewSeqNo6P(xID6);
                        mLst.Add(xT);
                    }
                }
                SSs.UL_ByID6(DBConn, xID6);
                xPopTV(TVSS, "RTForms");
                TVSS.SelectedNode = TVSS.Nodes[xID6];
                TVSS.SelectedNode.Expand();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds a two-level tree for one type. Subset nodes are keyed by ID6 in sequence order,
        /// and their member nodes are keyed by bare member ID and labelled through the member
        /// type's cache. The delete, move, rename and add methods read these keys back, so they
        /// must stay ID6 and member ID. Types without a branch below get member nodes with empty
        /// text.
        /// </summary>
        public static void xPopTV(TreeView TV, string xType)
        {
            try
            {
                TV.Nodes.Clear();
                // This type match is case-sensitive, unlike GetID3, so the type name must be
                // spelled exactly as stored.
                SS xT3 = mLst.Find(p => p.xID.Length == 3 && p.xName == xType);
                if (xT3 == null)
                {
                    return;
                }

                // The type's rows are filtered once, and each subset's members are taken from that
                // smaller list instead of from all of mLst.
                List<SS> xLst = mLst.FindAll(p => p.xID.Length > 3 && p.xID.Substring(0, 3) == xT3.xID);
                List<SS> xLst6 = xLst.FindAll(p => p.xID.Length == 6).OrderBy(p1 => p1.xSeqNo).ToList();
                for (int i = 0; i < xLst6.Count; i++)
                {
                    TreeNode xTN = TV.Nodes.Add(xLst6[i].xID, xLst6[i].xName);
                    List<string> xLstP = xLst.FindAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xLst6[i].xID).OrderBy(p2 => p2.xSeqNo).Select(p => p.xID.Substring(6)).ToList();
                    for (int j = 0; j < xLstP.Count; j++)
                    {
                        string xName = "";
                        if (xType == "Phase")
                        {
                            xName = Phases.xGetNameFromID(xLstP[j]);
                        }
                        else if (xType == "Item")
                        {
                            xName = Resources.xGetNameFromID(xLstP[j]);
                        }
                        else if (xType == "Resource")
                        {
                            xName = Resources.xGetNameFromID(xLstP[j]);
                        }
                        else if (xType == "Processor")
                        {
                            xName = Processors.xGetNameFromID(xLstP[j]);
                        }
                        else if (xType == "WF")
                        {
                            xName = WorkFronts.xGetNameFromID(xLstP[j]);
                        }
                        else if (xType == "WFItem")
                        {
                            // A WFItem label joins the work front name and the resource name with
                            // a colon; an ID that does not split into two parts keeps an empty
                            // label.
                            List<string> xIDs = xLstP[j].Split('-').ToList();
                            if (xIDs.Count == 2)
                            {
                                xName = WorkFronts.xGetNameFromID(xIDs[0]) + " : " + Resources.xGetNameFromID(xIDs[1]);
                            }
                        }
                        else if (xType == "Structure")
                        {
                            xName = Structures.GetNameByID(xLstP[j]);
                        }
                        else if (xType == "RTForms")
                        {
                            xName = RTFormDef36s.xGetNameFromID(xLstP[j]);
                        }
                        else if (xType == "SubSet")
                        {
                            xName = SSs.xGetNameFromID(xLstP[j]);
                        }
                        // Nodes.Add(key, text) sets the node's Name to the member ID, which the
                        // selection and delete code later reads.
                        xTN.Nodes.Add(xLstP[j], xName);
                    }
                }
            }
            catch (System.Exception ex)
            { string xx = ex.Message; }
        }

        /// <summary>
        /// Refills one subset node with its members, keyed by member ID. xID6 defaults to the
        /// node's own key. Labels come from each type's xGetByID(...).xName; types without a branch
        /// get empty text.
        /// </summary>
        public static void xPopMembers_Node(TreeNode xNode, string xType, string xID6 = "")
        {
            try
            {
                xNode.Nodes.Clear();
                if (xID6 == "")
                {
                    xID6 = xNode.Name;
                }
                List<SS> xLstLns = GetLst6P(xID6);
                for (int i = 0; i < xLstLns.Count; i++)
                {
                    string xName = "";
                    if (xType == "Phase")
                    {
                        xName = Phases.xGetByID(xLstLns[i].xID.Substring(6)).xName;
                    }
                    else if (xType == "Item")
                    {
                        xName = Resources.xGetByID(xLstLns[i].xID.Substring(6)).xName;
                    }
                    else if (xType == "WFItem")
                    {
                        {
                            List<string> xIDs = xLstLns[i].xID.Split('-').ToList();
                            if (xIDs.Count == 2)
                            {
                                xName = WorkFronts.xGetNameFromID(xIDs[0]) + " : " + Resources.xGetNameFromID(xIDs[1]);
                            }
                        }
                    }
                    else if (xType == "Resource")
                    {
                        xName = Resources.xGetByID(xLstLns[i].xID.Substring(6)).xName;
                    }
                    else if (xType == "Processor")
                    {
                        xName = Processors.xGetByID(xLstLns[i].xID.Substring(6)).xName;
                    }
                    else if (xType == "Structure")
                    {
                        xName = Structures.GetByID(xLstLns[i].xID.Substring(6)).xName;
                    }
                    else if (xType == "RTForms")
                    {
                        xName = RTFormDef36s.xGetByID(xLstLns[i].xID.Substring(6)).xName;
                    }
                    else if (xType == "WF")
                    {
                        xName = WorkFronts.xGetByID(xLstLns[i].xID.Substring(6)).xName;
                    }

                    xNode.Nodes.Add(xLstLns[i].xID.Substring(6), xName);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Lists the type's subsets in sequence order as a flat tree keyed by ID6. With xShowTemp
        /// false, a subset named temp in any case is hidden.
        /// </summary>
        public static void xPopTVSSNames(TreeView TV, string xType, bool xShowTemp = true)
        {
            try
            {
                string xID3 = "-";
                if (!GetID3(xType, out xID3))
                {
                    return;
                }
                List<SS> xLst = GetLst6(xID3);
                TV.Nodes.Clear();
                for (int i = 0; i < xLst.Count; i++)
                {
                    if (xShowTemp || xLst[i].xName.ToLower() != "temp")
                    {
                        TV.Nodes.Add(xLst[i].xID, xLst[i].xName);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same listing under an existing node, optionally with each subset's members added below
        /// it.
        /// </summary>
        public static void xPopTVNodeSSNames(TreeNode xNodeType, string xType, bool xShowTemp, bool ShowSSMembers)
        {
            try
            {
                string xID3 = "-";
                if (!GetID3(xType, out xID3))
                {
                    return;
                }
                List<SS> xLst = GetLst6(xID3);
                xNodeType.Nodes.Clear();
                for (int i = 0; i < xLst.Count; i++)
                {
                    if (xShowTemp || xLst[i].xName.ToLower() != "temp")
                    {
                        TreeNode xTN = xNodeType.Nodes.Add(xLst[i].xID, xLst[i].xName);
                        if (ShowSSMembers)
                        {
                            xPopTVNodeSSMembers(xTN, xType, xLst[i].xID);
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Adds member nodes keyed by member ID. Each label starts as the raw ID and is replaced by
        /// a name only for the types listed, so SubSet, RTForms, BreakCH and any other type show
        /// raw IDs.
        /// </summary>
        public static void xPopTVNodeSSMembers(TreeNode xNode, string xType, string SSID6)
        {
            try
            {
                List<string> xMemberIDs = GetLst6PId(SSID6);
                for (int i = 0; i < xMemberIDs.Count; i++)
                {
                    string xName = xMemberIDs[i];
                    if (xType == "Phase")
                    {
                        xName = Phases.xGetNameFromID(xName);
                    }
                    else if (xType == "Item")
                    {
                        xName = Resources.xGetNameFromID(xName);
                    }
                    else if (xType == "WFItem")
                    {
                        {
                            List<string> xIDs = xName.Split('-').ToList();
                            if (xIDs.Count == 2)
                            {
                                xName = WorkFronts.xGetNameFromID(xIDs[0]) + " : " + Resources.xGetNameFromID(xIDs[1]);
                            }
                        }
                    }
                    else if (xType == "Resource")
                    {
                        xName = Resources.xGetNameFromID(xName);
                    }
                    else if (xType == "Processor")
                    {
                        xName = Processors.xGetNameFromID(xName);
                    }
                    else if (xType == "WF")
                    {
                        xName = WorkFronts.xGetNameFromID(xName);
                    }
                    else if (xType == "Structure")
                    {
                        xName = Structures.GetNameByID(xName);
                    }
                    xNode.Nodes.Add(xMemberIDs[i], xName);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills a combo with KeyValuePair items (key ID6, value subset name) in sequence order,
        /// with an optional All item keyed 000 first. The items are cleared before the type lookup,
        /// so an unknown type leaves the combo empty.
        /// </summary>
        public static void xPopCombo(ComboBox cmb, string xType, bool xAll = false)
        {
            try
            {
                cmb.DisplayMember = "Value";
                cmb.ValueMember = "Key";

                cmb.Items.Clear();
                string xID3 = "-";
                if (!GetID3(xType, out xID3))
                {
                    return;
                }
                List<SS> xLstLns = GetLst6(xID3);
                if (xAll)
                {
                    cmb.Items.Add(new KeyValuePair<string, string>("000", "All"));
                }
                for (int i = 0; i < xLstLns.Count; i++)
                {
                    cmb.Items.Add(new KeyValuePair<string, string>(xLstLns[i].xID, xLstLns[i].xName));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds subset nodes with member children for one type, optionally filtering members by a
        /// one-character code. For Item the first character of the member ID must equal
        /// xLinOrNonLin, for WF its fourth character; "0" turns the filter off. Example: Item
        /// members starting with 1 and 2 and code 2 keep only those starting with 2. A subset node
        /// is added only if it keeps a member or xAddBlankSS is true.
        /// </summary>
        public static void xPopTV_SS_Members(TreeView TV, string xSSType, string xLinOrNonLin, bool xAddBlankSS)
        {
            try
            {
                TV.Nodes.Clear();
                if (mLst.Count == 0)
                {
                    return;
                }
                string xSSType3 = "-";
                if (!GetID3(xSSType, out xSSType3))
                {
                    return;
                }
                List<SS> xLst = GetLst6(xSSType3);
                for (int i = 0; i < xLst.Count; i++)
                {
                    TreeNode xTN1 = new TreeNode(xLst[i].xName);

                    List<string> xLstP = GetLst6PId(xLst[i].xID);
                    if (xSSType == "Item")
                    {
                        if (xLinOrNonLin != "0")
                        {
                            // The comparison is on text, so the code must be a single character to
                            // ever match.
                            xLstP.RemoveAll(p => p.Substring(0, 1) != xLinOrNonLin);
                        }
                    }
                    else if (xSSType == "WF")
                    {
                        if (xLinOrNonLin != "0")
                        {
                            // Substring(3,1) requires WF member IDs of at least four characters; a
                            // shorter ID throws and the catch stops the whole build.
                            xLstP.RemoveAll(p => p.Substring(3, 1) != xLinOrNonLin);
                        }
                    }
                    for (int j = 0; j < xLstP.Count; j++)
                    {
                        string xName = "";
                        if (xSSType == "Phase")
                        {
                            xName = Phases.xGetNameFromID(xLstP[j]);
                        }
                        else if (xSSType == "WF")
                        {
                            xName = WorkFronts.xGetNameFromID(xLstP[j]);
                        }
                        else if (xSSType == "WFItem")
                        {
                            {
                                List<string> xIDs = xLstP[j].Split('-').ToList();
                                if (xIDs.Count == 2)
                                {
                                    xName = WorkFronts.xGetNameFromID(xIDs[0]) + " : " + Resources.xGetNameFromID(xIDs[1]);
                                }
                            }
                        }
                        else if (xSSType == "Item")
                        {
                            xName = Resources.xGetNameFromID(xLstP[j]);
                        }
                        else if (xSSType == "Resource")
                        {
                            xName = Resources.xGetNameFromID(xLstP[j]);
                        }
                        else if (xSSType == "Processor")
                        {
                            xName = Processors.xGetNameFromID(xLstP[j]);
                        }
                        else if (xSSType == "WBS")
                        {
                            xName = Resources.xGetNameFromID(xLstP[j]);
                        }
                        else if (xSSType == "RTForms")
                        {
                            xName = RTFormDef36s.xGetNameFromID(xLstP[j]);
                        }
                        else if (xSSType == "BreakCH")
                        {
                        }
                        else if (xSSType == "Structure")
                        {
                            xName = Structures.GetNameByID(xLstP[j]);
                        }
                        xTN1.Nodes.Add(xLstP[j], xName);
                    }
                    // The node's Name is set only when it is added, so each subset node in the
                    // tree carries its ID6 as key.
                    if (xTN1.Nodes.Count > 0 || xAddBlankSS)
                    {
                        xTN1.Name = xLst[i].xID;
                        TV.Nodes.Add(xTN1);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Lists the members of one subset as a flat tree keyed by member ID. For Item, xFlag is
        /// parsed as a number, and above zero only members whose first character equals it are
        /// kept. A non-numeric xFlag throws, which leaves the cleared tree empty.
        /// </summary>
        public static void xPopTV_Members(TreeView TV, string xType, string xSSID6, string xFlag = "0")
        {
            try
            {
                TV.Nodes.Clear();
                if (mLst.Count == 0)
                {
                    return;
                }

                string xSSType3 = "-";
                if (!GetID3(xType, out xSSType3))
                {
                    return;
                }

                List<string> xLstP = GetLst6PId(xSSID6);

                if (xType == "Item")
                {
                    // Convert.ToInt16 limits the flag to small integers. Only a one-digit value
                    // can match the first character.
                    int x = Convert.ToInt16(xFlag);
                    if (x > 0)
                    {
                        xLstP.RemoveAll(p => p.Substring(0, 1) != x.ToString());
                    }
                }
                for (int j = 0; j < xLstP.Count; j++)
                {
                    string xName = "";
                    if (xType == "Phase")
                    {
                        xName = Phases.xGetNameFromID(xLstP[j]);
                    }
                    else if (xType == "WF")
                    {
                        xName = WorkFronts.xGetNameFromID(xLstP[j]);
                    }
                    else if (xType == "WFItem")
                    {
                        {
                            List<string> xIDs = xLstP[j].Split('-').ToList();
                            // A WFItem ID with fewer than two parts is skipped instead of being
                            // added with an empty label.
                            if (xIDs.Count < 2)
                            {
                                continue;
                            }
                            xName = WorkFronts.xGetNameFromID(xIDs[0]) + " : " + Resources.xGetNameFromID(xIDs[1]);
                        }
                    }
                    else if (xType == "Item")
                    {
                        xName = Resources.xGetNameFromID(xLstP[j]);
                    }
                    else if (xType == "Resource")
                    {
                        xName = Resources.xGetNameFromID(xLstP[j]);
                    }
                    else if (xType == "Processor")
                    {
                        xName = Processors.xGetNameFromID(xLstP[j]);
                    }
                    else if (xType == "Structure")
                    {
                        xName = Structures.GetNameByID(xLstP[j]);
                    }
                    else if (xType == "WBS")
                    {
                        xName = Resources.xGetNameFromID(xLstP[j]);
                    }
                    else if (xType == "RTForms")
                    {
                        xName = RTFormDef36s.xGetNameFromID(xLstP[j]);
                    }
                    TV.Nodes.Add(xLstP[j], xName);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Fills a combo with KeyValuePairs of member ID and display name for one subset, in
        /// sequence order. An unknown type returns before the items are cleared, so old items stay;
        /// xID6 "-" clears the combo and returns. Processor items show the processor's name, and
        /// ProcessorC, BreakCH, Structure and SchG add nothing.
        /// </summary>
        public static void xPopCmbMembers(ComboBox cmb, string xType, string xID6)
        {
            try
            {
                cmb.DisplayMember = "Value";
                cmb.ValueMember = "Key";

                string xTyp3 = "-";
                if (!GetID3(xType, out xTyp3))
                {
                    return;
                }
                cmb.Items.Clear();
                // "-" is the value the lookup methods leave in their out parameter on failure, so
                // a failed subset lookup upstream gives an empty combo here.
                if (xID6 == "-")
                {
                    return;
                }

                bool xZ3 = (xType == "ProcessorC");
                List<SS> xLstLn6 = mLst.FindAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xID6).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLstLn6.Count; i++)
                {
                    if (xType == "Phase")
                    {
                        cmb.Items.Add(new KeyValuePair<string, string>(xLstLn6[i].xID.Substring(6), Phases.xGetNameFromID(xLstLn6[i].xID.Substring(6))));
                    }
                    else if (xType == "Resource")
                    {
                        cmb.Items.Add(new KeyValuePair<string, string>(xLstLn6[i].xID.Substring(6), Resources.xGetNameFromID(xLstLn6[i].xID.Substring(6))));
                    }
                    else if (xType == "Item")
                    {
                        cmb.Items.Add(new KeyValuePair<string, string>(xLstLn6[i].xID.Substring(6), Resources.xGetNameFromID(xLstLn6[i].xID.Substring(6))));
                    }
                    else if (xType == "WF")
                    {
                        cmb.Items.Add(new KeyValuePair<string, string>(xLstLn6[i].xID.Substring(6), WorkFronts.xGetNameFromID(xLstLn6[i].xID.Substring(6))));
                    }
                    else if (xType == "WFItem")
                    {
                        List<string> xStr = xLstLn6[i].xID.Substring(6).Split('-').ToList();
                        if (xStr.Count == 2)
                        {
                            string xName = WorkFronts.xGetNameFromID(xStr[0]) + " : " + Resources.xGetNameFromID(xStr[1]);
                            cmb.Items.Add(new KeyValuePair<string, string>(xLstLn6[i].xID.Substring(6), xName));
                        }
                    }
                    else if (xType == "Processor")
                    {
                        Processor P = new Processor();
                        if (Processors.xGetByID(xLstLn6[i].xID.Substring(6), out P))
                        {
                            string xS = P.xCode;
                            if (xS.Length > 12)
                            {
                                xS = xS.Substring(0, 12);
                            }
                            xS = xS.PadRight(12);
                            cmb.Items.Add(new KeyValuePair<string, string>(xLstLn6[i].xID.Substring(6), P.xName));
                        }
                    }
                    else if (xType == "ProcessorC")
                    {

                    }
                    else if (xType == "BreakCH")
                    {
                    }
                    else if (xType == "Structure")
                    {
                    }
                    else if (xType == "SchG")
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Two-level tree of the Processor, WF, Item and Resource types (in type sequence order)
        /// and their subsets (in cache order), keyed by ID3 and ID6. Temp subsets are included.
        /// </summary>
        public static void xPopTV3ForMApp(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                List<string> xLstSel = new List<string> { "Processor" , "WF", "Item", "Resource"};
                List<SS> xLst = GetLst3().FindAll(p => xLstSel.Contains(p.xName)).ToList(); ;
                 for (int i = 0; i < xLst.Count; i++)
                {
                    TreeNode xTN3 = TV.Nodes.Add(xLst[i].xID, xLst[i].xName);
                    List<SS> xLst3 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst[i].xID).Distinct().ToList();
                    for (int j = 0; j < xLst3.Count; j++)
                    {
                        xTN3.Nodes.Add(xLst3[j].xID, xLst3[j].xName);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Flat tree of all type rows keyed by ID3, in sequence order.
        /// </summary>
        public static void xPopTV3(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                List<SS> xLst = GetLst3();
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
        /// Fills a list box with the type names only, in sequence order; a caller maps a chosen
        /// name back to its ID through GetID3.
        /// </summary>
        public static void PopList3(ListBox xLstBox)
        {
            try
            {
                xLstBox.Items.Clear();
                List<SS> xLst = GetLst3();
                for (int i = 0; i < xLst.Count; i++)
                {
                    xLstBox.Items.Add(xLst[i].xName);
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Writes one row for each resolvable member of each subset of the type to the active
        /// worksheet: subset name in column A and member name in column B, under a bold header in
        /// row one. EndUpdate sits in finally, so it runs on every exit path. Types without a
        /// lookup here, including BreakCH and SchG, write an empty member name.
        /// </summary>
        public static void xPopWSByType(DevExpress.Spreadsheet.IWorkbook xWB, string xType)
        {
            try
            {
                string xID3 = "-";
                if (!GetID3(xType, out xID3))
                {
                    return;
                }
                List<SS> xLst = GetLst6(xID3);

                xWB.BeginUpdate();
                DevExp.CheckWBStyle(xWB, "BOLD");
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                CellRange CR = xWS.Rows[0];
                CR[0].Value = "SS Name";
                CR[1].Value = "Members";
                CR.Style = xWB.Styles["BOLD"];
                int xRow = 1;
                for (int i = 0; i < xLst.Count; i++)
                {
                    List<string> xLstP = GetLst6PId(xLst[i].xID);
                    for (int j = 0; j < xLstP.Count; j++)
                    {
                        CR = xWS.Rows[xRow];
                        string xName = "";
                        if (xType == "Item")
                        {
                            if (Resources.xGetNameFromID(xLstP[j], out xName))
                            {
                            }
                            else
                            {
                                // Skipped members do not advance xRow, so the written rows stay
                                // contiguous.
                                continue;
                            }
                        }
                        else if (xType == "Phase")
                        {
                            if (Phases.xGetNameFromID(xLstP[j], out xName))
                            {
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else if (xType == "Resource")
                        {
                            if (Resources.xGetNameFromID(xLstP[j], out xName))
                            {
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else if (xType == "Processor")
                        {
                            if (Processors.xGetNameFromID(xLstP[j], out xName))
                            {
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else if (xType == "WF")
                        {
                            if (WorkFronts.xGetNameFromID(xLstP[j], out xName))
                            {
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else if (xType == "WFItem")
                        {
                            List<string> xIDs = xLstP[j].Split('-').ToList();
                            if (xIDs.Count < 2)
                            {
                                continue;
                            }
                            string xN1 = "";
                            string xN2 = "";
                            if (!WorkFronts.xGetNameFromID(xIDs[0], out xN1) || !Resources.xGetNameFromID(xIDs[1], out xN2))
                            {
                                continue;
                            }
                            xName = xN1 + " : " + xN2;
                        }
                        else if (xType == "RTForms")
                        {
                            if (RTFormDef36s.xGetNameFromID(xLstP[j], out xName))
                            {
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else if (xType == "BreakCH")
                        {
                        }
                        else if (xType == "SchG")
                        {
                        }
                        CR[0].Value = xLst[i].xName;
                        CR[1].Value = xName;
                        xRow++;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// The top-level nodes use the fixed type IDs that CheckID3 creates. BreakCH (112) and
        /// SubSet (121) are not listed, and Temp subsets are hidden.
        /// </summary>
        public static void xPopAllSS(TreeView TV, bool ShowSSMembers = false)
        {
            try
            {
                TV.Nodes.Clear();
                xPopTVNodeSSNames(TV.Nodes.Add("101", "Phase"), "Phase", false, ShowSSMembers);
                xPopTVNodeSSNames(TV.Nodes.Add("102", "Item"), "Item", false, ShowSSMembers);
                xPopTVNodeSSNames(TV.Nodes.Add("103", "Resource"), "Resource", false, ShowSSMembers);
                xPopTVNodeSSNames(TV.Nodes.Add("104", "Processor"), "Processor", false, ShowSSMembers);
                xPopTVNodeSSNames(TV.Nodes.Add("105", "WF"), "WF", false, ShowSSMembers);
                xPopTVNodeSSNames(TV.Nodes.Add("107", "WFItem"), "WFItem", false, ShowSSMembers);
                xPopTVNodeSSNames(TV.Nodes.Add("111", "Structure"), "Structure", false, ShowSSMembers);
                xPopTVNodeSSNames(TV.Nodes.Add("113", "RTForms"), "RTForms", false, ShowSSMembers);
                xPopTVNodeSSNames(TV.Nodes.Add("114", "SchG"), "SchG", false, ShowSSMembers);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows a subset-tree selection in the selection tree. It clears check marks on four
        /// levels and shows the subset name; for a member node it selects the matching node in the
        /// selection tree. A null selection or a missing node makes the chained lookups throw, and
        /// the empty catch absorbs it.
        /// </summary>
        public static void xPopInRevSel(TreeView TVSS, TreeView TVSel, TextBox txtSSName)
        {
            TVSel.BeginUpdate();
            try
            {
                foreach (TreeNode x in TVSel.Nodes)
                {
                    x.Checked = false;
                    foreach (TreeNode x1 in x.Nodes)
                    {
                        x1.Checked = false;
                        foreach (TreeNode x2 in x1.Nodes)
                        {
                            x2.Checked = false;
                            foreach (TreeNode x3 in x2.Nodes)
                            {
                                x3.Checked = false;
                            }
                        }
                    }
                }

                if (TVSS.SelectedNode.Level == 0)
                {
                    txtSSName.Text = TVSS.SelectedNode.Text;
                }
                else
                {
                    TVSel.CollapseAll();
                    txtSSName.Text = TVSS.SelectedNode.Parent.Text;
                    string xMemberID = TVSS.SelectedNode.Name;
                    if (xMemberID.Length == 6)
                    {
                        // The path comes from prefixes of the member ID: a nine-character ID such
                        // as 102101005 is found at
                        // Nodes["102"].Nodes["102101"].Nodes["102101005"], and twelve characters
                        // add a level keyed by the first nine.
                        TVSel.SelectedNode = TVSel.Nodes[xMemberID.Substring(0, 3)].Nodes[xMemberID];
                    }
                    if (xMemberID.Length == 9)
                    {
                        TVSel.SelectedNode = TVSel.Nodes[xMemberID.Substring(0, 3)].Nodes[xMemberID.Substring(0, 6)].Nodes[xMemberID];
                    }
                    if (xMemberID.Length == 12)
                    {
                        TVSel.SelectedNode = TVSel.Nodes[xMemberID.Substring(0, 3)].Nodes[xMemberID.Substring(0, 6)].Nodes[xMemberID.Substring(0, 9)].Nodes[xMemberID];
                    }
                    TVSS.SelectedNode.Parent.Expand();
                }
            }
            catch
            { }
            finally
            {
                TVSel.EndUpdate();
            }
        }
        /// <summary>
        /// WFItem version: the member node name is WFID-ResourceID. The work front part gives the
        /// first three levels (its first 3 and 6 characters, then the whole ID). The resource part
        /// is the next level when it has 9 characters, or sits under its 9-character prefix when it
        /// has 12.
        /// </summary>
        public static void xPopInRevWFItem(TreeView TVSS, TreeView TVSel, TextBox txtSSName)
        {
            TVSel.BeginUpdate();
            try
            {
                foreach (TreeNode x in TVSel.Nodes)
                {
                    x.Checked = false;
                    foreach (TreeNode x1 in x.Nodes)
                    {
                        x1.Checked = false;
                        foreach (TreeNode x2 in x1.Nodes)
                        {
                            x2.Checked = false;
                            foreach (TreeNode x3 in x2.Nodes)
                            {
                                x3.Checked = false;
                            }
                        }
                    }
                }

                if (TVSS.SelectedNode.Level == 0)
                {
                    txtSSName.Text = TVSS.SelectedNode.Text;
                }
                else
                {
                    TVSel.CollapseAll();
                    txtSSName.Text = TVSS.SelectedNode.Parent.Text;
                    List<string> xMemberIDs = TVSS.SelectedNode.Name.Split('-').ToList();
                    if (xMemberIDs.Count != 2)
                    {
                        return;
                    }
                    if (xMemberIDs[1].Length == 9)
                    {
                        TVSel.SelectedNode = TVSel.Nodes[xMemberIDs[0].Substring(0, 3)].Nodes[xMemberIDs[0].Substring(0, 6)].Nodes[xMemberIDs[0]].Nodes[xMemberIDs[1]];
                    }
                    else if (xMemberIDs[1].Length == 12)
                    {
                        TVSel.SelectedNode = TVSel.Nodes[xMemberIDs[0].Substring(0, 3)].Nodes[xMemberIDs[0].Substring(0, 6)].Nodes[xMemberIDs[0]].Nodes[xMemberIDs[1].Substring(0, 9)].Nodes[xMemberIDs[1]];

                    }
                }
            }
            catch
            { }
            finally
            {
                TVSel.EndUpdate();
            }
        }

        /// <summary>
        /// Structure version: the selection tree is keyed by the structure's work front, then its
        /// structure type (found from the first three characters of xId9 through STTypes), then the
        /// structure ID.
        /// </summary>
        public static void xPopInRevST(TreeView TVSS, TreeView TVSel, TextBox txtSSName)
        {
            TVSel.BeginUpdate();
            try
            {
                PTMFunctions.xTVUnCheckAll(TVSel);
                TVSel.CollapseAll();
                if (TVSS.SelectedNode.Level == 0)
                {
                    txtSSName.Text = TVSS.SelectedNode.Text;
                }
                else if (TVSS.SelectedNode.Level == 1)
                {
                    txtSSName.Text = TVSS.SelectedNode.Parent.Text;
                    string xSTID9 = TVSS.SelectedNode.Name;
                    Structure xST = new Structure();
                    if (!Structures.GetByID(xSTID9, out xST))
                    {
                        return;
                    }
                    STType xSTT = new STType();
                    if (!STTypes.xGetByID(xST.xId9.Substring(0, 3), out xSTT))
                    {
                        return;
                    }
                    TVSel.SelectedNode = TVSel.Nodes[xST.xWFID3].Nodes[xSTT.xID].Nodes[xST.xId9];
                    TVSel.SelectedNode.Parent.Expand();
                }
            }
            catch
            { }
            finally
            {
                TVSel.EndUpdate();
            }
        }

        /// <summary>
        /// Lists the subsets of the SubSet type that contain at least one member subset of the
        /// given type, judged by the first three characters of each member part. Example: type Item
        /// (102) and SubSet subset 121103 with members 102104 and 102107 put 121103 in the list
        /// once.
        /// </summary>
        public static void xPopTVSSofSS(TreeView TV, string SSMemberType)
        {
            try
            {
                TV.Nodes.Clear();
                string xSSID3 = "000";
                string xTypeID3 = "000";
                if (!GetID3(SSMemberType, out xTypeID3))
                {
                    return;
                }

                if (!GetID3("SubSet", out xSSID3))
                {
                    return;
                }
                // Distinct on the six-character prefix keeps one node per SubSet subset, in cache
                // order of first appearance.
                List<string> xIDs = mLst.FindAll(p => p.xID.Length > 6 && p.xID.Substring(0, 3) == xSSID3).FindAll(p => p.xID.Substring(6, 3) == xTypeID3).Select(p => p.xID.Substring(0, 6)).Distinct().ToList();
                for (int i = 0; i < xIDs.Count; i++)
                {
                    string xName = GetNameFromID(xIDs[i]);
                    TV.Nodes.Add(xIDs[i], xName);
                }
            }
            catch (System.Exception ex)
            { string xx = ex.Message; }
        }

        /// <summary>
        /// Same layout as xPopTV fixed to the Structure type, with member labels from
        /// Structures.GetNameByID.
        /// </summary>
        public static void xPopTV_ST(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                SS xT3 = mLst.Find(p => p.xID.Length == 3 && p.xName == "Structure");
                if (xT3 == null)
                {
                    return;
                }

                List<SS> xLst = mLst.FindAll(p => p.xID.Length > 3 && p.xID.Substring(0, 3) == xT3.xID);
                List<SS> xLst6 = xLst.FindAll(p => p.xID.Length == 6).OrderBy(p1 => p1.xSeqNo).ToList();
                for (int i = 0; i < xLst6.Count; i++)
                {
                    TreeNode xTN = TV.Nodes.Add(xLst6[i].xID, xLst6[i].xName);
                    List<string> xLstP = xLst.FindAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xLst6[i].xID).OrderBy(p2 => p2.xSeqNo).Select(p => p.xID.Substring(6)).ToList();
                    for (int j = 0; j < xLstP.Count; j++)
                    {
                        string xName = "";
                        xName = Structures.GetNameByID(xLstP[j]);
                        xTN.Nodes.Add(xLstP[j], xName);
                    }
                }
            }
            catch (System.Exception ex)
            { string xx = ex.Message; }
        }
    }
}
