/*
 * Keeps a static in-memory cache of line display settings and mirrors it to the
 * dbo.PTM_PrjLineProp table. Each setting holds a line type, line weight, text size, ARGB colour
 * and sequence number, keyed by a type ID and an entity ID. mLst is the master list. SplitData and
 * the save and delete helpers keep sub-lists for type IDs 101 to 105 in step with it, and the
 * lookups read only those sub-lists, so DownLoad, AddRange or xReadFile must run before lookups
 * see stored values. Database writes delete the matching rows and then reinsert them through
 * ActualDBUpLoad, for the whole table, one type or one row. Each method catches all exceptions
 * itself, so failures show up only as false, an empty list, a default object or no effect.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using MiviTro.Professional.vdObjects;

namespace DaldaDex
{
    //--------------------------------------------------------
    // CLASSES for LineProp//
    //--------------------------------------------------------
    [Serializable]
    public class LineProps
    {
        //================================
        // DB COMMON FUNCTIONS
        //================================
        public static void UpLoad(SqlConnection DBConn)
        {
            // Replaces the whole table with mLst. Every row is deleted first and then all cached
            // rows are inserted in batches, so the table ends up matching the cache exactly.
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjLineProp", false);
                // If the insert fails, the exception is swallowed by ActualDBUpLoad, which returns
                // false; that result is ignored here.
                ActualDBUpLoad(DBConn, mLst);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Writes one row by deleting any row with the same type and entity, then inserting T.
        /// Repeated saves of the same key therefore never leave duplicates in the table.
        /// </summary>
        public static void UpLoadSingle(SqlConnection DBConn, LineProp T)
        {
            try
            {
                SqlCommand oCmd = new SqlCommand("DELETE FROM dbo.PTM_PrjLineProp WHERE xTypeID = @xTypeID AND xEntityID = @xEntityID", DBConn);
                oCmd.Parameters.AddWithValue("@xTypeID", T.xTypeID);
                // A null entity ID is sent as an empty string, which matches how ActualDBUpLoad
                // stores null IDs.
                oCmd.Parameters.AddWithValue("@xEntityID", T.xEntityID ?? "");
                oCmd.ExecuteNonQuery();
                ActualDBUpLoad(DBConn, new List<LineProp> { T });
            }
            catch
            {
            }
        }
        /// <summary>
        /// Replaces every table row of one type with the cached rows of that type. The type is an
        /// int, so building the SQL by concatenation can only produce a number in the WHERE clause.
        /// </summary>
        public static void UpLoadByType(SqlConnection DBConn, int xTypeId)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjLineProp WHERE xTypeID = " + xTypeId.ToString() + "", false);
                ActualDBUpLoad(DBConn, mLst.FindAll(p => p.xTypeID == xTypeId));
            }
            catch
            {
            }
        }
        /// <summary>
        /// Turns each reader row into a LineProp by reading the columns by name and converting
        /// through their string form. If any row fails to convert, the catch returns an empty list,
        /// and the rows already read are discarded too.
        /// </summary>
        public static List<LineProp> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<LineProp> xLst = new List<LineProp>();
                while (oReader.Read())
                {
                    LineProp xT = new LineProp();
                    xT.xTypeID = Convert.ToInt32(oReader["xTypeID"].ToString());
                    xT.xEntityID = oReader["xEntityID"].ToString().Trim();
                    xT.xLineType = oReader["xLineType"].ToString().Trim();
                    xT.xLineWeight = oReader["xLineWeight"].ToString().Trim();
                    xT.xTextSize = Convert.ToDouble(oReader["xTextSize"].ToString());
                    xT.xColor = Convert.ToInt32(oReader["xColor"].ToString());
                    xT.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString());
                    xLst.Add(xT);
                }

                return xLst;
            }
            catch
            {
                return new List<LineProp>();
            }
        }
        /// <summary>
        /// Reloads the cache from the table and rebuilds the per-type sub-lists.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                // The clear happens before the query. If the query throws, mLst stays empty while
                // the sub-lists keep their old contents, because SplitData is skipped.
                mLst.Clear();
                SqlCommand oCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjLineProp", DBConn);
                oCmd.CommandType = CommandType.Text;
                using (SqlDataReader oReader = oCmd.ExecuteReader())
                {
                    mLst = ActualDBDownLoad(oReader);
                }
                // SplitData must run after mLst is replaced, because the lookups read only the
                // sub-lists.
                SplitData();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Rebuilds the five sub-lists from mLst. Each FindAll returns a new list, but the lists
        /// hold the same LineProp objects as mLst, so editing an object through either list changes
        /// both. Rows whose type is outside 101 to 105 appear only in mLst.
        /// </summary>
        public static void SplitData()
        {
            try
            {
                mLstItem = mLst.FindAll(p => p.xTypeID == 101);
                mLstRes = mLst.FindAll(p => p.xTypeID == 102);
                mLstPhase = mLst.FindAll(p => p.xTypeID == 103);
                mLstWF = mLst.FindAll(p => p.xTypeID == 104);
                mLstMisc = mLst.FindAll(p => p.xTypeID == 105);

            }
            catch
            {
            }
        }

        /// <summary>
        /// Inserts rows in batches of up to 100 per INSERT statement, each with 9 parameters, so
        /// one command carries at most 900 parameters. Every row in the call gets the same user ID
        /// and timestamp.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<LineProp> xLst)
        {
            try
            {
                int xRec = 0;
                int i = 0;
                // The timestamp is taken once, so all batches of one call share it.
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                // Worked example with 250 rows. Pass i=0 covers rows 0–99, pass i=1 covers
                // 100–199, and pass i=2 covers 200–249; after that xRec ends at 299, so the loop
                // exits after three INSERTs. With 200 rows, a third pass finds nothing, xFound
                // stays false, and no statement is sent. With an empty list, one pass runs and
                // nothing is sent.
                do
                {
                    bool xFound = false;
                    StringBuilder xSB = new StringBuilder();
                    // A fresh command per batch lets the parameter names @p0_0 … @p99_8 be reused
                    // without clashing.
                    SqlCommand oCmd = new SqlCommand();
                    for (int j = 0; j < 100; j++)
                    {
                        // xRec keeps climbing past the list end during the last pass, which is
                        // what makes the do-while condition stop.
                        xRec = i * 100 + j;
                        if (xRec < xLst.Count)
                        {
                            // The order here must match the column list in the INSERT below. Nulls
                            // in the string fields become empty strings.
                            object[] xValues =
                            {
                                xLst[xRec].xTypeID.ToString(),
                                xLst[xRec].xEntityID ?? "",
                                xLst[xRec].xLineType ?? "",
                                xLst[xRec].xLineWeight ?? "",
                                xLst[xRec].xTextSize.ToString(),
                                xLst[xRec].xColor.ToString(),
                                xLst[xRec].xSeqNo.ToString(),
                                "" + GVar.ConnString.UserID,
                                xTimeStamp
                            };
                            string[] xNames = new string[xValues.Length];
                            for (int k = 0; k < xValues.Length; k++)
                            {
                                // The name joins the row slot j and the column k, for example
                                // @p3_5 for the colour of the fourth row in the batch.
                                xNames[k] = "@p" + j.ToString() + "_" + k.ToString();
                                oCmd.Parameters.AddWithValue(xNames[k], xValues[k]);
                            }
                            // Each row adds ",(...)" to the builder. The leading comma of the
                            // first group is cut off by Substring(1) when the SQL is built.
                            xSB.Append(",(" + string.Join(",", xNames) + ")");
                            xFound = true;
                        }

                    }

                    i += 1;
                    if (xFound == true)
                    {
                        string xSQL = "INSERT INTO dbo.PTM_PrjLineProp (xTypeID,xEntityID,xLineType,xLineWeight,xTextSize,xColor,xSeqNo,xUserId,xTimeStamp) VALUES" + xSB.ToString().Substring(1);
                        oCmd.Connection = DBConn;
                        oCmd.CommandText = xSQL;
                        oCmd.ExecuteNonQuery();
                    }

                }
                while (xRec < xLst.Count);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the cache with xLst and rebuilds the sub-lists. The database is rewritten only
        /// when a connection is given, so passing null updates memory alone.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<LineProp> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                SplitData();
                if (DBConn == null) return;
                UpLoad(DBConn);
            }
            catch
            {
            }
        }

        //================================
        // STATIC FUNCITONS
        //================================
        public static void xInitialiseGlobalVariable()
        {
            try
            {
                // Copies stored type-105 colours into the global colour settings. Where no row
                // exists, the default given here is used. mLstMisc must already be filled, for
                // example by DownLoad, or every entry takes its default.
                GVar.PTM.Color.Holiday = xGetByMiscID("100152", -102553).xColor;
                GVar.PTM.Color.TaskLink = xGetByMiscID("100154", -8715).xColor;
                GVar.PTM.Color.Day = xGetByMiscID("100160", -1376299).xColor;
                GVar.PTM.Color.Week = xGetByMiscID("100161", -128).xColor;
                GVar.PTM.Color.Month = xGetByMiscID("100162", -3473462).xColor;
                GVar.PTM.Color.CH10 = xGetByMiscID("100165", -1376299).xColor;
                GVar.PTM.Color.CH100 = xGetByMiscID("100166", -128).xColor;
                GVar.PTM.Color.KM = xGetByMiscID("100167", -3473462).xColor;
                GVar.PTM.Color.BreakCH = xGetByMiscID("100901", -8715).xColor;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds a row only when no row with this type and entity exists, so an existing row keeps
        /// its colour and sequence number. The new row gets fixed line type, weight and text size,
        /// goes into mLst and mLstItem, and is not written to the database.
        /// </summary>
        public static void xADD(Int16 xTypeID, string EntId, int xColor, int xSeqNo)
        {
            try
            {
                LineProp xOBJ = mLst.Find(p => p.xTypeID == xTypeID && p.xEntityID == EntId);
                if (xOBJ == null)
                {
                    xOBJ = new LineProp(xTypeID, EntId, "SOLID", "LW_50", 1.0, xColor, xSeqNo);
                    mLst.Add(xOBJ);
                    mLstItem.Add(xOBJ);
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Gives every resource from Resources.xGetList9or12 that has no type-101 row a new row
        /// with a random colour. It then rewrites all type-101 rows in the table and rebuilds
        /// mLstItem from mLst.
        /// </summary>
        public static void xAddDefaultForExisitingItem(SqlConnection DBConn)
        {
            try
            {
                // The seed is the hundredths-of-second part of the clock (00 to 99), so at most
                // 100 colour sequences are possible.
                Random gen = new Random(Convert.ToInt32(DateTime.Now.ToString("ff")));
                List<Resource> xLstItem9or12 = Resources.xGetList9or12();
                List<LineProp> xLstAddNew = new List<LineProp>();
                for (int i = 0; i < xLstItem9or12.Count; i++)
                {
                    LineProp xOBJ = mLst.Find(p => p.xTypeID == 101 && p.xEntityID == xLstItem9or12[i].xID);
                    if (xOBJ == null)
                    {
                        // Random.Next excludes the upper bound, so each channel lies in 1 to 254.
                        // Color.FromArgb with three arguments sets alpha to 255.
                        int c1 = gen.Next(1, 255);
                        int c2 = gen.Next(1, 255);
                        int c3 = gen.Next(1, 255);
                        int xColor = Color.FromArgb(c1, c2, c3).ToArgb();
                        xOBJ = new LineProp(101, xLstItem9or12[i].xID, "SOLID", "LW_50", 1.0, xColor, xGetNewSeqno(101));
                        xLstAddNew.Add(xOBJ);
                    }
                }

                // After this step, the in-memory type-101 rows are the existing ones plus the newly created ones.
                // UpLoadByType then replaces every type-101 row in the table with them.
                mLst.RemoveAll(p => p.xTypeID == 101 && xLstAddNew.Exists(n => n.xEntityID == p.xEntityID));
                mLst.AddRange(xLstAddNew);
                UpLoadByType(DBConn, 101);
                mLstItem = mLst.FindAll(p => p.xTypeID == 101).ToList();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Does the same as the item method, but for type 102 and the resources from
        /// Resources.xGetList9. It stops early, with no database write, when that list is empty.
        /// </summary>
        public static void xAddDefaultForRes(SqlConnection DBConn)
        {
            try
            {
                Random gen = new Random(Convert.ToInt32(DateTime.Now.ToString("ff")));
                List<Phase> xLstPhases = Phases.xGetList6();
                List<Resource> xLstRes = Resources.xGetList9();
                if (xLstRes.Count == 0) return;
                List<LineProp> xLstAddNew = new List<LineProp>();
                for (int i = 0; i < xLstRes.Count; i++)
                {
                    LineProp xOBJ = mLst.Find(p => p.xTypeID == 102 && p.xEntityID == xLstRes[i].xID);
                    if (xOBJ == null)
                    {
                        int c1 = gen.Next(1, 255);
                        int c2 = gen.Next(1, 255);
                        int c3 = gen.Next(1, 255);
                        int xColor = Color.FromArgb(c1, c2, c3).ToArgb();
                        mLst.Add(new LineProp(102, xLstRes[i].xID, "SOLID", "LW_50", 1.0, xColor, xGetNewSeqno(102)));
                        xOBJ = new LineProp(102, xLstRes[i].xID, "SOLID", "LW_50", 1.0, xColor, xGetNewSeqno(102));
                        xLstAddNew.Add(xOBJ);
                    }
                }

                // Removes cached type-102 rows whose entity is among the new ones before appending
                // the new list, so each of those entities ends with a single row from xLstAddNew.
                mLst.RemoveAll(p => p.xTypeID == 102 && xLstAddNew.Exists(n => n.xEntityID == p.xEntityID));
                mLst.AddRange(xLstAddNew);
                UpLoadByType(DBConn, 102);
                mLstRes = mLst.FindAll(p => p.xTypeID == 102).ToList();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Does the same for type 103, using the phases from Phases.xGetList6. An empty phase list
        /// still leads to a full rewrite of the type-103 rows from the cache.
        /// </summary>
        public static void xAddDefaultForPhase(SqlConnection DBConn)
        {
            try
            {
                Random gen = new Random(Convert.ToInt32(DateTime.Now.ToString("ff")));
                List<Phase> xLstPhase = Phases.xGetList6();
                List<LineProp> xLstAddNew = new List<LineProp>();
                for (int i = 0; i < xLstPhase.Count; i++)
                {
                    LineProp xOBJ = mLst.Find(p => p.xTypeID == 103 && p.xEntityID == xLstPhase[i].xID);
                    if (xOBJ == null)
                    {
                        int c1 = gen.Next(1, 255);
                        int c2 = gen.Next(1, 255);
                        int c3 = gen.Next(1, 255);
                        int xColor = Color.FromArgb(c1, c2, c3).ToArgb();
                        xOBJ = new LineProp(103, xLstPhase[i].xID, "SOLID", "LW_50", 1.0, xColor, xGetNewSeqno(103));
                        xLstAddNew.Add(xOBJ);
                    }
                }

                mLst.RemoveAll(p => p.xTypeID == 103 && xLstAddNew.Exists(n => n.xEntityID == p.xEntityID));
                mLst.AddRange(xLstAddNew);
                UpLoadByType(DBConn, 103);
                mLstPhase = mLst.FindAll(p => p.xTypeID == 103).ToList();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Does the same for type 104, using the work fronts from WorkFronts.xGet9All("0"). It
        /// returns before any database write when that list is empty.
        /// </summary>
        public static void xAddDefaultForWorkFront(SqlConnection DBConn)
        {
            try
            {
                Random gen = new Random(Convert.ToInt32(DateTime.Now.ToString("ff")));
                List<WorkFront> xLstWF = WorkFronts.xGet9All("0");
                List<LineProp> xLstAddNew = new List<LineProp>();
                if (xLstWF.Count == 0) return;
                for (int i = 0; i < xLstWF.Count; i++)
                {
                    LineProp xOBJ = mLst.Find(p => p.xTypeID == 104 && p.xEntityID == xLstWF[i].xID);
                    if (xOBJ == null)
                    {
                        int c1 = gen.Next(1, 255);
                        int c2 = gen.Next(1, 255);
                        int c3 = gen.Next(1, 255);
                        int xColor = Color.FromArgb(c1, c2, c3).ToArgb();
                        xOBJ = new LineProp(104, xLstWF[i].xID, "SOLID", "LW_50", 1.0, xColor, xGetNewSeqno(104));
                        xLstAddNew.Add(xOBJ);
                    }
                }

                mLst.RemoveAll(p => p.xTypeID == 104 && xLstAddNew.Exists(n => n.xEntityID == p.xEntityID));
                mLst.AddRange(xLstAddNew);
                UpLoadByType(DBConn, 104);
                mLstWF = mLst.FindAll(p => p.xTypeID == 104).ToList();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Adds every missing type-105 row with its default colour. xSave6 is called with a null
        /// connection, so nothing is written per row; all type-105 rows are then written in one
        /// UpLoadByType. Rows that already exist keep their current colour.
        /// </summary>
        public static bool xAddDefaultMisc(SqlConnection DBConn)
        {
            try
            {
                if (mLst.Find(p => p.xEntityID == "100152" && p.xTypeID == 105) == null)
                    xSave6(null, 105, "100152", "SOLID", "LW_50", 1.0, -102553);

                if (mLst.Find(p => p.xEntityID == "100154" && p.xTypeID == 105) == null)
                    xSave6(null, 105, "100154", "SOLID", "LW_50", 1.0, -8715);


                if (mLst.Find(p => p.xEntityID == "100160" && p.xTypeID == 105) == null)
                    xSave6(null, 105, "100160", "SOLID", "LW_50", 1.0, -1376299);

                if (mLst.Find(p => p.xEntityID == "100161" && p.xTypeID == 105) == null)
                    xSave6(null, 105, "100161", "SOLID", "LW_50", 1.0, -128);

                if (mLst.Find(p => p.xEntityID == "100162" && p.xTypeID == 105) == null)
                    xSave6(null, 105, "100162", "SOLID", "LW_50", 1.0, -3473462);

                if (mLst.Find(p => p.xEntityID == "100165" && p.xTypeID == 105) == null)
                    xSave6(null, 105, "100165", "SOLID", "LW_50", 1.0, -1376299);

                if (mLst.Find(p => p.xEntityID == "100166" && p.xTypeID == 105) == null)
                    xSave6(null, 105, "100166", "SOLID", "LW_50", 1.0, -128);

                if (mLst.Find(p => p.xEntityID == "100167" && p.xTypeID == 105) == null)
                    xSave6(null, 105, "100167", "SOLID", "LW_50", 1.0, -3473462);

                if (mLst.Find(p => p.xEntityID == "100501" && p.xTypeID == 105) == null)
                    xSave6(null, 105, "100501", "SOLID", "LW_50", 1.0, -128);

                if (mLst.Find(p => p.xEntityID == "100901" && p.xTypeID == 105) == null)
                    xSave6(null, 105, "100901", "SOLID", "LW_50", 1.0, -8715);


                // With no connection the defaults stay in memory only, and the method still
                // reports success.
                if (DBConn == null) return true;
                UpLoadByType(DBConn, 105);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the item and phase rows from scratch. mLst is cleared first, so both default
        /// methods create a row for every entity. The final UpLoad then rewrites the whole table
        /// with just those rows.
        /// </summary>
        public static bool xAddDemoDataDefault(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                xAddDefaultForExisitingItem(DBConn);
                xAddDefaultForPhase(DBConn);
                // The two calls above have already tried per-type uploads; this check only skips
                // the full rewrite.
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
        /// Reads colours from text boxes 0 to 6 in a fixed order and saves each one as a type-105
        /// row. A box whose text is not an int is skipped and its stored colour stays as it was.
        /// The list needs at least seven boxes; with fewer, indexing throws, the boxes before that
        /// are saved in memory only, and no upload happens.
        /// </summary>
        public static void xSaveColor(SqlConnection DBConn, List<TextBox> xLstTB)
         {
            try
            {
                // xColor is overwritten by each TryParse, so each box is checked on its own.
                Int32 xColor = 0;

                //Holidays
                if (Int32.TryParse(xLstTB[0].Text, out xColor))
                {
                    xSave6(null, 105, "100152", "SOLID", "LW_50", 1.0, xColor);
                }

                //Days
                if (Int32.TryParse(xLstTB[1].Text, out xColor))
                {
                    xSave6(null, 105, "100160", "SOLID", "LW_50", 1.0, xColor);
                }

                //Week
                if (Int32.TryParse(xLstTB[2].Text, out xColor))
                {
                    xSave6(null, 105, "100161", "SOLID", "LW_50", 1.0, xColor);
                }

                //Month
                if (Int32.TryParse(xLstTB[3].Text, out xColor))
                {
                    xSave6(null, 105, "100162", "SOLID", "LW_50", 1.0, xColor);
                }

                //100m
                if (Int32.TryParse(xLstTB[4].Text, out xColor))
                {
                    xSave6(null, 105, "100165", "SOLID", "LW_50", 1.0, xColor);
                }

                //Model_Boundary
                if (Int32.TryParse(xLstTB[5].Text, out xColor))
                {
                    xSave6(null, 105, "100166", "SOLID", "LW_50", 1.0, xColor);
                }

                //Unmodel_Boundary
                if (Int32.TryParse(xLstTB[6].Text, out xColor))
                {
                    xSave6(null, 105, "100167", "SOLID", "LW_50", 1.0, xColor);
                }

                // Writes all type-105 rows at once, because the xSave6 calls above use a null
                // connection.
                UpLoadByType(DBConn, 105);
                // Refilling the boxes shows the stored values again. That also puts back the old
                // number in any box that failed to parse.
                xPopTextBoxes(xLstTB);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Replaces the row for one type and entity. The old row is removed from mLst and from the
        /// matching sub-list, then a new row is built with the next sequence number and added back.
        /// Types outside 101 to 105 change only mLst. The database is written only when DBConn is
        /// not null.
        /// </summary>
        public static void xSave6(SqlConnection DBConn, int xTypeId, string xEntId, string LineType, string LineWt, double xTxtSz, int xcolor)
        {
            try
            {
                mLst.RemoveAll(p => p.xTypeID == xTypeId && p.xEntityID == xEntId);

                if (xTypeId == 101)
                {
                    mLstItem.RemoveAll(p => p.xEntityID == xEntId);
                }
                if (xTypeId == 102)
                {
                    mLstRes.RemoveAll(p => p.xEntityID == xEntId);
                }
                if (xTypeId == 103)
                {
                    mLstPhase.RemoveAll(p => p.xEntityID == xEntId);
                }
                if (xTypeId == 104)
                {
                    mLstWF.RemoveAll(p => p.xEntityID == xEntId);
                }
                if (xTypeId == 105)
                {
                    mLstMisc.RemoveAll(p => p.xEntityID == xEntId);
                }

                // The sequence number is computed after the old row is removed. If the replaced
                // row held the highest number, for example 100005 above 100004, the new row gets
                // 100005 again.
                LineProp xNewOBJ = new LineProp(xTypeId, xEntId, LineType, LineWt, xTxtSz, xcolor, xGetNewSeqno(xTypeId));
                mLst.Add(xNewOBJ);
                // Uploading before the sub-list add means the database row and the cached row are
                // the same object with the same sequence number.
                if (DBConn != null)
                    UpLoadSingle(DBConn, xNewOBJ);

                if (xTypeId == 101)
                {
                    mLstItem.Add(xNewOBJ);
                }
                if (xTypeId == 102)
                {
                    mLstRes.Add(xNewOBJ);
                }
                if (xTypeId == 103)
                {
                    mLstPhase.Add(xNewOBJ);
                }
                if (xTypeId == 104)
                {
                    mLstWF.Add(xNewOBJ);
                }
                if (xTypeId == 105)
                {
                    mLstMisc.Add(xNewOBJ);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves the edited settings for the selected tree node. A node whose name is 3 characters
        /// long stands for a group, so each of its child nodes is saved. Names of 6, 9 or 12
        /// characters are saved directly. Any other length saves nothing but still returns true.
        /// </summary>
        public static bool xSave(SqlConnection DBConn, TreeView xTV, TextBox txtTextSize, int xColor, ComboBox cmbLineType, ComboBox cmbLineWeight, int xTypeID)
        {
            try
            {
                double dTextSize = 0;
                string sTextSize = txtTextSize.Text;
                if (xTV.SelectedNode == null)
                {
                    MessageBox.Show("Please select Entity from the list.", GVar.PTM.Prj.Caption);
                    return false;
                }

                // Validation comes first, so a bad text size changes no rows.
                if (!double.TryParse(sTextSize, out dTextSize))
                {
                    MessageBox.Show("Invalid Text Size", GVar.PTM.Prj.Caption);
                    return false;
                }

                string xNodeName = xTV.SelectedNode.Name;

                if (xNodeName.Length == 3)//Except Items
                {
                    if (xTV.SelectedNode.Nodes.Count == 0)
                    {
                        // A group node with no children returns false without saving.
                        return false;
                    }
                    foreach (TreeNode xTN in xTV.SelectedNode.Nodes)
                    {
                        // Convert.ToInt16 rounds the text size to a whole number before it is
                        // stored, so 1.6 becomes 2. Each call writes its own row when DBConn is
                        // set.
                        xSave6(DBConn, xTypeID, xTN.Name, cmbLineType.Text, cmbLineWeight.Text, Convert.ToInt16(dTextSize), xColor);
                    }
                }
                else if (xNodeName.Length == 6 || xNodeName.Length == 9 || xNodeName.Length == 12)
                {
                    xSave6(DBConn, xTypeID, xNodeName, cmbLineType.Text, cmbLineWeight.Text, Convert.ToInt16(dTextSize), xColor);
                }
                return true;
            }
            catch
            {
            }
            return false;
        }


        /// <summary>
        /// Returns one more than the highest sequence number of the type, or 100001 when the type
        /// has no rows. For example, rows at 100001 and 100007 give 100008. Returns 0 if anything
        /// fails.
        /// </summary>
        private static Int32 xGetNewSeqno(int xTypeID)
        {
            try
            {
                List<LineProp> xLst = mLst.FindAll(p => p.xTypeID == xTypeID).OrderByDescending(p => p.xSeqNo).ToList();
                if (xLst.Count == 0) return 100001;
                return xLst[0].xSeqNo + 1;
            }
            catch
            {
                return 0;
            }

        }

        /// <summary>
        /// Filters mLst directly, so this works even when the sub-lists have not been rebuilt.
        /// </summary>
        public static List<LineProp> xGetList(int xTypeId)
        {
            try
            {
                return mLst.FindAll(p => p.xTypeID == xTypeId);
            }
            catch
            {
                return new List<LineProp>();
            }

        }

        public static List<LineProp> xGetList()
        {
            try
            {
                // Returns a new list, so callers can add to or remove from it without changing the
                // cache; the LineProp objects inside are shared.
                return mLst.ToList();
            }
            catch
            {
                return new List<LineProp>();
            }

        }

        
        /// <summary>
        /// Looks up the item row. When none exists it returns a fallback object with type 100,
        /// colour 8 and sequence number 101 (colour 6 if the lookup throws). A found row is passed
        /// through the LineProp(xOBJ) constructor rather than returned as is.
        /// </summary>
        public static LineProp xGetByItemID(string xID)
        {
            try
            {
                LineProp xOBJ = mLstItem.Find(p => p.xEntityID == xID);
                if (xOBJ == null)
                {
                    return new LineProp(100, xID, "SOLID", "LW_50", 1.0, 8, 101);
                }
                return new LineProp(xOBJ);
            }
            catch
            {
                return new LineProp(100, xID, "SOLID", "LW_50", 1.0, 6, 101);
            }
        }
        /// <summary>
        /// Unlike the item lookup, a found row is returned as the cached object itself, so a caller
        /// that changes it changes the cache too. The fallbacks are the same as for items.
        /// </summary>
        public static LineProp xGetByResID(string xID)
        {
            try
            {
                LineProp xOBJ = mLstRes.Find(p => p.xEntityID == xID);
                if (xOBJ == null)
                {
                    return new LineProp(100, xID, "SOLID", "LW_50", 1.0, 8, 101);
                }
                return xOBJ;
            }
            catch
            {
                return new LineProp(100, xID, "SOLID", "LW_50", 1.0, 6, 101);
            }
        }
        /// <summary>
        /// Returns the cached phase object itself when found, or the same fallback objects as the
        /// other lookups.
        /// </summary>
        public static LineProp xGetByPhaseID(string xID)
        {
            try
            {
                LineProp xOBJ = mLstPhase.Find(p => p.xEntityID == xID);
                if (xOBJ == null)
                {
                    return new LineProp(100, xID, "SOLID", "LW_50", 1.0, 8, 101);
                }
                return xOBJ;
            }
            catch
            {
                return new LineProp(100, xID, "SOLID", "LW_50", 1.0, 6, 101);
            }
        }
        /// <summary>
        /// Returns the cached work-front object itself when found, or the same fallback objects as
        /// the other lookups.
        /// </summary>
        public static LineProp xGetByWFID(string xID)
        {
            try
            {
                LineProp xOBJ = mLstWF.Find(p => p.xEntityID == xID);
                if (xOBJ == null)
                {
                    return new LineProp(100, xID, "SOLID", "LW_50", 1.0, 8, 101);
                }
                return xOBJ;
            }
            catch
            {
                return new LineProp(100, xID, "SOLID", "LW_50", 1.0, 6, 101);
            }
        }
        /// <summary>
        /// The caller supplies the fallback colour, which lets each misc setting have its own
        /// default while the other fields match the other lookups. A found row is the cached object
        /// itself.
        /// </summary>
        public static LineProp xGetByMiscID(string xID, int xDefARGBColor)
        {
            try
            {
                LineProp xOBJ = mLstMisc.Find(p => p.xEntityID == xID);
                if (xOBJ == null)
                {
                    xOBJ = new LineProp(100, xID, "SOLID", "LW_50", 1.0, xDefARGBColor, 101);
                }
                return xOBJ;
            }
            catch
            {
                return new LineProp(100, xID, "SOLID", "LW_50", 1.0, xDefARGBColor, 101);
            }
        }

        /// <summary>
        /// Fills nine line-type combo boxes with the line type names of the drawing document, in
        /// the document's order. All boxes are cleared first, so calling it again does not
        /// duplicate entries.
        /// </summary>
        public static void xPopAnnoLineType(vdDocument xVDDocument, ComboBox cmbLineType1, ComboBox cmbLineType2, ComboBox cmbLineType3, ComboBox cmbLineType4, ComboBox cmbLineType5, ComboBox cmbLineType6, ComboBox cmbLineType7, ComboBox cmbLineType8, ComboBox cmbLineType9)
        {
            try
            {
                cmbLineType1.Items.Clear();
                cmbLineType2.Items.Clear();
                cmbLineType3.Items.Clear();
                cmbLineType4.Items.Clear();
                cmbLineType5.Items.Clear();
                cmbLineType6.Items.Clear();
                cmbLineType7.Items.Clear();
                cmbLineType8.Items.Clear();
                cmbLineType9.Items.Clear();
                for (int i = 0; i < xVDDocument.LineTypes.Count; i++)
                {
                    cmbLineType1.Items.Add(xVDDocument.LineTypes[i].Name.ToString());
                    cmbLineType2.Items.Add(xVDDocument.LineTypes[i].Name.ToString());
                    cmbLineType3.Items.Add(xVDDocument.LineTypes[i].Name.ToString());
                    cmbLineType4.Items.Add(xVDDocument.LineTypes[i].Name.ToString());
                    cmbLineType5.Items.Add(xVDDocument.LineTypes[i].Name.ToString());
                    cmbLineType6.Items.Add(xVDDocument.LineTypes[i].Name.ToString());
                    cmbLineType7.Items.Add(xVDDocument.LineTypes[i].Name.ToString());
                    cmbLineType8.Items.Add(xVDDocument.LineTypes[i].Name.ToString());
                    cmbLineType9.Items.Add(xVDDocument.LineTypes[i].Name.ToString());

                }

            }
            catch
            {
            }
        }



        /// <summary>
        /// Fills one combo box with the document's line type names after clearing it.
        /// </summary>
        public static void xPopAnnoLineType(vdDocument xVDDocument, ComboBox cmbLineType)
        {
            try
            {
                cmbLineType.Items.Clear();

                for (int i = 0; i < xVDDocument.LineTypes.Count; i++)
                {
                    cmbLineType.Items.Add(xVDDocument.LineTypes[i].Name.ToString());
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Shows the seven editable misc colours in the boxes in the same order xSaveColor reads
        /// them. Each box gets the number as text and the colour as its background.
        /// Color.FromArgb(int) reads the alpha byte too, so stored values carry their own opacity.
        /// </summary>
        public static void xPopTextBoxes(List<TextBox> xLstTB)
        {
            try
            {

                int xColor = xGetByMiscID("100152", -102553).xColor;
                xLstTB[0].Text = xColor.ToString();
                xLstTB[0].BackColor = Color.FromArgb(xColor);

                xColor = xGetByMiscID("100160", -1376299).xColor;
                xLstTB[1].Text = xColor.ToString();
                xLstTB[1].BackColor = Color.FromArgb(xColor);

                xColor = xGetByMiscID("100161", -128).xColor;
                xLstTB[2].Text = xColor.ToString();
                xLstTB[2].BackColor = Color.FromArgb(xColor);

                xColor = xGetByMiscID("100162", -3473462).xColor;
                xLstTB[3].Text = xColor.ToString();
                xLstTB[3].BackColor = Color.FromArgb(xColor);

                xColor = xGetByMiscID("100165", -1376299).xColor;
                xLstTB[4].Text = xColor.ToString();
                xLstTB[4].BackColor = Color.FromArgb(xColor);

                xColor = xGetByMiscID("100166", -128).xColor;
                xLstTB[5].Text = xColor.ToString();
                xLstTB[5].BackColor = Color.FromArgb(xColor);


                xColor = xGetByMiscID("100167", -3473462).xColor;
                xLstTB[6].Text = xColor.ToString();
                xLstTB[6].BackColor = Color.FromArgb(xColor);

            }
            catch (Exception e1)
            {
            }
        }



        /// <summary>
        /// Loads the settings of the selected node into the edit controls. xType picks which lookup
        /// is used. Group nodes (3-character names) are ignored. An unrecognised xType leaves the
        /// object made by the parameterless constructor in place.
        /// </summary>
        public static void xPopInRev1(TreeView xTV, TextBox txtTextSize, Label lblColor
            , int xColor, ComboBox cmbLineType,
            ComboBox cmbLineWeight, string xType)
        {
            try
            {
                string sTextSize = txtTextSize.Text;
                if (xTV.SelectedNode == null)
                {
                    MessageBox.Show("Please select Entity from the list.", GVar.PTM.Prj.Caption);
                    return;
                }

                string xNodeName = xTV.SelectedNode.Name;

                if (xNodeName.Length == 3)//Except Items
                    return;

                LineProp xOBJ = new LineProp();

                if (xType == "Item")
                {
                    xOBJ = xGetByItemID(xNodeName);
                }

                if (xType == "Res")
                {
                    xOBJ = xGetByResID(xNodeName);
                }

                if (xType == "Phase")
                {
                    xOBJ = xGetByPhaseID(xNodeName);
                }

                if (xType == "WorkFront")
                {
                    xOBJ = xGetByWFID(xNodeName);
                }

                if (xType == "Misc")
                {
                    // Misc lookups here fall back to colour -8715 when no row exists.
                    xOBJ = xGetByMiscID(xNodeName, -8715);
                }

                txtTextSize.Text = xOBJ.xTextSize.ToString();

                cmbLineType.Text = xOBJ.xLineType;
                cmbLineWeight.Text = xOBJ.xLineWeight;
                lblColor.BackColor = Color.FromArgb(xOBJ.xColor);
                lblColor.Text = xOBJ.xColor.ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the grid from a snapshot of mLst: one column per field and one row per cached
        /// entry. The colour cell is tinted with its own colour.
        /// </summary>
        public static void PopDGVViewer(DataGridView DGV)
        {
            try
            {
                DGV.Columns.Clear();
                DGV.Columns.Add("xTypeID", "xTypeID");
                DGV.Columns.Add("xEntityID", "xEntityID");
                DGV.Columns.Add("xLineType", "xLineType");
                DGV.Columns.Add("xLineWeight", "xLineWeight");
                DGV.Columns.Add("xTextSize", "xTextSize");
                DGV.Columns.Add("xColor", "xColor");
                DGV.Columns.Add("xSeqNo", "xSeqNo");
                List<LineProp> xLst = mLst.ToList();
                for (int i = 0; i < xLst.Count; i++)
                {
                    int rowIndex = DGV.Rows.Add();
                    DGV.Rows[rowIndex].Cells["xTypeID"].Value = xLst[i].xTypeID;
                    DGV.Rows[rowIndex].Cells["xEntityID"].Value = xLst[i].xEntityID;
                    DGV.Rows[rowIndex].Cells["xLineType"].Value = xLst[i].xLineType;
                    DGV.Rows[rowIndex].Cells["xLineWeight"].Value = xLst[i].xLineWeight;
                    DGV.Rows[rowIndex].Cells["xTextSize"].Value = xLst[i].xTextSize;
                    DGV.Rows[rowIndex].Cells["xColor"].Value = xLst[i].xColor;
                    DGV.Rows[rowIndex].Cells["xColor"].Style.BackColor = Color.FromArgb(xLst[i].xColor);
                    DGV.Rows[rowIndex].Cells["xSeqNo"].Value = xLst[i].xSeqNo;
                }

            }
            catch
            {
            }
        }
        /// <summary>
        /// Deletes all rows of one type from the table. The cache is changed only when the delete
        /// reports success. The sub-lists for types 101 to 104 are cleared here.
        /// </summary>
        public static void xDeleteAll(SqlConnection DBConn, int xTypeId)
        {
            try
            {
                if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjLineProp WHERE xTypeID = " + xTypeId.ToString() + " ", false) == false)
                {
                    return;
                }

                mLst.RemoveAll(p => p.xTypeID == xTypeId);

                if (xTypeId == 101)
                {
                    mLstItem.Clear();
                }

                if (xTypeId == 102)
                {
                    mLstRes.Clear();
                }

                if (xTypeId == 103)
                {
                    mLstPhase.Clear();
                }

                if (xTypeId == 104)
                {
                    mLstWF.Clear();
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes one item's type-101 row from the table and from mLst. A null ID is matched in
        /// the table as an empty string.
        /// </summary>
        public static void xDelForItemID(SqlConnection DBConn, string xItemID)
        {
            try
            {
                SqlCommand oCmd = new SqlCommand("DELETE FROM dbo.PTM_PrjLineProp WHERE xTypeID = 101 AND xEntityID = @xEntityID", DBConn);
                oCmd.Parameters.AddWithValue("@xEntityID", xItemID ?? "");
                oCmd.ExecuteNonQuery();

                mLst.RemoveAll(p => p.xTypeID == 101 && p.xEntityID == xItemID);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Writes the whole cache to a CSV named from the data folder and the current time to the
        /// second, with a header line. Values are joined with commas and not quoted. When xOpen is
        /// true, the file is opened with its associated program.
        /// </summary>
        public static bool xWriteToFile(bool xOpen)
        {
            //=========================
            // SAVE TO TEXT FILE
            //=========================
            try
            {
                string xFileName = GVar.Path.DataFile + "911_LineProp_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

                // Because the name carries the time to the second, the file is overwritten only if
                // two exports happen within the same second.
                if (File.Exists(xFileName)) File.Delete(xFileName);
                string xText = "";
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("xTypeID,xEntityID,xLineType,xLineWeight,xTextSize,xColor,xSeqNo");


                for (int i = 0; i < mLst.Count; i++)
                {
                    xText = mLst[i].xTypeID.ToString() + "," + mLst[i].xEntityID + "," + mLst[i].xLineType + "," + mLst[i].xLineWeight + "," + mLst[i].xTextSize.ToString() + "," + mLst[i].xColor.ToString() + "," + mLst[i].xSeqNo.ToString();
                    sb.AppendLine(xText);
                }

                StreamWriter xFile_Ptr1 = new StreamWriter(xFileName);
                xFile_Ptr1.Write(sb);

                xFile_Ptr1.Close();
                xFile_Ptr1.Dispose();
                if (xOpen == true)
                    Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the cache with the rows of a CSV in the xWriteToFile layout. It then rebuilds
        /// the sub-lists and rewrites the whole table. Blank or single-field lines are skipped. A
        /// line with 2 to 6 fields makes the indexing throw, so the method returns false with mLst
        /// holding only the rows read up to then and the table unchanged.
        /// </summary>
        public static bool xReadFile(SqlConnection DBConn, string xFileName)
        {

            //=========================
            // READ FROM TEXT FILE
            //=========================      
            try
            {
                mLst.Clear();

                StreamReader sr = new StreamReader(xFileName);
                string line = "";
                // Skips the header line.
                sr.ReadLine();
                do
                {
                    line = sr.ReadLine();
                    if (line == null)
                        break;
                    string[] xArr = line.Split(',');
                    if (xArr.Count() >= 2)
                    {
                        string xTypeID = xArr[0].Trim();
                        string xEntId = xArr[1].Trim();
                        string xLineType = xArr[2].Trim();
                        string xLineWt = xArr[3].Trim();
                        string xTxtSize = xArr[4].Trim();
                        string xColor = xArr[5].Trim();
                        string xSeqNo = xArr[6].Trim();

                        LineProp xNewOBJ = new LineProp();

                        xNewOBJ.xTypeID = Convert.ToInt32(xTypeID);
                        xNewOBJ.xEntityID = xEntId;
                        xNewOBJ.xLineType = xLineType;
                        xNewOBJ.xLineWeight = xLineWt;
                        xNewOBJ.xTextSize = Convert.ToDouble(xTxtSize);
                        xNewOBJ.xColor = Convert.ToInt32(xColor);
                        xNewOBJ.xSeqNo = Convert.ToInt32(xSeqNo);

                        mLst.Add(xNewOBJ);
                    }

                }
                while (line != null);
                // Close the file.
                sr.Close();
                // Sub-lists are rebuilt before the upload so that lookups match what was written.
                SplitData();
                UpLoad(DBConn);
                return true;

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Master cache of every row, whatever its type. Each list below holds the rows of one
        /// type: 101 items, 102 resources, 103 phases, 104 work fronts, 105 misc settings.
        /// </summary>
        private static List<LineProp> mLst = new List<LineProp>();
        private static List<LineProp> mLstItem = new List<LineProp>();
        private static List<LineProp> mLstRes = new List<LineProp>();
        private static List<LineProp> mLstPhase = new List<LineProp>();
        private static List<LineProp> mLstWF = new List<LineProp>();
        private static List<LineProp> mLstMisc = new List<LineProp>();

    }
}
