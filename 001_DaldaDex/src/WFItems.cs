/*
 * Keeps the work-front item rows of table dbo.PTM_PrjWFItem1 in the static list mLst and moves
 * them between that table, WinForms tree views and text boxes, CSV files and a spreadsheet.
 * DownLoad fills mLst from the table, and the lookup and tree-filling methods read only mLst, so
 * they see nothing until it has been loaded. Edits change mLst first and then call an UpLoad
 * method. Each UpLoad method deletes one slice of the table (all rows, one work front, one pair,
 * or one first character of ItemId) and reinserts the matching slice of mLst through
 * ActualDBUpLoad in INSERT batches of at most 100 rows. The CSV readers rebuild one ItemId-type
 * slice of mLst from a file and write it back with UpLoadByFlag, while the writers export one
 * slice by name. Within a work front items are ordered by SeqNo, and IDs are grouped by their
 * leading 1, 3 or 6 characters; most methods catch every exception and return false, an empty list
 * or nothing.
 */
using DevExpress.Spreadsheet;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CQB = CQBClasses;

namespace DaldaDex;
public class WFItems
{
    /// <summary>
    /// Prepares a value for a single-quoted SQL literal. Null becomes an empty string; anything
    /// else is turned into text and each single quote is doubled, so O'Neil becomes O''Neil.
    /// </summary>
    private static string xSqlStr(object xValue)
    {
        return xValue == null ? "" : xValue.ToString().Replace("'", "''");
    }

    /// <summary>
    /// Copies the old table dbo.PTM_PrjWFItem into dbo.PTM_PrjWFItem1, but only while the new table
    /// is still empty. Any exception is swallowed.
    /// </summary>
    public static void TransferDataToNew(SqlConnection DBConn)
    {
        try
        {
            string xSt = "SELECT COUNT(WFID9) FROM dbo.PTM_PrjWFItem1";
            // Any existing row in the new table stops the copy, so calling this again never
            // duplicates data.
            if (CQSQL.ExeScaler(DBConn, xSt) > 0) { return; }

            // The new WFId9 is the old WFID6 with '101' put in front, so a WFID6 of '204010'
            // becomes '101204010'. Every other column is copied unchanged, including xUserId and
            // xTimeStamp.
            xSt = "INSERT INTO dbo.PTM_PrjWFItem1(SeqNo,ItemId,WFId9,L,B,D,LayerLag,xKXLevelName,xUserId,xTimeStamp)";
            xSt += " SELECT SeqNo,ItemId,'101' + WFID6,L,B,D,LayerLag,xKXLevelName,xUserId,xTimeStamp FROM dbo.PTM_PrjWFItem";
            CQSQL.ExeNonQuery(DBConn, xSt);
        }
        catch { }
    }

    /// <summary>
    /// Shared in-memory copy of the item rows. Every lookup, tree fill and upload in this class
    /// works on this one list. WFItem is a class, so lists returned by FindAll hold the same
    /// objects, and changing a returned item changes the cached row.
    /// </summary>
    public static List<DrareRel.WFItem> mLst = new List<DrareRel.WFItem>();
    /// <summary>
    /// Replaces the table row for one (WFId9, ItemId) pair with the matching item from mLst.
    /// Callers such as xAdd1 and xUpDate1 change mLst first and then call this. If the DELETE
    /// reports failure, the insert is not tried and the method returns false.
    /// </summary>
    public static bool UpLoadSingle(SqlConnection DBConn, string xWFId9, string xItemId9Or12)
    {
        try
        {
            if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjWFItem1 WHERE WFId9 = '" + xSqlStr(xWFId9) + "' AND ItemId = '" + xSqlStr(xItemId9Or12) + "' "))
                return false;
            DrareRel.WFItem xWFItem = mLst.Find(p => p.WFId9 == xWFId9 && p.ItemId == xItemId9Or12);
            return ActualDBUpLoad(DBConn, new List<DrareRel.WFItem>() { xWFItem });
        }
        catch
        {
            return false;
        }
    }
    /// <summary>
    /// Rewrites the whole table from mLst: it deletes every row, then inserts all of mLst. If the
    /// delete fails, nothing is inserted.
    /// </summary>
    public static bool UpLoad(SqlConnection DBConn)
    {
        try
        {
            if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjWFItem1"))
                return false;
            return ActualDBUpLoad(DBConn, mLst);
        }
        catch
        {
            return false;
        }
    }
    /// <summary>
    /// Rewrites the rows whose ItemId starts with xFlag. For flag "2", table rows with an ItemId
    /// like '2xxxxxxxx' are deleted, then the mLst items whose ItemId starts with '2' are inserted.
    /// Rows of other first characters are left alone in both the table and memory.
    /// </summary>
    public static bool UpLoadByFlag(SqlConnection DBConn, string xFlag)
    {
        try
        {
            // Delete the data
            if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjWFItem1 WHERE LEFT(ItemId,1) = '" + xSqlStr(xFlag) + "' "))
                return false;
            // Matches on the same first character as the DELETE, so the slice removed from the
            // table and the slice written back are the same one.
            List<DrareRel.WFItem> xLstXML = mLst.FindAll(p => p.ItemId.Substring(0, 1) == xFlag);
            return ActualDBUpLoad(DBConn, xLstXML);
        }
        catch (System.Exception xEx)
        {
            // The message is read and discarded; any exception ends in false.
            _ = xEx.Message;
            return false;
        }
    }
    /// <summary>
    /// Unlike the other UpLoad methods, the delete here filters on the first character of WFId9.
    /// The rows inserted come from the caller's xLst rather than from mLst, and every entry of xLst
    /// is inserted whatever its WFId9.
    /// </summary>
    public static bool UpLoadByType(SqlConnection DBConn, string xType, List<DrareRel.WFItem> xLst)
    {
        try
        {
            // Delete the data
            if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjWFItem1 WHERE LEFT(WFId9,1) = '" + xSqlStr(xType) + "' "))
                return false;
            return ActualDBUpLoad(DBConn, xLst);
        }
        catch
        {
            return false;
        }

    }
    /// <summary>
    /// Rewrites one work front: it deletes that work front's rows and reinserts the mLst items with
    /// the same WFId9, keeping their current SeqNo. UpOrDown and xAdd9By61 use this after changing
    /// order or adding a group.
    /// </summary>
    public static bool UpLoadByWFID9(SqlConnection DBConn, string xWFID9)
    {
        try
        {
            // Delete the data
            if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjWFItem1 WHERE WFId9 = '" + xSqlStr(xWFID9) + "' "))
                return false;
            List<DrareRel.WFItem> xLstXML = mLst.FindAll(p => p.WFId9 == xWFID9);
            return ActualDBUpLoad(DBConn, xLstXML);
        }
        catch
        {
            return false;
        }

    }
    /// <summary>
    /// Sends xLst as multi-row INSERT ... VALUES statements of at most 100 rows each. Pass i covers
    /// indexes i*100 to i*100+99, and j ends each pass at i*100+99, so the loop stops after the
    /// first pass whose last index reaches Count. With 250 items the passes cover 0–99, 100–199 and
    /// 200–249, and j=299 ends the loop. An empty list makes one pass, sends nothing and returns
    /// true.
    /// </summary>
    public static bool ActualDBUpLoad(SqlConnection DBConn, List<DrareRel.WFItem> xLst)
    {
        try
        {
            int j = 0;
            int i = 0;
            // Every batch of one call shares this timestamp, so all rows written together carry
            // the same xTimeStamp in yyyyMMddHHmmss form.
            string xTimeStamp = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            do
            {
                // Records whether this pass added a row. With exactly 100 items the second pass
                // adds none, and no INSERT with an empty VALUES list is sent.
                bool xFlag = false;
                System.Text.StringBuilder xSt = new System.Text.StringBuilder();
                for (int k = 0; k < 100; k++)
                {
                    j = i * 100 + k;
                    if (j < xLst.Count)
                    {
                        // Each row text starts with a comma. Numbers go in as quoted text from
                        // ToString. xUserId is taken from CQB.GVar.ConnString.UserID, not from the
                        // item.
                        xSt.Append(",('" + xLst[j].SeqNo.ToString() + "','" + xSqlStr(xLst[j].ItemId) + "','" + xSqlStr(xLst[j].WFId9) +
                             "','" + xLst[j].L.ToString() + "','" + xLst[j].B.ToString() + "','" + xLst[j].D.ToString() +
                             "','" + xLst[j].LayerLag.ToString() + "','" + xSqlStr(xLst[j].xKXLevelName) + "','" +
                             xSqlStr(CQB.GVar.ConnString.UserID) + "','" + xTimeStamp + "')");
                        xFlag = true;
                    }
                }
                i++;
                if (xFlag)
                {
                    // Substring(1) drops the comma in front of the first row of the batch.
                    string xSTIns = "INSERT INTO dbo.PTM_PrjWFItem1 (SeqNo,ItemId,WFId9,L,B,D,LayerLag,xKXLevelName,xUserId,xTimeStamp) VALUES" + xSt.ToString().Substring(1);
                    // Stops at the first failed batch. Batches already sent stay in the table, so
                    // a false result can leave the table partly written.
                    if (!CQSQL.ExeNonQuery(DBConn, xSTIns))
                        return false;
                }
            } while (j < xLst.Count);
            return true;
        }
        catch
        {
            return false;
        }
    }
    /// <summary>
    /// Reads every row of a reader the caller supplies and opened into a new list, trimming text
    /// and converting numbers through their string form. It does not touch mLst. If any value fails
    /// to convert, all rows read so far are dropped and an empty list is returned.
    /// </summary>
    public static List<DrareRel.WFItem> ActualDBDownLoad(SqlDataReader oReader)
    {
        try
        {
            List<DrareRel.WFItem> xLst = new List<DrareRel.WFItem>();
            while (oReader.Read())
            {
                DrareRel.WFItem xWFItem = new DrareRel.WFItem();
                xWFItem.ItemId = oReader["ItemId"].ToString().Trim();
                xWFItem.WFId9 = oReader["WFId9"].ToString().Trim();
                xWFItem.SeqNo = System.Convert.ToInt32(oReader["SeqNo"].ToString());

                xWFItem.L = System.Convert.ToDouble(oReader["L"].ToString());
                xWFItem.B = System.Convert.ToDouble(oReader["B"].ToString());
                xWFItem.D = System.Convert.ToDouble(oReader["D"].ToString());
                xWFItem.LayerLag = System.Convert.ToInt32(oReader["LayerLag"].ToString());
                xWFItem.xKXLevelName = oReader["xKXLevelName"].ToString().Trim();


                xLst.Add(xWFItem);
            }
            return xLst;
        }
        catch
        {
            return new List<DrareRel.WFItem>();
        }
    }
    /// <summary>
    /// Reloads mLst from the table. mLst is cleared first, so after an exception partway through,
    /// it holds only the rows read before the failure. ExecuteReader needs an open connection;
    /// otherwise it throws, and mLst is left empty.
    /// </summary>
    public static void DownLoad(SqlConnection DBConn)
    {
        try
        {
            mLst.Clear();
            SqlCommand xCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjWFItem1", DBConn);
            xCmd.CommandType = System.Data.CommandType.Text;
            using (SqlDataReader reader = xCmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    DrareRel.WFItem xWFItem = new DrareRel.WFItem();
                    xWFItem.ItemId = reader["ItemId"].ToString().Trim();
                    xWFItem.WFId9 = reader["WFId9"].ToString().Trim();
                    // SeqNo and LayerLag go through ToString and Convert.ToInt32. A NULL column
                    // gives an empty string, which throws and ends the load at that row.
                    xWFItem.SeqNo = System.Convert.ToInt32(reader["SeqNo"].ToString());
                    xWFItem.L = System.Convert.ToDouble(reader["L"].ToString());
                    xWFItem.B = System.Convert.ToDouble(reader["B"].ToString());
                    xWFItem.D = System.Convert.ToDouble(reader["D"].ToString());
                    xWFItem.LayerLag = System.Convert.ToInt32(reader["LayerLag"].ToString());
                    xWFItem.xKXLevelName = reader["xKXLevelName"].ToString().Trim();
                    mLst.Add(xWFItem);
                }
            }

        }
        catch { }
    }
    /// <summary>
    /// Copies back into the table the rows stored in dbo.xDel_PTM_PrjWFItem1 under the given
    /// DelTimeStamp, with their stored xUserId and xTimeStamp. mLst is not changed, so DownLoad is
    /// needed to see the restored rows.
    /// </summary>
    public static bool Recover(SqlConnection DBConn, string xDelTimeStamp)
    {
        try
        {
            string xSt = "INSERT INTO dbo.PTM_PrjWFItem1 (SeqNo,ItemId,WFId9,L,B,D,LayerLag,xKXLevelName,xUserId,xTimeStamp)" +
                "SELECT SeqNo,ItemId,WFId9,L,B,D,LayerLag,xKXLevelName,xUserId,xTimeStamp FROM dbo.xDel_PTM_PrjWFItem1" +
            " WHERE DelTimeStamp = '" + xSqlStr(xDelTimeStamp) + "'";
            return CQSQL.ExeNonQuery(DBConn, xSt);
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Gives the next SeqNo for a work front: the highest SeqNo among its items plus one, or 1 when
    /// it has none. SeqNos 3 and 7 give 8. An exception gives 0.
    /// </summary>
    public static int xGetNewSeqNo(string xWFId9)
    {
        try
        {
            if (mLst.Count == 0) { return 1; }
            if (mLst.FindAll(p => p.WFId9 == xWFId9).Count == 0) { return 1; }
            return mLst.FindAll(p => p.WFId9 == xWFId9).Select(p => p.SeqNo).Max() + 1;
        }
        catch
        {
            return 0;
        }
    }
    /// <summary>
    /// Returns the work front's resources in SeqNo order with repeated ItemIds dropped. The
    /// conversion from IDs to resources is done by Resources.xGetLstFromLstID.
    /// </summary>
    public static List<CQB.Resource> xGetItemsForWF9(string xWFID9)
    {
        try
        {
            return Resources.xGetLstFromLstID(mLst.FindAll(p => p.WFId9 == xWFID9).OrderBy(p => p.SeqNo).ToList().Select(p => p.ItemId).Distinct().ToList());

        }
        catch
        {
            return new List<CQB.Resource>();
        }
    }

    /// <summary>
    /// Refills the children of a work-front node. The characters after the first nine of the node's
    /// Name are used as WFId9. A Name of nine characters or fewer throws and returns false.
    /// </summary>
    public static bool xPopNode(TreeNode xNodeWF)
    {
        try
        {
            xNodeWF.Nodes.Clear();
            string xWFID9 = xNodeWF.Name.Substring(9);
            List<DrareRel.WFItem> xLst = mLst.FindAll(p => p.WFId9 == xWFID9).OrderBy(p => p.SeqNo).ToList();

            for (int i = 0; i < xLst.Count; i++)
            {
                CQB.Resource xResource = new CQB.Resource();
                // Items that Resources.xGetByID does not find get no node; each child is keyed by
                // the resource's xID.
                if (Resources.xGetByID(xLst[i].ItemId, out xResource))
                {
                    xNodeWF.Nodes.Add(xResource.xID, xResource.xName);
                }
            }
            xNodeWF.Expand();
            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Collects the distinct ItemIds of all listed work fronts, ordered by SeqNo before duplicates
    /// are removed, and keeps only those that Resources.xGetByID can resolve.
    /// </summary>
    public static List<CQB.Resource> xGetItemsForLstWF9(List<string> xLstWFID9)
    {
        try
        {
            List<CQB.Resource> xReturn = new List<CQB.Resource>();

            List<string> xLst = mLst.FindAll(p => xLstWFID9.Contains(p.WFId9)).OrderBy(p => p.SeqNo).ToList().Select(p => p.ItemId).Distinct().ToList();
            for (int i = 0; i < xLst.Count; i++)
            {
                CQB.Resource xResource = new CQB.Resource();
                if (Resources.xGetByID(xLst[i], out xResource))
                {
                    xReturn.Add(xResource);
                }


            }
            return xReturn;
        }
        catch
        {
            return new List<CQB.Resource>();
        }
    }

    /// <summary>
    /// Returns a new list of the work front's items sorted by SeqNo. The items are the same objects
    /// as in mLst.
    /// </summary>
    public static List<DrareRel.WFItem> GetListByWFID9(string WFId9)
    {
        try
        {
            return mLst.FindAll(p => p.WFId9 == WFId9).OrderBy(p => p.SeqNo).ToList();
        }
        catch
        {
            return new List<DrareRel.WFItem>();
        }
    }

    /// <summary>
    /// Matches on the first six characters of WFId9. An item whose WFId9 is shorter than six
    /// characters makes Substring throw, and the whole call returns an empty list.
    /// </summary>
    public static List<DrareRel.WFItem> GetListByWFID6(string WFID6)
    {
        try
        {
            return mLst.FindAll(p => p.WFId9.Substring(0, 6) == WFID6).OrderBy(p => p.SeqNo).ToList();
        }
        catch
        {
            return new List<DrareRel.WFItem>();
        }


    }
    /// <summary>
    /// Same as GetListByWFID6, but on the first three characters of WFId9.
    /// </summary>
    public static List<DrareRel.WFItem> GetListByWFID3(string WFID3)
    {
        try
        {
            return mLst.FindAll(p => p.WFId9.Substring(0, 3) == WFID3).OrderBy(p => p.SeqNo).ToList();
        }
        catch
        {
            return new List<DrareRel.WFItem>();
        }


    }

    /// <summary>
    /// Returns a new list, so adding or removing entries does not change mLst; the items inside are
    /// still shared.
    /// </summary>
    public static List<DrareRel.WFItem> xGetList()
    {
        try
        {
            return mLst.ToList();
        }
        catch
        {
            return new List<DrareRel.WFItem>();
        }
    }
    /// <summary>
    /// Returns the cached item for the pair. Otherwise it builds a default item that is not added
    /// to mLst. In the argument order used by xAdd1, that item has L 1.0, B the resource's xDepth,
    /// D its xWidth, LayerLag 0, SeqNo 1 and level name "-".
    /// </summary>
    public static DrareRel.WFItem GetByWFIDItemID(string WFId9, string ItemId)
    {
        try
        {
            DrareRel.WFItem xItem = mLst.Find(p => p.WFId9 == WFId9 && p.ItemId == ItemId);
            if (xItem == null)
            {
                CQB.Resource xResource = Resources.xGetByID(ItemId);
                xItem = new DrareRel.WFItem(WFId9, ItemId, 1.0D, xResource.xDepth, xResource.xWidth, 0, 1, "-");

            }
            return xItem;

        }
        catch
        {
            return new DrareRel.WFItem();
        }
    }
    /// <summary>
    /// Returns the product of L, B and D for the pair. L=2, B=3, D=0.5 gives 3. A missing pair or
    /// an exception gives 0.
    /// </summary>
    public static double GetDefaultArea(string WFId9, string ItemId)
    {
        try
        {
            DrareRel.WFItem xItem = mLst.Find(p => p.WFId9 == WFId9 && p.ItemId == ItemId);
            if (xItem == null)
            { return 0; }
            return xItem.L * xItem.B * xItem.D;

        }
        catch
        {
            return 0;
        }
    }
    /// <summary>
    /// Gives the same number as xGetNewSeqNo: one more than the highest SeqNo, or 1 when the work
    /// front is empty. The result depends only on WFId9, and there is no exception handler here.
    /// </summary>
    public static int xGetSeqNo(string WFId9, string ItemID)
    {
        List<DrareRel.WFItem> xLst = mLst.FindAll(p => p.WFId9 == WFId9).OrderByDescending(p => p.SeqNo).ToList();
        if (xLst.Count == 0) { return 1; }
        return xLst[0].SeqNo + 1;
    }
    /// <summary>
    /// Finds the first item whose WFId9 starts with the three-character xWFID3 and whose ItemId
    /// matches. xKXLevelName stays "-" whenever false is returned.
    /// </summary>
    public static bool xGetKXLevelName(string xWFID3, string xItemID, out string xKXLevelName)
    {
        xKXLevelName = "-";
        try
        {
            DrareRel.WFItem xItem = mLst.Find(p => p.WFId9.Substring(0, 3) == xWFID3 && p.ItemId == xItemID);
            if (xItem == null)
            { return false; }
            xKXLevelName = xItem.xKXLevelName;
            return true;
        }
        catch
        {
            return false;
        }
    }
    /// <summary>
    /// Returns every row of the item across all work fronts, in mLst order rather than SeqNo order.
    /// </summary>
    public static List<DrareRel.WFItem> GetListByItemID9AllAln(string ItemID9)
    {
        try
        {
            return mLst.FindAll(p => p.ItemId == ItemID9).ToList();
        }
        catch
        {
            return new List<DrareRel.WFItem>();
        }


    }
    /// <summary>
    /// Filters on the work-front prefix and the exact ItemId. Results keep mLst order.
    /// </summary>
    public static List<DrareRel.WFItem> GetListByItemID9(string WFID3, string ItemID9)
    {
        try
        {
            return mLst.FindAll(p => p.WFId9.Substring(0, 3) == WFID3 && p.ItemId == ItemID9).ToList();
        }
        catch
        {
            return new List<DrareRel.WFItem>();
        }


    }
    /// <summary>
    /// Same as GetListByItemID9 for a list of ItemIds. An empty xLstItemID9 gives an empty result.
    /// </summary>
    public static List<DrareRel.WFItem> GetListByLstItemID9(string WFID3, List<string> xLstItemID9)
    {
        try
        {
            return mLst.FindAll(p => p.WFId9.Substring(0, 3) == WFID3 && xLstItemID9.Contains(p.ItemId)).ToList();
        }
        catch
        {
            return new List<DrareRel.WFItem>();
        }


    }

    /// <summary>
    /// One WFId9 per matching row, not made distinct, unlike xGetLstWFID9ByLstItemID.
    /// </summary>
    public static List<string> xGetLstWFID9ByItemID(string xItemID)
    {
        try
        {
            return mLst.FindAll(p => p.ItemId == xItemID).Select(p => p.WFId9).ToList();


        }
        catch
        {
            return new List<string>();
        }
    }
    public static List<string> xGetLstWFID9ByLstItemID(List<string> xLstItemID)
    {
        try
        {
            return mLst.FindAll(p => xLstItemID.Contains(p.ItemId)).Select(p => p.WFId9).Distinct().ToList();


        }
        catch
        {
            return new List<string>();
        }
    }
    /// <summary>
    /// Distinct ItemIds found under any of the given work fronts, in mLst order.
    /// </summary>
    public static List<string> xGetLstItemID9ByLstWFID9(List<string> xLstWFID9)
    {
        try
        {
            return mLst.FindAll(p => xLstWFID9.Contains(p.WFId9)).Select(p => p.ItemId).Distinct().ToList();
        }
        catch
        {
            return new List<string>();
        }
    }
    /// <summary>
    /// ItemIds of one work front in SeqNo order, without removing repeats.
    /// </summary>
    public static List<string> GetLstItemIDForWFID9(string xWFID9)
    {
        try
        {
            return mLst.FindAll(p => p.WFId9 == xWFID9).OrderBy(p => p.SeqNo).ToList().Select(p => p.ItemId).ToList();

        }
        catch
        {
            return new List<string>();
        }

    }
    /// <summary>
    /// Same order as GetLstItemIDForWFID9; IDs that Resources.xGetByID cannot resolve are left out.
    /// </summary>
    public static List<CQB.Resource> GetLstItemForWFID9(string xWFID9)
    {
        try
        {
            List<string> xLstItemID = mLst.FindAll(p => p.WFId9 == xWFID9).OrderBy(p => p.SeqNo).ToList().Select(p => p.ItemId).ToList();
            List<CQB.Resource> xLst = new List<CQB.Resource>();
            for (int i = 0; i < xLstItemID.Count; i++)
            {
                CQB.Resource xResource = new CQB.Resource();
                if (Resources.xGetByID(xLstItemID[i], out xResource)) { xLst.Add(xResource); }
            }
            return xLst;


        }
        catch
        {
            return new List<CQB.Resource>();
        }

    }
    /// <summary>
    /// Lists a work front's items in SeqNo order. Each node is keyed by ItemId, so callers can
    /// reselect an item with Nodes[ItemId] after a refill.
    /// </summary>
    public static void xPopItemsTV(TreeView TV, string xWFID9)
    {
        try
        {
            TV.Nodes.Clear();
            List<DrareRel.WFItem> xLst = mLst.FindAll(p => p.WFId9 == xWFID9).OrderBy(p => p.SeqNo).ToList();
            for (int i = 0; i < xLst.Count; i++)
            {
                string xDim = "";
                // ItemIds starting with "9" get no " ( L X B X D )" suffix; the IDC file that
                // carries them has no dimension columns. For other items, L=1, B=2.5, D=0.3 gives
                // " ( 1 X 2.5 X 0.3 )".
                if (xLst[i].ItemId.Substring(0, 1) != "9")
                {
                    xDim = " ( " + xLst[i].L.ToString() + " X " + xLst[i].B.ToString() + " X " + xLst[i].D.ToString() + " )";
                }
                TV.Nodes.Add(xLst[i].ItemId, Resources.xGetNameFromID(xLst[i].ItemId) + xDim);
            }
        }
        catch { }
    }
    /// <summary>
    /// Fills TVItems only when the selected node of TVWF is at level 1, and uses that node's Name
    /// as WFId9. Otherwise the list is left empty.
    /// </summary>
    public static void xPopItemsTV(TreeView TVWF, TreeView TVItems)
    {
        try
        {
            TVItems.Nodes.Clear();
            if (TVWF.SelectedNode == null || TVWF.SelectedNode.Level != 1) { return; }
            string xWFID9 = TVWF.SelectedNode.Name;
            List<DrareRel.WFItem> xLst = mLst.FindAll(p => p.WFId9 == xWFID9).OrderBy(p => p.SeqNo).ToList();
            for (int i = 0; i < xLst.Count; i++)
                TVItems.Nodes.Add(xLst[i].ItemId, Resources.xGetNameFromID(xLst[i].ItemId));
        }
        catch { }
    }
    /// <summary>
    /// Top nodes come from WorkFronts.xPopWF6TV, and each top node's Name is compared with the
    /// first three characters of WFId9. There is no exception handler, so errors reach the caller.
    /// </summary>
    public static void xPopItemsTVByWF3(TreeView TV)
    {
        TV.Nodes.Clear();
        WorkFronts.xPopWF6TV(TV);
        foreach (TreeNode xNode3 in TV.Nodes)
        {
            List<DrareRel.WFItem> xLstWFItem = mLst.FindAll(p => p.WFId9.Substring(0, 3) == xNode3.Name).OrderBy(p => p.SeqNo).ToList();
            for (int i = 0; i < xLstWFItem.Count; i++)
            {
                // Several work fronts can share one prefix, so an ItemId already under the node is
                // skipped. The first occurrence in SeqNo order sets the item's position.
                if (xNode3.Nodes[xLstWFItem[i].ItemId] == null)
                { xNode3.Nodes.Add(xLstWFItem[i].ItemId, Resources.xGetNameFromID(xLstWFItem[i].ItemId)); }
            }
        }
    }
    /// <summary>
    /// WorkFronts.xPopTV69 builds two levels. The second-level node names are matched exactly
    /// against WFId9, and items are added under them without repeats.
    /// </summary>
    public static void xPopTVWF69Items(TreeView TV, string xFlag = "0")
    {
        try
        {
            TV.Nodes.Clear();
            WorkFronts.xPopTV69(TV, xFlag);
            foreach (TreeNode xNode3 in TV.Nodes)
            {
                foreach (TreeNode xNode6 in xNode3.Nodes)
                {
                    List<DrareRel.WFItem> xLstWFItem = mLst.FindAll(p => p.WFId9 == xNode6.Name).OrderBy(p => p.SeqNo).ToList();
                    for (int i = 0; i < xLstWFItem.Count; i++)
                    {
                        if (xNode6.Nodes[xLstWFItem[i].ItemId] == null)
                        { xNode6.Nodes.Add(xLstWFItem[i].ItemId, Resources.xGetNameFromID(xLstWFItem[i].ItemId)); }
                    }
                }
            }

        }
        catch { }
    }
    /// <summary>
    /// WorkFronts.xPopTV369 builds three levels, and items hang under the third-level nodes,
    /// matched exactly on WFId9.
    /// </summary>
    public static void xPopTVWF369Items(TreeView TV, string xMajorMinorID)
    {
        try
        {
            TV.Nodes.Clear();
            WorkFronts.xPopTV369(TV, 0);
            foreach (TreeNode xNode3 in TV.Nodes)
            {
                foreach (TreeNode xNode6 in xNode3.Nodes)
                {
                    foreach (TreeNode xNode9 in xNode6.Nodes)
                    {
                        List<DrareRel.WFItem> xLstWFItem = mLst.FindAll(p => p.WFId9 == xNode9.Name).OrderBy(p => p.SeqNo).ToList();
                        for (int i = 0; i < xLstWFItem.Count; i++)
                        {
                            // Items for which ItemMajorMinors.xCheckForMinor returns true for
                            // xMajorMinorID are left out.
                            if (!ItemMajorMinors.xCheckForMinor(xMajorMinorID, xLstWFItem[i].ItemId))
                            { xNode9.Nodes.Add(xLstWFItem[i].ItemId, Resources.xGetNameFromID(xLstWFItem[i].ItemId)); }
                        }
                    }
                }
            }

        }
        catch { }
    }
    /// <summary>
    /// Only clears the node's children; nothing is added back.
    /// </summary>
    public static void xPopItemsTVNodeByWF6(TreeNode xTVNode)
    {
        try
        {
            xTVNode.Nodes.Clear();
        }
        catch { }
    }
    /// <summary>
    /// Lists every work front holding the item, in SeqNo order. The text is the work-front name
    /// plus the dimensions, and every node is keyed by the same ItemId.
    /// </summary>
    public static void xPopWFTV(TreeView TV, string xItemID)
    {
        TV.Nodes.Clear();
        List<DrareRel.WFItem> xLstWFItem = mLst.FindAll(p => p.ItemId == xItemID).OrderBy(p => p.SeqNo).ToList();
        for (int i = 0; i < xLstWFItem.Count; i++)
        {
            string xDim = " ( " + xLstWFItem[i].L.ToString() + " X " + xLstWFItem[i].B.ToString() + " X " + xLstWFItem[i].D.ToString() + " )";
            TV.Nodes.Add(xLstWFItem[i].ItemId, WorkFronts.xGetNameFromID(xLstWFItem[i].WFId9) + xDim);
        }


    }

    /// <summary>
    /// Each node shows the item name followed by the name looked up for the first six characters of
    /// its ItemId.
    /// </summary>
    public static void xPopTVLong(TreeView TV, string xWFID)
    {
        try
        {
            TV.Nodes.Clear();
            List<DrareRel.WFItem> xLst = mLst.FindAll(p => p.WFId9 == xWFID).OrderBy(p => p.SeqNo).ToList();
            for (int i = 0; i < xLst.Count; i++)
            {
                // An ItemId shorter than six characters throws here. The handler then keeps the
                // nodes added so far.
                string xDim = Resources.xGetNameFromID(xLst[i].ItemId) + "( " + Resources.xGetNameFromID(xLst[i].ItemId.Substring(0, 6)) + " )";
                TV.Nodes.Add(xLst[i].ItemId, xDim);
            }
        }
        catch
        {

        }
    }
    /// <summary>
    /// Lists the distinct items of all work fronts under one three-character prefix.
    /// </summary>
    public static void xPopTVSTRItems(TreeView xTV, string xWFID3, bool xShowActivity = false)
    {
        try
        {
            xTV.Nodes.Clear();
            List<string> xLstItemIDs = mLst.FindAll(p => p.WFId9.Substring(0, 3) == xWFID3).OrderBy(p => p.SeqNo).ToList().Select(p => p.ItemId).Distinct().ToList();
            for (int i = 0; i < xLstItemIDs.Count; i++)
            {
                TreeNode xNode = xTV.Nodes.Add(xLstItemIDs[i], Resources.xGetNameFromID(xLstItemIDs[i]));
                // With xShowActivity set, each item node also gets children from
                // Resources.xGetList12 for that ItemId.
                if (xShowActivity == false) { continue; }
                List<CQB.Resource> xLstItemsForWF6 = Resources.xGetList12(xLstItemIDs[i]);
                for (int j = 0; j < xLstItemsForWF6.Count; j++) { xNode.Nodes.Add(xLstItemsForWF6[j].xID, xLstItemsForWF6[j].xName); }
            }


        }
        catch { }
    }
    /// <summary>
    /// Same as xPopTVSTRItems without children, but for one exact WFId9.
    /// </summary>
    public static void xPopTVSTRItemsByWF6(TreeView xTV, string xWFID9)
    {
        try
        {
            xTV.Nodes.Clear();
            List<string> xLstItemIDs = mLst.FindAll(p => p.WFId9 == xWFID9).OrderBy(p => p.SeqNo).ToList().Select(p => p.ItemId).Distinct().ToList();
            for (int i = 0; i < xLstItemIDs.Count; i++)
            {
                xTV.Nodes.Add(xLstItemIDs[i], Resources.xGetNameFromID(xLstItemIDs[i]));
            }


        }
        catch { }
    }

    /// <summary>
    /// Rebuilds the children of each existing top node from the items whose WFId9 starts with that
    /// node's Name. There is no exception handler.
    /// </summary>
    public static void xPopTVNodesOnly(TreeView TV)
    {
        for (int i = 0; i < TV.Nodes.Count; i++)
        {
            TreeNode xNode = TV.Nodes[i];
            xNode.Nodes.Clear();
            List<string> xLstItemIDs = mLst.FindAll(p => p.WFId9.Substring(0, 3) == xNode.Name).OrderBy(p => p.SeqNo).ToList().Select(p => p.ItemId).Distinct().ToList();
            for (int j = 0; j < xLstItemIDs.Count; j++)
            { xNode.Nodes.Add(xLstItemIDs[j], Resources.xGetNameFromID(xLstItemIDs[j])); }
        }

    }


    /// <summary>
    /// Loads the selected work-front item back into the editing controls. Nothing happens when
    /// either tree has no selection, when the work-front selection is a top-level node, or when the
    /// pair is not cached.
    /// </summary>
    public static void PopInRev(TreeView TVWF, TreeView TVSelItem, TreeView TVItems, TextBox txtL, TextBox txtB, TextBox txtD, TextBox txtLayerLag, TextBox txtKXLevelNames)
    {
        try
        {
            if (TVWF.SelectedNode == null || TVSelItem.SelectedNode == null) { return; }
            if (TVWF.SelectedNode.Level == 0) { return; }
            string WFID = TVWF.SelectedNode.Name;
            string SelItemID = TVSelItem.SelectedNode.Name;
            DrareRel.WFItem xWFItem = mLst.Find(p => p.WFId9 == WFID && p.ItemId == SelItemID);
            if (xWFItem == null) { return; }
            // Walks TVItems by the first three characters of ItemId, then the first six, then the
            // full ID. If a level is missing, the exception is caught before any text box is
            // filled, because this step comes first.
            TVItems.SelectedNode = TVItems.Nodes[xWFItem.ItemId.Substring(0, 3)].Nodes[xWFItem.ItemId.Substring(0, 6)].Nodes[xWFItem.ItemId];
            txtL.Text = xWFItem.L.ToString();
            txtB.Text = xWFItem.B.ToString();
            txtD.Text = xWFItem.D.ToString();
            txtLayerLag.Text = xWFItem.LayerLag.ToString();
            txtKXLevelNames.Text = xWFItem.xKXLevelName;
        }
        catch
        {

        }
    }

    /// <summary>
    /// Builds a two-level tree of six-character work-front groups, each holding its nine-character
    /// work fronts of the given type with their items. A group with no matching work front is not
    /// added.
    /// </summary>
    public static void xPopTVWFItemBy3(TreeView TV, string xLinOrNonLin)
    {
        try
        {
            TV.Nodes.Clear();
            List<DrareRel.WorkFront> xLstWF6 = WorkFronts.xGetList6();
            List<DrareRel.WorkFront> xLstWF9 = WorkFronts.xGetList9ByType(xLinOrNonLin);
            for (int i = 0; i < xLstWF6.Count; i++)
            {
                // A work front belongs to a group when its first six characters equal the group's
                // xID.
                List<DrareRel.WorkFront> xListWFNodes = xLstWF9.FindAll(p => p.xID.Substring(0, 6) == xLstWF6[i].xID);
                if (xListWFNodes.Count > 0)
                {
                    TreeNode xNodeWF6 = TV.Nodes.Add(xLstWF6[i].xID, xLstWF6[i].xName);
                    for (int j = 0; j < xListWFNodes.Count; j++)
                    {
                        TreeNode xNodeWF9 = xNodeWF6.Nodes.Add(xListWFNodes[j].xID, xListWFNodes[j].xName);
                        List<CQB.Resource> xLstItems = GetLstItemForWFID9(xListWFNodes[j].xID);
                        for (int k = 0; k < xLstItems.Count; k++) { xNodeWF9.Nodes.Add(xLstItems[k].xID, xLstItems[k].xName); }
                    }
                }
            }
        }
        catch
        {

        }

    }
    /// <summary>
    /// Builds three levels from WorkFronts: every three-character group is added, but a
    /// six-character group only when it has work fronts. Items for each work front come from
    /// GetLstItemForWFID9, in SeqNo order.
    /// </summary>
    public static void xPopTVWFItem(TreeView TV, string xLinOrNonLin)
    {
        try
        {
            TV.Nodes.Clear();
            List<DrareRel.WorkFront> xLstWF3 = WorkFronts.xGetList3();
            for (int i = 0; i < xLstWF3.Count; i++)
            {
                TreeNode xNodeWF3 = TV.Nodes.Add(xLstWF3[i].xID, xLstWF3[i].xName);
                List<DrareRel.WorkFront> xLstWF6 = WorkFronts.xGetList6(xLstWF3[i].xID);
                for (int j = 0; j < xLstWF6.Count; j++)
                {
                    List<DrareRel.WorkFront> xLstWF9 = WorkFronts.xGetList9By6(xLstWF6[j].xID);
                    if (xLstWF9.Count > 0)
                    {
                        TreeNode xNodeWF6 = xNodeWF3.Nodes.Add(xLstWF6[j].xID, xLstWF6[j].xName);
                        for (int k = 0; k < xLstWF9.Count; k++)
                        {
                            TreeNode xNodeWF9 = xNodeWF6.Nodes.Add(xLstWF9[k].xID, xLstWF9[k].xName);
                            List<CQB.Resource> xLstItems = GetLstItemForWFID9(xLstWF9[k].xID);
                            for (int l = 0; l < xLstItems.Count; l++) { xNodeWF9.Nodes.Add(xLstItems[l].xID, xLstItems[l].xName); }
                        }
                    }
                }
            }
        }
        catch
        {

        }
    }

    /// <summary>
    /// Appends one spreadsheet row per item below the sheet's used range, with the reason in column
    /// 8. Successive calls with different remarks stack one after another.
    /// </summary>
    private static void PopInValidWFItem(Worksheet xWS, List<DrareRel.WFItem> xLst, string xRemark)
    {
        try
        {
            int xRow = xWS.GetUsedRange().BottomRowIndex + 1;
            for (int i = 0; i < xLst.Count; i++)
            {
                CellRange xCell = xWS.Range.FromLTRB(0, xRow + i, 10, xRow + i);
                xCell[0].Value = xLst[i].SeqNo;
                xCell[1].Value = xLst[i].ItemId;
                xCell[2].Value = xLst[i].WFId9;
                xCell[3].Value = xLst[i].L;
                xCell[4].Value = xLst[i].B;
                xCell[5].Value = xLst[i].D;
                xCell[6].Value = xLst[i].LayerLag;
                // Column 7 is always written as "-", not the item's xKXLevelName.
                xCell[7].Value = "-";
                xCell[8].Value = xRemark;
            }



        }
        catch
        {

        }
    }
    /// <summary>
    /// Replaces all of mLst with xLst, then rewrites the whole table. A null DBConn changes memory
    /// only.
    /// </summary>
    public static void AddRange(SqlConnection DBConn, List<DrareRel.WFItem> xLst)
    {
        try
        {
            mLst.Clear();
            mLst.AddRange(xLst);
            if (DBConn == null) { return; }
            UpLoad(DBConn);
        }
        catch { }
    }
    /// <summary>
    /// Replaces only the items whose ItemId starts with xLinOrNonLin, then rewrites that slice of
    /// the table. A null DBConn changes memory only.
    /// </summary>
    public static void AddRange(SqlConnection DBConn, List<DrareRel.WFItem> xLst, string xLinOrNonLin)
    {
        try
        {
            mLst.RemoveAll(p => p.ItemId.Substring(0, 1) == xLinOrNonLin);
            mLst.AddRange(xLst);
            if (DBConn == null) { return; }
            UpLoadByFlag(DBConn, xLinOrNonLin);

        }
        catch { }
    }

    /// <summary>
    /// Adds or replaces one pair. Any existing entry is removed first, so the pair is never cached
    /// twice.
    /// </summary>
    public static void xAdd1(SqlConnection DBConn, string WFId9, string ItemId9Or12, double xL, double xB, double xD, int xLayerLag, string xKXLevelNames)
    {
        try
        {
            // RemoveAll
            mLst.RemoveAll(p => p.ItemId == ItemId9Or12 && p.WFId9 == WFId9);

            // The SeqNo is computed after the removal, so re-adding moves the item to the end.
            // With SeqNos 1, 2, 3, re-adding the item at 2 gives it 4, while re-adding the item at
            // 3 gives it 3 again.
            int xSeqNo = xGetNewSeqNo(WFId9);
            DrareRel.WFItem xItem = new DrareRel.WFItem(WFId9, ItemId9Or12, xL, xB, xD, xLayerLag, xSeqNo, xKXLevelNames);
            mLst.Add(xItem);
            UpLoadSingle(DBConn, WFId9, ItemId9Or12);

        }
        catch
        {

        }
    }
    /// <summary>
    /// Changes the dimensions, LayerLag and level name of a cached pair in place. SeqNo is kept. A
    /// missing pair returns without doing anything.
    /// </summary>
    public static void xUpDate1(SqlConnection DBConn, string xWFID9, string xItemId, double xL, double xB, double xD, int xLayerLag, string xKXLevelNames)
    {
        try
        {
            int i = mLst.FindIndex(p => p.ItemId == xItemId && p.WFId9 == xWFID9);
            if (i == -1) { return; }
            mLst[i].L = xL;
            mLst[i].B = xB;
            mLst[i].D = xD;
            mLst[i].LayerLag = xLayerLag;
            mLst[i].xKXLevelName = xKXLevelNames;
            UpLoadSingle(DBConn, xWFID9, xItemId);

        }
        catch
        {

        }
    }
    /// <summary>
    /// Reads the form and adds the selected item to the selected work front, then refreshes the
    /// selected-items tree.
    /// </summary>
    public static void xAddClick(SqlConnection DBConn, TreeView TVWF, TreeView TVItem, TextBox txtL, TextBox txtB, TextBox txtD, TreeView TVSelItem, TextBox txtLayerLag, TextBox txtKXLevelNames)
    {
        try
        {
            double xL = 0;
            double xB = 0;
            double xD = 0;
            int xLayerLag = 0;
            if (TVWF.SelectedNode == null || TVItem.SelectedNode == null) { return; }
            // The work-front node must be below the top level, and the item node must be at level
            // 2 or deeper.
            if (TVWF.SelectedNode.Level == 0 || TVItem.SelectedNode.Level < 2) { return; }
            // TryParse sets the out value to 0 on failure, so an empty or bad box stores 0.
            double.TryParse(txtL.Text, out xL);
            double.TryParse(txtB.Text, out xB);
            double.TryParse(txtD.Text, out xD);
            int.TryParse(txtLayerLag.Text, out xLayerLag);
            string xKXLevelNames = "-";
            // The level name defaults to "-" here; xAdd9By6 defaults to "".
            if (txtKXLevelNames.Text != null) { xKXLevelNames = txtKXLevelNames.Text.Trim(); }
            xAdd1(DBConn, TVWF.SelectedNode.Name, TVItem.SelectedNode.Name, xL, xB, xD, xLayerLag, xKXLevelNames);
            xPopItemsTV(TVSelItem, TVWF.SelectedNode.Name);


        }
        catch
        {

        }

    }
    /// <summary>
    /// Adds every child of a resource group node to one work front, or to each work front of a
    /// selected group.
    /// </summary>
    public static void xAdd9By6(SqlConnection DBConn, TreeView TVWF, TreeView TVItem, TextBox txtL, TextBox txtB, TextBox txtD, TreeView TVSelItem, TextBox txtLayerLag, TextBox txtKXLevelNames)
    {
        try
        {
            double xL = 0;
            double xB = 0;
            double xD = 0;
            int xLayerLag = 0;
            if (TVWF.SelectedNode == null || TVItem.SelectedNode == null || TVItem.SelectedNode.Level < 1) { return; }
            double.TryParse(txtL.Text, out xL);
            double.TryParse(txtB.Text, out xB);
            double.TryParse(txtD.Text, out xD);
            int.TryParse(txtLayerLag.Text, out xLayerLag);
            string xKXLevelNames = "";
            if (txtKXLevelNames.Text != null) { xKXLevelNames = txtKXLevelNames.Text.Trim(); }
            TreeNode xNodeItem6 = new TreeNode();
            // A level-1 selection is the group itself and a level-2 selection stands for its
            // parent. A deeper selection leaves an empty new TreeNode, so nothing is added,
            // although the upload still runs.
            if (TVItem.SelectedNode.Level == 1) { xNodeItem6 = TVItem.SelectedNode; }
            if (TVItem.SelectedNode.Level == 2) { xNodeItem6 = TVItem.SelectedNode.Parent; }
            // A top-level work-front selection asks for confirmation and then treats each child
            // node's Name as a WFId9.
            if (TVWF.SelectedNode.Level == 0)
            {
                if (MessageBox.Show("Do You Wish To Assign Resource Group To All Workfronts In Selected Workfront Group", "", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
                else
                {
                    foreach (TreeNode xNodeW9 in TVWF.SelectedNode.Nodes)
                        xAdd9By61(DBConn, xNodeItem6, xNodeW9.Name, xL, xB, xD, xLayerLag, xKXLevelNames);
                }
            }
            else
            {
                string xWFID9 = TVWF.SelectedNode.Name;
                xAdd9By61(DBConn, xNodeItem6, xWFID9, xL, xB, xD, xLayerLag, xKXLevelNames);
            }



            xPopItemsTV(TVSelItem, TVWF.SelectedNode.Name);
        }
        catch
        {

        }
    }
    /// <summary>
    /// Adds each child of the group node to one work front with consecutive SeqNos, then rewrites
    /// that work front in the table.
    /// </summary>
    public static void xAdd9By61(SqlConnection DBConn, TreeNode xNodeItem6, string xWFID9, double xL, double xB, double xD, int xLayerLag, string xKXLevelName)
    {
        try
        {
            // Computed once before any removal, so an item that was already present still counts
            // toward the maximum. A maximum of 5 with three children gives 6, 7 and 8.
            int xSeqNo = xGetNewSeqNo(xWFID9);
            for (int i = 0; i < xNodeItem6.Nodes.Count; i++)
            {
                string xItemID9 = xNodeItem6.Nodes[i].Name;
                // RemoveAll
                mLst.RemoveAll(p => p.ItemId == xItemID9 && p.WFId9 == xWFID9);
                mLst.Add(new DrareRel.WFItem(xWFID9, xItemID9, xL, xB, xD, xLayerLag, xSeqNo++, xKXLevelName));
            }
            UpLoadByWFID9(DBConn, xWFID9);
        }
        catch
        {

        }
    }
    /// <summary>
    /// Deletes the selected item from the selected work front and refreshes the list. It returns
    /// early without a work front below the top level or without a selected item.
    /// </summary>
    public static void xDeleteClick(SqlConnection DBConn, TreeView TVWF, TreeView TVSelItem)
    {
        try
        {
            if (TVWF.SelectedNode == null || TVWF.SelectedNode.Level == 0) { return; }
            if (TVSelItem.SelectedNode == null) { return; }
            xDelete(DBConn, TVWF.SelectedNode.Name, TVSelItem.SelectedNode.Name);
            xPopItemsTV(TVSelItem, TVWF.SelectedNode.Name);


        }
        catch
        {

        }

    }
    /// <summary>
    /// The result of the DELETE is ignored, and the pair is removed from mLst either way.
    /// </summary>
    private static void xDelete(SqlConnection DBConn, string xWFID9, string xItemID)
    {
        try
        {
            CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjWFItem1 WHERE WFId9 = '" + xSqlStr(xWFID9) + "' AND ItemId = '" + xSqlStr(xItemID) + "'  ");
            mLst.RemoveAll(p => p.ItemId == xItemID && p.WFId9 == xWFID9);
        }
        catch
        {

        }
    }
    /// <summary>
    /// Removes all items of one work front from the table and from memory, without checking the
    /// DELETE result.
    /// </summary>
    public static void xDeleteAllForSelectedWF(SqlConnection DBConn, string xWFID9)
    {
        try
        {
            CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjWFItem1 WHERE WFId9 = '" + xSqlStr(xWFID9) + "'   ");

            mLst.RemoveAll(p => p.WFId9 == xWFID9);
        }
        catch
        {

        }

    }
    /// <summary>
    /// Removes every item whose ItemId starts with xFlag, from the table and from memory, without
    /// checking the DELETE result.
    /// </summary>
    public static void xDeleteByType(SqlConnection DBConn, string xFlag)
    {
        try
        {
            CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjWFItem1 WHERE LEFT(ItemId,1) = '" + xSqlStr(xFlag) + "'");
            mLst.RemoveAll(p => p.ItemId.Substring(0, 1) == xFlag);
        }
        catch
        {

        }

    }
    /// <summary>
    /// Clears all items of the selected work front. Unlike xDeleteAllForSelectedWF, mLst is changed
    /// only if the DELETE reports success.
    /// </summary>
    public static void RemoveAll(SqlConnection DBConn, TreeView TVWF, TreeView TVSelItems)
    {
        try
        {
            if (TVWF.SelectedNode == null) { return; }
            if (TVWF.SelectedNode.Level == 0) { return; }
            string WFID = TVWF.SelectedNode.Name;
            if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjWFItem1 WHERE WFId9 = '" + xSqlStr(WFID) + "'   ")) { return; }
            mLst.RemoveAll(p => p.WFId9 == WFID);
            xPopItemsTV(TVSelItems, WFID);
        }
        catch
        {


        }
    }
    /// <summary>
    /// Reloads everything, drops rows whose ItemId or WFId9 is no longer known, lists the dropped
    /// rows on the sheet, and rewrites the table.
    /// </summary>
    public static void xDelGarbage(Worksheet xWS, SqlConnection dbConn)
    {
        try
        {
            // The sheet is cleared and given a header row, so PopInValidWFItem appends below it.
            xWS.GetUsedRange().Clear();

            CellRange xCell = xWS.Range.FromLTRB(0, 0, 10, 0);
            xCell[0].Value = "SeqNo";
            xCell[1].Value = "ItemId";
            xCell[2].Value = "WFId9";
            xCell[3].Value = "L";
            xCell[4].Value = "B";
            xCell[5].Value = "D";
            xCell[6].Value = "LayerLag";
            xCell[7].Value = "KXLevelName";
            xCell[8].Value = "Remark";

            // Resources and work fronts are reloaded before the items so the validity lists below
            // are current.
            Resources.DownLoad(dbConn);
            WorkFronts.DownLoadAllAln(dbConn);
            DownLoad(dbConn);
            // If the table count differs from mLst, for example because DownLoad stopped at a row
            // it could not convert, the method returns before anything is removed or rewritten.
            if (CQSQL.ExeScaler(dbConn, "SELECT COUNT(*) FROM dbo.PTM_PrjWFItem1") != mLst.Count) { return; }
            // Invalid items are handled first, so a row that is wrong on both counts is reported
            // once, as "Invalid Items".
            List<string> xLstItem = Resources.xGetList9or12().Select(p => p.xID).ToList();
            List<DrareRel.WFItem> xLst = mLst.FindAll(p => !xLstItem.Contains(p.ItemId));
            PopInValidWFItem(xWS, xLst, "Invalid Items");
            mLst.RemoveAll(p => !xLstItem.Contains(p.ItemId));
            xLst = new List<DrareRel.WFItem>();
            // A work front is valid when it is among those returned by WorkFronts.xGet9All("1").
            List<string> xLstWF6 = WorkFronts.xGet9All("1").Select(p => p.xID).ToList();
            xLst = mLst.FindAll(p => !xLstWF6.Contains(p.WFId9));
            PopInValidWFItem(xWS, xLst, "Invalid WorkFront");
            mLst.RemoveAll(p => !xLstWF6.Contains(p.WFId9));

            // The full rewrite removes the dropped rows from the table as well.
            UpLoad(dbConn);
        }
        catch
        {

        }

    }

    /// <summary>
    /// Saves the edited values for the selected item, refreshes the list and reselects the same
    /// item by its ItemId key.
    /// </summary>
    public static void xUpDate(SqlConnection DBConn, TreeView TVWF, TextBox txtL, TextBox txtB, TextBox txtD, TreeView TVSelItem, TextBox txtLayerLag, TextBox txtKXLevelNames)
    {
        try
        {
            double xL = 0;
            double xB = 0;
            double xD = 0;
            int xLayerLag = 0;
            // Unlike the other click handlers, a missing selection is reported in a message box.
            if (TVWF.SelectedNode == null || TVSelItem.SelectedNode == null) { MessageBox.Show("Select Work Front And Selected Resource to UpDate"); return; }
            if (TVWF.SelectedNode.Level == 0) { MessageBox.Show("Select Work Front"); return; }
            double.TryParse(txtL.Text, out xL);
            double.TryParse(txtB.Text, out xB);
            double.TryParse(txtD.Text, out xD);
            int.TryParse(txtLayerLag.Text, out xLayerLag);
            string xItemID = TVSelItem.SelectedNode.Name;
            string xKXLevelNames = txtKXLevelNames.Text.Trim();
            xUpDate1(DBConn, TVWF.SelectedNode.Name, TVSelItem.SelectedNode.Name, xL, xB, xD, xLayerLag, xKXLevelNames);
            xPopItemsTV(TVSelItem, TVWF.SelectedNode.Name);
            TVSelItem.SelectedNode = TVSelItem.Nodes[xItemID];
        }
        catch
        {

        }
    }
    /// <summary>
    /// Exports the items whose ItemId starts with "1" for each work front whose WFId9 starts with
    /// "1". The work-front list is built outside the try, so errors there reach the caller.
    /// </summary>
    public static bool WriteToFileLin(bool xOpenFile)
    {
        List<string> xLstWF = mLst.FindAll(p => p.WFId9.Substring(0, 1) == "1").Select(p => p.WFId9).Distinct().ToList();
        try
        {
            string xFileName = "";
            // The file name carries a timestamp to the second, so each export normally creates a
            // new file.
            xFileName = CQB.GVar.Path.DataFile + "235_WFItems_Lin_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            if (File.Exists(xFileName)) { File.Delete(xFileName); }
            System.Text.StringBuilder xSt = new System.Text.StringBuilder();
            // There is no L column; xReadFileLin reads B, D and LayerLag back from columns 2 to 4
            // and sets L to 1.0.
            xSt.AppendLine("WorkFront,Item,B,D,LayerLag");
            for (int i = 0; i < xLstWF.Count; i++)
            {
                string xWF = WorkFronts.xGetNameFromID(xLstWF[i]);
                List<DrareRel.WFItem> xW9Item = mLst.FindAll(p => p.WFId9 == xLstWF[i] && p.ItemId.Substring(0, 1) == "1").OrderBy(p => p.SeqNo).ToList();
                for (int j = 0; j < xW9Item.Count; j++)
                {
                    string xRes = Resources.xGetNameFromID(xW9Item[j].ItemId);
                    xSt.AppendLine(xWF + "," + xRes + "," + xW9Item[j].B.ToString() + "," + xW9Item[j].D.ToString() + "," + xW9Item[j].LayerLag.ToString());
                }
            }
            var xFile1 = new StreamWriter(xFileName);
            xFile1.Write(xSt);
            xFile1.Close();
            if (!xOpenFile) { return true; }
            // Open the File And Get Out
            // No program opens the written file: the write itself went through.
            try { System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true }); }
            catch (System.ComponentModel.Win32Exception) { }
            return true;
        }
        catch
        {
            return false;
        }
    }
    /// <summary>
    /// Exports the items whose ItemId starts with "2", with L, B, D and LayerLag, in the column
    /// order that xReadFileNon reads.
    /// </summary>
    public static bool WriteToFileNonLin(bool xOpenFile)
    {
        // Structure work fronts of every alignment, as the linear file holds every alignment's.
        List<DrareRel.WorkFront> xLstWF = WorkFronts.xGet9All("2");
        try
        {
            string xFileName = "";
            xFileName = CQB.GVar.Path.DataFile + "254_WFItems_NonLin_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            if (File.Exists(xFileName)) { File.Delete(xFileName); }
            System.Text.StringBuilder xSt = new System.Text.StringBuilder();
            xSt.AppendLine("WorkFront,Item,L,B,D,LayerLag");
            for (int i = 0; i < xLstWF.Count; i++)
            {
                string xWF = xLstWF[i].xName;
                // A row needs both a work front from WorkFronts.xGet9All("2") and an ItemId
                // starting with "2".
                List<DrareRel.WFItem> xW9Item = mLst.FindAll(p => p.WFId9 == xLstWF[i].xID && p.ItemId.Substring(0, 1) == "2").OrderBy(p => p.SeqNo).ToList();
                for (int j = 0; j < xW9Item.Count; j++)
                {
                    string xRes = Resources.xGetNameFromID(xW9Item[j].ItemId);
                    xSt.AppendLine(xWF + "," + xRes + "," + xW9Item[j].L.ToString() + "," + xW9Item[j].B.ToString() + "," + xW9Item[j].D.ToString() + "," + xW9Item[j].LayerLag.ToString());
                }
            }
            var xFile1 = new StreamWriter(xFileName);
            xFile1.Write(xSt);
            xFile1.Close();
            // A failure to open the file is caught by the outer handler, so the method returns
            // false after the file is already written.
            if (!xOpenFile) { return true; }
            // Open the File And Get Out
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });
            return true;
        }
        catch
        {
            return false;
        }
    }
    /// <summary>
    /// Same layout as WriteToFileNonLin for the type "3" work fronts from
    /// WorkFronts.xGetList9ByType and ItemIds starting with "3".
    /// </summary>
    public static bool WriteToFileBuilding(bool xOpenFile)
    {
        List<DrareRel.WorkFront> xLstWF = WorkFronts.xGetList9ByType("3");
        try
        {
            string xFileName = "";
            xFileName = CQB.GVar.Path.DataFile + "354_WFItems_Building_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            if (File.Exists(xFileName)) { File.Delete(xFileName); }
            System.Text.StringBuilder xSt = new System.Text.StringBuilder();
            xSt.AppendLine("WorkFront,Item,L,B,D,LayerLag");
            for (int i = 0; i < xLstWF.Count; i++)
            {
                string xWF = xLstWF[i].xName;
                List<DrareRel.WFItem> xW9Item = mLst.FindAll(p => p.WFId9 == xLstWF[i].xID && p.ItemId.Substring(0, 1) == "3").OrderBy(p => p.SeqNo).ToList();
                for (int j = 0; j < xW9Item.Count; j++)
                {
                    string xRes = Resources.xGetNameFromID(xW9Item[j].ItemId);
                    xSt.AppendLine(xWF + "," + xRes + "," + xW9Item[j].L.ToString() + "," + xW9Item[j].B.ToString() + "," + xW9Item[j].D.ToString() + "," + xW9Item[j].LayerLag.ToString());
                }
            }
            var xFile1 = new StreamWriter(xFileName);
            xFile1.Write(xSt);
            xFile1.Close();
            if (!xOpenFile) { return true; }
            // Open the File And Get Out
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });
            return true;
        }
        catch
        {
            return false;
        }
    }
    /// <summary>
    /// Rebuilds the type "1" items from a file in the WriteToFileLin layout and writes that slice
    /// back to the table.
    /// </summary>
    public static bool xReadFileLin(SqlConnection DBConn, string xFileName)
    {
        try
        {
            List<DrareRel.WFItem> xLst = new List<DrareRel.WFItem>();
            string xData = "";
            var xFile1 = new StreamReader(xFileName);
            // Pre-increment gives the first accepted row SeqNo 102, the next 103, and so on, in
            // file order.
            int xSeqNo = 101;
            do
            {
                xData = xFile1.ReadLine();
                if (xData == null) { break; }
                string[] xRow = xData.Split(',');
                // Lines with fewer than five fields are skipped.
                if (xRow.Length < 5) { continue; }
                string WFID = "";
                CQB.Resource xResource = new CQB.Resource();
                double xB = 0;
                double xD = 0;
                int xLayerLag = 0;
                // A row is kept only when its work-front name resolves to an ID starting with "1"
                // and its resource name resolves to a nine-character ID starting with "1". Any
                // other line is silently skipped.
                if (!WorkFronts.xGetIDFromName(xRow[0].Trim(), out WFID)) { continue; }
                if (WFID.Substring(0, 1) != "1") { continue; }
                if (!Resources.xGetByName(xRow[1].Trim(), out xResource)) { continue; }
                if (xResource.xID.Length != 9) { continue; }
                if (xResource.xID.Substring(0, 1) != "1") { continue; }
                double.TryParse(xRow[2].Trim(), out xB);
                double.TryParse(xRow[3].Trim(), out xD);
                int.TryParse(xRow[4], out xLayerLag);
                // L is fixed at 1.0 and the level name at "-", since the file carries neither.
                xLst.Add(new DrareRel.WFItem(WFID, xResource.xID, 1.0D, xB, xD, xLayerLag, ++xSeqNo, "-"));


            } while (xData != null);
            xFile1.Close();




            // Type "1" items on all type "1" work fronts are cleared from memory, even those
            // missing from the file. An empty file therefore removes every such row when it is
            // uploaded.
            mLst.RemoveAll(p => p.WFId9.Substring(0, 1) == "1" && p.ItemId.Substring(0, 1) == "1");
            // Only the first row of each (work front, item) pair is kept. Two lines for the same
            // pair keep the first line's values and SeqNo.
            List<string> xLstWFIDs = xLst.Select(p => p.WFId9).Distinct().ToList();
            for (int i = 0; i < xLstWFIDs.Count; i++)
            {
                List<DrareRel.WFItem> xLstTemp = xLst.FindAll(p => p.WFId9 == xLstWFIDs[i]);
                List<string> xLstDistItem = xLstTemp.Select(p => p.ItemId).Distinct().ToList();
                for (int j = 0; j < xLstDistItem.Count; j++)
                {
                    mLst.Add(xLstTemp.Find(p => p.ItemId == xLstDistItem[j]));
                }
            }

            // The upload deletes and rewrites every table row whose ItemId starts with "1", on any
            // work front, from what mLst now holds.
            if (!UpLoadByFlag(DBConn, "1")) { MessageBox.Show("Work front items could not be saved."); return false; }
            return true;
        }
        catch (System.Exception xEx)
        {
            MessageBox.Show(xEx.Message);
            return false;
        }
    }
    /// <summary>
    /// Rebuilds the type "2" items from a file in the WriteToFileNonLin layout: L, B and D in
    /// columns 2 to 4 and LayerLag in column 5.
    /// </summary>
    public static bool xReadFileNon(SqlConnection DBConn, string xFileName)
    {
        try
        {
            List<DrareRel.WFItem> xLst = new List<DrareRel.WFItem>();
            string xData = "";
            var xFile1 = new StreamReader(xFileName);
            int xSeqNo = 101;
            do
            {
                xData = xFile1.ReadLine();
                if (xData == null) { break; }
                string[] xRow = xData.Split(',');
                if (xRow.Length < 5) { continue; }
               
                DrareRel.WorkFront xWorkFront = new DrareRel.WorkFront();
                CQB.Resource xResource = new CQB.Resource();
                double xL = 0;
                double xB = 0;
                double xD = 0;
                int xLayerLag = 0;
               
                if (!WorkFronts.xGetByName(xRow[0].Trim(), out xWorkFront)) { continue; }
                // Only work fronts whose xType is 2 are accepted, together with nine-character
                // ItemIds starting with "2".
                if (xWorkFront.xType != 2) { continue; }
               
                if (!Resources.xGetByName(xRow[1].Trim(), out xResource)) { continue; }
                if (xResource.xID.Length != 9) { continue; }
                if (xResource.xID.Substring(0, 1) != "2") { continue; }
               
                double.TryParse(xRow[2].Trim(), out xL);
                double.TryParse(xRow[3].Trim(), out xB);
                double.TryParse(xRow[4].Trim(), out xD);
                int.TryParse(xRow[5], out xLayerLag);
                
                xLst.Add(new DrareRel.WFItem(xWorkFront.xID, xResource.xID, xL, xB, xD, xLayerLag, ++xSeqNo, "-"));



            } while (xData != null);
            xFile1.Close();

            List<string> xLstWF9 = WorkFronts.xGetList9ByType("2").Select(p => p.xID).ToList();
            // Clears the type 2 items of every type 2 work front from memory, not only those named
            // in the file.
            mLst.RemoveAll(p => xLstWF9.Contains(p.WFId9) && p.ItemId.Substring(0, 1) == "2");
            List<string> xLstWFIDs = xLst.Select(p => p.WFId9).Distinct().ToList();
            for (int i = 0; i < xLstWFIDs.Count; i++)
            {
                // As in xReadFileLin, the first row of each pair wins.
                List<DrareRel.WFItem> xLstTemp = xLst.FindAll(p => p.WFId9 == xLstWFIDs[i]);
                List<string> xLstDistItem = xLstTemp.Select(p => p.ItemId).Distinct().ToList();
                for (int j = 0; j < xLstDistItem.Count; j++)
                {
                    mLst.Add(xLstTemp.Find(p => p.ItemId == xLstDistItem[j]));
                }
            }

            // Rewrites every table row whose ItemId starts with "2".
            UpLoadByFlag(DBConn, "2");


            return true;
        }
        catch (System.Exception xEx)
        {
            MessageBox.Show(xEx.Message);
            return false;
        }
    }
    /// <summary>
    /// Rebuilds the type "3" items from a file in the WriteToFileBuilding layout, accepting work
    /// fronts whose xType is 3 and nine-character ItemIds starting with "3".
    /// </summary>
    public static bool xReadFileBuilding(SqlConnection DBConn, string xFileName)
    {
        try
        {
            List<DrareRel.WFItem> xLst = new List<DrareRel.WFItem>();
            string xData = "";
            var xFile1 = new StreamReader(xFileName);
            int xSeqNo = 101;
            do
            {
                xData = xFile1.ReadLine();
                if (xData == null) { break; }
                string[] xRow = xData.Split(',');
                if (xRow.Length < 5) { continue; }
                
                DrareRel.WorkFront xWorkFront = new DrareRel.WorkFront();
                CQB.Resource xResource = new CQB.Resource();
                double xL = 0;
                double xB = 0;
                double xD = 0;
                int xLayerLag = 0;
                
                if (!WorkFronts.xGetByName(xRow[0].Trim(), out xWorkFront)) { continue; }
                if (xWorkFront.xType != 3) { continue; }
                
                if (!Resources.xGetByName(xRow[1].Trim(), out xResource)) { continue; }
                if (xResource.xID.Length != 9) { continue; }
                if (xResource.xID.Substring(0, 1) != "3") { continue; }
                
                double.TryParse(xRow[2].Trim(), out xL);
                double.TryParse(xRow[3].Trim(), out xB);
                double.TryParse(xRow[4].Trim(), out xD);
                int.TryParse(xRow[5], out xLayerLag);
                
                xLst.Add(new DrareRel.WFItem(xWorkFront.xID, xResource.xID, xL, xB, xD, xLayerLag, ++xSeqNo, "-"));
            } while (xData != null);
            xFile1.Close();
            
            List<string> xLstWF9 = WorkFronts.xGetList9ByType("3").Select(p => p.xID).ToList();
            // Clears the type "3" items of every type "3" work front, not only those named in the
            // file.
            mLst.RemoveAll(p => xLstWF9.Contains(p.WFId9) && p.ItemId.Substring(0, 1) == "3");
            List<string> xLstWFIDs = xLst.Select(p => p.WFId9).Distinct().ToList();
            for (int i = 0; i < xLstWFIDs.Count; i++)
            {
                List<DrareRel.WFItem> xLstTemp = xLst.FindAll(p => p.WFId9 == xLstWFIDs[i]);
                List<string> xLstDistItem = xLstTemp.Select(p => p.ItemId).Distinct().ToList();
                for (int j = 0; j < xLstDistItem.Count; j++)
                {
                    mLst.Add(xLstTemp.Find(p => p.ItemId == xLstDistItem[j]));
                }
            }

            // Rewrites every table row whose ItemId starts with "3".
            UpLoadByFlag(DBConn, "3");


            return true;
        }
        catch (System.Exception xEx)
        {
            MessageBox.Show(xEx.Message);
            return false;
        }
    }
    /// <summary>
    /// A six-character ID is matched against the first six characters of WFId9; any other length
    /// must equal WFId9 exactly.
    /// </summary>
    public static bool xExists(string xWFID69, string xItemID9)
    {
        try
        {
            if (xWFID69.Length == 6)
            {
                return mLst.Exists(p => p.WFId9.Substring(0, 6) == xWFID69 && p.ItemId == xItemID9);

            }
            else
            {
                return mLst.Exists(p => p.WFId9 == xWFID69 && p.ItemId == xItemID9);
            }

        }
        catch
        {
            return false;
        }
    }
    /// <summary>
    /// Swaps the selected item's SeqNo with its neighbour in the work front, then saves, refreshes
    /// and reselects it.
    /// </summary>
    public static void UpOrDown(SqlConnection DBConn, TreeView TV, string xWFID, bool MoveUp)
    {
        try
        {
            // Up or down is for repositioning
            // Check if the values are consistent
            if (TV.SelectedNode == null) { return; }
            string xItemID = TV.SelectedNode.Name;

            List<DrareRel.WFItem> xLst = mLst.FindAll(p => p.WFId9 == xWFID).OrderBy(p => p.SeqNo).ToList();
            if (xLst.Count < 2) { return; }
            // If two items share a SeqNo, all are renumbered 0, 1, 2 … in their current order
            // first, so a swap always changes the order.
            if (xLst.Count != xLst.Select(p => p.SeqNo).Distinct().Count())
            {
                for (int i = 0; i < xLst.Count; i++) { xLst[i].SeqNo = i; }
            }
            // For a move down the list is reversed, so the "previous" item below becomes the next
            // one.
            if (!MoveUp) { xLst.Reverse(); }
            // An item already at the top (or, after reversing, at the bottom) stays where it is.
            if (xLst[0].ItemId == xItemID) { return; }
            for (int i = 1; i < xLst.Count; i++)
            {
                // With A=1, B=2, C=3, moving C up gives C=2 and B=3. Moving B down reverses the
                // list to C, B, A and swaps B with C, giving B=3 and C=2.
                if (xLst[i].ItemId == xItemID)
                {
                    int xtemp = xLst[i].SeqNo;
                    xLst[i].SeqNo = xLst[i - 1].SeqNo;
                    xLst[i - 1].SeqNo = xtemp;
                }
            }
            // The same objects are put back at the end of mLst; their new order comes from SeqNo,
            // not from list position.
            mLst.RemoveAll(p => p.WFId9 == xWFID);
            mLst.AddRange(xLst);
            UpLoadByWFID9(DBConn, xWFID);
            xPopItemsTV(TV, xWFID);
            TV.SelectedNode = TV.Nodes[xItemID];
        }
        catch { }
    }
    /// <summary>
    /// Renumbers every cached item 0, 1, 2 … across all work fronts in SeqNo order, then rewrites
    /// the whole table. mLst is replaced by a new list object. There is no exception handler.
    /// </summary>
    public static void ReOrderSeqNo(SqlConnection DBConn)
    {
        mLst = mLst.OrderBy(p => p.SeqNo).ToList();
        for (int i = 0; i < mLst.Count; i++)
        {
            mLst[i].SeqNo = i;
        }
        UpLoad(DBConn);
    }

    /// <summary>
    /// Fills the combo with KeyValuePair entries of ItemId and resource name for every item under a
    /// three-character work-front prefix. Repeats are not removed, and IDs that cannot be resolved
    /// are skipped.
    /// </summary>
    public static void xPopByWFCmb3(ComboBox xCmb, string WF3)
    {
        try
        {
            xCmb.DisplayMember = "Value";
            xCmb.ValueMember = "Key";
            xCmb.Text = "";
            xCmb.Items.Clear();
            List<string> xLstItemID = mLst.FindAll(p => p.WFId9.Substring(0, 3) == WF3).Select(p => p.ItemId).ToList();
            for (int i = 0; i < xLstItemID.Count; i++)
            {
                CQB.Resource xResource = new CQB.Resource();
                if (Resources.xGetByID(xLstItemID[i], out xResource)) { xCmb.Items.Add(new KeyValuePair<string, string>(xLstItemID[i], xResource.xName)); }
            }

        }
        catch { }

    }

    /// <summary>
    /// True when any work front with the three-character prefix holds the item.
    /// </summary>
    public static bool xChkItemForWF3(string xWFID3, string xItemID)
    {
        try
        {
            return mLst.Exists(p => p.WFId9.Substring(0, 3) == xWFID3 && p.ItemId == xItemID);
        }
        catch { return false; }
    }
    /// <summary>
    /// True when the exact work front holds the item.
    /// </summary>
    public static bool xChkItemForWF6(string xWFID9, string xItemID)
    {
        try
        {
            return mLst.Exists(p => p.WFId9 == xWFID9 && p.ItemId == xItemID);
        }
        catch { return false; }
    }
    /// <summary>
    /// Exports the items whose ItemId starts with "9" for each work front whose WFId9 has "9" as
    /// its fourth character, as two columns with no dimensions.
    /// </summary>
    public static bool WriteToFileIDC(bool xOpenFile)
    {
        // Substring(3, 1) needs at least four characters in every WFId9; this runs outside the
        // try.
        List<string> xLstWF6 = mLst.FindAll(p => p.WFId9.Substring(3, 1) == "9").Select(p => p.WFId9).Distinct().ToList();
        try
        {
            string xFileName = "";
            xFileName = CQB.GVar.Path.DataFile + "309_WFItems_IDC_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            if (File.Exists(xFileName)) { File.Delete(xFileName); }
            System.Text.StringBuilder xSt = new System.Text.StringBuilder();
            xSt.AppendLine("WorkFront,Item");
            for (int i = 0; i < xLstWF6.Count; i++)
            {
                string xWF = WorkFronts.xGetNameFromID(xLstWF6[i]);
                List<DrareRel.WFItem> xW9Item = mLst.FindAll(p => p.WFId9 == xLstWF6[i] && p.ItemId.Substring(0, 1) == "9").OrderBy(p => p.SeqNo).ToList();
                for (int j = 0; j < xW9Item.Count; j++)
                {
                    string xRes = Resources.xGetNameFromID(xW9Item[j].ItemId);
                    xSt.AppendLine(xWF + "," + xRes);
                }
            }
            var xFile1 = new StreamWriter(xFileName);
            xFile1.Write(xSt);
            xFile1.Close();
            if (!xOpenFile) { return true; }
            // Open the File And Get Out
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });
            return true;
        }
        catch
        {
            return false;
        }
    }
    /// <summary>
    /// Rebuilds the items whose ItemId starts with "9" from a file in the WriteToFileIDC layout,
    /// then rewrites that slice of the table.
    /// </summary>
    public static bool xReadFileIDC(SqlConnection DBConn, string xFileName)
    {
        try
        {
            List<DrareRel.WFItem> xLst = new List<DrareRel.WFItem>();
            string xData = "";
            var xFile1 = new StreamReader(xFileName);
            int xSeqNo = 101;
            do
            {
                xData = xFile1.ReadLine();
                if (xData == null) { break; }
                string[] xRow = xData.Split(',');
                // Two fields are enough here, since only a work-front name and an item name are
                // read.
                if (xRow.Length < 2) { continue; }
                string WFID = "";
                CQB.Resource xResource = new CQB.Resource();
                if (!WorkFronts.xGetIDFromName(xRow[0].Trim(), out WFID)) { continue; }
                // The work front's fourth character must be "9", and the resource must be a
                // nine-character ID starting with "9".
                if (WFID.Substring(3, 1) != "9") { continue; }
                if (!Resources.xGetByName(xRow[1].Trim(), out xResource)) { continue; }
                if (xResource.xID.Length != 9) { continue; }
                if (xResource.xID.Substring(0, 1) != "9") { continue; }
                // A three-argument constructor is used, so no dimensions, LayerLag or level name
                // come from the file.
                xLst.Add(new DrareRel.WFItem(WFID, xResource.xID, ++xSeqNo));
            } while (xData != null);

            xFile1.Close();




            // Removes every "9" item, whatever its work front. Only rows whose ItemId starts with
            // "9" are written back by UpLoadByFlag.
            mLst.RemoveAll(p => p.ItemId.Substring(0, 1) == "9");

            // As in the other readers, the first row of each (work front, item) pair wins.
            List<string> xLstWFID6s = xLst.Select(p => p.WFId9).Distinct().ToList();
            for (int i = 0; i < xLstWFID6s.Count; i++)
            {
                List<DrareRel.WFItem> xLstTemp = xLst.FindAll(p => p.WFId9 == xLstWFID6s[i]);
                List<string> xLstDistItem = xLstTemp.Select(p => p.ItemId).Distinct().ToList();
                for (int j = 0; j < xLstDistItem.Count; j++)
                {
                    mLst.Add(xLstTemp.Find(p => p.ItemId == xLstDistItem[j]));
                }
            }



            // The database is rewritten only for ItemIds starting with "9", which matches what was
            // removed from memory above.
            UpLoadByFlag(DBConn, "9");
            return true;
        }
        catch (System.Exception xEx)
        {
            MessageBox.Show(xEx.Message);
            return false;
        }

    }

}
