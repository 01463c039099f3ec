/*
 * Keeps an in-memory cache of Resource entries, mLst, in step with the dbo.PTM_MyBookResource
 * table, and serves lookups, new-id numbering, a worksheet and a tree view from that cache. Ids
 * form a hierarchy in which each level adds three characters to its parent, giving ids of 3, 6, 9
 * and 12 characters, and most methods pick a level by id length plus a parent prefix. Download
 * methods remove the matching cache entries, read rows through ActualDBDownLoad and append them.
 * Upload methods delete the matching table rows and then reinsert the matching entries in batches
 * through ActualDBUpLoad. Errors mostly become empty lists, null, "-9999", "" or a message box
 * instead of exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using System.Windows;
using Microsoft.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using CQBClasses;

namespace DaldaDex
{
    public static partial class MyBookResS
    {
        /// <summary>
        /// Doubles each single quote so a value stays inside one SQL string literal, e.g. O'Neil
        /// becomes O''Neil, and turns null into an empty string. Every id, code, name and other
        /// text value in this class goes through it before being concatenated into SQL.
        /// </summary>
        private static string xSqlQ(string xVal)
        {
            return (xVal ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Inserts the given entries with multi-row INSERT statements of at most 100 rows each.
        /// Batch i covers indexes i*100 to i*100+99, and the outer loop stops once j, the last
        /// index tried, reaches the list size. With 250 entries the batches are 0–99, 100–199 and
        /// 200–249. With exactly 100, a second pass finds nothing and xxFlag stops an empty INSERT
        /// from being sent. An empty list sends nothing. Any exception ends the upload quietly, and
        /// batches already sent stay in the table.
        /// </summary>
        public static void ActualDBUpLoad(SqlConnection DBConn, List<Resource> xxLst)
        {
            try
            {
                int j = 0;
                int i = 0;
                while (j < xxLst.Count)
                {
                    bool xxFlag = false;
                    StringBuilder xStr = new StringBuilder();
                    for (int xI = 0; xI < 100; xI++)
                    {
                        j = (i * 100) + xI;
                        if (j < xxLst.Count)
                        {
                            // Each row is appended with a leading comma, which Substring(1)
                            // removes later. Numbers use the invariant culture, so decimals are
                            // written with a dot whatever the machine's settings. Every value,
                            // numeric or not, is written as a quoted literal.
                            xStr.Append(
                                           @",('" +
                                                xSqlQ(xxLst[j].xID) + @"','" +
                                                xSqlQ(xxLst[j].xCode) + @"','" +
                                                xSqlQ(xxLst[j].xName) + @"','" +
                                                xSqlQ(xxLst[j].xDescription) + @"','" +
                                                xSqlQ(xxLst[j].xUnitID) + @"','" +
                                                xxLst[j].xSeqNo.ToString(CultureInfo.InvariantCulture) + @"','" +
                                                xxLst[j].xRate.ToString(CultureInfo.InvariantCulture) + @"','" +
                                                xxLst[j].xAUMF.ToString(CultureInfo.InvariantCulture) + @"','" +
                                                xxLst[j].xRoundOff.ToString() + @"','" +
                                                xxLst[j].xMultiTask.ToString(CultureInfo.InvariantCulture) + @"','" +
                                                xxLst[j].xCapacity.ToString(CultureInfo.InvariantCulture) + @"','" +
                                                xxLst[j].V1.ToString(CultureInfo.InvariantCulture) + @"','" +
                                                xxLst[j].xMTDist.ToString(CultureInfo.InvariantCulture) + @"','" +
                                                xSqlQ(xxLst[j].xAUorBrand) + @"','" +
                                                xxLst[j].xAdvNoticeDays.ToString(CultureInfo.InvariantCulture) + @"'" +
                                                           @")"
                                       );
                            xxFlag = true;
                        }
                    }
                    i++;
                    if (xxFlag == true)
                    {
                        // The column list must stay in the same order as the values above.
                        // xRoundOff goes to xTimeDependent and xMTDist goes to xClubDist, the same
                        // pairing ActualDBDownLoad reads back.
                        string xSQLIns = @"INSERT INTO dbo.PTM_MyBookResource (xID,xCode,xName,xDescription,xUnitID,xSeqNo,xRate,xAUMF,xTimeDependent,xMultiTask,xCapacity,V1,xClubDist,xAUorBrand,xAdvNoticeDays) VALUES";
                        xSQLIns = xSQLIns + xStr.ToString().Substring(1);
                        CQSQL.ExeNonQuery(DBConn, xSQLIns, false);
                    }
                }
            }
            catch { }
            finally { }
        }

        /// <summary>
        /// Turns every remaining row of the reader into a Resource, trimming text columns and
        /// converting numeric ones. Columns are read by name, so the SELECT must return all of
        /// them. If any conversion fails, the rows already read are dropped and an empty list is
        /// returned, which callers cannot tell apart from an empty table.
        /// </summary>
        public static List<Resource> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<Resource> xLst = new List<Resource>();
                while (oReader.Read())
                {
                    Resource xI = new Resource();
                    xI.xID = oReader["xID"].ToString().Trim();
                    xI.xCode = oReader["xCode"].ToString().Trim();
                    xI.xName = oReader["xName"].ToString().Trim();
                    xI.xDescription = oReader["xDescription"].ToString().Trim();
                    xI.xUnitID = oReader["xUnitID"].ToString().Trim();
                    xI.xSeqNo = Convert.ToInt32(oReader["xSeqNo"]);
                    xI.xRate = Convert.ToDouble(oReader["xRate"]);
                    xI.xRoundOff = Convert.ToBoolean(oReader["xTimeDependent"]);
                    xI.xMultiTask = Convert.ToInt16(oReader["xMultiTask"]);
                    xI.xCapacity = Convert.ToDouble(oReader["xCapacity"]);
                    xI.V1 = Convert.ToInt32(oReader["V1"]);
                    xI.xMTDist = Convert.ToDouble(oReader["xClubDist"]);
                    xI.xAUMF = Convert.ToDouble(oReader["xAUMF"]);
                    xI.xAUorBrand = oReader["xAUorBrand"].ToString().Trim();
                    // A null xAdvNoticeDays is read as 1, not 0.
                    if (oReader["xAdvNoticeDays"] != DBNull.Value)
                    {
                        xI.xAdvNoticeDays = Convert.ToDouble(oReader["xAdvNoticeDays"].ToString());
                    }
                    else
                    {
                        xI.xAdvNoticeDays = 1;
                    }
                    xLst.Add(xI);
                }
                return xLst;
            }
            catch
            {
                return new List<Resource>();
            }
            finally { }
        }

        /// <summary>
        /// Replaces the table rows for one id with the given entry by deleting first and then
        /// inserting one row. When the delete reports failure nothing is inserted.
        /// </summary>
        public static void UpLoadSingle(SqlConnection DBConn, Resource xT)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_MyBookResource WHERE xID = '" + xSqlQ(xT.xID) + "'", false))
                    return;
                ActualDBUpLoad(DBConn, new List<Resource>() { xT });
            }
            catch { }
            finally { }
        }

        /// <summary>
        /// Works like UpLoadSingle, but the entry comes from the cache. If the id is not cached,
        /// the delete has already run, so the table row is removed and nothing replaces it.
        /// </summary>
        public static void UpLoadByID(SqlConnection DBConn, string xID)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_MyBookResource WHERE xID = '" + xSqlQ(xID) + "'", false))
                    return;
                Resource xI = mLst.Find(p => p.xID == xID);
                if (xI == null)
                    return;
                ActualDBUpLoad(DBConn, new List<Resource>() { xI });
            }
            catch { }
            finally { }
        }
        /// <summary>
        /// Replaces every table row whose id starts with the three characters xID3, using the
        /// matching entries of the passed list rather than the cache. An entry in that list whose
        /// id is shorter than three characters throws inside FindAll, and that exception is caught
        /// after the delete has already run.
        /// </summary>
        public static void UpLoadByID3(SqlConnection DBConn, List<Resource> xLst, string xID3)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_MyBookResource WHERE SUBSTRING(xID,1,3) = '" + xSqlQ(xID3) + "'", false))
                    return;
                List<Resource> Grp9 = xLst.FindAll(p => p.xID.Substring(0, 3) == xID3);
                ActualDBUpLoad(DBConn, Grp9);
            }
            catch { }
            finally { }
        }
        /// <summary>
        /// Replaces the descendants of a six-character id, meaning rows longer than six characters
        /// under that prefix (levels 9 and 12). The six-character row itself is neither deleted nor
        /// reinserted. The SQL filter and the FindAll filter state the same condition, so exactly
        /// the deleted set is reinserted.
        /// </summary>
        public static void UpLoadByID6(SqlConnection DBConn, string xID6)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_MyBookResource WHERE LEN(xID) > 6 AND LEFT(xID,6) = '" + xSqlQ(xID6) + "'", false))
                    return;
                List<Resource> Grp9 = mLst.FindAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xID6);
                ActualDBUpLoad(DBConn, Grp9);
            }
            catch { }
            finally { }
        }
        /// <summary>
        /// Replaces only the six-character rows under a three-character prefix and leaves deeper
        /// levels in the table untouched. For example, xID3 "101" touches 101101 and 101102 but not
        /// 101101101.
        /// </summary>
        public static void UpLoad6(SqlConnection DBConn, string xID3)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_MyBookResource WHERE LEN(xID) = 6 AND LEFT(xID,3) = '" + xSqlQ(xID3) + "' ", false))
                    return;
                List<Resource> Grp9 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3);
                ActualDBUpLoad(DBConn, Grp9);
            }
            catch { }
            finally { }
        }

        /// <summary>
        /// Replaces only the nine-character rows under a six-character prefix.
        /// </summary>
        public static void UpLoad9(SqlConnection DBConn, string xID6)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_MyBookResource WHERE LEN(xID) = 9 AND LEFT(xID,6) = '" + xSqlQ(xID6) + "' ", false))
                    return;
                List<Resource> Grp9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6);
                ActualDBUpLoad(DBConn, Grp9);
            }
            catch { }
            finally { }
        }

        /// <summary>
        /// Replaces only the twelve-character rows under a nine-character prefix, including every
        /// xAUorBrand variant under it.
        /// </summary>
        public static void UpLoad12 (SqlConnection DBConn, string xID9)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_MyBookResource WHERE LEN(xID) = 12 AND LEFT(xID,9) = '" + xSqlQ(xID9) + "' ", false))
                    return;
                List<Resource> Grp12 = mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xID9);
                ActualDBUpLoad(DBConn, Grp12);
            }
            catch { }
            finally { }
        }


        /// <summary>
        /// Rewrites the whole table from the cache. Unlike the other upload methods it does not
        /// check the delete result, so the insert runs even if the delete reported failure.
        /// </summary>
        public static void UpLoadAll(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, @"DELETE FROM dbo.PTM_MyBookResource ", false);
                ActualDBUpLoad(DBConn, mLst);
            }
            catch { }
            finally { }
        }
        /// <summary>
        /// Reloads the whole cache from the table. The cache is cleared first, so if the query
        /// throws, the cache is left empty and the error is shown in a message box. When the table
        /// yields no rows, xCheckGroup is called once for each fixed group id below, in that order.
        /// </summary>
        public static void DownLoadAll(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                String xSQL = @"SELECT * FROM dbo.PTM_MyBookResource";
                SqlCommand xCmd = new SqlCommand(xSQL, DBConn);
                xCmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader xRead = xCmd.ExecuteReader())
                {
                    mLst.AddRange(ActualDBDownLoad(xRead));
                }
                if (mLst.Count == 0)
                {
                    xCheckGroup("101", DBConn);
                    xCheckGroup("103", DBConn);
                    xCheckGroup("104", DBConn);
                    xCheckGroup("105", DBConn);
                    xCheckGroup("106", DBConn);
                    xCheckGroup("110", DBConn);
                    xCheckGroup("111", DBConn);
                    xCheckGroup("112", DBConn);
                    xCheckGroup("113", DBConn);
                    xCheckGroup("114", DBConn);
                }
            }
            catch (Exception x)
            {
                System.Windows.Forms.MessageBox.Show(x.Message);
            }
            finally { }
        }

        /// <summary>
        /// Reloads either one three-character group (xAll false) or everything (xAll true). For one
        /// group, only cached entries with that prefix are removed and then replaced by the rows
        /// read back, so other groups keep their cached entries.
        /// </summary>
        public static void DownLoadGrp(SqlConnection DBConn, string xID3, bool xAll)
        {
            try
            {
                String xSQL = "";
                if (xAll == false)
                {
                    // Every cached id must be at least three characters long here. A shorter one
                    // throws, and the error goes to the message box before the query runs.
                    mLst.RemoveAll(p => p.xID.Substring(0, 3) == xID3);
                    xSQL = @"SELECT * FROM dbo.PTM_MyBookResource " +
                                 @" WHERE SUBSTRING (xID,1,3) = '" + xSqlQ(xID3) + "' ";

                }
                else
                {
                    mLst.Clear();
                    xSQL = @"SELECT * FROM dbo.PTM_MyBookResource";
                }
                SqlCommand xCmd = new SqlCommand(xSQL, DBConn);
                xCmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader xRead = xCmd.ExecuteReader())
                {
                    mLst.AddRange(ActualDBDownLoad(xRead));
                }
                // The emptiness test covers the whole cache, not just the group read. So for a
                // single group, xCheckGroup(xID3) runs only if no other group is cached either.
                if (mLst.Count == 0)
                {
                    if (xAll == true)
                    {
                        xCheckGroup("101", DBConn);
                        xCheckGroup("103", DBConn);
                        xCheckGroup("104", DBConn);
                        xCheckGroup("105", DBConn);
                        xCheckGroup("106", DBConn);
                        xCheckGroup("110", DBConn);
                        xCheckGroup("111", DBConn);
                        xCheckGroup("112", DBConn);
                        xCheckGroup("113", DBConn);
                        xCheckGroup("114", DBConn);
                    }
                    else
                    {
                        xCheckGroup(xID3, DBConn);
                    }
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
            finally { }
        }
        /// <summary>
        /// Swaps the cached group row and descendants of a six-character group for the rows read from the table
        /// whose first six id characters match.
        /// </summary>
        public static void DownLoadGrp6(SqlConnection DBConn, string xID6)
        {
            try
            {

                // Length >= 6 makes the cache removal match the table query: the group's own
                // six-character row plus every longer id under it. Unlike DownLoadGrp, there is no
                // xCheckGroup fallback when nothing comes back.
                mLst.RemoveAll(p => p.xID.Length >= 6 && p.xID.Substring(0, 6) == xID6);

                String xSQL = @"SELECT * FROM dbo.PTM_MyBookResource " +
                             @" WHERE LEFT(xID,6) = '" + xSqlQ(xID6) + "' ";

                SqlCommand xCmd = new SqlCommand(xSQL, DBConn);
                xCmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader xRead = xCmd.ExecuteReader())
                {
                    mLst.AddRange(ActualDBDownLoad(xRead));
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
            finally { }
        }
        
       

        /// <summary>
        /// Returns every nine-character entry in cache order. The list is new, but its elements are
        /// the cached Resource objects themselves.
        /// </summary>
        public static List<Resource> xGetList9()
        {
            try
            {
                return (mLst.FindAll(p => p.xID.Length == 9)).ToList();
            }
            catch { return new List<Resource>();}
            finally { }
        }
        /// <summary>
        /// Returns the name of the first cached entry with exactly this id. "-9999" marks an empty
        /// cache, an unknown id or an error, so callers compare against it instead of checking for
        /// null. xPopWB_Res does the same with the units lookup.
        /// </summary>
        public static string xGetNameFromID (string xID)
        {
            try
            {
                if (mLst.Count == 0)
                    return "-9999";
                Resource xI = new Resource();
                xI = mLst.Find(p => p.xID == xID);
                if (xI == null)
                    return "-9999";
                return xI.xName;
            }
            catch
            {
                return "-9999";
            }
            finally { }
        }
        /// <summary>
        /// Looks up a cached entry by id. Twelve-character ids are matched together with
        /// xAUorBrand, because xGetNewID12 numbers each xAUorBrand separately and the same
        /// twelve-character id can exist once per brand. Shorter ids ignore xFlag. The method
        /// returns null when the cache is empty or nothing matches, but a new empty Resource if an
        /// exception occurs.
        /// </summary>
        public static Resource xGetByID(string xID,string xFlag ="-" )
        {
            try
            {
                if (mLst.Count == 0)
                    return null;
                Resource xI = new Resource();
                if (xID.Length == 12)
                {
                    xI = mLst.Find(p => p.xID == xID && p.xAUorBrand == xFlag);
                }
                else
                {
                    xI = mLst.Find(p => p.xID == xID);
                }
                if (xI == null)
                    return null;
                return xI;
            }
            catch
            {
                return new Resource();
            }
            finally { }
        }
        /// <summary>
        /// Unlike the overload above, this ignores xAUorBrand even for twelve-character ids and
        /// returns the first match. On a miss xRes is null, not the preset empty Resource, so
        /// callers must check the return value first.
        /// </summary>
        public static bool xGetByID(string xID, out Resource xRes)
        {
            xRes = new Resource();
            try
            {
                xRes = mLst.Find(p => p.xID == xID);
                if (xRes == null)
                    return false;
                return true;
            }
            catch
            {
                return false;
            }
            finally { }
        }
        /// <summary>
        /// Returns all three-character entries, the top level, in cache order.
        /// </summary>
        public static List<Resource> xGetList3()
        {
            try
            {
                return (mLst.FindAll(p => p.xID.Length == 3)).ToList();
            }
            catch { return new List<Resource>(); }
            finally { }
        }
        /// <summary>
        /// Has no try/catch, so unlike its siblings it lets an exception reach the caller instead
        /// of returning an empty list.
        /// </summary>
        public static List<Resource> xGetList6()
        {
            return (mLst.FindAll(p => p.xID.Length == 6)).ToList();
        }
        /// <summary>
        /// Returns a shallow copy of the whole cache, so callers can add or remove items without
        /// changing mLst.
        /// </summary>
        public static List<Resource> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch { return new List<Resource>(); }
            finally { }
        }



        /// <summary>
        /// Returns the six-character children of a three-character group, sorted by id so they come
        /// out in numbering order.
        /// </summary>
        public static List<Resource> xGetList6(string xResID)
        {
            try
            {
                return (mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xResID).OrderBy(p => p.xID)).ToList();
            }
            catch { return new List<Resource>(); }
            finally { }
        }
        public static List<Resource> xGetList9(string xResID)
        {
            try
            {
                return (mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xResID).OrderBy(p => p.xID)).ToList();
            }
            catch { return new List<Resource>(); }
            finally { }
        }
        /// <summary>
        /// Returns all brand variants under the nine-character prefix, unsorted, in cache order.
        /// </summary>
        public static List<Resource> xGetList12(string xID9)
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xID9);
            }
            catch { return new List<Resource>(); }
            finally { }
        }


        /// <summary>
        /// Proposes the next six-character id under xID3: the highest existing child id plus one.
        /// String order matches numeric order for digit ids of equal length. For example, children
        /// 101101 and 101105 give 101106, and no children give xID3 + "101", e.g. 101101. A child
        /// id that is not a number makes Convert.ToInt64 throw, and "" is returned.
        /// </summary>
        public static string xGetNewID6(string xID3)
        {
            try
            {
                List<Resource> xLstAct = (mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).OrderByDescending(p => p.xID)).ToList();
                if (xLstAct.Count == 0)
                    return xID3 + "101";
                return Convert.ToString(Convert.ToInt64 (xLstAct[0].xID) + 1);
            }
            catch { return ""; }
            finally { }
        }
        /// <summary>
        /// Uses the same numbering one level down: nine-character children of xID6, starting at
        /// xID6 + "101".
        /// </summary>
        public static string xGetNewID9(string xID6)
        {
            try
            {
                List<Resource> xLstAct = (mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6).OrderByDescending(p => p.xID)).ToList();
                if (xLstAct.Count == 0)
                    return xID6 + "101";
                return Convert.ToString(Convert.ToInt64(xLstAct[0].xID) + 1);
            }
            catch { return ""; }
            finally { }
        }
        /// <summary>
        /// Uses the same numbering for twelve-character ids, but counts each xAUorBrand separately.
        /// Two brands under 101101101 each start at 101101101101, which is why xGetByID matches
        /// twelve-character ids together with xAUorBrand.
        /// </summary>
        public static string xGetNewID12(string xID9, string xAUorBrand)
        {
            try
            {
                List<Resource> xLstAct = (mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xID9 && p.xAUorBrand == xAUorBrand).OrderByDescending(p => p.xID)).ToList();
                if (xLstAct.Count == 0)
                    return xID9 + "101";
                return Convert.ToString(Convert.ToInt64(xLstAct[0].xID) + 1);
            }
            catch { return ""; }
            finally { }
        }


        /// <summary>
        /// Returns one more than the largest xSeqNo in the whole cache, not per group: sequence
        /// numbers 3, 7 and 5 give 8. An empty cache gives 1, and 0 means an exception occurred.
        /// </summary>
        public static int xGetNewSeqNo ()
        {
            try
            {
                if (mLst.Count == 0)
                    return 1;
                List<Resource> xLstAct = (mLst.OrderByDescending(p => p.xSeqNo)).ToList();
                if (xLstAct.Count == 0)
                    return 1;
                return xLstAct[0].xSeqNo + 1;
            }
            catch { return 0; }
            finally { }
        }

        /// <summary>
        /// Matches xName exactly, without trimming, unlike the name-to-id methods below. On a miss
        /// xRes is null.
        /// </summary>
        public static bool xGetByName(string xName, out Resource xRes)
        {
            xRes = new Resource();
            try
            {
                xRes = mLst.Find(p => p.xName == xName);
                if (xRes == null)
                    return false;
                return true;
            }
            catch
            {
                return false;
            }
            finally { }
        }
        /// <summary>
        /// Returns the id of the first cached entry whose trimmed name equals the trimmed argument,
        /// so " Pump" finds "Pump ". "-9999" marks an empty cache, no match or an error such as a
        /// null argument.
        /// </summary>
        public static string xGetIDFromName(string xShortName)
        {
            try
            {
                if (mLst.Count == 0)
                    return "-9999";
                Resource xI = new Resource();
                xI = mLst.Find(p => p.xName.Trim() == xShortName.Trim());
                if (xI == null)
                    return "-9999";
                return xI.xID;
            }
            catch
            {
                return "-9999";
            }
            finally { }
        }
        /// <summary>
        /// Works like the lookup above but reports through an out parameter, and xID is "-"
        /// whenever false is returned.
        /// </summary>
        public static bool xGetIDFromName(string xShortName, out string xID)
        {
            xID = "-";
            try
            {
                if (mLst.Count == 0)
                    return false;
                Resource xI = new Resource();
                xI = mLst.Find(p => p.xName.Trim() == xShortName.Trim());
                if (xI == null)
                    return false;
                xID = xI.xID;
                return true;
            }
            catch
            {
                return false;
            }
            finally { }
        }

        /// <summary>
        /// Searches the whole cache by trimmed name first and only then by trimmed code, so a name
        /// match anywhere wins over a code match on an earlier entry. For example, if entry A has
        /// code "X1" and a later entry B is named "X1", the result is B's id.
        /// </summary>
        public static bool xGetIDFromNameOrCode(string xNameOrCode, out string xID)
        {
            xID = "-";
            try
            {
                if (mLst.Count == 0)
                    return false;
                Resource xI = new Resource();
                xI = mLst.Find(p => p.xName.Trim() == xNameOrCode.Trim());
                if (xI == null)
                {
                    xI = mLst.Find(p => p.xCode.Trim() == xNameOrCode.Trim());
                    if (xI == null)
                        return false;
                }
                xID = xI.xID;
                return true;
            }
            catch
            {
                return false;
            }
            finally { }
        }

        /// <summary>
        /// Returns only the ids of the nine-character children of a six-character group, in cache
        /// order.
        /// </summary>
        public static List<string> xGetChildIDList9(string xGroupID6)
        {
            try
            {
                return (mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xGroupID6).Select(p => p.xID)).ToList();
            }
            catch { return new List<string>(); }
            finally { }
        }
        /// <summary>
        /// Fills the active worksheet with the nine-character children of a six-character group,
        /// one row each, under a header row. BeginUpdate is paired with EndUpdate in finally, so
        /// the workbook leaves update mode even when filling throws.
        /// </summary>
        public static void xPopWB_Res(DevExpress.Spreadsheet.IWorkbook xWB, string xID6)
        {
            try
            {
                xWB.BeginUpdate();
                Worksheet xWSheet = xWB.Worksheets.ActiveWorksheet;
                // Clears whatever the sheet held before, so rows from a previous group do not
                // remain below a shorter list.
                xWSheet.GetUsedRange().Clear();


                // Both styles are looked up by name below, so they are passed to
                // DevExp.CheckWBStyle first.
                DevExp.CheckWBStyle(xWB, "BOLD");
                DevExp.CheckWBStyle(xWB, "DARKRED");

                CellRange x_Row = xWSheet.Rows[0];
                x_Row.Style = xWB.Styles["BOLD"];
                xWSheet.FreezeRows(0);
                x_Row[0].Value = "xID";
                x_Row[1].Value = "Code";
                x_Row[2].Value = "Name";
                x_Row[3].Value = "Unit";
                x_Row[4].Value = "Direct Rate";
                x_Row[5].Value = "Description";

                // Column 0 carries the xID but is hidden, so only code, name, unit, rate and
                // description are visible.
                xWSheet.Columns[0].Visible = false;
                xWSheet.Columns[1].Width = 400;
                xWSheet.Columns[2].Width = 800;
                xWSheet.Columns[3].Width = 400;
                xWSheet.Columns[4].Width = 400;
                xWSheet.Columns[5].Width = 800;


                int j = 0;
                // Rows follow xSeqNo order, not id order. j starts at 1 so data begins below the
                // header in row 0.
                List<Resource> xLst = (mLst.FindAll(p=>p.xID.Length == 9 && p.xID.Substring(0,6) == xID6 ).OrderBy(p=>p.xSeqNo)).ToList();
                for (int i = 0; i < xLst.Count; i++)
                {
                    j = j + 1;
                    x_Row = xWSheet.Rows[j];
                    x_Row.Style = xWB.Styles["DARKRED"];
                    x_Row[0].Value = xLst[i].xID;
                    x_Row[1].Value = xLst[i].xCode;
                    x_Row[2].Value = xLst[i].xName;
                    string xUnitName = MyBookUnits.xGetNameFromID(xLst[i].xUnitID);
                    // The units lookup returns "-9999" for an unknown unit id, and that value is
                    // shown as an empty cell.
                    if (xUnitName == "-9999")
                    {
                        x_Row[3].Value = "";
                    }
                    else
                    {
                        x_Row[3].Value = xUnitName;
                    }
                    // For nine-character ids, xGetByID ignores the flag and returns the first
                    // cached entry with that id. If it returned null, reading xRate would throw
                    // and the remaining rows would not be written.
                    x_Row[4].Value = xGetByID(xLst[i].xID, "-").xRate;
                    x_Row[5].Value = xLst[i].xDescription;
                }

            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Rebuilds the tree with one top-level node per six-character child of xID3, sorted by id,
        /// using the id as node key and the name as text. Errors are ignored, so a failure can
        /// leave the tree partly filled.
        /// </summary>
        public static void  xPopTVGr(System.Windows.Forms.TreeView xTV, string xID3)
        {
            try
            {
                xTV.Nodes.Clear();
                List<Resource> xLst = (mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).OrderBy(p => p.xID)).ToList();
                for (int i = 0; i < xLst.Count; i++)
                {
                    xTV.Nodes.Add(xLst[i].xID, xLst[i].xName);
                }
            }
            catch
            {
                
            }
        }
    }
}
