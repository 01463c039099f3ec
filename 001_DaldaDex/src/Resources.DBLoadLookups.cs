    /*
     * Keeps the shared static list mLst of Resource records in step with the table
     * dbo.PTM_PrjResource and answers lookups against that list. DownLoad fills mLst from the
     * table, and lookups only see what was last loaded or added. The upload methods delete a
     * matching set of rows, then pass the matching part of mLst to ActualDBUpLoad, which writes it
     * back as batched INSERT statements built as SQL text. IDs form a hierarchy of 3, 6, 9 and 12
     * characters, where each level starts with its parent's ID, and new IDs come from incrementing
     * the highest sibling. Most methods catch every exception and return a fallback value instead
     * of throwing.
     */
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using CQBClasses;
    using Microsoft.Data.SqlClient;
    namespace DaldaDex
    {
        public partial class Resources
        {
            /// <summary>
            /// Doubles each single quote so the value can sit inside a '...' SQL literal, so it's
            /// becomes it''s. A null becomes an empty string, so a null field is stored as '' and
            /// not as NULL.
            /// </summary>
            static string xSqlText(string xValue)
            {
                return xValue == null ? "" : xValue.Replace("'", "''");
            }
            /// <summary>
            /// Writes the list in batches of 100 rows, one INSERT per batch, all stamped with the
            /// same user id and timestamp. With 250 items the passes cover indices 0-99, 100-199
            /// and 200-299, and the last pass stops at index 249. With exactly 100 items a second,
            /// empty pass runs and sends nothing. With an empty list no query is sent and the
            /// result is true. Any exception returns false, even if earlier batches were already
            /// sent.
            /// </summary>
            public static bool ActualDBUpLoad(SqlConnection DBConn,List<Resource> xLst)
            {
                try
                {
                    bool xOk = true;
                    int xIndex = 0;
                    int xCount = 0;
                    // Local time to the second, as 14 digits. It is taken once, so every batch of
                    // this call carries the same xTimeStamp.
                    string xTS = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                    do
                    {
                        bool xHasRecords = false;
                        StringBuilder sb = new StringBuilder();
                        for (int i = 0; i < 100; i++)
                        {
                            // After the inner loop, xIndex holds the last index tried
                            // (xCount*100+99). The do-while condition uses it to decide whether
                            // another batch is needed.
                            xIndex = xCount * 100 + i;
                            if (xIndex < xLst.Count)
                            {
                                // Each row is a leading comma plus a parenthesised tuple. The
                                // leading comma of the first tuple is removed with Substring(1)
                                // when the query is built. String fields go through xSqlText,
                                // which doubles single quotes. Numbers are written in the invariant
                                // culture and boolean fields through their default ToString, inside
                                // quotes, and rely on SQL Server converting the text.
                                sb.Append(",('" + xSqlText(xLst[xIndex].xID) + "','" + xSqlText(xLst[xIndex].xCode) + "','" + xSqlText(xLst[xIndex].xName) + "','" + xSqlText(xLst[xIndex].xDescription) + "','"
                                            + xSqlText(xLst[xIndex].xUnitID) + "','" + xLst[xIndex].xRate.ToString(CultureInfo.InvariantCulture) + "','" + xLst[xIndex].xAdvNoticeDays.ToString(CultureInfo.InvariantCulture) + "','" + xLst[xIndex].xRoundOff + "','" + xLst[xIndex].xMultiTask + "','" + xLst[xIndex].xCapacity.ToString(CultureInfo.InvariantCulture) + "','" + xLst[xIndex].xMTDist.ToString(CultureInfo.InvariantCulture) + "','"
                                            + xLst[xIndex].xAUMF.ToString(CultureInfo.InvariantCulture) + "','" + xLst[xIndex].xSeqNo + "','" + xLst[xIndex].V1 + "','"
                                            + xSqlText(xLst[xIndex].xAUorBrand) + "','" + xSqlText(xLst[xIndex].xRefCode1) + "','"
                                            + xSqlText(xLst[xIndex].xRefCode2) + "','" +
                                              xLst[xIndex].xQuantityT.ToString(CultureInfo.InvariantCulture) + "','" +
                                              xLst[xIndex].xQuantityE.ToString(CultureInfo.InvariantCulture) + "','" +
                                            xLst[xIndex].xAmount.ToString(CultureInfo.InvariantCulture) + "','" +
                                            xLst[xIndex].xRateExec.ToString(CultureInfo.InvariantCulture) + "','" +
                                            xLst[xIndex].xShow + "','" +
                                            xLst[xIndex].xIsItem + "','" +
                                            xLst[xIndex].xForPlanning + "','" +
                                            xLst[xIndex].xCompletionBy + "','" +
                                            xLst[xIndex].xDepth.ToString(CultureInfo.InvariantCulture) + "','" +
                                            xLst[xIndex].xWidth.ToString(CultureInfo.InvariantCulture) + "','" +
                                            xLst[xIndex].xFixedDuration + "','" +
                                            xLst[xIndex].xLayerLag + "','" +
                                            xLst[xIndex].xPercent.ToString(CultureInfo.InvariantCulture) + "','" +
                                            xSqlText(xLst[xIndex].xWBSLevel) + "','" +
                                            xLst[xIndex].xSumActivity + "','" +
                                            xLst[xIndex].xCount.ToString(CultureInfo.InvariantCulture) + "','" +
                                            xSqlText(xLst[xIndex].xType) + "','" +
                                            xSqlText(xLst[xIndex].xV) + "','" +
                                            xSqlText(GVar.ConnString.UserID) + "','" +
                                            xTS + "')");
                                // Marks the batch as non-empty. Without this check an empty batch
                                // would reach Substring(1) on an empty string, which throws, and
                                // the catch would turn the whole upload into false.
                                xHasRecords = true;
                            }
                        }
                        xCount++;
                        if (xHasRecords)
                        {
                            // The column order here must match the value order appended above,
                            // field by field. Adding or moving a field means changing both in the
                            // same position.
                            string xQry = "INSERT INTO dbo.PTM_PrjResource (xID,xCode,xName,xDescription,xUnitID,xRate,xAdvNoticeDays,xRoundOff,xMultiTask,xCapacity,xMTDist,xAUMF,xSeqNo,V1,xAUorBrand,xRefCode1,xRefCode2," +
                            "xQuantityT,xQuantityE,xAmount,xRateExec,xShow,xIsItem,xForPlanning,xCompletionBy,xDepth,xWidth,xFixedDuration,xLayerLag,xPercent,xWBSLevel,xSumActivity,xCount,xType,xV,xUserId,xTimeStamp) VALUES" + sb.ToString().Substring(1);
                            // A failed batch makes the result false; the later batches are
                            // still sent.
                            if (!CQSQL.ExeNonQuery(DBConn, xQry, false)) xOk = false;
                        }
                    } while (xIndex < xLst.Count);
                    return xOk;
                }
                catch { return false; }
            }
            public static bool UpLoad3(SqlConnection DBConn)
            {
                try
                {
                    // Clears all top-level rows, meaning those with a 3-character xID, before
                    // writing them again. If the delete fails, nothing is uploaded and the method
                    // returns false. The delete and the inserts run in one transaction, so a
                    // refused insert keeps the stored rows and returns false.
                    CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                    if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjResource WHERE LEN(xID) =  3", false))
                    {
                        CQSQL.ExeNonQuery(DBConn, "ROLLBACK TRANSACTION", false);
                        return false;
                    }
                    // Only 3-character IDs are written back, which matches the delete filter, so
                    // deeper rows stay as stored.
                    List<Resource> xLst = mLst.FindAll(p => p.xID.Length == 3);
                    bool xDone = ActualDBUpLoad(DBConn, xLst);
                    CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
                    return xDone;
                }
                catch { return false; }
            }
            public static void UpLoadByGrp(SqlConnection DBConn, string xID3)
            {
                try
                {
                    // Replaces every descendant of one top-level group, meaning rows whose xID is
                    // longer than 3 and starts with xID3. The group row itself is left alone. The
                    // upload still runs even if the delete reports failure. The delete and the
                    // inserts run in one transaction, so a refused insert keeps the stored rows.
                    CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                    string xQry = "DELETE FROM dbo.PTM_PrjResource WHERE LEN(xID) > 3 AND LEFT(xID,3) = '" + xSqlText(xID3) + "' ";
                    CQSQL.ExeNonQuery(DBConn, xQry, false);
                    // Uses the same filter in memory as the DELETE above. For example, with xID3
                    // "101" it picks "101102" and "101102101" but not "101" itself.
                    List<Resource> xLst = mLst.FindAll(p => p.xID.Length > 3 && p.xID.Substring(0,3) == xID3);
                    bool xDone = ActualDBUpLoad(DBConn, xLst);
                    // The outcome is not reported; the method returns nothing whether the upload
                    // worked or not.
                    CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
                }
                catch { }
            }
            public static bool RIUpLoadAll(SqlConnection DBConn)
            {
                try
                {
                    // Removes every row in the table, then writes the whole in-memory list back.
                    // After this the table mirrors mLst exactly. The delete and the inserts run in
                    // one transaction, so a refused insert keeps the stored rows and returns false.
                    CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                    string xQry = "DELETE FROM dbo.PTM_PrjResource ";
                    CQSQL.ExeNonQuery(DBConn, xQry, false);
                    // Passes mLst itself, so the rows written are whatever the live list holds at
                    // this moment.
                    bool xDone = ActualDBUpLoad(DBConn, mLst);
                    CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
                    return xDone;
                }
                catch { return false; }
            }
            public static void UpLoadSingle(SqlConnection DBConn, string xID)
            {
                try
                {
                    // Delete and reinsert one row by xID, in one transaction. If no in-memory
                    // resource has this xID, a null ends up in the list and ActualDBUpLoad throws
                    // inside its own catch. The delete is then rolled back and the row kept.
                    CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                    string xQry = "DELETE FROM dbo.PTM_PrjResource WHERE xID = '" + xSqlText(xID) + "' ";
                    bool xRslt = CQSQL.ExeNonQuery(DBConn, xQry, false);
                    if (!xRslt)
                    {
                        CQSQL.ExeNonQuery(DBConn, "ROLLBACK TRANSACTION", false);
                        return;
                    }
                    // Find returns the first match, so if xID appears more than once in mLst, only
                    // that first entry is written back.
                    Resource xRes = mLst.Find(p => p.xID == xID);
                    List<Resource> xLst = new List<Resource> {xRes};
                    bool xDone = ActualDBUpLoad(DBConn, xLst);
                    CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
                }
                catch { }
            }
            /// <summary>
            /// Turns every row of the reader into a new Resource. Most string columns are trimmed,
            /// but xRefCode1, xRefCode2, xWBSLevel, xType and xV keep their padding. Numbers go
            /// through ToString and Convert, which uses the current culture. A DBNull in any
            /// converted column other than xAdvNoticeDays gives an empty string, and the conversion
            /// throws. One bad row makes the call return an empty list and drops the rows already
            /// read.
            /// </summary>
            public static List<Resource> ActualDBDownLoad(SqlDataReader oReader)
            {
                try
                {
                    List<Resource> xLst = new List<Resource>();
                    while (oReader.Read())
                    {
                        Resource xRes = new Resource();
                        xRes.xID = oReader["xID"].ToString().Trim();
                        xRes.xCode = oReader["xCode"].ToString().Trim();
                        xRes.xName = oReader["xName"].ToString().Trim();
                        xRes.xDescription = oReader["xDescription"].ToString().Trim();
                        xRes.xUnitID = oReader["xUnitID"].ToString().Trim();
                        xRes.xRate = Convert.ToDouble(oReader["xRate"].ToString());
                        xRes.xRoundOff = Convert.ToBoolean(oReader["xRoundOff"].ToString());
                        xRes.xMultiTask = Convert.ToInt16(oReader["xMultiTask"].ToString());
                        xRes.xCapacity = Convert.ToDouble(oReader["xCapacity"].ToString());
                        xRes.xMTDist = Convert.ToDouble(oReader["xMTDist"].ToString());
                        xRes.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString());
                        xRes.V1 = Convert.ToInt32(oReader["V1"].ToString());
                        xRes.xAUorBrand = oReader["xAUorBrand"].ToString().Trim();
                        xRes.xAUMF = Convert.ToDouble(oReader["xAUMF"].ToString());
                        xRes.xRefCode1 =oReader["xRefCode1"].ToString();
                        xRes.xRefCode2 =oReader["xRefCode2"].ToString();
                        xRes.xQuantityT =Convert.ToDouble(oReader["xQuantityT"].ToString());
                        xRes.xQuantityE =Convert.ToDouble(oReader["xQuantityE"].ToString());
                        xRes.xAmount = Convert.ToDouble( oReader["xAmount"].ToString());
                        xRes.xRateExec =Convert.ToDouble(oReader["xRateExec"].ToString());
                        xRes.xShow =Convert.ToBoolean(oReader["xShow"].ToString());
                        xRes.xIsItem = Convert.ToBoolean(oReader["xIsItem"].ToString());
                        xRes.xForPlanning =Convert.ToBoolean(oReader["xForPlanning"].ToString());
                        // Convert.ToChar needs a string of exactly one character. An empty or
                        // longer value throws and empties the whole result.
                        xRes.xCompletionBy =Convert.ToChar(oReader["xCompletionBy"].ToString());
                        xRes.xDepth = Convert.ToDouble(oReader["xDepth"].ToString());
                        xRes.xWidth =Convert.ToDouble(oReader["xWidth"].ToString());
                        xRes.xFixedDuration =Convert.ToInt16(oReader["xFixedDuration"].ToString());
                        xRes.xLayerLag = Convert.ToInt16(oReader["xLayerLag"].ToString());
                        xRes.xPercent = Convert.ToDouble(oReader["xPercent"].ToString());
                        xRes.xWBSLevel = oReader["xWBSLevel"].ToString();
                        xRes.xSumActivity = Convert.ToBoolean(oReader["xSumActivity"].ToString());
                        xRes.xCount =Convert.ToDouble(oReader["xCount"].ToString());
                        xRes.xType = oReader["xType"].ToString();
                        xRes.xV = oReader["xV"].ToString();
                        // xAdvNoticeDays is the only column checked for DBNull. A null there
                        // becomes 1 instead of failing the row.
                        if (oReader["xAdvNoticeDays"] != System.DBNull.Value)
                        {
                            xRes.xAdvNoticeDays = Convert.ToDouble(oReader["xAdvNoticeDays"].ToString());
                        }
                        else
                        {
                            xRes.xAdvNoticeDays = 1;
                        }
                        xLst.Add(xRes);
                    }
                    return xLst;
                }
                catch { return new List<Resource>(); }
            }
            public static void DownLoad(SqlConnection DBConn)
            {
                try
                {
                    // mLst is cleared before the query runs, so if the query fails the list stays
                    // empty and every lookup finds nothing.
                    mLst.Clear();
                    SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjResource", DBConn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    using (SqlDataReader oReader = cmd.ExecuteReader())
                    {
                        // Replaces mLst with a new list object, so code still holding the old list
                        // no longer sees the current data.
                        mLst=ActualDBDownLoad(oReader);
                    }
                    // Runs only if the read succeeded; an exception earlier in the method skips
                    // it.
                    CheckAllGrps();
                }
                catch { }
            }
            /// <summary>
            /// Optionally empties mLst, appends the given resources and rewrites the whole table
            /// from the result. IDs are not checked against existing entries, so re-adding an ID
            /// creates duplicates in both mLst and the table.
            /// </summary>
            public static void RIAddRange(SqlConnection DBConn, List<Resource> xLst, bool xClear)
            {
                try
                {
                    if (xClear)
                    {
                        mLst.Clear();
                    }
                    mLst.AddRange(xLst);
                    RIUpLoadAll(DBConn);
                }
                catch { }
            }
            /// <summary>
            /// Drops every in-memory entry whose xIsItem is false and keeps the items. It then
            /// appends xLst and rewrites the whole table, so the non-item part of the table is
            /// replaced by xLst.
            /// </summary>
            public static void RAddRange(SqlConnection DBConn, List<Resource> xLst)
            {
                try
                {
                    mLst.RemoveAll(p => p.xIsItem == false);
                    mLst.AddRange(xLst);
                    RIUpLoadAll(DBConn);
                }
                catch { }
            }
            /// <summary>
            /// Copies back from dbo.xDel_PTM_PrjResource every row whose DelTimeStamp matches. Only
            /// the listed columns are set, and the rows keep their stored xUserId and xTimeStamp.
            /// mLst is not touched, so the recovered rows appear in memory only after the next
            /// DownLoad.
            /// </summary>
            public static bool Recover(SqlConnection DBConn, string xDelTimeStamp)
            {
                try
                {
                    string xQry = "INSERT INTO dbo.PTM_PrjResource (xID,xCode,xName,xDescription,xUnitID,xRate,xRoundOff,xMultiTask,xCapacity" +
                    ",xMTDist,xAUMF,xSeqNo,V1,xAUorBrand,xAdvNoticeDays,xUserId,xTimeStamp)" +
                    "SELECT xID, xCode, xName, xDescription, xUnitID, xRate, xRoundOff, xMultiTask, xCapacity, xMTDist, xAUMF, xSeqNo, V1, xAUorBrand, xAdvNoticeDays, xUserId, xTimeStamp FROM dbo.xDel_PTM_PrjResource" +
                    " WHERE DelTimeStamp = '" + xSqlText(xDelTimeStamp) + "'";
                    return CQSQL.ExeNonQuery(DBConn, xQry, false);
                }
                catch { return false; }
            }
            /// <summary>
            /// Builds the next 9-character ID under a 6-character parent. With no children it is
            /// the parent plus "101". Otherwise it is the highest existing child plus one, as a
            /// number. For example, children 101102101 and 101102105 give 101102106. This method
            /// has no try, so a non-numeric ID throws to the caller.
            /// </summary>
            public static string xGetNewID9(string xID6)
            {
                List<Resource> xLstNew = (from p in mLst.FindAll(p => p.xID.Length == 9 && (p.xID.Substring(0, 6) == xID6)) orderby p.xID descending select p).ToList();
                if (xLstNew.Count == 0)
                {
                    return xID6 + "101";
                }
                else
                {
                    return System.Convert.ToString((System.Convert.ToInt64(xLstNew[0].xID) + 1));
                }
            }
            /// <summary>
            /// Same scheme one level down, for 12-character IDs under a 9-character parent. On any
            /// exception it returns an empty string.
            /// </summary>
            static string xGetNewID12(string xID9)
            {
                try
                {
                    List<Resource> xLstNew = (from p in mLst.FindAll(p => p.xID.Length == 12 && (p.xID.Substring(0, 9) == xID9)) orderby p.xID descending select p).ToList();
                    if (xLstNew.Count == 0)
                    {
                        return xID9 + "101";
                    }
                    else
                    {
                        return System.Convert.ToString((System.Convert.ToInt64(xLstNew[0].xID) + 1));
                    }
                }
                catch { return ""; }
            }
            /// <summary>
            /// Same scheme for 6-character IDs under a 3-character group. On any exception it
            /// returns "-", a different fallback from the 12-character version.
            /// </summary>
            public static string xGetNewID6(string xID3)
            {
                try
                {
                    List<Resource> xLstNew = (from p in mLst.FindAll(p => p.xID.Length == 6 && (p.xID.Substring(0, 3) == xID3)) orderby p.xID descending select p).ToList();
                    if (xLstNew.Count == 0)
                    {
                        return xID3 + "101";
                    }
                    else
                    {
                        return System.Convert.ToString((System.Convert.ToInt64(xLstNew[0].xID) + 1));
                    }
                }
                catch { return "-"; }
            }
            /// <summary>
            /// Returns the highest xSeqNo plus one, so sequence numbers 3, 7 and 5 give 8. It
            /// returns 1 for an empty list and 0 if an exception occurs.
            /// </summary>
            public static int xGetNewSeqNo()
            {
                try
                {
                    if (mLst.Count == 0)
                    {
                        return 1;
                    }
                    List<Resource> xLstNew = (from p in mLst orderby p.xSeqNo descending select p).ToList();
                    if (xLstNew.Count == 0)
                    {
                        return 1;
                    }
                    return xLstNew[0].xSeqNo + 1;
                }
                catch { return 0; }
            }
            /// <summary>
            /// Returns the IDs of the 9-character children of a 6-character parent, in mLst order.
            /// </summary>
            public static List<string> xGetChildIDList9(string xGroupID6)
            {
                try
                {
                    return (from p in mLst.FindAll(p => p.xID.Length == 9 && (p.xID.Substring(0, 6) == xGroupID6)) select p.xID).ToList();
                }
                catch { return new List<string>(); }
            }
            /// <summary>
            /// Returns the stored instance itself, so changes to it change mLst. A missing ID
            /// yields a new default Resource instead of null, so callers cannot detect absence with
            /// a null check.
            /// </summary>
            public static Resource xGetByID(string xID)
            {
                try
                {
                    Resource xRes = mLst.Find(p => p.xID == xID);
                    if (xRes == null)
                    {
                        return new Resource();
                    }
                    return xRes;
                }
                catch { return new Resource(); }
            }
            /// <summary>
            /// Results follow mLst order, not the order of xLstID. Repeating an ID in the request
            /// does not repeat it in the result.
            /// </summary>
            public static List<Resource> xGetLstByLstID(List<string> xLstID)
            {
                try
                {
                    return mLst.FindAll(p => xLstID.Contains(p.xID) == true);
                }
                catch { return new List<Resource>(); }
            }
            /// <summary>
            /// Unlike xGetLstByLstID, results follow the request order. An ID asked for twice
            /// appears twice, and unknown IDs are skipped.
            /// </summary>
            public static List<Resource> xGetLstByLstID1(List<string> xLstID)
            {
                try
                {
                    List<Resource> xLst = new List<Resource>();
                    for (int i = 0; i < xLstID.Count; i++)
                    {
                        Resource xRes = mLst.Find(p => p.xID == xLstID[i]);
                        if (xRes != null)
                        {
                            xLst.Add(xRes);
                        }
                    }
                    return xLst;
                }
                catch { return new List<Resource>(); }
            }
            /// <summary>
            /// Unlike xGetByID, this returns null when the ID is missing.
            /// </summary>
            public static Resource xGetByIDWithOrgRate(string xID)
            {
                try
                {
                    return mLst.Find(p => p.xID == xID);
                }
                catch { return new Resource(); }
            }
            /// <summary>
            /// The new Resource assigned first is replaced by Find's result, so on a miss the out
            /// value is null, not an empty Resource.
            /// </summary>
            public static bool xGetByID(string xID, out Resource xRes)
            {
                xRes = new Resource();
                try
                {
                    xRes = mLst.Find(p => p.xID == xID);
                    if (xRes == null)
                    {
                        return false;
                    }
                    return true;
                }
                catch { return false; }
            }
            /// <summary>
            /// Looks for an exact, case-sensitive match on the trimmed name first and falls back to
            /// the code, so a name match wins over a code match. xID stays "-" when nothing is
            /// found.
            /// </summary>
            public static bool xGetIDFromNameOrCode(string xNameOrCode, out string xID)
            {
                xID = "-";
                try
                {
                    if (mLst.Count == 0)
                    {
                        return false;
                    }
                     Resource xRes = new Resource();
                     xRes = mLst.Find(p => p.xName.Trim() == xNameOrCode.Trim());
                     if (xRes == null)
                     {
                         xRes = mLst.Find(p => p.xCode.Trim() == xNameOrCode.Trim());
                         if (xRes == null)
                         {
                             return false;
                         }
                     }
                     xID = xRes.xID;
                     return true;
                }
                catch { return false; }
            }
            /// <summary>
            /// Both sides are lowercased and trimmed, so "Crane " matches a stored "crane". On a
            /// miss the out value is null.
            /// </summary>
            public static bool xGetByName(string xName, out Resource xRes)
            {
                xRes = new Resource();
                try
                {
                    xRes = mLst.Find(p => p.xName.ToLower().Trim() == xName.ToLower().Trim());
                    if (xRes == null)
                    {
                        return false;
                    }
                    return true;
                }
                catch { return false; }
            }
            /// <summary>
            /// Only the argument is trimmed, so a stored name with surrounding spaces never matches
            /// here, though it does in the out overload. ToLower uses the current culture.
            /// </summary>
            public static Resource? xGetByName(string xName)
            {
                try
                {
                    return mLst.Find(p => p.xName.ToLower() == xName.ToLower().Trim());
                }
                catch { return null; }
            }
            /// <summary>
            /// Returns the 12-character children of a 9-character parent, in mLst order.
            /// </summary>
            static List<Resource> GetList12(string xID9)
            {
                try
                {
                    List<Resource> xLst = new List<Resource>();
                    xLst = mLst.FindAll(p => p.xID.Length == 12 && (p.xID.Substring(0, 9) == xID9));
                    return xLst;
                }
                catch { return new List<Resource>(); }
            }
            /// <summary>
            /// Case-insensitive match on the trimmed argument. It returns "-9999" when no name
            /// matches and "000" if an exception occurs.
            /// </summary>
            public static string xGetIDFromName(string xName)
            {
                try
                {
                    Resource xRes = mLst.Find(p => p.xName.ToLower() == xName.ToLower().Trim());
                    if (xRes == null)
                    {
                        return "-9999";
                    }
                    return xRes.xID;
                }
                catch { return "000"; }
            }
            /// <summary>
            /// Returns "-" for an empty list or an unknown ID, and "000" if an exception occurs.
            /// </summary>
            public static string xGetNameFromID(string xID)
            {
                try
                {
                    if (mLst.Count == 0)
                    {
                        return "-";
                    }
                    Resource xRes = mLst.Find(p => p.xID == xID);
                    if (xRes == null)
                    {
                        return "-";
                    }
                    return xRes.xName;
                }
                catch { return "000"; }
            }
            /// <summary>
            /// Names come back in mLst order and unknown IDs are left out, so the result can be
            /// shorter than xLstID and need not line up with it.
            /// </summary>
            public static List<string> xGetNameFromID(List<string> xLstID)
            {
                try
                {
                    return (from p in mLst.FindAll(p => xLstID.Contains(p.xID) == true) select p.xName).ToList();
                }
                catch { return new List<string>(); }
            }
            /// <summary>
            /// xName stays an empty string unless a match is found.
            /// </summary>
            public static bool xGetNameFromID(string xID, out string xName)
            {
                xName = "";
                try
                {
                    if (mLst.Count == 0)
                    {
                        return false;
                    }
                    Resource xRes = mLst.Find(p => p.xID == xID); ;
                    if (xRes == null)
                    {
                        return false;
                    }
                    xName = xRes.xName;
                    return true;
                }
                catch { return false; }
            }
            /// <summary>
            /// Returns the top-level (3-character) entries ordered by xSeqNo, not by ID.
            /// </summary>
            public static List<Resource> xGetList3()
            {
                try
                {
                    return mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                }
                catch { return new List<Resource>(); }
            }
            /// <summary>
            /// Works like xGetLstByLstID1 through the out overload of xGetByID: request order is
            /// kept and unknown IDs are skipped.
            /// </summary>
            public static List<Resource> xGetListFromList(List<string> xLst)
            {
                try
                {
                    List<Resource> xLstRet = new List<Resource>();
                    for (int i = 0; i < xLst.Count; i++)
                    {
                        Resource xRes = new Resource();
                        if (xGetByID(xLst[i], out xRes))
                        {
                            xLstRet.Add(xRes);
                        }
                    }
                    return xLstRet;
                }
                catch { return new List<Resource>(); }
            }
            /// <summary>
            /// Returns every 6-character entry in mLst order, unsorted, unlike the overload that
            /// takes a group ID.
            /// </summary>
            public static List<Resource> xGetList6()
            {
                try
                {
                    return mLst.FindAll(p => p.xID.Length == 6).ToList();
                }
                catch { return new List<Resource>(); }
            }
            /// <summary>
            /// Returns the 6-character children of one group, sorted by xID.
            /// </summary>
            public static List<Resource> xGetList6(string xResID3)
            {
                try
                {
                    return mLst.FindAll(p => p.xID.Length == 6 && (p.xID.Substring(0, 3) == xResID3)).OrderBy(p => p.xID).ToList();
                }
                catch { return new List<Resource>(); }
            }
            /// <summary>
            /// Returns the 9-character children of one 6-character parent, sorted by xID.
            /// </summary>
            public static List<Resource> xGetList9(string xResID6)
            {
                try
                {
                    return mLst.FindAll(p => p.xID.Length == 9 && (p.xID.Substring(0, 6) == xResID6)).OrderBy(p => p.xID).ToList();
                }
                catch { return new List<Resource>(); }
            }
            /// <summary>
            /// Returns every 9-character entry in mLst order.
            /// </summary>
            public static List<Resource> xGetList9()
            {
                try
                {
                    return mLst.FindAll(p => p.xID.Length == 9).ToList();
                }
                catch { return new List<Resource>(); }
            }
            /// <summary>
            /// Has no try, unlike its neighbours, so an exception reaches the caller. The result is
            /// in mLst order, not sorted.
            /// </summary>
            public static List<Resource> xGetList12(string xResID9)
            {
                return mLst.FindAll(p => p.xID.Length == 12 && (p.xID.Substring(0, 9) == xResID9)).ToList();
            }
            /// <summary>
            /// Returns every entry with this exact ID. More than one comes back only if the ID is
            /// duplicated in mLst.
            /// </summary>
            public static List<Resource> xGetListAll(string xID)
            {
                return mLst.FindAll(p => (p.xID == xID)).ToList();
            }
            /// <summary>
            /// OrderBy is a stable sort, so entries with equal xSeqNo keep their mLst order.
            /// </summary>
            public static List<Resource> xGetListAll()
            {
                try
                {
                    return mLst.OrderBy(p => p.xSeqNo).ToList();
                }
                catch { return new List<Resource>(); }
            }
            /// <summary>
            /// A capacity is reported only for resources with xRoundOff set. For all others, and
            /// for unknown IDs, it returns false and xCapacity stays 0.
            /// </summary>
            public static bool xGetCapacity(string xResID, out double xCapacity)
            {
                xCapacity = 0;
                try
                {
                    Resource xRes = mLst.Find(p => p.xID == xResID);
                    if (xRes == null)
                    {
                        return false;
                    }
                    if (!xRes.xRoundOff)
                    {
                        return false;
                    }
                    xCapacity = xRes.xCapacity;
                    return true;
                }
                catch { return false; }
            }
            /// <summary>
            /// Matches the trimmed name exactly and case-sensitively, unlike the string-returning
            /// overload, which lowercases both sides. xId stays "-9999" on a miss.
            /// </summary>
            public static bool xGetIDFromName(string xName, out string xId)
            {
                xId = "-9999";
                try
                {
                    if (mLst.Count == 0)
                    {
                        return false;
                    }
                    Resource xRes = new Resource();
                    xRes = mLst.Find(p => p.xName.Trim() == xName.Trim());
                    if (xRes == null)
                    {
                        return false;
                    }
                    xId = xRes.xID;
                    return true;
                }
                catch { return false; }
            }                                                
            /// <summary>
            /// Builds "name : unit" with the unit name from Units.xGetNameFromID. It returns "-"
            /// for an unknown ID and an empty string if an exception occurs.
            /// </summary>
            public static string xGetNameAndUnit(string xId)
            {
                string xRes = "";
                try
                {
                    Resource yRes = mLst.Find(p => p.xID == xId);
                    if (yRes == null)
                    {
                        return "-";
                    }
                    string xUnit = Units.xGetNameFromID(yRes.xUnitID);
                    xRes = yRes.xName + " : " + xUnit;
                    return xRes;
                }
                catch { return ""; }
            }
            /// <summary>
            /// Returns "-" for an unknown resource and an empty string if an exception occurs.
            /// </summary>
            public static string xGetUnitName(string xId)
            {
                try
                {
                    Resource yRes = mLst.Find(p => p.xID == xId);
                    if (yRes == null)
                    {
                        return "-";
                    }
                    return Units.xGetNameFromID(yRes.xUnitID);
                }
                catch { return ""; }
            }
            /// <summary>
            /// Gives the same result as xGetChildIDList9, but on an exception it also shows the
            /// message in a dialog box.
            /// </summary>
            public static List<string> xGetChildIDList(string xID6)
            {
                try
                {
                    return (from p in mLst.FindAll(p => p.xID.Length == 9 && (p.xID.Substring(0, 6) == xID6)) select p.xID).ToList();
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); return new List<string>(); }
            }
        }
    }
