/*
 * Keeps an in-memory list of range records, each with an id, two KM strings, two numeric RD
 * bounds, an xWFId9 key and a TCS string, and mirrors that list to the table dbo.PTM_PrjWFCH1.
 * DownLoad fills the static list mLst from a reader through ActualDBDownLoad. Every save deletes
 * the matching table rows first and then re-inserts records in parameterized batches through
 * ActualDBUpLoad and ExeNonQueryParams. Queries filter mLst by the whole xWFId9 or by its first
 * three or six characters, and several of them sort, clip or merge ranges by RDFrom. Other methods
 * fill DevExpress worksheets and WinForms tree views from the list, or import and export
 * comma-separated files, checking each imported group with xCheckLst before mLst is replaced.
 */
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DaldaDex
{
    public class WFCHs
    {
        private static string mFileName = "WFCH.cqd";

        /// <summary>
        /// Shared cache behind nearly every method: DownLoad and AddRange replace it, the save and
        /// import methods replace one key's or one prefix's part of it, and the queries filter it.
        /// Records are compared to null elsewhere, so they are reference objects: the lists
        /// returned by FindAll or ToList are new, but the records in them are the ones held here,
        /// and editing one edits the cache.
        /// </summary>
        private static List<DrareRel.WFCH> mLst = new List<DrareRel.WFCH>();

        /// <param name="DBConn">Connection of Database.</param>
        public static void TransferDataToNew(SqlConnection DBConn)
        {

            // One-time copy from dbo.PTM_PrjWFCH into dbo.PTM_PrjWFCH1. Any error is swallowed,
            // and the caller gets no result.
            try
            {
                string str = "";

                str = "SELECT COUNT(xWFID9) FROM dbo.PTM_PrjWFCH1";

                // COUNT(column) counts only non-null values. If the new table already has any row
                // with an xWFID9, nothing is copied, so calling this again does not duplicate
                // rows.
                if (CQSQL.ExeScaler(DBConn, str) > 0) return;

                str = "INSERT INTO dbo.PTM_PrjWFCH1(xId,KMtrFrom,KMtrTo,RDFrom,RDTo,xWFId9,xTCSId,xUserId,xTimeStamp)";
                // The new key is the text '101' followed by the old xWFID6 value. For example, an
                // old value "123456" becomes "101123456". The other columns, xUserId and
                // xTimeStamp included, are copied unchanged.
                str += " SELECT xId,KMtrFrom,KMtrTo,RDFrom,RDTo,'101' + xWFID6,xTCSId,xUserId,xTimeStamp FROM dbo.PTM_PrjWFCH";

                var tmp = CQSQL.ExeNonQuery(DBConn, str);
            }
            catch (Exception)
            {
            }
        }
        /// <param name="DBConn">Connection of Database.</param>
        public static void UpLoadByWFID3(SqlConnection DBConn, string xWFID3)
        {
            try
            {
                // The table rows whose xWFId9 starts with these three characters are deleted
                // first. If that delete fails, the method returns before inserting anything, so
                // the table keeps its old rows.
                if (!ExeNonQueryParams(DBConn, "DELETE FROM dbo.PTM_PrjWFCH1 WHERE LEFT(xWFId9,3) = @WFID3", ("@WFID3", xWFID3)))
                    return;

                // The cached records with the same three-character prefix are inserted again, so
                // afterwards the table matches mLst for that prefix. A cached key shorter than
                // three characters makes Substring throw, and the catch ends the method with no
                // insert.
                List<DrareRel.WFCH> Lst = mLst.FindAll(p => p.xWFId9.Substring(0, 3) == xWFID3);

                ActualDBUpLoad(DBConn, Lst);
            }
            catch (Exception)
            {
            }
        }
        /// <param name="DBConn">Connection of Database.</param>
        public static void UpLoadByWFID9(SqlConnection DBConn, string xWFID9)
        {
            try
            {
                // Same delete-then-insert pattern as UpLoadByWFID3, but matched on the whole key.
                // A failed delete stops the method before any insert.
                if (!ExeNonQueryParams(DBConn, "DELETE FROM dbo.PTM_PrjWFCH1 WHERE xWFId9 = @WFID9", ("@WFID9", xWFID9)))
                    return;

                // Only cached records whose key equals xWFID9 exactly are sent. Nothing is
                // returned, so the caller cannot tell whether the insert batches succeeded.
                List<DrareRel.WFCH> Lst = mLst.FindAll(p => p.xWFId9 == xWFID9);

                ActualDBUpLoad(DBConn, Lst);
            }
            catch (Exception)
            {
            }
        }
        /// <param name="DBConn">Connection of Database.</param>
        public static void UpLoadByLst9(SqlConnection DBConn, string xWFID9, List<DrareRel.WFCH> xLst9)
        {
            try
            {
                // Rows are deleted by the key, but the insert takes xLst9 as given and not from
                // mLst. The caller must pass the records meant for that key, because any record in
                // xLst9 with another key is inserted as well.
                if (!ExeNonQueryParams(DBConn, "DELETE FROM dbo.PTM_PrjWFCH1 WHERE xWFId9 = @WFID9", ("@WFID9", xWFID9)))
                    return;

                ActualDBUpLoad(DBConn, xLst9);
            }
            catch (Exception)
            {
            }
        }
        /// <param name="DBConn">Connection of Database.</param>
        public static bool UpLoad(SqlConnection DBConn)
        {
            try
            {
                // The whole table is cleared and the result of the delete is not checked. The
                // returned value reflects only the insert batches from ActualDBUpLoad.
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjWFCH1");

                return ActualDBUpLoad(DBConn, mLst);
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <param name="DBConn">Connection of Database.</param>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<DrareRel.WFCH> xLst)
        {
            try
            {
                // i is the absolute index into xLst, and j counts batches. The loop condition
                // reads i after the inner loop has run to its end.
                int i = 0;
                int j = 0;
                bool xOK = true;

                // One timestamp string in the format yyyyMMddHHmmss is taken per call. Every row
                // inserted by this call gets it in xTimeStamp, while the xUserId column gets the
                // connection's user id.
                string xUserId = System.DateTime.Now.ToString("yyyyMMddHHmmss");

                do
                {
                    bool IsHaveData = false;

                    StringBuilder str = new StringBuilder();
                    List<(string Name, object Value)> xParams = new List<(string Name, object Value)>();

                    // Each pass of the do-loop builds one INSERT of up to 100 value rows with nine
                    // parameters each, so at most 900 parameters. That stays under SQL Server's
                    // limit of 2100 per command. With 250 records, pass 0 sends indexes 0–99, pass
                    // 1 sends 100–199 and pass 2 sends 200–249. The inner loop still runs k to 99,
                    // so i ends at 299 and the loop stops.
                    for (var k = 0; k < 100; k++)
                    {
                        i = j * 100 + k;

                        if (i < xLst.Count)
                        {
                            // Parameter names carry the in-batch position k. They repeat between
                            // batches, which is fine because each batch is a separate command, but
                            // they are unique within one statement. Every row fragment starts with
                            // a comma, and the comma of the first fragment is removed by
                            // Substring(1) below.
                            str.Append(",(@a" + k + ",@b" + k + ",@c" + k + ",@d" + k + ",@e" + k + ",@f" + k + ",@g" + k + ",@h" + k + ",@t" + k + ")");
                            xParams.Add(("@a" + k, xLst[i].xId));
                            xParams.Add(("@b" + k, xLst[i].KMtrFrom));
                            xParams.Add(("@c" + k, xLst[i].KMtrTo));
                            xParams.Add(("@d" + k, xLst[i].RDFrom));
                            xParams.Add(("@e" + k, xLst[i].RDTo));
                            xParams.Add(("@f" + k, xLst[i].xWFId9));
                            xParams.Add(("@g" + k, xLst[i].xTCSId));
                            xParams.Add(("@h" + k, CQBClasses.GVar.ConnString.UserID));
                            xParams.Add(("@t" + k, xUserId));
                            IsHaveData = true;
                        }
                    }
                    // With exactly 100 records, i is 99 after the first pass, so a second pass
                    // runs. It finds no data, leaves i at 199 and ends the loop without sending an
                    // empty INSERT.
                    j++;

                    // An empty xLst gives IsHaveData false on the first pass, and i = 99 is not
                    // below 0. No command is sent and the method returns true.
                    if (IsHaveData)
                    {
                        string tempstr = "INSERT INTO dbo.PTM_PrjWFCH1 (xId,KMtrFrom,KMtrTo,RDFrom,RDTo,xWFId9,xTCSId,xUserId,xTimeStamp) VALUES" + str.ToString().Substring(1);

                        // A failed batch is reported. ExeNonQueryParams returns false, the
                        // remaining batches are still sent, and the method then returns false.
                        if (!ExeNonQueryParams(DBConn, tempstr, xParams.ToArray())) xOK = false;
                    }

                } while (i < xLst.Count);

                return xOK;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Runs one SQL text with named parameters on the caller's open connection. It returns true
        /// once ExecuteNonQuery completes and false on any exception, and the exception is
        /// swallowed.
        /// </summary>
        private static bool ExeNonQueryParams(SqlConnection DBConn, string xStrSQL, params (string Name, object Value)[] xParams)
        {
            try
            {
                // The using declaration disposes the command when the method exits. The connection
                // stays open and is still owned by the caller.
                using var oCmdSQL = new Microsoft.Data.SqlClient.SqlCommand(xStrSQL, DBConn);
                oCmdSQL.CommandType = CommandType.Text;
                foreach (var p in xParams)
                {
                    // Every value is sent as a string formatted with the invariant culture, so a
                    // double such as 12.5 goes as "12.5" whatever the machine locale. SQL Server
                    // then converts the string to the column type. Convert.ToString turns a null
                    // value into an empty string, not DBNull.
                    oCmdSQL.Parameters.AddWithValue(p.Name, Convert.ToString(p.Value, System.Globalization.CultureInfo.InvariantCulture));
                }
                oCmdSQL.ExecuteNonQuery();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Reads every remaining row of the reader into new records; the caller owns the reader and
        /// disposes it. xUserId and xTimeStamp are not read back.
        /// </summary>
        public static List<DrareRel.WFCH> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<DrareRel.WFCH> Lst = new List<DrareRel.WFCH>();

                while (oReader.Read())
                {
                    DrareRel.WFCH v = new DrareRel.WFCH();

                    // String columns are trimmed, so padding from fixed-width columns does not
                    // affect the key and id comparisons elsewhere.
                    v.xId = oReader["xId"].ToString().Trim();
                    v.KMtrFrom = oReader["KMtrFrom"].ToString().Trim();
                    v.KMtrTo = oReader["KMtrTo"].ToString().Trim();
                    v.RDFrom = Convert.ToDouble(oReader["RDFrom"].ToString());
                    v.RDTo = Convert.ToDouble(oReader["RDTo"].ToString());
                    v.xWFId9 = oReader["xWFId9"].ToString().Trim();
                    v.xTCSId = oReader["xTCSId"].ToString().Trim();

                    Lst.Add(v);
                }

                return Lst;
            }
            catch (Exception)
            {
                return new List<DrareRel.WFCH>();
            }
        }

        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                // The cache is emptied before the query runs. If the query or the read fails, mLst
                // stays empty and not stale.
                mLst.Clear();

                var oCmdSQL = new Microsoft.Data.SqlClient.SqlCommand("SELECT * FROM dbo.PTM_PrjWFCH1", DBConn);
                oCmdSQL.CommandType = CommandType.Text;


                using var oReaderSQL = oCmdSQL.ExecuteReader();

                // A reader failure inside ActualDBDownLoad yields an empty list, and that list
                // becomes the cache.
                mLst = ActualDBDownLoad(oReaderSQL);
            }
            catch (Exception)
            {
                return;
            }
        }

        public static void DownLoadByAln(SqlConnection DBConn, string WFID3)
        {
            try
            {
                // Only the cached records with this three-character prefix are replaced, and the
                // records of other prefixes stay. If the query then fails, the removed records are
                // not restored.
                mLst.RemoveAll(p => p.xWFId9.Substring(0, 3) == WFID3);

                var oCmdSQL = new Microsoft.Data.SqlClient.SqlCommand("SELECT * FROM dbo.PTM_PrjWFCH1 WHERE LEFT(xWFId9,3) = @WFID3", DBConn);
                oCmdSQL.CommandType = CommandType.Text;
                oCmdSQL.Parameters.AddWithValue("@WFID3", WFID3);

                using var oReaderSQL = oCmdSQL.ExecuteReader();
                mLst.AddRange(ActualDBDownLoad(oReaderSQL));
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Copies the rows of dbo.xDel_PTM_PrjWFCH that carry the given DelTimeStamp back into the
        /// live table. mLst is not touched, so DownLoad or DownLoadByAln must run before the cache
        /// shows them.
        /// </summary>
        public static bool Recover(SqlConnection DBConn, string xDelTimeStamp)
        {
            try
            {

                string xStrSQL = "INSERT INTO dbo.PTM_PrjWFCH1 (xId,KMtrFrom,KMtrTo,RDFrom,RDTo,xWFId9,xTCSId,xUserId,xTimeStamp)";
                xStrSQL += "SELECT xId,KMtrFrom,KMtrTo,RDFrom,RDTo,xWFId9,xTCSId,xUserId,xTimeStamp FROM dbo.xDel_PTM_PrjWFCH";
                xStrSQL += " WHERE DelTimeStamp = @DelTimeStamp";

                return ExeNonQueryParams(DBConn, xStrSQL, ("@DelTimeStamp", xDelTimeStamp));
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The next id is one more than the largest numeric xId in the cache. For example, ids
        /// "100001" and "100007" give "100008", and an empty cache gives "100001". Any xId that
        /// does not parse as an int throws, and then "" is returned. A caller that converts that ""
        /// to a number throws in its own try block.
        /// </summary>
        public static string xGetNewId()
        {
            try
            {
                if (mLst.Count == 0) return "100001";

                List<int> Result = mLst.Select(p => Convert.ToInt32(p.xId)).OrderByDescending(p => p).ToList();

                return (Result.Max() + 1).ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static List<DrareRel.WFCH> xGetListByWFId9(string xWFId9)
        {
            try
            {
                // The result is sorted ascending by RDFrom, which xCheckLst and the merge methods
                // rely on when they compare neighbours.
                return mLst.FindAll(p => p.xWFId9 == xWFId9).OrderBy(p => p.RDFrom).ToList();
            }
            catch (Exception)
            {
                return new List<DrareRel.WFCH>();
            }
        }

        public static List<DrareRel.WFCH> xGetListByLstWFId9(List<string> xLstWFId9)
        {
            try
            {
                // Matches records whose key is any entry of xLstWFId9. All matching keys are mixed
                // into one list ordered by RDFrom.
                return mLst.FindAll(p => xLstWFId9.Contains(p.xWFId9)).OrderBy(p => p.RDFrom).ToList();
            }
            catch (Exception)
            {
                return new List<DrareRel.WFCH>();
            }
        }

        public static List<DrareRel.WFCH> xGetListAll()
        {
            try
            {
                // Returns a new list holding the cached records themselves, so changes to the list
                // do not affect mLst, but changes to its records do.
                return mLst.ToList();
            }
            catch (Exception)
            {
                return new List<DrareRel.WFCH>();
            }
        }

        public static List<DrareRel.WFCH> xGetListByAln(string WFID3)
        {
            try
            {
                return mLst.FindAll(p => p.xWFId9.Substring(0, 3) == WFID3).ToList();
            }
            catch (Exception)
            {
                return new List<DrareRel.WFCH>();
            }
        }

        public static bool GetWFID9ForRDFrom(string WFID9, double xRD, out string xWFID9)
        {
            xWFID9 = "";
            try
            {
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static List<DrareRel.WFCH> GetLstWFID9ForRD(string WFID3, double xRDFrom, double xRDTo)
        {
            try
            {
                // A record is kept when xRDFrom falls in [RDFrom, RDTo), or xRDTo falls in
                // (RDFrom, RDTo], or the record lies wholly inside [xRDFrom, xRDTo]. For a query
                // of 10–20, records 5–12, 18–30, 12–15 and 0–100 are kept. Record 20–30 is not
                // kept, because merely touching the end does not count.
                var tmp3 = mLst.FindAll(p => p.xWFId9.Substring(0, 3) == WFID3).FindAll(p => (
                    (p.RDFrom <= xRDFrom && xRDFrom < p.RDTo) || (p.RDFrom < xRDTo && xRDTo <= p.RDTo)
                    || (xRDFrom <= p.RDFrom && p.RDTo <= xRDTo)));

                List<DrareRel.WFCH> xLst = tmp3.OrderBy(p => p.RDFrom).ToList();

                return xLst;
            }
            catch (Exception)
            {
                return new List<DrareRel.WFCH>();
            }
        }
        public static List<DrareRel.WFCH> GetLstWFID9ForRD_NoOverLap(string WFID3, double xRDFrom, double xRDTo)
        {
            try
            {
                // Only records that contain the whole query range are kept. For a query of 10–20,
                // records 0–100 and 10–20 match but 15–30 does not. The result is left in cache
                // order.
                var tmp = mLst.FindAll(p => p.xWFId9.Substring(0, 3) == WFID3).FindAll(p => (p.RDFrom <= xRDFrom && xRDTo <= p.RDTo));

                return tmp;
            }
            catch (Exception)
            {
                return new List<DrareRel.WFCH>();
            }
        }

        /// <summary>
        /// Returns copies of the key's records that touch or overlap [xRDFrom, xRDTo], clipped to
        /// that range and sorted ascending by RDFrom. It returns false, with an empty list, when
        /// nothing touches the range.
        /// </summary>
        public static bool GetByRDFromRDTo(string WFID9, double xRDFrom, double xRDTo, out List<DrareRel.WFCH> xxLstTemp)
        {
            xxLstTemp = new List<DrareRel.WFCH>();
            try
            {
                // Because the removal below uses strict comparisons, a record that ends exactly at
                // xRDFrom or starts exactly at xRDTo is kept.
                var tmp1 = mLst.FindAll(p => p.xWFId9 == WFID9).ToList();

                tmp1.RemoveAll(p => p.RDTo < xRDFrom || xRDTo < p.RDFrom);

                if (tmp1.Count == 0) return false;

                foreach (var item in tmp1)
                {
                    // Copies are made so that the clipping below never changes the records in
                    // mLst.
                    xxLstTemp.Add(new DrareRel.WFCH(item));
                }

                // After the descending sort, index 0 is the record that starts last, so only its
                // RDTo is clipped.
                xxLstTemp = xxLstTemp.OrderByDescending(p => p.RDFrom).ToList();

                if (xxLstTemp[0].RDTo > xRDTo)
                {
                    xxLstTemp[0].RDTo = xRDTo;
                }

                // After Reverse, index 0 is the record that starts first, and only its RDFrom is
                // clipped. With records 0–10, 10–25 and 25–40 and a query of 5–30, the result is
                // 5–10, 10–25 and 25–30. The KM strings keep their unclipped values, and a single
                // record gets both clips.
                xxLstTemp.Reverse();

                if (xxLstTemp[0].RDFrom < xRDFrom)
                {
                    xxLstTemp[0].RDFrom = xRDFrom;
                }

                return true;

            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Copies the key's records before merging, because the list overload edits the records it
        /// is given. This way mLst stays unchanged.
        /// </summary>
        public static List<DrareRel.WFCH> xGetMergedListByWFID9(string xWFID9)
        {
            List<DrareRel.WFCH> xLst = new List<DrareRel.WFCH>();

            try
            {
                var xTemp = mLst.FindAll(p => p.xWFId9 == xWFID9).ToList();

                List<DrareRel.WFCH> xLstTemp = new List<DrareRel.WFCH>();

                foreach (var item in xTemp)
                {
                    xLstTemp.Add(new DrareRel.WFCH(item));
                }

                xLst.AddRange(xGetMergedListByWFID9(xLstTemp));

                return xLst;
            }
            catch (Exception)
            {
                return new List<DrareRel.WFCH>();
            }
        }

        /// <summary>
        /// Merges a list of ranges in place. It rewrites the records it receives, setting each
        /// one's key and extending RDTo and KMtrTo on the record that absorbs a neighbour. Pass
        /// copies when the originals must stay intact.
        /// </summary>
        public static List<DrareRel.WFCH> xGetMergedListByWFID9(List<DrareRel.WFCH> xLst)
        {
            try
            {
                if (xLst.Count == 0) return new List<DrareRel.WFCH>();

                // The key is taken from the first record in the order the list had on entry,
                // before sorting. Every record that remains is given that key.
                string xWFIDTemp = xLst[0].xWFId9;

                // OrderBy builds a new list, but the records in it are still the caller's objects,
                // so the edits below reach them.
                xLst = xLst.OrderBy(p => p.RDFrom).ToList();

                xLst[0].xWFId9 = xWFIDTemp;

                for (var i = 1; i < xLst.Count; i++)
                {
                    xLst[i].xWFId9 = xWFIDTemp;

                    // Sorted ranges that touch or overlap are joined into one. [0,10], [10,20],
                    // [25,30] become [0,20], [25,30]. The earlier record keeps the larger of the
                    // two ends: [0,50] followed by [10,20] stays [0,50].
                    if (xLst[i - 1].RDTo >= xLst[i].RDFrom)
                    {
                        if (xLst[i].RDTo > xLst[i - 1].RDTo)
                        {
                            xLst[i - 1].RDTo = xLst[i].RDTo;
                            xLst[i - 1].KMtrTo = xLst[i].KMtrTo;
                        }
                        // The absorbed record is removed and i is stepped back, so the widened
                        // record is compared with the next record as well. A merged record keeps
                        // the xId and xTCSId of the earlier one.
                        xLst.RemoveAt(i);

                        i--;
                    }
                }

                return xLst.OrderBy(p => p.RDFrom).ToList();
            }
            catch (Exception)
            {
                return new List<DrareRel.WFCH>();
            }
        }

        /// <summary>
        /// Returns the sorted distinct RD bounds of the key's records, but only the records whose
        /// key lists xItemID9 among its WFItems. For example, records 0–10 and 10–25 give 0, 10,
        /// 25. Distinct compares doubles exactly.
        /// </summary>
        public static List<double> xGetDistinctChs(string xWFID9, string xItemID9)
        {
            try
            {
                List<double> xChs = new List<double>();

                var tm = mLst.FindAll(p => p.xWFId9 == xWFID9);

                // Every record in tm has the same key, so the item check gives the same answer for
                // each. The result is either all bounds or none.
                for (var i = 0; i < tm.Count; i++)
                {
                    if (!WFItems.GetListByWFID9(tm[i].xWFId9).Select(p => p.ItemId).Contains(xItemID9))
                    {
                        tm.RemoveAt(i);
                        // Stepping i back after RemoveAt keeps the index on the element that moved
                        // into the removed slot.
                        i--;
                    }
                }

                xChs.AddRange(tm.Select(p => p.RDFrom).ToList());
                xChs.AddRange(tm.Select(p => p.RDTo).ToList());

                xChs = xChs.Distinct().OrderBy(p => p).ToList();

                return xChs;
            }
            catch (Exception)
            {
                return new List<double>();
            }
        }

        /// <summary>
        /// Writes a header row and then one row per matching record to the active worksheet. xWFID
        /// may be a six-character prefix or a whole key.
        /// </summary>
        public static void xPopWB_By(IWorkbook xWB, string xWFID)
        {
            try
            {
                // BeginUpdate runs inside the try, and EndUpdate in the finally pairs with it on
                // every exit, the early returns included.
                xWB.BeginUpdate();

                Worksheet WS = xWB.Worksheets.ActiveWorksheet;

                WS.GetUsedRange().Clear();
                DevExp.CheckWBStyle(xWB, "BOLD");
                // FreezeRows(0) keeps the header row at index 0 in view while scrolling.
                WS.FreezeRows(0);
                DevExpress.Spreadsheet.Row BoldFormatRow = WS.Rows[0];
                BoldFormatRow.Style = xWB.Styles["BOLD"];
                BoldFormatRow[0].Value = "KMFrom";
                BoldFormatRow[1].Value = "KMTo";
                BoldFormatRow[2].Value = "WorkFront";
                BoldFormatRow[3].Value = "Remark";

                WS.DefaultColumnWidth = 400;
                WS.Columns[2].Width = 800;

                int k = 0;

                // When the id is unknown, the method returns with only the header written, and the
                // sheet is already cleared.
                if (WorkFronts.xGetByID(xWFID) == null) return;

                List<DrareRel.WFCH> Lst = new List<DrareRel.WFCH>();

                // A six-character id is matched against the first six characters of each key, and
                // any other length must equal the key exactly.
                if (xWFID.Length == 6)
                {
                    Lst = mLst.FindAll(p => p.xWFId9.Substring(0, 6) == xWFID).OrderBy(p => p.RDFrom).ToList();
                }
                else
                {
                    Lst = mLst.FindAll(p => p.xWFId9 == xWFID).OrderBy(p => p.RDFrom).ToList();
                }

                for (var i = 0; i < Lst.Count; i++)
                {
                    // k is incremented before use, so data starts at row 1, directly under the
                    // header.
                    k++;
                    DevExpress.Spreadsheet.Row r = WS.Rows[k];
                    r[0].Value = Lst[i].KMtrFrom;
                    r[1].Value = Lst[i].KMtrTo;
                    r[2].Value = WorkFronts.xGetNameByID(Lst[i].xWFId9);
                    // The Remark column holds xTCSId, and xSave reads it back from this column as
                    // the TCS value.
                    r[3].Value = Lst[i].xTCSId;
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Lists every cached record whose key starts with WFID3 on the active sheet, ordered by
        /// RDFrom. The Length column is RDTo minus RDFrom, written as text.
        /// </summary>
        public static void xPopWSAll(string WFID3, IWorkbook xWB)
        {
            xWB.BeginUpdate();
            try
            {

                Worksheet WS = xWB.Worksheets.ActiveWorksheet;

                WS.GetUsedRange().Clear();
                DevExp.CheckWBStyle(xWB, "BOLD");
                WS.FreezeRows(0);
                DevExpress.Spreadsheet.Row BoldFormatRow = WS.Rows[0];
                BoldFormatRow.Style = xWB.Styles["BOLD"];
                BoldFormatRow[0].Value = "KMFrom";
                BoldFormatRow[1].Value = "KMTo";
                BoldFormatRow[2].Value = "WorkFront";
                BoldFormatRow[3].Value = "Length";
                BoldFormatRow[4].Value = "TCS";

                WS.DefaultColumnWidth = 400;

                List<DrareRel.WFCH> Lst = mLst.FindAll(p => p.xWFId9.Substring(0, 3) == WFID3).OrderBy(p => p.RDFrom).ToList();
                // This return is inside the try, so the finally still calls EndUpdate. The header
                // stays on the sheet.
                if (Lst.Count == 0) return;
                int k = 0;
                for (int i = 0; i < Lst.Count; i++)
                {
                    k++;
                    DevExpress.Spreadsheet.Row r = WS.Rows[k];
                    r[0].Value = Lst[i].KMtrFrom;
                    r[1].Value = Lst[i].KMtrTo;
                    r[2].Value = WorkFronts.xGetNameFromID(Lst[i].xWFId9);
                    r[3].Value = (Lst[i].RDTo - Lst[i].RDFrom).ToString();
                    r[4].Value = Lst[i].xTCSId;
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Rebuilds the tree with one parent node per key and one child per range. The parent node
        /// is named by the key and the child nodes by xId, with the text "KMFrom : KMTo".
        /// </summary>
        public static void xPopTV(TreeView TV, string xWFID9)
        {
            TV.Nodes.Clear();
            if (WorkFronts.xGetByID(xWFID9) == null) return;

            // Sorting is by the KMtrFrom string, not by RD, so the order is textual. For example,
            // "10.5" comes before "9.0".
            List<DrareRel.WFCH> Lst = mLst.FindAll(p => p.xWFId9 == xWFID9).OrderBy(p => p.KMtrFrom).ToList();

            if (Lst.Count == 0) return;

            // The filter above matched a single key, so this list holds at most one entry and the
            // tree gets at most one parent node.
            List<string> xLstWFId9 = Lst.Select(p => p.xWFId9).Distinct().ToList();

            for (int i = 0; i < xLstWFId9.Count; i++)
            {
                DrareRel.WorkFront WF = new DrareRel.WorkFront();
                if (WorkFronts.xGetByID(xLstWFId9[i], out WF))
                {
                    TreeNode Node = TV.Nodes.Add(xLstWFId9[i], WF.xName);
                    List<DrareRel.WFCH> Lst1 = Lst.FindAll(p => p.xWFId9 == xLstWFId9[i]);
                    for (int j = 0; j < Lst1.Count; j++)
                    {
                        Node.Nodes.Add(Lst1[j].xId, Lst1[j].KMtrFrom + " : " + Lst1[j].KMtrTo);
                    }
                }
            }
        }
        public static void xPopTV(TreeView TV, string xWFID9, string xItemID)
        {
            TV.Nodes.Clear();
            if (WorkFronts.xGetByID(xWFID9) == null) return;

            List<DrareRel.WFCH> Lst = mLst.FindAll(p => p.xWFId9 == xWFID9).OrderBy(p => p.RDFrom).ToList();

            for (var i = 0; i < Lst.Count; i++)
            {
                // Builds a flat list without parent nodes, ordered by RDFrom. Each node is named
                // by xId so a selection can be mapped back to its record.
                TV.Nodes.Add(Lst[i].xId, Lst[i].KMtrFrom + " : " + Lst[i].KMtrTo);
            }
        }
        public static void xPopTV1(TreeView TV, string xWFID9, string xItemID)
        {
            TV.Nodes.Clear();
            if (WorkFronts.xGetByID(xWFID9) == null) return;

            // Gets the keys that xGetList9By6 returns for the given id, then keeps only those
            // whose WFItems include xItemID.
            List<string> xLstWFs9 = WorkFronts.xGetList9By6(xWFID9).Select(p => p.xID).ToList();

            List<string> xxLstWFs9 = new List<string>();

            for (var i = 0; i < xLstWFs9.Count; i++)
            {
                if (WFItems.GetListByWFID9(xLstWFs9[i]).Select(p => p.ItemId).ToList().Contains(xItemID))
                {
                    xxLstWFs9.Add(xLstWFs9[i]);
                }
            }

            List<DrareRel.WFCH> Lst = mLst.FindAll(p => xxLstWFs9.Contains(p.xWFId9)).OrderBy(p => p.KMtrFrom).ToList();

            if (Lst.Count == 0) return;

            List<string> xLstWFID9 = Lst.Select(p => p.xWFId9).Distinct().ToList();

            for (int i = 0; i < xLstWFID9.Count; i++)
            {
                DrareRel.WorkFront WF = new DrareRel.WorkFront();
                if (WorkFronts.xGetByID(xLstWFID9[i], out WF))
                {
                    TreeNode Node = TV.Nodes.Add(xLstWFID9[i], WF.xName);
                    List<DrareRel.WFCH> Lst1 = Lst.FindAll(p => p.xWFId9 == xLstWFID9[i]).OrderBy(p => p.RDFrom).ToList();
                    for (int j = 0; j < Lst1.Count; j++)
                    {
                        Node.Nodes.Add(Lst1[j].xId, Lst1[j].KMtrFrom + " : " + Lst1[j].KMtrTo);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the active sheet with the ranges of every member key of the given SS, ordered by
        /// RDFrom. When xShowQty is true, one column per item is added to the right, holding the
        /// quantity computed for each range.
        /// </summary>
        public static void xPopWBForWFSS6(IWorkbook xWB, string xWFSSID, bool xShowQty)
        {
            xWB.BeginUpdate();
            try
            {
                Worksheet WS = xWB.Worksheets.ActiveWorksheet;
                // The sheet is cleared inside the update. EndUpdate runs in the finally, so an
                // exception never leaves the workbook in update mode.
                WS.Clear(WS.GetUsedRange());

                DevExp.CheckWBStyle(xWB, "BOLD");
                WS.Rows[0].Style = xWB.Styles["BOLD"];

                // The member keys drive both the record filter and the item columns, so the item
                // list covers every item of any member.
                List<string> xLstWF9 = SSs.xGetLstSSMemberID_BySSID(xWFSSID);
                List<CQBClasses.Resource> xItems = WFItems.xGetItemsForLstWF9(xLstWF9);

                DevExpress.Spreadsheet.Column xCol1 = WS.Columns[0];
                DevExpress.Spreadsheet.Column xCol2 = WS.Columns[1];
                DevExpress.Spreadsheet.Column xCol3 = WS.Columns[2];
                DevExpress.Spreadsheet.Column xCol4 = WS.Columns[3];
                DevExpress.Spreadsheet.Column xCol5 = WS.Columns[4];
                DevExpress.Spreadsheet.Column xCol6 = WS.Columns[5];
                DevExpress.Spreadsheet.Column xCol7 = WS.Columns[6];

                xCol1[0].Value = "xID";
                xCol2[0].Value = "Work Front";
                xCol3[0].Value = "RD From";
                xCol4[0].Value = "RD To";
                xCol5[0].Value = "KM From";
                xCol6[0].Value = "KM To";
                xCol7[0].Value = "Length";

                // The item headers start at column 7, right after the seven fixed columns. Column
                // 7 + a in each data row belongs to item a.
                if (xShowQty)
                {
                    for (var i = 0; i < xItems.Count; i++)
                    {
                        WS.Rows[0][i + 7].Value = xItems[i].xName;
                    }
                }

                int k = 0;

                {
                    var withBlock = WS;
                    List<DrareRel.WFCH> Lst = mLst.FindAll(p => xLstWF9.Contains(p.xWFId9)).OrderBy(p => p.RDFrom).ToList();
                    for (var i = 0; i < Lst.Count; i++)
                    {
                        k++;
                        xCol1[k].Value = Lst[i].xId;
                        xCol2[k].Value = WorkFronts.xGetNameFromID(Lst[i].xWFId9);
                        xCol5[k].Value = Lst[i].KMtrFrom;
                        xCol6[k].Value = Lst[i].KMtrTo;
                        xCol3[k].Value = Lst[i].RDFrom.ToString();
                        xCol4[k].Value = Lst[i].RDTo.ToString();
                        xCol7[k].Value = (Lst[i].RDTo - Lst[i].RDFrom).ToString();

                        if (xShowQty)
                        {
                            for (var a = 0; a < xItems.Count; a++)
                            {
                                double xQty = 0;
                                // A quantity is computed only for items whose xCompletionBy is
                                // 'Q', and 0 is written for the others. The result of
                                // xCalCHQtyByRD is not checked, so the cell shows whatever xQty it
                                // sets.
                                if (xItems[a].xCompletionBy == 'Q')
                                {
                                    ItemQuantitys.xCalCHQtyByRD(Lst[i].xWFId9, xItems[a].xID, Lst[i].RDFrom, Lst[i].RDTo, out xQty);
                                }
                                WS.Rows[k][7 + a].Value = xQty.ToString();
                            }
                        }
                    }

                    // Borders and AutoFit run after all rows are written, so they cover the full
                    // used range. AutoFit spans columns 0 through 40.
                    withBlock.GetUsedRange().Borders.SetAllBorders(Color.Black, BorderLineStyle.Thin);
                    withBlock.Columns.AutoFit(0, 40);
                    // The xID column is hidden only after AutoFit, so it is filled and sized but
                    // not shown.
                    xCol1.Visible = false;
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Appends one row per record below the last used row of the sheet, with the given remark
        /// in column 7.
        /// </summary>
        private static void PopInValidWFCH(Worksheet xWS, List<DrareRel.WFCH> xLst, string xRemark)
        {
            try
            {
                // BottomRowIndex + 1 is the first empty row after the used range, so earlier rows
                // are kept.
                int RowIndex = xWS.GetUsedRange().BottomRowIndex + 1;

                for (int i = 0; i < xLst.Count; i++)
                {
                    // FromLTRB(0, r, 8, r) spans columns 0 through 8 of one row, nine cells, and
                    // columns 0 through 7 are written.
                    var RngRow = xWS.Range.FromLTRB(0, RowIndex + i, 8, RowIndex + i);

                    RngRow[0].Value = xLst[i].xId;
                    RngRow[1].Value = xLst[i].KMtrFrom;
                    RngRow[2].Value = xLst[i].KMtrTo;
                    RngRow[3].Value = xLst[i].RDFrom;
                    RngRow[4].Value = xLst[i].RDTo;
                    RngRow[5].Value = xLst[i].xWFId9;
                    RngRow[6].Value = xLst[i].xTCSId;
                    RngRow[7].Value = xRemark;

                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reports every range that carries the item selected in the tree, across the keys that
        /// WFItems returns for WFID3 and that item. Each range is written with its length and
        /// design quantity, followed by a bold total row.
        /// </summary>
        public static void xPopWBItemRanges1(string WFID3, System.Windows.Forms.TreeView TVRangeItems, IWorkbook xWB)
        {
            xWB.BeginUpdate();
            try
            {
                // Only a node at Level 2 is accepted, and its Name is the item id. The method
                // returns before clearing the sheet, so the sheet keeps its earlier content.
                if (TVRangeItems.SelectedNode == null || TVRangeItems.SelectedNode.Level != 2) return;

                string xItemID = TVRangeItems.SelectedNode.Name;

                Worksheet WS = xWB.Worksheets.ActiveWorksheet;
                WS.Clear(WS.GetUsedRange());
                WS.Rows[0].Font.Bold = true;
                WS.FreezeRows(0);

                DevExpress.Spreadsheet.Row BoldFormatRow = WS.Rows[0];
                BoldFormatRow[0].Value = "Work Front";
                BoldFormatRow[1].Value = "CH From";
                BoldFormatRow[2].Value = "CH To";
                BoldFormatRow[3].Value = "Length";
                BoldFormatRow[4].Value = "Des Quantity";

                WS.Columns[0].Width = 600;
                WS.DefaultColumnWidth = 400;

                List<DrareRel.WFItem> xLstWFItem = WFItems.GetListByItemID9(WFID3, xItemID);

                List<DrareRel.WFCH> xLst = new List<DrareRel.WFCH>();

                int i = 0;

                for (var k = 0; k < xLstWFItem.Count; k++)
                {
                    string xTempWF = WorkFronts.xGetNameFromID(xLstWFItem[k].WFId9);
                    List<DrareRel.WFCH> xLst1 = xGetListByWFId9(xLstWFItem[k].WFId9);
                    for (var j = 0; j < xLst1.Count; j++)
                    {
                        DrareRel.WFCH tmp = new DrareRel.WFCH(xLst1[j]);
                        // xWFId9 keeps the work front's id, so xCalCHQtyByRD gets a valid id.
                        // Column 0 shows the display name looked up from it.
                        tmp.xWFId9 = xLstWFItem[k].WFId9;

                        xLst.Add(tmp);
                    }
                }

                double xLen = 0;
                double xQty = 0;
                double xTotQty = 0;

                // Ranges from all keys are interleaved by RDFrom, so rows from different keys can
                // alternate.
                xLst = xLst.OrderBy(p => p.RDFrom).ToList();


                for (var j = 0; j < xLst.Count; j++)
                {
                    i++;
                    DevExpress.Spreadsheet.Row R = WS.Rows[i];
                    R[0].Value = WorkFronts.xGetNameFromID(xLst[j].xWFId9);
                    R[1].Value = xLst[j].KMtrFrom;
                    R[2].Value = xLst[j].KMtrTo;
                    double xLen1 = xLst[j].RDTo - xLst[j].RDFrom;
                    R[3].Value = xLen1;
                    xLen += xLen1;

                    // The quantity for each range comes from ItemQuantitys for that range's key,
                    // item and RD span. Both the lengths and the quantities are summed for the
                    // total row.
                    ItemQuantitys.xCalCHQtyByRD(xLst[j].xWFId9, xItemID, xLst[j].RDFrom, xLst[j].RDTo, out xQty);

                    R[4].Value = xQty;
                    xTotQty += xQty;
                }

                // The total row goes directly after the last data row. With no ranges it is row 1
                // and shows zeros.
                i++;
                DevExpress.Spreadsheet.Row R1 = WS.Rows[i];

                R1[2].Value = "Total";
                R1[3].Value = xLen;
                R1[4].Value = xTotQty;
                R1.Font.Bold = true;
            }
            catch (Exception)
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Produces the same report as xPopWBItemRanges1. It differs in that ranges are gathered
        /// only for keys that WorkFronts.xGetByID finds, and the display name comes from
        /// xGetNameByID.
        /// </summary>
        public static void xPopWBItemRanges(string WFID3, System.Windows.Forms.TreeView TVRangeItems, IWorkbook xWB)
        {
            xWB.BeginUpdate();
            try
            {
                if (TVRangeItems.SelectedNode == null || TVRangeItems.SelectedNode.Level != 2) return;

                string xItemID = TVRangeItems.SelectedNode.Name;

                Worksheet WS = xWB.Worksheets.ActiveWorksheet;
                WS.Clear(WS.GetUsedRange());
                WS.Rows[0].Font.Bold = true;
                WS.FreezeRows(0);

                DevExpress.Spreadsheet.Row BoldFormatRow = WS.Rows[0];
                BoldFormatRow[0].Value = "Work Front";
                BoldFormatRow[1].Value = "CH From";
                BoldFormatRow[2].Value = "CH To";
                BoldFormatRow[3].Value = "Length";
                BoldFormatRow[4].Value = "Des Quantity";

                WS.Columns[0].Width = 600;
                WS.DefaultColumnWidth = 400;

                List<DrareRel.WFItem> xLstWFItem = WFItems.GetListByItemID9(WFID3, xItemID);

                List<DrareRel.WFCH> xLst = new List<DrareRel.WFCH>();

                int i = 0;

                for (var k = 0; k < xLstWFItem.Count; k++)
                {

                    DrareRel.WorkFront xWF = new DrareRel.WorkFront();
                    // A key that xGetByID does not find contributes no rows. For the others, each
                    // copied range takes xWF.xID as its key.
                    if (WorkFronts.xGetByID(xLstWFItem[k].WFId9, out xWF))
                    {
                        List<DrareRel.WFCH> xLst1 = xGetListByWFId9(xLstWFItem[k].WFId9);
                        for (var j = 0; j < xLst1.Count; j++)
                        {
                            DrareRel.WFCH tmp = new DrareRel.WFCH(xLst1[j]);
                            tmp.xWFId9 = xWF.xID;

                            xLst.Add(tmp);
                        }
                    }
                }

                double xLen = 0;
                double xQty = 0;
                double xTotQty = 0;

                xLst = xLst.OrderBy(p => p.RDFrom).ToList();

                for (var j = 0; j < xLst.Count; j++)
                {
                    i++;
                    DevExpress.Spreadsheet.Row R = WS.Rows[i];
                    R[0].Value = WorkFronts.xGetNameByID(xLst[j].xWFId9);
                    R[1].Value = xLst[j].KMtrFrom;
                    R[2].Value = xLst[j].KMtrTo;
                    double xLen1 = xLst[j].RDTo - xLst[j].RDFrom;
                    R[3].Value = xLen1;
                    xLen += xLen1;

                    ItemQuantitys.xCalCHQtyByRD(xLst[j].xWFId9, xItemID, xLst[j].RDFrom, xLst[j].RDTo, out xQty);

                    R[4].Value = xQty;
                    xTotQty += xQty;
                }

                i++;
                DevExpress.Spreadsheet.Row R1 = WS.Rows[i];

                R1[2].Value = "Total";
                R1[3].Value = xLen;
                R1[4].Value = xTotQty;
                R1.Font.Bold = true;
            }
            catch (Exception)
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Replaces the whole cache with the given records, the same objects and not copies. With a
        /// null connection only the cache changes and true is returned. Otherwise the whole table
        /// is rewritten through UpLoad, and its result is returned.
        /// </summary>
        public static bool AddRange(SqlConnection DBConn, List<DrareRel.WFCH> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);

                if (DBConn is null)
                {
                    return true;
                }

                return UpLoad(DBConn);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the active sheet in the column layout that xPopWB_By writes: KM from in column 0,
        /// KM to in column 1 and TCS in column 3. It builds the ranges for one key from it, checks
        /// them, and then replaces that key in both the cache and the table.
        /// </summary>
        public static bool xSave(SqlConnection DBConn, string xWFID9, IWorkbook xWB)
        {
            try
            {
                List<DrareRel.WFCH> xLst = new List<DrareRel.WFCH>();

                Worksheet WS = xWB.Worksheets.ActiveWorksheet;

                // Row 0 holds the header, so the data rows run from 1 to the last used row index.
                int k = WS.GetUsedRange().BottomRowIndex;

                string xWFID3 = xWFID9.Substring(0, 3);

                for (int i = 1; i <= k; i++) //First Row For Name
                {
                    var xTmpRow = WS.Rows[i];

                    string KMFrom = xTmpRow[0].Value.ToString();
                    string KMTo = xTmpRow[1].Value.ToString();
                    string xTCSId = xTmpRow[3].Value.ToString();

                    // An empty TCS cell is stored as "-".
                    if (xTCSId == "") xTCSId = "-";

                    // mLst has not changed during this loop, so the row number is added to the
                    // next free id to give each range its own xId.
                    string xTempId = (Convert.ToInt64(xGetNewId()) + i - 1).ToString();

                    // KM strings that BaseCHS does not know for this prefix are registered first,
                    // before the KMs checks below run.
                    if (!BaseCHS.CheckKMStr(xWFID3, KMFrom))
                    {
                        BaseCHS.AddKMStrIfReqD(DBConn, xWFID3, KMFrom);
                    }

                    if (!BaseCHS.CheckKMStr(xWFID3, KMTo))
                    {
                        BaseCHS.AddKMStrIfReqD(DBConn, xWFID3, KMTo);
                    }

                    // Rows where either KM fails the KMs check are skipped silently. A row whose
                    // two RDs are equal fits neither branch below and is dropped.
                    if (KMs.xCheckKM(xWFID9.Substring(0, 3), KMFrom) && KMs.xCheckKM(xWFID9.Substring(0, 3), KMTo))
                    {
                        double xTempRD1 = KMs.xGetRD(xWFID3, KMFrom);
                        double xTempRD2 = KMs.xGetRD(xWFID3, KMTo);

                        if ((xTempRD1 < xTempRD2))
                        {
                            xLst.Add(new DrareRel.WFCH( KMFrom, KMTo, xTempRD1, xTempRD2, xTCSId, xWFID9,xTempId));
                        }
                        else if ((xTempRD1 > xTempRD2))
                        {
                            // A reversed row is swapped so that RDFrom is always below RDTo. For
                            // example, KM A at RD 20 and KM B at RD 10 are stored as B to A, 10 to
                            // 20.
                            xLst.Add(new DrareRel.WFCH(KMTo, KMFrom, xTempRD2, xTempRD1, xTCSId, xWFID9, xTempId));
                        }
                    }
                }

                // Every record built above has this key, so the FindAll keeps them all. The RDFrom
                // sort is needed because xCheckLst compares neighbours.
                xLst = xLst.FindAll(p => p.xWFId9 == xWFID9).OrderBy(p => p.RDFrom).ToList();

                // If any range overlaps another or fails a check, nothing in the cache or the
                // table changes and false is returned.
                if (!xCheckLst(xWFID9.Substring(0, 3), xLst)) return false;

                mLst.RemoveAll(p => p.xWFId9 == xWFID9);
                // UpLoadByLst9 returns nothing, so true is returned once the cache is updated,
                // whether or not the table write succeeded.
                UpLoadByLst9(DBConn, xWFID9, xLst);
                mLst.AddRange(xLst);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// A six-character id deletes every key with that prefix, and any other id deletes one
        /// exact key. The cache is trimmed the same way even when the SQL delete fails.
        /// </summary>
        public static void xDeleteAllForSelectedWF(SqlConnection DBConn, string xWFId)
        {
            try
            {
                if (xWFId.Length == 6)
                {
                    ExeNonQueryParams(DBConn, "DELETE FROM dbo.PTM_PrjWFCH1 WHERE LEFT(xWFId9,6) = @WFID", ("@WFID", xWFId));

                    mLst.RemoveAll(p => p.xWFId9.Substring(0, 6) == xWFId);
                }
                else
                {
                    ExeNonQueryParams(DBConn, "DELETE FROM dbo.PTM_PrjWFCH1 WHERE xWFID9 = @WFID", ("@WFID", xWFId));

                    mLst.RemoveAll(p => p.xWFId9 == xWFId);
                }
            }
            catch (Exception)
            {
            }
        }

        public static void xDeleteAll(SqlConnection DBConn)
        {
            try
            {
                // The cache is cleared only when the table delete reports success, which keeps the
                // two in step on failure.
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjWFCH1  ")) return;

                mLst.Clear();

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Imports all ranges from a comma-separated file whose lines hold KM from, KM to and a
        /// name. It then replaces the whole cache and table. Any failed check leaves both
        /// unchanged.
        /// </summary>
        public static bool ReadFileAllAln(SqlConnection DBConn, string xFileName)
        {
            try
            {
                List<DrareRel.WFCH> xLst = new List<DrareRel.WFCH>();

                using System.IO.StreamReader sr = new System.IO.StreamReader(new System.IO.FileStream(xFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read));
                string str = "";

                // Ids are numbered from 100001 without regard to existing records, because the
                // whole cache is replaced at the end.
                long i = 100001;

                while (!sr.EndOfStream)
                {
                    str = sr.ReadLine().Trim();

                    if (str != "")
                    {
                        var xTmps = str.Split(',');

                        if (xTmps.Length >= 3)
                        {
                            // Parentheses are stripped, which undoes the wrapping that the write
                            // methods add to values starting with "-0". For example, "(-0.500)"
                            // becomes "-0.500".
                            string xTempKM1 = xTmps[0].Replace("(", "").Replace(")", "");
                            string xTempKM2 = xTmps[1].Replace("(", "").Replace(")", "");
                            string xTempWFid9 = "-";

                            // Lines whose name does not resolve to a key are skipped without a
                            // message.
                            if (WorkFronts.xGetIDFromName(xTmps[2], out xTempWFid9))
                            {
                                string xTempWFID3 = xTempWFid9.Substring(0, 3);

                                // gCur.WFID3 is set for every accepted line, so after the loop it
                                // holds the prefix of the last matched line.
                                gCur.WFID3 = xTempWFID3;

                                if (KMs.xCheckKM(xTempWFID3, xTempKM1) && KMs.xCheckKM(xTempWFID3, xTempKM2))
                                {

                                    double xTempRD1 = 0;

                                    double xTempRD2 = 0;
                                    // A KM that passes xCheckKM but yields no RD aborts the whole
                                    // import with false and no message, and the cache is
                                    // untouched.
                                    if (!KMs.xGetRD(xTempWFID3, xTempKM1, out xTempRD1))
                                    {
                                        return false;
                                    }
                                    if (!KMs.xGetRD(xTempWFID3, xTempKM2, out xTempRD2))
                                    {
                                        return false;
                                    }

                                    // The RD bounds are stored in file order and not swapped, so a
                                    // reversed line is rejected by xCheckLst below.
                                    xLst.Add(new DrareRel.WFCH(xTempKM1, xTempKM2, xTempRD1, xTempRD2, "-", xTempWFid9, (i++).ToString()));
                                }
                            }
                        }
                    }
                }

                // Each key is checked on its own, sorted by RDFrom. The first failure returns
                // false after xCheckLst has shown its message.
                List<string> xLstWFId = xLst.Select(p => p.xWFId9).Distinct().ToList();

                for (var k = 0; k < xLstWFId.Count; k++)
                {
                    string xTempWFID = xLstWFId[k].Substring(0, 3);
                    List<DrareRel.WFCH> tmxLst = xLst.FindAll(p => p.xWFId9 == xLstWFId[k]).OrderBy(p => p.RDFrom).ToList();

                    if (!xCheckLst(xTempWFID, tmxLst)) return false;
                }

                mLst.Clear();
                mLst.AddRange(xLst);

                // The whole table is rewritten from the new cache, and the result of UpLoad is not
                // checked.
                UpLoad(DBConn);

                return true;
            }
            catch (Exception)
            {
                MessageBox.Show("Error Data Imported From" + Environment.NewLine + xFileName, CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Imports the lines of the file whose name resolves to a key starting with WFID3. It then
        /// replaces only that prefix in the cache and the table.
        /// </summary>
        public static bool ReadFileWFID3(SqlConnection DBConn, string xFileName, string WFID3)
        {
            try
            {
                List<DrareRel.WFCH> xLst = new List<DrareRel.WFCH>();

                using System.IO.StreamReader sr = new System.IO.StreamReader(new System.IO.FileStream(xFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read));
                string str = "";

                // Ids continue from the next free id in the full cache, which still holds the old
                // records of this prefix. The new ids therefore cannot collide with the records of
                // other prefixes that remain.
                long i = Convert.ToInt32(xGetNewId());

                while (!sr.EndOfStream)
                {
                    str = sr.ReadLine().Trim();

                    if (str != "")
                    {
                        var xTmps = str.Split(',');

                        if (xTmps.Length >= 3)
                        {
                            string xTempKM1 = xTmps[0].Replace("(", "").Replace(")", "");
                            string xTempKM2 = xTmps[1].Replace("(", "").Replace(")", "");
                            string xTempWFid9 = "-";

                            if (WorkFronts.xGetIDFromName(xTmps[2], out xTempWFid9))
                            {
                                string xTempWFID3 = xTempWFid9.Substring(0, 3);

                                // Lines for other prefixes are skipped, so one exported file can
                                // be imported one prefix at a time.
                                if (WFID3 != xTempWFID3) continue;

                                if (KMs.xCheckKM(WFID3, xTempKM1) && KMs.xCheckKM(WFID3, xTempKM2))
                                {

                                    double xTempRD1 = 0;

                                    double xTempRD2 = 0;
                                    if (!KMs.xGetRD(WFID3, xTempKM1, out xTempRD1))
                                    {
                                        return false;
                                    }
                                    if (!KMs.xGetRD(WFID3, xTempKM2, out xTempRD2))
                                    {
                                        return false;
                                    }

                                    string xTCS = "-";

                                    // The fourth field is the optional TCS written by
                                    // WriteFileWFID3, and "-" is used when it is absent.
                                    if (xTmps.Length > 3)
                                    {
                                        xTCS = xTmps[3];
                                    }

                                    xLst.Add(new DrareRel.WFCH( xTempKM1, xTempKM2, xTempRD1, xTempRD2, xTCS, xTempWFid9, (i++).ToString()));
                                }
                            }
                        }
                    }
                }

                List<string> xLstWFID9 = xLst.Select(p => p.xWFId9).Distinct().ToList();

                for (var k = 0; k < xLstWFID9.Count; k++)
                {
                    List<DrareRel.WFCH> tmxLst = xLst.FindAll(p => p.xWFId9 == xLstWFID9[k]).OrderBy(p => p.RDFrom).ToList();

                    if (!xCheckLst(WFID3, tmxLst)) return false;
                }

                // The old cached records of the prefix are dropped and the new ones added.
                // UpLoadByWFID3 then deletes the table rows of the prefix and inserts the cached
                // ones.
                mLst.RemoveAll(p => p.xWFId9.Substring(0, 3) == WFID3);
                mLst.AddRange(xLst);
                UpLoadByWFID3(DBConn, WFID3);

                return true;
            }
            catch (Exception)
            {
                MessageBox.Show("Error Data Imported From" + Environment.NewLine + xFileName, CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Imports ranges for a single key from a file and stops with a message at the first line
        /// that names an unknown item or a different key. On success, that key is replaced in the
        /// cache and the table.
        /// </summary>
        public static void ReadFileWF9(SqlConnection DBConn, string xFileName, string xWFID9)
        {
            try
            {

                List<DrareRel.WFCH> xLst = new List<DrareRel.WFCH>();

                using System.IO.StreamReader sr = new System.IO.StreamReader(new System.IO.FileStream(xFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read));
                string str = "";

                long i = Convert.ToInt32(xGetNewId());

                // The first line is read and thrown away as a header, matching the header line
                // that the write methods emit.
                str = sr.ReadLine().Trim();
                string xWFID3 = xWFID9.Substring(0, 3);
                while (!sr.EndOfStream)
                {
                    str = sr.ReadLine().Trim();

                    if (str != "")
                    {
                        var xTmps = str.Split(',');

                        if (xTmps.Length >= 2)
                        {
                            string xTempKM1 = xTmps[0].Replace("(", "").Replace(")", "");
                            string xTempKM2 = xTmps[1].Replace("(", "").Replace(")", "");
                            string xTempWFName = xTmps[2];

                            double xTempRD1 = 0;
                            double xTempRD2 = 0;

                            DrareRel.WorkFront wf = new DrareRel.WorkFront();

                            if (!WorkFronts.xGetByName(xTempWFName, out wf))
                            {
                                MessageBox.Show("Invalid Workfront Name : " + xTempWFName);
                                return;
                            }

                            // Every line must name exactly the selected key, and the first
                            // mismatch ends the import with nothing changed.
                            if (wf.xID != xWFID9)
                            {
                                MessageBox.Show("Invalid Workfront Selection");
                                return;
                            }

                            // This overload of xCheckKM takes the KM string by ref and supplies
                            // its RD, so the stored KM is whatever the call leaves in the
                            // variable.
                            if (KMs.xCheckKM(xWFID3, ref xTempKM1, out xTempRD1) && KMs.xCheckKM(xWFID3, ref xTempKM2, out xTempRD2))

                            {
                                // This constructor takes no TCS argument.
                                xLst.Add(new DrareRel.WFCH( xTempKM1, xTempKM2, xTempRD1, xTempRD2, wf.xID, (i++).ToString()));
                            }
                        }
                    }
                }

                List<DrareRel.WFCH> xLstTemp = xLst.FindAll(p => p.xWFId9 == xWFID9).OrderBy(p => p.RDFrom).ToList();

                // The records are checked in RDFrom order, and a failure leaves the cache and the
                // table unchanged.
                if (!xCheckLst(xWFID9.Substring(0, 3), xLstTemp)) return;

                mLst.RemoveAll(p => p.xWFId9 == xWFID9);

                mLst.AddRange(xLst);
                // UpLoadByWFID9 deletes the key's table rows and inserts the cache's records for
                // it, which now are the imported ones.
                UpLoadByWFID9(DBConn, xWFID9);

                return;
            }
            catch (Exception)
            {
                MessageBox.Show("Error Data Imported From" + Environment.NewLine + xFileName, CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Writes every cached range, grouped by the keys that WorkFronts.xGet9All("1") returns, to
        /// a new timestamped CSV in the data folder. When xOpen is true it opens the file with the
        /// shell. Records of keys not in that list are not written.
        /// </summary>
        public static bool WriteFileAllAln(bool xOpen = true)
        {
            string xFileName = CQBClasses.GVar.Path.DataFile + "234_AllWFCH_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

            try
            {

                if (System.IO.File.Exists(xFileName)) System.IO.File.Delete(xFileName);

                StringBuilder xSB = new StringBuilder();

                xSB.AppendLine("KMFrom,KMTo,WorkFront");

                // mLst itself is reassigned in xId string order, so the cache keeps that order for
                // every later caller.
                mLst = mLst.OrderBy(p => p.xId).ToList();

                List<DrareRel.WorkFront> xLstWF9 = WorkFronts.xGet9All("1");

                for (var i = 0; i < xLstWF9.Count; i++)
                {

                    List<DrareRel.WFCH> xLst = mLst.FindAll(p => p.xWFId9 == xLstWF9[i].xID).OrderBy(p => p.RDFrom).ToList();
                    for (var k = 0; k < xLst.Count; k++)
                    {
                        string xKMFrom = xLst[k].KMtrFrom;
                        string xKMTo = xLst[k].KMtrTo;

                        // KM strings starting with "-0" are wrapped in parentheses, and the read
                        // methods strip them again on import.
                        if (xKMFrom.StartsWith("-0"))
                        {
                            xKMFrom = "(" + xKMFrom + ")";
                        }

                        if (xKMTo.StartsWith("-0"))
                        {
                            xKMTo = "(" + xKMTo + ")";
                        }

                        // No TCS column is written, so a re-import through ReadFileAllAln sets TCS
                        // to "-".
                        xSB.AppendLine(xKMFrom + "," + xKMTo + "," + xLstWF9[i].xName);
                    }
                }

                System.IO.StreamWriter sw = new System.IO.StreamWriter(xFileName);

                // Write the string to the file.
                sw.Write(xSB);

                // Close the file.
                sw.Close();

                // UseShellExecute makes the operating system open the CSV with its default
                // handler.
                if (xOpen)
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });

                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Writes the ranges of every key under WFID3 to a timestamped CSV. It includes the TCS
        /// column, which ReadFileWFID3 reads back as the fourth field.
        /// </summary>
        public static bool WriteFileWFID3(string WFID3, bool xOpen = true)
        {
            string xFileName = CQBClasses.GVar.Path.DataFile + "234_WFCH_" + WorkFronts.xGetNameByID(WFID3) + "_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

            try
            {

                if (System.IO.File.Exists(xFileName)) System.IO.File.Delete(xFileName);

                StringBuilder xSB = new StringBuilder();

                xSB.AppendLine("KMFrom,KMTo,WorkFront,TCS");

                mLst = mLst.OrderBy(p => p.xId).ToList();

                // The keys come from WorkFronts, and the ranges within each key are ordered by
                // RDFrom. Keys without ranges add no lines.
                List<DrareRel.WorkFront> WFs = WorkFronts.xGetList9By3(WFID3);

                for (var i = 0; i < WFs.Count; i++)
                {
                    List<DrareRel.WFCH> xLst = mLst.FindAll(p => p.xWFId9 == WFs[i].xID).OrderBy(p => p.RDFrom).ToList();
                    for (int k = 0; k < xLst.Count; k++)
                    {
                        string xKMFrom = xLst[k].KMtrFrom;
                        string xKMTo = xLst[k].KMtrTo;

                        if (xKMFrom.StartsWith("-0"))
                        {
                            xKMFrom = "(" + xKMFrom + ")";
                        }

                        if (xKMTo.StartsWith("-0"))
                        {
                            xKMTo = "(" + xKMTo + ")";
                        }

                        xSB.AppendLine(xKMFrom + "," + xKMTo + "," + WFs[i].xName + "," + xLst[k].xTCSId);
                    }
                }

                System.IO.StreamWriter sw = new System.IO.StreamWriter(xFileName);

                // Write the string to the file.
                sw.Write(xSB);

                // Close the file.
                sw.Close();

                if (xOpen)
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });

                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Writes one key's ranges to a timestamped CSV named after the key's display name. Its
        /// first line is the header that ReadFileWF9 skips, and errors are only shown in a message
        /// box.
        /// </summary>
        public static void WriteFileWFID9(string WFID9, bool xOpen = true)
        {
            string xName = WorkFronts.xGetNameFromID(WFID9);
            string xFileName = CQBClasses.GVar.Path.DataFile + xName + "WFCH-" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

            try
            {

                if (System.IO.File.Exists(xFileName)) System.IO.File.Delete(xFileName);

                StringBuilder xSB = new StringBuilder();

                xSB.AppendLine("KMFrom,KMTo,WorkFront");

                // As in the other write methods, the cache itself is left sorted by xId.
                mLst = mLst.OrderBy(p => p.xId).ToList();

                string xWFName = WorkFronts.xGetNameFromID(WFID9);

                List<DrareRel.WFCH> xLst = mLst.FindAll(p => p.xWFId9 == WFID9).OrderBy(p => p.RDFrom).ToList();
                for (int k = 0; k < xLst.Count; k++)
                {
                    string xKMFrom = xLst[k].KMtrFrom;
                    string xKMTo = xLst[k].KMtrTo;

                    if (xKMFrom.StartsWith("-0"))
                    {
                        xKMFrom = "(" + xKMFrom + ")";
                    }

                    if (xKMTo.StartsWith("-0"))
                    {
                        xKMTo = "(" + xKMTo + ")";
                    }

                    xSB.AppendLine(xKMFrom + "," + xKMTo + "," + xWFName);
                }

                System.IO.StreamWriter sw = new System.IO.StreamWriter(xFileName);

                // Write the string to the file.
                sw.Write(xSB);

                // Close the file.
                sw.Close();

                if (xOpen)
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Joins the key's ranges where one starts exactly where the previous one ends. For
        /// example, 0–10 (T1), 10–20 (T2) and 25–30 become 0–20 (TCS "-") and 25–30. Overlapping
        /// ranges are not joined, and the test is exact double equality.
        /// </summary>
        public static bool xMerge(SqlConnection DBConn, string xWFID9)
        {
            try
            {
                List<DrareRel.WFCH> xLst = mLst.FindAll(p => p.xWFId9 == xWFID9).OrderBy(p => p.RDFrom).ToList();

                for (var i = 1; i < xLst.Count; i++)
                {

                    if ((xLst[i].RDFrom == xLst[i - 1].RDTo))
                    {
                        // These records are the cache's own objects, so they are widened in place.
                        // The RemoveAll and AddRange below then put only the surviving records
                        // back into mLst.
                        xLst[i - 1].RDTo = xLst[i].RDTo;
                        xLst[i - 1].KMtrTo = xLst[i].KMtrTo;
                        xLst[i - 1].xTCSId = "-";
                        xLst.RemoveAt(i);

                        i -= 1;
                    }
                }

                mLst.RemoveAll(p => p.xWFId9 == xWFID9);
                mLst.AddRange(xLst);

                // The table is rewritten for the key from the updated cache, and true is returned
                // whatever that write does.
                UpLoadByWFID9(DBConn, xWFID9);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Validates one key's ranges, which must already be sorted by RDFrom. It shows a message
        /// for the first bad range and returns false, and an empty list passes.
        /// </summary>
        public static bool xCheckLst(string WFID3, List<DrareRel.WFCH> xLst)
        {
            try
            {
                if (xLst.Count == 0) return true;


                // The first range fails only when RDFrom is greater than RDTo, so a zero-length
                // first range passes. Both of its KMs must pass KMs.xCheckKM for the prefix.
                if (xLst[0].RDFrom > xLst[0].RDTo || !KMs.xCheckKM(WFID3, xLst[0].KMtrFrom) || (!KMs.xCheckKM(WFID3, xLst[0].KMtrTo)))
                {
                    MessageBox.Show("InValid Data " + xLst[0].KMtrFrom + " " + xLst[0].KMtrTo);
                    return false;
                }

                for (var i = 1; i < xLst.Count; i++)
                {
                    // Each later range must be longer than zero and may touch the previous one but
                    // not overlap it. For example, 0–10 then 10–20 passes, and 0–10 then 8–20
                    // fails.
                    if (xLst[i - 1].RDTo > xLst[i].RDFrom || xLst[i].RDFrom >= xLst[i].RDTo)
                    {
                        MessageBox.Show("InValid Data " + xLst[i].KMtrFrom + " " + xLst[i].KMtrTo);
                        return false;
                    }

                    if (!KMs.xCheckKM(WFID3, xLst[i].KMtrFrom) || !KMs.xCheckKM(WFID3, xLst[i].KMtrTo))
                    {
                        MessageBox.Show("InValid Data " + xLst[i].KMtrFrom + " " + xLst[i].KMtrTo);
                        return false;
                    }
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool xCheckWFCH(string xWFID9, double xRD)
        {
            try
            {
                // Both bounds are inclusive, so an RD that lies exactly on a boundary between two
                // ranges matches.
                if (mLst.Find(p => p.xWFId9 == xWFID9 && p.RDFrom <= xRD && xRD <= p.RDTo) == null) return false;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Sums RDTo minus RDFrom over the ranges of every key that starts with xWFID6 and lists
        /// xItemID among its WFItems. For example, ranges 0–10 and 15–20 give 15.
        /// </summary>
        public static double xGetLengthWFID6AndItem(string xWFID6, string xItemID)
        {
            try
            {
                List<string> xLst = mLst.FindAll(p => p.xWFId9.Substring(0, 6) == xWFID6).Select(p => p.xWFId9).Distinct().ToList();

                double xTempLen = 0;

                for (var i = 0; i < xLst.Count; i++)
                {
                    if (WFItems.xExists(xLst[i], xItemID))
                    {
                        List<DrareRel.WFCH> xLst1 = xGetListByWFId9(xLst[i]);
                        for (var k = 0; k < xLst1.Count; k++)
                        {
                            xTempLen = xTempLen + xLst1[k].RDTo - xLst1[k].RDFrom;
                        }
                    }
                }

                return xTempLen;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Sums the lengths of one key's ranges. xGetListByWFId9 returns an empty list on error, so
        /// an unknown key gives 0.
        /// </summary>
        public static double xGetLengthWFID9AndItem(string xWFID9)
        {
            try
            {
                double xTempLen = 0;

                List<DrareRel.WFCH> xLst1 = xGetListByWFId9(xWFID9);
                for (var k = 0; k < xLst1.Count; k++)
                {
                    xTempLen = xTempLen + xLst1[k].RDTo - xLst1[k].RDFrom;
                }
                return xTempLen;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns the items that WorkFronts.xGetLstByLst gives for the keys whose ranges contain
        /// xT.xRD, with both bounds inclusive, within xT.WFID3. The Length == 9 test runs before
        /// Substring, so shorter keys are skipped and do not throw.
        /// </summary>
        public static List<DrareRel.WorkFront> xGetWF9ForKMStr(DrareRel.BaseCH xT)
        {
            DrareRel.BaseCH xT1;
            try
            {
                xT1 = new DrareRel.BaseCH();
                // The RD compared here is from the argument xT.
                return WorkFronts.xGetLstByLst(mLst.FindAll(p => p.xWFId9.Length == 9 && p.xWFId9.Substring(0, 3) == xT.WFID3 && p.RDFrom <= xT.xRD && xT.xRD <= p.RDTo).Select(p => p.xWFId9).ToList());
            }
            catch (Exception)
            {
                return new List<DrareRel.WorkFront>();
            }
        }
    }
}
