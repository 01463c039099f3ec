/*
 * Keeps an in-memory list of WorkComplete rows (mLst) in step with table dbo.PTM_PrjWorkComplete1.
 * Each upload method first deletes the rows matching its filter, then reinserts rows through
 * ActualDBUpLoad, which sends them as multi-row INSERTs of up to 100 rows. Several upload methods
 * also replace the same entries in mLst, but only after the delete has succeeded. Download methods
 * fill mLst through ActualDBDownLoad, and query methods return filtered lists built from mLst.
 * xMerge1 joins overlapping RD ranges, and xGetWCByWFItem clips ranges to the WFCH segments of a
 * WF id. Exceptions are caught and become empty lists, false, or a quiet return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CQBClasses;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;


namespace DaldaDex 
{
    public partial class WorkCompletes
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; null comes
        /// back as null.
        /// </summary>
        private static string xSqlStr(string xValue)
        {
            return xValue == null ? null : xValue.Replace("'", "''");
        }
        public static void TransferDataToNew(SqlConnection DBConn)
        {
            try
            {
                // The copy runs only while the target table is still empty, so calling this again
                // after data exists does nothing.
                string xSQL = "SELECT COUNT(xWFID9) FROM dbo.PTM_PrjWorkComplete1";
                if(CQSQL.ExeScaler(DBConn, xSQL, false) > 0)
                {
                    return;   
                }
                
                xSQL = "INSERT INTO dbo.PTM_PrjWorkComplete1(xWFID9,xItemID,xRDFrom,xRDTo,xKMtrFrom,xKMtrTo,xPCComplete,xSTId,xV1,xV2,xV3,xV4,xV5,xRemark,xMonth,xUserId,xTimeStamp)";
                // The literal '101' is joined in front of each copied xWFID9; all other columns
                // are copied unchanged from dbo.PTM_PrjWorkComplete.
                xSQL += "              SELECT '101' + xWFID9,xItemID,xRDFrom,xRDTo,xKMtrFrom,xKMtrTo,xPCComplete,xSTId,xV1,xV2,xV3,xV4,xV5,xRemark,xMonth,xUserId,xTimeStamp FROM dbo.PTM_PrjWorkComplete";
                CQSQL.ExeNonQuery(DBConn, xSQL, false);
            }
            catch 
            {   
            }   
        }
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<WorkComplete> xLst)
        {
            try 
            {
                // Every row inserted in one call gets this same timestamp, whatever the number of
                // batches.
                string xTimeStamp = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                int xI1 = 0;
                int xI2 = 0;
                // Each pass of the do loop builds one batch of 100 list positions starting at xI2
                // * 100. With 250 items, the passes cover 0–99, 100–199 and 200–299 (only 200–249
                // exist), and xI1 ends at 299, which stops the loop. An empty list still runs one
                // pass, inserts nothing and returns true.
                do 
                {
                    StringBuilder xSB = new StringBuilder();
                    bool xFound = false;
                    for (int xI = 0; xI < 100; xI++)
                    {
                        xI1 = xI2 * 100 + xI;
                        if (xI1 < xLst.Count)
                        {
                            var xWC = xLst[xI1];
                            // The values are written in the same order as the INSERT column list
                            // below, so the two must be changed together; the numbers go in
                            // unquoted and the user id is taken from GVar.ConnString.
                            xSB.Append(",('" + xSqlStr(xWC.xWFID9) + "','" + xSqlStr(xWC.xItemID) + "'," + xWC.xRDFrom.ToString() + "," + xWC.xRDTo.ToString() + ",'" + xSqlStr(xWC.xKMtrFrom) + "','" + xSqlStr(xWC.xKMtrTo) + "','" + xSqlStr(xWC.xSTId) + "','" + xSqlStr(xWC.xV1) + "','" + xSqlStr(xWC.xV2) + "','" + xSqlStr(xWC.xV3) + "','" + xSqlStr(xWC.xV4) + "','" + xSqlStr(xWC.xV5) + "','" + xSqlStr(xWC.xRemark) + "'," + xWC.xPCComplete.ToString()  + ",'" + xSqlStr(xWC.xMonth) + "','" + xSqlStr(GVar.ConnString.UserID) + "','" + xTimeStamp + "')");
                            xFound = true;
                        }
                    }
                    xI2 += 1;
                    if (xFound)
                    {
                        // Substring(1) drops the comma that leads the first appended row; xFound
                        // stops an INSERT with no rows when a pass falls past the end of the list.
                        var xSQL = "INSERT INTO dbo.PTM_PrjWorkComplete1 (xWFID9,xItemID,xRDFrom,xRDTo,xKMtrFrom,xKMtrTo,xSTId,xV1,xV2,xV3,xV4,xV5,xRemark,xPCComplete,xMonth,xUserId,xTimeStamp) VALUES" + xSB.ToString().Substring(1);
                        CQSQL.ExeNonQuery(DBConn, xSQL, false);
                    }
                } while (xI1 < xLst.Count);
                return true;
            } 
            catch 
            {
                return false;  
            }
        }
        /// <summary>
        /// Reads every remaining row of the reader into new WorkComplete objects, trimming the text
        /// columns and parsing the RD and percent columns as doubles. If any row fails, for example
        /// a column is missing or a number won't parse, the rows read so far are discarded and an
        /// empty list is returned.
        /// </summary>
        public static List<WorkComplete> ActualDBDownLoad(SqlDataReader oReader)
        {
            try 
            {
                var xLst = new List<WorkComplete>();
                while (oReader.Read())
                {
                    var xWC = new WorkComplete();
                    xWC.xID = oReader["xID"].ToString().Trim();
                    xWC.xWFID9 = oReader["xWFID9"].ToString().Trim();
                    xWC.xItemID = oReader["xItemID"].ToString().Trim();
                    xWC.xRDFrom = Convert.ToDouble(oReader["xRDFrom"].ToString());
                    xWC.xRDTo = Convert.ToDouble(oReader["xRDTo"].ToString());
                    xWC.xKMtrFrom = oReader["xKMtrFrom"].ToString().Trim();
                    xWC.xKMtrTo = oReader["xKMtrTo"].ToString().Trim();
                    xWC.xSTId = oReader["xSTId"].ToString().Trim();
                    xWC.xV1 = oReader["xV1"].ToString().Trim();
                    xWC.xV2 = oReader["xV2"].ToString().Trim();
                    xWC.xV3 = oReader["xV3"].ToString().Trim();
                    xWC.xV4 = oReader["xV4"].ToString().Trim();
                    xWC.xV5 = oReader["xV5"].ToString().Trim();
                    xWC.xRemark = oReader["xRemark"].ToString().Trim();
                    xWC.xMonth = oReader["xMonth"].ToString().Trim();
                    xWC.xPCComplete = Convert.ToDouble(oReader["xPCComplete"].ToString());
                    xLst.Add(xWC);
                }
                return xLst;
            }
            catch 
            {
                return new List<WorkComplete>();  
            }
        }

        /// <summary>
        /// Replaces the whole table with the current mLst. It returns false if the delete fails;
        /// otherwise it returns the result of the insert.
        /// </summary>
        public static bool UpLoad(SqlConnection DBConn)
        {
            try
            {
                if (CQSQL.ExeNonQuery(DBConn,"DELETE FROM dbo.PTM_PrjWorkComplete1", false) == false)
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
        public static void UpLoad(SqlConnection DBConn, string xFlagLinOrNonLin)
        {
            try
            {
                // The SQL LEFT(xItemID,1) here and the C# Substring(0,1) below select the same
                // rows, so the table and mLst stay matched.
                if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjWorkComplete1 WHERE LEFT(xItemID,1) = '" + xSqlStr(xFlagLinOrNonLin) + "' ", false) == false)
                {
                    return;
                }
                // The subset is taken from mLst as it stands, so mLst must already hold the rows
                // to be written.
                var xLst = mLst.FindAll(p => p.xItemID.Substring(0, 1) == xFlagLinOrNonLin);
                ActualDBUpLoad(DBConn, xLst);
            }
            catch 
            {
            }                
        }
        public static void UpLoad_Month_Item(SqlConnection DBConn, string xItemID, string xMonth, List<WorkComplete> xLst)
        {
            try
            {
                if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjWorkComplete1 WHERE xItemID = '" + xSqlStr(xItemID) + "' AND xMonth = '" + xSqlStr(xMonth) + "' ", false) == false)
                {
                    return ;
                }

                // mLst gets the same replacement as the table: old entries for this item and month
                // go, and the caller's list is added.
                mLst.RemoveAll(p=> p.xItemID == xItemID && p.xMonth == xMonth);
                mLst.AddRange(xLst);

                ActualDBUpLoad(DBConn, xLst);
            }
            catch
            {
            }
        }
        public static void UpLoad_Month_WF_Item(SqlConnection DBConn, string xWFId9, string xItemID9, string xMonth, List<WorkComplete> xLst)
        {
            try
            {
                if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjWorkComplete1 WHERE xWFID9 = '" + xSqlStr(xWFId9) + "' AND xItemID = '" + xSqlStr(xItemID9) + "' AND xMonth = '" + xSqlStr(xMonth) + "' ", false) == false)
                {
                    return;
                }

                // Same replacement as in UpLoad_Month_Item, narrowed further by the WF id.
                mLst.RemoveAll(p => p.xWFID9 == xWFId9 && p.xItemID == xItemID9 && p.xMonth == xMonth);
                mLst.AddRange(xLst);

                ActualDBUpLoad(DBConn, xLst);
            }
            catch
            {
            }
        }
        public static void UpLoad_Month(SqlConnection DBConn, string xFlagLinOrNonLin, string xMonth, List<WorkComplete> xLst)
        {
            try
            {
                if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjWorkComplete1 WHERE LEFT(xItemID,1) = '" + xSqlStr(xFlagLinOrNonLin) + "' AND xMonth = '" + xSqlStr(xMonth) + "' ", false) == false)
                {
                    return;
                }
                // Entries in mLst whose xItemID is empty would throw here, and the catch would
                // then skip the insert after the delete has already run.
                mLst.RemoveAll(p => p.xItemID.Substring(0, 1) == xFlagLinOrNonLin && p.xMonth == xMonth);
                mLst.AddRange(xLst);
                ActualDBUpLoad(DBConn, xLst);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Unlike the UpLoad_ methods, this leaves mLst untouched. With xDel false, xLst is
        /// appended to what the table already holds.
        /// </summary>
        public static bool UpLoadLst(SqlConnection DBConn, string xFlagLinOrNonLin, List<WorkComplete> xLst,  string xMonth, bool xDel)
        {
            try
            {
                if(xDel)
                {
                    if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjWorkComplete1 WHERE LEFT(xItemID,1) = '" + xSqlStr(xFlagLinOrNonLin) + "' AND xMonth = '" + xSqlStr(xMonth) + "' ", false) == false)
                    {
                        return false;
                    }
                }
                 
                // The result of ActualDBUpLoad is not checked, so a true return only tells that
                // the optional delete succeeded.
                ActualDBUpLoad(DBConn, xLst);
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static void UpLoadStrWFID3AndMonth(SqlConnection DBConn, string xWFID9, string xMonth)
        {
            try
            {
                // Only rows whose xSTId is exactly 9 characters are replaced; the filter on mLst
                // below uses the same length test.
                if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjWorkComplete1 WHERE LEN(xSTId) = 9 AND xWFID9 = '" + xSqlStr(xWFID9) + "' AND  xMonth = '" + xSqlStr(xMonth) + "' ", false) == false)
                {
                    return;
                }
                var xLst = mLst.FindAll(p => p.xSTId.Length == 9 && p.xWFID9 == xWFID9 && p.xMonth == xMonth);
                ActualDBUpLoad(DBConn, xLst);
            }
            catch
            {
            }
        }
        public static void UpLoadSingle(SqlConnection DBConn, WorkComplete xNew)
        {
            try
            {
                // Removes rows of the same item, WF id and month whose RD range lies within the
                // new entry's range, then inserts the entry on its own. mLst is not changed.
                if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjWorkComplete1 WHERE xItemID = '" + xSqlStr(xNew.xItemID) + "' AND xWFID9 = '" + xSqlStr(xNew.xWFID9) + "'AND xMonth = '" + xSqlStr(xNew.xMonth) + "' AND  xRDFrom >= '" + xNew.xRDFrom.ToString() + "' AND xRDTo <= '" + xNew.xRDTo.ToString() + "' ", false) == false)
                {
                    return;
                }
                var xLst = new List<WorkComplete>() { xNew };
                ActualDBUpLoad(DBConn, xLst);
            }
            catch
            {
            }
        }
        public static void DownLoadAll(SqlConnection DBConn)
        {
            try
            {
                // mLst is cleared before the query, so a failed query leaves it empty rather than
                // holding the old rows.
                mLst.Clear();
             
                SqlCommand oCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjWorkComplete1", DBConn);
                oCmd.CommandType = CommandType.Text;
                using (var oReader = oCmd.ExecuteReader())
                {
                    mLst = ActualDBDownLoad(oReader).ToList();
                }
            }
            catch
            {
            }
        }
        public static void DownLoadMonth(SqlConnection DBConn, string xMonth)
        {
            try
            {
               
                // Entries for this month are dropped first so the reload doesn't add them twice;
                // other months are kept.
                mLst.RemoveAll(p => p.xMonth == xMonth);
                SqlCommand oCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjWorkComplete1 WHERE xMonth = @xMonth", DBConn);
                oCmd.CommandType = CommandType.Text;
                // A null month is sent as DBNull.
                oCmd.Parameters.AddWithValue("@xMonth", (object)xMonth ?? DBNull.Value);
                using (var oReader = oCmd.ExecuteReader())
                {
                    mLst.AddRange(ActualDBDownLoad(oReader).ToList());
                }
            }
            catch
            {
            }
        }
        public static List<string> DL_Get_DistinctMonths(SqlConnection DBConn)
        {
            var xLst = new List<string>();
            try
            {
                SqlCommand oCmd = new SqlCommand("SELECT DISTINCT (xMonth) FROM dbo.PTM_PrjWorkComplete1", DBConn);
                oCmd.CommandType = CommandType.Text;
                using (var oReader = oCmd.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        xLst.Add(oReader["xMonth"].ToString().Trim());
                    }
                }
                return xLst;
            }
            catch 
            {
                return new List<string>();
            }
        }
        /// <summary>
        /// Returns a new list, so adding or removing items does not change mLst.
        /// </summary>
        public static List<WorkComplete> xGetList()
        {
            try 
            {
                return mLst.ToList();
            }
            catch 
            {
                return new List<WorkComplete>();  
            }
        }
        public static List<WorkComplete> xGetUnRefList()
        {
            return mLst.ToList();
        }
        
 

        public static List<WorkComplete> xGetLst_Month_NonLin(string xMonth)
        {
            try
            {
                // Keeps entries for the month whose item id starts with "2" and whose xPCComplete
                // is exactly 1.
                return mLst.FindAll(p => p.xMonth == xMonth && p.xItemID.Substring(0, 1) == "2" && p.xPCComplete == 1).ToList();
            }
            catch
            {
                return new List<WorkComplete>();
            }
        }
        public static List<WorkComplete> xGetMergedList(string xItemID)
        {
            try
            {
                // Reads mLstMerged, not mLst.
                return mLstMerged.FindAll(p => p.xItemID == xItemID).ToList();
            }
            catch
            {
                return new List<WorkComplete>();
            }
        }
        /// <summary>
        /// Works only for item ids starting with "1"; others give an empty list. The month's
        /// entries for this WF id and item are sorted by RDFrom and copied, then clipped against
        /// each WFCH segment of the WF id in RDFrom order, and the pieces are joined in segment
        /// order.
        /// </summary>
        public static List<WorkComplete> xGetWCByWFItem(string xItemID, string xWFID9, string xMonth)
        {
            var xResLst = new List<WorkComplete>();
            try 
            { 
                if (xItemID.Substring(0, 1) != "1")
                {
                    return new List<WorkComplete>();
                }
                
                var xLst = mLst.FindAll(p => p.xWFID9 == xWFID9 && p.xItemID == xItemID && p.xMonth == xMonth).OrderBy(p => p.xRDFrom).ToList();
                
                List<WorkComplete> xLst1 = new List<WorkComplete>();
                foreach (var xWC in xLst) 
                {
                    xLst1.Add(new WorkComplete(xWC));
                }
                
                
                var xWFCHLst = WFCHs.xGetListByWFId9(xWFID9).OrderBy(p => p.RDFrom).ToList(); 
                for(int xI = 0; xI < xWFCHLst.Count; xI++)
                {
                    // xGetWCByWF61 removes entries from the list it is given, so each segment gets
                    // a fresh copy of the full list through ToList().
                    xResLst.AddRange(xGetWCByWF61(xWFCHLst[xI], xLst1.ToList()));
                }
        
                return xResLst;
            }
            catch 
            {
                return new List<WorkComplete>();
            }
        }
        /// <summary>
        /// Returns the parts of the entries that overlap one segment. The list passed in is
        /// changed. Example with segment 10–20: 0–10 and 20–30 are dropped because they only touch
        /// an end; 5–25 becomes 10–20 with the segment's KMtr values; 12–18 is kept as it is; 5–15
        /// becomes 10–15; 15–25 becomes 15–20.
        /// </summary>
        private static List<WorkComplete> xGetWCByWF61(WFCH xWF6CH, List<WorkComplete> xLst)
        {
            var xResLst = new List<WorkComplete>();
            try
            {   
                xLst.RemoveAll(p => p.xRDTo <= xWF6CH.RDFrom || xWF6CH.RDTo <= p.xRDFrom);
                if(xLst.Count == 0)
                {
                    return xResLst;
                }
                
                var xLstTmp1 = xLst.FindAll(p => p.xRDFrom <= xWF6CH.RDFrom && xWF6CH.RDTo <= p.xRDTo);
                for(int xI = 0; xI < xLstTmp1.Count; xI++)
                {
                    var xWC = new WorkComplete(xLstTmp1[xI]);
                    xWC.xRDFrom = xWF6CH.RDFrom;
                    xWC.xRDTo = xWF6CH.RDTo;
                    xWC.xKMtrFrom = xWF6CH.KMtrFrom;
                    xWC.xKMtrTo = xWF6CH.KMtrTo;
                    xResLst.Add(xWC);
                }
                // Each case removes the entries it has handled before the next test, so an entry
                // that matches more than one test is output only once.
                xLst.RemoveAll(p => p.xRDFrom <= xWF6CH.RDFrom && xWF6CH.RDTo <= p.xRDTo);
                
                xLstTmp1 = xLst.FindAll(p => xWF6CH.RDFrom <= p.xRDFrom && p.xRDTo <= xWF6CH.RDTo);
                for(int xI = 0; xI < xLstTmp1.Count; xI++)
                {
                    xResLst.Add(new WorkComplete(xLstTmp1[xI]));
                }
                xLst.RemoveAll(p => xWF6CH.RDFrom <= p.xRDFrom && p.xRDTo <= xWF6CH.RDTo);
                
                
                // Entries left at this point overlap the segment partly: either they end inside it
                // (this case) or they start inside it (the next case).
                xLstTmp1 = xLst.FindAll(p => xWF6CH.RDFrom < p.xRDTo && p.xRDTo < xWF6CH.RDTo);
                for(int xI = 0; xI < xLstTmp1.Count; xI++)
                {
                    var xWC1 = new WorkComplete(xLstTmp1[xI]);
                    xWC1.xRDFrom = xWF6CH.RDFrom;
                    xWC1.xKMtrFrom = xWF6CH.KMtrFrom;
                    xResLst.Add(new WorkComplete(xWC1));
                }
                xLst.RemoveAll(p => xWF6CH.RDFrom < p.xRDTo && p.xRDTo < xWF6CH.RDTo);
                
                
                xLstTmp1 = xLst.FindAll(p => xWF6CH.RDFrom < p.xRDFrom && p.xRDFrom < xWF6CH.RDTo);
                for(int xI = 0; xI < xLstTmp1.Count; xI++)
                {
                    var xWC1 = new WorkComplete(xLstTmp1[xI]);
                    xWC1.xRDTo = xWF6CH.RDTo;
                    xWC1.xKMtrTo = xWF6CH.KMtrTo;
                    xResLst.Add(new WorkComplete(xWC1));
                }
                
                return xResLst;
            }
            catch 
            {
                return new List<WorkComplete>();
            }
        }
        /// <summary>
        /// Returns the highest numeric xID among items starting with "1", plus one; for example,
        /// 100045 gives "100046". With no such items it returns "100001", and it returns null if
        /// any of those xIDs is not an integer.
        /// </summary>
        private static string xGetNewID_Lin()
        {
            try 
            {
                var xLst1 = mLst.FindAll(p => p.xItemID.Substring(0, 1) == "1");
                if (xLst1.Count == 0)
                {
                    return "100001";
                }
                xLst1 = xLst1.OrderByDescending(p => Convert.ToInt32(p.xID)).ToList();
                var xNewID = Convert.ToInt32(xLst1[0].xID) + 1;
                return  xNewID.ToString();
            }
            catch 
            {
                return null;
            }
        }
        /// <summary>
        /// Same scheme as xGetNewID_Lin for items starting with "2": it starts at 200001 and
        /// returns 0 on failure.
        /// </summary>
        public static int xGetNewID_NonLin()
        {
            try 
            {
               
                var xLst1 = mLst.FindAll(p => p.xItemID.Substring(0, 1) == "2").OrderByDescending(p => Convert.ToInt32(p.xID)).ToList();
                if (xLst1.Count == 0)
                {
                    return 200001;
                }
                else
                {
                    return Convert.ToInt32(xLst1[0].xID) + 1;
                }
            }
            catch 
            {
                return 0;
            }
        }
        
        public static List<WorkComplete> xGetListByMonth(string WFID3, string xMonth, bool xMerge)
        {
            try
            {
                
                // WFID3 is matched against the first three characters of xWFID9. An entry whose
                // xWFID9 is shorter than three characters throws, and the whole result becomes
                // empty.
                var xLst = mLst.FindAll(p => p.xWFID9.Substring(0, 3) == WFID3 && p.xMonth == xMonth).ToList();
                if (xMerge == false)
                {
                    return xLst;
                }
                return xMerge1(xLst.OrderBy(p => p.xRDFrom).ToList());
            }
            catch
            {
                return new List<WorkComplete>();
            }
        }

        public static List<WorkComplete> xGetListByItemAndMonth(string xMonth, string xItem, bool  xMerge)
        {
            try
            {
                var xLstTmp = mLst.FindAll(p => p.xMonth == xMonth && p.xItemID == xItem).ToList();
                // Merging applies only to items starting with "1"; other items are returned
                // unmerged even when xMerge is true.
                if (xMerge == false || xItem.Substring(0, 1) != "1")
                {
                    return xLstTmp;
                }
                return xMerge1(xLstTmp.OrderBy(p => p.xRDFrom).ToList());
            }
            catch (Exception xE)
            {
                MessageBox.Show(xE.Message);
                return new List<WorkComplete>();
            }
        }


        /// <summary>
        /// Needs entries from one month only; with more than one month it shows a message and
        /// returns an empty list. It works on copies, so the entries passed in are not altered.
        /// Entries whose item id doesn't start with "1" are left out of the result.
        /// </summary>
        public static List<WorkComplete> xMerge1(List<WorkComplete> xLst)
        {
            if (xLst.Select(p => p.xMonth).Distinct().Count() > 1)
            {
                MessageBox.Show("Multiple Months data detected, cannot merge");
                return new List<WorkComplete>();
            }
            
            var xLst1 = new List<WorkComplete>();
            foreach(var xWC in xLst)
            {
                xLst1.Add(new WorkComplete(xWC));  
            }
            
            var xLst3 = new List<WorkComplete>();
            try
            {
                var xLstItemId = xLst1.FindAll(p => p.xItemID.Substring(0, 1) == "1").Select(p => p.xItemID).Distinct().ToList();
                for (int xIItem = 0; xIItem < xLstItemId.Count; xIItem++)
                {
                    var xLstTmp1 = xLst1.FindAll(p => p.xItemID == xLstItemId[xIItem]);
                    var xLstWFId = xLstTmp1.Select(p => p.xWFID9).Distinct().ToList();
                    for (int xI3 = 0; xI3 < xLstWFId.Count; xI3++)
                    {
                        // Entries are grouped by item and then by WF id, and each group is sorted
                        // by xRDFrom so that only neighbouring entries need comparing.
                        var xLstTWC = xLstTmp1.FindAll(p => p.xWFID9 == xLstWFId[xI3]).OrderBy(p => p.xRDFrom).ToList(); ;
                        if (xLstTWC.Count > 1)
                        {
                            for (int xI = 1; xI < xLstTWC.Count; xI++)
                            {
                                var xW0 = xLstTWC[xI - 1];
                                var xW1 = xLstTWC[xI];

                                // When an entry reaches or overlaps the next one, the first takes
                                // over the second's RDTo and KMtrTo and the second is removed.
                                // Decrementing xI compares the widened entry with the following
                                // one again. For example, 0–10, 8–15 and 20–30 become 0–15 and
                                // 20–30.
                                if (xW0.xRDTo >= xW1.xRDFrom)
                                {
                                    xW0.xKMtrTo = xW1.xKMtrTo;
                                    xW0.xRDTo = xW1.xRDTo;
                                    xLstTWC.RemoveAt(xI);
                                    xI--;
                                }
                            }
                            xLst3.AddRange(xLstTWC);
                        }
                        else
                        {
                            xLst3.AddRange(xLstTWC);
                        }
                    }
                   
                }

                return xLst3;
            }
            catch (Exception)
            {
                return new List<WorkComplete>();
            }
        }
        
        
    }

}
