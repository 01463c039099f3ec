/*
 * Keeps resource composition rows (a parent resource and composition name mapped to a child
 * resource, quantity, coefficient and wastage) in the shared static list mLst and syncs them with
 * the table dbo.PTM_MyBookComposition. Download methods run a SELECT and pass the reader to
 * ActualDBDownLoad, which appends to mLst, so each caller first clears or removes the rows being
 * refreshed. Upload methods delete a scope of table rows and reinsert the matching mLst entries
 * through ActualDBUpLoad in batches of 100. Query helpers filter mLst in memory, xGetResRate rolls
 * child rates up recursively, and xSaveFactor copies spreadsheet edits into mLst entries. Most
 * methods catch and discard exceptions, so a failure shows up only as missing data or a default
 * result.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DaldaDex
{
    public partial class MyBookCompositions
    {
        //  DB===============

        //Escape text for SQL literals
        private static string SqlText(string xValue)
        {
            // Doubles each single quote so the value stays inside a quoted SQL literal; a null
            // value comes back as null, which string concatenation turns into an empty literal ''.
            return xValue?.Replace("'", "''");
        }

        //DownLoadBy Results
        public static void ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                // Loads the whole reader into a DataTable, then builds one ResComposition per row
                // and appends it to mLst without clearing it. A conversion error, such as a DBNull
                // quantity, ends the loop in the catch below and keeps the rows already added.
                using (DataTable dt = new DataTable())
                {
                    dt.Load(oReader);
                    if (dt.Rows.Count == 0) return;

                    foreach (DataRow dr in dt.Rows)
                    {
                        ResComposition rMod = new ResComposition();
                        rMod.xxID = dr["xxID"].ToString();
                        rMod.xVerID = dr["xVerID"].ToString();
                        rMod.xPResID = dr["xPResID"].ToString();
                        rMod.xPCompName = dr["xPCompName"].ToString();
                        rMod.xCResID = dr["xCResID"].ToString();
                        rMod.xCCompName = dr["xCCompName"].ToString();
                        rMod.xQuantity = Convert.ToDouble(dr["xQuantity"]);
                        rMod.xSeqNo = Convert.ToInt32(dr["xSeqNo"]);
                        rMod.xMFCoeff = Convert.ToDouble(dr["xMFCoeff"]);
                        rMod.xMFWastage = Convert.ToDouble(dr["xMFWastage"]);
                        rMod.xRemark = dr["xRemark"].ToString();
                        mLst.Add(rMod);
                    }
                }
            }
            catch { }
        }

        //UpLoadRecord
        public static void ActualDBUpLoad(SqlConnection DBConn, List<ResComposition> xLst)
        {
            try
            {
                // ni is the absolute list index and nj the batch number, so each pass covers
                // indexes nj*100 to nj*100+99. With 250 entries the passes cover 0–99, 100–199 and
                // then 200–249, where ni reaches 250 and ends the loop. With exactly 100 entries
                // the second pass breaks at once with xMark false, so no empty INSERT is sent.
                int ni = 0;
                int nj = 0;

                do
                {
                    bool xMark = false;

                    StringBuilder ostBuilder = new StringBuilder();
                    for (int i = 0; i < 100; i++)
                    {
                        ni = (nj * 100) + i;
                        if (ni >= xLst.Count) break;

                        ResComposition rMod = xLst[ni];
                        // Each entry becomes ",(...)", with text quoted through SqlText and
                        // numbers written by ToString; the leading comma of the first entry is
                        // dropped by Substring(1) when the statement is built.
                        ostBuilder.Append(",('" + SqlText(rMod.xxID) + "','" + SqlText(rMod.xVerID) + "','" + SqlText(rMod.xPResID) + "','" + SqlText(rMod.xPCompName) + "','" + SqlText(rMod.xCResID) + "','" + SqlText(rMod.xCCompName) + "'" + "," + rMod.xQuantity.ToString() + "," + rMod.xSeqNo.ToString() + "," + rMod.xMFCoeff.ToString() + "," + rMod.xMFWastage.ToString() + ",'" + SqlText(rMod.xRemark) + "')");
                        xMark = true;
                    }
                    nj++;

                    // xMark is true only if this pass added at least one row. An empty input list
                    // therefore sends nothing, and the loop ends after one pass because ni stays
                    // 0.
                    if (xMark)
                    {
                        string xSt = "INSERT INTO dbo.PTM_MyBookComposition (xxID,xVerID,xPResID,xPCompName,xCResID,xCCompName,xQuantity,xSeqNo,xMFCoeff,xMFWastage,xRemark) VALUES" + ostBuilder.ToString().Substring(1);
                        CQSQL.ExeNonQuery(DBConn, xSt, false);
                    }
                } while (ni < xLst.Count);
            }
            catch { }
        }

        //DownLoad
        public static void DownLoadAll(SqlConnection DBConn)
        {
            try
            {
                // Clearing first makes mLst hold exactly the table's rows afterwards; if the query
                // throws, mLst is left empty.
                mLst.Clear();
                SqlCommand ocmd = new SqlCommand("SELECT * FROM dbo.PTM_MyBookComposition ", DBConn);
                ocmd.CommandType = CommandType.Text;

                using (SqlDataReader Reader0 = ocmd.ExecuteReader())
                {
                    ActualDBDownLoad(Reader0);
                }
            }
            catch { }
        }

        public static void DownLoad(SqlConnection DBConn, string xVerID)
        {
            try
            {
                mLst.Clear();
                SqlCommand ocmd = new SqlCommand("SELECT * FROM dbo.PTM_MyBookComposition WHERE xVerID = @xVerID", DBConn);
                ocmd.CommandType = CommandType.Text;
                // A null version is sent as DBNull, and under standard SQL null comparison "xVerID
                // = NULL" matches no rows, so mLst ends up empty.
                ocmd.Parameters.AddWithValue("@xVerID", (object)xVerID ?? DBNull.Value);

                using (SqlDataReader Reader0 = ocmd.ExecuteReader())
                {
                    ActualDBDownLoad(Reader0);
                }
            }
            catch { }
        }

        public static void DownLoad_PResPComp(SqlConnection DBConn, string xVerID, string PResID, string PCompName)
        {
            // Only this parent/composition group is refreshed: its entries are dropped from mLst,
            // re-read from the table and appended, and other groups are left untouched.
            try
            {
                //Remove from List;
                mLst.RemoveAll(p => p.xVerID == xVerID && p.xPResID == PResID && p.xPCompName == PCompName);

                // Down Load again
                SqlCommand ocmd = new SqlCommand("SELECT * FROM dbo.PTM_MyBookComposition WHERE xVerID = @xVerID AND xPResID = @xPResID AND xPCompName = @xPCompName", DBConn);
                ocmd.CommandType = CommandType.Text;
                ocmd.Parameters.AddWithValue("@xVerID", (object)xVerID ?? DBNull.Value);
                ocmd.Parameters.AddWithValue("@xPResID", (object)PResID ?? DBNull.Value);
                ocmd.Parameters.AddWithValue("@xPCompName", (object)PCompName ?? DBNull.Value);

                using (SqlDataReader Reader0 = ocmd.ExecuteReader())
                {
                    ActualDBDownLoad(Reader0);
                }
            }
            catch { }
        }

        //UpLoad
        public static void UpLoad(SqlConnection DBConn)
        {
            try
            {
                // Empties the whole table before reinserting all of mLst. If the delete call
                // reports false nothing is inserted, and a failure during the insert batches
                // leaves only the batches already written.
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_MyBookComposition  ", false)) return;

                //UpLoadRecord
                ActualDBUpLoad(DBConn, mLst);
            }
            catch { }
        }

        public static void UpLoadBy_PResPComp(SqlConnection DBConn, string xVerID, string xPResID, string xPComp)
        {
            try
            {
                // Replaces one parent/composition group in the table with the matching mLst
                // entries; the three-key UpLoadByParent does the same thing.
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_MyBookComposition WHERE xVerID = '" + SqlText(xVerID) + "' AND xPResID = '" + SqlText(xPResID) + "' AND xPCompName = '" + SqlText(xPComp) + "'", false)) return;

                List<ResComposition> nList = mLst.FindAll(p => p.xVerID == xVerID && p.xPResID == xPResID && p.xPCompName == xPComp);

                //UpLoadRecord
                ActualDBUpLoad(DBConn, nList);
            }
            catch { }
        }

        public static void UpLoadByVerID(SqlConnection DBConn, string xVerID)
        {
            try
            {
                // Uses the same delete-then-insert pattern, scoped to one version.
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_MyBookComposition WHERE xVerID = '" + SqlText(xVerID) + "' ", false)) return;

                List<ResComposition> nList = mLst.FindAll(p => p.xVerID == xVerID);

                //UpLoadRecord
                ActualDBUpLoad(DBConn, nList);
            }
            catch { }
        }

        public static void UpLoadByParent(SqlConnection DBConn, string xVerID, string xPResID, string xPComp)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_MyBookComposition WHERE xVerID = '" + SqlText(xVerID) + "' AND xPResID = '" + SqlText(xPResID) + "' AND xPCompName = '" + SqlText(xPComp) + "' ", false)) return;

                List<ResComposition> nList = mLst.FindAll(p => p.xVerID == xVerID && p.xPResID == xPResID && p.xPCompName == xPComp);

                //UpLoadRecord
                ActualDBUpLoad(DBConn, nList);
            }
            catch { }
        }

        public static void UpLoadByParent(SqlConnection DBConn, string xVerID, string xPResID)
        {
            try
            {
                // Covers every composition of the parent in the version, not just one.
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_MyBookComposition WHERE xVerID = '" + SqlText(xVerID) + "' AND xPResID = '" + SqlText(xPResID) + "'  ", false)) return;

                List<ResComposition> nList = mLst.FindAll(p => p.xVerID == xVerID && p.xPResID == xPResID);

                //UpLoadRecord
                ActualDBUpLoad(DBConn, nList);
            }
            catch { }
        }

        public static void UpLoadSingle(SqlConnection DBConn, string xVerID, ResComposition xNew)
        {
            try
            {
                // A null row is ignored. The delete below matches every row with this xxID in the
                // given version, whatever its parent, and its result is not checked; the inserted
                // row carries xNew's own xVerID.
                if (xNew == null) return;

                //Delete Existing
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_MyBookComposition WHERE xxID = '" + SqlText(xNew.xxID) + "' AND xVerID = '" + SqlText(xVerID) + "'", false);

                //Upload New
                ActualDBUpLoad(DBConn, new List<ResComposition> { xNew });
            }
            catch { }
        }

        //Get Data=================
        private static string xGetNewID(string xVerID, string xPResID, string xPComName)
        {
            try
            {
                // The group's entry with the highest xSeqNo is taken and its xxID plus one is
                // returned, so entries with xSeqNo 1 and 2 and xxIDs "101" and "102" give "103".
                // An empty list, an empty group or a non-numeric xxID gives "101".
                if (mLst.Count == 0) return "101";
                List<ResComposition> nList = mLst.FindAll(p => p.xVerID == xVerID && p.xPResID == xPResID && p.xPCompName == xPComName).OrderByDescending(p => p.xSeqNo).ToList();
                if (nList.Count == 0) return "101";

                return (Convert.ToInt32(nList[0].xxID) + 1).ToString();
            }
            catch
            {
                return "101";
            }
        }

        private static int xGetNewSeqNo(string xVerID, string xPResID)
        {
            try
            {
                // Sequence numbers run across all compositions of a parent in a version: entries
                // with xSeqNo 3 and 7 give 8, and no entries give 1.
                if (mLst.Count == 0) return 1;
                List<ResComposition> nList = mLst.FindAll(p => p.xVerID == xVerID && p.xPResID == xPResID);
                nList = nList.OrderByDescending(p => p.xSeqNo).ToList();
                if (nList.Count == 0) return 1;

                return nList[0].xSeqNo + 1;
            }
            catch
            {
                return 1;
            }
        }

        public static List<string> xGetDistComp(string xPResID)
        {
            try
            {
                // Matches the parent in every version, unlike the overload that also takes xVerID.
                List<string> nList = mLst.FindAll(p => p.xPResID == xPResID).Select(p => p.xPCompName).Distinct().ToList();
                if (nList.Count == 0) return new List<string>();
                return nList;
            }
            catch
            {
                return new List<string>();
            }
        }

        public static List<ResComposition> xGetResourceListFromPResID(string xVerID, string xPResID, string xCompName)
        {
            try
            {
                // Entries come back ordered by xSeqNo; an exception gives an empty list.
                List<ResComposition> nList = mLst.FindAll(p => p.xVerID == xVerID && p.xPResID == xPResID && p.xPCompName == xCompName).OrderBy(p => p.xSeqNo).ToList();
                if (nList == null) return null;

                return nList;
            }
            catch
            {
                return new List<ResComposition>();
            }
        }

        public static List<ResComposition> xGetList(string xVerID)
        {
            try
            {
                // The returned list is new, but its entries are the same ResComposition objects
                // held in mLst, so editing them changes the cached data.
                return mLst.FindAll(p => p.xVerID == xVerID).ToList();
            }
            catch
            {
                return new List<ResComposition>();
            }
        }

        public static bool xGetByID(string xVerID, string xPResID, string xPCompName, string xID, out ResComposition xT)
        {
            // xT starts as an empty object but is overwritten by Find, so when nothing matches the
            // method returns false with xT set to null.
            xT = new ResComposition();
            try
            {
                xT = mLst.Find(p => p.xVerID == xVerID && p.xPResID == xPResID && p.xPCompName == xPCompName && p.xxID == xID);
                if (xT == null) return false;

                return true;
            }
            catch
            {
                return false;
            }
        }

        public static List<ResComposition> xGetListAll()
        {
            try
            {
                // Gives a new list over the same entry objects, so adding to or removing from it
                // leaves mLst unchanged.
                return mLst.ToList();
            }
            catch
            {
                return new List<ResComposition>();
            }
        }

        public static List<string> xGetDistComp(string xVerID, string xPResID)
        {
            try
            {
                List<string> nList = mLst.FindAll(p => p.xVerID == xVerID && p.xPResID == xPResID).Select(p => p.xPCompName).Distinct().ToList();
                if (nList.Count == 0) return new List<string>();
                return nList;
            }
            catch
            {
                return new List<string>();
            }
        }

        public static double xGetResRate(string xVerID, string xResID, string xCompName, bool NonPCOnly = false, String xID12Flag = "U")
        {
            double dRate = 0;
            // The resource must exist in the "B" lookup, or the rate is 0. This call sits outside
            // the try, so any exception it throws reaches the caller.
            Resource xRes = MyBookResS.xGetByID(xResID, "B");
            if (xRes == null) return 0;

            try
            {
                // IDs of length 9 or 6 are composite. "Direct" uses the resource's own rate, and
                // any other composition sums quantity × coefficient × wastage × child rate over
                // its child rows. One child with quantity 2, coefficient 1, wastage 1.05 and child
                // rate 10 gives 21, and a composite with no child rows gives 0.
                if (xResID.Length == 9 || xResID.Length == 6)
                {
                    if (xCompName == "Direct") return MyBookResS.xGetByID(xResID, "-").xRate;

                    List<ResComposition> nList = mLst.FindAll(p => p.xVerID == xVerID && p.xPCompName == xCompName && p.xPResID == xResID);
                    if (nList.Count == 0) return 0;
                    for (int i = 0; i < nList.Count; i++)
                    {
                        // The recursive call uses the default xID12Flag "U", so 12-character
                        // children are priced as rate divided by xAUMF, not at the "B" rate.
                        double ni = xGetResRate(xVerID, nList[i].xCResID, nList[i].xCCompName);
                        dRate += nList[i].xQuantity * nList[i].xMFCoeff * nList[i].xMFWastage * ni;
                    }
                    return dRate;
                }
                else if (xResID.Length == 12 && xID12Flag == "B")
                {
                    // With flag "B", a 12-character ID returns the "B" resource's rate unchanged.
                    return xRes.xRate;
                }
                else if (xResID.Length == 12)
                {
                    // Otherwise the "-" resource's rate is divided by its xAUMF: rate 50 and xAUMF
                    // 10 give 5. IDs of any other length fall through and return 0.
                    double dAUMF = MyBookResS.xGetByID(xResID, "-").xAUMF;
                    return MyBookResS.xGetByID(xResID, "-").xRate / dAUMF;
                }
            }
            catch { }
            // After an exception, dRate holds the sum of the children priced so far, so the result
            // can be a partial total rather than 0.
            return dRate;
        }

        public static void xSaveFactor(SqlConnection DBConn, string xVerID, IWorkbook xWB, string PResID)
        {
            try
            {
                // Rows are read from index 1 through BottomRowIndex inclusive, so row 0 is treated
                // as a header.
                Worksheet wsData = xWB.Worksheets.ActiveWorksheet;
                CellRange xUsedRange = wsData.GetUsedRange();

                for (int i = 1; i <= xUsedRange.BottomRowIndex; i++)
                {
                    //check the Code to be there
                    Row odr = wsData.Rows[i];
                    // Rows with an empty first cell are skipped.
                    if (wsData[i, 0].Value == null || wsData[i, 0].Value.ToString() == "") continue;

                    // The key is taken from the row's first cell. IDs restart for each parent and
                    // composition, so the row's parent (column 2, by name) and parent composition
                    // (column 4) pick the entry of this child resource (PResID) as well.
                    string xxID = odr[0].Value.ToString().Trim();

                    //get Variable from Grid
                    if (odr[0].Value.ToString().Trim() == "") continue;

                    double dQty = 0; double dMFCoeff = 0; double dMFWastage = 0;
                    // Columns 5, 6 and 7 hold quantity, coefficient and wastage; a cell that does
                    // not parse leaves 0 in its variable.
                    double.TryParse(wsData[i, 5].Value.ToString(), out dQty);
                    double.TryParse(wsData[i, 6].Value.ToString(), out dMFCoeff);
                    // Wastage is entered as a percentage and turned into a multiplier below: 5
                    // becomes 1.05, and an empty or unparsable cell becomes 1.
                    double.TryParse(wsData[i, 7].Value.ToString(), out dMFWastage);

                    //Update Data INTO Top List
                    dMFWastage = 1 + (dMFWastage / 100);

                    //Get from List
                    MyBookResS.xGetIDFromName(odr[2].Value.ToString(), out string xPResID);
                    // Rows with no matching entry are passed over. Matches are changed in place on
                    // the mLst objects and reach the table only when an UpLoad method runs.
                    ResComposition rMod = mLst.Find(p => p.xCResID == PResID && p.xPResID == xPResID && p.xPCompName == odr[4].Value.ToString() && p.xxID == xxID);
                    if (rMod != null)
                    {
                        rMod.xQuantity = dQty;
                        rMod.xMFCoeff = dMFCoeff;
                        rMod.xMFWastage = dMFWastage;
                    }
                }
            }
            catch { }
        }
    }
}
