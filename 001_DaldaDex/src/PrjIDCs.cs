/*
 * Keeps an in-memory list of IDC entries, looked up by plan ID, item ID and sometimes type, and
 * synchronises it with the dbo.PTM_PrjIDC table. It also shows the list in tree views and
 * DevExpress worksheets. Item IDs form a hierarchy by length: a 6-character ID begins with its
 * 3-character parent, a 9-character ID with its 6-character parent, and a 12-character ID with its
 * 9-character parent. DownLoad fills the shared static list from the table, and the query, tree
 * and sheet methods read it. Edits from sheets, files and the resource tree change it in place,
 * and an UpLoad method writes them back: it deletes the matching table rows, then reinserts the
 * cached ones in parameterised batches. Most methods catch every exception and return false, zero,
 * an empty list or nothing, so a failure often shows only as a missing result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;

namespace DaldaDex
{
    public class PrjIDCs
    {
        /// <summary>
        /// Shared cache of the rows loaded from, or to be written to, dbo.PTM_PrjIDC, across all
        /// plans. Every query, tree and sheet method reads it. UpLoad writes all of it back, so
        /// whatever the cache holds at that moment becomes the whole table.
        /// </summary>
        private static List<PrjIDC> mLst = new List<PrjIDC>();

        /// <summary>
        /// True only when the last DownLoad read every row of the table.
        /// </summary>
        private static bool mDownLoadOk = false;

        /// <summary>
        /// Runs one parameterised statement, opening the connection first if it is not open and
        /// leaving it open afterwards. Any exception, whether on open or on execute, is swallowed
        /// and reported only as false, so callers must check the result to know that the statement
        /// ran.
        /// </summary>
        private static bool ExeNonQueryParams(SqlConnection DBConn, string xSql, List<SqlParameter> xLstParams)
        {
            try
            {
                // Opening only when needed lets one connection be reused across every batch of an
                // upload.
                if (DBConn.State != ConnectionState.Open) { DBConn.Open(); }
                using (SqlCommand sqlComm = new SqlCommand(xSql, DBConn))
                {
                    sqlComm.CommandType = CommandType.Text;
                    sqlComm.Parameters.AddRange(xLstParams.ToArray());
                    sqlComm.ExecuteNonQuery();
                }
                return true;
            }
            catch { return false; }
        }

        private static string AddParams(List<SqlParameter> xLstParams, string xPrefix, object[] xVals)
        {
            var xNames = new List<string>();
            for (int i = 0; i < xVals.Length; i++)
            {
                var xName = xPrefix + i.ToString();
                xLstParams.Add(new SqlParameter(xName, xVals[i] ?? ""));
                xNames.Add(xName);
            }
            return string.Join(",", xNames);
        }

        /// <summary>
        /// Replaces the whole table with the whole cache.
        /// </summary>
        public static bool UpLoad(SqlConnection DBConn)
        {
            try
            {
                // A failed delete returns false before any row is inserted, so cached rows are
                // never appended on top of the old table contents.
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjIDC", false))
                {
                    return false;
                }

                return ActualDBUpLoad(DBConn, mLst);
            }
            catch { return false; }
        }
        /// <summary>
        /// Refreshes only the 12-character items under one 9-character parent. It deletes the table
        /// rows whose ID has length 12 and starts with xID9, then reinserts the cached rows that
        /// pass the same test. Neither step filters by plan, so the children of that parent are
        /// replaced in every plan.
        /// </summary>
        public static bool UpLoad12By9(SqlConnection DBConn, string xID9)
        {
            try
            {
                if (!ExeNonQueryParams(DBConn, "DELETE FROM dbo.PTM_PrjIDC WHERE  LEN(xItemID) = 12 AND LEFT(xItemID,9) = @xID9  ",
                    new List<SqlParameter> { new SqlParameter("@xID9", xID9 ?? "") }))
                {
                    return false;
                }

                // The length test runs first, so Substring never sees an ID shorter than nine
                // characters.
                List<PrjIDC> xLst12 = mLst.FindAll(p => p.xItemID.Length == 12 && p.xItemID.Substring(0, 9) == xID9);
                return ActualDBUpLoad(DBConn, xLst12);
            }
            catch { return false; }
        }
        /// <summary>
        /// Replaces all table rows of one plan with that plan's cached rows, whatever their type or
        /// ID length. A null plan ID is sent to SQL as an empty string.
        /// </summary>
        public static bool UpLoadByMonth(SqlConnection DBConn, string xPlanID)
        {
            try
            {
                if (!ExeNonQueryParams(DBConn, "DELETE FROM dbo.PTM_PrjIDC WHERE xPlanID = @xPlanID ",
                    new List<SqlParameter> { new SqlParameter("@xPlanID", xPlanID ?? "") }))
                {
                    return false;
                }
                // The cache filter uses xPlanID as passed. Entries loaded with a NULL plan ID are
                // stored as "-", so they are selected only when "-" is passed.
                List<PrjIDC> xLstByPlanID = mLst.FindAll(p => p.xPlanID == xPlanID);
                return ActualDBUpLoad(DBConn, xLstByPlanID);
            }
            catch { return false; }
        }

        /// <summary>
        /// Same as UpLoadByMonth but restricted to rows whose type is exactly "Percent".
        /// xSaveWS_Percent and xReadFile_Percent save through this method, leaving Monthly and
        /// Lumpsum rows of the plan untouched.
        /// </summary>
        public static bool UpLoadByTypeIsPercent(SqlConnection DBConn, string xPlanID)
        {
            try
            {
                if (!ExeNonQueryParams(DBConn, "DELETE FROM dbo.PTM_PrjIDC WHERE xPlanID = @xPlanID AND xType = 'Percent' ",
                    new List<SqlParameter> { new SqlParameter("@xPlanID", xPlanID ?? "") }))
                {
                    return false;
                }
                List<PrjIDC> xLstByPlanID = mLst.FindAll(p => p.xPlanID == xPlanID && p.xType == "Percent");
                return ActualDBUpLoad(DBConn, xLstByPlanID);
            }
            catch { return false; }
        }
        /// <summary>
        /// Inserts the given items in batches of 100 rows. Each row takes 11 parameters, so a batch
        /// uses 1100, which stays under SQL Server's limit of 2100 parameters per command. Every
        /// batch is sent; false is returned if any batch failed.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<PrjIDC> xLst)
        {
            try
            {
                bool bOK = true;
                int x = 0, xC = 0;
                // One timestamp in yyyyMMddHHmmss form is shared by every row of this call, so all
                // rows written together carry the same value.
                string xTimeStamp = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                // Pass xC covers list indexes xC*100 to xC*100+99, and after the inner loop x
                // holds xC*100+99. Example with 250 items: the passes cover 0-99, 100-199 and
                // 200-249, then x is 299 and the loop ends. With 0 items, one empty pass runs and
                // nothing is sent.
                do
                {
                    StringBuilder sBld = new StringBuilder();
                    List<SqlParameter> xLstParams = new List<SqlParameter>();
                    bool xFlgIns = false;
                    for (int i = 0; i < 100; i++)
                    {
                        x = xC * 100 + i;
                        if (x < xLst.Count)
                        {
                            // The value order must match the column list of the INSERT below: ID,
                            // type, type value as text, code, description, name, unit, plan, rate,
                            // GVar.ConnString.UserID and the timestamp.
                            object[] xVals = { xLst[x].xItemID, xLst[x].xType, xLst[x].xTypeValue.ToString(),
                                xLst[x].xCode, xLst[x].xDesc, xLst[x].xName,
                                xLst[x].xUnitID, xLst[x].xPlanID, xLst[x].xRate, GVar.ConnString.UserID, xTimeStamp };
                            // The row's position i in this batch forms the parameter prefix, so
                            // names from @r0_0 to @r99_10 are unique within one command. The
                            // leading comma is stripped when the statement is built.
                            sBld.Append(",(" + AddParams(xLstParams, "@r" + i.ToString() + "_", xVals) + ")");
                            xFlgIns = true;
                        }
                    }

                    xC++;
                    // A pass with no rows in range sends no statement. This happens when the count
                    // is zero or an exact multiple of 100.
                    if (xFlgIns)
                    {
                        string xStr = "INSERT INTO dbo.PTM_PrjIDC (xItemID,xType,xTypeValue,xCode,xDesc,xName,xUnitID,xPlanID,xRate,xUserId,xTimeStamp) VALUES" +
                             sBld.ToString().Substring(1);
                        if (!ExeNonQueryParams(DBConn, xStr, xLstParams)) { bOK = false; }
                    }
                } while (x < xLst.Count);

                return bOK;
            }
            catch { return false; }
        }
        /// <summary>
        /// Maps every remaining row of an already executed reader into a new list, using the same
        /// column rules as DownLoad: a NULL plan ID becomes "-" and a NULL rate becomes 0. The
        /// reader is neither opened nor closed here. Any failure, such as a NULL or non-numeric
        /// xTypeValue, discards the rows read so far and returns an empty list.
        /// </summary>
        public static List<PrjIDC> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<PrjIDC> xLst = new List<PrjIDC>();
                while (oReader.Read())
                {
                    PrjIDC xI = new PrjIDC();
                    xI.xItemID = oReader["xItemID"].ToString().Trim();
                    xI.xCode = oReader["xCode"].ToString().Trim();
                    xI.xDesc = oReader["xDesc"].ToString().Trim();
                    xI.xName = oReader["xName"].ToString().Trim();
                    xI.xUnitID = oReader["xUnitID"].ToString().Trim();
                    xI.xType = oReader["xType"].ToString().Trim();
                    if (oReader["xPlanID"] != System.DBNull.Value)
                    {
                        xI.xPlanID = oReader["xPlanID"].ToString().Trim();
                    }
                    else { xI.xPlanID = "-"; }
                    if (oReader["xRate"] == System.DBNull.Value)
                    {
                        xI.xRate = 0;
                    }
                    else
                    {
                        xI.xRate = System.Convert.ToDouble(oReader["xRate"].ToString());
                    }
                    xI.xTypeValue = System.Convert.ToDouble(oReader["xTypeValue"].ToString());


                    xLst.Add(xI);
                }

                return xLst;
            }
            catch { return new List<PrjIDC>(); }
        }
        /// <summary>
        /// Reloads the cache from the whole table. The flag is cleared and the cache emptied first.
        /// If reading stops partway, the cache holds only the rows read so far and mDownLoadOk
        /// stays false; xDelGarbage checks that flag before writing the cache back.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                mDownLoadOk = false;
                mLst.Clear();
                // ExecuteReader needs an already open connection, and this method does not open
                // one. A closed connection throws, and the catch leaves the cache empty.
                SqlCommand sqlComm = new SqlCommand("SELECT * FROM dbo.PTM_PrjIDC", DBConn);
                sqlComm.CommandType = CommandType.Text;
                using (SqlDataReader oReader = sqlComm.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        PrjIDC xI = new PrjIDC();
                        xI.xItemID = oReader["xItemID"].ToString().Trim();
                        xI.xCode = oReader["xCode"].ToString().Trim();
                        xI.xDesc = oReader["xDesc"].ToString().Trim();
                        xI.xName = oReader["xName"].ToString().Trim();
                        xI.xUnitID = oReader["xUnitID"].ToString().Trim();
                        xI.xType = oReader["xType"].ToString().Trim();
                        // A NULL plan ID is stored as "-", so such rows match a plan lookup only
                        // when "-" is asked for.
                        if (oReader["xPlanID"] != System.DBNull.Value)
                        {
                            xI.xPlanID = oReader["xPlanID"].ToString().Trim();
                        }
                        else { xI.xPlanID = "-"; }
                        if (oReader["xRate"] == System.DBNull.Value)
                        {
                            xI.xRate = 0;
                        }
                        else
                        {
                            xI.xRate = System.Convert.ToDouble(oReader["xRate"].ToString());
                        }

                        // Read last: a NULL or non-numeric xTypeValue throws here, ending the
                        // download with the earlier rows already in the cache.
                        xI.xTypeValue = System.Convert.ToDouble(oReader["xTypeValue"].ToString());
                        mLst.Add(xI);
                    }
                }
                // Reached only when the reader was exhausted without an exception.
                mDownLoadOk = true;


            }
            catch { }
        }
        /// <summary>
        /// Returns a new list holding the same PrjIDC objects. Callers can add or remove entries
        /// without touching the cache, but changing a field of an entry changes the cached entry.
        /// </summary>
        public static List<PrjIDC> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch { return new List<PrjIDC>(); }
        }

        /// <summary>
        /// The level lists are selected by ID length alone (3, 6 or 9), across all plans. FindAll
        /// returns a new list whose entries are the cached objects themselves.
        /// </summary>
        public static List<PrjIDC> xGetList3()
        {
            try
            {
                return mLst.FindAll(p => p.xItemID.Length == 3);
            }
            catch { return new List<PrjIDC>(); }
        }
        public static List<PrjIDC> xGetList6()
        {
            try
            {
                return mLst.FindAll(p => p.xItemID.Length == 6);
            }
            catch { return new List<PrjIDC>(); }
        }
        /// <summary>
        /// Children of one 6-character group: the 9-character IDs whose first six characters equal
        /// xItemID, in any plan. The length test precedes Substring, so shorter IDs never reach it.
        /// </summary>
        public static List<PrjIDC> xGetList9(string xItemID6)
        {
            try
            {
                return mLst.FindAll(p => p.xItemID.Length == 9 && p.xItemID.Substring(0, 6) == xItemID6);

            }
            catch { return new List<PrjIDC>(); }
        }
        /// <summary>
        /// Finds every cached entry whose ID is the 9-character prefix of some 12-character ID,
        /// that is, the parents that have detail rows. Example: IDs 101002005001 and 101002005002
        /// both give 101002005, which is listed once, and every cached entry with that ID in any
        /// plan is returned. Unlike the other getters, this one catches no exception.
        /// </summary>
        public static List<PrjIDC> xGetList9For12()
        {
            var xLst9 = mLst.FindAll(p => p.xItemID.Length == 12).Select(p => p.xItemID.Substring(0, 9)).Distinct().ToList<string>();

            return mLst.FindAll(p => xLst9.Contains(p.xItemID));
        }
        /// <summary>
        /// Children of one 9-character parent, in any plan, selected the same way as in
        /// xGetList9(string).
        /// </summary>
        public static List<PrjIDC> xGetList12(string xItemID9)
        {
            try
            {
                return mLst.FindAll(p => p.xItemID.Length == 12 && p.xItemID.Substring(0, 9) == xItemID9);

            }
            catch { return new List<PrjIDC>(); }
        }

        public static List<PrjIDC> xGetList9()
        {
            try
            {
                return mLst.FindAll(p => p.xItemID.Length == 9);
            }
            catch { return new List<PrjIDC>(); }
        }
        /// <summary>
        /// Looks up one entry by plan and item ID; with duplicates, the first cached match wins. On
        /// a miss, Find returns null, so xIDC ends up null rather than holding the placeholder set
        /// at the start. Callers should test the return value before using it.
        /// </summary>
        public static bool xGetByID(string xID, string xPlanID, out PrjIDC xIDC)
        {
            xIDC = new PrjIDC();
            try
            {
                xIDC = mLst.Find(p => p.xPlanID == xPlanID && p.xItemID == xID);
                if (xIDC == null) { return false; }
                return true;
            }
            catch { return false; }
        }

        private static double xGetValPercent(string xPlanID, string xExecMonth)
        {
            try
            {
                MoPlanWS oMoPlanWS = MoPlanWSs.xGetMoPlanWS(xPlanID);
                // A plan with no worksheet yields 0, and any exception also yields 0.
                // xPopSummaryWB multiplies this result by an entry's percent for each month
                // column.
                if (oMoPlanWS == null) { return 0; }

                var xTotal = 0.0;

                for (int i = 0; i < oMoPlanWS.xLstWFItemRows.Count; i++)
                {
                    var xWR = oMoPlanWS.xLstWFItemRows[i];
                    var xCell = xWR.xLstPlanCells.Find(p => p.xMonthExec == xExecMonth);

                }

                return xTotal;
            }
            catch { return 0; }
        }

        /// <summary>
        /// If xGetMoPlanWS returns null, the chained access throws, and the catch shows the message
        /// and returns 0.
        /// </summary>
        public static double xGetPrjTotalAmt(string xPlanID)
        {
            try
            {
                var xLstWF = MoPlanWSs.xGetMoPlanWS(xPlanID).xLstWFItemRows.ToList();
                var xTotal = 0.0;
                for (int i = 0; i < xLstWF.Count; i++)
                {
                    var xT = xLstWF[i];
                    var xDsnTotal = 0.0;
                    // Sums the work-done quantities of cells whose execution month is numerically
                    // before the plan ID. Example: for plan 202405, a cell for 202403 counts and
                    // one for 202405 does not. A month or plan ID that is not numeric throws and
                    // ends the method through the catch.
                    var xWDTotal = xLstWF[i].xLstPlanCells.FindAll(p => System.Convert.ToDouble(p.xMonthExec) < System.Convert.ToDouble(xPlanID)).Select(p => p.xWDQty).Sum();
                    var xBalTotal = xDsnTotal - xWDTotal;
                    if (xBalTotal < 0) { xBalTotal = 0; }
                    var xVoyamt = 0;
                    xTotal = xTotal + (xBalTotal * xVoyamt);
                }
                return xTotal;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
                return 0;
            }
        }
        /// <summary>
        /// Computes the amount for one 9-character entry from its type. Lumpsum returns the stored
        /// value as the amount, and Monthly asks PrjIDCMonthlys for the plan's amount for this
        /// item. Percent takes that share of xTotal, and any other type gives 0. Example: xTotal
        /// 200000 with a Percent value of 5 gives 200000 * 5 / 100 = 10000. Type names are compared
        /// exactly, so a difference in case falls through to 0.
        /// </summary>
        private static double xGetIDCTotal(PrjIDC xPrjIDC, string xPlanID, double xTotal)
        {
            try
            {
                if (xPrjIDC.xType == "Lumpsum") { return xPrjIDC.xTypeValue; }
                else if (xPrjIDC.xType == "Monthly")
                {
                    return PrjIDCMonthlys.xGetAmountID9(xPlanID, xPrjIDC.xItemID);
                }
                else if (xPrjIDC.xType == "Percent")
                {

                    return xTotal * xPrjIDC.xTypeValue / 100;
                }
                else { return 0; }
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Same as xGetByID, but the type must match too; on a miss xT ends up null.
        /// </summary>
        public static bool xGetByItemAndPlanMonth(string xPlanID, string xItemID, string xType, out PrjIDC xT)
        {
            xT = new PrjIDC();
            try
            {
                xT = mLst.Find(p => p.xPlanID == xPlanID && p.xItemID == xItemID && p.xType == xType);
                if (xT == null) { return false; }
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// True when any 12-character entry, in any plan, has xID9 as its first nine characters.
        /// The sheet builders repeat this same test inline to mark such parents with " **".
        /// </summary>
        public static bool xCheck12ExistsBy9(string xID9)
        {
            try
            {
                return mLst.Exists(p => p.xItemID.Length == 12 && p.xItemID.Substring(0, 9) == xID9);
            }
            catch { return false; }
        }
        /// <summary>
        /// Matches on item ID alone, so an entry in any plan counts.
        /// </summary>
        public static bool xExists(string xID)
        {
            try
            {
                return mLst.Exists(p => p.xItemID == xID);
            }
            catch { return false; }
        }
        /// <summary>
        /// Appends without checking for duplicates. An entry whose plan and item ID already exist
        /// is added a second time, and lookups then return the first one.
        /// </summary>
        public static void AddRange(List<PrjIDC> xLst, bool xClear)
        {
            try
            {
                if (xClear) { mLst.Clear(); }
                mLst.AddRange(xLst);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same as the other overload, then, when a connection is given, rewrites the whole table
        /// from the whole cache via UpLoad. UpLoad's result is not passed back to the caller.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<PrjIDC> xLst, bool xClear)
        {
            try
            {
                if (xClear) { mLst.Clear(); }
                mLst.AddRange(xLst);
                if (DBConn == null) { return; }

                UpLoad(DBConn);
            }
            catch
            {
            }
        }
        /// <summary>
        /// For each plan ID in xLstMonths, walks the resource tree under the Resources.xGetList3
        /// entries whose ID starts with "9", level by level in xSeqNo order. It adds a cached entry
        /// for every resource ID the plan lacks and leaves existing entries untouched, so values
        /// already entered survive. Entries at levels 3, 6 and 9 are created with 0 in the rate
        /// position, while 12-character ones take the resource's xRate. The whole cache is then
        /// written back with UpLoad, whose result does not change the returned true.
        /// </summary>
        public static bool xUpDateItems(SqlConnection DBConn, List<string> xLstMonths)
        {
            try
            {
                for (int x = 0; x < xLstMonths.Count; x++)
                {
                    string xPlanID = xLstMonths[x];
                    // The same group list is rebuilt for every plan. Its xSeqNo order only fixes
                    // the order in which new entries are appended.
                    var xLstWFG9 = Resources.xGetList3().FindAll(p => p.xID.Substring(0, 1) == "9").OrderBy(p => p.xSeqNo).ToList<Resource>();
                    for (int i = 0; i < xLstWFG9.Count; i++)
                    {
                        var xItem3 = xLstWFG9[i];
                        // Existence is checked per plan, so the same resource ID gets one entry in
                        // each listed plan.
                        var xTmp = mLst.Find(p => p.xPlanID == xPlanID && p.xItemID == xItem3.xID);
                        if (xTmp == null)
                        {
                            mLst.Add(new PrjIDC(xPlanID, xItem3.xID, xItem3.xCode, xItem3.xDescription, xItem3.xName,
                          xItem3.xUnitID, 0, xItem3.xType, xItem3.xQuantityT));
                        }

                        // Descends from each group to its 6-, 9- and 12-character children through
                        // Resources lookups, checking each level against the cache in the same
                        // way.
                        var xLjyst6 = Resources.xGetList6(xLstWFG9[i].xID).OrderBy(p => p.xSeqNo).ToList<Resource>();
                        for (int j = 0; j < xLjyst6.Count; j++)
                        {
                            var xItem6 = xLjyst6[j];
                            xTmp = mLst.Find(p => p.xPlanID == xPlanID && p.xItemID == xItem6.xID);
                            if (xTmp == null)
                            {
                                mLst.Add(new PrjIDC(xPlanID, xItem6.xID, xItem6.xCode, xItem6.xDescription, xItem6.xName,
                              xItem6.xUnitID, 0, xItem6.xType, xItem6.xQuantityT));
                            }
                            var xLst9 = Resources.xGetList9(xLjyst6[j].xID).OrderBy(p => p.xSeqNo).ToList<Resource>();
                            for (int k = 0; k < xLst9.Count; k++)
                            {
                                var xItem9 = xLst9[k];
                                xTmp = mLst.Find(p => p.xPlanID == xPlanID && p.xItemID == xItem9.xID);
                                if (xTmp == null)
                                {
                                    mLst.Add(new PrjIDC(xPlanID, xItem9.xID, xItem9.xCode, xItem9.xDescription, xItem9.xName,
                                 xItem9.xUnitID, 0, xItem9.xType, xItem9.xQuantityT));
                                }
                                var xLst12 = Resources.xGetList12(xLst9[k].xID).OrderBy(p => p.xSeqNo).ToList<Resource>();
                                for (int l = 0; l < xLst12.Count; l++)
                                {
                                    var xItem12 = xLst12[l];
                                    xTmp = mLst.Find(p => p.xPlanID == xPlanID && p.xItemID == xItem12.xID);
                                    if (xTmp == null)
                                    {
                                        xTmp = new PrjIDC(xPlanID, xItem12.xID, xItem12.xCode, xItem12.xDescription, xItem12.xName,
                                  xItem12.xUnitID, xItem12.xRate, xItem12.xType, xItem12.xQuantityT);
                                        mLst.Add(xTmp);
                                    }
                                }
                            }
                        }
                    }
                }

                // Writes back every plan's entries, not just those in xLstMonths, because UpLoad
                // deletes and refills the whole table.
                UpLoad(DBConn);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Rebuilds the table against the current resources. Both caches are reloaded, and every
        /// IDC entry whose item ID is not among the Resources.xGetList9or12 IDs beginning with "9"
        /// is listed on xWS with the remark "Invalid Items". Those entries are then removed from
        /// the cache and the whole table is rewritten.
        /// </summary>
        public static void xDelGarbage(Worksheet xWS, SqlConnection dbConn)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                // The header range spans 13 columns. PopInValidPrjIDC fills only columns 0 to 6
                // and 10 of each listed entry.
                var xR = xWS.Range.FromLTRB(0, 0, 12, 0);
                xR[0].Value = "ItemID";
                xR[1].Value = "Type";
                xR[2].Value = "TypeValue";
                xR[3].Value = "Code";
                xR[4].Value = "Desc";
                xR[5].Value = "Name";
                xR[6].Value = "UnitID";
                xR[7].Value = "V1";
                xR[8].Value = "V2";
                xR[9].Value = "V3";
                xR[10].Value = "Remark";
                Resources.DownLoad(dbConn);
                PrjIDCs.DownLoad(dbConn);
                // Stops before any write when the download was incomplete. Otherwise UpLoad would
                // delete the table and reinsert only the partial cache.
                if (!mDownLoadOk) { return; }
                // Validity is an exact ID match against this list, so an entry is kept whenever
                // its ID exists among those resources, whatever its plan.
                var xLstIC = Resources.xGetList9or12().FindAll(p => p.xID.Substring(0, 1) == "9").Select(p => p.xID).ToList<string>();
                var xLstEx = mLst.FindAll(p => !(xLstIC.Contains(p.xItemID)));
                PopInValidPrjIDC(xWS, xLstEx, "Invalid Items");
                // The entries are listed before removal, so the sheet shows exactly the entries
                // being dropped.
                mLst.RemoveAll(p => !(xLstIC.Contains(p.xItemID)));
                UpLoad(dbConn);
            }
            catch { }
        }

        /// <summary>
        /// Empties the table and then reloads, which empties the cache as well. The delete's result
        /// is not checked, so if the delete fails, the reload brings the existing rows back.
        /// </summary>
        public static void xDelAll(SqlConnection DBConnCQ)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConnCQ, "DELETE FROM dbo.PTM_PrjIDC", false);
                DownLoad(DBConnCQ);
            }
            catch { }
        }
        /// <summary>
        /// Deletes one plan's rows and reloads the whole cache from what remains. Unsaved cache
        /// changes of every other plan are discarded too.
        /// </summary>
        public static void xDel(SqlConnection DBConnCQ, string xPlanID)
        {
            try
            {
                ExeNonQueryParams(DBConnCQ, "DELETE FROM dbo.PTM_PrjIDC WHERE xPlanID = @xPlanID",
                    new List<SqlParameter> { new SqlParameter("@xPlanID", xPlanID ?? "") });
                DownLoad(DBConnCQ);
            }
            catch { }
        }


        /// <summary>
        /// Builds a tree of the plan's Monthly 9-character entries, grouped under their 3- and
        /// 6-character ancestors, with item IDs as node keys and names as text. The 9-character
        /// leaves are added only when xShow9 is set. Entries are ordered by numeric ID, so a
        /// non-numeric ID throws and leaves the tree as built so far.
        /// </summary>
        public static void xPopTVMonthly(TreeView TV, string xPlanID, bool xShow9)
        {
            try
            {
                TV.Nodes.Clear();

                var xLstMonthly = mLst.FindAll(p => p.xPlanID == xPlanID && p.xItemID.Length == 9 && p.xType == "Monthly")
                                      .OrderBy(p => System.Convert.ToInt64(p.xItemID)).ToList<PrjIDC>();
                // Only 9-character Monthly entries of the plan seed the tree. Their distinct 3-
                // and 6-character prefixes choose which group nodes appear.
                var xLst3 = xLstMonthly.Select(p => p.xItemID.Substring(0, 3)).Distinct().ToList<string>();

                for (int i = 0; i < xLst3.Count; i++)
                {
                    // The group entry is looked up by ID in any plan, and the first match supplies
                    // its name. A group with no cached entry is skipped along with all its
                    // children.
                    var xTmp = mLst.Find(p => p.xItemID == xLst3[i]);
                    if (xTmp != null)
                    {
                        var xN = TV.Nodes.Add(xTmp.xItemID, xTmp.xName);
                        var xLst6 = xLstMonthly.FindAll(p => p.xItemID.Substring(0, 3) == xLst3[i])
                                              .Select(p => p.xItemID.Substring(0, 6)).Distinct().ToList<string>();

                        for (int j = 0; j < xLst6.Count; j++)
                        {
                            var xPrjIDC6 = mLst.Find(p => p.xItemID == xLst6[j]);
                            if (xPrjIDC6 != null)
                            {
                                var xN6 = xN.Nodes.Add(xPrjIDC6.xItemID, xPrjIDC6.xName);
                                if (xShow9)
                                {
                                    var xLstM = xLstMonthly.FindAll(p => p.xItemID.Length == 9 && p.xItemID.Substring(0, 6) == xPrjIDC6.xItemID);
                                    for (int x = 0; x < xLstM.Count; x++)
                                    {
                                        xN6.Nodes.Add(xLstM[x].xItemID, xLstM[x].xName);
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch { }
        }

        /// <summary>
        /// Builds the same three-level tree for every entry of the given plan and type, creating
        /// each ancestor node the first time one of its descendants appears. TreeNodeCollection's
        /// string indexer finds a node by key and returns null when none exists, which keeps each
        /// ancestor to a single node. Ancestors here must belong to the same plan, and an item
        /// whose 3- or 6-character ancestor entry is missing is skipped.
        /// </summary>
        public static void xPopTVByType1(TreeView TV, string xPlanID, string xType)
        {
            try
            {
                TV.Nodes.Clear();

                var xLst9 = mLst.FindAll(p => p.xPlanID == xPlanID && p.xType == xType).OrderBy(p => System.Convert.ToInt64(p.xItemID)).ToList<PrjIDC>();
                for (int i = 0; i < xLst9.Count; i++)
                {
                    var xTN = TV.Nodes[xLst9[i].xItemID.Substring(0, 3)];
                    if (xTN == null)
                    {
                        var xLst3 = xLst9[i].xItemID.Substring(0, 3);
                        var xPrjIDC3 = mLst.Find(p => p.xPlanID == xPlanID && p.xItemID == xLst9[i].xItemID.Substring(0, 3));
                        if (xPrjIDC3 == null) { continue; }
                        xTN = TV.Nodes.Add(xPrjIDC3.xItemID, xPrjIDC3.xName);
                    }
                    // A 3-character entry of this type only creates or reuses its own root node,
                    // and a 6-character one adds its group node. Only 9-character entries become
                    // leaves. An ID shorter than 3 characters throws at the Substring above and
                    // ends the build.
                    if (xLst9[i].xItemID.Length >= 6)
                    {
                        var xTN6 = xTN.Nodes[xLst9[i].xItemID.Substring(0, 6)];
                        if (xTN6 == null)
                        {
                            var xID6 = xLst9[i].xItemID.Substring(0, 6);
                            var xPrjIDC6 = mLst.Find(p => p.xPlanID == xPlanID && p.xItemID == xLst9[i].xItemID.Substring(0, 6));
                            if (xPrjIDC6 == null) { continue; }
                            xTN6 = xTN.Nodes.Add(xPrjIDC6.xItemID, xPrjIDC6.xName);
                        }

                        if (xLst9[i].xItemID.Length == 9)
                        {
                            xTN6.Nodes.Add(xLst9[i].xItemID, xLst9[i].xName);
                        }
                    }
                }

            }
            catch { }
        }
        /// <summary>
        /// Lists, as flat root nodes, the plan's Monthly 9-character entries that have at least one
        /// Monthly 12-character entry of the same plan beneath them. Example: 101002005 is shown if
        /// 101002005001 exists as Monthly for that plan, and is left out otherwise.
        /// </summary>
        public static void xPopTV9(TreeView TV, string xPlanID)
        {
            try
            {
                TV.Nodes.Clear();

                var xLstMonthly = mLst.FindAll(p => p.xItemID.Length == 9 && p.xPlanID == xPlanID && p.xType == "Monthly")
                                      .OrderBy(p => System.Convert.ToInt64(p.xItemID)).ToList<PrjIDC>();
                var xLst12 = mLst.FindAll(p => p.xItemID.Length == 12 && p.xPlanID == xPlanID && p.xType == "Monthly")
                                       .OrderBy(p => System.Convert.ToInt64(p.xItemID)).ToList<PrjIDC>();


                for (int i = 0; i < xLstMonthly.Count; i++)
                {
                    if (xLst12.FindAll(p => p.xItemID.Substring(0, 9) == xLstMonthly[i].xItemID).Count > 0)
                    {
                        TV.Nodes.Add(xLstMonthly[i].xItemID, xLstMonthly[i].xName);
                    }
                }

            }
            catch { }
        }

        /// <summary>
        /// Fills the active worksheet for editing one plan's Percent values. Row 0 holds the
        /// headers, hidden column 0 holds each 9-character ID, column 3 holds the percent, and data
        /// rows start at row 3; xSaveWS_Percent reads columns 0 and 3 back. With xShowMoAmt, month
        /// columns from column 6 show each row's share of the row-1 base amounts. EndUpdate in
        /// finally ends the batch update even when the fill fails.
        /// </summary>
        public static void xPopWS_ByType(IWorkbook xWB, string xPlanID, bool xShowMoAmt)
        {
            try
            {
                xWB.BeginUpdate();
                var xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                DevExp.CheckWBStyle(xWB, "BOLD");
                var xR = xWS.Rows[0];
                xR[0].Value = "IDCID9";
                xR[1].Value = "Group";
                xR[2].Value = "IDC";
                xR[3].Value = "Value";
                if (xShowMoAmt)
                {
                    xR[4].Value = "Total(By BalWork)";
                    xR[5].Value = "Total(By WorkDist)";
                    xWS.Columns[4].Width = 500;
                    xWS.Columns[5].Width = 500;
                }
                // Index of the first month column; columns 0 to 5 are the fixed ones written
                // above.
                var xFix = 6;
                xWS.Rows[0].Style = xWB.Styles["BOLD"];
                // Must run before the data rows, because each row reads its monthly base amount
                // from row 1.
                if (xShowMoAmt) { xPopWS_ByType1(xWS, xPlanID, xFix); }



                // Pre-incremented before each write, so the first data row is row 3. Rows 1 and 2
                // stay free, and row 1 carries the monthly base amounts.
                var xRwCnt = 2;
                // Ordered by Convert.ToInt32 of the ID. Nine digits fit in an int, but a
                // non-numeric ID throws and the sheet stops where it is.
                var xLst9 = mLst.FindAll(p => p.xPlanID == xPlanID && p.xItemID.Length == 9 && p.xType == "Percent").OrderBy(p => System.Convert.ToInt32(p.xItemID)).ToList<PrjIDC>();

                var xLst3 = xLst9.Select(p => p.xItemID.Substring(0, 3)).Distinct().ToList<string>();
                var xLstFMonth = CalenderDays.xGetFutureMonths(xPlanID);
                var xWSs = MoPlanWSs.xGetMoPlanWS(xPlanID);
                // A missing plan worksheet is replaced by an empty one, so the code below runs
                // without it.
                if (xWSs == null) { xWSs = new MoPlanWS(); }

                var xBalQty = 0.0;
                var xWDQty = 0.0;
                for (int i = 0; i < xWSs.xLstWFItemRows.Count; i++)
                {
                    xBalQty = 0.0;
                    xWDQty = 0.0;
                }

                for (int i = 0; i < xLst3.Count; i++)
                {
                    var xLst6 = xLst9.FindAll(p => p.xItemID.Substring(0, 3) == xLst3[i]).Select(p => p.xItemID.Substring(0, 6)).Distinct().ToList<string>();
                    // If the group's 3-character entry is missing for this plan, Find returns null
                    // and reading xName throws, which ends the fill.
                    var xName3 = mLst.Find(p => p.xPlanID == xPlanID && p.xItemID == xLst3[i]).xName;

                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        var xName6 = mLst.Find(p => p.xPlanID == xPlanID && p.xItemID == xLst6[j]).xName;
                        var xPrjIDC9 = xLst9.FindAll(p => p.xItemID.Substring(0, 6) == xLst6[j]);

                        for (int k = 0; k < xPrjIDC9.Count; k++)
                        {
                            xRwCnt++;
                            xR = xWS.Rows[xRwCnt];
                            xR[0].Value = xPrjIDC9[k].xItemID;
                            xR[1].Value = xName3 + " : " + xName6;
                            xR[2].Value = xPrjIDC9[k].xName;
                            xR[3].Value = xPrjIDC9[k].xTypeValue;
                            double xTotBal = 0;

                            if (xShowMoAmt)
                            {
                                var xVoyAmt = xPrjIDC9[k].xTypeValue;
                                xR[4].Value = xBalQty * xVoyAmt / 100;
                                xR[5].Value = xWDQty * xVoyAmt / 100;
                                for (int l = 0; l < xLstFMonth.Count; l++)
                                {
                                    double xVal = 0;
                                    // Each month cell is the row-1 base amount for that column
                                    // times the percent, rounded. Example: base 50000 and percent
                                    // 4 give 50000 * 4 / 100 = 2000. A base that is not numeric
                                    // leaves the cell empty.
                                    if (double.TryParse(xWS.Rows[1][l + xFix].Value.ToString(), out xVal))
                                    {
                                        xR[l + xFix].Value = Math.Round(xVal * xVoyAmt / 100);
                                    }
                                    xTotBal = xTotBal + (xVal * xVoyAmt / 100);
                                }
                            }
                        }
                    }
                }

                xWS.Columns[1].Width = 50;
                xWS.Columns[2].Width = 700;
                xWS.Columns[3].Width = 200;
                if (xShowMoAmt)
                {
                    for (int i = 0; i < xLstFMonth.Count; i++)
                    {
                        xWS.Columns[i + xFix].Width = 300;
                    }
                }
                // Column 0 is only hidden, not removed, since xSaveWS_Percent reads each row's ID
                // from it.
                xWS.Columns[0].Visible = false;
                xWS.FreezePanes(0, 3);
            }
            catch { }
            finally { xWB.EndUpdate(); }
        }

        /// <summary>
        /// For each future month of the plan, writes its label in row 0 and a value in row 1,
        /// starting at column xFixColCount. A month that DBToDashMonth cannot convert is skipped,
        /// leaving its column blank so later months keep their positions. A plan with no worksheet
        /// writes nothing.
        /// </summary>
        public static void xPopWS_ByType1(Worksheet xWS, string xPlanID, int xFixColCount)
        {
            try
            {
                var xWSs = MoPlanWSs.xGetMoPlanWS(xPlanID);
                if (xWSs == null) { return; }

                var xLstExecMonths = CalenderDays.xGetFutureMonths(xPlanID);
                for (int i = 0; i < xLstExecMonths.Count; i++)
                {
                    var xStrMonth = "-";
                    // xStrMonth stays "-" unless DBToDashMonth succeeds. The label and value are
                    // written only on success.
                    if (CalenderDays.DBToDashMonth(xLstExecMonths[i], out xStrMonth))
                    {
                        xWS.Rows[0][i + xFixColCount].Value = xStrMonth;
                        double xVal = 0;
                        for (int x = 0; x < xWSs.xLstWFItemRows.Count; x++)
                        {
                            if (xWSs.xLstWFItemRows[x].xLstPlanCells.Find(p => p.xMonthExec == xLstExecMonths[i]) != null)
                            {
                                xVal = 0;
                            }

                        }
                        xWS.Rows[1][i + xFixColCount].Value = xVal;
                    }
                }

            }
            catch { }
        }
        /// <summary>
        /// Saves the edits made on the sheet built by xPopWS_ByType. For each row whose column 0
        /// holds a 9-character ID known to Resources, column 3 is parsed, raised to 0 if negative,
        /// and written into the plan's matching Percent entry. Rows that fail a test are skipped,
        /// including the header, whose text is shorter than nine characters. Unparsable values are
        /// skipped too, leaving their entries unchanged. Only existing entries are updated; none
        /// are added.
        /// </summary>
        public static void xSaveWS_Percent(SqlConnection DBConn, Worksheet xWS, string xPlanID)
        {
            try
            {
                CellRange xR = xWS.GetUsedRange();
                int xColCount = xR.ColumnCount;
                Row xRd1 = xWS.Rows[0];

                for (int x = 0; x <= xR.BottomRowIndex; x++)
                {
                    Row xRw = xWS.Rows[x];
                    if (xRw[0].Value != null)
                    {
                        var xID9 = xRw[0].Value.ToString();
                        if (xID9.Length == 9)
                        {
                            Resource xRsc = new Resource();
                            if (Resources.xGetByID(xID9, out xRsc))
                            {
                                double xVal = 0;
                                if (double.TryParse(xRw[3].Value.ToString(), out xVal))
                                {
                                    // Example: -3 is saved as 0, and 2.5 stays 2.5.
                                    if (xVal < 0) { xVal = 0; }
                                    var xPrjIDC = mLst.Find(p => p.xPlanID == xPlanID && p.xItemID == xID9 && p.xType == "Percent");
                                    if (xPrjIDC != null)
                                    {
                                        xPrjIDC.xTypeValue = xVal;
                                    }
                                }
                            }
                        }
                    }
                }
                // Shows the number of cached entries, across all plans and types, whose value is
                // above zero.
                MessageBox.Show(mLst.FindAll(p => p.xTypeValue > 0).Count.ToString());
                // Writes only this plan's Percent rows, so other types and plans in the table are
                // untouched.
                PrjIDCs.UpLoadByTypeIsPercent(DBConn, xPlanID);
            }
            catch { }
        }

        /// <summary>
        /// Builds a per-month summary of one plan. Each 6-character group gets a grey row labelled
        /// with its 3-character group name. Each 9-character entry gets a row with code, name,
        /// description, type, line total in column 4 and one column per future month from column 5.
        /// Monthly entries take each month's amount from PrjIDCMonthlys, and Percent entries take
        /// xGetValPercent for the month times their percent. Other types contribute 0 and leave the
        /// month cells empty. The grand total goes to lblTotalAmt.
        /// </summary>
        public static void xPopSummaryWB(IWorkbook xWB, string xPlanID, Label lblTotalAmt)
        {
            try
            {
                var xWS = xWB.Worksheets.ActiveWorksheet;
                xWB.BeginUpdate();
                xWS.Clear(xWS.GetUsedRange());
                DevExp.CheckWBStyle(xWB, new List<string> { "BOLD", "DARKBLUE", "DARKRED" });

                xWS.Rows[0].Style = xWB.Styles["BOLD"];
                xWS.Columns[0].Width = 300;
                xWS.Columns[0].Width = 800;
                xWS.Columns[0].Width = 800;
                xWS.Columns[0].Width = 300;
                xWS.Columns[0].Width = 300;
                xWS.Columns[0].Width = 300;

                var xRng = xWS.Range.FromLTRB(0, 0, 6, 0);
                xRng[0].Value = "Code";
                xRng[1].Value = "Name";
                xRng[2].Value = "Desc";
                xRng[3].Value = "Type";
                xRng[4].Value = "Total";

                var xLstMonth = CalenderDays.xGetFutureMonths(xPlanID);
                for (int i = 0; i < xLstMonth.Count; i++)
                {
                    // Month IDs are read as yyyyMM: "202407" gives xGetMonthFromID("07") followed
                    // by "-2024". An ID shorter than six characters throws here.
                    var xVal = CalenderDays.xGetMonthFromID(xLstMonth[i].Substring(4, 2)) + "-" + xLstMonth[i].Substring(0, 4);
                    xWS.Rows[0][5 + i].Value = xVal;
                }


                var xRwCnt = 0;
                double xTot = 0;
                // Groups come only from this plan's own 3-character entries. Entries whose
                // ancestor entry is missing for the plan do not appear, and their amounts are not
                // in the total.
                var xLst3 = mLst.FindAll(p => p.xPlanID == xPlanID && p.xItemID.Length == 3).OrderBy(p => System.Convert.ToInt32(p.xItemID)).ToList<PrjIDC>();

                for (int i = 0; i < xLst3.Count; i++)
                {
                    var xLst6 = mLst.FindAll(p => p.xPlanID == xPlanID && p.xItemID.Length == 6 && p.xItemID.Substring(0, 3) == xLst3[i].xItemID)
                           .OrderBy(p => System.Convert.ToInt32(p.xItemID)).ToList<PrjIDC>();

                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        xRwCnt++;
                        xRng = xWS.Range.FromLTRB(0, xRwCnt, 5, xRwCnt);
                        xRng[0].Value = xLst6[j].xCode;
                        xRng[1].Value = xLst3[i].xName + " : " + xLst6[j].xName;
                        xRng[2].Value = xLst6[j].xDesc;
                        xRng[3].Value = xLst6[j].xType;
                        xWS.Rows[xRwCnt].Fill.BackgroundColor = System.Drawing.Color.LightGray;

                        var xLst9 = mLst.FindAll(p => p.xPlanID == xPlanID && p.xItemID.Length == 9 && p.xItemID.Substring(0, 6) == xLst6[j].xItemID)
                            .OrderBy(p => System.Convert.ToInt32(p.xItemID)).ToList<PrjIDC>();

                        for (int k = 0; k < xLst9.Count; k++)
                        {
                            xRwCnt++;
                            Row xRw = xWS.Rows[xRwCnt];
                            xRw[0].Value = xLst9[k].xCode;
                            xRw[1].Value = xLst9[k].xName;
                            xRw[2].Value = xLst9[k].xDesc;
                            if (xLst9[k].xType == "Percent")
                            {
                                xRw[3].Value = " Percent ( " + xLst9[k].xTypeValue.ToString() + "% )";
                                xRw.Style = xWB.Styles["DARKRED"];
                            }
                            else
                            {
                                var xType = xLst9[k].xType;
                                // " **" marks a non-Percent entry that has 12-character detail
                                // rows. The test ignores plan, so a child in any plan sets the
                                // mark.
                                if (mLst.Exists(p => p.xItemID.Length == 12 && p.xItemID.Substring(0, 9) == xLst9[k].xItemID))
                                {
                                    xType = xType + " **";
                                }
                                xRw[3].Value = xType;
                                xRw.Style = xWB.Styles["DARKBLUE"];
                            }
                            double xLinTotal = 0;
                            for (int l = 0; l < xLstMonth.Count; l++)
                            {
                                double xVal = 0;
                                if (xLst9[k].xType == "Monthly")
                                {
                                    xVal = PrjIDCMonthlys.xGetAmountID9(xPlanID, xLst9[k].xItemID, xLstMonth[l]);
                                    xRw[5 + l].Value = xVal;
                                }
                                else if (xLst9[k].xType == "Percent")
                                {
                                    double xPercent = 0;
                                    double.TryParse(xLst9[k].xTypeValue.ToString(), out xPercent);
                                    // Displayed Percent values are rounded, but the unrounded
                                    // amount goes into the line total. A row's total can therefore
                                    // differ slightly from the sum of its shown cells.
                                    xVal = xGetValPercent(xPlanID, xLstMonth[l]) * xPercent / 100;
                                    xRw[5 + l].Value = Math.Round(xVal);
                                }
                                xLinTotal = xLinTotal + xVal;
                            }
                            xRw[4].Value = xLinTotal;
                            xTot = xTot + xLinTotal;
                        }
                    }
                }

                // The custom format groups thousands with commas. Because it uses only # digits, a
                // total that rounds to 0 prints no digits after the label.
                lblTotalAmt.Text = "Total IDC Amount :  " + Math.Round(xTot).ToString("###,###,###,###");
                xWS.Columns[0].Width = 300;
                xWS.Columns[1].Width = 700;
                xWS.Columns[2].Width = 700;
                xWS.Columns[3].Width = 300;
                xWS.Columns[4].Width = 300;
                for (int i = 0; i < xLstMonth.Count; i++)
                {
                    xWS.Columns[5 + i].Width = 300;
                }
                xWS.FreezePanes(0, 4);
            }
            catch { }
            finally { xWB.EndUpdate(); }
        }
        /// <summary>
        /// Fills the active worksheet with one plan's entries and their computed amounts. Each
        /// 6-character group gets a grey row, each 9-character entry gets a row with its
        /// xGetIDCTotal amount in column 6, and a Total row follows each group. Percent amounts use
        /// xGetPrjTotalAmt for the plan as their base, computed once before the loop. An empty plan
        /// ID returns at once.
        /// </summary>
        public static void xPopWB(IWorkbook xWB, string xPlanID)
        {
            try
            {
                if (xPlanID == "") { return; }
                var xWS = xWB.Worksheets.ActiveWorksheet;
                xWB.BeginUpdate();
                xWS.Clear(xWS.GetUsedRange());
                DevExp.CheckWBStyle(xWB, new List<string> { "BOLD", "DARKRED", "DARKBLUE" });
                xWS.Rows[0].Style = xWB.Styles["BOLD"];
                var xR = xWS.Rows[0];
                xR[0].Value = "xID";
                xR[1].Value = "Code";
                xR[2].Value = "Name";
                xR[3].Value = "Desc";
                xR[4].Value = "Unit";
                xR[5].Value = "Type";
                xR[6].Value = "Design Qty";
                xR[7].Value = "Work Done Qty";
                xR[8].Value = "Balance Qty";
                xWS.Columns[0].Visible = false;
                xWS.FreezePanes(0, 3);


                var xRwCnt = 0;
                double xTotDeg = 0;

                double xTotAmt = xGetPrjTotalAmt(xPlanID);

                var xLst3 = mLst.FindAll(p => p.xPlanID == xPlanID && p.xItemID.Length == 3).OrderBy(p => System.Convert.ToInt32(p.xItemID)).ToList<PrjIDC>();

                for (int i = 0; i < xLst3.Count; i++)
                {
                    var xLst6 = mLst.FindAll(p => p.xPlanID == xPlanID && p.xItemID.Length == 6 && p.xItemID.Substring(0, 3) == xLst3[i].xItemID)
                           .OrderBy(p => System.Convert.ToInt32(p.xItemID)).ToList<PrjIDC>();

                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        xRwCnt++;
                        xR = xWS.Rows[xRwCnt];
                        xR[0].Value = xLst6[j].xItemID;
                        xR[1].Value = xLst6[j].xCode;
                        xR[2].Value = xLst6[j].xDesc;
                        xR[3].Value = xLst3[i].xName + " : " + xLst6[j].xName;
                        xR[4].Value = Units.xGetNameFromID(xLst6[j].xUnitID);
                        xR[5].Value = xLst6[j].xType;
                        // Group rows show the stored type value in column 6; entry rows show the
                        // computed amount.
                        xR[6].Value = xLst6[j].xTypeValue;
                        xWS.Rows[xRwCnt].Fill.BackgroundColor = System.Drawing.Color.LightGray;

                        var xLst9 = mLst.FindAll(p => p.xPlanID == xPlanID && p.xItemID.Length == 9 && p.xItemID.Substring(0, 6) == xLst6[j].xItemID)
                            .OrderBy(p => System.Convert.ToInt32(p.xItemID)).ToList<PrjIDC>();

                        for (int k = 0; k < xLst9.Count; k++)
                        {
                            xRwCnt++;
                            xR = xWS.Rows[xRwCnt];
                            xR[0].Value = xLst9[k].xItemID;
                            xR[1].Value = xLst9[k].xCode;
                            xR[2].Value = xLst9[k].xDesc;
                            xR[3].Value = xLst9[k].xName;
                            xR[4].Value = Units.xGetNameFromID(xLst9[k].xUnitID);
                            double xTot = xGetIDCTotal(xLst9[k], xPlanID, xTotAmt);
                            // xTotDeg is never reset, so each Total row shows the running sum of
                            // all entry amounts so far in the sheet, not just this group's.
                            // Example: groups summing 100 and 50 give Total rows of 100 and 150.
                            xTotDeg = xTotDeg + xTot;
                            xR[6].Value = xTot;
                            var xType = xLst9[k].xType;

                            if (xLst9[k].xType == "Monthly")
                            {
                                xR.Style = xWB.Styles["DARKBLUE"];
                                if (mLst.Exists(p => p.xItemID.Length == 12 && p.xItemID.Substring(0, 9) == xLst9[k].xItemID))
                                {
                                    xType = xType + " **";
                                }
                            }
                            else if (xLst9[k].xType == "Percent")
                            {
                                xR.Style = xWB.Styles["DARKRED"];
                                // Example: a Percent entry with value 5 shows "Percent(5%)". A
                                // Monthly entry with 12-character children in any plan shows
                                // "Monthly **".
                                xType = xType + "(" + xLst9[k].xTypeValue.ToString() + "%)";
                            }
                            xR[5].Value = xType;
                        }
                        // A Total row follows each group even when the group has no 9-character
                        // entries.
                        xRwCnt++;
                        xR = xWS.Rows[xRwCnt];
                        xR[5].Value = "Total";
                        xR[6].Value = xTotDeg;
                        xR.Style = xWB.Styles["BOLD"];
                    }
                }

                xWS.Columns[1].Width = 300;
                xWS.Columns[2].Width = 700;
                xWS.Columns[3].Width = 700;
                xWS.Columns[4].Width = 200;
                xWS.Columns[5].Width = 300;
                xWS.Columns[6].Width = 300;
                xWS.Columns[7].Width = 300;
                xWS.Columns[8].Width = 300;
                xWS.Columns[9].Width = 300;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
            finally { xWB.EndUpdate(); }
        }

        /// <summary>
        /// Appends one row per entry below the sheet's last used row, so repeated calls stack their
        /// lists. Column 10 carries the remark, and columns 7 to 9 stay empty.
        /// </summary>
        private static void PopInValidPrjIDC(Worksheet xWS, List<PrjIDC> xLst, string xRemark)
        {
            try
            {
                // BottomRowIndex is zero-based, so adding 1 gives the first free row. On a sheet
                // with only a header, entries start at row 1.
                var xRwEnd = xWS.GetUsedRange().BottomRowIndex + 1;
                for (int i = 0; i < xLst.Count; i++)
                {
                    var xR = xWS.Range.FromLTRB(0, xRwEnd + i, 12, xRwEnd + i);
                    xR[0].Value = xLst[i].xItemID;
                    xR[1].Value = xLst[i].xType;
                    xR[2].Value = xLst[i].xTypeValue;
                    xR[3].Value = xLst[i].xCode;
                    xR[4].Value = xLst[i].xDesc;
                    xR[5].Value = xLst[i].xName;
                    xR[6].Value = xLst[i].xUnitID;
                    xR[10].Value = xRemark;
                }
            }
            catch { }

        }

        /// <summary>
        /// Exports one plan's 9-character entries of the given type to a new .xlsx file under
        /// GVar.Path.DataFile, named with the "307_" prefix, the plan ID and a timestamp. Column 0
        /// holds the ID and column 4 the value, the layout xReadFile_Percent reads back. Columns 1
        /// to 3 hold the Resources names of the 3-, 6- and 9-character IDs. The workbook belongs to
        /// a SpreadsheetControl created for this call only, and with xOpen the shell opens the
        /// saved file in its default program.
        /// </summary>
        public static bool WritetoFile(string xPlanID, string xType, bool xOpen)
        {
            SpreadsheetControl xSPSC = new SpreadsheetControl();
            IWorkbook xWB = xSPSC.Document;

            try
            {
                // The timestamp has one-second resolution, so exports made in different seconds
                // get separate files.
                string xDFName = GVar.Path.DataFile + "307_" + xPlanID + "_IDC Percent-" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";

                xWB.BeginUpdate();
                var xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                DevExp.CheckWBStyle(xWB, "BOLD");
                xWS.Rows[0].Style = xWB.Styles["BOLD"];
                Row xR = xWS.Rows[0];
                xR[0].Value = "xID";
                xR[1].Value = "Group";
                xR[2].Value = "SubGroup";
                xR[3].Value = "Name";
                xR[4].Value = "Value";
                var xMonthly = mLst.FindAll(p => p.xPlanID == xPlanID && p.xType == xType && p.xItemID.Length == 9);
                for (int i = 0; i < xMonthly.Count; i++)
                {
                    Row xRw = xWS.Rows[i + 1];
                    xRw[0].Value = xMonthly[i].xItemID;
                    xRw[1].Value = Resources.xGetNameFromID(xMonthly[i].xItemID.Substring(0, 3));
                    xRw[2].Value = Resources.xGetNameFromID(xMonthly[i].xItemID.Substring(0, 6));
                    xRw[3].Value = Resources.xGetNameFromID(xMonthly[i].xItemID);
                    xRw[4].Value = xMonthly[i].xTypeValue;
                }
                xSPSC.SaveDocument(xDFName);

                if (xOpen)
                {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xDFName) { UseShellExecute = true });
                }
                return true;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
                return false;
            }
            finally { xWB.EndUpdate(); }
        }


        /// <summary>
        /// Imports values from the layout that WritetoFile produces, reading rows 1 up to the used
        /// row count. Each row whose column 0 is an ID known to Resources sets the plan's matching
        /// Percent entry to column 4. Unlike xSaveWS_Percent, an unparsable value is not skipped:
        /// TryParse leaves 0 in its output on failure, so the entry becomes 0, and negative values
        /// are kept. Rows with no matching Percent entry are ignored, and the plan's Percent rows
        /// are then written with UpLoadByTypeIsPercent.
        /// </summary>
        public static bool xReadFile_Percent(SqlConnection DBConn, string xPlanID, SpreadsheetControl xSPSC)
        {
            try
            {
                var xMonthly = new List<PrjIDCMonthly>();
                int xCount = xSPSC.ActiveWorksheet.GetUsedRange().RowCount;
                for (int i = 1; i <= xCount; i++)
                {
                    Row xRw = xSPSC.ActiveWorksheet.Rows[i];
                    var xIDCID9 = xRw[0].Value.ToString().Trim();
                    if (Resources.IDExists(xIDCID9))
                    {
                        var xVal = 0.0;
                        double.TryParse(xRw[4].Value.ToString().Trim(), out xVal);
                        var xIndex = mLst.FindIndex(p => p.xPlanID == xPlanID && p.xType == "Percent" && p.xItemID == xIDCID9);
                        if (xIndex != -1)
                        {
                            mLst[xIndex].xTypeValue = xVal;
                        }
                    }
                }
                PrjIDCs.UpLoadByTypeIsPercent(DBConn, xPlanID);

                return true;
            }
            catch (Exception)
            {
                MessageBox.Show("Error File ", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
        }

        /// <summary>
        /// Dumps every table row of every plan to a new text file under GVar.Path.DataFile with the
        /// "306_" prefix. Each line has eleven comma-separated fields in the INSERT's column order,
        /// wrapped in single quotes, except that the first field has only a closing quote and xRate
        /// has none. xReadFileToTable strips quotes from both ends of each field, so both shapes
        /// read back as plain values.
        /// </summary>
        public static bool xWriteTableToFile(SqlConnection DBConn)
        {
            try
            {
                var xTFile = GVar.Path.DataFile + "306_IDC Percent-" + System.DateTime.Now.ToString("yyyMMddHHmmffss") + ".csv";
                SqlCommand sqlComm = new SqlCommand("SELECT * FROM dbo.PTM_PrjIDC ", DBConn);
                sqlComm.CommandType = CommandType.Text;
                StringBuilder sBuilder = new StringBuilder();
                using (SqlDataReader oReader = sqlComm.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        var xStr = oReader["xItemID"].ToString().Trim() + "','" + oReader["xType"].ToString().Trim() + "','" + oReader["xTypeValue"].ToString().Trim() + "'";
                        xStr = xStr + ",'" + oReader["xCode"].ToString().Trim() + "','" + oReader["xDesc"].ToString().Trim() + "','" + oReader["xName"].ToString().Trim() + "'";
                        xStr = xStr + ",'" + oReader["xUnitID"].ToString().Trim() + "','" + oReader["xPlanID"].ToString().Trim() + "'," + oReader["xRate"].ToString().Trim() + ",'" + oReader["xUserId"].ToString().Trim() + "','" + oReader["xTimeStamp"].ToString().Trim() + "'";

                        sBuilder.AppendLine(xStr);
                    }
                }

                // The whole text is built in memory and written in one call. StreamWriter(path)
                // creates or overwrites the file, writing UTF-8.
                System.IO.StreamWriter sWriter = new System.IO.StreamWriter(xTFile);
                sWriter.Write(sBuilder);
                sWriter.Close();
                return true;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
                return false;
            }
        }
        /// <summary>
        /// Replaces the whole table with the contents of a file in the xWriteTableToFile format. A
        /// missing file returns false before anything is deleted. Otherwise the table is emptied
        /// first, whether or not that delete succeeds, and the lines are inserted in batches.
        /// </summary>
        public static bool xReadFileToTable(SqlConnection DBConn, string xFileName)
        {
            try
            {
                if (!System.IO.File.Exists(xFileName))
                {
                    return false;
                }

                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjIDC", false);
                bool bOK = true;
                StreamReader sR = new StreamReader(xFileName);
                string sLine = "";
                var x = 0;

                StringBuilder sBuilder = new StringBuilder();
                List<SqlParameter> xLstParams = new List<SqlParameter>();
                var xFlgIns = false;
                do
                {
                    sLine = sR.ReadLine();
                    if (sLine == null) { break; }

                    // The line is split on every comma, so a line is inserted only when it yields
                    // exactly eleven fields; a field whose text contains a comma changes the count
                    // and the line is skipped without notice.
                    string[] strArr = sLine.Split(',');
                    if (strArr.Length == 11)
                    {
                        // Quotes are trimmed from both ends of each field, and every value is sent
                        // as text. SQL Server converts numeric columns such as xTypeValue and
                        // xRate on insert.
                        object[] xVals = strArr.Select(p => (object)p.Trim('\'')).ToArray();
                        // x counts accepted lines over the whole file and is not reset per batch,
                        // so parameter names stay unique and a later batch's names need not start
                        // at @r0_.
                        sBuilder.Append(",(" + AddParams(xLstParams, "@r" + x.ToString() + "_", xVals) + ")");
                        xFlgIns = true;
                        x++;
                        // Flushes once the batch holds more than 1900 parameters. At 11 per line,
                        // that is after 173 lines (1903 parameters), under SQL Server's limit of
                        // 2100 per command.
                        if (xLstParams.Count > 1900)
                        {
                            string xStr = "INSERT INTO dbo.PTM_PrjIDC(xItemID,xType,xTypeValue,xCode,xDesc,xName,xUnitID,xPlanID,xRate,xUserId,xTimeStamp) VALUES" +
                                sBuilder.ToString().Substring(1);

                            if (!ExeNonQueryParams(DBConn, xStr, xLstParams)) { bOK = false; }

                            xFlgIns = false;
                            sBuilder.Clear();
                            xLstParams = new List<SqlParameter>();
                        }
                    }
                } while (sLine != null);

                // Sends the last, partial batch. xFlgIns is false when the file ended right after
                // a flush or had no valid line.
                if (xFlgIns)
                {
                    string xStr = "INSERT INTO dbo.PTM_PrjIDC (xItemID,xType,xTypeValue,xCode,xDesc,xName,xUnitID,xPlanID,xRate,xUserId,xTimeStamp) VALUES" +
             sBuilder.ToString().Substring(1);
                    if (!ExeNonQueryParams(DBConn, xStr, xLstParams)) { bOK = false; }
                }
                sR.Close();
                return bOK;

            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
                return false;
            }

        }

    }

}
